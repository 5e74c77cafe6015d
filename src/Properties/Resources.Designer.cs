namespace AppClient.Properties
{
    using System;

    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The resource manager of AppClient.Properties.Resources.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("AppClient.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The XML of the built-in text table (Properties/lan.xml).
        /// </summary>
        internal static string lan
        {
            get { return ResourceManager.GetString("lan"); }
        }

        /// <summary>
        /// The image of a linked channel strip.
        /// </summary>
        internal static System.Drawing.Bitmap linked
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("linked"); }
        }

        /// <summary>
        /// The image of a muted channel strip.
        /// </summary>
        internal static System.Drawing.Bitmap mute
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("mute"); }
        }

        /// <summary>
        /// The image of an unmuted channel strip.
        /// </summary>
        internal static System.Drawing.Bitmap Unmute
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Unmute"); }
        }
    }
}
