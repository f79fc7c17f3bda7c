/*
 * Pushes the cashier's cart to the Alipay tap-to-pay device through ZFBPYPPayBLL and prepares that
 * device's plugin. ZFBPYPItem turns sale lines into ZFBPYPGood entries with text-formatted price
 * and quantity. For a type of zero or below, it sends only the amount and order id through the
 * extended call. DownZFBPYPDll initialises the device when the DLL exists at DllPath. Otherwise it
 * downloads an installer into a Plugin folder under the startup path and launches it, logging
 * rather than rethrowing any exception.
 */
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.ZFBPYPBLL;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 支付宝碰一碰: 收银界面把购物车推送到设备, 登录后准备设备插件
    /// </summary>
    public static class ZFBPYPPay
    {
        /// <summary>
        /// 插件安装后所在位置, 与 ZFBPYPPayBLL.ZFBPYPInit 读取的一致
        /// </summary>
        private const string DllPath = @"C:/opt/ant-abcp/bpaas_api.dll";

        /// <summary>
        /// 推送购物车: type 1 首次推送, 大于1 更新, 其他(空购物车)清除
        /// </summary>
        public static void ZFBPYPItem(decimal payAmt, List<SalesDetailMaster> lstSalesDetail, string orderId, int type, string cashierType)
        {
            // A missing store info passes a null store code instead of throwing.
            string storeCode = SysConfig.GetInstance().G_StoreInfo?.StoreSysCode;
            if (type <= 0)
            {
                ZFBPYPPayBLL.ZFBPYPAbcpStartExtend(payAmt, orderId, storeCode, SysConfig.POSId, type, cashierType);
                return;
            }
            // A null list yields an empty goods list. Price gets two decimals (3.5 gives "3.50"),
            // and quantity drops trailing zeros (2.500 gives "2.5").
            List<ZFBPYPGood> goods = (lstSalesDetail ?? new List<SalesDetailMaster>()).Select(p => new ZFBPYPGood
            {
                title = p.ItemName,
                price = p.SalesPrice.ToString("0.00"),
                outGoodsId = p.ItemId,
                quantity = p.SalesQty.ToString("0.###")
            }).ToList();
            ZFBPYPPayBLL.ZFBPYPAbcpStart(goods, payAmt, orderId, storeCode, SysConfig.POSId, type, cashierType);
        }

        /// <summary>
        /// 插件未安装时下载安装包并启动安装, 已安装时初始化设备; 在后台线程运行
        /// </summary>
        public static void DownZFBPYPDll()
        {
            try
            {
                // Nothing runs unless CloseZFBPYP is exactly "0" and OpenN7ZFBPYP is false.
                if (ZFBPYPPayBLL.CloseZFBPYP != "0" || APICommonData.GetInstance().OpenN7ZFBPYP)
                    return;
                // When the plugin is installed, the plugin is initialised before the device and no
                // download happens.
                if (File.Exists(DllPath))
                {
                    ZFBPYPPayBLL.ZFBPYPInit();
                    ZFBPYPPayBLL.ZFBPYPDivInit();
                    return;
                }
                string url = APICommonData.GetInstance().ZFBPYPdownURL;
                if (string.IsNullOrEmpty(url))
                    return;
                string dir = Path.Combine(Application.StartupPath, "Plugin");
                Directory.CreateDirectory(dir);
                // The installer name is the last segment of the URL path, so a path ending in
                // /setup.exe saves Plugin\setup.exe.
                string setupFile = Path.Combine(dir, Path.GetFileName(new Uri(url).LocalPath));
                // A file already present is reused, so later calls only relaunch the installer.
                if (!File.Exists(setupFile))
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(url, setupFile);
                    }
                }
                // The installer starts without waiting; the File.Exists check on a later call
                // decides whether initialisation runs.
                Process.Start(setupFile);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay("支付宝碰一碰插件下载失败,错误描述:" + ex.Message);
            }
        }
    }
}
