/*
 * Handles the option controls of a form that drives a camera, a focuser and a mount. Live-view
 * buttons choose where the preview image comes from: camera, file, last shot, sequence, clipboard
 * or the image tab. Checkboxes and text boxes write their values into Settings.Default and save at
 * once; the sequence-related ones also rebuild the file-name preview. Two pointer-based routines
 * mix a reference picture into the green channel of a live image. Menu items store two calibration
 * markers, each with a copy of the current mount info. A rotation-angle and focal-length routine
 * then takes both markers, so the second can only be set after the first.
 */
#pragma warning disable 1587

using System;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Sockets;
using System.ComponentModel;
using Helper;
using GalvaNix.Properties;

namespace GalvaNix
{
 	public partial class AstroToolsForm : Form
    {
        private void button_LVSingleShot_Click(object sender, EventArgs e)
        {
            // The button stays highlighted while the chosen source is handled and is released
            // after the switch. Some branches of the switch return early and skip that release.
            activate_button(button_LVSingleShot, null);
            // single shot
            switch (comboBox_LVPicSource.SelectedIndex)
            {
                // The camera path does not load an image. It starts or stops a shot through the
                // sequence start/stop handler and forces Show Photo on first.
                case 0:
                    // from camera
                    if (Cam.Connected() == false)
                    {
                        MessageBox.Show("Camera not connected. Choose other entry");
                        return;
                    }
                    // A new shot only starts when neither a normal shot nor a bulb exposure is
                    // running. Otherwise the same start/stop handler is called again on the
                    // running exposure.
                    if ((shotActive == false) && (bulbActive == false))
                    {
                        if (LVShowPhoto == false) button_LVShowPhoto_Click(this, new EventArgs());
                        button_SIS_StartStop_Click(this, new EventArgs());
                        if (Ascom.checkConnected()==true)
                        {
                            // Takes a snapshot of the mount info at capture time, so the preview
                            // keeps the position it was taken at even if the mount moves later.
                            ascomPreviewInfos = (AJTDefinitions.AscomInfos)ascomInfos.Clone();
                        }
                        // Counts up to two shots in two flags; a third shot changes nothing.
                        // ToolStripMenuItemClearCalcMarker_Click resets both flags.
                        if (photoShotMade1 == false) { photoShotMade1 = true; }
                        else { if (photoShotMade2 == false) { photoShotMade2 = true; } }
                    }
                    else
                    {
                        button_SIS_StartStop_Click(this, new EventArgs());
                    }
                    break;

                case 1:
                    // from file
                    try
                    {
                        // The bitmap passed by ref is filled by loadImage, so this first
                        // allocation only sets a starting size.
                        Bitmap my_bmp = new Bitmap(pictureBox_LiveView.Width, pictureBox_Image.Height);

                        // load image
                        string loadedFilename = HelperClass.loadImage(ref my_bmp, "", useRaw, global::GalvaNix.Properties.Settings.Default.LastImagePath);
                        // An empty file name means nothing was loaded, so the last-path setting
                        // and the preview are left untouched.
                        if (loadedFilename != "")
                        {
                            Settings.Default.LastImagePath = Path.GetDirectoryName(loadedFilename);
                            Settings.Default.Save();

                            lastSingleShot = my_bmp;
                            // loadPhoto = 1 signals the display code to show lastSingleShot. The
                            // file, last-shot and clipboard branches all set it.
                            loadPhoto = 1;
                            if (LVShowPhoto == false) button_LVShowPhoto_Click(this, new EventArgs());
                            if (Ascom.checkConnected() == true)
                            {
                                ascomPreviewInfos = (AJTDefinitions.AscomInfos)ascomInfos.Clone();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any load or decode error leaves the method at once, so the button is not
                        // deactivated and the live-view buttons are not re-enabled.
                        return;
                    }
                    break;

                case 2:
                    // last single shot
                    if (lastSingleShot != null)
                    {
                        loadPhoto = 1;
                        if (LVShowPhoto == false) button_LVShowPhoto_Click(this, new EventArgs());
                        if (Ascom.checkConnected() == true)
                        {
                            ascomPreviewInfos = (AJTDefinitions.AscomInfos)ascomInfos.Clone();
                        }
                    }
                    else
                    {
                        // Cases 2 and 3 only change the display; no image is loaded in either.
                        MessageBox.Show("You must take a photo first");
                    }
                    break;

                case 3:
                    // last sequence shot
                    MessageBox.Show("Please start Sequence. Image will be updated automatically");
                    if (LVShowPhoto == false) { button_LVShowPhoto_Click(this, new EventArgs()); }
                    break;

                case 4:
                    // from clipboard
                    loadPhoto = 1;
                    if (LVShowPhoto == false) { button_LVShowPhoto_Click(this, new EventArgs()); }
                    if (Ascom.checkConnected() == true)
                    {
                        ascomPreviewInfos = (AJTDefinitions.AscomInfos)ascomInfos.Clone();
                    }
                    break;
                case 5:
                    // from image area

                    try
                    {
                        // The image from the image tab is scaled to the coordinate-system size, so
                        // it lines up pixel for pixel with the grid used for markers and overlays.
                        referencePic = HelperClass.ResizeBitmap((Image)(Bitmap)imageTab.loadImage("", useRaw), coordinateSystem.width, coordinateSystem.height);
                      
                        if (referencePic != null)
                        {
                            // apply to live view and force Show Photo
                            trackBar_FadeReferencePic.Visible = true;
                            // The fade and black-level sliders only matter while a reference
                            // picture exists; clearReferencePhoto_Click hides them again.
                            trackBar_blackLevelRefPic.Visible = true;

                            // Show Photo is forced only when live view is not already running.
                            // While it runs, the reference is overlaid on the live frames instead.
                            if (LVShowPhoto == false && LVLiveViewRunning == false) button_LVShowPhoto_Click(this, new EventArgs());
                            clearReferencePhotoToolStripMenuItem.Enabled = true;
                            clearReferencePhotoToolStripMenuItem1.Enabled = true;
                        }
                    }
                    catch (Exception)
                    {

                    }
                    // Errors while loading the reference picture are swallowed. The button is
                    // still released and the live-view controls re-enabled below.
                    break;
            }
            deactivate_button(button_LVSingleShot, null);
            enable_LV_Buttons();
            // The marker menu items are enabled after any single-shot action, whatever the source
            // and whether or not it succeeded.
            ToolStripSetCalcMarker1.Enabled = true;
            ToolStripSetPolarisMarker1.Enabled = true;
            toolStripSetPositionMarker.Enabled = true;
        }



        private void checkBox_SeqRC_CheckedChanged(object sender, EventArgs e)
        {
            // The remote-control form is hidden rather than closed, so it can be shown again later
            // with its state kept.
            if (checkBox_SeqRC.Checked){ seqRC_Form.Show(); }
            else { seqRC_Form.Hide(); }
        }

        private void button_GetFileInfo_Click(object sender, EventArgs e)
        {
            if (textBox_Preview_Filename.Text != "")
            {
                // Both info buttons do nothing while their file name is empty; otherwise the
                // metadata text is shown in a new window.
                string fileInfo = exif.getFileInfo(textBox_Preview_Filename.Text);
                show_FileInfo(fileInfo);
            }
        }

        private void button_Img_GetPicInfo_Click(object sender, EventArgs e)
        {
            if (imageTabLoadedFile != "")
            {
                string fileInfo = exif.getFileInfo(imageTabLoadedFile);
                show_FileInfo(fileInfo);
            }
        }

        /// <summary>
        /// Builds a fresh window on each call, so several info windows can be open at once. The
        /// text is read-only and uses a fixed-width font so columns in the metadata line up.
        /// </summary>
        private void show_FileInfo(string info)
        {
            // create new window
            Form newform = new Form();
            newform.Size = new Size(640, 480);
            newform.Text = "GalvaNix File Info";
            RichTextBox textbox = new RichTextBox();
            newform.Controls.Add(textbox);
            textbox.MaxLength = 0;
            textbox.Dock = DockStyle.Fill;
            textbox.AutoSize = true;
            textbox.ReadOnly = true;
            textbox.Font = new System.Drawing.Font(new FontFamily("Courier New"), 8, FontStyle.Regular);
            textbox.Text += "Powered by ExifTool by Phil Harvey !\n";
            textbox.Text += "____________________________________\n";
            textbox.Text += info;
            newform.Show();
        }

        private void checkBox_FocusAutoManual_CheckedChanged(object sender, EventArgs e)
        {
            // Changes fired while the form is still initializing are ignored, so loading the saved
            // state does not send commands to the camera or save the setting back.
            if (StatusAstroTools == AJTDefinitions.AJTDefs.AstroToolsStatus.Initializing) { return; }
            // set camera
            if (AvValue>0)
            {
                // The camera focus mode is only sent when AvValue > 0. When AvValue is 0,
                // enable_LV_Buttons also disables the focus buttons unless an ASCOM focuser is
                // connected.
                if (checkBox_FocusAutoManual.Checked == true) { Cam.SetAFManualMode(); }
                else { Cam.SetAFAutoFocusMode(); }
            }
            Settings.Default.FocusManual = checkBox_FocusAutoManual.Checked;
            Settings.Default.Save();
            debugLogger.Write("Manual Focus flag set to " + checkBox_FocusAutoManual.Checked);
        }

        /// <summary>
        /// Brings the live-view tab back after an action. It enables the tab, then disables
        /// controls the hardware cannot serve, then restores the active look of toggle buttons from
        /// their state flags.
        /// </summary>
        private void enable_LV_Buttons()
        {
            // Enabling the tab re-enables its buttons, so the camera and focus checks below must
            // run after it.
            enable_tabPage("tabPage_LiveView");
            
            // enable only if camera connected
            if (Cam.Connected() == false)
                disable_button(button_LiveView);
            
            showObjects = checkBox_Objects.Checked;

            // camera does not support focussing
            if ((AvValue == 0) && (Ascom.checkConnectedFocuser() == false))
            {
                disable_button(button_Focus_Left);
                disable_button(button_Focus_LeftLeft);
                disable_button(button_Focus_LeftLeftLeft);
                disable_button(button_Focus_Right);
                disable_button(button_Focus_RightRight);
                disable_button(button_Focus_RightRightRight);
            }

            // Re-applies the active state from the flags, because enabling the tab resets each
            // button's look.
            if (LVShowPhoto == true)
                activate_button(button_LVShowPhoto, null);
            
            if (LVLiveViewRunning == true)
                activate_button(button_LiveView, null);
       

                if (zoomCentered == true)
                {
                    button_CenterZoom.SetActive(null);
                    showButtonCrossHairRotate();
                }
            

            
            // clear_button_ZP runs before the flip buttons are restored, so it cannot undo their
            // active look.
            clear_button_ZP();

            if (lvFlippedHorizontal == true)
            {
                button_LV_FlipHorizontal.SetActive(null);               
            }

            if (lvFlippedVertical == true)
            {
                button_LV_FlipVertical.SetActive(null);
            }

            // Called again here even if it already ran in the zoom branch above, so the crosshair
            // button is refreshed in every case.
            showButtonCrossHairRotate();

            showCoordinates = checkBox_Coordinates.Checked;
            showObjects = checkBox_Objects.Checked;
            enable_button(button_Zoom);
            
        }

        /// <summary>
        /// Accepts any non-zero integer as the save duration. For example "abc" makes
        /// Convert.ToInt32 throw and "0" is rejected, and both restore the stored setting.
        /// </summary>
        private void textBox_SaveTime_TextChanged(object sender, EventArgs e)
        {
            int value = 0;
            try
            {
                value = System.Convert.ToInt32(textBox_SaveTime.Text);
                if (value == 0) { throw new Exception(); }
            }
            catch (Exception)
            {
                // Writing Text here raises TextChanged again with the stored value, which then
                // passes validation and is saved a second time.
                textBox_SaveTime.Text = global::GalvaNix.Properties.Settings.Default.SaveDuration.ToString();
                return;
            }

            Settings.Default.SaveDuration = value;
            Settings.Default.Save();

            // When save time is measured, seqInfo is updated directly. Otherwise the update goes
            // through callUpdateSequenceInfos.
            if (checkBox_MesSaveTime.Checked == true) { updateSequenceInfos(ref seqInfo); }
            else { callUpdateSequenceInfos(); }
        }

        private void checkBox_MesSaveTime_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_MesSaveTime.Checked == true)
            {
                // In measured mode the manual save time cannot be edited. The user is asked to
                // take a single shot instead.
                textBox_SaveTime.Enabled = false;
                MessageBox.Show("Please make a photo in Single Shot");
            }
            else { textBox_SaveTime.Enabled = true; }
        }

