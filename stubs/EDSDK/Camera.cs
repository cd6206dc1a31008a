// The simulated camera behind the stand-in for Canon's EDSDK (EDSDK.cs): one Canon EOS 60D with
// an EF 50 mm lens. It keeps its properties with their allowed values, runs the commands (shots,
// bulb, lens drive, live-view AF), delivers property, object and state events to the handlers
// registered with it, and renders what its sensor sees: a star field whose stars blur as the lens
// is driven away from its best focus position (500) and sharpen as it comes back. The lens starts
// 30 steps beyond that position; a small drive step moves it 2, a medium one 10, a big one 40.
// Where the environment variable GALVANIX_SKY_IMAGE names an image file, the camera sees that
// picture instead, blurred by the lens the same way. Its battery runs down by 1 % per minute of
// live view or exposure; at 0 % the camera closes the session and sends the shutdown event, and
// the next camera list finds it with a fresh battery. A 300D/350D bulb cable on LPT1 or LPT2 (the
// InpOut stand-in's data registers) opens its shutter while it holds any data pin.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace EDSDKLib
{
    /// <summary>
    /// The objects that the SDK's handles stand for.
    /// </summary>
    internal static class Refs
    {
        static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
        static long last = 0x1000;

        internal static IntPtr Add(object target)
        {
            lock (objects)
            {
                IntPtr handle = new IntPtr(++last);
                objects[handle] = target;
                return handle;
            }
        }

        internal static T Get<T>(IntPtr handle) where T : class
        {
            object target;
            lock (objects)
                objects.TryGetValue(handle, out target);
            return target as T;
        }

        internal static bool Remove(IntPtr handle)
        {
            object target;
            lock (objects)
            {
                if (!objects.TryGetValue(handle, out target))
                    return false;
                objects.Remove(handle);
            }
            (target as IDisposable)?.Dispose();
            return true;
        }
    }

    /// <summary>
    /// A file or memory stream of the SDK, with the picture that a download wrote into it.
    /// </summary>
    internal sealed class SdkStream : IDisposable
    {
        internal Stream File;
        internal Picture Picture;
        IntPtr copy;

        internal IntPtr Pointer()
        {
            byte[] bytes = ((MemoryStream)File).ToArray();
            if (copy != IntPtr.Zero)
                Marshal.FreeHGlobal(copy);
            copy = Marshal.AllocHGlobal(Math.Max(bytes.Length, 1));
            Marshal.Copy(bytes, 0, copy, bytes.Length);
            return copy;
        }

        public void Dispose()
        {
            File.Dispose();
            if (copy != IntPtr.Zero)
                Marshal.FreeHGlobal(copy);
            copy = IntPtr.Zero;
        }
    }

    /// <summary>
    /// A picture on the camera: a directory item to download, and the image read from it.
    /// </summary>
    internal sealed class Picture
    {
        internal string Name;
        internal byte[] Data;
        internal int FocalLength;

        internal uint Get(uint propertyId, out object value)
        {
            value = new EDSDK.EdsRational { Numerator = FocalLength, Denominator = 1 };
            return propertyId == EDSDK.PropID_FocalLength ? EDSDK.EDS_ERR_OK : EDSDK.EDS_ERR_NOT_SUPPORTED;
        }
    }

    /// <summary>
    /// A live-view frame: its JPEG goes into the stream, its zoom and image position stay here.
    /// </summary>
    internal sealed class EvfImage
    {
        internal SdkStream Stream;
        internal EDSDK.EdsPoint ZoomPosition;
        internal EDSDK.EdsPoint ImagePosition;

        internal uint Get(uint propertyId, out object value)
        {
            value = propertyId == EDSDK.PropID_Evf_ZoomPosition ? ZoomPosition : ImagePosition;
            return propertyId == EDSDK.PropID_Evf_ZoomPosition || propertyId == EDSDK.PropID_Evf_ImagePosition
                ? EDSDK.EDS_ERR_OK : EDSDK.EDS_ERR_NOT_SUPPORTED;
        }
    }

    internal sealed class Camera
    {
        // Holds the last file number from one start to the next, as the camera keeps it; set
        // before Body, whose constructor reads it.
        static readonly string pictureNumberFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EDSDK-FileNumber.txt");
        internal static readonly Camera Body = new Camera();

        internal const int SensorWidth = 5184, SensorHeight = 3456;
        const int EvfWidth = 1056, EvfHeight = 704;
        const int BestFocus = 500, LensEnd = 1000, FocalLength = 50;
        const int NoiseReductionCfn = 0x201, MirrorLockCfn = 0x60F;

        internal EDSDK.EdsPropertyEventHandler PropertyEvents;
        internal EDSDK.EdsObjectEventHandler ObjectEvents;
        internal EDSDK.EdsStateEventHandler StateEvents;

        readonly object sync = new object();
        readonly Dictionary<long, uint> values = new Dictionary<long, uint>();
        readonly Dictionary<long, int[]> allowed = new Dictionary<long, int[]>();
        readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        SynchronizationContext context;
        Timer battery, cable;
        bool open, exposing, cableBulb, cableHeld, mirrorUp;
        int lens = BestFocus + 30, pictureNumber, busySeconds;
        DateTime liveViewSince, bulbSince;
        EDSDK.EdsPoint zoomPosition;

        Camera()
        {
            Allow(EDSDK.PropID_Tv, 0, 0x38, Steps(0x10, 0xa0, new[] { 0x0c }));
            Allow(EDSDK.PropID_Av, 0, 0x30, Steps(0x18, 0x50, new[] { 0x14 }));
            Allow(EDSDK.PropID_ISOSpeed, 0, 0x58, new[] { 0x00, 0x48, 0x4b, 0x4d, 0x50, 0x53, 0x55, 0x58, 0x5b, 0x5d, 0x60, 0x63, 0x65, 0x68, 0x70, 0x78, 0x80 });
            Allow(EDSDK.PropID_ImageQuality, 0, 0x0013ff0f, new[] { 0x0013ff0f, 0x0012ff0f, 0x0113ff0f, 0x0112ff0f, 0x0213ff0f, 0x0212ff0f, 0x0064ff0f, 0x0164ff0f, 0x0264ff0f, 0x00640013 });
            Allow(EDSDK.PropID_AEMode, 0, 3, new[] { 0, 1, 2, 3, 4 });
            Allow(EDSDK.PropID_SaveTo, 0, 1, new[] { 1, 2, 3 });
            Allow(EDSDK.PropID_Evf_OutputDevice, 0, 0, new[] { 0, 1, 2, 3 });
            Allow(EDSDK.PropID_Evf_Zoom, 0, 1, new[] { 1, 5, 10 });
            Allow(EDSDK.PropID_CFn, NoiseReductionCfn, 0, new[] { 0, 1, 2 });
            Allow(EDSDK.PropID_CFn, MirrorLockCfn, 0, new[] { 0, 1 });
            values[Key(EDSDK.PropID_BatteryLevel, 0)] = 100;
            if (File.Exists(pictureNumberFile))
                int.TryParse(File.ReadAllText(pictureNumberFile), out pictureNumber);
            new Thread(() =>
            {
                foreach (Action delivery in events.GetConsumingEnumerable())
                    delivery();
            }) { IsBackground = true, Name = "EDSDK events" }.Start();
        }

        static long Key(uint propertyId, int param)
        {
            return ((long)propertyId << 32) | (uint)param;
        }

        void Allow(uint propertyId, int param, uint value, int[] list)
        {
            values[Key(propertyId, param)] = value;
            allowed[Key(propertyId, param)] = list;
        }

        /// <summary>
        /// The codes of the first list, then every third of a stop (codes +0, +3, +5 of each full
        /// stop of 8) from first to last.
        /// </summary>
        static int[] Steps(int first, int last, int[] before)
        {
            List<int> list = new List<int>(before);
            for (int stop = first; stop <= last; stop += 8)
                foreach (int third in new[] { 0, 3, 5 })
                    if (stop + third <= last)
                        list.Add(stop + third);
            return list.ToArray();
        }

        /// <summary>
        /// Events are delivered like the real SDK's: through the message loop of the thread that
        /// initialised the SDK where it has one, else in order on the SDK's own thread.
        /// </summary>
        internal void Initialize()
        {
            context = SynchronizationContext.Current;
        }

        void Raise(Action delivery)
        {
            SynchronizationContext target = context;
            events.Add(() =>
            {
                if (target != null)
                    target.Post(_ => delivery(), null);
                else
                    delivery();
            });
        }

        void RaisePropertyChanged(uint propertyId, int param)
        {
            EDSDK.EdsPropertyEventHandler handler = PropertyEvents;
            Raise(() => handler?.Invoke(EDSDK.PropertyEvent_PropertyChanged, propertyId, (uint)param, IntPtr.Zero));
        }

        internal Camera[] List()
        {
            lock (sync)
                if (values[Key(EDSDK.PropID_BatteryLevel, 0)] == 0)
                    values[Key(EDSDK.PropID_BatteryLevel, 0)] = 100;
            return new[] { this };
        }

        internal uint OpenSession()
        {
            lock (sync)
            {
                open = true;
                if (battery == null)
                    battery = new Timer(_ => Drain(), null, 1000, 1000);
                if (cable == null)
                    cable = new Timer(_ => FollowCable(), null, 10, 10);
            }
            return EDSDK.EDS_ERR_OK;
        }

        internal uint CloseSession()
        {
            lock (sync)
            {
                if (!open)
                    return EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                open = false;
                values[Key(EDSDK.PropID_Evf_OutputDevice, 0)] = 0;
            }
            return EDSDK.EDS_ERR_OK;
        }

        [DllImport("libinpout32.so")]
        static extern short Inp32(short address);

        /// <summary>
        /// The 300D/350D bulb cable on the parallel port (the data registers of LPT1 and LPT2 in
        /// the InpOut stand-in): while any data pin is held the shutter is open, as in the
        /// camera's own bulb, and when it drops the picture is delivered as that bulb's. With the
        /// mirror lockup custom function on, a press that finds the mirror down only raises it.
        /// </summary>
        void FollowCable()
        {
            bool held = Inp32(0x378) != 0 || Inp32(0x278) != 0;
            lock (sync)
            {
                bool pressed = held && !cableHeld;
                cableHeld = held;
                if (pressed && open && !exposing)
                {
                    if (Value(EDSDK.PropID_CFn, MirrorLockCfn) != 0 && !mirrorUp)
                    {
                        mirrorUp = true;
                        return;
                    }
                    mirrorUp = false;
                    exposing = cableBulb = true;
                    bulbSince = DateTime.Now;
                }
                else if (!held && cableBulb)
                {
                    cableBulb = false;
                    Develop((DateTime.Now - bulbSince).TotalSeconds, 0);
                }
            }
        }

        bool LiveView
        {
            get { return values[Key(EDSDK.PropID_Evf_OutputDevice, 0)] != 0; }
        }

        void Drain()
        {
            lock (sync)
            {
                if (!open || !(LiveView || exposing) || ++busySeconds % 60 != 0)
                    return;
                long key = Key(EDSDK.PropID_BatteryLevel, 0);
                values[key]--;
                RaisePropertyChanged(EDSDK.PropID_BatteryLevel, 0);
                if (values[key] > 0)
                    return;
                open = false;
                values[Key(EDSDK.PropID_Evf_OutputDevice, 0)] = 0;
                EDSDK.EdsStateEventHandler handler = StateEvents;
                Raise(() => handler?.Invoke(EDSDK.StateEvent_Shutdown, 0, IntPtr.Zero));
            }
        }

        internal uint Get(uint propertyId, int param, out object value)
        {
            lock (sync)
            {
                value = null;
                if (!open)
                    return EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                switch (propertyId)
                {
                    case EDSDK.PropID_ProductName:
                        value = "Canon EOS 60D";
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.PropID_BodyIDEx:
                        value = "0370212345";
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.PropID_FirmwareVersion:
                        value = "1.1.1";
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.PropID_Evf_ZoomPosition:
                        value = zoomPosition;
                        return EDSDK.EDS_ERR_OK;
                }
                uint stored;
                if (!values.TryGetValue(Key(propertyId, param), out stored))
                    return EDSDK.EDS_ERR_NOT_SUPPORTED;
                value = stored;
                return EDSDK.EDS_ERR_OK;
            }
        }

        internal uint Allowed(uint propertyId, out int[] list)
        {
            lock (sync)
            {
                allowed.TryGetValue(Key(propertyId, 0), out list);
                return !open ? EDSDK.EDS_ERR_SESSION_NOT_OPEN : EDSDK.EDS_ERR_OK;
            }
        }

        internal uint Set(uint propertyId, int param, object data)
        {
            lock (sync)
            {
                if (!open)
                    return EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                if (data is EDSDK.EdsPoint && propertyId == EDSDK.PropID_Evf_ZoomPosition)
                {
                    EDSDK.EdsPoint point = (EDSDK.EdsPoint)data;
                    zoomPosition.x = Math.Max(0, Math.Min(point.x, SensorWidth - 1));
                    zoomPosition.y = Math.Max(0, Math.Min(point.y, SensorHeight - 1));
                    RaisePropertyChanged(propertyId, param);
                    return EDSDK.EDS_ERR_OK;
                }
                int[] list;
                if (!allowed.TryGetValue(Key(propertyId, param), out list))
                    return EDSDK.EDS_ERR_NOT_SUPPORTED;
                uint value = data is int ? (uint)(int)data : (uint)data;
                if (Array.IndexOf(list, (int)value) < 0)
                    return EDSDK.EDS_ERR_INVALID_PARAMETER;
                if (propertyId == EDSDK.PropID_Evf_OutputDevice && value != 0 && !LiveView)
                    liveViewSince = DateTime.Now;
                if (values[Key(propertyId, param)] != value)
                {
                    values[Key(propertyId, param)] = value;
                    RaisePropertyChanged(propertyId, param);
                }
                return EDSDK.EDS_ERR_OK;
            }
        }

        internal uint SetCapacity(EDSDK.EdsCapacity capacity)
        {
            lock (sync)
                return open ? EDSDK.EDS_ERR_OK : EDSDK.EDS_ERR_SESSION_NOT_OPEN;
        }

        uint Value(uint propertyId, int param = 0)
        {
            return values[Key(propertyId, param)];
        }

        bool Bulb
        {
            get { return Value(EDSDK.PropID_Tv) == 0x0c || Value(EDSDK.PropID_AEMode) == 4; }
        }

        internal uint Command(uint command, int param)
        {
            lock (sync)
            {
                if (!open)
                    return EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                switch (command)
                {
                    case EDSDK.CameraCommand_TakePicture:
                        if (exposing || Bulb)
                            return exposing ? EDSDK.EDS_ERR_DEVICE_BUSY : EDSDK.EDS_ERR_NOT_SUPPORTED;
                        // Canon's Tv codes: 0x38 is 1 s, each 8 more halve the time.
                        double seconds = Math.Pow(2, (0x38 - (int)Value(EDSDK.PropID_Tv)) / 8.0);
                        Develop(seconds, seconds);
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.CameraCommand_BulbStart:
                        if (exposing || !Bulb)
                            return exposing ? EDSDK.EDS_ERR_DEVICE_BUSY : EDSDK.EDS_ERR_NOT_SUPPORTED;
                        exposing = true;
                        bulbSince = DateTime.Now;
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.CameraCommand_BulbEnd:
                        if (!exposing || !Bulb)
                            return EDSDK.EDS_ERR_NOT_SUPPORTED;
                        Develop((DateTime.Now - bulbSince).TotalSeconds, 0);
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.CameraCommand_DriveLensEvf:
                        int step = new[] { 0, 2, 10, 40 }[param & 3];
                        lens = Math.Max(0, Math.Min(LensEnd, lens + ((param & 0x8000) != 0 ? step : -step)));
                        return EDSDK.EDS_ERR_OK;
                    case EDSDK.CameraCommand_DoEvfAf:
                        if (param == EDSDK.EvfAf_ON && LiveView)
                            lens = BestFocus;
                        return EDSDK.EDS_ERR_OK;
                }
                return EDSDK.EDS_ERR_NOT_SUPPORTED;
            }
        }

        /// <summary>
        /// Ends an exposure of the given seconds after a wait: the rest of a timed exposure, then
        /// the dark frame of long-exposure noise reduction (C.Fn II-1 on, or auto from 1 s); then
        /// announces the new file.
        /// </summary>
        void Develop(double seconds, double wait)
        {
            exposing = true;
            uint noiseReduction = Value(EDSDK.PropID_CFn, NoiseReductionCfn);
            if (noiseReduction == 2 || (noiseReduction == 1 && seconds >= 1))
                wait += seconds;
            int iso = Value(EDSDK.PropID_ISOSpeed) == 0 ? 400 : (int)(100 * Math.Pow(2, ((int)Value(EDSDK.PropID_ISOSpeed) - 0x48) / 8.0));
            uint quality = Value(EDSDK.PropID_ImageQuality);
            bool raw = (quality & 0x00ff0000) == 0x00640000;
            int focus = lens;
            new Thread(() =>
            {
                Thread.Sleep(TimeSpan.FromSeconds(wait));
                Picture picture = new Picture { FocalLength = FocalLength };
                using (Bitmap image = Sky.Render(SensorWidth, SensorHeight, new Rectangle(0, 0, SensorWidth, SensorHeight), Defocus(focus), seconds * iso / 800))
                using (MemoryStream file = new MemoryStream())
                {
                    image.Save(file, raw ? ImageFormat.Tiff : ImageFormat.Jpeg);
                    picture.Data = file.ToArray();
                }
                lock (sync)
                {
                    exposing = false;
                    picture.Name = "IMG_" + (++pictureNumber % 10000).ToString("0000") + (raw ? ".CR2" : ".JPG");
                    File.WriteAllText(pictureNumberFile, pictureNumber.ToString());
                    uint saveTo = Value(EDSDK.PropID_SaveTo);
                    IntPtr item = Refs.Add(picture);
                    EDSDK.EdsObjectEventHandler handler = ObjectEvents;
                    uint announce = (saveTo & EDSDK.EdsSaveTo_Host) != 0 ? EDSDK.ObjectEvent_DirItemRequestTransfer : EDSDK.ObjectEvent_DirItemCreated;
                    Raise(() => handler?.Invoke(announce, item, IntPtr.Zero));
                }
            }) { IsBackground = true, Name = "EDSDK exposure" }.Start();
        }

        /// <summary>
        /// Blur of a star, in sensor pixels, from the lens's distance to best focus.
        /// </summary>
        static double Defocus(int lensPosition)
        {
            return 0.12 * Math.Abs(lensPosition - BestFocus);
        }

        /// <summary>
        /// A live-view frame: the whole sensor, or when zoomed (5 or 10) the part of it at the
        /// zoom position, 1/zoom of its width and height, one sensor pixel to a frame pixel (at
        /// 10, about the size of the program's view). The camera needs a moment
        /// after live view starts before it has frames.
        /// </summary>
        internal uint DownloadEvf(EvfImage frame)
        {
            Rectangle region;
            Size size = new Size(EvfWidth, EvfHeight);
            int focus;
            lock (sync)
            {
                if (!open)
                    return EDSDK.EDS_ERR_SESSION_NOT_OPEN;
                if (!LiveView || (DateTime.Now - liveViewSince).TotalMilliseconds < 300)
                    return EDSDK.EDS_ERR_OBJECT_NOTREADY;
                uint zoom = Value(EDSDK.PropID_Evf_Zoom);
                region = new Rectangle(0, 0, SensorWidth, SensorHeight);
                if (zoom != EDSDK.EvfZoom_Fit)
                {
                    int width = SensorWidth / (int)zoom, height = SensorHeight / (int)zoom;
                    region = new Rectangle(Math.Min(zoomPosition.x, SensorWidth - width), Math.Min(zoomPosition.y, SensorHeight - height), width, height);
                    frame.ZoomPosition.x = region.X;
                    frame.ZoomPosition.y = region.Y;
                    size = region.Size;
                }
                else
                    frame.ZoomPosition = zoomPosition;
                frame.ImagePosition.x = region.X;
                frame.ImagePosition.y = region.Y;
                focus = lens;
            }
            using (Bitmap image = Sky.Render(size.Width, size.Height, region, Defocus(focus), 1))
                image.Save(frame.Stream.File, ImageFormat.Jpeg);
            return EDSDK.EDS_ERR_OK;
        }
    }

    /// <summary>
    /// What the sensor sees of the sky: fixed stars, or the picture that GALVANIX_SKY_IMAGE names,
    /// spread over the sensor.
    /// </summary>
    internal static class Sky
    {
        struct Star
        {
            public double X, Y, Flux;
        }

        static readonly Star[] stars = MakeStars();
        static readonly object pictureLock = new object();
        static string picturePath;
        static Bitmap picture;

        /// <summary>
        /// 900 stars on the sensor, more of them faint than bright, magnitudes down to 7; the
        /// flux of a star is the sum of its pixels at gain 1.
        /// </summary>
        static Star[] MakeStars()
        {
            Random random = new Random(2011);
            Star[] list = new Star[900];
            for (int i = 0; i < list.Length; i++)
            {
                double magnitude = Math.Max(0, 7 + Math.Log(1 - random.NextDouble()) / 0.69);
                list[i].X = random.NextDouble() * Camera.SensorWidth;
                list[i].Y = random.NextDouble() * Camera.SensorHeight;
                list[i].Flux = 30000 * Math.Pow(10, -0.4 * magnitude);
            }
            return list;
        }

        /// <summary>
        /// The region of the sensor (sensor pixels) as an image of the given size, blurred by the
        /// lens's defocus (sensor pixels); gain scales the starlight of an exposure.
        /// </summary>
        internal static Bitmap Render(int width, int height, Rectangle region, double defocus, double gain)
        {
            string path = Environment.GetEnvironmentVariable("GALVANIX_SKY_IMAGE");
            if (string.IsNullOrEmpty(path))
                return Stars(width, height, region, defocus, gain);
            lock (pictureLock)
            {
                if (path != picturePath)
                {
                    picture?.Dispose();
                    picture = new Bitmap(path);
                    picturePath = path;
                }
                return Picture(width, height, region, defocus);
            }
        }

        static Bitmap Stars(int width, int height, Rectangle region, double defocus, double gain)
        {
            double scale = (double)width / region.Width;
            float[] light = new float[width * height];
            Random random = new Random();
            float background = (float)Math.Min(200, 6 + 4 * gain), noise = (float)(2 + Math.Sqrt(gain));
            for (int i = 0; i < light.Length; i++)
                light[i] = background + noise * (float)(random.NextDouble() * 2 - 1);
            // A star is a Gaussian of 1 sensor pixel (the seeing) widened by the defocus.
            double sigma = Math.Max(Math.Sqrt(1 + defocus * defocus) * scale, 0.5);
            int reach = (int)Math.Ceiling(3 * sigma);
            double norm = gain * scale * scale / (2 * Math.PI * sigma * sigma);
            foreach (Star star in stars)
            {
                double cx = (star.X - region.X) * scale, cy = (star.Y - region.Y) * scale;
                if (cx < -reach || cy < -reach || cx > width + reach || cy > height + reach)
                    continue;
                double peak = star.Flux * norm;
                for (int y = Math.Max(0, (int)cy - reach); y <= Math.Min(height - 1, (int)cy + reach); y++)
                    for (int x = Math.Max(0, (int)cx - reach); x <= Math.Min(width - 1, (int)cx + reach); x++)
                        light[y * width + x] += (float)(peak * Math.Exp(-((x - cx) * (x - cx) + (y - cy) * (y - cy)) / (2 * sigma * sigma)));
            }
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            byte[] pixels = new byte[data.Stride * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    byte level = (byte)Math.Min(255f, Math.Max(0f, light[y * width + x]));
                    int at = y * data.Stride + 3 * x;
                    pixels[at] = pixels[at + 1] = pixels[at + 2] = level;
                }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            image.UnlockBits(data);
            return image;
        }

        static Bitmap Picture(int width, int height, Rectangle region, double defocus)
        {
            Bitmap image = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            float fx = (float)picture.Width / Camera.SensorWidth, fy = (float)picture.Height / Camera.SensorHeight;
            using (Graphics g = Graphics.FromImage(image))
                g.DrawImage(picture, new RectangleF(0, 0, width, height), new RectangleF(region.X * fx, region.Y * fy, region.Width * fx, region.Height * fy), GraphicsUnit.Pixel);
            int radius = (int)Math.Round(defocus * width / region.Width);
            if (radius == 0)
                return image;
            BitmapData data = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            byte[] pixels = new byte[data.Stride * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            // Three box blurs along the rows and the columns come close to a Gaussian.
            for (int pass = 0; pass < 3; pass++)
            {
                BoxBlur(pixels, width, height, 3, data.Stride, radius);
                BoxBlur(pixels, height, width, data.Stride, 3, radius);
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            image.UnlockBits(data);
            return image;
        }

        /// <summary>
        /// Averages each colour over 2 * radius + 1 neighbours along lines of count samples, step
        /// bytes apart; the lines start lineStep bytes apart.
        /// </summary>
        static void BoxBlur(byte[] pixels, int count, int lines, int step, int lineStep, int radius)
        {
            int[] line = new int[count];
            for (int l = 0; l < lines; l++)
                for (int colour = 0; colour < 3; colour++)
                {
                    int start = l * lineStep + colour, sum = 0;
                    for (int i = 0; i < count; i++)
                        line[i] = pixels[start + i * step];
                    for (int i = -radius; i <= radius; i++)
                        sum += line[Math.Max(0, Math.Min(count - 1, i))];
                    for (int i = 0; i < count; i++)
                    {
                        pixels[start + i * step] = (byte)(sum / (2 * radius + 1));
                        sum += line[Math.Min(count - 1, i + radius + 1)] - line[Math.Max(0, i - radius)];
                    }
                }
        }
    }
}
