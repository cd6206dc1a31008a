using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using GalvaNix.Properties;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        /// <summary>
        /// ProgIDs of the ASCOM platform's simulators. With checkBox_ASCOMSimulator checked they
        /// are connected without the chooser, and they are not remembered as the chosen devices.
        /// </summary>
        private const string ASCOM_SIMULATOR_TELESCOPE = "ASCOM.Simulator.Telescope";
        private const string ASCOM_SIMULATOR_FOCUSER = "ASCOM.Simulator.Focuser";

        #region Telescope

        /// <summary>
        /// Connects or disconnects the telescope. A click on the button opens the ASCOM chooser;
        /// the auto-connect at start (sender is the form) takes the telescope chosen last time,
        /// or opens the chooser when none was chosen yet. While connected, AscomClass calls
        /// ascomTimerHandler every second.
        /// </summary>
        private void button_ASCOMConnect_Click(object sender, EventArgs e)
        {
            if (Ascom.checkConnected() == false)
            {
                debugLogger.Write("Connecting to ASCOM telescope");
                Cursor.Current = Cursors.WaitCursor;

                string telescope;
                // Set before connecting, because connectASCOM starts the position timer.
                Ascom.SetAscomTimerHandler(new AJTASCOM.AscomClass.AscomExtTimerHandler(ascomTimerHandler));
                if (checkBox_ASCOMSimulator.Checked)
                    telescope = Ascom.connectASCOM(ASCOM_SIMULATOR_TELESCOPE);
                else if (sender == button_ASCOMConnect)
                    telescope = Ascom.connectASCOM("");
                else
                    telescope = Ascom.connectASCOM(Settings.Default.ASCOMTelescope);

                Cursor.Current = Cursors.Default;

                if (Ascom.checkConnected())
                {
                    if (!checkBox_ASCOMSimulator.Checked)
                    {
                        Settings.Default.ASCOMTelescope = telescope;
                        Settings.Default.Save();
                    }
                    textBox_ASCOM_Telescope.Text = telescope;
                    label_ASCOMConnected.SetActive();
                    activate_button(button_ASCOMConnect, "Disconnect");
                    // Shows the position at once instead of after the first timer tick.
                    ascomTimerHandler();
                    debugLogger.Write("Connected to ASCOM telescope " + telescope);
                }
                else
                {
                    debugLogger.Write("No ASCOM telescope connected");
                }
            }
            else
            {
                debugLogger.Write("Disconnecting from ASCOM telescope");
                Ascom.disconnectASCOM();
                showCorrector = false;
                label_ASCOMConnected.SetNotActive();
                label_TelSlews.SetNotActive();
                label_TelTracks.SetNotActive();
                deactivate_button(button_ASCOMConnect, "Connect");
            }
        }

        /// <summary>
        /// AscomClass calls this on its timer thread; it runs on the window's thread. Reads the
        /// telescope position into ascomInfos, which the live view draws with, and shows it on
        /// the ASCOM tab; the lamps Telescope slews and Telescope tracks show the mount's state.
        /// </summary>
        private void ascomTimerHandler()
        {
            if (InvokeRequired)
            {
                Invoke(new AJTASCOM.AscomClass.AscomExtTimerHandler(ascomTimerHandler));
                return;
            }
            if (Ascom.checkConnected() && Ascom.getPosition(ref ascomInfos))
            {
                textBox_ASCOM_ASC.Text = ascomInfos.rightascString;
                textBox_ASCOM_DEC.Text = ascomInfos.decString;
                textBox_ASCOM_AZ.Text = ascomInfos.azString;
                textBox_ASCOM_ALT.Text = ascomInfos.altString;
                if (Ascom.checkSlewing())
                    label_TelSlews.SetActive();
                else
                    label_TelSlews.SetNotActive();
                if (Ascom.checkTracks())
                    label_TelTracks.SetActive();
                else
                    label_TelTracks.SetNotActive();
            }
        }

        #endregion

        #region Live view menu ActionMenuASCOM

        // The menu opens after a right-button drag on the unzoomed live view
        // (AstroToolsForm.CameraControls.cs): posFrom is where the drag started, posTo where it
        // ended (a plain right click gives posFrom = posTo).
        // The telescope points at the centre of the view.

        /// <summary>
        /// Sky position of a live-view point, with ascomInfos at the centre of the view. False,
        /// with a message, while the field of view has no resolution (focal length and camera on
        /// the Informations tab): the position is then not computed (its pixel distances would not
        /// be numbers), and the mount is left alone.
        /// </summary>
        private bool getLiveViewCoordinates(out double ra, out double dec, Point point)
        {
            double alpha;
            double deltaRaSeconds;
            double deltaDecSeconds;

            ra = dec = 0;
            if (CamFOV.ResolutionPerPixelDouble == 0)
            {
                MessageBox.Show("FoV is not defined: set the focal length and the camera on the Informations tab");
                showCorrector = false;
                return false;
            }
            getCoordinates(out ra, out dec, out alpha, out deltaRaSeconds, out deltaDecSeconds,
                           new Point(pictureBox_LiveView.Width / 2, pictureBox_LiveView.Height / 2), point,
                           crossHairRotateAngle, ascomInfos, (double)coordinateSystem.width / (double)pictureBox_LiveView.Width, CamFOV.ResolutionPerPixelDouble);
            return true;
        }

        /// <summary>
        /// Where the telescope really points when the object drawn at posFrom is seen at posTo:
        /// the centre of the view moved back by the drag.
        /// </summary>
        private bool getAdjustedPosition(out double ra, out double dec)
        {
            return getLiveViewCoordinates(out ra, out dec, new Point(pictureBox_LiveView.Width / 2 + posFrom.X - posTo.X,
                                                                     pictureBox_LiveView.Height / 2 + posFrom.Y - posTo.Y));
        }

        /// <summary>
        /// The drag from a drawn object to the object in the picture is added to the shift with
        /// which DisplayInfoClass draws the objects (live-view pixels).
        /// </summary>
        private void toolStripSetOffset_Click(object sender, EventArgs e)
        {
            display.offsetRA += posTo.X - posFrom.X;
            display.offsetDEC += posTo.Y - posFrom.Y;
            showCorrector = false;
        }

        private void toolStripClearOffset_Click(object sender, EventArgs e)
        {
            display.offsetRA = 0;
            display.offsetDEC = 0;
            showCorrector = false;
        }

        /// <summary>
        /// The drag goes from a drawn object to the object in the picture: the telescope is set to
        /// the position it really points at.
        /// </summary>
        private void adjustPosition_Click(object sender, EventArgs e)
        {
            double ra;
            double dec;

            if (!getAdjustedPosition(out ra, out dec))
                return;
            Ascom.setPosition(ra, dec);
            showCorrector = false;
            ascomTimerHandler();
        }

        /// <summary>
        /// As adjustPosition_Click, then the telescope slews to the object, which is then in the
        /// centre.
        /// </summary>
        private void adjustPositionCenter_Click(object sender, EventArgs e)
        {
            double ra;
            double dec;
            double objectRa;
            double objectDec;

            // The object's position is where it is drawn, taken before the telescope is set.
            if (!getLiveViewCoordinates(out objectRa, out objectDec, posFrom))
                return;
            getAdjustedPosition(out ra, out dec);
            Ascom.setPosition(ra, dec);
            Ascom.moveToPosition(objectRa, objectDec);
            showCorrector = false;
            ascomTimerHandler();
        }

        /// <summary>
        /// The object drawn where the right button was pressed is in the centre of the picture:
        /// the telescope is synced to the object's position.
        /// </summary>
        private void syncPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double ra;
            double dec;

            if (!getLiveViewCoordinates(out ra, out dec, posFrom))
                return;
            Ascom.syncToPosition(ra, dec);
            showCorrector = false;
            ascomTimerHandler();
        }

        /// <summary>
        /// The telescope slews so that what is under the mouse comes to the centre.
        /// </summary>
        private void centerPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            double ra;
            double dec;

            if (!getLiveViewCoordinates(out ra, out dec, posTo))
                return;
            Ascom.moveToPosition(ra, dec);
            showCorrector = false;
            ascomTimerHandler();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            showCorrector = false;
        }

        #endregion

        #region Focuser

        /// <summary>
        /// Connects or disconnects the focuser. A click on the button opens the ASCOM chooser with
        /// the focuser chosen last time; the auto-connect at start takes that focuser without
        /// asking. While connected, FocuserTimer shows the position.
        /// </summary>
        private void button_FocuserConnect_Click(object sender, EventArgs e)
        {
            if (Ascom.checkConnectedFocuser() == false)
            {
                debugLogger.Write("Connecting to ASCOM focuser");

                string focuser;
                if (checkBox_ASCOMSimulator.Checked)
                    focuser = Ascom.connectFocuser(ASCOM_SIMULATOR_FOCUSER, false);
                else
                    focuser = Ascom.connectFocuser(Settings.Default.ASCOMFocuser, (sender == button_FocuserConnect) || (Settings.Default.ASCOMFocuser == ""));

                if (Ascom.checkConnectedFocuser())
                {
                    if (!checkBox_ASCOMSimulator.Checked)
                    {
                        Settings.Default.ASCOMFocuser = focuser;
                        Settings.Default.Save();
                    }
                    textBox_ASCOM_Focuser.Text = focuser;
                    showFocuserInfos();
                    enable_button(button_FocuserSTOP);
                    label_FocuserConnected.SetActive();
                    activate_button(button_FocuserConnect, "Disconnect");
                    FocuserTimer.Start();
                    debugLogger.Write("Connected to ASCOM focuser " + focuser);
                }
                else
                {
                    debugLogger.Write("No ASCOM focuser connected");
                }
            }
            else
            {
                debugLogger.Write("Disconnecting from ASCOM focuser");
                FocuserTimer.Stop();
                Ascom.disconnectFocuser();
                disable_button(button_FocuserSTOP);
                disable_button(button_FocuserTempComp);
                label_FocuserConnected.SetNotActive();
                deactivate_button(button_FocuserConnect, "Connect");
            }
        }

        /// <summary>
        /// Shows what the connected focuser reports: its kind, limits, step size, temperature
        /// compensation and position.
        /// </summary>
        private void showFocuserInfos()
        {
            textBox_FocuserMode.Text = Ascom.checkFocuserAboluteMode() ? "Absolute" : "Relative";
            textBox_FocuserMaxIncrement.Text = Ascom.focuserGetMaxIncrement().ToString();
            textBox_FocuserMaxPos.Text = Ascom.focuserGetMaxStep().ToString();
            textBox_FocuserStepSize.Text = Ascom.focuserGetStepSize().ToString();

            if (Ascom.checkFocuserTempCompAvailable())
                enable_button(button_FocuserTempComp);
            else
                disable_button(button_FocuserTempComp);
            if (Ascom.checkFocuserTempCompActive())
                button_FocuserTempComp.SetActive();
            else
                button_FocuserTempComp.SetNotActive();

            Ascom.getFocuserPosition(ref led_LVFocuserPosition, ref textBox_FocuserPosition);
        }

        /// <summary>
        /// FocuserTimer ticks every 500 ms on a timer thread while the focuser is connected; the
        /// position is shown on the window's thread, in the live view and on the ASCOM tab.
        /// </summary>
        private void FocuserTimerHandler(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Timers.ElapsedEventHandler(FocuserTimerHandler), new object[] { sender, e });
                return;
            }
            Ascom.getFocuserPosition(ref led_LVFocuserPosition, ref textBox_FocuserPosition);
        }

        private void button_FocuserSTOP_Click(object sender, EventArgs e)
        {
            debugLogger.Write("Focuser stop");
            try
            {
                Ascom.focuserStop();
            }
            catch (Exception ex)
            {
                MessageBox.Show("ASCOM Focuser: " + ex.Message);
            }
        }

        /// <summary>
        /// Switches the focuser's temperature compensation on or off; the button is active while
        /// it is on.
        /// </summary>
        private void button_FocuserTempComp_Click(object sender, EventArgs e)
        {
            Ascom.setFocuserTempComp(!Ascom.checkFocuserTempCompActive());
            if (Ascom.checkFocuserTempCompActive())
                button_FocuserTempComp.SetActive();
            else
                button_FocuserTempComp.SetNotActive();
            debugLogger.Write("Focuser temperature compensation set to " + Ascom.checkFocuserTempCompActive());
        }

        /// <summary>
        /// Opens the driver's setup dialog and then shows the focuser's values again.
        /// </summary>
        private void button_SetupFocuser_Click(object sender, EventArgs e)
        {
            if (Ascom.setupFocuser() && Ascom.checkConnectedFocuser())
                showFocuserInfos();
        }

        private void checkBox_ASCOMAutoConnectFocuser_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ASCOMAutoConnectFocuser = checkBox_ASCOMAutoConnectFocuser.Checked;
            Settings.Default.Save();

            debugLogger.Write("ASCOM auto connect focuser flag set to " + checkBox_ASCOMAutoConnectFocuser.Checked);
        }

        /// <summary>
        /// The focus buttons A and R of the live view choose the settings mode: absolute positions
        /// or relative movements.
        /// </summary>
        private void button_LVFocuserAbsolute_Click(object sender, EventArgs e)
        {
            comboBox_FocuserSettingsMode.SelectedIndex = 1;
        }

        private void button_LVFocuserRelative_Click(object sender, EventArgs e)
        {
            comboBox_FocuserSettingsMode.SelectedIndex = 0;
        }

        /// <summary>
        /// Mode 0 (relative movements): the six focus boxes hold the steps of the buttons; mode 1
        /// (absolute positions): they hold the positions p1 to p6 the buttons move to. On a change
        /// the boxes keep the values of the old mode in infosFocuser and show those of the new one.
        /// </summary>
        private void comboBox_FocuserSettingsMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int mode = comboBox_FocuserSettingsMode.SelectedIndex;

            if (mode != infosFocuser.settingsmode)
            {
                storeFocuserButtonValues();
                infosFocuser.settingsmode = mode;
                showFocuserButtonValues();
                button_SaveFocuserInfo.SetActive();
            }

            if (mode == 1)
            {
                button_LVFocuserAbsolute.SetActive();
                button_LVFocuserRelative.SetNotActive();
            }
            else
            {
                button_LVFocuserAbsolute.SetNotActive();
                button_LVFocuserRelative.SetActive();
            }

            Settings.Default.ASCOMFocuserSettingsMode = mode;
            Settings.Default.Save();
            debugLogger.Write("Focuser settings mode set to " + comboBox_FocuserSettingsMode.Text);
        }

        /// <summary>
        /// The boxes of the buttons &lt;&lt;&lt; &lt;&lt; &lt; &gt; &gt;&gt; &gt;&gt;&gt;, in the order of
        /// leftleftleft ... rightrightright and p1 ... p6.
        /// </summary>
        private AJTTextbox[] focuserButtonBoxes()
        {
            return new AJTTextbox[] { textBox_AFocuser_LLL, textBox_AFocuser_LL, textBox_AFocuser_L,
                                      textBox_AFocuser_R, textBox_AFocuser_RR, textBox_AFocuser_RRR };
        }

        /// <summary>
        /// Boxes into infosFocuser, into the steps or the positions after infosFocuser.settingsmode;
        /// a box that holds no number gives 0.
        /// </summary>
        private void storeFocuserButtonValues()
        {
            AJTTextbox[] boxes = focuserButtonBoxes();
            int[] values = new int[boxes.Length];

            for (int i = 0; i < boxes.Length; i++)
                int.TryParse(boxes[i].Text, out values[i]);

            if (infosFocuser.settingsmode == 0)
            {
                infosFocuser.leftleftleft = values[0];
                infosFocuser.leftleft = values[1];
                infosFocuser.left = values[2];
                infosFocuser.right = values[3];
                infosFocuser.rightright = values[4];
                infosFocuser.rightrightright = values[5];
            }
            else
            {
                infosFocuser.p1 = values[0];
                infosFocuser.p2 = values[1];
                infosFocuser.p3 = values[2];
                infosFocuser.p4 = values[3];
                infosFocuser.p5 = values[4];
                infosFocuser.p6 = values[5];
            }
        }

        /// <summary>
        /// The steps or the positions of infosFocuser, after infosFocuser.settingsmode, into the
        /// boxes.
        /// </summary>
        private void showFocuserButtonValues()
        {
            AJTTextbox[] boxes = focuserButtonBoxes();
            int[] values;

            if (infosFocuser.settingsmode == 0)
                values = new int[] { infosFocuser.leftleftleft, infosFocuser.leftleft, infosFocuser.left,
                                     infosFocuser.right, infosFocuser.rightright, infosFocuser.rightrightright };
            else
                values = new int[] { infosFocuser.p1, infosFocuser.p2, infosFocuser.p3,
                                     infosFocuser.p4, infosFocuser.p5, infosFocuser.p6 };

            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = values[i].ToString();
        }

        /// <summary>
        /// The focuser twin of loadInformations: reads a focuser settings file (XML) and shows
        /// it; the file is remembered and loaded again at the next start.
        /// </summary>
        private void loadFocuserInformations(string path)
        {
            try
            {
                infosFocuser = MireRo.LoadFocuserInformationDataSet(path);
                textBox_User_Focusername.Text = infosFocuser.focuser;
                focuserMotorDirection = infosFocuser.motorDirection;
                // infosFocuser already holds the loaded mode, so the mode handler does not swap
                // the boxes; they are filled below.
                comboBox_FocuserSettingsMode.SelectedIndex = infosFocuser.settingsmode;
                showFocuserButtonValues();
                FileInfo fi = new FileInfo(path);
                Settings.Default.LastFocuserInfoPath = fi.DirectoryName;
                Settings.Default.LastFocuserInfoFile = fi.Name;
                Settings.Default.Save();
                textBox_Focuser_Filename.Text = fi.Name;
                focuserConfigLoaded = true;
                button_SaveFocuserInfo.SetNotActive();
                debugLogger.Write("Focuser settings loaded from file " + fi.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes the focuser settings shown on the ASCOM tab into a file (XML) and remembers it.
        /// </summary>
        private void saveFocuserInformations(string path)
        {
            try
            {
                infosFocuser.settingsmode = comboBox_FocuserSettingsMode.SelectedIndex;
                storeFocuserButtonValues();
                infosFocuser.focuser = textBox_User_Focusername.Text;
                infosFocuser.motorDirection = focuserMotorDirection;
                MireRo.SaveFocuserInformationDataSet(path, infosFocuser);
                FileInfo fi = new FileInfo(path);
                textBox_Focuser_Filename.Text = fi.Name;
                Settings.Default.LastFocuserInfoPath = fi.DirectoryName;
                Settings.Default.LastFocuserInfoFile = fi.Name;
                Settings.Default.Save();
                button_SaveFocuserInfo.SetNotActive();
                debugLogger.Write("Focuser settings saved in file " + fi.Name);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Starts a new focuser settings set, as button_NewInfo_Click starts a new information set.
        /// </summary>
        private void button_NewFocuserInfo_Click(object sender, EventArgs e)
        {
            infosFocuser = new MIRERO.GARRADOR_InformationStructFocuser();
            infosFocuser.settingsmode = comboBox_FocuserSettingsMode.SelectedIndex;
            showFocuserButtonValues();
            textBox_User_Focusername.Text = "";
            textBox_Focuser_Filename.Text = TXT_NEWTAB;
            Settings.Default.LastFocuserInfoFile = "";
            Settings.Default.Save();
            button_SaveFocuserInfo.SetNotActive();
        }

        private void button_LoadFocuserInfo_Click(object sender, EventArgs e)
        {
            if (Settings.Default.LastFocuserInfoPath == "")
                openFileDialog_Infos.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            else
                openFileDialog_Infos.InitialDirectory = Settings.Default.LastFocuserInfoPath;
            openFileDialog_Infos.Filter = "xml files (*.xml)|*.xml";
            openFileDialog_Infos.FilterIndex = 1;
            openFileDialog_Infos.RestoreDirectory = false;
            if (openFileDialog_Infos.ShowDialog() == DialogResult.OK)
            {
                loadFocuserInformations(openFileDialog_Infos.FileName);
            }
        }

        private void button_SaveFocuserInfo_Click(object sender, EventArgs e)
        {
            if (Settings.Default.LastFocuserInfoPath == "")
                saveFileDialog_Infos.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            else
                saveFileDialog_Infos.InitialDirectory = Settings.Default.LastFocuserInfoPath;
            saveFileDialog_Infos.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog_Infos.FilterIndex = 1;
            saveFileDialog_Infos.RestoreDirectory = false;
            if (textBox_Focuser_Filename.Text != "")
                saveFileDialog_Infos.FileName = textBox_Focuser_Filename.Text;
            else
                saveFileDialog_Infos.FileName = ".xml";
            if (saveFileDialog_Infos.ShowDialog() == DialogResult.OK)
            {
                saveFocuserInformations(saveFileDialog_Infos.FileName);
            }
        }

        #endregion

        #region Focus buttons: tooltips

        // The focus buttons of the live view (and of the ASCOM tab) show, while the mouse is on
        // them, what they do with the connected focuser: the steps or the position of their box.

        private void showFocuserButtonToolTip(object sender, AJTTextbox box)
        {
            if (Ascom.checkConnectedFocuser() == false)
                return;

            Control button = (Control)sender;
            string text;
            if (comboBox_FocuserSettingsMode.SelectedIndex > 0)
                text = "Position " + box.Text;
            else
                text = box.Text + " steps";
            toolTip.Show(text, button, 0, -button.Height);
        }

        private void button_Focus_LeftLeftLeft_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_LLL);
        }

        private void button_AFocuser_LeftLeft_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_LL);
        }

        private void button_AFocuser_Left_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_L);
        }

        private void button_AFocuser_Right_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_R);
        }

        private void button_AFocuser_RightRight_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_RR);
        }

        private void button_AFocuser_RightRightRight_MouseEnter(object sender, EventArgs e)
        {
            showFocuserButtonToolTip(sender, textBox_AFocuser_RRR);
        }

        /// <summary>
        /// MouseLeave of all six focus buttons.
        /// </summary>
        private void button_Focus_LeftLeftLeft_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide((Control)sender);
        }

        #endregion
    }
}