        /// <summary>
        /// Builds the sample file name shown in label_fileFormat from the sequence checkboxes. The
        /// sub-folder and type prefix come from the picture mode, and date and time are taken from
        /// the clock. Fixed literals fill the exposure, aperture, ISO, focal-length, temperature
        /// and rotation fields.
        /// </summary>
        private void set_fileFormatString()
        {
            String fileType, date, time, baseName, shortExposure, shortAperture, shortIso, shortTemperature, shortFocalLength, shortRotAngle;
            int number;
            String folder = "";
            int picMode = comboBox_SEQ_PictureMode.SelectedIndex;
            switch (picMode)
            {
                // A picture mode outside 0–3 gives no type prefix and no sub-folder.
                case 0: fileType = "Light"; if (checkBox_SEQ_CreateSubdirs.Checked == true) { folder = "\\Lights\\"; } break;
                case 1: fileType = "Dark"; if (checkBox_SEQ_CreateSubdirs.Checked == true) { folder = "\\Darks\\"; } break;
                case 2: fileType = "Flat"; if (checkBox_SEQ_CreateSubdirs.Checked == true) { folder = "\\Flats\\"; } break;
                case 3: fileType = "Bias"; if (checkBox_SEQ_CreateSubdirs.Checked == true) { folder = "\\Bias\\"; } break;
                default: fileType = ""; break;
            }

            if (checkBox_SEQ_WithDate.Checked == true) { date = DateTime.Now.ToString("yy-MM-dd"); }
            else { date = ""; }
            // Time is written as hhmmss with two digits per part, for example 9:05:03 becomes
            // 090503.
            if (checkBox_SEQ_WithTime.Checked == true) { time = DateTime.Now.TimeOfDay.Hours.ToString("00") + DateTime.Now.TimeOfDay.Minutes.ToString("00") + DateTime.Now.TimeOfDay.Seconds.ToString("00"); }
            else { time = ""; }

            if (checkBox_SEQ_Temperature.Checked == true) { shortTemperature = "16"; } else { shortTemperature = ""; }
             if (checkBox_SEQ_IncludeValues.Checked == true) { shortExposure = "60"; shortAperture = "4_5"; shortIso = "400"; }
             else { shortExposure = ""; shortAperture = ""; shortIso = ""; }
             if (checkbox_SEQ_FocalLength.Checked == true) { shortFocalLength = "480"; } else { shortFocalLength = ""; }
             // When rotation is not included the value is "0", not empty, so a _ROT{0} part is
             // still added to the name.
             if (checkbox_SEQ_RotAngle.Checked == true) { shortRotAngle = "-45"; } else { shortRotAngle = "0"; }

             // With an object name the sample gets a "_1" counter suffix. Without one the base is
             // IMG001 and no counter is added.
             if (textBox_SEQ_Object.Text !=""){baseName=textBox_SEQ_Object.Text; number = 1;}else { baseName = "IMG001"; number = 0; }

             // Each part is added with its separator only when it is non-empty. For example, Light
             // mode with sub-folders, object M42 and only values checked gives
             // \Lights\Light_M42_TV{60}_AV{4_5}_ISO{400}_ROT{0}_1.CR2.
             fileFormatString = folder + ((fileType != "") ? fileType + "_" : "") +
                                        ((date != "") ? date + "_" : "") +
                                        ((time != "") ? time + "_" : "") +
                          baseName + ((shortExposure != "") ? "_TV{" + shortExposure + "}" : "") +
                                       ((shortAperture != "") ? "_AV{" + shortAperture + "}" : "") +
                                       ((shortIso != "") ? "_ISO{" + shortIso + "}" : "") +
                                       ((shortFocalLength != "") ? "_FL{" + shortFocalLength + "}" : "") +
                                       ((shortTemperature != "") ? "_TEMP{" + shortTemperature + "}" : "") +
                                       ((shortRotAngle != "") ? "_ROT{" + shortRotAngle + "}" : "") +
                                      ((number != 0) ? "_" + number.ToString() : "") +
                                        ".CR2";
            
            label_fileFormat.Text = fileFormatString;

            // The root folder and sample name are joined with no separator; the sub-folder part
            // starts with a backslash when sub-folders are used.
            String filePath =textBox_SEQ_RootFolder.Text + label_fileFormat.Text;
              // check save path length
              if (filePath.Length > 240)
              {
                  MessageBox.Show("Warning: file name in combination with folder could be too long. Please choose another folder with shorter path");
              }
        }

