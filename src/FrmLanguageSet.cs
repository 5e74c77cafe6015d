/*
 * Lets a user pick controls of another form and record their display texts as rows in the shared
 * CSysMess.TextDt table, then edit, delete and save those rows. On load the grid is bound to a
 * filtered view of that table, and FindControl walks the target form's control tree to list in the
 * checked list the controls that have no row yet for that form. Adding turns ticked list entries
 * into rows through AddControl, and deleting removes grid rows ticked in the SelectBox column.
 * Both then rebuild the list, so added controls leave it and deleted ones return. Save and Delete
 * write the whole table, without SelectBox, to lan.xml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WinCtls;
using DevOpt;
using System.IO;
using AppClient.Properties;

namespace AppClient
{
    /// <summary>
    /// Dialog for one target form passed to the constructor; every row it shows, creates or deletes
    /// is matched by that form's Name in the frm column.
    /// </summary>
    public class FrmLanguageSet : Win8Form
    {
        private MyPanel pnl;
        private MyDataGrid datagrid;
        private MyPanel myPanel2;
        private MyBaseButton btn_Close;
        private MyBaseButton btn_Save;
        private MyBaseButton btn_Del;
        private MyPanel myPanel4;
        private MyBaseButton btn_Add;
        private MyPanel myPanel1;
        private MyPanel myPanel3;
        private MyLable myLable1;
        private CheckedListBox chl;
        private MyPanel myPanel5;
        private MyCheckBox select_All;
        private MyPanel myPanel6;
        private MyCheckBox Select_AllRow;
        private DataGridViewCheckBoxColumn SelectBox;
        private DataGridViewTextBoxColumn frm;
        private DataGridViewTextBoxColumn cname;
        private DataGridViewTextBoxColumn ctype;
        private DataGridViewTextBoxColumn ctext;
        private DataGridViewTextBoxColumn tptext;
        private DataGridViewTextBoxColumn enlbltext;
        private IContainer components = null;
        /// <summary>
        /// The Name of this form is the frm value in every filter and every new row, so two forms
        /// with the same Name share rows.
        /// </summary>
        Form _frm = null;

        DataTable _dt = null;
        public FrmLanguageSet(Form frm)
        {
            _frm = frm;
            InitializeComponent();
        }

        /// <summary>
        /// The grid is bound before FindControl fills the list; both read CSysMess.TextDt, and
        /// Binddatagrid returns without binding when that table is null.
        /// </summary>
        private void FrmLanguageSet_Load(object sender, EventArgs e)
        {
            // The lan resource string is parsed as XML from its UTF-8 bytes, and its first table
            // gets the same SelectBox column that the grid binds to.
            byte[] buff = Encoding.UTF8.GetBytes(Resources.lan);
            MemoryStream ms = new MemoryStream(buff);
            DataSet ds = new DataSet();
            ds.ReadXml(ms);
            ds.Tables[0].Columns.Add("SelectBox");
            _dt = ds.Tables[0];
            datagrid.AutoGenerateColumns = false;
            
            this.Binddatagrid();
            FindControl(_frm);

        }
        /// <summary>
        /// Recursive walk: p itself is listed when no row has its name, unless it is a Panel,
        /// PictureBox or GroupBox. Leaf children are listed whatever their type. A child with
        /// children of its own is listed as one entry if it is IText; otherwise it is walked, so
        /// its inner controls are listed. For example, a GroupBox holding a Label lists the Label
        /// but not the GroupBox. The match uses only frm and cname, so a row of any texttype or
        /// langid hides the control.
        /// </summary>
        private void FindControl(Control p)
        {
            DataRow[] rows = CSysMess.TextDt.Select("frm='" + _frm.Name+"' and  cname='"+p.Name + "'");
            if (rows.Length == 0)
            {
                if (!(p is Panel) && !(p is PictureBox) && !(p is GroupBox))
                {
                    chl.Items.Add(p.Name);
                }
            }
            foreach (Control child in p.Controls)
            {
                if (child.Controls.Count == 0)
                {
                    DataRow[] childRows = CSysMess.TextDt.Select("frm='" + _frm.Name + "' and  cname='" + child.Name + "'");
                    if (childRows.Length == 0)
                    {
                        chl.Items.Add(child.Name);
                    }
                }
                else
                {
                    if (child is IText)//有子集，把本身填入
                    {
                        DataRow[] childRows = CSysMess.TextDt.Select("frm='" + _frm.Name + "' and  cname='" + child.Name + "'");
                        if (childRows.Length == 0)
                        {
                            chl.Items.Add(child.Name);
                        }
                    }
                    else
                        this.FindControl(child);
                }
            }
            
        }
        /// <summary>
        /// Edits made in the grid go straight into the shared table's rows, because the view wraps
        /// those rows and does not hold copies.
        /// </summary>
        private void Binddatagrid()
        {
            if (CSysMess.TextDt == null) return;
            DataView dv = new DataView(CSysMess.TextDt);
            dv.RowFilter = " frm='" + _frm.Name + "' and texttype=1";
            datagrid.DataSource = dv;
        }

        /// <summary>
        /// Row.Delete followed by AcceptChanges removes the ticked rows from the table. The whole
        /// table, including other forms' rows, is then written as in btn_Save_Click, and the list
        /// is rebuilt so the deleted controls appear again as candidates.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (datagrid.Rows.Count == 0) return;
            if (MessageBox.Show("是否确认删除所选？", "提问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // Selection lives in the SelectBox column as "T"/"F", matching the grid column's
            // TrueValue and FalseValue. The shared table keeps ticks made in other windows'
            // dialogs, so only the rows this grid shows (this window's texttype 1 rows) are taken.
            DataRow[] ticked = Array.FindAll(CSysMess.TextDt.Select("SelectBox='T'"), r => r["frm"].ToString() == _frm.Name && r["texttype"].ToString() == "1");
            if (ticked.Length == 0) return;
            for (int i = 0; i < ticked.Length; i++)
            {
                ticked[i].Delete();
            }
            CSysMess.TextDt.AcceptChanges();
            DataSet ds = new DataSet();
            // A copy is written so the SelectBox column can be dropped from the file while staying
            // in the shared table that the grid binds to; the relative path resolves against the
            // process's current directory.
            DataTable dt = CSysMess.TextDt.Copy();
            dt.Columns.Remove("SelectBox");
            ds.Tables.Add(dt);
            ds.WriteXml("lan.xml");
            chl.Items.Clear();
            this.FindControl(_frm);
            MessageBox.Show("删除成功！");
        }

        /// <summary>
        /// Nothing is saved here, but edits and added rows remain in the in-memory shared table
        /// after the dialog closes.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Nothing is written when the grid shows no rows for this form.
            if (datagrid.Rows.Count == 0) return;
            CSysMess.TextDt.AcceptChanges();
            DataSet ds = new DataSet();
            DataTable dt = CSysMess.TextDt.Copy();
            dt.Columns.Remove("SelectBox");
            ds.Tables.Add(dt);
            ds.WriteXml("lan.xml");
            MessageBox.Show("保存成功！");
        }

        /// <summary>
        /// Each ticked name is searched through the whole control tree of _frm. The form is not
        /// among its own Controls, so its name matches only through the s == _frm.Name check. When
        /// several controls share a name, only the first one found gets a row.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            foreach (string s in this.chl.CheckedItems)
            {
                // A control without a name can be neither searched for nor keyed by a row.
                if (string.IsNullOrEmpty(s))
                    continue;
                Control[] found = _frm.Controls.Find(s, true);
                if (found.Length == 0 && s == _frm.Name)
                {
                    this.AddControl(_frm);
                    continue;
                }
                else
                    this.AddControl(found[0]);

            }
            // Rebinding and rebuilding the list make the new rows show in the grid and remove
            // their names from the list.
            this.Binddatagrid();
            chl.Items.Clear();
            this.FindControl(_frm);
        }

        /// <summary>
        /// Checks or unchecks every list entry to match the box.
        /// </summary>
        private void select_All_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < chl.Items.Count; i++)
            {
                this.chl.SetItemChecked(i, this.select_All.Checked);
            }
        }
        /// <summary>
        /// Branch order matters: IText is tested first, so an IText control that also derives from
        /// a later type takes the lbltext branch. MyImageButton rows also store its ToolTipText in
        /// tptext. A control that matches no branch gets no row, so FindControl lists it again.
        /// Each row gets langid from CSysMess.SysLang and texttype 1, which puts it in the grid's
        /// view.
        /// </summary>
        private void AddControl(Control c)
        {
            if (c is IText)
            {
                IText it = c as IText;
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["lbltext"] = it.GetLableText();
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
            else if (c is MyImageButton)
            {
                MyImageButton button = c as MyImageButton;
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["tptext"] = button.ToolTipText;
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
            else if (c is Form)
            {
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
            else if (c is Label)
            {
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
            else if (c is Button)
            {
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
            else if (c is SelectButton)
            {
                DataRow dr = CSysMess.TextDt.NewRow();
                dr["langid"] = CSysMess.SysLang;
                dr["frm"] = _frm.Name;
                dr["cname"] = c.Name;
                dr["ctype"] = c.GetType().ToString();
                dr["ctext"] = c.Text;
                dr["texttype"] = 1;
                CSysMess.TextDt.Rows.Add(dr);
            }
        }

        private void datagrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Writes T or F, the SelectBox column's TrueValue and FalseValue, into the bound rows.
        /// Only rows in this form's view are changed, and these are the rows btn_Del_Click filters
        /// for.
        /// </summary>
        private void Select_AllRow_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in datagrid.Rows)
            {
                DataRow dataRow = (row.DataBoundItem as DataRowView).Row;
                dataRow["SelectBox"] = this.Select_AllRow.Checked ? "T" : "F";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: grid columns bind by DataPropertyName to frm, cname, ctype, ctext,
        /// tptext and lbltext, ctype is hidden, and the SelectBox check column stores ticks as the
        /// strings T and F.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLanguageSet));
            this.pnl = new MyPanel();
            this.datagrid = new MyDataGrid();
            this.SelectBox = new DataGridViewCheckBoxColumn();
            this.frm = new DataGridViewTextBoxColumn();
            this.cname = new DataGridViewTextBoxColumn();
            this.ctype = new DataGridViewTextBoxColumn();
            this.ctext = new DataGridViewTextBoxColumn();
            this.tptext = new DataGridViewTextBoxColumn();
            this.enlbltext = new DataGridViewTextBoxColumn();
            this.myPanel2 = new MyPanel();
            this.myPanel4 = new MyPanel();
            this.btn_Add = new MyBaseButton();
            this.btn_Del = new MyBaseButton();
            this.btn_Save = new MyBaseButton();
            this.btn_Close = new MyBaseButton();
            this.myPanel5 = new MyPanel();
            this.select_All = new MyCheckBox();
            this.myPanel1 = new MyPanel();
            this.chl = new CheckedListBox();
            this.myPanel3 = new MyPanel();
            this.myLable1 = new MyLable();
            this.myPanel6 = new MyPanel();
            this.Select_AllRow = new MyCheckBox();
            this.pnl.SuspendLayout();
            ((ISupportInitialize)(this.datagrid)).BeginInit();
            this.myPanel2.SuspendLayout();
            this.myPanel4.SuspendLayout();
            this.myPanel5.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.myPanel3.SuspendLayout();
            this.myPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.pnl.BorderColor = Color.FromArgb(180, 180, 180);
            this.pnl.Controls.Add(this.datagrid);
            this.pnl.Dock = DockStyle.Fill;
            this.pnl.Location = new Point(8, 25);
            this.pnl.MouseWheelScroll = true;
            this.pnl.Name = "pnl";
            this.pnl.Padding = new Padding(2);
            this.pnl.Size = new Size(867, 544);
            this.pnl.TabIndex = 11;
            // 
            // datagrid
            // 
            this.datagrid.AllowUserToAddRows = false;
            this.datagrid.AllowUserToDeleteRows = false;
            this.datagrid.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.FromArgb(241, 241, 241);
            this.datagrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.datagrid.BackgroundColor = Color.White;
            this.datagrid.BorderStyle = BorderStyle.Fixed3D;
            this.datagrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            this.datagrid.ColumnHeadersHeight = 24;
            this.datagrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.datagrid.Columns.AddRange(new DataGridViewColumn[] {
            this.SelectBox,
            this.frm,
            this.cname,
            this.ctype,
            this.ctext,
            this.tptext,
            this.enlbltext});
            this.datagrid.Dock = DockStyle.Fill;
            this.datagrid.Location = new Point(3, 3);
            this.datagrid.MultiSelect = false;
            this.datagrid.Name = "datagrid";
            this.datagrid.RowHeadersVisible = false;
            this.datagrid.RowTemplate.Height = 23;
            this.datagrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.datagrid.Size = new Size(860, 537);
            this.datagrid.TabIndex = 14;
            this.datagrid.CellDoubleClick += new DataGridViewCellEventHandler(this.datagrid_CellDoubleClick);
            // 
            // SelectBox
            // 
            this.SelectBox.DataPropertyName = "SelectBox";
            this.SelectBox.FalseValue = "F";
            this.SelectBox.Frozen = true;
            this.SelectBox.HeaderText = "选择";
            this.SelectBox.Name = "SelectBox";
            this.SelectBox.TrueValue = "T";
            this.SelectBox.Width = 40;
            // 
            // frm
            // 
            this.frm.DataPropertyName = "frm";
            this.frm.Frozen = true;
            this.frm.HeaderText = "窗体名称";
            this.frm.Name = "frm";
            this.frm.ReadOnly = true;
            // 
            // cname
            // 
            this.cname.DataPropertyName = "cname";
            this.cname.Frozen = true;
            this.cname.HeaderText = "控件名称";
            this.cname.Name = "cname";
            this.cname.ReadOnly = true;
            // 
            // ctype
            // 
            this.ctype.DataPropertyName = "ctype";
            this.ctype.HeaderText = "控件类型";
            this.ctype.Name = "ctype";
            this.ctype.ReadOnly = true;
            this.ctype.Visible = false;
            this.ctype.Width = 250;
            // 
            // ctext
            // 
            this.ctext.DataPropertyName = "ctext";
            this.ctext.HeaderText = "文本";
            this.ctext.Name = "ctext";
            this.ctext.Width = 200;
            // 
            // tptext
            // 
            this.tptext.DataPropertyName = "tptext";
            this.tptext.HeaderText = "鼠标提示";
            this.tptext.Name = "tptext";
            this.tptext.Width = 200;
            // 
            // enlbltext
            // 
            this.enlbltext.DataPropertyName = "lbltext";
            this.enlbltext.HeaderText = "标签";
            this.enlbltext.Name = "enlbltext";
            this.enlbltext.Width = 200;
            // 
            // myPanel2
            // 
            this.myPanel2.Border3DStyle = MyPanel.BorderMode.Etched;
            this.myPanel2.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel2.Controls.Add(this.myPanel4);
            this.myPanel2.Controls.Add(this.myPanel5);
            this.myPanel2.Controls.Add(this.myPanel1);
            this.myPanel2.Controls.Add(this.myPanel3);
            this.myPanel2.Dock = DockStyle.Right;
            this.myPanel2.Location = new Point(875, 25);
            this.myPanel2.MouseWheelScroll = true;
            this.myPanel2.Name = "myPanel2";
            this.myPanel2.Padding = new Padding(2);
            this.myPanel2.Size = new Size(155, 582);
            this.myPanel2.TabIndex = 13;
            // 
            // myPanel4
            // 
            this.myPanel4.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanel4.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel4.Controls.Add(this.btn_Add);
            this.myPanel4.Controls.Add(this.btn_Del);
            this.myPanel4.Controls.Add(this.btn_Save);
            this.myPanel4.Controls.Add(this.btn_Close);
            this.myPanel4.Dock = DockStyle.Top;
            this.myPanel4.Location = new Point(3, 398);
            this.myPanel4.MouseWheelScroll = true;
            this.myPanel4.Name = "myPanel4";
            this.myPanel4.Padding = new Padding(0);
            this.myPanel4.Size = new Size(148, 184);
            this.myPanel4.TabIndex = 13;
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new Point(4, 12);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.RoundStyle = RoundStyle.None;
            this.btn_Add.ShowNice = true;
            this.btn_Add.Size = new Size(139, 23);
            this.btn_Add.TabIndex = 10;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.Location = new Point(4, 43);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.RoundStyle = RoundStyle.None;
            this.btn_Del.ShowNice = true;
            this.btn_Del.Size = new Size(139, 23);
            this.btn_Del.TabIndex = 9;
            this.btn_Del.Text = "删除";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new EventHandler(this.btn_Del_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new Point(4, 74);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.RoundStyle = RoundStyle.None;
            this.btn_Save.ShowNice = true;
            this.btn_Save.Size = new Size(139, 23);
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new Point(4, 103);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.RoundStyle = RoundStyle.None;
            this.btn_Close.ShowNice = true;
            this.btn_Close.Size = new Size(139, 23);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "关闭";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // myPanel5
            // 
            this.myPanel5.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanel5.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel5.Controls.Add(this.select_All);
            this.myPanel5.Dock = DockStyle.Top;
            this.myPanel5.Location = new Point(3, 371);
            this.myPanel5.MouseWheelScroll = true;
            this.myPanel5.Name = "myPanel5";
            this.myPanel5.Padding = new Padding(0);
            this.myPanel5.Size = new Size(148, 27);
            this.myPanel5.TabIndex = 14;
            // 
            // select_All
            // 
            this.select_All.AutoSize = true;
            this.select_All.BackColor = Color.Transparent;
            this.select_All.Location = new Point(3, 4);
            this.select_All.Name = "select_All";
            this.select_All.Size = new Size(48, 16);
            this.select_All.TabIndex = 0;
            this.select_All.Text = "全选";
            this.select_All.UseVisualStyleBackColor = false;
            this.select_All.CheckedChanged += new EventHandler(this.select_All_CheckedChanged);
            // 
            // myPanel1
            // 
            this.myPanel1.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanel1.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel1.Controls.Add(this.chl);
            this.myPanel1.Dock = DockStyle.Top;
            this.myPanel1.Location = new Point(3, 30);
            this.myPanel1.MouseWheelScroll = true;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Padding = new Padding(1);
            this.myPanel1.Size = new Size(148, 341);
            this.myPanel1.TabIndex = 11;
            // 
            // chl
            // 
            this.chl.BorderStyle = BorderStyle.None;
            this.chl.CheckOnClick = true;
            this.chl.Dock = DockStyle.Fill;
            this.chl.FormattingEnabled = true;
            this.chl.Location = new Point(2, 2);
            this.chl.Name = "chl";
            this.chl.Size = new Size(143, 336);
            this.chl.TabIndex = 11;
            // 
            // myPanel3
            // 
            this.myPanel3.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanel3.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel3.Controls.Add(this.myLable1);
            this.myPanel3.Dock = DockStyle.Top;
            this.myPanel3.Location = new Point(3, 3);
            this.myPanel3.MouseWheelScroll = true;
            this.myPanel3.Name = "myPanel3";
            this.myPanel3.Padding = new Padding(0);
            this.myPanel3.Size = new Size(148, 27);
            this.myPanel3.TabIndex = 12;
            // 
            // myLable1
            // 
            this.myLable1.AutoSize = true;
            this.myLable1.Location = new Point(48, 7);
            this.myLable1.Name = "myLable1";
            this.myLable1.Size = new Size(53, 12);
            this.myLable1.TabIndex = 11;
            this.myLable1.Text = "控件列表";
            this.myLable1.TextAlign = ContentAlignment.MiddleCenter;
            this.myLable1.TextStyle = TextStyle.Normal;
            // 
            // myPanel6
            // 
            this.myPanel6.Border3DStyle = MyPanel.BorderMode.RaisedInner;
            this.myPanel6.BorderColor = Color.FromArgb(180, 180, 180);
            this.myPanel6.Controls.Add(this.Select_AllRow);
            this.myPanel6.Dock = DockStyle.Bottom;
            this.myPanel6.Location = new Point(8, 569);
            this.myPanel6.MouseWheelScroll = true;
            this.myPanel6.Name = "myPanel6";
            this.myPanel6.Padding = new Padding(0);
            this.myPanel6.Size = new Size(867, 38);
            this.myPanel6.TabIndex = 15;
            // 
            // Select_AllRow
            // 
            this.Select_AllRow.AutoSize = true;
            this.Select_AllRow.BackColor = Color.Transparent;
            this.Select_AllRow.Location = new Point(19, 11);
            this.Select_AllRow.Name = "Select_AllRow";
            this.Select_AllRow.Size = new Size(48, 16);
            this.Select_AllRow.TabIndex = 0;
            this.Select_AllRow.Text = "全选";
            this.Select_AllRow.UseVisualStyleBackColor = false;
            this.Select_AllRow.CheckedChanged += new EventHandler(this.Select_AllRow_CheckedChanged);
            // 
            // FrmLanguageSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 240, 240);
            this.BorderWidth = 8;
            this.CanResize = false;
            this.CaptionHeight = 25;
            this.ClientSize = new Size(1038, 615);
            this.ControlBoxOffset = new Point(8, 0);
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.myPanel6);
            this.Controls.Add(this.myPanel2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLanguageSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "窗体语言设置";
            this.Load += new EventHandler(this.FrmLanguageSet_Load);
            this.pnl.ResumeLayout(false);
            ((ISupportInitialize)(this.datagrid)).EndInit();
            this.myPanel2.ResumeLayout(false);
            this.myPanel4.ResumeLayout(false);
            this.myPanel5.ResumeLayout(false);
            this.myPanel5.PerformLayout();
            this.myPanel1.ResumeLayout(false);
            this.myPanel3.ResumeLayout(false);
            this.myPanel3.PerformLayout();
            this.myPanel6.ResumeLayout(false);
            this.myPanel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
