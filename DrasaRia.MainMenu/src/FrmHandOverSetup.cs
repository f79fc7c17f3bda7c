/*
 * Lets an operator edit handover (交班) settings. Load fills the controls from keys in the INI "POS"
 * section, the in-memory SysConfig, ParamBLL's base parameters and CategoryBLL's category list,
 * and Shown then applies the skin colours. Two checkboxes, chkSalesDetail and chkHandSalesDetail,
 * jointly gate the group of detail-print options, which stays enabled while either is checked.
 * Save writes each setting back to the INI file and mostly mirrors it into SysConfig, saves the
 * ticket copy count through PrinterSettingBLL only when it changed, and ends with the
 * hidden-amount flag, whose result decides whether the form closes. Uploads to DataSwap run either
 * in a modal FrmWaiting or on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmHandOverSetup : BaseForm
    {  
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmHandOverSetup()
        {
            // Builds the designer controls and wires the Load, Shown, Paint, click and check
            // handlers; the category checkboxes are added later by LoadData.
            InitializeComponent();
        }
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FrmHandOverSetup_Shown(object sender, EventArgs e)
        {
            // Shown runs after Load, so these colours override the designer values; the white text
            // sits over the skin-coloured header and button backgrounds set below.
            btnSave.ForeColor = Color.White;
            label15.ForeColor = Color.White;
            btnClose.BackColor = Color.Transparent;

            #region 界面皮肤颜色
            // Any Skin value other than wine or blue falls through to the green header colour.
            if (SysConfig.GetInstance().Skin == (int)SkinType.wine)
            {
                this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#99562b");
            }
            else if (SysConfig.GetInstance().Skin == (int)SkinType.blue)
            {
                this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                this.panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#569857");
            }

            // An empty path skips the background, so Image.FromFile is never called with it.
            string bgFilePath = Common.Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(bgFilePath))
            {
                panel2.BackgroundImageLayout = ImageLayout.Stretch;
                panel2.BackgroundImage = Image.FromFile(bgFilePath);
            }

            // Same three-way skin choice as the header, this time picking the save button image;
            // any other Skin value gets the default button.
            Image image = null;
            //皮肤颜色
            if (SysConfig.GetInstance().Skin == (int)SkinType.wine)
            {
                image = ResourceMain.cizuan_button;
            }
            else if (SysConfig.GetInstance().Skin == (int)SkinType.blue)
            {
                image = ResourceMain.main_button_blue;
            }
            else
            {
                image = ResourceMain.button_default;
            }
            if (image != null)
            {
                btnSave.FlatAppearance.BorderSize = 0;
                btnSave.BackgroundImageLayout = ImageLayout.Stretch;
                btnSave.BackgroundImage = image;
            }

            #endregion
        }

        #region 关闭        
        /// <summary>
        /// Closes without saving, so nothing is written to the INI file or SysConfig.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 绘制边框
        /// <summary>
        /// The form has no border (FormBorderStyle.None), so a 1-pixel solid #bbbbbb line is drawn
        /// on all four sides of the client area on every paint; any drawing exception is swallowed
        /// so Paint does not throw.
        /// </summary>
        private void FrmHandOverSetup_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //绘制边框
                System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle
                        , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                        , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                        , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid
                        , ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//左上右下  
            }
            catch (Exception)
            {
            }

        }
        #endregion

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only staff code "1001" saves directly; any other user must confirm this prompt and
            // then pass the verification dialog, otherwise nothing is saved.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有权限，请使用1001管理员授权?", "用户选择提示", null) == DialogResult.No)
                {
                    return;
                }

                // The verification runs as a topmost modal dialog, and only a DialogResult of OK
                // lets the save continue.
                Form f = new FrmVerifyLogin(0);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.TopMost = true;
                f.ShowDialog();
                if (f.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            //销售明细是否统计分类商品笔数
            string strSalesCateTotal = chkSalesDetailCateTatol.Checked ? "1" : "0";
            ///   更改INI文件中的值    
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.SalesDetailCateTatol.ToString(), strSalesCateTotal);
            //销售明细是否统计分类商品金额
            string strSalesCateAmt = chkSalesDetailCateAmt.Checked ? "1" : "0";
            ///   更改INI文件中的值    
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.SalesDetailCateAmt.ToString(), strSalesCateAmt);

            //交班明细分类打印
            string salesDetailCategory = "";
            // Builds a comma list from the Tag (category Id) of every checked category checkbox.
            // For example, Ids 3 and 7 checked give "3,7,", and the trailing comma is cut below to
            // "3,7". With none checked, the key is written as an empty string.
            foreach (Control c in flpHandoverDetailCatePrint.Controls)
            {
                if (c is CheckBox)
                {
                    if (((CheckBox)c).Checked == true)
                    {
                        salesDetailCategory = salesDetailCategory + ((CheckBox)c).Tag + ",";
                    }
                }
            }

            if (!string.IsNullOrEmpty(salesDetailCategory))
            {
                salesDetailCategory = salesDetailCategory.Substring(0, salesDetailCategory.Length - 1);
            }
            ///   更改INI文件中的值    
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandoverDetailCategory.ToString(), salesDetailCategory);

            //1、交班小票是否打印
            bool isHandOver = this.chkPrint.Checked;
            // Persisted per StaffId through ParamBLL and mirrored into SysConfig.HOIsNeedPrint,
            // which LoadData reads on the next open.
            ParamBLL.GetInstance().SetHOIsPrintSetting(this.StaffId, isHandOver);
            SysConfig.GetInstance().HOIsNeedPrint = isHandOver;

            //2、交班明细打印
            string detailprint = chkSalesDetail.Checked ? "true" : "false";
            //1\更改INI文件中的值
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandOverDetailPrint.ToString(), detailprint);

            //3、交班小票是否打印
            string ishandprint = chkHandPrint.Checked ? "true" : "false";
            //1\更改INI文件中的值
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandPrintHandOverTicker.ToString(), ishandprint);

            //4、交班小票明细中增加商品价格
            string isHandDetailAddItemPrice = chkHandDetailAddItemPrice.Checked ? "true" : "false";
            //1\更改INI文件中的值
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandDetailAddItemPrice.ToString(), isHandDetailAddItemPrice);
            // HandOverDetailPrint, HandPrintHandOverTicker, HandDetailAddItemPrice,
            // HandHandOverDetailPrint and HandPrintDailyTicker are written as "true"/"false",
            // while the category keys and steps 8 to 11 use "1"/"0". LoadData compares
            // HandOverDetailPrint to "true" exactly and the category keys to "1", so the two sides
            // must keep matching formats. LoadData reads this setting from SysINIData, not from
            // the INI file, which is why the copy is updated here.
            SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice = isHandDetailAddItemPrice == "true" ? true : false;

            //5、交班销售明细
            string ishandsales = chkHandSalesDetail.Checked ? "true" : "false";
            //1\更改INI文件中的值
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandHandOverDetailPrint.ToString(), ishandsales);

            //6、是否打印日结小票
            string isPrintDayEnd = chkPrintDayEnd.Checked ? "true" : "false";
            //1\更改INI文件中的值
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandPrintDailyTicker.ToString(), isPrintDayEnd);
            // The SysINIData copy is updated, but LoadData takes this checkbox's state from the
            // INI key.
            SysConfig.GetInstance().SysINIData.IsPrintDayEnd = isPrintDayEnd == "true" ? true : false;

            //7、日结小票份数
            string printDayEndNum = txtPrintDayEnd.Text.Trim();
            //1\更改INI文件中的值  
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandPrintDailyTicketNum.ToString(), printDayEndNum);
            // Stored as the trimmed text without parsing; LoadData shows "1" when the key is
            // empty.
            SysConfig.GetInstance().SysINIData.PrintDayEndNum = printDayEndNum;

            //8、开启'交班显示网店金额'
            string openHandoverShopAmt = chkOpenHandoverShopAmt.Checked ? "1" : "0";
            // Steps 8 to 11 keep "1"/"0" strings both in the INI file and in SysINIData, and
            // LoadData checks the SysINIData string for "1".
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.OpenHandoverShopAmt.ToString(), openHandoverShopAmt);
            SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt = openHandoverShopAmt;

            //9、交班重启启动收银端
            string handOverRestart = cbHandOverRestart.Checked ? "1" : "0";
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandOverRestart.ToString(), handOverRestart);
            SysConfig.GetInstance().SysINIData.HandOverRestart = handOverRestart;

            //10、交班日结是否统计预付款支付信息
            string handOpenAdvancePayInfo = chkHandOpenAdvancePayInfo.Checked ? "1" : "0";
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandOpenAdvancePay.ToString(), handOpenAdvancePayInfo);
            SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo = handOpenAdvancePayInfo;

            //11、交班是否打印完弹钱箱
            string handAfterBombBox = chkHandAfterBombBox.Checked ? "1" : "0";
            Common.INIFile.GetInstance().IniWriteValue("POS", INIType.HandAfterBombBox.ToString(), handAfterBombBox);
            SysConfig.GetInstance().SysINIData.HandAfterBombBox = handAfterBombBox;
            
            //12、交班小票打印配置份数设置
            int PrintHOCSetNumTemp = SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;
            // All INI writes above have already happened when this check runs. An invalid copy
            // count therefore returns with them saved, and steps 12 and 13 are skipped. The
            // trimmed text must parse as an int: " 2 " gives 2, while "2.5" or an empty box shows
            // the message and focuses the box.
            int PrintHOCEdtiNum = 1;
            if (!int.TryParse(textHOCpys.Text.Trim(), out PrintHOCEdtiNum))
            {
                DrasaRiaMessageBox.ShowMsg("交班打印份数必须是整数", "打印设置");
                textHOCpys.Focus();
                return;
            }

            // Saved only when the number differs from the current config. For example, current 1
            // and typed 2 set PrintHOTickerNum to 2 on the shared config object before
            // SavePrinterSetting stores it.
            if (PrintHOCSetNumTemp != PrintHOCEdtiNum)
            {
                SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum = PrintHOCEdtiNum;
                var re = PrinterSettingBLL.GetInstance().SavePrinterSetting(SysConfig.GetInstance().G_PrintSettingConfig);
                if (re.IsSuccess)
                {
                    // With no StoreSysCode, only a local success message is shown. Otherwise, when
                    // the network check passes, the settings are uploaded through the modal
                    // UploadStoreParam(ref) and its text decides the message. If the save fails or
                    // the network is down, no message appears and the method goes on to step 13.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("交班打印份数设置成功！");
                    }
                    else
                    {
                        if (BaseForm.GetNetStateIsOk())
                        {
                            string mes = "";
                            this.UploadStoreParam(ref mes);

                            // Success is recognised only by the returned text containing "成功"; any
                            // other text is shown as it is.
                            if (!string.IsNullOrEmpty(mes) && mes.Contains("成功"))
                            {
                                DrasaRiaMessageBox.ShowMsg("交班打印份数设置成功");
                            }
                            else { DrasaRiaMessageBox.ShowMsg(mes); }
                        }
                    }
                }
            }

            //13、交班小票打印**替代金额设置处理
            string BaseHiddenAmount = chkBaseHiddenAmount.Checked ? "1" : "0";
             // The result of this save alone decides whether the form reports success and closes;
             // on failure the form stays open with the earlier settings already written.
             bool ret = ParamBLL.GetInstance().SaveBaseHiddenAmountBasicSetting(this.StaffId, BaseHiddenAmount, "");
            if (ret)
            {
                SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount = BaseHiddenAmount;
                // In cloud mode the upload runs on a background thread so this dialog is not
                // blocked; IsBackground means the thread does not keep the process alive at exit.
                if (IsCloudVer())//云端APP模式
                {
                    //上传基础参数
                    if (!BaseForm.GetNetStateIsOk())
                    {
                        // Without network the method returns before the success message and Close,
                        // so the form stays open although the flag is already saved.
                        return;
                    }
                    new Thread(this.UploadStoreParam) { IsBackground = true }.Start();
                }
                DrasaRiaMessageBox.ShowMsg("保存成功.", "交班设置");
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "交班设置");
            }
        }

        #region 上传收银及交班配置
        /// <summary>
        /// Background-thread upload of the single pos_storeparam table. The result of
        /// UploadCustData is discarded, so the user sees no outcome from this path.
        /// </summary>
        private void UploadStoreParam()
        {
            List<string> lstTab = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(lstTab);
        }
        #endregion

        #region 交班明细分类打印
        /// <summary>
        /// Toggle behind the 全选 box. If every control in the category panel is a checked checkbox,
        /// all are cleared and chkHandoverAll is unchecked; otherwise all are checked and
        /// chkHandoverAll is checked. For example, 5 categories with 5 checked give Mscount 5 =
        /// Tcount 5, so all are cleared; with 3 checked, all become checked. With no categories, 0
        /// = 0 unchecks the select-all box.
        /// </summary>
        private void SetHandoverDetailCheck()
        {
            if (flpHandoverDetailCatePrint.Controls != null)
            {
                int Mscount = 0;
                int Cscount = 0;
                // Tcount counts every child control but only checked checkboxes raise Mscount, so
                // the "all checked" case relies on the panel holding only checkboxes, as LoadData
                // builds it.
                int Tcount = flpHandoverDetailCatePrint.Controls.Count;
                foreach (Control c in flpHandoverDetailCatePrint.Controls)
                {
                    if (c is CheckBox)
                    {
                        if (((CheckBox)c).Checked == true)
                        {
                            Mscount = Mscount + 1;
                            continue;
                        }
                        Cscount = Cscount + 1;
                    }
                }

                if (Mscount == Tcount)
                {
                    this.chkHandoverAll.Checked = false;
                    foreach (Control c in flpHandoverDetailCatePrint.Controls)
                    {
                        if (c is CheckBox)
                        {
                            ((CheckBox)c).Checked = false;
                        }
                    }
                }
                else
                {
                    this.chkHandoverAll.Checked = true;
                    foreach (Control c in flpHandoverDetailCatePrint.Controls)
                    {
                        if (c is CheckBox)
                        {
                            ((CheckBox)c).Checked = true;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void FrmHandOverSetup_Load(object sender, EventArgs e)
        {
            // Only data is filled here; skin colours are applied separately in the Shown handler.
            LoadData();
        }

        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Setting Checked on chkSalesDetail and chkHandSalesDetail below raises their
            // CheckedChanged handlers whenever the value changes from the designer's unchecked
            // default, and those handlers also toggle the detail group.
            this.chkPrint.Checked = SysConfig.GetInstance().HOIsNeedPrint;
            //交班打印份数
            textHOCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum.ToString();

            //打印交班小票
            bool printHand = !string.IsNullOrEmpty(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandPrintHandOverTicker.ToString()))
                      && Common.ConvertData.GetBoolValue(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandPrintHandOverTicker.ToString()));

            //打印销售明细
            string isprint = Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandOverDetailPrint.ToString());
            // The value must equal "true" exactly; anything else, including "1", counts as off.
            if (isprint == "true")
            {
                //打印销售明细
                this.chkSalesDetail.Checked = true;

                //交班小票是否统计分类金额
                this.chkSalesDetailCateTatol.Enabled = true;
                this.label1.Enabled = true;//交班交班小票是否统计分类商品笔数
                this.chkSalesDetailCateAmt.Enabled = true;
                this.label2.Enabled = true;//交班小票是否统计分类金额

                //交班明细增加商品价格打印
                this.chkHandDetailAddItemPrice.Enabled = true;
                //交班明细分类打印
                this.lblHandoverDetailCatePrint.Enabled = true;
                //交班明细全选
                this.chkHandoverAll.Enabled = true;
                //交班明细分类打印
                this.label64.Enabled = true;
                //交班明细分类打印内容
                this.flpHandoverDetailCatePrint.Enabled = true;
            }
            else
            {
                //打印销售明细
                this.chkSalesDetail.Checked = false;

                // The group is disabled only when neither HandOverDetailPrint nor
                // HandPrintHandOverTicker is on, and the same test repeats after the printHand
                // block, so either flag leaves the group enabled.
                if (isprint != "true" && (!printHand))
                {
                    //交班小票是否统计分类金额
                    this.chkSalesDetailCateTatol.Enabled = false;
                    this.label1.Enabled = false;//交班交班小票是否统计分类商品笔数
                    this.chkSalesDetailCateAmt.Enabled = false;
                    this.label2.Enabled = false;//交班小票是否统计分类金额

                    //交班明细增加商品价格打印
                    this.chkHandDetailAddItemPrice.Enabled = false;
                    //交班明细分类打印
                    this.lblHandoverDetailCatePrint.Enabled = false;
                    //交班明细全选
                    this.chkHandoverAll.Enabled = false;
                    //交班明细分类打印
                    this.label64.Enabled = false;
                    //交班明细分类打印内容
                    this.flpHandoverDetailCatePrint.Enabled = false;
                }

            }

            if (printHand)
            {
                //打印交班小票(盲交)
                this.chkHandPrint.Checked = true;

                //交班小票是否统计分类金额
                this.chkSalesDetailCateTatol.Enabled = true;
                this.label1.Enabled = true;//交班交班小票是否统计分类商品笔数
                this.chkSalesDetailCateAmt.Enabled = true;
                this.label2.Enabled = true;//交班小票是否统计分类金额

                //交班明细增加商品价格打印
                this.chkHandDetailAddItemPrice.Enabled = true;
                //交班明细分类打印
                this.lblHandoverDetailCatePrint.Enabled = true;
                //交班明细全选
                this.chkHandoverAll.Enabled = true;
                //交班明细分类打印
                this.label64.Enabled = true;
                //交班明细分类打印内容
                this.flpHandoverDetailCatePrint.Enabled = true;
            }
            else
            {
                //打印交班小票(盲交)
                this.chkHandPrint.Checked = false;

                if (isprint != "true" && (!printHand))
                {
                    //交班小票是否统计分类金额
                    this.chkSalesDetailCateTatol.Enabled = false;
                    this.label1.Enabled = false;//交班交班小票是否统计分类商品笔数
                    this.chkSalesDetailCateAmt.Enabled = false;
                    this.label2.Enabled = false;//交班小票是否统计分类金额

                    //交班明细增加商品价格打印
                    this.chkHandDetailAddItemPrice.Enabled = false;
                    //交班明细分类打印
                    this.lblHandoverDetailCatePrint.Enabled = false;
                    //交班明细全选
                    this.chkHandoverAll.Enabled = false;
                    //交班明细分类打印
                    this.label64.Enabled = false;
                    //交班明细分类打印内容
                    this.flpHandoverDetailCatePrint.Enabled = false;
                }

            }

            if (!string.IsNullOrEmpty(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandHandOverDetailPrint.ToString())) &&
                Common.ConvertData.GetBoolValue(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandHandOverDetailPrint.ToString())))
            {
                // Checking this box fires chkHandSalesDetail_CheckedChanged, which enables the
                // detail group. After load, the group is therefore enabled if any of
                // HandOverDetailPrint, HandPrintHandOverTicker or HandHandOverDetailPrint is set.
                this.chkHandSalesDetail.Checked = true;//交班销售明细
            }
            else
            {
                this.chkHandSalesDetail.Checked = false;//交班销售明细
            }

            if (!string.IsNullOrEmpty(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandPrintDailyTicker.ToString())) &&
                Common.ConvertData.GetBoolValue(Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandPrintDailyTicker.ToString())))
            {
                this.chkPrintDayEnd.Checked = true;//打印日结小票
            }
            else
            {
                this.chkPrintDayEnd.Checked = false;//打印日结小票
            }

            if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
            {
                this.chkHandDetailAddItemPrice.Checked = true;//交班明细增加商品价格打印
            }
            else
            {
                this.chkHandDetailAddItemPrice.Checked = false;
            }

            // An empty key falls back to one copy.
            string stemp = Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandPrintDailyTicketNum.ToString());
            this.txtPrintDayEnd.Text = string.IsNullOrEmpty(stemp) ? "1" : stemp;

            //  是否统计分类商品笔数
            if (Common.INIFile.GetInstance().IniReadValue("POS", INIType.SalesDetailCateTatol.ToString()) == "1")
            {
                this.chkSalesDetailCateTatol.Checked = true;
            }
            else
            {
                this.chkSalesDetailCateTatol.Checked = false;
            }

            //是否统计分类商品金额
            if (Common.INIFile.GetInstance().IniReadValue("POS", INIType.SalesDetailCateAmt.ToString()) == "1")
            {
                this.chkSalesDetailCateAmt.Checked = true;
            }
            else
            {
                this.chkSalesDetailCateAmt.Checked = false;
            }

            // 交班是否开启显示网店销售
            if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
            {
                this.chkOpenHandoverShopAmt.Checked = true;
            }
            else
            {
                this.chkOpenHandoverShopAmt.Checked = false;
            }

            // 交班是否重新启动收银端
            if (SysConfig.GetInstance().SysINIData.HandOverRestart == "1")
            {
                this.cbHandOverRestart.Checked = true;
            }
            else
            {
                this.cbHandOverRestart.Checked = false;
            }

            // 交班日结是否统计预付款支付信息
            if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1")
            {
                this.chkHandOpenAdvancePayInfo.Checked = true;
            }
            else
            {
                this.chkHandOpenAdvancePayInfo.Checked = false;
            }

            // 交班是否打印完弹钱箱
            if (SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1")
            {
                this.chkHandAfterBombBox.Checked = true;
            }
            else
            {
                this.chkHandAfterBombBox.Checked = false;
            }

            #region 交班明细分类打印

            //交班明细分类打印
            List<CategoryMaster> cateList = CategoryBLL.getInstance().GetCateList();

            // The key holds category Ids joined by commas, in the form btnSave_Click writes.
            string salesDetailCategory = Common.INIFile.GetInstance().IniReadValue("POS", INIType.HandoverDetailCategory.ToString());
            // With no categories, the panel is left as it is and no checkboxes are built.
            if (cateList.Count > 0)
            {
                // An empty key splits into one empty string, which matches no Id, so every box
                // starts unchecked.
                string[] selectedCateIds = salesDetailCategory.Split(',');

                this.flpHandoverDetailCatePrint.Controls.Clear();
                CheckBox[] chkCateName = new CheckBox[cateList.Count];
                for (int i = 0; i < cateList.Count; i++)
                {
                    // Each box shows CateName and carries the category Id in Tag, which
                    // btnSave_Click joins back into the key.
                    chkCateName[i] = new CheckBox();
                    chkCateName[i].Text = cateList[i].CateName;
                    chkCateName[i].Tag = cateList[i].Id;
                    if (salesDetailCategory != null)
                    {
                        for (int j = 0; j < selectedCateIds.Length; j++)
                        {
                            // Ids are compared as strings through Tag.ToString(), so "7" matches
                            // Id 7 but " 7" does not.
                            if (chkCateName[i].Tag.ToString() == selectedCateIds[j])
                            {
                                chkCateName[i].Checked = true;
                            }
                        }
                    }

                    this.flpHandoverDetailCatePrint.Controls.Add(chkCateName[i]);
                }
            }

            #endregion

            #region 交班小票打印**替代金额设置
            // If the list is null, the checkbox keeps its unchecked designer default. A missing or
            // empty BaseHiddenAmount parameter also leaves it unchecked, and only the value "1"
            // checks it.
            if (ParamBLL.GetInstance().GetBaseParamList() != null)
            {
                ParamMaster param = ParamBLL.GetInstance().GetBaseParamList()
                                .Find(p => p.ParamKey.Equals("BaseHiddenAmount"));
                if (param != null && !string.IsNullOrEmpty(param.ParamValue))
                {
                    if (param.ParamValue == "1")
                    {
                        chkBaseHiddenAmount.Checked = true;
                    }
                    else
                    {
                        chkBaseHiddenAmount.Checked = false;
                    }
                }
                else
                {
                    chkBaseHiddenAmount.Checked = false;
                }


            }
            #endregion
        }
        #endregion

        /// <summary>
        /// 交班明细全选
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void chkHandoverAll_Click(object sender, EventArgs e)
        {
            // The new state is decided by SetHandoverDetailCheck from the category boxes; the
            // Checked value this click set on chkHandoverAll is overwritten there.
            SetHandoverDetailCheck();
        }

        #region 上传收银机配置参数
        /// <summary>
        /// 上传收银机配置参数
        /// </summary>
        void UploadStoreParam(ref string mes)
        {
            // Uploads two tables, unlike the no-argument overload, inside a modal FrmWaiting that
            // runs the lambda; ShowDialog blocks until the waiting form closes.
            List<string> lstTab = new List<string> { "POS_StoreParam", "POS_PrintTemplate" };
            string message = "";
            // The lambda writes the captured message variable, which is read only after ShowDialog
            // returns.
            FrmWaiting f = new FrmWaiting((obj, args) =>
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);

            }, 120, "正在上传配置信息,请稍后...", false, true);
            f.StartPosition = FormStartPosition.CenterScreen;
            f.TopMost = true;
            f.ShowDialog();
            // A non-empty f.Message replaces the upload's own result text.
            if (!string.IsNullOrEmpty(f.Message))
            {
                message = f.Message;
            }

            // The final text goes back through mes, where btnSave_Click tests it for "成功".
            mes = message;
        }
        #endregion

        #region 销售明细打印是否打印明细商品清单选择操作控制
        private void chkSalesDetail_CheckedChanged(object sender, EventArgs e)
        {
            #region 交班小票是否统计分类金额
            // Checking enables the whole detail group. Unchecking disables it only when
            // chkHandSalesDetail is also unchecked, so the group stays enabled while either box is
            // on.
            if (this.chkSalesDetail.Checked)
            {
                //交班小票是否统计分类金额
                this.chkSalesDetailCateTatol.Enabled = true;
                this.label1.Enabled = true;//交班交班小票是否统计分类商品笔数
                this.chkSalesDetailCateAmt.Enabled = true;
                this.label2.Enabled = true;//交班小票是否统计分类金额

                //交班明细增加商品价格打印
                this.chkHandDetailAddItemPrice.Enabled = true;
                //交班明细分类打印
                this.lblHandoverDetailCatePrint.Enabled = true;
                //交班明细全选
                this.chkHandoverAll.Enabled = true;
                //交班明细分类打印
                this.label64.Enabled = true;
                //交班明细分类打印内容
                this.flpHandoverDetailCatePrint.Enabled = true;
            }
            else
            {
                if (!this.chkHandSalesDetail.Checked)
                {
                    //交班小票是否统计分类金额
                    this.chkSalesDetailCateTatol.Enabled = false;
                    this.label1.Enabled = false;//交班交班小票是否统计分类商品笔数
                    this.chkSalesDetailCateAmt.Enabled = false;
                    this.label2.Enabled = false;//交班小票是否统计分类金额

                    //交班明细增加商品价格打印
                    this.chkHandDetailAddItemPrice.Enabled = false;
                    //交班明细分类打印
                    this.lblHandoverDetailCatePrint.Enabled = false;
                    //交班明细全选
                    this.chkHandoverAll.Enabled = false;
                    //交班明细分类打印
                    this.label64.Enabled = false;
                    //交班明细分类打印内容
                    this.flpHandoverDetailCatePrint.Enabled = false;
                }
            }
            #endregion
        }
        #endregion

        #region 交班小票打印是否打印明细商品清单选择操作控制
        private void chkHandSalesDetail_CheckedChanged(object sender, EventArgs e)
        {
            #region 交班小票是否统计分类金额
            // Mirror of chkSalesDetail_CheckedChanged with the two checkboxes swapped; both
            // handlers and LoadData must list the same controls or the group can end up partly
            // enabled.
            if (this.chkHandSalesDetail.Checked)
            {
                //交班小票是否统计分类金额
                this.chkSalesDetailCateTatol.Enabled = true;
                this.label1.Enabled = true;//交班交班小票是否统计分类商品笔数
                this.chkSalesDetailCateAmt.Enabled = true;
                this.label2.Enabled = true;//交班小票是否统计分类金额

                //交班明细增加商品价格打印
                this.chkHandDetailAddItemPrice.Enabled = true;
                //交班明细分类打印
                this.lblHandoverDetailCatePrint.Enabled = true;
                //交班明细全选
                this.chkHandoverAll.Enabled = true;
                //交班明细分类打印
                this.label64.Enabled = true;
                //交班明细分类打印内容
                this.flpHandoverDetailCatePrint.Enabled = true;
            }
            else
            {

                if (!this.chkSalesDetail.Checked)
                {
                    //交班小票是否统计分类金额
                    this.chkSalesDetailCateTatol.Enabled = false;
                    this.label1.Enabled = false;//交班交班小票是否统计分类商品笔数
                    this.chkSalesDetailCateAmt.Enabled = false;
                    this.label2.Enabled = false;//交班小票是否统计分类金额

                    //交班明细增加商品价格打印
                    this.chkHandDetailAddItemPrice.Enabled = false;
                    //交班明细分类打印
                    this.lblHandoverDetailCatePrint.Enabled = false;
                    //交班明细全选
                    this.chkHandoverAll.Enabled = false;
                    //交班明细分类打印
                    this.label64.Enabled = false;
                    //交班明细分类打印内容
                    this.flpHandoverDetailCatePrint.Enabled = false;
                }
            }
            #endregion
        }
        #endregion
    }
}
