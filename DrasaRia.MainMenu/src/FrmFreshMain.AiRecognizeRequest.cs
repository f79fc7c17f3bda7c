/*
 * Runs the scan-driven actions of a weighing checkout form: price-adjust item lookup, a persisted
 * on/off toggle for printing prepackaging labels, manual cash-drawer opening with permission
 * checks, reprinting the last sale, and weight-triggered AI product recognition and learning.
 * Scale readings enter through WeightOpenAiRecognize, which picks a recognition engine by AiType
 * and posts the work to the UI thread or to the objAiWorking delegate. Generic camera recognition
 * and learning meet in AiSaveImgOpenCV, which captures a frame, optionally crops it to calibration
 * points, JPEG-encodes it and hands the bytes to an AI client. CAiUtils.lockRegzStudyStatus keeps
 * these calls from overlapping, and aiImgItemCode, aiRecognizeCount and the learning-count lists
 * in SysConfig carry state between calls.
 */
using DrasaRia.AiManage;
using static DrasaRia.AiManage.AiEntity;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.AiManage;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManageUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TextBoxWatermark;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        /// <summary>
        /// Looks up the scanned keyword within the given display categories and opens the
        /// price-modify dialog only when exactly one item matches; zero matches, several matches or
        /// a null list all fall to the not-found message.
        /// </summary>
        private void ModifySelectItem(string strItem, string DisPlayCateList)
        {
            try
            {
                ItemMaster itemMaster = new ItemMaster();

                // With zero or several matches itemMaster keeps the freshly constructed instance,
                // so the Id check below decides whether the lookup found anything.
                List<ItemMaster> itemSkuMasters = ItemBLL.getInstance().GetModelByKeywordOther(strItem, DisPlayCateList);
                if (itemSkuMasters != null && itemSkuMasters.Count == 1)
                {
                    itemMaster = itemSkuMasters[0];
                }
                if (itemMaster != null && !string.IsNullOrEmpty(itemMaster.Id))
                {
                    using (FrmModifyPriceItems frmInputBox = new FrmModifyPriceItems(itemMaster, false))
                    {
                        frmInputBox.StartPosition = FormStartPosition.CenterScreen;
                        frmInputBox.ShowDialog();
                    }
                }
                else
                {
                    // The spoken not-found prompt plays only when OpenItemNoExist is "1"; the
                    // message box is shown either way.
                    if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                    {
                        Voice.ProductNotExist();
                    }
                    DrasaRiaMessageBox.ShowMsg("该商品(" + strItem + ")不存在！");
                }
                // Both outcomes clear and refocus the keyword box so the next scan starts clean;
                // an exception skips this and is only logged.
                txtKeyWord.Text = string.Empty;
                txtKeyWord.Focus();
            }
            catch (Exception ex)
            {

                DrasaRia.TLog.Log.SaveLogByError("调价模式扫码错误" + ex);
            }

        }
        /// <summary>
        /// Click handler that toggles the prepackaging print setting, asking the user to confirm.
        /// </summary>
        private void picJoinShopPrintClick(object sender, EventArgs e)
        {
            SetPicJoinShopPrint(false);
            txtKeyWord.Focus();
        }

        /// <summary>
        /// Chooses the toggle image and the value to persist. With isInit true it only reflects the
        /// current setting; with false it asks to flip it. In both cases the result is written to
        /// the INI "POS" section and shown on picJoinShopPrint.
        /// </summary>
        private void SetPicJoinShopPrint(bool isInit)
        {
            string prepackagingSetting = DrasaRia.SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging;
            // isOpen tests the raw value, before the normalisation on the next line.
            bool isOpen = (prepackagingSetting == "1");
            // Normalises to "0" or "1": null, empty and "0" become "0", and any other text becomes
            // "1". For example "1" stays "1".
            prepackagingSetting = ((string.IsNullOrEmpty(prepackagingSetting) || prepackagingSetting.Equals("0")) ? "0" : "1");
            Image image = prepackagingSetting.Equals("0") ? ResourceMain.closeybz : ResourceMain.openybz;
            if (isInit)
            {
                // At start-up the image follows the raw value being exactly "1".
                image = DrasaRia.SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" ? ResourceMain.openybz : ResourceMain.closeybz;
            }
            else
            {
                // If the user declines the confirmation, prepackagingSetting keeps its normalised
                // value and the image stays as chosen above, so only the normalised value is
                // written back.
                if (isOpen)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭称重商品加入购物车打印预包装设置吗?", "打印", null) == DialogResult.Yes)
                    {
                        prepackagingSetting = "0";
                        image = ResourceMain.closeybz;
                    }
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启称重商品加入购物车打印预包装设置吗?", "打印", null) == DialogResult.Yes)
                    {
                        prepackagingSetting = "1";
                        image = ResourceMain.openybz;
                    }
                }
                // This updates only the in-memory configuration. The file write happens below,
                // together with the image update.
                DrasaRia.SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging = prepackagingSetting;
            }
            // Reached on both init and toggle, so the init path also rewrites the normalised value
            // to the INI file.
            if (!(image == null))
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.FreshItemJoinPrintPrepackaging, prepackagingSetting);
                picJoinShopPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picJoinShopPrint.BackgroundImage = image;
            }
        }
        /// <summary>
        /// Opens the cash drawer by hand. It needs the drawer enabled in hardware settings, then
        /// the OpenBox permission or an authorising staff code, and then that staff member's drawer
        /// password if one is set.
        /// </summary>
        private void picOpenBox_Click(object sender, EventArgs e)
        {
            string authStaffCode = "";

            if (!DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {
                DrasaRiaMessageBox.ShowMsg("未开启钱箱, 请到其它-->参数设置-->硬件设置 启用钱箱功能.", new int[]
				{
					10
				});
                txtKeyWord.Focus();
                return;
            }
            // A staff member without OpenBox permission must get authorisation through
            // GetStaffRulePass under the ItemPrice rule; an empty return means no one authorised,
            // so the method stops.
            if (!DrasaRia.SysConfig.GetInstance().G_LoginStaff.OpenBox)
            {
                authStaffCode = FrmFreshMain.GetStaffRulePass(Authorize.ItemPrice, base.StaffCode);
                if (authStaffCode == "")
                {
                    txtKeyWord.Focus();
                    return;
                }
            }
            else
            {
                authStaffCode = base.StaffCode;
            }
            // Loads the authorising staff record, which is the cashier's own when they hold
            // OpenBox permission, to decide whether a second password is needed.
            StaffMaster modelByStaffCode = DrasaRia.SysManage.BLL.StaffBLL.GetInstance().GetModelByStaffCode(authStaffCode);
            if (modelByStaffCode != null)
            {
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("{0}_手动开钱箱", modelByStaffCode.StaffName));
                // A non-empty qxPass means the drawer opens only after FrmStaffQXPass closes with
                // OK; any other result refocuses the keyword box and aborts.
                if (!string.IsNullOrEmpty(modelByStaffCode.qxPass))
                {
                    using (FrmStaffQXPass frmStaffQXPass = new FrmStaffQXPass("1", "", modelByStaffCode.StaffCode))
                    {
                        frmStaffQXPass.StartPosition = FormStartPosition.CenterScreen;
                        frmStaffQXPass.ShowDialog();
                        if (frmStaffQXPass.DialogResult == DialogResult.OK)
                        {
                            FrmFreshMain.OpenBox();
                        }
                        else
                        {
                            txtKeyWord.Focus();
                            return;
                        }
                    }
                }
                else
                {
                    FrmFreshMain.OpenBox();
                }
            }
            else
            {
                // If no staff record is found for the code, the drawer opens without the password
                // step.
                FrmFreshMain.OpenBox();
            }
            txtKeyWord.Focus();
        }
        /// <summary>
        /// Sends the drawer-kick command through the receipt printer, then records the manual open
        /// in the print overlay, the business log and the handover counter. It does nothing when
        /// the cash box is not linked.
        /// </summary>
        private static void OpenBox()
        {
            if (DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
            {
                using (PrintDocument printDocument = new PrintDocument())
                {
                    // Uses the configured SalePrinter, falling back to the system default printer
                    // when that setting is empty.
                    printDocument.PrinterSettings.PrinterName = (string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.SalePrinter) ? printDocument.DefaultPageSettings.PrinterSettings.PrinterName : DrasaRia.SysConfig.GetInstance().SysINIData.SalePrinter);
                    if (printDocument.PrinterSettings.IsValid)
                    {
                        // The command bytes are prepared first with the configured
                        // LinkCashBoxInst, and SendCmd then sends them to the named printer as
                        // ESC/POS.
                        PrinterCmd.SetOpenCashdraw(DrasaRia.SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                        PrinterCmd.SendCmd(printDocument.PrinterSettings.PrinterName, CMDTYPE.ESC_POS);
                    }
                }
                // This overlay call, the log entry and the counter update run even when the
                // printer name was not valid and no command was sent.
                DrasaRia.SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "9", null, null);
                DrasaRia.TLog.Log.SaveLogByBusiness("手动开钱箱");
                UpdateQxNum();
            }
        }
        /// <summary>
        /// Increments the manual drawer-open count on the current handover record. Any exception is
        /// swallowed so that opening the drawer never fails because of counting.
        /// </summary>
        private static void UpdateQxNum()
        {
            //手动开钱箱次数
            try
            {
                // The count changes only when handover is enabled, the store's TradeType is not
                // "sv" (compared ignoring case) and GetHandOverStatus reports false for this POS.
                if (SysConfig.GetInstance().NeedHandover)//1.判断是否开启交班功能
                {
                    // 判断收银机是否已经交班
                    if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) != 0 && !(HandoverHBLL.GetInstance().GetHandOverStatus(DrasaRia.SysConfig.POSId)))
                    {
                        //根据posId,获取最新的交班id
                        var headM = HandoverHBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                        // A missing head record or one with an empty Id is only logged; a failed
                        // UpdateQxNum result is neither logged nor retried.
                        if (headM != null && !string.IsNullOrEmpty(headM.Id))
                        {
                            //更新交班手动开钱箱数量
                            if (HandoverHBLL.GetInstance().UpdateQxNum(headM.Id).IsSuccess)
                            {
                                TLog.Log.SaveLogByBusiness("手动开钱箱：更新手动开钱箱次数成功:操作账号:" + SysConfig.GetInstance().G_LoginStaff.StaffCode + "-" + SysConfig.GetInstance().G_LoginStaff.StaffName);
                            }
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness("手动开钱箱:交班id为空!");
                        }
                    }

                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reprints the last stored sale, meaning its common data, status, ticket and customer,
        /// when the logged-in staff member has the ReprintTicket permission.
        /// </summary>
        private void btnOpenReprintSalesdoc_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DrasaRia.SysConfig.GetInstance().G_LoginStaff.ReprintTicket)
                {
                    DrasaRiaMessageBox.ShowMsg("您没有重印小票权限.");
                    txtKeyWord.Focus();
                }
                else
                {
                    // homeReprint is raised only for the duration of the print call. The finally
                    // block lowers it again, so an exception inside PrintSalesByModel cannot leave
                    // it set.
                    DrasaRia.SysConfig.GetInstance().homeReprint = true;
                    CommonBasePrint.PrintSalesByModel(DrasaRia.SysConfig.GetInstance().upperSalesCommon, DrasaRia.SysConfig.GetInstance().upperSalesStatus, DrasaRia.SysConfig.GetInstance().upperSalesTicket, DrasaRia.SysConfig.GetInstance().upperSelectedCustomer, new string[]
				{
					"1"
				});
                    DrasaRia.SysConfig.GetInstance().homeReprint = false;
                    txtKeyWord.Focus();
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
            finally
            {
                DrasaRia.SysConfig.GetInstance().homeReprint = false;
                txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// Turns the latest scale reading in aiWeight into a recognition trigger for the configured
        /// AI engine, and resets recognition state once the scale returns near zero.
        /// </summary>
        private void WeightOpenAiRecognize(List<string> lstWeight)
        {
            try
            {
                decimal weight = 0.000M;
                // If aiWeight does not parse, weight stays 0 and the reading is treated as an
                // empty scale.
                decimal.TryParse(aiWeight, out weight);
                // Scales by 1000 and truncates; for example "1.2345" becomes 1234.5 and then 1234.
                globalWeight = (int)(weight * 1000);

                // When AiType is "4" but IsLoginNoStartYY is "1", this test fails and control
                // falls through to the final else branch, which uses the objAiWorking delegate.
                if (AiType == "4" && SysConfig.GetInstance().SysINIData.IsLoginNoStartYY != "1")
                {
                    if (YYAiWeightJudge(globalWeight))
                    {
                        Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                        // Setting aiRecognizeCount to 1 records that a recognition was started
                        // since the last zero, and the near-zero reset at the end of the method
                        // depends on it.
                        aiRecognizeCount = 1;
                        // Control.BeginInvoke queues the call on the form's UI thread and returns
                        // at once, so recognition runs after this handler finishes.
                        BeginInvoke(new Action(() =>
                        {
                            YYAiRecognize();
                        }));
                    }
                }
                else if (AiType == "5")
                {
                    // AiTriggerType "1" uses TriggerByWeight; any other value uses
                    // FasterTriggerByWeight. The same choice is repeated for AiTypes "5", "7", "9"
                    // and the default branch.
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;

                            BeginInvoke(new Action(() =>
                                {
                                    // AiRegzCount is incremented on the UI thread just before each
                                    // recognition request, counting requests made.
                                    AiUtils.GetInstance().AiRegzCount += 1;
                                    AiZLCommon.GetInstance().RegzProduct(false);
                                }));
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;
                            BeginInvoke(new Action(() =>
                                {
                                    AiUtils.GetInstance().AiRegzCount += 1;
                                    AiZLCommon.GetInstance().RegzProduct(false);
                                }));
                        }
                    }
                }//速冻/水产
                else if (AiType == "7")
                {
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;

                            BeginInvoke(new Action(() =>
                            {
                                // The helper may not exist, so the null check runs when the queued
                                // action executes, not when it is queued.
                                if (SysConfig.GetInstance().m_AIHelper != null)
                                {
                                    SysConfig.GetInstance().m_AIHelper.recongnize(5);
                                }
                            }));
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;
                            BeginInvoke(new Action(() =>
                            {
                                if (SysConfig.GetInstance().m_AIHelper != null)
                                {
                                    SysConfig.GetInstance().m_AIHelper.recongnize(5);
                                }
                            }));
                        }
                    }
                }
                else if (AiType == "9")
                {
                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;

                            BeginInvoke(new Action(() =>
                            {
                                DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().Recognition(false);
                            }));

                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;

                            BeginInvoke(new Action(() =>
                            {
                                DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().Recognition(false);
                            }));
                        }
                    }
                }
                else
                {
                    // Returning here when no delegate is set also skips the near-zero reset below.
                    if (objAiWorking == null)
                        return;

                    if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                    {
                        if (TriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("稳定【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;
                            if (objAiWorking != null)
                            {
                                // Delegate BeginInvoke runs objAiWorking asynchronously on a
                                // thread-pool thread, with no callback and the delegate itself as
                                // state.
                                objAiWorking.BeginInvoke(null, objAiWorking);
                            }
                        }
                    }
                    else
                    {
                        if (FasterTriggerByWeight(globalWeight))
                        {
                            Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));

                            aiRecognizeCount = 1;
                            if (objAiWorking != null)
                            {
                                objAiWorking.BeginInvoke(null, objAiWorking);
                            }
                        }
                    }
                }

                // A reading of 0.010 or less counts as an empty scale. The reset runs only once
                // per recognition cycle, because it clears the flags it checks.
                if (DataParse.GetDecimal(aiWeight, 3) <= 0.010M)
                {
                    if (aiRecognizeCount == 1 || aiCompatibleLastTimes == 1)
                    {
                        Log.SaveLogByAi("电子秤已归零：0.000");
                        aiRecognizeCount = 0;
                        aiCompatibleLastTimes = 0;
                        triggerCount = 0;

                        // Releases the result picture box so that a stale image is not shown for
                        // the next item.
                        if (pictureBoxSF != null)
                        {
                            pictureBoxSF.Dispose();
                            pictureBoxSF = null;
                        }

                        regzResultItemCode = string.Empty;
                        RightItemList = null;
                        nRightTTLPage = 0;
                        // Rebuilds page 1 of the right-hand item list. The keyboard layout is used
                        // only when the search keyboard is shown and OpenAiKeyBord is not "1".
                        if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {
                            BindRightItem(1);
                        }
                        else
                        {
                            if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                BindRightItem(1);
                            }
                            else
                            {
                                BindRightItemKeyboard(1);
                            }
                        }

                    }
                }
            }
            catch
            {

            }
        }

        #region 【Ai识别】
        /// <summary>
        /// Ai识别委托
        /// </summary>
        private void AiWorkingRecognize()
        {
            // The lock covers only the queuing of the request. The capture and recognition run
            // later on the UI thread, outside the lock.
            lock (LockIntelSearch)
            {
                try
                {
                    BeginInvoke(new Action(() =>
                    {
                        AiSaveImgOpenCV("0", string.Empty, string.Empty, false);
                    }));

                }
                catch (Exception ex)
                {
                    Log.SaveLogByAi("AI识别_AiWorkingRecognize：" + ex.Message ?? "");
                }
            }
        }

        /// <summary>
        /// Ai_HTTP识别
        /// </summary>
        /// <param name="type">0：识别；1：学习</param>
        /// <param name="aiIsManualRegz">是否手动识别标识</param>
        public void AiSaveImgOpenCV(string type, string itemCode, string itemName, bool aiIsManualRegz)
        {
            // lockRegzStudyStatus is a busy flag shared by recognition and learning; a second call
            // returns at once while one is in progress.
            if (CAiUtils.GetInstance().lockRegzStudyStatus)
            {
                return;
            }

            if (!CAiUtils.GetInstance().lockRegzStudyStatus)
            {
                try
                {
                    // Set here before any work. This method clears it only on early exits, after
                    // BLS learning feedback, on a skipped learn and in the catch block. Paths that
                    // hand work to an AI client leave it set.
                    CAiUtils.GetInstance().lockRegzStudyStatus = true;

                    //佰老大AI
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    {
                        // For this brand, type "1" sends learning feedback and nothing is captured
                        // from the camera; any other type runs BLS recognition with the configured
                        // similarity.
                        if (type == "1")
                        {
                            // Output buffers for the SDK call: 10000 characters for the result
                            // text and 512 for the error detail.
                            StringBuilder pRsMes = new StringBuilder(10000);
                            StringBuilder detailErrMes = new StringBuilder(512);

                            BLSAiAdd objAiRecognition = new BLSAiAdd();
                            objAiRecognition.id = itemCode;
                            objAiRecognition.name = itemName;
                            // The payload is JSON with the item's id and name; a return value of 0
                            // means success, and any other value is logged together with the error
                            // detail.
                            int nRet = BLSAiSdk.result_feedback(Newtonsoft.Json.JsonConvert.SerializeObject(objAiRecognition), pRsMes, detailErrMes);
                            //状态、结果反馈
                            if (nRet == 0)
                            {
                                Log.SaveLogByAi("商品:'" + itemName + "'学习成功!");
                            }
                            else
                            {
                                Log.SaveLogByAi("学习状态:" + nRet + ",错误码:" + detailErrMes.ToString());
                            }
                            pRsMes.Clear();
                            pRsMes = null;
                            detailErrMes.Clear();
                            detailErrMes = null;

                            CAiUtils.GetInstance().lockRegzStudyStatus = false;
                        }
                        else
                        {
                            BLSAiCommon.GetInstance().BLSRecognition(aiIsManualRegz, aiSimilarity);
                        }
                    }
                    else
                    {
                        //************************** 学习过滤 **************************//
                        //1 商品总识别次数大于30 不学习
                        //2 商品一天学习超过4次 不学习
                        if (IsStudyNum(type, itemCode) && type == "1")
                        {
                            CAiUtils.GetInstance().lockRegzStudyStatus = false;
                            return;
                        }

                        // Recognition always proceeds. Learning proceeds only when aiImgItemCode
                        // is empty, which a recognition sets below, so each recognition allows at
                        // most one learn.
                        if (type != "1" || (type == "1" && itemCode != aiImgItemCode && string.IsNullOrEmpty(aiImgItemCode)))
                        {
                            this.imgBytes = null;
                            // A frame is taken only when the shared capture object, its capture
                            // device and its current frame all exist; otherwise imgBytes stays
                            // null.
                            if (SysConfig.GetInstance().capVideo != null
                                && SysConfig.GetInstance().capVideo.capture != null
                                && SysConfig.GetInstance().capVideo.frame != null)
                            {
                                ClearBitMap();
                                // frameBitmap and oldImg are the same Bitmap, and the finally
                                // block below disposes it.
                                Bitmap frameBitmap = oldImg = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(SysConfig.GetInstance().capVideo.frame);
                                try
                                {
                                    // A non-zero X on any calibration point triggers a crop to the
                                    // four-point region; otherwise the whole frame is used.
                                    if (aiOneX > 0 || aiTwoX > 0 || aiThreeX > 0 || aiFourX > 0)
                                    {
                                        newImg = CommonAI.GetOldCoordinateBitmap(oldImg, aiOneX, aiOneY, aiTwoX, aiTwoY, aiThreeX,
                                                             aiThreeY, aiFourX, aiFourY);
                                    }
                                    else
                                    {
                                        newImg = oldImg;
                                    }
                                    using (MemoryStream stream = new MemoryStream())
                                    {
                                        // The JPEG bytes are taken while the bitmap is still
                                        // alive, so the recognisers work from imgBytes rather than
                                        // from the disposed image.
                                        newImg.Save(stream, ImageFormat.Jpeg);
                                        imgBytes = stream.ToArray();
                                    }
                                }
                                finally
                                {
                                    if (frameBitmap != null)
                                    {
                                        frameBitmap.Dispose();
                                    }
                                }
                            }
                            // The check covers both a missing camera frame and a failed encode. If
                            // the capture block was skipped, imgBytes was cleared beforehand,
                            // so it is empty here.
                            if (this.imgBytes == null || this.imgBytes.Length == 0)
                            {
                                Log.SaveLogByAi("获取照片失败!");
                                CAiUtils.GetInstance().lockRegzStudyStatus = false;
                                return;
                            }
                            Log.SaveLogByAi("获取照片成功");

                            // AiBrandType "1" uses the CAiCommon client; any other brand except
                            // "3" uses AiCommon with the configured HTTP URLs and file name.
                            if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                            {
                                if (type == "1")
                                {
                                    if (itemCode != aiImgItemCode)
                                    {
                                        // Recording the item code here blocks further learns until
                                        // a recognition clears it; SumDayStudyNum then adds to the
                                        // item's count for the day.
                                        aiImgItemCode = itemCode;
                                        CAiCommon.GetInstance().CAiAdd(itemCode, itemName);
                                        //记录1--新学习图片总数
                                        SumDayStudyNum(itemCode);
                                    }
                                    else
                                    {
                                        CAiUtils.GetInstance().lockRegzStudyStatus = false;
                                    }
                                }
                                else
                                {
                                    // Clearing aiImgItemCode re-enables learning for the next item
                                    // confirmed after this recognition.
                                    aiImgItemCode = string.Empty;
                                    AiUtils.GetInstance().AiRegzCount += 1;
                                    Log.SaveLogByAi("开始调用识别(" + AiUtils.GetInstance().AiRegzCount + ")");
                                    bool isLog = false;
                                    // Whether CAiCommon logs the request follows the global
                                    // IsAiLog flag.
                                    if (SysConfig.GetInstance().IsAiLog)
                                    {
                                        isLog = true;
                                    }
                                    CAiCommon.GetInstance().CAiRecognize(this.imgBytes, aiIsManualRegz, isLog);
                                }
                            }
                            else
                            {
                                string dateTimeString = string.Empty;
                                dateTimeString = DateTime.Now.ToString("yyyyMMddHHmmss");
                                // The name comes from the current time to the second, so two
                                // captures within the same second get the same name.
                                aiFileName = dateTimeString + ".jpg";


                                if (type == "1")
                                {
                                    if (itemCode != aiImgItemCode)
                                    {
                                        aiImgItemCode = itemCode;
                                        AiCommon.GetInstance().AiStudyRecognize(this.imgBytes, aiFileName, itemCode, aiRecognizeUrl,
                                                                                                   aiAddUrl, aiConfirmUrl, aiSimilarity, aiRequestTime, itemName);
                                        //记录1--新学习图片总数
                                        SumDayStudyNum(itemCode);
                                    }
                                    else
                                    {
                                        CAiUtils.GetInstance().lockRegzStudyStatus = false;
                                    }
                                }
                                else
                                {
                                    aiImgItemCode = string.Empty;
                                    AiUtils.GetInstance().AiRegzCount += 1;
                                    Log.SaveLogByAi("开始调用识别(" + AiUtils.GetInstance().AiRegzCount + ")");
                                    AiCommon.GetInstance().AiRecognize(this.imgBytes, aiFileName, aiRecognizeUrl,
                                                                       aiSimilarity, aiRequestTime, aiIsManualRegz);
                                }
                            }
                        }
                        else
                        {
                            CAiUtils.GetInstance().lockRegzStudyStatus = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Handling depends on the text of the exception message, which changes with
                    // the runtime's UI language; these comparisons match only the exact strings
                    // shown.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    {
                        // For brand "3" this message hides rows 2 and 3 of the right panel, gives
                        // row 4 a fixed height of 100 and sets aiNoItemShow, which switches the
                        // panel to a no-item display.
                        if (ex.Message == "Value cannot be null.\r\nParameter name: source")
                        {
                            this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0F);
                            this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0F);
                            this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100F);
                            aiNoItemShow = true;
                        }
                        Log.SaveLogByAi(ex.Message);
                    }
                    else
                    {
                        if (ex.Message == "路径中具有非法字符。")
                        {
                            Log.SaveLogByAi("商品名称存在特殊符号,学习商品成功,图片保存失败!请检查商品名称.");
                        }
                        else if (ex.Message == "内存不足。")
                        {
                            // The log tells the user to check whether the tray calibration points
                            // fall outside the video frame.
                            Log.SaveLogByAi("检查秤盘校准是否超出了视频画面:" + ex.Message);
                        }
                        else
                        {
                            if (type == "1")
                            {
                                Log.SaveLogByAi("学习出错(AiSaveImgOpenCV):" + ex.Message);
                            }
                            else
                            {
                                Log.SaveLogByAi("识别出错(AiSaveImgOpenCV):" + ex.Message);
                            }
                        }
                    }
                    // Clearing the busy flag after any exception lets the next weight trigger try
                    // again.
                    CAiUtils.GetInstance().lockRegzStudyStatus = false;
                }
            }
        }
        #endregion

        #region 【AI学习数据处理】
        /// <summary>
        /// 记录1--新学习图片总数
        /// </summary>
        /// <param name="itemCode"></param>
        private void SumDayStudyNum(string itemCode)
        {
            // Adds one to today's learning count for itemCode in lstAiDayStudyRecord, creating the
            // list or the entry when it is missing; IsStudyNum reads these counts. Errors are
            // swallowed.
            try
            {
                // The feature field is replaced on every call. When a new entry is added, the
                // field and the list refer to the same object.
                feature = null;
                feature = new FeatureMaster();
                feature.id = itemCode;
                feature.num = "1";

                //判断集合是否为null
                if (DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord != null)
                {
                    // Only the first entry with a matching id is incremented, because the loop
                    // breaks after it.
                    var floatList = DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Where(p => p.id == itemCode).ToList();
                    if (floatList != null && floatList.Count > 0)
                    {
                        for (int i = 0; i < DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Count; i++)
                        {
                            if (DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord[i].id == itemCode)
                            {
                                // num is kept as a string; an entry at "4" becomes "5", and that
                                // day's count then exceeds the limit checked in IsStudyNum.
                                DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord[i].num
                                    = (DataParse.GetInt(DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord[i].num) + 1).ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Add(feature);
                    }
                }
                else
                {
                    DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord = new List<FeatureMaster>();
                    DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Add(feature);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// AI学习数据处理
        /// </summary>
        /// <param name="type"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        private bool IsStudyNum(string type, string itemCode)
        {
            // Returns true when a learn of itemCode must be skipped. That happens when its total
            // learning count is above 30, or when today's count is above 4. Only type "1" is
            // checked, and any exception returns false.
            try
            {
                if (type == "1")
                {
                    // If lstFeature is null or empty, neither limit is checked and learning is
                    // allowed.
                    if (DrasaRia.SysConfig.GetInstance().lstFeature != null
                        && DrasaRia.SysConfig.GetInstance().lstFeature.Count > 0)
                    {
                        {
                            List<FeatureMaster> list = DrasaRia.SysConfig.GetInstance().lstFeature.Where(p => p.id == itemCode).ToList();
                            if (list != null && list.Count > 0)
                            {
                                // Only the first matching total counts; a total of exactly 30
                                // still allows learning and 31 blocks it.
                                if (DataParse.GetInt(list[0].num) > 30)
                                {
                                    Log.SaveLogByAi("商品'" + itemCode + "'学习总次数超过30次,不再进行学习操作!");
                                    return true;
                                }
                                else
                                {
                                    if (DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord != null
                                        && DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Count > 0)
                                    {
                                        var floatList = DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Where(p => p.id == itemCode).ToList();
                                        // Today's limit works the same way: a count of 4 allows
                                        // learning and 5 blocks it for the rest of the day.
                                        if (floatList != null && floatList.Count > 0
                                           && DataParse.GetInt(floatList[0].num) > 4)
                                        {
                                            Log.SaveLogByAi("商品'" + itemCode + "'当天学习次数超过4次,当天不再进行学习操作!");
                                            return true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // An item with no total record is still held to the daily limit.
                                if (DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord != null
                                       && DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Count > 0)
                                {
                                    var floatList = DrasaRia.SysConfig.GetInstance().lstAiDayStudyRecord.Where(p => p.id == itemCode).ToList();
                                    if (floatList != null && floatList.Count > 0
                                       && DataParse.GetInt(floatList[0].num) > 4)
                                    {
                                        Log.SaveLogByAi("商品'" + itemCode + "'当天学习次数超过4次,当天不再进行学习操作!");
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            // Reached when no limit applies or when an exception was swallowed, so failures allow
            // learning.
            return false;
        }
        #endregion
    }
}
