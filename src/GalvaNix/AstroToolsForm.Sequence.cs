using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using GalvaNix.Properties;
using Helper;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        #region Sequence informations

        /// <summary>
        /// Exposure seconds of one entry: its bulb seconds in bulb mode or with Tv "Bulb",
        /// otherwise the whole seconds of its Tv (TvTimeDefs, which counts short times as 1).
        /// </summary>
        private int get_EntryExposureTime(SequenceEntry entry)
        {
            if (ModeValue == AEMODE_BULB || entry.Tv == GetDescription(EDSDKDefs.TvDefs.Tv_Bulb))
                return entry.TvBulb;
            foreach (EDSDKDefs.TvDefs tv in Enum.GetValues(typeof(EDSDKDefs.TvDefs)))
            {
                if (GetDescription(tv) == entry.Tv)
                {
                    int seconds;
                    int.TryParse(GetDescription((EDSDKDefs.TvTimeDefs)tv), out seconds);
                    return seconds;
                }
            }
            return 0;
        }

        /// <summary>
        /// Works out the whole sequence from the table: exposure time, sequence time (exposure,
        /// the dark frame of the noise reduction, saving and pauses, plus the start delay) and the
        /// photos of all rounds; rounds 0 (endless) counts as one round. While no sequence runs,
        /// the remaining times are the whole times.
        /// </summary>
        private void updateSequenceInfos(ref SequenceInfo info)
        {
            int rounds = Math.Max(1, (int)numericUpDown_SEQ_Rounds.Value);
            int delay;
            if (!int.TryParse(textbox_DelayValue.Text, out delay) || delay < 0)
                delay = 0;
            int exposure = 0;
            int sequence = 0;
            int photos = 0;
            for (int i = 0; i < sequenceTable.Count; i++)
            {
                SequenceEntry entry = sequenceTable.getRow(i);
                int exposureTime = get_EntryExposureTime(entry);
                exposure += entry.Shots * exposureTime;
                sequence += entry.Shots * (exposureTime * (noiseReduction > 0 ? 2 : 1) + Settings.Default.SaveDuration + entry.Pause);
                photos += entry.Shots;
            }
            info.ExpTimeOverall = rounds * exposure;
            info.SeqTimeOverall = delay + rounds * sequence;
            if (StatusAstroTools != AJTDefinitions.AJTDefs.AstroToolsStatus.Bulb_SEQ)
            {
                info.ExpTimeRemaining = info.ExpTimeOverall;
                info.SeqTimeRemaining = info.SeqTimeOverall;
                info.PhotosRemaining = rounds * photos;
            }
            label_ExpTime_Overall.Text = HelperClass.getStringRA(info.ExpTimeOverall / 3600.0);
            label_SeqTime_Overall.Text = HelperClass.getStringRA(info.SeqTimeOverall / 3600.0);
            show_SequenceInfosExp(info);
            show_SequenceInfosSeq(info);
        }

        /// <summary>
        /// Updates the sequence informations on the UI thread; camera events call it from theirs.
        /// </summary>
        private void callUpdateSequenceInfos()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(delegate { updateSequenceInfos(ref seqInfo); }));
            else
                updateSequenceInfos(ref seqInfo);
        }

        /// <summary>
        /// A new start: all of the sequence is still to come.
        /// </summary>
        private void resetSequenceInfos()
        {
            updateSequenceInfos(ref seqInfo);
            seqInfo.ExpTimeRemaining = seqInfo.ExpTimeOverall;
            seqInfo.SeqTimeRemaining = seqInfo.SeqTimeOverall;
            show_SequenceInfosExp(seqInfo);
            show_SequenceInfosSeq(seqInfo);
        }

        /// <summary>
        /// One second of exposure has passed.
        /// </summary>
        private void decreaseSequenceInfosExp()
        {
            if (seqInfo.ExpTimeRemaining > 0)
                seqInfo.ExpTimeRemaining--;
            show_SequenceInfosExp(seqInfo);
        }

        /// <summary>
        /// One second of the sequence has passed.
        /// </summary>
        private void decreaseSequenceInfosSeq()
        {
            if (seqInfo.SeqTimeRemaining > 0)
                seqInfo.SeqTimeRemaining--;
            show_SequenceInfosSeq(seqInfo);
        }

        private void show_SequenceInfosExp(SequenceInfo info)
        {
            label_ExpTime_Remaining.Text = HelperClass.getStringRA(info.ExpTimeRemaining / 3600.0);
            label_ExpTime_Elapsed.Text = HelperClass.getStringRA((info.ExpTimeOverall - info.ExpTimeRemaining) / 3600.0);
        }

        private void show_SequenceInfosSeq(SequenceInfo info)
        {
            label_SeqTime_Remaining.Text = HelperClass.getStringRA(info.SeqTimeRemaining / 3600.0);
            label_SeqTime_Elapsed.Text = HelperClass.getStringRA((info.SeqTimeOverall - info.SeqTimeRemaining) / 3600.0);
            ((Label)seqRC_Form.Controls["label_SeqTime_Remaining"]).Text = label_SeqTime_Remaining.Text;
        }

        private void numericUpDown_SEQ_Rounds_ValueChanged(object sender, EventArgs e)
        {
            callUpdateSequenceInfos();
        }

        #endregion

        /// <summary>
        /// Pause holds the sequence at its next wait between shots (SEQExposureWaitHandler shows
        /// it); pressing again goes on.
        /// </summary>
        private void button_SEQ_Pause_Click(object sender, EventArgs e)
        {
            if (!pauseSequence)
            {
                pauseSequence = true;
                sequenceTable.setStatusActualEntry("Sequence will be paused after this shot", Color.Orange);
                debugLogger.Write("Sequence paused");
            }
            else
            {
                pauseSequence = false;
                button_SEQ_Pause.SetNotActive(PAUSEHEADER);
                button_SEQ_StartStop.Text = "Stop";
                sequenceTable.setStatusActualEntry("running round " + (numericUpDown_SEQ_Rounds.Value - seqRounds + 1), Color.Orange);
                debugLogger.Write("Sequence continued");
            }
        }

        #region Sequence preview window

        /// <summary>
        /// A window of its own that shows each photo of the running sequence.
        /// </summary>
        private void checkBox_SEQPreviewWindow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_SEQPreviewWindow.Checked)
            {
                if (SEQPreviewWindow == null)
                {
                    SEQPreviewWindow = new Form();
                    SEQPreviewWindow.Text = "GalvaNix Sequence Preview";
                    SEQPreviewWindow.BackColor = Color.Black;
                    SEQPreviewWindow.BackgroundImageLayout = ImageLayout.Zoom;
                    SEQPreviewWindow.Size = new Size(600, 400);
                    SEQPreviewWindow.FormClosing += delegate (object window, FormClosingEventArgs closing)
                    {
                        if (closing.CloseReason == CloseReason.UserClosing)
                        {
                            closing.Cancel = true;
                            checkBox_SEQPreviewWindow.Checked = false;
                        }
                    };
                }
                if (lastSingleShot != null)
                    SEQPreviewWindow.BackgroundImage = lastSingleShot;
                SEQPreviewWindow.Show();
            }
            else if (SEQPreviewWindow != null)
            {
                SEQPreviewWindow.Hide();
            }
        }

        /// <summary>
        /// Shows a photo in the preview window; the download thread calls it.
        /// </summary>
        private void SEQPreviewWindow_SetImage(Image image)
        {
            if (SEQPreviewWindow != null)
                SEQPreviewWindow.BeginInvoke(new MethodInvoker(delegate { SEQPreviewWindow.BackgroundImage = image; }));
        }

        #endregion

        /// <summary>
        /// Dithering through PHD: checking the box connects to PHD, clearing it disconnects.
        /// The connection completes asynchronously; the sequence start calls this without a
        /// sender and refuses to start (the exception) when PHD cannot be reached.
        /// </summary>
        private void checkBox_Dither_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.Dither = checkBox_Dither.Checked;
            Settings.Default.Save();
            if (!checkBox_Dither.Checked)
            {
                phdControl.phdDisconnect();
                return;
            }
            if (phdControl.phdConnected())
                return;
            phdControl.phdConnect(label_PHDStatus, checkBox_Dither, button_ditherTest);
            if (sender == null)
            {
                for (int i = 0; i < 20 && !phdControl.phdConnected(); i++)
                    Thread.Sleep(50);
                if (!phdControl.phdConnected())
                    throw new InvalidOperationException("PHD is not connected");
            }
        }
    }
}
