/*
 * Runs single-shot bulb or timed exposures and timed sequences on this form, and keeps the tab
 * pages' controls locked or unlocked to match. Tv, Av and image-quality combo boxes are either
 * filled from Cam with every allowed value or reduced to a disabled one-item list holding only the
 * camera's current value. start_bulb_SIS and start_SEQ lock the pages, attach a handler to the
 * shared BulbTimer and start it. SISBulbExposureHandler then runs on each one-second tick and
 * moves exposureStatus through mirror lock, exposure and processing until it calls stop_bulb_SIS.
 * The stop methods detach those handlers, clear bulbActive, shotActive and the second counter, and
 * restore each page from the arrays that the saving disable_tabPage filled, so every saving
 * disable must be matched by a recover_tabPage on the same arrays.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Reflection;
using EDSDKDefs;
using Canon_EOS;
using HighPerfTimer;
using AJTDefinitions;
using DebugLoggerClass;
using ErrorHandlerClass;
using MIRERO;
using ASCOM.DriverAccess;
using AstroToolsStatus = AJTDefinitions.AJTDefs.AstroToolsStatus;

namespace GalvaNix
{
    /// <summary>
    /// Class for the Window Form definition.
    /// </summary>
    public partial class AstroToolsForm : Form
    {
        #region AST_Methods

        #region COMBOBOX-HANDLER

        /// <summary>
        /// Enable comboBox_LV_TV. /4
        /// </summary>
        private void enablecomboBox_TV_LiveView()
        {
            // Reads the camera's allowed Tv codes and their display strings, then gets the current
            // Tv both as a string and as the raw code in TvValue. start_bulb_SIS and the exposure
            // handler later read TvValue to tell bulb from timed exposures.
            Cam.GetPropertiesTV((uint)PropertyID.Tv, out TvProperties);
            Cam.GetPropertiesStrings((uint)PropertyID.Tv, out TvPropertiesStrings);
            String tvvalue = Cam.GetTv(out TvValue);
            // The strings are bound before SelectedItem is set, because the selection is looked up
            // among the bound items; reversing the two lines would try to select in the old list.
            comboBox_LV_TV.DataSource = TvPropertiesStrings;
            comboBox_LV_TV.SelectedItem = tvvalue;
            comboBox_LV_TV.Enabled = true;
            // The live-view bulb box is enabled together with the Tv list, so a bulb duration can
            // be typed while the list is usable.
            textBox_LV_BulbValue.Enabled = true;
        }

        /// <summary>
        /// Enables textbox for bulb value. /3
        /// </summary>
        private void enablecomboBox_TVBulbValue()
        {
            // Enables both bulb-duration boxes; start_bulb_SIS parses textBox_SIS_BulbValue as
            // whole seconds when the camera is in bulb mode.
            textBox_SIS_BulbValue.Enabled = true;
            textBox_LV_BulbValue.Enabled = true;
        }

        /// <summary>
        /// Disable comboBox_SIS_TV and only shows TV of camera value. /7
        /// </summary>
        private void disablecomboBox_TV()
        {
            // The shared TvPropertiesStrings field is replaced by a new one-item array, so a combo
            // box still bound to the earlier array keeps its own full list while this one shows
            // only the camera's current Tv string.
            TvPropertiesStrings = new String[1];
            TvPropertiesStrings[0] = Cam.GetTv(out TvValue);
            comboBox_SIS_TV.DataSource = TvPropertiesStrings;
            comboBox_SIS_TV.Enabled = false;
            // The bulb box is disabled along with the list, because outside bulb mode
            // start_bulb_SIS takes the exposure time from the Tv value, not from this box.
            textBox_SIS_BulbValue.Enabled = false;
        }

        /// <summary>
        /// LiveView - Disable comboBox_LV_TV and only shows TV of camera value.
        /// </summary>
        private void disablecomboBox_TV_LiveView()
        {
            // Same one-item pattern as disablecomboBox_TV, applied to the live-view Tv list and
            // the live-view bulb box; TvValue is refreshed as a side effect.
            TvPropertiesStrings = new String[1];
            TvPropertiesStrings[0] = Cam.GetTv(out TvValue);
            comboBox_LV_TV.DataSource = TvPropertiesStrings;
            comboBox_LV_TV.Enabled = false;
            textBox_LV_BulbValue.Enabled = false;
        }

        /// <summary>
        /// Disables the textbox for bulb value. 
        /// </summary>
        private void disablecomboBox_TVBulbValue()
        {
            // Only the single-shot bulb box is disabled here; textBox_LV_BulbValue keeps whatever
            // state it already had.
            textBox_SIS_BulbValue.Enabled = false;
        }

        /// <summary>
        /// Enable comboBox_SIS_AV. /5
        /// </summary>
        private void enablecomboBox_AV()
        {
            // Loads the allowed Av codes and strings and binds the strings; the same array is then
            // handed to sequenceTable by reference, so the sequencer offers exactly the aperture
            // choices of the single-shot list.
            Cam.GetProperties((uint)PropertyID.Av, out AvProperties);
            Cam.GetPropertiesStrings((uint)PropertyID.Av, out AvPropertiesStrings);
            comboBox_SIS_AV.DataSource = AvPropertiesStrings;
            sequenceTable.SetAVValues(ref AvPropertiesStrings);
            // AvValue receives the current Av code. The start and stop methods only touch
            // checkBox_FocusAutoManual when AvValue is above zero, so a zero value here leaves
            // that checkbox alone for the whole exposure.
            String avvalue = Cam.GetAv(out AvValue);
            comboBox_SIS_AV.SelectedItem = avvalue;
            comboBox_SIS_AV.Enabled = true;
        }

        /// <summary>
        /// Disable comboBox_SIS_AV and only shows AV of camera value.
        /// </summary>
        private void disablecomboBox_AV()
        {
            // One-item list holding the current Av string; AvValue is refreshed by the same call.
            AvPropertiesStrings = new String[1];
            AvPropertiesStrings[0] = Cam.GetAv(out AvValue);
            comboBox_SIS_AV.DataSource = AvPropertiesStrings;
            comboBox_SIS_AV.Enabled = false;
        }

        /// <summary>
        /// LiveView - Enable comboBox_LV_AV. /5
        /// </summary>
        private void enablecomboBox_AV_LiveView()
        {
            // Same loading as enablecomboBox_AV, but the sequencer table is not updated, so
            // live-view choices don't change the sequencer's aperture list.
            Cam.GetProperties((uint)PropertyID.Av, out AvProperties);
            Cam.GetPropertiesStrings((uint)PropertyID.Av, out AvPropertiesStrings);
            comboBox_LV_AV.DataSource = AvPropertiesStrings;
            String avvalue = Cam.GetAv(out AvValue);
            comboBox_LV_AV.SelectedItem = avvalue;
            comboBox_LV_AV.Enabled = true;
        }

        /// <summary>
        /// LiveView - Disable comboBox_LV_AV and only shows AV of camera value.
        /// </summary>
        private void disablecomboBox_AV_LiveView()
        {
            // One-item disabled list for the live-view Av box; AvValue is refreshed as a side
            // effect.
            AvPropertiesStrings = new String[1];
            AvPropertiesStrings[0] = Cam.GetAv(out AvValue);
            comboBox_LV_AV.DataSource = AvPropertiesStrings;
            comboBox_LV_AV.Enabled = false;
        }

        /// <summary>
        /// Enables ComboBox_Format and ComboBox_SEQ_Format /10
        /// </summary>
        private void enablecomboBox_Format()
        {
            // For these three camera types the method returns before touching either format list,
            // so both keep their current binding and Enabled state.
            if (CamCode == AJTDefs.Cameratypes.Canon_350D || 
                CamCode == AJTDefs.Cameratypes.Canon_20D ||
                CamCode == AJTDefs.Cameratypes.Canon_5D)
            {
                // do nothing for 350D, 20D and 5D
                // format can only be set in menu of camera
                return;
            }
            // FormatPropertiesStrings is bound to both the single-shot and the sequencer format
            // lists, so both share one array of choices and both open on the camera's current
            // image quality.
            Cam.GetProperties((uint)PropertyID.ImageQuality, out FormatProperties);
            Cam.GetPropertiesStrings((uint)PropertyID.ImageQuality, out FormatPropertiesStrings);
            String iqvalue = Cam.GetImageQuality(out IQValue);
            comboBox_SIS_Format.DataSource = FormatPropertiesStrings;
            comboBox_SIS_Format.SelectedItem = iqvalue;
            comboBox_SIS_Format.Enabled = true;
            // set up sequencer format dropdown menu
            comboBox_SEQ_Format.DataSource = FormatPropertiesStrings;
            comboBox_SEQ_Format.SelectedItem = iqvalue;
            comboBox_SEQ_Format.Enabled = true;
        }

        /// <summary>
        /// Disable ComboBox_Format and only shows Format of camera value. /2
        /// </summary>
        private void disablecomboBox_Format()
        {
            // Both format lists are bound to one shared one-item array holding the current
            // image-quality string and disabled together.
            FormatPropertiesStrings = new String[1];
            FormatPropertiesStrings[0] = Cam.GetImageQuality(out IQValue);
            comboBox_SIS_Format.DataSource = FormatPropertiesStrings;
            comboBox_SIS_Format.Enabled = false;
            comboBox_SEQ_Format.DataSource = FormatPropertiesStrings;
            comboBox_SEQ_Format.Enabled = false;
        }

        /// <summary>
        /// Enables the ComboBox_SEQ_Format
        /// Function duplicated for loading of AstroTools without return of camera delegate.
        /// </summary>
        private void enablecomboBox_SEQ_Format()
        {
            // Unlike enablecomboBox_Format there is no camera-type check here, and the single-shot
            // format list is left untouched.
            Cam.GetProperties((uint)PropertyID.ImageQuality, out FormatProperties);
            Cam.GetPropertiesStrings((uint)PropertyID.ImageQuality, out FormatPropertiesStrings);
            comboBox_SEQ_Format.DataSource = FormatPropertiesStrings;
            String iqvalue = Cam.GetImageQuality(out IQValue);
            comboBox_SEQ_Format.SelectedItem = iqvalue;
            comboBox_SEQ_Format.Enabled = true;// enable formatselection for bulb mode
        }

        /// <summary>
        /// Disables the ComboBox_SEQ_Format.
        /// </summary>
        private void disablecomboBox_SEQ_Format()
        {
            // One-item disabled list for the sequencer format box only; IQValue is refreshed as a
            // side effect.
            FormatPropertiesStrings = new String[1];
            FormatPropertiesStrings[0] = Cam.GetImageQuality(out IQValue);
            comboBox_SEQ_Format.DataSource = FormatPropertiesStrings;
            comboBox_SEQ_Format.Enabled = false; // disable formatselection for bulb mode
        }

        #endregion

        #region shooting-procedure

        /// <summary>
        /// Stops the bulb exposure of SIS.
        /// </summary>
        private void stop_bulb_SIS()
        {
            // deactivate BulbTimer
            BulbTimer.Stop();
            // Removing the handler matters because start_bulb_SIS adds it again on every start; if
            // it stayed attached, the next run would call SISBulbExposureHandler twice per tick
            // and the counter would advance two seconds per second.
            BulbTimer.Elapsed -= new ElapsedEventHandler(SISBulbExposureHandler);
            bulbActive = false;
            shotActive = false;
            TakenBulbExposureTime = 0;
            // serialParallelMode picks the release path: 0 sends nothing here, 1 releases the
            // serial cable and any other value releases the parallel cable.
            if (serialParallelMode == 0)
            {
                // by bulb startet
            }
            else if (serialParallelMode == 1)
            {
                Cam.BulbStop350DSerial();
            }
            else
            {
                Cam.BulbStop350DParallel();
            }
            measured_time = 0f;

            // Both shooting buttons return to their idle captions, then each page is restored from
            // the Enabled and colour states saved when it was locked; a page that was never saved
            // only gets its hide checkboxes unlocked.
            deactivate_button(button_SIS_StartStop, "Get Picture");
            // reset
            deactivate_button(button_LVSingleShot, "Get Pic");
            // when normal operation enable tabPage_SEQ
            recover_tabPage("tabPage_SEQ", ref tabSEQ_ControlState, ref tabSEQ_ColorState);
            // when normal operation enable tabPage_LiveView
            recover_tabPage("tabPage_LiveView", ref tabLV_ControlState, ref tabLV_ColorState);
            // when normal operation enable tabPage_SIS
            recover_tabPage("tabPage_SIS", ref tabSIS_ControlState, ref tabSIS_ColorState);
            enable_button(button_ConnectEOS);
            checkBox_SaveToCamera.Enabled = true;
            // Mirrors the lock in start_bulb_SIS: the focus checkbox is only re-enabled when
            // AvValue is above zero.
            if (AvValue > 0)
            {
                checkBox_FocusAutoManual.Enabled = true;
            }
            if (LVShowPhoto == true)
            {
                activate_button(button_LVShowPhoto, null);
            }
            label_SISActive.SetNotActive(null);
            // exposureStatus is reset so that a tick arriving after the stop lands in the
            // handler's default branch instead of resuming the state machine.
            exposureStatus = ExposureStatus.noExposure;
            recover_LastAstroToolStatus();
        }

        /// <summary>
        /// Mirror lock through the 300D/350D bulb cable: a short 100 ms press on the serial or
        /// parallel cable raises the mirror.
        /// </summary>
        private void PulseMirrorLock()
        {
            // Presses the cable for 100 ms and releases it: mode 1 uses the serial port named in
            // comboBox_COM, any other value uses the parallel port and the pin index chosen in the
            // parallel combo boxes. The sleep blocks the calling thread for the whole pulse.
            if (serialParallelMode == 1)
                Cam.BulbStart350DSerial((String)comboBox_COM.SelectedItem);
            else
                Cam.BulbStart350DParallel((String)comboBox_ParPort.SelectedItem, comboBox_ParPin.SelectedIndex);
            // if sleeptime shorter, it won't work with a small spring/motor
            System.Threading.Thread.Sleep(100);
            if (serialParallelMode == 1)
                Cam.BulbStop350DSerial(); // there is no extra mirror lock mode for serial, this is true for parallel but not for Serial
            else
                Cam.BulbStop350DParallel();
        }

        /// <summary>
        /// Starts the Bulb shooting.
        /// </summary>
        private void start_bulb_SIS()
        {
            // deactivate everything
            disable_button(button_ConnectEOS);
            // A page is saved and locked only when its hide checkbox is unchecked; recover_tabPage
            // sets the state array back to null after each restore, so a page skipped here is not
            // restored from stale state by stop_bulb_SIS.
            if (checkBox_Hide_SEQ.Checked == false)
            {
                disable_tabPage("tabPage_SEQ", ref tabSEQ_ControlState, ref tabSEQ_ColorState);
            }
            enable_button(button_GetFileInfo);
            if (checkBox_Hide_FOCPOS.Checked == false)
            {
                disable_tabPage("tabPage_LiveView", ref tabLV_ControlState, ref tabLV_ColorState);
            }
            if (LVShowPhoto == true)
            {
                deactivate_button(button_LVShowPhoto, null);
            }
            // The start/stop button stays enabled and takes its active look so the user can stop
            // the exposure; the zero counter in the captions is rewritten by
            // SISBulbExposureHandler on each tick.
            enable_button(button_SIS_StartStop);
            activate_button(button_SIS_StartStop, "Exposure 0");
            activate_button(button_LVSingleShot, "Exposure 0");
            checkBox_SaveToCamera.Enabled = false;
            if (AvValue > 0) // do not block if value in AV = 0
            {
                checkBox_FocusAutoManual.Enabled = false;
            }
            label_SISActive.SetActive(null);

            // Exposure length in whole seconds: in bulb mode, whether by mode or by Tv code, it is
            // parsed from the bulb text box, otherwise it comes from the string GetDescription
            // returns for TvValue as a TvTimeDefs value. Convert.ToInt32 throws on text that isn't
            // an integer, which happens before the timer starts. Example: bulb text 120 gives
            // ExposureTimeValue 120, so the exposure phase ends on the 120th tick.
            if (ModeValue == AEMODE_BULB || TvValue == (uint)TvDefs.Tv_Bulb)
            {
                ExposureTimeValue = Convert.ToInt32(textBox_SIS_BulbValue.Text);
            }
            else
            {
                ExposureTimeValue = Convert.ToInt32(GetDescription((TvTimeDefs)TvValue));
            }
            TakenBulbExposureTime = 0;
            measured_time = 0f;
            set_AstroToolStatus(AstroToolsStatus.Bulb_SIS);
            // Each tick adds one to TakenBulbExposureTime, so with this 1000 ms interval the
            // counter is in seconds; the counters are zeroed before the handler is attached so the
            // first tick reads 1.
            BulbTimer.Interval = 1000; // check every second the status
            BulbTimer.Elapsed += new ElapsedEventHandler(SISBulbExposureHandler);
            BulbTimer.Start();
            exposureTimer.Start();
            measured_time = 0f;
        }

        /// <summary>
        /// Start the Sequence
        /// </summary>
        private void start_SEQ()
        {
            // closeInformationFile is cleared at each start; stop_SEQ sets it in place of closing
            // the information file when a shot is still running at stop time.
            closeInformationFile = false;
            // deactivate everything
            disable_datagridView(dataGridView_SEQ_Shooting);
            disable_button(button_ConnectEOS);
            if (checkBox_Hide_SEQ.Checked == false)
            {
                disable_tabPage("tabPage_SEQ", ref tabSEQ_ControlState, ref tabSEQ_ColorState);
            }
            enable_button(button_GetFileInfo);
            if (checkBox_Hide_FOCPOS.Checked == false)
            {
                disable_tabPage("tabPage_LiveView", ref tabLV_ControlState, ref tabLV_ColorState);
            }
            checkBox_SaveToCamera.Enabled = false;
            if (AvValue > 0) // do not block if value in AV = 0
            {
                checkBox_FocusAutoManual.Enabled = false;
            }
            // The stop button and the run-time options are enabled one by one after the pages are
            // locked, so they stay usable even when disable_tabPage has just disabled their page.
            enable_button(button_SEQ_StartStop);
            checkBox_SEQPreviewWindow.Enabled = true;
            checkBox_SeqRC.Enabled = true;
            checkBox_SEQ_CreateSubdirs.Enabled = true;
            checkBox_SEQ_SaveInformation.Enabled = true;
            checkBox_Dither.Enabled = true;
            
            TakenBulbExposureTime = 0;
            measured_time = 0;

            // Photo-ready notifications from the camera go to photoSEQReadyHandler from here on.
            Cam.SetPhotoReadyHandler(new EOS.PhotoReadyHandler(photoSEQReadyHandler));
            label_SEQActive.SetActive(null);
            // The round count is read once here and the spinner is locked, so a change made during
            // the run has no effect; stop_SEQ unlocks it.
            seqRounds = (int)numericUpDown_SEQ_Rounds.Value;
            numericUpDown_SEQ_Rounds.Enabled = false;

            // reset status and shots taken columns
            sequenceTable.clearStatusColumn();
            // Status and shots-taken columns are cleared before the first entry is marked as
            // running round 1 in orange, so no leftovers from an earlier run show.
            sequenceTable.clearShotsTakenColumn();

            button_SEQ_StartStop.SetActive("Stop");
            ((AJTButton)seqRC_Form.Controls["button_SEQRC_StartStop"]).SetActive("Stop");

            sequenceTable.setStatusActualEntry("running round 1", Color.Orange);

            BulbTimer.Interval = 1000;
            // Only one handler is attached per start. With no delay, SEQExposureHandler runs from
            // the first tick. With a delay, exposureStatus becomes waitActive, the counter is
            // preloaded with DelayTimeValue and SEQExposureWaitHandler runs instead; for example,
            // a delay of 30 starts the wait handler with the counter at 30.
            if (DelayTimeValue == 0)
            {
                BulbTimer.Elapsed += new ElapsedEventHandler(SEQExposureHandler);
                exposureTimer.Start();
                measured_time = 0f;
            }
            else
            {
                exposureStatus = ExposureStatus.waitActive;
                TakenBulbExposureTime = DelayTimeValue;
                BulbTimer.Elapsed += new ElapsedEventHandler(SEQExposureWaitHandler);
            }
            // The timer is started only after a handler is attached, so the first tick already
            // reaches it.
            BulbTimer.Start();
        }


        /// <summary>
        /// Stops the Sequence.
        /// </summary>
        private void stop_SEQ()
        {
            // in case of autoguiding
            phdControl.phdDisconnect();
            // phdDisconnect runs on every stop, whether or not guiding was used during the
            // sequence.
            label_PHDStatus.Text = "PHD: not connected";

            // stop timers
            exposureTimer.Stop();
            functionTimer.Stop();
            BulbTimer.Stop();
            // Both sequence handlers are removed because start_SEQ attaches one or the other
            // depending on DelayTimeValue; removing a handler that isn't attached has no effect.
            BulbTimer.Elapsed -= new ElapsedEventHandler(SEQExposureWaitHandler);
            BulbTimer.Elapsed -= new ElapsedEventHandler(SEQExposureHandler);
            // set SEQ_Label_TimeRemaining if the event is stopped in the mirror lock phase
            label_ExpTime_Remaining.Text = "0h 0m 0s";
            ((Label)seqRC_Form.Controls["label_SeqTime_Remaining"]).Text = "0h 0m 0s";
            // inform user about the last action progress
            label_SeqAction.Text = "None";
            ((Label)seqRC_Form.Controls["label_SeqAction"]).Text = "None";
            // When a shot or bulb is still active, the information file is not closed here and
            // only closeInformationFile is set; with nothing active it is closed at once.
            if (shotActive == true || bulbActive == true)
            {
                closeInformationFile = true;
            }
            else
            {
                MireRo.CloseInformationFile();
            }
            // stop AvailableShot
            bulbActive = false;
            shotActive = false;
            TakenBulbExposureTime = 0;
            measured_time = 0;
            // Both the main and the remote start/stop buttons go back to Start. seqRC_Form
            // controls are found by name, so a renamed control makes the lookup return null and
            // the call on it throw.
            button_SEQ_StartStop.SetNotActive("Start");
            ((AJTButton)seqRC_Form.Controls["button_SEQRC_StartStop"]).SetNotActive("Start");
            // when normal operation enable tabPage_SEQ
            recover_tabPage("tabPage_SEQ", ref tabSEQ_ControlState, ref tabSEQ_ColorState);
            // when normal operation enable tabPage_LiveView
            recover_tabPage("tabPage_LiveView", ref tabLV_ControlState, ref tabLV_ColorState);
            // when normal operation enable tabPage_SIS
            recover_tabPage("tabPage_SIS", ref tabSIS_ControlState, ref tabSIS_ColorState);
            if (LVShowPhoto == true)
            {
                activate_button(button_LVShowPhoto, null);
            }
            checkBox_SaveToCamera.Enabled = true;
            if (AvValue > 0)
            {
                checkBox_FocusAutoManual.Enabled = true;
            }
            label_SEQActive.SetNotActive(null);
            if (StatusAstroTools == AstroToolsStatus.Bulb_SEQ)
                recover_LastAstroToolStatus();
            // The grid, the connect button and the rounds spinner that start_SEQ locked are
            // released last.
            enable_datagridView(dataGridView_SEQ_Shooting);
            enable_button(button_ConnectEOS);
            activate_button(button_ConnectEOS, "Disconnect EOS");
            numericUpDown_SEQ_Rounds.Enabled = true;
            recover_LastAstroToolStatus();
        }

        #endregion

        #region control-enable_disable

        /// <summary>
        /// Disables the complete TabPage and its controls execpt labels.
        /// It saves the values of Enabled and BackColor in the parameters.
        /// Recover the state with recover_tabPage(string, ref bool[], ref Color[]);
        /// </summary>
        /// <param name="ID">Name of tabPage (Name = ID from e.g tabPage_SEQ)</param>
        private void disable_tabPage(string ID, ref bool[] StateArray, ref Color[] ColorArray)
        {
            // Both arrays are reallocated to the page's current child count and filled by child
            // index, so recover_tabPage must see the same children in the same order; adding or
            // removing a child between the two calls shifts the indices. Only direct children of
            // the page are visited.
            StateArray = new bool[tabControl_AstroTools.TabPages[ID].Controls.Count];
            ColorArray = new Color[tabControl_AstroTools.TabPages[ID].Controls.Count];
            for (int i = 0; i < tabControl_AstroTools.TabPages[ID].Controls.Count; i++)
            {
                StateArray[i] = tabControl_AstroTools.TabPages[ID].Controls[i].Enabled;
                ColorArray[i] = tabControl_AstroTools.TabPages[ID].Controls[i].BackColor;
                // Buttons get their disabled look from disable_button and then also reach the
                // final else below, because the second if chain only excludes AJTLabel and
                // GroupBox, so they end with Enabled false as well.
                if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTButton)
                {
                    AJTButton but = (AJTButton)tabControl_AstroTools.TabPages[ID].Controls[i];
                    disable_button(but);
                }
                if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTLabel)
                {
                    // do nothing for AJTLabel
                    ;
                }
                else if (tabControl_AstroTools.TabPages[ID].Controls[i] is GroupBox)
                {
                    // do nothing for GroupBox
                    ;
                }
                else
                {
                    tabControl_AstroTools.TabPages[ID].Controls[i].Enabled = false;
                }
            }
            // check if something is running on the sequencer
            // lock more options
            if (StatusAstroTools != 0) // something is running, do a lock!
            {
                checkBox_Hide_FOCPOS.Enabled = false;
                checkBox_Hide_SIS.Enabled = false;
                checkBox_Hide_SEQ.Enabled = false;
                checkBox_Hide_QC.Enabled = false;
                checkBox_Hide_IMG.Enabled = false;
                checkBox_Hide_ASC.Enabled = false;
            }
        }

        /// <summary>
        /// Recover the tabPage with the Enable states.
        /// </summary>
        /// <param name="ID">Name of the tabPage (Name = ID from e.g tabPage_SEQ)</param>
        /// <param name="StateArray">BackUp Array of the Enable states of all controls</param>
        /// <param name="ColorArray">BackUp Array of the Color states of all controls</param>
        private void recover_tabPage(string ID, ref bool[] StateArray, ref Color[] ColorArray)
        {
            // Null arrays mean the page was never saved or was already restored; then only the
            // hide checkboxes are unlocked. Controls that were disabled before the save stay
            // disabled, since only entries saved as true are acted on.
            if (StateArray != null && ColorArray != null)
            {
                for (int i = 0; i < tabControl_AstroTools.TabPages[ID].Controls.Count; i++)
                {
                    // A saved button is re-enabled and passed its saved colour through set_Button;
                    // AJTLabel entries are skipped and every other saved control gets Enabled
                    // true.
                    if (StateArray[i] == true)
                    {
                        if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTButton)
                        {
                            AJTButton but = (AJTButton)tabControl_AstroTools.TabPages[ID].Controls[i];
                            enable_button(but);
                            set_Button(but, but.Text, ColorArray[i]);
                        }
                        else if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTLabel)
                        {
                            // do nothing for AJTLabel
                            ;
                        }
                        else
                        {
                            tabControl_AstroTools.TabPages[ID].Controls[i].Enabled = true;
                        }
                    }
                }
            }
            // Only StateArray is reset, which is enough: a second recover on the same arrays fails
            // the null check and just unlocks the checkboxes.
            StateArray = null;
            // if everything finished udnlock options
            checkBox_Hide_FOCPOS.Enabled = true;
            checkBox_Hide_SIS.Enabled = true;
            checkBox_Hide_SEQ.Enabled = true;
            checkBox_Hide_QC.Enabled = true;
            checkBox_Hide_IMG.Enabled = true;
            checkBox_Hide_ASC.Enabled = true;
        }

        /// <summary>
        /// Enables a complete tabPage except labels (hard enable).
        /// </summary>
        /// <param name="ID">Name of tabPage (Name = ID from e.g tabPage_SEQ)</param>
        private void enable_tabPage(string ID)
        {
            // Hard enable that ignores any saved state: every button is enabled, Label children
            // are skipped, everything else gets Enabled true, and the hide checkboxes are unlocked
            // even if something is still running.
            for (int i = 0; i < tabControl_AstroTools.TabPages[ID].Controls.Count; i++)
            {
                if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTButton)
                {
                    AJTButton but = (AJTButton)tabControl_AstroTools.TabPages[ID].Controls[i];
                    but.Enable();
                }
                else if (tabControl_AstroTools.TabPages[ID].Controls[i] is Label)
                {
                    // do nothing for Label
                    ;
                }
                else
                {
                    tabControl_AstroTools.TabPages[ID].Controls[i].Enabled = true;
                }
            }
            // if everything finished udnlock options
            checkBox_Hide_FOCPOS.Enabled = true;
            checkBox_Hide_SIS.Enabled = true;
            checkBox_Hide_SEQ.Enabled = true;
            checkBox_Hide_QC.Enabled = true;
            checkBox_Hide_IMG.Enabled = true;
            checkBox_Hide_ASC.Enabled = true;
        }

        /// <summary>
        /// Disables a complete tabPage except labels (hard disable).
        /// </summary>
        /// <param name="ID">Name of tabPage (Name = ID from e.g tabPage_SEQ)</param>
        private void disable_tabPage(string ID)
        {
            // Hard disable that saves nothing, so recover_tabPage can't undo it; enable_tabPage is
            // the counterpart. Unlike the saving overload, buttons only get Disable() and GroupBox
            // children are disabled too.
            for (int i = 0; i < tabControl_AstroTools.TabPages[ID].Controls.Count; i++)
            {
                if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTButton)
                {
                    AJTButton but = (AJTButton)tabControl_AstroTools.TabPages[ID].Controls[i];
                    but.Disable();
                }
                else if (tabControl_AstroTools.TabPages[ID].Controls[i] is AJTLabel)
                {
                    // do nothing for AJTLabel
                    ;
                }
                else
                {
                    tabControl_AstroTools.TabPages[ID].Controls[i].Enabled = false;
                }
            }
            // check if something is running on the sequencer
            // lock more options
            if (StatusAstroTools != 0) // something is running, do a lock!
            {
                checkBox_Hide_FOCPOS.Enabled = false;
                checkBox_Hide_SIS.Enabled = false;
                checkBox_Hide_SEQ.Enabled = false;
                checkBox_Hide_QC.Enabled = false;
                checkBox_Hide_IMG.Enabled = false;
                checkBox_Hide_ASC.Enabled = false;
            }
        }

        /// <summary>
        /// Disable the datagridview.
        /// </summary>
        /// <param name="obj">DataGridView as argument</param>
        private void disable_datagridView(DataGridView obj)
        {
            // Off the UI thread the method re-enters itself through Invoke on the form's thread,
            // which blocks the caller until the call has run; on the UI thread it sets Enabled
            // directly.
            if (obj.InvokeRequired)
            {
                EnDisableDatagridViewCallback d = new EnDisableDatagridViewCallback(disable_datagridView);
                Invoke(d, new object[] { obj });
            }
            else
            {
                obj.Enabled = false;
            }
        }

        /// <summary>
        /// Enable the DataGridView
        /// </summary>
        /// <param name="obj">DataGridView as argument</param>
        private void enable_datagridView(DataGridView obj)
        {
            // Same marshalling as disable_datagridView, setting Enabled true instead.
            if (obj.InvokeRequired)
            {
                EnDisableDatagridViewCallback d = new EnDisableDatagridViewCallback(enable_datagridView);
                Invoke(d, new object[] { obj });
            }
            else
            {
                obj.Enabled = true;
            }
        }

        /// <summary>
        /// Calls Disable directly with no InvokeRequired check, unlike set_Button and set_Label.
        /// </summary>
        private void disable_button(AJTButton but)
        {
            but.Disable();
        }

        /// <summary>
        /// This function removes disable_image GFX from button and sets FaceColor to enable_image_color.
        /// Needed after calling disable_button(AJTButton but)
        /// </summary>
        /// <param name="but">Button Object</param>
        private void enable_button(AJTButton but)
        {
            but.Enable();
        }

        /// <summary>
        /// Forwards to SetActive; SISBulbExposureHandler calls this on every tick with the current
        /// counter caption.
        /// </summary>
        private void activate_button(AJTButton but, string text)
        {
            but.SetActive(text);
        }

        private void deactivate_button(AJTButton but, string text)
        {
            but.SetNotActive(text);
        }

        /// <summary>
        /// Set the Text of the button.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="text"></param>
        /// <param name="col"></param>
        private void set_Button(object obj, string text, Color col)
        {
            // Off the UI thread the method re-invokes itself on the form's thread with the same
            // three arguments; obj must be an AJTButton or the cast throws InvalidCastException.
            AJTButton but = (AJTButton)obj;
            if (but.InvokeRequired)
            {
                SetCallbackColor d = new SetCallbackColor(set_Button);
                Invoke(d, new object[] { but, text, col });
            }
            else
            {
                but.Text = text;
            }
        }

        /// <summary>
        /// Two-argument overload with the same marshalling, used where no colour is involved.
        /// </summary>
        private void set_Button(object obj, string text)
        {
            AJTButton but = (AJTButton)obj;
            if (but.InvokeRequired)
            {
                SetCallbackWithOutColor d = new SetCallbackWithOutColor(set_Button);
                Invoke(d, new object[] { but, text });
            }
            else
            {
                but.Text = text;
            }
        }

        /// <summary>
        /// Set the Text of the Label.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="text"></param>
        /// <param name="col"></param>
        private void set_Label(object obj, string text, Color col)
        {
            // Same pattern as set_Button for any Label; obj must be a Label or the cast throws.
            Label lab = (Label)obj;
            if (lab.InvokeRequired)
            {
                SetCallbackColor d = new SetCallbackColor(set_Label);
                Invoke(d, new object[] { lab, text, col });
            }
            else
            {
                lab.Text = text;
            }
        }

        /// <summary>
        /// Set the percentage of the ProgressBar.
        /// </summary>
        /// <param name="bar">ProgressBar to set in percent</param>
        /// <param name="percent">Goal of ProgressBar in percent</param>
        private void set_ProgressBar(ProgressBar bar, int percent)
        {
            // allow only from 0 to 100 percent
            if (percent >= 0 && percent <= 100)
            {
                // Out-of-range values are ignored rather than clamped, so -1 or 101 leaves the bar
                // where it was; the check uses 0 to 100 whatever the bar's own Minimum and Maximum
                // are.
                bar.Value = percent;
            }
        }

        #endregion

        #region buttons_main_functions

        /// <summary>
        /// Moves the shot in the datagridview one position up.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SEQ_ShotUp_Click(object sender, EventArgs e)
        {
            // CurrentCell must be set or reading RowIndex throws. The row is removed and
            // reinserted one index higher up, then the current cell follows it so repeated clicks
            // keep moving the same row; for example row 3 becomes row 2, and row 0 stays in place.
            int act_position = dataGridView_SEQ_Shooting.CurrentCell.RowIndex;

            DataGridViewRow shot_entry = new DataGridViewRow();

            if (act_position > 0)
            {
                shot_entry = dataGridView_SEQ_Shooting.Rows[act_position];
                dataGridView_SEQ_Shooting.Rows.RemoveAt(act_position);
                dataGridView_SEQ_Shooting.Rows.Insert(act_position - 1, shot_entry);
                dataGridView_SEQ_Shooting.CurrentCell = dataGridView_SEQ_Shooting.Rows[act_position - 1].Cells[0];
            }
        }

        /// <summary>
        /// Moves the shot in the datagridview one position down.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SEQ_ShotDown_Click(object sender, EventArgs e)
        {
            int act_position = dataGridView_SEQ_Shooting.CurrentCell.RowIndex;

            DataGridViewRow shot_entry = new DataGridViewRow();

            // The last row can't move down; with five rows only rows 0 to 3 move, each swapping
            // places with the row below.
            if (act_position < (dataGridView_SEQ_Shooting.Rows.Count - 1))
            {
                shot_entry = dataGridView_SEQ_Shooting.Rows[act_position];
                dataGridView_SEQ_Shooting.Rows.RemoveAt(act_position);
                dataGridView_SEQ_Shooting.Rows.Insert(act_position + 1, shot_entry);
                dataGridView_SEQ_Shooting.CurrentCell = dataGridView_SEQ_Shooting.Rows[act_position + 1].Cells[0];

            }
        }

        #endregion

        #endregion

        #region Async-CallBacks

        /// <summary>
        /// Handles the bulb exposure or mirror lock in SIS mode.
        /// When exposure is active, a status is shown in the button text; when the exposure time is reached, the processing time is shown in the button text.
        /// this function is called every second.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SISBulbExposureHandler(object sender, EventArgs e)
        {
            // The counter is increased before the switch, so the first tick after a reset reads 1;
            // each phase ends on the exact tick where the counter equals ExposureTimeValue,
            // because the comparisons use ==.
            TakenBulbExposureTime++;
            try
            {
                switch (exposureStatus)
                {
                    #region mirrorLock
                    // mirror lock active
                    case ExposureStatus.mirrorLock:
                        {
                            activate_button(button_SIS_StartStop, "Mirror Lock " + TakenBulbExposureTime.ToString());
                            activate_button(button_LVSingleShot, "Mirror Lock " + TakenBulbExposureTime.ToString());
                            // The mirror-lock phase ends when the counter reaches
                            // ExposureTimeValue; the counters are reset and the same
                            // ExposureTimeValue is then the target of the exposure phase. Example:
                            // with a target of 2 the captions read Mirror Lock 1, then Mirror Lock
                            // 2, and that second tick starts the exposure.
                            if (TakenBulbExposureTime == ExposureTimeValue)
                            {
                                debugLogger.Write("Mirror Lock ready");
                                TakenBulbExposureTime = 0;
                                measured_time = 0;
                                // Bulb-Mode or LiveView
                                if (ModeValue == AEMODE_BULB || TvValue == (uint)TvDefs.Tv_Bulb)
                                {
                                    debugLogger.Write("Start bulb exposure");
                                    bulbActive = true;
                                    if (noLiveViewModel == false)
                                    {
                                        Set_SEQ_SaveToCamera();
                                    }
                                    // start bulb mode
                                    // if in LiveView dont call CMD Bulbstart
                                    if (noLiveViewModel == false && serialParallelMode == 0)
                                    {
                                        Cam.BulbStart();
                                    }
                                    else if (serialParallelMode == 1)
                                    {
                                        Cam.BulbStart350DSerial((string)comboBox_COM.SelectedItem);
                                    }
                                    else
                                    {
                                        Cam.BulbStart350DParallel((string)comboBox_ParPort.SelectedItem, comboBox_ParPin.SelectedIndex);
                                    }
                                    exposureStatus = ExposureStatus.bulbActive;
                                    debugLogger.Write("Bulb exposure started");
                                }
                                else
                                {
                                    debugLogger.Write("Start exposure");
                                    shotActive = true;
                                    // Tv only shot
                                    // take photo
                                    Cam.TakePicture();
                                    exposureStatus = ExposureStatus.shotActive;
                                    debugLogger.Write("Exposure started");
                                }
                            }
                            break;
                        }
                    #endregion
                    #region exposure
                    case ExposureStatus.bulbActive:
                    case ExposureStatus.shotActive:
                        {
                            string status = "Exposure " + TakenBulbExposureTime.ToString();
                            activate_button(button_SIS_StartStop, status);
                            activate_button(button_LVSingleShot, status);
                            label_SeqAction.Text = status;
                            ((Label)seqRC_Form.Controls["label_SeqAction"]).Text = status;
                            // The guard checks that the flag for the active path is still set; if
                            // it was cleared, the state falls back to noExposure and both buttons
                            // return to idle captions without any release command.
                            if (((TvValue != (uint)TvDefs.Tv_Bulb && shotActive == true) ||
                                ((TvValue == (uint)TvDefs.Tv_Bulb || ModeValue == AEMODE_BULB)
                                 && bulbActive == true)))
                            {
                                // On the tick where the bulb counter reaches the exposure time,
                                // the bulb is released through the same condition chain that
                                // started it, then ExposureTimeValue is reused as the processing
                                // time budget.
                                if (exposureStatus == ExposureStatus.bulbActive &&
                                    TakenBulbExposureTime == ExposureTimeValue)
                                {
                                    if (noLiveViewModel == false && serialParallelMode == 0)
                                    {
                                        Cam.BulbStop();
                                    }
                                    else if (serialParallelMode == 1)
                                    {
                                        Cam.BulbStop350DSerial();
                                    }
                                    else
                                    {
                                        Cam.BulbStop350DParallel();
                                    }
                                    TakenBulbExposureTime = 0;
                                    measured_time = 0;

                                    // up to now status nothing effected
                                    if (noiseReduction > 0)
                                    {
                                        ExposureTimeValue = ExposureTimeValue + ExposureTimeValue + SAVEDURATION;
                                    }
                                    else // stop bulb
                                    {
                                        ExposureTimeValue = SAVEDURATION;
                                    }
                                    // make a processing status
                                    string status1 = "Processing " + TakenBulbExposureTime.ToString();
                                    activate_button(button_SIS_StartStop, status1);
                                    activate_button(button_LVSingleShot, status1);
                                    label_SeqAction.Text = status1;
                                    ((Label)seqRC_Form.Controls["label_SeqAction"]).Text = status1;
                                    exposureStatus = ExposureStatus.processingActive;
                                }
                                else if (exposureStatus == ExposureStatus.shotActive &&
                                         TakenBulbExposureTime == ExposureTimeValue)
                                {
                                    // A timed shot reaching its time gets the same budget
                                    // calculation and processing state, but no release command is
                                    // sent and measured_time is not reset.
                                    TakenBulbExposureTime = 0;
                                    // up to now status nothing effected
                                    if (noiseReduction > 0)
                                    {
                                        ExposureTimeValue = ExposureTimeValue + ExposureTimeValue + SAVEDURATION;
                                    }
                                    else // stop bulb
                                    {
                                        ExposureTimeValue = SAVEDURATION;
                                    }
                                    // make a processing status
                                    string status1 = "Processing " + TakenBulbExposureTime.ToString();
                                    activate_button(button_SIS_StartStop, status1);
                                    activate_button(button_LVSingleShot, status1);
                                    label_SeqAction.Text = status1;
                                    ((Label)seqRC_Form.Controls["label_SeqAction"]).Text = status1;
                                    exposureStatus = ExposureStatus.processingActive;
                                }
                            }
                            else
                            {
                                exposureStatus = ExposureStatus.noExposure;
                                deactivate_button(button_SIS_StartStop, "Get Picture");
                                deactivate_button(button_LVSingleShot, "Get Pic");
                            }
                            break;
                        }
                    #endregion
                    #region processing
                    case ExposureStatus.processingActive:
                        {
                            // Within the budget, the caption updates while bulbActive or
                            // shotActive is still set; once both are false the exposure is
                            // complete and stop_bulb_SIS runs. If checkBox_MesSaveTime is ticked,
                            // the elapsed seconds at that moment go into textBox_SaveTime and the
                            // box is unticked, so the measurement is taken once.
                            if (TakenBulbExposureTime <= ExposureTimeValue)
                            {
                                if (shotActive == true || bulbActive == true)
                                {
                                    string status = "Processing " + TakenBulbExposureTime.ToString();
                                    activate_button(button_SIS_StartStop, status);
                                    activate_button(button_LVSingleShot, status);
                                    label_SeqAction.Text = status;
                                    ((Label)seqRC_Form.Controls["label_SeqAction"]).Text = status;
                                }
                                else
                                {
                                    if (checkBox_MesSaveTime.Checked == true)
                                    {
                                        textBox_SaveTime.Text = TakenBulbExposureTime.ToString();
                                        checkBox_MesSaveTime.Checked = false;
                                    }
                                    stop_bulb_SIS();
                                    deactivate_button(button_LVSingleShot, "Get Pic");
                                    label_SeqAction.Text = "None";
                                }
                            }
                            else
                            {
                                // Display error message.
                                stop_bulb_SIS();
                                // Passing the budget stops the exposure before error 244 is
                                // reported through errorHandler.
                                errorHandler.analyseError(244, debugLogger, toolStripStatusLabel);
                            }
                            break;
                        }
                    #endregion
                    default:
                        {
                            // Any other status, such as noExposure or waitActive, stops the single
                            // shot.
                            stop_bulb_SIS();
                            exposureStatus = ExposureStatus.noExposure;
                            break;
                        }
                }
            }
            catch (Exception e1)
            {
                // Any exception during a tick stops the exposure and the timer first, then shows
                // the exception text in a message box.
                stop_bulb_SIS();
                MessageBox.Show(e1.ToString());
                exposureStatus = ExposureStatus.noExposure;
            }

        }


        #endregion

    }
}
