using System;
using System.Windows.Forms;
using EDSDKLib;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        #region Live View stacks

        /// <summary>
        /// Ring buffers of the live view stack and of the reference picture stack, one frame's
        /// bytes a slot. There are as many slots as numberOfImages and refNumberOfImages start
        /// with; an empty slot matches no frame size and is skipped by the stacking.
        /// </summary>
        byte[][] stack = EmptyStack(16);
        byte[][] refStack = EmptyStack(16);

        private static byte[][] EmptyStack(int slots)
        {
            byte[][] slotArray = new byte[slots][];
            for (int i = 0; i < slots; i++)
            {
                slotArray[i] = new byte[0];
            }
            return slotArray;
        }

        #endregion

        /// <summary>
        /// The sensor size in pixels of the chosen camera type, the coordinate system of the live
        /// view, the zoom and the overlays.
        /// </summary>
        private void GetCoordinateSystem(out EDSDK.EdsSize size)
        {
            AJTFOV.FOV.GetCoordinateSystem((int)CamCode, out size);
        }

        /// <summary>
        /// The end point of the offset line drawn from posFrom while the right mouse button is
        /// held on the live view.
        /// </summary>
        private void setPosTo(int x, int y)
        {
            posTo.X = x;
            posTo.Y = y;
        }

        /// <summary>
        /// After a battery change the shutdown handler has closed the camera session: opens it
        /// again and hands the camera's handlers back. False while the camera cannot be reached.
        /// </summary>
        private bool tryReconnect()
        {
            try
            {
                Cam.OpenCamSession();
                Cam.SetTvHasChangedHandler(new Canon_EOS.EOS.PropertyTvHasChangedHandler(tvHasChangedHandler));
                Cam.SetISOHasChangedHandler(new Canon_EOS.EOS.PropertyISOHasChangedHandler(isoHasChangedHandler));
                Cam.SetAvHasChangedHandler(new Canon_EOS.EOS.PropertyAvHasChangedHandler(avHasChangedHandler));
                Cam.SetModeHasChangedHandler(new Canon_EOS.EOS.PropertyModeHasChangedHandler(modeHasChangedHandler));
                Cam.SetStateShutdownHandler(new Canon_EOS.EOS.StateShutdownHandler(shutdownHandler));
                BatteryTimer.Start();
                connectionLost = false;
                batterylevelHasChangedHandler();
                debugLogger.Write("Reconnected to EOS");
                return true;
            }
            catch (Exception ex)
            {
                debugLogger.Write("Reconnect to EOS failed: " + ex.Message);
                return false;
            }
        }

        #region Live View buttons

        /// <summary>
        /// A stored photo or an empty frame is not fetched again each pass, so switching a flip
        /// off flips that bitmap back once; live frames arrive unflipped anyway.
        /// </summary>
        private void button_LV_FlipHorizontal_Click(object sender, EventArgs e)
        {
            lvFlippedHorizontal = !lvFlippedHorizontal;
            if (lvFlippedHorizontal)
            {
                flippedHz = false;
                button_LV_FlipHorizontal.SetActive();
            }
            else
            {
                if (flippedHz && (LVShowPhoto || noLiveViewModel || !LVLiveViewRunning))
                    flippHzOnce = true;
                button_LV_FlipHorizontal.SetNotActive();
            }
        }

        private void button_LV_FlipVertical_Click(object sender, EventArgs e)
        {
            lvFlippedVertical = !lvFlippedVertical;
            if (lvFlippedVertical)
            {
                flippedVt = false;
                button_LV_FlipVertical.SetActive();
            }
            else
            {
                if (flippedVt && (LVShowPhoto || noLiveViewModel || !LVLiveViewRunning))
                    flippVtOnce = true;
                button_LV_FlipVertical.SetNotActive();
            }
        }

        /// <summary>
        /// Sets the zoom factor back to its smallest value, as the trackbar would.
        /// </summary>
        private void button_ResZoomFactor_Click(object sender, EventArgs e)
        {
            trackBar_zoomFactor.Value = trackBar_zoomFactor.Minimum;
            trackBar_zoomFactor_Scroll(this, new EventArgs());
        }

        private void checkBox_Grid_CheckedChanged(object sender, EventArgs e)
        {
            showGrid = checkBox_Grid.Checked;
        }

        private void checkBox_Objects_CheckedChanged(object sender, EventArgs e)
        {
            showObjects = checkBox_Objects.Checked;
        }

        private void checkBox_Coordinates_CheckedChanged(object sender, EventArgs e)
        {
            showCoordinates = checkBox_Coordinates.Checked;
        }

        private void checkBox_MouseCoordinates_CheckedChanged(object sender, EventArgs e)
        {
            showMouseCoordinates = checkBox_MouseCoordinates.Checked;
            toolStripMouseCoordinates.Checked = showMouseCoordinates;
        }

        /// <summary>
        /// The items are Normal, Measure and None (AstroToolsForm.Construction.cs).
        /// </summary>
        private void comboBox_Crosshair_SelectedIndexChanged(object sender, EventArgs e)
        {
            showCrossHair = comboBox_Crosshair.SelectedIndex == 0;
            showMeasuringCrossHair = comboBox_Crosshair.SelectedIndex == 1;
        }

        #endregion

        #region Cross hair rotation

        /// <summary>
        /// The cross hair can be turned while live view runs; its reset button is offered then.
        /// </summary>
        private void showButtonCrossHairRotate()
        {
            button_CrossHairRotateReset.Enable();
        }

        private void hideButtonCrossHairRotate()
        {
            button_CrossHairRotateReset.Disable();
        }

        private void numericUpDown_RotateCrosshair_ValueChanged(object sender, EventArgs e)
        {
            crossHairRotateAngle = (float)numericUpDown_RotateCrosshair.Value;
            Properties.Settings.Default.CrossHairRotateAngle = crossHairRotateAngle;
            Properties.Settings.Default.Save();
        }

        private void button_CrossHairRotateReset_Click(object sender, EventArgs e)
        {
            numericUpDown_RotateCrosshair.Value = 0;
        }

        #endregion

        /// <summary>
        /// The live view rebuilds its bitmaps for the new size of the window.
        /// </summary>
        private void AstroToolsForm_SizeChanged(object sender, EventArgs e)
        {
            LVPictureBoxResized = true;
        }
    }
}
