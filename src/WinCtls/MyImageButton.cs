/*
 * A flat clickable control that keeps a mouse state (normal, hover or pressed) and repaints on
 * each change. When enabled and not in the normal state, it lays a translucent white wash over its
 * area, then draws its Text centred. The tool tip is created only when a non-empty ToolTipText is
 * first set, and it is disposed with the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// A flat button that paints its BackgroundImage and Text, lightens while the mouse is over
    /// it and shows ToolTipText in a tool tip.
    /// </summary>
    public class MyImageButton : Control
    {
        /// <summary>
        /// Never null: the setter turns null into "".
        /// </summary>
        private string _toolTipText = "";
        /// <summary>
        /// Stays null until a non-empty text arrives; once created it is kept, so a later "" clears
        /// its text rather than removing it.
        /// </summary>
        private ToolTip _toolTip;
        private ControlState _state = ControlState.Normal;

        public MyImageButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The text of the tool tip shown while the mouse rests on the button.
        /// </summary>
        [Category("附加属性")]
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value ?? "";
                // An empty text with no tool tip yet creates nothing.
                if (_toolTip == null && _toolTipText.Length > 0)
                {
                    _toolTip = new ToolTip();
                }
                if (_toolTip != null)
                {
                    _toolTip.SetToolTip(this, _toolTipText);
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _state = ControlState.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _state = ControlState.Normal;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Any mouse button presses it, not only the left one as in MyBaseButton.
            _state = ControlState.Pressed;
            this.Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing outside the bounds, for example after dragging off the button, returns to
            // Normal.
            _state = this.ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_state != ControlState.Normal && this.Enabled)
            {
                // Pressed uses alpha 70 of 255 and hover 40, so the face lightens more while held;
                // a disabled control gets no wash.
                int alpha = _state == ControlState.Pressed ? 70 : 40;
                using (SolidBrush b = new SolidBrush(Color.FromArgb(alpha, Color.White)))
                {
                    g.FillRectangle(b, this.ClientRectangle);
                }
            }
            if (!string.IsNullOrEmpty(this.Text))
            {
                TextFormatFlags f = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                // The text is centred both ways and ends in an ellipsis when it does not fit.
                TextRenderer.DrawText(g, this.Text, this.Font, this.ClientRectangle, this.Enabled ? this.ForeColor : SystemColors.GrayText, f);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Nulling the field means a second Dispose call does not dispose the tool tip again.
            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
