/*
 * Lets the user edit the unit price, quantity and label count for an item, then either returns
 * them to the caller or prints a weight label. The constructor fills the boxes from the item and
 * locks the price box for staff without price-change rights; the authority button can unlock it
 * later. NumkeyType records which box the on-screen keypad targets; the load handler, keypad
 * handler and box clicks all read or set it. OK parses and checks the three boxes, stores them in
 * the Return properties and ends the dialog with OK. Print works out net weight and rounded price,
 * writes them into ItemObj and prints on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 智能秤商品部分重量时显示窗体
    /// </summary>
    public partial class FrmWeightSetCount : BaseForm
    {
        /// <summary>
        /// 智能秤重量显示小数点保留数量
        /// </summary>
        public int weightNumber;

        /// <summary>
        /// 是否已经检测过打印状态
        /// </summary>
        public bool IsOpenPrint;

        /// <summary>
        /// 返回零售价
        /// </summary>
        public decimal ReturnRetailPrice { get; set; }

        /// <summary>
        /// 返回数量
        /// </summary>
        public decimal ReturnQty { get; set; }

        /// <summary>
        /// 返回打印数量
        /// </summary>
        public int PrintNum { get; set; }

        /// <summary>
        /// 商品实体
        /// </summary>
        public ItemManage.Entity.ItemMaster ItemObj { get; set; }

        //初始化硬件设置
        private HardwareSettingMaster _hardConfig = SysConfig.GetInstance().G_hardwareConfig;

        /// <summary>
        /// Wraps _hardConfig; btnPrint_Click reads its LinkElecIsRGW flag to decide whether to
        /// subtract the tare.
        /// </summary>
        private HardwareSettingMaster HardConfig
        {
            get { return _hardConfig; }
            set { this._hardConfig = value; }
        }

        /// <summary>
        /// 数字输入类型 0零售价 1数量 2打印数量
        /// </summary>
        public int NumkeyType = 1;

        /// <summary>
        /// The item's retail price fills the price box and the quantity starts at 1; the print
        /// count keeps the designer default of "1".
        /// </summary>
        public FrmWeightSetCount(ItemManage.Entity.ItemMaster item, OtherType otherType)
        {
            InitializeComponent();
            //改变标题颜色
            this.ItemObj = item;
            // Only the AiCode type takes the title color from the skin setting: "blue" and "green"
            // get their own colors, and any other value, including empty, falls back to dark grey.
            if (otherType == OtherType.AiCode)
            {
                string pifuNo = SysConfig.GetInstance().SysINIData.AiPiFuValue;
                if (pifuNo == "blue")
                {
                    pnlTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                }
                else if (pifuNo == "green")
                {
                    pnlTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                }
                else
                {
                    pnlTitle.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                }
            }
            else
            {
                this.pnlTitle.BackColor = this.GetColor();
            }
            this.txtXianjia.Text = item.RetailPrice.ToString();
            this.txtQty.Text = "1";

            //是否可以改价
            if (!SysConfig.GetInstance().G_LoginStaff.SingleChangePrice)
            {
                txtXianjia.Enabled = false;
                btnPriceAuthority.Visible = true;
                lblPriceAuthority.Visible = true;
            }
            else
            {
                btnPriceAuthority.Visible = false;
                lblPriceAuthority.Visible = false;
            }
        }

        #region 事件
        /// <summary>
        /// Button images are loaded from disk only when the path lookup returns a non-empty string;
        /// otherwise the designer images stay.
        /// </summary>
        private void FrmWeightSetCount_Load(object sender, EventArgs e)
        {
            //按钮样式
            String imgPath = Common.Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!String.IsNullOrEmpty(imgPath))
            {
                this.btnCancel.ForeColor = System.Drawing.Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
                this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            }

            imgPath = Common.Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!String.IsNullOrEmpty(imgPath))
            {
                this.btnOK.ForeColor = System.Drawing.Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
                this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;

                this.btnPriceAuthority.ForeColor = Color.White;
                this.btnPriceAuthority.FlatAppearance.BorderSize = 0;
                this.btnPriceAuthority.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPriceAuthority.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
                this.btnPriceAuthority.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnPriceAuthority.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }

            // Hooking the keypad here means every key it raises goes to board_Click, which puts
            // focus back on the active box.
            this.ucNumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);

            // Selecting all the text lets the first typed digit replace the current value instead
            // of being appended.
            if (this.NumkeyType == 0)
            {
                this.txtXianjia.Focus();
                this.txtXianjia.SelectAll();
                this.ActiveControl = this.txtXianjia;
            }
            else if (this.NumkeyType == 1)
            {
                this.txtQty.Focus();
                this.txtQty.SelectAll();
                this.ActiveControl = this.txtQty;
            }
            else
            {
                this.txtPrintNum.Focus();
                this.txtPrintNum.SelectAll();
                this.ActiveControl = this.txtPrintNum;
            }
        }

        /// <summary>
        /// Keypad keys take focus away from the text box, so this puts focus back on the box chosen
        /// by NumkeyType; 0 is price, 1 quantity, any other value print count.
        /// </summary>
        private void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (this.NumkeyType == 0)
            {
                this.txtXianjia.Focus();
            }
            else if (this.NumkeyType == 1)
            {
                this.txtQty.Focus();
            }
            else
            {
                this.txtPrintNum.Focus();
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            // Closes without saving anything; the caller sees DialogResult.No and the Return
            // properties stay unset.
            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        /// <summary>
        /// Price is parsed to 3 decimals and quantity to the configured QtyNumber places. Zero
        /// price or quantity passes, but a print count of 0 or below, including text that parses to
        /// 0, is rejected. On any rejection the method returns without setting DialogResult, so the
        /// dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ReturnRetailPrice = DataParse.GetDecimal(this.txtXianjia.Text.Trim(), 3);
            ReturnQty = DataParse.GetDecimal(this.txtQty.Text.Trim(), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            PrintNum = DataParse.GetInt(this.txtPrintNum.Text.Trim());
            if (ReturnRetailPrice < 0)
            {
                DrasaRiaMessageBox.ShowMsg("单价不能为负数!");
                return;
            }

            if (ReturnQty < 0)
            {
                DrasaRiaMessageBox.ShowMsg("数量不能为负数!");
                return;
            }

            if (PrintNum <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印数量不能为负数以及包含其他特殊符号，请输入正确的数字!");
                return;
            }

            // Setting DialogResult on a modal form closes it, handing the Return properties to the
            // caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Opens the separate number-entry dialog with 2 decimal places and copies its result back
        /// only if OK was pressed and the text is not blank.
        /// </summary>
        private void btnKeyboardPrice_Click(object sender, EventArgs e)
        {
            string temp = this.txtXianjia.Text.Trim();
            TControl.FrmNumber frmNumKeybord = new TControl.FrmNumber("请输入零售价", temp, 2);
            frmNumKeybord.StartPosition = FormStartPosition.CenterScreen;
            frmNumKeybord.ShowDialog(this);
            if (frmNumKeybord.DialogResult == DialogResult.OK)
            {
                string retVal = frmNumKeybord.ReturnQty.ToString();
                if (!string.IsNullOrWhiteSpace(retVal))
                {
                    this.txtXianjia.Text = retVal;
                    this.txtXianjia.SelectAll();
                }
            }
        }

        /// <summary>
        /// Works like the price keypad but uses the configured QtyNumber as the number of decimal
        /// places.
        /// </summary>
        private void btnKeyboardQty_Click(object sender, EventArgs e)
        {
            string temp = this.txtQty.Text.Trim();
            TControl.FrmNumber frmNumKeybord = new TControl.FrmNumber("请输入数量", temp, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            frmNumKeybord.StartPosition = FormStartPosition.CenterScreen;
            frmNumKeybord.ShowDialog(this);
            if (frmNumKeybord.DialogResult == DialogResult.OK)
            {
                string retVal = frmNumKeybord.ReturnQty.ToString();
                if (!string.IsNullOrWhiteSpace(retVal))
                {
                    this.txtQty.Text = retVal;
                    this.txtQty.SelectAll();
                }
            }
        }

        /// <summary>
        /// Key filter for the price box; character code 8 is backspace, which every length and
        /// decimal check lets through.
        /// </summary>
        private void txtXianjia_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txtString = this.txtXianjia.Text;
            // A decimal point cannot be the first character, and a second point is refused.
            if (string.IsNullOrEmpty(txtString) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(txtString) && e.KeyChar == '.' && txtString.Contains('.'))
            {
                e.Handled = true;
                return;
            }

            //总字符长度限制
            if (!string.IsNullOrEmpty(txtString) && txtString.Length > 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            //小数点后两位
            if (txtString.Contains('.') && e.KeyChar != 8)
            {
                string strAfterString = txtString.Substring(txtString.LastIndexOf('.') + 1);
                if (strAfterString != null && strAfterString.Length > 2)
                {
                    if (string.IsNullOrEmpty(this.txtXianjia.SelectedText.Trim()))
                    {
                        e.Handled = true;
                        return;
                    }
                    // With a selection, every occurrence of the selected text is removed from the
                    // box and the key is left unhandled, so it is then inserted normally.
                    this.txtXianjia.Text = txtString.Replace(this.txtXianjia.SelectedText.Trim(), "");
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the price box except the length check uses 8 or more, which matches the
        /// box's MaxLength of 8.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            string txtString = this.txtQty.Text;
            if (string.IsNullOrEmpty(txtString) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(txtString) && e.KeyChar == '.' && txtString.Contains('.'))
            {
                e.Handled = true;
                return;
            }

            //总字符长度限制
            if (!string.IsNullOrEmpty(txtString) && txtString.Length >= 8 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }

            if (txtString.Contains('.') && e.KeyChar != 8)
            {
                string strAfterString = txtString.Substring(txtString.LastIndexOf('.') + 1);
                if (strAfterString != null && strAfterString.Length > 2)
                {
                    if (string.IsNullOrEmpty(this.txtQty.SelectedText.Trim()))
                    {
                        e.Handled = true;
                        return;
                    }
                    this.txtQty.Text = txtString.Replace(this.txtQty.SelectedText.Trim(), "");
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// txt  获取焦点,全选字符串数字输入类型 0零售价 1数量 2打印数量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtXianjia_Click(object sender, EventArgs e)
        {
            // Clicking a box makes it the keypad target and selects its text so the next key
            // replaces the value.
            NumkeyType = 0;
            txtXianjia.SelectAll();
        }

        private void txtQty_Click(object sender, EventArgs e)
        {
            NumkeyType = 1;
            txtQty.SelectAll();
        }

        private void txtPrintNum_Click(object sender, EventArgs e)
        {
            NumkeyType = 2;
            txtPrintNum.SelectAll();
        }

        #endregion

        /// <summary>
        /// Asks for an authorising user with the "Price" right for the logged-in staff code. No
        /// user found keeps the price box locked and moves input to quantity; a user found unlocks
        /// the price box, hides the button and notice, and moves input to price.
        /// </summary>
        private void btnPriceAuthority_Click(object sender, EventArgs e)
        {
            //获取权限
            var users = CommonSales.GetAuthority(
                            SysConfig.GetInstance().G_LoginStaff.StaffCode, "Price", false, "");
            if (users == null || users.Count <= 0)
            {
                txtXianjia.Enabled = false;
                btnPriceAuthority.Visible = true;
                lblPriceAuthority.Visible = true;
                NumkeyType = 1;
                txtQty.Focus();
                txtQty.SelectAll();

                return;
            }
            else
            {
                txtXianjia.Enabled = true;
                btnPriceAuthority.Visible = false;
                lblPriceAuthority.Visible = false;
                NumkeyType = 0;
                txtXianjia.Focus();
                txtXianjia.SelectAll();
            }
        }

        /// <summary>
        /// The form has no border style, so a 1-pixel #bbbbbb line is drawn round the client area;
        /// any drawing error is ignored and the paint simply ends.
        /// </summary>
        private void FrmWeightSetCount_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //窗体画边框
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, 
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, 
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, 
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWeightSetCount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same checks as clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        /// <summary>
        /// 标签打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With label printing turned off in settings, the form shows a message and closes;
            // DialogResult is not set here.
            if (SysConfig.GetInstance().SysINIData.isNeedTagPrint == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请在参数设置中开放打印标签功能!");
                this.Close();
                return;
            }
            else
            {
                using (PrintDocument print = new PrintDocument())
                {
                    // Only in mode "0" is the printer named and checked. The pre-label printer is
                    // used unless it is empty or "无", then the tag printer, and if that is empty
                    // too, the system default. The PrintDocument serves only to resolve that name
                    // and is disposed straight after.
                    if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "0")
                    {
                        //检验打印机状态
                        string printName = string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PreLabel) ||
                                    SysConfig.GetInstance().SysINIData.PreLabel == "无"
                                    ? SysConfig.GetInstance().SysINIData.TagPrinter
                                    : SysConfig.GetInstance().SysINIData.PreLabel;
                        print.PrinterSettings.PrinterName = string.IsNullOrEmpty(printName) ? print.DefaultPageSettings.PrinterSettings.PrinterName : printName;
                        if (!IsOpenPrint)
                        {
                            IsOpenPrint = true;
                            if (!Device.Printer.Printer.GetInstance().GetPrintStatus(print.PrinterSettings.PrinterName))
                            {
                                DrasaRiaMessageBox.ShowMsg("请检查---其他--参数设置--硬件设置 中的标签打印是否开启或检查打印机是否有纸张..");
                                IsOpenPrint = false;
                                return;
                            }
                        }
                    }
                }
            }

            // Turns the scale's place value into decimal places: 10 gives 1, 100 gives 2, up to
            // 100000 giving 5. Any other value leaves 10, for example 1000 gives 3 and 50 gives
            // 10.
            int scalePlace = SysConfig.LinkElecZLPlace;
            weightNumber = 10;
            if (scalePlace == 10)
            {
                weightNumber = 1;
            }
            else if (scalePlace == 100)
            {
                weightNumber = 2;
            }
            else if (scalePlace == 1000)
            {
                weightNumber = 3;
            }
            else if (scalePlace == 10000)
            {
                weightNumber = 4;
            }
            else if (scalePlace == 100000)
            {
                weightNumber = 5;
            }

            // The quantity box is read as a weight rounded to weightNumber places; zero or a
            // negative value stops printing.
            decimal originalWeight = DataParse.GetDecimal(DataParse.ToDBC(txtQty.Text.Trim()), weightNumber);
            if (originalWeight <= 0) //小于0，提示
            {
                DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                return;
            }
            //扣皮判断
            if (HardConfig.LinkElecIsRGW.Equals("1"))
            {
                string bag = ItemObj.grossWeight + "";
                if (string.IsNullOrEmpty(bag))
                {
                    bag = "0";
                }
                decimal sub = originalWeight - Convert.ToDecimal(bag);
                if (sub <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("重量不能小于等于0!");
                    return;
                }
                originalWeight = DataParse.GetDecimal(DataParse.ToDBC(sub.ToString()), weightNumber);
            }

            //原价
            decimal originPrice = DataParse.GetDecimal(txtXianjia.Text.Trim()) * originalWeight;
            //计算优惠后价格
            string roundingType = SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype;

            SRoundType sRoundType = SysConfig.GetInstance().G_BaseParamConfig.sRoundType;

            decimal discount = Math.Round(ParamBLL.GetInstance().GetLabelRoundValue(originPrice, roundingType, sRoundType), 2);

            #region 赋值
            // These values go straight into the caller's item; OrgPrice1 carries the net weight
            // and Price the rounded amount, and the print thread reads them from ItemObj.
            this.ItemObj.RetailPrice = ConvertData.GetDecimal(this.txtXianjia.Text.Trim()).GetValueOrDefault();
            this.ItemObj.OrgPrice1 = originalWeight;//重量
            this.ItemObj.Price = discount;//优惠后价
            this.ItemObj.printNum = this.txtPrintNum.Text;
            #endregion

            //进行打印
            var thread = new Thread(doPrintWeight) { IsBackground = true };
            thread.Start();
        }

        /// <summary>
        /// 打印称重标签
        /// </summary>
        private void doPrintWeight()
        {
            //自定义标签
            if (SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelTypeName.Contains(".grf"))
            {
                // A ".grf" custom template is printed through FrmCommonPrint, which is given the
                // item and the decimal places and disposed at once without being shown.
                List<ItemManage.Entity.ItemMaster> list = new List<ItemManage.Entity.ItemMaster>();
                list.Add(this.ItemObj);
                using (FrmCommonPrint frm = new FrmCommonPrint(list, new int[] { weightNumber }))
                {
                }
            }
            else
            {
                // Otherwise the PrintZhiLing setting picks the routine: "1" and "2" each have
                // their own, and any other value, including "0", uses doWeightPrint. All three get
                // the one item, the Sale operation type and weightNumber.
                if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "1")
                {
                    CommonPrintItem.doWeightPrintCmd(new List<ItemManage.Entity.ItemMaster> { this.ItemObj }, CommonPrintItem.OperationType.Sale, new int[] { weightNumber });
                }
                else if (SysConfig.GetInstance().SysINIData.PrintZhiLing == "2")
                {
                    CommonPrintItem.doYKPrintItemLabel(new List<ItemManage.Entity.ItemMaster> { this.ItemObj }, CommonPrintItem.OperationType.Sale, new int[] { weightNumber });
                }
                else
                {
                    CommonPrintItem.doWeightPrint(new List<ItemManage.Entity.ItemMaster> { this.ItemObj }, CommonPrintItem.OperationType.Sale, new int[] { weightNumber });
                }
            }
        }
    }
}
