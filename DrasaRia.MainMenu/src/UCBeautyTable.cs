/*
 * Runs a Windows Forms item picker made of a paged grid of item tiles, a paged row or two of
 * top-level category buttons, an optional row of child-category buttons, and a search bar. On
 * Load, the control styles itself from SysConfig, builds the tile grid, loads and binds the
 * categories, then clicks the first category. That click fills RightItemList through
 * SearchItemByCateOrCache, and BindRightItem draws page 1. RightItemList, CatItemList and
 * CatSecondList are each numbered by LineNo from 1, so every Bind method picks a page as a LineNo
 * range, and paging state lives in the index and total-page properties. Chosen items leave only
 * through the SelectItem event, while ItemsClick and ItemComeBack pass on the keyboard-icon and
 * back-button clicks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using TextBoxWatermark;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
	public class UCBeautyTable : UserControl
	{
		/// <summary>
		/// Font family used for the item tiles, the nav tile and every category button built at run
		/// time.
		/// </summary>
		public static readonly string FontName = "Microsoft JhengHei";
		/// <summary>
		/// Built by ShowItemList. It holds nRightPageSize UCItem tiles followed by one UCNav, so
		/// the nav always sits at index nRightPageSize, and the page binding and nav lookups rely
		/// on that order.
		/// </summary>
		private TablePanelEx TableItem;
		private TablePanelEx TableTopMenu;
		private TablePanelEx TableTopMenuTwo;
		private TablePanelEx TableSecondMenu;
		/// <summary>
		/// BtnSearchClick sets isKey to true and count to 0. TxtKeywordKeyUp recomputes isKey from
		/// the text only while count is 0 or less, and nothing in this class raises count.
		/// </summary>
		public bool isKey;
		public int count;
		private IContainer components;
		private Panel PanelPreviousCate;
		private Button BtnLeftCat;
		private Button BtnRightCat;
		private Button BtnLeftSecondCat;
		private Button BtnRightSecondCat;
		private Button BtnPreviousCat;
		private Button BtnNextCat;
		private TablePanelEx TableBody;
		private TableLayoutPanel TopMenu;
		private TableLayoutPanel SecondMeun;
		private TableLayoutPanel TableHeader;
		private Button BtnBack;
		private Label label1;
		private Panel panel2;
		private PictureBox BtnKeyboard;
		public WatermarkTextBox TxtSearchItem;
		private PictureBox PicSku;
		private TButton BtnNoCode;
		private TButton BtnSearchKey;
		/// <summary>
		/// Set to true by ShowTopMenuList when there are no categories at all.
		/// </summary>
		private bool allCateDisPlay
		{
			get;
			set;
		}
		/// <summary>
		/// Number of item tiles per page. The constructor sets 39, but ShowItemList replaces it
		/// with columns × rows − 1, because the last grid cell holds the nav tile.
		/// </summary>
		private int nRightPageSize
		{
			get;
			set;
		}
		private int nRightPageIndex
		{
			get;
			set;
		}
		/// <summary>
		/// Total item pages, ceil(items / nRightPageSize), or 0 when there are no items; for
		/// example 100 items at 39 per page gives 3.
		/// </summary>
		private int nRightTTLPage
		{
			get;
			set;
		}
		/// <summary>
		/// Category buttons per row. It starts at 7 and becomes UICateColumnCount when that value
		/// is above 1. In two-row mode one page takes twice this many categories.
		/// </summary>
		private int nCatPageSize
		{
			get;
			set;
		}
		private int nCatPageIndex
		{
			get;
			set;
		}
		private int nCatTTLPage
		{
			get;
			set;
		}
		private int nCatSecondPageSize
		{
			get;
			set;
		}
		private int nCatSecondPageIndex
		{
			get;
			set;
		}
		private int nCatSecondTTLPage
		{
			get;
			set;
		}
		/// <summary>
		/// Items for the current category or search. Each fill renumbers LineNo from 1 upward, and
		/// BindRightItem relies on that numbering to page.
		/// </summary>
		private List<ItemMaster> RightItemList
		{
			get;
			set;
		}
		private List<CategoryMaster> CatItemList
		{
			get;
			set;
		}
		private List<CategoryMaster> CatSecondList
		{
			get;
			set;
		}
		private Color unSelectedColor
		{
			get;
			set;
		}
		private Color unSelectedColor1
		{
			get;
			set;
		}
		private Color selectedColor
		{
			get;
			set;
		}
		private Color unSelectedColor_bj
		{
			get;
			set;
		}
		private Color unSelectedColor1_bj
		{
			get;
			set;
		}
		private Color selectedColor_bj
		{
			get;
			set;
		}
		private Color BlueCateBackColor;
		private Color BlueCateBorderColor;
		private Color ChoseCateBackColor
		{
			get;
			set;
		}
		/// <summary>
		/// CateCode of the last clicked top category, used as a StartsWith prefix on cached items.
		/// String.StartsWith with an empty prefix returns true, so until a category is clicked the
		/// prefix keeps every item.
		/// </summary>
		private string selectCateCode
		{
			get;
			set;
		}
		/// <summary>
		/// Trimmed search text from the previous key-up. It lets the first key-up after the box is
		/// emptied run one more search.
		/// </summary>
		private string preSearchKeyword = string.Empty;
		/// <summary>
		/// Environment.TickCount readings taken at the first and second typed characters.
		/// TxtKeywordKeyUp compares them.
		/// </summary>
		private int[] ts = new int[2];
		public event Action ItemsClick;
		public event Action<SelectItemEventArgs> SelectItem;
		public event Action ItemComeBack;
		public UCBeautyTable()
		{
			// The first six colours have alpha 0, so they are fully transparent when painted.
			// BindRightItem compares tiles against unSelectedColor and fills them with
			// unSelectedColor_bj.
			unSelectedColor = Color.FromArgb(0, 227, 235, 221);
			unSelectedColor1 = Color.FromArgb(0, 255, 255, 255);
			selectedColor = Color.FromArgb(0, 150, 195, 134);
			unSelectedColor_bj = Color.FromArgb(0, 248, 241, 230);
			unSelectedColor1_bj = Color.FromArgb(0, 255, 255, 255);
			selectedColor_bj = Color.FromArgb(0, 226, 234, 219);
			BlueCateBackColor = Color.FromArgb(58, 92, 179);
			BlueCateBorderColor = Color.FromArgb(45, 75, 154);
			ChoseCateBackColor = Color.FromArgb(238, 127, 48);
			selectCateCode = "";
			// Defaults only: ShowItemList and ShowTopMenuList overwrite the page sizes from
			// configuration.
			nRightPageSize = 39;
			nRightPageIndex = 1;
			nCatPageSize = 7;
			nCatPageIndex = 1;
			nCatSecondPageSize = 7;
			nCatSecondPageIndex = 1;
			InitializeComponent();
			// All run-time building waits for Load, so SysConfig is read when the control first
			// loads and not in the constructor.
			Load += this.UCBeautyTableLoad;
		}
		/// <summary>
		/// Order matters here. SearchItemByCateOrCache and BindRightItem index into TableItem, so
		/// ShowItemList must run before the first category click. ClickFirstTopMenu needs the
		/// buttons that ShowTopMenuList binds.
		/// </summary>
		private void UCBeautyTableLoad(object sender, EventArgs e)
		{
			InitForm();
			ShowItemList();
			ShowTopMenuList();
			ClickFirstTopMenu();
		}
		public void UCBeautyTableShow()
		{
			TxtSearchItem.Focus();
		}
		private void InitForm()
		{
			TextBoxTool.SetWatermark(TxtSearchItem, "条码/拼音码/名称[F1]");
			// Two-row mode makes the category band 100 px and gives TopMenu's second row half of
			// it. Otherwise the band is 50 px and the second row collapses to 0.
			if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
			{
				TableBody.RowStyles[1] = new RowStyle(SizeType.Absolute, 100f);
				TopMenu.RowStyles[1] = new RowStyle(SizeType.Percent, 50f);
			}
			else
			{
				TableBody.RowStyles[1] = new RowStyle(SizeType.Absolute, 50f);
				TopMenu.RowStyles[1] = new RowStyle(SizeType.Absolute, 0f);
			}
			bool uICateShowChild = SysConfig.GetInstance().G_uiConfig.UICateShowChild;
			// A height of 0 hides the child-category row when UICateShowChild is off.
			TableBody.RowStyles[2] = new RowStyle(SizeType.Absolute, uICateShowChild ? 50 : 0);
			// The child paging arrows start hidden. ShowSecondMenu shows them when the child list
			// is longer than one row.
			BtnLeftSecondCat.Visible = false;
			BtnRightSecondCat.Visible = false;
			BtnLeftSecondCat.Click += this.BtnLeftSecondCatClick;
			BtnRightSecondCat.Click += this.BtnRightSecondCatClick;
			BtnLeftCat.Click += this.BtnLeftCatClick;
			BtnRightCat.Click += this.BtnRightCatClick;
			// Previous/Next share handlers with the left/right arrows. ShowTopMenuList shows one
			// pair or the other, depending on the row mode.
			BtnPreviousCat.Click += this.BtnLeftCatClick;
			BtnNextCat.Click += this.BtnRightCatClick;
			// The same flat blue style is applied to each of the six paging buttons. Only
			// Previous/Next are also docked to fill their cells.
			BtnLeftCat.Margin = new Padding(0);
			BtnLeftCat.BackColor = BlueCateBackColor;
			BtnLeftCat.FlatStyle = FlatStyle.Flat;
			BtnLeftCat.FlatAppearance.BorderSize = 1;
			BtnLeftCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnLeftCat.ForeColor = Color.White;
			BtnRightCat.Margin = new Padding(0);
			BtnRightCat.BackColor = BlueCateBackColor;
			BtnRightCat.FlatStyle = FlatStyle.Flat;
			BtnRightCat.FlatAppearance.BorderSize = 1;
			BtnRightCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnRightCat.ForeColor = Color.White;

			BtnPreviousCat.Margin = new Padding(0);
			BtnPreviousCat.BackColor = BlueCateBackColor;
			BtnPreviousCat.FlatStyle = FlatStyle.Flat;
			BtnPreviousCat.FlatAppearance.BorderSize = 1;
			BtnPreviousCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnPreviousCat.ForeColor = Color.White;
			BtnPreviousCat.Dock = DockStyle.Fill;
			BtnNextCat.Margin = new Padding(0);
			BtnNextCat.BackColor = BlueCateBackColor;
			BtnNextCat.FlatStyle = FlatStyle.Flat;
			BtnNextCat.FlatAppearance.BorderSize = 1;
			BtnNextCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnNextCat.ForeColor = Color.White;
			BtnNextCat.Dock = DockStyle.Fill;
			BtnLeftSecondCat.Margin = new Padding(0);
			BtnLeftSecondCat.BackColor = BlueCateBackColor;
			BtnLeftSecondCat.FlatStyle = FlatStyle.Flat;
			BtnLeftSecondCat.FlatAppearance.BorderSize = 1;
			BtnLeftSecondCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnLeftSecondCat.ForeColor = Color.White;
			BtnRightSecondCat.Margin = new Padding(0);
			BtnRightSecondCat.BackColor = BlueCateBackColor;
			BtnRightSecondCat.FlatStyle = FlatStyle.Flat;
			BtnRightSecondCat.FlatAppearance.BorderSize = 1;
			BtnRightSecondCat.FlatAppearance.BorderColor = BlueCateBorderColor;
			BtnRightSecondCat.ForeColor = Color.White;
			PicSku.BackgroundImageLayout = ImageLayout.Stretch;
			PicSku.BackgroundImage = ResourceMain.beautyTxtBg;
			BtnKeyboard.BackColor = Color.Transparent;
			BtnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
			BtnKeyboard.BackgroundImage = ResourceMain.jp_beauty;
		}
		private void ShowItemList()
		{
			int uIItemColumnCount = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
			int uIItemRowCount = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;
			TableItem = new TablePanelEx();
			// The grid goes into TableBody row 3, the only Percent row, so it takes whatever
			// height the fixed rows leave.
			TableBody.Controls.Add(TableItem, 0, 3);
			TableItem.ColumnCount = uIItemColumnCount;
			for (int i = 1; i <= uIItemColumnCount; i++)
			{
				// Equal percentage columns; for example 5 columns give 20% each. The rows below
				// are split the same way.
				float width = 100f / uIItemColumnCount;
				TableItem.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
			}
			TableItem.Dock = DockStyle.Fill;
			TableItem.Name = "TableItem";
			TableItem.RowCount = uIItemRowCount;
			for (int j = 1; j <= uIItemRowCount; j++)
			{
				float height = 100f / uIItemRowCount;
				TableItem.RowStyles.Add(new RowStyle(SizeType.Percent, height));
			}
			int uIItemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
			// For example 5 columns × 8 rows = 40 cells, which leaves 39 item tiles and one cell
			// for the nav.
			nRightPageSize = uIItemColumnCount * uIItemRowCount - 1;
			// Tiles are added in order, so Controls[i] is the tile for the i-th item of a page.
			for (int k = 0; k < nRightPageSize; k++)
			{
				UCItem uCItem = new UCItem(uIItemFontSize, FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg, string.Empty, false);
				uCItem.BackColor = Color.FromArgb(51, 153, 51);
				uCItem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
				uCItem.Dock = DockStyle.Fill;
				TableItem.Controls.Add(uCItem);
			}
			// Added last, so it lands at index nRightPageSize. Its left/right events step through
			// item pages.
			UCNav uCNav = new UCNav(uIItemFontSize, FontName);
			uCNav.NavMenuLeft += this.BtnLeftItemClick;
			uCNav.NavMenuRight += this.BtnRightItemClick;
			uCNav.Dock = DockStyle.Fill;
			TableItem.Controls.Add(uCNav);
		}
		/// <summary>
		/// Steps back one page and rebinds, but only when the current page is after page 1.
		/// </summary>
		private void BtnLeftItemClick(object sender, EventArgs e)
		{
			if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
			{
				nRightPageIndex--;
				BindRightItem(nRightPageIndex);
			}
		}
		private void BtnRightItemClick(object sender, EventArgs e)
		{
			// Steps forward only while the current page is below nRightTTLPage, so nothing happens
			// when the total is 0.
			if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
			{
				nRightPageIndex++;
				BindRightItem(nRightPageIndex);
			}
		}
		/// <summary>
		/// Picks the page's items by LineNo range; for example page 2 at 39 per page takes LineNo
		/// 40 to 78. Tiles 0 to n−1 get those items in list order, and the rest are blanked.
		/// Styling depends on UIShowItemImage.
		/// </summary>
		private void BindRightItem(int nPageIndex)
		{
			int itemCount = 0;
			if (RightItemList != null)
			{
				// FindAll returns a list that may be empty but is not null, so itemCount is 0 for
				// a page past the end.
				List<ItemMaster> list = RightItemList.FindAll((ItemMaster p) => p.LineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.LineNo <= nPageIndex * nRightPageSize);
				if (list != null)
				{
					itemCount = list.Count;
				}
				for (int i = 0; list != null && i < list.Count; i++)
				{
					ItemMaster item = list[i];
					UCItem uCItem = TableItem.Controls[i] as UCItem;
					if (uCItem != null)
					{
						uCItem.SetDataSource(item, false);
						if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
						{
							// A tile whose BackColor already equals unSelectedColor is neither
							// recoloured nor rewired here.
							if (uCItem.BackColor != unSelectedColor)
							{
								uCItem.BackColor = unSelectedColor_bj;
								// Removing before adding keeps exactly one Selected subscription,
								// however many times a page is rebound.
								uCItem.Selected -= this.SelectedItem;
								uCItem.Selected += this.SelectedItem;
							}
							if (uCItem.BackgroundImage != null)
							{
								// With a tile image, LSBottomImg "0" gives white labels and any
								// other value gives red and black. Without an image the labels are
								// always red and black.
								if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
								{
									uCItem.lblItemName.ForeColor = Color.White;
									uCItem.lblPrice.ForeColor = Color.White;
								}
								else
								{
									uCItem.lblItemName.ForeColor = Color.Red;
									uCItem.lblPrice.ForeColor = Color.Black;
								}
							}
							else
							{
								uCItem.lblItemName.ForeColor = Color.Red;
								uCItem.lblPrice.ForeColor = Color.Black;
							}
						}
						else if (uCItem.BackgroundImage == null || uCItem.ForeColor == Color.Transparent)
						{
							Image backgroundImage = ResourceMain.main_product1;
							uCItem.BackgroundImageLayout = ImageLayout.Stretch;
							uCItem.BackgroundImage = backgroundImage;
							uCItem.BackColor = Color.Transparent;
							uCItem.ForeColor = Color.Black;
							uCItem.Selected -= this.SelectedItem;
							uCItem.Selected += this.SelectedItem;
						}
					}
				}
			}
			// itemCount stays 0 when RightItemList is null, so every slot is blanked. Blank slots also
			// drop their Selected handler and raise no selection.
			for (int j = itemCount; j < nRightPageSize; j++)
			{
				UCItem uCItem2 = TableItem.Controls[j] as UCItem;
				if (uCItem2 != null)
				{
					uCItem2.SetDataSource(null, false);
					if (SysConfig.GetInstance().G_uiConfig.UIShowItemImage)
					{
						uCItem2.BackColor = Color.Transparent;
					}
					else
					{
						uCItem2.BackColor = Color.Transparent;
						uCItem2.ForeColor = Color.Transparent;
					}
					uCItem2.Selected -= this.SelectedItem;
				}
			}
		}
		/// <summary>
		/// Copies the children first, empties the panel, then disposes each one. Only a button with
		/// a Tag has its Font disposed: category buttons get their own Font, while blank padding
		/// buttons have no Tag and use the inherited font.
		/// </summary>
		private static void DisposeMenuButtons(Control panel)
		{
			List<Control> controls = panel.Controls.Cast<Control>().ToList<Control>();
			panel.Controls.Clear();
			foreach (Control control in controls)
			{
				Font font = control.Tag != null ? control.Font : null;
				control.Dispose();
				if (font != null)
				{
					font.Dispose();
				}
			}
		}
		/// <summary>
		/// Tile selections are passed on unchanged to SelectItem subscribers.
		/// </summary>
		private void SelectedItem(object sender, SelectItemEventArgs e)
		{
			if (this.SelectItem != null)
			{
				this.SelectItem(e);
			}
		}
		private void ShowTopMenuList()
		{
			// Loads the root categories. The DisPlayItemCateAll setting is a comma list of
			// category Ids to leave out of the bar.
			CatItemList = CategoryBLL.getInstance().GetModelByRoot(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, "", SysConfig.GetInstance().G_uiConfig.UILossItemCate);
			string dissCate = SysConfig.GetInstance().SysINIData.DisPlayItemCateAll;
			if (!string.IsNullOrEmpty(dissCate))
			{
				string[] cateArray = dissCate.Split(',');
				for (int i = 0; i < cateArray.Length; i++)
				{
					// FindAll runs at once inside the loop, so the lambda sees the current i even
					// though it captures the loop variable.
					CatItemList = CatItemList.FindAll((CategoryMaster p) => p.Id != cateArray[i]).ToList<CategoryMaster>();
				}
				// After removal, LineNo is renumbered from 1 so that LineNo paging has no gaps.
				// Without a filter, the LineNo values from CategoryBLL are used as they are.
				int seq = 1;
				CatItemList.ForEach(delegate (CategoryMaster p)
				{
					p.LineNo = seq++;
				});
			}
			TableTopMenu = new TablePanelEx();
			TableTopMenu.BorderColor = BlueCateBorderColor;
			TableTopMenu.Name = "TableTopMenu";
			TableTopMenu.Dock = DockStyle.Fill;
			TableTopMenu.Padding = new Padding(0);
			TableTopMenu.Margin = new Padding(0);
			TableTopMenuTwo = new TablePanelEx();
			TableTopMenuTwo.BorderColor = BlueCateBorderColor;
			TableTopMenuTwo.Name = "TableTopMenuTwo";
			TableTopMenuTwo.Dock = DockStyle.Fill;
			TableTopMenuTwo.Padding = new Padding(0);
			TableTopMenuTwo.Margin = new Padding(0);
			// The old panels are removed by Name, so a rebuild replaces the earlier panels and
			// does not stack new ones beside them.
			TopMenu.Controls.RemoveByKey("TableTopMenu");
			TopMenu.Controls.RemoveByKey("TableTopMenuTwo");
			TopMenu.Controls.Add(TableTopMenu, 0, 0);
			if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
			{
				TopMenu.Controls.Add(TableTopMenuTwo, 0, 1);
			}
			// A column count of 0 or 1 keeps the default of 7. The child row always uses the same
			// width as the top row.
			if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
			{
				nCatPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
				nCatSecondPageSize = nCatPageSize;
			}
			TableTopMenu.Controls.Clear();
			TableTopMenuTwo.Controls.Clear();
			TableTopMenu.ColumnCount = nCatPageSize;
			TableTopMenuTwo.ColumnCount = nCatPageSize;
			for (int j = 0; j < nCatPageSize; j++)
			{
				TableTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
				TableTopMenuTwo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
			}
			TableTopMenu.RowCount = 1;
			TableTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			TableTopMenuTwo.RowCount = 1;
			TableTopMenuTwo.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			// The child panel is created only when child categories are shown. Elsewhere
			// TableSecondMenu is checked for null before use.
			if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
			{
				TableSecondMenu = new TablePanelEx();
				TableSecondMenu.BorderColor = BlueCateBorderColor;
				TableSecondMenu.Name = "TableSecondMenu";
				TableSecondMenu.Dock = DockStyle.Fill;
				TableSecondMenu.Padding = new Padding(0);
				TableSecondMenu.Margin = new Padding(0);
				SecondMeun.Controls.RemoveByKey("TableSecondMenu");
				SecondMeun.Controls.Add(TableSecondMenu, 0, 0);
				TableSecondMenu.Controls.Clear();
				TableSecondMenu.ColumnCount = nCatSecondPageSize;
				for (int k = 0; k < nCatPageSize; k++)
				{
					TableSecondMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100 / nCatPageSize * 100));
				}
				TableSecondMenu.RowCount = 1;
				TableSecondMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			}
			// If the categories fit in one row, every paging button is hidden. Otherwise
			// single-row mode shows the arrows and two-row mode shows Previous/Next.
			if (CatItemList != null && CatItemList.Count > 0)
			{
				if (CatItemList.Count <= nCatPageSize)
				{
					BtnLeftCat.Visible = false;
					BtnRightCat.Visible = false;
					BtnPreviousCat.Visible = false;
					BtnNextCat.Visible = false;
				}
				else
				{
					BtnLeftCat.Visible = true;
					BtnRightCat.Visible = true;
					BtnPreviousCat.Visible = false;
					BtnNextCat.Visible = false;
					if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
					{
						BtnLeftCat.Visible = false;
						BtnRightCat.Visible = false;
						BtnPreviousCat.Visible = true;
						BtnNextCat.Visible = true;
					}
				}
				// For example 15 categories at 7 per row give 3 pages. In two-row mode one page
				// takes 14, so a later page can be empty, and BindTopMenu then steps the index
				// back.
				nCatTTLPage = (int)Math.Ceiling(CatItemList.Count * 1.0 / nCatPageSize);
				BindTopMenu(1);
			}
			else
			{
				// With no categories the whole body, tile grid included, is hidden.
				TableBody.Visible = false;
				BtnLeftCat.Visible = false;
				BtnRightCat.Visible = false;
				BtnPreviousCat.Visible = false;
				BtnNextCat.Enabled = false;
				allCateDisPlay = true;
			}
		}
		/// <summary>
		/// Single-row mode takes LineNo (p−1)·n+1 to p·n. Two-row mode takes (p−1)·2n+1 to p·2n;
		/// for example n = 7 and page 2 gives 15 to 28. The first n go to TableTopMenu, the rest to
		/// TableTopMenuTwo, and each row is padded with blank buttons to n.
		/// </summary>
		private void BindTopMenu(int nPageIndex)
		{
			if (CatItemList == null)
			{
				return;
			}
			List<CategoryMaster> list = null;
			int firstRowCount = 0;
			if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
			{
				list = CatItemList.FindAll((CategoryMaster p) => p.LineNo >= (nPageIndex - 1) * (nCatPageSize * 2) + 1 && p.LineNo <= nPageIndex * (nCatPageSize * 2));
				if (list == null || list.Count <= 0)
				{
					// An empty page undoes the increment BtnRightCatClick just made and leaves the
					// current buttons on screen.
					nCatPageIndex--;
					return;
				}
				if (list.Count < nCatPageSize)
				{
					firstRowCount = list.Count;
				}
				else
				{
					firstRowCount = nCatPageSize;
				}
			}
			else
			{
				list = CatItemList.FindAll((CategoryMaster p) => p.LineNo >= (nPageIndex - 1) * nCatPageSize + 1 && p.LineNo <= nPageIndex * nCatPageSize);
				firstRowCount = list.Count;
			}
			// The skin is reset, then the old buttons in all three category panels are disposed,
			// child row included, before the new buttons are added.
			CommonFormSet.SetRetailBtnSkin(TableTopMenu, TradeTypeEnum.Cash, false);
			if (TableTopMenu != null)
			{
				DisposeMenuButtons(TableTopMenu);
			}
			CommonFormSet.SetRetailBtnSkin(TableTopMenuTwo, TradeTypeEnum.Cash, false);
			if (TableTopMenuTwo != null)
			{
				DisposeMenuButtons(TableTopMenuTwo);
			}
			CommonFormSet.SetRetailBtnSkin(TableSecondMenu, TradeTypeEnum.Cash, false);
			if (TableSecondMenu != null)
			{
				DisposeMenuButtons(TableSecondMenu);
			}
			for (int i = 0; list != null && i < firstRowCount; i++)
			{
				CategoryMaster categoryMaster = list[i];
				Button button = new Button();
				button.Name = categoryMaster.Id;
				// The Tag carries the CateCode. BtnTopMenuClick uses it as the search key, and
				// DisposeMenuButtons uses a non-null Tag to know the button owns its Font.
				button.Tag = categoryMaster.CateCode;
				// CateFontLength defaults to "5" when unset, and longer names are cut to that many
				// characters; for example an 8-character name shows its first 5. A non-numeric
				// setting makes Convert.ToInt32 throw.
				string cateFontLength = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;
				if (categoryMaster.CateName.Length <= Convert.ToInt32(cateFontLength))
				{
					button.Text = string.Format("{0}", categoryMaster.CateName);
				}
				else
				{
					button.Text = string.Format("{0}", categoryMaster.CateName.Substring(0, Convert.ToInt32(cateFontLength)));
				}
				button.AutoEllipsis = true;
				button.Margin = new Padding(1, 1, 0, 1);
				CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
				button.FlatStyle = FlatStyle.Flat;
				button.FlatAppearance.BorderSize = 0;
				button.Font = new Font(FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
				button.ForeColor = Color.White;
				button.Dock = DockStyle.Fill;
				button.Click += this.BtnTopMenuClick;
				TableTopMenu.Controls.Add(button);
			}
			// Blank padding buttons have no Tag and no Click handler, so clicking them does
			// nothing.
			if (list.Count < nCatPageSize)
			{
				int blankCount = nCatPageSize - list.Count;
				for (int j = 0; j < blankCount; j++)
				{
					Button button = new Button();
					button.Margin = new Padding(1, 1, 0, 1);
					CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
					button.FlatStyle = FlatStyle.Flat;
					button.FlatAppearance.BorderSize = 0;
					button.Dock = DockStyle.Fill;
					TableTopMenu.Controls.Add(button);
				}
			}
			if (SysConfig.GetInstance().G_uiConfig.UIShowCateInTwoRows)
			{
				int secondRowCount = nCatPageSize * 2;
				// If the page does not fill the first row, the second row is all blanks.
				if (list.Count < nCatPageSize)
				{
					for (int k = 0; k < nCatPageSize; k++)
					{
						Button button = new Button();
						button.Margin = new Padding(1, 0, 0, 1);
						CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
						button.FlatStyle = FlatStyle.Flat;
						button.FlatAppearance.BorderSize = 0;
						button.Dock = DockStyle.Fill;
						TableTopMenuTwo.Controls.Add(button);
					}
				}
				else
				{
					// Otherwise the remainder goes to row two; for example 10 on the page with 7
					// per row puts 3 category buttons there, followed by 4 blanks.
					secondRowCount = list.Count - nCatPageSize;
					for (int l = nCatPageSize; list != null && l < nCatPageSize + secondRowCount; l++)
					{
						CategoryMaster categoryMaster = list[l];
						Button button = new Button();
						button.Name = categoryMaster.Id;
						button.Tag = categoryMaster.CateCode;
						string cateFontLength = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.CateFontLength) ? "5" : SysConfig.GetInstance().SysINIData.CateFontLength;
						if (categoryMaster.CateName.Length <= Convert.ToInt32(cateFontLength))
						{
							button.Text = string.Format("{0}", categoryMaster.CateName);
						}
						else
						{
							button.Text = string.Format("{0}", categoryMaster.CateName.Substring(0, Convert.ToInt32(cateFontLength)));
						}
						button.AutoEllipsis = true;
						button.Margin = new Padding(1, 0, 0, 1);
						CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
						button.FlatStyle = FlatStyle.Flat;
						button.FlatAppearance.BorderSize = 0;
						button.Font = new Font(FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
						button.ForeColor = Color.White;
						button.Dock = DockStyle.Fill;
						button.Click += this.BtnTopMenuClick;
						TableTopMenuTwo.Controls.Add(button);
					}
					if (secondRowCount < nCatPageSize)
					{
						for (int m = secondRowCount; m < nCatPageSize; m++)
						{
							Button button = new Button();
							button.Margin = new Padding(1, 0, 0, 1);
							CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
							button.FlatStyle = FlatStyle.Flat;
							button.FlatAppearance.BorderSize = 0;
							button.Dock = DockStyle.Fill;
							TableTopMenuTwo.Controls.Add(button);
						}
					}
				}
			}
		}
		/// <summary>
		/// Resets item paging, records the clicked CateCode as the prefix filter, and reloads
		/// items. The highlight is applied last because the search re-applies SetRetailBtnSkin to
		/// both top panels.
		/// </summary>
		private void BtnTopMenuClick(object sender, EventArgs e)
		{
			nRightPageIndex = 1;
			Button button = (Button)sender;
			if (button != null)
			{
				string strKeyword = string.Empty;
				if (button.Tag != null)
				{
					strKeyword = button.Tag.ToString();
					selectCateCode = strKeyword;
				}
				SearchItemByCateOrCache(false, strKeyword);
				if (button != null)
				{
					button.BackColor = ChoseCateBackColor;
				}
			}
		}
		/// <summary>
		/// With cacheSearch set, the cache is filtered by the keyword against uppercased ItemCode,
		/// PYCode, SelfNum and ItemName, so callers pass an uppercased keyword. Without it, the
		/// items of a category are loaded. Both paths then drop excluded categories, sort,
		/// renumber, rebuild the child row, and show page 1.
		/// </summary>
		private void SearchItemByCateOrCache(bool cacheSearch, string strKeyword, params string[] DisPlayCateList)
		{
			if (cacheSearch)
			{
				// ArbitrarilySearch "1" matches with Contains and anything else with StartsWith.
				// OpenSearchZJ "1" also requires a MeasureFlag containing Z or S. CurrentClassItem
				// "1" also requires a CateCode starting with selectCateCode.
				if (SysConfig.GetInstance().SysINIData.OpenSearchZJ == "1")
				{
					if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
					{
						if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
						{
							RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
								((ItemMaster p) => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) &&
								(p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) 
								|| p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where((ItemMaster p) => p.CateCode.StartsWith(selectCateCode)).ToList<ItemMaster>();
						}
						else
						{
							RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
								((ItemMaster p) => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) &&
								(p.ItemCode.ToUpper().StartsWith(strKeyword) || p.PYCode.ToUpper().StartsWith(strKeyword) || 
								p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).Where((ItemMaster p) => p.CateCode.StartsWith(selectCateCode)).ToList<ItemMaster>();
						}
					}
					else if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
					{
						RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
							((ItemMaster p) => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) &&
							(p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) ||
							p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).ToList<ItemMaster>();
					}
					else
					{
						RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
							((ItemMaster p) => (p.MeasureFlag.ToUpper().Contains("Z") || p.MeasureFlag.ToUpper().Contains("S")) &&
							(p.ItemCode.ToUpper().StartsWith(strKeyword) || p.PYCode.ToUpper().StartsWith(strKeyword) 
							|| p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword))).ToList<ItemMaster>();
					}
				}
				else if (SysConfig.GetInstance().SysINIData.CurrentClassItem == "1")
				{
					if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
					{
						RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
							((ItemMaster p) => (p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) || 
							p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword))).Where((ItemMaster p) => p.CateCode.StartsWith(selectCateCode)).ToList<ItemMaster>();
					}
					else
					{
						RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
							((ItemMaster p) => p.ItemCode.ToUpper().StartsWith(strKeyword) || p.PYCode.ToUpper().StartsWith(strKeyword) ||
							p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword)).Where((ItemMaster p) => p.CateCode.StartsWith(selectCateCode)).ToList<ItemMaster>();
					}
				}
				else if (SysConfig.GetInstance().SysINIData.ArbitrarilySearch == "1")
				{
					RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
						((ItemMaster p) => p.ItemCode.ToUpper().Contains(strKeyword) || p.PYCode.ToUpper().Contains(strKeyword) ||
						p.SelfNum.ToUpper().Contains(strKeyword) || p.ItemName.ToUpper().Contains(strKeyword)).ToList<ItemMaster>();
				}
				else
				{
					RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
						((ItemMaster p) => p.ItemCode.ToUpper().StartsWith(strKeyword) || p.PYCode.ToUpper().StartsWith(strKeyword) || 
						p.SelfNum.ToUpper().StartsWith(strKeyword) || p.ItemName.ToUpper().StartsWith(strKeyword)).ToList<ItemMaster>();
				}
			}
			else
			{
				// The category load reads from the cache by the selectCateCode prefix when cache
				// search is on, and asks ItemBLL for the category otherwise.
				if (SysConfig.GetInstance().CacheSearchItem)
				{
					RightItemList = SysConfig.GetInstance().G_LstItemCache.FindAll
						((ItemMaster p) => p.CateCode.StartsWith(selectCateCode));
				}
				else
				{
					RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, "");
				}
				// A SortNo of 0 becomes int.MaxValue, so under SortDB "2" unsorted items go after
				// every numbered one.
				RightItemList.Where((ItemMaster p) => p.SortNo == 0).ToList<ItemMaster>().ForEach(delegate (ItemMaster p)
				{
					p.SortNo = 2147483647;
				});
			}
			// Only the first entry is used and split on commas. Each part is compared with the
			// CategoryId wrapped in single quotes, so a value such as 'A','B' removes items in
			// categories A and B. The loop stops early once nothing is left.
			if (DisPlayCateList != null && DisPlayCateList.Length > 0)
			{
				string firstCateEntry = DisPlayCateList[0];
				string[] cateItemArr = firstCateEntry.Split(',');
				for (int i = 0; i < cateItemArr.Length; i++)
				{
					RightItemList = RightItemList.Where((ItemMaster p) => "'" + p.CategoryId + "'" != cateItemArr[i]).ToList<ItemMaster>();
					if (RightItemList.Count == 0)
					{
						break;
					}
				}
			}
			// SortDB "0" sorts by ItemCode, "1" by PYCode, "2" by SortNo and "3" by RetailPrice.
			// Any other value keeps the source order. OrderBy is stable, so ties keep their
			// earlier order.
			if (SysConfig.GetInstance().SysINIData.SortDB == "0")
			{
				RightItemList = RightItemList.OrderBy((ItemMaster p) => p.ItemCode).ToList<ItemMaster>();
			}
			else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
			{
				RightItemList = RightItemList.OrderBy((ItemMaster p) => p.PYCode).ToList<ItemMaster>();
			}
			else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
			{
				RightItemList = RightItemList.OrderBy((ItemMaster p) => p.SortNo).ToList<ItemMaster>();
			}
			else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
			{
				RightItemList = RightItemList.OrderBy((ItemMaster p) => p.RetailPrice).ToList<ItemMaster>();
			}
			// This numbering is what BindRightItem pages by, so it has to follow the sort.
			for (int j = 0; j < RightItemList.Count; j++)
			{
				RightItemList[j].LineNo = j + 1;
			}
			// The child row is rebuilt from the same string, which is a CateCode on a category
			// click and the typed keyword on a cache search.
			if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
			{
				ShowSecondMenu(strKeyword);
			}
			if (RightItemList != null && RightItemList.Count > 0)
			{
				nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
			}
			else
			{
				nRightTTLPage = 0;
			}
			if (TableTopMenu.Controls != null && TableTopMenu.Controls.Count > 0)
			{
				CommonFormSet.SetRetailBtnSkin(TableTopMenu, TradeTypeEnum.Cash, false);
			}
			if (TableTopMenuTwo.Controls != null && TableTopMenuTwo.Controls.Count > 0)
			{
				CommonFormSet.SetRetailBtnSkin(TableTopMenuTwo, TradeTypeEnum.Cash, false);
			}
			if (TableItem.Controls != null && TableItem.Controls.Count > 0)
			{
				// The nav sits right after the last tile and is hidden when there is one page or
				// none.
				UCNav uCNav = TableItem.Controls[nRightPageSize] as UCNav;
				if (uCNav != null)
				{
					if (nRightTTLPage <= 1)
					{
						uCNav.Visible = false;
					}
					else
					{
						uCNav.Visible = true;
					}
				}
			}
			// Every new result starts at page 1.
			nRightPageIndex = 1;
			BindRightItem(1);
		}
		/// <summary>
		/// Loads the children of the given code. The arrows show only when the children do not fit
		/// one row. The page total is ceil(children / row width), and page 1 is bound.
		/// </summary>
		private void ShowSecondMenu(string strCatCode)
		{
			CatSecondList = CategoryBLL.getInstance().GetModelByChild(SysConfig.GetInstance().G_uiConfig.UICateIncludeItem, strCatCode);
			if (CatSecondList != null && CatSecondList.Count > nCatSecondPageSize)
			{
				BtnLeftSecondCat.Visible = true;
				BtnRightSecondCat.Visible = true;
			}
			else
			{
				BtnLeftSecondCat.Visible = false;
				BtnRightSecondCat.Visible = false;
			}
			if (CatSecondList != null && CatSecondList.Count > 0)
			{
				nCatSecondTTLPage = (int)Math.Ceiling(CatSecondList.Count * 1.0 / nCatPageSize);
			}
			else
			{
				nCatSecondTTLPage = 0;
			}
			nCatSecondPageIndex = 1;
			BindSecondMenu(1);
		}
		/// <summary>
		/// Pages the child list by its LineNo as returned by CategoryBLL, with no renumbering.
		/// Names are cut to a fixed 5 characters. Short pages are padded with blanks, and an empty
		/// page shows a full row of blanks.
		/// </summary>
		private void BindSecondMenu(int nPageIndex)
		{
			if (CatSecondList == null)
			{
				return;
			}
			List<CategoryMaster> list = CatSecondList.FindAll((CategoryMaster p) => p.LineNo >= (nPageIndex - 1) * nCatSecondPageSize + 1 && p.LineNo <= nPageIndex * nCatSecondPageSize);
			if (TableSecondMenu != null)
			{
				DisposeMenuButtons(TableSecondMenu);
			}
			if (list != null && list.Count > 0)
			{
				for (int i = 0; list != null && i < list.Count; i++)
				{
					CategoryMaster categoryMaster = list[i];
					Button button = new Button();
					button.Name = categoryMaster.Id;
					button.Tag = categoryMaster.CateCode;
					if (categoryMaster.CateName.Length <= 5)
					{
						button.Text = string.Format("{0}", categoryMaster.CateName);
					}
					else
					{
						button.Text = string.Format("{0}", categoryMaster.CateName.Substring(0, 5));
					}
					button.AutoEllipsis = true;
					button.Margin = new Padding(1, 0, 0, 1);
					CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
					button.FlatStyle = FlatStyle.Flat;
					button.FlatAppearance.BorderSize = 0;
					button.Font = new Font(FontName, SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
					button.ForeColor = Color.White;
					button.Dock = DockStyle.Fill;
					button.Click += this.BtnSecondMenuClick;
					if (TableSecondMenu != null)
					{
						TableSecondMenu.Controls.Add(button);
					}
				}
				int blankCount = nCatSecondPageSize - list.Count;
				if (blankCount > 0)
				{
					for (int j = 0; j < blankCount; j++)
					{
						Button button = new Button();
						button.Margin = new Padding(1, 0, 0, 1);
						CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
						button.FlatStyle = FlatStyle.Flat;
						button.FlatAppearance.BorderSize = 0;
						button.ForeColor = Color.White;
						button.Dock = DockStyle.Fill;
						if (TableSecondMenu != null)
						{
							TableSecondMenu.Controls.Add(button);
						}
					}
				}
			}
			else
			{
				for (int k = 0; k < nCatSecondPageSize; k++)
				{
					Button button = new Button();
					button.Margin = new Padding(1, 0, 0, 1);
					CommonFormSet.SetRetailCateBtnSkin(button, TradeTypeEnum.Cash, false);
					button.FlatStyle = FlatStyle.Flat;
					button.FlatAppearance.BorderSize = 0;
					button.ForeColor = Color.White;
					button.Dock = DockStyle.Fill;
					if (TableSecondMenu != null)
					{
						TableSecondMenu.Controls.Add(button);
					}
				}
			}
			CommonFormSet.SetRetailBtnSkin(TableSecondMenu, TradeTypeEnum.Cash, false);
		}
		/// <summary>
		/// Loads the clicked child category straight from ItemBLL, whatever the cache setting. It
		/// applies the same SortDB ordering, numbering and page count as the category search, but
		/// it neither rebuilds the child row nor filters out hidden categories.
		/// </summary>
		private void BtnSecondMenuClick(object sender, EventArgs e)
		{
			nRightPageIndex = 1;
			Button button = (Button)sender;
			if (button != null)
			{
				string strKeyword = string.Empty;
				if (button.Tag != null)
				{
					strKeyword = button.Tag.ToString();
				}
				RightItemList = ItemBLL.getInstance().GetModelListByCat(strKeyword, "");
				if (SysConfig.GetInstance().SysINIData.SortDB == "0")
				{
					RightItemList = RightItemList.OrderBy((ItemMaster p) => p.ItemCode).ToList<ItemMaster>();
				}
				else if (SysConfig.GetInstance().SysINIData.SortDB == "1")
				{
					RightItemList = RightItemList.OrderBy((ItemMaster p) => p.PYCode).ToList<ItemMaster>();
				}
				else if (SysConfig.GetInstance().SysINIData.SortDB == "2")
				{
					RightItemList = RightItemList.OrderBy((ItemMaster p) => p.SortNo).ToList<ItemMaster>();
				}
				else if (SysConfig.GetInstance().SysINIData.SortDB == "3")
				{
					RightItemList = RightItemList.OrderBy((ItemMaster p) => p.RetailPrice).ToList<ItemMaster>();
				}
				for (int i = 0; i < RightItemList.Count; i++)
				{
					RightItemList[i].LineNo = i + 1;
				}
				if (RightItemList != null && RightItemList.Count > 0)
				{
					nRightTTLPage = (int)Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize);
				}
				else
				{
					nRightTTLPage = 0;
				}
				if (TableSecondMenu.Controls != null && TableSecondMenu.Controls.Count > 0)
				{
					// The child row is re-skinned with TradeTypeEnum.Refund, while the top rows
					// use Cash.
					CommonFormSet.SetRetailBtnSkin(TableSecondMenu, TradeTypeEnum.Refund, false);
				}
				if (button != null)
				{
					button.BackColor = ChoseCateBackColor;
				}
				if (TableItem.Controls != null && TableItem.Controls.Count > 0)
				{
					UCNav uCNav = TableItem.Controls[nRightPageSize] as UCNav;
					if (uCNav != null)
					{
						if (nRightTTLPage <= 1)
						{
							uCNav.Visible = false;
						}
						else
						{
							uCNav.Visible = true;
						}
					}
				}
				BindRightItem(1);
			}
		}
		/// <summary>
		/// Runs the click handler on the first top button, so the control opens on the first
		/// category.
		/// </summary>
		private void ClickFirstTopMenu()
		{
			if (TableTopMenu.Controls != null && TableTopMenu.Controls.Count > 0)
			{
				Button button = TableTopMenu.Controls[0] as Button;
				if (button != null)
				{
					BtnTopMenuClick(button, null);
				}
			}
		}
		/// <summary>
		/// Moves back one category page. When child categories are shown it also reloads the child
		/// row with an empty code, because no category on the new page has been clicked.
		/// </summary>
		private void BtnLeftCatClick(object sender, EventArgs e)
		{
			if (nCatPageIndex > 1 && nCatPageIndex - 1 >= 1)
			{
				nCatPageIndex--;
				BindTopMenu(nCatPageIndex);
				if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
				{
					ShowSecondMenu("");
				}
			}
		}
		private void BtnRightCatClick(object sender, EventArgs e)
		{
			if (nCatPageIndex < nCatTTLPage && nCatPageIndex + 1 <= nCatTTLPage)
			{
				nCatPageIndex++;
				BindTopMenu(nCatPageIndex);
				if (SysConfig.GetInstance().G_uiConfig.UICateShowChild)
				{
					ShowSecondMenu("");
				}
			}
		}
		/// <summary>
		/// Child paging keeps the current top category and only rebinds the child buttons.
		/// </summary>
		private void BtnLeftSecondCatClick(object sender, EventArgs e)
		{
			if (nCatSecondPageIndex > 1 && nCatSecondPageIndex - 1 >= 1)
			{
				nCatSecondPageIndex--;
				BindSecondMenu(nCatSecondPageIndex);
			}
		}
		private void BtnRightSecondCatClick(object sender, EventArgs e)
		{
			if (nCatSecondPageIndex < nCatSecondTTLPage && nCatSecondPageIndex + 1 <= nCatSecondTTLPage)
			{
				nCatSecondPageIndex++;
				BindSecondMenu(nCatSecondPageIndex);
			}
		}
		private void BtnBackClick(object sender, EventArgs e)
		{
			if (this.ItemComeBack != null)
			{
				this.ItemComeBack();
			}
		}
		private void BtnKeyboardClick(object sender, EventArgs e)
		{
			if (this.ItemsClick != null)
			{
				this.ItemsClick();
			}
		}
		/// <summary>
		/// Blank input is ignored. Input that passes the long-numeric checkIsMobilePayCode test is
		/// logged masked and dropped. Otherwise an exact cache or database lookup runs, with a
		/// picker dialog for several hits. A found item is checked for Status and IsSys, then
		/// raised through SelectItem. If nothing is found, a match count decides between the picker
		/// and the not-found messages.
		/// </summary>
		private void BtnSearchClick(object sender, EventArgs e)
		{
			string searchText = TxtSearchItem.Text.Trim();
			if (string.IsNullOrEmpty(searchText))
			{
				return;
			}
			// Only the last four characters reach the log, e.g. ****1234. The search stops here
			// without a message.
			if (searchText.Length >= 16 && Utils.IsNum(searchText)
				  && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode)
				  && !SysConfig.GetInstance().SysINIData.IsShowYdPay
				  && Utils.checkIsMobilePayCode(searchText)
				  )
			{
				Log.SaveLogByBusiness(string.Format("美业版本:当前扫码:{0} 被识别为移动支付码", "****" + searchText.Substring(searchText.Length - 4)));
				return;
			}
			TxtSearchItem.Text = searchText;
			TxtSearchItem.SelectAll();
			ItemMaster itemMaster = null;
			List<ItemMaster> list = null;
			// Sets isKey to true and count to 0 so the next key-up decides isKey again from the
			// text.
			this.isKey = true;
			this.count = 0;
			Log.SaveLogByBusiness(string.Format("美业版本:当前文本框文本值:{0}", searchText));
			string hideCateIds = SysConfig.GetInstance().HideCateIds;
			// Stays "0" unless the INI sets another value. Any other value makes the later lookups
			// exact.
			string skuItemAccurate = "0";
			if (SysConfig.GetInstance().SysINIData.SkuItemAccurate != "0")
			{
				skuItemAccurate = SysConfig.GetInstance().SysINIData.SkuItemAccurate;
			}
			bool isAccurate = skuItemAccurate != "0";
			if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache.Count > 0)
			{
				// Exact, case-sensitive equality on ItemCode or SelfNum.
				List<ItemMaster> cacheMatches = (from p in SysConfig.GetInstance().G_LstItemCache
										  where p.ItemCode == searchText || p.SelfNum == searchText
										  select p).ToList<ItemMaster>();
				if (cacheMatches != null && cacheMatches.Count > 0)
				{
					if (cacheMatches.Count == 1)
					{
						itemMaster = cacheMatches[0];
						Log.SaveLogByBusiness(string.Format("当前文本框文本值:{0},缓存数据", searchText));
					}
					else
					{
						// After OK, the first non-null returned item is raised and the method
						// returns, and Cancel returns at once. OK with an empty list falls through
						// with no item, and the not-found branch below may open the picker again.
						using (FrmSelectItem frmSelectItem = new FrmSelectItem(null, searchText, new string[0]))
						{
							frmSelectItem.Size = new Size(1024, 720);
							frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
							frmSelectItem.TopMost = true;
							frmSelectItem.ShowDialog();
							if (frmSelectItem.DialogResult == DialogResult.OK)
							{
								list = frmSelectItem.ReturnItemList;
								if (list != null && list.Count > 0)
								{
									foreach (ItemMaster item in list)
									{
										itemMaster = item;
										if (itemMaster != null)
										{
											Log.SaveLogByBusiness(string.Format("从商品弹出窗选择商品{2},加入购物车!", searchText, SysConfig.ElecBarRule, itemMaster.ItemCode));
											if (SelectItem != null)
											{
												SelectItem(new SelectItemEventArgs
												{
													Item = itemMaster
												});
											}
											TxtSearchItem.Text = string.Empty;
											TxtSearchItem.Focus();
											return;
										}
									}
								}
							}
							else
							{
								return;
							}
						}
					}
				}
				else
				{
					// With no exact cache hit, ItemBLL is asked by other code. A case-insensitive
					// OtherCode match in the multi-code cache then replaces that result with the
					// cached item of the same Id, which is null if that Id is not cached.
					itemMaster = ItemBLL.getInstance().GetModelItemByOtherCode(searchText, isAccurate);
					if (SysConfig.GetInstance().G_LstMultiItemCache != null && SysConfig.GetInstance().G_LstMultiItemCache.Count > 0)
					{
						ItemMultiCodeMaster objMultiCache = (from p in SysConfig.GetInstance().G_LstMultiItemCache
															 where string.Compare(p.OtherCode, searchText, true) == 0
															 select p).FirstOrDefault<ItemMultiCodeMaster>();
						if (objMultiCache != null)
						{
							itemMaster = (from p in SysConfig.GetInstance().G_LstItemCache
										  where string.Compare(p.Id, objMultiCache.ItemId, true) == 0
										  select p).FirstOrDefault<ItemMaster>();
						}
					}
				}
			}
			else
			{
				// The database keyword search with its picker runs only when no category is hidden
				// and the lookup is not exact.
				if (string.IsNullOrEmpty(hideCateIds) && skuItemAccurate == "0")
				{
					List<ItemMaster> keywordMatches = ItemBLL.getInstance().GetModelByKeywordOther(searchText, hideCateIds, string.Empty, new string[0]);
					if (keywordMatches != null && keywordMatches.Count > 0)
					{
						if (keywordMatches.Count == 1)
						{
							itemMaster = keywordMatches[0];
						}
						else
						{
							using (FrmSelectItem frmSelectItem = new FrmSelectItem(null, searchText, new string[0]))
							{
								frmSelectItem.Size = new Size(1024, 720);
								frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
								frmSelectItem.TopMost = true;
								frmSelectItem.ShowDialog();
								if (frmSelectItem.DialogResult == DialogResult.OK)
								{
									list = frmSelectItem.ReturnItemList;
									if (list != null && list.Count > 0)
									{
										foreach (ItemMaster item in list)
										{
											itemMaster = item;
											if (itemMaster != null)
											{
												Log.SaveLogByBusiness(string.Format("从商品弹出窗选择商品{0},加入购物车!", itemMaster.ItemCode));
												if (SelectItem != null)
												{
													SelectItem(new SelectItemEventArgs
													{
														Item = itemMaster
													});
												}
												TxtSearchItem.Text = string.Empty;
												TxtSearchItem.Focus();
												return;
											}
										}
									}
								}
								else
								{
									return;
								}
							}
						}
					}
				}
				// Fallback query, accepted only when it returns exactly one item.
				if (itemMaster == null)
				{
					List<ItemMaster> singleMatches = ItemBLL.getInstance().GetModelByKeywordOther(searchText, hideCateIds, "", new string[0]);
					if (singleMatches != null && singleMatches.Count == 1)
					{
						itemMaster = singleMatches[0];
					}
				}
			}
			// Items with Status "1" or IsSys 1 are refused with a message and the box is cleared.
			if (itemMaster != null && itemMaster.Status == "1")
			{
				DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]已停售.", itemMaster.ItemCode, itemMaster.ItemName), "商品", new int[0]);
				TxtSearchItem.Text = string.Empty;
				return;
			}
			if (itemMaster != null && itemMaster.IsSys == 1)
			{
				DrasaRiaMessageBox.ShowMsg(string.Format("商品[{0}-{1}]不允许增加.", itemMaster.ItemCode, itemMaster.ItemName), "商品", new int[0]);
				TxtSearchItem.Text = string.Empty;
				return;
			}
			if (itemMaster != null)
			{
				Log.SaveLogByBusiness(string.Format("查找到商品:{0},加入购物车!", itemMaster.ItemCode));
				if (SelectItem != null)
				{
					SelectItem(new SelectItemEventArgs
					{
						Item = itemMaster
					});
				}
				TxtSearchItem.Text = string.Empty;
				TxtSearchItem.Focus();
			}
			else
			{
				// The count comes from a fuzzy cache scan when cache search is on and the lookup
				// is not exact, and from ItemBLL otherwise. Any positive count opens the picker,
				// and this picker raises every returned item in turn before returning.
				int matchCount = 1;
				if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache.Count > 0 && !isAccurate)
				{
					// Contains here is case-sensitive, except that PYCode is compared with the
					// uppercased text.
					List<ItemMaster> fuzzyMatches = SysConfig.GetInstance().G_LstItemCache.FindAll((ItemMaster p) => p.ItemCode.Contains(searchText) || p.ItemName.Contains(searchText) || p.SelfNum.Contains(searchText) || p.SpuCode.Contains(searchText) || p.PYCode.Contains(searchText.ToUpper()));
					if (fuzzyMatches != null)
					{
						matchCount = fuzzyMatches.Count;
					}
				}
				else
				{
					matchCount = ItemBLL.getInstance().GetTTLCountByKeyword(searchText, hideCateIds, skuItemAccurate, "");
				}
				if (matchCount > 0)
				{
					using (FrmSelectItem frmSelectItem = new FrmSelectItem(null, searchText, new string[0]))
					{
						frmSelectItem.Size = new Size(1024, 720);
						frmSelectItem.StartPosition = FormStartPosition.CenterScreen;
						frmSelectItem.TopMost = true;
						frmSelectItem.ShowDialog();
						if (frmSelectItem.DialogResult == DialogResult.OK)
						{
							list = frmSelectItem.ReturnItemList;
							if (list != null && list.Count > 0)
							{
								foreach (ItemMaster item in list)
								{
									itemMaster = item;
									if (itemMaster != null)
									{
										Log.SaveLogByBusiness(string.Format("从商品弹出窗选择商品{0},加入购物车!", itemMaster.ItemCode));
										if (SelectItem != null)
										{
											SelectItem(new SelectItemEventArgs
											{
												Item = itemMaster
											});
										}
										TxtSearchItem.Text = string.Empty;
										TxtSearchItem.Focus();
									}
								}
							}
						}
					}
					return;
				}
				// A non-empty GetItemStr result shows a hidden-category message. Only a null
				// result counts as not found. In the List store version that shows a confirm box.
				// Other versions may block on the main-store permission check or offer to create
				// the item.
				List<ItemMaster> codeItems = ItemBLL.getInstance().GetItemStr(searchText, skuItemAccurate, "");
				if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.List)
				{
					if (codeItems != null)
					{
						if (codeItems.Count > 0)
						{
							DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!", new int[0]);
							return;
						}
					}
					else
					{
						DrasaRiaMessageBox.ShowConfirmMsg("商品[" + searchText + "]未找到", "商品", null);
						return;
					}
				}
				else
				{
					if (codeItems != null)
					{
						if (codeItems.Count > 0)
						{
							DrasaRiaMessageBox.ShowMsg("不显示的分类下的商品不可搜索!", new int[0]);
							return;
						}
					}
					else
					{
						if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore && !JsonFile<bool>.IsSubstorePermmgr("2510", SysConfig.GetInstance().SubstorePermmgrList))
						{
							DrasaRiaMessageBox.ShowMsg("查询无该条码商品资料.", new int[0]);
							return;
						}
						// FrmAddItem opens only when SelectItemIsAddNew is "1" and the user
						// answers Yes. It gets the typed text as its keyword.
						if (SysConfig.GetInstance().SysINIData.SelectItemIsAddNew == "1" && DrasaRiaMessageBox.ShowConfirmMsg("商品[" + searchText + "]未找到，是否新增该商品", "商品", null) == DialogResult.Yes)
						{
							new FrmAddItem
							{
								StartPosition = FormStartPosition.CenterParent,
								keyWord = searchText
							}.ShowDialog();
						}
					}
					TxtSearchItem.SelectAll();
				}
			}
		}
		/// <summary>
		/// Swallows *, + and /, and swallows - only while the box is empty. Enter, character 13,
		/// clicks the search button and keeps focus in the box.
		/// </summary>
		private void TxtKeywordKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar.ToString() == "*" || e.KeyChar.ToString() == "+" || e.KeyChar.ToString() == "/")
			{
				e.Handled = true;
			}
			if (e.KeyChar == '-' && ((WatermarkTextBox)sender).Text.Trim() == "")
			{
				e.Handled = true;
			}
			if (e.KeyChar == Convert.ToChar(13))
			{
				BtnSearchKey.PerformClick();
				TxtSearchItem.Focus();
				e.Handled = true;
			}
		}
		/// <summary>
		/// Works only when OpenKeyboardSearch is "1", and Escape is ignored. isKey comes from
		/// long.TryParse: "123" gives true and "12a" false. Non-numeric text reruns the cache
		/// search on every key-up, plus one run when the box is cleared. Numeric text searches only
		/// once the first two characters arrived more than 40 ms apart.
		/// </summary>
		private void TxtKeywordKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				return;
			}
			if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
			{
				string hideCateIds = SysConfig.GetInstance().HideCateIds;
				string keyword = TxtSearchItem.Text.Trim();
				if (count <= 0 && !string.IsNullOrEmpty(keyword))
				{
					long parsedNumber = 0L;
					this.isKey = long.TryParse(keyword, out parsedNumber);
				}
				if (!this.isKey)
				{
					if (!string.IsNullOrEmpty(keyword) || !string.IsNullOrEmpty(preSearchKeyword))
					{
						// Hidden category ids are passed as the exclusion list, so items in them
						// drop out of the typed results.
						SearchItemByCateOrCache(true, keyword.ToUpper(), new string[]
						{
							hideCateIds
						});
					}
				}
				else
				{
					// The first character (odd length, under 3) stamps ts[0] and the second (even
					// length, under 3) stamps ts[1]. Later characters leave both alone. For
					// example ticks 1000 and 1200 give a gap of 200 and every later key-up
					// searches, while 1000 and 1020 give 20 and none does.
					if (keyword.Length % 2 != 0)
					{
						if (keyword.Length < 3)
						{
							ts[0] = Environment.TickCount;
						}
					}
					else if (keyword.Length < 3)
					{
						ts[1] = Environment.TickCount;
					}
					if (keyword.Length > 1 && Math.Abs(ts[1] - ts[0]) > 40)
					{
						SearchItemByCateOrCache(true, keyword.ToUpper(), new string[]
						{
							hideCateIds
						});
					}
					else if (keyword == null || keyword.Length <= 0)
					{
						// Clearing the box runs an empty-keyword search to refresh the grid.
						SearchItemByCateOrCache(true, keyword.ToUpper(), new string[]
						{
							hideCateIds
						});
					}
				}
				// Saved so the next key-up can tell the box was emptied.
				preSearchKeyword = keyword;
			}
		}
		/// <summary>
		/// The staff check can refuse with a message before the dialog opens. On OK, the item found
		/// by the fixed keyword gets the dialog's price in all three price fields, its name and its
		/// quantity, and is raised through SelectItem.
		/// </summary>
		private void BtnNoCodeClick(object sender, EventArgs e)
		{
			if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
			{
				DrasaRiaMessageBox.ShowMsg("禁止无码收银!", new int[0]);
				return;
			}
			using (FrmNoCodeItems frmNoCodeItems = new FrmNoCodeItems(false))
			{
				frmNoCodeItems.StartPosition = FormStartPosition.CenterScreen;
				frmNoCodeItems.ShowInTaskbar = false;
				frmNoCodeItems.ShowDialog();
				if (frmNoCodeItems.DialogResult == DialogResult.OK)
				{
					decimal itemPrices = frmNoCodeItems.ItemPrices;
					string returnConten = frmNoCodeItems.ReturnConten;
					decimal itemQtys = frmNoCodeItems.ItemQtys;
					ItemMaster modelByKeyword = ItemBLL.getInstance().GetModelByKeyword("999999999");
					if (modelByKeyword != null)
					{
						modelByKeyword.RetailPrice = itemPrices;
						modelByKeyword.VipPrice1 = itemPrices;
						modelByKeyword.WholePrice1 = itemPrices;
						modelByKeyword.ItemName = returnConten;
						modelByKeyword.CodeSalesQty = itemQtys;
						if (SelectItem != null)
						{
							SelectItem(new SelectItemEventArgs
							{
								Item = modelByKeyword
							});
						}
					}
					else
					{
						DrasaRiaMessageBox.ShowMsg("无码商品未找到.", new int[0]);
					}
				}
			}
			// Focus goes back to the search box after the dialog, whatever its result.
			TxtSearchItem.Focus();
		}
		/// <summary>
		/// Keeps keyboard and scanner input in the search box whenever the control gains focus.
		/// </summary>
		private void UCBeautyTable_Enter(object sender, EventArgs e)
		{
			TxtSearchItem.Focus();
		}
		/// <summary>
		/// Disposes the components container along with the control. The run-time menu buttons are
		/// disposed by DisposeMenuButtons instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Static layout. TableBody has five rows: header 50 px, category band 100 px, child row 50
		/// px, the item grid filling the rest, and the search bar 60 px. InitForm later resizes
		/// rows 1 and 2, and ShowItemList fills row 3. The event hookups for the back, no-code,
		/// search and keyboard buttons, the text box and Enter are made here.
		/// </summary>
		private void InitializeComponent()
		{
			BtnRightSecondCat = new Button();
			BtnLeftSecondCat = new Button();
			PanelPreviousCate = new Panel();
			BtnPreviousCat = new Button();
			BtnRightCat = new Button();
			BtnLeftCat = new Button();
			BtnNextCat = new Button();
			TableBody = new TablePanelEx();
			TopMenu = new TableLayoutPanel();
			SecondMeun = new TableLayoutPanel();
			TableHeader = new TableLayoutPanel();
			BtnBack = new Button();
			label1 = new Label();
			panel2 = new Panel();
			BtnNoCode = new TButton();
			BtnSearchKey = new TButton();
			BtnKeyboard = new PictureBox();
			TxtSearchItem = new WatermarkTextBox();
			PicSku = new PictureBox();
			PanelPreviousCate.SuspendLayout();
			TableBody.SuspendLayout();
			TopMenu.SuspendLayout();
			SecondMeun.SuspendLayout();
			TableHeader.SuspendLayout();
			panel2.SuspendLayout();
			((ISupportInitialize)BtnKeyboard).BeginInit();
			((ISupportInitialize)PicSku).BeginInit();
			SuspendLayout();
			BtnRightSecondCat.BackColor = Color.Transparent;
			BtnRightSecondCat.Dock = DockStyle.Fill;
			BtnRightSecondCat.FlatAppearance.BorderSize = 0;
			BtnRightSecondCat.FlatStyle = FlatStyle.Flat;
			BtnRightSecondCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnRightSecondCat.Location = new Point(750, 0);
			BtnRightSecondCat.Margin = new Padding(0);
			BtnRightSecondCat.Name = "BtnRightSecondCat";
			BtnRightSecondCat.Size = new Size(50, 50);
			BtnRightSecondCat.TabIndex = 2;
			BtnRightSecondCat.Text = ">";
			BtnRightSecondCat.UseVisualStyleBackColor = false;
			BtnLeftSecondCat.BackColor = Color.Transparent;
			BtnLeftSecondCat.Dock = DockStyle.Fill;
			BtnLeftSecondCat.FlatAppearance.BorderSize = 0;
			BtnLeftSecondCat.FlatStyle = FlatStyle.Flat;
			BtnLeftSecondCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnLeftSecondCat.Location = new Point(700, 0);
			BtnLeftSecondCat.Margin = new Padding(0);
			BtnLeftSecondCat.Name = "BtnLeftSecondCat";
			BtnLeftSecondCat.Size = new Size(50, 50);
			BtnLeftSecondCat.TabIndex = 1;
			BtnLeftSecondCat.Text = "<";
			BtnLeftSecondCat.UseVisualStyleBackColor = false;
			TopMenu.SetColumnSpan(PanelPreviousCate, 2);
			PanelPreviousCate.Controls.Add(BtnPreviousCat);
			PanelPreviousCate.Controls.Add(BtnRightCat);
			PanelPreviousCate.Controls.Add(BtnLeftCat);
			PanelPreviousCate.Dock = DockStyle.Fill;
			PanelPreviousCate.Location = new Point(700, 0);
			PanelPreviousCate.Margin = new Padding(0);
			PanelPreviousCate.Name = "PanelPreviousCate";
			PanelPreviousCate.Size = new Size(100, 50);
			PanelPreviousCate.TabIndex = 0;
			BtnPreviousCat.BackColor = Color.Transparent;
			BtnPreviousCat.FlatAppearance.BorderSize = 0;
			BtnPreviousCat.FlatStyle = FlatStyle.Flat;
			BtnPreviousCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnPreviousCat.Location = new Point(1, 0);
			BtnPreviousCat.Margin = new Padding(1, 1, 0, 0);
			BtnPreviousCat.Name = "BtnPreviousCat";
			BtnPreviousCat.Size = new Size(100, 49);
			BtnPreviousCat.TabIndex = 3;
			BtnPreviousCat.Text = "上一页";
			BtnPreviousCat.UseVisualStyleBackColor = false;
			BtnRightCat.BackColor = Color.Transparent;
			BtnRightCat.Dock = DockStyle.Right;
			BtnRightCat.FlatAppearance.BorderSize = 0;
			BtnRightCat.FlatStyle = FlatStyle.Flat;
			BtnRightCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnRightCat.Location = new Point(50, 0);
			BtnRightCat.Margin = new Padding(1, 1, 0, 0);
			BtnRightCat.Name = "BtnRightCat";
			BtnRightCat.Size = new Size(50, 50);
			BtnRightCat.TabIndex = 2;
			BtnRightCat.Text = ">";
			BtnRightCat.UseVisualStyleBackColor = false;
			BtnLeftCat.BackColor = Color.Transparent;
			BtnLeftCat.Dock = DockStyle.Left;
			BtnLeftCat.FlatAppearance.BorderSize = 0;
			BtnLeftCat.FlatStyle = FlatStyle.Flat;
			BtnLeftCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnLeftCat.Location = new Point(0, 0);
			BtnLeftCat.Margin = new Padding(1, 1, 0, 0);
			BtnLeftCat.Name = "BtnLeftCat";
			BtnLeftCat.Size = new Size(50, 50);
			BtnLeftCat.TabIndex = 1;
			BtnLeftCat.Text = "<";
			BtnLeftCat.UseVisualStyleBackColor = false;
			BtnNextCat.BackColor = Color.Transparent;
			TopMenu.SetColumnSpan(BtnNextCat, 2);
			BtnNextCat.Dock = DockStyle.Fill;
			BtnNextCat.FlatAppearance.BorderSize = 0;
			BtnNextCat.FlatStyle = FlatStyle.Flat;
			BtnNextCat.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnNextCat.Location = new Point(700, 50);
			BtnNextCat.Margin = new Padding(0);
			BtnNextCat.Name = "BtnNextCat";
			BtnNextCat.Size = new Size(100, 50);
			BtnNextCat.TabIndex = 2;
			BtnNextCat.Text = "下一页";
			BtnNextCat.UseVisualStyleBackColor = false;
			TableBody.BackColor = SystemColors.Control;
			TableBody.BorderColor = Color.Transparent;
			TableBody.ColumnCount = 1;
			TableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			TableBody.Controls.Add(TopMenu, 0, 1);
			TableBody.Controls.Add(SecondMeun, 0, 2);
			TableBody.Controls.Add(TableHeader, 0, 0);
			TableBody.Controls.Add(panel2, 0, 4);
			TableBody.Dock = DockStyle.Fill;
			TableBody.Location = new Point(0, 0);
			TableBody.Margin = new Padding(0);
			TableBody.Name = "TableBody";
			TableBody.RowCount = 5;
			TableBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			TableBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
			TableBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			TableBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			TableBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			TableBody.Size = new Size(800, 600);
			TableBody.TabIndex = 1;
			TopMenu.ColumnCount = 3;
			TopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			TopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
			TopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
			TopMenu.Controls.Add(BtnNextCat, 1, 1);
			TopMenu.Controls.Add(PanelPreviousCate, 1, 0);
			TopMenu.Dock = DockStyle.Fill;
			TopMenu.Location = new Point(0, 50);
			TopMenu.Margin = new Padding(0);
			TopMenu.Name = "TopMenu";
			TopMenu.RowCount = 2;
			TopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			TopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			TopMenu.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			TopMenu.Size = new Size(800, 100);
			TopMenu.TabIndex = 0;
			SecondMeun.ColumnCount = 3;
			SecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			SecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
			SecondMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
			SecondMeun.Controls.Add(BtnRightSecondCat, 2, 0);
			SecondMeun.Controls.Add(BtnLeftSecondCat, 1, 0);
			SecondMeun.Dock = DockStyle.Fill;
			SecondMeun.Location = new Point(0, 150);
			SecondMeun.Margin = new Padding(0);
			SecondMeun.Name = "SecondMeun";
			SecondMeun.RowCount = 1;
			SecondMeun.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			SecondMeun.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
			SecondMeun.Size = new Size(800, 50);
			SecondMeun.TabIndex = 1;
			TableHeader.BackColor = Color.FromArgb(58, 92, 179);
			TableHeader.ColumnCount = 3;
			TableHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			TableHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			TableHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			TableHeader.Controls.Add(BtnBack, 0, 0);
			TableHeader.Controls.Add(label1, 1, 0);
			TableHeader.Dock = DockStyle.Fill;
			TableHeader.Location = new Point(0, 0);
			TableHeader.Margin = new Padding(0);
			TableHeader.Name = "TableHeader";
			TableHeader.RowCount = 1;
			TableHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			TableHeader.Size = new Size(800, 50);
			TableHeader.TabIndex = 2;
			BtnBack.BackColor = Color.FromArgb(58, 92, 179);
			BtnBack.Dock = DockStyle.Left;
			BtnBack.FlatAppearance.BorderSize = 0;
			BtnBack.FlatStyle = FlatStyle.Flat;
			BtnBack.Font = new Font("宋体", 14f, FontStyle.Bold);
			BtnBack.ForeColor = Color.White;
			BtnBack.Location = new Point(0, 0);
			BtnBack.Margin = new Padding(0);
			BtnBack.Name = "BtnBack";
			BtnBack.Size = new Size(100, 50);
			BtnBack.TabIndex = 2;
			BtnBack.Text = "<  返回";
			BtnBack.TextAlign = ContentAlignment.MiddleLeft;
			BtnBack.UseVisualStyleBackColor = false;
			BtnBack.Click += this.BtnBackClick;
			label1.BackColor = Color.FromArgb(58, 92, 179);
			label1.Dock = DockStyle.Fill;
			label1.Font = new Font("宋体", 14f, FontStyle.Bold);
			label1.ForeColor = Color.White;
			label1.Location = new Point(100, 0);
			label1.Margin = new Padding(0);
			label1.Name = "label1";
			label1.Size = new Size(600, 50);
			label1.TabIndex = 3;
			label1.Text = "开单";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			panel2.BackColor = Color.White;
			panel2.Controls.Add(BtnNoCode);
			panel2.Controls.Add(BtnSearchKey);
			panel2.Controls.Add(BtnKeyboard);
			panel2.Controls.Add(TxtSearchItem);
			panel2.Controls.Add(PicSku);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 540);
			panel2.Margin = new Padding(0);
			panel2.Name = "panel2";
			panel2.Size = new Size(800, 60);
			panel2.TabIndex = 3;
			BtnNoCode.BackColor = Color.FromArgb(58, 92, 179);
			BtnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
			BtnNoCode.FlatAppearance.BorderSize = 0;
			BtnNoCode.FlatStyle = FlatStyle.Flat;
			BtnNoCode.Font = new Font("宋体", 11f, FontStyle.Bold);
			BtnNoCode.ForeColor = Color.White;
			BtnNoCode.FunctionName = null;
			BtnNoCode.ImageAlign = ContentAlignment.MiddleLeft;
			BtnNoCode.KeyCode = Keys.F2;
			BtnNoCode.Location = new Point(303, 6);
			BtnNoCode.Name = "BtnNoCode";
			BtnNoCode.Size = new Size(70, 48);
			BtnNoCode.TabIndex = 14;
			BtnNoCode.Text = "无码F2";
			BtnNoCode.UseVisualStyleBackColor = false;
			BtnNoCode.Click += this.BtnNoCodeClick;
			BtnSearchKey.BackColor = Color.FromArgb(58, 92, 179);
			BtnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
			BtnSearchKey.FlatAppearance.BorderSize = 0;
			BtnSearchKey.FlatStyle = FlatStyle.Flat;
			BtnSearchKey.Font = new Font("宋体", 11f, FontStyle.Bold);
			BtnSearchKey.ForeColor = Color.White;
			BtnSearchKey.FunctionName = null;
			BtnSearchKey.ImageAlign = ContentAlignment.MiddleLeft;
			BtnSearchKey.Location = new Point(229, 6);
			BtnSearchKey.Name = "BtnSearchKey";
			BtnSearchKey.Size = new Size(70, 48);
			BtnSearchKey.TabIndex = 13;
			BtnSearchKey.Text = "查询";
			BtnSearchKey.UseVisualStyleBackColor = false;
			BtnSearchKey.Click += this.BtnSearchClick;
			BtnKeyboard.Location = new Point(187, 19);
			BtnKeyboard.Name = "BtnKeyboard";
			BtnKeyboard.Size = new Size(36, 24);
			BtnKeyboard.TabIndex = 12;
			BtnKeyboard.TabStop = false;
			BtnKeyboard.Click += this.BtnKeyboardClick;
			TxtSearchItem.BorderStyle = BorderStyle.None;
			TxtSearchItem.EmptyTextTip = null;
			TxtSearchItem.Font = new Font("宋体", 12f, FontStyle.Bold);
			TxtSearchItem.ImeMode = ImeMode.Hangul;
			TxtSearchItem.Location = new Point(3, 22);
			TxtSearchItem.MaxLength = 50;
			TxtSearchItem.Name = "TxtSearchItem";
			TxtSearchItem.Size = new Size(180, 19);
			TxtSearchItem.TabIndex = 10;
			TxtSearchItem.KeyPress += this.TxtKeywordKeyPress;
			TxtSearchItem.KeyUp += this.TxtKeywordKeyUp;
			PicSku.BackColor = Color.Transparent;
			PicSku.BackgroundImageLayout = ImageLayout.Stretch;
			PicSku.Location = new Point(0, 6);
			PicSku.Name = "PicSku";
			PicSku.Size = new Size(226, 48);
			PicSku.TabIndex = 11;
			PicSku.TabStop = false;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.Transparent;
			Controls.Add(TableBody);
			Name = "UCBeautyTable";
			Size = new Size(800, 600);
			Enter += this.UCBeautyTable_Enter;
			PanelPreviousCate.ResumeLayout(false);
			TableBody.ResumeLayout(false);
			TopMenu.ResumeLayout(false);
			SecondMeun.ResumeLayout(false);
			TableHeader.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((ISupportInitialize)BtnKeyboard).EndInit();
			((ISupportInitialize)PicSku).EndInit();
			ResumeLayout(false);
		}
	}
}
