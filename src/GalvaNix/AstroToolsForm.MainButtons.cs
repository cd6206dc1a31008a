/*
 * Handles the main window's buttons and camera property callbacks for Canon EOS focusing, Live
 * View, zoom, connection and the shooting sequence. Most handlers first branch on StatusAstroTools
 * or on shared flags such as LVLiveViewRunning, zoomActive and noLiveViewModel, and several of
 * them call other click handlers directly to reuse their toggle logic. Connecting opens the camera
 * session, matches the reported product name to a camera type, registers the property callbacks
 * and then calls each one once to fill the controls. Disconnecting stops any running mode through
 * its own handler, removes the callbacks, resets the controls and closes the session last.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Canon_EOS;
using AstroToolsStatus = AJTDefinitions.AJTDefs.AstroToolsStatus;
using Cameratypes = AJTDefinitions.AJTDefs.Cameratypes;


namespace GalvaNix
{
    public partial class AstroToolsForm: Form
    {
        #region Focuser move

        /// <summary>
        /// Moves focus by the step count typed in textBox_AFocuser_LLL. The ASCOM focuser is used
        /// when one is connected, and the camera lens is driven otherwise. This is the only handler
        /// shown that multiplies by focuserMotorDirection without the extra -1, so it moves the
        /// opposite way to the three Right handlers.
        /// </summary>
        private void button_Focus_LeftLeftLeft_Click(object sender, EventArgs e)
        {
            // An external focuser takes priority. The lens fallback in the else branch runs only
            // when AvValue is positive.
            if (Ascom.checkConnectedFocuser())
            {
                int focuserStepLength;

                // Text that does not parse, or a negative number, is rejected. Zero passes the
                // check and is sent on as a zero-length move.
                if ((int.TryParse(textBox_AFocuser_LLL.Text, out focuserStepLength) == false) || (focuserStepLength < 0))
                {
                    MessageBox.Show("Invalid Input.");
                    textBox_AFocuser_LLL.Select();
                    // After rejecting the input, the box is reset to "1" so the next click has a
                    // valid value.
                    textBox_AFocuser_LLL.Text = "1";
                }
                else
                    Ascom.moveFocuser(focuserStepLength * focuserMotorDirection, comboBox_FocuserSettingsMode.SelectedIndex);
            }
            else
                if(AvValue>0)
                    Cam.DriveLens((int)DriveLensEvf.Focus_FarBig);
        }

        /// <summary>
        /// Moves focus by the step count in textBox_AFocuser_R, with the sign flipped by the extra
        /// * -1. For example, 50 steps with focuserMotorDirection 1 sends -50. Without a focuser,
        /// it drives the lens by the smallest near step.
        /// </summary>
        private void button_Focus_Right_Click(object sender, EventArgs e)
        {
            if (Ascom.checkConnectedFocuser())
            {
                int focuserStepLength;

                // Uses the same rule as the other focus buttons: only whole numbers of zero or
                // more are accepted.
                if ((int.TryParse(textBox_AFocuser_R.Text, out focuserStepLength) == false) || (focuserStepLength < 0))
                {
                    MessageBox.Show("Invalid Input.");
                    textBox_AFocuser_R.Select();
                    textBox_AFocuser_R.Text = "1";
                }
                else
                    Ascom.moveFocuser(focuserStepLength * focuserMotorDirection * -1, comboBox_FocuserSettingsMode.SelectedIndex);
            }
            else
                if(AvValue>0 )
                    Cam.DriveLens((int)DriveLensEvf.Focus_NearSmall);

        }

        /// <summary>
        /// Does the same as the Right button but reads textBox_AFocuser_RR and uses the medium near
        /// lens step when no focuser is connected.
        /// </summary>
        private void button_Focus_RightRight_Click(object sender, EventArgs e)
        {
            if (Ascom.checkConnectedFocuser())
            {
                int focuserStepLength;

                // If parsing fails or the value is negative, the handler shows a message and
                // resets the box to "1" instead of moving.
                if ((int.TryParse(textBox_AFocuser_RR.Text, out focuserStepLength) == false) || (focuserStepLength < 0))
                {
                    MessageBox.Show("Invalid Input.");
                    textBox_AFocuser_RR.Select();
                    textBox_AFocuser_RR.Text = "1";
                }
                else
                    Ascom.moveFocuser(focuserStepLength * focuserMotorDirection * -1, comboBox_FocuserSettingsMode.SelectedIndex);
            }
            else
                if (AvValue > 0)
                    Cam.DriveLens((int)DriveLensEvf.Focus_NearMedium);
            }

        /// <summary>
        /// Does the same as the Right button but reads textBox_AFocuser_RRR and uses the largest
        /// near lens step as the fallback.
        /// </summary>
        private void button_Focus_RightRightRight_Click(object sender, EventArgs e)
        {
            if (Ascom.checkConnectedFocuser())
            {
                int focuserStepLength;
                // The step count is taken from the RRR box and checked the same way before any
                // move.
                if ((int.TryParse(textBox_AFocuser_RRR.Text, out focuserStepLength) == false) || (focuserStepLength < 0))
                {
                    MessageBox.Show("Invalid Input.");
                    textBox_AFocuser_RRR.Select();
                    textBox_AFocuser_RRR.Text = "1";
                }
                else
                    Ascom.moveFocuser(focuserStepLength * focuserMotorDirection * -1, comboBox_FocuserSettingsMode.SelectedIndex);
            }
            else
                if (AvValue > 0)
                    Cam.DriveLens((int)DriveLensEvf.Focus_NearBig);
        }

        #endregion

        #region SaveTo Camera

        /// <summary>
        /// Applies the save settings used for single shots. The save target (camera card and host,
        /// or host only) follows checkBox_SaveToCamera, and the host root folder is passed to
        /// Cam.SetCapacity.
        /// </summary>
        private void Set_SIS_SaveToCamera()
        {
            // Any exception from the camera calls is swallowed, so a failed setting leaves the
            // previous camera state without any message.
            try
            {
                
                // The save target is sent only while connected and only for models other than 20D,
                // 5D and 350D.
                if (!(StatusAstroTools== AstroToolsStatus.Disconnected) && productName != CANON20D && productName != CANON5D && productName != CANON350D)
                    {
                        // A checked box selects EosSaveTo_Both, and an unchecked box selects
                        // EosSaveTo_Host.
                        if (checkBox_SaveToCamera.Checked)
                            Cam.SetSaveTarget((uint)EosProperty.EosSaveTo.EosSaveTo_Both);
                        else
                            Cam.SetSaveTarget((uint)EosProperty.EosSaveTo.EosSaveTo_Host);
                   }

                // The capacity call is not gated on the connection state, only on the same three
                // model exclusions.
                if (productName != CANON20D && productName != CANON5D && productName != CANON350D)
                {
                    // An empty root folder falls back to the text produced by
                    // Environment.SpecialFolder.Desktop.ToString().
                    if (textBox_SIS_RootFolder.Text != "")
                        Cam.SetCapacity(textBox_SIS_RootFolder.Text);
                    else
                        Cam.SetCapacity(Environment.SpecialFolder.Desktop.ToString());
                }
            }

            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Applies the save settings used for the sequence. It differs from Set_SIS_SaveToCamera in
        /// that the save target is sent for every model while connected. Only the capacity call
        /// excludes 20D, 5D and 350D.
        /// </summary>
        private void Set_SEQ_SaveToCamera()
        {
            // As in the single-shot version, exceptions are caught and ignored.
            try
            {
                // The save target is sent only while a camera is connected.
                if (StatusAstroTools != AstroToolsStatus.Disconnected)
                {
                    {
                        // The checkbox chooses between saving to both the card and the host, or to
                        // the host only.
                        if (checkBox_SaveToCamera.Checked)
                            Cam.SetSaveTarget((uint)EosProperty.EosSaveTo.EosSaveTo_Both);
                        else
                            Cam.SetSaveTarget((uint)EosProperty.EosSaveTo.EosSaveTo_Host);
                    }
                }

                // Capacity uses the sequence root folder instead of the single-shot one.
                if (productName != CANON20D && productName != CANON5D && productName != CANON350D)
                {

                    // An empty sequence folder falls back to the Desktop special-folder value
                    // converted to text.
                    if (textBox_SEQ_RootFolder.Text != "")
                        Cam.SetCapacity(textBox_SEQ_RootFolder.Text);
                    else
                        Cam.SetCapacity(Environment.SpecialFolder.Desktop.ToString());
                }
            }

            catch (Exception)
            {
            }
        }

        #endregion

        /// <summary>
        /// This handler has an empty body, so edits to the sequence root folder box trigger nothing
        /// here.
        /// </summary>
        private void textBox_SEQ_RootFolder_TextChanged(object sender, EventArgs e)
        {

        }

        #region Just things we need for the EDSDK to " work" wait
        /// <summary>
        /// Runs as a camera callback for Live View property changes. It does nothing while
        /// batteryChangeMode is true, and it reacts only to parameter 0.
        /// </summary>
        private void propertyLVChangedHandler(uint parameter)
        {
            // Skipping events in battery-change mode keeps this callback from stopping Live View
            // during that mode.
            if (batteryChangeMode == false)
            {
                try
                {
                    // Any other parameter value falls through the switch without effect.
                    switch (parameter)
                    {
                        case 0:
                            
                            // Live View is stopped only when the camera's LV flag is still set.
                            // button_LiveView_Click toggles, and in its running branch it clears
                            // that flag.
                            if (Cam.getLVflag())
                            {
                                debugLogger.Write("LV status has changed. Stopping Live View");
                                // The click handler is reused so the stop path resets the same
                                // buttons, labels and flags as a user click.
                                button_LiveView_Click(this, new EventArgs());
                                break;
                            }
                            
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown to the user in full, including the stack trace text.
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }
            }
        }


        /// <summary>
        /// Runs as a camera callback for custom-function changes. It flips the noise-reduction
        /// label and sets noiseReduction to 0 or 1 without reading the camera's value.
        /// </summary>
        private void propertyNRChangedHandler()
        {
            // The else below belongs to the inner if, so the label toggles only while connected.
            if (StatusAstroTools != AstroToolsStatus.Disconnected)
                if (labelNRActive.IsActive())
                {
                    labelNRActive.SetNotActive();
                    // noiseReduction is stored as 0 or 1 here, while GetNoiseReductionStatus
                    // treats any value above 0 as active.
                    noiseReduction = 0;
                }
                else
                {
                    labelNRActive.SetActive();
                    noiseReduction = 1;
                }
            // The sequence information is refreshed on every callback, even when disconnected.
            callUpdateSequenceInfos();
        }

        /// <summary>
        /// Reads the camera's noise-reduction setting into the noiseReduction field and sets the
        /// label from it. A return code of 0 is taken as success.
        /// </summary>
        private void GetNoiseReductionStatus()
        {
            try
            {
                // On a non-zero return code the label and the sequence information are left
                // unchanged.
                if (Cam.GetNoiseReduction(out noiseReduction, CamCode) == 0)
                {
                    // Any positive value counts as active. For example, both 1 and 2 light the
                    // label.
                    if (noiseReduction > 0)
                        labelNRActive.SetActive();
                    else
                        labelNRActive.SetNotActive();
                    // The refresh happens only after a successful read.
                    callUpdateSequenceInfos();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user, not thrown further.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs as a camera callback for mirror-lock changes. It toggles label_MirrorLock while
        /// connected. When turning it on with serialParallelMode 0, it warns that mirror lock needs
        /// the serial or parallel cable.
        /// </summary>
        private void propertyMLockChangedHandler()
        {
            // The else below pairs with the inner IsActive check, so nothing happens while
            // disconnected.
            if (StatusAstroTools != AstroToolsStatus.Disconnected)
                if (label_MirrorLock.IsActive())
                    label_MirrorLock.SetNotActive();
                else
                {
                    label_MirrorLock.SetActive();
                    // The warning appears only when the lock becomes active and serialParallelMode
                    // is 0.
                    if (serialParallelMode == 0)
                        MessageBox.Show("Turn off Mirror Locking or use serial/parallel cable !");
                }
        }

        /// <summary>
        /// Reads the mirror-lock setting into mirrorLock and sets the label from it when the call
        /// returns 0.
        /// </summary>
        private void GetMLockStatus()
        {
            try
            {
                // A non-zero return code leaves the label as it was.
                if (Cam.GetMLockStatus(out mirrorLock, CamCode) == 0)
                {
                    // Any value above 0 counts as mirror lock on.
                    if (mirrorLock > 0)
                        label_MirrorLock.SetActive();
                    else
                        label_MirrorLock.SetNotActive();
                }
            }
            catch (Exception ex)
            {
                // Read failures are reported in a message box.
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// Toggles Live View. It does nothing while disconnected or during a single-shot exposure
        /// (Bulb_SIS). In any other state, it starts Live View when LVLiveViewRunning is false and
        /// stops it otherwise.
        /// </summary>
        private void button_LiveView_Click(object sender, EventArgs e)
        {
            debugLogger.Write("Start Live View pressed");
            try
            {
                // Disconnected and Bulb_SIS leave everything unchanged. Every other status takes
                // the default branch.
                switch (StatusAstroTools)
                {
                    case AstroToolsStatus.Disconnected:
                        break;

                    case AstroToolsStatus.Bulb_SIS:
                        break;

                    default:

                        // The wait cursor is restored only on the error returns below, not on the
                        // normal path.
                        Cursor.Current = Cursors.WaitCursor;
                        //Threading
                        if (!LVLiveViewRunning)
                        {
                                // Models flagged noLiveViewModel skip the camera's Live View start
                                // but still get the worker thread below.
                                if (!noLiveViewModel)
                                {
                                    try
                                    {
                                    // An active zoom is turned off first by calling the Zoom
                                    // handler, which toggles zoomActive back to false.
                                    if (zoomActive)
                                        button_Zoom_Click(this, new EventArgs());
                                    Cam.StartLiveView();
                                        // LVLiveViewRunning is set only after StartLiveView
                                        // returns. If it throws, the handler returns before any
                                        // flag or status changes.
                                        LVLiveViewRunning = true;
                                        set_AstroToolStatus(AstroToolsStatus.LiveView);
                                        // zoomPositionChanged marks the zoom position as needing
                                        // to be applied again for the new session.
                                        zoomPositionChanged = true;
                                        ToolStripSetCalcMarker1.Enabled = true;
                                    }
                                    catch (Exception)
                                    {
                                        Cursor.Current = Cursors.Default;
                                        return;
                                    }
                                }

                            // A new Do_LiveView thread is created only when LVThreadRunning is
                            // false, so a second thread is not started while one is marked
                            // running.
                            if (!LVThreadRunning)
                            {
                                if (!noLiveViewModel)
                                {
                                    try
                                    {
                                        // The thread runs Do_LiveView at AboveNormal priority.
                                        liveViewThread = new System.Threading.Thread(Do_LiveView);
                                        liveViewThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                                        liveViewThread.Start();
                                    }
                                    catch (Exception)
                                    {
                                        Cursor.Current = Cursors.Default;
                                        return;
                                    }
                                    
                                }
                                else
                                {
                                    try
                                    {
                                        // This branch starts the same Do_LiveView thread for
                                        // models without camera Live View.
                                        liveViewThread = new System.Threading.Thread(Do_LiveView);
                                        liveViewThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                                    liveViewThread.Start();
                                    }
                                    catch(Exception)
                                    {
                                        Cursor.Current = Cursors.Default;
                                        return;
                                    }
                                }
                                // The log line is written only after one of the two branches has
                                // started the thread without an exception.
                                debugLogger.Write("Live View thread started");
                            }

                            //Photomode
                            if (LVShowPhoto)
                                button_LVShowPhoto_Click(this, new EventArgs());

                            // The button now offers stopping, and the status label shows Live View
                            // as active.
                            activate_button(button_LiveView, "Stop LV");
                            label_LVactive.SetActive();
                        }
                        else
                        {
                            // Stopping always clears autofocusingRunning, so a running autofocus
                            // loop is told to end.
                            autofocusingRunning = false;
                            // In photo mode the camera's Live View is stopped here directly.
                            // Otherwise, stopping is only signalled through Cam.setLVflag(false).
                            if (LVShowPhoto)
                            {
                                if (!noLiveViewModel)
                                {
                                    if (LVLiveViewRunning)
                                    {
                                        // StopLiveView is called only if the camera session was
                                        // started by this handler, as tracked by
                                        // LVLiveViewRunning.
                                        Cam.StopLiveView();
                                        LVLiveViewRunning = false;
                                    }
                                }
                            }
                            else
                            {
                                debugLogger.Write("Canceling Live View thread");
                                // Clearing the LV flag is the signal used in this path.
                                // propertyLVChangedHandler also checks this flag before calling
                                // this handler.
                                Cam.setLVflag(false);
                            }

                            // The button and label are reset right away, whether or not the camera
                            // has finished stopping.
                            deactivate_button(button_LiveView, "Start LV");
                            label_LVactive.SetNotActive();
                        }

                        break;
                }
            }

            catch (Exception ex)
            {
                // Any other error is shown to the user with its full text.
                System.Windows.Forms.MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Toggles the zoomed focus view. Turning zoom on is purely local: it enables the controls,
        /// computes the zoom point and marks it as changed. Turning zoom off asks the camera to fit
        /// the view again when Live View is running, then resets zoom, marked-star, multiview and
        /// sound state.
        /// </summary>
        private void button_Zoom_Click(object sender, EventArgs e)
        {
            debugLogger.Write("Button Zoom pressed");
            switch (zoomActive)
            {
                // The start branch talks to no camera, so it only prepares the UI and flags for
                // the Live View loop.
                case false:
                    debugLogger.Write("Starting zoom");
                    Cursor.Current = Cursors.WaitCursor;
                    button_Zoom.SetActive();
                    pictureBox_LiveView.Cursor = Cursors.Cross;

                    comboBox_LV_RGB.Enabled = true;
                    trackBar_zoomFactor.Enabled = true;
                    // The calculated zoom point is derived before zoomActive is set, so code
                    // reading zoomActive sees a valid point.
                    calculate_ZoomPositionPointCalculated();
                    zoomActive = true;
                    zoomPositionChanged = true;
                    showButtonCrossHairRotate();
                 
                    label_ZoomActive.SetActive();
                    break;

                default:
                    // The camera calls happen first. If they throw, the handler returns with zoom
                    // still marked active.
                    try
                    {
                        debugLogger.Write("Stopping zoom");
                        // SetZoomFit and a fresh image fetch run only while Live View is running.
                        // Otherwise the UI is reset without camera calls.
                        if (LVLiveViewRunning)
                        {

                            Cam.SetZoomFit();
                            Cam.GetLiveViewImage();
                        }
                            debugLogger.Write("Zoom stopped");

                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.ToString());
                        return;
                    }
                    

                    button_Zoom.SetNotActive();
                    // The focus preview goes back to the default image stored in the form
                    // resources.
                    pictureBox_Focus.Image = (System.Drawing.Image)(resources.GetObject("pictureBox_Focus.Image"));
                    pictureBox_LiveView.Cursor = Cursors.Default;

                    zoomActive = false;
                    // Clearing markedStar and calling the zoom-factor scroll handler reset the
                    // focus tracking for the next zoom.
                    markedStar = false;
                    trackBar_zoomFactor_Scroll(this, new EventArgs());

                    label_ZoomActive.SetNotActive();
                    comboBox_LV_RGB.Enabled = false;
                    // Multiview is switched off together with zoom.
                    multiviewActive = false;
                    button_MultiView.SetNotActive();
                    // Any focus sound stops and the zoom-position buttons are cleared.
                    Focus.StopSound();
                    clear_button_ZP();

                    break;
            }
        }

        /// <summary>
        /// Connects when StatusAstroTools is Disconnected and disconnects in every other state.
        /// Connecting identifies the camera model, rejects unknown or unsupported models, then
        /// registers the property callbacks and enables the controls. Disconnecting tears all of
        /// this down in reverse and closes the session last.
        /// </summary>
        private void button_ConnectEOS_Click(object sender, EventArgs e)
        {
            debugLogger.Write("Button Connect EOS pressed");

            switch (StatusAstroTools)
            {
                case AstroToolsStatus.Disconnected:
                    
                    // The button shows "Connecting.." while the session opens, and the wait cursor
                    // is shown.
                    Cursor.Current = Cursors.WaitCursor;
                    
                    activate_button(button_ConnectEOS, "Connecting..");

                    debugLogger.Write("Connecting to EOS");

                    errorHandler.writeStatusStrip(toolStripStatusLabel, "Connecting to EOS....", Color.Black);

                    try
                    {
                        // camFromName stays Canon_unknown unless a product name matches in the
                        // loop below.
                        Cameratypes camFromName = Cameratypes.Canon_unknown;

                        int k;

                        try
                        {

                            // If opening the session fails, the button is reset and the exception
                            // is rethrown to the outer catch.
                            Cam.OpenCamSession();

                        }
                        catch (Exception ex2)
                        {
                            deactivate_button(button_ConnectEOS, "Connect EOS");
                            Cursor.Current = Cursors.Default;

                            throw ex2;

                        }



                        // The body ID and firmware version are read here and are used in the log
                        // line on success.
                        Cam.GetCameraInfos(out productName, out bodyID, out firmwareVersion);

                        // The loop stops at the first entry whose description equals the product
                        // name reported by the camera.
                        for(k = 0; k < CamCodes.Length; k++)
                        {
                            if (productName == GetDescription((Enum)(Cameratypes)CamCodes[k]))
                            {
                                // The matching index k, not CamCodes[k], becomes the camera type.
                                // The same number is used later as the combo box index.
                                camFromName = (Cameratypes)k;
                                break;
                            }

                        }

                        // A recognised model that differs from the stored CamCode replaces it.
                        // That index is saved to the settings, and the coordinate system and field
                        // of view are recomputed.
                        if ((camFromName != Cameratypes.Canon_unknown) && (camFromName != CamCode))
                        {
                            CamCode = camFromName;
                            // productName is replaced by the description looked up through
                            // CamCodes at the new CamCode.
                            productName = GetDescription((Enum)(Cameratypes)CamCodes[(int)CamCode]);
                            comboBox_CamType.SelectedIndex = (int)CamCode;
                            GalvaNix.Properties.Settings.Default.CamType = (int)CamCode;
                            GalvaNix.Properties.Settings.Default.Save();
 
                            GetCoordinateSystem(out coordinateSystem);
                            update_FOV(this, new EventArgs());

                        }

                        // When no match is found and CamCode is Canon_unknown, the session is
                        // closed and the user is asked to set the type. 300D and 10D are refused.
                        // Every other model continues with setup.
                        switch (CamCode)
                        {
                            case Cameratypes.Canon_unknown:
                                // The same text is also written to the debug log.
                                MessageBox.Show("Cannot assign camera type to found camera with name " + productName + ". Please set camera type manually in Settings");

                                debugLogger.Write("Cannot assign camera type to found camera with name " + productName + ". Please set camera type manually in Settings");

                                deactivate_button(button_ConnectEOS, "Connect EOS");
                                Cam.CloseCamSession();

                                break;


                            case Cameratypes.Canon_300D:
                            case Cameratypes.Canon_10D:
                                {
                                    MessageBox.Show("Camera is not supported: " + productName);

                                    deactivate_button(button_ConnectEOS, "Connect EOS");
                                    Cam.CloseCamSession();
                                    break;

                                }
                            default:
                                {

                                    // The older models in this list are treated as having no Live
                                    // View. The sequence table is set to the 350D layout, and the
                                    // camera object gets the actual CamCode.
                                    if ((CamCode == Cameratypes.Canon_350D) || (CamCode == Cameratypes.Canon_400D) || (CamCode == Cameratypes.Canon_300D) || (CamCode == Cameratypes.Canon_5D) || (CamCode == Cameratypes.Canon_20D) || (CamCode == Cameratypes.Canon_10D))
                                    {
                                        noLiveViewModel = true;
                                        sequenceTable.camType = Cameratypes.Canon_350D;
                                        Cam.camType = CamCode;
                                        // The loop opens the folder chooser repeatedly and ends
                                        // only once check_Folder accepts textBox_SIS_RootFolder.
                                        // An empty choice shows "No folder set" each time.
                                        while (!check_Folder(textBox_SIS_RootFolder.Text))
                                        {
                                            button_SIS_RootFolder_Click(this, new EventArgs());
                                            if (textBox_SIS_RootFolder.Text == "")
                                            {
                                                debugLogger.Write("No folder set. User has to choose folder.");
                                                MessageBox.Show("No folder set");
                                            }
                                        }
                                    }
                                }

                                // Each handler is called once right after it is registered, so Tv,
                                // ISO and Av show the camera's current values without waiting for
                                // a change event.
                                Cam.SetTvHasChangedHandler(new Canon_EOS.EOS.PropertyTvHasChangedHandler(tvHasChangedHandler));
                                tvHasChangedHandler();
                                Cam.SetISOHasChangedHandler(new Canon_EOS.EOS.PropertyISOHasChangedHandler(isoHasChangedHandler));
                                isoHasChangedHandler();
                                Cam.SetAvHasChangedHandler(new Canon_EOS.EOS.PropertyAvHasChangedHandler(avHasChangedHandler));
                                avHasChangedHandler();
                                // The mode handler runs later, after Cam.GetMode has filled
                                // ModeValue.
                                Cam.SetModeHasChangedHandler(new Canon_EOS.EOS.PropertyModeHasChangedHandler(modeHasChangedHandler));
                                Cam.SetPropertyLVChangedHandler(new Canon_EOS.EOS.PropertyLVChangedHandler(propertyLVChangedHandler));
                                Cam.SetPropertyCfnChangedHandler(new Canon_EOS.EOS.PropertyCfnHandler(propertyNRChangedHandler));
                                Cam.SetPropertyMLockChangedHandler(new Canon_EOS.EOS.PropertyMLockHandler(propertyMLockChangedHandler));
                                // The battery timer fires every 60000 ms, which is one minute. The
                                // handler added here is removed again on disconnect.
                                BatteryTimer.Interval = 60000;
                                BatteryTimer.Elapsed += new System.Timers.ElapsedEventHandler(batterylevelHasChangedHandler);
                                BatteryTimer.Start();
                                // A positive AvValue enables the focal-length readout.
                                if(AvValue > 0)
                                    checkbox_readOutFL.Enabled = true;
                                
                                
                                Cam.SetStateShutdownHandler(new Canon_EOS.EOS.StateShutdownHandler(shutdownHandler));

                                // The handler is attached before Checked is restored from the
                                // settings. The explicit call after that applies the save target
                                // even when restoring does not change the value and so raises no
                                // event.
                                checkBox_SaveToCamera.CheckedChanged += new EventHandler(checkBox_SaveToCamera_HasChanged);
                                
                                checkBox_SaveToCamera.Enabled = true;

                                if (AvValue > 0)
                                    checkBox_FocusAutoManual.Enabled = true;

                                checkBox_SaveToCamera.Checked = GalvaNix.Properties.Settings.Default.SaveToSISFlag;
                                checkBox_SaveToCamera_HasChanged(this, new EventArgs());

                                // The sequence filename and information options are restored from
                                // the saved settings.
                                checkBox_SEQ_IncludeValues.Checked = GalvaNix.Properties.Settings.Default.IncludeValuesFlag;
                                checkBox_SEQ_WithDate.Checked = GalvaNix.Properties.Settings.Default.WithDateFlag;
                                checkBox_SEQ_WithTime.Checked = GalvaNix.Properties.Settings.Default.WithTimeFlag;
                                checkBox_SEQ_SaveInformation.Checked = GalvaNix.Properties.Settings.Default.SaveInformation;
                                checkBox_SEQ_Temperature.Checked = GalvaNix.Properties.Settings.Default.IncludeTemp;

                                checkbox_SEQ_FocalLength.Checked = GalvaNix.Properties.Settings.Default.IncludeFL;
                                checkbox_SEQ_RotAngle.Checked = GalvaNix.Properties.Settings.Default.IncludeRotAngle;

                                // The manual or auto focus choice is restored only for models with
                                // Live View.
                                if (!noLiveViewModel)
                                {
                                    checkBox_FocusAutoManual.Checked = GalvaNix.Properties.Settings.Default.FocusManual;
                                    checkBox_FocusAutoManual_CheckedChanged(this, new EventArgs());
                                }
                                if (!noLiveViewModel)
                                    enable_button(button_LiveView);
                                enable_button(button_ConnectEOS);
                                enable_button(button_SIS_StartStop);
                                enable_button(button_SEQ_StartStop);
                                // The sequence start button on the separate seqRC_Form is looked
                                // up by control name.
                                enable_button((AJTButton)seqRC_Form.Controls[("button_SEQRC_StartStop")]);
                                enable_button(button_LVSingleShot);
                                enable_button(button_LVShowPhoto);

                                comboBox_LVPicSource.Enabled = true;

                                if (AvValue > 0)
                                    checkBox_FocusAutoManual.Enabled = true;


                                // The camera type cannot be changed while connected, and the
                                // connect button now offers disconnecting.
                                comboBox_CamType.Enabled = false;
                                activate_button(button_ConnectEOS, "Disconnect EOS");

                                debugLogger.Write("Connected to " + productName + ", S/N " + bodyID + ", Fw-Version " + firmwareVersion);

                                // The label and combo box show the resolved model.
                                label_Camera.Text = productName;
                                comboBox_CamType.SelectedIndex = (int)CamCode;

                                update_FOV(this, new EventArgs());
                                // ModeValue is read before modeHasChangedHandler runs, so the
                                // handler has the current mode to work with.
                                Cam.GetMode(out ModeValue);
                                set_AstroToolStatus(AstroToolsStatus.Connected);
                                modeHasChangedHandler();
                                // The battery level, noise reduction and mirror lock are read once
                                // at connect time. After that, the battery is updated by the timer
                                // and the other two by their callbacks.
                                batterylevelHasChangedHandler();
                                GetNoiseReductionStatus();
                                GetMLockStatus();
                                checkBox_FocusAutoManual_CheckedChanged(this, new EventArgs());
                                // set_AstroToolStatus(Connected) is called both before and after
                                // the status reads and the focus-mode refresh.
                                set_AstroToolStatus(AstroToolsStatus.Connected);
                                debugLogger.Write("Connected to EOS");

                                Cursor.Current = Cursors.Default;

                                break;
                        }


                    }
                    catch (Exception ex)
                    {
                        // Any failure resets the button. A message box appears only when the
                        // exception has an InnerException.
                        deactivate_button(button_ConnectEOS, "Connect EOS");
                        Cursor.Current = Cursors.Default;

                        if(ex.InnerException != null)
                            MessageBox.Show(ex.ToString());
                    }


                    break;

                // The disconnect path first ends whatever is running by calling that mode's own
                // handler, so it cleans up its state the usual way.
                default:   //disconnect

                    debugLogger.Write("Disconnecting from EOS");
                    try
                    {
                        // In Live View status, the Live View loop and photo mode are each stopped
                        // only if their flags are set.
                        if (StatusAstroTools == AstroToolsStatus.LiveView)
                        {
                            if (LVLiveViewRunning)
                            {
                                debugLogger.Write("Stopping Live View");
                                button_LiveView_Click(this, new EventArgs());
                            }
                            if (LVShowPhoto)
                            {
                                debugLogger.Write("Stopping Photo Mode");
                                button_LVShowPhoto_Click(this, new EventArgs());
                            }
                            
                        }

                        else if (StatusAstroTools == AstroToolsStatus.Bulb_SEQ)
                        {
                            debugLogger.Write("Stopping Sequence Shooting");
                            button_SEQ_StartStop_Click(this, new EventArgs());
                        }

                        else if (StatusAstroTools == AstroToolsStatus.Bulb_SIS)
                        {
                            debugLogger.Write("Stopping Single Shot");
                            button_SIS_StartStop_Click(this, new EventArgs());
                        }

                        // With a positive AvValue the lens is set back to autofocus mode, and the
                        // auto/manual checkbox is disabled.
                        if (AvValue > 0)
                        {
                            Cam.SetAFAutoFocusMode();
                            checkBox_FocusAutoManual.Enabled = false;
                        }
                        // The Live View and single-shot previews are reset to the default image
                        // stored in the form resources.
                        QualarexScreen = (System.Drawing.Image)(resources.GetObject("pictureBox_LiveView.Image"));
                        pictureBox_LiveView.SetPicture(QualarexScreen);
                        pictureBox_SIS_Preview.SetPicture(QualarexScreen);

                        // These callbacks are cleared before the session closes, so they no longer
                        // reach this form.
                        Cam.SetTvHasChangedHandler(null);
                        Cam.SetISOHasChangedHandler(null);
                        Cam.SetAvHasChangedHandler(null);
                        Cam.SetModeHasChangedHandler(null);
                        Cam.SetBatterylevelHasChangedHandler(null);
                        Cam.SetPhotoReadyHandler(null);
                        Cam.SetStateShutdownHandler(null);

                        // Exposure and format fields are emptied, and the bulb values go back to
                        // "1".
                        comboBox_SIS_AV.Text = "";
                        comboBox_LV_AV.Text = "";
                        comboBox_SIS_ISO.Text = "";
                        comboBox_SIS_TV.Text = "";
                        comboBox_LV_ISO.Text = "";
                        comboBox_LV_TV.Text = "";
                        comboBox_SIS_Format.Text = "";
                        comboBox_SEQ_Format.Text = "";
                       
                        textBox_SIS_BulbValue.Text = "1";
                        textBox_LV_BulbValue.Text = "1";
                        textBox_SIS_CameraMode.Text = "";

                        comboBox_SIS_AV.Enabled = false;
                        comboBox_LV_AV.Enabled = false;
                        comboBox_SIS_ISO.Enabled = false;
                        comboBox_LV_ISO.Enabled = false;
                        comboBox_LV_TV.Enabled = false;
                        comboBox_SIS_TV.Enabled = false;
                        comboBox_SIS_Format.Enabled = false;
                        comboBox_SEQ_Format.Enabled = false;
                        textBox_SIS_BulbValue.Enabled = false;
                        // The Live View bulb box stays enabled after disconnecting, unlike the
                        // other exposure inputs.
                        textBox_LV_BulbValue.Enabled = true;
                        checkBox_SaveToCamera.Enabled = false;

                        if (AvValue > 0)
                            checkBox_FocusAutoManual.Enabled = false;
                        comboBox_CamType.Enabled = true;
                        // The reference photo is cleared, and the buttons that need a camera are
                        // disabled.
                        clearReferencePhoto_Click(this, new EventArgs());
                        deactivate_button(button_ConnectEOS, "Connect EOS");
                        disable_button(button_LiveView);
                        disable_button(button_SIS_StartStop);
                        disable_button(button_SEQ_StartStop);
                        disable_button((AJTButton)seqRC_Form.Controls[("button_SEQRC_StartStop")]);
                        deactivate_button(button_LVShowPhoto);
                        // The horizontal and vertical flip flags are reset so the next connection
                        // starts unflipped.
                        lvFlippedHorizontal = false;
                        flippedHz = false;
                        lvFlippedVertical = false;
                        flippedVt = false;
                        checkbox_readOutFL.Enabled = false;
                        label_MirrorLock.SetNotActive();
                        label_LVactive.SetNotActive();
                        label_SEQActive.SetNotActive();
                        label_SISActive.SetNotActive();
                        label_ZoomActive.SetNotActive();
                        labelNRActive.SetNotActive();
                        label_BLevel.Text = "n/a";
                        // The timer is stopped and its Elapsed handler is removed. Removing a new
                        // delegate works because C# compares delegates by target and method.
                        BatteryTimer.Stop();
                        BatteryTimer.Elapsed -= new System.Timers.ElapsedEventHandler(batterylevelHasChangedHandler);
                        // ModeValue is set to uint.MaxValue, and the sequence table's Tv and Av
                        // columns are updated with that value.
                        ModeValue = uint.MaxValue;
                        sequenceTable.enable_TVColumn(ModeValue, TvPropertiesStrings);
                        sequenceTable.enable_AVColumn(ModeValue, AvPropertiesStrings);
                        // The save-to-camera handler is detached so that changing the checkbox
                        // while disconnected sends nothing to the camera.
                        checkBox_SaveToCamera.CheckedChanged -= new EventHandler(checkBox_SaveToCamera_HasChanged);
                        checkBox_SaveToCamera.Enabled = false;
                        if (AvValue > 0)
                            checkBox_FocusAutoManual.Enabled = false;
                        label_Camera.Text = "not connected";
                        // The status becomes Disconnected before the session is closed. Exceptions
                        // anywhere in this path are swallowed.
                        set_AstroToolStatus(AstroToolsStatus.Disconnected);
                        debugLogger.Write("Disconnected from EOS");

                        Cam.CloseCamSession();

                    }
                    catch (Exception)
                    {
                    }

                    break;
            }

        }

        /// <summary>
        /// Appends a sequence row. An empty table gets a "Light" row built from the saved defaults.
        /// Otherwise the last row is copied, so new rows repeat the previous settings.
        /// </summary>
        private void button_SEQ_NewRow_Click(object sender, EventArgs e)
        {
            // Count doubles as the position of the last row. For example, with 3 rows getRow(2) is
            // copied.
            int SelectedRowIndex = sequenceTable.Count;
            if (SelectedRowIndex == 0)
                SelectedRowIndex = sequenceTable.addRow("Light", GalvaNix.Properties.Settings.Default.SEQ_Default_Shots, GalvaNix.Properties.Settings.Default.SEQ_Default_Tv, GalvaNix.Properties.Settings.Default.SEQ_Default_TvBulb, GalvaNix.Properties.Settings.Default.SEQ_Default_Av, GalvaNix.Properties.Settings.Default.SEQ_Default_ISO, GalvaNix.Properties.Settings.Default.SEQ_Default_Pause);
            else
                SelectedRowIndex = sequenceTable.addRow(sequenceTable.getRow(SelectedRowIndex - 1));
            //enable buttons
            enable_button(button_SEQ_SaveSequence);
            // addRow's return value is treated as the new row count. Once it exceeds 1, the move
            // and delete buttons are enabled and Rows[count - 1] is selected. For example, a
            // return of 3 selects Rows[2].
            if (SelectedRowIndex > 1)
            {
                enable_button(button_SEQ_ShotUp);
                enable_button(button_SEQ_ShotDown);
                enable_button(button_SEQ_DelRow);
                dataGridView_SEQ_Shooting.CurrentCell = dataGridView_SEQ_Shooting.Rows[SelectedRowIndex - 1].Cells[0];
            }
            // The sequence is checked against the camera's Tv and Av lists only when both lists
            // exist.
            if ((TvPropertiesStrings != null) && (AvPropertiesStrings != null))
                sequenceTable.Check_Sequence(ModeValue, TvPropertiesStrings, AvPropertiesStrings);

            // The sequence information is refreshed after every add.
            callUpdateSequenceInfos();
        }

        /// <summary>
        /// Deletes a sequence row only while more than one row exists. The value returned by delRow
        /// decides which buttons are disabled.
        /// </summary>
        private void button_SEQ_DelRow_Click(object sender, EventArgs e)
        {
            if (sequenceTable.Count > 1)
            {
                switch (sequenceTable.delRow())
                {
                    // A return of 0 disables moving and saving, and a return of 1 disables
                    // deleting. Other values change no buttons.
                    case 0:
                        disable_button(button_SEQ_ShotDown);
                        disable_button(button_SEQ_ShotUp);
                        disable_button(button_SEQ_SaveSequence);
                        break;
                    case 1:
                        disable_button(button_SEQ_DelRow);
                        break;
                }
                // As when adding, the check needs both property lists to be loaded.
                if ((TvPropertiesStrings != null) && (AvPropertiesStrings != null))
                    sequenceTable.Check_Sequence(ModeValue, TvPropertiesStrings, AvPropertiesStrings);
            }

            // The sequence information is refreshed even when no row was deleted.
            callUpdateSequenceInfos();
        }

        /// <summary>
        /// Stores the chosen focus colour channel from the combo box index, saves it, and resets
        /// the focus measurement values. The switch has no effect in any of its cases.
        /// </summary>
        private void comboBox_LV_RGB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box index is cast straight to FocusColorEnum, so the list order must match
            // the enum order.
            focusMode = (AJTDefinitions.AJTDefs.FocusColorEnum)comboBox_LV_RGB.SelectedIndex;
            GalvaNix.Properties.Settings.Default.FocusMode = (int)focusMode;
            GalvaNix.Properties.Settings.Default.Save();
            switch (focusMode)
            {
                case AJTDefinitions.AJTDefs.FocusColorEnum.RGB:

                    break;
                case AJTDefinitions.AJTDefs.FocusColorEnum.R:
                    break;

                case AJTDefinitions.AJTDefs.FocusColorEnum.G:
                    break;

                case AJTDefinitions.AJTDefs.FocusColorEnum.B:
                    break;
            }
            // The focus values are reset after every change so that values from different channels
            // are not mixed.
            Focus.ResetValues();
        }

        /// <summary>
        /// Shows or hides the debug log window according to the checkbox.
        /// </summary>
        private void checkBox_Debug_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_Debug.Checked)
                debugLogger.Show();
            else
                debugLogger.Hide();
        }

        /// <summary>
        /// This click handler has an empty body.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Puts the zoom frame at the centre of the zoom-position picture box. For example, a 160 x
        /// 120 box gives (80, 60). This point is not passed through checkZoomPosition.
        /// </summary>
        private void button_CenterZoom_Click(object sender, EventArgs e)
        {
            zoomPosition.X = pictureBox_zoomPosition.Width / 2;
            zoomPosition.Y = pictureBox_zoomPosition.Height / 2;

            // The calculated point is recomputed and flagged as changed so the new position is
            // used. zoomCentered records the centred state.
            calculate_ZoomPositionPointCalculated();
            zoomPositionChanged = true;
            zoomCentered = true;
            button_CenterZoom.SetActive();
            showButtonCrossHairRotate();
            clear_button_ZP();

        }

        /// <summary>
        /// A left click moves the zoom frame to the cursor, clamps it and recomputes the point. It
        /// also clears the marked star, stops the focus sound and calls the zoom-factor scroll
        /// handler.
        /// </summary>
        private void pictureBox_zoomPosition_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                zoomPosition.X = e.X;
                zoomPosition.Y = e.Y;
                checkZoomPosition();
                calculate_ZoomPositionPointCalculated();
                zoomPositionChanged = true;
                zoomCentered = false;
                // Clicking a new spot discards the marked star. Dragging in MouseMove does not
                // discard it.
                markedStar = false;
                Focus.StopSound();
                trackBar_zoomFactor_Scroll(this, new EventArgs());
                button_CenterZoom.SetNotActive();
                clear_button_ZP();
            }
        }

        /// <summary>
        /// Dragging with the left button keeps moving the frame, with the same clamp and
        /// recalculation as a click.
        /// </summary>
        private void pictureBox_zoomPosition_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                zoomPosition.X = e.X;
                zoomPosition.Y = e.Y;
                checkZoomPosition();
                calculate_ZoomPositionPointCalculated();
                zoomPositionChanged = true;
                zoomCentered = false;
                button_CenterZoom.SetNotActive();
                clear_button_ZP();
            }
        }

        /// <summary>
        /// While zoom is active, the arrow keys move the zoom frame by 10 pixels. The result is
        /// clamped, flagged as changed and marked as not centred.
        /// </summary>
        private void AstroToolsForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (zoomActive == true)
            {
                // KeyData must equal the plain arrow key, so arrows pressed together with a
                // modifier key do not move the frame.
                if (e.KeyData == Keys.Left)
                    zoomPosition.X -= 10;
                if (e.KeyData == Keys.Right)
                    zoomPosition.X += 10;
                if (e.KeyData == Keys.Down)
                    zoomPosition.Y += 10;
                if (e.KeyData == Keys.Up)
                    zoomPosition.Y -= 10;
                // Unlike the mouse handlers, the calculated point is not recomputed here. Only the
                // clamp and the changed flag are applied.
                checkZoomPosition();
                zoomPositionChanged = true;
                zoomCentered = false;
                button_CenterZoom.SetNotActive();
            }

        }

        /// <summary>
        /// Clamps zoomPosition so the whole frame of zoomPositionFrameSize stays inside
        /// pictureBox_zoomPosition with a 1-pixel margin. Returns true if any coordinate had to be
        /// moved.
        /// </summary>
        private bool checkZoomPosition()
        {
            bool outOfParent = false;
            // With a frame 40 wide in a box 200 wide, X is kept between 21 and 179. An X of 5
            // becomes 21, and an X of 190 becomes 179.
            if (zoomPosition.X < (zoomPositionFrameSize.Width / 2) + 1)
            {
                zoomPosition.X = (zoomPositionFrameSize.Width / 2) + 1;
                outOfParent = true;
            }
            else
                if (zoomPosition.X > pictureBox_zoomPosition.Width - (zoomPositionFrameSize.Width / 2) - 1)
                {
                    zoomPosition.X = pictureBox_zoomPosition.Width - (zoomPositionFrameSize.Width / 2) - 1;
                    outOfParent = true;
                }
            // Y is clamped the same way against the height. For example, a frame 30 high in a box
            // 120 high limits Y to 16 through 104.
            if (zoomPosition.Y < (zoomPositionFrameSize.Height / 2) + 1)
            {
                zoomPosition.Y = (zoomPositionFrameSize.Height / 2) + 1;
                outOfParent = true;
            }
            else
                if (zoomPosition.Y > pictureBox_zoomPosition.Height - (zoomPositionFrameSize.Height / 2) - 1)
                {
                    zoomPosition.Y = pictureBox_zoomPosition.Height - (zoomPositionFrameSize.Height / 2) - 1;
                    outOfParent = true;
                }
            // The result is true when either coordinate was moved.
            return outOfParent;

        }
    }
}
