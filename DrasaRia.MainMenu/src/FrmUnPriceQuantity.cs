/*
 * A borderless dialog that takes a price and a quantity for one sales line, shows their product as
 * the amount, and can write a changed price back to the item record. The constructor fills the
 * boxes with the TextChanged handlers detached. Load then sets the mode and focus from the item's
 * UnPrice/UnQuantity flags, and Shown applies the staff member's "Price" authority afterwards, so
 * Shown has the last word on whether the price box is editable. Edits recompute the amount through
 * matching TextChanged handlers, and the shared UserFocus flag tells the keypad which box to
 * refocus. btnOK_Click validates, updates the sales detail, may save the price locally or through
 * SaveItemByCloud when handSyncFlag is on, then sets DialogResult.OK with SalesQty holding the
 * weight.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.Linq;


namespace DrasaRia.MainMenu
{
    ///<summary>
    /// 不定价不定量输入价格
    /// </summary>
    public partial class FrmUnPriceQuantity : BaseForm
    {
        /// <summary>
        /// Whether a confirmed price change is also saved to the item record; the constructor,
        /// PicSyncPriceClick and ChangeSyncPricePic flip it, and btnOK_Click reads it.
        /// </summary>
        bool handSyncFlag = false;
        /// <summary>
        /// The price passed into the constructor; btnOK_Click treats any entered price that differs
        /// from it as a price change.
        /// </summary>
        public decimal RetailPrice { get; set; }
        /// <summary>
        /// Kept equal to the last parsed weight by both TextChanged handlers, and set to the
        /// validated weight just before DialogResult.OK.
        /// </summary>
        public decimal SalesQty { get; set; }
        public int QtyNumber { get; set; }
        /// <summary>
        /// 销售单主表
        /// </summary>
        public SalesDetailMaster _salesDetailMaster { get; set; }

        /// <summary>
        /// 商品表
        /// </summary>
        public ItemMaster _masterObj { get; set; }
        /// <summary>
        /// True when the price box should get keypad input and false for the weight box; set by
        /// GetItemStatus and by each box's Enter handler.
        /// </summary>
        private bool UserFocus = true;
        /// <summary>
        /// The event handlers are not wired until InitializeComponent has created the controls, so
        /// it must run first.
        /// </summary>
        public FrmUnPriceQuantity(decimal salesPrice, string strItemDetail, SalesDetailMaster salesDetail, ItemMaster obj)
        {
            InitializeComponent();
            _salesDetailMaster = salesDetail;
            _masterObj = obj; QtyNumber = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
            string[] arrDetail = strItemDetail.Split('销');
            TextBoxTool.SetWatermark(txtAmt, "请输入金额");
            TextBoxTool.SetWatermark(txtPrice, "请输入价格");
            RetailPrice = salesPrice;

            string itemName = salesDetail.ItemName;

            // Names longer than 12 characters are cut to their first 10: a 15-character name shows
            // 10 characters, while an 11- or 12-character name shows in full.
            if (itemName.Length > 12)
            {
                itemName = itemName.Substring(0, 10);
            }
            lblItem.Text = "商品:" + itemName + "/" + salesDetail.UnitName;
            // Both handlers are detached while the initial text is set, so neither recomputes or
            // resets the other box during setup. txtWeight_TextChanged was attached by the
            // designer and is re-attached once here; txtPrice_TextChanged is attached only by this
            // constructor.
            txtPrice.TextChanged -= txtPrice_TextChanged;
            txtWeight.TextChanged -= txtWeight_TextChanged;
            // "N2" gives two decimals, e.g. 12.5 becomes "12.50". The handlers' decimal.TryParse
            // still accepts the group separators this format adds for values of 1000 and above.
            txtPrice.Text = salesPrice.ToString("N2");
            txtWeight.Text = "1";
            txtPrice.TextChanged += txtPrice_TextChanged;
            txtWeight.TextChanged += txtWeight_TextChanged;
            string imgPath = string.Empty;
            imgPath = Utils.GetFilePath("icon/SalesPic/takeweight.png");
            // The background image is set only when Utils.GetFilePath returns a non-empty path.
            if (!string.IsNullOrEmpty(imgPath))
            {
                panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                panel1.BackgroundImage = Image.FromFile(imgPath);
            }

            this.Load += FrmUnPriceQuantity_Load;
            this.Shown += FrmUnPriceQuantityShown;

            // handSyncFlag starts false, so this flip turns syncing on from the start whenever the
            // configuration has IsSyncPrice set.
            if (SysConfig.GetInstance().SysINIData.IsSyncPrice)
            {
                handSyncFlag = !handSyncFlag;
                picSyncPrice.BackgroundImageLayout = ImageLayout.Stretch;
                picSyncPrice.BackgroundImage = handSyncFlag ? ResourceMain.Sync : ResourceMain.UnSync;
            }
        }

        /// <summary>
        /// Shown runs after Load, so the authority check here overrides the txtPrice.Enabled value
        /// set by GetItemStatus. Without "Price" authority the price is locked even for a 不定价 item;
        /// with it the price is editable even for a 不定量 item.
        /// </summary>
        void FrmUnPriceQuantityShown(object sender, EventArgs e)
        {
            txtWeight.Font = new Font("Impact", 30);
            // The sync toggle and its label stay hidden for every PriceQtyType except BDJBDL and
            // BDJPLQ. These are the same two types for which btnOK_Click writes a changed price.
            if (_masterObj.PriceQtyType==UnPriceQtyType.BDJBDL || _masterObj.PriceQtyType ==UnPriceQtyType.BDJPLQ) 
            {
                picSyncPrice.Visible = true;
                lblSyncPirce.Visible = true;
            }
            List<DictionaryEntry> lstAdminCode = CommonSales.GetAuthority(StaffCode, "Price");
            if (lstAdminCode==null || lstAdminCode.Count<=0)
            {
                lblTip.Visible = true;
                txtPrice.Enabled = false;
                btnShouQuanPrice.Visible = true;
            }
            else
            {
                txtPrice.Enabled = true;
                btnShouQuanPrice.Visible = false;
            }
        }

        /// <summary>
        /// Skin 2 and skin 3 each get their own title colour, and any other skin value gets the
        /// third colour.
        /// </summary>
        void FrmUnPriceQuantity_Load(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
                panelTitle.BackColor = ColorTranslator.FromHtml("#99562b");
            else
                panelTitle.BackColor = SysConfig.GetInstance().Skin == 3 ? ColorTranslator.FromHtml("#00a3f5") : ColorTranslator.FromHtml("#569857");
            // Detaching itself keeps this setup from running a second time if Load is raised
            // again.
            this.Load -= FrmUnPriceQuantity_Load;
            ucNumKey1.KeyBoard += UcNumKeyBoard;
            // GetItemStatus sets UserFocus and focus before Calculate fills the amount from the
            // initial price and weight "1".
            GetItemStatus();
            Calculate();
        }

        private void GetItemStatus()
        {
            // UnPrice and UnQuantity are compared as the strings "1" and "0". When both are "0",
            // none of the three branches runs, so the designer's title text and UserFocus = true
            // remain.
            if (_masterObj.UnPrice.Equals("1") && _masterObj.UnQuantity.Equals("0"))
            {
                lblTitle.Text = "不定价商品";
                lblUnType.Text = "不定价商品";
                txtPrice.Enabled = true;

                UserFocus = true;
                txtPrice.Focus();
                return;
            }
            if (_masterObj.UnPrice.Equals("0") && _masterObj.UnQuantity.Equals("1"))
            {
                lblTitle.Text = "不定量商品";
                lblUnType.Text = "不定量商品";
                txtPrice.Enabled = false;
                UserFocus = false;
                txtWeight.Focus();
                txtWeight.Select();
                return;
            }
            if (_masterObj.UnPrice.Equals("1") && _masterObj.UnQuantity.Equals("1"))
            {
                lblTitle.Text = "不定价|不定量商品";
                lblUnType.Text = "不定价|不定量商品";
                txtPrice.Enabled = true;
                UserFocus = true;
                txtPrice.Focus();
            }
        }

        /// <summary>
        /// Each keypad event moves focus back to the box picked by UserFocus, since pressing the
        /// keypad may have taken focus from it.
        /// </summary>
        private void UcNumKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (UserFocus)
            {
                txtPrice.Focus();
            }
            else
            {
                txtWeight.Focus();
            }
        }
        
        /// <summary>
        /// 根据价格和数量计算金额
        /// </summary>
        
        private void Calculate()
        {

            // Either box empty takes the else branch. If either text fails to parse, nothing
            // changes at all.
            string price = txtPrice.Text.Trim();
            string weight = txtWeight.Text.Trim();
            if (!string.IsNullOrEmpty(price) && !string.IsNullOrEmpty(weight))
            {
                decimal price1 = 0.000M;
                decimal weight1 = 0.000M;
                if (decimal.TryParse(price, out price1) && decimal.TryParse(weight, out weight1))
                {
                    // The amount is rounded to two places with halves away from zero. Under
                    // SRoundType.SSWZ it is replaced by Math.Floor instead. For price 3.35 and
                    // weight 1.5 the product is 5.025, which gives 5.03 normally and 5.02 under
                    // SSWZ.
                    txtAmt.Text = Math.Round(weight1 * price1, 2, MidpointRounding.AwayFromZero).ToString();
                    if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.SSWZ)
                    {
                        txtAmt.Text = ((Math.Floor(weight1 * price1 * 100)) / 100).ToString();
                    }
                }
            }
            else
            {
                // Setting txtWeight.Text here raises txtWeight_TextChanged. With the price empty
                // that handler leaves the amount alone, so the amount stays at 0.00.
                txtWeight.Text = "0.000";
                txtAmt.Text = "0.00";
            }
        }
        /// <summary>
        /// 
        /// 确定点击
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string str_price = txtPrice.Text.Trim();
            string str_amt = txtAmt.Text.Trim();
            string str_weight = txtWeight.Text.Trim();
            if (string.IsNullOrEmpty(str_price))
            {
                DrasaRiaMessageBox.ShowMsg("商品价格不允许为空.");
                txtPrice.Focus();
                return;
            }
            if (string.IsNullOrEmpty(str_amt))
            {
                DrasaRiaMessageBox.ShowMsg("商品金额不允许为空.");
                txtAmt.Focus();
                return;
            }
            if (string.IsNullOrEmpty(str_weight))
            {
                DrasaRiaMessageBox.ShowMsg("商品重量不允许为空.");
                txtWeight.Focus();
                return;
            }
            // decimal.TryParse sets price to 0 when parsing fails, so the inner zero check reports
            // both a non-numeric price and a price of 0.
            decimal price = 0.00M;
            if (!decimal.TryParse(str_price, out price) || price == 0)
            {
                if (price == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品价格不允许为0.");
                    txtPrice.Focus();
                    return;
                }
            }
            decimal weight = 0.00M;
            if (decimal.TryParse(str_weight, out weight))
            {
                if (weight <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品重量不允许小于等于0.");
                    txtWeight.Focus();
                    return;
                }
                // The cap is on the unrounded product. Weight 500 at price 2000.01 gives 1,000,005
                // and is refused, while a product of exactly 1,000,000 passes.
                if (weight * price > 1000000)
                {
                    DrasaRiaMessageBox.ShowMsg("商品金额不允许超过100万.");
                    return;
                }
            }

            // The lowest-price rule and the write-back apply only when the entered price differs
            // from the price the dialog opened with.
            if (RetailPrice != price)
            {
                bool isLowestPirce = SysConfig.GetInstance().G_BaseParamConfig.IsLowestPrice;
                if (_masterObj != null && RetailPrice != price && isLowestPirce && price < _masterObj.lowestPrice)
                {
                    DrasaRiaMessageBox.ShowMsg("不允许低于最低销价,\r\n请前往云后台更改参数设置'最低售价限制'");
                    return;
                }
                //更新价格
                if (_masterObj.PriceQtyType == UnPriceQtyType.BDJBDL || _masterObj.PriceQtyType == UnPriceQtyType.BDJPLQ)
                {
                    string itemNameCode = string.Format("用户{0}修改商品{1}价格，原零售价：{2}->修改为：{3}", this.StaffCode, _masterObj.ItemName, _masterObj.RetailPrice, price);
                    _salesDetailMaster.OrgSalesPrice = _salesDetailMaster.ShopSalesPrice = _salesDetailMaster.SellingPrice = _salesDetailMaster.RetailPrice = _salesDetailMaster.SalesPrice = price;
                   
                    Log.SaveLogByBusiness(itemNameCode);
                    // With IsUseUnPrice on, every VIP and wholesale price on the line is set to
                    // the new retail price as well.
                    if (SysConfig.GetInstance().SysINIData.IsUseUnPrice == true)
                    {
                        string vipLog = string.Format("会员结账时,按零售价{0}销售", price);
                        Log.SaveLogByBusiness(vipLog);
                        _salesDetailMaster.VIPPrice2 = _salesDetailMaster.VIPPrice3 = _salesDetailMaster.VIPPrice4 = _salesDetailMaster.VIPPrice5 = _salesDetailMaster.VIPPrice = _salesDetailMaster.RetailPrice;
                        _salesDetailMaster.WholePrice1 = _salesDetailMaster.WholePrice2 = _salesDetailMaster.WholePrice3 = _salesDetailMaster.WholePrice4 = _salesDetailMaster.WholePrice5 = _salesDetailMaster.RetailPrice;
                    }
                    // resultMsg starts as "失败". Both save paths change it to "成功" only on success,
                    // and only that value sets ItemChange.
                    if (handSyncFlag)
                    {
                        string resultMsg = "失败";
                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                        {
                            ///如果是普通版的话保存修改后的商品价格数据
                            int rtnResult = ItemBLL.getInstance().UpItemUnPrice(_masterObj.ItemCode, price);
                            // Any result of 0 or more from UpItemUnPrice counts as a successful
                            // local save.
                            if (rtnResult >= 0)
                            {
                                resultMsg = "成功";
                                Log.SaveLogByBusiness(itemNameCode + "单机版更新本地商品价格!");
                            }
                        }
                        else
                        {
                            SaveItemByCloud(price, ref resultMsg);
                        }

                        if (resultMsg.Equals("成功"))
                        {
                            SysConfig.GetInstance().ItemChange = true;
                        }

                    }
                }
            }
            // SalesQty is assigned just before DialogResult.OK so it holds the confirmed weight
            // when the dialog closes.
            SalesQty = weight;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 根据txtWeight的text改变数量和金额
        /// </summary>
        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            // The handler detaches itself while it runs and reattaches at the end. An empty weight
            // zeroes the amount but leaves SalesQty unchanged. A weight or price that fails to
            // parse leaves both the amount and SalesQty unchanged.
            txtWeight.TextChanged -= this.txtWeight_TextChanged;
            string strTxtWeight = txtWeight.Text.Trim();
            if (!string.IsNullOrEmpty(strTxtWeight))
            {
                decimal weight;
                if (decimal.TryParse(strTxtWeight, out weight))
                {
                    string strPrice = txtPrice.Text.Trim();
                    if (!string.IsNullOrEmpty(strPrice))
                    {
                        decimal price = 0.000M;
                        if (decimal.TryParse(strPrice, out price))
                        {
                            // The rounding matches Calculate: away from zero to two places, or
                            // Math.Floor when the round type is SSWZ.
                            txtAmt.Text = Math.Round(weight * price, 2, MidpointRounding.AwayFromZero).ToString();
                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.SSWZ)
                            {
                                txtAmt.Text = ((Math.Floor(weight * price * 100)) / 100).ToString();
                            }
                            SalesQty = weight;
                        }
                    }
                }
            }
            else
            {
                txtAmt.Text = "0.00";
            }
            txtWeight.TextChanged += this.txtWeight_TextChanged;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtWeight_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when the weight parses as a decimal. Otherwise the key does
            // nothing.
            if (e.KeyCode == Keys.Return)
            {
                string str_weight = txtWeight.Text.Trim();
                if (!string.IsNullOrEmpty(str_weight))
                {
                    decimal weight;
                    if (decimal.TryParse(str_weight, out weight))
                    {
                        btnOK.PerformClick();
                    }
                }
            }
        }

        /// <summary>
        /// The checks run against the trimmed current text, not the caret position. Key code 8 is
        /// backspace, which the length and decimal limits always let through.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str_weight = txtWeight.Text.Trim();
            if (string.IsNullOrEmpty(str_weight) && e.KeyChar == '.')//商品重量整数位不插入'.'
            {
                e.Handled = true;
                return;
            }
            //有效小数点只能存在一个
            if (!string.IsNullOrEmpty(str_weight) && e.KeyChar == '.' && str_weight.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //输入的内容长度限制在8位以内.(包含小数点)
            if (!string.IsNullOrEmpty(str_weight) && str_weight.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            // Decimals are counted in the text as it is before the keystroke. "1.23" accepts a
            // fourth character, giving 3 decimals, but "1.234" refuses the next one, so the weight
            // takes at most 3 decimals when no text is selected.
            if (str_weight.Contains(".") && e.KeyChar != 8)
            {
                if (string.IsNullOrEmpty(txtWeight.SelectedText))
                {
                    string del_str = str_weight.Substring(str_weight.LastIndexOf('.') + 1);
                    if (del_str != null && del_str.Length > 2)//最多3位小数
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')//输入的不是数字
            {
                if (e.KeyChar != 8 && e.KeyChar != '.') { e.Handled = true; }
            }
        }

        /// <summary>
        /// Releases mouse capture and sends message 161 with argument 2 to the form's own handle.
        /// panel2_MouseDown does the same thing, and the designer wires it to panelTitle.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 161, 2, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 161, 2, 0);
        }
        

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            string str_price = txtPrice.Text.Trim();
            if (string.IsNullOrEmpty(str_price) && e.KeyChar == '.')//商品价格整数位不插入'.'
            {
                e.Handled = true;
                return;
            }
            //有效小数点只能存在一个
            if (!string.IsNullOrEmpty(str_price) && e.KeyChar == '.' && str_price.Contains("."))
            {
                e.Handled = true;
                return;
            }
            //输入的内容长度限制在8位以内.(包含小数点)
            if (!string.IsNullOrEmpty(str_price) && str_price.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            if (str_price.Contains(".") && e.KeyChar != 8)
            {
                if (string.IsNullOrEmpty(txtPrice.SelectedText))
                {
                    // Unlike the weight check, this one counts decimals after adding the pending
                    // character. "1.2" plus '3' gives 2 decimals and is accepted, while "1.23"
                    // plus '4' gives 3 and is refused, so the price takes at most 2 decimals.
                    string del_str = (str_price + e.KeyChar).Substring((str_price + e.KeyChar).LastIndexOf('.') + 1);
                    if (del_str != null && del_str.Length > 2)//2位小数
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')//输入的不是数字
            {
                if (e.KeyChar != 8 && e.KeyChar != '.') { e.Handled = true; }
            }
        }

        /// <summary>
        /// The weight handler is detached because the empty-price branch sets txtWeight.Text to
        /// "0.000". Without this, that assignment would also run txtWeight_TextChanged.
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            txtWeight.TextChanged -= this.txtWeight_TextChanged;
            string str_price = txtPrice.Text.Trim();
            if (!string.IsNullOrEmpty(str_price))
            {
                decimal price = 0.000M;
                if (decimal.TryParse(str_price, out price))
                {
                    string str_weight = txtWeight.Text.Trim();
                    if (!string.IsNullOrEmpty(str_weight))
                    {
                        decimal weight = 0.000M;
                        if (decimal.TryParse(str_weight, out weight))
                        {
                            txtAmt.Text = Math.Round(weight * price, 2, MidpointRounding.AwayFromZero).ToString();
                            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType == SRoundType.SSWZ)
                            {
                                txtAmt.Text = ((Math.Floor(weight * price * 100)) / 100).ToString();
                            }
                            SalesQty = weight;
                        }
                    }
                }
            }
            else
            {
                // Clearing the price resets the weight to 0.000 and the amount to 0.00.
                txtWeight.Text = "0.000";
                txtAmt.Text = "0.00";
            }
            txtWeight.TextChanged += this.txtWeight_TextChanged;
        }

        private void txtPrice_Enter(object sender, EventArgs e)
        {
            UserFocus = true;
        }

        private void txtWeight_Enter(object sender, EventArgs e)
        {
            UserFocus = false;
        }

        /// <summary>
        /// Enter in the price box moves focus to the weight box, where Enter confirms the dialog.
        /// </summary>
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtWeight.Focus();
            }
        }

        /// <summary>/// 保存价格修改到服务器/// </summary>
        private void SaveItemByCloud(decimal retailPrice, ref string strMes)
        {
            // Nothing happens without a store system code. If the network check fails, strMes is
            // left unchanged, so the caller keeps its failure value.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                #region 判断网络环境
                //网络环境是否正常判断
                if (!GetNetStateIsOk())
                {
                    string msg = "网络环境不可用，修改商品价格资料将不能上传至云端！";
                    DrasaRiaMessageBox.ShowMsg(msg);
                    Log.SaveLogByBusiness(msg);
                    return;
                }
                #endregion

                #region 组织json格式数据
                // The payload is a single-row table with the item's Id and the new price. It goes
                // into TransData.updateData and is serialized to JSON.
                var data = new DataTable();
                var column = new DataColumn {DataType = typeof(string), ColumnName = "itemId"};
                data.Columns.Add(column);
                column = new DataColumn {DataType = typeof(decimal), ColumnName = "retailPrice"};
                data.Columns.Add(column);
                var dr = data.NewRow();
                dr["itemId"] = _masterObj.Id; dr["retailPrice"] = retailPrice;
                data.Rows.Add(dr);
                data.AcceptChanges();

                TransData dataV = new TransData();
                dataV.updateData = data;
                JsonFile<TransData> jf = new JsonFile<TransData>();
                string strData = jf.GetJsonString(dataV);
                #endregion
                //JSON转换后进行的http发送
                if (!string.IsNullOrEmpty(strData)) 
                {
                    #region
                    ResultModel<ReturnUpdateItemsInfo> resultModel = null;
                    // The request runs inside the FrmWaiting delegate. ShowDialog returns after
                    // the delegate finishes, and then resultModel is read.
                    FrmWaiting frm = new FrmWaiting(delegate(object sender, EventArgs eventArgs)
                    {
                        //请求url,并获取返回信息码
                        resultModel = HttpPostBLL.UpdateItemsInfo(strData);
                    }, 33, "正在更新商品价格,请稍后......");
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    string logText = string.Format("当前用户{0},同步商品价格至云端,商品{1}原始零售价:{2}-->修改后价格{3}", StaffCode, _masterObj.ItemCode + "(" + _masterObj.ItemName + ")", _masterObj.RetailPrice, retailPrice);
                    string strMsg = "";
                    // A non-empty frm.Message is logged and shown as the error, and the method
                    // returns without reading resultModel.
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        Log.SaveLogByBusiness(logText + " 失败，原因是：" + frm.Message);
                        DrasaRiaMessageBox.ShowMsg(frm.Message);
                        return;
                    }
                    // When IsSuccess is false, the server's ErrorMessage is shown if there is one,
                    // otherwise a generic text. The log entry is written only when ErrorMessage is
                    // present.
                    if (resultModel.IsSuccess == false)
                    {
                        strMsg = "更新商品价格失败";
                        if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
                        {
                            strMsg = resultModel.ErrorMessage;
                            Log.SaveLogByBusiness(logText + " 失败，原因是：" + strMsg);
                        }
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                        return;
                    }
                    else
                    {
                        strMsg = resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.msg) ? resultModel.Data.msg : "";
                    }
                    #endregion

                    #region 赋值
                    if (resultModel.Data != null)
                    {
                        // Only Data.code "0" counts as success. That path updates the local item
                        // price and sets strMes to "成功" for btnOK_Click.
                        if (resultModel.Data.code.Equals("0"))
                        {
                            //更新本地商品资料
                            ItemBLL.getInstance().UpItemUnPrice(_masterObj.ItemCode, retailPrice);
                            strMes = "成功";
                            DrasaRiaMessageBox.ShowMsg("更新商品价格成功");
                            Log.SaveLogByBusiness(logText+" 成功 ");
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                            Log.SaveLogByBusiness(logText+" 失败 "+ strMsg);
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("更新商品价格失败");
                        Log.SaveLogByBusiness(logText + " 失败 " + strMsg);
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 同步商品价格图片点击
        /// </summary>
        private void PicSyncPriceClick(object sender, EventArgs e)
        {
            // When IsSyncPrice is off, only staff code "1001" may flip the toggle (the comparison
            // ignores case). Every other user gets a message instead.
            if (SysConfig.GetInstance().SysINIData.IsSyncPrice)
            {
                ChangeSyncPricePic();
            }
            else
            {
                if (String.Compare(this.StaffCode, "1001", true) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("无同步商品价格权限,请让管理员到参数设置中开启!");
                    return;
                }

                ChangeSyncPricePic();
            }
        }

        private void ChangeSyncPricePic()
        {
            // The new state is written both to the INI file's POS section and to
            // SysINIData.SyncPrice as "1" or "0". The notice appears only when syncing is turned
            // on, while every flip is logged.
            handSyncFlag = !handSyncFlag;
            picSyncPrice.BackgroundImageLayout = ImageLayout.Stretch;
            picSyncPrice.BackgroundImage = handSyncFlag ? ResourceMain.Sync : ResourceMain.UnSync;

            if (handSyncFlag)
            {
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.SyncPrice, "1");
                SysConfig.GetInstance().SysINIData.SyncPrice = "1";
            }
            else
            {
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.SyncPrice, "0");
                SysConfig.GetInstance().SysINIData.SyncPrice = "0";
            }
            if (handSyncFlag)
            {
                DrasaRiaMessageBox.ShowMsg("您开启了同步商品价格，将会同步更新商品资料！");
            }
            Log.SaveLogByBusiness(string.Format("当前用户{0},{1}同步商品价格开关", StaffCode, handSyncFlag ? "打开" : "关闭"));
        }

        private void btnShouQuanPrice_Click(object sender, EventArgs e)
        {
            // A non-empty authority list unlocks the price box and hides the tip. An empty or null
            // list keeps the box disabled, and the button stays visible so the check can be tried
            // again.
            List<DictionaryEntry> lstAdminCode = CommonSales.GetAuthority(StaffCode, "Price", false);
            if (lstAdminCode == null || lstAdminCode.Count <= 0)
            {
                txtPrice.Enabled = false;
            }
            else
            {
                lblTip.Visible = false;
                txtPrice.Enabled = true;
            }
        }
    }
}
