/*
 * Connects the camera's callbacks and the sequence file buttons to the form's controls. Each
 * photo-ready callback starts a worker thread that downloads the frame. For sequence shots that
 * thread also renames the file from the chosen exposure values and writes an information line,
 * then decodes a preview into the picture boxes; a shared counter lets only the first outstanding
 * frame update the GUI and lets the last one clear the shot and bulb flags. Property callbacks
 * read the new Tv, ISO, Av, quality or mode from the camera and select it in the combo boxes while
 * their change handlers are detached, so the selection is not handled as a user change. The mode
 * callback decides which controls and sequence table columns are enabled, and the enable/disable
 * helpers fill the lists from the camera's allowed values.
 */
using System;
using System.Windows.Forms;
using GalvaNix.Properties;

namespace GalvaNix
{
    public partial class AstroToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Exposure mode numbers compared against ModeValue, which Cam.GetMode fills;
        /// modeHasChangedHandler switches on them and sends any other number to its default branch,
        /// which disables both Tv and Av. Bulb is also detected by a Tv value of Tv_Bulb, so every
        /// bulb test checks either condition.
        /// </summary>
        private const uint AEMODE_TV = 1;
        private const uint AEMODE_AV = 2;
        private const uint AEMODE_MANUAL = 3;
        private const uint AEMODE_BULB = 4;

        //***********************************************************************//
        //
        //                BUTTONS AND CONTROL ELEMENTS
        //
        //***********************************************************************//
        private void button_SEQ_LoadSequence_Click(System.Object sender, System.EventArgs e)
        {
            // Result of LoadSequenceTable; only a positive value counts as a successful load, and
            // zero or less leaves the controls as they were and only logs.
            int success = 0;
            //check and load last opened path
            if (Settings.Default.SEQ_Path == "")
            {
                // An empty SEQ_Path starts the dialog on the desktop; otherwise it starts in the
                // folder of the last loaded sequence.
                openFileDialog_Sequence.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
            else
            {
                openFileDialog_Sequence.InitialDirectory = Settings.Default.SEQ_Load;
            }

            // Clearing the name keeps a previously chosen file from being preselected.
            openFileDialog_Sequence.FileName = "";
            openFileDialog_Sequence.Filter = "txt files (*.xml)|*.xml";
            openFileDialog_Sequence.FilterIndex = 2;
            openFileDialog_Sequence.RestoreDirectory = false;

            // Cancelling the dialog ends the method without touching the table.
            if (openFileDialog_Sequence.ShowDialog() == DialogResult.OK)
            {
                System.DateTime time;
                int rounds, delayTime;

                try
                {
                    // Besides the rows, the file yields the start time, rounds and delay that the
                    // save handler wrote with them.
                    success = sequenceTable.LoadSequenceTable(openFileDialog_Sequence.FileName, out time, out rounds, out delayTime);
                }
                catch (System.Exception exc)
                {
                    // Any load exception is shown and the method returns, so a bad file changes
                    // neither the controls nor the remembered folder.
                    MessageBox.Show(exc.Message);
                    return;
                }

                if (success > 0)
                {
                    // The default DateTime is the marker the save handler writes for an unchecked
                    // picker, so any other value re-checks the picker with that start; a file
                    // saved without a start time yields the default value, compares equal and
                    // leaves the picker unchecked.
                    if(time.CompareTo(new System.DateTime()) != 0)
                    {
                        // The chained assignment stores the start time both in the picker and in
                        // dateTimeSequenceStart.
                        this.dateTimePicker_Sequence.Value = dateTimeSequenceStart = time;
                        this.dateTimePicker_Sequence.Checked = true;
                    }
                    else
                    { this.dateTimePicker_Sequence.Checked = false; }
                    textbox_DelayValue.Text = delayTime.ToString();
                    // Value must lie within the control's Minimum and Maximum; a rounds count
                    // outside them throws here, outside the try above.
                    numericUpDown_SEQ_Rounds.Value = rounds;
                    System.IO.FileInfo fi = new System.IO.FileInfo(openFileDialog_Sequence.FileName);
                    // The folder is remembered in SEQ_Load so the next load dialog opens there.
                    Settings.Default.SEQ_Load = fi.DirectoryName;
                    this.textBox_SEQ_SequenceName.Text = fi.Name;
                    //enable table, start button and update buttons if datatable is not empty
                    dataGridView_SEQ_Shooting.Enabled = true;
                    // The comparison relies on the enum order: any status numerically above
                    // Disconnected counts as connected, and only then can the sequence be started.
                    if ((int)this.StatusAstroTools > (int)AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected)
                    {
                        enable_button(this.button_SEQ_StartStop);
                    }
                    enable_button(this.button_SEQ_ShotUp);
                    enable_button(this.button_SEQ_ShotDown);
                    enable_button(this.button_SEQ_SaveSequence);
                    enable_button(this.button_SEQ_DelRow);
                    // The loaded table is checked before the sequence information is refreshed
                    // from it.
                    sequenceTable.Check_Sequence();
                    callUpdateSequenceInfos();
                    debugLogger.Write("Sequence table loaded from file " + this.textBox_SEQ_SequenceName.Text);
                }
                else
                { debugLogger.Write("Couldn't load sequence table loaded from file " + this.textBox_SEQ_SequenceName.Text); }
            }
        }

        private void button_SEQ_SaveSequence_Click(System.Object sender, System.EventArgs e)
        {
            //check and load last opened path
            if (Settings.Default.SEQ_Path == "")
            {
                // Same start-folder rule as loading, but the remembered folder is SEQ_Save.
                saveFileDialog_Sequence.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
            else
            {
                saveFileDialog_Sequence.InitialDirectory = Settings.Default.SEQ_Save;
            }

            saveFileDialog_Sequence.Filter = "txt files (*.xml)|*.xml";
            saveFileDialog_Sequence.FilterIndex = 1;
            saveFileDialog_Sequence.RestoreDirectory = false;

            // TXT_NEWTAB in the name box marks a table never saved or loaded, so the dialog then
            // proposes only the extension.
            if (this.textBox_SEQ_SequenceName.Text != TXT_NEWTAB)
            {
                saveFileDialog_Sequence.FileName = this.textBox_SEQ_SequenceName.Text;
            }
            else { saveFileDialog_Sequence.FileName = ".xml"; }


            // On cancel nothing is written.
            if (saveFileDialog_Sequence.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The picker value, rounds and delay are written into the same file as the
                    // rows, so a later load can restore them.
                    // An unchecked picker is saved as the default DateTime: no start time.
                    sequenceTable.SaveSequenceTable(saveFileDialog_Sequence.FileName, this.dateTimePicker_Sequence.Checked ? this.dateTimePicker_Sequence.Value : new System.DateTime(), (int)this.numericUpDown_SEQ_Rounds.Value, this.DelayTimeValue);
                }
                catch (System.Exception exc)
                {
                    // A failed save shows the message and returns before the name box and the
                    // saved folder change.
                    MessageBox.Show(exc.Message);
                    return;
                }

                // After a save the name box shows the new file name, and its folder becomes the
                // start of the next save dialog.
                System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog_Sequence.FileName);
                this.textBox_SEQ_SequenceName.Text = fi.Name;
                Settings.Default.SEQ_Save = fi.DirectoryName;

            }
            debugLogger.Write("Sequence table saved in file " + this.textBox_SEQ_SequenceName.Text);
        }

