/*
 * Captures a camera frame, crops it to the calibrated tray corners, encodes it as JPEG and sends
 * it to one of several recognition back ends chosen by the AiBrandType setting. Results come back
 * later through events that LoadAiPromEvent attaches or detaches. Each handler filters the
 * returned item codes, binds them with AiBindItem, and clears the right-hand item list when
 * nothing matched and the keyword box is empty. GetAiStartParam fills the endpoint URLs, corner
 * coordinates, similarity threshold, timeout and camera index that AiSaveImgOpenCV reads, so it
 * has to run before the first capture. The capture path shares the image fields oldImg, newImg and
 * imgBytes across passes.
 */
using DrasaRia.AiManage;
using static DrasaRia.AiManage.AiEntity;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.API.SFAi;
using DrasaRia.Common;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.AiManage;
using DrasaRia.ReportUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using FrmHelper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmGoodsMain : BaseForm
    {
        /// <summary>
        /// Runs one recognition pass and returns nothing, because the result arrives later through
        /// one of the handlers below. Brand type 3 hands the whole pass to
        /// BLSAiCommon.BLSRecognition with only the manual flag and the similarity. Every other
        /// type takes a frame here and sends the bytes to CAiCommon (type 1) or AiCommon (the
        /// rest).
        /// </summary>
        public void AiSaveImgOpenCV(string type, string itemCode, string itemName, bool aiIsManualRegz)
        {
            // Serializes passes. A second caller must not dispose oldImg or newImg, or overwrite
            // imgBytes, while another pass is still cropping or encoding them.
            lock (LockTackPicOpenCV)
            {
                try
                {


                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    {
                        BLSAiCommon.GetInstance().BLSRecognition(aiIsManualRegz, aiSimilarity);
                    }
                    else
                    {
                        string nowDtStr = string.Empty;
                        // The name has one-second resolution, so two passes within the same second
                        // get the same aiFileName.
                        nowDtStr = DateTime.Now.ToString("yyyyMMddHHmmss");
                        aiFileName = nowDtStr + ".jpg";
                        // With no camera object, or with no capture or frame, nothing is encoded.
                        // imgBytes is then still null because the previous pass cleared it at the
                        // end, so the check below logs the failure and returns.
                        if (SysConfig.GetInstance().capVideo != null)
                        {
                            if (SysConfig.GetInstance().capVideo.capture == null || SysConfig.GetInstance().capVideo.frame == null)
                            {

                            }
                            else
                            {
                                // Releases the bitmaps kept from the previous pass before a new
                                // frame is taken.
                                if (oldImg != null)
                                {
                                    oldImg.Dispose();
                                    oldImg = null;
                                }
                                if (newImg != null)
                                {
                                    newImg.Dispose();
                                    newImg = null;
                                }
                                // The using block disposes oldImg when it ends. Without
                                // calibration newImg is that same object and is disposed too. A
                                // cropped newImg lives on until the next pass releases it above.
                                using (oldImg = SysConfig.GetInstance().capVideo.frame.ToBitmap())
                                {
                                    // Calibration counts as present when any corner X is positive;
                                    // the Y values are not checked. After a coordinate parse
                                    // failure all eight values are zero, so the full frame is
                                    // used.
                                    if (aiOneX > 0 || aiTwoX > 0 || aiThreeX > 0 || aiFourX > 0)
                                    {
                                        // Cropping to the four corners can throw, for example when
                                        // the calibration lies outside the frame. The catch below
                                        // turns the out-of-memory message into a hint to check the
                                        // tray calibration.
                                        newImg = CommonAI.GetOldCoordinateBitmap(oldImg, aiOneX, aiOneY, aiTwoX, aiTwoY, aiThreeX, aiThreeY, aiFourX, aiFourY);
                                    }
                                    else
                                    {
                                        newImg = oldImg;
                                    }
                                    using (MemoryStream mstream = new MemoryStream())
                                    {
                                        // JPEG in memory; imgBytes is the field the recognizer
                                        // calls below read.
                                        newImg.Save(mstream, ImageFormat.Jpeg);
                                        imgBytes = mstream.ToArray();
                                    }
                                }
                            }
                        }
                        // Covers both the no-camera case and a frame that encoded to zero bytes;
                        // no recognizer is called then.
                        if (imgBytes == null || imgBytes.Length == 0)
                        {
                            DrasaRia.TLog.Log.SaveLogByAi("获取照片失败!");
                            return;
                        }
                        else
                        {
                            DrasaRia.TLog.Log.SaveLogByAi("获取照片成功");
                        }
                        if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                        {
                            // AiRegzCount goes up once per request, and the handlers print it in
                            // front of their result logs so a request can be matched to its
                            // answer.
                            AiUtils.GetInstance().AiRegzCount += 1;
                            DrasaRia.TLog.Log.SaveLogByAi("开始调用识别(" + AiUtils.GetInstance().AiRegzCount + ")");
                            bool isAiLog = false;
                            if (SysConfig.GetInstance().IsAiLog)
                            {
                                isAiLog = true;
                            }
                            CAiCommon.GetInstance().CAiRecognize(imgBytes, aiIsManualRegz, isAiLog);
                        }
                        else
                        {
                            AiUtils.GetInstance().AiRegzCount += 1;
                            DrasaRia.TLog.Log.SaveLogByAi("开始调用识别(" + AiUtils.GetInstance().AiRegzCount + ")");
                            // Sends the bytes with the timestamp file name, the URL built by
                            // GetAiStartParam, the similarity fraction and the request timeout.
                            AiCommon.GetInstance().AiRecognize(imgBytes, aiFileName, aiRecognizeUrl, aiSimilarity, aiRequestTime, aiIsManualRegz);
                        }
                        // Cleared after the request so a later pass that gets no frame fails the
                        // empty check instead of resending this image.
                        imgBytes = null;
                    }
                }
                catch (Exception ex)
                {
                    // Brand type 3 logs the raw message. The other branches compare the exact
                    // localized exception text, so they match only when the runtime reports
                    // messages in that language; any other text falls through to the generic log.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(ex.Message);
                    }
                    else if (ex.Message == "路径中具有非法字符。")
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("商品名称存在特殊符号,学习商品成功,图片保存失败!请检查商品名称.");
                    }
                    else if (ex.Message == "内存不足。")
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("检查秤盘校准是否超出了视频画面:" + ex.Message);
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("识别出错(AiSaveImgOpenCV):" + ex.Message);
                    }
                }
            }
        }
        /// <summary>
        /// An actype of "1" attaches the result handler for the current AiType, and any other value
        /// detaches it. Nothing happens unless IsOpenIntel is "1". The events are reached through
        /// the type names, so an attached handler keeps this form referenced until it is removed.
        /// Each call with "1" adds one more handler, so attach and detach calls have to be paired.
        /// Exceptions are swallowed.
        /// </summary>
        private void LoadAiPromEvent(string actype)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    if (actype == "1")
                    {
                        if (AiType == "1")
                        {
                            CAiCommon.CRefreshAiRecognizeByPromEvent += new CRefreshAiRecognizeEventHandler(CRefreshAiRecognizeByProm);
                        }
                        else if (AiType == "3")
                        {
                            BLSAiCommon.BLSRefreshAiRecognizeByPromEvent += new BLSRefreshAiRecognizeEventHandler(BLSRefreshAiRecognizeByProm);
                        }
                        else if (AiType == "5")
                        {
                            AiZLCommon.ZLRefreshAiRecognizeByPromEvent += new ZLRefreshAiRecognizeEventHandler(ZLRefreshAiRecognizeByProm);
                        }
                        else
                        {
                            AiCommon.RefreshAiRecognizeByPromEvent += new RefreshAiRecognizeEventHandler(RefreshAiRecognizeByProm);
                        }
                    }
                    else
                    {
                        if (AiType == "1")
                        {
                            // Removing with a newly built delegate works because delegates compare
                            // equal when their target and method match.
                            CAiCommon.CRefreshAiRecognizeByPromEvent -= new CRefreshAiRecognizeEventHandler(CRefreshAiRecognizeByProm);
                        }
                        else if (AiType == "3")
                        {
                            BLSAiCommon.BLSRefreshAiRecognizeByPromEvent -= new BLSRefreshAiRecognizeEventHandler(BLSRefreshAiRecognizeByProm);
                        }
                        else if (AiType == "5")
                        {
                            AiZLCommon.ZLRefreshAiRecognizeByPromEvent -= new ZLRefreshAiRecognizeEventHandler(ZLRefreshAiRecognizeByProm);
                        }
                        else if (AiType == "7")
                        {
                            // For AiType "7" the handler is UpdateReceivedText on the shared
                            // m_AIHelper, and detaching is skipped when no helper exists.
                            if (SysConfig.GetInstance().m_AIHelper != null)
                            {
                                SysConfig.GetInstance().m_AIHelper.UpdateReceivedDataTextEvent -= UpdateReceivedText;
                            }
                        }
                        else
                        {
                            AiCommon.RefreshAiRecognizeByPromEvent -= new RefreshAiRecognizeEventHandler(RefreshAiRecognizeByProm);
                        }
                    }
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 智农通项
        /// </summary>
        private void CRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // Re-posts itself to the UI thread with BeginInvoke and returns. Everything after this
            // runs on the UI thread, so the inner InvokeRequired check is false and AiBindItem is
            // called directly.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => CRefreshAiRecognizeByProm(ItemList, strTop, aiIsManualRegz, lstTop)));
                return;
            }
            try
            {
                // Unless OpenAiRegzNoClear is "1", a new result replaces whatever the cashier
                // typed.
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyword.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    // Line breaks and spaces are stripped so the raw top-five text fits on one log
                    // line.
                    DrasaRia.TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前五结果(C):" + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                List<string> lstItem = null;
                // Only a non-empty list from GetItemListOther, which receives the raw items, the
                // top list and the aiSimilarity threshold, is bound.
                lstItem = CAiCommon.GetInstance().GetItemListOther(ItemList, lstTop, aiSimilarity);
                if (lstItem != null && lstItem.Count > 0)
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);
                        }));
                    }
                    else
                    {
                        AiBindItem(lstItem);
                    }
                }
                else
                {
                    // With no match, the item list is cleared only when the keyword box is empty,
                    // so a search typed by hand stays on screen.
                    if (string.IsNullOrEmpty(txtKeyword.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                    }
                }
                if (SysConfig.GetInstance().IsAiLog && !string.IsNullOrEmpty(strTop))
                {
                    // Brackets, spaces and line breaks are removed before logging. If that leaves
                    // nothing, the unmodified strTop is logged instead.
                    string barcode = strTop.Replace("\r\n", "");
                    barcode = barcode.Replace("[", "");
                    barcode = barcode.Replace("]", "");
                    barcode = barcode.Replace(" ", "");
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(barcode);
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(strTop);
                    }
                }
                // strTop must then parse as JSON nested string arrays, for example [["a","b"]]. A
                // null or malformed value throws, the catch logs it, and lstAiSim keeps its
                // previous value.
                if (SysConfig.GetInstance().SysINIData.IsOpenNoAiStudy == "1")
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("相似度大于多少不加深学习设置是开启状态");
                    }
                    JavaScriptSerializer asss = new JavaScriptSerializer();
                    lstAiSim = asss.Deserialize<List<List<string>>>(strTop);
                }
                txtKeyword.Focus();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// 智立项
        /// </summary>
        private void ZLRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz)
        {
            // Runs without a thread switch of its own, so txtKeyword is touched on whatever thread
            // raises the event.
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyword.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    DrasaRia.TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前5结果(CZL):" + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                List<string> lstItem = ItemList;
                if (lstItem != null && lstItem.Count > 0)
                {
                    // Automatic passes go through GetItemCodeList, which drops a result whose
                    // first code equals the remembered one. Manual passes always bind.
                    if (!aiIsManualRegz)
                    {
                        lstItem = GetItemCodeList(lstItem);
                        if (lstItem == null || lstItem.Count == 0)
                        {
                            // Returning here also skips the focus call at the end.
                            return;
                        }
                    }
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);
                        }));
                    }
                    else
                    {
                        AiBindItem(lstItem);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtKeyword.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                    }
                }
                txtKeyword.Focus();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// 百联项
        /// </summary>
        private void BLSRefreshAiRecognizeByProm(List<BLSAiDetail> lstTop, bool aiIsManualRegz, string strTop, decimal aiSimilarity)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyword.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    DrasaRia.TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前5结果(BLS):" + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                List<string> lstItem = null;
                // aiSimilarity here is the handler's parameter, which hides the form field of the
                // same name. The false flag and lstRegzResultCheck are passed on as they are.
                lstItem = CommonAI.GetBLSAiItemList(lstTop, aiSimilarity, false, lstRegzResultCheck);
                if (lstItem != null && lstItem.Count > 0)
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);
                        }));
                    }
                    else
                    {
                        AiBindItem(lstItem);
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txtKeyword.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                    }
                }
                txtKeyword.Focus();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// 平应项
        /// </summary>
        private void RefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyword.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    DrasaRia.TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前五结果(PY):" + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                List<string> lstItem = null;
                lstItem = AiCommon.GetInstance().GetItemListOther(ItemList, lstTop, aiSimilarity);
                if (lstItem != null && lstItem.Count > 0)
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);

                        }));
                    }
                    else
                    {
                        AiBindItem(lstItem);
                    }
                }
                else
                {
                    // This branch runs only for a null or empty list, so aiItemRegz is always set
                    // to 0 here.
                    aiItemRegz = lstItem == null ? 0 : lstItem.Count;
                    if (string.IsNullOrEmpty(txtKeyword.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                    }
                }
                if (SysConfig.GetInstance().IsAiLog && !string.IsNullOrEmpty(strTop))
                {
                    string barcode = strTop.Replace("\r\n", "");
                    barcode = barcode.Replace("[", "");
                    barcode = barcode.Replace("]", "");
                    barcode = barcode.Replace(" ", "");
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(barcode);
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(strTop);
                    }
                }
                // The same rule as in the handler above applies: strTop must parse as nested
                // string arrays, or the catch logs the error.
                if (SysConfig.GetInstance().SysINIData.IsOpenNoAiStudy == "1")
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("相似度大于多少不加深学习设置是开启状态");
                    }
                    JavaScriptSerializer asss = new JavaScriptSerializer();
                    lstAiSim = asss.Deserialize<List<List<string>>>(strTop);
                }

                txtKeyword.Focus();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
                txtKeyword.Focus();
            }
        }

        /// <summary>
        /// Returns the list to bind, or null to skip binding. regzResultItemCode is set only while
        /// it is empty. A later list with a different first code is returned but does not replace
        /// it. Example: stored "A", input ["A","B"] gives null; input ["B"] is returned and the
        /// stored code stays "A". Null or empty input, or an exception, gives null.
        /// </summary>
        private List<string> GetItemCodeList(List<string> ItemList)
        {
            try
            {
                if (ItemList != null && ItemList.Count > 0)
                {
                    if (string.IsNullOrEmpty(regzResultItemCode))
                    {
                        regzResultItemCode = ItemList[0];
                        return ItemList;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(regzResultItemCode))
                        {
                            if (ItemList[0] == regzResultItemCode)
                            {
                                return null;
                            }
                            else
                            {
                                return ItemList;
                            }
                        }
                        else
                        {
                            return ItemList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("Ai_GetItemCodeList:" + ex.Message);
            }
            return null;
        }
        private void GetAiStartParam()
        {
            try
            {
                // Endpoint URLs are built only for brand types other than 1, 2 and 3; those types
                // leave the three URL fields untouched.
                if ((SysConfig.GetInstance().SysINIData.AiBrandType != "1") && (SysConfig.GetInstance().SysINIData.AiBrandType != "2") && (SysConfig.GetInstance().SysINIData.AiBrandType != "3"))
                {
                    // A version string containing "3.0" selects the port 5000 paths recognize, add
                    // and confirm. Any other version uses port 11200 with regz, add and cfm. Both
                    // use the IntelIP host.
                    if (Utils.GetAiVar().Contains("3.0"))
                    {
                        aiRecognizeUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/recognize";
                        aiAddUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/add";
                        aiConfirmUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":5000/confirm";
                    }
                    else
                    {
                        aiRecognizeUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/regz";
                        aiAddUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/add";
                        aiConfirmUrl = "http://" + SysConfig.GetInstance().SysINIData.IntelIP + ":11200/cfm";
                    }
                }
                try
                {
                    this.GetCoordinate(SysConfig.GetInstance().SysINIData.AiOneCoordinate, SysConfig.GetInstance().SysINIData.AiTwoCoordinate,
                        SysConfig.GetInstance().SysINIData.AiThreeCoordinate, SysConfig.GetInstance().SysINIData.AiFourCoordinate);
                }
                catch (Exception ex)
                {
                    // GetCoordinate may have set some corners before it threw, so all eight are
                    // zeroed together. AiSaveImgOpenCV then sees no calibration and sends the full
                    // frame.
                    aiOneX = aiOneY = aiTwoX = aiTwoY = aiThreeX = aiThreeY = aiFourX = aiFourY = 0;
                    DrasaRia.TLog.Log.SaveLogByError(ex.Message);
                }

                // The setting is a percentage, and dividing by 100 gives a fraction: "85" becomes
                // 0.85.
                aiSimilarity = DataParse.GetDecimal(DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.AiSimilarity) / 100, 2);

                aiRequestTime = DataParse.GetInt(CommonAI.AiRequestTime(SysConfig.GetInstance().SysINIData.AiRequestTime));

                // An empty setting selects camera 0.
                aiVideoSelect = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AiVideoSelect) ? 0 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.AiVideoSelect);

                // With two or more video devices, the index is swapped: 1 becomes 0, and every
                // other value becomes 1. For example, a setting of 0 ends up as 1, and a setting
                // of 2 also ends up as 1.
                if (SysConfig.GetInstance().baseVideoDevices != null && SysConfig.GetInstance().baseVideoDevices.Count >= 2)
                {
                    aiVideoSelect = aiVideoSelect == 1 ? 0 : 1;
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Each setting is expected as "x,y", for example "120,80". A value without a comma throws
        /// on index 1; GetAiStartParam catches this and treats the tray as uncalibrated, so the
        /// similarity, timeout and camera settings after the call are still read.
        /// </summary>
        private void GetCoordinate(string oneCoordinate, string twoCoordinate, string threeCoordinate, string fourCoordinate)
        {
            // Fields after the second are ignored, so "120,80,5" gives X 120 and Y 80. A null
            // setting throws when Split is called, which the caller catches the same way.
            var oneXY = oneCoordinate.Split(',');
            aiOneX = DataParse.GetInt(oneXY[0]);
            aiOneY = DataParse.GetInt(oneXY[1]);

            var twoXY = twoCoordinate.Split(',');
            aiTwoX = DataParse.GetInt(twoXY[0]);
            aiTwoY = DataParse.GetInt(twoXY[1]);

            var threeXY = threeCoordinate.Split(',');
            aiThreeX = DataParse.GetInt(threeXY[0]);
            aiThreeY = DataParse.GetInt(threeXY[1]);

            var fourXY = fourCoordinate.Split(',');
            aiFourX = DataParse.GetInt(fourXY[0]);
            aiFourY = DataParse.GetInt(fourXY[1]);
        }


        /// <summary>
        /// Handles every message from m_AIHelper and dispatches on its integer "cmd". 200 carries
        /// matched items, 201 acknowledges learning, 100 and 103 report the connection, and 211,
        /// 212 and 217 report the export, import and clearing of learning data. Other values are
        /// ignored. A missing "cmd" or "status" makes GetValue return null, and the resulting
        /// exception is logged by the catch.
        /// </summary>
        private void UpdateReceivedText(JObject obj)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyword.Text = string.Empty;
                }
                TLog.Log.SaveLogByAi("SF接受包:" + obj.ToString());
                int cmd = obj.GetValue("cmd").ToObject<int>();
                if (cmd == 200)
                {
                    JArray dataArray = obj.GetValue("data").ToObject<JArray>();
                    List<string> lstItem = new List<string>();
                    string json = string.Empty;
                    if (dataArray != null && dataArray.Root != null)
                    {
                        // The text of the array's root token is parsed as a list of SFRegzItem,
                        // and each code is collected in the order received.
                        json = dataArray.Root.ToString();
                        JsonFile<List<SFRegzItem>> js = new JsonFile<List<SFRegzItem>>();
                        List<SFRegzItem> lstModel = js.GetInstanceByStr(json).ToList();
                        foreach (var item in lstModel)
                        {
                            lstItem.Add(item.code);
                        }
                    }

                    // Codes are bound in the order received, then logged as a JSON array such as
                    // ["A","B"].
                    if (lstItem.Count > 0)
                    {
                        AiBindItem(lstItem);
                        string resultJson = JsonConvert.SerializeObject(lstItem);
                        TLog.Log.SaveLogByAi("返回结果:" + resultJson);
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("未匹配到商品");
                        if (string.IsNullOrEmpty(txtKeyword.Text))
                        {
                            RightItemList = null;
                            nRightTTLPage = 0;
                        }
                    }
                }
                else if (cmd == 201)
                {
                    // Names the selected item in the learning log when one with a code is
                    // selected, and otherwise logs a generic success.
                    if (SelectUcItem != null && SelectUcItem.ItemData != null && !string.IsNullOrEmpty(SelectUcItem.ItemData.ItemCode))
                    {
                        TLog.Log.SaveLogByAi("商品:" + this.SelectUcItem.ItemData.ItemCode + ",SF学习成功.");
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("SF学习成功.");
                    }
                }
                else if (cmd == 103)
                {
                    // Status 0 is logged as a successful connection; any other status is logged as
                    // a failure.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        TLog.Log.SaveLogByAi("AI连接成功");
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("AI连接失败");
                    }
                }
                else if (cmd == 100)
                {
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        TLog.Log.SaveLogByAi("AI连接成功");
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("AI连接失败");
                    }
                }
                else if (cmd == 211)
                {
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        // The export path is shown only when the message carries a non-empty
                        // "file"; on failure the device's own "message" text is shown instead.
                        string file = obj.GetValue("file").ToString();
                        if (!string.IsNullOrEmpty(file))
                        {
                            DrasaRiaMessageBox.ShowMsg("学习记录导出成功,存放路径:" + file);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }
                else if (cmd == 212)
                {
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("学习记录导入成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }
                else if (cmd == 217)
                {
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("清除学习数据成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("SF绑定识别结果:" + ex.Message);
            }
        }

        /// <summary>
        /// Disposes the designer's components container only on explicit disposal, then lets
        /// BaseForm release everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
