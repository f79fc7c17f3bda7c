/*
 * Runs in the background when automatic scale download is enabled. It asks the cloud for the ids
 * of items changed in the last 30 hours and matches them against local barcode-scale items. The
 * matches are exported for the configured DH scale type, and then the DH download runs. Every
 * early exit or failure ends the thread quietly or with a log entry, and exceptions never reach
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DrasaRia.BarCodeComm;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商品变更自动下发条码秤：登录时取云端近30小时变更的条码秤商品，下发到本机设置的大华条码秤
    /// </summary>
    public class AutoDownScale
    {
        private static AutoDownScale instance;

        /// <summary>
        /// The instance is created on the first call and reused after that.
        /// </summary>
        public static AutoDownScale GetInstance()
        {
            return instance ?? (instance = new AutoDownScale());
        }

        public void AutoDownLoad()
        {
            if (SysConfig.GetInstance().SysINIData.IsAutoDownScale)
            {
                // AutoDownLoad returns at once. IsBackground means this thread does not keep the
                // process alive at exit.
                new Thread(DownLoad) { IsBackground = true }.Start();
            }
        }

        private void DownLoad()
        {
            try
            {
                // Without a store system code or cloud version data, the method returns and logs
                // nothing.
                if (SysConfig.GetInstance().StoreSysCodeIsNull || !SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    return;
                }
                BarCodesCaleType barCodeType = BarCodeAll.GetInstance().GetBarCodeType();
                // Only DH and DhRemoveDish are handled here. Any other type logs a note to
                // download from the scale screen instead.
                if (barCodeType != BarCodesCaleType.DH && barCodeType != BarCodesCaleType.DhRemoveDish)
                {
                    Log.SaveLogByBusiness("自动下发条码秤：" + barCodeType + "请在条码秤界面下发");
                    return;
                }
                List<BarList> barList = BarCodeAll.GetInstance().GetBarCodeSetDataToList(BarCodeAll.GetInstance().LoadIpElecPLUType(barCodeType));
                if (barList.Count <= 0)
                {
                    return;
                }
                List<string> ids;
                // The window start is now minus 30 hours in 24-hour format. For example, a call at
                // 10:00 asks for changes since 04:00 the previous day.
                API.DataSwap.GetInstance().DownloadByItemBarCode(SysConfig.GetInstance().G_StoreInfo.Id, out ids, DateTime.Now.AddHours(-30).ToString("yyyy-MM-dd HH:mm:ss"));
                if (ids == null || ids.Count <= 0)
                {
                    return;
                }
                List<ItemMaster> items = ItemBLL.getInstance().GetBarCodeMoudle("", "", 5000, 1, false, "").Data;
                // A changed id with no matching local item is dropped without notice.
                items = items == null ? null : items.FindAll(p => ids.Contains(p.Id));
                if (items == null || items.Count <= 0)
                {
                    return;
                }
                string strMsg;
                // The || short-circuits, so the DH setup is skipped if the export fails. Both
                // failures log the same message.
                if (!BarCodeAll.GetInstance().GetBarCodeForTxt(barCodeType, NewAndOldType.New, ProcessType.UpItemDownBarCode, items, AclassDataType.Add)
                    || !DHDownLoad.GetInstance().CreateDhPluIp(barList, out strMsg))
                {
                    Log.SaveLogByBusiness("自动下发条码秤：导出文件失败");
                    return;
                }
                Log.SaveLogByBusiness("自动下发条码秤：" + DHDownLoad.GetInstance().RunDHExec());
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("自动下发条码秤失败:" + ex.Message);
            }
        }
    }
}