        //***********************************************************************//
        //********************END BUTTONS AND CONTROL ELEMENTS*******************//
        //***********************************************************************//


        //***********************************************************************//
        //
        //                EDSDK HANDLER (EVENTHANDLER)
        //
        //***********************************************************************//
        public void photoSEQReadyHandler(nint directoryItem)
        {
            // Each callback gets a worker thread of its own, so the caller returns before the
            // download starts.
            System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(photoSEQ);
            System.Threading.Thread thread = new System.Threading.Thread(ts);
            // photocount counts frames still being processed; it is raised here on the calling
            // thread and lowered at the end of photoSEQ. Only the frame that raises it from 0 to 1
            // gets updateGUI true: if a second frame arrives while the first is still working, the
            // counter goes to 2 and that frame is saved without dithering or preview.
            thread.Start(new AJTDefinitions.threadParameter(directoryItem, ((++photocount == 1) ? true : false)));
        }

        private void photoSEQ(System.Object tp)
        {
            // The target folder is read from the settings for every frame.
            string picPath = Settings.Default.SEQ_Path;
            string savedFilename = "";

            debugLogger.Write("Photo ready handler called. Downloading image.");

            //check whether it is needed 
            if ((this.checkBox_Dither.Checked) && (((AJTDefinitions.threadParameter)tp).updateGUI == true))
            {
                this.label_PHDStatus.Text = "PHD: dithering";

                debugLogger.Write("Start PHD dithering.");
                try
                {
                    this.phdControl.phdDither();
                }
                catch (System.Exception)
                {
                    this.label_PHDStatus.Text = "PHD: connection lost";
                    this.checkBox_Dither.Checked = false;
                }
            }

            try //get image
            {
                string tvStr = "";
                string avStr = "";
                string isoStr = "";
                string dateStr = "";
                string tempStr = "";
                string timeStr = "";
                string flString = "";
                string rotString = "";
                uint lensFocalLength;


                // With IncludeValues unchecked, the Tv, Av and ISO parts stay empty in the file
                // name.
                if (this.checkBox_SEQ_IncludeValues.Checked)
                {

                    // In bulb, by mode or by Tv value, the name takes the exposure seconds of the
                    // current sequence entry padded to three digits, e.g. 30 becomes "030" and 5
                    // becomes "005"; otherwise it takes the Description text of the Tv enum
                    // member.
                    if ((ModeValue == AEMODE_BULB) || (TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb))
                    { tvStr = seqActualEntry.TvBulb.ToString("000"); }
                    else { tvStr = this.GetDescription((EDSDKDefs.TvDefs)TvValue); }

                    // An Av value of 0 leaves the aperture part empty.
                    if (AvValue > 0)
                    { avStr = this.GetDescription((EDSDKDefs.AvDefs)AvValue); }

                    isoStr = this.GetDescription((EDSDKDefs.ISODefs)IsoValue);

                }

                // The date part comes from StartDate, not from the clock at download time.
                if (this.checkBox_SEQ_WithDate.Checked)
                { dateStr = this.StartDate; }

                // The time part is hours, minutes and seconds, two digits each, e.g. 21:05:09
                // gives "210509".
                if (this.checkBox_SEQ_WithTime.Checked)
                { timeStr = System.DateTime.Now.TimeOfDay.Hours.ToString("00") + System.DateTime.Now.TimeOfDay.Minutes.ToString("00") + System.DateTime.Now.TimeOfDay.Seconds.ToString("00"); }

                //Download captured image from Camera and save it in path
                savedFilename = Cam.downloadPhoto(((AJTDefinitions.threadParameter)tp).directoryItem, picPath, "", "", "", "", "", "", "", "", checkBox_SEQ_CreateSubdirs.Checked, AvValue, out lensFocalLength);

                //read out FL of the images ?
                if ((this.checkbox_readOutFL.Checked) && (lensFocalLength != 0))
                {
                    // The text box is updated before the focal length part of the name is read
                    // below, so a read-out value goes into the same file name.
                    this.textBox_TelescopeFocalLength.Text = lensFocalLength.ToString();
                    this.calculateCamFov((int)lensFocalLength);
                }

                // An empty focal length box leaves that part of the name out.
                if ((checkbox_SEQ_FocalLength.Checked) && (textBox_TelescopeFocalLength.Text != string.Empty))
                { flString = textBox_TelescopeFocalLength.Text; }

                // The crosshair rotation value is used as the rotation part of the name.
                if (checkbox_SEQ_RotAngle.Checked)
                { rotString = numericUpDown_RotateCrosshair.Value.ToString(); }

                //get temperature
                tempStr = exif.getTemp(savedFilename);
                if (tempStr != "")
                { label_Temperature.Text = tempStr + " °C"; }
                else { label_Temperature.Text = tempStr + "n/a"; }

                // Clearing it after the label update drops the temperature from both the file name
                // and the information file.
                if (!this.checkBox_SEQ_Temperature.Checked)
                { tempStr = ""; }

                //rename picture if information is needed
                savedFilename = Cam.renamePhoto(picPath, savedFilename, dateStr,
                                timeStr, this.textBox_SEQ_Object.Text, tvStr, avStr, isoStr, tempStr, flString, rotString,
                                seqActualEntry.Type, checkBox_SEQ_CreateSubdirs.Checked);

                this.textBox_Preview_Filename.Text = savedFilename;

                //save shot information in file
                if (this.checkBox_SEQ_SaveInformation.Checked)
                {
                    // The exposure strings are rebuilt here because they stay empty when the
                    // values are not included in the file name, while the information file always
                    // gets them.
                    if ((ModeValue == AEMODE_BULB) || (TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb))
                    { tvStr = seqActualEntry.TvBulb.ToString("000"); }
                    else { tvStr = this.GetDescription((EDSDKDefs.TvDefs)TvValue); }

                    if (AvValue > 0)
                    { avStr = this.GetDescription((EDSDKDefs.AvDefs)AvValue); }

                    isoStr = this.GetDescription((EDSDKDefs.ISODefs)IsoValue);

                    // {0:d} and {0:T} give the current culture's short date and long time.
                    MireRo.WriteShotInfoToFile(savedFilename, String.Format("{0:d}", System.DateTime.Now), String.Format("{0:T}", System.DateTime.Now), tvStr, avStr, isoStr, tempStr);

                    // closeInformationFile asks for the information file to be closed after this
                    // write; the flag is reset so the next write does not close it again.
                    if (closeInformationFile == true)
                    {
                        MireRo.CloseInformationFile();
                        closeInformationFile = false;
                    }
                }

                // The preview code below catches only FileNotFoundException, which is how a
                // missing imaging assembly shows up; any other decoding or encoding error falls
                // through to the outer catch, which reports the picture as unreadable.
                System.IO.FileInfo fi = new System.IO.FileInfo(savedFilename);
                // The preview is made with WPF imaging in a delegate of its own: where WPF is
                // missing (Mono) loading it fails there, and the photo stays saved without preview.
                try { new Action(delegate {
                // DelayCreation defers decoding until a frame or the preview is requested.
                System.Windows.Media.Imaging.BitmapDecoder bmpDecoder = System.Windows.Media.Imaging.BitmapDecoder.Create(new System.Uri(savedFilename), System.Windows.Media.Imaging.BitmapCreateOptions.DelayCreation, System.Windows.Media.Imaging.BitmapCacheOption.None);
                using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                {
                    System.Windows.Media.Imaging.BitmapEncoder encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();

                    // The extension tests are exact and case-sensitive: only ".CR2" and ".JPG" add
                    // a frame to the encoder.
                    if (fi.Extension == ".CR2")
                    {
                        // useRaw decodes the full raw frame; otherwise the embedded preview image
                        // of the raw file is used.
                        if (this.useRaw == true)
                        {
                            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Frames[0]));
                        }
                        else { encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Preview)); }
                    }
                    if (fi.Extension == ".JPG")
                    {
                        encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Frames[0]));
                    }
                    // The frame is written as BMP into memory so System.Drawing can load it as an
                    // Image for the WinForms controls.
                    encoder.Save(memory);
                    System.Drawing.Image bitmap = System.Drawing.Image.FromStream(memory);

