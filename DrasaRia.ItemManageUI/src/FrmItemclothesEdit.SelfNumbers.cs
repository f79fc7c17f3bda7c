/*
 * Works out the next self number for a clothing item and handles several edit-form controls. A
 * self number is either a fixed prefix from SysConfig ("self") or the first two characters of the
 * selected category's code ("cate"), followed by zero-padded digits. The next number continues
 * from the largest stored number and from any number already given to a row in listColorSize, so
 * one form session hands out distinct numbers. The file also mirrors two checkboxes into the INI
 * file and SysConfig, copies the quantity box into every SKU grid row, and logs retail and
 * purchase price changes when an existing item is saved.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
	public partial class FrmItemclothesEdit : BaseForm
	{
		/// <summary>
		/// Returns an empty string for any prefix type other than "self" or "cate", or when no
		/// category code is found.
		/// </summary>
		private string GetLocalSelfNumNoWeight()
		{
			string sLengthLen = SysConfig.GetInstance().G_SelfNumConfig.SelfNumLength;
			string sStep = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStep;
			string sStartNum = SysConfig.GetInstance().G_SelfNumConfig.SelfNumStartNum;
			string sType = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefix;
			string sText = SysConfig.GetInstance().G_SelfNumConfig.SelfNumPrefixVal;
			string selfNum = "";
			string pLocalMaxSelfNum = "";
			if (sType == "self")
			{
				int totalLen = DataParse.GetInt(sLengthLen);
				int length = sText.Length;
				// Digits left after the prefix, e.g. length 6 with prefix "AB" gives 4.
				int digitLen = totalLen - length;
				pLocalMaxSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, sLengthLen, sText);
				// A number already given to a colour/size row counts as stored, so the next row gets
				// the next number.
				listColorSize.ForEach(p => { if (p.SelfNum != null && p.SelfNum.Length == totalLen && p.SelfNum.StartsWith(sText) && string.CompareOrdinal(p.SelfNum, pLocalMaxSelfNum) > 0) pLocalMaxSelfNum = p.SelfNum; });
				// String.CompareOrdinal ranks null below any string, so a row number replaces a
				// null stored maximum before this check.
				if (pLocalMaxSelfNum == "" || pLocalMaxSelfNum == null)
				{
					selfNum = sStartNum;
					// With nothing stored, start "1" and 4 digits give "0001", returned as
					// "AB0001".
					selfNum = selfNum.PadLeft(digitLen, '0');
					selfNum = sText + selfNum;
					return selfNum;
				}
				long nextNum = 0L;
				// With no prefix the whole number is stepped, with no comparison against the start
				// number.
				if (sText == "")
				{
					nextNum = DataParse.GetInt64(pLocalMaxSelfNum) + DataParse.GetInt64(sStep);
					selfNum = nextNum.ToString().PadLeft(digitLen, '0');
					selfNum = sText + selfNum;
				}
				else if (DataParse.GetInt64(pLocalMaxSelfNum.Substring(sText.Length)) >= DataParse.GetInt64(sStartNum))
				{
					// E.g. stored "AB0012" with step 1: "0012" parses to 12, plus 1 is 13, padded
					// to "AB0013".
					nextNum = DataParse.GetInt64(pLocalMaxSelfNum.Substring(sText.Length)) + DataParse.GetInt64(sStep);
					selfNum = nextNum.ToString().PadLeft(digitLen, '0');
					selfNum = sText + selfNum;
				}
				else
				{
					// A stored number below the configured start restarts the sequence at the
					// start number.
					selfNum = sStartNum;
					selfNum = selfNum.PadLeft(digitLen, '0');
					selfNum = sText + selfNum;
				}
				return selfNum;
			}
			if (sType == "cate")
			{
				string cateId = Convert.ToString(cmbCategory.SelectedValue);
				string cateCode = "";
				if (!string.IsNullOrEmpty(cateId))
				{
					cateCode = CategoryBLL.getInstance().GetLocalCateCode(cateId);
					// Keeps the full category code, before it is cut to two characters.
					pSelfNumCateCode = cateCode;
				}
				if (cateCode.Length > 2)
				{
					// Only the first two characters of the category code become the prefix, so
					// categories sharing those characters share one sequence.
					cateCode = cateCode.Substring(0, 2);
				}
				if (string.IsNullOrEmpty(cateCode))
				{
					DrasaRiaMessageBox.ShowMsg("本地没有找到该分类!");
					return "";
				}
				pLocalMaxSelfNum = ItemCommealBLL.GetInstance().GetLocalByMaxSelfNum(base.StoreId, sLengthLen, cateCode);
				// Same row check as the "self" branch, so numbers given to rows this session are
				// not handed out again.
				listColorSize.ForEach(p => { if (p.SelfNum != null && p.SelfNum.Length == DataParse.GetInt(sLengthLen) && p.SelfNum.StartsWith(cateCode) && string.CompareOrdinal(p.SelfNum, pLocalMaxSelfNum) > 0) pLocalMaxSelfNum = p.SelfNum; });
				int totalLen = DataParse.GetInt(sLengthLen);
				int cateCodeLen = cateCode.Length;
				int digitLen = totalLen - cateCodeLen;
				if (pLocalMaxSelfNum == "" || pLocalMaxSelfNum == null)
				{
					selfNum = sStartNum;
					selfNum = selfNum.PadLeft(digitLen, '0');
					selfNum = cateCode + selfNum;
					return selfNum;
				}
				long nextNum = 0L;
				if (DataParse.GetInt64(pLocalMaxSelfNum.Substring(cateCode.Length)) >= DataParse.GetInt64(sStartNum))
				{
					nextNum = DataParse.GetInt64(pLocalMaxSelfNum.Substring(cateCode.Length));
					long startNum = DataParse.GetInt64(sStartNum);
					if (nextNum >= startNum)
					{
						nextNum += DataParse.GetInt64(sStep);
						selfNum = nextNum.ToString().PadLeft(digitLen, '0');
					}
					else
					{
						selfNum = startNum.ToString().PadLeft(digitLen, '0');
					}
					selfNum = cateCode + selfNum;
				}
				else
				{
					selfNum = sStartNum;
					selfNum = selfNum.PadLeft(digitLen, '0');
					selfNum = cateCode + selfNum;
				}
				return selfNum;
			}
			return selfNum;
		}

		private void chkFreeCode_Click(object sender, EventArgs e)
		{
			// Saved as "1"/"0", whereas the colour setting below is saved as the bool text
			// "True"/"False".
			string iValue = chkFreeCode.Checked.Equals(true) ? "1" : "0";
			INIFile.GetInstance().IniWriteValue("POS", INIType.FreeCode, iValue);
			SysConfig.GetInstance().SysINIData.FreeCode = iValue;
		}

		private void chbColor_Click(object sender, EventArgs e)
		{
			INIFile.GetInstance().IniWriteValue("POS", INIType.OpenColor, chbColor.Checked.ToString());
			SysConfig.GetInstance().SysINIData.OpenColor = chbColor.Checked;
		}

		/// <summary>
		/// Acts only when colour/size mode is on: an empty box sets 0, and invalid, negative or
		/// over 1,000,000 input shows a message and leaves the grid unchanged.
		/// </summary>
		private void txtQty_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string strA = "";
				strA = (chbIsColorSize.Checked.Equals(true) ? "Y" : "N");
				if (string.Compare(strA, "Y", true) == 0)
				{
					decimal d = 0.0m;
					string qtyText = txtQty.Text.Trim();
					if (string.IsNullOrEmpty(qtyText))
					{
						d = 0m;
					}
					else if (!string.IsNullOrEmpty(qtyText))
					{
						decimal result = 0.00m;
						if ((!string.IsNullOrEmpty(qtyText) && !decimal.TryParse(qtyText, out result)) || result < 0m)
						{
							DrasaRiaMessageBox.ShowMsg("初始库存数量格式错误(检查是否为中文数字)");
							txtQty.Focus();
							return;
						}
						else if (DataParse.GetDecimal(qtyText) > 1000000m)
						{
							DrasaRiaMessageBox.ShowMsg("初始库存数量不允许大于100W");
							txtQty.Focus();
							return;
						}
						else
						{
							d = (string.IsNullOrEmpty(qtyText) ? 0m : DataParse.GetDecimal(qtyText));
						}
					}
					// Every SKU row gets the same initial stock.
					for (int i = 0; i < dgvItemSku.Rows.Count; i++)
					{
						dgvItemSku.Rows[i].Cells["InitStock"].Value = d;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes one change record: afterfileVale is stored as the new value and beforefileValue
		/// as the old one, stamped with the current staff and local time.
		/// </summary>
		public void ChangeItemLog(ItemMaster itemMaster, string afterfileVale, string beforefileValue, string type)
		{
			ItemChangelogMaster itemChangelogMaster = new ItemChangelogMaster();
			itemChangelogMaster.id = Utils.GuidToStringID();
			itemChangelogMaster.storeId = base.StoreId;
			itemChangelogMaster.itemCode = itemMaster.ItemCode;
			itemChangelogMaster.itemId = itemMaster.Id;
			itemChangelogMaster.changeType = type;
			itemChangelogMaster.beforeChange = beforefileValue;
			itemChangelogMaster.afterChange = afterfileVale;
			itemChangelogMaster.lastUpdateBy = base.StaffId;
			itemChangelogMaster.lastUpdateByName = base.StaffName;
			itemChangelogMaster.lastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			ItemChangeCommealBLL.GetInstance().Add(itemChangelogMaster);
		}

		/// <summary>
		/// Logs only when lstOldColorSize holds earlier rows, that is, when an existing item is
		/// edited and not created.
		/// </summary>
		public void Log(List<ItemMaster> itemList, List<ItemMaster> lstOldColorSize)
		{
			foreach (ItemMaster newItem in itemList)
			{
				// Matches an old row by ItemCode with a different RetailPrice, so unchanged prices
				// give no log entry.
				ItemMaster item = (lstOldColorSize != null && lstOldColorSize.Count > 0) ? lstOldColorSize.Find((ItemMaster p) => p.ItemCode == newItem.ItemCode && p.RetailPrice != newItem.RetailPrice) : null;
				if (item != null && item.ItemCode != null && !string.IsNullOrEmpty(item.ItemCode) && lstOldColorSize != null && lstOldColorSize.Count > 0)
				{
					ChangeItemLog(newItem, newItem.RetailPrice.ToString(), item.RetailPrice.ToString(), "ItemRetailPrice");
				}
			}
			decimal @decimal = DataParse.GetDecimal(txtPurchasePrice.Text.Trim());
			// The purchase price is compared with oldPurchasePrice and logged once, against
			// itemList[0], so itemList must not be empty here.
			if (oldPurchasePrice != @decimal && lstOldColorSize != null && lstOldColorSize.Count > 0)
			{
				ChangeItemLog(itemList[0], @decimal.ToString(), oldPurchasePrice.ToString(), "ItemPurchasePrice");
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
