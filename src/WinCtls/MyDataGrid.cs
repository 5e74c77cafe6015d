using System;
using System.Windows.Forms;

namespace WinCtls
{
    /// <summary>
    /// The program's data grid; FrmLanguageSet configures everything through DataGridView.
    /// A check box cell stores its column's TrueValue/FalseValue and takes one click.
    /// </summary>
    public class MyDataGrid : DataGridView
    {
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            // A check box edit is committed at once, so one click ticks the row.
            if (this.CurrentCell is DataGridViewCheckBoxCell)
                this.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewCheckBoxColumn col = this.Columns[e.ColumnIndex] as DataGridViewCheckBoxColumn;
            if (col == null) return;
            // Mono commits "True"/"False" into the bound column; the column's own values go there instead.
            DataGridViewCell cell = this.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string value = Convert.ToString(cell.Value);
            if (value == "True")
                cell.Value = col.TrueValue;
            else if (value == "False")
                cell.Value = col.FalseValue;
        }
    }
}
