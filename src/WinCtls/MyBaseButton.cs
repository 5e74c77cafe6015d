using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// An owner-drawn button: a face in BaseColor, rounded by RoundStyle and Radius, with an
    /// optional gloss (ShowNice), an inner border and a small corner triangle (TriColor). It stays
    /// a real Button, so Click, DialogResult and the Enter/Escape handling of forms still work.
    /// </summary>
    public class MyBaseButton : Button
    {
        private Color _baseColor = Color.FromArgb(51, 161, 224);
        private Color _innerBorderColor = Color.FromArgb(200, 255, 255, 255);
        private Color _triColor = Color.Empty;
        private float _triRight = 4f;
        private RoundStyle _roundStyle = RoundStyle.All;
        private int _radius = 8;
        private bool _showNice = false;
        private ControlState _state = ControlState.Normal;

        public MyBaseButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The colour of the button face.
        /// </summary>
        [Category("附加属性")]
        public Color BaseColor
        {
            get { return _baseColor; }
            set { _baseColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The colour of the line drawn one pixel inside the outer border.
        /// </summary>
        [Category("附加属性")]
        public Color InnerBorderColor
        {
            get { return _innerBorderColor; }
            set { _innerBorderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The colour of the small triangle in the lower right corner; Empty or Transparent draws none.
        /// </summary>
        [Category("附加属性")]
        public Color TriColor
        {
            get { return _triColor; }
            set { _triColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The leg length of the corner triangle, in pixels.
        /// </summary>
        [Category("附加属性")]
        public float TriRight
        {
            get { return _triRight; }
            set { _triRight = value; this.Invalidate(); }
        }

        /// <summary>
        /// Which corners are rounded.
        /// </summary>
        [Category("附加属性")]
        public RoundStyle RoundStyle
        {
            get { return _roundStyle; }
            set { _roundStyle = value; this.Invalidate(); }
        }

        /// <summary>
        /// The corner radius.
        /// </summary>
        [Category("附加属性")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = Math.Max(0, value); this.Invalidate(); }
        }

        /// <summary>
        /// Draws a glossy highlight over the upper half of the face.
        /// </summary>
        [Category("附加属性")]
        public bool ShowNice
        {
            get { return _showNice; }
            set { _showNice = value; this.Invalidate(); }
        }

        /// <summary>
        /// A free object the caller attaches.
        /// </summary>
        [Browsable(false)]
        public object Par { get; set; }

        /// <summary>
        /// A second free object the caller attaches.
        /// </summary>
        [Browsable(false)]
        public object TagEx { get; set; }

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
            if (e.Button == MouseButtons.Left)
            {
                _state = ControlState.Pressed;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _state = this.ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            // The face follows the mouse: lighter on hover, darker while pressed, grey when disabled.
            Color face = _baseColor;
            if (!this.Enabled)
            {
                face = CtlDraw.Grey(face);
            }
            else if (_state == ControlState.Pressed)
            {
                face = CtlDraw.Blend(face, Color.Black, 0.25f);
            }
            else if (_state == ControlState.Hover)
            {
                face = CtlDraw.Blend(face, Color.White, 0.2f);
            }

            using (GraphicsPath path = CtlDraw.RoundPath(rect, _radius, _roundStyle))
            {
                using (SolidBrush b = new SolidBrush(face))
                {
                    g.FillPath(b, path);
                }
                if (_showNice)
                {
                    // The gloss: a white gradient fading out over the upper half.
                    Rectangle top = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2 + 1);
                    using (GraphicsPath glossPath = CtlDraw.RoundPath(top, _radius, _roundStyle))
                    using (LinearGradientBrush lb = new LinearGradientBrush(Rectangle.Inflate(top, 0, 1), Color.FromArgb(90, Color.White), Color.FromArgb(15, Color.White), LinearGradientMode.Vertical))
                    {
                        g.FillPath(lb, glossPath);
                    }
                }
                if (_innerBorderColor.A > 0 && rect.Width > 2 && rect.Height > 2)
                {
                    Rectangle inner = Rectangle.Inflate(rect, -1, -1);
                    using (GraphicsPath innerPath = CtlDraw.RoundPath(inner, Math.Max(0, _radius - 1), _roundStyle))
                    using (Pen p = new Pen(_innerBorderColor))
                    {
                        g.DrawPath(p, innerPath);
                    }
                }
                using (Pen p = new Pen(CtlDraw.Blend(face, Color.Black, 0.4f)))
                {
                    g.DrawPath(p, path);
                }
            }

            if (this.Image != null)
            {
                Rectangle ir = CtlDraw.Align(this.ClientRectangle, this.Image.Size, this.ImageAlign);
                if (this.Enabled)
                {
                    g.DrawImage(this.Image, ir);
                }
                else
                {
                    ControlPaint.DrawImageDisabled(g, this.Image, ir.X, ir.Y, Color.Transparent);
                }
            }

            if (!string.IsNullOrEmpty(this.Text))
            {
                Rectangle tr = Rectangle.Inflate(this.ClientRectangle, -2, -1);
                using (StringFormat sf = CtlDraw.Format(this.TextAlign))
                using (SolidBrush tb = new SolidBrush(this.Enabled ? this.ForeColor : Color.Gray))
                {
                    g.DrawString(this.Text, this.Font, tb, tr, sf);
                }
            }

            if (_triColor.A > 0 && _triRight > 0)
            {
                // A small right-angled triangle tucked into the lower right corner.
                float r = this.Width - 3f, bt = this.Height - 3f;
                PointF[] tri = { new PointF(r - _triRight, bt), new PointF(r, bt), new PointF(r, bt - _triRight) };
                using (SolidBrush tb = new SolidBrush(_triColor))
                {
                    g.FillPolygon(tb, tri);
                }
            }
        }
    }

    /// <summary>
    /// Drawing helpers the controls of this library share.
    /// </summary>
    internal static class CtlDraw
    {
        /// <summary>
        /// A rectangle path whose corners are rounded as the style says.
        /// </summary>
        public static GraphicsPath RoundPath(RectangleF r, float radius, RoundStyle style)
        {
            GraphicsPath path = new GraphicsPath();
            float d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            bool tl = false, tr = false, br = false, bl = false;
            switch (style)
            {
                case RoundStyle.All:
                    tl = tr = br = bl = true;
                    break;
                case RoundStyle.TopLeftAndBottomLeft:
                    tl = bl = true;
                    break;
                case RoundStyle.DiagRight:
                    tr = bl = true;
                    break;
            }
            if (d <= 0)
            {
                tl = tr = br = bl = false;
            }
            if (tl) path.AddArc(r.X, r.Y, d, d, 180, 90); else path.AddLine(r.X, r.Y, r.X, r.Y);
            if (tr) path.AddArc(r.Right - d, r.Y, d, d, 270, 90); else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if (br) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bl) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Mixes colour a towards b by the fraction t, keeping a's alpha.
        /// </summary>
        public static Color Blend(Color a, Color b, float t)
        {
            return Color.FromArgb(a.A, (int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        /// <summary>
        /// The grey of the same brightness, for disabled faces.
        /// </summary>
        public static Color Grey(Color c)
        {
            int v = (c.R * 3 + c.G * 6 + c.B) / 10;
            v = (v + 128) / 2;
            return Color.FromArgb(c.A, v, v, v);
        }

        /// <summary>
        /// A StringFormat that places text as the ContentAlignment says.
        /// </summary>
        public static StringFormat Format(ContentAlignment align)
        {
            StringFormat sf = new StringFormat();
            int a = (int)align;
            // ContentAlignment packs rows of three bits: top 0x7, middle 0x70, bottom 0x700.
            sf.LineAlignment = (a & 0x7) != 0 ? StringAlignment.Near : (a & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
            sf.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            return sf;
        }

        /// <summary>
        /// Where an item of the given size sits in bounds for the alignment.
        /// </summary>
        public static Rectangle Align(Rectangle bounds, Size size, ContentAlignment align)
        {
            int a = (int)align;
            int x = (a & 0x111) != 0 ? bounds.X : (a & 0x222) != 0 ? bounds.X + (bounds.Width - size.Width) / 2 : bounds.Right - size.Width;
            int y = (a & 0x7) != 0 ? bounds.Y : (a & 0x70) != 0 ? bounds.Y + (bounds.Height - size.Height) / 2 : bounds.Bottom - size.Height;
            return new Rectangle(x, y, size.Width, size.Height);
        }
    }
}
