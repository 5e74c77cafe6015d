using System;

namespace AppClient
{
    /// <summary>
    /// A screen that shows one output channel of the device.
    /// </summary>
    public interface IForm
    {
        /// <summary>
        /// Gets or sets the channel key shown ("Out0", "Out1", ...).
        /// </summary>
        string Chn { get; set; }

        /// <summary>
        /// Builds the screen's controls from the device table.
        /// </summary>
        void InitilFrom();

        /// <summary>
        /// Shows the current values of CSysMess.Dm.
        /// </summary>
        void RefreshForm();
    }

    /// <summary>
    /// A screen whose texts come from the text table.
    /// </summary>
    public interface ILangForm
    {
        void SetLanguage();
    }
}
