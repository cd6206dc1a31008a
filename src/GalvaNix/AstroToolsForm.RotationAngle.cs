/*
 * Derives a rotation angle and a focal length from two points picked on screen and the mount
 * positions recorded for them. The pixel distance between the points comes from the screen
 * offsets, reduced by the zoom factor when zoom is on. The sky distance comes from the RA and Dec
 * differences. The ratio of these two distances gives the image scale, from which the focal length
 * follows, and the angle is the direction from the first point to the second. The two small
 * handlers only set the focus-reset and averaging flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using Helper;
using ASCOM.DriverAccess;
using AJTDefinitions;
using static AJTDefinitions.AJTDefs;
using System.Net.NetworkInformation;
using System.ComponentModel.Design;
using System.Diagnostics.Eventing.Reader;
using System.Linq.Expressions;
using System.Security.Cryptography;
using ASCOM;
using System.Numerics;
using System.Windows.Media.Media3D;
using static System.Net.Mime.MediaTypeNames;
using Point = System.Drawing.Point;

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		private void CalculateRotationAngle(out double rotationAngle, out int focalLength, Point screenPosition1, Point screenPosition2, double ratio, AscomInfos posFrom, AscomInfos posTo, double pixelSize, bool zoomActive, int zoomFactor)
		{
			int xDifference;
			int yDifference;
			double xDifferenceSeconds; //  RA difference in seconds
			double yDifferenceSeconds; //  DEC difference in seconds
			double result = 0.0;
			double A = 0.0;
			double rotationAngle1 = 0.0;
			int rotDevelopment = 0;  // 0 = RA higher II / DEC higher II; 1 = RA lower IV / DEC higher I; 2 = RA lower III / DEC lower IV; 3 + = RA higher I / DEC lower III

			xDifferenceSeconds = Helper.HelperClass.getRaValueInSeconds(posTo.rightasc - posFrom.rightasc);
			yDifferenceSeconds = Helper.HelperClass.getDecValueInSeconds(posTo.dec - posFrom.dec);

			// Offsets are taken as absolute values; the direction is restored later from the
			// quadrant held in rotDevelopment.
			xDifference = Math.Abs(screenPosition2.X - screenPosition1.X);
			yDifference = Math.Abs(screenPosition2.Y - screenPosition1.Y);

			if (zoomActive)
			{
				// When zoomed, screen pixels are divided by zoomFactor and truncated to whole
				// image pixels.
				xDifference = (int)((double)xDifference / zoomFactor);
				yDifference = (int)((double)yDifference / zoomFactor);
			}

			if ((screenPosition2.X >= screenPosition1.X) && (screenPosition2.Y >= screenPosition1.Y))
			{
				rotDevelopment = 0;
			}
			else if ((screenPosition2.X < screenPosition1.X) && (screenPosition2.Y >= screenPosition1.Y))
			{
				rotDevelopment = 1;
			}
			else if ((screenPosition2.X < screenPosition1.X) && (screenPosition2.Y < screenPosition1.Y))
			{
				rotDevelopment = 2;
			}
			else if ((screenPosition2.X >= screenPosition1.X) && (screenPosition2.Y < screenPosition1.Y))
			{
				rotDevelopment = 3;
			}

			// Coincident points give a zero distance, and both outputs are then zero.
			result = Math.Sqrt((double)(xDifference * xDifference + yDifference * yDifference));
			if (result > 0)
			{
				// Every quadrant first yields asin(|dy|/distance), from 0 to 90 degrees, and the
				// second switch maps it to the full range. Example: (100,100) to (40,180) gives dx
				// 60, dy 80, distance 100 and 53.13 degrees; that is quadrant 1, so the result is
				// 180 − 53.13 = 126.87.
				switch (rotDevelopment)
				{
					case 0:
						rotationAngle1 = Math.Asin(Math.Abs(yDifference) / result) * 180 / Math.PI;
						break;
					case 1:
						rotationAngle1 = Math.Asin(Math.Abs(yDifference) / result) * 180 / Math.PI;
						break;
					case 2:
						rotationAngle1 = Math.Asin(Math.Abs(yDifference) / result) * 180 / Math.PI;
						break;
					case 3:
						rotationAngle1 = Math.Asin(Math.Abs(yDifference) / result) * 180 / Math.PI;
						break;
				}

				A = Math.Abs((double)pixelSize * Math.Cos(rotationAngle1));
				Math.Sqrt(pixelSize * pixelSize + A * A);

				double decCos = 0.0;
				decCos = posTo.dec * Math.PI / 180;

				double x1, x2;
				// The RA offset is shortened by cos(dec) of the target position, with dec converted
				// from degrees to radians just above; the Dec offset is not.
				xDifferenceSeconds *= Math.Cos(decCos);
				x1 = Math.Sqrt(yDifferenceSeconds * yDifferenceSeconds + xDifferenceSeconds * xDifferenceSeconds);
				x2 = (double)(x1 / result);

				if (x2 != 0)
				{
					// Solves the plate-scale relation scale = 206.265 × pixel size / focal length
					// for the focal length, truncated to int. Example: pixel size 4.3 at 1.5
					// seconds per pixel gives 591. With no mount movement x2 is zero and the focal
					// length is 0.
					focalLength = (int)(pixelSize / x2 * 206.265);
				}
				else
				{
					focalLength = 0;
				}

				switch (rotDevelopment)
				{
					case 0:
						rotationAngle = rotationAngle1;
						break;
					case 1:
						rotationAngle = 180 - rotationAngle1;
						break;
					case 2:
						rotationAngle = rotationAngle1 - 180;
						break;
					case 3:
						rotationAngle = -1 * rotationAngle1;
						break;
					default:
						rotationAngle = 0.0;
						break;
				}
			}
			else
			{
				rotationAngle = 0.0;
				focalLength = 0;
			}
		}

		private void button_FocusResetValues_Click(object sender, EventArgs e)
		{
			// Only the flag is set here; no values are reset in this handler.
			resetFocusValues = true;
		}

		private void checkBox_StackAddAverage_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox_StackAddAverage.Checked)
			{
				// An autofocus run forces stackLVAverage on and, at its end, restores the checkbox
				// state saved when it started. A toggle made during a run is therefore replaced
				// when the run ends.
				stackLVAverage = true;
			}
			else
			{
				stackLVAverage = false;
			}
		}
	}
}
