/*
 * Lets the user pick the contents of a combo item identified by Params.SpuId and hands the picks
 * back to the caller. On Load, the form loads the combo's groups and details through ItemBLL and
 * builds one tile grid per group: five UCComboRow tiles per row, and for items with flavors or
 * additions a UCFlavor editor. A tile click toggles a detail's sCombo between "1" (selected) and
 * "0", limited by the group's required count. After each change, ChangeTitleByChoice recounts the
 * group labels, the header and CreasePrice. OK checks every group, fills the Return* lists and the
 * flavor and addition lists, disposes the controls and sets DialogResult; Enter and Escape map to
 * OK and Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using FrmHelper;
using DrasaRia.TControl;
using Newtonsoft.Json;
using DrasaRia.ItemManageUI;
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 套餐选择——套餐组
    /// </summary>
    public partial class FrmItemComboGroup : BaseForm
    {
        /// <summary>
        /// 转接参数
        /// </summary>
        public TransferParam Params { get; set; }

        /// <summary>
        /// 商品所有组
        /// </summary>
        public List<ItemComBoGroup> LstItemComboGroup { get; set; }

        /// <summary>
        /// 商品所有明细
        /// </summary>
        public List<ItemComBo> LstItemCombo { get; set; }

        /// <summary>
        /// 返回所有组
        /// </summary>
        public List<ItemComBoGroup> ReturnLstGroup { get; set; }

        /// <summary>
        /// 返回已选套餐
        /// </summary>
        public List<ItemComBo> ReturnLstCombo { get; set; }

        /// <summary>
        /// 返回的商品spuid
        /// </summary>
        public string ReturnSpuId { get; set; }

        /// <summary>
        /// Items looked up for each selected detail when OK passes, each carrying the chosen
        /// quantity in ChoiceQty, the detail's refSpuId and the detail id in comboDetailId.
        /// </summary>
        public List<ItemMaster> ReturnLstItems { get; set; }
        /// <summary>
        /// Extra price of the current selection, recomputed from zero by ChangeTitleByChoice as the
        /// sum of salesQty times increasePrice over selected details; e.g. two selected details
        /// with quantity 1 and increases 3 and 2 give 5.
        /// </summary>
        public decimal CreasePrice { get; set; }

        /// <summary>
        /// 口味
        /// </summary>
        private Dictionary<string, List<ItemDynamicAttrHMaster>> DicFlaor { get; set; } =
            new Dictionary<string, List<ItemDynamicAttrHMaster>>();

        /// <summary>
        /// 加料
        /// </summary>
        private Dictionary<string, List<ItemAdditionMaster>> DicAddition { get; set; } =
            new Dictionary<string, List<ItemAdditionMaster>>();

        /// <summary>
        /// 选择的口味
        /// </summary>
        public List<ItemDynamicAttrHMaster> LstFlaor { get; set; } = new List<ItemDynamicAttrHMaster>();

        /// <summary>
        /// 选择的加料
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; } = new List<ItemAdditionMaster>();

        /// <summary>
        /// 选择的加料组
        /// </summary>
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; } = new List<ItemAdditionGroupMaster>();

        /// <summary>
        /// 套餐选择
        /// </summary>
        /// <param name="param"></param>
        public FrmItemComboGroup(TransferParam param)
        {
            // Must run before the title is set, because lblTtitle is created here.
            InitializeComponent();
            Params = param;
            // A title with a full-width colon shows only the piece after the first colon, up to
            // any second one; e.g. "A：B" shows "B".
            if (!string.IsNullOrEmpty(Params.Title) && Params.Title.Contains('：'))
            {
                var name = Params.Title.Split('：')[1];
                lblTtitle.Text = name;
            }
            else
            {
                // Any other title, including null or empty, is shown as given.
                lblTtitle.Text = Params.Title;
            }

            Activate();
        }

        #region 初始化
        /// <summary>
        /// 皮肤
        /// </summary>
        private void ChangeThemeByMs()
        {
            // The configured colour string is resolved to a colour, and only the header panel
            // takes it.
            Color MainColor = CommonSales.GetCurrentColor(SysConfig.GetInstance().ColorStr);
            panel1.BackColor = MainColor;
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void InitForm()
        {
            var strPath = "";
            // The bottom bar gets a stretched background image only when the path lookup returns a
            // non-empty path.
            strPath = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(strPath))
            {
                panel4.BackgroundImageLayout = ImageLayout.Stretch;
                panel4.BackgroundImage = Image.FromFile(strPath);
            }

            DataGridViewCellStyle columnHeaderStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            columnHeaderStyle1.BackColor = Color.LightCyan;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = Color.FromArgb(211, 223, 240);
            columnHeaderStyle.Font = new Font(G_FontName, 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            columnHeaderStyle.ForeColor = Color.Navy;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        }

        /// <summary>
        /// 构造界面
        /// </summary>
        private void LoadUCComboSalesRow()
        {
            // Both lists are loaded again from the spu id on every call, replacing anything the
            // caller assigned to these properties.
            LstItemComboGroup =
                ItemBLL.getInstance().GetItemComboGroupList(Params.SpuId);
            LstItemCombo =
                ItemBLL.getInstance().GetItemComboList(Params.SpuId);
            // Each detail starts at quantity 1, so a selected detail counts as one portion in the
            // group sums until a row's quantity is changed.
            if (LstItemCombo != null)
            {
                LstItemCombo.ForEach(p => { p.salesQty = 1; });
            }

            // With no groups nothing is built, and the header label keeps its designer text.
            if (LstItemComboGroup != null && LstItemComboGroup.Count > 0)
            {
                int total = LstItemComboGroup.Count;
                //左边面板
                TableLayoutPanel tableLeft = new TableLayoutPanel();
                tableLeft.AutoScroll = true;
                tableLeft.ColumnCount = 1;
                tableLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                // One row per group plus the trailing percent row added after the loop.
                tableLeft.RowCount = total + 1;
                tableLeft.Dock = DockStyle.Fill;
                tableLeft.Margin = new Padding(5, 0, 0, 0);
                CommonFormSet.SetScrollBar(tableLeft.Handle, 0, 0);
                TableCenter.Controls.Add(tableLeft);
                // This one list instance is handed to every UCComboRow and grows as tiles are
                // built, so each row ends up holding the same list of all details added.
                List<ItemComBo> ListCombo = new List<ItemComBo>();
                // Counts only groups that have details, so a group without details leaves no empty
                // row in tableLeft.
                int i1 = 0;
                foreach (var row in LstItemComboGroup)
                {
                    var lstComboItem =
                        LstItemCombo.Where(p => p.groupId == row.id).ToList();
                    if (lstComboItem != null && lstComboItem.Count > 0)
                    {
                        #region 组

                        // Header strip for the group, with the name on the left and the selection
                        // counter on the right.
                        var tableT = new TableLayoutPanel();
                        tableT.Margin = new Padding(0, 0, 15, 0);
                        tableT.Dock = DockStyle.Fill;
                        tableT.RowCount = 1;
                        tableT.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
                        tableT.ColumnCount = 2;
                        tableT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                        tableT.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
                        var label = new Label();
                        label.AutoSize = true;
                        label.Text = row.comboName;
                        label.Font = new Font(G_FontName, 16F);
                        label.Margin = new Padding(5, 10, 0, 0);
                        tableT.Controls.Add(label, 0, 0);
                        label = new Label();
                        label.AutoSize = true;
                        // Name and Tag are the group id; ChangeTitleByChoice finds this label by
                        // that name under TableCenter to rewrite its text.
                        label.Name = row.id;
                        // Placeholder showing 0 selected; ChangeTitleByChoice replaces it when the
                        // build finishes.
                        label.Text = $"必选{row.mustNum}份，已选{0}";
                        label.Tag = row.id;
                        label.Font = new Font(G_FontName, 12F);
                        label.Margin = new Padding(0, 10, 20, 0);
                        label.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                        tableT.Controls.Add(label, 1, 0);

                        TableLayoutPanel tableBody = new TableLayoutPanel();
                        tableBody.Margin = new Padding(0, 0, 15, 0);
                        tableBody.Dock = DockStyle.Fill;
                        tableBody.ColumnCount = 5;
                        for (int i = 0; i < 5; i++)
                        {
                            tableBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
                        }

                        // Five tiles per row, so the row count is the count divided by 5, rounded
                        // up; e.g. 7 details give 2 rows of 128 pixels.
                        decimal nCount = Math.Ceiling((decimal)lstComboItem.Count / 5);
                        tableBody.RowCount = (int)nCount;
                        for (int j = 0; j < nCount; j++)
                        {
                            tableBody.RowStyles.Add(new RowStyle(SizeType.Absolute, 128F));
                        }

                        lstComboItem.ForEach(p =>
                        {
                            var combRow = new UCComboRow(ListCombo);
                            // The detail id becomes the row's Name, which is the key for DicFlaor
                            // and DicAddition.
                            combRow.Name = p.id;
                            //批量设置
                            combRow.SetDataSource(p);
                            ListCombo.Add(p);
                            // Removing each handler before adding it keeps at most one
                            // subscription of each handler on the row.
                            combRow.Selected -= CombRowSelected;
                            combRow.Selected += CombRowSelected;
                            combRow.RefreshQty -= CombRowRefreshQty;
                            combRow.RefreshQty += CombRowRefreshQty;
                            combRow.Margin = new Padding(2); //行间距

                            // Flavors come from the item's extended record (see GetLstFlavor) and
                            // may be null.
                            var lstFlavar = GetLstFlavor(p.itemId);
                            //加料组
                            var lstAdditionGroup = ItemBLL.getInstance().GetLstAdditionGroup(p.spuId);
                            if (lstAdditionGroup != null && lstAdditionGroup.Count > 0)
                            {
                                // Addition groups are put in lineNo order before they reach the
                                // editor.
                                lstAdditionGroup = lstAdditionGroup.OrderBy(g => g.lineNo).ToList();
                            }

                            var lstAddition = ItemBLL.getInstance().GetLstAddition(p.spuId);
                            // The editor is attached only when the item has flavors or additions;
                            // otherwise FlavorItem stays null, which ShowFlavor and
                            // CombRowRefreshQty both check.
                            if ((lstFlavar != null && lstFlavar.Count > 0) || (lstAddition != null && lstAddition.Count > 0))
                            {
                                if (lstAdditionGroup != null && lstAdditionGroup.Count > 0)
                                {
                                    // Addition groups are appended once per such tile, so one
                                    // group can enter the list several times; OK applies Distinct
                                    // to it afterwards.
                                    LstAdditionGroup.AddRange(lstAdditionGroup);
                                }//加料
                                if (lstAddition != null && lstAddition.Count > 0)
                                {
                                    lstAddition.ForEach(a =>
                                    {
                                        // Each addition is tagged with the detail id in itemId and
                                        // the item name in itemCode, tying it to this combo
                                        // detail.
                                        a.itemId = p.id;
                                        a.itemCode = p.itemName;
                                    });
                                }

                                var flavour = new UCFlavor(lstFlavar, combRow, lstAdditionGroup, lstAddition);
                                flavour.RefreshFlavorAddition -= RefreshFlavorAddition;
                                flavour.RefreshFlavorAddition += RefreshFlavorAddition;
                                combRow.FlavorItem = flavour;
                            }
                            tableBody.Controls.Add(combRow);
                        });
                        // Body height is the row count times 128; e.g. 2 rows give 256.
                        var rowH = (float)(Math.Ceiling(nCount) * 128); //计算行高
                        var tableBodys = new TableLayoutPanel();
                        tableBodys.Margin = new Padding(0, 0, 20, 0);
                        tableBodys.Dock = DockStyle.Fill;
                        tableBodys.RowCount = 2;
                        tableBodys.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
                        tableBodys.RowStyles.Add(new RowStyle(SizeType.Absolute, rowH));
                        tableBodys.ColumnCount = 1;
                        tableBodys.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                        tableBodys.Controls.Add(tableT, 0, 0);
                        tableBodys.Controls.Add(tableBody, 0, 1);
                        // The outer row gets 50 pixels on top of the body: the 40-pixel header row
                        // plus 10 pixels of room.
                        tableLeft.RowStyles.Add(new RowStyle(SizeType.Absolute, 50 + rowH));
                        tableLeft.Controls.Add(tableBodys, 0, i1);
                        i1++;

                        #endregion
                    }
                }
                // Trailing percent row that takes whatever height the group rows leave over.
                tableLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                // Fills the group counters and the header for the initial state.
                ChangeTitleByChoice();
            }
        }

        /// <summary>
        /// 更新数量
        /// </summary>
        private void CombRowRefreshQty(object sender, EventArgs e)
        {
            // Counters are refreshed first, so totals already reflect the new quantity before the
            // editor is reset.
            ChangeTitleByChoice();
            UCComboRow row = sender as UCComboRow;
            if (row != null && row.FlavorItem != null)
            {
                var sCombo = row.SalesItem.sCombo ?? "";
                // A null, empty or "0" sCombo means the detail is not selected: its flavor checks
                // are cleared and its additions unchosen. A stored additions entry for the row is
                // replaced only if one already exists; DicFlaor is left as it is.
                if (sCombo.Equals("") || sCombo.Equals("0"))
                {
                    row.FlavorItem.LstFlavor.ForEach(g => { g.allAttr.ForEach(p => { p.isCheck = ""; }); });
                    if (row.FlavorItem != null && row.FlavorItem.LstAddition != null)
                    {
                        row.FlavorItem.LstAddition.ForEach(p => p.IsChoice = false);
                        row.FlavorItem.RefreStyle();
                        if (DicAddition.ContainsKey(row.Name))
                        {
                            DicAddition[row.Name] = row.FlavorItem.LstAddition;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选择回调函数
        /// </summary>
        private void CombRowSelected(object sender, SelectComBoItemEventArgs e)
        {
            // Brings this form back to the front after a tile click.
            Activate();
            if (e.UCComboRow != null && e.SalesItem != null)
            {
                UCComboRow row = e.UCComboRow;
                string currentGroupId = e.SalesItem.groupId;
                // Selected portions in the clicked group: the salesQty sum of details in that
                // group with sCombo "1"; e.g. two selected with quantities 1 and 2 give 3.
                var iAllSalesQty = LstItemCombo == null ? 0 : LstItemCombo.Where(p => p.groupId == currentGroupId && p.sCombo == "1").ToList().Sum(p => p.salesQty).GetDecimal();
                var rowChk = sender as UCComboRow;
                // Fixed groups cannot be toggled; a click only opens the editor for a selected row
                // and shows the group-full tip.
                if (e.SalesItem.isFixedNum == 1)
                {
                    ShowFlavor(rowChk);
                    FrmAnchorTips.ShowTips(rowChk, "固定组商品已选满!", AnchorTipsLocation.Bottom, Color.FromArgb(237, 122, 37));
                    return;
                }

                // Below the required count, a click toggles the row: a selected row goes back to
                // white and "0", otherwise it becomes "1" and its editor opens. Once the count is
                // reached, the else branch runs, so clicking a selected row only reopens its
                // editor.
                if (e.SalesItem.gMustNum > iAllSalesQty)
                {
                    if (row.SalesItem.sCombo == "1")
                    {
                        row.ShowControlStyle(false);
                        row.BackColor = Color.White;
                        row.SalesItem.sCombo = "0";
                    }
                    else
                    {
                        row.ShowControlStyle(true);
                        row.SalesItem.sCombo = "1";
                        ShowFlavor(rowChk);
                    }

                    ChangeTitleByChoice();
                }
                else
                {
                    if (row.SalesItem.sCombo == "1")
                    {
                        ShowFlavor(rowChk);
                    }

                    FrmAnchorTips.ShowTips(rowChk, "当前商品组已选满!", AnchorTipsLocation.Bottom, Color.FromArgb(237, 122, 37));
                    return;
                }
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void ShowFlavor(UCComboRow row)
        {
            // Opens the editor only for a selected row that has one, anchored to the row and owned
            // by the containing form.
            if (row.SalesItem.sCombo == "1" && row.FlavorItem != null)
            {
                var frmAnchor = new FrmUCAnchor(row, row.FlavorItem, new Point(0, 0), true);
                frmAnchor.Show(FindForm());
            }
        }

        /// <summary>
        /// 刷新口味加料对象
        /// </summary>
        private void RefreshFlavorAddition(UCComboRow row, List<ItemDynamicAttrHMaster> obj, List<ItemAdditionMaster> addition)
        {
            // The latest flavor and addition picks are stored on the detail and under the row Name
            // in both dictionaries, overwriting any earlier entry, so each detail contributes one
            // set at OK.
            row.SalesItem.lstFlavor = obj;
            if (DicFlaor.ContainsKey(row.Name))
            {
                DicFlaor[row.Name] = obj;
            }
            else
            {
                DicFlaor.Add(row.Name, obj);
            }

            row.SalesItem.lstAddition = addition;
            if (DicAddition.ContainsKey(row.Name))
            {
                DicAddition[row.Name] = addition;
                return;
            }
            DicAddition.Add(row.Name, addition);
        }


        /// <summary>
        /// 获取行对象的口味
        /// </summary>
        private List<ItemDynamicAttrHMaster> GetLstFlavor(string itemId)
        {
            var dynamicAttr = string.Empty;
            List<ItemDynamicAttrHMaster> lstFlavor = null;
            // Returns null when there is no extended record or its dynamicAttr is empty; otherwise
            // returns the JSON list deserialized from it.
            var ext = ItemExtBLL.getInstance().GetItemExt(itemId);
            if (ext != null)
            {
                dynamicAttr = ext.dynamicAttr;
            }

            if (!string.IsNullOrEmpty(dynamicAttr))
            {
                lstFlavor = JsonConvert.DeserializeObject<List<ItemDynamicAttrHMaster>>(dynamicAttr);
            }

            return lstFlavor;
        }
        #endregion

        /// <summary>
        /// 加载事件
        /// </summary>
        private void FrmItemComboGroup_Load(object sender, EventArgs e)
        {
            // Styles are applied first, and the group grid is built last inside TableCenter.
            InitForm();
            ChangeThemeByMs();
            LoadUCComboSalesRow();
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Groups are checked in list order; the first group that fails shows a message and
            // returns, leaving the form open and the results unset.
            if (LstItemComboGroup != null && LstItemCombo != null)
            {
                for (int i = 0; i < LstItemComboGroup.Count; i++)
                {
                    if (LstItemComboGroup[i].isFixedNum == 1)
                    {
                        // For a fixed group, the salesQty of all its details, selected or not,
                        // must equal the sum of their mustNum; e.g. two details with mustNum 1 and
                        // quantity 1 each give 2 against 2.
                        var fixedSaleQty =
                            (decimal)
                            LstItemCombo.Where(p => p.groupId == LstItemComboGroup[i].id).ToList().Sum(p => p.mustNum);
                        var salesQty =
                            (decimal)
                            LstItemCombo.Where(p => p.groupId == LstItemComboGroup[i].id).ToList().Sum(p => p.salesQty);
                        if (salesQty != fixedSaleQty)
                        {
                            DrasaRiaMessageBox.ShowMsg("还有'" + LstItemComboGroup[i].comboName + "'商品组未完成选择!");
                            return;
                        }
                    }
                    else
                    {
                        // For other groups, only selected details count, and at least the group's
                        // mustNum is needed; more than that passes this check.
                        decimal salesQty = LstItemCombo != null ? LstItemCombo.Where(p => p.groupId == LstItemComboGroup[i].id && p.sCombo == "1").ToList().Sum(p => p.salesQty).GetDecimal() : 0;

                        if (LstItemComboGroup[i].mustNum > salesQty)
                        {
                            DrasaRiaMessageBox.ShowMsg("还有'" + LstItemComboGroup[i].comboName + "'商品组未完成选择!");
                            return;
                        }
                    }
                }
            }

            // Results are filled only after every group has passed.
            ReturnSpuId = Params.SpuId;
            ReturnLstGroup = LstItemComboGroup;
            ReturnLstItems = new List<ItemMaster>();
            ReturnLstCombo = LstItemCombo.FindAll(p => p.sCombo == "1");
            if (ReturnLstCombo != null && ReturnLstCombo.Count > 0)
            {
                ReturnLstCombo.ForEach(p=>
                {
                    // Each selected detail gets its group's name and lineNo, then the list is
                    // ordered by that group lineNo as text and then by the detail's lineNo.
                    ItemComBoGroup group=LstItemComboGroup.Find(g=>g.id.Equals(p.groupId));
                    p.groupName = group.comboName;
                    p.gLineNo = group.lineNo.ToString();
                });
                ReturnLstCombo = ReturnLstCombo.OrderBy(p => p.gLineNo).ThenBy(p => p.lineNo).ToList();
                ReturnLstCombo.ForEach(p =>
                {
                    // A detail whose item lookup returns null is left out of ReturnLstItems but
                    // stays in ReturnLstCombo.
                    ItemMaster item = CommonSales.GetItemById(p.itemId);
                    if (item != null)
                    {
                        item.ChoiceQty = p.salesQty.GetValueOrDefault();
                        item.refSpuId = p.refSpuId;
                        item.comboDetailId = p.id;
                        ReturnLstItems.Add(item);
                    }
                });
            }

            // Additions are rebuilt from scratch here, while every stored flavor list is appended
            // to LstFlaor.
            LstAddition = new List<ItemAdditionMaster>();
            if (DicFlaor != null && DicFlaor.Count > 0)
            {
                DicFlaor.ToList().ForEach(p =>
                {
                    LstFlaor.AddRange(p.Value);
                });
            }

            if (DicAddition != null && DicAddition.Count > 0)
            {
                DicAddition.ToList().ForEach(p =>
                {
                    if (p.Value != null && p.Value.Count > 0)
                    {
                        // Only additions marked IsChoice are returned.
                        var lst = p.Value.FindAll(a => a.IsChoice);
                        if (lst != null && lst.Count > 0)
                        {
                            LstAddition.AddRange(lst);
                        }
                    }
                });
                //加料组
                if (LstAddition != null && LstAddition.Count > 0 && LstAdditionGroup != null && LstAdditionGroup.Count > 0)
                {
                    LstAdditionGroup = LstAdditionGroup.Distinct().ToList();
                }
            }
            // Controls are disposed before DialogResult is set; on a modal form, setting
            // DialogResult closes the form.
            DisposeControl();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching the Return* properties.
            Close();
        }

        private void FrmItemComboGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and Escape go through the buttons' Click handlers, so the keyboard and the
            // mouse share the same checks.
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }
        #region 更换标题

        /// <summary>
        /// 实时改变标题, 联动改变组的标题
        /// </summary>
        private void ChangeTitleByChoice()
        {
            // Every count and CreasePrice is rebuilt from zero on each call, so repeated calls do
            // not add up.
            decimal nQty = 0;
            decimal nTotalQty = 0;
            CreasePrice = 0.00M;
            // The header's first number is the count of detail records, not portions; e.g. 10
            // details show 10.
            string title = (string.Format("套餐包含{0}份商品，已选{1}", LstItemCombo == null || LstItemCombo.Count <= 0 ? 0 : LstItemCombo.Count, 0));
            string rowTitle = "必选0份，已选0";
            if (LstItemComboGroup != null && LstItemComboGroup.Count > 0)
            {
                LstItemComboGroup.ForEach(group =>
                {
                    // Groups whose counter label is not found are skipped and add nothing to the
                    // total.
                    var labRow = CommonFormSet.FindControl<Label>(TableCenter, group.id);
                    if (labRow != null)
                    {
                        decimal nChoiceQty = 0;
                        //计算选择的数量
                        var lstSelectCombo =
                            LstItemCombo.FindAll(
                                row =>
                                    !string.IsNullOrEmpty(row.sCombo) && row.sCombo.Equals("1") &&
                                    row.groupId.Equals(group.id)).ToList();
                        if (lstSelectCombo != null && lstSelectCombo.Count > 0)
                        {
                            nChoiceQty = lstSelectCombo.Sum(p => p.salesQty).GetValueOrDefault();
                            lstSelectCombo.ForEach(p =>
                            {
                                CreasePrice += (p.salesQty.GetValueOrDefault() * p.increasePrice.GetValueOrDefault());
                            });
                        }

                        // A fixed group reports its required count whatever is selected; other
                        // groups report the selected quantity.
                        nQty = (group.isFixedNum == 1) ? group.mustNum.GetValueOrDefault() : nChoiceQty;

                        rowTitle = (string.Format("必选{0}份，已选{1}", group.mustNum, nQty));
                        labRow.Text = rowTitle;
                        nTotalQty = nTotalQty + nQty;
                    }
                });
                // The header total is the sum of the group counts; e.g. groups at 2 and 1 give 3.
                title = (string.Format("套餐包含{0}份商品，已选{1}", LstItemCombo == null || LstItemCombo.Count <= 0 ? 0 : LstItemCombo.Count, nTotalQty));

                lblTitlChoice.Text = title;
            }
        }
        #endregion

        /// <summary>
        /// 释放窗体字段对应的控件
        /// </summary>
        private void DisposeControl()
        {
            // Walks every non-public instance field and disposes the control found under the form
            // with the same name, forcing two collection passes with a 1 ms pause after each one;
            // fields with no matching control are skipped.
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                string controlName = field.Name;
                Control control = CommonFormSet.DownRecursiveFindControl(this, controlName);
                if (control != null)
                {
                    control.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(1);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }
    }
}
