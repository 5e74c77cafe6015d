namespace AppClient
{
    partial class Frm002
    {
        private WinCtls.MyPanel myPanel2;
        private WinCtls.MyPanel pnl_EqF;
        private WinCtls.EqualizerList Eq;
        private System.Windows.Forms.Panel pnl_Eqc;
        private EqControl eqc_3;
        private EqControl eqc_2;
        private EqControl eqc_1;
        private EqControl eqc_0;
        private System.Windows.Forms.Panel panel2;
        private WinCtls.MyLable myLable5;
        private WinCtls.MyLable myLable4;
        private WinCtls.MyLable myLable3;
        private WinCtls.MyLable myLable2;
        private WinCtls.MyLable myLable1;
        private WinCtls.MyTimer tmHlp;
        private WinCtls.MyTimer tm_Send;
        private System.Windows.Forms.Panel pnl_filter;
        private System.Windows.Forms.Panel pnl_Btn;
        private System.Windows.Forms.Panel pnl_Lable;
        private WinCtls.MyLable myLable6;
        private WinCtls.MyLable myLable8;
        private WinCtls.MyLable lbl_Qx;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the form layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm002));
            WinCtls.HlpItem hlpItem1 = new WinCtls.HlpItem();
            WinCtls.HlpItem hlpItem2 = new WinCtls.HlpItem();
            this.pnl_EqF = new WinCtls.MyPanel();
            this.lbl_Qx = new WinCtls.MyLable();
            this.Eq = new WinCtls.EqualizerList();
            this.pnl_filter = new System.Windows.Forms.Panel();
            this.pnl_Lable = new System.Windows.Forms.Panel();
            this.pnl_Btn = new System.Windows.Forms.Panel();
            this.myLable6 = new WinCtls.MyLable();
            this.myPanel2 = new WinCtls.MyPanel();
            this.pnl_Eqc = new System.Windows.Forms.Panel();
            this.eqc_3 = new EqControl();
            this.eqc_2 = new EqControl();
            this.eqc_1 = new EqControl();
            this.eqc_0 = new EqControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.myLable5 = new WinCtls.MyLable();
            this.myLable4 = new WinCtls.MyLable();
            this.myLable3 = new WinCtls.MyLable();
            this.myLable2 = new WinCtls.MyLable();
            this.myLable1 = new WinCtls.MyLable();
            this.myLable8 = new WinCtls.MyLable();
            this.tmHlp = new WinCtls.MyTimer();
            this.tm_Send = new WinCtls.MyTimer();
            this.pnl_EqF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).BeginInit();
            this.pnl_filter.SuspendLayout();
            this.myPanel2.SuspendLayout();
            this.pnl_Eqc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_0)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_EqF
            // 
            this.pnl_EqF.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pnl_EqF.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pnl_EqF.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.pnl_EqF.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.pnl_EqF.Controls.Add(this.lbl_Qx);
            this.pnl_EqF.Controls.Add(this.Eq);
            this.pnl_EqF.Controls.Add(this.pnl_filter);
            this.pnl_EqF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_EqF.GlassAlpha = 80;
            this.pnl_EqF.GlassColor = System.Drawing.Color.FromArgb(11, 70, 191);
            this.pnl_EqF.GlassPosition = 0F;
            this.pnl_EqF.Location = new System.Drawing.Point(1, 0);
            this.pnl_EqF.MouseWheelScroll = true;
            this.pnl_EqF.Name = "pnl_EqF";
            this.pnl_EqF.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_EqF.Radius = 8;
            this.pnl_EqF.ShowGlass = false;
            this.pnl_EqF.Size = new System.Drawing.Size(1060, 237);
            this.pnl_EqF.TabIndex = 6;
            // 
            // lbl_Qx
            // 
            this.lbl_Qx.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.lbl_Qx.BorderColor = System.Drawing.Color.DarkGray;
            this.lbl_Qx.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.lbl_Qx.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Qx.Location = new System.Drawing.Point(333, 9);
            this.lbl_Qx.Name = "lbl_Qx";
            this.lbl_Qx.Size = new System.Drawing.Size(402, 214);
            this.lbl_Qx.TabIndex = 10;
            this.lbl_Qx.Text = "没有操作权限";
            this.lbl_Qx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Qx.TextStyle = WinCtls.TextStyle.Shadow;
            // 
            // Eq
            // 
            this.Eq.ActiveItemColor = System.Drawing.Color.Yellow;
            this.Eq.AllByPass = false;
            this.Eq.AllVisible = true;
            this.Eq.BackColor = System.Drawing.Color.Transparent;
            this.Eq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Eq.BrightLineColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.Eq.BtnTextFont = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Eq.ChnFont = new System.Drawing.Font("Calibri", 30F, System.Drawing.FontStyle.Bold);
            this.Eq.ChnFontColor = System.Drawing.Color.White;
            this.Eq.ColorList = ((System.Collections.Generic.Dictionary<int, System.Drawing.Color>)(resources.GetObject("Eq.ColorList")));
            this.Eq.CurrEqIndex = 0;
            this.Eq.DarkLineColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.Eq.DecCount = 12;
            this.Eq.Dock = System.Windows.Forms.DockStyle.Fill;
            for (int i = 0; i < 31; i++)
            {
                WinCtls.EqItem eqItem = new WinCtls.EqItem();
                eqItem.BackColor = System.Drawing.Color.FromArgb(199, 210, 216);
                eqItem.Bypass = ((byte)(0));
                eqItem.EqIndex = i;
                eqItem.Fc = 0u;
                eqItem.Gain = 0F;
                eqItem.HoverImage = null;
                eqItem.IsSelect = false;
                eqItem.MouseState = WinCtls.ControlState.Normal;
                eqItem.Name = i.ToString();
                eqItem.NorImage = null;
                eqItem.Q = 0F;
                eqItem.Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
                eqItem.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("eqItem" + (i + 1).ToString() + ".Rectangle")));
                eqItem.SelectedHoverImage = null;
                eqItem.SelectedImage = null;
                eqItem.Tag = null;
                eqItem.Text = (i + 1).ToString();
                eqItem.Type = ((byte)(0));
                this.Eq.EqItems.Add(eqItem);
            }
            this.Eq.EqItemSize = new System.Drawing.Size(16, 16);
            this.Eq.EqType = WinCtls.EqualizerList.OprateType.PEQ;
            this.Eq.FcPlaces = ((byte)(0));
            this.Eq.FontColor = System.Drawing.SystemColors.ControlText;
            this.Eq.FormStyle = WinCtls.EqualizerList.EqStyle.Normal;
            hlpItem1.BackColor = System.Drawing.Color.FromArgb(199, 210, 216);
            hlpItem1.Bypass = ((byte)(0));
            hlpItem1.Fc = ((ushort)(0));
            hlpItem1.HlpIndex = 0;
            hlpItem1.HorL = "H";
            hlpItem1.IsSelect = false;
            hlpItem1.MouseState = WinCtls.ControlState.Normal;
            hlpItem1.Name = "0_H";
            hlpItem1.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem1.Rectangle")));
            hlpItem1.Slope = ((byte)(0));
            hlpItem1.Tag = null;
            hlpItem1.Text = "H";
            hlpItem1.Type = ((byte)(0));
            hlpItem1.Visible = true;
            hlpItem2.BackColor = System.Drawing.Color.FromArgb(199, 210, 216);
            hlpItem2.Bypass = ((byte)(0));
            hlpItem2.Fc = ((ushort)(0));
            hlpItem2.HlpIndex = 0;
            hlpItem2.HorL = "L";
            hlpItem2.IsSelect = false;
            hlpItem2.MouseState = WinCtls.ControlState.Normal;
            hlpItem2.Name = "0_L";
            hlpItem2.Rectangle = ((System.Drawing.RectangleF)(resources.GetObject("hlpItem2.Rectangle")));
            hlpItem2.Slope = ((byte)(0));
            hlpItem2.Tag = null;
            hlpItem2.Text = "L";
            hlpItem2.Type = ((byte)(0));
            hlpItem2.Visible = true;
            this.Eq.HlpItems.Add(hlpItem1);
            this.Eq.HlpItems.Add(hlpItem2);
            this.Eq.HlpItemSize = new System.Drawing.Size(20, 20);
            this.Eq.IsDrawText = false;
            this.Eq.ItemColor = System.Drawing.Color.FromArgb(199, 210, 216);
            this.Eq.ItemDiffColor = false;
            this.Eq.Location = new System.Drawing.Point(1, 1);
            this.Eq.MainCurveColor = System.Drawing.Color.FromArgb(0, 100, 0);
            this.Eq.MaxGain = 15;
            this.Eq.MaxTickGain = 18;
            this.Eq.MinGain = -15;
            this.Eq.MinTickGain = -18;
            this.Eq.Name = "Eq";
            this.Eq.PeqBtnColorList = ((System.Collections.Generic.List<System.Drawing.Color>)(resources.GetObject("Eq.PeqBtnColorList")));
            this.Eq.PStyte = WinCtls.EqualizerList.PointStyle.Circle;
            this.Eq.SelectedHlpIndex = 0;
            this.Eq.SelectType = WinCtls.EqualizerList.Select.NONE;
            this.Eq.ShowLockMenu = false;
            this.Eq.ShowPhase = false;
            this.Eq.Size = new System.Drawing.Size(1012, 235);
            this.Eq.SteptGain = 3;
            this.Eq.TabIndex = 0;
            this.Eq.TableBottom = 17F;
            this.Eq.TableLeft = 34F;
            this.Eq.TableRight = 7F;
            this.Eq.TableTop = 6F;
            this.Eq.TabStop = false;
            this.Eq.Text = "CH 1";
            this.Eq.TextFont = new System.Drawing.Font("Arial", 8F);
            this.Eq.TickColor = System.Drawing.Color.DarkGray;
            this.Eq.TickStept = 2;
            this.Eq.PeqMoved += new System.EventHandler(this.Eq_PeqMoved);
            this.Eq.HlpMoved += new System.EventHandler(this.Eq_HlpMoved);
            this.Eq.EqPressed += new System.EventHandler(this.Eq_EqPressed);
            this.Eq.EqMouseUp += new System.EventHandler(this.Eq_EqMouseUp);
            // 
            // pnl_filter
            // 
            this.pnl_filter.BackColor = System.Drawing.Color.Transparent;
            this.pnl_filter.Controls.Add(this.pnl_Lable);
            this.pnl_filter.Controls.Add(this.pnl_Btn);
            this.pnl_filter.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_filter.Location = new System.Drawing.Point(1013, 1);
            this.pnl_filter.Name = "pnl_filter";
            this.pnl_filter.Size = new System.Drawing.Size(46, 235);
            this.pnl_filter.TabIndex = 3;
            // 
            // pnl_Lable
            // 
            this.pnl_Lable.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Lable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Lable.Location = new System.Drawing.Point(14, 0);
            this.pnl_Lable.Name = "pnl_Lable";
            this.pnl_Lable.Size = new System.Drawing.Size(32, 235);
            this.pnl_Lable.TabIndex = 5;
            // 
            // pnl_Btn
            // 
            this.pnl_Btn.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Btn.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Btn.Location = new System.Drawing.Point(0, 0);
            this.pnl_Btn.Name = "pnl_Btn";
            this.pnl_Btn.Size = new System.Drawing.Size(14, 235);
            this.pnl_Btn.TabIndex = 4;
            // 
            // myLable6
            // 
            this.myLable6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myLable6.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable6.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable6.Location = new System.Drawing.Point(1, 237);
            this.myLable6.Name = "myLable6";
            this.myLable6.Size = new System.Drawing.Size(1060, 1);
            this.myLable6.TabIndex = 36;
            this.myLable6.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myPanel2
            // 
            this.myPanel2.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.BaseColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.myPanel2.Controls.Add(this.pnl_Eqc);
            this.myPanel2.Controls.Add(this.panel2);
            this.myPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myPanel2.GlassAlpha = 50;
            this.myPanel2.GlassColor = System.Drawing.Color.FromArgb(11, 70, 191);
            this.myPanel2.GlassPosition = 0F;
            this.myPanel2.Location = new System.Drawing.Point(1, 238);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel2.Radius = 8;
            this.myPanel2.ShowGlass = false;
            this.myPanel2.Size = new System.Drawing.Size(1060, 176);
            this.myPanel2.TabIndex = 7;
            // 
            // pnl_Eqc
            // 
            this.pnl_Eqc.BackColor = System.Drawing.Color.Transparent;
            this.pnl_Eqc.Controls.Add(this.eqc_3);
            this.pnl_Eqc.Controls.Add(this.eqc_2);
            this.pnl_Eqc.Controls.Add(this.eqc_1);
            this.pnl_Eqc.Controls.Add(this.eqc_0);
            this.pnl_Eqc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Eqc.Location = new System.Drawing.Point(31, 1);
            this.pnl_Eqc.Name = "pnl_Eqc";
            this.pnl_Eqc.Size = new System.Drawing.Size(1028, 174);
            this.pnl_Eqc.TabIndex = 35;
            // 
            // eqc_3
            // 
            this.eqc_3.Activity = false;
            this.eqc_3.BackColor = System.Drawing.Color.Transparent;
            this.eqc_3.Bypass = 0;
            this.eqc_3.DefaultValue = 0F;
            this.eqc_3.DevFc = 22000;
            this.eqc_3.DevGain = 0;
            this.eqc_3.DevQ = 27;
            this.eqc_3.Fc = 22000u;
            this.eqc_3.Gain = 0F;
            this.eqc_3.IndexText = "4";
            this.eqc_3.LeftRightKeyIncrement = 0.02F;
            this.eqc_3.Location = new System.Drawing.Point(140, 7);
            this.eqc_3.MaxQ = 50F;
            this.eqc_3.MaxValue = 15F;
            this.eqc_3.MinQ = 0.3F;
            this.eqc_3.MinValue = -15F;
            this.eqc_3.MouseWheelIncrement = 0.2F;
            this.eqc_3.Name = "eqc_3";
            this.eqc_3.Peq = true;
            this.eqc_3.Q = 0.27F;
            this.eqc_3.Size = new System.Drawing.Size(40, 165);
            this.eqc_3.TabIndex = 34;
            this.eqc_3.TabStop = false;
            this.eqc_3.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eqc_3.UpDownKeyIncrement = 0.1F;
            this.eqc_3.ValueType = EqControl.ChangeType.Gain;
            // 
            // eqc_2
            // 
            this.eqc_2.Activity = false;
            this.eqc_2.BackColor = System.Drawing.Color.Transparent;
            this.eqc_2.Bypass = 0;
            this.eqc_2.DefaultValue = 0F;
            this.eqc_2.DevFc = 22000;
            this.eqc_2.DevGain = 0;
            this.eqc_2.DevQ = 27;
            this.eqc_2.Fc = 22000u;
            this.eqc_2.ForeColor = System.Drawing.Color.White;
            this.eqc_2.Gain = 0F;
            this.eqc_2.IndexText = "3";
            this.eqc_2.LeftRightKeyIncrement = 0.02F;
            this.eqc_2.Location = new System.Drawing.Point(94, 7);
            this.eqc_2.MaxQ = 50F;
            this.eqc_2.MaxValue = 15F;
            this.eqc_2.MinQ = 0.3F;
            this.eqc_2.MinValue = -15F;
            this.eqc_2.MouseWheelIncrement = 0.2F;
            this.eqc_2.Name = "eqc_2";
            this.eqc_2.Peq = true;
            this.eqc_2.Q = 0.27F;
            this.eqc_2.Size = new System.Drawing.Size(40, 165);
            this.eqc_2.TabIndex = 33;
            this.eqc_2.TabStop = false;
            this.eqc_2.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eqc_2.UpDownKeyIncrement = 0.1F;
            this.eqc_2.ValueType = EqControl.ChangeType.Gain;
            // 
            // eqc_1
            // 
            this.eqc_1.Activity = false;
            this.eqc_1.BackColor = System.Drawing.Color.Transparent;
            this.eqc_1.Bypass = 0;
            this.eqc_1.DefaultValue = 0F;
            this.eqc_1.DevFc = 22000;
            this.eqc_1.DevGain = 0;
            this.eqc_1.DevQ = 27;
            this.eqc_1.Fc = 22000u;
            this.eqc_1.ForeColor = System.Drawing.Color.White;
            this.eqc_1.Gain = 0F;
            this.eqc_1.IndexText = "2";
            this.eqc_1.LeftRightKeyIncrement = 0.02F;
            this.eqc_1.Location = new System.Drawing.Point(48, 7);
            this.eqc_1.MaxQ = 50F;
            this.eqc_1.MaxValue = 15F;
            this.eqc_1.MinQ = 0.3F;
            this.eqc_1.MinValue = -15F;
            this.eqc_1.MouseWheelIncrement = 0.2F;
            this.eqc_1.Name = "eqc_1";
            this.eqc_1.Peq = true;
            this.eqc_1.Q = 0.27F;
            this.eqc_1.Size = new System.Drawing.Size(40, 165);
            this.eqc_1.TabIndex = 32;
            this.eqc_1.TabStop = false;
            this.eqc_1.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eqc_1.UpDownKeyIncrement = 0.1F;
            this.eqc_1.ValueType = EqControl.ChangeType.Gain;
            // 
            // eqc_0
            // 
            this.eqc_0.Activity = false;
            this.eqc_0.BackColor = System.Drawing.Color.Transparent;
            this.eqc_0.Bypass = 0;
            this.eqc_0.DefaultValue = 0F;
            this.eqc_0.DevFc = 22000;
            this.eqc_0.DevGain = 0;
            this.eqc_0.DevQ = 27;
            this.eqc_0.Fc = 22000u;
            this.eqc_0.ForeColor = System.Drawing.Color.White;
            this.eqc_0.Gain = 0F;
            this.eqc_0.IndexText = "1";
            this.eqc_0.LeftRightKeyIncrement = 0.02F;
            this.eqc_0.Location = new System.Drawing.Point(2, 7);
            this.eqc_0.MaxQ = 50F;
            this.eqc_0.MaxValue = 15F;
            this.eqc_0.MinQ = 0.3F;
            this.eqc_0.MinValue = -15F;
            this.eqc_0.MouseWheelIncrement = 0.2F;
            this.eqc_0.Name = "eqc_0";
            this.eqc_0.Peq = true;
            this.eqc_0.Q = 0.27F;
            this.eqc_0.Size = new System.Drawing.Size(40, 165);
            this.eqc_0.TabIndex = 31;
            this.eqc_0.TabStop = false;
            this.eqc_0.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.eqc_0.UpDownKeyIncrement = 0.1F;
            this.eqc_0.ValueType = EqControl.ChangeType.Gain;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.myLable5);
            this.panel2.Controls.Add(this.myLable4);
            this.panel2.Controls.Add(this.myLable3);
            this.panel2.Controls.Add(this.myLable2);
            this.panel2.Controls.Add(this.myLable1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(30, 174);
            this.panel2.TabIndex = 36;
            // 
            // myLable5
            // 
            this.myLable5.AutoSize = true;
            this.myLable5.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable5.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable5.Location = new System.Drawing.Point(1, 155);
            this.myLable5.Name = "myLable5";
            this.myLable5.Size = new System.Drawing.Size(31, 13);
            this.myLable5.TabIndex = 39;
            this.myLable5.Text = "状态";
            this.myLable5.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable4
            // 
            this.myLable4.AutoSize = true;
            this.myLable4.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable4.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable4.Location = new System.Drawing.Point(1, 63);
            this.myLable4.Name = "myLable4";
            this.myLable4.Size = new System.Drawing.Size(31, 13);
            this.myLable4.TabIndex = 38;
            this.myLable4.Text = "增益";
            this.myLable4.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable3
            // 
            this.myLable3.AutoSize = true;
            this.myLable3.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable3.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable3.Location = new System.Drawing.Point(1, 44);
            this.myLable3.Name = "myLable3";
            this.myLable3.Size = new System.Drawing.Size(28, 13);
            this.myLable3.TabIndex = 37;
            this.myLable3.Text = "Q 值";
            this.myLable3.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable2
            // 
            this.myLable2.AutoSize = true;
            this.myLable2.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable2.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable2.Location = new System.Drawing.Point(1, 26);
            this.myLable2.Name = "myLable2";
            this.myLable2.Size = new System.Drawing.Size(31, 13);
            this.myLable2.TabIndex = 36;
            this.myLable2.Text = "频率";
            this.myLable2.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable1.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable1.Location = new System.Drawing.Point(1, 6);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(31, 13);
            this.myLable1.TabIndex = 35;
            this.myLable1.Text = "标号";
            this.myLable1.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // myLable8
            // 
            this.myLable8.Dock = System.Windows.Forms.DockStyle.Left;
            this.myLable8.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable8.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable8.Location = new System.Drawing.Point(0, 0);
            this.myLable8.Name = "myLable8";
            this.myLable8.Size = new System.Drawing.Size(1, 414);
            this.myLable8.TabIndex = 38;
            this.myLable8.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // tmHlp
            // 
            this.tmHlp.Channel = null;
            this.tmHlp.EqIndex = 0;
            this.tmHlp.HlpfType = "0";
            this.tmHlp.Interval = 150D;
            this.tmHlp.SynchronizingObject = this;
            this.tmHlp.Tag = null;
            // 
            // tm_Send
            // 
            this.tm_Send.Channel = null;
            this.tm_Send.EqIndex = 0;
            this.tm_Send.HlpfType = "0";
            this.tm_Send.Interval = 200D;
            this.tm_Send.SynchronizingObject = this;
            this.tm_Send.Tag = null;
            // 
            // Frm002
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Lime;
            this.ClientSize = new System.Drawing.Size(1061, 414);
            this.Controls.Add(this.pnl_EqF);
            this.Controls.Add(this.myLable6);
            this.Controls.Add(this.myPanel2);
            this.Controls.Add(this.myLable8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Frm002";
            this.Text = "Frm002";
            this.pnl_EqF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Eq)).EndInit();
            this.pnl_filter.ResumeLayout(false);
            this.myPanel2.ResumeLayout(false);
            this.pnl_Eqc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eqc_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eqc_0)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tmHlp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Send)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
