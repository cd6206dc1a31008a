/*
 * Keeps every live AJTCheckbox in one shared colour scheme and flat style. Static Global*
 * properties hold the scheme, and setting GlobalBackColor to a new value, or GlobalFlatStyle to
 * any value, raises a static event. Each instance subscribes to those events in its constructor,
 * and its handler copies the new value onto itself. Dispose has to run to remove an instance's
 * handlers, because the static delegates keep a reference to every subscriber until then. While a
 * checkbox is disabled, the area being repainted is filled with the shared back colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
namespace GalvaNix
{
    internal class AJTCheckbox:CheckBox
    {
        /// <summary>
        /// Shared by all instances: each constructed checkbox adds its handler here and Dispose
        /// removes it, so one invocation restyles every live checkbox.
        /// </summary>
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;
        private static  EventHandler GlobalFlatStyleChanged;


        /// <summary>
        /// Defaults picked up by any checkbox built before a global value is changed.
        /// </summary>
        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Black;
        private static FlatStyle _GlobalFlatStyle = FlatStyle.Popup;

        
        public static System.Drawing.Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                // An equal colour raises nothing, so assigning the current value, for example
                // Maroon at start-up, leaves instances untouched.
                if (value != _GlobalBackColor)
                {
                    _GlobalBackColor = value;
                    GlobalBackColorChanged?.Invoke(null, new System.EventArgs());
                }
                
            }
        }

        public static System.Drawing.Color GlobalForeColor
        {
            get
            {
                return _GlobalForeColor;
            }
            set
            {
            }
        }

        public static System.Windows.Forms.FlatStyle GlobalFlatStyle
        {
            get
            {
                return _GlobalFlatStyle;
            }
            set
            {
                // There is no equality check here, so assigning the current style still notifies
                // every instance.
                _GlobalFlatStyle = value;
                GlobalFlatStyleChanged?.Invoke(null, new System.EventArgs());
            }
        }

        public AJTCheckbox()
        {

            // A new checkbox starts from the current shared values so it matches the ones already
            // shown.
            this.BackColor = _GlobalBackColor;
            this.ForeColor = _GlobalForeColor;
            this.FlatStyle = _GlobalFlatStyle;

            GlobalBackColorChanged += new EventHandler(this.AJTCheckbox_GlobalBackColorChanged);
            GlobalFlatStyleChanged += new EventHandler(this.AJTCheckbox_GlobalFlatStyleChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
        }

        /// <summary>
        /// Runs after each paint. When the checkbox is disabled it fills the clip rectangle with
        /// solid GlobalBackColor, so the repainted area shows as a plain block of the back colour.
        /// </summary>
        private void OnPaint(object sender, PaintEventArgs e)
        {
          
            CheckBox checkbox = (CheckBox)sender;

            if (checkbox.Enabled == false)
            {
                SolidBrush brush = new SolidBrush(GlobalBackColor);
                e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }
        }

        private void AJTCheckbox_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalBackColor;
        }

        private void AJTCheckbox_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.ForeColor = GlobalForeColor;
        }

        private void AJTCheckbox_GlobalFlatStyleChanged(object sender, System.EventArgs e)
        {
            this.FlatStyle = GlobalFlatStyle;
        }

        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same instance and method compares equal to the one added in
            // the constructor, so this removes that entry.
            GlobalBackColorChanged -= new EventHandler(this.AJTCheckbox_GlobalBackColorChanged);
            GlobalFlatStyleChanged -= new EventHandler(this.AJTCheckbox_GlobalFlatStyleChanged);
            this.Paint -= new PaintEventHandler(this.OnPaint);

            base.Dispose(disposing);
        }
        #region "Hide Properties"

        /// <summary>
        /// Hidden from the Properties window and from designer serialization, so no design-time
        /// colour is written into generated code to replace the shared one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        #endregion


    }

}
