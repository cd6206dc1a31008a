/*
 * Draws astronomy overlays onto a System.Drawing Image: text blocks with pointing and optics data,
 * a measuring scale, curved RA/DEC grid lines, catalogue objects, markers, and a polar-alignment
 * aid built from three marker positions of Polaris. DrawCoordinatesInImage is the main entry: it
 * scales the font, draws the text and the grid, refreshes the shared searchRegion field, then
 * queries the catalogue and projects objects and the position marker through
 * Helper.HelperClass.getDeltaRaDecRotangle. The Polaris and pole methods take markers in display
 * coordinates and turn them into image pixels by subtracting imgPos and dividing by ratio.
 * CalculatePole writes the northPole and mountPole fields, and DrawCorrector reads both, so the
 * north pole must be computed before the mount pole for the corrector to match the current
 * markers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static Helper.HelperClass;
using Microsoft.Win32;

using AJTASCOM;
using MIRERO;
using System.Drawing.Drawing2D;
using GalvaNix;
using EDSDKLib;
using static EDSDKLib.EDSDK;
using AJTDefinitions;

namespace FenlaZo
{
    /// <summary>
    /// One instance keeps state between calls: the catalogue, the last search region, the object
    /// offsets and the two computed pole positions. The same object should therefore serve both the
    /// pole calculation and the later corrector drawing.
    /// </summary>
    class DisplayInfoClass
    {

        private AJTASCOM.AscomClass ascom = new AJTASCOM.AscomClass();
        /// <summary>
        /// Query box for the catalogue. calculateSearchRegion overwrites it on every
        /// DrawCoordinatesInImage call before objects are fetched, so the value handed to
        /// DrawCoordinateGrid earlier in that same call still holds the previous pointing.
        /// </summary>
        private AJTDefinitions.AJTDefs.objectSearchRegion searchRegion = new AJTDefinitions.AJTDefs.objectSearchRegion();
        /// <summary>
        /// offsetRA and offsetDEC hold pixel shifts that DrawObjects adds to every catalogue
        /// object; the position marker, the grid and the text are not shifted by them.
        /// </summary>
        private int _offsetRA = 0;
        private int _offsetDEC = 0;

        public int offsetRA
        {
            get
            {
                return _offsetRA;
            }
            set
            {
                _offsetRA = value;
            }
        }

        public int offsetDEC
        {
            get
            {
                return _offsetDEC;
            }
            set
            {
                _offsetDEC = value;
            }
        }

        /// <summary>
        /// Only dec of this element is read. 90 minus it is the angular distance of Polaris from
        /// the celestial pole in degrees, and that distance sets the radius of every pole circle
        /// drawn here.
        /// </summary>
        AJTDefinitions.objectElement polaris = new AJTDefinitions.objectElement("Polaris", 2.530277778, 89.26416667);
        /// <summary>
        /// Image-pixel position of the computed north pole, written through DrawPoleNorth and by
        /// the single-marker DrawPole, and read by DrawCorrector; it is (0,0) until first set.
        /// </summary>
        System.Drawing.Point northPole = new System.Drawing.Point();
        /// <summary>
        /// Image-pixel position of the pole computed from the three mount markers, written in
        /// DrawPoleMount and read by DrawCorrector.
        /// </summary>
        System.Drawing.Point mountPole = new System.Drawing.Point();
        private int offsetDec;

        /// <summary>
        /// The cross-hair scale and the minute grid draw with this cyan pen and label with the
        /// yellow brush, both at alpha 80 of 255 so the photo shows through.
        /// </summary>
        System.Drawing.Pen PenGrid = new System.Drawing.Pen(Color.FromArgb(80, 0, 255, 255), 1);
        System.Drawing.SolidBrush gridBrush = new System.Drawing.SolidBrush(Color.FromArgb(80, Color.Yellow));

        /// <summary>
        /// Queried with a searchRegion in DrawObjects; the result list stays in objectList until
        /// the next query replaces it.
        /// </summary>
        GalvaNix.ObjectCatalog objectCatalog = new GalvaNix.ObjectCatalog();
        List<AJTDefinitions.objectElement> objectList;

        public DisplayInfoClass()
        {
        }

        /// <summary>
        /// Runs the overlay steps in a fixed order on img: coordinate block, info block, coordinate
        /// grid, search region, centre cross with catalogue objects, position marker, then the two
        /// numbered calculation markers. Each flag switches one step on, while the markers are
        /// drawn whenever they are set. All steps except the two text blocks open their own
        /// Graphics on img, so each draws over what came before.
        /// </summary>
        public void DrawCoordinatesInImage(Image img, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos, MIRERO.GARRADOR_InformationStruct information,
            float rotateAngle, bool coordinates, bool coordinatesGrid, bool objects,
            AJTDefinitions.objectElement positionMarker, Point polarisMarker1, Point polarisMarker2, Point calcMarker1, Point calcMarker2, Icon pin,
            bool infos, int magObjects, int magStars, int cooWidth, int cooHeight, int fontSize,
            double imgRatio, double ratio, bool div15,
            EdsSize coordinateSystem, Color gridCol, float gridWidth, int gridTransp,
            bool show_Messier, bool show_NGCIC, bool show_Star, bool show_UserDefined)
        {
            Graphics g = Graphics.FromImage(img);
            // Dividing by imgRatio keeps text at its on-screen size when the image is shown
            // scaled: fontSize 12 with imgRatio 0.5 becomes 24, and with imgRatio 0.7 it becomes
            // 17 after integer truncation.
            fontSize = (int)(fontSize / imgRatio);

            if (coordinates)
            {
                DrawCoordinates(g, fovInfos, ascomInfos, rotateAngle, img.Width, img.Height, fontSize);
            }

            if (infos)
            {
                DrawInfos(g, information, ascomInfos, img.Width, img.Height, fontSize);
            }

            // The grid needs a known field of view, signalled by a non-empty FovRect. A null
            // FovRect passes the first test and is caught by the second without throwing, because
            // string equality operators accept null.
            if (coordinatesGrid && fovInfos.FovRect != "" && fovInfos.FovRect != null)
            {
                DrawCoordinateGrid(img, searchRegion, fovInfos, ascomInfos, rotateAngle, cooWidth, fontSize,
                   coordinateSystem, gridCol, gridWidth, gridTransp);
            }

            // Must run before DrawObjects and DrawMarker, which read the region. The out argument
            // is the field itself, so the new region is written straight into it.
            calculateSearchRegion(out searchRegion, ascomInfos, fovInfos);

            if (objects)
            {
                // The red cross marks the image centre; DrawObjects adds each projected offset to
                // this same centre point.
                Helper.HelperClass.Draw_CrossHairShort(Graphics.FromImage(img), new Pen(Color.Red), new Pen(Color.Red), new Point(img.Width / 2, img.Height / 2));
                DrawObjects(img, searchRegion, fovInfos, ascomInfos, rotateAngle, cooWidth, fontSize, coordinateSystem, false,
                    show_Messier, show_NGCIC,
                    show_Star, show_UserDefined);
            }

            if (positionMarker != null)
            {
                DrawMarker(positionMarker, pin, img, searchRegion, fovInfos, ascomInfos, rotateAngle, cooWidth, cooHeight, fontSize, div15,
                   coordinateSystem);
            }

            // An X of 0 means the marker is not set, so a marker lying exactly on the left image
            // edge is not drawn.
            if (calcMarker1.X != 0)
            {
                DrawPosMarker(img, ratio, calcMarker1, 1, pin, fontSize);
            }

            if (calcMarker2.X != 0)
            {
                DrawPosMarker(img, ratio, calcMarker2, 2, pin, fontSize);
            }

            g.Dispose();
        }

        /// <summary>
        /// Draws up to three numbered Polaris markers, each only when its X is non-zero. Once the
        /// third exists, DrawPoleNorth fits the north pole through all three, draws it and updates
        /// the northPole field.
        /// </summary>
        public void DrawPoleAlign(Image img, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
            float rotateAngle, Point polarisMarker1, Point polarisMarker2, Point polarisMarker3,
           int cooWidth, int fontSize, double ratio, Point imgPos)
        {
            if (polarisMarker1.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker1, 1, fontSize,  imgPos);
            }

            if (polarisMarker2.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker2, 2, fontSize, imgPos);
            }

            if (polarisMarker3.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker3, 3, fontSize, imgPos);
                DrawPoleNorth(img, polarisMarker1, polarisMarker2, polarisMarker3, ratio, fovInfos, ascomInfos,
                    rotateAngle, cooWidth, fontSize, imgPos);
            }
        }

        /// <summary>
        /// Same Polaris sequence with named semi-transparent yellow markers, plus a second set of
        /// three mount markers in light coral. The Polaris steps come first so that northPole is
        /// current when DrawPoleMount, through DrawCorrector, compares it with the mount pole. If
        /// the third Polaris marker is missing, the corrector uses whatever northPole held before,
        /// which is (0,0) on a new instance.
        /// </summary>
        public void DrawPoleAlign(Image img, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
            float rotateAngle, Point polarisMarker1, Point polarisMarker2, Point polarisMarker3,
           Point mountPolarisMarker1, Point mountPolarisMarker2, Point mountPolarisMarker3,
           int cooWidth, int fontSize, double ratio, Point imgPos)
        {
            if (polarisMarker1.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker1, "Polaris #1", fontSize, Color.FromArgb(50, Color.Yellow), imgPos);
            }

            if (polarisMarker2.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker2, "Polaris #2", fontSize, Color.FromArgb(50, Color.Yellow), imgPos);
            }

            if (polarisMarker3.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker3, "Polaris #3", fontSize, Color.FromArgb(50, Color.Yellow), imgPos);
                DrawPoleNorth(img, polarisMarker1, polarisMarker2, polarisMarker3, ratio, fovInfos, ascomInfos,
                    rotateAngle, cooWidth, fontSize, imgPos);
            }            

            if (mountPolarisMarker1.X != 0)
            {
                DrawPolarisMarker(img, ratio, mountPolarisMarker1, "Mount #1", fontSize, Color.FromArgb(50, Color.LightCoral), imgPos);
            }

            if (mountPolarisMarker2.X != 0)
            {
                DrawPolarisMarker(img, ratio, mountPolarisMarker2, "Mount #2", fontSize, Color.FromArgb(50, Color.LightCoral), imgPos);
            }

            if (mountPolarisMarker3.X != 0)
            {
                DrawPolarisMarker(img, ratio, mountPolarisMarker3, "Mount #3", fontSize, Color.FromArgb(50, Color.LightCoral), imgPos);
                DrawPoleMount(img, mountPolarisMarker1, mountPolarisMarker2, mountPolarisMarker3, ratio, fovInfos, ascomInfos,
                    rotateAngle, cooWidth, fontSize, imgPos);
            }
        }

        /// <summary>
        /// Bottom-left text block of up to five lines. It returns without drawing only when the
        /// field of view is unknown and RA is 0. RA 0 counts as no mount position, so a pointing
        /// exactly at 0h also hides the RA and DEC lines.
        /// </summary>
        public void DrawCoordinates(Graphics g, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
            float rotateAngle, int width, int height, int fontSize)
        {
            int lastY;
            int fontAdd = fontSize + 2;

            if ((fovInfos.FovRect == "" || fovInfos.FovRect == null) && ascomInfos.rightasc == 0)
                return;
            else
            {
                // Leaves room for six line heights so the five lines end above the bottom edge.
                // With fontSize 20 and height 1000, fontAdd is 22, the block starts at 868 and the
                // last line sits at 956.
                lastY = height - (6 * fontAdd);
            }

            if (ascomInfos.rightasc != 0)
            {
                g.DrawString("RA : " + ascomInfos.rightascString, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(3, lastY));
                g.DrawString("DEC: " + ascomInfos.decString, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(3, lastY + fontAdd));
            }
            // The FoV, resolution and focal length lines are drawn whenever the method did not
            // return, so with a non-zero RA they also appear with an empty FovRect value.
            g.DrawString("FoV: " + fovInfos.FovRect + " X " + fovInfos.FovDec, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(3, lastY + (2 * fontAdd)));
            g.DrawString("Res: " + fovInfos.ResolutionPerPixel, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(3, lastY + (3 * fontAdd)));
            g.DrawString(" FL: " + fovInfos.FocalLength, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(3, lastY + (4 * fontAdd)));
        }

        /// <summary>
        /// Top-left text block. Each line is drawn only when its value is set, meaning a non-empty
        /// string or a non-zero number. lastHeight advances only after a drawn line, so skipped
        /// entries leave no gap.
        /// </summary>
        public void DrawInfos(Graphics g, MIRERO.GARRADOR_InformationStruct information, AJTDefinitions.AscomInfos ascomInfos,
            int width, int height, int fontSize)
        {
            int fontAdd = fontSize + 2;
            int lastHeight = 2;

            if (ascomInfos.rightasc != 0)
            {
                g.DrawString("RA:           " + ascomInfos.rightascString, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
                g.DrawString("DEC:          " + ascomInfos.decString, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
               
            }

            if (information.Object != null && information.Object != "")
            {
                g.DrawString("Object:       " + information.Object, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }


            if (information.Telescope != null && information.Telescope != "")
            {
                g.DrawString("Telescope:    " + information.Telescope, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            if (information.Diameter != 0)
            {
                g.DrawString("Diameter:     " + information.Diameter, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            if (information.FocalLength != 0)
            {
                g.DrawString("Focal Length: " + information.FocalLength + "mm", new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            // FovY and the pixel resolution share the FovX condition, so they are hidden whenever
            // FovX is empty, even if they are set themselves.
            if (information.FovX != null && information.FovX != "")
            {
                g.DrawString("FOV:          " + information.FovX + " X " + information.FovY, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
                g.DrawString("ArcSec/Pixel: " + information.Pixelresolution, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            if (information.Filter != null && information.Filter != "")
            {
                g.DrawString("Accessoires:  " + information.Filter, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            if (information.Site != null && information.Site != "")
            {
                g.DrawString("Site:         " + information.Site, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }

            if (information.Photograph != null && information.Photograph != "")
            {
                g.DrawString("Photographer: " + information.Photograph, new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(2, lastHeight));
                lastHeight += fontAdd;
            }
        }

        /// <summary>
        /// Draws straight RA lines one time-minute apart and DEC lines every ten arc minutes around
        /// the image centre. Each pass walks outward from the centre one second per step and labels
        /// the lines it crosses. Positions come from fixed per-step distances rather than a
        /// projection, so the lines stay parallel to the image axes.
        /// </summary>
        private void DrawMinutesRADec(Graphics g, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
            int imgWidth, int imgHeight, int cooWidth, int cooHeight, int fontSize)
        {
            int x = imgWidth / 2;
            int y = imgHeight / 2;



            int degree, minute, second;
            double lineY;
            int secondsAtMiddle = Helper.HelperClass.getSecond(ascomInfos.rightasc);
            int secondXLeft = 60 - secondsAtMiddle;
            secondXLeft = secondsAtMiddle == 0 ? 0 : 60 - secondsAtMiddle;
            int degreeDirY = 1;
            int degreeDirX = 1;
            // Pixels per unit of ResolutionPerPixelDouble, corrected by cooWidth over imgWidth;
            // the loops below treat one unit as one arc second.
            double ratioReal = (1 / (fovInfos.ResolutionPerPixelDouble * ((double)cooWidth / (double)imgWidth)));
            // One second of RA spans 15 arc seconds at the equator. The cosine of DEC applied
            // below shrinks that spacing toward the poles, for example to half at DEC 60.
            double minuteFactorX = ratioReal * 15;

            // RA lines are skipped beyond ±80° DEC, where the cosine factor squeezes the minute
            // spacing.
            if (ascomInfos.dec < 80 && ascomInfos.dec > -80)
            {
                minuteFactorX = minuteFactorX * Math.Cos((ascomInfos.dec * Math.PI / 180));
                // Draw left side of line
                lineY = x;
                // The leftward pass counts upward in RA. For 5h30m45s it starts at second 46 and
                // minute 31, and after 14 steps it draws the 5h31m line. That line is unlabelled
                // because only even minutes get text. After that it draws one line every 60 steps,
                // with hours wrapping from 23 to 0.
                degree = Helper.HelperClass.getHour(ascomInfos.rightasc);
                minute = Helper.HelperClass.getMinute(ascomInfos.rightasc) + 1;
                minute = minute == 60 ? 0 : minute;
                second = Helper.HelperClass.getSecond(ascomInfos.rightasc) + 1;

                while (lineY > -imgWidth / 2)
                {
                    if (second % 60 == 0)
                    {
                        g.DrawLine(PenGrid, (int)lineY, (y - 2000), (int)lineY, (y + 2000));
                        if (minute % 2 == 0)
                            g.DrawString(degree + "h" + minute + "m", new Font("Courier New", fontSize), gridBrush, new Point((int)lineY + 1, (imgHeight / 2) - fontSize - 1));
                        minute++;
                        if (minute > 59)
                        {
                            minute = 0;
                            degree++;
                            if (degree > 23)
                                degree = 0;
                        }
                    }
                    second++;
                    // The counter draws at 60 and again at 0 after wrapping from 120, so lines
                    // come every 60 steps.
                    if (second == 120)
                        second = 0;
                    lineY -= minuteFactorX * degreeDirX;
                }

                // Draw right side of line
                lineY = x;
                // The rightward pass counts downward. From 5h30m45s the counter drops to 0, jumps
                // to 120, and the labelled 5h30m line lands 45 steps right of centre. Minutes then
                // wrap from 0 to 59 and hours from 0 to 23.
                degree = Helper.HelperClass.getHour(ascomInfos.rightasc);
                minute = Helper.HelperClass.getMinute(ascomInfos.rightasc);
                second = Helper.HelperClass.getSecond(ascomInfos.rightasc);
                degreeDirX = 1;

                while (lineY < imgWidth + imgWidth / 2)
                {
                    if (second % 60 == 0)
                    {
                        g.DrawLine(PenGrid, (int)lineY, (y - 2000), (int)lineY, (y + 2000));
                        if (minute % 2 == 0)
                            g.DrawString(degree + "h" + minute + "m", new Font("Courier New", fontSize), gridBrush, new Point((int)lineY + 1, (imgHeight / 2) - fontSize - 1));

                        minute--;
                        if (minute < 0)
                        {
                            minute = 59;
                            degree--;
                            if (degree < 0)
                                degree = 23;
                        }
                    }
                    second--;
                    if (second == 0)
                        second = 120;
                    lineY += minuteFactorX * degreeDirX;
                }
            }

            secondsAtMiddle = Helper.HelperClass.getSecond(ascomInfos.dec);
            secondXLeft = secondsAtMiddle == 0 ? 0 : 60 - secondsAtMiddle;

            // The upper DEC pass starts at the minute boundary above the pointing. For 45°07'30"
            // it starts 30 units up with minute 8, and the 45°10 line lands two steps of 60 later,
            // 150 arc seconds above centre, which matches the true distance.
            lineY = y - (int)(secondsAtMiddle * ratioReal);

            degree = Helper.HelperClass.getDegree(ascomInfos.dec);
            minute = Helper.HelperClass.getMinute(ascomInfos.dec);
            second = Helper.HelperClass.getSecond(ascomInfos.dec);
            // A negative DEC comes back with negative parts. degreeDirY -1 makes the minutes run
            // as negative numbers, and the label flips their sign back.
            if (degree < 0 || minute < 0 || second < 0)
            {
                degreeDirY = -1;
                minute--;
            }
            else
                minute++;

            if (minute == 60)
            {
                minute = 0;
                degree++;
            }
            while (lineY > -imgHeight / 2)
            {
                if (minute % 10 == 0)
                {
                    g.DrawLine(PenGrid, (x - 2000), (int)lineY, (x + 2000), (int)lineY);
                    g.DrawString(degree + "°" + (degreeDirY < 0 ? minute * -1 : minute) + "\"", new Font("Courier New", fontSize), gridBrush, new Point(imgWidth / 2 + 10, (int)lineY - fontSize - 5));
                }

                if (degreeDirY < 0)
                {
                    minute++;
                    if (minute > 0)
                    {
                        minute = -59;
                        degree++;
                    }

                    if (degree == 0 && minute == 0 && second == 60 || (degree == 90 && minute == 0 && second == 60))
                    {
                        degreeDirY = 1;
                    }
                }

                else
                {
                    minute++;
                    if (minute > 59)
                    {
                        minute = 0;
                        degree++;
                    }
                }
                // One step is one arc minute, 60 units of ratioReal; a line appears only when
                // minute is a multiple of 10.
                lineY -= ratioReal * 60;
            }

            // Second half of grid
            lineY = y + (int)(secondXLeft * ratioReal);
            // The lower pass starts secondXLeft units below centre at the current minute and
            // counts minutes down. For 45°07'30" that is 30 units below with minute 7, and 45°00
            // lands seven steps further, 450 arc seconds below centre.
            degree = Helper.HelperClass.getDegree(ascomInfos.dec);
            minute = Helper.HelperClass.getMinute(ascomInfos.dec);
            second = Helper.HelperClass.getSecond(ascomInfos.dec);
            if (degree < 0 || minute < 0 || second < 0)
            {
                degreeDirY = -1;
                minute--;
            }

            while (lineY < imgHeight + imgHeight / 2)
            {
                if (minute % 10 == 0)
                {
                    g.DrawLine(PenGrid, (x - 2000), (int)lineY, (x + 2000), (int)lineY);
                    g.DrawString(degree + "°" + (degreeDirY < 0 ? minute * -1 : minute) + "\"", new Font("Courier New", fontSize), gridBrush, new Point(imgWidth / 2 + 10, (int)lineY - fontSize - 5));
                }

                if (degreeDirY < 0)
                {
                    minute--;
                    if (minute < -59)
                    {
                        minute = 0;
                        degree--;
                    }
                }
                else
                {
                    if (degree == 0 && minute == 0 && second == 60 || (degree == 90 && minute == 0 && second == 60))
                    {
                        degreeDirY = -1;
                        minute--;
                    }
                    else
                    {
                        minute--;
                        if (minute < 0)
                        {
                            minute = 59;
                            degree--;
                        }
                    }
                }
                lineY += ratioReal * 60;

            }
        }

        /// <summary>
        /// Draws a rotated measuring scale: two axes through the image centre with tick marks that
        /// count angular distance outward in all four directions. It returns without drawing when
        /// the field of view is unknown. Tick density and label units depend on FovDecDouble.
        /// </summary>
        public void DrawMeasuringCrossHair(Image img, AJTDefinitions.FieldOfView fovInfos, float rotateAngle, int cooWidth, int cooHeight)
        {
            int x = img.Width / 2;
            int y = img.Height / 2;

            if (fovInfos.FovRect == "" || fovInfos.FovRect == null)
                return;

            Graphics g = Graphics.FromImage(img);

            // The Graphics is rotated about the image centre, so the axes and ticks turn with
            // rotateAngle while the centre stays fixed.
            if (rotateAngle != 0)
            {
                PointF ptImgCenter = new PointF((float)(img.Width / 2), (float)(img.Height / 2));
                Helper.HelperClass.RotateGraphics(ref g, rotateAngle, ptImgCenter);
            }

            int degree, minute, second;
            double lineY;
            double ratioReal = (1 / (fovInfos.ResolutionPerPixelDouble * ((double)cooWidth / (double)img.Width)));
            int intervalMarker = 1;
            int intervalMarkerText = 1;
            int intervalSecond = 1;
            int intervalSecondText = 1;
            string intervalMarkerString = "'";

            // The label size follows the image height, 25 for a 1000-pixel image, and is handed to
            // DrawMarkerX and DrawMarkerY as their fontSize.
            int fontAdd = img.Height / 40;

            // Interval table keyed on FovDecDouble. Arguments go by position in the calls below:
            // intervalSecond and intervalSecondText arrive in DrawMarkerY's intervalMarker and
            // intervalMarkerText, and the reverse holds for the other pair. For a FoV of 4 this
            // gives small ticks every 60 seconds, longer ticks every 120, and labels every 600,
            // which is every ten arc minutes.
            if (fovInfos.FovDecDouble < 0.02)
            {
                intervalMarker = 1;
                intervalMarkerText = 5;
                intervalSecond = 1;
                intervalSecondText = 1;
                intervalMarkerString = "'";
            }
            else if (fovInfos.FovDecDouble >= 0.02 && fovInfos.FovDecDouble < 0.2)
            {
                intervalMarker = 10;
                intervalMarkerText = 20;
                intervalSecond = 1;
                intervalSecondText = 1;
                intervalMarkerString = "'";
            }
            else if (fovInfos.FovDecDouble >= 0.2 && fovInfos.FovDecDouble < 2)
            {
                intervalMarker = 10000;
                intervalMarkerText = 10000;
                intervalSecond = 1;
                intervalSecondText = 5;
                intervalMarkerString = "'";
            }
            else if (fovInfos.FovDecDouble >= 2 && fovInfos.FovDecDouble < 6)
            {
                intervalMarker = 60;
                intervalMarkerText = 1000;
                intervalSecond = 2;
                intervalSecondText = 10;
                intervalMarkerString = "'";
            }
            else if (fovInfos.FovDecDouble >= 6 && fovInfos.FovDecDouble < 12)
            {
                intervalMarker = 300;
                intervalMarkerText = 1200;
                intervalSecond = 5;
                intervalSecondText = 20;
                intervalMarkerString = "'";
            }
            else
            {
                intervalMarker = 10000;
                intervalMarkerText = 10000;
                intervalSecond = 30;
                intervalSecondText = 10000;
                intervalMarkerString = "m";
            }

            // The axes extend one image width or height each way from the centre, leaving slack
            // for the rotated Graphics.
            g.DrawLine(PenGrid, (x - img.Width), y, (x + img.Width), y);
            g.DrawLine(PenGrid, x, (y - img.Height), x, (y + img.Height));

            // #1   Vertikale Linie von Mitte nach oben
            degree = 0;
            minute = 0;
            second = 0;
            lineY = y;
            ratioReal = 1 / (fovInfos.ResolutionPerPixelDouble * ((double)cooWidth / (double)img.Width));
            // Each pass advances one arc second and ratioReal pixels per iteration, so a small
            // ratioReal means many iterations. At 10 arc seconds per pixel a step is 0.1 pixel,
            // and crossing 1000 pixels takes 10000 calls. Each loop runs half an image beyond the
            // edge to cover rotated corners.
            while (lineY > -img.Height / 2)
            {
                DrawMarkerY(g, degree, minute, second, x, (int)lineY, intervalSecond, intervalSecondText, intervalMarkerString, intervalMarker, intervalMarkerText, fontAdd);
                second++;
                if (second % 60 == 0)
                {
                    minute++;
                    if (minute > 59)
                    {
                        minute = 0;
                        degree++;
                    }
                }
                // At second 3600 the minute roll-over has already raised degree. The counter then
                // resets to 0, so the next call sees second 0 and draws the degree mark with the
                // new degree.
                if (second == 3600)
                    second = 0;
                lineY -= ratioReal;
            }

            // #2   Vertikale Linie von Mitte nach unten

            degree = 0;
            minute = 0;
            second = 0;
            lineY = y;
            while (lineY < img.Height + img.Height / 2)
            {
                DrawMarkerY(g, degree, minute, second, x, (int)lineY, intervalSecond, intervalSecondText, intervalMarkerString, intervalMarker, intervalMarkerText, fontAdd);

                second++;
                if (second % 60 == 0)
                {
                    minute++;
                    if (minute > 59)
                    {
                        minute = 0;
                        degree++;
                    }
                }
                if (second == 3600)
                    second = 0;
                lineY += ratioReal;
            }

            //   #3 Horizonale Linien von Mitte nach links

            degree = 0;
            minute = 0;
            second = 0;
            lineY = x;
            while (lineY > -img.Width / 2)
            {
                DrawMarkerX(g, degree, minute, second, (int)lineY, y, intervalSecond, intervalSecondText, intervalMarkerString, intervalMarker, intervalMarkerText, fontAdd);

                second++;
                if (second % 60 == 0)
                {
                    minute++;
                    if (minute > 59)
                    {
                        minute = 0;
                        degree++;
                    }
                }
                if (second == 3600)
                    second = 0;
                lineY -= ratioReal;
            }

            // #4 Horizonale Linien von Mitte nach rechts
            degree = 0;
            minute = 0;
            second = 0;
            lineY = x;
            while (lineY < img.Width + img.Width / 2)
            {
                DrawMarkerX(g, degree, minute, second, (int)lineY, y, intervalSecond, intervalSecondText, intervalMarkerString, intervalMarker, intervalMarkerText, fontAdd);

                second++;
                if (second % 60 == 0)
                {
                    minute++;
                    if (minute > 59)
                    {
                        minute = 0;
                        degree++;
                    }
                }
                if (second == 3600)
                    second = 0;

                lineY += ratioReal;
            }
        }

        /// <summary>
        /// Draws the tick for one step on a vertical axis and picks the first class that matches. A
        /// degree tick comes at each full 3600 seconds except at the centre; otherwise a
        /// minute-class tick; otherwise a second-class tick. A label is added when the matching
        /// text interval divides the count. Parameters bind by position, so their meaning follows
        /// the caller's argument order.
        /// </summary>
        private void DrawMarkerY(Graphics g, int degree, int minute, int second, int linePosX, int linePosY, int intervalMarker, int intervalMarkerText,
            string intervalMarkerString, int intervalSecond, int intervalSecondText, int fontSize)
        {
            // Draw Horizontal Marker - Begin
            // Strich bei 360°

            if (second % 3600 == 0)
            {
                // degree is 0 at the centre, so no zero-degree mark is drawn there; the axis
                // crossing already marks it.
                if (degree != 0)
                {
                    g.DrawLine(PenGrid, linePosX - 10, linePosY, linePosX + 14, linePosY);
                    g.DrawString(degree.ToString() + "°", new Font("Courier New", fontSize), gridBrush, new Point(linePosX + 14, linePosY - fontSize));
                }
            }
            
            else if (second % (60 * intervalMarker) == 0)
            {
                // Labels show the minute within the current degree, 0 to 59, followed by the unit
                // string passed in.
                if (second % (60 * intervalMarkerText) == 0)
                {
                    g.DrawLine(PenGrid, linePosX - 7, linePosY, linePosX + 14, linePosY);
                    g.DrawString(minute + intervalMarkerString, new Font("Courier New", fontSize), gridBrush,
                        new Point(linePosX + 14, linePosY - fontSize));
                }
                else
                {
                    g.DrawLine(PenGrid, linePosX - 5, linePosY, linePosX + 5, linePosY);
                }
            }
            else if (second % intervalSecond == 0)
            {
                // Second labels use second % 60 in a font two points smaller, shifted down 3
                // pixels to sit beside the short tick.
                if (second % (intervalSecondText) == 0)
                {
                    g.DrawLine(PenGrid, linePosX - 3, linePosY, linePosX + 3, linePosY);
                    g.DrawString((second % 60).ToString() + '"', new Font("Courier New", fontSize - 2), gridBrush,
                       new Point(linePosX + 7, linePosY - fontSize + 3));
                }
                else
                {
                    g.DrawLine(PenGrid, linePosX - 3, linePosY, linePosX + 3, linePosY);
                }
            }

            // Draw Horizontal Marker - Ende

        }

        /// <summary>
        /// Horizontal-axis twin of DrawMarkerY with the same selection order. It draws vertical
        /// ticks and places labels above the axis instead of to its right.
        /// </summary>
        private void DrawMarkerX(Graphics g, int degree, int minute, int second, int linePosX, int linePosY, int intervalMarker, int intervalMarkerText,
            string intervalMarkerString, int intervalSecond, int intervalSecondText, int fontSize)
        {
            // Draw Vertical Marker - Begin
            // Strich bei 360°


            if (second % 3600 == 0)
            {
                if (degree != 0)
                {
                    g.DrawLine(PenGrid, linePosX, linePosY - 12, linePosX, linePosY + 10);
                    g.DrawString(degree.ToString() + "°", new Font("Courier New", fontSize), gridBrush, new Point(linePosX - 5, linePosY - fontSize - 17));
                }
            }


            else if (second % (60 * intervalMarker) == 0)
            {
                // Minute-class ticks reach 12 pixels above the axis, so they stand clear of the
                // 3-pixel second ticks.
                if (second % (60 * intervalMarkerText) == 0)
                {
                    g.DrawLine(PenGrid, linePosX, linePosY - 12, linePosX, linePosY + 7);
                    g.DrawString(minute + intervalMarkerString, new Font("Courier New", fontSize), gridBrush,
                        new Point(linePosX - 7, linePosY - fontSize - 17));
                }
                else
                {
                    g.DrawLine(PenGrid, linePosX, linePosY - 5, linePosX, linePosY + 5);
                }

            }
            else if (second % intervalSecond == 0)
            {
                if (second % (intervalSecondText) == 0)
                {
                    g.DrawLine(PenGrid, linePosX, linePosY - 3, linePosX, linePosY + 3);
                    g.DrawString((second % 60).ToString() + '"', new Font("Courier New", fontSize - 2), gridBrush,
                       new Point(linePosX - 5, linePosY - fontSize - 5));
                }
                else
                {
                    g.DrawLine(PenGrid, linePosX, linePosY - 3, linePosX, linePosY + 3);
                }
            }
            // Draw Vertical Marker - Ende
        }

        /// <summary>
        /// Queries the catalogue for searchRegion and keeps objects whose catalogue is switched on.
        /// It projects each one from RA/DEC to image pixels relative to the centre and draws a
        /// catalogue-specific symbol with its name. An exception anywhere in the query or loop ends
        /// drawing for the remaining objects and is not reported.
        /// </summary>
        public void DrawObjects(Image img, 
            AJTDefinitions.AJTDefs.objectSearchRegion searchRegion, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos centerPosTelescope,
            float rotateAngle, int cooWidth, int fontSize, EdsSize coordinateSystem, bool coordinates,
            bool show_Messier, bool show_NGCIC, bool show_Star, bool show_UserDefined)
        {
            int x = img.Width / 2;
            int y = img.Height / 2;
            int objX, objY;


            Graphics g = Graphics.FromImage(img);

            string name;
            double dist_From_Origin;
            AJTDefinitions.AscomInfos ai_Object = new AJTDefinitions.AscomInfos();
            int flipOffset = 0;
            try
            {
                // The result replaces objectList; an empty list draws nothing.
                objectList = objectCatalog.GetObjects(searchRegion);

                foreach (AJTDefinitions.objectElement oe in objectList)
                {
                    // NG and IC objects share the show_NGCIC switch.
                    if ((show_Messier && oe.catalog == AJTDefinitions.AJTDefs.catalogs.ME) ||
                       (show_NGCIC && (oe.catalog == AJTDefinitions.AJTDefs.catalogs.NG || oe.catalog == AJTDefinitions.AJTDefs.catalogs.IC)) ||
                       (show_Star && oe.catalog == AJTDefinitions.AJTDefs.catalogs.ST) ||
                       (show_UserDefined && oe.catalog == AJTDefinitions.AJTDefs.catalogs.CO))
                    {


                        ai_Object.rightasc = oe.ra;
                        ai_Object.dec = oe.dec;

                        // The helper returns the pixel offset from the image centre, using
                        // cooWidth over img.Width as scale together with the pixel resolution,
                        // rotation, coordinate system and flip. flipOffset comes back alongside
                        // and is added to Y.
                        Helper.HelperClass.getDeltaRaDecRotangle(out objX, out objY, out dist_From_Origin, ((double)cooWidth / (double)img.Width),
                           fovInfos.ResolutionPerPixelDouble, ai_Object, centerPosTelescope, rotateAngle, coordinateSystem,
                           fovInfos.flipped, out flipOffset);

                        // offsetRA and offsetDEC are a manual pixel correction applied only here.
                        // For centre (1000,750), helper offset (-120,40), flipOffset 0 and offsets
                        // (5,-3), the object lands at (885,787).
                        objX = x + objX + offsetRA;
                        objY = y + objY + flipOffset + offsetDEC;

                        name = oe.name;

                        switch (oe.catalog)
                        {
                            case AJTDefinitions.AJTDefs.catalogs.CO:
                                Helper.HelperClass.Draw_Co(g, Color.Purple, new Point(objX, objY));
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.Purple), new Point(objX + 1, objY - 2 * fontSize));
                                break;

                            case AJTDefinitions.AJTDefs.catalogs.ST:
                                // Symbol pens grow with the font: the width is fontSize/10 + 1 in
                                // integer arithmetic, which is 3 for fontSize 24. Names sit 8
                                // pixels right of the object and two font heights above it.
                                Helper.HelperClass.Draw_Star(g, new Pen(Color.Green, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.Green), new Point(objX + 8, objY - 2 * fontSize));

                                break;

                            case AJTDefinitions.AJTDefs.catalogs.ME:
                                Helper.HelperClass.Draw_Messier(g, new Pen(Color.Gold, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.Gold), new Point(objX + 8, objY - 2 * fontSize));
                                break;

                            case AJTDefinitions.AJTDefs.catalogs.NG:
                                Helper.HelperClass.Draw_NGC(g, new Pen(Color.HotPink, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.HotPink), new Point(objX + 8, objY - 2 * fontSize));
                                break;

                            case AJTDefinitions.AJTDefs.catalogs.IC:
                                Helper.HelperClass.Draw_IC(g, new Pen(Color.DeepSkyBlue, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.DeepSkyBlue), new Point(objX + 8, objY - 2 * fontSize));
                                break;

                            case AJTDefinitions.AJTDefs.catalogs.SA:
                                Helper.HelperClass.Draw_NGC(g, new Pen(Color.DeepSkyBlue, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                                g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(Color.DeepSkyBlue), new Point(objX + 8, objY - 2 * fontSize));
                                break;
                        }
                    }
                }
            }
            catch
            {

            }

            g.Dispose();
        }

        /// <summary>
        /// Projects a single sky position the same way DrawObjects does and draws a white marker
        /// there, without the offsetRA/offsetDEC correction. Any exception is caught and the marker
        /// is then skipped.
        /// </summary>
        public void DrawMarker(objectElement marker, Icon pin, Image img, AJTDefinitions.AJTDefs.objectSearchRegion searchRegion, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
            float rotateAngle, int cooWidth, int cooHeight, int fontSize, bool div15, EdsSize coordinateSystem)
        {
            int x = img.Width / 2;
            int y = img.Height / 2;
            int objX, objY;

            Graphics g = Graphics.FromImage(img);

            double dist_From_Origin;
            AJTDefinitions.AscomInfos ai_Object = new AJTDefinitions.AscomInfos();
            objectElement markerObj = marker;
            int flipOffset = 0;
            try
            {
                if (marker != null)
                {
                    ai_Object.rightasc = markerObj.ra;
                    ai_Object.dec = markerObj.dec;

                    Helper.HelperClass.getDeltaRaDecRotangle(out objX, out objY, out dist_From_Origin, ((double)cooWidth / (double)img.Width),
                       fovInfos.ResolutionPerPixelDouble, ai_Object, ascomInfos, rotateAngle, coordinateSystem,
                       fovInfos.flipped, out flipOffset);

                    objX = x + objX;        
                    objY = y + objY + flipOffset;    

                    Helper.HelperClass.Draw_Marker(g, new Pen(Color.White, (fontSize / 10) + 1), new Point(objX, objY), fontSize);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws a numbered white marker at a point given in display coordinates. Dividing by ratio
        /// converts it to image pixels: (300,200) with ratio 0.5 lands at (600,400), with its label
        /// 8 pixels to the right.
        /// </summary>
        public void DrawPosMarker(Image img, double ratio, Point marker, int number, Icon pin, int fontSize)
        {
            Graphics g = Graphics.FromImage(img);

            try
            {
                if (marker.X != 0)
                {
                    Helper.HelperClass.Draw_Marker(g, new Pen(Color.White, (fontSize / 10) + 1), new Point((int)(marker.X / ratio), (int)(marker.Y / ratio)), fontSize);
                    g.DrawString("#" + number, new Font("Courier New", fontSize), new SolidBrush(Color.White), new Point((int)(marker.X / ratio) + 8, (int)(marker.Y / ratio)));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Draws a light-green numbered Polaris marker. The point is first shifted by imgPos, then
        /// divided by ratio: (450,300) with imgPos (50,100) and ratio 0.5 gives (800,400).
        /// </summary>
        public void DrawPolarisMarker(Image img, double ratio, Point marker, int number, int fontSize, Point imgPos)
        {
            Graphics g = Graphics.FromImage(img);
            Point p;
            p = new Point();

            p.X = (int)((((double)marker.X - (double)imgPos.X) / ratio));
            p.Y = (int)((((double)marker.Y - (double)imgPos.Y) / ratio));

            try
            {
                if (marker.X != 0)
                {
                    Helper.HelperClass.Draw_Marker(g, new Pen(Color.LightGreen, (fontSize / 10) + 1), p, fontSize);
                    g.DrawString("Polaris #" + number, new Font("Courier New", fontSize), new SolidBrush(Color.LightGreen), new Point(p.X + 8, p.Y));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same conversion as the numbered overload, with a caller-chosen label and colour.
        /// DrawPoleAlign passes semi-transparent yellow for Polaris markers and light coral for
        /// mount markers.
        /// </summary>
        public void DrawPolarisMarker(Image img, double ratio, Point marker, string name, int fontSize, Color col, Point imgPos)
        {
            Graphics g = Graphics.FromImage(img);
            Point p;
            p = new Point();

            p.X = (int)((((double)marker.X - (double)imgPos.X) / ratio));
            p.Y = (int)((((double)marker.Y - (double)imgPos.Y) / ratio));

            try
            {
                if (marker.X != 0)
                {
                    Helper.HelperClass.Draw_Marker(g, new Pen(col, (fontSize / 10) + 1), p, fontSize);
                    g.DrawString(name, new Font("Courier New", fontSize), new SolidBrush(col), new Point(p.X + 8, p.Y));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Places the north pole from a single Polaris marker. It moves from the marker's image
        /// position by the Polaris pole distance in pixels along the rotated DEC direction. It then
        /// draws a marker, a circle of that radius around the pole and a line back to the marker,
        /// and stores the result in northPole.
        /// </summary>
        public void DrawPole(Image img, Point marker, double ratio, 
            AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos centerPosTelescope, float rotateAngle, int cooWidth, int fontSize,
            Point imgPos)
        {
            // ratioReal turns the value from getDecValueInSeconds into pixels, with ratio serving
            // as the scale factor.
            double ratioReal = 1 / (fovInfos.ResolutionPerPixelDouble * ratio);
            int x, y;

            Graphics g = Graphics.FromImage(img);
            double deltaRA, deltaDec, dist_From_Origin;
            double angleAlignView = 90 - polaris.dec;

            double inRadian = rotateAngle * Math.PI / 180;
            double sinr = Math.Sin(inRadian);
            double cosr = Math.Cos(inRadian);
            deltaRA = 0;
            angleAlignView = 90 - polaris.dec;
            double dec_minutes = (angleAlignView * Math.PI / 180);
            // deltaRA starts at 0, so this step keeps it at 0 and the offset comes from deltaDec
            // alone.
            deltaRA = Math.Sign(deltaRA) * Math.Sqrt(deltaRA * deltaRA * Math.Cos(dec_minutes) * Math.Cos(dec_minutes));
            deltaRA = deltaRA * ratioReal * centerPosTelescope.invertRA;
            deltaDec = Helper.HelperClass.getDecValueInSeconds((90 - polaris.dec));  // DEC nach aussen
            // The negation means that with invertDEC 1 and no rotation the pole lies above the
            // marker, because image Y grows downward. invertRA and invertDEC enter as sign
            // factors.
            deltaDec = deltaDec * ratioReal * centerPosTelescope.invertDEC * (-1);

            try
            {
                // A 2D rotation by rotateAngle of the (deltaRA, deltaDec) offset, rounded before
                // being added to the marker's image position.
                x = (int)(((double)marker.X - (double)imgPos.X) / ratio + Math.Round(deltaRA * cosr - deltaDec * sinr));
                y = (int)(((double)marker.Y - (double)imgPos.Y) / ratio + Math.Round(deltaRA * sinr + deltaDec * cosr));
                Helper.HelperClass.Draw_Marker(g, new Pen(Color.Yellow, (fontSize / 10) + 1), new Point(x, y), fontSize);
                g.DrawString("North Pole", new Font("Courier New", fontSize), new SolidBrush(Color.Yellow), new Point(x + 8, y));
                Double radius = Helper.HelperClass.getDecValueInSeconds((90 - polaris.dec)) * ratioReal;
                g.DrawEllipse(new Pen(Color.Yellow), new Rectangle(x - (int)radius, y - (int)radius, (int)radius * 2, (int)radius * 2));
                g.DrawLine(new Pen(Color.Yellow), (int)((marker.X - imgPos.X) / ratio), (int)((marker.Y - imgPos.Y) / ratio), x, y);
                northPole.X = x;
                northPole.Y = y;

            }
            catch
            {

            }
        }


        /// <summary>
        /// Computes the pole implied by the three mount markers into mountPole and draws it like
        /// the north pole. It then draws the corrector, which compares mountPole with the northPole
        /// left by the last DrawPoleNorth.
        /// </summary>
        public void DrawPoleMount(Image img, Point marker1, Point marker2, Point marker3, double ratio, 
            AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos centerPosTelescope, float rotateAngle, int cooWidth, int fontSize,
            Point imgPos)
        {
            double ratioReal = 1 / (fovInfos.ResolutionPerPixelDouble * ratio);
            double radius;
            // ratioReal is passed as CalculatePole's distance and turns the Polaris pole distance
            // into the pixel radius.
            CalculatePole(marker1, marker2, marker3, ratio, fovInfos, ratioReal, out mountPole, out radius, centerPosTelescope, imgPos);

            try
            { 
                
                DrawPole(img, marker3, mountPole, ratio, radius, fovInfos, fontSize, imgPos, "Mount Pole", Color.FromArgb(50, Color.LightGreen));

                DrawCorrector(img, marker3, ratio, fovInfos, fontSize, imgPos);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Computes the north pole from the three Polaris markers into the northPole field and
        /// draws it in semi-transparent yellow; rotateAngle and cooWidth do not enter the
        /// calculation.
        /// </summary>
        public void DrawPoleNorth(Image img, Point marker1, Point marker2, Point marker3, double ratio, 
            AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos centerPosTelescope, float rotateAngle, int cooWidth, int fontSize,
            Point imgPos)
        {
            double ratioReal = 1 / (fovInfos.ResolutionPerPixelDouble * ratio);
            double radius;
            CalculatePole(marker1, marker2, marker3, ratio, fovInfos, ratioReal, out northPole, out radius, centerPosTelescope, imgPos);

            try
            {
                DrawPole(img, marker3, northPole, ratio, radius, fovInfos, fontSize, imgPos, "North Pole", Color.FromArgb(50, Color.Yellow));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Draws an already computed pole: a marker with its name, a circle of radius pixels around
        /// it, and a line to the given marker. The marker is converted from display to image
        /// pixels, while pole is already in image pixels.
        /// </summary>
        public void DrawPole(Image img, Point marker, Point pole, double ratio, double radius, 
            AJTDefinitions.FieldOfView fovInfos, int fontSize, Point imgPos, string polename, Color col)
        {
            Graphics g = Graphics.FromImage(img);

            try
            {

                Helper.HelperClass.Draw_Marker(g, new Pen(col, (fontSize / 10) + 1), pole, fontSize);
                g.DrawString(polename, new Font("Courier New", fontSize), new SolidBrush(col), new Point(pole.X + 8, pole.Y));

                g.DrawEllipse(new Pen(col), new Rectangle(pole.X - (int)radius, pole.Y - (int)radius, (int)radius * 2, (int)radius * 2));
                g.DrawLine(new Pen(col), (int)(((double)marker.X - (double)imgPos.X) / ratio), (int)(((double)marker.Y - (double)imgPos.Y) / ratio), pole.X, pole.Y);

            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the correction as a shift of the current marker. The green circle sits where the
        /// marker lands when moved by mountPole minus northPole; the red circle marks the marker
        /// itself, and a red line joins the two. Marker (500,400) with northPole (600,100) and
        /// mountPole (620,90) puts the green circle at (520,390).
        /// </summary>
        public void DrawCorrector(Image img, Point marker, double ratio, 
            AJTDefinitions.FieldOfView fovInfos, int fontSize, Point imgPos)
        {
            Point p;

            p = new Point();
            Graphics g = Graphics.FromImage(img);

            try
            {
                p.X = (int)((marker.X - imgPos.X) / ratio - (northPole.X - mountPole.X));

                p.Y = (int)((marker.Y - imgPos.Y) / ratio - (northPole.Y - mountPole.Y));


                g.DrawEllipse(new Pen(Color.Green), new Rectangle(p.X - 10, p.Y - 10, 20, 20));
                g.DrawLine(new Pen(Color.Red), (int)((marker.X - imgPos.X) / ratio), (int)(((double)marker.Y - (double)imgPos.Y) / ratio), p.X, p.Y);

                g.DrawEllipse(new Pen(Color.Red), new Rectangle((int)((marker.X - imgPos.X) / ratio) - 10, (int)(((double)marker.Y - (double)imgPos.Y) / ratio) - 10, 20, 20));

            }
            catch
            {

            }

        }

        /// <summary>
        /// Estimates the pole from three marker positions assumed to lie on one circle of known
        /// radius around it. It converts the Polaris pole distance into a pixel radius and takes
        /// the directions from marker 1 to markers 2 and 3. It turns the direction toward marker 3
        /// by the angle between half-chord and radius, then steps from marker 1 by the rotated
        /// offset. The result goes to pos in image pixels.
        /// </summary>
        public void CalculatePole(Point marker1, Point marker2, Point marker3, double ratio,
            AJTDefinitions.FieldOfView fovInfos, double distance, out Point pos, out double radius,
            AJTDefinitions.AscomInfos centerPosTelescope, Point imgPos)
        {
            double deltaRA, deltaDec;
            int quad2 = 0;
            int quad3 = 0;

            // getQuadrant classifies the direction from marker 1 in screen axes, where Y grows
            // downward. quad2 holds the quadrant toward marker 3 and quad3 the quadrant toward
            // marker 2.
            getQuadrant(marker1, marker3, out quad2);
            getQuadrant(marker1, marker2, out quad3);

            // Ermittlung PolarachsenLänge
            radius = Helper.HelperClass.getDecValueInSeconds((90 - polaris.dec)) * distance;

            // Ermittlung des Drehwinkels aus den 3 Messungen
            double deltaX = Math.Abs(marker2.X - marker1.X) / ratio;
            double deltaY = Math.Abs(marker2.Y - marker1.Y) / ratio;
            // Half the chord from marker 1 to marker 2 in image pixels. Together with h and the
            // radius it forms a right triangle, where h is the distance from the chord midpoint to
            // a circle centre through both ends. Math.Abs keeps the root real when the half-chord
            // exceeds the radius.
            double diffMarker1Marker2 = Math.Sqrt((deltaX * deltaX) + (deltaY * deltaY)) / 2;
            double h = Math.Sqrt(Math.Abs(radius * radius - diffMarker1Marker2 * diffMarker1Marker2));
            // Direction of marker 2 from marker 1 in degrees; it only decides which side of the
            // marker-3 chord the pole is placed on.
            double angle1 = getAngle(quad3, Math.Abs(marker2.X - marker1.X) / ratio, Math.Abs(marker2.Y - marker1.Y) / ratio, diffMarker1Marker2);
            deltaX = Math.Abs(marker3.X - marker1.X) / ratio;
            deltaY = Math.Abs(marker3.Y - marker1.Y) / ratio;
            diffMarker1Marker2 = Math.Sqrt((deltaX * deltaX) + (deltaY * deltaY)) / 2;
            h = Math.Sqrt(Math.Abs(radius * radius - diffMarker1Marker2 * diffMarker1Marker2));


            // The variables are reused: from here deltaX, deltaY, diffMarker1Marker2 and h belong
            // to the chord from marker 1 to marker 3.
            double angle2 = getAngle(quad2, deltaX, deltaY, diffMarker1Marker2);


            // Turns the marker-3 direction by asin(h/radius) in degrees, one way or the other
            // depending on which direction angle is larger.
            if (angle1 > angle2)
                angle2 -= Math.Asin(h / radius) * 180 / Math.PI;
            else
                angle2 += Math.Asin(h / radius) * 180 / Math.PI;

            angle2 %= 360;

            double sinr = Math.Sin(angle2 * Math.PI / 180);
            double cosr = Math.Cos(angle2 * Math.PI / 180);

            // The step from marker 1 combines the half-chord, multiplied by |cos(polaris.dec)|
            // through the sign-and-root form, with the full radius along the rotated axis. With
            // angle 0 and both invert factors 1, the pole lands radius pixels straight above
            // marker 1, shifted sideways by the scaled half-chord.
            deltaRA = diffMarker1Marker2;
            angle1 = polaris.dec;
            double dec_minutes = (angle1 * Math.PI / 180);
            deltaRA = Math.Sign(deltaRA) * Math.Sqrt(deltaRA * deltaRA * Math.Cos(dec_minutes) * Math.Cos(dec_minutes));
            deltaRA *= centerPosTelescope.invertRA;
            deltaDec = radius * centerPosTelescope.invertDEC;

            pos = new Point();
            pos.X = (int)(((double)marker1.X - (double)imgPos.X) / ratio + Math.Round(deltaRA * cosr + deltaDec * sinr));
            pos.Y = (int)(((double)marker1.Y - (double)imgPos.Y) / ratio + Math.Round(deltaRA * sinr - deltaDec * cosr));

        }

        /// <summary>
        /// Converts a quadrant and the leg lengths into a direction in degrees: asin of one leg
        /// over the full distance, plus 90 per quadrant. diffMarker1Marker2 is a half distance,
        /// hence the doubling. Legs 30 and 40 with half distance 25 give 36.87 in quadrant 0 and
        /// 143.13 in quadrant 1.
        /// </summary>
        private static double getAngle(int quadrant, double deltaX, double deltaY, double diffMarker1Marker2)
        {
            double angle;

            switch (quadrant)
            {
                case 0:
                    angle = (Math.Asin(deltaX / (diffMarker1Marker2 * 2)) * 180 / Math.PI) + (quadrant * 90);
                    break;
                case 1:
                    angle = (Math.Asin(deltaY / (diffMarker1Marker2 * 2)) * 180 / Math.PI) + (quadrant * 90);
                    break;
                case 2:
                    angle = (Math.Asin(deltaX / (diffMarker1Marker2 * 2)) * 180 / Math.PI) + (quadrant * 90);
                    break;
                default:
                    angle = (Math.Asin(deltaY / (diffMarker1Marker2 * 2)) * 180 / Math.PI) + (quadrant * 90);
                    break;
            }
            return angle;
        }

        private static double getAngle(Point posFrom, Point posTo)
        {
            double angle;
            double deltaX = Math.Abs(posTo.X - posFrom.X);
            double deltaY = Math.Abs(posTo.Y - posFrom.Y);
            double diffMarker1Marker2 = Math.Sqrt((deltaX * deltaX) + (deltaY * deltaY));
            int quadrant = 0;
            getQuadrant(posFrom, posTo, out quadrant);

            switch (quadrant)
            {
                case 0:
                    angle = Math.Asin(deltaX / (diffMarker1Marker2 * 180 / Math.PI) + (quadrant * 90));

                    break;
                case 1:
                    angle = Math.Asin(deltaY / (diffMarker1Marker2 * 180 / Math.PI) + (quadrant * 90));
                    break;
                case 2:
                    angle = Math.Asin(deltaX / (diffMarker1Marker2 * 180 / Math.PI) + (quadrant * 90));
                    break;
                default:
                    angle = Math.Asin(deltaY / (diffMarker1Marker2 * 180 / Math.PI) + (quadrant * 90));
                    break;
            }
            return angle;
        }

        /// <summary>
        /// Sorts the direction from marker1 to marker2 into four classes in screen coordinates.
        /// Class 0 is right or level and above or level, 1 is right or level and below, 2 is left
        /// and below, and 3 is left and above or level. Equal points give 0.
        /// </summary>
        private static void getQuadrant(Point marker1, Point marker2, out int quadrant)
        {
            if (marker2.X >= marker1.X && marker2.Y <= marker1.Y)
                quadrant = 0;
            else if (marker2.X >= marker1.X && marker2.Y > marker1.Y)
                quadrant = 1;
            else if (marker2.X < marker1.X && marker2.Y > marker1.Y)
                quadrant = 2;
            else
                quadrant = 3;
        }

        /// <summary>
        /// Builds the catalogue query box around the pointing. DEC extends r = FovRect / 1.5 each
        /// way and RA asin(sin r / cos dec), in hours: the RA half-width of the circle of radius r
        /// around the pointing. If the box touches either pole, the full RA range 0 to 24 is used
        /// because every hour meets there. RA values below 0 or above 24 are not wrapped.
        /// </summary>
        private void calculateSearchRegion(out AJTDefinitions.AJTDefs.objectSearchRegion searchRegion, AJTDefinitions.AscomInfos ascomInfos, AJTDefinitions.FieldOfView fovInfos)
        {
            double decHigh = ascomInfos.dec + (fovInfos.FovRectDouble / 1.5);
            double decLow = ascomInfos.dec - (fovInfos.FovRectDouble / 1.5);
            // With FovRect 3 the radius r is 2°. At DEC 60, sin 2° / cos 60° is 0.0698, giving
            // 0.267 hours, about 16 minutes each side. Math.Min caps the ratio at 1 near the pole,
            // where the half-width becomes 6 hours.
            double raHalf = Math.Asin(Math.Min(1, Math.Sin(fovInfos.FovRectDouble / 1.5 * Math.PI / 180) / Math.Cos(ascomInfos.dec * Math.PI / 180))) * 12 / Math.PI;
            double raHigh = ascomInfos.rightasc + raHalf;
            double raLow = ascomInfos.rightasc - raHalf;

            if (decHigh >= 90)
            {
                raHigh = 24; raLow = 0; decHigh = 90;
            }
            if (decLow <= -90)
            {
                raHigh = 24; raLow = 0; decLow = -90;
            }
            searchRegion.raHigh = raHigh;
            searchRegion.raLow = raLow;
            searchRegion.decHigh = decHigh;
            searchRegion.decLow = decLow;
        }

        /// <summary>
        /// Draws only the three numbered Polaris markers, each when its X is non-zero, and computes
        /// no pole.
        /// </summary>
        public void DrawPolarisMeasureMarker(Image img, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos ascomInfos,
           float rotateAngle, Point polarisMarker1, Point polarisMarker2, Point polarisMarker3,
           int cooWidth, int fontSize, double ratio, Point imgPos)
        {
            if (polarisMarker1.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker1, 1, fontSize, imgPos);
            }

            if (polarisMarker2.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker2, 2, fontSize, imgPos);
            }

            if (polarisMarker3.X != 0)
            {
                DrawPolarisMarker(img, ratio, polarisMarker3, 3, fontSize, imgPos);
            }
        }

        /// <summary>
        /// Draws curved RA and DEC lines by projecting grid points through getDeltaRaDecRotangle.
        /// It first chooses a window of hours and degrees around the pointing. Whole-hour and
        /// whole-degree lines use the solid pen, and finer dashed lines are added when DEC is low
        /// enough and the focal length long enough.
        /// </summary>
        public void DrawCoordinateGrid(Image img, AJTDefinitions.AJTDefs.objectSearchRegion searchRegion, AJTDefinitions.FieldOfView fovInfos, AJTDefinitions.AscomInfos centerPosTelescope,
           float rotateAngle, int cooWidth, int fontSize, EdsSize coordinateSystem,
           Color gridCol, float gridWidth, int gridTransp)
        {
            int x = img.Width / 2;
            int y = img.Height / 2;

            int flipOffset = 0;

            Graphics g = Graphics.FromImage(img);
            // Both pens share gridCol with alpha gridTransp and width gridWidth; the dashed pen
            // draws equal dashes and gaps of 10 units.
            Pen pen = new Pen(Color.FromArgb(gridTransp, gridCol));
            Pen penDash = new Pen(Color.FromArgb(gridTransp, gridCol));
            penDash.DashStyle = DashStyle.DashDot;
            penDash.DashPattern = new float[] { 10f, 10f };
            pen.Width = gridWidth;
            penDash.Width = gridWidth;

            // The hour window starts 7 hours before the truncated RA and ends 6 after it, made
            // increasing by adding 24. RA 22.4 gives 15 to 28, and RA 3.2 gives 20 to 33.
            double hourMin = ((int)centerPosTelescope.rightasc - 7); // Stunden vom Rand
            if (hourMin < 0)
                hourMin += 24;
            double hourMax = ((int)(centerPosTelescope.rightasc + 6)) % 24;
            if (hourMax < hourMin)
                hourMax += 24;
            bool draw = false;
            // The DEC window is the truncated DEC ± (FovDecDouble + 1); DEC 40 with FovDecDouble 2
            // gives 43 and 37.
            double decMax = (int)(centerPosTelescope.dec + fovInfos.FovDecDouble + 1);
            double decMin = (int)(centerPosTelescope.dec - fovInfos.FovDecDouble - 1);

            // Near a pole the window is pinned to the pole and draw is set so every hour is drawn.
            // The other end is widened until the span is at least 4 and exceeds 4 by a multiple of
            // 3. DEC 88 with FovDecDouble 1.5 gives 90 and 86.
            if (decMax >= 90)
            {
                decMax = 90;
                decMin = ((int)(90 - 2 * fovInfos.FovDecDouble - 1)) % -90;
                draw = true;
                while (Math.Abs(decMax - decMin) < 4)
                    decMin--;
                while (Math.Abs(decMax - decMin) > 4 && ((Math.Abs(decMax - decMin) - 4) % 3 != 0))
                    decMin--;
            }
            else if (decMin <= -90)
            {
                // decMin is set to -91 so loops that run while dec is above decMin still reach
                // -90.
                decMin = -91;
                decMax = ((int)(-90 + 2 * fovInfos.FovDecDouble)) % 90;
                draw = true;
                while (Math.Abs(decMax - decMin) < 4)
                    decMax++;
                while (Math.Abs(decMax - decMin) > 4 && ((Math.Abs(decMax - decMin) - 4) % 3 != 0))
                    decMax++;
            }

            else if (Math.Abs(decMax - decMin) < 4)
            {
                while (Math.Abs(decMax - decMin) < 4)
                    decMin--;
            }
            else
            {
                // Widens downward until the span minus 4 is a multiple of 3, so 43 and 37 become
                // 43 and 36.
                while (Math.Abs(decMax - decMin - 4) % 3 != 0)
                    decMin--;
            }

            // The major pass steps 1 hour. Finer dashed passes at 30, 10, 2 and 1 minutes follow
            // as DEC falls below 85, 75, 60 and 50 and the focal length exceeds 100, 300, 1000 and
            // 2000. Each checkValue skips hours on its multiples; checkValue 1 skips whole hours
            // in the 30-minute pass.
            drawLongitude(g, 1, 0.9, draw, hourMin, hourMax, decMax, decMin,
                ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                rotateAngle, coordinateSystem, flipOffset, x, y, pen, fontSize, fovInfos.flipped);
            if (centerPosTelescope.dec < 85 && fovInfos.FocalLengthInt > 100)
            {
                drawLongitude(g, 0.5, 1f, draw, hourMin, hourMax, decMax, decMin,
                    ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                    rotateAngle, coordinateSystem, flipOffset, x, y, penDash, fontSize, fovInfos.flipped);
            }
            if (centerPosTelescope.dec < 75 && fovInfos.FocalLengthInt > 300)
            {
                drawLongitude(g, 1.0 / 6.0, 0.5, draw, hourMin, hourMax, decMax, decMin,
                    ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                    rotateAngle, coordinateSystem, flipOffset, x, y, penDash, fontSize, fovInfos.flipped);
            }
            if (centerPosTelescope.dec < 60 && fovInfos.FocalLengthInt > 1000)
            {
                drawLongitude(g, 1.0 / 30.0, 0.5, draw, hourMin, hourMax, decMax, decMin,
                    ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                    rotateAngle, coordinateSystem, flipOffset, x, y, penDash, fontSize, fovInfos.flipped);
            }
            if (centerPosTelescope.dec < 50 && fovInfos.FocalLengthInt > 2000)
            {
                drawLongitude(g, 1.0 / 60.0, 0.5, draw, hourMin, hourMax, decMax, decMin,
                    ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                    rotateAngle, coordinateSystem, flipOffset, x, y, penDash, fontSize, fovInfos.flipped);
            }
            // DEC circles are drawn every degree with the solid pen, then every half degree with
            // the dashed pen when DEC is below 75 and the focal length above 100. checkValue 1
            // makes the second pass skip whole degrees.
            drawLatitude(g, 1, 0.9, draw, hourMin, hourMax, decMax, decMin,
                ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                rotateAngle, coordinateSystem, flipOffset, x, y, pen, fontSize, fovInfos.flipped);

            if (centerPosTelescope.dec < 75 && fovInfos.FocalLengthInt > 100)
            {
                drawLatitude(g, 0.5, 1f, draw, hourMin, hourMax, decMax, decMin,
                    ((double)cooWidth / (double)img.Width), fovInfos.ResolutionPerPixelDouble, centerPosTelescope,
                    rotateAngle, coordinateSystem, flipOffset, x, y, penDash, fontSize, fovInfos.flipped);
            }

        }

        /// <summary>
        /// Draws one meridian curve per hour step, for each hour inside the window or every hour
        /// when draw is set. It projects one point per degree from decMax down to just above decMin
        /// and labels each point off the poles with hour and minutes. The points are joined with a
        /// cardinal spline.
        /// </summary>
        private void drawLongitude(Graphics g, double stepSize, double checkValue, bool draw, double checkHourMin, double checkHourMax,
          double decMax, double decMin, double ratio, double resolutionPerPixel, AJTDefinitions.AscomInfos centerPosTelescope,
          float rotateAngle, EdsSize coordinateSystem, int flipOffset, int centerX, int centerY, Pen pen,
          int fontSize, bool flipped)
        {
            AJTDefinitions.AscomInfos ri_Object = new AJTDefinitions.AscomInfos();
            double hour, dec;
            int x, y;
            int countPoints;
            double dist_From_Origin;

            // Walks 23 hours from the window start; hours past 24 are folded back when projected
            // and labelled.
            for (hour = checkHourMin; hour <= checkHourMin + 23; hour += stepSize)
            {
                countPoints = 0;

                // Only hours after checkHourMin up to checkHourMax pass, so the window start
                // itself is skipped unless draw forces every hour.
                if (hour <= checkHourMax && hour > checkHourMin || draw)
                {
                    // Math.Round(hour, 1) absorbs floating drift from the repeated steps. In the
                    // 30-minute pass with checkValue 1, 15.5 is drawn and 16 is skipped.
                    if (Math.Round(hour, 1) % checkValue != 0)
                    {
                        // One point per whole degree: decMax 43 and decMin 36 give 7 points, for
                        // DEC 43 down to 37.
                        Point[] points = new Point[Math.Abs((int)(decMax - decMin))];

                        for (dec = decMax; dec > decMin; dec--)
                        {
                            ri_Object.rightasc = hour < 24 ? hour : hour - 24;
                            ri_Object.dec = dec;
                            // The flipOffset parameter is replaced by the helper's output for each
                            // point and added to that point's Y.
                            Helper.HelperClass.getDeltaRaDecRotangle(out x, out y, out dist_From_Origin, ratio,
                               resolutionPerPixel, ri_Object, centerPosTelescope, rotateAngle, coordinateSystem,
                               flipped, out flipOffset);
                            points[countPoints] = new Point(centerX + x, centerY + y + flipOffset);
                            countPoints++;

                            if (dec != 90 && dec != -90)
                            {
                                string text = Helper.HelperClass.getHour(hour < 24 ? hour : hour - 24) + "h" + Helper.HelperClass.getMinuteGrid(hour < 24 ? hour : hour - 24) + "m";
                                g.DrawString(text, new Font("Courier New", fontSize), new SolidBrush(pen.Color), new Point(centerX + x + 1, centerY + y - 2 * fontSize));
                            }
                        }

                        // DrawCurve lays a smooth spline through the points, so one point per
                        // degree is enough to follow the meridian's bend.
                        g.DrawCurve(pen, points);
                    }
                }
            }
        }

        /// <summary>
        /// Draws DEC circles: for each DEC step it projects one point per hour across the hour
        /// window and joins them with a spline, labelling each point off the poles with degrees and
        /// minutes. When the window touches a pole, the loop covers hours 0 to 24, and hour 24 maps
        /// to RA 0, so the last point repeats the first and closes the circle.
        /// </summary>
        private void drawLatitude(Graphics g, double stepSize, double checkValue, bool draw, double checkHourMin, double checkHourMax,
            double decMax, double decMin, double ratio, double resolutionPerPixel, AJTDefinitions.AscomInfos centerPosTelescope,
            float rotateAngle, EdsSize coordinateSystem, int flipOffset, int centerX, int centerY, Pen pen,
            int fontSize, bool flipped)
        {
            AJTDefinitions.AscomInfos ascomInfos = new AJTDefinitions.AscomInfos();
            int x, y;
            double hour;
            double dist_From_Origin;

            // Widens the hour window one hour at a time until the span is at least 4 and exceeds 4
            // by a multiple of 3. The end wraps past 24, and the ends are swapped when the new end
            // falls below the start. A window of 15 to 28 already spans 13 and stays as it is.
            while (checkHourMax - checkHourMin < 4 || (checkHourMax - checkHourMin > 4 && ((Math.Abs(checkHourMax - checkHourMin) - 4) % 3 != 0)))
            {
                checkHourMax = (checkHourMax + 1) % 24;
                if (checkHourMax < checkHourMin)
                {
                    hour = (int)checkHourMin;
                    checkHourMin = checkHourMax;
                    checkHourMax = hour;
                }
            }

            // One point per hour after the window start, matching the loop below, which skips the
            // start hour unless draw is set.
            Point[] points = new Point[Math.Abs((int)(checkHourMax - checkHourMin))];



            // A pole inside the window forces the full 0-to-24 circle with 25 points.
            if (decMax >= 90)
            {
                decMax = 90;
                draw = true;
                checkHourMin = 0;
                checkHourMax = 24;
                points = new Point[25];
            }
            if (decMin <= -90)
            {
                decMin = -90;
                draw = true;
                checkHourMin = 0;
                checkHourMax = 24;
                points = new Point[25];
            }


            for (double dec = decMax; dec > decMin; dec -= stepSize)
            {
                ascomInfos.dec = dec;
                int countPoints = 0;
                // Same filter as drawLongitude: with step 0.5 and checkValue 1, DEC 40.5 is drawn
                // and 41 is skipped, because the 1° pass draws it.
                if (Math.Round(dec, 1) % checkValue != 0)
                {
                    for (hour = checkHourMin; hour <= checkHourMax; hour++)
                    {

                        if (hour <= checkHourMax && hour > checkHourMin || draw)
                        {


                            // Hours of 24 and above fold back before projection, so 28 becomes 4.
                            ascomInfos.rightasc = hour < 24 ? hour : hour - 24;
                            Helper.HelperClass.getDeltaRaDecRotangle(out x, out y, out dist_From_Origin, ratio,
                               resolutionPerPixel, ascomInfos, centerPosTelescope, rotateAngle, coordinateSystem,
                               flipped, out flipOffset);
                            points[countPoints] = new Point(centerX + x, centerY + y + flipOffset);
                            if (dec != 90 && dec != -90)
                            {
                                string text = Helper.HelperClass.getDegree(dec) + "°" + Helper.HelperClass.getMinuteGrid(Math.Round(dec, 1)) + "m";
                                g.DrawString(text, new Font("Courier New", fontSize), new SolidBrush(pen.Color), new Point(centerX + x + 2, centerY + y + 2));
                            }

                            countPoints++;
                        }
                    }
                    if (hour == 24)
                        points[24] = points[0];
                    g.DrawCurve(pen, points);
                }
            }
        }
    }
}
