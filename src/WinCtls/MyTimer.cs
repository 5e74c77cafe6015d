using System;

namespace WinCtls
{
    /// <summary>
    /// A System.Timers.Timer that carries what its Elapsed handler needs: the channel, the EQ
    /// band and the filter ("H" or "L") it was started for, and a free Tag.
    /// </summary>
    public class MyTimer : System.Timers.Timer
    {
        /// <summary>
        /// The channel key, e.g. "Out0".
        /// </summary>
        public string Channel { get; set; }

        /// <summary>
        /// The EQ band index.
        /// </summary>
        public int EqIndex { get; set; }

        /// <summary>
        /// The filter kind: "H" high-pass, "L" low-pass.
        /// </summary>
        public string HlpfType { get; set; }

        /// <summary>
        /// A free object the caller attaches.
        /// </summary>
        public object Tag { get; set; }
    }
}
