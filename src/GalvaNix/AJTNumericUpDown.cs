/*
 * Keeps a back and fore colour shared by all AJTNumericUpDown instances in static fields. Setting
 * either one raises its own static event, and every live instance, subscribed in its constructor,
 * copies just that colour onto itself. Dispose unsubscribes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Numeric up-down styled from static Global colours; changing one updates every live instance.
    /// </summary>
    public class AJTNumericUpDown : System.Windows.Forms.NumericUpDown
    {
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Red;

        public static Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                // The event fires only when the value differs, with a null sender, and runs the
                // handlers synchronously on the setter's thread.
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

        public AJTNumericUpDown()
        {
            // A new control starts with the current shared colours, because the events report only
            // later changes.
            this.BackColor = _GlobalBackColor;
            this.ForeColor = _GlobalForeColor;

            // Each colour has its own handler, so a back colour change leaves ForeColor untouched,
            // and the reverse.
            GlobalBackColorChanged += new EventHandler(this.AJTNumericUpDown_GlobalBackColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTNumericUpDown_GlobalForeColorChanged);
        }

        private void AJTNumericUpDown_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalBackColor;
        }

        private void AJTNumericUpDown_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.ForeColor = GlobalForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            // Removing with a fresh delegate works because delegate equality compares target and
            // method.
            GlobalBackColorChanged -= new EventHandler(this.AJTNumericUpDown_GlobalBackColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTNumericUpDown_GlobalForeColorChanged);

            base.Dispose(disposing);
        }
    }
}
