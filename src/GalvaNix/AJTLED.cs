/*
 * Keeps the lamp colours in static fields shared by all AJTLED instances. A setter that changes
 * one raises a static event, and each live lamp, subscribed since its constructor, recomputes its
 * colours in SetColors from its own active flag. Dispose removes the subscription. This pair is
 * independent of the other AJT controls' pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Status lamp: a label that is lit (the inverted colour pair) while its state is active.
    /// Its colours follow the static Global colours across every live instance.
    /// </summary>
    public class AJTLED : System.Windows.Forms.Label
    {
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Red;

        /// <summary>
        /// Per-lamp state: false shows the plain pair, true the swapped one. It changes only
        /// through SetActive and SetNotActive.
        /// </summary>
        private bool active = false;

        public static Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                if (value != _GlobalBackColor)
                {
                    _GlobalBackColor = value;
                    GlobalBackColorChanged?.Invoke(null, new System.EventArgs());
                }
            }
        }

        public static Color GlobalForeColor
        {
            get
            {
                return _GlobalForeColor;
            }
            set
            {
                if (value != _GlobalForeColor)
                {
                    _GlobalForeColor = value;
                    GlobalForeColorChanged?.Invoke(null, new System.EventArgs());
                }
            }
        }

        public AJTLED()
        {
            SetColors();

            // Both events go to one handler, because SetColors rewrites the back and fore colour
            // together.
            GlobalBackColorChanged += new EventHandler(this.AJTLED_GlobalColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTLED_GlobalColorChanged);
        }

        public void SetActive()
        {
            SetActive(null);
        }

        /// <summary>
        /// Lights the lamp; a null text keeps the caption.
        /// </summary>
        public void SetActive(string text)
        {
            active = true;
            if (text != null)
                this.Text = text;
            SetColors();
        }

        public void SetNotActive()
        {
            SetNotActive(null);
        }

        public void SetNotActive(string text)
        {
            active = false;
            if (text != null)
                this.Text = text;
            SetColors();
        }

        public bool IsActive()
        {
            return active;
        }

        /// <summary>
        /// With the defaults, an unlit lamp is maroon with red text and a lit one is red with
        /// maroon text. Unlike AJTButton, there is no border colour to set.
        /// </summary>
        private void SetColors()
        {
            this.BackColor = active ? _GlobalForeColor : _GlobalBackColor;
            this.ForeColor = active ? _GlobalBackColor : _GlobalForeColor;
        }

        private void AJTLED_GlobalColorChanged(object sender, System.EventArgs e)
        {
            SetColors();
        }

        protected override void Dispose(bool disposing)
        {
            // Without this removal, the static events would keep the disposed lamp reachable and
            // go on calling SetColors on it.
            GlobalBackColorChanged -= new EventHandler(this.AJTLED_GlobalColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTLED_GlobalColorChanged);

            base.Dispose(disposing);
        }
    }
}
