/*
 * Reads image metadata in two ways. One way reads it in-process from a loaded System.Drawing image
 * into a single-row DataTable keyed by property id. The other runs exiftool.exe as a child process
 * and returns its standard output as text. Both exiftool methods run the tool synchronously with
 * no window and return an empty string if starting the process or reading its output throws.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Data;
using System.Diagnostics;

namespace ExifExtraction
{
    public class Exif
    {

        private const string PICINFO = "exiftool -canon ";
        private const string TEMPINFO = "exiftool -CAMERATEMPERATURE ";

        private DataTable exifTable;

        public void readExif(System.Drawing.Image imgLoaded)
        {
            // A new table is built on every call, so values from a previously read image are
            // dropped.
            exifTable = new DataTable();
            DataRow dr = exifTable.NewRow();
            exifTable.Rows.Add(dr);
            if (imgLoaded.PropertyItems != null)
            {
                foreach (System.Drawing.Imaging.PropertyItem p in imgLoaded.PropertyItems)
                {
                    // Each property id becomes a column name in the single row. The raw value
                    // bytes are decoded with the system default encoding, so numeric values come
                    // out as characters rather than numbers.
                    exifTable.Columns.Add(p.Id.ToString());
                    exifTable.Rows[0][p.Id.ToString()] = Encoding.Default.GetString(p.Value);
                }
            }
        }
        public String getTemp(String file)
        {
            Process procExiftool = new Process();
            string output;
            try
            {
                procExiftool.StartInfo.FileName = "exiftool.exe";
                // Quotes are stripped from the path before it is wrapped in quotes, so spaces stay
                // inside one argument and the name cannot close the argument early. A null path
                // becomes an empty quoted argument.
                procExiftool.StartInfo.Arguments = "-CAMERATEMPERATURE -b \"" + (file ?? "").Replace("\"", "") + "\"";
                procExiftool.StartInfo.UseShellExecute = false;
                procExiftool.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                procExiftool.StartInfo.CreateNoWindow = true;
                procExiftool.StartInfo.RedirectStandardOutput = true;
            
            procExiftool.Start();
            // The output is read to the end before waiting for exit, so the child cannot block on
            // a full output pipe while this thread waits.
            output = procExiftool.StandardOutput.ReadToEnd();
            procExiftool.WaitForExit();
            }
            catch (Exception ex)
            {
                return "";
            }
            return output;
        }
        public String getFileInfo(String file)
        {
            Process procExiftool = new Process();
            string output;
            try
            {
                procExiftool.StartInfo.FileName = "exiftool.exe";
                // No tag options are passed, so exiftool prints its default listing for the file.
                procExiftool.StartInfo.Arguments = "\"" + (file ?? "").Replace("\"", "") + "\"";
                procExiftool.StartInfo.UseShellExecute = false;
                procExiftool.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                procExiftool.StartInfo.CreateNoWindow = true;
                procExiftool.StartInfo.RedirectStandardOutput = true;
            
            procExiftool.Start();
            output = procExiftool.StandardOutput.ReadToEnd();
            
            procExiftool.WaitForExit();
            }
            catch (Exception ex)
            {
                return "";
            }
            return output;
        }
    }
}
