using System;
using System.Collections.Generic;
using System.IO;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.ZFBPYPBLL;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 支付宝碰一碰: hands the sale lines of the screens to the device and fetches its plugin.
    /// </summary>
    public static class ZFBPYPPay
    {
        private const string AbcpPath = @"C:/opt/ant-abcp";

        /// <summary>
        /// type 1 shows a new order on the device, 2 updates it, anything else clears it.
        /// </summary>
        public static void ZFBPYPItem(decimal payAmt, List<SalesDetailMaster> list, string orderId, int type, string cashierType)
        {
            string storeCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            if (type < 1)
            {
                ZFBPYPPayBLL.ZFBPYPAbcpStartExtend(payAmt, orderId, storeCode, SysConfig.POSId, type, cashierType);
                return;
            }
            List<ZFBPYPGood> goods = new List<ZFBPYPGood>();
            if (list != null)
            {
                list.ForEach(p => goods.Add(new ZFBPYPGood
                {
                    title = p.ItemName,
                    price = p.SalesPrice.ToString("0.00"),
                    outGoodsId = p.ItemCode,
                    quantity = p.SalesQty.ToString("0.###")
                }));
            }
            ZFBPYPPayBLL.ZFBPYPAbcpStart(goods, payAmt, orderId, storeCode, SysConfig.POSId, type, cashierType);
        }

        /// <summary>
        /// Fetches the device plugin that ZFBPYPInit loads from C:/opt/ant-abcp when it is not there.
        /// </summary>
        public static void DownZFBPYPDll()
        {
            if (File.Exists(AbcpPath + "/bpaas_api.dll"))
            {
                return;
            }
            string zipPath = Path.Combine(Path.GetTempPath(), "ant-abcp.zip");
            try
            {
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    wc.DownloadFile("http://downloads.example/pc/PRD/SetupPOS/ant-abcp.zip", zipPath);
                }
                System.IO.Compression.ZipFile.ExtractToDirectory(zipPath, AbcpPath);
                File.Delete(zipPath);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("支付宝碰一碰插件下载失败:{0}", ex.Message));
            }
        }
    }
}
