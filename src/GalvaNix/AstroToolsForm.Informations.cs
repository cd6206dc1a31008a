using System;
using System.IO;
using System.Windows.Forms;
using GalvaNix.Properties;

namespace GalvaNix
{
    public partial class AstroToolsForm : Form
    {
        #region Callbacks to the UI thread

        delegate void SetCallbackComboBox(object obj, int index);
        delegate void EnDisableDatagridViewCallback(DataGridView obj);
        delegate void SetCallbackColor(object obj, string text, System.Drawing.Color col);
        delegate void SetCallbackWithOutColor(object obj, string text);

        #endregion

        private void activate_button(AJTButton but)
        {
            but.SetActive();
        }

        private void deactivate_button(AJTButton but)
        {
            but.SetNotActive();
        }

        #region 300D/350D bulb cable

        private void comboBox_COM_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.COM = comboBox_COM.SelectedIndex;
            Settings.Default.Save();
        }

        private void comboBox_ParPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.ParPin = comboBox_ParPin.SelectedIndex;
            Settings.Default.Save();
        }

        private void comboBox_ParPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.ParPort = comboBox_ParPort.SelectedIndex;
            Settings.Default.Save();
        }

        /// <summary>
        /// The three radio buttons choose how a bulb exposure is driven: 0 through the camera's
        /// own connection, 1 the serial cable, 2 the parallel cable.
        /// </summary>
        private void set_SerialParallelMode(SerialParallelMode mode)
        {
            serialParallelMode = (int)mode;
            Settings.Default.SerialParallel = serialParallelMode;
            Settings.Default.Save();
        }

        private void radioButton_serPar_None_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_serPar_None.Checked)
                set_SerialParallelMode(SerialParallelMode.PortConnection);
        }

        private void radioButton_Serial_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Serial.Checked)
                set_SerialParallelMode(SerialParallelMode.Serial);
        }

        private void radioButton_Parallel_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Parallel.Checked)
                set_SerialParallelMode(SerialParallelMode.Parallel);
        }

        #endregion

        #region Settings

        private void checkBox_useRaw_CheckedChanged(object sender, EventArgs e)
        {
            useRaw = checkBox_useRaw.Checked;
            Settings.Default.UseRaw = useRaw;
            Settings.Default.Save();
        }

        private void checkBox_checkLowBattery_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.CheckLowBattery = checkBox_checkLowBattery.Checked;
            Settings.Default.Save();
            ignoreLowBattery = false;
        }

        /// <summary>
        /// A camera type chosen by hand: its sensor gives the coordinate system (shown as its
        /// resolution) and the field of view. The entries are in Cameratypes order.
        /// </summary>
        private void comboBox_FOV_CamType_SelectedIndexChanged(object sender, EventArgs e)
        {
            CamCode = (AJTDefinitions.AJTDefs.Cameratypes)comboBox_CamType.SelectedIndex;
            Settings.Default.CamType = (int)CamCode;
            Settings.Default.Save();
            GetCoordinateSystem(out coordinateSystem);
            Label_CamRes.Text = coordinateSystem.width + " x " + coordinateSystem.height;
            update_FOV(this, new EventArgs());
        }

        /// <summary>
        /// The catalogs whose objects the overlays draw.
        /// </summary>
        private void checkBox_ShowMessier_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.showObjects_Messier = checkBox_ShowMessier.Checked;
            Settings.Default.Save();
        }

        private void checkBox_ShowNGCIC_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.showObjects_NGCIC = checkBox_ShowNGCIC.Checked;
            Settings.Default.Save();
        }

        private void checkBox_ShowStars_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.showObjects_Stars = checkBox_ShowStars.Checked;
            Settings.Default.Save();
        }

        private void checkBox_ShowUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.showObjects_UserDefined = checkBox_ShowUserDefined.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Index 0 is a site on the northern hemisphere, 1 on the southern (siteNorthSouth 1 or
        /// -1), as the start reads it.
        /// </summary>
        private void combobox_SiteLatitude_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.SiteLatidude = combobox_SiteLatitude.SelectedIndex;
            Settings.Default.Save();
            ascomInfos.siteNorthSouth = combobox_SiteLatitude.SelectedIndex == 0 ? 1 : -1;
            Ascom.siteNorthSouth = ascomInfos.siteNorthSouth;
        }

        /// <summary>
        /// The plate solver's folders: the folder holding bash and solve-field, the backend
        /// configuration file, and the working folder for its files.
        /// </summary>
        private void button_Folder_Cygwin_Click(object sender, EventArgs e)
        {
            cfgFolderBrowserDialog.SelectedPath = Settings.Default.LastCygwinPath;
            if (cfgFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textbox_CygwinFolder.Text = cfgFolderBrowserDialog.SelectedPath;
                Settings.Default.FolderCygwin = cfgFolderBrowserDialog.SelectedPath;
                Settings.Default.LastCygwinPath = cfgFolderBrowserDialog.SelectedPath;
                Settings.Default.Save();
            }
        }

        private void button_BackendCfg_Click(object sender, EventArgs e)
        {
            openFileDialog_Cygwin.InitialDirectory = Settings.Default.LastConfigPath;
            openFileDialog_Cygwin.Filter = "cfg files (*.cfg)|*.cfg|All files (*.*)|*.*";
            openFileDialog_Cygwin.FileName = "";
            if (openFileDialog_Cygwin.ShowDialog() == DialogResult.OK)
            {
                textbox_BackendCfg.Text = Path.GetFileName(openFileDialog_Cygwin.FileName);
                Settings.Default.BackendCfg = openFileDialog_Cygwin.FileName;
                Settings.Default.LastConfigPath = Path.GetDirectoryName(openFileDialog_Cygwin.FileName);
                Settings.Default.Save();
            }
        }

        private void button_Folder_WorkingDir_Click(object sender, EventArgs e)
        {
            cfgFolderBrowserDialog.SelectedPath = Settings.Default.FolderWorkingDir;
            if (cfgFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textbox_WorkingDir.Text = cfgFolderBrowserDialog.SelectedPath;
                Settings.Default.FolderWorkingDir = cfgFolderBrowserDialog.SelectedPath;
                Settings.Default.Save();
            }
        }

        #endregion

        #region Object catalog

        /// <summary>
        /// Loads the object catalog shipped beside the program (a thread of its own at start)
        /// and lights the catalog lamp.
        /// </summary>
        private void loadCatalog()
        {
            try
            {
                int count = objectCatalog.Load();
                catalogLoaded = true;
                debugLogger.Write("Object catalog loaded: " + count + " objects");
                MethodInvoker light = delegate { label_ObjectCatalog.SetActive(); };
                if (IsHandleCreated)
                    BeginInvoke(light);
                else
                    light();
            }
            catch (Exception ex)
            {
                debugLogger.Write("Cannot load object catalog: " + ex.Message);
            }
        }

        private void button_LoadCatalog_Click(object sender, EventArgs e)
        {
            new System.Threading.Thread(loadCatalog).Start();
        }

        private void checkBox_LoadCatalogAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.LoadCatalogAtStartup = checkBox_LoadCatalogAtStartup.Checked;
            Settings.Default.Save();
        }

        private void button_ITab_SearchForm_Click(object sender, EventArgs e)
        {
            searchForm.Show();
            searchForm.BringToFront();
        }

        /// <summary>
        /// The object chosen in the search window becomes the Image tab's target, in whole
        /// seconds; the declination parts carry its sign.
        /// </summary>
        internal void setSearchObject(AJTDefinitions.objectElement searchObject)
        {
            int ra = (int)Math.Round(searchObject.ra * 3600);
            int dec = (int)Math.Round(searchObject.dec * 3600);
            numericUpDown_ITab_raHour.Value = ra / 3600 % 24;
            numericUpDown_ITab_raMinutes.Value = ra / 60 % 60;
            numericUpDown_ITab_raSeconds.Value = ra % 60;
            numericUpDown_ITab_decDegrees.Value = dec / 3600;
            numericUpDown_ITab_decMinutes.Value = dec / 60 % 60;
            numericUpDown_ITab_decSeconds.Value = dec % 60;
            textbox_ImgObject.Text = searchObject.name;
        }

        #endregion

        #region Astrotortilla link

        /// <summary>
        /// The exposure time in seconds asked for by the link, validated as if typed into the
        /// single shot's bulb box.
        /// </summary>
        public void setBulbValue(string bulb)
        {
            Invoke(new MethodInvoker(delegate
            {
                textBox_SIS_BulbValue.Text = bulb;
                textbox_BulbValueHasChangedHandler(textBox_SIS_BulbValue, new EventArgs());
            }));
        }

        /// <summary>
        /// True when the single shot folder is set and exists.
        /// </summary>
        public bool check_Folder()
        {
            return check_Folder(textBox_SIS_RootFolder.Text);
        }

        /// <summary>
        /// Takes a single shot as the single shot button does.
        /// </summary>
        public void getPicture()
        {
            BeginInvoke(new MethodInvoker(delegate { button_SIS_StartStop_Click(this, new EventArgs()); }));
        }

        /// <summary>
        /// The file of the last single shot, empty before the first one.
        /// </summary>
        public string getFilename()
        {
            return textBox_Preview_Filename.Text;
        }

        #endregion
    }
}
