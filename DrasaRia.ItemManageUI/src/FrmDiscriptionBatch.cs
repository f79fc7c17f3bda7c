/*
 * Applies one chosen attribute change to a batch of items whose ids arrive as a comma-separated
 * string. LoadBind builds the list of operations for the product version, and Bind turns it into a
 * column of menu buttons. ButtOnClick records the chosen operation in field and shows its editor,
 * reusing six shared panels for up to twenty operations. btnSave_Click reads the visible editor
 * into field, fieldvalue and fileOne (plus file and strexValue for printer and taste settings) and
 * sends one update per id through the item business classes while a waiting dialog is shown. The
 * printer and taste pickers write into strPrint and itemDynamicAttrsList, which only the save step
 * reads.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.ResultModel;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManageUI;
namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 商品批量操作
    /// </summary>
    public partial class FrmDiscriptionBatch : BaseForm
    {
        /// <summary>
        /// Set by the save step for printer and taste settings. For Bake it routes the update
        /// through UpdateExtItems, and for versions other than Bake and Clothing through addReExt,
        /// instead of the ordinary batch update; Clothing ignores it.
        /// </summary>
        public bool IsprintKit = false;
        /// <summary>
        /// Id of the taste group whose values are shown in flpDyNew. BindGroupControl sets it to
        /// the first group, ButtGropOnClick to the clicked group, and ButtOnClick clears it on
        /// every menu switch.
        /// </summary>
        public string GroupId = string.Empty;
        /// <summary>
        /// 口味做法设置
        /// </summary>
        public List<ItemDynamicAttr> itemDynamicAttrsList { get; set; }
        /// <summary>
        /// Key of the price column used as the source, taken from cmb4 or cmbPrice1; CustomPrice
        /// means the entered number is a fixed price, not a percentage.
        /// </summary>
        public string price;
        /// <summary>
        /// Either the fixed price or the entered percentage divided by 100, depending on price; it
        /// is written into fileOne.
        /// </summary>
        public decimal rate;
        /// <summary>
        /// Id of the selected operation. btnSave_Click branches on it and passes it to the update
        /// calls as the column to set; some branches clear it so that fileOne alone carries the
        /// change.
        /// </summary>
        public string field = string.Empty;
        /// <summary>
        /// Comma-separated item ids. btnSave_Click splits it into one update per id, and LoadBind
        /// offers kitchen printing and taste settings for Retail only when it is non-empty.
        /// </summary>
        public string Ids = string.Empty;
        /// <summary>
        /// Extra assignment fragment sent with each update and logged next to fieldvalue, such as
        /// MinStock=5,MaxStock=NULL for a stock alert save.
        /// </summary>
        public string fileOne = string.Empty;
        /// <summary>
        /// Name of the extension setting (printKitSeting, printLabSeting or dynamicAttr) passed to
        /// UpdateExtItems on the Bake path.
        /// </summary>
        public string file = string.Empty;
        /// <summary>
        /// Product version string; it decides which operations LoadBind offers, which buttons Bind
        /// skips and which update call btnSave_Click uses for each id.
        /// </summary>
        public string versionType = string.Empty;
        /// <summary>
        /// Comma-separated ids of the printers picked in btnAddkitchen_Click; cleared each time a
        /// print operation is opened from the menu.
        /// </summary>
        public string strPrint = string.Empty;
        /// <summary>
        /// ItemID is the comma-separated id list and version the product version string.
        /// </summary>
        public FrmDiscriptionBatch(string ItemID, string version)
        {
            InitializeComponent();
            // The top-down, non-wrapping flow, with the horizontal maximum zeroed before
            // AutoScroll is turned back on, keeps the menu to one column of full-width buttons
            // that scrolls vertically.
            flowLayoutPanel1.AutoScroll = false;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.HorizontalScroll.Maximum = 0;
            this.flowLayoutPanel1.AutoScroll = true;

            // Both fields must be set before Bind, because LoadBind reads versionType and Ids to
            // choose the optional operations.
            versionType = version;
            Ids = ItemID;
            this.Bind(versionType);
            // Created after Bind, which never touches it; its first reader is ButtOnClick, which
            // can only run once the constructor has returned.
            itemDynamicAttrsList = new List<ItemDynamicAttr>();
        }

        /// <summary>
        /// 菜单按钮绑定
        /// </summary>
        /// <param name="Version"></param>
        public void Bind(string Version)
        {
            // Each button is as wide as the menu and 32 pixels high, and its Tag holds the
            // operation Id that ButtOnClick and btnSave_Click switch on.
            List<OperationType> list = LoadBind();
            decimal height = 32;
            decimal width = flowLayoutPanel1.Width;
            for (int i = 0; i < list.Count; i++)
            {
                OperationType model = list[i];
                Button but = new Button();
                // Index 0 is always DeductType, the first entry LoadBind adds, so the form opens
                // with that operation already selected: field is preset and the combo bound
                // without a click, and pnl1 is visible by default.
                if (i <= 0)
                {
                    this.field = "DeductType";
                    this.DeductTypeBind();
                    this.lblMonery.Visible = false;
                    this.ndnMonery.Visible = false;
                }
                // Clothing drops MeasureFlag, UpdatePrice, IsDing and printKitSeting, Bake the
                // first three. Example: for Clothing LoadBind returns 17 entries, printKitSeting
                // is never among them, so 14 buttons are drawn.
                if (string.Compare(Version, "Clothing", true) == 0 && (string.Compare(model.Id, "MeasureFlag", true) == 0 || string.Compare(model.Id, "UpdatePrice", true) == 0 || string.Compare(model.Id, "IsDing", true) == 0 || string.Compare(model.Id, "printKitSeting", true) == 0))
                {
                    continue;
                }
                else if (string.Compare(Version, "Bake", true) == 0 && (string.Compare(model.Id, "MeasureFlag", true) == 0 || string.Compare(model.Id, "UpdatePrice", true) == 0 || string.Compare(model.Id, "IsDing", true) == 0))
                {
                    continue;
                }

                // Tomato marks the selected operation and the peach color the others; ButtOnClick
                // moves the highlight by resetting every button to this same peach value.
                if (i <= 0)
                {
                    but.BackColor = System.Drawing.Color.Tomato;
                }
                else
                {
                    but.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                }

                but.Font = new System.Drawing.Font("宋体", 12, FontStyle.Regular);
                but.Width = (int)width;
                but.Height = (int)height;
                but.Click += new EventHandler(ButtOnClick);
                but.FlatStyle = FlatStyle.Flat;
                but.FlatAppearance.BorderSize = 0;
                but.Text = model.TypeName;
                but.Tag = model.Id;
                this.flowLayoutPanel1.Controls.Add(but);
            }
        }
        /// <summary>
        /// 鼠标点击btn页面索引选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtOnClick(object sender, EventArgs e)
        {
            Button but = (Button)sender;
            if (but != null)
            {
                // Every panel, the point widgets, the date picker and the taste area are reset
                // first, so each case below only shows what it needs; switching operation also
                // discards any taste groups picked earlier.
                this.pnl1.Visible = false;
                this.pnl2.Visible = false;
                this.pnl3.Visible = false;
                this.pnl4.Visible = false;
                this.pnl5.Visible = false;
                this.pnl6.Visible = false;
                this.comIsPoint.Visible = false;
                this.lblPointValue.Visible = false;
                this.txtPointValue.Visible = false;
                this.dtpProductionDate.Visible = false;
                this.chkisPointValue.Visible = false;
                this.flowLayoutPanel4.Visible = false;
                this.flpDynaGroup.Controls.Clear();
                this.flpDyNew.Controls.Clear();
                this.itemDynamicAttrsList.Clear();
                this.GroupId = String.Empty;
                // Cases share panels: pnl1 holds deduction or production date, pnl2 the shared
                // combo or stock boxes, pnl3 the radio buttons, pnl4 the check box and points,
                // pnl5 the online sale, price, quantity, taste and negative stock editors, pnl6
                // the printer choice.
                switch (but.Tag.ToString())
                {
                    //商品提成
                    case "DeductType":
                        // cmbDeductType and dtpProductionDate sit at the same spot in pnl1, so
                        // this case shows the combo and hides the picker; the ProductionDate case
                        // does the reverse.
                        this.cmbDeductType.Visible = true;
                        this.dtpProductionDate.Visible = false;
                        this.lblTile.Text = "设置选中商品的提成方式";
                        this.lblRate.Text = "提成方式";
                        // Rebinding resets the combo to its first entry, N, which needs no amount,
                        // so the amount row is hidden again.
                        this.DeductTypeBind();
                        this.lblMonery.Visible = false;
                        this.ndnMonery.Visible = false;
                        this.pnl1.Visible = true;
                        this.pnl6.Visible = false;
                        break;
                    //商品类别
                    case "CategoryId":
                        this.lblTitle1.Text = "设置选中商品的商品类别";
                        this.lblText.Text = "商品类别";
                        this.cmb.Visible = true;
                        this.txtMinStock.Visible = false;
                        this.txtMaxStock.Visible = false;
                        this.label5.Visible = false;
                        this.pnl6.Visible = false;
                        // CategoryDate rebinds the shared cmb, so its SelectedValue becomes a
                        // category id for the save step; BrandId, VendorId and UnitId reuse cmb
                        // the same way with their own lists.
                        CategoryDate();
                        this.pnl2.Visible = true;
                        break;
                    //商品品牌
                    case "BrandId":
                        this.cmb.Visible = true;
                        this.lblTitle1.Text = "设置选中商品的商品品牌";
                        this.lblText.Text = "商品品牌";
                        BrandDate();
                        this.pnl2.Visible = true;
                        this.pnl6.Visible = false;
                        this.label5.Visible = false;
                        this.txtMaxStock.Visible = false;
                        this.txtMinStock.Visible = false;
                        break;
                    //供应商
                    case "VendorId":
                        this.cmb.Visible = true;
                        this.lblTitle1.Text = "设置选中商品的商品供应商";
                        this.lblText.Text = "商品供应商";
                        VendorDate();
                        this.pnl2.Visible = true;
                        this.pnl6.Visible = false;
                        this.label5.Visible = false;
                        this.txtMaxStock.Visible = false;
                        this.txtMinStock.Visible = false;
                        break;
                    //商品停售
                    case "Status":
                        // The radios of pnl3 become 0 or 1 for Status when saving; the third radio
                        // is hidden here and only used by MeasureFlag.
                        this.pnl3.Visible = true;
                        this.lblTitle2.Text = "将选中商品设置为正常/停售";
                        this.lblText2.Text = "商品状态：";
                        this.rbnStatus.Text = "正常";
                        this.rbnStatus1.Text = "停售";
                        this.rbnStatus2.Visible = false;
                        this.pnl6.Visible = false;
                        break;
                    //商品打印标签 
                    case "IsLabelPrint":
                        // chb01 is shared by IsLabelPrint, IsEnjoyVIPPrice and IsFree; its checked
                        // state becomes 1 or 0 when saving.
                        this.pnl4.Visible = true;
                        this.lblTitle3.Text = "设置选中商品收银时是否标签打印";
                        this.chb01.Text = "打印商品标签";
                        this.chb01.Visible = true;
                        this.pnl6.Visible = false;
                        break;
                    //计价方式
                    case "MeasureFlag":
                        this.pnl3.Visible = true;
                        this.lblTitle2.Text = "设置选中商品的计价方式";
                        this.lblText2.Text = "计价方式：";
                        this.rbnStatus.Text = "普通";
                        this.rbnStatus1.Text = "计重";
                        // For MeasureFlag the three radios map to P, Z and S in btnSave_Click.
                        this.rbnStatus2.Visible = true;
                        this.chkisPointValue.Visible = false;
                        this.pnl6.Visible = false;
                        break;
                    //商品打折
                    case "IsEnjoyVIPPrice":
                        this.pnl4.Visible = true;
                        this.chb01.Checked = false;
                        this.lblTitle3.Text = "设置选中的商品是否可打折";
                        this.chb01.Text = "可打折";
                        this.chb01.Visible = true;
                        this.lblPointValue.Visible = false;
                        this.txtPointValue.Visible = false;
                        this.chkisPointValue.Visible = false;
                        this.pnl6.Visible = false;
                        break;
                    //商品积分
                    case "IsPoint":
                        this.pnl4.Visible = true;
                        this.chb01.Checked = false;
                        this.chb01.Visible = false;
                        this.lblPointValue.Visible = true;
                        this.txtPointValue.Visible = true;
                        // The LorveTor trade type chooses Y, S or N from comIsPoint; other trade
                        // types use a check box that enables the point box, synced here because
                        // chkisPointValue_CheckedChanged only fires when the state changes.
                        if (SysConfig.GetInstance().TradeType != TradeTypeEnum.LorveTor)
                        {
                            this.comIsPoint.Visible = false;
                            this.chkisPointValue.Visible = true;
                            if (this.chkisPointValue.Checked)
                            {
                                this.txtPointValue.Enabled = true;
                            }
                            else
                            {
                                this.txtPointValue.Enabled = false;
                            }
                        }
                        else
                        {
                            this.comIsPoint.Visible = true;
                            this.chkisPointValue.Visible = false;
                        }
                        this.lblTitle3.Text = "设置选中的商品是否积分";
                        this.pnl6.Visible = false;
                        break;
                    //商品线上销售
                    case "IsOnlineSale":
                        this.lblTitle4.Text = "设置选中商品是否线上销售";
                        this.chb02.Text = "支持线上销售(勾选将支持商品在微商城销售)";
                        // Removing before adding keeps exactly one subscription however often this
                        // case is chosen, since removing a handler that is not attached does
                        // nothing; the handler shows pnlMinprice while chb02 is checked.
                        this.chb02.CheckedChanged -= new System.EventHandler(chb02_CheckedChanged);
                        this.chb02.CheckedChanged += new System.EventHandler(chb02_CheckedChanged);
                        this.pnl5.Visible = true;
                        // Binds cmb4 with the price sources for the online minimum price.
                        this.MinPriceDate();
                        this.chb02.Visible = true;
                        this.chb03.Visible = false;
                        this.chb03.Checked = false;
                        // If chb02 was checked, unchecking it fires the handler, which hides
                        // pnlMinprice.
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        this.pnl6.Visible = false;
                        this.pnlPrice.Visible = false;
                        break;
                    //赠送
                    case "IsFree":
                        this.pnl4.Visible = true;
                        this.chb01.Checked = false;
                        this.lblPointValue.Visible = false;
                        this.txtPointValue.Visible = false;
                        this.lblTitle3.Text = "设置选中商品是否允许赠送";
                        this.chb01.Text = "允许商品赠送(勾选将允许商品赠送)";
                        this.chb01.Visible = true;
                        this.pnl6.Visible = false;
                        break;
                    //价格修改
                    case "UpdatePrice":
                        // PriceDate fills the target column list and Price1Date the source list;
                        // the cmbPrice1 text handler switches the sign between X with % and = as
                        // the source changes.
                        this.pnl5.Visible = true;
                        this.lblTitle4.Text = "设置选中商品价格";
                        this.chb03.Visible = false;
                        this.chb02.Visible = false;
                        this.pnlMinprice.Visible = false;
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        this.pnlPrice.Visible = true;
                        this.pnl6.Visible = false;
                        PriceDate();
                        Price1Date();
                        break;
                    //商品不定量与定价
                    case "IsDing":
                        // chb02 is relabeled so chb02_CheckedChanged ignores it and pnlMinprice
                        // stays hidden; when saving, chb02 gives UnQuantity and chb03 UnPrice.
                        this.lblTitle4.Text = "设置商品不定量/不定价";
                        this.chb02.Text = "不定量";
                        this.chb03.Visible = true;
                        this.chb02.Visible = true;
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        this.pnlPrice.Visible = false;
                        this.pnl5.Visible = true;
                        this.pnlMinprice.Visible = false;
                        this.pnl6.Visible = false;
                        break;
                    //库存预警
                    case "STK":
                        // The shared combo is hidden and the two text boxes of pnl2 take minimum
                        // and maximum stock, which btnSave_Click checks and turns into a fragment.
                        this.lblTitle1.Text = "设置选中商品的预警库存";
                        this.lblText.Text = "最小库存：";
                        this.cmb.Visible = false;
                        this.txtMinStock.Visible = true;
                        this.txtMaxStock.Visible = true;
                        this.label5.Visible = true;
                        this.pnl2.Visible = true;
                        this.pnl6.Visible = false;
                        break;
                    // label8.Tag holds K here and L for label printing, and btnAddkitchen_Click
                    // passes it to FrmCookPrint. pnl6 is enlarged to 347x172 so the 95-pixel text
                    // box and button fit, and strPrint is cleared so an earlier choice is not
                    // saved.
                    case "printKitSeting":
                        this.label8.Text = "设置选中商品厨房票打";
                        this.label8.Tag = "K";
                        this.txtkitchen.Text = String.Empty;
                        this.strPrint = String.Empty;
                        this.pnl6.Visible = true;
                        this.pnl6.Width = 347;
                        this.pnl6.Height = 172;
                        this.chb03.Visible = false;
                        this.chb02.Visible = false;
                        this.pnlMinprice.Visible = false;
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        break;
                    case "printLabSeting":
                        this.label8.Tag = "L";
                        this.label8.Text = "设置选中商品标签打印";
                        this.txtkitchen.Text = String.Empty;
                        this.strPrint = String.Empty;
                        this.pnl6.Visible = true;
                        this.pnl6.Width = 347;
                        this.pnl6.Height = 172;
                        this.chb03.Visible = false;
                        this.chb02.Visible = false;
                        this.pnlMinprice.Visible = false;
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        break;

                    //生产日期
                    case "ProductionDate":
                        // With the picker's check box cleared, a save without ticking it writes a
                        // NULL date; ndnMonery is reused here for the number of valid days.
                        this.dtpProductionDate.Checked = false;
                        this.cmbDeductType.Visible = false;
                        this.dtpProductionDate.Visible = true;
                        this.lblTile.Text = "设置选中商品的生产日期";
                        this.lblRate.Text = "生产日期";
                        this.ndnMonery.Visible = true;
                        this.lblMonery.Visible = true;
                        this.lblMonery.Text = "有效天数";
                        this.pnl1.Visible = true;
                        this.pnl6.Visible = false;
                        break;
                    // Taste groups are picked through btnAddDynamic inside flowLayoutPanel4; the
                    // lists were cleared above, so each visit starts empty.
                    case "dynamicAttr":
                        this.pnl5.Visible = true;
                        this.flowLayoutPanel4.Visible = true;
                        this.lblTitle4.Text = "设置选中商品口味做法";
                        break;
                    case "UnitId":
                        this.lblTitle1.Text = "设置选中商品的单位";
                        this.lblText.Text = "商品单位";
                        this.cmb.Visible = true;
                        UnitDate();
                        this.pnl2.Visible = true;
                        this.pnl6.Visible = false;
                        this.label5.Visible = false;
                        this.txtMaxStock.Visible = false;
                        this.txtMinStock.Visible = false;
                        break;
                    // Only removes the chb02 handler, so ticking the box here never shows
                    // pnlMinprice; the handler is attached again only by the IsOnlineSale case.
                    case "IsDiscount":
                        this.lblTitle4.Text = "设置商品负库存是否允许销售";
                        this.chb02.Text = "是否允许销售";
                        this.chb02.CheckedChanged -= new System.EventHandler(chb02_CheckedChanged);
                        this.pnl5.Visible = true;
                        this.chb02.Visible = true;
                        this.chb03.Visible = false;
                        this.chb03.Checked = false;
                        this.chb02.Checked = false;
                        this.chb03.Checked = false;
                        this.pnl6.Visible = false;
                        this.pnlPrice.Visible = false;
                        break;
                }
                // All menu buttons return to the unselected color and the clicked one becomes
                // Tomato, using the same two colors as Bind.
                if (this.flowLayoutPanel1.Controls != null && this.flowLayoutPanel1.Controls.Count > 0)
                {
                    for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (this.flowLayoutPanel1.Controls[i] is Button)
                        {
                            Button but1 = (Button)this.flowLayoutPanel1.Controls[i];
                            if (but1 != null && but1.BackColor != System.Drawing.Color.FromArgb(255, 224, 192))
                            {
                                but1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                            }
                        }
                    }
                }
                but.BackColor = System.Drawing.Color.Tomato;
                // Set after the switch; btnSave_Click reads it to choose what to build.
                this.field = but.Tag.ToString();
            }
        }
        /// <summary>
        /// 菜单结构绑定
        /// </summary>
        public List<OperationType> LoadBind()
        {
            //菜单绑定All
            List<OperationType> types = new List<OperationType>();

            // Twenty operation descriptors are built; the first fourteen are always listed, the
            // rest depend on the version and settings.
            OperationType type = new OperationType()
            {
                Id = "DeductType",
                TypeName = "商品提成"
            };

            OperationType type1 = new OperationType()
            {
                Id = "CategoryId",
                TypeName = "商品类别"
            };

            OperationType type2 = new OperationType()
            {
                Id = "BrandId",
                TypeName = "商品品牌"
            };

            OperationType type3 = new OperationType()
            {
                Id = "VendorId",
                TypeName = "供应商"
            };

            OperationType type4 = new OperationType()
            {
                Id = "Status",
                TypeName = "商品停售"
            };

            OperationType type5 = new OperationType()
            {
                Id = "IsLabelPrint",
                TypeName = "商品打印标签"
            };

            OperationType type6 = new OperationType()
            {
                Id = "MeasureFlag",
                TypeName = "计价方式"
            };

            OperationType type7 = new OperationType()
            {
                Id = "IsEnjoyVIPPrice",
                TypeName = "商品打折"
            };

            OperationType type8 = new OperationType()
            {
                Id = "IsPoint",
                TypeName = "商品积分"
            };

            OperationType type9 = new OperationType()
            {
                Id = "IsOnlineSale",
                TypeName = "商品线上销售"
            };

            OperationType type10 = new OperationType()
            {
                Id = "IsFree",
                TypeName = "商品赠送"
            };

            OperationType type11 = new OperationType()
            {
                Id = "IsDing",
                TypeName = "定量与定价"
            };

            OperationType type12 = new OperationType()
            {
                Id = "UpdatePrice",
                TypeName = "修改价格"
            };

            OperationType type13 = new OperationType()
            {
                Id = "STK",
                TypeName = "库存预警"
            };

            OperationType type14 = new OperationType()
            {
                Id = "printKitSeting",
                TypeName = "厨房票打"
            };

            OperationType type15 = new OperationType()
            {
                Id = "printLabSeting",
                TypeName = "标签打印"
            };

            OperationType type16 = new OperationType()
            {
                Id = "ProductionDate",
                TypeName = "生产日期"
            };

            OperationType type17 = new OperationType()
            {
                Id = "dynamicAttr",
                TypeName = "口味做法设置"
            };



            OperationType type18 = new OperationType()
            {
                Id = "UnitId",
                TypeName = "商品单位"
            };
            OperationType type19 = new OperationType()
            {
                Id = "IsDiscount",
                TypeName = "负库存允许销售"
            };
            // DeductType must stay first, because Bind treats index 0 as the preselected
            // operation.
            types.Add(type);
            types.Add(type1);
            types.Add(type2);
            types.Add(type3);
            types.Add(type4);
            types.Add(type5);
            types.Add(type6);
            types.Add(type7);
            types.Add(type8);
            types.Add(type9);
            types.Add(type10);
            types.Add(type11);
            types.Add(type12);
            types.Add(type13);


            // comIsPoint is bound here, once per form, so its Y, S or N choice stays across menu
            // switches; here the display text is the entry's key and the code its value, the
            // reverse of the price and deduction lists.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("允许积分", "Y"));
            list.Add(new DictionaryEntry("指定N元积一分", "S"));
            list.Add(new DictionaryEntry("不积分", "N"));
            comIsPoint.DataSource = list;
            comIsPoint.DisplayMember = "key";
            comIsPoint.ValueMember = "value";
            // Retail with at least one id gets taste settings, plus kitchen printing when
            // BaseKitCook is 1.
            if (versionType != null && string.Compare(versionType, "Retail", true) == 0 && Ids != null && !string.IsNullOrEmpty(Ids))
            {
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook) && string.Compare(SysConfig.GetInstance().G_BaseParamConfig.BaseKitCook, "1", true) == 0)
                {
                    types.Add(type14);
                }
                types.Add(type17);
            }
            // Bake gets both printer settings and taste settings and loses IsLabelPrint; Remove
            // finds it by the same object reference that was added.
            if (versionType != null && string.Compare(versionType, "Bake", true) == 0)
            {
                types.Add(type14);
                types.Add(type15);
                types.Remove(type5);
                types.Add(type17);
            }
            // Added for every version after the optional entries, so these three always end the
            // menu. Example: Bake gives 19 entries, and Bind skips three of them, drawing 16
            // buttons.
            types.Add(type16);
            types.Add(type18);

            types.Add(type19);
            return types;
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is built or sent unless the user answers Yes.
            if (Common.DrasaRiaMessageBox.ShowConfirmMsg("是否确认批量编辑", "确认", null) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            string itemDynamicAttrs = string.Empty; //口味做法设置
            // Reset on each save so an earlier printer or taste save does not send this one
            // through the extension calls.
            this.IsprintKit = false;
            string strexValue = string.Empty;
            string fieldvalue = string.Empty;
            // Marks an IsDiscount save so the loop also updates the in-memory item cache.
            bool IsUpDiscount = false;//解决朝三暮四问题
            // Each branch turns the visible editor into fieldvalue for the column named by field
            // and fileOne for extra assignments. Fragments ending in a comma are sent with a
            // non-empty field; branches that clear field leave the whole change in fileOne.
            if (string.Compare(this.field, "Status", true) == 0)
            {
                // Normal gives 0, stop-sale gives 1.
                fieldvalue = this.rbnStatus.Checked ? "0" : "1";
            }
            else if (string.Compare(field, "IsLabelPrint", true) == 0)
            {
                fieldvalue = this.chb01.Checked ? "1" : "0";
            }
            else if (string.Compare(this.field, "BrandId", true) == 0)
            {
                fieldvalue = this.cmb.SelectedValue.ToString();
            }
            else if (string.Compare(this.field, "CategoryId", true) == 0)
            {
                fieldvalue = this.cmb.SelectedValue.ToString();
            }
            else if (string.Compare(this.field, "UnitId", true) == 0)
            {
                fieldvalue = this.cmb.SelectedValue.ToString();
            }
            else if (string.Compare(this.field, "IsOnlineSale", true) == 0)
            {
                fieldvalue = this.chb02.Checked ? "1" : "0";
                if (this.chb02.Checked)
                {
                    // cmb4 names the source column. With CustomPrice the number is the minimum
                    // price itself; otherwise it is a percentage, so VipPrice1 at 80 gives rate
                    // 0.8 and MinPrice becomes VipPrice1 times 0.8, rounded to 2 places.
                    price = this.cmb4.SelectedValue.ToString();
                    if (string.Compare(price, "CustomPrice", true) == 0)
                    {
                        rate = DataParse.GetDecimal(this.numericUpDown1.Value);
                        fileOne = String.Format("MinPrice={0},", rate);
                    }
                    else
                    {
                        rate = DataParse.GetDecimal(this.numericUpDown1.Value) / 100;
                        fileOne = String.Format("MinPrice=Round({0}*{1},2),", price, rate);
                    }
                }
            }
            else if (string.Compare(this.field, "UpdatePrice", true) == 0)
            {
                // field is cleared, so fileOne alone carries the change: it assigns the cmbPrice
                // column from the cmbPrice1 source or from the fixed number.
                this.field = String.Empty;
                price = this.cmbPrice1.SelectedValue.ToString();
                if (string.Compare(price, "CustomPrice", true) == 0)
                {
                    rate = DataParse.GetDecimal(this.numericUpDown2.Value);
                    string priceField = this.cmbPrice.SelectedValue.ToString();
                    fileOne = String.Format("{0}={1}", priceField, rate);
                }
                else
                {
                    // Example: target WholePrice1, source RetailPrice, 90 entered: rate is 0.9 and
                    // the fragment sets WholePrice1 to RetailPrice times 0.9, rounded to 2 places.
                    this.rate = DataParse.GetDecimal(this.numericUpDown2.Value) / 100;
                    string priceField = this.cmbPrice.SelectedValue.ToString();
                    fileOne = String.Format("{0}=Round({1}*{2},2)", priceField, price, rate);
                }
            }
            else if (string.Compare(field, "IsDing", true) == 0)
            {
                this.field = String.Empty;
                // Both flags are always written together as quoted 1 or 0, with field cleared.
                string UnPriceff = this.chb03.Checked ? "1" : "0";
                string UnQuantity = this.chb02.Checked ? "1" : "0";
                fileOne = String.Format("UnPrice='{0}',UnQuantity='{1}'", UnPriceff, UnQuantity);
            }
            else if (string.Compare(this.field, "VendorId", true) == 0)
            {
                fieldvalue = this.cmb.SelectedValue.ToString();
            }
            else if (string.Compare(this.field, "DeductType", true) == 0)
            {
                // The deduction code is the combo key (N, M, R, 2, 1 or 0); the amount or rate
                // comes from ndnMonery, which its handler resets to 0 on every type change.
                fieldvalue = this.cmbDeductType.SelectedValue.ToString();
                fileOne = "DeductValue=" + this.ndnMonery.Value + ",";
            }
            else if (string.Compare(field, "MeasureFlag", true) == 0)
            {
                // A second confirmation is needed; answering No leaves without sending anything.
                DialogResult dialogResult = Common.DrasaRiaMessageBox.ShowConfirmMsg("非标准普通商品修改成计重/计数(标准条码长度:00000-04999)将不能使用条码秤", "确认", null);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Normal gives P, weighed gives Z, the third radio S.
                    fieldvalue = this.rbnStatus.Checked ? "P" : this.rbnStatus1.Checked ? "Z" : "S";
                }
                else
                {
                    return;
                }

            }
            else if (string.Compare(this.field, "IsEnjoyVIPPrice", true) == 0)
            {
                fieldvalue = this.chb01.Checked ? "1" : "0";
            }
            else if (string.Compare(this.field, "IsPoint", true) == 0)
            {
                // For LorveTor the combo decides: Y takes a whole number of points, S a decimal
                // amount stored times 100, N writes zero points.
                if (SysConfig.GetInstance().TradeType == TradeTypeEnum.LorveTor)
                {
                    if (this.comIsPoint.SelectedValue.ToString() == "Y")
                    {
                        int pointValue = 0;
                        if (!string.IsNullOrEmpty(txtPointValue.Text.Trim()))
                        {
                            if (!int.TryParse(txtPointValue.Text.Trim(), out pointValue) || pointValue < 0)
                            {
                                Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的正整数积分值");
                                return;
                            }
                        }
                        // Empty input is rejected too, since the check above only parses non-empty
                        // text.
                        if (string.IsNullOrEmpty(txtPointValue.Text.Trim()))
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的正整数积分值");
                            return;
                        }
                        fieldvalue = "Y";
                        fileOne = "PointValue=" + txtPointValue.Text.Trim() + ",";
                    }

                    else if (this.comIsPoint.SelectedValue.ToString() == "S")
                    {
                        decimal pointValue = 0;
                        if (string.IsNullOrEmpty(txtPointValue.Text.Trim()))
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的积分值");
                            return;
                        }
                        if (!decimal.TryParse(txtPointValue.Text.Trim(), out pointValue) || pointValue < 0)
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的积分值");
                            return;
                        }
                        // Example: 2.5 entered is stored as 250.
                        pointValue = pointValue * 100;
                        fieldvalue = "S";
                        fileOne = "PointValue=" + pointValue + ",";
                    }
                    else
                    {
                        fieldvalue = "N";
                        fileOne = "PointValue=0,";
                    }
                }
                else
                {
                    // Other trade types: a ticked box gives Y with a whole number of points, an
                    // unticked one N with zero points.
                    if (chkisPointValue.Checked)
                    {
                        int pointValue = 0;
                        if (!string.IsNullOrEmpty(txtPointValue.Text.Trim()))
                        {
                            if (!int.TryParse(txtPointValue.Text.Trim(), out pointValue) || pointValue < 0)
                            {
                                Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的正整数积分值");
                                return;
                            }
                        }
                        if (string.IsNullOrEmpty(txtPointValue.Text.Trim()))
                        {
                            Common.DrasaRiaMessageBox.ShowMsg("请输入大于或等于0的正整数积分值");
                            return;
                        }
                        fieldvalue = "Y";
                        fileOne = "PointValue=" + txtPointValue.Text.Trim() + ",";
                    }
                    else
                    {
                        fieldvalue = "N";
                        fileOne = "PointValue=0,";
                    }
                }
            }
            else if (string.Compare(this.field, "IsFree", true) == 0)
            {
                fieldvalue = this.chb01.Checked ? "1" : "0";
            }
            else if (string.Compare(this.field, "STK", true) == 0)
            {
                // field is cleared and both limits go out through fileOne.
                this.field = String.Empty;
                string MinStock = this.txtMinStock.Text.Trim();
                string MaxStock = this.txtMaxStock.Text.Trim();
                // Each limit may be empty; otherwise it is at most 8 characters and must parse as
                // a decimal of 0 or more, and the minimum may not exceed the maximum when both are
                // given.
                if (!string.IsNullOrEmpty(MinStock) && MinStock.Length > 8)
                {
                    Common.DrasaRiaMessageBox.ShowMsg("最小库存长度不能超过8位");
                    return;
                }
                if (!string.IsNullOrEmpty(MaxStock) && MaxStock.Length > 8)
                {
                    Common.DrasaRiaMessageBox.ShowMsg("最大库存长度不能超过8位");
                    return;
                }
                decimal MinStock1 = 0.0M;
                if (!string.IsNullOrEmpty(MinStock) && (!decimal.TryParse(MinStock, out MinStock1) || MinStock1 < 0))
                {
                    Common.DrasaRiaMessageBox.ShowMsg("最小库存数量格式错误");
                    return;
                }
                decimal MaxStock1 = 0.0M;
                if (!string.IsNullOrEmpty(MaxStock) && (!decimal.TryParse(MaxStock, out MaxStock1) || MaxStock1 < 0))
                {
                    Common.DrasaRiaMessageBox.ShowMsg("最大库存数量格式错误");
                    return;
                }
                if (!string.IsNullOrEmpty(MinStock) && !string.IsNullOrEmpty(MaxStock) && MinStock1 > MaxStock1)
                {
                    Common.DrasaRiaMessageBox.ShowMsg("最小库存不能大于最大库存");
                    return;
                }
                // Empty limits become NULL, and numbers use the invariant culture so the decimal
                // separator is always a dot. Example: min 5 and an empty max give
                // MinStock=5,MaxStock=NULL.
                MinStock = !string.IsNullOrEmpty(MinStock) ? MinStock1.ToString(CultureInfo.InvariantCulture) : "NULL";
                MaxStock = !string.IsNullOrEmpty(MaxStock) ? MaxStock1.ToString(CultureInfo.InvariantCulture) : "NULL";
                fileOne = String.Format("MinStock={0},MaxStock={1}", MinStock, MaxStock);
            }
            else if (string.Compare(field, "printKitSeting", true) == 0)
            {
                // The printer id list in strPrint is sent both as fieldvalue and strexValue, while
                // file names the setting for the Bake call; label printing below works the same
                // way.
                IsprintKit = true;
                file = field;
                fieldvalue = strPrint;
                strexValue = fieldvalue;
                fileOne = String.Format("printKitSeting='{0}'", strPrint);
            }
            else if (string.Compare(field, "printLabSeting", true) == 0)
            {
                IsprintKit = true;
                file = field;
                fieldvalue = strPrint;
                strexValue = fieldvalue;
                fileOne = String.Format("printLabSeting='{0}'", strPrint);
            }
            else if (string.Compare(field, "ProductionDate", true) == 0)
            {
                this.field = String.Empty;
                // With the picker's box ticked the date is written quoted as yyyy-MM-dd, otherwise
                // ProductionDate is set to NULL; the valid days come from the text of ndnMonery
                // parsed as an integer.
                if (dtpProductionDate.Checked)
                {
                    fileOne = String.Format("ProductionDate='{0}',ValidityDays={1}", dtpProductionDate.Value.Date.ToString("yyyy-MM-dd"), DataParse.GetInt(this.ndnMonery.Text.Trim()));
                }
                else
                {
                    fileOne = String.Format("ProductionDate={0},ValidityDays={1}", "NULL", DataParse.GetInt(this.ndnMonery.Text.Trim()));
                }
            }
            else if (string.Compare(field, "dynamicAttr", true) == 0)
            {
                // Each chosen group becomes a master record with one detail per comma-separated
                // value, and the list is serialized to JSON; a group whose allAttr holds two
                // comma-separated values yields two details.
                IsprintKit = true;
                List<ItemDynamicAttrHMaster> groupAttrJsonModels = new List<ItemDynamicAttrHMaster>();
                // Groups are taken only when group buttons are on screen, which happens after a
                // non-empty pick in btnAddDynamic_Click; otherwise an empty value is sent.
                if (this.flpDynaGroup.Controls.Count > 0)
                {
                    foreach (ItemDynamicAttr itemDynamic in itemDynamicAttrsList)
                    {
                        ItemDynamicAttrHMaster aModel = new ItemDynamicAttrHMaster();
                        aModel.id = itemDynamic.id; //属性组ID
                        aModel.attrGroupName = itemDynamic.attrGroupName; //属性组名称
                        List<ItemDynamicAttrDetailMaster> irem1allAttr = new List<ItemDynamicAttrDetailMaster>();
                        string attrText = itemDynamic.allAttr;
                        string[] Array1 = attrText.Split(',');
                        for (int k = 0; (Array1 != null && k < Array1.Count()); k++)
                        {
                            ItemDynamicAttrDetailMaster aModel1 = new ItemDynamicAttrDetailMaster();
                            aModel1.value = Array1[k].ToString(); //属性组名称
                            irem1allAttr.Add(aModel1);
                        }
                        aModel.allAttr = irem1allAttr;  //属性组集合
                        groupAttrJsonModels.Add(aModel);
                    }
                    itemDynamicAttrs = JsonConvert.SerializeObject(groupAttrJsonModels);
                }
                else
                {
                    itemDynamicAttrs = string.Empty;
                }
                if (!string.IsNullOrEmpty(itemDynamicAttrs))
                {
                    fieldvalue = itemDynamicAttrs;
                }
                strexValue = itemDynamicAttrs;
                file = field;
                // Single quotes are doubled so the JSON can sit inside the quoted fragment.
                fileOne = String.Format("dynamicAttr='{0}'", itemDynamicAttrs.Replace("'", "''"));
            }
            else if (string.Compare(field, "IsDiscount", true) == 0)
            {
                IsUpDiscount = true;
                // A ticked box means negative stock may be sold and is stored as N; an unticked
                // one is stored as Y.
                fieldvalue = this.chb02.Checked ? "N" : "Y";
            }

            // One update per id; an empty Ids string still splits into one element, the empty
            // string.
            string[] listid = Ids.ToString().Split(',');
            ResultModel<string> rm = null;
            // rm only keeps the last result, so allSuccess records whether any id failed along the
            // way.
            bool allSuccess = true;
            // The per-id work is handed to FrmWaiting with a wait message and runs while it is
            // shown with ShowDialog below; any Message it sets is shown afterwards.
            FrmWaiting objYun = new FrmWaiting(new EventHandler<EventArgs>((waitSender, args) =>
                {
                    for (int i = 0; i < listid.Count(); i++)
                    {
                        // Clothing always uses SpuCommealBLL. Bake uses UpdateExtItems for printer
                        // and taste settings, other versions addReExt; otherwise both use a batch
                        // update. Each call is logged first with the id, field, value, fragment
                        // and staff name.
                        if (string.Compare(this.versionType, "Clothing", true) == 0)
                        {
                            TLog.Log.SaveLogByBusiness(String.Format("商品ID:[{0}] ,批量编辑信息,修改字段:[{1}],赋值:[{2}],拼接SQL字段:[{3}],操作员:{4}", listid[i].ToString(), field, fieldvalue, fileOne, base.StaffName));
                            rm = SpuCommealBLL.GetInstance().UpdateBatchItem(listid[i].ToString(), field, fieldvalue, fileOne);
                        }
                        else if (string.Compare(this.versionType, "Bake", true) == 0)
                        {
                            TLog.Log.SaveLogByBusiness(String.Format("商品ID:[{0}] ,批量编辑信息,修改字段:[{1}],赋值:[{2}],拼接SQL字段:[{3}],操作员:{4}", listid[i].ToString(), field, fieldvalue, fileOne, base.StaffName));

                            if (this.IsprintKit)
                            {
                                rm = ItemBLL.getInstance().UpdateExtItems(0, listid[i].ToString(), base.StoreId, fileOne, file, fieldvalue);
                            }
                            else
                            {
                                rm = SpuCommealBLL.GetInstance().UpdateBatchItem(listid[i].ToString(), field, fieldvalue, fileOne);
                            }
                        }
                        else
                        {
                            TLog.Log.SaveLogByBusiness(String.Format("商品ID:[{0}] ,批量编辑信息,修改字段:[{1}],赋值:[{2}],拼接SQL字段:[{3}],操作员:{4}", listid[i].ToString(), field, fieldvalue, fileOne, base.StaffName));
                            if (this.IsprintKit)
                            {
                                // The item's current extension count is passed to addReExt
                                // together with field and strexValue.
                                int costint = ItemBLL.getInstance().GetItemextCount(listid[i].ToString());
                                rm = ItemBLL.getInstance().addReExt(costint, listid[i].ToString(), base.StoreId, field, strexValue);
                            }
                            else
                            {
                                rm = ItemBLL.getInstance().UpdateBatchItems(listid[i].ToString(), field, fieldvalue, fileOne);
                            }
                        }
                        // After a successful IsDiscount save on an M-type POS with fast search
                        // enabled, not GarsaVex and YunVersionData false, the cached ItemMaster
                        // gets the same Y or N value.
                        if (rm.IsSuccess)
                        {
                            //解决朝三暮四问题
                            if ((SysConfig.POSType == "M" && SysConfig.GetInstance().TradeType != TradeTypeEnum.GarsaVex && SysConfig.GetInstance().SysINIData.OpenSearchDataPerformance == "1" && !CommonParam.GetInstance().YunVersionData) && IsUpDiscount)
                            {
                                //解决手机端找不到缓存数据问题
                                ItemMaster uptItem = SysConfig.GetInstance().G_LstItemCache.Find(
                                    delegate (ItemMaster p)
                                    {
                                        // Find runs the delegate at once, so the loop's current i
                                        // is used.
                                        return p.Id == listid[i];
                                    }
                                );
                                if (uptItem != null)
                                {
                                    uptItem.IsDiscount = this.chb02.Checked ? "N" : "Y";
                                }
                            }
                        }
                        else
                        {
                            allSuccess = false;
                        }

                    }
                }
            ), 240, "正在批量编辑，请稍等...", true, true);
            objYun.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            objYun.ShowDialog(this);
            if (!string.IsNullOrEmpty(objYun.Message))
            {
                Common.DrasaRiaMessageBox.ShowMsg(objYun.Message);
            }
            // Success is shown, and data pushed, only when the update succeeded for every id
            // processed.
            if (rm.IsSuccess && allSuccess)
            {
                // MianPushItem uploads the changes from a main store before the success message.
                MianPushItem();
                Common.DrasaRiaMessageBox.ShowMsg("批量编辑成功");
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                Common.DrasaRiaMessageBox.ShowMsg("批量编辑失败");
                // Both outcomes set DialogResult to OK, which closes the form when it is shown
                // modally.
                this.DialogResult = DialogResult.OK;
                return;
            }
        }
        public void MianPushItem()
        {
            // Upload runs only when the store system code is set and this store is the main store;
            // it is given the store info and the main POS client.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == DrasaRia.SysManage.Entity.StoreVersionInfo.MainStore)
                {
                    DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient);
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btncall_Click(object sender, EventArgs e)
        {
            // Closes without saving; nothing was sent before Save is confirmed.
            this.Close();
        }
        /// <summary>
        /// 商品品牌
        /// </summary>
        public void BrandDate()
        {
            // Rebinds the shared cmb with brands; the save step reads the ID property as the
            // value.
            ResultModel<List<BrandsMaster>> urm = BrandsBLL.getInstance().GetResultMoudle("", 10000, 1);
            this.cmb.DataSource = urm.Data;
            this.cmb.ValueMember = "ID";
            this.cmb.DisplayMember = "BrandName";
        }
        /// <summary>
        /// 供应商
        /// </summary>
        public void VendorDate()
        {
            // Rebinds the shared cmb with vendors; the save step reads Id as the value.
            ResultModel<List<VendorMaster>> urm = VendorBLL.getInstance().GetResultMoudle("", 10000, 1);
            this.cmb.DataSource = urm.Data;
            this.cmb.ValueMember = "Id";
            this.cmb.DisplayMember = "VendorName";
        }
        /// <summary>
        /// 单位
        /// </summary>
        public void UnitDate()
        {
            // Rebinds the shared cmb with units; the save step reads ID as the value.
            ResultModel<List<UnitsMaster>> urm = UnitsBLL.getInstance().GetResultMoudle("", 10000, 1);
            this.cmb.DataSource = urm.Data;
            this.cmb.ValueMember = "ID";
            this.cmb.DisplayMember = "UnitName";
        }
        /// <summary>
        /// 类别
        /// </summary>
        public void CategoryDate()
        {
            // Rebinds the shared cmb with categories; the save step reads ID as the value.
            ResultModel<List<CategoryMaster>> urms = CategoryBLL.getInstance().GetResultMoudle("", "", 100000, 1);
            this.cmb.DataSource = urms.Data;
            this.cmb.ValueMember = "ID";
            this.cmb.DisplayMember = "CateName";
        }

        /// <summary>
        /// 价格方式
        /// </summary>
        public void MinPriceDate()
        {
            // Each key is the price column name written into the MinPrice fragment and each value
            // the display text; CustomPrice marks a fixed price.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("RetailPrice", "销售价"));
            list.Add(new DictionaryEntry("PurchasePrice", "参考进价"));
            list.Add(new DictionaryEntry("VipPrice1", "会员价1"));
            list.Add(new DictionaryEntry("WholePrice1", "批发价1"));
            list.Add(new DictionaryEntry("CustomPrice", "自定义价格"));
            this.cmb4.DataSource = list;
            this.cmb4.ValueMember = "key";
            this.cmb4.DisplayMember = "value";
        }
        /// <summary>
        /// 计算的为哪个方式修改价格(修改哪的列)
        /// </summary>
        public void PriceDate()
        {
            // Target columns an UpdatePrice save can assign; more than the source list, which
            // stops at the first member and wholesale prices plus CustomPrice.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("RetailPrice", "销售价"));
            list.Add(new DictionaryEntry("PurchasePrice", "参考进价"));
            list.Add(new DictionaryEntry("VipPrice1", "会员价1"));
            list.Add(new DictionaryEntry("WholePrice1", "批发价1"));
            list.Add(new DictionaryEntry("VipPrice2", "会员价2"));
            list.Add(new DictionaryEntry("VipPrice3", "会员价3"));
            list.Add(new DictionaryEntry("VipPrice4", "会员价4"));
            list.Add(new DictionaryEntry("VipPrice5", "会员价5"));
            list.Add(new DictionaryEntry("WholePrice2", "批发价2"));
            list.Add(new DictionaryEntry("WholePrice3", "批发价3"));
            list.Add(new DictionaryEntry("WholePrice4", "批发价4"));
            list.Add(new DictionaryEntry("WholePrice5", "批发价5"));
            this.cmbPrice.DataSource = list;
            this.cmbPrice.ValueMember = "key";
            this.cmbPrice.DisplayMember = "value";
        }
        /// <summary>
        /// 按照哪个方式修改价格
        /// </summary>
        public void Price1Date()
        {
            // Source list for UpdatePrice; its key is read as price, and CustomPrice switches to a
            // fixed value.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("RetailPrice", "销售价"));
            list.Add(new DictionaryEntry("PurchasePrice", "参考进价"));
            list.Add(new DictionaryEntry("VipPrice1", "会员价1"));
            list.Add(new DictionaryEntry("WholePrice1", "批发价1"));
            list.Add(new DictionaryEntry("CustomPrice", "自定义价格"));
            this.cmbPrice1.DataSource = list;
            this.cmbPrice1.ValueMember = "key";
            this.cmbPrice1.DisplayMember = "value";
        }
        /// <summary>
        /// 提成方式
        /// </summary>
        public void DeductTypeBind()
        {
            // The key is the code saved as fieldvalue; cmbDeductType_SelectedValueChanged uses it
            // to decide whether ndnMonery holds an amount, a rate or nothing.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("N", "不提成"));
            list.Add(new DictionaryEntry("M", "按金额"));
            list.Add(new DictionaryEntry("R", "按商品售价比率"));
            list.Add(new DictionaryEntry("2", "按商品利润比率"));
            list.Add(new DictionaryEntry("1", "按员工提成比例*利润"));
            list.Add(new DictionaryEntry("0", "按员工提成比例*销售价"));
            this.cmbDeductType.DataSource = list;
            this.cmbDeductType.DisplayMember = "value";
            this.cmbDeductType.ValueMember = "key";
        }
        /// <summary>
        /// 设置积分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb01_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only while chb01 carries the text 允许积分; it then shows the point box only while
            // chb01 is checked.
            if (string.Compare(this.chb01.Text, "允许积分", true) == 0)
            {
                if (this.chb01.Checked)
                {
                    this.lblPointValue.Visible = true;
                    this.txtPointValue.Visible = true;
                }
                else
                {
                    this.lblPointValue.Visible = false;
                    this.txtPointValue.Visible = false;
                }
            }
        }
        private void txtPointValue_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 不定量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb02_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while chb02 carries the IsDing label 不定量, so only other uses of chb02 toggle
            // the minimum-price row.
            if (string.Compare(this.chb02.Text, "不定量", true) != 0)
            {
                if (this.chb02.Checked)
                {
                    this.pnlMinprice.Visible = true;
                }
                else
                {
                    this.pnlMinprice.Visible = false;
                }
            }
        }
        /// <summary>
        /// 提成方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDeductType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every change resets ndnMonery to 0. M shows it as an amount and R and 2 as a
            // percentage, while N, 1 and 0 hide it.
            switch (this.cmbDeductType.SelectedValue.ToString())
            {
                case "N":
                    this.lblMonery.Visible = false;
                    this.ndnMonery.Visible = false;
                    this.ndnMonery.Value = 0.0M;
                    break;
                case "M":
                    this.lblMonery.Visible = true;
                    this.ndnMonery.Visible = true;
                    this.ndnMonery.Value = 0.0M;
                    this.lblMonery.Text = "提成金额";
                    break;
                case "R":
                case "2":
                    this.lblMonery.Visible = true;
                    this.ndnMonery.Visible = true;
                    this.ndnMonery.Value = 0.0M;
                    this.lblMonery.Text = "提成比率%";
                    break;
                default:
                    this.lblMonery.Visible = false;
                    this.ndnMonery.Visible = false;
                    this.ndnMonery.Value = 0.0M;
                    break;
            }

        }
        private void cmbPrice1_TextChanged(object sender, EventArgs e)
        {
            // CustomPrice makes the number an absolute price, shown as = without %; other sources
            // show X and %, matching the division by 100 in btnSave_Click.
            if (string.Compare(this.cmbPrice1.SelectedValue.ToString(), "CustomPrice", true) == 0)
            {
                this.label7.Text = "=";
                this.label4.Visible = false;
            }
            else
            {
                this.label7.Text = "X";
                this.label4.Visible = true;
            }
        }
        private void cmb4_TextChanged(object sender, EventArgs e)
        {
            // Same sign switch for the online minimum price row, matching the IsOnlineSale branch
            // of btnSave_Click.
            if (string.Compare(this.cmb4.SelectedValue.ToString(), "CustomPrice", true) == 0)
            {
                this.label2.Text = "=";
                this.label3.Visible = false;
            }
            else
            {
                this.label2.Text = "X";
                this.label3.Visible = true;
            }
        }
        /// <summary>
        /// 厨房规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddkitchen_Click(object sender, EventArgs e)
        {
            string txt = this.txtkitchen.Text.Trim();
            // label8.Tag tells FrmCookPrint whether kitchen (K) or label (L) printers are being
            // picked.
            string strtype = this.label8.Tag.ToString();
            FrmCookPrint frm = new FrmCookPrint(null, strtype);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                List<DrasaRia.SysManage.Entity.StorePrinter> selectPrintList = frm.selectPrintList;
                if (selectPrintList != null && selectPrintList.Count > 0)
                {
                    strPrint = String.Empty;
                    txt = String.Empty;
                    // Each printer goes in front of the text built so far, so the order is
                    // reversed, and the trailing comma is trimmed. Example: printers A (id 1) then
                    // B (id 2) give txtkitchen B,A and strPrint 2,1.
                    foreach (DrasaRia.SysManage.Entity.StorePrinter item in selectPrintList)
                    {
                        txt = item.printerName + "," + txt;
                        strPrint = item.id + "," + strPrint;
                    }
                    strPrint = strPrint.Trim(',');
                    this.txtkitchen.Text = txt.Trim(',');
                }
                else
                {
                    this.txtkitchen.Text = String.Empty;
                }
            }

        }
        private void dtpProductionDate_ValueChanged(object sender, EventArgs e)
        {
        }
        private void comIsPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            // S means an amount per point, Y a fixed number of points, N hides the box; every
            // change resets the box to 0.
            if (this.comIsPoint.SelectedValue.ToString() == "S")
            {
                this.lblPointValue.Text = "元/分";
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }
            else if (this.comIsPoint.SelectedValue.ToString() == "Y")
            {
                this.lblPointValue.Text = "分";
                this.lblPointValue.Visible = true;
                this.txtPointValue.Visible = true;
                this.txtPointValue.Text = "0";
            }
            else
            {
                this.lblPointValue.Visible = false;
                this.txtPointValue.Visible = false;
                this.txtPointValue.Text = "0";
            }
        }
        private void txtPointValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering applies only in S mode, to the text before the key: a dot cannot come
            // first or twice, nothing more is accepted at 8 characters or two decimals, and
            // backspace is never blocked.
            if (this.comIsPoint.SelectedValue.ToString() == "S")
            {
                string tmptext = this.txtPointValue.Text.Trim();
                if (string.IsNullOrEmpty(tmptext) && e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
                if (!string.IsNullOrEmpty(tmptext) && (e.KeyChar == '.') && tmptext.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
                if (!string.IsNullOrEmpty(tmptext) && (tmptext.Length >= 8) && (e.KeyChar != '\b'))
                {
                    e.Handled = true;
                    return;
                }
                if (tmptext.Contains(".") && e.KeyChar != '\b')
                {
                    // Example: with 12.5 typed one more key is accepted, giving 12.53; after that
                    // every key except backspace is blocked.
                    string tmpdecimal = tmptext.Substring(tmptext.LastIndexOf('.') + 1);
                    if (tmpdecimal != null && tmpdecimal.Length > 1)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    if (e.KeyChar != '\b' && e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }
        }
        private void chkisPointValue_CheckedChanged(object sender, EventArgs e)
        {
            // Only other trade types use the check box; LorveTor uses comIsPoint instead.
            if (SysConfig.GetInstance().TradeType != TradeTypeEnum.LorveTor)
            {
                if (this.chkisPointValue.Checked)
                {
                    this.txtPointValue.Enabled = true;
                }
                else
                {
                    this.txtPointValue.Enabled = false;
                }
            }
        }
        private void btnAddDynamic_Click(object sender, EventArgs e)
        {
            // The current selection is passed in. On OK with a non-empty pick it replaces
            // itemDynamicAttrsList, draws one button per group and shows the first group's values.
            FrmDynamicAttrList frm = new FrmDynamicAttrList(itemDynamicAttrsList);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                List<ItemDynamicAttr> selectItemDynamicAttrList = frm.selectItemDynamicAttrList;
                if (selectItemDynamicAttrList != null && selectItemDynamicAttrList.Count > 0)
                {
                    if (itemDynamicAttrsList != null && itemDynamicAttrsList.Count() > 0)
                    {
                        itemDynamicAttrsList.Clear();
                    }
                    itemDynamicAttrsList = selectItemDynamicAttrList;
                    this.BindGroupControl(selectItemDynamicAttrList);
                    // GroupId was set to the first group by BindGroupControl just before.
                    SelecedItemDynamic(GroupId);
                }
                else
                {
                    // An empty pick clears the group and value buttons, so the save step sends an
                    // empty dynamicAttr.
                    this.flpDynaGroup.Controls.Clear();
                    this.flpDyNew.Controls.Clear();
                }
            }
        }
        /// <summary>
        /// 绑定菜单操作项目
        /// </summary>
        /// <param name="UMasters"></param>
        private void BindGroupControl(List<ItemDynamicAttr> UMasters)
        {
            // Old group buttons are cleared first and a null list leaves the area empty; each
            // group gets a 60x30 button tagged with its id, the first colored as selected.
            this.flpDynaGroup.Controls.Clear();
            decimal height = 30;
            if (UMasters == null)
            {
                return;
            }
            int i = 0;
            foreach (ItemDynamicAttr row in UMasters)
            {
                // Every pass sets GroupId to the first group, so after the loop it names the
                // highlighted button.
                GroupId = UMasters[0].id;
                Button but = new Button();
                but.Font = new System.Drawing.Font("黑体", 8, FontStyle.Regular);
                but.Width = 60;
                but.Height = (int)height;
                but.Click += new EventHandler(ButtGropOnClick);
                if (i <= 0)
                {
                    but.BackColor = System.Drawing.Color.Tomato;
                }
                else
                {
                    but.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                }
                but.FlatStyle = FlatStyle.Flat;
                but.FlatAppearance.BorderSize = 0;
                but.Text = row.attrGroupName;
                but.Tag = row.id;
                i++;
                this.flpDynaGroup.Controls.Add(but);
            }
        }
        /// <summary>
        /// 鼠标点击btn页面索引选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtGropOnClick(object sender, EventArgs e)
        {
            // Moves the highlight to the clicked group and redraws the value buttons for its id.
            Button but = (Button)sender;
            if (but != null)
            {
                if (this.flpDynaGroup.Controls != null && this.flpDynaGroup.Controls.Count > 0)
                {
                    for (int i = 0; i < this.flpDynaGroup.Controls.Count; i++)
                    {
                        if (this.flpDynaGroup.Controls[i] is Button)
                        {
                            Button but1 = (Button)this.flpDynaGroup.Controls[i];
                            if (but1 != null && but1.BackColor != System.Drawing.Color.FromArgb(255, 224, 192))
                            {
                                but1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                            }
                        }
                    }
                }
                but.BackColor = System.Drawing.Color.Tomato;
                GroupId = but.Tag.ToString();
                this.SelecedItemDynamic(GroupId);
            }
        }
        public void SelecedItemDynamic(string GroupId)
        {
            // No match, such as an empty GroupId, gives null, and BindSelectControl then just
            // clears the value area.
            ItemDynamicAttr itemDynamics = itemDynamicAttrsList.Find(
                delegate (ItemDynamicAttr p)
                {
                    return p.id == GroupId;
                }
            );
            this.BindSelectControl(itemDynamics);
        }
        /// <summary>
        /// 添加的口味做法
        /// </summary>
        /// <param name="itemDynamics"></param>
        public void BindSelectControl(ItemDynamicAttr itemDynamics)
        {
            this.flpDyNew.Controls.Clear();
            if (itemDynamics == null)
            {
                return;
            }
            // One display-only button per comma-separated value; Split always returns at least one
            // element, so an empty allAttr still yields one blank button.
            string[] allAttr = itemDynamics.allAttr.Split(',');
            decimal height = 25;
            if (allAttr != null && allAttr.Count() > 0)
            {
                for (int i = 0; i < allAttr.Count(); i++)
                {
                    Button but = new Button();
                    but.Font = new System.Drawing.Font("黑体", 7, FontStyle.Regular);
                    but.Width = 60;
                    but.Height = (int)height;
                    but.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
                    but.FlatStyle = FlatStyle.Flat;
                    but.FlatAppearance.BorderSize = 0;
                    but.Text = allAttr[i].ToString();
                    this.flpDyNew.Controls.Add(but);
                }
            }
        }

        //商品操作类型
        public class OperationType
        {
            /// <summary>
            /// 操作Id
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// 操作类型名称
            /// </summary>
            public string TypeName { get; set; }
        }
    }
}
