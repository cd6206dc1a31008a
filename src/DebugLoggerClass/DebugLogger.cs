/*
 * Shows log lines in a separate window. Open builds a form holding a read-only rich text box and
 * greys out the Close item of the window menu. Write appends time-stamped lines on the window's
 * own thread under a semaphore, while Show, Hide and Clear wrap their control calls and swallow
 * exceptions. Close hides and disposes both controls, so Open must run again before the logger is
 * used further. enableClose restores the default window menu.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace DebugLoggerClass
{
    public class DebugLogger
    {
        /// <summary>
        /// These first instances exist only until Open replaces them.
        /// </summary>
        Form debugWindow = new Form();
        RichTextBox debugOutText = new RichTextBox();
        /// <summary>
        /// Binary semaphore so that only one caller at a time writes the text in Write.
        /// </summary>
        Semaphore Access = new Semaphore(1, 1);

        const int SC_CLOSE = 0xF060;
        const int MF_GRAYED = 0x1;
        const int MF_ENABLED = 0x0;

        bool enableFlag = new bool();

        [DllImport("user32.dll")]
        static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll")]
        static extern int EnableMenuItem(IntPtr hMenu, int wIDEnableItem, int wEnable);



        public void Open(string Version, string Title)
        {
            debugWindow = new Form();
            debugWindow.Text = Title;
            debugWindow.MaximizeBox = false;
            debugWindow.MinimizeBox = false;

            // Reading Handle creates the native window, which GetSystemMenu needs. Passing false
            // returns the menu so it can be changed.
            IntPtr hMenu = GetSystemMenu(debugWindow.Handle, false);
            EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);

            debugOutText = new RichTextBox();
            debugWindow.Controls.Add(debugOutText);

            debugWindow.Width = 500;
            // The later assignment wins, so the limit ends at 10,000,000 characters.
            debugOutText.MaxLength = 0;
            debugOutText.Dock = DockStyle.Fill;
            debugOutText.AutoSize = true;
            debugOutText.ReadOnly = true;
            debugOutText.MaxLength = 10000000;

            // An empty Version string writes no start line.
            if (Version != "")
            {
                Write("Debug output started " + Version);
            }
        }

        public void enableClose()
        {
            // Passing true resets the window menu to its default state, in which Close is enabled.
            IntPtr hMenu = GetSystemMenu(debugWindow.Handle, true);
            EnableMenuItem(hMenu, SC_CLOSE, MF_ENABLED);
        }

        public void Close()
        {
            debugWindow.Hide();
            debugOutText.Dispose();
            debugWindow.Dispose();
        }

        /// <summary>
        /// Appends "&lt;local time&gt;: line" and scrolls to the end. Any exception is swallowed
        /// and the semaphore is still released.
        /// </summary>
        public void Write(string line)
        {
            // A line from a worker thread is written by the window's own thread; under Mono a
            // text box changed from another thread stops the whole display.
            if (debugOutText.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the calling thread does not
                // wait for the text to be written.
                debugOutText.BeginInvoke(new MethodInvoker(delegate { Write(line); }));
                return;
            }
            Access.WaitOne();
            try
            {
                debugOutText.AppendText(DateTime.Now.ToString() + ": " + line + "\n");
                debugOutText.SelectionStart = debugOutText.TextLength;
                debugOutText.ScrollToCaret();
            }
            catch (Exception)
            {
                // This release pairs with the one after the try block, so the semaphore is freed
                // exactly once on either path.
                Access.Release();
                return;
            }
            Access.Release();
        }

        public void SetEnableFlag(bool flag)
        {
            enableFlag = flag;
        }

        public void Clear()
        {
            try
            {
                debugOutText.Clear();
            }
            catch (Exception)
            { }

        }
        public void Show()
        {
            try
            {
                debugWindow.Show();
            }
            catch (Exception)
            { }
        }

        public void Hide()
        {
            try
            {
                debugWindow.Hide();
            }
            catch (Exception)
            { }
        }



    }
}
