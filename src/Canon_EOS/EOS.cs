using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using AJTDefinitions;
using DebugLoggerClass;
using EDSDKDefs;
using EDSDKLib;
using ErrorHandlerClass;

namespace Canon_EOS
{
    /// <summary>
    /// The focus buttons' lens drive steps: &lt;&lt;&lt; &lt;&lt; &lt; drive far, &gt; &gt;&gt; &gt;&gt;&gt;
    /// drive near, each in a small, medium and big step.
    /// </summary>
    public enum DriveLensEvf
    {
        Focus_FarSmall = 1,
        Focus_FarMedium = 2,
        Focus_FarBig = 3,
        Focus_NearSmall = 4,
        Focus_NearMedium = 5,
        Focus_NearBig = 6
    }

    /// <summary>
    /// Camera property values that the form names.
    /// </summary>
    public static class EosProperty
    {
        /// <summary>
        /// Where the camera saves a picture (Canon's kEdsPropID_SaveTo).
        /// </summary>
        public enum EosSaveTo : uint
        {
            EosSaveTo_Camera = 1,
            EosSaveTo_Host = 2,
            EosSaveTo_Both = 3
        }
    }

    /// <summary>
    /// A Canon EOS camera over Canon's EDSDK: session, properties and their texts, live view, lens
    /// drive, shots and their download, and the bulb cables of the 300D/350D on a serial or
    /// parallel port. A failed SDK call is reported through the error handler and thrown.
    /// </summary>
    public class EOS
    {
        public delegate void PhotoReadyHandler(IntPtr directoryItem);
        public delegate void PropertyTvHasChangedHandler();
        public delegate void PropertyISOHasChangedHandler();
        public delegate void PropertyAvHasChangedHandler();
        public delegate void PropertyModeHasChangedHandler();
        public delegate void PropertyBatterylevelHasChangedHandler();
        /// <summary>
        /// Called when live view's output changes, with the new output device (0: live view off).
        /// </summary>
        public delegate void PropertyLVChangedHandler(uint parameter);
        public delegate void PropertyCfnHandler();
        public delegate void PropertyMLockHandler();
        public delegate void StateShutdownHandler();

        /// <summary>
        /// The connected camera's type; it chooses the custom-function numbers of noise reduction
        /// and mirror lock.
        /// </summary>
        public AJTDefs.Cameratypes camType;

        IntPtr camera;
        bool connected;
        bool lvFlag;
        EDSDK.EdsPoint zoomPosition;
        EDSDK.EdsPoint imagePosition;

        DebugLogger debugLogger;
        ToolStripStatusLabel statusLabel;
        ErrorHandler errorHandler;

        PhotoReadyHandler photoReady;
        PropertyTvHasChangedHandler tvChanged;
        PropertyISOHasChangedHandler isoChanged;
        PropertyAvHasChangedHandler avChanged;
        PropertyModeHasChangedHandler modeChanged;
        PropertyBatterylevelHasChangedHandler batteryChanged;
        PropertyLVChangedHandler lvChanged;
        PropertyCfnHandler noiseReductionChanged;
        PropertyMLockHandler mirrorLockChanged;
        StateShutdownHandler shutdown;

        // The SDK keeps only a pointer to its callbacks, so they are held here.
        readonly EDSDK.EdsPropertyEventHandler propertyEvents;
        readonly EDSDK.EdsObjectEventHandler objectEvents;
        readonly EDSDK.EdsStateEventHandler stateEvents;

        SerialPort bulbCable;
        short parallelAddress;
        int parallelPin;

        [DllImport("inpout32.dll")]
        static extern void Out32(short portAddress, short data);

        [DllImport("inpout32.dll")]
        static extern short Inp32(short portAddress);

        public EOS()
        {
            propertyEvents = OnPropertyEvent;
            objectEvents = OnObjectEvent;
            stateEvents = OnStateEvent;
        }

        #region Setup and session

        public void SetDebugLogger(ref DebugLogger logger)
        {
            debugLogger = logger;
        }

        public void setToolStatusStrip(ref ToolStripStatusLabel label)
        {
            statusLabel = label;
        }

        public void setErrorHandler(ref ErrorHandler handler)
        {
            errorHandler = handler;
        }

        public void Initialize()
        {
            Check(EDSDK.EdsInitializeSDK());
        }

