/*
 * Drives the Sequence tab through its real controls on the form's thread. It checks six things:
 * the sequence table saves and loads unchanged, a two-entry sequence runs all rounds and writes
 * its files and log, pause and stop hold and end a run, dither commands reach a PHDServer process,
 * Check_Sequence flags rows the camera cannot run, and sequence times and photo counts are summed
 * correctly. xUnit builds a new instance per test, so the constructor and Dispose run around each
 * one. All tests share one form through FormFixture in the "Form" collection, so each must leave
 * that form as it found it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AJTDefinitions;
using GalvaNix.Properties;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The Sequence tab: the sequence table (J10), running a sequence with the stand-in camera
    /// (J11) and dithering through the PHD stand-in (J12), and the rules they rest on.
    /// </summary>
    [Collection("Form")]
    public class SequenceTests : IDisposable
    {
        readonly FormFixture app;
        /// <summary>
        /// A fresh folder per test instance, deleted with its files in Dispose; ConnectCamera
        /// points the sequence root folder at it.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "galvanix-seq-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The tab that was selected before the test, put back in Dispose.
        /// </summary>
        readonly TabPage tab;
        /// <summary>
        /// The root-folder setting as it was before the test, restored in Dispose because
        /// ConnectCamera overwrites it.
        /// </summary>
        readonly string path = Settings.Default.SEQ_Path;

        public SequenceTests(FormFixture app)
        {
            this.app = app;
            Directory.CreateDirectory(folder);
            TabControl tabs = app.Control<TabControl>("tabControl_AstroTools");
            // The current tab is read before switching to the Sequence tab so that Dispose can
            // restore it.
            tab = app.Run(() => tabs.SelectedTab);
            app.Run(() => tabs.SelectedTab = app.Control<TabPage>("tabPage_SEQ"));
        }

        public void Dispose()
        {
            // Order matters: a run still in progress is stopped and awaited, with a limit of 60,
            // before the camera is disconnected.
            if (app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Bulb_SEQ)
                Click("button_SEQ_StartStop");
            app.WaitFor(() => app.Form.StatusAstroTools != AJTDefs.AstroToolsStatus.Bulb_SEQ, 60);
            if (app.Form.StatusAstroTools != AJTDefs.AstroToolsStatus.Disconnected)
            {
                // The same button both connects and disconnects; ConnectCamera presses it to
                // connect.
                Click("button_ConnectEOS");
                app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Disconnected);
            }
            // New leaves a single default row, so the next test starts from the same table.
            Click("button_SEQ_NewSequenceTable");
            app.Run(() =>
            {
                // Both the text box and the setting are reset, because ConnectCamera changes both.
                app.Control<TextBox>("textBox_SEQ_RootFolder").Text = Settings.Default.SEQ_Path = path;
                app.Control<TabControl>("tabControl_AstroTools").SelectedTab = tab;
            });
            Directory.Delete(folder, true);
        }

        void Click(string button)
        {
            // The click runs on the form's thread through app.Run.
            app.Run(() => app.Control<Button>(button).PerformClick());
        }

        void Check(string box, bool value)
        {
            app.Run(() => app.Control<CheckBox>(box).Checked = value);
        }

        DataGridView Grid
        {
            get { return app.Control<DataGridView>("dataGridView_SEQ_Shooting"); }
        }

        string[][] Rows()
        {
            // Reads the first seven columns of every row as text; Convert.ToString turns an empty
            // cell into "", so rows compare as plain string arrays.
            return app.Run(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => Enumerable.Range(0, 7).Select(i => Convert.ToString(r.Cells[i].Value)).ToArray()).ToArray());
        }

        /// <summary>
        /// A new table of these rows (type, shots, Tv, bulb seconds, Av, ISO, pause), made with the
        /// New and New Entry buttons and typed into the cells.
        /// </summary>
        void NewTable(params string[][] rows)
        {
            // New leaves one row, which the first entry overwrites; each later entry first adds a
            // row with New Entry. Every entry must hold seven values in column order.
            Click("button_SEQ_NewSequenceTable");
            for (int r = 0; r < rows.Length; r++)
            {
                if (r > 0)
                    Click("button_SEQ_NewRow");
                app.Run(() =>
                {
                    for (int i = 0; i < 7; i++)
                        Grid.Rows[r].Cells[i].Value = rows[r][i];
                });
            }
        }

        /// <summary>
        /// Answers the file dialog about to open as its user does: types the file name and presses
        /// Open or Save.
        /// </summary>
        void AnswerFileDialog(FileDialog dialog, string file)
        {
            // Must be called before the click that opens the dialog, because that click does not
            // return while the dialog is open, so the answer has to come from a background thread.
            // The thread polls every 100 ms, reading the dialog's private form field by
            // reflection, until that form exists, has a handle and is shown.
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            new Thread(() =>
            {
                Form form = null;
                // There is no time limit: if the dialog never shows, the thread keeps polling, but
                // as a background thread it does not keep the process alive.
                while (form == null || !form.IsHandleCreated || !form.Visible)
                {
                    Thread.Sleep(100);
                    form = (Form)typeof(CommonDialog).GetField("form", flags).GetValue(dialog);
                }
                // BeginInvoke runs the typing and the button press on the dialog's own thread, as
                // WinForms controls may only be touched from the thread that owns them.
                form.BeginInvoke(new MethodInvoker(delegate
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
                }));
            }) { IsBackground = true }.Start();
        }

        void ConnectCamera()
        {
            Click("button_ConnectEOS");
            // Connected alone is not waited for; the test also waits until the Av value strings
            // have been read, so the camera's values are loaded before a sequence starts.
            Assert.True(app.WaitFor(() => app.Field<string[]>("AvPropertiesStrings") != null && app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Connected));
            // What the Folder button's dialog does.
            app.Run(() =>
            {
                app.Control<TextBox>("textBox_SEQ_RootFolder").Text = folder;
                Settings.Default.SEQ_Path = folder;
            });
        }

        [Fact]
        public void TableIsSavedAndLoadedBackEqual()
        {
            Click("button_SEQ_NewSequenceTable");
            // The default row is Light, 1 shot, Bulb, 1 s, Av 4.5, ISO 400, pause 3.
            Assert.Equal(new[] { "Light", "1", "Bulb", "1", "4.5", "400", "3" }, Rows().Single());
            // The two new entries come in with default values, and row 1 then has its Type, Shots,
            // Tv and Pause changed.
            Click("button_SEQ_NewRow");
            Click("button_SEQ_NewRow");
            app.Run(() =>
            {
                Grid.Rows[1].Cells["Type"].Value = "Dark";
                Grid.Rows[1].Cells["Shots"].Value = "3";
                Grid.Rows[1].Cells["Tv"].Value = "1\"";
                Grid.Rows[1].Cells["Pause"].Value = "4";
                Grid.Rows[2].Cells["Type"].Value = "Flat";
                // The current cell goes on the Flat row so that Shot Up moves it above Dark,
                // giving Light, Flat, Dark.
                Grid.CurrentCell = Grid.Rows[2].Cells[0];
                app.Control<NumericUpDown>("numericUpDown_SEQ_Rounds").Value = 2;
                app.Control<TextBox>("textbox_DelayValue").Text = "5";
            });
            Click("button_SEQ_ShotUp");
            Assert.Equal(new[] { "Light", "Flat", "Dark" }, Rows().Select(r => r[0]));
            // Delete removes the current row, which followed Flat when it moved, so Dark becomes
            // row 1 with its edits intact.
            Click("button_SEQ_DelRow");
            string[][] table = Rows();
            Assert.Equal(new[] { "Dark", "3", "1\"", "1", "4.5", "400", "4" }, table[1]);

            string file = Path.Combine(folder, "table.xml");
            // The answer is queued before Save is clicked, because the dialog blocks the click.
            AnswerFileDialog(app.Field<SaveFileDialog>("saveFileDialog_Sequence"), file);
            Click("button_SEQ_SaveSequence");
            // Clearing the table before loading shows that the rows really come from the file.
            Click("button_SEQ_NewSequenceTable");
            Assert.Single(Rows());
            AnswerFileDialog(app.Field<OpenFileDialog>("openFileDialog_Sequence"), file);
            Click("button_SEQ_LoadSequence");

            // Rows, rounds, delay and the sequence name (the bare file name) all survive the round
            // trip.
            Assert.Equal(table, Rows());
            Assert.Equal(2, app.Run(() => app.Control<NumericUpDown>("numericUpDown_SEQ_Rounds").Value));
            Assert.Equal("5", app.Run(() => app.Control<TextBox>("textbox_DelayValue").Text));
            Assert.Equal("table.xml", app.Run(() => app.Control<TextBox>("textBox_SEQ_SequenceName").Text));
            // Saved without a start time, it is loaded without one (else Start refuses it as past).
            Assert.False(app.Run(() => app.Control<DateTimePicker>("dateTimePicker_Sequence").Checked));
        }

        [Fact]
        public void TwoEntrySequenceRunsToItsEnd()
        {
            // These are the subfolder, information-file, date, time, values, remote-control and
            // preview boxes. They are all cleared again at the end so that later tests get the
            // camera's default file names.
            string[] boxes = { "checkBox_SEQ_CreateSubdirs", "checkBox_SEQ_SaveInformation", "checkBox_SEQ_WithDate", "checkBox_SEQ_WithTime", "checkBox_SEQ_IncludeValues", "checkBox_SeqRC", "checkBox_SEQPreviewWindow" };
            ConnectCamera();
            foreach (string box in boxes)
                Check(box, true);
            Check("checkBox_Debug", true);
            app.Run(() => app.Control<TextBox>("textBox_SEQ_Object").Text = "M42");
            // Two entries of two shots over two rounds give 4 lights and 4 darks. The type changes
            // three times: Light to Dark, back to Light in round 2, then to Dark again.
            NewTable(new[] { "Light", "2", "Bulb", "1", "5.6", "800", "1" },
                     new[] { "Dark", "2", "1\"", "1", "5.6", "800", "0" });
            app.Run(() => app.Control<NumericUpDown>("numericUpDown_SEQ_Rounds").Value = 2);
            // The remote-control form, whose label and Start/Stop button mirror the run.
            Form remote = app.Field<Form>("seqRC_Form");
            Click("button_SEQ_StartStop");
            // Start switches the status at once, as checked right after the click.
            Assert.Equal(AJTDefs.AstroToolsStatus.Bulb_SEQ, app.Form.StatusAstroTools);
            // As in a busy session: the window's thread now and then 2.5 s behind, while the
            // exposure timer's ticks queue up on it.
            new Thread(() =>
            {
                // The loop ends once the run leaves Bulb_SEQ.
                while (app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Bulb_SEQ)
                {
                    app.Form.BeginInvoke(new Action(() => Thread.Sleep(2500)));
                    Thread.Sleep(4000);
                }
            }).Start();
            // First waits for the between-photo countdown on the remote form, then up to 120 for
            // the whole run to return to Connected.
            Assert.True(app.WaitFor(() => remote.Controls["label_SeqAction"].Text.StartsWith("Next photo starts in")));
            Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Connected, 120));

            string date = DateTime.Now.ToString("yy-MM-dd");
            // With subfolders on, files go into Lights and Darks under the root folder. Names hold
            // the type, the date, a six-digit time, the object, Tv, Av, ISO and a counter digit;
            // the Bulb row's 1 second is written TV{001} and the Dark row's 1" as TV{1}.
            string[] lights = Directory.GetFiles(Path.Combine(folder, "Lights"));
            string[] darks = Directory.GetFiles(Path.Combine(folder, "Darks"));
            Assert.Equal(4, lights.Length);
            Assert.Equal(4, darks.Length);
            Assert.All(lights, f => Assert.Matches(@"^Light_" + date + @"_\d{6}_M42_TV\{001\}_AV\{5_6\}_ISO\{800\}_\d\.JPG$", Path.GetFileName(f)));
            Assert.All(darks, f => Assert.Matches(@"^Dark_" + date + @"_\d{6}_M42_TV\{1\}_AV\{[0-9_]+\}_ISO\{800\}_\d\.JPG$", Path.GetFileName(f)));
            // Exactly one information file is expected: it lists each entry, follows every saved
            // file's path with a timestamp line, and ends with End of File.
            string log = File.ReadAllText(Directory.GetFiles(folder, date + "_*_M42_SequenceInformation.txt").Single());
            Assert.Contains("2. Type: Dark, Shots: 2, Tv: 1\", Seconds: 1, Av: 5.6, ISO: 800, Pause: 0", log);
            Assert.All(lights.Concat(darks), f => Assert.Contains(f + Environment.NewLine + "   Timestamp: ", log));
            Assert.EndsWith("End of File" + Environment.NewLine, log);
            // Shots taken counts across rounds, so each row shows 4.
            Assert.Equal(new[] { "4", "4" }, app.Run(() => Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Shots taken"].Value)).ToArray()));
            Assert.Equal("done round 2", app.Run(() => Convert.ToString(Grid.Rows[1].Cells["Status"].Value)));
            Assert.Equal(3, app.Messages.Count(m => m.StartsWith("Shooting Type is changing")));
            Assert.Equal("Start", app.Run(() => remote.Controls["button_SEQRC_StartStop"].Text));
            // The preview window is open; its picture is made with WPF, missing under Mono.
            Assert.True(app.Run(() => app.Field<Form>("SEQPreviewWindow").Visible));
            // After a finished run, no exposure time or photos are left remaining.
            SequenceInfo info = app.Field<SequenceInfo>("seqInfo");
            Assert.Equal(0, info.ExpTimeRemaining);
            Assert.Equal(0, info.PhotosRemaining);
            foreach (string box in boxes.Concat(new[] { "checkBox_Debug" }))
                Check(box, false);
            app.Run(() => app.Control<TextBox>("textBox_SEQ_Object").Text = "");
        }

        [Fact]
        public void PauseHoldsTheSequenceAndStopEndsIt()
        {
            ConnectCamera();
            // One entry of five 1-second shots with a 2-second pause, after a 2-second start
            // delay, so the run can be caught in each countdown.
            NewTable(new[] { "Light", "5", "1\"", "1", "5.6", "800", "2" });
            app.Run(() => app.Control<TextBox>("textbox_DelayValue").Text = "2");
            Label action = app.Control<Label>("label_SeqAction");
            Func<int> files = () => Directory.GetFiles(folder, "*.JPG").Length;
            Func<string> status = () => app.Run(() => Convert.ToString(Grid.Rows[0].Cells["Status"].Value));

            Click("button_SEQ_StartStop");
            Assert.True(app.WaitFor(() => action.Text.StartsWith("Sequence starts in")));
            Assert.True(app.WaitFor(() => files() == 1));
            // Pausing after the first file sets the row status to paused and turns the button into
            // Continue.
            Click("button_SEQ_Pause");
            Assert.True(app.WaitFor(() => status() == "Sequence paused"));
            Assert.Equal("Continue", app.Run(() => app.Control<Button>("button_SEQ_Pause").Text));
            // Three seconds, longer than the pause plus the exposure, with no new file shows that
            // the run is held.
            Thread.Sleep(3000);
            Assert.Equal(1, files());
            // Continue resumes the run: a second file appears and the next-photo countdown starts.
            Click("button_SEQ_Pause");
            Assert.True(app.WaitFor(() => files() == 2));
            Assert.True(app.WaitFor(() => action.Text.StartsWith("Next photo starts in")));
            // Stop during that countdown marks the row canceled immediately, with no wait.
            Click("button_SEQ_StartStop");
            Assert.Equal("canceled by user", status());
            // Stop during the start delay ends the sequence at once too.
            Click("button_SEQ_StartStop");
            Assert.True(app.WaitFor(() => action.Text.StartsWith("Sequence starts in")));
            Click("button_SEQ_StartStop");
            Assert.Equal("canceled by user", status());
            // After both stops, no further file is written and the state is back to Connected.
            Thread.Sleep(3000);
            Assert.Equal(2, files());
            Assert.Equal(AJTDefs.AstroToolsStatus.Connected, app.Form.StatusAstroTools);
            Assert.Equal("Start", app.Run(() => app.Control<Button>("button_SEQ_StartStop").Text));
            // No part asked for: the camera's name with the type.
            Assert.All(Directory.GetFiles(folder, "*.JPG"), f => Assert.Matches(@"^Light_IMG_\d{4}\.JPG$", Path.GetFileName(f)));
            // No exception was reported while pausing and stopping.
            Assert.DoesNotContain(app.Messages, m => m.Contains("Exception"));
            // The delay goes back to zero for later tests.
            app.Run(() => app.Control<TextBox>("textbox_DelayValue").Text = "0");
        }

        [Fact]
        public void DitherCommandsReachPHD()
        {
            // PHDServer.exe runs under mono, and its standard output is gathered line by line into
            // a concurrent queue because the callback runs on another thread.
            var output = new System.Collections.Concurrent.ConcurrentQueue<string>();
            Process phd = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PHDServer.exe") + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            phd.OutputDataReceived += (s, e) => { if (e.Data != null) output.Enqueue(e.Data); };
            phd.BeginOutputReadLine();
            // Counts the collected lines that start with the given text.
            Func<string, int> seen = text => output.Count(l => l.StartsWith(text));
            try
            {
                // The server prints one line once it is listening; checking Dither then connects
                // the client.
                Assert.True(app.WaitFor(() => seen("PHD stand-in listening") == 1));
                Check("checkBox_Dither", true);
                Assert.True(app.WaitFor(() => app.Control<Button>("button_ditherTest").Enabled && app.Control<Label>("label_PHDStatus").Text == "PHD: connected"));
                Click("button_ditherTest");
                Assert.True(app.WaitFor(() => seen("MSG_RESUME") == 1));
                // Skip(2) passes over the listening line and the first client-connected line; the
                // dither test sends pause, move and resume in that order, each line showing the
                // reply and the guiding state.
                Assert.Equal(new[] { "MSG_PAUSE -> 0 (paused)", "MSG_MOVE1 -> 1 (paused)", "MSG_RESUME -> 0 (guiding)" }, output.Skip(2));
                // Unchecking Dither disconnects the client, and the label returns to not
                // connected.
                Check("checkBox_Dither", false);
                Assert.True(app.WaitFor(() => seen("client disconnected") == 1));
                Assert.Equal("PHD: not connected", app.Run(() => app.Control<Label>("label_PHDStatus").Text));

                // Between the frames of a sequence: one dither per photo, disconnected at the end.
                ConnectCamera();
                NewTable(new[] { "Light", "2", "1\"", "1", "5.6", "800", "0" });
                Check("checkBox_Dither", true);
                // Checking Dither again makes the second connection.
                Assert.True(app.WaitFor(() => seen("client connected") == 2));
                Click("button_SEQ_StartStop");
                // Two shots with no pause give one MOVE1 per photo, three in all with the earlier
                // dither test, and the run ends by disconnecting for the second time.
                Assert.True(app.WaitFor(() => seen("client disconnected") == 2, 40));
                Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Connected));
                Assert.Equal(2, seen("client connected"));
                Assert.Equal(3, seen("MSG_MOVE1"));
                Assert.Equal(2, Directory.GetFiles(folder, "*.JPG").Length);

                // Without PHD, Start is refused.
                phd.Kill();
                phd.WaitForExit();
                Click("button_SEQ_StartStop");
                Assert.Contains("PHD is not connected. Server enabled ?", app.Messages);
                Assert.Equal(AJTDefs.AstroToolsStatus.Connected, app.Form.StatusAstroTools);
            }
            finally
            {
                // Kills the server and unchecks Dither even when an assertion failed, so the
                // shared form is not left dithering.
                if (!phd.HasExited)
                    phd.Kill();
                Check("checkBox_Dither", false);
            }
        }

        [Fact]
        public void CheckSequenceRefusesWhatTheCameraCannotRun()
        {
            // A separate Sequencer on its own grid, built on the form's thread, checks rows
            // without using the Sequence tab.
            AJTDataGridView grid = null;
            Sequencer table = null;
            Func<string[]> status = () => app.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Status"].Value)).ToArray());
            bool refused = app.Run(() =>
            {
                grid = new AJTDataGridView { AllowUserToAddRows = false };
                table = new Sequencer(app.Form);
                table.SetDataGridView(ref grid);
                // Only ISO 400 and 800 are known, so the last row's ISO 3200 is flagged.
                string[] iso = { "400", "800" };
                table.SetISOValues(ref iso);
                // Row 1 is valid. Row 2 has an unknown type, zero shots and a non-numeric pause,
                // yet its empty seconds are not flagged because its Tv is not Bulb. Row 3 is Bulb
                // with 0 seconds. Row 4 uses a Tv, Av and ISO outside the lists.
                table.addRow("Light", "1", "1\"", "0", "5.6", "800", "0");
                table.addRow("Flatx", "0", "1\"", "", "5.6", "800", "x");
                table.addRow("Light", "2", "Bulb", "0", "5.6", "800", "1");
                table.addRow("Dark", "1", "1/4000", "1", "1.2", "3200", "2");
                // True means the sequence is refused; each row's Status lists its faults and is
                // empty when there are none.
                return table.Check_Sequence(3, new[] { "Bulb", "1\"" }, new[] { "5.6" });
            });
            Assert.True(refused);
            Assert.Equal(new[] { "", "invalid Type, Shots, Pause", "invalid Seconds", "invalid Tv 1/4000, Av 1.2, ISO 3200" }, status());
            // Without a camera the values are not compared.
            app.Run(() => table.Check_Sequence(uint.MaxValue, null, null));
            // Row 4, whose only faults were values the camera lacks, now has an empty status.
            Assert.Equal("", status()[3]);
        }

        [Fact]
        public void SequenceInformationsCountAllRoundsAndTheDelay()
        {
            // Light is 2 Bulb shots of 30 s with pause 5; Dark is 3 shots at 1/125, counted as 1 s
            // each, with pause 0. One round is 60 + 3 = 63 s of exposure over 5 photos.
            NewTable(new[] { "Light", "2", "Bulb", "30", "5.6", "800", "5" },
                     new[] { "Dark", "3", "1/125", "1", "5.6", "800", "0" });
            // Both are read so that expectations use the current save time and the field can be
            // restored afterwards.
            int save = Settings.Default.SaveDuration;
            uint noiseReduction = app.Field<uint>("noiseReduction");
            // Sets noise reduction, a 10 s delay and the rounds, recalculates through
            // resetSequenceInfos and returns the new seqInfo.
            Func<uint, int, SequenceInfo> info = (nr, rounds) =>
            {
                app.SetField("noiseReduction", nr);
                app.Run(() =>
                {
                    app.Control<TextBox>("textbox_DelayValue").Text = "10";
                    app.Control<NumericUpDown>("numericUpDown_SEQ_Rounds").Value = rounds;
                });
                app.Call("resetSequenceInfos");
                return app.Field<SequenceInfo>("seqInfo");
            };
            SequenceInfo two = info(0, 2);
            SequenceInfo darkFrames = info(1, 2);
            SequenceInfo endless = info(0, 0);
            app.SetField("noiseReduction", noiseReduction);
            app.Run(() => app.Control<TextBox>("textbox_DelayValue").Text = "0");

            // Two rounds give 126 s of exposure, all still remaining, and 10 photos. Total time is
            // the 10 s delay plus, per round, 63 s of exposure, 10 s of pauses (2 × 5) and one
            // save time per photo.
            Assert.Equal(new[] { 126, 126, 10, 10 + 2 * (73 + 5 * save) }, new[] { two.ExpTimeOverall, two.ExpTimeRemaining, two.PhotosRemaining, two.SeqTimeOverall });
            // With noise reduction each exposure counts twice: 63 + 63 + 10 = 136 per round.
            Assert.Equal(10 + 2 * (136 + 5 * save), darkFrames.SeqTimeOverall);
            // Zero rounds is counted as one round: 63 s and 5 photos.
            Assert.Equal(new[] { 63, 5 }, new[] { endless.ExpTimeOverall, endless.PhotosRemaining });
        }
    }
}
