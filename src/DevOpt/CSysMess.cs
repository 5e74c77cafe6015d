using System;
using System.Data;

namespace DevOpt
{
    /// <summary>
    /// The program-wide state: the device model, the text table and the language.
    /// </summary>
    public static class CSysMess
    {
        /// <summary>
        /// The model of the connected (or, offline, the default) device.
        /// </summary>
        public static DevModel Dm;

        /// <summary>
        /// Preset admin rights; nothing in this program sets it, so the permission overlay stays in force.
        /// </summary>
        public static bool PresetAdmin;

        /// <summary>
        /// The shared language table (loaded at start, with the SelectBox column).
        /// </summary>
        public static DataTable TextDt;

        /// <summary>
        /// The current language id ("en" or "cn").
        /// </summary>
        public static string SysLang = "en";
    }
}
