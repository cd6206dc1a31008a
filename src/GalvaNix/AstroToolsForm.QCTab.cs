/*
 * Fills the quality-check tab from one image. With the full-image box cleared, it builds a
 * composite: the image's center, with its four corners pasted over the corners of that view.
 * Otherwise it shows the whole image scaled into the box. Both paths refresh the overview box,
 * replace QCImageBackup with a fresh copy, and redraw the histogram when asked. QCimageTab
 * receives the image and, in composite mode, the composite as well.
 */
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
using ASCOM;
using System.Windows.Media.Media3D;
using Point = System.Drawing.Point;

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		/// <summary>
		/// A null image leaves every box untouched. The wait cursor is shown while bitmaps are
		/// copied and scaled.
		/// </summary>
		private void set_QC_Tab(Image image, bool calcHistogram)
        {
			if (image == null)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;

			QCimageTab.setImage(image);

			// Removing before adding keeps exactly one subscription of the zoom handler however
			// often this method runs, since removing a delegate that is not attached does nothing.
			pictureBox_QC_Corner_Center.MouseDown -= new MouseEventHandler(pictureBox_QC_ZoomActive_MouseDown);
			pictureBox_QC_Corner_Center.MouseDown += new MouseEventHandler(pictureBox_QC_ZoomActive_MouseDown);

			if (checkbox_QC_fullImage.Checked == false)
			{
				// Cuts a box-sized rectangle from the image center. Example: a 6000x4000 image and
				// a 600x450 box give a 600x450 cut-out starting at (2700, 1775).
				var cutOut = HelperClass.CopyBitmap(image, new Rectangle((int)((image.Width / 2) - (pictureBox_QC_Corner_Center.Width / 2)), (int)((image.Height / 2) - (pictureBox_QC_Corner_Center.Height / 2)), pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
				// Each corner patch is a third of the box size, 200x150 in that example, so the
				// central region and the middle strips of the cut-out still show the image center.
				int corrnerOut_X = pictureBox_QC_Corner_Center.Width / 3;
				int corrnerOut_Y = pictureBox_QC_Corner_Center.Height / 3;

				// The outline pen is cyan at alpha 128, so the frames stay half transparent over
				// the pasted corners.
				Pen thirdOutline = new Pen(Color.FromArgb(128, Color.Cyan.R, Color.Cyan.G, Color.Cyan.B));

				pictureBox_QC_OverviewZoom.SetPicture(HelperClass.ResizeBitmap(image, pictureBox_QC_OverviewZoom.Width, pictureBox_QC_OverviewZoom.Height));
				System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(cutOut);
				Rectangle leftTopPart = new Rectangle(0, 0, corrnerOut_X, corrnerOut_Y);
				// Source rectangles are measured from the image's corners; in the example the
				// right-bottom part starts at (5800, 3850).
				Rectangle rightTopPart = new Rectangle((int)(image.Width - corrnerOut_X), 0, corrnerOut_X, corrnerOut_Y);
				Rectangle leftBottomPart = new Rectangle(0, (int)(image.Height - corrnerOut_Y), corrnerOut_X, corrnerOut_Y);
				Rectangle rightBottomPart = new Rectangle((int)(image.Width - corrnerOut_X), (int)(image.Height - corrnerOut_Y), corrnerOut_X, corrnerOut_Y);
				Rectangle leftTopRect = new Rectangle(0, 0, corrnerOut_X, corrnerOut_Y);
				// Target rectangles and points are measured from the box's corners, which places
				// that patch at (400, 300) in the cut-out.
				Rectangle rightTopRect = new Rectangle((int)(pictureBox_QC_Corner_Center.Width - corrnerOut_X), 0, corrnerOut_X, corrnerOut_Y);
				Rectangle leftBottomRect = new Rectangle(0, (int)(pictureBox_QC_Corner_Center.Height - corrnerOut_Y), corrnerOut_X, corrnerOut_Y);
				Rectangle rightBottomRect = new Rectangle((int)(pictureBox_QC_Corner_Center.Width - corrnerOut_X), (int)(pictureBox_QC_Corner_Center.Height - corrnerOut_Y), corrnerOut_X, corrnerOut_Y);
				Point ptLeftTop = new Point(0, 0);
				Point ptRightTop = new Point((int)(pictureBox_QC_Corner_Center.Width - corrnerOut_X), 0);
				Point ptLeftBottom = new Point(0, (int)(pictureBox_QC_Corner_Center.Height - corrnerOut_Y));
				Point ptRightBottom = new Point((int)(pictureBox_QC_Corner_Center.Width - corrnerOut_X), (int)(pictureBox_QC_Corner_Center.Height - corrnerOut_Y));
				graph.DrawImage(HelperClass.CopyBitmap(image, leftTopPart), ptLeftTop);
				graph.DrawImage(HelperClass.CopyBitmap(image, rightTopPart), ptRightTop);
				graph.DrawImage(HelperClass.CopyBitmap(image, leftBottomPart), ptLeftBottom);
				graph.DrawImage(HelperClass.CopyBitmap(image, rightBottomPart), ptRightBottom);
				graph.DrawRectangle(thirdOutline, leftTopRect);
				graph.DrawRectangle(thirdOutline, rightTopRect);
				graph.DrawRectangle(thirdOutline, leftBottomRect);
				graph.DrawRectangle(thirdOutline, rightBottomRect);

				graph.Dispose();

				QCimageTab.initImageRefCommented(cutOut);

				// The picture box gets its own copy of the composite, separate from the one kept
				// in QCImageBackup.
				pictureBox_QC_Corner_Center.SetPicture(HelperClass.CopyBitmap((Bitmap)cutOut));

				// The previous backup is disposed before it is replaced, so its bitmap memory is
				// released.
				if (QCImageBackup != null)
				{
					QCImageBackup.Dispose();
				}

				QCImageBackup = HelperClass.CopyBitmap(cutOut);

				if (calcHistogram)
				{
					// The histogram is computed from the image scaled to the live-view box size,
					// not from the full image. Its channels are chosen by the four histogram
					// checkboxes.
					pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(HelperClass.ResizeBitmap((Bitmap)image, pictureBox_LiveView.Width, pictureBox_LiveView.Height), pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height, checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked, checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));
				}
			}
			else
			{
				// In full-image mode the box shows the whole image scaled to fit, while the backup
				// keeps an unscaled copy.
				pictureBox_QC_Corner_Center.SetPicture(HelperClass.ResizeBitmap((Bitmap)image, pictureBox_QC_Corner_Center.Width, pictureBox_QC_Corner_Center.Height));
				if (QCImageBackup != null)
				{
					QCImageBackup.Dispose();
				}
				QCImageBackup = HelperClass.CopyBitmap(image);
				pictureBox_QC_OverviewZoom.SetPicture(HelperClass.ResizeBitmap(image, pictureBox_QC_OverviewZoom.Width, pictureBox_QC_OverviewZoom.Height));
				if (calcHistogram)
				{
					pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(HelperClass.ResizeBitmap((Bitmap)image, pictureBox_LiveView.Width, pictureBox_LiveView.Height), pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height, checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked, checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));
				}
			}
			Cursor.Current = Cursors.Default;
		}
	}
}
