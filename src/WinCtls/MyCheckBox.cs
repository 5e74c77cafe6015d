using System;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// The program's check box; it adds nothing to CheckBox.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
    }
}
