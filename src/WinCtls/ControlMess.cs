using System;
using System.Drawing;

namespace WinCtls
{
    /// <summary>
    /// The colours the controls of the program share.
    /// </summary>
    public static class ControlMess
    {
        /// <summary>
        /// The program's accent colour.
        /// </summary>
        public static Color AppColor = Color.FromArgb(15, 118, 211);

        /// <summary>
        /// The colour of plain text on the dark screens.
        /// </summary>
        public static Color TextColor = Color.DarkGray;
    }
}