                    // A width of 0 means the coordinate system has not been filled yet; it is
                    // fetched once here and reused for later frames.
                    if (this.coordinateSystem.width == 0)
                    { GetCoordinateSystem(out this.coordinateSystem); }

                    // Frames without updateGUI are still decoded above but touch no view.
                    if (((AJTDefinitions.threadParameter)tp).updateGUI)
                    {
                        // lastSingleShot is scaled to the coordinate system size, and the other
                        // views are scaled from it rather than from the full image.
                        this.lastSingleShot = Helper.HelperClass.ResizeBitmap(bitmap, this.coordinateSystem.width, this.coordinateSystem.height);

                        if ((this.LVShowPhoto == true) && (this.comboBox_LVPicSource.SelectedIndex == 3))
                        { this.loadPhoto = 1; }

                        // With the quality check tab set to source index 2, the shot is handed to
                        // it as a Bitmap.
                        if (this.comboBox_QC_PicSource.SelectedIndex == 2)
                        {
                            set_QC_Tab((System.Drawing.Bitmap)this.lastSingleShot, true);
                        }

                        this.pictureBox_SIS_Preview.SetPicture(Helper.HelperClass.ResizeBitmap(this.lastSingleShot, this.pictureBox_SIS_Preview.Width, this.pictureBox_SIS_Preview.Height));


                        //load saved image in image tab
                        if (this.comboBox_ImgPicSource.SelectedIndex == 2)
                        {
                            // The image tab gets a bitmap from CopyBitmap and the overview a
                            // scaled one; then the fit handler runs, the fit state is shown as on,
                            // and the file path is kept in imageTabLoadedFile.
                            this.imageTab.setImage(Helper.HelperClass.CopyBitmap(this.lastSingleShot));
                            this.image_ITab_Overview = Helper.HelperClass.ResizeBitmap(this.lastSingleShot, this.pictureBox_ITab_Overview.Width, this.pictureBox_ITab_Overview.Height);
                            this.pictureBox_ITab_Overview.SetPicture(this.image_ITab_Overview);
                            button_ITab_Fit_Click(this, new System.EventArgs());
                            this.button_ITab_Fit.BackColor = System.Drawing.Color.Green;
                            this.itab_ImageFit = true;
                            trackBar_ImageZoomLevel.Enabled = true;
                            this.imageTabLoadedFile = savedFilename;
                        }

                        //show image in preview window
                        if (this.checkBox_SEQPreviewWindow.Checked == true)
                        {
                            SEQPreviewWindow_SetImage(this.lastSingleShot);
                        }
                    }

