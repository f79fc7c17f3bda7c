using DrasaRia.Common;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace DrasaRia.Pos
{
    public class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool firstInitPOS = Prepare();

            // FrmGuide opens FrmLogin and hides itself; FrmLogin opens the main form of the store's
            // trade and POS type itself.
            Application.Run(firstInitPOS ? new FrmGuide() : new FrmLogin());
        }

        /// <summary>
        /// Makes the databases and settings ready for the first screen; true where the POS has never
        /// been set up.
        /// </summary>
        public static bool Prepare()
        {
            // AppData holds the schema beside the exe; the two templates the program copies are
            // made from it once, with the rows a fresh install needs (AppData/POS_Init_Rows.sql).
            string appData = Path.Combine(Application.StartupPath, "AppData");
            string schema = File.ReadAllText(Path.Combine(appData, "POS_Schema.sql"));
            string rows = File.ReadAllText(Path.Combine(appData, "POS_Init_Rows.sql"));
            string initDb = Path.Combine(appData, "POS_Init.db");
            CreateTemplate(initDb, schema + rows);
            CreateTemplate(Path.Combine(appData, "POS_Init_Sales.db"), schema + rows);

            // A POS that has no main database has never been set up: it starts from the template.
            string posDb = Path.Combine(appData, "pos.db");
            bool firstInitPOS = !File.Exists(posDb);
            if (firstInitPOS)
            {
                File.Copy(initDb, posDb);
            }

            SQLHelper.ConnectionString = Utils.GetConnectString(posDb);
            SqlSugarHelper.GetInstance().POSConnectionString = SQLHelper.ConnectionString;
            string logConnect = Utils.GetXTKConnectionString("Log");
            LogHelper.GetInstance().LogConnectionString = logConnect;
            SqlSugarHelper.GetInstance().LogConnectionString = logConnect;
            string salesConnect;
            Utils.GetDefaultSalesConnect(out salesConnect);
            // The half-year sales files that the sales queries, uploads and shift totals look up.
            Utils.GetSalesDbList();

            // The schema creates only the tables that are missing, so it runs on every start.
            ExecuteSql(SQLHelper.ConnectionString, schema);
            ExecuteSql(logConnect, schema);
            ExecuteSql(salesConnect, schema);

            SysConfig.POSId = INIFile.GetInstance().IniReadValue("POS", INIType.Posid.ToString());
            SysConfig.GetInstance().FirstInitPOS = firstInitPOS;

            // The program's own upgrade brings an older database up to date and seeds the store's
            // print and parameter rows, which the login reads.
            StoreMaster store = StoreBLL.GetInstance().GetSysStore();
            SysUpDataBLL.GetInstance().SysUpData(store.Id, SysConfig.POSId, store.StoreName, SysConfig.GetInstance().MainPOSClient);
            return firstInitPOS;
        }

        private static void CreateTemplate(string path, string sql)
        {
            if (!File.Exists(path))
            {
                ExecuteSql(Utils.GetConnectString(path), sql);
            }
        }

        private static void ExecuteSql(string connectionString, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
