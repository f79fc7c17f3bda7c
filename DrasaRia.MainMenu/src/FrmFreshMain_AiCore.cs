/*
 * Drives on-scale product recognition for several AI back ends, plus whole-order discount
 * checkout, for the main sales form. One back end is called through an SDK client, and another
 * pushes JSON packets that are dispatched on an integer "cmd". Both pass the recognized product
 * codes to AiBindItem. When nothing matches and the keyword box is empty, both collapse the
 * right-hand table to its no-item row. The identifyID field links a recognition call to a later
 * learning (mark) call. Weight-trigger methods share hasRecognition, previonsweight and
 * triggerCount, so one placement fires once until the scale reads 10 or less again. PayIsBegin
 * keeps the discount dialog from opening twice, and two subscription flags keep the add, confirm
 * and study handlers from being attached twice when recognition is switched on and off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.API.SFAi;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenCvSharp;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        #region YY

        /// <summary>
        /// 由由AI的重量逻辑处理
        /// </summary>
        private bool YYAiWeightJudge(int globalWeight)
        {
            try
            {
                // Asks the SDK whether recognition should run for this weight, using mode 0 and
                // Normal matching. Stability comes from the aiStableflag field, so an unstable
                // scale is reported as such rather than forced to Stable.
                AiWeightJudge wj = new AiWeightJudge();
                wj.mode = 0;
                wj.weight = globalWeight;
                wj.stable = aiStableflag ? DrasaRia.API.WeightStatusType.Stable : DrasaRia.API.WeightStatusType.Unstable;
                wj.matchType = MatchingType.Normal;
                var aiWeightJudgeReply = YoTooAi.GetInstance().YtSDK.AiClient.AiWeightJudge(wj);
                // Only the reply's ExecIdentify flag decides the result. A false result is written
                // to the AI log only when IsAiLog is on.
                if (aiWeightJudgeReply.ExecIdentify)
                {
                    return true;
                }
                else
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        Log.SaveLogByAi("AI重量识别逻辑判断:false");
                    }
                    return false;

                }
                


            }
            catch (Exception ex)
            {

                // Exceptions are always logged, whatever IsAiLog says, and then fall through to
                // the final false, so a failed call never starts recognition.
                Log.SaveLogByAi("AI重量识别逻辑判断:" + ex.Message);

            }

            return false;
        }

        /// <summary>
        /// 由由AI识别逻辑
        /// </summary>
        private void YYAiRecognize()
        {

            try
            {
                // Runs the shared memory release, tagged with a label, before each recognition.
                ReleaseMemory.GetInstance().DisposeMemory("由由识别");
                // The box is cleared unless OpenAiRegzNoClear is "1". This matters further down:
                // the no-match branch resets the right-hand list only when the keyword box is
                // empty, so a kept keyword also keeps the current list.
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    txtKeyWord.Text = string.Empty;
                }

                AiMatchingRequest matchRequest = new AiMatchingRequest();
                // Asks for at most five candidate codes with Adjust matching. The weight is read
                // from the globalWeight field and is always reported as Stable, unlike in
                // YYAiWeightJudge.
                matchRequest.MaxNum = 5;
                matchRequest.MatchType = MatchingType.Adjust;
                matchRequest.Weight = globalWeight;
                matchRequest.Stable = DrasaRia.API.WeightStatusType.Stable;
                identifyID = 0;
                var aiMatchingReply = YoTooAi.GetInstance().YtSDK.AiClient.AiMatching(matchRequest);
                // A missing reply, a missing status and a non-success code all return before
                // identifyID is set. In those cases identifyID stays cleared, so a later YYAiAdd
                // does not mark against an earlier recognition.
                if (aiMatchingReply == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("AiMatching返回空结果");
                    return;
                }

                if (aiMatchingReply.Status == null)
                {

                    YoTooAi.GetInstance().YtLog.Error("AiMatching返回空结果");
                    return;
                }

                if (aiMatchingReply.Status.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error(string.Format("识别异常：{0}", aiMatchingReply.Status.Msg));
                    return;
                }
                List<string> ObjectValue = new List<string>();

                // Codes are collected in reply order. A null PluList makes the foreach throw, and
                // the catch below logs it as Fatal, leaving identifyID at 0.
                foreach (var item in aiMatchingReply.PluList)
                {
                    ObjectValue.Add(item.Code);
                }

                if (ObjectValue.Count > 0)
                {
                    // Any non-empty list is bound to the item panel first, then logged as a JSON
                    // array, for example ["1001","1002"].
                    AiBindItem(ObjectValue);
                    string srt = JsonConvert.SerializeObject(ObjectValue);
                    Log.SaveLogByAi("返回结果:" + srt);

                }
                else
                {
                    Log.SaveLogByAi("未匹配到商品");
                    // With no match and an empty keyword, the item list and page count are
                    // cleared. Every branch below applies the same layout: rows 2 and 3 are
                    // hidden, row 4 gets 100 px, and aiNoItemShow is set.
                    if (String.IsNullOrEmpty(txtKeyWord.Text))
                    {
                        RightItemList = null;
                        this.nRightTTLPage = 0;
                        if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {

                            this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                            this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                            this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                            aiNoItemShow = true;
                        }
                        else
                        {

                            if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                            {
                                this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {
                                this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                        }
                    }
                }

                // Set even when no code matched, so a following YYAiAdd marks against this
                // recognition.
                identifyID = aiMatchingReply.IdentifyID;

            }
            catch (Exception ex)
            {

               YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }

        }



        /// <summary>
        /// 由由AI学习
        /// </summary>
        /// <param name="sender"></param>
        private void YYAiAdd(object sender)
        {

            // Senders that are not strings are ignored without logging.
            if (sender is string)
            {
                string strplu = (string)sender ?? "";
                try
                {
                    AiMarkRequest markRequest = new AiMarkRequest();
                    // Uses the ID left by the last YYAiRecognize. If that call failed or threw,
                    // the ID is 0.
                    markRequest.IdentifyID = this.identifyID;
                    // The PLU code is sent both as the item code and as the barcode, with weight
                    // pricing and all sale amounts at zero.
                    markRequest.MarkType = MarkType.Wf;
                    markRequest.Plu = new PluInfo() { Code = strplu };
                    markRequest.PluSaleInfo = new PluSaleInfo()
                    {
                        Sales = 0,
                        PriceUnit = PriceUnitType.Weight,
                        Price = 0,
                        SalePrice = 0,
                        Amount = 0,
                        BarCode = strplu
                    };
                    var markReply = YoTooAi.GetInstance().YtSDK.AiClient.AiMark(markRequest);

                    if (markReply == null)
                    {
                        YoTooAi.GetInstance().YtLog.Error("AiMark返回空结果");
                        return;
                    }

                    // A non-success code logs the SDK message and stops, so the success log below
                    // is written only for accepted marks.
                    if (markReply.Code != ReplyCodeType.Success)
                    {
                        YoTooAi.GetInstance().YtLog.Error($"{markReply.Msg}");
                        return;
                    }
                    if (markReply.Code == ReplyCodeType.Success)
                    {
                        Log.SaveLogByAi("商品'" + strplu + "'学习成功.");
                    }
                }
                catch (Exception ex)
                {

                    // Exceptions from the mark call are logged as Fatal and not rethrown.
                    YoTooAi.GetInstance().YtLog.Fatal(ex.Message);

                }
            }
        }



        #endregion

        #region SF


        /// <summary>
        /// 绑定SF识别结果
        /// </summary>
        /// <param name="obj"></param>
        private void UpdateReceivedText(JObject obj)
        {
            try
            {
                // Same clearing rule as in YYAiRecognize. It applies to every packet type,
                // including status packets.
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    this.txtKeyWord.Text = string.Empty;
                }

                // The whole packet is logged before dispatch. A packet with no "cmd" makes
                // GetValue return null, so ToObject throws and the catch logs it.
                Log.SaveLogByAi($"SF接收包:{obj.ToString()}");
                // Known commands are 200 (recognition data), 201 (learning done), 100 and 103
                // (connection status), 211 (export), 212 (import) and 217 (clear learning data).
                // Any other value only gets the log and the box clearing.
                int cmd = obj.GetValue("cmd").ToObject<int>(); ;

                if (cmd == 200) //=持续推送识别数据=
                {
                    JArray others = obj.GetValue("data").ToObject<JArray>();

                    List<string> ObjectValue = new List<string>();
                    string o_Object = string.Empty;
                    // The text of others.Root is parsed again as a list of SFRegzItem through
                    // JsonFile, and each item's code is kept. A null or empty "data" leaves the
                    // list empty and leads to the no-match branch.
                    if (others != null && others.Root != null)
                    {

                        o_Object = others.Root.ToString();
                        JsonFile<List<SFRegzItem>> regItem = new JsonFile<List<SFRegzItem>>();
                        List<SFRegzItem> dt = regItem.GetInstanceByStr(o_Object).ToList();
                        foreach (var item in dt)
                        {
                            ObjectValue.Add(item.code);
                        }
                    }


                    // From here the handling matches the SDK path: bind and log the codes, or
                    // collapse the table when nothing matched and the keyword box is empty.
                    if (ObjectValue.Count > 0)
                    {
                        AiBindItem(ObjectValue);
                        string srt = JsonConvert.SerializeObject(ObjectValue);
                        Log.SaveLogByAi("返回结果:" + srt);

                    }
                    else
                    {
                        Log.SaveLogByAi("未匹配到商品");
                        if (String.IsNullOrEmpty(txtKeyWord.Text))
                        {
                            RightItemList = null;
                            this.nRightTTLPage = 0;
                            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                            {

                                this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                aiNoItemShow = true;
                            }
                            else
                            {

                                if (SysConfig.GetInstance().SysINIData.OpenAiKeyBord == "1")
                                {
                                    this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                    this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                    this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                    aiNoItemShow = true;
                                }
                                else
                                {
                                    this.TableRightBody.RowStyles[2] = new RowStyle(SizeType.Absolute, 0);
                                    this.TableRightBody.RowStyles[3] = new RowStyle(SizeType.Absolute, 0);
                                    this.TableRightBody.RowStyles[4] = new RowStyle(SizeType.Absolute, 100);
                                    aiNoItemShow = true;
                                }
                            }
                        }
                    }

                }
                else if (cmd == 201) //=学习=
                {
                    // Learning only writes a log, and it names the product only when a selected
                    // item with a non-empty ItemCode exists.
                    if (SelectUcItem != null && SelectUcItem.ItemData != null && !string.IsNullOrEmpty(SelectUcItem.ItemData.ItemCode))
                    {
                        Log.SaveLogByAi("商品:" + SelectUcItem.ItemData.ItemCode + ",SF学习成功.");
                    }
                    else
                    {
                        Log.SaveLogByAi("SF学习成功.");

                    }
                }
                else if (cmd == 103)
                {

                    // For both connection commands, a status of 0 means connected and any other
                    // value means failed. Only the log text differs.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {

                        Log.SaveLogByAi("AI连接成功");
                    }
                    else
                    {
                        Log.SaveLogByAi("AI连接失败");
                    }

                }
                else if (cmd == 100)
                {
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {

                        Log.SaveLogByAi("AI连接成功");
                    }
                    else
                    {
                        Log.SaveLogByAi("AI连接失败");
                    }
                }
                else if (cmd == 211)//导出学习记录
                {
                    // On success, the export path from "file" is shown only when it is non-empty.
                    // On failure, the packet's "message" text is shown instead.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        string Url = obj.GetValue("file").ToString();
                        if (!string.IsNullOrEmpty(Url))

                        {
                            DrasaRiaMessageBox.ShowMsg("学习记录导出成功,存放路径:" + Url);
                        }

                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }

                }
                else if (cmd == 212)
                {
                    // Import result: status 0 shows a fixed success text, and any other status
                    // shows the packet's message.
                    if (obj.GetValue("status").ToObject<int>() == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg($"学习记录导入成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(obj.GetValue("message").ToString());
                    }
                }

                else if (cmd == 217)//清除学习记录
                {
                    // Clear-learning result follows the same rule: status 0 means success, and
                    // otherwise the message is shown.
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
                Log.SaveLogByError("SF绑定识别结果:" + ex.Message);
            }

        }
        #endregion

        #region 收银结算
        /// <summary>
        /// 根据重量是否触发识别
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        bool TriggerByWeight(int globalWeight)
        {
            // A reading of 10 or less counts as an empty scale and re-arms the trigger. Otherwise
            // it fires once when the reading stops rising. Example: 0, 50, 120, 120 fires on the
            // second 120 (120 ≤ 120 and not yet recognized). Later readings cannot fire until the
            // weight drops to 10 or less.
            if (globalWeight <= 10)
            {
                hasRecognition = false;
            }
            else if (globalWeight <= previonsweight && !hasRecognition)
            {

                hasRecognition = true;
                // Returns before previonsweight is updated, so the stored value stays at the
                // reading before the one that fired.
                return true;
            }

            // The empty-scale case also falls through here, so the next comparison starts from
            // that low reading.
            previonsweight = globalWeight;
            return false;
        }

        /// <summary>
        /// 根据重量更精确识别触发条件（秤坏会导致不重量数据不校验）
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        bool FasterTriggerByWeight(int globalWeight)
        {
            // The empty-scale reading re-arms hasRecognition, but this method never resets
            // triggerCount.
            if (globalWeight <= 10)
            {
                hasRecognition = false;
            }
            else if (globalWeight > 10 && triggerCount <= 2)
            {
                // Starting from 0, the first reading above 10 makes the count 1 with no trigger,
                // and the second makes it 2 and fires if not yet recognized. A third reading
                // raises it to 3, which ends this branch for good.
                triggerCount++;
                if (!hasRecognition && triggerCount == 2)
                {
                    hasRecognition = true;
                    return true;
                }
            }
            else if (!hasRecognition && triggerCount >= 1 && DataParse.GetDecimal(UcTakeWeight.lblWeight.Text, 3) > 0.010M)
            {
                Log.SaveLogByAi("秤返回重量数据异常:强制触发识别");
                hasRecognition = true;
                return true;
            }



            return false;
        }



        /// <summary>
        /// 结账
        /// </summary>
        void DisCountPay()
        {
            // Guards run in order: sales mode on, no discount dialog already open, practice-mode
            // confirmation, not head-office store type "2", staff allowed to create sales, and at
            // least one sale row.
            if (!SalesMode)
            {
                return;
            }

            if (PayIsBegin)
            {
                txtKeyWord.Focus();
                return;
            }

            ///收银模式弹出提示
            if (POSPractice)
            {
                FrmHelper.FrmAnchorTips.ShowTips(lblDisc, "当前是收银练习模式\n请注意!!!", FrmHelper.AnchorTipsLocation.TOP, Color.FromArgb(237, 122, 37));
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前收银练习模式!", "收银练习提示") == DialogResult.No)
                {
                    return;
                }
            }

            if (SysConfig.GetInstance().G_StoreInfo.StoreType == "2")
            {
                txtKeyWord.Focus();
                DrasaRiaMessageBox.ShowMsg("总店不允许开单.");
                return;
            }

            if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
            {
                txtKeyWord.Focus();
                DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                return;
            }

            if (UcFreshSalesRowList.SalesItemList == null || UcFreshSalesRowList.SalesItemList.Count <= 0)
            {

                txtKeyWord.Focus();
                //只允许选中防止误删除
                txtKeyWord.SelectAll();
                return;
            }

            decimal ttlNoDiscountAmt = 0.00M;

            decimal ttlOrgAmt = 0.00M;

            // A head-office linkage setting with StoreDisc on blocks every whole-order discount.
            if (SysConfig.GetInstance().G_LinkagesConfig != null && SysConfig.GetInstance().G_LinkagesConfig.StoreDisc == true)
            {
                DrasaRiaMessageBox.ShowMsg("当前不允许对商品进行优惠！", "总店控制");
                return;
            }


            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {

                Voice.UpPriceVoice();
            }
            int nAuthority = 0;

            // Staff without TotalDiscount authority return silently. When authority entries exist,
            // the level passed to the dialog is always 1.
            List<DictionaryEntry> dicAuthority = CommonSales.GetAuthority(this.StaffCode, "TotalDiscount",false,"");
            if (dicAuthority == null || dicAuthority.Count <= 0)
            {
                return;
            }
            nAuthority = 1;

            List<PromHMaster> LstProm = CommonSales.GetVerifyLstProm(this.SelectedCustomer, PromTypeEnum.IP);


            //云端模式支持指定折扣规则
            if (IsCloudVer(false) && LstProm != null && LstProm.Count > 0)
            {
                List<CheckPromInfo> lstCheckProm = new List<CheckPromInfo>();
                string strError = CommonSales.CheckSalesBySpecialProm(UcFreshSalesRowList.SalesItemList, this.SelectedCustomer, ref lstCheckProm);
                //有匹配的规则
                if (!string.IsNullOrEmpty(strError) && lstCheckProm != null && lstCheckProm.Count > 0)
                {
                    List<SalesDetailMaster> salesitemList = CommonSales.RefreshSpecialSales(UcFreshSalesRowList.SalesItemList, lstCheckProm, this.SelectedCustomer);
                    if (salesitemList != null && salesitemList.Count > 0)
                    {
                        salesitemList.ForEach(p =>
                        {
                            // Each new row's line number is the list count plus one, read at the
                            // moment that row is added.
                            p.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true, true);
                        });
                    }

                    //刷新订单
                    CommonSales.RefreshAllSalesByProm(this.SelectedCustomer, false, BtnOperateType.UpdateCustomerCountInit, true);

                }



            }




            // Abs means large refunds are capped as well as large sales. A total of ±99,999,999 or
            // more stops checkout unless OpenSalesAmtNoCeiling is "1".
            if (System.Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) >= 99999999 && SysConfig.GetInstance().SysINIData.OpenSalesAmtNoCeiling != "1")
            {
                DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿.", "付款提示");
                return;
            }

            foreach (var dr in UcFreshSalesRowList.SalesItemList)
            {
                // A row that fails amount verification stops checkout. VerifyAmt handles its own
                // messaging.
                if (!CommonSales.VerifyAmt(false, null, dr))
                {
                    return;
                }
            }

            //总金额
            decimal TTLAmt = this.UcFreshSalesRowList.ShopTTLSalesAmt;


            //全场打折应收总金额==>总金额需要扣除（参与全场折扣商品已经参与过某个折扣）
            decimal fullMarkdownAmt = UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice == true).Sum(p => p.FullMarkdownAmt);




            //不参与会员价折扣商品金额
            List<SalesDetailMaster> TTLList
               =
               UcFreshSalesRowList.SalesItemList.FindAll(
                   delegate(SalesDetailMaster p)
                   {
                       // Rows whose IsEnjoyVIPPrice is "0" (case-insensitive) are excluded from
                       // member pricing. Their shop price times quantity is summed, for example
                       // 3.50×2 + 10.00×1 = 17.00.
                       return string.Compare(p.IsEnjoyVIPPrice, "0", true) == 0;
                   });


            //全部商品
            List<SalesDetailMaster> fullLst =
                UcFreshSalesRowList.SalesItemList;

            if (TTLList != null && TTLList.Count > 0)
            {
                ttlNoDiscountAmt = TTLList.Sum(p => p.ShopSalesPrice * p.SalesQty);
            }

            ttlOrgAmt = TTLAmt - fullMarkdownAmt;

            // Zero with a scale of 2, that is 0.00, which stays the floor when lowest-price
            // checking is off.
            decimal lowestAmt = new decimal(0, 0, 0, false, 2);


            if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice)//加最低价
            {
                // The sum of lowestPrice × quantity over all rows, rounded to 2 places and floored
                // at 0, is the minimum the dialog works against.
                lowestAmt = decimal.Round(fullLst.Sum(p => p.lowestPrice * p.SalesQty), 2);
                if (lowestAmt < 0)
                {
                    lowestAmt = 0;
                }
            }

            try
            {
                // Set before the dialog opens, so a second button press during it only refocuses
                // the keyword box. The finally block clears the flag even if the dialog throws,
                // and puts the caret at the end of the keyword text.
                PayIsBegin = true;
                using (FrmFullDiscount fullDiscount
                    = new FrmFullDiscount(ttlOrgAmt, true, nAuthority, UcFreshSalesRowList.SalesItemList, this.SelectedCustomer))
                {
                    fullDiscount.StartPosition = FormStartPosition.CenterParent;

                    fullDiscount.TTLNoDiscountValue
                        = ttlNoDiscountAmt;

                    fullDiscount.DicAuthority = dicAuthority;

                    fullDiscount.LowestAmt = lowestAmt;
                    fullDiscount.ShowDialog();

                    // OK completes and clears the sale. Any other result turns off IsOpenJfdx,
                    // clears SpecialLimit on every row and re-runs promotions, undoing discount
                    // state set while the dialog was open.
                    if (fullDiscount.DialogResult == DialogResult.OK)
                    {
                        SalesCompleteByClear(true);

                    }
                    else
                    {
                        SysConfig.GetInstance().IsOpenJfdx = false;
                        UcFreshSalesRowList.SalesItemList.ForEach(p =>
                        {
                            p.SpecialLimit = false;
                        });

                        CommonSales.RefreshAllSalesByProm(this.SelectedCustomer,true, BtnOperateType.UpdateCustomerCountInit, true);

                    }
                }
            }
            catch
            {

            }
            finally
            {
                PayIsBegin = false;
                txtKeyWord.Focus();
                txtKeyWord.Select(txtKeyWord.Text.Length, 0);
            }

        }
        #endregion

        /// <summary>
        /// Re-runs the extended payment parameter setup for this store and POS, passing false.
        /// </summary>
        public void DownLoadPay()
        {
            PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
        }

        #region  事件

        private void BtnOrderPayClick(object sender, EventArgs e)
        {

            // The order-pay button goes through the same guarded discount checkout.
            this.DisCountPay();
        }


        /// <summary>
        /// 改变Ai识别状态
        /// </summary>
        private void ChangeAiRegzStatu(AiOperationMode aiOperationMode)
        {
            try
            {
                // Does nothing unless IsOpenIntel is "1". Only the add, confirm and study handlers
                // are switched here. Recognition handlers from LoadAiPromEvent stay attached.
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    //关闭识别
                    if (aiOperationMode == AiOperationMode.DisableIdentifyMode)
                    {
                        //Opencv摄像头关闭
                        if (SysConfig.GetInstance().capVideo != null)
                        {
                            //Opencv摄像图片关闭
                            if (SysConfig.GetInstance().capVideo.frame != null)
                            {
                                // The frame is disposed before the capture, and both are set to
                                // null. The enable branch relies on a null capture to know it must
                                // reopen the camera.
                                SysConfig.GetInstance().capVideo.frame.Dispose();
                                SysConfig.GetInstance().capVideo.frame = null;
                            }
                            if (SysConfig.GetInstance().capVideo.capture != null)
                            {
                                SysConfig.GetInstance().capVideo.capture.Dispose();
                                SysConfig.GetInstance().capVideo.capture = null;
                            }

                        }

                        SysConfig.GetInstance().IsAiAutoRegz = false;
                        // The flags make detaching happen only once. Other AiType values change
                        // only the camera and IsAiAutoRegz.
                        if (this.AiType == "1" && IsCAiAddSubscribed)
                        {

                            DrasaRia.AiManage.CAiCommon.CRefreshAiAddByPromEvent -= this.CRefreshAiAddByProm;
                            IsCAiAddSubscribed = false;
                        }
                        else if (this.AiType == "0" && IsPythonAiAddSubscribed)
                        {
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiAddByPromEvent -= this.RefreshAiAddByProm;
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiConfirmByPromEvent -= this.RefreshAiConfirmByProm;
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiStudyByPromEvent -= this.RefreshAiStudyByProm;
                            IsPythonAiAddSubscribed = false;
                        }

                    }
                    //进入识别
                    else
                    {
                        //Opencv 打开摄像头
                        if (SysConfig.GetInstance().capVideo != null
                            && SysConfig.GetInstance().capVideo.capture == null
                            )
                        {
                            // Opens the camera only when no capture exists, then blocks the
                            // calling thread for 100 ms before recognition is switched on.
                            SysConfig.GetInstance().capVideo.OpenCv();
                            System.Threading.Thread.Sleep(100);//休息0.1秒
                        }

                        SysConfig.GetInstance().IsAiAutoRegz = true;
                        // The flags stop a handler from being attached twice, which would make
                        // each event run it twice.
                        if (this.AiType == "1" && !IsCAiAddSubscribed)
                        {
                            DrasaRia.AiManage.CAiCommon.CRefreshAiAddByPromEvent += this.CRefreshAiAddByProm;
                            IsCAiAddSubscribed = true;
                        }
                        else if (this.AiType == "0" && !IsPythonAiAddSubscribed)
                        {
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiAddByPromEvent += this.RefreshAiAddByProm;
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiConfirmByPromEvent += this.RefreshAiConfirmByProm;
                            DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiStudyByPromEvent += this.RefreshAiStudyByProm;
                            IsPythonAiAddSubscribed = true;
                        }


                    }
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByError("更改AI识别状态:" + ex.Message);
            }
        }

        /// <summary>
        /// 注册事件Ai识别事件
        /// </summary>
        private void LoadAiPromEvent()
        {
            try
            {

                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    // AiType picks the handler set. Types 3, 5 and 9 get only a recognition
                    // handler. Type 1 and every other value also get the handlers that
                    // ChangeAiRegzStatu toggles, and their flags are set to match. Exceptions here
                    // are swallowed.
                    if (this.AiType == "1")
                    {
                        DrasaRia.AiManage.CAiCommon.CRefreshAiRecognizeByPromEvent += this.CRefreshAiRecognizeByProm;
                        DrasaRia.AiManage.CAiCommon.CRefreshAiAddByPromEvent += this.CRefreshAiAddByProm;
                        IsCAiAddSubscribed = true;
                    }
                    else if (this.AiType == "3")
                    {
                        DrasaRia.AiManage.CommonFile.BLSAiCommon.BLSRefreshAiRecognizeByPromEvent += this.BLSRefreshAiRecognizeByProm;
                    }
                    else if (this.AiType == "5")
                    {
                        DrasaRia.AiManage.CommonFile.AiZLCommon.ZLRefreshAiRecognizeByPromEvent += this.ZLRefreshAiRecognizeByProm;
                    }
                    else if (this.AiType == "9")
                    {
                        DrasaRia.AiManage.CommonFile.ASAiCommon.ASRefreshAiRecognizeByPromEvent += this.ASRefreshAiRecognizeByProm;
                    }
                    else
                    {
                        DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiRecognizeByPromEvent += this.RefreshAiRecognizeByProm;
                        DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiAddByPromEvent += this.RefreshAiAddByProm;
                        DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiConfirmByPromEvent += this.RefreshAiConfirmByProm;
                        DrasaRia.AiManage.CommonFile.AiCommon.RefreshAiStudyByPromEvent += this.RefreshAiStudyByProm;
                        IsPythonAiAddSubscribed = true;
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 关闭摄像头
        /// </summary>
        private void CloseVideo()
        {
            try
            {
                if (SysConfig.GetInstance().SysINIData.IsOpenIntel == "1")
                {
                    // Only brand types "0" and "1" release the OpenCV camera here, in the same
                    // frame-then-capture order as ChangeAiRegzStatu. Any exception is swallowed.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType == "0"
                        || SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                    {
                        if (SysConfig.GetInstance().capVideo != null)
                        {
                            if (SysConfig.GetInstance().capVideo.frame != null)
                            {
                                SysConfig.GetInstance().capVideo.frame.Dispose();
                                SysConfig.GetInstance().capVideo.frame = null;
                            }
                            if (SysConfig.GetInstance().capVideo.capture != null)
                            {
                                SysConfig.GetInstance().capVideo.capture.Dispose();
                                SysConfig.GetInstance().capVideo.capture = null;
                            }
                        }
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 释放CV图片
        /// </summary>
        private void ClearBitMap()
        {
            try
            {
                // Both images are disposed and set to null, so later null checks see them as
                // released. For the byte buffer, only the reference is dropped.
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

                if (imgBytes != null)
                {
                    imgBytes = null;
                }
            }
            catch
            {

            }

        }

        #endregion

        private void btnCoupon_Click(object sender, EventArgs e)
        {
            // The coupon dialog opens modally, centered on screen and kept out of the taskbar.
            // When it closes, focus returns to the keyword box.
            using (FrmCouponPay couponPayForm = new FrmCouponPay())
            {
                couponPayForm.StartPosition = FormStartPosition.CenterScreen;
                couponPayForm.ShowInTaskbar = false;
                couponPayForm.Activate();
                couponPayForm.ShowDialog();
                this.txtKeyWord.Focus();
            }
        }
    }
}
