using System;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// The program's data grid; FrmLanguageSet configures everything through DataGridView.
    /// </summary>
    public class MyDataGrid : DataGridView
    {
    }
}
