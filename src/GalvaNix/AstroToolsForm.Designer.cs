namespace GalvaNix {
        public partial class AstroToolsForm : System.Windows.Forms.Form {
            private void InitializeComponent() {
                this.components = new System.ComponentModel.Container();
                this.picFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                this.cfgFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
                this.openFileDialog_Sequence = new System.Windows.Forms.OpenFileDialog();
                this.openFileDialog_Cygwin = new System.Windows.Forms.OpenFileDialog();
                this.saveFileDialog_Sequence = new System.Windows.Forms.SaveFileDialog();
                this.statusStrip_Astrotools = new System.Windows.Forms.StatusStrip();
                this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
                this.groupBox3 = new System.Windows.Forms.GroupBox();
                this.button4 = new AJTButton();
                this.textBox6 = new AJTTextbox();
                this.button5 = new AJTButton();
                this.button6 = new AJTButton();
                this.label45 = new AJTLabel();
                this.label46 = new AJTLabel();
                this.textBox7 = new AJTTextbox();
                this.textBox8 = new AJTTextbox();
                this.textBox9 = new AJTTextbox();
                this.label47 = new AJTLabel();
                this.label48 = new AJTLabel();
                this.textBox10 = new AJTTextbox();
                this.textBox11 = new AJTTextbox();
                this.label49 = new AJTLabel();
                this.label50 = new AJTLabel();
                this.label51 = new AJTLabel();
                this.label52 = new AJTLabel();
                this.groupBox4 = new System.Windows.Forms.GroupBox();
                this.textBox12 = new AJTTextbox();
                this.comboBox2 = new AJTCombobox();
                this.label53 = new AJTLabel();
                this.label54 = new AJTLabel();
                this.openFileDialog_Infos = new System.Windows.Forms.OpenFileDialog();
                this.saveFileDialog_Infos = new System.Windows.Forms.SaveFileDialog();
                this.ActionMenuASCOM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSetOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripClearOffset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripAdjustPosition = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripAdjustPositionCenter = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolsStripSyncPosition = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripCenterPosition = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripSetPositionMarker = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripClearPositionMarker = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.clearReferencePhotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripSetCalcMarker1 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetCalcMarker2 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripClearCalcMarker = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripCalcAngle = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripCalcFocalLength = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripCalcBoth = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripMouseCoordinates = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetPolarisMarker1 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetPolarisMarker2 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetPolarisMarker3 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripClearPolarisMarker = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripCancel = new System.Windows.Forms.ToolStripMenuItem();
                this.ActionMenuImage = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.setTelescopePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.setFocalLengthAndRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToSolvedPositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.AdjustPositionImage = new System.Windows.Forms.ToolStripMenuItem();
            this.CancelImage = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.showMouseCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.clearPhotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ActionMenuNonASCOM = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearReferencePhotoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripNonAscomSetPolarisMarker1 = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripNonAscomSetPolarisMarker2 = new System.Windows.Forms.ToolStripMenuItem();
                this.clearPolarisMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.polarAlignmentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.cancelPolarAlignmentToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.ActionMenuZoom = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.ToolStripZoomDeleteMarker = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripZoomCalculateOrientation = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripZoomCalculateFocalLength = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripZoomCalculateBoth = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripZoomCalculationOrientationCancel = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
                this.ToolStripSetPolarisMarker1Z = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetPolarisMarker2Z = new System.Windows.Forms.ToolStripMenuItem();
                this.ToolStripSetPolarisMarker3Z = new System.Windows.Forms.ToolStripMenuItem();
                 this.deletePolarisMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                 this.PolarAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                 this.CancelPolarAlignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
                this.ActionMenuImageNonAscom = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setFocalLengthAndRotationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
                this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
                this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
                this.label_FOV = new AJTLED();
                this.label_ObjectCatalog = new AJTLED();
                this.label_TelTracks = new AJTLED();
                this.label_Camera = new AJTLabel();
                this.label_SISActive = new AJTLED();
                this.label_MirrorLock = new AJTLED();
                this.label_FocuserConnected = new AJTLED();
                this.button_ConnectEOS = new AJTButton();
                this.label_TelSlews = new AJTLED();
                this.labelNRActive = new AJTLED();
                this.tabControl_AstroTools = new AJTTabControl();
                this.tabPage_LiveView = new System.Windows.Forms.TabPage();
            this.led_LVFocuserPosition = new AJTLED();
            this.ajtLabel23 = new AJTLabel();
                this.checkBox_Grid = new AJTCheckbox();
                this.ajtLabel19 = new AJTLabel();
                this.checkBox_ASCOM_DisableMovement = new AJTCheckbox();
                this.ajtLabel16 = new AJTLabel();
                this.ajtLabel15 = new AJTLabel();
                this.checkbox_LV_InvDec = new AJTCheckbox();
                this.checkbox_LV_InvRA = new AJTCheckbox();
                this.checkBox_StackAddAverage = new AJTCheckbox();
                this.label113 = new AJTLabel();
                this.button_Autofocus = new AJTButton();
                this.button_FocusResetValues = new AJTButton();
                this.trackBar_blackLevelRefPic = new System.Windows.Forms.TrackBar();
                this.trackBar_FadeReferencePic = new System.Windows.Forms.TrackBar();
                this.comboBox_LVPicSource = new AJTCombobox();
                this.label_ZoomLevel = new AJTLabel();
                this.button_ResZoomFactor = new AJTButton();
                this.comboBox_Crosshair = new AJTCombobox();
                this.label78 = new AJTLabel();
                this.comboBox_LV_ISO = new AJTCombobox();
                this.button_LV_FlipVertical = new AJTButton();
                this.button_LV_FlipHorizontal = new AJTButton();
                this.checkBox_Objects = new AJTCheckbox();
                this.label_Objects = new AJTLabel();
                this.checkBox_MouseCoordinates = new AJTCheckbox();
                this.label_Coordinates = new AJTLabel();
                this.checkBox_Coordinates = new AJTCheckbox();
                this.numericUpDown_Exposure = new AJTNumericUpDown();
                this.button_CrossHairRotateReset = new AJTButton();
                this.label20 = new AJTLabel();
                this.label19 = new AJTLabel();
                this.checkBox_MoveMarker = new AJTCheckbox();
                this.label58 = new AJTLabel();
                this.button_CenterZoom = new AJTButton();
                this.button_LVFocuserRelative = new AJTButton();
                this.button_LVFocuserAbsolute = new AJTButton();
                this.button_ZoomUp = new AJTButton();
                this.comboBox_FocusDisplay = new AJTCombobox();
                this.button_ZoomLeft = new AJTButton();
                this.label16 = new AJTLabel();
                this.button_ZoomDown = new AJTButton();
                this.label_Sound = new AJTLabel();
                this.button_ZoomRight = new AJTButton();
                this.checkBox_Sound = new AJTCheckbox();
                this.label43 = new AJTLabel();
                this.label12 = new AJTLabel();
                this.textBox_LV_BulbValue = new AJTTextbox();
                this.label_LV_bulbValue = new AJTLabel();
                this.button_LVSingleShot = new AJTButton();
                this.button_LVShowPhoto = new AJTButton();
                this.label18 = new AJTLabel();
                this.label41 = new AJTLabel();
                this.checkBox_Outline = new AJTCheckbox();
                this.label40 = new AJTLabel();
                this.checkBox_Smoothing = new AJTCheckbox();
                this.button_ZP4 = new AJTButton();
                this.button_ZP3 = new AJTButton();
                this.button_ZP2 = new AJTButton();
                this.button_ZPClear = new AJTButton();
                this.button_ZP1 = new AJTButton();
                this.trackBar_multiviewSpeed = new System.Windows.Forms.TrackBar();
                this.button_MultiView = new AJTButton();
                this.label38 = new AJTLabel();
                this.checkBox_LockFrameToStar = new AJTCheckbox();
                this.label_LV_TV = new AJTLabel();
                this.comboBox_LV_TV = new AJTCombobox();
                this.label_LV_AV = new AJTLabel();
                this.comboBox_LV_AV = new AJTCombobox();
                this.trackBar_RotateFocus = new System.Windows.Forms.TrackBar();
                this.label10 = new AJTLabel();
                this.trackBar_NoiseLevel = new System.Windows.Forms.TrackBar();
                this.comboBox_LV_RGB = new AJTCombobox();
                this.button_Focus_RightRightRight = new AJTButton();
                this.button_Focus_RightRight = new AJTButton();
                this.button_Focus_Right = new AJTButton();
                this.button_Focus_Left = new AJTButton();
                this.button_Focus_LeftLeftLeft = new AJTButton();
                this.button_Focus_LeftLeft = new AJTButton();
                this.trackBar_Angle = new System.Windows.Forms.TrackBar();
                this.pictureBox_Focus = new AJTPictureBox();
                this.button_Zoom = new AJTButton();
                this.button_LiveView = new AJTButton();
                this.label15 = new AJTLabel();
                this.label17 = new AJTLabel();
                this.label1 = new AJTLabel();
                this.trackBar_ZoomFrameSize = new System.Windows.Forms.TrackBar();
                this.label_lv_boundary = new AJTLabel();
                this.label_Grid = new AJTLabel();
                this.trackBar_zoomFactor = new System.Windows.Forms.TrackBar();
                this.ajtPanel21 = new AJTPanel();
                this.numericUpDown_RotateCrosshair = new AJTNumericUpDown();
                this.label65 = new AJTLabel();
                this.label_CrossHairRotate = new AJTLabel();
                this.label63 = new AJTLabel();
                this.ajtLabel18 = new AJTLabel();
                this.ajtLabel17 = new AJTLabel();
                this.pictureBox_LiveView = new AJTPictureBox();
                this.ajtLabel40 = new AJTLabel();
                this.ajtLabel39 = new AJTLabel();
                this.label21 = new AJTLabel();
                this.pictureBox_zoomPosition = new AJTPictureBox();
                this.tabPage_SIS = new System.Windows.Forms.TabPage();
                this.checkbox_TestMirrorLock = new AJTCheckbox();
                this.ajtLabel22 = new AJTLabel();
                this.label8 = new AJTLabel();
                this.label6 = new AJTLabel();
                this.label7 = new AJTLabel();
                this.label5 = new AJTLabel();
                this.label2 = new AJTLabel();
                this.label3 = new AJTLabel();
                this.label4 = new AJTLabel();
                this.pictureBox_SIS_Preview = new AJTPictureBox();
                this.comboBox_SIS_TV = new AJTCombobox();
                this.comboBox_SIS_ISO = new AJTCombobox();
                this.comboBox_SIS_Format = new AJTCombobox();
                this.comboBox_SIS_AV = new AJTCombobox();
                this.textBox_Preview_Filename = new AJTTextbox();
                this.textBox_SIS_RootFolder = new AJTTextbox();
                this.textBox_SIS_BulbValue = new AJTTextbox();
                this.textBox_SIS_CameraMode = new AJTTextbox();
                this.button_GetFileInfo = new AJTButton();
                this.button_SIS_RootFolder = new AJTButton();
                this.button_SIS_StartStop = new AJTButton();
                this.ajtPanel19 = new AJTPanel();
                this.ajtPanel18 = new AJTPanel();
                this.ajtPanel17 = new AJTPanel();
                this.ajtPanel20 = new AJTPanel();
                this.tabPage_SEQ = new System.Windows.Forms.TabPage();
                this.ajtLabel25 = new AJTLabel();
                this.checkbox_SEQBatch = new AJTCheckbox();
                this.dateTimePicker_Sequence = new System.Windows.Forms.DateTimePicker();
                this.ajtLabel24 = new AJTLabel();
                this.label14 = new AJTLabel();
                this.checkBox_SaveToCamera = new AJTCheckbox();
                this.button_ditherTest = new AJTButton();
                this.label_PHDStatus = new AJTLabel();
                this.comboBox_SEQ_PictureMode = new AJTCombobox();
                this.label111 = new AJTLabel();
                this.label_SeqAction = new AJTLabel();
                this.label106 = new AJTLabel();
                this.label_SeqTime_Remaining = new AJTLabel();
                this.label_SeqTime_Elapsed = new AJTLabel();
                this.label_SeqTime_Overall = new AJTLabel();
                this.label104 = new AJTLabel();
                this.label98 = new AJTLabel();
                this.label_ActExpTime_Remaining = new AJTLabel();
                this.label_ActExpTime_Elapsed = new AJTLabel();
                this.label_ActExpTime_Overall = new AJTLabel();
                this.label90 = new AJTLabel();
                this.label91 = new AJTLabel();
                this.label93 = new AJTLabel();
                this.label92 = new AJTLabel();
                this.label66 = new AJTLabel();
                this.label_ExpTime_Remaining = new AJTLabel();
                this.label_ExpTime_Elapsed = new AJTLabel();
                this.label_ExpTime_Overall = new AJTLabel();
                this.label79 = new AJTLabel();
                this.label30 = new AJTLabel();
                this.label86 = new AJTLabel();
                this.label36 = new AJTLabel();
                this.label27 = new AJTLabel();
                this.label13 = new AJTLabel();
                this.numericUpDown_SEQ_Rounds = new AJTNumericUpDown();
                this.label_Rounds = new AJTLabel();
                this.dataGridView_SEQ_Shooting = new AJTDataGridView();
                this.groupBox_SEQ_FileFormat = new System.Windows.Forms.GroupBox();
                this.checkbox_SEQ_RotAngle = new AJTCheckbox();
                this.ajtLabel51 = new AJTLabel();
                this.checkbox_SEQ_FocalLength = new AJTCheckbox();
                this.checkBox_SEQ_WithTime = new AJTCheckbox();
                this.checkBox_SEQ_Temperature = new AJTCheckbox();
                this.checkBox_SEQ_IncludeValues = new AJTCheckbox();
                this.checkBox_SEQ_WithDate = new AJTCheckbox();
                this.ajtLabel13 = new AJTLabel();
                this.label_fileFormat = new AJTLabel();
                this.label108 = new AJTLabel();
                this.label101 = new AJTLabel();
                this.label100 = new AJTLabel();
                this.label28 = new AJTLabel();
                this.label26 = new AJTLabel();
                this.label23 = new AJTLabel();
                this.textBox_SEQ_Object = new AJTTextbox();
                this.ajtPanel24 = new AJTPanel();
                this.textbox_DelayValue = new AJTTextbox();
                this.checkBox_SeqRC = new AJTCheckbox();
                this.checkBox_Dither = new AJTCheckbox();
                this.checkBox_SEQ_CreateSubdirs = new AJTCheckbox();
                this.checkBox_SEQPreviewWindow = new AJTCheckbox();
                this.checkBox_SEQ_SaveInformation = new AJTCheckbox();
                this.comboBox_SEQ_Format = new AJTCombobox();
                this.textBox_SEQ_SequenceName = new AJTTextbox();
                this.textBox_SEQ_RootFolder = new AJTTextbox();
                this.button_SEQ_Pause = new AJTButton();
                this.button_SEQ_NewSequenceTable = new AJTButton();
                this.button_SEQ_ShotDown = new AJTButton();
                this.button_SEQ_DelRow = new AJTButton();
                this.button_SEQ_NewRow = new AJTButton();
                this.button_SEQ_ShotUp = new AJTButton();
                this.button_SEQ_RootFolder = new AJTButton();
                this.button_SEQ_LoadSequence = new AJTButton();
                this.button_SEQ_StartStop = new AJTButton();
                this.button_SEQ_SaveSequence = new AJTButton();
                this.ajtPanel16 = new AJTPanel();
                this.ajtPanel15 = new AJTPanel();
                this.ajtPanel25 = new AJTPanel();
                this.tabPage_QC_ViewAngle = new System.Windows.Forms.TabPage();
                this.ajtLabel14 = new AJTLabel();
                this.ajtLabel10 = new AJTLabel();
                this.ajtLabel11 = new AJTLabel();
                this.ajtLabel12 = new AJTLabel();
                this.trackBar_QC_ViewAngle = new System.Windows.Forms.TrackBar();
                this.checkbox_HistShowGreen = new AJTCheckbox();
                this.checkbox_HistShowBlue = new AJTCheckbox();
                this.checkbox_HistShowBrightness = new AJTCheckbox();
                this.checkbox_HistShowRed = new AJTCheckbox();
                this.pictureBox_QC_StarProfile = new AJTPictureBox();
                this.ajtLabel3 = new AJTLabel();
                this.checkbox_QC_fullImage = new AJTCheckbox();
                this.pictureBox_QC_OverviewZoom = new AJTPictureBox();
                this.comboBox_QC_PicSource = new AJTCombobox();
                this.button_QC_GetPic = new AJTButton();
                this.label_qc_boundary = new AJTLabel();
                this.ajtLabel8 = new AJTLabel();
                this.ajtLabel7 = new AJTLabel();
                this.ajtLabel6 = new AJTLabel();
                this.ajtLabel9 = new AJTLabel();
                this.ajtLabel5 = new AJTLabel();
                this.ajtLabel4 = new AJTLabel();
                this.label80 = new AJTLabel();
                this.pictureBox_QC_Histogram = new AJTPictureBox();
                this.pictureBox_QC_Corner_Center = new AJTPictureBox();
                this.tabPage_Image = new System.Windows.Forms.TabPage();
                this.checkbox_Image_noPlots = new AJTCheckbox();
                this.ajtLabel60 = new AJTLabel();
                this.label_itab_sigma = new AJTLabel();
                this.label_Img_Notification = new AJTLabel();
                this.label_img_boundary = new AJTLabel();
                this.label_ImgCoordinates = new System.Windows.Forms.Label();
                this.button_Img_GetPicInfo = new AJTButton();
                this.comboBox_ImgPicSource = new AJTCombobox();
                this.numericUpDown_ITab_FocalLength = new AJTNumericUpDown();
                this.label_ITab_Rot = new AJTLabel();
                this.numericUpDown_ITab_RotateAngle = new AJTNumericUpDown();
                this.numericUpDown_ITab_decSeconds = new AJTNumericUpDown();
                this.numericUpDown_ITab_decMinutes = new AJTNumericUpDown();
                this.numericUpDown_ITab_decDegrees = new AJTNumericUpDown();
                this.numericUpDown_ITab_raSeconds = new AJTNumericUpDown();
                this.numericUpDown_ITab_raMinutes = new AJTNumericUpDown();
                this.numericUpDown_ITab_raHour = new AJTNumericUpDown();
                this.label73 = new AJTLabel();
                this.label72 = new AJTLabel();
                this.label_ITab_CoordinateGrid = new AJTLabel();
                this.label22 = new AJTLabel();
                this.trackBar_ImageZoomLevel = new System.Windows.Forms.TrackBar();
                this.label_imageZoomLevel = new AJTLabel();
                this.pictureBox_ITab_Overview = new AJTPictureBox();
                this.checkBox_ITab_ShowObjects = new AJTCheckbox();
                this.checkBox_ITab_Infos = new AJTCheckbox();
                this.checkBox_ITab_CoordinateGrid = new AJTCheckbox();
                this.button_iTab_Draw = new AJTButton();
                this.button_ITab_SearchForm = new AJTButton();
                this.button_ITab_FlipVertical = new AJTButton();
                this.button_ITab_FlipHorizontal = new AJTButton();
                this.button_ITab_SaveFile = new AJTButton();
                this.button_iTab_Solve = new AJTButton();
                this.button_ITab_Fit = new AJTButton();
                this.button_ITabGetFromPreview = new AJTButton();
                this.textbox_ImgObject = new AJTTextbox();
                this.ajtPanel26 = new AJTPanel();
                this.ajtLabel27 = new AJTLabel();
                this.label_ITab_Dec = new AJTLabel();
                this.label_ITab_RA = new AJTLabel();
                this.label_FocalLength = new AJTLabel();
                this.pictureBox_Image = new AJTPictureBox();
                this.ajtLabel54 = new AJTLabel();
                this.checkbox_Image_useFL = new AJTCheckbox();
                this.checkbox_Image_useRADEC = new AJTCheckbox();
                this.ajtLabel55 = new AJTLabel();
                this.ajtLabel53 = new AJTLabel();
                this.trackBar_Image_Sigma = new System.Windows.Forms.TrackBar();
                this.tabPage_ASCOM = new System.Windows.Forms.TabPage();
                this.textBox_FocuserMaxPos = new AJTTextbox();
                this.ajtPanel40 = new AJTPanel();
                this.ajtLabel52 = new AJTLabel();
                this.button_FocuserSTOP = new AJTButton();
                this.ajtLabel37 = new AJTLabel();
                this.textBox_FocuserPosition = new AJTTextbox();
                this.ajtPanel39 = new AJTPanel();
                this.ajtCheckbox1 = new AJTCheckbox();
                this.ajtLabel36 = new AJTLabel();
                this.ajtLabel44 = new AJTLabel();
                this.ajtLabel42 = new AJTLabel();
                this.textBox_FocuserStepSize = new AJTTextbox();
                this.ajtPanel38 = new AJTPanel();
                this.textBox_FocuserMaxIncrement = new AJTTextbox();
                this.ajtPanel37 = new AJTPanel();
                this.textBox_Focuser_Filename = new AJTTextbox();
                this.ajtButton7 = new AJTButton();
                this.button_FocuserTempComp = new AJTButton();
                this.button_SetupFocuser = new AJTButton();
                this.ajtButton8 = new AJTButton();
                this.button_SaveFocuserInfo = new AJTButton();
                this.ajtPanel34 = new AJTPanel();
                this.ajtLabel34 = new AJTLabel();
                this.ajtLabel33 = new AJTLabel();
                this.ajtLabel32 = new AJTLabel();
                this.ajtLabel31 = new AJTLabel();
                this.ajtLabel30 = new AJTLabel();
                this.textBox_AFocuser_L = new AJTTextbox();
                this.textBox_AFocuser_LL = new AJTTextbox();
                this.ajtPanel33 = new AJTPanel();
                this.textBox_AFocuser_LLL = new AJTTextbox();
                this.ajtPanel32 = new AJTPanel();
                this.textBox_AFocuser_R = new AJTTextbox();
                this.ajtPanel31 = new AJTPanel();
                this.textBox_AFocuser_RR = new AJTTextbox();
                this.ajtPanel30 = new AJTPanel();
                this.textBox_AFocuser_RRR = new AJTTextbox();
                this.ajtPanel29 = new AJTPanel();
                this.ajtLabel29 = new AJTLabel();
                this.ajtPanel28 = new AJTPanel();
                this.button_AFocuser_RightRightRight = new AJTButton();
                this.button_AFocuser_RightRight = new AJTButton();
                this.button_AFocuser_Right = new AJTButton();
                this.button_AFocuser_Left = new AJTButton();
                this.button_AFocuser_LeftLeftLeft = new AJTButton();
                this.button_AFocuser_LeftLeft = new AJTButton();
                this.comboBox_FocuserSettingsMode = new AJTCombobox();
                this.combobox_SiteLatitude = new AJTCombobox();
                this.label112 = new AJTLabel();
                this.label68 = new AJTLabel();
                this.label69 = new AJTLabel();
                this.ajtLabel45 = new AJTLabel();
                this.ajtLabel41 = new AJTLabel();
                this.label61 = new AJTLabel();
                this.label60 = new AJTLabel();
                this.ajtLabel2 = new AJTLabel();
                this.label_FocuserLeft = new AJTLabel();
                this.ajtLabel35 = new AJTLabel();
                this.ajtLabel38 = new AJTLabel();
                this.ajtLabel26 = new AJTLabel();
                this.checkBox_ASCOMAutoConnectFocuser = new AJTCheckbox();
                this.checkBox_ASCOMSimulator = new AJTCheckbox();
                this.checkBox_ASCOMAutoConnect = new AJTCheckbox();
                this.textBox_ASCOM_AZ = new AJTTextbox();
                this.textBox_ASCOM_ALT = new AJTTextbox();
                this.textBox_User_Focusername = new AJTTextbox();
                this.textBox_ASCOM_Focuser = new AJTTextbox();
                this.textBox_ASCOM_Telescope = new AJTTextbox();
                this.textBox_FocuserMode = new AJTTextbox();
                this.textBox_ASCOM_ASC = new AJTTextbox();
                this.button_FocuserConnect = new AJTButton();
                this.ajtPanel35 = new AJTPanel();
                this.textBox_ASCOM_DEC = new AJTTextbox();
                this.ajtPanel27 = new AJTPanel();
                this.button_ASCOMConnect = new AJTButton();
                this.ajtPanel10 = new AJTPanel();
                this.ajtPanel14 = new AJTPanel();
                this.ajtPanel13 = new AJTPanel();
                this.ajtPanel36 = new AJTPanel();
                this.ajtPanel12 = new AJTPanel();
                this.ajtPanel11 = new AJTPanel();
                this.ajtLabel28 = new AJTLabel();
                this.label110 = new AJTLabel();
                this.ajtLabel43 = new AJTLabel();
                this.label_FocuserRight = new AJTLabel();
                this.tabPage_Informations = new System.Windows.Forms.TabPage();
                this.button_Folder_WorkingDir = new AJTButton();
                this.ajtLabel59 = new AJTLabel();
                this.textbox_WorkingDir = new AJTTextbox();
                this.ajtPanel43 = new AJTPanel();
                this.button_BackendCfg = new AJTButton();
                this.ajtLabel58 = new AJTLabel();
                this.textbox_BackendCfg = new AJTTextbox();
                this.ajtPanel42 = new AJTPanel();
                this.button_Folder_Cygwin = new AJTButton();
                this.ajtLabel56 = new AJTLabel();
                this.textbox_CygwinFolder = new AJTTextbox();
                this.ajtPanel41 = new AJTPanel();
                this.ajtLabel46 = new AJTLabel();
                this.ajtLabel47 = new AJTLabel();
                this.ajtLabel48 = new AJTLabel();
                this.ajtLabel49 = new AJTLabel();
                this.ajtLabel50 = new AJTLabel();
                this.checkBox_ShowUserDefined = new AJTCheckbox();
                this.checkBox_ShowStars = new AJTCheckbox();
                this.checkBox_ShowNGCIC = new AJTCheckbox();
                this.checkBox_ShowMessier = new AJTCheckbox();
                this.checkBox_FocusAutoManual = new AJTCheckbox();
                this.ajtLabel21 = new AJTLabel();
                this.ajtLabel20 = new AJTLabel();
                this.checkbox_readOutFL = new AJTCheckbox();
                this.combobox_ColorScheme = new AJTCombobox();
                this.label_Hide_ASC = new AJTLabel();
                this.label119 = new AJTLabel();
                this.label118 = new AJTLabel();
                this.label117 = new AJTLabel();
                this.label116 = new AJTLabel();
                this.label115 = new AJTLabel();
                this.ajtLabel57 = new AJTLabel();
                this.label114 = new AJTLabel();
                this.ajtLabel1 = new AJTLabel();
                this.label107 = new AJTLabel();
                this.label105 = new AJTLabel();
                this.Label_CamRes = new AJTLabel();
                this.label82 = new AJTLabel();
                this.label67 = new AJTLabel();
                this.label102 = new AJTLabel();
                this.label83 = new AJTLabel();
                this.label75 = new AJTLabel();
                this.groupBox_300D = new System.Windows.Forms.GroupBox();
                this.radioButton_Parallel = new System.Windows.Forms.RadioButton();
                this.radioButton_Serial = new System.Windows.Forms.RadioButton();
                this.radioButton_serPar_None = new System.Windows.Forms.RadioButton();
                this.comboBox_COM = new AJTCombobox();
                this.comboBox_ParPort = new AJTCombobox();
                this.comboBox_ParPin = new AJTCombobox();
                this.label74 = new AJTLabel();
                this.label70 = new AJTLabel();
                this.label77 = new AJTLabel();
                this.label71 = new AJTLabel();
                this.label57 = new AJTLabel();
                this.label29 = new AJTLabel();
                this.label31 = new AJTLabel();
                this.label33 = new AJTLabel();
                this.label44 = new AJTLabel();
                this.label32 = new AJTLabel();
                this.label42 = new AJTLabel();
                this.label34 = new AJTLabel();
                this.label56 = new AJTLabel();
                this.label35 = new AJTLabel();
                this.label55 = new AJTLabel();
                this.label37 = new AJTLabel();
                this.checkBox_Hide_ASC = new AJTCheckbox();
                this.checkBox_Hide_IMG = new AJTCheckbox();
                this.checkBox_Hide_QC = new AJTCheckbox();
                this.checkBox_Hide_SEQ = new AJTCheckbox();
                this.checkBox_Hide_SIS = new AJTCheckbox();
                this.checkBox_Hide_FOCPOS = new AJTCheckbox();
                this.checkBox_MesSaveTime = new AJTCheckbox();
                this.checkBox_useRaw = new AJTCheckbox();
                this.checkBox_checkLowBattery = new AJTCheckbox();
                this.checkBox_LoadCatalogAtStartup = new AJTCheckbox();
                this.checkBox_Debug = new AJTCheckbox();
                this.comboBox_CamType = new AJTCombobox();
                this.textBox_SaveTime = new AJTTextbox();
                this.textBox_Object = new AJTTextbox();
                this.textBox_Pixelresolution = new AJTTextbox();
                this.textBox_InformationFile = new AJTTextbox();
                this.textBox_TelescopeFocalLength = new AJTTextbox();
                this.textBox_Site = new AJTTextbox();
                this.textBox_Accessories = new AJTTextbox();
                this.textBox_TelescopeName = new AJTTextbox();
                this.textBox_TelescopeDiameter = new AJTTextbox();
                this.textBox_FovY = new AJTTextbox();
                this.textBox_FovX = new AJTTextbox();
                this.button_NewInfo = new AJTButton();
                this.button_LoadCatalog = new AJTButton();
                this.button_LoadInfo = new AJTButton();
                this.button_SaveInfo = new AJTButton();
                this.ajtPanel9 = new AJTPanel();
                this.ajtPanel8 = new AJTPanel();
                this.ajtPanel7 = new AJTPanel();
                this.ajtPanel6 = new AJTPanel();
                this.ajtPanel5 = new AJTPanel();
                this.ajtPanel4 = new AJTPanel();
                this.ajtPanel3 = new AJTPanel();
                this.ajtPanel2 = new AJTPanel();
                this.ajtPanel1 = new AJTPanel();
                this.textBox_Photograph = new AJTTextbox();
                this.panel1 = new AJTPanel();
                this.ajtPanel23 = new AJTPanel();
                this.ajtPanel22 = new AJTPanel();
                this.label_SEQActive = new AJTLED();
                this.label_ZoomActive = new AJTLED();
                this.label_ASCOMConnected = new AJTLED();
                this.label_LVactive = new AJTLED();
                this.label9 = new AJTLabel();
                this.label_Temperature = new AJTLabel();
                this.label103 = new AJTLabel();
                this.label_BLevel = new AJTLabel();
                this.groupBox3.SuspendLayout();
                this.groupBox4.SuspendLayout();
                this.ActionMenuASCOM.SuspendLayout();
                this.ActionMenuImage.SuspendLayout();
                this.ActionMenuNonASCOM.SuspendLayout();
                this.ActionMenuZoom.SuspendLayout();
                this.ActionMenuImageNonAscom.SuspendLayout();
                this.tabControl_AstroTools.SuspendLayout();
                this.tabPage_LiveView.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_blackLevelRefPic)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_FadeReferencePic)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Exposure)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_multiviewSpeed)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_RotateFocus)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_NoiseLevel)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_Angle)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Focus)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZoomFrameSize)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_zoomFactor)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotateCrosshair)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LiveView)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zoomPosition)).BeginInit();
                this.tabPage_SIS.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SIS_Preview)).BeginInit();
                this.tabPage_SEQ.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SEQ_Rounds)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SEQ_Shooting)).BeginInit();
                this.groupBox_SEQ_FileFormat.SuspendLayout();
                this.tabPage_QC_ViewAngle.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_QC_ViewAngle)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_StarProfile)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_OverviewZoom)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_Histogram)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_Corner_Center)).BeginInit();
                this.tabPage_Image.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_FocalLength)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_RotateAngle)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decSeconds)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decMinutes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decDegrees)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raSeconds)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raMinutes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raHour)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_ImageZoomLevel)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ITab_Overview)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.trackBar_Image_Sigma)).BeginInit();
                this.tabPage_ASCOM.SuspendLayout();
                this.tabPage_Informations.SuspendLayout();
                this.groupBox_300D.SuspendLayout();
                this.SuspendLayout();
                // 
                // openFileDialog_Sequence
                // 
                this.openFileDialog_Sequence.FileName = "openFileDialog1";
                // 
                // openFileDialog_Cygwin
                // 
                this.openFileDialog_Cygwin.FileName = "openFileDialog1";
                // 
                // statusStrip_Astrotools
                // 
                this.statusStrip_Astrotools.BackColor = System.Drawing.SystemColors.ControlLight;
                this.statusStrip_Astrotools.Location = new System.Drawing.Point(0, 69);
                this.statusStrip_Astrotools.Name = "statusStrip_Astrotools";
                this.statusStrip_Astrotools.Size = new System.Drawing.Size(926, 22);
                this.statusStrip_Astrotools.TabIndex = 34;
                this.statusStrip_Astrotools.Text = "statusStrip1";
                this.statusStrip_Astrotools.Visible = false;
                // 
                // toolStripStatusLabel
                // 
                this.toolStripStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
                this.toolStripStatusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                this.toolStripStatusLabel.Name = "toolStripStatusLabel";
                this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
                this.toolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // groupBox3
                // 
                this.groupBox3.Controls.Add(this.button4);
                this.groupBox3.Controls.Add(this.textBox6);
                this.groupBox3.Controls.Add(this.button5);
                this.groupBox3.Controls.Add(this.button6);
                this.groupBox3.Controls.Add(this.label45);
                this.groupBox3.Controls.Add(this.label46);
                this.groupBox3.Controls.Add(this.textBox7);
                this.groupBox3.Controls.Add(this.textBox8);
                this.groupBox3.Controls.Add(this.textBox9);
                this.groupBox3.Controls.Add(this.label47);
                this.groupBox3.Controls.Add(this.label48);
                this.groupBox3.Controls.Add(this.textBox10);
                this.groupBox3.Controls.Add(this.textBox11);
                this.groupBox3.Controls.Add(this.label49);
                this.groupBox3.Controls.Add(this.label50);
                this.groupBox3.Controls.Add(this.label51);
                this.groupBox3.Controls.Add(this.label52);
                this.groupBox3.ForeColor = System.Drawing.Color.Red;
                this.groupBox3.Location = new System.Drawing.Point(539, 10);
                this.groupBox3.Name = "groupBox3";
                this.groupBox3.Size = new System.Drawing.Size(354, 436);
                this.groupBox3.TabIndex = 36;
                this.groupBox3.TabStop = false;
                this.groupBox3.Text = "Telescope";
                // 
                // button4
                // 
                this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
                this.button4.FlatAppearance.BorderColor = System.Drawing.Color.Red;
                this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.button4.Location = new System.Drawing.Point(153, 314);
                this.button4.Name = "button4";
                this.button4.Size = new System.Drawing.Size(151, 34);
                this.button4.TabIndex = 41;
                this.button4.Text = "New";
                this.button4.UseVisualStyleBackColor = false;
                // 
                // textBox6
                // 
                this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox6.Location = new System.Drawing.Point(153, 393);
                this.textBox6.Name = "textBox6";
                this.textBox6.ReadOnly = true;
                this.textBox6.Size = new System.Drawing.Size(151, 19);
                this.textBox6.TabIndex = 40;
                // 
                // button5
                // 
                this.button5.Cursor = System.Windows.Forms.Cursors.Hand;
                this.button5.FlatAppearance.BorderColor = System.Drawing.Color.Red;
                this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.button5.Location = new System.Drawing.Point(153, 353);
                this.button5.Name = "button5";
                this.button5.Size = new System.Drawing.Size(71, 34);
                this.button5.TabIndex = 38;
                this.button5.Text = "Load";
                this.button5.UseVisualStyleBackColor = false;
                // 
                // button6
                // 
                this.button6.Cursor = System.Windows.Forms.Cursors.Hand;
                this.button6.Enabled = false;
                this.button6.FlatAppearance.BorderColor = System.Drawing.Color.Red;
                this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.button6.Location = new System.Drawing.Point(233, 353);
                this.button6.Name = "button6";
                this.button6.Size = new System.Drawing.Size(71, 34);
                this.button6.TabIndex = 39;
                this.button6.Text = "Save";
                this.button6.UseVisualStyleBackColor = false;
                // 
                // label45
                // 
                this.label45.AutoSize = true;
                this.label45.Location = new System.Drawing.Point(130, 158);
                this.label45.Name = "label45";
                this.label45.Size = new System.Drawing.Size(12, 13);
                this.label45.TabIndex = 37;
                this.label45.Text = "y";
                // 
                // label46
                // 
                this.label46.AutoSize = true;
                this.label46.Location = new System.Drawing.Point(130, 126);
                this.label46.Name = "label46";
                this.label46.Size = new System.Drawing.Size(12, 13);
                this.label46.TabIndex = 37;
                this.label46.Text = "x";
                // 
                // textBox7
                // 
                this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox7.Enabled = false;
                this.textBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox7.Location = new System.Drawing.Point(153, 190);
                this.textBox7.Name = "textBox7";
                this.textBox7.Size = new System.Drawing.Size(134, 19);
                this.textBox7.TabIndex = 36;
                // 
                // textBox8
                // 
                this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox8.Enabled = false;
                this.textBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox8.Location = new System.Drawing.Point(153, 155);
                this.textBox8.Name = "textBox8";
                this.textBox8.ReadOnly = true;
                this.textBox8.Size = new System.Drawing.Size(134, 19);
                this.textBox8.TabIndex = 36;
                // 
                // textBox9
                // 
                this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox9.Enabled = false;
                this.textBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox9.Location = new System.Drawing.Point(153, 123);
                this.textBox9.Name = "textBox9";
                this.textBox9.ReadOnly = true;
                this.textBox9.Size = new System.Drawing.Size(134, 19);
                this.textBox9.TabIndex = 36;
                // 
                // label47
                // 
                this.label47.AutoSize = true;
                this.label47.Location = new System.Drawing.Point(97, 193);
                this.label47.Name = "label47";
                this.label47.Size = new System.Drawing.Size(29, 13);
                this.label47.TabIndex = 35;
                this.label47.Text = "Filter";
                // 
                // label48
                // 
                this.label48.AutoSize = true;
                this.label48.Location = new System.Drawing.Point(39, 102);
                this.label48.Name = "label48";
                this.label48.Size = new System.Drawing.Size(67, 13);
                this.label48.TabIndex = 35;
                this.label48.Text = "Field of View";
                // 
                // textBox10
                // 
                this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox10.Enabled = false;
                this.textBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox10.Location = new System.Drawing.Point(153, 67);
                this.textBox10.Name = "textBox10";
                this.textBox10.Size = new System.Drawing.Size(134, 19);
                this.textBox10.TabIndex = 34;
                // 
                // textBox11
                // 
                this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox11.Enabled = false;
                this.textBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox11.Location = new System.Drawing.Point(153, 35);
                this.textBox11.Name = "textBox11";
                this.textBox11.Size = new System.Drawing.Size(134, 19);
                this.textBox11.TabIndex = 34;
                // 
                // label49
                // 
                this.label49.AutoSize = true;
                this.label49.Location = new System.Drawing.Point(293, 38);
                this.label49.Name = "label49";
                this.label49.Size = new System.Drawing.Size(23, 13);
                this.label49.TabIndex = 33;
                this.label49.Text = "mm";
                // 
                // label50
                // 
                this.label50.AutoSize = true;
                this.label50.Location = new System.Drawing.Point(293, 70);
                this.label50.Name = "label50";
                this.label50.Size = new System.Drawing.Size(23, 13);
                this.label50.TabIndex = 33;
                this.label50.Text = "mm";
                // 
                // label51
                // 
                this.label51.AutoSize = true;
                this.label51.Location = new System.Drawing.Point(39, 70);
                this.label51.Name = "label51";
                this.label51.Size = new System.Drawing.Size(65, 13);
                this.label51.TabIndex = 33;
                this.label51.Text = "Focal length";
                // 
                // label52
                // 
                this.label52.AutoSize = true;
                this.label52.Location = new System.Drawing.Point(65, 38);
                this.label52.Name = "label52";
                this.label52.Size = new System.Drawing.Size(49, 13);
                this.label52.TabIndex = 33;
                this.label52.Text = "Diameter";
                // 
                // groupBox4
                // 
                this.groupBox4.Controls.Add(this.textBox12);
                this.groupBox4.Controls.Add(this.comboBox2);
                this.groupBox4.Controls.Add(this.label53);
                this.groupBox4.Controls.Add(this.label54);
                this.groupBox4.ForeColor = System.Drawing.Color.Red;
                this.groupBox4.Location = new System.Drawing.Point(17, 10);
                this.groupBox4.Name = "groupBox4";
                this.groupBox4.Size = new System.Drawing.Size(354, 436);
                this.groupBox4.TabIndex = 35;
                this.groupBox4.TabStop = false;
                this.groupBox4.Text = "ASCOM";
                // 
                // textBox12
                // 
                this.textBox12.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.textBox12.Enabled = false;
                this.textBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                this.textBox12.Location = new System.Drawing.Point(115, 366);
                this.textBox12.Name = "textBox12";
                this.textBox12.Size = new System.Drawing.Size(134, 19);
                this.textBox12.TabIndex = 36;
                // 
                // comboBox2
                // 
                this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.comboBox2.Enabled = false;
                this.comboBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                this.comboBox2.FormattingEnabled = true;
                this.comboBox2.Location = new System.Drawing.Point(115, 33);
                this.comboBox2.Name = "comboBox2";
                this.comboBox2.Size = new System.Drawing.Size(219, 21);
                this.comboBox2.TabIndex = 35;
                // 
                // label53
                // 
                this.label53.AutoSize = true;
                this.label53.Location = new System.Drawing.Point(68, 369);
                this.label53.Name = "label53";
                this.label53.Size = new System.Drawing.Size(25, 13);
                this.label53.TabIndex = 35;
                this.label53.Text = "Site";
                // 
                // label54
                // 
                this.label54.AutoSize = true;
                this.label54.Location = new System.Drawing.Point(7, 38);
                this.label54.Name = "label54";
                this.label54.Size = new System.Drawing.Size(57, 13);
                this.label54.TabIndex = 33;
                this.label54.Text = "Telescope";
                // 
                // ActionMenuASCOM
                // 
                this.ActionMenuASCOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripSetOffset,
                this.toolStripClearOffset,
                this.toolStripSeparator12,
                this.ToolStripAdjustPosition,
                this.ToolStripAdjustPositionCenter,
                this.ToolsStripSyncPosition,
                this.toolStripSeparator5,
                this.ToolStripCenterPosition,
                this.toolStripSeparator4,
                this.toolStripSetPositionMarker,
                this.ToolStripClearPositionMarker,
                this.toolStripSeparator1,
                this.clearReferencePhotoToolStripMenuItem,
                this.toolStripSeparator2,
                this.ToolStripSetCalcMarker1,
                this.ToolStripSetCalcMarker2,
                this.ToolStripClearCalcMarker,
                this.ToolStripCalcAngle,
                this.ToolStripCalcFocalLength,
                this.ToolStripCalcBoth,
                this.toolStripSeparator6,
                this.toolStripMouseCoordinates,
                this.ToolStripSetPolarisMarker1,
                this.ToolStripSetPolarisMarker2,
                this.ToolStripSetPolarisMarker3,
                this.ToolStripClearPolarisMarker,
                this.toolStripSeparator8,
                this.ToolStripCancel});
                this.ActionMenuASCOM.Name = "Action";
                this.ActionMenuASCOM.Size = new System.Drawing.Size(295, 508);
                
                // 
                // toolStripSetOffset
                // 
                this.toolStripSetOffset.Name = "toolStripSetOffset";
                this.toolStripSetOffset.Size = new System.Drawing.Size(294, 22);
                this.toolStripSetOffset.Text = "Set object display offset";
                this.toolStripSetOffset.Click += new System.EventHandler(this.toolStripSetOffset_Click);
                
                // 
                // toolStripClearOffset
                // 
                this.toolStripClearOffset.Name = "toolStripClearOffset";
                this.toolStripClearOffset.Size = new System.Drawing.Size(294, 22);
                this.toolStripClearOffset.Text = "Clear offset";
                this.toolStripClearOffset.Click += new System.EventHandler(this.toolStripClearOffset_Click);
                
                // 
                // toolStripSeparator12
                // 
                this.toolStripSeparator12.Name = "toolStripSeparator12";
                this.toolStripSeparator12.Size = new System.Drawing.Size(291, 6);
                
                // 
                // ToolStripAdjustPosition
                // 
                this.ToolStripAdjustPosition.Name = "ToolStripAdjustPosition";
                this.ToolStripAdjustPosition.Size = new System.Drawing.Size(294, 22);
                this.ToolStripAdjustPosition.Text = "Adjust ASCOM position";
                this.ToolStripAdjustPosition.Click += new System.EventHandler(this.adjustPosition_Click);
                // 
                // ToolStripAdjustPositionCenter
                // 
                this.ToolStripAdjustPositionCenter.Name = "ToolStripAdjustPositionCenter";
                this.ToolStripAdjustPositionCenter.Size = new System.Drawing.Size(294, 22);
                this.ToolStripAdjustPositionCenter.Text = "Adjust ASCOM position and center object";
                this.ToolStripAdjustPositionCenter.Click += new System.EventHandler(this.adjustPositionCenter_Click);
                // 
                // ToolsStripSyncPosition
                // 
                this.ToolsStripSyncPosition.Name = "ToolsStripSyncPosition";
                this.ToolsStripSyncPosition.Size = new System.Drawing.Size(294, 22);
                this.ToolsStripSyncPosition.Text = "Sync ASCOM position to centered object";
                this.ToolsStripSyncPosition.Click += new System.EventHandler(this.syncPositionToolStripMenuItem_Click);
                // 
                // toolStripSeparator5
                // 
                this.toolStripSeparator5.Name = "toolStripSeparator5";
                this.toolStripSeparator5.Size = new System.Drawing.Size(291, 6);
                // 
                // ToolStripCenterPosition
                // 
                this.ToolStripCenterPosition.Name = "ToolStripCenterPosition";
                this.ToolStripCenterPosition.Size = new System.Drawing.Size(294, 22);
                this.ToolStripCenterPosition.Text = "Center object on mouse position";
                this.ToolStripCenterPosition.Click += new System.EventHandler(this.centerPositionToolStripMenuItem_Click);
                
                // 
                // toolStripSeparator4
                // 
                this.toolStripSeparator4.Name = "toolStripSeparator4";
                this.toolStripSeparator4.Size = new System.Drawing.Size(291, 6);
                // 
                // toolStripSetPositionMarker
                // 
                this.toolStripSetPositionMarker.Enabled = false;
                this.toolStripSetPositionMarker.Name = "toolStripSetPositionMarker";
                this.toolStripSetPositionMarker.Size = new System.Drawing.Size(294, 22);
                this.toolStripSetPositionMarker.Text = "Set position marker";
                this.toolStripSetPositionMarker.Click += new System.EventHandler(this.setPositionMarker_Click);
                // 
                // ToolStripClearPositionMarker
                // 
                this.ToolStripClearPositionMarker.Enabled = false;
                this.ToolStripClearPositionMarker.Name = "ToolStripClearPositionMarker";
                this.ToolStripClearPositionMarker.Size = new System.Drawing.Size(294, 22);
                this.ToolStripClearPositionMarker.Text = "Clear position marker";
                this.ToolStripClearPositionMarker.Click += new System.EventHandler(this.clearPositionMarker_Click);
                // 
                // toolStripSeparator1
                // 
                this.toolStripSeparator1.Name = "toolStripSeparator1";
                this.toolStripSeparator1.Size = new System.Drawing.Size(291, 6);
                // 
                // clearReferencePhotoToolStripMenuItem
                // 
                this.clearReferencePhotoToolStripMenuItem.Enabled = false;
                this.clearReferencePhotoToolStripMenuItem.Name = "clearReferencePhotoToolStripMenuItem";
                this.clearReferencePhotoToolStripMenuItem.Size = new System.Drawing.Size(294, 22);
                this.clearReferencePhotoToolStripMenuItem.Text = "Clear Overlay";
                this.clearReferencePhotoToolStripMenuItem.Click += new System.EventHandler(this.clearReferencePhoto_Click);
                // 
                // toolStripSeparator2
                // 
                this.toolStripSeparator2.Name = "toolStripSeparator2";
                this.toolStripSeparator2.Size = new System.Drawing.Size(291, 6);
                // 
                // ToolStripSetCalcMarker1
                // 
                this.ToolStripSetCalcMarker1.Enabled = false;
                this.ToolStripSetCalcMarker1.Name = "ToolStripSetCalcMarker1";
                this.ToolStripSetCalcMarker1.Size = new System.Drawing.Size(294, 22);
                this.ToolStripSetCalcMarker1.Text = "Set calculation marker #1";
                this.ToolStripSetCalcMarker1.Click += new System.EventHandler(this.ToolStripSetCalcMarker1_Click);
                // 
                // ToolStripSetCalcMarker2
                // 
                this.ToolStripSetCalcMarker2.Enabled = false;
                this.ToolStripSetCalcMarker2.Name = "ToolStripSetCalcMarker2";
                this.ToolStripSetCalcMarker2.Size = new System.Drawing.Size(294, 22);
                this.ToolStripSetCalcMarker2.Text = "Set calculation marker #2";
                this.ToolStripSetCalcMarker2.Click += new System.EventHandler(this.ToolStripSetCalcMarker2_Click);
                // 
                // ToolStripClearCalcMarker
                // 
                this.ToolStripClearCalcMarker.Enabled = false;
                this.ToolStripClearCalcMarker.Name = "ToolStripClearCalcMarker";
                this.ToolStripClearCalcMarker.Size = new System.Drawing.Size(294, 22);
                this.ToolStripClearCalcMarker.Text = "Clear marker";
                this.ToolStripClearCalcMarker.Click += new System.EventHandler(this.ToolStripMenuItemClearCalcMarker_Click);
                // 
                // ToolStripCalcAngle
                // 
                this.ToolStripCalcAngle.Enabled = false;
                this.ToolStripCalcAngle.Name = "ToolStripCalcAngle";
                this.ToolStripCalcAngle.Size = new System.Drawing.Size(294, 22);
                this.ToolStripCalcAngle.Text = "Calculate camera orientation";
                this.ToolStripCalcAngle.Click += new System.EventHandler(this.ToolStripCalcAngle_Click);
                // 
                // ToolStripCalcFocalLength
                // 
                this.ToolStripCalcFocalLength.Enabled = false;
                this.ToolStripCalcFocalLength.Name = "ToolStripCalcFocalLength";
                this.ToolStripCalcFocalLength.Size = new System.Drawing.Size(294, 22);
                this.ToolStripCalcFocalLength.Text = "Calculate focal length";
                this.ToolStripCalcFocalLength.Click += new System.EventHandler(this.ToolStripCalcFocalLength_Click);
                // 
                // ToolStripCalcBoth
                // 
                this.ToolStripCalcBoth.Enabled = false;
                this.ToolStripCalcBoth.Name = "ToolStripCalcBoth";
                this.ToolStripCalcBoth.Size = new System.Drawing.Size(294, 22);
                this.ToolStripCalcBoth.Text = "Calculate both";
                this.ToolStripCalcBoth.Click += new System.EventHandler(this.ToolStripCalcBoth_Click);
                // 
                // toolStripSeparator6
                // 
                this.toolStripSeparator6.Name = "toolStripSeparator6";
                this.toolStripSeparator6.Size = new System.Drawing.Size(291, 6);
            // 
            // toolStripMouseCoordinates
            // 
            this.toolStripMouseCoordinates.Name = "toolStripMouseCoordinates";
            this.toolStripMouseCoordinates.Size = new System.Drawing.Size(294, 22);
            this.toolStripMouseCoordinates.Text = "Show Mouse coordinates";
            this.toolStripMouseCoordinates.Visible = false;
            this.toolStripMouseCoordinates.Click += new System.EventHandler(this.toolStripMouseCoordinates_Click);
            // 
            // ToolStripSetPolarisMarker1
            // 
            this.ToolStripSetPolarisMarker1.Enabled = false;
            this.ToolStripSetPolarisMarker1.Name = "ToolStripSetPolarisMarker1";
            this.ToolStripSetPolarisMarker1.Size = new System.Drawing.Size(294, 22);
            this.ToolStripSetPolarisMarker1.Text = "Mark Polaris #1";
            this.ToolStripSetPolarisMarker1.Visible = false;
            this.ToolStripSetPolarisMarker1.Click += new System.EventHandler(this.ToolStripSetPolarisMarker1_Click);
            // 
            // ToolStripSetPolarisMarker2
            // 
            this.ToolStripSetPolarisMarker2.Enabled = false;
            this.ToolStripSetPolarisMarker2.Name = "ToolStripSetPolarisMarker2";
            this.ToolStripSetPolarisMarker2.Size = new System.Drawing.Size(294, 22);
            this.ToolStripSetPolarisMarker2.Text = "Mark Polaris #2";
            this.ToolStripSetPolarisMarker2.Visible = false;
            this.ToolStripSetPolarisMarker2.Click += new System.EventHandler(this.ToolStripSetPolarisMarker2_Click);
            // 
            // ToolStripSetPolarisMarker3
            // 
            this.ToolStripSetPolarisMarker3.Enabled = false;
            this.ToolStripSetPolarisMarker3.Name = "ToolStripSetPolarisMarker3";
            this.ToolStripSetPolarisMarker3.Size = new System.Drawing.Size(294, 22);
            this.ToolStripSetPolarisMarker3.Text = "Mark Polaris #3";
            this.ToolStripSetPolarisMarker3.Visible = false;
            // 
                // ToolStripClearPolarisMarker
                // 
                this.ToolStripClearPolarisMarker.Enabled = false;
                this.ToolStripClearPolarisMarker.Name = "ToolStripClearPolarisMarker";
                this.ToolStripClearPolarisMarker.Size = new System.Drawing.Size(294, 22);
                this.ToolStripClearPolarisMarker.Text = "Clear Polaris Marker";
            this.ToolStripClearPolarisMarker.Visible = false;
                this.ToolStripClearPolarisMarker.Click += new System.EventHandler(this.ToolStripClearPolarisMarker_Click);
                // 
                // toolStripSeparator8
                // 
                this.toolStripSeparator8.Name = "toolStripSeparator8";
                this.toolStripSeparator8.Size = new System.Drawing.Size(291, 6);
                // 
                // ToolStripCancel
                // 
                this.ToolStripCancel.Name = "ToolStripCancel";
            this.ToolStripCancel.Size = new System.Drawing.Size(294, 22);
                this.ToolStripCancel.Text = "Cancel";
                this.ToolStripCancel.Click += new System.EventHandler(this.Cancel_Click);
                // 
                // ActionMenuImage
                // 
                this.ActionMenuImage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.setTelescopePositionToolStripMenuItem,
                this.setFocalLengthAndRotationToolStripMenuItem,   
                this.goToSolvedPositionToolStripMenuItem,  
                this.toolStripSeparator13,
                this.AdjustPositionImage,
                this.CancelImage,
                this.toolStripSeparator10,
                this.showMouseCoordinatesToolStripMenuItem,
                this.toolStripSeparator11,
                this.clearPhotoToolStripMenuItem});
                this.ActionMenuImage.Name = "Action";
                this.ActionMenuImage.Size = new System.Drawing.Size(225, 176);

                // 
                // setTelescopePositionToolStripMenuItem
                // 
                this.setTelescopePositionToolStripMenuItem.Name = "setTelescopePositionToolStripMenuItem";
                this.setTelescopePositionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
                this.setTelescopePositionToolStripMenuItem.Text = "Sync ASCOM Position";
                this.setTelescopePositionToolStripMenuItem.Click += new System.EventHandler(this.setTelescopePositionToolStripMenuItem_Click);
                // 
                // setFocalLengthAndRotationToolStripMenuItem
                // 
                this.setFocalLengthAndRotationToolStripMenuItem.Name = "setFocalLengthAndRotationToolStripMenuItem";
                this.setFocalLengthAndRotationToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
                this.setFocalLengthAndRotationToolStripMenuItem.Text = "Set focal length and rotation";
                this.setFocalLengthAndRotationToolStripMenuItem.Click += new System.EventHandler(this.setFocalLengthAndRotationToolStripMenuItem_Click);
                // 
                // goToSolvedPositionToolStripMenuItem
                // 
                this.goToSolvedPositionToolStripMenuItem.Name = "goToSolvedPositionToolStripMenuItem";
                this.goToSolvedPositionToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
                this.goToSolvedPositionToolStripMenuItem.Text = "Go to solved position";
            this.goToSolvedPositionToolStripMenuItem.Click += new System.EventHandler(this.goToSolvedPositionToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
                this.toolStripSeparator13.Size = new System.Drawing.Size(221, 6);
                // 
                // AdjustPositionImage
                // 
                this.AdjustPositionImage.Name = "AdjustPositionImage";
                this.AdjustPositionImage.Size = new System.Drawing.Size(224, 22);
                this.AdjustPositionImage.Text = "Adjust position";
                this.AdjustPositionImage.Click += new System.EventHandler(this.AdjustPositionImage_Click);
                // 
                // CancelImage
                // 
                this.CancelImage.Name = "CancelImage";
                this.CancelImage.Size = new System.Drawing.Size(224, 22);
                this.CancelImage.Text = "Cancel";
                this.CancelImage.Click += new System.EventHandler(this.CancelImage_Click);
                // 
                // toolStripSeparator10
                // 
                this.toolStripSeparator10.Name = "toolStripSeparator10";
                this.toolStripSeparator10.Size = new System.Drawing.Size(221, 6);
                // 
                // showMouseCoordinatesToolStripMenuItem
            // 
            this.showMouseCoordinatesToolStripMenuItem.CheckOnClick = true;
            this.showMouseCoordinatesToolStripMenuItem.Name = "showMouseCoordinatesToolStripMenuItem";
                this.showMouseCoordinatesToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
                this.showMouseCoordinatesToolStripMenuItem.Text = "Show Mouse Coordinates";
            this.showMouseCoordinatesToolStripMenuItem.Click += new System.EventHandler(this.showMouseCoordinatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
                this.toolStripSeparator11.Size = new System.Drawing.Size(221, 6);
                // 
                // clearPhotoToolStripMenuItem
                // 
                this.clearPhotoToolStripMenuItem.Name = "clearPhotoToolStripMenuItem";
                this.clearPhotoToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
                this.clearPhotoToolStripMenuItem.Text = "Reset Image Tab";
                this.clearPhotoToolStripMenuItem.Click += new System.EventHandler(this.clearPhotoToolStripMenuItem_Click);
                // 
                // ActionMenuNonASCOM
                // 
                this.ActionMenuNonASCOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.clearReferencePhotoToolStripMenuItem1,
                this.toolStripSeparator3,  
                this.ToolStripNonAscomSetPolarisMarker1,
                this.ToolStripNonAscomSetPolarisMarker2,
                this.clearPolarisMarkerToolStripMenuItem,
                this.polarAlignmentToolStripMenuItem1,      
                this.cancelPolarAlignmentToolStripMenuItem1});
                this.ActionMenuNonASCOM.Name = "ActionMenuNonASCOM";
                this.ActionMenuNonASCOM.Size = new System.Drawing.Size(200, 142);
                // 
                // clearReferencePhotoToolStripMenuItem1
                // 
                this.clearReferencePhotoToolStripMenuItem1.Enabled = false;
                this.clearReferencePhotoToolStripMenuItem1.Name = "clearReferencePhotoToolStripMenuItem1";
                this.clearReferencePhotoToolStripMenuItem1.Size = new System.Drawing.Size(199, 22);
                this.clearReferencePhotoToolStripMenuItem1.Text = "Clear Overlay";
                this.clearReferencePhotoToolStripMenuItem1.Click += new System.EventHandler(this.clearReferencePhoto_Click);
                // 
                // toolStripSeparator3
                // 
                this.toolStripSeparator3.Name = "toolStripSeparator3";
                this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
                // 
                // ToolStripNonAscomSetPolarisMarker1
                // 
                this.ToolStripNonAscomSetPolarisMarker1.Name = "ToolStripNonAscomSetPolarisMarker1";
                this.ToolStripNonAscomSetPolarisMarker1.Size = new System.Drawing.Size(199, 22);
                this.ToolStripNonAscomSetPolarisMarker1.Text = "Mark Polaris #1";
                this.ToolStripNonAscomSetPolarisMarker1.Visible = false;
                this.ToolStripNonAscomSetPolarisMarker1.Click += new System.EventHandler(this.ToolStripSetPolarisMarker1_Click);
                // 
                // ToolStripNonAscomSetPolarisMarker2
                // 
                this.ToolStripNonAscomSetPolarisMarker2.Name = "ToolStripNonAscomSetPolarisMarker2";
                this.ToolStripNonAscomSetPolarisMarker2.Size = new System.Drawing.Size(199, 22);
                this.ToolStripNonAscomSetPolarisMarker2.Text = "Mark Polaris #2";
                this.ToolStripNonAscomSetPolarisMarker2.Visible = false;
                InitializeComponentPart2();
                InitializeComponentPart3();
                InitializeComponentPart4();
                InitializeComponentPart5();
                InitializeComponentPart6();
                InitializeComponentPart7();
            }
    }
}
