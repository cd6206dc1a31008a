using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DebugLoggerClass;

namespace ErrorHandlerClass
{
    /// <summary>
    /// Turns the error codes of Canon's EDSDK into text for the debug window and the status strip.
    /// </summary>
    public class ErrorHandler
    {
        /// <summary>
        /// Texts of the EDSDK error codes (EDS_ERR_*) that a camera session meets.
        /// </summary>
        static readonly Dictionary<int, string> texts = new Dictionary<int, string>
        {
            { 0x00000002, "internal error of the camera SDK" },
            { 0x00000003, "out of memory" },
            { 0x00000007, "not supported by this camera" },
            { 0x00000060, "invalid parameter" },
            { 0x00000061, "invalid handle" },
            { 0x00000080, "no camera found" },
            { 0x00000081, "camera busy" },
            { 0x00000084, "memory card full" },
            { 0x00000087, "no memory card" },
            { 0x000000C0, "port in use" },
            { 0x000000C1, "camera disconnected" },
            { 0x000000F4, "timeout: the camera did not finish the exposure" },
            { 0x00002003, "no session open" },
            { 0x00008D01, "autofocus failed" },
            { 0x0000A102, "camera not ready" }
        };

        /// <summary>
        /// Writes the text of an EDSDK error code to the debug window and, in red, to the status
        /// strip. An unknown code is shown by its number.
        /// </summary>
        public void analyseError(int code, DebugLogger debugLogger, ToolStripStatusLabel label)
        {
            string text;
            if (!texts.TryGetValue(code, out text))
                text = "unknown error";
            text = "Camera error 0x" + code.ToString("X") + ": " + text;
            debugLogger?.Write(text);
            writeStatusStrip(label, text, Color.Red);
        }

        /// <summary>
        /// Shows a text in the status strip. Camera events and downloads call this from other
        /// threads, so the strip is updated on its own thread.
        /// </summary>
        public void writeStatusStrip(ToolStripStatusLabel label, string text, Color color)
        {
            ToolStrip strip = label.Owner;
            if (strip != null && strip.InvokeRequired)
            {
                strip.BeginInvoke((MethodInvoker)(() => writeStatusStrip(label, text, color)));
                return;
            }
            label.ForeColor = color;
            label.Text = text;
        }
    }
}
