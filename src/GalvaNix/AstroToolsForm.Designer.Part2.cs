/*
 * Sets text, size, visibility and click handlers for menus, status labels and tabs.
 */
namespace GalvaNix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ASCOM.DriverAccess;

    public partial class AstroToolsForm
    {
        /// <summary>
        /// Creates no controls itself, so each field must already hold one.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ToolStripNonAscomSetPolarisMarker2.Click += new EventHandler(ToolStripSetPolarisMarker2_Click);

            //
            // clearPolarisMarkerToolStripMenuItem
            //
            clearPolarisMarkerToolStripMenuItem.Name = "clearPolarisMarkerToolStripMenuItem";
            clearPolarisMarkerToolStripMenuItem.Size = new Size(199, 22);
            clearPolarisMarkerToolStripMenuItem.Text = "Clear Polaris Marker";
            clearPolarisMarkerToolStripMenuItem.Visible = false;
            clearPolarisMarkerToolStripMenuItem.Click += new EventHandler(ToolStripClearPolarisMarker_Click);

            //
            // polarAlignmentToolStripMenuItem1
            //
            polarAlignmentToolStripMenuItem1.Name = "polarAlignmentToolStripMenuItem1";
            polarAlignmentToolStripMenuItem1.Size = new Size(199, 22);
            polarAlignmentToolStripMenuItem1.Text = "Polar Alignment";
            polarAlignmentToolStripMenuItem1.Visible = false;
            polarAlignmentToolStripMenuItem1.Click += new EventHandler(PolarAlignmentToolStripMenuItem_Click);

            //
            // cancelPolarAlignmentToolStripMenuItem1
            //
            cancelPolarAlignmentToolStripMenuItem1.Name = "cancelPolarAlignmentToolStripMenuItem1";
            cancelPolarAlignmentToolStripMenuItem1.Size = new Size(199, 22);
            cancelPolarAlignmentToolStripMenuItem1.Text = "Cancel Polar Alignment";
            cancelPolarAlignmentToolStripMenuItem1.Visible = false;
            cancelPolarAlignmentToolStripMenuItem1.Click += new EventHandler(CancelPolarAlignmentToolStripMenuItem_Click);

            //
            // ActionMenuZoom
            //
            ActionMenuZoom.Items.AddRange(new ToolStripItem[] {
            ToolStripZoomDeleteMarker,
            toolStripSeparator7,
            ToolStripZoomCalculateOrientation,
            ToolStripZoomCalculateFocalLength,
            ToolStripZoomCalculateBoth,
            ToolStripZoomCalculationOrientationCancel,
            toolStripSeparator9,
            ToolStripSetPolarisMarker1Z,
            ToolStripSetPolarisMarker2Z,
            ToolStripSetPolarisMarker3Z,
            deletePolarisMarkerToolStripMenuItem,
            PolarAlignmentToolStripMenuItem,
            CancelPolarAlignmentToolStripMenuItem});
            ActionMenuZoom.Name = "ActionMenuZoom";
            ActionMenuZoom.Size = new Size(200, 258);
            //
            // ToolStripZoomDeleteMarker
            //
            ToolStripZoomDeleteMarker.Name = "ToolStripZoomDeleteMarker";
            ToolStripZoomDeleteMarker.Size = new Size(199, 22);
            ToolStripZoomDeleteMarker.Text = "Delete marker";
            ToolStripZoomDeleteMarker.Click += new EventHandler(ToolStripZoomDeleteMarker_Click);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(196, 6);
            // 
            // ToolStripZoomCalculateOrientation
            // 
            ToolStripZoomCalculateOrientation.Name = "ToolStripZoomCalculateOrientation";
            ToolStripZoomCalculateOrientation.Size = new Size(199, 22);
            ToolStripZoomCalculateOrientation.Text = "Calculate orientation";
            ToolStripZoomCalculateOrientation.Click += new EventHandler(ToolStripZoomCalculateOrientation_Click);
            // 
            // ToolStripZoomCalculateFocalLength
            // 
            ToolStripZoomCalculateFocalLength.Enabled = false;
            ToolStripZoomCalculateFocalLength.Name = "ToolStripZoomCalculateFocalLength";
            ToolStripZoomCalculateFocalLength.Size = new Size(199, 22);
            ToolStripZoomCalculateFocalLength.Text = "Calculate focal length";
            ToolStripZoomCalculateFocalLength.Click += new EventHandler(ToolStripZoomCalculateFocalLength_Click);
            // 
            // ToolStripZoomCalculateBoth
            // 
            ToolStripZoomCalculateBoth.Enabled = false;
            ToolStripZoomCalculateBoth.Name = "ToolStripZoomCalculateBoth";
            ToolStripZoomCalculateBoth.Size = new Size(199, 22);
            ToolStripZoomCalculateBoth.Text = "Calculate both";
            ToolStripZoomCalculateBoth.Click += new EventHandler(ToolStripZoomCalculateBoth_Click);
            // 
            // ToolStripZoomCalculationOrientationCancel
            // 
            ToolStripZoomCalculationOrientationCancel.Enabled = false;
            ToolStripZoomCalculationOrientationCancel.Name = "ToolStripZoomCalculationOrientationCancel";
            ToolStripZoomCalculationOrientationCancel.Size = new Size(199, 22);
            ToolStripZoomCalculationOrientationCancel.Text = "Cancel calculation";
            ToolStripZoomCalculationOrientationCancel.Click += new EventHandler(ToolStripZoomCalculationOrientationCancel_Click);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new Size(196, 6);
            // 
            // ToolStripSetPolarisMarker1Z
            // 
            ToolStripSetPolarisMarker1Z.Name = "ToolStripSetPolarisMarker1Z";
            ToolStripSetPolarisMarker1Z.Size = new Size(199, 22);
            ToolStripSetPolarisMarker1Z.Text = "Mark Polaris #1";
            ToolStripSetPolarisMarker1Z.Visible = false;
            ToolStripSetPolarisMarker1Z.Click += new EventHandler(ToolStripSetPolarisMarker1_Click);
            // 
            // ToolStripSetPolarisMarker2Z
            // 
            ToolStripSetPolarisMarker2Z.Enabled = false;
            ToolStripSetPolarisMarker2Z.Name = "ToolStripSetPolarisMarker2Z";
            ToolStripSetPolarisMarker2Z.Size = new Size(199, 22);
            ToolStripSetPolarisMarker2Z.Text = "Mark Polaris #2";
            ToolStripSetPolarisMarker2Z.Visible = false;
            ToolStripSetPolarisMarker2Z.Click += new EventHandler(ToolStripSetPolarisMarker2_Click);
            // 
            // ToolStripSetPolarisMarker3Z
            // 
            ToolStripSetPolarisMarker3Z.Enabled = false;
            ToolStripSetPolarisMarker3Z.Name = "ToolStripSetPolarisMarker3Z";
            ToolStripSetPolarisMarker3Z.Size = new Size(199, 22);
            ToolStripSetPolarisMarker3Z.Text = "Mark Polaris #3";
            ToolStripSetPolarisMarker3Z.Visible = false;
            ToolStripSetPolarisMarker3Z.Click += new EventHandler(ToolStripSetPolarisMarker3_Click);
            // 
            // deletePolarisMarkerToolStripMenuItem
            // 
            deletePolarisMarkerToolStripMenuItem.Name = "deletePolarisMarkerToolStripMenuItem";
            deletePolarisMarkerToolStripMenuItem.Size = new Size(199, 22);
            deletePolarisMarkerToolStripMenuItem.Text = "Clear Polaris Marker";
            deletePolarisMarkerToolStripMenuItem.Visible = false;
            deletePolarisMarkerToolStripMenuItem.Click += new EventHandler(ToolStripClearPolarisMarker_Click);
            // 
            // PolarAlignmentToolStripMenuItem
            // 
            PolarAlignmentToolStripMenuItem.Name = "PolarAlignmentToolStripMenuItem";
            PolarAlignmentToolStripMenuItem.Size = new Size(199, 22);
            PolarAlignmentToolStripMenuItem.Text = "Polar Alignment";
            PolarAlignmentToolStripMenuItem.Visible = false;
            PolarAlignmentToolStripMenuItem.Click += new EventHandler(PolarAlignmentToolStripMenuItem_Click);
            // 
            // CancelPolarAlignmentToolStripMenuItem
            // 
            CancelPolarAlignmentToolStripMenuItem.Name = "CancelPolarAlignmentToolStripMenuItem";
            CancelPolarAlignmentToolStripMenuItem.Size = new Size(199, 22);
            CancelPolarAlignmentToolStripMenuItem.Text = "Cancel Polar Alignment";
            CancelPolarAlignmentToolStripMenuItem.Visible = false;
            CancelPolarAlignmentToolStripMenuItem.Click += new EventHandler(CancelPolarAlignmentToolStripMenuItem_Click);

            //
            // ActionMenuImageNonAscom
            //
            ActionMenuImageNonAscom.Items.AddRange(new ToolStripItem[] {
            setFocalLengthAndRotationToolStripMenuItem1,
            toolStripSeparator14,
            toolStripMenuItem4,
            toolStripMenuItem5,
            toolStripSeparator15,
            toolStripMenuItem6,
            toolStripSeparator16,
            toolStripMenuItem7});
            ActionMenuImageNonAscom.Name = "Action";
            ActionMenuImageNonAscom.Size = new Size(225, 132);
            //
            // setFocalLengthAndRotationToolStripMenuItem1
            //
            setFocalLengthAndRotationToolStripMenuItem1.Name = "setFocalLengthAndRotationToolStripMenuItem1";
            setFocalLengthAndRotationToolStripMenuItem1.Size = new Size(224, 22);
            setFocalLengthAndRotationToolStripMenuItem1.Text = "Set focal length and rotation";
            setFocalLengthAndRotationToolStripMenuItem1.Click += new EventHandler(setFocalLengthAndRotationToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            toolStripSeparator14.Name = "toolStripSeparator14";
            toolStripSeparator14.Size = new Size(221, 6);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(224, 22);
            toolStripMenuItem4.Text = "Adjust position";
            toolStripMenuItem4.Click += new EventHandler(AdjustPositionImage_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(224, 22);
            toolStripMenuItem5.Text = "Cancel";
            toolStripMenuItem5.Click += new EventHandler(CancelImage_Click);
            // 
            // toolStripSeparator15
            // 
            toolStripSeparator15.Name = "toolStripSeparator15";
            toolStripSeparator15.Size = new Size(221, 6);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.CheckOnClick = true;
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new Size(224, 22);
            toolStripMenuItem6.Text = "Show Mouse Coordinates";
            toolStripMenuItem6.Click += new EventHandler(showMouseCoordinatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            toolStripSeparator16.Name = "toolStripSeparator16";
            toolStripSeparator16.Size = new Size(221, 6);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new Size(224, 22);
            toolStripMenuItem7.Text = "Reset Image Tab";
            toolStripMenuItem7.Click += new EventHandler(clearPhotoToolStripMenuItem_Click);

            //
            // label_FOV
            //
            label_FOV.BorderStyle = BorderStyle.FixedSingle;
            label_FOV.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_FOV.Location = new Point(786, 24);
            label_FOV.Name = "label_FOV";
            label_FOV.Size = new Size(135, 19);
            label_FOV.TabIndex = 40;
            label_FOV.Text = "FoV defined";
            label_FOV.TextAlign = ContentAlignment.MiddleCenter;
            //
            // label_ObjectCatalog
            //
            label_ObjectCatalog.BorderStyle = BorderStyle.FixedSingle;
            label_ObjectCatalog.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_ObjectCatalog.Location = new Point(786, 4);
            label_ObjectCatalog.Name = "label_ObjectCatalog";
            label_ObjectCatalog.Size = new Size(135, 19);
            label_ObjectCatalog.TabIndex = 39;
            label_ObjectCatalog.Text = "Object catalog";
            label_ObjectCatalog.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_TelTracks
            // 
            label_TelTracks.BorderStyle = BorderStyle.FixedSingle;
            label_TelTracks.FlatStyle = FlatStyle.Flat;
            label_TelTracks.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_TelTracks.Location = new Point(650, 44);
            label_TelTracks.Name = "label_TelTracks";
            label_TelTracks.Size = new Size(135, 19);
            label_TelTracks.TabIndex = 36;
            label_TelTracks.Text = "Telescope tracks";
            label_TelTracks.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_Camera
            // 
            label_Camera.AutoSize = true;
            label_Camera.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label_Camera.Location = new Point(5, 41);
            label_Camera.Name = "label_Camera";
            label_Camera.Size = new Size(113, 20);
            label_Camera.TabIndex = 38;
            label_Camera.Text = "Not connected";
            // 
            // label_SISActive
            // 
            label_SISActive.BorderStyle = BorderStyle.FixedSingle;
            label_SISActive.FlatStyle = FlatStyle.Flat;
            label_SISActive.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_SISActive.Location = new Point(515, 4);
            label_SISActive.Name = "label_SISActive";
            label_SISActive.Size = new Size(134, 19);
            label_SISActive.TabIndex = FONTSIZE_IMAGE;
            label_SISActive.Text = "Single Shot active";
            label_SISActive.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_MirrorLock
            // 
            label_MirrorLock.BorderStyle = BorderStyle.FixedSingle;
            label_MirrorLock.FlatStyle = FlatStyle.Flat;
            label_MirrorLock.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_MirrorLock.Location = new Point(650, 24);
            label_MirrorLock.Name = "label_MirrorLock";
            label_MirrorLock.Size = new Size(135, 19);
            label_MirrorLock.TabIndex = FONTSIZE_IMAGE;
            label_MirrorLock.Text = "Mirror lock enabled";
            label_MirrorLock.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_FocuserConnected
            // 
            label_FocuserConnected.BorderStyle = BorderStyle.FixedSingle;
            label_FocuserConnected.FlatStyle = FlatStyle.Flat;
            label_FocuserConnected.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_FocuserConnected.Location = new Point(786, 44);
            label_FocuserConnected.Name = "label_FocuserConnected";
            label_FocuserConnected.Size = new Size(135, 19);
            label_FocuserConnected.TabIndex = 36;
            label_FocuserConnected.Text = "Focuser connected";
            label_FocuserConnected.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_ConnectEOS
            // 
            button_ConnectEOS.Cursor = Cursors.Hand;
            button_ConnectEOS.FlatAppearance.BorderColor = Color.Red;
            button_ConnectEOS.FlatStyle = FlatStyle.Flat;
            button_ConnectEOS.Font = new Font("Microsoft Sans Serif", 12F);
            button_ConnectEOS.Location = new Point(5, 5);
            button_ConnectEOS.Name = "button_ConnectEOS";
            button_ConnectEOS.Size = new Size(156, 35);
            button_ConnectEOS.TabIndex = 1;
            button_ConnectEOS.Text = "Connect EOS";
            button_ConnectEOS.UseVisualStyleBackColor = false;
            button_ConnectEOS.Click += new EventHandler(button_ConnectEOS_Click);
            // 
            // label_TelSlews
            // 
            label_TelSlews.BorderStyle = BorderStyle.FixedSingle;
            label_TelSlews.FlatStyle = FlatStyle.Flat;
            label_TelSlews.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            label_TelSlews.Location = new Point(515, 44);
            label_TelSlews.Name = "label_TelSlews";
            label_TelSlews.Size = new Size(134, 19);
            label_TelSlews.TabIndex = 35;
            label_TelSlews.Text = "Telescope slews";
            label_TelSlews.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelNRActive
            // 
            labelNRActive.BorderStyle = BorderStyle.FixedSingle;
            labelNRActive.FlatStyle = FlatStyle.Flat;
            labelNRActive.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelNRActive.Location = new Point(650, 4);
            labelNRActive.Name = "labelNRActive";
            labelNRActive.Size = new Size(135, 19);
            labelNRActive.TabIndex = FONTSIZE_IMAGE;
            labelNRActive.Text = "Noise Reduction";
            labelNRActive.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabControl_AstroTools
            // 
            tabControl_AstroTools.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            tabControl_AstroTools.Appearance = TabAppearance.Buttons;
            tabControl_AstroTools.Controls.Add(this.tabPage_LiveView);
            tabControl_AstroTools.Controls.Add(this.tabPage_SIS);
            tabControl_AstroTools.Controls.Add(this.tabPage_SEQ);
            tabControl_AstroTools.Controls.Add(this.tabPage_QC_ViewAngle);
            tabControl_AstroTools.Controls.Add(this.tabPage_Image);
            tabControl_AstroTools.Controls.Add(this.tabPage_ASCOM);
            tabControl_AstroTools.Controls.Add(this.tabPage_Informations);
            tabControl_AstroTools.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl_AstroTools.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            tabControl_AstroTools.Location = new Point(0, 87);
            tabControl_AstroTools.Name = "tabControl_AstroTools";
            tabControl_AstroTools.SelectedIndex = 0;
            tabControl_AstroTools.Size = new Size(926, 486);
            tabControl_AstroTools.SizeMode = TabSizeMode.FillToRight;
            tabControl_AstroTools.TabIndex = 11;
            // 
            // tabPage_LiveView
            //
            tabPage_LiveView.BackColor = Color.Black;
            tabPage_LiveView.Controls.Add(this.led_LVFocuserPosition);
            tabPage_LiveView.Controls.Add(this.ajtLabel23);
            tabPage_LiveView.Controls.Add(this.checkBox_Grid);
            tabPage_LiveView.Controls.Add(this.ajtLabel19);
            tabPage_LiveView.Controls.Add(this.checkBox_ASCOM_DisableMovement);
            tabPage_LiveView.Controls.Add(this.ajtLabel16);
            tabPage_LiveView.Controls.Add(this.ajtLabel15);
            tabPage_LiveView.Controls.Add(this.checkbox_LV_InvDec);
            tabPage_LiveView.Controls.Add(this.checkbox_LV_InvRA);
            tabPage_LiveView.Controls.Add(this.checkBox_StackAddAverage);
            tabPage_LiveView.Controls.Add(this.label113);
            tabPage_LiveView.Controls.Add(this.button_Autofocus);
            tabPage_LiveView.Controls.Add(this.button_FocusResetValues);
            tabPage_LiveView.Controls.Add(this.trackBar_blackLevelRefPic);
            tabPage_LiveView.Controls.Add(this.trackBar_FadeReferencePic);
            tabPage_LiveView.Controls.Add(this.comboBox_LVPicSource);
            tabPage_LiveView.Controls.Add(this.label_ZoomLevel);
            tabPage_LiveView.Controls.Add(this.button_ResZoomFactor);
            tabPage_LiveView.Controls.Add(this.comboBox_Crosshair);
            tabPage_LiveView.Controls.Add(this.label78);
            tabPage_LiveView.Controls.Add(this.comboBox_LV_ISO);
            tabPage_LiveView.Controls.Add(this.button_LV_FlipVertical);
            tabPage_LiveView.Controls.Add(this.button_LV_FlipHorizontal);
            tabPage_LiveView.Controls.Add(this.checkBox_Objects);
            tabPage_LiveView.Controls.Add(this.label_Objects);
            tabPage_LiveView.Controls.Add(this.checkBox_MouseCoordinates);
            tabPage_LiveView.Controls.Add(this.label_Coordinates);
            tabPage_LiveView.Controls.Add(this.checkBox_Coordinates);
            tabPage_LiveView.Controls.Add(this.numericUpDown_Exposure);
            tabPage_LiveView.Controls.Add(this.button_CrossHairRotateReset);
            tabPage_LiveView.Controls.Add(this.label20);
            tabPage_LiveView.Controls.Add(this.label19);
            tabPage_LiveView.Controls.Add(this.checkBox_MoveMarker);
            tabPage_LiveView.Controls.Add(this.label58);
            tabPage_LiveView.Controls.Add(this.button_CenterZoom);
            tabPage_LiveView.Controls.Add(this.button_LVFocuserRelative);
            tabPage_LiveView.Controls.Add(this.button_LVFocuserAbsolute);
            tabPage_LiveView.Controls.Add(this.button_ZoomUp);
            tabPage_LiveView.Controls.Add(this.comboBox_FocusDisplay);
            tabPage_LiveView.Controls.Add(this.button_ZoomLeft);
            tabPage_LiveView.Controls.Add(this.label16);
            tabPage_LiveView.Controls.Add(this.button_ZoomDown);
            tabPage_LiveView.Controls.Add(this.label_Sound);
            tabPage_LiveView.Controls.Add(this.button_ZoomRight);
            tabPage_LiveView.Controls.Add(this.checkBox_Sound);
            tabPage_LiveView.Controls.Add(this.label43);
            tabPage_LiveView.Controls.Add(this.label12);
            tabPage_LiveView.Controls.Add(this.textBox_LV_BulbValue);
            tabPage_LiveView.Controls.Add(this.label_LV_bulbValue);
            tabPage_LiveView.Controls.Add(this.button_LVSingleShot);
            tabPage_LiveView.Controls.Add(this.button_LVShowPhoto);
            tabPage_LiveView.Controls.Add(this.label18);
            tabPage_LiveView.Controls.Add(this.label41);
            tabPage_LiveView.Controls.Add(this.checkBox_Outline);
            tabPage_LiveView.Controls.Add(this.label40);
            tabPage_LiveView.Controls.Add(this.checkBox_Smoothing);
            tabPage_LiveView.Controls.Add(this.button_ZP4);
            tabPage_LiveView.Controls.Add(this.button_ZP3);
            tabPage_LiveView.Controls.Add(this.button_ZP2);
            tabPage_LiveView.Controls.Add(this.button_ZPClear);
            tabPage_LiveView.Controls.Add(this.button_ZP1);
            tabPage_LiveView.Controls.Add(this.trackBar_multiviewSpeed);
            tabPage_LiveView.Controls.Add(this.button_MultiView);
            tabPage_LiveView.Controls.Add(this.label38);
            tabPage_LiveView.Controls.Add(this.checkBox_LockFrameToStar);
            tabPage_LiveView.Controls.Add(this.label_LV_TV);
            tabPage_LiveView.Controls.Add(this.comboBox_LV_TV);
            tabPage_LiveView.Controls.Add(this.label_LV_AV);
            tabPage_LiveView.Controls.Add(this.comboBox_LV_AV);
            tabPage_LiveView.Controls.Add(this.trackBar_RotateFocus);
            tabPage_LiveView.Controls.Add(this.label10);
            tabPage_LiveView.Controls.Add(this.trackBar_NoiseLevel);
            tabPage_LiveView.Controls.Add(this.comboBox_LV_RGB);
            tabPage_LiveView.Controls.Add(this.button_Focus_RightRightRight);
            tabPage_LiveView.Controls.Add(this.button_Focus_RightRight);
            tabPage_LiveView.Controls.Add(this.button_Focus_Right);
            tabPage_LiveView.Controls.Add(this.button_Focus_Left);
            tabPage_LiveView.Controls.Add(this.button_Focus_LeftLeftLeft);
            tabPage_LiveView.Controls.Add(this.button_Focus_LeftLeft);
            tabPage_LiveView.Controls.Add(this.trackBar_Angle);
            tabPage_LiveView.Controls.Add(this.pictureBox_Focus);
            tabPage_LiveView.Controls.Add(this.button_Zoom);
            tabPage_LiveView.Controls.Add(this.button_LiveView);
            tabPage_LiveView.Controls.Add(this.label15);
            tabPage_LiveView.Controls.Add(this.label17);
            tabPage_LiveView.Controls.Add(this.label1);
            tabPage_LiveView.Controls.Add(this.trackBar_ZoomFrameSize);
            tabPage_LiveView.Controls.Add(this.label_lv_boundary);
            tabPage_LiveView.Controls.Add(this.label_Grid);
            tabPage_LiveView.Controls.Add(this.trackBar_zoomFactor);
            tabPage_LiveView.Controls.Add(this.ajtPanel21);
            tabPage_LiveView.Controls.Add(this.numericUpDown_RotateCrosshair);
            tabPage_LiveView.Controls.Add(this.label65);
            tabPage_LiveView.Controls.Add(this.label_CrossHairRotate);
            tabPage_LiveView.Controls.Add(this.label63);
            tabPage_LiveView.Controls.Add(this.ajtLabel18);
            tabPage_LiveView.Controls.Add(this.ajtLabel17);
            tabPage_LiveView.Controls.Add(this.pictureBox_LiveView);
            tabPage_LiveView.Controls.Add(this.ajtLabel40);
            tabPage_LiveView.Controls.Add(this.ajtLabel39);
            tabPage_LiveView.Controls.Add(this.label21);
            tabPage_LiveView.Controls.Add(this.pictureBox_zoomPosition);
            tabPage_LiveView.Font = new Font("Microsoft Sans Serif", 12F);
            tabPage_LiveView.ForeColor = Color.Red;
            tabPage_LiveView.Location = new Point(4, 28);
            tabPage_LiveView.Name = "tabPage_LiveView";
            tabPage_LiveView.Padding = new Padding(3);
            tabPage_LiveView.Size = new Size(918, 454);
            tabPage_LiveView.TabIndex = 0;
            tabPage_LiveView.Text = "Focusing / Positioning";
            // 
            // led_LVFocuserPosition
            // 
            this.led_LVFocuserPosition.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.led_LVFocuserPosition.BorderStyle = BorderStyle.FixedSingle;
            this.led_LVFocuserPosition.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.led_LVFocuserPosition.Location = new Point(802, 389);
            this.led_LVFocuserPosition.Name = "led_LVFocuserPosition";
            this.led_LVFocuserPosition.Size = new Size(70, 18);
            this.led_LVFocuserPosition.TabIndex = 125;
            this.led_LVFocuserPosition.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ajtLabel23
            // 
            this.ajtLabel23.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ajtLabel23.AutoSize = true;
            this.ajtLabel23.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel23.Location = new Point(474, 420);
            this.ajtLabel23.Name = "ajtLabel23";
            this.ajtLabel23.Size = new Size(138, 16);
            this.ajtLabel23.TabIndex = 124;
            this.ajtLabel23.Text = "Show Coordinate Grid";
            // 
            // checkBox_Grid
            // 
            this.checkBox_Grid.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_Grid.AutoSize = true;
            this.checkBox_Grid.Location = new Point(459, 421);
            this.checkBox_Grid.Name = "checkBox_Grid";
            this.checkBox_Grid.Size = new Size(15, 14);
            this.checkBox_Grid.TabIndex = 123;
            this.checkBox_Grid.UseVisualStyleBackColor = true;
            this.checkBox_Grid.CheckedChanged += new EventHandler(this.checkBox_Grid_CheckedChanged);
            // 
            // ajtLabel19
            // 
            this.ajtLabel19.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ajtLabel19.AutoSize = true;
            this.ajtLabel19.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel19.Location = new Point(546, 369);
            this.ajtLabel19.Name = "ajtLabel19";
            this.ajtLabel19.Size = new Size(55, 16);
            this.ajtLabel19.TabIndex = 122;
            this.ajtLabel19.Text = "Disable";
            // 
            // checkBox_ASCOM_DisableMovement
            // 
            this.checkBox_ASCOM_DisableMovement.AccessibleRole = AccessibleRole.None;
            this.checkBox_ASCOM_DisableMovement.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_ASCOM_DisableMovement.AutoSize = true;
            this.checkBox_ASCOM_DisableMovement.CausesValidation = false;
            this.checkBox_ASCOM_DisableMovement.Location = new Point(528, 370);
            this.checkBox_ASCOM_DisableMovement.Name = "checkBox_ASCOM_DisableMovement";
            this.checkBox_ASCOM_DisableMovement.Size = new Size(15, 14);
            this.checkBox_ASCOM_DisableMovement.TabIndex = 121;
            this.checkBox_ASCOM_DisableMovement.UseVisualStyleBackColor = true;
            this.checkBox_ASCOM_DisableMovement.CheckedChanged += new EventHandler(this.checkBox_ASCOM_DisableMovement_CheckedChanged);
            // 
            // ajtLabel16
            // 
            this.ajtLabel16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ajtLabel16.AutoSize = true;
            this.ajtLabel16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel16.Location = new Point(524, 351);
            this.ajtLabel16.Name = "ajtLabel16";
            this.ajtLabel16.Size = new Size(71, 16);
            this.ajtLabel16.TabIndex = 118;
            this.ajtLabel16.Text = "Movement";
            // 
            // ajtLabel15
            // 
            this.ajtLabel15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ajtLabel15.AutoSize = true;
            this.ajtLabel15.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel15.Location = new Point(523, 258);
            this.ajtLabel15.Name = "ajtLabel15";
            this.ajtLabel15.Size = new Size(64, 16);
            this.ajtLabel15.TabIndex = 117;
            this.ajtLabel15.Text = "Mirror Pic";
            // 
            // checkbox_LV_InvDec
            // 
            this.checkbox_LV_InvDec.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkbox_LV_InvDec.AutoSize = true;
            this.checkbox_LV_InvDec.CausesValidation = false;
            this.checkbox_LV_InvDec.Location = new Point(527, 332);
            this.checkbox_LV_InvDec.Name = "checkbox_LV_InvDec";
            this.checkbox_LV_InvDec.Size = new Size(15, 14);
            this.checkbox_LV_InvDec.TabIndex = 116;
            this.checkbox_LV_InvDec.UseVisualStyleBackColor = true;
            this.checkbox_LV_InvDec.CheckedChanged += new EventHandler(this.checkbox_LV_InvDec_CheckedChanged);
            // 
            // checkbox_LV_InvRA
            // 
            this.checkbox_LV_InvRA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkbox_LV_InvRA.AutoSize = true;
            this.checkbox_LV_InvRA.CausesValidation = false;
            this.checkbox_LV_InvRA.Location = new Point(527, 314);
            this.checkbox_LV_InvRA.Name = "checkbox_LV_InvRA";
            this.checkbox_LV_InvRA.Size = new Size(15, 14);
            this.checkbox_LV_InvRA.TabIndex = 115;
            this.checkbox_LV_InvRA.UseVisualStyleBackColor = true;
            this.checkbox_LV_InvRA.CheckedChanged += new EventHandler(this.checkbox_LV_InvRA_CheckedChanged);
            // 
            // checkBox_StackAddAverage
            // 
            this.checkBox_StackAddAverage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_StackAddAverage.AutoSize = true;
            this.checkBox_StackAddAverage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_StackAddAverage.Location = new Point(811, 367);
            this.checkBox_StackAddAverage.Name = "checkBox_StackAddAverage";
            this.checkBox_StackAddAverage.Size = new Size(15, 14);
            this.checkBox_StackAddAverage.TabIndex = 113;
            this.checkBox_StackAddAverage.UseVisualStyleBackColor = true;
            this.checkBox_StackAddAverage.CheckedChanged += new EventHandler(this.checkBox_StackAddAverage_CheckedChanged);
            // 
            // label113
            // 
            this.label113.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label113.AutoSize = true;
            this.label113.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label113.Location = new Point(826, 365);
            this.label113.Name = "label113";
            this.label113.Size = new Size(89, 16);
            this.label113.TabIndex = 112;
            this.label113.Text = "Add/Average";
            // 
            // button_Autofocus
            // 
            this.button_Autofocus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Autofocus.Cursor = Cursors.Hand;
            this.button_Autofocus.FlatAppearance.BorderColor = Color.Red;
            this.button_Autofocus.FlatStyle = FlatStyle.Flat;
            this.button_Autofocus.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_Autofocus.Location = new Point(720, 18);
            this.button_Autofocus.Name = "button_Autofocus";
            this.button_Autofocus.Size = new Size(76, 21);
            this.button_Autofocus.TabIndex = 111;
            this.button_Autofocus.Text = "Autofocus";
            this.button_Autofocus.UseVisualStyleBackColor = false;
            this.button_Autofocus.Visible = false;
            this.button_Autofocus.Click += new EventHandler(this.button_Autofocus_Click);
            // 
            // button_FocusResetValues
            // 
            this.button_FocusResetValues.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_FocusResetValues.Cursor = Cursors.Hand;
            this.button_FocusResetValues.Enabled = false;
            this.button_FocusResetValues.FlatAppearance.BorderColor = Color.Red;
            this.button_FocusResetValues.FlatStyle = FlatStyle.Flat;
            this.button_FocusResetValues.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_FocusResetValues.Location = new Point(754, 43);
            this.button_FocusResetValues.Name = "button_FocusResetValues";
            this.button_FocusResetValues.Size = new Size(39, 21);
            this.button_FocusResetValues.TabIndex = 110;
            this.button_FocusResetValues.Text = "Res";
            this.button_FocusResetValues.UseVisualStyleBackColor = false;
            this.button_FocusResetValues.Click += new EventHandler(this.button_FocusResetValues_Click);
            // 
            // trackBar_blackLevelRefPic
            // 
            this.trackBar_blackLevelRefPic.Location = new Point(473, 122);
            this.trackBar_blackLevelRefPic.Maximum = 250;
            this.trackBar_blackLevelRefPic.Name = "trackBar_blackLevelRefPic";
            this.trackBar_blackLevelRefPic.Orientation = Orientation.Vertical;
            this.trackBar_blackLevelRefPic.Size = new Size(45, 83);
            this.trackBar_blackLevelRefPic.SmallChange = 5;
            this.trackBar_blackLevelRefPic.TabIndex = 109;
            this.trackBar_blackLevelRefPic.TickFrequency = 25;
            this.trackBar_blackLevelRefPic.Visible = false;
            this.trackBar_blackLevelRefPic.Scroll += new EventHandler(this.trackBar_blackLevelRefPic_Scroll);
            // 
            // trackBar_FadeReferencePic
            // 
            this.trackBar_FadeReferencePic.LargeChange = 2;
            this.trackBar_FadeReferencePic.Location = new Point(473, 44);
            this.trackBar_FadeReferencePic.Maximum = 100;
            this.trackBar_FadeReferencePic.Name = "trackBar_FadeReferencePic";
            this.trackBar_FadeReferencePic.Orientation = Orientation.Vertical;
            this.trackBar_FadeReferencePic.Size = new Size(45, 83);
            this.trackBar_FadeReferencePic.TabIndex = 108;
            this.trackBar_FadeReferencePic.TickFrequency = 10;
            this.trackBar_FadeReferencePic.Value = 100;
            this.trackBar_FadeReferencePic.Visible = false;
            this.trackBar_FadeReferencePic.Scroll += new EventHandler(this.trackBar_FadeReferencePic_Scroll);
            // 
            // comboBox_LVPicSource
            // 
            this.comboBox_LVPicSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_LVPicSource.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_LVPicSource.FormattingEnabled = true;
            this.comboBox_LVPicSource.Location = new Point(402, 7);
            this.comboBox_LVPicSource.Name = "comboBox_LVPicSource";
            this.comboBox_LVPicSource.Size = new Size(156, 28);
            this.comboBox_LVPicSource.TabIndex = 106;
            // 
            // label_ZoomLevel
            // 
            this.label_ZoomLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_ZoomLevel.AutoSize = true;
            this.label_ZoomLevel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_ZoomLevel.Location = new Point(568, 81);
            this.label_ZoomLevel.Name = "label_ZoomLevel";
            this.label_ZoomLevel.Size = new Size(24, 16);
            this.label_ZoomLevel.TabIndex = 105;
            this.label_ZoomLevel.Text = "1 x";
            this.label_ZoomLevel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button_ResZoomFactor
            // 
            this.button_ResZoomFactor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ResZoomFactor.Cursor = Cursors.Hand;
            this.button_ResZoomFactor.Enabled = false;
            this.button_ResZoomFactor.FlatAppearance.BorderColor = Color.Red;
            this.button_ResZoomFactor.FlatStyle = FlatStyle.Flat;
            this.button_ResZoomFactor.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_ResZoomFactor.Location = new Point(565, 111);
            this.button_ResZoomFactor.Name = "button_ResZoomFactor";
            this.button_ResZoomFactor.Size = new Size(FONTSIZE_IMAGE, 21);
            this.button_ResZoomFactor.TabIndex = 86;
            this.button_ResZoomFactor.Text = "1x";
            this.button_ResZoomFactor.UseVisualStyleBackColor = false;
            this.button_ResZoomFactor.Click += new EventHandler(this.button_ResZoomFactor_Click);
            // 
            // comboBox_Crosshair
            // 
            this.comboBox_Crosshair.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox_Crosshair.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Crosshair.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Crosshair.FormattingEnabled = true;
            this.comboBox_Crosshair.Location = new Point(294, 394);
            this.comboBox_Crosshair.Name = "comboBox_Crosshair";
            this.comboBox_Crosshair.Size = new Size(104, 21);
            this.comboBox_Crosshair.TabIndex = 104;
            // 
            // label78
            // 
            this.label78.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label78.AutoSize = true;
            this.label78.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new Point(185, 398);
            this.label78.Name = "label78";
            this.label78.Size = new Size(30, 16);
            this.label78.TabIndex = 103;
            this.label78.Text = ISOHEADER;
            // 
            // comboBox_LV_ISO
            // 
            this.comboBox_LV_ISO.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBox_LV_ISO.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_LV_ISO.Enabled = false;
            this.comboBox_LV_ISO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_LV_ISO.FormattingEnabled = true;
            this.comboBox_LV_ISO.Location = new Point(111, 394);
            this.comboBox_LV_ISO.Name = "comboBox_LV_ISO";
            this.comboBox_LV_ISO.Size = new Size(73, 21);
            this.comboBox_LV_ISO.TabIndex = 102;
            // 
            // button_LV_FlipVertical
            // 
            this.button_LV_FlipVertical.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_LV_FlipVertical.Cursor = Cursors.Hand;
            this.button_LV_FlipVertical.Enabled = false;
            this.button_LV_FlipVertical.FlatAppearance.BorderColor = Color.Red;
            this.button_LV_FlipVertical.FlatStyle = FlatStyle.Flat;
            this.button_LV_FlipVertical.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_LV_FlipVertical.Location = new Point(555, 278);
            this.button_LV_FlipVertical.Name = "button_LV_FlipVertical";
            this.button_LV_FlipVertical.Size = new Size(21, 23);
            this.button_LV_FlipVertical.TabIndex = 101;
            this.button_LV_FlipVertical.Text = "V";
            this.button_LV_FlipVertical.UseVisualStyleBackColor = false;
            this.button_LV_FlipVertical.Click += new EventHandler(this.button_LV_FlipVertical_Click);
            // 
            // button_LV_FlipHorizontal
            // 
            this.button_LV_FlipHorizontal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_LV_FlipHorizontal.Cursor = Cursors.Hand;
            this.button_LV_FlipHorizontal.Enabled = false;
            this.button_LV_FlipHorizontal.FlatAppearance.BorderColor = Color.Red;
            this.button_LV_FlipHorizontal.FlatStyle = FlatStyle.Flat;
            this.button_LV_FlipHorizontal.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_LV_FlipHorizontal.Location = new Point(528, 278);
            this.button_LV_FlipHorizontal.Name = "button_LV_FlipHorizontal";
            this.button_LV_FlipHorizontal.Size = new Size(21, 23);
            this.button_LV_FlipHorizontal.TabIndex = 100;
            this.button_LV_FlipHorizontal.Text = "H";
            this.button_LV_FlipHorizontal.UseVisualStyleBackColor = false;
            this.button_LV_FlipHorizontal.Click += new EventHandler(this.button_LV_FlipHorizontal_Click);
            // 
            // checkBox_Objects
            // 
            this.checkBox_Objects.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_Objects.AutoSize = true;
            this.checkBox_Objects.CausesValidation = false;
            this.checkBox_Objects.Enabled = false;
            this.checkBox_Objects.Location = new Point(459, 405);
            this.checkBox_Objects.Name = "checkBox_Objects";
            this.checkBox_Objects.Size = new Size(15, 14);
            this.checkBox_Objects.TabIndex = 96;
            this.checkBox_Objects.UseVisualStyleBackColor = true;
            this.checkBox_Objects.CheckedChanged += new EventHandler(this.checkBox_Objects_CheckedChanged);
            // 
            // label_Objects
            // 
            this.label_Objects.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Objects.AutoSize = true;
            this.label_Objects.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Objects.Location = new Point(474, 403);
            this.label_Objects.Name = "label_Objects";
            this.label_Objects.Size = new Size(90, 16);
            this.label_Objects.TabIndex = 97;
            this.label_Objects.Text = "Show Objects";
            // 
            // checkBox_MouseCoordinates
            // 
            this.checkBox_MouseCoordinates.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_MouseCoordinates.AutoSize = true;
            this.checkBox_MouseCoordinates.CausesValidation = false;
            this.checkBox_MouseCoordinates.Location = new Point(459, 437);
            this.checkBox_MouseCoordinates.Name = "checkBox_MouseCoordinates";
            this.checkBox_MouseCoordinates.Size = new Size(15, 14);
            this.checkBox_MouseCoordinates.TabIndex = 92;
            this.checkBox_MouseCoordinates.UseVisualStyleBackColor = true;
            this.checkBox_MouseCoordinates.CheckedChanged += new EventHandler(this.checkBox_MouseCoordinates_CheckedChanged);
            // 
            // label_Coordinates
            // 
            this.label_Coordinates.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_Coordinates.AutoSize = true;
            this.label_Coordinates.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Coordinates.Location = new Point(474, 388);
            this.label_Coordinates.Name = "label_Coordinates";
            this.label_Coordinates.Size = new Size(72, 16);
            this.label_Coordinates.TabIndex = 91;
            this.label_Coordinates.Text = "Show Infos";
            // 
            // checkBox_Coordinates
            // 
            this.checkBox_Coordinates.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBox_Coordinates.AutoSize = true;
            this.checkBox_Coordinates.CausesValidation = false;
            this.checkBox_Coordinates.Location = new Point(459, 389);
            this.checkBox_Coordinates.Name = "checkBox_Coordinates";
            this.checkBox_Coordinates.Size = new Size(15, 14);
            this.checkBox_Coordinates.TabIndex = 90;
            this.checkBox_Coordinates.UseVisualStyleBackColor = true;
            this.checkBox_Coordinates.CheckedChanged += new EventHandler(this.checkBox_Coordinates_CheckedChanged);
            // 
            // numericUpDown_Exposure
            // 
            this.numericUpDown_Exposure.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.numericUpDown_Exposure.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDown_Exposure.Location = new Point(811, 342);
            this.numericUpDown_Exposure.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_Exposure.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Exposure.Name = "numericUpDown_Exposure";
            this.numericUpDown_Exposure.Size = new Size(38, 22);
            this.numericUpDown_Exposure.TabIndex = 80;
            this.numericUpDown_Exposure.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Exposure.ValueChanged += new EventHandler(this.numericUpDown_Exposure_ValueChanged);
            // 
            // button_CrossHairRotateReset
            // 
            this.button_CrossHairRotateReset.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.button_CrossHairRotateReset.Cursor = Cursors.Hand;
            this.button_CrossHairRotateReset.Enabled = false;
            this.button_CrossHairRotateReset.FlatAppearance.BorderColor = Color.Red;
            this.button_CrossHairRotateReset.FlatStyle = FlatStyle.Flat;
            this.button_CrossHairRotateReset.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.button_CrossHairRotateReset.Location = new Point(401, 422);
            this.button_CrossHairRotateReset.Name = "button_CrossHairRotateReset";
            this.button_CrossHairRotateReset.Size = new Size(41, 23);
            this.button_CrossHairRotateReset.TabIndex = 78;
            this.button_CrossHairRotateReset.Text = "Res";
            this.button_CrossHairRotateReset.UseVisualStyleBackColor = false;
            this.button_CrossHairRotateReset.Click += new EventHandler(this.button_CrossHairRotateReset_Click);
            // 
            // label20
            // 
            this.label20.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(815, 158);
            this.label20.Name = "label20";
            this.label20.Size = new Size(90, 16);
            this.label20.TabIndex = 73;
            this.label20.Text = "0   90 180 270°";
            // 
            // label19
            // 
            this.label19.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(608, 205);
            this.label19.Name = "label19";
            this.label19.Size = new Size(103, 16);
            this.label19.TabIndex = 72;
            this.label19.Text = "< Frame Size <<";
            // 
            // checkBox_MoveMarker
            // 
            this.checkBox_MoveMarker.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_MoveMarker.AutoSize = true;
            this.checkBox_MoveMarker.Location = new Point(698, 438);
            this.checkBox_MoveMarker.Name = "checkBox_MoveMarker";
            this.checkBox_MoveMarker.Size = new Size(15, 14);
            this.checkBox_MoveMarker.TabIndex = 74;
            this.checkBox_MoveMarker.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            this.label58.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label58.AutoSize = true;
            this.label58.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new Point(717, 182);
            this.label58.Name = "label58";
            this.label58.Size = new Size(92, 16);
            this.label58.TabIndex = 70;
            this.label58.Text = "Color Channel";
            // 
            // button_CenterZoom
            // 
            this.button_CenterZoom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_CenterZoom.Cursor = Cursors.Hand;
            this.button_CenterZoom.Enabled = false;
            this.button_CenterZoom.FlatAppearance.BorderColor = Color.Red;
            this.button_CenterZoom.FlatStyle = FlatStyle.Flat;
            this.button_CenterZoom.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_CenterZoom.Location = new Point(719, 412);
            this.button_CenterZoom.Name = "button_CenterZoom";
            this.button_CenterZoom.Size = new Size(20, 20);
            this.button_CenterZoom.TabIndex = 20;
            this.button_CenterZoom.Text = "C";
            this.button_CenterZoom.UseVisualStyleBackColor = false;
            this.button_CenterZoom.Click += new EventHandler(this.button_CenterZoom_Click);
            // 
            // button_LVFocuserRelative
            // 
            this.button_LVFocuserRelative.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_LVFocuserRelative.Cursor = Cursors.Hand;
            this.button_LVFocuserRelative.FlatAppearance.BorderColor = Color.Red;
            this.button_LVFocuserRelative.FlatStyle = FlatStyle.Flat;
            this.button_LVFocuserRelative.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_LVFocuserRelative.Location = new Point(892, 388);
            this.button_LVFocuserRelative.Name = "button_LVFocuserRelative";
            this.button_LVFocuserRelative.Size = new Size(19, 22);
            this.button_LVFocuserRelative.TabIndex = 31;
            this.button_LVFocuserRelative.Text = "R";
            this.button_LVFocuserRelative.UseVisualStyleBackColor = false;
            this.button_LVFocuserRelative.Click += new EventHandler(this.button_LVFocuserRelative_Click);
            // 
            // button_LVFocuserAbsolute
            // 
            this.button_LVFocuserAbsolute.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_LVFocuserAbsolute.Cursor = Cursors.Hand;
            this.button_LVFocuserAbsolute.FlatAppearance.BorderColor = Color.Red;
            this.button_LVFocuserAbsolute.FlatStyle = FlatStyle.Flat;
            this.button_LVFocuserAbsolute.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_LVFocuserAbsolute.Location = new Point(874, 388);
            this.button_LVFocuserAbsolute.Name = "button_LVFocuserAbsolute";
            this.button_LVFocuserAbsolute.Size = new Size(19, 22);
            this.button_LVFocuserAbsolute.TabIndex = 31;
            this.button_LVFocuserAbsolute.Text = "A";
            this.button_LVFocuserAbsolute.UseVisualStyleBackColor = false;
            this.button_LVFocuserAbsolute.Click += new EventHandler(this.button_LVFocuserAbsolute_Click);
            // 
            // button_ZoomUp
            // 
            this.button_ZoomUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ZoomUp.Cursor = Cursors.Hand;
            this.button_ZoomUp.Enabled = false;
            this.button_ZoomUp.FlatAppearance.BorderColor = Color.Red;
            this.button_ZoomUp.FlatStyle = FlatStyle.Flat;
            this.button_ZoomUp.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_ZoomUp.Location = new Point(719, 392);
            this.button_ZoomUp.Name = "button_ZoomUp";
            this.button_ZoomUp.Size = new Size(20, 20);
            this.button_ZoomUp.TabIndex = 31;
            this.button_ZoomUp.Text = "U";
            this.button_ZoomUp.UseVisualStyleBackColor = false;
            this.button_ZoomUp.Click += new EventHandler(this.button_ZoomUp_Click);
            // 
            // comboBox_FocusDisplay
            // 
            this.comboBox_FocusDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.comboBox_FocusDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_FocusDisplay.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.comboBox_FocusDisplay.FormattingEnabled = true;
            this.comboBox_FocusDisplay.Location = new Point(809, 202);
            this.comboBox_FocusDisplay.Name = "comboBox_FocusDisplay";
            this.comboBox_FocusDisplay.Size = new Size(89, 21);
            this.comboBox_FocusDisplay.TabIndex = 68;
            this.comboBox_FocusDisplay.SelectedIndexChanged += new EventHandler(this.comboBox_FocusDisplay_SelectedIndexChanged);
            // 
            // button_ZoomLeft
            // 
            this.button_ZoomLeft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ZoomLeft.Cursor = Cursors.Hand;
            this.button_ZoomLeft.Enabled = false;
            this.button_ZoomLeft.FlatAppearance.BorderColor = Color.Red;
            this.button_ZoomLeft.FlatStyle = FlatStyle.Flat;
            this.button_ZoomLeft.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_ZoomLeft.Location = new Point(698, 412);
            this.button_ZoomLeft.Name = "button_ZoomLeft";
            this.button_ZoomLeft.Size = new Size(20, 20);
            this.button_ZoomLeft.TabIndex = 31;
            this.button_ZoomLeft.Text = "L";
            this.button_ZoomLeft.UseVisualStyleBackColor = false;
            this.button_ZoomLeft.Click += new EventHandler(this.button_ZoomLeft_Click);
            // 
            // label16
            // 
            this.label16.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(800, 25);
            this.label16.Name = "label16";
            this.label16.Size = new Size(75, 16);
            this.label16.TabIndex = 65;
            this.label16.Text = "View Angle";
            // 
            // button_ZoomDown
            // 
            this.button_ZoomDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ZoomDown.Cursor = Cursors.Hand;
            this.button_ZoomDown.Enabled = false;
            this.button_ZoomDown.FlatAppearance.BorderColor = Color.Red;
            this.button_ZoomDown.FlatStyle = FlatStyle.Flat;
            this.button_ZoomDown.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_ZoomDown.Location = new Point(719, 432);
            this.button_ZoomDown.Name = "button_ZoomDown";
            this.button_ZoomDown.Size = new Size(20, 20);
            this.button_ZoomDown.TabIndex = 31;
            this.button_ZoomDown.Text = "D";
            this.button_ZoomDown.UseVisualStyleBackColor = false;
            this.button_ZoomDown.Click += new EventHandler(this.button_ZoomDown_Click);
            // 
            // label_Sound
            // 
            this.label_Sound.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label_Sound.AutoSize = true;
            this.label_Sound.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Sound.Location = new Point(834, 288);
            this.label_Sound.Name = "label_Sound";
            this.label_Sound.Size = new Size(47, 16);
            this.label_Sound.TabIndex = 65;
            this.label_Sound.Text = "Sound";
            this.label_Sound.Visible = false;
            // 
            // button_ZoomRight
            // 
            this.button_ZoomRight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_ZoomRight.Cursor = Cursors.Hand;
            this.button_ZoomRight.Enabled = false;
            this.button_ZoomRight.FlatAppearance.BorderColor = Color.Red;
            this.button_ZoomRight.FlatStyle = FlatStyle.Flat;
            this.button_ZoomRight.Font = new Font("Microsoft Sans Serif", 6F);
            this.button_ZoomRight.Location = new Point(740, 412);
            this.button_ZoomRight.Name = "button_ZoomRight";
            this.button_ZoomRight.Size = new Size(20, 20);
            this.button_ZoomRight.TabIndex = 31;
            this.button_ZoomRight.Text = "R";
            this.button_ZoomRight.UseVisualStyleBackColor = false;
            this.button_ZoomRight.Click += new EventHandler(this.button_ZoomRight_Click);
            // 
            // checkBox_Sound
            // 
            this.checkBox_Sound.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkBox_Sound.AutoSize = true;
            this.checkBox_Sound.Location = new Point(884, 289);
            this.checkBox_Sound.Name = "checkBox_Sound";
            this.checkBox_Sound.Size = new Size(15, 14);
            this.checkBox_Sound.TabIndex = 64;
            this.checkBox_Sound.UseVisualStyleBackColor = true;
            this.checkBox_Sound.Visible = false;
            this.checkBox_Sound.CheckedChanged += new EventHandler(this.checkBox_Sound_HasChanged);
            // 
            // label43
            // 
            this.label43.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label43.AutoSize = true;
        }
    }
}
