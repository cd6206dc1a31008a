/*
 * Lists the objects of the shared catalog that match a catalog choice and a name fragment, and
 * passes the selected one to the main form. Search asks ObjectCatalog for the whole sky, filters
 * the result, and fills the results list and the list box side by side, so a list box index picks
 * the same object from results. Take reads the selected index back through results. A user close
 * only hides the window, so the one instance keeps its last search between showings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AJTDefinitions;

namespace GalvaNix
{
    /// <summary>
    /// The object search window of the Image tab: finds objects of the loaded catalog by name in
    /// the chosen catalog, and hands the chosen one to the form (setSearchObject), which puts it
    /// into the Image tab's object name and target coordinates. The form creates it once and shows
    /// it again and again, so closing it only hides it. The colour scheme
    /// (AstroToolsForm.TabsAndColors.cs) reaches groupBox_Catalog, its radio buttons and
    /// listBox_SO_Results by name: the names and the parents must stay.
    /// </summary>
    public class SearchForm : Form
    {
        private AstroToolsForm mainForm;
        /// <summary>
        /// A new instance still sees the static object list, so it finds whatever
        /// ObjectCatalog.Load last read.
        /// </summary>
        private ObjectCatalog objectCatalog = new ObjectCatalog();
        /// <summary>
        /// The objects shown in listBox_SO_Results, in the same order.
        /// </summary>
        private List<objectElement> results = new List<objectElement>();

        private AJTTextbox textBox_SO_Name;
        private AJTButton button_SO_Search;
        private AJTButton button_SO_Take;
        private GroupBox groupBox_Catalog;
        private RadioButton radioButton_Messier;
        private RadioButton radioButton_NGC;
        private RadioButton radioButton_IC;
        private RadioButton radioButton_Star;
        private RadioButton radioButton_AllTypes;
        private ListBox listBox_SO_Results;

        public SearchForm(AstroToolsForm form)
        {
            mainForm = form;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            textBox_SO_Name = new AJTTextbox();
            button_SO_Search = new AJTButton();
            button_SO_Take = new AJTButton();
            groupBox_Catalog = new GroupBox();
            radioButton_Messier = new RadioButton();
            radioButton_NGC = new RadioButton();
            radioButton_IC = new RadioButton();
            radioButton_Star = new RadioButton();
            radioButton_AllTypes = new RadioButton();
            listBox_SO_Results = new ListBox();
            groupBox_Catalog.SuspendLayout();
            SuspendLayout();

            textBox_SO_Name.Location = new Point(8, 9);
            textBox_SO_Name.Name = "textBox_SO_Name";
            textBox_SO_Name.Size = new Size(280, 20);
            textBox_SO_Name.TabIndex = 0;

            button_SO_Search.FlatStyle = FlatStyle.Flat;
            button_SO_Search.Location = new Point(294, 7);
            button_SO_Search.Name = "button_SO_Search";
            button_SO_Search.Size = new Size(78, 24);
            button_SO_Search.TabIndex = 1;
            button_SO_Search.Text = "Search";
            button_SO_Search.Click += new EventHandler(button_SO_Search_Click);

            radioButton_Messier.Location = new Point(10, 18);
            radioButton_Messier.Name = "radioButton_Messier";
            radioButton_Messier.Size = new Size(80, 20);
            radioButton_Messier.Text = "Messier";

            radioButton_NGC.Location = new Point(100, 18);
            radioButton_NGC.Name = "radioButton_NGC";
            radioButton_NGC.Size = new Size(70, 20);
            radioButton_NGC.Text = "NGC";

            radioButton_IC.Location = new Point(180, 18);
            radioButton_IC.Name = "radioButton_IC";
            radioButton_IC.Size = new Size(70, 20);
            radioButton_IC.Text = "IC";

            radioButton_Star.Location = new Point(10, 40);
            radioButton_Star.Name = "radioButton_Star";
            radioButton_Star.Size = new Size(80, 20);
            radioButton_Star.Text = "Stars";

            radioButton_AllTypes.Checked = true;
            radioButton_AllTypes.Location = new Point(100, 40);
            radioButton_AllTypes.Name = "radioButton_AllTypes";
            radioButton_AllTypes.Size = new Size(70, 20);
            radioButton_AllTypes.Text = "All";

            groupBox_Catalog.Controls.Add(radioButton_Messier);
            groupBox_Catalog.Controls.Add(radioButton_NGC);
            groupBox_Catalog.Controls.Add(radioButton_IC);
            groupBox_Catalog.Controls.Add(radioButton_Star);
            groupBox_Catalog.Controls.Add(radioButton_AllTypes);
            groupBox_Catalog.Location = new Point(8, 36);
            groupBox_Catalog.Name = "groupBox_Catalog";
            groupBox_Catalog.Size = new Size(364, 66);
            groupBox_Catalog.TabIndex = 2;
            groupBox_Catalog.Text = "Catalog";

            listBox_SO_Results.Font = new Font(FontFamily.GenericMonospace, 8.25F);
            listBox_SO_Results.Location = new Point(8, 108);
            listBox_SO_Results.Name = "listBox_SO_Results";
            listBox_SO_Results.Size = new Size(364, 186);
            listBox_SO_Results.TabIndex = 3;
            listBox_SO_Results.DoubleClick += new EventHandler(button_SO_Take_Click);

            button_SO_Take.FlatStyle = FlatStyle.Flat;
            button_SO_Take.Location = new Point(294, 300);
            button_SO_Take.Name = "button_SO_Take";
            button_SO_Take.Size = new Size(78, 24);
            button_SO_Take.TabIndex = 4;
            button_SO_Take.Text = "Take";
            button_SO_Take.Click += new EventHandler(button_SO_Take_Click);

            AcceptButton = button_SO_Search;
            ClientSize = new Size(380, 332);
            Controls.Add(textBox_SO_Name);
            Controls.Add(button_SO_Search);
            Controls.Add(groupBox_Catalog);
            Controls.Add(listBox_SO_Results);
            Controls.Add(button_SO_Take);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SearchForm";
            ShowInTaskbar = false;
            Text = "Search object";
            FormClosing += new FormClosingEventHandler(SearchForm_FormClosing);
            groupBox_Catalog.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Lists the objects of the chosen catalog whose name holds the text, ignoring case and
        /// spaces ("m 42" finds M42, "ngc7000" finds NGC 7000; no text lists the whole catalog).
        /// </summary>
        private void button_SO_Search_Click(object sender, EventArgs e)
        {
            // With ra from 0 to 24 and dec from −90 to +90, every loaded object passes GetObjects'
            // bounds, and each is added at most once.
            AJTDefs.objectSearchRegion sky = new AJTDefs.objectSearchRegion();
            sky.raLow = 0;
            sky.raHigh = 24;
            sky.decLow = -90;
            sky.decHigh = 90;
            List<objectElement> all = objectCatalog.GetObjects(sky);
            string name = Simplify(textBox_SO_Name.Text);
            AJTDefs.catalogs catalog = radioButton_Messier.Checked ? AJTDefs.catalogs.ME :
                radioButton_NGC.Checked ? AJTDefs.catalogs.NG :
                radioButton_IC.Checked ? AJTDefs.catalogs.IC :
                radioButton_Star.Checked ? AJTDefs.catalogs.ST : AJTDefs.catalogs.All;

            // Both are cleared and filled together so their indexes keep matching.
            results.Clear();
            listBox_SO_Results.Items.Clear();
            foreach (objectElement oe in all)
            {
                if ((catalog == AJTDefs.catalogs.All || oe.catalog == catalog) && Simplify(oe.name).Contains(name))
                {
                    results.Add(oe);
                    listBox_SO_Results.Items.Add(oe.name.PadRight(15) + Sexagesimal(oe.ra, "", "h").PadRight(12) +
                        Sexagesimal(oe.dec, "+", "°").PadRight(14) + oe.type);
                }
            }
            // This tests the unfiltered list: only an empty catalog gets the hint, while a search
            // with no matches leaves the list empty.
            if (all.Count == 0)
            {
                listBox_SO_Results.Items.Add("No catalog loaded (Load Catalog)");
            }
        }

        /// <summary>
        /// Hands the chosen object to the form (double click or Take).
        /// </summary>
        private void button_SO_Take_Click(object sender, EventArgs e)
        {
            int i = listBox_SO_Results.SelectedIndex;

            // Rejects −1 (no selection) and the hint line, which has no entry in results.
            if (i >= 0 && i < results.Count)
            {
                mainForm.setSearchObject(results[i]);
            }
        }

        private void SearchForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as the application exiting, are let through so the form
            // can really close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// Rounds to whole seconds, so that 5h 35m 17s shows as written in the catalog (HelperClass
        /// truncates, and shows it as 16s).
        /// </summary>
        private static string Sexagesimal(double value, string positiveSign, string unit)
        {
            // Example: 5.588h × 3600 = 20116.8, which rounds to 20117 s, shown as 5h 35m 17s. The
            // sign comes from the value itself, so −0.8233° gives −0° 49m 24s.
            int seconds = (int)Math.Round(Math.Abs(value) * 3600);

            return (value < 0 ? "-" : positiveSign) + seconds / 3600 + unit + " " + seconds / 60 % 60 + "m " + seconds % 60 + "s";
        }

        private static string Simplify(string name)
        {
            // Applied to both the query and each name, so the two are compared in the same form.
            return name.Replace(" ", "").ToUpperInvariant();
        }
    }
}
