/*
 * Measures how sharply a star is focused in a camera frame and renders feedback bitmaps for it.
 * Draw_Focus rotates and crops the caller's frames and reduces the original to one color channel
 * or plain RGB. It then draws either a perspective brightness relief or a flat profile into a new
 * bitmap, and GetStarCenter supplies the star center and half-maximum radii from per-row and
 * per-column brightness maxima. The instance remembers the smallest radii, the brightest peak and
 * the previous radii across calls, so one focusing run should go through one object, with
 * ResetValues or the resetValues flag starting a new run. Draw_Focus_RGB_lines repeats the crop
 * and measurement and plots one profile curve per color channel.
 */
using AJTDefinitions;
using Helper;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;

namespace FocusClass
{
    /// <summary>
    /// All best-radius, peak and cue state lives in instance fields, so results depend on which
    /// frames went through the same object before.
    /// </summary>
    class Focus
    {

        #region CONSTANTS

        // for color test changes in beep
        const int DEFAULTFREQ = 3000; // in Hz
        /// <summary>
        /// Red level added per pixel by which the tracked radius exceeds its best: red = diff * 50,
        /// capped at 255, so a diff of 2 gives 100 and anything above 5.1 pixels is full red.
        /// </summary>
        const int COLORSTEP = 50;
        /// <summary>
        /// Hz taken off per pixel of radius excess: frequency = DEFAULTFREQ - diff * 200 while diff
        /// * 200 stays below 1500, so diff 2 gives 2600 Hz; from diff 7.5 on the tone is held at
        /// 1500 Hz.
        /// </summary>
        const int FREQSTEP = 200;

        #endregion CONSTANTS

        #region VARIABLES

        /// <summary>
        /// Fill color of the LargeColor screen, set to green, blue or a shade of red by Draw_Focus
        /// and kept between frames, so frames that do not set it show the previous cue.
        /// </summary>
        Color colorIndicator = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// When false, Draw_Focus skips the blue/red scale, but the green at-best color is still
        /// assigned.
        /// </summary>
        bool colorEnabled = true;

        /// <summary>
        /// Written only by Draw_FocusEllipse as horizontal over vertical radius; 1.00 means a round
        /// star image.
        /// </summary>
        public float RatioX;
        public float RatioY;
        public float AverageX;
        public float AverageY;
        public uint Counter;
        /// <summary>
        /// Highest peak brightness (HSL lightness, 0 to 1) seen since ResetValues; Draw_Focus only
        /// raises it.
        /// </summary>
        public double maxBrightValue;

        /// <summary>
        /// Receive GetStarCenter's contrast-per-width figures, (max - min) * 256 divided by the
        /// full half-maximum width; every GetStarCenter call overwrites them.
        /// </summary>
        double ratioX;
        double ratioY;
        /// <summary>
        /// Kept across frames, so when the radius has not changed since the previous frame
        /// PlaySound receives the last computed tone.
        /// </summary>
        int frequency = DEFAULTFREQ;

        #endregion VARIABLES

        #region METHODS

