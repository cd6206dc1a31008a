/*
 * Static helpers for a sky-imaging tool. They copy, crop, shift, rotate and rescale bitmaps, draw
 * cross hairs, catalogue markers and frames, convert right ascension and declination between
 * decimal, h/m/s or °/m/s text and arc-second counts, and load and save photos. Each image method
 * returns a new Bitmap that the caller owns, while each drawing method paints onto a Graphics or
 * Image supplied by the caller. getDeltaRaDecRotangle and getDeltaRaDecSeconds work in opposite
 * directions: the first turns a coordinate difference into a pixel shift and image rotation, and
 * the second turns two pixel positions back into RA and declination differences. Both treat
 * resolution*ratio as arcseconds per pixel and build on the conversion helpers and rad.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Media.Imaging;
using GalvaNix;

namespace Helper {
    static class HelperClass {
        #region Image Handling
        /// <summary>
        /// Returns a new bitmap of the same size with the whole source drawn at the origin. The
        /// Bitmap(width, height) constructor makes a 32bpp ARGB image whatever the source format
        /// is. Only the temporary Graphics is disposed; the caller must dispose the returned
        /// bitmap.
        /// </summary>
        public static Bitmap CopyBitmap(Image source) {
            Bitmap bitmap = new Bitmap(source.Width, source.Height);
            Graphics g2D = Graphics.FromImage(bitmap);
            // Copy source image
            g2D.DrawImage(source, 0, 0, new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
            g2D.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Crops: the output has the size of part, and part is given in source pixel coordinates.
        /// For example, part (100,50,200,100) gives a 200x100 bitmap whose top-left pixel is source
        /// pixel (100,50). Any area of part that lies outside the source stays transparent.
        /// </summary>
        public static Bitmap CopyBitmap(Image source, Rectangle part) {
            Bitmap bitmap = new Bitmap(part.Width, part.Height);
            Graphics g2D = Graphics.FromImage(bitmap);
            // Copy source image
            g2D.DrawImage(source, 0, 0, part, GraphicsUnit.Pixel);
            g2D.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Works like the crop, but the cut-out lands at (posX,posY) in the output. A positive posX
        /// moves the content right and leaves a transparent strip on the left, and anything pushed
        /// past the right edge is clipped. With posX=20, source column part.X appears at output
        /// column 20.
        /// </summary>
        public static Bitmap MoveBitmap(Image source, int posX, int posY, Rectangle part) {
            Bitmap bitmap = new Bitmap(part.Width, part.Height);
            Graphics g2D = Graphics.FromImage(bitmap);
            // Copy source image
            g2D.DrawImage(source, posX, posY, part, GraphicsUnit.Pixel);
            g2D.Dispose();

            return bitmap;
        }

        /// <summary>
        /// The output keeps the source size. Each transform call prepends to the matrix, so at draw
        /// time the image is first shifted by minus half its size, then rotated by angle degrees
        /// (clockwise on screen, since y points down), moved back to its centre, and finally
        /// shifted by posX,posY. Tracing a 100x100 image at 90° with no offset: pixel (0,0) goes to
        /// (-50,-50), rotates to (50,-50) and ends at (100,0). Corners that rotate outside the
        /// square are lost.
        /// </summary>
        public static Bitmap MoveRotateBitmap(Image source, int posX, int posY, double angle) {
            Bitmap bitmap = new Bitmap(source.Width, source.Height);
            Graphics g2D = Graphics.FromImage(bitmap);

            g2D.TranslateTransform(posX, posY);
            g2D.TranslateTransform(source.Width / 2f, source.Height / 2f);
            g2D.RotateTransform((float)angle);
            g2D.TranslateTransform(-(float)source.Width / 2f, -(float)source.Height / 2f);
            // Copy source image
            g2D.DrawImage(source, new Point(0, 0));
            g2D.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Rotates and shifts the whole source into a temporary bitmap of source size, using the
        /// same transform order as the overload above, and then crops part from it. This means part
        /// refers to coordinates in the rotated frame, not in the original image.
        /// </summary>
        public static Bitmap MoveRotateBitmap(Image source, int posX, int posY, Rectangle part, double angle) {
            Bitmap bitmap = new Bitmap(source.Width, source.Height);
            Graphics g2D = Graphics.FromImage(bitmap);

            g2D.TranslateTransform(posX, posY);
            g2D.TranslateTransform(source.Width / 2f, source.Height / 2f);
            g2D.RotateTransform((float)angle);
            g2D.TranslateTransform(-(float)source.Width / 2f, -(float)source.Height / 2f);
            // Copy source image
            g2D.DrawImage(source, new Point(0, 0));
            g2D.Dispose();

            Bitmap return_value = new Bitmap(part.Width, part.Height);
            g2D = Graphics.FromImage(return_value);
            g2D.DrawImage(bitmap, 0, 0, part, GraphicsUnit.Pixel);
            g2D.Dispose();
            // The intermediate bitmap is released here; only the cropped result goes back to the
            // caller.
            bitmap.Dispose();
            return return_value;
        }

        /// <summary>
        /// Redraws the image at its own size through the bicubic path, giving a 32bpp copy.
        /// </summary>
        public static Bitmap ResizeBitmap(Image source) {
            return ResizeBitmap(source, source.Width, source.Height);
        }

        /// <summary>
        /// Stretches the source to exactly width by height without keeping the aspect ratio; both
        /// ratios are 1.0, so the drawn size equals the requested size. For example, 4000x3000 into
        /// 800x800 squashes the image horizontally more than vertically.
        /// </summary>
        public static Bitmap ResizeBitmap(Image source, int width, int height) {
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g2D = Graphics.FromImage(bitmap);
            double xRatio;
            double yRatio = 1.0;
            xRatio = 1.0;
            g2D.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g2D.DrawImage(source, 0, 0, (int)(width * xRatio), (int)(height * yRatio));
            g2D.Dispose();
            return bitmap;
        }

        #endregion
        #region Drawing Figures
        /// <summary>
        /// Draws a small cross hair onto the image of the picture box
        /// </summary>
        public static void Draw_CrossHair(AJTPictureBox pictureBox, System.Drawing.Pen penRa, System.Drawing.Pen penDec, Point center) {
            // Draws directly into the picture box's Image, which therefore must be set.
            // Graphics.FromImage throws for indexed pixel formats. The vertical arm is 20 px long
            // in penRa and the horizontal arm 20 px in penDec.
            Graphics g2D = Graphics.FromImage(pictureBox.Image);
            g2D.DrawLine(penRa, center.X, (center.Y - 10), center.X, (center.Y + 10));
            g2D.DrawLine(penDec, (center.X - 10), center.Y, (center.X + 10), center.Y);
            g2D.Dispose();
        }

        /// <summary>
        /// Same 20 px cross as Draw_CrossHair, but on a Graphics owned by the caller, so it is not
        /// disposed here.
        /// </summary>
        public static void Draw_CrossHairShort(Graphics g, Pen penRa, Pen penDec, Point center) {
            g.DrawLine(penRa, center.X, (center.Y - 10), center.X, (center.Y + 10));
            g.DrawLine(penDec, (center.X - 10), center.Y, (center.X + 10), center.Y);
        }

        /// <summary>
        /// The parameter order is penDec before penRa, unlike the short variant: the vertical line
        /// uses penDec and the horizontal line penRa, and both extend by the clip size. An az of -1
        /// is treated as 90. An az in [90,270) puts W on the right and E on the left, and any other
        /// az swaps them; for example az=180 gives W right, and az=300 gives E right.
        /// </summary>
        public static void Draw_CrossHairLong(Graphics g, Pen penDec, Pen penRa, Point center, double az) {
            g.DrawLine(penDec, center.X, (center.Y - g.VisibleClipBounds.Width), center.X, (center.Y + g.VisibleClipBounds.Width));
            g.DrawLine(penRa, (center.X - g.VisibleClipBounds.Height), center.Y, (center.X + g.VisibleClipBounds.Width), center.Y);
            if(az == -1)
            {
                az = 90;
            }
            // The N and S labels sit 8 px right of the vertical line, 165 px above and 150 px
            // below the centre, in the declination pen's colour.
            g.DrawString("N", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penDec.Color), center.X + 8, center.Y - 165);
            g.DrawString("S", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penDec.Color), center.X + 8, center.Y + 150);
            if (az >= 90 && az < 270)
            {
                g.DrawString("W", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penRa.Color), center.X + 150, center.Y - 15);
                g.DrawString("E", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penRa.Color), center.X - 150, center.Y - 15);
            }
            else
            {
                g.DrawString("E", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penRa.Color), center.X + 150, center.Y - 15);
                g.DrawString("W", new Font("Courier New", 10, FontStyle.Regular), new SolidBrush(penRa.Color), center.X - 150, center.Y - 15);
            }
        }
        /// <summary>
        /// Draws two full lines through the image centre. Expanding the endpoint formula gives
        /// length·√2 along the direction (rotateAngle−45)+45, so the first line runs at rotateAngle
        /// and the second at rotateAngle+90, always perpendicular. At rotateAngle 0 the penDec line
        /// is horizontal and the penRa line vertical, with labels about 141 px (100·√2) from the
        /// centre. The image is modified in place.
        /// </summary>
        public static void Draw_CrossHairLong(System.Drawing.Image img, double rotateAngle, System.Drawing.Pen penDec, System.Drawing.Pen penRa, int invertRA, int invertDEC, double az)
        {
            Graphics g = Graphics.FromImage(img);

            double angle = rotateAngle - 45;
            int length = img.Width;
            int smallDist = 100;
            
            angle = angle * Math.PI / 180;
            
            double sin = Math.Sin(angle);
            double cos = Math.Cos(angle);

            int centerX = img.Width / 2;
            int centerY = img.Height / 2;

            int x0;
            int y0;
            int x1;
            int y1;
            x0 = centerX + (int)Math.Round(length * cos - length * sin);
            y0 = centerY + (int)Math.Round(length * sin + length * cos);
            x1 = centerX - (int)Math.Round(length * cos - length * sin);
            y1 = centerY - (int)Math.Round(length * sin + length * cos);
            g.DrawLine(penDec, x0, y0, x1, y1);

            x0 = centerX + (int)Math.Round(smallDist * cos - smallDist * sin);
            y0 = centerY + (int)Math.Round(smallDist * sin + smallDist * cos);
            x1 = centerX - (int)Math.Round(smallDist * cos - smallDist * sin);
            y1 = centerY - (int)Math.Round(smallDist * sin + smallDist * cos);

            // The W/E label pair goes to the +direction end only when az is in [90,270) and
            // invertRA is not negative; every other combination swaps the two labels.
            if (az >= 90 && az < 270 && invertRA >= 0)
            {
                g.DrawString("W", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x0, y0);
                g.DrawString("E", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x1, y1);
            }
            else
            {
                g.DrawString("E", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x0, y0);
                g.DrawString("W", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x1, y1);
            }
            
            angle = rotateAngle + 45;
            angle = angle * Math.PI / 180;

            sin = Math.Sin(angle);
            cos = Math.Cos(angle);

            x0 = centerX + (int)Math.Round(length * cos - length * sin);
            y0 = centerY + (int)Math.Round(length * sin + length * cos);
            x1 = centerX - (int)Math.Round(length * cos - length * sin);
            y1 = centerY - (int)Math.Round(length * sin + length * cos);
            // With θ = rotateAngle+45 the endpoints lie 90° from the first line; at rotateAngle 0,
            // (x0,y0) is straight below the centre.
            g.DrawLine(penRa, x0, y0, x1, y1);

            x0 = centerX + (int)Math.Round(smallDist * cos - smallDist * sin);
            y0 = centerY + (int)Math.Round(smallDist * sin + smallDist * cos);
            x1 = centerX - (int)Math.Round(smallDist * cos - smallDist * sin);
            y1 = centerY - (int)Math.Round(smallDist * sin + smallDist * cos);
            // A non-negative invertDEC puts S at the (x0,y0) end, which is the bottom at zero
            // rotation, and N at the opposite end; a negative value swaps them.
            if (invertDEC >= 0)
            {
                g.DrawString("S", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x0, y0);
                g.DrawString("N", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x1, y1 - 15); // -15 correction of line width
            }
            else
            {
                g.DrawString("N", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x0, y0);
                g.DrawString("S", new Font("Courier New", 12, FontStyle.Regular), new SolidBrush(Color.Yellow), x1, y1 - 15); // -15 correction of line width
            }

            g.Dispose();
        }


        public static void Draw_CrossHairDouble(Graphics g, Pen penRa, Pen penDec, Point center) {
            int length;
            RectangleF rec = g.VisibleClipBounds;
            length = (int) rec.Width;

            g.DrawLine(penRa, center.X - 3, center.Y - length, center.X - 3, center.Y + length);
            g.DrawLine(penDec, center.X - length, center.Y - 3, center.X + length, center.Y - 3);

            g.DrawLine(penRa, center.X + 2, center.Y - g.VisibleClipBounds.Width, center.X + 2, center.Y + length);
            g.DrawLine(penDec, center.X - length, center.Y + 2, center.X + length, center.Y + 2);

        }

        /// <summary>
        /// Sets one pixel at center by filling a 1x1 rectangle; the brush is disposed by the using
        /// block.
        /// </summary>
        public static void Draw_Co(Graphics g, Color col, Point center) {
            using (SolidBrush myBrush = new SolidBrush(col))
            {
                g.FillRectangle(myBrush, center.X, center.Y, 1, 1);
            };
        }

        /// <summary>
        /// radius is used as the circle's diameter. The rectangle starts at center−radius/2 with
        /// integer division, so radius 7 starts at center−3 with width 7.
        /// </summary>
        public static void Draw_Star(Graphics g, Pen pen, Point center, int radius) {
            g.DrawEllipse(pen, new Rectangle(center.X - radius / 2, center.Y - radius / 2, radius, radius));
        }

        /// <summary>
        /// Draws a square outline with the same geometry as Draw_Star.
        /// </summary>
        public static void Draw_NGC(Graphics g, Pen pen, Point center, int radius) {
            g.DrawRectangle(pen, new Rectangle(center.X - radius / 2, center.Y - radius / 2, radius, radius));
        }

        /// <summary>
        /// Same square outline as Draw_NGC.
        /// </summary>
        public static void Draw_IC(Graphics g, Pen pen, Point center, int radius) {
            g.DrawRectangle(pen, new Rectangle(center.X - radius / 2, center.Y - radius / 2, radius, radius));
        }

        /// <summary>
        /// Draws a plus sign with arms of the full radius, so it spans 2·radius, twice the
        /// Draw_Star diameter.
        /// </summary>
        public static void Draw_Messier(Graphics g, Pen pen, Point center, int radius) {
            g.DrawLine(pen, center.X, (center.Y - radius), center.X, (center.Y + radius));
            g.DrawLine(pen, (center.X - radius), center.Y, (center.X + radius), center.Y);
        }

        /// <summary>
        /// Combines a circle of diameter radius with a cross whose arms reach radius, so the cross
        /// sticks out half a radius beyond the circle.
        /// </summary>
        public static void Draw_Marker(Graphics g, Pen pen, Point center, int radius) {
            g.DrawEllipse(pen, new Rectangle(center.X - radius / 2, center.Y - radius / 2, radius, radius));
            g.DrawLine(pen, center.X, (center.Y - radius), center.X, (center.Y + radius));
            g.DrawLine(pen, (center.X - radius), center.Y, (center.X + radius), center.Y);
        }

        /// <summary>
        /// Scales the icon into a square of side radius centred on center.
        /// </summary>
        public static void Draw_Marker(Icon img, Graphics g, Pen pen, Point center, int radius) {
            g.DrawIcon(img, new Rectangle(center.X - radius / 2, center.Y - radius / 2, radius, radius));
        }

        /// <summary>
        /// frame.X and frame.Y are taken as the centre, not the top-left corner: frame
        /// (400,300,200,100) draws a rectangle starting at (300,250).
        /// </summary>
        public static void Draw_Frame(AJTPictureBox pictureBox, Pen pen, Rectangle frame) {
            Graphics g2D = Graphics.FromImage(pictureBox.Image);
            g2D.DrawRectangle(pen, frame.X - frame.Width / 2, frame.Y - frame.Height / 2, frame.Width, frame.Height);
            g2D.Dispose();
        }

        /// <summary>
        /// Replaces g.Transform entirely with a new rotation about rotatePoint, discarding any
        /// earlier transform on g.
        /// </summary>
        public static void RotateGraphics(ref Graphics g, float angle, PointF rotatePoint) {
            System.Drawing.Drawing2D.Matrix m = new System.Drawing.Drawing2D.Matrix();
            m.RotateAt(angle, rotatePoint, System.Drawing.Drawing2D.MatrixOrder.Append);
            g.Transform = m;
        }
        #endregion

        #region Transformation
        /// <summary>
        /// Rounds the fractional part times 60 to the nearest whole number, so it can return 60:
        /// 5.999 gives round(59.94)=60. Casting truncates toward zero, so negative input gives
        /// negative minutes: -2.5 gives -30.
        /// </summary>
        public static int getMinuteGrid(double value) {
            return (int)Math.Round((value - (int)value) * 60, 0);
        }

        /// <summary>
        /// Truncates toward zero: 12.9 gives 12 and -3.7 gives -3.
        /// </summary>
        public static int getHour(double value) {
            return (int)value;
        }

        public static int getDegree(double value) {
            return (int)value;
        }

        /// <summary>
        /// Truncates the fractional part times 60: 12.5083 gives 30.498, which becomes 30.
        /// </summary>
        public static int getMinute(double value) {
            return (int)((value - (int)value) * 60);
        }

        /// <summary>
        /// Takes the leftover fraction of the minutes times 60 and truncates it; 12.5083 gives 29.
        /// The fraction is below 1, so the result stays below 60.
        /// </summary>
        public static int getSecond(double value) {
            double min = (value - (int)value) * 60;
            return (int)((min - (int)min) * 60);
        }

        /// <summary>
        /// Builds "Hh Mm Ss" from the truncated parts; 12.5083 becomes "12h 30m 29s".
        /// </summary>
        public static string getStringRA(double value)
        {
            int hour = getHour(value);
            int minute = getMinute(value);
            int second = getSecond(value);
            //Correct RA if seconds =+ 60
            if (second == 60)
            {
                // A value of 60 seconds carries into the minutes, and the minute check below can
                // then carry on into the hours.
                minute++;
                second = 0;
            }
            //Correct RA if minute = +60
            if (minute == 60) {
                hour++;
                minute = 0;
            }
            return (hour + "h " +
                    minute + "m " +
                    second + "s");
        }

        /// <summary>
        /// The sign is split off and the magnitude converted, so minutes and seconds come out
        /// positive. -23.5 gives "-23° 30m 0s", and 0 gets "+". No carry correction is applied
        /// here.
        /// </summary>
        public static string getStringDEC(double value)
        {
            string sign;
            if (value < 0)
            {
                sign = "-";
                value = value * -1;
            }
            else
                sign = "+";

            string sRet = sign + getDegree(value) + "° " +
                           getMinute(value) + "m " +
                           getSecond(value) + "s";
            return sRet;
        }

        /// <summary>
        /// Computes h + m/60 + s/3600; 5,30,36 gives 5.51.
        /// </summary>
        public static double getRaDouble(int hour, int minute, int second) {
            return (double)(hour + (double)minute / 60 + (double)second / 3600);
        }

        /// <summary>
        /// Same formula for degrees. The sign applies to each part separately: (-23,-30,0) gives
        /// -23.5 but (-23,30,0) gives -22.5.
        /// </summary>
        public static double getDecDouble(int hour, int minute, int second) {
            return (double)(hour + (double)minute / 60 + (double)second / 3600);
        }

        /// <summary>
        /// Arcseconds from the truncated parts: 1.5 gives 3600+1800+0 = 5400. Negative input keeps
        /// a consistent sign, so -1.5 gives -5400.
        /// </summary>
        public static int getDecValueInSeconds(double value)
        {
            return (getDegree(value) * 3600 +
                    getMinute(value) * 60 +
                    getSecond(value));
        }

        /// <summary>
        /// RA hours become time seconds and are then multiplied by 15, because one hour of RA is
        /// 15°, which yields arcseconds of angle. 1.5 h gives 5400·15 = 81000, that is 22.5°.
        /// </summary>
        public static int getRaValueInSeconds(double value)
        {
            return (getHour(value) * 3600 +
                    getMinute(value) * 60 +
                    getSecond(value)) * 15;
        }

        /// <summary>
        /// Converts degrees to RA time seconds (×240), truncated: 180 gives 43200, which is 12 h.
        /// </summary>
        public static int getRaValueInSecondsFromAngle(double value) {
            return (int) (value * 3600.0 / 15.0);
        }

        /// <summary>
        /// Converts degrees to arcseconds, truncated: 0.5 gives 1800.
        /// </summary>
        public static int getDecValueInSecondsFromAngle(double value)
        {
            return (int)(value * 3600.0);
        }

        /// <summary>
        /// Splits off whole hours and adds the remainder over 3600, which amounts to seconds/3600:
        /// 5400 gives 1 + 0.5 = 1.5.
        /// </summary>
        public static double getRaDouble(double seconds)
        {
            double Hr = getHourFromSeconds(seconds);
            double sec = seconds - Hr * 3600;
            double Min = sec/3600;
            double result = Hr + Min;
            return result;
        }

        /// <summary>
        /// Whole hours contained in a seconds count, truncated toward zero.
        /// </summary>
        private static int getHourFromSeconds(double value)
        {
            return (int)(value / 3600);
        }

        /// <summary>
        /// The same computation as getRaDouble(seconds).
        /// </summary>
        public static double getDecDouble(double seconds)
        {
            double Hr = getHourFromSeconds(seconds);
            double sec = seconds - Hr * 3600;
            double Min = sec / 3600;
            double result = Hr + Min;
            return result;
        }



        /// <summary>
        /// Returns the bearing from posFrom to posTo in screen coordinates: 0 is straight up and
        /// the angle grows clockwise within [0,360). Each quadrant adds 90·quadrant to the arcsine
        /// of the side that is zero at that quadrant's start. (0,0) to (10,10) is quadrant 1,
        /// giving asin(10/14.14)=45+90=135. Identical points divide zero by zero and yield NaN.
        /// </summary>
        public static double getAngle(Point posFrom, Point posTo) {
            double rotateAngle;
            double deltaX = Math.Abs(posTo.X - posFrom.X);
            double deltaY = Math.Abs(posTo.Y - posFrom.Y);
            double length = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            int Quadrant = 0;

            getQuadrant(posFrom, posTo, out Quadrant);

            switch (Quadrant) {
                case 0:
                    rotateAngle = (Math.Asin(deltaX / length) * 180 / Math.PI);
                    break;
                case 1:
                    rotateAngle = (Math.Asin(deltaY / length) * 180 / Math.PI);
                    break;
                case 2:
                    rotateAngle = (Math.Asin(deltaX / length) * 180 / Math.PI);
                    break;
                default:
                    rotateAngle = (Math.Asin(deltaY / length) * 180 / Math.PI);
                    break;
            }
            rotateAngle = rotateAngle + 90 * Quadrant;
            return rotateAngle;
        }

        /// <summary>
        /// Because y grows downward, a smaller Y means above. Ties follow the comparisons: a point
        /// straight up or straight right is 0, straight down is 1, and straight left (equal Y,
        /// smaller X) falls to the final branch and is 3.
        /// </summary>
        public static void getQuadrant(Point posFrom, Point posTo, out int quadrant) {
            //get Quadrant
            if (posTo.X >= posFrom.X && posTo.Y <= posFrom.Y)
            { //top-right
                quadrant = 0;
                return;
            }
            else if (posTo.X >= posFrom.X && posTo.Y > posFrom.Y)
            { //buttom-right
                quadrant = 1;
                return;
            }
            else if (posTo.X < posFrom.X && posTo.Y > posFrom.Y)
            { //buttom-left
                quadrant = 2;
                return;
            }
            else
            { // (posTo.X < posFrom.X && posTo.Y < posFrom.Y )     //top-left
                quadrant = 3;
                return;
            }
        }

        /// <summary>
        /// Turns a move between two mount positions into a pixel shift and an image rotation. It
        /// takes the RA difference in arcseconds, folded across the 0/24 h seam, projects posFrom
        /// onto a sphere of radius cte (180·3600/π arcseconds per radian) viewed from posTo,
        /// rotates that offset by the camera angle, and scales it to pixels. The outputs are
        /// multiplied by the mount's hemisphere and invert factors.
        /// </summary>
        public static void getDeltaRaDecRotangle(out int deltaPixelX, out int deltaPixelY, out double imgRotangle, double ratio, double resolution, AJTDefinitions.AscomInfos ascomPosFrom, AJTDefinitions.AscomInfos ascomPosTo, float rotateAngle, EDSDKLib.EDSDK.EdsSize coordinateSystem, bool flipped, out int flippOffset) {
            double raSeconds = 0;
            double decSeconds = 0;

            // Because RA is modulo 24, dRa2 < rightasc holds exactly when the target RA is 12 h or
            // more: 15 gives 3, which is below 15, while 5 gives 17.
            double dRa2 = (ascomPosTo.rightasc + 12) % 24;
            double cte = 206264.80624709636;

            bool bol_invertieren = false;

            if (dRa2 < ascomPosTo.rightasc)
            {
                bol_invertieren = true;
            }
            double resol = 1 / (resolution * ratio); // pixels per arcsec

            if (bol_invertieren)
            {
                if (ascomPosFrom.rightasc >= ascomPosTo.rightasc)
                {
                    // Within the same half-circle the result is To−From, which is zero or negative
                    // here.
                    raSeconds = getRaValueInSeconds(ascomPosTo.rightasc - ascomPosFrom.rightasc);
                }
                else if (ascomPosFrom.rightasc < dRa2)
                {
                    // Crosses the 0 h seam the short way: with To=20 and From=2, dRa2 is 8 and the
                    // result is −(24−20+2) = −6 h.
                    raSeconds = -1 * getRaValueInSeconds(24 - ascomPosTo.rightasc + ascomPosFrom.rightasc);

                }
                else if (ascomPosFrom.rightasc >= dRa2 && ascomPosFrom.rightasc < ascomPosTo.rightasc)
                {
                    raSeconds = getRaValueInSeconds(ascomPosTo.rightasc) - getRaValueInSeconds(ascomPosFrom.rightasc);
                }
                else
                {
                    raSeconds = 0;
                }
            }
            else
            {
                if (ascomPosFrom.rightasc <= ascomPosTo.rightasc)
                {
                    raSeconds = getRaValueInSeconds(ascomPosTo.rightasc - ascomPosFrom.rightasc);
                }
                else if (ascomPosFrom.rightasc > dRa2)
                {
                    // With To=2 and From=20 this is −18 h, which is −270°; the sine and cosine
                    // below treat that the same as +90°.
                    raSeconds = getRaValueInSeconds(ascomPosTo.rightasc - ascomPosFrom.rightasc);
                }
                else if (ascomPosFrom.rightasc <= dRa2 && ascomPosFrom.rightasc > ascomPosTo.rightasc)
                {
                    raSeconds = getRaValueInSeconds(ascomPosTo.rightasc) - getRaValueInSeconds(ascomPosFrom.rightasc);
                }
                else
                {
                    raSeconds = 0;
                }
            }

            if (flipped)
            {
                // Adds 180° modulo 360°. C# % keeps the dividend's sign, so −90° becomes 90° while
                // −270° becomes −90°.
                raSeconds = (raSeconds + 180 * 3600) % (360 * 3600);
            }


            imgRotangle = raSeconds / 3600.0;

            // decSeconds only serves as the zero test below; the projection uses the full
            // declinations.
            decSeconds = getDecValueInSeconds(ascomPosTo.dec - ascomPosFrom.dec);


            // Normalises angles of −360 and above into [0,360): −30 becomes 330.
            rotateAngle = (rotateAngle + 360) % 360;

            if (raSeconds != 0 || decSeconds != 0)
            {
                double radConst = Math.Sin(rad(imgRotangle));
                double cosConst = Math.Cos(rad(imgRotangle));
                // Cartesian point of posFrom on the sphere, with the RA difference as longitude
                // and From.dec as latitude.
                double y = cte * Math.Cos(rad(ascomPosFrom.dec)) * Math.Sin(rad(imgRotangle));
                double z = cte * Math.Sin(rad(ascomPosFrom.dec));
                double x = cte * Math.Cos(rad(ascomPosFrom.dec)) * Math.Cos(rad(imgRotangle));

                // Rotates about the y axis by To.dec so that x becomes the north offset from
                // posTo. With the same RA, From.dec 10 and To.dec 11, x = cte·sin1° ≈ 3600
                // arcseconds and y = 0.
                x = (x * Math.Sin(rad(-ascomPosTo.dec)) + z * Math.Cos(rad(-ascomPosTo.dec))) * -1;

                radConst = Math.Sin(rad(rotateAngle));
                cosConst = Math.Cos(rad(rotateAngle));
                
                // Standard 2D rotation of (y,x) by rotateAngle. The result is rounded in
                // arcseconds, scaled by resol, truncated to int, then signed by the factors; at 1
                // px per arcsec the example above gives deltaPixelY = 3600.
                deltaPixelX = (int)(Math.Round((y * cosConst) - (x * radConst)) * resol) * ascomPosTo.siteNorthSouth * ascomPosTo.invertRA;
                deltaPixelY = (int)(Math.Round((y * radConst) + (x * cosConst)) * resol) * ascomPosTo.siteNorthSouth * ascomPosTo.invertDEC;
                // The rotation is negated when invertRA·invertDEC is positive.
                imgRotangle = imgRotangle * (-1 * ascomPosTo.invertRA * ascomPosTo.invertDEC);

                flippOffset = 0;
                if (flipped)
                {
                    flippOffset = 0;
                }
            }
            else
            {
                deltaPixelX = 0;
                deltaPixelY = 0;
                flippOffset = 0;
            }
        }

        /// <summary>
        /// Works the opposite way: from two pixel positions it finds a pivot point on the
        /// declination circle through posFrom, reads the RA change as the angle swept around that
        /// pivot and the declination change as the change in distance from it. raSeconds is in RA
        /// time seconds and decSeconds in arcseconds.
        /// </summary>
        public static void getDeltaRaDecSeconds(out double raSeconds, out double decSeconds, out double alpha, double ratio, double resolution, Point posFrom, Point posTo, float rotateAngle, double decRa, AJTDefinitions.AscomInfos ascomPosFrom) {
            double cte = 206264.80624709636;
            double radAngle = (rotateAngle * Math.PI / 180);
            
            //skydistance
            double target_distseconds = (cte) * Math.Sin(rad(90-ascomPosFrom.dec));

            //Pixeldistance
            target_distseconds /= resolution * ratio;
                    

            double alpha1 = 0;
            Point correctedPosFrom;
            // Below one pixel the circle has no usable radius, so the pivot stays at posFrom and a
            // point 100 px away along the camera direction, mirrored by invertDEC, serves as the
            // reference bearing.
            if (target_distseconds < 1)
            {
                // --------------------------------------------------------------------------------------------
                double correctionLength = (double)100 * ascomPosFrom.invertDEC;

                int deltaX = (int)(correctionLength * Math.Sin(radAngle));
                int deltaY = (int)(correctionLength * Math.Cos(radAngle));

                Point correctedStarPos = new Point(posFrom.X + deltaX, posFrom.Y - deltaY);
                correctedPosFrom = new Point(posFrom.X, posFrom.Y);

                alpha1 = getAngle(correctedStarPos, posFrom) - getAngle(correctedPosFrom, posTo);           // how many degree the Image would have to rotate, so the dec values are the same
                // --------------------------------------------------------------------------------------------
            }
            else
            {
                // The pivot lies target_distseconds pixels from posFrom along rotateAngle; screen
                // y points down, hence the minus sign for deltaY.
                int deltaX = (int)(target_distseconds * Math.Sin(radAngle));
                int deltaY = (int)(target_distseconds * Math.Cos(radAngle));

                correctedPosFrom = new Point(posFrom.X + deltaX, posFrom.Y - deltaY);                       // <====== Everything is using posFrom as reference!!
                alpha1 = getAngle(correctedPosFrom, posFrom) - getAngle(correctedPosFrom, posTo);           // how many degree the Image would have to rotate, so the dec values are the same
            }
            alpha = alpha1;

            // CORRECTIONLENGTH RA ------------------------------------------------------------------------
            raSeconds = getRaValueInSecondsFromAngle(alpha1) * ascomPosFrom.siteNorthSouth * ascomPosFrom.invertRA;

            if (ascomPosFrom.invertDEC == -1)
            {
                // Reflects about 12 h: 2400 becomes 84000, and −2400 becomes 2400.
                raSeconds = getRaValueInSecondsFromAngle(180) + (Math.Abs(raSeconds) - getRaValueInSecondsFromAngle(180)) * Math.Sign(raSeconds) * -1;
            }

            double seconddifference = Math.Sqrt(Math.Pow((posTo.Y - correctedPosFrom.Y),2) + Math.Pow((posTo.X - correctedPosFrom.X), 2));
            // Radial change in pixels times arcseconds per pixel: with a radius of 1000 px, posTo
            // 1010 px from the pivot and 2 arcsec per pixel, the result is 20 before the sign
            // factors.
            decSeconds = (seconddifference - target_distseconds) * resolution * ratio * ascomPosFrom.siteNorthSouth * ascomPosFrom.invertDEC;
        }

        //Converts degrees to radians
        public static double rad(double angle) {
            return angle * Math.PI / 180;
        }

        //Converts radians to degrees
        public static double deg(double angle) {
            return angle * 180 / Math.PI;
        }
        #endregion

        #region Photos
        /// <summary>
        /// Returns the path that was loaded, or null on cancel, an unknown extension or any
        /// exception, in which case img is left untouched. An empty or missing path opens a dialog
        /// starting at lastPath. Only all-lower or all-upper extensions match, so ".Jpg" and
        /// ".jpeg" give null.
        /// </summary>
        public static String loadImage(ref Bitmap img, String photo, bool useRaw, String lastPath) {
            try {
                if (photo == "" || !File.Exists(photo)) {
                    System.Windows.Forms.OpenFileDialog pictureLoad1 = new System.Windows.Forms.OpenFileDialog();
                    if (lastPath != "") {
                        pictureLoad1.InitialDirectory = lastPath;
                    }
                    pictureLoad1.Filter = "Raw (*.cr2)|*.cr2|TIFF (*.tif)|*.tif|JPG (*.jpg)|*.jpg|PNG (*.png)|*.PNG";
                    pictureLoad1.FilterIndex = 1;
                    pictureLoad1.RestoreDirectory = false;
                    if (pictureLoad1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        photo = pictureLoad1.FileName;
                    } else {
                        return null;
                    }
                } else {
                    if (!File.Exists(photo)) {
                        System.Windows.Forms.MessageBox.Show("Error: File <" + photo + "> not found !");
                        return null;
                    }
                }
                FileInfo photoFileInfo = new FileInfo(photo);

                // new Uri needs an absolute path; for a relative one it throws, and the catch
                // returns null.
                BitmapDecoder BDR = BitmapDecoder.Create(new Uri(photo), BitmapCreateOptions.DelayCreation, BitmapCacheOption.None);
                // The chosen WPF frame is re-encoded as BMP into memory so that the System.Drawing
                // Bitmap constructor can read it.
                using (MemoryStream TmpStream = new MemoryStream()) {
                    BmpBitmapEncoder objBitmapOutput = new BmpBitmapEncoder();
                    if (photoFileInfo.Extension == ".CR2" || photoFileInfo.Extension == ".cr2") {
                        if (useRaw) { //use RAW Filter
                            objBitmapOutput.Frames.Add(BitmapFrame.Create(BDR.Frames[0]));
                        } else { //use preview image
                            // When useRaw is false the decoder's embedded preview is used. If the
                            // codec provides none, the failure ends in the catch and the method
                            // returns null.
                            objBitmapOutput.Frames.Add(BitmapFrame.Create(BDR.Preview));
                        }
                    } else if (photoFileInfo.Extension == ".JPG" || photoFileInfo.Extension == ".jpg") {
                        objBitmapOutput.Frames.Add(BitmapFrame.Create(BDR.Frames[0]));
                    } else if (photoFileInfo.Extension == ".TIF" || photoFileInfo.Extension == ".tif") {
                        objBitmapOutput.Frames.Add(BitmapFrame.Create(BDR.Frames[0]));
                    } else if (photoFileInfo.Extension == ".PNG" || photoFileInfo.Extension == ".png") {
                        objBitmapOutput.Frames.Add(BitmapFrame.Create(BDR.Frames[0]));
                    } else {
                        BDR = null;
                        objBitmapOutput = null;
                        GC.Collect();
                        return null;
                    }

                    objBitmapOutput.Save(TmpStream);
                    using (Bitmap streamBitmap = new Bitmap(TmpStream)) {
                        // A stream-backed GDI+ Bitmap needs its stream for its whole lifetime, so
                        // it is copied before the MemoryStream is disposed.
                        img = new Bitmap(streamBitmap);
                    }

                    BDR = null;
                    objBitmapOutput = null;
                    // Forces a collection so the decoder's large buffers are reclaimed now rather
                    // than later.
                    GC.Collect();
                }
            } catch (Exception) {
                return null;
            }
            //Check if format is vertical
            if (img.Width < img.Height) {
                System.Windows.Forms.MessageBox.Show("Image orientation is vertical. Will rotate clockwise");
                // Rotate90FlipNone turns the image clockwise, so a 3000x4000 image becomes
                // 4000x3000; square images are left as they are.
                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            return photo;
        }

        /// <summary>
        /// With an empty path a dialog asks for a file. An extension other than jpg, png or tif
        /// writes nothing and returns false.
        /// </summary>
        public static bool saveImage(String photo, Image img) {
            // The format is picked from the extension, and only all-upper or all-lower spellings
            // match. The dialog defaults to TIFF through FilterIndex 1, and exceptions are passed
            // on to the caller.
            System.Windows.Forms.SaveFileDialog s = new System.Windows.Forms.SaveFileDialog();

            try {
                if (photo == "") {
                    s.Filter = "TIFF (*.tif)|*.tif|JPG (*.jpg)|*.jpg|PNG (*.png)|*.PNG";
                    s.FilterIndex = 1;
                    s.RestoreDirectory = false;
                    if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                        FileInfo saveFileInfo = new FileInfo(s.FileName);
                      
                        if (saveFileInfo.Extension == ".JPG" || saveFileInfo.Extension == ".jpg") {                           
                            img.Save(s.FileName, ImageFormat.Jpeg);
                       
                        } else if (saveFileInfo.Extension == ".PNG" || saveFileInfo.Extension == ".png") {                            
                            img.Save(s.FileName, ImageFormat.Png);
                        
                        } else if (saveFileInfo.Extension == ".TIF" || saveFileInfo.Extension == ".tif") {
                            img.Save(s.FileName, ImageFormat.Tiff);
                        } else {
                            return false;
                        }
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    // With a given path no dialog appears and the image is written straight to
                    // that path.
                    if (Path.GetExtension(photo) == ".JPG" || Path.GetExtension(photo) == ".jpg") {
                        img.Save(photo, ImageFormat.Jpeg);
                    } else if (Path.GetExtension(photo) == ".PNG" || Path.GetExtension(photo) == ".png") {
                        img.Save(photo, ImageFormat.Png);
                    } else if (Path.GetExtension(photo) == ".TIF" || Path.GetExtension(photo) == ".tif") {
                        img.Save(photo, ImageFormat.Tiff);
                    } else {
                        return false;
                    }
                    return true;
                }
            } catch (Exception error) {
                throw error;
            }
        }
        #endregion

        #region Astronomie
        //Precesses the coordinates from the given epoch to the current date
        public static void CorrectPosition(double epoch, ref double ra, ref double dec) {
            //current epoch in years, derived from today's modified julian date
            double jdToday = 2000 + (Astro32Lib.ASTRO32.now_mjd() - (double)36525) / (double)365.25;
            // ra and dec are replaced in place with the values precessed by the library from epoch
            // to the current year.
            Astro32Lib.ASTRO32.Precess(ref ra, ref dec, epoch, jdToday);
        }
        #endregion
    }
}
