namespace GalvaNix
{
    public partial class AstroToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the Sequence Shooting tab, then begins the Quality Control tab.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            //
            this.tabPage_SEQ.Controls.Add(this.checkBox_SEQ_SaveInformation);
            this.tabPage_SEQ.Controls.Add(this.comboBox_SEQ_Format);
            this.tabPage_SEQ.Controls.Add(this.textBox_SEQ_SequenceName);
            this.tabPage_SEQ.Controls.Add(this.textBox_SEQ_RootFolder);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_Pause);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_NewSequenceTable);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_ShotDown);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_DelRow);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_NewRow);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_ShotUp);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_RootFolder);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_LoadSequence);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_StartStop);
            this.tabPage_SEQ.Controls.Add(this.button_SEQ_SaveSequence);
            this.tabPage_SEQ.Controls.Add(this.ajtPanel16);
            this.tabPage_SEQ.Controls.Add(this.ajtPanel15);
            this.tabPage_SEQ.Controls.Add(this.ajtPanel25);
            this.tabPage_SEQ.Font =
        new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ((byte)(0)));
            this.tabPage_SEQ.Location = new System.Drawing.Point(4, 28);
            this.tabPage_SEQ.Name = "tabPage_SEQ";
            this.tabPage_SEQ.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_SEQ.Size = new System.Drawing.Size(918, 454);
            this.tabPage_SEQ.TabIndex = 1;
            this.tabPage_SEQ.Text = "Sequence Shooting";
            //
            // ajtLabel25
            // 
            this.ajtLabel25.AutoSize = true;
            this.ajtLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ajtLabel25.Location = new System.Drawing.Point(753, 173);
            this.ajtLabel25.Name = "ajtLabel25";
            this.ajtLabel25.Size = new System.Drawing.Size(112, 16);
            this.ajtLabel25.TabIndex = 120;
            this.ajtLabel25.Text = "Batch processing";
            this.ajtLabel25.Visible = false;
            // 
            // checkbox_SEQBatch
            // 
            this.checkbox_SEQBatch.AutoSize = true;
            this.checkbox_SEQBatch.Location = new System.Drawing.Point(737, 175);
            this.checkbox_SEQBatch.Name = "checkbox_SEQBatch";
            this.checkbox_SEQBatch.Size = new System.Drawing.Size(15, 14);
            this.checkbox_SEQBatch.TabIndex = 119;
            this.checkbox_SEQBatch.UseVisualStyleBackColor = true;
            this.checkbox_SEQBatch.Visible = false;
            this.checkbox_SEQBatch.CheckedChanged += new System.EventHandler(this.checkbox_SEQBatch_CheckedChanged);
            // 
            // dateTimePicker_Sequence
            // 
            this.dateTimePicker_Sequence.CalendarForeColor = System.Drawing.Color.Red;
            this.dateTimePicker_Sequence.CalendarMonthBackground = System.Drawing.Color.DarkRed;
            this.dateTimePicker_Sequence.CalendarTitleBackColor = System.Drawing.Color.DarkRed;
            this.dateTimePicker_Sequence.CalendarTitleForeColor = System.Drawing.Color.Red;
            this.dateTimePicker_Sequence.CalendarTrailingForeColor = System.Drawing.Color.Red;
            this.dateTimePicker_Sequence.Checked = false;
            this.dateTimePicker_Sequence.CustomFormat = "dd.MM.yy HH:mm:ss";
            this.dateTimePicker_Sequence.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_Sequence.Location = new System.Drawing.Point(551, 169);
            this.dateTimePicker_Sequence.MinDate = new System.DateTime(2013, 2, 1, 0, 0, 0, 0);
            this.dateTimePicker_Sequence.Name = "dateTimePicker_Sequence";
            this.dateTimePicker_Sequence.ShowCheckBox = true;
            this.dateTimePicker_Sequence.ShowUpDown = true;
            this.dateTimePicker_Sequence.Size = new System.Drawing.Size(180, 26);
            this.dateTimePicker_Sequence.TabIndex = 118;
            this.dateTimePicker_Sequence.ValueChanged += new System.EventHandler(this.datePicker_Sequence_ValueChanged);
            // 
            // ajtLabel24
            // 
            this.ajtLabel24.AutoSize = true;
            this.ajtLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel24.Location = new System.Drawing.Point(402, 172);
            this.ajtLabel24.Name = "ajtLabel24";
            this.ajtLabel24.Size = new System.Drawing.Size(143, 20);
            this.ajtLabel24.TabIndex = 117;
            this.ajtLabel24.Text = "Start at Date/Time:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label14.Location = new System.Drawing.Point(779, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(134, 16);
            this.label14.TabIndex = 116;
            this.label14.Text = "Save also to Camera";
            // 
            // checkBox_SaveToCamera
            // 
            this.checkBox_SaveToCamera.AutoSize = true;
            this.checkBox_SaveToCamera.Enabled = false;
            this.checkBox_SaveToCamera.Location = new System.Drawing.Point(762, 73);
            this.checkBox_SaveToCamera.Name = "checkBox_SaveToCamera";
            this.checkBox_SaveToCamera.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SaveToCamera.TabIndex = 115;
            this.checkBox_SaveToCamera.UseVisualStyleBackColor = true;
            // 
            // button_ditherTest
            // 
            this.button_ditherTest.AllowDrop = true;
            this.button_ditherTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ditherTest.Enabled = false;
            this.button_ditherTest.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_ditherTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ditherTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.button_ditherTest.Location = new System.Drawing.Point(713, 70);
            this.button_ditherTest.Name = "button_ditherTest";
            this.button_ditherTest.Size = new System.Drawing.Size(38, 21);
            this.button_ditherTest.TabIndex = 100;
            this.button_ditherTest.Text = "Test";
            this.button_ditherTest.UseVisualStyleBackColor = false;
            this.button_ditherTest.Click += new System.EventHandler(this.button_ditherTest_Click);
            // 
            // label_PHDStatus
            // 
            this.label_PHDStatus.AutoSize = true;
            this.label_PHDStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PHDStatus.Location = new System.Drawing.Point(573, 88);
            this.label_PHDStatus.Name = "label_PHDStatus";
            this.label_PHDStatus.Size = new System.Drawing.Size(127, 16);
            this.label_PHDStatus.TabIndex = 101;
            this.label_PHDStatus.Text = "PHD: not connected";
            // 
            // comboBox_SEQ_PictureMode
            // 
            this.comboBox_SEQ_PictureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SEQ_PictureMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_SEQ_PictureMode.FormattingEnabled = true;
            this.comboBox_SEQ_PictureMode.Items.AddRange(new object[] {
            "Light Frames",
            "Dark Frames",
            "Flat Frames",
            "Bias Frames"});
            this.comboBox_SEQ_PictureMode.Location = new System.Drawing.Point(325, 74);
            this.comboBox_SEQ_PictureMode.Name = "comboBox_SEQ_PictureMode";
            this.comboBox_SEQ_PictureMode.Size = new System.Drawing.Size(218, 28);
            this.comboBox_SEQ_PictureMode.TabIndex = 52;
            this.comboBox_SEQ_PictureMode.Visible = false;
            this.comboBox_SEQ_PictureMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_SEQ_PictureMode_SelectedIndexChanged);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label111.Location = new System.Drawing.Point(205, 171);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(172, 20);
            this.label111.TabIndex = 98;
            this.label111.Text = "Delay First Shot (Secs)";
            // 
            // label_SeqAction
            // 
            this.label_SeqAction.AutoSize = true;
            this.label_SeqAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SeqAction.Location = new System.Drawing.Point(348, 427);
            this.label_SeqAction.Name = "label_SeqAction";
            this.label_SeqAction.Size = new System.Drawing.Size(47, 20);
            this.label_SeqAction.TabIndex = 83;
            this.label_SeqAction.Text = "None";
            this.label_SeqAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.Location = new System.Drawing.Point(215, 427);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(130, 20);
            this.label106.TabIndex = 82;
            this.label106.Text = "Current Action:";
            this.label106.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_SeqTime_Remaining
            // 
            this.label_SeqTime_Remaining.AutoSize = true;
            this.label_SeqTime_Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SeqTime_Remaining.Location = new System.Drawing.Point(624, 406);
            this.label_SeqTime_Remaining.Name = "label_SeqTime_Remaining";
            this.label_SeqTime_Remaining.Size = new System.Drawing.Size(74, 20);
            this.label_SeqTime_Remaining.TabIndex = 80;
            this.label_SeqTime_Remaining.Text = "0h 0m 0s";
            this.label_SeqTime_Remaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SeqTime_Elapsed
            // 
            this.label_SeqTime_Elapsed.AutoSize = true;
            this.label_SeqTime_Elapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SeqTime_Elapsed.Location = new System.Drawing.Point(491, 406);
            this.label_SeqTime_Elapsed.Name = "label_SeqTime_Elapsed";
            this.label_SeqTime_Elapsed.Size = new System.Drawing.Size(74, 20);
            this.label_SeqTime_Elapsed.TabIndex = 81;
            this.label_SeqTime_Elapsed.Text = "0h 0m 0s";
            this.label_SeqTime_Elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_SeqTime_Overall
            // 
            this.label_SeqTime_Overall.AutoSize = true;
            this.label_SeqTime_Overall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_SeqTime_Overall.Location = new System.Drawing.Point(348, 406);
            this.label_SeqTime_Overall.Name = "label_SeqTime_Overall";
            this.label_SeqTime_Overall.Size = new System.Drawing.Size(74, 20);
            this.label_SeqTime_Overall.TabIndex = 79;
            this.label_SeqTime_Overall.Text = "0h 0m 0s";
            this.label_SeqTime_Overall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.Location = new System.Drawing.Point(129, 406);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(216, 20);
            this.label104.TabIndex = 78;
            this.label104.Text = "Duration Sequence (est.):";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.Location = new System.Drawing.Point(780, 53);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(101, 16);
            this.label98.TabIndex = 75;
            this.label98.Text = "Remote Control";
            // 
            // label_ActExpTime_Remaining
            // 
            this.label_ActExpTime_Remaining.AutoSize = true;
            this.label_ActExpTime_Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ActExpTime_Remaining.Location = new System.Drawing.Point(624, 365);
            this.label_ActExpTime_Remaining.Name = "label_ActExpTime_Remaining";
            this.label_ActExpTime_Remaining.Size = new System.Drawing.Size(74, 20);
            this.label_ActExpTime_Remaining.TabIndex = 72;
            this.label_ActExpTime_Remaining.Text = "0h 0m 0s";
            this.label_ActExpTime_Remaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ActExpTime_Elapsed
            // 
            this.label_ActExpTime_Elapsed.AutoSize = true;
            this.label_ActExpTime_Elapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ActExpTime_Elapsed.Location = new System.Drawing.Point(491, 364);
            this.label_ActExpTime_Elapsed.Name = "label_ActExpTime_Elapsed";
            this.label_ActExpTime_Elapsed.Size = new System.Drawing.Size(74, 20);
            this.label_ActExpTime_Elapsed.TabIndex = 73;
            this.label_ActExpTime_Elapsed.Text = "0h 0m 0s";
            this.label_ActExpTime_Elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ActExpTime_Overall
            // 
            this.label_ActExpTime_Overall.AutoSize = true;
            this.label_ActExpTime_Overall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ActExpTime_Overall.Location = new System.Drawing.Point(348, 364);
            this.label_ActExpTime_Overall.Name = "label_ActExpTime_Overall";
            this.label_ActExpTime_Overall.Size = new System.Drawing.Size(74, 20);
            this.label_ActExpTime_Overall.TabIndex = 71;
            this.label_ActExpTime_Overall.Text = "0h 0m 0s";
            this.label_ActExpTime_Overall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.Location = new System.Drawing.Point(624, 343);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(94, 20);
            this.label90.TabIndex = 69;
            this.label90.Text = "Remaining";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.Location = new System.Drawing.Point(491, 343);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(74, 20);
            this.label91.TabIndex = 70;
            this.label91.Text = "Elapsed";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.Location = new System.Drawing.Point(348, 343);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(64, 20);
            this.label93.TabIndex = 68;
            this.label93.Text = "Overall";
            this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.Location = new System.Drawing.Point(148, 364);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(197, 20);
            this.label92.TabIndex = 68;
            this.label92.Text = "Exposure Current Shot:";
            this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
            System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(593, 71);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(121, 16);
            this.label66.TabIndex = 67;
            this.label66.Text = "Use PHD Dithering";
            // 
            // label_ExpTime_Remaining
            // 
            this.label_ExpTime_Remaining.AutoSize = true;
            this.label_ExpTime_Remaining.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ExpTime_Remaining.Location = new System.Drawing.Point(624, 385);
            this.label_ExpTime_Remaining.Name = "label_ExpTime_Remaining";
            this.label_ExpTime_Remaining.Size = new System.Drawing.Size(74, 20);
            this.label_ExpTime_Remaining.TabIndex = 63;
            this.label_ExpTime_Remaining.Text = "0h 0m 0s";
            this.label_ExpTime_Remaining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ExpTime_Elapsed
            // 
            this.label_ExpTime_Elapsed.AutoSize = true;
            this.label_ExpTime_Elapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ExpTime_Elapsed.Location = new System.Drawing.Point(491, 385);
            this.label_ExpTime_Elapsed.Name = "label_ExpTime_Elapsed";
            this.label_ExpTime_Elapsed.Size = new System.Drawing.Size(74, 20);
            this.label_ExpTime_Elapsed.TabIndex = 64;
            this.label_ExpTime_Elapsed.Text = "0h 0m 0s";
            this.label_ExpTime_Elapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label_ExpTime_Overall
            //
            this.label_ExpTime_Overall.AutoSize = true;
            this.label_ExpTime_Overall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_ExpTime_Overall.Location = new System.Drawing.Point(348, 385);
            this.label_ExpTime_Overall.Name = "label_ExpTime_Overall";
            this.label_ExpTime_Overall.Size = new System.Drawing.Size(74, 20);
            this.label_ExpTime_Overall.TabIndex = 62;
            this.label_ExpTime_Overall.Text = "0h 0m 0s";
            this.label_ExpTime_Overall.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(170, 385);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(175, 20);
            this.label79.TabIndex = 57;
            this.label79.Text = "Exposure Sequence:";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(593, 35);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(138, 16);
            this.label30.TabIndex = 54;
            this.label30.Text = "Create Subdirectories";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.Location = new System.Drawing.Point(780, 34);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(107, 16);
            this.label86.TabIndex = 51;
            this.label86.Text = "Preview Window";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(593, 53);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(146, 16);
            this.label36.TabIndex = 51;
            this.label36.Text = "Save Information in File";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label27.Location = new System.Drawing.Point(263, 43);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(SAVEDURATION, 20);
            this.label27.TabIndex = 45;
            this.label27.Text = "Format";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label13.Location = new System.Drawing.Point(220, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 20);
            this.label13.TabIndex = 31;
            this.label13.Text = "Picture Mode";
            this.label13.Visible = false;
            // 
            // numericUpDown_SEQ_Rounds
            // 
            this.numericUpDown_SEQ_Rounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.numericUpDown_SEQ_Rounds.Location = new System.Drawing.Point(22, 171);
            this.numericUpDown_SEQ_Rounds.Name = "numericUpDown_SEQ_Rounds";
            this.numericUpDown_SEQ_Rounds.Size = new System.Drawing.Size(68, 22);
            this.numericUpDown_SEQ_Rounds.TabIndex = 13;
            this.numericUpDown_SEQ_Rounds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_SEQ_Rounds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SEQ_Rounds.ValueChanged += new System.EventHandler(this.numericUpDown_SEQ_Rounds_ValueChanged);
            // 
            // label_Rounds
            // 
            this.label_Rounds.AutoSize = true;
            this.label_Rounds.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_Rounds.Location = new System.Drawing.Point(92, 171);
            this.label_Rounds.Name = "label_Rounds";
            this.label_Rounds.Size = new System.Drawing.Size(65, 20);
            this.label_Rounds.TabIndex = 12;
            this.label_Rounds.Text = "Rounds";
            this.label_Rounds.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dataGridView_SEQ_Shooting
            // 
            this.dataGridView_SEQ_Shooting.AllowUserToAddRows = false;
            this.dataGridView_SEQ_Shooting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_SEQ_Shooting.BackgroundColor = System.Drawing.Color.Black;
            this.dataGridView_SEQ_Shooting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_SEQ_Shooting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_SEQ_Shooting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_SEQ_Shooting.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView_SEQ_Shooting.Enabled = false;
            this.dataGridView_SEQ_Shooting.EnableHeadersVisualStyles = false;
            this.dataGridView_SEQ_Shooting.Location = new System.Drawing.Point(21, 198);
            this.dataGridView_SEQ_Shooting.MultiSelect = false;
            this.dataGridView_SEQ_Shooting.Name = "dataGridView_SEQ_Shooting";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Maroon;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_SEQ_Shooting.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView_SEQ_Shooting.RowTemplate.Height = 24;
            this.dataGridView_SEQ_Shooting.Size = new System.Drawing.Size(871, 139);
            this.dataGridView_SEQ_Shooting.TabIndex = 0;
            // 
            // groupBox_SEQ_FileFormat
            // 
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkbox_SEQ_RotAngle);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.ajtLabel51);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkbox_SEQ_FocalLength);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkBox_SEQ_WithTime);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkBox_SEQ_Temperature);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkBox_SEQ_IncludeValues);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.checkBox_SEQ_WithDate);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.ajtLabel13);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label_fileFormat);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label108);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label101);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label100);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label28);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label26);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.label23);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.textBox_SEQ_Object);
            this.groupBox_SEQ_FileFormat.Controls.Add(this.ajtPanel24);
            this.groupBox_SEQ_FileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.groupBox_SEQ_FileFormat.ForeColor = System.Drawing.Color.Red;
            this.groupBox_SEQ_FileFormat.Location = new System.Drawing.Point(21, 101);
            this.groupBox_SEQ_FileFormat.Name = "groupBox_SEQ_FileFormat";
            this.groupBox_SEQ_FileFormat.Size = new System.Drawing.Size(871, 64);
            this.groupBox_SEQ_FileFormat.TabIndex = 85;
            this.groupBox_SEQ_FileFormat.TabStop = false;
            this.groupBox_SEQ_FileFormat.Text = " File Name Format ";
            // 
            // checkbox_SEQ_RotAngle
            // 
            this.checkbox_SEQ_RotAngle.AutoSize = true;
            this.checkbox_SEQ_RotAngle.Location = new System.Drawing.Point(630, 21);
            this.checkbox_SEQ_RotAngle.Name = "checkbox_SEQ_RotAngle";
            this.checkbox_SEQ_RotAngle.Size = new System.Drawing.Size(15, 14);
            this.checkbox_SEQ_RotAngle.TabIndex = 102;
            this.checkbox_SEQ_RotAngle.UseVisualStyleBackColor = true;
            this.checkbox_SEQ_RotAngle.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_RotAngle_CheckedChanged);
            // 
            // ajtLabel51
            // 
            this.ajtLabel51.AutoSize = true;
            this.ajtLabel51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ajtLabel51.Location = new System.Drawing.Point(561, 19);
            this.ajtLabel51.Name = "ajtLabel51";
            this.ajtLabel51.Size = new System.Drawing.Size(70, 16);
            this.ajtLabel51.TabIndex = 103;
            this.ajtLabel51.Text = "Rot. Angle";
            // 
            // checkbox_SEQ_FocalLength
            // 
            this.checkbox_SEQ_FocalLength.AutoSize = true;
            this.checkbox_SEQ_FocalLength.Location = new System.Drawing.Point(533, 21);
            this.checkbox_SEQ_FocalLength.Name = "checkbox_SEQ_FocalLength";
            this.checkbox_SEQ_FocalLength.Size = new System.Drawing.Size(15, 14);
            this.checkbox_SEQ_FocalLength.TabIndex = 100;
            this.checkbox_SEQ_FocalLength.UseVisualStyleBackColor = true;
            this.checkbox_SEQ_FocalLength.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_FocalLength_CheckedChanged);
            // 
            // checkBox_SEQ_WithTime
            // 
            this.checkBox_SEQ_WithTime.AutoSize = true;
            this.checkBox_SEQ_WithTime.Location = new System.Drawing.Point(197, 21);
            this.checkBox_SEQ_WithTime.Name = "checkBox_SEQ_WithTime";
            this.checkBox_SEQ_WithTime.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_WithTime.TabIndex = 93;
            this.checkBox_SEQ_WithTime.UseVisualStyleBackColor = true;
            this.checkBox_SEQ_WithTime.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_WithTime_CheckedChanged);
            // 
            // checkBox_SEQ_Temperature
            // 
            this.checkBox_SEQ_Temperature.AutoSize = true;
            this.checkBox_SEQ_Temperature.Location = new System.Drawing.Point(416, 21);
            this.checkBox_SEQ_Temperature.Name = "checkBox_SEQ_Temperature";
            this.checkBox_SEQ_Temperature.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_Temperature.TabIndex = 90;
            this.checkBox_SEQ_Temperature.UseVisualStyleBackColor = true;
            this.checkBox_SEQ_Temperature.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_Temperature_CheckedChanged);
            // 
            // checkBox_SEQ_IncludeValues
            // 
            this.checkBox_SEQ_IncludeValues.AutoSize = true;
            this.checkBox_SEQ_IncludeValues.Location = new System.Drawing.Point(299, 21);
            this.checkBox_SEQ_IncludeValues.Name = "checkBox_SEQ_IncludeValues";
            this.checkBox_SEQ_IncludeValues.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_IncludeValues.TabIndex = 89;
            this.checkBox_SEQ_IncludeValues.UseVisualStyleBackColor = true;
            this.checkBox_SEQ_IncludeValues.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_IncludeValues_CheckedChanged);
            // 
            // checkBox_SEQ_WithDate
            // 
            this.checkBox_SEQ_WithDate.AutoSize = true;
            this.checkBox_SEQ_WithDate.Location = new System.Drawing.Point(130, 21);
            this.checkBox_SEQ_WithDate.Name = "checkBox_SEQ_WithDate";
            this.checkBox_SEQ_WithDate.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_WithDate.TabIndex = 87;
            this.checkBox_SEQ_WithDate.UseVisualStyleBackColor = true;
            this.checkBox_SEQ_WithDate.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_WithDate_CheckedChanged);
            // 
            // ajtLabel13
            // 
            this.ajtLabel13.AutoSize = true;
            this.ajtLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ajtLabel13.Location = new System.Drawing.Point(448, 19);
            this.ajtLabel13.Name = "ajtLabel13";
            this.ajtLabel13.Size = new System.Drawing.Size(85, 16);
            this.ajtLabel13.TabIndex = 101;
            this.ajtLabel13.Text = "Focal Length";
            // 
            // label_fileFormat
            // 
            this.label_fileFormat.AutoSize = true;
            this.label_fileFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fileFormat.Location = new System.Drawing.Point(98, 39);
            this.label_fileFormat.Name = "label_fileFormat";
            this.label_fileFormat.Size = new System.Drawing.Size(0, 16);
            this.label_fileFormat.TabIndex = 95;
            this.label_fileFormat.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label108.Location = new System.Drawing.Point(18, 39);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(64, 16);
            this.label108.TabIndex = 96;
            this.label108.Text = "Example:";
            this.label108.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label101.Location = new System.Drawing.Point(158, 19);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(39, 16);
            this.label101.TabIndex = 94;
            this.label101.Text = "Time";
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label100.Location = new System.Drawing.Point(331, 19);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(86, 16);
            this.label100.TabIndex = 91;
            this.label100.Text = "Temperature";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label28.Location = new System.Drawing.Point(228, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(72, 16);
            this.label28.TabIndex = 92;
            this.label28.Text = "TV,AV,ISO";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label26.Location = new System.Drawing.Point(20, 19);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 16);
            this.label26.TabIndex = 88;
            this.label26.Text = "Include:         Date";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label23.Location = new System.Drawing.Point(657, 19);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(47, 16);
            this.label23.TabIndex = 86;
            this.label23.Text = "Object";
            // 
            // textBox_SEQ_Object
            // 
            this.textBox_SEQ_Object.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_SEQ_Object.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBox_SEQ_Object.Location = new System.Drawing.Point(713, 18);
            this.textBox_SEQ_Object.Name = "textBox_SEQ_Object";
            this.textBox_SEQ_Object.Size = new System.Drawing.Size(135, 15);
            this.textBox_SEQ_Object.TabIndex = 85;
            this.textBox_SEQ_Object.TextChanged += new System.EventHandler(this.textBox_SEQ_ImagePrefix_TextChanged);
            // 
            // ajtPanel24
            // 
            this.ajtPanel24.Location = new System.Drawing.Point(707, 16);
            this.ajtPanel24.Name = "ajtPanel24";
            this.ajtPanel24.Size = new System.Drawing.Size(148, 21);
            this.ajtPanel24.TabIndex = 99;
            // 
            // textbox_DelayValue
            // 
            this.textbox_DelayValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_DelayValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textbox_DelayValue.Location = new System.Drawing.Point(167, 174);
            this.textbox_DelayValue.Name = "textbox_DelayValue";
            this.textbox_DelayValue.Size = new System.Drawing.Size(35, 15);
            this.textbox_DelayValue.TabIndex = 97;
            this.textbox_DelayValue.Text = "0";
            this.textbox_DelayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textbox_DelayValue.TextChanged += new System.EventHandler(this.textbox_DelayValueHasChangedHandler);
            // 
            // checkBox_SeqRC
            // 
            this.checkBox_SeqRC.AutoSize = true;
            this.checkBox_SeqRC.Location = new System.Drawing.Point(762, 54);
            this.checkBox_SeqRC.Name = "checkBox_SeqRC";
            this.checkBox_SeqRC.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SeqRC.TabIndex = 74;
            this.checkBox_SeqRC.UseVisualStyleBackColor = true;
            this.checkBox_SeqRC.CheckedChanged += new System.EventHandler(this.checkBox_SeqRC_CheckedChanged);
            // 
            // checkBox_Dither
            // 
            this.checkBox_Dither.AutoSize = true;
            this.checkBox_Dither.Location = new System.Drawing.Point(575, 72);
            this.checkBox_Dither.Name = "checkBox_Dither";
            this.checkBox_Dither.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Dither.TabIndex = 66;
            this.checkBox_Dither.UseVisualStyleBackColor = true;
            this.checkBox_Dither.CheckedChanged += new System.EventHandler(this.checkBox_Dither_CheckedChanged);
            // 
            // checkBox_SEQ_CreateSubdirs
            // 
            this.checkBox_SEQ_CreateSubdirs.AutoSize = true;
            this.checkBox_SEQ_CreateSubdirs.Checked = true;
            this.checkBox_SEQ_CreateSubdirs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SEQ_CreateSubdirs.Location = new System.Drawing.Point(575, 36);
            this.checkBox_SEQ_CreateSubdirs.Name = "checkBox_SEQ_CreateSubdirs";
            this.checkBox_SEQ_CreateSubdirs.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_CreateSubdirs.TabIndex = 53;
            this.checkBox_SEQ_CreateSubdirs.UseVisualStyleBackColor = false;
            this.checkBox_SEQ_CreateSubdirs.CheckedChanged += new System.EventHandler(this.checkBox_SEQ_CreateSubdirs_HasChanged);
            // 
            // checkBox_SEQPreviewWindow
            // 
            this.checkBox_SEQPreviewWindow.AutoSize = true;
            this.checkBox_SEQPreviewWindow.Location = new System.Drawing.Point(762, 35);
            this.checkBox_SEQPreviewWindow.Name = "checkBox_SEQPreviewWindow";
            this.checkBox_SEQPreviewWindow.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQPreviewWindow.TabIndex = 50;
            this.checkBox_SEQPreviewWindow.UseVisualStyleBackColor = true;
            this.checkBox_SEQPreviewWindow.CheckedChanged += new System.EventHandler(this.checkBox_SEQPreviewWindow_CheckedChanged);
            // 
            // checkBox_SEQ_SaveInformation
            // 
            this.checkBox_SEQ_SaveInformation.AutoSize = true;
            this.checkBox_SEQ_SaveInformation.Location = new System.Drawing.Point(575, 54);
            this.checkBox_SEQ_SaveInformation.Name = "checkBox_SEQ_SaveInformation";
            this.checkBox_SEQ_SaveInformation.Size = new System.Drawing.Size(15, 14);
            this.checkBox_SEQ_SaveInformation.TabIndex = 50;
            this.checkBox_SEQ_SaveInformation.UseVisualStyleBackColor = true;
            this.checkBox_SEQ_SaveInformation.CheckedChanged += new System.EventHandler(this.checkBox_SaveInformation_HasChanged);
            // 
            // comboBox_SEQ_Format
            // 
            this.comboBox_SEQ_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SEQ_Format.Enabled = false;
            this.comboBox_SEQ_Format.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_SEQ_Format.FormattingEnabled = true;
            this.comboBox_SEQ_Format.Location = new System.Drawing.Point(325, 38);
            this.comboBox_SEQ_Format.Name = "comboBox_SEQ_Format";
            this.comboBox_SEQ_Format.Size = new System.Drawing.Size(218, 28);
            this.comboBox_SEQ_Format.TabIndex = 44;
            // 
            // textBox_SEQ_SequenceName
            // 
            this.textBox_SEQ_SequenceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_SEQ_SequenceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_SEQ_SequenceName.Location = new System.Drawing.Point(741, 419);
            this.textBox_SEQ_SequenceName.Name = "textBox_SEQ_SequenceName";
            this.textBox_SEQ_SequenceName.ReadOnly = true;
            this.textBox_SEQ_SequenceName.Size = new System.Drawing.Size(151, 19);
            this.textBox_SEQ_SequenceName.TabIndex = 11;
            // 
            // textBox_SEQ_RootFolder
            // 
            this.textBox_SEQ_RootFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_SEQ_RootFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_SEQ_RootFolder.Location = new System.Drawing.Point(325, 9);
            this.textBox_SEQ_RootFolder.Name = "textBox_SEQ_RootFolder";
            this.textBox_SEQ_RootFolder.ReadOnly = true;
            this.textBox_SEQ_RootFolder.Size = new System.Drawing.Size(553, 19);
            this.textBox_SEQ_RootFolder.TabIndex = 3;
            // 
            // button_SEQ_Pause
            // 
            this.button_SEQ_Pause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_Pause.Enabled = false;
            this.button_SEQ_Pause.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_Pause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_Pause.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_Pause.Location = new System.Drawing.Point(19, 48);
            this.button_SEQ_Pause.Name = "button_SEQ_Pause";
            this.button_SEQ_Pause.Size = new System.Drawing.Size(148, 35);
            this.button_SEQ_Pause.TabIndex = 65;
            this.button_SEQ_Pause.Text = PAUSEHEADER;
            this.button_SEQ_Pause.UseVisualStyleBackColor = false;
            this.button_SEQ_Pause.Click += new System.EventHandler(this.button_SEQ_Pause_Click);
            // 
            // button_SEQ_NewSequenceTable
            // 
            this.button_SEQ_NewSequenceTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_NewSequenceTable.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_NewSequenceTable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_NewSequenceTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_NewSequenceTable.Location = new System.Drawing.Point(741, 343);
            this.button_SEQ_NewSequenceTable.Name = "button_SEQ_NewSequenceTable";
            this.button_SEQ_NewSequenceTable.Size = new System.Drawing.Size(151, 30);
            this.button_SEQ_NewSequenceTable.TabIndex = 14;
            this.button_SEQ_NewSequenceTable.Text = "New";
            this.button_SEQ_NewSequenceTable.UseVisualStyleBackColor = false;
            this.button_SEQ_NewSequenceTable.Click += new System.EventHandler(this.button_SEQ_NewSequenceTable_Click);
            // 
            // button_SEQ_ShotDown
            // 
            this.button_SEQ_ShotDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_ShotDown.Enabled = false;
            this.button_SEQ_ShotDown.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_ShotDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_ShotDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.button_SEQ_ShotDown.Location = new System.Drawing.Point(20, 396);
            this.button_SEQ_ShotDown.Name = "button_SEQ_ShotDown";
            this.button_SEQ_ShotDown.Size = new System.Drawing.Size(90, 25);
            this.button_SEQ_ShotDown.TabIndex = 8;
            this.button_SEQ_ShotDown.Text = "Down";
            this.button_SEQ_ShotDown.UseVisualStyleBackColor = false;
            this.button_SEQ_ShotDown.Click += new System.EventHandler(this.button_SEQ_ShotDown_Click);
            // 
            // button_SEQ_DelRow
            // 
            this.button_SEQ_DelRow.AllowDrop = true;
            this.button_SEQ_DelRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_DelRow.Enabled = false;
            this.button_SEQ_DelRow.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_DelRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_DelRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.button_SEQ_DelRow.Location = new System.Drawing.Point(20, 424);
            this.button_SEQ_DelRow.Name = "button_SEQ_DelRow";
            this.button_SEQ_DelRow.Size = new System.Drawing.Size(90, 26);
            this.button_SEQ_DelRow.TabIndex = 7;
            this.button_SEQ_DelRow.Text = "Delete";
            this.button_SEQ_DelRow.UseVisualStyleBackColor = false;
            this.button_SEQ_DelRow.Click += new System.EventHandler(this.button_SEQ_DelRow_Click);
            // 
            // button_SEQ_NewRow
            // 
            this.button_SEQ_NewRow.AllowDrop = true;
            this.button_SEQ_NewRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_NewRow.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_NewRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_NewRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.button_SEQ_NewRow.Location = new System.Drawing.Point(20, 342);
            this.button_SEQ_NewRow.Name = "button_SEQ_NewRow";
            this.button_SEQ_NewRow.Size = new System.Drawing.Size(90, 24);
            this.button_SEQ_NewRow.TabIndex = 7;
            this.button_SEQ_NewRow.Text = "New Entry";
            this.button_SEQ_NewRow.UseVisualStyleBackColor = false;
            this.button_SEQ_NewRow.Click += new System.EventHandler(this.button_SEQ_NewRow_Click);
            // 
            // button_SEQ_ShotUp
            // 
            this.button_SEQ_ShotUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_ShotUp.Enabled = false;
            this.button_SEQ_ShotUp.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_ShotUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_ShotUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.button_SEQ_ShotUp.Location = new System.Drawing.Point(20, 369);
            this.button_SEQ_ShotUp.Name = "button_SEQ_ShotUp";
            this.button_SEQ_ShotUp.Size = new System.Drawing.Size(90, 24);
            this.button_SEQ_ShotUp.TabIndex = 7;
            this.button_SEQ_ShotUp.Text = "Up";
            this.button_SEQ_ShotUp.UseVisualStyleBackColor = false;
            this.button_SEQ_ShotUp.Click += new System.EventHandler(this.button_SEQ_ShotUp_Click);
            // 
            // button_SEQ_RootFolder
            // 
            this.button_SEQ_RootFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_RootFolder.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_RootFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_RootFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_RootFolder.Location = new System.Drawing.Point(220, 5);
            this.button_SEQ_RootFolder.Name = "button_SEQ_RootFolder";
            this.button_SEQ_RootFolder.Size = new System.Drawing.Size(99, 27);
            this.button_SEQ_RootFolder.TabIndex = 5;
            this.button_SEQ_RootFolder.Text = "Folder";
            this.button_SEQ_RootFolder.UseVisualStyleBackColor = false;
            this.button_SEQ_RootFolder.Click += new System.EventHandler(this.button_SEQ_RootFolder_Click);
            // 
            // button_SEQ_LoadSequence
            // 
            this.button_SEQ_LoadSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_LoadSequence.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_LoadSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_LoadSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_LoadSequence.Location = new System.Drawing.Point(741, 379);
            this.button_SEQ_LoadSequence.Name = "button_SEQ_LoadSequence";
            this.button_SEQ_LoadSequence.Size = new System.Drawing.Size(71, FONTSIZE_IMAGE);
            this.button_SEQ_LoadSequence.TabIndex = 2;
            this.button_SEQ_LoadSequence.Text = "Load";
            this.button_SEQ_LoadSequence.UseVisualStyleBackColor = false;
            this.button_SEQ_LoadSequence.Click += new System.EventHandler(this.button_SEQ_LoadSequence_Click);
            // 
            // button_SEQ_StartStop
            // 
            this.button_SEQ_StartStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_StartStop.Enabled = false;
            this.button_SEQ_StartStop.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_StartStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_StartStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_StartStop.Location = new System.Drawing.Point(19, 7);
            this.button_SEQ_StartStop.Name = "button_SEQ_StartStop";
            this.button_SEQ_StartStop.Size = new System.Drawing.Size(148, 35);
            this.button_SEQ_StartStop.TabIndex = 2;
            this.button_SEQ_StartStop.Text = "Start";
            this.button_SEQ_StartStop.UseVisualStyleBackColor = false;
            this.button_SEQ_StartStop.Click += new System.EventHandler(this.button_SEQ_StartStop_Click);
            // 
            // button_SEQ_SaveSequence
            // 
            this.button_SEQ_SaveSequence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SEQ_SaveSequence.Enabled = false;
            this.button_SEQ_SaveSequence.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SEQ_SaveSequence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SEQ_SaveSequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SEQ_SaveSequence.Location = new System.Drawing.Point(821, 379);
            this.button_SEQ_SaveSequence.Name = "button_SEQ_SaveSequence";
            this.button_SEQ_SaveSequence.Size = new System.Drawing.Size(71, FONTSIZE_IMAGE);
            this.button_SEQ_SaveSequence.TabIndex = 2;
            this.button_SEQ_SaveSequence.Text = "Save";
            this.button_SEQ_SaveSequence.UseVisualStyleBackColor = false;
            this.button_SEQ_SaveSequence.Click += new System.EventHandler(this.button_SEQ_SaveSequence_Click);
            //
            // ajtPanel16
            // 
            this.ajtPanel16.Location = new System.Drawing.Point(739, 416);
            this.ajtPanel16.Name = "ajtPanel16";
            this.ajtPanel16.Size = new System.Drawing.Size(155, 25);
            this.ajtPanel16.TabIndex = 99;
            // 
            // ajtPanel15
            // 
            this.ajtPanel15.Location = new System.Drawing.Point(323, 6);
            this.ajtPanel15.Name = "ajtPanel15";
            this.ajtPanel15.Size = new System.Drawing.Size(558, 25);
            this.ajtPanel15.TabIndex = 99;
            // 
            // ajtPanel25
            // 
            this.ajtPanel25.Location = new System.Drawing.Point(166, 171);
            this.ajtPanel25.Name = "ajtPanel25";
            this.ajtPanel25.Size = new System.Drawing.Size(42, 21);
            this.ajtPanel25.TabIndex = 99;  
			//
            // tabPage_QC_ViewAngle
            //
            this.tabPage_QC_ViewAngle.BackColor = System.Drawing.Color.Black;
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel14);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel10);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel11);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel12);
            this.tabPage_QC_ViewAngle.Controls.Add(this.trackBar_QC_ViewAngle);
            this.tabPage_QC_ViewAngle.Controls.Add(this.checkbox_HistShowGreen);
            this.tabPage_QC_ViewAngle.Controls.Add(this.checkbox_HistShowBlue);
            this.tabPage_QC_ViewAngle.Controls.Add(this.checkbox_HistShowBrightness);
            this.tabPage_QC_ViewAngle.Controls.Add(this.checkbox_HistShowRed);
            this.tabPage_QC_ViewAngle.Controls.Add(this.pictureBox_QC_StarProfile);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel3);
            this.tabPage_QC_ViewAngle.Controls.Add(this.checkbox_QC_fullImage);
            this.tabPage_QC_ViewAngle.Controls.Add(this.pictureBox_QC_OverviewZoom);
            this.tabPage_QC_ViewAngle.Controls.Add(this.comboBox_QC_PicSource);
            this.tabPage_QC_ViewAngle.Controls.Add(this.button_QC_GetPic);
            this.tabPage_QC_ViewAngle.Controls.Add(this.label_qc_boundary);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel8);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel7);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel6);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel9);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel5);
            this.tabPage_QC_ViewAngle.Controls.Add(this.ajtLabel4);
            this.tabPage_QC_ViewAngle.Controls.Add(this.label80);
            this.tabPage_QC_ViewAngle.Controls.Add(this.pictureBox_QC_Histogram);
            this.tabPage_QC_ViewAngle.Controls.Add(this.pictureBox_QC_Corner_Center);
            this.tabPage_QC_ViewAngle.Location = new System.Drawing.Point(4, 28);
            this.tabPage_QC_ViewAngle.Name = "tabPage_QC_ViewAngle";
            this.tabPage_QC_ViewAngle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_QC_ViewAngle.Size = new System.Drawing.Size(918, 454);
            this.tabPage_QC_ViewAngle.TabIndex = 7;
            this.tabPage_QC_ViewAngle.Text = "Quality Control";

            // 
            // ajtLabel14
            // 
            this.ajtLabel14.AutoSize = true;
            this.ajtLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel14.Location = new System.Drawing.Point(7, 16);
            this.ajtLabel14.Name = "ajtLabel14";
            this.ajtLabel14.Size = new System.Drawing.Size(123, 16);
            this.ajtLabel14.TabIndex = 121;
            this.ajtLabel14.Text = "Corners and Center";
            // 
            // ajtLabel10
            // 
            this.ajtLabel10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ajtLabel10.AutoSize = true;
            this.ajtLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel10.Location = new System.Drawing.Point(777, 189);
            this.ajtLabel10.Name = "ajtLabel10";
            this.ajtLabel10.Size = new System.Drawing.Size(75, 16);
            this.ajtLabel10.TabIndex = 120;
            this.ajtLabel10.Text = "View Angle";
            // 
            // ajtLabel11
            // 
            this.ajtLabel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ajtLabel11.AutoSize = true;
            this.ajtLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel11.Location = new System.Drawing.Point(808, 208);
            this.ajtLabel11.Name = "ajtLabel11";
            this.ajtLabel11.Size = new System.Drawing.Size(65, 16);
            this.ajtLabel11.TabIndex = 119;
            this.ajtLabel11.Text = "Top View";
            // 
            // ajtLabel12
            // 
            this.ajtLabel12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ajtLabel12.AutoSize = true;
            this.ajtLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel12.Location = new System.Drawing.Point(808, 273);
            this.ajtLabel12.Name = "ajtLabel12";
            this.ajtLabel12.Size = new System.Drawing.Size(68, 16);
            this.ajtLabel12.TabIndex = 118;
            this.ajtLabel12.Text = "Side View";
            // 
            // trackBar_QC_ViewAngle
            // 
            this.trackBar_QC_ViewAngle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar_QC_ViewAngle.LargeChange = 1;
            this.trackBar_QC_ViewAngle.Location = new System.Drawing.Point(771, 204);
            this.trackBar_QC_ViewAngle.Maximum = 89;
            this.trackBar_QC_ViewAngle.Minimum = 1;
            this.trackBar_QC_ViewAngle.Name = "trackBar_QC_ViewAngle";
            this.trackBar_QC_ViewAngle.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBar_QC_ViewAngle.Size = new System.Drawing.Size(45, 91);
            this.trackBar_QC_ViewAngle.TabIndex = 117;
            this.trackBar_QC_ViewAngle.TickFrequency = 45;
            this.trackBar_QC_ViewAngle.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_QC_ViewAngle.Value = 45;
            this.trackBar_QC_ViewAngle.Scroll += new System.EventHandler(this.trackBar_QC_ViewAngle_Scroll);
            // 
            // checkbox_HistShowGreen
            // 
            this.checkbox_HistShowGreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkbox_HistShowGreen.AutoSize = true;
            this.checkbox_HistShowGreen.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_HistShowGreen.Checked = true;
            this.checkbox_HistShowGreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_HistShowGreen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_HistShowGreen.Location = new System.Drawing.Point(778, 370);
            this.checkbox_HistShowGreen.Name = "checkbox_HistShowGreen";
            this.checkbox_HistShowGreen.Size = new System.Drawing.Size(15, 14);
            this.checkbox_HistShowGreen.TabIndex = 116;
            this.checkbox_HistShowGreen.UseVisualStyleBackColor = false;
            this.checkbox_HistShowGreen.CheckedChanged += new System.EventHandler(this.checkbox_HistShow_CheckedChanged);
            // 
            // checkbox_HistShowBlue
            // 
            this.checkbox_HistShowBlue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkbox_HistShowBlue.AutoSize = true;
            this.checkbox_HistShowBlue.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_HistShowBlue.Checked = true;
            this.checkbox_HistShowBlue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_HistShowBlue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_HistShowBlue.Location = new System.Drawing.Point(778, 390);
            this.checkbox_HistShowBlue.Name = "checkbox_HistShowBlue";
            this.checkbox_HistShowBlue.Size = new System.Drawing.Size(15, 14);
            this.checkbox_HistShowBlue.TabIndex = 115;
            this.checkbox_HistShowBlue.UseVisualStyleBackColor = false;
            this.checkbox_HistShowBlue.CheckedChanged += new System.EventHandler(this.checkbox_HistShow_CheckedChanged);
            // 
            // checkbox_HistShowBrightness
            // 
            this.checkbox_HistShowBrightness.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkbox_HistShowBrightness.AutoSize = true;
            this.checkbox_HistShowBrightness.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_HistShowBrightness.Checked = true;
            this.checkbox_HistShowBrightness.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_HistShowBrightness.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_HistShowBrightness.Location = new System.Drawing.Point(778, 410);
            this.checkbox_HistShowBrightness.Name = "checkbox_HistShowBrightness";
            this.checkbox_HistShowBrightness.Size = new System.Drawing.Size(15, 14);
            this.checkbox_HistShowBrightness.TabIndex = 114;
            this.checkbox_HistShowBrightness.UseVisualStyleBackColor = false;
            this.checkbox_HistShowBrightness.CheckedChanged += new System.EventHandler(this.checkbox_HistShow_CheckedChanged);
            // 
            // checkbox_HistShowRed
            // 
            this.checkbox_HistShowRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkbox_HistShowRed.AutoSize = true;
            this.checkbox_HistShowRed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkbox_HistShowRed.Checked = true;
            this.checkbox_HistShowRed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkbox_HistShowRed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkbox_HistShowRed.Location = new System.Drawing.Point(778, 350);
            this.checkbox_HistShowRed.Name = "checkbox_HistShowRed";
            this.checkbox_HistShowRed.Size = new System.Drawing.Size(15, 14);
            this.checkbox_HistShowRed.TabIndex = 113;
            this.checkbox_HistShowRed.UseVisualStyleBackColor = false;
            this.checkbox_HistShowRed.CheckedChanged += new System.EventHandler(this.checkbox_HistShow_CheckedChanged);
            // 
            // pictureBox_QC_StarProfile
            // 
            this.pictureBox_QC_StarProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_QC_StarProfile.BackColor = System.Drawing.Color.Black;
            this.pictureBox_QC_StarProfile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_QC_StarProfile.Location = new System.Drawing.Point(618, 195);
            this.pictureBox_QC_StarProfile.Name = "pictureBox_QC_StarProfile";
            this.pictureBox_QC_StarProfile.Size = new System.Drawing.Size(150, 100);
            this.pictureBox_QC_StarProfile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_QC_StarProfile.TabIndex = 112;
            this.pictureBox_QC_StarProfile.TabStop = false;
            // 
            // ajtLabel3
            // 
            this.ajtLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ajtLabel3.AutoSize = true;
            this.ajtLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ajtLabel3.Location = new System.Drawing.Point(639, 139);
            this.ajtLabel3.Name = "ajtLabel3";
            this.ajtLabel3.Size = new System.Drawing.Size(101, 16);
            this.ajtLabel3.TabIndex = 111;
            this.ajtLabel3.Text = "Show full image";
            // 
            // checkbox_QC_fullImage
            // 
            this.checkbox_QC_fullImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkbox_QC_fullImage.AutoSize = true;
            this.checkbox_QC_fullImage.CausesValidation = false;
            this.checkbox_QC_fullImage.Location = new System.Drawing.Point(618, 141);
            this.checkbox_QC_fullImage.Name = "checkbox_QC_fullImage";
            this.checkbox_QC_fullImage.Size = new System.Drawing.Size(15, 14);
            this.checkbox_QC_fullImage.TabIndex = 110;
            this.checkbox_QC_fullImage.UseVisualStyleBackColor = true;
            this.checkbox_QC_fullImage.CheckedChanged += new System.EventHandler(this.checkbox_QC_fullImage_CheckedChanged);
            // 
            // pictureBox_QC_OverviewZoom
            // 
            this.pictureBox_QC_OverviewZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_QC_OverviewZoom.BackColor = System.Drawing.Color.Black;
            this.pictureBox_QC_OverviewZoom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox_QC_OverviewZoom.Location = new System.Drawing.Point(618, 35);
            this.pictureBox_QC_OverviewZoom.Name = "pictureBox_QC_OverviewZoom";
            this.pictureBox_QC_OverviewZoom.Size = new System.Drawing.Size(150, 100);
            this.pictureBox_QC_OverviewZoom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_QC_OverviewZoom.TabIndex = 109;
            this.pictureBox_QC_OverviewZoom.TabStop = false;
            // 
            // comboBox_QC_PicSource
            // 
            this.comboBox_QC_PicSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_QC_PicSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_QC_PicSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        }
    }
}
