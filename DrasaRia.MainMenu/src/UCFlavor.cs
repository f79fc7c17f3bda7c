/*
 * Builds a touch picker for one combo row's flavor options and add-on items, keeps the selection
 * state inside the lists it was given, and reports that state to subscribers through
 * RefreshFlavorAddition. Nothing is built in the constructor: the Load handler fills the flavor
 * panel and the addition panel. A two-button tab strip then swaps which of the two panels is
 * visible. Flavor clicks toggle the isCheck strings in LstFlavor. Addition clicks and quantity
 * changes update IsChoice and SalesQty in LstAddition, then go through ChoiceAdditionData, which
 * rebuilds ReturnLstAddition and raises the event.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 口味、加料选择器
    /// </summary>
    public class UCFlavor : UserControl
    {
        /// <summary>
        /// Designer-created children; FlpFlavor and FlpAddition share the area below the tab strip,
        /// and FlpControlStyle keeps exactly one of them visible.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel FlpFlavor;
        private UCSplitHLine ucSplitHLine1;
        private UCSplitVLine ucSplitVLine1;
        private UCSplitHLine ucSplitHLine2;
        private UCSplitVLine ucSplitVLine2;
        private FlowLayoutPanel FlpAddition;
        private UControlBase BtnGroupBase;
        private UCButton BtnDynamicAttr;
        private UCButton BtnAddition;

        /// <summary>
        /// 口味集合
        /// </summary>
        public List<ItemDynamicAttrHMaster> LstFlavor { get; set; }
        /// <summary>
        /// 口味配置
        /// </summary>
        public Color BtnUnForeColor { get; set; } = ColorTranslator.FromHtml("#00A2F5");
        /// <summary>
        /// 口味配置
        /// </summary>
        public Color BtnUnBackColor { get; set; } = Color.White;
        /// <summary>
        /// 口味配置
        /// </summary>
        public Color BtnForeColor { get; set; } = ColorTranslator.FromHtml("#fbfaf5");
        /// <summary>
        /// 口味配置
        /// </summary>
        public Color BtnBackColor { get; set; } = ColorTranslator.FromHtml("#FF6C00");
        /// <summary>
        /// 口味配置
        /// </summary>
        public Font LblFont { get; set; } = new Font("宋体", 10);
        /// <summary>
        /// 口味加料选择器
        /// </summary>
        public UCComboRow ComboRow { get; set; }
        /// <summary>
        /// 加料集合
        /// </summary>
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; }
        /// <summary>
        /// 加料集合
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; }


        /// <summary>
        /// 最大单选的加料组
        /// </summary>
        public List<ItemAdditionGroupMaster> ReturnLstAdditionGroup { get; set; }
        /// <summary>
        /// 最大单选的加料
        /// </summary>
        public List<ItemAdditionMaster> ReturnLstAddition { get; set; }

        

        /// <summary>
        /// 选择加料实体
        /// </summary>
        public event Action<UCComboRow, List<ItemDynamicAttrHMaster>, List<ItemAdditionMaster>> RefreshFlavorAddition;


        /// <summary>
        /// 口味加料选择器
        /// </summary>
        /// <param name="lstFlavor">口味列表</param>
        /// <param name="comboRow">口味加料选择器</param>
        /// <param name="lstAdtionGroup">加料组集合</param>
        /// <param name="lstAddition">加料集合</param>
        public UCFlavor(List<ItemDynamicAttrHMaster> lstFlavor
                        , UCComboRow comboRow
                        , List<ItemAdditionGroupMaster> lstAdtionGroup
                        , List<ItemAdditionMaster> lstAddition)
        {
            // Designer layout must exist before the lists are stored, and the panels are filled
            // later in Load, so colour and font properties changed after construction still reach
            // the generated buttons.
            InitializeComponent();
            LstFlavor = lstFlavor;
            LstAdditionGroup = lstAdtionGroup;
            LstAddition = lstAddition;
            ComboRow = comboRow;
            // Building is deferred to Load; the lists may be swapped via the public setters up to
            // that point.
            Load += UCFlavorLoad;
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        void UCFlavorLoad(object sender, EventArgs e)
        {
            // Flavor tab is shown first; this runs before the addition panel is built, so
            // FlpAddition keeps the position AdditionDataSource gives it until the addition tab is
            // chosen.
            FlpControlStyle(true);
            //加载口味
            FlavorDataSource();
            //加载加料
            AdditionDataSource();
        }
        #region 口味
        /// <summary>
        /// 口味控件
        /// </summary>
        void FlavorDataSource()
        {
            // Clearing first makes a repeated call rebuild the panel instead of appending a second
            // copy of every group.
            FlpFlavor.Controls.Clear();
            FlpFlavor.Font = new Font("宋体", 12);
            if (LstFlavor != null)
            {
                for (int i = 0; i < LstFlavor.Count; i++)
                {
                    Label lblFlavor = new Label();
                    lblFlavor.Name = LstFlavor[i].id;
                    // Group caption gets a suffix from Single: "(单选)" for single choice, otherwise
                    // "(可多选)".
                    lblFlavor.Text = LstFlavor[i].attrGroupName + (LstFlavor[i].Single ? "(单选)" : "(可多选)");
                    lblFlavor.Tag = LstFlavor[i].Single;
                    lblFlavor.Font = LblFont;
                    // Width 200 plus the 220-wide table that follows (each with a 1px margin)
                    // exceeds the 366px panel, so the flow layout puts the table on its own line
                    // under each caption.
                    lblFlavor.Width = 200;
                    lblFlavor.Margin = new Padding(1, 0, 0, 0);
                    FlpFlavor.Controls.Add(lblFlavor);
                    // One table per flavor group holds that group's value buttons in four 25%
                    // columns.
                    TableLayoutPanel panelFlavor = new TableLayoutPanel();
                    panelFlavor.Width = 220;
                    panelFlavor.ColumnCount = 4;
                    for (int j = 0; j < 4; j++)
                    {
                        panelFlavor.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                    }
                    //热或冰,甜度,温度
                    for (int j = 0; j < LstFlavor[i].allAttr.Count; j++)
                    {
                        Button btnFlavor = new Button();
                        // Button name is group id followed by the value text; BtnFlavorClick
                        // matches the group by this name and looks up the previously selected
                        // button by the same concatenation.
                        btnFlavor.Name = LstFlavor[i].id + LstFlavor[i].allAttr[j].value;
                        btnFlavor.Text = LstFlavor[i].allAttr[j].value;
                        btnFlavor.Tag = LstFlavor[i].Single;
                        btnFlavor.Width = 80;
                        btnFlavor.Height = 35;
                        btnFlavor.BackColor = BtnUnBackColor;
                        btnFlavor.ForeColor = BtnUnForeColor;
                        btnFlavor.FlatStyle = FlatStyle.Flat;
                        btnFlavor.FlatAppearance.BorderSize = 1;
                        // Removing before adding keeps a single subscription per button.
                        btnFlavor.Click -= BtnFlavorClick;
                        btnFlavor.Click += BtnFlavorClick;
                        panelFlavor.AutoSize = true;
                        panelFlavor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                        panelFlavor.Margin = new Padding(1, 0, 0, 0);
                        panelFlavor.Controls.Add(btnFlavor);
                        //已选中的口味
                        if (!string.IsNullOrEmpty(LstFlavor[i].allAttr[j].isCheck ?? ""))
                        {
                            //选中样式
                            btnFlavor.BackColor = BtnBackColor;
                            btnFlavor.ForeColor = BtnForeColor;
                        }
                    }
                    FlpFlavor.Controls.Add(panelFlavor);
                }
            }
        }
        /// <summary>
        /// 口味按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnFlavorClick(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button != null)
            {
                // Name and text are read up front: the name identifies the group, the text
                // identifies the value inside it.
                string buttonName = button.Name;
                string buttonText = button.Text;
                if (button.Text != null && LstFlavor != null)
                {
                    for (int i = 0; i < LstFlavor.Count; i++)
                    {
                        // A group matches when its id occurs anywhere inside the button name, so
                        // every group whose id is a substring of the name is processed.
                        if (buttonName.Contains(LstFlavor[i].id))
                        {
                            for (int j = 0; j < LstFlavor[i].allAttr.Count; j++)
                            {
                                // Within a matched group the value is found by comparing the
                                // button text with each attribute value.
                                if (LstFlavor[i].allAttr[j].value == buttonText)
                                {
                                    // Clicking toggles: an unselected value becomes selected, a
                                    // selected one is cleared.
                                    if (string.IsNullOrEmpty(LstFlavor[i].allAttr[j].isCheck ?? ""))
                                    {
                                        // For single-choice groups the first value flagged "1" is
                                        // cleared and its button, located in the same table by the
                                        // id+value name, is restyled as unselected before the new
                                        // value is marked.
                                        if (LstFlavor[i].Single)
                                        {
                                            List<ItemDynamicAttrDetailMaster> lstIsCheck = LstFlavor[i].allAttr.FindAll(p => !string.IsNullOrEmpty(p.isCheck) && p.isCheck.Equals("1"));
                                            if (lstIsCheck != null && lstIsCheck.Count > 0)
                                            {
                                                Button btn = CommonFormSet.FindControl<Button>(button.Parent, LstFlavor[i].id + lstIsCheck[0].value);
                                                if (btn != null)
                                                {
                                                    btn.BackColor = BtnUnBackColor;
                                                    btn.ForeColor = BtnUnForeColor;
                                                    // The old flag is cleared only when its button was
                                                    // found in the clicked button's table.
                                                    lstIsCheck[0].isCheck = "";
                                                }
                                            }
                                        }
                                        LstFlavor[i].allAttr[j].isCheck = "1";
                                        if (button != null)
                                        {
                                            button.BackColor = BtnBackColor;
                                            button.ForeColor = BtnForeColor;
                                        }
                                    }
                                    else
                                    {
                                        // Deselecting is allowed in single-choice groups too, so
                                        // such a group can end with no value selected.
                                        LstFlavor[i].allAttr[j].isCheck = "";
                                        if (button != null)
                                        {
                                            button.BackColor = BtnUnBackColor;
                                            button.ForeColor = BtnUnForeColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Raised on every click, even when sender is not a Button. The current
            // ReturnLstAddition is passed along, and it is null until ChoiceAdditionData has built
            // a list.
            RefreshFlavorAddition?.Invoke(ComboRow, LstFlavor, ReturnLstAddition);
        }
        /// <summary>
        /// 刷新口味的样式
        /// </summary>
        public void RefreStyle()
        {
            // Restores the unselected look of every flavor button without touching isCheck, so the
            // data can still show a value as selected while its button no longer does.
            foreach (Control ctrFlavor in FlpFlavor.Controls)
            {
                if (ctrFlavor is TableLayoutPanel)
                {
                    // The foreach casts every child of each table to Button (and to UCAdditionItem
                    // below), so any other control type placed in those tables would throw
                    // InvalidCastException.
                    foreach (Button btnFlavor in ctrFlavor.Controls)
                    {
                        btnFlavor.BackColor = BtnUnBackColor;
                        btnFlavor.ForeColor = BtnUnForeColor;
                        btnFlavor.FlatStyle = FlatStyle.Flat;
                        btnFlavor.FlatAppearance.BorderSize = 1;
                    }
                }
            }
            foreach (Control ctrAddition in FlpAddition.Controls)
            {
                if (ctrAddition is TableLayoutPanel)
                {
                    foreach (UCAdditionItem ucAdditionItem in ctrAddition.Controls)
                    {
                        // Addition tiles are re-rendered from the data object each one already
                        // holds.
                        ucAdditionItem.SetDataSource(ucAdditionItem.ItemAddition);
                    }
                }
            }
        }
        #endregion

        #region 加料
        /// <summary>
        /// 加料控件
        /// </summary>
        void AdditionDataSource()
        {
            // This position applies only until FlpControlStyle(false) moves the panel to (0, 50).
            FlpAddition.Location = new Point(5, 96);
            FlpAddition.Controls.Clear();
            FlpAddition.Font = new Font("宋体", 12);
            // The panel handle is passed to CommonFormSet.SetScrollBar with the vertical direction
            // and the SB_DISABLE_BOTH flag.
            CommonFormSet.SetScrollBar(FlpAddition.Handle, Win32Helpers.ScrollBarDirection.SB_VERT, Win32Helpers.ScrollBars.SB_DISABLE_BOTH);
            if (LstAdditionGroup != null && LstAdditionGroup.Count > 0)
            {
                for (int i = 0; i < LstAdditionGroup.Count; i++)
                {
                    Label lblFlavor = new Label();
                    lblFlavor.Name = LstAdditionGroup[i].id;
                    lblFlavor.Text = LstAdditionGroup[i].groupName + (LstAdditionGroup[i].IsSingleChoice ? "(单选)" : "(可多选)");
                    // Unlike the flavor captions, the Tag holds the group id rather than the
                    // single-choice flag.
                    lblFlavor.Tag = LstAdditionGroup[i].id;
                    lblFlavor.Font = new Font("宋体", 10);
                    lblFlavor.Width = 200;
                    lblFlavor.Margin = new Padding(7, 0, 0, 0);
                    FlpAddition.Controls.Add(lblFlavor);
                    TableLayoutPanel panelAddition = new TableLayoutPanel();
                    panelAddition.Width = 310;
                    panelAddition.ColumnCount = 3;
                    panelAddition.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    panelAddition.Margin = new Padding(1, 0, 0, 0);
                    if (LstAddition != null && LstAddition.Count > 0)
                    {
                        // Additions belong to a group by groupId; every addition needs a non-null
                        // groupId or Equals throws.
                        List<ItemAdditionMaster> lstGroupAddition = LstAddition.FindAll(p => p.groupId.Equals(LstAdditionGroup[i].id));
                        if (lstGroupAddition != null && lstGroupAddition.Count > 0)
                        {
                            // Three tiles per row, so rows = ceiling(count / 3) at 95px each; for
                            // example 7 additions give ceiling(2.33) = 3 rows and a 285px high
                            // table.
                            decimal allRow = Math.Ceiling((decimal)lstGroupAddition.Count / 3);
                            panelAddition.RowCount = (int)allRow;
                            panelAddition.Height = panelAddition.RowCount * 95;
                        }
                        if (lstGroupAddition != null && lstGroupAddition.Count > 0)
                        {
                            for (int k = 0; k < lstGroupAddition.Count; k++)
                            {
                                ItemAdditionMaster additionMaster = lstGroupAddition[k];
                                // The group name is written onto the addition object so later
                                // steps can show it without the group list.
                                additionMaster.groupName = LstAdditionGroup[i].groupName;
                                UCAdditionItem ucAdditionItem = new UCAdditionItem();
                                // Tile name combines the combo row name and the addition id.
                                ucAdditionItem.Name = $"{ComboRow.Name}_{additionMaster.id}";
                                //单选属性还数据源存储
                                additionMaster.IsChoice = false;
                                additionMaster.IsSingleChoice = LstAdditionGroup[i].IsSingleChoice;
                                //不展示数量选择
                                ucAdditionItem.BtnQty.IsShowTips = false;
                                ucAdditionItem.SetDataSource(additionMaster);
                                ucAdditionItem.Selected -= AdditionSelected;
                                ucAdditionItem.Selected += AdditionSelected;
                                ucAdditionItem.RefreshQty -= RefreshAdditionQty;
                                ucAdditionItem.RefreshQty += RefreshAdditionQty;
                                panelAddition.Controls.Add(ucAdditionItem);
                            }
                        }
                    }
                    FlpAddition.Controls.Add(panelAddition);
                }
            }
            // After a build nothing is chosen, so when both lists are non-empty this clears
            // ReturnLstAddition and raises the event with null additions.
            ChoiceAdditionData(false);
        }
        /// <summary>
        /// 加料按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AdditionSelected(object sender, SelectUcAdditionEventArgs e)
        {
            if (e.AdditionItem != null && e.AdditionItem.ItemAddition != null)
            {
                ItemAdditionMaster nowItemAdditionMaster = e.AdditionItem.ItemAddition;
                //点击的单选则修改相同加料组其他加料为未选中状态
                if (nowItemAdditionMaster.IsSingleChoice)
                {
                    // A single-choice click first resets every addition of the same group: flag
                    // cleared, tile re-rendered, background white. The tiles are searched under
                    // the clicked tile's parent by addition id.
                    List<ItemAdditionMaster> lstGroupAddition = LstAddition.FindAll(p => p.groupId.Equals(nowItemAdditionMaster.groupId));
                    if (lstGroupAddition != null && lstGroupAddition.Count > 0)
                    {
                        lstGroupAddition.ForEach(p =>
                        {
                            UCAdditionItem ucAdditionItem = CommonFormSet.FindControl<UCAdditionItem>(e.AdditionItem.Parent, p.id);
                            if (ucAdditionItem != null)
                            {
                                ucAdditionItem.BtnQty.IsShowTips = false;
                                p.IsChoice = false;
                                p.IsSingleChoice = true;
                                ucAdditionItem.SetDataSource(p);
                                ucAdditionItem.BackColor = Color.White;
                            }
                        });
                    }
                    //当前点击的变成选择状态
                    ChoiceAddition(nowItemAdditionMaster, e);
                }
                else
                {
                    // A click on an already chosen multi-choice tile leaves it as it is here.
                    if (!nowItemAdditionMaster.IsChoice)
                    {
                        //非单选样式
                        ChoiceAddition(nowItemAdditionMaster, e);
                    }
                }
                //检查选择加料数据
                ChoiceAdditionData(false);
            }
        }
        /// <summary>
        /// Marks an addition as chosen with a starting quantity of mustSelNum for must-choose
        /// items, otherwise 1. It enables the tile's quantity control and copies the result onto
        /// the LstAddition entry with the same id.
        /// </summary>
        private void ChoiceAddition(ItemAdditionMaster nowItemAdditionMaster, SelectUcAdditionEventArgs e)
        {
            nowItemAdditionMaster.SalesQty = nowItemAdditionMaster.IsMustChoice ? nowItemAdditionMaster.mustSelNum : 1;
            nowItemAdditionMaster.IsChoice = true;
            //设置为可以更改数量样式
            e.AdditionItem.BtnQty.IsShowTips = true;
            e.AdditionItem.SetDataSource(nowItemAdditionMaster);
            e.AdditionItem.ShowControlStyle(true);
            //添加到总的列表中
            ItemAdditionMaster itemAdd = LstAddition.Find(p => p.id.Equals(nowItemAdditionMaster.id));
            BackAddition(itemAdd, nowItemAdditionMaster);
        }
        /// <summary>
        /// Field-by-field copy from newItem onto oldItem, so whoever holds oldItem sees the new
        /// values.
        /// </summary>
        void BackAddition(ItemAdditionMaster oldItem, ItemAdditionMaster newItem)
        {
            oldItem.id = newItem.id;
            oldItem.storeId = newItem.storeId;
            oldItem.groupId = newItem.groupId;
            oldItem.groupName = newItem.groupName;
            oldItem.refSpuId = newItem.refSpuId;
            oldItem.additionName = newItem.additionName;
            oldItem.price = newItem.price;
            oldItem.lineNo = newItem.lineNo;
            oldItem.isDelete = newItem.isDelete;
            oldItem.createdBy = newItem.createdBy;
            oldItem.createdTime = newItem.createdTime;
            oldItem.sysUpdateTime = newItem.sysUpdateTime;
            oldItem.batchDelNo = newItem.batchDelNo;
            oldItem.chargeType = newItem.chargeType;
            oldItem.isMustSel = newItem.isMustSel;
            oldItem.mustSelNum = newItem.mustSelNum;
            oldItem.SalesQty = newItem.SalesQty;
            oldItem.IsChoice = newItem.IsChoice;
            oldItem.IsSingleChoice = newItem.IsSingleChoice;
            oldItem.SalesQty = newItem.SalesQty;
        }
        /// <summary>
        /// 刷新加料数量
        /// </summary>
        void RefreshAdditionQty(object sender, EventArgs e)
        {
            // A quantity change on a tile can make SalesQty zero or non-zero, so the selected list
            // is recalculated.
            ChoiceAdditionData(false);
        }
        /// <summary>
        /// 检查选择加料数据
        /// </summary>
        /// <param name="showDialog">显示提示框</param>
        bool ChoiceAdditionData(bool showDialog)
        {
            if (LstAdditionGroup != null && LstAdditionGroup.Count > 0
                && LstAddition != null && LstAddition.Count > 0)
            {
                //实际选中的加料
                List<ItemAdditionMaster> lstChoiceAddition = LstAddition.FindAll(p => p.IsChoice && p.SalesQty > 0);
                // With nothing chosen the earlier result is emptied, subscribers get null
                // additions, and the call reports success.
                if (lstChoiceAddition == null || lstChoiceAddition.Count == 0)
                {
                    //清除加料
                    if (ReturnLstAddition != null)
                    {
                        ReturnLstAddition.Clear();
                    }
                    //无加料情空
                    RefreshFlavorAddition?.Invoke(ComboRow, LstFlavor, null);
                    return true;
                }

                // Single-choice groups are checked for an unchosen must-choose item and for more
                // than one chosen item. Multi-choice groups are checked only for an unchosen
                // must-choose item.
                foreach (ItemAdditionGroupMaster group in LstAdditionGroup)
                {
                    //遍历总的加料分组,单选和必选要验证
                    if (group.IsSingleChoice)
                    {
                        List<ItemAdditionMaster> lstAdditionMustChoice = LstAddition.FindAll(p => p.groupId.Equals(group.id) && p.IsMustChoice);
                        if (lstAdditionMustChoice != null && lstAdditionMustChoice.Count > 0)
                        {
                            List<ItemAdditionMaster> lstChoiceMustAdditions = lstAdditionMustChoice.FindAll(p => p.IsChoice && p.SalesQty > 0);
                            if (lstChoiceMustAdditions == null || lstChoiceMustAdditions.Count == 0)
                            {
                                if (showDialog)
                                {
                                    DrasaRiaMessageBox.ShowMsg("单选加料组【" + group.groupName + "】还存在必选商品未选择!");
                                    return false;
                                }
                            }
                        }

                        //必须查出此加料组集合如果多于1个
                        List<ItemAdditionMaster> lstChoiceAdditions = LstAddition.FindAll(p => p.groupId.Equals(group.id) && p.IsChoice && p.SalesQty > 0);
                        // More than one chosen addition in a single-choice group is a violation;
                        // the click handler resets the group first, but quantity edits or external
                        // data can still produce it.
                        if (lstChoiceAdditions != null && lstChoiceAdditions.Count > 1)
                        {
                            if (showDialog)
                            {
                                DrasaRiaMessageBox.ShowMsg("单选加料组【" + group.groupName + "】存在多选的商品!");
                                return false;
                            }
                        }
                    }
                    else
                    {
                        //是多选必选验证
                        List<ItemAdditionMaster> lstAdditionMustChoice = LstAddition.FindAll(p => p.groupId.Equals(group.id) && p.IsMustChoice);
                        if (lstAdditionMustChoice != null && lstAdditionMustChoice.Count > 0)
                        {
                            List<ItemAdditionMaster> lstChoiceMustAdditions = lstAdditionMustChoice.FindAll(p => p.IsChoice && p.SalesQty > 0);
                            if (lstChoiceMustAdditions == null || lstChoiceMustAdditions.Count == 0)
                            {
                                if (showDialog)
                                {
                                    DrasaRiaMessageBox.ShowMsg("必须加料组【" + group.groupName + "】还存在必选商品未选择!");
                                    return false;
                                }
                            }
                        }
                    }
                }
                //按加料组整理已选加料
                List<ItemAdditionMaster> choiceAdditions = LstAddition.FindAll(p => p.IsChoice && p.SalesQty > 0);
                if (choiceAdditions != null && choiceAdditions.Count > 0)
                {
                    // Distinct group ids among chosen additions, used to keep only the groups that
                    // have a selection.
                    List<string> groups = choiceAdditions.GroupBy(g => g.groupId).Select(g => g.Key.ToString()).ToList();
                    ReturnLstAddition = new List<ItemAdditionMaster>();
                    ReturnLstAdditionGroup = new List<ItemAdditionGroupMaster>();
                    // Iterating LstAdditionGroup keeps the result in group-list order rather than
                    // in click order.
                    LstAdditionGroup.ForEach(g =>
                    {
                        if (!string.IsNullOrEmpty(groups.Find(gs => gs.Equals(g.id))))
                        {
                            ReturnLstAdditionGroup.Add(g);
                        }
                    });
                    ReturnLstAdditionGroup.ForEach(g =>
                    {
                        var ms = choiceAdditions.FindAll(a => a.groupId.Equals(g.id));
                        if (ms != null && ms.Count > 0)
                        {
                            // Within a group, additions are ordered by lineNo; for example, group
                            // A items with lineNo 2 and 1 then group B gives A(1), A(2), B.
                            ms = ms.OrderBy(a => a.lineNo).ToList();
                            // Deep clones are added, so the quantity scaling below changes only
                            // the returned copies and not LstAddition.
                            ReturnLstAddition.AddRange(CommonClone.ObjClone<List<ItemAdditionMaster>>.DeepClone(ms));
                        }
                    });

                    if (ReturnLstAddition != null && ReturnLstAddition.Count > 0)
                    {
                        //必选数量处理
                        ReturnLstAddition.ForEach(p =>
                        {
                            if (p.IsChoice && p.IsMustChoice)
                            {
                                // Must-choose quantity scales with the combo row quantity.
                                // salesQty is parsed with the configured QtyNumber, so mustSelNum
                                // 2 on a row of quantity 3 gives SalesQty 6.
                                p.SalesQty = p.mustSelNum * DataParse.GetDecimal(ComboRow.SalesItem.salesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            }
                        });
                        RefreshFlavorAddition?.Invoke(ComboRow, LstFlavor, ReturnLstAddition);
                        return true;
                    }
                }
            }
            // Reached when either list is null or empty; the event then carries whatever
            // ReturnLstAddition already held, which may be null.
            RefreshFlavorAddition?.Invoke(ComboRow, LstFlavor, ReturnLstAddition);
            return true;
        }
        #endregion

        #region 切换控件显示
        /// <summary>
        /// 口味按钮控件
        /// </summary>
        void BtnDynamicAttrClick(object sender, EventArgs e)
        {
            FlpControlStyle(true);
        }
        /// <summary>
        /// 加料按钮控件
        /// </summary>
        void BtnAdditionClick(object sender, EventArgs e)
        {
            FlpControlStyle(false);
        }
        /// <summary>
        /// 控制显示
        /// </summary>
        /// <param name="flag">true 口味/false加料</param>
        void FlpControlStyle(bool flag)
        {
            // Exactly one panel is visible; the visible one is moved to (0, 50) just below the tab
            // strip.
            FlpFlavor.Visible = flag;
            FlpAddition.Visible = !flag;
            if (flag)
            {
                FlpFlavor.Location = new Point(0, 50);
            }
            else
            {
                FlpAddition.Location = new Point(0, 50);
            }
            //按钮样式
            BtnDynamicAttr.BtnBackColor = FlpFlavor.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnDynamicAttr.BtnForeColor = FlpFlavor.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
            BtnAddition.BtnBackColor = FlpAddition.Visible ? Color.FromArgb(252, 238, 220) : Color.Transparent;
            BtnAddition.BtnForeColor = FlpAddition.Visible ? Color.FromArgb(247, 132, 37) : Color.Black;
        }
        #endregion

        #region 控件布局
        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then defers
        /// to the base control.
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
        /// Designer layout for the 366x336 control: a four-line grey border made of docked split
        /// lines, a 130x40 rounded tab strip at (5, 5) holding the flavor and addition buttons, and
        /// two 366x286 panels at y = 50. FlpAddition starts at x = 366, just past the right edge,
        /// until FlpControlStyle moves it. The tab buttons' BtnClick events are wired to the two
        /// tab handlers.
        /// </summary>
        private void InitializeComponent()
        {
            FlpFlavor = new FlowLayoutPanel();
            ucSplitHLine1 = new UCSplitHLine();
            ucSplitVLine1 = new UCSplitVLine();
            ucSplitHLine2 = new UCSplitHLine();
            ucSplitVLine2 = new UCSplitVLine();
            FlpAddition = new FlowLayoutPanel();
            BtnGroupBase = new UControlBase();
            BtnDynamicAttr = new UCButton();
            BtnAddition = new UCButton();
            BtnGroupBase.SuspendLayout();
            SuspendLayout();
            // 
            // FlpFlavor
            // 
            FlpFlavor.Location = new Point(0, 50);
            FlpFlavor.Margin = new Padding(0);
            FlpFlavor.Name = "FlpFlavor";
            FlpFlavor.Size = new Size(366, 286);
            FlpFlavor.TabIndex = 0;
            // 
            // ucSplitHLine1
            // 
            ucSplitHLine1.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitHLine1.Dock = DockStyle.Top;
            ucSplitHLine1.Location = new Point(0, 0);
            ucSplitHLine1.Margin = new Padding(0);
            ucSplitHLine1.Name = "ucSplitHLine1";
            ucSplitHLine1.Size = new Size(366, 1);
            ucSplitHLine1.TabIndex = 1;
            ucSplitHLine1.TabStop = false;
            // 
            // ucSplitVLine1
            // 
            ucSplitVLine1.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitVLine1.Dock = DockStyle.Left;
            ucSplitVLine1.Location = new Point(0, 1);
            ucSplitVLine1.Margin = new Padding(0);
            ucSplitVLine1.Name = "ucSplitVLine1";
            ucSplitVLine1.Size = new Size(1, 335);
            ucSplitVLine1.TabIndex = 2;
            ucSplitVLine1.TabStop = false;
            // 
            // ucSplitHLine2
            // 
            ucSplitHLine2.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitHLine2.Dock = DockStyle.Bottom;
            ucSplitHLine2.Location = new Point(1, 335);
            ucSplitHLine2.Margin = new Padding(0);
            ucSplitHLine2.Name = "ucSplitHLine2";
            ucSplitHLine2.Size = new Size(365, 1);
            ucSplitHLine2.TabIndex = 3;
            ucSplitHLine2.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            ucSplitVLine2.BackColor = Color.FromArgb(232, 232, 232);
            ucSplitVLine2.Dock = DockStyle.Right;
            ucSplitVLine2.Location = new Point(365, 1);
            ucSplitVLine2.Margin = new Padding(0);
            ucSplitVLine2.Name = "ucSplitVLine2";
            ucSplitVLine2.Size = new Size(1, 334);
            ucSplitVLine2.TabIndex = 4;
            ucSplitVLine2.TabStop = false;
            // 
            // FlpAddition
            // 
            FlpAddition.Location = new Point(366, 50);
            FlpAddition.Margin = new Padding(0);
            FlpAddition.Name = "FlpAddition";
            FlpAddition.Size = new Size(366, 286);
            FlpAddition.TabIndex = 5;
            // 
            // BtnGroupBase
            // 
            BtnGroupBase.BackColor = Color.Transparent;
            BtnGroupBase.ConerRadius = 10;
            BtnGroupBase.Controls.Add(BtnDynamicAttr);
            BtnGroupBase.Controls.Add(BtnAddition);
            BtnGroupBase.FillColor = Color.Transparent;
            BtnGroupBase.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnGroupBase.IsRadius = true;
            BtnGroupBase.IsShowRect = true;
            BtnGroupBase.Location = new Point(5, 5);
            BtnGroupBase.Margin = new Padding(4, 5, 4, 5);
            BtnGroupBase.Name = "BtnGroupBase";
            BtnGroupBase.RectColor = Color.FromArgb(204, 204, 204);
            BtnGroupBase.RectWidth = 1;
            BtnGroupBase.Size = new Size(130, 40);
            BtnGroupBase.TabIndex = 273;
            // 
            // BtnDynamicAttr
            // 
            BtnDynamicAttr.BackColor = Color.FromArgb(252, 238, 220);
            BtnDynamicAttr.BtnBackColor = Color.FromArgb(252, 238, 220);
            BtnDynamicAttr.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            BtnDynamicAttr.BtnForeColor = Color.FromArgb(247, 132, 37);
            BtnDynamicAttr.BtnText = "口味";
            BtnDynamicAttr.ConerRadius = 10;
            BtnDynamicAttr.Cursor = Cursors.Hand;
            BtnDynamicAttr.EnabledMouseEffect = true;
            BtnDynamicAttr.FillColor = Color.Transparent;
            BtnDynamicAttr.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnDynamicAttr.IsRadius = false;
            BtnDynamicAttr.IsShowRect = false;
            BtnDynamicAttr.IsShowTips = false;
            BtnDynamicAttr.Location = new Point(1, 1);
            BtnDynamicAttr.Margin = new Padding(1, 1, 0, 1);
            BtnDynamicAttr.Name = "BtnDynamicAttr";
            BtnDynamicAttr.RectColor = Color.FromArgb(255, 77, 58);
            BtnDynamicAttr.RectWidth = 0;
            BtnDynamicAttr.Size = new Size(65, 38);
            BtnDynamicAttr.TabIndex = 270;
            BtnDynamicAttr.TabStop = false;
            BtnDynamicAttr.TipsColor = Color.FromArgb(232, 30, 99);
            BtnDynamicAttr.TipsText = "";
            BtnDynamicAttr.BtnClick += BtnDynamicAttrClick;
            // 
            // BtnAddition
            // 
            BtnAddition.BackColor = Color.Transparent;
            BtnAddition.BtnBackColor = Color.Transparent;
            BtnAddition.BtnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            BtnAddition.BtnForeColor = Color.Black;
            BtnAddition.BtnText = "加料";
            BtnAddition.ConerRadius = 5;
            BtnAddition.Cursor = Cursors.Hand;
            BtnAddition.EnabledMouseEffect = true;
            BtnAddition.FillColor = Color.Transparent;
            BtnAddition.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            BtnAddition.IsRadius = false;
            BtnAddition.IsShowRect = false;
            BtnAddition.IsShowTips = false;
            BtnAddition.Location = new Point(64, 1);
            BtnAddition.Margin = new Padding(0, 1, 1, 1);
            BtnAddition.Name = "BtnAddition";
            BtnAddition.RectColor = Color.FromArgb(255, 77, 58);
            BtnAddition.RectWidth = 0;
            BtnAddition.Size = new Size(65, 38);
            BtnAddition.TabIndex = 270;
            BtnAddition.TabStop = false;
            BtnAddition.TipsColor = Color.FromArgb(232, 30, 99);
            BtnAddition.TipsText = "";
            BtnAddition.BtnClick += BtnAdditionClick;
            // 
            // UCFlavor
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(BtnGroupBase);
            Controls.Add(FlpAddition);
            Controls.Add(ucSplitVLine2);
            Controls.Add(ucSplitHLine2);
            Controls.Add(ucSplitVLine1);
            Controls.Add(ucSplitHLine1);
            Controls.Add(FlpFlavor);
            Name = "UCFlavor";
            Size = new Size(366, 336);
            BtnGroupBase.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
