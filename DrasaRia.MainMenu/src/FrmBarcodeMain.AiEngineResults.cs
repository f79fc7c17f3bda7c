/*
 * Handles AI product recognition on the no-scale barcode screen. YYAiRecognize queries the YoTooAi
 * client with the current weight, and UpdateReceivedText handles JSON packets keyed by a cmd
 * number. When codes come back, both pass them to AiBindItem; when none come back and the search
 * box is empty, both clear the right-hand list and collapse the result panel to its match row.
 * YYAiAdd marks a chosen code against the identifyID left by the last recognition, so it depends
 * on YYAiRecognize having run first. The two weight triggers share hasRecognition to fire once per
 * load. LoadAiPromEvent and ChangeAiRegzStatu attach and detach handlers per AiType, tracked by
 * two subscription flags.
 */
using DrasaRia.API;
using DrasaRia.API.SFAi;
using DrasaRia.AiManage;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 无秤扫码
    /// </summary>
    public partial class FrmBarcodeMain : BaseForm
    {
        #region 公共方法
        /// <summary>
        /// 由由识别结果处理
        /// </summary>
        private void YYAiRecognize()
        {
            try
            {             
                //应用内存优化
                ReleaseMemory.GetInstance().DisposeMemory("由由识别");
                // The search box is emptied before the query, so the no-result branch below finds
                // it empty unless something else writes to it in between.
                this.ucBarcodekeyboard1.txtSearch.Text = string.Empty;
                // Asks for at most 5 candidates, sends the form's current globalWeight and reports
                // that weight as stable.
                AiMatchingRequest request = new AiMatchingRequest
                {
                    MaxNum = 5,
                    MatchType = MatchingType.MtYt,
                    Weight = this.globalWeight,
                    Stable = WeightStatusType.Stable
                };
                // Reset before the call, so an exception thrown anywhere in this try also leaves
                // identifyID at 0 for the next YYAiAdd.
                identifyID = 0;
                AiMatchingReply replay = YoTooAi.GetInstance().YtSDK.AiClient.AiMatching(request);
                // Status must be checked for null here because its Code is read in the next check.
                if (replay == null || replay.Status == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("AiMatching返回空结果");
                    return;
                }

                if (replay.Status.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error(string.Format("识别异常：{0}", replay.Status.Msg));
                    return;
                }
                #region 绑定识别结果
                // Codes are kept in reply order and duplicates are not removed; a null PluList
                // throws and ends in the Fatal log below.
                List<string> lstResut = new List<string>();
                foreach (PluInfo _PluInfo in replay.PluList)
                {
                    lstResut.Add(_PluInfo.Code);
                }
                if (lstResut.Count > 0)
                {
                    // The log entry is written only after binding, so a failure inside AiBindItem
                    // skips the log and goes to the catch.
                    AiBindItem(lstResut);
                    #region 保存日志
                    string strResut = JsonConvert.SerializeObject(lstResut);
                    TLog.Log.SaveLogByAi("返回结果:" + strResut);
                    #endregion
                }
                else
                {
                    if (string.IsNullOrEmpty(this.ucBarcodekeyboard1.txtSearch.Text))
                    {
                        // With nothing matched, the list and its page count are cleared so the old
                        // result pages do not stay on screen.
                        this.RightItemList = null;
                        this.nRightTTLPage = 0;
                        //未识别到任何结果,关闭识别结果框
                        if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
                        {
                            // Every branch here sets the same layout: rows 0 (bound) and 2 (new)
                            // get zero height and row 1 (match) fills 100%, whatever
                            // AiTriggerType, AiType or aiCompatibleLastTimes hold.
                            if (this.AiType == "5" && this.aiCompatibleLastTimes == 1)
                            {
                                this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                                this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                                this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                            }
                            else
                            {
                                this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                                this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                                this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                            }
                        }
                        else
                        {
                            this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                            this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                            this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                        }    
                    }
                }
                #endregion

                // Stored only when the reply is Completed, including an empty match. The early
                // returns leave it cleared, so a later YYAiAdd does not mark against an earlier
                // recognition.
                identifyID = replay.IdentifyID;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the stack trace is not.
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// 由由Ai学习
        /// </summary>
        /// <param name="sender"></param>
        private void YYAiAdd(object sender)
        {
            // A sender that is not a string throws InvalidCastException here, before the try, so
            // it reaches the caller.
            string pluCode = (string)sender;
            if (pluCode == null)
                return;
            string pluCodeTmp = pluCode ?? "";

            try
            {
                // The mark is tied to identifyID from the last recognition, which is 0 if that
                // recognition failed. The code fills both the PLU code and the BarCode, and all
                // sale amounts are zero with a weight price unit.
                AiMarkRequest request = new AiMarkRequest
                {
                    IdentifyID = identifyID,
                    MarkType = MarkType.MtMaualMark,
                    Plu = new PluInfo
                    {
                        Code = pluCodeTmp,
                    },
                    PluSaleInfo = new PluSaleInfo()
                    {
                        Sales = 0,
                        PriceUnit = PriceUnitType.Weight,
                        Price = 0,
                        SalePrice = 0,
                        Amount = 0,
                        BarCode = pluCodeTmp
                    }
                };
                PublicReply markReply = YoTooAi.GetInstance().YtSDK.AiClient.AiMark(request);
                // A null reply is logged and ends the call; a reply with an error code logs its
                // Msg; success leaves no log entry.
                if (markReply == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("AiMark返回空结果");
                    return;
                }

                if (markReply.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error(string.Format("{0}", markReply.Msg));
                }
            }
            catch (Exception ex)
            {
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// 判断是否达到触发条件(防抖)
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        private bool TriggerByWeight(int globalWeight)
        {
            // Readings up to 10 count as an empty platter and re-arm the trigger. Example:
            // readings 0, 50, 120, 120. At 50 and at 120 the weight is still rising, so they only
            // update previonsweight. The second 120 is not above the previous one, so it fires
            // once and sets hasRecognition. Later readings return false until the weight drops to
            // 10 or below.
            if (globalWeight <= 10)
            {
                this.hasRecognition = false;
            }
            else if (globalWeight <= this.previonsweight 
                && !this.hasRecognition
                )
            {               
                // Returns before previonsweight is updated, so the stored value stays the last
                // reading from the rising phase.
                this.hasRecognition = true;
                return true;
            }
            this.previonsweight = globalWeight;
            return false;
        }

        /// <summary>
        /// 判断是否达到重量(增强触发)
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        private bool FasterTriggerByWeight(int globalWeight)
        {
            // Faster mode fires on the second reading above 10 rather than waiting for the weight
            // to stop rising. An empty platter re-arms hasRecognition, but this method never
            // resets triggerCount.
            if (globalWeight <= 10)
            {
                this.hasRecognition = false;
            }
            else if (globalWeight > 10 
                && this.triggerCount <= 2
                )
            {
                // Starting from 0, readings above 10 take triggerCount to 1, 2 (fires) and then 3.
                // After 3 the count stops changing, and later readings fall to the else branch.
                this.triggerCount++;  //仅增加2次                                
                if ( !this.hasRecognition
                    && this.triggerCount == 2
                    )
                {
                    this.hasRecognition = true;
                    return true;
                }
            }
            else
            {
                //200 重量突变问题
                if (!this.hasRecognition 
                    && this.triggerCount >= 1 
                    && DataParse.GetDecimal(this.lblWeight.Text, 3) > 0.010m
                    )
                {
                    TLog.Log.SaveLogByAi("秤返回重量数据异常:强制触发识别");
                    this.hasRecognition = true;
                    return true;
                }
            }           
            return false;
        }

        /// <summary>
        /// Sf绑定识别结果
        /// </summary>      
        private void UpdateReceivedText(JObject obj)
        {
            try
            {
                // With OpenAiRegzNoClear set to "1", typed search text survives a result. The
                // no-result branch then leaves the search list in place, because it clears only
                // when the box is empty.
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    this.ucBarcodekeyboard1.txtSearch.Text = string.Empty;
                }

                TLog.Log.SaveLogByAi("SF接收包:" + obj.ToString());
                // A packet without a cmd field makes GetValue return null, and the call on it
                // throws into the catch at the end of this method.
                int cmd = obj.GetValue("cmd").ToObject<int>();
                if (cmd == 200)
                {
                    // For cmd 200, data must be a JSON array. Its Root text is deserialized into
                    // SFRegzItem entries, and each item's code is collected in order.
                    JArray objData = obj.GetValue("data").ToObject<JArray>();
                    List<string> lstResut = new List<string>();
                    string strResutTmp = string.Empty;
                    if (objData != null && objData.Root != null)
                    {
                        strResutTmp = objData.Root.ToString();
                        JsonFile<List<SFRegzItem>> files = new JsonFile<List<SFRegzItem>>();
                        List<SFRegzItem> list = files.GetInstanceByStr(strResutTmp).ToList();

                        foreach (var item in list)
                        {
                            lstResut.Add(item.code);
                        }
                    }

                    // The same binding, logging and layout rules as YYAiRecognize apply here, so
                    // changes should be kept in step across the two methods.
                    if (lstResut.Count > 0)
                    {
                        AiBindItem(lstResut);
                        #region 保存日志
                        string strResut = JsonConvert.SerializeObject(lstResut);
                        TLog.Log.SaveLogByAi("返回结果:" + strResut);
                        #endregion
                    }
                    else
                    {

                        if (string.IsNullOrEmpty(this.ucBarcodekeyboard1.txtSearch.Text))
                        {
                            this.RightItemList = null;
                            this.nRightTTLPage = 0;
                            //未识别到任何结果,关闭识别结果框
                            if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
                            {
                                if (this.AiType == "5" && this.aiCompatibleLastTimes == 1)
                                {
                                    this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                                    this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                                    this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                                }
                                else
                                {
                                    this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                                    this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                                    this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                                }
                            }
                            else
                            {
                                this.tlpRightItem.RowStyles[0] = new RowStyle(SizeType.Absolute, 0);  //绑定
                                this.tlpRightItem.RowStyles[1] = new RowStyle(SizeType.Percent, 100);  //匹配
                                this.tlpRightItem.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);  //新品
                            }    
                        }
                    }
                }
                else if (cmd == 201)
                {//收到学习返回
                    // cmd 201 acknowledges a learning request; the item code is added to the log
                    // only when _masterObj holds one.
                    if (this._masterObj != null && !string.IsNullOrEmpty(this._masterObj.ItemCode))
                    {
                        TLog.Log.SaveLogByAi("商品:" + _masterObj.ItemCode + ",SF学习成功.");
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("SF学习成功.");
                    }
                }
                else if (cmd == 103)
                {
                    // For cmd 103 and cmd 100 alike, status 0 means connected and any other value
                    // means failure; both are only logged.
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
                else if (cmd == 211)//收到学习记录导出返回
                {
                    // On export success the path is shown only when the file field is non-empty,
                    // so status 0 with an empty path shows nothing. A missing status or message
                    // field throws into the catch.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        string filepath = obj.GetValue("file").ToString();
                        if (!string.IsNullOrEmpty(filepath))
                        {
                            DrasaRiaMessageBox.ShowMsg("学习记录导出成功,存放路径:" + filepath);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }
                else if (cmd == 212) //收到学习记录导入返回
                {
                    // For cmd 212 (import) and cmd 217 (clear), status 0 shows a fixed success
                    // text and anything else shows the packet's message.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("学习记录导入成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }
                else if (cmd == 217) //收到学习记录清除返回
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
            catch (Exception err)
            {
                // Every parsing or UI error in this handler ends here and is logged; the packet is
                // dropped without a retry.
                TLog.Log.SaveLogByError("SF绑定识别结果:" + err.Message);
            }
        }

        /// <summary>
        /// 加载Ai识别事件
        /// </summary>
        private void LoadAiPromEvent()
        {
            // Nothing is attached unless IsOpenIntel is "1". AiType 1 gets recognition and
            // learning, 3, 5 and 9 get recognition only, and every other value gets the four
            // AiCommon handlers.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                if (AiType == "1")
                {
                    #region 商拍|商脸识别更新
                    CAiCommon.CRefreshAiRecognizeByPromEvent += new CRefreshAiRecognizeEventHandler(CRefreshAiRecognizeByProm);
                    #endregion
                    #region 商拍|商脸学习
                    CAiCommon.CRefreshAiAddByPromEvent += new CRefreshAiAddEventHandler(CRefreshAiAddByProm);
                    // The flags record which learning handlers are attached so ChangeAiRegzStatu
                    // can add or remove them without doubling up.
                    this.IsCAiAddSubscribed = true;
                    #endregion
                }
                else if (AiType == "3")
                {
                    BLSAiCommon.BLSRefreshAiRecognizeByPromEvent += new BLSRefreshAiRecognizeEventHandler(BLSRefreshAiRecognizeByProm);
                }
                else if (AiType == "5")
                {
                    AiZLCommon.ZLRefreshAiRecognizeByPromEvent += new ZLRefreshAiRecognizeEventHandler(ZLRefreshAiRecognizeByProm);
                }
                else if (AiType == "9")
                {
                    ASAiCommon.ASRefreshAiRecognizeByPromEvent += new ASRefreshAiRecognizeEventHandler(ASRefreshAiRecognizeByProm);
                }
                else
                {
                    #region 添加识别事件
                    AiCommon.RefreshAiRecognizeByPromEvent += new RefreshAiRecognizeEventHandler(RefreshAiRecognizeByProm);
                    #endregion

                    #region 添加学习事件
                    AiCommon.RefreshAiAddByPromEvent += new RefreshAiAddEventHandler(RefreshAiAddByProm);
                    #endregion

                    #region 添加确认识别结果事件
                    AiCommon.RefreshAiConfirmByPromEvent += new RefreshAiConfirmEventHandler(RefreshAiConfirmByProm);
                    #endregion

                    #region 添加学习记录事件
                    AiCommon.RefreshAiStudyByPromEvent += new RefreshAiStudyEventHandler(RefreshAiStudyByProm);
                    #endregion
                    this.IsPythonAiAddSubscribed = true;
                }
            }
        }

        /// <summary>
        /// 改变Ai识别状态
        /// </summary>
        /// <param name="aiOperationMode"></param>
        private void ChangeAiRegzStatu(AiOperationMode aiOperationMode)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                        // Manual mode turns IsAiAutoRegz off and detaches only the learning,
                        // confirm and study handlers. Recognition handlers stay attached, so
                        // results still bind.
                        if (aiOperationMode == AiOperationMode.Manual)
                        {
                            SysConfig.GetInstance().IsAiAutoRegz = false;
                            if (this.AiType == "1" && this.IsCAiAddSubscribed)
                            {
                                #region 商拍|商脸移除学习
                                // Removing with a new delegate works because delegates compare
                                // equal when they have the same target and method.
                                CAiCommon.CRefreshAiAddByPromEvent -= new CRefreshAiAddEventHandler(CRefreshAiAddByProm);
                                #endregion
                                this.IsCAiAddSubscribed = false;
                            }
                            else if (this.AiType == "0" && this.IsPythonAiAddSubscribed)
                            {
                                #region 移除学习事件
                                AiCommon.RefreshAiAddByPromEvent -= new RefreshAiAddEventHandler(RefreshAiAddByProm);
                                #endregion
                                #region 移除学习事件
                                AiCommon.RefreshAiConfirmByPromEvent -= new RefreshAiConfirmEventHandler(RefreshAiConfirmByProm);
                                #endregion
                                #region 移除学习事件
                                AiCommon.RefreshAiStudyByPromEvent -= new RefreshAiStudyEventHandler(RefreshAiStudyByProm);
                                #endregion
                               this.IsPythonAiAddSubscribed = false;
                            }
                        }
                        else
                        {
                            // Any mode other than Manual counts as automatic, and the handlers are
                            // added back only if their flag says they are detached.
                            SysConfig.GetInstance().IsAiAutoRegz = true;
                            if (this.AiType == "1" && !this.IsCAiAddSubscribed)
                            {
                                #region 商拍|商脸学习
                                CAiCommon.CRefreshAiAddByPromEvent += new CRefreshAiAddEventHandler(CRefreshAiAddByProm);
                                #endregion
                                this.IsCAiAddSubscribed = true;
                            }
                            else if (this.AiType == "0" && !this.IsPythonAiAddSubscribed)
                            {
                                #region 添加学习事件
                                AiCommon.RefreshAiAddByPromEvent += new RefreshAiAddEventHandler(RefreshAiAddByProm);
                                #endregion
                                #region 添加学习事件
                                AiCommon.RefreshAiConfirmByPromEvent += new RefreshAiConfirmEventHandler(RefreshAiConfirmByProm);
                                #endregion
                                #region 添加学习事件
                                AiCommon.RefreshAiStudyByPromEvent += new RefreshAiStudyEventHandler(RefreshAiStudyByProm);
                                #endregion
                                this.IsPythonAiAddSubscribed = true;
                            }
                        }
                }
            }
            catch (Exception err)
            {
                // A failure partway through can leave IsAiAutoRegz already changed while the
                // handlers and flags are not.
                TLog.Log.SaveLogByError("更改AI识别状态:" + err.Message);
            }
        }

        /// <summary>
        /// 清空图片
        /// </summary>
        private void ClearBitMap()
        {
            try
            {
                // Each field is set to null after disposal, so calling this again does nothing;
                // any exception is swallowed.
                if (this.oldImg != null)
                {
                    this.oldImg.Dispose();
                    this.oldImg = null;
                }
                if (this.newImg != null)
                {
                    this.newImg.Dispose();
                    this.newImg = null;
                }
                if (this.imgBytes != null)
                {
                    // imgBytes is only dropped here, so its memory is freed when the garbage
                    // collector runs.
                    this.imgBytes = null;
                }
            }
            catch
            {

            }
        }
        #endregion

        #region 事件

        private void lblVar_Click(object sender, EventArgs e)
        {
            // Minimizes the window. With intelligent recognition on, it then sleeps 10 ms and
            // forces a full collection. Waiting for pending finalizers blocks the UI thread until
            // they finish.
            this.WindowState = FormWindowState.Minimized;
            //全屏程序优化,不显示任务栏的情况
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                Thread.Sleep(10);
                GC.Collect();  //调用垃圾回收期
                GC.WaitForPendingFinalizers();
            }          
        }

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when disposing from code, then lets the
            // base form release the window handle and controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
