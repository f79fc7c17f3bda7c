using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System.Data;
using DrasaRia.ResultModel;
using DrasaRia.Common.ViewModel;
using DrasaRia.Common.Enum;
using System.Drawing;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.API;
using DrasaRia.Common;
using DrasaRia.SysManageUI.Report;
using Print.BarCode.COMM;
using System.IO;
using DrasaRia.Sockets;
using DrasaRia.StockManage;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    ///  修改商品信息弹出页面
    /// </summary>
    public partial class FrmAddItem : BaseForm
    {

        #region 加载图片方法
        /// <summary>
        /// Each highlight picture is moved into its frame at the origin, so it overlays the frame
        /// and not the panel.
        /// </summary>
        private void initPic()
        {
            //画内框
            ptbItemCode.Parent = pictureBox2;
            ptbItemCode.Location = new Point(0, 0);
            ptbItemCode.Size = new Size(204, 30);

            ptbItemName.Parent = pictureBox5;
            ptbItemName.Location = new Point(0, 0);
            ptbItemName.Size = new Size(265, 30);

            ptbPurchasePrice.Parent = pictureBox8;
            ptbPurchasePrice.Location = new Point(0, 0);
            ptbPurchasePrice.Size = new Size(204, 30);

            ptbRetailPrice.Parent = pictureBox9;
            ptbRetailPrice.Location = new Point(0, 0);
            ptbRetailPrice.Size = new Size(165, 30);
        }
        #endregion
        #region 画图片form方法
        private void FrmAddItem_Paint(object sender, PaintEventArgs e)
        {
            // The form has no border style, so a 1-pixel black border is painted by hand.
            ControlPaint.DrawBorder(e.Graphics, this.DisplayRectangle,
                Color.Black, 1, ButtonBorderStyle.Solid,
                Color.Black, 1, ButtonBorderStyle.Solid,
                Color.Black, 1, ButtonBorderStyle.Solid,
                Color.Black, 1, ButtonBorderStyle.Solid);
        }
        #endregion
        #region Load Show
        private void FrmAddItem_Load(object sender, EventArgs e)
        {

        }

        private void FrmAddItem_Shown(object sender, EventArgs e)
        {

            // Without the ViewPrice permission, the purchase price box is skipped by Tab and a
            // notice replaces it visually.
            if (Program.CurrentMenu.PermissionList.Contains("ViewPrice"))
            {
                txtPurchasePrice.TabStop = true;
                lblIsShowPurchasePrice.Visible = false;
            }
            else
            {
                txtPurchasePrice.TabStop = false;
                lblIsShowPurchasePrice.Visible = true;
            }


            //获取当前界面大小
            Rectangle bounds = SystemInformation.WorkingArea;
            int workAreaHeight = bounds.Height;
            int workAreaWigth = bounds.Width;

            #region form窗口位置
            // The dialog is centred on the primary screen only when the working area is at least
            // 1024 pixels wide. The width is read from SystemInformation, but centring uses
            // PrimaryScreen.
            if (workAreaWigth >= 1024)
            {
                this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);
            }
            #endregion
            if (chbCopy.Checked)
            {
                panel4.Visible = true;
            }
            else
            {
                panel4.Visible = false;
            }

            txtItemCode.Text = ITEM.ItemCode;
            txtItemName.Text = ITEM.ItemName;
            txtRetailPrice.Text = ITEM.RetailPrice.ToString();
            txtSelfNum.Text = "";
            txtselectCode.Text = "";
            txtannexbarcode.Text = "";
            cmbCategoryId.Text = "";
            cmbBrandId.Text = "";
            cmbUnitId.Text = "";
            txtPurchasePrice.Text = ITEM.PurchasePrice.ToString();//进货价
            // The vendor text is cleared only when no vendor with a positive id is selected, so an
            // existing selection is kept.
            if (cmbVender.SelectedValue != null && Convert.ToInt32(cmbVender.SelectedValue) > 0)
            {

            }
            else
            {
                cmbVender.Text = "";
            }

            txtItemCode.SelectAll();
            txtItemCode.Focus();
            tButton48.Visible = Program.IsShowSelfCode == "True";
            txtSelfNum.Visible = Program.IsShowSelfCode == "True";
            btnSelfNum.Visible = Program.IsShowSelfCode == "True";
            //新增时默认允许打折
            chkIsEnjoyVIPPrice.Checked = true;
            txtPlaceOrigin.Text = "";
            txtPlaceOrigin.Enabled = true;
            txtPlaceOrigin.Text = "";
            txtPointValue.Text = "";
            cbthichu.Checked = false;
            AllowPoint();
            txtVip.Text = "0.0";//会员价
            txtWholePrice1.Text = "0.0";//批发价 

            //新增商品提示信息
            lblTitle.Text = "新增商品信息";
            btnAdd.Tag = "2";
            btnOK.Tag = "1";
            //显示常用商品列表
            this.CalendarList = ItemService.ItemCalendarList().Data;
            // Note the inversion: the calendar picker is hidden when calendars exist. The "无"
            // entry with id 0 is inserted afterwards, so the list is never empty when it is bound.
            if (CalendarList.Count > 0)
            {
                this.picXuhao.Visible = false;
                cmbCalendar.Visible = false;
            }

            // Id 0 means no smart category. ShowCmonItemListName uses 0 to pick the "DB" query
            // codes instead of "ZB".
            this.CalendarList.Insert(0, new CalendarList() { CalendarId = 0, CalendarName = "无" });
            this.cmbCalendar.DataSource = CalendarList;
            this.cmbCalendar.ValueMember = "CalendarId";
            this.cmbCalendar.DisplayMember = "CalendarName";
            this.cmbCalendar.SelectedIndex = 0;


            // Recovering saved entry data is done only when adding, never when editing an existing
            // item.
            if (this.mark == "Add")
            {
                EchoItemPrint();
            }
        }

        #endregion
        private void initFormInfo()
        {
            lblTitle.Text = "修改商品信息";

            txtItemCode.Text = ITEM.ItemCode;
            txtSelfNum.Text = ITEM.SelfNum;
            cmbCategoryId.SelectedValue = ITEM.CategoryId.ToString();
            txtItemName.Text = ITEM.ItemName;
            cmbBrandId.Enabled = true;
            if (ITEM.BrandId != null && ITEM.BrandId != 0)
            {
                cmbBrandId.SelectedValue = ITEM.BrandId.ToString();
            }
            cmbUnitId.SelectedValue = ITEM.UnitId.ToString();
            txtPurchasePrice.Text = ITEM.PurchasePrice.ToString("0.0");
            txtRetailPrice.Text = ITEM.RetailPrice.ToString("0.0");
            if (ITEM.VenderId != null && ITEM.VenderId != 0)
            {
                cmbVender.SelectedValue = ITEM.VenderId.ToString();
            }
            txtVip.Text = ITEM.VipPrice1.ToString("0.0");
            txtWholePrice1.Text = ITEM.VipPrice2.ToString("0.0");//批发价
            //小于1为计重商品
            if (ITEM.Qty < 1)
            {
                rbttype1.Checked = true;
            }
            if (ITEM.Qty == 1)//等于1为普通商品
            {
                rbttype.Checked = true;
            }
            if (ITEM.Qty > 1)//大于1为计数商品
            {
                rbttype2.Checked = true;
            }
            //监管商品
            if (ITEM.IsSupervisory == true)
            {
                rbttype3.Checked = true;
            }
            if (ITEM.Qty < 0)//小于0为称重打印自号标签
            {
                rbttype1.Checked = true;
            }

            txtSelfNum.Text = ITEM.SelfNum;
            txtPlaceOrigin.Text = ITEM.PlaceOrigin;
            if (ITEM.VenderId == 0)
            {
                this.cmbVender.Text = "";//供应商
            }
            else
            {
                this.cmbVender.SelectedValue = ITEM.VenderId.ToString();
            }
            if (ITEM.IsEnjoyVIPPrice == 1)
            {
                chkIsEnjoyVIPPrice.Checked = true;
            }
            else
            {
                chkIsEnjoyVIPPrice.Checked = false;
            }
            if (ITEM.IsFee == 1)
            {
                chbIsFee.Checked = true;
            }
            else
            {
                chbIsFee.Checked = false;
            }
            if (ITEM.IsPoint == 0)
            {
                comIsPoint.SelectedIndex = 0;
            }
            else
            {
                comIsPoint.SelectedIndex = 1;
            }
            // AllowPoint clears or zeroes txtPointValue, so the stored PointValue must be assigned
            // after it, as the next lines do.
            AllowPoint();
            cbthichu.Checked = ITEM.IsPricingByWeight;
            txtPointValue.Text = ITEM.PointValue.ToString();
            cmbCalendar.SelectedValue = ITEM.CalendarId;
            // Category -1 means the service type. With a negative Qty, a price-range lookup for
            // quantity 1 that returns a "$Min$" column switches the type to rbnItemType3 instead.
            if (ITEM.CategoryId == -1)
            {
                rbnItemType2.Checked = true;
                groupBox1.Enabled = false;
                if (ITEM.Qty < 0)
                {
                    //判断浮动价格 并处理
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Id", typeof(long));
                    dt.Columns.Add("Qty", typeof(decimal));
                    DataRow r = dt.NewRow();
                    r["Id"] = ITEM.ItemId;
                    r["Qty"] = 1;
                    dt.Rows.Add(r);
                    // A one-row table of (Id, Qty=1) is built because the range-price service
                    // takes a table of item quantities.
                    var price = ItemService.GetItemPriceByRangeToTable(dt);
                    //如果返回的数据中价格包含了其他价格 则为浮动价格
                    if (price.Columns.Contains("$Min$"))
                    {
                        rbnItemType3.Checked = true;
                        groupBox1.Enabled = false;
                    }
                }
            }
            //普通商品
            if (ITEM.CategoryId > 0)
            {
                rbnItemType.Checked = true;
            }
            label7.Visible = false;
            cmbVender.Enabled = true;
            btnAdd.Visible = false;
            chkIsLablePrint.Visible = false;
            cbthichu.Visible = false;
            txtBarCode.Text = ITEM.BarCode;
            cmbPrinter.SelectedValue = ITEM.PrinterId;
            cmbKitchenPrinter.SelectedValue = ITEM.KitchenPrinterId;
            if (ITEM.IsPrice01 != null && ITEM.IsPrice01.ToString() == "True")
            {
                chkUnPrice.Checked = true;
            }
            else
            {
                chkUnPrice.Checked = false;
            }
            if (ITEM.Quantity01 != null && ITEM.Quantity01.ToString() == "True")
            {
                chkUnQuantity.Checked = true;
            }
            else
            {
                chkUnQuantity.Checked = false;
            }
            if (ITEM.ValidityDays != 0)
            {
                txtValidityDays.Text = ITEM.ValidityDays.ToString();
            }
            if (ITEM.CategoryId == 0)
            {
                //服务logo
                pictureBox3.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
                //计价方式
                pictureBox4.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
                //初始库存
                pictureBox6.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
            }
            else
            {
                //服务logo 
                pictureBox3.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg;
                //计价方式
                pictureBox4.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg;
                //初始库存
                pictureBox6.BackgroundImage = null;
            }

        }

        #region "Event"
        #region " 新增编辑表单"

        /// <summary>
        /// 确认事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData((TButton)sender);
        }
        #endregion
        #region 事件--条码回车
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // A 7-character code counts as an in-store weight code only when single-weight
                // barcodes are enabled and its first two digits parse to StartWeightBarNumber. If
                // such an item already exists, it is loaded and the handler stops.
                if (txtItemCode.Text.Length == 7 && Program.ConSet.SingleWeightBarNumber == 1)
                {
                    int weightPrefix;
                    if (int.TryParse(txtItemCode.Text.Substring(0, 2), out weightPrefix) && weightPrefix == Program.ConSet.StartWeightBarNumber)
                    {
                        //判断在库库中是否存在分拣码
                        RetResult<ItemMaster> resultm = ItemService.ItemGetExists(txtItemCode.Text);
                        if (resultm.IsSuccess)
                        {
                            //如果存在 直接加载该商品信息
                            LoadItemInfoJI(resultm.Data);
                            return;
                        }
                    }
                }
            }
            // This runs even after the weight-code branch finds nothing. The name check on sender
            // means the handler only acts when attached to txtItemCode.
            if ((sender as Control).Name == "txtItemCode" && this.rbnItemType2.Checked == true && this.txtItemCode.Text.Trim() != "" && e.KeyData == Keys.Enter)
            {
                ItemAdd itemadd = (Program.CurrentMenu as ItemAdd);
                // The cast to ItemAdd is not null-checked, so CurrentMenu must be an ItemAdd
                // whenever this path is reached.
                if (itemadd.iskucun == false)
                {
                    txtItemName.Focus();
                }
                else
                {
                    txtQty.Focus();
                }
            }

        }

        /// <summary>
        /// 是否可积分
        /// </summary>
        private void AllowPoint()
        {
            //不可积分
            if (comIsPoint.SelectedIndex == 0)
            {
                // Points off forces a value of 0 and locks the box. Points on clears it, so the
                // user must enter a value.
                txtPointValue.Text = "0";
                txtPointValue.Enabled = false;
            }
            else//可以积分
            {
                txtPointValue.Text = "";
                txtPointValue.Enabled = true;
            }
        }
        #endregion
        /// <summary>
        /// 选智能分类，显示对应的商品列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbCalendar_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                //调用添加商品中的常用商品查询方法
                ShowCmonItemListName(cmbCalendar.SelectedValue.ToString());
            }
            catch (Exception)
            {
            }
        }

        private void btnAddvedor_Click(object sender, EventArgs e)
        {
            //供应商
            txtItemCode.Text = txtItemCode.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            txtItemName.Text = txtItemName.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            Program.ItemMasterInfo.ItemCode = txtItemCode.Text;
            Program.ItemMasterInfo.ItemName = txtItemName.Text;

            if (Program.CurrentMenu.PermissionList.Contains(ActionEnum.AddVender.ToString()))
            {

                // Code and name are stored on the shared ItemMasterInfo before the child dialog
                // opens, so the values survive while the lookup entry is added.
                DrasaRia.ItemManageUI.FrmAddVender vender = new DrasaRia.ItemManageUI.FrmAddVender(mark);
                (Program.CurrentMenu as ItemAdd).strCode = "";
                // The callback refreshes the vendor list after the dialog adds an entry. The code
                // value it passes selects which refresh branch runs.
                vender.OnAfterAdd = new FrmAddVender.AfterAdd(GetVenderByName);
                vender.frmAddItem = this;
                vender.ShowDialog();
            }
            else
            {
                FrmMsgBox.ShowInfo(this, "对不起！您没有权限", 2);
                return;
            }
        }
        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            //类别
            Program.ItemMasterInfo.ItemCode = txtItemCode.Text;
            Program.ItemMasterInfo.ItemName = txtItemName.Text;

            if (Program.CurrentMenu.PermissionList.Contains(ActionEnum.AddCategory.ToString()))
            {
                DrasaRia.ItemManageUI.FrmCategory category = new DrasaRia.ItemManageUI.FrmCategory(((int)OperateEnum.Add).ToString());

                (Program.CurrentMenu as ItemAdd).strCode = "";
                category._OnAfterAdd = new FrmCategory.AfterAdd(GetCategoryByName);
                category.frmAddItem = this;
                category.ShowDialog();
            }
            else
            {
                FrmMsgBox.ShowInfo(this, "对不起！您没有权限", 2);
                return;

            }
        }

        private void btnAddBrand_Click(object sender, EventArgs e)
        {
            //品牌
            txtItemCode.Text = txtItemCode.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            txtItemName.Text = txtItemName.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            Program.ItemMasterInfo.ItemCode = txtItemCode.Text;
            Program.ItemMasterInfo.ItemName = txtItemName.Text;

            if (Program.CurrentMenu.PermissionList.Contains(ActionEnum.AddBrand.ToString()))
            {
                DrasaRia.ItemManageUI.FrmBrand brand = new DrasaRia.ItemManageUI.FrmBrand(mark);
                (Program.CurrentMenu as ItemAdd).strCode = "";
                brand.frmAddItem = this;
                brand.OnAfterAdd = new FrmBrand.AfterAdd(GetBrandByName);
                brand.ShowDialog();
            }
            else
            {
                FrmMsgBox.ShowInfo(this, "对不起！您没有权限", 2);
                return;
            }
        }

        #region 新增单位

        private void btnAddUnit_Click(object sender, EventArgs e)
        {
            //单位
            Program.ItemMasterInfo.ItemCode = txtItemCode.Text;
            Program.ItemMasterInfo.ItemName = txtItemName.Text;

            if (Program.CurrentMenu.PermissionList.Contains(ActionEnum.AddUnit.ToString()))
            {

                DrasaRia.ItemManageUI.FrmAddItemUnit category = new DrasaRia.ItemManageUI.FrmAddItemUnit(((int)OperateEnum.Add).ToString());
                (Program.CurrentMenu as ItemAdd).strCode = "";
                category._OnAfterAdd = new FrmAddItemUnit.AfterAdd(GetUnitByName);
                category.frmAddItem = this;
                category.ShowDialog();
            }
            else
            {
                FrmMsgBox.ShowInfo(this, "对不起！您没有权限", 2);
                return;
            }
        }
        #endregion
        #region 商品条码：自动生成条码的
        private void btnAuto_Click(object sender, EventArgs e)
        {
            //商品条码
            if (CompanyInfo != null)
            {
                if (CompanyInfo.CodeRoute == 1)
                {
                    RetResult<object> result = ItemService.GetMaxId();
                    // The code is year, month and day with no zero padding, followed by the max
                    // id. For 2024-03-05 and id 87 the result is "20243587". Different dates can
                    // give the same prefix, for example 2024-1-12 and 2024-11-2.
                    var Guid = Convert.ToDateTime(DateTime.Now).Year.ToString() +
                    Convert.ToDateTime(DateTime.Now).Month.ToString() +
                    Convert.ToDateTime(DateTime.Now).Day.ToString() + result.Data.ToString();
                    txtItemCode.Text = Guid;
                }
                // Only CodeRoute 0 and 1 produce a code. Any other value, or a null CompanyInfo,
                // leaves the field unchanged.
                if (CompanyInfo.CodeRoute == 0)
                {
                    Guid gid = Guid.NewGuid();
                    string strCode = gid.ToString("N");
                    // The 32-character hex GUID is Base64-encoded and cut to 30 characters, which
                    // matches txtItemCode.MaxLength of 30. Substring throws if the encoded text is
                    // ever shorter than 30.
                    txtItemCode.Text = DrasaRia.Common.MyBase64.ToBase64(strCode).Substring(0, 30);
                }
            }
        }
        #endregion
        #region 设置大包装商品
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (txtItemName.Text.IsEmpty())
            {
                FrmMsgBox.ShowInfo("商品名称不能为空！");
                FrmAddItem_MouseDown(null, null);
                txtItemName.Focus();
                return;
            }
            // When the barcode field is empty, a code is generated with the same two rules as
            // btnAuto, but it goes into txtBarCode and not txtItemCode.
            if (this.txtBarCode.Text.Trim().IsEmpty())
            {
                if (CompanyInfo != null)
                {
                    if (CompanyInfo.CodeRoute == 1)
                    {
                        var Guid = Convert.ToDateTime(DateTime.Now).Year.ToString() +
                        Convert.ToDateTime(DateTime.Now).Month.ToString() +
                        Convert.ToDateTime(DateTime.Now).Day.ToString() + ItemService.GetMaxId().Data.ToString();
                        txtBarCode.Text = Guid;
                    }
                    if (CompanyInfo.CodeRoute == 0)
                    {
                        Guid gid = Guid.NewGuid();
                        string strCode = gid.ToString("N");
                        txtBarCode.Text = DrasaRia.Common.MyBase64.ToBase64(strCode).Substring(0, 30);
                    }
                }
            }

            FrmConsumeChise bigPack = new FrmConsumeChise();
            // ItemId 0 marks the item as not yet saved. PYCode carries the barcode text, and
            // LineNo is the next row number in dgvItem.
            bigPack.itemSet = new ItemSetDetailInfo()
            {
                ItemId = 0,
                ItemName = txtItemName.Text.Trim(),
                ItemCode = txtItemCode.Text.Trim(),
                PYCode = this.txtBarCode.Text.Trim(),
                PackQty = 3.0M,
                UnitName = cmbUnitId.Text.Trim(),
                LineNo = dgvItem.Rows.Count + 1
            };
            bigPack.selDetail = this.dgvItem;
            bigPack.ShowDialog();
        }
        #endregion

        private void rbnItemType_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Visible = true;

            //初始化获取规格
            txtspecification.Text = "";


            //初始化UI控制事件
            cmbBrandId.Enabled = true;
            txtPurchasePrice.Enabled = true;
            txtQty.Enabled = true;

            rbttype.Enabled = true;
            rbttype1.Enabled = true;
            rbttype2.Enabled = true;
            rbttype3.Enabled = true;
            rbttype.Checked = true;
            rbttype2.Checked = false;
            rbttype1.Checked = false;
            rbttype3.Checked = false;

            rbttype1.Visible = true;
            chkIsLablePrint.Visible = true;
            cbthichu.Visible = true;

            cmbVender.Enabled = true;
            if (mark == "Add")
            {
                btnAdd.Visible = true;
            }
            else
            {
                btnAdd.Visible = false;
            }

            label7.Visible = false;
            label5.Visible = true;
            label6.Visible = true;
            label3.Visible = true;
            label2.Visible = true;
            label1.Visible = true;

            //商品赠送
            chbIsFee.Checked = true;
            chbIsFee.Enabled = true;

            //管理库存
            chkIsStock.Checked = true;
            chkIsStock.Enabled = true;

            //商品分类
            pictureBox3.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg;
            //计价方式
            pictureBox4.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg;
            //初始库存
            pictureBox6.BackgroundImage = null;
        }

        private void rbnItemType2_CheckedChanged(object sender, EventArgs e)
        {

            //初始化控制
            groupBox1.Visible = true;
            //三选一
            int brandId = int.Parse(Program.ConSet.RestaurantCategoryId);
            cmbBrandId.SelectedValue = brandId.ToString();
            cmbBrandId.Enabled = false;
            txtPurchasePrice.Enabled = false;
            rbttype.Enabled = false;
            rbttype1.Enabled = false;
            rbttype2.Enabled = false;

            cmbVender.Enabled = false;
            // Service items have a fixed stock quantity of 1 and pricing options are locked.
            txtQty.Text = "1.00";

            txtQty.Enabled = false;
            label7.Visible = false;
            btnAdd.Visible = false;
            chkIsLablePrint.Visible = false;
            chkIsLablePrint.Checked = false;
            cbthichu.Visible = false;
            cbthichu.Checked = false;
            rbttype1.Visible = false;
            txtspecification.Text = "";
            if (mark == "Add")
            {
                btnAdd.Visible = false;
            }
            else
            {
                btnAdd.Visible = false;
            }

            btnOK.Enabled = true;

            pictureBox3.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
            pictureBox4.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
            pictureBox6.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
        }

        private void rbnItemType3_CheckedChanged(object sender, EventArgs e)
        {
            //初始化控制
            groupBox1.Visible = true;
            int brandId = int.Parse(Program.ConSet.RestaurantCategoryId);
            cmbBrandId.SelectedValue = brandId.ToString();
            cmbBrandId.Enabled = false;
            txtPurchasePrice.Enabled = false;
            rbttype.Enabled = false;
            rbttype1.Enabled = false;
            rbttype2.Enabled = false;

            cmbVender.Enabled = false;
            // Qty -1 marks a weighed item that prints its own label. initFormInfo reads any
            // negative Qty back as rbttype1.
            txtQty.Text = "-1.00";//表示称重打标签

            txtQty.Enabled = false;
            label7.Visible = false;
            btnAdd.Visible = false;
            chkIsLablePrint.Visible = false;
            chkIsLablePrint.Checked = false;
            rbttype1.Visible = false;
            cbthichu.Visible = false;
            cbthichu.Checked = false;
            txtspecification.Text = "";
            if (mark == "Add")
            {
                btnAdd.Visible = false;
            }
            else
            {
                btnAdd.Visible = false;
            }

            btnOK.Enabled = true;

            pictureBox3.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
            pictureBox4.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
            pictureBox6.BackgroundImage = POS.Resources.Img.Ser.Cy_denglg2;
        }

        private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (txtItemName.Text.Trim() == "")
                {
                    FrmMsgBox.ShowInfo("请添加商品名称！");
                    txtItemName.Focus();
                }
                else
                {
                    RetResult<List<ItemMaster>> result = ItemService.GetItemByCode(txtItemCode.Text);
                    if (result.IsSuccess)
                    {
                        // Codes that belong only to package items do not block a new item; only
                        // non-package matches count as an existing product.
                        var reslist = result.Data.Where(x => x.IsPackage == false).ToList();

                        if (reslist.Count > 0)
                        {

                            // The message is shown only when the lookup succeeds and finds a
                            // non-package item; a failed lookup lets entry continue silently.
                            FrmMsgBox.ShowInfo("此商品已存在，无法新增商品！");
                            txtItemCode.Text = "";
                            txtItemCode.Focus();
                            return;
                        }

                        txtItemName.Focus();

                        if (cmbVender.Text.Trim() != "")
                        {
                            FrmMsgBox.ShowInfo("修改成功！");
                            return;
                        }
                    }
                }
            }
        }

        public void txtItemCode_Leave(object sender, EventArgs e)
        {
            // The early return happens only for an existing non-package code. An empty code, or a
            // code with no such match, falls through to the item-info lookup.
            if (txtItemCode.Text != "")
            {
                RetResult<List<ItemMaster>> result = ItemService.GetItemByCode(txtItemCode.Text.Trim());
                if (result.IsSuccess)
                {
                    var reslist = result.Data.Where(x => x.IsPackage == false).ToList();

                    if (reslist.Count > 0)
                    {
                        return;
                    }
                }

            }
            // When the info lookup succeeds, all fields are filled from it and the user's typed
            // values are overwritten.
            RetResult<ItemInfo> itemResult = ItemService.GetItemByItemCode(txtItemCode.Text);
            if (itemResult.IsSuccess)
            {
                txtItemName.Text = itemResult.Data.ItemName;
                txtRetailPrice.Text = itemResult.Data.RetailPrice.ToString();
                txtWholePrice1.Text = itemResult.Data.WholeSale.ToString();
                txtVip.Text = itemResult.Data.VIPPrice.ToString();
                txtspecification.Text = itemResult.Data.ItemDesc;
                cmbBrandId.Text = itemResult.Data.BrandName;
                cmbCategoryId.Text = itemResult.Data.CategoryName;
                cmbUnitId.Text = itemResult.Data.UnitName;
                txtPurchasePrice.Text = itemResult.Data.PurchasePrice.ToString();
                cmbVender.Text = itemResult.Data.VenderName;
                txtSelfNum.Text = itemResult.Data.SelfNum;
                cmbCategoryId.Focus();
            }
        }
        #endregion

        #region 弹出界面后重新加载窗体中下拉框中数据
        private void GetUnitByName(int code, string strName)
        {
            switch (code)
            {
                case 1:
                    List<ItemUnitMaster> unitlist = ItemService.GetUnitsName().Data;//重新加载单位下拉列表

                    cmbUnitId.DataSource = unitlist;
                    cmbUnitId.ValueMember = "UnitId";
                    cmbUnitId.DisplayMember = "UnitName";

                    // A non-empty name selects the newly added entry by its text. Otherwise the
                    // last entry in the list is selected, or nothing when the list is empty.
                    if (strName.Trim() != "")
                    {
                        cmbUnitId.Text = strName;
                    }
                    else if (unitlist.Count != 0)
                    {
                        cmbUnitId.SelectedValue = unitlist[unitlist.Count - 1].UnitId;
                    }
                    else
                    {
                        cmbUnitId.SelectedItem = null;
                    }
                    break;
                default:
                    break;
            }

        }

        private void GetVenderByName(int code, string strName)
        {
            switch (code)
            {
                case 2:
                    //供应商
                    RetResult<List<VenderMaster>> venderresult = ItemService.VenderGetsName();
                    if (venderresult.IsSuccess)
                    {
                        // Vendors with IsCanDelete equal to 2 are left out of the dropdown. The
                        // fallback selection below reads from the unfiltered list, so it may pick
                        // a vendor that is not shown.
                        cmbVender.DataSource = venderresult.Data.Where(x=>x.IsCanDelete!=2).ToList();
                        cmbVender.ValueMember = "VenderId";
                        cmbVender.DisplayMember = "VenderName";
                    }

                    if (strName.Trim() != "")
                    {
                        cmbVender.Text = strName;
                    }
                    else if (venderresult.Data.Count != 0)
                    {
                        cmbVender.SelectedValue = venderresult.Data[venderresult.Data.Count - 1].VenderId;
                    }
                    break;
                default:
                    break;
            }

        }

        private void GetCategoryByName(int code, string strName)
        {
            switch (code)
            {
                case 3:
                    //部门
                    List<ItemCategory> treelist = Utils.TreeBinding(ItemService.ItemCategoryGetsName().Data);//重新加载部门下拉列表
                    foreach (var item in treelist)
                    {
                        // Each tree level is indented by two placeholder characters before the
                        // name, so the combo shows the hierarchy. A category at layer 2 gets four.
                        item.CategoryName = string.Concat(new String('?', item.Layers * 2), item.CategoryName);
                    }
                    cmbCategoryId.DataSource = treelist;
                    cmbCategoryId.ValueMember = "CategoryId";
                    cmbCategoryId.DisplayMember = "CategoryName";

                    if (strName.Trim() != "")
                    {
                        cmbCategoryId.Text = strName;
                    }
                    else if (treelist.Count != 0)
                    {
                        cmbCategoryId.SelectedValue = treelist[treelist.Count - 1].CategoryId;
                    }
                    else
                    {
                        cmbCategoryId.SelectedItem = null;
                    }
                    break;
                default:
                    break;
            }

        }

        private void GetBrandByName(int code, string strName)
        {
            switch (code)
            {
                case 4:
                    //品牌 
                    List<ItemBrandMaster> brandlist = ItemService.GetBrandsName().Data;
                    cmbBrandId.DataSource = brandlist;
                    cmbBrandId.ValueMember = "BrandId";
                    cmbBrandId.DisplayMember = "BrandName";

                    if (strName.Trim() != "")
                    {
                        cmbBrandId.Text = strName;
                    }
                    else if (brandlist.Count != 0)
                    {
                        cmbBrandId.SelectedValue = brandlist[brandlist.Count - 1].BrandId;
                    }
                    else
                    {
                        cmbBrandId.SelectedItem = null;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 提示信息内部操作
        //窗体内提示信息
        private void showTXTInfo(TextBox textbox, string str)
        {
            showTXTInfo(false, textbox, str);
        }

        /// <summary>
        /// isCombox is not used here; the message always targets a text box, which is then cleared
        /// and focused.
        /// </summary>
        private void showTXTInfo(bool isCombox, TextBox textbox, string str)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("请添加");
            builder.Append(str);
            FrmMsgBox.ShowInfo(builder.ToString());
            textbox.Text = "";
            textbox.Focus();
        }
        #endregion


        #region   +快捷键操作
        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 saves and continues, F2 saves, Esc cancels. Returning true stops child controls
            // from also handling these keys.
            if (keyData == (Keys.F1))
            {
                btnAdd_Click(null, null);
                return true;
            }
            if (keyData == (Keys.F2))
            {
                btnOK_Click(null, null);
                return true;
            }
            if (keyData == (Keys.Escape))
            {
                btnClose_Click(null, null);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region "dgv事件"
        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog, so no explicit Close is needed.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 商品大包装单元格值验证事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// 表格数据错误事件：表格捕获数据格式有错误的单元格，显示相应的警告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid format errors are always cancelled. The message appears only after loading has
            // completed, so binding errors during setup stay silent.
            if (!IsComplated)
            {
                e.Cancel = true;
            }
            else
            {
                FrmMsgBox.ShowInfo(ConstHelper.FORM_INPUT_ERROR);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 表格单元格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region 商品大包装不能同时选规格
        /// <summary>
        /// 商品大包装不能同时选规格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtselectCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (txtselectCode.Text == "")
                {
                    FrmMsgBox.ShowInfo("输入的条码或快捷拼音不能为空");
                    return;
                }
                RetResult<ItemMaster> result = ItemService.GetItemByItemCodeAndPyCode(txtselectCode.Text.Trim());
                if (!result.IsSuccess)
                {
                    FrmMsgBox.ShowInfo("该商品不存在，请确认是否已添加该商品");
                    txtselectCode.SelectAll();
                    return;
                }
                // Combo items (category -1) and items with negative Qty are rejected before the
                // duplicate check, so neither can ever appear in the pack grid.
                if (result.Data.CategoryId == -1)
                {
                    FrmMsgBox.ShowInfo("该项目为组合商品，无法进行设置大包装商品操作！");
                    txtselectCode.Text = "";
                    txtselectCode.Focus();
                    return;
                }
                if (result.Data.Qty < 0)
                {
                    FrmMsgBox.ShowInfo("该项目为临时商品，无法进行设置大包装商品操作！");
                    txtselectCode.Text = "";
                    txtselectCode.Focus();
                    return;
                }
                // Compared after trimming both sides, so an item cannot be linked to itself even
                // when one code has padding.
                if (result.Data.ItemCode.Trim().Equals(txtItemCode.Text.Trim()))
                {
                    FrmMsgBox.ShowInfo("项目自身不可设置为大包装商品操作！");
                    txtselectCode.Text = "";
                    txtselectCode.Focus();
                    return;
                }
                // The duplicate check and the new row use the trimmed text, so codes that differ
                // only by surrounding spaces count as the same entry.
                string itemCode = txtselectCode.Text.Trim();
                // Apostrophes are doubled because DataTable.Select parses the filter as an
                // expression; a single quote in the code would end the string literal and throw or
                // match the wrong rows.
                DataRow row = dtItem.Select("ItemCode ='" + itemCode.Replace("'", "''") + "'").FirstOrDefault();
                if (row != null)
                {
                    FrmMsgBox.ShowInfo("此小包装商品已存在，无法添加！");
                    return;
                }
                // The row is added only when the price lookup succeeds; on failure the input is
                // still cleared with no message.
                RetResult<decimal> decimalResult = ItemService.GetItemByItemCodeAndPrice(itemCode);
                if (decimalResult.IsSuccess)
                {
                    // The row is added first and then taken back as the last row, so LineNo equals
                    // the row count after the add: with two rows already present, the new one gets
                    // "3".
                    dtItem.Rows.Add(dtItem.NewRow());
                    DataRow dr = dtItem.Rows[dtItem.Rows.Count - 1];
                    dr["LineNo"] = dtItem.Rows.Count.ToString();
                    dr["ItemCode"] = itemCode;
                    dr["ItemName"] = result.Data.ItemName;
                    dr["PurchasePrice"] = result.Data.PurchasePrice;
                    dr["RetailPrice"] = result.Data.RetailPrice;
                    dr["UnitName"] = result.Data.UnitName;
                    // Every small-pack link starts at quantity -1; the Qty grid column is the one
                    // editable column, so the user enters the real pack quantity there.
                    dr["Qty"] = -1.0M;
                    dr["VipPrice1"] = result.Data.WholeSalePrice.ToString("0.0");
                    dr["UnitId"] = result.Data.UnitId;
                    dr["PYCode"] = result.Data.PYCode;
                    dr["CategoryId"] = result.Data.CategoryId;
                }
                txtselectCode.Text = "";
                txtselectCode.Focus();
            }
        }
        #endregion

        private void txtSpecification_KeyDown(object sender, KeyEventArgs e)
        {
            Control[] myControl;

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                //按控件Tag中保存的名称查找下一个控件
                myControl = this.Controls.Find(((TextBox)sender).Tag.ToString(), true);
                if (myControl.Length > 0)
                {
                    myControl[0].Focus();
                }
                return;
            }



            if (e.KeyCode == Keys.Return)
            {
                myControl = this.Controls.Find(((TextBox)sender).Tag.ToString(), true);
                if (myControl.Length > 0)
                    myControl[0].Focus();
            }
        }

        #region 拖动Form窗口
        /// <summary>
        /// FormForm窗口点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmAddItem_MouseDown(object sender, MouseEventArgs e)
        {
            // isMouseDown is set to false, so this handler only records the cursor position and
            // never starts a drag.
            mouseOffset = Cursor.Position;
            isMouseDown = false;
        }
        #endregion

        #region 会员积分设置
        private void comIsPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            AllowPoint();
        }
        #endregion
        //实现键盘回车换行
        private void FrmAddItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press trims the fields and removes ', ? and ! from the code, name and
            // specification, so those characters can never be typed into them.
            txtItemCode.Text = txtItemCode.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            txtItemName.Text = txtItemName.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            txtPurchasePrice.Text = txtPurchasePrice.Text.Trim();
            txtQty.Text = txtQty.Text.Trim();
            txtRetailPrice.Text = txtRetailPrice.Text.Trim();
            txtspecification.Text = txtspecification.Text.Trim().Replace("'", "").Replace("?", "").Replace("!", "");
            txtVip.Text = txtVip.Text.Trim();
            if (e.KeyCode == Keys.Down)
            {
                int a = 1;
                if (rbnItemType2.Checked == true)
                {
                    a = 1;
                }
                if (rbnItemType.Checked == true)
                {
                    a = 3;
                }
                // The step is 3 for the normal item type, 1 otherwise. It becomes 4 when the tab
                // index is 12 or from 56 to 62. The loop then skips labels, buttons and disabled
                // controls until it finds a usable input or runs past the last index.
                if (this.tabIndex == 12 || (this.tabIndex >= 56 && this.tabIndex <= 62))
                {
                    a = 4;
                }
                int index2 = this.tabIndex + a;

                Control ctr2 = FormHelper.GetControl(this, index2);
                while (ctr2 != null && (!(ctr2 is TextBox || ctr2 is ComboBox || ctr2 is CheckBox || ctr2 is DateTimePicker) || ctr2.Enabled == false))
                {
                    index2++;
                    ctr2 = FormHelper.GetControl(this, index2);
                }
                // The stored index is one less than the target control's index. For example, from
                // 10 with a step of 3, landing on 13 stores 12.
                this.tabIndex = index2 - 1;
            }
            if (e.KeyCode == Keys.Up)
            {
                int a = 1;
                if (rbnItemType2.Checked == true)
                {
                    a = 1;
                }
                if (rbnItemType.Checked == true)
                {
                    a = 3;
                }

                if (this.tabIndex == 12 || (this.tabIndex >= 56 && this.tabIndex <= 62))
                {
                    a = 4;
                }
                int index2 = this.tabIndex - a;
                Control ctr2 = FormHelper.GetControl(this, index2);
                while (ctr2 != null && (!(ctr2 is TextBox || ctr2 is ComboBox || ctr2 is CheckBox || ctr2 is DateTimePicker) || ctr2.Enabled == false))
                {
                    index2--;
                    ctr2 = FormHelper.GetControl(this, index2);
                }
                this.tabIndex = index2 - 1;

            }
        }
        //限制回车按下一个复选框
        private void FrmAddItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing Enter at form level stops the default beep and stops checkboxes from
            // toggling. Field-level Enter handlers still get KeyDown.
            if (e.KeyChar == 13)
                e.Handled = true;
        }

        //添加商品读取商品资料
        private void LoadItemInfoJI(ItemMaster reslist)
        {
            initItem(reslist);
        }

        #region 掉电保护
        private void EchoItemPrint()
        {
            // The recovery file sits in the working directory. It is used only when it
            // deserializes to an item with ItemId above 0; otherwise the form stays blank.
            if (!File.Exists(Environment.CurrentDirectory + "/ItemPrint.save"))
            {
                return;
            }
            ItemInfoDB info = SerializeHelper.DeserializeFromFile<ItemInfoDB>(Environment.CurrentDirectory + "/ItemPrint.save");
            if (info != null && info.ItemId > 0)
            {

                txtItemCode.Text = info.ItemCode;
                txtItemName.Text = info.ItemName;
                SelItemQty = info.ItemQty;
                // The item is reloaded from the service by code and the configured storage, so the
                // form shows current data and not the saved snapshot beyond code, name and
                // quantity.
                LoadItemInfoJI(ItemService.GetItemByItemCodeAndStorge(txtItemCode.Text.Trim(), Program.ConSet.StorageId).Data);
            }
        }
        #endregion

        //左侧选择小方快速加载商品
        private void ShowCmonItemListName(string CalendarId)
        {
            // Throws on a non-numeric id. The caller swallows every exception, so a failure here
            // leaves the list unchanged.
            int calendarId = int.Parse(CalendarId);
            List<ItemMaster> itemmaster = new List<ItemMaster>();

            if (calendarId == 0)
            {
                //非智能分类
                if (Program.Calendar == "True")
                {
                    itemmaster = ItemService.GetItemsByCalendarID(0, "DBK").Data;
                }
                else
                {
                    itemmaster = ItemService.GetItemsByCalendarID(0, "DBL").Data;
                }
            }
            else
            {
                //智能分类
                if (Program.Calendar == "True")
                {
                    itemmaster = ItemService.GetItemsByCalendarID(calendarId, "ZBK").Data;
                }
                else
                {
                    itemmaster = ItemService.GetItemsByCalendarID(calendarId, "ZBL").Data;
                }

            }

            //自定义一个items集合为使datasource渲染

            RetResult<List<ItemInfo>> result;
            List<ItemInfo> litm = new List<ItemInfo>();
            int storageId = 0;
            #region 判断仓库同步更新UI
            if (Program.ConSet.StorageId > 0)
            {
                storageId = Program.ConSet.StorageId;
            }
            #endregion

            result = ItemService.ItemSearch(new ItemInfo { StorageId = storageId });
            // The shared hashtable is cleared and reused to add each ItemId only once, even when
            // several search results share a name.
            Program.hashtable.Clear();
            if (itemmaster.Count > 0)
            {
                foreach (ItemMaster items in itemmaster)
                {
                    if (result.IsSuccess)
                    {
                        for (int i = 0; i < result.Data.Count; i++)
                        {
                            Program.ItemGalleryName = items.Gallery;
                            // Matching is by item name, so two different items with the same name
                            // both match the first calendar item that has that name.
                            if (items.ItemName == result.Data[i].ItemName)
                            {
                                if ((items.ItemId != 0) && (!Program.hashtable.ContainsKey(items.ItemId)))
                                {
                                    litm.Add(result.Data[i]);
                                    Program.hashtable.Add(items.ItemId, items.ItemId);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddItem));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.lbltxtPlaceOrigin = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblspecification = new System.Windows.Forms.Label();
            this.picXuhao = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.lblVip = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ptbRetailPrice = new System.Windows.Forms.PictureBox();
            this.lblRetailPrice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ptbPurchasePrice = new System.Windows.Forms.PictureBox();
            this.lblPurchasePrice = new System.Windows.Forms.Label();
            this.lblPlaceOrigin = new System.Windows.Forms.Label();
            this.lblBrandId = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCategoryId = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblUnitId = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ptbItemName = new System.Windows.Forms.PictureBox();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ptbItemCode = new System.Windows.Forms.PictureBox();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.txtPlaceOrigin = new System.Windows.Forms.TextBox();
            this.lblRateValue = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.btnAddvedor = new DrasaRia.TControl.TButton();
            this.txtspecification = new System.Windows.Forms.TextBox();
            this.txtPointValue = new System.Windows.Forms.TextBox();
            this.lblPointValue = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.txtWholePrice1 = new System.Windows.Forms.TextBox();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.btnAddCategory = new DrasaRia.TControl.TButton();
            this.btnAddUnit = new DrasaRia.TControl.TButton();
            this.chkIsLablePrint = new System.Windows.Forms.CheckBox();
            this.rbttype2 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.chb = new System.Windows.Forms.CheckBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.rbttype1 = new System.Windows.Forms.RadioButton();
            this.rbttype = new System.Windows.Forms.RadioButton();
            this.cmbVender = new System.Windows.Forms.ComboBox();
            this.cmbBrandId = new System.Windows.Forms.ComboBox();
            this.cmbUnitId = new System.Windows.Forms.ComboBox();
            this.txtRetailPrice = new System.Windows.Forms.TextBox();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.btnAuto = new DrasaRia.TControl.TButton();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.chkPrintItem = new System.Windows.Forms.CheckBox();
            this.chbCopy = new System.Windows.Forms.CheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.btnMore = new DrasaRia.TControl.TButton();
            this.btnInfo = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.label14 = new System.Windows.Forms.Label();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.label16 = new System.Windows.Forms.Label();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.label17 = new System.Windows.Forms.Label();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.label18 = new System.Windows.Forms.Label();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.label19 = new System.Windows.Forms.Label();
            this.tButton19 = new DrasaRia.TControl.TButton();
            this.tButton20 = new DrasaRia.TControl.TButton();
            this.tButton21 = new DrasaRia.TControl.TButton();
            this.tButton22 = new DrasaRia.TControl.TButton();
            this.tButton23 = new DrasaRia.TControl.TButton();
            this.tButton24 = new DrasaRia.TControl.TButton();
            this.tButton25 = new DrasaRia.TControl.TButton();
            this.tButton26 = new DrasaRia.TControl.TButton();
            this.tButton27 = new DrasaRia.TControl.TButton();
            this.tButton28 = new DrasaRia.TControl.TButton();
            this.tButton29 = new DrasaRia.TControl.TButton();
            this.tButton30 = new DrasaRia.TControl.TButton();
            this.tButton31 = new DrasaRia.TControl.TButton();
            this.tButton32 = new DrasaRia.TControl.TButton();
            this.tButton33 = new DrasaRia.TControl.TButton();
            this.tButton34 = new DrasaRia.TControl.TButton();
            this.btnAddBrand = new DrasaRia.TControl.TButton();
            this.comIsPoint = new System.Windows.Forms.ComboBox();
            this.chkUnPrice = new System.Windows.Forms.CheckBox();
            this.tButton35 = new DrasaRia.TControl.TButton();
            this.tButton36 = new DrasaRia.TControl.TButton();
            this.txtValidityDays = new System.Windows.Forms.TextBox();
            this.tButton37 = new DrasaRia.TControl.TButton();
            this.tButton38 = new DrasaRia.TControl.TButton();
            this.chkUnQuantity = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkCopyItemName = new System.Windows.Forms.CheckBox();
            this.pnlMore = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSet = new DrasaRia.TControl.TButton();
            this.btnAddPack = new DrasaRia.TControl.TButton();
            this.txtselectCode = new TextBoxWatermark.WatermarkTextBox();
            this.tButton47 = new DrasaRia.TControl.TButton();
            this.dgvItem = new DrasaRia.TControl.TDataGridView();
            this.operation = new System.Windows.Forms.DataGridViewLinkColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchasePriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vipPrice1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pYCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemMasterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rbnItemType3 = new System.Windows.Forms.RadioButton();
            this.rbnItemType2 = new System.Windows.Forms.RadioButton();
            this.rbnItemType = new System.Windows.Forms.RadioButton();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.chbIsFee = new System.Windows.Forms.CheckBox();
            this.tButton45 = new DrasaRia.TControl.TButton();
            this.tButton46 = new DrasaRia.TControl.TButton();
            this.chkIsEnjoyVIPPrice = new System.Windows.Forms.CheckBox();
            this.tButton43 = new DrasaRia.TControl.TButton();
            this.tButton44 = new DrasaRia.TControl.TButton();
            this.tButton41 = new DrasaRia.TControl.TButton();
            this.tButton42 = new DrasaRia.TControl.TButton();
            this.tButton39 = new DrasaRia.TControl.TButton();
            this.tButton40 = new DrasaRia.TControl.TButton();
            this.txtSelfNum = new System.Windows.Forms.TextBox();
            this.tButton48 = new DrasaRia.TControl.TButton();
            this.tButton49 = new DrasaRia.TControl.TButton();
            this.btnSelfNum = new DrasaRia.TControl.TButton();
            this.cmbCategoryId = new System.Windows.Forms.ComboBox();
            this.lblIsShowPurchasePrice = new System.Windows.Forms.Label();
            this.rbttype3 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picXuhao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRetailPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPurchasePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbItemName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbItemCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.panel4.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel1.Controls.Add(this.pictureBox11);
            this.panel1.Controls.Add(this.lbltxtPlaceOrigin);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.pictureBox10);
            this.panel1.Controls.Add(this.lblspecification);
            this.panel1.Controls.Add(this.picXuhao);
            this.panel1.Controls.Add(this.pictureBox8);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.pictureBox9);
            this.panel1.Controls.Add(this.lblVip);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.ptbRetailPrice);
            this.panel1.Controls.Add(this.lblRetailPrice);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ptbPurchasePrice);
            this.panel1.Controls.Add(this.lblPurchasePrice);
            this.panel1.Controls.Add(this.lblPlaceOrigin);
            this.panel1.Controls.Add(this.lblBrandId);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblCategoryId);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblUnitId);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ptbItemName);
            this.panel1.Controls.Add(this.lblItemName);
            this.panel1.Controls.Add(this.ptbItemCode);
            this.panel1.Controls.Add(this.lblItemCode);
            this.panel1.Controls.Add(this.pictureBox7);
            this.panel1.Location = new System.Drawing.Point(1005, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 458);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBox11
            // 
            this.pictureBox11.Location = new System.Drawing.Point(510, 411);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(264, 32);
            this.pictureBox11.TabIndex = 318;
            this.pictureBox11.TabStop = false;
            // 
            // lbltxtPlaceOrigin
            // 
            this.lbltxtPlaceOrigin.Font = new System.Drawing.Font("黑体", 12F);
            this.lbltxtPlaceOrigin.Location = new System.Drawing.Point(404, 411);
            this.lbltxtPlaceOrigin.Name = "lbltxtPlaceOrigin";
            this.lbltxtPlaceOrigin.Size = new System.Drawing.Size(100, 25);
            this.lbltxtPlaceOrigin.TabIndex = 315;
            this.lbltxtPlaceOrigin.Text = "商品产地：";
            this.lbltxtPlaceOrigin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 12F);
            this.label13.Location = new System.Drawing.Point(38, 371);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 16);
            this.label13.TabIndex = 312;
            this.label13.Text = "会员积分：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 12F);
            this.label11.Location = new System.Drawing.Point(416, 371);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 16);
            this.label11.TabIndex = 311;
            this.label11.Text = "标签打印：";
            // 
            // pictureBox10
            // 
            this.pictureBox10.Location = new System.Drawing.Point(510, 64);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(205, 32);
            this.pictureBox10.TabIndex = 310;
            this.pictureBox10.TabStop = false;
            // 
            // lblspecification
            // 
            this.lblspecification.AutoSize = true;
            this.lblspecification.Font = new System.Drawing.Font("黑体", 12F);
            this.lblspecification.Location = new System.Drawing.Point(448, 72);
            this.lblspecification.Name = "lblspecification";
            this.lblspecification.Size = new System.Drawing.Size(56, 16);
            this.lblspecification.TabIndex = 308;
            this.lblspecification.Text = "规格：";
            // 
            // picXuhao
            // 
            this.picXuhao.Location = new System.Drawing.Point(130, 411);
            this.picXuhao.Name = "picXuhao";
            this.picXuhao.Size = new System.Drawing.Size(204, 32);
            this.picXuhao.TabIndex = 302;
            this.picXuhao.TabStop = false;
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(510, 267);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(205, 32);
            this.pictureBox8.TabIndex = 97;
            this.pictureBox8.TabStop = false;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("黑体", 12F);
            this.label12.Location = new System.Drawing.Point(404, 270);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 25);
            this.label12.TabIndex = 96;
            this.label12.Text = "批发价：";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(130, 270);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(205, 32);
            this.pictureBox9.TabIndex = 95;
            this.pictureBox9.TabStop = false;
            // 
            // lblVip
            // 
            this.lblVip.Font = new System.Drawing.Font("黑体", 12F);
            this.lblVip.Location = new System.Drawing.Point(26, 275);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(100, 20);
            this.lblVip.TabIndex = 94;
            this.lblVip.Text = "会员价：";
            this.lblVip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 12F);
            this.label10.Location = new System.Drawing.Point(38, 420);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 16);
            this.label10.TabIndex = 87;
            this.label10.Text = "排序序号：";
            // 
            // pictureBox6
            // 
            this.pictureBox6.Location = new System.Drawing.Point(510, 315);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(205, 32);
            this.pictureBox6.TabIndex = 82;
            this.pictureBox6.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("黑体", 12F);
            this.label8.Location = new System.Drawing.Point(416, 325);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 16);
            this.label8.TabIndex = 81;
            this.label8.Text = "初始库存：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 12F);
            this.label4.Location = new System.Drawing.Point(38, 325);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 16);
            this.label4.TabIndex = 77;
            this.label4.Text = "计价方式：";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Location = new System.Drawing.Point(510, 168);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(205, 32);
            this.pictureBox5.TabIndex = 76;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(129, 167);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(205, 32);
            this.pictureBox4.TabIndex = 74;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(510, 116);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(205, 32);
            this.pictureBox3.TabIndex = 72;
            this.pictureBox3.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.ForeColor = System.Drawing.Color.DarkRed;
            this.label7.Location = new System.Drawing.Point(411, 230);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 71;
            this.label7.Text = "*";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(129, 116);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(205, 32);
            this.pictureBox2.TabIndex = 66;
            this.pictureBox2.TabStop = false;
            // 
            // ptbRetailPrice
            // 
            this.ptbRetailPrice.Location = new System.Drawing.Point(510, 220);
            this.ptbRetailPrice.Name = "ptbRetailPrice";
            this.ptbRetailPrice.Size = new System.Drawing.Size(166, 32);
            this.ptbRetailPrice.TabIndex = 69;
            this.ptbRetailPrice.TabStop = false;
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.Font = new System.Drawing.Font("黑体", 12F);
            this.lblRetailPrice.Location = new System.Drawing.Point(404, 224);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(100, 25);
            this.lblRetailPrice.TabIndex = 68;
            this.lblRetailPrice.Text = "销售价：";
            this.lblRetailPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(28, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "*";
            // 
            // ptbPurchasePrice
            // 
            this.ptbPurchasePrice.Location = new System.Drawing.Point(130, 221);
            this.ptbPurchasePrice.Name = "ptbPurchasePrice";
            this.ptbPurchasePrice.Size = new System.Drawing.Size(205, 32);
            this.ptbPurchasePrice.TabIndex = 65;
            this.ptbPurchasePrice.TabStop = false;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.Font = new System.Drawing.Font("黑体", 12F);
            this.lblPurchasePrice.Location = new System.Drawing.Point(26, 227);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(100, 20);
            this.lblPurchasePrice.TabIndex = 64;
            this.lblPurchasePrice.Text = "参考进价：";
            this.lblPurchasePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPlaceOrigin
            // 
            this.lblPlaceOrigin.AutoSize = true;
            this.lblPlaceOrigin.Font = new System.Drawing.Font("黑体", 12F);
            this.lblPlaceOrigin.Location = new System.Drawing.Point(432, 175);
            this.lblPlaceOrigin.Name = "lblPlaceOrigin";
            this.lblPlaceOrigin.Size = new System.Drawing.Size(72, 16);
            this.lblPlaceOrigin.TabIndex = 63;
            this.lblPlaceOrigin.Text = "供应商：";
            // 
            // lblBrandId
            // 
            this.lblBrandId.AutoSize = true;
            this.lblBrandId.Font = new System.Drawing.Font("黑体", 12F);
            this.lblBrandId.Location = new System.Drawing.Point(70, 174);
            this.lblBrandId.Name = "lblBrandId";
            this.lblBrandId.Size = new System.Drawing.Size(56, 16);
            this.lblBrandId.TabIndex = 62;
            this.lblBrandId.Text = "品牌：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkRed;
            this.label5.Location = new System.Drawing.Point(437, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 59;
            this.label5.Text = "*";
            // 
            // lblCategoryId
            // 
            this.lblCategoryId.AutoSize = true;
            this.lblCategoryId.Font = new System.Drawing.Font("黑体", 12F);
            this.lblCategoryId.Location = new System.Drawing.Point(448, 123);
            this.lblCategoryId.Name = "lblCategoryId";
            this.lblCategoryId.Size = new System.Drawing.Size(56, 16);
            this.lblCategoryId.TabIndex = 58;
            this.lblCategoryId.Text = "类别：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.ForeColor = System.Drawing.Color.DarkRed;
            this.label6.Location = new System.Drawing.Point(58, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 56;
            this.label6.Text = "*";
            // 
            // lblUnitId
            // 
            this.lblUnitId.AutoSize = true;
            this.lblUnitId.Font = new System.Drawing.Font("黑体", 12F);
            this.lblUnitId.Location = new System.Drawing.Point(70, 124);
            this.lblUnitId.Name = "lblUnitId";
            this.lblUnitId.Size = new System.Drawing.Size(56, 16);
            this.lblUnitId.TabIndex = 55;
            this.lblUnitId.Text = "单位：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(25, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 45;
            this.label3.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.DarkRed;
            this.label2.Location = new System.Drawing.Point(25, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 44;
            this.label2.Text = "*";
            // 
            // ptbItemName
            // 
            this.ptbItemName.Location = new System.Drawing.Point(129, 64);
            this.ptbItemName.Name = "ptbItemName";
            this.ptbItemName.Size = new System.Drawing.Size(289, 32);
            this.ptbItemName.TabIndex = 8;
            this.ptbItemName.TabStop = false;
            // 
            // lblItemName
            // 
            this.lblItemName.Font = new System.Drawing.Font("黑体", 12F);
            this.lblItemName.Location = new System.Drawing.Point(26, 69);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(100, 25);
            this.lblItemName.TabIndex = 7;
            this.lblItemName.Text = "商品名称：";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ptbItemCode
            // 
            this.ptbItemCode.Location = new System.Drawing.Point(129, 14);
            this.ptbItemCode.Name = "ptbItemCode";
            this.ptbItemCode.Size = new System.Drawing.Size(205, 32);
            this.ptbItemCode.TabIndex = 2;
            this.ptbItemCode.TabStop = false;
            // 
            // lblItemCode
            // 
            this.lblItemCode.Font = new System.Drawing.Font("黑体", 12F);
            this.lblItemCode.Location = new System.Drawing.Point(26, 19);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(100, 24);
            this.lblItemCode.TabIndex = 1;
            this.lblItemCode.Text = "商品条码：";
            this.lblItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(210, 359);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(124, 32);
            this.pictureBox7.TabIndex = 307;
            this.pictureBox7.TabStop = false;
            // 
            // txtPlaceOrigin
            // 
            this.txtPlaceOrigin.BackColor = System.Drawing.Color.White;
            this.txtPlaceOrigin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPlaceOrigin.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPlaceOrigin.Location = new System.Drawing.Point(512, 406);
            this.txtPlaceOrigin.MaxLength = 60;
            this.txtPlaceOrigin.Name = "txtPlaceOrigin";
            this.txtPlaceOrigin.Size = new System.Drawing.Size(277, 19);
            this.txtPlaceOrigin.TabIndex = 12;
            // 
            // lblRateValue
            // 
            this.lblRateValue.AutoSize = true;
            this.lblRateValue.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRateValue.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblRateValue.Location = new System.Drawing.Point(730, 259);
            this.lblRateValue.Name = "lblRateValue";
            this.lblRateValue.Size = new System.Drawing.Size(56, 14);
            this.lblRateValue.TabIndex = 316;
            this.lblRateValue.Text = "100.00%";
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("宋体", 10F);
            this.lblRate.Location = new System.Drawing.Point(681, 259);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(49, 14);
            this.lblRate.TabIndex = 314;
            this.lblRate.Text = "毛利率";
            // 
            // btnAddvedor
            // 
            this.btnAddvedor.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnAddvedor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddvedor.Font = new System.Drawing.Font("宋体", 10F);
            this.btnAddvedor.ForeColor = System.Drawing.Color.White;
            this.btnAddvedor.FunctionName = null;
            this.btnAddvedor.Location = new System.Drawing.Point(298, 444);
            this.btnAddvedor.Name = "btnAddvedor";
            this.btnAddvedor.Size = new System.Drawing.Size(96, 40);
            this.btnAddvedor.TabIndex = 45;
            this.btnAddvedor.Text = "新增供应商";
            this.btnAddvedor.UseVisualStyleBackColor = false;
            this.btnAddvedor.Click += new System.EventHandler(this.btnAddvedor_Click);
            // 
            // txtspecification
            // 
            this.txtspecification.BackColor = System.Drawing.Color.White;
            this.txtspecification.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtspecification.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtspecification.Location = new System.Drawing.Point(111, 406);
            this.txtspecification.MaxLength = 20;
            this.txtspecification.Name = "txtspecification";
            this.txtspecification.Size = new System.Drawing.Size(278, 19);
            this.txtspecification.TabIndex = 11;
            // 
            // txtPointValue
            // 
            this.txtPointValue.BackColor = System.Drawing.Color.White;
            this.txtPointValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPointValue.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPointValue.Location = new System.Drawing.Point(669, 505);
            this.txtPointValue.MaxLength = 5;
            this.txtPointValue.Name = "txtPointValue";
            this.txtPointValue.Size = new System.Drawing.Size(68, 19);
            this.txtPointValue.TabIndex = 17;
            this.txtPointValue.Text = "0";
            this.txtPointValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPointValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPointValue_KeyPress);
            // 
            // lblPointValue
            // 
            this.lblPointValue.AutoSize = true;
            this.lblPointValue.Font = new System.Drawing.Font("黑体", 12F);
            this.lblPointValue.Location = new System.Drawing.Point(739, 505);
            this.lblPointValue.Name = "lblPointValue";
            this.lblPointValue.Size = new System.Drawing.Size(48, 16);
            this.lblPointValue.TabIndex = 17;
            this.lblPointValue.Text = "元/分";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDown1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown1.Location = new System.Drawing.Point(507, 108);
            this.numericUpDown1.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(265, 22);
            this.numericUpDown1.TabIndex = 20;
            // 
            // txtWholePrice1
            // 
            this.txtWholePrice1.BackColor = System.Drawing.Color.White;
            this.txtWholePrice1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWholePrice1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtWholePrice1.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtWholePrice1.Location = new System.Drawing.Point(512, 309);
            this.txtWholePrice1.MaxLength = 9;
            this.txtWholePrice1.Name = "txtWholePrice1";
            this.txtWholePrice1.Size = new System.Drawing.Size(277, 19);
            this.txtWholePrice1.TabIndex = 8;
            this.txtWholePrice1.Text = "0.0";
            this.txtWholePrice1.Enter += new System.EventHandler(this.txtWholePrice1_Enter);
            this.txtWholePrice1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtWholePrice1_MouseUp);
            // 
            // txtVip
            // 
            this.txtVip.BackColor = System.Drawing.Color.White;
            this.txtVip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtVip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtVip.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtVip.Location = new System.Drawing.Point(112, 309);
            this.txtVip.MaxLength = 9;
            this.txtVip.Name = "txtVip";
            this.txtVip.Size = new System.Drawing.Size(265, 19);
            this.txtVip.TabIndex = 7;
            this.txtVip.Text = "0.0";
            this.txtVip.Enter += new System.EventHandler(this.txtVip_Enter);
            this.txtVip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtVip_MouseUp);
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnAddCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddCategory.Font = new System.Drawing.Font("宋体", 10F);
            this.btnAddCategory.ForeColor = System.Drawing.Color.White;
            this.btnAddCategory.FunctionName = null;
            this.btnAddCategory.Location = new System.Drawing.Point(699, 199);
            this.btnAddCategory.Name = "btnAddCategory";
            this.btnAddCategory.Size = new System.Drawing.Size(96, 40);
            this.btnAddCategory.TabIndex = 27;
            this.btnAddCategory.Text = "新增类别";
            this.btnAddCategory.UseVisualStyleBackColor = false;
            this.btnAddCategory.Click += new System.EventHandler(this.btnAddCategory_Click);
            // 
            // btnAddUnit
            // 
            this.btnAddUnit.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnAddUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddUnit.Font = new System.Drawing.Font("宋体", 10F);
            this.btnAddUnit.ForeColor = System.Drawing.Color.White;
            this.btnAddUnit.FunctionName = null;
            this.btnAddUnit.Location = new System.Drawing.Point(298, 201);
            this.btnAddUnit.Name = "btnAddUnit";
            this.btnAddUnit.Size = new System.Drawing.Size(96, 40);
            this.btnAddUnit.TabIndex = 26;
            this.btnAddUnit.Text = "新增单位";
            this.btnAddUnit.UseVisualStyleBackColor = false;
            this.btnAddUnit.Click += new System.EventHandler(this.btnAddUnit_Click);
            // 
            // chkIsLablePrint
            // 
            this.chkIsLablePrint.AutoSize = true;
            this.chkIsLablePrint.Font = new System.Drawing.Font("黑体", 12F);
            this.chkIsLablePrint.Location = new System.Drawing.Point(115, 506);
            this.chkIsLablePrint.Name = "chkIsLablePrint";
            this.chkIsLablePrint.Size = new System.Drawing.Size(91, 20);
            this.chkIsLablePrint.TabIndex = 15;
            this.chkIsLablePrint.Text = "打印标签";
            this.chkIsLablePrint.UseVisualStyleBackColor = true;
            // 
            // rbttype2
            // 
            this.rbttype2.AutoSize = true;
            this.rbttype2.Font = new System.Drawing.Font("黑体", 12F);
            this.rbttype2.Location = new System.Drawing.Point(649, 353);
            this.rbttype2.Name = "rbttype2";
            this.rbttype2.Size = new System.Drawing.Size(58, 20);
            this.rbttype2.TabIndex = 14;
            this.rbttype2.Text = "计数";
            this.rbttype2.UseVisualStyleBackColor = true;
            this.rbttype2.CheckedChanged += new System.EventHandler(this.rbttype2_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 10F);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(516, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 14);
            this.label9.TabIndex = 60;
            this.label9.Text = "123";
            // 
            // chb
            // 
            this.chb.AutoSize = true;
            this.chb.Checked = true;
            this.chb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb.Font = new System.Drawing.Font("黑体", 12F);
            this.chb.Location = new System.Drawing.Point(426, 113);
            this.chb.Name = "chb";
            this.chb.Size = new System.Drawing.Size(91, 20);
            this.chb.TabIndex = 25;
            this.chb.Text = "云商品库";
            this.chb.UseVisualStyleBackColor = true;
            // 
            // txtQty
            // 
            this.txtQty.BackColor = System.Drawing.Color.White;
            this.txtQty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtQty.Location = new System.Drawing.Point(110, 357);
            this.txtQty.MaxLength = 8;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(277, 19);
            this.txtQty.TabIndex = 9;
            // 
            // rbttype1
            // 
            this.rbttype1.AutoSize = true;
            this.rbttype1.Font = new System.Drawing.Font("黑体", 12F);
            this.rbttype1.Location = new System.Drawing.Point(584, 353);
            this.rbttype1.Name = "rbttype1";
            this.rbttype1.Size = new System.Drawing.Size(58, 20);
            this.rbttype1.TabIndex = 13;
            this.rbttype1.Text = "计重";
            this.rbttype1.UseVisualStyleBackColor = true;
            this.rbttype1.CheckedChanged += new System.EventHandler(this.rbttype1_CheckedChanged);
            // 
            // rbttype
            // 
            this.rbttype.AutoSize = true;
            this.rbttype.Checked = true;
            this.rbttype.Font = new System.Drawing.Font("黑体", 12F);
            this.rbttype.Location = new System.Drawing.Point(517, 353);
            this.rbttype.Name = "rbttype";
            this.rbttype.Size = new System.Drawing.Size(58, 20);
            this.rbttype.TabIndex = 10;
            this.rbttype.TabStop = true;
            this.rbttype.Text = "普通";
            this.rbttype.UseVisualStyleBackColor = true;
            // 
            // cmbVender
            // 
            this.cmbVender.DropDownHeight = 240;
            this.cmbVender.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVender.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbVender.ForeColor = System.Drawing.Color.Black;
            this.cmbVender.FormattingEnabled = true;
            this.cmbVender.IntegralHeight = false;
            this.cmbVender.Location = new System.Drawing.Point(112, 453);
            this.cmbVender.Name = "cmbVender";
            this.cmbVender.Size = new System.Drawing.Size(166, 23);
            this.cmbVender.TabIndex = 13;
            this.cmbVender.TextUpdate += new System.EventHandler(this.cmbVender_TextUpdate);
            // 
            // cmbBrandId
            // 
            this.cmbBrandId.DropDownHeight = 240;
            this.cmbBrandId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBrandId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbBrandId.ForeColor = System.Drawing.Color.Black;
            this.cmbBrandId.FormattingEnabled = true;
            this.cmbBrandId.IntegralHeight = false;
            this.cmbBrandId.Location = new System.Drawing.Point(513, 453);
            this.cmbBrandId.Name = "cmbBrandId";
            this.cmbBrandId.Size = new System.Drawing.Size(168, 23);
            this.cmbBrandId.TabIndex = 14;
            this.cmbBrandId.TextUpdate += new System.EventHandler(this.cmbBrandId_TextUpdate);
            // 
            // cmbUnitId
            // 
            this.cmbUnitId.DropDownHeight = 240;
            this.cmbUnitId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbUnitId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbUnitId.ForeColor = System.Drawing.Color.Black;
            this.cmbUnitId.FormattingEnabled = true;
            this.cmbUnitId.IntegralHeight = false;
            this.cmbUnitId.Location = new System.Drawing.Point(112, 209);
            this.cmbUnitId.Name = "cmbUnitId";
            this.cmbUnitId.Size = new System.Drawing.Size(166, 23);
            this.cmbUnitId.TabIndex = 3;
            this.cmbUnitId.TextUpdate += new System.EventHandler(this.cmbUnitId_TextUpdate);
            // 
            // txtRetailPrice
            // 
            this.txtRetailPrice.BackColor = System.Drawing.Color.White;
            this.txtRetailPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRetailPrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtRetailPrice.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtRetailPrice.Location = new System.Drawing.Point(512, 258);
            this.txtRetailPrice.MaxLength = 9;
            this.txtRetailPrice.Name = "txtRetailPrice";
            this.txtRetailPrice.Size = new System.Drawing.Size(168, 19);
            this.txtRetailPrice.TabIndex = 6;
            this.txtRetailPrice.Text = "0.0";
            this.txtRetailPrice.TextChanged += new System.EventHandler(this.txtRetailPrice_TextChanged);
            this.txtRetailPrice.Enter += new System.EventHandler(this.txtRetailPrice_Enter);
            this.txtRetailPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRetailPrice_MouseUp);
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.BackColor = System.Drawing.Color.White;
            this.txtPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPurchasePrice.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPurchasePrice.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.txtPurchasePrice.Location = new System.Drawing.Point(112, 260);
            this.txtPurchasePrice.MaxLength = 9;
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(265, 19);
            this.txtPurchasePrice.TabIndex = 5;
            this.txtPurchasePrice.Text = "0.0";
            this.txtPurchasePrice.TextChanged += new System.EventHandler(this.txtPurchasePrice_TextChanged);
            this.txtPurchasePrice.Enter += new System.EventHandler(this.txtPurchasePrice_Enter);
            this.txtPurchasePrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPurchasePrice_MouseUp);
            // 
            // txtItemName
            // 
            this.txtItemName.BackColor = System.Drawing.Color.White;
            this.txtItemName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemName.Location = new System.Drawing.Point(112, 163);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(265, 19);
            this.txtItemName.TabIndex = 1;
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnAuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAuto.Font = new System.Drawing.Font("黑体", 10F);
            this.btnAuto.ForeColor = System.Drawing.Color.White;
            this.btnAuto.FunctionName = null;
            this.btnAuto.Location = new System.Drawing.Point(298, 103);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(96, 40);
            this.btnAuto.TabIndex = 24;
            this.btnAuto.Text = "自动编码";
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // txtItemCode
            // 
            this.txtItemCode.BackColor = System.Drawing.Color.White;
            this.txtItemCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtItemCode.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtItemCode.Location = new System.Drawing.Point(112, 115);
            this.txtItemCode.MaxLength = 30;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(166, 19);
            this.txtItemCode.TabIndex = 0;
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            this.txtItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            this.txtItemCode.Leave += new System.EventHandler(this.txtItemCode_Leave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Location = new System.Drawing.Point(1, 593);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(795, 56);
            this.panel2.TabIndex = 22;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(795, 1);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // btnAdd
            // 
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.FunctionName = null;
            this.btnAdd.Location = new System.Drawing.Point(403, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 50);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Tag = "2";
            this.btnAdd.Text = "保存并继续F1";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.FunctionName = null;
            this.btnClose.Location = new System.Drawing.Point(667, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 50);
            this.btnClose.TabIndex = 1;
            this.btnClose.Tag = "3";
            this.btnClose.Text = "取消Esc";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(535, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 1;
            this.btnOK.Tag = "1";
            this.btnOK.Text = "保存F2";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkPrintItem
            // 
            this.chkPrintItem.AutoSize = true;
            this.chkPrintItem.BackColor = System.Drawing.Color.Transparent;
            this.chkPrintItem.Font = new System.Drawing.Font("宋体", 12F);
            this.chkPrintItem.ForeColor = System.Drawing.Color.Black;
            this.chkPrintItem.Location = new System.Drawing.Point(16, 14);
            this.chkPrintItem.Name = "chkPrintItem";
            this.chkPrintItem.Size = new System.Drawing.Size(243, 20);
            this.chkPrintItem.TabIndex = 4;
            this.chkPrintItem.Text = "打印商品标签(次数=初始库存)";
            this.chkPrintItem.UseVisualStyleBackColor = false;
            // 
            // chbCopy
            // 
            this.chbCopy.AutoSize = true;
            this.chbCopy.BackColor = System.Drawing.Color.Transparent;
            this.chbCopy.Font = new System.Drawing.Font("宋体", 12F);
            this.chbCopy.ForeColor = System.Drawing.Color.Black;
            this.chbCopy.Location = new System.Drawing.Point(16, 43);
            this.chbCopy.Name = "chbCopy";
            this.chbCopy.Size = new System.Drawing.Size(123, 20);
            this.chbCopy.TabIndex = 3;
            this.chbCopy.Text = "复制商品信息";
            this.chbCopy.UseVisualStyleBackColor = false;
            this.chbCopy.CheckedChanged += new System.EventHandler(this.chbCopy_CheckedChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(335, -1);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(187, 52);
            this.lblTitle.TabIndex = 45;
            this.lblTitle.Text = "新增商品信息";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblLine5
            // 
            this.lblLine5.BackColor = System.Drawing.Color.Black;
            this.lblLine5.ForeColor = System.Drawing.Color.Black;
            this.lblLine5.Location = new System.Drawing.Point(-19, 96);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(858, 1);
            this.lblLine5.TabIndex = 273;
            this.lblLine5.Text = "lblLine5";
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.btnMore.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnMore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMore.Font = new System.Drawing.Font("宋体", 11F);
            this.btnMore.FunctionName = null;
            this.btnMore.Location = new System.Drawing.Point(97, 64);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(90, 32);
            this.btnMore.TabIndex = 43;
            this.btnMore.Text = "更多信息";
            this.btnMore.UseVisualStyleBackColor = false;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnInfo
            // 
            this.btnInfo.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnInfo.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInfo.Font = new System.Drawing.Font("宋体", 11F);
            this.btnInfo.ForeColor = System.Drawing.Color.White;
            this.btnInfo.FunctionName = null;
            this.btnInfo.Location = new System.Drawing.Point(8, 64);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(90, 32);
            this.btnInfo.TabIndex = 274;
            this.btnInfo.Text = "基础信息";
            this.btnInfo.UseVisualStyleBackColor = false;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(8, 103);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(91, 40);
            this.tButton1.TabIndex = 276;
            this.tButton1.Text = "商品条码";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(78, 117);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 277;
            this.label14.Text = "*";
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(98, 103);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(194, 40);
            this.tButton2.TabIndex = 278;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(8, 151);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 279;
            this.tButton3.Text = "商品名称";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(78, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 280;
            this.label15.Text = "*";
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(98, 151);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(296, 40);
            this.tButton4.TabIndex = 281;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(8, 394);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(91, 40);
            this.tButton5.TabIndex = 282;
            this.tButton5.Text = "规格";
            this.tButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(98, 394);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(296, 40);
            this.tButton6.TabIndex = 283;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(98, 201);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(194, 40);
            this.tButton7.TabIndex = 286;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(47, 215);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(11, 12);
            this.label16.TabIndex = 285;
            this.label16.Text = "*";
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(8, 201);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 284;
            this.tButton8.Text = "单位";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(498, 199);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(194, 40);
            this.tButton9.TabIndex = 288;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(408, 199);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(91, 40);
            this.tButton10.TabIndex = 287;
            this.tButton10.Text = "类别";
            this.tButton10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(451, 214);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 289;
            this.label17.Text = "*";
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.White;
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(98, 444);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(194, 40);
            this.tButton11.TabIndex = 292;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(8, 444);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(91, 40);
            this.tButton12.TabIndex = 290;
            this.tButton12.Text = "供应商";
            this.tButton12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.White;
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(498, 445);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(194, 40);
            this.tButton13.TabIndex = 294;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(408, 445);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(91, 40);
            this.tButton14.TabIndex = 293;
            this.tButton14.Text = "品牌";
            this.tButton14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(98, 248);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(296, 40);
            this.tButton15.TabIndex = 315;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(8, 248);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(91, 40);
            this.tButton16.TabIndex = 314;
            this.tButton16.Text = "参考进价";
            this.tButton16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(76, 262);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 316;
            this.label18.Text = "*";
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.White;
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(498, 247);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(296, 40);
            this.tButton17.TabIndex = 318;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(408, 247);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(91, 40);
            this.tButton18.TabIndex = 317;
            this.tButton18.Text = "销售价";
            this.tButton18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(464, 260);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(11, 12);
            this.label19.TabIndex = 319;
            this.label19.Text = "*";
            // 
            // tButton19
            // 
            this.tButton19.BackColor = System.Drawing.Color.White;
            this.tButton19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton19.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton19.FunctionName = null;
            this.tButton19.Location = new System.Drawing.Point(98, 297);
            this.tButton19.Name = "tButton19";
            this.tButton19.Size = new System.Drawing.Size(296, 40);
            this.tButton19.TabIndex = 323;
            this.tButton19.UseVisualStyleBackColor = false;
            // 
            // tButton20
            // 
            this.tButton20.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton20.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton20.FunctionName = null;
            this.tButton20.Location = new System.Drawing.Point(8, 297);
            this.tButton20.Name = "tButton20";
            this.tButton20.Size = new System.Drawing.Size(91, 40);
            this.tButton20.TabIndex = 322;
            this.tButton20.Text = "会员价";
            this.tButton20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton20.UseVisualStyleBackColor = false;
            // 
            // tButton21
            // 
            this.tButton21.BackColor = System.Drawing.Color.White;
            this.tButton21.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton21.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton21.FunctionName = null;
            this.tButton21.Location = new System.Drawing.Point(498, 297);
            this.tButton21.Name = "tButton21";
            this.tButton21.Size = new System.Drawing.Size(296, 40);
            this.tButton21.TabIndex = 325;
            this.tButton21.UseVisualStyleBackColor = false;
            // 
            // tButton22
            // 
            this.tButton22.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton22.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton22.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton22.FunctionName = null;
            this.tButton22.Location = new System.Drawing.Point(408, 297);
            this.tButton22.Name = "tButton22";
            this.tButton22.Size = new System.Drawing.Size(91, 40);
            this.tButton22.TabIndex = 324;
            this.tButton22.Text = "批发价";
            this.tButton22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton22.UseVisualStyleBackColor = false;
            // 
            // tButton23
            // 
            this.tButton23.BackColor = System.Drawing.Color.White;
            this.tButton23.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton23.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton23.FunctionName = null;
            this.tButton23.Location = new System.Drawing.Point(498, 344);
            this.tButton23.Name = "tButton23";
            this.tButton23.Size = new System.Drawing.Size(296, 40);
            this.tButton23.TabIndex = 327;
            this.tButton23.UseVisualStyleBackColor = false;
            // 
            // tButton24
            // 
            this.tButton24.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton24.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton24.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton24.FunctionName = null;
            this.tButton24.Location = new System.Drawing.Point(408, 344);
            this.tButton24.Name = "tButton24";
            this.tButton24.Size = new System.Drawing.Size(91, 40);
            this.tButton24.TabIndex = 326;
            this.tButton24.Text = "计价方式";
            this.tButton24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton24.UseVisualStyleBackColor = false;
            // 
            // tButton25
            // 
            this.tButton25.BackColor = System.Drawing.Color.White;
            this.tButton25.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton25.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton25.FunctionName = null;
            this.tButton25.Location = new System.Drawing.Point(97, 345);
            this.tButton25.Name = "tButton25";
            this.tButton25.Size = new System.Drawing.Size(296, 40);
            this.tButton25.TabIndex = 329;
            this.tButton25.UseVisualStyleBackColor = false;
            // 
            // tButton26
            // 
            this.tButton26.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton26.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton26.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton26.FunctionName = null;
            this.tButton26.Location = new System.Drawing.Point(8, 345);
            this.tButton26.Name = "tButton26";
            this.tButton26.Size = new System.Drawing.Size(91, 40);
            this.tButton26.TabIndex = 328;
            this.tButton26.Text = "初始库存";
            this.tButton26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton26.UseVisualStyleBackColor = false;
            // 
            // tButton27
            // 
            this.tButton27.BackColor = System.Drawing.Color.White;
            this.tButton27.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton27.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton27.FunctionName = null;
            this.tButton27.Location = new System.Drawing.Point(498, 495);
            this.tButton27.Name = "tButton27";
            this.tButton27.Size = new System.Drawing.Size(296, 40);
            this.tButton27.TabIndex = 331;
            this.tButton27.UseVisualStyleBackColor = false;
            // 
            // tButton28
            // 
            this.tButton28.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton28.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton28.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton28.FunctionName = null;
            this.tButton28.Location = new System.Drawing.Point(408, 495);
            this.tButton28.Name = "tButton28";
            this.tButton28.Size = new System.Drawing.Size(91, 40);
            this.tButton28.TabIndex = 330;
            this.tButton28.Text = "会员积分";
            this.tButton28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton28.UseVisualStyleBackColor = false;
            // 
            // tButton29
            // 
            this.tButton29.BackColor = System.Drawing.Color.White;
            this.tButton29.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton29.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton29.FunctionName = null;
            this.tButton29.Location = new System.Drawing.Point(98, 495);
            this.tButton29.Name = "tButton29";
            this.tButton29.Size = new System.Drawing.Size(296, 40);
            this.tButton29.TabIndex = 333;
            this.tButton29.UseVisualStyleBackColor = false;
            // 
            // tButton30
            // 
            this.tButton30.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton30.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton30.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton30.FunctionName = null;
            this.tButton30.Location = new System.Drawing.Point(8, 495);
            this.tButton30.Name = "tButton30";
            this.tButton30.Size = new System.Drawing.Size(91, 40);
            this.tButton30.TabIndex = 56;
            this.tButton30.Text = "标签打印";
            this.tButton30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton30.UseVisualStyleBackColor = false;
            // 
            // tButton31
            // 
            this.tButton31.BackColor = System.Drawing.Color.White;
            this.tButton31.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton31.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton31.FunctionName = null;
            this.tButton31.Location = new System.Drawing.Point(496, 97);
            this.tButton31.Name = "tButton31";
            this.tButton31.Size = new System.Drawing.Size(296, 40);
            this.tButton31.TabIndex = 335;
            this.tButton31.UseVisualStyleBackColor = false;
            // 
            // tButton32
            // 
            this.tButton32.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton32.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton32.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton32.FunctionName = null;
            this.tButton32.Location = new System.Drawing.Point(406, 97);
            this.tButton32.Name = "tButton32";
            this.tButton32.Size = new System.Drawing.Size(91, 40);
            this.tButton32.TabIndex = 334;
            this.tButton32.Text = "排序序号";
            this.tButton32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton32.UseVisualStyleBackColor = false;
            // 
            // tButton33
            // 
            this.tButton33.BackColor = System.Drawing.Color.White;
            this.tButton33.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton33.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton33.FunctionName = null;
            this.tButton33.Location = new System.Drawing.Point(498, 394);
            this.tButton33.Name = "tButton33";
            this.tButton33.Size = new System.Drawing.Size(296, 40);
            this.tButton33.TabIndex = 337;
            this.tButton33.UseVisualStyleBackColor = false;
            // 
            // tButton34
            // 
            this.tButton34.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton34.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton34.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton34.FunctionName = null;
            this.tButton34.Location = new System.Drawing.Point(408, 394);
            this.tButton34.Name = "tButton34";
            this.tButton34.Size = new System.Drawing.Size(91, 40);
            this.tButton34.TabIndex = 55;
            this.tButton34.Text = "商品产地";
            this.tButton34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton34.UseVisualStyleBackColor = false;
            // 
            // btnAddBrand
            // 
            this.btnAddBrand.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnAddBrand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddBrand.Font = new System.Drawing.Font("宋体", 10F);
            this.btnAddBrand.ForeColor = System.Drawing.Color.White;
            this.btnAddBrand.FunctionName = null;
            this.btnAddBrand.Location = new System.Drawing.Point(698, 445);
            this.btnAddBrand.Name = "btnAddBrand";
            this.btnAddBrand.Size = new System.Drawing.Size(96, 40);
            this.btnAddBrand.TabIndex = 338;
            this.btnAddBrand.Text = "新增品牌";
            this.btnAddBrand.UseVisualStyleBackColor = false;
            this.btnAddBrand.Click += new System.EventHandler(this.btnAddBrand_Click);
            // 
            // comIsPoint
            // 
            this.comIsPoint.DropDownHeight = 240;
            this.comIsPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comIsPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comIsPoint.Font = new System.Drawing.Font("宋体", 11F);
            this.comIsPoint.ForeColor = System.Drawing.Color.Black;
            this.comIsPoint.FormattingEnabled = true;
            this.comIsPoint.IntegralHeight = false;
            this.comIsPoint.Location = new System.Drawing.Point(508, 502);
            this.comIsPoint.Name = "comIsPoint";
            this.comIsPoint.Size = new System.Drawing.Size(157, 23);
            this.comIsPoint.TabIndex = 16;
            this.comIsPoint.SelectedIndexChanged += new System.EventHandler(this.comIsPoint_SelectedIndexChanged);
            // 
            // chkUnPrice
            // 
            this.chkUnPrice.AutoSize = true;
            this.chkUnPrice.Font = new System.Drawing.Font("黑体", 12F);
            this.chkUnPrice.Location = new System.Drawing.Point(515, 557);
            this.chkUnPrice.Name = "chkUnPrice";
            this.chkUnPrice.Size = new System.Drawing.Size(75, 20);
            this.chkUnPrice.TabIndex = 19;
            this.chkUnPrice.Text = "不定价";
            this.chkUnPrice.UseVisualStyleBackColor = true;
            // 
            // tButton35
            // 
            this.tButton35.BackColor = System.Drawing.Color.White;
            this.tButton35.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton35.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton35.FunctionName = null;
            this.tButton35.Location = new System.Drawing.Point(498, 546);
            this.tButton35.Name = "tButton35";
            this.tButton35.Size = new System.Drawing.Size(296, 40);
            this.tButton35.TabIndex = 343;
            this.tButton35.UseVisualStyleBackColor = false;
            // 
            // tButton36
            // 
            this.tButton36.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton36.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton36.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton36.FunctionName = null;
            this.tButton36.Location = new System.Drawing.Point(408, 546);
            this.tButton36.Name = "tButton36";
            this.tButton36.Size = new System.Drawing.Size(91, 40);
            this.tButton36.TabIndex = 342;
            this.tButton36.Text = "定价定量";
            this.tButton36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton36.UseVisualStyleBackColor = false;
            // 
            // txtValidityDays
            // 
            this.txtValidityDays.BackColor = System.Drawing.Color.White;
            this.txtValidityDays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValidityDays.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtValidityDays.Location = new System.Drawing.Point(111, 558);
            this.txtValidityDays.MaxLength = 8;
            this.txtValidityDays.Name = "txtValidityDays";
            this.txtValidityDays.Size = new System.Drawing.Size(277, 19);
            this.txtValidityDays.TabIndex = 18;
            // 
            // tButton37
            // 
            this.tButton37.BackColor = System.Drawing.Color.White;
            this.tButton37.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton37.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton37.FunctionName = null;
            this.tButton37.Location = new System.Drawing.Point(98, 546);
            this.tButton37.Name = "tButton37";
            this.tButton37.Size = new System.Drawing.Size(296, 40);
            this.tButton37.TabIndex = 346;
            this.tButton37.UseVisualStyleBackColor = false;
            // 
            // tButton38
            // 
            this.tButton38.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton38.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton38.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton38.FunctionName = null;
            this.tButton38.Location = new System.Drawing.Point(8, 546);
            this.tButton38.Name = "tButton38";
            this.tButton38.Size = new System.Drawing.Size(91, 40);
            this.tButton38.TabIndex = 345;
            this.tButton38.Text = "有效天数";
            this.tButton38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton38.UseVisualStyleBackColor = false;
            // 
            // chkUnQuantity
            // 
            this.chkUnQuantity.AutoSize = true;
            this.chkUnQuantity.Font = new System.Drawing.Font("黑体", 12F);
            this.chkUnQuantity.Location = new System.Drawing.Point(603, 557);
            this.chkUnQuantity.Name = "chkUnQuantity";
            this.chkUnQuantity.Size = new System.Drawing.Size(75, 20);
            this.chkUnQuantity.TabIndex = 347;
            this.chkUnQuantity.Text = "不定量";
            this.chkUnQuantity.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.pictureBox12);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(796, 51);
            this.panel3.TabIndex = 349;
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox12.BackgroundImage")));
            this.pictureBox12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox12.Location = new System.Drawing.Point(742, 0);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(54, 50);
            this.pictureBox12.TabIndex = 348;
            this.pictureBox12.TabStop = false;
            this.pictureBox12.Click += new System.EventHandler(this.pictureBox12_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.chkCopyItemName);
            this.panel4.Controls.Add(this.chkPrintItem);
            this.panel4.Controls.Add(this.chbCopy);
            this.panel4.Location = new System.Drawing.Point(525, 52);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(271, 41);
            this.panel4.TabIndex = 350;
            this.panel4.Visible = false;
            // 
            // chkCopyItemName
            // 
            this.chkCopyItemName.AutoSize = true;
            this.chkCopyItemName.BackColor = System.Drawing.Color.Transparent;
            this.chkCopyItemName.Font = new System.Drawing.Font("宋体", 12F);
            this.chkCopyItemName.ForeColor = System.Drawing.Color.Black;
            this.chkCopyItemName.Location = new System.Drawing.Point(16, 71);
            this.chkCopyItemName.Name = "chkCopyItemName";
            this.chkCopyItemName.Size = new System.Drawing.Size(123, 20);
            this.chkCopyItemName.TabIndex = 5;
            this.chkCopyItemName.Text = "复制商品名称";
            this.chkCopyItemName.UseVisualStyleBackColor = false;
            this.chkCopyItemName.CheckedChanged += new System.EventHandler(this.chkCopyItemName_CheckedChanged);
            // 
            // pnlMore
            // 
            this.pnlMore.Controls.Add(this.flowLayoutPanel1);
            this.pnlMore.Controls.Add(this.numericUpDown1);
            this.pnlMore.Controls.Add(this.txtselectCode);
            this.pnlMore.Controls.Add(this.tButton47);
            this.pnlMore.Controls.Add(this.dgvItem);
            this.pnlMore.Controls.Add(this.tButton32);
            this.pnlMore.Controls.Add(this.tButton31);
            this.pnlMore.Controls.Add(this.rbnItemType3);
            this.pnlMore.Controls.Add(this.rbnItemType2);
            this.pnlMore.Controls.Add(this.rbnItemType);
            this.pnlMore.Controls.Add(this.chkIsStock);
            this.pnlMore.Controls.Add(this.chbIsFee);
            this.pnlMore.Controls.Add(this.tButton45);
            this.pnlMore.Controls.Add(this.tButton46);
            this.pnlMore.Controls.Add(this.chkIsEnjoyVIPPrice);
            this.pnlMore.Controls.Add(this.tButton43);
            this.pnlMore.Controls.Add(this.tButton44);
            this.pnlMore.Controls.Add(this.tButton41);
            this.pnlMore.Controls.Add(this.tButton42);
            this.pnlMore.Controls.Add(this.tButton39);
            this.pnlMore.Controls.Add(this.tButton40);
            this.pnlMore.Location = new System.Drawing.Point(2, 294);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Size = new System.Drawing.Size(794, 294);
            this.pnlMore.TabIndex = 351;
            this.pnlMore.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnSet);
            this.flowLayoutPanel1.Controls.Add(this.btnAddPack);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(258, 97);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(135, 42);
            this.flowLayoutPanel1.TabIndex = 351;
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.btnSet.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSet.FunctionName = null;
            this.btnSet.Location = new System.Drawing.Point(1, 1);
            this.btnSet.Margin = new System.Windows.Forms.Padding(1);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(108, 40);
            this.btnSet.TabIndex = 349;
            this.btnSet.Text = "设置大包装";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btnAddPack
            // 
            this.btnAddPack.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.btnAddPack.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnAddPack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPack.Font = new System.Drawing.Font("宋体", 11F);
            this.btnAddPack.FunctionName = null;
            this.btnAddPack.Location = new System.Drawing.Point(111, 1);
            this.btnAddPack.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddPack.Name = "btnAddPack";
            this.btnAddPack.Size = new System.Drawing.Size(22, 40);
            this.btnAddPack.TabIndex = 357;
            this.btnAddPack.Text = "+";
            this.btnAddPack.UseVisualStyleBackColor = false;
            this.btnAddPack.Click += new System.EventHandler(this.btnAddPack_Click);
            // 
            // txtselectCode
            // 
            this.txtselectCode.BackColor = System.Drawing.Color.White;
            this.txtselectCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtselectCode.EmptyTextTip = null;
            this.txtselectCode.Font = new System.Drawing.Font("宋体", 14F);
            this.txtselectCode.Location = new System.Drawing.Point(12, 108);
            this.txtselectCode.MaxLength = 50;
            this.txtselectCode.Name = "txtselectCode";
            this.txtselectCode.Size = new System.Drawing.Size(240, 22);
            this.txtselectCode.TabIndex = 348;
            this.txtselectCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtselectCode_KeyDown);
            // 
            // tButton47
            // 
            this.tButton47.BackColor = System.Drawing.Color.White;
            this.tButton47.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton47.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton47.FunctionName = null;
            this.tButton47.Location = new System.Drawing.Point(6, 98);
            this.tButton47.Name = "tButton47";
            this.tButton47.Size = new System.Drawing.Size(250, 40);
            this.tButton47.TabIndex = 350;
            this.tButton47.UseVisualStyleBackColor = false;
            // 
            // dgvItem
            // 
            this.dgvItem.AllowUserToAddRows = false;
            this.dgvItem.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvItem.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItem.AutoGenerateColumns = false;
            this.dgvItem.BackgroundColor = System.Drawing.Color.White;
            this.dgvItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvItem.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("黑体", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvItem.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItem.ColumnHeadersHeight = 28;
            this.dgvItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.operation,
            this.idDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.itemCodeDataGridViewTextBoxColumn,
            this.itemNameDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.purchasePriceDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.Qty,
            this.vipPrice1DataGridViewTextBoxColumn,
            this.pYCodeDataGridViewTextBoxColumn,
            this.unitIdDataGridViewTextBoxColumn,
            this.categoryIdDataGridViewTextBoxColumn});
            this.dgvItem.CustomFormats = "NNNNNNNNNNNNNNN2";
            this.dgvItem.CustomGridColumns = null;
            this.dgvItem.DataSource = this.itemMasterBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("黑体", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItem.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItem.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvItem.EnableHeadersVisualStyles = false;
            this.dgvItem.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvItem.Location = new System.Drawing.Point(6, 143);
            this.dgvItem.Margin = new System.Windows.Forms.Padding(0);
            this.dgvItem.Name = "dgvItem";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItem.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItem.RowHeadersVisible = false;
            this.dgvItem.RowHeadersWidth = 26;
            this.dgvItem.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvItem.RowTemplate.Height = 25;
            this.dgvItem.Size = new System.Drawing.Size(787, 151);
            this.dgvItem.TabIndex = 347;
            this.dgvItem.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItem_CellClick);
            this.dgvItem.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItem_CellValidating);
            this.dgvItem.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvItem_DataError);
            // 
            // operation
            // 
            this.operation.ActiveLinkColor = System.Drawing.Color.Empty;
            this.operation.DataPropertyName = "operation";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.operation.DefaultCellStyle = dataGridViewCellStyle5;
            this.operation.HeaderText = "操作";
            this.operation.LinkColor = System.Drawing.Color.Empty;
            this.operation.MinimumWidth = 55;
            this.operation.Name = "operation";
            this.operation.Text = "删除";
            this.operation.UseColumnTextForLinkValue = true;
            this.operation.VisitedLinkColor = System.Drawing.Color.Empty;
            this.operation.Width = 55;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "LineNo";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lineNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.MinimumWidth = 50;
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 50;
            // 
            // itemCodeDataGridViewTextBoxColumn
            // 
            this.itemCodeDataGridViewTextBoxColumn.DataPropertyName = "ItemCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemCodeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.itemCodeDataGridViewTextBoxColumn.HeaderText = "大包装条码";
            this.itemCodeDataGridViewTextBoxColumn.MinimumWidth = 140;
            this.itemCodeDataGridViewTextBoxColumn.Name = "itemCodeDataGridViewTextBoxColumn";
            this.itemCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemCodeDataGridViewTextBoxColumn.Width = 140;
            // 
            // itemNameDataGridViewTextBoxColumn
            // 
            this.itemNameDataGridViewTextBoxColumn.DataPropertyName = "ItemName";
            this.itemNameDataGridViewTextBoxColumn.HeaderText = "大包装名称";
            this.itemNameDataGridViewTextBoxColumn.MinimumWidth = 222;
            this.itemNameDataGridViewTextBoxColumn.Name = "itemNameDataGridViewTextBoxColumn";
            this.itemNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemNameDataGridViewTextBoxColumn.Width = 222;
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "UnitName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.unitNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.unitNameDataGridViewTextBoxColumn.HeaderText = "单位";
            this.unitNameDataGridViewTextBoxColumn.MinimumWidth = 60;
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            this.unitNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitNameDataGridViewTextBoxColumn.Width = 60;
            // 
            // purchasePriceDataGridViewTextBoxColumn
            // 
            this.purchasePriceDataGridViewTextBoxColumn.DataPropertyName = "PurchasePrice";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.purchasePriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.purchasePriceDataGridViewTextBoxColumn.HeaderText = "进货价";
            this.purchasePriceDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.purchasePriceDataGridViewTextBoxColumn.Name = "purchasePriceDataGridViewTextBoxColumn";
            this.purchasePriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.purchasePriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "销售价";
            this.retailPriceDataGridViewTextBoxColumn.MinimumWidth = 80;
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPriceDataGridViewTextBoxColumn.Width = 80;
            // 
            // Qty
            // 
            this.Qty.DataPropertyName = "Qty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.Qty.DefaultCellStyle = dataGridViewCellStyle11;
            this.Qty.HeaderText = "小包装数量";
            this.Qty.MinimumWidth = 90;
            this.Qty.Name = "Qty";
            this.Qty.Width = 90;
            // 
            // vipPrice1DataGridViewTextBoxColumn
            // 
            this.vipPrice1DataGridViewTextBoxColumn.DataPropertyName = "VipPrice1";
            this.vipPrice1DataGridViewTextBoxColumn.HeaderText = "VipPrice1";
            this.vipPrice1DataGridViewTextBoxColumn.Name = "vipPrice1DataGridViewTextBoxColumn";
            this.vipPrice1DataGridViewTextBoxColumn.Visible = false;
            // 
            // pYCodeDataGridViewTextBoxColumn
            // 
            this.pYCodeDataGridViewTextBoxColumn.DataPropertyName = "PYCode";
            this.pYCodeDataGridViewTextBoxColumn.HeaderText = "PYCode";
            this.pYCodeDataGridViewTextBoxColumn.Name = "pYCodeDataGridViewTextBoxColumn";
            this.pYCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // unitIdDataGridViewTextBoxColumn
            // 
            this.unitIdDataGridViewTextBoxColumn.DataPropertyName = "UnitId";
            this.unitIdDataGridViewTextBoxColumn.HeaderText = "UnitId";
            this.unitIdDataGridViewTextBoxColumn.Name = "unitIdDataGridViewTextBoxColumn";
            this.unitIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // categoryIdDataGridViewTextBoxColumn
            // 
            this.categoryIdDataGridViewTextBoxColumn.DataPropertyName = "CategoryId";
            this.categoryIdDataGridViewTextBoxColumn.HeaderText = "CategoryId";
            this.categoryIdDataGridViewTextBoxColumn.Name = "categoryIdDataGridViewTextBoxColumn";
            this.categoryIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemMasterBindingSource
            // 
            this.itemMasterBindingSource.DataSource = typeof(DrasaRia.ItemManage.Entity.ItemMaster);
            // 
            // rbnItemType3
            // 
            this.rbnItemType3.AutoSize = true;
            this.rbnItemType3.Font = new System.Drawing.Font("黑体", 12F);
            this.rbnItemType3.Location = new System.Drawing.Point(274, 60);
            this.rbnItemType3.Name = "rbnItemType3";
            this.rbnItemType3.Size = new System.Drawing.Size(58, 20);
            this.rbnItemType3.TabIndex = 346;
            this.rbnItemType3.Tag = "2";
            this.rbnItemType3.Text = "套餐";
            this.rbnItemType3.UseVisualStyleBackColor = true;
            this.rbnItemType3.CheckedChanged += new System.EventHandler(this.rbnItemType3_CheckedChanged);
            // 
            // rbnItemType2
            // 
            this.rbnItemType2.AutoSize = true;
            this.rbnItemType2.Font = new System.Drawing.Font("黑体", 12F);
            this.rbnItemType2.Location = new System.Drawing.Point(192, 60);
            this.rbnItemType2.Name = "rbnItemType2";
            this.rbnItemType2.Size = new System.Drawing.Size(58, 20);
            this.rbnItemType2.TabIndex = 345;
            this.rbnItemType2.Text = "服务";
            this.rbnItemType2.UseVisualStyleBackColor = true;
            this.rbnItemType2.CheckedChanged += new System.EventHandler(this.rbnItemType2_CheckedChanged);
            // 
            // rbnItemType
            // 
            this.rbnItemType.AutoSize = true;
            this.rbnItemType.Checked = true;
            this.rbnItemType.Font = new System.Drawing.Font("黑体", 12F);
            this.rbnItemType.Location = new System.Drawing.Point(110, 60);
            this.rbnItemType.Name = "rbnItemType";
            this.rbnItemType.Size = new System.Drawing.Size(58, 20);
            this.rbnItemType.TabIndex = 344;
            this.rbnItemType.TabStop = true;
            this.rbnItemType.Text = "普通";
            this.rbnItemType.UseVisualStyleBackColor = true;
            this.rbnItemType.CheckedChanged += new System.EventHandler(this.rbnItemType_CheckedChanged);
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.Checked = true;
            this.chkIsStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsStock.Font = new System.Drawing.Font("黑体", 12F);
            this.chkIsStock.Location = new System.Drawing.Point(513, 60);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(91, 20);
            this.chkIsStock.TabIndex = 343;
            this.chkIsStock.Text = "管理库存";
            this.chkIsStock.UseVisualStyleBackColor = true;
            // 
            // chbIsFee
            // 
            this.chbIsFee.AutoSize = true;
            this.chbIsFee.Checked = true;
            this.chbIsFee.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIsFee.Font = new System.Drawing.Font("黑体", 12F);
            this.chbIsFee.Location = new System.Drawing.Point(513, 16);
            this.chbIsFee.Name = "chbIsFee";
            this.chbIsFee.Size = new System.Drawing.Size(91, 20);
            this.chbIsFee.TabIndex = 342;
            this.chbIsFee.Text = "允许赠送";
            this.chbIsFee.UseVisualStyleBackColor = true;
            // 
            // tButton45
            // 
            this.tButton45.BackColor = System.Drawing.Color.White;
            this.tButton45.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton45.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton45.FunctionName = null;
            this.tButton45.Location = new System.Drawing.Point(496, 51);
            this.tButton45.Name = "tButton45";
            this.tButton45.Size = new System.Drawing.Size(296, 40);
            this.tButton45.TabIndex = 341;
            this.tButton45.UseVisualStyleBackColor = false;
            // 
            // tButton46
            // 
            this.tButton46.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton46.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton46.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton46.FunctionName = null;
            this.tButton46.Location = new System.Drawing.Point(406, 51);
            this.tButton46.Name = "tButton46";
            this.tButton46.Size = new System.Drawing.Size(91, 40);
            this.tButton46.TabIndex = 340;
            this.tButton46.Text = "管理库存";
            this.tButton46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton46.UseVisualStyleBackColor = false;
            // 
            // chkIsEnjoyVIPPrice
            // 
            this.chkIsEnjoyVIPPrice.AutoSize = true;
            this.chkIsEnjoyVIPPrice.Checked = true;
            this.chkIsEnjoyVIPPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsEnjoyVIPPrice.Font = new System.Drawing.Font("黑体", 12F);
            this.chkIsEnjoyVIPPrice.Location = new System.Drawing.Point(110, 14);
            this.chkIsEnjoyVIPPrice.Name = "chkIsEnjoyVIPPrice";
            this.chkIsEnjoyVIPPrice.Size = new System.Drawing.Size(91, 20);
            this.chkIsEnjoyVIPPrice.TabIndex = 336;
            this.chkIsEnjoyVIPPrice.Text = "允许打折";
            this.chkIsEnjoyVIPPrice.UseVisualStyleBackColor = true;
            // 
            // tButton43
            // 
            this.tButton43.BackColor = System.Drawing.Color.White;
            this.tButton43.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton43.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton43.FunctionName = null;
            this.tButton43.Location = new System.Drawing.Point(96, 51);
            this.tButton43.Name = "tButton43";
            this.tButton43.Size = new System.Drawing.Size(295, 40);
            this.tButton43.TabIndex = 338;
            this.tButton43.UseVisualStyleBackColor = false;
            // 
            // tButton44
            // 
            this.tButton44.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton44.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton44.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton44.FunctionName = null;
            this.tButton44.Location = new System.Drawing.Point(6, 51);
            this.tButton44.Name = "tButton44";
            this.tButton44.Size = new System.Drawing.Size(91, 40);
            this.tButton44.TabIndex = 337;
            this.tButton44.Text = "商品类型";
            this.tButton44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton44.UseVisualStyleBackColor = false;
            // 
            // tButton41
            // 
            this.tButton41.BackColor = System.Drawing.Color.White;
            this.tButton41.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton41.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton41.FunctionName = null;
            this.tButton41.Location = new System.Drawing.Point(496, 5);
            this.tButton41.Name = "tButton41";
            this.tButton41.Size = new System.Drawing.Size(296, 40);
            this.tButton41.TabIndex = 335;
            this.tButton41.UseVisualStyleBackColor = false;
            // 
            // tButton42
            // 
            this.tButton42.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton42.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton42.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton42.FunctionName = null;
            this.tButton42.Location = new System.Drawing.Point(406, 5);
            this.tButton42.Name = "tButton42";
            this.tButton42.Size = new System.Drawing.Size(91, 40);
            this.tButton42.TabIndex = 334;
            this.tButton42.Text = "商品赠送";
            this.tButton42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton42.UseVisualStyleBackColor = false;
            // 
            // tButton39
            // 
            this.tButton39.BackColor = System.Drawing.Color.White;
            this.tButton39.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton39.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton39.FunctionName = null;
            this.tButton39.Location = new System.Drawing.Point(96, 5);
            this.tButton39.Name = "tButton39";
            this.tButton39.Size = new System.Drawing.Size(296, 40);
            this.tButton39.TabIndex = 332;
            this.tButton39.UseVisualStyleBackColor = false;
            // 
            // tButton40
            // 
            this.tButton40.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton40.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton40.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton40.FunctionName = null;
            this.tButton40.Location = new System.Drawing.Point(6, 5);
            this.tButton40.Name = "tButton40";
            this.tButton40.Size = new System.Drawing.Size(91, 40);
            this.tButton40.TabIndex = 331;
            this.tButton40.Text = "商品打折";
            this.tButton40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton40.UseVisualStyleBackColor = false;
            // 
            // txtSelfNum
            // 
            this.txtSelfNum.BackColor = System.Drawing.Color.White;
            this.txtSelfNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSelfNum.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSelfNum.Location = new System.Drawing.Point(512, 162);
            this.txtSelfNum.MaxLength = 25;
            this.txtSelfNum.Name = "txtSelfNum";
            this.txtSelfNum.Size = new System.Drawing.Size(166, 19);
            this.txtSelfNum.TabIndex = 2;
            // 
            // tButton48
            // 
            this.tButton48.BackColor = System.Drawing.Color.White;
            this.tButton48.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton48.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton48.FunctionName = null;
            this.tButton48.Location = new System.Drawing.Point(498, 150);
            this.tButton48.Name = "tButton48";
            this.tButton48.Size = new System.Drawing.Size(194, 40);
            this.tButton48.TabIndex = 356;
            this.tButton48.UseVisualStyleBackColor = false;
            // 
            // tButton49
            // 
            this.tButton49.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton49.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton49.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton49.FunctionName = null;
            this.tButton49.Location = new System.Drawing.Point(408, 150);
            this.tButton49.Name = "tButton49";
            this.tButton49.Size = new System.Drawing.Size(91, 40);
            this.tButton49.TabIndex = 354;
            this.tButton49.Text = "商品货号";
            this.tButton49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton49.UseVisualStyleBackColor = false;
            // 
            // btnSelfNum
            // 
            this.btnSelfNum.BackColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnSelfNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelfNum.Font = new System.Drawing.Font("黑体", 10F);
            this.btnSelfNum.ForeColor = System.Drawing.Color.White;
            this.btnSelfNum.FunctionName = null;
            this.btnSelfNum.Location = new System.Drawing.Point(699, 151);
            this.btnSelfNum.Name = "btnSelfNum";
            this.btnSelfNum.Size = new System.Drawing.Size(96, 40);
            this.btnSelfNum.TabIndex = 353;
            this.btnSelfNum.Text = "生成货号";
            this.btnSelfNum.UseVisualStyleBackColor = false;
            this.btnSelfNum.Click += new System.EventHandler(this.btnSelfNum_Click);
            // 
            // cmbCategoryId
            // 
            this.cmbCategoryId.DropDownHeight = 240;
            this.cmbCategoryId.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCategoryId.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbCategoryId.ForeColor = System.Drawing.Color.Black;
            this.cmbCategoryId.FormattingEnabled = true;
            this.cmbCategoryId.IntegralHeight = false;
            this.cmbCategoryId.Location = new System.Drawing.Point(512, 208);
            this.cmbCategoryId.Name = "cmbCategoryId";
            this.cmbCategoryId.Size = new System.Drawing.Size(168, 23);
            this.cmbCategoryId.TabIndex = 357;
            this.cmbCategoryId.SelectedIndexChanged += new System.EventHandler(this.cmbCategoryId_SelectedIndexChanged);
            this.cmbCategoryId.TextUpdate += new System.EventHandler(this.cmbCategoryId_TextUpdate);
            // 
            // lblIsShowPurchasePrice
            // 
            this.lblIsShowPurchasePrice.AutoSize = true;
            this.lblIsShowPurchasePrice.Font = new System.Drawing.Font("宋体", 10F);
            this.lblIsShowPurchasePrice.ForeColor = System.Drawing.Color.Red;
            this.lblIsShowPurchasePrice.Location = new System.Drawing.Point(113, 263);
            this.lblIsShowPurchasePrice.Name = "lblIsShowPurchasePrice";
            this.lblIsShowPurchasePrice.Size = new System.Drawing.Size(91, 14);
            this.lblIsShowPurchasePrice.TabIndex = 358;
            this.lblIsShowPurchasePrice.Text = "无进货价权限";
            this.lblIsShowPurchasePrice.Visible = false;
            // 
            // rbttype3
            // 
            this.rbttype3.AutoSize = true;
            this.rbttype3.Font = new System.Drawing.Font("黑体", 12F);
            this.rbttype3.Location = new System.Drawing.Point(713, 353);
            this.rbttype3.Name = "rbttype3";
            this.rbttype3.Size = new System.Drawing.Size(58, 20);
            this.rbttype3.TabIndex = 359;
            this.rbttype3.Text = "监管";
            this.rbttype3.UseVisualStyleBackColor = true;
            // 
            // FrmAddItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(797, 650);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.pnlMore);
            this.Controls.Add(this.rbttype3);
            this.Controls.Add(this.txtPurchasePrice);
            this.Controls.Add(this.lblIsShowPurchasePrice);
            this.Controls.Add(this.cmbCategoryId);
            this.Controls.Add(this.tButton49);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chkUnQuantity);
            this.Controls.Add(this.txtValidityDays);
            this.Controls.Add(this.tButton37);
            this.Controls.Add(this.tButton38);
            this.Controls.Add(this.chkUnPrice);
            this.Controls.Add(this.tButton35);
            this.Controls.Add(this.tButton36);
            this.Controls.Add(this.comIsPoint);
            this.Controls.Add(this.btnAddBrand);
            this.Controls.Add(this.txtPlaceOrigin);
            this.Controls.Add(this.txtPointValue);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.txtWholePrice1);
            this.Controls.Add(this.txtVip);
            this.Controls.Add(this.txtRetailPrice);
            this.Controls.Add(this.lblRateValue);
            this.Controls.Add(this.cmbVender);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.lblPointValue);
            this.Controls.Add(this.cmbBrandId);
            this.Controls.Add(this.chkIsLablePrint);
            this.Controls.Add(this.cmbUnitId);
            this.Controls.Add(this.txtspecification);
            this.Controls.Add(this.txtItemName);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.tButton33);
            this.Controls.Add(this.tButton34);
            this.Controls.Add(this.tButton29);
            this.Controls.Add(this.rbttype2);
            this.Controls.Add(this.tButton30);
            this.Controls.Add(this.tButton27);
            this.Controls.Add(this.tButton28);
            this.Controls.Add(this.rbttype1);
            this.Controls.Add(this.tButton25);
            this.Controls.Add(this.rbttype);
            this.Controls.Add(this.tButton26);
            this.Controls.Add(this.tButton23);
            this.Controls.Add(this.tButton24);
            this.Controls.Add(this.tButton21);
            this.Controls.Add(this.tButton22);
            this.Controls.Add(this.tButton19);
            this.Controls.Add(this.tButton20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tButton17);
            this.Controls.Add(this.tButton18);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tButton15);
            this.Controls.Add(this.tButton16);
            this.Controls.Add(this.tButton13);
            this.Controls.Add(this.tButton14);
            this.Controls.Add(this.tButton11);
            this.Controls.Add(this.tButton12);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btnAddvedor);
            this.Controls.Add(this.tButton9);
            this.Controls.Add(this.tButton10);
            this.Controls.Add(this.tButton7);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tButton8);
            this.Controls.Add(this.tButton6);
            this.Controls.Add(this.tButton5);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tButton3);
            this.Controls.Add(this.tButton2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.lblLine5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.chb);
            this.Controls.Add(this.btnAddCategory);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnAddUnit);
            this.Controls.Add(this.txtSelfNum);
            this.Controls.Add(this.btnSelfNum);
            this.Controls.Add(this.tButton48);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAddItem";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmAddItem_Load);
            this.Shown += new System.EventHandler(this.FrmAddItem_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAddItem_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAddItem_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmAddItem_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrmAddItem_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picXuhao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbRetailPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPurchasePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbItemName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbItemCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlMore.ResumeLayout(false);
            this.pnlMore.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemMasterBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
