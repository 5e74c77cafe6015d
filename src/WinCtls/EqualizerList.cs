/*
 * The EQ curve of the EQ screen. It draws a logarithmic frequency grid (20 Hz - 20 kHz) against a
 * gain grid, the response of the shown channel (its parametric bands plus its high-pass and
 * low-pass filters), one overlay curve per other channel the user chose, a point per band and a
 * handle per filter. Points and handles can be dragged; the new values are written into
 * MainPeqList / MainHLpList and announced through PeqMoved / HlpMoved, and the form copies them
 * into the device model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// The EQ response curve with draggable band points and filter handles.
    /// </summary>
    public class EqualizerList : Control, ISupportInitialize
    {
        /// <summary>PEQ moves a point in frequency and gain, GEQ in gain only.</summary>
        public enum OprateType
        {
            PEQ,
            GEQ
        }

        /// <summary>The look of the control (one look only).</summary>
        public enum EqStyle
        {
            Normal
        }

        /// <summary>The shape of a band point (circles only).</summary>
        public enum PointStyle
        {
            Circle
        }

        /// <summary>What the user pressed last: nothing, a band point or a filter handle.</summary>
        public new enum Select
        {
            NONE,
            PEQ,
            HLP
        }

        /// <summary>
        /// A high-pass (Type 0) or low-pass (Type 1) filter. Code is the typelist hex code: high
        /// nibble the family (0 Butterworth, 1 Bessel, 2 Linkwitz-Riley), low nibble the order.
        /// </summary>
        public struct Hlp
        {
            public byte Type;
            public ushort Fc;
            public byte Code;
            public byte Bypass;
        }

        /// <summary>
        /// One parametric band: Fc in Hz, Gain in dB, Q, Type (0 = peaking) and Bypass (1 = off).
        /// </summary>
        public struct Peq
        {
            public uint Fc;
            public float Gain;
            public float Q;
            public byte Type;
            public byte Bypass;
        }

        private const double MinFc = 20.0;
        private const double MaxFc = 20000.0;

        private Peq[] _mainPeq = new Peq[31];
        private Hlp[] _mainHlp = new Hlp[2];
        private bool _allByPass = false;
        private int _currEqIndex = 0;

        /// <summary>The band being dragged (-1 none) or the handle being dragged (null none).</summary>
        private int _dragBand = -1;
        private HlpItem _dragHlp = null;
        /// <summary>Offset from the mouse to the centre of the pressed point, so it does not jump.</summary>
        private SizeF _grab = SizeF.Empty;

        /// <summary>The -3 dB scale of each Bessel order, computed once (0 = not yet).</summary>
        private static readonly double[] besselScale = new double[16];

        public event EventHandler PeqMoved = null;
        public event EventHandler HlpMoved = null;
        public event EventHandler EqPressed = null;
        public event EventHandler EqMouseUp = null;

        public EqualizerList()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.EqItems = new List<EqItem>();
            this.HlpItems = new List<HlpItem>();
            this.ColorList = new Dictionary<int, Color>();
            this.PeqBtnColorList = new List<Color>();
            this.PeqList = new Dictionary<int, Peq[]>();
            this.HLpList = new Dictionary<int, Hlp[]>();
            this.TextFont = this.BtnTextFont = this.ChnFont = Control.DefaultFont;
            this.MaxGain = 15;
            this.MinGain = -15;
            this.MaxTickGain = 18;
            this.MinTickGain = -18;
            this.TickStept = 2;
            this.SteptGain = 3;
            this.EqItemSize = new Size(16, 16);
            this.HlpItemSize = new Size(20, 20);
            // Until SetHlp is called both filters are off and sit at the ends of the range.
            _mainHlp[0] = new Hlp { Type = 0, Fc = 20, Bypass = 1 };
            _mainHlp[1] = new Hlp { Type = 1, Fc = 20000, Bypass = 1 };
        }

        #region designer settings
        public Color ActiveItemColor { get; set; }
        public bool AllVisible { get; set; }
        public Color BrightLineColor { get; set; }
        public Font BtnTextFont { get; set; }
        public Font ChnFont { get; set; }
        public Color ChnFontColor { get; set; }
        public Dictionary<int, Color> ColorList { get; set; }
        public Color DarkLineColor { get; set; }
        public int DecCount { get; set; }
        public List<EqItem> EqItems { get; private set; }
        public Size EqItemSize { get; set; }
        public OprateType EqType { get; set; }
        public byte FcPlaces { get; set; }
        public Color FontColor { get; set; }
        public EqStyle FormStyle { get; set; }
        public List<HlpItem> HlpItems { get; private set; }
        public Size HlpItemSize { get; set; }
        public bool IsDrawText { get; set; }
        public Color ItemColor { get; set; }
        public bool ItemDiffColor { get; set; }
        public Color MainCurveColor { get; set; }
        public int MaxGain { get; set; }
        public int MaxTickGain { get; set; }
        public int MinGain { get; set; }
        public int MinTickGain { get; set; }
        public List<Color> PeqBtnColorList { get; set; }
        public PointStyle PStyte { get; set; }
        public int SelectedHlpIndex { get; set; }
        public Select SelectType { get; set; }
        public bool ShowLockMenu { get; set; }
        public bool ShowPhase { get; set; }
        public int SteptGain { get; set; }
        public float TableBottom { get; set; }
        public float TableLeft { get; set; }
        public float TableRight { get; set; }
        public float TableTop { get; set; }
        public Font TextFont { get; set; }
        public Color TickColor { get; set; }
        public int TickStept { get; set; }
        #endregion

        /// <summary>Overlay bands of other channels, by channel number.</summary>
        public Dictionary<int, Peq[]> PeqList { get; private set; }

        /// <summary>Overlay filters of other channels, by channel number ([0] high-pass, [1] low-pass).</summary>
        public Dictionary<int, Hlp[]> HLpList { get; private set; }

        /// <summary>The bands of the shown channel, kept in step by SetEq and by dragging.</summary>
        public Peq[] MainPeqList
        {
            get { return _mainPeq; }
        }

        /// <summary>The filters of the shown channel: [0] high-pass, [1] low-pass.</summary>
        public Hlp[] MainHLpList
        {
            get { return _mainHlp; }
        }

        /// <summary>The handle pressed last.</summary>
        public HlpItem SelectedHlpItem { get; private set; }

        /// <summary>How many of MainPeqList's bands the shown channel has.</summary>
        public int PeqCount { get; set; }

        /// <summary>True draws the shown channel's bands flat.</summary>
        public bool AllByPass
        {
            get { return _allByPass; }
            set { _allByPass = value; this.Invalidate(); }
        }

        /// <summary>The highlighted band.</summary>
        public int CurrEqIndex
        {
            get { return _currEqIndex; }
            set { _currEqIndex = value; this.Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Invalidate();
        }

        #region data
        /// <summary>
        /// Sets one band of the shown channel.
        /// </summary>
        public void SetEq(int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            if (index >= _mainPeq.Length) Array.Resize(ref _mainPeq, index + 1);
            _mainPeq[index] = new Peq { Fc = fc, Gain = gain, Q = q, Type = type, Bypass = bypass };
            this.Invalidate();
        }

        /// <summary>
        /// Sets one band of an overlay channel, creating its entry when missing.
        /// </summary>
        public void SetOtherEq(int chn, int index, byte type, uint fc, float gain, float q, byte bypass)
        {
            Peq[] peqs;
            if (!this.PeqList.TryGetValue(chn, out peqs)) peqs = new Peq[index + 1];
            if (index >= peqs.Length) Array.Resize(ref peqs, index + 1);
            peqs[index] = new Peq { Fc = fc, Gain = gain, Q = q, Type = type, Bypass = bypass };
            this.PeqList[chn] = peqs;
            this.Invalidate();
        }

        /// <summary>
        /// Sets the shown channel's high-pass ("H") or low-pass ("L"); type is the filter code.
        /// </summary>
        public void SetHlp(string horL, ushort fc, byte type, byte bypass)
        {
            int slot = horL == "H" ? 0 : 1;
            _mainHlp[slot] = new Hlp { Type = (byte)slot, Fc = fc, Code = type, Bypass = bypass };
            this.Invalidate();
        }

        /// <summary>
        /// Sets an overlay channel's high-pass ("H") or low-pass ("L"), creating its entry when missing.
        /// </summary>
        public void SetOtherHlp(int chn, string horL, ushort fc, byte type, byte bypass)
        {
            Hlp[] hlps;
            if (!this.HLpList.TryGetValue(chn, out hlps)) hlps = new Hlp[2];
            int slot = horL == "H" ? 0 : 1;
            hlps[slot] = new Hlp { Type = (byte)slot, Fc = fc, Code = type, Bypass = bypass };
            this.HLpList[chn] = hlps;
            this.Invalidate();
        }
        #endregion

        #region response
        /// <summary>
        /// The main curve's value in dB at frequency f.
        /// </summary>
        public float ResponseDb(float f)
        {
            int count = _allByPass ? 0 : Math.Min(this.PeqCount, _mainPeq.Length);
            return (float)CurveDb(_mainPeq, count, _mainHlp, f);
        }

        /// <summary>
        /// The sum in dB of the first count bands and of the filters at frequency f.
        /// </summary>
        private static double CurveDb(Peq[] peqs, int count, Hlp[] hlps, double f)
        {
            double db = 0;
            for (int i = 0; peqs != null && i < count; i++) db += BandDb(peqs[i], f);
            for (int i = 0; hlps != null && i < hlps.Length; i++) db += FilterDb(hlps[i], f);
            return db;
        }

        /// <summary>
        /// An analog peaking band: H(s) = (s^2 + s*A/Q + 1) / (s^2 + s/(A*Q) + 1), A = 10^(gain/40),
        /// which is exactly Gain dB at Fc.
        /// </summary>
        private static double BandDb(Peq p, double f)
        {
            if (p.Bypass != 0 || p.Fc == 0 || p.Q <= 0 || p.Gain == 0) return 0;
            double a = Math.Pow(10, p.Gain / 40.0), w = f / p.Fc, r = 1 - w * w;
            double num = r * r + Math.Pow(w * a / p.Q, 2);
            double den = r * r + Math.Pow(w / (a * p.Q), 2);
            return 10 * Math.Log10(num / den);
        }

        /// <summary>
        /// A high-pass or low-pass of the coded family and order (6 dB/oct per order). A low-pass
        /// is evaluated at f/Fc, a high-pass at Fc/f (the s -> 1/s transform).
        /// </summary>
        private static double FilterDb(Hlp h, double f)
        {
            int n = h.Code & 0x0F;
            if (h.Bypass != 0 || n == 0 || h.Fc == 0) return 0;
            double x = h.Type == 0 ? h.Fc / f : f / h.Fc;
            switch (h.Code >> 4)
            {
                case 1:
                    return 20 * Math.Log10(BesselMag(n, x * BesselScale(n)));
                case 2:
                    // Linkwitz-Riley: a squared Butterworth of half the order, -6 dB at Fc.
                    return -20 * Math.Log10(1 + Math.Pow(x, n));
                default:
                    // Butterworth: 1/sqrt(1 + x^2n), -3 dB at Fc.
                    return -10 * Math.Log10(1 + Math.Pow(x, 2 * n));
            }
        }

        /// <summary>
        /// |theta(0) / theta(jw)| for the reverse Bessel polynomial theta of order n, whose
        /// coefficients are (2n-k)! / (2^(n-k) k! (n-k)!).
        /// </summary>
        private static double BesselMag(int n, double w)
        {
            double re = 0, im = 0, a0 = 0, pw = 1;
            for (int k = 0; k <= n; k++)
            {
                double a = Fact(2 * n - k) / (Math.Pow(2, n - k) * Fact(k) * Fact(n - k));
                if (k == 0) a0 = a;
                // j^k cycles through 1, j, -1, -j.
                switch (k % 4)
                {
                    case 0: re += a * pw; break;
                    case 1: im += a * pw; break;
                    case 2: re -= a * pw; break;
                    default: im -= a * pw; break;
                }
                pw *= w;
            }
            return a0 / Math.Sqrt(re * re + im * im);
        }

        /// <summary>
        /// The frequency scale that puts the Bessel filter of order n 3 dB down at w = 1, by bisection.
        /// </summary>
        private static double BesselScale(int n)
        {
            if (besselScale[n] > 0) return besselScale[n];
            double lo = 0.01, hi = 100, target = 1 / Math.Sqrt(2);
            for (int i = 0; i < 60; i++)
            {
                double mid = Math.Sqrt(lo * hi);
                if (BesselMag(n, mid) > target) lo = mid; else hi = mid;
            }
            return besselScale[n] = Math.Sqrt(lo * hi);
        }

        private static double Fact(int n)
        {
            double r = 1;
            for (int i = 2; i <= n; i++) r *= i;
            return r;
        }
        #endregion

        #region mapping
        /// <summary>The grid area inside the Table* margins.</summary>
        private RectangleF PlotRect
        {
            get
            {
                return new RectangleF(this.TableLeft, this.TableTop, this.Width - this.TableLeft - this.TableRight,
                    this.Height - this.TableTop - this.TableBottom);
            }
        }

        /// <summary>
        /// The pixel of frequency fc (log scale, clamped to 20 Hz - 20 kHz) and gain gainDb.
        /// </summary>
        public PointF ToPoint(float fc, float gainDb)
        {
            RectangleF r = this.PlotRect;
            double f = Math.Min(MaxFc, Math.Max(MinFc, fc));
            float x = r.Left + (float)(r.Width * Math.Log10(f / MinFc) / Math.Log10(MaxFc / MinFc));
            float y = r.Top + r.Height * (this.MaxTickGain - gainDb) / (this.MaxTickGain - this.MinTickGain);
            return new PointF(x, y);
        }

        private double FreqAt(float x)
        {
            RectangleF r = this.PlotRect;
            return MinFc * Math.Pow(MaxFc / MinFc, (x - r.Left) / r.Width);
        }

        private double GainAt(float y)
        {
            RectangleF r = this.PlotRect;
            return this.MaxTickGain - (y - r.Top) / r.Height * (this.MaxTickGain - this.MinTickGain);
        }

        private static double Clamp(double v, double min, double max)
        {
            return Math.Min(max, Math.Max(min, v));
        }

        /// <summary>The centre of a filter handle: at its Fc, on the curve, kept inside the grid.</summary>
        private PointF HandleCenter(HlpItem item)
        {
            ushort fc = _mainHlp[item.HorL == "H" ? 0 : 1].Fc;
            return this.ToPoint(fc, (float)Clamp(this.ResponseDb(fc), this.MinTickGain, this.MaxTickGain));
        }

        private static RectangleF Around(PointF c, Size s)
        {
            return new RectangleF(c.X - s.Width / 2f, c.Y - s.Height / 2f, s.Width, s.Height);
        }
        #endregion

        #region paint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RectangleF r = this.PlotRect;
            if (r.Width <= 0 || r.Height <= 0 || this.MaxTickGain <= this.MinTickGain) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            this.DrawGrid(g, r);

            // Curves are clipped to the grid; a steep filter runs far below it.
            g.SetClip(r);
            foreach (int ch in this.PeqList.Keys.Union(this.HLpList.Keys).ToList())
            {
                Peq[] peqs;
                Hlp[] hlps;
                this.PeqList.TryGetValue(ch, out peqs);
                this.HLpList.TryGetValue(ch, out hlps);
                Color c;
                if (!this.ColorList.TryGetValue(ch, out c)) c = Color.Gray;
                this.DrawCurve(g, r, c, 1f, peqs, peqs == null ? 0 : peqs.Length, hlps);
            }
            int count = _allByPass ? 0 : Math.Min(this.PeqCount, _mainPeq.Length);
            this.DrawCurve(g, r, this.MainCurveColor, 2f, _mainPeq, count, _mainHlp);
            g.ResetClip();

            // The current band is drawn last above the other bands.
            int n = Math.Min(this.PeqCount, _mainPeq.Length);
            for (int i = 0; i < n; i++)
                if (i != _currEqIndex) this.DrawBand(g, i);
            if (_currEqIndex >= 0 && _currEqIndex < n) this.DrawBand(g, _currEqIndex);
            // Handles go over the bands: at the ends of the range they share a place with the
            // outer bands, and the curve is the only place a filter frequency can be dragged.
            foreach (HlpItem item in this.HlpItems)
            {
                if (!item.Visible) continue;
                bool active = this.SelectType == Select.HLP && item == this.SelectedHlpItem;
                RectangleF rc = Around(this.HandleCenter(item), this.HlpItemSize);
                using (Brush b = new SolidBrush(active ? this.ActiveItemColor : item.BackColor))
                    g.FillRectangle(b, rc);
                this.DrawLabel(g, item.Text, rc);
            }
        }

        private void DrawGrid(Graphics g, RectangleF r)
        {
            using (Pen dark = new Pen(this.DarkLineColor))
            using (Pen bright = new Pen(this.BrightLineColor))
            using (Brush tick = new SolidBrush(this.TickColor))
            {
                // Gain lines every TickStept dB, 0 dB bright; labels skip lines when they would overlap.
                int step = Math.Max(1, this.TickStept);
                float stepPx = r.Height * step / (this.MaxTickGain - this.MinTickGain);
                int every = Math.Max(1, (int)Math.Ceiling(this.TextFont.Height / stepPx));
                for (int v = this.MinTickGain, k = 0; v <= this.MaxTickGain; v += step, k++)
                {
                    float y = this.ToPoint((float)MinFc, v).Y;
                    g.DrawLine(v == 0 ? bright : dark, r.Left, y, r.Right, y);
                    if (k % every != 0) continue;
                    string s = v.ToString();
                    SizeF sz = g.MeasureString(s, this.TextFont);
                    g.DrawString(s, this.TextFont, tick, r.Left - sz.Width - 1, Math.Max(0, y - sz.Height / 2));
                }
                // Frequency lines at 1..9 of each decade, decades bright, labels at 1, 2 and 5.
                for (int d = 10; d <= 10000; d *= 10)
                {
                    for (int m = 1; m <= 9; m++)
                    {
                        int f = m * d;
                        if (f < MinFc || f > MaxFc) continue;
                        float x = this.ToPoint(f, 0).X;
                        g.DrawLine(m == 1 ? bright : dark, x, r.Top, x, r.Bottom);
                        if (m != 1 && m != 2 && m != 5) continue;
                        string s = f >= 1000 ? (f / 1000).ToString() + "k" : f.ToString();
                        SizeF sz = g.MeasureString(s, this.TextFont);
                        float lx = Math.Max(0, Math.Min(x - sz.Width / 2, this.Width - sz.Width));
                        g.DrawString(s, this.TextFont, tick, lx, r.Bottom + 1);
                    }
                }
                using (Pen border = new Pen(this.TickColor))
                    g.DrawRectangle(border, r.Left, r.Top, r.Width, r.Height);
            }
            using (Brush b = new SolidBrush(this.ChnFontColor))
                g.DrawString(this.Text, this.ChnFont, b, r.Left + 6, r.Top + 2);
        }

        /// <summary>Draws one response sampled every second pixel.</summary>
        private void DrawCurve(Graphics g, RectangleF r, Color color, float width, Peq[] peqs, int count, Hlp[] hlps)
        {
            List<PointF> pts = new List<PointF>();
            for (float x = r.Left; x <= r.Right; x += 2)
            {
                double db = Clamp(CurveDb(peqs, count, hlps, this.FreqAt(x)), this.MinTickGain - 2, this.MaxTickGain + 2);
                pts.Add(new PointF(x, this.ToPoint((float)MinFc, (float)db).Y));
            }
            if (pts.Count < 2) return;
            using (Pen p = new Pen(color, width))
                g.DrawLines(p, pts.ToArray());
        }

        private void DrawBand(Graphics g, int i)
        {
            Peq p = _mainPeq[i];
            Color c = this.ItemColor;
            if (this.ItemDiffColor && this.PeqBtnColorList != null && this.PeqBtnColorList.Count > 0)
                c = this.PeqBtnColorList[i % this.PeqBtnColorList.Count];
            if (p.Bypass != 0 || _allByPass) c = Color.Gray;
            if (i == _currEqIndex) c = this.ActiveItemColor;
            RectangleF rc = Around(this.ToPoint(p.Fc, p.Gain), this.EqItemSize);
            using (Brush b = new SolidBrush(c))
                g.FillEllipse(b, rc);
            this.DrawLabel(g, (i + 1).ToString(), rc);
        }

        private void DrawLabel(Graphics g, string text, RectangleF rc)
        {
            using (Brush b = new SolidBrush(this.FontColor))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(text, this.BtnTextFont, b, rc, sf);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }
        #endregion

        #region mouse
        /// <summary>
        /// Pressing a band point selects it and raises EqPressed; pressing a filter handle selects it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Handles are drawn on top, so they are hit first.
            foreach (HlpItem item in this.HlpItems)
            {
                PointF c = this.HandleCenter(item);
                if (!item.Visible || !Around(c, this.HlpItemSize).Contains(e.Location)) continue;
                _dragHlp = item;
                _grab = new SizeF(c.X - e.X, 0);
                this.SelectType = Select.HLP;
                this.SelectedHlpItem = item;
                foreach (HlpItem h in this.HlpItems) h.IsSelect = h == item;
                this.Invalidate();
                return;
            }
            // Then the current band, which is above the other bands; then the others from the top down.
            int n = Math.Min(this.PeqCount, _mainPeq.Length);
            List<int> order = Enumerable.Range(0, n).Reverse().ToList();
            if (order.Remove(_currEqIndex)) order.Insert(0, _currEqIndex);
            foreach (int i in order)
            {
                PointF c = this.ToPoint(_mainPeq[i].Fc, _mainPeq[i].Gain);
                if (!Around(c, this.EqItemSize).Contains(e.Location)) continue;
                _dragBand = i;
                _grab = new SizeF(c.X - e.X, c.Y - e.Y);
                this.SelectType = Select.PEQ;
                this.CurrEqIndex = i;
                if (this.EqPressed != null) this.EqPressed(this, EventArgs.Empty);
                return;
            }
        }

        /// <summary>
        /// Dragging moves the pressed point (Fc and gain; gain only in GEQ) or handle (Fc).
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            float x = e.X + _grab.Width, y = e.Y + _grab.Height;
            if (_dragBand >= 0)
            {
                Peq p = _mainPeq[_dragBand];
                if (this.EqType == OprateType.PEQ) p.Fc = (uint)Math.Round(Clamp(this.FreqAt(x), MinFc, MaxFc));
                p.Gain = (float)Math.Round(Clamp(this.GainAt(y), this.MinGain, this.MaxGain), 1);
                if (p.Fc == _mainPeq[_dragBand].Fc && p.Gain == _mainPeq[_dragBand].Gain) return;
                _mainPeq[_dragBand] = p;
                this.Invalidate();
                if (this.PeqMoved != null) this.PeqMoved(this, EventArgs.Empty);
            }
            else if (_dragHlp != null)
            {
                int slot = _dragHlp.HorL == "H" ? 0 : 1;
                ushort fc = (ushort)Math.Round(Clamp(this.FreqAt(x), MinFc, MaxFc));
                if (fc == _mainHlp[slot].Fc) return;
                _mainHlp[slot].Fc = fc;
                this.Invalidate();
                if (this.HlpMoved != null) this.HlpMoved(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Releasing a band point raises EqMouseUp.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool band = _dragBand >= 0;
            _dragBand = -1;
            _dragHlp = null;
            if (band && this.EqMouseUp != null) this.EqMouseUp(this, EventArgs.Empty);
        }
        #endregion
    }
}
