using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using EDSDKDefs;
using Cameratypes = AJTDefinitions.AJTDefs.Cameratypes;

namespace GalvaNix
{
    /// <summary>
    /// One row of the sequence table: the frame type (Light, Dark, Flat or Bias), the number of
    /// shots, the camera values, the bulb seconds and the pause in seconds after each shot.
    /// </summary>
    public struct SequenceEntry
    {
        public string Type;
        public int Shots;
        public string Tv;
        public int TvBulb;
        public string Av;
        public string Iso;
        public int Pause;
    }

    /// <summary>
    /// The counters of a sequence shown on the Sequence tab, times in whole seconds. The form
    /// fills them from the table before a start (all rounds together) and counts the remaining
    /// ones down while the sequence runs; elapsed is overall less remaining.
    /// </summary>
    public struct SequenceInfo
    {
        /// <summary>
        /// Type of the entry being shot, so that a change of type between entries can be asked
        /// for.
        /// </summary>
        public string actualEntryType;
        public int PhotosRemaining;
        /// <summary>
        /// Exposure time of all shots (label_ExpTime_*).
        /// </summary>
        public int ExpTimeOverall;
        public int ExpTimeRemaining;
        /// <summary>
        /// Estimated duration of the whole sequence with pauses, saving and noise reduction
        /// (label_SeqTime_*).
        /// </summary>
        public int SeqTimeOverall;
        public int SeqTimeRemaining;
    }

    /// <summary>
    /// Keeps the sequence table in the Sequence tab's grid: builds its columns, adds and deletes
    /// rows, loads and saves them as XML, checks them against the values the camera offers in its
    /// mode, and hands the rows one after another to the running sequence, showing the status and
    /// the shots taken of the row being shot.
    /// </summary>
    public class Sequencer
    {
        // The column names are the form's header constants: the form looks columns up by them.
        private const string TYPEHEADER = "Type";
        private const string SHOTSHEADER = "Shots";
        private const string TVHEADER = "Tv";
        private const string BULBHEADER = "Seconds";
        private const string AVHEADER = "Av";
        private const string ISOHEADER = "ISO";
        private const string PAUSEHEADER = "Pause";
        private const string SHOTSTAKENHEADER = "Shots taken";
        private const string STATUSHEADER = "Status";

        /// <summary>
        /// The columns a file keeps, in the order of addRow's arguments.
        /// </summary>
        private static readonly string[] SAVEDHEADERS = { TYPEHEADER, SHOTSHEADER, TVHEADER, BULBHEADER, AVHEADER, ISOHEADER, PAUSEHEADER };
        private static readonly string[] TYPES = { "Light", "Dark", "Flat", "Bias" };

        private const string ROOT = "Sequence";
        private const string NAME = "Name";
        private const string STARTTIME = "StartTime";
        private const string ROUNDS = "Rounds";
        private const string DELAY = "Delay";
        private const string ENTRY = "Entry";

        private const string BULBTV = "Bulb";
        /// <summary>
        /// The form's mode while no camera is connected: the values are then not checked.
        /// </summary>
        private const uint NOCAMERA = uint.MaxValue;

        /// <summary>
        /// Set to Canon_350D for the bodies without live view; written to the information file.
        /// </summary>
        public Cameratypes camType = Cameratypes.Canon_unknown;

        private AstroToolsForm form;
        private AJTDataGridView grid;
        private string tableName = "";
        private string rootFolder = "";
        private uint mode = NOCAMERA;
        private string[] tvValues;
        private string[] avValues;
        private string[] isoValues;
        private uint noiseReduction;
        /// <summary>
        /// Row of the entry last handed out by getNextSequenceEntry, -1 before the first.
        /// </summary>
        private int actualEntry = -1;

        public Sequencer(AstroToolsForm form)
        {
            this.form = form;
        }

        /// <summary>
        /// Number of rows (entries) of the table.
        /// </summary>
        public int Count
        {
            get { return grid.Rows.Count; }
        }

        /// <summary>
        /// Keeps the folder browser's root folder (a special folder name such as "Desktop", or a
        /// path); file names without a folder are taken from there.
        /// </summary>
        public void SetRootFolder(string folder)
        {
            Environment.SpecialFolder special;
            if (Enum.TryParse(folder, out special))
                rootFolder = Environment.GetFolderPath(special);
            else
                rootFolder = folder;
        }

