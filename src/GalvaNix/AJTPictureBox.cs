using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Picture box that takes its pictures through SetPicture, which may be called from worker
    /// threads: the picture is handed to the UI thread.
    /// </summary>
    public class AJTPictureBox : System.Windows.Forms.PictureBox
    {
        public void SetPicture(Image picture)
        {
            // The live view thread may still hand in a frame while the window closes.
            if (this.IsDisposed || this.Disposing)
                return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.Image = picture; }));
            }
            else
            {
                this.Image = picture;
            }
        }
    }
}
