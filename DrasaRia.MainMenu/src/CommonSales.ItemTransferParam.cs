/*
 * Builds the parameter object for an item being added or edited on the sales screen, from a sales
 * line, a SPU record or a scanned item. It also speaks payment amounts through the voice module
 * and raises the customer-changed and front-refresh events for subscribers. It turns a configured
 * category list into quoted id strings and adds up every kind of discount on an order. PlayVoice
 * reads its switches from the SysConfig singleton on every call, and the category and item lookups
 * go through the ItemManage BLL singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;


using DrasaRia.ItemManage;
using DrasaRia.CustManage;
using DrasaRia.StockManage;

using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using DrasaRia.StockManage.BLL;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class CommonSales
    {
        /// <summary>
        /// 获取初始化参数
        /// </summary>
        /// <param name="obj">默认的商品项</param>
        /// <returns></returns>
        public static TransferParam GetItemParam(SalesDetailMaster obj, ItemSpuMaster objItemSpu,ItemMaster objItem)
        {
            // Stays null when all three arguments are null. The three blocks below run in order,
            // and each non-null argument replaces the object built before it, so the last non-null
            // one wins: objItem, then objItemSpu, then obj.
            TransferParam param = null;

            if (obj != null)
            {  
                Decimal _TTLAmount = 0.00M;
                // A barcode-scale item with a stored original amount keeps that amount as its
                // total. For example, OrgSalesAmt 12.35 gives TTLAmount 12.35, and any other line
                // gives price times quantity, such as 3.50 × 2 = 7.00.
                if (obj.ElecBarItem && obj.OrgSalesAmt!=0)
                {
                    _TTLAmount = obj.OrgSalesAmt;
                }
                else
                {
                    _TTLAmount = obj.ShopSalesPrice * obj.SalesQty;//含小数点后二位
                }
                
                List<ItemAdditionMaster> lstItemAdd = null;
                if (obj.LstAddition != null && obj.LstAddition.Count > 0)
                {
                    // The deep clone means changes made through the returned param do not touch
                    // obj's add-on list. DynamicAttrList below is assigned directly, so it is the
                    // same list object as obj's.
                    lstItemAdd = ObjClone<List<ItemAdditionMaster>>.DeepClone(obj.LstAddition);//克隆处理
                }
                    

                param = new TransferParam()
                {

                    UpdateType = true,
                    SpuId = obj.SpuId,
                    ItemId = obj.ItemId,
                    ItemCode = obj.ItemCode,
                    ItemName = obj.ItemName,
                    MeasureFlag = obj.MeasureFlag,
                    IsEnjoyVIPPrice = obj.IsEnjoyVIPPrice,
                    Title = obj.SpuName,
                    SinglePrice = obj.RetailPrice,
                    VipPrice = obj.VIPPrice,
                    SalesQty = obj.SalesQty,
                    SalesPrice = obj.ShopSalesPrice,
                    TTLAmount = _TTLAmount,

                    DynamicAttrList = obj.DynamicAttrList,//动态属性
                    LstAddition = lstItemAdd,//加料
                    LstAdditionGroup = obj.LstAdditionGroup != null && obj.LstAdditionGroup.Count > 0 ? ObjClone<List<ItemAdditionGroupMaster>>.DeepClone(obj.LstAdditionGroup) : null,
                    ItemType = obj.ItemTypeE,
                    lyRate=obj.OrglyRate//联盈比例


                             
                             
                };
            }

            if (objItemSpu != null)
            {
               
                // A SPU has no line of its own yet, so quantity is fixed at 1 and the total is one
                // retail price. lyRate is also copied into OrglyRate.
                param = new TransferParam()
                {

                    UpdateType = true,
                    SpuId = objItemSpu.Id,
                   
                    MeasureFlag = objItemSpu.MeasureFlag,
                    IsEnjoyVIPPrice = objItemSpu.IsEnjoyVIPPrice,
                    Title = objItemSpu.SpuName,
                    SinglePrice = objItemSpu.RetailPrice,
                    VipPrice = objItemSpu.VipPrice1,
                    SalesQty = 1,
                    SalesPrice = objItemSpu.RetailPrice,
                    TTLAmount = objItemSpu.RetailPrice,
                    lyRate=objItemSpu.lyRate,//联盈比例
                    OrglyRate = objItemSpu.lyRate


                };
            }
            
            //条码机商品
            if (objItem != null)
            {
                // One price is used for the unit price, the sales price and the total alike.
                decimal dcPrice = CommonSales.GetPriceCustom(objItem);//获取扫码商品价格
                // Quantity is 1 unless returnCancel is set and SalesQty is non-zero. TTLAmount
                // stays one unit's price even when that quantity is used. The minPg fields repeat
                // the item's own id, code and name.
                param = new TransferParam()
                {

                    UpdateType = true,
                    SpuId = objItem.SpuId,
                    SpuCode = objItem.SpuCode,
                    ItemId = objItem.Id,                 
                    ItemCode = objItem.ItemCode,
                    ItemName = objItem.ItemName,
                    MeasureFlag = objItem.MeasureFlag,
                    IsEnjoyVIPPrice = objItem.IsEnjoyVIPPrice,
                    Title = objItem.ItemName,
                    SinglePrice = dcPrice,                  
                    SalesQty = !string.IsNullOrEmpty(objItem.returnCancel) && objItem.SalesQty!=0?objItem.SalesQty:1,
                    SalesPrice = dcPrice,
                    VipPrice=DrasaRia.TData.DataParse.GetDecimal(objItem.VipPrice), //VIP价
                    TTLAmount = dcPrice,
                    lyRate = objItem.lyRate,//联盈比例                
                    OrglyRate = objItem.lyRate,
                    externCode=objItem.externCode,
                    mapCode=objItem.mapCode,
                    stkmapCode=objItem.stkmapCode,
                    minPgItemId=objItem.Id,
                    minPgItemCode=objItem.ItemCode,
                    minPgItemName=objItem.ItemName,
                    mapCodeQty=objItem.mapCodeQty.GetValueOrDefault(),
                    FreshSItem=objItem.FreshSItem
                    



                };

            }

            return param;
            
        }
        #region 语音播放

        /// <summary>
        /// 语音播报
        /// </summary>
        public static void PlayVoice(List<SalesPayMaster> salesPayList)
        {
            // Nothing is spoken unless at least one of the three voice switches is "1".
            if (DrasaRia.SysConfig.GetInstance().SysINIData.PayOpenVoice == "1" ||
                DrasaRia.SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt == "1"||
                DrasaRia.SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
            {
                //播放支付成功即可
                if (DrasaRia.SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
                {
                    // The plain success prompt takes priority over the amount announcement: when
                    // PlayTipVoice is "1" the method returns here and skips the other two
                    // switches.
                    DrasaRia.Common.Voice.SalesSuccessVoice();
                    return;
                }
                string voiceSrt = "";

                if (salesPayList != null && salesPayList.Count > 0)
                {
                    // paylist is the same list object as salesPayList, not a copy, so every
                    // RemoveAll below also removes entries from the caller's list.
                    List<SalesPayMaster> paylist = salesPayList;
                    //过滤代金券 优惠券 授权码码
                    paylist.RemoveAll(p => p.PayCode == ConfigSystem.EnumParamINI.XJPayVoiceType.YHJ.ToString() || p.PayCode == ConfigSystem.EnumParamINI.XJPayVoiceType.GWK.ToString());
                    //小额现金播报
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.PayOpenVoice != "1")
                    {
                        // Without the general payment switch, only RB payments are left to
                        // announce.
                        paylist.RemoveAll(p => p.PayCode != ConfigSystem.EnumParamINI.XJPayVoiceType.RB.ToString());
                    }

                    //现金金额播报金额
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt != "1")
                    {
                        // Without the amount switch, RB payments are dropped. If both switches are
                        // off, every entry is removed and nothing plays.
                        paylist.RemoveAll(p => p.PayCode == ConfigSystem.EnumParamINI.XJPayVoiceType.RB.ToString());
                    }

                    if (paylist != null && paylist.Count > 0)
                    {
                        for (int i = 0; i < paylist.Count; i++)
                        {
                            //语音拼接 xjpay:2.0;zfbpay:5.0(最后一项不带";")
                            if (i == paylist.Count - 1)
                            {
                                // Math.Abs means a negative amount, such as a refund, is spoken as
                                // a positive number.
                                voiceSrt += paylist[i].PayCode + ":" + Math.Abs(paylist[i].PayAmt);
                            }
                            else
                            {
                                voiceSrt += paylist[i].PayCode + ":" + Math.Abs(paylist[i].PayAmt) + ";";
                            }
                        }
                    }
                    //播放语音
                    if (!string.IsNullOrEmpty(voiceSrt))
                    {
                        // The lock makes calls to OpenVoice from different threads run one at a
                        // time.
                        lock (lockVoice)
                        {
                            DrasaRia.Common.Voice.OpenVoice(voiceSrt,SysConfig.GetInstance().SalesMode);
                        }                     
                    }
                }
            }
        }
        #endregion
        /// <summary>
        ///  通知更改会员
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void RefreshCustInfo(object sender, CustNotifyEventArgs e)
        {
            // The event is raised only when it has subscribers, and sender and e are passed on
            // unchanged.
            if (NotifyCustInfo != null)
                NotifyCustInfo(sender, e);

        }

        /// <summary>
        /// 推荐分类
        /// </summary>
        /// <param name="strCateId"></param>
        /// <returns></returns>
        public static string GetCateStr(string strCateId)
        {
            string cateStr = "";
            //推荐分类
            if (!string.IsNullOrEmpty(strCateId))
            {
                // Every part of the split is kept, including empty ones, so "a,,b" becomes
                // 'a','','b'.
                string[] arrCateID = strCateId.Split(new char[] { ',' });

                if (arrCateID != null && arrCateID.Length > 0)
                {
                    // The result is quoted, comma-separated text, for example "a,b" gives
                    // "'a','b'". Empty or null input gives "".
                    cateStr = "'" + string.Join("','", arrCateID) + "'";
                }
            }

            return cateStr;
        }

        /// <summary>
        /// 获取分类
        /// </summary>
        /// <returns></returns>
        public static string GetCateByStr()
        {
            // Starts from the configured categories in quoted form. If that setting is empty, the
            // method returns "" and makes no database calls.
            string cateStr = GetCateStr(DrasaRia.SysConfig.GetInstance().SysINIData.DisPlayItemCateAll);
            
            if (!string.IsNullOrEmpty(cateStr))
            {
                //第二层的所有分类
                List<CategoryMaster> listcate = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetCateMore(cateStr);
                string cateStrId = "";
                string cateStrId2 = "";
                if (listcate != null && listcate.Count > 0)
                {

                    // Joins the returned category ids with commas and no trailing comma.
                    // GetCateStr then quotes them, so ids 11 and 12 become "'11','12'".
                    for (int i = 0; i < listcate.Count; i++)
                    {
                        if (i == listcate.Count - 1)
                            cateStrId += listcate[i].Id;
                        else
                            cateStrId = cateStrId + listcate[i].Id + ",";
                    }

                    cateStrId2 = GetCateStr(cateStrId);
                    if (!string.IsNullOrEmpty(cateStrId2))
                        cateStr = cateStr + "," + cateStrId2;
                }

                // The second query runs only when the first query returned ids. Its input is the
                // second-level ids alone, not the configured ones.
                if (!string.IsNullOrEmpty(cateStrId2))
                {
                    //第三层的所有分类
                    List<CategoryMaster> listcate3 = DrasaRia.ItemManage.BLL.CategoryBLL.getInstance().GetCateMore(cateStrId2);
                    string cateStrId3 = "";
                    string cateStrId4 = "";
                    if (listcate3 != null && listcate3.Count > 0)
                    {

                        for (int i = 0; i < listcate3.Count; i++)
                        {
                            if (i == listcate3.Count - 1)
                                cateStrId3 += listcate3[i].Id;
                            else
                                cateStrId3 = cateStrId3 + listcate3[i].Id + ",";
                        }

                        // The final string adds up the levels, for example "'1'" + ",'11','12'" +
                        // ",'111'" gives "'1','11','12','111'".
                        cateStrId4 = GetCateStr(cateStrId3);
                        if (!string.IsNullOrEmpty(cateStrId4))
                            cateStr = cateStr + "," + cateStrId4;

                    }

                }
            }

            return cateStr;
        }

        /// <summary>
        /// 获取整单的优惠金额
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        public static decimal GetAllDiscountAmt(List<SalesDetailMaster> lstSalesDetail, Decimal roundAmt)
        {

            Decimal GbSumAmt = 0.00M, DisPlayAmt = 0;
            // lstSalesDetail must not be null, because FindAll is called on it directly. Free-gift
            // lines add their full retail value, price times quantity, to the discount.
            List<SalesDetailMaster> lstGb = lstSalesDetail.FindAll(p => p.FreeGoods == true);
            if (lstGb != null && lstGb.Count > 0)
            {
                GbSumAmt= lstGb.Sum(p => p.RetailPrice * p.SalesQty);
            }


            // Each of the five line-discount totals is rounded to 3 decimals first, then their sum
            // is rounded to 2. VIP and per-unit discounts are multiplied by quantity, and the
            // others are already line totals.
            DisPlayAmt = decimal.Round(decimal.Round(lstSalesDetail.Sum(p => p.SingleDiscAmt), 3) + decimal.Round(lstSalesDetail.Sum(p => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(lstSalesDetail.Sum(p => p.SalesQty * p.DiscountByOne), 3) + decimal.Round(lstSalesDetail.Sum(p => p.DiscountAmount), 3) + decimal.Round(lstSalesDetail.Sum(p => p.DiscSalesAmt), 3), 2);


            // Each promotion amount counts only on lines whose matching flag is set. A line can
            // therefore add to several of these sums when more than one flag is true.
            Decimal cbe=lstSalesDetail.Where(p => p.IsPromDzDis).Sum(p => p.DzDiscountAmt);
            Decimal gbe = lstSalesDetail.Where(p => p.IsPromGroup).Sum(p => p.GroupDiscountAmt);
            Decimal tde = lstSalesDetail.Where(p => p.IsPromTd).Sum(p => p.TdDiscountAmt);
            Decimal Hgquan = lstSalesDetail.Where(p => p.IsPromHg).Sum(p => p.HgDiscountAmt);
            Decimal full = lstSalesDetail.Where(p => p.FixedFullOrgPrice).Sum(p => p.FullMarkdownAmt);
            //单品优惠合计 + 赠品金额 + 各项活动优惠
            return decimal.Round(DisPlayAmt + GbSumAmt+cbe+gbe+tde+Hgquan+full, 2);
        }

        #region 刷新前台
        /// <summary>
        /// 刷新前台
        /// </summary>
        public static void RefreshFrontBySet(object sender, EventArgs e)
        {
            // Passes the call on to RefreshFront subscribers. When there are none, nothing
            // happens.
            RefreshFront?.Invoke(sender, e);
        }
        #endregion
        #region 公共基础数据

        public static List<ItemMaster> GetItemsBySpuId(string spuId)
        {
            // Thin pass-through to the ItemBLL singleton. The result is whatever GetItemList
            // returns for this SPU id.
            return ItemBLL.getInstance().GetItemList(spuId);
        }

        public static ItemMaster GetItemById(string itemId)
        {
            // Thin pass-through to ItemBLL.GetModel for a single item id.
            return ItemBLL.getInstance().GetModel(itemId);
        }

        #endregion
    }
}
