/*
 * Builds a selection dialog for one sales line's dynamic attribute groups and keeps the line's
 * attribute list in step with the user's choices. The constructor takes the line and its
 * DynamicAttrList, and on Load each group becomes a caption label followed by a four-column grid
 * of option buttons. Clicking a button toggles isCheck directly on the shared list entries,
 * recolours the buttons and raises FlavorSelected after every click. OK stores the result of
 * CommonSales.GetSalesDynamicAttr in Define5; Cancel only closes, so toggles already written into
 * the list stay in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonHelper;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.ReportUI;
using DrasaRia.StockManageUI;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmFlavor : DrasaRia.FormEx
    {
        /// <summary>
        /// Raised after every option click rather than only on OK, carrying the sales line id and
        /// the whole current list.
        /// </summary>
        public event Action<string, List<ItemDynamicAttrHMaster>> FlavorSelected;//规格选择
        public List<ItemDynamicAttrHMaster> LstFlavor { get; set; }//规格列表
        public Font LblFont { get; set; } = new Font("Microsoft JhengHei", 12);
        public Color BtnUnForeColor { get; set; } = ColorTranslator.FromHtml("#00A2F5");
        public Color BtnUnBackColor { get; set; } = Color.White;
        public Color BtnForeColor { get; set; } = ColorTranslator.FromHtml("#fbfaf5");
        public Color BtnBackColor { get; set; } = ColorTranslator.FromHtml("#FF6C00");
        ItemManage.Entity.SalesDetailMaster SalesDetail { get; set; }//当前销售项目
        Color TitlColor { get; set; }//标题颜色
        /// <summary>
        /// LstFlavor is the same list instance as objDetail.DynamicAttrList, so every isCheck
        /// change made by this form shows up in the sales line's own data.
        /// </summary>
        public FrmFlavor(SalesDetailMaster objDetail, Color color)
        {
            InitializeComponent();
            TitlColor = color;
            lblFlavor.BackColor = color;
            SalesDetail = objDetail;
            LstFlavor = objDetail.DynamicAttrList;
            this.Load += new System.EventHandler(this.FrmFlavorLoad);
        }
        private void FrmFlavorLoad(object sender, System.EventArgs e)
        {
            FlavorDataSource();
        }
        void FlavorDataSource()
        {
            lblFlavor.Text = this.SalesDetail.ItemName + "--口味选择";
            // Clearing first means a second call rebuilds the panel instead of appending duplicate
            // groups.
            this.FlpFlavor.Controls.Clear();
            this.FlpFlavor.Font = LblFont;
            if (LstFlavor != null)
            {
                for (int i = 0; i < LstFlavor.Count; i++)
                {
                    var lbl = new Label();
                    lbl.Name = LstFlavor[i].id;
                    // Single-choice groups get one suffix and multi-choice groups the other; the
                    // label Tag keeps the same flag.
                    lbl.Text = LstFlavor[i].attrGroupName + (LstFlavor[i].Single ? "(单选)" : "(可多选)");
                    lbl.Tag = LstFlavor[i].Single;
                    lbl.Font = LblFont;
                    lbl.Width = 200;
                    lbl.Margin = new Padding(3, 6, 0, 0);
                    FlpFlavor.Controls.Add(lbl);
                    // Each group gets its own auto-sized grid of four 25% columns, so buttons fill
                    // four per row and the panel grows downward.
                    TableLayoutPanel TanPlItem = new TableLayoutPanel();
                    TanPlItem.Width = 710;
                    TanPlItem.ColumnCount = 4;
                    for (int t = 0; t < 4; t++)
                    {
                        TanPlItem.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                    }
                    int indx = 0;
                    for (int j=0;j< LstFlavor[i].allAttr.Count; j++)
                    {
                        var btn = new Button();
                        // The name is the group id joined to the option value; the click handler
                        // rebuilds this key to find the group and, for single-choice groups, the
                        // button to clear.
                        btn.Name = LstFlavor[i].id + LstFlavor[i].allAttr[j].value;
                        btn.Text = LstFlavor[i].allAttr[j].value;
                        btn.Tag = LstFlavor[i].Single;
                        btn.Width = 160;
                        btn.Height = 50;
                        // Any non-empty isCheck counts as selected here, while the click handler
                        // only clears entries whose isCheck equals "1".
                        bool isChecked = !string.IsNullOrEmpty(LstFlavor[i].allAttr[j].isCheck);
                        btn.BackColor = isChecked ? BtnBackColor : BtnUnBackColor;
                        btn.ForeColor = isChecked ? BtnForeColor : BtnUnForeColor;
                        btn.FlatStyle = FlatStyle.Flat;
                        btn.FlatAppearance.BorderSize = 1;
                        // Removing before adding leaves exactly one subscription on the button.
                        btn.Click -= BtnFlavorClick;
                        btn.Click += BtnFlavorClick;
                        TanPlItem.AutoSize = true;
                        TanPlItem.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
                        TanPlItem.Margin = new Padding(3, 0, 0, 0);
                        TanPlItem.Controls.Add(btn);
                        // Applies the default only to a single-choice group with a defaultVal, on
                        // the matching option, and only when no option in the group is already
                        // selected; indx stops a second match. Example: options A, B, C with
                        // defaultVal "B" and nothing checked gives B "1"; if A was already
                        // checked, nothing changes.
                        if (LstFlavor[i].Single && !string.IsNullOrEmpty(LstFlavor[i].defaultVal) && LstFlavor[i].allAttr[j].value.Equals(LstFlavor[i].defaultVal) && indx == 0 && !LstFlavor[i].allAttr.Exists(p => !string.IsNullOrEmpty(p.isCheck)))
                        {
                            // This writes into the shared list as soon as the form loads, so the
                            // default persists even if the dialog is later cancelled.
                            LstFlavor[i].allAttr[j].isCheck = "1";
                             
                            btn.FlatAppearance.BorderSize = 1;
                            btn.BackColor = BtnBackColor;
                            btn.ForeColor = BtnForeColor;
                            indx++;
                        }
                    }
                    FlpFlavor.Controls.Add(TanPlItem);
                }
            }

        }
        private void BtnFlavorClick(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn != null)
            {
                string strName = btn.Name;
                string strText = btn.Text;
                if (btn.Text != null && LstFlavor != null)
                {
                    for (int i = 0; i < LstFlavor.Count; i++)
                    {
                        // Matching requires the button name to equal the group id followed by the
                        // button text; the matched group is then scanned for an option whose value
                        // equals the button text.
                        if (strName == LstFlavor[i].id + strText)
                        {
                            for (int j = 0; j < LstFlavor[i].allAttr.Count; j++)
                            {
                                if (LstFlavor[i].allAttr[j].value == strText)
                                {
                                    // A selected option is deselected on a second click, so a
                                    // single-choice group can end with nothing selected.
                                    if (string.IsNullOrEmpty(LstFlavor[i].allAttr[j].isCheck??""))
                                    {
                                        if (LstFlavor[i].Single)
                                        {
                                            // Only the first entry marked "1" is cleared, and only
                                            // when its button is found in the same grid as the
                                            // clicked button.
                                            var lstCheck = LstFlavor[i].allAttr.FindAll(p => !string.IsNullOrEmpty(p.isCheck) && p.isCheck.Equals("1"));
                                            if (lstCheck != null && lstCheck.Count > 0)
                                            {
                                                // btn.Parent is the group's grid, so the search
                                                // stays within that group's buttons.
                                                var btnCheck = CommonFormSet.FindControl<Button>(btn.Parent, LstFlavor[i].id + lstCheck[0].value);
                                                if (btnCheck != null)
                                                {
                                                    btnCheck.BackColor = BtnUnBackColor;
                                                    btnCheck.ForeColor = BtnUnForeColor;
                                                    lstCheck[0].isCheck = "";
                                                }
                                            }
                                        }
                                        LstFlavor[i].allAttr[j].isCheck = "1";
                                        if (btn != null)
                                        {
                                            btn.BackColor = BtnBackColor;
                                            btn.ForeColor = BtnForeColor;
                                        }
                                    }
                                    else
                                    {
                                        LstFlavor[i].allAttr[j].isCheck = "";
                                        if (btn != null)
                                        {
                                            btn.BackColor = BtnUnBackColor;
                                            btn.ForeColor = BtnUnForeColor;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Fires even when no group matched the button.
                if(this.FlavorSelected != null)
                {
                    FlavorSelected(this.SalesDetail.id, LstFlavor);
                }
            }
        }
        private void BtnOkClick(object sender, System.EventArgs e)
        {
            // Define5 is filled from the line's current selections before the dialog closes with
            // OK.
            this.SalesDetail.Define5 = CommonSales.GetSalesDynamicAttr(this.SalesDetail);
            base.DialogResult = DialogResult.OK;
        }
        private void BtnCancelClick(object sender, System.EventArgs e)
        {
            // Selections toggled during the session are not rolled back here.
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
