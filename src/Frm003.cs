/*
 * Displays the high-pass and low-pass cut-off frequencies of one output channel as four stacked
 * labels, with a caption above each value. Setting Chn stores the channel key and at once re-reads
 * both values from the HpList and LpList tables of CSysMess.Dm. InitilFrom only resets the key to
 * "Out0" without repainting, so a RefreshForm call must follow it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// Shows the high-pass and low-pass frequencies of the current output channel.
    /// </summary>
    public class Frm003 : BaseForm, IForm
    {
        private MyLable lbl_Hp;
        private MyLable lbl_HpFc;
        private MyLable lbl_Lp;
        private MyLable lbl_LpFc;

        private string _chn = "Out0";

        public Frm003()
        {
            InitializeComponent();
        }

        public string Chn
        {
            get { return _chn; }
            set { _chn = value; RefreshForm(); }
        }

        public void InitilFrom()
        {
            _chn = "Out0";
        }

        public void RefreshForm()
        {
            RefreshFc();
        }

        /// <summary>
        /// Re-reads both frequencies of the channel from CSysMess.Dm.
        /// </summary>
        public void RefreshFc()
        {
            // Each value is Fc followed by " Hz", so an Fc of 120 shows "120 Hz" in place of the
            // placeholder text set in InitializeComponent.
            lbl_HpFc.Text = CSysMess.Dm.HpList[_chn].Fc + " Hz";
            lbl_LpFc.Text = CSysMess.Dm.LpList[_chn].Fc + " Hz";
        }

        private MyLable NewLable(string name, string text, int top, float size)
        {
            MyLable lbl = new MyLable();
            lbl.Name = name;
            lbl.Text = text;
            lbl.Font = new Font("Calibri", size, FontStyle.Bold);
            lbl.ForeColor = Color.DarkGray;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.TextStyle = TextStyle.Normal;
            // Every label spans the form's full 217-pixel width, and each caption sits 40 pixels
            // above its value.
            lbl.SetBounds(0, top, 217, 40);
            this.Controls.Add(lbl);
            return lbl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lbl_Hp = NewLable("lbl_Hp", "High-pass", 80, 12F);
            this.lbl_HpFc = NewLable("lbl_HpFc", "20 Hz", 120, 18F);
            this.lbl_Lp = NewLable("lbl_Lp", "Low-pass", 220, 12F);
            this.lbl_LpFc = NewLable("lbl_LpFc", "20000 Hz", 260, 18F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 16, 31);
            this.ClientSize = new Size(217, 414);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm003";
            this.Text = "Frm003";
            this.ResumeLayout(false);
        }
    }
}
