using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace GalvaNix
{
  public partial class AstroToolsForm : Form
  {
    // PART7
    private void InitializeComponentPart7()
    {
      this.checkBox_FocusAutoManual.CheckedChanged += new System.EventHandler(this.checkBox_FocusAutoManual_CheckedChanged);
      //
      // ajtLabel21
      //
      this.ajtLabel21.AutoSize = true;
      this.ajtLabel21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.ajtLabel21.Location = new System.Drawing.Point(431, 76);
      this.ajtLabel21.Name = "ajtLabel21";
      this.ajtLabel21.Size = new System.Drawing.Size(141, 20);
      this.ajtLabel21.TabIndex = 111;
      this.ajtLabel21.Text = "Turn off Autofocus";
      //
      // ajtLabel20
      //
      this.ajtLabel20.AutoSize = true;
      this.ajtLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ajtLabel20.Location = new System.Drawing.Point(163, 243);
      this.ajtLabel20.Name = "ajtLabel20";
      this.ajtLabel20.Size = new System.Drawing.Size(175, 20);
      this.ajtLabel20.TabIndex = 83;
      this.ajtLabel20.Text = "Read Out Focal Length";
      //
      // checkbox_readOutFL
      //
      this.checkbox_readOutFL.AutoSize = true;
      this.checkbox_readOutFL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkbox_readOutFL.Enabled = false;
      this.checkbox_readOutFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkbox_readOutFL.Location = new System.Drawing.Point(146, 246);
      this.checkbox_readOutFL.Name = "checkbox_readOutFL";
      this.checkbox_readOutFL.Size = new System.Drawing.Size(15, 14);
      this.checkbox_readOutFL.TabIndex = 82;
      this.checkbox_readOutFL.UseVisualStyleBackColor = false;
      this.checkbox_readOutFL.CheckedChanged += new System.EventHandler(this.checkbox_readOutFL_CheckedChanged);
      //
      // combobox_ColorScheme
      //
      this.combobox_ColorScheme.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.combobox_ColorScheme.FormattingEnabled = true;
      this.combobox_ColorScheme.Items.AddRange(new object[] {
            "Night",
            "Black an White",
            "Gray"});
      this.combobox_ColorScheme.Location = new System.Drawing.Point(739, 146);
      this.combobox_ColorScheme.Name = "combobox_ColorScheme";
      this.combobox_ColorScheme.Size = new System.Drawing.Size(152, 28);
      this.combobox_ColorScheme.TabIndex = 80;
      this.combobox_ColorScheme.SelectedIndexChanged += new System.EventHandler(this.combobox_ColorScheme_SelectedIndexChanged);
      //
      // label_Hide_ASC
      //
      this.label_Hide_ASC.AutoSize = true;
      this.label_Hide_ASC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_Hide_ASC.Location = new System.Drawing.Point(619, 294);
      this.label_Hide_ASC.Name = "label_Hide_ASC";
      this.label_Hide_ASC.Size = new System.Drawing.Size(67, 20);
      this.label_Hide_ASC.TabIndex = 79;
      this.label_Hide_ASC.Text = "ASCOM";
      //
      // label119
      //
      this.label119.AutoSize = true;
      this.label119.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label119.Location = new System.Drawing.Point(619, 273);
      this.label119.Name = "label119";
      this.label119.Size = new System.Drawing.Size(54, 20);
      this.label119.TabIndex = 77;
      this.label119.Text = "Image";
      //
      // label118
      //
      this.label118.AutoSize = true;
      this.label118.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label118.Location = new System.Drawing.Point(619, 253);
      this.label118.Name = "label118";
      this.label118.Size = new System.Drawing.Size(112, 20);
      this.label118.TabIndex = 75;
      this.label118.Text = "Quality Control";
      //
      // label117
      //
      this.label117.AutoSize = true;
      this.label117.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label117.Location = new System.Drawing.Point(431, 295);
      this.label117.Name = "label117";
      this.label117.Size = new System.Drawing.Size(150, 20);
      this.label117.TabIndex = 73;
      this.label117.Text = "Sequence Shooting";
      //
      // label116
      //
      this.label116.AutoSize = true;
      this.label116.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label116.Location = new System.Drawing.Point(431, 275);
      this.label116.Name = "label116";
      this.label116.Size = new System.Drawing.Size(91, 20);
      this.label116.TabIndex = 71;
      this.label116.Text = "Single Shot";
      //
      // label115
      //
      this.label115.AutoSize = true;
      this.label115.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label115.Location = new System.Drawing.Point(431, 254);
      this.label115.Name = "label115";
      this.label115.Size = new System.Drawing.Size(163, 20);
      this.label115.TabIndex = 69;
      this.label115.Text = "Focusing / Positioning";
      //
      // ajtLabel57
      //
      this.ajtLabel57.AutoSize = true;
      this.ajtLabel57.Location = new System.Drawing.Point(411, 328);
      this.ajtLabel57.Name = "ajtLabel57";
      this.ajtLabel57.Size = new System.Drawing.Size(189, 20);
      this.ajtLabel57.TabIndex = 67;
      this.ajtLabel57.Text = "Astrometry.Net pathes";
      //
      // label114
      //
      this.label114.AutoSize = true;
      this.label114.Location = new System.Drawing.Point(410, 231);
      this.label114.Name = "label114";
      this.label114.Size = new System.Drawing.Size(90, 20);
      this.label114.TabIndex = 67;
      this.label114.Text = "Hide Tabs";
      //
      // ajtLabel1
      //
      this.ajtLabel1.AutoSize = true;
      this.ajtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ajtLabel1.Location = new System.Drawing.Point(735, 123);
      this.ajtLabel1.Name = "ajtLabel1";
      this.ajtLabel1.Size = new System.Drawing.Size(109, 20);
      this.ajtLabel1.TabIndex = 62;
      this.ajtLabel1.Text = "Color Scheme";
      //
      // label107
      //
      this.label107.AutoSize = true;
      this.label107.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label107.Location = new System.Drawing.Point(431, 127);
      this.label107.Name = "label107";
      this.label107.Size = new System.Drawing.Size(191, 20);
      this.label107.TabIndex = 62;
      this.label107.Text = "Measure Processing Time";
      //
      // label105
      //
      this.label105.AutoSize = true;
      this.label105.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label105.Location = new System.Drawing.Point(462, 103);
      this.label105.Name = "label105";
      this.label105.Size = new System.Drawing.Size(172, 20);
      this.label105.TabIndex = SAVEDURATION;
      this.label105.Text = "Processing Time (secs)";
      //
      // Label_CamRes
      //
      this.Label_CamRes.AutoSize = true;
      this.Label_CamRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Label_CamRes.Location = new System.Drawing.Point(147, 304);
      this.Label_CamRes.Name = "Label_CamRes";
      this.Label_CamRes.Size = new System.Drawing.Size(42, 20);
      this.Label_CamRes.TabIndex = 58;
      this.Label_CamRes.Text = "0 x 0";
      //
      // label82
      //
      this.label82.AutoSize = true;
      this.label82.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label82.Location = new System.Drawing.Point(57, 303);
      this.label82.Name = "label82";
      this.label82.Size = new System.Drawing.Size(85, 20);
      this.label82.TabIndex = 57;
      this.label82.Text = "Resolution";
      //
      // label67
      //
      this.label67.AutoSize = true;
      this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label67.Location = new System.Drawing.Point(431, 16);
      this.label67.Name = "label67";
      this.label67.Size = new System.Drawing.Size(231, 20);
      this.label67.TabIndex = 56;
      this.label67.Text = "Use Raw for preview (Warning!)";
      //
      // label102
      //
      this.label102.AutoSize = true;
      this.label102.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label102.Location = new System.Drawing.Point(431, 56);
      this.label102.Name = "label102";
      this.label102.Size = new System.Drawing.Size(161, 20);
      this.label102.TabIndex = 56;
      this.label102.Text = "Show Debug Window";
      //
      // label83
      //
      this.label83.AutoSize = true;
      this.label83.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label83.Location = new System.Drawing.Point(431, 36);
      this.label83.Name = "label83";
      this.label83.Size = new System.Drawing.Size(142, 20);
      this.label83.TabIndex = 56;
      this.label83.Text = "Check Low Battery";
      //
      // label75
      //
      this.label75.AutoSize = true;
      this.label75.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label75.Location = new System.Drawing.Point(753, 218);
      this.label75.Name = "label75";
      this.label75.Size = new System.Drawing.Size(117, 20);
      this.label75.TabIndex = 56;
      this.label75.Text = "Load at startup";
      //
      // groupBox_300D
      //
      this.groupBox_300D.Controls.Add(this.radioButton_Parallel);
      this.groupBox_300D.Controls.Add(this.radioButton_Serial);
      this.groupBox_300D.Controls.Add(this.radioButton_serPar_None);
      this.groupBox_300D.Controls.Add(this.comboBox_COM);
      this.groupBox_300D.Controls.Add(this.comboBox_ParPort);
      this.groupBox_300D.Controls.Add(this.comboBox_ParPin);
      this.groupBox_300D.Controls.Add(this.label74);
      this.groupBox_300D.Controls.Add(this.label70);
      this.groupBox_300D.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.groupBox_300D.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.groupBox_300D.ForeColor = System.Drawing.Color.Red;
      this.groupBox_300D.Location = new System.Drawing.Point(737, 257);
      this.groupBox_300D.Name = "groupBox_300D";
      this.groupBox_300D.Size = new System.Drawing.Size(175, 188);
      this.groupBox_300D.TabIndex = 53;
      this.groupBox_300D.TabStop = false;
      this.groupBox_300D.Text = " Serial/Parallel cable";
      //
      // radioButton_Parallel
      //
      this.radioButton_Parallel.AutoSize = true;
      this.radioButton_Parallel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioButton_Parallel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioButton_Parallel.Location = new System.Drawing.Point(5, 89);
      this.radioButton_Parallel.Name = "radioButton_Parallel";
      this.radioButton_Parallel.Size = new System.Drawing.Size(77, 24);
      this.radioButton_Parallel.TabIndex = 54;
      this.radioButton_Parallel.Text = "Parallel";
      this.radioButton_Parallel.UseVisualStyleBackColor = true;
      this.radioButton_Parallel.CheckedChanged += new System.EventHandler(this.radioButton_Parallel_CheckedChanged);
      //
      // radioButton_Serial
      //
      this.radioButton_Serial.AutoSize = true;
      this.radioButton_Serial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioButton_Serial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioButton_Serial.Location = new System.Drawing.Point(5, 56);
      this.radioButton_Serial.Name = "radioButton_Serial";
      this.radioButton_Serial.Size = new System.Drawing.Size(66, 24);
      this.radioButton_Serial.TabIndex = 53;
      this.radioButton_Serial.Text = "Serial";
      this.radioButton_Serial.UseVisualStyleBackColor = true;
      this.radioButton_Serial.CheckedChanged += new System.EventHandler(this.radioButton_Serial_CheckedChanged);
      //
      // radioButton_serPar_None
      //
      this.radioButton_serPar_None.AutoSize = true;
      this.radioButton_serPar_None.Checked = true;
      this.radioButton_serPar_None.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.radioButton_serPar_None.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.radioButton_serPar_None.Location = new System.Drawing.Point(6, 25);
      this.radioButton_serPar_None.Name = "radioButton_serPar_None";
      this.radioButton_serPar_None.Size = new System.Drawing.Size(64, 24);
      this.radioButton_serPar_None.TabIndex = 55;
      this.radioButton_serPar_None.TabStop = true;
      this.radioButton_serPar_None.Text = "None";
      this.radioButton_serPar_None.UseVisualStyleBackColor = true;
      this.radioButton_serPar_None.CheckedChanged += new System.EventHandler(this.radioButton_serPar_None_CheckedChanged);
      //
      // comboBox_COM
      //
      this.comboBox_COM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_COM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.comboBox_COM.FormattingEnabled = true;
      this.comboBox_COM.Location = new System.Drawing.Point(77, 56);
      this.comboBox_COM.Name = "comboBox_COM";
      this.comboBox_COM.Size = new System.Drawing.Size(86, 21);
      this.comboBox_COM.TabIndex = 48;
      this.comboBox_COM.SelectedIndexChanged += new System.EventHandler(this.comboBox_COM_SelectedIndexChanged);
      //
      // comboBox_ParPort
      //
      this.comboBox_ParPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_ParPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.comboBox_ParPort.FormattingEnabled = true;
      this.comboBox_ParPort.Location = new System.Drawing.Point(77, 142);
      this.comboBox_ParPort.Name = "comboBox_ParPort";
      this.comboBox_ParPort.Size = new System.Drawing.Size(86, 21);
      this.comboBox_ParPort.TabIndex = 51;
      //
      // comboBox_ParPin
      //
      this.comboBox_ParPin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBox_ParPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.comboBox_ParPin.FormattingEnabled = true;
      this.comboBox_ParPin.Location = new System.Drawing.Point(77, 117);
      this.comboBox_ParPin.Name = "comboBox_ParPin";
      this.comboBox_ParPin.Size = new System.Drawing.Size(86, 21);
      this.comboBox_ParPin.TabIndex = 51;
      //
      // label74
      //
      this.label74.AutoSize = true;
      this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label74.Location = new System.Drawing.Point(34, 141);
      this.label74.Name = "label74";
      this.label74.Size = new System.Drawing.Size(38, 20);
      this.label74.TabIndex = 35;
      this.label74.Text = "Port";
      //
      // label70
      //
      this.label70.AutoSize = true;
      this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label70.Location = new System.Drawing.Point(41, 118);
      this.label70.Name = "label70";
      this.label70.Size = new System.Drawing.Size(31, 20);
      this.label70.TabIndex = 35;
      this.label70.Text = "Pin";
      //
      // label77
      //
      this.label77.AutoSize = true;
      this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label77.Location = new System.Drawing.Point(87, 111);
      this.label77.Name = "label77";
      this.label77.Size = new System.Drawing.Size(55, 20);
      this.label77.TabIndex = 46;
      this.label77.Text = "Object";
      this.label77.Visible = false;
      //
      // label71
      //
      this.label71.AutoSize = true;
      this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label71.Location = new System.Drawing.Point(77, 273);
      this.label71.Name = "label71";
      this.label71.Size = new System.Drawing.Size(65, 20);
      this.label71.TabIndex = 45;
      this.label71.Text = "Camera";
      //
      // label57
      //
      this.label57.AutoSize = true;
      this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label57.Location = new System.Drawing.Point(55, 422);
      this.label57.Name = "label57";
      this.label57.Size = new System.Drawing.Size(85, 20);
      this.label57.TabIndex = 43;
      this.label57.Text = "Resolution";
      //
      // label29
      //
      this.label29.AutoSize = true;
      this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label29.Location = new System.Drawing.Point(SAVEDURATION, 154);
      this.label29.Name = "label29";
      this.label29.Size = new System.Drawing.Size(82, 20);
      this.label29.TabIndex = 33;
      this.label29.Text = "Telescope";
      //
      // label31
      //
      this.label31.AutoSize = true;
      this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label31.Location = new System.Drawing.Point(68, 188);
      this.label31.Name = "label31";
      this.label31.Size = new System.Drawing.Size(74, 20);
      this.label31.TabIndex = 33;
      this.label31.Text = "Diameter";
      //
      // label33
      //
      this.label33.AutoSize = true;
      this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label33.Location = new System.Drawing.Point(40, 220);
      this.label33.Name = "label33";
      this.label33.Size = new System.Drawing.Size(102, 20);
      this.label33.TabIndex = 33;
      this.label33.Text = "Focal Length";
      //
      // label44
      //
      this.label44.AutoSize = true;
      this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label44.Location = new System.Drawing.Point(87, 390);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(53, 20);
      this.label44.TabIndex = 37;
      this.label44.Text = "Y Axis";
      //
      // label32
      //
      this.label32.AutoSize = true;
      this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label32.Location = new System.Drawing.Point(246, 220);
      this.label32.Name = "label32";
      this.label32.Size = new System.Drawing.Size(35, 20);
      this.label32.TabIndex = 33;
      this.label32.Text = "mm";
      //
      // label42
      //
      this.label42.AutoSize = true;
      this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label42.Location = new System.Drawing.Point(87, 358);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(53, 20);
      this.label42.TabIndex = 37;
      this.label42.Text = "X Axis";
      //
      // label34
      //
      this.label34.AutoSize = true;
      this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label34.Location = new System.Drawing.Point(244, 188);
      this.label34.Name = "label34";
      this.label34.Size = new System.Drawing.Size(35, 20);
      this.label34.TabIndex = 33;
      this.label34.Text = "mm";
      //
      // label56
      //
      this.label56.AutoSize = true;
      this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label56.Location = new System.Drawing.Point(105, 47);
      this.label56.Name = "label56";
      this.label56.Size = new System.Drawing.Size(37, 20);
      this.label56.TabIndex = 35;
      this.label56.Text = "Site";
      //
      // label35
      //
      this.label35.AutoSize = true;
      this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label35.Location = new System.Drawing.Point(31, 329);
      this.label35.Name = "label35";
      this.label35.Size = new System.Drawing.Size(143, 20);
      this.label35.TabIndex = 35;
      this.label35.Text = "Field of View (FoV)";
      //
      // label55
      //
      this.label55.AutoSize = true;
      this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label55.Location = new System.Drawing.Point(36, 16);
      this.label55.Name = "label55";
      this.label55.Size = new System.Drawing.Size(106, 20);
      this.label55.TabIndex = 35;
      this.label55.Text = "Photographer";
      //
      // label37
      //
      this.label37.AutoSize = true;
      this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label37.Location = new System.Drawing.Point(47, 79);
      this.label37.Name = "label37";
      this.label37.Size = new System.Drawing.Size(95, 20);
      this.label37.TabIndex = 35;
      this.label37.Text = "Accessories";
      //
      // checkBox_Hide_ASC
      //
      this.checkBox_Hide_ASC.AutoSize = true;
      this.checkBox_Hide_ASC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_ASC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_ASC.Location = new System.Drawing.Point(603, 297);
      this.checkBox_Hide_ASC.Name = "checkBox_Hide_ASC";
      this.checkBox_Hide_ASC.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_ASC.TabIndex = 78;
      this.checkBox_Hide_ASC.UseVisualStyleBackColor = false;
      this.checkBox_Hide_ASC.CheckedChanged += new System.EventHandler(this.checkBox_Hide_ASC_CheckedChanged);
      //
      // checkBox_Hide_IMG
      //
      this.checkBox_Hide_IMG.AutoSize = true;
      this.checkBox_Hide_IMG.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_IMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_IMG.Location = new System.Drawing.Point(603, 277);
      this.checkBox_Hide_IMG.Name = "checkBox_Hide_IMG";
      this.checkBox_Hide_IMG.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_IMG.TabIndex = 76;
      this.checkBox_Hide_IMG.UseVisualStyleBackColor = false;
      this.checkBox_Hide_IMG.CheckedChanged += new System.EventHandler(this.checkBox_Hide_IMG_CheckedChanged);
      //
      // checkBox_Hide_QC
      //
      this.checkBox_Hide_QC.AutoSize = true;
      this.checkBox_Hide_QC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_QC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_QC.Location = new System.Drawing.Point(603, 257);
      this.checkBox_Hide_QC.Name = "checkBox_Hide_QC";
      this.checkBox_Hide_QC.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_QC.TabIndex = 74;
      this.checkBox_Hide_QC.UseVisualStyleBackColor = false;
      this.checkBox_Hide_QC.CheckedChanged += new System.EventHandler(this.checkBox_Hide_QC_CheckedChanged);
      //
      // checkBox_Hide_SEQ
      //
      this.checkBox_Hide_SEQ.AutoSize = true;
      this.checkBox_Hide_SEQ.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_SEQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_SEQ.Location = new System.Drawing.Point(415, 298);
      this.checkBox_Hide_SEQ.Name = "checkBox_Hide_SEQ";
      this.checkBox_Hide_SEQ.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_SEQ.TabIndex = 72;
      this.checkBox_Hide_SEQ.UseVisualStyleBackColor = false;
      this.checkBox_Hide_SEQ.CheckedChanged += new System.EventHandler(this.checkBox_Hide_SEQ_CheckedChanged);
      //
      // checkBox_Hide_SIS
      //
      this.checkBox_Hide_SIS.AutoSize = true;
      this.checkBox_Hide_SIS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_SIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_SIS.Location = new System.Drawing.Point(415, 277);
      this.checkBox_Hide_SIS.Name = "checkBox_Hide_SIS";
      this.checkBox_Hide_SIS.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_SIS.TabIndex = 70;
      this.checkBox_Hide_SIS.UseVisualStyleBackColor = false;
      this.checkBox_Hide_SIS.CheckedChanged += new System.EventHandler(this.checkBox_Hide_SIS_CheckedChanged);
      //
      // checkBox_Hide_FOCPOS
      //
      this.checkBox_Hide_FOCPOS.AutoSize = true;
      this.checkBox_Hide_FOCPOS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_Hide_FOCPOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Hide_FOCPOS.Location = new System.Drawing.Point(415, 257);
      this.checkBox_Hide_FOCPOS.Name = "checkBox_Hide_FOCPOS";
      this.checkBox_Hide_FOCPOS.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Hide_FOCPOS.TabIndex = 68;
      this.checkBox_Hide_FOCPOS.UseVisualStyleBackColor = false;
      this.checkBox_Hide_FOCPOS.CheckedChanged += new System.EventHandler(this.checkBox_Hide_FOCPOS_CheckedChanged);
      //
      // checkBox_MesSaveTime
      //
      this.checkBox_MesSaveTime.AutoSize = true;
      this.checkBox_MesSaveTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.checkBox_MesSaveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_MesSaveTime.Location = new System.Drawing.Point(415, 131);
      this.checkBox_MesSaveTime.Name = "checkBox_MesSaveTime";
      this.checkBox_MesSaveTime.Size = new System.Drawing.Size(15, 14);
      this.checkBox_MesSaveTime.TabIndex = 61;
      this.checkBox_MesSaveTime.UseVisualStyleBackColor = false;
      this.checkBox_MesSaveTime.CheckedChanged += new System.EventHandler(this.checkBox_MesSaveTime_CheckedChanged);
      //
      // checkBox_useRaw
      //
      this.checkBox_useRaw.AutoSize = true;
      this.checkBox_useRaw.Location = new System.Drawing.Point(415, 20);
      this.checkBox_useRaw.Name = "checkBox_useRaw";
      this.checkBox_useRaw.Size = new System.Drawing.Size(15, 14);
      this.checkBox_useRaw.TabIndex = 55;
      this.checkBox_useRaw.UseVisualStyleBackColor = true;
      this.checkBox_useRaw.CheckedChanged += new System.EventHandler(this.checkBox_useRaw_CheckedChanged);
      //
      // checkBox_checkLowBattery
      //
      this.checkBox_checkLowBattery.AutoSize = true;
      this.checkBox_checkLowBattery.Location = new System.Drawing.Point(415, 40);
      this.checkBox_checkLowBattery.Name = "checkBox_checkLowBattery";
      this.checkBox_checkLowBattery.Size = new System.Drawing.Size(15, 14);
      this.checkBox_checkLowBattery.TabIndex = 55;
      this.checkBox_checkLowBattery.UseVisualStyleBackColor = true;
      this.checkBox_checkLowBattery.CheckedChanged += new System.EventHandler(this.checkBox_checkLowBattery_CheckedChanged);
      //
      // checkBox_LoadCatalogAtStartup
      //
      this.checkBox_LoadCatalogAtStartup.AutoSize = true;
      this.checkBox_LoadCatalogAtStartup.Location = new System.Drawing.Point(876, 222);
      this.checkBox_LoadCatalogAtStartup.Name = "checkBox_LoadCatalogAtStartup";
      this.checkBox_LoadCatalogAtStartup.Size = new System.Drawing.Size(15, 14);
      this.checkBox_LoadCatalogAtStartup.TabIndex = 55;
      this.checkBox_LoadCatalogAtStartup.UseVisualStyleBackColor = true;
      this.checkBox_LoadCatalogAtStartup.CheckedChanged += new System.EventHandler(this.checkBox_LoadCatalogAtStartup_CheckedChanged);
      //
      // checkBox_Debug
      //
      this.checkBox_Debug.AutoSize = true;
      this.checkBox_Debug.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.checkBox_Debug.Location = new System.Drawing.Point(415, 59);
      this.checkBox_Debug.Name = "checkBox_Debug";
      this.checkBox_Debug.Size = new System.Drawing.Size(15, 14);
      this.checkBox_Debug.TabIndex = 33;
      this.checkBox_Debug.UseVisualStyleBackColor = false;
      //
      // comboBox_CamType
      //
      this.comboBox_CamType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.comboBox_CamType.FormattingEnabled = true;
      this.comboBox_CamType.Location = new System.Drawing.Point(146, 270);
      this.comboBox_CamType.Name = "comboBox_CamType";
      this.comboBox_CamType.Size = new System.Drawing.Size(220, 28);
      this.comboBox_CamType.TabIndex = 44;
      //
      // textBox_SaveTime
      //
      this.textBox_SaveTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_SaveTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.textBox_SaveTime.Location = new System.Drawing.Point(417, 102);
      this.textBox_SaveTime.Name = "textBox_SaveTime";
      this.textBox_SaveTime.Size = new System.Drawing.Size(41, 19);
      this.textBox_SaveTime.TabIndex = 59;
      this.textBox_SaveTime.Text = "0";
      this.textBox_SaveTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_SaveTime.TextChanged += new System.EventHandler(this.textBox_SaveTime_TextChanged);
      //
      // textBox_Object
      //
      this.textBox_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Object.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Object.Location = new System.Drawing.Point(150, 112);
      this.textBox_Object.Name = "textBox_Object";
      this.textBox_Object.Size = new System.Drawing.Size(214, 19);
      this.textBox_Object.TabIndex = 47;
      this.textBox_Object.Visible = false;
      //
      // textBox_Pixelresolution
      //
      this.textBox_Pixelresolution.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Pixelresolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Pixelresolution.Location = new System.Drawing.Point(150, 421);
      this.textBox_Pixelresolution.Name = "textBox_Pixelresolution";
      this.textBox_Pixelresolution.ReadOnly = true;
      this.textBox_Pixelresolution.Size = new System.Drawing.Size(134, 19);
      this.textBox_Pixelresolution.TabIndex = 42;
      //
      // textBox_InformationFile
      //
      this.textBox_InformationFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_InformationFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.textBox_InformationFile.Location = new System.Drawing.Point(739, 93);
      this.textBox_InformationFile.Name = "textBox_InformationFile";
      this.textBox_InformationFile.Size = new System.Drawing.Size(148, 19);
      this.textBox_InformationFile.TabIndex = 40;
      //
      // textBox_TelescopeFocalLength
      //
      this.textBox_TelescopeFocalLength.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_TelescopeFocalLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_TelescopeFocalLength.Location = new System.Drawing.Point(150, 221);
      this.textBox_TelescopeFocalLength.Name = "textBox_TelescopeFocalLength";
      this.textBox_TelescopeFocalLength.Size = new System.Drawing.Size(90, 19);
      this.textBox_TelescopeFocalLength.TabIndex = 34;
      this.textBox_TelescopeFocalLength.Text = "0";
      this.textBox_TelescopeFocalLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_TelescopeFocalLength.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      this.textBox_TelescopeFocalLength.Leave += new System.EventHandler(this.update_FOV);
      //
      // textBox_Site
      //
      this.textBox_Site.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Site.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Site.Location = new System.Drawing.Point(150, 48);
      this.textBox_Site.Name = "textBox_Site";
      this.textBox_Site.Size = new System.Drawing.Size(214, 19);
      this.textBox_Site.TabIndex = 36;
      this.textBox_Site.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      //
      // textBox_Accessories
      //
      this.textBox_Accessories.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Accessories.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Accessories.Location = new System.Drawing.Point(150, 80);
      this.textBox_Accessories.Name = "textBox_Accessories";
      this.textBox_Accessories.Size = new System.Drawing.Size(214, 19);
      this.textBox_Accessories.TabIndex = 36;
      this.textBox_Accessories.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      //
      // textBox_TelescopeName
      //
      this.textBox_TelescopeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_TelescopeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_TelescopeName.Location = new System.Drawing.Point(150, 155);
      this.textBox_TelescopeName.Name = "textBox_TelescopeName";
      this.textBox_TelescopeName.Size = new System.Drawing.Size(214, 19);
      this.textBox_TelescopeName.TabIndex = 34;
      this.textBox_TelescopeName.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      //
      // textBox_TelescopeDiameter
      //
      this.textBox_TelescopeDiameter.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_TelescopeDiameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_TelescopeDiameter.Location = new System.Drawing.Point(150, 189);
      this.textBox_TelescopeDiameter.Name = "textBox_TelescopeDiameter";
      this.textBox_TelescopeDiameter.Size = new System.Drawing.Size(90, 19);
      this.textBox_TelescopeDiameter.TabIndex = 34;
      this.textBox_TelescopeDiameter.Text = "0";
      this.textBox_TelescopeDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.textBox_TelescopeDiameter.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      //
      // textBox_FovY
      //
      this.textBox_FovY.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_FovY.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_FovY.Location = new System.Drawing.Point(150, 389);
      this.textBox_FovY.Name = "textBox_FovY";
      this.textBox_FovY.ReadOnly = true;
      this.textBox_FovY.Size = new System.Drawing.Size(134, 19);
      this.textBox_FovY.TabIndex = 36;
      //
      // textBox_FovX
      //
      this.textBox_FovX.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_FovX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_FovX.Location = new System.Drawing.Point(150, 357);
      this.textBox_FovX.Name = "textBox_FovX";
      this.textBox_FovX.ReadOnly = true;
      this.textBox_FovX.Size = new System.Drawing.Size(134, 19);
      this.textBox_FovX.TabIndex = 36;
      //
      // button_NewInfo
      //
      this.button_NewInfo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_NewInfo.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      this.button_NewInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_NewInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.button_NewInfo.Location = new System.Drawing.Point(739, 14);
      this.button_NewInfo.Name = "button_NewInfo";
      this.button_NewInfo.Size = new System.Drawing.Size(151, 34);
      this.button_NewInfo.TabIndex = 41;
      this.button_NewInfo.Text = "New Config";
      this.button_NewInfo.UseVisualStyleBackColor = false;
      this.button_NewInfo.Click += new System.EventHandler(this.button_NewInfo_Click);
      //
      // button_LoadCatalog
      //
      this.button_LoadCatalog.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_LoadCatalog.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      this.button_LoadCatalog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_LoadCatalog.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.button_LoadCatalog.Location = new System.Drawing.Point(739, 182);
      this.button_LoadCatalog.Name = "button_LoadCatalog";
      this.button_LoadCatalog.Size = new System.Drawing.Size(151, 34);
      this.button_LoadCatalog.TabIndex = 38;
      this.button_LoadCatalog.Text = "Load Catalog";
      this.button_LoadCatalog.UseVisualStyleBackColor = false;
      this.button_LoadCatalog.Click += new System.EventHandler(this.button_LoadCatalog_Click);
      //
      // button_LoadInfo
      //
      this.button_LoadInfo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_LoadInfo.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      this.button_LoadInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_LoadInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.button_LoadInfo.Location = new System.Drawing.Point(739, 53);
      this.button_LoadInfo.Name = "button_LoadInfo";
      this.button_LoadInfo.Size = new System.Drawing.Size(71, 34);
      this.button_LoadInfo.TabIndex = 38;
      this.button_LoadInfo.Text = "Load";
      this.button_LoadInfo.UseVisualStyleBackColor = false;
      this.button_LoadInfo.Click += new System.EventHandler(this.button_LoadInformation_Click);
      //
      // button_SaveInfo
      //
      this.button_SaveInfo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.button_SaveInfo.FlatAppearance.BorderColor = System.Drawing.Color.Red;
      this.button_SaveInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.button_SaveInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.button_SaveInfo.Location = new System.Drawing.Point(819, 53);
      this.button_SaveInfo.Name = "button_SaveInfo";
      this.button_SaveInfo.Size = new System.Drawing.Size(71, 34);
      this.button_SaveInfo.TabIndex = 39;
      this.button_SaveInfo.Text = "Save";
      this.button_SaveInfo.UseVisualStyleBackColor = false;
      this.button_SaveInfo.Click += new System.EventHandler(this.button_SaveInformations_Click);
      //
      // ajtPanel9
      //
      this.ajtPanel9.Location = new System.Drawing.Point(146, 418);
      this.ajtPanel9.Name = "ajtPanel9";
      this.ajtPanel9.Size = new System.Drawing.Size(140, 25);
      this.ajtPanel9.TabIndex = 81;
      //
      // ajtPanel8
      //
      this.ajtPanel8.Location = new System.Drawing.Point(146, 386);
      this.ajtPanel8.Name = "ajtPanel8";
      this.ajtPanel8.Size = new System.Drawing.Size(140, 25);
      this.ajtPanel8.TabIndex = 81;
      //
      // ajtPanel7
      //
      this.ajtPanel7.Location = new System.Drawing.Point(146, 354);
      this.ajtPanel7.Name = "ajtPanel7";
      this.ajtPanel7.Size = new System.Drawing.Size(140, 25);
      this.ajtPanel7.TabIndex = 81;
      //
      // ajtPanel6
      //
      this.ajtPanel6.Location = new System.Drawing.Point(146, 218);
      this.ajtPanel6.Name = "ajtPanel6";
      this.ajtPanel6.Size = new System.Drawing.Size(98, 25);
      this.ajtPanel6.TabIndex = 81;
      //
      // ajtPanel5
      //
      this.ajtPanel5.Location = new System.Drawing.Point(146, 186);
      this.ajtPanel5.Name = "ajtPanel5";
      this.ajtPanel5.Size = new System.Drawing.Size(98, 25);
      this.ajtPanel5.TabIndex = 81;
      //
      // ajtPanel4
      //
      this.ajtPanel4.Location = new System.Drawing.Point(146, 152);
      this.ajtPanel4.Name = "ajtPanel4";
      this.ajtPanel4.Size = new System.Drawing.Size(220, 25);
      this.ajtPanel4.TabIndex = 81;
      //
      // ajtPanel3
      //
      this.ajtPanel3.Location = new System.Drawing.Point(146, 109);
      this.ajtPanel3.Name = "ajtPanel3";
      this.ajtPanel3.Size = new System.Drawing.Size(220, 25);
      this.ajtPanel3.TabIndex = 81;
      this.ajtPanel3.Visible = false;
      //
      // ajtPanel2
      //
      this.ajtPanel2.Location = new System.Drawing.Point(146, 77);
      this.ajtPanel2.Name = "ajtPanel2";
      this.ajtPanel2.Size = new System.Drawing.Size(220, 25);
      this.ajtPanel2.TabIndex = 81;
      //
      // ajtPanel1
      //
      this.ajtPanel1.Location = new System.Drawing.Point(146, 45);
      this.ajtPanel1.Name = "ajtPanel1";
      this.ajtPanel1.Size = new System.Drawing.Size(220, 25);
      this.ajtPanel1.TabIndex = 81;
      //
      // textBox_Photograph
      //
      this.textBox_Photograph.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Photograph.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBox_Photograph.Location = new System.Drawing.Point(149, 18);
      this.textBox_Photograph.Name = "textBox_Photograph";
      this.textBox_Photograph.Size = new System.Drawing.Size(214, 19);
      this.textBox_Photograph.TabIndex = 36;
      this.textBox_Photograph.TextChanged += new System.EventHandler(this.textBox_Information_TextChanged);
      //
      // panel1
      //
      this.panel1.Location = new System.Drawing.Point(146, 14);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(220, 25);
      this.panel1.TabIndex = 81;
      //
      // ajtPanel23
      //
      this.ajtPanel23.Location = new System.Drawing.Point(414, 99);
      this.ajtPanel23.Name = "ajtPanel23";
      this.ajtPanel23.Size = new System.Drawing.Size(47, 25);
      this.ajtPanel23.TabIndex = 81;
      //
      // ajtPanel22
      //
      this.ajtPanel22.Location = new System.Drawing.Point(737, 92);
      this.ajtPanel22.Name = "ajtPanel22";
      this.ajtPanel22.Size = new System.Drawing.Size(153, 25);
      this.ajtPanel22.TabIndex = 81;
      //
      // label_SEQActive
      //
      this.label_SEQActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_SEQActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label_SEQActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_SEQActive.Location = new System.Drawing.Point(515, 24);
      this.label_SEQActive.Name = "label_SEQActive";
      this.label_SEQActive.Size = new System.Drawing.Size(134, 19);
      this.label_SEQActive.TabIndex = FONTSIZE_IMAGE;
      this.label_SEQActive.Text = "Sequence active";
      this.label_SEQActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // label_ZoomActive
      //
      this.label_ZoomActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_ZoomActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label_ZoomActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_ZoomActive.Location = new System.Drawing.Point(380, 24);
      this.label_ZoomActive.Name = "label_ZoomActive";
      this.label_ZoomActive.Size = new System.Drawing.Size(134, 19);
      this.label_ZoomActive.TabIndex = FONTSIZE_IMAGE;
      this.label_ZoomActive.Text = "Zoom active";
      this.label_ZoomActive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // label_ASCOMConnected
      //
      this.label_ASCOMConnected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_ASCOMConnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_ASCOMConnected.Location = new System.Drawing.Point(380, 44);
      this.label_ASCOMConnected.Name = "label_ASCOMConnected";
      this.label_ASCOMConnected.Size = new System.Drawing.Size(134, 19);
      this.label_ASCOMConnected.TabIndex = FONTSIZE_IMAGE;
      this.label_ASCOMConnected.Text = "ASCOM connected";
      this.label_ASCOMConnected.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // label_LVactive
      //
      this.label_LVactive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.label_LVactive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label_LVactive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_LVactive.Location = new System.Drawing.Point(380, 4);
      this.label_LVactive.Name = "label_LVactive";
      this.label_LVactive.Size = new System.Drawing.Size(134, 19);
      this.label_LVactive.TabIndex = FONTSIZE_IMAGE;
      this.label_LVactive.Text = " LiveView active";
      this.label_LVactive.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      // label9
      //
      this.label9.AutoSize = true;
      this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label9.Location = new System.Drawing.Point(172, 4);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(105, 20);
      this.label9.TabIndex = FONTSIZE_IMAGE;
      this.label9.Text = "Battery Level:";
      //
      // label_Temperature
      //
      this.label_Temperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label_Temperature.Location = new System.Drawing.Point(282, 24);
      this.label_Temperature.Name = "label_Temperature";
      this.label_Temperature.Size = new System.Drawing.Size(92, 20);
      this.label_Temperature.TabIndex = 29;
      this.label_Temperature.Text = "n/a";
      //
      // label103
      //
      this.label103.AutoSize = true;
      this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label103.Location = new System.Drawing.Point(187, 24);
      this.label103.Name = "label103";
      this.label103.Size = new System.Drawing.Size(90, 20);
      this.label103.TabIndex = FONTSIZE_IMAGE;
      this.label103.Text = "Cam Temp:";
      //
      // label_BLevel
      //
      this.label_BLevel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.label_BLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
      this.label_BLevel.Location = new System.Drawing.Point(282, 4);
      this.label_BLevel.Name = "label_BLevel";
      this.label_BLevel.Size = new System.Drawing.Size(92, 20);
      this.label_BLevel.TabIndex = FONTSIZE_IMAGE;
      this.label_BLevel.Tag = "";
      this.label_BLevel.Text = "n/a";
      this.label_BLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // AstroToolsForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Black;
      this.ClientSize = new System.Drawing.Size(934, 579);
      this.Controls.Add(this.label_FOV);
      this.Controls.Add(this.label_ObjectCatalog);
      this.Controls.Add(this.statusStrip_Astrotools);
      this.Controls.Add(this.label_TelTracks);
      this.Controls.Add(this.label_Camera);
      this.Controls.Add(this.label_SISActive);
      this.Controls.Add(this.label_MirrorLock);
      this.Controls.Add(this.label_FocuserConnected);
      this.Controls.Add(this.button_ConnectEOS);
      this.Controls.Add(this.label_TelSlews);
      this.Controls.Add(this.labelNRActive);
      this.Controls.Add(this.tabControl_AstroTools);
      this.Controls.Add(this.label_SEQActive);
      this.Controls.Add(this.label_ZoomActive);
      this.Controls.Add(this.label_ASCOMConnected);
      this.Controls.Add(this.label_LVactive);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.label_Temperature);
      this.Controls.Add(this.label103);
      this.Controls.Add(this.label_BLevel);
      this.DoubleBuffered = true;
      this.MinimumSize = new System.Drawing.Size(942, 613);
      this.Name = "AstroToolsForm";
      this.Text = "GalvaNix for EOS";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AstroToolsForm_FormClosing);
      this.SizeChanged += new System.EventHandler(this.AstroToolsForm_SizeChanged);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.ActionMenuASCOM.ResumeLayout(false);
      this.ActionMenuImage.ResumeLayout(false);
      this.ActionMenuNonASCOM.ResumeLayout(false);
      this.ActionMenuZoom.ResumeLayout(false);
      this.ActionMenuImageNonAscom.ResumeLayout(false);
      this.tabControl_AstroTools.ResumeLayout(false);
      this.tabPage_LiveView.ResumeLayout(false);
      this.tabPage_LiveView.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_blackLevelRefPic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_FadeReferencePic)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Exposure)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_multiviewSpeed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_RotateFocus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_NoiseLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Angle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Focus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_ZoomFrameSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_zoomFactor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RotateCrosshair)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_LiveView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_zoomPosition)).EndInit();
      this.tabPage_SIS.ResumeLayout(false);
      this.tabPage_SIS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SIS_Preview)).EndInit();
      this.tabPage_SEQ.ResumeLayout(false);
      this.tabPage_SEQ.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SEQ_Rounds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SEQ_Shooting)).EndInit();
      this.groupBox_SEQ_FileFormat.ResumeLayout(false);
      this.groupBox_SEQ_FileFormat.PerformLayout();
      this.tabPage_QC_ViewAngle.ResumeLayout(false);
      this.tabPage_QC_ViewAngle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_QC_ViewAngle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_StarProfile)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_OverviewZoom)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_Histogram)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_QC_Corner_Center)).EndInit();
      this.tabPage_Image.ResumeLayout(false);
      this.tabPage_Image.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_FocalLength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_RotateAngle)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decMinutes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_decDegrees)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raSeconds)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raMinutes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ITab_raHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_ImageZoomLevel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_ITab_Overview)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Image)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar_Image_Sigma)).EndInit();
      this.tabPage_ASCOM.ResumeLayout(false);
      this.tabPage_ASCOM.PerformLayout();
      this.tabPage_Informations.ResumeLayout(false);
      this.tabPage_Informations.PerformLayout();
      this.groupBox_300D.ResumeLayout(false);
      this.groupBox_300D.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    // PART7
  }
}
