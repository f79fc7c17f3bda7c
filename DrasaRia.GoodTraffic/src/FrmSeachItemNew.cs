/*
 * Lets the user search items and tick them into a selection list that the caller reads back,
 * working in one of two modes: "Trade" uses the TradeTrafficBLL calls and any other type uses the
 * GoodsTrafficBLL calls. The constructor fixes the mode and page size, and Load fetches the first
 * page. Shown then builds the category tree and attaches the pager handler. Searches, category
 * picks and page changes all set the page index and SelectcateId, then call DataBind on the result
 * of getTradeItem or getGoodsItme; that fetch also updates total for the pager. Ticked rows
 * collect in ReturnItemList across pages, and OK or a double-click closes the dialog with
 * DialogResult.OK.
 */
#pragma warning disable CC0091
#pragma warning disable CC0108
#pragma warning disable CC0057
namespace DrasaRia.GoodTraffic
{
#pragma warning disable CC0102
#pragma warning disable CC0101
#pragma warning disable CC0004
	using DrasaRia.Common;
	using DrasaRia.API;
	using DrasaRia.ItemManage.BLL;
	using DrasaRia.ItemManage.Entity;
	using DrasaRia.TControl;
	using DrasaRia.TData;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	
	#pragma warning restore CC0004
	
	#pragma warning restore CC0101
	
