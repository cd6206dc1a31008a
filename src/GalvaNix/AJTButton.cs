/*
 * Keeps one colour pair for all AJTButton instances in static fields and sends each change to
 * every live button through two static events. Each button subscribes to those events in its
 * constructor and unsubscribes in Dispose. A button repaints through SetColors, which picks the
 * plain or the swapped pair depending on its own active flag. This pair is separate from the pairs
 * the other AJT controls hold, so each class is recoloured through its own properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Button styled from static Global colours; an active button (a running job) shows the
    /// inverted pair, as the selected tab of AJTTabControl does.
    /// </summary>
    public class AJTButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Static multicast events: when a colour setter changes a value, it calls every subscribed
        /// button's handler in turn, synchronously on the setter's thread, with a null sender.
        /// </summary>
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Red;

        private bool active = false;

        public static Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                // An equal value raises no event, so assigning the current colour repaints
                // nothing.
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

        public AJTButton()
        {
            SetColors();

            // The static events keep this instance reachable until Dispose unsubscribes.
            GlobalBackColorChanged += new EventHandler(this.AJTButton_GlobalColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTButton_GlobalColorChanged);
        }

        public void SetActive()
        {
            SetActive(null);
        }

        /// <summary>
        /// Shows the button as active; a null text keeps the caption.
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

        public void Enable()
        {
            // Enable reapplies the colours after changing Enabled; Disable leaves them as they
            // are.
            this.Enabled = true;
            SetColors();
        }

        public void Disable()
        {
            this.Enabled = false;
        }

        /// <summary>
        /// With the defaults (Maroon back, Red fore), an inactive button is maroon with red text
        /// and an active one is red with maroon text. The flat border stays the fore colour in both
        /// states.
        /// </summary>
        private void SetColors()
        {
            this.BackColor = active ? _GlobalForeColor : _GlobalBackColor;
            this.ForeColor = active ? _GlobalBackColor : _GlobalForeColor;
            this.FlatAppearance.BorderColor = _GlobalForeColor;
        }

        private void AJTButton_GlobalColorChanged(object sender, System.EventArgs e)
        {
            SetColors();
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate with the same target and method removes the one added in the
            // constructor, because delegates compare by target and method. This runs whether
            // disposing is true or false.
            GlobalBackColorChanged -= new EventHandler(this.AJTButton_GlobalColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTButton_GlobalColorChanged);

            base.Dispose(disposing);
        }
    }
}
