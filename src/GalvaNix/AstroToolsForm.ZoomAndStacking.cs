/*
 * Handles the astro tools form's live-view zoom frame, its saved zoom points, frame stacking, the
 * observation information file and the image tab viewer. The arrow buttons and zoom point buttons
 * move zoomPositionPointCalculated, which is held in coordinateSystem units.
 * check_ZoomPositionPointCalculated clamps that point, and calculate_ZoomPosition then turns it
 * into the zoomPosition pixel position of the small position box; each move also sets
 * zoomPositionChanged. stackLVImage and stackRefImage each keep a ring of raw 24-bit frames in
 * shared fields (stack, writeIndex and numberOfImages, or refStack, refWriteIndex and
 * refNumberOfImages) and return a new bitmap built from them. The information handlers copy values
 * between the text boxes, the infos object and the saved settings, and update_FOV refreshes the
 * field of view from the focal length.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Drawing.Imaging;
using ASCOM.DriverAccess;
using EDSDKLib;
using Canon_EOS;
using AJTFOV;
using Helper;
using MIRERO;
using FocusClass;
using System.Windows.Media;
using GalvaNix;
using AJTDefinitions;
using static AJTDefinitions.AJTDefs;
using System.ComponentModel.Design.Serialization;
using System.Runtime.CompilerServices;
using System.Media;
using System.Diagnostics.Eventing.Reader;


namespace GalvaNix
{
    public partial class AstroToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Without zoom, the frame moves three position-box steps per click. With zoom on and the
        /// marker box unchecked, the frame moves one step and starPos moves one step the other way.
        /// With the marker box checked, only starPos moves and locking the frame to the star is
        /// switched off.
        /// </summary>
        private void button_ZoomUp_Click(object sender, EventArgs e)
        {
            //moves zoom position up
            if (zoomActive)
            {
                if (!checkBox_MoveMarker.Checked)
                {
                    // One step is the coordinate units per pixel of the position box, truncated to
                    // int before the division by zoomFactor. For a 3456-unit height and a
                    // 144-pixel box, that is 24 units, which is then divided by zoomFactor.
                    zoomPositionPointCalculated.y -= (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height) / zoomFactor;
                    // starPos shifts by the undivided step and in the opposite direction to the
                    // frame.
                    starPos.Y += (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height);
                }
                else
                {
                    // Both the check box and the field are cleared, so the control and
                    // lockFrameToStar agree that the frame no longer follows the star.
                    checkBox_LockFrameToStar.Checked = false;
                    lockFrameToStar = false;
                    starPos.Y -= (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height);
                }
            }
            else
            {
                    // Operator precedence makes this (3 * step) / zoomFactor, three times the
                    // zoomed step.
                    zoomPositionPointCalculated.y -= 3 * (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height) / zoomFactor;
            }
            // The clamp runs on the coordinate value first, so calculate_ZoomPosition derives the
            // box pixel position from an already limited point. Centred state is then cleared
            // because the frame was moved by hand.
            check_ZoomPositionPointCalculated();
            calculate_ZoomPosition();
            zoomPositionChanged = true;
            zoomCentered = false;
            button_CenterZoom.SetNotActive();
        }

        /// <summary>
        /// Mirror of the up handler on the x axis, using the width ratio instead of the height
        /// ratio.
        /// </summary>
        private void button_ZoomLeft_Click(object sender, EventArgs e)
        {
            //moves zoom positioon left
            if (zoomActive)
            {
                if (!checkBox_MoveMarker.Checked)
                {
                    zoomPositionPointCalculated.x -= (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width) / zoomFactor;
                    starPos.X += (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width);
                }
                else
                {
                    checkBox_LockFrameToStar.Checked = false;
                    lockFrameToStar = false;
                    starPos.X -= (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width);
                }
            }
            else
            {
                    zoomPositionPointCalculated.x -= 3 * (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width) / zoomFactor;
            }
            check_ZoomPositionPointCalculated();
            calculate_ZoomPosition();
            zoomPositionChanged = true;
            zoomCentered = false;
            button_CenterZoom.SetNotActive();
            // Resyncs the four zoom point buttons to which slots currently hold a point.
            clear_button_ZP();
        }

        /// <summary>
        /// Same scheme as the left handler with the signs reversed: the frame moves right while
        /// starPos moves left.
        /// </summary>
        private void button_ZoomRight_Click(object sender, EventArgs e)
        {
            //moves zoom position right
            if (zoomActive)
            {
                if (!checkBox_MoveMarker.Checked)
                {
                    zoomPositionPointCalculated.x += (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width) / zoomFactor;
                    starPos.X -= (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width);
                }
                else
                {
                    checkBox_LockFrameToStar.Checked = false;
                    lockFrameToStar = false;
                    starPos.X += (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width);
                }
            }
            else
            {
                    zoomPositionPointCalculated.x += 3 * (int)((double)coordinateSystem.width / (double)pictureBox_zoomPosition.Width) / zoomFactor;
            }
            check_ZoomPositionPointCalculated();
            calculate_ZoomPosition();
            zoomPositionChanged = true;
            zoomCentered = false;
            button_CenterZoom.SetNotActive();
            clear_button_ZP();
        }

        /// <summary>
        /// Same scheme as the up handler with the signs reversed: the frame moves down while
        /// starPos moves up.
        /// </summary>
        private void button_ZoomDown_Click(object sender, EventArgs e)
        {
            //moves zoom position down
            if (zoomActive)
            {
                if (!checkBox_MoveMarker.Checked)
                {
                    zoomPositionPointCalculated.y += (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height) / zoomFactor;
                    starPos.Y -= (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height);
                }
                else
                {
                    checkBox_LockFrameToStar.Checked = false;
                    lockFrameToStar = false;
                    starPos.Y += (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height);
                }
            }
            else
            {
                    zoomPositionPointCalculated.y += 3 * (int)((double)coordinateSystem.height / (double)pictureBox_zoomPosition.Height) / zoomFactor;
            }
            check_ZoomPositionPointCalculated();
            calculate_ZoomPosition();
            zoomPositionChanged = true;
            zoomCentered = false;
            button_CenterZoom.SetNotActive();
            clear_button_ZP();
        }

        /// <summary>
        ///  Stacking the last ungestacked images up to stackCount and return the result of this stack
        /// </summary>
        /// <param name="img">new image to stack</param>
        /// <param name="stackCount">count of images to stack</param>
        /// <param name="noiseLevel">pixels under this value while stack images will be set to 0</param>
        /// <returns>stacked image</returns>
        private System.Drawing.Bitmap stackLVImage(System.Drawing.Bitmap img, uint stackCount, byte noiseLevel, bool calcAverage)
        {
            // The clone is locked and overwritten with the result, so img itself is never written.
            System.Drawing.Bitmap newImg = (System.Drawing.Bitmap)img.Clone();
            int nextValue;
            // Every buffer holds three bytes per pixel to match the Format24bppRgb lock below.
            // targetbytes starts at zero and accumulates the result.
            byte[] targetbytes = new byte[newImg.Width * newImg.Height * 3];
            System.Drawing.Imaging.BitmapData sourceData = null;
            try
            {
                // Wraps the ring when writeIndex reaches stackCount, so with stackCount 4 the
                // slots are written in the order 0, 1, 2, 3, 0 and so on.
                if (writeIndex >= stackCount)
                {
                    writeIndex = 0;
                }
                // The slot gets a fresh buffer sized to the current frame. After a frame size
                // change, older slots therefore differ in length from divisor.
                stack[writeIndex] = new byte[newImg.Width * newImg.Height * 3];
                // Initialise bitmap data
                sourceData = newImg.LockBits(
                        new System.Drawing.Rectangle(0, 0, newImg.Width, newImg.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                int width = sourceData.Width;
                // divisor is the byte count copied in and out, width * height * 3. It is also the
                // length each slot must have to take part in the stack.
                int divisor = width * sourceData.Height * 3;

                // The new frame is stored in its slot before summing, so it is part of the result.
                System.Runtime.InteropServices.Marshal.Copy(sourceData.Scan0, stack[writeIndex], 0, divisor);

                // While the buffer fills, the count is raised to include the slot just written.
                if (writeIndex >= numberOfImages)
                {
                    numberOfImages = writeIndex + 1;
                }
                if (numberOfImages > 0)
                {
                    if (!calcAverage)
                    {
                        // Summing mode: for every byte, each filled slot is added in turn and the
                        // total saturates at 255, so 200 + 100 stays 255. Slots of another length
                        // are left out.
                        for (int i = 0; i < divisor; i++)
                        {
                            for (int j = 0; j < numberOfImages; j++)
                            {
                                if (stack[j].Length == divisor)
                                {
                                    if (stack[j][i] < noiseLevel)
                                    {
                                        nextValue = 0;
                                    }
                                    else
                                        nextValue = targetbytes[i] + stack[j][i];
                                    if (nextValue > 255)
                                        nextValue = 255;
                                    targetbytes[i] = (byte)nextValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Averaging mode: slots are added until one has another length, the total
                        // is divided by numberOfImages, and a mean below noiseLevel becomes 0. For
                        // example, 90, 120 and 150 give 360 / 3 = 120.
                        for (int i = 0; i < divisor; i++)
                        {
                            nextValue = 0;
                            int j;
                            for (j = 0; j < numberOfImages; j++)
                            {
                                if (stack[j].Length != divisor)
                                {
                                    break;
                                }
                                nextValue += stack[j][i];
                            }
                            nextValue /= (int)numberOfImages;
                            targetbytes[i] = (byte)nextValue;
                            if (targetbytes[i] < noiseLevel)
                            {
                                targetbytes[i] = 0;
                            }
                        }
                    }
                }
                // The result is written back into the locked clone before the lock is released.
                System.Runtime.InteropServices.Marshal.Copy(targetbytes, 0, sourceData.Scan0, divisor);

                newImg.UnlockBits(sourceData);
                // The index advances after the write, so the next frame goes to the following
                // slot; the wrap itself is handled at the start of the next call.
                writeIndex++;
                // numberOfImages, raised above while the buffer fills, is capped at stackCount, so
                // it counts the filled slots, not the total frames seen.
                if (numberOfImages > stackCount)
                {
                    numberOfImages = stackCount;
                }
            }
            catch (Exception ex)
            {
                // On failure the lock is released only if it was taken, and the clone is still
                // returned to the caller.
                if (sourceData != null)
                    newImg.UnlockBits(sourceData);
            }
            return newImg;
        }

        /// <summary>
        /// Summing-only counterpart of stackLVImage for reference frames, using refStack,
        /// refWriteIndex and refNumberOfImages. Unlike stackLVImage, it raises the count after
        /// summing, so the sum covers the first refNumberOfImages slots as counted before this
        /// call.
        /// </summary>
        private System.Drawing.Bitmap stackRefImage(System.Drawing.Bitmap refImage, uint stackCount, byte noiseLevel)
        {
            System.Drawing.Bitmap newImg = (System.Drawing.Bitmap)refImage.Clone();
            int nextValue;
            byte[] targetbytes = new byte[newImg.Width * newImg.Height * 3];
            System.Drawing.Imaging.BitmapData sourceData = null;
            try
            {
                if(refWriteIndex >= stackCount)
                {
                    refWriteIndex = 0;
                }
                refStack[refWriteIndex] = new byte[newImg.Width * newImg.Height * 3];
                // Initialise bitmap data
                sourceData = newImg.LockBits(
                        new System.Drawing.Rectangle(0, 0, newImg.Width, newImg.Height),
                        System.Drawing.Imaging.ImageLockMode.ReadWrite,
                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                int width = sourceData.Width;
                int divisor = width * sourceData.Height * 3;

                // The new frame enters its slot before the sum, but it is included only if
                // refNumberOfImages already covers that slot.
                System.Runtime.InteropServices.Marshal.Copy(sourceData.Scan0, refStack[refWriteIndex], 0, divisor);

                for (int i = 0; i < divisor; i++)
                {
                    for (int j = 0; j < refNumberOfImages; j++)
                    {
                        if (refStack[j].Length == divisor)
                        {
                            if (refStack[j][i] < noiseLevel)
                            {
                                nextValue = 0;
                            }
                            else
                                nextValue = targetbytes[i] + refStack[j][i];
                            if (nextValue > 255)
                                nextValue = 255;
                            targetbytes[i] = (byte)nextValue;
                        }
                    }
                }


                System.Runtime.InteropServices.Marshal.Copy(targetbytes, 0, sourceData.Scan0, divisor);

                newImg.UnlockBits(sourceData);
                refWriteIndex++;
                // After the increment, refWriteIndex equals the number of slots written in this
                // cycle, and the count follows it up to stackCount. After the third frame, both
                // are 3.
                if (refWriteIndex > refNumberOfImages)
                {
                    refNumberOfImages = refWriteIndex;
                }
                if (refNumberOfImages > stackCount)
                {
                    refNumberOfImages = stackCount;
                }
            }
            catch (Exception ex)
            {
                if (sourceData != null)
                    newImg.UnlockBits(sourceData);
            }
            return newImg;
        }

        /// <summary>
        /// Each zoom point button's text is its number, 1 to 4, which gives the index into
        /// ZoomPositionPoints. An X of 0 marks an empty slot.
        /// </summary>
        private void button_ZP_Click(object sender, EventArgs e)
        {
            ActZoomPointButton = (AJTButton)sender;
            clear_button_ZP();
            zoomPointIndex = Convert.ToInt32(ActZoomPointButton.Text) - 1;
            // A stored point whose X is exactly 0 is treated as empty as well.
            if (ZoomPositionPoints[zoomPointIndex].X == 0)
            {
                //zoom point is not set
                if (markedStar)
                {
                    //mark actual position as new zoom position
                    zoomPositionPointCalculated.x = zoomPositionPointCalculated.x - (pictureBox_LiveView.Width / 2) / zoomFactor + starPos.X / zoomFactor;
                    // These two assignments move the point by the star's offset from the live-view
                    // centre, scaled down by zoomFactor. A width of 960, starPos.X of 600 and
                    // zoomFactor 4 give -480/4 + 600/4 = +30 units.
                    zoomPositionPointCalculated.y = zoomPositionPointCalculated.y - (pictureBox_LiveView.Height / 2) / zoomFactor + starPos.Y / zoomFactor;
                    ZoomPositionPoints[zoomPointIndex].X = zoomPositionPointCalculated.x;
                    ZoomPositionPoints[zoomPointIndex].Y = zoomPositionPointCalculated.y;
                    // The frame size and the lock check box state are saved per slot alongside the
                    // position.
                    ZoomPositionFrameSizeX[zoomPointIndex] = focusFrameSizeX;
                    ZoomPositionLockMarker[zoomPointIndex] = checkBox_LockFrameToStar.Checked;
                    // The new point is centred on the star, so starPos goes back to the centre of
                    // the live view.
                    starPos.X = (pictureBox_LiveView.Width / 2);
                    starPos.Y = (pictureBox_LiveView.Height / 2);
                    calculate_ZoomPosition();
                    zoomPositionChanged = true;
                    ActZoomPointButton.SetActive();
                }
                else
                {
                    // Without a marked star there is no offset to apply, so nothing is stored.
                    SystemSounds.Beep.Play();
                    MessageBox.Show("You have to mark a star set zoom point");
                }
            }
            else
            {
                //switch to zoom point
                zoomPositionPointCalculated.x = ZoomPositionPoints[zoomPointIndex].X;
                // Recalling a slot restores its position, recentres the marker, treats the star as
                // marked and resets the focus values. If zoom is off, it then turns zoom on
                // through the zoom button handler.
                zoomPositionPointCalculated.y = ZoomPositionPoints[zoomPointIndex].Y;
                zoomPositionChanged = true;
                starPos.X = (pictureBox_LiveView.Width / 2);
                starPos.Y = (pictureBox_LiveView.Height / 2);
                calculate_ZoomPosition();
                zoomPositionChanged = true;
                ActZoomPointButton.SetActive();
                markedStar = true;
                Focus.ResetValues();
                if (!zoomActive)
                {
                    button_Zoom_Click(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Despite its name, this sets each of the four buttons active when its slot holds a point
        /// and inactive when the slot is empty. Only slots 0 to 3 are checked.
        /// </summary>
        private void clear_button_ZP()
        {
            if (ZoomPositionPoints[0].X == 0)
                button_ZP1.SetNotActive();
            else
                button_ZP1.SetActive();
            if (ZoomPositionPoints[1].X == 0)
                button_ZP2.SetNotActive();
            else
                button_ZP2.SetActive();
            if (ZoomPositionPoints[2].X == 0)
                button_ZP3.SetNotActive();
            else
                button_ZP3.SetActive();
            if (ZoomPositionPoints[3].X == 0)
                button_ZP4.SetNotActive();
            else
                button_ZP4.SetActive();
        }

        /// <summary>
        /// Converts the point to live-view pixels, keeps the zoom frame about five pixels inside
        /// each edge, then converts back. With a 5184-unit width, a 960-pixel view and a 100-pixel
        /// frame, any x mapping to 55 pixels or less becomes 55 pixels, which is 297 units.
        /// </summary>
        private void check_ZoomPositionPointCalculated()
        {
            double newX = (double)zoomPositionPointCalculated.x / ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width);
            double newY = (double)zoomPositionPointCalculated.y / ((double)coordinateSystem.height / (double)pictureBox_LiveView.Height);
            newX = newX - zoomPositionFrameSizeLV.Width / 2 <= 5 ? zoomPositionFrameSizeLV.Width / 2 + 5 : newX;
            // The right-hand clamp runs after the left one, so when the frame is wider than the
            // view, the right-hand clamp decides the result.
            newX = newX + zoomPositionFrameSizeLV.Width / 2 >= pictureBox_LiveView.Width - 5 ? pictureBox_LiveView.Width - zoomPositionFrameSizeLV.Width / 2 - 5 : newX;
            newY = newY - zoomPositionFrameSizeLV.Height / 2 <= 5 ? zoomPositionFrameSizeLV.Height / 2 + 5 : newY;
            newY = newY + zoomPositionFrameSizeLV.Height / 2 >= pictureBox_LiveView.Height - 5 ? pictureBox_LiveView.Height - zoomPositionFrameSizeLV.Height / 2 - 5 : newY;
            // The casts truncate toward zero when the pixel values are converted back to
            // coordinate units.
            zoomPositionPointCalculated.x = (int)(newX * coordinateSystem.width / pictureBox_LiveView.Width);
            zoomPositionPointCalculated.y = (int)(newY * coordinateSystem.height / pictureBox_LiveView.Height);
        }

        /// <summary>
        /// Inverse of calculate_ZoomPosition: turns the position-box pixel value zoomPosition back
        /// into coordinate units, truncating. For example, 20 pixels at 24 units per pixel gives
        /// 480.
        /// </summary>
        private void calculate_ZoomPositionPointCalculated()
        {
            zoomPositionPointCalculated.x = (int)((double)(zoomPosition.X) * (double)coordinateSystem.width / pictureBox_zoomPosition.Width);
            zoomPositionPointCalculated.y = (int)((double)(zoomPosition.Y) * (double)coordinateSystem.height / pictureBox_zoomPosition.Height);
        }

        /// <summary>
        /// Derives zoomPosition in position-box pixels from the coordinate point and returns
        /// whatever checkZoomPosition reports for it.
        /// </summary>
        private Boolean calculate_ZoomPosition()
        {
            zoomPosition.X = (int)((double)(zoomPositionPointCalculated.x) / ((double)coordinateSystem.width / pictureBox_zoomPosition.Width));
            zoomPosition.Y = (int)((double)(zoomPositionPointCalculated.y) / ((double)coordinateSystem.height / pictureBox_zoomPosition.Height));
            return checkZoomPosition();
        }

        /// <summary>
        /// Empties all slots using the X = 0 sentinel. Setting zoomPointIndex to -1 makes the
        /// multi-view button treat the zoom points as undefined.
        /// </summary>
        private void button_ZPClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ZoomPositionPoints.Length; i++)
            {
                ZoomPositionPoints[i].X = 0;
                ZoomPositionPoints[i].Y = 0;
                ZoomPositionFrameSizeX[i] = 0;
            }
            zoomPointIndex = -1;
            clear_button_ZP();
        }

        void init_Test()
        {
        }

        /// <summary>
        /// Turning multi-view on requires a zoom point to have been selected or set since the last
        /// clear. It starts at multi-view index 0 and disables the zoom point and clear buttons
        /// until multi-view is turned off again.
        /// </summary>
        private void button_MultiView_Click(object sender, EventArgs e)
        {
            if (!multiviewActive)
            { 
                if (zoomPointIndex != -1)
                {
                    button_MultiView.SetActive();
                    multiviewActive = true;
                    zoomPointMultiViewIndex = 0;
                    clear_button_ZP();
                    button_ZP1.Enabled = false;
                    button_ZP2.Enabled = false;
                    button_ZP3.Enabled = false;
                    button_ZP4.Enabled = false;
                    button_ZPClear.Enabled = false;
                }
                else
                {
                    MessageBox.Show("You have to define zoom points first"); ;
                }
            }
            else
            {
                button_MultiView.SetNotActive();
                multiviewActive = false;
                button_ZP1.Enabled = true;
                button_ZP2.Enabled = true;
                button_ZP3.Enabled = true;
                button_ZP4.Enabled = true;
                button_ZPClear.Enabled = true;
            }
        }

        /// <summary>
        /// The first block starts the live-view thread or stops live view, and the second toggles
        /// LVShowPhoto and its buttons. Both blocks therefore act on the flag's value from before
        /// the click.
        /// </summary>
        private void button_LVShowPhoto_Click(object sender, EventArgs e)
        {
            if (!LVShowPhoto)
            {
                if (!LVThreadRunning)
                {
                    if (!noLiveViewModel)
                    {
                        try
                        {
                            // The thread runs Do_LiveView above normal priority. If creating or
                            // starting it throws, the handler returns before LVShowPhoto changes.
                            liveViewThread = new System.Threading.Thread(Do_LiveView);
                            liveViewThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                            liveViewThread.Start();
                        }
                        catch (System.Exception ex)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Same start as above but without the try, so an exception here leaves the
                        // handler.
                        liveViewThread = new System.Threading.Thread(Do_LiveView);
                        liveViewThread.Priority = System.Threading.ThreadPriority.AboveNormal;
                        liveViewThread.Start();
                    }
                    debugLogger.Write("Live View thread started");
                } 
            }
            else
            {
                // Leaving photo mode while live view is not running clears the camera's live-view
                // flag and sets the status from the connection. The live view button is re-enabled
                // only when the camera is connected.
                if(!LVLiveViewRunning)
                {
                    debugLogger.Write("Canceling Live View thread");
                    Cam.setLVflag(false);
                    if (Cam.Connected())
                    {
                        set_AstroToolStatus(AstroToolsStatus.Connected);
                        enable_button(button_LiveView);
                    }
                    else
                        set_AstroToolStatus(AstroToolsStatus.Disconnected);
                }
            }
            if (!LVShowPhoto)
            {
                LVShowPhoto = true;
                enable_button(button_LVSingleShot);
                activate_button(button_LVShowPhoto);
                // loadPhoto is set to 2 only when a photo or a last single shot exists.
                if (photoBmp != null || lastSingleShot != null)
                {
                    loadPhoto = 2;
                }
                debugLogger.Write("Show photo flag changed to true");
            }
            else
            {
                // Zoom is handed to its button handler only when zoom is on and live view is not
                // running.
                if (zoomActive && !LVLiveViewRunning)
                {
                    button_Zoom_Click(this, new EventArgs());
                }
                LVShowPhoto = false;
                deactivate_button(button_LVShowPhoto);
                debugLogger.Write("Show photo flag changed to false");
            }
        }

        /// <summary>
        /// Shows the message of any exception the WPF dispatcher reports as unhandled.
        /// </summary>
        private void AstroToolsForm_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }

        /// <summary>
        /// An empty focal length is written back as 0 and object display is unchecked; a value of 0
        /// then skips the update. A non-numeric or negative entry makes Convert.ToUInt32 throw,
        /// which shows a message, returns focus to the box and leaves infos unchanged.
        /// </summary>
        private void update_FOV(object sender, EventArgs e)
        {
            if (this.textBox_TelescopeFocalLength.Text == "")
            {
                this.textBox_TelescopeFocalLength.Text = "0";
                checkBox_Objects.Checked = false;
            }
            if (this.textBox_TelescopeFocalLength.Text != "0")
            {
                int focalLength;
                try
                {
                    focalLength = (int)Convert.ToUInt32(this.textBox_TelescopeFocalLength.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid input for focal length");
                    textBox_TelescopeFocalLength.Focus();
                    return;
                }
                // The camera FOV is recalculated only for a known camera type, but infos takes
                // CamFOV's current values either way.
                if (CamCode != Cameratypes.Canon_unknown)
                {
                    calculateCamFov(focalLength);
                }
                infos.FocalLength = focalLength;
                infos.FovX = CamFOV.FovRect;
                infos.FovY = CamFOV.FovDec;
            }
        }

        /// <summary>
        /// The dialog opens in the last information folder, or on the desktop when none has been
        /// saved, and lists only .xml files.
        /// </summary>
        private void button_LoadInformation_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.LastInfoPath == "")
                openFileDialog_Infos.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            else
                openFileDialog_Infos.InitialDirectory = Properties.Settings.Default.LastInfoPath;
            openFileDialog_Infos.Filter = "txt files (*.xml)|*.xml";
            openFileDialog_Infos.FilterIndex = 1;
            openFileDialog_Infos.RestoreDirectory = false;
            if (openFileDialog_Infos.ShowDialog() == DialogResult.OK)
            {
                loadInformations(openFileDialog_Infos.FileName);
            }
            debugLogger.Write("Informations loaded from file " + this.textBox_InformationFile.Text);
        }

        /// <summary>
        /// Loads the data set, sets its version from the application settings, fills the text
        /// boxes, remembers the folder and file name, and recomputes the FOV. Any exception stops
        /// the remaining steps and is shown in a message box, so the settings change only after the
        /// text boxes have been filled.
        /// </summary>
        private void loadInformations(string path)
        {
            try
            {
                infos = MireRo.LoadInformationDataSet(path);
                infos.Version = Properties.Settings.Default.Version;
                textBox_TelescopeName.Text = infos.Telescope;
                textBox_TelescopeDiameter.Text = infos.Diameter.ToString();
                textBox_TelescopeFocalLength.Text = infos.FocalLength.ToString();
                textBox_Accessories.Text = infos.Filter;
                textBox_Photograph.Text = infos.Photograph;
                textBox_Site.Text = infos.Site;
                FileInfo fi = new FileInfo(path);
                Properties.Settings.Default.LastInfoPath = fi.DirectoryName;
                Properties.Settings.Default.LastInfoFile = fi.Name;
                Properties.Settings.Default.Save();
                textBox_InformationFile.Text = fi.Name;
                update_FOV(this, new EventArgs());
                button_SaveInfo.SetActive();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The suggested name is the current file name, or just .xml for a new, unsaved set marked
        /// by TXT_NEWTAB.
        /// </summary>
        private void button_SaveInformations_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.LastInfoPath == "")
                saveFileDialog_Infos.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            else
                saveFileDialog_Infos.InitialDirectory = Properties.Settings.Default.LastInfoPath;
            saveFileDialog_Infos.Filter = "txt files (*.xml)|*.xml";
            saveFileDialog_Infos.FilterIndex = 1;
            saveFileDialog_Infos.RestoreDirectory = false;
            if (textBox_InformationFile.Text != TXT_NEWTAB)
                saveFileDialog_Infos.FileName = textBox_InformationFile.Text;
            else
                saveFileDialog_Infos.FileName = ".xml";
            if (saveFileDialog_Infos.ShowDialog() == DialogResult.OK)
            {
                // Diameter and focal length are parsed with Convert.ToInt32, so non-numeric text
                // throws. In that case nothing is saved and the handler returns before logging.
                try
                {
                    infos.Telescope = textBox_TelescopeName.Text;
                    infos.Diameter = Convert.ToInt32(textBox_TelescopeDiameter.Text);
                    infos.FocalLength = Convert.ToInt32(textBox_TelescopeFocalLength.Text);
                    infos.Filter = textBox_Accessories.Text;
                    infos.Photograph = textBox_Photograph.Text;
                    infos.Site = textBox_Site.Text;
                    infos.Object = textBox_SEQ_Object.Text;
                    MireRo.SaveInformationDataSet(saveFileDialog_Infos.FileName, infos);
                    FileInfo fi = new FileInfo(saveFileDialog_Infos.FileName);
                    textBox_InformationFile.Text = fi.Name;
                    Properties.Settings.Default.LastInfoPath = fi.DirectoryName;
                    Properties.Settings.Default.LastInfoFile = fi.Name;
                    Properties.Settings.Default.Save();
                    button_SaveInfo.SetNotActive();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            debugLogger.Write("Informations saved in file " + this.textBox_InformationFile.Text);
        }

        /// <summary>
        /// Resets the form to a new, unnamed set and clears the remembered file name, so a later
        /// save starts from .xml.
        /// </summary>
        private void button_NewInfo_Click(object sender, EventArgs e)
        {
            textBox_InformationFile.Text = TXT_NEWTAB;
            textBox_TelescopeName.Text = "";
            textBox_TelescopeDiameter.Text = "0";
            textBox_TelescopeFocalLength.Text = "0";
            textBox_Accessories.Text = "";
            textBox_Photograph.Text = "";
            textBox_Site.Text = "";
            textBox_FovX.Text = "";
            textBox_FovY.Text = "";
            textBox_Pixelresolution.Text = "";
            textBox_Object.Text = "";
            button_SaveInfo.SetNotActive();
            checkBox_Objects.Checked = false;
            CamFOV = new FieldOfView();
            label_FOV.SetNotActive();
            Properties.Settings.Default.LastInfoFile = "";
            Properties.Settings.Default.Save();
        }

        private void textBox_Information_TextChanged(object sender, EventArgs e)
        {
            button_SaveInfo.SetActive();
        }

        /// <summary>
        /// Stores the selected index as the focus display mode and persists it at once.
        /// </summary>
        private void comboBox_FocusDisplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.FocusDisplayMode = comboBox_FocusDisplay.SelectedIndex;
            Properties.Settings.Default.DisplayMode = this.FocusDisplayMode;
            Properties.Settings.Default.Save();
        }

        private void button_ITabLoadFile_Click(object sender, EventArgs e)
        {
            ITabLoadFile("");
        }
        /// <summary>
        /// imageTab.loadImage fills img through ref and returns the chosen path, or an empty string
        /// when nothing was loaded; in that case the view is left as it was.
        /// </summary>
        private void ITabLoadFile(string name)
        {
            try
            {
                System.Drawing.Image img = new System.Drawing.Bitmap(pictureBox_Image.Width, pictureBox_Image.Height);
                string file = imageTab.loadImage(ref img,"",true, useRaw, Properties.Settings.Default.LastImagePath);
                if(file != "")
                {
                    Properties.Settings.Default.LastImagePath = System.IO.Path.GetDirectoryName(file);
                    Properties.Settings.Default.Save();
                    pictureBox_Image.SetPicture(img);
                    // The overview is a copy scaled to the overview box. The main view starts in
                    // fit mode with a reset zoom frame.
                    image_ITab_Overview = HelperClass.ResizeBitmap(img, pictureBox_ITab_Overview.Width, pictureBox_ITab_Overview.Height);
                    pictureBox_ITab_Overview.SetPicture(image_ITab_Overview);
                    button_ITab_Fit.SetActive();
                    itab_ImageFit = true;
                    Reset_ImageZoomFrame();
                    trackBar_ImageZoomLevel.Enabled = true;
                    checkBox_ITab_Coordinates_CheckedChanged(this, new EventArgs());
                    // A focal length outside the numeric control's range makes setting Value
                    // throw. The empty catch then ends the method before the FOV is computed.
                    numericUpDown_ITab_FocalLength.Value = Convert.ToInt32(textBox_TelescopeFocalLength.Text);
                    numericUpDown_ITab_FocalLength.Value = Convert.ToInt32(textBox_TelescopeFocalLength.Text);

                    int focalLength = Convert.ToInt32(textBox_TelescopeFocalLength.Text);
                    // A positive focal length gives the image tab FOV for the current camera code;
                    // otherwise an empty FieldOfView is used.
                    if (focalLength > 0)
                    {
                        iTabFOVinfos = FOV.CalculateFoV((int)CamCode, focalLength);
                    }
                    else
                        iTabFOVinfos = new FieldOfView();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Does nothing until an image has been loaded into the overview.
        /// </summary>
        private void button_ITab_Fit_Click(object sender, EventArgs e)
        {
            if (pictureBox_ITab_Overview.Image == null)
                return;
            imageTab.fitImage(pictureBox_Image);
            itab_ImageFit = true;
            this.trackBar_ImageZoomLevel.Value = 10;
            button_ITab_Fit.SetActive();
            Reset_ImageZoomFrame();
        }

        /// <summary>
        /// Shows the image unscaled and leaves fit mode, which is the state the overview mouse
        /// handlers need to pan.
        /// </summary>
        private void button_ITab_Orig_Click(object sender, EventArgs e)
        {
            imageTab.originalImage(pictureBox_Image, 100,100);
            itab_ImageFit = false;
            button_ITab_Fit.SetNotActive();
        }

        /// <summary>
        /// Panning works only outside fit mode, with an image loaded and the left button held. The
        /// frame position in overview pixels is scaled to image pixels: a 6000-pixel image in a
        /// 300-pixel overview gives a factor of 20, so frame X 50 becomes 1000.
        /// </summary>
        private void pictureBox_ITab_Overview_MouseDown(object sender, MouseEventArgs e)
        {
            if (itab_ImageFit || imageTab.loadedImage == null)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            GetImageZoomFramePositionRelative(new System.Drawing.Point(e.X, e.Y));
            imageTab.zoomImage(pictureBox_Image, (int)(imageZoomFrame.X * ((double)imageTab.loadedImage.Width/(double)pictureBox_ITab_Overview.Width)), (int)(imageZoomFrame.Y * ((double)imageTab.loadedImage.Height / (double)pictureBox_ITab_Overview.Height)), this.imageZoomLevel);
            Draw_ImageZoomFrame();
        }

        /// <summary>
        /// Same steps as the mouse-down handler, so dragging keeps the zoomed view under the frame
        /// as it moves.
        /// </summary>
        private void pictureBox_ITab_Overview_MouseMove(object sender, MouseEventArgs e)
        {
            if (itab_ImageFit || imageTab.loadedImage == null)
                return;
            if (e.Button != MouseButtons.Left)
                return;
            GetImageZoomFramePositionRelative(new System.Drawing.Point(e.X, e.Y));
            imageTab.zoomImage(pictureBox_Image, (int)(imageZoomFrame.X * ((double)imageTab.loadedImage.Width / (double)pictureBox_ITab_Overview.Width)), (int)(imageZoomFrame.Y * ((double)imageTab.loadedImage.Height / (double)pictureBox_ITab_Overview.Height)), this.imageZoomLevel);
            Draw_ImageZoomFrame();
        }
    }
}