	#pragma warning restore CC0102
#pragma warning disable CC0022
	/// <summary>
	/// StoreId and GetColor are not declared here and come from the base class.
	/// </summary>
	public class FrmSeachItemNew : BaseForm
#pragma warning restore CC0022
	{
		/// <summary>
		/// Designer container; it holds itemMasterBindingSource and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region 属性
		/// <summary>
		/// Items chosen in this dialog, unique by ItemCode, read by the caller after OK.
		/// </summary>
		public List<ItemMaster> ReturnItemList { get; set; }

		/// <summary>
		/// Every handler compares this with "Trade" ignoring case; any other value, null included,
		/// selects goods mode.
		/// </summary>
		public string currType { get; set; }

		/// <summary>
		/// Record count from the last fetch, passed to the pager.
		/// </summary>
		public int total = 0;
		#endregion

		#region 公共变量

		/// <summary>
		/// Starts empty, so the first fetch in Load has no category filter; AfterSelect later puts
		/// a category Id here in goods mode and a CateCode in Trade mode.
		/// </summary>
		public string SelectcateId = string.Empty; //选中的类别Id

		/// <summary>
		/// Set only by SetDisplayCloumn, which runs only in goods mode, so it stays false in Trade
		/// mode.
		/// </summary>
		public bool IsShowStkQty;

		/// <summary>
		/// Set once in the constructor and read by getGoodsItme for each record to choose which
		/// unit name to show.
		/// </summary>
		public bool isopenPurStsUnit;//是否启用采购进销存单位

		//保存上一个点击的节点
		private TreeNode theLastNode = new TreeNode();
		#endregion
		#region 构造函数

		/// <summary>
		/// strSelect prefills the search box. strType "Trade" (case-insensitive) switches to the
		/// trade-circulation APIs; any other value uses the goods-traffic APIs.
		/// </summary>
		public FrmSeachItemNew(string strSelect, string strType)
		{
			// Must run first: every later line touches designer controls, and it also wires Load,
			// Shown, Paint and the grid and tree events.
			InitializeComponent();
			// Overrides the designer's 20 and must be set before Load runs the first fetch.
			pagerControl1.PageSize = 11;
			// Replaces the designer colour of the title bar with the one from the base class.
			pnlTitle.BackColor = GetColor();
			currType = strType;//采购
			txtCondition.Text = strSelect;
			// Created here so that tick events and double-clicks always have a list to work on,
			// even before any fetch.
			ReturnItemList = new List<ItemMaster>();
			dgvItem.BorderStyle = BorderStyle.Fixed3D;
			dgvItem.EnableHeadersVisualStyles = false;
			// These row colours override the designer's LightCyan alternating colour.
			dgvItem.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
			dgvItem.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
			// Overrides the designer's 35; DataBind sets the same value again before each bind.
			dgvItem.RowTemplate.Height = 40;
			// Any value other than "0" (case-insensitive), including null, turns the purchase unit
			// on.
			isopenPurStsUnit = string.Compare(SysConfig.GetInstance().openPurStsUnit, "0", true) == 0 ? false : true;
			// Trade items have no purchase price or item number, so these columns are hidden.
			if (string.Compare(currType, "Trade", true) == 0)
			{
				// Columns are looked up by their designer Name, so renaming a column in the
				// designer breaks these lookups.
				dgvItem.Columns["UpdatePriceBtn"].Visible = false;
				dgvItem.Columns["PurchasePrice"].Visible = false;
				dgvItem.Columns["SelfNum"].Visible = false;
			}
		}
		#endregion

		/// <summary>
		/// F1 on the form and Enter in the search box reach this handler through PerformClick.
		/// </summary>
		private void btnQuery_Click(object sender, EventArgs e)
		{
			// The fetch reads PageIndex when it runs, so the reset must come before it; otherwise
			// a new search would open at the page that was last shown.
			pagerControl1.PageIndex = 1;
			//选中商品
			if (string.Compare(currType, "Trade", true) == 0)
			{
				// Queries from the first page.
				DataBind(getTradeItem());
			}
			else
			{
				//选中商品
				DataBind(getGoodsItme());
			}
		}

		/// <summary>
		/// F2 reaches this handler through PerformClick.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal dialog with the current ReturnItemList.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Closes without setting DialogResult, so ShowDialog returns Cancel to the caller.
		/// </summary>
		private void pictureBox3_Click(object sender, EventArgs e)
		{
			// ReturnItemList is left as it is; the caller has to check the result before using it.
			Close();
		}

		/// <summary>
		/// Load has already bound the first page, so column visibility and the category tree are
		/// applied after it. The page-change handler is attached only here.
		/// </summary>
		private void FrmSeachItemNew_Shown(object sender, EventArgs e)
		{
			// Called in Shown rather than Load because a control cannot take focus until the form
			// is visible.
			txtCondition.Focus();

			// Skins the query and OK buttons to match the configured skin.
			InitForm();
			//绑定分类
			if (string.Compare(currType, "Trade", true) == 0)
			{
				// The Trade tree comes from a flat list, while goods mode flattens a nested one;
				// both end up in Bind.
				BindTradeCategory();
				// The store-stock notice applies only to goods mode.
				label1.Visible = false;
			}
			else
			{
				//设置显示列
				SetDisplayCloumn();

				//绑定分类
				BindGoodTrafficCate();
			}
			//初始化事件
			pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
		}

		#region 绑定商品分类
		/// <summary>
		/// Builds the same root-and-recursive tree as the other binders, but its data comes from
		/// CategoryBLL rather than the API classes, and its root text is different.
		/// </summary>
		public void BindCategory()
		{
			TreeNode parNode = new TreeNode();
			// The root Name "0" equals the PId of top-level categories, which is how Bind finds
			// the first level; the root gets no Tag.
			parNode.Name = "0";
			parNode.Text = "所有类别";
			tvCate.Nodes.Add(parNode);

			// A page size of 100000 fetches every category in one call.
			List<CategoryMaster> list = CategoryBLL.getInstance().GetResultMoudle(string.Empty, null, 100000, 1).Data;
			Bind(parNode, list, "0");
			tvCate.Nodes[0].Expand();
		}


		/// <summary>
		/// Turns the nested category response into a flat list, giving each entry the Id of the
		/// level above it as PId, then lets Bind rebuild the tree. Only four levels are read;
		/// anything nested deeper is dropped.
		/// </summary>
		public void BindGoodTrafficCate()
		{
			List<CategoryMaster> lstCategory = new List<CategoryMaster>();
			TreeNode parNode = new TreeNode();
			parNode.Name = "0";
			parNode.Text = "所有分类";
			tvCate.Nodes.Add(parNode);

			string spheadOfficeCode = string.Empty;
			// The head-office code is always passed empty.
			ReturnItemCateMaster userInfo = DrasaRia.API.GoodsTrafficBLL.goodItemCate(StoreId, spheadOfficeCode).Data;
			// The response counts only if code is "0" and data is not empty; otherwise lstCategory
			// stays empty and the tree shows just the root.
			if (userInfo != null && userInfo.code != null && string.Compare(userInfo.code, "0", true) == 0
				&& userInfo.data != null && userInfo.data.Count > 0)
			{
				foreach (DrasaRia.API.ItemCate childitem in userInfo.data)
				{

					CategoryMaster cateObj = new CategoryMaster()
					{
						Id = childitem.id,
						CateName = childitem.cateName,
						PId = childitem.pid,
						CateCode = childitem.cateCode
					};
					lstCategory.Add(cateObj);

					//二级分类
					if (childitem.children != null && childitem.children.Count > 0)
					{
						foreach (DrasaRia.API.children1 child in childitem.children)
						{
							// Nested levels take PId from the enclosing loop variable. For
							// example, a child "B" under top-level "A" gets PId "A", whatever pid
							// the child itself carries.
							CategoryMaster cate = new CategoryMaster()
							{
								Id = child.id,
								CateName = child.cateName,
								PId = childitem.id,
								CateCode = child.cateCode
							};
							lstCategory.Add(cate);

							//三级分类
							if (child.children != null && child.children.Count > 0)
							{
								foreach (DrasaRia.API.children1 threechild in child.children)
								{
									CategoryMaster threecate = new CategoryMaster()
									{
										Id = threechild.id,
										CateName = threechild.cateName,
										PId = child.id,
										CateCode = threechild.cateCode
									};
									lstCategory.Add(threecate);

									//四级分类
									if (threechild.children != null && threechild.children.Count > 0)
									{
										foreach (DrasaRia.API.children1 fourchild in threechild.children)
										{
											CategoryMaster fourcate = new CategoryMaster()
											{
												Id = fourchild.id,
												CateName = fourchild.cateName,
												PId = threechild.id,
												CateCode = fourchild.cateCode
											};
											lstCategory.Add(fourcate);
										}
									}
								}
							}
						}
					}
				}
			}

			// Top-level entries keep the pid from the response, so only those whose pid is "0"
			// appear under the root.
			Bind(parNode, lstCategory, "0");
			tvCate.Nodes[0].Expand();
		}

		/// <summary>
		/// Called once per node, and each call scans the whole list, so the work grows with the
		/// list size times the node count.
		/// </summary>
		private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
		{
			// Children are matched by PId against the parent's Id, starting from "0". Categories
			// whose parent chain never reaches "0" are not shown, and the recursion assumes no Id
			// is its own ancestor.
			var items = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
			if (items != null && items.Count() > 0)
			{
				foreach (var item in items)
				{
					TreeNode node = new TreeNode();
					//cateCode
					node.Name = item.CateCode;
					// For example, CateCode "01" and CateName "Food" give the label "[01]Food".
					node.Text = "[" + item.CateCode + "]" + item.CateName;
					// Tag holds the Id that goods mode filters by, and Name holds the CateCode
					// that Trade mode filters by.
					node.Tag = item.Id;
					parNode.Nodes.Add(node);
					// The recursion goes one level deeper for each category level, so its depth
					// equals the tree depth.
					Bind(node, list, item.Id);
				}
			}
		}
		#endregion

		#region 绑订交易流通商品分类
		/// <summary>
		/// The service returns a flat list with each pid already set, so no flattening is needed;
		/// the store's StoreSysCode is sent along with StoreId.
		/// </summary>
		public void BindTradeCategory()
		{
			List<CategoryMaster> lstCategory = new List<CategoryMaster>();
			TreeNode parNode = new TreeNode();
			parNode.Name = "0";
			parNode.Text = "所有分类";
			tvCate.Nodes.Add(parNode);

			// No nested children are read from this response.
			ReturnTradeTrafficCateMaster returnTrade = DrasaRia.API.TradeTrafficBLL.getCateTree(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode).Data;
			if (returnTrade != null && returnTrade.code != null && string.Compare(returnTrade.code, "0", true) == 0
				&& returnTrade.data != null && returnTrade.data.Count > 0)
			{
				foreach (TrafficCateData item in returnTrade.data)
				{
					CategoryMaster cateObj = new CategoryMaster()
					{
						Id = item.id,
						CateName = item.cateName,
						PId = item.pid,
						CateCode = item.cateCode
					};
					lstCategory.Add(cateObj);
				}
			}

			Bind(parNode, lstCategory, "0");
			tvCate.Nodes[0].Expand();
		}
		#endregion

		/// <summary>
		/// Runs before Shown, so the first page is fetched using the search text that the
		/// constructor filled in, before the tree exists.
		/// </summary>
		private void FrmSeachItemNew_Load(object sender, EventArgs e)
		{
			if (string.Compare(currType, "Trade", true) == 0)
			{
				DataBind(getTradeItem());
				// The watermark shows only when the box is empty, so a prefilled search hides it.
				TextBoxTool.SetWatermark(txtCondition, "条码/名称/拼音码或扫条码");
			}
			else
			{
				DataBind(getGoodsItme());
				// The goods hint also mentions the item number, matching the SelfNum column that
				// is visible only in goods mode.
				TextBoxTool.SetWatermark(txtCondition, "条码/名称/货号/拼音码或扫条码");
			}

		}

		//界面初始化
		private void InitForm()
		{
			// Skin 2 and Skin 3 each have their own image; any other skin value uses the default
			// image.
			string path = "";
			if (SysConfig.GetInstance().Skin == 2)
			{
				path = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/cizuan_button.png");
			}
			else if (SysConfig.GetInstance().Skin == 3)
			{
				path = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/main_button_blue.png");
			}
			else
			{
				path = DrasaRia.Common.Utils.GetFilePath(@"icon/SalesPic/button_default.png");
			}
			// The same file is loaded into a separate Image for each of the two buttons.
			if (!string.IsNullOrEmpty(path))
			{
				btnOK.FlatAppearance.BorderSize = 0;
				//设置ImageLayout
				btnOK.BackgroundImageLayout = ImageLayout.Stretch;
				btnOK.BackgroundImage = Image.FromFile(path);
				btnOK.BackColor = Color.Transparent;
				//设置ImageLayout
				btnQuery.BackgroundImageLayout = ImageLayout.Stretch;
				btnQuery.FlatAppearance.BorderSize = 0;
				//设置BackgroundImage
				btnQuery.BackgroundImage = Image.FromFile(path);
				//设置BackColor 
				btnQuery.BackColor = Color.Transparent;
			}
		}

		#region 商品
		/// <summary>
		/// Fetches one page for the current search text, category and page index, then maps each
		/// record to an ItemMaster. On a timeout, an error or no records it returns an empty list
		/// with total set to 0, so the pager shows nothing.
		/// </summary>
		public List<ItemMaster> getGoodsItme()
		{
			List<ItemMaster> list = new List<ItemMaster>();

			ReturnGoodsItemsMaster returnGoods = new ReturnGoodsItemsMaster();

			// The search text is read on the UI thread before the lambda runs, and the lambda uses
			// that captured string.
			string parms = txtCondition.Text.Trim();//条码,名称,拼音码
			// ShowDialog blocks until the fetch in the lambda finishes or the 60-second limit
			// passes; returnGoods is written inside the lambda.
			FrmWaiting waiting = new FrmWaiting((objYun, args) =>
			{
				returnGoods = DrasaRia.API.GoodsTrafficBLL.goodpostItem(pagerControl1.PageIndex, pagerControl1.PageSize,parms, SelectcateId, string.Empty, StoreId).Data;
			}, 60, "正在获取商品信息，请稍后...", false, true);
			waiting.StartPosition = FormStartPosition.CenterScreen;
			waiting.ShowDialog(this);

			//超时提示
			if (!string.IsNullOrEmpty(waiting.Message))
			{
				// After the message the method still goes on, so an empty list is returned.
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(waiting.Message);
			}
			// Reset before the check so that an empty result also clears the pager count from the
			// previous page.
			total = 0;
			if (returnGoods != null && returnGoods.records != null && returnGoods.records.Count > 0)
			{
				// total is taken from the server when records come back.
				total = returnGoods.total;//总记录数
				foreach (DrasaRia.API.goodsItem item in returnGoods.records)
				{
					// Qty comes from imageQty parsed with three decimals; it feeds the stock
					// column that SetDisplayCloumn may hide.
					ItemMaster items = new ItemMaster() {
						Id = item.id,
						ItemName = item.itemName,
						ItemCode = item.itemCode,
						Qty = DataParse.GetDecimal(item.imageQty, 3)
					};
					//采购450-启用采购进销存单位参数 true　取采购入库单位做单位显示 
					if ((isopenPurStsUnit == true) && item.purStsUnitName != null && !string.IsNullOrEmpty(item.purStsUnitName))
					{
						items.UnitName = item.purStsUnitName;
					}
					//默认单位
					else
					{
						items.UnitName = item.unitName;
					}
					// The assist-unit rate is looked up by the unit name chosen above, and falls
					// back to "1" when there is no match or the rate is empty.
					DrasaRia.API.AssistUnitListItem assistUnitListItem = item.assistUnitList != null && item.assistUnitList.Count > 0 ? item.assistUnitList.Find(p => p.unitName == items.UnitName) : null;
					// For example, unit "box" with an assist entry {unitName "box", assistUnitRate
					// "12"} gives "12", while a unit with no matching entry gives "1".
					items.assistUnitRate = assistUnitListItem != null && !string.IsNullOrEmpty(assistUnitListItem.assistUnitRate) ? assistUnitListItem.assistUnitRate : "1";
					items.PurchasePrice = DataParse.GetDecimal(item.purchasePrice);
					items.SelfNum = item.selfNum;
					// UpdatePriceBtn carries the supplying store's stock, shown under that header
					// with N3 format, not a button.
					items.UpdatePriceBtn = item.outStockQtys;
					// orgitemSource carries the minimum purchase quantity, and "1" when that is
					// not above zero.
					items.orgitemSource = DataParse.GetDecimal(item.minPurchNum) > 0 ? item.minPurchNum : "1";
					// Each record starts with one copy.
					items.copies = "1";
					items.Specification = item.specification;
					items.isMultipleOrder = item.isMultipleOrder;
					list.Add(items);
				}
			}
			return list;
		}

		/// <summary>
		/// Callers pass the fetch call as the argument, so it runs first and total is already
		/// current when DrawControl reads it.
		/// </summary>
		public void DataBind(List<ItemMaster> lstItems)
		{
			// RowTemplate only affects rows created afterwards, so it is set before binding. The
			// designer value is 35.
			dgvItem.RowTemplate.Height = 40;
			// The grid is bound straight to this List, replacing the designer's BindingSource; the
			// click handlers depend on that.
			dgvItem.DataSource = lstItems;
			pagerControl1.DrawControl(total);
		}
		#endregion


		#region 交易流通-商品信息

		/// <summary>
		/// Works the same way as getGoodsItme but uses the Trade service and fields: UpdatePriceBtn
		/// and Qty both come from avalQty, orgitemSource is always "1", and RetailPrice is filled
		/// only here.
		/// </summary>
		public List<ItemMaster> getTradeItem()
		{
			List<ItemMaster> list = new List<ItemMaster>();

			ReturnTradeTrafficItemMaster returnGoods = new ReturnTradeTrafficItemMaster();

			string parms = txtCondition.Text.Trim();//条码,名称,拼音码
			FrmWaiting waiting = new FrmWaiting((objYun, args) =>
			{
				// The argument order differs from the goods call: store, StoreSysCode, page, size,
				// category, then search text.
				returnGoods = DrasaRia.API.TradeTrafficBLL.getPosItemskuPage(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, pagerControl1.PageIndex, pagerControl1.PageSize, SelectcateId, parms).Data;
			}, 60, "正在获取商品信息，请稍后...", false, true);
			waiting.StartPosition = FormStartPosition.CenterScreen;
			waiting.ShowDialog(this);

			//超时提示
			if (!string.IsNullOrEmpty(waiting.Message))
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(waiting.Message);
			}
			total = 0;
			if (returnGoods != null && returnGoods.records != null && returnGoods.records.Count > 0)
			{
				total = returnGoods.total;//总记录数
				foreach (TradeTrafficItemrecords tradeItem in returnGoods.records)
				{
					// In Trade mode SelfNum holds specName and PurchasePrice holds salesPrice; the
					// constructor hides both columns there.
					ItemMaster items = new ItemMaster() {
						Id = tradeItem.itemId,
						ItemName = tradeItem.itemName,
						ItemCode = tradeItem.itemCode,
						Qty = DataParse.GetDecimal(tradeItem.avalQty, 3),
						UnitName = tradeItem.unitName,
						PurchasePrice = DataParse.GetDecimal(tradeItem.salesPrice, 4),
						SelfNum = tradeItem.specName,
						UpdatePriceBtn = tradeItem.avalQty,
						orgitemSource = "1",
						copies = "1",
						RetailPrice = DataParse.GetDecimal(tradeItem.retailPrice, 4)
					};
					list.Add(items);
				}
			}
			return list;
		}
		#endregion

