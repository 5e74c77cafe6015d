using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WinCtls;
using DevOpt;
using AppClient.Properties;

namespace AppClient
{
    /// <summary>
    /// The tables, open screens and helpers the screens share.
    /// </summary>
    public static class AppCommon
    {
        /// <summary>
        /// device.xml: one row per device model.
        /// </summary>
        public static DataTable DeviceDt;

        /// <summary>
        /// outset.xml: each output's name and linked partner; null when the file is missing.
        /// </summary>
        public static DataTable OutSetDt;

        /// <summary>
        /// The screens the main window hosts, by Name.
        /// </summary>
        public static Dictionary<string, Form> OpenForm = new Dictionary<string, Form>();

        /// <summary>
        /// The main window's scale against its design size, 1 until it is resized.
        /// </summary>
        public static float NewX = 1;

        public static float NewY = 1;

        /// <summary>
        /// Loads device.xml and outset.xml from the program's folder, and the text table from
        /// lan.xml in the working folder (what FrmLanguageSet saves) or else from Resources.lan.
        /// </summary>
        public static void LoadData()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            DeviceDt = ReadTable(Path.Combine(dir, "device.xml"));
            string outset = Path.Combine(dir, "outset.xml");
            OutSetDt = File.Exists(outset) ? ReadTable(outset) : null;

            DataSet ds = new DataSet();
            if (File.Exists("lan.xml"))
                ds.ReadXml("lan.xml");
            else
                ds.ReadXml(new StringReader(Resources.lan));
            CSysMess.TextDt = ds.Tables[0];
            // FrmLanguageSet binds, selects on and strips this column; it is never saved.
            CSysMess.TextDt.Columns.Add("SelectBox");
        }

        private static DataTable ReadTable(string file)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            return ds.Tables[0];
        }

        /// <summary>
        /// The rows of the text table in the current language.
        /// </summary>
        private static IEnumerable<DataRow> LangRows()
        {
            return CSysMess.TextDt.Select().Where(r => r["langid"].ToString() == CSysMess.SysLang);
        }

        /// <summary>
        /// Gets the text of a code such as "C0034" in the current language, or the code itself
        /// when the table has no row for it.
        /// </summary>
        public static string GetText(string code)
        {
            DataRow row = LangRows().FirstOrDefault(r => r["cname"].ToString() == code && r["texttype"].ToString() == "0");
            return row == null ? code : row["ctext"].ToString();
        }

        /// <summary>
        /// Applies the form's texttype 1 rows in the current language: the text, the tooltip and
        /// the inner labels of each control named by a row.
        /// </summary>
        public static void InitilSystemSet(Form frm)
        {
            if (CSysMess.TextDt == null) return;
            foreach (DataRow row in LangRows().Where(r => r["frm"].ToString() == frm.Name && r["texttype"].ToString() == "1"))
            {
                string name = row["cname"].ToString();
                Control c = name == frm.Name ? frm : frm.Controls.Find(name, true).FirstOrDefault();
                if (c == null) continue;
                if (row["ctext"].ToString() != "") c.Text = row["ctext"].ToString();
                if (c is MyImageButton && row["tptext"].ToString() != "") ((MyImageButton)c).ToolTipText = row["tptext"].ToString();
                if (c is IText && row["lbltext"].ToString() != "") ((IText)c).SetLableText(row["lbltext"].ToString());
            }
        }

        /// <summary>
        /// Records "w:h:l:t:fontsize" in the Tag of each child of cons, so SetControls can rescale
        /// them from their design values.
        /// </summary>
        public static void SetTag(Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ":" + con.Height + ":" + con.Left + ":" + con.Top + ":" + con.Font.Size;
                if (con.Controls.Count > 0) SetTag(con);
            }
        }

        /// <summary>
        /// Rescales each child of cons by newx and newy from the design values in its Tag.
        /// </summary>
        public static void SetControls(float newx, float newy, Control cons)
        {
            foreach (Control con in cons.Controls)
            {
                string[] tags = (con.Tag ?? "").ToString().Split(':');
                if (tags.Length != 5) continue;
                con.Width = (int)(Convert.ToSingle(tags[0]) * newx);
                con.Height = (int)(Convert.ToSingle(tags[1]) * newy);
                con.Left = (int)(Convert.ToSingle(tags[2]) * newx);
                con.Top = (int)(Convert.ToSingle(tags[3]) * newy);
                con.Font = new Font(con.Font.Name, Convert.ToSingle(tags[4]) * newy, con.Font.Style, con.Font.Unit);
                if (con.Controls.Count > 0) SetControls(newx, newy, con);
            }
        }

        /// <summary>
        /// Gets the output linked with chn in outset.xml ("Out1" for "Out0"), or "" when none is.
        /// </summary>
        public static string FindOtherChannel(string chn)
        {
            if (OutSetDt == null) return "";
            DataRow row = OutSetDt.Select().FirstOrDefault(r => r["chn"].ToString() == chn);
            return row == null ? "" : row["link"].ToString();
        }

        /// <summary>
        /// Sound travels 34.3 cm in one millisecond.
        /// </summary>
        private const float CmPerMs = 34.3f;

        /// <summary>
        /// Converts a delay in ms into the unit "ms", "cm" or "inch".
        /// </summary>
        public static float MsToOther(float ms, string unit)
        {
            if (unit == "cm") return ms * CmPerMs;
            if (unit == "inch") return ms * CmPerMs / 2.54f;
            return ms;
        }

        /// <summary>
        /// Converts a delay in the unit "ms", "cm" or "inch" into ms.
        /// </summary>
        public static float OtherToMs(float v, string unit)
        {
            if (unit == "cm") return v / CmPerMs;
            if (unit == "inch") return v * 2.54f / CmPerMs;
            return v;
        }
    }
}
