/*
 * Defines WinForms controls that take their colours from one shared scheme, plus the AJTControls
 * class that sets that scheme. Each control class keeps static colours and static change events.
 * Instances subscribe in their constructors, restyle themselves when an event fires, and
 * unsubscribe in Dispose. AJTControls forwards a back or fore colour to the static properties of
 * the control classes, and each class then decides whether to notify its instances. AJTTabControl
 * paints its whole tab strip from its globals and refuses selection of disabled pages in two
 * places: in OnSelecting, and in WndProc while a left mouse click is changing the tab.
 * TabPageChangeEventArgs carries the current and the next page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalvaNix
{
    /// <summary>
    /// A label whose fore colour follows a shared static value. Instances subscribe to that value's
    /// change event in the constructor and leave it in Dispose.
    /// </summary>
    public class AJTLabel : System.Windows.Forms.Label
    {
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalForeColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        private static Color _GlobalForeColor = Color.Red;

        public static System.Drawing.Color GlobalBackColor
        {
            get
            {
                return _GlobalBackColor;
            }
            set
            {
                // Only stores the value. No event is raised, so labels already shown keep their
                // back colour.
                if (value != _GlobalBackColor)
                {
                    _GlobalBackColor = value;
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
                // An equal colour raises nothing, so labels are restyled only on a real change.
                if (value != _GlobalForeColor)
                {
                    _GlobalForeColor = value;
                    GlobalForeColorChanged?.Invoke(null, new System.EventArgs());
                }
            }
        }

          public AJTLabel()
        {
            // Only the fore colour comes from the shared scheme; BackColor is left as the Label
            // sets it.
            this.ForeColor = _GlobalForeColor;

            GlobalForeColorChanged += new EventHandler(this.AJTLabel_GlobalForeColorChanged);

            
         }

        private void AJTLabel_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalBackColor;
        }

        private void AJTLabel_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.ForeColor = GlobalForeColor;
        }


        protected override void Dispose(bool disposing)
        {
            // A new delegate for the same instance and method compares equal, so this removes the
            // constructor's subscription.
            GlobalForeColorChanged -= new EventHandler(this.AJTLabel_GlobalForeColorChanged);

            base.Dispose(disposing);
        }

        #region "Hide Properties"

        /// <summary>
        /// Hidden from the Properties window and from designer serialization, so no design-time
        /// colour is written into generated code over the shared one.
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

    /// <summary>
    /// A grid whose background, cell, header and selection colours come from shared static colours.
    /// A change to the back or fore colour rewrites the existing style objects in place and then
    /// refreshes the grid.
    /// </summary>
    public class AJTDataGridView:DataGridView
    {
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalBackGroundColorChanged;
        private static EventHandler GlobalForeColorChanged;

        private static Color _GlobalBackColor = Color.Maroon;
        /// <summary>
        /// This is the grid's BackgroundColor, the area outside the cells, and is kept separate
        /// from the cell back colour held in _GlobalBackColor.
        /// </summary>
        private static Color _GlobalBackGroundColor = Color.Black;
        private static Color _GlobalForeColor = Color.Red;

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

        public static Color GlobalBackGroundColor
        {
            get
            {
                return _GlobalBackGroundColor;
            }
            set
            {
                if (value != _GlobalBackGroundColor)
                {
                    _GlobalBackGroundColor = value;
                    GlobalBackGroundColorChanged?.Invoke(null, new System.EventArgs());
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

        public AJTDataGridView()
        {

            // BackgroundColor fills the part of the control that rows and columns do not cover.
            this.BackgroundColor = GlobalBackGroundColor;

            GlobalBackColorChanged += new EventHandler(this.AJTDataGridView_GlobalBackColorChanged);

            GlobalBackGroundColorChanged += new EventHandler(this.AJTDataGridView_GlobalBackGroundColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTDataGridView_GlobalForeColorChanged);
            
            // Centred, unwrapped, 12-point regular text for every cell unless a column or cell
            // overrides it.
            DataGridViewCellStyle DefaultStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, (byte)0) };

            //
            // Style
            //
            DefaultStyle.BackColor = _GlobalBackColor;
            DefaultStyle.ForeColor = _GlobalForeColor;
            // Selection swaps the pair. With the defaults, a selected cell shows Red with Maroon
            // text instead of Maroon with Red text.
            DefaultStyle.SelectionBackColor = _GlobalForeColor;
            DefaultStyle.SelectionForeColor = _GlobalBackColor;
            DefaultStyle.WrapMode = DataGridViewTriState.False;
            this.DefaultCellStyle = DefaultStyle;

            //Column header
            this.EnableHeadersVisualStyles = false;
            // Turning off header visual styles just above lets these header styles take effect.
            // Cloning gives the column headers their own style object with the colours swapped,
            // instead of changing the cell style already assigned.
            DefaultStyle = DefaultStyle.Clone();
            DefaultStyle.BackColor = _GlobalForeColor;
            DefaultStyle.ForeColor = _GlobalBackColor;
            this.ColumnHeadersDefaultCellStyle = DefaultStyle;

            //Row header
            this.RowHeadersDefaultCellStyle = this.DefaultCellStyle.Clone();
        
        }

        /// <summary>
        /// Re-applies the whole scheme from both globals, because the cell, selection and header
        /// colours each mix back and fore. Refresh repaints at once instead of waiting for
        /// invalidation.
        /// </summary>
        private void AJTDataGridView_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            // The control's own BackColor follows as well; this line is the only difference from
            // the fore colour handler.
            this.BackColor = GlobalBackColor;

            this.DefaultCellStyle.BackColor = _GlobalBackColor;
            this.DefaultCellStyle.ForeColor = _GlobalForeColor;
            this.DefaultCellStyle.SelectionBackColor = _GlobalForeColor;
            this.DefaultCellStyle.SelectionForeColor = _GlobalBackColor;

            // Column headers keep the swapped pair and row headers the same pair as the cells,
            // matching the constructor.
            this.ColumnHeadersDefaultCellStyle.BackColor = GlobalForeColor;
            this.ColumnHeadersDefaultCellStyle.ForeColor = GlobalBackColor;

            this.RowHeadersDefaultCellStyle.BackColor = GlobalBackColor;
            this.RowHeadersDefaultCellStyle.ForeColor = GlobalForeColor;

            this.Refresh();
        }

        /// <summary>
        /// Only the area outside the cells changes; cell styles are left alone.
        /// </summary>
        private void AJTDataGridView_GlobalBackGroundColorChanged(object sender, System.EventArgs e)
        {
            this.BackgroundColor = GlobalBackGroundColor;
        }

        /// <summary>
        /// Does the same cell and header restyling as the back colour handler, without touching the
        /// control's BackColor.
        /// </summary>
        private void AJTDataGridView_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.DefaultCellStyle.BackColor = _GlobalBackColor;
            this.DefaultCellStyle.ForeColor = _GlobalForeColor;
            this.DefaultCellStyle.SelectionBackColor = _GlobalForeColor;
            this.DefaultCellStyle.SelectionForeColor = _GlobalBackColor;

            this.ColumnHeadersDefaultCellStyle.BackColor = GlobalForeColor;
            this.ColumnHeadersDefaultCellStyle.ForeColor = GlobalBackColor;

            this.RowHeadersDefaultCellStyle.BackColor = GlobalBackColor;
            this.RowHeadersDefaultCellStyle.ForeColor = GlobalForeColor;

            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Removes all three static subscriptions so the shared events stop referencing this
            // grid.
            GlobalBackColorChanged -= new EventHandler(this.AJTDataGridView_GlobalBackColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTDataGridView_GlobalForeColorChanged);
            GlobalBackGroundColorChanged -= new EventHandler(this.AJTDataGridView_GlobalBackGroundColorChanged);

            base.Dispose(disposing);
        }

       #region "Hide Properties"

        /// <summary>
        /// Hidden from the Properties window and from designer serialization, so design-time
        /// colours are not written into generated code.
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

    /// <summary>
    /// A tab control painted entirely in OnPaint from shared static colours. Its BackColor and
    /// ForeColor follow the parent until they are set explicitly, and disabled tab pages cannot be
    /// selected.
    /// </summary>
    public class AJTTabControl : System.Windows.Forms.TabControl
    {

        #region Win32 API constants
        /// <summary>
        /// TCN_SELCHANGING works out to -550 - 2 = -552, the notification the native tab control
        /// sends before its selection changes.
        /// </summary>
        private const int TCN_FIRST = -550;
        private const int TCN_SELCHANGING = TCN_FIRST - 2; // TCN_SELCHANGING

        private const int WM_USER = 0x0400;
        private const int WM_NOTIFY = 0x4E;
        /// <summary>
        /// A reflected WM_NOTIFY arrives as WM_REFLECT + WM_NOTIFY = 0x0400 + 0x1C00 + 0x4E =
        /// 0x204E, which is the value WndProc tests for.
        /// </summary>
        private const int WM_REFLECT = WM_USER + 0x1c00;
        #endregion
        
        #region Fields
        private static EventHandler GlobalBackColorChanged;
        private static EventHandler GlobalTabPageBackColorChanged;
        private static EventHandler GlobalTabChooserColorChanged;
        private static EventHandler GlobalForeColorChanged;

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// Color.Empty here means the colour was never set, and the getters then fall back to the
        /// parent's colour.
        /// </summary>
        private System.Drawing.Color m_Backcolor = Color.Empty;
        private System.Drawing.Color m_Forecolor = Color.Empty;


        private static Color _GlobalBackColor = Color.Maroon;
        /// <summary>
        /// Assigned to each tab page's BackColor during every OnPaint.
        /// </summary>
        private static Color _GlobalTabPageBackColor = Color.Black;
        /// <summary>
        /// Fills the whole clip area behind the tabs before each tab is drawn.
        /// </summary>
        private static Color _GlobalTabChooserColor = Color.Black;
        private static Color _GlobalForeColor = Color.Red;

        #endregion

 #region "Global colors definition"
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

        public static Color GlobalTabPageBackColor
        {
            get
            {
                return _GlobalTabPageBackColor;
            }
            set
            {
                if (value != _GlobalTabPageBackColor)
                {
                    _GlobalTabPageBackColor = value;
                    GlobalTabPageBackColorChanged?.Invoke(null, new System.EventArgs());
                }
            }
        }

        public static Color GlobalTabChooserColor
        {
            get
            {
                return _GlobalTabChooserColor;
            }
            set
            {
                if (value != _GlobalTabChooserColor)
                {
                    _GlobalTabChooserColor = value;
                    GlobalTabChooserColorChanged?.Invoke(null, new System.EventArgs());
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
        #endregion

        #region event handler for changing global colors
        /// <summary>
        /// Takes the tab page colour for the control's BackColor. The tab faces themselves read
        /// GlobalBackColor directly in OnPaint.
        /// </summary>
        private void AJTTabControl_GlobalBackColorChanged(object sender, System.EventArgs e)
        {
            this.BackColor = GlobalTabPageBackColor;

        }

        /// <summary>
        /// OnPaint reads these globals on every paint, so a full repaint is all that is needed.
        /// </summary>
        private void AJTTabControl_GlobalTabPageBackColorChanged(object sender, System.EventArgs e)
        {
            this.Refresh();
        }

        private void AJTTabControl_GlobalTabChooserColorChanged(object sender, System.EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// The ForeColor setter stores the value in m_Forecolor and invalidates, so the control
        /// repaints.
        /// </summary>
        private void AJTTabControl_GlobalForeColorChanged(object sender, System.EventArgs e)
        {
            this.ForeColor = GlobalForeColor;
        }
        #endregion

        public AJTTabControl() 
        {
            // Initialize components
            InitializeComponent();
            
            // OnPaint affects DrawMode.OwnerDrawFixed, contrary to the documentation
            // which states that OnDrawItem is fired.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;

            // Each subscription is removed in Dispose. Until then the static events keep this
            // instance reachable.
            GlobalBackColorChanged += new EventHandler(this.AJTTabControl_GlobalBackColorChanged);
            GlobalForeColorChanged += new EventHandler(this.AJTTabControl_GlobalForeColorChanged);
            GlobalTabPageBackColorChanged += new EventHandler(this.AJTTabControl_GlobalTabPageBackColorChanged);
            GlobalTabChooserColorChanged += new EventHandler(this.AJTTabControl_GlobalTabChooserColorChanged);

            // UserPaint hands all drawing to OnPaint. DoubleBuffer together with
            // AllPaintingInWmPaint draws the frame off-screen in a single pass.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.FixedWidth | ControlStyles.FixedHeight | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
                        
        }

        protected override void Dispose(bool disposing)
        {
            // components exists only once InitializeComponent has run. The static handlers are
            // removed on every call, so the shared events stop referencing this instance.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            GlobalBackColorChanged -= new EventHandler(this.AJTTabControl_GlobalBackColorChanged);
            GlobalForeColorChanged -= new EventHandler(this.AJTTabControl_GlobalForeColorChanged);
            GlobalTabPageBackColorChanged -= new EventHandler(this.AJTTabControl_GlobalTabPageBackColorChanged);
            GlobalTabChooserColorChanged -= new EventHandler(this.AJTTabControl_GlobalTabChooserColorChanged);

            base.Dispose(disposing);


        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }



#region backcolor and forecolor
        // TabControl.BackColor is relative to the Parent's BackColor if it's value is empty
        // it contradicts the Even't OnBackColorChanged defined by the EventHander(s)
        // use m_Backcolor to reattach the BackColor
        // See ResetBackColor, ShouldSerializeBackColor for more informations
        [Description("The background color used to display text and graphics in a control."), Browsable(true)]
        public override Color BackColor
        {
            // When BackColor was never set, the value follows the parent, or
            // Control.DefaultBackColor when there is no parent.
            get
            {
                if (m_Backcolor.Equals(Color.Empty))
                {
                    if (this.Parent == null)
                        return Control.DefaultBackColor;
                    else
                        return Parent.BackColor;
                }
                return m_Backcolor;
            }
            set
            {
                // An equal value returns early, so there is no invalidation and no
                // BackColorChanged event.
                if (m_Backcolor.Equals(value)) return;
                m_Backcolor = value;
                this.Invalidate();
                // Raises BackColorChanged directly, because the value is kept in m_Backcolor and
                // base.BackColor is never assigned.
                base.OnBackColorChanged(System.EventArgs.Empty);
            }
        }

        [Browsable(true), Description("The forecolor used to display text and graphics in a control.")]
        public override Color ForeColor
        {
            get
            {
                // Same fallback as BackColor: the parent's fore colour, or
                // Control.DefaultForeColor when there is no parent.
                if (m_Forecolor.Equals(Color.Empty))
                {
                    if (this.Parent == null)
                        return Control.DefaultForeColor;
                    else
                        return Parent.ForeColor;
                }

                return m_Forecolor;
            }
            set
            {
                // An equal value returns early; otherwise the control repaints and
                // ForeColorChanged is raised.
                if (m_Forecolor.Equals(value)) return;
                m_Forecolor = value;
                this.Invalidate();
                base.OnForeColorChanged(System.EventArgs.Empty);
            }
        }

 
        // These methods are called at the design time when the property describe earlier is changed
        // they are not called at the run time.

        public bool ShouldSerializeBackColor()
        {
            // Follows the designer's ShouldSerialize naming pattern, so the colour is written to
            // generated code only after it was set explicitly.
            return !m_Backcolor.Equals(Color.Empty);
        }

        public override void ResetBackColor()
        {
            // Returns BackColor to following the parent. No BackColorChanged event is raised here.
            m_Backcolor = Color.Empty;
            this.Invalidate();
        }

#endregion
        /// <summary>
        /// An inherited back colour may have changed, so the control repaints.
        /// </summary>
        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            this.Invalidate();
        }

        /// <summary>
        /// Repaints so the highlight moves to the newly selected tab.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            this.Invalidate();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            // A disabled target refuses the selection, whether it came from the mouse or keyboard.
            if (e.TabPage != null && !e.TabPage.Enabled)
                e.Cancel = true;
            base.OnSelecting(e);
        }

        private void AJTTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            Brush BackBrush;
            Brush ForeBrush;

            if (e.State != DrawItemState.Selected)
            {
                BackBrush = new SolidBrush(_GlobalBackColor);
                ForeBrush = new SolidBrush(_GlobalForeColor);
            }
            else
            {
                BackBrush = new SolidBrush(_GlobalForeColor);
                ForeBrush = new SolidBrush(_GlobalBackColor);
            }

            e.Graphics.FillRectangle(BackBrush, e.Bounds);

            SizeF sz = e.Graphics.MeasureString(TabPages[e.Index].Text, e.Font);

            e.Graphics.DrawString(TabPages[e.Index].Text, e.Font, ForeBrush, e.Bounds.Left + (e.Bounds.Width - sz.Width) / 2, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2 + 1);
        }

        /// <summary>
        /// Paints the strip in three passes: the chooser colour over the clip area, then an outset
        /// border around the selected page, then each tab face with its text. With no tabs, only
        /// the base painting runs. Any exception inside the block is caught and discarded, so
        /// painting simply stops at that point.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
                Rectangle TabControlArea = this.ClientRectangle;

                if (this.TabCount > 0)
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;

                    SolidBrush BackBrush = new SolidBrush(GlobalTabChooserColor);

                    //Fill entire client area
                    e.Graphics.FillRectangle(BackBrush, e.ClipRectangle);

                    //Fill active tab
                    BackBrush.Color = GlobalBackColor;
                    // Inflate(3, 3) grows the page bounds by 3 pixels on every side. A page at (4,
                    // 26) sized 200 by 100 gets its border drawn at (1, 23) sized 206 by 106.
                    TabControlArea = this.SelectedTab.Bounds;

                    TabControlArea.Inflate(3, 3);
                    ControlPaint.DrawBorder(e.Graphics, TabControlArea, BackBrush.Color, ButtonBorderStyle.Outset);


                    TabPage CurrentTab = this.TabPages[SelectedIndex];

                    // Every tab is visited; GetTabRect gives its header rectangle in client
                    // coordinates.
                    for (int i = 0; i <= this.TabCount - 1; i++)
                    {
                        CurrentTab = this.TabPages[i];
                        Rectangle tabArea = this.GetTabRect(i);

                        // Tab pages are recoloured on each paint, so a new GlobalTabPageBackColor
                        // reaches them at the next repaint.
                        CurrentTab.BackColor = GlobalTabPageBackColor;

                        // Unselected tabs get a back fill with a fore border, and the selected tab
                        // reverses that. After either branch the brush holds the border colour,
                        // which the text then uses. So unselected tabs show fore-coloured text on
                        // the back colour, and the selected tab shows back-coloured text on the
                        // fore colour.
                        if (i != this.SelectedIndex)
                        {
                            BackBrush.Color = GlobalBackColor;
                            e.Graphics.FillRectangle(BackBrush, tabArea);

                            BackBrush.Color = GlobalForeColor;
                            ControlPaint.DrawBorder(e.Graphics, tabArea, BackBrush.Color, ButtonBorderStyle.Outset);
                        }
                        else
                        {
                            BackBrush.Color = GlobalForeColor;
                            e.Graphics.FillRectangle(BackBrush, tabArea);

                            BackBrush.Color = GlobalBackColor;
                            ControlPaint.DrawBorder(e.Graphics, tabArea, BackBrush.Color, ButtonBorderStyle.Outset);
                        }

                        // A 12-pixel bold font in the control's family, created and disposed for
                        // each tab.
                        Font b = new Font(Font.FontFamily, 12, FontStyle.Bold, GraphicsUnit.Pixel);

                        if (CurrentTab.Enabled == true)
                        {
                            e.Graphics.DrawString(CurrentTab.Text, b, BackBrush, tabArea, sf);
                        }
                        else
                        {
                            // Disabled pages use ControlPaint's disabled text rendering, based on
                            // the back colour, instead of the border colour.
                            ControlPaint.DrawStringDisabled(e.Graphics, CurrentTab.Text, b, GlobalBackColor, tabArea, sf);
                        }

                        b.Dispose();

                        e.Graphics.ResetTransform();
                    }

                    // The single brush was recoloured for each fill and border, and is disposed
                    // once after the loop.
                    BackBrush.Dispose();
                }

            }
            catch (Exception)
            {
            }

        }

        [Description("Occurs as a tab is being changed.")]
        public event SelectedTabPageChangeEventHandler SelectedIndexChanging;

        /// <summary>
        /// Intercepts the reflected TCN_SELCHANGING, so a mouse click on a disabled tab is refused
        /// before the selection changes.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_REFLECT + WM_NOTIFY message occurs as a ChildWindow is
            // about to change its Tab
            if (m.Msg == WM_REFLECT + WM_NOTIFY)
            {
                // LParam points to the notification header, and only its code field is tested.
                NMHDR nm = (NMHDR)Marshal.PtrToStructure(m.LParam, typeof(NMHDR));
                // Check if TabChange is about to happen
                if (nm.code == TCN_SELCHANGING)
                {
                    // Get new Tab
                    TabPage tabpage = (Control.MouseButtons & MouseButtons.Left) != 0 ? TestTab(this.PointToClient(Cursor.Position)) : null;
                    // For a mouse click the target tab is found from the cursor position; otherwise
                    // the change goes ahead here and OnSelecting checks the target.
                    if (tabpage != null)
                    {
                        TabPageChangeEventArgs e = new TabPageChangeEventArgs(this.SelectedTab, tabpage);
                        // Setting the result to 1 for TCN_SELCHANGING tells the native control to
                        // keep the current tab. Returning before base.WndProc keeps the message
                        // from default handling.
                        if (e.Cancel || !tabpage.Enabled)
                        {
                            // Cancel TabChange
                            m.Result = new IntPtr(1);
                            return;
                        }
                    }
                }
            }
            // All other messages, and any tab change not refused above, get normal handling, where
            // OnSelecting performs its own disabled-page check.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Scans the tab rectangles in order and returns the first one that contains the
        /// client-coordinate point, or null when the point is over no tab.
        /// </summary>
        private TabPage TestTab(Point pt)
        {
            for (int i = 0; i <= this.TabCount - 1; i++)
            {
                Rectangle r = this.GetTabRect(i);
                if (r.Contains(pt.X, pt.Y))
                {
                    return this.TabPages[i];
                }
            }
            return null;
        }


        // WinAPI NMHDR Structure
        private struct NMHDR
        {
            /// <summary>
            /// Field order and types follow the Win32 NMHDR header, window handle, control id,
            /// notification code, so PtrToStructure can read it from LParam.
            /// </summary>
            public IntPtr HWND;
            public IntPtr idFrom;
            public int code;	// Dec = -552 	(TCN_SELCHANGING)

            public override string ToString()
            {
                return string.Format("Hwnd: {0}, ControlID: {1}, Code: {2}", HWND, idFrom, code);
            }
        }
    }

    /// <summary>
    /// The colour scheme of all AJT controls: setting a global colour here hands it on to every
    /// control class, and each class restyles its live instances.
    /// </summary>
    public class AJTControls
    {
        /// <summary>
        /// The last values set through this class; the constructor sends them out again.
        /// </summary>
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
                // Each assignment goes through that class's own setter, which decides whether its
                // instances restyle. The back colour reaches ten classes, AJTPanel included.
                _GlobalBackColor = value;
                AJTButton.GlobalBackColor = value;
                AJTLED.GlobalBackColor = value;
                AJTLabel.GlobalBackColor = value;
                AJTTextbox.GlobalBackColor = value;
                AJTNumericUpDown.GlobalBackColor = value;
                AJTCheckbox.GlobalBackColor = value;
                AJTCombobox.GlobalBackColor = value;
                AJTDataGridView.GlobalBackColor = value;
                AJTTabControl.GlobalBackColor = value;
                AJTPanel.GlobalBackColor = value;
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
                // Nine classes receive the fore colour; AJTPanel is not among them.
                _GlobalForeColor = value;
                AJTButton.GlobalForeColor = value;
                AJTLED.GlobalForeColor = value;
                AJTLabel.GlobalForeColor = value;
                AJTTextbox.GlobalForeColor = value;
                AJTNumericUpDown.GlobalForeColor = value;
                AJTCheckbox.GlobalForeColor = value;
                AJTCombobox.GlobalForeColor = value;
                AJTDataGridView.GlobalForeColor = value;
                AJTTabControl.GlobalForeColor = value;
            }
        }

        /// <summary>
        /// Hands the current scheme on to the control classes.
        /// </summary>
        public AJTControls()
        {
            // Re-assigns the stored values through the setters so every listed class receives
            // them. Where a class's setter skips an equal colour, matching values raise no event;
            // for example, Maroon against a Maroon default changes nothing.
            GlobalBackColor = _GlobalBackColor;
            GlobalForeColor = _GlobalForeColor;
        }
    }

    /// <summary>
    /// Handler signature for SelectedIndexChanging, with the current and next page passed in
    /// TabPageChangeEventArgs.
    /// </summary>
    public delegate void SelectedTabPageChangeEventHandler(Object sender, TabPageChangeEventArgs e);

    /// <summary>
    /// The tab page shown now and the one about to be shown; setting Cancel keeps the current one.
    /// </summary>
    public class TabPageChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Both pages are fixed by the constructor and exposed read-only, as CurrentTab and
        /// NextTab.
        /// </summary>
        private TabPage _Selected = null;
        private TabPage _PreSelected = null;
        /// <summary>
        /// Starts false, so a change goes ahead unless some code sets it.
        /// </summary>
        public bool Cancel = false;

        public TabPage CurrentTab
        {
            get
            {
                return _Selected;
            }
        }

        public TabPage NextTab
        {
            get
            {
                return _PreSelected;
            }
        }

        public TabPageChangeEventArgs(TabPage CurrentTab, TabPage NextTab)
        {
            _Selected = CurrentTab;
            _PreSelected = NextTab;
        }
    }
}
