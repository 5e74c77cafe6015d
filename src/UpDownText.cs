using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// A numeric text box. It shows Value with Places decimals followed by Unit (for example
    /// "-20.0ms"), or MinValueText while Value sits at MinValue. The user changes Value by typing
    /// (applied on Enter or on leaving the box), with the arrow keys, the mouse wheel and the small
    /// up/down buttons. Only those user changes raise ValueChanged, and only when the value really
    /// moves: setting Value in code raises nothing, because the strips and Frm006 write values back
    /// into the box and raise their own events.
    /// </summary>
    public class UpDownText : TextBox, ISupportInitialize
    {
        private float _value = 0;
        private float _minValue = 0;
        private float _maxValue = 100;
        private int _places = 1;
        private string _unit = "";
        private string _minValueText = "";
        private bool _showUpDown = false;
        private bool _showDownButton = false;
        private bool _initializing = false;
        private readonly SpinButtons _spin;

        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDownClick = null;

        public UpDownText()
        {
            // Lets the strips give the box a Transparent BackColor.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _spin = new SpinButtons(this);
            _spin.Dock = DockStyle.Right;
            _spin.Width = 11;
            _spin.Visible = false;
            this.Controls.Add(_spin);
            this.ShowValue();
        }

        /// <summary>
        /// The value, kept within MinValue..MaxValue and rounded to Places decimals.
        /// </summary>
        [Description("控件的值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            set
            {
                _value = this.Fit(value);
                this.ShowValue();
            }
        }

        [Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                this.Value = _value;
            }
        }

        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                this.Value = _value;
            }
        }

        [DefaultValue(1), Description("指定显示的小数位"), Category("附加属性")]
        public int Places
        {
            get { return _places; }
            set
            {
                _places = value;
                this.Value = _value;
            }
        }

        [DefaultValue(""), Description("单位"), Category("附加属性")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value ?? "";
                this.ShowValue();
            }
        }

        /// <summary>
        /// Shown instead of the number while Value is at MinValue; empty shows the number.
        /// </summary>
        [DefaultValue(""), Description("显示最小值时用来替换原文本的字符串"), Category("附加属性")]
        public string MinValueText
        {
            get { return _minValueText; }
            set
            {
                _minValueText = value ?? "";
                this.ShowValue();
            }
        }

        /// <summary>Step of one click on the up/down buttons.</summary>
        public float ButtonIncrement { get; set; } = 1;

        /// <summary>Step of the Left/Right arrow keys.</summary>
        public float LeftRightKeyIncrement { get; set; } = 1;

        /// <summary>Step of the Up/Down arrow keys.</summary>
        public float UpDownKeyIncrement { get; set; } = 1;

        /// <summary>Step of one mouse wheel notch.</summary>
        public float MouseWheelIncrement { get; set; } = 1;

        /// <summary>
        /// Shows the up and down buttons at the right edge of the box.
        /// </summary>
        [Description("是否显示文本的上下微调按钮"), Category("附加属性")]
        public bool ShowUpDown
        {
            get { return _showUpDown; }
            set
            {
                _showUpDown = value;
                this.UpdateSpin();
            }
        }

        /// <summary>
        /// Shows the down button; without ShowUpDown it is shown alone.
        /// </summary>
        public bool ShowDownButton
        {
            get { return _showDownButton; }
            set
            {
                _showDownButton = value;
                this.UpdateSpin();
            }
        }

        public Color BaseColor { get; set; }

        public bool DrawImage { get; set; }

        public bool DrawBorderImage { get; set; }

        public bool ShowBorder { get; set; }

        public void BeginInit()
        {
            // The designer may set MaxValue before MinValue, so limits apply at EndInit.
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            this.Value = _value;
        }

        /// <summary>
        /// Rounds to Places decimals, then clamps to MinValue..MaxValue.
        /// </summary>
        private float Fit(float v)
        {
            if (_initializing) return v;
            v = (float)Math.Round((double)v, _places, MidpointRounding.AwayFromZero);
            if (v > _maxValue) v = _maxValue;
            if (v < _minValue) v = _minValue;
            return v;
        }

        private void ShowValue()
        {
            if (_minValueText.Length > 0 && _value <= _minValue)
                this.Text = _minValueText;
            else
                this.Text = _value.ToString("F" + _places, CultureInfo.CurrentCulture) + _unit;
        }

        /// <summary>
        /// A change made by the user: ValueChanged is raised when the fitted value differs.
        /// </summary>
        private void SetByUser(float v)
        {
            float old = _value;
            this.Value = v;
            if (_value != old && ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void Step(float delta)
        {
            if (this.ReadOnly) return;
            this.SetByUser(_value + delta);
        }

        /// <summary>
        /// Applies the typed text. The unit may be left on or off; text that is not a number
        /// restores the shown value.
        /// </summary>
        private void Commit()
        {
            string s = this.Text.Trim();
            if (_minValueText.Length > 0 && s == _minValueText)
            {
                this.SetByUser(_minValue);
                return;
            }
            if (_unit.Length > 0 && s.EndsWith(_unit, StringComparison.OrdinalIgnoreCase))
            {
                s = s.Substring(0, s.Length - _unit.Length).Trim();
            }
            float v;
            if (float.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out v))
                this.SetByUser(v);
            else
                this.ShowValue();
        }

        private void UpdateSpin()
        {
            _spin.Visible = _showUpDown || _showDownButton;
            _spin.Invalidate();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Enter:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            switch (e.KeyCode)
            {
                case Keys.Up:
                    this.Step(this.UpDownKeyIncrement);
                    break;
                case Keys.Down:
                    this.Step(-this.UpDownKeyIncrement);
                    break;
                case Keys.Right:
                    this.Step(this.LeftRightKeyIncrement);
                    break;
                case Keys.Left:
                    this.Step(-this.LeftRightKeyIncrement);
                    break;
                case Keys.Enter:
                    this.Commit();
                    this.SelectAll();
                    // No beep for Enter in a single-line box.
                    e.SuppressKeyPress = true;
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta != 0)
            {
                this.Step(Math.Sign(e.Delta) * this.MouseWheelIncrement);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.Commit();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// The small buttons at the right edge: the upper half steps up, the lower half down.
        /// </summary>
        private class SpinButtons : Control
        {
            private readonly UpDownText _owner;

            public SpinButtons(UpDownText owner)
            {
                _owner = owner;
                this.Cursor = Cursors.Default;
                this.SetStyle(ControlStyles.Selectable, false);
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private bool HasUp
            {
                get { return _owner._showUpDown; }
            }

            private bool HasDown
            {
                get { return _owner._showUpDown || _owner._showDownButton; }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(SystemColors.Control);
                int w = this.Width, h = this.Height, mid = HasUp ? h / 2 : 0;
                using (SolidBrush b = new SolidBrush(_owner.ReadOnly ? SystemColors.GrayText : SystemColors.ControlText))
                {
                    if (HasUp)
                    {
                        g.FillPolygon(b, new Point[] { new Point(2, mid - 2), new Point(w - 2, mid - 2), new Point(w / 2, 2) });
                        g.DrawLine(SystemPens.ControlDark, 0, mid, w, mid);
                    }
                    if (HasDown)
                    {
                        g.FillPolygon(b, new Point[] { new Point(2, mid + 2), new Point(w - 2, mid + 2), new Point(w / 2, h - 2) });
                    }
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left) return;
                bool up = HasUp && e.Y < this.Height / 2;
                _owner.Step(up ? _owner.ButtonIncrement : -_owner.ButtonIncrement);
                if (_owner.UpDownClick != null)
                {
                    _owner.UpDownClick(_owner, EventArgs.Empty);
                }
            }
        }
    }
}