        /// <summary>
        /// Opens a session with the first camera on the SDK's camera list and registers for its
        /// events. Throws when no camera is found.
        /// </summary>
        public void OpenCamSession()
        {
            IntPtr list;
            int count;
            Check(EDSDK.EdsGetCameraList(out list));
            EDSDK.EdsGetChildCount(list, out count);
            if (count == 0)
            {
                EDSDK.EdsRelease(list);
                Check(EDSDK.EDS_ERR_DEVICE_NOT_FOUND);
            }
            Check(EDSDK.EdsGetChildAtIndex(list, 0, out camera));
            EDSDK.EdsRelease(list);
            Check(EDSDK.EdsSetPropertyEventHandler(camera, EDSDK.PropertyEvent_All, propertyEvents, IntPtr.Zero));
            Check(EDSDK.EdsSetObjectEventHandler(camera, EDSDK.ObjectEvent_All, objectEvents, IntPtr.Zero));
            Check(EDSDK.EdsSetCameraStateEventHandler(camera, EDSDK.StateEvent_All, stateEvents, IntPtr.Zero));
            Check(EDSDK.EdsOpenSession(camera));
            connected = true;
            debugLogger?.Write("Camera session opened");
        }

        /// <summary>
        /// Closes the session; a camera that has already shut down is just let go.
        /// </summary>
        public void CloseCamSession()
        {
            if (camera == IntPtr.Zero)
                return;
            EDSDK.EdsCloseSession(camera);
            EDSDK.EdsRelease(camera);
            camera = IntPtr.Zero;
            connected = false;
            debugLogger?.Write("Camera session closed");
        }

        public bool Connected()
        {
            return connected;
        }

