/*
 * Combines a vertical slider and a numeric text box into one level strip. Its value is kept in
 * display units and mirrored to the slider in hundredths, so 0.5 becomes slider position 50.
 * Slider scrolls, wheel turns, arrow keys and text edits each update _value, push it to the other
 * child and raise ValueChanged; all but the key path first compare against the previous value.
 * Range, tick and step properties multiply their settings by 100 before handing them to the
 * slider. pLeft and pRight draw a tick scale and labels from the slider's own range and tick
 * settings. A mouse press marks this strip active and clears every sibling strip under the same
 * parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    public partial class NgTextBar : PictureBox, IText
    {
        public enum TitleMode
        {
            Line,
            Box
        }

        public enum TickMode
        {
            Standard,
            Precision
        }

        private string _controlIndex;
        /// <summary>
        /// Values here are in display units, and the slider works in hundredths. The defaults -40
        /// and 15 match slider positions -4000 and 1500, the range InitializeComponent gives tBar.
        /// </summary>
        private float _value = -40;
        private float _maxValue = 15;
        private float _minValue = -40;
        private TickStyle _tickStyle = TickStyle.None;
        private int _tickFrequency = 5;
        private float _smallChange = 1;
        /// <summary>
        /// Decimal places for upDowTxt. tBar_Scroll and tBar_MouseWheel also use this field to
        /// build the rounding format for slider positions.
        /// </summary>
        private int _places = 1;
        private bool _titleVisible = true;
        private int _tickLargeStep = 1;
        private Color _textColor = ControlMess.TextColor;
        private Color _titleBoxColor = ControlMess.AppColor;
        /// <summary>
        /// The toggle handlers treat 1 as on; any other value counts as off and is turned into 1 on
        /// the next click.
        /// </summary>
        private byte _muteValue = 0;
        private byte _phaseValue = 0;
        private bool _showMuteButton = true;
        private bool _showInvertButton = true;
        private TickMode _tickType = TickMode.Standard;
        private TitleMode _titleType = TitleMode.Box;
        private Color _tickColor = Color.Black;
        private int _tickStep = 1;
        private Color _buttonFontColor = SystemColors.WindowText;
        private Font _buttonFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        private Font _textFont = new Font(SystemFonts.DefaultFont.FontFamily, 9.5f, FontStyle.Bold);
        private bool _readonly = false;
        private int _channelId = 0;

        private string _channelName = "";
        private int _modAddr = 0;
        private bool _activity = false;
        private BorderStyle _borderStyle = BorderStyle.None;
        private Color _borderColor = Color.FromArgb(180, 180, 180);

        [Description("Mute按钮事件"), Category("附加属性")]
        public event EventHandler MuteButtonClick = null;

        [Description("反相按钮事件"), Category("附加属性")]
        public event EventHandler PhaseButtonClick = null;

        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;

        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick = null;
        /// <summary>
        /// Set when the text box loses focus. OnLostFocus reads and clears it.
        /// </summary>
        private bool _lostfocus = false;

        [Description("点击TrackBar上的画片松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;

        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove = null;

        /// <summary>
        /// InitializeComponent must run first, because every handler below subscribes to a child it
        /// creates.
        /// </summary>
        public NgTextBar()
        {
            InitializeComponent();
            tBar.Scroll += new EventHandler(tBar_Scroll);
            this.tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            this.tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            upDowTxt.ValueChanged += new EventHandler(upDowTxt_ValueChanged);
            upDowTxt.UpDownClick += new EventHandler(upDowTxt_Click);
            upDowTxt.KeyPress += new KeyPressEventHandler(upDowTxt_KeyPress);
            this.upDowTxt.LostFocus += new EventHandler(upDowTxt_LostFocus);
            this.pLeft.Paint += new PaintEventHandler(pLeft_Paint);

            // This loop only covers direct children: pBox, pRight, btn_Text, myPanel1 and pLeft.
            // tBar sits inside pBox and upDowTxt inside myPanel1, so presses on those two never
            // reach child_MouseDown.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(child_MouseDown);
            }

            // Replaces the Transparent colour InitializeComponent gave tBar with the strip's own
            // background.
            this.tBar.BackColor = this.BackColor;
            this.pLeft.BackColor = Color.Transparent;
            SetControlSize();
            this.Refresh();
        }

        /// <summary>
        /// 某些控件不同的添加样式而产生不同的效果
        /// </summary>
        [DefaultValue(typeof(TickMode)), Description("刻度样式"), Category("附加属性")]
        public TickMode TickType
        {
            get { return _tickType; }
            set
            {
                _tickType = value;
                pLeft.Invalidate();
            }
        }

        public string ChnText
        {
            // The title lives on btn_Text. SetLableText can also change it by naming btn_Text.
            get { return btn_Text.Text; }
            set { btn_Text.Text = value; }
        }


        /// <summary>
        /// 获取或指定标题文本框的显示方式
        /// </summary>
        [DefaultValue(typeof(TitleMode)), Description("标题样式"), Category("附加属性")]
        public TitleMode TitleType
        {
            get { return _titleType; }
            set
            {
                _titleType = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当标题显示为文本时，标题框的颜色
        /// </summary>
        [DefaultValue(typeof(Color)), Description("标题框颜色"), Category("附加属性")]
        public Color TitleBoxColor
        {
            get { return _titleBoxColor; }
            set
            {
                _titleBoxColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 显示最小值，最大值，刻度时的颜色
        /// </summary>
        [DefaultValue(typeof(Color)), Description("文本颜色"), Category("附加属性")]
        public Color TextColor
        {
            get { return _textColor; }
            set
            {
                _textColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或指定标题文本所使用的字体
        /// </summary>
        [DefaultValue(typeof(Font)), Description("标题字体"), Category("附加属性")]
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        [DefaultValue(""), Description("单位"), Category("附加属性")]
        public string Unit
        {
            get { return upDowTxt.Unit; }
            set { upDowTxt.Unit = value; }
        }

        /// <summary>
        /// 指示控件是否只读所提供的值
        /// </summary>
        [DefaultValue(false), Description("只读"), Category("附加属性")]
        public bool ReadOnly
        {
            get { return _readonly; }
            set
            {
                _readonly = value;
                upDowTxt.ReadOnly = _readonly;
                this.tBar.Enabled = !_readonly;
            }
        }

        /// <summary>
        /// 控件中滑块所能处于的最大值
        /// </summary>
        [Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get { return _maxValue; }
            // tBar's range is widened or narrowed first, then a value above the new maximum is
            // clamped through the Value setter, which updates both children. Example: Value 12 and
            // MaxValue 10 give tBar.Maximum 1000 and Value 10. ValueChanged is not raised for this
            // clamp.
            set
            {
                _maxValue = value;
                tBar.Maximum = Convert.ToInt32(_maxValue * 100);
                upDowTxt.MaxValue = _maxValue;
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 控件中滑块所能处于的最小值
        /// </summary>
        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return _minValue; }
            set
            {
                // Mirrors MaxValue: tBar.Minimum becomes value × 100 (-40 gives -4000), and a
                // value below it is pulled up through the Value setter, without raising
                // ValueChanged.
                _minValue = value;
                tBar.Minimum = Convert.ToInt32(_minValue * 100);
                upDowTxt.MinValue = _minValue;

                if (Value < _minValue)
                {
                    Value = _minValue;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或指定控件中滑块当前值
        /// </summary>
        [Description("控件滑块的值"), Category("附加属性")]
        public float Value
        {
            get { return _value; }
            // The setter does no clamping and raises no ValueChanged; only user input paths raise
            // the event. Convert.ToInt32 rounds to the nearest integer with halves to even, so
            // -12.34 puts the slider at -1234.
            set
            {
                _value = value;
                upDowTxt.Value = _value;
                tBar.Value = Convert.ToInt32(_value * 100);
            }
        }

        /// <summary>
        /// 指示在TrackBar哪些位置显示刻度
        /// </summary>
        [Description("指示在TrackBar哪些位置显示刻度"), Category("附加属性")]
        public TickStyle TickStyle
        {
            get { return _tickStyle; }
            // The setting only reaches tBar while ButtonImage (tBar.TrackerImage) is false.
            // InitializeComponent sets it true, so by default only the field is stored and the
            // strip repaints. pLeft is hidden only for BottomRight.
            set
            {
                _tickStyle = value;
                if (!tBar.TrackerImage)
                {
                    tBar.TickStyle = value;
                    switch (value)
                    {
                        case TickStyle.Both:
                            pLeft.Visible = true;
                            break;
                        case TickStyle.BottomRight:
                            pLeft.Visible = false;
                            break;
                        case TickStyle.TopLeft:
                            pLeft.Visible = true;
                            break;
                        default:
                            pLeft.Visible = true;
                            break;
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 指示在TrackBar刻度线间的位置数
        /// </summary>
        [Description("指示在TrackBar刻度线间的位置数"), Category("附加属性")]
        public int TickFrequency
        {
            get { return _tickFrequency; }
            set
            {
                // The slider's spacing is value × 100, so 6 gives 600, the spacing
                // InitializeComponent uses. pLeft_Paint reads tBar.TickFrequency, not this field,
                // so this setter is what moves the drawn scale.
                _tickFrequency = value;
                tBar.TickFrequency = Convert.ToInt32(_tickFrequency * 100);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 指示多少个间隔画一刻度
        /// </summary>
        [Description("指示多少个间隔画一刻度"), Category("附加属性")]
        public int TickStep
        {
            get { return _tickStep; }
            set
            {
                // Minor tick spacing is also scaled by 100. DrawTickLine draws TickFrequency /
                // TickStep - 1 minor ticks between majors, so 6 and 2 give two.
                _tickStep = value;
                tBar.SmallTickFrequency = Convert.ToInt32(_tickStep * 100);
                this.pLeft.Invalidate();
            }
        }

        /// <summary>
        /// 指示在TrackBar中，滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [Description("滑块为响应键盘输入（箭头键）而移动的位置数"), Category("附加属性")]
        public float SmallChange
        {
            get { return _smallChange; }
            set
            {
                // One step size serves the slider (in hundredths), every text box increment, and
                // the arrow and page keys in ProcessCmdKey. Example: 0.5 gives tBar.SmallChange
                // 50, so one wheel notch on tBar moves the value by 0.5.
                _smallChange = value;
                tBar.SmallChange = Convert.ToInt32(_smallChange * 100);
                upDowTxt.UpDownKeyIncrement = _smallChange;
                upDowTxt.MouseWheelIncrement = _smallChange;
                upDowTxt.LeftRightKeyIncrement = _smallChange;
                upDowTxt.ButtonIncrement = _smallChange;
            }
        }

        /// <summary>
        /// 指示显示的小数位。
        /// </summary>
        [DefaultValue(1), Description("指定显示的小数位"), Category("附加属性")]
        public virtual int Places
        {
            get { return _places; }
            set
            {
                // A negative value shows an error box and leaves both _places and the text box
                // unchanged.
                if (value < 0)
                {
                    MessageBox.Show("小数位显示不能小于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _places = value;
                    upDowTxt.Places = _places;
                }
            }
        }

        /// <summary>
        /// 控件标识
        /// </summary>
        [Description("表示该控件的身份标识"), Category("附加属性")]
        public string ControlIndex
        {
            get { return _controlIndex; }
            set
            {
                _controlIndex = value;
            }
        }


        /// <summary>
        /// 通道序号
        /// </summary>
        [Description("通道序号"), Category("附加属性")]
        public int ChannelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }


        /// <summary>
        /// 通道名称
        /// </summary>
        [Description("通道名称"), Category("附加属性")]
        public string ChannelName
        {
            get { return _channelName; }
            set { _channelName = value; }
        }

        /// <summary>
        /// 模块地址
        /// </summary>
        [Description("模块地址"), Category("附加属性")]
        public int ModAddr
        {
            get { return _modAddr; }
            set { _modAddr = value; }
        }

        /// <summary>
        /// This hides rather than overrides BackColor. Only assignments made through an NgTextBar
        /// reference also recolour tBar; through a Control reference only the base colour changes.
        /// </summary>
        public new Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                this.tBar.BackColor = base.BackColor;
            }
        }

        [Description("是否显示文本的上下微调按钮"), Category("附加属性")]
        public bool ShowUpDown
        {
            get { return upDowTxt.ShowUpDown; }
            set { upDowTxt.ShowUpDown = value; }
        }

        /// <summary>
        /// 显示最小值时用来替换原文本的字符串
        /// </summary>
        [DefaultValue(""), Description("显示最小值时用来替换原文本的字符串"), Category("附加属性")]
        public string MinValueText
        {
            get { return upDowTxt.MinValueText; }
            set { upDowTxt.MinValueText = value; }
        }

        [DefaultValue(1), Description("刻度最大格步进值"), Category("附加属性")]
        public int TickLargeStep
        {
            get { return _tickLargeStep; }
            set
            {
                // Scaled by 100 like the other slider settings, so a step of 3 gives
                // tBar.LargeChange 300.
                _tickLargeStep = value;
                tBar.LargeChange = _tickLargeStep * 100;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 控件Mute属性值
        /// </summary>
        [DefaultValue(typeof(Byte)), Description("指示当前是否静音模式"), Category("附加属性")]
        public byte MuteValue
        {
            get { return _muteValue; }
            set
            {
                _muteValue = value;
            }
        }

        /// <summary>
        /// 控件Phase属性值
        /// </summary>
        [DefaultValue(typeof(Byte)), Description("指示当前是否反相模式"), Category("附加属性")]
        public byte PhaseValue
        {
            get { return _phaseValue; }
            set
            {
                _phaseValue = value;
            }
        }

        /// <summary>
        /// 按钮的字体颜色
        /// </summary>
        [DefaultValue(typeof(Color)), Description("按钮的字体颜色"), Category("附加属性")]
        public Color ButtonFontColor
        {
            get { return _buttonFontColor; }
            set { _buttonFontColor = value; }
        }

        /// <summary>
        /// 按钮的字体
        /// </summary>
        [DefaultValue(typeof(Color)), Description("按钮的字体"), Category("附加属性")]
        public Font ButtonFont
        {
            get { return _buttonFont; }
            set { _buttonFont = value; }
        }

        [Description("指示拉杆控件按钮是否显示图片样式"), Category("附加属性")]
        public bool ButtonImage
        {
            get { return tBar.TrackerImage; }
            set { tBar.TrackerImage = value; }
        }

        [DefaultValue(false), Description("指示控件是否当前的活动控件"), Category("附加属性")]
        public bool Activity
        {
            get { return _activity; }
            set
            {
                // Drives btn_Text's selected look. OnMouseDown sets it true here and false on
                // sibling strips.
                _activity = value;
                btn_Text.Selected = _activity;
                this.Invalidate(false);
            }
        }

        [Description("拉杆轴颜色"), Category("附加属性")]
        public Color TrackBarBackColor
        {
            // Maps to tBar.TrackerColor; the TrackBarColor property below maps to
            // tBar.TrackBarColor.
            get { return tBar.TrackerColor; }
            set { tBar.TrackerColor = value; }
        }

        [Description("拉杆经过后杆的颜色"), Category("附加属性")]
        public Color TrackBarColor
        {
            get { return tBar.TrackBarColor; }
            set { tBar.TrackBarColor = value; }
        }

        [Description("控件中的边框样式"), Category("附加属性")]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(Color)), Description("边框颜色"), Category("附加属性")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        public string GetLableText()
        {
            return "";
        }

        public void SetLableText(string NameAndTexts)
        {
            // Input is pairs split by ';', each as controlName|text, for example "btn_Text|Input
            // 1". Pairs with fewer than two parts are skipped, and text after a second '|' is
            // ignored. Any exception is caught and ignored, so a bad pair ends processing
            // silently.
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts))
                    return;
                string[] pairs = NameAndTexts.Split(';');
                foreach (string pair in pairs)
                {
                    string[] parts = pair.Split('|');
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    // Searches nested children as well. Only the first match is used, and only if
                    // it is a SelectButton.
                    Control[] found = Controls.Find(parts[0], true);
                    if (found.Length == 0)
                    {
                        continue;
                    }

                    if (!(found[0] is SelectButton))
                    {
                        continue;
                    }
                    found[0].Text = parts[1];
                }
            }
            catch
            {
            }
        }

        private void SetControlSize()
        {
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetControlSize();
        }

        /// <summary>
        /// MuteValue is toggled before the event fires, so handlers read the new state: 1 becomes
        /// 0, and 0 or any other value becomes 1.
        /// </summary>
        private void btn_Mute_Click(object sender, EventArgs e)
        {
            if (this.MuteValue == 1)
            {
                this.MuteValue = 0;
            }
            else
            {
                this.MuteValue = 1;
            }
            if (MuteButtonClick != null)
            {
                MuteButtonClick(this, e);
            }
        }

        /// <summary>
        /// Same toggle as the mute handler, applied to PhaseValue before PhaseButtonClick is
        /// raised.
        /// </summary>
        private void btn_Phase_Click(object sender, EventArgs e)
        {
            if (this.PhaseValue == 1)
            {
                this.PhaseValue = 0;
            }
            else
            {
                this.PhaseValue = 1;
            }
            if (PhaseButtonClick != null)
            {
                PhaseButtonClick(this, e);
            }
        }

        /// <summary>
        /// Converts the dragged slider position into display units, rounded to Places decimals, and
        /// copies it to the text box.
        /// </summary>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            // Builds a fixed-point format with Places zeros after the point. Places 1 gives "0.0"
            // and Places 2 gives "0.00". Position -1234 with Places 1 becomes "-12.3", which is
            // then parsed back to -12.3.
            string format = "0.".PadRight(this._places + 2, '0');
            _value = float.Parse((tBar.Value / 100.0f).ToString(format));

            // The text box's old value is captured before it is overwritten. ValueChanged is then
            // raised only when the rounded value actually changed.
            float value = upDowTxt.Value;
            upDowTxt.Value = _value;
            if (value != _value && ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        private void upDowTxt_Click(object sender, EventArgs e)
        {
            if (UpDowClick != null)
                UpDowClick(this, e);
        }

        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            // Text box to slider direction. ValueChanged is raised only when the hundredths
            // position differs from the slider's. Example: a change from -12.30 to -12.301 gives
            // -1230 both times, so tBar is left alone and no event fires.
            _value = upDowTxt.Value;
            int val = Convert.ToInt32(_value * 100);

            if (val != tBar.Value)
            {
                tBar.Value = val;

                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }

        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passes keys typed in the text box to this control's OnKeyPress, so KeyPress
            // subscribers of the strip see them.
            base.OnKeyPress(e);
        }

        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            // base.OnLostFocus is a direct call that bypasses the override below, so LostFocus
            // fires now and the flag stays set until the strip itself next loses focus.
            _lostfocus = true;
            base.OnLostFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // The strip's own loss of focus is passed on only once after the text box has lost
            // focus; the flag is then cleared, so later ones are dropped again.
            if (!_lostfocus) return;
            base.OnLostFocus(e);

            _lostfocus = false;
        }

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            // The sender is the strip, but e carries coordinates relative to tBar.
            if (this.BarMouseUp != null)
                this.BarMouseUp(this, e);
        }

        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.BarMouseMove != null)
                this.BarMouseMove(this, e);
        }

        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Positions are in hundredths. With SmallChange 1 (100 units), a wheel up from 1450
            // reaches 1550, which is clamped to the maximum 1500.
            int position = this.tBar.Value;
            // A Delta of zero takes the downward branch.
            if (e.Delta > 0)
            {
                position += this.tBar.SmallChange;
                if (position > this.tBar.Maximum)
                {
                    position = this.tBar.Maximum;
                }
            }
            else
            {
                position -= tBar.SmallChange;
                if (position < tBar.Minimum)
                {
                    position = tBar.Minimum;
                }
            }
            tBar.Value = position;

            // Uses the same rounding as tBar_Scroll, so a wheel step and a drag give identical
            // display values.
            string format = "0.".PadRight(_places + 2, '0');
            _value = float.Parse((tBar.Value / 100.0f).ToString(format));
            float value = upDowTxt.Value;
            upDowTxt.Value = _value;
            if (value != _value && ValueChanged != null)
                ValueChanged(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Any style other than None draws the same single-pixel frame.
            if (_borderStyle == BorderStyle.None)
                return;
            using (Pen pen = new Pen(_borderColor))
            {
                // The frame is inset to Width - 2 and Height - 2 on the right and bottom edges.
                e.Graphics.DrawLine(pen, 0, 0, 0, this.Height - 2);
                e.Graphics.DrawLine(pen, 0, 0, this.Width - 2, 0);
                e.Graphics.DrawLine(pen, this.Width - 2, this.Height - 2, 0, this.Height - 2);
                e.Graphics.DrawLine(pen, this.Width - 2, this.Height - 2, this.Width - 2, 0);
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks the key as handled, so arrow and page keys are not passed on as
            // ordinary key messages.
            bool ret = true;
            float val = Value;
            if (msg.Msg == 256 /* WM_KEYDOWN */ || msg.Msg == 260 /* WM_SYSKEYDOWN */)
            {
                switch (keyData)
                {
                    // Left and Down decrease the value, and Up and Right increase it. PageUp and
                    // PageDown step by SmallChange, like the arrows, and not by TickLargeStep.
                    case Keys.Left:
                    case Keys.Down:
                        // The step is clamped to the range, but ValueChanged is still raised.
                        // Example: at -40 with minimum -40, Down gives -41, which is clamped back
                        // to -40, and the event fires anyway.
                        val -= SmallChange;
                        if (val < _minValue)
                        {
                            val = _minValue;
                        }
                        Value = val;
                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;
                    case Keys.Right:
                    case Keys.Up:
                        val += SmallChange;
                        if (val > _maxValue)
                        {
                            val = _maxValue;
                        }
                        Value = val;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    case Keys.PageDown:
                        val -= SmallChange;
                        if (val < _minValue)
                        {
                            val = _minValue;
                        }
                        Value = val;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }

                        break;
                    case Keys.PageUp:
                        val += SmallChange;
                        if (val > _maxValue)
                        {
                            val = _maxValue;
                        }
                        Value = val;

                        if (ValueChanged != null)
                        {
                            ValueChanged(this, new EventArgs());
                        }
                        break;
                    default:
                        // Keys not listed here keep normal processing.
                        ret = base.ProcessCmdKey(ref msg, keyData);
                        break;
                }
            }
            return ret;
        }

        private void child_MouseDown(object sender, MouseEventArgs e)
        {
            // e is passed on unchanged, so its coordinates are relative to the child that was
            // pressed, not to this strip.
            this.OnMouseDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Set through the Activity property, like the siblings cleared below, so the title
            // button of this strip shows it as selected.
            Activity = true;
            this.Invalidate(false);
            // Without a parent the method returns before base.OnMouseDown, so MouseDown
            // subscribers are not called.
            if (this.Parent == null) return;
            foreach (Control c in this.Parent.Controls)
            {
                if (c is NgTextBar)
                {
                    // The match is by reference, so siblings without a Name, or sharing this one,
                    // are cleared as well.
                    if (c == this)
                    {
                        continue;
                    }

                    NgTextBar strip = c as NgTextBar;
                    strip.Activity = false;
                }
            }

            // The base call comes last, so MouseDown subscribers already see the new Activity of
            // every strip.
            base.OnMouseDown(e);
        }


        private bool Mod(int a, int b)
        {
            // Math.IEEERemainder rounds the quotient to the nearest integer. Mod(1200, 600) is
            // true; IEEERemainder(7, 4) is -1, so that case is false. A divisor of 0 yields NaN,
            // which also gives false.
            if (Math.IEEERemainder(a, b) == 0) return true;   // 注:仅限于相同符号数据求余，此在此不做考虑

            else return false;

        }

        private void pLeft_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // With the sizes from InitializeComponent (pLeft 45 wide, tracker 22 wide), the
            // rectangle starts at x 34 and is 10.5 wide. Inflate then trims 11 from the top and
            // the bottom, leaving a height of 146.5 from y 11.
            RectangleF drawRect = new RectangleF(pLeft.Width - tBar.TrackerSize.Width / 2, 0f, tBar.TrackerSize.Width / 2 - 0.5f, pLeft.Height - 0.5f);
            drawRect.Inflate(0, -tBar.TrackerSize.Width / 2);


            // Minor ticks start at pLeft.Width - SmallTickWidth, which is 40, and run 8 pixels
            // right.
            DrawTickLine(g, drawRect, tBar.TickFrequency, tBar.SmallTickFrequency, pLeft.Width - tBar.SmallTickWidth, 0, tBar.Minimum, tBar.Maximum, tBar.TickColor, true);
            // The label column starts at x 45 - 11 - 27 = 7 and is 20 wide, with the same 11-pixel
            // vertical trim so labels line up with the ticks.
            RectangleF drawRectTxt = new RectangleF(pLeft.Width - tBar.TrackerSize.Width / 2 - 27, 0f, 20, pLeft.Height);
            drawRectTxt.Inflate(0, -tBar.TrackerSize.Width / 2);

            DrawTickText(g, drawRectTxt, tBar.TickFrequency, tBar.Minimum, tBar.Maximum, tBar.ForeColor, tBar.Font, true);
        }

        private void pRight_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Mirror of pLeft_Paint: ticks start at x 0 and labels sit in a column from x 20.
            // InitializeComponent hides pRight, so this only runs once pRight is made visible.
            RectangleF drawRect = new RectangleF(0, 0f, tBar.TrackerSize.Width / 2 - 0.5F, pRight.Height - 0.5F);
            drawRect.Inflate(0, -tBar.TrackerSize.Width / 2);
            DrawTickLine(g, drawRect, tBar.TickFrequency, tBar.SmallTickFrequency, tBar.SmallTickWidth, 0, tBar.Minimum, tBar.Maximum, tBar.TickColor, false);

            RectangleF drawRectTxt = new RectangleF(20, 0f, 20, pRight.Height);
            drawRectTxt.Inflate(0, -tBar.TrackerSize.Width / 2);
            DrawTickText(g, drawRectTxt, tBar.TickFrequency, tBar.Minimum, tBar.Maximum, tBar.ForeColor, tBar.Font, false);
        }

        /// <summary>
        /// 绘制刻度值
        /// </summary>
        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor, Font font, bool left)
        {
            if (left)
            {
                // An empty range returns early; the step height below divides by it.
                if (maximum == minimum) return;

                // Number of major steps below the top. Designer values: range 5500 / 600 gives 9
                // with remainder 100, so labels j = 0..9 are drawn. An exact multiple drops one
                // step, so the maximum is labelled only by the separate top label.
                int heightCount = (maximum - minimum) / tickFrequency;


                if ((maximum - minimum) % tickFrequency == 0)
                    heightCount--;


                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                Brush brushtext = new SolidBrush(foreColor);
                String text;

                // Pixels per major step. Example: 146.5 × 600 / 5500 ≈ 16.
                float height = drawRect.Height * tickFrequency / (maximum - minimum);
                int val = 0;
                for (int j = 0; j <= heightCount; j++)
                {
                    // Integer division truncates toward zero. With TickMultiple 100, position
                    // -3400 becomes label -34, so labels read in display units. Positive labels
                    // get a '+'.
                    val = (minimum + tickFrequency * j) / tBar.TickMultiple;
                    text = val.ToString();
                    if (val > 0)
                        text = "+" + text;
                    g.DrawString(text, font, brushtext,
                            drawRect.Left + drawRect.Width / 2,
                            drawRect.Bottom - height * j,
                              format);
                }


                // The maximum is always labelled at the top edge. Example: 1500 / 100 gives "+15".
                val = maximum / tBar.TickMultiple;
                text = val.ToString();
                if (val > 0)
                    text = "+" + text;
                g.DrawString(text, font, brushtext,
                    drawRect.Left + drawRect.Width / 2,
                    drawRect.Top,
                      format);
                format.Dispose();
                brushtext.Dispose();
            }
            else
            {
                if (maximum == minimum) return;

                int heightCount = (maximum - minimum) / tickFrequency;


                if ((maximum - minimum) % tickFrequency == 0)
                    heightCount--;


                StringFormat format = new StringFormat();
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                Brush brushtext = new SolidBrush(foreColor);
                String text;

                float height = drawRect.Height * tickFrequency / (maximum - minimum);
                int val = 0;
                for (int j = 0; j <= heightCount; j++)
                {
                    val = (minimum + tickFrequency * j) / tBar.TickMultiple;
                    text = val.ToString();
                    if (val > 0)
                        text = "+" + text;
                    // With Center alignment the point is the text centre, so right-side labels are
                    // centred one pixel inside the column's left edge.
                    g.DrawString(text, font, brushtext,
                            drawRect.Left + 1,
                            drawRect.Bottom - height * j,
                              format);
                }


                val = maximum / tBar.TickMultiple;
                text = val.ToString();
                if (val > 0)
                    text = "+" + text;

                g.DrawString(text, font, brushtext,
                    drawRect.Left + 1,
                    drawRect.Top,
                      format);
                format.Dispose();
                brushtext.Dispose();
            }
        }

        private void DrawTickLine(Graphics g, RectangleF drawRect, int tickFrequency, int smallTickFrequency, float smallX, float smallY, int minimum, int maximum, Color tickColor, bool left)
        {
            // Both branches share the same major tick layout; they differ only in where the minor
            // ticks are drawn.
            if (left)
            {
                if (maximum == minimum) return;

                Pen tickPen = new Pen(tickColor, 1F);
                float majorStep, minorStep;
                // Counted the same way as in DrawTickText, so every major tick has a matching
                // label.
                int heightCount = (maximum - minimum) / tickFrequency;

                if ((maximum - minimum) % tickFrequency == 0)
                    heightCount--;

                // Minor ticks between two majors. Example: 600 / 150 - 1 = 3. A minor spacing
                // larger than the major one gives -1, and then no minors are drawn.
                int smallCount = tickFrequency / smallTickFrequency - 1;//中间需要画的小格子的数量 

                majorStep = drawRect.Height * tickFrequency / (maximum - minimum);

                minorStep = majorStep * ((float)smallTickFrequency / tickFrequency);

                for (int k = 0; k <= heightCount; k++)
                {
                    float x0 = drawRect.Left;
                    float y0 = drawRect.Bottom - majorStep * k;

                    g.DrawLine(tickPen, x0, y0, drawRect.Right, y0);
                    for (int l = 1; l <= smallCount; l++)
                    {
                        // Minor ticks above the top edge are skipped. Example: the tenth major is
                        // about 2.7 pixels below the top, so a minor step of about 4 puts its
                        // first minor past the edge.
                        if (y0 - minorStep * l > drawRect.Top)
                        {
                            g.DrawLine(tickPen, smallX, y0 - minorStep * l, smallX + 8, y0 - minorStep * l);
                        }
                    }
                }

                // The top line marks the maximum, which the loop above never reaches.
                g.DrawLine(tickPen, drawRect.Left, drawRect.Top, drawRect.Right, drawRect.Top);
                tickPen.Dispose();
            }
            else
            {
                if (maximum == minimum) return;

                Pen tickPen = new Pen(tickColor, 1F);
                float majorStep, minorStep;
                int heightCount = (maximum - minimum) / tickFrequency;

                if ((maximum - minimum) % tickFrequency == 0)
                    heightCount--;

                int smallCount = tickFrequency / smallTickFrequency - 1;//中间需要画的小格子的数量 

                majorStep = drawRect.Height * tickFrequency / (maximum - minimum);

                minorStep = majorStep * ((float)smallTickFrequency / tickFrequency);

                for (int k = 0; k <= heightCount; k++)
                {
                    float x0 = drawRect.Left;
                    float y0 = drawRect.Bottom - majorStep * k;

                    g.DrawLine(tickPen, x0, y0, drawRect.Right, y0);
                    for (int l = 1; l <= smallCount; l++)
                    {
                        if (y0 - minorStep * l > drawRect.Top)
                        {
                            // On the right the minor ticks run from x 0 to smallX - 1.
                            // pRight_Paint passes SmallTickWidth, 5, so they span 0 to 4.
                            g.DrawLine(tickPen, 0, y0 - minorStep * l, smallX - 1, y0 - minorStep * l);
                        }
                    }
                }

                g.DrawLine(tickPen, drawRect.Left, drawRect.Top, drawRect.Right, drawRect.Top);
                tickPen.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the ImageList created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
