/*
 * Builds a histogram picture of a bitmap with separately toggled layers for brightness and for the
 * red, green and blue components. getHistogram stores a copy of the source, clears and refills
 * four 256-bin tables through getChannel, then passes the empty output bitmap to DrawHistogram.
 * DrawHistogram turns each enabled table into a filled polygon, scaled to that table's own peak.
 * It then adds a black-to-white ribbon along the bottom and dashed guide lines. The tables and the
 * stored image live in fields, so a later call with a null source redraws from the last stored
 * image.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace GalvaNix {
    public class Histogram {
        // Bitmap with the source image
        private Bitmap img;
        /// <summary>
        /// Bin tables keyed 0..255. Every key is created up front, so indexer reads and increments
        /// never miss. hist holds brightness and the other three hold one colour component each.
        /// </summary>
        private SortedDictionary<UInt32, UInt32> hist;
        private SortedDictionary<UInt32, UInt32> histRed;
        private SortedDictionary<UInt32, UInt32> histGreen;
        private SortedDictionary<UInt32, UInt32> histBlue;
        /// <summary>
        /// Tells getChannel which pixel value to count into the target table.
        /// </summary>
        private enum ChannelDefs : UInt32
        {
            luminanz = 0,
            red = 1,
            green = 2,
            blue = 3
        };
        public System.Drawing.Color GlobalBackColor = System.Drawing.Color.DarkRed;
        public System.Drawing.Color GlobalForeColor = System.Drawing.Color.Red;

        // Constructor
        public Histogram()
        {
            hist = initHist();
            histRed = initHist();
            histGreen = initHist();
            histBlue = initHist();
        }

        /// <summary>
        /// Preloads all 256 keys with zero, so hist.Count is always 256. getCurvePoints and the
        /// point-array sizes in DrawHistogram depend on that count.
        /// </summary>
        private SortedDictionary<UInt32, UInt32> initHist()
        {
            SortedDictionary<UInt32, UInt32> hist = new SortedDictionary<uint, uint>();

            for (UInt32 i = 0; i < 256; i++)
                hist.Add(i, 0);
            return hist;
        }
        /// <summary>
        /// Only overwrites existing keys, so it relies on initHist having created all 256 of them.
        /// </summary>
        private void resetHist(ref SortedDictionary<UInt32, UInt32> hist)
        {
            for (UInt32 i = 0; i < 256; i++)
                hist[i] = 0;
        }
        /// <summary>
        /// Samples every second column and every second row, so a 100x100 image adds 50x50 = 2500
        /// pixels to the table. Brightness is in 0..1, and multiplying by 255 and truncating gives
        /// a bin from 0 to 255. For example, 0.5 becomes 127.5, which lands in bin 127.
        /// </summary>
        private void getChannel(ref SortedDictionary<UInt32, UInt32> hist, ChannelDefs colorChannel)
        {
            Color clr;
            Double lum = 0;

            for (Int32 x = 0; x < img.Width; x += 2)
            {
                for (Int32 y = 0; y < img.Height; y += 2)
                {
                    clr = img.GetPixel(x, y);
                    switch (colorChannel)
                    {
                        case ChannelDefs.luminanz:
                            lum = clr.GetBrightness() * 255f;
                            hist[(UInt32)lum] = hist[(UInt32)lum] + (UInt32)1;
                            break;
                        case ChannelDefs.red:
                            hist[(UInt32)clr.R] = hist[(UInt32)clr.R] + (UInt32)1;
                            break;
                        case ChannelDefs.green:
                            hist[(UInt32)clr.G] = hist[(UInt32)clr.G] + (UInt32)1;
                            break;
                        case ChannelDefs.blue:
                            // Blue values of 0 are never counted, and bin 0 is cleared for every
                            // channel below anyway.
                            if (clr.B > 0)
                                hist[(UInt32)clr.B] = hist[(UInt32)clr.B] + (UInt32)1;
                            break;
                        default:
                            break;
                    }
                }
            }
            // Clears bin 0 after counting, so black or zero-valued pixels never affect the peak
            // height or the curve.
            hist[0] = 0;
        }
        /// <summary>
        /// Returns a bitmap of histWidth by histHeight. The bottom 20 pixels are reserved for the
        /// gray ribbon, so the curves use histHeight - 20.
        /// </summary>
        public Bitmap getHistogram(Bitmap sourceImg, Int32 histWidth, Int32 histHeight
            , Boolean luminanz, Boolean red, Boolean green, Boolean blue)
        {
            Bitmap histogram = new Bitmap(histWidth, histHeight);

            #region image source

            // With a null source, the image kept from an earlier call is analysed again. If there
            // is none, the blank bitmap is returned without any drawing.
            if(sourceImg == null)
            {
                if (img == null)
                    return histogram;
            }
            else
            {
                img = Helper.HelperClass.CopyBitmap(sourceImg);
            }
            #endregion

            #region initial histogram
            // Each table is reset before it is refilled, because getChannel only adds to the
            // existing counts.
            resetHist(ref hist);
            getChannel(ref hist, ChannelDefs.luminanz);
            #endregion

            resetHist(ref histRed);
            getChannel(ref histRed, ChannelDefs.red);

            resetHist(ref histGreen);
            getChannel(ref histGreen, ChannelDefs.green);

            resetHist(ref histBlue);
            getChannel(ref histBlue, ChannelDefs.blue);

            return DrawHistogram(histogram, luminanz, red, green, blue);
        }

        /// <summary>
        /// Returns 0 when every bin is empty, which callers use to skip drawing.
        /// </summary>
        private UInt32 getMaxVal(SortedDictionary<UInt32, UInt32> hist)
        {
            UInt32 maxVal = 0;

            for (UInt32 i = 0; i < 256; i++)
            {
                if (hist[i] > maxVal)
                    maxVal = hist[i];
            }
            return maxVal;
        }
        /// <summary>
        /// Needs an array of hist.Count + 2 points. Bin i goes to x = i * widthScale, with its
        /// height measured up from heightArea. For example, at width 512 the scale is 2, so bin 10
        /// sits at x = 20. A count of 50 with scale 0.5 and heightArea 100 gives y = 75.
        /// </summary>
        private void getCurvePoints(SortedDictionary<uint, uint> hist
            , ref Point[] curvePoints, Double widthScale, Double heightScale
            , Int32 width, Int32 heightArea)
        {
            for (UInt32 i = 0; i < hist.Count; i++)
            {

                #region calculate
                curvePoints[i].X = (Int32)(i * widthScale);
                curvePoints[i].Y = heightArea - (Int32)(hist[i] * heightScale);
                #endregion
            }

            // The last two points run along the baseline at the right and left edges, so
            // FillPolygon closes the shape down to the bottom.
            curvePoints[hist.Count].X = width - 1;
            curvePoints[hist.Count].Y = heightArea - 1;
            curvePoints[hist.Count + 1].X = 0;
            curvePoints[hist.Count + 1].Y = heightArea - 1;
        }
        private Bitmap DrawHistogram(Bitmap histImg
            , Boolean luminance, Boolean red, Boolean green, Boolean blue)
        {
            // The overall peak only decides whether anything is drawn; each layer is later scaled
            // by its own peak.
            UInt32 maxVal = 0, val;

            #region min-max values
            maxVal = getMaxVal(hist);
            if ((val = getMaxVal(histRed)) > maxVal)
                maxVal = val;
            if ((val = getMaxVal(histGreen)) > maxVal)
                maxVal = val;
            if ((val = getMaxVal(histBlue)) > maxVal)
                maxVal = val;
            #endregion

            if (maxVal > 0)
            {
                #region
                Pen pen = new Pen(GlobalForeColor, 1.0F);
                Graphics grfx = Graphics.FromImage(histImg);
                Int32 height = histImg.Height - 20;
                Point[] curvePoints = new Point[hist.Count + 2];
                Point[] curvePointsRed = new Point[histRed.Count + 2];
                Point[] curvePointsGreen = new Point[histGreen.Count + 2];
                Point[] curvePointsBlue = new Point[histBlue.Count + 2];
                Double widthScale = ((Double)histImg.Width) / 256d, maxHeightScale;
                Rectangle rect;
                System.Drawing.Drawing2D.LinearGradientBrush grad;

                #endregion

                #region scales
                if (luminance && (getMaxVal(hist) > 0))
                {
                    // Scaling by this table's own peak makes its tallest bin reach the top edge.
                    // The layers are therefore not on a shared vertical scale.
                    maxHeightScale = (Double)height / (Double)getMaxVal(hist);
                    getCurvePoints(hist, ref curvePoints
                        , widthScale, maxHeightScale
                        , histImg.Width, height);
                    grfx.FillPolygon(new SolidBrush(Color.Gray), curvePoints);
                }
                if (red && (getMaxVal(histRed) > 0))
                {
                    maxHeightScale = (Double)height / getMaxVal(histRed);
                    getCurvePoints(histRed, ref curvePointsRed
                        , widthScale, maxHeightScale
                        , histImg.Width, height);
                    // The colour layers are half transparent (alpha 128), so where they overlap
                    // they mix over the gray brightness layer drawn first.
                    grfx.FillPolygon(new SolidBrush(
                        Color.FromArgb(128, 255, 0, 0)), curvePointsRed);
                }
                if (green && (getMaxVal(histGreen) > 0))
                {
                    maxHeightScale = (Double)height / getMaxVal(histGreen);
                    getCurvePoints(histGreen, ref curvePointsGreen
                        , widthScale, maxHeightScale
                        , histImg.Width, height);
                    grfx.FillPolygon(new SolidBrush(
                        Color.FromArgb(128, 0, 255, 0)), curvePointsGreen);
                }
                if (blue && getMaxVal(histBlue) > 0)
                {
                    maxHeightScale = (Double)height / getMaxVal(histBlue);
                    getCurvePoints(histBlue, ref curvePointsBlue
                        , widthScale, maxHeightScale
                        , histImg.Width, height);
                    grfx.FillPolygon(new SolidBrush(
                        Color.FromArgb(128, 0, 0, 255)), curvePointsBlue);
                }
                #endregion

                #region bottom color ribbon
                // The ribbon starts one pixel above the curve baseline and fills the reserved
                // 20-pixel band with a horizontal black-to-white gradient.
                rect = new Rectangle(0, height - 1, histImg.Width, 20);
                grad = new System.Drawing.Drawing2D.LinearGradientBrush(rect
                    , Color.Black, Color.White, 0, true);
                grfx.FillRectangle(grad, rect);
                #endregion

                #region dash lines - middle, first and third quartal
                // The pen's colour and style are replaced before any line is drawn, so the guide
                // lines are dashed, semi-transparent yellow.
                pen.Color = Color.FromArgb(128, 255, 255, 0);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pen.Width = 0.2F;
                grfx.DrawLine(pen, new Point(histImg.Width / 2, 0), new Point(histImg.Width / 2, histImg.Height));
                grfx.DrawLine(pen, new Point(histImg.Width / 4, 0), new Point(histImg.Width / 4, histImg.Height));
                // Integer division runs before the multiplication, so at width 510 the line is at
                // 127*3 = 381, not 382.
                grfx.DrawLine(pen, new Point(histImg.Width / 4 * 3, 0), new Point(histImg.Width / 4 * 3, histImg.Height));
                #endregion
                // The Graphics object is released here, but the bitmap it drew on is returned to
                // the caller.
                grfx.Dispose();
            }
            return histImg;
        }
    }
}
