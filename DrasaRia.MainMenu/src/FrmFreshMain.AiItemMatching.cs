/*
 * Turns ranked item codes from AI recognition back ends into the cashier form's right-hand item
 * list. It maps the codes to cached items and either binds them or switches the panel to a no-item
 * row layout. On the BLS path it can also add a single confident match to the cart.
 * GetAiStartParam reads settings into fields: image folders, endpoint URLs, the similarity
 * threshold, the request time, the camera index and four corner coordinates. AiIsImgStudy sends a
 * sold item to the learning call chosen by AiType. For the remaining types, IsStudy checks
 * lstAiSim, which CRefreshAiRecognizeByProm parses from the top-result JSON, and skips items
 * already recognised at or above NoAiStudyVal. The refresh paths share RightItemList,
 * nRightTTLPage, aiNoItemShow and aiRecognizeCount with the rest of the form, and they move
 * control or binding onto the UI thread with BeginInvoke.
 */
using DrasaRia.AiManage;
using static DrasaRia.AiManage.AiEntity;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.IO;
using Newtonsoft.Json;
using DrasaRia.ReportUI;
using DrasaRia.Report;
using DrasaRia.SysManage;
using DrasaRia.StockManage;
using System.Speech.Synthesis;
using DrasaRia.StockManage.Entity;
using ZXing;
using DrasaRia.CommonTool;
using System.Management;
using System.Net.Http;
using System.Collections.Generic;
using DrasaRia.Pay;
using DrasaRia.ItemManageUI;
using DrasaRia.CustManage;
using CommonHelper;
using DrasaRia.Sockets;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 快餐前台收银界面
    /// </summary>
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// Keeps at most N of the incoming codes, in their ranked order, and shows them. N is
        /// CommonAI.AiReturnItemQty(), or 5 when that returns 0, and is capped by the list length.
        /// Codes not found in G_LstItemCache are dropped, so fewer than N items can appear. Nothing
        /// happens when the cache is null or empty. Any exception, such as one from a null
        /// lstAiItem, is swallowed silently.
        /// </summary>
        private void AiBindItem(List<string> lstAiItem)
        {
            try
            {
                if (SysConfig.GetInstance().G_LstItemCache != null
                    && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    List<ItemMaster> lstRightItem = new List<ItemMaster>();
                    int aiItemCount = CommonAI.AiReturnItemQty();
                    // Worked cases: a quantity of 0 with 8 codes gives min(5, 8) = 5, and a
                    // quantity of 3 with 2 codes gives min(3, 2) = 2, so the loop below never
                    // indexes past the list.
                    aiItemCount = Math.Min(aiItemCount == 0 ? 5 : aiItemCount, lstAiItem.Count);
                    for (int i = 0; i < aiItemCount; i++)
                    {
                        // Only the first cached item with the code is taken. A duplicate code in
                        // lstAiItem adds the same item twice.
                        var modeItem = SysConfig.GetInstance().G_LstItemCache.Where(p => p.ItemCode == lstAiItem[i]).FirstOrDefault();
                        if (modeItem != null)
                        {
                            lstRightItem.Add(modeItem);
                        }
                    }
                    RightItemList = lstRightItem;
                    // LineNo is renumbered from 1 in ranked order, for example three found items
                    // get 1, 2 and 3, regardless of how many codes were skipped.
                    int lineNo = 1;
                    for (int i = 0; i < RightItemList.Count; i++)
                    {
                        RightItemList[i].LineNo = lineNo++;
                    }
                    // The page count is zeroed before any binding below starts again at page 1.
                    nRightTTLPage = 0;
                    // When the keyword box holds text, the new list is stored but nothing is
                    // redrawn and the counters below are not reset, so a typed search keeps the
                    // screen.
                    if (string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        // The settings decide only which binder is used: BindRightItem when the
                        // search keyboard is hidden or OpenAiKeyBord is "1", otherwise
                        // BindRightItemKeyboard. The empty-list layout is the same in both
                        // branches.
                        if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard == false || SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                        {
                            if (RightItemList == null || RightItemList.Count == 0)
                            {
                                // An empty list, meaning no code matched the cache, collapses rows
                                // 2 and 3 to zero height and gives row 4 a fixed 100-pixel height.
                                // aiNoItemShow records that this layout is active.
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                BindRightItem(1);
                            }
                        }
                        else
                        {
                            if (RightItemList == null || RightItemList.Count == 0)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                BindRightItemKeyboard(1);
                            }
                        }
                        // Both counters are set to 1 only after a redraw. PosRegzJoinShop, which
                        // runs right after this on the BLS path, checks aiRecognizeCount == 1.
                        aiRecognizeCount = 1;

                        aiCompatibleLastTimes = 1;
                        TLog.Log.SaveLogByAi("展示完成");
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Prepares the recognition fields in order: image folders, endpoint URLs, similarity,
        /// request time, camera index, then coordinates. The first exception is logged and ends the
        /// method, so every later step keeps its previous value.
        /// </summary>
        private void GetAiStartParam()
        {
            try
            {
                // The three folders are created only if missing. Directory.CreateDirectory also
                // creates any missing parent folders.
                aiImgPath = "D:\\Intel\\Img\\";
                aiImgBackPath = "D:\\Intel\\Img_Back\\";
                if (!Directory.Exists(aiImgPath))
                {
                    Directory.CreateDirectory(aiImgPath);
                }
                if (!Directory.Exists(aiImgBackPath))
                {
                    Directory.CreateDirectory(aiImgBackPath);
                }
                aiImgUploadPath = "D:\\Intel\\UploadImg\\";
                if (!Directory.Exists(aiImgUploadPath))
                {
                    Directory.CreateDirectory(aiImgUploadPath);
                }
                // For AiBrandType "1", "2" or "3" this method sets no URLs, and the three URL
                // fields keep whatever they held.
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "1"
                    || SysConfig.GetInstance().SysINIData.AiBrandType == "2"
                     || SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                {
                }
                else
                {
                    // A version string containing "3.0" selects one port with the
                    // recognize/add/confirm paths. Anything else selects the other port with the
                    // regz/add/cfm paths. Both use IntelIP from the settings.
                    if (DrasaRia.Common.Utils.GetAiVar().Contains("3.0"))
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

                // The setting is a percentage turned into a fraction: "85" gives 85 / 100 = 0.85.
                // This field is the threshold passed to GetItemListOther on the C path.
                aiSimilarity = TData.DataParse.GetDecimal(TData.DataParse.GetDecimal(SysConfig.GetInstance().SysINIData.AiSimilarity) / 100, 2);
                aiRequestTime = TData.DataParse.GetInt(CommonAI.AiRequestTime(SysConfig.GetInstance().SysINIData.AiRequestTime));
                // An empty setting means camera index 0.
                aiVideoSelect = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.AiVideoSelect) ? 0 : DataParse.GetInt(SysConfig.GetInstance().SysINIData.AiVideoSelect);
                // With two or more video devices the index is swapped: 1 becomes 0, and any other
                // value, such as 0 or 2, becomes 1. With fewer devices the setting is used as
                // read.
                if (SysConfig.GetInstance().baseVideoDevices != null && SysConfig.GetInstance().baseVideoDevices.Count >= 2)
                {
                    aiVideoSelect = aiVideoSelect == 1 ? 0 : 1;
                }

                GetCoordinate(SysConfig.GetInstance().SysINIData.AiOneCoordinate, SysConfig.GetInstance().SysINIData.AiTwoCoordinate,
                SysConfig.GetInstance().SysINIData.AiThreeCoordinate, SysConfig.GetInstance().SysINIData.AiFourCoordinate);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
            }
        }
        /// <summary>
        /// Each argument must be an "x,y" string. A string without a comma makes the index [1]
        /// throw, and GetAiStartParam catches and logs that; it reads the other settings first.
        /// </summary>
        private void GetCoordinate(string oneCoordinate, string twoCoordinate, string threeCoordinate, string fourCoordinate)
        {
            // The eight fields are filled pair by pair. If a later pair fails, the earlier pairs
            // are already updated and the later ones keep their previous values.
            string[] arrOneCoordinate = oneCoordinate.Split(',');
            aiOneX = TData.DataParse.GetInt(arrOneCoordinate[0]);
            aiOneY = TData.DataParse.GetInt(arrOneCoordinate[1]);
            string[] arrTwoCoordinate = twoCoordinate.Split(',');
            aiTwoX = TData.DataParse.GetInt(arrTwoCoordinate[0]);
            aiTwoY = TData.DataParse.GetInt(arrTwoCoordinate[1]);
            string[] arrThreeCoordinate = threeCoordinate.Split(',');
            aiThreeX = TData.DataParse.GetInt(arrThreeCoordinate[0]);
            aiThreeY = TData.DataParse.GetInt(arrThreeCoordinate[1]);
            string[] arrFourCoordinate = fourCoordinate.Split(',');
            aiFourX = TData.DataParse.GetInt(arrFourCoordinate[0]);
            aiFourY = TData.DataParse.GetInt(arrFourCoordinate[1]);
        }

        /// <summary>
        /// 销售时对商品进行AI学习
        /// </summary>
        private void AiIsImgStudy(ItemMaster obj)
        {
            // Nothing is learned unless IsOpenIntel is "1". With OpenAiAutomaticStudy "1",
            // learning also requires the item's category to be cached with aiStatus "1". Otherwise
            // the same dispatch runs without any category check.
            if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiAutomaticStudy == "1")
                {
                    // If the category cache is empty, or the item's CategoryId is not in it, the
                    // method returns without learning and without a log entry.
                    if (SysConfig.GetInstance().G_LstCateCache != null
                    && SysConfig.GetInstance().G_LstCateCache.Count > 0)
                    {
                        var modelCate = SysConfig.GetInstance().G_LstCateCache.Where(p => p.Id == obj.CategoryId).ToList();
                        if (modelCate != null && modelCate.Count > 0)
                        {
                            // Only the first category with a matching Id is checked.
                            if (modelCate[0].aiStatus == "1")
                            {
                                if (SysConfig.GetInstance().IsAiLog)
                                {
                                    TLog.Log.SaveLogByAi("执行销售学习商品");
                                }
                                // Dispatch by AiType: "4" goes to YYAiAdd with the code. "5" goes
                                // to StudyProduce, "7" to m_AIHelper.confirm, and "9" to OnlyLearn
                                // or Learn depending on OpenASAiVedioTopMode. Every other value
                                // saves an image through AiSaveImgOpenCV with "1".
                                if (AiType.Equals("4"))
                                {
                                    YYAiAdd(obj.ItemCode);
                                }
                                else if (AiType.Equals("5"))//ZL修改
                                {
                                    AiZLCommon.GetInstance().StudyProduce(obj.ItemCode, obj.ItemName, false);
                                }
                                else if (AiType.Equals("7"))
                                {
                                    SysConfig.GetInstance().m_AIHelper.confirm(obj.ItemCode, obj.ItemName);
                                }
                                else if (AiType.Equals("9"))//Asai修改
                                {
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
                                    // On this category-gated path IsStudy is consulted for every
                                    // AiType that reaches the image-saving branch. A false result
                                    // stops learning for this sale.
                                    if (IsStudy(obj) == false)
                                    {
                                        TLog.Log.SaveLogByAi("相识度达到90以上,不对商品进行学习操作!");
                                        return;
                                    }
                                    AiSaveImgOpenCV("1", obj.ItemCode, obj.ItemName, false);
                                }
                            }
                            else
                            {
                                TLog.Log.SaveLogByAi("商品'" + obj.ItemName + "'所属分类没有启用AI识别设置,请前往商品分类设置!");
                            }
                        }
                    }
                }
                else
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        TLog.Log.SaveLogByAi("执行销售学习商品");
                    }
                    if (AiType.Equals("4"))
                    {
                        YYAiAdd(obj.ItemCode);
                    }
                    else if (AiType.Equals("5"))//ZL修改
                    {
                        AiZLCommon.GetInstance().StudyProduce(obj.ItemCode, obj.ItemName, false);
                    }
                    else if (AiType.Equals("7"))
                    {
                        SysConfig.GetInstance().m_AIHelper.confirm(obj.ItemCode, obj.ItemName);
                    }
                    else if (AiType.Equals("9"))//Asai修改
                    {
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
                        // On the ungated path IsStudy is consulted only when AiType is "0". Other
                        // types in this branch save the image without the similarity check.
                        if (AiType.Equals("0") && IsStudy(obj) == false)
                        {
                            TLog.Log.SaveLogByAi("相识度达到90以上,不对商品进行学习操作!");
                            return;
                        }
                        AiSaveImgOpenCV("1", obj.ItemCode, obj.ItemName, false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false only when an entry in lstAiSim has this item's code and a similarity
        /// greater than or equal to NoAiStudyVal. It returns true for a null item, a null or empty
        /// lstAiSim, no matching code, or any exception, since the catch leaves result true.
        /// lstAiSim holds whatever CRefreshAiRecognizeByProm last parsed.
        /// </summary>
        private bool IsStudy(ItemMaster obj)
        {
            bool result = true;
            try
            {
                if (obj != null && lstAiSim != null && lstAiSim.Count > 0)
                {
                    foreach (List<string> aiSim in lstAiSim)
                    {
                        if (aiSim != null && aiSim.Count > 0)
                        {
                            string sim = string.Empty;
                            string itemCode = string.Empty;
                            // The entry layout depends on AiType. For "0" it is [similarity,
                            // code_suffix], and for other types it is [code_suffix, similarity].
                            // The code is the text before the first underscore, so "1001_3" gives
                            // "1001".
                            if (AiType.Equals("0"))
                            {
                                sim = aiSim[0];
                                itemCode = aiSim[1].Split('_')[0];
                            }
                            else
                            {
                                sim = aiSim[1];
                                itemCode = aiSim[0].Split('_')[0];
                            }
                            if (itemCode == obj.ItemCode)
                            {
                                string val = SysConfig.GetInstance().SysINIData.NoAiStudyVal;
                                // Example with AiType "0" and NoAiStudyVal "0.9": the entry
                                // ["0.95", "1001_2"] for item 1001 compares 0.95 >= 0.9 and
                                // returns false. An entry with fewer than two strings throws, and
                                // the method returns true.
                                if (TData.DataParse.GetDecimal(sim) >= TData.DataParse.GetDecimal(val))
                                {
                                    if (SysConfig.GetInstance().IsAiLog)
                                    {
                                        TLog.Log.SaveLogByAi("相似度大于" + TData.DataParse.GetDecimal(val) + "不加深学习");
                                    }
                                    return false;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
            return result;
        }


        /// <summary>
        /// Passes a result list on only when its top code differs from the stored
        /// regzResultItemCode, and returns null otherwise. The stored code is assigned here only
        /// while it is empty, so later lists are compared against that first top code. A null or
        /// empty list, or an exception, gives null.
        /// </summary>
        private List<string> GetItemCodeList(List<string> ItemList)
        {
            try
            {
                if (ItemList != null && ItemList.Count > 0)
                {
                    if (string.IsNullOrEmpty(regzResultItemCode))
                    {
                        // The first call after the field is empty records the top code and always
                        // returns the list.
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
                TLog.Log.SaveLogByError("Ai_GetItemCodeList:" + ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Auto-adding happens only when RegzJoinShop is "1". With AiTriggerType "1" every result
        /// is tried. Otherwise a result is tried only when aiRecognizeCount is 1 and aiStableflag
        /// is set. AiBindItem sets the count to 1 just before this call when it redraws.
        /// </summary>
        private void PosRegzJoinShop(List<string> lstItem, List<DrasaRia.AiManage.AiEntity.BLSAiDetail> lstTop)
        {
            if (SysConfig.GetInstance().SysINIData.RegzJoinShop == "1")
            {
                if (SysConfig.GetInstance().SysINIData.AiTriggerType == "1")
                {
                    RegzJoinShop(lstItem, lstTop);
                }
                else
                {
                    if (aiRecognizeCount == 1 && aiStableflag == true)
                    {
                        RegzJoinShop(lstItem, lstTop);
                    }
                }

            }
        }

        /// <summary>
        /// 识别结果唯一时自动加入购物车
        /// </summary>
        /// <param name="lsItem"></param>
        /// <param name="lsTop"></param>
        private void RegzJoinShop(List<string> lsItem, List<DrasaRia.AiManage.AiEntity.BLSAiDetail> lsTop)
        {
            // Auto-adds only when the filtered list has exactly one code and a top entry has the
            // same id with a score strictly above 0.9. A score of "0.95" qualifies, but "0.90"
            // does not.
            if (lsItem.Count == 1 && lsItem != null && lsTop.Count > 0)
            {
                string code = lsItem[0];
                for (int i = 0; i < lsTop.Count; i++)
                {
                    if (lsTop[i].id == code
                        && TData.DataParse.GetDecimal(lsTop[i].score, 2) > Convert.ToDecimal(0.9))
                    {
                        regzOneItemCode = code;
                        break;
                    }
                }
                if (string.IsNullOrEmpty(regzOneItemCode))
                {
                    return;
                }
                // The code must also exist in G_LstItemCache. When it does, the item goes to
                // AddShopSales, the single-item fields are cleared, and the keyword box is emptied
                // and focused for the next scan.
                ItemMaster itemMode = SysConfig.GetInstance().G_LstItemCache.Where(p => p.ItemCode == regzOneItemCode).FirstOrDefault();
                if (itemMode != null)
                {
                    AddShopSales(itemMode, true, false);
                    TLog.Log.SaveLogByAi("AI自动加入购物车:" + itemMode.ItemName);
                    regzOneItemCode = string.Empty;
                    lstRegzOneItem = null;
                    lstRegzOneItemDetail = null;
                    txtKeyWord.Text = string.Empty;
                    txtKeyWord.Focus();
                }
            }
        }

        /// <summary>
        /// Handles a BLS result set. The aiSimilarity parameter hides the field of the same name,
        /// so the caller's threshold is the one passed to GetBLSAiItemList. The keyword is cleared
        /// unless OpenAiRegzNoClear is "1", the top string is logged, and nothing more happens
        /// while IsModifyPrice is set.
        /// </summary>
        private void BLSRefreshAiRecognizeByProm(List<DrasaRia.AiManage.AiEntity.BLSAiDetail> lstTop, bool aiIsManualRegz,
           string strTop, decimal aiSimilarity)
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前5结果(BLS):"
                            + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                if (IsModifyPrice)
                {
                    return;
                }
                // For a manual recognition the keyword is always cleared, even with
                // OpenAiRegzNoClear on. A weight of zero or less shows a message and stops before
                // any filtering.
                if (aiIsManualRegz)
                {
                    if (!string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        txtKeyWord.Text = string.Empty;
                    }
                    if (TData.DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量小等于0,不允许触发手动识别!");
                        return;
                    }
                }
                List<string> lstItem = null;
                // lstRegzResultCheck is handed to the filter together with the threshold. An empty
                // or null result goes to the no-item branch below.
                lstItem = CommonAI.GetBLSAiItemList(lstTop, aiSimilarity, false, lstRegzResultCheck);
                if (lstItem != null && lstItem.Count > 0)
                {
                    // Off the UI thread, binding and auto-adding are queued with BeginInvoke and
                    // run later on the UI thread. The Focus call after this block can therefore
                    // run before they do.
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);
                            PosRegzJoinShop(lstItem, lstTop);
                        }));
                    }
                    else
                    {
                        AiBindItem(lstItem);
                        PosRegzJoinShop(lstItem, lstTop);
                    }
                }
                else
                {
                    // With no usable codes and an empty keyword box, the list is cleared, the
                    // pages are zeroed and the no-item layout is shown. Every combination of
                    // AiTriggerType, IsShowSearchKeyboard and OpenAiKeyBord sets the same rows. A
                    // non-empty keyword leaves the screen as it is.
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
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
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
                        else
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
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
                }
                // Focus returns to the keyword box on both the normal path and the error path, so
                // the next scan or typed input lands there.
                txtKeyWord.Focus();
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError(ex.Message);
                txtKeyWord.Focus();
            }
        }
        /// <summary>
        /// 公共的识别结果
        /// </summary>
        /// <param name="ItemList"></param>
        /// <param name="strTop"></param>
        /// <param name="aiIsManualRegz"></param>
        private void CRefreshAiRecognizeByProm(List<string> ItemList, string strTop, bool aiIsManualRegz, List<List<string>> lstTop)
        {
            // When called from another thread, the method re-queues itself on the UI thread with
            // the same arguments and returns at once, so the body always runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => CRefreshAiRecognizeByProm(ItemList, strTop, aiIsManualRegz, lstTop)));
                return;
            }
            try
            {
                // ClearBitMap runs before any early return, so it is called even when
                // IsModifyPrice or the weight check stops processing.
                ClearBitMap();
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }
                if (!string.IsNullOrEmpty(strTop))
                {
                    TLog.Log.SaveLogByAi("(" + AiUtils.GetInstance().AiRegzCount + ")返回前五结果(C):"
                            + strTop.Replace("\r\n", "").Replace(" ", ""));
                }
                if (IsModifyPrice)
                {
                    return;
                }
                // Same manual rules as the BLS path: the keyword is cleared, and a weight of zero
                // or less shows a message and stops.
                if (aiIsManualRegz)
                {
                    if (!string.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        txtKeyWord.Text = string.Empty;
                    }
                    if (TData.DataParse.GetDecimal(aiWeight) <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("重量小等于0,不允许触发手动识别!");
                        return;
                    }
                }
                List<string> lstItem = null;
                // Unlike the BLS path, this uses the aiSimilarity field set by GetAiStartParam.
                // The raw codes and the top list are both given to GetItemListOther.
                lstItem = CAiCommon.GetInstance().GetItemListOther(ItemList, lstTop, aiSimilarity);
                if (lstItem != null && lstItem.Count > 0)
                {
                    if (this.InvokeRequired)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            AiBindItem(lstItem);
                        }));
                    }
                    else
                    {
                        // This path only binds the list. PosRegzJoinShop is not called, so nothing
                        // is added to the cart automatically here.
                        AiBindItem(lstItem);
                    }
                }
                else
                {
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
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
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
                        else
                        {
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {
                                TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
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
                }
                // With AI logging on, the top string is logged again with newlines, brackets and
                // spaces removed. For example, [["0.95", "1001_2"]] becomes "0.95","1001_2". If
                // nothing is left after stripping, the raw string is logged.
                if (SysConfig.GetInstance().IsAiLog)
                {
                    if (!string.IsNullOrEmpty(strTop))
                    {
                        string val = strTop.Replace("\r\n", "");
                        val = val.Replace("[", "");
                        val = val.Replace("]", "");
                        val = val.Replace(" ", "");
                        if (!string.IsNullOrEmpty(val))
                        {
                            TLog.Log.SaveLogByAi(val);
                        }
                        else
                        {
                            TLog.Log.SaveLogByAi(strTop);
                        }
                    }
                }
                // With IsOpenNoAiStudy "1", strTop is parsed as a JSON array of string arrays into
                // lstAiSim for IsStudy. The parse runs after the early returns, so a price-edit or
                // zero-weight call leaves the previous lstAiSim in place. Invalid JSON throws, the
                // catch below logs it, and lstAiSim keeps its prior value.
                if (SysConfig.GetInstance().SysINIData.IsOpenNoAiStudy == "1")
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        TLog.Log.SaveLogByAi("相似度大于多少不加深学习设置是开启状态");
                    }
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    lstAiSim = serializer.Deserialize<List<List<string>>>(strTop);
                }
                txtKeyWord.Focus();
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error, is only logged, and focus is returned so
                // the cashier can continue.
                TLog.Log.SaveLogByError(ex.Message);
                txtKeyWord.Focus();
            }
        }
    }
}
