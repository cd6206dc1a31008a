/*
 * Runs a hill-climbing focus search on a background thread. Each pass presses one of the form's
 * focus-step button handlers, waits two seconds, and compares actHeightValue divided by
 * actFocusValue with the best ratio seen so far. A ratio that holds or rises keeps the direction,
 * and a drop reverses it and may move to a finer stage. The click handler starts and stops the
 * search through the shared autofocusingRunning flag and the autoFocus thread field. When the
 * worker ends, it restores the stacking settings it overrode.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Threading;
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
using System.CodeDom.Compiler;

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		private void autoFocusing()
		{
			// The user's averaging choice is saved so it can be put back after the run, because
			// the run forces averaging on with 20 stacked exposures.
			bool temp_stackLVAverage = checkBox_StackAddAverage.Checked;
			uint temp_stackExposures = (uint)numericUpDown_Exposure.Value;
			AJTDefs.autoFocusDirection direction = AJTDefs.autoFocusDirection.far;
			// The search starts at stage2 moving far, and stage changes only go forward. firstMove
			// lets the first drop in stage2 reverse direction without leaving that stage.
			AJTDefs.autoFocusMode focusMode = AJTDefs.autoFocusMode.stage2;
			int position = 0;
			bool firstMove = true;

			double temp, old_temp;

			old_temp = actHeightValue/actFocusValue;

			temp = old_temp;

			stackExposures = 20;
			stackLVAverage = true;

			// The loop runs until the click handler clears autofocusingRunning or a newer run
			// replaces autoFocus.
			do
			{
				switch (focusMode)
				{
					case AJTDefs.autoFocusMode.stage1:
						if (direction == AJTDefs.autoFocusDirection.far)
						{
							button_Focus_RightRightRight_Click(this, new EventArgs());
						}
						else
						{
							button_Focus_LeftLeftLeft_Click(this, new EventArgs());
						}
						break;
					case AJTDefs.autoFocusMode.stage2:
						if (direction == AJTDefs.autoFocusDirection.far)
						{
							button_Focus_RightRight_Click(this, new EventArgs());
						}
						else
						{
							button_Focus_LeftLeft_Click(this, new EventArgs());
						}
						break;
					case AJTDefs.autoFocusMode.stage3:
						if (direction == AJTDefs.autoFocusDirection.far)
						{
							button_Focus_Right_Click(this, new EventArgs());
						}
						else
						{
							button_Focus_Left_Click(this, new EventArgs());
						}
						break;
				}

				// Waits two seconds after each move before the measured values are read.
				Thread.Sleep(2000);

				temp = actHeightValue / actFocusValue;

				// The best ratio is kept only when actFocusValue is nonzero and the new ratio is
				// not lower. Example: best 4.0 from 1200/300, then 1100/250 = 4.4 becomes the best
				// and the direction holds; a following 4.1 leaves 4.4 as the best and reverses
				// direction.
				if ((actFocusValue != 0) && (temp >= old_temp))
				{
					old_temp = temp;
				}
				else
				{
					switch (focusMode)
					{
						case AJTDefs.autoFocusMode.stage1:
							focusMode = AJTDefs.autoFocusMode.stage2;
							break;
						case AJTDefs.autoFocusMode.stage2:
							if (firstMove)
							{
								firstMove = false;
							}
							else
							{
								focusMode = AJTDefs.autoFocusMode.stage3;
							}
							break;
						case AJTDefs.autoFocusMode.stage3:

							break;
					}

					if (direction == AJTDefs.autoFocusDirection.far)
					{
						direction = AJTDefs.autoFocusDirection.near;
						if (focusMode == AJTDefs.autoFocusMode.stage3)
							position++;
					}
					else
					{
						direction = AJTDefs.autoFocusDirection.far;
						if (focusMode == AJTDefs.autoFocusMode.stage3)
							position++;
					}
				}
			} while (autofocusingRunning && autoFocus == Thread.CurrentThread);

			// A run that was stopped and followed by a new one leaves the flag, the button and
			// the averaging to the new run.
			if (autoFocus != Thread.CurrentThread)
				return;
			// The exposure count is read again from its control, not from the value saved at the
			// start.
			stackExposures = (uint)numericUpDown_Exposure.Value;
			stackLVAverage = temp_stackLVAverage;

			autofocusingRunning = false;
			button_Autofocus.SetNotActive();
		}

		private void button_Autofocus_Click(object sender, EventArgs e)
		{
			// A click toggles the search. With no run active it starts one; otherwise it only
			// clears the flag, and the worker ends after its current move and wait.
			if (!autofocusingRunning)
			{
				try
				{
					// The flag is set before the thread starts so the worker's loop condition
					// finds it true.
					autofocusingRunning = true;
					autoFocus = new Thread(autoFocusing);
					autoFocus.Start();
					button_Autofocus.SetActive();
				}
				catch (Exception)
				{
					// If creating or starting the thread throws, the flag and the button return to
					// the idle state.
					MessageBox.Show("Couldn't start autofocus process");
					autofocusingRunning = false;
					button_Autofocus.SetNotActive();
				}
			}
			else
			{
				autofocusingRunning = false;
				button_Autofocus.SetNotActive();
			}
		}

		private void checkBox_ASCOM_DisableMovement_CheckedChanged(object sender, EventArgs e)
		{
			// Each change is written to the application settings at once and logged.
			Properties.Settings.Default.ASCOM_DisableMovement = checkBox_ASCOM_DisableMovement.Checked;
			Properties.Settings.Default.Save();
			debugLogger.Write("ASCOM disable photo movement flag set to " + checkBox_ASCOM_DisableMovement.Checked);
		}
	}
}
