/*
 * Shows one gain slider per device input for a selected output channel, with a row of buttons
 * above it, one per output-mode key, for switching the channel. InitilFrom builds the sliders, the
 * input-source map and the channel buttons from the device-table row for the current product id.
 * InitilFrom must run before RefreshForm and SetLanguage, because both look up the buttons by name
 * and read the source map. RefreshForm loads gains from CSysMess.Dm.MixList[_chn], enables only
 * the sliders fed by the active sources, and shows a covering label when editing is locked. A
 * slider move stores the gain at once, and tm_Gain later sends the whole mix for _chn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using WinCtls;
using DevOpt;

namespace AppClient
{
    public class Frm005 : BaseForm, IForm, ILangForm
    {
        #region 窗体变量
        /// <summary>
        /// Its Elapsed handler is attached in the constructor, not by the designer code;
        /// SynchronizingObject is this form, so the handler runs on the UI thread.
        /// </summary>
        private MyTimer tm_Gain;
        private MyPanel pnl;
        private MyLable myLable1;
        private MyLable lbl_Qx;
        private MyPanel pnl_Ch;
        private MyLable myLable20;
        #endregion

        /// <summary>
        /// Setting Chn refreshes the sliders, but unlike btn_Click it leaves the button highlight
        /// unchanged.
        /// </summary>
        public string Chn
        {
            get { return _chn;}
            set { _chn = value; RefreshForm(); }
        }
        private string _chn = "Out0";
        /// <summary>
        /// Keyed by product id; each value is a '|' list of "name-text" pairs that label the
        /// sliders.
        /// </summary>
        private Dictionary<ushort, string> _inputTextList = new Dictionary<ushort, string>();
        /// <summary>
        /// Maps an input-source byte to a comma-separated list of slider names that the source
        /// feeds.
        /// </summary>
        private Dictionary<byte, string> _srcToInList = new Dictionary<byte, string>();
        private System.ComponentModel.IContainer components = null;

        public Frm005()
        {
            InitializeComponent();
            
            tm_Gain.Elapsed += tm_Gain_Elapsed;

            string str = AppCommon.GetText("C0029");
            string[] list = str.Split(';');
            foreach (string text in list)
            {
                // Each ';' entry is "key:value", so "12:In0-Mic|In1-Line" gives key 12. Only the
                // text before a second ':' is kept as the value, and a repeated key makes Add
                // throw.
                string[] strs = text.Split(':');
                ushort key = UInt16.Parse(strs[0]);
                _inputTextList.Add(key, strs[1]);
            }

            // Moving the label out of pnl lets it cover the whole form, including pnl_Ch. It also
            // keeps pnl holding nothing but sliders, which the count check and the clear in
            // InitilFrom rely on.
            lbl_Qx.Parent = this;
        }

        public void InitilFrom()
        {
            // The channel resets to Out0 to match the highlighted button built below; no refresh
            // happens here.
            _chn = "Out0";

            var rows = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId + "'");
            if (rows.Length == 0)
                return;
            int inNum = int.Parse(rows[0]["innum"].ToString());

            // When the input count is unchanged, the existing bars stay; the source map and the
            // channel buttons are rebuilt below all the same, for this device and _chn.
            bool keepBars = pnl.Controls.Count == inNum;
            if (!keepBars)
            {
                Control[] bars = new Control[pnl.Controls.Count];
                pnl.Controls.CopyTo(bars, 0);
                pnl.Controls.Clear();
                foreach (Control c in bars)
                    c.Dispose();
            }

            int top = 10;
            int rowGap = 6;
            // Bars sit in two columns with inNum / 2 rows, so inNum must be at least 2. For a
            // 578-pixel panel and 8 inputs: (578 - 20 - 18) / 4 = 135.
            int barH = (pnl.Height - top * 2 - rowGap * (inNum / 2 -1)) / (inNum / 2);
            int leftL = 17;
            int leftR = 651;

            // The map is cleared first because Add throws on a key that is already present.
            _srcToInList.Clear();
            string[] srclists = rows[0]["inputs"].ToString().Split('|');
            foreach (string text in srclists)
            {
                string[] strs = text.Split(':');
                _srcToInList.Add(byte.Parse(strs[0]), strs[1]);
            }

            // Throws if the product id has no entry. A text containing '-' keeps only its part
            // before the second '-'.
            string[] textlist = _inputTextList[CSysMess.Dm.DevInfo.ProId].Split('|');
            Dictionary<string, string> inputTexts = new Dictionary<string, string>();
            foreach (string e in textlist)
            {
                string[] strs = e.Split('-');
                inputTexts.Add(strs[0], strs[1]);

            }
            // When the bars are kept, this loop runs zero times.
            for (int i = 0; i < inNum && !keepBars; i++)
			{
                string name = "In" + i.ToString();
                MixBar mbar = new MixBar();
                mbar.Name = name;
                mbar.MinValue = 0;
                mbar.MaxValue = 100;
                mbar.IText = inputTexts[name];
                mbar.Height = barH;
                // Even indexes go in the left column and odd ones in the right, one row per pair.
                // For example, i = 5 with barH 135 lands on the right at top 10 + 2 * 141 = 292.
                mbar.Left = (i % 2 == 0) ? leftL : leftR;
                mbar.Top = top + i / 2 * (barH + rowGap);
                pnl.Controls.Add(mbar);
                mbar.ValueChanged += mbar_ValueChanged;
			}


            int btnH = 38;
            int gap = 10;
            // Width left after n + 1 gaps is split evenly. For 3 keys on 1278 pixels: (1278 - 40)
            // / 3 = 412, and the 2-pixel remainder is halved into left = 1. An empty key list
            // divides by zero.
            int btnW = (pnl_Ch.Width - gap * (CSysMess.Dm.OutModeList.Keys.Count+1)) / CSysMess.Dm.OutModeList.Keys.Count;
            int left = (pnl_Ch.Width - btnW * (CSysMess.Dm.OutModeList.Keys.Count) - gap * (CSysMess.Dm.OutModeList.Keys.Count+1)) / 2;
            top = (pnl_Ch.Height - btnH)/2;
            int index = 0;
            // The old buttons are copied out before Clear so they can still be disposed
            // afterwards, along with the Font each one was given below.
            Control[] btns = new Control[pnl_Ch.Controls.Count];
            pnl_Ch.Controls.CopyTo(btns, 0);
            pnl_Ch.Controls.Clear();
            foreach (Control c in btns)
            {
                c.Dispose();
                c.Font.Dispose();
            }
            foreach (string item in CSysMess.Dm.OutModeList.Keys)
            {
                MyBaseButton btn = new MyBaseButton();
                btn.Name = item;
                btn.ShowNice = true;
                btn.Radius = 2;
                btn.RoundStyle = RoundStyle.DiagRight;
                btn.Height = btnH;
                btn.Width = btnW;
                btn.BaseColor = Color.FromArgb(0, 16, 31);
                btn.Left = left + gap * (index + 1) + btnW * (index);
                btn.Top = top;
                btn.Font = new System.Drawing.Font("Calibri", 10.5f, FontStyle.Regular);
                btn.ForeColor = System.Drawing.Color.DarkGray;
                // Only Out0 starts highlighted, matching the reset of _chn above.
                if (item == "Out0")
                    btn.BaseColor = Color.FromArgb(150, 15, 118, 211);
                btn.Click += btn_Click;
                pnl_Ch.Controls.Add(btn);
                index++;
            }
        }

        public void RefreshForm()
        {
            foreach (Control c in pnl.Controls)
            {
                if (!(c is MixBar))
                    continue;
                MixBar mbar = c as MixBar;
                mbar.Value = CSysMess.Dm.MixList[_chn][mbar.Name].Gain;
                // InSrc1 must be a key of _srcToInList. A second source of 0 means none. For
                // example, with map 1 → "In0,In1", InSrc1 = 1 and InSrc2 = 0, only In0 and In1 are
                // white and enabled, and every other slider is grey and disabled.
                string[] strs = _srcToInList[CSysMess.Dm.InSrc.InSrc1].Split(',');
                if (Array.IndexOf(strs, mbar.Name) >= 0)
                {
                    mbar.TextColor = Color.White;
                    mbar.Enabled = true;
                }
                else if (CSysMess.Dm.InSrc.InSrc2 != 0)
                {
                    string[] strs2 = _srcToInList[CSysMess.Dm.InSrc.InSrc2].Split(',');
                    if (Array.IndexOf(strs2, mbar.Name) >= 0)
                    {
                        mbar.TextColor = Color.White;
                        mbar.Enabled = true;
                    }
                    else
                    {
                        mbar.TextColor = Color.DarkGray;
                        mbar.Enabled = false;
                    }
                }
                else
                {
                    mbar.TextColor = Color.DarkGray;
                    mbar.Enabled = false;
                }
            }

            int i = 0;
            foreach (string item in CSysMess.Dm.OutModeList.Keys)
            {
                // The button lookup relies on InitilFrom having named each button after its key.
                MyBaseButton btn = pnl_Ch.Controls[item] as MyBaseButton;

                if (AppCommon.OutSetDt != null)
                {
                    // A key with no row keeps its old text and does not advance i. For keys Out0,
                    // Out1 and Out2 where only Out1 lacks a row, the labels read "CH1" for Out0
                    // and "CH2" for Out2.
                    var rows = AppCommon.OutSetDt.Select("chn='" + item + "'");
                    if (rows.Length == 0)
                    {
                        continue;
                    }
                    btn.Text = "CH" + (i + 1) + "  " + rows[0]["text"].ToString();
                }
                i++;
            }

            // Editing stays locked only while online, with preset number 4 or below, and without
            // PresetAdmin. For example, preset 3, not admin and online gives locked.
            bool locked = true;
            if (CSysMess.Dm.PstInfo.Current > 4 || CSysMess.PresetAdmin)
                locked = false;
            if (CSysMess.Dm.Online == false)
                locked = false;
            if (!locked)
            {
                lbl_Qx.Visible = false;
            }
            else
            {
                // The label is sized to the form with a 1-pixel margin and brought to the front,
                // so it lies over both panels and takes their mouse input.
                lbl_Qx.Parent = this;
                lbl_Qx.Left = 1;
                lbl_Qx.Top = 1;
                lbl_Qx.Width = this.Width - 2;
                lbl_Qx.Height = this.Height - 2;
                lbl_Qx.Visible = true;
                lbl_Qx.BringToFront();
            }
        }

        private void mbar_ValueChanged(object sender, EventArgs e)
        {
            MixBar mbar = sender as MixBar;
            // The stored gain takes effect in the mix right away. Only the send to the device
            // waits for the timer.
            CSysMess.Dm.MixList[_chn][mbar.Name].Gain = Convert.ToByte(mbar.Value);
            tm_Gain.Channel = mbar.Name;
            tm_Gain.Enabled = true;
        }

        private void tm_Gain_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timer is switched off first, so each start produces a single send. The send
            // carries the whole MixList[_chn], so any changes made while it was pending go out
            // too.
            tm_Gain.Enabled = false;
            byte[] buff = null;
            // "Out3" becomes channel byte 3.
            byte chn = byte.Parse(_chn.Replace("Out", ""));
            AmFunBuild.MixSet(CSysMess.Dm.DevInfo.ProId, chn, CSysMess.Dm.MixList[_chn], true, ref buff);
        }

        /// <summary>
        /// Re-reads the text resource and relabels the existing sliders and buttons, using the same
        /// parsing as the constructor and InitilFrom. Each slider's name must appear in the
        /// product's list.
        /// </summary>
        public void SetLanguage()
        {
            
            _inputTextList.Clear();
            string str = AppCommon.GetText("C0029");
            string[] list = str.Split(';');
            foreach (string text in list)
            {
                string[] strs = text.Split(':');
                ushort key = UInt16.Parse(strs[0]);
                _inputTextList.Add(key, strs[1]);
            }

            string[] textlist = _inputTextList[CSysMess.Dm.DevInfo.ProId].Split('|');
            Dictionary<string, string> inputTexts = new Dictionary<string, string>();
            foreach (string e in textlist)
            {
                string[] strs = e.Split('-');
                inputTexts.Add(strs[0], strs[1]);

            }
            foreach (Control c in pnl.Controls)
            {
                if (!(c is MixBar))
                    continue;
                MixBar mbar = c as MixBar;
                mbar.IText = inputTexts[mbar.Name];
            }

            int i = 0;
            foreach (string item in CSysMess.Dm.OutModeList.Keys)
            {
                MyBaseButton btn = pnl_Ch.Controls[item] as MyBaseButton;
           
                if (AppCommon.OutSetDt != null)
                {
                    var rows = AppCommon.OutSetDt.Select("chn='" + item + "'");
                    if (rows.Length == 0)
                    {
                        continue;
                    }
                    btn.Text = "CH" + (i + 1) + "  " + rows[0]["text"].ToString();
                }
                i++;
            }
        }

        /// <summary>
        /// Every child of pnl_Ch is treated as a button. All are reset to the dark colour, then
        /// only the clicked one is highlighted, and its name becomes the channel.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            MyBaseButton clicked = sender as MyBaseButton;
            foreach (Control c in pnl_Ch.Controls)
            {
                MyBaseButton btn = c as MyBaseButton;
                btn.BaseColor = Color.FromArgb(0, 16, 31);
            }

            clicked.BaseColor = Color.FromArgb(150, 15, 118, 211);

            _chn = clicked.Name;
            RefreshForm();
        }

        /// <summary>
        /// 解决闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and its children together
                // off-screen, which reduces flicker while sliders and buttons redraw.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void Frm005_Load(object sender, EventArgs e)
        {
            // Relabels with the current language on load. The buttons must already exist for their
            // labels to be set.
            SetLanguage();
            
        }

        #region 窗体设计代码
        
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl = new MyPanel();
            this.lbl_Qx = new MyLable();
            this.myLable20 = new MyLable();
            this.pnl_Ch = new MyPanel();
            this.myLable1 = new MyLable();
            this.tm_Gain = new MyTimer();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl.BaseColor = System.Drawing.Color.Transparent;
            this.pnl.Border3DStyle = WinCtls.MyPanel.BorderMode.All;
            this.pnl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl.Controls.Add(this.lbl_Qx);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.GlassAlpha = 100;
            this.pnl.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(70)))), ((int)(((byte)(191)))));
            this.pnl.GlassPosition = 0F;
            this.pnl.Location = new System.Drawing.Point(0, 56);
            this.pnl.MouseWheelScroll = false;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(0);
            this.pnl.Radius = 8;
            this.pnl.ShowGlass = false;
            this.pnl.Size = new System.Drawing.Size(1278, 578);
            this.pnl.TabIndex = 94;

            
            // 
            // lbl_Qx
            // 
            this.lbl_Qx.BackColor = System.Drawing.Color.FromArgb(0, 16, 31);
            this.lbl_Qx.BorderColor = System.Drawing.Color.DarkGray;
            this.lbl_Qx.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.lbl_Qx.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Qx.Location = new System.Drawing.Point(438, 209);
            this.lbl_Qx.Name = "lbl_Qx";
            this.lbl_Qx.Size = new System.Drawing.Size(402, 214);
            this.lbl_Qx.TabIndex = 12;
            this.lbl_Qx.Text = "没有操作权限";
            this.lbl_Qx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Qx.TextStyle = WinCtls.TextStyle.Shadow;

            // 
            // myLable20
            // 
            this.myLable20.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable20.Font = new System.Drawing.Font("Calibri", 8F);
            this.myLable20.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable20.Location = new System.Drawing.Point(0, 55);
            this.myLable20.Name = "myLable20";
            this.myLable20.Size = new System.Drawing.Size(1278, 1);
            this.myLable20.TabIndex = 103;
            this.myLable20.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // pnl_Ch
            // 
            this.pnl_Ch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(16)))), ((int)(((byte)(31)))));
            this.pnl_Ch.BaseColor = System.Drawing.Color.Transparent;
            this.pnl_Ch.Border3DStyle = WinCtls.MyPanel.BorderMode.All;
            this.pnl_Ch.BorderColor = System.Drawing.Color.FromArgb(180,180,180);
            this.pnl_Ch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Ch.GlassAlpha = 50;
            this.pnl_Ch.GlassColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(70)))), ((int)(((byte)(191)))));
            this.pnl_Ch.GlassPosition = 0F;
            this.pnl_Ch.Location = new System.Drawing.Point(0, 1);
            this.pnl_Ch.MouseWheelScroll = true;
            this.pnl_Ch.Name = "pnl_Ch";
            this.pnl_Ch.Padding = new System.Windows.Forms.Padding(0);
            this.pnl_Ch.ShowGlass = false;
            this.pnl_Ch.Size = new System.Drawing.Size(1278, 54);
            this.pnl_Ch.TabIndex = 13;
            
            // 
            // myLable1
            // 
            this.myLable1.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLable1.Location = new System.Drawing.Point(0, 0);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(1278, 1);
            this.myLable1.TabIndex = 95;
            this.myLable1.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // tm_Gain
            // 
            this.tm_Gain.Channel = null;
            this.tm_Gain.EqIndex = 0;
            this.tm_Gain.HlpfType = "0";
            this.tm_Gain.Interval = 150D;
            this.tm_Gain.SynchronizingObject = this;
            this.tm_Gain.Tag = null;
            // 
            // Frm005
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ClientSize = new System.Drawing.Size(1278, 634);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myLable20);
            this.Controls.Add(this.pnl_Ch);
            this.Controls.Add(this.myLable1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm005";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "输入音量";
            this.Load += new System.EventHandler(this.Frm005_Load);
            this.pnl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tm_Gain)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
