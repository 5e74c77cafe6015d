using System;
using System.Windows.Forms;

namespace AppClient
{
    /// <summary>
    /// The base of the program's screens: it allows a transparent BackColor and applies the
    /// screen's rows of the text table when it loads.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            AppCommon.InitilSystemSet(this);
            base.OnLoad(e);
        }
    }
}
