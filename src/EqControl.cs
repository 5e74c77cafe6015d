using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// One band column of Frm002, 32 x 164 px. Its rows line up with Frm002's labels: the band
    /// index, the Fc, Q and gain boxes, a vertical gain fader and the bypass button.
    /// The band is held in device units (DevFc in Hz, DevGain and DevQ in hundredths); Fc, Gain
    /// and Q are the same values in display units. Setting either side in code updates the other
    /// and the boxes and raises nothing; edits by the user raise ValueChanged.
    /// </summary>
    public class EqControl : PictureBox
    {
        /// <summary>
        /// What the column edits.
        /// </summary>
        public enum ChangeType
        {
            Gain
        }

        private ushort _devFc = 1000;
        private short _devGain = 0;
        private short _devQ = 100;
        private byte _bypass = 0;
        private bool _peq = true;
        private bool _activity = false;
        private string _indexText = "";
        private float _minValue = -15;
        private float _maxValue = 15;
        private float _minQ = 0.3f;
        private float _maxQ = 50;
        private Font _textFont = new Font("Verdana", 8.25f, FontStyle.Bold);

        private readonly UpDownText txt_Fc;
        private readonly UpDownText txt_Q;
        private readonly UpDownText txt_Gain;
        private readonly MyNewTrackBar tBar;
        private readonly SelectButton btn_Bypass;

        [Description("用户修改频率、Q 值或增益时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        [Description("在推子上松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;

        [Description("旁通按钮事件，Bypass 已是新状态"), Category("附加属性")]
        public event EventHandler BypassButtonClick = null;

        public EqControl()
        {
            // Selectable, so that Focus() gives the column the focus and raises GotFocus.
            this.SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);

            txt_Fc = NewBox(0, 20, 20000, 1, 10);
            txt_Q = NewBox(2, _minQ, _maxQ, 0.01f, 0.1f);
            txt_Gain = NewBox(1, _minValue, _maxValue, 0.1f, 0.2f);

            tBar = new MyNewTrackBar();
            tBar.Orientation = Orientation.Vertical;
            tBar.BackColor = Color.Transparent;
            tBar.TabStop = false;
            tBar.Minimum = (int)(_minValue * 100);
            tBar.Maximum = (int)(_maxValue * 100);
            tBar.SmallChange = 20;
            tBar.LargeChange = 100;
            tBar.TrackerSize = new Size(12, 16);
            tBar.TrackLineHeight = 4;

            btn_Bypass = new SelectButton();
            btn_Bypass.Font = new Font("Arial", 7f, FontStyle.Bold);
            btn_Bypass.FontColor = Color.White;

            this.Controls.AddRange(new Control[] { txt_Fc, txt_Q, txt_Gain, tBar, btn_Bypass });
            txt_Fc.ValueChanged += new EventHandler(txt_Fc_ValueChanged);
            txt_Q.ValueChanged += new EventHandler(txt_Q_ValueChanged);
            txt_Gain.ValueChanged += new EventHandler(txt_Gain_ValueChanged);
            tBar.Scroll += new EventHandler(tBar_Scroll);
            tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            btn_Bypass.Click += new EventHandler(btn_Bypass_Click);
            // A press anywhere in the column selects its band in Frm002.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(child_MouseDown);
            }

            this.Size = new Size(32, 164);
            this.Bypass = 0;
            this.ShowValues();
        }

        private static UpDownText NewBox(int places, float min, float max, float keyStep, float wheelStep)
        {
            UpDownText t = new UpDownText();
            t.AutoSize = false;
            t.BorderStyle = BorderStyle.FixedSingle;
            t.BackColor = Color.FromArgb(20, 36, 56);
            t.ForeColor = Color.White;
            t.Font = new Font("Arial", 7f);
            t.TextAlign = HorizontalAlignment.Center;
            t.Places = places;
            t.MinValue = min;
            t.MaxValue = max;
            t.UpDownKeyIncrement = keyStep;
            t.LeftRightKeyIncrement = keyStep;
            t.MouseWheelIncrement = wheelStep;
            return t;
        }

        /// <summary>Centre frequency in Hz, as the device holds it.</summary>
        public ushort DevFc
        {
            get { return _devFc; }
            set { _devFc = value; this.ShowValues(); }
        }

        /// <summary>Gain in hundredths of a dB, as the device holds it.</summary>
        public short DevGain
        {
            get { return _devGain; }
            set { _devGain = value; this.ShowValues(); }
        }

        /// <summary>Q in hundredths, as the device holds it.</summary>
        public short DevQ
        {
            get { return _devQ; }
            set { _devQ = value; this.ShowValues(); }
        }

        /// <summary>Centre frequency in Hz.</summary>
        public uint Fc
        {
            get { return _devFc; }
            set { this.DevFc = (ushort)value; }
        }

        /// <summary>Gain in dB, clamped to MinValue..MaxValue.</summary>
        public float Gain
        {
            get { return _devGain / 100f; }
            set { this.DevGain = (short)Math.Round(Math.Max(_minValue, Math.Min(_maxValue, value)) * 100); }
        }

        /// <summary>Q, clamped to MinQ..MaxQ.</summary>
        public float Q
        {
            get { return _devQ / 100f; }
            set { this.DevQ = (short)Math.Round(Math.Max(_minQ, Math.Min(_maxQ, value)) * 100); }
        }

        /// <summary>1 when the band is bypassed; the button shows "OFF" then, else "ON".</summary>
        public byte Bypass
        {
            get { return _bypass; }
            set
            {
                _bypass = value;
                btn_Bypass.Selected = _bypass == 0;
                btn_Bypass.Text = _bypass == 0 ? "ON" : "OFF";
            }
        }

        /// <summary>
        /// False (GEQ) makes Fc and Q read-only, so only the gain can be edited.
        /// </summary>
        public bool Peq
        {
            get { return _peq; }
            set
            {
                _peq = value;
                txt_Fc.ReadOnly = !_peq;
                txt_Q.ReadOnly = !_peq;
            }
        }

        /// <summary>Highlights the column of the selected band.</summary>
        public bool Activity
        {
            get { return _activity; }
            set
            {
                _activity = value;
                tBar.Activity = value;
                this.Invalidate();
            }
        }

        /// <summary>The band number shown in the top row.</summary>
        public string IndexText
        {
            get { return _indexText; }
            set { _indexText = value; this.Invalidate(); }
        }

        /// <summary>The font of the band number.</summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; this.Invalidate(); }
        }

        public float MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                txt_Gain.MinValue = value;
                tBar.Minimum = (int)Math.Round(value * 100);
                this.ShowValues();
            }
        }

        public float MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                txt_Gain.MaxValue = value;
                tBar.Maximum = (int)Math.Round(value * 100);
                this.ShowValues();
            }
        }

        public float MinQ
        {
            get { return _minQ; }
            set { _minQ = value; txt_Q.MinValue = value; this.ShowValues(); }
        }

        public float MaxQ
        {
            get { return _maxQ; }
            set { _maxQ = value; txt_Q.MaxValue = value; this.ShowValues(); }
        }

        /// <summary>Gain step of the Up/Down keys in the gain box.</summary>
        public float UpDownKeyIncrement
        {
            get { return txt_Gain.UpDownKeyIncrement; }
            set { txt_Gain.UpDownKeyIncrement = value; }
        }

        /// <summary>Gain step of the Left/Right keys in the gain box.</summary>
        public float LeftRightKeyIncrement
        {
            get { return txt_Gain.LeftRightKeyIncrement; }
            set { txt_Gain.LeftRightKeyIncrement = value; }
        }

        /// <summary>Gain step of one wheel notch, in the gain box and on the fader.</summary>
        public float MouseWheelIncrement
        {
            get { return txt_Gain.MouseWheelIncrement; }
            set
            {
                txt_Gain.MouseWheelIncrement = value;
                tBar.SmallChange = Math.Max(1, (int)Math.Round(value * 100));
            }
        }

        public float DefaultValue { get; set; }

        public ChangeType ValueType { get; set; }

        /// <summary>
        /// Puts the focus in the gain box.
        /// </summary>
        public void SetGainFouse()
        {
            txt_Gain.Focus();
            txt_Gain.SelectAll();
        }

        /// <summary>
        /// Shows the held band in the boxes and on the fader.
        /// </summary>
        private void ShowValues()
        {
            txt_Fc.Value = _devFc;
            txt_Q.Value = this.Q;
            txt_Gain.Value = this.Gain;
            tBar.Value = Math.Max(tBar.Minimum, Math.Min(tBar.Maximum, (int)_devGain));
        }

        private void RaiseValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void txt_Fc_ValueChanged(object sender, EventArgs e)
        {
            _devFc = (ushort)txt_Fc.Value;
            this.RaiseValueChanged();
        }

        private void txt_Q_ValueChanged(object sender, EventArgs e)
        {
            _devQ = (short)Math.Round(txt_Q.Value * 100);
            this.RaiseValueChanged();
        }

        private void txt_Gain_ValueChanged(object sender, EventArgs e)
        {
            _devGain = (short)Math.Round(txt_Gain.Value * 100);
            tBar.Value = Math.Max(tBar.Minimum, Math.Min(tBar.Maximum, (int)_devGain));
            this.RaiseValueChanged();
        }

        private void tBar_Scroll(object sender, EventArgs e)
        {
            // The fader works in hundredths; the gain moves in the box's 0.1 dB steps, and only a
            // step that changes the gain is reported.
            short g = (short)(Math.Round(tBar.Value / 10.0, MidpointRounding.AwayFromZero) * 10);
            if (g == _devGain) return;
            _devGain = g;
            txt_Gain.Value = this.Gain;
            this.RaiseValueChanged();
        }

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null)
            {
                BarMouseUp(this, e);
            }
        }

        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            this.Bypass = (byte)(_bypass == 0 ? 1 : 0);
            if (BypassButtonClick != null)
            {
                BypassButtonClick(this, e);
            }
        }

        private void child_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Row tops match Frm002's labels (index, Fc, Q, gain, fader, bypass).
            int w = this.Width;
            txt_Fc.SetBounds(0, 20, w, 15);
            txt_Q.SetBounds(0, 38, w, 15);
            txt_Gain.SetBounds(0, 57, w, 15);
            tBar.SetBounds((w - 18) / 2, 74, 18, 74);
            btn_Bypass.SetBounds(1, 149, w - 2, 15);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (_activity)
            {
                using (SolidBrush b = new SolidBrush(Color.FromArgb(70, ControlMess.AppColor)))
                {
                    g.FillRectangle(b, rect);
                }
                using (Pen p = new Pen(ControlMess.AppColor))
                {
                    g.DrawRectangle(p, rect);
                }
            }
            TextRenderer.DrawText(g, _indexText, _textFont, new Rectangle(0, 0, this.Width, 18),
                _activity ? Color.White : ControlMess.TextColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
