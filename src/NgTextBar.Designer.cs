namespace AppClient
{
    partial class NgTextBar
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NgTextBar));
            this.pLeft = new System.Windows.Forms.PictureBox();
            this.img = new System.Windows.Forms.ImageList(this.components);
            this.pRight = new System.Windows.Forms.PictureBox();
            this.myPanel1 = new WinCtls.MyPanel();
            this.upDowTxt = new UpDownText();
            this.btn_Text = new SelectButton();
            this.pBox = new System.Windows.Forms.PictureBox();
            this.tBar = new WinCtls.MyNewTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRight)).BeginInit();
            this.myPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).BeginInit();
            this.pBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pLeft
            // 
            this.pLeft.Location = new System.Drawing.Point(0, 24);
            this.pLeft.Name = "pLeft";
            this.pLeft.Size = new System.Drawing.Size(45, 169);
            this.pLeft.TabIndex = 11;
            this.pLeft.TabStop = false;
            // 
            // img
            // 
            this.img.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("img.ImageStream")));
            this.img.TransparentColor = System.Drawing.Color.Transparent;
            this.img.Images.SetKeyName(0, "unmutenor.png");
            this.img.Images.SetKeyName(1, "mutenor.png");
            // 
            // pRight
            // 
            this.pRight.BackColor = System.Drawing.Color.Transparent;
            this.pRight.Location = new System.Drawing.Point(66, 24);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(34, 169);
            this.pRight.TabIndex = 18;
            this.pRight.TabStop = false;
            this.pRight.Visible = false;
            this.pRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pRight_Paint);
            // 
            // myPanel1
            // 
            this.myPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("myPanel1.BackgroundImage")));
            this.myPanel1.Border3DStyle = WinCtls.MyPanel.BorderMode.Etched;
            this.myPanel1.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.upDowTxt);
            this.myPanel1.Location = new System.Drawing.Point(23, 203);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new System.Windows.Forms.Padding(0);
            this.myPanel1.Size = new System.Drawing.Size(66, 21);
            this.myPanel1.TabIndex = 16;
            // 
            // upDowTxt
            // 
            this.upDowTxt.BackColor = System.Drawing.Color.FromArgb(105, 116, 142);
            this.upDowTxt.ButtonIncrement = 0.1F;
            this.upDowTxt.DrawImage = false;
            this.upDowTxt.ForeColor = System.Drawing.Color.White;
            this.upDowTxt.LeftRightKeyIncrement = 0.1F;
            this.upDowTxt.Lines = new string[] {
        "0.0dB"};
            this.upDowTxt.Location = new System.Drawing.Point(6, 5);
            this.upDowTxt.MaxValue = 0F;
            this.upDowTxt.MinValue = -60F;
            this.upDowTxt.MouseWheelIncrement = 0.1F;
            this.upDowTxt.Name = "upDowTxt";
            this.upDowTxt.Places = 1;
            this.upDowTxt.ReadOnly = false;
            this.upDowTxt.ShowBorder = false;
            this.upDowTxt.ShowDownButton = false;
            this.upDowTxt.ShowUpDown = false;
            this.upDowTxt.Size = new System.Drawing.Size(55, 14);
            this.upDowTxt.TabIndex = 7;
            this.upDowTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.upDowTxt.Unit = "dB";
            this.upDowTxt.UpDownKeyIncrement = 0.1F;
            this.upDowTxt.Value = 0F;
            // 
            // btn_Text
            // 
            this.btn_Text.BackColor = System.Drawing.Color.Transparent;
            this.btn_Text.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btn_Text.DisEnableImage = null;
            this.btn_Text.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Text.FontColor = System.Drawing.Color.White;
            this.btn_Text.IsEnabled = true;
            this.btn_Text.Location = new System.Drawing.Point(14, 2);
            this.btn_Text.Name = "btn_Text";
            this.btn_Text.NormalHoverImage = null;
            this.btn_Text.NormalImage = null;
            this.btn_Text.Selected = false;
            this.btn_Text.SelectedImage = null;
            this.btn_Text.SelectHoverImage = null;
            this.btn_Text.Size = new System.Drawing.Size(82, 21);
            this.btn_Text.TabIndex = 17;
            this.btn_Text.TabStop = false;
            this.btn_Text.Text = "总音量";
            this.btn_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_Text.ToolTipText = null;
            // 
            // pBox
            // 
            this.pBox.BackColor = System.Drawing.Color.Transparent;
            this.pBox.Controls.Add(this.tBar);
            this.pBox.Image = ((System.Drawing.Image)(resources.GetObject("pBox.Image")));
            this.pBox.Location = new System.Drawing.Point(46, 25);
            this.pBox.Name = "pBox";
            this.pBox.Size = new System.Drawing.Size(18, 170);
            this.pBox.TabIndex = 25;
            this.pBox.TabStop = false;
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
            this.tBar.IndentHeight = 0;
            this.tBar.IndentWidth = 0;
            this.tBar.Location = new System.Drawing.Point(0, 1);
            this.tBar.Maximum = 1500;
            this.tBar.Minimum = -4000;
            this.tBar.Name = "tBar";
            this.tBar.NormalImage = ((System.Drawing.Image)(resources.GetObject("tBar.NormalImage")));
            this.tBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tBar.pressedImage = ((System.Drawing.Image)(resources.GetObject("tBar.pressedImage")));
            this.tBar.Size = new System.Drawing.Size(18, 168);
            this.tBar.SmallTickFrequency = 150;
            this.tBar.SmallTickWidth = 5;
            this.tBar.TabIndex = 19;
            this.tBar.TabStop = false;
            this.tBar.TickColor = System.Drawing.Color.White;
            this.tBar.TickFrequency = 600;
            this.tBar.TickMultiple = 100;
            this.tBar.TrackBarColor = System.Drawing.Color.FromArgb(9, 175, 239);
            this.tBar.TrackBorder = System.Drawing.Color.FromArgb(109, 109, 109);
            this.tBar.TrackerColor = System.Drawing.Color.FromArgb(24, 130, 198);
            this.tBar.TrackerImage = true;
            this.tBar.TrackerSize = new System.Drawing.Size(22, 18);
            this.tBar.TrackInnerBorder = System.Drawing.Color.FromArgb(200, 250, 250, 250);
            this.tBar.TrackLineColor = System.Drawing.Color.FromArgb(90, 93, 90);
            this.tBar.TrackLineHeight = 6;
            this.tBar.Value = 0;
            // 
            // NgTextBar
            // 
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.pBox);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.btn_Text);
            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.pLeft);
            this.Size = new System.Drawing.Size(111, 235);
            ((System.ComponentModel.ISupportInitialize)(this.pLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRight)).EndInit();
            this.myPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Text)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBox)).EndInit();
            this.pBox.ResumeLayout(false);
            this.pBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private UpDownText upDowTxt;
        private System.Windows.Forms.PictureBox pLeft;
        private System.Windows.Forms.ImageList img;
        private WinCtls.MyPanel myPanel1;
        private SelectButton btn_Text;
        private System.Windows.Forms.PictureBox pRight;
        private System.Windows.Forms.PictureBox pBox;
        private WinCtls.MyNewTrackBar tBar;
    }
}
