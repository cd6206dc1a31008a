/*
 * Shows and hides the tool tabs according to six hide checkboxes and applies one of three color
 * schemes. Every hide handler saves its setting. Checking a box removes its page. Clearing a box
 * rebuilds the tail of the tab strip from that page onward in the fixed order LiveView, SIS, SEQ,
 * QC_ViewAngle, Image, ASCOM, Informations; it adds back only the pages whose hide box is clear,
 * then selects the last tab. hideTabs runs all six handlers in that order to bring the tabs in
 * line with the checkbox states. The color handler writes static color and style fields of the AJT
 * control classes, then colors the form, the sequence and search forms, and the histogram.
 */
using System;
using System.Collections.Generic;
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

namespace GalvaNix
{
	public partial class AstroToolsForm : Form
	{
		private void checkBox_Hide_FOCPOS_CheckedChanged(object sender, EventArgs e)
		{
			// The setting is saved on every call, including the calls made by hideTabs.
			Properties.Settings.Default.Hide_FOCPOS = checkBox_Hide_FOCPOS.Checked;
			Properties.Settings.Default.Save();

			if (checkBox_Hide_FOCPOS.Checked)
			{
				// Hiding takes out only this page; the others keep their places.
				tabControl_AstroTools.TabPages.Remove(tabPage_LiveView);
			}
			else
			{
				// Showing takes out this page and every later one so they can be appended again in
				// the fixed order. Appending this page alone would put it after Informations.
				tabControl_AstroTools.TabPages.Remove(tabPage_LiveView);
				tabControl_AstroTools.Controls.Remove(tabPage_SIS);
				tabControl_AstroTools.Controls.Remove(tabPage_SEQ);
				tabControl_AstroTools.Controls.Remove(tabPage_QC_ViewAngle);
				tabControl_AstroTools.Controls.Remove(tabPage_Image);
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);

				// LiveView goes back first, followed by each later page whose own hide box is
				// clear.
				tabControl_AstroTools.Controls.Add(tabPage_LiveView);

				if (!checkBox_Hide_SIS.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_SIS);
				}
				if (!checkBox_Hide_SEQ.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_SEQ);
				}
				if (!checkBox_Hide_QC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_QC_ViewAngle);
				}
				if (!checkBox_Hide_IMG.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_Image);
				}
				if (!checkBox_Hide_ASC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				}

				// Informations is re-added last in every rebuild, whatever the checkboxes say.
				// Selecting index Count − 1 then makes it the active tab.
				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		private void checkBox_Hide_SIS_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.Hide_SIS = checkBox_Hide_SIS.Checked;
			Properties.Settings.Default.Save();

			if (checkBox_Hide_SIS.Checked)
			{
				tabControl_AstroTools.TabPages.Remove(tabPage_SIS);
			}
			else
			{
				// Same rebuild as for LiveView, starting at SIS; LiveView keeps its position in
				// front.
				tabControl_AstroTools.Controls.Remove(tabPage_SEQ);
				tabControl_AstroTools.Controls.Remove(tabPage_QC_ViewAngle);
				tabControl_AstroTools.Controls.Remove(tabPage_Image);
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);
				tabControl_AstroTools.Controls.Remove(tabPage_SIS);

				tabControl_AstroTools.Controls.Add(tabPage_SIS);

				if (!checkBox_Hide_SEQ.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_SEQ);
				}
				if (!checkBox_Hide_QC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_QC_ViewAngle);
				}
				if (!checkBox_Hide_IMG.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_Image);
				}
				if (!checkBox_Hide_ASC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				}

				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		private void checkBox_Hide_SEQ_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.Hide_SEQ = checkBox_Hide_SEQ.Checked;
			Properties.Settings.Default.Save();
			if (checkBox_Hide_SEQ.Checked)
			{
				tabControl_AstroTools.TabPages.Remove(tabPage_SEQ);
			}
			else
			{
				// Rebuild from SEQ onward; LiveView and SIS keep their positions.
				tabControl_AstroTools.Controls.Remove(tabPage_QC_ViewAngle);
				tabControl_AstroTools.Controls.Remove(tabPage_Image);
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);
				tabControl_AstroTools.Controls.Remove(tabPage_SEQ);

				tabControl_AstroTools.Controls.Add(tabPage_SEQ);

				if (!checkBox_Hide_QC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_QC_ViewAngle);
				}
				if (!checkBox_Hide_IMG.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_Image);
				}
				if (!checkBox_Hide_ASC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				}

				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		private void checkBox_Hide_QC_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.Hide_QC = checkBox_Hide_QC.Checked;
			Properties.Settings.Default.Save();
			if (checkBox_Hide_QC.Checked)
			{
				tabControl_AstroTools.TabPages.Remove(tabPage_QC_ViewAngle);
			}
			else
			{
				// Rebuild from QC_ViewAngle onward; the pages before it stay where they are.
				tabControl_AstroTools.Controls.Remove(tabPage_Image);
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);
				tabControl_AstroTools.Controls.Remove(tabPage_QC_ViewAngle);

				tabControl_AstroTools.Controls.Add(tabPage_QC_ViewAngle);

				if (!checkBox_Hide_IMG.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_Image);
				}
				if (!checkBox_Hide_ASC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				}

				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		private void checkBox_Hide_IMG_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.Hide_IMG = checkBox_Hide_IMG.Checked;
			Properties.Settings.Default.Save();
			if (checkBox_Hide_IMG.Checked)
			{
				tabControl_AstroTools.TabPages.Remove(tabPage_Image);
			}
			else
			{
				// Rebuild from Image onward; only ASCOM and Informations follow it.
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);
				tabControl_AstroTools.Controls.Remove(tabPage_Image);

				tabControl_AstroTools.Controls.Add(tabPage_Image);

				if (!checkBox_Hide_ASC.Checked)
				{
					tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				}

				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		private void checkBox_Hide_ASC_CheckedChanged(object sender, EventArgs e)
		{
			Properties.Settings.Default.Hide_ASC = checkBox_Hide_ASC.Checked;
			Properties.Settings.Default.Save();
			if (checkBox_Hide_ASC.Checked)
			{
				tabControl_AstroTools.TabPages.Remove(tabPage_ASCOM);
			}
			else
			{
				// ASCOM is the last optional page, so only Informations has to be taken out and
				// appended after it.
				tabControl_AstroTools.Controls.Remove(tabPage_Informations);
				tabControl_AstroTools.Controls.Remove(tabPage_ASCOM);

				tabControl_AstroTools.Controls.Add(tabPage_ASCOM);
				tabControl_AstroTools.Controls.Add(tabPage_Informations);
				tabControl_AstroTools.SelectedIndex = tabControl_AstroTools.Controls.Count - 1;
			}
		}

		/// <summary>
		/// Order matters here. Each call rebuilds only its own page and those after it, so running
		/// from the first page to the last leaves each optional page shown only when its hide box
		/// is clear. Each call also saves its setting again. Example: with SEQ and ASC hidden, the
		/// result is LiveView, SIS, QC_ViewAngle, Image, Informations.
		/// </summary>
		private void hideTabs()
		{
			checkBox_Hide_FOCPOS_CheckedChanged(this, new EventArgs());
			checkBox_Hide_SIS_CheckedChanged(this, new EventArgs());
			checkBox_Hide_SEQ_CheckedChanged(this, new EventArgs());
			checkBox_Hide_QC_CheckedChanged(this, new EventArgs());
			checkBox_Hide_IMG_CheckedChanged(this, new EventArgs());
			checkBox_Hide_ASC_CheckedChanged(this, new EventArgs());
		}

		private void combobox_ColorScheme_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is saved before styling. An index outside 0 to 2 skips the switch, and
			// only the common steps after it run.
			Properties.Settings.Default.ColorScheme = combobox_ColorScheme.SelectedIndex;
			Properties.Settings.Default.Save();
			switch (combobox_ColorScheme.SelectedIndex)
			{
				// The fields written in these cases are static. A value that one scheme sets and
				// another does not keeps its last setting when the scheme changes. Examples are
				// the flat styles set here, AJTCheckbox.GlobalBackColor in case 1 and
				// AJTPanel.GlobalBackColor in case 2.
				case 0:
					AJTCheckbox.GlobalFlatStyle = FlatStyle.Popup;
					AJTCombobox.GlobalFlatStyle = FlatStyle.Flat;
					AJTControls.GlobalBackColor = Color.Maroon;
					AJTControls.GlobalForeColor = Color.Red;
					AJTTabControl.GlobalTabPageBackColor = Color.Black;
					AJTTabControl.GlobalTabChooserColor = Color.Black;
					AJTDataGridView.GlobalBackGroundColor = Color.Black;
					AJTPanel.GlobalBorderColor = Color.Red;
					this.BackColor = Color.Black;
					seqRC_Form.BackColor = Color.Black;
					searchForm.BackColor = Color.Black;
					// Search-form controls are looked up by name, so these strings must match the
					// control names on that form.
					searchForm.Controls["groupBox_Catalog"].BackColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].ForeColor = Color.Red;
					searchForm.Controls["listBox_SO_Results"].BackColor = Color.Maroon;
					searchForm.Controls["listBox_SO_Results"].ForeColor = Color.Red;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Messier"].ForeColor = Color.Red;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_NGC"].ForeColor = Color.Red;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_IC"].ForeColor = Color.Red;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Star"].ForeColor = Color.Red;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_AllTypes"].ForeColor = Color.Red;
					histogram.GlobalBackColor = Color.Black;
					histogram.GlobalForeColor = Color.Red;
					// The histogram picture is regenerated after its colors are set, here with a
					// null image instead of the current one.
					pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(null, pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height, checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked, checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));
					break;
				case 1:
					AJTControls.GlobalBackColor = Color.Black;
					AJTControls.GlobalForeColor = Color.White;
					AJTDataGridView.GlobalBackGroundColor = Color.Black;
					AJTTabControl.GlobalTabPageBackColor = Color.Black;
					AJTTabControl.GlobalTabChooserColor = Color.Black;
					AJTCheckbox.GlobalBackColor = Color.DimGray;
					AJTPanel.GlobalBorderColor = Color.White;
					this.BackColor = Color.Black;
					seqRC_Form.BackColor = Color.Black;
					searchForm.BackColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].BackColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].ForeColor = Color.White;
					searchForm.Controls["listBox_SO_Results"].BackColor = Color.Black;
					searchForm.Controls["listBox_SO_Results"].ForeColor = Color.White;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Messier"].ForeColor = Color.White;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_NGC"].ForeColor = Color.White;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_IC"].ForeColor = Color.White;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Star"].ForeColor = Color.White;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_AllTypes"].ForeColor = Color.White;
					pictureBox_QC_Histogram.BackColor = Color.Black;
					pictureBox_QC_OverviewZoom.BackColor = Color.Black;
					histogram.GlobalBackColor = Color.Black;
					histogram.GlobalForeColor = Color.White;
					pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(null, pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height, checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked, checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));
					break;
				case 2:
					AJTControls.GlobalBackColor = Color.White;
					AJTControls.GlobalForeColor = Color.Black;
					AJTDataGridView.GlobalBackGroundColor = Color.LightGray;
					AJTTabControl.GlobalTabPageBackColor = Color.LightGray;
					AJTTabControl.GlobalTabChooserColor = Color.LightGray;
					AJTPanel.GlobalBackColor = Color.White;
					AJTPanel.GlobalBorderColor = Color.DimGray;
					this.BackColor = Color.LightGray;
					seqRC_Form.BackColor = Color.LightGray;
					searchForm.BackColor = Color.LightGray;
					searchForm.Controls["groupBox_Catalog"].BackColor = Color.LightGray;
					searchForm.Controls["groupBox_Catalog"].ForeColor = Color.Black;
					searchForm.Controls["listBox_SO_Results"].BackColor = Color.LightGray;
					searchForm.Controls["listBox_SO_Results"].ForeColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Messier"].ForeColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_NGC"].ForeColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_IC"].ForeColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_Star"].ForeColor = Color.Black;
					searchForm.Controls["groupBox_Catalog"].Controls["radioButton_AllTypes"].ForeColor = Color.Black;
					pictureBox_QC_Histogram.BackColor = Color.LightGray;
					pictureBox_QC_OverviewZoom.BackColor = Color.LightGray;
					histogram.GlobalBackColor = Color.LightGray;
					histogram.GlobalForeColor = Color.Black;
					pictureBox_QC_Histogram.SetPicture(histogram.getHistogram(null, pictureBox_QC_Histogram.Width, pictureBox_QC_Histogram.Height, checkbox_HistShowBrightness.Checked, checkbox_HistShowRed.Checked, checkbox_HistShowGreen.Checked, checkbox_HistShowBlue.Checked));
					break;
			}
			// These lines run for every index after the switch, so the three picture boxes end up
			// black even where a scheme set them to light gray.
			pictureBox_QC_Histogram.BackColor = Color.Black;
			pictureBox_QC_StarProfile.BackColor = Color.Black;
			pictureBox_QC_OverviewZoom.BackColor = Color.Black;
			// These controls take the foreground just written to AJTControls, or the previous one
			// if the switch matched no case.
			groupBox_300D.ForeColor = AJTControls.GlobalForeColor;
			radioButton_Serial.ForeColor = AJTControls.GlobalForeColor;
			radioButton_Parallel.ForeColor = AJTControls.GlobalForeColor;
			groupBox_SEQ_FileFormat.ForeColor = AJTControls.GlobalForeColor;

			debugLogger.Write("Color Scheme set to " + combobox_ColorScheme.SelectedIndex);
		}
	}
}
