using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevOpt;

namespace AppClient
{
    public static class Program
    {
        /// <summary>
        /// Loads the settings, texts and device tables, connects to the device and runs the main
        /// window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CSysMess.SysLang = ConfigurationManager.AppSettings["Language"];
            AppCommon.LoadData();
            Connect(ConfigurationManager.AppSettings["DeviceHost"], int.Parse(ConfigurationManager.AppSettings["DevicePort"]));
            Application.Run(new FrmMain());
        }

        /// <summary>
        /// Connects to the device and builds CSysMess.Dm for its model. With no device the
        /// program runs offline on the first model of device.xml.
        /// </summary>
        public static void Connect(string host, int port)
        {
            ushort proId;
            byte preset;
            bool online = DevLink.Connect(host, port, out proId, out preset);
            DataRow row = AppCommon.DeviceDt.Select().FirstOrDefault(r => online && r["proid"].ToString() == proId.ToString());
            CSysMess.Dm = new DevModel(row ?? AppCommon.DeviceDt.Rows[0]);
            CSysMess.Dm.Online = online;
            CSysMess.Dm.PstInfo.Current = preset;
        }
    }
}
