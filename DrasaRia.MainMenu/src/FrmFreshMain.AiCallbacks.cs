/*
 * Takes the results that the recognition back ends report to the checkout main form and turns them
 * into changes on screen. The recognize callbacks log the top results and check that price editing
 * is off and that a manual run has a weight above zero. They then either bind the matched item IDs
 * through AiBindItem or collapse the right panel when nothing matched. The add, confirm and study
 * callbacks log what the engine returned, and the first two can save imgBytes to disk and then
 * call ClearBitMap. Callbacks that may arrive off the UI thread are passed to it with BeginInvoke
 * or Invoke. The button handlers start a manual recognition or open a check dialog, and the AI
 * mode is switched around that dialog.
 */
using DrasaRia.API;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.AiManage.AiCheck;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        #region 智能识别回调函数(手工识别/系统识别共用该回调函数)

        /// <summary>
        /// 智能识别回调函数(CZL)
        /// </summary>
        /// <param name="ItemList">本地库的商品ID</param>
        /// <param name="strTop">识别结果</param>
        private void ZLRefreshAiRecognizeByProm(List<string> ItemList, string strTop,bool aiIsManualRegz)
        {
            // Handles one result in order: optionally clear the search box, log the top results,
            // drop the result during price editing, reject a manual run at zero weight, then bind
            // the matches or collapse the panel. The early returns skip the Focus call at the end
            // of the try.
            try
            {
                // An OpenAiRegzNoClear value of "1" keeps what the cashier typed. Any other value,
                // including an empty one, clears the box before the result is applied, and that
                // empty box is what the no-match branch below tests.
                if(SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    // Line breaks and spaces are removed so the whole result fits on one log line,
                    // with AiRegzCount prefixed in parentheses.
                    TLog.Log.SaveLogByAi(string.Format("({0})返回前5结果(CZL):{1}",AiUtils.GetInstance().AiRegzCount, strTop.Replace("\r\n", "").Replace(" ","")));
                }
                // While a price is being modified, the result is only logged and the screen is
                // left as it is.
                if (IsModifyPrice) return;
                // A manual run always empties the search box, even when OpenAiRegzNoClear kept it
                // above. If aiWeight parses to 0 or less, a message box is shown and nothing is
                // bound.
                if (aiIsManualRegz)
                {
                    if (!string.IsNullOrEmpty(txtKeyWord.Text)) txtKeyWord.Text = string.Empty;
                    if (DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("重量小等于0,不允许触发手动识别!"));
                        return;
                    }
                }
                if (ItemList != null && ItemList.Count > 0)
                {
                    if (!aiIsManualRegz)
                    {
                        // Only system-triggered runs are passed through GetItemCodeList. If that
                        // leaves no IDs, the method returns without changing the panel or the
                        // focus.
                        ItemList = GetItemCodeList(ItemList);
                        if (ItemList == null || ItemList.Count == 0) return;
                    }
                    // The callback can be raised on a worker thread. BeginInvoke queues AiBindItem
                    // on the form's thread without waiting, so the binding can run after this
                    // method has already returned.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            AiBindItem(ItemList);
                        }));
                    }
                    else
                    {
                        AiBindItem(ItemList);
                    }
                }
                else
                {
                    // The item list is reset only when the search box is empty. A keyword kept by
                    // OpenAiRegzNoClear leaves the current list and layout in place.
                    if (string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        // Dropping RightItemList and setting nRightTTLPage to 0 discards the
                        // paging state of the previous result before the no-match layout is
                        // applied.
                        RightItemList = null;
                        nRightTTLPage = 0;
                        // Both AiTriggerType cases, and each keyboard setting inside them, apply
                        // the same row sizes and set the same flag, so the settings tested here do
                        // not change the layout.
                        if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                // Rows 2 and 3 of TableRightBody are set to 0 pixels and row 4 to
                                // 100 pixels. aiNoItemShow records that the no-match layout is
                                // showing.
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                        else
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                    }
                }
                // Reached after binding has been dispatched, or after the no-match handling has
                // run.
                txtKeyWord.Focus();
            }
            catch (Exception ea)
            {
                // Only the exception message is logged, without a stack trace, and focus is still
                // returned to the search box.
                Log.SaveLogByError(ea.Message);
                txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// 智能识别回调函数(AS)(手工识别/系统识别共用该回调函数)
        /// </summary>
        /// <param name="ItemList">本地库的商品ID</param>
        /// <param name="strTop">识别结果</param>
        private void ASRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz)
        {
            // Runs the same steps as ZLRefreshAiRecognizeByProm and differs only in the tag
            // written to the log. A change to the flow of one therefore leaves the two behaving
            // differently unless it is copied.
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    TLog.Log.SaveLogByAi(string.Format("({0})返回前5结果(AS):{1}", AiUtils.GetInstance().AiRegzCount, strTop.Replace("\r\n", "").Replace(" ","")));
                }
                // Returning here after logging means a result that arrives during price editing is
                // lost. It is not kept for later.
                if (IsModifyPrice) return;
                if (aiIsManualRegz)
                {
                    if (!string.IsNullOrEmpty(txtKeyWord.Text)) txtKeyWord.Text = string.Empty;
                    // The weight check applies only to manual runs. System-triggered results are
                    // bound whatever aiWeight holds.
                    if (DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("重量小等于0,不允许触发手动识别!"));
                        return;
                    }
                }
                if (ItemList != null && ItemList.Count > 0)
                {
                    if (!aiIsManualRegz)
                    {
                        // As in the other callback, system runs are mapped through GetItemCodeList
                        // and stop if nothing is left, while manual runs bind the IDs unchanged.
                        ItemList = GetItemCodeList(ItemList);
                        if (ItemList == null || ItemList.Count == 0) return;
                    }
                    // The ItemList captured by the lambda is the mapped list, because the
                    // parameter was reassigned above before BeginInvoke queued the call.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            AiBindItem(ItemList);
                        }));
                    }
                    else
                    {
                        AiBindItem(ItemList);
                    }
                }
                else
                {
                    // An empty search box is the only case that resets RightItemList and the page
                    // count. When text remains, the existing list stays visible.
                    if (string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                        // As in ZLRefreshAiRecognizeByProm, every branch below collapses rows 2
                        // and 3, sizes row 4 to 100 pixels and sets aiNoItemShow.
                        if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                        else
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                    }
                }
                // The focus call runs on the calling thread, whether or not binding was queued to
                // the UI thread.
                txtKeyWord.Focus();
            }
            catch (Exception ea)
            {
                Log.SaveLogByError(ea.Message);
                txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// 智能识别增加样本回调函数
        /// </summary>
        private void CRefreshAiAddByProm(string str,string strEnter, string strOut,string itemCode,string itemName)
        {
            // Both branches do the same work. They log the three strings when IsAiLog is on, save
            // imgBytes when OpenSaveAiUploadImg is "1", then call ClearBitMap. A call from a
            // worker thread queues that work with BeginInvoke, so exceptions inside the queued
            // delegate occur later on the UI thread and are not caught by this try.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Each string is logged only when it is non-empty, each under its own
                        // prefix, so an empty input, output or result simply leaves no line.
                        if(SysConfig.GetInstance().IsAiLog)
                        {
                            if (!string.IsNullOrEmpty(strEnter))
                            {
                                Log.SaveLogByAi("C++学习入参:" + strEnter);
                            }
                            if (!string.IsNullOrEmpty(strOut))
                            {
                                Log.SaveLogByAi("C++学习返参:" + strOut);
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                Log.SaveLogByAi("C++学习结果:" + str);
                            }
                        }
                        // For example, itemName "Apple/Red", itemCode "1001" and aiFileName
                        // "a.jpg" give the file name "AppleRed-1001-a.jpg". The parts are joined
                        // with plain concatenation, so aiImgUploadPath must already end with a
                        // directory separator.
                        if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                        {
                            string txtItemName = string.Empty;
                            // Characters not allowed in file names, including a slash, are removed
                            // from the item name before building the file name.
                            if(!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            {
                                // Split breaks the name at every invalid character, and Concat
                                // joins the pieces with nothing between them. For example, "A:B?C"
                                // becomes "ABC".
                                txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                            }
                            else
                            {
                                txtItemName = itemName;
                            }
                            // FileMode.Create replaces an existing file of the same name, so
                            // samples saved again for the same item, code and aiFileName overwrite
                            // each other.
                            using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    bw.Write(imgBytes);
                                }
                            }
                        }
                        // ClearBitMap runs after the optional save whether or not saving is
                        // enabled. It is skipped only if an earlier step threw.
                        ClearBitMap();
                    }));
                }
                else
                {
                    // This is the path taken on the UI thread. The order and the conditions are
                    // the same as in the queued delegate above.
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        if (!string.IsNullOrEmpty(strEnter))
                        {
                            Log.SaveLogByAi("C++学习入参:" + strEnter);
                        }
                        if (!string.IsNullOrEmpty(strOut))
                        {
                            Log.SaveLogByAi("C++学习返参:" + strOut);
                        }
                        if (!string.IsNullOrEmpty(str))
                        {
                            Log.SaveLogByAi("C++学习结果:" + str);
                        }
                    }
                    if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                    {
                        string txtItemName = string.Empty;
                        if (!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                        }
                        else
                        {
                            txtItemName = itemName;
                        }
                        // The image bytes come from the form field imgBytes, not from a parameter,
                        // so the file holds whatever that field contains when this line runs.
                        using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write(imgBytes);
                            }
                        }
                    }
                    // Any exception on this path is swallowed without a log entry, so a failed
                    // save leaves no trace.
                    ClearBitMap();
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// 智能识别回调函数(手工识别/系统识别共用该回调函数)
        /// </summary>
        /// <param name="ItemList">本地库的商品ID</param>
        /// <param name="strTop">识别结果</param>
        private void RefreshAiRecognizeByProm(List<string> ItemList, string strTop,bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // Unlike the other recognize callbacks, this one calls ClearBitMap first and filters
            // both manual and system runs through GetItemListOther. On no match it records
            // aiItemRegz. It then logs a cleaned copy of strTop and, when IsOpenNoAiStudy is "1",
            // parses strTop into lstAiSim.
            try
            {
                // Clearing first means the bitmap is released even when the result is then dropped
                // for price editing or zero weight.
                ClearBitMap();
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    TLog.Log.SaveLogByAi(string.Format("({0})返回前五结果(PY):{1}", AiUtils.GetInstance().AiRegzCount, strTop.Replace("\r\n", "").Replace(" ", "")));
                }
                if (IsModifyPrice) return;
                if (aiIsManualRegz)
                {
                    if (!string.IsNullOrEmpty(txtKeyWord.Text)) txtKeyWord.Text = string.Empty;
                    if (DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("重量小等于0,不允许触发手动识别!"));
                        return;
                    }
                }
                List<string> lstItem = null;
                // GetItemListOther receives the raw IDs, the parsed top list lstTop and the
                // threshold aiSimilarity. Its result alone decides whether anything is bound.
                lstItem = AiCommon.GetInstance().GetItemListOther(ItemList, lstTop, aiSimilarity);                
                if (lstItem != null && lstItem.Count > 0)
                {
                    // lstItem is a local variable, so the lambda queued by BeginInvoke binds
                    // exactly the list computed here.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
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
                    // On this branch the value is 0 in both cases, because any non-empty list was
                    // bound above.
                    aiItemRegz = lstItem == null ? 0 : lstItem.Count;
                    // As in the other callbacks, the panel is reset only when the search box is
                    // empty. A kept keyword leaves the screen unchanged.
                    if (string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        RightItemList = null;
                        nRightTTLPage = 0;
                        if (SysConfig.GetInstance().SysINIData.AiTriggerType == "0")
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                        else
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                    }
                }
                // This second log line is written only when IsAiLog is on, in addition to the
                // one-line log written earlier for any non-empty result.
                if (SysConfig.GetInstance().IsAiLog)
                {
                    if (!string.IsNullOrEmpty(strTop))
                    {
                        // Line breaks, brackets and spaces are removed. If nothing remains, for
                        // example when strTop is "[ ]", the raw string is logged instead, so the
                        // entry is never blank.
                        string top = strTop.Replace("\r\n", "");
                        top = top.Replace("[", "");
                        top = top.Replace("]", "");
                        top = top.Replace(" ", "");
                        if (!string.IsNullOrEmpty(top))
                        {
                            Log.SaveLogByAi(top);
                        }
                        else
                        {
                            Log.SaveLogByAi(strTop);
                        }
                    }
                }
                // lstAiSim is replaced only while this option is "1". Otherwise it keeps the value
                // from an earlier call.
                if (SysConfig.GetInstance().SysINIData.IsOpenNoAiStudy == "1")
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        Log.SaveLogByAi("相似度大于多少不加深学习设置是开启状态");
                    }
                    JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                    // strTop must be a JSON array of string arrays. Text in any other form throws,
                    // the catch below logs it, and the Focus call on the next line is skipped.
                    lstAiSim = jsonSerializer.Deserialize<List<List<string>>>(strTop);
                }
                txtKeyWord.Focus();
            }
            catch (Exception ea)
            {
                // The catch covers everything above, including the deserialization, and logs only
                // the message before refocusing.
                Log.SaveLogByError(ea.Message);
                txtKeyWord.Focus();
            }
        }
        /// <summary>
        /// 智能识别增加样本回调函数
        /// </summary>
        private void RefreshAiAddByProm(string str, string itemCode, string itemName)
        {
            // Same pattern as CRefreshAiAddByProm, but a single result string is logged with the
            // "AiAdd:" prefix on every call, not only when IsAiLog is on.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // The log line is written before the file save, so it is still recorded
                        // when the save throws.
                        TLog.Log.SaveLogByAi("AiAdd:" + str);
                        if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                        {
                            string txtItemName = string.Empty;
                            if (!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            {
                                txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                            }
                            else
                            {
                                txtItemName = itemName;
                            }
                            // The name is built as in the other callbacks: the cleaned item name,
                            // then "-", the item code, "-" and aiFileName, appended to
                            // aiImgUploadPath.
                            using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    bw.Write(imgBytes);
                                }
                            }
                        }
                        // ClearBitMap is called only after the save completes. An exception in the
                        // write skips it.
                        ClearBitMap();
                    }));
                }
                else
                {
                    // UI-thread path with the same steps. Its exceptions fall into the empty catch
                    // below.
                    TLog.Log.SaveLogByAi("AiAdd:" + str);
                    if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                    {
                        string txtItemName = string.Empty;
                        if(!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                        }
                        else
                        {
                            txtItemName = itemName;
                        }
                        using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write(imgBytes);
                            }
                        }
                    }
                    ClearBitMap();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 智能识别确认回调函数
        /// </summary>
        private void RefreshAiConfirmByProm(string str, string itemCode, string itemName)
        {
            // Identical to RefreshAiAddByProm except that the log prefix is "AiConfirm:". Both
            // write the same imgBytes to a file named the same way.
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // Logged first, so the confirmation is recorded even when the image save
                        // that follows fails.
                        TLog.Log.SaveLogByAi("AiConfirm:" + str);
                        if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                        {
                            string txtItemName = string.Empty;
                            if(!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                            {
                                txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                            }
                            else
                            {
                                txtItemName = itemName;
                            }
                            // A confirm and an add for the same item, code and aiFileName produce
                            // the same path, so the later one overwrites the earlier file.
                            using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                            {
                                using (BinaryWriter bw = new BinaryWriter(fs))
                                {
                                    bw.Write(imgBytes);
                                }
                            }
                        }
                        ClearBitMap();
                    }));
                }
                else
                {
                    // Runs directly when the call is already on the UI thread. Exceptions are
                    // swallowed by the empty catch.
                    TLog.Log.SaveLogByAi("AiConfirm:" + str);
                    if (SysConfig.GetInstance().SysINIData.OpenSaveAiUploadImg == "1")
                    {
                        string txtItemName = string.Empty;
                        if(!string.IsNullOrEmpty(itemName) && itemName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            txtItemName = string.Concat(itemName.Split(Path.GetInvalidFileNameChars()));
                        }
                        else
                        {
                            txtItemName = itemName;
                        }
                        using (FileStream fs = new FileStream(aiImgUploadPath + txtItemName + "-" + itemCode + "-" + aiFileName, FileMode.Create))
                        {
                            using (BinaryWriter bw = new BinaryWriter(fs))
                            {
                                bw.Write(imgBytes);
                            }
                        }
                    }
                    ClearBitMap();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// AI加深学习结果
        /// </summary>
        /// <param name="str"></param>
        private void RefreshAiStudyByProm(string str)
        {
            // Only writes the study result to the AI log, on the UI thread when called from
            // elsewhere. Nothing on screen changes.
            try
            {
                if(this.InvokeRequired)
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        // The string is logged unchanged after the prefix, so an empty str still
                        // produces a line with only the prefix.
                        TLog.Log.SaveLogByAi("AiStudyRecognize:" + str);
                    }));
                }
                else
                {
                    TLog.Log.SaveLogByAi("AiStudyRecognize:" + str);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新AI相关参数
        /// </summary>
        private void RefreshAiParamByProm()
        {
            // Uses Invoke, not BeginInvoke, so the caller waits until the refresh has finished on
            // the UI thread. Exceptions thrown inside the delegate come back through Invoke and
            // are swallowed by the empty catch.
            try
            {
                this.Invoke(new Action(() =>
                {
                    // IsVoidSalesMultiplexing is reset to false before the other refresh steps
                    // run.
                    SysConfig.GetInstance().IsVoidSalesMultiplexing = false;
                    SetPicJoinShopPrint(true);
                    // GetAiStartParam is called only when IsOpenIntel is "1" and AiType is
                    // anything other than "4".
                    if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1" && !AiType.Equals("4"))
                    {
                        GetAiStartParam();
                    }
                    // OpenAiKeyBordStr holds the keyboard setting currently applied.
                    // KeyBoardOtherClick runs only when the INI value OpenAiKeyBord differs from
                    // it.
                    if (SysConfig.GetInstance().OpenAiKeyBordStr != SysConfig.GetInstance().SysINIData.OpenAiKeyBord)
                    {
                        KeyBoardOtherClick();
                    }
                }));
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Runs on every resize of the form. It calls ParamBySet, closes other open functions with
        /// CloseOtherFun and returns focus to the search box.
        /// </summary>
        private void FrmFreshMainResize(object sender, EventArgs e)
        {
            // 设置窗口显示为内部位置
            SysManageUI.CommonUitls.ParamBySet();
            CloseOtherFun();
            txtKeyWord.Focus();
        }

        #region 智能识别--异常处理

        public void FreshVoice()
        {
            try
            {
                // A null wmVopath becomes "", and an empty path falls back to the bundled
                // icon/Audio/apple.mp3.
                string path = SysConfig.GetInstance().wmVopath ?? "";
                if (string.IsNullOrEmpty(path))
                { //路径
                    path = Utils.GetFilePath("icon/Audio/apple.mp3");
                }
                //播放的次数          
                int count = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMVoicePlayNum) + 1;
                // WMVoicePlayNum is parsed and 1 is added to it. For example, "2" gives 3 plays,
                // and only a parsed value of -1 or lower reaches this branch, which plays the
                // sound once without pausing.
                if (count <= 0)
                {//只播放一次    
                    if (!string.IsNullOrEmpty(path))
                    {
                        // "close all" shuts any MCI device still open before the file is opened
                        // under the alias "song", so each play starts fresh. The quotes let paths
                        // with spaces through.
                        mciSendString("close all", null, 0, 0);
                        mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                        mciSendString("play song", null, 0, 0);
                    }
                }
                else
                {
                    // For a count of 3, the sound is started three times with a 4000 ms sleep
                    // after each, which blocks the calling thread for about 12 seconds.
                    for (int i = 0; i < count; i++)
                    {
                        // This method only ever sets voiceStatus to false. If it is already true
                        // on entry, none of the plays happen.
                        if (!voiceStatus)
                        {
                            if (!string.IsNullOrEmpty(path))
                            {
                                mciSendString("close all", null, 0, 0);
                                mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                                mciSendString("play song", null, 0, 0);
                                voiceStatus = false;
                                System.Threading.Thread.Sleep(4000);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Voice()-" + ex.Message);
            }
        }
        private void btnRecognize_Click(object sender, EventArgs e)
        {
            // The lock on LockSDSearch is held only while the click is handled. The recognition
            // itself is queued with BeginInvoke and runs after the lock has been released.
            lock(LockSDSearch)
            {
                try
                {
                    // At zero or negative weight, the click is logged and a message is shown. The
                    // finally block still refocuses the search box.
                    if (DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        TLog.Log.SaveLogByAi("收银员点击手动识别按钮.");
                        DrasaRiaMessageBox.ShowMsg(string.Format("重量小等于0,不允许触发手动识别!"));
                        return;
                    }
                    triggerCount = 0;//手动识别置于0下，表示手动触发语音
                    // The recognition status is set to Start before the engine call is queued, so
                    // it is already set when the engine runs.
                    ChangeAiRegzStatu(AiOperationMode.Start);
                    this.BeginInvoke(new Action(() =>
                    {
                        // AiType selects the engine: "4", "5", "7" and "9" each have their own
                        // call, and any other value goes to AiSaveImgOpenCV with the manual flag
                        // set to true.
                        if (AiType == "4")
                        {
                            YYAiRecognize();
                        }
                        else if (AiType == "5")
                        {
                            DrasaRia.AiManage.CommonFile.AiZLCommon.GetInstance().RegzProduct(true);
                        }
                        else if (AiType == "7")
                        {
                            // For type "7" nothing happens when m_AIHelper is null, and no message
                            // is shown.
                            if (SysConfig.GetInstance().m_AIHelper != null)
                            {
                                SysConfig.GetInstance().m_AIHelper.recongnize(5);
                            }
                        }
                        else if (AiType == "9")
                        {
                            DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().Recognition(true);
                        }
                        else
                        {
                            AiSaveImgOpenCV("0", string.Empty, string.Empty, true);
                        }
                    }));
                    txtKeyWord.Focus();
                }
                catch (Exception er)
                {
                    // Only exceptions raised before the queued work runs reach this catch. The tag
                    // is the first one for AiType "4" and the second one for every other type.
                    if (AiType == "4")
                    {
                        TLog.Log.SaveLogByAi("YYAiRecognize识别：" + er.Message ?? "");
                    }
                    else
                    {
                        TLog.Log.SaveLogByAi("ZL_RegzProduct识别：" + er.Message ?? "");
                    }
                    txtKeyWord.Focus();
                }
                finally
                {
                    txtKeyWord.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// 识别测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAiTesting_Click(object sender, EventArgs e)
        {
            try
            {
                // The mode is switched to AiCheck while a check dialog is open. The finally block
                // switches it back to Start, even when opening the dialog throws.
                ChangeAiRegzStatu(AiOperationMode.AiCheck);
                // The dialog is chosen by AiBrandType, not AiType. Values "1" and "2" share
                // FrmCAiCheck, "3", "4", "5", "7" and "9" each have their own form, and any other
                // value opens FrmAiCheck.
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1" || SysConfig.GetInstance().SysINIData.AiBrandType == "2")
                {
                    Form activa = new FrmCAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    // ShowDialog blocks until the user closes the dialog, so the Start mode is
                    // restored only afterwards.
                    activa.ShowDialog();
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                {
                    FrmActiva activa = new FrmActiva(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "4")
                {
                    Form activa = new FrmYAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                {
                    Form activa = new FrmZLAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "7")
                {
                    Form activa = new FrmSFAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType == "9")
                {
                    Form activa = new FrmASAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                else
                {
                    Form activa = new FrmAiCheck(OtherType.YunCloud);
                    activa.StartPosition = FormStartPosition.CenterParent;
                    activa.ShowDialog();
                }
                txtKeyWord.Focus();
            }
            catch
            {
            }
            finally
            {
                // Because this is in the finally block, the form always leaves AiCheck mode after
                // the dialog, whatever happened inside the dialog.
                ChangeAiRegzStatu(AiOperationMode.Start);
                txtKeyWord.Focus();
            }
        }
    }
}
