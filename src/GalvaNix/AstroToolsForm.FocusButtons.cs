/*
 * Two click handlers nudge focus. When an ASCOM focuser is connected, the step count from the
 * matching text box is sent to moveFocuser with the selected mode index; otherwise, if AvValue is
 * positive, the lens is driven with code 1 or 2. Negative or non-numeric steps show a message and
 * reset the box to "1".
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using ASCOM.Interface;
using AJTDefinitions;

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		#region Button_Focus event handler
		private void button_Focus_Left_Click(object sender, System.EventArgs e)
		{
			if (this.Ascom.checkConnectedFocuser()==true)
			{
				int stepsize;
				if (!Int32.TryParse(textBox_AFocuser_L.Text, out stepsize) || stepsize < 0)
				{
					MessageBox.Show("Invalid Input.");
					textBox_AFocuser_L.Select();
					textBox_AFocuser_L.Text = "1";
					return;
				}

				// stepsize is never negative here, so the direction of the move comes only from
				// focuserMotorDirection.
				Ascom.moveFocuser((stepsize*this.focuserMotorDirection), this.comboBox_FocuserSettingsMode.SelectedIndex);
			}
			else
			{
				if (this.AvValue > 0)
					Cam.DriveLens(1);
			}

		}
		private void button_Focus_LeftLeft_Click(object sender, System.EventArgs e)
		{
			if (this.Ascom.checkConnectedFocuser()==true)
			{
				int stepsize;
				if (!Int32.TryParse(textBox_AFocuser_LL.Text, out stepsize) || stepsize < 0)
				{
					MessageBox.Show("Invalid Input.");
					textBox_AFocuser_LL.Select();
					textBox_AFocuser_LL.Text = "1";
					return;
				}

				Ascom.moveFocuser((stepsize*this.focuserMotorDirection), this.comboBox_FocuserSettingsMode.SelectedIndex);
			}
			else
			{
				if (this.AvValue > 0)
					Cam.DriveLens(2);
			}

		}
		#endregion
	}
}