        [DllImport("kernel32.dll", EntryPoint = "Beep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern bool Beep(UInt32 dwFreq, UInt32 dwDuration);

        /// <summary>
        /// Overlays on g an ellipse with the measured half-maximum radii, one four times larger and
        /// the X/Y radius ratio, all in focusmap's own pixels. Nothing is drawn unless the column
        /// peak exceeds the background by more than 0.3 brightness. Example: radii 2 and 1.6 give
        /// the label Ratio:1.25.
        /// </summary>
        public void Draw_FocusEllipse(System.Drawing.Bitmap focusmap, System.Drawing.Graphics g)
        {
            // Fresh zero arrays are needed because GetStarCenter only ever raises entries to the
            // brightest pixel seen.
            float[] rowArray = new float[focusmap.Height];
            float[] colArray = new float[focusmap.Width];

            System.Drawing.Point starCenter = new System.Drawing.Point();

            float maxBright = 0;
            float minBright = 1;
            float radiusX = 0.0F;
            float radiusY = 0.0F;

            starCenter = GetStarCenter(focusmap, ref rowArray, ref colArray, ref maxBright, ref minBright, ref radiusX, ref radiusY, ref ratioX, ref ratioY);

            if (maxBright - minBright > 0.3F)
            {
                RatioX = (float)radiusX / (float)radiusY;
                // Radii are truncated to whole pixels before doubling, so radius 1.7 gives an
                // ellipse 2 pixels wide, and the outer ellipse spans 8 such pixels with offsets of
                // 4.
                g.DrawEllipse(new Pen(Color.FromArgb(128, 255, 0, 0)), new Rectangle(starCenter.X - (int)(radiusX), starCenter.Y - (int)(radiusY), (int)(radiusX)*2, (int)(radiusY)*2));
                g.DrawEllipse(new Pen(Color.FromArgb(128, 255, 0, 0)), new Rectangle(starCenter.X - (int)(radiusX) * 4, starCenter.Y - (int)(radiusY) * 4, (int)(radiusX) * 8, (int)(radiusY) * 8));
                g.DrawString("Ratio:" + RatioX.ToString("0.00"), new Font("Arial", 12f, System.Drawing.FontStyle.Regular), new SolidBrush(Color.Red), new System.Drawing.Point(1, 1));
            }
        }

        /// <summary>
        /// Builds two brightness profiles: rowArray[h] becomes the brightest pixel of row h and
        /// colArray[w] the brightest of column w. The half-maximum level lies midway between the
        /// darkest and brightest column maxima, and each axis is scanned inward from both ends for
        /// the first entry above it. The center is the truncated midpoint of the two crossings and
        /// the radius half their distance. Edges, radii and center are only set when the peak
        /// exceeds 0.1; otherwise the center is (0,0) and the radius references keep the caller's
        /// values.
        /// </summary>
        private System.Drawing.Point GetStarCenter(System.Drawing.Bitmap bmp, ref float[] rowArray, ref float[] colArray, ref float maxBright, ref float minBright, ref float radiusX, ref float radiusY, ref double ratioX, ref double ratioY)
        {
            Point starCenter = new Point(0, 0);
            System.Drawing.Color color = new System.Drawing.Color();
            float leftCol = 0;
            float rightCol = 0;
            float topRow = 0;
            float botRow = 0;

            maxBright = 0;
            minBright = 1;

            // Entries only rise here, so results depend on the arrays starting at zero for each
            // frame.
            for (int h = 0; h < bmp.Height; h++)
            {
                for (int w = 0; w < bmp.Width; w++)
                {
                    color = bmp.GetPixel(w, h);
                    if (color.GetBrightness() > rowArray[h])
                        rowArray[h] = color.GetBrightness();
                    if (color.GetBrightness() > colArray[w])
                        colArray[w] = color.GetBrightness();
                }
            }

            //find max
            for (int w = 0; w < bmp.Width; w++)
            {
                // Only the column profile sets the peak and the background level; the row profile
                // is used for its edges alone.
                if (colArray[w] > maxBright)
                    maxBright = colArray[w];
                if (colArray[w] < minBright)
                    minBright = colArray[w];
            }

            // Half-maximum level. Example: column maxima 0.1 0.2 0.6 0.9 0.6 0.2 0.1 give min 0.1,
            // max 0.9 and middle 0.5.
            float middle = minBright + (maxBright - minBright) / 2;
            if (maxBright > 0.1F)
            {
                // The forward scan starts at 1 so colArray[w - 1] exists. The crossing is placed
                // past w by the mean of previous/middle and middle/current; in the example w = 2
                // gives 2 + (0.2/0.5 + 0.5/0.6) / 2, about 2.62.
                for (int w = 1; w < colArray.GetLength(0); w++)
                {
                    //find right stopbar
                    if (colArray[w] > middle)
                    {
                        if (colArray[w] != 0.0F)
                            leftCol = w + 1 * (((colArray[w - 1] / middle + middle / colArray[w]) / 2));
                        else
                            leftCol = w + 1 / (colArray[w - 1] / middle);
                        break;
                    }
                }

                // The backward scan starts at the second-to-last entry, and this correction uses
                // colArray[w] in both terms; in the example w = 4 gives 4 + (0.6/0.5 + 0.5/0.6) /
                // 2, about 5.02.
                for (int w = colArray.GetLength(0) - 2; w >= 0; w--)
                {
                    //find right stopbar
                    if (colArray[w] > middle)
                    {
                        if (colArray[w] != 0.0F)
                            rightCol = w + 1 * (((colArray[w] / middle + middle / colArray[w]) / 2));
                        else
                            rightCol = w + 1 / (colArray[w] / middle);
                        break;
                    }
                }
                // Truncated midpoint and half-width: (2.62 + 5.02) / 2 = 3.82 gives X = 3, and
                // radiusX is 1.2 in the example.
                starCenter.X = (int)(((leftCol + rightCol) / 2));
                radiusX = (rightCol - leftCol) / 2;
            }

            if (maxBright > 0.1F)
            {
                // Same crossing search down the row profile: botRow is the first row from the top
                // above half maximum and topRow the last, so topRow holds the larger index.
                for (int h = 1; h < rowArray.GetLength(0); h++)
                {
                    //find right stopbar
                    if (rowArray[h] > middle)
                    {
                        if (rowArray[h] != 0.0F)
                            botRow = h + 1 * (((rowArray[h - 1] / middle + middle / rowArray[h]) / 2));
                        else
                            botRow = h + 1 / (rowArray[h - 1] / middle);
                        break;
                    }
                }
                // Starting at the second-to-last row keeps rowArray[h + 1], the neighbour outside
                // the star, in range for the correction.
                for (int h = rowArray.GetLength(0) - 2; h >= 0; h--)
                {
                    //find right stopbar
                    if (rowArray[h] > middle)
                    {
                        if (rowArray[h] != 0.0F)
                            topRow = h + 1 * (((rowArray[h + 1] / middle + middle / rowArray[h]) / 2));
                        else
                            topRow = h + 1 / (rowArray[h + 1] / middle);
                        break;
                    }
                }
                starCenter.Y = (int)(((botRow + topRow) / 2));
                radiusY = (topRow - botRow) / 2;
            }

            // Contrast scaled to 0..256 per pixel of full width. With no star the edges stay 0,
            // and the float division then gives infinity or NaN instead of throwing.
            ratioX = ((maxBright - minBright) * 256) / (rightCol - leftCol);
            ratioY = ((maxBright - minBright) * 256) / (topRow - botRow);
            return starCenter;
        }

        /// <summary>
        /// Reset minmal and maximal radius values
        /// </summary>
        public void ResetValues()
        {
            // Clears more than Draw_Focus's resetValues flag, which only restores the two minimum
            // radii: this also drops the brightest peak and the previous radii, so the next star
            // frame counts as a radius change. 100 is a start above the radii expected, so the
            // next star frame becomes the best.
            maxBrightValue = 0;
            minRadiusXValue = 100;
            minRadiusYValue = 100;
            prevRadiusValueX = 0;
            prevRadiusValueY = 0;
        }

        /// <summary>
        /// Set sound according focus trend
        /// </summary>
        /// <param name="soundFlag">Sound enabling flag</param>
        public void Set_Sound(bool soundFlag)
        {
            // Disabling clears soundEnabled, which Draw_Focus checks before computing a tone or
            // calling PlaySound.
            if (soundFlag == true)
                soundEnabled = true;
            else
            {
                StopSound();
                soundEnabled = false;
            }
        }

        /// <summary>
        /// Set color indication
        /// </summary>
        /// <param name="colorFlag">Color enabling flag</param>
        public void Set_Color(bool colorFlag)
        {
            // Only gates the blue/red scale in Draw_Focus; the green at-best color is assigned
            // either way.
            if (colorFlag == true)
                colorEnabled = true;
            else
                colorEnabled = false;
        }

        /// <summary>
        /// Read by Draw_Focus; starts false, so no tone is computed until Set_Sound(true).
        /// </summary>
        bool soundEnabled;
        bool soundInit;
        float soundHysterese;

        /// <summary>
        /// Initialize sound
        /// </summary>
        /// <param name="formName">Name of form</param>
        /// <returns>function success</returns>
        public bool InitSound(System.Windows.Forms.Form formName)
        {
            return false;
        }

        public void PlaySound(int frequency)
        {
        }

        public void StopSound()
        {
        }

        /// <summary>
        /// Smallest half-maximum radii, in original-map pixels, seen since the last reset; any
        /// measured star radius up to 100 replaces the start value.
        /// </summary>
        public float minRadiusXValue = 100;
        public float minRadiusYValue = 100;
        /// <summary>
        /// Mean of the two minima, the base of the Lowest FWHM figure.
        /// </summary>
        public float minRadiusValue = 100;
        /// <summary>
        /// Radii of the last drawn star frame; a difference from them is what triggers new sound
        /// and color cues.
        /// </summary>
        float prevRadiusValueX = 0;
        float prevRadiusValueY = 0;

        /// <summary>
        /// Fields rather than locals, so the NormalColor branch can draw this frame's difference;
        /// each is current minus best radius.
        /// </summary>
        double diffX;
        double diffY;
        double difference;

        /// <summary>
        /// Scale System.Drawing.Bitmap
        /// </summary>
        /// <param name="source">source System.Drawing.Bitmap structure</param>
        /// <param name="width">final width</param>
        /// <param name="height">final height</param>
        /// <returns>scalled System.Drawing.Bitmap structure</returns>
        protected System.Drawing.Bitmap ResizeBitmap(System.Drawing.Image source, int width, int height)
        {
            // Always returns a new bicubically scaled bitmap owned by the caller; source is only
            // read.
            System.Drawing.Bitmap target = new System.Drawing.Bitmap(width, height);
            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(target);
            grp.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            grp.DrawImage(source, 0, 0, width, height);
            grp.Dispose();
            return target;
        }

        /// <summary>
        /// Draw focus bitmap
        /// </summary>
        /// <param name="originalMap">Original input map (8b depth)</param>
        /// <param name="focusmap">Original input map (8b depth)</param>
        /// <param name="rotateAngle">Rotate angle</param>
        /// <param name="viewAngle">View angle (in degree, 0 degree = line)</param>
        /// <param name="mode">Drawing mode (RGB, R, G, B)</param>
        /// <param name="scale">scale</param>
        /// <param name="outline">Always view outline (defined line)</param>
        /// <param name="smoothing">Use smoothing effect</param>
        /// <param name="smoothfactor">smoothing factor</param>
        /// <param name="colorScreen">Image with colored rectangle</param>
        /// <param name="displayMode">Display mode (normal, additional color screen, front for large zoom)</param> 
        /// <returns></returns>
        public System.Drawing.Bitmap Draw_Focus(System.Drawing.Bitmap originalMap, System.Drawing.Bitmap focusmap, int rotateAngle, int viewAngle, AJTDefs.FocusColorEnum mode, float scale, bool outline, bool smoothing, int smoothfactor, ref System.Drawing.Bitmap colorScreen, int displayMode, double ratioXY, ref bool resetValues, ref double actFocusValue, ref double actHeightValue, double resolutionPerPixel, System.Drawing.Color fontColor, bool showActual, ref bool foundStar, int zoomFactor)
        {
            // One frame goes through these steps: both inputs are rotated in place, cropped to a
            // centered band, and the original is reduced to the chosen channel and rescaled into
            // focusmap. Then the method either returns an ellipse overlay (viewAngle 89) or draws
            // a relief into the new focusMap, measures the star, updates best radii and cues, adds
            // FWHM text and fills colorScreen by displayMode. Keep focusmap (rescaled input) and
            // focusMap (drawn output) apart; the return value depends on the branch.
            System.Drawing.Bitmap focusMap;
            System.Drawing.Color color;
            System.Drawing.Graphics grp;
            //Variables
            System.Drawing.Color mapColor = System.Drawing.Color.Black;
            // True for 90 and 270 degree rotations, where the sound and color cues follow the
            // vertical radius instead of the horizontal one.
            bool flag = false;


            float[] colArray;
            float[] rowArray;

            System.Drawing.Point starCenter = new System.Drawing.Point();

            float maxBright = 0;
            float minBright = 1;
            float leftRow = 0;
            float rightRow = 0;
            float rightCol = 0;
            float topRow = 0;
            float botRow = 0;
            float endRow = 0;
            int indicatePulse = 0;
            // Computed from the widths as passed in, before rotation and cropping; an 800-wide
            // focus map over a 400-wide original gives 2, doubling every x taken from the original
            // map.
            double mapScale = (double)focusmap.Width / (double)originalMap.Width;
            double minRadiusInArcsec = 0;
            double currentRadiusInArcsec = 0;

            //Orientation
            switch (rotateAngle)
            {
                // RotateFlip changes the caller's bitmaps themselves, so each call rotates them
                // again; any other rotateAngle leaves them as they are.
                case 0:
                    focusmap.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                    originalMap.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                    flag = false;
                    break;
                case 1:
                    focusmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    originalMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    flag = true;
                    break;
                case 2:
                    focusmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    originalMap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    flag = false;
                    break;
                case 3:
                    focusmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    originalMap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    flag = true;
                    break;
            }

            // Both crops keep the full width and take a band of Width / ratioXY rows starting
            // (Width - band) / 2 from the top; a 400x400 image with ratioXY 2 keeps rows 100 to
            // 299. The results are new bitmaps, while the caller's stay rotated.
            focusmap = CopyBitmap(focusmap, new System.Drawing.Rectangle(0, (focusmap.Width - (int)(focusmap.Width / ratioXY)) / 2, focusmap.Width, (int)((double)focusmap.Width / ratioXY)));
            originalMap = CopyBitmap(originalMap, new System.Drawing.Rectangle(0, (originalMap.Width - (int)((double)originalMap.Width / ratioXY)) / 2, originalMap.Width, (int)((double)originalMap.Width / ratioXY)));

            // Named the other way round from GetStarCenter's parameters: rowArray has one entry
            // per column and colArray one per row, and they are passed swapped below so the
            // lengths match.
            rowArray = new float[originalMap.Width];
            colArray = new float[originalMap.Height];

            for (int w = 0; w < originalMap.Width; w++)
            {
                for (int h = 0; h < originalMap.Height; h++)
                {
                    color = originalMap.GetPixel(w, h);

                    // R, G and B modes copy one channel into all three for a gray image; RGB
                    // rebuilds the pixel fully opaque. Any other mode writes the previous pixel's
                    // mapColor, black for the first.
                    switch (mode)
                    {
                        case AJTDefs.FocusColorEnum.RGB:
                            mapColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
                            break;
                        case AJTDefs.FocusColorEnum.R:
                            mapColor = System.Drawing.Color.FromArgb(color.R, color.R, color.R);
                            break;
                        case AJTDefs.FocusColorEnum.G:
                            mapColor = System.Drawing.Color.FromArgb(color.G, color.G, color.G);
                            break;
                        case AJTDefs.FocusColorEnum.B:
                            mapColor = System.Drawing.Color.FromArgb(color.B, color.B, color.B);
                            break;
                    }
                    // Overwrites originalMap in place, so the measurement below sees only the
                    // chosen channel.
                    originalMap.SetPixel(w, h, mapColor);
                }
            }

            if ((soundEnabled == true) && (viewAngle != 0))
            {
                StopSound();
            }


            // focusmap now holds the channel image scaled bicubically to the cropped focus-map
            // size.
            focusmap = ResizeBitmap(originalMap, focusmap.Width, focusmap.Height);

            // viewAngle 89 is a separate display: only the ellipse overlay on the scaled image,
            // returned before any relief, best-radius tracking or cue update runs.
            if (viewAngle == 89)
            {
                grp = System.Drawing.Graphics.FromImage(focusmap);
                Draw_FocusEllipse(focusmap, grp);
                grp.Dispose();
                switch (displayMode)
                {
                    case (int)AJTDefs.FocusDisplayMode.Normal:
                        {
                            return focusmap;
                        }
                    case (int)AJTDefs.FocusDisplayMode.NormalColor:
                        {
                            // colorScreen is replaced by a copy scaled to its own size.
                            colorScreen = ResizeBitmap(focusmap,colorScreen.Width,colorScreen.Height);
                            return focusmap;
                        }
                    default:
                        {
                            return focusmap;
                        }
                }
            }


            // focusMap, with capital M, is the blank output canvas; focusmap is the scaled input
            // read from below.
            focusMap = new System.Drawing.Bitmap(focusmap.Width, focusmap.Height);
            grp = System.Drawing.Graphics.FromImage(focusMap);


            // True for every case except the flat outline view: the relief is drawn for any tilted
            // view and for a flat view without outline.
            if (((viewAngle == 0) && (outline == false)) || (viewAngle != 0))
            {
                float n;
                // Perspective setup: step is how far the far edge rises and pulseStep the rise per
                // image row. Height 200 and viewAngle 45 give step 100, pulseStep 0.5 and bars up
                // to 80 pixels tall; viewAngle 0 gives no rise and bars up to 160.
                float step = (float)(focusmap.Height) * viewAngle / 90f;
                float pulseStep = step / focusmap.Height;
                indicatePulse = 0;

                for (int x = 0; x < focusmap.Width; x++)
                {
                    n = focusmap.Height - 1;
                    // Rows are taken from the bottom, the nearest, upwards, stopping before row 0,
                    // and each draws a vertical bar of its brightness above a baseline n that
                    // climbs by pulseStep per row.
                    for (int i = focusMap.Height - 1; i > 0; i--)
                    {
                        color = focusmap.GetPixel(x, i);
                        mapColor = System.Drawing.Color.FromArgb(color.R, color.G, color.B);
                        // Bar height scales brightness by the room left after the rise and by 0.8,
                        // leaving the top fifth free.
                        indicatePulse = (int)(color.GetBrightness() * ((float)focusmap.Height - step) * 0.8f);
                        // actHeightValue belongs to the caller and only grows here; this class
                        // never resets it.
                        if (indicatePulse > actHeightValue)
                            actHeightValue = indicatePulse;
                        // Bars are drawn downward from their top and stop at the first already lit
                        // pixel, so nearer rows hide farther ones; with viewAngle 0 each column
                        // ends up showing its tallest bar. A negative start is clamped to the top
                        // row.
                        for (int j = (int)n - indicatePulse; j < n; j++)
                        {
                            if (j < 0) j = 0;
                            if (focusMap.GetPixel(x, j).GetBrightness() > 0f) break;
                            focusMap.SetPixel(x, j, mapColor);
                        }
                        n = n - pulseStep;
                    }
                }
            }

            // The caller's resetValues restores only the two minimum radii and is cleared so it
            // takes effect once.
            if (resetValues)
            {
                minRadiusXValue = 100;
                minRadiusYValue = 100;
                resetValues = false;
            }
            // Because of the swapped arrays and with rightCol and topRow as the radius outputs,
            // rightCol now holds the X radius and topRow the Y radius in original-map pixels, not
            // edge positions.
            starCenter = GetStarCenter(originalMap, ref colArray, ref rowArray, ref maxBright, ref minBright, ref rightCol, ref topRow, ref ratioX, ref ratioY);

                float averageRadius = (rightCol + topRow) / 2;
                // Differences are taken against the minima before this frame updates them, so a
                // new best gives a negative value: best X 3.0 and current 2.5 give diffX -0.5,
                // then the best becomes 2.5.
                diffX = (rightCol - minRadiusXValue);
                diffY = (topRow - minRadiusYValue);
                difference = (diffX + diffY)/2;

            float middle;
            //store maximal value
            if (maxBright > maxBrightValue)
                maxBrightValue = maxBright;

            // Using <= lets an equal radius count as reaching the best. A frame whose peak is at or
            // below 0.1 has no star and radii of 0, which are no best.
            if (rightCol <= minRadiusXValue && maxBright > 0.1F)
                minRadiusXValue = rightCol;

            if (topRow <= minRadiusYValue && maxBright > 0.1F)
                minRadiusYValue = topRow;

            minRadiusValue = (minRadiusXValue + minRadiusYValue) / 2;

            // This method only ever sets foundStar to true, never back to false.
            if (maxBright - minBright > 0.3F)
            {
                foundStar = true;
            }

            middle = minBright + (maxBright - minBright) / 2;
            // Summed excess over the best radii; the flat-view star case replaces it below with a
            // value taken after the update.
            actFocusValue = (diffX + diffY);


            System.Drawing.SolidBrush fontBrush = new System.Drawing.SolidBrush(fontColor);


            // The flat view (viewAngle 0) re-measures and drives the cues; any tilted view zeroes
            // the focus value and calls StopSound instead.
            if (viewAngle == 0)
            {

                if (outline)
                {

                    //smoothing should be applied only for outline mode easy and lineary
                    if (resetValues)
                    {
                        minRadiusXValue = 100;
                        minRadiusYValue = 100;
                        resetValues = false;

                    }

                    // Moving average over 2 * smoothfactor samples, from w - smoothfactor to w +
                    // smoothfactor - 1, computed in place so later entries average already
                    // smoothed ones. With smoothfactor 0, counter stays 0 and every entry becomes
                    // 0/0, NaN.
                    if (smoothing)
                    {
                        for (int w = 0; w < originalMap.Width; w++)
                        {
                            float sum = 0;
                            int counter = 0;

                            for (int n = -smoothfactor; n < smoothfactor; n++)
                            {
                                if (((w + n) >= 0) && ((w + n) < originalMap.Width))
                                {
                                    sum += rowArray[w + n];
                                    counter++;
                                }
                            }
                            rowArray[w] = sum / counter;
                        }


                        // The per-row profile is smoothed only from row 10 to Height - 11; the ten
                        // rows at each end keep their raw maxima.
                        for (int h = 10; h < originalMap.Height - 10; h++)
                        {
                            float sum = 0;
                            int counter = 0;

                            for (int n = -smoothfactor; n < smoothfactor; n++)
                            {
                                if (((h + n) >= 0) && ((h + n) < originalMap.Height))
                                {
                                    sum += colArray[h + n];
                                    counter++;
                                }
                            }
                            colArray[h] = sum / counter;
                        }

                        // Peak and background are recomputed from the smoothed per-column profile,
                        // which the half-maximum level below is based on.
                        maxBright = 0;
                        minBright = 1;

                        //find maximum, recalculation to resulted Image
                        for (int w = 0; w < originalMap.Width; w++)
                        {

                            if (rowArray[w] > maxBright)
                                maxBright = rowArray[w];
                            if (rowArray[w] < minBright)
                                minBright = rowArray[w];
                        }
                    }


                    middle = minBright + (maxBright - minBright) / 2;


                    // Plots the per-column profile as yellow dots, x stretched by mapScale and
                    // height scaled as in the relief, so full brightness reaches about 20% from
                    // the top.
                    for (int w = 0; w < originalMap.Width; w++)
                    {
                        indicatePulse = (int)((float)rowArray[w] * focusMap.Height * 0.8f);

                        focusMap.SetPixel((int)(w * mapScale), focusMap.Height - 1 - indicatePulse, System.Drawing.Color.Yellow);
                    }



                    // Re-measures both edges on the possibly smoothed profiles with the same
                    // crossing rule as GetStarCenter; rightCol and topRow become half-widths
                    // again, replacing GetStarCenter's radii.
                    if (maxBright > 0.1f)
                    {
                        for (int w = 1; w < rowArray.GetLength(0); w++)
                        {
                            //find right stopbar
                            if (rowArray[w] > middle)
                            {
                                if (rowArray[w] != 0.0F)
                                    leftRow = w + 1 * (((rowArray[w - 1] / middle + middle / rowArray[w]) / 2));
                                else
                                    leftRow = w + 1 / (rowArray[w - 1] / middle);
                                break;
                            }
                        }

                        // Starting at the second-to-last entry keeps rowArray[w + 1] in range.
                        for (int w = rowArray.GetLength(0) - 2; w >= 0; w--)
                        {
                            //find right stopbar
                            if (rowArray[w] > middle)
                            {
                                if (rowArray[w] != 0.0F)
                                    rightRow = w + 1 * (((rowArray[w + 1] / middle + middle / rowArray[w]) / 2));
                                else
                                    rightRow = w + 1 / (rowArray[w + 1] / middle);

                                break;
                            }
                        }

                        rightCol = (rightRow - leftRow) / 2;

                        for (int h = 1; h < colArray.GetLength(0); h++)
                        {
                            //find right stopbar
                            if (colArray[h] > middle)
                            {
                                if (colArray[h] != 0.0F)
                                    botRow = h + 1 * (((colArray[h - 1] / middle + middle / colArray[h]) / 2));
                                else
                                    botRow = h + 1 / (colArray[h - 1] / middle);

                                break;
                            }
                        }

                        // This scan stops at h = 1, so row 0 is never taken as the far edge.
                        for (int h = colArray.GetLength(0) - 2; h > 0; h--)
                        {
                            //find right stopbar
                            if (colArray[h] > middle)
                            {
                                if (colArray[h] != 0.0F)
                                    endRow = h + 1 * (((colArray[h + 1] / middle + middle / colArray[h]) / 2));
                                else
                                    endRow = h + 1 / (colArray[h + 1] / middle);

                                break;
                            }
                        }
                        topRow = (endRow - botRow) / 2;
                        averageRadius = (rightCol + topRow) / 2;
                    }

                }

                // Overlay for a clear star: a yellow guide at full-brightness height, cyan lines
                // at center plus and minus the best X radius, red lines at center plus and minus
                // the current X radius, both scaled by mapScale, and a red line at the current
                // peak height.
                if (maxBright - minBright > 0.3F)
                {
                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 255, 0)), new System.Drawing.Point((int)(10), (int)((double)focusMap.Height * 0.2)), new System.Drawing.Point((int)(focusMap.Width - 10), (int)((double)focusMap.Height * 0.2)));

                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 0, 255, 255)), new System.Drawing.Point((int)((double)(starCenter.X - minRadiusXValue) * mapScale), 0), new System.Drawing.Point((int)((double)(starCenter.X - minRadiusXValue) * mapScale), focusMap.Height));
                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 0, 255, 255)), new System.Drawing.Point((int)((double)(starCenter.X + minRadiusXValue) * mapScale), 0), new System.Drawing.Point((int)((double)(starCenter.X + minRadiusXValue) * mapScale), focusMap.Height));

                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0)), new System.Drawing.Point((int)((double)(starCenter.X - rightCol) * mapScale), 0), new System.Drawing.Point((int)((double)(starCenter.X - rightCol) * mapScale), focusMap.Height));
                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0)), new System.Drawing.Point((int)((double)(starCenter.X + rightCol) * mapScale), 0), new System.Drawing.Point((int)((double)(starCenter.X + rightCol) * mapScale), focusMap.Height));

                    int bPoint = focusMap.Height - (int)((double)maxBright * (double)focusMap.Height * 0.8) - 1;
                    grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0)), new System.Drawing.Point((int)(10), (int)(bPoint)), new System.Drawing.Point((int)(focusmap.Width - 10), (int)(bPoint)));


                    // Best values are updated again with this frame's possibly re-measured radii;
                    // a contrast above 0.3 already means a peak above 0.3, so no 0.1 guard is
                    // needed.
                    if (maxBright > maxBrightValue)
                        maxBrightValue = maxBright;

                    if (rightCol <= minRadiusXValue)
                        minRadiusXValue = rightCol;

                    if (topRow <= minRadiusYValue)
                        minRadiusYValue = topRow;

                    minRadiusValue = (minRadiusXValue + minRadiusYValue) / 2;

                    // Taken after the update, so diffX and diffY are 0 when this frame ties or
                    // sets the best and positive otherwise.
                    diffX = (rightCol - minRadiusXValue);
                    diffY = (topRow - minRadiusYValue);
                    difference = (diffX + diffY) / 2;

                    actFocusValue = diffX + diffY;


                    // Green marks a frame at the best X radius; when color is enabled and the
                    // radius changed since the previous frame, the blocks below replace it with
                    // blue.
                    if (rightCol <= minRadiusXValue)
                    {
                        colorIndicator = System.Drawing.Color.FromArgb(0, 255, 0);
                    }

                    // Cues only update when the tracked radius differs from the previous frame;
                    // for 90 and 270 degree rotations the vertical radius is tracked.
                    if (flag == false)
                    {
                        if (rightCol < prevRadiusValueX || rightCol > prevRadiusValueX)
                        {
                            if (soundEnabled == true)
                            {
                                // Tone: 4500 Hz at the best radius, otherwise 3000 - diff * 200
                                // down to a floor of 1500 Hz.
                                if (diffX == 0)
                                     frequency = 4500;
                                else
                                    frequency = diffX * FREQSTEP < 1500 ? (int)(DEFAULTFREQ - diffX * FREQSTEP) : 1500;


                            }
                            if (colorEnabled == true)
                            {

                                // Blue at the best radius, otherwise red at diff * 50 capped at
                                // 255; diff 1.5 gives red 75.
                                if (diffX == 0)
                                    colorIndicator = System.Drawing.Color.FromArgb(0, 0, 255);
                                else
                                {
                                    colorIndicator = System.Drawing.Color.FromArgb((int)(diffX * COLORSTEP) <= 255 ? (int)(diffX * COLORSTEP) : 255, 0, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (topRow < prevRadiusValueY || topRow > prevRadiusValueY)
                        {
                            if (soundEnabled == true)
                            {
                                if (diffY == 0)
                                    frequency = 4500;
                                else
                                    frequency = diffY * FREQSTEP < 1500 ? (int)(DEFAULTFREQ - diffY * FREQSTEP) : 1500;
                            }
                            if (colorEnabled == true)
                            {
                                if (diffY == 0)
                                    colorIndicator = System.Drawing.Color.FromArgb(0, 0, 255);
                                else
                                {
                                    colorIndicator = System.Drawing.Color.FromArgb((int)(diffY * COLORSTEP) <= 255 ? (int)(diffY * COLORSTEP) : 255, 0, 0);
                                }
                            }
                        }
                    }

                    // The stored frequency goes to PlaySound on every flat-view star frame, also
                    // when the radius has not changed.
                    if (soundEnabled == true)
                        PlaySound(frequency);

                    // Kept for the next frame's change test, and only updated when a star is found
                    // in the flat view.
                    prevRadiusValueX = rightCol;
                    prevRadiusValueY = topRow;
                }
            }
            else
            {
                actFocusValue = 0;
                StopSound();
            }

             // Twice the radius is the full width at half maximum in original-map pixels, times
             // resolutionPerPixel, divided by zoomFactor: radius 1.5, 2.0 per pixel and zoom 1
             // give 6.00. averageRadius comes from GetStarCenter unless the flat outline
             // re-measure replaced it.
             minRadiusInArcsec = minRadiusValue * 2f * resolutionPerPixel / zoomFactor;
             currentRadiusInArcsec = averageRadius * 2f * resolutionPerPixel / zoomFactor;

            // A resolution of 0 shows a notice instead of values; showActual adds the current
            // width alongside the best one.
            if (maxBright - minBright > 0.3F)
            {
                if (resolutionPerPixel == 0)
                {
                    grp.DrawString("FoV ist not defined", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                }
                else if (showActual)
                {
                    grp.DrawString("Lowest FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 12));
                    grp.DrawString("Current FWHM:" + currentRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                }
                else
                    grp.DrawString("FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));

            }
            grp.Dispose();


            // Normal returns the drawn output; NormalColor and LargeColor also rebuild colorScreen
            // when a star is found, Large copies the output into it, and unknown modes return the
            // output.
            switch (displayMode)
            {
                case (int)AJTDefs.FocusDisplayMode.Normal:
                    {
                        return focusMap;
                    }
                case (int)AJTDefs.FocusDisplayMode.NormalColor:
                    {
                        if (maxBright - minBright > 0.3F)
                        {
                            // A new bitmap of the same size replaces the caller's colorScreen, and
                            // mapScale switches to colorScreen's scale for the spread lines.
                            colorScreen = new Bitmap((int)colorScreen.Width, (int)colorScreen.Height);
                            mapScale = (double)colorScreen.Width / (double)originalMap.Width;
                            grp = System.Drawing.Graphics.FromImage(colorScreen);

                            System.Drawing.Point center = new System.Drawing.Point(colorScreen.Width / 2, colorScreen.Height / 2);

                            // Cyan diagonals and a fixed 40-pixel circle mark the center; the two
                            // red lines run from the bottom center to the top edge, spread by
                            // difference times mapScale, so at zero difference they coincide on
                            // the vertical center line.
                            grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 0, 255, 255), 3), new System.Drawing.Point(0, 0), new System.Drawing.Point(colorScreen.Width, colorScreen.Height));
                            grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 0, 255, 255), 3), new System.Drawing.Point(0, colorScreen.Height), new System.Drawing.Point(colorScreen.Width, 0));

                            grp.DrawEllipse(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0), 3), new System.Drawing.Rectangle(center.X - 20, center.Y - 20, 40, 40));

                            int offset = 0;

                            grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0), 3), new System.Drawing.Point(center.X - offset - (int)(difference * mapScale), 0), new System.Drawing.Point((int)center.X, (int)colorScreen.Height));
                            grp.DrawLine(new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 255, 0, 0), 3), new System.Drawing.Point(center.X + offset + (int)(difference * mapScale), 0), new System.Drawing.Point((int)center.X, (int)colorScreen.Height));

                            if (resolutionPerPixel == 0)
                            {
                                grp.DrawString("FoV ist not defined", new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            }
                            else if (showActual == true)
                            {
                                grp.DrawString("Lowest FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 16));
                                grp.DrawString("Current FWHM:" + currentRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 14, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            }
                            else
                            {
                                grp.DrawString("FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            }
                        }
                        
                        return focusMap;
                    }
                // colorScreen receives the drawn output scaled to its size, while the return value
                // is the scaled channel image focusmap.
                case (int)AJTDefs.FocusDisplayMode.Large: //WITHOUT COLORS, BUT SAME BITMAP AS WHEN IT HAS THEM
                    {
                        colorScreen = ResizeBitmap(focusMap, colorScreen.Width, colorScreen.Height);
                       
                        return focusmap;
                    }
                case (int)AJTDefs.FocusDisplayMode.LargeColor:
                    {
                        if (maxBright - minBright > 0.3F)
                        {
                            // The whole screen is filled with colorIndicator, the green, blue or
                            // red cue chosen in flat-view star frames, with the FWHM text on top.
                            colorScreen = new Bitmap((int)colorScreen.Width, (int)colorScreen.Height);
                            System.Drawing.Graphics grp1 = System.Drawing.Graphics.FromImage(colorScreen);
                            grp1.FillRectangle(new SolidBrush(colorIndicator), 0, 0, colorScreen.Width, colorScreen.Height);

                            if (resolutionPerPixel == 0)
                            {
                                grp1.DrawString("FoV ist not defined", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            }
                            else if (showActual)
                            {
                                grp1.DrawString("Lowest FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 12));
                                grp1.DrawString("Current FWHM:" + currentRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            }
                            else
                               grp1.DrawString("FWHM:" + minRadiusInArcsec.ToString("0.00") + "\"", new System.Drawing.Font("Arial", 8, System.Drawing.FontStyle.Regular), fontBrush, new System.Drawing.Point(1, 1));
                            grp1.Dispose();
                        }
                        
                        return focusMap;
                    }
                default:
                    {
                        return focusMap;
                    }
            }
        }


        /// <summary>
        /// Copy part of Bitmap to new Bitmap
        /// </summary>
        /// <param name="source">Source Bitmap</param>
        /// <param name="part">Retangle of cropping part</param>
        /// <returns></returns>
        protected System.Drawing.Bitmap CopyBitmap(System.Drawing.Image source, System.Drawing.Rectangle part)
        {
            // Copies the part rectangle of source to the new bitmap's origin at one pixel per
            // pixel; the new bitmap has the part's size.
            System.Drawing.Bitmap target = new System.Drawing.Bitmap(part.Width, part.Height);
            System.Drawing.Graphics grp = System.Drawing.Graphics.FromImage(target);
            grp.DrawImage(source, 0, 0, part, System.Drawing.GraphicsUnit.Pixel);
            grp.Dispose();
            return target;
        }


        /// <summary>
        /// Uses the same rotation and crop as Draw_Focus, then measures the star on the red, green
        /// and blue channels and on the full image, and plots the three per-column brightness
        /// profiles as colored polylines on a new bitmap. Best radii, foundStar and actFocusValue
        /// are updated as in Draw_Focus, but from the full-image measurement only, and colorScreen
        /// is not touched.
        /// </summary>
        public System.Drawing.Bitmap Draw_Focus_RGB_lines(System.Drawing.Bitmap originalMap, System.Drawing.Bitmap focusmap, int rotateAngle, int viewAngle, AJTDefs.FocusColorEnum mode, float scale, bool outline, bool smoothing, int smoothfactor, ref System.Drawing.Bitmap colorScreen, int displayMode, double ratioXY, ref bool resetValues, ref double actFocusValue, ref double actHeightValue, double resolutionPerPixel, System.Drawing.Color fontColor, bool showActual, ref bool foundStar, int zoomFactor)
        {
            //Variables 
            System.Drawing.Color mapColor = System.Drawing.Color.Black;

            System.Drawing.Color color;


            System.Drawing.Bitmap outMap;


            float[] colArray;
            float[] rowArray;
            float[] colArrayBB;
            float[] rowArrayBB;
            float[] colArrayRR;
            float[] rowArrayRR;
            float[] colArrayGG;
            float[] rowArrayGG;

            System.Drawing.Point starCenter = new System.Drawing.Point();

            float maxBright = 0;
            float minBright = 1;
            float rightCol = 0;
            float topRow = 0;
            // As in Draw_Focus, taken from the widths as passed in; it stretches the curves' x
            // positions.
            double mapScale = (double)focusmap.Width / (double)originalMap.Width;


            switch (rotateAngle)
            {
                case 0:
                    {
                        focusmap.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        originalMap.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                        break;
                    }
                case 1:
                    {
                        focusmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        originalMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    }
                case 2:
                    {
                        focusmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        originalMap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    }
                case 3:
                    {
                        focusmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        originalMap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                    }
            }

            focusmap = CopyBitmap(focusmap, new System.Drawing.Rectangle(0, (focusmap.Width - (int)(focusmap.Width / ratioXY)) / 2, focusmap.Width, (int)((double)focusmap.Width / ratioXY)));
            originalMap = CopyBitmap(originalMap, new System.Drawing.Rectangle(0, (originalMap.Width - (int)((double)originalMap.Width / ratioXY)) / 2, originalMap.Width, (int)((double)originalMap.Width / ratioXY)));



            // Three channel bitmaps that the loop below fills, pixel for pixel, with gray copies
            // of one channel each.
            Bitmap bmR = Helper.HelperClass.CopyBitmap(originalMap);
            Bitmap bmG = Helper.HelperClass.CopyBitmap(originalMap);
            Bitmap bmB = Helper.HelperClass.CopyBitmap(originalMap);

            // Per-column (row...) and per-row (col...) profiles for each channel, passed swapped
            // to GetStarCenter as in Draw_Focus.
            rowArrayRR = new float[originalMap.Width];
            colArrayRR = new float[originalMap.Height];
            rowArrayGG = new float[originalMap.Width];
            colArrayGG = new float[originalMap.Height];
            rowArrayBB = new float[originalMap.Width];
            colArrayBB = new float[originalMap.Height];

            rowArray = new float[originalMap.Width];
            colArray = new float[originalMap.Height];

            for (int w = 0; w < originalMap.Width; w++)
            {
                for (int h = 0; h < originalMap.Height; h++)
                {
                    //RGB
                    color = originalMap.GetPixel(w, h);
                    bmR.SetPixel(w, h, System.Drawing.Color.FromArgb(color.R, color.R, color.R));
                    bmG.SetPixel(w, h, System.Drawing.Color.FromArgb(color.G, color.G, color.G));
                    bmB.SetPixel(w, h, System.Drawing.Color.FromArgb(color.B, color.B, color.B));
                }
            }

            // focusmap is used afterwards only for its size: outMap is created at the scaled size.
            focusmap = ResizeBitmap(originalMap, focusmap.Width, focusmap.Height);

            outMap = new System.Drawing.Bitmap(focusmap.Width, focusmap.Height);

            System.Drawing.Graphics grp;
            grp = System.Drawing.Graphics.FromImage(outMap);


            if (resetValues)
            {
                minRadiusXValue = 100;
                minRadiusYValue = 100;
                resetValues = false;
            }
            // The four calls share maxBright, minBright, rightCol, topRow and starCenter, and each
            // resets the peak and background, so the full-image call decides them. A radius keeps
            // an earlier channel's value if the full image peaks at 0.1 or below.
            starCenter = GetStarCenter(bmR, ref colArrayRR, ref rowArrayRR, ref maxBright, ref minBright, ref rightCol, ref topRow, ref ratioX, ref ratioY);
            starCenter = GetStarCenter(bmG, ref colArrayGG, ref rowArrayGG, ref maxBright, ref minBright, ref rightCol, ref topRow, ref ratioX, ref ratioY);
            starCenter = GetStarCenter(bmB, ref colArrayBB, ref rowArrayBB, ref maxBright, ref minBright, ref rightCol, ref topRow, ref ratioX, ref ratioY);
            starCenter = GetStarCenter(originalMap, ref colArray, ref rowArray, ref maxBright, ref minBright, ref rightCol, ref topRow, ref ratioX, ref ratioY);
            float averageRadius = (rightCol + topRow) / 2;
            diffX = (rightCol - minRadiusXValue);
            diffY = (topRow - minRadiusYValue);
            difference = (diffX + diffY) / 2;

            //store maximal valuE
            if (maxBright > maxBrightValue)
                maxBrightValue = maxBright;

            if (rightCol <= minRadiusXValue && maxBright > 0.1F)
                minRadiusXValue = rightCol;

            if (topRow <= minRadiusYValue && maxBright > 0.1F)
                minRadiusYValue = topRow;

            minRadiusValue = (minRadiusXValue + minRadiusYValue) / 2;

            if (maxBright - minBright > 0.3F)
            {
                foundStar = true;
            }

            float middle;

            actFocusValue = (diffX + diffY);


            System.Drawing.SolidBrush fontBrush = new System.Drawing.SolidBrush(fontColor);

            resetValues = false;

            //middle is difference of background and maximum
            if (smoothing)
            {
                // Each call smooths one channel's profiles in place and overwrites the shared peak
                // and background, so the full-image call decides them.
                smoothArray(bmR, smoothfactor, colArrayRR, rowArrayRR, ref maxBright, ref minBright);
                smoothArray(bmG, smoothfactor, colArrayGG, rowArrayGG, ref maxBright, ref minBright);
                smoothArray(bmB, smoothfactor, colArrayBB, rowArrayBB, ref maxBright, ref minBright);
                smoothArray(originalMap, smoothfactor, colArray, rowArray, ref maxBright, ref minBright);
            }
            middle = minBright + (maxBright - minBright) / 2;


            // Curves are drawn in red, green, blue order, so blue lies on top where they overlap.
            DrawCurve(bmR, ref outMap, rowArrayRR, mapScale, System.Drawing.Color.Red);
            DrawCurve(bmG, ref outMap, rowArrayGG, mapScale, System.Drawing.Color.Green);
            DrawCurve(bmB, ref outMap, rowArrayBB, mapScale, System.Drawing.Color.Blue);

            return outMap;
        }

        /// <summary>
        /// Draws one profile as a polyline with one point per original-map column: x = w * mapScale
        /// and y = monitor height - 1 - value * height * 0.8, matching the dot plot in Draw_Focus.
        /// The array needs at least originalMap.Width entries.
        /// </summary>
        private static void DrawCurve(Bitmap originalMap, ref System.Drawing.Bitmap monitor,  float[] colArray, double mapScale, Color color)
        {
            int indicatePulse;
            System.Drawing.Graphics grp;
            grp = System.Drawing.Graphics.FromImage(monitor);

            System.Drawing.Point[] points = new System.Drawing.Point[originalMap.Width];
            for (int w = 0; w < originalMap.Width; w++)
            {
                indicatePulse = (int)((float)colArray[w] * monitor.Height * 0.8f);

                points[w] = new System.Drawing.Point((int)(w * mapScale), monitor.Height - 1 - indicatePulse);
            }
                        grp.DrawLines(new System.Drawing.Pen(color), points);


        }

        /// <summary>
        /// Smooth row and column arrays
        /// </summary>
        /// <param name="orignalMap">original bitmap</param>
        /// <param name="smoothfactor">smoothing factr</param>
        /// <param name="rowArray">left-right subpixels intensities</param>
        /// <param name="colArray">up-down subpixels intensities</param>
        /// <param name="maxBright">maximal subpixel intensity</param>
        /// <param name="minBright">minimal subpixel intensity</param>
        private static void smoothArray(Bitmap orignalMap, int smoothfactor, float[] rowArray, float[] colArray, ref float maxBright, ref float minBright)
        {
            // colArray is indexed by column over Width and rowArray by row over Height, so callers
            // pass their per-column array as colArray. The window, in-place averaging and NaN
            // result for smoothfactor 0 match Draw_Focus's smoothing.
            for (int w = 0; w < orignalMap.Width; w++)
            {
                float sum = 0;
                int counter = 0;

                for (int n = -smoothfactor; n < smoothfactor; n++)
                {
                    if (((w + n) >= 0) && ((w + n) < orignalMap.Width))
                    {
                        sum += colArray[w + n];
                        counter++;
                    }
                }
                colArray[w] = sum / counter;
            }

            // Rows 0 to 9 and the last ten are left unsmoothed.
            for (int h = 10; h < orignalMap.Height - 10; h++)
            {
                float sum = 0;
                int counter = 0;

                for (int n = -smoothfactor; n < smoothfactor; n++)
                {
                    if (((h + n) >= 0) && ((h + n) < orignalMap.Height))
                    {
                        sum += rowArray[h + n];
                        counter++;
                    }
                }
                rowArray[h] = sum / counter;
            }

            // Peak and background come from the smoothed per-column profile only and overwrite the
            // caller's values.
            maxBright = 0;
            minBright = 1;

            //find maximum, recalculation to resulted Image
            for (int w = 0; w < orignalMap.Width; w++)
            {

                if (colArray[w] > maxBright)
                    maxBright = colArray[w];
                if (colArray[w] < minBright)
                    minBright = colArray[w];
            }
        }
        #endregion METHODS

    }
    }
