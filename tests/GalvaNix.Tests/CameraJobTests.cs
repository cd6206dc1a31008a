using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using AJTDefinitions;
using Canon_EOS;
using EDSDKDefs;
using EDSDKLib;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The camera jobs J2-J9 through the main window as Program starts it, over the stand-in
    /// camera (a simulated EOS 60D): each test presses Connect and leaves the camera with its
    /// first values, disconnected.
    /// </summary>
    [Collection("Form")]
    public class CameraJobTests : IDisposable
    {
        readonly FormFixture app;
        readonly string folder = Path.Combine(Path.GetTempPath(), "galvanix-shots-" + Guid.NewGuid().ToString("N"));

        public CameraJobTests(FormFixture app)
        {
            this.app = app;
            // The buttons act only on the tab shown, as for the user: the jobs begin on Live View.
            app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedIndex = 0);
        }

        public void Dispose()
        {
            app.Answer = text => DialogResult.OK;
            app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedIndex = 0);
            if (Get<bool>("autofocusingRunning"))
                app.Call("button_Autofocus_Click", null, EventArgs.Empty);
            if (Status() != AJTDefs.AstroToolsStatus.Disconnected)
            {
                if (Get<bool>("zoomActive"))
                    Click("button_Zoom");
                if (Status() == AJTDefs.AstroToolsStatus.LiveView)
                    Click("button_LiveView");
                app.WaitFor(() => !app.Field<bool>("LVThreadRunning"));
                foreach (var value in new[] { (EDSDK.PropID_AEMode, 3u), (EDSDK.PropID_Tv, 0x38u), (EDSDK.PropID_Av, 0x30u), (EDSDK.PropID_ISOSpeed, 0x58u), (EDSDK.PropID_ImageQuality, 0x0013ff0fu) })
                    SetOnCamera(value.Item1, value.Item2);
                Click("button_ConnectEOS");
            }
            app.Run(() =>
            {
                app.Control<ComboBox>("comboBox_ParPin").SelectedIndex = 0;
                app.Control<RadioButton>("radioButton_serPar_None").Checked = true;
                app.Control<CheckBox>("checkBox_checkLowBattery").Checked = false;
                app.Control<CheckBox>("checkBox_Debug").Checked = false;
                app.Control<TextBox>("textBox_SIS_RootFolder").Text = Properties.Settings.Default.SIS_Path = "";
            });
            app.SetField("lowBatteryLevel", Properties.Settings.Default.LowBatteryLevel);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        AJTDefs.AstroToolsStatus Status() => app.Run(() => app.Form.StatusAstroTools);

        void Click(string button, int times = 1)
        {
            for (int i = 0; i < times; i++)
                app.Run(() => app.Control<Button>(button).PerformClick());
        }

        T Get<T>(string field) => app.Run(() => app.Field<T>(field));

        string Text(string control) => app.Run(() => app.Control<Control>(control).Text);

        string[] Items(string combo) => app.Run(() => app.Control<ComboBox>(combo).Items.Cast<object>().Select(i => i.ToString()).ToArray());

        void Choose(string combo, object item) => app.Run(() => app.Control<ComboBox>(combo).SelectedItem = item);

        Bitmap View() => app.Run(() => new Bitmap(app.Control<PictureBox>("pictureBox_LiveView").Image));

        bool WaitForNewView()
        {
            Image shown = app.Run(() => app.Control<PictureBox>("pictureBox_LiveView").Image);
            return app.WaitFor(() => app.Control<PictureBox>("pictureBox_LiveView").Image != shown, 5);
        }

        void Connect()
        {
            Click("button_ConnectEOS");
            Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Connected));
        }

        void StartLiveView(bool zoom = false)
        {
            Bitmap before = Get<Bitmap>("lastLVImage");
            Click("button_LiveView");
            Assert.True(app.WaitFor(() => app.Field<Bitmap>("lastLVImage") != before && app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.LiveView));
            if (!zoom)
                return;
            // On the brightest star of the whole view, as its user zooms (the zoom frame is white),
            // once the camera's frames show the sky.
            Point star = Point.Empty;
            Assert.True(app.WaitFor(() => { Bitmap view = View(); star = Brightest(view, 255); return view.GetPixel(star.X, star.Y).R > 100; }, 5));
            Mouse(star.X, star.Y);
            Click("button_Zoom");
            Assert.True(app.WaitFor(() => ReadOnCamera(EDSDK.PropID_Evf_Zoom) == 10));
        }

        /// <summary>
        /// Runs an SDK call on the camera itself, beside the program's session, as its dial or
        /// its own events would.
        /// </summary>
        static uint OnCamera(Func<IntPtr, uint> call)
        {
            IntPtr list, camera;
            EDSDK.EdsGetCameraList(out list);
            EDSDK.EdsGetChildAtIndex(list, 0, out camera);
            uint result = call(camera);
            EDSDK.EdsRelease(camera);
            EDSDK.EdsRelease(list);
            return result;
        }

        static uint ReadOnCamera(uint propertyId)
        {
            uint value = 0;
            OnCamera(camera => EDSDK.EdsGetPropertyData(camera, propertyId, 0, out value));
            return value;
        }

        static void SetOnCamera(uint propertyId, uint value, int param = 0) => OnCamera(camera => EDSDK.EdsSetPropertyData(camera, propertyId, param, 4, value));

        /// <summary>
        /// Where the stand-in camera's lens stands; its best focus is 500.
        /// </summary>
        static int Lens()
        {
            Type camera = typeof(EDSDK).Assembly.GetType("EDSDKLib.Camera");
            return (int)camera.GetField("lens", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(camera.GetField("Body", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
        }

        void Mouse(int x, int y)
        {
            app.Run(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(app.Control<PictureBox>("pictureBox_LiveView"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) }));
        }

        void Scroll(string trackBar, int value)
        {
            app.Run(() =>
            {
                TrackBar bar = app.Control<TrackBar>(trackBar);
                bar.Value = value;
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>
        /// The brightest grey pixel of a picture (overlays are coloured), away from its border.
        /// </summary>
        static Point Brightest(Bitmap p, int below = 256, int border = 40) => (from y in Enumerable.Range(border, p.Height - 2 * border) from x in Enumerable.Range(border, p.Width - 2 * border)
                                             let c = p.GetPixel(x, y) where c.R == c.G && c.G == c.B && c.R < below orderby c.R descending select new Point(x, y)).First();

        /// <summary>
        /// The brightest grey level of each band of 4 columns of a picture scaled to the view's
        /// size: where its stars lie across it.
        /// </summary>
        static int[] Bands(Bitmap picture)
        {
            using (Bitmap small = new Bitmap(picture, 516, 344))
                return Enumerable.Range(0, 129).Select(band => Enumerable.Range(4 * band, 4).SelectMany(x => Enumerable.Range(0, 344).Select(y => small.GetPixel(x, y))).Where(c => c.R == c.G && c.G == c.B).Max(c => (int)c.G)).ToArray();
        }

        static int Difference(Bitmap a, Bitmap b) => Bands(a).Zip(Bands(b), (p, q) => Math.Abs(p - q)).Sum();

        [Fact]
        public void J2_ConnectShowsTheCameraAndDisconnectClearsIt()
        {
            Connect();

            Assert.Equal("Canon EOS 60D", Text("label_Camera"));
            Assert.Equal("Disconnect EOS", Text("button_ConnectEOS"));
            Assert.Equal("100%", Text("label_BLevel"));
            Assert.Equal((int)AJTDefs.Cameratypes.Canon_60D, app.Run(() => app.Control<ComboBox>("comboBox_CamType").SelectedIndex));
            Assert.Contains("1/125", Items("comboBox_SIS_TV"));
            Assert.Contains("Bulb", Items("comboBox_LV_TV"));
            Assert.Contains("1600", Items("comboBox_SIS_ISO"));
            Assert.Contains("5.6", Items("comboBox_LV_AV"));
            Assert.Contains("RAW", Items("comboBox_SEQ_Format"));

            Click("button_ConnectEOS");

            Assert.Equal(AJTDefs.AstroToolsStatus.Disconnected, Status());
            Assert.Equal("Connect EOS", Text("button_ConnectEOS"));
            Assert.Equal("n/a", Text("label_BLevel"));
            Assert.False(app.Run(() => app.Control<Button>("button_LiveView").Enabled));
        }

        [Fact]
        public void J3_CombosSetTheCameraAndFollowItsChanges()
        {
            Connect();

            Choose("comboBox_LV_AV", "8");
            Choose("comboBox_LV_ISO", "1600");
            Choose("comboBox_SEQ_Format", "RAW");
            Choose("comboBox_SIS_TV", "1/125");
            // The camera announces the new Tv and the Live View tab follows it; the aperture
            // chosen before stays (the Tv handler rebinds the Av list).
            Assert.True(app.WaitFor(() => app.Control<ComboBox>("comboBox_LV_TV").Text == "1/125", 5));
            Assert.Equal((uint)TvDefs.Tv_1_125, ReadOnCamera(EDSDK.PropID_Tv));
            Assert.Equal((uint)AvDefs.Av_8, ReadOnCamera(EDSDK.PropID_Av));
            Assert.Equal((uint)ISODefs.ISO_1600, ReadOnCamera(EDSDK.PropID_ISOSpeed));
            Assert.Equal((uint)ImageQualityDefs.EdsImageQuality_LR, ReadOnCamera(EDSDK.PropID_ImageQuality));

            SetOnCamera(EDSDK.PropID_ISOSpeed, (uint)ISODefs.ISO_400);
            SetOnCamera(EDSDK.PropID_Tv, (uint)TvDefs.Tv_Bulb);
            Assert.True(app.WaitFor(() => app.Control<ComboBox>("comboBox_SIS_ISO").Text == "400" && app.Control<ComboBox>("comboBox_LV_TV").Text == "Bulb", 5));
            Assert.True(app.Run(() => app.Control<TextBox>("textBox_SIS_BulbValue").Enabled));
            // The mode dial on Av: Tv is the camera's, shown but not offered.
            SetOnCamera(EDSDK.PropID_AEMode, 2);
            Assert.True(app.WaitFor(() => !app.Control<ComboBox>("comboBox_SIS_TV").Enabled, 5));
        }

        [Fact]
        public void J4_LiveViewFlipsZoomsAndCyclesItsZoomPoints()
        {
            Connect();
            StartLiveView();
            Assert.True(WaitForNewView());

            Mouse(258, 172);
            Click("button_Zoom");
            Assert.True(app.WaitFor(() => ReadOnCamera(EDSDK.PropID_Evf_Zoom) == 10));
            EDSDK.EdsPoint corner = new EDSDK.EdsPoint();
            OnCamera(camera => EDSDK.EdsGetPropertyData(camera, EDSDK.PropID_Evf_ZoomPosition, 0, out corner));
            EDSDK.EdsPoint centre = Get<EDSDK.EdsPoint>("zoomPositionPointCalculated");
            Assert.Equal(new[] { centre.x - 258, centre.y - 172 }, new[] { corner.x, corner.y });

            // Mirrored, with a crosshair: the view matches the camera's frame flipped.
            app.Run(() => app.Control<ComboBox>("comboBox_Crosshair").SelectedIndex = 2);
            Click("button_LV_FlipHorizontal");
            Thread.Sleep(1000);
            Bitmap frame = app.Run(() => (Bitmap)app.Field<Bitmap>("lastLVImage").Clone());
            Bitmap mirrored = (Bitmap)frame.Clone();
            mirrored.RotateFlip(RotateFlipType.RotateNoneFlipX);
            Bitmap view = View();
            Assert.True(Difference(view, mirrored) < Difference(view, frame) / 2);
            Click("button_LV_FlipHorizontal");
            app.Run(() => app.Control<ComboBox>("comboBox_Crosshair").SelectedIndex = 0);

            Scroll("trackBar_zoomFactor", 3);
            Assert.Equal("3 x", Text("label_ZoomLevel"));
            Click("button_ResZoomFactor");

            // Two zoom points; multiview then shows them in turn.
            Mouse(100, 100);
            Click("button_ZP1");
            Mouse(400, 250);
            Click("button_ZP2");
            Point[] points = Get<Point[]>("ZoomPositionPoints");
            Click("button_MultiView");
            foreach (Point point in points.Take(2))
                Assert.True(app.WaitFor(() => app.Field<EDSDK.EdsPoint>("zoomPositionPointCalculated").x == point.X, 5));
            Click("button_MultiView");
            Click("button_ZPClear");

            // At 5x the view is the middle fifth of the camera's frame (its corner is sent 1/10
            // of the view's size before the centre), magnified, with the clicked star in it; a
            // click on the star while zoomed marks it there and the view stays so (the star's disk
            // is some 20 pixels wide).
            Click("button_Zoom");
            Scroll("trackBar_zoomFactor", 5);
            Assert.True(WaitForNewView() && WaitForNewView());
            Point star = Brightest(View(), 255);
            Mouse(star.X, star.Y);
            Click("button_Zoom");
            Assert.True(app.WaitFor(() => ReadOnCamera(EDSDK.PropID_Evf_Zoom) == 10 && !app.Field<bool>("zoomPositionChanged")));
            Assert.True(WaitForNewView() && WaitForNewView());
            frame = app.Run(() => (Bitmap)app.Field<Bitmap>("lastLVImage").Clone());
            view = View();
            Assert.True(Difference(view, new Bitmap(frame.Clone(new Rectangle(0, 0, 103, 68), frame.PixelFormat), 516, 344)) < Difference(view, frame) / 2);
            star = Brightest(view, 255, 2);
            Mouse(star.X, star.Y);
            Assert.True(app.WaitFor(() => app.Field<bool>("markedStar") && !app.Field<bool>("zoomPositionChanged")));
            Assert.True(WaitForNewView() && WaitForNewView());
            Point marked = Brightest(View(), 255, 2);
            Assert.True(Math.Abs(marked.X - star.X) <= 20 && Math.Abs(marked.Y - star.Y) <= 20);
            // Lowered to 1x while zoomed, the camera's frame is placed anew: no black band.
            Click("button_ResZoomFactor");
            Assert.True(WaitForNewView() && WaitForNewView() && WaitForNewView());
            view = View();
            Assert.Contains(from y in Enumerable.Range(0, 20) from x in Enumerable.Range(0, 20) select view.GetPixel(x, y).R, r => r > 0);

            app.Run(() => app.Control<NumericUpDown>("numericUpDown_Exposure").Value = 3);
            Assert.True(app.WaitFor(() => app.Field<uint>("numberOfImages") == 3, 5));
            app.Run(() => app.Control<NumericUpDown>("numericUpDown_Exposure").Value = 1);
            Click("button_Zoom");
        }

        /// <summary>
        /// The zoom frame's centre, set by a click in the 516 x 344 view, stays 5 pixels plus
        /// half the 70 x 50 frame inside it: (40, 30) in the view is (401, 301) on the sensor.
        /// </summary>
        [Fact]
        public void ZoomFrameStaysInsideTheView()
        {
            Connect();
            StartLiveView();
            Mouse(2, 2);
            EDSDK.EdsPoint centre = Get<EDSDK.EdsPoint>("zoomPositionPointCalculated");
            Assert.Equal(new[] { 401, 301 }, new[] { centre.x, centre.y });
            Mouse(515, 343);
            centre = Get<EDSDK.EdsPoint>("zoomPositionPointCalculated");
            Assert.Equal(new[] { 4782, 3154 }, new[] { centre.x, centre.y });
        }

        [Fact]
        public void J5_AMarkedStarGivesAFocusValueThatFollowsTheLens()
        {
            Connect();
            StartLiveView(zoom: true);
            // The camera's own autofocus ("Turn off Autofocus" off and on) puts the lens at best.
            foreach (bool manual in new[] { true, false, true })
                app.Run(() => app.Control<CheckBox>("checkBox_FocusAutoManual").Checked = manual);
            Thread.Sleep(1000);
            Scroll("trackBar_Angle", 0);
            app.Run(() => app.Control<CheckBox>("checkBox_LockFrameToStar").Checked = true);
            Point star = Brightest(View());
            Mouse(star.X + 3, star.Y - 2);

            // Locked to the star, the frame moves from where it was marked onto it.
            Assert.True(app.WaitFor(() => app.Field<bool>("starFound") && Math.Abs(app.Field<Point>("starPos").X - star.X) <= 2 && Math.Abs(app.Field<Point>("starPos").Y - star.Y) <= 2, 5));
            // The focus value is how far the star's width is above the least seen since marking.
            Thread.Sleep(2000);
            double sharp = Get<double>("actFocusValue");
            Click("button_Focus_LeftLeftLeft");
            Assert.True(app.WaitFor(() => app.Field<double>("actFocusValue") > sharp + 1.5, 5));
            Click("button_Focus_RightRightRight");
            Assert.True(app.WaitFor(() => app.Field<double>("actFocusValue") < sharp + 0.5, 5));
            Scroll("trackBar_Angle", 45);
        }

        [Fact]
        public void J6_FocusButtonsDriveTheLensBothWaysAndAutofocusTurnsToSmallSteps()
        {
            Connect();
            StartLiveView(zoom: true);
            int start = Lens();
            // "<" drives the lens 2 steps far, "<<" 10, "<<<" 40; the ">" buttons as far near.
            string[] buttons = { "button_Focus_Left", "button_Focus_LeftLeft", "button_Focus_LeftLeftLeft", "button_Focus_Right", "button_Focus_RightRight", "button_Focus_RightRightRight" };
            int[] moves = { 2, 10, 40, -2, -10, -40 };
            for (int i = 0; i < buttons.Length; i++)
            {
                int before = Lens();
                Click(buttons[i]);
                Assert.Equal(before + moves[i], Lens());
            }

            // Autofocus (its button is hidden, AstroToolsForm.Designer.Part2.cs) drives by "<<" and ">>"
            // and, after two turns, by "<" and ">".
            app.Call("button_Autofocus_Click", null, EventArgs.Empty);
            Assert.True(app.WaitFor(() => Math.Abs(Lens() - start) == 2, 15));
            // Stopped and started again within its 2 s wait: the old run ends, the new one goes on.
            Thread first = Get<Thread>("autoFocus");
            app.Call("button_Autofocus_Click", null, EventArgs.Empty);
            app.Call("button_Autofocus_Click", null, EventArgs.Empty);
            Assert.True(first.Join(5000));
            Assert.True(app.Field<bool>("autofocusingRunning") && Get<Thread>("autoFocus").IsAlive);
            app.Call("button_Autofocus_Click", null, EventArgs.Empty);
            Assert.True(Get<Thread>("autoFocus").Join(5000));
        }

        /// <summary>
        /// Chooses a Tv on the Single Shot tab and, unless only set, presses Get Picture and waits
        /// until the shot has ended.
        /// </summary>
        void Shoot(string tv, string bulbSeconds = "1", bool set = false)
        {
            app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedTab = app.Control<TabPage>("tabPage_SIS"));
            Choose("comboBox_SIS_TV", tv);
            Assert.True(app.WaitFor(() => app.Field<uint>("TvValue") == (tv == "Bulb" ? 0x0cu : 0x70u), 5));
            app.Run(() => app.Control<TextBox>("textBox_SIS_BulbValue").Text = bulbSeconds);
            if (set)
                return;
            Click("button_SIS_StartStop");
            Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Bulb_SIS, 5));
            Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Connected && app.Control<Button>("button_SIS_StartStop").Text == "Get Picture", 30));
        }

        /// <summary>
        /// The single-shot folder, as the Folder button's dialog leaves it.
        /// </summary>
        void ShotFolder()
        {
            Directory.CreateDirectory(folder);
            app.Run(() => app.Control<TextBox>("textBox_SIS_RootFolder").Text = Properties.Settings.Default.SIS_Path = folder);
        }

        [Fact]
        public void J7_SingleShotsEndWithTheirFilesInTheSingleShotFolder()
        {
            Connect();
            ShotFolder();

            Shoot("1/125");
            Shoot("Bulb", "2");

            string[] files = Directory.GetFiles(folder).OrderBy(f => f).ToArray();
            Assert.Equal(2, files.Length);
            Assert.All(files, f => Assert.Matches(@"[/\\]IMG_\d{4}\.JPG$", f));
            Assert.Equal(files[1], Text("textBox_Preview_Filename"));
            // The preview goes through WPF, which Mono lacks: its error is shown instead.
            Assert.Equal("Couldn't open picture " + files[1], app.Run(() => app.Field<ToolStripStatusLabel>("toolStripStatusLabel").Text));
            Assert.Equal("n/a", Text("label_Temperature"));

            // Mirror lockup on the camera: a shot without the bulb cable is refused.
            SetOnCamera(EDSDK.PropID_CFn, 1, 0x60F);
            Assert.True(app.WaitFor(() => app.Control<AJTLED>("label_MirrorLock").IsActive() && app.Messages.Contains("Turn off Mirror Locking or use serial/parallel cable !"), 5));
            Thread.Sleep(500);
            Click("button_SIS_StartStop");
            Assert.Contains("Turn off Mirror Locking or set bulb exposure and use serial or parallel cable.", app.Messages);
            Assert.Equal(2, Directory.GetFiles(folder).Length);
            SetOnCamera(EDSDK.PropID_CFn, 0, 0x60F);
        }

        [DllImport("libinpout32.so")]
        static extern short Inp32(short portAddress);

        [Fact]
        public void J8_BulbCableOnTheParallelPortHoldsItsPinForTheBulbTime()
        {
            Connect();
            ShotFolder();
            app.Run(() =>
            {
                app.Control<RadioButton>("radioButton_Parallel").Checked = true;
                app.Control<ComboBox>("comboBox_ParPort").SelectedItem = "LPT1";
                app.Control<ComboBox>("comboBox_ParPin").SelectedItem = "D3";
            });
            Shoot("Bulb", "2", set: true);
            // As late in a session: a long log, the debug window shown.
            app.Run(() => { for (int i = 0; i < 1000; i++) app.Form.debugLogger.Write("Live View thread running"); });
            app.Run(() => app.Control<CheckBox>("checkBox_Debug").Checked = true);

            // The cable holds data pin D3 of LPT1 (0x378) for the bulb's two seconds; the camera on
            // it exposes while it is held, and its picture is downloaded into the folder.
            var held = Holds(1);
            Click("button_SIS_StartStop");
            Assert.True(held.Wait(10000));
            Assert.InRange(held.Result[0], 2.0, 2.2);
            Assert.True(app.WaitFor(() => app.Control<Button>("button_SIS_StartStop").Text == "Get Picture", 30));
            Assert.Single(Directory.GetFiles(folder));

            // Mirror lockup on the camera: a short press on the same pin raises the mirror first.
            SetOnCamera(EDSDK.PropID_CFn, 1, 0x60F);
            Assert.True(app.WaitFor(() => app.Control<AJTLED>("label_MirrorLock").IsActive(), 5));
            held = Holds(2);
            Click("button_SIS_StartStop");
            Assert.True(held.Wait(15000));
            Assert.InRange(held.Result[0], 0.05, 0.5);
            Assert.InRange(held.Result[1], 2.0, 2.2);
            Assert.True(app.WaitFor(() => app.Control<Button>("button_SIS_StartStop").Text == "Get Picture", 30));
            Assert.Equal(2, Directory.GetFiles(folder).Length);
            SetOnCamera(EDSDK.PropID_CFn, 0, 0x60F);
        }

        /// <summary>
        /// How long each of the next presses holds data pin D3 of LPT1 (0x378), in seconds.
        /// </summary>
        static System.Threading.Tasks.Task<double[]> Holds(int presses)
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                var seconds = new double[presses];
                for (int i = 0; i < presses; i++)
                {
                    while (Inp32(0x378) != 8)
                        Thread.Sleep(5);
                    DateTime start = DateTime.Now;
                    while (Inp32(0x378) != 0)
                        Thread.Sleep(5);
                    seconds[i] = (DateTime.Now - start).TotalSeconds;
                }
                return seconds;
            });
        }

        /// <summary>
        /// What the stand-in camera does when its battery is flat: it closes its session and
        /// sends the shutdown event, here through the program's camera class at once.
        /// </summary>
        void BatteryFlat()
        {
            EOS cam = Get<EOS>("Cam");
            EDSDK.EdsStateEventHandler handler = (EDSDK.EdsStateEventHandler)typeof(EOS).GetField("stateEvents", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cam);
            app.Run(() =>
            {
                OnCamera(camera => EDSDK.EdsCloseSession(camera));
                handler(EDSDK.StateEvent_Shutdown, 0, IntPtr.Zero);
            });
        }

        [Fact]
        public void J9_LowBatteryPromptLostConnectionAndReconnect()
        {
            Connect();

            // Flat, without the battery check: the program disconnects. (Outside live view: there
            // the live view thread's own error handling races the camera's shutdown event.)
            BatteryFlat();
            Assert.Contains("Connection lost", app.Messages);
            Assert.True(app.WaitFor(() => app.Form.StatusAstroTools == AJTDefs.AstroToolsStatus.Disconnected && !app.Field<bool>("LVThreadRunning")));
            Assert.Equal("n/a", Text("label_BLevel"));
            Connect();

            // With the check on and the level at or below the low mark (here 100 %), live view
            // asks for a new battery; the camera goes flat while it asks, Retry reconnects and
            // live view goes on; the next prompt is ignored.
            app.SetField("lowBatteryLevel", 100);
            app.Run(() => app.Control<CheckBox>("checkBox_checkLowBattery").Checked = true);
            int prompts = 0;
            bool lostWhileAsking = false;
            app.Answer = text =>
            {
                if (!text.StartsWith("Battery low"))
                    return DialogResult.OK;
                if (++prompts > 1)
                    return DialogResult.Ignore;
                BatteryFlat();
                lostWhileAsking = app.Field<bool>("connectionLost");
                return DialogResult.Retry;
            };
            StartLiveView();
            Assert.True(app.WaitFor(() => app.Field<bool>("ignoreLowBattery"), 10));
            Assert.Equal(2, prompts);
            Assert.True(lostWhileAsking);
            Assert.True(Get<EOS>("Cam").Connected());
            Assert.True(WaitForNewView());
            Assert.Equal(AJTDefs.AstroToolsStatus.LiveView, Status());
        }

        /// <summary>
        /// The file-name pattern's rules beyond CameraTests: a counter that makes the object's
        /// name new, "Bias" not put in the plural, and values cleaned of other characters.
        /// </summary>
        [Fact]
        public void FileNamePatternCountsUpAndCleansItsParts()
        {
            EOS cam = new EOS();
            Directory.CreateDirectory(folder);
            string[] names = new string[2];
            for (int i = 0; i < 2; i++)
            {
                string shot = Path.Combine(folder, "IMG_000" + i + ".CR2");
                File.WriteAllText(shot, "");
                names[i] = cam.renamePhoto(folder, shot, "", "22-30-00", "NGC 7000", "30\"", "", "1600", "-12.5", "", "+90", "Bias", true);
            }

            string expected = Path.Combine(folder, "Bias", "Bias_22-30-00_NGC 7000_TV{30}_ISO{1600}_TEMP{-12_5}_ROT{90}_");
            Assert.Equal(new[] { expected + "1.CR2", expected + "2.CR2" }, names);
        }
    }
}
