/*
 * Draws its own tab headers and lets subscribers veto a tab change before it happens. The
 * constructor turns on user painting with double buffering, so OnPaint draws everything: the
 * background in the resolved BackColor, a gray bottom line, the selected page area, then each
 * header with a border and text rotated for side alignments. Selection and parent color changes
 * invalidate the control. WndProc intercepts one notification before a change, runs the handlers
 * stored through AddTabSelectingHandler, and blocks the change when one cancels or the target page
 * is disabled.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
        /// <summary>
        /// Control Personalizado de Pestañas
        /// </summary>
        internal sealed class StepTabControl : TabControl
        {
            #region Fields

            private System.ComponentModel.Container components;
            /// <summary>
            /// Combined delegate of all subscribers; it is changed only by the Add and Remove
            /// methods and invoked from WndProc, and it is null while nobody is subscribed.
            /// </summary>
            private TabSelectingHandler tabSelecting;
            private Color customBackColor = Color.Empty;

            #endregion

            #region Constructors

            public StepTabControl()
            {
                InitializeComponent();

                // UserPaint together with AllPaintingInWmPaint sends all drawing through OnPaint,
                // DoubleBuffer stops flicker, and ResizeRedraw repaints on every size change.
                SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            }

            #endregion

            #region Component Designer generated code
            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
            }
            #endregion

            #region Properties

            [Browsable(true)]
            [Description("The background color used to display text and graphics in a control.")]
            public override Color BackColor
            {
                get
                {
                    // Color.Empty means no color has been set, so the value follows the parent.
                    // Example: unset under a white parent the getter returns white; after setting
                    // gray it returns gray whatever the parent is.
                    if (this.customBackColor.Equals(Color.Empty))
                    {
                        // return the parent's backcolor by default if the background color hasn't been set
                        if ((this.Parent == null))
                            return Control.DefaultBackColor;
                        else
                            return this.Parent.BackColor;
                    }
                    else
                    {
                        return customBackColor;
                    }
                }
                set
                {
                    if (customBackColor.Equals(value))
                        return;

                    customBackColor = value;

                    this.Invalidate();

                    OnBackColorChanged(EventArgs.Empty);
                }
            }
            #endregion

            #region Methods

            public bool HasCustomBackColor()
            {
                return !this.customBackColor.Equals(Color.Empty);
            }

            /// <summary>
            /// Returns BackColor to following the parent; unlike the setter, no BackColorChanged
            /// event is raised.
            /// </summary>
            public override void ResetBackColor()
            {
                this.customBackColor = Color.Empty;
                this.Invalidate();
            }

            #endregion

            #region Overrides
            /// <summary>
            /// The parent's color is read only while painting, so a repaint is needed here for a
            /// change to show.
            /// </summary>
            protected override void OnParentBackColorChanged(EventArgs e)
            {
                base.OnParentBackColorChanged(e);
                this.Invalidate();
            }

            protected override void OnSelectedIndexChanged(EventArgs e)
            {
                base.OnSelectedIndexChanged(e);
                this.Invalidate();
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                // Clearing wipes whatever the base painting drew, because every pixel is drawn
                // again below.
                e.Graphics.Clear(this.BackColor);
                
                var clientRectangle = this.ClientRectangle;
                //Cambies para el uso de la propiedad border en el tabcontrol
                Pen lapiz = new Pen(Color.Gray,2);
                e.Graphics.DrawLine(lapiz,
                    clientRectangle.X, clientRectangle.Bottom, clientRectangle.Width, clientRectangle.Bottom);
                lapiz.Dispose();
                
                // With no tabs only the background and bottom line are drawn; SelectedTab would be
                // null below.
                if (this.TabCount <= 0)
                    return;

                // clientRectangle now holds the selected page's bounds, which are filled with that
                // page's back color and outlined before any header is drawn.
                clientRectangle = this.SelectedTab.Bounds;

                var stringFormat = new StringFormat
                {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };


                TabPage page;
                var i = 0;

                page = this.TabPages[this.SelectedIndex];
                // One brush serves every fill and text color in the loop by changing its Color,
                // and it is disposed once at the end.
                var brush = new SolidBrush(page.BackColor);

                // first pain the decorations on the selected tab so that the borders will look "connected"
                e.Graphics.FillRectangle(brush, clientRectangle);
                
                ControlPaint.DrawBorder(e.Graphics, clientRectangle, brush.Color, ButtonBorderStyle.Outset);

                // iterate and paint each non-selected tab
                for (i = 0; i <= this.TabCount - 1; i++)
                {
                    page = this.TabPages[i];
                    clientRectangle = this.GetTabRect(i);
                    var style = ButtonBorderStyle.Outset; // Outset

                    
                    // Unselected headers get an outset border and the selected one an inset
                    // border.
                    if (i == this.SelectedIndex)
                        style = ButtonBorderStyle.Inset; // Inset
                    brush.Color = page.BackColor;

                    e.Graphics.FillRectangle(brush, clientRectangle);
                    ControlPaint.DrawBorder(e.Graphics, clientRectangle, brush.Color, style);
                    
                    brush.Color = page.ForeColor;
                    // rotate the text 90 degrees if alignment is set to left or 270 degrees if alignment is set right
                    if ((this.Alignment == TabAlignment.Left) 
                        || (this.Alignment == TabAlignment.Right))
                    {
                        // For side alignments the origin moves to the tab's centre and rotates,
                        // and the rectangle is rebuilt around the origin with width and height
                        // swapped. Example: a 20×80 tab at (0,100) centres at (10,140) and becomes
                        // a rectangle at (-40,-10) of size 80×20.
                        var fAngle = 90.0F;

                        // By this code, Left alignment uses 270 degrees and Right keeps 90.
                        if ((this.Alignment == TabAlignment.Left))
                            fAngle = 270.0F;
                        var pRotateCenter = new PointF(
                            clientRectangle.Left + 
                            (clientRectangle.Width >> 1), 
                            clientRectangle.Top + (clientRectangle.Height >> 1));
                        // The transform stays in place for the text call and is reset at the end
                        // of each pass, so the next header starts unrotated.
                        e.Graphics.TranslateTransform(pRotateCenter.X, pRotateCenter.Y);
                        e.Graphics.RotateTransform(fAngle);
                        clientRectangle = new Rectangle(-(clientRectangle.Height >> 1),
                            -(clientRectangle.Width >> 1), 
                            clientRectangle.Height,clientRectangle.Width);
                    }
                    // draw the tab page's text
                    if ((page.Enabled))
                        e.Graphics.DrawString(page.Text, this.Font, brush, 
                            clientRectangle, stringFormat);
                    else
                        ControlPaint.DrawStringDisabled(e.Graphics, page.Text, this.Font, 
                        page.BackColor, clientRectangle, stringFormat);
                    // reset any previous rotation transformations if they were made

                    e.Graphics.ResetTransform();
                }
                brush.Dispose();
                stringFormat.Dispose();
            }

            /// <summary>
            /// Adiciona eventos para el control del cambio de pestania
            /// </summary>
            public void AddTabSelectingHandler(TabSelectingHandler manejador_)
            {
                // Lock-free add: combine with the value last read and store it only if the field
                // still holds that value; if another thread changed it meanwhile, CompareExchange
                // returns the newer delegate and the loop retries with it.
                TabSelectingHandler current = this.tabSelecting;
                TabSelectingHandler temp;
                do
                {
                    temp = current;
                    TabSelectingHandler result = (TabSelectingHandler)Delegate.Combine(temp, manejador_);
                    current = System.Threading.Interlocked.CompareExchange<TabSelectingHandler>(ref this.tabSelecting, result, temp);
                }
                while ((object)current != (object)temp);
            }

            /// <summary>
            /// Same retry loop as the add; removing a handler that was never added leaves the list
            /// unchanged, and removing the last one sets the field back to null.
            /// </summary>
            public void RemoveTabSelectingHandler(TabSelectingHandler manejador_)
            {
                TabSelectingHandler current = this.tabSelecting;
                TabSelectingHandler temp;
                do
                {
                    temp = current;
                    TabSelectingHandler result = (TabSelectingHandler)Delegate.Remove(temp, manejador_);
                    current = System.Threading.Interlocked.CompareExchange<TabSelectingHandler>(ref this.tabSelecting, result, temp);
                }
                while ((object)current != (object)temp);
            }
            
            protected override void WndProc(ref Message m)
            {
                // Only this message id with the notification code checked below is handled; every
                // other message, and this one when it is not cancelled, goes to base.WndProc.
                if ((m.Msg == 0x204E))
                {
                    // Copies the structure at LParam into NativeHookMessage, whose fields are
                    // filled in declared order; only Code is used.
                    var nmHdr = (NativeHookMessage)Marshal.PtrToStructure(m.LParam, typeof(NativeHookMessage));
                    if ((nmHdr.Code == -552))
                    {
                        // ok to changed tabs.
                        var nextPage = this.GetTabPage(this.PointToClient(Cursor.Position));
                        if ((nextPage != null))
                        {
                            var args = new TabSelectingEventArgs(this.SelectedTab, nextPage);
                            // Handlers run in subscription order and share one args object, so a
                            // later handler sees, and can overwrite, an earlier Cancel.
                            if ((this.tabSelecting != null))
                                this.tabSelecting(this, args); // Allow tab page changed.
                            if (args.Cancel || !nextPage.Enabled)
                            {
                                // A result of 1 with base processing skipped is how the change is
                                // refused here; a disabled target is refused even when no handler
                                // cancels.
                                m.Result = new IntPtr(1); // Cancel to go other.
                                return;
                            }
                        }
                    }
                }

                base.WndProc(ref m);
            }

            private TabPage GetTabPage(Point location)
            {
                for (var i = 0; i <= this.TabCount - 1; i++)
                {
                    if (this.GetTabRect(i).Contains(location.X, location.Y))
                        return this.TabPages[i];
                }
                return null;
            }

            #endregion

            #region Structure

            /// <summary>
            /// PtrToStructure maps the bytes by field order and type, so the fields must stay in
            /// this order; IntPtr and UIntPtr make the first two fields pointer-sized in both
            /// 32-bit and 64-bit processes.
            /// </summary>
            private struct NativeHookMessage
            {
                public IntPtr HwndFrom;
                public UIntPtr IdFrom;
                public int Code;
                public override string ToString()
                {
                            return string.Format("hwndFrom={0} idFrom={1} code={2}", this.HwndFrom, this.IdFrom, this.Code);}
            }

            #endregion
        }