        /// <summary>
        /// Takes the grid that shows the table and lays out its columns; sorting is off, since the
        /// order of the rows is the order of the sequence.
        /// </summary>
        public void SetDataGridView(ref AJTDataGridView dataGridView)
        {
            grid = dataGridView;
            grid.Columns.Clear();
            addColumn(new DataGridViewComboBoxColumn(), TYPEHEADER, false);
            ((DataGridViewComboBoxColumn)grid.Columns[TYPEHEADER]).Items.AddRange(TYPES);
            addColumn(new DataGridViewTextBoxColumn(), SHOTSHEADER, false);
            addColumn(new DataGridViewComboBoxColumn(), TVHEADER, false);
            addColumn(new DataGridViewTextBoxColumn(), BULBHEADER, false);
            addColumn(new DataGridViewComboBoxColumn(), AVHEADER, false);
            addColumn(new DataGridViewComboBoxColumn(), ISOHEADER, false);
            addColumn(new DataGridViewTextBoxColumn(), PAUSEHEADER, false);
            addColumn(new DataGridViewTextBoxColumn(), SHOTSTAKENHEADER, true);
            addColumn(new DataGridViewTextBoxColumn(), STATUSHEADER, true);
            grid.Columns[SHOTSTAKENHEADER].FillWeight = 130;
            grid.Columns[STATUSHEADER].FillWeight = 200;
        }

        private void addColumn(DataGridViewColumn column, string header, bool readOnly)
        {
            column.Name = header;
            column.HeaderText = header;
            column.ReadOnly = readOnly;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            if (column is DataGridViewComboBoxColumn)
            {
                ((DataGridViewComboBoxColumn)column).FlatStyle = FlatStyle.Flat;
            }
            grid.Columns.Add(column);
        }

        /// <summary>
        /// Empties the table for a new sequence of that name.
        /// </summary>
        public void GetNewSequenceTable(string name)
        {
            tableName = name;
            grid.Rows.Clear();
            actualEntry = -1;
        }

        /// <summary>
        /// Adds a row at the end and returns the new row count. Values missing from the camera's
        /// lists are still shown (Check_Sequence marks them).
        /// </summary>
        public int addRow(string type, string shots, string tv, string tvBulb, string av, string iso, string pause)
        {
            addItem(TYPEHEADER, type);
            addItem(TVHEADER, tv);
            addItem(AVHEADER, av);
            addItem(ISOHEADER, iso);
            grid.Rows.Add(type, shots, tv, tvBulb, av, iso, pause, "", "");
            return grid.Rows.Count;
        }

        public int addRow(SequenceEntry entry)
        {
            return addRow(entry.Type, entry.Shots.ToString(), entry.Tv, entry.TvBulb.ToString(), entry.Av, entry.Iso, entry.Pause.ToString());
        }

        /// <summary>
        /// The row at that index; a number that is not a whole number reads as 0.
        /// </summary>
        public SequenceEntry getRow(int index)
        {
            DataGridViewCellCollection cells = grid.Rows[index].Cells;
            SequenceEntry entry = new SequenceEntry();
            entry.Type = Convert.ToString(cells[TYPEHEADER].Value);
            int.TryParse(Convert.ToString(cells[SHOTSHEADER].Value), out entry.Shots);
            entry.Tv = Convert.ToString(cells[TVHEADER].Value);
            int.TryParse(Convert.ToString(cells[BULBHEADER].Value), out entry.TvBulb);
            entry.Av = Convert.ToString(cells[AVHEADER].Value);
            entry.Iso = Convert.ToString(cells[ISOHEADER].Value);
            int.TryParse(Convert.ToString(cells[PAUSEHEADER].Value), out entry.Pause);
            return entry;
        }

        /// <summary>
        /// Deletes the selected row (the last one when none is selected) and returns the number of
        /// rows left.
        /// </summary>
        public int delRow()
        {
            int index = (grid.CurrentCell != null) ? grid.CurrentCell.RowIndex : grid.Rows.Count - 1;
            grid.Rows.RemoveAt(index);
            return grid.Rows.Count;
        }

