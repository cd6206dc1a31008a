/*
 * Shares a back colour and a border colour across all AJTPanel instances through static fields and
 * static events. A back colour change is copied onto each live panel. A border colour change only
 * invalidates each panel, and the panel's Paint handler then redraws the border from the current
 * static value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// Panel that frames the controls inside it with a one pixel border; back and border colour
    /// follow the static Global colours across every live instance.
    /// </summary>
    public class AJTPanel : System.Windows.Forms.Panel
    {
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalBorderColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalBorderColor = Color.Red;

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

        public static Color GlobalBorderColor
        {
            get
            {
                return _GlobalBorderColor;
            }
            set
            {
                if (value != _GlobalBorderColor)
                {
                    _GlobalBorderColor = value;
                    GlobalBorderColorChanged?.Invoke(null, new System.EventArgs());
                }
            }
        }

        public AJTPanel()
        {
            this.BackColor = _GlobalBackColor;

            GlobalBackColorChanged += new EventHandler(this.AJTPanel_GlobalBackColorChanged);
            GlobalBorderColorChanged += new EventHandler(this.AJTPanel_GlobalBorderColorChanged);
            // The panel handles its own Paint event. This private OnPaint takes (object,
            // PaintEventArgs), so it is an overload beside Control.OnPaint(PaintEventArgs), not an
            // override.
            this.Paint += new PaintEventHandler(this.OnPaint);
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
            // The border colour is read at paint time rather than stored per panel, which is why
            // Invalidate is all the border handler needs.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, GlobalBorderColor, ButtonBorderStyle.Solid);
        }

        private void AJTPanel_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalBackColor;
        }

        private void AJTPanel_GlobalBorderColorChanged(object sender, System.EventArgs e)
        {
            // Invalidate queues a repaint; the new border appears on the next Paint.
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            GlobalBackColorChanged -= new EventHandler(this.AJTPanel_GlobalBackColorChanged);
            GlobalBorderColorChanged -= new EventHandler(this.AJTPanel_GlobalBorderColorChanged);
            // Along with the static events, the Paint subscription is removed before the base
            // disposes.
            this.Paint -= new PaintEventHandler(this.OnPaint);

            base.Dispose(disposing);
        }
    }
}
