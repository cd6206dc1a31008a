/*
 * Runs Astrometry.Net's solve-field through a bash executable on a background thread, then turns
 * its WCS output into RA and Dec, a pixel scale, a rotation angle and a flip flag. solve validates
 * paths and the image, stores the UI controls, loggers and options in fields, saves the image,
 * builds the command line and starts solvingThread, returning as soon as that thread starts.
 * solveprocess streams standard output into a separate log window through OutputHandler, updates
 * an elapsed-seconds label once per second, and then calls the stored ReadyHandler. readyHandler
 * reads the .solved, .wcs and, unless plots are off, -ngc.png files named after the photo in the
 * working directory, and fills the caller's structs. stopSolving kills the process and resets the
 * button and label. These methods share state through fields, so solve must run before the others.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Runtime;
using System.Drawing.Imaging;
using System.Threading;
using System.Drawing;

namespace Astrometry
{
    public class Astrometry
    {
        #region Members

        /// <summary>
        /// Coefficients of the WCS CD matrix. solve does not reset them, so a .wcs file lacking one
        /// of these lines keeps the value from an earlier solve.
        /// </summary>
        private double cd11;
        private double cd12;
        private double cd21;
        private double cd22;
        private bool solved;
        private double ra;
        private double dec;
        private double resolutionArcsec;
        private float rotation;
        private bool objectFound;
        private Thread solvingThread;
        private Process astrometryProcess;

        /// <summary>
        /// Returns false when a result file is missing, when the solver reports no solution, or on
        /// any exception; true when coordinates were extracted, even if the plot image can't be
        /// loaded.
        /// </summary>
        public bool readyHandler(ref AJTDefinitions.AscomInfos ascomInfos, ref AJTDefinitions.FieldOfView CamFOV, ref Bitmap img)
        {
            StreamReader datei2 = null;
            String StarDirection = String.Empty;
            String StarAxis = String.Empty;
            double angle = 0.0;
            try
            {
                dl.enableClose();
                dlAJT.Write(String.Format("Astrometry has finished. Needed {0} seconds to compute.", seconds));
                label.Visible = false;
                button.Text = "Solve";

                // check for correct return value
                String filename = workingDir + "/" + Path.GetFileNameWithoutExtension(photo) + ".solved";
                if (!File.Exists(filename))
                {
                    dl.Write("Error: File <" + filename + "> not found !");
                    return (false);
                }
                // Only the first byte is read: zero means the solver found no solution, and any
                // other value continues to the .wcs file.
                FileStream datei = File.Open(filename, FileMode.Open);
                byte[] retval = new byte[1];
                datei.Read(retval, 0, 1);
                datei.Close();
                if (retval[0] == 0)
                {
                    dl.Write("Photo was not solved by Astrometry.");
                    dlAJT.Write("Photo was not solved by Astrometry.");
                    return false;
                }

                // read .wcs file (coordinates of image)
                filename = workingDir + "/" + Path.GetFileNameWithoutExtension(photo) + ".wcs";
                if (!File.Exists(filename))
                {
                    dl.Write("Error: File <" + filename + "> not found !");
                    return (false);
                }
                datei2 = new StreamReader(filename);
                String line;
                //                                     WCS-super cam-canon
                // 640x424   CRVAL1 =      0.7182951053
                // 640x424   CRVAL2 =      40.10416786
                // 640x424   CD1_1  =   -.001280495594
                // 640x424   CD1_2  =   3.875456504e-06
                // 640x424   CD2_1  =  -3.574252612e-06
                // 640x424   CD2_2  =   -.001280736618
                //
                // 640x424   scale: 4.61318 arcsec/pixel

                bool isFlipped = false;
                // Every line is checked for every key, and the angle, direction and flip flag are
                // recomputed after each line, so their final values come from the last CD
                // coefficients read.
                while ((line = datei2.ReadLine()) != null)
                {
                    if (line.Contains(RAVAL.name))
                    {
                        // CRVAL1 is in degrees and is divided by 15 to get hours, e.g. 180 becomes
                        // 12.
                        ra = RAVAL.getValueAsDouble(line) / 15.0;
                        dl.Write("Extracted RA vom WCS-File: " + ra);
                    }
                    if (line.Contains(DECVAL.name))
                    {
                        dec = DECVAL.getValueAsDouble(line);
                        dl.Write("Extracted DEC vom WCS-File: " + dec);
                    }
                    if (line.Contains(ARCSECPIXEL.name))
                    {
                        // The solver's scale refers to the saved image, so dividing by ratio
                        // rescales it to the camera width, e.g. 4.61318 with ratio 8.1 gives about
                        // 0.57.
                        resolutionArcsec = ARCSECPIXEL.getValueAsDouble(line) / ratio;
                        dl.Write(String.Format("Extracted resolution vom WCS-File: {0} arcsec/pixel", resolutionArcsec));
                    }
                    if (line.Contains(CD11.name)) cd11 = CD11.getValueAsDouble(line);
                    if (line.Contains(CD12.name)) cd12 = CD12.getValueAsDouble(line);
                    if (line.Contains(CD21.name)) cd21 = CD21.getValueAsDouble(line);
                    if (line.Contains(CD22.name)) cd22 = CD22.getValueAsDouble(line);
                    // A non-negative determinant gives sign 1; a negative one, a mirrored axis,
                    // gives -1 before the angle is computed.
                    double det = det_cd();

                    int sign = 0;
                    if (det >= 0) sign = 1; else sign = -1;
                    double rot1 = sign * cd11 + cd22;
                    double rot2 = sign * cd21 - cd12;
                    // With the sample values above, det is positive, rot1 = -0.00256 and rot2 =
                    // -7.45e-6; atan2 gives about -179.83 degrees, negated 179.83, shifted by 180
                    // to -0.17.
                    angle = -Math.Atan2(rot2, rot1) * 180.0 / Math.PI;
                    if (angle >= 0) angle -= 180.0; else angle += 180.0;
                    angle = Math.Round(angle, 2);
                    dl.Write("Extracted rotation angle vom WCS-File: " + angle);

                    // With the sample values, |CD2_1| < |CD2_2| and CD2_2 < 0 give "Up", and CD1_1
                    // < 0 dominating gives axis "Right", a pair not listed as flipped.
                    if (Math.Abs(cd21) > Math.Abs(cd22) && cd21 >= 0) StarDirection = "Right";
                    if (Math.Abs(cd21) > Math.Abs(cd22) && cd21 < 0) StarDirection = "Left";
                    if (Math.Abs(cd21) < Math.Abs(cd22) && cd22 >= 0) StarDirection = "Down";
                    if (Math.Abs(cd21) < Math.Abs(cd22) && cd22 < 0) StarDirection = "Up";

                    if (Math.Abs(cd11) > Math.Abs(cd12) && cd11 > 0) StarAxis = "Left";
                    if (Math.Abs(cd11) > Math.Abs(cd12) && cd11 < 0) StarAxis = "Right";
                    if (Math.Abs(cd11) < Math.Abs(cd12) && cd12 > 0) StarAxis = "Down";
                    if (Math.Abs(cd11) < Math.Abs(cd12) && cd12 < 0) StarAxis = "Up";

                    if (StarDirection == "Up" && StarAxis == "Left") isFlipped = true;
                    if (StarDirection == "Down" && StarAxis == "Right") isFlipped = true;
                    if (StarDirection == "Left" && StarAxis == "Up") isFlipped = true;
                    if (StarDirection == "Right" && StarAxis == "Down") isFlipped = true;
                    dl.Write("Image flipped: " + isFlipped);
                }

                datei2.Close();
                // When epochNow was set, the J2000 solution is passed by reference to
                // CorrectPosition with 2000.0.
                if (epNow)
                {
                    Helper.HelperClass.CorrectPosition(2000.0, ref ra, ref dec);
                }
                ascomInfos.rightasc = ra;
                // The "###.##" format drops leading zeros, e.g. an RA of 0.0479 hours is shown as
                // ".05".
                ascomInfos.rightascString = ra.ToString("###.##");
                ascomInfos.dec = dec;
                ascomInfos.decString = dec.ToString("###.##");
                ascomInfos.objectName = "";

                CamFOV.flipped = isFlipped;
                CamFOV.rotationAngle = angle;
                CamFOV.ResolutionPerPixelDouble = resolutionArcsec;
                CamFOV.ResolutionPerPixel = resolutionArcsec.ToString();
                
                // coordinates
                dlAJT.Write("Found:  " + ascomInfos.objectName);
                dlAJT.Write("Ra:     " + ascomInfos.rightascString);
                dlAJT.Write("Dec:    " + ascomInfos.decString);

                // With plots disabled, no annotated image is expected, so the method ends before
                // looking for it.
                if (createNoPlots)
                    return true;

                // Unlike the load failure below, a missing plot file returns false even though the
                // fields above are already filled.
                filename = workingDir + "/" + Path.GetFileNameWithoutExtension(photo) + "-ngc.png";
                if (!File.Exists(filename))
                {
                    dl.Write("Warning: File <" + filename + "> not found !");
                    return (false);
                }
                // If the annotated plot can't be loaded, only a warning is written. The solve
                // still counts as a success.
                // Without WPF (under Mono) the loader throws: that is a plot that can't be loaded.
                String plot = null;
                try { plot = Helper.HelperClass.loadImage(ref img, filename, false, ""); }
                catch (Exception) { }
                if (plot == null)
                {
                    dl.Write("Warning: Couldn't load file <" + filename + ">!");
                    return true;
                }

                return true;
            }
            catch (Exception ex)
            {
                dl.enableClose();
                dl.Write(String.Format("Failed. System Exception <{0}>", ex.Message));
                // Closes the .wcs reader if the exception happened while it was open.
                try { if (datei2 != null) { datei2.Close(); } }
                catch (Exception ee) { }
                return false;
            }
        }
        
        // Handler to write solver ouput to the property console.
        private void OutputHandler(Object sendingProcess, DataReceivedEventArgs outLine)
        {
            // Empty lines are skipped, and the null that ends the stream is skipped too; writes
            // are marshalled through the label so the log is touched on the UI thread.
            if (!(String.IsNullOrEmpty(outLine.Data)))
            {
                label.BeginInvoke(new Action(() => dl.Write(outLine.Data)));
            }
        }

        /// <summary>
        /// Returns true once the solving thread has started, not when solving ends. False means a
        /// check failed or setup threw, and then no thread runs and the handler is never called.
        /// </summary>
        public bool solve(GalvaNix.ImageTab imageTab , DebugLoggerClass.DebugLogger debugLogger,AJTDefinitions.FieldOfView CamFOV,ref AJTDefinitions.AscomInfos ascomInfos, int cameraIndex, GalvaNix.AJTButton but, GalvaNix.AJTLabel lab, int sigma, bool useRADEC, bool useFL, bool noPlots, ReadyHandler hnd, bool epochNow, String exePath, String workPath, String backendCfg)
        {
            String filename = String.Empty;
            String fl = String.Empty;
            String args = String.Empty;
            String axyfile = String.Empty;
            String nplots = String.Empty;
            // Both executables are expected directly in exePath.
            String ffile = exePath + "/bash.exe";
            String cmd = exePath + "/solve-field";
            dlAJT = debugLogger;

            dl = new DebugLoggerClass.DebugLogger();
            dl.Open("", "Astrometry Output Window");
            dl.SetEnableFlag(true);
            dl.Show();

            createNoPlots = noPlots;

            workingDir = workPath;

            // A fixed file name, so each solve overwrites the previous image and the result files
            // named after it.
            photo = workingDir + "/ImageToSolve.tif";

            // check last image
            if (imageTab.getImage() == null)
            {
                dl.Write("Error: Image corrupt!");
                dl.enableClose();
                return false;
            }
            dl.Write(String.Format("Image size: {0}", imageTab.getImage().Size.ToString()));

            // check if bash & solve-field where found
            if (!File.Exists(ffile))
            {
                dl.Write("Error: File <" + ffile + "> not found !");
                dl.enableClose();
                return false;
            }

            if (!File.Exists(cmd))
            {
                dl.Write("Error: File <" + cmd + "> not found !");
                dl.enableClose();
                return false;
            }

            // check if cygwin directory exists
            if (!Directory.Exists(workingDir))
            {
                dl.Write("Error: Working directory <" + workingDir + "> not found !");
                dl.enableClose();
                return false;
            }

            // check is configfile exists
            if (!File.Exists(backendCfg))
            {
                dl.Write("Error: Configuration file <" + backendCfg + "> not found !");
                dl.enableClose();
                return false;
            }

            // Stored for solveprocess, OutputHandler, readyHandler and stopSolving, which run
            // later.
            label = lab;
            button = but;
            handler = hnd;
            epNow = epochNow;

            // Coordinates are cleared so an unsolved run can't leave old RA and Dec in place.
            solved = false;
            foundObject = "";
            objectFound = false;
            ra = 0.0;
            dec = 0.0;

            dl.Write("Call Astrometry.Net to solve photo.");
            dlAJT.Write("Call Astrometry.Net to solve photo.");
            dl.Write("Note: configure backend.cfg to speed up solving process.");

            // read aspect ratio of selected camera
            EDSDKLib.EDSDK.EdsSize size;
            AJTFOV.FOV.GetCoordinateSystem(cameraIndex, out size);
            // Camera width over image width, e.g. a camera width of 5184 and a 640-pixel image
            // give 8.1; readyHandler uses it to rescale the pixel scale.
            ratio = (double)size.width/ (double)imageTab.getImage().Width;

            // build the focal length tolerance
            if ((useFL) && (CamFOV.FocalLengthInt != 0) && (cameraIndex != 0))
            {
                // Integer arithmetic forms the bounds from 6/5 and 4/5 of the focal length, e.g.
                // 100 mm gives 120 and 80, and 101 mm gives 121 and 80.
                fl = string.Format(" --scale-units degwidth --scale-low {0} --scale-high {1} ",
                    Math.Round(AJTFOV.FOV.CalculateFoV(cameraIndex,CamFOV.FocalLengthInt * 6 / 5).FovRectDouble,2),
                    Math.Round(AJTFOV.FOV.CalculateFoV(cameraIndex,CamFOV.FocalLengthInt * 4 / 5).FovRectDouble,2));
                // string.Format uses the current culture, so decimal commas are turned into points
                // for the command line.
                fl = fl.Replace(",", ".");
            }
            else
            {
                dl.Write("AJT: Set focal length and camera type to save solution time.");
            }
            // RA is converted from hours to degrees and rounded, e.g. 5.5 h becomes 82.5 and
            // Math.Round gives 82; an RA of exactly 0 counts as no hint.
            if ((useRADEC) && (ascomInfos.rightasc != 0))
            {
                args = string.Format(" --ra {0} --dec {1} --radius 10 ",
                    Math.Round(ascomInfos.rightasc*15.0, 0), Math.Round(ascomInfos.dec, 0));
            }

            if (createNoPlots)
                nplots = "--no-plots";

            solvingThread = new Thread(solveprocess);
            astrometryProcess = new Process();

            try
            {
                // write photo to cygwin directory
                dl.Write(string.Format("Create file {0}", photo));
                // The image must be on disk before the process starts, since solve-field reads it
                // by path.
                imageTab.saveImage(photo, "");
                dl.Write(string.Format("Image file size: {0} KB",(new FileInfo(photo).Length /1000) .ToString("###")));

                astrometryProcess.StartInfo.FileName = ffile;
                // {0} sigma, {1} focal-length scale bounds, {2} RA/Dec hint, {3} photo path, {4}
                // backend config, {5} the no-plots flag; unused options stay empty strings.
                astrometryProcess.StartInfo.Arguments = string.Format("--login \""+cmd+"\" --backend-config \"{4}\" --resort {5}  --sigma {0} --overwrite --crpix-center {1} {2} \"{3}\" ",
                    sigma, fl, args, photo, backendCfg, nplots);        // solving time about 40 seconds for sigma = 127!!!
                dl.Write("Starting Astrometry.Net with <" + astrometryProcess.StartInfo.Arguments + ">");

                // Stream redirection requires UseShellExecute to be false.
                astrometryProcess.StartInfo.UseShellExecute = false;

                // hide Console
                astrometryProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                astrometryProcess.StartInfo.CreateNoWindow = true;

                // don't write in Console
                astrometryProcess.StartInfo.RedirectStandardOutput = true;

                // outputing information from the console.
                astrometryProcess.StartInfo.RedirectStandardInput = true;

                // capture error output
                astrometryProcess.StartInfo.RedirectStandardError = true;
                
                // The handler only fires after BeginOutputReadLine, which solveprocess calls after
                // starting the process.
                astrometryProcess.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

                // button text for stop and output elapsed seconds
                but.Text = "Stop..";
                lab.Visible = true;
                seconds = 0;

                // start threat
                solvingThread.Start();
                return true;
            }
            catch (Exception ex)
            {
                dl.enableClose();
                dl.Write(String.Format("Failed. System Exception <{0}>", ex.Message));
                return false;
            }
        }

        private void solveprocess()
        {
            this.solvingThreadRunning = true;
            // The process is started on the worker thread, so solve returns before solve-field
            // runs.
            astrometryProcess.Start();
            astrometryProcess.BeginOutputReadLine();
            do
            {
                // seconds++ passes the current count and then increments, so the label shows 0, 1,
                // 2… while WaitForExit polls once per second.
                label.BeginInvoke(new Action<int>(s => label.Text = "Solving photo. Elapsed seconds: " + s), seconds++);
            } while (!astrometryProcess.WaitForExit(1000));
            // Standard error is read in one piece only after the process exits.
            StreamReader errorReader = astrometryProcess.StandardError;
            string errorOutput = errorReader.ReadToEnd();
            label.BeginInvoke(new Action(() => dl.Write(errorOutput)));
            // The handler is called on the worker thread, not the UI thread.
            solvingThreadRunning = false;

            // call handler
            handler();
        }

        public void stopSolving()
        {
            try
            {
                // Besides the started process, taskkill ends every process whose image name is
                // bash.exe.
                astrometryProcess.Kill();
                Process.Start("taskkill", "/F /IM bash.exe");
            }
            catch (Exception ex)
            {
                // do nothing, are we already stopped
            }
            try
            {
                // Failures here are ignored as well, so the UI reset below always runs.
                solvingThread.Abort();
            }
            catch (Exception ex)
            {
                // do nothing, are we already stopped
            }
            dl.enableClose();
            dlAJT.Write("Astrometry stopped by user");
            dl.Write("Astrometry stopped by user");
            label.Visible = false;
            button.Text = "Solve";
            solvingThreadRunning = false;
        }

        //----------------------------------

        public bool solvingThreadRunning;
        GalvaNix.AJTLabel label;
        GalvaNix.AJTButton button;

        DebugLoggerClass.DebugLogger dlAJT;
        DebugLoggerClass.DebugLogger dl;

        /// <summary>
        /// Elapsed-seconds counter, reset in solve and advanced by solveprocess.
        /// </summary>
        int seconds;
        String stopFile;
        private String photo;
        double ratio;
        Boolean epNow;

        /// <summary>
        /// Values match the Windows console control event codes.
        /// </summary>
        public enum ConsoleCtrlEvent
        {
            CTRL_C = 0,
            CTRL_BREAK = 1,
            CTRL_CLOSE = 2,
            CTRL_LOGOFF = 5,
            CTRL_SHUTDOWN = 6
        }

        private String foundObject = "";

        bool createNoPlots;

        # region ProceedDataTool

        /// <summary>
        /// Reads one numeric value from a line holding the given key: pos is the offset from the
        /// start of the key, and length is the number of characters taken.
        /// </summary>
        public class WCSValue
        {
            public String name;
            public double valueDouble;
            public int pos;
            public int length;

            public WCSValue(String n, int p, int l)
            {
                name = n;
                pos = p;
                length = l;
                name = name.Trim();
            }

            public double getValueAsDouble(String line)
            {
                // Uses the last occurrence of the key; Substring throws if the line is shorter
                // than pos plus length, which readyHandler's catch turns into false.
                int pos = line.LastIndexOf(name);
                String text = line.Substring(pos + this.pos, length).Trim();
                
                // Only the first space-separated word is parsed, with invariant culture, e.g.
                // "scale: 4.61318 arcsec/pixel" takes " 4.61318 " and parses 4.61318.
                String[] words = System.Text.RegularExpressions.Regex.Split(text," ");
                
                valueDouble = Convert.ToDouble(words[0], System.Globalization.CultureInfo.InvariantCulture);
                return valueDouble;
            }
        }

        /// <summary>
        /// Offsets fit lines of the form shown in readyHandler: the value starts 10 characters
        /// after a CD or CRVAL key and 6 after "scale:".
        /// </summary>
        WCSValue RAVAL = new WCSValue("CRVAL1", 10, 20);
        WCSValue DECVAL = new WCSValue("CRVAL2", 10, 20);
        WCSValue ARCSECPIXEL = new WCSValue("scale:", 6, 9);
        WCSValue CD11 = new WCSValue("CD1_1", 10, 20);
        WCSValue CD12 = new WCSValue("CD1_2", 10, 20);
        WCSValue CD21 = new WCSValue("CD2_1", 10, 20);
        WCSValue CD22 = new WCSValue("CD2_2", 10, 20);

        /// <summary>
        /// Determinant of the CD matrix; its sign decides the sign used in the rotation formula.
        /// </summary>
        private double det_cd()
        {
            return (cd11 * cd22 - cd12 * cd21);
        }

        private string workingDir = string.Empty;

        # endregion
        #endregion

        /// <summary>
        /// Called with no arguments when solve-field exits; it is invoked from solveprocess's
        /// background thread.
        /// </summary>
        public delegate void ReadyHandler();
        ReadyHandler handler;
    }
}
