using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using AJTASCOM;
using AJTDefinitions;
using EDSDKLib;
using Helper;
using Xunit;
using Settings = GalvaNix.Properties.Settings;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The telescope, the focuser and the orientation from two stars (J17, J18, J20) through the
    /// main window, over the stand-in of the ASCOM platform; then the rules they rest on.
    /// </summary>
    [Collection("Form")]
    public class TelescopeTests : IDisposable
    {
        readonly FormFixture app;
        readonly TabPage shown;

        /// <summary>
        /// The tests use the ASCOM tab, as the user opens it before its buttons; the tab shown
        /// before is shown again after each test.
        /// </summary>
        public TelescopeTests(FormFixture app)
        {
            this.app = app;
            shown = app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedTab);
            app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedTab = app.Control<TabPage>("tabPage_ASCOM"));
        }

        public void Dispose()
        {
            app.Run(() => app.Control<TabControl>("tabControl_AstroTools").SelectedTab = shown);
        }

        string Text(string name)
        {
            return app.Run(() => app.Control<Control>(name).Text);
        }

        void Click(string name)
        {
            app.Run(() => app.Control<Button>(name).PerformClick());
        }

        bool Lit(string name)
        {
            return app.Run(() => app.Control<AJTLED>(name).IsActive());
        }

        /// <summary>
        /// A live-view menu item after a right click from one point to another (live-view pixels).
        /// </summary>
        void Menu(string item, Point from, Point to)
        {
            app.SetField("posFrom", from);
            app.SetField("posTo", to);
            app.Run(() => app.Field<ToolStripMenuItem>(item).PerformClick());
        }

        /// <summary>
        /// Forgets the messages from the given count on, which a test expected and checked.
        /// </summary>
        void ForgetMessages(int count)
        {
            lock (app.Messages)
                app.Messages.RemoveRange(count, app.Messages.Count - count);
        }

        Point Centre()
        {
            return app.Run(() => new Point(app.Control<PictureBox>("pictureBox_LiveView").Width / 2, app.Control<PictureBox>("pictureBox_LiveView").Height / 2));
        }

        AscomInfos Mount()
        {
            var infos = new AscomInfos();
            app.Field<AscomClass>("Ascom").getPosition(ref infos);
            return infos;
        }

        void ConnectTelescope()
        {
            Click("button_ASCOMConnect");
            Assert.True(app.Field<AscomClass>("Ascom").checkConnected());
        }

        /// <summary>
        /// Focal length 500 mm and the camera EOS 60D on the Informations tab, as the menus need
        /// them; gives back what puts the tab and the field of view back.
        /// </summary>
        Action SetFieldOfView()
        {
            var fov = app.Field<FieldOfView>("CamFOV");
            string focalLength = Text("textBox_TelescopeFocalLength");
            int camera = app.Run(() => app.Control<ComboBox>("comboBox_CamType").SelectedIndex);
            app.Run(() =>
            {
                app.Control<TextBox>("textBox_TelescopeFocalLength").Text = "500";
                app.Control<ComboBox>("comboBox_CamType").SelectedIndex = (int)AJTDefs.Cameratypes.Canon_60D;
            });
            app.Call("update_FOV", app.Form, EventArgs.Empty);
            return () =>
            {
                app.Run(() =>
                {
                    app.Control<TextBox>("textBox_TelescopeFocalLength").Text = focalLength;
                    app.Control<ComboBox>("comboBox_CamType").SelectedIndex = camera;
                });
                app.SetField("CamFOV", fov);
            };
        }

        /// <summary>
        /// Where the live view draws a sky position, as DisplayInfoClass draws the objects.
        /// </summary>
        Point Drawn(double ra, double dec)
        {
            int x, y, flipOffset;
            double rotation;
            var sky = new AscomInfos();
            sky.rightasc = ra;
            sky.dec = dec;
            var size = app.Field<EDSDK.EdsSize>("coordinateSystem");
            Point centre = Centre();
            HelperClass.getDeltaRaDecRotangle(out x, out y, out rotation, (double)size.width / (2 * centre.X), app.Field<FieldOfView>("CamFOV").ResolutionPerPixelDouble,
                                              sky, app.Field<AscomInfos>("ascomInfos"), 0f, size, false, out flipOffset);
            return new Point(centre.X + x, centre.Y + y);
        }

        [Fact]
        public void TelescopeConnectsFromTheAscomTabAndItsReadoutFollowsTheMount()
        {
            ConnectTelescope();
            try
            {
                Assert.Equal("ScopeSim.Telescope", Text("textBox_ASCOM_Telescope"));
                Assert.Equal("ScopeSim.Telescope", Settings.Default.ASCOMTelescope);
                Assert.True(Lit("label_ASCOMConnected"));
                // The stand-in mount starts on the meridian at Dec 0, seen from 51.48° N.
                Assert.Equal("+0° 0m 0s", Text("textBox_ASCOM_DEC"));
                Assert.StartsWith("+180°", Text("textBox_ASCOM_AZ"));
                Assert.StartsWith("+38° 31m", Text("textBox_ASCOM_ALT"));
                // Moved and set tracking on its hand controller: the tab and the lamp follow.
                var ascom = app.Field<AscomClass>("Ascom");
                ascom.syncToPosition(6.5, -20.25);
                ascom.StartTracking();
                Assert.True(app.WaitFor(() => app.Control<TextBox>("textBox_ASCOM_ASC").Text == "6h 30m 0s", 5));
                Assert.Equal("-20° 15m 0s", Text("textBox_ASCOM_DEC"));
                Assert.True(app.WaitFor(() => app.Control<AJTLED>("label_TelTracks").IsActive(), 5));
            }
            finally
            {
                Click("button_ASCOMConnect");
            }
            Assert.False(Lit("label_ASCOMConnected"));
            Assert.False(Lit("label_TelTracks"));
        }

        [Fact]
        public void LiveViewMenuCentresSyncsAndMarksWhatIsDrawn()
        {
            ConnectTelescope();
            Action restore = SetFieldOfView();
            try
            {
                // The mount on M42, south of the equator; M43 is drawn north-east of the centre.
                app.Field<AscomClass>("Ascom").syncToPosition(5.5881, -5.3911);
                app.Call("ascomTimerHandler");
                Point m43 = Drawn(5.5925, -5.2706);
                Assert.True(m43.X < Centre().X && m43.Y < Centre().Y);

                app.Run(() => app.Field<ToolStripMenuItem>("toolStripSetPositionMarker").Enabled = true); // as Get Pic and the live view do
                Menu("toolStripSetPositionMarker", m43, m43);
                var marker = app.Field<objectElement>("marker1");
                Assert.InRange(marker.ra, 5.5915, 5.5935);
                Assert.InRange(marker.dec, -5.2806, -5.2606);

                Menu("ToolStripCenterPosition", m43, m43);
                AscomInfos mount = Mount();
                Assert.InRange(mount.rightasc, 5.5915, 5.5935);
                Assert.InRange(mount.dec, -5.2806, -5.2606);

                // M42 is drawn off the centre, but it is the object in the centre: sync to it.
                Menu("ToolsStripSyncPosition", Drawn(5.5881, -5.3911), Centre());
                mount = Mount();
                Assert.InRange(mount.rightasc, 5.5871, 5.5891);
                Assert.InRange(mount.dec, -5.4011, -5.3811);

                // M42 is seen 40 px right of where it is drawn: the mount points 40 px further east.
                double scale = app.Field<FieldOfView>("CamFOV").ResolutionPerPixelDouble * app.Field<EDSDK.EdsSize>("coordinateSystem").width / (2 * Centre().X);
                Point drawn = Drawn(5.5881, -5.3911);
                Menu("ToolStripAdjustPosition", drawn, new Point(drawn.X + 40, drawn.Y));
                double east = (Mount().rightasc - 5.5881) * 15 * 3600 * Math.Cos(5.3911 * Math.PI / 180);
                Assert.InRange(east, 40 * scale - 20, 40 * scale + 20);

                Menu("toolStripSetOffset", drawn, new Point(drawn.X + 6, drawn.Y - 4));
                var display = app.Field<FenlaZo.DisplayInfoClass>("display");
                Assert.Equal(new[] { 6, -4 }, new[] { display.offsetRA, display.offsetDEC });
                Menu("toolStripClearOffset", drawn, drawn);
                Assert.Equal(new[] { 0, 0 }, new[] { display.offsetRA, display.offsetDEC });
            }
            finally
            {
                Menu("ToolStripClearPositionMarker", Centre(), Centre());
                restore();
                Click("button_ASCOMConnect");
            }
        }

        [Fact]
        public void LiveViewMenuLeavesTheMountAloneWithoutAFieldOfView()
        {
            ConnectTelescope();
            var fov = app.Field<FieldOfView>("CamFOV");
            int messages = app.Messages.Count;
            app.SetField("CamFOV", new FieldOfView());
            try
            {
                AscomInfos before = Mount();
                Point left = new Point(Centre().X - 100, Centre().Y);
                Menu("ToolStripCenterPosition", left, left);
                Menu("ToolsStripSyncPosition", left, left);
                Assert.Equal(before.rightasc, Mount().rightasc, 6);
                Assert.Equal(before.dec, Mount().dec, 6);
                Assert.Contains(app.Messages, m => m.StartsWith("FoV is not defined"));
            }
            finally
            {
                ForgetMessages(messages);
                app.SetField("CamFOV", fov);
                Click("button_ASCOMConnect");
            }
        }

        [Fact]
        public void FocuserMovesByTheStepButtonsStopsAndKeepsItsSettingsInAFile()
        {
            string[] boxes = { "textBox_AFocuser_LLL", "textBox_AFocuser_LL", "textBox_AFocuser_L", "textBox_AFocuser_R", "textBox_AFocuser_RR", "textBox_AFocuser_RRR" };
            string[] before = boxes.Select(Text).ToArray();
            string file = Path.Combine(app.Home, "focuser-settings.xml");
            ComboBox mode = app.Control<ComboBox>("comboBox_FocuserSettingsMode");
            Click("button_FocuserConnect");
            try
            {
                Assert.Equal(new[] { "FocusSim.Focuser", "Absolute", "50000", "25000" },
                             new[] { "textBox_ASCOM_Focuser", "textBox_FocuserMode", "textBox_FocuserMaxPos", "textBox_FocuserPosition" }.Select(Text));
                Assert.True(Lit("label_FocuserConnected"));

                // Relative movements: <<< 3000 steps in; >>> 5000 steps out, stopped on the way.
                app.Run(() => { mode.SelectedIndex = 0; app.Control<TextBox>(boxes[0]).Text = "3000"; app.Control<TextBox>(boxes[5]).Text = "5000"; });
                Click("button_AFocuser_LeftLeftLeft");
                Assert.True(app.WaitFor(() => app.Control<TextBox>("textBox_FocuserPosition").Text == "22000", 6));
                Click("button_AFocuser_RightRightRight");
                Thread.Sleep(500);
                Click("button_FocuserSTOP");
                Thread.Sleep(1200);
                int stopped = int.Parse(Text("textBox_FocuserPosition"));
                Assert.InRange(stopped, 22001, 26999);
                Thread.Sleep(600);
                Assert.Equal(stopped.ToString(), Text("led_LVFocuserPosition"));

                // Absolute positions: the boxes hold the positions the buttons go to.
                app.Run(() => { mode.SelectedIndex = 1; app.Control<TextBox>(boxes[0]).Text = "24000"; });
                Click("button_AFocuser_LeftLeftLeft");
                Assert.True(app.WaitFor(() => app.Control<TextBox>("textBox_FocuserPosition").Text == "24000", 6));

                Click("button_FocuserTempComp");
                Assert.True(app.Field<AscomClass>("Ascom").checkFocuserTempCompActive());
                Click("button_FocuserTempComp");
                Assert.False(app.Field<AscomClass>("Ascom").checkFocuserTempCompActive());
                int messages = app.Messages.Count;
                Click("button_SetupFocuser");
                Assert.Equal(messages, app.Messages.Count);

                // The settings into a file (the Save button's dialog gives the path), a new set, and the file back.
                app.Run(() => app.Control<TextBox>("textBox_User_Focusername").Text = "Crayford");
                app.Call("saveFocuserInformations", file);
                Click("ajtButton8");
                Assert.Equal(new[] { "", "0" }, new[] { Text("textBox_User_Focusername"), Text(boxes[0]) });
                app.Call("loadFocuserInformations", file);
                Assert.Equal(new[] { "Crayford", "24000", "focuser-settings.xml" }, new[] { Text("textBox_User_Focusername"), Text(boxes[0]), Text("textBox_Focuser_Filename") });
                Assert.Equal(1, app.Run(() => mode.SelectedIndex));
                app.Run(() => mode.SelectedIndex = 0);
                Assert.Equal(new[] { "3000", "5000" }, new[] { Text(boxes[0]), Text(boxes[5]) });
                Assert.Equal("focuser-settings.xml", Settings.Default.LastFocuserInfoFile);
            }
            finally
            {
                Click("button_FocuserConnect");
                Click("ajtButton8");
                app.Run(() =>
                {
                    mode.SelectedIndex = 0;
                    for (int i = 0; i < boxes.Length; i++)
                        app.Control<TextBox>(boxes[i]).Text = before[i];
                });
            }
            Assert.False(Lit("label_FocuserConnected"));
            Assert.False(app.Run(() => app.Control<Button>("button_FocuserSTOP").Enabled));
        }

        [Fact]
        public void TwoMarkedStarsGiveTheCameraOrientationAndTheFocalLength()
        {
            ConnectTelescope();
            Action restore = SetFieldOfView();
            NumericUpDown rotation = app.Control<NumericUpDown>("numericUpDown_RotateCrosshair");
            int messages = app.Messages.Count;
            try
            {
                // The camera is turned by 30°: a star is marked, the mount moves in RA until the
                // star is in the centre, and the star is marked again.
                app.Run(() => rotation.Value = 30);
                Point centre = Centre();
                Point star = new Point(centre.X - 130, centre.Y - 75);
                app.Run(() => app.Field<ToolStripMenuItem>("ToolStripSetCalcMarker1").Enabled = true); // as Get Pic and the live view do
                Menu("ToolStripSetCalcMarker1", star, star);
                Menu("ToolStripCenterPosition", star, star);
                Menu("ToolStripSetCalcMarker2", centre, centre);
                app.Run(() => rotation.Value = 0);

                app.Answer = text => text.StartsWith("Rotation angle") ? DialogResult.Yes : DialogResult.OK;
                Menu("ToolStripCalcBoth", centre, centre);
                Match result = Regex.Match(app.Messages.Last(), @"Rotation angle: ([\d.,-]+)°, focal length: (\d+)mm");
                Assert.True(result.Success, app.Messages.Last());
                Assert.InRange(double.Parse(result.Groups[1].Value, CultureInfo.CurrentCulture), 29.5, 30.5);
                Assert.InRange(int.Parse(result.Groups[2].Value), 490, 510);
                Assert.Equal(30m, app.Run(() => rotation.Value));
                Assert.Equal(result.Groups[2].Value, Text("textBox_TelescopeFocalLength"));
            }
            finally
            {
                app.Answer = text => DialogResult.OK;
                ForgetMessages(messages);
                Menu("ToolStripClearCalcMarker", Centre(), Centre());
                app.Run(() => rotation.Value = 0);
                restore();
                Click("button_ASCOMConnect");
            }
        }

        [Theory]
        // 1000 px right (west) at 2"/px: 2000" of RA at Dec 0, twice that at Dec 60.
        [InlineData(0, 1, 1, 1000, 0, 133, 0)]
        [InlineData(60, 1, 1, 1000, 0, 266, 0)]
        // 1000 px up: towards the north pole, so north.
        [InlineData(0, 1, 1, 0, -1000, 0, -2000)]
        // On a southern site the south pole is up: up is south, and right is east.
        [InlineData(-30, -1, 1, 1000, 0, -153, 0)]
        [InlineData(-30, -1, 1, 0, -1000, 0, 2000)]
        // Inverted RA (the Inv RA check box): right is east.
        [InlineData(0, 1, -1, 1000, 0, -133, 0)]
        public void LiveViewPixelsBecomeSkyOffsetsFromTheCentre(double dec, int site, int invertRA, int dx, int dy, int raSeconds, int decSeconds)
        {
            var mount = new AscomInfos();
            mount.dec = dec;
            mount.siteNorthSouth = site;
            mount.invertRA = invertRA;
            double ra, decOffset, alpha;
            HelperClass.getDeltaRaDecSeconds(out ra, out decOffset, out alpha, 1.0, 2.0, new Point(2000, 2000), new Point(2000 + dx, 2000 + dy), 0f, 0, mount);
            Assert.InRange(ra, raSeconds - 1, raSeconds + 1);
            // A row of pixels is a tangent to the circle of its Dec: its end lies a little further from the pole.
            Assert.InRange(decOffset, decSeconds - 25, decSeconds + 25);
        }

        void CalculateRotationAngle(out double angle, out int focalLength, Point from, Point to, double raFrom, double raTo, double dec, bool zoomed, int zoomFactor, double decMove = 0)
        {
            var first = new AscomInfos();
            first.rightasc = raFrom;
            first.dec = dec;
            var second = new AscomInfos();
            second.rightasc = raTo;
            second.dec = dec + decMove;
            object[] args = { 0.0, 0, from, to, 1.0, first, second, 4.3, zoomed, zoomFactor };
            typeof(AstroToolsForm).GetMethod("CalculateRotationAngle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(app.Form, args);
            angle = (double)args[0];
            focalLength = (int)args[1];
        }

        [Theory]
        [InlineData(130, 75, 30)]
        [InlineData(-130, 75, 150)]
        [InlineData(-130, -75, -150)]
        [InlineData(130, -75, -30)]
        public void OrientationIsTheDirectionInWhichTheStarMoved(int dx, int dy, double expected)
        {
            double angle;
            int focalLength;
            CalculateRotationAngle(out angle, out focalLength, new Point(500, 500), new Point(500 + dx, 500 + dy), 6.0, 6.125, 0, false, 0);
            Assert.Equal(expected, angle, 0);
        }

        [Fact]
        public void FocalLengthIsThePixelSizeOverTheSkyPerPixel()
        {
            double angle;
            int focalLength;
            // 7m30s of RA (6750") over 6750 px of 4.3 µm: 1"/px, 887 mm.
            CalculateRotationAngle(out angle, out focalLength, new Point(0, 0), new Point(6750, 0), 6.0, 6.125, 0, false, 0);
            Assert.Equal(886, focalLength);
            // At Dec 60 the same RA is half as many pixels.
            CalculateRotationAngle(out angle, out focalLength, new Point(0, 0), new Point(3375, 0), 6.0, 6.125, 60, false, 0);
            Assert.Equal(886, focalLength);
            // At Dec 60 a move of 15' in Dec alone (900") is as many pixels: Dec is not shortened.
            CalculateRotationAngle(out angle, out focalLength, new Point(0, 0), new Point(0, 900), 6.0, 6.0, 60, false, 0, 0.25);
            Assert.Equal(886, focalLength);
            // Zoomed 5 times, five screen pixels are one pixel.
            CalculateRotationAngle(out angle, out focalLength, new Point(0, 0), new Point(33750, 0), 6.0, 6.125, 0, true, 5);
            Assert.Equal(886, focalLength);
            // The same point twice, or a mount that did not move: nothing to measure.
            CalculateRotationAngle(out angle, out focalLength, new Point(10, 10), new Point(10, 10), 6.0, 6.125, 0, false, 0);
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { angle, (double)focalLength });
            CalculateRotationAngle(out angle, out focalLength, new Point(0, 0), new Point(6750, 0), 6.0, 6.0, 0, false, 0);
            Assert.Equal(0, focalLength);
        }
    }
}
