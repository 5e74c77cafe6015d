/*
 * Draws a clickable button on a PictureBox in two passes. OnPaintBackground covers the client area
 * with the image for the current state, or with a solid fill where that image is null, and OnPaint
 * then draws Text over it with TextRenderer. The state is chosen by IsEnabled first and then
 * Selected, each with a hover variant driven by the mouse enter and leave handlers. Every
 * appearance setter invalidates the control, so each change shows on the next paint. A click is
 * swallowed while IsEnabled is false; otherwise a DialogResult other than None is copied to the
 * containing form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    /// <summary>
    /// A text button with a Selected state. It paints the image of its state (normal, selected,
    /// each with a hover variant, or disabled) or, where that image is null, a plain fill, and then
    /// its Text in FontColor at TextAlign.
    /// </summary>
    public class SelectButton : PictureBox
    {
        private bool _selected = false;
        private bool _isEnabled = true;
        private bool _hover = false;
        private Image _normalImage = null;
        private Image _normalHoverImage = null;
        private Image _selectedImage = null;
        private Image _selectHoverImage = null;
        private Image _disEnableImage = null;
        private Color _fontColor = Color.White;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private string _toolTipText = null;
        private ToolTip _toolTip = null;

        public SelectButton()
        {
            // Double buffering hides the gap between the separate background and text passes.
            // ResizeRedraw repaints the whole control on resize, since the image is stretched to
            // its size.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Given to the form holding the button when it is clicked, as a Button does.
        /// </summary>
        [DefaultValue(DialogResult.None)]
        public DialogResult DialogResult { get; set; }

        [Description("是否选中"), Category("附加属性")]
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; this.Invalidate(); }
        }

        /// <summary>
        /// False shows DisEnableImage and ignores clicks.
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; this.Invalidate(); }
        }

        public Image NormalImage
        {
            get { return _normalImage; }
            set { _normalImage = value; this.Invalidate(); }
        }

        public Image NormalHoverImage
        {
            get { return _normalHoverImage; }
            set { _normalHoverImage = value; this.Invalidate(); }
        }

        public Image SelectedImage
        {
            get { return _selectedImage; }
            set { _selectedImage = value; this.Invalidate(); }
        }

        public Image SelectHoverImage
        {
            get { return _selectHoverImage; }
            set { _selectHoverImage = value; this.Invalidate(); }
        }

        public Image DisEnableImage
        {
            get { return _disEnableImage; }
            set { _disEnableImage = value; this.Invalidate(); }
        }

        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; this.Invalidate(); }
        }

        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; this.Invalidate(); }
        }

        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                _toolTipText = value;
                // The ToolTip is created only for the first non-empty text. Later values, empty
                // ones included, are handed to that same instance.
                if (_toolTip == null && !string.IsNullOrEmpty(value)) _toolTip = new ToolTip();
                if (_toolTip != null) _toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image img;
            Color fill;
            // Disabled wins over Selected: a selected but disabled button shows DisEnableImage or
            // the grey 70,70,70 fill, and hover is ignored.
            if (!_isEnabled)
            {
                img = _disEnableImage;
                fill = Color.FromArgb(70, 70, 70);
            }
            else if (_selected)
            {
                img = _hover ? _selectHoverImage : _selectedImage;
                fill = _hover ? ControlPaint.Light(ControlMess.AppColor) : ControlMess.AppColor;
            }
            else
            {
                img = _hover ? _normalHoverImage : _normalImage;
                fill = _hover ? Color.FromArgb(70, 82, 104) : Color.FromArgb(45, 52, 66);
            }
            if (img != null)
            {
                // The image is stretched to the client rectangle, whatever its aspect ratio.
                e.Graphics.DrawImage(img, this.ClientRectangle);
            }
            else
            {
                using (SolidBrush b = new SolidBrush(fill))
                {
                    e.Graphics.FillRectangle(b, this.ClientRectangle);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            int a = (int)_textAlign;
            // ContentAlignment uses one bit per cell: 0x111 left, 0x222 centre, 0x444 right
            // columns; 0x007 top, 0x070 middle, 0x700 bottom rows.
            if ((a & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            else if ((a & 0x444) != 0) flags |= TextFormatFlags.Right;
            // Left and Top have no flag of their own because they are the TextFormatFlags
            // defaults. MiddleRight (0x040) sets Right and VerticalCenter, while TopLeft (0x001)
            // sets neither.
            if ((a & 0x070) != 0) flags |= TextFormatFlags.VerticalCenter;
            else if ((a & 0x700) != 0) flags |= TextFormatFlags.Bottom;
            // Disabled text is always grey, whatever FontColor is set to. Text too long for one
            // line is cut off with an ellipsis.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, _isEnabled ? _fontColor : Color.Gray, flags);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text is drawn only in OnPaint, so a change to it needs a repaint.
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            this.Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Returning before base.OnClick means Click handlers are not raised while IsEnabled is
            // false.
            if (!_isEnabled) return;
            base.OnClick(e);
            if (this.DialogResult != DialogResult.None)
            {
                Form f = this.FindForm();
                // Setting the form's DialogResult closes the form when it was shown with
                // ShowDialog. A button that is not on any form does nothing here.
                if (f != null) f.DialogResult = this.DialogResult;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The lazily created ToolTip is disposed only when disposing is true. It is then set
            // to null, so a repeated Dispose skips it.
            if (disposing && _toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            base.Dispose(disposing);
        }
    }
}
