using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// A label that can draw a border (BorderColor) and its text plain, with a shadow, or after
    /// a small symbol (TextStyle).
    /// </summary>
    public class MyLable : Label
    {
        private Color _borderColor = Color.Empty;
        private TextStyle _textStyle = TextStyle.Normal;

        // The width the symbol of TextStyle.SymbolLeft takes before the text.
        private const int SymbolWidth = 8;

        public MyLable()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The colour of a one-pixel border; Empty or Transparent draws none.
        /// </summary>
        [Category("附加属性")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// How the text is drawn.
        /// </summary>
        [Category("附加属性")]
        public TextStyle TextStyle
        {
            get { return _textStyle; }
            set
            {
                _textStyle = value;
                if (this.AutoSize)
                {
                    this.Size = this.GetPreferredSize(Size.Empty);
                }
                this.Invalidate();
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = base.GetPreferredSize(proposedSize);
            if (_textStyle == TextStyle.SymbolLeft)
            {
                s.Width += SymbolWidth;
            }
            return s;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = this.ClientRectangle;
            Color fore = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            if (_textStyle == TextStyle.SymbolLeft)
            {
                // A small filled square, centred on the first line of text.
                int size = Math.Max(3, this.Font.Height / 3);
                int y = rect.Y + this.Padding.Top + (this.Font.Height - size) / 2;
                using (SolidBrush b = new SolidBrush(fore))
                {
                    g.FillRectangle(b, rect.X + this.Padding.Left + 1, y, size, size);
                }
                rect = new Rectangle(rect.X + SymbolWidth, rect.Y, Math.Max(0, rect.Width - SymbolWidth), rect.Height);
            }
            rect = new Rectangle(rect.X + this.Padding.Left, rect.Y + this.Padding.Top,
                Math.Max(0, rect.Width - this.Padding.Horizontal), Math.Max(0, rect.Height - this.Padding.Vertical));

            if (!string.IsNullOrEmpty(this.Text))
            {
                using (StringFormat sf = CtlDraw.Format(this.TextAlign))
                {
                    if (!this.UseMnemonic)
                    {
                        sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
                    }
                    if (_textStyle == TextStyle.Shadow)
                    {
                        // The shadow: the text again, in translucent black, two pixels down and right.
                        Rectangle sr = rect;
                        sr.Offset(2, 2);
                        using (SolidBrush sb = new SolidBrush(Color.FromArgb(160, Color.Black)))
                        {
                            g.DrawString(this.Text, this.Font, sb, sr, sf);
                        }
                    }
                    using (SolidBrush b = new SolidBrush(fore))
                    {
                        g.DrawString(this.Text, this.Font, b, rect, sf);
                    }
                }
            }

            if (_borderColor.A > 0)
            {
                using (Pen p = new Pen(_borderColor))
                {
                    g.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }
}
