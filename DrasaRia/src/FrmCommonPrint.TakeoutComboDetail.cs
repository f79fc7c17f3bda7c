/*
 * Flattens takeout order lines for printing, so each combo's child lines follow a single header
 * row built from that child's parent fields. Child names are shortened by dropping the parent
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia
{
	public partial class FrmCommonPrint : BaseForm
	{
		/// <summary>
		/// 组装套餐详情数据
		/// </summary>
		private List<WaimaiDetailMaster> AssembleTCDetail(List<WaimaiDetailMaster> lstWaiMaiDetail)
		{
			// Header rows and input rows are interleaved here in input order.
			List<WaimaiDetailMaster> list = new List<WaimaiDetailMaster>();
			try
			{
				if (lstWaiMaiDetail != null && lstWaiMaiDetail.Count > 0)
				{
					int i = 0;
					while (i < lstWaiMaiDetail.Count)
					{
						if (!string.IsNullOrEmpty(lstWaiMaiDetail[i].parentSpuName))
						{
							// A header is added only the first time a parent name appears, matched
							// against goodsName of any row already in the output.
							List<WaimaiDetailMaster> existingHeaders = list.Where((WaimaiDetailMaster p) => p.goodsName == lstWaiMaiDetail[i].parentSpuName).ToList();
							if (existingHeaders == null || existingHeaders.Count <= 0)
							{
								WaimaiDetailMaster waimaiDetailMaster = new WaimaiDetailMaster();
								waimaiDetailMaster.goodsName = lstWaiMaiDetail[i].parentSpuName;
								waimaiDetailMaster.qty = lstWaiMaiDetail[i].parentSpuQty;
								waimaiDetailMaster.total = DataParse.GetDecimal(lstWaiMaiDetail[i].parentSpuSalesAmt);
								waimaiDetailMaster.ItemType = "G";
								list.Add(waimaiDetailMaster);
							}
							string goodsName = lstWaiMaiDetail[i].goodsName;
							string childName = string.Empty;
							if (goodsName.Contains("-"))
							{
								// The name changes only if the text before the first dash equals
								// the parent name, and only the second segment is kept:
								// "Combo-Cola-L" under "Combo" becomes "Cola".
								string[] nameParts = goodsName.Split('-');
								if (nameParts != null && nameParts.Length != 0 && nameParts[0] == lstWaiMaiDetail[i].parentSpuName)
								{
									childName = nameParts[1];
									if (!string.IsNullOrEmpty(childName))
									{
										// This changes the caller's item in place.
										lstWaiMaiDetail[i].goodsName = childName;
									}
								}
							}
						}
						// Every input row is appended, whether or not it belongs to a combo.
						list.Add(lstWaiMaiDetail[i]);
						int num = i;
						i = num + 1;
					}
				}
			}
			catch
			{
			}
			// Any exception ends the loop early, and the rows built so far are returned.
			return list;
		}
	}
}
