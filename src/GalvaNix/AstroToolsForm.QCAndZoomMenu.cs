/*
 * Event handlers for the form's quality-check tab, its zoom context menu, and several settings
 * controls. An image from the last shot, a file or the built-in sample is put into QCimageTab.
 * Dragging or left-clicking on the overview picture crops a region into the corner/center box.
 * Clicking a star there cuts a 25x25 patch into QCfocusMap, which Focus.Draw_Focus renders as a
 * profile and the view-angle trackbar re-renders later. QCImageBackup keeps an unmarked copy of
 * the corner/center box so each star click starts from a clean picture. Other handlers set
 * polar-alignment and orientation/focal-length modes, persist settings, validate sequence batch
 * files and size picture boxes to a fixed aspect ratio.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ASCOM;
using ASCOM.DriverAccess;


using GalvaNix.Properties;
using Helper;

namespace GalvaNix {
    public partial class AstroToolsForm : Form {
        /// <summary>
        /// Loads the quality-check image from the source chosen in the combo box, then turns on the
        /// cross cursor and subscribes the overview's MouseDown handler, so region selection works
        /// only after this has run.
        /// </summary>
        private void button_QC_GetPic_Click(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            // Index 0 is the last LiveView shot, 1 a file chosen by the user, 2 the running
            // sequence and 3 the built-in sample picture; any other index loads nothing.
            switch (comboBox_QC_PicSource.SelectedIndex) {
                case 0: // last one shot at the LiveView tab
                    // A loadPhoto of 0 or more means a shot exists. At -1 the method returns early
                    // and resets the cursor itself, because the reset at the end is skipped.
                    // Values below -1 match neither branch and load nothing.
                    if (loadPhoto >= 0) {
                        QCLoadedFile = textBox_Preview_Filename.Text;
                        // The QC tab gets the result of HelperClass.CopyBitmap rather than
                        // lastSingleShot itself, while set_QC_Tab is still handed lastSingleShot.
                        QCimageTab.setImage(HelperClass.CopyBitmap(lastSingleShot));
                        set_QC_Tab(lastSingleShot, true);
                    } else if (loadPhoto == -1) {
                        MessageBox.Show("Take picture first");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    break;
                case 1: // Load file
                    // This bitmap, sized like the corner/center box, goes into loadImage by ref;
                    // after a non-empty file name comes back, it is the picture set_QC_Tab
                    // displays.
                    Image HelperPic = new Bitmap(pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height);
                    try {
                        QCLoadedFile = QCimageTab.loadImage(ref HelperPic, "", false, useRaw, Settings.Default.LastImagePath);
                        // An empty return means no file was loaded, so the last image folder is
                        // remembered only after a successful pick.
                        if (QCLoadedFile != "") {
                            Settings.Default.LastImagePath = Path.GetDirectoryName(QCLoadedFile);
                            Settings.Default.Save();

                            set_QC_Tab((Bitmap)HelperPic, true);
                        }
                    } catch (Exception) {}
                    break;
                case 2: // Sequence
                    // Nothing is loaded here; the sequence code supplies the image while it runs.
                    MessageBox.Show("Please start Sequence. Image will be updated automatically");
                    break;
                case 3: // Sample
                    // The sample has no file behind it, so the loaded-file name is cleared.
                    QCLoadedFile = "";
                    QCimageTab.setImage(HelperClass.CopyBitmap(Resources.demo_pic));
                    set_QC_Tab(QCimageTab.getImage(), true);
                    break;
            }
            Cursor.Current = Cursors.Default;
            pictureBox_QC_OverviewZoom.Cursor = Cursors.Cross;
            pictureBox_QC_OverviewZoom.MouseDown += new MouseEventHandler(pictureBox_QC_OverviewZoom_MouseDown);
        }

        /// <summary>
        /// Handles dragging with the left button. It maps the mouse point on the overview to
        /// full-image pixels and crops a region the size of the corner/center box, centred there
        /// and clamped inside the image. It then draws that region as a white rectangle on a fresh
        /// overview and keeps an unmarked copy of the crop as QCImageBackup.
        /// </summary>
        private void pictureBox_QC_OverviewZoom_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Cursor.Current = Cursors.WaitCursor;

                Bitmap zoom;
                Size RealSize = QCimageTab.getImageSize();
                // An empty size means no image is loaded, so nothing is drawn; only the cursor is
                // reset.
                if (!RealSize.IsEmpty) {
                    // Image pixels per overview pixel. For example, a 6000-wide image on a
                    // 600-wide overview gives 10. Y is scaled by this same width-based ratio.
                    double ImageRatio = (double)RealSize.Width / pictureBox_QC_OverviewZoom.Width;

                    // With ratio 10, mouse X 297 and a 400-wide zoom box: (297+3)*10 - 200 = 2800.
                    // The clamp below would lower it to 5600 if the crop ran past 6000.
                    int xPos = (int)((e.X + 3) * ImageRatio) - pictureBox_QC_Corner_Center.Width / 2;
                    if (xPos < 0) {
                        xPos = 0;
                    }
                    if (xPos + pictureBox_QC_Corner_Center.Width > RealSize.Width) {
                        xPos = RealSize.Width - pictureBox_QC_Corner_Center.Width;
                    }

                    int yPos = (int)((e.Y + 3) * ImageRatio) - pictureBox_QC_Corner_Center.Height / 2;
                    if (yPos < 0) {
                        yPos = 0;
                    }
                    if (yPos + pictureBox_QC_Corner_Center.Height > RealSize.Height) {
                        yPos = RealSize.Height - pictureBox_QC_Corner_Center.Height;
                    }

                    // These convert the crop back to overview coordinates for the rectangle. With
                    // the numbers above, a 400-wide crop at 2800 becomes a 40-wide rectangle at
                    // 280.
                    int zoomWidth = (int)(pictureBox_QC_Corner_Center.Width / ImageRatio);
                    int zoomHeight = (int)(pictureBox_QC_Corner_Center.Height / ImageRatio);
                    int zoomX = (int)(xPos / ImageRatio);
                    int zoomY = (int)(yPos / ImageRatio) - 2;
                    // The overview is rebuilt from the full image on each move, so only the
                    // current rectangle is ever drawn on it.
                    Bitmap ShrankZoomedImage = HelperClass.ResizeBitmap(QCimageTab.getImage(), pictureBox_QC_OverviewZoom.Width, pictureBox_QC_OverviewZoom.Height);
                    // draw additional rectangle denoting zoomed area
                    Graphics gg = System.Drawing.Graphics.FromImage(ShrankZoomedImage);
                    gg.DrawRectangle(new Pen(Color.White), zoomX, zoomY, zoomWidth, zoomHeight);
                    gg.Dispose();
                    gg = null;

                    pictureBox_QC_OverviewZoom.SetPicture(ShrankZoomedImage);
                    // If getImagePart returns null, the corner/center box and the backup keep
                    // their previous content.
                    zoom = QCimageTab.getImagePart(new Rectangle(xPos, yPos, pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
                    if (zoom != null) {
                        pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap(zoom, pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
                        // The old backup is disposed before it is replaced, so each move does not
                        // leave a GDI bitmap waiting for collection.
                        if (QCImageBackup != null) {
                            QCImageBackup.Dispose();
                        }
                        // This unmarked copy is what pictureBox_QC_ZoomActive_MouseDown restores
                        // before drawing a new star marker.
                        QCImageBackup = (Bitmap)HelperClass.CopyBitmap(pictureBox_QC_Corner_Center.Image);
                    }
                    // The flag is set even when no crop was returned.
                    QC_ZoomActive = true;
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Redraws the non-zoomed view. When unchecked, the corner/center box shows
        /// getImageCommented; when checked, it shows the plain full image. In both cases the
        /// overview is redrawn without the zoom rectangle, and the backup is replaced with the same
        /// source so later star clicks restore to that view.
        /// </summary>
        private void checkbox_QC_fullImage_CheckedChanged(object sender, EventArgs e) {
            if (!checkbox_QC_fullImage.Checked) {
                pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap(QCimageTab.getImageCommented(), pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
                if (QCImageBackup != null) {
                    QCImageBackup.Dispose();
                }
                QCImageBackup = (Bitmap)HelperClass.CopyBitmap(QCimageTab.getImageCommented());
                pictureBox_QC_OverviewZoom.SetPicture(HelperClass.ResizeBitmap(QCimageTab.getImage(), pictureBox_QC_OverviewZoom.Width, pictureBox_QC_OverviewZoom.Height));
            } else {
                pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap(QCimageTab.getImage(), pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
                pictureBox_QC_OverviewZoom.SetPicture(HelperClass.ResizeBitmap(QCimageTab.getImage(), pictureBox_QC_OverviewZoom.Width, pictureBox_QC_OverviewZoom.Height));
                if (QCImageBackup != null) {
                    QCImageBackup.Dispose();
                }
                QCImageBackup = HelperClass.CopyBitmap(QCimageTab.getImage());
            }
        }

        /// <summary>
        /// Leaving the overview ends zooming. It reuses the full-image checkbox handler, whose
        /// arguments are ignored, to restore the normal view, and blanks the star profile.
        /// </summary>
        private void pictureBox_QC_OverviewZoom_MouseLeave(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            checkbox_QC_fullImage_CheckedChanged(null, null);
            QC_ZoomActive = false;
            pictureBox_QC_StarProfile.SetPicture(new Bitmap(pictureBox_QC_StarProfile.Width, pictureBox_QC_StarProfile.Height));

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A right click resets the view like leaving the overview. Any other button is passed to
        /// MouseMove, which acts only on the left button, so a single left click zooms without
        /// dragging.
        /// </summary>
        private void pictureBox_QC_OverviewZoom_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                pictureBox_QC_OverviewZoom_MouseLeave(sender, e);
            } else {
                pictureBox_QC_OverviewZoom_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Shared by the histogram checkboxes: redraws the histogram with the brightness, red,
        /// green and blue curves chosen by their current states.
        /// </summary>
        private void checkbox_HistShow_CheckedChanged(object sender, EventArgs e) {
            Cursor.Current = Cursors.WaitCursor;

            pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(null, pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height,
                                                                      checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked,
                                                                      checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A left click on the corner/center box selects a star for profiling. The click is turned
        /// into a 25x25 selection kept inside the box, the clean backup is restored, the patch is
        /// cut, a circle is drawn at the click, and the profile is rendered.
        /// </summary>
        private void pictureBox_QC_ZoomActive_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left && QCimageTab.ExistImageRef()) {
                // Red selection marker
                double sigmaX = 0;
                double sigmaY = 0;
                bool status = true;
                bool yes = false;
                int xPos = e.X + 3 - 12; // 12 is half of 25, 3 are the picturebox x/y margins
                if (xPos < 0) {
                    xPos = 0;
                }
                if (xPos + 25 > pictureBox_QC_Corner_Center.Width) {
                    xPos = pictureBox_QC_Corner_Center.Width - 25;
                }
                int yPos = e.Y + 3 - 12; // 12 is half of 25, 3 are the picturebox x/y margins
                if (yPos < 0) {
                    yPos = 0;
                }
                if (yPos + 25 > pictureBox_QC_Corner_Center.Height) {
                    yPos = pictureBox_QC_Corner_Center.Height - 25;
                }
                Rectangle selectionRect = new Rectangle(xPos, yPos, 25, 25);

                // set backup
                if (QCImageBackup != null) {
                    // Restoring the backup removes the previous circle, so the new patch is not
                    // cut from a marked picture. Without a backup, the current display is used as
                    // it stands.
                    pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap(QCImageBackup, pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
                }
                // The patch is taken from the displayed, resized picture, not from the
                // full-resolution image. It is passed to Draw_Focus both as an argument and by
                // ref, so the call may replace it.
                QCfocusMap = HelperClass.CopyBitmap(pictureBox_QC_Corner_Center.Image, selectionRect);
                // draw marker on main image
                Graphics selectionMarker = System.Drawing.Graphics.FromImage(pictureBox_QC_Corner_Center.Image);
                // The circle is placed from the raw click point, not from the clamped
                // selectionRect, so near the edges the drawn circle and the analysed patch are at
                // different places.
                selectionMarker.DrawEllipse(new Pen(Color.FromArgb(128, 255, 0, 0), 1), new Rectangle(e.X - 9, e.Y - 9, 25, 25));
                // Drawing into Image does not notify the control, so it must be refreshed to show
                // the circle.
                pictureBox_QC_Corner_Center.Refresh();
                selectionMarker.Dispose();
                selectionMarker = null;

                // The sigma values, status and the flag passed by ref are local and are discarded
                // after the call; only the rendered profile is kept.
                pictureBox_QC_StarProfile.SetPicture(Focus.Draw_Focus(QCfocusMap, HelperClass.ResizeBitmap(QCfocusMap, pictureBox_QC_StarProfile.Width, pictureBox_QC_StarProfile.Height), 0, trackBar_QC_ViewAngle.Value,
                                                     AJTDefinitions.AJTDefs.FocusColorEnum.RGB , 1, false, false, 10,
                                                     ref QCfocusMap, FocusDisplayMode, rad270, ref status, ref sigmaX, ref sigmaY,
                                                     CamFOV.ResolutionPerPixelDouble, Color.Red, false, ref yes, zoomFactor));
            }
        }

        /// <summary>
        /// Re-renders the star profile from the saved patch at the new view angle. It does nothing
        /// until a star has been clicked.
        /// </summary>
        private void trackBar_QC_ViewAngle_Scroll(object sender, EventArgs e) {
            if (QCfocusMap != null) {
                double sigmaX = 0;
                double sigmaY = 0;
                bool status = true;
                bool yes = false;
                pictureBox_QC_StarProfile.SetPicture(Focus.Draw_Focus(QCfocusMap, HelperClass.ResizeBitmap(QCfocusMap, pictureBox_QC_StarProfile.Width, pictureBox_QC_StarProfile.Height), 0, trackBar_QC_ViewAngle.Value, 
                                                     AJTDefinitions.AJTDefs.FocusColorEnum.RGB , 1, false, false, 10,
                                                     ref QCfocusMap, FocusDisplayMode, rad270, ref status, ref sigmaX, ref sigmaY,
                                                     CamFOV.ResolutionPerPixelDouble, Color.Red, false, ref yes, zoomFactor));
            }
        }

        /// <summary>
        /// Removes the current zoom marker. It zeroes the selected zoom point (when one is
        /// selected), restores the default focus picture, cancels any orientation/focal-length
        /// calculation and stops the focus sound.
        /// </summary>
        private void ToolStripZoomDeleteMarker_Click(object sender, EventArgs e) {
            if (zoomPointIndex != -1) {
                ZoomPositionPoints[zoomPointIndex].X = 0;
                ZoomPositionPoints[zoomPointIndex].Y = 0;
                clear_button_ZP();
            }

            pictureBox_Focus.Image = (Image)resources.GetObject("pictureBox_Focus.Image");
            markedStar = false;
            calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.None;
            firstStarPos = new Point(0, 0);
            Focus.StopSound();
        }

        /// <summary>
        /// Requires a marked star. It locks the frame to that star, sets the calculation mode to
        /// Orientation and enables the cancel menu entry.
        /// </summary>
        private void ToolStripZoomCalculateOrientation_Click(object sender, EventArgs e) {
            if (!starFound) {
                MessageBox.Show("No star marked");
                return;
            }
            checkBox_LockFrameToStar.Checked = true;
            calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.Orientation;
            ToolStripZoomCalculationOrientationCancel.Enabled = true;
        }

        /// <summary>
        /// Returns the calculation mode to None and clears the first star position, so a later
        /// calculation starts fresh.
        /// </summary>
        private void ToolStripZoomCalculationOrientationCancel_Click(object sender, EventArgs e) {
            calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.None;
            firstStarPos = new Point(0, 0);
            ToolStripZoomCalculationOrientationCancel.Enabled = false;
        }

        /// <summary>
        /// Same as the orientation entry, but in FocalLength mode and with the first star position
        /// reset.
        /// </summary>
        private void ToolStripZoomCalculateFocalLength_Click(object sender, EventArgs e) {
            if (!starFound) {
                MessageBox.Show("No star marked");
                return;
            }
            checkBox_LockFrameToStar.Checked = true;
            calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.FocalLength;
            firstStarPos = new Point(0, 0);
            ToolStripZoomCalculationOrientationCancel.Enabled = true;
        }

        /// <summary>
        /// Same as the orientation entry, but in Both mode and with the first star position reset.
        /// </summary>
        private void ToolStripZoomCalculateBoth_Click(object sender, EventArgs e) {
            if (!starFound) {
                MessageBox.Show("No star marked");
                return;
            }
            checkBox_LockFrameToStar.Checked = true;
            calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.Both;
            firstStarPos = new Point(0, 0);
            ToolStripZoomCalculationOrientationCancel.Enabled = true;
        }

        /// <summary>
        /// Recomputes the field of view from the camera code and the given focal length, then
        /// copies the results to the text boxes and to infos. settingsDone is set only when the
        /// focal length is non-zero and the catalog is loaded, and is never cleared here.
        /// </summary>
        private void calculateCamFov(int focalLength) {
            CamFOV = AJTFOV.FOV.CalculateFoV((int)CamCode, focalLength);
            label_FOV.SetActive(null);
            if ((CamFOV.FocalLengthInt != 0) && catalogLoaded) {
                settingsDone = true;
            }

            textBox_FovX.Text = CamFOV.FovRect;
            textBox_FovY.Text = CamFOV.FovDec;
            textBox_Pixelresolution.Text = CamFOV.ResolutionPerPixel;

            infos.FovX = CamFOV.FovRect;
            infos.FovY = CamFOV.FovDec;
            infos.Pixelresolution = CamFOV.ResolutionPerPixel;

            // Re-runs the coordinates checkbox handler so displays that depend on the new field of
            // view are refreshed.
            checkBox_ITab_Coordinates_CheckedChanged(this, new EventArgs());
            // Setting Value raises the control's ValueChanged event if the number differs from the
            // current one.
            numericUpDown_ITab_FocalLength.Value = focalLength;
        }

        /// <summary>
        /// Stores -1 or 1 in settings from the checkbox, and negates the live ascomInfos value on
        /// every change rather than assigning it.
        /// </summary>
        private void checkbox_LV_InvRA_CheckedChanged(object sender, EventArgs e) {
            if (checkbox_LV_InvRA.Checked == true) {
                Settings.Default.invertRA = -1;
            } else {
                Settings.Default.invertRA = 1;
            }

            ascomInfos.invertRA *= -1;

            Settings.Default.Save();
        }

        /// <summary>
        /// Same pattern as the RA inversion, for declination.
        /// </summary>
        private void checkbox_LV_InvDec_CheckedChanged(object sender, EventArgs e) {
            if (checkbox_LV_InvDec.Checked == true) {
                Settings.Default.invertDEC = -1;
            } else {
                Settings.Default.invertDEC = 1;
            }

            ascomInfos.invertDEC *= -1;

            Settings.Default.Save();
        }

        private void checkbox_readOutFL_CheckedChanged(object sender, EventArgs e) {
            Settings.Default.ReadOutFL = checkbox_readOutFL.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Sends a dither command through PHD. On any exception it reports the connection as lost
        /// and unchecks dithering.
        /// </summary>
        private void button_ditherTest_Click(object sender, EventArgs e) {
            try {
                phdControl.phdDither();
            } catch (Exception) {
                label_PHDStatus.Text = "PHD: connection lost";
                checkBox_Dither.Checked = false;
            }
        }

        /// <summary>
        /// Switches the camera's mirror lock to match the checkbox.
        /// </summary>
        private void checkbox_TestMirrorLock_CheckedChanged(object sender, EventArgs e) {
            if (checkbox_TestMirrorLock.Checked) {
                Cam.SetMLockStatus(true, CamCode);
            } else {
                Cam.SetMLockStatus(false, CamCode);
            }
        }

        /// <summary>
        /// Sets the first polaris marker in image coordinates. Outside zoom, the click is scaled by
        /// image width over picture box width, and Y uses the width ratio too. In zoom, the visible
        /// top-left is the zoom centre minus half the visible size, plus starPos. For example,
        /// centre x 1000, box width 800 and zoomFactor 4 give 1000 - 100 + starPos.X. Markers 2 and
        /// 3 are cleared, and only marker 2 becomes settable.
        /// </summary>
        private void ToolStripSetPolarisMarker1_Click(object sender, EventArgs e) {
            if (!zoomActive) {
                polarisMarker1.X = (int)(posFrom.X * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
                polarisMarker1.Y = (int)(posFrom.Y * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
            } else {
                polarisMarker1.X = zoomPositionPointCalculated.x - (int)((double)pictureBox_LiveView.Width / zoomFactor / 2) + starPos.X;
                polarisMarker1.Y = zoomPositionPointCalculated.y - (int)((double)pictureBox_LiveView.Height / zoomFactor / 2) + starPos.Y;
            }
            polarisMarker2.X = 0;
            polarisMarker2.Y = 0;
            polarisMarker3.X = 0;
            polarisMarker3.Y = 0;

            showCorrector = false;
            ToolStripSetPolarisMarker2.Enabled = true;
            ToolStripSetPolarisMarker2Z.Enabled = true;
            ToolStripClearPolarisMarker.Enabled = true;
        }

        /// <summary>
        /// Sets the second marker the same way and enables the third, keeping the order 1, 2, 3.
        /// </summary>
        private void ToolStripSetPolarisMarker2_Click(object sender, EventArgs e) {
            if (!zoomActive) {
                polarisMarker2.X = (int)(posFrom.X * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
                polarisMarker2.Y = (int)(posFrom.Y * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
            } else {
                polarisMarker2.X = zoomPositionPointCalculated.x - (int)((double)pictureBox_LiveView.Width / zoomFactor / 2) + starPos.X;
                polarisMarker2.Y = zoomPositionPointCalculated.y - (int)((double)pictureBox_LiveView.Height / zoomFactor / 2) + starPos.Y;
            }
            showCorrector = false;

            ToolStripSetPolarisMarker3.Enabled = true;
            ToolStripClearPolarisMarker.Enabled = true;
            ToolStripSetPolarisMarker3Z.Enabled = true;
        }

        /// <summary>
        /// Sets the third marker; it enables nothing further.
        /// </summary>
        private void ToolStripSetPolarisMarker3_Click(object sender, EventArgs e) {
            if (!zoomActive) {
                polarisMarker3.X = (int)(posFrom.X * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
                polarisMarker3.Y = (int)(posFrom.Y * ((double)coordinateSystem.width / (double)pictureBox_LiveView.Width));
            } else {
                polarisMarker3.X = zoomPositionPointCalculated.x - (int)((double)pictureBox_LiveView.Width / zoomFactor / 2) + starPos.X;
                polarisMarker3.Y = zoomPositionPointCalculated.y - (int)((double)pictureBox_LiveView.Height / zoomFactor / 2) + starPos.Y;
            }
            showCorrector = false;
        }

        /// <summary>
        /// Zeroes all three markers and disables every entry except setting marker 1.
        /// </summary>
        private void ToolStripClearPolarisMarker_Click(object sender, EventArgs e) {
            polarisMarker1 = new Point(0, 0);
            polarisMarker2 = new Point(0, 0);
            polarisMarker3 = new Point(0, 0);

            ToolStripClearPolarisMarker.Enabled = false;
            ToolStripSetPolarisMarker2.Enabled = false;
            ToolStripSetPolarisMarker3.Enabled = false;
            ToolStripSetPolarisMarker2Z.Enabled = false;
            ToolStripSetPolarisMarker3Z.Enabled = false;
        }

        /// <summary>
        /// Starts polar alignment. With ASCOM connected, tracking is stopped automatically;
        /// otherwise the user is asked to stop it, and Cancel runs the cancel handler and returns.
        /// Then all stored star positions are zeroed, the first pole step is selected and the frame
        /// is locked to the star.
        /// </summary>
        private void PolarAlignmentToolStripMenuItem_Click(object sender, EventArgs e) {
            if (Ascom.checkConnected()) {
                Ascom.StopTracking();
            } else {
                DialogResult dialogResult = DialogResult.None;

                dialogResult = MessageBox.Show(" Turn off Tracking and press Ok. Mark Polaris. Wait for end of measuring. After measuring a new dialog box will appear",
                                               "GalvaNix",
                                               MessageBoxButtons.OKCancel,
                                               MessageBoxIcon.Information);
                if (dialogResult == DialogResult.Cancel) {
                    CancelPolarAlignmentToolStripMenuItem_Click(this, new EventArgs());
                    return;
                }
            }

            poleStarPos1 = new Point(0, 0);
            poleStarPos2 = new Point(0, 0);
            poleStarPos3 = new Point(0, 0);
            mountStarPos1 = new Point(0, 0);
            mountStarPos2 = new Point(0, 0);
            mountStarPos3 = new Point(0, 0);
            prevStarPos = new Point(0, 0);
            calculatePole = AJTDefinitions.AJTDefs.PoleCalculationMode.polePos1;
            CancelPolarAlignmentToolStripMenuItem.Enabled = true;
            checkBox_LockFrameToStar.Checked = true;
        }

        /// <summary>
        /// Ends polar alignment and zeroes every stored pole, mount and previous star position.
        /// </summary>
        private void CancelPolarAlignmentToolStripMenuItem_Click(object sender, EventArgs e) {
            calculatePole = AJTDefinitions.AJTDefs.PoleCalculationMode.None;
            poleStarPos1 = new Point(0, 0);
            poleStarPos2 = new Point(0, 0);
            poleStarPos3 = new Point(0, 0);
            mountStarPos1 = new Point(0, 0);
            mountStarPos2 = new Point(0, 0);
            mountStarPos3 = new Point(0, 0);
            prevStarPos = new Point(0, 0);
            CancelPolarAlignmentToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Toggles the menu check mark and the flag together, so they stay in step.
        /// </summary>
        private void toolStripMouseCoordinates_Click(object sender, EventArgs e) {
            if (toolStripMouseCoordinates.Checked == false) {
                toolStripMouseCoordinates.Checked = true;
                showMouseCoordinates = true;
            } else {
                toolStripMouseCoordinates.Checked = false;
                showMouseCoordinates = false;
            }
        }

        /// <summary>
        /// Converts a pixel offset between posFrom and posTo into RA/Dec. The parameters posFrom
        /// and ascomInfos hide the form fields of the same names. The helper gets cos(dec) with dec
        /// in degrees converted to radians.
        /// </summary>
        private void getCoordinates(out double ra, out double dec, out double alpha, out double deltaRaSeconds, out double deltaDecSeconds, Point posFrom, Point posTo, float rotateAngle, AJTDefinitions.AscomInfos ascomInfos, Double ratio, Double resolution) {
            if (!zoomActive) {
                HelperClass.getDeltaRaDecSeconds(out deltaRaSeconds, out deltaDecSeconds, out alpha, ratio, resolution, posFrom, posTo, rotateAngle, Math.Cos(ascomInfos.dec * Math.PI / 180), ascomInfos);
            } else {
                HelperClass.getDeltaRaDecSeconds(out deltaRaSeconds, out deltaDecSeconds, out alpha, ratio, resolution, posFrom, posTo, rotateAngle, Math.Cos(ascomInfos.dec * Math.PI / 180), ascomInfos);
            }

            // RA wraps at 24 h. On both sides of the equator the offset is subtracted, as the
            // objects are drawn (east to the left). 0.5 h - 1 h gives 23.5 h.
            if (ascomInfos.dec < 0) {
                ra = ascomInfos.rightasc - HelperClass.getRaDouble(deltaRaSeconds);
                if (ra < 0) {
                    ra += 24;
                }

                // Going past a pole is reflected back. For example, -95 becomes -90 - (-5) = -85.
                dec = ascomInfos.dec - HelperClass.getDecDouble(deltaDecSeconds);
                if (dec < -90) {
                    dec = -90 - (dec + 90);
                }

            } else {
                ra = ascomInfos.rightasc - HelperClass.getRaDouble(deltaRaSeconds);
                if (ra < 0) {
                    ra += 24;
                }

                // For example, a pointing of 89 with an offset of -3 gives 92, which becomes 90 -
                // 2 = 88. RA here is wrapped only below 0, not above 24.
                dec = ascomInfos.dec - HelperClass.getDecDouble(deltaDecSeconds);
                if (dec > 90) {
                    dec = 90 - (dec - 90);
                }
            }
        }

        /// <summary>
        /// A checked start time replaces the delay, so the delay box is disabled; unchecking
        /// re-enables it and keeps the last stored start time.
        /// </summary>
        private void datePicker_Sequence_ValueChanged(object sender, EventArgs e) {
            if (dateTimePicker_Sequence.Checked) {
                dateTimeSequenceStart = dateTimePicker_Sequence.Value;
                textbox_DelayValue.Enabled = false;
            } else {
                textbox_DelayValue.Enabled = true;
            }
        }

        /// <summary>
        /// The sender is cast to ToolStripMenuItem, so this handler must only be attached to menu
        /// items. It shows or hides the coordinates label according to the item's check state.
        /// </summary>
        private void showMouseCoordinatesToolStripMenuItem_Click(object sender, EventArgs e) {
            if (((ToolStripMenuItem)sender).Checked) {
                showMouseCoordinatesImg = true;
                label_ImgCoordinates.Visible = true;
            } else {
                showMouseCoordinatesImg = false;
                label_ImgCoordinates.Visible = false;
            }
        }

        /// <summary>
        /// When checked, lets the user pick several XML sequence files and checks each with
        /// LoadSequenceTable. A status of 0 is logged as invalid, unchecks this box and triggers
        /// one summary message. Unchecking from here raises this handler again, which then does
        /// nothing. Cancelling the dialog leaves the box checked.
        /// </summary>
        private void checkbox_SEQBatch_CheckedChanged(object sender, EventArgs e) {
            if (checkbox_SEQBatch.Checked == true) {
                if (Settings.Default.SEQ_BatchPath == "") {
                    // The saved batch folder is used when set; otherwise the dialog opens on the
                    // desktop.
                    openFileDialog_Sequence.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                } else {
                    openFileDialog_Sequence.InitialDirectory = Settings.Default.SEQ_BatchPath;
                }
                openFileDialog_Sequence.FileName = "";
                openFileDialog_Sequence.Filter = "txt files (*.xml)|*.xml";
                openFileDialog_Sequence.FilterIndex = 2;
                openFileDialog_Sequence.RestoreDirectory = false;
                openFileDialog_Sequence.Multiselect = true;
                debugLogger.Write("Selected sequence file(s) for batch processing.");
                if (openFileDialog_Sequence.ShowDialog() == DialogResult.OK) {
                    int sequenceTableStatus = 0;
                    DateTime SequenceDateTime;

                    int LightFrameCount;
                    int MaxSequenceSteps;
                    bool showErrorMessage = false;
                    foreach (String file in openFileDialog_Sequence.FileNames) {
                        try {
                            sequenceTableStatus = sequenceTable.LoadSequenceTable(file, out SequenceDateTime, out LightFrameCount, out MaxSequenceSteps);
                            if (sequenceTableStatus == 0) {
                                debugLogger.Write("Error: File <" + file + "> is not a valid sequence file");
                                checkbox_SEQBatch.Checked = false;
                                showErrorMessage = true;
                            } else {
                                debugLogger.Write("File <" + file + "> is a valid sequence file");
                            }
                        } catch (Exception ex) {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                    if (showErrorMessage) {
                        MessageBox.Show("There are errors. Take a look to the Debug Window please");
                        checkBox_Debug.Checked = true;
                    }
                }
            }
        }

        #region ImageTab

        /// <summary>
        /// Resets the image tab: RA/Dec fields from the helpers at 0, rotation 0 and an empty
        /// object name. It shows the placeholder picture from resources, rebuilds imageOrigImage
        /// from it, then replaces the tab image with a blank bitmap of the coordinate-system size.
        /// Solve and telescope menu actions are disabled until another image is loaded.
        /// </summary>
        private void clearPhotoToolStripMenuItem_Click(object sender, EventArgs e) {
            numericUpDown_ITab_raHour.Value = HelperClass.getHour(0);
            numericUpDown_ITab_raMinutes.Value = HelperClass.getMinute(0);
            numericUpDown_ITab_raSeconds.Value = HelperClass.getSecond(0);
            numericUpDown_ITab_decDegrees.Value = HelperClass.getDegree(0);
            numericUpDown_ITab_decMinutes.Value = HelperClass.getMinute(0);
            numericUpDown_ITab_decSeconds.Value = HelperClass.getSecond(0);
            numericUpDown_ITab_RotateAngle.Value = 0;
            textbox_ImgObject.Text = "";

            imageTabLoadedFile = "";
            image_ITab_Overview = new Bitmap(pictureBox_ITab_Overview.Width, pictureBox_ITab_Overview.Height);
            imageTab.setImage((Image)resources.GetObject("pictureBox_Image.Image"));
            pictureBox_Image.SetPicture(imageTab.getImage());
            pictureBox_ITab_Overview.SetPicture(image_ITab_Overview);
            button_ITab_Fit.SetActive(null);
            itab_ImageFit = true;

            Reset_ImageZoomFrame();
            if (imageOrigImage != null) {
                imageOrigImage.Dispose();
            }
            // This must run after SetPicture and before the blank bitmap replaces the tab image,
            // so the kept original is the placeholder.
            imageOrigImage = HelperClass.ResizeBitmap(pictureBox_Image.Image);
            imageTab.setImage(new Bitmap(coordinateSystem.width, coordinateSystem.height));

            setTelescopePositionToolStripMenuItem.Enabled = false;
            goToSolvedPositionToolStripMenuItem.Enabled = false;
            setFocalLengthAndRotationToolStripMenuItem.Enabled = false;
            disable_button(button_iTab_Solve);
        }

        /// <summary>
        /// Keeps the LiveView box at the fixed aspect ratio from checkPictureBox. It moves the two
        /// trackbars to 50 px inside its right edge and scales the 70x50 zoom frame with the box.
        /// For example, growing from 700x500 to 1050x750 gives 105x75.
        /// </summary>
        private void pictureBox_LiveView_Resize(object sender, EventArgs e) {
            int width = 0;
            int height = 0;
            checkPictureBox((AJTPictureBox)sender, 418, 103, out width, out height);
            ((PictureBox)sender).Width = width;
            ((PictureBox)sender).Height = height;

            trackBar_FadeReferencePic.Location = new System.Drawing.Point(((PictureBox)sender).Location.X + ((PictureBox)sender).Width - 50, 44);
            trackBar_blackLevelRefPic.Location = new System.Drawing.Point(((PictureBox)sender).Location.X + ((PictureBox)sender).Width - 50, 122);
            zoomPositionFrameSizeLV = new Rectangle(0, 0,
                                                    (int)(((PictureBox)sender).Width / (double)origLVSize.Width * 70),
                                                    (int)(((PictureBox)sender).Height / (double)origLVSize.Height * 50));
            LVPictureBoxResized = true;
        }

        /// <summary>
        /// Applies the same fixed-ratio sizing to the image tab's picture box.
        /// </summary>
        private void pictureBox_Image_Resize(object sender, System.EventArgs e) {
            int width = 0;
            int height = 0;
            checkPictureBox((AJTPictureBox)sender, 330, 52, out width, out height);
            ((PictureBox)sender).Width = width;
            ((PictureBox)sender).Height = height;
        }

        /// <summary>
        /// After a size change, the loaded image is shown again and fitted to the new size.
        /// </summary>
        private void pictureBox_Image_SizeChanged(object sender, System.EventArgs e) {
            if (imageTab.loadedImage != null) {
                pictureBox_Image.SetPicture(imageTab.loadedImage);
                imageTab.fitImage(pictureBox_Image);
            }
        }

        /// <summary>
        /// Applies the same fixed-ratio sizing to the corner/center box.
        /// </summary>
        private void pictureBox_QC_Corner_Center_Resize(object sender, EventArgs e) {
            int width = 0;
            int height = 0;
            checkPictureBox((AJTPictureBox)sender, 330, 52, out width, out height);
            ((PictureBox)sender).Width = width;
            ((PictureBox)sender).Height = height;
        }

        /// <summary>
        /// After a size change, the full image is rescaled when that option is checked; otherwise
        /// the tab is redrawn through set_QC_Tab with false.
        /// </summary>
        private void pictureBox_QC_Corner_Center_SizeChanged(object sender, EventArgs e) {
            if (checkbox_QC_fullImage.Checked) {
                pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap(QCimageTab.getImage(), pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
            } else {
                set_QC_Tab(QCimageTab.getImage(), false);
            }
        }

        /// <summary>
        /// Applies the same fixed-ratio sizing to the preview box.
        /// </summary>
        private void pictureBox_SIS_Preview_Resize(object sender, EventArgs e) {
            int width = 0;
            int height = 0;
            checkPictureBox((AJTPictureBox)sender, 33, 111, out width, out height);
            ((PictureBox)sender).Width = width;
            ((PictureBox)sender).Height = height;
        }

        /// <summary>
        /// Computes the largest size with width/height equal to rad270 that fits the tab, after
        /// subtracting the given margins and the box's position. With a ratio of 1.5, 900x500 of
        /// space gives 750x500; 900x700 gives 1050 &gt; 900, so 900x600.
        /// </summary>
        private void checkPictureBox(AJTPictureBox picbox, int markerX, int markerY, out int width, out int height) {
            int maxWidth, maxHeight;
            maxWidth = tabControl_AstroTools.Width - markerX - picbox.Location.X;
            maxHeight = tabControl_AstroTools.Height - markerY - picbox.Location.Y;
            if (maxHeight * rad270 <= maxWidth) {
                width = (int)(maxHeight * rad270);
                height = maxHeight;
            } else {
                width = maxWidth;
                height = (int)(maxWidth / rad270);
            }
        }
        #endregion
    }
}
