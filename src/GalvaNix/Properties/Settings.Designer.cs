namespace GalvaNix.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SIS_Path {
            get {
                return ((string)(this["SIS_Path"]));
            }
            set {
                this["SIS_Path"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Path {
            get {
                return ((string)(this["SEQ_Path"]));
            }
            set {
                this["SEQ_Path"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Save {
            get {
                return ((string)(this["SEQ_Save"]));
            }
            set {
                this["SEQ_Save"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Load {
            get {
                return ((string)(this["SEQ_Load"]));
            }
            set {
                this["SEQ_Load"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("Bulb")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_Tv {
            get {
                return ((string)(this["SEQ_Default_Tv"]));
            }
            set {
                this["SEQ_Default_Tv"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_Shots {
            get {
                return ((string)(this["SEQ_Default_Shots"]));
            }
            set {
                this["SEQ_Default_Shots"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("400")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_ISO {
            get {
                return ((string)(this["SEQ_Default_ISO"]));
            }
            set {
                this["SEQ_Default_ISO"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_Pause {
            get {
                return ((string)(this["SEQ_Default_Pause"]));
            }
            set {
                this["SEQ_Default_Pause"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("4.5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_Av {
            get {
                return ((string)(this["SEQ_Default_Av"]));
            }
            set {
                this["SEQ_Default_Av"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_Default_TvBulb {
            get {
                return ((string)(this["SEQ_Default_TvBulb"]));
            }
            set {
                this["SEQ_Default_TvBulb"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1.6.4.1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Version {
            get {
                return ((string)(this["Version"]));
            }
            set {
                this["Version"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SaveToSISFlag {
            get {
                return ((bool)(this["SaveToSISFlag"]));
            }
            set {
                this["SaveToSISFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FocusViewAngle {
            get {
                return ((int)(this["FocusViewAngle"]));
            }
            set {
                this["FocusViewAngle"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FocusRotateAngle {
            get {
                return ((int)(this["FocusRotateAngle"]));
            }
            set {
                this["FocusRotateAngle"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SaveToSEQFlag {
            get {
                return ((bool)(this["SaveToSEQFlag"]));
            }
            set {
                this["SaveToSEQFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool IncludeValuesFlag {
            get {
                return ((bool)(this["IncludeValuesFlag"]));
            }
            set {
                this["IncludeValuesFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool WithDateFlag {
            get {
                return ((bool)(this["WithDateFlag"]));
            }
            set {
                this["WithDateFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int Tel_Diameter {
            get {
                return ((int)(this["Tel_Diameter"]));
            }
            set {
                this["Tel_Diameter"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int Tel_FocalLength {
            get {
                return ((int)(this["Tel_FocalLength"]));
            }
            set {
                this["Tel_FocalLength"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool lockFrameToStarFlag {
            get {
                return ((bool)(this["lockFrameToStarFlag"]));
            }
            set {
                this["lockFrameToStarFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int FocusMode {
            get {
                return ((int)(this["FocusMode"]));
            }
            set {
                this["FocusMode"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int MultiviewSpeed {
            get {
                return ((int)(this["MultiviewSpeed"]));
            }
            set {
                this["MultiviewSpeed"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Smoothing {
            get {
                return ((bool)(this["Smoothing"]));
            }
            set {
                this["Smoothing"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Outline {
            get {
                return ((bool)(this["Outline"]));
            }
            set {
                this["Outline"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Sound {
            get {
                return ((bool)(this["Sound"]));
            }
            set {
                this["Sound"] = value;
            }
        }

        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int DisplayMode {
            get {
                return ((int)(this["DisplayMode"]));
            }
            set {
                this["DisplayMode"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastInfoPath {
            get {
                return ((string)(this["LastInfoPath"]));
            }
            set {
                this["LastInfoPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastInfoFile {
            get {
                return ((string)(this["LastInfoFile"]));
            }
            set {
                this["LastInfoFile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SaveInformation {
            get {
                return ((bool)(this["SaveInformation"]));
            }
            set {
                this["SaveInformation"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Subdirs {
            get {
                return ((bool)(this["Subdirs"]));
            }
            set {
                this["Subdirs"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public float CrossHairRotateAngle {
            get {
                return ((float)(this["CrossHairRotateAngle"]));
            }
            set {
                this["CrossHairRotateAngle"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("3888")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int CoordinateSystemWidth {
            get {
                return ((int)(this["CoordinateSystemWidth"]));
            }
            set {
                this["CoordinateSystemWidth"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("2592")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int CoordinateSystemHeight {
            get {
                return ((int)(this["CoordinateSystemHeight"]));
            }
            set {
                this["CoordinateSystemHeight"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int CamType {
            get {
                return ((int)(this["CamType"]));
            }
            set {
                this["CamType"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int COM {
            get {
                return ((int)(this["COM"]));
            }
            set {
                this["COM"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ParPin {
            get {
                return ((int)(this["ParPin"]));
            }
            set {
                this["ParPin"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ParPort {
            get {
                return ((int)(this["ParPort"]));
            }
            set {
                this["ParPort"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SerialParallel {
            get {
                return ((int)(this["SerialParallel"]));
            }
            set {
                this["SerialParallel"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool LoadCatalogAtStartup {
            get {
                return ((bool)(this["LoadCatalogAtStartup"]));
            }
            set {
                this["LoadCatalogAtStartup"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool CheckLowBattery {
            get {
                return ((bool)(this["CheckLowBattery"]));
            }
            set {
                this["CheckLowBattery"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int LowBatteryLevel {
            get {
                return ((int)(this["LowBatteryLevel"]));
            }
            set {
                this["LowBatteryLevel"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Dither {
            get {
                return ((bool)(this["Dither"]));
            }
            set {
                this["Dither"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool UseRaw {
            get {
                return ((bool)(this["UseRaw"]));
            }
            set {
                this["UseRaw"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool IncludeTemp {
            get {
                return ((bool)(this["IncludeTemp"]));
            }
            set {
                this["IncludeTemp"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool FocusManual {
            get {
                return ((bool)(this["FocusManual"]));
            }
            set {
                this["FocusManual"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SaveDuration {
            get {
                return ((int)(this["SaveDuration"]));
            }
            set {
                this["SaveDuration"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool SaveDurationMeasure {
            get {
                return ((bool)(this["SaveDurationMeasure"]));
            }
            set {
                this["SaveDurationMeasure"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool WithTimeFlag {
            get {
                return ((bool)(this["WithTimeFlag"]));
            }
            set {
                this["WithTimeFlag"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ASCOMAutoConnect {
            get {
                return ((bool)(this["ASCOMAutoConnect"]));
            }
            set {
                this["ASCOMAutoConnect"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ASCOM_SIM {
            get {
                return ((bool)(this["ASCOM_SIM"]));
            }
            set {
                this["ASCOM_SIM"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ASCOM_DisableMovement {
            get {
                return ((bool)(this["ASCOM_DisableMovement"]));
            }
            set {
                this["ASCOM_DisableMovement"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool NightMode {
            get {
                return ((bool)(this["NightMode"]));
            }
            set {
                this["NightMode"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_FOCPOS {
            get {
                return ((bool)(this["Hide_FOCPOS"]));
            }
            set {
                this["Hide_FOCPOS"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_SIS {
            get {
                return ((bool)(this["Hide_SIS"]));
            }
            set {
                this["Hide_SIS"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_SEQ {
            get {
                return ((bool)(this["Hide_SEQ"]));
            }
            set {
                this["Hide_SEQ"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_QC {
            get {
                return ((bool)(this["Hide_QC"]));
            }
            set {
                this["Hide_QC"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_IMG {
            get {
                return ((bool)(this["Hide_IMG"]));
            }
            set {
                this["Hide_IMG"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool Hide_ASC {
            get {
                return ((bool)(this["Hide_ASC"]));
            }
            set {
                this["Hide_ASC"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ColorScheme {
            get {
                return ((int)(this["ColorScheme"]));
            }
            set {
                this["ColorScheme"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool IncludeFL {
            get {
                return ((bool)(this["IncludeFL"]));
            }
            set {
                this["IncludeFL"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int invertRA {
            get {
                return ((int)(this["invertRA"]));
            }
            set {
                this["invertRA"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int invertDEC {
            get {
                return ((int)(this["invertDEC"]));
            }
            set {
                this["invertDEC"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ReadOutFL {
            get {
                return ((bool)(this["ReadOutFL"]));
            }
            set {
                this["ReadOutFL"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ShowExc {
            get {
                return ((bool)(this["ShowExc"]));
            }
            set {
                this["ShowExc"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string SEQ_BatchPath {
            get {
                return ((string)(this["SEQ_BatchPath"]));
            }
            set {
                this["SEQ_BatchPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ASCOMTelescope {
            get {
                return ((string)(this["ASCOMTelescope"]));
            }
            set {
                this["ASCOMTelescope"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int SiteLatidude {
            get {
                return ((int)(this["SiteLatidude"]));
            }
            set {
                this["SiteLatidude"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastFocuserInfoPath {
            get {
                return ((string)(this["LastFocuserInfoPath"]));
            }
            set {
                this["LastFocuserInfoPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastFocuserInfoFile {
            get {
                return ((string)(this["LastFocuserInfoFile"]));
            }
            set {
                this["LastFocuserInfoFile"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool ASCOMAutoConnectFocuser {
            get {
                return ((bool)(this["ASCOMAutoConnectFocuser"]));
            }
            set {
                this["ASCOMAutoConnectFocuser"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string ASCOMFocuser {
            get {
                return ((string)(this["ASCOMFocuser"]));
            }
            set {
                this["ASCOMFocuser"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public int ASCOMFocuserSettingsMode {
            get {
                return ((int)(this["ASCOMFocuserSettingsMode"]));
            }
            set {
                this["ASCOMFocuserSettingsMode"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool showObjects_Messier {
            get {
                return ((bool)(this["showObjects_Messier"]));
            }
            set {
                this["showObjects_Messier"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool showObjects_NGCIC {
            get {
                return ((bool)(this["showObjects_NGCIC"]));
            }
            set {
                this["showObjects_NGCIC"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool showObjects_Stars {
            get {
                return ((bool)(this["showObjects_Stars"]));
            }
            set {
                this["showObjects_Stars"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool showObjects_UserDefined {
            get {
                return ((bool)(this["showObjects_UserDefined"]));
            }
            set {
                this["showObjects_UserDefined"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public bool IncludeRotAngle {
            get {
                return ((bool)(this["IncludeRotAngle"]));
            }
            set {
                this["IncludeRotAngle"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string FolderCygwin {
            get {
                return ((string)(this["FolderCygwin"]));
            }
            set {
                this["FolderCygwin"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string BackendCfg {
            get {
                return ((string)(this["BackendCfg"]));
            }
            set {
                this["BackendCfg"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string FolderWorkingDir {
            get {
                return ((string)(this["FolderWorkingDir"]));
            }
            set {
                this["FolderWorkingDir"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastImagePath {
            get {
                return ((string)(this["LastImagePath"]));
            }
            set {
                this["LastImagePath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastConfigPath {
            get {
                return ((string)(this["LastConfigPath"]));
            }
            set {
                this["LastConfigPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastCygwinPath {
            get {
                return ((string)(this["LastCygwinPath"]));
            }
            set {
                this["LastCygwinPath"] = value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public string LastSingleShopPath {
            get {
                return ((string)(this["LastSingleShopPath"]));
            }
            set {
                this["LastSingleShopPath"] = value;
            }
        }
    }
}