        public void GetCameraInfos(out string productName, out string bodyId, out string firmwareVersion)
        {
            Check(EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_ProductName, 0, out productName));
            Check(EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_BodyIDEx, 0, out bodyId));
            Check(EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_FirmwareVersion, 0, out firmwareVersion));
        }

        /// <summary>
        /// Reports a failed SDK call (a non-zero EDSDK error code) and throws.
        /// </summary>
        void Check(uint error)
        {
            if (error == EDSDK.EDS_ERR_OK)
                return;
            if (errorHandler != null)
                errorHandler.analyseError((int)error, debugLogger, statusLabel);
            throw new InvalidOperationException("Camera error 0x" + error.ToString("X"));
        }

        #endregion

        #region Properties

        public string GetTv(out uint value)
        {
            return Read(EDSDK.PropID_Tv, out value);
        }

        public string GetAv(out uint value)
        {
            return Read(EDSDK.PropID_Av, out value);
        }

        public string GetISO(out uint value)
        {
            return Read(EDSDK.PropID_ISOSpeed, out value);
        }

        public string GetImageQuality(out uint value)
        {
            return Read(EDSDK.PropID_ImageQuality, out value);
        }

        public string GetMode(out uint value)
        {
            return Read(EDSDK.PropID_AEMode, out value);
        }

        /// <summary>
        /// Battery level in percent; uint.MaxValue on mains power.
        /// </summary>
        public void GetBatteryLevel(out uint level)
        {
            Check(EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_BatteryLevel, 0, out level));
        }

        public void SetTv(uint value)
        {
            Write(EDSDK.PropID_Tv, 0, value);
        }

        public void SetAv(uint value)
        {
            Write(EDSDK.PropID_Av, 0, value);
        }

        public void SetISO(uint value)
        {
            Write(EDSDK.PropID_ISOSpeed, 0, value);
        }

        public void SetImageQuality(uint value)
        {
            Write(EDSDK.PropID_ImageQuality, 0, value);
        }

        /// <summary>
        /// The values the camera allows for a property (an EDSDKDefs.PropertyID) that have a text,
        /// in the camera's order and in step with GetPropertiesStrings.
        /// </summary>
        public void GetProperties(uint propertyId, out int[] values)
        {
            EDSDK.EdsPropertyDesc desc;
            Check(EDSDK.EdsGetPropertyDesc(camera, propertyId, out desc));
            values = desc.PropDesc.Take(desc.NumElements).Where(v => Describe(propertyId, (uint)v) != null).ToArray();
        }

        /// <summary>
        /// The Tv values, as GetProperties gives them.
        /// </summary>
        public void GetPropertiesTV(uint propertyId, out int[] values)
        {
            GetProperties(propertyId, out values);
        }

        public void GetPropertiesStrings(uint propertyId, out string[] texts)
        {
            int[] values;
            GetProperties(propertyId, out values);
            texts = values.Select(v => Describe(propertyId, (uint)v)).ToArray();
        }

        string Read(uint propertyId, out uint value)
        {
            Check(EDSDK.EdsGetPropertyData(camera, propertyId, 0, out value));
            return Describe(propertyId, value) ?? value.ToString();
        }

        void Write(uint propertyId, int param, object value)
        {
            Check(EDSDK.EdsSetPropertyData(camera, propertyId, param, Marshal.SizeOf(value), value));
        }

        /// <summary>
        /// The text of a property value: the Description of its member in the EDSDKDefs table of
        /// the property, or null when the table has no such value.
        /// </summary>
        static string Describe(uint propertyId, uint value)
        {
            Type table;
            switch (propertyId)
            {
                case EDSDK.PropID_Tv: table = typeof(TvDefs); break;
                case EDSDK.PropID_Av: table = typeof(AvDefs); break;
                case EDSDK.PropID_ISOSpeed: table = typeof(ISODefs); break;
                case EDSDK.PropID_ImageQuality: table = typeof(ImageQualityDefs); break;
                default: table = typeof(AEModeDefs); break;
            }
            FieldInfo member = table.GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => Convert.ToUInt32(f.GetValue(null)) == value);
            return member?.GetCustomAttribute<DescriptionAttribute>().Description.Trim();
        }

        #endregion

        #region Custom functions: noise reduction and mirror lock

        /// <summary>
        /// Custom-function number of long-exposure noise reduction: C.Fn-2 on the bodies with a
        /// plain C.Fn list, C.Fn II-1 (0x201) on the later ones.
        /// </summary>
        static int NoiseReductionCfn(AJTDefs.Cameratypes cam)
        {
            return PlainCfnList(cam) ? 2 : 0x201;
        }

        /// <summary>
        /// Custom-function number of mirror lockup: C.Fn-7 on the 350D and 400D, C.Fn-12 on the
        /// other bodies with a plain C.Fn list, 0x60F on the later ones.
        /// </summary>
        static int MirrorLockCfn(AJTDefs.Cameratypes cam)
        {
            if (cam == AJTDefs.Cameratypes.Canon_350D || cam == AJTDefs.Cameratypes.Canon_400D)
                return 7;
            return PlainCfnList(cam) ? 12 : 0x60F;
        }

        static bool PlainCfnList(AJTDefs.Cameratypes cam)
        {
            switch (cam)
            {
                case AJTDefs.Cameratypes.Canon_10D:
                case AJTDefs.Cameratypes.Canon_20D:
                case AJTDefs.Cameratypes.Canon_30D:
                case AJTDefs.Cameratypes.Canon_300D:
                case AJTDefs.Cameratypes.Canon_350D:
                case AJTDefs.Cameratypes.Canon_400D:
                case AJTDefs.Cameratypes.Canon_5D:
                case AJTDefs.Cameratypes.Canon_1Ds_Mark_II:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reads long-exposure noise reduction (0 off, 1 auto, 2 on). Returns the SDK's error code,
        /// 0 on success.
        /// </summary>
        public uint GetNoiseReduction(out uint value, AJTDefs.Cameratypes cam)
        {
            camType = cam;
            return EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_CFn, NoiseReductionCfn(cam), out value);
        }

        /// <summary>
        /// Reads mirror lockup (0 off). Returns the SDK's error code, 0 on success.
        /// </summary>
        public uint GetMLockStatus(out uint value, AJTDefs.Cameratypes cam)
        {
            camType = cam;
            return EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_CFn, MirrorLockCfn(cam), out value);
        }

        public void SetMLockStatus(bool on, AJTDefs.Cameratypes cam)
        {
            camType = cam;
            Write(EDSDK.PropID_CFn, MirrorLockCfn(cam), on ? 1u : 0u);
        }

        #endregion

        #region Live view and lens

        public void StartLiveView()
        {
            Write(EDSDK.PropID_Evf_OutputDevice, 0, EDSDK.EvfOutputDevice_PC);
        }

        /// <summary>
        /// Ends live view; a camera that is already gone has nothing left to stop.
        /// </summary>
        public void StopLiveView()
        {
            EDSDK.EdsSetPropertyData(camera, EDSDK.PropID_Evf_OutputDevice, 0, sizeof(uint), 0u);
        }

        /// <summary>
        /// The flag that keeps the form's live-view thread running.
        /// </summary>
        public bool getLVflag()
        {
            return lvFlag;
        }

        public void setLVflag(bool flag)
        {
            lvFlag = flag;
        }

        /// <summary>
        /// The camera's current live-view frame, or null while it has none ready yet. Its zoom and
        /// image position are kept for GetZoomPosition and GetImagePosition.
        /// </summary>
        public Bitmap GetLiveViewImage()
        {
            IntPtr stream, frame, data;
            ulong length;
            Check(EDSDK.EdsCreateMemoryStream(0, out stream));
            Check(EDSDK.EdsCreateEvfImageRef(stream, out frame));
            try
            {
                uint error = EDSDK.EdsDownloadEvfImage(camera, frame);
                if (error == EDSDK.EDS_ERR_OBJECT_NOTREADY)
                    return null;
                Check(error);
                Check(EDSDK.EdsGetPropertyData(frame, EDSDK.PropID_Evf_ZoomPosition, 0, out zoomPosition));
                Check(EDSDK.EdsGetPropertyData(frame, EDSDK.PropID_Evf_ImagePosition, 0, out imagePosition));
                Check(EDSDK.EdsGetPointer(stream, out data));
                Check(EDSDK.EdsGetLength(stream, out length));
                byte[] jpeg = new byte[length];
                Marshal.Copy(data, jpeg, 0, jpeg.Length);
                using (MemoryStream file = new MemoryStream(jpeg))
                using (Image image = Image.FromStream(file))
                    return new Bitmap(image);
            }
            finally
            {
                EDSDK.EdsRelease(frame);
                EDSDK.EdsRelease(stream);
            }
        }

        /// <summary>
        /// Live-view zoom: 1 (whole frame), 5 or 10.
        /// </summary>
        public void SetZoom(uint zoom)
        {
            Write(EDSDK.PropID_Evf_Zoom, 0, zoom);
        }

        public void SetZoomFit()
        {
            SetZoom(EDSDK.EvfZoom_Fit);
        }

        /// <summary>
        /// Top left corner of the zoomed part, in the sensor's coordinates.
        /// </summary>
        public void SetZoomPosition(EDSDK.EdsPoint position)
        {
            Write(EDSDK.PropID_Evf_ZoomPosition, 0, position);
        }

        public void GetZoomPosition(out EDSDK.EdsPoint position)
        {
            position = zoomPosition;
        }

        public void GetImagePosition(out EDSDK.EdsPoint position)
        {
            position = imagePosition;
        }

        /// <summary>
        /// Drives the lens one step of a DriveLensEvf size, far or near.
        /// </summary>
        public void DriveLens(int step)
        {
            uint size = (uint)(step - 1) % 3;
            uint drive = step <= (int)DriveLensEvf.Focus_FarBig ? EDSDK.EvfDriveLens_Far1 + size : EDSDK.EvfDriveLens_Near1 + size;
            Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_DriveLensEvf, (int)drive));
        }

        /// <summary>
        /// Manual focus: the camera's live-view autofocus is stopped.
        /// </summary>
        public void SetAFManualMode()
        {
            Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_DoEvfAf, (int)EDSDK.EvfAf_OFF));
        }

        /// <summary>
        /// Autofocus: the camera focuses in live view. A camera that has shut down is left alone,
        /// as the form's disconnect after a lost connection asks it to.
        /// </summary>
        public void SetAFAutoFocusMode()
        {
            if (connected)
                Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_DoEvfAf, (int)EDSDK.EvfAf_ON));
        }

        #endregion

        #region Shots and download

        public void TakePicture()
        {
            Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_TakePicture, 0));
        }

        public void BulbStart()
        {
            Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_BulbStart, 0));
        }

        public void BulbStop()
        {
            Check(EDSDK.EdsSendCommand(camera, EDSDK.CameraCommand_BulbEnd, 0));
        }

        /// <summary>
        /// Where the camera saves its pictures: an EosProperty.EosSaveTo value.
        /// </summary>
        public void SetSaveTarget(uint target)
        {
            Write(EDSDK.PropID_SaveTo, 0, target);
        }

        /// <summary>
        /// Tells the camera how much room the folder's disk has for pictures saved to the host.
        /// </summary>
        public void SetCapacity(string folder)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(folder)));
            EDSDK.EdsCapacity capacity;
            capacity.BytesPerSector = 512;
            capacity.NumberOfFreeClusters = (int)Math.Min(drive.AvailableFreeSpace / 512, int.MaxValue);
            capacity.Reset = 1;
            Check(EDSDK.EdsSetCapacity(camera, capacity));
        }

        /// <summary>
        /// Downloads a picture that the camera announced into the folder path, under the camera's
        /// file name or, when parts are given, under the name renamePhoto makes of them (there is
        /// no temperature or rotation yet). The lens's focal length is read when an aperture value
        /// says there is a lens (avValue above 0), else it is 0. Returns the file's path.
        /// </summary>
        public string downloadPhoto(IntPtr directoryItem, string path, string date, string time, string objectName,
            string tv, string av, string iso, string focalLength, string type, bool createSubdirs, uint avValue, out uint lensFocalLength)
        {
            EDSDK.EdsDirectoryItemInfo info;
            IntPtr stream;
            Check(EDSDK.EdsGetDirectoryItemInfo(directoryItem, out info));
            string file = Path.Combine(path, info.szFileName);
            Check(EDSDK.EdsCreateFileStream(file, EDSDK.EdsFileCreateDisposition.CreateAlways, EDSDK.EdsAccess.ReadWrite, out stream));
            try
            {
                Check(EDSDK.EdsDownload(directoryItem, info.Size, stream));
                Check(EDSDK.EdsDownloadComplete(directoryItem));
                lensFocalLength = avValue > 0 ? ReadFocalLength(stream) : 0;
            }
            finally
            {
                EDSDK.EdsRelease(stream);
                EDSDK.EdsRelease(directoryItem);
            }
            debugLogger?.Write("Picture downloaded to " + file);
            return renamePhoto(path, file, date, time, objectName, tv, av, iso, "", focalLength, "", type, createSubdirs);
        }

        uint ReadFocalLength(IntPtr stream)
        {
            IntPtr image;
            EDSDK.EdsRational focalLength;
            Check(EDSDK.EdsCreateImageRef(stream, out image));
            uint error = EDSDK.EdsGetPropertyData(image, EDSDK.PropID_FocalLength, 0, out focalLength);
            EDSDK.EdsRelease(image);
            Check(error);
            return (uint)Math.Round((double)focalLength.Numerator / focalLength.Denominator);
        }

        /// <summary>
        /// Renames a downloaded picture after the parts the sequence asks for, as the file-name
        /// pattern of the Sequence tab shows it:
        /// [subfolder\][type_][date_][time_]base[_TV{tv}][_AV{av}][_ISO{iso}][_FL{fl}][_TEMP{temp}][_ROT{rot}][_n].ext,
        /// where an empty part is left out with its separator. The subfolder (with createSubdirs)
        /// is the type in the plural: Lights, Darks, Flats, Bias. The base is the object name with
        /// a counter n that makes the name new, or without an object the camera's file name. In
        /// the values every run of characters other than letters, digits and '-' becomes '_'
        /// (4.5 gives 4_5, 1/125 gives 1_125). Returns the new path.
        /// </summary>
        public string renamePhoto(string path, string file, string date, string time, string objectName, string tv,
            string av, string iso, string temperature, string focalLength, string rotation, string type, bool createSubdirs)
        {
            string folder = createSubdirs && type != "" ? Path.Combine(path, type == "Bias" ? type : type + "s") : path;
            string name = Prefix(type) + Prefix(date) + Prefix(time)
                + (objectName != "" ? objectName : Path.GetFileNameWithoutExtension(file))
                + Part("TV", tv) + Part("AV", av) + Part("ISO", iso) + Part("FL", focalLength)
                + Part("TEMP", temperature) + Part("ROT", rotation);
            string extension = Path.GetExtension(file);
            string target = Path.Combine(folder, name + extension);
            if (objectName != "")
            {
                int n = 1;
                while (File.Exists(target = Path.Combine(folder, name + "_" + n + extension)))
                    n++;
            }
            if (target == file)
                return file;
            Directory.CreateDirectory(folder);
            File.Delete(target);
            File.Move(file, target);
            debugLogger?.Write("Picture renamed to " + target);
            return target;
        }

        static string Prefix(string part)
        {
            return part == "" ? "" : part + "_";
        }

        static string Part(string key, string value)
        {
            return value == "" ? "" : "_" + key + "{" + Regex.Replace(value, "[^0-9A-Za-z-]+", "_").Trim('_') + "}";
        }

        #endregion

        #region 300D/350D bulb cable

        /// <summary>
        /// Opens the shutter through the serial bulb cable on the named port: the cable closes the
        /// shutter contact while RTS and DTR are set.
        /// </summary>
        public void BulbStart350DSerial(string port)
        {
            bulbCable = new SerialPort(port);
            bulbCable.Open();
            bulbCable.RtsEnable = true;
            bulbCable.DtrEnable = true;
        }

        public void BulbStop350DSerial()
        {
            if (bulbCable == null)
                return;
            bulbCable.RtsEnable = false;
            bulbCable.DtrEnable = false;
            bulbCable.Close();
            bulbCable = null;
        }

        /// <summary>
        /// Opens the shutter through the parallel bulb cable: sets data pin D0..D7 (pin 0..7) of
        /// LPT1 (0x378) or LPT2 (0x278).
        /// </summary>
        public void BulbStart350DParallel(string port, int pin)
        {
            parallelAddress = port == "LPT2" ? (short)0x278 : (short)0x378;
            parallelPin = pin;
            Out32(parallelAddress, (short)((Inp32(parallelAddress) & 0xff) | (1 << pin)));
        }

        public void BulbStop350DParallel()
        {
            if (parallelAddress == 0)
                return;
            Out32(parallelAddress, (short)(Inp32(parallelAddress) & ~(1 << parallelPin)));
            parallelAddress = 0;
        }

        #endregion

        #region Events

        public void SetPhotoReadyHandler(PhotoReadyHandler handler)
        {
            photoReady = handler;
        }

        public void SetTvHasChangedHandler(PropertyTvHasChangedHandler handler)
        {
            tvChanged = handler;
        }

        public void SetISOHasChangedHandler(PropertyISOHasChangedHandler handler)
        {
            isoChanged = handler;
        }

        public void SetAvHasChangedHandler(PropertyAvHasChangedHandler handler)
        {
            avChanged = handler;
        }

        public void SetModeHasChangedHandler(PropertyModeHasChangedHandler handler)
        {
            modeChanged = handler;
        }

        public void SetBatterylevelHasChangedHandler(PropertyBatterylevelHasChangedHandler handler)
        {
            batteryChanged = handler;
        }

        public void SetPropertyLVChangedHandler(PropertyLVChangedHandler handler)
        {
            lvChanged = handler;
        }

        public void SetPropertyCfnChangedHandler(PropertyCfnHandler handler)
        {
            noiseReductionChanged = handler;
        }

        public void SetPropertyMLockChangedHandler(PropertyMLockHandler handler)
        {
            mirrorLockChanged = handler;
        }

        public void SetStateShutdownHandler(StateShutdownHandler handler)
        {
            shutdown = handler;
        }

        uint OnPropertyEvent(uint inEvent, uint propertyId, uint param, IntPtr context)
        {
            if (inEvent != EDSDK.PropertyEvent_PropertyChanged)
                return EDSDK.EDS_ERR_OK;
            switch (propertyId)
            {
                case EDSDK.PropID_Tv: tvChanged?.Invoke(); break;
                case EDSDK.PropID_ISOSpeed: isoChanged?.Invoke(); break;
                case EDSDK.PropID_Av: avChanged?.Invoke(); break;
                case EDSDK.PropID_AEMode: modeChanged?.Invoke(); break;
                case EDSDK.PropID_BatteryLevel: batteryChanged?.Invoke(); break;
                case EDSDK.PropID_Evf_OutputDevice:
                    uint device;
                    if (EDSDK.EdsGetPropertyData(camera, propertyId, 0, out device) == EDSDK.EDS_ERR_OK)
                        lvChanged?.Invoke(device);
                    break;
                case EDSDK.PropID_CFn:
                    if (param == NoiseReductionCfn(camType))
                        noiseReductionChanged?.Invoke();
                    else if (param == MirrorLockCfn(camType))
                        mirrorLockChanged?.Invoke();
                    break;
            }
            return EDSDK.EDS_ERR_OK;
        }

        /// <summary>
        /// A picture for the host goes to the photo-ready handler, which downloads it (and so
        /// releases it); any other object is released here.
        /// </summary>
        uint OnObjectEvent(uint inEvent, IntPtr item, IntPtr context)
        {
            PhotoReadyHandler handler = photoReady;
            if (inEvent == EDSDK.ObjectEvent_DirItemRequestTransfer && handler != null)
                handler(item);
            else
                EDSDK.EdsRelease(item);
            return EDSDK.EDS_ERR_OK;
        }

        uint OnStateEvent(uint inEvent, uint param, IntPtr context)
        {
            if (inEvent == EDSDK.StateEvent_Shutdown)
            {
                connected = false;
                debugLogger?.Write("Camera shut down");
                shutdown?.Invoke();
            }
            return EDSDK.EDS_ERR_OK;
        }

        #endregion
    }
}
