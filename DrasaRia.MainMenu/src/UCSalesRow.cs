/*
 * Renders one line of a checkout cart as a WinForms row and reports when the user selects it.
 * SetDataSource stores a SalesDetailMaster and passes it to loadData, which fills the labels from
 * the item and from settings read through the SysConfig singleton. RefreshData reruns loadData on
 * the stored item, so changes to that object show up. InitialDefaultData fills the same labels
 * from an item it does not store, or shows a placeholder when the item is null. Clicks on the row
 * or on any of its labels go through UCSalesRow_Click, which highlights the row and raises
 * Selected, and Paint draws a separator under each row.
 */
namespace DrasaRia.MainMenu
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DrasaRia;
	using DrasaRia.Common;
	using DrasaRia.ItemManage.Entity;

	/// <summary>
	/// 收银行项目
	/// </summary>
	public partial class UCSalesRow : UserControl
	{
		/// <summary>
		/// 收银商品数据项
		/// </summary>
		public SalesDetailMaster salesItem { get; set; }

		/// <summary>
		/// 是否存货模式
		/// </summary>
		[Bindable(false)]
		[Browsable(false)]
		public bool SalesModel { get { return SysConfig.GetInstance().SalesMode; } }

		/// <summary>
		/// 构造
		/// </summary>
		public UCSalesRow()
		{
			// Creates the labels and wires the click and paint handlers, so it must run before
			// loadData or InitialDefaultData touches any label.
			this.InitializeComponent();
		}

		/// <summary>
		/// 绑定刷新数据
		/// </summary>
		/// <param name="objSalesDetail"></param>
		private void loadData(SalesDetailMaster objSalesDetail)
		{
			// A null item leaves every label as it was, so RefreshData before SetDataSource
			// changes nothing.
			if (objSalesDetail == null) return;

			lblRetailPrice.Visible = SysConfig.GetInstance().G_uiConfig.IsNoDisplayOrgPrice ? false : true;
			// The row's control Name becomes the line id.
			this.Name = objSalesDetail.id;
			lblLineNo.Text = objSalesDetail.LineNo.ToString();

			//应收价
			lblRetailPrice.Text =
				"(原)" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.RetailPrice.ToString("N2");
			//零售价
			decimal retPrice = objSalesDetail.RetailPrice;
			//是否有其他费用:如果有其他费用零售价则改成其他费用
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				// The retail-price label is overwritten in a fixed order, and the last match wins:
				// original price, then other fees, then the custom-price branch, then flavour
				// text.
				lblRetailPrice.Text =
				   "其他费用" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.DicItemAmt.ToString("N2");
			}

			//是否启用自定价格
			if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
			{
				// With custom pricing on, the strikeout test below compares PrimalRetailPrice, not
				// RetailPrice, with the sale price.
				lblRetailPrice.Text =
				   "(原)" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.PrimalRetailPrice.ToString("N2");
				retPrice = objSalesDetail.PrimalRetailPrice;

				//是否有其他费用:如果有其他费用零售价则改成其他费用
				if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
				{
					lblRetailPrice.Text =
					   "其他费用" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.DicItemAmt.ToString("N2");
				}
			}
			//判断是否有口味数据:如果有则展示口味
			if (objSalesDetail.DynamicAttrList != null && objSalesDetail.DynamicAttrList.Count > 0
				&& !string.IsNullOrEmpty(objSalesDetail.Define5))
			{
				lblRetailPrice.Text = string.Format("口味:{0}", objSalesDetail.Define5);
				// Flavour text longer than 15 characters is cut to its first 15, and the full text
				// goes into a balloon tooltip on the label.
				if (objSalesDetail.Define5.Length > 15)
				{
					lblRetailPrice.Text = string.Format("口味:{0}", objSalesDetail.Define5.Substring(0, 15));
					ToolTip toolTip1 = new ToolTip();
					toolTip1.IsBalloon = true;
					toolTip1.SetToolTip(lblRetailPrice, string.Format("口味:{0}", objSalesDetail.Define5));
				}
			}

			//折扣价
			lblSalesPrice.Text =
				"售价" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");

			// The currency symbol is added only when paySymbol has at most one character; a longer
			// symbol is dropped, so the label shows just the "N2" number, e.g. 10000 as
			// "10,000.00" under a culture that groups with commas.
			int dspLineWidth = Screen.PrimaryScreen.Bounds.Width;
			int iscwWidt = SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth;
			int UcSalesRowItemNameLength = SysConfig.GetInstance().G_uiConfig.UcSalesRowItemNameLength;
			//如果显示器宽度小于等于1024或者购物车小于等于350缩小显示
			if (dspLineWidth <= 1024 || iscwWidt <= 350)
			{
				// Compact form: "*" plus the quantity with QtyNumber decimals, e.g. quantity 2
				// with QtyNumber 3 gives "*2.000".
				lblSalesQty.Text =
				 string.Format("*{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
				// In compact form the quantity label moves to the horizontal middle of the row and
				// keeps its Y position.
				lblSalesQty.Location = new Point(this.Width / 2, lblSalesQty.Location.Y);
			}
			//正常
			else
			{
				// Normal form trims trailing zeros to at most three decimals, e.g. 2.50 gives
				// "数量：2.5/" followed by the unit name.
				lblSalesQty.Text =
				 string.Format("数量：{0}/{1}", string.Format("{0:0.###}", objSalesDetail.SalesQty), objSalesDetail.UnitName);
			}
			lblSalesQty.Font = new Font(lblSalesQty.Font.FontFamily.Name
				, lblSalesQty.Font.Size, FontStyle.Bold);

			lblSalesAmt.Text =
				(SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesAmt.ToString("N2");

			//判断是否有其他费用:如果有其他费用金额则加上其他费用
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				// When the line has other fees, the amount shown is ShopSalesAmt plus DicItemAmt,
				// e.g. 20.00 + 3.00 shows 23.00.
				lblSalesAmt.Text =
				   (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + (objSalesDetail.ShopSalesAmt + objSalesDetail.DicItemAmt).ToString("N2");
			}
			//是否显示编码还是显示自编码
			if (SysConfig.GetInstance().SysINIData.ShowItemCode)
			{
				// ShowItemCode takes precedence; the self number is used only when ShowItemCode is
				// off and SelfNum is non-empty.
				lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
			}
			else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
			{
				lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.SelfNum);
			}
			else
			{
				lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
			}

			// Names longer than UcSalesRowItemNameLength keep only that many leading characters,
			// with the same code or self-number choice as above; e.g. with a limit of 6, an
			// 8-character name keeps its first 6.
			if (objSalesDetail.ItemName.Length > UcSalesRowItemNameLength)
			{
				if (SysConfig.GetInstance().SysINIData.ShowItemCode)
				{
					lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength), objSalesDetail.ItemCode);
				}
				else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
				{
					lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength), objSalesDetail.SelfNum);
				}
				else
				{
					lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength));
				}
			}

			// Colour and font are reset before the checks below, so a reloaded row does not keep a
			// red or struck-out style from an earlier load.
			lblRetailPrice.ForeColor = Color.Black;

			lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name
				, lblRetailPrice.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 134);

			//价格是经过调整的
			if (decimal.Round(retPrice, 2) != decimal.Round(objSalesDetail.ShopSalesPrice, 2))
			{
				//同时有其他费用和口味则不进入此流程
				if ((objSalesDetail.LstDicItem == null || objSalesDetail.LstDicItem.Count == 0)
					|| (objSalesDetail.DynamicAttrList == null || objSalesDetail.DynamicAttrList.Count == 0))
				{
					// The two prices are compared after rounding to 2 decimals, so 10.004 against
					// 10.00 counts as equal and gets no strikeout; the style is skipped only when
					// the line has both other fees and flavour attributes.
					lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name
						, lblRetailPrice.Font.Size, FontStyle.Strikeout, GraphicsUnit.Point, 134);

					lblRetailPrice.ForeColor = Color.Red;
				}
			}
			//判断是否有其他费用:变红色
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				// Any line with other fees shows the price label in red, whether or not the price
				// changed.
				lblRetailPrice.ForeColor = Color.Red;
			}


			// Zero or negative quantities turn the quantity and amount red; nothing in loadData
			// turns them back.
			if (objSalesDetail.SalesQty <= 0)
			{
				lblSalesQty.ForeColor = LineBackColor;
				lblSalesAmt.ForeColor = LineBackColor;
			}



			// A line-level rounding type other than None, combined with a RoundType other than
			// "0", also marks the amount in red.
			if (objSalesDetail.SingleRoundType != SRoundType.None
				&& objSalesDetail.RoundType != "0")
			{
				lblSalesAmt.ForeColor = LineBackColor;
			}

			// The badge is hidden first so a reloaded row only shows it while a flag is still set.
			picProm.Visible = false;
			//判断是否赠送
			if (objSalesDetail.IsFree == "1"
					|| objSalesDetail.IsPromHg
					|| objSalesDetail.IsPromDzDis)
			{
				picProm.Visible = true;
				// Free items get the main_zs image and the other flags get redemption, but
				// IsPromDzDis overrides both with prom, even on a free item.
				picProm.BackgroundImage = objSalesDetail.IsFree == "1"
					? Properties.Resources.main_zs : Properties.Resources.redemption;

				if (objSalesDetail.IsPromDzDis)
				{
					picProm.BackgroundImage = Properties.Resources.prom;
				}
			}
		}

		/// <summary>
		/// 记录选择项目
		/// </summary>
		public event SelectSalesItemEventHandler Selected;

		/// <summary>
		/// 绑定数据
		/// </summary>
		/// <param name="objSalesDetail"></param>
		public void SetDataSource(SalesDetailMaster objSalesDetail)
		{
			// The item is stored before rendering so RefreshData and the Selected event can reach
			// it later.
			this.salesItem = objSalesDetail;
			this.loadData(objSalesDetail);
		}
		/// <summary>
		/// 初始化数据
		/// </summary>
		/// <param name="objSalesDetail"></param>
		public void InitialDefaultData(SalesDetailMaster objSalesDetail)
		{
			// Unlike loadData, this path hides the retail-price label whatever the item holds,
			// does not store the item and does not rename the control.
			picProm.Visible = false;
			lblRetailPrice.Visible = false;
			if (objSalesDetail == null)
			{
				// With no item, the row shows a placeholder name, blanks the other labels and uses
				// line number 0.
				lblItemNameCode.Text = "还未配置默认商品!";
				lblRetailPrice.Text = "";
				lblSalesPrice.Text = "";
				lblSalesQty.Text = "";
				lblSalesAmt.Text = "";
				lblLineNo.Text = "0";
				return;
			}

			lblLineNo.Text = objSalesDetail.LineNo.ToString();

			//应收价
			lblRetailPrice.Text =
				"(原)" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.RetailPrice.ToString("N2");
			//零售价
			decimal retPrice = objSalesDetail.RetailPrice;
			//是否有其他费用:如果有其他费用零售价则改成其他费用
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				lblRetailPrice.Text =
				   "其他费用" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.DicItemAmt.ToString("N2");
			}

			//是否启用自定价格
			if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
			{
				lblRetailPrice.Text =
				   "(原)" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.PrimalRetailPrice.ToString("N2");
				retPrice = objSalesDetail.PrimalRetailPrice;

				//是否有其他费用:如果有其他费用零售价则改成其他费用
				if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
				{
					lblRetailPrice.Text =
					   "其他费用" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.DicItemAmt.ToString("N2");
				}
			}

			//判断是否有口味数据:如果有则展示口味
			if (objSalesDetail.DynamicAttrList != null && objSalesDetail.DynamicAttrList.Count > 0
				&& !string.IsNullOrEmpty(objSalesDetail.Define5))
			{
				lblRetailPrice.Text = string.Format("口味:{0}", objSalesDetail.Define5);
				if (objSalesDetail.Define5.Length > 15)
				{
					lblRetailPrice.Text = string.Format("口味:{0}", objSalesDetail.Define5.Substring(0, 15));
					ToolTip toolTip1 = new ToolTip();
					toolTip1.IsBalloon = true;
					toolTip1.SetToolTip(lblRetailPrice, string.Format("口味:{0}", objSalesDetail.Define5));
				}
			}
			//折扣价
			lblSalesPrice.Text =
				"售价" + (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesPrice.ToString("N2");

			//如果显示器宽度小于等于1024或者购物车小于等于350缩小显示
			int dspLineWidth = Screen.PrimaryScreen.Bounds.Width;
			int iscwWidt = SysConfig.GetInstance().G_uiConfig.ShoppingCartWidth;
			int UcSalesRowItemNameLength = SysConfig.GetInstance().G_uiConfig.UcSalesRowItemNameLength;
			if (dspLineWidth <= 1024 || iscwWidt <= 350)
			{
				lblSalesQty.Text =
				 string.Format("*{0}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
				lblSalesQty.Location = new Point(this.Width / 2, lblSalesQty.Location.Y);
			}
			//正常
			else
			{
				// Unlike loadData, the normal form here also formats the quantity with QtyNumber
				// decimals.
				lblSalesQty.Text =
				 string.Format("数量：{0}/{1}", objSalesDetail.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), objSalesDetail.UnitName);
			}
			lblSalesQty.Font = new Font(lblSalesQty.Font.FontFamily.Name
				, lblSalesQty.Font.Size, FontStyle.Bold);

			lblSalesAmt.Text =
				(SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + objSalesDetail.ShopSalesAmt.ToString("N2");
			//判断是否有其他费用:如果有其他费用金额则加上其他费用
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				lblSalesAmt.Text =
				   (SysConfig.GetInstance().paySymbol.Length > 1 ? "" : SysConfig.GetInstance().paySymbol) + (objSalesDetail.ShopSalesAmt + objSalesDetail.DicItemAmt).ToString("N2");
			}
			//是否显示编码还是显示自编码
			if (SysConfig.GetInstance().SysINIData.ShowItemCode)
			{
				lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.ItemCode);
			}
			else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
			{
				lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName, objSalesDetail.SelfNum);
			}
			else
			{
				lblItemNameCode.Text = string.Format("{0}", objSalesDetail.ItemName);
			}

			if (objSalesDetail.ItemName.Length > UcSalesRowItemNameLength)
			{
				if (SysConfig.GetInstance().SysINIData.ShowItemCode)
				{
					lblItemNameCode.Text = string.Format("{0}({1}) ", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength), objSalesDetail.ItemCode);
				}
				else if (SysConfig.GetInstance().SysINIData.ShowItemSelfNum && !string.IsNullOrEmpty(objSalesDetail.SelfNum))
				{
					lblItemNameCode.Text = string.Format("{0}({1})", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength), objSalesDetail.SelfNum);
				}
				else
				{
					lblItemNameCode.Text = string.Format("{0} ", objSalesDetail.ItemName.Substring(0, UcSalesRowItemNameLength));
				}
			}

			lblRetailPrice.ForeColor = Color.Black;

			lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name
				, lblRetailPrice.Font.Size, FontStyle.Regular, GraphicsUnit.Point, 134);

			//价格是经过调整的
			if (decimal.Round(retPrice, 2) != decimal.Round(objSalesDetail.ShopSalesPrice, 2))
			{
				//同时有其他费用和口味则不进入此流程
				if ((objSalesDetail.LstDicItem == null || objSalesDetail.LstDicItem.Count == 0)
					|| (objSalesDetail.DynamicAttrList == null || objSalesDetail.DynamicAttrList.Count == 0))
				{
					lblRetailPrice.Font = new Font(lblRetailPrice.Font.FontFamily.Name
						, lblRetailPrice.Font.Size, FontStyle.Strikeout, GraphicsUnit.Point, 134);

					lblRetailPrice.ForeColor = Color.Red;
				}
			}
			//判断是否有其他费用:变红色
			if (objSalesDetail.LstDicItem != null && objSalesDetail.LstDicItem.Count > 0)
			{
				lblRetailPrice.ForeColor = Color.Red;
			}

			// Unlike loadData, this path never touches the promotion badge beyond hiding it at the
			// start.
			if (objSalesDetail.SalesQty <= 0)
			{
				lblSalesQty.ForeColor = LineBackColor;
				lblSalesAmt.ForeColor = LineBackColor;
			}



			if (objSalesDetail.SingleRoundType != SRoundType.None
				&& objSalesDetail.RoundType != "0")
			{
				lblSalesAmt.ForeColor = LineBackColor;
			}
		}

		/// <summary>
		/// 刷新显示
		/// </summary>
		public void RefreshData()
		{
			// Reloads the object held in salesItem, so changes made to that object elsewhere
			// appear without calling SetDataSource again.
			this.loadData(this.salesItem);
		}


		/// <summary>
		/// Red, used as the foreground colour for quantity and amount warnings.
		/// </summary>
		private static readonly Color LineBackColor = Color.Red;

		/// <summary>
		/// 析构
		/// </summary>
		~UCSalesRow()
		{
		}

		/// <summary>
		/// 行点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void UCSalesRow_Click(object sender, EventArgs e)
		{
			// Sets a fixed highlight colour on this row only; this method never clears the
			// highlight on other rows.
			this.BackColor = System.Drawing.ColorTranslator.FromHtml("#95c385");
			if (this.Selected != null)
			{
				// Handlers receive the stored item and this row, so a row that only went through
				// InitialDefaultData reports a null item.
				this.Selected(this, new SelectSalesItemEventArgs() { SalesItem = this.salesItem, UCSalesRow = this });
			}
		}

		/// <summary>
		/// 更新表格行(热键用)
		/// </summary>
		/// <param name="uc"></param>
		public void UpCurrentUC(UCSalesRow uc)
		{
			// Highlights this row, but the event reports the passed row and its item, so the
			// caller picks the row that handlers treat as selected.
			this.BackColor = System.Drawing.ColorTranslator.FromHtml("#95c385");
			if (this.Selected != null)
			{
				this.Selected(this, new SelectSalesItemEventArgs() { SalesItem = uc.salesItem, UCSalesRow = uc });
			}
		}

		/// <summary>
		/// 加灰色分割线
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UCSalesRow_Paint(object sender, PaintEventArgs e)
		{
			// Draws a 1-pixel line along the bottom pixel row on every repaint; the pen is
			// disposed right after drawing.
			Pen p = new Pen(System.Drawing.ColorTranslator.FromHtml("#a6a5a5"), 1);
			e.Graphics.DrawLine(
				p,
				new Point(0, this.Height - 1),
				new Point(this.Width, this.Height - 1)
				);
			p.Dispose();
		}

		private void lblItemNameCode_Click(object sender, EventArgs e)
		{
			// Clicking any label selects the row as a click on its background does;
			// UCSalesRow_Click ignores its arguments, so passing nulls is harmless.
			UCSalesRow_Click(null, null);
		}

		private void lblSalesPrice_Click(object sender, EventArgs e)
		{
			UCSalesRow_Click(null, null);

		}

		private void lblSalesQty_Click(object sender, EventArgs e)
		{
			UCSalesRow_Click(null, null);
		}

		private void lblSalesAmt_Click(object sender, EventArgs e)
		{
			UCSalesRow_Click(null, null);
		}
	}
}