		/// <summary>
		/// Checks e.ColumnIndex only for being non-negative, so a content click in any cell
		/// re-reads that row's tick. The duplicate and not-found returns below turn such repeated
		/// events into no-ops.
		/// </summary>
		private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex >= 0 && e.RowIndex != (-1))
			{
				// This cast holds only after DataBind has replaced the designer's BindingSource
				// with a List; row index equals list index because the grid is bound straight to
				// that list.
				List<ItemMaster> items = (List<ItemMaster>)dgvItem.DataSource;
				// EditedFormattedValue is read because the checkbox edit is not yet committed when
				// CellContentClick fires, so Value would still hold the state from before the
				// click.
				bool Isselect = Convert.ToBoolean(dgvItem.Rows[e.RowIndex].Cells["dgvCheckBox"].EditedFormattedValue.ToString());
				ItemMaster ItemObj = items[e.RowIndex];

				if (Isselect == true)
				{
					// Selection is keyed by ItemCode, so the same item ticked again on another
					// page is not added twice.
					var checkItems = ReturnItemList.FindAll(p => p.ItemCode == ItemObj.ItemCode);
					if (checkItems != null && checkItems.Count > 0)
					{
						return;
					}
					ReturnItemList.Add(ItemObj);
				}
				else
				{
					var checkIndex = ReturnItemList.FindIndex(p => p.ItemCode == ItemObj.ItemCode);
					if (checkIndex < 0)
					{
						return;
					}
					ReturnItemList.RemoveAt(checkIndex);
				}
				// The count covers ticks from every page, not just the page on screen.
				lblText.Text = string.Format("已选中{0}条", ReturnItemList.Count);
			}
		}

		/// <summary>
		/// Attached in Shown, which fires only once, so this handler runs once for each page
		/// change.
		/// </summary>
		private void pagerControl1_OnPageChanged(object sender, EventArgs e)
		{
			if (string.Compare(currType, "Trade", true) == 0)
			{
				DataBind(getTradeItem());
			}
			else
			{
				//选中商品
				DataBind(getGoodsItme());
			}
			// Rebinding a page drops the tick marks, so they are restored from ReturnItemList,
			// which spans all pages. Only page changes restore ticks; query and category reloads
			// do not.
			for (int i = 0; i < dgvItem.RowCount; i++)
			{
				// Matched by the ItemCode column's value, the same key used in CellContentClick.
				string SelectItemCode = dgvItem.Rows[i].Cells["ItemCode"].Value.ToString();
				var checkItems = ReturnItemList.FindAll(p => p.ItemCode == SelectItemCode);
				if (checkItems != null && checkItems.Count > 0)
				{
					dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
				}
			}
		}

		/// <summary>
		/// BeforeSelect fires before this handler, so when the next selection happens theLastNode
		/// still holds the previous node and its style can be reset.
		/// </summary>
		private void tvCate_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (tvCate.SelectedNode != null)
			{
				theLastNode = tvCate.SelectedNode;
				// The page resets because a new category is a new result set.
				pagerControl1.PageIndex = 1;
				// In goods mode the root has no Tag, so selecting it clears the filter.
				SelectcateId = e.Node.Tag != null ? e.Node.Tag.ToString() : string.Empty;
				//选中的类别为流通分类
				if (string.Compare(currType, "Trade", true) == 0)
				{
					// Trade mode filters by the node's Name, which holds CateCode, instead of the
					// Id in Tag. The root's Name "0" maps to an empty filter, meaning all
					// categories.
					SelectcateId = e.Node.Name != null && e.Node.Name != "0" ? e.Node.Name.ToString() : string.Empty;
					DataBind(getTradeItem());
				}
				else
				{
					//选中商品
					DataBind(getGoodsItme());
				}
			}
		}

		/// <summary>
		/// Marks the newly selected node blue and resets the previous node to the window text
		/// colour.
		/// </summary>
		private void tvCate_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			//设置选中节点字体
			e.Node.ForeColor = Color.Blue;
			// theLastNode starts as a detached node, so resetting it on the first selection has no
			// visible effect.
			e.Node.NodeFont = new Font("宋体", 11);
			if (tvCate != null)
			{
				//将上一次的选中字体复原
				theLastNode.ForeColor = SystemColors.WindowText;
				theLastNode.NodeFont = new Font("宋体", 11, FontStyle.Regular);
			}
		}

		//isShowOutStoreStock扣库存占用 = 0隐藏
		//CommonCommission常用方法Common = 1(等于库存管理常用方法Common = 1) 时显示库存
		//CommonCommission常用方法Common = 0(等于供应商管理常用方法Common = 0) 时显示进货价
		private void SetDisplayCloumn()
		{
			//启用更新库存时显示
			if (string.Compare(SysConfig.GetInstance().orderParameter != null ? SysConfig.GetInstance().orderParameter.isShowOutStoreStock : string.Empty, "0", true) == 0)
			{
				// If orderParameter is null the compared string is empty, so the supplier-stock
				// column stays visible.
				dgvItem.Columns["UpdatePriceBtn"].Visible = false;
			}
			bool IsDisplayitemQty = false; //默认是关闭的
			bool IsDisplayItemPrice = false; //默认是关闭的
			// The codes are comma-separated. For example, "9001,9000": "9001" shows stock and
			// hides price, then "9000" shows price, so both end visible.
			if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
			{
				string[] permCodes = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
				foreach (string item in permCodes)
				{
					if (item == "9000" && !IsDisplayItemPrice)
					{
						dgvItem.Columns["PurchasePrice"].Visible = true;
						IsDisplayItemPrice = true;
					}
					if (item == "9001" && !IsDisplayitemQty)
					{
						dgvItem.Columns["Qty"].Visible = true;
						IsDisplayitemQty = true;
					}
					// Price and stock stay hidden until code 9000 or 9001 appears in the list;
					// once found they stay shown.
					if (!IsDisplayItemPrice)
					{
						dgvItem.Columns["PurchasePrice"].Visible = false;
					}
					if (!IsDisplayitemQty)
					{
						dgvItem.Columns["Qty"].Visible = false;
					}
				}
			}
			else
			{
				// Without any codes, neither price nor stock is shown.
				dgvItem.Columns["PurchasePrice"].Visible = false;
				dgvItem.Columns["Qty"].Visible = false;
			}
			// Callers read IsShowStkQty after the dialog closes to decide whether stock is shown.
			IsShowStkQty = IsDisplayitemQty;
			//根据账户权限显示
			if (SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
			{
				dgvItem.Columns["PurchasePrice"].Visible = true;
				dgvItem.Columns["Qty"].Visible = true;
				IsShowStkQty = true;//赋值主页面显示
			}

			// This runs after the 1001 override, so a sub-store right "9000" with a value other
			// than "1" hides the price even for 1001.
			if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
			{
				// Entries are read as "code:value", for example "9000:1", which keeps the price
				// visible.
				foreach (string rights in SysConfig.GetInstance().SubstorePermmgrList)
				{
					// Each entry must contain a colon, or right[1] is out of range.
					string[] right = rights.Split(new char[] { ':' });
					if (right[0] == "9000" && right[1] != "1")
					{
						dgvItem.Columns["PurchasePrice"].Visible = false;
						break;
					}
				}
			}
		}

		#region 快捷键
		/// <summary>
		/// F1 and F2 go through PerformClick so the same handlers run as for a mouse click.
		/// </summary>
		private void FrmSeachItemNew_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				btnQuery.PerformClick();
			}
			//提交模板快捷键为：F2
			if (e.KeyCode == Keys.F2)
			{
				btnOK.PerformClick();
			}
		}
		#endregion

		/// <summary>
		/// The header row is skipped. Any other double-click returns at once, without the OK
		/// button.
		/// </summary>
		private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			// This depends on the grid being bound to a List, as in CellContentClick.
			List<ItemMaster> items = (List<ItemMaster>)dgvItem.DataSource;
			// A double-click discards every ticked item and returns just this row.
			ReturnItemList = new List<ItemMaster>();
			ItemMaster ItemObj = items[e.RowIndex];
			ReturnItemList.Add(items[e.RowIndex]);
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Draws a one-pixel #bbbbbb line around the client area; the form's Padding of 1 keeps
		/// tbpHome off that pixel.
		/// </summary>
		private void FrmSeachItemNew_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
						 System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
						 System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
						 System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
						 System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
			}
			catch (Exception)
			{
				// Border drawing errors are ignored so painting never fails.
				return;
			}
		}

		/// <summary>
		/// Any key other than Enter is left to the text box.
		/// </summary>
		private void txtCondition_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter in the search box runs the query, the same as F1.
				btnQuery.PerformClick();
			}
		}


