using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AJTDefinitions;
using Helper;
using Xunit;

namespace GalvaNix.Tests
{
    /// <summary>
    /// The parts outside the main form: timer, debug window, control colours, catalog objects,
    /// the focus measurement and the coordinate helpers.
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void HiPerfTimerMeasuresASleep()
        {
            var timer = new HighPerfTimer.HiPerfTimer();
            timer.Start();
            Thread.Sleep(200);
            timer.Stop();
            Assert.InRange(timer.Duration, 0.19, 0.5);
        }

        [Fact]
        public void DebugLoggerWritesIntoItsWindow()
        {
            var logger = new DebugLoggerClass.DebugLogger();
            logger.Open("1.0", "Debug test window");
            logger.Write("camera connected");
            logger.Show();
            Form window = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Debug test window");
            string text = window.Controls[0].Text;
            Assert.Contains("Debug output started 1.0", text);
            Assert.Contains(": camera connected", text);
            logger.enableClose();
            logger.Close();
        }

        [Fact]
        public void ColourSchemeReachesEveryControl()
        {
            var controls = new Control[] { new AJTButton(), new AJTLED(), new AJTLabel(), new AJTTextbox(), new AJTNumericUpDown(),
                new AJTCheckbox(), new AJTCombobox(), new AJTDataGridView(), new AJTPanel(), new AJTTabControl() };
            var button = (AJTButton)controls[0];
            Color back = AJTControls.GlobalBackColor, fore = AJTControls.GlobalForeColor;
            try
            {
                AJTControls.GlobalBackColor = Color.White;
                AJTControls.GlobalForeColor = Color.Black;
                foreach (Control c in controls.Where(c => !(c is AJTLabel) && !(c is AJTDataGridView) && !(c is AJTTabControl)))
                    Assert.Equal(Color.White, c.BackColor);
                Assert.Equal(Color.White, ((AJTDataGridView)controls[7]).DefaultCellStyle.BackColor);
                foreach (Control c in controls.Where(c => !(c is AJTCheckbox) && !(c is AJTPanel) && !(c is AJTDataGridView)))
                    Assert.Equal(Color.Black, c.ForeColor);
                // An active button shows the inverted pair.
                button.SetActive("Stop");
                Assert.Equal("Stop", button.Text);
                Assert.Equal(Color.Black, button.BackColor);
                button.SetNotActive(null);
                Assert.Equal("Stop", button.Text);
                Assert.Equal(Color.White, button.BackColor);
            }
            finally
            {
                AJTControls.GlobalBackColor = back;
                AJTControls.GlobalForeColor = fore;
                foreach (Control c in controls) c.Dispose();
            }
        }

        [Fact]
        public void ObjectElementConvertsSexagesimalAndCatalogCodes()
        {
            var orion = new objectElement("M42", 5, 35, 17, -5, false, 23, 28, "Neb", "Ori", 4.0, AJTDefs.catalogs.ME);
            Assert.Equal(5 + 35 / 60.0 + 17 / 3600.0, orion.ra, 9);
            Assert.Equal(-5 - 23 / 60.0 - 28 / 3600.0, orion.dec, 9);
            var north = new objectElement("M31", 0, 42, 44, 41, true, 16, 9, "Gal", "And", 3.4, AJTDefs.catalogs.ME);
            Assert.Equal(41 + 16 / 60.0 + 9 / 3600.0, north.dec, 9);

            Assert.Equal(AJTDefs.catalogs.NG, new objectElement("NGC 7000", 20.98, 44.3, true, "NG").catalog);
            Assert.Equal(AJTDefs.catalogs.IC, new objectElement("IC 434", 5.68, -2.4, false, "IC").catalog);
            Assert.Equal(AJTDefs.catalogs.US, new objectElement("Sh2-155", 22.95, 62.6, true, "SA").catalog);
        }

