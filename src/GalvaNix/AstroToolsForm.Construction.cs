/*
 * Declares the window's shared state (camera, ASCOM, timers, pens, zoom points, view sizes) and
 * builds the window in one fixed order. The constructor restores saved settings into controls and
 * matching fields, fills the drop-down lists and hooks up event handlers. It then connects ASCOM
 * devices if asked, starts loading the catalog on its own thread, initializes the camera and marks
 * the tool as disconnected. For most lists the stored index is set before the change handler is
 * attached, so restoring a value does not fire that handler. The nested class runs the exposure
 * timer's ticks on the window's thread and drops ticks that belong to an earlier run of the timer.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Timers;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Threading;
using System.Drawing;
using Media = System.Windows.Media;
using Microsoft.Win32;
using System.Configuration;
using EDSDKLib;
using FocusClass;
using ErrorHandlerClass;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        Astrometry.Astrometry astrometry = new Astrometry.Astrometry();
		
		AJTDefinitions.AscomInfos tempAscomInfos = new AJTDefinitions.AscomInfos();

        ToolTip toolTip = new ToolTip();

        int focuserMotorDirection = -1;

        ToolTip toolTip_ShowObjects = new ToolTip();

        DateTime dateTimeSequenceStart = new DateTime();
        Point mousePosition = new Point();
        private PHD.PHDcontrol phdControl = new PHD.PHDcontrol();
        private Point firstStarPos = new Point(0,0);

        private Point poleStarPos1 = new Point(0,0);
        private Point poleStarPos2 = new Point(0,0);
        private Point poleStarPos3 = new Point(0, 0);

        private Point prevStarPos = new Point();

        private Point mountStarPos1 = new Point(0, 0);
        private Point mountStarPos2 = new Point(0, 0);
        private Point mountStarPos3 = new Point(0, 0);

        private Rectangle focusFrame = new System.Drawing.Rectangle();

        private Point polarisMarker1 = new Point();
        private Point polarisMarker2 = new Point();
        private Point polarisMarker3 = new Point();

        /// <summary>
        /// Initial count 1 and maximum 1, so at most one holder at a time; a Release with no
        /// matching wait throws SemaphoreFullException.
        /// </summary>
        Semaphore photoDownload = new Semaphore(1, 1);

        /// <summary>
        /// Field initializers run before the constructor body, so if the performance counter is
        /// missing, HiPerfTimer's constructor throws Win32Exception and the form is never built.
        /// Duration is (stop - start) / frequency in seconds: at a frequency of 10,000,000 and a
        /// difference of 25,000,000 ticks it gives 2.5.
        /// </summary>
        HighPerfTimer.HiPerfTimer exposureTimer = new HighPerfTimer.HiPerfTimer();
        HighPerfTimer.HiPerfTimer functionTimer = new HighPerfTimer.HiPerfTimer();

        List<string> searchResultSearch = new List<string>();

        ErrorHandler errorHandler = new ErrorHandler();
        /// <summary>
        /// Alpha 128 of 255 draws these three pens at about half opacity over the image; the pens
        /// below are fully opaque.
        /// </summary>
        Pen semiTransPenRed = new Pen(Color.FromArgb(128, 255, 0, 0), 1);
        Pen semiTransPenWhite = new Pen(Color.FromArgb(128, 255, 255, 255), 1);
        Pen semiTransPenOpal = new Pen(Color.FromArgb(128, 0, 255, 255), 1);
        Pen penWhite = new Pen(Color.FromArgb(255, 255, 255, 255), 1);
        Pen penRed = new Pen(Color.FromArgb(255, 255, 0, 0), 1);
        Pen penBlue = new Pen(Color.FromArgb(255, 0, 0, 255), 1);
        Pen penOpal = new Pen(Color.FromArgb(255, 0, 255, 255), 1);
        // variables to display crosshairs
        Point starPos = new Point(100,100);
        /// <summary>
        /// Width and height of the focus frame in pixels; both start at 75, a square frame.
        /// </summary>
        int focusFrameSizeX = 75; 
        int focusFrameSizeY = 75;
        // showed size of zoom randomly choised
        Rectangle zoomPositionFrameSize = new System.Drawing.Rectangle(0, 0, 27, 18);
        /// <summary>
        /// Starting size of the zoom frame drawn over the live view; the constructor sets it again
        /// after InitializeComponent.
        /// </summary>
        Rectangle zoomPositionFrameSizeLV = new System.Drawing.Rectangle(0, 0, 70, 50);

        AppSettingsReader config = new AppSettingsReader();

        System.Timers.Timer BulbTimer = new System.Timers.Timer();
        System.Timers.Timer BatteryTimer = new System.Timers.Timer();
        System.Timers.Timer FocuserTimer = new System.Timers.Timer();
        System.Timers.Timer ObjectiveGetFLTimer = new System.Timers.Timer();

        Canon_EOS.EOS Cam = new Canon_EOS.EOS();

        public DebugLoggerClass.DebugLogger debugLogger = new DebugLoggerClass.DebugLogger();
        
        string productName = "";
        string bodyID = "";
        string firmwareVersion = "";

        string[] ModelStrings = new string[10];
        /// <summary>
        /// Enum.GetValues orders values by their unsigned magnitude rather than by declaration, and
        /// ModelStrings is filled at the same indices in the constructor, so ModelStrings[i]
        /// describes ModelCodes[i].
        /// </summary>
        int[] ModelCodes = (int[])Enum.GetValues(typeof(EDSDKDefs.ModelDefs));

        // zoomPositionPointCalculated coordinates independet from image size
        EDSDK.EdsPoint zoomPositionPointCalculated = new EDSDK.EdsPoint();
        
        // coordinates of scaled image
        int zoomFactor = 1;
        Point zoomPosition = new Point(0,0);
        bool zoomCentered = true;
        Focus Focus = new Focus();
        
        // zoompositionpoints independent from image size
        Point[] ZoomPositionPoints = new Point[5];
        
        // zoompostionFramesizes independet from zoomfactor!
        int[] ZoomPositionFrameSizeX = new int[5];

        bool[] ZoomPositionLockMarker = new bool[5];
        /// <summary>
        /// Starts at -1, outside the 0..4 range of the five zoom slots.
        /// </summary>
        int zoomPointIndex = -1;

        // coorinate system of main image
        EDSDK.EdsSize coordinateSystem = new EDSDK.EdsSize();

        EDSDK.EdsPoint zoomPositionPoint = new EDSDK.EdsPoint();
        EDSDK.EdsPoint prevZoomPositionPoint = new EDSDK.EdsPoint();
        EDSDK.EdsPoint imagePosition = new EDSDK.EdsPoint();

        int loadPhoto = -1;

        AJTDefinitions.FieldOfView CamFOV = new AJTDefinitions.FieldOfView();
        AJTDefinitions.FieldOfView iTabFOVinfos = new AJTDefinitions.FieldOfView();

        /// <summary>
        /// Same ordering rule as ModelCodes: the values come back sorted by their underlying
        /// values.
        /// </summary>
        int[] CamCodes = (int[])Enum.GetValues(typeof(AJTDefinitions.AJTDefs.Cameratypes));

        MIRERO.GARRADOR_Informations MireRo = new MIRERO.GARRADOR_Informations();
        MIRERO.GARRADOR_InformationStruct infos = new MIRERO.GARRADOR_InformationStruct();
        MIRERO.GARRADOR_InformationStructFocuser infosFocuser = new MIRERO.GARRADOR_InformationStructFocuser();

        ExifExtraction.Exif exif = new ExifExtraction.Exif();

        /// <summary>
        /// Looks up embedded resources by key; the constructor uses it for the pin icon, the focus
        /// picture and the live view start image.
        /// </summary>
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AstroToolsForm));

        ImageTab imageTab = new ImageTab();
        double imageZoomLevel = 1.0d;
        Point imageZoomPoint = new Point(0, 0);
        Rectangle imageZoomFrame = new Rectangle(0, 0, 0, 0);
        
        ImageTab QCimageTab = new ImageTab();
        ObjectCatalog objectCatalog = new ObjectCatalog();

        Point posFrom = new Point();
        Point posTo = new Point();
        Point posImageFrom = new Point();
        Point posImageTo = new Point();

        Point calcPositionMarker1 = new Point();
        Point calcPositionMarker2 = new Point();

        AJTDefinitions.AscomInfos calcAscomInfoMarker1 = new AJTDefinitions.AscomInfos();
        AJTDefinitions.AscomInfos calcAscomInfoMarker2 = new AJTDefinitions.AscomInfos();

        AJTDefinitions.AscomInfos ascomInfos = new AJTDefinitions.AscomInfos();
        AJTDefinitions.AscomInfos ascomPreviewInfos = new AJTDefinitions.AscomInfos();
        AJTDefinitions.AscomInfos iTabAscomInfos = new AJTDefinitions.AscomInfos();

        FenlaZo.DisplayInfoClass display = new FenlaZo.DisplayInfoClass();

        AJTDefinitions.AscomInfos ascomShotinfos = new AJTDefinitions.AscomInfos();

        /// <summary>
        /// Alpha 150, a little more opaque than the 128-alpha pens above.
        /// </summary>
        Pen penCorrector = new Pen(Color.FromArgb(150, 0, 255, 255), 1);
                
        GalvaNixRegistry AJTRegistry = new GalvaNixRegistry();

        GalvaNix.Histogram histogram = new GalvaNix.Histogram();
        
        AJTASCOM.AscomClass Ascom = new AJTASCOM.AscomClass();

        /// <summary>
        /// Every control exists only after InitializeComponent, so each step below needs it to run
        /// first. Later steps read values that earlier steps set: ascomInfos.siteNorthSouth before
        /// Ascom, and the settings coordinate system before it may be replaced.
        /// </summary>
        public AstroToolsForm()
        {
            InitializeComponent();

            this.panel1.DoubleBuffered(true);

            pictureBox_QC_OverviewZoom.DoubleBuffered(true);
            CoordinateCursor.Init();
            try
            {
                // If creating the registry keys throws, the message is shown and the constructor
                // returns at once. Nothing after this point runs, including the final status
                // update.
                AJTRegistry.createKeys();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }

            // Load pin icon
            pin = (Icon) resources.GetObject("\\resources\\Pin.ico");

            // Records the designer sizes of the picture boxes before anything resizes them;
            // origLVSize, origImageSize, origQCSize and origSSSize keep these first sizes.
            origLVSize = new Rectangle(0, 0, pictureBox_LiveView.Width, pictureBox_LiveView.Height);
            // The live view's Resize handler ran in InitializeComponent, before origLVSize was set.
            zoomPositionFrameSizeLV = new Rectangle(0, 0, 70, 50);
            origImageSize = new Rectangle(0, 0, pictureBox_Image.Width, pictureBox_Image.Height);
            origQCSize = new Rectangle(0, 0, pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height);
            origSSSize = new Rectangle(0, 0, pictureBox_SIS_Preview.Width, pictureBox_SIS_Preview.Height);

            

            seqRC_Form = new SequencerRemoteControl(this);
            searchForm = new SearchForm(this);

            // Replaces the Focus instance made by the field initializer, so the Focus used from
            // here on is this one.
            Focus = new FocusClass.Focus();

            sequenceTable = new Sequencer(this);
            dateTimePicker_Sequence.Value = DateTime.Today;
            enable_button(button_ConnectEOS);
            disable_button(button_LiveView);
            disable_button(button_SIS_StartStop);
            led_LVFocuserPosition.Enabled = true;

            comboBox_LV_AV.Enabled = true;
            comboBox_LV_ISO.Enabled = true;
            comboBox_LV_TV.Enabled = true;
            textBox_LV_BulbValue.Enabled = true;

            textbox_CygwinFolder.Text = (GalvaNix.Properties.Settings.Default.FolderCygwin);

            // Only the file name is shown: a saved value of cfg\backend.cfg displays as
            // backend.cfg.
            textbox_BackendCfg.Text = Path.GetFileName(GalvaNix.Properties.Settings.Default.BackendCfg);
            textbox_WorkingDir.Text = GalvaNix.Properties.Settings.Default.FolderWorkingDir;

            // eventhandler to show coordinates of mouse position
            pictureBox_LiveView.MouseDown += new MouseEventHandler(pictureBox_LiveView_MouseDown);
            pictureBox_LiveView.MouseMove += new MouseEventHandler(pictureBox_LiveView_MouseMove);
            pictureBox_LiveView.MouseUp += new MouseEventHandler(pictureBox_LiveView_MouseUp);
            pictureBox_LiveView.MouseLeave += new EventHandler(pictureBox_LiveView_MouseLeave);

            pictureBox_Image.MouseDown += new MouseEventHandler(pictureBox_Image_MouseDown);
            pictureBox_Image.MouseMove += new MouseEventHandler(pictureBox_Image_MouseMove);
            pictureBox_Image.MouseUp += new MouseEventHandler(pictureBox_Image_MouseUp);
            pictureBox_Image.MouseLeave += new EventHandler(pictureBox_Image_MouseLeave);

            pictureBox_zoomPosition.MouseDown += new MouseEventHandler(pictureBox_zoomPosition_MouseDown);
            pictureBox_zoomPosition.MouseMove += new MouseEventHandler(pictureBox_zoomPosition_MouseMove);

            // set trackbar for focus and multiview to stored values
            trackBar_Angle.Scroll += new EventHandler(trackBar_Angle_Scroll);
            
            pictureBox_Focus.Image = (Image)resources.GetObject("pictureBox_Focus.Image");
            trackBar_RotateFocus.Scroll += new EventHandler(trackBar_RotateFocus_Scroll);

            trackBar_zoomFactor.Scroll += new EventHandler(trackBar_zoomFactor_Scroll);

            // The sequencer gets the folder dialog's root, while the text box ends up holding the
            // saved SEQ path. If check_Folder rejects that path, the text box ends up empty.
            textBox_SEQ_RootFolder.Text = picFolderBrowserDialog.RootFolder.ToString();
            sequenceTable.SetRootFolder(picFolderBrowserDialog.RootFolder.ToString());
            textBox_SEQ_RootFolder.Text = GalvaNix.Properties.Settings.Default.SEQ_Path;
            if (check_Folder(textBox_SEQ_RootFolder.Text) == false)
            {
                textBox_SEQ_RootFolder.Text = "";
            }

            textBox_SIS_RootFolder.Text = GalvaNix.Properties.Settings.Default.SIS_Path;
            if (check_Folder(textBox_SIS_RootFolder.Text) == false)
            {
                textBox_SIS_RootFolder.Text = "";
            }
            
            // Each pair fills a track bar and its field from one setting. TrackBar.Value throws
            // ArgumentOutOfRangeException if the stored value lies outside the bar's minimum and
            // maximum.
            trackBar_Angle.Value = GalvaNix.Properties.Settings.Default.FocusViewAngle;
            focusAngle = GalvaNix.Properties.Settings.Default.FocusViewAngle;
            trackBar_multiviewSpeed.Value = GalvaNix.Properties.Settings.Default.MultiviewSpeed;
            multiviewSpeed = GalvaNix.Properties.Settings.Default.MultiviewSpeed;
            trackBar_RotateFocus.Value = GalvaNix.Properties.Settings.Default.FocusRotateAngle;
            focusRotate = GalvaNix.Properties.Settings.Default.FocusRotateAngle;

            lockFrameToStar = GalvaNix.Properties.Settings.Default.lockFrameToStarFlag;
            checkBox_LockFrameToStar.Checked = lockFrameToStar;

            checkBox_LoadCatalogAtStartup.Checked = GalvaNix.Properties.Settings.Default.LoadCatalogAtStartup;
            checkBox_checkLowBattery.Checked = GalvaNix.Properties.Settings.Default.CheckLowBattery;
            lowBatteryLevel = GalvaNix.Properties.Settings.Default.LowBatteryLevel;

            checkBox_useRaw.Checked = GalvaNix.Properties.Settings.Default.UseRaw;
            useRaw = GalvaNix.Properties.Settings.Default.UseRaw;

            smoothing = GalvaNix.Properties.Settings.Default.Smoothing;
            checkBox_Smoothing.Checked = smoothing;

            // Sound
            if (Focus.InitSound(this) == false)
            {
                // When sound cannot start, soundEnabled is forced off whatever the saved setting
                // says, and this code does not make the sound checkbox or label visible.
                debugLogger.Write("Couldn't initialize sound device");
                soundEnabled = false;
            }
            else
            {
                // The saved preference is used only after InitSound succeeded, and Focus is given
                // the same flag as the checkbox.
                soundEnabled = GalvaNix.Properties.Settings.Default.Sound;
                checkBox_Sound.Checked = soundEnabled;
                Focus.Set_Sound(soundEnabled);
                // Activate checkbox if sound is available
                checkBox_Sound.Visible = true;
                label_Sound.Visible = true;
                debugLogger.Write("Initialized sound device)");
            }
           
            outline = GalvaNix.Properties.Settings.Default.Outline;
            checkBox_Outline.Checked = outline;

            // These handlers are called directly with this as sender, so the values they derive
            // match the controls' starting values before the user touches them.
            trackBar_NoiseLevel_Scroll(this, new EventArgs());
            trackBar_blackLevelRefPic_Scroll(this, new EventArgs());
            trackBar_FadeReferencePic_Scroll(this, new EventArgs());
            numericUpDown_Exposure_ValueChanged( this, new EventArgs());

            // Both bulb-time boxes share one handler, which runs when either box loses focus.
            this.textBox_SIS_BulbValue.Leave += new System.EventHandler(this.textbox_BulbValueHasChangedHandler);
            this.textBox_LV_BulbValue.Leave += new System.EventHandler(this.textbox_BulbValueHasChangedHandler);

            QualarexScreen = (Image)resources.GetObject("pictureBox_LiveView.Image");
            pictureBox_SIS_Preview.SetPicture(QualarexScreen);
            pictureBox_LiveView.SetPicture(QualarexScreen);

            // The placeholder bitmap takes the live view's size at this moment, and the text is
            // drawn in red at (1, 1). Only the Graphics is disposed here; the bitmap is kept in
            // ShotInProgressScreen.
            ShotInProgressScreen = new Bitmap(pictureBox_LiveView.Width, pictureBox_LiveView.Height);
            Graphics graphics = Graphics.FromImage(ShotInProgressScreen);
            graphics.DrawString("Shot in progress", new Font("Arial", 12, FontStyle.Regular), new SolidBrush(Color.Red),new Point(1,1));
            graphics.Dispose();

            // The logger is opened and enabled before it is passed to Cam, along with the status
            // label and error handler, by reference.
            debugLogger.Open(GalvaNix.Properties.Settings.Default.Version,"GalvaNix Debug Window");
            debugLogger.SetEnableFlag(true);
            Cam.SetDebugLogger(ref debugLogger);
            Cam.setToolStatusStrip(ref toolStripStatusLabel);
            Cam.setErrorHandler(ref errorHandler);

            LVShowPhoto = false;

            this.Text = "GalvaNix for Canon EOS " + GalvaNix.Properties.Settings.Default.Version + "  ASCOM-Release (c)2011-2014 by Max Mustermann. Visit www.sample-tools.example";

            // The grid is handed to the sequencer first, and only then is the new-table click
            // handler called.
            sequenceTable.SetDataGridView(ref dataGridView_SEQ_Shooting);
            button_SEQ_NewSequenceTable_Click( this, new EventArgs());

            Control.CheckForIllegalCrossThreadCalls = false;
            // The exposure timer's handlers change many controls each second: they run on the
            // window's thread, where Mono's controls can be changed safely.
            BulbTimer.SynchronizingObject = new TimerTickHandOver(this, BulbTimer);

            comboBox_LVPicSource.Items.Add("Single Shot");
            comboBox_LVPicSource.Items.Add("File");
            comboBox_LVPicSource.Items.Add("Last shot");
            comboBox_LVPicSource.Items.Add("Sequence Auto");
            comboBox_LVPicSource.Items.Add("Demo");
            comboBox_LVPicSource.Items.Add("Overlay");
            // Index 0 selects "Single Shot"; the order of the Add calls fixes which index means
            // which source.
            comboBox_LVPicSource.SelectedIndex = 0;

            // Adding some options to the combobox Image Source
            comboBox_ImgPicSource.Items.Add("Last shot");
            comboBox_ImgPicSource.Items.Add("File");
            comboBox_ImgPicSource.Items.Add("Sequence Auto");
            comboBox_ImgPicSource.Items.Add("Demo");
            comboBox_ImgPicSource.SelectedIndex = 0;

            // Adding some options to the combobox Image Source
            comboBox_QC_PicSource.Items.Add("Last shot");
            comboBox_QC_PicSource.Items.Add("File");
            comboBox_QC_PicSource.Items.Add("Sequence Auto");
            comboBox_QC_PicSource.Items.Add("Demo");
            comboBox_QC_PicSource.SelectedIndex = 0;

            comboBox_Crosshair.Items.Add("Normal");
            comboBox_Crosshair.Items.Add("Measure");
            comboBox_Crosshair.Items.Add("None");
            comboBox_Crosshair.SelectedIndex = 0;
            // The handler is attached after SelectedIndex = 0, so that assignment does not fire
            // it, and showCrossHair is set by hand to match "Normal".
            this.comboBox_Crosshair.SelectedIndexChanged += new System.EventHandler(this.comboBox_Crosshair_SelectedIndexChanged);
            showCrossHair = true;

            comboBox_LV_RGB.Items.Add("Normal");
            comboBox_LV_RGB.Items.Add("Red");
            comboBox_LV_RGB.Items.Add("Green");
            comboBox_LV_RGB.Items.Add("Blue");
            comboBox_LV_RGB.Items.Add("R/G/B");

            // Initialize Serial Focuser Com-Port
            comboBox_COM.Items.Add("COM1");
            comboBox_COM.Items.Add("COM2");
            comboBox_COM.Items.Add("COM3");
            comboBox_COM.Items.Add("COM4");
            comboBox_COM.Items.Add("COM5");
            comboBox_COM.Items.Add("COM6");
            comboBox_COM.Items.Add("COM7");
            comboBox_COM.Items.Add("COM8");
            comboBox_COM.Items.Add("COM9");
            comboBox_COM.Items.Add("COM10");
            comboBox_COM.Items.Add("COM11");
            comboBox_COM.Items.Add("COM12");
            comboBox_COM.Items.Add("COM13");
            comboBox_COM.Items.Add("COM14");
            comboBox_COM.Items.Add("COM15");
            comboBox_COM.Items.Add("COM16");
            comboBox_COM.SelectedIndex = GalvaNix.Properties.Settings.Default.COM;
            // Attached after the stored index is set, so restoring the saved port does not fire
            // the handler.
            comboBox_COM.SelectedIndexChanged += new System.EventHandler(this.comboBox_COM_SelectedIndexChanged);

            // Initialize Parallel Focuser Pin-Port
            comboBox_ParPin.Items.Add("D0");
            comboBox_ParPin.Items.Add("D1");
            comboBox_ParPin.Items.Add("D2");
            comboBox_ParPin.Items.Add("D3");
            comboBox_ParPin.Items.Add("D4");
            comboBox_ParPin.Items.Add("D5");
            comboBox_ParPin.Items.Add("D6");
            comboBox_ParPin.Items.Add("D7");
            comboBox_ParPin.SelectedIndex = GalvaNix.Properties.Settings.Default.ParPin;
            comboBox_ParPin.SelectedIndexChanged += new System.EventHandler(this.comboBox_ParPin_SelectedIndexChanged);

            // Two entries, so a saved ParPort must be 0 (LPT1) or 1 (LPT2).
            comboBox_ParPort.Items.Add("LPT1");
            comboBox_ParPort.Items.Add("LPT2");
            comboBox_ParPort.SelectedIndex = GalvaNix.Properties.Settings.Default.ParPort;
            comboBox_ParPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_ParPort_SelectedIndexChanged);

            comboBox_FocuserSettingsMode.Items.Add("Relative movements");
            comboBox_FocuserSettingsMode.Items.Add("Absolute positions");
            comboBox_FocuserSettingsMode.SelectedIndex = GalvaNix.Properties.Settings.Default.ASCOMFocuserSettingsMode;

            // If RS 232 or Parallel checked
            if (GalvaNix.Properties.Settings.Default.SerialParallel > 0)
            {
                if (GalvaNix.Properties.Settings.Default.SerialParallel == 1)
                {
                    serialParallelMode = 1;
                    radioButton_Serial.Checked = true;
                }
                else
                {
                    serialParallelMode = 2;
                    radioButton_Parallel.Checked = true;
                }
            }

            // Ticks every 500 ms once started; this code does not start it. With no
            // SynchronizingObject, Elapsed runs on a thread-pool thread.
            FocuserTimer.Interval = 500;
            FocuserTimer.Elapsed += new ElapsedEventHandler(FocuserTimerHandler);

            focusMode = (AJTDefinitions.AJTDefs.FocusColorEnum)((uint)GalvaNix.Properties.Settings.Default.FocusMode);
            // The enum's numeric value is used as the list index, so FocusMode must fall within
            // 0..4 to match the five RGB items added above; the handler is attached only after
            // this assignment.
            comboBox_LV_RGB.SelectedIndex = (int)focusMode;
            this.comboBox_LV_RGB.SelectedIndexChanged += new System.EventHandler(this.comboBox_LV_RGB_SelectedIndexChanged);

            this.checkBox_Debug.CheckedChanged += new System.EventHandler(this.checkBox_Debug_CheckedChanged);

            // generate model name list
            for (int i = 0; i < ModelCodes.Length; i++)
            {
                // Each description is stored at the same index as its code, so ModelStrings[i]
                // names the model whose code is ModelCodes[i].
                ModelStrings[i] = GetDescription((EDSDKDefs.ModelDefs)ModelCodes[i]);
            }
            // init zoomposition
            zoomPosition.X = pictureBox_zoomPosition.Width/2;
            zoomPosition.Y = pictureBox_zoomPosition.Height/2;

            // init focus image buffer
            focusImage = new Byte[pictureBox_Focus.Width * pictureBox_Focus.Height * 3];
            focusRotatedImage = new Byte[pictureBox_Focus.Width * pictureBox_Focus.Height * 3];

            init_Test();

            // restore last used information file
            if (GalvaNix.Properties.Settings.Default.LastInfoFile != "")
            {
                // The folder and file are joined with a backslash: folder Info and file m.xml give
                // Info\m.xml. An empty LastInfoFile skips loading entirely.
                string infoFilePath = GalvaNix.Properties.Settings.Default.LastInfoPath + "\\" + GalvaNix.Properties.Settings.Default.LastInfoFile;
                loadInformations(infoFilePath);
            }

            // restore last used focuser information file
            if (GalvaNix.Properties.Settings.Default.LastFocuserInfoFile != "")
            {
                string infoFilePath = GalvaNix.Properties.Settings.Default.LastFocuserInfoPath + "\\" + GalvaNix.Properties.Settings.Default.LastFocuserInfoFile;
                loadFocuserInformations(infoFilePath);
            }

            // Date keeps only the calendar day, so the sequence start is today at midnight.
            dateTimeSequenceStart = DateTime.Now.Date;

            comboBox_FocusDisplay.Items.Add("Default");
            comboBox_FocusDisplay.Items.Add("Focus finder");
            comboBox_FocusDisplay.Items.Add("Swap");
            comboBox_FocusDisplay.Items.Add("Color");
            comboBox_FocusDisplay.SelectedIndex = 0;

            //Initialisieren der Form Werte
            checkBox_SEQ_IncludeValues.Checked = GalvaNix.Properties.Settings.Default.IncludeValuesFlag;
            checkBox_SEQ_WithDate.Checked = GalvaNix.Properties.Settings.Default.WithDateFlag;
            checkBox_SEQ_WithTime.Checked = GalvaNix.Properties.Settings.Default.WithTimeFlag;
            checkBox_SEQ_SaveInformation.Checked = GalvaNix.Properties.Settings.Default.SaveInformation;
            checkBox_SEQ_CreateSubdirs.Checked = GalvaNix.Properties.Settings.Default.Subdirs;
            checkBox_SEQ_Temperature.Checked = GalvaNix.Properties.Settings.Default.IncludeTemp;
            checkbox_SEQ_FocalLength.Checked = GalvaNix.Properties.Settings.Default.IncludeFL;
            checkbox_SEQ_RotAngle.Checked = GalvaNix.Properties.Settings.Default.IncludeRotAngle;

            // Initialize Ascom Settings
            checkBox_ASCOMAutoConnect.Checked = GalvaNix.Properties.Settings.Default.ASCOMAutoConnect;
            checkBox_ASCOMAutoConnectFocuser.Checked = GalvaNix.Properties.Settings.Default.ASCOMAutoConnectFocuser;
            checkBox_ASCOMSimulator.Checked = GalvaNix.Properties.Settings.Default.ASCOM_SIM;
            checkBox_ASCOM_DisableMovement.Checked = GalvaNix.Properties.Settings.Default.ASCOM_DisableMovement;

            this.checkBox_Hide_FOCPOS.Checked = GalvaNix.Properties.Settings.Default.Hide_FOCPOS;
            this.checkBox_Hide_SIS.Checked = GalvaNix.Properties.Settings.Default.Hide_SIS;
            this.checkBox_Hide_SEQ.Checked = GalvaNix.Properties.Settings.Default.Hide_SEQ;
            this.checkBox_Hide_QC.Checked = GalvaNix.Properties.Settings.Default.Hide_QC;
            this.checkBox_Hide_IMG.Checked = GalvaNix.Properties.Settings.Default.Hide_IMG;
            this.checkBox_Hide_ASC.Checked = GalvaNix.Properties.Settings.Default.Hide_ASC;

            this.checkBox_ShowMessier.Checked = GalvaNix.Properties.Settings.Default.showObjects_Messier;
            this.checkBox_ShowNGCIC.Checked = GalvaNix.Properties.Settings.Default.showObjects_NGCIC;
            this.checkBox_ShowStars.Checked = GalvaNix.Properties.Settings.Default.showObjects_Stars;
            this.checkBox_ShowUserDefined.Checked = GalvaNix.Properties.Settings.Default.showObjects_UserDefined;

            this.checkbox_readOutFL.Checked = GalvaNix.Properties.Settings.Default.ReadOutFL;

            //Set Color Scheme
            this.combobox_ColorScheme.SelectedIndex = GalvaNix.Properties.Settings.Default.ColorScheme;
            // Called with null sender and arguments, so the handler must not rely on either.
            this.combobox_ColorScheme_SelectedIndexChanged(null, null);

            //Set Site Latitude.
            this.combobox_SiteLatitude.SelectedIndex = Properties.Settings.Default.SiteLatidude;
            // siteNorthSouth: 1 = north, -1 = south
            if (combobox_SiteLatitude.SelectedIndex == 0)
                ascomInfos.siteNorthSouth = 1;
            else
                ascomInfos.siteNorthSouth = -1;

            // Ascom takes its sign from ascomInfos, so this line must come after siteNorthSouth is
            // chosen above. Index 0 gives 1 and any other index gives -1.
            Ascom.siteNorthSouth = ascomInfos.siteNorthSouth;

            Astrotortilla.startAstrotortilla(this);

            // Auto-connect calls the button's click handler directly, running the same path as a
            // user click.
            if (this.checkBox_ASCOMAutoConnect.Checked)
                this.button_ASCOMConnect_Click(this, new System.EventArgs());
            if (this.checkBox_ASCOMAutoConnectFocuser.Checked)
                this.button_FocuserConnect_Click(this, new System.EventArgs());

            this.textBox_SaveTime.Text = Properties.Settings.Default.SaveDuration.ToString();

            // set default size of camera coordinate system (eg. for Canon 60 Da
            coordinateSystem.width = Properties.Settings.Default.CoordinateSystemWidth;
            coordinateSystem.height = Properties.Settings.Default.CoordinateSystemHeight;

            crossHairRotateAngle = Properties.Settings.Default.CrossHairRotateAngle;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the saved angle lies
            // outside the control's range.
            this.numericUpDown_RotateCrosshair.Value = (decimal)crossHairRotateAngle;

            imageZoomPoint.X = this.pictureBox_ITab_Overview.Width / 2;
            imageZoomPoint.Y = this.pictureBox_ITab_Overview.Height / 2;

            this.comboBox_SEQ_PictureMode.SelectedIndex = 0;

            this.label_itab_sigma.Text = this.trackBar_Image_Sigma.Value.ToString();
          
            // fov
            comboBox_CamType.DataSource = AJTFOV.FOV.GetCamTypes();
            // The handler is attached before the saved camera type is selected, so the assignment
            // to SelectedIndex below does fire it when the index changes. update_FOV is still
            // called explicitly after it.
            comboBox_CamType.SelectedIndexChanged += new EventHandler(comboBox_FOV_CamType_SelectedIndexChanged);
            CamCode = (AJTDefinitions.AJTDefs.Cameratypes) Properties.Settings.Default.CamType;

            // Compares the enum's underlying value; a stored camera type of 0 skips restoring the
            // coordinate system and the field of view.
            if (CamCode > 0)
            {
                // refresh previous cam coordinate system
                GetCoordinateSystem(out this.coordinateSystem);

                comboBox_CamType.SelectedIndex = (int)CamCode;
                update_FOV(this, new EventArgs());
            }

            try
            {
                // Load internal catalog
                if (checkBox_LoadCatalogAtStartup.Checked == true)
                {
                    debugLogger.Write("Reading object catalog");

                    // Thread is not marked as a background thread, so the process stays alive
                    // until loadCatalog returns. An exception thrown on that thread is not caught
                    // by the surrounding try.
                    Thread t = new Thread(loadCatalog);
                    t.Start();
                }

                // If Cam.Initialize throws, the QC tab is not set and the message is shown, but
                // the constructor goes on to set the status.
                Cam.Initialize();
                // hide first entities on qctab until real data is readout
                set_QC_Tab(new Bitmap(pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height), false);

                AJTControls k = new AJTControls();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // The settings are restored: from now on the camera is simply not connected.
            set_AstroToolStatus(AJTDefinitions.AJTDefs.AstroToolsStatus.Disconnected);
        }

        /// <summary>
        /// Hands a timer's ticks to the window's thread. While that thread is busy the ticks wait
        /// there; one queued before the timer was stopped or started again (each handler change
        /// comes between the two) then does nothing.
        /// </summary>
        class TimerTickHandOver : System.ComponentModel.ISynchronizeInvoke
        {
            // The timer's mark of its current run: a new one at each start, none once stopped.
            static readonly System.Reflection.FieldInfo run = typeof(System.Timers.Timer).GetField("cookie", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            /// <summary>
            /// The window whose message loop runs the queued ticks.
            /// </summary>
            readonly Control window;
            readonly System.Timers.Timer timer;

            public TimerTickHandOver(Control window, System.Timers.Timer timer)
            {
                this.window = window;
                this.timer = timer;
            }

            public bool InvokeRequired { get { return window.InvokeRequired; } }

            /// <summary>
            /// System.Timers.Timer raises Elapsed through its SynchronizingObject's BeginInvoke, so
            /// every tick of the timer passes through here.
            /// </summary>
            public IAsyncResult BeginInvoke(Delegate method, object[] args)
            {
                // Read on the timer's thread when the tick is queued, so it marks the run that
                // produced this tick.
                object queuedIn = run.GetValue(timer);
                // Posts to the window's message loop, so the handler runs on the window's thread,
                // after the messages already waiting there.
                return window.BeginInvoke(new MethodInvoker(delegate
                {
                    // Both sides are typed object, so == compares references. A tick queued while
                    // the timer was stopped (null) is dropped, and so is one from a run that has
                    // since ended or restarted. DynamicInvoke wraps any exception the handler
                    // throws in TargetInvocationException.
                    if (queuedIn != null && queuedIn == run.GetValue(timer))
                        method.DynamicInvoke(args);
                }));
            }

            public object EndInvoke(IAsyncResult result) { return window.EndInvoke(result); }

            /// <summary>
            /// Unlike BeginInvoke, synchronous calls go straight to the window with no check of the
            /// timer's run.
            /// </summary>
            public object Invoke(Delegate method, object[] args) { return window.Invoke(method, args); }
        }
    }
}
