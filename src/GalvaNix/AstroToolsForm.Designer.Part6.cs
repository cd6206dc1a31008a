namespace GalvaNix
{
    public partial class AstroToolsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The ASCOM tab's telescope and focuser controls (added to tabPage_ASCOM in
        /// AstroToolsForm.Designer.Part5.cs), and tabPage_Informations with its children; the
        /// property blocks of most of these children are in AstroToolsForm.Designer.Part7.cs.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // button_ASCOMConnect
            // 
            this.button_ASCOMConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_ASCOMConnect.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_ASCOMConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ASCOMConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_ASCOMConnect.Location = new System.Drawing.Point(15, 21);
            this.button_ASCOMConnect.Name = "button_ASCOMConnect";
            this.button_ASCOMConnect.Size = new System.Drawing.Size(170, 35);
            this.button_ASCOMConnect.TabIndex = 152;
            this.button_ASCOMConnect.Text = "Connect Telescope";
            this.button_ASCOMConnect.UseVisualStyleBackColor = false;
            this.button_ASCOMConnect.Click += new System.EventHandler(this.button_ASCOMConnect_Click);
            // 
            // checkBox_ASCOMAutoConnect
            // 
            this.checkBox_ASCOMAutoConnect.AutoSize = true;
            this.checkBox_ASCOMAutoConnect.Location = new System.Drawing.Point(19, 70);
            this.checkBox_ASCOMAutoConnect.Name = "checkBox_ASCOMAutoConnect";
            this.checkBox_ASCOMAutoConnect.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ASCOMAutoConnect.TabIndex = 153;
            this.checkBox_ASCOMAutoConnect.UseVisualStyleBackColor = true;
            this.checkBox_ASCOMAutoConnect.CheckedChanged += new System.EventHandler(this.checkBox_ASCOMAutoConnect_CheckedChanged);
            // 
            // ajtLabel38
            // 
            this.ajtLabel38.AutoSize = true;
            this.ajtLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel38.Location = new System.Drawing.Point(35, 66);
            this.ajtLabel38.Name = "ajtLabel38";
            this.ajtLabel38.Size = new System.Drawing.Size(99, 20);
            this.ajtLabel38.TabIndex = 154;
            this.ajtLabel38.Text = "Auto connect";
            // 
            // checkBox_ASCOMSimulator
            // 
            this.checkBox_ASCOMSimulator.AutoSize = true;
            this.checkBox_ASCOMSimulator.Location = new System.Drawing.Point(199, 70);
            this.checkBox_ASCOMSimulator.Name = "checkBox_ASCOMSimulator";
            this.checkBox_ASCOMSimulator.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ASCOMSimulator.TabIndex = 155;
            this.checkBox_ASCOMSimulator.UseVisualStyleBackColor = true;
            this.checkBox_ASCOMSimulator.CheckedChanged += new System.EventHandler(this.checkBox_ASCOMSimulator_CheckedChanged);
            // 
            // ajtLabel35
            // 
            this.ajtLabel35.AutoSize = true;
            this.ajtLabel35.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel35.Location = new System.Drawing.Point(215, 66);
            this.ajtLabel35.Name = "ajtLabel35";
            this.ajtLabel35.Size = new System.Drawing.Size(76, 20);
            this.ajtLabel35.TabIndex = 156;
            this.ajtLabel35.Text = "Simulator";
            // 
            // ajtLabel26
            // 
            this.ajtLabel26.AutoSize = true;
            this.ajtLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel26.Location = new System.Drawing.Point(15, 92);
            this.ajtLabel26.Name = "ajtLabel26";
            this.ajtLabel26.Size = new System.Drawing.Size(76, 20);
            this.ajtLabel26.TabIndex = 157;
            this.ajtLabel26.Text = "Telescope";
            // 
            // textBox_ASCOM_Telescope
            // 
            this.textBox_ASCOM_Telescope.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_Telescope.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_Telescope.Location = new System.Drawing.Point(139, 92);
            this.textBox_ASCOM_Telescope.Name = "textBox_ASCOM_Telescope";
            this.textBox_ASCOM_Telescope.ReadOnly = true;
            this.textBox_ASCOM_Telescope.Size = new System.Drawing.Size(230, 19);
            this.textBox_ASCOM_Telescope.TabIndex = 158;
            // 
            // ajtPanel10
            // 
            this.ajtPanel10.Location = new System.Drawing.Point(136, 89);
            this.ajtPanel10.Name = "ajtPanel10";
            this.ajtPanel10.Size = new System.Drawing.Size(236, 25);
            this.ajtPanel10.TabIndex = 159;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label60.Location = new System.Drawing.Point(15, 127);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(23, 20);
            this.label60.TabIndex = 160;
            this.label60.Text = "RA";
            // 
            // textBox_ASCOM_ASC
            // 
            this.textBox_ASCOM_ASC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_ASC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_ASC.Location = new System.Drawing.Point(139, 127);
            this.textBox_ASCOM_ASC.Name = "textBox_ASCOM_ASC";
            this.textBox_ASCOM_ASC.ReadOnly = true;
            this.textBox_ASCOM_ASC.Size = new System.Drawing.Size(130, 19);
            this.textBox_ASCOM_ASC.TabIndex = 161;
            // 
            // ajtPanel35
            // 
            this.ajtPanel35.Location = new System.Drawing.Point(136, 124);
            this.ajtPanel35.Name = "ajtPanel35";
            this.ajtPanel35.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel35.TabIndex = 162;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label61.Location = new System.Drawing.Point(15, 159);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(31, 20);
            this.label61.TabIndex = 163;
            this.label61.Text = "DEC";
            // 
            // textBox_ASCOM_DEC
            // 
            this.textBox_ASCOM_DEC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_DEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_DEC.Location = new System.Drawing.Point(139, 159);
            this.textBox_ASCOM_DEC.Name = "textBox_ASCOM_DEC";
            this.textBox_ASCOM_DEC.ReadOnly = true;
            this.textBox_ASCOM_DEC.Size = new System.Drawing.Size(130, 19);
            this.textBox_ASCOM_DEC.TabIndex = 164;
            // 
            // ajtPanel27
            // 
            this.ajtPanel27.Location = new System.Drawing.Point(136, 156);
            this.ajtPanel27.Name = "ajtPanel27";
            this.ajtPanel27.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel27.TabIndex = 165;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label68.Location = new System.Drawing.Point(15, 191);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(23, 20);
            this.label68.TabIndex = 166;
            this.label68.Text = "AZ";
            // 
            // textBox_ASCOM_AZ
            // 
            this.textBox_ASCOM_AZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_AZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_AZ.Location = new System.Drawing.Point(139, 191);
            this.textBox_ASCOM_AZ.Name = "textBox_ASCOM_AZ";
            this.textBox_ASCOM_AZ.ReadOnly = true;
            this.textBox_ASCOM_AZ.Size = new System.Drawing.Size(130, 19);
            this.textBox_ASCOM_AZ.TabIndex = 167;
            // 
            // ajtPanel11
            // 
            this.ajtPanel11.Location = new System.Drawing.Point(136, 188);
            this.ajtPanel11.Name = "ajtPanel11";
            this.ajtPanel11.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel11.TabIndex = 168;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label69.Location = new System.Drawing.Point(15, 223);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(31, 20);
            this.label69.TabIndex = 169;
            this.label69.Text = "ALT";
            // 
            // textBox_ASCOM_ALT
            // 
            this.textBox_ASCOM_ALT.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_ALT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_ALT.Location = new System.Drawing.Point(139, 223);
            this.textBox_ASCOM_ALT.Name = "textBox_ASCOM_ALT";
            this.textBox_ASCOM_ALT.ReadOnly = true;
            this.textBox_ASCOM_ALT.Size = new System.Drawing.Size(130, 19);
            this.textBox_ASCOM_ALT.TabIndex = 170;
            // 
            // ajtPanel12
            // 
            this.ajtPanel12.Location = new System.Drawing.Point(136, 220);
            this.ajtPanel12.Name = "ajtPanel12";
            this.ajtPanel12.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel12.TabIndex = 171;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label112.Location = new System.Drawing.Point(15, 255);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(107, 20);
            this.label112.TabIndex = 172;
            this.label112.Text = "Site Latitude";
            // 
            // combobox_SiteLatitude
            // 
            this.combobox_SiteLatitude.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combobox_SiteLatitude.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.combobox_SiteLatitude.FormattingEnabled = true;
            this.combobox_SiteLatitude.Items.AddRange(new object[] {
                        "North",
                        "South"});
            this.combobox_SiteLatitude.Location = new System.Drawing.Point(139, 252);
            this.combobox_SiteLatitude.Name = "combobox_SiteLatitude";
            this.combobox_SiteLatitude.Size = new System.Drawing.Size(130, 28);
            this.combobox_SiteLatitude.TabIndex = 173;
            this.combobox_SiteLatitude.SelectedIndexChanged += new System.EventHandler(this.combobox_SiteLatitude_SelectedIndexChanged);
            // 
            // button_FocuserConnect
            // 
            this.button_FocuserConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_FocuserConnect.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_FocuserConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_FocuserConnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_FocuserConnect.Location = new System.Drawing.Point(405, 21);
            this.button_FocuserConnect.Name = "button_FocuserConnect";
            this.button_FocuserConnect.Size = new System.Drawing.Size(156, 35);
            this.button_FocuserConnect.TabIndex = 174;
            this.button_FocuserConnect.Text = "Connect Focuser";
            this.button_FocuserConnect.UseVisualStyleBackColor = false;
            this.button_FocuserConnect.Click += new System.EventHandler(this.button_FocuserConnect_Click);
            // 
            // button_SetupFocuser
            // 
            this.button_SetupFocuser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SetupFocuser.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SetupFocuser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SetupFocuser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SetupFocuser.Location = new System.Drawing.Point(570, 21);
            this.button_SetupFocuser.Name = "button_SetupFocuser";
            this.button_SetupFocuser.Size = new System.Drawing.Size(160, 35);
            this.button_SetupFocuser.TabIndex = 175;
            this.button_SetupFocuser.Text = "Setup Focuser";
            this.button_SetupFocuser.UseVisualStyleBackColor = false;
            this.button_SetupFocuser.Click += new System.EventHandler(this.button_SetupFocuser_Click);
            // 
            // checkBox_ASCOMAutoConnectFocuser
            // 
            this.checkBox_ASCOMAutoConnectFocuser.AutoSize = true;
            this.checkBox_ASCOMAutoConnectFocuser.Location = new System.Drawing.Point(409, 70);
            this.checkBox_ASCOMAutoConnectFocuser.Name = "checkBox_ASCOMAutoConnectFocuser";
            this.checkBox_ASCOMAutoConnectFocuser.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ASCOMAutoConnectFocuser.TabIndex = 176;
            this.checkBox_ASCOMAutoConnectFocuser.UseVisualStyleBackColor = true;
            this.checkBox_ASCOMAutoConnectFocuser.CheckedChanged += new System.EventHandler(this.checkBox_ASCOMAutoConnectFocuser_CheckedChanged);
            // 
            // ajtLabel43
            // 
            this.ajtLabel43.AutoSize = true;
            this.ajtLabel43.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel43.Location = new System.Drawing.Point(425, 66);
            this.ajtLabel43.Name = "ajtLabel43";
            this.ajtLabel43.Size = new System.Drawing.Size(99, 20);
            this.ajtLabel43.TabIndex = 177;
            this.ajtLabel43.Text = "Auto connect";
            // 
            // ajtLabel2
            // 
            this.ajtLabel2.AutoSize = true;
            this.ajtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel2.Location = new System.Drawing.Point(405, 92);
            this.ajtLabel2.Name = "ajtLabel2";
            this.ajtLabel2.Size = new System.Drawing.Size(61, 20);
            this.ajtLabel2.TabIndex = 178;
            this.ajtLabel2.Text = "Focuser";
            // 
            // textBox_ASCOM_Focuser
            // 
            this.textBox_ASCOM_Focuser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_ASCOM_Focuser.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_ASCOM_Focuser.Location = new System.Drawing.Point(529, 92);
            this.textBox_ASCOM_Focuser.Name = "textBox_ASCOM_Focuser";
            this.textBox_ASCOM_Focuser.ReadOnly = true;
            this.textBox_ASCOM_Focuser.Size = new System.Drawing.Size(360, 19);
            this.textBox_ASCOM_Focuser.TabIndex = 179;
            // 
            // ajtPanel13
            // 
            this.ajtPanel13.Location = new System.Drawing.Point(526, 89);
            this.ajtPanel13.Name = "ajtPanel13";
            this.ajtPanel13.Size = new System.Drawing.Size(366, 25);
            this.ajtPanel13.TabIndex = 180;
            // 
            // ajtLabel45
            // 
            this.ajtLabel45.AutoSize = true;
            this.ajtLabel45.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel45.Location = new System.Drawing.Point(405, 127);
            this.ajtLabel45.Name = "ajtLabel45";
            this.ajtLabel45.Size = new System.Drawing.Size(38, 20);
            this.ajtLabel45.TabIndex = 181;
            this.ajtLabel45.Text = "Mode";
            // 
            // textBox_FocuserMode
            // 
            this.textBox_FocuserMode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_FocuserMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_FocuserMode.Location = new System.Drawing.Point(529, 127);
            this.textBox_FocuserMode.Name = "textBox_FocuserMode";
            this.textBox_FocuserMode.ReadOnly = true;
            this.textBox_FocuserMode.Size = new System.Drawing.Size(130, 19);
            this.textBox_FocuserMode.TabIndex = 182;
            // 
            // ajtPanel36
            // 
            this.ajtPanel36.Location = new System.Drawing.Point(526, 124);
            this.ajtPanel36.Name = "ajtPanel36";
            this.ajtPanel36.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel36.TabIndex = 183;
            // 
            // ajtLabel44
            // 
            this.ajtLabel44.AutoSize = true;
            this.ajtLabel44.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel44.Location = new System.Drawing.Point(405, 159);
            this.ajtLabel44.Name = "ajtLabel44";
            this.ajtLabel44.Size = new System.Drawing.Size(107, 20);
            this.ajtLabel44.TabIndex = 184;
            this.ajtLabel44.Text = "Max Increment";
            // 
            // textBox_FocuserMaxIncrement
            // 
            this.textBox_FocuserMaxIncrement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_FocuserMaxIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_FocuserMaxIncrement.Location = new System.Drawing.Point(529, 159);
            this.textBox_FocuserMaxIncrement.Name = "textBox_FocuserMaxIncrement";
            this.textBox_FocuserMaxIncrement.ReadOnly = true;
            this.textBox_FocuserMaxIncrement.Size = new System.Drawing.Size(130, 19);
            this.textBox_FocuserMaxIncrement.TabIndex = 185;
            // 
            // ajtPanel37
            // 
            this.ajtPanel37.Location = new System.Drawing.Point(526, 156);
            this.ajtPanel37.Name = "ajtPanel37";
            this.ajtPanel37.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel37.TabIndex = 186;
            // 
            // ajtLabel32
            // 
            this.ajtLabel32.AutoSize = true;
            this.ajtLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel32.Location = new System.Drawing.Point(665, 159);
            this.ajtLabel32.Name = "ajtLabel32";
            this.ajtLabel32.Size = new System.Drawing.Size(46, 20);
            this.ajtLabel32.TabIndex = 187;
            this.ajtLabel32.Text = "steps";
            // 
            // button_FocuserTempComp
            // 
            this.button_FocuserTempComp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_FocuserTempComp.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_FocuserTempComp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_FocuserTempComp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_FocuserTempComp.Location = new System.Drawing.Point(740, 155);
            this.button_FocuserTempComp.Name = "button_FocuserTempComp";
            this.button_FocuserTempComp.Size = new System.Drawing.Size(152, 27);
            this.button_FocuserTempComp.TabIndex = 188;
            this.button_FocuserTempComp.Text = "Temp Comp";
            this.button_FocuserTempComp.UseVisualStyleBackColor = false;
            this.button_FocuserTempComp.Click += new System.EventHandler(this.button_FocuserTempComp_Click);
            // 
            // ajtLabel42
            // 
            this.ajtLabel42.AutoSize = true;
            this.ajtLabel42.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel42.Location = new System.Drawing.Point(405, 191);
            this.ajtLabel42.Name = "ajtLabel42";
            this.ajtLabel42.Size = new System.Drawing.Size(76, 20);
            this.ajtLabel42.TabIndex = 189;
            this.ajtLabel42.Text = "Step Size";
            // 
            // textBox_FocuserStepSize
            // 
            this.textBox_FocuserStepSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_FocuserStepSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_FocuserStepSize.Location = new System.Drawing.Point(529, 191);
            this.textBox_FocuserStepSize.Name = "textBox_FocuserStepSize";
            this.textBox_FocuserStepSize.ReadOnly = true;
            this.textBox_FocuserStepSize.Size = new System.Drawing.Size(130, 19);
            this.textBox_FocuserStepSize.TabIndex = 190;
            // 
            // ajtPanel38
            // 
            this.ajtPanel38.Location = new System.Drawing.Point(526, 188);
            this.ajtPanel38.Name = "ajtPanel38";
            this.ajtPanel38.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel38.TabIndex = 191;
            // 
            // ajtLabel31
            // 
            this.ajtLabel31.AutoSize = true;
            this.ajtLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel31.Location = new System.Drawing.Point(665, 191);
            this.ajtLabel31.Name = "ajtLabel31";
            this.ajtLabel31.Size = new System.Drawing.Size(26, 20);
            this.ajtLabel31.TabIndex = 192;
            this.ajtLabel31.Text = "µm";
            // 
            // ajtLabel41
            // 
            this.ajtLabel41.AutoSize = true;
            this.ajtLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel41.Location = new System.Drawing.Point(405, 223);
            this.ajtLabel41.Name = "ajtLabel41";
            this.ajtLabel41.Size = new System.Drawing.Size(99, 20);
            this.ajtLabel41.TabIndex = 193;
            this.ajtLabel41.Text = "Focuser name";
            // 
            // textBox_User_Focusername
            // 
            this.textBox_User_Focusername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_User_Focusername.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_User_Focusername.Location = new System.Drawing.Point(529, 223);
            this.textBox_User_Focusername.Name = "textBox_User_Focusername";
            this.textBox_User_Focusername.Size = new System.Drawing.Size(360, 19);
            this.textBox_User_Focusername.TabIndex = 194;
            // 
            // ajtPanel14
            // 
            this.ajtPanel14.Location = new System.Drawing.Point(526, 220);
            this.ajtPanel14.Name = "ajtPanel14";
            this.ajtPanel14.Size = new System.Drawing.Size(366, 25);
            this.ajtPanel14.TabIndex = 195;
            // 
            // ajtLabel30
            // 
            this.ajtLabel30.AutoSize = true;
            this.ajtLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel30.Location = new System.Drawing.Point(405, 255);
            this.ajtLabel30.Name = "ajtLabel30";
            this.ajtLabel30.Size = new System.Drawing.Size(107, 20);
            this.ajtLabel30.TabIndex = 196;
            this.ajtLabel30.Text = "Settings mode";
            // 
            // comboBox_FocuserSettingsMode
            // 
            this.comboBox_FocuserSettingsMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FocuserSettingsMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.comboBox_FocuserSettingsMode.FormattingEnabled = true;
            this.comboBox_FocuserSettingsMode.Location = new System.Drawing.Point(529, 252);
            this.comboBox_FocuserSettingsMode.Name = "comboBox_FocuserSettingsMode";
            this.comboBox_FocuserSettingsMode.Size = new System.Drawing.Size(200, 28);
            this.comboBox_FocuserSettingsMode.TabIndex = 197;
            this.comboBox_FocuserSettingsMode.SelectedIndexChanged += new System.EventHandler(this.comboBox_FocuserSettingsMode_SelectedIndexChanged);
            // 
            // ajtLabel28
            // 
            this.ajtLabel28.AutoSize = true;
            this.ajtLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel28.Location = new System.Drawing.Point(405, 287);
            this.ajtLabel28.Name = "ajtLabel28";
            this.ajtLabel28.Size = new System.Drawing.Size(107, 20);
            this.ajtLabel28.TabIndex = 198;
            this.ajtLabel28.Text = "Settings file";
            // 
            // textBox_Focuser_Filename
            // 
            this.textBox_Focuser_Filename.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Focuser_Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_Focuser_Filename.Location = new System.Drawing.Point(529, 287);
            this.textBox_Focuser_Filename.Name = "textBox_Focuser_Filename";
            this.textBox_Focuser_Filename.ReadOnly = true;
            this.textBox_Focuser_Filename.Size = new System.Drawing.Size(130, 19);
            this.textBox_Focuser_Filename.TabIndex = 199;
            // 
            // ajtPanel34
            // 
            this.ajtPanel34.Location = new System.Drawing.Point(526, 284);
            this.ajtPanel34.Name = "ajtPanel34";
            this.ajtPanel34.Size = new System.Drawing.Size(136, 25);
            this.ajtPanel34.TabIndex = 200;
            // 
            // ajtButton8
            // 
            this.ajtButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ajtButton8.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ajtButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ajtButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtButton8.Location = new System.Drawing.Point(672, 283);
            this.ajtButton8.Name = "ajtButton8";
            this.ajtButton8.Size = new System.Drawing.Size(70, 27);
            this.ajtButton8.TabIndex = 201;
            this.ajtButton8.Text = "New";
            this.ajtButton8.UseVisualStyleBackColor = false;
            this.ajtButton8.Click += new System.EventHandler(this.button_NewFocuserInfo_Click);
            // 
            // ajtButton7
            // 
            this.ajtButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ajtButton7.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.ajtButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ajtButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtButton7.Location = new System.Drawing.Point(746, 283);
            this.ajtButton7.Name = "ajtButton7";
            this.ajtButton7.Size = new System.Drawing.Size(70, 27);
            this.ajtButton7.TabIndex = 202;
            this.ajtButton7.Text = "Load";
            this.ajtButton7.UseVisualStyleBackColor = false;
            this.ajtButton7.Click += new System.EventHandler(this.button_LoadFocuserInfo_Click);
            // 
            // button_SaveFocuserInfo
            // 
            this.button_SaveFocuserInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_SaveFocuserInfo.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_SaveFocuserInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SaveFocuserInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_SaveFocuserInfo.Location = new System.Drawing.Point(820, 283);
            this.button_SaveFocuserInfo.Name = "button_SaveFocuserInfo";
            this.button_SaveFocuserInfo.Size = new System.Drawing.Size(72, 27);
            this.button_SaveFocuserInfo.TabIndex = 203;
            this.button_SaveFocuserInfo.Text = "Save";
            this.button_SaveFocuserInfo.UseVisualStyleBackColor = false;
            this.button_SaveFocuserInfo.Click += new System.EventHandler(this.button_SaveFocuserInfo_Click);
            // 
            // ajtLabel34
            // 
            this.ajtLabel34.AutoSize = true;
            this.ajtLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel34.Location = new System.Drawing.Point(637, 326);
            this.ajtLabel34.Name = "ajtLabel34";
            this.ajtLabel34.Size = new System.Drawing.Size(46, 20);
            this.ajtLabel34.TabIndex = 204;
            this.ajtLabel34.Text = "steps";
            // 
            // ajtLabel36
            // 
            this.ajtLabel36.AutoSize = true;
            this.ajtLabel36.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel36.Location = new System.Drawing.Point(714, 326);
            this.ajtLabel36.Name = "ajtLabel36";
            this.ajtLabel36.Size = new System.Drawing.Size(137, 20);
            this.ajtLabel36.TabIndex = 205;
            this.ajtLabel36.Text = "";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label110.Location = new System.Drawing.Point(405, 362);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(107, 20);
            this.label110.TabIndex = 206;
            this.label110.Text = "Focus buttons";
            // 
            // label_FocuserLeft
            // 
            this.label_FocuserLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_FocuserLeft.Location = new System.Drawing.Point(529, 362);
            this.label_FocuserLeft.Name = "label_FocuserLeft";
            this.label_FocuserLeft.Size = new System.Drawing.Size(166, 20);
            this.label_FocuserLeft.TabIndex = 207;
            this.label_FocuserLeft.Text = "Left";
            this.label_FocuserLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FocuserRight
            // 
            this.label_FocuserRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label_FocuserRight.Location = new System.Drawing.Point(721, 362);
            this.label_FocuserRight.Name = "label_FocuserRight";
            this.label_FocuserRight.Size = new System.Drawing.Size(166, 20);
            this.label_FocuserRight.TabIndex = 208;
            this.label_FocuserRight.Text = "Right";
            this.label_FocuserRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ajtLabel33
            // 
            this.ajtLabel33.AutoSize = true;
            this.ajtLabel33.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel33.Location = new System.Drawing.Point(405, 392);
            this.ajtLabel33.Name = "ajtLabel33";
            this.ajtLabel33.Size = new System.Drawing.Size(38, 20);
            this.ajtLabel33.TabIndex = 209;
            this.ajtLabel33.Text = "Move";
            // 
            // ajtLabel29
            // 
            this.ajtLabel29.AutoSize = true;
            this.ajtLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel29.Location = new System.Drawing.Point(405, 425);
            this.ajtLabel29.Name = "ajtLabel29";
            this.ajtLabel29.Size = new System.Drawing.Size(46, 20);
            this.ajtLabel29.TabIndex = 210;
            this.ajtLabel29.Text = "Steps";
            // 
            // button_AFocuser_LeftLeftLeft
            // 
            this.button_AFocuser_LeftLeftLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_LeftLeftLeft.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_LeftLeftLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_LeftLeftLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_LeftLeftLeft.Location = new System.Drawing.Point(529, 387);
            this.button_AFocuser_LeftLeftLeft.Name = "button_AFocuser_LeftLeftLeft";
            this.button_AFocuser_LeftLeftLeft.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_LeftLeftLeft.TabIndex = 211;
            this.button_AFocuser_LeftLeftLeft.Text = "<<<";
            this.button_AFocuser_LeftLeftLeft.UseVisualStyleBackColor = false;
            this.button_AFocuser_LeftLeftLeft.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_LeftLeftLeft.Click += new System.EventHandler(this.button_Focus_LeftLeftLeft_Click);
            this.button_AFocuser_LeftLeftLeft.MouseEnter += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseEnter);
            // 
            // button_AFocuser_LeftLeft
            // 
            this.button_AFocuser_LeftLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_LeftLeft.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_LeftLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_LeftLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_LeftLeft.Location = new System.Drawing.Point(585, 387);
            this.button_AFocuser_LeftLeft.Name = "button_AFocuser_LeftLeft";
            this.button_AFocuser_LeftLeft.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_LeftLeft.TabIndex = 212;
            this.button_AFocuser_LeftLeft.Text = "<<";
            this.button_AFocuser_LeftLeft.UseVisualStyleBackColor = false;
            this.button_AFocuser_LeftLeft.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_LeftLeft.Click += new System.EventHandler(this.button_Focus_LeftLeft_Click);
            this.button_AFocuser_LeftLeft.MouseEnter += new System.EventHandler(this.button_AFocuser_LeftLeft_MouseEnter);
            // 
            // button_AFocuser_Left
            // 
            this.button_AFocuser_Left.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_Left.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_Left.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_Left.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_Left.Location = new System.Drawing.Point(641, 387);
            this.button_AFocuser_Left.Name = "button_AFocuser_Left";
            this.button_AFocuser_Left.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_Left.TabIndex = 213;
            this.button_AFocuser_Left.Text = "<";
            this.button_AFocuser_Left.UseVisualStyleBackColor = false;
            this.button_AFocuser_Left.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_Left.Click += new System.EventHandler(this.button_Focus_Left_Click);
            this.button_AFocuser_Left.MouseEnter += new System.EventHandler(this.button_AFocuser_Left_MouseEnter);
            // 
            // button_AFocuser_Right
            // 
            this.button_AFocuser_Right.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_Right.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_Right.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_Right.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_Right.Location = new System.Drawing.Point(721, 387);
            this.button_AFocuser_Right.Name = "button_AFocuser_Right";
            this.button_AFocuser_Right.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_Right.TabIndex = 214;
            this.button_AFocuser_Right.Text = ">";
            this.button_AFocuser_Right.UseVisualStyleBackColor = false;
            this.button_AFocuser_Right.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_Right.Click += new System.EventHandler(this.button_Focus_Right_Click);
            this.button_AFocuser_Right.MouseEnter += new System.EventHandler(this.button_AFocuser_Right_MouseEnter);
            // 
            // button_AFocuser_RightRight
            // 
            this.button_AFocuser_RightRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_RightRight.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_RightRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_RightRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_RightRight.Location = new System.Drawing.Point(777, 387);
            this.button_AFocuser_RightRight.Name = "button_AFocuser_RightRight";
            this.button_AFocuser_RightRight.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_RightRight.TabIndex = 215;
            this.button_AFocuser_RightRight.Text = ">>";
            this.button_AFocuser_RightRight.UseVisualStyleBackColor = false;
            this.button_AFocuser_RightRight.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_RightRight.Click += new System.EventHandler(this.button_Focus_RightRight_Click);
            this.button_AFocuser_RightRight.MouseEnter += new System.EventHandler(this.button_AFocuser_RightRight_MouseEnter);
            // 
            // button_AFocuser_RightRightRight
            // 
            this.button_AFocuser_RightRightRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_AFocuser_RightRightRight.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_AFocuser_RightRightRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_AFocuser_RightRightRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_AFocuser_RightRightRight.Location = new System.Drawing.Point(833, 387);
            this.button_AFocuser_RightRightRight.Name = "button_AFocuser_RightRightRight";
            this.button_AFocuser_RightRightRight.Size = new System.Drawing.Size(54, 30);
            this.button_AFocuser_RightRightRight.TabIndex = 216;
            this.button_AFocuser_RightRightRight.Text = ">>>";
            this.button_AFocuser_RightRightRight.UseVisualStyleBackColor = false;
            this.button_AFocuser_RightRightRight.MouseLeave += new System.EventHandler(this.button_Focus_LeftLeftLeft_MouseLeave);
            this.button_AFocuser_RightRightRight.Click += new System.EventHandler(this.button_Focus_RightRightRight_Click);
            this.button_AFocuser_RightRightRight.MouseEnter += new System.EventHandler(this.button_AFocuser_RightRightRight_MouseEnter);
            // 
            // textBox_AFocuser_LLL
            // 
            this.textBox_AFocuser_LLL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_LLL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_LLL.Location = new System.Drawing.Point(532, 425);
            this.textBox_AFocuser_LLL.Name = "textBox_AFocuser_LLL";
            this.textBox_AFocuser_LLL.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_LLL.TabIndex = 217;
            this.textBox_AFocuser_LLL.Text = "1";
            this.textBox_AFocuser_LLL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel32
            // 
            this.ajtPanel32.Location = new System.Drawing.Point(529, 422);
            this.ajtPanel32.Name = "ajtPanel32";
            this.ajtPanel32.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel32.TabIndex = 218;
            // 
            // textBox_AFocuser_LL
            // 
            this.textBox_AFocuser_LL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_LL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_LL.Location = new System.Drawing.Point(588, 425);
            this.textBox_AFocuser_LL.Name = "textBox_AFocuser_LL";
            this.textBox_AFocuser_LL.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_LL.TabIndex = 219;
            this.textBox_AFocuser_LL.Text = "1";
            this.textBox_AFocuser_LL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel33
            // 
            this.ajtPanel33.Location = new System.Drawing.Point(585, 422);
            this.ajtPanel33.Name = "ajtPanel33";
            this.ajtPanel33.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel33.TabIndex = 220;
            // 
            // textBox_AFocuser_L
            // 
            this.textBox_AFocuser_L.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_L.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_L.Location = new System.Drawing.Point(644, 425);
            this.textBox_AFocuser_L.Name = "textBox_AFocuser_L";
            this.textBox_AFocuser_L.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_L.TabIndex = 221;
            this.textBox_AFocuser_L.Text = "1";
            this.textBox_AFocuser_L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel28
            // 
            this.ajtPanel28.Location = new System.Drawing.Point(641, 422);
            this.ajtPanel28.Name = "ajtPanel28";
            this.ajtPanel28.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel28.TabIndex = 222;
            // 
            // textBox_AFocuser_R
            // 
            this.textBox_AFocuser_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_R.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_R.Location = new System.Drawing.Point(724, 425);
            this.textBox_AFocuser_R.Name = "textBox_AFocuser_R";
            this.textBox_AFocuser_R.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_R.TabIndex = 223;
            this.textBox_AFocuser_R.Text = "1";
            this.textBox_AFocuser_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel31
            // 
            this.ajtPanel31.Location = new System.Drawing.Point(721, 422);
            this.ajtPanel31.Name = "ajtPanel31";
            this.ajtPanel31.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel31.TabIndex = 224;
            // 
            // textBox_AFocuser_RR
            // 
            this.textBox_AFocuser_RR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_RR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_RR.Location = new System.Drawing.Point(780, 425);
            this.textBox_AFocuser_RR.Name = "textBox_AFocuser_RR";
            this.textBox_AFocuser_RR.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_RR.TabIndex = 225;
            this.textBox_AFocuser_RR.Text = "1";
            this.textBox_AFocuser_RR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel30
            // 
            this.ajtPanel30.Location = new System.Drawing.Point(777, 422);
            this.ajtPanel30.Name = "ajtPanel30";
            this.ajtPanel30.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel30.TabIndex = 226;
            // 
            // textBox_AFocuser_RRR
            // 
            this.textBox_AFocuser_RRR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_AFocuser_RRR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox_AFocuser_RRR.Location = new System.Drawing.Point(836, 425);
            this.textBox_AFocuser_RRR.Name = "textBox_AFocuser_RRR";
            this.textBox_AFocuser_RRR.Size = new System.Drawing.Size(48, 19);
            this.textBox_AFocuser_RRR.TabIndex = 227;
            this.textBox_AFocuser_RRR.Text = "1";
            this.textBox_AFocuser_RRR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ajtPanel29
            // 
            this.ajtPanel29.Location = new System.Drawing.Point(833, 422);
            this.ajtPanel29.Name = "ajtPanel29";
            this.ajtPanel29.Size = new System.Drawing.Size(54, 25);
            this.ajtPanel29.TabIndex = 228;
            // 
            // tabPage_Informations
            // 
            this.tabPage_Informations.BackColor = System.Drawing.Color.Black;
            this.tabPage_Informations.Controls.Add(this.button_Folder_WorkingDir);
            this.tabPage_Informations.Controls.Add(this.ajtLabel59);
            this.tabPage_Informations.Controls.Add(this.textbox_WorkingDir);
            this.tabPage_Informations.Controls.Add(this.ajtPanel43);
            this.tabPage_Informations.Controls.Add(this.button_BackendCfg);
            this.tabPage_Informations.Controls.Add(this.ajtLabel58);
            this.tabPage_Informations.Controls.Add(this.textbox_BackendCfg);
            this.tabPage_Informations.Controls.Add(this.ajtPanel42);
            this.tabPage_Informations.Controls.Add(this.button_Folder_Cygwin);
            this.tabPage_Informations.Controls.Add(this.ajtLabel56);
            this.tabPage_Informations.Controls.Add(this.textbox_CygwinFolder);
            this.tabPage_Informations.Controls.Add(this.ajtPanel41);
            this.tabPage_Informations.Controls.Add(this.ajtLabel46);
            this.tabPage_Informations.Controls.Add(this.ajtLabel47);
            this.tabPage_Informations.Controls.Add(this.ajtLabel48);
            this.tabPage_Informations.Controls.Add(this.ajtLabel49);
            this.tabPage_Informations.Controls.Add(this.ajtLabel50);
            this.tabPage_Informations.Controls.Add(this.checkBox_ShowUserDefined);
            this.tabPage_Informations.Controls.Add(this.checkBox_ShowStars);
            this.tabPage_Informations.Controls.Add(this.checkBox_ShowNGCIC);
            this.tabPage_Informations.Controls.Add(this.checkBox_ShowMessier);
            this.tabPage_Informations.Controls.Add(this.checkBox_FocusAutoManual);
            this.tabPage_Informations.Controls.Add(this.ajtLabel21);
            this.tabPage_Informations.Controls.Add(this.ajtLabel20);
            this.tabPage_Informations.Controls.Add(this.checkbox_readOutFL);
            this.tabPage_Informations.Controls.Add(this.combobox_ColorScheme);
            this.tabPage_Informations.Controls.Add(this.label_Hide_ASC);
            this.tabPage_Informations.Controls.Add(this.label119);
            this.tabPage_Informations.Controls.Add(this.label118);
            this.tabPage_Informations.Controls.Add(this.label117);
            this.tabPage_Informations.Controls.Add(this.label116);
            this.tabPage_Informations.Controls.Add(this.label115);
            this.tabPage_Informations.Controls.Add(this.ajtLabel57);
            this.tabPage_Informations.Controls.Add(this.label114);
            this.tabPage_Informations.Controls.Add(this.ajtLabel1);
            this.tabPage_Informations.Controls.Add(this.label107);
            this.tabPage_Informations.Controls.Add(this.label105);
            this.tabPage_Informations.Controls.Add(this.Label_CamRes);
            this.tabPage_Informations.Controls.Add(this.label82);
            this.tabPage_Informations.Controls.Add(this.label67);
            this.tabPage_Informations.Controls.Add(this.label102);
            this.tabPage_Informations.Controls.Add(this.label83);
            this.tabPage_Informations.Controls.Add(this.label75);
            this.tabPage_Informations.Controls.Add(this.groupBox_300D);
            this.tabPage_Informations.Controls.Add(this.label77);
            this.tabPage_Informations.Controls.Add(this.label71);
            this.tabPage_Informations.Controls.Add(this.label57);
            this.tabPage_Informations.Controls.Add(this.label29);
            this.tabPage_Informations.Controls.Add(this.label31);
            this.tabPage_Informations.Controls.Add(this.label33);
            this.tabPage_Informations.Controls.Add(this.label44);
            this.tabPage_Informations.Controls.Add(this.label32);
            this.tabPage_Informations.Controls.Add(this.label42);
            this.tabPage_Informations.Controls.Add(this.label34);
            this.tabPage_Informations.Controls.Add(this.label56);
            this.tabPage_Informations.Controls.Add(this.label35);
            this.tabPage_Informations.Controls.Add(this.label55);
            this.tabPage_Informations.Controls.Add(this.label37);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_ASC);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_IMG);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_QC);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_SEQ);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_SIS);
            this.tabPage_Informations.Controls.Add(this.checkBox_Hide_FOCPOS);
            this.tabPage_Informations.Controls.Add(this.checkBox_MesSaveTime);
            this.tabPage_Informations.Controls.Add(this.checkBox_useRaw);
            this.tabPage_Informations.Controls.Add(this.checkBox_checkLowBattery);
            this.tabPage_Informations.Controls.Add(this.checkBox_LoadCatalogAtStartup);
            this.tabPage_Informations.Controls.Add(this.checkBox_Debug);
            this.tabPage_Informations.Controls.Add(this.comboBox_CamType);
            this.tabPage_Informations.Controls.Add(this.textBox_SaveTime);
            this.tabPage_Informations.Controls.Add(this.textBox_Object);
            this.tabPage_Informations.Controls.Add(this.textBox_Pixelresolution);
            this.tabPage_Informations.Controls.Add(this.textBox_InformationFile);
            this.tabPage_Informations.Controls.Add(this.textBox_TelescopeFocalLength);
            this.tabPage_Informations.Controls.Add(this.textBox_Site);
            this.tabPage_Informations.Controls.Add(this.textBox_Accessories);
            this.tabPage_Informations.Controls.Add(this.textBox_TelescopeName);
            this.tabPage_Informations.Controls.Add(this.textBox_TelescopeDiameter);
            this.tabPage_Informations.Controls.Add(this.textBox_FovY);
            this.tabPage_Informations.Controls.Add(this.textBox_FovX);
            this.tabPage_Informations.Controls.Add(this.button_NewInfo);
            this.tabPage_Informations.Controls.Add(this.button_LoadCatalog);
            this.tabPage_Informations.Controls.Add(this.button_LoadInfo);
            this.tabPage_Informations.Controls.Add(this.button_SaveInfo);
            this.tabPage_Informations.Controls.Add(this.ajtPanel9);
            this.tabPage_Informations.Controls.Add(this.ajtPanel8);
            this.tabPage_Informations.Controls.Add(this.ajtPanel7);
            this.tabPage_Informations.Controls.Add(this.ajtPanel6);
            this.tabPage_Informations.Controls.Add(this.ajtPanel5);
            this.tabPage_Informations.Controls.Add(this.ajtPanel4);
            this.tabPage_Informations.Controls.Add(this.ajtPanel3);
            this.tabPage_Informations.Controls.Add(this.ajtPanel2);
            this.tabPage_Informations.Controls.Add(this.ajtPanel1);
            this.tabPage_Informations.Controls.Add(this.textBox_Photograph);
            this.tabPage_Informations.Controls.Add(this.panel1);
            this.tabPage_Informations.Controls.Add(this.ajtPanel23);
            this.tabPage_Informations.Controls.Add(this.ajtPanel22);
            this.tabPage_Informations.Location = new System.Drawing.Point(4, 28);
            this.tabPage_Informations.Name = "tabPage_Informations";
            this.tabPage_Informations.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Informations.Size = new System.Drawing.Size(918, 454);
            this.tabPage_Informations.TabIndex = 6;
            this.tabPage_Informations.Text = "Informations";
            // 
            // ajtLabel46
            // 
            this.ajtLabel46.AutoSize = true;
            this.ajtLabel46.Location = new System.Drawing.Point(410, 152);
            this.ajtLabel46.Name = "ajtLabel46";
            this.ajtLabel46.Size = new System.Drawing.Size(111, 20);
            this.ajtLabel46.TabIndex = 112;
            this.ajtLabel46.Text = "Show Objects";
            // 
            // checkBox_ShowMessier
            // 
            this.checkBox_ShowMessier.AutoSize = true;
            this.checkBox_ShowMessier.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ShowMessier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_ShowMessier.Location = new System.Drawing.Point(415, 179);
            this.checkBox_ShowMessier.Name = "checkBox_ShowMessier";
            this.checkBox_ShowMessier.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ShowMessier.TabIndex = 113;
            this.checkBox_ShowMessier.UseVisualStyleBackColor = false;
            this.checkBox_ShowMessier.CheckedChanged += new System.EventHandler(this.checkBox_ShowMessier_CheckedChanged);
            // 
            // ajtLabel47
            // 
            this.ajtLabel47.AutoSize = true;
            this.ajtLabel47.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel47.Location = new System.Drawing.Point(431, 175);
            this.ajtLabel47.Name = "ajtLabel47";
            this.ajtLabel47.Size = new System.Drawing.Size(61, 20);
            this.ajtLabel47.TabIndex = 114;
            this.ajtLabel47.Text = "Messier";
            // 
            // checkBox_ShowNGCIC
            // 
            this.checkBox_ShowNGCIC.AutoSize = true;
            this.checkBox_ShowNGCIC.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ShowNGCIC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_ShowNGCIC.Location = new System.Drawing.Point(415, 199);
            this.checkBox_ShowNGCIC.Name = "checkBox_ShowNGCIC";
            this.checkBox_ShowNGCIC.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ShowNGCIC.TabIndex = 115;
            this.checkBox_ShowNGCIC.UseVisualStyleBackColor = false;
            this.checkBox_ShowNGCIC.CheckedChanged += new System.EventHandler(this.checkBox_ShowNGCIC_CheckedChanged);
            // 
            // ajtLabel48
            // 
            this.ajtLabel48.AutoSize = true;
            this.ajtLabel48.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel48.Location = new System.Drawing.Point(431, 195);
            this.ajtLabel48.Name = "ajtLabel48";
            this.ajtLabel48.Size = new System.Drawing.Size(69, 20);
            this.ajtLabel48.TabIndex = 116;
            this.ajtLabel48.Text = "NGC / IC";
            // 
            // checkBox_ShowStars
            // 
            this.checkBox_ShowStars.AutoSize = true;
            this.checkBox_ShowStars.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ShowStars.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_ShowStars.Location = new System.Drawing.Point(603, 179);
            this.checkBox_ShowStars.Name = "checkBox_ShowStars";
            this.checkBox_ShowStars.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ShowStars.TabIndex = 117;
            this.checkBox_ShowStars.UseVisualStyleBackColor = false;
            this.checkBox_ShowStars.CheckedChanged += new System.EventHandler(this.checkBox_ShowStars_CheckedChanged);
            // 
            // ajtLabel49
            // 
            this.ajtLabel49.AutoSize = true;
            this.ajtLabel49.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel49.Location = new System.Drawing.Point(619, 175);
            this.ajtLabel49.Name = "ajtLabel49";
            this.ajtLabel49.Size = new System.Drawing.Size(46, 20);
            this.ajtLabel49.TabIndex = 118;
            this.ajtLabel49.Text = "Stars";
            // 
            // checkBox_ShowUserDefined
            // 
            this.checkBox_ShowUserDefined.AutoSize = true;
            this.checkBox_ShowUserDefined.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ShowUserDefined.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_ShowUserDefined.Location = new System.Drawing.Point(603, 199);
            this.checkBox_ShowUserDefined.Name = "checkBox_ShowUserDefined";
            this.checkBox_ShowUserDefined.Size = new System.Drawing.Size(15, 14);
            this.checkBox_ShowUserDefined.TabIndex = 119;
            this.checkBox_ShowUserDefined.UseVisualStyleBackColor = false;
            this.checkBox_ShowUserDefined.CheckedChanged += new System.EventHandler(this.checkBox_ShowUserDefined_CheckedChanged);
            // 
            // ajtLabel50
            // 
            this.ajtLabel50.AutoSize = true;
            this.ajtLabel50.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel50.Location = new System.Drawing.Point(619, 195);
            this.ajtLabel50.Name = "ajtLabel50";
            this.ajtLabel50.Size = new System.Drawing.Size(99, 20);
            this.ajtLabel50.TabIndex = 120;
            this.ajtLabel50.Text = "User defined";
            // 
            // checkBox_FocusAutoManual
            // 
            this.checkBox_FocusAutoManual.AutoSize = true;
            this.checkBox_FocusAutoManual.Location = new System.Drawing.Point(415, 80);
            this.checkBox_FocusAutoManual.Name = "checkBox_FocusAutoManual";
            this.checkBox_FocusAutoManual.Size = new System.Drawing.Size(15, 14);
            this.checkBox_FocusAutoManual.TabIndex = 121;
            this.checkBox_FocusAutoManual.UseVisualStyleBackColor = true;
            // 
            // ajtLabel56
            // 
            this.ajtLabel56.AutoSize = true;
            this.ajtLabel56.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel56.Location = new System.Drawing.Point(415, 354);
            this.ajtLabel56.Name = "ajtLabel56";
            this.ajtLabel56.Size = new System.Drawing.Size(54, 20);
            this.ajtLabel56.TabIndex = 122;
            this.ajtLabel56.Text = "Cygwin";
            // 
            // textbox_CygwinFolder
            // 
            this.textbox_CygwinFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_CygwinFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textbox_CygwinFolder.Location = new System.Drawing.Point(523, 354);
            this.textbox_CygwinFolder.Name = "textbox_CygwinFolder";
            this.textbox_CygwinFolder.ReadOnly = true;
            this.textbox_CygwinFolder.Size = new System.Drawing.Size(160, 19);
            this.textbox_CygwinFolder.TabIndex = 123;
            // 
            // ajtPanel41
            // 
            this.ajtPanel41.Location = new System.Drawing.Point(520, 351);
            this.ajtPanel41.Name = "ajtPanel41";
            this.ajtPanel41.Size = new System.Drawing.Size(166, 25);
            this.ajtPanel41.TabIndex = 124;
            // 
            // button_Folder_Cygwin
            // 
            this.button_Folder_Cygwin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Folder_Cygwin.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_Folder_Cygwin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Folder_Cygwin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_Folder_Cygwin.Location = new System.Drawing.Point(692, 350);
            this.button_Folder_Cygwin.Name = "button_Folder_Cygwin";
            this.button_Folder_Cygwin.Size = new System.Drawing.Size(38, 27);
            this.button_Folder_Cygwin.TabIndex = 125;
            this.button_Folder_Cygwin.Text = "...";
            this.button_Folder_Cygwin.UseVisualStyleBackColor = false;
            this.button_Folder_Cygwin.Click += new System.EventHandler(this.button_Folder_Cygwin_Click);
            // 
            // ajtLabel58
            // 
            this.ajtLabel58.AutoSize = true;
            this.ajtLabel58.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel58.Location = new System.Drawing.Point(415, 386);
            this.ajtLabel58.Name = "ajtLabel58";
            this.ajtLabel58.Size = new System.Drawing.Size(92, 20);
            this.ajtLabel58.TabIndex = 126;
            this.ajtLabel58.Text = "Backend cfg";
            // 
            // textbox_BackendCfg
            // 
            this.textbox_BackendCfg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_BackendCfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textbox_BackendCfg.Location = new System.Drawing.Point(523, 386);
            this.textbox_BackendCfg.Name = "textbox_BackendCfg";
            this.textbox_BackendCfg.ReadOnly = true;
            this.textbox_BackendCfg.Size = new System.Drawing.Size(160, 19);
            this.textbox_BackendCfg.TabIndex = 127;
            // 
            // ajtPanel42
            // 
            this.ajtPanel42.Location = new System.Drawing.Point(520, 383);
            this.ajtPanel42.Name = "ajtPanel42";
            this.ajtPanel42.Size = new System.Drawing.Size(166, 25);
            this.ajtPanel42.TabIndex = 128;
            // 
            // button_BackendCfg
            // 
            this.button_BackendCfg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_BackendCfg.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_BackendCfg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_BackendCfg.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_BackendCfg.Location = new System.Drawing.Point(692, 382);
            this.button_BackendCfg.Name = "button_BackendCfg";
            this.button_BackendCfg.Size = new System.Drawing.Size(38, 27);
            this.button_BackendCfg.TabIndex = 129;
            this.button_BackendCfg.Text = "...";
            this.button_BackendCfg.UseVisualStyleBackColor = false;
            this.button_BackendCfg.Click += new System.EventHandler(this.button_BackendCfg_Click);
            // 
            // ajtLabel59
            // 
            this.ajtLabel59.AutoSize = true;
            this.ajtLabel59.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.ajtLabel59.Location = new System.Drawing.Point(415, 418);
            this.ajtLabel59.Name = "ajtLabel59";
            this.ajtLabel59.Size = new System.Drawing.Size(92, 20);
            this.ajtLabel59.TabIndex = 130;
            this.ajtLabel59.Text = "Working dir";
            // 
            // textbox_WorkingDir
            // 
            this.textbox_WorkingDir.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox_WorkingDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textbox_WorkingDir.Location = new System.Drawing.Point(523, 418);
            this.textbox_WorkingDir.Name = "textbox_WorkingDir";
            this.textbox_WorkingDir.ReadOnly = true;
            this.textbox_WorkingDir.Size = new System.Drawing.Size(160, 19);
            this.textbox_WorkingDir.TabIndex = 131;
            // 
            // ajtPanel43
            // 
            this.ajtPanel43.Location = new System.Drawing.Point(520, 415);
            this.ajtPanel43.Name = "ajtPanel43";
            this.ajtPanel43.Size = new System.Drawing.Size(166, 25);
            this.ajtPanel43.TabIndex = 132;
            // 
            // button_Folder_WorkingDir
            // 
            this.button_Folder_WorkingDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_Folder_WorkingDir.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.button_Folder_WorkingDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Folder_WorkingDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_Folder_WorkingDir.Location = new System.Drawing.Point(692, 414);
            this.button_Folder_WorkingDir.Name = "button_Folder_WorkingDir";
            this.button_Folder_WorkingDir.Size = new System.Drawing.Size(38, 27);
            this.button_Folder_WorkingDir.TabIndex = 133;
            this.button_Folder_WorkingDir.Text = "...";
            this.button_Folder_WorkingDir.UseVisualStyleBackColor = false;
            this.button_Folder_WorkingDir.Click += new System.EventHandler(this.button_Folder_WorkingDir_Click);
        }
    }
}