        [Fact]
        public void HelperFormatsAndConvertsCoordinates()
        {
            Assert.Equal("5h 30m 0s", HelperClass.getStringRA(5.5));
            Assert.Equal("-10° 15m 0s", HelperClass.getStringDEC(-10.25));
            Assert.Equal("+41° 16m 8s", HelperClass.getStringDEC(41.2691));
            Assert.Equal(54000, HelperClass.getRaValueInSeconds(1.0));
            Assert.Equal(5400, HelperClass.getDecValueInSeconds(1.5));
            Assert.Equal(1.5, HelperClass.getRaDouble(5400.0), 9);
            Assert.Equal(90.0, HelperClass.getAngle(new Point(10, 10), new Point(20, 10)), 6);
            Assert.Equal(180.0, HelperClass.getAngle(new Point(10, 10), new Point(10, 20)), 6);
        }

        static Bitmap DrawStar(double sigma, double sigmaY = 0)
        {
            var bmp = new Bitmap(64, 64);
            sigmaY = sigmaY == 0 ? sigma : sigmaY;
            for (int y = 0; y < 64; y++)
                for (int x = 0; x < 64; x++)
                {
                    double e = (x - 30) * (x - 30) / (2 * sigma * sigma) + (y - 34) * (y - 34) / (2 * sigmaY * sigmaY);
                    int v = (int)(10 + 240 * Math.Exp(-e));
                    bmp.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
            return bmp;
        }

        static float MeasureRadius(double sigma, out bool found)
        {
            var focus = new FocusClass.Focus();
            Bitmap star = DrawStar(sigma), screen = new Bitmap(64, 64);
            bool reset = true; found = false;
            double focusValue = 0, height = 0;
            focus.Draw_Focus(star, new Bitmap(star), 0, 0, AJTDefs.FocusColorEnum.RGB, 1f, true, false, 10, ref screen,
                (int)AJTDefs.FocusDisplayMode.Normal, 1.0, ref reset, ref focusValue, ref height, 2.0, Color.Red, true, ref found, 1);
            // The outline (on here) measures the star's own width: on the first frame the focus
            // value, its width above the least seen, is about 0.
            Assert.InRange(focusValue, 0, 1);
            return focus.minRadiusXValue;
        }

        [Fact]
        public void FocusMeasuresTheStarWidth()
        {
            bool foundSharp, foundBlurred;
            float sharp = MeasureRadius(2.0, out foundSharp);
            float blurred = MeasureRadius(6.0, out foundBlurred);
            Assert.True(foundSharp && foundBlurred);
            // The half-maximum radius of a Gaussian is 1.18 sigma.
            Assert.InRange(sharp, 1.5, 4.0);
            Assert.InRange(blurred, 5.5, 9.0);
            Assert.False(MeasureRadius(0.01, out foundSharp) > sharp);
        }

        [Fact]
        public void FocusKeepsItsBestThroughADarkFrameAndFollowsTheTurnedAxis()
        {
            var focus = new FocusClass.Focus();
            Bitmap screen = new Bitmap(64, 64);
            bool reset = false, found = false;
            double focusValue = 0, height = 0;
            Action<Bitmap, int> frame = (star, turn) => focus.Draw_Focus(star, new Bitmap(star), turn, 0, AJTDefs.FocusColorEnum.RGB, 1f, true, false, 10, ref screen,
                (int)AJTDefs.FocusDisplayMode.LargeColor, 1.0, ref reset, ref focusValue, ref height, 2.0, Color.Red, true, ref found, 1);
            // A frame without a star measures nothing: the best radius stays the star's.
            frame(new Bitmap(64, 64), 0);
            frame(DrawStar(2.0), 0);
            Assert.InRange(focus.minRadiusXValue, 1.5, 4.0);
            var lines = new FocusClass.Focus();
            lines.Draw_Focus_RGB_lines(new Bitmap(64, 64), new Bitmap(64, 64), 0, 0, AJTDefs.FocusColorEnum.RGB, 1f, true, false, 10, ref screen, 0, 1.0, ref reset, ref focusValue, ref height, 2.0, Color.Red, true, ref found, 1);
            Assert.Equal(100, lines.minRadiusXValue);

            // Turned by 90°, a star that grows along the screen's height turns the colour screen red.
            frame(DrawStar(2.0), 1);
            frame(DrawStar(6.0, 2.0), 1);
            Assert.InRange(screen.GetPixel(32, 32).R, 100, 255);
        }
    }
}