        /// <summary>
        /// Overlays refPic on bmp into a new bitmap that the caller owns. Both inputs are stretched
        /// to the larger width and larger height of the two. Blue and red come from bmp; green is
        /// bmp's green ORed with a faded mask of the reference pixel.
        /// </summary>
        unsafe public Bitmap XORingReferencePic(Bitmap refPic, Bitmap bmp, uint fadeValue)
        {
            // These locks only read the 24-bit dimensions and are released right after; the pixel
            // work is done on resized copies.
            BitmapData data1 = refPic.LockBits(new Rectangle(0, 0, refPic.Width, refPic.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData data2 = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int wid = data1.Width;
            int hig = data1.Height;
            if (data2.Width > wid) { wid = data2.Width; }
            if (data2.Height > hig) { hig = data2.Height; }

            refPic.UnlockBits(data1);
            bmp.UnlockBits(data2);

            
            // The Bitmap(Image, width, height) constructor stretches each input to the common
            // size, so both copies can be walked with the same x and y limits.
            Bitmap bmp1c = new Bitmap(refPic,wid,hig);
            Bitmap bmp2c = new Bitmap(bmp, wid, hig);
            Bitmap bmpRes = new Bitmap(wid, hig);
            
            BitmapData data1c = bmp1c.LockBits(new Rectangle(0, 0, bmp1c.Width, bmp1c.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData data2c = bmp2c.LockBits(new Rectangle(0, 0, bmp2c.Width, bmp2c.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData dataRes = bmpRes.LockBits(new Rectangle(0, 0, bmpRes.Width, bmpRes.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            // Stride may hold padding after the last pixel of a row. The offset skips that padding
            // at the end of each row; for example a width of 3 pixels uses 9 bytes and a stride of
            // 12 leaves 3.
            int nOffset = data1c.Stride - data1c.Width * 3;
            int nOffset2 = data2c.Stride - data2c.Width * 3;
            int nOffset3 = dataRes.Stride - dataRes.Width * 3;

            byte* r = (byte*)(void*)data1c.Scan0;
            byte* ir = (byte*)(void*)data2c.Scan0;
            byte* or = (byte*)(void*)dataRes.Scan0;



            // ..........................................
            // sum
            for (int y = 0; y < hig; y++)
            {
                // x counts bytes, three per pixel, so the inner loop runs wid times per row.
                for (int x = 0; x < wid * 3; x += 3)
                {
                    or[0] = ir[0];
                    // In 24bpp data byte 1 is green. The reference mask is the OR of its three
                    // channels, so any lit channel shows. For example B=0x10, G=0x20, R=0x40 gives
                    // 0x70 = 112; a fade of 50 makes it 56, and with a bmp green of 0 the result
                    // is 56.
                    or[1] = XOR_Operator((byte)((r[0]) | r[1] | r[2]), ir[1], fadeValue);
                    or[2] = ir[2];

                    r += 3;
                    ir += 3;
                    or += 3;
                }
                r += nOffset;
                ir += nOffset2;
                or += nOffset3;
            }

            bmp1c.UnlockBits(data1c);
            bmp2c.UnlockBits(data2c);
            bmpRes.UnlockBits(dataRes);

            // Only the temporary copies are disposed; refPic, bmp and the returned bmpRes stay
            // with the caller.
            bmp1c.Dispose();
            bmp2c.Dispose();

            return bmpRes;
        }

        /// <summary>
        /// Same green-channel overlay with the fade fixed at 100, so the full reference mask is
        /// used. The result has bmp's size, and refPic is copied without resizing. refPic must
        /// therefore be at least as wide and tall as bmp, because its rows are read with bmp's
        /// limits.
        /// </summary>
        unsafe public Bitmap XORingQCView(Bitmap refPic, Bitmap bmp, int xPos, int yPos)
        {
            BitmapData data1 = refPic.LockBits(new Rectangle(0, 0, refPic.Width, refPic.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData data2 = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int wid = data2.Width;
            int hig = data2.Height;
  
            refPic.UnlockBits(data1);
            bmp.UnlockBits(data2);

            Bitmap bmp1c = new Bitmap(refPic);
            Bitmap bmp2c = new Bitmap(bmp);
            Bitmap bmpRes = new Bitmap(wid, hig);

            BitmapData data1c = bmp1c.LockBits(new Rectangle(0, 0, bmp1c.Width, bmp1c.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData data2c = bmp2c.LockBits(new Rectangle(0, 0, bmp2c.Width, bmp2c.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            BitmapData dataRes = bmpRes.LockBits(new Rectangle(0, 0, bmpRes.Width, bmpRes.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

            int nOffset = data1c.Stride - data1c.Width * 3;
            int nOffset2 = data2c.Stride - data2c.Width * 3;
            int nOffset3 = dataRes.Stride - dataRes.Width * 3;

            byte* r = (byte*)(void*)data1c.Scan0;
            byte* ir = (byte*)(void*)data2c.Scan0;
            byte* or = (byte*)(void*)dataRes.Scan0;



            // ..........................................
            // sum
            for (int y = 0; y < hig; y++)
            {
                for (int x = 0; x < wid * 3; x += 3)
                {
                    or[0] = ir[0];
                    or[1] = XOR_Operator((byte)((r[0]) | r[1] | r[2]), ir[1], 100);
                    or[2] = ir[2];

                    r += 3;
                    ir += 3;
                    or += 3;
                }
                r += nOffset;
                ir += nOffset2;
                or += nOffset3;
            }
            bmp1c.UnlockBits(data1c);
            bmp2c.UnlockBits(data2c);
            bmpRes.UnlockBits(dataRes);
  
            return bmpRes;
        }

        /// <summary>
        /// Scales a by fadeValue percent, truncating, then ORs it with b. For example a=200 and
        /// fadeValue 50 give 100; 100 | 20 = 116. With fadeValue 0 the result is just b.
        /// </summary>
        public byte XOR_Operator(byte a, byte b, uint fadeValue)
        {
            byte result = (byte)((byte)((double)a * ((double)fadeValue / 100d)));

            return (byte)(result | b);
        }

        private void trackBar_FadeReferencePic_Scroll(object sender, EventArgs e)
        {
            // The trackbar handlers only copy slider values into fields; the drawing code reads
            // those fields when it next renders.
            fadeValueRefPic = (uint)trackBar_FadeReferencePic.Value;
        }

        private void trackBar_blackLevelRefPic_Scroll(object sender, EventArgs e)
        {
            // The slider value is cast to byte, so only values 0–255 are stored unchanged.
            noiseLevelRefPic = (byte)trackBar_blackLevelRefPic.Value;
        }

        private void trackBar_NoiseLevel_Scroll(object sender, EventArgs e)
        {
            noiseLevelLV = (byte)trackBar_NoiseLevel.Value;
        }

        private void numericUpDown_Exposure_ValueChanged(object sender, EventArgs e)
        {
            stackExposures = (uint)numericUpDown_Exposure.Value;
        }

        private void clearReferencePhoto_Click(object sender, EventArgs e)
        {
            if (referencePic != null)
            {
                // The bitmap is disposed before the field is cleared, and the sliders are hidden
                // because they have nothing to act on without a reference.
                referencePic.Dispose();
                referencePic = null;
                trackBar_FadeReferencePic.Visible = false;
                trackBar_blackLevelRefPic.Visible = false;
            }
        }

        private void setPositionMarker_Click(object sender, EventArgs e)
        {
            // Markers cannot be placed while zoom is active.
            if (zoomActive == true) { return; }

            double xCoordinate;
            double yCoordinate;

            double hOfs;
            double vOfs;
            double fov;
            
            // The marker position is taken at the centre of the live-view box. The ratio of
            // coordinate-system width to box width maps box pixels to sensor pixels, and the pixel
            // resolution turns pixels into sky coordinates.
            getCoordinates(out xCoordinate, out yCoordinate,out hOfs, out vOfs, out fov, new Point(pictureBox_LiveView.Width / 2, pictureBox_LiveView.Height / 2),
                           posTo, crossHairRotateAngle, ascomInfos, (double)coordinateSystem.width/(double)pictureBox_LiveView.Width, CamFOV.ResolutionPerPixelDouble);

            marker1 = new AJTDefinitions.objectElement("Marker", xCoordinate, yCoordinate);

            ToolStripClearPositionMarker.Enabled = true;
            // Setting or clearing the marker turns off the corrector display.
            showCorrector = false;
        }

        private void clearPositionMarker_Click(object sender, EventArgs e)
        {
            if (zoomActive == true) { return; }
            marker1 = null;
            showCorrector = false;
            ToolStripClearPositionMarker.Enabled = true;
        }

        private void checkBox_SEQ_WithTime_CheckedChanged(object sender, EventArgs e)
        {
            // Each sequence checkbox below saves its flag at once, logs the new value and rebuilds
            // the file-name preview so the label always matches the settings.
            Settings.Default.WithTimeFlag = checkBox_SEQ_WithTime.Checked;
            Settings.Default.Save();

            debugLogger.Write("With time flag set to " + checkBox_SEQ_WithTime.Checked);
            set_fileFormatString();
        }

        private void textBox_SEQ_ImagePrefix_TextChanged(object sender, EventArgs e)
        {
            set_fileFormatString();
        }

        private void comboBox_SEQ_PictureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_fileFormatString();
        }

        private void checkBox_SEQ_WithDate_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.WithDateFlag = checkBox_SEQ_WithDate.Checked;
            Settings.Default.Save();

            debugLogger.Write("With date flag set to " + checkBox_SEQ_WithDate.Checked);
            set_fileFormatString();
        }

        private void checkBox_SEQ_IncludeValues_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.IncludeValuesFlag = checkBox_SEQ_IncludeValues.Checked;
            Settings.Default.Save();

            debugLogger.Write("Include values flag set to " + checkBox_SEQ_IncludeValues.Checked);
            set_fileFormatString();
        }

        private void checkBox_SEQ_Temperature_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.IncludeTemp = checkBox_SEQ_Temperature.Checked;
            Settings.Default.Save();
            debugLogger.Write("Include temperature flag set to " + checkBox_SEQ_Temperature.Checked);
            set_fileFormatString();
        }

        private void checkBox_SEQ_FocalLength_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.IncludeFL = checkbox_SEQ_FocalLength.Checked;
            Settings.Default.Save();

            debugLogger.Write("Include focal length flag set to " + checkbox_SEQ_FocalLength.Checked);
            set_fileFormatString();
        }

        private void checkBox_SEQ_RotAngle_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.IncludeRotAngle = checkbox_SEQ_RotAngle.Checked;
            Settings.Default.Save();

            debugLogger.Write("Include rotation angle flag set to " + checkbox_SEQ_RotAngle.Checked);
            set_fileFormatString();
        }

        private void checkBox_ASCOMAutoConnect_CheckedChanged(object sender, EventArgs e)
        {
            // The ASCOM flags are only saved here; no connection is made or changed.
            Settings.Default.ASCOMAutoConnect = checkBox_ASCOMAutoConnect.Checked;
            Settings.Default.Save();

            debugLogger.Write("ASCOM auto connect flag set to " + checkBox_ASCOMAutoConnect.Checked);
        }

        private void checkBox_ASCOMSimulator_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.ASCOM_SIM = checkBox_ASCOMSimulator.Checked;
            Settings.Default.Save();

            debugLogger.Write("ASCOM use simulator flag set to " + checkBox_ASCOMSimulator.Checked);
        }

        private void textbox_DelayValueHasChangedHandler(object sender, EventArgs e)
        {
            // TryParse stores the parsed value straight into DelayTimeValue, or 0 when parsing
            // fails. Negative numbers are also rejected; the box is reset to "0", which raises
            // this handler again and passes.
            if ((!int.TryParse(((TextBox)sender).Text, out DelayTimeValue)) || (DelayTimeValue < 0))
            {
                MessageBox.Show("Invalid Input. Enter delay time in seconds (>=0)");
                ((TextBox)sender).Select();
                ((TextBox)sender).Text = "0";
                return;
            }
        }

        /// <summary>
        /// Stores the first calibration point and a copy of the mount info at that moment. Marker 2
        /// and clearing only become possible after this.
        /// </summary>
        private void ToolStripSetCalcMarker1_Click(object sender, EventArgs e)
        {
            calcAscomInfoMarker1 = (AJTDefinitions.AscomInfos)ascomInfos.Clone();

            if (zoomActive == false)
            {
                // Without zoom, the cursor position in the box is scaled to sensor pixels. For
                // example a 5184-wide grid shown in an 864-wide box gives a factor of 6, so X 100
                // becomes 600.
                calcPositionMarker1.X = (int)((double)posFrom.X * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
                calcPositionMarker1.Y = (int)((double)posFrom.Y * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
            }
            else
            {
                // With zoom active, starPos is used directly, with no scaling.
                calcPositionMarker1.X = starPos.X;
                calcPositionMarker1.Y = starPos.Y;
            }

            
            ToolStripSetCalcMarker2.Enabled = true;
            ToolStripClearCalcMarker.Enabled = true;
            showCorrector = false;
        }

        private void ToolStripSetCalcMarker2_Click(object sender, EventArgs e)
        {
            calcAscomInfoMarker2 = (AJTDefinitions.AscomInfos)ascomInfos.Clone();

            if (zoomActive == false)
            {
                calcPositionMarker2.X = (int)((double)posFrom.X * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
                calcPositionMarker2.Y = (int)((double)posFrom.Y * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
            }
            else
            {
                calcPositionMarker2.X = starPos.X;
                calcPositionMarker2.Y = starPos.Y;
            }
            // The calculations need both markers, so their menu items are enabled only once the
            // second one is set.
            ToolStripCalcAngle.Enabled = true;
            ToolStripCalcBoth.Enabled = true;
            ToolStripCalcFocalLength.Enabled = true;
            showCorrector = false;
        }

        private void ToolStripMenuItemClearCalcMarker_Click(object sender, EventArgs e)
        {
            // Clears both markers and turns off every item that depends on them. It also resets
            // the shot counters set by the camera path of button_LVSingleShot_Click.
            calcAscomInfoMarker1 = null;
            calcPositionMarker1 = new Point();
            calcAscomInfoMarker2 = null;
            calcPositionMarker2 = new Point();

            ToolStripSetCalcMarker2.Enabled = false;
            ToolStripCalcAngle.Enabled = false;
            ToolStripCalcBoth.Enabled = false;
            ToolStripCalcFocalLength.Enabled = false;
            ToolStripClearCalcMarker.Enabled = false;
            photoShotMade1 = false;
            photoShotMade2 = false;
        }

        private void ToolStripCalcAngle_Click(object sender, EventArgs e)
        {
            int FL;
            double rot;
            DialogResult res = DialogResult.None;

            // Works out rotation and focal length from the two marker pixels, their mount infos,
            // the box-to-sensor scale and the camera's pixel size; this handler only uses the
            // rotation.
            CalculateRotationAngle(out rot, out FL, calcPositionMarker1, calcPositionMarker2, (double)((double)coordinateSystem.width/ (double)pictureBox_LiveView.Width), calcAscomInfoMarker1, calcAscomInfoMarker2, AJTFOV.FOV.GetChipPixelSize((int)CamCode), false, 0);

            res = MessageBox.Show("Rotation angle: " + rot.ToString("00.00") + "°. Use value ?", "GalvaNix", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            { numericUpDown_RotateCrosshair.Value = (decimal)rot; }
        }

        private void ToolStripCalcFocalLength_Click(object sender, EventArgs e)
        {
            int FL;
            double rot;
            DialogResult res = DialogResult.None;

            // The same calculation as for the angle, but only the focal length is offered for use.
            CalculateRotationAngle(out rot, out FL, calcPositionMarker1, calcPositionMarker2, (double)((double)coordinateSystem.width / (double)pictureBox_LiveView.Width), calcAscomInfoMarker1, calcAscomInfoMarker2, AJTFOV.FOV.GetChipPixelSize((int)CamCode), false, 0);
            res = MessageBox.Show("Focal length: " + FL + "mm. Use value ?", "GalvaNix", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            { textBox_TelescopeFocalLength.Text = FL.ToString(); }
        }

        private void ToolStripCalcBoth_Click(object sender, EventArgs e)
        {
            int FL;
            double rot;
            DialogResult res = DialogResult.None;

            CalculateRotationAngle(out rot, out FL, calcPositionMarker1, calcPositionMarker2, (double)((double)coordinateSystem.width / (double)pictureBox_LiveView.Width), calcAscomInfoMarker1, calcAscomInfoMarker2, AJTFOV.FOV.GetChipPixelSize((int)CamCode), false, 0);
            res = MessageBox.Show("Rotation angle: " + rot.ToString("00.00") + "°, focal length: " + FL + "mm. Use values ?", "GalvaNix", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                // When both values are applied, the rotation is rounded to a whole degree, unlike
                // the angle-only item, which keeps the decimals.
                numericUpDown_RotateCrosshair.Value = (int)Math.Round(rot);
                textBox_TelescopeFocalLength.Text = FL.ToString();
            }
        }
 

    }
}
