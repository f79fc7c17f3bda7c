/*
 * Holds sound-playback flag constants, static lock objects, and a helper that adds each sales line
 * to the running SalesItemCount total.
 */
using System.Drawing.Text;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.Pay;
using DrasaRia.Report;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TControl.Properties;
using DrasaRia.SysManageUI;
using CommonHelper;
using System.Net.WebSockets;
using System.Media;
using WebSocketSharp;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        #region 播放录音文件
        /// <summary>
        /// The two flags use separate bits, so combining them with bitwise OR loses neither.
        /// </summary>
        public static uint SND_ASYNC = 0x0001;  //异步播放
        public static uint SND_FILENAME = 0x00020000;  //是文件名
        #endregion
        /// <summary>
        /// These locks are static, so every FrmFreshMain instance shares them rather than each
        /// window having its own.
        /// </summary>
        private static readonly object lockRemind = new object();
        private static readonly object LockIntelSearch = new object();
        private static readonly object LockSDSearch = new object();

        /// <summary>
        /// 累计销售数量，计重商品按1件计
        /// </summary>
        /// <param name="p"></param>
        private void SalSount(SalesDetailMaster p)
        {
            // The comparison is case-sensitive and a null flag takes the else branch; for example,
            // a "Z" line with quantity 2.5 adds 1, while another line with quantity 3 adds 3.
            if (p.MeasureFlag == "Z")
            {
                SalesItemCount += 1;
            }
            else
            {
                SalesItemCount += p.SalesQty;
            }
        }
        #region 委托类型声明

        delegate void AiWorking();

        #endregion
    }
}
