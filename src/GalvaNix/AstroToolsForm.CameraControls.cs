/*
 * Drives the camera side of the main window: the low-battery prompt during live view, mouse work
 * on the live view picture box, and the single-shot start/stop cycle. Mouse presses and drags on
 * the picture box either move the zoom frame (scaled into camera coordinates), mark a star for
 * focusing, turn the crosshair, or open a context menu for telescope offsets. Exposure, image
 * format and folder controls pass their values to Cam and save them at once in
 * Properties.Settings.Default. The handlers share form state such as Cam, zoomActive, starPos,
 * zoomFactor, exposureStatus and BatteryLevelValue, so the order in which they run changes what
 * later handlers see.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AJTDefinitions;


namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        /// <summary>
        /// Shows an Abort/Retry/Ignore prompt and repeats it until one answer ends the loop. Abort
        /// clears the live view flag. Retry with a lost connection tries to reconnect and restart
        /// capture. Retry without a lost connection simply closes the prompt. Ignore sets
        /// ignoreLowBattery, which skips the prompt on later calls for as long as that flag stays
        /// set.
        /// </summary>
        private void checkBattery()
        {
            // All three conditions must hold: the check box is ticked, the level is at or below
            // lowBatteryLevel (both compared as ulong), and the user has not chosen Ignore
            // earlier.
            if (checkBox_checkLowBattery.Checked)
                if (((ulong)BatteryLevelValue <= (ulong)lowBatteryLevel) && !ignoreLowBattery)
                {
                    // The loop runs while this is true. Every answer except a failed reconnect
                    // sets it false or breaks out, so only a Retry whose reconnect fails shows the
                    // prompt again.
                    bool batteryNotOk = true;
                    System.Windows.Forms.DialogResult answer = System.Windows.Forms.DialogResult.None;
                    // Stays true for the whole prompt loop and is cleared right after it,
                    // whichever answer ends the loop.
                    batteryChangeMode = true;
                    while (batteryNotOk)
                    {
                        // Asked by the window's thread: a message box of the live view thread's own
                        // deadlocks Mono's X11 driver while the window handles the camera's events.
                        answer = (System.Windows.Forms.DialogResult)Invoke(new Func<System.Windows.Forms.DialogResult>(() => System.Windows.Forms.MessageBox.Show("Battery low. Change battery and press Retry or " +
                                                                      "press Abort to stop Live View or press Ignore to go on",
                                                                      "GalvaNix",
                                                                      System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore,
                                                                      System.Windows.Forms.MessageBoxIcon.Question)));

                        // Abort only lowers the live view flag on Cam. Any connection-lost
                        // handling still happens after the loop.
                        if (answer == System.Windows.Forms.DialogResult.Abort)
                        {
                            Cam.setLVflag(false);
                            batteryNotOk = false;
                            break;
                        }
                        if (answer == System.Windows.Forms.DialogResult.Retry)
                        {
                            // Retry does real work only when connectionLost is set. In that case
                            // it must reconnect before capture can be restarted.
                            if (connectionLost)
                            {
                                if (!tryReconnect())
                                {
                                    // A failed reconnect waits one second and then shows the same
                                    // prompt again, so the user can keep retrying or choose Abort
                                    // or Ignore.
                                    System.Threading.Thread.Sleep(1000);
                                    continue;
                                }
                                else
                                {
                                    try
                                    {
                                        // After a good reconnect, a live-view-capable model that
                                        // was streaming gets live view restarted. Any other case
                                        // goes to the single-shot button handler, and what that
                                        // does depends on the current exposureStatus.
                                        if (!noLiveViewModel && LVLiveViewRunning)
                                            Cam.StartLiveView();
                                        else
                                            button_SIS_StartStop_Click(this, new EventArgs());
                                    }
                                    catch (Exception exc)
                                    {
                                        // If restarting fails, the live view flag is cleared and
                                        // the tool status is set from the camera's real connection
                                        // state. The live view button is enabled again only when
                                        // the camera still reports a connection.
                                        Cam.setLVflag(false);
                                        if (Cam.Connected())
                                        {
                                            set_AstroToolStatus(AJTDefs.AstroToolsStatus.Connected);
                                            enable_button(button_LiveView);
                                        }
                                        else
                                            set_AstroToolStatus(AJTDefs.AstroToolsStatus.Disconnected);

                                        // The full exception text is both shown to the user and
                                        // written to the debug log.
                                        System.Windows.Forms.MessageBox.Show(exc.ToString());
                                        debugLogger.Write(exc.ToString());
                                    }
                                    // Once the reconnect has worked, the prompt ends even if
                                    // restarting capture threw.
                                    batteryNotOk = false;
                                }
                            }
                            else
                            {
                                // Retry without a lost connection leaves the loop without reading
                                // the level again. The next checkBattery call compares
                                // BatteryLevelValue anew.
                                batteryNotOk = false;
                                break;
                            }
                        }
                        if (answer == System.Windows.Forms.DialogResult.Ignore)
                        {
                            // From now on this call path skips the prompt, because the outer
                            // condition requires ignoreLowBattery to be false.
                            ignoreLowBattery = true;
                            batteryNotOk = false;
                        }
                    }
                    // Reset before the connection-lost handling so the flag is already down when
                    // that code runs.
                    batteryChangeMode = false;
                    // Reached when the loop ended while still disconnected, for example after
                    // Abort or Ignore. The connect button's click handler is called, the user is
                    // told, the status strip is updated and the live view flag is cleared.
                    if (connectionLost)
                    {
                        button_ConnectEOS_Click(this, new EventArgs());
                        System.Windows.Forms.MessageBox.Show("Connection lost");
                        errorHandler.writeStatusStrip(toolStripStatusLabel, "Connection lost", Color.Black);
                        Cam.setLVflag(false);
                    }
                }
        }

        /// <summary>
        /// Camera property event callback; it ignores all its arguments and returns 0.
        /// </summary>
        public uint propertyEventHandler(uint inEvent, uint propertyID, uint inParameter, IntPtr inContext)
        {
            return 0;
        }

        /// <summary>
        /// Camera status event callback; it ignores its arguments and returns 0.
        /// </summary>
        public uint statusEventHandler(uint inEvent, uint inParameter, IntPtr inContext)
        {
            return 0;
        }

        private void Draw_Frame(Graphics g, Pen pen, Rectangle frame)
        {
            g.DrawRectangle(pen, frame);
        }

        /// <summary>
        /// Acts only while the camera's live view flag is set, and only for the left or right
        /// button. Right-clicks outside zoom start either a crosshair turn (with Shift) or an
        /// offset target. Any other accepted click first clamps the point so the zoom frame stays
        /// inside the picture box.
        /// </summary>
        private void pictureBox_LiveView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!Cam.getLVflag())
                return;
 
            if (e.Button != System.Windows.Forms.MouseButtons.Left && e.Button != System.Windows.Forms.MouseButtons.Right)
                return;

            if ((!zoomActive) && (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                {
                    // Stores the start Y and the current crosshair angle. MouseMove reads both
                    // while the right button is held with Shift, to work out the new angle.
                    rotImageMouseFrom = e.Y;
                    origRotImage = (int)numericUpDown_RotateCrosshair.Value;
                    return;
                }
                // Only with a telescope connected does a right-click set the start point (shifted
                // by 2 pixels) and the target point, and turn on the corrector display.
                if (Ascom.checkConnected())
                {
                    // ASCOM connected (= Telescope connected) -> mouse control for Offsets
                    posFrom.X = e.X + 2;
                    posFrom.Y = e.Y + 2;
                    setPosTo(e.X, e.Y);
                    showCorrector = true;
                }
                return;
            }

            // The clamped point is the center of a zoom frame of size zoomPositionFrameSizeLV. It
            // is kept so the frame's edges stay more than 5 pixels inside the picture box on each
            // side.
            int frameGapSizeX = 0;
            int frameGapSizeY = 0;

            // Example with a box 640 wide and a frame 100 wide (half 50): e.X = 20 gives 20-50 =
            // -30, which is not above 5, so X becomes 55. e.X = 620 gives 620+50 = 670, which is
            // not below 635, so X becomes 640-50-5 = 585. The result always lies between 55 and
            // 585.
            frameGapSizeX = e.X - zoomPositionFrameSizeLV.Width/2 > 5 ?
                                e.X : zoomPositionFrameSizeLV.Width/2 + 5;
            frameGapSizeX = frameGapSizeX + zoomPositionFrameSizeLV.Width/2 < pictureBox_LiveView.Width - 5 ?
                                frameGapSizeX : pictureBox_LiveView.Width - zoomPositionFrameSizeLV.Width/2 - 5;
             
            // Same clamp for Y, using the frame height and the box height.
            frameGapSizeY = e.Y - zoomPositionFrameSizeLV.Height/2 > 5 ? 
                                e.Y : zoomPositionFrameSizeLV.Height/2 + 5;
            frameGapSizeY = frameGapSizeY + zoomPositionFrameSizeLV.Height/2 < pictureBox_LiveView.Height - 5 ? 
                                frameGapSizeY : pictureBox_LiveView.Height - zoomPositionFrameSizeLV.Height/2 - 5;
            

            // In zoom mode a left-click marks a star. Half the gap between box and image is
            // subtracted because the image sits centered in the box. Example: box 800 wide, image
            // 640, clamped X 300 gives starPos.X = 300-80 = 220. Focus measurements are reset and
            // zoomPositionChanged is raised.
            if (zoomActive)   //Focus
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    starPos.X = frameGapSizeX - (int)((pictureBox_LiveView.Width - pictureBox_LiveView.Image.Width)/2.0);
                    starPos.Y = frameGapSizeY - (int)((pictureBox_LiveView.Height - pictureBox_LiveView.Image.Height)/2.0);
                    markedStar = true;
                    Focus.ResetValues();
                    zoomPositionChanged = true;
                    return;
                }
                // A right press in zoom mode does nothing here; MouseUp handles the zoom context
                // menu.
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    return;
                }
            }
            // Outside zoom, a left-click moves the zoom position. Box pixels are scaled into
            // coordinateSystem units. Example: box 640 wide, coordinateSystem width 6000, X 320
            // gives 320*9.375 = 3000. After calculate_ZoomPosition, the zoom is no longer centered
            // and the center button is shown as inactive.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {                
                zoomPositionPointCalculated.x = (int)(frameGapSizeX * ((double) coordinateSystem.width / 
                                                                        pictureBox_LiveView.Width));
                zoomPositionPointCalculated.y = (int)(frameGapSizeY * ((double)coordinateSystem.height / 
                                                                        pictureBox_LiveView.Height));
                calculate_ZoomPosition();
                zoomCentered = false;
                button_CenterZoom.SetNotActive(null);
            }
        }

        /// <summary>
        /// Tracks the mouse over the live view. A right drag outside zoom turns the crosshair or
        /// moves the offset target. A left drag repeats MouseDown's clamp, then drags the star
        /// marker in zoom mode or the zoom position otherwise. Unlike MouseDown, it does not check
        /// the live view flag.
        /// </summary>
        private void pictureBox_LiveView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int frameGapSizeX = 0;
            int frameGapSizeY = 0;

            // The overlay coordinates are taken from the cursor in client coordinates plus 2
            // pixels, not from the event arguments.
            if (showMouseCoordinates)
            {
                mousePosition = pictureBox_LiveView.PointToClient(System.Windows.Forms.Cursor.Position);
                mousePosition.X = mousePosition.X + 2;
                mousePosition.Y = mousePosition.Y + 2;
            }

            if (!zoomActive && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
                {
                    // New angle is the start angle minus how far the mouse moved up. Example:
                    // start angle 10, press at Y 200, now at Y 170: 10 - 30 = -20. The result is
                    // then clamped to the range -180 to 180.
                    int tmpAngleValue = origRotImage - (rotImageMouseFrom - e.Y);
                    tmpAngleValue = tmpAngleValue >= 180 ? 180 : tmpAngleValue;
                    tmpAngleValue = tmpAngleValue <= -180 ? -180 : tmpAngleValue;
                    numericUpDown_RotateCrosshair.Value = (decimal)tmpAngleValue;

                } 
                else if (Ascom.checkConnected())
                    setPosTo(e.X + 2, e.Y + 2);
                return;
            } 
            // Past this point only left drags do anything.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) 
                return;
 
            frameGapSizeX = e.X - zoomPositionFrameSizeLV.Width/2 > 5 ?
                                e.X : zoomPositionFrameSizeLV.Width/2 + 5;

            frameGapSizeX = frameGapSizeX + zoomPositionFrameSizeLV.Width/2 < pictureBox_LiveView.Width - 5 ? 
                                frameGapSizeX : pictureBox_LiveView.Width - zoomPositionFrameSizeLV.Width/2 - 5;
             
            frameGapSizeY = e.Y - zoomPositionFrameSizeLV.Height/2 > 5 ? 
                                e.Y : zoomPositionFrameSizeLV.Height/2 + 5;

            frameGapSizeY = frameGapSizeY + zoomPositionFrameSizeLV.Height/2 < pictureBox_LiveView.Height - 5 ? 
                                frameGapSizeY : pictureBox_LiveView.Height - zoomPositionFrameSizeLV.Height/2 - 5;
            

            // In zoom mode the star marker follows the drag with the same centering correction as
            // MouseDown. Focus values are reset on every move event.
            if (zoomActive)   //Focus
            {
                starPos.X = frameGapSizeX - (int)((pictureBox_LiveView.Width - pictureBox_LiveView.Image.Width) / 2.0);
                starPos.Y = frameGapSizeY - (int)((pictureBox_LiveView.Height - pictureBox_LiveView.Image.Height) / 2.0);
                markedStar = true;
                Focus.ResetValues();

                switch (focusMode)
                {
                    case AJTDefs.FocusColorEnum.RGB:
                        break;
                    case AJTDefs.FocusColorEnum.R:
                        break;
                    case AJTDefs.FocusColorEnum.G:
                        break;
                    case AJTDefs.FocusColorEnum.B:
                        break;
                }
            }
            else
            {
                // Dragging scales by origLVSize, while MouseDown scales by the box size. Example:
                // origLVSize width 640, coordinateSystem width 6000, X 320 gives 3000.
                zoomPositionPointCalculated.x = (int)(frameGapSizeX * ((double)coordinateSystem.width / 
                                                                        origLVSize.Width));
                zoomPositionPointCalculated.y = (int)(frameGapSizeY * ((double)coordinateSystem.height / 
                                                                        origLVSize.Height));
                calculate_ZoomPosition();
                zoomCentered = false;
                button_CenterZoom.SetNotActive(null);
            }
        }

        /// <summary>
        /// Handles the right-button release, where the context menus open. It does nothing unless
        /// live view is running or a photo is being shown.
        /// </summary>
        private void pictureBox_LiveView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!LVLiveViewRunning && !LVShowPhoto)
                return;

            // Telescope connected, no zoom, right button: without Shift, the target point is set
            // and the telescope menu opens at the release point. A Shift release ends the
            // crosshair turn without a menu.
            if ((Ascom.checkConnected()) && (!zoomActive) && (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Shift)
                {
                    // ASCOM connected (= Telescope connected) -> mouse control for Offsets

                    //ASCOM Connected, Right mouse: So offsets may be assigned with pressing the key
                    // only on LiveView Picture

                    setPosTo(e.X + 2, e.Y + 2);
                    // The menu is attached to the picture box only for the Show call and detached
                    // right after, so the box carries no context menu between clicks.
                    pictureBox_LiveView.ContextMenuStrip = ActionMenuASCOM;
                    ActionMenuASCOM.Show(pictureBox_LiveView, e.X, e.Y);
                    pictureBox_LiveView.ContextMenuStrip = null;
                    // The cursor is set back to the arrow once the menu has been shown.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                    return;
                }
            }
            else if ((!Ascom.checkConnected()) && (!zoomActive) && (e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                //ASCOM is not connected (= Telescope is not connected) -> mouse is not control for Offsets
                //SHIFT pressed?
                if (System.Windows.Forms.Control.ModifierKeys != System.Windows.Forms.Keys.Shift)
                {
                    //No Shift here, only a normal mouse, then enable the context menu

                    setPosTo(e.X + 2, e.Y + 2);
                    // With no telescope connected, the same right-click flow opens the other menu,
                    // which has no telescope actions.
                    pictureBox_LiveView.ContextMenuStrip = ActionMenuNonASCOM;

                    ActionMenuNonASCOM.Show(pictureBox_LiveView, e.X, e.Y);
                    pictureBox_LiveView.ContextMenuStrip = null;
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
                    return;
                }

                
            }
            else if (zoomActive && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // In zoom mode a right release opens the zoom menu when a telescope is connected.
                // Otherwise it runs the delete-marker handler directly, clearing the star marker.
                if(Ascom.checkConnected())
                {
                    // Adding the possibility to move the telescope in the zoomed picture
                    pictureBox_LiveView.ContextMenuStrip = ActionMenuZoom;
                    ActionMenuZoom.Show(pictureBox_LiveView, e.X, e.Y);
                    pictureBox_LiveView.ContextMenuStrip = null;
                }
                else
                    // no mouse action here and here also no need for a context menu
                    this.ToolStripZoomDeleteMarker_Click(null,null);

            }
        }

        private void pictureBox_LiveView_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each scroll event writes the angle into settings and saves at once. It also shows the
        /// reset button so the user can go back to default focus values.
        /// </summary>
        private void trackBar_Angle_Scroll(object sender, EventArgs e)
        {
            focusAngle = trackBar_Angle.Value;
            button_FocusResetValues.Visible = true;
            GalvaNix.Properties.Settings.Default.FocusViewAngle = focusAngle;
            GalvaNix.Properties.Settings.Default.Save();
        }

        private void trackBar_RotateFocus_Scroll(object sender, EventArgs e)
        {
            // Changing the rotation also resets focus measurements, because earlier values were
            // taken at the old angle.
            focusRotate = trackBar_RotateFocus.Value;
            GalvaNix.Properties.Settings.Default.FocusRotateAngle = focusRotate;
            GalvaNix.Properties.Settings.Default.Save();
            Focus.ResetValues();
        }

        private void trackBar_multiviewSpeed_Scroll(object sender, EventArgs e)
        {
            // Stored in the field used at runtime and saved straight to settings.
            multiviewSpeed = trackBar_multiviewSpeed.Value;
            GalvaNix.Properties.Settings.Default.MultiviewSpeed = multiviewSpeed;
            GalvaNix.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Finds how far the bright area's center is from the bitmap's center, in pixels. For each
        /// row and each column it keeps the highest HSL brightness (0 to 1). It then takes the
        /// first and last column, and first and last row, whose peak is above halfway between the
        /// lowest and highest peaks. The midpoint of those, minus half the size, is the offset. An
        /// axis whose highest peak is 0.1 or less keeps an offset of 0. Negative values mean left
        /// of or above center.
        /// </summary>
        private Point Center_FocusFrame(Bitmap bmp)
        {
            // New float arrays start at zero, so the first pixel above 0 sets each row's or
            // column's peak.
            float[] maxBrightnessY = new float[bmp.Height];
            float[] maxBrightnessX = new float[bmp.Width];
            Point focusFrameCenter = new Point(0,0);

            Color ownColor = new Color();
            int frameMidXFromFrame = 0;
            int frameMidXToFrame = 0;
            float maxBrightnessXFrame = 0f;
            // Seeded with 255 so any brightness, which is never above 1, becomes the new minimum.
            // For columns, maxBrightnessXFrame holds the highest peak and this variable holds the
            // lowest.
            float maxBrightnessYFrameFrom = 255;
            int frameMidYFromFrame = 0;
            int frameMidYToFrame = 0;
            // For rows, this variable holds the highest row peak, and maxBrightnessYFrameTo holds
            // the lowest.
            float maxBrightnessXFrameFrom = 0f;
            float maxBrightnessYFrameTo = 255f;

            // One GetPixel call per pixel updates both its row peak and its column peak, so the
            // cost grows with width times height.
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width; j++)
                {
                    ownColor = bmp.GetPixel(j, i);
                    if ((float)ownColor.GetBrightness() > maxBrightnessY[i])
                    {
                        maxBrightnessY[i] = ownColor.GetBrightness();
                    }

                    if ((float)ownColor.GetBrightness() > maxBrightnessX[j])
                    {
                        maxBrightnessX[j] = ownColor.GetBrightness();
                    }
                }
            }
            // Finds the highest and lowest column peaks; the threshold used below is halfway
            // between them.
            for (int j = 0; j < bmp.Width; j++)
            {
                if (maxBrightnessX[j] > maxBrightnessXFrame)
                    maxBrightnessXFrame = (float)maxBrightnessX[j];
                if (maxBrightnessX[j] < maxBrightnessYFrameFrom)
                    maxBrightnessYFrameFrom = (float)maxBrightnessX[j];
            }

            // Columns are searched only if some pixel is brighter than 0.1. Otherwise the X offset
            // stays 0.
            if (maxBrightnessXFrame > 0.1f)
            {
                // Scanning from the left gives the first column above the threshold.
                for (int j = 0; j < bmp.Width; j++)
                {
                    if ((float)maxBrightnessX[j] > maxBrightnessYFrameFrom + 
                            ((maxBrightnessXFrame - maxBrightnessYFrameFrom)/2) )
                    {
                        frameMidXToFrame = j;
                        break;
                    }
                }
                // Scanning from the right gives the last column above the threshold.
                for (int j = bmp.Width - 1; j >= 0; j--)
                {
                    if ((float)maxBrightnessX[j] > maxBrightnessYFrameFrom + 
                            ((maxBrightnessXFrame - maxBrightnessYFrameFrom) / 2))
                    {
                        frameMidXFromFrame = j;
                        break;
                    }
                }
                // Example: width 100, columns 40 to 50 peak at 0.8 and the rest at 0.05. The
                // threshold is 0.05 + 0.375 = 0.425, so the bounds are 40 and 50, and X = 90/2 -
                // 50 = -5.
                focusFrameCenter.X = (frameMidXToFrame + frameMidXFromFrame) / 2 - bmp.Width / 2;
            }

            // Same highest and lowest search, this time over the row peaks.
            for (int i = 0; i < bmp.Height; i++)
            {

                if (maxBrightnessY[i] > maxBrightnessXFrameFrom)
                    maxBrightnessXFrameFrom = (float)maxBrightnessY[i];
                if (maxBrightnessY[i] < maxBrightnessYFrameTo)
                    maxBrightnessYFrameTo = (float)maxBrightnessY[i];
            }

            // Rows are searched only if some pixel is brighter than 0.1; otherwise Y stays 0.
            if (maxBrightnessXFrameFrom > 0.1f)
            {
                for (int i = 0; i < bmp.Height; i++)
                {
                    if ((float)maxBrightnessY[i] > maxBrightnessYFrameTo + 
                            ((maxBrightnessXFrameFrom - maxBrightnessYFrameTo)/2))
                    {
                        frameMidYFromFrame = i;
                        break;
                    }
                }
                for (int i = bmp.Height - 1; i >= 0; i--)
                {
                    if ((float)maxBrightnessY[i] > maxBrightnessYFrameTo + 
                            ((maxBrightnessXFrameFrom - maxBrightnessYFrameTo) / 2))
                    {
                        frameMidYToFrame = i;
                        break;
                    }
                }
                // The Y offset is the midpoint of the first and last bright rows, minus half the
                // height, in integer division.
                focusFrameCenter.Y = (frameMidYFromFrame + frameMidYToFrame) / 2 - bmp.Height / 2;
            }
            return focusFrameCenter;
        }

        /// <summary>
        /// When a star is marked, it is moved away from the box center on zoom-in and toward it on
        /// zoom-out. The distance moved is its offset from center divided by the old zoomFactor.
        /// Example: box 800 wide, starPos.X 500, factor 2: zoom-in gives 550, zoom-out gives 450.
        /// </summary>
        private void trackBar_zoomFactor_Scroll(object sender, EventArgs e)
        {
            if(markedStar)
            {
                if (trackBar_zoomFactor.Value > zoomFactor)
                {
                    starPos.X = starPos.X + (starPos.X - pictureBox_LiveView.Width/2)/zoomFactor;
                    starPos.Y = starPos.Y + (starPos.Y - pictureBox_LiveView.Height/2)/zoomFactor;
                }
                else
                {
                    starPos.X = starPos.X - (starPos.X - pictureBox_LiveView.Width / 2) / zoomFactor;
                    starPos.Y = starPos.Y - (starPos.Y - pictureBox_LiveView.Height / 2) / zoomFactor;
            
                }
            
            
            }
            // Assigned only after the star shift, so the shift above uses the previous factor.
            zoomFactor = trackBar_zoomFactor.Value;
            label_ZoomLevel.Text = zoomFactor.ToString() + " x";
            // Sets zoomFactorChanged and updates the zoom label text.
            zoomFactorChanged = true;
        }

        private void trackBar_ZoomFrameSize_Scroll(object sender, EventArgs e)
        {
            // One slider sets both sides, so the focus frame is always square. The old
            // measurements are then reset.
            focusFrameSizeX = focusFrameSizeY = trackBar_ZoomFrameSize.Value;
            Focus.ResetValues();
        }

        //****************************************************************
        //***                                                          ***
        //***  App closing event handler                               ***
        //***                                                          ***
        //****************************************************************

        private void AstroToolsForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Settings are saved before anything else so later failures cannot lose them. Then the
            // plate-solving helper is stopped.
            GalvaNix.Properties.Settings.Default.Save();
            Astrotortilla.stopAstrotortilla();
            // Only a connected tool disconnects ASCOM and runs the connect button handler. Any
            // exception there is discarded, and the close is not cancelled.
            if (StatusAstroTools != AJTDefs.AstroToolsStatus.Disconnected)
            {
                try
                {
                    Ascom.disconnectASCOM();
                    button_ConnectEOS_Click(this, new EventArgs());
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads the battery level only while connected. UInt32.MaxValue is treated as having no
        /// percentage, and the label shows "Power" instead. If the read throws, the level is set to
        /// 0. Since 0 is at or below any lowBatteryLevel, a later checkBattery with the check
        /// enabled will see a low battery.
        /// </summary>
        public void batterylevelHasChangedHandler()
        {
            if (StatusAstroTools != AJTDefs.AstroToolsStatus.Disconnected)
            {
                try
                {

                    Cam.GetBatteryLevel(out BatteryLevelValue);
                    if (BatteryLevelValue != UInt32.MaxValue)
                    {
                        // The branches are picked by the thresholds 25 and 50; each writes the
                        // percentage text to the level label.
                        if (BatteryLevelValue < 25)
                            set_Label(label_BLevel, (BatteryLevelValue.ToString() + "%"), Color.Red);
                        else if (BatteryLevelValue < 50)
                            set_Label(label_BLevel, (BatteryLevelValue.ToString() + "%"), Color.Red);
                        else
                            set_Label(label_BLevel, (BatteryLevelValue.ToString() + "%"), Color.Red);
                    }
                    else
                        set_Label(label_BLevel, "Power", Color.Red);
                }
                catch (Exception)
                {
                    BatteryLevelValue = 0;
                }
            }
        }

        //Batterie-Level anzeigen
        public void batterylevelHasChangedHandler(object sender, EventArgs e)
        {
            // Event-signature wrapper so the battery update can be hooked to an event.
            batterylevelHasChangedHandler();
        }


        //****************************************************************
        //***                                                          ***
        //***  Page Single Image Shooting                              ***
        //***                                                          ***
        //****************************************************************

        private void button_SIS_RootFolder_Click(object sender, EventArgs e)
        {
            // The folder dialog opens at the saved single-shot path, or at the Desktop when none
            // is saved. Only OK updates the text box and the saved setting.
            picFolderBrowserDialog.ShowNewFolderButton = true;
            picFolderBrowserDialog.SelectedPath = GalvaNix.Properties.Settings.Default.SIS_Path;
            if (picFolderBrowserDialog.SelectedPath == "")
                picFolderBrowserDialog.SelectedPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            System.Windows.Forms.DialogResult result = picFolderBrowserDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                textBox_SIS_RootFolder.Text = picFolderBrowserDialog.SelectedPath;
                GalvaNix.Properties.Settings.Default.SIS_Path = picFolderBrowserDialog.SelectedPath;
                GalvaNix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// A single button that moves through exposureStatus. While a shot is running it only beeps
        /// and reports. During a bulb exposure it stops it. When idle it checks mirror lock and the
        /// folder, prepares the camera and starts a bulb or normal exposure. Any other status just
        /// stops. Any exception stops the timer display and shows QualarexScreen.
        /// </summary>
        public void button_SIS_StartStop_Click(object sender, EventArgs e)
        {
            debugLogger.Write("Button Get Picture pressed");
            try
            {
                switch (exposureStatus)
                {
                    case ExposureStatus.shotActive:
                        errorHandler.writeStatusStrip(toolStripStatusLabel, "Try again at processing", Color.Black);
                        System.Media.SystemSounds.Beep.Play();
                        break;
                    case ExposureStatus.bulbActive:
                        debugLogger.Write("Bulb stopped");
                        // The cable mode picks the stop call: the camera's own bulb stop, the
                        // serial cable, or the parallel cable. It must match the call used to
                        // start the exposure.
                        if (!noLiveViewModel && serialParallelMode == 0)
                            Cam.BulbStop();
                        else if (serialParallelMode == 1)
                            Cam.BulbStop350DSerial();
                        else
                            Cam.BulbStop350DParallel();
                        stop_bulb_SIS();
                        exposureStatus = ExposureStatus.noExposure;
                        break;
                    case ExposureStatus.noExposure:
                        // Mirror lock is refused in camera-only mode (serialParallelMode 0). With
                        // a cable, it is also refused unless ModeValue is 4 or TvValue is 0x0c.
                        GetMLockStatus();
                        if ((mirrorLock > 0 && serialParallelMode == 0) ||
                                (mirrorLock > 0 && ModeValue != 4 && TvValue != 0x0c))
                        {
                            System.Windows.Forms.MessageBox.Show("Turn off Mirror Locking or set bulb exposure and use serial or parallel cable.");
                            break;
                        }
                        // The photo-ready handler is registered before any exposure starts, so the
                        // finished image is delivered to photoSISReadyHandler.
                        Cam.SetPhotoReadyHandler(new Canon_EOS.EOS.PhotoReadyHandler(photoSISReadyHandler));
                        // If the folder check fails, the folder dialog opens. The shot is
                        // abandoned only when the text box is still empty afterwards.
                        if (!check_Folder(textBox_SIS_RootFolder.Text))
                        {
                            button_SIS_RootFolder_Click(this, new EventArgs());
                            if (textBox_SIS_RootFolder.Text == "")
                            {
                                debugLogger.Write("No folder set. User has to choose folder.");
                                System.Windows.Forms.MessageBox.Show("No folder set");
                                return;
                            }
                        }
                        GetNoiseReductionStatus();

                        try
                        {
                            // Camera setup errors are shown in a message box but do not stop the
                            // exposure. The three listed models skip SetCapacity.
                            Cam.SetSaveTarget(2);
                            if (productName != CANON20D && productName != CANON5D && productName != CANON350D)
                            {
                                if (textBox_SIS_RootFolder.Text != "")
                                    Cam.SetCapacity(textBox_SIS_RootFolder.Text);
                                else
                                    Cam.SetCapacity(System.Environment.SpecialFolder.Desktop.ToString());
                            }
                        }
                        catch (Exception exc2)
                        {
                            System.Windows.Forms.MessageBox.Show(exc2.ToString());
                        }
                        // The bulb mode or the bulb Tv is treated as a bulb exposure, which is held
                        // open until the button is pressed again.
                        if (ModeValue == AEMODE_BULB || TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb)     //M or Bulb-Modus
                        {

                            debugLogger.Write("Start bulb exposure");
                            // Takes a clone of the current ASCOM information at exposure start,
                            // stored as the data for this shot.
                            ascomShotinfos = ascomInfos.Clone();

                            bulbActive = true;
                            // With mirror lock over a serial or parallel cable, a short 100 ms pulse raises
                            // the mirror and the 3 s wait lets vibration settle before the real
                            // exposure starts.
                            if (mirrorLock > 0 && serialParallelMode > 0)
                            {
                                 debugLogger.Write("Mirror Lock enabled. Starting mirror lock");   
                                debugLogger.Write("Starting mirror lock");
                                // This blocks the calling thread for the pulse plus three seconds
                                // before the bulb opens.
                                PulseMirrorLock();
                                System.Threading.Thread.Sleep(3000);
                            }

                            // Uses the same three-way cable choice as the stop branch. Serial
                            // passes the selected COM port; parallel passes the selected port and
                            // the pin index.
                            if (!noLiveViewModel && serialParallelMode == 0)
                                Cam.BulbStart();
                            else if (serialParallelMode == 1)
                                Cam.BulbStart350DSerial((String)comboBox_COM.SelectedItem);
                            else
                                Cam.BulbStart350DParallel((String)comboBox_ParPort.SelectedItem, comboBox_ParPin.SelectedIndex);
                            // This status makes the next button press take the bulb-stop branch.
                            exposureStatus = ExposureStatus.bulbActive;

                            debugLogger.Write("Bulb exposure single shot started");
                            start_bulb_SIS();
                        }
                        else          //No bulb mode
                        {
                            // A normal exposure is started with TakePicture. Both branches call
                            // start_bulb_SIS after setting exposureStatus.
                            debugLogger.Write("Start exposure");
                            shotActive = true;
                            Cam.TakePicture();
                            exposureStatus = ExposureStatus.shotActive;
                            debugLogger.Write("Exposure started");
                            start_bulb_SIS();
                        }
                        break;
                    // Any other status is treated as finished: the display stops and the status
                    // returns to noExposure.
                    default:
                        debugLogger.Write("Exposure stopped");
                        stop_bulb_SIS();
                        exposureStatus = ExposureStatus.noExposure;
                        break;
                }
            }
            catch (Exception)
            {
                // exposureStatus is not changed here, so the next press takes whichever branch
                // matches the status at the moment of the failure.
                stop_bulb_SIS();
                debugLogger.Write("Exposure stopped");
                pictureBox_LiveView.SetPicture(QualarexScreen);
            }
        }


        private void comboBox_SIS_TV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The single-shot and live view Tv boxes both index into TvProperties, so both lists
            // must keep the same order as that table.
            int index = comboBox_SIS_TV.SelectedIndex;
            uint TvV = (uint)TvProperties[index];
            comboBox_TV_SelectedIndexChanged(TvV, index);
        }

        private void comboBox_LV_TV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBox_LV_TV.SelectedIndex;
            uint TvV = (uint)TvProperties[index];
            comboBox_TV_SelectedIndexChanged(TvV, index);
        }

        /// <summary>
        /// The camera is set first. TvValue is updated and the change logged only if SetTv
        /// succeeds; on failure the message is shown and the old TvValue stays.
        /// </summary>
        private void comboBox_TV_SelectedIndexChanged(uint value, int index)
        {
            try
            {
                Cam.SetTv(value);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
                return;
            }
            TvValue = value;
            debugLogger.Write("TV set to " + TvPropertiesStrings[index]);
        }

        private void comboBox_SIS_AV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Same pattern as Tv: both Av boxes index into AvProperties.
            int index = comboBox_SIS_AV.SelectedIndex;
            uint AvV = (uint)AvProperties[index];
            comboBox_AV_SelectedIndexChanged(AvV, index);
        }

        private void comboBox_LV_AV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBox_LV_AV.SelectedIndex;
            uint AvV = (uint)AvProperties[index];
            comboBox_AV_SelectedIndexChanged(AvV, index);
        }

        /// <summary>
        /// AvValue changes only after the camera accepts the new value.
        /// </summary>
        private void comboBox_AV_SelectedIndexChanged(uint value, int index)
        {
            try
            {
                Cam.SetAv(value);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
                return;
            }
            AvValue = value;
            debugLogger.Write("AV set to " + AvPropertiesStrings[index]);
        }

        private void comboBox_SIS_Format_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both format boxes share FormatProperties, so their lists must keep the same order.
            int index = comboBox_SIS_Format.SelectedIndex;
            uint FormatValue = (uint)FormatProperties[index];
            comboBox_Format_SelectedIndexChanged(FormatValue, index);
        }

        private void comboBox_SEQ_Format_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBox_SEQ_Format.SelectedIndex;
            uint FormatValue = (uint)FormatProperties[index];
            comboBox_Format_SelectedIndexChanged(FormatValue, index);
        }

        /// <summary>
        /// IQValue changes only after SetImageQuality succeeds.
        /// </summary>
        private void comboBox_Format_SelectedIndexChanged(uint value, int index)
        {
            try
            {
                Cam.SetImageQuality(value);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
                return;
            }
            IQValue = value;
            debugLogger.Write("Format set to " + FormatPropertiesStrings[index]);
        }

        private void comboBox_SIS_ISO_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Both ISO boxes share ISOProperties, so their lists must keep the same order.
            int index = comboBox_SIS_ISO.SelectedIndex;
            uint ISOvalue = (uint)ISOProperties[index];
            comboBox_ISO_SelectedIndexChanged(ISOvalue, index);
        }

        private void comboBox_LV_ISO_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int index = comboBox_LV_ISO.SelectedIndex;
            uint ISOvalue = (uint)ISOProperties[index];
            comboBox_ISO_SelectedIndexChanged(ISOvalue, index);
        }

        /// <summary>
        /// IsoValue changes only after SetISO succeeds.
        /// </summary>
        private void comboBox_ISO_SelectedIndexChanged(uint value, int index)
        {
            try
            {
                Cam.SetISO(value);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
                return;
            }
            IsoValue = value;
            debugLogger.Write("ISO set to " + ISOPropertiesStrings[index]);
        }

        private void checkBox_SaveToCamera_HasChanged(object sender, EventArgs e)
        {
            // This and the check box handlers below save settings at once, so a crash does not
            // lose the choice.
            GalvaNix.Properties.Settings.Default.SaveToSISFlag = checkBox_SaveToCamera.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            debugLogger.Write("Save to Camera flag set to " + checkBox_SaveToCamera.Checked);
        }

        private void checkBox_WithDate_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.WithDateFlag = checkBox_SEQ_WithDate.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            debugLogger.Write("With date flag set to " + checkBox_SEQ_WithDate.Checked);
            // The date, subfolder and include-values handlers end by calling set_fileFormatString;
            // the other check box handlers do not.
            set_fileFormatString();
        }

        private void checkBox_SaveInformation_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.SaveInformation = checkBox_SEQ_SaveInformation.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            debugLogger.Write("Save Information flag set to " + checkBox_SEQ_SaveInformation.Checked);
        }

        private void checkBox_LockFrameToStar_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.lockFrameToStarFlag = checkBox_LockFrameToStar.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            // The setting is saved and the runtime field lockFrameToStar is set as well.
            lockFrameToStar = checkBox_LockFrameToStar.Checked;
            debugLogger.Write("Lock Frame flag set to " + checkBox_LockFrameToStar.Checked);
        }

        private void checkBox_SEQ_CreateSubdirs_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.Subdirs = checkBox_SEQ_CreateSubdirs.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            debugLogger.Write("Create Subdirectories flag set to " + checkBox_SEQ_CreateSubdirs.Checked);
            set_fileFormatString();
        }

        private void checkBox_Smoothing_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.Smoothing = checkBox_Smoothing.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            // Smoothing changes how focus is measured, so old values are reset.
            smoothing = checkBox_Smoothing.Checked;
            Focus.ResetValues();
            debugLogger.Write("Smoothing flag set to " + checkBox_Smoothing.Checked);
        }

        private void checkBox_Sound_HasChanged(object sender, EventArgs e)
        {
            soundEnabled = checkBox_Sound.Checked;
            debugLogger.Write("Sound flag set to " + soundEnabled);
            GalvaNix.Properties.Settings.Default.Sound = soundEnabled;
            GalvaNix.Properties.Settings.Default.Save();
            // The sound flag is passed to Focus as well as saved, then measurements are reset.
            Focus.Set_Sound(soundEnabled);
            Focus.ResetValues();
        }

        private void checkBox_Outline_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.Outline = checkBox_Outline.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            outline = checkBox_Outline.Checked;
            // Outline also resets focus values after updating its field.
            Focus.ResetValues();
            debugLogger.Write("Outline flag set to " + checkBox_Outline.Checked);
        }

        private void checkBox_IncludeValues_HasChanged(object sender, EventArgs e)
        {
            GalvaNix.Properties.Settings.Default.IncludeValuesFlag = checkBox_SEQ_IncludeValues.Checked;
            GalvaNix.Properties.Settings.Default.Save();
            debugLogger.Write("Include values flag set to " + checkBox_SEQ_IncludeValues.Checked);
            set_fileFormatString();
        }


        //****************************************************************
        //***                                                          ***
        //***  Page Sequential Shooting                                ***
        //***                                                          ***
        //****************************************************************

        private void button_SEQ_RootFolder_Click(object sender, EventArgs e)
        {
            // Unlike the single-shot dialog, this one starts at the saved SEQ_Path as it is, with
            // no Desktop fallback. Only OK stores the new choice.
            picFolderBrowserDialog.ShowNewFolderButton = true;
            picFolderBrowserDialog.SelectedPath = GalvaNix.Properties.Settings.Default.SEQ_Path;
            System.Windows.Forms.DialogResult result = picFolderBrowserDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                textBox_SEQ_RootFolder.Text = picFolderBrowserDialog.SelectedPath;
                GalvaNix.Properties.Settings.Default.SEQ_Path = picFolderBrowserDialog.SelectedPath;
                GalvaNix.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Starts a fresh sequence named "Bulb Sequence" with one row added through the new-row
        /// handler. Save is enabled; delete and move are disabled for the single row. It also sets
        /// one round, zero delay, an unchecked start time and an enabled grid. Errors show only
        /// their message, and the log line is written even after a failure because it sits outside
        /// the try.
        /// </summary>
        private void button_SEQ_NewSequenceTable_Click(object sender, EventArgs e)
        {
            try
            {
                sequenceTable.GetNewSequenceTable("Bulb Sequence");

                button_SEQ_NewRow_Click(this, new EventArgs());

                enable_button(button_SEQ_SaveSequence);
                disable_button(button_SEQ_DelRow);
                disable_button(button_SEQ_ShotUp);
                disable_button(button_SEQ_ShotDown);
                textBox_SEQ_SequenceName.Text = TXT_NEWTAB;
                dataGridView_SEQ_Shooting.Enabled = true;
                // Rounds start at 1, and the delay text box is filled from DelayTimeValue after it
                // is set to 0.
                numericUpDown_SEQ_Rounds.Value = 1;
                DelayTimeValue = 0;
                textbox_DelayValue.Text = DelayTimeValue.ToString();
                // The start time picker is set to now but unchecked.
                dateTimePicker_Sequence.Value = DateTime.Now;
                dateTimePicker_Sequence.Checked = false;
                textbox_DelayValue.Enabled = true;
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
            debugLogger.Write("New sequence table created");
        }
    }
}
