/*
 * Holds one band point's values and drawing state as settable properties with no logic of its own.
 * An EqualizerList keeps these in its EqItems list.
 */
using System;
using System.Drawing;

namespace WinCtls
{
    /// <summary>
    /// One band point of an EqualizerList: its values and how it is drawn.
    /// </summary>
    public class EqItem
    {
        public Color BackColor { get; set; }
        public byte Bypass { get; set; }
        public int EqIndex { get; set; }
        public uint Fc { get; set; }
        public float Gain { get; set; }
        public Image HoverImage { get; set; }
        public bool IsSelect { get; set; }
        /// <summary>
        /// One of Normal, Hover or Pressed. Nothing in this class changes it, so the code that
        /// handles the mouse must set it.
        /// </summary>
        public ControlState MouseState { get; set; }
        public string Name { get; set; }
        public Image NorImage { get; set; }
        public float Q { get; set; }
        public Rectangle Rect { get; set; }
        public RectangleF Rectangle { get; set; }
        public Image SelectedHoverImage { get; set; }
        public Image SelectedImage { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public byte Type { get; set; }
    }
}