        /// <summary>
        /// Starts a round: the next getNextSequenceEntry returns the first row. Returns the number
        /// of entries of the round.
        /// </summary>
        public int startSequence(uint noiseReduction)
        {
            this.noiseReduction = noiseReduction;
            actualEntry = -1;
            return grid.Rows.Count;
        }

        /// <summary>
        /// The next row of the round, which becomes the actual entry; past the last row an entry
        /// with no shots.
        /// </summary>
        public SequenceEntry getNextSequenceEntry()
        {
            actualEntry++;
            if (actualEntry < grid.Rows.Count)
                return getRow(actualEntry);
            return new SequenceEntry();
        }

        /// <summary>
        /// Shows the status of the actual entry in that colour.
        /// </summary>
        public void setStatusActualEntry(string status, Color color)
        {
            onGridThread(delegate
            {
                DataGridViewCell cell = actualCell(STATUSHEADER);
                if (cell != null)
                {
                    cell.Value = status;
                    cell.Style.ForeColor = color;
                }
            });
        }

        /// <summary>
        /// Counts one more shot taken of the actual entry (over all rounds) and shows the count
        /// followed by the text.
        /// </summary>
        public void setTakenPhotosActualEntry(string text)
        {
            onGridThread(delegate
            {
                DataGridViewCell cell = actualCell(SHOTSTAKENHEADER);
                if (cell != null)
                {
                    int taken = (cell.Tag is int) ? (int)cell.Tag + 1 : 1;
                    cell.Tag = taken;
                    cell.Value = taken.ToString() + text;
                }
            });
        }

        /// <summary>
        /// The actual entry's cell of that column, null while there is none.
        /// </summary>
        private DataGridViewCell actualCell(string header)
        {
            if (actualEntry >= 0 && actualEntry < grid.Rows.Count)
                return grid.Rows[actualEntry].Cells[header];
            return null;
        }