                    // Dropping the references and forcing a collection releases decoder and
                    // encoder memory before the next frame arrives.
                    bmpDecoder = null;
                    encoder = null;
                    GC.Collect();
                }
                }).Invoke(); }
                catch (System.IO.FileNotFoundException e) { debugLogger.Write("No preview of " + savedFilename + ": " + e.Message); }

            }
            catch (System.Exception e)
            {
                // The whole exception is shown; the status strip then tells whether the download
                // failed (no file name yet) or only opening the saved picture did, with a codec
                // hint for .CR2 files.
                System.Windows.Forms.MessageBox.Show(e.ToString());
                if (savedFilename != "")
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(savedFilename);
                    if (fi.Extension == ".CR2")
                    {
                        errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't open picture " + savedFilename + ". Raw-Codec installed ?", System.Drawing.Color.Black);
                    }
                    else
                    {
                        errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't open picture " + savedFilename, System.Drawing.Color.Black);
                    }
                }
                else { errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't download and save picture from camera.", System.Drawing.Color.Black); }

                // The preview box falls back to QualarexScreen after any failure.
                this.pictureBox_SIS_Preview.SetPicture(this.QualarexScreen);
            }

            // The last outstanding frame clears the shot and bulb flags, which ends the processing
            // phase; the sequence goes on (stop_SEQ restores the previous tool state). The counter
            // is clamped at 0 so a stray extra decrement cannot leave it negative.
            if ((--photocount) <= 0)
            {
                this.shotActive = false;
                if (bulbActive == true)
                { this.bulbActive = false; }
                this.loadPhoto = 1;
                photocount = 0;
            }
        }
        //***********************************************************************//
        //********************END EDSDK HANDLER (EVENTHANDLER)*******************//
        //***********************************************************************//

        //***********************************************************************//
        //
        //                EDSDK PROPERTY HANDLER (EVENTHANDLER)
        //
        //***********************************************************************//
        public void tvHasChangedHandler()
        {
            // If reading the Tv fails, the message is shown and "n/a" is assigned to both lists
            // instead.
            string tvStr = "n/a";

            //look for and remove the event of comboBox_TV
            this.comboBox_SIS_TV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_TV_SelectedIndexChanged);
            this.comboBox_LV_TV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_TV_SelectedIndexChanged);
            // The Av list is rebuilt below; its new data source would send the first Av to the camera.
            this.comboBox_LV_AV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);

            try
            {
                tvStr = Cam.GetTv(out TvValue);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            this.comboBox_SIS_TV.SelectedItem = tvStr;
            this.comboBox_LV_TV.SelectedItem = tvStr;

            // Bulb mode or a Tv of Tv_Bulb enables the bulb seconds boxes; other values disable
            // them and rebuild the live view Av list.
            if ((ModeValue == AEMODE_BULB) || (TvValue == (uint)EDSDKDefs.TvDefs.Tv_Bulb))
            {
                this.textBox_SIS_BulbValue.Enabled = true;
                this.textBox_LV_BulbValue.Enabled = true;
            }
            else
            {
                this.textBox_SIS_BulbValue.Enabled = false;
                this.textBox_LV_BulbValue.Enabled = false;

                this.enablecomboBox_AV_LiveView();
            }

            //back add of eventhanler
            this.comboBox_SIS_TV.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_TV_SelectedIndexChanged);
            this.comboBox_LV_TV.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_TV_SelectedIndexChanged);
            this.comboBox_LV_AV.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);

            debugLogger.Write("Tv value has changed by camera");
        }

        public void isoHasChangedHandler()
        {
            // Same detach, read, select and reattach order as the Tv handler, for the ISO lists.
            string isoStr = "n/a";

            //look for and remove the event of comboBox_ISO
            this.comboBox_SIS_ISO.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_ISO_SelectedIndexChanged);
            this.comboBox_LV_ISO.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_ISO_SelectedIndexChanged);

            try
            {
                isoStr = Cam.GetISO(out IsoValue);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            this.comboBox_SIS_ISO.SelectedItem = isoStr;
            this.comboBox_LV_ISO.SelectedItem = isoStr;

            //back add of eventhanler
            this.comboBox_SIS_ISO.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_ISO_SelectedIndexChanged);
            this.comboBox_LV_ISO.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_ISO_SelectedIndexChanged);
            debugLogger.Write("ISO value has changed by camera");
        }

        public void avHasChangedHandler()
        {
            // Same pattern for the aperture; the AvValue read here is what the photo handlers and
            // the mode switch test against 0.
            string avStr = "n/a";

            //look for and remove the event of comboBox_AV
            this.comboBox_SIS_AV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_AV_SelectedIndexChanged);
            this.comboBox_LV_AV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);

            try
            {
                avStr = Cam.GetAv(out AvValue);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            this.comboBox_SIS_AV.SelectedItem = avStr;
            this.comboBox_LV_AV.SelectedItem = avStr;

            //back add of eventhanler
            this.comboBox_SIS_AV.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_AV_SelectedIndexChanged);
            this.comboBox_LV_AV.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);
            debugLogger.Write("Av value has changed by camera");
        }

        public void iqHasChangedHandler()
        {
            // Same pattern for image quality; the single shot and sequence format lists both show
            // the camera's value.
            string iqStr = "n/a";

            //look for and remove the event of comboBox_Format
            this.comboBox_SIS_Format.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_Format_SelectedIndexChanged);
            this.comboBox_SEQ_Format.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SEQ_Format_SelectedIndexChanged);

            try
            {
                iqStr = Cam.GetImageQuality(out IQValue);
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }
            this.comboBox_SIS_Format.SelectedItem = iqStr;
            this.comboBox_SEQ_Format.SelectedItem = iqStr;

            //back add of eventhanler
            this.comboBox_SIS_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_Format_SelectedIndexChanged);
            this.comboBox_SEQ_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_SEQ_Format_SelectedIndexChanged);
            debugLogger.Write("Format value has changed by camera");
        }


        public void modeHasChangedHandler()
        {
            // Mode events that arrive before the camera is connected are ignored, so nothing is
            // read from a camera without a session.
            if (this.StatusAstroTools == AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected)
            {
                debugLogger.Write("Mode has changed handler called before EOS connected. Return");
                return;
            }

            // All eight list handlers are detached because the mode branches below rebuild and
            // reselect these lists; they are added back after the try, even when it failed.
            this.comboBox_SIS_TV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_TV_SelectedIndexChanged);
            this.comboBox_SIS_AV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_AV_SelectedIndexChanged);
            this.comboBox_LV_AV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);
            this.comboBox_SIS_ISO.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_ISO_SelectedIndexChanged);
            this.comboBox_LV_ISO.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_ISO_SelectedIndexChanged);
            this.comboBox_LV_TV.SelectedIndexChanged -= new System.EventHandler(this.comboBox_LV_TV_SelectedIndexChanged);

            this.comboBox_SIS_Format.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SIS_Format_SelectedIndexChanged);
            this.comboBox_SEQ_Format.SelectedIndexChanged -= new System.EventHandler(this.comboBox_SEQ_Format_SelectedIndexChanged);

            // Live view is ended before the controls are reconfigured for the new mode.
            Cam.setLVflag(false); //end live view

            try
            {

                this.textBox_SIS_CameraMode.Text = Cam.GetMode(out this.ModeValue);
                debugLogger.Write("Mode has changed handler called with mode " + ModeValue.ToString());
                // Per mode: bulb disables the Tv list but enables the bulb value and bulb column;
                // manual enables Tv and bulb; Av mode turns the Tv controls off; Tv mode turns the
                // Av controls off; other modes turn both off. In each branch ISO is enabled, the
                // Av sequence column follows AvValue > 0 where Av is allowed, and the format list
                // is enabled unless the camera is one of the three listed models.
                switch (this.ModeValue)
                {
                    case AEMODE_BULB:
                        this.disablecomboBox_TV();
                        this.enablecomboBox_TVBulbValue();
                        this.sequenceTable.disable_TVColumn(this.ModeValue, this.TvPropertiesStrings);
                        this.sequenceTable.enable_TVBulbColumn();
                        enablecomboBox_AV();
                        this.enablecomboBox_AV_LiveView();
                        this.enablecomboBox_TV_LiveView();

                        if (AvValue > 0)
                        {
                            this.sequenceTable.enable_AVColumn(this.ModeValue, this.AvPropertiesStrings);
                        }
                        else { sequenceTable.disable_AVColumn(this.ModeValue, this.AvPropertiesStrings); }

                        this.enablecomboBox_ISO();

                        if ((this.productName != CANON20D) && (this.productName != CANON5D) && (this.productName != CANON350D))
                        { this.enablecomboBox_Format(); }

                        break;

                    case AEMODE_MANUAL:
                        this.enablecomboBox_TV();
                        this.enablecomboBox_TVBulbValue();
                        this.sequenceTable.enable_TVColumn(this.ModeValue, this.TvPropertiesStrings);
                        this.sequenceTable.enable_TVBulbColumn();
                        this.enablecomboBox_AV();
                        this.enablecomboBox_TV_LiveView();
                        if (AvValue > 0)
                        {
                            this.enablecomboBox_AV_LiveView();
                            this.sequenceTable.enable_AVColumn(this.ModeValue, this.AvPropertiesStrings);
                        }
                        else { this.sequenceTable.disable_AVColumn(this.ModeValue, this.AvPropertiesStrings); }

                        this.enablecomboBox_ISO();

                        // 350 D, 20D, 5D has no raw format
                        if ((this.productName != CANON20D) && (this.productName != CANON5D) && (this.productName != CANON350D))
                        { this.enablecomboBox_Format(); }

                        break;

                    //disable TV
                    case AEMODE_AV:
                        this.disablecomboBox_TV();
                        this.disablecomboBox_TV_LiveView();
                        this.disablecomboBox_TVBulbValue();
                        this.sequenceTable.disable_TVColumn(this.ModeValue, this.TvPropertiesStrings);
                        this.sequenceTable.disable_TVBulbColumn();
                        this.enablecomboBox_AV();
                        if (AvValue > 0)
                        {
                            this.enablecomboBox_AV_LiveView();
                            this.sequenceTable.enable_AVColumn(this.ModeValue, this.AvPropertiesStrings);
                        }
                        else { this.sequenceTable.disable_AVColumn(this.ModeValue, this.AvPropertiesStrings); }

                        this.enablecomboBox_ISO();

                        // 350 D, 20D, 5D has no raw format
                        if ((this.productName != CANON20D) && (this.productName != CANON5D) && (this.productName != CANON350D))
                        { this.enablecomboBox_Format(); }

                        break;

                    //disable AV
                    case AEMODE_TV:
                        this.enablecomboBox_TV();
                        this.enablecomboBox_TVBulbValue();
                        this.enablecomboBox_TV_LiveView();
                        this.sequenceTable.enable_TVColumn(this.ModeValue, this.TvPropertiesStrings);
                        this.sequenceTable.disable_TVBulbColumn();
                        this.disablecomboBox_AV();
                        this.disablecomboBox_AV_LiveView();
                        this.sequenceTable.disable_AVColumn(this.ModeValue, this.AvPropertiesStrings);
                        this.enablecomboBox_ISO();

                        // 350 D, 20D, 5D has no raw format
                        if ((this.productName != CANON20D) && (this.productName != CANON5D) && (this.productName != CANON350D))
                        { this.enablecomboBox_Format(); }

                        break;

                    //disable TV and AV
                    default:
                        this.disablecomboBox_TV();
                        this.disablecomboBox_TV_LiveView();
                        this.disablecomboBox_TVBulbValue();
                        this.sequenceTable.disable_TVColumn(this.ModeValue, this.TvPropertiesStrings);
                        this.sequenceTable.disable_TVBulbColumn();
                        this.disablecomboBox_AV_LiveView();
                        this.disablecomboBox_AV();
                        this.sequenceTable.disable_AVColumn(this.ModeValue, this.AvPropertiesStrings);
                        this.enablecomboBox_ISO();

                        // 350 D, 20D, 5D has no raw format
                        if ((this.productName != CANON20D) && (this.productName != CANON5D) && (this.productName != CANON350D))
                        { this.enablecomboBox_Format(); }
                        break;
                }
            }

            catch (System.Exception e)
            {
                // A failure in any step is shown; the steps done before it stay in effect.
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }

            // Reattached outside the try, so a failed mode read still leaves the lists connected
            // to their handlers.
            this.comboBox_SIS_TV.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_TV_SelectedIndexChanged);
            this.comboBox_SIS_AV.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_AV_SelectedIndexChanged);
            this.comboBox_LV_AV.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_AV_SelectedIndexChanged);
            this.comboBox_SIS_ISO.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_ISO_SelectedIndexChanged);
            this.comboBox_LV_ISO.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_ISO_SelectedIndexChanged);
            this.comboBox_LV_TV.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_TV_SelectedIndexChanged);

            this.comboBox_SIS_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_SIS_Format_SelectedIndexChanged);
            this.comboBox_SEQ_Format.SelectedIndexChanged += new System.EventHandler(this.comboBox_SEQ_Format_SelectedIndexChanged);
        }


        //***********************************************************************//
        //********************END EDSDK PROPERTY HANDLER (EVENTHANDLER)**********//
        //***********************************************************************//


        //***********************************************************************//
        //
        //                SINGLE SHOT WINDOW PHOTOHANDLER
        //
        //***********************************************************************//
        public void photoSISReadyHandler(nint directoryItem)
        {
            // Same threading scheme as the sequence handler, with its own counter photoSIScount,
            // so single shots and sequence frames are counted apart.
            System.Threading.ParameterizedThreadStart ts = new System.Threading.ParameterizedThreadStart(photoSIS);
            System.Threading.Thread thread = new System.Threading.Thread(ts);
            thread.Start(new AJTDefinitions.threadParameter(directoryItem, ((++photoSIScount == 1) ? true : false)));
        }

        private void photoSIS(System.Object tp)
        {
            // Single shots go to SIS_Path without renaming, dithering, subfolders or an
            // information file.
            string picPath = Settings.Default.SIS_Path;
            string savedFilename = "";

            debugLogger.Write("Photo ready handler called. Downloading image.");
            try //get image
            {
                //Download captured image from Camera and save it in path
                uint lensFocalLength; string tempStr;

                savedFilename = Cam.downloadPhoto(((AJTDefinitions.threadParameter)tp).directoryItem, picPath, "", "", "", "", "", "", "", "", false, AvValue, out lensFocalLength);

                //get temperature
                tempStr = exif.getTemp(savedFilename);
                // Same temperature label rule as in photoSEQ; here the value is not used in the
                // file name.
                if (tempStr != "")
                { label_Temperature.Text = tempStr + " °C"; }
                else { label_Temperature.Text = tempStr + "n/a"; }

                //Set and show preview file
                this.textBox_Preview_Filename.Text = savedFilename;

                System.IO.FileInfo fi = new System.IO.FileInfo(savedFilename);

                System.IO.StreamReader reader = new System.IO.StreamReader(savedFilename);
                reader.Read();

                // The preview is made with WPF imaging in a delegate of its own: where WPF is
                // missing (Mono) it fails there, and the catch below shows the error.
                new Action(delegate {
                System.Windows.Media.Imaging.BitmapDecoder bmpDecoder = System.Windows.Media.Imaging.BitmapDecoder.Create(new System.Uri(savedFilename), System.Windows.Media.Imaging.BitmapCreateOptions.DelayCreation, System.Windows.Media.Imaging.BitmapCacheOption.None);
                using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
                {
                    System.Windows.Media.Imaging.BitmapEncoder encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();

                    if (fi.Extension == ".CR2")
                    {
                        if (this.useRaw == true)
                        {
                            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Frames[0]));
                        }
                        else { encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Preview)); }
                    }
                    if (fi.Extension == ".JPG")
                    { encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bmpDecoder.Frames[0])); }
                    encoder.Save(memory);

                    System.Drawing.Image bitmap = System.Drawing.Image.FromStream(memory);

                    if (((AJTDefinitions.threadParameter)tp).updateGUI)
                    {
                        this.lastSingleShot = Helper.HelperClass.ResizeBitmap(bitmap, this.coordinateSystem.width, this.coordinateSystem.height);
                        this.pictureBox_SIS_Preview.SetPicture(Helper.HelperClass.ResizeBitmap(this.lastSingleShot, this.pictureBox_SIS_Preview.Width, this.pictureBox_SIS_Preview.Height));

                        // Here the focal length is read out only for the frame that updates the
                        // GUI.
                        if ((this.checkbox_readOutFL.Checked) && (lensFocalLength != 0))
                        {
                            this.textBox_TelescopeFocalLength.Text = lensFocalLength.ToString();
                            this.calculateCamFov((int)lensFocalLength);
                        }

                        //load saved image in image tab
                        if (this.comboBox_ImgPicSource.SelectedIndex == 2)
                        {
                            // Same image tab update as in photoSEQ, without recording the loaded
                            // file path.
                            this.imageTab.setImage(Helper.HelperClass.CopyBitmap(this.lastSingleShot));
                            this.image_ITab_Overview = Helper.HelperClass.ResizeBitmap(this.lastSingleShot, this.pictureBox_ITab_Overview.Width, this.pictureBox_ITab_Overview.Height);
                            this.pictureBox_ITab_Overview.SetPicture(this.image_ITab_Overview);
                            button_ITab_Fit_Click(this, new System.EventArgs());
                            this.button_ITab_Fit.BackColor = System.Drawing.Color.Green;
                            this.itab_ImageFit = true;
                            trackBar_ImageZoomLevel.Enabled = true;
                        }
                    }

                    System.Threading.Thread.Sleep(500); //lets sleep before memorystream is closed, necessary for Preview of raw picture
                    bmpDecoder = null;
                    encoder = null;
                    GC.Collect();
                }
                }).Invoke();

                // Reached only when download and preview both succeeded, so the file info button
                // is enabled only for a readable picture.
                debugLogger.Write("Image saved in file " + savedFilename);
                button_GetFileInfo.Enabled = true;
            }

            catch (System.Exception)
            {
                // No message box here: the error goes to the status strip and the debug log, using
                // the same download-versus-open distinction as photoSEQ.
                if (savedFilename != "")
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(savedFilename);
                    if (fi.Extension == ".CR2")
                    {
                        errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't open picture " + savedFilename + ". Raw-Codec installed ?", System.Drawing.Color.Black);
                        debugLogger.Write("Couldn't open picture " + savedFilename);
                    }
                    else
                    {
                        errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't open picture " + savedFilename, System.Drawing.Color.Black);
                        debugLogger.Write("Couldn't open picture " + savedFilename);
                    }
                }
                else
                {
                    errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Couldn't download and save picture from camera.", System.Drawing.Color.Black);
                    debugLogger.Write("Couldn't download and save picture from camera.");
                }
                this.pictureBox_SIS_Preview.SetPicture(this.QualarexScreen);
            }

            // When the last outstanding single shot is done, the counter is reset, the shot and
            // bulb flags are cleared and the previous tool status is restored.
            if ((--photoSIScount) <= 0)
            {
                photoSIScount = 0;
                this.shotActive = false;
                if (bulbActive == true)
                {
                    this.bulbActive = false;
                }
                this.loadPhoto = 1;
                this.recover_LastAstroToolStatus();
            }
        }
        //***********************************************************************//
        //********************END SINGLE SHOT WINDOW PHOTOHANDLER****************//
        //***********************************************************************//



        //***********************************************************************//
        //
        //                  EDSDK COM ERROR AND SHUTDOWNHANDLER
        //
        //***********************************************************************//
        private void shutdownHandler()
        {
            // A lost connection is handled in two ways, depending on batteryChangeMode.
            debugLogger.Write("Shutdown handler called");
            System.Media.SystemSounds.Beep.Play();

            if (this.batteryChangeMode == false)
            {
                // Outside battery change mode, the connect button's click handler is run and the
                // user is told the connection was lost.
                this.button_ConnectEOS_Click(this, new System.EventArgs());
                MessageBox.Show("Connection lost");
                errorHandler.writeStatusStrip(this.toolStripStatusLabel, "Connection lost", System.Drawing.Color.Black);
            }
            else
            {
                try
                {
                    // In battery change mode the property callbacks are unhooked by passing null,
                    // the battery and focal length timers are stopped and the session is closed;
                    // any error is ignored, and connectionLost records the state.
                    Cam.SetTvHasChangedHandler(null);
                    Cam.SetISOHasChangedHandler(null);
                    Cam.SetAvHasChangedHandler(null);
                    Cam.SetModeHasChangedHandler(null);

                    this.BatteryTimer.Stop();
                    this.ObjectiveGetFLTimer.Stop();
                    Cam.CloseCamSession();
                }
                catch (System.Exception )
                { }

                this.connectionLost = true;
            }
        }
        //***********************************************************************//
        //********************END EDSDK COM ERROR AND SHUTDOWNHANDLER************//
        //***********************************************************************//

        //***********************************************************************//
        //
        //                  TEXTBOX VALIDATE
        //
        //***********************************************************************//
        private void textbox_BulbValueHasChangedHandler(System.Object sender, System.EventArgs e)
        {
            // Text that is not an integer, or is 0 or negative, is replaced by "1": "abc" and "-5"
            // both become "1", while "30" stays and sets ExposureTimeValue to 30.
            if ((!int.TryParse(((System.Windows.Forms.TextBox)sender).Text,
                out this.ExposureTimeValue)) || (this.ExposureTimeValue <= 0))
            {
                ((System.Windows.Forms.TextBox)sender).Text = "1";
            }

            // Whichever box was edited, both bulb boxes end up with the same text.
            this.textBox_SIS_BulbValue.Text = ((System.Windows.Forms.TextBox)sender).Text;
            this.textBox_LV_BulbValue.Text = ((System.Windows.Forms.TextBox)sender).Text;
        }


        //***********************************************************************//
        //********************END TEXTBOX VALIDATE*******************************//
        //***********************************************************************//

        public string GetDescription(System.Enum val)
        {
            // A value with no named member, such as an undefined number, has no matching field and
            // returns its ToString text.
            var field = val.GetType().GetField(val.ToString());
            if (field == null)
                return val.ToString();
            var attributeArray =
                (System.ComponentModel.DescriptionAttribute[])field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            // Without a Description attribute the member name itself is returned.
            return (attributeArray.Length > 0) ? attributeArray[0].Description : val.ToString();
        }


        //***********************************************************************//
        //
        //                   EDSDK-Property User Control Values
        //***********************************************************************//

        private void enablecomboBox_ISO()
        {
            // The numeric codes and their display strings are read from the camera, then the
            // current ISO, so the current value can be selected once the lists are bound.
            Cam.GetProperties((uint)EDSDKDefs.PropertyID.ISOSpeed, out this.ISOProperties);
            Cam.GetPropertiesStrings((uint)EDSDKDefs.PropertyID.ISOSpeed, out this.ISOPropertiesStrings);
            string isoStr = Cam.GetISO(out this.IsoValue);
            // Both ISO lists are bound to the same array.
            this.comboBox_SIS_ISO.DataSource = this.ISOPropertiesStrings;
            this.comboBox_LV_ISO.DataSource = this.ISOPropertiesStrings;

            // The sequence table receives the same list so its ISO column offers the camera's
            // values; set_ISONames at the end also gets the current mode.
            sequenceTable.SetISOValues(ref this.ISOPropertiesStrings);
            this.comboBox_SIS_ISO.SelectedItem = isoStr;
            this.comboBox_SIS_ISO.Enabled = true;
            this.comboBox_LV_ISO.SelectedItem = isoStr;
            this.comboBox_LV_ISO.Enabled = true;

            this.sequenceTable.set_ISONames(this.ModeValue, this.ISOPropertiesStrings);
        }

        private void disablecomboBox_ISO()
        {
            // When disabled, each ISO list holds only the camera's current value, so it still
            // shows the setting but offers no other choice.
            this.ISOPropertiesStrings = new string[1];
            this.ISOPropertiesStrings[0] = Cam.GetISO(out this.IsoValue);
            this.comboBox_SIS_ISO.DataSource = this.ISOPropertiesStrings;
            this.comboBox_SIS_ISO.Enabled = false;
            this.comboBox_LV_ISO.DataSource = this.ISOPropertiesStrings;
            this.comboBox_LV_ISO.Enabled = false;
        }

        private void enablecomboBox_TV()
        {
            // Tv codes come from GetPropertiesTV rather than GetProperties; only the single shot
            // Tv list is rebound here, and the bulb box is enabled whatever the mode.
            Cam.GetPropertiesTV((uint)EDSDKDefs.PropertyID.Tv, out this.TvProperties);
            Cam.GetPropertiesStrings((uint)EDSDKDefs.PropertyID.Tv, out this.TvPropertiesStrings);
            this.comboBox_SIS_TV.DataSource = this.TvPropertiesStrings;

            // The table gets the Tv strings before the current Tv is read and selected.
            sequenceTable.SetTVValues(ref this.TvPropertiesStrings);
            string tvStr = Cam.GetTv(out this.TvValue);

            this.comboBox_SIS_TV.SelectedItem = tvStr;
            this.comboBox_SIS_TV.Enabled = true;
            this.textBox_SIS_BulbValue.Enabled = true;
        }

    }
}
