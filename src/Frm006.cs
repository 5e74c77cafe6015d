/*
 * A small dialog that edits two device settings: the TimeOn value of RemDelay and the NoiseGate
 * threshold. Load copies both from CSysMess.Dm into the two fields. A delay change is stored at
 * once and sent by AmFunBuild.RemDelaySet when tm_Rem elapses. A threshold change is sent through
 * NoiseGateSet on every change, with no timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;
using DevOpt;

namespace AppClient
{
    public class Frm006 : BaseForm
    {
        #region 窗体变量

        private MyTimer tm_Rem;
        private UpDownText TimeOn;
        private MyLable myLable9;
        private WinCtls.MyBaseButton btn_Close;
        private UpDownText upTxt_Ng;
        private MyLable myLable1;

        private System.ComponentModel.IContainer components = null;
		#endregion


        public Frm006()
        {
            InitializeComponent();

            // Overrides the designer's single decimal place, so both fields show whole numbers.
            TimeOn.Places = 0;
            upTxt_Ng.Places = 0;
        }

        private void Frm006_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        public void RefreshForm()
        {

            TimeOn.Value = CSysMess.Dm.RemDelay.TimeOn;
           
            upTxt_Ng.Value = CSysMess.Dm.NoiseGate.Thd;
        }


        private void rem_ValueChanged(object sender, EventArgs e)
        {
            UpDownText txt = sender as UpDownText;
            // The sender's Name picks the RemDelay field to update. The cast to short drops any
            // fractional part.
            switch (txt.Name)
            {
                case "TimeOff":
                    CSysMess.Dm.RemDelay.TimeOff = (short)(txt.Value);
                    break;
                case "TimeOn":
                    CSysMess.Dm.RemDelay.TimeOn = (short)(txt.Value);
                    break;
            }

            // Starting the timer defers the send. The field value itself is already stored.
            tm_Rem.Channel = "Out";
            tm_Rem.Enabled = true;
        }

        private void tm_Rem_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disabled first so each start sends once. SynchronizingObject is this form, so the
            // send runs on the UI thread with the latest RemDelay.
            tm_Rem.Enabled = false;
            byte[] buff = null;
            AmFunBuild.RemDelaySet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.RemDelay, true, ref buff);
        }

        private void upTxt_Ng_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this field to -120 to -60. Each step sends the whole NoiseGate
            // immediately.
            CSysMess.Dm.NoiseGate.Thd = (short)upTxt_Ng.Value;

            byte[] buff = null;
            AmFunBuild.NoiseGateSet(CSysMess.Dm.DevInfo.ProId, CSysMess.Dm.NoiseGate, true, ref buff);
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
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
            this.tm_Rem = new MyTimer();
            this.TimeOn = new UpDownText();
            this.myLable9 = new MyLable();
            this.btn_Close = new MyBaseButton();
            this.upTxt_Ng = new UpDownText();
            this.myLable1 = new MyLable();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Rem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).BeginInit();
            this.SuspendLayout();
            // 
            // tm_Rem
            // 
            this.tm_Rem.Channel = null;
            this.tm_Rem.EqIndex = 0;
            this.tm_Rem.HlpfType = null;
            this.tm_Rem.Interval = 150D;
            this.tm_Rem.SynchronizingObject = this;
            this.tm_Rem.Tag = null;
            this.tm_Rem.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Rem_Elapsed);
            // 
            // TimeOn
            // 
            this.TimeOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.TimeOn.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.TimeOn.ButtonIncrement = 1F;
            this.TimeOn.DrawBorderImage = false;
            this.TimeOn.DrawImage = false;
            this.TimeOn.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeOn.ForeColor = System.Drawing.Color.DarkGray;
            this.TimeOn.LeftRightKeyIncrement = 1F;
            this.TimeOn.Lines = new string[] {
        "-20.0ms"};
            this.TimeOn.Location = new System.Drawing.Point(135, 90);
            this.TimeOn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TimeOn.MaxValue = 10000F;
            this.TimeOn.MinValue = 0F;
            this.TimeOn.MouseWheelIncrement = 1F;
            this.TimeOn.Name = "TimeOn";
            this.TimeOn.Places = 1;
            this.TimeOn.ReadOnly = false;
            this.TimeOn.ShowDownButton = false;
            this.TimeOn.ShowUpDown = false;
            this.TimeOn.Size = new System.Drawing.Size(118, 24);
            this.TimeOn.TabIndex = 95;
            this.TimeOn.TabStop = false;
            this.TimeOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimeOn.Unit = "ms";
            this.TimeOn.UpDownKeyIncrement = 1F;
            this.TimeOn.Value = -20F;
            this.TimeOn.ValueChanged += new System.EventHandler(this.rem_ValueChanged);
            // 
            // myLable9
            // 
            this.myLable9.AutoSize = true;
            this.myLable9.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable9.Location = new System.Drawing.Point(47, 96);
            this.myLable9.Name = "myLable9";
            this.myLable9.Size = new System.Drawing.Size(53, 12);
            this.myLable9.TabIndex = 94;
            this.myLable9.Text = "开机延时";
            this.myLable9.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Close.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.btn_Close.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_Close.ForeColor = System.Drawing.Color.DarkGray;
            this.btn_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Close.Location = new System.Drawing.Point(111, 144);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = WinCtls.RoundStyle.All;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new System.Drawing.Size(77, 25);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关闭";
            this.btn_Close.TriColor = System.Drawing.Color.White;
            this.btn_Close.TriRight = 4F;
            this.btn_Close.UseVisualStyleBackColor = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // upTxt_Ng
            // 
            this.upTxt_Ng.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.upTxt_Ng.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(35)))));
            this.upTxt_Ng.ButtonIncrement = 1F;
            this.upTxt_Ng.DrawBorderImage = false;
            this.upTxt_Ng.DrawImage = false;
            this.upTxt_Ng.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upTxt_Ng.ForeColor = System.Drawing.Color.DarkGray;
            this.upTxt_Ng.LeftRightKeyIncrement = 1F;
            this.upTxt_Ng.Lines = new string[] {
        "-20.0dB"};
            this.upTxt_Ng.Location = new System.Drawing.Point(135, 44);
            this.upTxt_Ng.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.upTxt_Ng.MaxValue = -60F;
            this.upTxt_Ng.MinValue = -120F;
            this.upTxt_Ng.MouseWheelIncrement = 1F;
            this.upTxt_Ng.Name = "upTxt_Ng";
            this.upTxt_Ng.Places = 1;
            this.upTxt_Ng.ReadOnly = false;
            this.upTxt_Ng.ShowDownButton = false;
            this.upTxt_Ng.ShowUpDown = false;
            this.upTxt_Ng.Size = new System.Drawing.Size(118, 24);
            this.upTxt_Ng.TabIndex = 97;
            this.upTxt_Ng.TabStop = false;
            this.upTxt_Ng.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upTxt_Ng.Unit = "dB";
            this.upTxt_Ng.UpDownKeyIncrement = 1F;
            this.upTxt_Ng.Value = -20F;
            this.upTxt_Ng.ValueChanged += new System.EventHandler(this.upTxt_Ng_ValueChanged);
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLable1.ForeColor = System.Drawing.Color.DarkGray;
            this.myLable1.Location = new System.Drawing.Point(46, 49);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new System.Drawing.Size(55, 14);
            this.myLable1.TabIndex = 96;
            this.myLable1.Text = "输入噪声";
            this.myLable1.TextStyle = WinCtls.TextStyle.Normal;
            // 
            // Frm006
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(39)))), ((int)(((byte)(39)))));
            this.ClientSize = new System.Drawing.Size(299, 181);
            this.Controls.Add(this.upTxt_Ng);
            this.Controls.Add(this.myLable1);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.TimeOn);
            this.Controls.Add(this.myLable9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm006";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级设置";
            this.Load += new System.EventHandler(this.Frm006_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tm_Rem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTxt_Ng)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