#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child controls are disposed by base.Dispose; components holds only the binding
			// source.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a two-column table: a 150-pixel category column, and a content column with rows
		/// for the title (50), the query bar (50), the grid (filling the rest) and the pager (35).
		/// AutoGenerateColumns is false, so only the declared columns appear, each bound by its
		/// DataPropertyName.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
			this.pagerControl1 = new DrasaRia.TControl.PagerControl();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pnlCate = new System.Windows.Forms.Panel();
			this.tvCate = new System.Windows.Forms.TreeView();
			this.pnlQuery = new System.Windows.Forms.Panel();
			this.lblText = new System.Windows.Forms.Label();
			this.btnQuery = new DrasaRia.TControl.TButton();
			this.btnOK = new DrasaRia.TControl.TButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.txtCondition = new TextBoxWatermark.WatermarkTextBox();
			this.pnlItem = new System.Windows.Forms.Panel();
			this.dgvItem = new DrasaRia.TControl.TDataGridView();
			this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.specificationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.SelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Specification = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.UpdatePriceBtn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PurchasePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.orgitemSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RetailPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tbpHome.SuspendLayout();
			this.pnlTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.pnlCate.SuspendLayout();
			this.pnlQuery.SuspendLayout();
			this.panel5.SuspendLayout();
			this.pnlItem.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// tbpHome
			// 
			this.tbpHome.ColumnCount = 2;
			this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tbpHome.Controls.Add(this.pagerControl1, 1, 3);
			this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
			this.tbpHome.Controls.Add(this.pnlCate, 0, 1);
			this.tbpHome.Controls.Add(this.pnlQuery, 1, 1);
			this.tbpHome.Controls.Add(this.pnlItem, 1, 2);
			this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbpHome.Location = new System.Drawing.Point(1, 1);
			this.tbpHome.Margin = new System.Windows.Forms.Padding(2);
			this.tbpHome.Name = "tbpHome";
			this.tbpHome.RowCount = 4;
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
			this.tbpHome.Size = new System.Drawing.Size(958, 648);
			this.tbpHome.TabIndex = 0;
			// 
			// pagerControl1
			// 
			this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
			this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagerControl1.Location = new System.Drawing.Point(150, 613);
			this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
			this.pagerControl1.Name = "pagerControl1";
			this.pagerControl1.PageIndex = 1;
			this.pagerControl1.PageSize = 20;
			this.pagerControl1.RecordCount = 0;
			this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.pagerControl1.Size = new System.Drawing.Size(808, 35);
			this.pagerControl1.TabIndex = 51;
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
			this.tbpHome.SetColumnSpan(this.pnlTitle, 2);
			this.pnlTitle.Controls.Add(this.label1);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Controls.Add(this.pictureBox3);
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(958, 50);
			this.pnlTitle.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("黑体", 15F);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.label1.Location = new System.Drawing.Point(138, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(299, 20);
			this.label1.TabIndex = 6;
			this.label1.Text = "注意:显示与配货门店存在的商品";
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
			this.lblTitle.AutoSize = true;
			this.lblTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Font = new System.Drawing.Font("黑体", 20F);
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(8, 14);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(124, 27);
			this.lblTitle.TabIndex = 5;
			this.lblTitle.Text = "选择商品";
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_closeMin;
			this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox3.Location = new System.Drawing.Point(906, -1);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(50, 50);
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
			// 
			// pnlCate
			// 
			this.pnlCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCate.Controls.Add(this.tvCate);
			this.pnlCate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCate.Location = new System.Drawing.Point(1, 51);
			this.pnlCate.Margin = new System.Windows.Forms.Padding(1);
			this.pnlCate.Name = "pnlCate";
			this.tbpHome.SetRowSpan(this.pnlCate, 3);
			this.pnlCate.Size = new System.Drawing.Size(148, 596);
			this.pnlCate.TabIndex = 1;
			// 
			// tvCate
			// 
			this.tvCate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tvCate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvCate.Font = new System.Drawing.Font("宋体", 11F);
			this.tvCate.LineColor = System.Drawing.Color.White;
			this.tvCate.Location = new System.Drawing.Point(0, 0);
			this.tvCate.Margin = new System.Windows.Forms.Padding(0);
			this.tvCate.Name = "tvCate";
			this.tvCate.Size = new System.Drawing.Size(146, 594);
			this.tvCate.TabIndex = 0;
			this.tvCate.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCate_BeforeSelect);
			this.tvCate.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCate_AfterSelect);
			// 
			// pnlQuery
			// 
			this.pnlQuery.Controls.Add(this.lblText);
			this.pnlQuery.Controls.Add(this.btnQuery);
			this.pnlQuery.Controls.Add(this.btnOK);
			this.pnlQuery.Controls.Add(this.panel5);
			this.pnlQuery.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlQuery.Location = new System.Drawing.Point(151, 51);
			this.pnlQuery.Margin = new System.Windows.Forms.Padding(1);
			this.pnlQuery.Name = "pnlQuery";
			this.pnlQuery.Size = new System.Drawing.Size(806, 48);
			this.pnlQuery.TabIndex = 2;
			// 
			// lblText
			// 
			this.lblText.AutoSize = true;
			this.lblText.Font = new System.Drawing.Font("黑体", 10F);
			this.lblText.Location = new System.Drawing.Point(298, 17);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(70, 14);
			this.lblText.TabIndex = 273;
			this.lblText.Text = "已选中0条";
			// 
			// btnQuery
			// 
			this.btnQuery.BackColor = System.Drawing.Color.Gray;
			this.btnQuery.FlatAppearance.BorderSize = 0;
			this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuery.Font = new System.Drawing.Font("黑体", 15.75F);
			this.btnQuery.ForeColor = System.Drawing.Color.White;
			this.btnQuery.FunctionName = null;
			this.btnQuery.Location = new System.Drawing.Point(380, 4);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(100, 40);
			this.btnQuery.TabIndex = 271;
			this.btnQuery.Text = "查询F1";
			this.btnQuery.UseVisualStyleBackColor = false;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Gray;
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Font = new System.Drawing.Font("黑体", 15.75F);
			this.btnOK.ForeColor = System.Drawing.Color.White;
			this.btnOK.FunctionName = null;
			this.btnOK.Location = new System.Drawing.Point(488, 4);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 40);
			this.btnOK.TabIndex = 272;
			this.btnOK.Text = "确认F2";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel5
			// 
			this.panel5.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.all_searchMin;
			this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel5.Controls.Add(this.txtCondition);
			this.panel5.Location = new System.Drawing.Point(3, 5);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(290, 40);
			this.panel5.TabIndex = 269;
			// 
			// txtCondition
			// 
			this.txtCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtCondition.EmptyTextTip = null;
			this.txtCondition.Font = new System.Drawing.Font("宋体", 14F);
			this.txtCondition.Location = new System.Drawing.Point(5, 9);
			this.txtCondition.Name = "txtCondition";
			this.txtCondition.Size = new System.Drawing.Size(280, 22);
			this.txtCondition.TabIndex = 0;
			this.txtCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCondition_KeyDown);
			// 
			// pnlItem
			// 
			this.pnlItem.Controls.Add(this.dgvItem);
			this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlItem.Location = new System.Drawing.Point(151, 101);
			this.pnlItem.Margin = new System.Windows.Forms.Padding(1);
			this.pnlItem.Name = "pnlItem";
			this.pnlItem.Size = new System.Drawing.Size(806, 511);
			this.pnlItem.TabIndex = 3;
			// 
			// dgvItem
			// 
			this.dgvItem.AllowUserToAddRows = false;
			this.dgvItem.AllowUserToDeleteRows = false;
			this.dgvItem.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
			this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvItem.AutoGenerateColumns = false;
			this.dgvItem.BackgroundColor = System.Drawing.Color.White;
			this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvItem.ColumnHeadersHeight = 40;
			this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.dgvCheckBox,
            this.lineNoDataGridViewTextBoxColumn,
            this.ItemCode,
            this.itemNameDataGridViewTextBoxColumn,
            this.specificationDataGridViewTextBoxColumn,
            this.SelfNum,
            this.unitNameDataGridViewTextBoxColumn,
            this.Specification,
            this.UpdatePriceBtn,
            this.Qty,
            this.PurchasePrice,
            this.orgitemSource,
            this.RetailPrice});
			this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNNNNNN2";
			this.dgvItem.CustomGridColumns = null;
			this.dgvItem.DataSource = this.itemMasterBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 14F);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvItem.EnableHeadersVisualStyles = false;
			this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.dgvItem.Location = new System.Drawing.Point(0, 0);
			this.dgvItem.Name = "dgvItem";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 14F);
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvItem.RowHeadersVisible = false;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 12F);
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
			this.dgvItem.RowsDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvItem.RowTemplate.Height = 35;
			this.dgvItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvItem.Size = new System.Drawing.Size(806, 511);
			this.dgvItem.TabIndex = 0;
			this.dgvItem.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellContentClick);
			this.dgvItem.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellDoubleClick);
			// 
			// idDataGridViewTextBoxColumn
			// 
			this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
			this.idDataGridViewTextBoxColumn.HeaderText = "Id";
			this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
			this.idDataGridViewTextBoxColumn.Visible = false;
			// 
			// dgvCheckBox
			// 
			this.dgvCheckBox.DataPropertyName = "dgvCheckBox";
			this.dgvCheckBox.HeaderText = "";
			this.dgvCheckBox.Name = "dgvCheckBox";
			this.dgvCheckBox.Width = 45;
			// 
			// lineNoDataGridViewTextBoxColumn
			// 
			this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.lineNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
			this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
			this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
			this.lineNoDataGridViewTextBoxColumn.Visible = false;
			this.lineNoDataGridViewTextBoxColumn.Width = 55;
			// 
			// ItemCode
			// 
			this.ItemCode.DataPropertyName = "ItemCode";
			this.ItemCode.HeaderText = "商品条码";
			this.ItemCode.Name = "ItemCode";
			this.ItemCode.ReadOnly = true;
			this.ItemCode.Width = 140;
			// 
			// itemNameDataGridViewTextBoxColumn
			// 
			this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
			this.itemNameDataGridViewTextBoxColumn.HeaderText = "商品名称";
			this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 120;
			this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
			this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.itemNameDataGridViewTextBoxColumn.Width = 120;
			// 
			// specificationDataGridViewTextBoxColumn
			// 
			this.specificationDataGridViewTextBoxColumn.DataPropertyName = "Specification";
			this.specificationDataGridViewTextBoxColumn.HeaderText = "Specification";
			this.specificationDataGridViewTextBoxColumn.Name = "specificationDataGridViewTextBoxColumn";
			this.specificationDataGridViewTextBoxColumn.Visible = false;
			// 
			// SelfNum
			// 
			this.SelfNum.DataPropertyName = "SelfNum";
			this.SelfNum.HeaderText = "货号";
			this.SelfNum.Name = "SelfNum";
			this.SelfNum.ReadOnly = true;
			// 
			// unitNameDataGridViewTextBoxColumn
			// 
			this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
			this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
			this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.unitNameDataGridViewTextBoxColumn.Width = 55;
			// 
			// Specification
			// 
			this.Specification.DataPropertyName = "Specification";
			this.Specification.HeaderText = "规格";
			this.Specification.MinimumWidth = 90;
			this.Specification.Name = "Specification";
			this.Specification.ReadOnly = true;
			// 
			// UpdatePriceBtn
			// 
			this.UpdatePriceBtn.DataPropertyName = "UpdatePriceBtn";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "N3";
			this.UpdatePriceBtn.DefaultCellStyle = dataGridViewCellStyle8;
			this.UpdatePriceBtn.HeaderText = "配货门店库存";
			this.UpdatePriceBtn.Name = "UpdatePriceBtn";
			this.UpdatePriceBtn.ReadOnly = true;
			this.UpdatePriceBtn.Width = 140;
			// 
			// Qty
			// 
			this.Qty.DataPropertyName = "Qty";
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle9.Format = "N3";
			this.Qty.DefaultCellStyle = dataGridViewCellStyle9;
			this.Qty.HeaderText = "库存";
			this.Qty.Name = "Qty";
			this.Qty.ReadOnly = true;
			this.Qty.Width = 80;
			// 
			// PurchasePrice
			// 
			this.PurchasePrice.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle10.Format = "N3";
			this.PurchasePrice.DefaultCellStyle = dataGridViewCellStyle10;
			this.PurchasePrice.HeaderText = "进货价";
			this.PurchasePrice.Name = "PurchasePrice";
			this.PurchasePrice.ReadOnly = true;
			this.PurchasePrice.Width = 80;
			// 
			// orgitemSource
			// 
			this.orgitemSource.DataPropertyName = "orgitemSource";
			this.orgitemSource.HeaderText = "Column1";
			this.orgitemSource.Name = "orgitemSource";
			this.orgitemSource.Visible = false;
			// 
			// RetailPrice
			// 
			this.RetailPrice.DataPropertyName = "RetailPrice";
			this.RetailPrice.HeaderText = "RetailPrice";
			this.RetailPrice.Name = "RetailPrice";
			this.RetailPrice.Visible = false;
			// 
			// itemMasterBindingSource
			// 
			this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
			// 
			// FrmSeachItemNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::DrasaRia.GoodTraffic.Properties.Resources.goodBorder;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(960, 650);
			this.Controls.Add(this.tbpHome);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmSeachItemNew";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Text = "商品选择";
			this.Load += new System.EventHandler(this.FrmSeachItemNew_Load);
			this.Shown += new System.EventHandler(this.FrmSeachItemNew_Shown);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmSeachItemNew_Paint);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSeachItemNew_KeyDown);
			this.tbpHome.ResumeLayout(false);
			this.pnlTitle.ResumeLayout(false);
			this.pnlTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.pnlCate.ResumeLayout(false);
			this.pnlQuery.ResumeLayout(false);
			this.pnlQuery.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.pnlItem.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TableLayoutPanel tbpHome;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel pnlCate;
		private System.Windows.Forms.Panel pnlQuery;
		private System.Windows.Forms.Panel pnlItem;
		/// <summary>
		/// Its DataSource starts as the BindingSource and becomes a List&lt;ItemMaster&gt; after
		/// the first DataBind.
		/// </summary>
		private DrasaRia.TControl.TDataGridView dgvItem;
		private System.Windows.Forms.BindingSource itemMasterBindingSource;
		/// <summary>
		/// The designer page size of 20 is overridden to 11 in the constructor.
		/// </summary>
		private DrasaRia.TControl.PagerControl pagerControl1;
		private System.Windows.Forms.Panel panel5;
		private TextBoxWatermark.WatermarkTextBox txtCondition;
		private System.Windows.Forms.Label lblText;
		private DrasaRia.TControl.TButton btnQuery;
		private DrasaRia.TControl.TButton btnOK;
		/// <summary>
		/// Filled with a single root node by one of the bind methods in Shown.
		/// </summary>
		private System.Windows.Forms.TreeView tvCate;
		/// <summary>
		/// Shown in goods mode and hidden in Trade mode.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
		/// <summary>
		/// The tick column whose edited value drives ReturnItemList.
		/// </summary>
		private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheckBox;
		private System.Windows.Forms.DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
		/// <summary>
		/// Read by Name when ticks are restored after a page change.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn ItemCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn itemNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn specificationDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn SelfNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Specification;
		/// <summary>
		/// Its header reads as the supplying store's stock, shown with N3 format.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn UpdatePriceBtn;
		private System.Windows.Forms.DataGridViewTextBoxColumn Qty;
		private System.Windows.Forms.DataGridViewTextBoxColumn PurchasePrice;
		/// <summary>
		/// Hidden; carries the minimum purchase quantity in goods mode and "1" in Trade mode.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn orgitemSource;
		/// <summary>
		/// Hidden; filled only by getTradeItem.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn RetailPrice;

#endregion
	}
#pragma warning restore CC0022
}
#pragma warning restore CC0057
#pragma warning restore CC0108
#pragma warning restore CC0091
