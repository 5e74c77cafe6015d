/*
 * A channel-strip control that keeps one gain value in three places: a float field, a vertical
 * track bar that works in integer hundredths, and a numeric text box. Whichever side the user
 * moves, the scroll, wheel and text-entry handlers convert between the two scales, update the
 * other side, and raise ValueChanged only when the value really moved. A second numeric box holds
 * the delay, which is stored in hundredths of a millisecond and shown in the unit chosen by
 * DelayUnit through the AppCommon conversions. The mute, phase and solo buttons store their new
 * byte state before raising their click events. SetWidth and OnResize rescale the layout against a
 * reference size.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using WinCtls;
using AppClient.Properties;
using System.Diagnostics;

namespace AppClient
{
    /// <summary>
    /// The fader position is the gain times 100, so a gain of -20.5 sits at track bar value -2050.
    /// Every property that touches range, step or value applies that factor.
    /// </summary>
    public class MyNiceTextBar : PictureBox, IText
    {
        private string _controlIndex = null;
        /// <summary>
        /// _refWidth is the reference width that OnResize divides by, matching the designer width
        /// 86. _trackLineHeight and _trackerSize are the track-line height and tracker size at
        /// that reference width.
        /// </summary>
        private float _refWidth = 86; private int _trackLineHeight = 6;
        private Size _trackerSize = new Size(15, 20);
        /// <summary>
        /// Gain in display units. tBar holds the same value times 100, and upDowTxt holds it
        /// unscaled.
        /// </summary>
        float _value = -40.0f;//定义一个值
        float _maxValue = 15.0f;
        float _minValue = -40.0f;
        float _smallChange = 1.0f;
        /// <summary>
        /// Decimal places used by upDowTxt and by the rounding in tBar_Scroll and tBar_MouseWheel.
        /// </summary>
        int _places = 1;
        int _tickLargeStep =1;
        private Color _titleBoxColor = ControlMess.AppColor;
        byte _muteValue = 0;
        byte _phaseValue = 0;
        Color _tickColor = Color.Black;

        Color _buttonFontColor = SystemColors.WindowText;
        Font _buttonFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

        bool _isMain = false;
        /// <summary>
        /// Only "ms", "cm" and "inch" cause the DelayUnit setter to reconfigure the delay box.
        /// </summary>
        string _delayUnit = "ms";
        /// <summary>
        /// Maximum delay in ms. It only reaches upText_Delay when DelayUnit is next set.
        /// </summary>
        float _delayMax = 25.0f;

        byte _solo = 0;
        bool _activity = false;
        /// <summary>
        /// Delay in hundredths of a millisecond, so 125 means 1.25 ms.
        /// </summary>
        float _delayValue = 0f;
        /// <summary>
        /// 通道文本按钮事件
        /// </summary>
        [Description("独奏按钮事件"), Category("附加属性")]
        public event EventHandler TextButtonClick = null;
        /// <summary>
        /// 独奏按钮事件
        /// </summary>
        [Description("独奏按钮事件"), Category("附加属性")]
        public event EventHandler SoloButtonClick = null;
        /// <summary>
        /// Mute按钮事件
        /// </summary>
        [Description("Mute按钮事件"), Category("附加属性")]
        public event EventHandler MuteButtonClick = null;
        /// <summary>
        /// 反相按钮事件
        /// </summary>
        [Description("反相按钮事件"), Category("附加属性")]
        public event EventHandler PhaseButtonClick = null;
        /// <summary>
        /// 通道配置按钮事件
        /// </summary>
        [Description("通道配置按钮事件"), Category("附加属性")]
        public event EventHandler OutTextButtonClick = null;

        /// <summary>
        /// 控件的Value值改变时触发
        /// </summary>
        [Description("控件的Value值改变时触发"), Category("附加属性")]
        public event EventHandler ValueChanged = null;
        /// <summary>
        /// 点击文本框右边的上下按钮时触发
        /// </summary>
        [Description("点击文本框右边的上下按钮时触发"), Category("附加属性")]
        public event EventHandler UpDowClick = null;

        /// <summary>
        /// Set when upDowTxt loses focus, so that OnLostFocus lets the next focus loss of the strip
        /// through.
        /// </summary>
        bool _lostfocus = false;

        /// <summary>
        /// 点击TrackBar上的画片松开鼠标时触发
        /// </summary>
        [Description("点击TrackBar上的画片松开鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseUp = null;
        /// <summary>
        /// 在TrackBar的滑片上滑动鼠标时触发
        /// </summary>
        [Description("在TrackBar的滑片上滑动鼠标时触发"), Category("附加属性")]
        public event MouseEventHandler BarMouseMove = null;

        /// <summary>
        /// 控件延时的Value值改变时触发
        /// </summary>
        [Description("控件延时的Value值改变时触发"), Category("附加属性")]
        public event EventHandler DelayValueChanged = null;
        /// <summary>
        /// Scroll, mouse and text box handlers are wired here, while the solo, text, output and
        /// delay handlers are wired inside InitializeComponent. The field defaults such as _value,
        /// _maxValue and _minValue are not pushed into the children. tBar therefore keeps the
        /// designer range -4000..1500 and upDowTxt keeps -60..0 until MaxValue, MinValue and Value
        /// are assigned.
        /// </summary>
        public MyNiceTextBar()
        {

            InitializeComponent();
            //Set up the delegates to be used to filter and edit events. 
            this.tBar.Scroll += new EventHandler(tBar_Scroll);
            this.tBar.MouseUp += new MouseEventHandler(tBar_MouseUp);
            this.tBar.MouseMove += new MouseEventHandler(tBar_MouseMove);
            this.tBar.MouseWheel += new MouseEventHandler(tBar_MouseWheel);
            this.upDowTxt.ValueChanged += new EventHandler(upDowTxt_ValueChanged);
            this.upDowTxt.UpDownClick += new EventHandler(upDowTxt_Click);
            this.upDowTxt.KeyPress += new KeyPressEventHandler(upDowTxt_KeyPress);
            this.upDowTxt.LostFocus += new EventHandler(upDowTxt_LostFocus);
            this.btn_Mute.Click += new EventHandler(this.btn_Mute_Click);
            this.btn_Phase.Click += new EventHandler(this.btn_Phase_Click);

            // Clears the "dB" unit the designer gave both boxes. The Unit property can set it
            // again on the gain box.
            this.upDowTxt.Unit = "";
            upText_Delay.Unit = "";
            this.tBar.BackColor=this.BackColor;
            SetControlSize();
            this.Refresh();
        }

        /// <summary>
        /// 设置或获取通道是否存在信号（增加按钮颜色）
        /// </summary>
        public bool Activity
        {
            get{ return _activity;}
            set
            {
                _activity = value;
                // Only btn_Text's colour reflects the state; the flag itself is kept in _activity.
                if (value)
                {
                    btn_Text.BaseColor = Color.FromArgb(150, 15, 118, 211);
                }
                else
                {
                    btn_Text.BaseColor = Color.FromArgb(0, 16, 31); 
                }
            }
        }

        /// <summary>
        /// 设置或获取输出文本框体颜色
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        [Description("文本颜色"), Category("附加属性")]
        public Color OutTextColor
        {
            get { return btn_OutText.ForeColor; }
            set { btn_OutText.ForeColor = value; }
        }

        public float DelayMax
        {
            get { return _delayMax; }
            // Storing the limit alone does not change the delay box; set DelayUnit afterwards to
            // apply it.
            set { _delayMax = value; }
        }
        
        public bool IsMain
        {
            get
            {
                return _isMain;
            }
            set
            {
                _isMain = value;

                // A main strip hides the phase button, solo button, solo label and delay box.
                // lbl_Delay is left as it is.
                this.btn_Phase.Visible = !_isMain;
                this.btn_Solo.Visible = !_isMain;
                this.lbl_Solo.Visible = !_isMain;
                this.upText_Delay.Visible = !_isMain;
            }
        }

        public Point DelayLocal
        {
            get
            {
                return upText_Delay.Location;
            }
        }

        public Size DelaySize
        {
            get
            {
                return upText_Delay.Size;
            }
        }
        /// <summary>
        /// 获取独奏模式值
        /// </summary>
        public byte Solo
        {
            get
            {
                return _solo;
            }
            set
            {
                _solo = value;
                // Any nonzero value shows the highlighted colour, but btn_Solo_Click treats only 1
                // as on.
                btn_Solo.BaseColor = (_solo == 0) ? Color.FromArgb(0, 16, 31) : Color.FromArgb(200, 15, 118, 211);
            }
        }

        public string SoloText
        {
            get 
            {
                return lbl_Solo.Text;
            }
            set 
            {
                lbl_Solo.Text = value;
            }
        }
        public string OutText
        {
            get
            {
                return btn_OutText.Text;
            }
            set
            {
                btn_OutText.Text = value;
            }
        }
        public string DelayText
        {
            get
            {
                return lbl_Delay.Text;
            }
            set
            {
                lbl_Delay.Text = value;
            }
        }

        /// <summary>
        /// 延时的值,单位：ms
        /// </summary>
        [Description("延时的值,单位：ms"), Category("附加属性")]
        public float DelayValue
        {
            get
            {
                // Returns the stored hundredths-of-ms value rounded to a whole number by
                // Convert.ToInt16, not the number shown in the box. Values outside the short range
                // make Convert.ToInt16 throw.
                return Convert.ToInt16(_delayValue);
            }
            set
            {
                // Takes hundredths of a millisecond. For example, 125 becomes 1.25 ms, which
                // MsToOther converts into the current DelayUnit before it is shown.
                _delayValue = value;
                // If upText_Delay raises ValueChanged for this assignment,
                // upText_Delay_ValueChanged converts the value back. Its equality check suppresses
                // DelayValueChanged when the round trip returns the same number.
                upText_Delay.Value = AppCommon.MsToOther(_delayValue / 100, this.DelayUnit);
            }
        }
        public string DelayUnit
        {
            get { return _delayUnit; }
            set
            {
                // Each recognised unit sets the decimal places, all four step sizes and the
                // maximum before writing the value, so the value is formatted and limited in the
                // new unit. Any other string is stored without touching the box.
                _delayUnit = value;
                if (_delayUnit == "ms")
                {
                    upText_Delay.Unit = "";
                    // v is the stored delay in ms, so a _delayValue of 250 gives 2.5.
                    float v = _delayValue / 100;
                    // ms shows two decimals with 0.01 steps. The cm and inch branches below use
                    // whole numbers with steps of 1.
                    upText_Delay.Places = 2;
                    this.upText_Delay.ButtonIncrement = 0.01f;//ButtonIncrement：定义按钮每单击一次，文本更改的数值大小
                    this.upText_Delay.LeftRightKeyIncrement = 0.01f;//LeftRightKeyIncrement：按左右.上下键来调节大小，每按一次，文本更改的数值大小
                    this.upText_Delay.UpDownKeyIncrement = 0.01f;//UpDownKeyIncrement：定义鼠标单击文本输入区，然后滚动鼠标时，文本更改的数值大小
                    this.upText_Delay.MouseWheelIncrement = 0.01f;//MouseWheelIncrement：定义鼠标滚动时，文本更改的数值大小
                    this.upText_Delay.MaxValue = _delayMax;
                    this.upText_Delay.Value = AppCommon.OtherToMs(v, "ms");
                }
                else if (_delayUnit == "cm")
                {
                    upText_Delay.Unit = "";
                    float v = _delayValue / 100;
                    upText_Delay.Places = 0;
                    this.upText_Delay.ButtonIncrement = 1f;//ButtonIncrement：定义按钮每单击一次，文本更改的数值大小
                    this.upText_Delay.LeftRightKeyIncrement = 1f;//LeftRightKeyIncrement：按左右.上下键来调节大小，每按一次，文本更改的数值大小
                    this.upText_Delay.UpDownKeyIncrement = 1f;//UpDownKeyIncrement：定义鼠标单击文本输入区，然后滚动鼠标时，文本更改的数值大小
                    this.upText_Delay.MouseWheelIncrement = 1f;//MouseWheelIncrement：定义鼠标滚动时，文本更改的数值大小
                    // The ms limit _delayMax is converted into the display unit, so the box limits
                    // the same delay whatever unit it shows.
                    this.upText_Delay.MaxValue = AppCommon.MsToOther(_delayMax,"cm");
                    this.upText_Delay.Value = AppCommon.MsToOther(v, "cm");

                }
                else if (_delayUnit == "inch")
                {
                    upText_Delay.Unit = "";
                    float v = _delayValue / 100;
                    upText_Delay.Places = 0;
                    this.upText_Delay.ButtonIncrement = 1f;//ButtonIncrement：定义按钮每单击一次，文本更改的数值大小
                    this.upText_Delay.LeftRightKeyIncrement = 1f;//LeftRightKeyIncrement：按左右.上下键来调节大小，每按一次，文本更改的数值大小
                    this.upText_Delay.UpDownKeyIncrement = 1f;//UpDownKeyIncrement：定义鼠标单击文本输入区，然后滚动鼠标时，文本更改的数值大小
                    this.upText_Delay.MouseWheelIncrement = 1f;//MouseWheelIncrement：定义鼠标滚动时，文本更改的数值大小
                    this.upText_Delay.MaxValue = AppCommon.MsToOther(_delayMax, "inch");
                    this.upText_Delay.Value = AppCommon.MsToOther(v, "inch");

                }
            }
        }

        Font _textFont = new Font(SystemFonts.DefaultFont.FontFamily, 9.5f, FontStyle.Bold);
        /// <summary>
        /// 设置或获取标题文本框字体
        /// </summary>
        [DefaultValue(typeof(Font), "Tahoma, 8.25pt")]
        [Description("标题字体"), Category("附加属性")]
        public Font TextFont
        {
            get { return this._textFont; }
            set { this._textFont = value; }
        }

        /// <summary>
        /// 设置或返回显示值中的单位,如若设置单位，则记得设置最大最小值
        /// </summary>
        [DefaultValue("")]
        [Description("单位"), Category("附加属性")]
        public string Unit
        {
            get { return this.upDowTxt.Unit; }
            set { this.upDowTxt.Unit = value; }
        }

        /// <summary>
        /// 设置或获取通道序号
        /// </summary>
        public string ChText
        {
            get
            {
                return btn_Text.Text;
            }
            set
            {
                btn_Text.Text = value;
            }
        }

        bool _readonly = false;
        /// <summary>
        /// 设置或返回值
        /// </summary>
        [DefaultValue(false)]
        [Description("只读"), Category("附加属性")]
        public bool ReadOnly
        {
            get
            {
                return this._readonly;
            }
            set
            {
                this._readonly = value;
                this.upDowTxt.ReadOnly = this._readonly;
                // Read-only disables the fader and makes the text box read-only, so the user can
                // change the gain through neither.
                this.tBar.Enabled = !_readonly;
            }
        }

        /// <summary>
        /// 最大值
        /// </summary>
        [Description("最大值"), Category("附加属性")]
        public float MaxValue
        {
            get
            {
                return this._maxValue;
            }
            set
            {
                this._maxValue = value;
                // Track bar limits are in hundredths, so MaxValue 15 gives Maximum 1500.
                this.tBar.Maximum = Convert.ToInt32(this._maxValue*100);
                this.upDowTxt.MaxValue = this._maxValue;
                // Lowering the maximum below the current gain pulls the gain down through Value,
                // so the fader and text move together.
                if (Value > _maxValue)
                {
                    Value = _maxValue;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        [Description("最小值"), Category("附加属性")]
        public float MinValue
        {
            get { return this._minValue; }
            set
            {
                this._minValue = value;
                // MinValue -40 gives Minimum -4000. Raising the minimum above the current gain
                // pulls the gain up through Value.
                this.tBar.Minimum = Convert.ToInt32(this._minValue * 100);
                this.upDowTxt.MinValue = this._minValue;
                if (Value < _minValue)
                {
                    Value = _minValue;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置或返回值
        /// </summary>
        [Description("控件的值"), Category("附加属性")]
        public float Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
                // The text box is written before tBar. If upDowTxt raises ValueChanged for this
                // assignment, upDowTxt_ValueChanged finds tBar still at the old position, moves it
                // and raises ValueChanged.
                this.upDowTxt.Value = this._value;
                // Convert.ToInt32 rounds to the nearest hundredth step, so -20.5 gives -2050.
                this.tBar.Value = Convert.ToInt32(this._value*100);
            }
        }

        public short DevValue
        {
            // Gain as a short in hundredths: -20.5 reads as -2050, and setting 1500 gives a gain
            // of 15.0. Convert.ToInt16 throws if the scaled gain leaves the short range.
            get { return Convert.ToInt16(_value * 100); }
            set { Value = value / 100.0f; }
        }

        bool _linked = false;
        public bool Linked
        {
            get { return _linked; }
            set
            {
                _linked = value;
                if (_linked)
                {
                    this.btn_Text.Image = Resources.linked;
                }
                else
                {
                    this.btn_Text.Image = null;
                }
            }

        }

        /// <summary>
        /// 滑块为响应键盘输入（箭头键）而移动的位置数
        /// </summary>
        [Description("滑块为响应键盘输入（箭头键）而移动的位置数"), Category("附加属性")]
        public float SmallChange
        {
            get
            {
                return this._smallChange;
            }
            set
            {
                this._smallChange = value;
                // The track bar step is in hundredths, so 1.0 gives 100, which tBar_MouseWheel
                // adds or subtracts per wheel event.
                this.tBar.SmallChange = Convert.ToInt32(this._smallChange*100);
                this.upDowTxt.UpDownKeyIncrement = this._smallChange;
            }
        }

        /// <summary>
        /// 设置或返回指定显示的小数位
        /// </summary>
        [DefaultValue(1)]
        [Description("指定显示的小数位"), Category("附加属性")]
        public virtual int Places
        {
            get { return this._places; }
            set
            {
                // A negative count shows an error box and leaves _places and the text box
                // unchanged.
                if (value < 0)
                {
                    System.Windows.Forms.MessageBox.Show("小数位显示不能小于0！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this._places = value;
                    this.upDowTxt.Places = this._places;
                }
            }
        }

        /// <summary>
        /// 表示该控件的身份标识
        /// </summary>
        [Description("表示该控件的身份标识"), Category("附加属性")]
        public string ControlIndex
        {
            get { return _controlIndex; }
            set { _controlIndex = value; }
        }
        int _channelId = 0;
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
        /// This property hides Control.BackColor rather than overriding it. Only assignments made
        /// through a MyNiceTextBar reference also recolour tBar; one made through a Control or
        /// PictureBox reference reaches the base setter alone.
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

        /// <summary>
        /// 设置或获取是否显示文本的上下微调按钮
        /// </summary>
        [Description("是否显示文本的上下微调按钮"), Category("附加属性")]
        public bool ShowUpDown
        {
            get
            {
                return upDowTxt.ShowUpDown;
            }
            set
            {
                this.upDowTxt.ShowUpDown = value;
            }
        }

        /// <summary>
        /// 显示最小值时用来替换原文本的字符串
        /// </summary>
        [DefaultValue("")]
        [Description("显示最小值时用来替换原文本的字符串"), Category("附加属性")]
        public string MinValueText
        {
            get { return this.upDowTxt.MinValueText; }
            set { this.upDowTxt.MinValueText = value; }
        }

        /// <summary>
        /// 设置或返回刻度最大格步进值
        /// </summary>
        [DefaultValue(1)]
        [Description("刻度最大格步进值"), Category("附加属性")]
        public int TickLargeStep
        {
            get
            {
                return this._tickLargeStep;
            }
            set
            {
                this._tickLargeStep = value;
                // LargeChange is in hundredths, so a step of 1 moves the fader by 100, which is
                // one whole unit of gain.
                this.tBar.LargeChange = this._tickLargeStep * 100;
                this.Invalidate();
            }
        }

        [DefaultValue(typeof(byte), "0")]
        [Description("指示当前是否静音模式"), Category("附加属性")]
        public byte MuteValue
        {
            get
            {
                return _muteValue;
            }
            set
            {
                _muteValue = value;
                // Only exactly 1 shows the mute image; every other value shows the unmuted image.
                if(_muteValue==1)
                {
                    btn_Mute.Image = Resources.mute;
                }
                else
                {
                    this.btn_Mute.Image = Resources.Unmute;
                }
            }
        }

        [DefaultValue(typeof(byte), "0")]
        [Description("指示当前是否反相模式"), Category("附加属性")]
        public byte PhaseValue
        {
            get
            {
                return _phaseValue;
            }
            set
            {
                _phaseValue = value;
                // Only 1 counts as inverted and shows a red "180°"; anything else shows a grey
                // "0°".
                if (_phaseValue == 1)
                {
                    this.btn_Phase.ForeColor = Color.Red;
                    btn_Phase.Text = " 180°";
                }
                else
                {
                    this.btn_Phase.ForeColor = Color.DarkGray;
                    btn_Phase.Text = " 0°";
                }

            }
        }

        [DefaultValue(typeof(Color), "Black")]
        [Description("按钮的字体颜色"), Category("附加属性")]
        public Color ButtonFontColor
        {
            get
            {
                return _buttonFontColor;
            }
            set
            {
                _buttonFontColor = value;

                // This overwrites the btn_Phase colour that PhaseValue sets. Setting
                // ButtonFontColor after PhaseValue 1 loses the red until PhaseValue is set again.
                this.btn_Mute.ForeColor = _buttonFontColor;
                this.btn_Phase.ForeColor = _buttonFontColor;

            }
        }

        [DefaultValue(typeof(Color), "Black")]
        [Description("按钮的字体")]
        [Category("附加属性")]
        public Font ButtonFont
        {
            get
            {
                return _buttonFont;
            }
            set
            {
                _buttonFont = value;
                this.btn_Mute.Font = _buttonFont;
                this.btn_Phase.Font = _buttonFont;

            }
        }

        /// <summary>
        /// 指示拉杆控件按钮是否显示图片样式
        /// </summary>
        [Description("指示拉杆控件按钮是否显示图片样式"), Category("附加属性")]
        public bool ButtonImage
        {
            get
            {
                return this.tBar.TrackerImage;
            }
            set
            {
                this.tBar.TrackerImage = value;
            }
        }
         
        /// <summary>
        /// 拉杆轴颜色
        /// </summary>
        [DefaultValue(typeof(Color), "69,69,69")]
        [Description("拉杆轴颜色"), Category("附加属性")]
        public Color TrackBarBackColor
        {
            get { return this.tBar.TrackerColor; }
            set
            {
                this.tBar.TrackerColor = value;
            }
        }

        /// <summary>
        /// 拉杆经过后杆的颜色
        /// </summary>
        [DefaultValue(typeof(Color), "236,233,216")]
        [Description("拉杆经过后杆的颜色"), Category("附加属性")]
        public Color TrackBarColor
        {
            get { return this.tBar.TrackBarColor; }
            set { this.tBar.TrackBarColor = value; }
        }

        BorderStyle _borderStyle = BorderStyle.None;
        Color _borderColor = Color.FromArgb(180, 180, 180);
        /// <summary>
        /// 控件中的边框样式
        /// </summary>
        [Description("控件中的边框样式"), Category("附加属性")]
        public BorderStyle BorderStyle
        {
            get
            {
                return _borderStyle;
            }
            set
            {
                _borderStyle = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        [Description("边框颜色"), Category("附加属性")]
        public Color BorderColor
        {
            get { return this._borderColor; }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }
        #region 附加功能

        /// <summary>
        /// 设置咩或获得label控件上的文本(名称|文本)
        /// </summary>
        /// <returns></returns>
        public string GetLableText()
        {
            // Returns a single "name|text" pair for btn_Mute, in the format SetLableText reads.
            return btn_Mute.Name + "|" + this.btn_Mute.Text;
        }
        /// <summary>
        /// Accepts "name|text" pairs separated by ';', such as "a|x;b|y". Each name is looked up
        /// among nested children with Controls.Find, and the text changes only when the first match
        /// is a SelectButton. Pairs with fewer than two parts and names that are missing or belong
        /// to other control types are skipped, and parts after the second are ignored. Any
        /// exception ends the loop silently, leaving earlier changes in place.
        /// </summary>
        public void SetLableText(string NameAndTexts)
        {
            try
            {
                if (string.IsNullOrEmpty(NameAndTexts)) return;
                string[] pairs = NameAndTexts.Split(new char[] { ';' });
                foreach (string pair in pairs)
                {
                    string[] parts = pair.Split(new char[] { '|' });
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    Control[] found = this.Controls.Find(parts[0], true);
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
            this.SetControlSize();
        }

        private void btn_Text_Click(object sender, EventArgs e)
        {
            if (TextButtonClick != null)
            {
                TextButtonClick(this, e);
            }
        }

        void btn_Solo_Click(object sender, EventArgs e)
        {
            // Only 1 toggles off; 0 or any other value becomes 1. The event is raised after the
            // new state is stored, so handlers read the updated Solo.
            if (Solo == 1)
            {
                Solo = 0;
            }
            else
            {
                Solo = 1;
            }
            
            if (SoloButtonClick != null)
            {
                SoloButtonClick(this, e);
            }
            
        }

        void btn_Mute_Click(object sender, EventArgs e)
        {
            // As with solo, any value other than 1 toggles to 1, and MuteButtonClick handlers see
            // the new MuteValue.
            if (MuteValue == 1)
            {
                MuteValue = 0;
            }
            else 
            {                
                MuteValue = 1;
            }

            if (MuteButtonClick != null)
            {
                MuteButtonClick(this, e);
            }
        }
        void btn_Phase_Click(object sender, EventArgs e)
        {
            // PhaseButtonClick handlers likewise see the already toggled PhaseValue.
            if (PhaseValue == 1)
            {
                PhaseValue = 0;
            }
            else
            {
                PhaseValue = 1;
            }
            if(PhaseButtonClick!=null)
            {
                PhaseButtonClick(this, e);
            }
        }

        private void btn_OutText_Click(object sender, EventArgs e)
        {
            if (OutTextButtonClick != null)
            {
                OutTextButtonClick(this, e);
            }
        }

        /// <summary>
        /// 滚动条温度值更新，单位℃
        /// </summary>
        /// <returns></returns>
        private void tBar_Scroll(object sender, EventArgs e)
        {
            //滚动条的值更新了
            //需要先改变百分比，再改变文本框值
            //文本框的值在更改之前先存储一下驱动里的值（主界面刷新会调用updateFormValue()函数，
            //（滚动条onscroll事件会紧挨着连续调用两次这个函数，第一次才会调用upDowntxt的ValueChanged事件）

            string format = "0.".PadRight(_places + 2, '0');
            // The fader value is divided by 100 and rounded through a format string with _places
            // decimals. With _places 1 the format is "0.0", so -2057 becomes "-20.6" and then
            // -20.6.
            _value = Single.Parse((this.tBar.Value / 100.0f).ToString(format));
            // ValueChanged is raised only when the rounded value differs from what the text box
            // held, so scroll ticks within one rounded step raise nothing.
            float oldvalue=upDowTxt.Value;
            // If upDowTxt raises its ValueChanged here, upDowTxt_ValueChanged compares -2060 with
            // the fader's -2057, snaps the fader to -2060 and raises ValueChanged as well.
            this.upDowTxt.Value = _value;
            if (oldvalue != _value)
            {                
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, e);
                    }
            }
        }
        /// <summary>
        /// 上下微调按钮事件
        /// </summary>
        /// <returns></returns>
        private void upDowTxt_Click(object sender, EventArgs e)
        {
            if (this.UpDowClick != null)
                this.UpDowClick(this, e);
        }

        /// <summary>
        /// 文本值改变事件
        /// </summary>
        /// <returns></returns>
        private void upDowTxt_ValueChanged(object sender, EventArgs e)
        {
            //需要改变百分比
            this._value = this.upDowTxt.Value;
            // The text value times 100, rounded, so 3.25 gives 325.
            int position = Convert.ToInt32(this._value*100);
            // If the fader already holds this position, nothing is moved or raised. This stops the
            // fader and text box from each notifying for the same change.
            if (position != tBar.Value)
            {
                tBar.Value = position;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, e);
                }
            }
        }

        /// <summary>
        /// 输入框中的键盘输入
        /// </summary>
        /// <returns></returns>
        private void upDowTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Forwards keys typed into the gain box to this control's own KeyPress subscribers.
            base.OnKeyPress(e);

        }

        //一种失去焦点后，不能输入的情况！
        private void upDowTxt_LostFocus(object sender, EventArgs e)
        {
            // Raises the strip's LostFocus event through the base method, bypassing the override
            // below, and arms the flag for that override.
            _lostfocus = true;
            base.OnLostFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            // The strip's own focus losses are ignored unless a text box focus loss came first.
            // The flag is cleared once one has been passed through.
            if (_lostfocus == false)
            {
                return;
            }
            base.OnLostFocus(e);
            _lostfocus = false;
        }

        private void tBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (BarMouseUp != null) BarMouseUp(this, e);
        }

        private void tBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (BarMouseMove != null) BarMouseMove(this, e);
        }
        /// <summary>
        /// 滚动条鼠标滚轮事件
        /// </summary>
        /// <returns></returns>
        private void tBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // Works in hundredths. With SmallChange 1.0 (tBar.SmallChange 100), one event upward
            // from -2050 gives -1950, clamped to the bar's Minimum and Maximum. Only the sign of
            // Delta is used, so each event moves exactly one step.
            int newvalue = this.tBar.Value;

            if (e.Delta > 0)
            {
                newvalue = newvalue + tBar.SmallChange;
                if (newvalue > this.tBar.Maximum)
                {
                    newvalue = this.tBar.Maximum;
                }
            }
            else
            {
                newvalue = newvalue - tBar.SmallChange;
                if (newvalue < this.tBar.Minimum)
                {
                    newvalue = this.tBar.Minimum;
                }
            }

            tBar.Value = newvalue;
            //以下代码参考tBar_Scroll函数
            string format = "0.".PadRight(_places + 2, '0');
            // Uses the same rounding and notify-only-on-change logic as tBar_Scroll.
            _value = Single.Parse((this.tBar.Value / 100.0f).ToString(format));
            float oldvalue = upDowTxt.Value;
            this.upDowTxt.Value = _value;
            if (oldvalue != _value)
            {

                if (ValueChanged != null)
                {
                    ValueChanged(this, e);
                }
            }
        }
        /// <summary>
        /// 调节延时
        /// </summary>
        private void upText_Delay_ValueChanged(object sender, EventArgs e)
        {
            // Converts the shown number back to ms and stores it in hundredths, so in ms mode 1.25
            // becomes 125.
            float ms = AppCommon.OtherToMs(upText_Delay.Value, DelayUnit);
            // Stops the write-backs from DelayValue and DelayUnit from raising DelayValueChanged
            // when the stored value has not moved.
            if (_delayValue == ms * 100) return;
            _delayValue =ms * 100;
            if (this.DelayValueChanged != null)
            {
                this.DelayValueChanged(this, e);
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        
        /// <summary>
        /// 判定是否a能被b整除
        /// </summary>
        /// <param name="a">欲判定是否能被整除的数</param>
        /// <param name="b">被除数</param>
        /// <returns></returns>
        private bool Mod(int a, int b)
        {
            // IEEERemainder returns 0 exactly when a is a multiple of b. Mod(600, 150) is true,
            // while Mod(600, 400) gives -200 and so is false.
            double result = System.Math.IEEERemainder(a, b);
            if (result == 0) return true;
            else return false;
        }

        private void DrawTickText(Graphics g, RectangleF drawRect, int tickFrequency, int minimum, int maximum, Color foreColor,
           Font font)
        {
            // Equal bounds return early, since the spacing below divides by the range.
            if (maximum == minimum) return;
            // With minimum -4000, maximum 1500 and tickFrequency 600, the range 5500 gives 9 full
            // steps. When the range divides exactly, the count drops by one so the top label is
            // not drawn twice.
            int heightCount = (maximum - minimum) / tickFrequency;
            if ((maximum - minimum) % tickFrequency == 0)
                heightCount--;

            //绘制字符串的格式和参数
            StringFormat strFmt = new StringFormat();
            strFmt.FormatFlags = StringFormatFlags.NoWrap;
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.Alignment = StringAlignment.Center;
            strFmt.Trimming = StringTrimming.EllipsisCharacter;
            strFmt.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;

            //设置字符串笔刷，blackBrush绘制字符串用
            Brush blackBrush = new SolidBrush(foreColor);

            string strText;
            // Pixel spacing between labels: the rect height scaled by tickFrequency over the
            // range.
            float height = drawRect.Height * tickFrequency / (maximum - minimum);
            int tmp;//临时存储当前显示数据
            for (int i = 0; i <= heightCount; i++)
            {
                // Labels are raw values divided by TickMultiple with integer division, so -4000 +
                // 600×3 = -2200 shows as -22. Positive labels get a "+".
                tmp = (minimum + tickFrequency * i) / this.tBar.TickMultiple;
                strText = tmp.ToString();
                if (tmp > 0)strText="+"+strText;
                g.DrawString(strText, font, blackBrush,
                    drawRect.Left + drawRect.Width / 2, drawRect.Bottom - height * i, strFmt);
            }
            //绘制最上面一个值
            // The maximum is always labelled at the rect's top edge; 1500 / 100 gives "+15".
            tmp = maximum / this.tBar.TickMultiple;
            strText = tmp.ToString();
            if (tmp > 0) strText = "+" + strText;
            g.DrawString(strText, font, blackBrush,
                drawRect.Left + drawRect.Width / 2,
                drawRect.Top, strFmt);

        }

        private void DrawTickLine(Graphics g, RectangleF drawRect, int tickFrequency, int
             smallTickFrequency, float smallX, float smallY, int minimum, int maximum, Color tickColor)
        {
            if (maximum == minimum) return;
            //绘制线的笔刷
            Pen blackPen = new Pen(tickColor, 1);
            //线上最大点数
            float majorStep, minorStep;


            int heightCount = (maximum - minimum) / tickFrequency;
            if ((maximum - minimum) % tickFrequency == 0)
                heightCount--;

            // Minor ticks per major step, such as 600/150 − 1 = 3.
            int smallCount = tickFrequency / smallTickFrequency - 1;

            //skipHeight 大锯齿格的高度
            majorStep = drawRect.Height * tickFrequency / (maximum - minimum);
            // Minor spacing as a fraction of the major spacing, which is a quarter of it for
            // 150/600.
            minorStep = majorStep * ((float)smallTickFrequency / tickFrequency);
            for (int i = 0; i <= heightCount; i++)
            {
                float x0 = drawRect.Left;
                float y0 = drawRect.Bottom - majorStep * i;
                // Each major line spans the rect width. Minor ticks are 8 pixels long starting at
                // smallX, and are skipped once they would reach the top edge.
                g.DrawLine(blackPen, x0, y0, drawRect.Right, y0);
                for (int k = 1; k <= smallCount; k++)
                {
                    if ((y0 - minorStep * k) > drawRect.Top)
                    {
                        g.DrawLine(blackPen, smallX, y0 - minorStep * k, smallX + 8, y0 - minorStep * k);
                    }
                }
            }
            //绘制最上头的线,即刻度的最大格
            g.DrawLine(blackPen, drawRect.Left, drawRect.Top, drawRect.Right, drawRect.Top);

        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only the width ratio is applied. At width 172 against 86 the factor is 2, giving a
            // track line of 12 and a tracker of 30×40, which keeps _trackerSize's 15:20 aspect.
            float ratio = this.Width / _refWidth;
            tBar.TrackLineHeight = Convert.ToInt32(_trackLineHeight * ratio);
            tBar.TrackerSize = new Size(Convert.ToInt32(_trackerSize.Width * ratio), Convert.ToInt32(_trackerSize.Width * ratio * _trackerSize.Height / _trackerSize.Width));
        }

        public void SetWidth(int wd)
        {
            // _refWidth becomes the new width first, so the OnResize triggered by setting Width sees
            // a ratio of 1 and restores _trackLineHeight and _trackerSize. The next lines also set
            // them explicitly.
            _refWidth = wd;
            this.Width = wd;

            tBar.TrackLineHeight = _trackLineHeight;
            tBar.TrackerSize = _trackerSize;
            // The channel and output buttons span the full width less a 2-pixel margin on each
            // side.
            this.btn_Text.Width = this.Width - 4;
            this.btn_Text.Left = 2;
            this.btn_OutText.Left = this.btn_Text.Left;
            this.btn_OutText.Width = this.btn_Text.Width;
            this.btn_Mute.Left = this.tBar.Right + 5;
            // The right column runs from 5 pixels right of the fader to 2 pixels from the edge.
            // With tBar.Right 16 and width 86, the buttons start at 21 and are 63 wide.
            this.btn_Mute.Width = this.Width - 2 - this.tBar.Right - 5;
            btn_Phase.Left = this.btn_Mute.Left;
            btn_Phase.Width = this.btn_Mute.Width;
            upDowTxt.Left = btn_Mute.Left;
            upDowTxt.Width = btn_Mute.Width;
            upText_Delay.Left = upDowTxt.Left;
            upText_Delay.Width = this.btn_Mute.Width;
            btn_Solo.Left=this.btn_Mute.Left;
            lbl_Solo.Left = btn_Solo.Right + 3;
        }

        #endregion

        /// <summary>
        /// Container that owns the ImageList created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ImageList img;
        private UpDownText upDowTxt;
        private MyBaseButton btn_Phase;
        private MyBaseButton btn_Mute;
        private MyNewTrackBar tBar;
        private MyBaseButton btn_Text;
        private MyBaseButton btn_OutText;
        private MyBaseButton btn_Solo;
        private MyLable lbl_Solo;
        private UpDownText upText_Delay;
        private MyLable lbl_Delay;

        /// <summary>
        /// components disposes the ImageList. Child controls are disposed through the Controls
        /// collection by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tBar is configured in hundredths here: range -4000..1500, major ticks every 600, minor
        /// ticks every 150, and TickMultiple 100 to turn positions into labels. The solo, text,
        /// output and delay handlers are hooked here rather than in the constructor. BeginInit and
        /// EndInit bracket the setup of both text boxes and the control itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyNiceTextBar));
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Delay = new WinCtls.MyLable();
            this.lbl_Solo = new WinCtls.MyLable();
            this.btn_Solo = new WinCtls.MyBaseButton();
            this.btn_OutText = new WinCtls.MyBaseButton();
            this.btn_Text = new WinCtls.MyBaseButton();
            this.tBar = new WinCtls.MyNewTrackBar();
            this.btn_Mute = new WinCtls.MyBaseButton();
            this.btn_Phase = new WinCtls.MyBaseButton();
            this.upText_Delay = new UpDownText();
            this.upDowTxt = new UpDownText();
            ((System.ComponentModel.ISupportInitialize)(this.upText_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "unmutenor.png");
            this.img.Images.SetKeyName(1, "mutenor.png");
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Font = new System.Drawing.Font("Calibri", 9F);
            this.lbl_Delay.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Delay.Location = new System.Drawing.Point(25, 115);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(38, 14);
            this.lbl_Delay.TabIndex = 84;
            this.lbl_Delay.Text = "Delay";
            this.lbl_Delay.TextStyle = WinCtls.TextStyle.SymbolLeft;
            // 
            // lbl_Solo
            // 
            this.lbl_Solo.AutoSize = true;
            this.lbl_Solo.Font = new System.Drawing.Font("Calibri", 8F);
            this.lbl_Solo.ForeColor = System.Drawing.Color.DarkGray;
            this.lbl_Solo.Location = new System.Drawing.Point(46, 164);
            this.lbl_Solo.Name = "lbl_Solo";
            this.lbl_Solo.Size = new System.Drawing.Size(31, 13);
            this.lbl_Solo.TabIndex = 83;
            this.lbl_Solo.Text = "独奏";
            this.lbl_Solo.TextStyle = WinCtls.TextStyle.SymbolLeft;
            // 
            // btn_Solo
            // 
            this.btn_Solo.BackColor = System.Drawing.Color.Transparent;
            this.btn_Solo.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Solo.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Solo.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Solo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Solo.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Solo.Location = new System.Drawing.Point(28, 164);
            this.btn_Solo.Name = "btn_Solo";
            this.btn_Solo.Par = null;
            this.btn_Solo.Radius = 2;
            this.btn_Solo.ShowNice = true;
            this.btn_Solo.Size = new System.Drawing.Size(13, 13);
            this.btn_Solo.TabIndex = 82;
            this.btn_Solo.TabStop = false;
            this.btn_Solo.TagEx = null;
            this.btn_Solo.TriColor = System.Drawing.Color.White;
            this.btn_Solo.TriRight = 4F;
            this.btn_Solo.UseVisualStyleBackColor = false;
            this.btn_Solo.Click += new System.EventHandler(this.btn_Solo_Click);
            // 
            // btn_OutText
            // 
            this.btn_OutText.BackColor = System.Drawing.Color.Transparent;
            this.btn_OutText.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_OutText.Font = new System.Drawing.Font("Calibri", 8.5F);
            this.btn_OutText.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_OutText.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OutText.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_OutText.Location = new System.Drawing.Point(3, 183);
            this.btn_OutText.Name = "btn_OutText";
            this.btn_OutText.Par = null;
            this.btn_OutText.Radius = 2;
            this.btn_OutText.ShowNice = true;
            this.btn_OutText.Size = new System.Drawing.Size(76, 25);
            this.btn_OutText.TabIndex = 81;
            this.btn_OutText.TabStop = false;
            this.btn_OutText.TagEx = null;
            this.btn_OutText.Text = "前左 中低频";
            this.btn_OutText.TriColor = System.Drawing.Color.DarkGray;
            this.btn_OutText.TriRight = 2F;
            this.btn_OutText.UseVisualStyleBackColor = false;
            this.btn_OutText.Click += new System.EventHandler(this.btn_OutText_Click);
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Text.Font = new System.Drawing.Font("Calibri", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Text.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Text.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Text.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Text.Location = new System.Drawing.Point(3, 3);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.Par = null;
            this.btn_Text.Radius = 2;
            this.btn_Text.ShowNice = true;
            this.btn_Text.Size = new System.Drawing.Size(76, 24);
            this.btn_Text.TabIndex = 71;
            this.btn_Text.TabStop = false;
            this.btn_Text.TagEx = null;
            this.btn_Text.Text = "CH 1";
            this.btn_Text.TriColor = System.Drawing.Color.White;
            this.btn_Text.TriRight = 4F;
            this.btn_Text.UseVisualStyleBackColor = false;
            this.btn_Text.Click += new System.EventHandler(this.btn_Text_Click);
            // 
            // tBar
            // 
            this.tBar.Activity = false;
            this.tBar.ActivityImage = ((System.Drawing.Image)(resources.GetObject("tBar.ActivityImage")));
            this.tBar.BackColor = System.Drawing.Color.Transparent;
            this.tBar.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.tBar.DefaultValue = 0;
            this.tBar.DoubleClickDefault = false;
            this.tBar.EnableImage = ((System.Drawing.Image)(resources.GetObject("tBar.EnableImage")));
            this.tBar.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tBar.ForeColor = System.Drawing.Color.White;
            this.tBar.HoverImage = ((System.Drawing.Image)(resources.GetObject("tBar.HoverImage")));
            this.tBar.IndentHeight = 1;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(3, 33);
            this.tBar.Maximum = 1500;
            this.tBar.Minimum = -4000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(13, 144);
            this.tBar.SmallTickFrequency = 150;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 70;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.White;
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(164)))), ((int)(((byte)(248)))));
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(15, 13);
            this.tBar.TrackInnerBorder = System.Drawing.Color.DimGray;
            this.tBar.TrackLineColor = System.Drawing.Color.Black;
            this.tBar.TrackLineHeight = 6;
            this.tBar.Value = 0;
            // 
            // btn_Mute
            // 
            this.btn_Mute.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mute.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Mute.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Mute.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Mute.Image = ((System.Drawing.Image)(resources.GetObject("btn_Mute.Image")));
            this.btn_Mute.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Mute.Location = new System.Drawing.Point(28, 89);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.Par = null;
            this.btn_Mute.Radius = 2;
            this.btn_Mute.ShowNice = true;
            this.btn_Mute.Size = new System.Drawing.Size(51, 21);
            this.btn_Mute.TabIndex = 69;
            this.btn_Mute.TabStop = false;
            this.btn_Mute.TagEx = null;
            this.btn_Mute.TriColor = System.Drawing.Color.White;
            this.btn_Mute.TriRight = 4F;
            this.btn_Mute.UseVisualStyleBackColor = false;
            // 
            // btn_Phase
            // 
            this.btn_Phase.BackColor = System.Drawing.Color.Transparent;
            this.btn_Phase.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.btn_Phase.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Phase.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Phase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Phase.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(87)))), ((int)(((byte)(93)))));
            this.btn_Phase.Location = new System.Drawing.Point(28, 61);
            this.btn_Phase.Name = "btn_Phase";
            this.btn_Phase.Par = null;
            this.btn_Phase.Radius = 2;
            this.btn_Phase.ShowNice = true;
            this.btn_Phase.Size = new System.Drawing.Size(51, 21);
            this.btn_Phase.TabIndex = 68;
            this.btn_Phase.TabStop = false;
            this.btn_Phase.TagEx = null;
            this.btn_Phase.Text = " 0°";
            this.btn_Phase.TriColor = System.Drawing.Color.White;
            this.btn_Phase.TriRight = 4F;
            this.btn_Phase.UseVisualStyleBackColor = false;
            // 
            // upText_Delay
            // 
            this.upText_Delay.BackColor = System.Drawing.Color.Transparent;
            this.upText_Delay.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.upText_Delay.ButtonIncrement = 0.01F;
            this.upText_Delay.DrawBorderImage = false;
            this.upText_Delay.DrawImage = false;
            this.upText_Delay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.upText_Delay.ForeColor = System.Drawing.Color.DarkGray;
            this.upText_Delay.LeftRightKeyIncrement = 0.02F;
            this.upText_Delay.Lines = new string[] {
        "20.00dB"};
            this.upText_Delay.Location = new System.Drawing.Point(28, 133);
            this.upText_Delay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upText_Delay.MaxValue = 8F;
            this.upText_Delay.MinValue = 0F;
            this.upText_Delay.MouseWheelIncrement = 0.02F;
            this.upText_Delay.Name = "upText_Delay";
            this.upText_Delay.Places = 2;
            this.upText_Delay.ReadOnly = false;
            this.upText_Delay.ShowDownButton = false;
            this.upText_Delay.ShowUpDown = false;
            this.upText_Delay.Size = new System.Drawing.Size(51, 21);
            this.upText_Delay.TabIndex = 85;
            this.upText_Delay.TabStop = false;
            this.upText_Delay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upText_Delay.Unit = "dB";
            this.upText_Delay.UpDownKeyIncrement = 0.01F;
            this.upText_Delay.Value = 20F;
            this.upText_Delay.ValueChanged += new System.EventHandler(this.upText_Delay_ValueChanged);
            // 
            // upDowTxt
            // 
            this.upDowTxt.BackColor = System.Drawing.Color.Transparent;
            this.upDowTxt.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.upDowTxt.ButtonIncrement = 0.1F;
            this.upDowTxt.DrawBorderImage = false;
            this.upDowTxt.DrawImage = false;
            this.upDowTxt.Font = new System.Drawing.Font("Calibri", 9F);
            this.upDowTxt.ForeColor = System.Drawing.Color.DarkGray;
            this.upDowTxt.LeftRightKeyIncrement = 0.1F;
            this.upDowTxt.Lines = new string[] {
        "-20.5dB"};
            this.upDowTxt.Location = new System.Drawing.Point(28, 33);
            this.upDowTxt.MaxValue = 0F;
            this.upDowTxt.MinValue = -60F;
            this.upDowTxt.MouseWheelIncrement = 0.1F;
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Places = 1;
            this.upDowTxt.ReadOnly = false;
            this.upDowTxt.ShowDownButton = false;
            this.upDowTxt.ShowUpDown = false;
            this.upDowTxt.Size = new System.Drawing.Size(51, 21);
            this.upDowTxt.TabIndex = 7;
            this.upDowTxt.TabStop = false;
            this.upDowTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upDowTxt.Unit = "dB";
            this.upDowTxt.UpDownKeyIncrement = 0.1F;
            this.upDowTxt.Value = -20.5F;
            // 
            // MyNiceTextBar
            // 
            this.BackColor = System.Drawing.Color.Magenta;
            this.Controls.Add(this.upText_Delay);
            this.Controls.Add(this.lbl_Delay);
            this.Controls.Add(this.lbl_Solo);
            this.Controls.Add(this.btn_Solo);
            this.Controls.Add(this.btn_OutText);
            this.Controls.Add(this.btn_Text);
            this.Controls.Add(this.tBar);
            this.Controls.Add(this.btn_Mute);
            this.Controls.Add(this.btn_Phase);
            this.Controls.Add(this.upDowTxt);
            this.Size = new System.Drawing.Size(86, 213);
            ((System.ComponentModel.ISupportInitialize)(this.upText_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDowTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
