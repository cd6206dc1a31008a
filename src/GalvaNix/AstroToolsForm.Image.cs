using System;
using System.Drawing;
using System.Windows.Forms;
using Helper;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        #region Image tab: picture, view and zoom

        /// <summary>
        /// "Get Pic": takes the picture named by comboBox_ImgPicSource (Last shot, File, Sequence
        /// Auto, Demo) into the Image tab, as button_QC_GetPic_Click does for the QC tab. The File
        /// entry goes through ITabLoadFile.
        /// </summary>
        private void button_ITabGetFromPreview_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            switch (comboBox_ImgPicSource.SelectedIndex)
            {
                case 0: // last one shot
                    if (lastSingleShot == null)
                    {
                        MessageBox.Show("Take picture first");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    imageTabLoadedFile = textBox_Preview_Filename.Text;
                    ITabSetPicture(lastSingleShot);
                    break;
                case 1: // Load file
                    // ITabLoadFile replaces the stored image only when a file was read, so a new
                    // image object tells that the tab holds the chosen file.
                    Image before = imageTab.getImage();
                    ITabLoadFile("");
                    if (imageTab.getImage() != before)
                    {
                        imageTabLoadedFile = imageTab.getImagePath();
                        ITabResetFlips();
                    }
                    break;
                case 2: // Sequence
                    MessageBox.Show("Please start Sequence. Image will be updated automatically");
                    break;
                case 3: // Sample
                    imageTabLoadedFile = "";
                    ITabSetPicture(Properties.Resources.demo_pic);
                    break;
            }

            if (imageTabLoadedFile != "")
                enable_button(button_Img_GetPicInfo);
            else
                disable_button(button_Img_GetPicInfo);
            // Sequence Auto brings its pictures later; the solver reports an empty image itself.
            if (imageTab.ExistImageRef() || comboBox_ImgPicSource.SelectedIndex == 2)
                enable_button(button_iTab_Solve);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Puts a picture that is already in memory into the Image tab the way ITabLoadFile does
        /// with a file: stored image, overview, fit view, overlays and the field of view of the
        /// session's focal length.
        /// </summary>
        private void ITabSetPicture(Image source)
        {
            imageTab.setImage(HelperClass.CopyBitmap(source));
            image_ITab_Overview = HelperClass.ResizeBitmap(source, pictureBox_ITab_Overview.Width, pictureBox_ITab_Overview.Height);
            pictureBox_ITab_Overview.SetPicture(image_ITab_Overview);
            ITabResetFlips();
            button_ITab_Fit_Click(this, new EventArgs());
            trackBar_ImageZoomLevel.Enabled = true;
            try
            {
                numericUpDown_ITab_FocalLength.Value = Convert.ToInt32(textBox_TelescopeFocalLength.Text);
            }
            catch (Exception)
            {
            }
            // Called by hand as well: an unchanged value raises no event, and the field of view
            // and overlays must follow the new picture.
            numericUpDown_FocalLength_ValueChanged(this, new EventArgs());
        }

        /// <summary>
        /// A new picture is not flipped: the flip buttons lose their highlight.
        /// </summary>
        private void ITabResetFlips()
        {
            imageFlippedHorizontal = false;
            imageFlippedVertical = false;
            button_ITab_FlipHorizontal.SetNotActive();
            button_ITab_FlipVertical.SetNotActive();
        }

        /// <summary>
        /// Shows the stored picture (the copy with the overlays) in the current view: the whole
        /// picture in fit mode, else the part under the overview's zoom frame.
        /// </summary>
        private void ITabShowImage()
        {
            if (!imageTab.ExistImageRef())
                return;
            if (itab_ImageFit)
                imageTab.fitImage(pictureBox_Image);
            else
                imageTab.zoomImage(pictureBox_Image, (int)(imageZoomFrame.X * ((double)imageTab.loadedImage.Width / (double)pictureBox_ITab_Overview.Width)), (int)(imageZoomFrame.Y * ((double)imageTab.loadedImage.Height / (double)pictureBox_ITab_Overview.Height)), this.imageZoomLevel);
        }

        /// <summary>
        /// Saves the picture with its overlays; ImageTab.saveImage asks for the file name.
        /// </summary>
        private void button_ITab_SaveFile_Click(object sender, EventArgs e)
        {
            if (!imageTab.ExistImageRefCommented())
                return;
            try
            {
                string file = imageTab.saveImage("", Properties.Settings.Default.LastImagePath);
                if (file != null)
                    debugLogger.Write("Image tab: picture saved to " + file);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button_ITab_FlipHorizontal_Click(object sender, EventArgs e)
        {
            if (!imageTab.ExistImageRef())
                return;
            imageTab.flipHorizontal();
            imageFlippedHorizontal = !imageFlippedHorizontal;
            if (imageFlippedHorizontal)
                button_ITab_FlipHorizontal.SetActive();
            else
                button_ITab_FlipHorizontal.SetNotActive();
            ITabFlipped();
        }

        private void button_ITab_FlipVertical_Click(object sender, EventArgs e)
        {
            if (!imageTab.ExistImageRef())
                return;
            imageTab.flipVertical();
            imageFlippedVertical = !imageFlippedVertical;
            if (imageFlippedVertical)
                button_ITab_FlipVertical.SetActive();
            else
                button_ITab_FlipVertical.SetNotActive();
            ITabFlipped();
        }

        /// <summary>
        /// After a flip the overview is made again from the flipped picture, and the overlays are
        /// drawn anew so that their text is not mirrored.
        /// </summary>
        private void ITabFlipped()
        {
            image_ITab_Overview = HelperClass.ResizeBitmap(imageTab.getImage(), pictureBox_ITab_Overview.Width, pictureBox_ITab_Overview.Height);
            checkBox_ITab_Coordinates_CheckedChanged(this, new EventArgs());
            if (itab_ImageFit)
                pictureBox_ITab_Overview.SetPicture(image_ITab_Overview);
            else
                Draw_ImageZoomFrame();
        }

        /// <summary>
        /// Zoom track bar: value 10 (100 %) is the fit view, up to 100 (1000 %). The zoomed part is
        /// centred on the point last chosen in the overview or the picture.
        /// </summary>
        private void trackBar_ImageZoomLevel_Scroll(object sender, EventArgs e)
        {
            if (!imageTab.ExistImageRef())
                return;
            imageZoomLevel = trackBar_ImageZoomLevel.Value / 10.0d;
            label_imageZoomLevel.Text = (trackBar_ImageZoomLevel.Value * 10).ToString() + "%";
            if (trackBar_ImageZoomLevel.Value == trackBar_ImageZoomLevel.Minimum)
            {
                button_ITab_Fit_Click(sender, e);
                return;
            }
            itab_ImageFit = false;
            button_ITab_Fit.SetNotActive();
            GetImageZoomFramePositionRelative(imageZoomPoint);
            ITabShowImage();
            Draw_ImageZoomFrame();
        }

        /// <summary>
        /// Back to 100 %: the zoom point goes to the middle of the overview, the frame covers it
        /// whole and the overview is shown without the frame.
        /// </summary>
        private void Reset_ImageZoomFrame()
        {
            trackBar_ImageZoomLevel.Value = trackBar_ImageZoomLevel.Minimum;
            imageZoomLevel = trackBar_ImageZoomLevel.Value / 10.0d;
            label_imageZoomLevel.Text = (trackBar_ImageZoomLevel.Value * 10).ToString() + "%";
            imageZoomPoint = new Point(pictureBox_ITab_Overview.Width / 2, pictureBox_ITab_Overview.Height / 2);
            GetImageZoomFramePositionRelative(imageZoomPoint);
            if (image_ITab_Overview != null)
                pictureBox_ITab_Overview.SetPicture(image_ITab_Overview);
        }

        /// <summary>
        /// Sets imageZoomFrame from a point of the overview: X and Y are the frame's centre (as
        /// zoomImage and HelperClass.Draw_Frame read them), the size is the overview divided by
        /// the zoom level. The centre is held so that the frame keeps ITABFRAMEBOUND pixels inside
        /// the overview, as the live view keeps its zoom frame 5 pixels inside the picture.
        /// </summary>
        private void GetImageZoomFramePositionRelative(Point position)
        {
            int frameWidth = (int)(pictureBox_ITab_Overview.Width / imageZoomLevel);
            int frameHeight = (int)(pictureBox_ITab_Overview.Height / imageZoomLevel);
            int x, y;

            imageZoomPoint = position;

            x = position.X - frameWidth / 2 > ITABFRAMEBOUND ?
                    position.X : frameWidth / 2 + ITABFRAMEBOUND;
            x = x + frameWidth / 2 < pictureBox_ITab_Overview.Width - ITABFRAMEBOUND ?
                    x : pictureBox_ITab_Overview.Width - frameWidth / 2 - ITABFRAMEBOUND;

            y = position.Y - frameHeight / 2 > ITABFRAMEBOUND ?
                    position.Y : frameHeight / 2 + ITABFRAMEBOUND;
            y = y + frameHeight / 2 < pictureBox_ITab_Overview.Height - ITABFRAMEBOUND ?
                    y : pictureBox_ITab_Overview.Height - frameHeight / 2 - ITABFRAMEBOUND;

            imageZoomFrame = new Rectangle(x, y, frameWidth, frameHeight);
        }

        /// <summary>
        /// Shows the overview with the white zoom frame over the part the picture box shows.
        /// </summary>
        private void Draw_ImageZoomFrame()
        {
            if (image_ITab_Overview == null)
                return;
            Bitmap overview = HelperClass.CopyBitmap(image_ITab_Overview);
            Graphics g = Graphics.FromImage(overview);
            Draw_Frame(g, penWhite, new Rectangle(imageZoomFrame.X - imageZoomFrame.Width / 2, imageZoomFrame.Y - imageZoomFrame.Height / 2, imageZoomFrame.Width, imageZoomFrame.Height));
            g.Dispose();
            pictureBox_ITab_Overview.SetPicture(overview);
        }

        /// <summary>
        /// Turns a point of the shown picture (mouse position plus POINTEROFFSET, as the live
        /// view counts it) into a pixel of the stored picture.
        /// </summary>
        private Point ITabViewToImage(Point viewPoint)
        {
            Size size = imageTab.getImageSize();
            if (itab_ImageFit)
            {
                return new Point((int)(viewPoint.X * ((double)size.Width / pictureBox_Image.Width)),
                                 (int)(viewPoint.Y * ((double)size.Height / pictureBox_Image.Height)));
            }
            // In zoom the box shows the part of size / zoom level around the frame's centre.
            double partWidth = size.Width / imageZoomLevel;
            double partHeight = size.Height / imageZoomLevel;
            double centerX = imageZoomFrame.X * ((double)size.Width / pictureBox_ITab_Overview.Width);
            double centerY = imageZoomFrame.Y * ((double)size.Height / pictureBox_ITab_Overview.Height);
            return new Point((int)(centerX - partWidth / 2 + viewPoint.X * partWidth / pictureBox_Image.Width),
                             (int)(centerY - partHeight / 2 + viewPoint.Y * partHeight / pictureBox_Image.Height));
        }

        /// <summary>
        /// Sky position of the pixel "to" of the stored picture when the pixel "from" holds the
        /// picture's centre position (iTabAscomInfos), with the picture's rotation and resolution,
        /// by the form's getCoordinates. False while the picture has no position or resolution.
        /// </summary>
        private bool ITabGetCoordinates(Point from, Point to, out double ra, out double dec)
        {
            double alpha, deltaRaSeconds, deltaDecSeconds;
            Size size = imageTab.getImageSize();
            ra = 0.0;
            dec = 0.0;
            if (iTabAscomInfos.rightasc == 0 || iTabFOVinfos.ResolutionPerPixelDouble == 0 || size.Width == 0)
                return false;
            getCoordinates(out ra, out dec, out alpha, out deltaRaSeconds, out deltaDecSeconds, from, to,
                           iTabRotateAngle, iTabAscomInfos, (double)coordinateSystem.width / (double)size.Width, iTabFOVinfos.ResolutionPerPixelDouble);
            return true;
        }

        #endregion

        #region Image tab: overlays

        /// <summary>
        /// Reads the picture's centre position from the RA/DEC fields into iTabAscomInfos; the
        /// signs, hemisphere and inversions are those of the telescope's infos.
        /// </summary>
        private void ITabReadCoordinates()
        {
            iTabAscomInfos.rightasc = HelperClass.getRaDouble((int)numericUpDown_ITab_raHour.Value, (int)numericUpDown_ITab_raMinutes.Value, (int)numericUpDown_ITab_raSeconds.Value);
            iTabAscomInfos.dec = HelperClass.getDecDouble((int)numericUpDown_ITab_decDegrees.Value, (int)numericUpDown_ITab_decMinutes.Value, (int)numericUpDown_ITab_decSeconds.Value);
            iTabAscomInfos.rightascString = HelperClass.getStringRA(iTabAscomInfos.rightasc);
            iTabAscomInfos.decString = HelperClass.getStringDEC(iTabAscomInfos.dec);
            iTabAscomInfos.objectName = textbox_ImgObject.Text;
            iTabAscomInfos.siteNorthSouth = ascomInfos.siteNorthSouth;
            iTabAscomInfos.invertRA = ascomInfos.invertRA;
            iTabAscomInfos.invertDEC = ascomInfos.invertDEC;
        }

        /// <summary>
        /// Writes a position into the RA/DEC fields, split as clearPhotoToolStripMenuItem_Click
        /// splits it (a southern declination gives negative parts).
        /// </summary>
        private void ITabSetCoordinates(double ra, double dec)
        {
            numericUpDown_ITab_raHour.Value = HelperClass.getHour(ra);
            numericUpDown_ITab_raMinutes.Value = HelperClass.getMinute(ra);
            numericUpDown_ITab_raSeconds.Value = HelperClass.getSecond(ra);
            numericUpDown_ITab_decDegrees.Value = HelperClass.getDegree(dec);
            numericUpDown_ITab_decMinutes.Value = HelperClass.getMinute(dec);
            numericUpDown_ITab_decSeconds.Value = HelperClass.getSecond(dec);
        }

        /// <summary>
        /// Draws the overlays of the Image tab anew: the picture's position from the RA/DEC fields,
        /// rotation and field of view of the tab, then grid (Coordinate Grid), objects (Objects),
        /// information and coordinates (Infos) on a fresh copy of the picture, which is shown.
        /// Raised by the Objects and RA,DEC check boxes and by the R button, and called whenever
        /// the picture or the field of view changes.
        /// </summary>
        private void checkBox_ITab_Coordinates_CheckedChanged(object sender, EventArgs e)
        {
            ITabReadCoordinates();
            if (!imageTab.ExistImageRef())
                return;

            Cursor.Current = Cursors.WaitCursor;
            imageTab.initImageRefCommented(imageTab.getImage());
            Image img = imageTab.getImageCommented();

            MIRERO.GARRADOR_InformationStruct information = infos;
            if (textbox_ImgObject.Text != "")
                information.Object = textbox_ImgObject.Text;

            // The fonts are scaled with the fit view, so the text reads at the live view's size.
            display.DrawCoordinatesInImage(img, iTabFOVinfos, iTabAscomInfos, information, iTabRotateAngle,
                checkBox_ITab_Infos.Checked, checkBox_ITab_CoordinateGrid.Checked, checkBox_ITab_ShowObjects.Checked,
                null, new Point(), new Point(), new Point(), new Point(), pin,
                checkBox_ITab_Infos.Checked, 0, 0, coordinateSystem.width, coordinateSystem.height, FONTSIZE_LV,
                (double)pictureBox_Image.Width / (double)img.Width, (double)coordinateSystem.width / (double)img.Width, false,
                coordinateSystem, Color.Silver, 0.5f, 128,
                checkBox_ShowMessier.Checked, checkBox_ShowNGCIC.Checked, checkBox_ShowStars.Checked, checkBox_ShowUserDefined.Checked);

            imageTab.setMode(true);
            ITabShowImage();
            Cursor.Current = Cursors.Default;
        }

        private void checkBox_ITab_InfosStars_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_ITab_Coordinates_CheckedChanged(sender, e);
        }

        private void checkBox_ITab_CoordinateGrid_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_ITab_Coordinates_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Focal length of the picture: its field of view, as ITabLoadFile computes it (nothing
        /// below 1 mm), then the overlays.
        /// </summary>
        private void numericUpDown_FocalLength_ValueChanged(object sender, EventArgs e)
        {
            int focalLength = (int)numericUpDown_ITab_FocalLength.Value;
            if (focalLength > 0)
                iTabFOVinfos = AJTFOV.FOV.CalculateFoV((int)CamCode, focalLength);
            else
                iTabFOVinfos = new AJTDefinitions.FieldOfView();
            checkBox_ITab_Coordinates_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Rotation of the picture, used by the grid, the objects and the mouse coordinates.
        /// </summary>
        private void numericUpDown_ITab_RotateAngle_ValueChanged(object sender, EventArgs e)
        {
            iTabRotateAngle = (float)numericUpDown_ITab_RotateAngle.Value;
            checkBox_ITab_Coordinates_CheckedChanged(sender, e);
        }

        private void button_ITab_SearchForm_MouseEnter(object sender, EventArgs e)
        {
            toolTip_ShowObjects.Show("Search an object in the catalogs", button_ITab_SearchForm, 0, button_ITab_SearchForm.Height);
        }

        private void button_ITab_SearchForm_MouseLeave(object sender, EventArgs e)
        {
            toolTip_ShowObjects.Hide(button_ITab_SearchForm);
        }

        private void button_iTab_Draw_MouseEnter(object sender, EventArgs e)
        {
            toolTip_ShowObjects.Show("Redraw with RA, DEC, focal length and rotation", button_iTab_Draw, 0, button_iTab_Draw.Height);
        }

        private void button_iTab_Draw_MouseLeave(object sender, EventArgs e)
        {
            toolTip_ShowObjects.Hide(button_iTab_Draw);
        }

        #endregion

        #region Image tab: mouse and context menu

        /// <summary>
        /// As on the live view: right button with Shift starts turning the rotation, right button
        /// alone starts the corrector line for "Adjust position"; the left button moves the zoom
        /// point to the clicked place.
        /// </summary>
        private void pictureBox_Image_MouseDown(object sender, MouseEventArgs e)
        {
            if (!imageTab.ExistImageRef() || pictureBox_Image.Image == null)
                return;

            if (e.Button == MouseButtons.Right)
            {
                if (Control.ModifierKeys == Keys.Shift)
                {
                    rotImageMouseFrom = e.Y;
                    origRotImage = (int)numericUpDown_ITab_RotateAngle.Value;
                    return;
                }
                posImageFrom = new Point(e.X + POINTEROFFSET, e.Y + POINTEROFFSET);
                posImageTo = posImageFrom;
                // The shown picture without the line, to draw the line on while the mouse moves.
                if (imageOrigImage != null)
                    imageOrigImage.Dispose();
                imageOrigImage = HelperClass.CopyBitmap(pictureBox_Image.Image);
                showCorrectorImage = true;
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                Point imagePoint = ITabViewToImage(new Point(e.X + POINTEROFFSET, e.Y + POINTEROFFSET));
                Size size = imageTab.getImageSize();
                GetImageZoomFramePositionRelative(new Point((int)(imagePoint.X * ((double)pictureBox_ITab_Overview.Width / size.Width)),
                                                            (int)(imagePoint.Y * ((double)pictureBox_ITab_Overview.Height / size.Height))));
                if (!itab_ImageFit)
                {
                    ITabShowImage();
                    Draw_ImageZoomFrame();
                }
            }
        }

        /// <summary>
        /// Shows the sky position under the mouse when "Show Mouse Coordinates" is on; with the
        /// right button it turns the rotation (Shift, one degree per pixel) or draws the corrector
        /// line.
        /// </summary>
        private void pictureBox_Image_MouseMove(object sender, MouseEventArgs e)
        {
            if (!imageTab.ExistImageRef())
                return;

            if (showMouseCoordinatesImg)
            {
                double ra, dec;
                Size size = imageTab.getImageSize();
                if (ITabGetCoordinates(new Point(size.Width / 2, size.Height / 2), ITabViewToImage(new Point(e.X + POINTEROFFSET, e.Y + POINTEROFFSET)), out ra, out dec))
                    label_ImgCoordinates.Text = HelperClass.getStringRA(ra) + " " + HelperClass.getStringDEC(dec);
            }

            if (e.Button != MouseButtons.Right)
                return;

            if (Control.ModifierKeys == Keys.Shift)
            {
                int tmpAngleValue = origRotImage - (rotImageMouseFrom - e.Y);
                tmpAngleValue = tmpAngleValue >= 180 ? 180 : tmpAngleValue;
                tmpAngleValue = tmpAngleValue <= -180 ? -180 : tmpAngleValue;
                numericUpDown_ITab_RotateAngle.Value = (decimal)tmpAngleValue;
            }
            else if (showCorrectorImage && imageOrigImage != null)
            {
                posImageTo = new Point(e.X + POINTEROFFSET, e.Y + POINTEROFFSET);
                Bitmap view = HelperClass.CopyBitmap(imageOrigImage);
                Graphics g = Graphics.FromImage(view);
                g.DrawLine(penCorrector, posImageFrom, posImageTo);
                g.Dispose();
                pictureBox_Image.SetPicture(view);
            }
        }

        /// <summary>
        /// Right button (without Shift) opens the Image tab's menu, the ASCOM one while a
        /// telescope is connected, as the live view does.
        /// </summary>
        private void pictureBox_Image_MouseUp(object sender, MouseEventArgs e)
        {
            if (!imageTab.ExistImageRef())
                return;
            if (e.Button != MouseButtons.Right || Control.ModifierKeys == Keys.Shift)
                return;

            posImageTo = new Point(e.X + POINTEROFFSET, e.Y + POINTEROFFSET);
            ContextMenuStrip menu = Ascom.checkConnected() ? ActionMenuImage : ActionMenuImageNonAscom;
            pictureBox_Image.ContextMenuStrip = menu;
            menu.Show(pictureBox_Image, e.X, e.Y);
            pictureBox_Image.ContextMenuStrip = null;
            Cursor.Current = Cursors.Arrow;
        }

        /// <summary>
        /// Off the picture there is no position under the mouse.
        /// </summary>
        private void pictureBox_Image_MouseLeave(object sender, EventArgs e)
        {
            label_ImgCoordinates.Text = "";
        }

        /// <summary>
        /// "Sync ASCOM Position": the telescope is synced to the picture's centre position.
        /// </summary>
        private void setTelescopePositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ITabReadCoordinates();
            Ascom.syncToPosition(iTabAscomInfos.rightasc, iTabAscomInfos.dec);
            debugLogger.Write("Telescope synced to " + iTabAscomInfos.rightascString + " " + iTabAscomInfos.decString);
        }

        /// <summary>
        /// "Go to solved position": the telescope slews to the picture's centre position.
        /// </summary>
        private void goToSolvedPositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ITabReadCoordinates();
            Ascom.moveToPosition(iTabAscomInfos.rightasc, iTabAscomInfos.dec);
            debugLogger.Write("Telescope slews to " + iTabAscomInfos.rightascString + " " + iTabAscomInfos.decString);
        }

        /// <summary>
        /// "Set focal length and rotation": the picture's focal length and rotation (filled in by
        /// the solver or by hand) become the session's focal length and the crosshair rotation,
        /// as the live view's calculation sets them.
        /// </summary>
        private void setFocalLengthAndRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int focalLength = (int)numericUpDown_ITab_FocalLength.Value;
            numericUpDown_RotateCrosshair.Value = numericUpDown_ITab_RotateAngle.Value;
            if (focalLength > 0)
            {
                textBox_TelescopeFocalLength.Text = focalLength.ToString();
                calculateCamFov(focalLength);
            }
        }

        /// <summary>
        /// "Adjust position": the overlays move by the corrector line, from where a mark is drawn
        /// to where it belongs. The picture's centre position becomes the position of the centre
        /// moved back by the line, and the fields and overlays follow.
        /// </summary>
        private void AdjustPositionImage_Click(object sender, EventArgs e)
        {
            double ra, dec;
            showCorrectorImage = false;
            ITabReadCoordinates();
            // New centre position: the position of the line's start while its end holds the
            // centre's position, i.e. the centre's position shifted against the line.
            if (ITabGetCoordinates(ITabViewToImage(posImageTo), ITabViewToImage(posImageFrom), out ra, out dec))
            {
                ITabSetCoordinates(ra, dec);
                debugLogger.Write("Image position adjusted to " + HelperClass.getStringRA(ra) + " " + HelperClass.getStringDEC(dec));
            }
            checkBox_ITab_Coordinates_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Drops the corrector line.
        /// </summary>
        private void CancelImage_Click(object sender, EventArgs e)
        {
            showCorrectorImage = false;
            ITabShowImage();
        }

        #endregion

        #region Image tab: plate solving

        private void trackBar_Image_Sigma_Scroll(object sender, EventArgs e)
        {
            label_itab_sigma.Text = trackBar_Image_Sigma.Value.ToString();
        }

        /// <summary>
        /// Solve: hands the picture to astrometry.net's solve-field (Astrometry.solve) with the
        /// sensitivity, the RA/DEC and focal length hints and the plots choice of the tab and the
        /// folders of the Informations tab; the result comes back through ReadyHandler. While the
        /// solver runs the button reads "Stop.." and stops it.
        /// </summary>
        private void button_iTab_Solve_Click(object sender, EventArgs e)
        {
            if (astrometry.solvingThreadRunning)
            {
                astrometry.stopSolving();
                return;
            }
            ITabReadCoordinates();
            // The solver reads the picture without the overlays; they are drawn again afterwards.
            imageTab.initImageRefCommented(imageTab.getImage());
            if (!astrometry.solve(imageTab, debugLogger, iTabFOVinfos, ref iTabAscomInfos, (int)CamCode, button_iTab_Solve, label_Img_Notification,
                             trackBar_Image_Sigma.Value, checkbox_Image_useRADEC.Checked, checkbox_Image_useFL.Checked, checkbox_Image_noPlots.Checked,
                             new Astrometry.Astrometry.ReadyHandler(ReadyHandler), true,
                             Properties.Settings.Default.FolderCygwin, Properties.Settings.Default.FolderWorkingDir, Properties.Settings.Default.BackendCfg))
            {
                checkBox_ITab_Coordinates_CheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Called by Astrometry when solve-field has ended, on its worker thread; the work is done
        /// on the form's thread. readyHandler reads the result: the position (in the epoch of
        /// now) goes into the RA/DEC fields, the rotation into the tab's rotation, the resolution
        /// gives the focal length through the camera's pixel size, and the solver's annotated
        /// picture, when it made one, is shown; else the overlays are drawn with the new values.
        /// </summary>
        private void ReadyHandler()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ReadyHandler));
                return;
            }

            AJTDefinitions.FieldOfView solvedFOV = new AJTDefinitions.FieldOfView();
            Bitmap plot = null;
            if (!astrometry.readyHandler(ref iTabAscomInfos, ref solvedFOV, ref plot))
            {
                debugLogger.Write("Image tab: picture not solved");
                errorHandler.writeStatusStrip(toolStripStatusLabel, "Picture not solved", Color.Black);
                checkBox_ITab_Coordinates_CheckedChanged(this, new EventArgs());
                return;
            }

            ITabSetCoordinates(iTabAscomInfos.rightasc, iTabAscomInfos.dec);
            numericUpDown_ITab_RotateAngle.Value = (decimal)solvedFOV.rotationAngle;
            double pixelSize = AJTFOV.FOV.GetChipPixelSize((int)CamCode);
            if (pixelSize > 0 && solvedFOV.ResolutionPerPixelDouble > 0)
            {
                // focal length (mm) = pixel size (µm) x 206.265 / (arcsec per pixel)
                numericUpDown_ITab_FocalLength.Value = (int)Math.Round(pixelSize / solvedFOV.ResolutionPerPixelDouble * 206.265);
            }
            checkBox_ITab_Coordinates_CheckedChanged(this, new EventArgs());

            if (plot != null)
            {
                imageTab.initImageRefCommented(HelperClass.ResizeBitmap(plot, imageTab.getImageSize().Width, imageTab.getImageSize().Height));
                imageTab.setMode(true);
                ITabShowImage();
            }

            setTelescopePositionToolStripMenuItem.Enabled = true;
            goToSolvedPositionToolStripMenuItem.Enabled = true;
            setFocalLengthAndRotationToolStripMenuItem.Enabled = true;
            debugLogger.Write("Image tab: solved at " + iTabAscomInfos.rightascString + " " + iTabAscomInfos.decString +
                              ", rotation " + solvedFOV.rotationAngle + "°, " + solvedFOV.ResolutionPerPixel + " arcsec/pixel");
        }

        #endregion
    }
}
