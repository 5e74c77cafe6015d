/*
 * Builds the main window: a 40-pixel command bar docked at the top, with three child screens
 * hosted below it as non-top-level forms. The constructor fills the channel list from the EQ table
 * keys, then registers, initialises and shows each screen, refreshes them, lays them out, and only
 * then attaches the channel handler. OnResize recomputes the shared scale factors AppCommon.NewX
 * and NewY, which LayoutScreens reads. Choosing a channel passes its key to the EQ and crossover
 * screens, and the EQ commands do nothing while Locked holds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinCtls;
using DevOpt;

namespace AppClient
{
    /// <summary>
    /// The main window: it hosts the EQ screen (Frm002), the crossover frequencies (Frm003) and
    /// the mix screen (Frm005), with a channel selector and the EQ commands above them.
    /// </summary>
    public class FrmMain : BaseForm
    {
        private MyPanel pnl_Top;
        private ComboBox cbo_Chn;
        private MyBaseButton btn_Reset;
        private MyBaseButton btn_Bypass;
        private MyBaseButton btn_Mode;
        private MyBaseButton btn_Adv;
        private MyBaseButton btn_Lang;

        private Frm002 frm002 = new Frm002();
        private Frm003 frm003 = new Frm003();
        private Frm005 frm005 = new Frm005();

        /// <summary>
        /// The design size of the client area; resizing scales the screens against it.
        /// </summary>
        private static readonly Size DesignSize = new Size(1278, 1088);

        private bool _geq = false;

        public FrmMain()
        {
            InitializeComponent();
            foreach (string chn in CSysMess.Dm.EqList.Keys)
                cbo_Chn.Items.Add("CH " + (int.Parse(chn.Replace("Out", "")) + 1));
            foreach (Form frm in new Form[] { frm002, frm003, frm005 })
            {
                // TopLevel must be false before the form is added to Controls, because WinForms
                // refuses to add a top-level control.
                frm.TopLevel = false;
                // Frm005 asks to be centred on the screen; hosted screens sit where LayoutScreens puts them.
                frm.StartPosition = FormStartPosition.Manual;
                AppCommon.OpenForm[frm.Name] = frm;
                this.Controls.Add(frm);
                // Frm005 lays out its channel buttons in InitilFrom, which its Load needs.
                ((IForm)frm).InitilFrom();
                frm.Show();
            }
            frm002.SetLanguage();
            frm002.RefreshForm();
            frm003.RefreshForm();
            frm005.RefreshForm();
            LayoutScreens();
            // Selecting index 0 before the handler is attached keeps this first selection from
            // setting Chn on the screens. An empty EqList makes this line throw.
            cbo_Chn.SelectedIndex = 0;
            cbo_Chn.SelectedIndexChanged += new EventHandler(cbo_Chn_SelectedIndexChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Text += CSysMess.Dm.Online ? " - online" : " - offline";
        }

        /// <summary>
        /// Places the three screens below the command bar, scaled by NewX and NewY.
        /// </summary>
        private void LayoutScreens()
        {
            // At scale 1 the screens tile the design size exactly: 1061 + 217 = 1278 wide, and 40
            // + 414 + 634 = 1088 high. Frm003 and Frm005 are placed from frm002's Right and
            // Bottom, so frm002 must be placed first.
            float x = AppCommon.NewX, y = AppCommon.NewY;
            frm002.SetBounds(0, 40, (int)(1061 * x), (int)(414 * y));
            frm003.SetBounds(frm002.Right, 40, (int)(217 * x), (int)(414 * y));
            frm005.SetBounds(0, frm002.Bottom, (int)(1278 * x), (int)(634 * y));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A minimized window reports a zero client size, which would give a scale of 0 in X
            // and a negative scale in Y.
            if (this.WindowState == FormWindowState.Minimized) return;
            AppCommon.NewX = (float)this.ClientSize.Width / DesignSize.Width;
            // The command bar keeps its 40 pixels, so it is left out of both heights: a 584-pixel
            // client gives (584 - 40) / 1048 ≈ 0.52.
            AppCommon.NewY = (float)(this.ClientSize.Height - 40) / (DesignSize.Height - 40);
            LayoutScreens();
            frm002.SetControl();
        }

        private void cbo_Chn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string chn = "Out" + cbo_Chn.SelectedIndex;
            frm002.Chn = chn;
            frm003.Chn = chn;
        }

        /// <summary>
        /// True while the EQ screen shows its "no permission" overlay (the condition of
        /// Frm002.RefreshForm): the EQ commands of the command bar then change nothing.
        /// </summary>
        private static bool Locked
        {
            // The commands are unlocked when the preset index is above 4, when preset admin rights
            // are held, or whenever the device is offline. An online device on preset 3 without
            // admin rights is locked.
            get { return !(CSysMess.Dm.PstInfo.Current > 4 || CSysMess.PresetAdmin || !CSysMess.Dm.Online); }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (Locked) return;
            using (FrmMessBox box = new FrmMessBox("Reset the EQ of this channel?", "Tips", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (box.ShowDialog(this) == DialogResult.Yes) frm002.ResetEq();
            }
        }

        private void btn_Bypass_Click(object sender, EventArgs e)
        {
            if (Locked) return;
            // Bypasses every band, or frees them all when every band is bypassed already.
            bool all = CSysMess.Dm.EqList[frm002.Chn].Values.All(b => b.Bypass != 0);
            frm002.BypassEq(!all);
        }

        private void btn_Mode_Click(object sender, EventArgs e)
        {
            if (Locked) return;
            _geq = !_geq;
            frm002.SetEqMode(_geq);
            btn_Mode.Text = _geq ? "PEQ" : "GEQ";
        }

        private void btn_Adv_Click(object sender, EventArgs e)
        {
            using (Frm006 frm = new Frm006()) frm.ShowDialog(this);
        }

        private void btn_Lang_Click(object sender, EventArgs e)
        {
            using (FrmLanguageSet frm = new FrmLanguageSet(this)) frm.ShowDialog(this);
        }

        private MyBaseButton NewButton(string name, string text, int left, EventHandler click)
        {
            MyBaseButton btn = new MyBaseButton();
            btn.Name = name;
            btn.Text = text;
            btn.BaseColor = Color.FromArgb(0, 16, 31);
            btn.ForeColor = Color.DarkGray;
            btn.RoundStyle = RoundStyle.All;
            btn.Radius = 2;
            btn.ShowNice = true;
            btn.SetBounds(left, 7, 110, 26);
            btn.Click += click;
            this.pnl_Top.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.pnl_Top = new MyPanel();
            this.cbo_Chn = new ComboBox();
            this.SuspendLayout();
            this.pnl_Top.BackColor = Color.FromArgb(0, 16, 31);
            this.pnl_Top.BaseColor = Color.Transparent;
            this.pnl_Top.BorderColor = Color.FromArgb(180, 180, 180);
            this.pnl_Top.Dock = DockStyle.Top;
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new Size(1278, 40);
            this.cbo_Chn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_Chn.Name = "cbo_Chn";
            this.cbo_Chn.SetBounds(10, 9, 90, 24);
            this.pnl_Top.Controls.Add(this.cbo_Chn);
            this.btn_Reset = NewButton("btn_Reset", "Reset EQ", 120, btn_Reset_Click);
            this.btn_Bypass = NewButton("btn_Bypass", "Bypass EQ", 240, btn_Bypass_Click);
            this.btn_Mode = NewButton("btn_Mode", "GEQ", 360, btn_Mode_Click);
            this.btn_Adv = NewButton("btn_Adv", "Advanced", 480, btn_Adv_Click);
            this.btn_Lang = NewButton("btn_Lang", "Language", 600, btn_Lang_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0, 16, 31);
            this.ClientSize = DesignSize;
            this.Controls.Add(this.pnl_Top);
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AppClient";
            this.ResumeLayout(false);
        }
    }
}
