/*
 * Edits the equalizer of one output channel at a time and keeps the device, a shared model and the
 * screen in step. The model lives in CSysMess.Dm: EqList, HpList and LpList are keyed by channel
 * names of the form "Out" plus a number, and that number is parsed back out wherever a channel
 * index or device byte is needed. Edits come from the sliders in pnl_Eqc or from dragging points
 * on the curve Eq. Each edit writes the model, redraws, copies the result to the channel returned
 * by AppCommon.FindOtherChannel, and sends it through AmFunBuild, either at once or when tm_Send
 * or tmHlp fires. InitilFrom must run before Chn is set or RefreshForm is called, because it fills
 * hltpCodeList and creates the channel buttons that RefreshHlp and SetFilterList read.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms; 
using System.Runtime.InteropServices;
using DevOpt;
using WinCtls;
namespace AppClient
{
    public partial class Frm002 : BaseForm, IForm, ILangForm
    {
        /// <summary>
        /// Attaches the two timer handlers in code after InitializeComponent. If a logo.png sits in
        /// the startup folder, it becomes the curve's background. The file is drawn into a new
        /// Bitmap and the loaded Image is disposed, because Image.FromFile keeps the file locked
        /// until disposal. Any load error is caught and the curve is left with no background image.
        /// </summary>
        public Frm002()
        {
            InitializeComponent();

            tm_Send.Elapsed += new System.Timers.ElapsedEventHandler(tm_Send_Elapsed);
            tmHlp.Elapsed += new System.Timers.ElapsedEventHandler(tmHlp_Elapsed);
            try
            {
                string img = Application.StartupPath + @"\logo.png";
                // Returning early skips only the logo, since nothing else in the constructor
                // follows this block.
                if (!File.Exists(img))
                    return;
                Image imgSource = Image.FromFile(img);
                Bitmap bm = new Bitmap(imgSource);
                imgSource.Dispose();
                Eq.BackgroundImage = bm;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The _chn.
        /// </summary>
        private string _chn = "Out0";

        /// <summary>
        /// Gets or sets Chn.
        /// </summary>
        public string Chn
        {
            get
            {
                return _chn;
            }
            // Assigning a channel reloads all bands, filters and overlays through RefreshForm. The
            // value must therefore be a key in EqList, HpList and LpList, and also the Name of a
            // button made by InilitEqSelect.
            set
            {
                _chn = value;

                this.RefreshForm();
            }
        }

        /// <summary>
        /// The _chn name.
        /// </summary>
        private string _chnName = "CH 1";

        /// <summary>
        /// The _eq bypass.
        /// </summary>
        private bool _eqBypass= true;
        /// <summary>
        /// The hltp list.
        /// </summary>
        private List<string> hltpList = new List<string>();

        /// <summary>
        /// The bw list.
        /// </summary>
        private List<string> bwList = new List<string>();

        /// <summary>
        /// The lw list.
        /// </summary>
        private List<string> lwList = new List<string>();

        /// <summary>
        /// The bs list.
        /// </summary>
        private List<string> bsList = new List<string>();

        /// <summary>
        /// The hex codes of the filters in hltpList, by the same index.
        /// </summary>
        private List<string> hltpCodeList = new List<string>();

        /// <summary>
        /// The _filter list.
        /// </summary>
        private List<string> _filterList = new List<string>();

        /// <summary>
        /// The initil from.
        /// </summary>
        public void InitilFrom()
        {
            // Clears the overlay selection and the curve's overlay tables first, so reloading for
            // another device starts with no other channel drawn.
            _filterList.Clear();

            Eq.ColorList.Clear();
            Eq.PeqList.Clear();
            Eq.HLpList.Clear();

            // The field is set directly rather than through Chn, so RefreshForm does not run while
            // the lists are still being rebuilt.
            _chn = "Out0";

            this.hltpList.Clear();
            this.bwList.Clear();
            this.lwList.Clear();
            this.bsList.Clear();

            // Reads the device table row for the current product id. If there is no row, the
            // method returns with every list empty and no sliders or buttons rebuilt.
            DataRow[] rows = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (rows.Length == 0) return;

            // The typelist cell is split on '|' after newlines are removed. Part 0 lists filter
            // names separated by commas, and part 1 lists their hex codes in the same order. For
            // example, "ButterWorth_A,Bessel_B|0C,0D" gives the names ["ButterWorth_A","Bessel_B"]
            // and the codes ["0C","0D"].
            var typelist = rows[0]["typelist"].ToString().Replace("\n", "").Split('|');

            var filterNames = typelist[0].Split(',');

            this.hltpList = filterNames.ToList();
            this.hltpCodeList = typelist[1].Split(',').ToList();

            // Each name is split on '_', and only the text after the first '_' is kept in bwList,
            // bsList or lwList, chosen by the family before it. Names from any other family are
            // kept only in hltpList.
            foreach (var item in filterNames)
            {
                var types = item.Split('_');
                if (types[0].Equals("ButterWorth"))
                {
                    this.bwList.Add(types[1]);
                }
                else if (types[0].Equals("Bessel"))
                {
                    this.bsList.Add(types[1]);
                }
                else if (types[0].Equals("Linkwitz"))
                {
                    this.lwList.Add(types[1]);
                }
            }
            //初始化EQ控件
            this.InilitEqControl();
            // Sliders are built first and the channel buttons second. The loop below then gives
            // every channel counted in HpList one overlay colour, taken by index from the 16-entry
            // colorlist.
            this.InilitEqSelect();
            // _chn was reset to "Out0" above, so index is 0 here and channel 0's colour also
            // becomes the main curve colour.
            int index = int.Parse(_chn.Replace("Out", ""));
            for (int i = 0; i <= CSysMess.Dm.HpList.Keys.Count - 1; i++)
            {
                if (index == i)
                {
                    Eq.MainCurveColor = colorlist[i];
                }
                Eq.ColorList.Add(i, colorlist[i]);
            }
        }

        /// <summary>
        /// The InilitEqControl.
        /// </summary>
        private void InilitEqControl()
        {
            // Returns early when the slider count already equals the current channel's band count.
            // In that case the existing sliders, and whatever handlers they carry, are left in
            // place.
            if (CSysMess.Dm.EqList[_chn].Keys.Count == pnl_Eqc.Controls.Count) return;
            pnl_Eqc.Controls.Clear();

            // PeqCount is also the divisor for space and margin below, so a channel with zero
            // bands would divide by zero.
            Eq.PeqCount = CSysMess.Dm.EqList[_chn].Keys.Count;


            // space is the free space per slider and margin is half the leftover pixels, which
            // centres the row. For example, width 1028 with 8 bands gives 1028-256=772, so
            // space=96 and margin=2. Slider 0 sits at x=50 and slider 1 at x=178.
            int space = (pnl_Eqc.Width - Eq.PeqCount * 32) / Eq.PeqCount;
            int margin = ((pnl_Eqc.Width - Eq.PeqCount * 32) % Eq.PeqCount) / 2;

            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                EqControl eqc = new EqControl();
                eqc.Name = "eqc_" + i.ToString();
                // Only the first slider starts out active. The click and focus handlers move the
                // active mark later.
                eqc.Activity = i == 0;
                eqc.DefaultValue = 0;
                eqc.Fc = 20000;
                eqc.IndexText = (i + 1).ToString();
                eqc.LeftRightKeyIncrement = 0.2f;
                // The width of 32 must match the 32 used in the space and margin arithmetic above,
                // or the row will no longer be centred.
                eqc.Size = new System.Drawing.Size(32, 164);
                eqc.Location = new Point(margin + space / 2 + (space + eqc.Width) * i, 5);
                eqc.MaxValue = 15;
                eqc.MinValue = -15;
                eqc.MouseWheelIncrement = 0.2f;
                eqc.Peq = true;
                eqc.TextFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                eqc.UpDownKeyIncrement = 0.1f;
                eqc.ValueType = EqControl.ChangeType.Gain;
                // Every handler finds its band by parsing the number after "eqc_" in the sender's
                // Name, so the name set above must keep that form.
                eqc.GotFocus += new EventHandler(eqc_GotFocus);
                eqc.ValueChanged += new EventHandler(eqc_ValueChanged);
                eqc.MouseDown += new MouseEventHandler(eqc_MouseDown);
                eqc.BarMouseUp += new MouseEventHandler(eqc_BarMouseUp);
                eqc.BypassButtonClick += new EventHandler(eqc_BypassButtonClick);
                pnl_Eqc.Controls.Add(eqc);
            }

        }

        /// <summary>
        /// The InilitEqSelect.
        /// </summary>
        private void InilitEqSelect()
        {
            // Rows are 11 px high, or 13 px when there are fewer than 16 channels. gap spreads all
            // rows over 212 px.
            int h = 11;
            // Both panels are emptied first, so calling this method again replaces the buttons and
            // labels instead of adding more.
            this.pnl_Btn.Controls.Clear();
            this.pnl_Lable.Controls.Clear();

            if (CSysMess.Dm.EqList.Keys.Count < 16) h = 13;

            int rowsHeight = 212;
            // For example, 8 channels give h=13 and gap=(212-104)/7=15, so each row starts 28 px
            // below the previous one. With a single channel the divisor is 0 and this line throws.
            int gap = (rowsHeight - CSysMess.Dm.EqList.Keys.Count * h) / (CSysMess.Dm.EqList.Keys.Count - 1);
            // Rows start at the curve's TableTop, which is 6 in the designer, so the first button
            // lines up with the top of the plot grid.
            int top = (int)Eq.TableTop;
            for (int i = 0; i < CSysMess.Dm.EqList.Keys.Count; i++)
            {
                MyBaseButton rd = new MyBaseButton();
                rd.Size = new Size(13, h);
                rd.BackColor = Color.Transparent;
                rd.BaseColor = Color.FromArgb(0, 16, 31);
                rd.Location = new Point(0, top + (gap + h) * i);
                // The button Name is the channel key itself. out_Click and SetFilterList compare
                // it with _chn and with the entries in _filterList.
                rd.Name = "Out" + i.ToString();
                rd.RoundStyle = RoundStyle.TopLeftAndBottomLeft;
                rd.ShowNice = true;
                rd.TabStop = false;
                rd.Click += new EventHandler(out_Click);
                // The Tag records the unscaled geometry and font size as "w:h:left:top:size"
                // before any scaling is applied. The lines below then multiply by NewX and NewY
                // and truncate. For example, a 13x13 button at top 34 with NewX=1.5 and NewY=1.2
                // becomes 19 wide, 15 high, with top 40.
                rd.Tag = rd.Width.ToString() + ":" + rd.Height.ToString() + ":" + rd.Left.ToString() + ":" + rd.Top.ToString() + ":" + rd.Font.Size.ToString();
                AppCommon.SetTag(rd);
                rd.Width = (int)(rd.Width * AppCommon.NewX);
                rd.Height = (int)(rd.Height * AppCommon.NewY);
                rd.Left = (int)(rd.Left * AppCommon.NewX);
                rd.Top = (int)(rd.Top * AppCommon.NewY);
                AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, rd);
                this.pnl_Btn.Controls.Add(rd);
                MyLable lbl = new MyLable();
                lbl.AutoSize = true;
                lbl.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                lbl.ForeColor = Color.DarkGray;
                // The label sits one pixel above its button row, in the neighbouring pnl_Lable.
                lbl.Location = new Point(0, top + (gap + h) * i - 1);
                lbl.Name = "lbl_Out" + i.ToString();
                lbl.Text = "CH" + (i + 1).ToString("00");
                lbl.TextStyle = TextStyle.Normal;
                // The label is coloured like that channel's overlay curve, which replaces the
                // DarkGray set just above.
                lbl.ForeColor = colorlist[i];
                // The font is set a second time, scaled by NewY, and this scaled size is the one
                // the Tag below records.
                lbl.Font = new Font("Arial", 8F * AppCommon.NewY, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.pnl_Lable.Controls.Add(lbl);
                lbl.Tag = lbl.Width.ToString() + ":" + lbl.Height.ToString() + ":" + lbl.Left.ToString() + ":" + lbl.Top.ToString() + ":" + lbl.Font.Size.ToString();
                AppCommon.SetTag(lbl);
                lbl.Width = (int)(lbl.Width * AppCommon.NewX);
                lbl.Height = (int)(lbl.Height * AppCommon.NewY); lbl.Left = (int)(lbl.Left * AppCommon.NewX);
                lbl.Top = (int)(lbl.Top * AppCommon.NewY);
                AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, lbl);
            }
        }

        /// <summary>
        /// The refresh form.
        /// </summary>
        public void RefreshForm()
        {
            // Redraws the bands and filters, then decides whether to show lbl_Qx. It is hidden
            // when the preset Current is above 4, when CSysMess.PresetAdmin is set, or when the
            // device is offline. In every other case it is shown over the editor.
            this.RefreshEq();
            this.RefreshHlp();
            if (CSysMess.Dm.PstInfo.Current > 4 || CSysMess.PresetAdmin || !CSysMess.Dm.Online)
            {
                lbl_Qx.Visible = false;
            }
            else
            {
                // The label is moved from pnl_EqF onto the form and given the full form height.
                // This lets it cover the slider panel below the curve as well as the curve itself.
                lbl_Qx.Parent = this;
                lbl_Qx.Left = pnl_EqF.Left;
                lbl_Qx.Top = pnl_EqF.Top;
                lbl_Qx.Width = this.Width - pnl_EqF.Left;
                lbl_Qx.Height = this.Height;
                lbl_Qx.Visible = true;
                lbl_Qx.BringToFront();
            }
          
        
        }

        /// <summary>
        /// The refresh eq.
        /// </summary>
        private void RefreshEq()
        {
            // If the new channel has a different band count, the sliders are rebuilt before any
            // slider is looked up by name.
            Eq.PeqCount = CSysMess.Dm.EqList[_chn].Keys.Count;
            if (pnl_Eqc.Controls.Count != Eq.PeqCount)
                this.InilitEqControl();
            // _eqBypass starts true and is cleared by any band whose Bypass is 0. AllByPass is
            // therefore true only when every band is bypassed, and also when the channel has no
            // bands.
            this._eqBypass = true;
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i.ToString()] as EqControl;
                if (eqc == null) continue;

                // Device values enter the slider through its Dev properties, while the curve is
                // fed from the slider's Fc, Gain and Q. The model keeps Gain and Q at one hundred
                // times the displayed value: the designer pairs DevQ 27 with Q 0.27, and
                // SetOtherEq callers divide by 100f.
                eqc.DevGain = CSysMess.Dm.EqList[_chn][i].Gain;
                eqc.DevFc = CSysMess.Dm.EqList[_chn][i].Fc;
                eqc.DevQ = CSysMess.Dm.EqList[_chn][i].Q;
                eqc.Bypass = CSysMess.Dm.EqList[_chn][i].Bypass;
                if (CSysMess.Dm.EqList[_chn][i].Bypass == 0) _eqBypass = false;
                Eq.SetEq(i, CSysMess.Dm.EqList[_chn][i].Type,eqc.Fc, eqc.Gain, eqc.Q, CSysMess.Dm.EqList[_chn][i].Bypass);
            }
            Eq.AllByPass = _eqBypass;
            // For example, "Out2" gives iEqChn 3, the title "CH 3" and the colour colorlist[2].
            int iEqChn = int.Parse(_chn.Replace("Out", "")) + 1;
            _chnName = "CH " + iEqChn.ToString();
            Eq.Text = _chnName;
            Eq.MainCurveColor = colorlist[iEqChn - 1];
        }

        /// <summary>
        /// The refresh hlp.
        /// </summary>
        public void RefreshHlp()
        {
            // The stored filter Type indexes hltpCodeList, and that entry is parsed as hex into the
            // code the curve draws. For example, "1A" becomes 26. A Type beyond the list throws.
            byte hHp = Convert.ToByte(hltpCodeList[CSysMess.Dm.HpList[_chn].Type], 16);
            byte hLp = Convert.ToByte(hltpCodeList[CSysMess.Dm.LpList[_chn].Type], 16);
            // The high-pass and low-pass handles of the main curve are set separately by the "H"
            // and "L" keys.
            Eq.SetHlp("H", CSysMess.Dm.HpList[_chn].Fc, hHp, CSysMess.Dm.HpList[_chn].Bypass);
            Eq.SetHlp("L", CSysMess.Dm.LpList[_chn].Fc, hLp, CSysMess.Dm.LpList[_chn].Bypass);
            // Ends by rebuilding the overlays and button colours. This keeps the highlight on the
            // current channel after a channel switch.
            this.SetFilterList(_filterList);
        }

        /// <summary>
        /// The _eq index.
        /// </summary>
        private int _eqIndex = 0;

        /// <summary>
        /// The colorlist.
        /// </summary>
        private Color[] colorlist = new Color[]
        {
            Color.Green,
            Color.FromArgb(103,165,216),
            Color.FromArgb(192,0,192),
            Color.Red,
            Color.FromArgb(156,116,132),
            Color.FromArgb(145,230,232),
            Color.FromArgb(255,192,255),
            Color.FromArgb(185,244,45),
            Color.FromArgb(103,165,216),
            Color.Gold,
            Color.FromArgb(238,106,167),
            Color.FromArgb(171,114,30),
            Color.FromArgb(100,50,50),
            Color.FromArgb(150,100,10),
            Color.FromArgb(200,20,150),
            Color.FromArgb(40,80,200)
        };

      


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void eqc_ValueChanged(object sender, EventArgs e)
        {
            // Runs while a slider value changes. It copies the slider's device-unit values into
            // the model band and redraws that band. It then mirrors the band to the paired channel
            // and leaves the device write to tm_Send.
            EqControl source = sender as EqControl;
            // The band index comes from the slider's Name, for example "eqc_3" gives 3. The index
            // is also kept in _eqIndex, which several other handlers overwrite.
            _eqIndex = int.Parse(source.Name.Replace("eqc_", ""));
            CSysMess.Dm.EqList[_chn][_eqIndex].Gain = source.DevGain;
            CSysMess.Dm.EqList[_chn][_eqIndex].Bypass = source.Bypass;
            CSysMess.Dm.EqList[_chn][_eqIndex].Fc = source.DevFc;
            CSysMess.Dm.EqList[_chn][_eqIndex].Q = source.DevQ;
            Eq.SetEq(_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex].Type,source.Fc,source.Gain,source.Q,CSysMess.Dm.EqList[_chn][_eqIndex].Bypass);
          
            // FindOtherChannel returns "" when there is no paired channel. The pair gets a Copy of
            // the band only if it has at least that many bands, and its overlay is redrawn only if
            // it is currently selected in _filterList.
            string channel = AppCommon.FindOtherChannel(_chn);
            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > _eqIndex)
                {
                    CSysMess.Dm.EqList[channel][_eqIndex] = CSysMess.Dm.EqList[_chn][_eqIndex].Copy();
                    if (this._filterList.Contains(channel))
                    {
                        int ch = int.Parse(channel.Replace("Out", ""));
                        Eq.SetOtherEq(ch, _eqIndex, CSysMess.Dm.EqList[channel][_eqIndex].Type, CSysMess.Dm.EqList[channel][_eqIndex].Fc, CSysMess.Dm.EqList[channel][_eqIndex].Gain / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Q / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Bypass);
                    }
                }
            }
            // tm_Send holds a single band index, which is the last one set before it fires. Its
            // interval is 200 in the designer.
            tm_Send.EqIndex = _eqIndex;
            tm_Send.Enabled = true;



        }

        /// <summary>
        /// The tm_ send_ elapsed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.Timers.ElapsedEventArgs e.</param>
        private void tm_Send_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disables itself before sending, so each enable leads to one send. The send uses the
            // model's values at this moment, which include every change made since the timer was
            // enabled.
            tm_Send.Enabled = false;
            // The channel number must fit in a byte. byte.Parse throws for a name like "Out256".
            byte ch = byte.Parse(_chn.Replace("Out", ""));
            byte[] updataBytes = null;
            AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)tm_Send.EqIndex, CSysMess.Dm.EqList[_chn][tm_Send.EqIndex], true, ref updataBytes);
            string channel = AppCommon.FindOtherChannel(_chn);
            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > tm_Send.EqIndex)
                {
                    // The band is copied to the paired channel once more before it is sent, so the
                    // pair receives exactly what the current channel holds.
                    CSysMess.Dm.EqList[channel][tm_Send.EqIndex] = CSysMess.Dm.EqList[_chn][tm_Send.EqIndex].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));

                    AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)tm_Send.EqIndex, CSysMess.Dm.EqList[channel][tm_Send.EqIndex], true, ref updataBytes);
                }
            }
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.Windows.Forms.MouseEventArgs e.</param>
        private void eqc_BarMouseUp(object sender, MouseEventArgs e)
        {

            // Releasing a slider bar cancels any pending timed send and sends the band at once.
            // This is done for the current channel and, when it has enough bands, for the paired
            // channel.
            tm_Send.Enabled = false;
            if (CSysMess.Dm == null) return;
            EqControl source = sender as EqControl;
            _eqIndex = int.Parse(source.Name.Replace("eqc_", ""));




            CSysMess.Dm.EqList[_chn][_eqIndex].Gain = source.DevGain;
            CSysMess.Dm.EqList[_chn][_eqIndex].Bypass = source.Bypass;
            CSysMess.Dm.EqList[_chn][_eqIndex].Fc = source.DevFc;
            CSysMess.Dm.EqList[_chn][_eqIndex].Q = source.DevQ;




            Eq.SetEq(_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex].Type, source.Fc, source.Gain, source.Q, CSysMess.Dm.EqList[_chn][_eqIndex].Bypass);

            byte ch = byte.Parse(_chn.Replace("Out", ""));
            byte[] updataBytes = null;
            AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex], true, ref updataBytes);

            string channel = AppCommon.FindOtherChannel(_chn);

            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > _eqIndex)
                {
                    // The paired channel receives a Copy, not the same object, so later edits to
                    // one band never reach the other unless they are mirrored again.
                    CSysMess.Dm.EqList[channel][_eqIndex] = CSysMess.Dm.EqList[_chn][_eqIndex].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));

                    AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[channel][_eqIndex], true, ref updataBytes);
                    if (this._filterList.Contains(channel))
                    {
                        int chn = int.Parse(channel.Replace("Out", ""));
                        Eq.SetOtherEq(chn, _eqIndex, CSysMess.Dm.EqList[channel][_eqIndex].Type, CSysMess.Dm.EqList[channel][_eqIndex].Fc, CSysMess.Dm.EqList[channel][_eqIndex].Gain / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Q / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Bypass);
                    }
                }
            }

        }

        /// <summary>
        /// The eqc_ mouse down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.Windows.Forms.MouseEventArgs e.</param>
        private void eqc_MouseDown(object sender, MouseEventArgs e)
        {

            // Pressing a slider selects the same band on the curve and clears the curve's
            // selection mode. It also marks only the pressed slider as active.
            EqControl source = sender as EqControl;
            _eqIndex = int.Parse(source.Name.Replace("eqc_", ""));
            Eq.CurrEqIndex = _eqIndex;
            Eq.SelectType = EqualizerList.Select.NONE;
            foreach (Control ctr in pnl_Eqc.Controls)
            {
                if (!(ctr is EqControl)) continue;
                EqControl eqc = ctr as EqControl;
                eqc.Activity = eqc.Name == source.Name;
            }

        }

        /// <summary>
        /// The EQ bypass button click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void eqc_BypassButtonClick(object sender, EventArgs e)
        {
            // Writes and sends the band in the same way as a bar release. It then scans all bands
            // again, because toggling one band can change whether the channel counts as fully
            // bypassed.
            EqControl source = sender as EqControl;
            _eqIndex = int.Parse(source.Name.Replace("eqc_", ""));
            CSysMess.Dm.EqList[_chn][_eqIndex].Gain = source.DevGain;
            CSysMess.Dm.EqList[_chn][_eqIndex].Bypass = source.Bypass;
            CSysMess.Dm.EqList[_chn][_eqIndex].Fc = source.DevFc;
            CSysMess.Dm.EqList[_chn][_eqIndex].Q = source.DevQ;

            Eq.SetEq(_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex].Type, source.Fc, source.Gain, source.Q, CSysMess.Dm.EqList[_chn][_eqIndex].Bypass);
            byte ch = byte.Parse(_chn.Replace("Out", ""));
            byte[] updataBytes = null;
            AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex], true, ref updataBytes);
            string channel = AppCommon.FindOtherChannel(_chn);
            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > _eqIndex)
                {
                    CSysMess.Dm.EqList[channel][_eqIndex] = CSysMess.Dm.EqList[_chn][_eqIndex].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));
                    AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[channel][_eqIndex], true, ref updataBytes);
                    if (this._filterList.Contains(channel))
                    {
                        int chn = int.Parse(channel.Replace("Out", ""));
                        Eq.SetOtherEq(chn, _eqIndex, CSysMess.Dm.EqList[channel][_eqIndex].Type, CSysMess.Dm.EqList[channel][_eqIndex].Fc, CSysMess.Dm.EqList[channel][_eqIndex].Gain / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Q / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Bypass);
                    }
                }
            }
            bool byPass = true;

            // The scan stops at the first band that is not bypassed. An empty band list leaves
            // byPass true.
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                if (CSysMess.Dm.EqList[_chn][i].Bypass == 0) { byPass = false; break; }
            }
            _eqBypass = byPass;
            Eq.AllByPass = byPass;
        }

        /// <summary>
        /// The eqc_ got focus.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void eqc_GotFocus(object sender, EventArgs e)
        {
            // Keyboard focus moves the active mark and the curve's current band in the same way as
            // a mouse press.
            EqControl source = sender as EqControl;
            foreach (Control ctr in pnl_Eqc.Controls)
            {
                if (!(ctr is EqControl)) continue;
                EqControl eqc = ctr as EqControl;
                eqc.Activity = eqc.Name == source.Name;
            }
            _eqIndex = int.Parse(source.Name.Replace("eqc_", ""));
            Eq.CurrEqIndex = _eqIndex;
        }

        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void Eq_PeqMoved(object sender, EventArgs e)
        {
            // Dragging a point on the curve. Values flow from Eq.MainPeqList into the slider's
            // display properties, then from the slider's Dev properties into the model. Bypass is
            // not touched, and the device write is deferred to tm_Send, as for a slider drag.
            _eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex.ToString()] as EqControl;
            eqc.Fc = Eq.MainPeqList[_eqIndex].Fc;
            eqc.Gain = Eq.MainPeqList[_eqIndex].Gain;
            eqc.Q = Eq.MainPeqList[_eqIndex].Q;
            CSysMess.Dm.EqList[_chn][_eqIndex].Gain = eqc.DevGain;
            CSysMess.Dm.EqList[_chn][_eqIndex].Fc = eqc.DevFc;
            CSysMess.Dm.EqList[_chn][_eqIndex].Q = eqc.DevQ;


            string channel = AppCommon.FindOtherChannel(_chn);
            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > _eqIndex)
                {
                    CSysMess.Dm.EqList[channel][_eqIndex] = CSysMess.Dm.EqList[_chn][_eqIndex].Copy();
                    int ch = int.Parse(channel.Replace("Out", ""));
                    if (this._filterList.Contains(channel))
                    {
                        Eq.SetOtherEq(ch, _eqIndex, CSysMess.Dm.EqList[channel][_eqIndex].Type, CSysMess.Dm.EqList[channel][_eqIndex].Fc, CSysMess.Dm.EqList[channel][_eqIndex].Gain / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Q / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Bypass);
                    }
                }
            }

            tm_Send.EqIndex = _eqIndex;
            tm_Send.Enabled = true;
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void Eq_EqPressed(object sender, EventArgs e)
        {
            // A press on a curve point gives focus to the matching slider and then to its gain
            // input.
            _eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex.ToString()] as EqControl;
            foreach (Control ctr in pnl_Eqc.Controls)
            {
                // Unlike the other loops, this one casts without a type check, so it relies on
                // pnl_Eqc holding only EqControl children.
                EqControl eqcs = ctr as EqControl;
                eqcs.Activity = eqcs.Name == eqc.Name;
                if (eqcs.Activity) eqcs.Focus();
            }
            eqc.SetGainFouse();
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void Eq_EqMouseUp(object sender, EventArgs e)
        {
            // Does the same as Eq_PeqMoved when the drag ends, but calls ChEqSet directly. The
            // final position is therefore sent without waiting for the timer.
            if (CSysMess.Dm == null) return;
            _eqIndex = Eq.CurrEqIndex;
            EqControl eqc = pnl_Eqc.Controls["eqc_" + Eq.CurrEqIndex.ToString()] as EqControl;
            eqc.Fc = Eq.MainPeqList[_eqIndex].Fc;
            eqc.Gain = Eq.MainPeqList[_eqIndex].Gain;
            eqc.Q = Eq.MainPeqList[_eqIndex].Q;
            CSysMess.Dm.EqList[_chn][_eqIndex].Gain = eqc.DevGain;
            CSysMess.Dm.EqList[_chn][_eqIndex].Fc = eqc.DevFc;
            CSysMess.Dm.EqList[_chn][_eqIndex].Q = eqc.DevQ;

            byte[] updataBytes = null;
            byte ch = byte.Parse(_chn.Replace("Out", ""));
            AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[_chn][_eqIndex], true, ref updataBytes);
            string channel = AppCommon.FindOtherChannel(_chn);
            if (channel != "")
            {
                if (CSysMess.Dm.EqList[channel].Keys.Count > _eqIndex)
                {
                    CSysMess.Dm.EqList[channel][_eqIndex] = CSysMess.Dm.EqList[_chn][_eqIndex].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));

                    AmFunBuild.ChEqSet(CSysMess.Dm.DevInfo.ProId, 0, ch, (byte)_eqIndex, CSysMess.Dm.EqList[channel][_eqIndex], true, ref updataBytes);
                    if (this._filterList.Contains(channel))
                    {
                        int chn = int.Parse(channel.Replace("Out", ""));
                        Eq.SetOtherEq(chn, _eqIndex, CSysMess.Dm.EqList[channel][_eqIndex].Type, CSysMess.Dm.EqList[channel][_eqIndex].Fc, CSysMess.Dm.EqList[channel][_eqIndex].Gain / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Q / 100f, CSysMess.Dm.EqList[channel][_eqIndex].Bypass);
                    }
                }
            }
        }


        public void ResetEq()
        {
            // Resets every band of the current channel to the device table's defaults. The "eqfc"
            // cell is a comma list read by band index, so "31,63,125" gives band 1 an Fc of 63.
            // "eqq" is a single Q in model units, applied to every band.
            DataRow[] rows = AppCommon.DeviceDt.Select("proid='" + CSysMess.Dm.DevInfo.ProId.ToString() + "'");
            if (rows.Length == 0) return;
            string[] fcs = rows[0]["eqfc"].ToString().Split(',');
            string q = rows[0]["eqq"].ToString();
            byte[] updataBytes = null;
            byte ichn = byte.Parse(_chn.Replace("Out", ""));

            string channel = AppCommon.FindOtherChannel(_chn);
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                CSysMess.Dm.EqList[_chn][i].Bypass = 0;
                // fcs must have at least as many entries as the channel has bands, and each entry
                // must fit in a UInt16.
                CSysMess.Dm.EqList[_chn][i].Fc = Convert.ToUInt16(fcs[i]);
                CSysMess.Dm.EqList[_chn][i].Gain = 0;
                CSysMess.Dm.EqList[_chn][i].Q = Convert.ToInt16(q);
                // Type 0 is written to every band, so all bands return to the type the table's
                // defaults describe.
                CSysMess.Dm.EqList[_chn][i].Type = 0;
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i.ToString()] as EqControl;
                eqc.DevFc = CSysMess.Dm.EqList[_chn][i].Fc;
                eqc.DevGain = CSysMess.Dm.EqList[_chn][i].Gain;
                eqc.DevQ = CSysMess.Dm.EqList[_chn][i].Q;
                eqc.Bypass = CSysMess.Dm.EqList[_chn][i].Bypass;
                Eq.SetEq(i, CSysMess.Dm.EqList[_chn][i].Type, eqc.Fc, eqc.Gain, eqc.Q, CSysMess.Dm.EqList[_chn][i].Bypass);
                if (channel != "")
                {
                    if (CSysMess.Dm.EqList[channel].Keys.Count > i)
                    {
                        CSysMess.Dm.EqList[channel][i] = CSysMess.Dm.EqList[_chn][i].Copy();
                        if (this._filterList.Contains(channel))
                        {
                            int ch = int.Parse(channel.Replace("Out", ""));
                            Eq.SetOtherEq(ch, i, CSysMess.Dm.EqList[channel][i].Type, CSysMess.Dm.EqList[channel][i].Fc, CSysMess.Dm.EqList[channel][i].Gain / 100f, CSysMess.Dm.EqList[channel][i].Q / 100f, CSysMess.Dm.EqList[channel][i].Bypass);
                        }
                    }
                }
            }
            // The whole band list is sent in one multi-band call per channel after the loop,
            // rather than one call per band.
            AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, 0, ichn, CSysMess.Dm.EqList[_chn], true, ref updataBytes);
            if (channel != "")
            {
                ichn = byte.Parse(channel.Replace("Out", ""));
                AmFunBuild.ChEqMultiSet(CSysMess.Dm.DevInfo.ProId, 0, ichn, CSysMess.Dm.EqList[channel], true, ref updataBytes);
            }

            // Every band was just given Bypass 0, so the all-bypassed flag is false.
            _eqBypass = false;

            Eq.AllByPass = _eqBypass;

        }
        /// <summary>
        /// Sets Bypass on every band of the current channel to 1 or 0 and mirrors each band to the
        /// paired channel. Each channel is then sent once with ChEqMultiBpSet.
        /// </summary>
        public void BypassEq(bool bypass)
        {
            _eqBypass = bypass;
            byte[] updataBytes = null;
            byte ch = byte.Parse(_chn.Replace("Out", ""));
            string channel = AppCommon.FindOtherChannel(_chn);
            for (int i = 0; i < CSysMess.Dm.EqList[_chn].Keys.Count; i++)
            {
                CSysMess.Dm.EqList[_chn][i].Bypass = (byte)(_eqBypass ? 1 : 0);
                EqControl eqc = pnl_Eqc.Controls["eqc_" + i.ToString()] as EqControl;
                eqc.Bypass = CSysMess.Dm.EqList[_chn][i].Bypass;
                Eq.SetEq(i, CSysMess.Dm.EqList[_chn][i].Type, eqc.Fc, eqc.Gain, eqc.Q,CSysMess.Dm.EqList[_chn][i].Bypass);
                if (channel != "")
                {
                    if (CSysMess.Dm.EqList[channel].Keys.Count > i)
                    {
                        CSysMess.Dm.EqList[channel][i] = CSysMess.Dm.EqList[_chn][i].Copy();
                        if (this._filterList.Contains(channel))
                        {
                            int chn = int.Parse(channel.Replace("Out", ""));
                            Eq.SetOtherEq(chn, i, CSysMess.Dm.EqList[channel][i].Type, CSysMess.Dm.EqList[channel][i].Fc, CSysMess.Dm.EqList[channel][i].Gain / 100f, CSysMess.Dm.EqList[channel][i].Q / 100f, CSysMess.Dm.EqList[channel][i].Bypass);
                        }
                    }
                }
            }
            AmFunBuild.ChEqMultiBpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.EqList[_chn], true, ref updataBytes);

            if (channel != "")
            {
                ch = byte.Parse(channel.Replace("Out", ""));
                AmFunBuild.ChEqMultiBpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.EqList[channel], true, ref updataBytes);
            }
            Eq.AllByPass = _eqBypass;
        }

        /// <summary>
        /// Switching to GEQ first resets all bands to the table defaults and sends them. PEQ mode
        /// only changes the curve type. In both cases every slider's Peq flag is set to the
        /// opposite of isGeq, and the method always returns true.
        /// </summary>
        public bool SetEqMode(bool isGeq)
        {
            if (isGeq)
            {
                this.ResetEq();
                Eq.EqType = EqualizerList.OprateType.GEQ;
            }
            else
            {
                Eq.EqType = EqualizerList.OprateType.PEQ;
            }
            foreach (Control ctr in pnl_Eqc.Controls)
            {
                if (!(ctr is EqControl)) continue;
                EqControl eqc = ctr as EqControl;
                eqc.Peq = !isGeq;
            }
            return true;
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void Eq_HlpMoved(object sender, EventArgs e)
        {
            // A filter handle was dragged. HorL "H" updates the high-pass from MainHLpList[0], and
            // anything else updates the low-pass from MainHLpList[1].
            string channel = AppCommon.FindOtherChannel(_chn);
            if (Eq.SelectedHlpItem.HorL == "H")
            {
                CSysMess.Dm.HpList[_chn].Fc = Eq.MainHLpList[0].Fc;
                // The high-pass counts as bypassed at or below 20, so Fc 20 gives Bypass 1 and Fc
                // 21 gives 0.
                CSysMess.Dm.HpList[_chn].Bypass = CSysMess.Dm.HpList[_chn].Fc <= 20 ? (byte)1 : (byte)0;
                if (channel != "")
                {
                    CSysMess.Dm.HpList[channel] = CSysMess.Dm.HpList[_chn].Copy();
                    if (this._filterList.Contains(channel))
                    {
                        int ch = int.Parse(channel.Replace("Out", ""));
                        // The paired channel's stored Type selects its hex code in hltpCodeList,
                        // which is parsed from base 16 into the code the curve draws.
                        byte h = Convert.ToByte(hltpCodeList[CSysMess.Dm.HpList[channel].Type], 16);
                        Eq.SetOtherHlp(ch, "H", CSysMess.Dm.HpList[channel].Fc, h, CSysMess.Dm.HpList[channel].Bypass);
                    }
                }
            }
            else
            {
                CSysMess.Dm.LpList[_chn].Fc = Eq.MainHLpList[1].Fc;
                // The low-pass counts as bypassed only at exactly 20000. Any other Fc, including
                // values above 20000, gives Bypass 0.
                CSysMess.Dm.LpList[_chn].Bypass = CSysMess.Dm.LpList[_chn].Fc == 20000 ? (byte)1 : (byte)0;
                if (channel != "")
                {
                    CSysMess.Dm.LpList[channel] = CSysMess.Dm.LpList[_chn].Copy();
                    if (this._filterList.Contains(channel))
                    {
                        int ch = int.Parse(channel.Replace("Out", ""));
                        byte l = Convert.ToByte(hltpCodeList[CSysMess.Dm.LpList[channel].Type], 16);

                        Eq.SetOtherHlp(ch, "L", CSysMess.Dm.LpList[channel].Fc, l, CSysMess.Dm.LpList[channel].Bypass);
                    }
                }
            }
            // Redraws the main filter handles and the overlays. The form registered as "Frm003" in
            // AppCommon.OpenForm is then told to refresh its frequencies.
            this.RefreshHlp();
            Frm003 frm003 = AppCommon.OpenForm["Frm003"] as Frm003;
            frm003.RefreshFc();
            // Records which side moved, so tmHlp_Elapsed sends only that filter.
            tmHlp.HlpfType = Eq.SelectedHlpItem.HorL;
            tmHlp.Enabled = true;
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.Timers.ElapsedEventArgs e.</param>
        private void tmHlp_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Disables itself first, then sends either the high-pass or the low-pass of the
            // current channel. The paired channel is refreshed with a Copy and sent as well.
            tmHlp.Enabled = false;
            byte[] updataBytes = null;
            byte ch = byte.Parse(_chn.Replace("Out", ""));
            string channel = AppCommon.FindOtherChannel(_chn);
            if (tmHlp.HlpfType == "H")
            {
                AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.HpList[_chn], true, ref updataBytes);
                if (channel != "")
                {
                    CSysMess.Dm.HpList[channel] = CSysMess.Dm.HpList[_chn].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));

                    AmFunBuild.ChHpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.HpList[channel], true, ref updataBytes);
                }
            }
            else
            {
                AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.LpList[_chn], true, ref updataBytes);

                if (channel != "")
                {
                    CSysMess.Dm.LpList[channel] = CSysMess.Dm.LpList[_chn].Copy();
                    ch = byte.Parse(channel.Replace("Out", ""));
                    AmFunBuild.ChLpSet(CSysMess.Dm.DevInfo.ProId, 0, ch, CSysMess.Dm.LpList[channel], true, ref updataBytes);
                }
            }
        }


        /// <param name="sender">The sender.</param>
        /// <param name="e">The System.EventArgs e.</param>
        private void out_Click(object sender, EventArgs e)
        {
            // Clicking the current channel's button only re-colours it. Any other button toggles
            // that channel in _filterList and rebuilds the overlays.
            MyBaseButton btn = sender as MyBaseButton;
            string name = btn.Name;
            if (name == _chn)
            {
                btn.BaseColor = Color.FromArgb(200, 15, 118, 211);

            }
            else
            {
                if (!_filterList.Contains(name))
                {
                    _filterList.Add(name);
                    this.SetFilterList(_filterList);
                }
                else
                {
                    _filterList.Remove(name);
                    this.SetFilterList(_filterList);
                }
            }
        }


        /// <summary>
        /// The set filter list.
        /// </summary>
        /// <param name="outlist">The outlist<see cref="List{string}"/>.</param>
        public void SetFilterList(List<string> outlist)
        {
            //清空一切的滤波
            int[] overlays = Eq.PeqList.Keys.ToArray();

            // Every overlay keyed in PeqList is removed from both tables. An HLpList key with no
            // matching PeqList key would survive this pass, but the loop below always adds both
            // keys together.
            foreach (int i in overlays)
            {
                if (Eq.PeqList.ContainsKey(i)) Eq.PeqList.Remove(i);
                if (Eq.HLpList.ContainsKey(i)) Eq.HLpList.Remove(i);
            }

            foreach (string item in outlist)
            {
                // The overlay key is the channel number, for example "Out3" gives 3.
                int i = int.Parse(item.Replace("Out", ""));

                // The current channel is skipped because the main curve already draws it from
                // RefreshEq and RefreshHlp.
                if (item == this._chn) continue;

                // Hlp and Peq are value types, so the new arrays already hold default entries.
                // Slot 1, the low-pass, is given Type 1 before SetOtherHlp fills in both slots.
                EqualizerList.Hlp[] hlp = new EqualizerList.Hlp[2];
                hlp[1].Type = 1;
                // The ContainsKey checks stop a channel listed twice in outlist from being added
                // twice.
                if (!Eq.HLpList.ContainsKey(i)) Eq.HLpList.Add(i, hlp);
                byte h = Convert.ToByte(hltpCodeList[CSysMess.Dm.HpList[item].Type], 16);
                byte l = Convert.ToByte(hltpCodeList[CSysMess.Dm.LpList[item].Type], 16);
                Eq.SetOtherHlp(i, "H", CSysMess.Dm.HpList[item].Fc, h, CSysMess.Dm.HpList[item].Bypass);
                Eq.SetOtherHlp(i, "L", CSysMess.Dm.LpList[item].Fc, l, CSysMess.Dm.LpList[item].Bypass);

                // Each overlay's band array is sized to that channel's own band count, which can
                // differ from the current channel's.
                EqualizerList.Peq[] peq = new EqualizerList.Peq[CSysMess.Dm.EqList[item].Keys.Count];
                if (!Eq.PeqList.ContainsKey(i)) Eq.PeqList.Add(i, peq);
                for (int m = 0; m < CSysMess.Dm.EqList[item].Keys.Count; m++)
                    Eq.SetOtherEq(i, m, CSysMess.Dm.EqList[item][m].Type, CSysMess.Dm.EqList[item][m].Fc, CSysMess.Dm.EqList[item][m].Gain / 100f, CSysMess.Dm.EqList[item][m].Q / 100f, CSysMess.Dm.EqList[item][m].Bypass);

            }
            // Keeps the caller's list object itself. Later toggles in out_Click therefore change
            // that same list.
            _filterList = outlist;
            foreach (Control ctr in pnl_Btn.Controls)
            {
                if (!(ctr is MyBaseButton)) continue;
                MyBaseButton btn = ctr as MyBaseButton;
                if (btn.Name == this._chn) continue;
                // Buttons of selected channels get the translucent blue and the rest get the panel
                // colour. The current channel's button is skipped here and always highlighted
                // below.
                btn.BaseColor = _filterList.Contains(btn.Name) ? Color.FromArgb(200, 15, 118, 211) : Color.FromArgb(0, 16, 31);
            }
            // Looks the button up by the key _chn, so InilitEqSelect must already have created a
            // button with that name.
            MyBaseButton shown = pnl_Btn.Controls[this._chn] as MyBaseButton;
            shown.BaseColor = Color.FromArgb(200, 15, 118, 211);
            // Repaints the curve without invalidating its child controls.
            Eq.Invalidate(false);
        }

        /// <summary>
        /// The set control.
        /// </summary>
        public void SetControl()
        {
            // Skips rescaling while minimized. Otherwise the button and label panels are scaled by
            // the current NewX and NewY factors.
            if (this.WindowState == FormWindowState.Minimized) return;
            AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, pnl_Btn);
            AppCommon.SetControls(AppCommon.NewX, AppCommon.NewY, pnl_Lable);

        }

        /// <summary>
        /// The set language.
        /// </summary>
        public void SetLanguage()
        {
            // Replaces the designer texts of the column headings next to the sliders, and of the
            // lbl_Qx overlay, with text looked up by key from AppCommon.GetText.
            myLable1.Text = AppCommon.GetText("C0071");
            myLable2.Text = AppCommon.GetText("C0072");
            myLable3.Text = AppCommon.GetText("C0033");
            myLable4.Text = AppCommon.GetText("C0034");
            myLable5.Text = AppCommon.GetText("C0035");
            lbl_Qx.Text = AppCommon.GetText("C0073");
        }


        /// <summary>
        /// Gets the System.Windows.Forms.CreateParams.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the WS_EX_COMPOSITED extended style. It makes Windows paint the
                // form and all its child controls together through an off-screen buffer.
                cp.ExStyle |= 0x02000000;   //use double buffer
                return cp;
            }
        }
    }
}
