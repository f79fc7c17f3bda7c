/*
 * Connects the scale and the recognition engines to the item tiles of FrmBarcodeMain. Each weight
 * reading goes to WeightOpenAiRecognize, which picks an engine by AiType and starts a recognition;
 * the engine callbacks all run AiRecognizeBegin and then AiRecognizeShow, which moves to the UI
 * thread and either binds the matched items through AiBindItem or shows the no-item row. Selling
 * an item sends it to AiIsImgStudy, which has the chosen engine learn it, the HTTP and BLS routes
 * through AiSaveImgOpenCV. GetAiStartParam fills the folders, URLs, tray corners and thresholds
 * that the capture and HTTP calls read, and lockRegzStudyStatus, aiImgItemCode, imgBytes and
 * aiFileName are shared between a request and its callbacks.
 */
using DrasaRia.AiManage;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : BaseForm
    {
        // Shows the recognised codes as item tiles, in the engine's order.
        private void AiBindItem(List<string> lstAiItem)
        {
            try
            {
                // Engine codes are looked up in lstBarcodeItem; with no catalogue loaded nothing
                // on screen changes.
                List<ItemMaster> lstBarcodeItem = SysConfig.GetInstance().lstBarcodeItem;
                if (lstBarcodeItem == null || lstBarcodeItem.Count == 0)
                {
                    return;
                }
                int aiItemCount = CommonAI.AiReturnItemQty();
                // The count is capped by the codes returned, and a configured 0 means 5: a
                // quantity of 3 with 10 codes shows 3, a quantity of 12 with 4 codes shows 4.
                aiItemCount = aiItemCount > lstAiItem.Count ? lstAiItem.Count : (aiItemCount == 0 ? 5 : aiItemCount);
                List<ItemMaster> lstRightItem = new List<ItemMaster>();
                for (int i = 0; i < aiItemCount; i++)
                {
                    // Codes unknown to the catalogue are skipped, so fewer tiles than aiItemCount
                    // may appear.
                    ItemMaster modeItem = lstBarcodeItem.FirstOrDefault(p => p.ItemCode == lstAiItem[i]);
                    if (modeItem != null)
                    {
                        lstRightItem.Add(modeItem);
                    }
                }
                int lineNo = 1;
                // LineNo numbers the kept items 1, 2, 3 in engine order, set on the ItemMaster
                // objects taken from the catalogue list.
                lstRightItem.ForEach(p => p.LineNo = lineNo++);
                RightItemList = lstRightItem;
                // The page count is reset so the bind starts again from page 1.
                nRightTTLPage = 0;
                // A typed search keeps its results on screen.
                if (string.IsNullOrEmpty(ucBarcodekeyboard1.txtSearch.Text))
                {
                    if (RightItemList.Count == 0)
                    {
                        ShowAiNoItem();
                    }
                    else if (IsQuickSearch)
                    {
                        // IsQuickSearch picks the keyboard layout of the tile area.
                        BindRightItemKeyboard(1);
                    }
                    else
                    {
                        BindRightItem(1);
                    }
                    // Marking a result as shown lets the next empty-scale reading in
                    // WeightOpenAiRecognize clear it.
                    aiRecognizeCount = 1;
                    aiCompatibleLastTimes = 1;
                    TLog.Log.SaveLogByAi("展示完成");
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("AiBindItem:" + ex.Message);
            }
        }

        // No item recognised: the message row replaces the item tiles, unless a search is typed.
        private void ShowAiNoItem()
        {
            if (!string.IsNullOrEmpty(ucBarcodekeyboard1.txtSearch.Text))
            {
                return;
            }
            RightItemList = null;
            nRightTTLPage = 0;
            // Rows 0 and 2 collapse to zero height and row 1 takes all the space, hiding the
            // tiles.
            tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);
            tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);
            tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
        }

        // Common start of every recognition callback; false when the result must be dropped.
        private bool AiRecognizeBegin(string strTop, bool aiIsManualRegz, string brand)
        {
            ClearBitMap();
            // The search box is emptied unless OpenAiRegzNoClear is "1"; a manual recognition
            // empties it in either case, so AiBindItem will display its result.
            if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1" || aiIsManualRegz)
            {
                ucBarcodekeyboard1.txtSearch.Text = string.Empty;
            }
            if (!string.IsNullOrEmpty(strTop))
            {
                // The log line carries the running recognition count, the engine tag and the top
                // results with line breaks and spaces stripped.
                TLog.Log.SaveLogByAi(string.Format("({0})返回前五结果({1}):{2}", AiUtils.GetInstance().AiRegzCount, brand, strTop.Replace("\r\n", "").Replace(" ", "")));
            }
            // A manual recognition needs weight on the scale; automatic results skip this check.
            if (aiIsManualRegz && DataParse.GetDecimal(aiWeight) <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("重量小等于0,不允许触发手动识别!");
                return false;
            }
            return true;
        }

        private void AiRecognizeShow(List<string> lstItem)
        {
            if (InvokeRequired)
            {
                // When called off the UI thread the call is queued onto it and returns at once.
                BeginInvoke(new Action(() => AiRecognizeShow(lstItem)));
                return;
            }
            if (lstItem != null && lstItem.Count > 0)
            {
                AiBindItem(lstItem);
            }
            else
            {
                ShowAiNoItem();
            }
        }

        // 智能识别回调(PY)
        private void RefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            try
            {
                if (AiRecognizeBegin(strTop, aiIsManualRegz, "PY"))
                {
                    AiRecognizeShow(GetItemList(ItemList, strTop, lstTop));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        // 智能识别回调(商拍|商脸)
        private void CRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            if (InvokeRequired)
            {
                // This callback moves to the UI thread before AiRecognizeBegin, so its search-box
                // change and message box run there; the PY, BLS, CZL and AS callbacks run
                // AiRecognizeBegin on the calling thread and move only the display step.
                BeginInvoke(new Action(() => CRefreshAiRecognizeByProm(ItemList, strTop, aiIsManualRegz, lstTop)));
                return;
            }
            try
            {
                if (AiRecognizeBegin(strTop, aiIsManualRegz, "C"))
                {
                    AiRecognizeShow(GetItemList(ItemList, strTop, lstTop));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        // 智能识别回调(BLS)
        private void BLSRefreshAiRecognizeByProm(List<AiEntity.BLSAiDetail> lstTop, bool aiIsManualRegz, string strTop, decimal aiSimilarity)
        {
            try
            {
                if (AiRecognizeBegin(strTop, aiIsManualRegz, "BLS"))
                {
                    AiRecognizeShow(CommonAI.GetBLSAiItemList(lstTop, aiSimilarity, false, lstRegzResultCheck));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        // 智能识别回调(CZL): automatic results drop a repeat of the shown top code
        private void ZLRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz)
        {
            try
            {
                if (AiRecognizeBegin(strTop, aiIsManualRegz, "CZL"))
                {
                    // A manual recognition shows the engine list unchanged.
                    AiRecognizeShow(aiIsManualRegz ? ItemList : GetItemCodeList(ItemList));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        // 智能识别回调(AS)
        private void ASRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz)
        {
            try
            {
                if (AiRecognizeBegin(strTop, aiIsManualRegz, "AS"))
                {
                    AiRecognizeShow(aiIsManualRegz ? ItemList : GetItemCodeList(ItemList));
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        // 智能识别增加样本回调
        private void RefreshAiAddByProm(string str, string itemCode, string itemName)
        {
            SaveAiUploadImg("AiAdd:" + str, itemCode, itemName);
        }

        // 智能识别确认回调
        private void RefreshAiConfirmByProm(string str, string itemCode, string itemName)
        {
            SaveAiUploadImg("AiConfirm:" + str, itemCode, itemName);
        }

        // Logs the engine's answer and, when OpenSaveAiUploadImg is "1", keeps the learned image.
        private void SaveAiUploadImg(string log, string itemCode, string itemName)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SaveAiUploadImg(log, itemCode, itemName)));
                return;
            }
            try
            {
                TLog.Log.SaveLogByAi(log);
                if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                {
                    // The file name is the item name with characters invalid in file names
                    // removed, then the item code and the aiFileName of the last HTTP request, in
                    // the form name-code-timestamp.jpg.
                    string fileName = string.Concat((itemName ?? string.Empty).Split(Path.GetInvalidFileNameChars())) + "-" + itemCode + "-" + aiFileName;
                    // imgBytes is the JPEG sent with that request; aiImgUploadPath already ends in
                    // a backslash, so plain concatenation gives the path.
                    File.WriteAllBytes(aiImgUploadPath + fileName, imgBytes);
                }
                ClearBitMap();
            }
            catch
            {
            }
        }

        // AI加深学习结果
        private void RefreshAiStudyByProm(string str)
        {
            if (InvokeRequired)
            {
                // Off the UI thread only the log write is queued; no control is touched.
                BeginInvoke(new Action(() => TLog.Log.SaveLogByAi("AiStudyRecognize:" + str)));
            }
            else
            {
                TLog.Log.SaveLogByAi("AiStudyRecognize:" + str);
            }
        }

        // Ai识别委托: a camera capture is recognised on the UI thread
        private void AiWorkingRecognize()
        {
            try
            {
                // WeightOpenAiRecognize runs this delegate on a pool thread, so the capture and
                // request are queued back onto the UI thread as a recognition with no item.
                BeginInvoke(new Action(() => AiSaveImgOpenCV("0", string.Empty, string.Empty)));
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("AI识别_AiWorkingRecognize：" + ex.Message);
            }
        }

        // Image folders, recognition routes, capture corners and thresholds from the INI settings.
        private void GetAiStartParam()
        {
            try
            {
                // Fixed folders; CreateDirectory does nothing for a folder that already exists, so
                // repeated starts are harmless.
                aiImgPath = "D:\\Intel\\Img\\";
                aiImgBackPath = "D:\\Intel\\Img_Back\\";
                aiImgUploadPath = "D:\\Intel\\UploadImg\\";
                Directory.CreateDirectory(aiImgPath);
                Directory.CreateDirectory(aiImgBackPath);
                Directory.CreateDirectory(aiImgUploadPath);
                SysINI ini = SysConfig.GetInstance().SysINIData;
                // Brand types 1 to 3 call their own engines and use no HTTP route.
                if (ini.AiBrandType != "1" && ini.AiBrandType != "2" && ini.AiBrandType != "3")
                {
                    // Other brand types send requests to the IntelIP host; a version text
                    // containing "3.0" selects port 5000 with recognize, add and confirm,
                    // otherwise port 11200 with regz, add and cfm.
                    string host = "http://" + ini.IntelIP;
                    bool v3 = Utils.GetAiVar().Contains("3.0");
                    aiRecognizeUrl = host + (v3 ? ":5000/recognize" : ":11200/regz");
                    aiAddUrl = host + (v3 ? ":5000/add" : ":11200/add");
                    aiConfirmUrl = host + (v3 ? ":5000/confirm" : ":11200/cfm");
                }
                // Each corner setting is an "x,y" pair; a value without a comma throws at the
                // index and the catch logs it, leaving the later fields unset.
                string[] one = ini.AiOneCoordinate.Split(',');
                string[] two = ini.AiTwoCoordinate.Split(',');
                string[] three = ini.AiThreeCoordinate.Split(',');
                string[] four = ini.AiFourCoordinate.Split(',');
                aiOneX = DataParse.GetInt(one[0]);
                aiOneY = DataParse.GetInt(one[1]);
                aiTwoX = DataParse.GetInt(two[0]);
                aiTwoY = DataParse.GetInt(two[1]);
                aiThreeX = DataParse.GetInt(three[0]);
                aiThreeY = DataParse.GetInt(three[1]);
                aiFourX = DataParse.GetInt(four[0]);
                aiFourY = DataParse.GetInt(four[1]);
                // AiSimilarity is a percentage in the INI, for example "85" gives 0.85.
                aiSimilarity = DataParse.GetDecimal(DataParse.GetDecimal(ini.AiSimilarity) / 100, 2);
                // The request time passes through CommonAI.AiRequestTime before parsing.
                aiRequestTime = DataParse.GetInt(CommonAI.AiRequestTime(ini.AiRequestTime));
                aiVideoSelect = string.IsNullOrEmpty(ini.AiVideoSelect) ? 0 : DataParse.GetInt(ini.AiVideoSelect);
                // With two or more cameras the selection is flipped.
                if (SysConfig.GetInstance().baseVideoDevices != null && SysConfig.GetInstance().baseVideoDevices.Count >= 2)
                {
                    // 1 becomes 0 and any other value, including the default 0, becomes 1.
                    aiVideoSelect = aiVideoSelect == 1 ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }
        }
        // Each scale reading: the engine of AiType decides from the weight whether to recognise;
        // an empty scale (10 g or less) resets the shown result.
        private void WeightOpenAiRecognize(List<string> lstWeight)
        {
            try
            {
                decimal weight = 0.000M;
                // A reading that fails to parse leaves weight at 0.
                decimal.TryParse(aiWeight, out weight);
                // Kilograms to whole grams, truncated: "1.2345" gives 1234.
                globalWeight = (int)(weight * 1000);
                // Engine 4 uses its own weight judgement and stays off when IsLoginNoStartYY is
                // "1"; the others use TriggerByWeight when AiTriggerType is "1", else
                // FasterTriggerByWeight.
                bool trigger = AiType == "4"
                    ? SysConfig.GetInstance().SysINIData.IsLoginNoStartYY != "1" && YYAiWeightJudge(globalWeight)
                    : (SysConfig.GetInstance().SysINIData.AiTriggerType == "1" ? TriggerByWeight(globalWeight) : FasterTriggerByWeight(globalWeight));
                // Engines 4, 5, 7 and 9 are called directly; every other type needs the
                // objAiWorking delegate, so without it no recognition starts.
                if (trigger && (objAiWorking != null || AiType == "4" || AiType == "5" || AiType == "7" || AiType == "9"))
                {
                    Log.SaveLogByAi("开始【重量】识别,当前重量" + DataParse.GetDecimal(aiWeight));
                    // Marks a recognition as started so the zero-weight check below can reset it.
                    aiRecognizeCount = 1;
                    if (AiType == "4")
                    {
                        BeginInvoke(new Action(() => YYAiRecognize()));
                    }
                    else if (AiType == "5")
                    {
                        BeginInvoke(new Action(() =>
                        {
                            // AiRegzCount is raised before the engine call so the callback log
                            // carries the new number.
                            AiUtils.GetInstance().AiRegzCount += 1;
                            AiZLCommon.GetInstance().RegzProduct(false);
                        }));
                    }
                    else if (AiType == "7")
                    {
                        BeginInvoke(new Action(() =>
                        {
                            if (SysConfig.GetInstance().m_AIHelper != null)
                            {
                                SysConfig.GetInstance().m_AIHelper.recongnize(5);
                            }
                        }));
                    }
                    else if (AiType == "9")
                    {
                        BeginInvoke(new Action(() => ASAiCommon.GetInstance().Recognition(false)));
                    }
                    else
                    {
                        // Runs the delegate asynchronously on a pool thread, with the delegate
                        // itself as the state argument.
                        objAiWorking.BeginInvoke(null, objAiWorking);
                    }
                }
                // The reset needs a started or shown result, so a run of zero readings clears the
                // tiles once, then nothing until the next recognition.
                if (DataParse.GetDecimal(aiWeight, 3) <= 0.010M && (aiRecognizeCount == 1 || aiCompatibleLastTimes == 1))
                {
                    Log.SaveLogByAi("电子秤已归零：0.000");
                    aiRecognizeCount = 0;
                    aiCompatibleLastTimes = 0;
                    triggerCount = 0;
                    // The last recognised code is forgotten along with the counters.
                    regzResultItemCode = string.Empty;
                    RightItemList = null;
                    nRightTTLPage = 0;
                    if (IsQuickSearch)
                    {
                        BindRightItemKeyboard(1);
                    }
                    else
                    {
                        BindRightItem(1);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("WeightOpenAiRecognize:" + ex.Message);
            }
        }
        // 销售时对商品进行AI学习: each engine learns the printed item its own way
        private void AiIsImgStudy(ItemMaster obj)
        {
            // Learning needs an item and IsOpenIntel set to "1".
            if (obj == null || SysConfig.GetInstance().SysINIData.IsOpenIntel != "1")
            {
                return;
            }
            bool checkCate = SysConfig.GetInstance().SysINIData.OpenAiAutomaticStudy == "1";
            if (checkCate)
            {
                // With automatic study on, only items of a category with AI switched on are learned.
                var cates = SysConfig.GetInstance().G_LstCateCache;
                // A missing category cache or no matching category also skips learning, without a
                // log line.
                var cate = cates == null ? null : cates.FirstOrDefault(p => p.Id == obj.CategoryId);
                if (cate == null)
                {
                    return;
                }
                if (cate.aiStatus != "1")
                {
                    TLog.Log.SaveLogByAi("商品'" + obj.ItemName + "'所属分类没有启用AI识别设置,请前往商品分类设置!");
                    return;
                }
            }
            if (SysConfig.GetInstance().IsAiLog)
            {
                TLog.Log.SaveLogByAi("执行销售学习商品");
            }
            if (AiType.Equals("4"))
            {
                YYAiAdd(obj.ItemCode);
            }
            else if (AiType.Equals("5"))
            {
                AiZLCommon.GetInstance().StudyProduce(obj.ItemCode, obj.ItemName, false);
            }
            else if (AiType.Equals("7"))
            {
                SysConfig.GetInstance().m_AIHelper.confirm(obj.ItemCode, obj.ItemName);
            }
            else if (AiType.Equals("9"))
            {
                // With OpenASAiVedioTopMode "1" the AS engine uses OnlyLearn, otherwise Learn.
                if (SysConfig.GetInstance().SysINIData.OpenASAiVedioTopMode == "1")
                {
                    ASAiCommon.GetInstance().OnlyLearn(obj.ItemCode, obj.ItemName);
                }
                else
                {
                    ASAiCommon.GetInstance().Learn(obj.ItemCode, obj.ItemName);
                }
            }
            else
            {
                // An item the last recognition already matched closely enough is not learned again.
                if ((checkCate || AiType.Equals("0")) && !IsStudy(obj))
                {
                    TLog.Log.SaveLogByAi("相识度达到90以上,不对商品进行学习操作!");
                    return;
                }
                // Falls through to a camera capture sent as a learn request.
                AiSaveImgOpenCV("1", obj.ItemCode, obj.ItemName);
            }
        }

        // Ai_HTTP识别: type "0" recognises the camera picture, "1" learns it as itemCode.
        // lockRegzStudyStatus lets one request run at a time; the engine's answer releases it.
        private void AiSaveImgOpenCV(string type, string itemCode, string itemName)
        {
            // A request arriving while another is pending is dropped, not queued.
            if (CAiUtils.GetInstance().lockRegzStudyStatus)
            {
                return;
            }
            CAiUtils.GetInstance().lockRegzStudyStatus = true;
            try
            {
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                {
                    if (type == "1")
                    {
                        StringBuilder pRsMes = new StringBuilder(10000);
                        StringBuilder detailErrMes = new StringBuilder(512);
                        AiEntity.BLSAiAdd objAiAdd = new AiEntity.BLSAiAdd { id = itemCode, name = itemName };
                        int nRet = BLSAiSdk.result_feedback(JsonConvert.SerializeObject(objAiAdd), pRsMes, detailErrMes);
                        Log.SaveLogByAi(nRet == 0 ? "商品:'" + itemName + "'学习成功!" : "学习状态:" + nRet + ",错误码:" + detailErrMes);
                        // The BLS feedback call returns its result at once, so the lock is
                        // released here; a BLS recognition keeps it until its callback.
                        CAiUtils.GetInstance().lockRegzStudyStatus = false;
                    }
                    else
                    {
                        BLSAiCommon.GetInstance().BLSRecognition(false, aiSimilarity);
                    }
                    return;
                }
                // The same item is not learned twice in a row; recognition clears aiImgItemCode.
                if (type == "1" && (itemCode == aiImgItemCode || !string.IsNullOrEmpty(aiImgItemCode)))
                {
                    CAiUtils.GetInstance().lockRegzStudyStatus = false;
                    return;
                }
                var capVideo = SysConfig.GetInstance().capVideo;
                if (capVideo != null && capVideo.capture != null && capVideo.frame != null)
                {
                    ClearBitMap();
                    // The current camera frame is turned into a bitmap for cropping and JPEG
                    // encoding.
                    using (Bitmap frameBitmap = OpenCvSharp.Extensions.BitmapConverter.ToBitmap(capVideo.frame))
                    {
                        oldImg = frameBitmap;
                        // A calibrated tray (any corner set) sends only the four-corner area.
                        newImg = (aiOneX > 0 || aiTwoX > 0 || aiThreeX > 0 || aiFourX > 0)
                            ? CommonAI.GetOldCoordinateBitmap(oldImg, aiOneX, aiOneY, aiTwoX, aiTwoY, aiThreeX, aiThreeY, aiFourX, aiFourY)
                            : oldImg;
                        using (MemoryStream stream = new MemoryStream())
                        {
                            newImg.Save(stream, ImageFormat.Jpeg);
                            // imgBytes keeps the JPEG after this method returns; SaveAiUploadImg
                            // later writes it to disk.
                            imgBytes = stream.ToArray();
                        }
                    }
                }
                // No bytes means the capture failed; the lock is released because no engine answer
                // will come.
                if (imgBytes == null || imgBytes.Length == 0)
                {
                    Log.SaveLogByAi("获取照片失败!");
                    CAiUtils.GetInstance().lockRegzStudyStatus = false;
                    return;
                }
                Log.SaveLogByAi("获取照片成功");
                // A learn remembers its code for the check above; a recognition clears it.
                aiImgItemCode = type == "1" ? itemCode : string.Empty;
                if (type != "1")
                {
                    // AiRegzCount numbers recognitions in the logs, matching the count printed in
                    // AiRecognizeBegin.
                    AiUtils.GetInstance().AiRegzCount += 1;
                    Log.SaveLogByAi("开始调用识别(" + AiUtils.GetInstance().AiRegzCount + ")");
                }
                // Brand type 1 receives the bytes only for recognition; its learn call gets just
                // the code and name.
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                {
                    if (type == "1")
                    {
                        CAiCommon.GetInstance().CAiAdd(itemCode, itemName);
                    }
                    else
                    {
                        CAiCommon.GetInstance().CAiRecognize(imgBytes, false, SysConfig.GetInstance().IsAiLog);
                    }
                }
                else
                {
                    // A timestamp to the second names the request; SaveAiUploadImg reuses it in
                    // the saved file name.
                    aiFileName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
                    if (type == "1")
                    {
                        AiCommon.GetInstance().AiStudyRecognize(imgBytes, aiFileName, itemCode, aiRecognizeUrl, aiAddUrl, aiConfirmUrl, aiSimilarity, aiRequestTime, itemName);
                    }
                    else
                    {
                        AiCommon.GetInstance().AiRecognize(imgBytes, aiFileName, aiRecognizeUrl, aiSimilarity, aiRequestTime, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi((type == "1" ? "学习出错(AiSaveImgOpenCV):" : "识别出错(AiSaveImgOpenCV):") + ex.Message);
                // Releasing the lock on failure keeps later recognitions and learns from being
                // dropped.
                CAiUtils.GetInstance().lockRegzStudyStatus = false;
            }
        }
    }
}
