/*
 * Loads one existing item record into an edit form and writes the user's changes back. The
 * constructor fills the lookup combo boxes, copies every item field into its control and marks the
 * item as Modified. It then loads extra data by item type: package details for "G" and extra
 * barcodes for "N". Kitchen printers and dynamic attributes come from the item's extension record.
 * Both save buttons run Verify and then Save. Save closes the dialog with OK, while Continue
 * clears the controls through ClearText and refreshes the owning list form.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmDiscriptionEdit : BaseForm
    {
        #region 属性
        /// <summary>
        /// Holds the record being edited. The constructor replaces the placeholder instance with
        /// the item it is given, so this is the object that Save works on.
        /// </summary>
        public ItemMaster ItemMaster { get; set; }
        public ItemExtMaster ItemExtMaster { get; set; }
        public ItemimageMaster ItemimageMaster { get; set; }
        public ItemCopyMaster ItemCopyMaster { get; set; }
        public StockLedgerMaster StockLedgerMaster { get; set; }
        public ItemCommealCommMaster Item_ItemCommealMaster { get; set; }
        /// <summary>
        /// Package detail rows. Loaded only for "G" items, and emptied by ClearText.
        /// </summary>
        public List<ItemCommealMaster> ItemCommealList { get; set; }//套餐明细
        public List<ItemMultiCodeMaster> ItemMultiCodeList { get; set; }//多条码
        public List<StockLedgerMaster> StockList { get; set; }
        public List<StorePrinter> printList { get; set; }//厨打打印机
        public string strPrint { get; set; }
        /// <summary>
        /// Display rows for the dynamic attribute groups: one row per group, with its values joined
        /// by commas. They are built from itemDynamicAttrJsonList, which holds the deserialized
        /// JSON.
        /// </summary>
        public List<ItemDynamicAttr> itemDynamicAttrsList { get; set; }//动态属性
        public List<ItemDynamicAttrHMaster> itemDynamicAttrJsonList { get; set; }
        public string ItemExtId { get; set; }
        /// <summary>
        /// Item type captured at load time, before the user can change the type radio buttons.
        /// </summary>
        private string OldItemType { get; set; }
        public FrmDiscriptionList frmDiscriptionList { get; set; }

        private List<ItemCopyMaster> listCopy = new List<ItemCopyMaster>();
        private List<ItemMaster> listItem = new List<ItemMaster>();
        private List<VendorMaster> listOnit = new List<VendorMaster>();
        private List<VendorMaster> listNew = new List<VendorMaster>();

        public string ItemId = string.Empty;
        /// <summary>
        /// Set to the edited item's Id, the same value that UpdateState receives.
        /// </summary>
        public string ItemtID = string.Empty;
        public string UpdateState = string.Empty;
        public string ItemCode = string.Empty;
        public string NewItemType = string.Empty;
        /// <summary>
        /// The Old* price and deduct fields keep the load-time values as strings, so they are still
        /// available after the text boxes change.
        /// </summary>
        public string OldPurchasePrice;
        public string OldRetailPrice;
        public string OldVipPrice;
        public string OldDeductValue;
        public string defaultVendor = string.Empty;
        public string GroupId = string.Empty;
        public string IsStuatus;
        /// <summary>
        /// Stays 0 unless the constructor keeps the item's multi-package flag; see the
        /// multi-package check in the constructor.
        /// </summary>
        public int IsMultiPackage;
        public int wegth;
        public bool Existence;

        private string ImgPath = string.Empty;
        /// <summary>
        /// Full path of the item's image file, built from the image folder and ImageName. ClearText
        /// resets it.
        /// </summary>
        private string CondenseFile;
        private string fileName;
        private string imgFile;
        private int ImageStatus = 0;
        #endregion

        /// <summary>
        /// Fills the form from item for editing. The caller must pass a non-null item, because its
        /// fields are read directly throughout. actionType 1 without isAuthorize hides both save
        /// buttons.
        /// </summary>
        public FrmDiscriptionEdit(ItemMaster item, int actionType, bool isAuthorize)
        {
            InitializeComponent();
            chkPrintItem.Visible = false;//不进行打印
            this.SetDisplayCloumn();
            // Point modes for the combo box: the Chinese key is shown and Y, S or N is the value.
            // The item's IsPoint selects one of these by value further down.
            List<System.Collections.DictionaryEntry> sysInfo = new List<System.Collections.DictionaryEntry>();
            sysInfo.Add(new System.Collections.DictionaryEntry("允许积分", "Y"));
            sysInfo.Add(new System.Collections.DictionaryEntry("指定N元积一分", "S"));
            sysInfo.Add(new System.Collections.DictionaryEntry("不积分", "N"));
            this.comIsPoint.DataSource = sysInfo;
            this.comIsPoint.DisplayMember = "key";
            this.comIsPoint.ValueMember = "value";
            // A cloud-version store hides Save and Continue whether or not the user is authorized.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                this.btnSave.Visible = false;
                this.btnContinue.Visible = false;//续录禁用
            }
            if (actionType == 1 && !isAuthorize)
            {
                this.btnSave.Visible = false;
                this.btnContinue.Visible = false;//续录禁用
            }
            chkisAutoFillPrice.Visible = true;
            // The auto-fill option is checked only when the INI setting is exactly "1".
            chkisAutoFillPrice.Checked = (SysConfig.GetInstance().SysINIData.isAutoFillPrice == "1") ? true : false;//默认允许
            this.chbCopy.Visible = false;
            this.chkCopyItemName.Visible = false;
            // These collections start empty, so later Clear, Add and Bind calls have a list to
            // work on even when nothing is loaded for the item.
            this.ItemCommealList = new List<ItemCommealMaster>();
            this.ItemMultiCodeList = new List<ItemMultiCodeMaster>();
            this.ItemMaster = new ItemMaster();
            this.ItemCopyMaster = new ItemCopyMaster();
            this.ItemExtMaster = new ItemExtMaster();//初始化商品扩展

            this.ItemimageMaster = new ItemimageMaster();
            this.itemDynamicAttrsList = new List<ItemDynamicAttr>();//初始化自定义样式
            this.itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();//初始化自定义

            this.printList = new List<StorePrinter>();
            this.chb.Visible = false;
            // The lookup lists are bound before any of the item's ids are assigned to the combo
            // boxes below.
            this.UnitDate();
            this.BrandDate();
            this.VendorDate();
            this.CategoryDate();
            this.DeductTypeBind();
            this.lblInitStock.Visible = false;
            this.txtQty.Visible = false;

            // The item argument replaces the instance created above. It is marked Modified, so the
            // label-printing branch in the save handlers, which needs the New state, is skipped
            // unless the state changes elsewhere.
            this.ItemMaster = item;
            if (this.ItemMaster != null)
            {
                this.ItemMaster.ObjectState = DataState.Modified;
            }
            // In edit mode the code cannot change: Continue is hidden, the code box is read-only
            // and the code generator button is disabled.
            this.btnContinue.Visible = false;
            this.UpdateState = item.Id;
            this.txtCode.ReadOnly = true;
            this.btnCode.Enabled = false;
            this.txtCode.Text = item.ItemCode;
            this.txtItemName.Text = item.ItemName;
            this.txtSpecification.Text = item.Specification;
            if (item.UnitName != null && !string.IsNullOrEmpty(item.UnitName))
            {
                // The unit is first shown by name. When UnitId is present, the SelectedValue
                // assignment below replaces this selection by id.
                cmbUnitId.Text = item.UnitName;
            }
            this.ItemtID = item.Id;
            this.txtPurchasePrice.Text = item.PurchasePrice.ToString();
            this.txtRetailPrice.Text = item.RetailPrice.ToString();
            this.OldPurchasePrice = item.PurchasePrice.ToString();
            this.OldRetailPrice = item.RetailPrice.ToString();
            this.txtVipPrice1.Text = item.VipPrice1.ToString();
            this.txtMinPrice.Text = item.MinPrice.ToString();
            this.OldVipPrice = item.VipPrice1.ToString();
            if (item.CategoryId != null && !string.IsNullOrEmpty(item.CategoryId))
            {
                this.cmbCategoryId.SelectedValue = item.CategoryId;
            }
            this.OldItemType = item.ItemType;
            this.txtPYCode.Text = item.PYCode;
            if (item.BrandId != null && !string.IsNullOrEmpty(item.BrandId))
            {
                this.cmbBrandId.SelectedValue = item.BrandId;
            }
            if (!string.IsNullOrEmpty(item.UnitId))
            {
                this.cmbUnitId.SelectedValue = item.UnitId;
            }

            // The date picker's check box shows whether the item has a production date. An empty
            // date leaves it unchecked.
            if (!(item.ProductionDate == null || string.IsNullOrEmpty(item.ProductionDate)))
            {
                this.dtpProductionDate.Text = item.ProductionDate.ToString();
                this.dtpProductionDate.Checked = true;
            }
            else
            {

                this.dtpProductionDate.Checked = false;
            }

            this.txtValidityDays.Text = item.ValidityDays.ToString();
            // Status "0" selects rbnStatus1. Any other value, null included, selects rbnStatus2.
            if (item.Status != null && item.Status == "0")
            {
                this.rbnStatus1.Checked = true;
            }
            else
            {
                this.rbnStatus2.Checked = true;
            }
            if (item.ItemType != null && !string.IsNullOrEmpty(item.ItemType))
            {
                // "N" is a single item, "G" a package and any other non-empty value a service.
                // These are the same codes btnSave_Click writes back as N, G and S.
                switch (item.ItemType)
                {
                    case "N":
                        this.rbnItemType1.Checked = true;
                        break;
                    case "G":
                        this.rbnItemType2.Checked = true;
                        break;
                    default:
                        this.rbnItemType3.Checked = true;
                        break;
                }
            }
            if (item.MeasureFlag != null && !string.IsNullOrEmpty(item.MeasureFlag))
            {
                // P, Z and J each select their own radio button. Any other non-empty flag falls
                // back to rbnMeasureFlag3.
                switch (item.MeasureFlag)
                {
                    case "P":
                        this.rbnMeasureFlag.Checked = true;
                        break;
                    case "Z":
                        this.rbnMeasureFlag2.Checked = true;
                        break;
                    case "J":
                        this.rbnMeasureFlag4.Checked = true;
                        break;
                    default:
                        this.rbnMeasureFlag3.Checked = true;
                        break;
                }
            }

            if (item.DeductType != null && !string.IsNullOrEmpty(item.DeductType))
            {
                this.cmbDeductType.SelectedValue = item.DeductType;
                this.txtDeductValue.Text = string.IsNullOrEmpty(item.DeductValue.ToString()) ? string.Empty : item.DeductValue.ToString().GetDecimal(3) + "";
            }
            this.OldDeductValue = item.DeductValue.ToString();

            if ((item.IsPoint != null) && !string.IsNullOrEmpty(item.IsPoint))
            {
                // The comparison ignores case. Y shows the point value with the unit "分", and S
                // shows it as "元/分" (yuan per point). Any other value hides the point value box.
                if (string.Compare(item.IsPoint, "Y", true) == 0)
                {
                    this.comIsPoint.SelectedValue = "Y";
                    this.lblPointValue.Text = "分";
                    this.txtPointValue.Visible = true;
                    this.lblPointValue.Visible = true;
                }
                else if (string.Compare(item.IsPoint, "S", true) == 0)
                {
                    this.comIsPoint.SelectedValue = "S";
                    this.lblPointValue.Text = "元/分";
                    this.txtPointValue.Visible = true;
                    this.lblPointValue.Visible = true;
                }
                else
                {
                    this.comIsPoint.SelectedValue = "N";
                    this.txtPointValue.Visible = false;
                    this.lblPointValue.Visible = false;
                }
            }
            if (item.VendorId != null && !string.IsNullOrEmpty(item.VendorId.ToString()))
            {
                this.cmbPlaceOrigin.SelectedValue = item.VendorId.ToString();
            }
            try
            {
                // The sort number is cut down to at most 8 digits to fit the spinner. For example,
                // 1234567890 keeps its first 8 characters, giving 12345678. The empty catch leaves
                // the spinner at its previous value if parsing or the assignment fails.
                int sortNo = Math.Abs(item.SortNo);
                if (sortNo > 99999999)
                {
                    sortNo = int.Parse(item.SortNo.ToString().Substring(0, 8));
                }
                this.numericUpDown1.Value = item.SortNo < 0 ? -sortNo : sortNo;
            }
            catch { }
            this.txtMaxStock.Text = item.MaxStock.ToString();
            this.txtMinStock.Text = item.MinStock.ToString();
            this.txtRemark.Text = item.Remark;
            // In S mode the point value is stored times 100, so it is divided by 100 for display.
            // A stored 250 shows as 2.5.
            if (string.Compare(item.IsPoint, "S", true) == 0)
            {
                this.txtPointValue.Text = Convert.ToString(item.PointValue.GetDecimal(2) / 100);
            }
            else
            {
                this.txtPointValue.Text = item.PointValue.ToString();
            }
            this.txtWholePrice1.Text = item.WholePrice1.ToString();//编辑打开时批发1
            // The place-origin box stays blank when PlaceOrigin equals VendorId, ignoring case;
            // otherwise it shows the stored text.
            txtPlaceOrigin.Text = (item.PlaceOrigin != null && string.Compare(item.PlaceOrigin, item.VendorId, true) == 0) ? string.Empty : item.PlaceOrigin;//产地
            // A package ("G") with the multi-package flag keeps the flag and hides the option
            // button and txtChooineCode. Any other flagged item keeps the flag only when
            // GetPackaging finds rows for its code.
            if (item.IsMultiPackage == 1 && item.ItemType == "G")
            {
                this.IsMultiPackage = item.IsMultiPackage;
                this.btnOption.Visible = false;
                this.txtChooineCode.Visible = false;
            }
            else if (item.IsMultiPackage == 1)
            {
                List<ItemMaster> result = ItemBLL.getInstance().GetPackaging(item.ItemCode);
                if (result != null && result.Count > 0)
                {
                    this.IsMultiPackage = item.IsMultiPackage;
                }
            }
            if (item.ItemType != null && item.ItemType == "G")
            {
                // Package details are loaded and bound to the grid only for "G" items, and extra
                // barcodes only for "N" items.
                this.ItemCommealList = ItemCommealBLL.GetInstance().ItemCommeal(item.Id);
                this.Bind();
            }
            if (item.ItemType != null && item.ItemType == "N")
            {
                this.ItemMultiCodeList = ItemMultiCodeBLL.GetInstance().ItemMultiCode(item.Id);
                this.MultiBind();
            }
            // When IsSys is 1, the option button is hidden and adding is disabled.
            if (item.IsSys == 1)
            {
                this.btnOption.Visible = false;
                this.btnAdd.Enabled = false;
            }
            // A non-null but empty ImageName also enters this branch. The path then ends with the
            // folder separator, File.Exists is false for it, and the placeholder image is shown.
            if (item.ImageName != null || !string.IsNullOrEmpty(item.ImageName))
            {
                string imagePath = string.Empty;
                imagePath = Utils.GetItemImagePath() + "\\" + item.ImageName;
                this.CondenseFile = imagePath;
                if (!File.Exists(CondenseFile))
                {
                    this.ptbImage.Image = Utils.GetItemNoPicture();
                    this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else
                {
                    // The image is copied into a new Bitmap and the original is disposed.
                    // Image.FromFile keeps the file locked until it is disposed, so without this
                    // the file on disk would stay locked while the form is open.
                    Image images = Image.FromFile(CondenseFile);
                    Image img1 = new Bitmap(images);
                    images.Dispose();
                    this.ptbImage.Image = img1;
                    this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
                }
            }
            else
            {
                this.ptbImage.Image = Utils.GetItemNoPicture();
                this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            //显示利润
            if (!string.IsNullOrEmpty(this.txtRetailPrice.Text.Trim()) && this.txtRetailPrice.Text.Trim().GetDecimal() > 0 && !string.IsNullOrEmpty(this.txtPurchasePrice.Text.Trim()))
            {
                // Margin is (retail − purchase) / retail, rounded to 2 places and then multiplied
                // by 100. For retail 10 and purchase 7.5 this gives 0.25, shown as "25.00%". The
                // retail > 0 check avoids dividing by zero.
                decimal rate = (this.txtRetailPrice.Text.Trim().GetDecimal() - this.txtPurchasePrice.Text.Trim().GetDecimal()) / this.txtRetailPrice.Text.Trim().GetDecimal();
                rate = Math.Round(rate, 2) * 100;
                this.lblRateText.Text = rate + "%";
            }

            //新添加字段显示
            this.chkUnPrice.Checked = item.UnPrice.Equals("1") ? true : false;
            // Each flag is checked only when it equals "1". Calling Equals on these fields needs
            // them to be non-null.
            this.chkUnQuantity.Checked = item.UnQuantity.Equals("1") ? true : false;
            this.chkIsLablePrint.Checked = item.IsLabelPrint.Equals("1") ? true : false;
            this.chkIsEnjoyVIPPrice.Checked = item.IsEnjoyVIPPrice.Equals("1") ? true : false;
            this.txtSize.Text = item.Size;
            this.txtColor.Text = item.Color;


            this.txtVipPrice2.Text = item.VipPrice2.ToString();
            this.txtVipPrice3.Text = item.VipPrice3.ToString();
            this.txtVipPrice4.Text = item.VipPrice4.ToString();
            this.txtVipPrice5.Text = item.VipPrice5.ToString();

            // Wholesale prices 2 to 5 are nullable, and a missing value is shown as 0.
            this.txtWholePrice2.Text = (item.WholePrice2 ?? 0).ToString();
            this.txtWholePrice3.Text = (item.WholePrice3 ?? 0).ToString();
            this.txtWholePrice4.Text = (item.WholePrice4 ?? 0).ToString();
            this.txtWholePrice5.Text = (item.WholePrice5 ?? 0).ToString();
            // Runs after the earlier visibility settings, so for the free version on a non-main
            // client it hides Save even when authorization allowed it.
            this.control();
            this.lblCreatetime.Text = Convert.ToDateTime(item.CreatedTime).ToString("yyyy-MM-dd");

            this.chkIsStock.Checked = item.IsStock == 0 ? false : true;
            this.chbIsOnlineSale.Checked = item.IsOnlineSale != null && string.Compare(item.IsOnlineSale, "1", true) == 0 ? true : false;
            this.chbIsFee.Checked = item.IsFree != null && string.Compare(item.IsFree, "1", true) == 0 ? true : false;
            this.txtSelfNum.Text = item.SelfNum;//自编码
            this.txtInternalCode.Text = item.InternalCode;//内码

            // The extension record holds the kitchen printer setting, the dynamic attributes and
            // the gross weight. When there is no record, all three keep their defaults.
            ItemExtMaster itemExt = ItemExtBLL.getInstance().GetItemExt(item.Id);
            if (itemExt != null)
            {
                this.ItemExtId = itemExt.Id;

                //加载已经保存的厨打
                this.strPrint = itemExt.printKitSeting;
                // The stored setting is turned into printer ids and the matching printers are
                // looked up. Each name is put in front of the previous ones, so printers A then B
                // build "A," and then "B,A,", and the trim gives "B,A".
                string strPrintId = this.strPrintId(strPrint);
                string StrName = string.Empty;
                List<StorePrinter> sp = StorePrinterBLL.getInstance().GetStorePrintersList(strPrintId);
                if (sp != null && sp.Count > 0)
                {
                    this.printList = sp;
                    foreach (StorePrinter printer in this.printList)
                    {
                        StrName = printer.printerName + "," + StrName;
                    }
                }
                this.txtkitchen.Text = StrName.Trim(new char[] { ',' });
                // Each attribute group from the JSON is flattened into one display row. Its values
                // are joined the same front-inserting way, and the rows are then drawn as group
                // controls before the stored GroupId is selected.
                if (!(itemExt.dynamicAttr == null || string.IsNullOrEmpty(itemExt.dynamicAttr)))
                {
                    this.itemDynamicAttrJsonList = new List<ItemDynamicAttrHMaster>();
                    JsonFile<List<ItemDynamicAttrHMaster>> json = new JsonFile<List<ItemDynamicAttrHMaster>>();
                    this.itemDynamicAttrJsonList = json.GetInstanceByStr(itemExt.dynamicAttr);
                    foreach (var x in this.itemDynamicAttrJsonList)
                    {
                        var add = new ItemDynamicAttr();
                        add.id = x.id;
                        add.attrGroupName = x.attrGroupName;
                        var allName = string.Empty;
                        foreach (var t in x.allAttr)
                        {
                            allName = t.value + "," + allName;
                        }
                        allName = allName.Trim(new char[] { ',' });;
                        add.allAttr = allName;
                        this.itemDynamicAttrsList.Add(add);
                    }
                    this.BindGroupControl(this.itemDynamicAttrsList);
                    this.SelecedItemDynamic(this.GroupId);
                }
                this.txtgrossWeight.Text = itemExt.grossWeight.ToString();
            }
        }

        /// <summary>
        /// Hides the purchase price and margin for users whose staff code does not contain "1001"
        /// and whose CommonCommission list is not empty. The columns stay visible only if the list
        /// has an entry exactly equal to "9000". Because Contains is a substring test, a code such
        /// as "11001" also counts as a match.
        /// </summary>
        private void SetDisplayCloumn()
        {
            //员工提成工号，小于9000   提成工号在自定义属性设置，如果是大于9000工号，则不显示提成比
            if (!base.StaffCode.Contains("1001") && !string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] statffNoArray = null;
                statffNoArray = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                this.txtPurchasePrice.Visible = false;
                this.lblRate.Visible = false;
                this.lblRateText.Visible = false;
                if (statffNoArray != null && statffNoArray.Count() > 0)
                {
                    string statffNo = statffNoArray.FirstOrDefault(p => p.Equals("9000"));
                    this.txtPurchasePrice.Visible = string.IsNullOrEmpty(statffNo) ? false : true;
                    this.lblRate.Visible = this.txtPurchasePrice.Visible;
                    this.lblRateText.Visible = this.txtPurchasePrice.Visible;
                }
            }
        }

        /// <summary>
        /// For the free store version on a client that is not the main POS, it hides Save and the
        /// option button and disables adding.
        /// </summary>
        public void control()
        {
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Version_Free_43 && !SysConfig.GetInstance().MainPOSClient)
            {
                this.btnSave.Visible = false;
                this.btnOption.Visible = false;
                this.btnAdd.Enabled = false;
            }
        }

        #region 保存
        /// <summary>
        /// Sets NewItemType from the radio buttons. A package with no detail rows asks for
        /// confirmation before saving. Verify must pass before Save is called.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.rbnItemType1.Checked == true)
            {
                NewItemType = "N";//单品
            }
            else if (this.rbnItemType2.Checked == true)
            {
                NewItemType = "G";//组合套餐
                if (this.dgvItem.Rows.Count <= 0)
                {
                    if (DialogResult.Yes != DrasaRiaMessageBox.ShowConfirmMsg("套餐明细为空是否继续保存", "确认"))
                    {
                        return;
                    }
                }
            }
            else
            {
                NewItemType = "S";//服务
            }
            if (!this.Verify())
            {
                return;
            }
            // DialogResult is set to OK only after a successful save. A failure leaves the form
            // open so the edits are kept.
            if (this.Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");
                
                //编辑后直接打印标签
                if (this.ItemMaster != null && this.ItemMaster.ObjectState == DataState.New)
                {
                    this.SetPrintItem();
                    var isPrint = this.chkPrintItem.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItem.ToString(), isPrint);
                    SysConfig.GetInstance().SysINIData.IsPrintItem = isPrint;
                }
                
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// 编辑商品完毕打印商品
        /// </summary>
        private void SetPrintItem()
        {
            // Prints only when the check box is checked and a quantity has been entered. The
            // quantity becomes the item's printNum, and the INI flag IsDoubletop "1" selects
            // two-column labels. Any exception is swallowed, so a printing error is not shown
            // after the save has already succeeded.
            try
            {
                if (this.chkPrintItem.Checked)
                {
                    string val = INIFile.GetInstance().IniReadValue("POS", INIType.IsDoubletop.ToString());
                    bool _isDoubleElum = false;
                    if (val == "1")
                    {
                        _isDoubleElum = true;
                    }
                    List<ItemMaster> printList = new List<ItemMaster>();
                    if (this.ItemMaster != null)
                    {
                        string pNum = this.txtQty.Text.Trim();
                        if (!string.IsNullOrEmpty(pNum))
                        {
                            this.ItemMaster.printNum = pNum;
                            printList.Add(this.ItemMaster);
                            CommonPrintItem.doTagImportPrint(printList, true, _isDoubleElum, 1);
                        }
                    }
                    else
                    {
                        TLog.Log.SaveLogByError("新增商品-打印商品对象为空。");
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves and keeps the form open for the next entry. After a successful save, ClearText
        /// resets the controls and focus returns to the code box. The owning list form is reloaded
        /// whether or not the save succeeded, so frmDiscriptionList must be set.
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (this.rbnItemType2.Checked == true && this.dgvItem.Rows.Count <= 0)
            {
                if (DialogResult.Yes != DrasaRiaMessageBox.ShowConfirmMsg("套餐明细为空是否继续保存", "确认"))
                {
                    return;
                }
            }
            if (!this.Verify())
            {
                return;
            }
            if (this.Save())
            {
                DrasaRiaMessageBox.ShowMsg("保存成功");

                if (this.ItemMaster.ObjectState == DataState.New)
                {
                    this.SetPrintItem();
                    var isPrint = this.chkPrintItem.Checked ? "1" : "0";
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintItem.ToString(), isPrint);
                    SysConfig.GetInstance().SysINIData.IsPrintItem = isPrint;
                }

                this.ClearText();
                this.txtCode.Focus();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
            }
            this.frmDiscriptionList.LoadData(null, null, null);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearText()
        {
            // btnContinue.Tag must be non-null. When Tag is "6" and chbCopy is checked, the
            // lookups, prices, flags and item name are kept for the next entry, and only the
            // per-item fields below are cleared.
            if (this.btnContinue.Tag.ToString() != "6" || !this.chbCopy.Checked)
            {
                this.UnitDate();
                this.BrandDate();
                this.VendorDate();
                this.CategoryDate();

                this.txtPurchasePrice.Text = "0.0";
                this.txtRetailPrice.Text = "0.0";
                this.txtVipPrice1.Text = "0.0";

                this.comIsPoint.SelectedItem = 0;
                this.txtPointValue.Text = "";
                this.txtMaxStock.Text = "";
                this.txtMinStock.Text = "";
                this.txtQty.Text = "";
                this.txtValidityDays.Text = "0";
                this.rbnStatus1.Checked = true;
                this.rbnItemType1.Checked = true;
                this.rbnMeasureFlag.Checked = true;
                this.chkIsLablePrint.Checked = false;
                this.chkUnPrice.Checked = false;
                this.chkUnQuantity.Checked = false;
                this.chkIsEnjoyVIPPrice.Checked = true;
                this.lblRateText.Text = "0%";
                // When chkCopyItemName is checked, the item name is kept even though the other
                // fields are reset.
                if (!this.chkCopyItemName.Checked)
                {
                    this.txtItemName.Text = "";
                }
            }
            this.txtCode.Text = "";
            this.txtPYCode.Text = "";
            this.txtgrossWeight.Text = string.Empty;

            //生成序列号
            ResultModel<List<ItemMaster>> result = ItemBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, string.Empty, 2, 1);
            // The sort spinner is set to the total count returned by this query, and that becomes
            // the next entry's sort number.
            this.numericUpDown1.Value = result.TTLCount;

            this.txtSpecification.Text = "";
            this.ptbImage.Image = Utils.GetItemNoPicture();
            this.ptbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.fileName = string.Empty;
            this.ImgPath = string.Empty;
            this.CondenseFile = string.Empty;


            // Package rows, extra barcodes, copy lists, stock rows and kitchen printers are all
            // emptied, so the next entry starts with no detail data. StockList must be non-null
            // here.
            this.dgvItem.Rows.Clear();
            this.ItemCommealList.Clear();
            this.ItemCopyMaster.ItemCode = null;
            this.txtRemark.Text = "";
            //单品
            this.ItemMultiCodeList.Clear();
            this.dgvCodes.DataSource = null;
            this.lblNumber.Text = "0";
            this.listCopy.Clear();
            this.StockList.Clear();
            this.listItem.Clear();
            this.printList.Clear();
            this.txtRetailPrice.Text = "";
            this.txtPurchasePrice.Text = "";
            this.txtVipPrice1.Text = "";
            this.txtWholePrice1.Text = "";
            this.strPrint = string.Empty;
            this.txtkitchen.Text = string.Empty;
            // A new image record replaces the old one, and the form returns to the first tab. The
            // dynamic attribute panels and GroupId are cleared so no group selection carries over
            // to the next entry.
            this.ItemimageMaster = new ItemimageMaster();
            this.tabControl1.SelectedTab = this.tabControl1.TabPages[0];
            this.txtInternalCode.Text = string.Empty;
            this.itemDynamicAttrsList.Clear();
            this.flpDynaGroup.Controls.Clear();
            this.flpDyNew.Controls.Clear();
            this.GroupId = string.Empty;
        }
        #endregion
    }
}
