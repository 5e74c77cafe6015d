/*
 * Shows a themed message box. The constructor first looks up the title and message in
 * DevOpt.CSysMess.TextDt for the current language. It then chooses which of the three buttons to
 * show, spaces them evenly across the bottom panel and picks an icon from the image list. Each
 * button handler stores a DialogResult and closes the form, so the user's choice is left in
 * DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AppClient
{
	public class FrmMessBox : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.PictureBox pbImage;
        private WinCtls.MyBaseButton btnNo;
        private WinCtls.MyBaseButton btnYes;
        private WinCtls.MyBaseButton btnCancel;
        private System.Windows.Forms.Label txt_Message;
        private System.Windows.Forms.ImageList img;
        private WinCtls.MyPanel myPanel1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmMessBox(string text, string title, MessageBoxButtons button, MessageBoxIcon icon)
		{

			InitializeComponent();

            AppCommon.InitilSystemSet(this);

            // Shared filter prefix; each lookup below adds its own cname condition.
            string strFind = " frm='FrmMessBox' and ctype='MessageBox' and texttype=2 and langid='" + DevOpt.CSysMess.SysLang + "'";
            System.Data.DataRow[] rows = DevOpt.CSysMess.TextDt.Select(strFind + " and cname='" + EscapeFilter(title) + "'");
            // The title changes only on a match, so otherwise the designer's "Tips" stays.
            if (rows.Length > 0)
                this.Text = rows[0]["ctext"].ToString();
            rows = DevOpt.CSysMess.TextDt.Select(strFind + " and cname='" + EscapeFilter(text) + "'");
            // Unmatched messages are shown exactly as passed in.
            if (rows.Length == 0)
            {
                txt_Message.Text = text;
            }
            else
            {
                txt_Message.Text = rows[0]["ctext"].ToString();
            }

            int gap = 15;
            if (button == MessageBoxButtons.OK)
            {
                this.btnYes.Visible = true;
                this.btnNo.Visible = false;
                this.btnCancel.Visible = false;
                this.btnYes.Left = (this.pnlBottom.Width - this.btnYes.Width) / 2;
                this.btnYes.Text = AppCommon.GetText("C0058");
            }
            else if (button == MessageBoxButtons.YesNoCancel)
            {
                this.btnYes.Visible = true;
                this.btnNo.Visible = true;
                this.btnCancel.Visible = true;
                // With panel width 394, button width 75 and gap 15, Yes starts at (394-225-30)/2 =
                // 69, No at 159 and Cancel at 249.
                this.btnYes.Left = (pnlBottom.Width - btnYes.Width * 3 - gap * 2) / 2;
                this.btnNo.Left = this.btnYes.Right + gap;
                this.btnCancel.Left = this.btnNo.Right + gap;
                this.btnYes.Text = AppCommon.GetText("C0059");
                this.btnNo.Text = AppCommon.GetText("C0060");
                this.btnCancel.Text = AppCommon.GetText("C0061");
            }
            else
            {
                // Every other button set, such as OKCancel or RetryCancel, lands here and shows
                // the Yes and No buttons, which return Yes and No. Yes starts at (394-150-15)/2 =
                // 114 by integer division.
                this.btnYes.Visible = true;
                this.btnNo.Visible = true;
                this.btnCancel.Visible = false;
                this.btnYes.Left = (this.pnlBottom.Width - this.btnYes.Width * 2 - gap) / 2;
                this.btnNo.Left = this.btnYes.Right + gap;
                this.btnYes.Text = AppCommon.GetText("C0059");
                this.btnNo.Text = AppCommon.GetText("C0060");
            }

            // Asterisk shares its value with Information, and Exclamation with Warning. The keys
            // must match the names given by SetKeyName in InitializeComponent. Any other icon
            // leaves the picture box empty.
            if (icon == MessageBoxIcon.Asterisk)
            {
                this.pbImage.Image = this.img.Images["Information.png"];
            }
            else if (icon == MessageBoxIcon.Exclamation)
            {
                this.pbImage.Image = this.img.Images["Warning.png"];
            }
            else if (icon == MessageBoxIcon.Question)
            {
                this.pbImage.Image = this.img.Images["Question.png"];
            }
        }

        private static string EscapeFilter(string value)
        {
            // Doubles single quotes so the value stays inside the quoted literal of the DataTable
            // filter, e.g. don't becomes don''t.
            return value == null ? null : value.Replace("'", "''");
        }

		private void btnYes_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Yes;
			Close();
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
            DialogResult = DialogResult.No;
            Close();
		}

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

		private void FrmMessBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape is treated as No, even when only the single OK button is shown.
			if (e.KeyCode==Keys.Escape)
			{
				btnNo_Click(sender,new EventArgs());
			}
		}

		private void FrmMessBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape)
			{
				// Same Escape handling on key down, so the form closes with No at the first key
				// event.
				btnNo_Click(sender,new EventArgs());
			}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the image list created in InitializeComponent, so disposing it
				// releases those images.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessBox));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new WinCtls.MyBaseButton();
            this.btnYes = new WinCtls.MyBaseButton();
            this.btnNo = new WinCtls.MyBaseButton();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.txt_Message = new System.Windows.Forms.Label();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.myPanel1 = new WinCtls.MyPanel();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.myPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnYes);
            this.pnlBottom.Controls.Add(this.btnNo);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 99);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(394, 46);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnCancel.ForeColor = System.Drawing.Color.DarkGray;
            this.btnCancel.InnerBorderColor = System.Drawing.Color.FromArgb(83,87,93);
            this.btnCancel.Location = new System.Drawing.Point(249, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Par = null;
            this.btnCancel.Radius = 2;
            this.btnCancel.ShowNice = true;
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TriColor = System.Drawing.Color.White;
            this.btnCancel.TriRight = 4f;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnYes.BaseColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnYes.ForeColor = System.Drawing.Color.DarkGray;
            this.btnYes.InnerBorderColor = System.Drawing.Color.FromArgb(83,87,93);
            this.btnYes.Location = new System.Drawing.Point(71, 9);
            this.btnYes.Name = "btnYes";
            this.btnYes.Par = null;
            this.btnYes.Radius = 2;
            this.btnYes.ShowNice = true;
            this.btnYes.Size = new System.Drawing.Size(75, 25);
            this.btnYes.TabIndex = 0;
            this.btnYes.Text = "Yes";
            this.btnYes.TriColor = System.Drawing.Color.White;
            this.btnYes.TriRight = 4f;
            this.btnYes.UseVisualStyleBackColor = false;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnNo.BaseColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnNo.ForeColor = System.Drawing.Color.DarkGray;
            this.btnNo.InnerBorderColor = System.Drawing.Color.FromArgb(83,87,93);
            this.btnNo.Location = new System.Drawing.Point(160, 9);
            this.btnNo.Name = "btnNo";
            this.btnNo.Par = null;
            this.btnNo.Radius = 2;
            this.btnNo.ShowNice = true;
            this.btnNo.Size = new System.Drawing.Size(75, 25);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "No";
            this.btnNo.TriColor = System.Drawing.Color.White;
            this.btnNo.TriRight = 4f;
            this.btnNo.UseVisualStyleBackColor = false;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // pbImage
            // 
            this.pbImage.Location = new System.Drawing.Point(12, 17);
            this.pbImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(50, 50);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            // 
            // txt_Message
            // 
            this.txt_Message.ForeColor = System.Drawing.Color.DarkGray;
            this.txt_Message.Location = new System.Drawing.Point(78, 17);
            this.txt_Message.Name = "txt_Message";
            this.txt_Message.Size = new System.Drawing.Size(277, 50);
            this.txt_Message.TabIndex = 1;
            this.txt_Message.Text = "label1";
            this.txt_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "Information.png");
            this.img.Images.SetKeyName(1, "Question.png");
            this.img.Images.SetKeyName(2, "Warning.png");
            // 
            // myPanel1
            // 
            this.myPanel1.BackColor = System.Drawing.Color.FromArgb(0 ,16, 31);
            this.myPanel1.BaseColor = System.Drawing.Color.Transparent;
            this.myPanel1.Border3DStyle = (WinCtls.MyPanel.BorderMode)7;
            this.myPanel1.BorderColor = System.Drawing.Color.Gray;
            this.myPanel1.Controls.Add(this.txt_Message);
            this.myPanel1.Controls.Add(this.pbImage);
            this.myPanel1.GlassColor = System.Drawing.Color.FromArgb(51 ,161, 224);
            this.myPanel1.GlassPosition = 0f;
            this.myPanel1.Location = new System.Drawing.Point(12, 9);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.RoundStyle = WinCtls.RoundStyle.All;
            this.myPanel1.ShowGlass = false;
            this.myPanel1.Size = new System.Drawing.Size(370, 84);
            this.myPanel1.TabIndex = 3;
            // 
            // FrmMessBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(0,16,31);
            this.ClientSize = new System.Drawing.Size(394, 145);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMessBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tips";
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMessBox_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMessBox_KeyUp);
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.myPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
