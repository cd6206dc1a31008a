/*
 * Saves observer and equipment settings and focuser settings as one-row DataTables in XML files,
 * and reads them back. Save errors are shown in a message box and swallowed. Load errors are shown
 * and then rethrown. It also keeps a plain-text sequence log in infoFile. openInformationFile
 * creates the writer, WriteInformationToFile and WriteShotInfoToFile append to it, and
 * CloseInformationFile writes a footer and closes it. Every writer does nothing while infoFile is
 * null, so a failed open quietly turns logging off.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GalvaNix;

namespace MIRERO
{
    class GARRADOR_Informations
    {
        /// <summary>
        /// Column names serve both when writing the XML and as lookup keys when loading. Renaming
        /// one stops files written with the old name from loading.
        /// </summary>
        private const string TELESCOPE   = "Telescope";
        private const string DIAMETER    = "Diameter";
        private const string FOCALLENGTH = "Focal Length";
        private const string FILTER      = "Filter";
        private const string PHOTOGRAPH  = "Photograph";
        private const string SITE        = "Site";

        /// <summary>
        /// Focuser column names. The load and save methods pair each one with the struct field of
        /// the same position in code, by name rather than by column order.
        /// </summary>
        private const string FOCUSER     = "Focuser";
        private const string SETMODE     = "SettingMode";
        private const string MOTORDIRECTION = "MotorDirection";
        private const string RRR         = "RRR";
        private const string RR          = "RR";
        private const string R           = "R";
        private const string LLL         =  "LLL";
        private const string LL          =  "LL";
        private const string L           =  "L";
        private const string P1          = "P1";
        private const string P2          = "P2";
        private const string P3          = "P3";
        private const string P4          = "P4";
        private const string P5          = "P5";
        private const string P6          = "P6";

        /// <summary>
        /// The open sequence log, or null when no log is open or opening failed. Each log method
        /// checks it before writing.
        /// </summary>
        private System.IO.StreamWriter infoFile;

        /// <summary>
        /// Diameter and focal length are declared as int columns. The load side turns them back
        /// into int with Convert.ToInt32, which accepts either an int or its string form.
        /// </summary>
        public void SaveInformationDataSet(string pathFilename, GARRADOR_InformationStruct infos)
        {
            DataTable dt = new DataTable("GALVANIX INFORMATIONS");

            dt.Columns.Add(TELESCOPE, typeof(string));
            dt.Columns.Add(DIAMETER, typeof(int));
            dt.Columns.Add(FOCALLENGTH, typeof(int));
            dt.Columns.Add(FILTER, typeof(string));
            dt.Columns.Add(PHOTOGRAPH, typeof(string));
            dt.Columns.Add(SITE, typeof(string));

            DataRow newRow = dt.NewRow();

            newRow[TELESCOPE]   = infos.Telescope;
            newRow[DIAMETER]    = infos.Diameter;
            newRow[FOCALLENGTH] = infos.FocalLength;
            newRow[FILTER]      = infos.Filter;
            newRow[PHOTOGRAPH]  = infos.Photograph;
            newRow[SITE]        = infos.Site;

            dt.Rows.Add(newRow);

            try
            {
                // On failure the exception text is shown and the method returns normally, so the
                // caller gets no sign that the file was not written.
                dt.WriteXml(pathFilename);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Only the first row of the first table is read. A missing file, table, row or column, or
        /// a number that cannot be parsed, raises an exception that is shown and then rethrown.
        /// Only these six members are filled. Others such as Version, RA or DEC keep whatever the
        /// new instance holds.
        /// </summary>
        public GARRADOR_InformationStruct LoadInformationDataSet(string pathFilename)
        {
            DataSet ds = new DataSet();
            DataTable dt;
            GARRADOR_InformationStruct info = new GARRADOR_InformationStruct();

            try
            {
                ds.ReadXml(pathFilename);
                dt = ds.Tables[0];
                info.Telescope      = dt.Rows[0][TELESCOPE].ToString();
                info.Diameter       = Convert.ToInt32(dt.Rows[0][DIAMETER]);
                info.FocalLength    = Convert.ToInt32(dt.Rows[0][FOCALLENGTH]);
                info.Filter         = dt.Rows[0][FILTER].ToString();
                info.Photograph     = dt.Rows[0][PHOTOGRAPH].ToString();
                info.Site           = dt.Rows[0][SITE].ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                throw e;
            }

            return info;
        }

 
        public void openInformationFile(string path,string prefix)
        {
            try
            {
                // Example: path "C:\Seq" and prefix "M31" give
                // "C:\Seq\M31_SequenceInformation.txt". An existing file of that name is
                // overwritten.
                infoFile = new StreamWriter(path + @"\" + prefix + "_SequenceInformation.txt");
            }
            catch
            {
                // Any failure leaves the log disabled rather than throwing, so the sequence can
                // still run without a log.
                infoFile = null;
            }
        }

        /// <summary>
        /// Writes the header block for one sequence, with the date taken from the current clock as
        /// yyyy-MM-dd. The sequence details come from seq.WriteSEQToFile, which writes into the
        /// same writer. Nothing is written unless openInformationFile succeeded first.
        /// </summary>
        public void WriteInformationToFile(GARRADOR_InformationStruct info,Sequencer seq)
        {
            if (! (infoFile == null))
            {
                infoFile.WriteLine("GalvaNix for EOS " + info.Version);
                infoFile.WriteLine("---------------------");
                infoFile.WriteLine("");
                infoFile.WriteLine("Date: " + DateTime.Now.ToString("yyyy-MM-dd"));
                infoFile.WriteLine("");
                infoFile.WriteLine("Photographer: " + info.Photograph);
                infoFile.WriteLine("Site: " + info.Site);
                infoFile.WriteLine("");
                infoFile.WriteLine("Telescope: " + info.Telescope);
                infoFile.WriteLine("Diameter: " + info.Diameter.ToString());
                infoFile.WriteLine("Focal Length: " + info.FocalLength.ToString());
                infoFile.WriteLine("");
                infoFile.WriteLine("RA: " + info.RA);
                infoFile.WriteLine("Dec: " + info.DEC);
                infoFile.WriteLine("");
                infoFile.WriteLine("Field of View:");
                infoFile.WriteLine("x: " + info.FovX);
                infoFile.WriteLine("y: " + info.FovY);
                infoFile.WriteLine("Pixelresolution: " + info.Pixelresolution);
                infoFile.WriteLine("");
                infoFile.WriteLine("Dithering active: " + info.Dithering);
                infoFile.WriteLine("");
                infoFile.WriteLine("Rotation angle: " + info.Rotation);
                infoFile.WriteLine("");
                seq.WriteSEQToFile(infoFile);
                infoFile.WriteLine("");
            }

        }

        /// <summary>
        /// Closing flushes the buffered text. Resetting infoFile to null makes later writes no-ops
        /// and a second close harmless.
        /// </summary>
        public void CloseInformationFile()
        {
            if (!(infoFile == null))
            {
                infoFile.WriteLine("");
                infoFile.WriteLine("---------------------");
                infoFile.WriteLine("End of File");
                infoFile.Close();
                infoFile = null;
            }
            
        }

        /// <summary>
        /// Writes two lines per shot: the photo name, then an indented summary built from the given
        /// strings as they are.
        /// </summary>
        public void WriteShotInfoToFile(string photo, string date, string time, string Tv, string Av, string ISO, string Temp)
        {
            if (!(infoFile == null))
            {
                infoFile.WriteLine(photo);
                infoFile.WriteLine("   Timestamp: " + date + " " + time + ", TV: " + Tv + ", AV: " + Av + ", ISO: " + ISO + ", Temp: " + Temp);
            }
        }



        /// <summary>
        /// Same one-row pattern as SaveInformationDataSet, with every value except the focuser name
        /// stored as an int column.
        /// </summary>
        public void SaveFocuserInformationDataSet(string pathFilename, GARRADOR_InformationStructFocuser infos)
        {
            DataTable dt = new DataTable("GALVANIX_FOCUSER_SETTINGS");

            dt.Columns.Add(FOCUSER, typeof(string));
            dt.Columns.Add(SETMODE, typeof(int));
            dt.Columns.Add(MOTORDIRECTION, typeof(int));
            dt.Columns.Add(RRR, typeof(int));
            dt.Columns.Add(RR, typeof(int));
            dt.Columns.Add(R, typeof(int));
            dt.Columns.Add(LLL, typeof(int));
            dt.Columns.Add(LL, typeof(int));
            dt.Columns.Add(L, typeof(int));
            dt.Columns.Add(P1, typeof(int));
            dt.Columns.Add(P2, typeof(int));
            dt.Columns.Add(P3, typeof(int));
            dt.Columns.Add(P4, typeof(int));
            dt.Columns.Add(P5, typeof(int));
            dt.Columns.Add(P6, typeof(int));

            DataRow newRow = dt.NewRow();

            // Values are assigned by column name, so this order need not match the order in which
            // the columns were added.
            newRow[FOCUSER] = infos.focuser;
            newRow[SETMODE] = infos.settingsmode;
            newRow[MOTORDIRECTION] = infos.motorDirection;
            newRow[LLL] = infos.leftleftleft;
            newRow[LL] = infos.leftleft;
            newRow[L] = infos.left;
            newRow[RRR] = infos.rightrightright;
            newRow[RR] = infos.rightright;
            newRow[R] = infos.right;
            newRow[P1] = infos.p1;
            newRow[P2] = infos.p2;
            newRow[P3] = infos.p3;
            newRow[P4] = infos.p4;
            newRow[P5] = infos.p5;
            newRow[P6] = infos.p6;

            dt.Rows.Add(newRow);

            // As with the general settings, a write error is only displayed and never reaches the
            // caller.
            try
            {
                dt.WriteXml(pathFilename);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Every column must be present and convertible to an integer. Otherwise the error is shown
        /// and rethrown, and no partly filled result is returned.
        /// </summary>
        public GARRADOR_InformationStructFocuser LoadFocuserInformationDataSet(string pathFilename)
        {
            DataSet ds = new DataSet();
            DataTable dt;
            GARRADOR_InformationStructFocuser info = new GARRADOR_InformationStructFocuser();


            try
            {
                ds.ReadXml(pathFilename);
                dt = ds.Tables[0];
                info.focuser = dt.Rows[0][FOCUSER].ToString();
                info.settingsmode = Convert.ToInt32(dt.Rows[0][SETMODE]);
                info.motorDirection = Convert.ToInt32(dt.Rows[0][MOTORDIRECTION]);
                info.rightrightright = Convert.ToInt32(dt.Rows[0][RRR]);
                info.rightright = Convert.ToInt32(dt.Rows[0][RR]);
                info.right = Convert.ToInt32(dt.Rows[0][R]);
                info.leftleftleft = Convert.ToInt32(dt.Rows[0][LLL]);
                info.leftleft = Convert.ToInt32(dt.Rows[0][LL]);
                info.left = Convert.ToInt32(dt.Rows[0][L]);
                info.p1 = Convert.ToInt32(dt.Rows[0][P1]);
                info.p2 = Convert.ToInt32(dt.Rows[0][P2]);
                info.p3 = Convert.ToInt32(dt.Rows[0][P3]);
                info.p4 = Convert.ToInt32(dt.Rows[0][P4]);
                info.p5 = Convert.ToInt32(dt.Rows[0][P5]);
                info.p6 = Convert.ToInt32(dt.Rows[0][P6]);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                throw e;
            }

            return info;
        }






    }
}
