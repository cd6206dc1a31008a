/*
 * Runs the live view loop on a worker thread. Each pass takes a source frame (a camera live view
 * image, a stored or demo photo, or a blank canvas), flips it, shifts it and crops it. It then
 * draws overlays and sends the result to the live view, focus and zoom-position picture boxes. The
 * loop runs while the camera's LV flag stays set, and pauses 50 ms per pass with a live camera and
 * 250 ms otherwise. Zoomed passes also run the star focus analysis, the orientation/focal-length
 * measurement and the polar alignment state machine, all driven by form fields. Flags such as
 * zoomPositionChanged, loadPhoto and LVPictureBoxResized are cleared here once acted on. When the
 * loop ends, the camera live view is stopped and the form returns to Connected or Disconnected.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AJTDefinitions;
using AJTFOV;
using EDSDKLib;
using Helper;

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		/// <summary>
		/// Sets the camera's LV flag itself before looping, so the loop ends only when that flag is
		/// cleared or when an error handler breaks out. Completion shows through LVThreadRunning
		/// turning false and liveViewThread being set to null at the end.
		/// </summary>
		private void Do_LiveView()
		{
			// These locals live across all passes. zoomCenterX/Y and deltaRot keep the last
			// computed mount shift, and visibleClientWindow keeps the last zoom window edge, until
			// a later pass overwrites them.
			int visibleClientWindow = 0;
			Graphics g;
			Graphics g2;
			// myWork holds the focus-frame crop and myWork2 the zoom-position thumbnail. workBmp
			// holds the thumbnail saved by the last unzoomed pass, which zoomed passes redraw
			// because only the unzoomed branch refreshes it.
			Bitmap myWork = new Bitmap(this.pictureBox_Focus.Width, this.pictureBox_Focus.Height);
			Bitmap myWork2 = new Bitmap(this.pictureBox_zoomPosition.Width, this.pictureBox_zoomPosition.Height);
			Bitmap workBmp = new Bitmap(this.pictureBox_zoomPosition.Width, this.pictureBox_zoomPosition.Height);
			// Scale from focus-crop pixels to the focus picture box. It is built in two steps
			// (live view box over the work bitmap, then focus box over the crop) and passed to the
			// focus renderer.
			float LVToDotsWidthRatio = 0f;
			int zoomCenterX = 0;
			int zoomCenterY = 0;
			// deltaRot is never reset inside the loop. With movement disabled, the rotation from
			// the last computed shift still feeds MoveRotateBitmap.
			double deltaRot = 0.0;
			debugLogger.Write("Live View thread running");
			Cursor.Current = Cursors.Default;
			// Clears ignoreLowBattery so the checkBattery call at the end of each pass starts from
			// a fresh state for this session.
			this.set_AstroToolStatus(AJTDefs.AstroToolsStatus.LiveView);
			// The while condition reads this flag, so it must be set before the loop. Clearing it
			// anywhere stops the loop after the current pass.
			this.Cam.setLVflag(true);
			this.ignoreLowBattery = false;
			this.enable_LV_Buttons();
			// Buttons for modes that are already on when the thread starts are shown as active to
			// match.
			if (this.LVLiveViewRunning)
			{
				this.activate_button(this.button_LiveView, null);
			}
			if (this.LVShowPhoto)
			{
				this.activate_button(this.button_LVShowPhoto, null);
			}
			this.LVThreadRunning = true;
			// loadPhoto 1 makes the first pass load the photo. With an empty filename, photoBmp
			// may stay null and is then replaced by a blank sensor-size bitmap in the branch at
			// 98.
			if (this.LVShowPhoto && this.textBox_Preview_Filename.Text != "")
			{
				this.loadPhoto = 1;
			}
			// All four start at live view box size. bitmapLive is the source frame, LVPhoto the
			// frame being displayed, workBmpLive a copy without overlays for focus analysis, and
			// useBmp the reference crop.
			Bitmap bitmapLive = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
			Bitmap LVPhoto = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
			Bitmap workBmpLive = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
			Bitmap useBmp = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
			// Forces the first zoomed pass to send the zoom position to the camera before any
			// frame is cropped.
			this.zoomPositionChanged = true;
			if (!this.noLiveViewModel && this.LVLiveViewRunning)
			{
				this.Cam.GetLiveViewImage();
			}
			// coordinateSystem gives the full sensor size that all sensor-to-box scaling below
			// divides by. The calculated zoom point is prepared before the first pass needs it as
			// a target.
			this.GetCoordinateSystem(out this.coordinateSystem);
			this.calculate_ZoomPositionPointCalculated();
			while (this.Cam.getLVflag())
			{
				try
				{
					// During a shot or bulb exposure no frame is fetched; the else branch at 738
					// shows a placeholder instead.
					if (!this.shotActive && !this.bulbActive)
					{
						int stackLVAverage = 0;
						if (this.LVShowPhoto)
						{
							// Reloads on request or on a box resize, because bitmapLive is sized
							// to the box and must be rebuilt at the new size.
							if (this.loadPhoto > 0 || this.LVPictureBoxResized)
							{
								this.LVPictureBoxResized = false;
								if (this.photoBmp != null)
								{
									this.photoBmp.Dispose();
								}
								// Source index 4 selects the demo resource picture; other indices
								// use the last single shot if one exists.
								if (this.comboBox_LVPicSource.SelectedIndex == 4)
								{
									this.photoBmp = Properties.Resources.demo_pic;
								}
								else if (this.lastSingleShot != null)
								{
									// Clones the shot, because photoBmp is disposed on the next
									// reload and the stored shot must survive that.
									this.photoBmp = (Bitmap)this.lastSingleShot.Clone();
								}
								else
								{
									this.photoBmp = new Bitmap(this.coordinateSystem.width, this.coordinateSystem.height);
								}
								// Normalises the photo to the sensor coordinate size; the demo
								// picture is always resized. For example, a 1920-wide shot with a
								// 5184-wide coordinate system is scaled to 5184 by
								// coordinateSystem.height.
								if (this.photoBmp.Width != this.coordinateSystem.width || this.comboBox_LVPicSource.SelectedIndex == 4)
								{
									this.photoBmp = HelperClass.ResizeBitmap(this.photoBmp, this.coordinateSystem.width, this.coordinateSystem.height);
								}
								if (bitmapLive != null)
								{
									bitmapLive.Dispose();
								}
								bitmapLive = HelperClass.ResizeBitmap(this.photoBmp, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
								// The fresh bitmapLive is unflipped, so both flip flags are reset
								// and the flips below are applied again. loadPhoto 0 makes the
								// reload a one-shot.
								this.flippedHz = false;
								this.flippedVt = false;
								this.loadPhoto = 0;
							}
							else if (this.photoBmp == null)
							{
								this.photoBmp = new Bitmap(this.coordinateSystem.width, this.coordinateSystem.height);
								if (bitmapLive != null)
								{
									bitmapLive.Dispose();
								}
								bitmapLive = HelperClass.ResizeBitmap(this.photoBmp, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
							}
						}
						else if (!this.noLiveViewModel && this.LVLiveViewRunning)
						{
							// Live mode fetches a new camera frame every pass and disposes the
							// previous one. A null frame becomes a blank box-size bitmap so later
							// steps never see null.
							if (bitmapLive != null)
							{
								bitmapLive.Dispose();
							}
							bitmapLive = (this.Cam.GetLiveViewImage() as Bitmap);
							if (bitmapLive == null)
							{
								bitmapLive = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
							}
							this.flippedHz = false;
							this.flippedVt = false;
							// Keeps a clone of the unflipped camera frame in lastLVImage, apart
							// from the bitmapLive that this loop disposes.
							this.lastLVImage = (Bitmap)bitmapLive.Clone();
						}
						else if (bitmapLive == null || this.LVPictureBoxResized)
						{
							bitmapLive = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
							this.LVPictureBoxResized = false;
						}
						// A flip is applied once per fresh source bitmap, and flippedHz records
						// that so a reused photo is not flipped back on the next pass. flippHzOnce
						// forces one extra flip even when the image is already flipped, then
						// clears itself.
						if ((this.lvFlippedHorizontal && !this.flippedHz) || this.flippHzOnce)
						{
							// Under Mono (libgdiplus) a bitmap drawn by Graphics is not flipped in
							// place, a clone of it is.
							Bitmap unflipped = bitmapLive;
							(bitmapLive = (Bitmap)unflipped.Clone()).RotateFlip(RotateFlipType.RotateNoneFlipX);
							unflipped.Dispose();
							this.flippedHz = true;
							this.flippHzOnce = false;
						}
						if ((this.lvFlippedVertical && !this.flippedVt) || this.flippVtOnce)
						{
							Bitmap unflipped = bitmapLive;
							(bitmapLive = (Bitmap)unflipped.Clone()).RotateFlip(RotateFlipType.Rotate180FlipX);
							unflipped.Dispose();
							this.flippedVt = true;
							this.flippVtOnce = false;
						}
						// LVPhoto is rebuilt each pass from bitmapLive at box size. The previous
						// bitmap is disposed first.
						if (LVPhoto != null)
						{
							LVPhoto.Dispose();
						}
						LVPhoto = HelperClass.ResizeBitmap(bitmapLive, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
						if (LVPhoto != null)
						{
							// Shifts a stored photo by the mount's movement since it was taken.
							// This needs photo mode, a connected mount, saved preview mount data,
							// a loaded photo and a nonzero resolution per pixel.
							if (this.LVShowPhoto && this.Ascom.checkConnected() && this.ascomPreviewInfos != null && this.photoBmp != null && this.CamFOV.ResolutionPerPixelDouble != 0.0)
							{
								int hastFlips = 0;
								if (!this.checkBox_ASCOM_DisableMovement.Checked)
								{
									// Fills zoomCenterX/Y and deltaRot from the preview and
									// current mount data. It uses the ratio of sensor width to
									// LVPhoto width, the crosshair angle and the FOV flip state.
									HelperClass.getDeltaRaDecRotangle(out zoomCenterX, out zoomCenterY, out deltaRot, (double)this.coordinateSystem.width / (double)LVPhoto.Width, this.CamFOV.ResolutionPerPixelDouble, this.ascomPreviewInfos, this.ascomInfos, this.crossHairRotateAngle, this.coordinateSystem, this.CamFOV.flipped, out hastFlips);
								}
								else
								{
									// Movement disabled zeroes the shift, but deltaRot keeps its
									// previous value.
									zoomCenterX = 0;
									zoomCenterY = 0;
								}
								if (LVPhoto != null)
								{
									LVPhoto.Dispose();
								}
								LVPhoto = HelperClass.MoveRotateBitmap(bitmapLive, zoomCenterX, zoomCenterY, deltaRot);
							}
							// Multiview steps through the stored zoom points. With multiviewSpeed
							// 3, the counter runs 0, 1, 2, then switches at 3 and wraps to 0, so
							// the view changes once every four passes.
							if (this.multiviewActive)
							{
								if (this.multiviewSpeedFrame >= this.multiviewSpeed)
								{
									// A point whose X is 0 counts as unset and is not switched to.
									// A switch centres the star, marks it, resets the focus values
									// and highlights the matching button.
									if (this.ZoomPositionPoints[this.zoomPointMultiViewIndex].X != 0)
									{
										this.zoomPositionPointCalculated.x = this.ZoomPositionPoints[this.zoomPointMultiViewIndex].X;
										this.zoomPositionPointCalculated.y = this.ZoomPositionPoints[this.zoomPointMultiViewIndex].Y;
										this.zoomPositionChanged = true;
										this.starPos.X = this.pictureBox_LiveView.Width / 2;
										this.starPos.Y = this.pictureBox_LiveView.Height / 2;
										this.calculate_ZoomPosition();
										this.markedStar = true;
										this.Focus.ResetValues();
										this.clear_button_ZP();
										switch (this.zoomPointMultiViewIndex)
										{
										case 0:
											this.button_ZP1.SetActive(null);
											break;
										case 1:
											this.button_ZP2.SetActive(null);
											break;
										case 2:
											this.button_ZP3.SetActive(null);
											break;
										case 3:
											this.button_ZP4.SetActive(null);
											break;
										}
									}
									// Moves to the next set point among indices 0 to 3, wrapping
									// at 4. The loop ends only when it reaches a point with
									// nonzero X, so at least one of the four must be set.
									do
									{
										this.zoomPointMultiViewIndex++;
										if (this.zoomPointMultiViewIndex >= 4)
										{
											this.zoomPointMultiViewIndex = 0;
										}
									}
									while (this.ZoomPositionPoints[this.zoomPointMultiViewIndex].X == 0);
								}
								this.multiviewSpeedFrame++;
								if (this.multiviewSpeedFrame > this.multiviewSpeed)
								{
									this.multiviewSpeedFrame = 0;
								}
							}
							// Repositions the camera zoom window until it fits inside the sensor
							// width. The flags are cleared only after the window fits.
							if ((this.zoomPositionChanged || this.zoomFactorChanged) && this.zoomActive)
							{
								do
								{
									EDSDK.EdsPoint EDSDKPoint = default(EDSDK.EdsPoint);
									// Top-left of a window of origLVSize divided by zoomFactor,
									// centred on the calculated point. For example, width 1024 at
									// zoom 5 gives a half-width of 102, so a point at x 2000
									// yields 1898.
									EDSDKPoint.x = this.zoomPositionPointCalculated.x - (int)((double)this.origLVSize.Width / (double)this.zoomFactor / 2.0);
									EDSDKPoint.y = this.zoomPositionPointCalculated.y - (int)((double)this.origLVSize.Height / (double)this.zoomFactor / 2.0);
									if (!this.noLiveViewModel && this.LVLiveViewRunning)
									{
										this.Cam.SetZoomPosition(EDSDKPoint);
										if (this.zoomActive)
										{
											this.Cam.SetZoom(10U);
											Thread.Sleep(25);
										}
										if (LVPhoto != null)
										{
											LVPhoto.Dispose();
										}
										LVPhoto = (this.Cam.GetLiveViewImage() as Bitmap);
										if (LVPhoto == null)
										{
											LVPhoto = new Bitmap(this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
										}
										// Reads back the positions the camera actually applied.
										// visibleClientWindow is the window's left edge measured
										// from those positions.
										this.Cam.GetZoomPosition(out this.zoomPositionPoint);
										this.Cam.GetImagePosition(out this.imagePosition);
										visibleClientWindow = this.zoomPositionPointCalculated.x - this.imagePosition.x - (int)((double)this.origLVSize.Width / (double)this.zoomFactor / 2.0);
										Cursor.Current = Cursors.Default;
									}
									else
									{
										// Without a camera, the requested point stands in for both
										// the image and the zoom position.
										this.imagePosition.x = EDSDKPoint.x;
										this.imagePosition.y = EDSDKPoint.x;
										this.zoomPositionPoint.x = EDSDKPoint.x;
										this.zoomPositionPoint.y = EDSDKPoint.y;
										visibleClientWindow = this.imagePosition.x - (int)((double)this.origLVSize.Width / (double)this.zoomFactor / 2.0);
									}
									// Nudges the target one pixel per pass toward the inside. For
									// example, camera-less with half-width 102 and x 150, the edge
									// is 150 - 204 = -54, so x rises 54 times to 204. The
									// right-hand test moves it left in the same way.
									if (visibleClientWindow < 0)
									{
										this.zoomPositionPointCalculated.x++;
									}
									if (visibleClientWindow + this.origLVSize.Width > this.coordinateSystem.width)
									{
										this.zoomPositionPointCalculated.x--;
									}
								}
								while (visibleClientWindow < 0 || visibleClientWindow + this.origLVSize.Width > this.coordinateSystem.width);
								this.zoomFactorChanged = false;
								this.zoomPositionChanged = false;
							}
							// Zoomed rendering: crops the zoom window out of the frame, adds
							// overlays, runs the focus and alignment tools, and redraws the
							// zoom-position thumbnail.
							if (this.zoomActive)
							{
								// With a live camera the positions come from the camera. Otherwise
								// the image position is copied from the zoom position, so the test
								// below passes.
								if (!this.noLiveViewModel && this.LVLiveViewRunning)
								{
									this.Cam.GetZoomPosition(out this.zoomPositionPoint);
									this.Cam.GetImagePosition(out this.imagePosition);
								}
								else
								{
									this.imagePosition.x = this.zoomPositionPoint.x;
									this.imagePosition.y = this.zoomPositionPoint.y;
								}
								// When the camera reports an image position right of the zoom
								// position, no crop is made and LVPhoto stays the full resized
								// frame.
								if (this.imagePosition.x <= this.zoomPositionPoint.x)
								{
									if (!this.LVShowPhoto || (this.LVShowPhoto && this.photoBmp == null))
									{
										// Crop offsets are relative to the camera's image
										// position. The crop size is origLVSize divided by
										// zoomFactor, and the result is scaled back up to box
										// size.
										int radD = this.zoomPositionPointCalculated.x - this.imagePosition.x - (int)((double)this.origLVSize.Width / (double)this.zoomFactor / 2.0);
										int centerD = this.zoomPositionPointCalculated.y - this.imagePosition.y - (int)((double)this.origLVSize.Height / (double)this.zoomFactor / 2.0);
										// stackLVAverage is always 0 in this scope. The crop is
										// skipped only at zoom factor 1 with both offsets exactly 0.
										if (radD != stackLVAverage || centerD != stackLVAverage || this.zoomFactor > 1)
										{
											if (LVPhoto != null)
											{
												LVPhoto.Dispose();
											}
											LVPhoto = HelperClass.ResizeBitmap(HelperClass.CopyBitmap(bitmapLive, new Rectangle(radD, centerD, (int)((double)this.origLVSize.Width / (double)this.zoomFactor), (int)((double)this.origLVSize.Height / (double)this.zoomFactor))), this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
										}
									}
									else
									{
										// Photo mode crops the photo itself at the zoom window,
										// moved back by the mount shift. The shift is converted
										// from sensor to box pixels before MoveRotateBitmap
										// applies it together with deltaRot.
										int radD = this.zoomPositionPointCalculated.x - (int)((double)this.origLVSize.Width / (double)this.zoomFactor / 2.0) - 10 - zoomCenterX;
										int centerD = this.zoomPositionPointCalculated.y - (int)((double)this.origLVSize.Height / (double)this.zoomFactor / 2.0) - 5 - zoomCenterY;
										if (this.photoBmp != null && (radD != stackLVAverage || centerD != stackLVAverage))
										{
											if (LVPhoto != null)
											{
												LVPhoto.Dispose();
											}
											LVPhoto = HelperClass.MoveRotateBitmap(this.photoBmp, zoomCenterX * this.pictureBox_LiveView.Width / this.coordinateSystem.width, zoomCenterY * this.pictureBox_LiveView.Height / this.coordinateSystem.height, new Rectangle(radD, centerD, (int)((double)this.origLVSize.Width / (double)this.zoomFactor), (int)((double)this.origLVSize.Height / (double)this.zoomFactor)), deltaRot);
											LVPhoto = HelperClass.ResizeBitmap(LVPhoto, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
											// A reference picture is stacked, cropped to the same
											// window and resized, then XOR-blended over the photo
											// using fadeValueRefPic.
											if (this.referencePic != null)
											{
												useBmp = HelperClass.ResizeBitmap(HelperClass.CopyBitmap(this.stackRefImage(this.referencePic, this.stackExposures, this.noiseLevelRefPic), new Rectangle(radD, centerD, (int)((double)this.origLVSize.Width / (double)this.zoomFactor), (int)((double)this.origLVSize.Height / (double)this.zoomFactor))), this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
												LVPhoto = this.XORingReferencePic(useBmp, LVPhoto, this.fadeValueRefPic);
											}
										}
									}
									// Scales a copy of the camera FOV to the zoomed view. With a
									// 5184-wide sensor and a 1036-wide LVPhoto, the ratio is about
									// 5, so the FOV in RA and Dec drops to about a fifth.
									this.CamFOVZoom = this.CamFOV.Clone();
									this.CamFOVZoom.ResolutionPerPixelDouble = this.CamFOVZoom.ResolutionPerPixelDouble / ((double)this.pictureBox_LiveView.Width / (double)LVPhoto.Width);
									this.CamFOVZoom.FovDecDouble = this.CamFOV.FovDecDouble / ((double)this.coordinateSystem.width / (double)LVPhoto.Width);
									this.CamFOVZoom.FovRectDouble = this.CamFOV.FovRectDouble / ((double)this.coordinateSystem.width / (double)LVPhoto.Width);
									this.CamFOVZoom.FovDec = HelperClass.getStringDEC(this.CamFOVZoom.FovDecDouble);
									this.CamFOVZoom.FovRect = HelperClass.getStringDEC(this.CamFOVZoom.FovRectDouble);
									// Stacking with noise level and averaging applies only to live
									// frames, not to a stored photo.
									if (!this.LVShowPhoto)
									{
										LVPhoto = this.stackLVImage(LVPhoto, this.stackExposures, this.noiseLevelLV, this.stackLVAverage);
									}
									if (workBmpLive != null)
									{
										workBmpLive.Dispose();
									}
									// Taken before any overlay is drawn, so the focus analysis
									// below crops clean pixels with no crosshair or labels.
									workBmpLive = HelperClass.CopyBitmap(LVPhoto, new Rectangle(0, 0, LVPhoto.Width, LVPhoto.Height));
									// In centred zoom, the double crosshair is drawn before the
									// final resize so it scales with the image. The measuring
									// crosshair, coordinates and catalogue objects are drawn
									// afterwards at box size.
									if (this.zoomCentered)
									{
										g = Graphics.FromImage(LVPhoto);
										if (!this.showMeasuringCrossHair && this.showCrossHair)
										{
											HelperClass.RotateGraphics(ref g, this.crossHairRotateAngle, new PointF((float)(LVPhoto.Width / 2), (float)(LVPhoto.Height / 2)));
											HelperClass.Draw_CrossHairDouble(g, this.semiTransPenRed, this.semiTransPenOpal, new Point(LVPhoto.Width / 2, LVPhoto.Height / 2));
										}
										g.Dispose();
										LVPhoto = HelperClass.ResizeBitmap(LVPhoto, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
										g = Graphics.FromImage(LVPhoto);
										if (this.showMeasuringCrossHair)
										{
											this.display.DrawMeasuringCrossHair(LVPhoto, this.CamFOVZoom, this.crossHairRotateAngle, LVPhoto.Width, LVPhoto.Height);
										}
										if (this.showCoordinates)
										{
											this.display.DrawCoordinates(g, this.CamFOVZoom, this.ascomInfos, this.crossHairRotateAngle, LVPhoto.Width, LVPhoto.Height, 8);
										}
										if (this.Ascom.checkConnected() && this.showObjects)
										{
											this.display.DrawCoordinatesInImage(LVPhoto, this.CamFOV, this.ascomInfos, this.infos, this.crossHairRotateAngle, this.showCoordinates, this.Ascom.checkConnected() && this.showGrid, this.Ascom.checkConnected() && this.showObjects, this.marker1, this.polarisMarker1, this.polarisMarker2, this.calcPositionMarker1, this.calcPositionMarker2, this.pin, false, 0, 0, LVPhoto.Width, LVPhoto.Height, 8, 1.0, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width * (double)this.zoomFactor, false, this.coordinateSystem, Color.Silver, 0.5f, 128, this.checkBox_ShowMessier.Checked, this.checkBox_ShowNGCIC.Checked, this.checkBox_ShowStars.Checked, this.checkBox_ShowUserDefined.Checked);
										}
										g.Dispose();
									}
									else
									{
										// Non-centred zoom draws either the measuring crosshair or
										// the long crosshair, never both, directly at the current
										// LVPhoto size.
										g = Graphics.FromImage(LVPhoto);
										if (this.showMeasuringCrossHair)
										{
											this.display.DrawMeasuringCrossHair(LVPhoto, this.CamFOVZoom, this.crossHairRotateAngle, LVPhoto.Width, LVPhoto.Height);
										}
										else if (this.showCrossHair)
										{
											HelperClass.RotateGraphics(ref g, this.crossHairRotateAngle, new PointF((float)(LVPhoto.Width / 2), (float)(LVPhoto.Height / 2)));
											HelperClass.Draw_CrossHairLong(g, this.semiTransPenRed, this.penOpal, new Point(LVPhoto.Width / 2, LVPhoto.Height / 2), this.ascomInfos.az);
										}
										g.Dispose();
										g = Graphics.FromImage(LVPhoto);
										if (this.LVShowPhoto && this.showCoordinates)
										{
											this.display.DrawCoordinates(g, this.CamFOVZoom, this.ascomInfos, this.crossHairRotateAngle, LVPhoto.Width, LVPhoto.Height, 8);
										}
										if (this.Ascom.checkConnected() && this.showObjects)
										{
											AJTDefs.objectSearchRegion regionToSearch = default(AJTDefs.objectSearchRegion);
											regionToSearch.raHigh = this.ascomInfos.rightasc + this.CamFOVZoom.FovRectDouble / 15.0 / 2.0;
											regionToSearch.raLow = this.ascomInfos.rightasc - this.CamFOVZoom.FovRectDouble / 15.0 / 2.0;
											regionToSearch.decHigh = this.ascomInfos.dec + this.CamFOVZoom.FovDecDouble / 2.0;
											regionToSearch.decLow = this.ascomInfos.dec - this.CamFOVZoom.FovDecDouble / 2.0;
										}
										g.Dispose();
									}
									// Ratio from work-bitmap pixels to box pixels, taken before
									// workBmpLive is resized to the box below.
									LVToDotsWidthRatio = (float)this.pictureBox_LiveView.Width / (float)workBmpLive.Width;
									workBmpLive = HelperClass.ResizeBitmap(workBmpLive, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height);
								}
								// A marked star gets a focus frame of focusFrameSize times
								// zoomFactor around starPos. Halving uses integer division, so
								// size 31 at zoom 5 gives an offset of 15 * 5 = 75 and a width of
								// 155.
								if (this.markedStar)
								{
									g = Graphics.FromImage(LVPhoto);
									this.focusFrame.X = this.starPos.X - this.focusFrameSizeX / 2 * this.zoomFactor;
									this.focusFrame.Y = this.starPos.Y - this.focusFrameSizeY / 2 * this.zoomFactor;
									this.focusFrame.Width = this.focusFrameSizeX * this.zoomFactor;
									this.focusFrame.Height = this.focusFrameSizeY * this.zoomFactor;
									Point offset = new Point(0, 0);
									if (myWork != null)
									{
										myWork.Dispose();
									}
									myWork = HelperClass.CopyBitmap(workBmpLive, this.focusFrame);
									// With the frame locked to the star, Center_FocusFrame returns
									// the star's offset within the crop. starPos follows it and
									// the crop is taken again around the new centre.
									if (this.lockFrameToStar)
									{
										offset = this.Center_FocusFrame(myWork);
										this.starPos.X = this.starPos.X + offset.X;
										this.starPos.Y = this.starPos.Y + offset.Y;
										this.focusFrame.X = this.starPos.X - this.focusFrameSizeX / 2 * this.zoomFactor;
										this.focusFrame.Y = this.starPos.Y - this.focusFrameSizeY / 2 * this.zoomFactor;
										if (myWork != null)
										{
											myWork.Dispose();
										}
										myWork = HelperClass.CopyBitmap(workBmpLive, this.focusFrame);
									}
									// After this, LVToDotsWidthRatio converts crop pixels straight
									// to focus-box pixels. For example, 2.0 times a 300-wide box
									// over a 150-wide crop gives 4.0.
									LVToDotsWidthRatio *= (float)this.pictureBox_Focus.Width / (float)myWork.Width;
									// Both renderers get the crop and a copy resized to a square
									// of the focus box width. They write starFound and the focus
									// and height values back through ref, and may draw onto
									// LVPhoto.
									if (this.focusMode != AJTDefs.FocusColorEnum.RGB_Lines)
									{
										this.pictureBox_Focus.SetPicture(this.Focus.Draw_Focus(myWork, HelperClass.ResizeBitmap(myWork, this.pictureBox_Focus.Width, this.pictureBox_Focus.Width), this.focusRotate, this.focusAngle, this.focusMode, LVToDotsWidthRatio, this.outline, this.smoothing, 10, ref LVPhoto, this.FocusDisplayMode, (double)this.pictureBox_Focus.Width / (double)this.pictureBox_Focus.Height, ref this.resetFocusValues, ref this.actFocusValue, ref this.actHeightValue, this.CamFOV.ResolutionPerPixelDouble, Color.Red, true, ref this.starFound, this.zoomFactor));
									}
									else
									{
										this.pictureBox_Focus.SetPicture(this.Focus.Draw_Focus_RGB_lines(myWork, HelperClass.ResizeBitmap(myWork, this.pictureBox_Focus.Width, this.pictureBox_Focus.Width), this.focusRotate, this.focusAngle, this.focusMode, LVToDotsWidthRatio, this.outline, this.smoothing, 10, ref LVPhoto, this.FocusDisplayMode, (double)this.pictureBox_Focus.Width / (double)this.pictureBox_Focus.Height, ref this.resetFocusValues, ref this.actFocusValue, ref this.actHeightValue, this.CamFOV.ResolutionPerPixelDouble, Color.Red, true, ref this.starFound, this.zoomFactor));
									}
									// When the focus renderer finds no star, the lock checkbox is
									// cleared so the frame stops following the star.
									if (!this.starFound)
									{
										this.checkBox_LockFrameToStar.Checked = false;
									}
									this.Draw_Frame(g, this.semiTransPenWhite, this.focusFrame);
									if (this.calculateOrientationFocalLength != AJTDefs.FocOrientationCalculationMode.None)
									{
										// firstStarPos equal to (0,0) means the measurement has
										// not started yet. The first pass stores the star position
										// and, with a mount connected, the starting mount
										// position.
										if (this.firstStarPos.IsEmpty)
										{
											if (this.Ascom.checkConnected())
											{
												this.Ascom.getPosition(ref this.calcAscomInfoMarker1);
											}
											this.firstStarPos = this.starPos;
										}
										if (this.Ascom.checkConnected())
										{
											g.DrawString("Move slowly in RA axis or cancel", new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
										}
										else
										{
											g.DrawString("Move slowly in RA axis to WEST or cancel", new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
										}
										Point distance = new Point(0, 0);
										distance.X = this.starPos.X - this.firstStarPos.X;
										distance.Y = this.starPos.Y - this.firstStarPos.Y;
										double DistanceToCheck = Math.Sqrt((double)(distance.X * distance.X + distance.Y * distance.Y));
										// The result is computed once the star has moved more than
										// 100 box pixels. For example, 80 right and 70 down gives
										// sqrt(6400 + 4900) ≈ 106.3, which triggers it.
										if (DistanceToCheck > 100.0)
										{
											try
											{
												if (this.Ascom.checkConnected())
												{
													this.Ascom.getPosition(ref this.calcAscomInfoMarker2);
												}
												double angle;
												int focalLength;
												// Uses both star positions, the sensor-to-box scale,
												// both mount readings, the chip pixel size for the
												// camera code and the zoom factor.
												this.CalculateRotationAngle(out angle, out focalLength, this.firstStarPos, this.starPos, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width, this.calcAscomInfoMarker1, this.calcAscomInfoMarker2, FOV.GetChipPixelSize((int)this.CamCode), true, this.zoomFactor);
												switch (this.calculateOrientationFocalLength)
												{
												case AJTDefs.FocOrientationCalculationMode.Both:
												{
													DialogResult dlgRes = MessageBox.Show(string.Concat(new object[]
													{
														"Rotation angle: ",
														angle.ToString("00.00"),
														"°, focal length: ",
														focalLength,
														"mm. Use values ?"
													}), "GalvaNix", MessageBoxButtons.YesNo);
													if (dlgRes == DialogResult.Yes)
													{
														this.numericUpDown_RotateCrosshair.Value = (decimal)((int)Math.Round(angle));
														this.textBox_TelescopeFocalLength.Text = focalLength.ToString();
														this.calculateCamFov(focalLength);
													}
													break;
												}
												case AJTDefs.FocOrientationCalculationMode.Orientation:
												{
													DialogResult dlgRes = MessageBox.Show("Rotation angle: " + angle.ToString("00.00") + "°. Use value ?", "GalvaNix", MessageBoxButtons.YesNo);
													if (dlgRes == DialogResult.Yes)
													{
														this.numericUpDown_RotateCrosshair.Value = (decimal)((int)Math.Round(angle));
													}
													break;
												}
												case AJTDefs.FocOrientationCalculationMode.FocalLength:
												{
													DialogResult dlgRes = MessageBox.Show("Focal length: " + focalLength + "mm. Use value ?", "GalvaNix", MessageBoxButtons.YesNo);
													if (dlgRes == DialogResult.Yes)
													{
														this.textBox_TelescopeFocalLength.Text = focalLength.ToString();
														this.calculateCamFov(focalLength);
													}
													break;
												}
												}
											}
											catch (Exception ex)
											{
												MessageBox.Show(ex.Message);
											}
											// Runs after any outcome, including an exception, so
											// the measurement ends and the next star position
											// starts a new one.
											this.calculateOrientationFocalLength = AJTDefs.FocOrientationCalculationMode.None;
											this.firstStarPos = new Point(0, 0);
											this.ToolStripZoomCalculationOrientationCancel.Enabled = false;
										}
									}
									// Polar alignment state machine: it records three star
									// positions for the pole, prompts, then records three for the
									// mount. Each position is the zoom window origin plus starPos.
									if (this.calculatePole != AJTDefs.PoleCalculationMode.None)
									{
										switch (this.calculatePole)
										{
										case AJTDefs.PoleCalculationMode.polePos1:
											// For example, with a calculated x of 2600, a 800-wide
											// box and zoom 5, the position is 2600 - 80 +
											// starPos.X.
											this.poleStarPos1.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
											this.poleStarPos1.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
											this.prevStarPos = this.starPos;
											this.calculatePole = AJTDefs.PoleCalculationMode.polePos2;
											break;
										case AJTDefs.PoleCalculationMode.polePos2:
										{
											// Distance is measured from prevStarPos, which was set
											// in polePos1. The label counts down the pixels left
											// to 50.
											Point distance2 = new Point(0, 0);
											distance2.X = this.starPos.X - this.prevStarPos.X;
											distance2.Y = this.starPos.Y - this.prevStarPos.Y;
											double DistanceToCheck2 = Math.Sqrt((double)(distance2.X * distance2.X + distance2.Y * distance2.Y));
											g.DrawString("Measure North Pole. Pixel left to Waypoint #2: " + (50.0 - DistanceToCheck2).ToString("##.##"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
											if (DistanceToCheck2 > 50.0)
											{
												this.poleStarPos2.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
												this.poleStarPos2.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
												this.calculatePole = AJTDefs.PoleCalculationMode.polePos3;
											}
											break;
										}
										case AJTDefs.PoleCalculationMode.polePos3:
										{
											// prevStarPos is not updated in polePos2, so this
											// 100-pixel threshold also counts from the first
											// waypoint.
											Point distance3 = new Point(0, 0);
											distance3.X = this.starPos.X - this.prevStarPos.X;
											distance3.Y = this.starPos.Y - this.prevStarPos.Y;
											double DistanceToCheck3 = Math.Sqrt((double)(distance3.X * distance3.X + distance3.Y * distance3.Y));
											g.DrawString("Measure North Pole. Pixel left to Waypoint #3: " + (100.0 - DistanceToCheck3).ToString("##.##"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
											if (DistanceToCheck3 > 100.0)
											{
												this.poleStarPos3.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
												this.poleStarPos3.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
												// With a mount connected, tracking is started before
												// the prompt; otherwise the user is asked to turn it
												// on. Cancel runs the polar alignment cancel
												// handler, and OK moves on to mountPos1.
												if (this.Ascom.checkConnected())
												{
													this.Ascom.StartTracking();
													DialogResult dlgRes = DialogResult.None;
													dlgRes = MessageBox.Show("Move telescope slowly in RA direction", "GalvaNix", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
													if (dlgRes == DialogResult.Cancel)
													{
														this.CancelPolarAlignmentToolStripMenuItem_Click(this, new EventArgs());
													}
													else
													{
														this.calculatePole = AJTDefs.PoleCalculationMode.mountPos1;
													}
												}
												else
												{
													DialogResult dlgRes = DialogResult.None;
													dlgRes = MessageBox.Show("Turn on Tracking and move telescope slowly in RA direction", "GalvaNix", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
													if (dlgRes == DialogResult.Cancel)
													{
														this.CancelPolarAlignmentToolStripMenuItem_Click(this, new EventArgs());
													}
													else
													{
														this.calculatePole = AJTDefs.PoleCalculationMode.mountPos1;
													}
												}
											}
											break;
										}
										case AJTDefs.PoleCalculationMode.mountPos1:
											// The mount phase repeats the same three steps, with
											// its own threshold of 50 then 100 pixels from
											// mountPos1.
											this.mountStarPos1.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
											this.mountStarPos1.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
											this.prevStarPos = this.starPos;
											this.calculatePole = AJTDefs.PoleCalculationMode.mountPos2;
											break;
										case AJTDefs.PoleCalculationMode.mountPos2:
										{
											Point distance4 = new Point(0, 0);
											distance4.X = this.starPos.X - this.prevStarPos.X;
											distance4.Y = this.starPos.Y - this.prevStarPos.Y;
											double DistanceToCheck4 = Math.Sqrt((double)(distance4.X * distance4.X + distance4.Y * distance4.Y));
											g.DrawString("Measure Mount Pole. Pixel left to Waypoint #2: " + (50.0 - DistanceToCheck4).ToString("##.##"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
											if (DistanceToCheck4 > 50.0)
											{
												this.mountStarPos2.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
												this.mountStarPos2.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
												this.calculatePole = AJTDefs.PoleCalculationMode.mountPos3;
											}
											break;
										}
										case AJTDefs.PoleCalculationMode.mountPos3:
										{
											Point distance5 = new Point(0, 0);
											distance5.X = this.starPos.X - this.prevStarPos.X;
											distance5.Y = this.starPos.Y - this.prevStarPos.Y;
											double DistanceToCheck5 = Math.Sqrt((double)(distance5.X * distance5.X + distance5.Y * distance5.Y));
											g.DrawString("Measure Mount Pole. Pixel left to Waypoint #3: " + (100.0 - DistanceToCheck5).ToString("##.##"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), (float)this.focusFrame.X, (float)(this.focusFrame.Y - 20));
											if (DistanceToCheck5 > 100.0)
											{
												this.mountStarPos3.X = this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0) + this.starPos.X;
												this.mountStarPos3.Y = this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0) + this.starPos.Y;
												DialogResult dlgRes = DialogResult.None;
												// The final prompt ends the state machine with None,
												// or cancels through the same handler as the earlier
												// prompts.
												dlgRes = MessageBox.Show("Move the star back into the red circle if necessary. Then bring the star to the green circle by correcting the mount", "GalvaNix", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
												if (dlgRes == DialogResult.Cancel)
												{
													this.CancelPolarAlignmentToolStripMenuItem_Click(this, new EventArgs());
												}
												else
												{
													this.calculatePole = AJTDefs.PoleCalculationMode.None;
												}
											}
											break;
										}
										}
									}
									g.Dispose();
								}
								// An X of 0 means the marker is unset. Markers are drawn relative
								// to the zoom window origin at a scale of 1 / zoomFactor.
								if (this.polarisMarker1.X != 0)
								{
									this.display.DrawPoleAlign(LVPhoto, this.CamFOV, this.ascomInfos, this.crossHairRotateAngle, this.polarisMarker1, this.polarisMarker2, this.polarisMarker3, LVPhoto.Width, 8, 1.0 / (double)this.zoomFactor, new Point(this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0), this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0)));
								}
								if (this.poleStarPos1.X != 0)
								{
									this.display.DrawPoleAlign(LVPhoto, this.CamFOV, this.ascomInfos, this.crossHairRotateAngle, this.poleStarPos1, this.poleStarPos2, this.poleStarPos3, this.mountStarPos1, this.mountStarPos2, this.mountStarPos3, LVPhoto.Width, 8, 1.0 / (double)this.zoomFactor, new Point(this.zoomPositionPointCalculated.x - (int)((double)this.pictureBox_LiveView.Width / (double)this.zoomFactor / 2.0), this.zoomPositionPointCalculated.y - (int)((double)this.pictureBox_LiveView.Height / (double)this.zoomFactor / 2.0)));
								}
								// The thumbnail reuses workBmp from the last unzoomed pass, so
								// while zoomed it shows the frame seen before zooming.
								myWork2 = HelperClass.ResizeBitmap(workBmp, this.pictureBox_zoomPosition.Width, this.pictureBox_zoomPosition.Height);
								g2 = Graphics.FromImage(myWork2);
								// The frame is zoomPositionFrameSize divided by zoomFactor,
								// centred on zoomPosition. For example, 100 wide at zoom 5 gives
								// 20 wide from zoomPosition.X - 10.
								this.framePosition = new Point(this.zoomPosition.X - (int)((double)this.zoomPositionFrameSize.Width / 2.0 / (double)this.zoomFactor), this.zoomPosition.Y - (int)((double)this.zoomPositionFrameSize.Height / 2.0 / (double)this.zoomFactor));
								this.zoomPositionFrame = new Rectangle(this.framePosition.X, this.framePosition.Y, (int)((double)this.zoomPositionFrameSize.Width / (double)this.zoomFactor), (int)((double)this.zoomPositionFrameSize.Height / (double)this.zoomFactor));
								HelperClass.Draw_CrossHairLong(g2, this.semiTransPenWhite, this.semiTransPenWhite, new Point(this.pictureBox_zoomPosition.Width / 2 + 1, this.pictureBox_zoomPosition.Height / 2 + 1), this.ascomInfos.az);
								this.Draw_Frame(g2, this.semiTransPenWhite, this.zoomPositionFrame);
								double xRatio = (double)this.pictureBox_zoomPosition.Width / (double)this.pictureBox_LiveView.Width;
								double yRatio = (double)this.pictureBox_zoomPosition.Height / (double)this.pictureBox_LiveView.Height;
								// Scans all five stored points, while multiview uses only the
								// first four. Points with X 0 or below are skipped.
								for (int i = 0; i < 5; i++)
								{
									if (this.ZoomPositionPoints[i].X > 0)
									{
										// Sensor coordinates go to box pixels, then through
										// xRatio/yRatio to thumbnail pixels. For example, X 2592
										// on a 5184 sensor with an 800 box gives 400, and with a
										// 200 thumbnail gives 100.
										int posX = (int)((double)this.ZoomPositionPoints[i].X * ((double)this.pictureBox_LiveView.Width / (double)this.coordinateSystem.width));
										int posY = (int)((double)this.ZoomPositionPoints[i].Y * ((double)this.pictureBox_LiveView.Height / (double)this.coordinateSystem.height));
										this.zoomPositionFrame = new Rectangle((int)((double)posX * xRatio) - 5, (int)((double)posY * yRatio) - 5, 10, 10);
										this.Draw_Frame(g2, this.penOpal, this.zoomPositionFrame);
										g2.DrawString((i + 1).ToString("0"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), new PointF((float)((int)((double)posX * xRatio) - 13), (float)((int)((double)posY * yRatio))));
									}
								}
								g2.Dispose();
							}
							else
							{
								// Unzoomed rendering: the full frame with zoom-point markers, the
								// would-be zoom window, coordinate overlays and the crosshair. The
								// focus box shows its default picture.
								this.pictureBox_Focus.SetPicture((Image)this.resources.GetObject("pictureBox_Focus.Image"));
								if (!this.LVShowPhoto)
								{
									LVPhoto = this.stackLVImage(LVPhoto, this.stackExposures, this.noiseLevelLV, this.stackLVAverage);
								}
								if (this.referencePic != null)
								{
									LVPhoto = this.XORingReferencePic(this.stackRefImage(HelperClass.ResizeBitmap(this.referencePic, this.pictureBox_LiveView.Width, this.pictureBox_LiveView.Height), this.stackExposures, this.noiseLevelRefPic), LVPhoto, this.fadeValueRefPic);
								}
								// The thumbnail comes from the unflipped-overlay source and is
								// saved into workBmp, which zoomed passes later redraw.
								myWork2 = HelperClass.ResizeBitmap(bitmapLive, this.pictureBox_zoomPosition.Width, this.pictureBox_zoomPosition.Height);
								if (workBmp != null)
								{
									workBmp.Dispose();
								}
								workBmp = (Bitmap)myWork2.Clone();
								g2 = Graphics.FromImage(myWork2);
								this.framePosition = new Point(this.zoomPosition.X - (int)((double)this.zoomPositionFrameSize.Width / 2.0 / (double)this.zoomFactor), this.zoomPosition.Y - (int)((double)this.zoomPositionFrameSize.Height / 2.0 / (double)this.zoomFactor));
								this.zoomPositionFrame = new Rectangle(this.framePosition.X, this.framePosition.Y, (int)((double)this.zoomPositionFrameSize.Width / (double)this.zoomFactor), (int)((double)this.zoomPositionFrameSize.Height / (double)this.zoomFactor));
								HelperClass.Draw_CrossHairLong(g2, this.semiTransPenWhite, this.semiTransPenWhite, new Point(this.pictureBox_zoomPosition.Width / 2 + 1, this.pictureBox_zoomPosition.Height / 2 + 1), this.ascomInfos.az);
								this.Draw_Frame(g2, this.semiTransPenWhite, this.zoomPositionFrame);
								g = Graphics.FromImage(LVPhoto);
								double xRatio2 = (double)this.pictureBox_zoomPosition.Width / (double)this.pictureBox_LiveView.Width;
								double yRatio2 = (double)this.pictureBox_zoomPosition.Height / (double)this.pictureBox_LiveView.Height;
								for (int j = 0; j < 5; j++)
								{
									if (this.ZoomPositionPoints[j].X > 0)
									{
										int posX2 = (int)((double)this.ZoomPositionPoints[j].X * ((double)this.pictureBox_LiveView.Width / (double)this.coordinateSystem.width));
										int posY2 = (int)((double)this.ZoomPositionPoints[j].Y * ((double)this.pictureBox_LiveView.Height / (double)this.coordinateSystem.height));
										// Each set point gets a 20x20 frame on the live view and a
										// 10x10 frame on the thumbnail, each with its 1-based
										// number to the left.
										this.zoomPositionFrame = new Rectangle(posX2 - 10, posY2 - 10, 20, 20);
										this.Draw_Frame(g, this.penOpal, this.zoomPositionFrame);
										this.zoomPositionFrame = new Rectangle((int)((double)posX2 * xRatio2) - 5, (int)((double)posY2 * yRatio2) - 5, 10, 10);
										this.Draw_Frame(g2, this.penOpal, this.zoomPositionFrame);
										g.DrawString((j + 1).ToString("0"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), new PointF((float)(posX2 - 18), (float)(posY2 + 1)));
										g2.DrawString((j + 1).ToString("0"), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Turquoise), new PointF((float)((int)((double)posX2 * xRatio2) - 13), (float)((int)((double)posY2 * yRatio2))));
									}
								}
								// White frame showing the area a zoom would display:
								// zoomPositionFrameSizeLV divided by zoomFactor, centred on the
								// calculated point scaled to box pixels.
								this.zoomPositionFrame = new Rectangle((int)((double)this.zoomPositionPointCalculated.x * ((double)this.pictureBox_LiveView.Width / (double)this.coordinateSystem.width) - (double)this.zoomPositionFrameSizeLV.Width / 2.0 / (double)this.zoomFactor), (int)((double)this.zoomPositionPointCalculated.y * ((double)this.pictureBox_LiveView.Height / (double)this.coordinateSystem.height) - (double)this.zoomPositionFrameSizeLV.Height / 2.0 / (double)this.zoomFactor), (int)((double)this.zoomPositionFrameSizeLV.Width / (double)this.zoomFactor), (int)((double)this.zoomPositionFrameSizeLV.Height / (double)this.zoomFactor));
								this.Draw_Frame(g, this.penWhite, this.zoomPositionFrame);
								if (this.showCorrector)
								{
									g.DrawLine(this.penCorrector, this.posFrom, this.posTo);
								}
								// Overlays here are drawn at full sensor size, scaled by sensor
								// width over box width, unlike the zoomed call, which also
								// multiplies by zoomFactor.
								this.display.DrawCoordinatesInImage(LVPhoto, this.CamFOV, this.ascomInfos, this.infos, this.crossHairRotateAngle, this.showCoordinates, this.Ascom.checkConnected() && this.showGrid, this.Ascom.checkConnected() && this.showObjects, this.marker1, this.polarisMarker1, this.polarisMarker2, this.calcPositionMarker1, this.calcPositionMarker2, this.pin, false, 0, 0, this.coordinateSystem.width, this.coordinateSystem.height, 8, 1.0, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width, false, this.coordinateSystem, Color.Silver, 0.5f, 128, this.checkBox_ShowMessier.Checked, this.checkBox_ShowNGCIC.Checked, this.checkBox_ShowStars.Checked, this.checkBox_ShowUserDefined.Checked);
								if (this.polarisMarker1.X != 0)
								{
									this.display.DrawPoleAlign(LVPhoto, this.CamFOV, this.ascomInfos, this.crossHairRotateAngle, this.polarisMarker1, this.polarisMarker2, this.polarisMarker3, LVPhoto.Width, 8, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width * (double)this.zoomFactor, new Point(0, 0));
								}
								if (this.poleStarPos1.X != 0)
								{
									this.display.DrawPoleAlign(LVPhoto, this.CamFOV, this.ascomInfos, this.crossHairRotateAngle, this.poleStarPos1, this.poleStarPos2, this.poleStarPos3, this.mountStarPos1, this.mountStarPos2, this.mountStarPos3, LVPhoto.Width, 8, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width * (double)this.zoomFactor, new Point(0, 0));
								}
								if (this.showMouseCoordinates)
								{
									double RAOnMouse;
									double DECOnMouse;
									double RANonRefraction;
									double DECNONRefraction;
									double Azimuth;
									// Converts the mouse position relative to the box centre into
									// RA/Dec using the crosshair angle, mount data and pixel
									// scale. The RA/Dec are written at the top left.
									this.getCoordinates(out RAOnMouse, out DECOnMouse, out RANonRefraction, out DECNONRefraction, out Azimuth, new Point(this.pictureBox_LiveView.Width / 2, this.pictureBox_LiveView.Height / 2), this.mousePosition, this.crossHairRotateAngle, this.ascomInfos, (double)this.coordinateSystem.width / (double)this.pictureBox_LiveView.Width, this.CamFOV.ResolutionPerPixelDouble);
									g.DrawString("Coordinates on mouse position:", new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Yellow), new PointF(1f, 1f));
									g.DrawString(HelperClass.getStringRA(RAOnMouse), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Yellow), new PointF(1f, 15f));
									g.DrawString(HelperClass.getStringDEC(DECOnMouse), new Font("Arial", 8f, FontStyle.Regular), new SolidBrush(Color.Yellow), new PointF(1f, 30f));
								}
								HelperClass.RotateGraphics(ref g, this.crossHairRotateAngle, new PointF((float)(LVPhoto.Width / 2), (float)(LVPhoto.Height / 2)));
								if (this.showMeasuringCrossHair)
								{
									// Measuring crosshair and long crosshair are exclusive. The
									// long one takes the mount's inversion flags and azimuth.
									this.display.DrawMeasuringCrossHair(LVPhoto, this.CamFOV, this.crossHairRotateAngle, this.coordinateSystem.width, this.coordinateSystem.height);
								}
								else if (this.showCrossHair)
								{
									HelperClass.Draw_CrossHairLong(LVPhoto, (double)this.crossHairRotateAngle, this.semiTransPenRed, this.semiTransPenOpal, this.ascomInfos.invertRA, this.ascomInfos.invertDEC, this.ascomInfos.az);
								}
								g2.Dispose();
								g.Dispose();
							}
							this.pictureBox_zoomPosition.SetPicture(myWork2);
							// The box gets a copy, because LVPhoto is disposed and rebuilt on the
							// next pass and the displayed image must outlive it.
							this.pictureBox_LiveView.SetPicture(HelperClass.CopyBitmap(LVPhoto, new Rectangle(0, 0, LVPhoto.Width, LVPhoto.Height)));
						}
					}
					else
					{
						// Without a loaded photo, a prepared placeholder is shown. Otherwise the
						// text is drawn into photoBmp itself and stays there until the photo is
						// reloaded.
						if (!this.LVShowPhoto || (this.LVShowPhoto && this.photoBmp == null))
						{
							this.pictureBox_LiveView.SetPicture(this.ShotInProgressScreen);
						}
						else
						{
							g = Graphics.FromImage(this.photoBmp);
							g.DrawString("Shot in progress", new Font("Arial", 24f, FontStyle.Regular), new SolidBrush(Color.Red), new PointF(200f, 30f));
							g.Dispose();
						}
						// Makes the first pass after the shot send the zoom position to the camera
						// again.
						this.zoomPositionChanged = true;
					}
				}
				catch (NotSupportedException)
				{
					// Errors are acted on only while the camera live view is running. Otherwise
					// they are ignored and the loop simply tries again on the next pass.
					if (!this.noLiveViewModel && this.LVLiveViewRunning && this.Cam.getLVflag())
					{
						this.deactivate_button(this.button_LiveView, "Start LV");
						this.Cam.StopLiveView();
						this.Cam.setLVflag(false);
						// Shown by the window's thread: a message box of this thread's own deadlocks Mono's X11 driver.
						this.BeginInvoke(new Action(() => MessageBox.Show("Error: Live View unstable. Press button <Disconnect EOS>, Turn off camera, put out battery, restart camera and program")));
						this.debugLogger.Write("Error: Live View unstable. Press button <Disconnect EOS>, Turn off camera, put out battery, restart camera and program");
						break;
					}
				}
				catch (Exception ex2)
				{
					if (!this.noLiveViewModel && this.LVLiveViewRunning && this.Cam.getLVflag())
					{
						this.deactivate_button(this.button_LiveView, "Start LV");
						this.Cam.StopLiveView();
						this.Cam.setLVflag(false);
						// The status falls back to Connected, with the LV button enabled again, or
						// to Disconnected, depending on the camera link after the stop.
						if (this.Cam.Connected())
						{
							this.set_AstroToolStatus(AJTDefs.AstroToolsStatus.Connected);
							this.enable_button(this.button_LiveView);
						}
						else
						{
							this.set_AstroToolStatus(AJTDefs.AstroToolsStatus.Disconnected);
						}
						this.BeginInvoke(new Action(() => MessageBox.Show(ex2.ToString())));
						this.debugLogger.Write(ex2.ToString());
						break;
					}
				}
				// Polls about every 50 ms with a live camera and about every 250 ms for photos or
				// a blank view, on top of each pass's own work.
				if (!this.noLiveViewModel && this.LVLiveViewRunning)
				{
					Thread.Sleep(50);
				}
				else
				{
					Thread.Sleep(250);
				}
				// Battery is checked once per pass, including passes that ended in a caught error.
				this.checkBattery();
			}
			// Stops the camera only if it is still marked running; error exits have already
			// stopped it and cleared the flag.
			if (this.LVLiveViewRunning && !this.noLiveViewModel)
			{
				this.Cam.StopLiveView();
				this.LVLiveViewRunning = false;
			}
			// Restores the default live view image, but leaves a displayed photo in place in photo
			// mode.
			this.QualarexScreen = (Image)this.resources.GetObject("pictureBox_LiveView.Image");
			if (!this.LVShowPhoto)
			{
				this.pictureBox_LiveView.SetPicture(this.QualarexScreen);
			}
			this.pictureBox_Focus.SetPicture((Image)this.resources.GetObject("pictureBox_Focus.Image"));
			this.pictureBox_zoomPosition.SetPicture(new Bitmap(this.pictureBox_zoomPosition.Width, this.pictureBox_zoomPosition.Height));
			this.LVThreadRunning = false;
			this.hideButtonCrossHairRotate();
			if (!this.checkBox_Hide_FOCPOS.Checked)
			{
				// The live view tab is disabled unless the hide checkbox is set.
				this.disable_tabPage("tabPage_LiveView", ref this.tabLV_ControlState, ref this.tabLV_ColorState);
			}
			this.enable_button(this.button_LVSingleShot);
			this.enable_button(this.button_LVShowPhoto);
			this.comboBox_LVPicSource.Enabled = true;
			this.markedStar = false;
			this.Focus.StopSound();
			this.pictureBox_Focus.SetPicture((Image)this.resources.GetObject("pictureBox_Focus.Image"));
			// Switches zoom off through the zoom button handler for live view, unless loadPhoto is
			// -1.
			if (this.zoomActive && !this.LVShowPhoto && this.loadPhoto != -1)
			{
				this.button_Zoom_Click(this, new EventArgs());
			}
			// Cleared before the final status, so code that checks liveViewThread sees the thread
			// as finished.
			this.liveViewThread = null;
			if (this.Cam.Connected())
			{
				this.set_AstroToolStatus(AJTDefs.AstroToolsStatus.Connected);
				this.enable_button(this.button_LiveView);
				return;
			}
			this.set_AstroToolStatus(AJTDefs.AstroToolsStatus.Disconnected);
		}
	}
}
