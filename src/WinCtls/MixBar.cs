using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// One input of the mix: its name (IText) at the left, a horizontal bar filled up to Value
    /// and the value at the right. Dragging on the bar or turning the wheel changes Value in
    /// whole steps within MinValue..MaxValue and raises ValueChanged when it really changes;
    /// setting Value from code raises nothing.
    /// </summary>
    public class MixBar : Control
    {
        private float _minValue = 0f;
        private float _maxValue = 100f;
        private float _value = 0f;
        private string _itext = "";
        private Color _textColor = Color.White;
        private Color _barColor = ControlMess.AppColor;
        private bool _dragging = false;

        // The widths of the name column at the left and the value column at the right.
        private const int LabelWidth = 110;
        private const int ValueWidth = 60;

        /// <summary>
        /// Raised when the user changes Value by mouse or wheel.
        /// </summary>
        public event EventHandler ValueChanged;

        public MixBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
            this.Font = new Font("Calibri", 10.5f, FontStyle.Regular);
        }

        /// <summary>
        /// Two bars side by side fill a row of Frm005's 1278 px panel (columns at 17 and 651).
        /// </summary>
        protected override Size DefaultSize
        {
            get { return new Size(600, 60); }
        }

        [Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set { _minValue = value; this.Value = _value; }
        }

        [Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; this.Value = _value; }
        }

        /// <summary>
        /// The value, kept within MinValue..MaxValue. Setting it raises no event.
        /// </summary>
        [Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                _value = Math.Max(_minValue, Math.Min(_maxValue, value));
                this.Invalidate();
            }
        }

        /// <summary>
        /// The name shown at the left.
        /// </summary>
        [Category("附加属性")]
        public string IText
        {
            get { return _itext; }
            set { _itext = value ?? ""; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The groove of the bar, between the name and the value columns.
        /// </summary>
        private Rectangle BarRect
        {
            get
            {
                int h = Math.Max(4, Math.Min(24, this.Height / 3));
                return new Rectangle(LabelWidth, (this.Height - h) / 2, Math.Max(1, this.Width - LabelWidth - ValueWidth), h);
            }
        }

        /// <summary>
        /// Sets Value as the user asked and raises ValueChanged if it changed.
        /// </summary>
        private void ChangeTo(float value)
        {
            float old = _value;
            this.Value = (float)Math.Round(value);
            if (_value != old && this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        private float ValueAt(int x)
        {
            Rectangle r = this.BarRect;
            float t = Math.Max(0f, Math.Min(1f, (x - r.X) / (float)r.Width));
            return _minValue + t * (_maxValue - _minValue);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled && e.Button == MouseButtons.Left)
            {
                this.Focus();
                _dragging = true;
                this.Capture = true;
                this.ChangeTo(this.ValueAt(e.X));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging)
            {
                this.ChangeTo(this.ValueAt(e.X));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragging = false;
            this.Capture = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.Enabled && e.Delta != 0)
            {
                this.ChangeTo(_value + Math.Sign(e.Delta));
            }
            base.OnMouseWheel(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!this.Enabled)
            {
                _dragging = false;
            }
            this.Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bar = this.BarRect;
            float range = _maxValue - _minValue;
            int fill = range <= 0 ? 0 : (int)Math.Round(bar.Width * (_value - _minValue) / range);
            Color barColor = this.Enabled ? _barColor : CtlDraw.Grey(_barColor);

            using (SolidBrush groove = new SolidBrush(CtlDraw.Blend(this.BackColor.A == 0 ? Color.Black : this.BackColor, Color.White, 0.12f)))
            {
                g.FillRectangle(groove, bar);
            }
            using (SolidBrush b = new SolidBrush(barColor))
            {
                g.FillRectangle(b, bar.X, bar.Y, fill, bar.Height);
            }
            using (Pen p = new Pen(CtlDraw.Blend(barColor, Color.White, 0.3f)))
            {
                g.DrawRectangle(p, bar.X, bar.Y, bar.Width - 1, bar.Height - 1);
            }

            using (SolidBrush tb = new SolidBrush(_textColor))
            using (StringFormat sf = new StringFormat())
            {
                sf.LineAlignment = StringAlignment.Center;
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(_itext, this.Font, tb, new RectangleF(4, 0, LabelWidth - 8, this.Height), sf);
                sf.Alignment = StringAlignment.Far;
                g.DrawString(_value.ToString("0"), this.Font, tb, new RectangleF(bar.Right, 0, ValueWidth - 4, this.Height), sf);
            }
        }
    }
}
