/*
 * Runs the price-change dialog for a single item. The constructor picks one of three button
 * layouts: a quick temporary up-price mode for weighed and unweighed fresh goods, a layout for one
 * fixed store id, and a default layout shaped by the isAi flags. It also decides whether the
 * barcode button shows. SetValues fills the old-price boxes. On OK, btnOK_Click checks the entered
 * prices and sends them as JSON through CustomerBLL inside a waiting dialog. When the server
 * returns code "0", it copies the accepted prices into the shared item cache and into itemMaster.
 * F-keys map to the same buttons.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmModifyPriceItems : BaseForm
    {
        private TextBox txtbox;
        private int textFocus = 1;//焦点[1进货价2零售价，会员价]
        private List<BarCodeSetData> SelectBarCodeList;//标签打印传值

        /// <summary>
        /// The item being edited. It is set by the constructor and replaced by SetValues.
        /// btnOK_Click reads its Id and StoreId and, after a successful change, writes the new
        /// prices back into it so the caller can read them.
        /// </summary>
        public ItemMaster itemMaster { get; set; }
        private List<ItemMaster> DownLoadItemList = new List<ItemMaster>();

        //是否显示进货价，默认显示
        private bool IsShowPurchasePrice = true;
        /// <summary>
        /// 改价
        /// </summary>
        /// <param name="obj">商品</param>
        public FrmModifyPriceItems(ItemMaster obj, bool isPrice = false, bool isLsPrice = false, bool isAi = false)
        {
            // The designer controls must exist before InitFrom styles them and before the branches
            // below move and hide them.
            InitializeComponent();
            InitFrom();
            
            itemMaster = obj;
            // Puts the cursor in the new retail price box, so typing starts there.
            this.ActiveControl = this.txtSalesPrice;

            // obj and obj.MeasureFlag must be non-null here because Equals is called on them. Only
            // flags "S" and "Z" enter the temporary up-price layout, and only when
            // OpenTemporaryUpPrice is on.
            if (SysConfig.GetInstance().OpenTemporaryUpPrice
                && (obj.MeasureFlag.Equals("S") || obj.MeasureFlag.Equals("Z")))//断外网可快速改价，过磅生鲜和非过磅生鲜
            {
                this.BtnLsChangePrice.Visible = false;
                this.btnOkContinue.Visible = false;
                this.btnOK.Visible = false;

                this.btnVegetablesPLU.Visible = false;
                this.btnFruitsPLU.Visible = false;

                this.txtPLU.Enabled = false;
                this.panel4.Visible = false;

                // In this mode BtnLsUpPrice is the only action button. It takes btnOK's slot,
                // since btnOK is hidden just above.
                this.BtnLsUpPrice.Visible = true;
                this.BtnLsUpPrice.Location = btnOK.Location;//根据当前页面按钮位置显示，和其他对齐
                this.ckbIsModifyPriceItems.Location = new Point(480, 26);


                // These fixed coordinates line up the numeric keypad and its clear and enter
                // buttons because panel4 is hidden. The default branch below uses the same three
                // points.
                this.ucNumKey1.Location = new Point(658, 129);
                this.btnClearance.Location = new System.Drawing.Point(658, 446);
                this.btnEnter.Location = new Point(810, 446);
                Log.SaveLogByBusiness("断网状态进入快速改价，当前为 临时改价模式！");
            }
            else
            {

                // This layout applies only when the base StoreId equals this exact string. That
                // store gets the continue button, the PLU buttons and panel4, and loses the
                // keypad's clear and enter buttons.
                if (base.StoreId == "3eb4dc5e1e51666f60d5f210045433f8")//指定门店活动
                {
                    this.btnOkContinue.Visible = true;

                    this.btnVegetablesPLU.Visible = true;
                    this.btnFruitsPLU.Visible = true;

                    this.txtPLU.Enabled = true;
                    this.panel4.Visible = true;

                    this.BtnLsUpPrice.Visible = false;

                    this.btnClearance.Visible = false;
                    this.btnEnter.Visible = false;
                }
                else
                {
                    this.BtnLsUpPrice.Visible = false;
                    this.btnOkContinue.Visible = false;
                    this.btnVegetablesPLU.Visible = false;
                    this.btnFruitsPLU.Visible = false;

                    this.txtPLU.Enabled = false;
                    this.panel4.Visible = false;

                    this.ckbIsModifyPriceItems.Location = new Point(337, 25);



                    this.ucNumKey1.Location = new Point(658, 129);
                    this.btnClearance.Location = new System.Drawing.Point(658, 446);
                    this.btnEnter.Location = new Point(810, 446);

                    // btnOkContinue is hidden in this branch, so BtnLsChangePrice reuses its
                    // position.
                    this.BtnLsChangePrice.Location = this.btnOkContinue.Location;
                    // With isAi set, the buttons are shown but gated by the caller's flags.
                    // isLsPrice false greys out BtnLsChangePrice, and isPrice false greys out both
                    // OK buttons. For example, isAi true, isPrice false and isLsPrice true leaves
                    // only BtnLsChangePrice usable.
                    if (isAi == true)
                    {
                        this.BtnLsChangePrice.Visible = true;
                        if (isLsPrice == false)
                        {
                            this.BtnLsChangePrice.Enabled = false;
                        }

                        if (isPrice == false)
                        {
                            this.btnOK.Enabled = false;
                            this.btnOkContinue.Enabled = false;
                        }
                    }
                    else
                    {
                        this.BtnLsChangePrice.Visible = false;
                        // Without isAi, BtnLsChangePrice is hidden and the checkbox moves to the
                        // same spot the temporary mode uses.
                        this.ckbIsModifyPriceItems.Location = new Point(480, 26);
                    }
                }

            }
            // 设置上货下单条码打印按钮显示状态
            if (SysConfig.GetInstance().SysINIData.IsOpenUpItemDownBarCode == "1")
            {
                // The barcode button needs both the INI switch to be exactly "1" and a fresh-goods
                // flag of "S" or "Z". Every other combination hides it.
                if (obj.MeasureFlag.Equals("S") || obj.MeasureFlag.Equals("Z"))//过磅生鲜
                {
                    this.btnOpenUpItemDownBarCode.Visible = true;
                }
                else//其他
                {
                    this.btnOpenUpItemDownBarCode.Visible = false;
                }
            }
            else
            {
                this.btnOpenUpItemDownBarCode.Visible = false;
            }
        }

        /// <summary>
        /// Copies a newly chosen item into itemMaster and the read-only boxes, all shown through
        /// ToString. A null argument leaves the form unchanged. Any exception is swallowed, so a
        /// failure can leave the boxes partly filled.
        /// </summary>
        private void SetValues(ItemMaster setItemMaster)
        {
            try
            {
                if (setItemMaster != null)
                {
                    this.itemMaster = setItemMaster;
                    this.txtItemName.Text = setItemMaster.ItemName;
                    this.txtItemCode.Text = setItemMaster.ItemCode;
                    // The purchase price goes to a label, not a textbox. btnOK_Click reads this
                    // label back when IsShowPurchasePrice is false.
                    this.lblPurchasePrice.Text = setItemMaster.PurchasePrice.ToString();//进货金额只展示，不可更改
                    this.txtSalesPriceOld.Text = setItemMaster.RetailPrice.ToString();
                    this.txtCustPrice1Old.Text = setItemMaster.VipPrice1.ToString();
                    this.txtCustPrice2Old.Text = setItemMaster.VipPrice2.ToString();
                    this.txtCustPrice3Old.Text = setItemMaster.VipPrice3.ToString();
                    this.txtCustPrice4Old.Text = setItemMaster.VipPrice4.ToString();
                    this.txtCustPrice5Old.Text = setItemMaster.VipPrice5.ToString();

                    this.txtWholePrice1Old.Text = setItemMaster.WholePrice1.ToString();
                    this.txtWholePrice2Old.Text = setItemMaster.WholePrice2.ToString();
                    this.txtWholePrice3Old.Text = setItemMaster.WholePrice3.ToString();
                    this.txtWholePrice4Old.Text = setItemMaster.WholePrice4.ToString();
                    this.txtWholePrice5Old.Text = setItemMaster.WholePrice5.ToString();
                }
            }
            catch { }
        }
        /// <summary>
        /// Validates the entered prices in order: network, item id, name, price relations, then
        /// lowest price. It sends only after every check passes, so any check that returns early
        /// sends nothing. Blank price boxes mean "leave unchanged" both in the JSON and in the
        /// local updates.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // GetNetStateIsOk is checked first because the change is applied only through the
                // remote call further down.
                if (!GetNetStateIsOk())
                {
                    DrasaRiaMessageBox.ShowMsg("网络环境不可用,请先检查网络!");
                    return;
                }

                // A blank Id means no item has been chosen, so nothing can be updated.
                string id = itemMaster.Id;
                if (string.IsNullOrEmpty(id))
                {
                    DrasaRiaMessageBox.ShowMsg("商品信息为空,请重新选择商品!");
                    return;
                }
                string itemName = this.txtItemName.Text.Trim();
                if (string.IsNullOrEmpty(itemName))
                {
                    DrasaRiaMessageBox.ShowMsg("商品名称不为空!");
                    this.ActiveControl = this.txtItemName;
                    txtItemName.Focus();
                    return;
                }

                string storeId = itemMaster.StoreId;
                // The editable purchase price box is used by default. When purchase prices are
                // hidden, the unchanged label value from SetValues is sent instead.
                decimal purchasePrice = DataParse.GetDecimal(this.txtPurchasePrice.Text);
                if (!IsShowPurchasePrice)
                {
                    purchasePrice = DataParse.GetDecimal(lblPurchasePrice.Text);
                }

                string salesPrice = txtSalesPrice.Text.Trim();
                string custPrice1 = this.txtCustPrice1.Text.Trim();
                string custPrice2 = this.txtCustPrice2.Text.Trim();
                string custPrice3 = this.txtCustPrice3.Text.Trim();
                string custPrice4 = this.txtCustPrice4.Text.Trim();
                string custPrice5 = this.txtCustPrice5.Text.Trim();

                string WholePrice1 = this.txtWholePrice1.Text.Trim();
                string WholePrice2 = this.txtWholePrice2.Text.Trim();
                string WholePrice3 = this.txtWholePrice3.Text.Trim();
                string WholePrice4 = this.txtWholePrice4.Text.Trim();
                string WholePrice5 = this.txtWholePrice5.Text.Trim();

                #region//判断销售价与可会员价的关系
                // Selling below purchase price only asks for confirmation, and only when purchase
                // prices are shown. When they are hidden, the check passes silently. Answering No
                // clears the retail box and aborts.
                if ((!string.IsNullOrEmpty(salesPrice))
                    && (DataParse.GetDecimal(salesPrice) < purchasePrice))
                {
                    if (IsShowPurchasePrice)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于进货价,确认要修改吗?") == DialogResult.No)
                        {
                            this.txtSalesPrice.Text = "";
                            return;
                        }
                    }
                }
                // Retail must not fall below member price 1. If one of the two boxes is blank, its
                // old value stands in for it. Example: retail "8" with member box blank and old
                // member price 9 compares 8 < 9 and asks. If both boxes are blank, nothing is
                // compared.
                if (string.IsNullOrEmpty(custPrice1) && !string.IsNullOrEmpty(salesPrice))
                {
                    if (DataParse.GetDecimal(salesPrice) < DataParse.GetDecimal(txtCustPrice1Old.Text))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于会员价,确认要修改吗?") == DialogResult.No)
                        {
                            this.txtSalesPrice.Text = "";
                            return;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(custPrice1) && !string.IsNullOrEmpty(salesPrice))
                {
                    if (DataParse.GetDecimal(salesPrice) < DataParse.GetDecimal(custPrice1))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于会员价,确认要修改吗?") == DialogResult.No)
                        {
                            this.txtSalesPrice.Text = "";
                            return;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(custPrice1) && string.IsNullOrEmpty(salesPrice))
                {
                    if (DataParse.GetDecimal(txtSalesPriceOld.Text) < DataParse.GetDecimal(custPrice1))
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("销售价小于会员价,确认要修改吗?") == DialogResult.No)
                        {
                            this.txtSalesPrice.Text = "";
                            return;
                        }
                    }
                }
                // Unlike the confirmations above, the lowest-price rule is a hard stop when the
                // setting is on. A new retail price below itemMaster.lowestPrice is cleared and
                // the save aborts.
                if (SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice)
                {
                    if (!string.IsNullOrEmpty(salesPrice)
                    && (DataParse.GetDecimal(salesPrice) < itemMaster.lowestPrice))
                    {
                        DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                        this.txtSalesPrice.Text = "";
                        return;
                    }
                }

                #endregion

                #region 修改商品价格

                // Blank boxes are sent as JSON null rather than "", and the prices stay as the
                // typed strings. purchasePrice is the only price always sent as a number.
                JObject jobj = new JObject();
                jobj.Add(new JProperty("id", id.Trim()));
                jobj.Add(new JProperty("storeId", storeId.Trim()));
                jobj.Add(new JProperty("purchasePrice", purchasePrice));
                jobj.Add(new JProperty("retailPrice", salesPrice == "" ? null : salesPrice));
                jobj.Add(new JProperty("vipPrice1", custPrice1 == "" ? null : custPrice1));
                jobj.Add(new JProperty("vipPrice2", custPrice2 == "" ? null : custPrice2));
                jobj.Add(new JProperty("vipPrice3", custPrice3 == "" ? null : custPrice3));
                jobj.Add(new JProperty("vipPrice4", custPrice4 == "" ? null : custPrice4));
                jobj.Add(new JProperty("vipPrice5", custPrice5 == "" ? null : custPrice5));
                jobj.Add(new JProperty("wholePrice1", WholePrice1 == "" ? null : WholePrice1));
                jobj.Add(new JProperty("wholePrice2", WholePrice2 == "" ? null : WholePrice2));
                jobj.Add(new JProperty("wholePrice3", WholePrice3 == "" ? null : WholePrice3));
                jobj.Add(new JProperty("wholePrice4", WholePrice4 == "" ? null : WholePrice4));
                jobj.Add(new JProperty("wholePrice5", WholePrice5 == "" ? null : WholePrice5));
                jobj.Add(new JProperty("itemName", itemName));

                string strJson = jobj.ToString();

                // The single object is wrapped in brackets to make a one-element array. Example:
                // {"id":"a",...} becomes [{"id":"a",...}].
                strJson = '[' + strJson + ']';

                ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
                // The remote call runs inside FrmWaiting. ShowDialog blocks until that form
                // closes, so rm is only read after the lambda has had its chance to assign it.
                FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
                {
                    rm = CustomerBLL.GetInstance().PosModifyKSPrice(strJson);
                }, 30, "正在快速改价中,请稍后...",allowChange:true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);

                // A non-empty Message from the waiting form is treated as a failure, logged and
                // shown. The returned rm is then ignored.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    Log.SaveLogByBusiness(frmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                    this.DialogResult = DialogResult.No;
                    return;
                }
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("快速改价失败");
                    this.DialogResult = DialogResult.No;
                }
                else
                {
                    if (rm.IsSuccess)
                    {
                        // Only a server code of "0" counts as success. Any other code shows the
                        // server's msg and sets DialogResult.No.
                        if (rm.Data.code.Equals("0"))
                        {
                            //改价成功时，给门店单品毛利率修改记录
                            updatePrice(id.Trim(), salesPrice, custPrice1, custPrice2, custPrice3,
                                    custPrice4, custPrice5, WholePrice1, WholePrice2,
                                    WholePrice3, WholePrice4, WholePrice5, itemName, purchasePrice.ToString());

                            DrasaRiaMessageBox.ShowMsg("快速改价成功");
                            // Every cached item with the same Id gets the new values, so later
                            // lookups see the change without a reload. A blank box keeps the
                            // cached value, but the name and purchase price are always
                            // overwritten.
                            if (SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                            {
                                foreach (var item in SysConfig.GetInstance().G_LstItemCache)
                                {
                                    if (item.Id == id)
                                    {
                                        //当价格为空，保留商品库的
                                        if (!string.IsNullOrEmpty(salesPrice))
                                        {
                                            item.RetailPrice = DataParse.GetDecimal(salesPrice);
                                        }
                                        item.ItemName = itemName;
                                        item.PurchasePrice = purchasePrice;
                                        // Convert.ToDecimal throws on text it cannot parse. That
                                        // exception goes to the outer catch after the server has
                                        // already accepted the change.
                                        item.VipPrice1 = string.IsNullOrEmpty(custPrice1) ? item.VipPrice1 : Convert.ToDecimal(custPrice1);
                                        item.VipPrice2 = string.IsNullOrEmpty(custPrice2) ? item.VipPrice2 : Convert.ToDecimal(custPrice2);
                                        item.VipPrice3 = string.IsNullOrEmpty(custPrice3) ? item.VipPrice3 : Convert.ToDecimal(custPrice3);
                                        item.VipPrice4 = string.IsNullOrEmpty(custPrice4) ? item.VipPrice4 : Convert.ToDecimal(custPrice4);
                                        item.VipPrice5 = string.IsNullOrEmpty(custPrice5) ? item.VipPrice5 : Convert.ToDecimal(custPrice5);
                                        item.WholePrice1 = string.IsNullOrEmpty(WholePrice1) ? item.WholePrice1 : Convert.ToDecimal(WholePrice1);
                                        item.WholePrice2 = string.IsNullOrEmpty(WholePrice2) ? item.WholePrice2 : Convert.ToDecimal(WholePrice2);
                                        item.WholePrice3 = string.IsNullOrEmpty(WholePrice3) ? item.WholePrice3 : Convert.ToDecimal(WholePrice3);
                                        item.WholePrice4 = string.IsNullOrEmpty(WholePrice4) ? item.WholePrice4 : Convert.ToDecimal(WholePrice4);
                                        item.WholePrice5 = string.IsNullOrEmpty(WholePrice5) ? item.WholePrice5 : Convert.ToDecimal(WholePrice5);
                                    }
                                }
                            }

                            // The same merge rule is applied to itemMaster, which is the object
                            // the caller gets back through the property.
                            itemMaster.PurchasePrice = purchasePrice;
                            itemMaster.RetailPrice = string.IsNullOrEmpty(salesPrice) ? itemMaster.RetailPrice : Convert.ToDecimal(salesPrice);
                            itemMaster.VipPrice1 = string.IsNullOrEmpty(custPrice1) ? itemMaster.VipPrice1 : Convert.ToDecimal(custPrice1);
                            itemMaster.VipPrice2 = string.IsNullOrEmpty(custPrice2) ? itemMaster.VipPrice2 : Convert.ToDecimal(custPrice2);
                            itemMaster.VipPrice3 = string.IsNullOrEmpty(custPrice3) ? itemMaster.VipPrice3 : Convert.ToDecimal(custPrice3);
                            itemMaster.VipPrice4 = string.IsNullOrEmpty(custPrice4) ? itemMaster.VipPrice4 : Convert.ToDecimal(custPrice4);
                            itemMaster.VipPrice5 = string.IsNullOrEmpty(custPrice5) ? itemMaster.VipPrice5 : Convert.ToDecimal(custPrice5);
                            itemMaster.WholePrice1 = string.IsNullOrEmpty(WholePrice1) ? itemMaster.WholePrice1 : Convert.ToDecimal(WholePrice1);
                            itemMaster.WholePrice2 = string.IsNullOrEmpty(WholePrice2) ? itemMaster.WholePrice2 : Convert.ToDecimal(WholePrice2);
                            itemMaster.WholePrice3 = string.IsNullOrEmpty(WholePrice3) ? itemMaster.WholePrice3 : Convert.ToDecimal(WholePrice3);
                            itemMaster.WholePrice4 = string.IsNullOrEmpty(WholePrice4) ? itemMaster.WholePrice4 : Convert.ToDecimal(WholePrice4);
                            itemMaster.WholePrice5 = string.IsNullOrEmpty(WholePrice5) ? itemMaster.WholePrice5 : Convert.ToDecimal(WholePrice5);
                            // Setting lsChangePrice to "0" marks that a regular price change has
                            // been applied to this item.
                            itemMaster.lsChangePrice = "0";
                            itemMaster.ItemName = itemName;
                            // DownLoadBarCode runs after itemMaster holds the new prices and
                            // before the dialog result is set.
                            DownLoadBarCode();

                            // Setting DialogResult closes the form when it was opened with
                            // ShowDialog and reports OK to the caller.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                            this.DialogResult = DialogResult.No;
                        }
                    }
                    else
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. DialogResult is left as it was, so the
                // form stays open.
                Log.SaveLogByError(ex.Message);
            }
        }
        /// <summary>
        /// Closes without setting a DialogResult, so nothing is saved or reported. Esc uses this
        /// same handler.
        /// </summary>
        private void pitColose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 初始化窗体

        /// <summary>
        /// Styles the buttons once, at construction. The action buttons share one background image,
        /// loaded separately for each button, and are left unstyled if GetFilePath returns empty.
        /// The PLU buttons use an embedded resource, so they are always styled.
        /// </summary>
        public void InitFrom()
        {
            string picPath = string.Empty;

            // Image.FromFile opens the file each time it is called, so each of the five buttons
            // below gets its own Image object.
            picPath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(picPath))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(picPath);

                this.btnOkContinue.ForeColor = Color.White;
                this.btnOkContinue.FlatAppearance.BorderSize = 0;
                this.btnOkContinue.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOkContinue.BackgroundImage = Image.FromFile(picPath);

                this.BtnLsChangePrice.ForeColor = Color.White;
                this.BtnLsChangePrice.FlatAppearance.BorderSize = 0;
                this.BtnLsChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnLsChangePrice.BackgroundImage = Image.FromFile(picPath);

                this.BtnLsUpPrice.ForeColor = Color.White;
                this.BtnLsUpPrice.FlatAppearance.BorderSize = 0;
                this.BtnLsUpPrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnLsUpPrice.BackgroundImage = Image.FromFile(picPath);

                this.btnOpenUpItemDownBarCode.ForeColor = Color.White;
                this.btnOpenUpItemDownBarCode.FlatAppearance.BorderSize = 0;
                this.btnOpenUpItemDownBarCode.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOpenUpItemDownBarCode.BackgroundImage = Image.FromFile(picPath);
            }

            //关闭
            picPath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(picPath))
            {
                this.btnClose.FlatAppearance.BorderSize = 0;
                this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnClose.BackgroundImage = Image.FromFile(picPath);
            }


            // Taken from Properties.Resources, so no file path check is needed for the PLU
            // buttons.
            var imageBlue = Properties.Resources.main_button_blue;

            this.btnVegetablesPLU.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnVegetablesPLU.FlatAppearance.BorderSize = 0;
            this.btnVegetablesPLU.BackgroundImage = imageBlue;
            this.btnVegetablesPLU.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            // Transparent hover and press colours keep the background image visible while the
            // mouse is over or pressing the button.
            this.btnVegetablesPLU.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnVegetablesPLU.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnFruitsPLU.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnFruitsPLU.FlatAppearance.BorderSize = 0;
            this.btnFruitsPLU.BackgroundImage = imageBlue;
            this.btnFruitsPLU.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            this.btnFruitsPLU.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnFruitsPLU.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // The title bar colour comes from the base form's GetColor.
            this.pnlTitle.BackColor = GetColor();
        }

        #endregion

        /// <summary>
        /// Maps shortcut keys to the on-screen buttons. Button.PerformClick raises Click only when
        /// the button is visible and enabled, so F1 to F3 follow the hiding and disabling done in
        /// the constructor.
        /// </summary>
        private void FrmGoodItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            { this.pitColose_Click(null, null); }
            if (e.KeyCode == Keys.F1)
            {
                this.btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnOkContinue.PerformClick();
            }
            if (e.KeyCode == Keys.F3)
            {
                this.BtnLsChangePrice.PerformClick();
            }
            if (e.KeyCode == Keys.F4)
            {
                // F4 also needs the temporary up-price setting, which is the same switch that
                // decides whether BtnLsUpPrice is shown at all.
                if (SysConfig.GetInstance().OpenTemporaryUpPrice)
                {
                    this.BtnLsUpPrice.PerformClick();
                }
            }
            if (e.KeyCode == Keys.F5)
            {
                // F5 checks visibility explicitly, matching the INI and fresh-goods rule that the
                // constructor applied.
                if (this.btnOpenUpItemDownBarCode.Visible)
                {
                    this.btnOpenUpItemDownBarCode.PerformClick();
                }
            }
        }
    }
}
