/*
 * Backs the item label and tag printing form: it searches and pages items into dataGridView1,
 * collects the chosen ones into ListItem, and sends them to CommonPrintItem.doTagImportPrint.
 * LoadData is the one place that fills the grid and sets the PrintCount defaults. The search
 * button, the tree, the pager and the save-date cell all call LoadData, carrying the tree filter
 * in the shared Sercha and otype fields. The grid DataSource and the ItemList field hold the same
 * BindingCollection, so row indexes map straight onto items. Whether to print labels or tags
 * follows rdoLabel; printer setup and expiry-date checks run before anything is printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.BaseForm;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.Report;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using TextBoxWatermark;

namespace DrasaRia.SysManageUI
{
	public partial class FrmPrintItem : BaseForm
	{
		/// <summary>
		/// Queries one page of items and fills dataGridView1. It also sets each row's LineNo,
		/// PrintCount and promotion fields, then refreshes the select-all, stock and styling state.
		/// </summary>
		private void LoadData(string nameOrCode, string ItemParem, string otype)
		{
			string printDefaultOrder =
				SysConfig.GetInstance().SysINIData.PrintDefaultOrder;
			if (!string.IsNullOrEmpty(nameOrCode))
			{
				// The search text is escaped first, because it is later used in item queries.
				nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
			}

			List<ItemMaster> printItemList = ItemBLL.getInstance().GetPrintItemList(nameOrCode, string.Empty, string.Empty);
			// If the text matches exactly one item, the search switches to that item's code. The
			// paged query then targets that item.
			if (printItemList != null && printItemList.Count == 1)
			{
				nameOrCode = printItemList[0].ItemCode;
			}

			bool isMultiPackage = chkIsMultiPackage.Checked;

			var result =
				ItemBLL.getInstance().GetPrintItemResultMoudle(nameOrCode,
					ItemParem, otype, pagerControl1.PageSize,
					pagerControl1.PageIndex, printDefaultOrder, isMultiPackage, isColor);
			// This is the offset used for running line numbers. For PageIndex 3 and PageSize 20 it
			// gives 40, so the rows are numbered 41 through 60.
			var sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
			var nSeq = 1;
			List<ItemMaster> filterData =
				result.Data.FindAll(new Predicate<ItemMaster>(p => p.IsSys != 1));
			List<string> strIDList = new List<string>();
			// Cloud stock is fetched only when the store is the cloud version, the quantity box is
			// checked, at least one shown item has an Id, and the network is online.
			if (SysConfig.GetInstance().G_StoreInfo.yunVersionData && chkQty.Checked)
			{
				for (int i = 0; filterData != null && i < filterData.Count; i++)
				{
					ItemMaster itemMaster = filterData[i];

					if (itemMaster.Id != null)
					{
						strIDList.Add(itemMaster.Id.ToString());
					}
				}

				if (strIDList != null && strIDList.Count > 0 &&
				    SysConfig.IsNetworkOnline)
				{
					SelectYunStock(strIDList, filterData);
				}
			}


			var itemList = new BindingCollection<ItemMaster>(filterData);
			// nSeq is captured by the lambda and incremented once per item, so line numbers follow
			// the collection order.
			itemList.ToList()
				.ForEach(p => { p.LineNo = sPageNo + nSeq++; });

			#region 循环遍历数据，赋默认打印条码和打印小票的份数

			if (SysConfig.GetInstance().SysINIData.LabelNoClear == "1")
			{
				chkLabelNoClear.Checked = true;
			}
			else
			{
				chkLabelNoClear.Checked = false;
			}

			// When the stock-sets-print-count option is on, each row's PrintCount is the integer
			// part of its Qty. Qty 3.75 gives 3, Qty 5 gives 5, and zero or negative Qty gives 1.
			if (SysConfig.GetInstance().SysINIData.IsStockSetPrintNum == "1")
			{
				chkStockSetPrintNum.Checked = true;
				foreach (var item in itemList)
				{
					if (item.Qty <= decimal.Zero)
					{
						item.PrintCount = 1;
					}
					else
					{
						// The integer part is cut from the decimal's string form at the first '.',
						// rather than rounded.
						if (item.Qty.ToString().Contains('.'))
						{
							item.PrintCount = int.Parse(item.Qty.ToString()
								.Substring(0, item.Qty.ToString().IndexOf('.')));
						}
						else
						{
							item.PrintCount = int.Parse(item.Qty.ToString());
						}
					}
				}
			}
			else
			{
				chkStockSetPrintNum.Checked = false;
				itemList.ToList().ForEach(p => p.PrintCount = 1);
			}

			// Every row gets the same fixed caption in the UProductionDate column. Clicking that
			// cell in dataGridView1_CellClick saves the row's CustProductionDate.
			itemList.ToList().ForEach(p => p.UProductionDate = "保存");

			if (itemList != null && itemList.Count > 0)
			{
				//  查询促销商品
				DataTable dtMeasureTag =
					PromItemBLL.GetInstance()
						.GetPromItemByMeasureTagList(base.StoreId);
				// Each promotion row is matched to an item in the current page by ItemCode,
				// ignoring case. If several rows share a code, the last one's price and dates win.
				// Dates are stored as yyyy-MM-dd strings.
				for (int i = 0; dtMeasureTag != null && i < dtMeasureTag.Rows.Count; i++)
				{
					DataRow dataRow = dtMeasureTag.Rows[i];

					if (dataRow["ItemCode"] != DBNull.Value)
					{
						string strItemCode = dataRow["ItemCode"].ToString();
						var itemMaster =
							itemList.FirstOrDefault(p =>
								string.Compare(p.ItemCode, strItemCode, true) == 0);
						if (itemMaster != null)
						{
							if (dataRow["ItemValue"] != DBNull.Value)
							{
								string promDiscPrice =
									dataRow["ItemValue"].ToString();
								itemMaster.PromDiscPrice = promDiscPrice.GetDecimalValue();
							}

							if (dataRow["PromStartDate"] != DBNull.Value)
							{
								string promStartTime = dataRow["PromStartDate"].ToString();
								if (!string.IsNullOrEmpty(promStartTime))
								{
									itemMaster.PromStartDate = promStartTime.GetDateTime()
										.Value.ToString("yyyy-MM-dd");
								}

							}
							if (dataRow["PromEndDate"] != DBNull.Value)
							{
								string promEndTime = dataRow["PromEndDate"].ToString();
								if (!string.IsNullOrEmpty(promEndTime))
								{
									itemMaster.PromEndDate = promEndTime.GetDateTime()
										.Value.ToString("yyyy-MM-dd");
								}

							}
						}
					}
				}

			}

			dataGridView1.DataSource = itemList;

			// ItemList is kept so the save-date click can index the current page by row.
			ItemList = itemList;

			#endregion 循环遍历数据，赋默认打印条码和打印小票的份数

			pagerControl1.DrawControl(result.TTLCount);

			// With the auto-add box checked and a non-empty search that returned exactly one item,
			// that item goes straight into the selection list.
			if (result.Data.Count == 1 && !string.IsNullOrEmpty(txtSeach.Text.Trim())
			                           && chkself.Checked)
			{
				List<ItemMaster> addItems = new List<ItemMaster>();
				addItems.Add(result.Data[0]);
				Add(addItems, ListItem);
				SelectBind(addItems);
			}

			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.RowsDefaultCellStyle.BackColor =
				ColorTranslator.FromHtml("#fffcf5");
			this.dataGridView1.AlternatingRowsDefaultCellStyle.BackColor =
				ColorTranslator.FromHtml("#f1efeb");

			this.dataGridView1.AutoGenerateColumns = false;
			this.dgvSelectItem.EnableHeadersVisualStyles = false;
			this.dgvSelectItem.RowsDefaultCellStyle.BackColor =
				ColorTranslator.FromHtml("#fffcf5");
			this.dgvSelectItem.AlternatingRowsDefaultCellStyle.BackColor =
				ColorTranslator.FromHtml("#f1efeb");

			this.dgvSelectItem.AutoGenerateColumns = false;

            DisplayStock();
        }

        private void btnSearch_Click(object sender, EventArgs e)
		{
			// A new search always restarts at the first page. It keeps the tree filter held in
			// Sercha and otype.
			pagerControl1.PageIndex = 1;

			LoadData(txtSeach.Text.Trim(), Sercha, otype);
		}

		/// <summary>
		/// Fills the filter-type combo with three fixed entries. cmbOpenter_SelectedIndexChanged
		/// and treeView1_AfterSelect compare against the display text, not the Id.
		/// </summary>
		public void BindromotionType()
		{
			IList<type> typelist = new List<type>();
			type typeze = new type() { Id = "A", TypeName = "类别" };
			type type1 = new type() { Id = "B", TypeName = "品牌" };
			type type2 = new type() { Id = "C", TypeName = "供应商" };
			typelist.Add(typeze);
			typelist.Add(type1);
			typelist.Add(type2);
			this.cmbOpenter.DataSource = typelist;
			this.cmbOpenter.ValueMember = "Id";
			this.cmbOpenter.DisplayMember = "TypeName";
		}

		private void cmbOpenter_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.treeView1.Nodes.Clear();
			// Any text other than the brand or vendor entries falls back to the category tree.
			if (string.Compare(this.cmbOpenter.Text, "品牌", true) == 0)
			{
				this.BindBrand();
			}
			else if (string.Compare(this.cmbOpenter.Text, "供应商", true) == 0)
			{
				this.BindVendor();
			}
			else
			{
				BindCategory();
			}
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			pagerControl1.PageIndex = 1;
			// The root "所有类别" node clears the filter; any other node filters by its Name. Category
			// nodes use their Tag instead when one is set.
			string strKey = e.Node.Text == "所有类别" ? string.Empty
				: e.Node.Name;
			if (this.cmbOpenter.Text == "类别")
			{
				if (e.Node.Tag != null)
				{
					strKey = e.Node.Tag.ToString();
				}

				// otype is set only when the combo text is one of the three known types; otherwise
				// it keeps its earlier value.
				otype = this.cmbOpenter.Text;
			}
			else if (cmbOpenter.Text == "品牌")
			{
				if (e.Node.Tag != null)
				{
					strKey = e.Node.Name.ToString();
				}

				otype = this.cmbOpenter.Text;
			}
			else if (cmbOpenter.Text == "供应商")
			{
				if (e.Node.Tag != null)
				{
					strKey = e.Node.Name.ToString();
				}

				otype = this.cmbOpenter.Text;
			}

			this.Sercha = strKey;
			this.Choice = e.Node.Name.ToString();
			LoadData(txtSeach.Text.Trim(), Sercha, otype);
		}

		private void chkChoice_CheckedChanged(object sender, EventArgs e)
		{
			if (chkChoice.Checked)
			{
				for (int i = 0; i < this.dataGridView1.RowCount; i++)
				{
					dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = true;
				}
			}
			else
			{
				for (int i = 0; i < this.dataGridView1.RowCount; i++)
				{
					dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
				}
			}

			// After the check state changes, every checked row on the current page is passed to
			// Add and SelectBind. Unchecking therefore passes an empty list. Row i is read as
			// itemList[i], which relies on the grid rows matching the collection order.
			List<ItemMaster> addItems = new List<ItemMaster>();

			BindingCollection<ItemMaster> itemList =
				(BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
			for (int i = 0; i < this.dataGridView1.RowCount; i++)
			{
				if (Convert.ToBoolean(this.dataGridView1.Rows[i]
					.Cells["dgvCheckBox"].Value))
				{
					var itemMaster = itemList[i];
					if (itemMaster != null)
					{
						addItems.Add(itemMaster);
					}
				}
			}

			Add(addItems, ListItem);
			SelectBind(addItems);
		}

		/// <summary>
		/// A click on the Print column prints that single row at once, bypassing ListItem. A click
		/// on the UProductionDate column saves that row's production date and then re-runs the
		/// search.
		/// </summary>
		private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			bool print = rdoLabel.Checked;
			if (e.RowIndex != -1)
			{
				//打印标签
				if (string.Compare(dataGridView1.Columns[e.ColumnIndex].DataPropertyName,
					    "Print", true) == 0)
				{
					// Printing is blocked when tag printing is off, or when the printer for the
					// chosen mode is empty. Label mode needs TagPrinter; the other mode needs
					// LablePrinter. The parameter form then opens, full-screen or maximized
					// depending on UIShowWinTask.
					if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0 ||
					    ((string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData
						      .LablePrinter) && !print) ||
					     (string.IsNullOrEmpty(SysConfig.GetInstance()
						      .SysINIData.TagPrinter) & print)))
					{
						DrasaRiaMessageBox.ShowMsg("请在参数设置中，启用标签打印并选择标签打印机.");
						var fm = new FrmParamUI(new int[] { 1 });
						if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
						{
							fm.StartPosition = FormStartPosition.Manual;
							fm.Location = new Point(0, 0);
							int w = Screen.PrimaryScreen.WorkingArea.Width;
							int h = Screen.PrimaryScreen.WorkingArea.Height;
							fm.Size = new Size(w, h);
						}
						else
						{
							fm.WindowState = FormWindowState.Maximized;
						}

						fm.ShowDialog();
						return;
					}

					var nRowNo = getInitRowNo();

					BindingCollection<ItemMaster> itemList =
						(BindingCollection<ItemMaster>)this.dataGridView1.DataSource;
					if (itemList != null && itemList.Count > 0)
					{
						List<ItemMaster> addItems =
							new List<ItemMaster> { itemList[e.RowIndex] };


						List<ItemMaster> addList = new List<ItemMaster>();

						// An item with PrintCount greater than 1 becomes one deep clone with
						// PrintCount 1, added PrintCount times. The print call thus receives one
						// entry per copy, and the grid item keeps its own count. Items with
						// PrintCount of zero or less are skipped.
						foreach (var item in addItems)
						{
							if (item.PrintCount == 1)
							{
								addList.Add(item);
							}
							else if (item.PrintCount > 1)
							{
								ItemMaster itemMaster =
									CommonClone.ObjClone<ItemMaster>.DeepClone(item);
								itemMaster.PrintCount = 1;
								for (int j = 0; j < item.PrintCount; j++)
								{
									addList.Add(itemMaster);
								}
							}
						}

						CommonPrintItem.doTagImportPrint(addList, print,
							chkKG.Checked, nRowNo);
					}
				}

				if (string.Compare(dataGridView1.Columns[e.ColumnIndex].DataPropertyName,
					    "UProductionDate", true) == 0)
				{
					SelectdItemMaster = ItemList[e.RowIndex];
					if (SelectdItemMaster != null)
					{
						SaveProductionDate(SelectdItemMaster.Id,
							SelectdItemMaster.CustProductionDate);

						// Re-running the search reloads the page, which resets every PrintCount
						// and the caption column.
						btnSearch.PerformClick();
					}
				}
			}
		}

		/// <summary>
		/// Writes the production date for one item id in a single-command transaction. A null or
		/// empty date is stored as an empty string. The result is shown in a message box rather
		/// than returned.
		/// </summary>
		private void SaveProductionDate(string id, string productdate)
		{
			try
			{
				ResultModel<string> resultmodel = new ResultModel<string>();
				string strItemId = id;
				string strCustProductionDate =
					(string.IsNullOrEmpty(productdate) ? "" : productdate);
				List<DBSQLCommand> dbSqlCommandList = new List<DBSQLCommand>();


				dbSqlCommandList.Add(ItemDAL.UpdateProductDate(strItemId,
					strCustProductionDate));
				resultmodel.IsSuccess =
					SQLHelper.GetInstance().GetSQLHelper()
						.ExecuteSqlTran(dbSqlCommandList);

				if (resultmodel.IsSuccess)
				{
					DrasaRiaMessageBox.ShowMsg("保存成功.");
					return;
				}

				DrasaRiaMessageBox.ShowMsg(resultmodel.ErrorMessage);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 增加打印商品标签事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tBtnImport_Click(object sender, EventArgs e)
		{
			// Prints everything in ListItem. The steps run in order: printer check,
			// empty-selection check, optional expiry confirmation, print, optional reset. Any
			// exception is only logged, so the user sees no error dialog.
			bool IsPrintLabel = rdoLabel.Checked;
			try
			{
				if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0 ||
				    ((string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData
					      .LablePrinter) && !IsPrintLabel) ||
				     (string.IsNullOrEmpty(SysConfig.GetInstance()
					      .SysINIData.TagPrinter) & IsPrintLabel)))
				{
					DrasaRiaMessageBox.ShowMsg("请在参数设置中，启用标签打印并选择标签打印机.");
					var fm = new FrmParamUI(new int[] { 1 });
					if (SysConfig.GetInstance().G_uiConfig.UIShowWinTask)
					{
						fm.StartPosition = FormStartPosition.Manual;
						fm.Location = new Point(0, 0);
						int w = Screen.PrimaryScreen.WorkingArea.Width;
						int h = Screen.PrimaryScreen.WorkingArea.Height;
						fm.Size = new Size(w, h);
					}
					else
					{
						fm.WindowState = FormWindowState.Maximized;
					}

					fm.ShowDialog();
					return;
				}
				if (ListItem == null || ListItem.Count <= 0)
				{
					DrasaRiaMessageBox.ShowMsg("请选择需要打印的商品标签信息", this.Text);
					return;
				}

				#region 判断有效期

				bool exist = false;
				// The expiry check runs only in label mode and when TradeType is not "3". It looks
				// for a printed expiry date, production date or system time field, or a custom
				// DEFINE1 to DEFINE6 field whose content mentions one of those dates.
				if (rdoLabel.Checked && SysConfig.GetInstance().G_StoreInfo.TradeType != "3")
				{
					Dictionary<string, PrintTemplateMaster>
						dictLabelTemplate = PTemplateManager.GetInstance()
							.dictLabelTemplate;
					Dictionary<string, int> dictLabelMapSelfDefine =
						SysConfig.GetInstance().G_LabelConfig
							.DictLabelMapSelfDefine;
					TicketContent model = PrintTpl.GetInstance()
						.ConvertDB2Ticket(dictLabelTemplate["EXPIREDDATE"]);
					if (model != null && model.IsPrint == 1)
					{
						exist = true;
					}

					model = PrintTpl.GetInstance()
						.ConvertDB2Ticket(dictLabelTemplate["PRODUCTIONDATE"]);
					if (model != null && model.IsPrint == 1)
					{
						exist = true;
					}

					model = PrintTpl.GetInstance()
						.ConvertDB2Ticket(dictLabelTemplate["SysTime"]);
					if (model != null && model.IsPrint == 1)
					{
						exist = true;
					}

					for (int i = 1; i <= 6; i++)
					{
						string printTag = "DEFINE" + i;
						if (dictLabelTemplate.ContainsKey(printTag) &&
						    dictLabelTemplate[printTag].IsPrint == 1)
						{
							string labelMapValue = dictLabelTemplate[printTag].Content;
							if (labelMapValue.Contains("保质日期") ||
							    labelMapValue.Contains("生产日期"))
							{
								exist = true;
							}
						}
					}

					if (exist)
					{
						// Items with ValidityDays of zero are counted only to word the prompt. The
						// user can still continue with them, and any answer other than Yes cancels
						// the whole print.
						List<ItemMaster> addItems = ListItem.FindAll(item =>
							item.ValidityDays ==
							decimal.Zero);
						int tCount = 0;
						if (addItems != null && addItems.Count > 0)
						{
							tCount = addItems.Count;
						}

						string strMsg =
							"请检查打印标签保质期是否正常，以免造成标签错误,是否继续.";
						if (tCount > 0)
						{
							strMsg = string.Format(
								"有{0}个商品有效天数为0，请检查打印标签保质期是否正常，以免造成标签错误,是否继续.",
								tCount);
						}

						DialogResult res = DrasaRiaMessageBox.ShowConfirmMsg(strMsg,
							this.Text);
						if (res != DialogResult.Yes)
						{
							return;
						}
					}
				}

				#endregion 判断有效期

				Import(ListItem, IsPrintLabel, chkKG.Checked);

				// Unless LabelNoClear is "1", the selection is cleared after printing. The page's
				// PrintCount values are also reset to their LoadData defaults for items whose code
				// was printed.
				if (SysConfig.GetInstance().SysINIData.LabelNoClear != "1")
				{
					BindingCollection<ItemMaster> itemList =
						(BindingCollection<ItemMaster>)dataGridView1.DataSource;
					if (itemList != null && itemList.Count > 0 && ListItem != null &&
					    ListItem.Count > 0)
					{
						for (int i = 0; i < ListItem.Count; i++)
						{
							ItemMaster itemMaster = ListItem[i];
							for (int j = 0; j < itemList.Count; j++)
							{
								ItemMaster itemMasterj = itemList[j];
								if (SysConfig.GetInstance().SysINIData
									    .IsStockSetPrintNum == "1")
								{
									// A row is reset only when Qty as an integer is positive and
									// differs from the current PrintCount. Rows with zero Qty keep
									// whatever count the user entered.
									if (itemMaster.ItemCode ==
									    itemMasterj.ItemCode &&
									    itemMasterj.PrintCount !=
									    itemMasterj.Qty.GetInt() &&
									    itemMasterj.Qty.GetInt() > 0)
									{
										if (itemMasterj.Qty.ToString().Contains('.'))
										{
											itemMasterj.PrintCount = int.Parse(
												itemMasterj.Qty.ToString()
													.Substring(0,
														itemMasterj.Qty.ToString()
															.IndexOf('.')));
										}
										else
										{
											itemMasterj.PrintCount = int.Parse(
												itemMasterj.Qty.ToString());
										}
									}
								}
								else
								{
									itemMasterj.PrintCount = 1;
								}
							}
						}

						dataGridView1.Refresh();
					}

					ListItem.Clear();
					lblItemTotal.Text = "0";
					txtNuber.Text = string.Empty;
					dgvSelectItem.DataSource = ListItem;
					chkChoice.Checked = false;
					for (int i = 0; i < dataGridView1.RowCount; i++)
					{
						dataGridView1.Rows[i].Cells["dgvCheckBox"].Value = false;
					}
				}

				// The reminder is shown after printing only when a date field was found by the
				// expiry check.
				if (exist)
				{
					DrasaRiaMessageBox.ShowMsg("商品标签打印完，请检查打印标签保质期是否正常，以免造成错误.", this.Text,
						15);
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("标签打印错误：" + ex.Message);
			}
		}

		/// <summary>
		/// 导入数据
		/// </summary>
		public void Import(List<ItemMaster> ListItem, bool IsPrintLabel, bool chkKG)
		{
			// nRowNo is read on the UI thread before the waiting dialog starts. The callback then
			// expands PrintCount into one entry per copy, the same way dataGridView1_CellClick
			// does, and prints. The dialog is modal, so the caller continues only after printing
			// ends.
			var nRowNo = getInitRowNo();
			FrmWaiting fw = new FrmWaiting((sender, args) =>
			{
				List<ItemMaster> addList = new List<ItemMaster>();
				foreach (var item in ListItem)
				{
					if (item.PrintCount == 1)
					{
						addList.Add(item);
					}
					else if (item.PrintCount > 1)
					{
						ItemMaster itemMaster =
							CommonClone.ObjClone<ItemMaster>.DeepClone(item);
						itemMaster.PrintCount = 1;
						for (int j = 0; j < item.PrintCount; j++)
						{
							addList.Add(itemMaster);
						}
					}
				}

				CommonPrintItem.doTagImportPrint(addList, IsPrintLabel, chkKG, nRowNo);
			}, 200, "正在打印中......", false, true);

			fw.StartPosition = FormStartPosition.CenterScreen;
			fw.AllowEnabled = false;
			fw.ShowDialog(this);
		}

		private void FrmPrintItem_Shown(object sender, EventArgs e)
		{
			// The page-change handler is attached here, so pager events before the form is first
			// shown do not reload data.
			this.pagerControl1.OnPageChanged +=
				new EventHandler(pagerControl1_OnPageChanged);

			this.txtSeach.Focus();

			SetIsTagLablePrintState();
			SetTxtPrintCompany();
			SetTxtPrintCompanyShortcut();
			if (rdoLabel.Checked)
			{
				// The default template comes from the POS section of the INI file. Label mode
				// falls back to the text "40*30" and tag mode to "75*40".
				string labelDefaultTemplate =
					INIFile.GetInstance().IniReadValue("POS",
						INIType.LabelDefaultTemplate.ToString());
				if (labelDefaultTemplate == null ||
				    string.IsNullOrEmpty(labelDefaultTemplate))
				{
					this.cbBoxDefaultTemplate.Text = "40*30";
				}
				else
				{
					string strPrintTemplate = labelDefaultTemplate;
					switch (strPrintTemplate)
					{
						// The custom template entries are stored with a prefix. Only the part
						// after '-' is used as the combo's SelectedValue.
						case "L99-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
						case "L99_1-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
						case "L99_2-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
						case "L99_3-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
						case "L99_4-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
					}


					this.cbBoxDefaultTemplate.SelectedValue = labelDefaultTemplate;
				}
			}
			else
			{
				string labelDefaultTemplate =
					INIFile.GetInstance().IniReadValue("POS",
						INIType.TagDefaultTemplate.ToString());
				if (labelDefaultTemplate == null ||
				    string.IsNullOrEmpty(labelDefaultTemplate))
				{
					this.cbBoxDefaultTemplate.Text = "75*40";
				}
				else
				{
					string strPrintTemplate = labelDefaultTemplate;
					switch (strPrintTemplate)
					{
						case "T99-自定义":
							labelDefaultTemplate = strPrintTemplate.Split('-')[1];
							break;
					}

					this.cbBoxDefaultTemplate.SelectedValue = labelDefaultTemplate;
				}
			}

			// Whichever template the combo now holds, and the current mode, decide which template
			// InitSelectTemplate loads.
			string strTempType = cbBoxDefaultTemplate.SelectedValue.ToString();
			bool isLable = false;
			if (rdoLabel.Checked)
			{
				isLable = true;
			}
			else
			{
				isLable = false;
			}

			InitSelectTemplate(isLable, strTempType);
			var strVersion = string.Format("{0}-{1}", Utils.GetPOSVersion(),
				SysConfig.GetInstance().StoreVersionByName);
			lblVersion.Text = strVersion;


			#region 设置是否生鲜

			// The weight-price checkbox follows the KGPrice INI value, and SetColumn runs
			// afterwards so the grid columns match that state.
			if (SysConfig.GetInstance().SysINIData.KGPrice == "1")
			{
				chkKG.Checked = true;
			}
			else
			{
				chkKG.Checked = false;
			}

			SetColumn();

			#endregion 设置是否生鲜
		}

		private void pagerControl1_OnPageChanged(object sender, EventArgs e)
		{
			#region 条码列表分页

			// Turning off select-all here also fires chkChoice_CheckedChanged when it was checked.
			// That runs against the old page before LoadData replaces it.
			this.chkChoice.Checked = false;
			LoadData(this.txtSeach.Text, this.Sercha, this.otype);

			#endregion 条码列表分页
		}

		/// <summary>
		/// This is the row type for the filter-type combo. Id is its value member and TypeName its
		/// display member.
		/// </summary>
		public class type
		{
			public string Id { get; set; }
			public string TypeName { get; set; }
		}

		private void txtSeach_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.btnSearch.PerformClick();
			}
		}

		/// <summary>
		/// Asks WMI for the Win32_Printer with the given name. Backslashes and single quotes are
		/// escaped for the WQL string literal. The result is true only if a matching printer
		/// reports WorkOffline as "false", so a missing printer gives false.
		/// </summary>
		private bool getPrintStatus(String strPrintName)
		{
			bool blnStatus = false;

			StringBuilder buildStr = new StringBuilder();

			string strSafePrintName = (strPrintName ?? string.Empty)
				.Replace("\\", "\\\\").Replace("'", "\\'");

			using (System.Management.ManagementObjectSearcher query =
			       new System.Management.ManagementObjectSearcher(String.Format(
				       "SELECT * from Win32_Printer WHERE Name = '{0}'",
				       strSafePrintName)))
			{
				using (System.Management.ManagementObjectCollection coll = query.Get())
				{
					try
					{
						foreach (System.Management.ManagementObject printer in coll)
						{
							foreach (System.Management.PropertyData property in printer
								         .Properties)
							{
								if (string.Compare(property.Name, "WorkOffline", true) ==
								    0 && string.Compare(property.Value.ToString(),
									    "false", true) == 0)
								{
									blnStatus = true;
								}
							}
						}
					}
					catch (System.Management.ManagementException e)
					{
						TLog.Log.SaveLogByError("打印状态:" + e.Message);
					}
				}
			}

			return blnStatus;
		}

		#region 移动窗口

		//移动窗口
		private void panel5_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(this.Handle, 161, 2, 0);
		}

		#endregion 移动窗口

		//关闭
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
