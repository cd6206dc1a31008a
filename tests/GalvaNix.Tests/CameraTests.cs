using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AJTDefinitions;
using AJTFOV;
using Canon_EOS;
using EDSDKDefs;
using EDSDKLib;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The program's camera class EOS over the stand-in camera (a simulated EOS 60D), and the
    /// field of view of the camera types.
    /// </summary>
    public class CameraTests : IDisposable
    {
        readonly EOS cam = new EOS();
        /// <summary>
        /// Each test instance gets its own folder, and Dispose deletes it with everything the test
        /// downloaded.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "GalvaNix-camera-" + Guid.NewGuid().ToString("N"));

        public CameraTests()
        {
            Directory.CreateDirectory(folder);
            cam.Initialize();
            cam.OpenCamSession();
        }

        public void Dispose()
        {
            cam.SetZoomFit();
            cam.StopLiveView();
            cam.CloseCamSession();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ConnectReadsTheModelAndThePropertyLists()
        {
            string name, body, firmware;
            int[] tv;
            string[] tvTexts, iso, av, quality;
            cam.GetCameraInfos(out name, out body, out firmware);
            cam.GetPropertiesTV((uint)PropertyID.Tv, out tv);
            cam.GetPropertiesStrings((uint)PropertyID.Tv, out tvTexts);
            cam.GetPropertiesStrings((uint)PropertyID.ISOSpeed, out iso);
            cam.GetPropertiesStrings((uint)PropertyID.Av, out av);
            cam.GetPropertiesStrings((uint)PropertyID.ImageQuality, out quality);

            Assert.True(cam.Connected());
            // The form finds the camera type by this name.
            Assert.Equal((int)AJTDefs.Cameratypes.Canon_60D, Array.IndexOf(FOV.GetCamTypes(), name));
            Assert.Equal("1/125", tvTexts[Array.IndexOf(tv, (int)TvDefs.Tv_1_125)]);
            Assert.Contains("Bulb", tvTexts);
            Assert.Contains("1600", iso);
            Assert.Contains("5.6", av);
            Assert.Contains("RAW", quality);
        }

        [Fact]
        public void TvIsSetReadBackAndAnnounced()
        {
            uint tv;
            ManualResetEventSlim changed = new ManualResetEventSlim();
            cam.SetTv((uint)TvDefs.Tv_1_60);
            // The handler is set after the first SetTv, so only the change from 1/60 to 1/125 can
            // set the event.
            cam.SetTvHasChangedHandler(() => changed.Set());
            cam.SetTv((uint)TvDefs.Tv_1_125);

            Assert.Equal("1/125", cam.GetTv(out tv));
            Assert.Equal((uint)TvDefs.Tv_1_125, tv);
            Assert.True(changed.Wait(5000));
        }

        /// <summary>
        /// Shoots and handles the announced picture as the sequence's photo handler does
        /// (AstroToolsForm.CameraEvents.cs): download into the folder, then rename after the sequence's parts.
        /// </summary>
        string ShootAndDownload(Action shoot, string objectName, string tv, string type)
        {
            string saved = null;
            uint focalLength = 0;
            ManualResetEventSlim done = new ManualResetEventSlim();
            void Ready(nint item)
            {
                string file = cam.downloadPhoto(item, folder, "", "", "", "", "", "", "", "", true, (uint)AvDefs.Av_5_6, out focalLength);
                // The date is passed as text and appears unchanged in the file name.
                saved = cam.renamePhoto(folder, file, "24-05-01", "", objectName, tv, "5.6", "400", "", "", "", type, true);
                done.Set();
            }
            cam.SetISO((uint)ISODefs.ISO_400);
            cam.SetImageQuality((uint)ImageQualityDefs.EdsImageQuality_LJF);
            cam.SetSaveTarget((uint)EosProperty.EosSaveTo.EosSaveTo_Host);
            cam.SetCapacity(folder);
            cam.SetPhotoReadyHandler(Ready);
            shoot();
            Assert.True(done.Wait(30000));
            Assert.Equal(50u, focalLength);
            return saved;
        }

        [Fact]
        public void NormalShotEndsInAFileNamedAfterTheSequence()
        {
            cam.SetTv((uint)TvDefs.Tv_1_125);
            string saved = ShootAndDownload(cam.TakePicture, "M31", "1/125", "Light");

            // "1/125" becomes TV{1_125} and "5.6" becomes AV{5_6}. A Light goes into the Lights
            // subfolder and gets the counter _1.
            Assert.Equal(Path.Combine(folder, "Lights", "Light_24-05-01_M31_TV{1_125}_AV{5_6}_ISO{400}_1.JPG"), saved);
            using (Image picture = Image.FromFile(saved))
                Assert.Equal(new Size(5184, 3456), picture.Size);
        }

        [Fact]
        public void BulbShotEndsInAFileNamedAfterTheSequence()
        {
            cam.SetTv((uint)TvDefs.Tv_Bulb);
            string saved = ShootAndDownload(() =>
            {
                cam.BulbStart();
                Thread.Sleep(1000);
                cam.BulbStop();
            }, "", "001", "Dark");

            // With an empty object name, the camera's own IMG_ number takes its place and no
            // counter is appended.
            Assert.Matches(@"[/\\]Darks[/\\]Dark_24-05-01_IMG_\d{4}_TV\{001\}_AV\{5_6\}_ISO\{400\}\.JPG$", saved);
            Assert.True(File.Exists(saved));
        }

        Bitmap NextFrame()
        {
            // The loop tries up to 100 times, 50 ms apart, so it waits about 5 s before giving up.
            for (int i = 0; i < 100; i++)
            {
                Bitmap frame = cam.GetLiveViewImage();
                if (frame != null)
                    return frame;
                Thread.Sleep(50);
            }
            throw new TimeoutException("No live-view frame");
        }

        [Fact]
        public void LiveViewGivesWholeAndZoomedFrames()
        {
            EDSDK.EdsPoint position = new EDSDK.EdsPoint { x = 2000, y = 1500 };
            cam.StartLiveView();
            using (Bitmap whole = NextFrame())
                Assert.Equal(new Size(1056, 704), whole.Size);
            cam.SetZoomPosition(position);
            cam.SetZoom(10);
            // A tenth of the sensor, one sensor pixel to a frame pixel.
            using (Bitmap zoomed = NextFrame())
                Assert.Equal(new Size(518, 345), zoomed.Size);
            // The zoomed frame is 5184 / 10 by 3456 / 10 with fractions dropped, which gives 518
            // by 345. The image position read back must equal the zoom position that was set.
            cam.GetImagePosition(out position);

            Assert.Equal(2000, position.x);
            Assert.Equal(1500, position.y);
        }

        /// <summary>
        /// The brightest pixel of a frame: the peak of a star, which falls as its light spreads.
        /// </summary>
        static int Peak(Bitmap frame)
        {
            using (frame)
            {
                BitmapData data = frame.LockBits(new Rectangle(Point.Empty, frame.Size), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                byte[] pixels = new byte[data.Stride * frame.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                frame.UnlockBits(data);
                return pixels.Max();
            }
        }

        [Fact]
        public void LensDriveBlursTheStarsAndDrivingBackSharpensThem()
        {
            cam.SetAFManualMode();
            cam.StartLiveView();
            int start = Peak(NextFrame());
            // Two big far steps must more than halve the star's peak. Two big near steps must then
            // more than double it again.
            cam.DriveLens((int)DriveLensEvf.Focus_FarBig);
            cam.DriveLens((int)DriveLensEvf.Focus_FarBig);
            int away = Peak(NextFrame());
            cam.DriveLens((int)DriveLensEvf.Focus_NearBig);
            cam.DriveLens((int)DriveLensEvf.Focus_NearBig);
            int back = Peak(NextFrame());

            Assert.True(away < start / 2, "away " + away + ", start " + start);
            Assert.True(back > 2 * away, "back " + back + ", away " + away);
        }

        [Fact]
        public void FieldOfViewOfA60DAt500mm()
        {
            int cam60D = (int)AJTDefs.Cameratypes.Canon_60D;
            EDSDK.EdsSize size;
            FieldOfView fov = FOV.CalculateFoV(cam60D, 500);
            FOV.GetCoordinateSystem(cam60D, out size);

            // At 500 mm, 4.3 µm pixels give 206265 × 0.0043 / 500 ≈ 1.774 arcsec per pixel. 2.555°
            // by 1.707° matches a sensor of about 22.3 × 14.9 mm, since 57.3 × 22.3 / 500 ≈ 2.555.
            Assert.Equal(2.555, fov.FovRectDouble, 3);
            Assert.Equal(1.707, fov.FovDecDouble, 3);
            Assert.Equal(1.774, fov.ResolutionPerPixelDouble, 3);
            Assert.Equal(500, fov.FocalLengthInt);
            Assert.Equal(4.3, FOV.GetChipPixelSize(cam60D));
            Assert.Equal(5184, size.width);
            Assert.Equal(3456, size.height);
        }
    }
}
