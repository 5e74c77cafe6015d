/*
 * Holds one filter handle's state. EqualizerList draws each visible item in HlpItems with its
 * BackColor and Text, at the filter's Fc and not this Fc, and sets IsSelect on press.
 */
using System;
using System.Drawing;

namespace WinCtls
{
    /// <summary>
    /// The high-pass ("H") or low-pass ("L") handle of an EqualizerList.
    /// </summary>
    public class HlpItem
    {
        public Color BackColor { get; set; }
        public byte Bypass { get; set; }
        public ushort Fc { get; set; }
        public int HlpIndex { get; set; }
        /// <summary>
        /// EqualizerList takes "H" as the high-pass and any other value as the low-pass.
        /// </summary>
        public string HorL { get; set; }
        public bool IsSelect { get; set; }
        public ControlState MouseState { get; set; }
        public string Name { get; set; }
        public RectangleF Rectangle { get; set; }
        public byte Slope { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public byte Type { get; set; }
        public bool Visible { get; set; }
    }
}
