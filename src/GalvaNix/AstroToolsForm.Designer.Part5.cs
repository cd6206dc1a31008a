/*
 * Sets layout, value ranges and event handlers for controls on the QC, Image and ASCOM tabs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ASCOM.DriverAccess;
using System.Drawing.Printing;

namespace GalvaNix
{
	public partial class AstroToolsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The controls must already exist, because this method only sets their properties.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AstroToolsForm));
			// 
			// comboBox_QC_PicSource
			// 
			this.comboBox_QC_PicSource.FormattingEnabled = true;
			this.comboBox_QC_PicSource.Location = new System.Drawing.Point(778, 76);
			this.comboBox_QC_PicSource.Name = "comboBox_QC_PicSource";
			this.comboBox_QC_PicSource.Size = new System.Drawing.Size(121, 28);
			this.comboBox_QC_PicSource.TabIndex = 108;
			// 
			// button_QC_GetPic
			// 
			this.button_QC_GetPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_QC_GetPic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_QC_GetPic.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_QC_GetPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_QC_GetPic.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.button_QC_GetPic.Location = new System.Drawing.Point(778, 36);
			this.button_QC_GetPic.Name = "button_QC_GetPic";
			this.button_QC_GetPic.Size = new System.Drawing.Size(121, 34);
			this.button_QC_GetPic.TabIndex = 106;
			this.button_QC_GetPic.Text = "Get Pic";
			this.button_QC_GetPic.UseVisualStyleBackColor = false;
			this.button_QC_GetPic.Click += new System.EventHandler(this.button_QC_GetPic_Click);
			// 
			// label_qc_boundary
			// 
			this.label_qc_boundary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_qc_boundary.AutoSize = true;
			this.label_qc_boundary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_qc_boundary.Location = new System.Drawing.Point(615, 16);
			this.label_qc_boundary.Name = "label_qc_boundary";
			this.label_qc_boundary.Size = new System.Drawing.Size(109, 16);
			this.label_qc_boundary.TabIndex = 104;
			this.label_qc_boundary.Text = "Overview / Zoom";
			// 
			// ajtLabel8
			// 
			this.ajtLabel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel8.AutoSize = true;
			this.ajtLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel8.Location = new System.Drawing.Point(793, 409);
			this.ajtLabel8.Name = "ajtLabel8";
			this.ajtLabel8.Size = new System.Drawing.Size(71, 16);
			this.ajtLabel8.TabIndex = 104;
			this.ajtLabel8.Text = "Brightness";
			// 
			// ajtLabel7
			// 
			this.ajtLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel7.AutoSize = true;
			this.ajtLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel7.Location = new System.Drawing.Point(793, 389);
			this.ajtLabel7.Name = "ajtLabel7";
			this.ajtLabel7.Size = new System.Drawing.Size(35, 16);
			this.ajtLabel7.TabIndex = 104;
			this.ajtLabel7.Text = "Blue";
			// 
			// ajtLabel6
			// 
			this.ajtLabel6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel6.AutoSize = true;
			this.ajtLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel6.Location = new System.Drawing.Point(793, 368);
			this.ajtLabel6.Name = "ajtLabel6";
			this.ajtLabel6.Size = new System.Drawing.Size(45, 16);
			this.ajtLabel6.TabIndex = 104;
			this.ajtLabel6.Text = "Green";
			// 
			// ajtLabel9
			// 
			this.ajtLabel9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel9.AutoSize = true;
			this.ajtLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel9.Location = new System.Drawing.Point(775, 331);
			this.ajtLabel9.Name = "ajtLabel9";
			this.ajtLabel9.Size = new System.Drawing.Size(41, 16);
			this.ajtLabel9.TabIndex = 104;
			this.ajtLabel9.Text = "Show";
			// 
			// ajtLabel5
			// 
			this.ajtLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel5.AutoSize = true;
			this.ajtLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel5.Location = new System.Drawing.Point(793, 348);
			this.ajtLabel5.Name = "ajtLabel5";
			this.ajtLabel5.Size = new System.Drawing.Size(34, 16);
			this.ajtLabel5.TabIndex = 104;
			this.ajtLabel5.Text = "Red";
			// 
			// ajtLabel4
			// 
			this.ajtLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel4.AutoSize = true;
			this.ajtLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel4.Location = new System.Drawing.Point(615, 176);
			this.ajtLabel4.Name = "ajtLabel4";
			this.ajtLabel4.Size = new System.Drawing.Size(73, 16);
			this.ajtLabel4.TabIndex = 104;
			this.ajtLabel4.Text = "Star Profile";
			// 
			// label80
			// 
			this.label80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label80.AutoSize = true;
			this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label80.Location = new System.Drawing.Point(615, 312);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(70, 16);
			this.label80.TabIndex = 104;
			this.label80.Text = "Histogram";
			// 
			// pictureBox_QC_Histogram
			// 
			this.pictureBox_QC_Histogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox_QC_Histogram.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox_QC_Histogram.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox_QC_Histogram.Location = new System.Drawing.Point(618, 331);
			this.pictureBox_QC_Histogram.Name = "pictureBox_QC_Histogram";
			this.pictureBox_QC_Histogram.Size = new System.Drawing.Size(150, 100);
			this.pictureBox_QC_Histogram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_QC_Histogram.TabIndex = 27;
			this.pictureBox_QC_Histogram.TabStop = false;
			// 
			// pictureBox_QC_Corner_Center
			// 
			this.pictureBox_QC_Corner_Center.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox_QC_Corner_Center.BackColor = System.Drawing.Color.Black;
			this.pictureBox_QC_Corner_Center.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox_QC_Corner_Center.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox_QC_Corner_Center.Location = new System.Drawing.Point(8, 35);
			this.pictureBox_QC_Corner_Center.Name = "pictureBox_QC_Corner_Center";
			this.pictureBox_QC_Corner_Center.Size = new System.Drawing.Size(600, 396);
			this.pictureBox_QC_Corner_Center.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_QC_Corner_Center.TabIndex = 27;
			this.pictureBox_QC_Corner_Center.TabStop = false;
			this.pictureBox_QC_Corner_Center.Resize += new System.EventHandler(this.pictureBox_QC_Corner_Center_Resize);
			this.pictureBox_QC_Corner_Center.SizeChanged += new System.EventHandler(this.pictureBox_QC_Corner_Center_SizeChanged);
			// 
			// tabPage_Image
			// 
			this.tabPage_Image.BackColor = System.Drawing.Color.Black;
			this.tabPage_Image.Controls.Add(this.checkbox_Image_noPlots);
			this.tabPage_Image.Controls.Add(this.ajtLabel60);
			this.tabPage_Image.Controls.Add(this.label_itab_sigma);
			this.tabPage_Image.Controls.Add(this.label_Img_Notification);
			this.tabPage_Image.Controls.Add(this.label_img_boundary);
			this.tabPage_Image.Controls.Add(this.label_ImgCoordinates);
			this.tabPage_Image.Controls.Add(this.button_Img_GetPicInfo);
			this.tabPage_Image.Controls.Add(this.comboBox_ImgPicSource);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_FocalLength);
			this.tabPage_Image.Controls.Add(this.label_ITab_Rot);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_RotateAngle);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_decSeconds);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_decMinutes);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_decDegrees);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_raSeconds);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_raMinutes);
			this.tabPage_Image.Controls.Add(this.numericUpDown_ITab_raHour);
			this.tabPage_Image.Controls.Add(this.label73);
			this.tabPage_Image.Controls.Add(this.label72);
			this.tabPage_Image.Controls.Add(this.label_ITab_CoordinateGrid);
			this.tabPage_Image.Controls.Add(this.label22);
			this.tabPage_Image.Controls.Add(this.trackBar_ImageZoomLevel);
			this.tabPage_Image.Controls.Add(this.label_imageZoomLevel);
			this.tabPage_Image.Controls.Add(this.pictureBox_ITab_Overview);
			this.tabPage_Image.Controls.Add(this.checkBox_ITab_ShowObjects);
			this.tabPage_Image.Controls.Add(this.checkBox_ITab_Infos);
			this.tabPage_Image.Controls.Add(this.checkBox_ITab_CoordinateGrid);
			this.tabPage_Image.Controls.Add(this.button_iTab_Draw);
			this.tabPage_Image.Controls.Add(this.button_ITab_SearchForm);
			this.tabPage_Image.Controls.Add(this.button_ITab_FlipVertical);
			this.tabPage_Image.Controls.Add(this.button_ITab_FlipHorizontal);
			this.tabPage_Image.Controls.Add(this.button_ITab_SaveFile);
			this.tabPage_Image.Controls.Add(this.button_iTab_Solve);
			this.tabPage_Image.Controls.Add(this.button_ITab_Fit);
			this.tabPage_Image.Controls.Add(this.button_ITabGetFromPreview);
			this.tabPage_Image.Controls.Add(this.textbox_ImgObject);
			this.tabPage_Image.Controls.Add(this.ajtPanel26);
			this.tabPage_Image.Controls.Add(this.ajtLabel27);
			this.tabPage_Image.Controls.Add(this.label_ITab_Dec);
			this.tabPage_Image.Controls.Add(this.label_ITab_RA);
			this.tabPage_Image.Controls.Add(this.label_FocalLength);
			this.tabPage_Image.Controls.Add(this.pictureBox_Image);
			this.tabPage_Image.Controls.Add(this.ajtLabel54);
			this.tabPage_Image.Controls.Add(this.checkbox_Image_useFL);
			this.tabPage_Image.Controls.Add(this.checkbox_Image_useRADEC);
			this.tabPage_Image.Controls.Add(this.ajtLabel55);
			this.tabPage_Image.Controls.Add(this.ajtLabel53);
			this.tabPage_Image.Controls.Add(this.trackBar_Image_Sigma);
			this.tabPage_Image.Location = new System.Drawing.Point(4, 28);
			this.tabPage_Image.Name = "tabPage_Image";
			this.tabPage_Image.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Image.Size = new System.Drawing.Size(918, 454);
			this.tabPage_Image.TabIndex = 5;
			this.tabPage_Image.Text = "Image";
			// 
			// checkbox_Image_noPlots
			// 
			this.checkbox_Image_noPlots.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_Image_noPlots.AutoSize = true;
			this.checkbox_Image_noPlots.Checked = true;
			this.checkbox_Image_noPlots.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkbox_Image_noPlots.Location = new System.Drawing.Point(673, 435);
			this.checkbox_Image_noPlots.Name = "checkbox_Image_noPlots";
			this.checkbox_Image_noPlots.Size = new System.Drawing.Size(15, 14);
			this.checkbox_Image_noPlots.TabIndex = 122;
			this.checkbox_Image_noPlots.UseVisualStyleBackColor = true;
			// 
			// ajtLabel60
			// 
			this.ajtLabel60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel60.AutoSize = true;
			this.ajtLabel60.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel60.Location = new System.Drawing.Point(689, 434);
			this.ajtLabel60.Name = "ajtLabel60";
			this.ajtLabel60.Size = new System.Drawing.Size(59, 16);
			this.ajtLabel60.TabIndex = 123;
			this.ajtLabel60.Text = "No Plots";
			// 
			// label_itab_sigma
			// 
			this.label_itab_sigma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_itab_sigma.AutoSize = true;
			this.label_itab_sigma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_itab_sigma.Location = new System.Drawing.Point(769, 390);
			this.label_itab_sigma.Name = "label_itab_sigma";
			this.label_itab_sigma.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label_itab_sigma.Size = new System.Drawing.Size(29, 16);
			this.label_itab_sigma.TabIndex = 121;
			this.label_itab_sigma.Text = "000";
			this.label_itab_sigma.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label_Img_Notification
			// 
			this.label_Img_Notification.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label_Img_Notification.AutoSize = true;
			this.label_Img_Notification.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label_Img_Notification.Location = new System.Drawing.Point(196, 125);
			this.label_Img_Notification.Name = "label_Img_Notification";
			this.label_Img_Notification.Size = new System.Drawing.Size(268, 17);
			this.label_Img_Notification.TabIndex = 118;
			this.label_Img_Notification.Text = "text text text text text text text text text text ";
			this.label_Img_Notification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_Img_Notification.Visible = false;
			// 
			// label_img_boundary
			// 
			this.label_img_boundary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_img_boundary.AutoSize = true;
			this.label_img_boundary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_img_boundary.Location = new System.Drawing.Point(677, 252);
			this.label_img_boundary.Name = "label_img_boundary";
			this.label_img_boundary.Size = new System.Drawing.Size(44, 16);
			this.label_img_boundary.TabIndex = 110;
			this.label_img_boundary.Text = "Show:";
			// 
			// label_ImgCoordinates
			// 
			this.label_ImgCoordinates.AutoSize = true;
			this.label_ImgCoordinates.BackColor = System.Drawing.Color.Black;
			this.label_ImgCoordinates.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label_ImgCoordinates.ForeColor = System.Drawing.Color.Yellow;
			this.label_ImgCoordinates.Location = new System.Drawing.Point(469, 15);
			this.label_ImgCoordinates.Name = "label_ImgCoordinates";
			this.label_ImgCoordinates.Size = new System.Drawing.Size(182, 17);
			this.label_ImgCoordinates.TabIndex = 109;
			this.label_ImgCoordinates.Text = "23h 59m 59s +90° 00m 00s";
			this.label_ImgCoordinates.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label_ImgCoordinates.Visible = false;
			// 
			// button_Img_GetPicInfo
			// 
			this.button_Img_GetPicInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Img_GetPicInfo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_Img_GetPicInfo.Enabled = false;
			this.button_Img_GetPicInfo.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_Img_GetPicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_Img_GetPicInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_Img_GetPicInfo.Location = new System.Drawing.Point(840, 52);
			this.button_Img_GetPicInfo.Name = "button_Img_GetPicInfo";
			this.button_Img_GetPicInfo.Size = new System.Drawing.Size(65, 26);
			this.button_Img_GetPicInfo.TabIndex = 108;
			this.button_Img_GetPicInfo.Text = "Info";
			this.button_Img_GetPicInfo.UseVisualStyleBackColor = false;
			this.button_Img_GetPicInfo.Click += new System.EventHandler(this.button_Img_GetPicInfo_Click);
			// 
			// comboBox_ImgPicSource
			// 
			this.comboBox_ImgPicSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_ImgPicSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_ImgPicSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.comboBox_ImgPicSource.FormattingEnabled = true;
			this.comboBox_ImgPicSource.Location = new System.Drawing.Point(673, 51);
			this.comboBox_ImgPicSource.Name = "comboBox_ImgPicSource";
			this.comboBox_ImgPicSource.Size = new System.Drawing.Size(162, 28);
			this.comboBox_ImgPicSource.TabIndex = 107;
			// 
			// numericUpDown_ITab_FocalLength
			// 
			this.numericUpDown_ITab_FocalLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_FocalLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_FocalLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_FocalLength.Location = new System.Drawing.Point(726, 357);
			this.numericUpDown_ITab_FocalLength.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numericUpDown_ITab_FocalLength.Name = "numericUpDown_ITab_FocalLength";
			this.numericUpDown_ITab_FocalLength.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_FocalLength.TabIndex = 98;
			this.numericUpDown_ITab_FocalLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_ITab_FocalLength.ValueChanged += new System.EventHandler(this.numericUpDown_FocalLength_ValueChanged);
			// 
			// label_ITab_Rot
			// 
			this.label_ITab_Rot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_ITab_Rot.AutoSize = true;
			this.label_ITab_Rot.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ITab_Rot.Location = new System.Drawing.Point(783, 359);
			this.label_ITab_Rot.Name = "label_ITab_Rot";
			this.label_ITab_Rot.Size = new System.Drawing.Size(51, 16);
			this.label_ITab_Rot.TabIndex = 93;
			this.label_ITab_Rot.Text = "Rotate:";
			// 
			// numericUpDown_ITab_RotateAngle
			// 
			this.numericUpDown_ITab_RotateAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_RotateAngle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_RotateAngle.DecimalPlaces = 1;
			this.numericUpDown_ITab_RotateAngle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_RotateAngle.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.numericUpDown_ITab_RotateAngle.Location = new System.Drawing.Point(834, 357);
			this.numericUpDown_ITab_RotateAngle.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
			this.numericUpDown_ITab_RotateAngle.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
			this.numericUpDown_ITab_RotateAngle.Name = "numericUpDown_ITab_RotateAngle";
			this.numericUpDown_ITab_RotateAngle.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_RotateAngle.TabIndex = 92;
			this.numericUpDown_ITab_RotateAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_ITab_RotateAngle.ValueChanged += new System.EventHandler(this.numericUpDown_ITab_RotateAngle_ValueChanged);
			// 
			// numericUpDown_ITab_decSeconds
			// 
			this.numericUpDown_ITab_decSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_decSeconds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_decSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_decSeconds.Location = new System.Drawing.Point(834, 338);
			this.numericUpDown_ITab_decSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDown_ITab_decSeconds.Minimum = new decimal(new int[] { 59, 0, 0, -2147483648 });
			this.numericUpDown_ITab_decSeconds.Name = "numericUpDown_ITab_decSeconds";
			this.numericUpDown_ITab_decSeconds.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_decSeconds.TabIndex = 91;
			this.numericUpDown_ITab_decSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericUpDown_ITab_decMinutes
			// 
			this.numericUpDown_ITab_decMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_decMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_decMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_decMinutes.Location = new System.Drawing.Point(780, 338);
			this.numericUpDown_ITab_decMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDown_ITab_decMinutes.Minimum = new decimal(new int[] { 59, 0, 0, -2147483648 });
			this.numericUpDown_ITab_decMinutes.Name = "numericUpDown_ITab_decMinutes";
			this.numericUpDown_ITab_decMinutes.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_decMinutes.TabIndex = 90;
			this.numericUpDown_ITab_decMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericUpDown_ITab_decDegrees
			// 
			this.numericUpDown_ITab_decDegrees.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_decDegrees.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_decDegrees.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_decDegrees.Location = new System.Drawing.Point(726, 338);
			this.numericUpDown_ITab_decDegrees.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
			this.numericUpDown_ITab_decDegrees.Minimum = new decimal(new int[] { 90, 0, 0, -2147483648 });
			this.numericUpDown_ITab_decDegrees.Name = "numericUpDown_ITab_decDegrees";
			this.numericUpDown_ITab_decDegrees.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_decDegrees.TabIndex = 89;
			this.numericUpDown_ITab_decDegrees.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericUpDown_ITab_raSeconds
			// 
			this.numericUpDown_ITab_raSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_raSeconds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_raSeconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_raSeconds.Location = new System.Drawing.Point(834, 319);
			this.numericUpDown_ITab_raSeconds.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDown_ITab_raSeconds.Name = "numericUpDown_ITab_raSeconds";
			this.numericUpDown_ITab_raSeconds.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_raSeconds.TabIndex = 88;
			this.numericUpDown_ITab_raSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericUpDown_ITab_raMinutes
			// 
			this.numericUpDown_ITab_raMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_raMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_raMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_raMinutes.Location = new System.Drawing.Point(780, 319);
			this.numericUpDown_ITab_raMinutes.Maximum = new decimal(new int[] { 59, 0, 0, 0 });
			this.numericUpDown_ITab_raMinutes.Name = "numericUpDown_ITab_raMinutes";
			this.numericUpDown_ITab_raMinutes.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_raMinutes.TabIndex = 87;
			this.numericUpDown_ITab_raMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numericUpDown_ITab_raHour
			// 
			this.numericUpDown_ITab_raHour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown_ITab_raHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericUpDown_ITab_raHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.numericUpDown_ITab_raHour.Location = new System.Drawing.Point(726, 319);
			this.numericUpDown_ITab_raHour.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
			this.numericUpDown_ITab_raHour.Name = "numericUpDown_ITab_raHour";
			this.numericUpDown_ITab_raHour.Size = new System.Drawing.Size(48, 20);
			this.numericUpDown_ITab_raHour.TabIndex = 86;
			this.numericUpDown_ITab_raHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label73
			// 
			this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label73.AutoSize = true;
			this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label73.Location = new System.Drawing.Point(744, 270);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(54, 16);
			this.label73.TabIndex = 84;
			this.label73.Text = "Objects";
			// 
			// label72
			// 
			this.label72.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label72.AutoSize = true;
			this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label72.Location = new System.Drawing.Point(821, 272);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(36, 16);
			this.label72.TabIndex = 81;
			this.label72.Text = "Infos";
			// 
			// label_ITab_CoordinateGrid
			// 
			this.label_ITab_CoordinateGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_ITab_CoordinateGrid.AutoSize = true;
			this.label_ITab_CoordinateGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ITab_CoordinateGrid.Location = new System.Drawing.Point(744, 252);
			this.label_ITab_CoordinateGrid.Name = "label_ITab_CoordinateGrid";
			this.label_ITab_CoordinateGrid.Size = new System.Drawing.Size(102, 16);
			this.label_ITab_CoordinateGrid.TabIndex = 79;
			this.label_ITab_CoordinateGrid.Text = "Coordinate Grid";
			// 
			// label22
			// 
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(677, 223);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(46, 16);
			this.label22.TabIndex = 74;
			this.label22.Text = "Zoom:";
			// 
			// trackBar_ImageZoomLevel
			// 
			this.trackBar_ImageZoomLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar_ImageZoomLevel.AutoSize = false;
			this.trackBar_ImageZoomLevel.LargeChange = 1;
			this.trackBar_ImageZoomLevel.Location = new System.Drawing.Point(755, 217);
			this.trackBar_ImageZoomLevel.Maximum = 100;
			this.trackBar_ImageZoomLevel.Minimum = 10;
			this.trackBar_ImageZoomLevel.Name = "trackBar_ImageZoomLevel";
			this.trackBar_ImageZoomLevel.Size = new System.Drawing.Size(120, 40);
			this.trackBar_ImageZoomLevel.TabIndex = 73;
			this.trackBar_ImageZoomLevel.TickFrequency = 10;
			this.trackBar_ImageZoomLevel.Value = 10;
			this.trackBar_ImageZoomLevel.Scroll += new System.EventHandler(this.trackBar_ImageZoomLevel_Scroll);
			// 
			// label_imageZoomLevel
			// 
			this.label_imageZoomLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_imageZoomLevel.AutoSize = true;
			this.label_imageZoomLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_imageZoomLevel.Location = new System.Drawing.Point(720, 223);
			this.label_imageZoomLevel.Name = "label_imageZoomLevel";
			this.label_imageZoomLevel.Size = new System.Drawing.Size(41, 16);
			this.label_imageZoomLevel.TabIndex = 75;
			this.label_imageZoomLevel.Text = "100%";
			// 
			// pictureBox_ITab_Overview
			// 
			this.pictureBox_ITab_Overview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox_ITab_Overview.BackColor = System.Drawing.Color.Black;
			this.pictureBox_ITab_Overview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox_ITab_Overview.Location = new System.Drawing.Point(673, 86);
			this.pictureBox_ITab_Overview.Name = "pictureBox_ITab_Overview";
			this.pictureBox_ITab_Overview.Size = new System.Drawing.Size(195, 130);
			this.pictureBox_ITab_Overview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_ITab_Overview.TabIndex = 33;
			this.pictureBox_ITab_Overview.TabStop = false;
			this.pictureBox_ITab_Overview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ITab_Overview_MouseMove);
			this.pictureBox_ITab_Overview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_ITab_Overview_MouseDown);
			// 
			// checkBox_ITab_ShowObjects
			// 
			this.checkBox_ITab_ShowObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_ITab_ShowObjects.AutoSize = true;
			this.checkBox_ITab_ShowObjects.Location = new System.Drawing.Point(726, 272);
			this.checkBox_ITab_ShowObjects.Name = "checkBox_ITab_ShowObjects";
			this.checkBox_ITab_ShowObjects.Size = new System.Drawing.Size(15, 14);
			this.checkBox_ITab_ShowObjects.TabIndex = 83;
			this.checkBox_ITab_ShowObjects.UseVisualStyleBackColor = true;
			this.checkBox_ITab_ShowObjects.CheckedChanged += new System.EventHandler(this.checkBox_ITab_Coordinates_CheckedChanged);
			// 
			// checkBox_ITab_Infos
			// 
			this.checkBox_ITab_Infos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_ITab_Infos.AutoSize = true;
			this.checkBox_ITab_Infos.Location = new System.Drawing.Point(803, 273);
			this.checkBox_ITab_Infos.Name = "checkBox_ITab_Infos";
			this.checkBox_ITab_Infos.Size = new System.Drawing.Size(15, 14);
			this.checkBox_ITab_Infos.TabIndex = 80;
			this.checkBox_ITab_Infos.UseVisualStyleBackColor = true;
			this.checkBox_ITab_Infos.CheckedChanged += new System.EventHandler(this.checkBox_ITab_InfosStars_CheckedChanged);
			// 
			// checkBox_ITab_CoordinateGrid
			// 
			this.checkBox_ITab_CoordinateGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_ITab_CoordinateGrid.AutoSize = true;
			this.checkBox_ITab_CoordinateGrid.Location = new System.Drawing.Point(726, 254);
			this.checkBox_ITab_CoordinateGrid.Name = "checkBox_ITab_CoordinateGrid";
			this.checkBox_ITab_CoordinateGrid.Size = new System.Drawing.Size(15, 14);
			this.checkBox_ITab_CoordinateGrid.TabIndex = 78;
			this.checkBox_ITab_CoordinateGrid.UseVisualStyleBackColor = true;
			this.checkBox_ITab_CoordinateGrid.CheckedChanged += new System.EventHandler(this.checkBox_ITab_CoordinateGrid_CheckedChanged);
			// 
			// button_iTab_Draw
			// 
			this.button_iTab_Draw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_iTab_Draw.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_iTab_Draw.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_iTab_Draw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_iTab_Draw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_iTab_Draw.Location = new System.Drawing.Point(885, 352);
			this.button_iTab_Draw.Name = "button_iTab_Draw";
			this.button_iTab_Draw.Size = new System.Drawing.Size(24, 25);
			this.button_iTab_Draw.TabIndex = 101;
			this.button_iTab_Draw.Text = "R";
			this.button_iTab_Draw.UseVisualStyleBackColor = false;
			this.button_iTab_Draw.MouseLeave += new System.EventHandler(this.button_iTab_Draw_MouseLeave);
			this.button_iTab_Draw.Click += new System.EventHandler(this.checkBox_ITab_Coordinates_CheckedChanged);
			this.button_iTab_Draw.MouseEnter += new System.EventHandler(this.button_iTab_Draw_MouseEnter);
			// 
			// button_ITab_SearchForm
			// 
			this.button_ITab_SearchForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITab_SearchForm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITab_SearchForm.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITab_SearchForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITab_SearchForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_ITab_SearchForm.Location = new System.Drawing.Point(885, 291);
			this.button_ITab_SearchForm.Name = "button_ITab_SearchForm";
			this.button_ITab_SearchForm.Size = new System.Drawing.Size(24, 25);
			this.button_ITab_SearchForm.TabIndex = 100;
			this.button_ITab_SearchForm.Text = "S";
			this.button_ITab_SearchForm.UseVisualStyleBackColor = false;
			this.button_ITab_SearchForm.MouseLeave += new System.EventHandler(this.button_ITab_SearchForm_MouseLeave);
			this.button_ITab_SearchForm.Click += new System.EventHandler(this.button_ITab_SearchForm_Click);
			this.button_ITab_SearchForm.MouseEnter += new System.EventHandler(this.button_ITab_SearchForm_MouseEnter);
			// 
			// button_ITab_FlipVertical
			// 
			this.button_ITab_FlipVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITab_FlipVertical.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITab_FlipVertical.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITab_FlipVertical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITab_FlipVertical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button_ITab_FlipVertical.Location = new System.Drawing.Point(874, 121);
			this.button_ITab_FlipVertical.Name = "button_ITab_FlipVertical";
			this.button_ITab_FlipVertical.Size = new System.Drawing.Size(31, 29);
			this.button_ITab_FlipVertical.TabIndex = 97;
			this.button_ITab_FlipVertical.Text = "V";
			this.button_ITab_FlipVertical.UseVisualStyleBackColor = false;
			this.button_ITab_FlipVertical.Click += new System.EventHandler(this.button_ITab_FlipVertical_Click);
			// 
			// button_ITab_FlipHorizontal
			// 
			this.button_ITab_FlipHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITab_FlipHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITab_FlipHorizontal.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITab_FlipHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITab_FlipHorizontal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.button_ITab_FlipHorizontal.Location = new System.Drawing.Point(874, 86);
			this.button_ITab_FlipHorizontal.Name = "button_ITab_FlipHorizontal";
			this.button_ITab_FlipHorizontal.Size = new System.Drawing.Size(31, 29);
			this.button_ITab_FlipHorizontal.TabIndex = 96;
			this.button_ITab_FlipHorizontal.Text = "H";
			this.button_ITab_FlipHorizontal.UseVisualStyleBackColor = false;
			this.button_ITab_FlipHorizontal.Click += new System.EventHandler(this.button_ITab_FlipHorizontal_Click);
			// 
			// button_ITab_SaveFile
			// 
			this.button_ITab_SaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITab_SaveFile.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITab_SaveFile.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITab_SaveFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITab_SaveFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_ITab_SaveFile.Location = new System.Drawing.Point(840, 15);
			this.button_ITab_SaveFile.Name = "button_ITab_SaveFile";
			this.button_ITab_SaveFile.Size = new System.Drawing.Size(64, 29);
			this.button_ITab_SaveFile.TabIndex = 95;
			this.button_ITab_SaveFile.Text = "Save";
			this.button_ITab_SaveFile.UseVisualStyleBackColor = false;
			this.button_ITab_SaveFile.Click += new System.EventHandler(this.button_ITab_SaveFile_Click);
			// 
			// button_iTab_Solve
			// 
			this.button_iTab_Solve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_iTab_Solve.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_iTab_Solve.Enabled = false;
			this.button_iTab_Solve.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_iTab_Solve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_iTab_Solve.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_iTab_Solve.Location = new System.Drawing.Point(673, 385);
			this.button_iTab_Solve.Name = "button_iTab_Solve";
			this.button_iTab_Solve.Size = new System.Drawing.Size(88, 29);
			this.button_iTab_Solve.TabIndex = 31;
			this.button_iTab_Solve.Text = "Solve";
			this.button_iTab_Solve.UseVisualStyleBackColor = false;
			this.button_iTab_Solve.Click += new System.EventHandler(this.button_iTab_Solve_Click);
			// 
			// button_ITab_Fit
			// 
			this.button_ITab_Fit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITab_Fit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITab_Fit.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITab_Fit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITab_Fit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.button_ITab_Fit.Location = new System.Drawing.Point(872, 187);
			this.button_ITab_Fit.Name = "button_ITab_Fit";
			this.button_ITab_Fit.Size = new System.Drawing.Size(33, 29);
			this.button_ITab_Fit.TabIndex = 31;
			this.button_ITab_Fit.Text = "Fit";
			this.button_ITab_Fit.UseVisualStyleBackColor = false;
			this.button_ITab_Fit.Click += new System.EventHandler(this.button_ITab_Fit_Click);
			// 
			// button_ITabGetFromPreview
			// 
			this.button_ITabGetFromPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ITabGetFromPreview.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ITabGetFromPreview.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_ITabGetFromPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_ITabGetFromPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.button_ITabGetFromPreview.Location = new System.Drawing.Point(673, 11);
			this.button_ITabGetFromPreview.Name = "button_ITabGetFromPreview";
			this.button_ITabGetFromPreview.Size = new System.Drawing.Size(162, 34);
			this.button_ITabGetFromPreview.TabIndex = 30;
			this.button_ITabGetFromPreview.Text = "Get Pic";
			this.button_ITabGetFromPreview.UseVisualStyleBackColor = false;
			this.button_ITabGetFromPreview.Click += new System.EventHandler(this.button_ITabGetFromPreview_Click);
			// 
			// textbox_ImgObject
			// 
			this.textbox_ImgObject.AcceptsReturn = true;
			this.textbox_ImgObject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textbox_ImgObject.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textbox_ImgObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textbox_ImgObject.Location = new System.Drawing.Point(729, 297);
			this.textbox_ImgObject.Name = "textbox_ImgObject";
			this.textbox_ImgObject.Size = new System.Drawing.Size(149, 15);
			this.textbox_ImgObject.TabIndex = 116;
			// 
			// ajtPanel26
			// 
			this.ajtPanel26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtPanel26.Location = new System.Drawing.Point(726, 291);
			this.ajtPanel26.Name = "ajtPanel26";
			this.ajtPanel26.Size = new System.Drawing.Size(156, 25);
			this.ajtPanel26.TabIndex = 117;
			// 
			// ajtLabel27
			// 
			this.ajtLabel27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel27.AutoSize = true;
			this.ajtLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel27.Location = new System.Drawing.Point(677, 295);
			this.ajtLabel27.Name = "ajtLabel27";
			this.ajtLabel27.Size = new System.Drawing.Size(50, 16);
			this.ajtLabel27.TabIndex = 115;
			this.ajtLabel27.Text = "Object:";
			// 
			// label_ITab_Dec
			// 
			this.label_ITab_Dec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_ITab_Dec.AutoSize = true;
			this.label_ITab_Dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ITab_Dec.Location = new System.Drawing.Point(689, 341);
			this.label_ITab_Dec.Name = "label_ITab_Dec";
			this.label_ITab_Dec.Size = new System.Drawing.Size(39, 16);
			this.label_ITab_Dec.TabIndex = 84;
			this.label_ITab_Dec.Text = "DEC:";
			// 
			// label_ITab_RA
			// 
			this.label_ITab_RA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_ITab_RA.AutoSize = true;
			this.label_ITab_RA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_ITab_RA.Location = new System.Drawing.Point(697, 322);
			this.label_ITab_RA.Name = "label_ITab_RA";
			this.label_ITab_RA.Size = new System.Drawing.Size(30, 16);
			this.label_ITab_RA.TabIndex = 84;
			this.label_ITab_RA.Text = "RA:";
			// 
			// label_FocalLength
			// 
			this.label_FocalLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_FocalLength.AutoSize = true;
			this.label_FocalLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_FocalLength.Location = new System.Drawing.Point(701, 360);
			this.label_FocalLength.Name = "label_FocalLength";
			this.label_FocalLength.Size = new System.Drawing.Size(26, 16);
			this.label_FocalLength.TabIndex = 99;
			this.label_FocalLength.Text = "FL:";
			// 
			// pictureBox_Image
			// 
			this.pictureBox_Image.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox_Image.BackColor = System.Drawing.Color.Black;
			this.pictureBox_Image.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox_Image.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox_Image.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Image.Image")));
			this.pictureBox_Image.Location = new System.Drawing.Point(6, 10);
			this.pictureBox_Image.MinimumSize = new System.Drawing.Size(650, 433);
			this.pictureBox_Image.Name = "pictureBox_Image";
			this.pictureBox_Image.Size = new System.Drawing.Size(660, 440);
			this.pictureBox_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox_Image.TabIndex = 28;
			this.pictureBox_Image.TabStop = false;
			this.pictureBox_Image.Resize += new System.EventHandler(this.pictureBox_Image_Resize);
			this.pictureBox_Image.SizeChanged += new System.EventHandler(this.pictureBox_Image_SizeChanged);
			// 
			// ajtLabel54
			// 
			this.ajtLabel54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel54.AutoSize = true;
			this.ajtLabel54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel54.Location = new System.Drawing.Point(761, 417);
			this.ajtLabel54.Name = "ajtLabel54";
			this.ajtLabel54.Size = new System.Drawing.Size(23, 16);
			this.ajtLabel54.TabIndex = 121;
			this.ajtLabel54.Text = "FL";
			// 
			// checkbox_Image_useFL
			// 
			this.checkbox_Image_useFL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_Image_useFL.AutoSize = true;
			this.checkbox_Image_useFL.Location = new System.Drawing.Point(746, 418);
			this.checkbox_Image_useFL.Name = "checkbox_Image_useFL";
			this.checkbox_Image_useFL.Size = new System.Drawing.Size(15, 14);
			this.checkbox_Image_useFL.TabIndex = 120;
			this.checkbox_Image_useFL.UseVisualStyleBackColor = true;
			// 
			// checkbox_Image_useRADEC
			// 
			this.checkbox_Image_useRADEC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkbox_Image_useRADEC.AutoSize = true;
			this.checkbox_Image_useRADEC.Location = new System.Drawing.Point(673, 418);
			this.checkbox_Image_useRADEC.Name = "checkbox_Image_useRADEC";
			this.checkbox_Image_useRADEC.Size = new System.Drawing.Size(15, 14);
			this.checkbox_Image_useRADEC.TabIndex = 83;
			this.checkbox_Image_useRADEC.UseVisualStyleBackColor = true;
			this.checkbox_Image_useRADEC.CheckedChanged += new System.EventHandler(this.checkBox_ITab_Coordinates_CheckedChanged);
			// 
			// ajtLabel55
			// 
			this.ajtLabel55.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel55.AutoSize = true;
			this.ajtLabel55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel55.Location = new System.Drawing.Point(689, 417);
			this.ajtLabel55.Name = "ajtLabel55";
			this.ajtLabel55.Size = new System.Drawing.Size(58, 16);
			this.ajtLabel55.TabIndex = 99;
			this.ajtLabel55.Text = "RA,DEC";
			// 
			// ajtLabel53
			// 
			this.ajtLabel53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ajtLabel53.AutoSize = true;
			this.ajtLabel53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ajtLabel53.Location = new System.Drawing.Point(797, 417);
			this.ajtLabel53.Name = "ajtLabel53";
			this.ajtLabel53.Size = new System.Drawing.Size(119, 16);
			this.ajtLabel53.TabIndex = 99;
			this.ajtLabel53.Text = "HI    Sensitivity   LO";
			// 
			// trackBar_Image_Sigma
			// 
			this.trackBar_Image_Sigma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar_Image_Sigma.AutoSize = false;
			this.trackBar_Image_Sigma.LargeChange = 1;
			this.trackBar_Image_Sigma.Location = new System.Drawing.Point(790, 386);
			this.trackBar_Image_Sigma.Maximum = 200;
			this.trackBar_Image_Sigma.Minimum = 2;
			this.trackBar_Image_Sigma.Name = "trackBar_Image_Sigma";
			this.trackBar_Image_Sigma.Size = new System.Drawing.Size(129, 40);
			this.trackBar_Image_Sigma.TabIndex = 119;
			this.trackBar_Image_Sigma.TickFrequency = 10;
			this.trackBar_Image_Sigma.Value = 10;
			this.trackBar_Image_Sigma.Scroll += new System.EventHandler(this.trackBar_Image_Sigma_Scroll);
			// 
			// tabPage_ASCOM
			// 
			this.tabPage_ASCOM.BackColor = System.Drawing.Color.Black;
			this.tabPage_ASCOM.Controls.Add(this.textBox_FocuserMaxPos);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel40);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel52);
			this.tabPage_ASCOM.Controls.Add(this.button_FocuserSTOP);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel37);
			this.tabPage_ASCOM.Controls.Add(this.textBox_FocuserPosition);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel39);
			this.tabPage_ASCOM.Controls.Add(this.ajtCheckbox1);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel36);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel44);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel42);
			this.tabPage_ASCOM.Controls.Add(this.textBox_FocuserStepSize);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel38);
			this.tabPage_ASCOM.Controls.Add(this.textBox_FocuserMaxIncrement);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel37);
			this.tabPage_ASCOM.Controls.Add(this.textBox_Focuser_Filename);
			this.tabPage_ASCOM.Controls.Add(this.ajtButton7);
			this.tabPage_ASCOM.Controls.Add(this.button_FocuserTempComp);
			this.tabPage_ASCOM.Controls.Add(this.button_SetupFocuser);
			this.tabPage_ASCOM.Controls.Add(this.ajtButton8);
			this.tabPage_ASCOM.Controls.Add(this.button_SaveFocuserInfo);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel34);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel34);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel33);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel32);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel31);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel30);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_L);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_LL);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel33);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_LLL);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel32);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_R);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel31);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_RR);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel30);
			this.tabPage_ASCOM.Controls.Add(this.textBox_AFocuser_RRR);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel29);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel29);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel28);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_RightRightRight);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_RightRight);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_Right);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_Left);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_LeftLeftLeft);
			this.tabPage_ASCOM.Controls.Add(this.button_AFocuser_LeftLeft);
			this.tabPage_ASCOM.Controls.Add(this.comboBox_FocuserSettingsMode);
			this.tabPage_ASCOM.Controls.Add(this.combobox_SiteLatitude);
			this.tabPage_ASCOM.Controls.Add(this.label112);
			this.tabPage_ASCOM.Controls.Add(this.label68);
			this.tabPage_ASCOM.Controls.Add(this.label69);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel45);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel41);
			this.tabPage_ASCOM.Controls.Add(this.label61);
			this.tabPage_ASCOM.Controls.Add(this.label60);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel2);
			this.tabPage_ASCOM.Controls.Add(this.label_FocuserLeft);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel35);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel38);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel26);
			this.tabPage_ASCOM.Controls.Add(this.checkBox_ASCOMAutoConnectFocuser);
			this.tabPage_ASCOM.Controls.Add(this.checkBox_ASCOMSimulator);
			this.tabPage_ASCOM.Controls.Add(this.checkBox_ASCOMAutoConnect);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_AZ);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_ALT);
			this.tabPage_ASCOM.Controls.Add(this.textBox_User_Focusername);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_Focuser);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_Telescope);
			this.tabPage_ASCOM.Controls.Add(this.textBox_FocuserMode);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_ASC);
			this.tabPage_ASCOM.Controls.Add(this.button_FocuserConnect);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel35);
			this.tabPage_ASCOM.Controls.Add(this.textBox_ASCOM_DEC);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel27);
			this.tabPage_ASCOM.Controls.Add(this.button_ASCOMConnect);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel10);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel14);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel13);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel36);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel12);
			this.tabPage_ASCOM.Controls.Add(this.ajtPanel11);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel28);
			this.tabPage_ASCOM.Controls.Add(this.label110);
			this.tabPage_ASCOM.Controls.Add(this.ajtLabel43);
			this.tabPage_ASCOM.Controls.Add(this.label_FocuserRight);
			this.tabPage_ASCOM.Location = new System.Drawing.Point(4, 28);
			this.tabPage_ASCOM.Name = "tabPage_ASCOM";
			this.tabPage_ASCOM.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_ASCOM.Size = new System.Drawing.Size(918, 454);
			this.tabPage_ASCOM.TabIndex = 4;
			this.tabPage_ASCOM.Text = "ASCOM";
			// 
			// textBox_FocuserMaxPos
			// 
			this.textBox_FocuserMaxPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_FocuserMaxPos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.textBox_FocuserMaxPos.Location = new System.Drawing.Point(743, 127);
			this.textBox_FocuserMaxPos.Name = "textBox_FocuserMaxPos";
			this.textBox_FocuserMaxPos.ReadOnly = true;
			this.textBox_FocuserMaxPos.Size = new System.Drawing.Size(146, 19);
			this.textBox_FocuserMaxPos.TabIndex = 149;
			// 
			// ajtPanel40
			// 
			this.ajtPanel40.Location = new System.Drawing.Point(740, 124);
			this.ajtPanel40.Name = "ajtPanel40";
			this.ajtPanel40.Size = new System.Drawing.Size(152, 25);
			this.ajtPanel40.TabIndex = 151;
			// 
			// ajtLabel52
			// 
			this.ajtLabel52.AutoSize = true;
			this.ajtLabel52.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.ajtLabel52.Location = new System.Drawing.Point(672, 127);
			this.ajtLabel52.Name = "ajtLabel52";
			this.ajtLabel52.Size = new System.Drawing.Size(69, 20);
			this.ajtLabel52.TabIndex = 150;
			this.ajtLabel52.Text = "Max Pos";
			// 
			// button_FocuserSTOP
			// 
			this.button_FocuserSTOP.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_FocuserSTOP.Enabled = false;
			this.button_FocuserSTOP.FlatAppearance.BorderColor = System.Drawing.Color.Red;
			this.button_FocuserSTOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_FocuserSTOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.button_FocuserSTOP.Location = new System.Drawing.Point(739, 21);
			this.button_FocuserSTOP.Name = "button_FocuserSTOP";
			this.button_FocuserSTOP.Size = new System.Drawing.Size(100, 35);
			this.button_FocuserSTOP.TabIndex = 148;
			this.button_FocuserSTOP.Text = "STOP !";
			this.button_FocuserSTOP.UseVisualStyleBackColor = false;
			this.button_FocuserSTOP.Click += new System.EventHandler(this.button_FocuserSTOP_Click);
			// 
			// ajtLabel37
			// 
			this.ajtLabel37.AutoSize = true;
			this.ajtLabel37.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.ajtLabel37.Location = new System.Drawing.Point(405, 326);
			this.ajtLabel37.Name = "ajtLabel37";
			this.ajtLabel37.Size = new System.Drawing.Size(122, 20);
			this.ajtLabel37.TabIndex = 147;
			this.ajtLabel37.Text = "Current Position";
			// 
			// textBox_FocuserPosition
			// 
			this.textBox_FocuserPosition.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_FocuserPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.textBox_FocuserPosition.Location = new System.Drawing.Point(529, 326);
			this.textBox_FocuserPosition.Name = "textBox_FocuserPosition";
			this.textBox_FocuserPosition.ReadOnly = true;
			this.textBox_FocuserPosition.Size = new System.Drawing.Size(99, 19);
			this.textBox_FocuserPosition.TabIndex = 145;
			// 
			// ajtPanel39
			// 
			this.ajtPanel39.Location = new System.Drawing.Point(527, 323);
			this.ajtPanel39.Name = "ajtPanel39";
			this.ajtPanel39.Size = new System.Drawing.Size(106, 25);
			this.ajtPanel39.TabIndex = 146;
			// 
			// ajtCheckbox1
			// 
			this.ajtCheckbox1.AutoSize = true;
			this.ajtCheckbox1.Location = new System.Drawing.Point(698, 329);
			this.ajtCheckbox1.Name = "ajtCheckbox1";
			this.ajtCheckbox1.Size = new System.Drawing.Size(15, 14);
			this.ajtCheckbox1.TabIndex = 143;
		}
	}
}
