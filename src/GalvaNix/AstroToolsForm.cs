/*
 * Holds the state of the main window as fields of a partial form class. The state covers camera
 * readings and the value lists offered for them, sequence and single-shot progress, live view,
 * focus, image tab and quick-check display settings, telescope coordinates, worker threads, and
 * the controls of every tab. The initializers here set the state that every other part of the
 * class starts from, and fields without one start at their type's default. Two user32 functions
 * and four constants let the window's Close command be greyed out. A small static class adds an
 * extension that switches on double buffering for any control through reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Resources;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        /// <summary>
        /// Unsigned, so it starts at 0 and cannot hold a negative code.
        /// </summary>
        private uint err;

        /// <summary>
        /// Public, and set to Initializing when the form object is constructed, before any
        /// constructor body runs.
        /// </summary>
        public AJTDefinitions.AJTDefs.AstroToolsStatus StatusAstroTools = AJTDefinitions.AJTDefs.AstroToolsStatus.Initializing;
        /// <summary>
        /// Has no initializer, so it holds the AstroToolsStatus value 0 until something assigns it.
        /// That value need not equal the start value of StatusAstroTools.
        /// </summary>
        AJTDefinitions.AJTDefs.AstroToolsStatus PreviousStatusAstroTools;

        /// <summary>
        /// Declared as a plain Form and null until a window is assigned, so reading a member
        /// through it before then throws a NullReferenceException.
        /// </summary>
        System.Windows.Forms.Form SEQPreviewWindow;

        /// <summary>
        /// Image fields such as this one and demoPic are reference types without initializers, so
        /// they start as null.
        /// </summary>
        System.Drawing.Image QualarexScreen;

        /// <summary>
        /// The icon path is built from the executable's folder, not the process working directory,
        /// so starting the program from another directory still finds the icon.
        /// </summary>
        System.Drawing.Icon pin = new System.Drawing.Icon(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pictures\\pin.ico"));

        System.Drawing.Image demoPic;

        /// <summary>
        /// Both flags start false, so no zoom and no marked star is in effect at startup.
        /// focusAngle and focusRotate start at 0.
        /// </summary>
        bool zoomActive = false;
        bool markedStar = false;
        int focusAngle;
        int focusRotate;
        /// <summary>
        /// The pictures of the sequence and of single shots still being handled; both start at 0,
        /// so that the first picture updates the window and its end restores the status.
        /// </summary>
        int photocount = 0;     //No. of image for filenameprocedure
        int photoSIScount = 0;  //No. of image for filenameprocedure

        /// <summary>
        /// Rectangle and Point are value types, so these two fields are never null. Before
        /// assignment they hold an empty rectangle at (0, 0) and the point (0, 0).
        /// </summary>
        System.Drawing.Rectangle zoomPositionFrame;
        System.Drawing.Point framePosition;

        // From Initialization:
        public uint TvValue;
        /// <summary>
        /// IsoValue is set to 0 explicitly, while TvValue, AvValue and ModeValue just above default
        /// to 0 as well. The three are public and IsoValue is private.
        /// </summary>
        uint IsoValue = 0;
        public uint AvValue;
        public uint ModeValue;
        /// <summary>
        /// Starts at 100 while lowBatteryLevel starts at 5, so a comparison of the two made before
        /// any camera reading finds the level above the threshold.
        /// </summary>
        uint BatteryLevelValue = 100;
        /// <summary>
        /// Starts at 3. Like the other uint camera values, it cannot go below 0.
        /// </summary>
        uint IQValue = 3;
        /// <summary>
        /// Each value list is an int array paired with a string array of the same prefix (Tv, ISO,
        /// Av, Format). None of the eight arrays has an initializer, so all are null until filled.
        /// </summary>
        int[] TvProperties;
        string[] TvPropertiesStrings;
        int[] ISOProperties;
        string[] ISOPropertiesStrings;
        int[] AvProperties;
        string[] AvPropertiesStrings;
        /// <summary>
        /// A single string, null until assigned, kept apart from the Format arrays below it.
        /// </summary>
        string fileFormatString;
        int[] FormatProperties;
        string[] FormatPropertiesStrings;

        /// <summary>
        /// These three hold whole seconds in an int, so a fraction of a second cannot be stored in
        /// them. Each starts at 0.
        /// </summary>
        int ExposureTimeValue;                      // in sec
        int DelayTimeValue;                 // in sec
        int TakenBulbExposureTime;          // in sec
        /// <summary>
        /// pauseSequence, catalogLoaded, batteryLow, batteryChangeMode and connectionLost all start
        /// false. At startup nothing is paused, no catalog counts as loaded, the battery is not
        /// marked low and the connection is not marked lost.
        /// </summary>
        bool pauseSequence = false;
        bool catalogLoaded = false;
        bool batteryLow = false;
        /// <summary>
        /// The low-battery threshold starts at 5. It is a field rather than a const, so it can
        /// change at run time.
        /// </summary>
        int lowBatteryLevel = 5;
        bool batteryChangeMode = false;
        bool connectionLost = false;

        /// <summary>
        /// A double with no initializer, so it starts at 0.0.
        /// </summary>
        double measured_time;

        /// <summary>
        /// Public and explicitly null until a Sequencer is created and assigned.
        /// </summary>
        public Sequencer sequenceTable = null;

        /// <summary>
        /// There is one bool array and one Color array for each of the tabs SEQ, SIS and LV, six
        /// fields in all. Each is explicitly null until assigned.
        /// </summary>
        private bool[] tabSEQ_ControlState = null;
        private bool[] tabSIS_ControlState = null;
        private bool[] tabLV_ControlState = null;

        private Color[] tabSEQ_ColorState = null;
        private Color[] tabSIS_ColorState = null;
        private Color[] tabLV_ColorState = null;

        /// <summary>
        /// seqRounds, seqShots and seqIntervalTimeValue have no initializer and start at 0.
        /// </summary>
        int seqRounds;
        int seqShots;
        int seqIntervalTimeValue;
        /// <summary>
        /// These are bool fields, but ExposureStatus also has members named bulbActive and
        /// shotActive. Inside this class an unqualified bulbActive or shotActive therefore means
        /// the field, and the enum members need the ExposureStatus prefix.
        /// </summary>
        bool bulbActive = false;
        bool shotActive = false;
        /// <summary>
        /// cancelSequence and ignoreLowBattery start false.
        /// </summary>
        bool cancelSequence = false;
        bool ignoreLowBattery = false;

        SequenceInfo seqInfo;
        SequenceEntry seqActualEntry;
        /// <summary>
        /// Has no initializer, so the entry count starts at 0.
        /// </summary>
        int seqEntries;

        /// <summary>
        /// Has no initializer, so it holds the FocusColorEnum value 0 until assigned.
        /// </summary>
        AJTDefinitions.AJTDefs.FocusColorEnum focusMode;

        /// <summary>
        /// Idle, then Shooting, then Downloading: an exposure first runs on the camera, then its
        /// image is transferred. The exposure code names them noExposure, shotActive and
        /// processingActive; a bulb exposure, a wait between shots and a raised mirror have their
        /// own states.
        /// </summary>
        enum ExposureStatus { Idle, Shooting, Downloading, noExposure = Idle, shotActive = Shooting, processingActive = Downloading, bulbActive, waitActive, mirrorLock }

        /// <summary>
        /// Starts as Idle, value 0, the same value as noExposure. Shooting and shotActive share 1,
        /// and Downloading and processingActive share 2. For that reason a switch over this field
        /// cannot list both names of one pair, and ToString of such a value yields only one of the
        /// two names. bulbActive, waitActive and mirrorLock follow with 3, 4 and 5.
        /// </summary>
        AstroToolsForm.ExposureStatus exposureStatus = ExposureStatus.Idle;

        /// <summary>
        /// State of a camera custom function (long exposure noise reduction, mirror lockup), as
        /// the camera reports it: 0 is off, a value above 0 is on.
        /// </summary>
        enum DM_PropCondition : uint { Disable = 0, Short = 1 }

        /// <summary>
        /// How a bulb exposure is driven: through the camera's USB connection, or for the
        /// 300D/350D through a serial or a parallel port cable.
        /// </summary>
        enum SerialParallelMode { PortConnection = 0, Serial = 1, Parallel = 2 }
        /// <summary>
        /// Starts at Short cast to uint, which is 1, while mirrorLock below starts at Disable,
        /// which is 0. Both are stored as uint rather than as the enum, so any uint value can be
        /// held, including values other than 0 and 1.
        /// </summary>
        uint noiseReduction = (uint)DM_PropCondition.Short;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool ascomPosCorrected = false;
        uint mirrorLock = (uint)DM_PropCondition.Disable;
        /// <summary>
        /// zoomFactorChanged and zoomPositionChanged start false, as do the display switches
        /// lockFrameToStar, smoothing, outline and stackLVAverage below them.
        /// </summary>
        bool zoomFactorChanged = false;
        bool zoomPositionChanged = false;
        bool lockFrameToStar = false;
        bool smoothing = false;
        bool outline = false;
        bool stackLVAverage = false;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool closeInformationFile = false;
        /// <summary>
        /// Stacking counters for live view: writeIndex starts at 0 and numberOfImages at 16.
        /// refWriteIndex and refNumberOfImages below repeat the same pair of start values for the
        /// reference picture.
        /// </summary>
        uint writeIndex = 0;
        uint numberOfImages = 16;
        /// <summary>
        /// A byte runs from 0 to 255, so this noise level starts at the top of its range.
        /// </summary>
        byte noiseLevelLV = 255;
        uint refWriteIndex = 0;
        uint refNumberOfImages = 16;
        /// <summary>
        /// Starts at 0, the opposite end of the byte range from noiseLevelLV.
        /// </summary>
        byte noiseLevelRefPic = 0;
        /// <summary>
        /// Has no initializer, so it starts at 0.
        /// </summary>
        uint fadeValueRefPic;
        /// <summary>
        /// Both byte arrays are null until assigned. Code reading their Length before then throws.
        /// </summary>
        byte[] focusImage;
        byte[] focusRotatedImage;
        /// <summary>
        /// starFound and resetFocusValues start false, and stackExposures below starts at 0.
        /// </summary>
        bool starFound;
        bool resetFocusValues;
        uint stackExposures;
        AJTDefinitions.objectElement marker1;

        /// <summary>
        /// Both bitmaps are null until assigned.
        /// </summary>
        System.Drawing.Bitmap QCfocusMap;
        System.Drawing.Bitmap QCImageBackup;

        /// <summary>
        /// A string with no initializer, so it is null, not empty, until assigned. Concatenation
        /// treats null as empty, but a member call such as Length on it throws.
        /// </summary>
        string StartDate;

        /// <summary>
        /// Null until a button is assigned.
        /// </summary>
        AJTButton ActZoomPointButton;

        /// <summary>
        /// multiviewActive starts false and zoomPointMultiViewIndex at 0. multiviewSpeed starts at
        /// 5 and multiviewSpeedFrame at 2.
        /// </summary>
        bool multiviewActive = false;
        int zoomPointMultiViewIndex;
        int multiviewSpeed = 5;
        int multiviewSpeedFrame = 2;

        /// <summary>
        /// Both start as empty strings rather than null, so member calls such as Length or Equals
        /// on them work before any file name is stored.
        /// </summary>
        string imageTabLoadedFile = "";
        string QCLoadedFile = "";

        /// <summary>
        /// Four flip flags, all false at start. The image-tab and live-view flip flags further down
        /// are separate fields.
        /// </summary>
        bool flippedHz = false;
        bool flippedVt = false;
        bool flippHzOnce = false;
        bool flippVtOnce = false;
        /// <summary>
        /// Has no initializer, so it starts false like the explicitly initialized flags above it.
        /// </summary>
        bool QC_ZoomActive;

        #region Live View Vars

        /// <summary>
        /// All live-view flags start false, so at startup live view, its thread and the photo
        /// display are not marked as running or shown. LVLiveViewRunning and LVThreadRunning are
        /// two separate flags.
        /// </summary>
        bool LVShowPhoto = false;
        bool LVLiveViewRunning = false;
        bool LVThreadRunning = false;
        bool LVPictureBoxResized = false;
        /// <summary>
        /// soundEnabled and colorEnabled start false.
        /// </summary>
        bool soundEnabled = false;
        bool colorEnabled = false;
        /// <summary>
        /// Starts at 5.
        /// </summary>
        int FocusDisplayMode = 5;
        /// <summary>
        /// The four orig...Size rectangles are value types and start as empty rectangles at (0, 0)
        /// until assigned.
        /// </summary>
        Rectangle origLVSize;
        Rectangle origImageSize;
        Rectangle origQCSize;
        Rectangle origSSSize;
        ///// <summary>
        ///// Image containing the last single shot.
        ///// </summary>
        System.Drawing.Image lastSingleShot;
        ///// <summary>
        ///// Image containing the unchanged last frame from live view.
        ///// </summary>
        System.Drawing.Bitmap lastLVImage;
        /// <summary>
        /// Image containing the referenz photo for
        /// PhotoShow
        /// </summary>
        System.Drawing.Bitmap referencePic;
        AJTDefinitions.FieldOfView CamFOVZoom;
        AJTDefinitions.AJTDefs.Cameratypes CamCode;
        /// <summary>
        /// Starts false.
        /// </summary>
        bool waitSEQforStart = false;
        #endregion


        //80 x 120 || 120 x 80 || 120 x 120
        System.Drawing.Rectangle origboxCrossHairRotate = new System.Drawing.Rectangle(0, 0, 120, 120);

        /// <summary>
        /// Null until an image is assigned.
        /// </summary>
        System.Drawing.Image ShotInProgressScreen;

        /// <summary>
        /// Both overview images start as null.
        /// </summary>
        System.Drawing.Image image_ITab_Overview;
        System.Drawing.Image QCimage_Overview;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool itab_ImageFit = false;

        /// <summary>
        /// The image-tab and live-view flip states are kept in four separate bools, all false at
        /// start.
        /// </summary>
        bool imageFlippedHorizontal = false;
        bool imageFlippedVertical = false;
        bool lvFlippedHorizontal = false;
        bool lvFlippedVertical = false;
        /// <summary>
        /// rotImageMouseFrom, origRotImage, imagePosX and imagePosY all start at 0.
        /// </summary>
        int rotImageMouseFrom = 0;
        int origRotImage = 0;
        int imagePosX = 0;
        int imagePosY = 0;

        /// <summary>
        /// Null until an image is assigned.
        /// </summary>
        System.Drawing.Image imageOrigImage;

        /// <summary>
        /// The three Thread fields start as null. A Thread can be started only once, and Start on a
        /// thread that has already run throws ThreadStateException, so each new run needs a new
        /// Thread object in these fields.
        /// </summary>
        System.Threading.Thread liveViewThread;
        System.Threading.Thread moveToOrigThread;
        System.Threading.Thread autoFocus;
        /// <summary>
        /// focuserConfigLoaded and settingsDone below start false.
        /// </summary>
        private bool focuserConfigLoaded = false;

        private bool settingsDone = false;

        #region AJTOperationSetting Vars
        /// <summary>
        /// Stored as an int rather than as the enum and set to PortConnection, which is 0. The
        /// enum's values run from 0 to 2, but an int field also accepts values outside that range.
        /// </summary>
        int serialParallelMode = (int)SerialParallelMode.PortConnection;
        #endregion

        /// <summary>
        /// Both angles start at 0.0f.
        /// </summary>
        float crossHairRotateAngle = 0.0f;
        float iTabRotateAngle = 0.0f;
        /// <summary>
        /// Starts false. ascomDec and ascomAsc below start as empty strings rather than null.
        /// </summary>
        bool SEQBatchProcessing = false;
        string ascomDec = "";
        string ascomAsc = "";
        /// <summary>
        /// All show... switches start false, so no crosshair, coordinates, grid, measuring
        /// crosshair or objects are marked as shown at startup.
        /// </summary>
        bool showCrossHair = false;
        bool showCoordinates = false;
        bool showMouseCoordinates = false;
        bool showMouseCoordinatesImg = false;
        bool showGrid = false;
        bool showMeasuringCrossHair = false;
        bool showObjects = false;
        bool noLiveViewModel = false;
        /// <summary>
        /// actFocusValue and actHeightValue start at 0.0.
        /// </summary>
        double actFocusValue = 0.0;
        double actHeightValue = 0.0;

        bool autofocusingRunning = false;

        /// <summary>
        /// Explicitly null until a bitmap is assigned.
        /// </summary>
        System.Drawing.Bitmap photoBmp = null;

        /// <summary>
        /// The object list and searchForm both start as null.
        /// </summary>
        List<AJTDefinitions.objectElement> objectListSearchObject;
        SearchForm searchForm;

        /// <summary>
        /// Public and preset: the orientation and focal length mode starts at
        /// FocLegacyUsingDeclination, and calculatePole below starts at North.
        /// </summary>
        public AJTDefinitions.AJTDefs.FocOrientationCalculationMode calculateOrientationFocalLength = AJTDefinitions.AJTDefs.FocOrientationCalculationMode.FocLegacyUsingDeclination;
        public AJTDefinitions.AJTDefs.PoleCalculationMode calculatePole = AJTDefinitions.AJTDefs.PoleCalculationMode.North;

        /// <summary>
        /// photoShotMade1 and photoShotMade2 start false. raOrig and decOrig start at 0.0.
        /// </summary>
        bool photoShotMade1 = false;
        bool photoShotMade2 = false;
        double raOrig = 0.0;
        double decOrig = 0.0;
        /// <summary>
        /// showCorrector, showCorrectorImage and useRaw start false.
        /// </summary>
        bool showCorrector = false;
        bool showCorrectorImage = false;
        bool useRaw = false;

        /// <summary>
        /// Both start as null. A BackgroundWorker raises ProgressChanged and RunWorkerCompleted
        /// through the synchronization context in force when RunWorkerAsync is called. When started
        /// from the UI thread, those handlers may touch controls, while DoWork runs on a pool
        /// thread and may not.
        /// </summary>
        SequencerRemoteControl seqRC_Form;
        BackgroundWorker backgroundWorker_LiveView;

        #region SafeQuit
        /// <summary>
        /// With bRevert false, GetSystemMenu returns a handle to the window menu, the one holding
        /// Close, that can be changed. With true, it restores the default menu and returns
        /// IntPtr.Zero.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        /// <summary>
        /// Enables, greys or disables one item of that menu. It returns the item's previous state,
        /// or -1 if the item does not exist.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);

        /// <summary>
        /// The command ID of the window menu's Close item.
        /// </summary>
        private const int SC_CLOSE = 0xF060;
        /// <summary>
        /// MF_GRAYED and MF_DISABLED are flag bits that can be combined with |. For example, 0x1 |
        /// 0x10 = 0x11 greys and disables the item together.
        /// </summary>
        private const int MF_GRAYED = 0x1;
        private const int MF_DISABLED = 0x10;
        /// <summary>
        /// Tells EnableMenuItem that wIDEnableItem is a command ID such as SC_CLOSE rather than a
        /// position in the menu. Being 0, or-ing it in leaves the other flags unchanged, so
        /// MF_BYCOMMAND | MF_GRAYED is still 0x1.
        /// </summary>
        private const int MF_BYCOMMAND = 0x00000000;
        #endregion
        #region const
        /// <summary>
        /// These values are not the angles in radians: 90 degrees is about 1.5708 rad. Each one is
        /// the named angle divided by 180, so multiplying by Math.PI gives radians, for example 0.5
        /// × π ≈ 1.5708.
        /// </summary>
        const double rad90 = 0.5;
        const double rad180 = 1.0;
        const double rad270 = 1.5;
        const double rad360 = 2.0;
        /// <summary>
        /// POINTEROFFSET is 2, FONTSIZE_LV is 8 and FONTSIZE_IMAGE is 32. As consts, their values
        /// are substituted into each use at compile time.
        /// </summary>
        const int POINTEROFFSET = 2;
        const int FONTSIZE_LV = 8;
        const int FONTSIZE_IMAGE = 32;
        const string TXT_NEWTAB = "[new]";
        // helper constants
        const string TVHEADER = "Tv";
        /// <summary>
        /// Header texts for the sequence values. Equal const string literals share one interned
        /// instance, and a change here reaches every use in the assembly on rebuild.
        /// </summary>
        const string BULBHEADER = "Seconds";
        const string AVHEADER = "Av";
        const string ISOHEADER = "ISO";
        const string SHOTSHEADER = "Shots";
        const string PAUSEHEADER = "Pause";
        const string SHOTSTAKENHEADER = "Shots taken";
        const string STATUSHEADER = "Status";

        /// <summary>
        /// Camera model names. Ordinary string equality is exact and case-sensitive, so "EOS 350D
        /// DIGITAL" does not equal "EOS 350D".
        /// </summary>
        const string CANON5D = "EOS 5D";
        const string CANON20D = "EOS 20D";
        const string CANON350D = "EOS 350D DIGITAL";

        const int SAVEDURATION = 60;

        #endregion
        /// <summary>
        /// Both bounds are 5 but are separate constants, so changing one leaves the other as it is.
        /// </summary>
        const int LVFRAMEBOUND = 5;
        const int ITABFRAMEBOUND = 5;

        #region Controls
        /// <summary>
        /// A container for non-visual components. It has no initializer and is null until assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_SEQ_FileFormat;
        /// <summary>
        /// From here on each field is a control, with AJT-prefixed types mixed among standard
        /// WinForms types. None has an initializer, so all are null until assigned.
        /// </summary>
        private AJTButton button_ConnectEOS;
        /// <summary>
        /// Two FolderBrowserDialog fields, two OpenFileDialog fields and one SaveFileDialog field
        /// are declared here. openFileDialog_Infos and saveFileDialog_Infos follow further down.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog picFolderBrowserDialog;
        private System.Windows.Forms.FolderBrowserDialog cfgFolderBrowserDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Sequence;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Cygwin;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Sequence;
        private AJTLabel label9;
        private AJTLabel label_BLevel;
        private AJTCheckbox checkBox_Debug;
        private System.Windows.Forms.StatusStrip statusStrip_Astrotools;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.GroupBox groupBox3;
        private AJTButton button4;
        private AJTTextbox textBox6;
        private AJTButton button5;
        private AJTButton button6;
        private AJTLabel label45;
        private AJTLabel label46;
        private AJTTextbox textBox7;
        private AJTTextbox textBox8;
        private AJTTextbox textBox9;
        private AJTLabel label47;
        private AJTLabel label48;
        private AJTTextbox textBox10;
        private AJTTextbox textBox11;
        private AJTLabel label49;
        private AJTLabel label50;
        private AJTLabel label51;
        private AJTLabel label52;
        private System.Windows.Forms.GroupBox groupBox4;
        private AJTTextbox textBox12;
        private AJTCombobox comboBox2;
        private AJTLabel label53;
        private AJTLabel label54;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Infos;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Infos;
        /// <summary>
        /// label_TelSlews and label_TelTracks are typed AJTLED, not AJTLabel, despite their label_
        /// prefix. The same holds for label_LVactive through label_ASCOMConnected and for
        /// label_FocuserConnected, which gives 13 AJTLED fields in all with led_LVFocuserPosition.
        /// </summary>
        private AJTLED label_TelSlews;
        private AJTLED label_TelTracks;
        private AJTLabel label_Camera;
        /// <summary>
        /// This is the first of five ContextMenuStrip fields. The others are ActionMenuImage,
        /// ActionMenuNonASCOM, ActionMenuZoom and ActionMenuImageNonAscom.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ActionMenuASCOM;
        private System.Windows.Forms.ToolStripMenuItem ToolStripAdjustPosition;
        private System.Windows.Forms.ToolStripMenuItem ToolStripAdjustPositionCenter;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCancel;
        private System.Windows.Forms.ToolStripMenuItem ToolsStripSyncPosition;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCenterPosition;
        private System.Windows.Forms.ContextMenuStrip ActionMenuImage;
        private System.Windows.Forms.ToolStripMenuItem AdjustPositionImage;
        private System.Windows.Forms.ToolStripMenuItem CancelImage;
        private System.Windows.Forms.TabPage tabPage_Informations;
        private AJTLabel Label_CamRes;
        private AJTLabel label82;
        private AJTLabel label67;
        private AJTCheckbox checkBox_useRaw;
        private AJTLabel label83;
        private AJTCheckbox checkBox_checkLowBattery;
        private AJTLabel label75;
        private AJTCheckbox checkBox_LoadCatalogAtStartup;
        private System.Windows.Forms.GroupBox groupBox_300D;
        /// <summary>
        /// The form has three RadioButton fields: these two and radioButton_serPar_None further
        /// down.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Parallel;
        private System.Windows.Forms.RadioButton radioButton_Serial;
        private AJTCombobox comboBox_COM;
        private AJTCombobox comboBox_ParPort;
        private AJTCombobox comboBox_ParPin;
        private AJTLabel label74;
        private AJTLabel label70;
        private AJTTextbox textBox_Object;
        private AJTTextbox textBox_Pixelresolution;
        private AJTTextbox textBox_InformationFile;
        private AJTTextbox textBox_TelescopeFocalLength;
        private AJTTextbox textBox_Site;
        private AJTTextbox textBox_Photograph;
        private AJTTextbox textBox_Accessories;
        private AJTTextbox textBox_TelescopeName;
        private AJTTextbox textBox_TelescopeDiameter;
        private AJTTextbox textBox_FovY;
        private AJTTextbox textBox_FovX;
        private AJTLabel label77;
        private AJTLabel label71;
        private AJTCombobox comboBox_CamType;
        private AJTLabel label57;
        private AJTButton button_NewInfo;
        private AJTButton button_LoadCatalog;
        private AJTButton button_LoadInfo;
        private AJTLabel label29;
        private AJTLabel label31;
        private AJTButton button_SaveInfo;
        private AJTLabel label33;
        private AJTLabel label44;
        private AJTLabel label32;
        private AJTLabel label42;
        private AJTLabel label34;
        private AJTLabel label56;
        private AJTLabel label35;
        private AJTLabel label55;
        private AJTLabel label37;
        private System.Windows.Forms.TabPage tabPage_ASCOM;
        private AJTLabel label68;
        private AJTLabel label69;
        private AJTTextbox textBox_ASCOM_AZ;
        private AJTTextbox textBox_ASCOM_ALT;
        private AJTTextbox textBox_ASCOM_Telescope;
        private AJTTextbox textBox_ASCOM_ASC;
        private AJTTextbox textBox_ASCOM_DEC;
        private AJTLabel label61;
        private AJTLabel label60;
        private AJTButton button_ASCOMConnect;
        private System.Windows.Forms.TabPage tabPage_Image;
        private AJTCombobox comboBox_ImgPicSource;
        private AJTButton button_iTab_Draw;
        private AJTButton button_ITab_SearchForm;
        private AJTNumericUpDown numericUpDown_ITab_FocalLength;
        private AJTButton button_ITab_FlipVertical;
        private AJTButton button_ITab_FlipHorizontal;
        private AJTButton button_ITab_SaveFile;
        private AJTLabel label_ITab_Rot;
        private AJTNumericUpDown numericUpDown_ITab_RotateAngle;
        private AJTNumericUpDown numericUpDown_ITab_decSeconds;
        private AJTNumericUpDown numericUpDown_ITab_decMinutes;
        private AJTNumericUpDown numericUpDown_ITab_decDegrees;
        private AJTNumericUpDown numericUpDown_ITab_raSeconds;
        private AJTNumericUpDown numericUpDown_ITab_raMinutes;
        private AJTNumericUpDown numericUpDown_ITab_raHour;
        private AJTLabel label_ITab_Dec;
        private AJTLabel label_ITab_RA;
        private AJTLabel label73;
        private AJTCheckbox checkBox_ITab_ShowObjects;
        private AJTLabel label72;
        private AJTCheckbox checkBox_ITab_Infos;
        private AJTLabel label_ITab_CoordinateGrid;
        private AJTCheckbox checkBox_ITab_CoordinateGrid;
        private AJTLabel label22;
        private System.Windows.Forms.TrackBar trackBar_ImageZoomLevel;
        private AJTPictureBox pictureBox_ITab_Overview;
        private AJTButton button_ITab_Fit;
        private AJTButton button_ITabGetFromPreview;
        private AJTPictureBox pictureBox_Image;
        private AJTLabel label_FocalLength;
        private AJTLabel label_imageZoomLevel;
        private System.Windows.Forms.TabPage tabPage_SEQ;
        private AJTLabel label_ActExpTime_Remaining;
        private AJTLabel label_ActExpTime_Elapsed;
        private AJTLabel label_ActExpTime_Overall;
        private AJTLabel label90;
        private AJTLabel label91;
        private AJTLabel label93;
        private AJTLabel label92;
        private AJTLabel label66;
        private AJTCheckbox checkBox_Dither;
        private AJTButton button_SEQ_Pause;
        private AJTLabel label_ExpTime_Remaining;
        private AJTLabel label_ExpTime_Elapsed;
        private AJTLabel label_ExpTime_Overall;
        private AJTLabel label79;
        private AJTLabel label30;
        private AJTCheckbox checkBox_SEQ_CreateSubdirs;
        private AJTCombobox comboBox_SEQ_PictureMode;
        private AJTCheckbox checkBox_SEQPreviewWindow;
        private AJTLabel label36;
        private AJTCheckbox checkBox_SEQ_SaveInformation;
        private AJTLabel label28;
        private AJTCheckbox checkBox_SEQ_IncludeValues;
        private AJTLabel label27;
        private AJTCombobox comboBox_SEQ_Format;
        private AJTLabel label26;
        private AJTCheckbox checkBox_SEQ_WithDate;
        private AJTLabel label23;
        private AJTTextbox textBox_SEQ_Object;
        private AJTTextbox textBox_SEQ_SequenceName;
        private AJTTextbox textBox_SEQ_RootFolder;
        private AJTLabel label13;
        private AJTButton button_SEQ_NewSequenceTable;
        private AJTNumericUpDown numericUpDown_SEQ_Rounds;
        private AJTLabel label_Rounds;
        private AJTButton button_SEQ_ShotDown;
        private AJTButton button_SEQ_DelRow;
        private AJTButton button_SEQ_NewRow;
        private AJTButton button_SEQ_ShotUp;
        private AJTButton button_SEQ_RootFolder;
        private AJTButton button_SEQ_LoadSequence;
        private AJTButton button_SEQ_StartStop;
        private AJTButton button_SEQ_SaveSequence;
        private AJTDataGridView dataGridView_SEQ_Shooting;
        private System.Windows.Forms.TabPage tabPage_SIS;
        private AJTTextbox textBox_Preview_Filename;
        private AJTTextbox textBox_SIS_RootFolder;
        private AJTTextbox textBox_SIS_BulbValue;
        private AJTTextbox textBox_SIS_CameraMode;
        private AJTButton button_GetFileInfo;
        private AJTButton button_SIS_RootFolder;
        private AJTLabel label8;
        private AJTLabel label6;
        private AJTLabel label7;
        private AJTLabel label5;
        private AJTLabel label2;
        private AJTLabel label3;
        private AJTLabel label4;
        private AJTCombobox comboBox_SIS_TV;
        private AJTCombobox comboBox_SIS_ISO;
        private AJTCombobox comboBox_SIS_Format;
        private AJTCombobox comboBox_SIS_AV;
        private AJTPictureBox pictureBox_SIS_Preview;
        private AJTButton button_SIS_StartStop;
        private System.Windows.Forms.TabPage tabPage_LiveView;
        private AJTCombobox comboBox_LVPicSource;
        private AJTLabel label_ZoomLevel;
        private AJTButton button_ResZoomFactor;
        private AJTCombobox comboBox_Crosshair;
        private AJTLabel label78;
        private AJTCombobox comboBox_LV_ISO;
        private AJTButton button_LV_FlipVertical;
        private AJTButton button_LV_FlipHorizontal;
        private AJTCheckbox checkBox_Objects;
        private AJTLabel label_Objects;
        private AJTLabel label65;
        private AJTNumericUpDown numericUpDown_RotateCrosshair;
        private AJTCheckbox checkBox_MouseCoordinates;
        private AJTLabel label_Coordinates;
        private AJTCheckbox checkBox_Coordinates;
        private AJTNumericUpDown numericUpDown_Exposure;
        private AJTButton button_CrossHairRotateReset;
        private AJTLabel label21;
        private AJTLabel label20;
        private AJTLabel label19;
        private AJTCheckbox checkBox_MoveMarker;
        private AJTLabel label58;
        private AJTButton button_CenterZoom;
        private AJTButton button_ZoomUp;
        private AJTCombobox comboBox_FocusDisplay;
        private AJTButton button_ZoomLeft;
        private AJTLabel label16;
        private AJTButton button_ZoomDown;
        private AJTLabel label_Sound;
        private AJTButton button_ZoomRight;
        private AJTCheckbox checkBox_Sound;
        private AJTLabel label43;
        private AJTLabel label12;
        private AJTTextbox textBox_LV_BulbValue;
        private AJTLabel label_LV_bulbValue;
        private AJTButton button_LVSingleShot;
        private AJTButton button_LVShowPhoto;
        private AJTLabel label18;
        private AJTLabel label41;
        private AJTCheckbox checkBox_Outline;
        private AJTLabel label40;
        private AJTCheckbox checkBox_Smoothing;
        private AJTButton button_ZP4;
        private AJTButton button_ZP3;
        private AJTButton button_ZP2;
        private AJTButton button_ZPClear;
        private AJTButton button_ZP1;
        private System.Windows.Forms.TrackBar trackBar_multiviewSpeed;
        private AJTButton button_MultiView;
        private AJTLabel label38;
        private AJTCheckbox checkBox_LockFrameToStar;
        private AJTLabel label_LV_TV;
        private AJTCombobox comboBox_LV_TV;
        private AJTLabel label_LV_AV;
        private AJTCombobox comboBox_LV_AV;
        private System.Windows.Forms.TrackBar trackBar_RotateFocus;
        private AJTLabel label10;
        private System.Windows.Forms.TrackBar trackBar_NoiseLevel;
        private AJTCombobox comboBox_LV_RGB;
        private AJTButton button_Focus_RightRightRight;
        private AJTButton button_Focus_RightRight;
        private AJTButton button_Focus_Right;
        private AJTButton button_Focus_Left;
        private AJTButton button_Focus_LeftLeftLeft;
        private AJTButton button_Focus_LeftLeft;
        private System.Windows.Forms.TrackBar trackBar_Angle;
        private AJTPictureBox pictureBox_zoomPosition;
        private AJTPictureBox pictureBox_Focus;
        private AJTButton button_Zoom;
        private AJTButton button_LiveView;
        private AJTLabel label15;
        private AJTLabel label17;
        private AJTLabel label1;
        private AJTPictureBox pictureBox_LiveView;
        private System.Windows.Forms.TrackBar trackBar_ZoomFrameSize;
        private AJTLabel label_lv_boundary;
        private AJTLabel label_CrossHairRotate;
        private AJTLabel label63;
        private AJTLabel label_Grid;
        private System.Windows.Forms.TrackBar trackBar_zoomFactor;
        /// <summary>
        /// The single AJTTabControl of the form. The seven TabPage fields tabPage_Informations,
        /// tabPage_ASCOM, tabPage_Image, tabPage_SEQ, tabPage_SIS, tabPage_LiveView and
        /// tabPage_QC_ViewAngle are typed as plain WinForms TabPage.
        /// </summary>
        private AJTTabControl tabControl_AstroTools;
        private AJTLabel label86;
        private AJTLabel label98;
        private AJTCheckbox checkBox_SeqRC;
        private AJTLabel label100;
        private AJTCheckbox checkBox_SEQ_Temperature;
        private AJTLabel label_Temperature;
        private AJTLabel label102;
        private AJTLabel label103;
        private AJTButton button_Img_GetPicInfo;
        private AJTLabel label104;
        private AJTLabel label101;
        private AJTCheckbox checkBox_SEQ_WithTime;
        private AJTLabel label_SeqTime_Remaining;
        private AJTLabel label_SeqTime_Elapsed;
        private AJTLabel label_SeqTime_Overall;
        private AJTLabel label_SeqAction;
        private AJTLabel label106;
        private AJTTextbox textBox_SaveTime;
        private AJTLabel label107;
        private AJTCheckbox checkBox_MesSaveTime;
        private AJTLabel label105;
        private AJTLabel label_fileFormat;
        private AJTLabel label108;
        private System.Windows.Forms.TrackBar trackBar_FadeReferencePic;
        private System.Windows.Forms.TrackBar trackBar_blackLevelRefPic;
        private System.Windows.Forms.ContextMenuStrip ActionMenuNonASCOM;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem clearReferencePhotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearReferencePhotoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetCalcMarker1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetCalcMarker2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripClearCalcMarker;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCalcAngle;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCalcFocalLength;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private AJTLabel label111;
        private AJTTextbox textbox_DelayValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripSetPositionMarker;
        private System.Windows.Forms.ToolStripMenuItem ToolStripClearPositionMarker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCalcBoth;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private AJTButton button_FocusResetValues;
        private AJTButton button_Autofocus;
        private AJTCheckbox checkBox_StackAddAverage;
        private AJTLabel label113;
        private AJTLabel label115;
        /// <summary>
        /// This is one of six Hide checkboxes, with the suffixes FOCPOS, QC, SEQ, SIS, IMG and ASC.
        /// </summary>
        private AJTCheckbox checkBox_Hide_FOCPOS;
        private AJTLabel label114;
        private AJTLabel label118;
        private AJTCheckbox checkBox_Hide_QC;
        private AJTLabel label117;
        private AJTCheckbox checkBox_Hide_SEQ;
        private AJTLabel label116;
        private AJTCheckbox checkBox_Hide_SIS;
        private AJTLabel label119;
        private AJTCheckbox checkBox_Hide_IMG;
        private AJTLabel label_Hide_ASC;
        private AJTCheckbox checkBox_Hide_ASC;
        private AJTLabel label112;
        private AJTCheckbox checkBox_ASCOMSimulator;
        private AJTLabel label110;
        private AJTCheckbox checkBox_ASCOMAutoConnect;
        private System.Windows.Forms.TabPage tabPage_QC_ViewAngle;
        private AJTLabel label80;
        private AJTPictureBox pictureBox_QC_Histogram;
        private AJTPictureBox pictureBox_QC_Corner_Center;
        /// <summary>
        /// Nine AJTLED indicators follow in a row, from label_LVactive to label_ASCOMConnected.
        /// </summary>
        private AJTLED label_LVactive;
        private AJTLED label_SEQActive;
        private AJTLED label_SISActive;
        private AJTLED labelNRActive;
        private AJTLED label_MirrorLock;
        private AJTLED label_ZoomActive;
        private AJTLED label_ObjectCatalog;
        private AJTLED label_FOV;
        private AJTLED label_ASCOMConnected;
        private AJTLabel ajtLabel1;
        private AJTCombobox combobox_ColorScheme;
        private AJTButton button_QC_GetPic;
        private AJTCombobox comboBox_QC_PicSource;
        private AJTPictureBox pictureBox_QC_OverviewZoom;
        private AJTPanel panel1;
        private AJTPanel ajtPanel9;
        private AJTPanel ajtPanel8;
        private AJTPanel ajtPanel7;
        private AJTPanel ajtPanel6;
        private AJTPanel ajtPanel5;
        private AJTPanel ajtPanel4;
        private AJTPanel ajtPanel3;
        private AJTPanel ajtPanel2;
        private AJTPanel ajtPanel1;
        private AJTPanel ajtPanel10;
        private AJTPanel ajtPanel14;
        private AJTPanel ajtPanel13;
        private AJTPanel ajtPanel12;
        private AJTPanel ajtPanel11;
        private AJTPanel ajtPanel19;
        private AJTPanel ajtPanel18;
        private AJTPanel ajtPanel17;
        private AJTPanel ajtPanel20;
        private AJTPanel ajtPanel16;
        private AJTPanel ajtPanel15;
        private AJTPanel ajtPanel21;
        private AJTPanel ajtPanel24;
        private AJTPanel ajtPanel25;
        private AJTPanel ajtPanel23;
        private AJTPanel ajtPanel22;
        private AJTLabel label_qc_boundary;
        private AJTLabel ajtLabel3;
        private AJTCheckbox checkbox_QC_fullImage;
        private AJTPictureBox pictureBox_QC_StarProfile;
        private AJTLabel ajtLabel4;
        private AJTCheckbox checkbox_HistShowGreen;
        private AJTCheckbox checkbox_HistShowBlue;
        private AJTCheckbox checkbox_HistShowBrightness;
        private AJTCheckbox checkbox_HistShowRed;
        private AJTLabel ajtLabel8;
        private AJTLabel ajtLabel7;
        private AJTLabel ajtLabel6;
        private AJTLabel ajtLabel9;
        private AJTLabel ajtLabel5;
        private AJTLabel ajtLabel10;
        private AJTLabel ajtLabel11;
        private AJTLabel ajtLabel12;
        private System.Windows.Forms.TrackBar trackBar_QC_ViewAngle;
        private System.Windows.Forms.ContextMenuStrip ActionMenuZoom;
        private System.Windows.Forms.ToolStripMenuItem ToolStripZoomCalculateOrientation;
        private System.Windows.Forms.ToolStripMenuItem ToolStripZoomCalculationOrientationCancel;
        private System.Windows.Forms.ToolStripMenuItem ToolStripZoomDeleteMarker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem ToolStripZoomCalculateFocalLength;
        private System.Windows.Forms.ToolStripMenuItem ToolStripZoomCalculateBoth;
        private AJTCheckbox checkbox_SEQ_FocalLength;
        private AJTLabel ajtLabel13;
        private AJTLabel ajtLabel14;
        private AJTCheckbox checkbox_LV_InvDec;
        private AJTCheckbox checkbox_LV_InvRA;
        private AJTLabel ajtLabel15;
        private AJTLabel ajtLabel16;
        private AJTLabel ajtLabel18;
        private AJTLabel ajtLabel17;
        private AJTLabel ajtLabel19;
        private AJTCheckbox checkBox_ASCOM_DisableMovement;
        private AJTLabel ajtLabel20;
        private AJTCheckbox checkbox_readOutFL;
        private AJTCheckbox checkBox_FocusAutoManual;
        private AJTLabel ajtLabel21;
        private AJTLabel ajtLabel22;
        private AJTButton button_ditherTest;
        private AJTLabel label_PHDStatus;
        private AJTCheckbox checkbox_TestMirrorLock;
        private AJTLabel label14;
        private AJTCheckbox checkBox_SaveToCamera;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripClearPolarisMarker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem ToolStripNonAscomSetPolarisMarker1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripNonAscomSetPolarisMarker2;
        private System.Windows.Forms.ToolStripMenuItem clearPolarisMarkerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker1Z;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker2Z;
        private System.Windows.Forms.ToolStripMenuItem deletePolarisMarkerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PolarAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CancelPolarAlignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker3Z;
        private System.Windows.Forms.ToolStripMenuItem ToolStripSetPolarisMarker3;
        private System.Windows.Forms.ToolStripMenuItem polarAlignmentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cancelPolarAlignmentToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMouseCoordinates;
        private AJTLabel ajtLabel23;
        private AJTCheckbox checkBox_Grid;
        /// <summary>
        /// The only DateTimePicker field of the form.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_Sequence;
        private AJTLabel ajtLabel24;
        private System.Windows.Forms.ToolStripMenuItem showMouseCoordinatesToolStripMenuItem;
        /// <summary>
        /// The only field typed as a plain System.Windows.Forms.Label. All other label fields are
        /// AJTLabel or AJTLED.
        /// </summary>
        private System.Windows.Forms.Label label_ImgCoordinates;
        private AJTLabel ajtLabel25;
        private AJTCheckbox checkbox_SEQBatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private AJTLabel label_img_boundary;
        private AJTTextbox textbox_ImgObject;
        private AJTLabel ajtLabel27;
        private AJTPanel ajtPanel26;
        private System.Windows.Forms.ToolStripMenuItem clearPhotoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem toolStripSetOffset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem toolStripClearOffset;
        private AJTCombobox combobox_SiteLatitude;
        private AJTLabel ajtLabel2;
        private System.Windows.Forms.RadioButton radioButton_serPar_None;
        /// <summary>
        /// Six focuser buttons run from LeftLeftLeft to RightRightRight. Their suffixes match those
        /// of the six button_Focus_ buttons and of the six text boxes textBox_AFocuser_L to
        /// textBox_AFocuser_RRR.
        /// </summary>
        private AJTButton button_AFocuser_RightRightRight;
        private AJTButton button_AFocuser_RightRight;
        private AJTButton button_AFocuser_Right;
        private AJTButton button_AFocuser_Left;
        private AJTButton button_AFocuser_LeftLeftLeft;
        private AJTButton button_AFocuser_LeftLeft;
        private AJTLabel ajtLabel28;
        private AJTLabel ajtLabel26;
        private AJTCheckbox checkBox_ASCOMAutoConnectFocuser;
        private AJTTextbox textBox_ASCOM_Focuser;
        private AJTButton button_FocuserConnect;
        private AJTPanel ajtPanel27;
        private AJTLabel ajtLabel34;
        private AJTLabel ajtLabel33;
        private AJTLabel ajtLabel32;
        private AJTLabel ajtLabel31;
        private AJTLabel ajtLabel30;
        private AJTTextbox textBox_AFocuser_RRR;
        private AJTLabel ajtLabel29;
        private AJTPanel ajtPanel28;
        private AJTLED label_FocuserConnected;
        private AJTTextbox textBox_Focuser_Filename;
        private AJTButton ajtButton7;
        private AJTButton ajtButton8;
        private AJTButton button_SaveFocuserInfo;
        private AJTPanel ajtPanel34;
        private AJTLabel label_FocuserLeft;
        private AJTLabel ajtLabel35;
        private AJTTextbox textBox_AFocuser_L;
        private AJTTextbox textBox_AFocuser_LL;
        private AJTPanel ajtPanel33;
        private AJTTextbox textBox_AFocuser_LLL;
        private AJTPanel ajtPanel32;
        private AJTTextbox textBox_AFocuser_R;
        private AJTPanel ajtPanel31;
        private AJTTextbox textBox_AFocuser_RR;
        private AJTPanel ajtPanel30;
        private AJTPanel ajtPanel29;
        private AJTButton button_SetupFocuser;
        private AJTLabel ajtLabel38;
        private AJTTextbox textBox_User_Focusername;
        private AJTPanel ajtPanel35;
        private AJTLabel ajtLabel40;
        private AJTLabel ajtLabel39;
        private AJTLabel ajtLabel42;
        private AJTTextbox textBox_FocuserMaxIncrement;
        private AJTPanel ajtPanel37;
        private AJTLabel ajtLabel41;
        private AJTTextbox textBox_FocuserMode;
        private AJTPanel ajtPanel36;
        private AJTLabel ajtLabel43;
        private AJTTextbox textBox_FocuserStepSize;
        private AJTPanel ajtPanel38;
        private AJTButton button_FocuserTempComp;
        private AJTLabel label_FocuserRight;
        private AJTLabel ajtLabel44;
        private AJTCombobox comboBox_FocuserSettingsMode;
        private AJTLabel ajtLabel45;
        private AJTButton button_LVFocuserRelative;
        private AJTButton button_LVFocuserAbsolute;
        private AJTCheckbox ajtCheckbox1;
        private AJTLabel ajtLabel36;
        private AJTLED led_LVFocuserPosition;
        private AJTLabel ajtLabel37;
        private AJTTextbox textBox_FocuserPosition;
        private AJTPanel ajtPanel39;
        private AJTButton button_FocuserSTOP;
        private AJTLabel ajtLabel46;
        private AJTLabel ajtLabel47;
        private AJTLabel ajtLabel48;
        private AJTLabel ajtLabel49;
        private AJTLabel ajtLabel50;
        private AJTCheckbox checkBox_ShowUserDefined;
        private AJTCheckbox checkBox_ShowStars;
        private AJTCheckbox checkBox_ShowNGCIC;
        private AJTCheckbox checkBox_ShowMessier;
        private AJTCheckbox checkbox_SEQ_RotAngle;
        private AJTLabel ajtLabel51;
        private AJTTextbox textBox_FocuserMaxPos;
        private AJTPanel ajtPanel40;
        private AJTLabel ajtLabel52;
        private AJTButton button_iTab_Solve;
        private AJTLabel label_Img_Notification;
        private System.Windows.Forms.TrackBar trackBar_Image_Sigma;
        private AJTCheckbox checkbox_Image_useRADEC;
        private AJTLabel ajtLabel55;
        private AJTLabel ajtLabel53;
        private AJTLabel ajtLabel54;
        private AJTCheckbox checkbox_Image_useFL;
        private AJTLabel label_itab_sigma;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem setTelescopePositionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToSolvedPositionToolStripMenuItem;
        private AJTButton button_Folder_Cygwin;
        private AJTLabel ajtLabel56;
        private AJTTextbox textbox_CygwinFolder;
        private AJTPanel ajtPanel41;
        private AJTLabel ajtLabel57;
        private System.Windows.Forms.ToolStripMenuItem setFocalLengthAndRotationToolStripMenuItem;
        private AJTButton button_BackendCfg;
        private AJTLabel ajtLabel58;
        private AJTTextbox textbox_BackendCfg;
        private AJTPanel ajtPanel42;
        private AJTButton button_Folder_WorkingDir;
        private AJTLabel ajtLabel59;
        private AJTTextbox textbox_WorkingDir;
        private AJTPanel ajtPanel43;
        private AJTCheckbox checkbox_Image_noPlots;
        private AJTLabel ajtLabel60;
        private System.Windows.Forms.ContextMenuStrip ActionMenuImageNonAscom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        /// <summary>
        /// The last control field. Like every field in this region, it is null until assigned.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem setFocalLengthAndRotationToolStripMenuItem1;
        #endregion

    }

    /// <summary>
    /// Static and non-generic, as C# requires for a class that declares extension methods. It is
    /// internal, since no access modifier is given.
    /// </summary>
    static class ControlExtensions
    {
        /// <summary>
        /// Sets the protected Control.DoubleBuffered property of a control from outside it.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enable)
        {
            // GetProperty with Instance | NonPublic finds the protected DoubleBuffered declared on
            // Control, so the call works for any derived control. SetValue boxes enable and passes
            // null as the index because the property takes no parameters. A null control makes
            // SetValue throw a TargetException. Each call goes through reflection, which is slower
            // than setting a property directly.
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control, enable, null);
        }
    }
}