        public void clearStatusColumn()
        {
            onGridThread(delegate
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells[STATUSHEADER].Value = "";
                    row.Cells[STATUSHEADER].Style.ForeColor = Color.Empty;
                }
            });
        }

        public void clearShotsTakenColumn()
        {
            onGridThread(delegate
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells[SHOTSTAKENHEADER].Value = "";
                    row.Cells[SHOTSTAKENHEADER].Tag = null;
                }
            });
        }

        /// <summary>
        /// The sequence's timer handlers run on other threads than the grid's.
        /// </summary>
        private void onGridThread(MethodInvoker action)
        {
            if (form.InvokeRequired)
                form.Invoke(action);
            else
                action();
        }

        /// <summary>
        /// Checks the table with the mode and lists last given (after loading a file).
        /// </summary>
        public bool Check_Sequence()
        {
            return Check_Sequence(mode, tvValues, avValues);
        }

        /// <summary>
        /// Checks every row and shows what is wrong in its status; returns true when the table
        /// cannot be run. Refused: a type other than Light, Dark, Flat and Bias, shots below 1, a
        /// pause that is not a whole number of seconds, bulb seconds below 1 for a bulb entry
        /// (bulb mode, or Tv "Bulb") while the Seconds column is in use, and a Tv, Av or ISO the
        /// camera does not offer, for each of the Tv and Av columns that the mode uses. Values are
        /// not compared while no camera is connected.
        /// </summary>
        public bool Check_Sequence(uint mode, string[] tv, string[] av)
        {
            this.mode = mode;
            tvValues = tv;
            avValues = av;
            bool invalid = false;
            foreach (DataGridViewRow row in grid.Rows)
            {
                SequenceEntry entry = getRow(row.Index);
                string errors = "";

                if (Array.IndexOf(TYPES, entry.Type) < 0)
                    errors += ", " + TYPEHEADER;
                if (!wholeNumber(row, SHOTSHEADER, 1))
                    errors += ", " + SHOTSHEADER;
                if ((mode == (uint)AEModeDefs.Bulb || entry.Tv == BULBTV) && !grid.Columns[BULBHEADER].ReadOnly
                    && !wholeNumber(row, BULBHEADER, 1))
                    errors += ", " + BULBHEADER;
                if (notOffered(TVHEADER, tvValues, entry.Tv))
                    errors += ", " + TVHEADER + " " + entry.Tv;
                if (notOffered(AVHEADER, avValues, entry.Av))
                    errors += ", " + AVHEADER + " " + entry.Av;
                if (notOffered(ISOHEADER, isoValues, entry.Iso))
                    errors += ", " + ISOHEADER + " " + entry.Iso;
                if (!wholeNumber(row, PAUSEHEADER, 0))
                    errors += ", " + PAUSEHEADER;

                if (errors != "")
                {
                    row.Cells[STATUSHEADER].Value = "invalid " + errors.Substring(2);
                    row.Cells[STATUSHEADER].Style.ForeColor = Color.Yellow;
                    invalid = true;
                }
                else
                {
                    row.Cells[STATUSHEADER].Value = "";
                    row.Cells[STATUSHEADER].Style.ForeColor = Color.Empty;
                }
            }
            return invalid;
        }

        private bool wholeNumber(DataGridViewRow row, string header, int least)
        {
            int number;
            return int.TryParse(Convert.ToString(row.Cells[header].Value), out number) && number >= least;
        }

        /// <summary>
        /// A value counts only in a column the mode uses, and only against the list of a
        /// connected camera.
        /// </summary>
        private bool notOffered(string header, string[] values, string value)
        {
            return mode != NOCAMERA && values != null && !grid.Columns[header].ReadOnly && Array.IndexOf(values, value) < 0;
        }

        /// <summary>
        /// The Tv column is editable and offers the camera's Tv values.
        /// </summary>
        public void enable_TVColumn(uint mode, string[] tv)
        {
            setColumn(TVHEADER, mode, tv, true);
        }

        /// <summary>
        /// The Tv column is not used in this mode: it is shown greyed and cannot be edited.
        /// </summary>
        public void disable_TVColumn(uint mode, string[] tv)
        {
            setColumn(TVHEADER, mode, tv, false);
        }

        public void enable_AVColumn(uint mode, string[] av)
        {
            setColumn(AVHEADER, mode, av, true);
        }

        public void disable_AVColumn(uint mode, string[] av)
        {
            setColumn(AVHEADER, mode, av, false);
        }

        /// <summary>
        /// The Seconds column (bulb exposure) is used, in bulb and manual mode.
        /// </summary>
        public void enable_TVBulbColumn()
        {
            setEditable(BULBHEADER, true);
        }

        public void disable_TVBulbColumn()
        {
            setEditable(BULBHEADER, false);
        }

        private void setColumn(string header, uint mode, string[] values, bool editable)
        {
            this.mode = mode;
            if (values != null)
            {
                if (header == TVHEADER)
                    tvValues = values;
                else
                    avValues = values;
                setItems(header, values);
            }
            setEditable(header, editable);
        }

        private void setEditable(string header, bool editable)
        {
            grid.Columns[header].ReadOnly = !editable;
            grid.Columns[header].DefaultCellStyle.ForeColor = editable ? Color.Empty : Color.Gray;
        }

        /// <summary>
        /// The Tv values the camera offers, for the Tv column and the check.
        /// </summary>
        public void SetTVValues(ref string[] tv)
        {
            tvValues = tv;
            setItems(TVHEADER, tv);
        }

        public void SetAVValues(ref string[] av)
        {
            avValues = av;
            setItems(AVHEADER, av);
        }

        public void SetISOValues(ref string[] iso)
        {
            isoValues = iso;
            setItems(ISOHEADER, iso);
        }

        /// <summary>
        /// The ISO values the camera offers in that mode.
        /// </summary>
        public void set_ISONames(uint mode, string[] iso)
        {
            this.mode = mode;
            SetISOValues(ref iso);
        }

        /// <summary>
        /// The column offers the camera's values, and keeps those of the rows that the camera
        /// lacks, so they can still be shown.
        /// </summary>
        private void setItems(string header, string[] values)
        {
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)grid.Columns[header];
            column.Items.Clear();
            column.Items.AddRange(values);
            foreach (DataGridViewRow row in grid.Rows)
                addItem(header, Convert.ToString(row.Cells[header].Value));
        }

        private void addItem(string header, string value)
        {
            DataGridViewComboBoxColumn column = (DataGridViewComboBoxColumn)grid.Columns[header];
            if (value != null && !column.Items.Contains(value))
                column.Items.Add(value);
        }

        private string fullPath(string file)
        {
            return Path.Combine(rootFolder, file);
        }

        /// <summary>
        /// Saves the table as XML, e.g.
        /// &lt;Sequence Name="Bulb Sequence"&gt;&lt;StartTime&gt;2024-03-03T21:05:00&lt;/StartTime&gt;
        /// &lt;Rounds&gt;2&lt;/Rounds&gt;&lt;Delay&gt;0&lt;/Delay&gt;
        /// &lt;Entry Type="Light" Shots="3" Tv="Bulb" Seconds="300" Av="4.5" ISO="800" Pause="20" /&gt;
        /// &lt;/Sequence&gt;; a DateTime of 0001-01-01 stands for no start time.
        /// </summary>
        public void SaveSequenceTable(string file, DateTime startTime, int rounds, int delay)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement(ROOT);
            root.SetAttribute(NAME, tableName);
            doc.AppendChild(root);
            root.AppendChild(doc.CreateElement(STARTTIME)).InnerText = XmlConvert.ToString(startTime, XmlDateTimeSerializationMode.RoundtripKind);
            root.AppendChild(doc.CreateElement(ROUNDS)).InnerText = rounds.ToString();
            root.AppendChild(doc.CreateElement(DELAY)).InnerText = delay.ToString();
            foreach (DataGridViewRow row in grid.Rows)
            {
                XmlElement entry = doc.CreateElement(ENTRY);
                foreach (string header in SAVEDHEADERS)
                    entry.SetAttribute(header, Convert.ToString(row.Cells[header].Value));
                root.AppendChild(entry);
            }
            doc.Save(fullPath(file));
        }

        /// <summary>
        /// Loads a table saved by SaveSequenceTable and returns its row count; 0 for an XML file
        /// that is no sequence or has no entry, which leaves the table as it was. A missing start
        /// time gives the default DateTime, missing rounds 1 and a missing delay 0. A file that
        /// is not XML or holds a number that is not one throws.
        /// </summary>
        public int LoadSequenceTable(string file, out DateTime startTime, out int rounds, out int delay)
        {
            startTime = new DateTime();
            rounds = 1;
            delay = 0;

            XmlDocument doc = new XmlDocument();
            doc.Load(fullPath(file));
            XmlElement root = doc.DocumentElement;
            XmlNodeList entries = root.SelectNodes(ENTRY);
            if (root.Name != ROOT || entries.Count == 0)
                return 0;

            if (root[STARTTIME] != null && root[STARTTIME].InnerText != "")
                startTime = XmlConvert.ToDateTime(root[STARTTIME].InnerText, XmlDateTimeSerializationMode.RoundtripKind);
            if (root[ROUNDS] != null)
                rounds = XmlConvert.ToInt32(root[ROUNDS].InnerText);
            if (root[DELAY] != null)
                delay = XmlConvert.ToInt32(root[DELAY].InnerText);

            GetNewSequenceTable(root.GetAttribute(NAME));
            foreach (XmlElement entry in entries)
            {
                addRow(entry.GetAttribute(TYPEHEADER), entry.GetAttribute(SHOTSHEADER), entry.GetAttribute(TVHEADER),
                    entry.GetAttribute(BULBHEADER), entry.GetAttribute(AVHEADER), entry.GetAttribute(ISOHEADER),
                    entry.GetAttribute(PAUSEHEADER));
            }
            return grid.Rows.Count;
        }

        /// <summary>
        /// Writes the sequence into the information file: its name, the camera type when known,
        /// the camera's noise reduction at the start, and one line per entry.
        /// </summary>
        public void WriteSEQToFile(StreamWriter file)
        {
            file.WriteLine("Sequence: " + tableName);
            if (camType != Cameratypes.Canon_unknown)
                file.WriteLine("Camera type: " + camType);
            file.WriteLine("Noise reduction: " + ((noiseReduction > 0) ? "on" : "off"));
            foreach (DataGridViewRow row in grid.Rows)
            {
                string line = (row.Index + 1).ToString() + ".";
                foreach (string header in SAVEDHEADERS)
                    line += " " + header + ": " + Convert.ToString(row.Cells[header].Value) + ",";
                file.WriteLine(line.TrimEnd(','));
            }
        }
    }
}
