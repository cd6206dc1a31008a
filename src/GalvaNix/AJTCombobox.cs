/*
 * Ties every live AJTCombobox to one shared back colour, fore colour and flat style. Static
 * Global* properties store the scheme and raise a static event when it changes. Each instance
 * subscribes one handler per event in its constructor, copies the new value onto itself when the
 * event fires, and unsubscribes all three in Dispose. The colour setters ignore an equal value,
 * but the flat style setter notifies on every assignment.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaNix
{
    internal class AJTCombobox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Static, so one invocation reaches the handler of every live instance that has not yet
        /// been disposed.
        /// </summary>
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;
        private static EventHandler GlobalFlatStyleChanged;


        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Red;

        private static FlatStyle _GlobalFlatStyle = FlatStyle.Flat;


        public static Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                // Skipping an equal value avoids restyling every instance. For example, assigning
                // Maroon while the value is still the Maroon default raises nothing.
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

        public static System.Windows.Forms.FlatStyle GlobalFlatStyle
        {
            get
            {
                return _GlobalFlatStyle;
            }
            set
            {
                // Raises the event even when the style is unchanged.
                _GlobalFlatStyle = value;
                GlobalFlatStyleChanged?.Invoke(null, new System.EventArgs());
            }
        }


        public AJTCombobox()
        {

            // New instances start from the current shared scheme.
            this.BackColor = _GlobalBackColor;
            this.ForeColor = _GlobalForeColor;

            GlobalBackColorChanged += new EventHandler(this.AJTCombobox_GlobalBackColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTCombobox_GlobalForeColorChanged);
            GlobalFlatStyleChanged += new EventHandler(this.AJTCombobox_GlobalFlatStyleChanged);

            // Rebuilds the font from the inherited family and size in Regular style, so any bold
            // or italic style coming from the parent is dropped.
            this.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FlatStyle = GlobalFlatStyle;
            // With Normal, the system draws the list items and no DrawItem handler is involved.
            this.DrawMode = DrawMode.Normal;
        }

        private void AJTCombobox_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalBackColor;

        }

        private void AJTCombobox_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.ForeColor = GlobalForeColor;
        }

        private void AJTCombobox_GlobalFlatStyleChanged(object sender, System.EventArgs e)
        {
            this.FlatStyle = GlobalFlatStyle;
        }

        protected override void Dispose(bool disposing)
        {
            // Removing a newly created delegate works because delegates for the same instance and
            // method compare equal.
            GlobalBackColorChanged -= new EventHandler(this.AJTCombobox_GlobalBackColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTCombobox_GlobalForeColorChanged);
            GlobalFlatStyleChanged -= new EventHandler(this.AJTCombobox_GlobalFlatStyleChanged);

            base.Dispose(disposing);
        }

        #region "Hide Properties"

        /// <summary>
        /// Hidden from the Properties window and from designer serialization, so design-time values
        /// are not written into generated code over the shared colours.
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

        /// <summary>
        /// Declared with new because ComboBox.FlatStyle is not virtual. Code that holds the control
        /// as a ComboBox reaches base.FlatStyle directly; both paths store the same value, and the
        /// attributes only affect the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                base.FlatStyle = value;
            }
        }
        #endregion

    }

}
