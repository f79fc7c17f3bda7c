/*
 * Recomputes sale-line prices when a member customer is applied to a sale, and rolls them back
 * when pricing must return to the non-member state. RefreshCustPrice filters the sale lines and
 * picks a CustPriceBy… routine from the configured NoVNDisType. The helpers below clear promotion
 * state with ClearSalesByProm, work out one member price and write it into every price field of
 * the line. Customer rates are percentages divided by 100. The SysConfig and CommonParam
 * singletons (sales status, NoVNDisType, IsADPay, ElecIsDiscount) decide which branch each line
 * takes.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	/// <summary>
	/// 销售公共类
	/// </summary>
	public partial class CommonSales
	{
		/// <summary>
		/// 还原价格处理
		/// </summary>
		/// <param name="p">单品信息</param>
		/// <param name="objCust">会员信息</param>
		/// <param name="disType">无促销折扣方式</param>
		private static void RestorePrice(SalesDetailMaster p, CustMaster objCust, BaseNoVNDisType disType)
		{
			// A null line is ignored, so callers can pass a lookup result without checking it.
			if (p == null) return;

			// Lines carrying a member discount or a special price go back to RetailPrice in all
			// four sale-price fields, and their VIP discount amount is cleared.
			if (p.IsVIPDiscount || p.IsSpecialPrice)
			{
				p.VIPDiscAmt = 0;
				p.OrgSalesPrice = p.ShopSalesPrice = p.SellingPrice = p.SalesPrice = p.RetailPrice;
				p.IsVIPDiscount = false;
				// Electronic-scale lines with a nonzero original amount lose their amounts and
				// special-price state. A non-customer special price is applied again as the
				// selling price, with DiscountByOne recording the gap; for example, retail 20 and
				// special 16 give DiscountByOne 4.
				if (p.ElecBar && p.OrgSalesAmt != 0)
				{
					p.SellingAmt = 0;
					p.OrgSalesAmt = 0;
					if (p.IsSpecialPrice && !p.IsCust)
					{
						p.OrgSalesPrice = p.ShopSalesPrice = p.SellingPrice = p.SalesPrice = p.SpecialPrice;
						p.DiscountByOne = (p.RetailPrice - p.SalesPrice);
					}
					p.IsSpecialPrice = false;
					p.SpecialPrice = 0;
					p.ElecBar = false;
					p.IsCust = false;
				}
				// Resets to original-price selling. Only the 3- or 4-rate types, or
				// no-fixed-discount when IsADPay is false, keep the configured type.
				p.NoVNDisType = BaseNoVNDisType.按商品原价销售;
				if (disType == BaseNoVNDisType.按定义的3扣率销售 || disType == BaseNoVNDisType.按定义的4扣率销售
					|| (disType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay))
				{
					p.NoVNDisType = disType;
				}
			}
			else if (p.SingleDiscPrice == 0 && !string.IsNullOrEmpty(p.PromCode))
			{
				// Promotion lines without a single-item discount price have their promotion
				// cleared. Here no-fixed-discount is kept only when IsADPay is true.
				ClearSalesByProm(p);
				if (disType == BaseNoVNDisType.按定义的3扣率销售 || disType == BaseNoVNDisType.按定义的4扣率销售
					|| (disType == BaseNoVNDisType.无固定折扣销售 && DrasaRia.Common.CommonParam.GetInstance().IsADPay))
				{
					p.NoVNDisType = disType;
				}
			}
			else
			{
				// In the 双品 status, lines without a single discount price are repriced from
				// WholePrice1, with null becoming 0. A fully weighed scale line with measure flag
				// Z or S keeps OrgSalesPrice instead.
				if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.双品状态)
				{
					p.NoVNDisType = BaseNoVNDisType.按商品原价销售;
					if (p.ElecBarItem && p.OrgSalesAmt != 0 && p.SingleDiscPrice == 0 && p.SalesQty == p.ElecBarQty)
					{
						if (p.MeasureFlag.Equals("Z") || p.MeasureFlag.Equals("S"))
						{
							p.SellingPrice = p.ShopSalesPrice = p.SalesPrice = p.RetailPrice = p.OrgSalesPrice;
						}
						else
						{
							if (p.SingleDiscPrice == 0)
								p.OrgSalesPrice = p.ShopSalesPrice = p.SellingPrice = p.SalesPrice = p.RetailPrice = p.WholePrice1 == null ? default(decimal) : p.WholePrice1.Value;
						}
					}
					else
					{
						if (p.SingleDiscPrice == 0)
							p.OrgSalesPrice = p.ShopSalesPrice = p.SellingPrice = p.SalesPrice = p.RetailPrice = p.WholePrice1 == null ? default(decimal) : p.WholePrice1.Value;
					}
				}

				// The outer test includes the 2-rate type but the inner one does not, so a 2-rate
				// line has its promotion cleared without NoVNDisType being overwritten.
				if (disType == BaseNoVNDisType.按定义的2扣率销售 || disType == BaseNoVNDisType.按定义的3扣率销售 || disType == BaseNoVNDisType.按定义的4扣率销售
					|| (disType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay))
				{
					ClearSalesByProm(p, 0, null);
					if (disType == BaseNoVNDisType.按定义的3扣率销售 || disType == BaseNoVNDisType.按定义的4扣率销售
						|| (disType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay))
					{
						p.NoVNDisType = disType;
					}
				}
				// With lowest-price handling, only lines without a single discount price lose
				// their promotion.
				if (disType == BaseNoVNDisType.按低一划价处理 && p.SingleDiscPrice == 0)
				{
					ClearSalesByProm(p, 0, null);
				}
				// The 无折扣 type clears promotion unless the line has a single discount price or
				// uses amount-quantity. The type is recorded on the line only when a customer is
				// present.
				if (disType == BaseNoVNDisType.无折扣)
				{
					if (p.SingleDiscPrice == 0 && p.IsUseAmtQty == false)
					{
						ClearSalesByProm(p);
					}
					if (objCust != null)
					{
						p.NoVNDisType = BaseNoVNDisType.无折扣;
					}
				}
			}
		}

		/// <summary>
		/// 获取会员价格
		/// </summary>
		/// <param name="p"></param>
		/// <param name="cust"></param>
		/// <returns></returns>
		public static decimal GetVipPrice(ItemMaster p, CustMaster cust)
		{
			// The customer's discount rate is a percentage, so results are divided by this.
			int divisor = 100; //除数
			decimal listPrice = 0;
			// Without a customer the method returns 0, not the retail price.
			if (cust != null)
			{
				decimal? dValue;
				// In retail status, discountType picks the price field. Type "2" applies the rate
				// to the retail price, for example 50.00 × 90 / 100 = 45.00. An unknown type
				// leaves 0.
				if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售状态)
				{
					if (cust.discountType == "0")
					{
						listPrice = p.RetailPrice;
					}
					if (cust.discountType == "1")
					{
						listPrice = p.VipPrice1;
					}
					if (cust.discountType == "2")
					{
						dValue = p.RetailPrice * cust.discountRate;
						listPrice = DrasaRia.Common.ConvertData.GetDecimalValue(dValue / divisor);
					}
					if (cust.discountType == "3")
					{
						listPrice = p.VipPrice2;
					}
					if (cust.discountType == "4")
					{
						listPrice = p.VipPrice3;
					}
					if (cust.discountType == "5")
					{
						listPrice = p.VipPrice4;
					}
					if (cust.discountType == "6")
					{
						listPrice = p.VipPrice5;
					}
					// No-fixed-discount selling without ADPay overrides any member price with the
					// plain retail price.
					if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay)
					{
						listPrice = p.RetailPrice;
					}
				}
				else
				{
					// In any other status, wholePriceType picks a wholesale price. A null
					// WholePrice2 to WholePrice5 yields 0.
					if (cust.wholePriceType == "1")
					{
						listPrice = p.WholePrice1;
					}
					if (cust.wholePriceType == "2")
					{
						dValue = p.WholePrice2;
						listPrice = dValue == null ? default(decimal) : dValue.Value;
					}
					if (cust.wholePriceType == "3")
					{
						dValue = p.WholePrice3;
						listPrice = dValue == null ? default(decimal) : dValue.Value;
					}
					if (cust.wholePriceType == "4")
					{
						dValue = p.WholePrice4;
						listPrice = dValue == null ? default(decimal) : dValue.Value;
					}
					if (cust.wholePriceType == "5")
					{
						dValue = p.WholePrice5;
						listPrice = dValue == null ? default(decimal) : dValue.Value;
					}
				}
			}
			return listPrice;
		}

		/// <summary>
		/// 扫码(扫会员码)查询该会员的单品价格(现只用在电子秤)
		/// </summary>
		/// <param name="p"></param>
		/// <param name="obj"></param>
		/// <param name="objCust"></param>
		/// <param name="nValue"></param>
		/// <param name="isRate"></param>
		/// <returns></returns>
		public static decimal GetVipPriceByBarCode(ItemMaster p, SalesDetailMaster obj, CustMaster objCust, decimal nValue, out bool isRate)
		{
			// Prices come from the item p when given, otherwise from the sale line obj. When there
			// is no customer or no type matches, the incoming nValue is returned unchanged.
			int divisor = 100; //除数
			isRate = false;
			if (objCust != null)
			{
				decimal? dValue;
				if (DrasaRia.SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.零售状态)
				{
					if (objCust.discountType == "0")
					{
						nValue = p != null ? p.RetailPrice : obj.RetailPrice;
					}
					if (objCust.discountType == "1")
					{
						// When the type-1 price is not positive, the retail price is stored on
						// obj.VIPPrice. The nonpositive value is still what this call returns.
						nValue = p != null ? p.VipPrice1 : obj.VIPPrice;
						if (nValue <= 0 && obj != null)
						{
							obj.VIPPrice = p != null ? p.RetailPrice : obj.RetailPrice;
						}
					}
					if (objCust.discountType == "2")
					{
						// Type 2 scales the incoming nValue rather than a stored price, and isRate
						// tells the caller that a rate was applied.
						isRate = true;
						dValue = nValue * objCust.discountRate;
						nValue = DrasaRia.Common.ConvertData.GetDecimalValue(dValue / divisor);
					}
					if (objCust.discountType == "3")
					{
						nValue = p != null ? p.VipPrice2 : (obj.VIPPrice2.HasValue ? obj.VIPPrice2.Value : default(decimal));
					}
					if (objCust.discountType == "4")
					{
						nValue = p != null ? p.VipPrice3 : (obj.VIPPrice3.HasValue ? obj.VIPPrice3.Value : default(decimal));
					}
					if (objCust.discountType == "5")
					{
						nValue = p != null ? p.VipPrice4 : (obj.VIPPrice4.HasValue ? obj.VIPPrice4.Value : default(decimal));
					}
					if (objCust.discountType == "6")
					{
						nValue = p != null ? p.VipPrice5 : (obj.VIPPrice5.HasValue ? obj.VIPPrice5.Value : default(decimal));
					}
					// Same retail-price override as in GetVipPrice.
					if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay)
					{
						nValue = p != null ? p.RetailPrice : obj.RetailPrice;
					}
				}
				else
				{
					// Wholesale branch: the same fallback from p to obj, with null turning into 0.
					if (objCust.wholePriceType == "1")
					{
						nValue = p != null ? p.WholePrice1 : (obj.WholePrice1.HasValue ? obj.WholePrice1.Value : default(decimal));
					}
					if (objCust.wholePriceType == "2")
					{
						dValue = p != null ? p.WholePrice2 : obj.WholePrice2;
						nValue = dValue == null ? default(decimal) : dValue.Value;
					}
					if (objCust.wholePriceType == "3")
					{
						dValue = p != null ? p.WholePrice3 : obj.WholePrice3;
						nValue = dValue == null ? default(decimal) : dValue.Value;
					}
					if (objCust.wholePriceType == "4")
					{
						dValue = p != null ? p.WholePrice4 : obj.WholePrice4;
						nValue = dValue == null ? default(decimal) : dValue.Value;
					}
					if (objCust.wholePriceType == "5")
					{
						dValue = p != null ? p.WholePrice5 : obj.WholePrice5;
						nValue = dValue == null ? default(decimal) : dValue.Value;
					}
				}
			}
			return nValue;
		}

		/// <summary>
		/// 面值价调整
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="objCust"></param>
		/// <param name="nValue"></param>
		public static void ReSetVipPrice(SalesDetailMaster obj, CustMaster objCust, decimal nValue)
		{
			// Writes a face value back into the sale-line field that matches the customer's
			// discountType.
			int divisor = 100; //除数
			if (objCust != null)
			{
				if (objCust.discountType == "0")
				{
					obj.RetailPrice = nValue;
				}
				if (objCust.discountType == "1")
				{
					obj.VIPPrice = nValue;
				}
				if (objCust.discountType == "2")
				{
					// Type 2 stores the rate-adjusted value in VIPPrice2, the same field type 3
					// writes unscaled; for example, 40 at rate 75 stores 30.
					obj.VIPPrice2 = DrasaRia.Common.ConvertData.GetDecimalValue((nValue * objCust.discountRate) / divisor);
				}
				if (objCust.discountType == "3")
				{
					obj.VIPPrice2 = nValue;
				}
				if (objCust.discountType == "4")
				{
					obj.VIPPrice3 = nValue;
				}
				if (objCust.discountType == "5")
				{
					obj.VIPPrice4 = nValue;
				}
				if (objCust.discountType == "6")
				{
					obj.VIPPrice5 = nValue;
				}
			}
			else
			{
				// Without a customer every price field except VIPPrice2 receives the value.
				obj.RetailPrice = nValue;
				obj.VIPPrice = nValue;
				obj.VIPPrice3 = nValue;
				obj.VIPPrice4 = nValue;
				obj.VIPPrice5 = nValue;
			}
		}

		/// <summary>
		/// 设置电子秤会员折扣后的价格(会员输码赋会员价和会员条码)
		/// </summary>
		/// <param name="objCust"></param>
		/// <param name="nValue"></param>
		/// <param name="isRate"></param>
		/// <returns></returns>
		public static decimal GetElecBarSpecialPrice(CustMaster objCust, decimal nValue, out bool isRate)
		{
			int divisor = 100; //除数
			isRate = false;
			// Only customers whose discount type is Two (retail price rate) get a rate. Everyone else gets the value
			// unchanged and isRate false.
			if (objCust != null && objCust.DisCountType == DrasaRia.CustManage.Entity.DisTypeEnum.Two)
			{
				isRate = true;
				decimal? dValue = nValue * objCust.discountRate;
				// For example, 30.00 at rate 85 becomes 25.50, and isRate is true.
				nValue = DrasaRia.Common.ConvertData.GetDecimalValue(dValue / divisor);
			}
			return nValue;
		}

		/// <summary>
		/// 获取会员扫码销售的最后售价
		/// </summary>
		/// <param name="itemCode">单品编号</param>
		/// <param name="custId">会员id</param>
		/// <param name="dPrice">默认价格</param>
		/// <param name="result"></param>
		/// <returns></returns>
		public static decimal GetCustLastPrice(string itemCode, string custId, decimal dPrice, out bool result)
		{
			// result is set false here and this method never changes it.
			result = false;
			// QueryPriceFlag is passed through to the sales lookup unchanged.
			bool isFlag = SysConfig.GetInstance().SysINIData.QueryPriceFlag;
			//会员扫码销售(会员编号不为空)
			List<DictionaryEntry> lstPrice = SalesHBLL.GetInstance().GetCustPriceByLastDate(itemCode, custId, DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreVersionType, isFlag);
			// The first entry's value is parsed to 2 decimal places. With no history, the given
			// default price comes back.
			if (lstPrice != null && lstPrice.Count > 0)
			{
				dPrice = DataParse.GetDecimalByDigit(string.Concat(lstPrice[0].Value), 2);
			}
			return dPrice;
		}

		/// <summary>
		/// 电子称存在及会员设置的发票价格刷新
		/// </summary>
		/// <param name="lstSales"></param>
		/// <param name="objCust"></param>
		/// <param name="sale"></param>
		public static void RefreshCustPrice(List<SalesDetailMaster> lstSales, CustMaster objCust, SalesDetailMaster sale = null)
		{
			// Stays null when lstSales is null or empty; only sale may then be priced.
			List<SalesDetailMaster> lstSalesByProm = null;
			if (lstSales != null && lstSales.Count > 0)
			{
				// Keeps lines that are neither free goods nor times-DK goods, plus promotion Hg or
				// Dz lines even when they are free.
				lstSalesByProm = lstSales.FindAll(p => !(p.FreeGoods || p.TimesDKGoods) || p.IsPromHg || p.IsPromDz);
			}

			// && binds tighter than ||, so a single sale alone is enough to continue.
			if (lstSalesByProm != null && lstSalesByProm.Count > 0 || sale != null)
			{
				// disType matches at most one of the branches below.
				BaseNoVNDisType disType = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType;
				// Original-price selling keeps only lines that enjoy the VIP price, and a
				// non-eligible sale is dropped to null before pricing.
				if (disType == BaseNoVNDisType.按商品原价销售)//零折扣
				{
					if (lstSalesByProm != null && lstSalesByProm.Count > 0)
					{
						lstSalesByProm = lstSalesByProm.FindAll(p => p.EnjoyVIPPrice == true);
					}
					if (sale != null)
					{
						if (sale.EnjoyVIPPrice == false)
						{
							sale = null;
						}
					}
					CustPriceByZero(lstSalesByProm, objCust, sale);
				}
				if (disType == BaseNoVNDisType.按定义的1扣率销售)//一折扣
				{
					if (lstSalesByProm != null && lstSalesByProm.Count > 0)
					{
						lstSalesByProm = lstSalesByProm.FindAll(p => p.EnjoyVIPPrice == true);
					}
					if (sale != null)
					{
						if (sale.EnjoyVIPPrice == false)
						{
							sale = null;
						}
					}
					CustPriceByOne(lstSalesByProm, objCust, sale);
				}
				// The 2-, 3- and 4-rate types pass every filtered line and sale without the
				// EnjoyVIPPrice filter.
				if (disType == BaseNoVNDisType.按定义的2扣率销售 || disType == BaseNoVNDisType.按定义的3扣率销售 || disType == BaseNoVNDisType.按定义的4扣率销售)//二折扣
				{
					CustPriceByTwo(lstSalesByProm, objCust, sale);
				}
				// Lowest-price and no-discount types share one routine after the same
				// EnjoyVIPPrice filtering.
				if (disType == BaseNoVNDisType.按低一划价处理 || disType == BaseNoVNDisType.无折扣)//无折扣(四折扣)
				{
					if (lstSalesByProm != null && lstSalesByProm.Count > 0)
					{
						lstSalesByProm = lstSalesByProm.FindAll(p => p.EnjoyVIPPrice == true);
					}
					if (sale != null)
					{
						if (sale.EnjoyVIPPrice == false)
						{
							sale = null;
						}
					}
					CustPriceByThreeOrFour(lstSalesByProm, objCust, sale);
				}

				//ADPAY无固定折扣销售
				if (disType == BaseNoVNDisType.无固定折扣销售)
				{
					// No-fixed-discount selling filters like original-price selling and reuses
					// CustPriceByZero.
					if (lstSalesByProm != null && lstSalesByProm.Count > 0)
					{
						lstSalesByProm = lstSalesByProm.FindAll(p => p.EnjoyVIPPrice == true);
					}
					if (sale != null)
					{
						if (sale.EnjoyVIPPrice == false)
						{
							sale = null;
						}
					}
					CustPriceByZero(lstSalesByProm, objCust, sale);
				}

			}
		}

		/// <summary>
		/// 批发会员价格刷新
		/// </summary>
		/// <param name="objCust"></param>
		/// <param name="p"></param>
		private static void WholeCustPrice(CustMaster objCust, SalesDetailMaster p)
		{
			// Applies to non-scale lines, and to scale lines only when scale discounts are
			// allowed.
			if ((p.ElecBar && DrasaRia.SysConfig.ElecIsDiscount) || p.ElecBar == false)
			{
				// The one wholesale price fills every retail, sales and wholesale field, and its
				// text is copied to SingleDiscByName.
				decimal dValue = GetWholePrice(objCust, p);
				p.RetailPrice = dValue;
				p.OrgRetailPrice = dValue;
				//会员价格
				p.OrgSalesPrice = dValue;
				p.ShopSalesPrice = dValue;
				p.SalesPrice = dValue;
				p.SellingPrice = dValue;
				//批发会员价
				p.WholePrice1 = dValue;
				p.SingleDiscByName = dValue.ToString();
				return;
			}
		}

		/// <summary>
		/// 按上次售价销售
		/// </summary>
		/// <param name="objCust"></param>
		/// <param name="p"></param>
		private static void GetLastVipPrice(CustMaster objCust, SalesDetailMaster p)
		{
			// The retail price is both the default passed in and the value used to detect a
			// change.
			decimal dValue = p.RetailPrice;
			decimal dRestore = dValue;
			//会员扫码销售(会员编号不为空)
			bool result;
			dValue = GetCustLastPrice(p.ItemCode, objCust.id, dValue, out result);
			// Repricing happens only when a recorded last price differs from the retail price.
			if (dRestore != dValue)
			{
				//会员扫码销售，锁定单价
				bool isSpecialLimit = p.SpecialLimit;
				ClearSalesByProm(p, 0, objCust);
				p.SpecialLimit = isSpecialLimit;
				SetVipPrice(p, dValue, objCust);
				// The business log records both the last price used and the price it replaced.
				Log.SaveLogByBusiness(string.Format("店铺开启会员采用上次售价{0}销售,原销售价{1}！请注意核对后结账！", dValue, dRestore));
			}
		}

		/// <summary>
		/// 会员普通采用会员类型折扣情况
		/// </summary>
		/// <param name="objCust"></param>
		/// <param name="p"></param>
		private static void CustDiscountType(CustMaster objCust, SalesDetailMaster p)
		{
			bool isSpecialLimit = p.SpecialLimit;
			// In points-buy mode the promotion is cleared and no member price is applied.
			if (DrasaRia.SysConfig.GetInstance().IsOpenJfdx)
			{
				//会员买积分
				ClearSalesByProm(p);
				p.SpecialLimit = isSpecialLimit;
				return;
			}
			//特殊处理电子秤比如会员为8折但商品确不用折扣(20150325)
			if ((p.ElecBar && DrasaRia.SysConfig.ElecIsDiscount) || p.ElecBar == false)
			{
				ClearSalesByProm(p, 0, objCust);
				p.SpecialLimit = isSpecialLimit;
				// This is the three-argument GetVipPrice, not the ItemMaster overload above.
				decimal dValue = GetVipPrice(objCust, p, null);
				//会员生日折扣
				decimal birthDisc = SysConfig.GetInstance().G_CustPointConfig.CustBirthDisc;
				DateTime birthday;
				// On the member's birthday, matched by month and day, a birthday rate strictly
				// between 0 and 100 replaces the member price with a rate on retail; for example,
				// retail 40 at 90 gives 36.
				if (string.IsNullOrEmpty(objCust.birthDay) == false && DateTime.TryParse(objCust.birthDay, out birthday) && birthday.ToString("MM-dd") == DrasaRia.Common.Utils.CurrentDayToString && birthDisc > 0 && birthDisc < 100)
				{
					dValue = DrasaRia.Common.ConvertData.GetDecimalValue(p.RetailPrice * birthDisc / 100);
				}
				SetVipPrice(p, dValue, objCust);
				return;
			}
			// Scale lines excluded from discounts are recalculated through AgainCalcBarPrice only
			// when IsElecCustPrice is set; otherwise they keep their current price.
			if (p.ElecBar && DrasaRia.SysConfig.ElecIsDiscount == false && IsElecCustPrice)
			{
				ClearSalesByProm(p, 0, objCust);
				p.SpecialLimit = isSpecialLimit;
				AgainCalcBarPrice(objCust, p);
			}
		}

		/// <summary>
		/// 零售会员采用会员类型折扣情况
		/// </summary>
		/// <param name="objCust"></param>
		/// <param name="p"></param>
		private static void RetailDiscountType(CustMaster objCust, SalesDetailMaster p)
		{
			bool isSpecialLimit = p.SpecialLimit;
			// Points-buy mode is handled the same way as in CustDiscountType.
			if (DrasaRia.SysConfig.GetInstance().IsOpenJfdx)
			{
				//会员买积分
				ClearSalesByProm(p);
				p.SpecialLimit = isSpecialLimit;
				return;
			}
			//特殊处理电子秤比如会员为8折但商品确不用折扣(20150325)
			if ((p.ElecBar && DrasaRia.SysConfig.ElecIsDiscount) || p.ElecBar == false)
			{
				//会员扫码销售(会员编号不为空)
				ClearSalesByProm(p, 0, objCust);
				p.SpecialLimit = isSpecialLimit;
				// The member price is retail × rate / 100; for example, 25.00 at 88 gives 22.00.
				decimal? rateValue = p.RetailPrice * objCust.discountRate / 100;
				decimal dValue = DrasaRia.Common.ConvertData.GetDecimalValue(rateValue);
				// No-fixed-discount selling without ADPay keeps the retail price, except on
				// limited items.
				if (DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.NoVNDisType == BaseNoVNDisType.无固定折扣销售 && !DrasaRia.Common.CommonParam.GetInstance().IsADPay && p.IsLimitItem == false)
				{
					dValue = p.RetailPrice;
				}
                //会员生日折扣
                decimal birthDisc = SysConfig.GetInstance().G_CustPointConfig.CustBirthDisc;
                DateTime birthday;
                // The birthday rate only replaces the member price when it is lower than the
                // member's own rate and above 0. Unlike CustDiscountType, it is not checked against 100.
                if (string.IsNullOrEmpty(objCust.birthDay) == false && DateTime.TryParse(objCust.birthDay, out birthday) && birthday.ToString("MM-dd") == DrasaRia.Common.Utils.CurrentDayToString
					&& birthDisc > 0 && birthDisc < objCust.discountRate)
                {
                    dValue = DrasaRia.Common.ConvertData.GetDecimalValue(p.RetailPrice * birthDisc / 100);
                }
                // The last-price lookup runs after the birthday check, so a recorded last price
                // overrides both. It is skipped for normal-marked-price lines, and with no history
                // dValue is kept.
                if (GetInstance().IsLastVipPrice && p.NormalMarkPrice == false)
				{
					bool result;
					dValue = GetCustLastPrice(p.ItemCode, objCust.id, dValue, out result);
				}
				SetVipPrice(p, dValue, objCust);
				return;
			}
			// Same scale-line recalculation as in CustDiscountType.
			if (p.ElecBar && DrasaRia.SysConfig.ElecIsDiscount == false && IsElecCustPrice)
			{
				ClearSalesByProm(p, 0, objCust);
				p.SpecialLimit = isSpecialLimit;
				AgainCalcBarPrice(objCust, p);
			}
		}
	}
}
