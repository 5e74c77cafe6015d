using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// An owner-drawn fader. Vertical: Maximum at the top. The tracker is an image (TrackerImage)
    /// or a block in TrackerColor; TrackerSize.Width is its length along the track and
    /// TrackerSize.Height its size across it, so the tracker's centre travels from
    /// TrackerSize.Width / 2 + IndentHeight to the far end less the same. Dragging and the wheel
    /// move Value within Minimum..Maximum and raise Scroll.
    /// </summary>
    public class MyNewTrackBar : TrackBar
    {
        private bool _activity = false;
        private Image _activityImage, _enableImage, _hoverImage, _normalImage, _pressedImage;
        private Color _borderColor = SystemColors.ActiveBorder;
        private Color _tickColor = Color.White;
        private Color _trackBarColor = Color.FromArgb(236, 233, 216);
        private Color _trackBorder = Color.FromArgb(39, 39, 39);
        private Color _trackerColor = Color.FromArgb(69, 69, 69);
        private Color _trackInnerBorder = Color.DimGray;
        private Color _trackLineColor = Color.Black;
        private bool _trackerImage = false;
        private Size _trackerSize = new Size(15, 13);
        private int _trackLineHeight = 6;
        private int _indentHeight = 0, _indentWidth = 0;
        private int _smallTickFrequency = 1;
        private int _smallTickWidth = 3;
        private int _tickMultiple = 1;

        private ControlState _state = ControlState.Normal;
        private bool _dragging = false;
        // The distance from the grip point to the tracker's centre, kept while dragging.
        private int _grip = 0;

        public MyNewTrackBar()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.AutoSize = false;
            // Mono's TrackBar drags by its own thumb geometry through handlers hooked to its own
            // mouse events. This control drags by the geometry it draws, so those are unhooked
            // (.NET has none; there the native control is not asked to paint).
            this.Unhook("OnMouseDownTB", "MouseDown");
            this.Unhook("OnMouseMoveTB", "MouseMove");
            this.Unhook("OnMouseUpTB", "MouseUp");
            this.ValueChanged += delegate { this.Invalidate(); };
        }

        private void Unhook(string method, string evt)
        {
            MethodInfo mi = typeof(TrackBar).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            EventInfo ei = typeof(Control).GetEvent(evt);
            if (mi != null && ei != null)
            {
                ei.RemoveEventHandler(this, Delegate.CreateDelegate(ei.EventHandlerType, this, mi));
            }
        }

        #region properties

        /// <summary>
        /// Shows the tracker as the active one (ActivityImage).
        /// </summary>
        [Category("附加属性")]
        public bool Activity
        {
            get { return _activity; }
            set { _activity = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Image ActivityImage
        {
            get { return _activityImage; }
            set { _activityImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// The tracker image used while the control is disabled.
        /// </summary>
        [Category("附加属性")]
        public Image EnableImage
        {
            get { return _enableImage; }
            set { _enableImage = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Image HoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// The tracker image while it is being dragged (lower-case p, as the designers write it).
        /// </summary>
        [Category("附加属性")]
        public Image pressedImage
        {
            get { return _pressedImage; }
            set { _pressedImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// The border colour of a tracker drawn without an image.
        /// </summary>
        [Category("附加属性")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The value a double click restores when DoubleClickDefault is set.
        /// </summary>
        [Category("附加属性")]
        public int DefaultValue { get; set; }

        [Category("附加属性")]
        public bool DoubleClickDefault { get; set; }

        /// <summary>
        /// Extra margin at both ends of the track, along it.
        /// </summary>
        [Category("附加属性")]
        public int IndentHeight
        {
            get { return _indentHeight; }
            set { _indentHeight = Math.Max(0, value); this.Invalidate(); }
        }

        /// <summary>
        /// Extra margin at both sides of the track, across it.
        /// </summary>
        [Category("附加属性")]
        public int IndentWidth
        {
            get { return _indentWidth; }
            set { _indentWidth = Math.Max(0, value); this.Invalidate(); }
        }

        /// <summary>
        /// The spacing of the minor ticks, in value units.
        /// </summary>
        [Category("附加属性")]
        public int SmallTickFrequency
        {
            get { return _smallTickFrequency; }
            set { _smallTickFrequency = value; this.Invalidate(); }
        }

        /// <summary>
        /// The length of a minor tick in pixels (a major tick is twice as long).
        /// </summary>
        [Category("附加属性")]
        public int SmallTickWidth
        {
            get { return _smallTickWidth; }
            set { _smallTickWidth = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TickColor
        {
            get { return _tickColor; }
            set { _tickColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The divisor that turns a value into the number shown on a scale (100: hundredths).
        /// </summary>
        [Category("附加属性")]
        public int TickMultiple
        {
            get { return _tickMultiple; }
            set { _tickMultiple = value; this.Invalidate(); }
        }

        /// <summary>
        /// The colour of the part of the track the tracker has passed (from Minimum to Value).
        /// </summary>
        [Category("附加属性")]
        public Color TrackBarColor
        {
            get { return _trackBarColor; }
            set { _trackBarColor = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TrackBorder
        {
            get { return _trackBorder; }
            set { _trackBorder = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TrackerColor
        {
            get { return _trackerColor; }
            set { _trackerColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// Draws the tracker from the images instead of TrackerColor.
        /// </summary>
        [Category("附加属性")]
        public bool TrackerImage
        {
            get { return _trackerImage; }
            set { _trackerImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// Width: the tracker's length along the track; Height: its size across.
        /// </summary>
        [Category("附加属性")]
        public Size TrackerSize
        {
            get { return _trackerSize; }
            set { _trackerSize = value; this.Invalidate(); }
        }

        [Category("附加属性")]
        public Color TrackInnerBorder
        {
            get { return _trackInnerBorder; }
            set { _trackInnerBorder = value; this.Invalidate(); }
        }

        /// <summary>
        /// The colour of the part of the track above the tracker.
        /// </summary>
        [Category("附加属性")]
        public Color TrackLineColor
        {
            get { return _trackLineColor; }
            set { _trackLineColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The thickness of the track, across it.
        /// </summary>
        [Category("附加属性")]
        public int TrackLineHeight
        {
            get { return _trackLineHeight; }
            set { _trackLineHeight = value; this.Invalidate(); }
        }

        #endregion

        #region geometry

        private bool Vertical
        {
            get { return this.Orientation == Orientation.Vertical; }
        }

        // Length along the track and size across it.
        private int Along
        {
            get { return this.Vertical ? this.Height : this.Width; }
        }

        private int Across
        {
            get { return this.Vertical ? this.Width : this.Height; }
        }

        // The tracker centre's travel: Start is the Minimum end, Span the pixels to Maximum.
        private int EndMargin
        {
            get { return _trackerSize.Width / 2 + _indentHeight; }
        }

        private int Span
        {
            get { return Math.Max(1, this.Along - 2 * this.EndMargin); }
        }

        /// <summary>
        /// The pixel position along the control (y when vertical, x when horizontal) of a value.
        /// </summary>
        private int PosOf(int value)
        {
            int range = this.Maximum - this.Minimum;
            int off = range <= 0 ? 0 : (int)Math.Round((double)(value - this.Minimum) * this.Span / range);
            return this.Vertical ? this.Along - this.EndMargin - off : this.EndMargin + off;
        }

        /// <summary>
        /// The value at a pixel position along the control, clamped to Minimum..Maximum.
        /// </summary>
        private int ValueAt(int pos)
        {
            int off = this.Vertical ? this.Along - this.EndMargin - pos : pos - this.EndMargin;
            int v = this.Minimum + (int)Math.Round((double)off * (this.Maximum - this.Minimum) / this.Span);
            return Math.Max(this.Minimum, Math.Min(this.Maximum, v));
        }

        private Rectangle TrackerRect
        {
            get
            {
                int c = this.PosOf(this.Value);
                int len = _trackerSize.Width, thick = Math.Min(_trackerSize.Height, this.Across);
                int side = (this.Across - thick) / 2;
                return this.Vertical ? new Rectangle(side, c - len / 2, thick, len) : new Rectangle(c - len / 2, side, len, thick);
            }
        }

        private int PosOf(Point p)
        {
            return this.Vertical ? p.Y : p.X;
        }

        #endregion

        #region mouse

        /// <summary>
        /// Sets the value from the mouse and raises Scroll when it changed.
        /// </summary>
        private void MoveTo(int value)
        {
            value = Math.Max(this.Minimum, Math.Min(this.Maximum, value));
            if (value != this.Value)
            {
                this.Value = value;
                this.OnScroll(EventArgs.Empty);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Enabled && e.Button == MouseButtons.Left)
            {
                if (e.Clicks > 1 && this.DoubleClickDefault)
                {
                    this.MoveTo(this.DefaultValue);
                }
                else
                {
                    // A grip on the tracker keeps its offset and moves nothing yet; a click
                    // elsewhere on the track brings the tracker's centre to the mouse.
                    bool onTracker = this.TrackerRect.Contains(e.Location);
                    _grip = onTracker ? this.PosOf(this.Value) - this.PosOf(e.Location) : 0;
                    _dragging = true;
                    _state = ControlState.Pressed;
                    this.Capture = true;
                    if (!onTracker)
                    {
                        this.MoveTo(this.ValueAt(this.PosOf(e.Location)));
                    }
                }
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging)
            {
                this.MoveTo(this.ValueAt(this.PosOf(e.Location) + _grip));
            }
            else
            {
                ControlState s = this.TrackerRect.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
                if (s != _state)
                {
                    _state = s;
                    this.Invalidate();
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_dragging)
            {
                _dragging = false;
                this.Capture = false;
                _state = this.TrackerRect.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
                this.Invalidate();
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (!_dragging)
            {
                _state = ControlState.Normal;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Raised by the wheel before the control steps. TrackBar.OnMouseWheel steps by its own
        /// rule (on Mono the wrong way for a vertical fader), so this control raises the event
        /// itself instead of calling it.
        /// </summary>
        public new event MouseEventHandler MouseWheel;

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int before = this.Value;
            if (this.MouseWheel != null)
            {
                this.MouseWheel(this, e);
            }
            // A subscriber that already moved the value (the strips step it themselves) has
            // handled this notch; otherwise one SmallChange per event, up raising the value.
            if (this.Enabled && this.Value == before && e.Delta != 0)
            {
                this.MoveTo(this.Value + (e.Delta > 0 ? this.SmallChange : -this.SmallChange));
            }
            HandledMouseEventArgs h = e as HandledMouseEventArgs;
            if (h != null)
            {
                h.Handled = true;
            }
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Mono's TrackBar has drawn its own look by now; the background goes over it again.
            if (this.BackColor.A < 255 && this.Parent != null)
            {
                GraphicsState st = g.Save();
                g.TranslateTransform(-this.Left, -this.Top);
                PaintEventArgs pe = new PaintEventArgs(g, this.Bounds);
                this.InvokePaintBackground(this.Parent, pe);
                g.Restore(st);
            }
            else
            {
                g.Clear(this.BackColor);
            }

            int margin = this.EndMargin;
            int thick = Math.Max(1, Math.Min(_trackLineHeight, this.Across - 2 * _indentWidth));
            int side = (this.Across - thick) / 2;
            int pos = this.PosOf(this.Value);
            // The track from the Maximum end to the Minimum end, and its passed part.
            Rectangle track, passed;
            if (this.Vertical)
            {
                track = new Rectangle(side, margin, thick, this.Span);
                passed = new Rectangle(side, pos, thick, this.Along - margin - pos);
            }
            else
            {
                track = new Rectangle(margin, side, this.Span, thick);
                passed = new Rectangle(margin, side, pos - margin, thick);
            }
            using (SolidBrush b = new SolidBrush(_trackLineColor))
            {
                g.FillRectangle(b, track);
            }
            using (SolidBrush b = new SolidBrush(this.Enabled ? _trackBarColor : CtlDraw.Grey(_trackBarColor)))
            {
                g.FillRectangle(b, passed);
            }
            if (track.Width > 2 && track.Height > 2)
            {
                using (Pen p = new Pen(_trackInnerBorder))
                {
                    g.DrawRectangle(p, track.X + 1, track.Y + 1, track.Width - 3, track.Height - 3);
                }
            }
            using (Pen p = new Pen(_trackBorder))
            {
                g.DrawRectangle(p, track.X, track.Y, track.Width - 1, track.Height - 1);
            }

            this.DrawTicks(g);
            this.DrawTracker(g);
        }

        /// <summary>
        /// Major ticks every TickFrequency and minor ones every SmallTickFrequency, on the sides
        /// TickStyle names, where there is room beside the tracker.
        /// </summary>
        private void DrawTicks(Graphics g)
        {
            int room = (this.Across - _trackerSize.Height) / 2;
            int range = this.Maximum - this.Minimum;
            if (this.TickStyle == TickStyle.None || room < 2 || range <= 0)
            {
                return;
            }
            using (Pen p = new Pen(_tickColor))
            {
                int step = _smallTickFrequency > 0 ? _smallTickFrequency : this.TickFrequency;
                for (int v = this.Minimum; step > 0 && v <= this.Maximum; v += step)
                {
                    bool major = this.TickFrequency > 0 && (v - this.Minimum) % this.TickFrequency == 0;
                    this.DrawTick(g, p, this.PosOf(v), Math.Min(room - 1, major ? 2 * _smallTickWidth : _smallTickWidth));
                }
                this.DrawTick(g, p, this.PosOf(this.Maximum), room - 1);
            }
        }

        private void DrawTick(Graphics g, Pen p, int pos, int len)
        {
            bool first = this.TickStyle == TickStyle.TopLeft || this.TickStyle == TickStyle.Both;
            bool second = this.TickStyle == TickStyle.BottomRight || this.TickStyle == TickStyle.Both;
            int far = this.Across - 1;
            if (this.Vertical)
            {
                if (first) g.DrawLine(p, 0, pos, len, pos);
                if (second) g.DrawLine(p, far - len, pos, far, pos);
            }
            else
            {
                if (first) g.DrawLine(p, pos, 0, pos, len);
                if (second) g.DrawLine(p, pos, far - len, pos, far);
            }
        }

        private void DrawTracker(Graphics g)
        {
            Rectangle r = this.TrackerRect;
            Image img = null;
            if (_trackerImage)
            {
                if (!this.Enabled) img = _enableImage;
                else if (_state == ControlState.Pressed) img = _pressedImage;
                else if (_activity) img = _activityImage;
                else if (_state == ControlState.Hover) img = _hoverImage;
                img = img ?? _normalImage;
            }
            // A rounded block in TrackerColor with a grip line across its middle; an image is
            // drawn over it, so a blank placeholder image still leaves the tracker visible.
            Color face = !this.Enabled ? CtlDraw.Grey(_trackerColor)
                : _state == ControlState.Pressed ? CtlDraw.Blend(_trackerColor, Color.Black, 0.2f)
                : _state == ControlState.Hover || _activity ? CtlDraw.Blend(_trackerColor, Color.White, 0.2f)
                : _trackerColor;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = CtlDraw.RoundPath(new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1), 2, RoundStyle.All))
            using (SolidBrush b = new SolidBrush(face))
            using (Pen p = new Pen(_borderColor))
            {
                g.FillPath(b, path);
                g.DrawPath(p, path);
            }
            g.SmoothingMode = SmoothingMode.None;
            using (Pen p = new Pen(Color.FromArgb(200, Color.White)))
            {
                int c = this.PosOf(this.Value);
                if (this.Vertical) g.DrawLine(p, r.X + 2, c, r.Right - 3, c);
                else g.DrawLine(p, c, r.Y + 2, c, r.Bottom - 3);
            }
            if (img != null)
            {
                g.DrawImage(img, r);
            }
        }

        #endregion
    }
}
