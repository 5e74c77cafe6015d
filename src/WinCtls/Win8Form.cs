using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// A borderless window that draws its own caption (Icon and Text, CaptionHeight high) with a
    /// close box at the top right, keeps BorderWidth free on the other sides through Padding,
    /// and moves when the caption is dragged.
    /// </summary>
    public class Win8Form : Form
    {
        private int _borderWidth = 4;
        private int _captionHeight = 30;
        private Point _controlBoxOffset = new Point(0, 0);
        private bool _overClose = false;
        // The mouse position, in screen coordinates, and the window position when the drag began.
        private Point _dragStart;
        private Point _formStart;
        private bool _dragging = false;

        // The size of the close box.
        private const int BoxWidth = 30;

        public Win8Form()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            this.FormBorderStyle = FormBorderStyle.None;
            this.UpdatePadding();
        }

        /// <summary>
        /// The free border at the left, right and bottom, kept through Padding.
        /// </summary>
        [Category("附加属性")]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = Math.Max(0, value); this.UpdatePadding(); }
        }

        /// <summary>
        /// The height of the drawn caption, kept free at the top through Padding.
        /// </summary>
        [Category("附加属性")]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set { _captionHeight = Math.Max(0, value); this.UpdatePadding(); }
        }

        /// <summary>
        /// The close box's distance from the right edge (X) and the top (Y).
        /// </summary>
        [Category("附加属性")]
        public Point ControlBoxOffset
        {
            get { return _controlBoxOffset; }
            set { _controlBoxOffset = value; this.Invalidate(); }
        }

        /// <summary>
        /// Whether the window may be resized; a setting the forms record.
        /// </summary>
        [Category("附加属性")]
        public bool CanResize { get; set; }

        private void UpdatePadding()
        {
            this.Padding = new Padding(_borderWidth, _captionHeight, _borderWidth, _borderWidth);
            this.Invalidate();
        }

        private Rectangle CloseBox
        {
            get
            {
                int h = Math.Max(0, _captionHeight - _controlBoxOffset.Y);
                return new Rectangle(this.ClientSize.Width - _controlBoxOffset.X - BoxWidth, _controlBoxOffset.Y, BoxWidth, h);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Y < _captionHeight && !this.CloseBox.Contains(e.Location))
            {
                _dragging = true;
                _dragStart = this.PointToScreen(e.Location);
                _formStart = this.Location;
                this.Capture = true;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging)
            {
                Point p = this.PointToScreen(e.Location);
                this.Location = new Point(_formStart.X + p.X - _dragStart.X, _formStart.Y + p.Y - _dragStart.Y);
            }
            bool over = this.CloseBox.Contains(e.Location);
            if (over != _overClose)
            {
                _overClose = over;
                this.Invalidate(this.CloseBox);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool wasDragging = _dragging;
            _dragging = false;
            this.Capture = false;
            base.OnMouseUp(e);
            if (!wasDragging && e.Button == MouseButtons.Left && this.CloseBox.Contains(e.Location))
            {
                this.Close();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (_overClose)
            {
                _overClose = false;
                this.Invalidate(this.CloseBox);
            }
            base.OnMouseLeave(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            this.Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle caption = new Rectangle(0, 0, this.ClientSize.Width, _captionHeight);
            using (SolidBrush b = new SolidBrush(ControlMess.AppColor))
            {
                g.FillRectangle(b, caption);
            }
            int x = _borderWidth;
            if (this.Icon != null && this.ShowIcon && _captionHeight >= 8)
            {
                int s = Math.Min(16, _captionHeight - 4);
                g.DrawIcon(this.Icon, new Rectangle(x, (_captionHeight - s) / 2, s, s));
                x += s + 4;
            }
            Rectangle box = this.CloseBox;
            Rectangle textRect = new Rectangle(x, 0, Math.Max(0, box.X - x), _captionHeight);
            TextRenderer.DrawText(g, this.Text, this.Font, textRect, Color.White,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);

            // The close box: a cross, on red while the mouse is over it.
            if (_overClose)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(232, 17, 35)))
                {
                    g.FillRectangle(b, box);
                }
            }
            int c = Math.Min(5, box.Height / 3);
            Point m = new Point(box.X + box.Width / 2, box.Y + box.Height / 2);
            using (Pen p = new Pen(Color.White, 1.5f))
            {
                g.DrawLine(p, m.X - c, m.Y - c, m.X + c, m.Y + c);
                g.DrawLine(p, m.X - c, m.Y + c, m.X + c, m.Y - c);
            }

            // A one-pixel frame in the caption colour around the window.
            using (Pen p = new Pen(ControlMess.AppColor))
            {
                g.DrawRectangle(p, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
            base.OnPaint(e);
        }
    }
}
