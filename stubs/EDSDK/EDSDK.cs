// Stand-in for Canon's EDSDK (the EOS Digital SDK and its C# binding, class EDSDKLib.EDSDK).
// The real SDK drives a camera over USB; this one is a simulated camera, written from the
// calls that the program's own camera class Canon_EOS.EOS makes. It has the binding's shape:
// Eds* functions returning uint error codes, handles as IntPtr, Canon's property ids, commands
// and event codes. The camera itself (one EOS 60D with a 50 mm lens) is in Camera.cs; the
// environment variable GALVANIX_SKY_IMAGE, naming an image file, points it at that picture.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace EDSDKLib
{
    public class EDSDK
    {
        public struct EdsPoint
        {
            public int x;
            public int y;
        }

        public struct EdsSize
        {
            public int width;
            public int height;
        }

        public struct EdsRational
        {
            public int Numerator;
            public uint Denominator;
        }

        public struct EdsPropertyDesc
        {
            public int Form;
            public uint Access;
            public int NumElements;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public int[] PropDesc;
        }

        public struct EdsDirectoryItemInfo
        {
            public ulong Size;
            public int isFolder;
            public uint GroupID;
            public uint Option;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szFileName;
            public uint format;
            public uint dateTime;
        }

        public struct EdsCapacity
        {
            public int NumberOfFreeClusters;
            public int BytesPerSector;
            public int Reset;
        }

        public enum EdsFileCreateDisposition : uint
        {
            CreateNew = 0,
            CreateAlways = 1,
            OpenExisting = 2,
            OpenAlways = 3,
            TruncateExsisting = 4
        }

        public enum EdsAccess : uint
        {
            Read = 0,
            Write = 1,
            ReadWrite = 2
        }

        public delegate uint EdsPropertyEventHandler(uint inEvent, uint inPropertyID, uint inParam, IntPtr inContext);
        public delegate uint EdsObjectEventHandler(uint inEvent, IntPtr inRef, IntPtr inContext);
        public delegate uint EdsStateEventHandler(uint inEvent, uint inParameter, IntPtr inContext);

        public const uint EDS_ERR_OK = 0x00000000;
        public const uint EDS_ERR_NOT_SUPPORTED = 0x00000007;
        public const uint EDS_ERR_INVALID_PARAMETER = 0x00000060;
        public const uint EDS_ERR_INVALID_HANDLE = 0x00000061;
        public const uint EDS_ERR_DEVICE_NOT_FOUND = 0x00000080;
        public const uint EDS_ERR_DEVICE_BUSY = 0x00000081;
        public const uint EDS_ERR_SESSION_NOT_OPEN = 0x00002003;
        public const uint EDS_ERR_OBJECT_NOTREADY = 0x0000A102;

        public const uint PropID_ProductName = 0x00000002;
        public const uint PropID_FirmwareVersion = 0x00000007;
        public const uint PropID_BatteryLevel = 0x00000008;
        public const uint PropID_CFn = 0x00000009;
        public const uint PropID_SaveTo = 0x0000000b;
        public const uint PropID_BodyIDEx = 0x00000015;
        public const uint PropID_ImageQuality = 0x00000100;
        public const uint PropID_AEMode = 0x00000400;
        public const uint PropID_ISOSpeed = 0x00000402;
        public const uint PropID_Av = 0x00000405;
        public const uint PropID_Tv = 0x00000406;
        public const uint PropID_FocalLength = 0x00000409;
        public const uint PropID_Evf_OutputDevice = 0x00000500;
        public const uint PropID_Evf_Zoom = 0x00000507;
        public const uint PropID_Evf_ZoomPosition = 0x00000508;
        public const uint PropID_Evf_ImagePosition = 0x0000050B;

        public const uint CameraCommand_TakePicture = 0x00000000;
        public const uint CameraCommand_BulbStart = 0x00000002;
        public const uint CameraCommand_BulbEnd = 0x00000003;
        public const uint CameraCommand_DoEvfAf = 0x00000102;
        public const uint CameraCommand_DriveLensEvf = 0x00000103;

        public const uint EvfAf_OFF = 0;
        public const uint EvfAf_ON = 1;
        public const uint EvfDriveLens_Near1 = 0x00000001;
        public const uint EvfDriveLens_Far1 = 0x00008001;
        public const uint EvfOutputDevice_PC = 2;
        public const uint EvfZoom_Fit = 1;
        public const uint EdsSaveTo_Host = 2;

        public const uint PropertyEvent_All = 0x00000100;
        public const uint PropertyEvent_PropertyChanged = 0x00000101;
        public const uint ObjectEvent_All = 0x00000200;
        public const uint ObjectEvent_DirItemCreated = 0x00000204;
        public const uint ObjectEvent_DirItemRequestTransfer = 0x00000208;
        public const uint StateEvent_All = 0x00000300;
        public const uint StateEvent_Shutdown = 0x00000301;

        public static uint EdsInitializeSDK()
        {
            Camera.Body.Initialize();
            return EDS_ERR_OK;
        }

        public static uint EdsGetCameraList(out IntPtr outCameraListRef)
        {
            outCameraListRef = Refs.Add(Camera.Body.List());
            return EDS_ERR_OK;
        }

        public static uint EdsGetChildCount(IntPtr inRef, out int outCount)
        {
            Camera[] list = Refs.Get<Camera[]>(inRef);
            outCount = list == null ? 0 : list.Length;
            return list == null ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }

        public static uint EdsGetChildAtIndex(IntPtr inRef, int inIndex, out IntPtr outRef)
        {
            Camera[] list = Refs.Get<Camera[]>(inRef);
            bool found = list != null && inIndex >= 0 && inIndex < list.Length;
            outRef = found ? Refs.Add(list[inIndex]) : IntPtr.Zero;
            return found ? EDS_ERR_OK : EDS_ERR_INVALID_PARAMETER;
        }

        public static uint EdsRelease(IntPtr inRef)
        {
            return Refs.Remove(inRef) ? EDS_ERR_OK : EDS_ERR_INVALID_HANDLE;
        }

        /// <summary>
        /// Runs a call on the camera that a handle stands for.
        /// </summary>
        static uint OnCamera(IntPtr inCameraRef, Func<Camera, uint> call)
        {
            Camera camera = Refs.Get<Camera>(inCameraRef);
            return camera == null ? EDS_ERR_INVALID_HANDLE : call(camera);
        }

        public static uint EdsOpenSession(IntPtr inCameraRef)
        {
            return OnCamera(inCameraRef, camera => camera.OpenSession());
        }

        public static uint EdsCloseSession(IntPtr inCameraRef)
        {
            return OnCamera(inCameraRef, camera => camera.CloseSession());
        }

        /// <summary>
        /// The event kind and inContext are not stored here, so this handler and those of the next
        /// two calls serve every event kind; the SDK registers each handler for the event kind
        /// given and hands inContext back to it on each call.
        /// </summary>
        public static uint EdsSetPropertyEventHandler(IntPtr inCameraRef, uint inEvent, EdsPropertyEventHandler inPropertyEventHandler, IntPtr inContext)
        {
            return OnCamera(inCameraRef, camera => { camera.PropertyEvents = inPropertyEventHandler; return EDS_ERR_OK; });
        }

        public static uint EdsSetObjectEventHandler(IntPtr inCameraRef, uint inEvent, EdsObjectEventHandler inObjectEventHandler, IntPtr inContext)
        {
            return OnCamera(inCameraRef, camera => { camera.ObjectEvents = inObjectEventHandler; return EDS_ERR_OK; });
        }

        public static uint EdsSetCameraStateEventHandler(IntPtr inCameraRef, uint inEvent, EdsStateEventHandler inStateEventHandler, IntPtr inContext)
        {
            return OnCamera(inCameraRef, camera => { camera.StateEvents = inStateEventHandler; return EDS_ERR_OK; });
        }

        public static uint EdsGetPropertyDesc(IntPtr inRef, uint inPropertyID, out EdsPropertyDesc outPropertyDesc)
        {
            int[] values = null;
            uint err = OnCamera(inRef, camera => camera.Allowed(inPropertyID, out values));
            // Only NumElements and PropDesc are filled; Form and Access stay zero, where the SDK
            // reports the form of the list and the property's access.
            outPropertyDesc = new EdsPropertyDesc { PropDesc = new int[128] };
            if (values != null)
            {
                outPropertyDesc.NumElements = values.Length;
                values.CopyTo(outPropertyDesc.PropDesc, 0);
            }
            return err;
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out uint outPropertyData)
        {
            return Read(inRef, inPropertyID, inParam, out outPropertyData);
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out string outPropertyData)
        {
            return Read(inRef, inPropertyID, inParam, out outPropertyData);
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsPoint outPropertyData)
        {
            return Read(inRef, inPropertyID, inParam, out outPropertyData);
        }

        public static uint EdsGetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, out EdsRational outPropertyData)
        {
            return Read(inRef, inPropertyID, inParam, out outPropertyData);
        }

        /// <summary>
        /// A property of a camera, of a live-view frame or of a downloaded picture.
        /// </summary>
        static uint Read<T>(IntPtr inRef, uint propertyId, int param, out T data)
        {
            object value = null;
            uint err = EDS_ERR_INVALID_HANDLE;
            object target = Refs.Get<object>(inRef);
            if (target is Camera)
                err = ((Camera)target).Get(propertyId, param, out value);
            else if (target is EvfImage)
                err = ((EvfImage)target).Get(propertyId, out value);
            else if (target is Picture)
                err = ((Picture)target).Get(propertyId, out value);
            data = err == EDS_ERR_OK ? (T)value : default(T);
            return err;
        }

        public static uint EdsSetPropertyData(IntPtr inRef, uint inPropertyID, int inParam, int inPropertySize, object inPropertyData)
        {
            // inPropertySize is ignored here, while the SDK uses it to know how many bytes of the
            // value to send.
            return OnCamera(inRef, camera => camera.Set(inPropertyID, inParam, inPropertyData));
        }

        public static uint EdsSendCommand(IntPtr inCameraRef, uint inCommand, int inParam)
        {
            return OnCamera(inCameraRef, camera => camera.Command(inCommand, inParam));
        }

        public static uint EdsSetCapacity(IntPtr inCameraRef, EdsCapacity inCapacity)
        {
            return OnCamera(inCameraRef, camera => camera.SetCapacity(inCapacity));
        }

        public static uint EdsGetDirectoryItemInfo(IntPtr inDirItemRef, out EdsDirectoryItemInfo outDirItemInfo)
        {
            Picture picture = Refs.Get<Picture>(inDirItemRef);
            // Only Size and szFileName are set; isFolder, GroupID, Option, format and dateTime
            // stay zero, where the SDK fills them from the item on the camera.
            outDirItemInfo = new EdsDirectoryItemInfo();
            if (picture == null)
                return EDS_ERR_INVALID_HANDLE;
            outDirItemInfo.Size = (ulong)picture.Data.Length;
            outDirItemInfo.szFileName = picture.Name;
            return EDS_ERR_OK;
        }

        public static uint EdsCreateFileStream(string inFileName, EdsFileCreateDisposition inCreateDisposition, EdsAccess inDesiredAccess, out IntPtr outStream)
        {
            // The disposition and access are ignored: the file is always created or truncated and
            // opened for reading and writing, where the SDK follows them, so OpenExisting would
            // open a file that is already there.
            outStream = Refs.Add(new SdkStream { File = new FileStream(inFileName, FileMode.Create, FileAccess.ReadWrite) });
            return EDS_ERR_OK;
        }

        public static uint EdsCreateMemoryStream(ulong inBufferSize, out IntPtr outStream)
        {
            // inBufferSize is ignored and the stream grows as it is written, where the SDK
            // allocates a buffer of the size asked for.
            outStream = Refs.Add(new SdkStream { File = new MemoryStream() });
            return EDS_ERR_OK;
        }

        public static uint EdsDownload(IntPtr inDirItemRef, ulong inReadSize, IntPtr outStream)
        {
            Picture picture = Refs.Get<Picture>(inDirItemRef);
            SdkStream stream = Refs.Get<SdkStream>(outStream);
            if (picture == null || stream == null)
                return EDS_ERR_INVALID_HANDLE;
            stream.File.Write(picture.Data, 0, (int)Math.Min(inReadSize, (ulong)picture.Data.Length));
            stream.Picture = picture;
            return EDS_ERR_OK;
        }

        public static uint EdsDownloadComplete(IntPtr inDirItemRef)
        {
            // Only the handle is checked; nothing on the simulated camera changes, while the SDK
            // uses this call to end the transfer on the camera's side.
            return Refs.Get<Picture>(inDirItemRef) == null ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }

        /// <summary>
        /// The picture in a stream that a download wrote, for reading its properties.
        /// </summary>
        public static uint EdsCreateImageRef(IntPtr inStreamRef, out IntPtr outImageRef)
        {
            SdkStream stream = Refs.Get<SdkStream>(inStreamRef);
            outImageRef = stream == null || stream.Picture == null ? IntPtr.Zero : Refs.Add(stream.Picture);
            return outImageRef == IntPtr.Zero ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }

        public static uint EdsCreateEvfImageRef(IntPtr inStreamRef, out IntPtr outEvfImageRef)
        {
            SdkStream stream = Refs.Get<SdkStream>(inStreamRef);
            outEvfImageRef = stream == null ? IntPtr.Zero : Refs.Add(new EvfImage { Stream = stream });
            return stream == null ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }

        /// <summary>
        /// Writes the camera's current live-view frame (JPEG) into the frame's stream.
        /// </summary>
        public static uint EdsDownloadEvfImage(IntPtr inCameraRef, IntPtr inEvfImageRef)
        {
            EvfImage frame = Refs.Get<EvfImage>(inEvfImageRef);
            return frame == null ? EDS_ERR_INVALID_HANDLE : OnCamera(inCameraRef, camera => camera.DownloadEvf(frame));
        }

        public static uint EdsGetPointer(IntPtr inStreamRef, out IntPtr outPointer)
        {
            SdkStream stream = Refs.Get<SdkStream>(inStreamRef);
            outPointer = stream == null ? IntPtr.Zero : stream.Pointer();
            return stream == null ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }

        public static uint EdsGetLength(IntPtr inStreamRef, out ulong outLength)
        {
            SdkStream stream = Refs.Get<SdkStream>(inStreamRef);
            outLength = stream == null ? 0 : (ulong)stream.File.Length;
            return stream == null ? EDS_ERR_INVALID_HANDLE : EDS_ERR_OK;
        }
    }
}
