/*
 * Handles the printer-settings form's template selection, saving, test printing and single-option
 * checkboxes. Each ticket-type radio handler resets the shared editing state (curCtrlButtonDict,
 * panelCanvas, fLayoutPanelTicket, curSelectTicketType, curSelectTicketPanel) and redraws the
 * chosen template through drawTicketControl, while showing or hiding the option checkboxes that
 * apply to that type. The save handler validates the numeric fields, writes checkbox options both
 * to the INI file and to SysConfig's in-memory INI data, persists G_PrintSettingConfig through
 * PrinterSettingBLL, uploads store parameters when the store has a code and the network is up,
 * then redraws the preview. Test printing sends curSelectTicket to the sale printer after
 * rewrapping its FOOTER text by byte width. The checkbox click handlers at the end persist their
 * one option at once instead of waiting for the save button.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    { 
        /// <summary>
        /// 收银打印模板选择
        /// </summary>
        private void rbCharge_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the radio button that loses its check, so these
            // option-layout resets run on every switch, while the template reload below runs only
            // for the button that became checked.
            this.CkbPrintMergeItem.Visible = false;
            chkDisplayDiscount.Visible = false;
            // The charge and timescard templates both edit PrintTickerNum through this box;
            // takeout shows WMPrintNum instead, and the save handler decides where the box value
            // goes by which radio is checked.
            textSalesCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum.ToString();
            chkOpenWBKH.Visible = true;
            chkNoShowPrice.Visible = false;
            // The two takeout-only checkboxes are hidden here but also moved back to these
            // coordinates, so the positions set by the takeout handler do not carry over after
            // switching away.
            chkNoShowPrice.Location = new Point(6, 183);
            chkNoShowAmt.Visible = false;
            chkNoShowAmt.Location = new Point(59, 180);
            RadioButton rb = (RadioButton)sender;
            // Clearing the button dictionary and both panels before drawTicketControl keeps
            // controls from the previous template out of the new one; curSelectTicketType and
            // curSelectTicketPanel are set first because later edits and redraws read them.
            if (rb.Name == "rbChargeTicket" && rb.Checked)
            {
                // curCtrlButtonDict can be null before any template has been drawn, hence the
                // guard before Clear.
                if (curCtrlButtonDict != null) curCtrlButtonDict.Clear();
                panelCanvas.Controls.Clear();
                fLayoutPanelTicket.Controls.Clear();
                curSelectTicketType = PRINTDOCTYPE.Charge;
                curSelectTicketPanel = panelChargeTicket;
                drawTicketControl(curSelectTicketType, panelChargeTicket);
                // Hiding the text editor and its label leaves no label in edit until the user
                // picks one in the newly drawn template.
                textContent.Clear();
                textContent.Visible = false;
                labelContent.Visible = false;
                
            }

            // Reads rbChargeTicket directly rather than the sender, so the outcome is the same
            // whichever button raised the event: the three sales-only options are hidden while the
            // charge template is checked and shown otherwise.
            if(rbChargeTicket.Checked)
            {
                chkSalesNoPrint.Visible = false;
                chkNoShowLT.Visible = false;
                chkPrintQtyPrice.Visible = false;

            }
            else
            {
                chkSalesNoPrint.Visible = true;
                chkNoShowLT.Visible = true;
                chkPrintQtyPrice.Visible = true;

            }
         

        }
        /// <summary>
        /// 退单打印模板选择
        /// </summary>
        private void rbExchange_CheckedChanged(object sender, EventArgs e)
        {
           
            // This handler leaves the copies box, CkbPrintMergeItem, chkDisplayDiscount,
            // chkOpenWBKH and the three sales-only checkboxes untouched, so their state is
            // whatever the handler that ran just before it left.
            chkNoShowPrice.Visible = false;
            chkNoShowPrice.Location = new Point(6, 183);
            chkNoShowAmt.Visible = false;
            chkNoShowAmt.Location = new Point(59, 180);
            RadioButton rb = (RadioButton)sender;
            // Loads the BACKSHEET template into panelExchangeTicket with the same clear-then-draw
            // order as the other template handlers.
            if (rb.Name == "rbExchangeTicket" && rb.Checked)
            {
                if (curCtrlButtonDict != null) curCtrlButtonDict.Clear();
                panelCanvas.Controls.Clear();
                fLayoutPanelTicket.Controls.Clear();
                curSelectTicketType = PRINTDOCTYPE.BACKSHEET;
                curSelectTicketPanel = panelExchangeTicket;
                drawTicketControl(curSelectTicketType, panelExchangeTicket);
                textContent.Clear();
                textContent.Visible = false;
                labelContent.Visible = false;
               
            }
        }
        /// <summary>
        /// 套票打印模板选择
        /// </summary>
        private void rbTimescardTicket_CheckedChanged(object sender, EventArgs e)
        {
            this.CkbPrintMergeItem.Visible = false;
            chkDisplayDiscount.Visible = false;
            // Shares the charge copies value, so saving while this template is selected writes the
            // box to PrintTickerNum.
            textSalesCpys.Text=SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum.ToString();
            chkOpenWBKH.Visible = true;
            chkNoShowPrice.Visible = false;
            chkNoShowPrice.Location = new Point(6, 183);
            chkNoShowAmt.Visible = false;
            chkNoShowAmt.Location = new Point(59, 180);
            RadioButton rb = (RadioButton)sender;
            if (rb.Name == "rbTimescardTicket" && rb.Checked)
            {
                if (curCtrlButtonDict != null) curCtrlButtonDict.Clear();
                panelCanvas.Controls.Clear();
                fLayoutPanelTicket.Controls.Clear();
                // Selects the TIMESCARD template; curSelectTicketPanel now points at
                // panelTimescardTicket for later redraws.
                curSelectTicketType = PRINTDOCTYPE.TIMESCARD;
                curSelectTicketPanel = panelTimescardTicket;
                drawTicketControl(curSelectTicketType, panelTimescardTicket);
                textContent.Clear();
                textContent.Visible = false;
                labelContent.Visible = false;
               
            }
            // As in the charge handler, the sales-only options are hidden only while this template
            // is checked, judged from the radio itself and not from the sender.
            if (rbTimescardTicket.Checked)
            {
                chkSalesNoPrint.Visible = false;
                chkNoShowLT.Visible = false;
                chkPrintQtyPrice.Visible = false;

            }
            else
            {
                chkSalesNoPrint.Visible = true;
                chkNoShowLT.Visible = true;
                chkPrintQtyPrice.Visible = true;

            }
        }
        /// <summary>
        /// 外卖打印模板选择
        /// </summary>
        private void rbTakeoutTicket_CheckedChanged(object sender, EventArgs e)
        {
            this.CkbPrintMergeItem.Visible = false;
            chkDisplayDiscount.Visible = false;
            // Takeout is the one template here that hides chkOpenWBKH and shows the price and
            // amount checkboxes, placed at their takeout positions.
            chkOpenWBKH.Visible = false;
            chkNoShowPrice.Visible = true;
            chkNoShowPrice.Location = new Point(11, 138);
           
            chkNoShowAmt.Visible = true;
            chkNoShowAmt.Location = new Point(143, 135);
            // The box shows the stored takeout count as text; on save that text is parsed and goes
            // to WMPrintNum, not PrintTickerNum, while this radio is checked.
            textSalesCpys.Text=SysConfig.GetInstance().SysINIData.WMPrintNum;
            RadioButton rb = (RadioButton)sender;
            if (rb.Name == "rbTakeoutTicket" && rb.Checked)
            {
                if (curCtrlButtonDict != null) curCtrlButtonDict.Clear();
                panelCanvas.Controls.Clear();
                fLayoutPanelTicket.Controls.Clear();
                curSelectTicketType = PRINTDOCTYPE.TAKEOUT;
                curSelectTicketPanel = panelTakeoutTicket;
                drawTicketControl(curSelectTicketType, panelTakeoutTicket);
                // Here only the visibility of textContent and its label changes; the text box is
                // not cleared as in the other template handlers.
                textContent.Visible = false;
                labelContent.Visible = false;
            }
            if (rbTakeoutTicket.Checked)
            {
                chkSalesNoPrint.Visible = false;
                chkNoShowLT.Visible = false;
                chkPrintQtyPrice.Visible = false;

            }
            else
            {
                chkSalesNoPrint.Visible = true;
                chkNoShowLT.Visible = true;
                chkPrintQtyPrice.Visible = true;

            }
        }
       

        /// <summary>
        /// 保存全局设置，存入当前登录
        /// </summary>
        private void btnSaveGlobalSetting_Click(object sender, EventArgs e)
        {
            // Every value validated below is written into this shared config object, so nothing
            // can be saved when it is missing.
            if (SysConfig.GetInstance().G_PrintSettingConfig == null)
            {
                DrasaRiaMessageBox.ShowMsg("数据为空，不允许保存", "打印设置");
                return;
            }

            // result is reused as the out value of several TryParse calls; each check stops the
            // save at the first bad field, focuses that field and returns.
            int result = 1;
            int returnCopies = 1;
            string printRowSpace = txtRowSpace.Text;
            int spaceRowDefault = 5;

            // Accepted values are written into G_PrintSettingConfig as validation proceeds, so a
            // field that passes here stays changed in memory even when a later field fails and the
            // method returns before saving.
            if (!int.TryParse(printRowSpace, out result))
            {
                DrasaRiaMessageBox.ShowMsg("行间距必须是整数", "打印设置");
                txtRowSpace.Focus();
                return;
            }
            if (int.TryParse(printRowSpace, out spaceRowDefault))
            {
                SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace = Int32.Parse(printRowSpace);
            }
            else
            {
                SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace = spaceRowDefault;
            }

            // If takeout is not the selected template, this keeps the current takeout count (the
            // INI loader makes it 1 where none is stored), which is written back to WMPrintNum below.
            int takeoutOrderPrintNum = ConvertData.GetIntValue(SysConfig.GetInstance().SysINIData.WMPrintNum);
            // The sales copies must be at least 1. Example: entering 3 with the takeout radio
            // checked sets only takeoutOrderPrintNum to 3 and leaves PrintTickerNum as it was;
            // with any other template checked PrintTickerNum becomes 3.
            if (!int.TryParse(textSalesCpys.Text.Trim(), out result))
            {
                DrasaRiaMessageBox.ShowMsg("小票打印份数必须是整数", "打印设置");
                textSalesCpys.Focus();
                return;
            } 
            if (result > 0)
            {
                if (rbTakeoutTicket.Checked == true)
                {
                    takeoutOrderPrintNum = result;
                }
                else
                {
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum = result;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("小票打印份数必须是正整数", "打印设置");
                textSalesCpys.Focus();
                return;
            }

            //退单
            if (!int.TryParse(textReturnCpys.Text.Trim(), out returnCopies))
            {
                DrasaRiaMessageBox.ShowMsg("小票打印份数必须是整数", "打印设置");
                textReturnCpys.Focus();
                return;
            }
            // Return-ticket copies accept zero, unlike the sales copies above, which must be
            // positive.
            if (returnCopies >= 0)
            {
                SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum = returnCopies;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("小票打印份数必须是正整数", "打印设置");
                textReturnCpys.Focus();
                return;
            }

            // Footer blank rows must be an integer from 0 to 16 inclusive; 17 or more is refused
            // with a message and the save stops before the INI writes below.
            int footerBlankRow = 0;
            if (!int.TryParse(textFooterBlankRow.Text.Trim(), out footerBlankRow))
            {
                DrasaRiaMessageBox.ShowMsg("小票尾部空行数必须是整数", "打印设置");
                textFooterBlankRow.Focus();
                return;
            }
            if (footerBlankRow >= 0)
            {
                if (footerBlankRow > 16)
                {
                    DrasaRiaMessageBox.ShowMsg("小票尾部空行不能超过16,超过16不生效!", "打印设置");
                    textFooterBlankRow.Focus();
                    return;
                }

                // Only a value that passed both the sign check and the upper limit reaches the
                // config.
                SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow = footerBlankRow;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("小票尾部空行数必须是正整数", "打印设置");
                textFooterBlankRow.Focus();
                return;
            }

            // Each option is written as "1" or "0" to the POS section of the INI file and mirrored
            // into SysINIData, keeping the running session in step with the file without rereading
            // it; these writes happen before the database save, so they remain even if that save
            // fails.
            string strDisplayTicketName = chkDisplayTicketName.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.DisplayTicketName, strDisplayTicketName);
            SysConfig.GetInstance().SysINIData.DisplayTicketName = strDisplayTicketName;
            string noShowItemName = chkNoShowItemName.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.NoShowItemName, noShowItemName);
            SysConfig.GetInstance().SysINIData.NoShowItemName = noShowItemName;
            string strLeftPrint = this.chkLeftPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.DetailLeftPrint, strLeftPrint);
            SysConfig.GetInstance().SysINIData.DetailLeftPrint = strLeftPrint;
            string itemNameAfterPersonName = chkItemNameAfterPersonName.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ItemNameAfterPersonName, itemNameAfterPersonName);
            SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName = itemNameAfterPersonName;
            string WeightPrintType = chkWeightPrintType.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintQRType, WeightPrintType);
            SysConfig.GetInstance().SysINIData.WeightPrintType = WeightPrintType;
            // The price and amount options are saved from their checked state whichever template
            // is selected, including while they are hidden.
            string WMNoShowPrice = this.chkNoShowPrice.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMNoShowPrice, WMNoShowPrice);
            SysConfig.GetInstance().SysINIData.WMNoShowPrice = WMNoShowPrice;
            string WMNoShowAmt = this.chkNoShowAmt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMNoShowAmt, WMNoShowAmt);
            SysConfig.GetInstance().SysINIData.WMNoShowAmt = WMNoShowAmt;

            string SalesNoShowSZAmt=this.chkSalesNoShowSZAmt.Checked?"1":"0";
            INIFile.GetInstance().IniWriteValue("POS",INIType.SalesNoShowSZAmt,SalesNoShowSZAmt);
            SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt=SalesNoShowSZAmt;
            string takeoutOrderPrintNumString = takeoutOrderPrintNum.ToString();
            // Written back every time, so after a save the INI file always holds a takeout count,
            // either the newly entered one or the one read at the start.
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintNum, takeoutOrderPrintNumString);
            SysConfig.GetInstance().SysINIData.WMPrintNum = takeoutOrderPrintNumString;
            SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine = chkBoxIsComNameLine.Checked;
            // Records the logged-in staff code as the last editor on the config saved below.
            SysConfig.GetInstance().G_PrintSettingConfig.LastUpdateBy = SysConfig.GetInstance().G_LoginStaff.StaffCode;

            ////保存字体
            SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType = Convert.ToString(cbBoxSalesFontType.SelectedValue);
            SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat = ConvertData.GetIntValue(cbbPrintAmountFormat.SelectedValue.ToString());

            // The whole G_PrintSettingConfig object goes to PrinterSettingBLL, so every field set
            // above and any others already on it are saved together; when the save fails the error
            // is only logged and the user sees no message.
            ResultModel<bool> saveResult = PrinterSettingBLL.GetInstance().SavePrinterSetting(SysConfig.GetInstance().G_PrintSettingConfig);
            if (saveResult.IsSuccess)
            {
                // The log line reports the settings as held in memory after the save, including
                // PrintItemCode, which this handler does not set.
                Log.SaveLogByBusiness(string.Format("打印设置 销售单打印张数:{0}, 行间距:{1}, 打印空行数:{2}, 打印商品条码:{3}, 商品名独占一行:{4}，字体:{5}, 金额小数位{6}, 退货单打印张数:{7}",
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerNum,
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                    SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow,
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintItemCode,
                    SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine,
                    SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat,
                    SysConfig.GetInstance().G_PrintSettingConfig.PrintTickerReturnNum
                    ));
                //同步到总部
                if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    // A store without a StoreSysCode gets a local success message and no upload.
                    DrasaRiaMessageBox.ShowMsg("保存小票设置成功！");
                }
                else if (GetNetStateIsOk(false) == true)
                {
                    // With a store code and a working network the parameter tables are uploaded;
                    // the returned text counts as success only when it contains "成功", otherwise it
                    // is shown as is; when the network check fails no message is shown at all.
                    string msg = "";
                    UploadStoreParam(ref msg);
                    if (!string.IsNullOrEmpty(msg) && msg.Contains("成功") == true)
                    {
                    
                        DrasaRiaMessageBox.ShowMsg("保存小票设置成功");
                    }
                    else
                    {
                   
                        DrasaRiaMessageBox.ShowMsg(msg);
                    }


                }

                // The preview redraw targets the configured sale printer, or the system default
                // printer when none is set; an invalid printer skips the redraw without a message.
                using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
                {
                    string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                    document.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? document.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                    if (document.PrinterSettings.IsValid == true)
                    {
                        drawCanvas(document.PrinterSettings);
                        updatePanelTicket();
                    }
                }
            }
            else
            {
                Log.SaveLogByError("打印设置 " + saveResult.ErrorMessage);
            }
        }
        
        private void UploadStoreParam( ref string mes)
        {
            // Only these two tables are sent by the upload.
            List<string> lstTab = new List<string>()
           {
               "POS_StoreParam","POS_PrintTemplate"
           };

            string msg = "";

            // The upload runs in FrmWaiting's callback, and the lambda assigns the captured msg,
            // so its value is read after ShowDialog returns; the other constructor arguments are
            // passed as they stand.
            FrmWaiting fre = new FrmWaiting((obj, args) =>
            {
                msg = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传配置信息,请稍后...", false, true);
            fre.StartPosition = FormStartPosition.CenterScreen;
            fre.TopMost = true;
            fre.ShowDialog();

            // Any text the waiting form reports replaces the upload's own result.
            if (!string.IsNullOrEmpty(fre.Message))
            {
                msg = fre.Message;
            }

            // The caller receives the text through the ref parameter and looks for "成功" in it.
            mes = msg;
        }
        
        /// <summary>
        /// 测试打印
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            // The printer is picked as in the save handler; when it is not valid the user is asked
            // to set the front-desk printer and nothing is printed.
            using (PrintDocument document = new PrintDocument())
            {
                string printerName = SysConfig.GetInstance().SysINIData.SalePrinter;
                document.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? document.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                if (document.PrinterSettings.IsValid == false)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }
                document.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                document.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                document.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                document.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                // The number of test copies comes from PrintHOTickerNum, not from the copies boxes
                // on this form; a count of zero or less prints nothing.
                int FHONum = (short)SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;
                string msg = null;
                for (int i = 0; i < FHONum; i++)
                {
                    // The footer is rewrapped inside the copy loop and written back into
                    // curSelectTicket, so each later copy, and anything that reads curSelectTicket
                    // afterwards, starts from the already wrapped text; only the first entry named
                    // FOOTER is handled, after which the inner loop breaks.
                    if (curSelectTicket != null && curSelectTicket.Content != null
                        && curSelectTicket.Content.Count > 0)
                    {
                        for (int j = 0; j < curSelectTicket.Content.Count; j++)
                        {
                            if (curSelectTicket.Content[j].Name == "FOOTER")
                            {
                                // Rows are found by turning each CRLF into '@' and splitting on
                                // '@', so an '@' typed in the footer text also starts a new row.
                                string[] footerStrArr = curSelectTicket.Content[j].Content.Replace("\r\n", "@").Split('@');
                                string footerStr = string.Empty;
                                // PrintBLXP "1" selects the wider layout of 42 bytes, cut as 21
                                // characters, per row; any other value uses 28 bytes, cut as 14
                                // characters.
                                if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
                                {
                                    for (int k = 0; k < footerStrArr.Length; k++)
                                    {
                                        string footerStrRow = footerStrArr[k];
                                        // Byte length in the Chinese code page (936, the system
                                        // code page this was written for; Mono's default is UTF-8)
                                        // is used, not character count, so each wide character
                                        // counts as 2. The cut points below are in
                                        // characters: 21 per row here, 14 in the other branch. For
                                        // example, 30 wide characters is 60 bytes, which falls in
                                        // the 43–84 band and becomes two rows of 21 and 9
                                        // characters.
                                        int length = Encoding.GetEncoding(936).GetByteCount(footerStrRow);
                                        // Each band adds one more 21-character row: 43–84 bytes
                                        // gives two rows, 85–126 three, and so on up to seven rows
                                        // at 253–294 bytes, with the last piece holding whatever
                                        // characters remain.
                                        if (length > 42 && length <= 84)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, footerStrRow.Length - 21);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                        }
                                        else if (length > 84 && length <= 126)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, 21);
                                            string footerStr3 = footerStrRow.Substring(42, footerStrRow.Length - 42);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                        }
                                        else if (length > 126 && length <= 168)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, 21);
                                            string footerStr3 = footerStrRow.Substring(42, 21);
                                            string footerStr4 = footerStrRow.Substring(63, footerStrRow.Length - 63);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                        }
                                        else if (length > 168 && length <= 210)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, 21);
                                            string footerStr3 = footerStrRow.Substring(42, 21);
                                            string footerStr4 = footerStrRow.Substring(63, 21);
                                            string footerStr5 = footerStrRow.Substring(84, footerStrRow.Length - 84);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                            footerStr += footerStr5 + "\r\n";
                                        }
                                        else if (length > 210 && length <= 252)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, 21);
                                            string footerStr3 = footerStrRow.Substring(42, 21);
                                            string footerStr4 = footerStrRow.Substring(63, 21);
                                            string footerStr5 = footerStrRow.Substring(84, 21);
                                            string footerStr6 = footerStrRow.Substring(105, footerStrRow.Length - 105);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                            footerStr += footerStr5 + "\r\n";
                                            footerStr += footerStr6 + "\r\n";
                                        }
                                        else if (length > 252 && length <= 294)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 21);
                                            string footerStr2 = footerStrRow.Substring(21, 21);
                                            string footerStr3 = footerStrRow.Substring(42, 21);
                                            string footerStr4 = footerStrRow.Substring(63, 21);
                                            string footerStr5 = footerStrRow.Substring(84, 21);
                                            string footerStr6 = footerStrRow.Substring(105, 21);
                                            string footerStr7 = footerStrRow.Substring(126, footerStrRow.Length - 126);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                            footerStr += footerStr5 + "\r\n";
                                            footerStr += footerStr6 + "\r\n";
                                            footerStr += footerStr7 + "\r\n";
                                        }
                                        else
                                        {
                                            // Rows of 42 bytes or less, and rows over 294 bytes,
                                            // are copied whole with only a CRLF appended.
                                            footerStr += footerStrRow + "\r\n";
                                        }
                                    }
                                }
                                else
                                {
                                    // Same scheme with 14-character pieces. Example: 20 wide
                                    // characters count 40 bytes, which falls in the 29–56 band and
                                    // yields rows of 14 and 6 characters; rows of 28 bytes or
                                    // less, or over 168, are kept whole.
                                    for (int k = 0; k < footerStrArr.Length; k++)
                                    {
                                        string footerStrRow = footerStrArr[k];
                                        int length = Encoding.GetEncoding(936).GetByteCount(footerStrRow);
                                        if (length > 28 && length <= 56)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 14);
                                            string footerStr2 = footerStrRow.Substring(14, footerStrRow.Length - 14);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                        }
                                        else if (length > 56 && length <= 84)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 14);
                                            string footerStr2 = footerStrRow.Substring(14, 14);
                                            string footerStr3 = footerStrRow.Substring(28, footerStrRow.Length - 28);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                        }
                                        else if (length > 84 && length <= 112)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 14);
                                            string footerStr2 = footerStrRow.Substring(14, 14);
                                            string footerStr3 = footerStrRow.Substring(28, 14);
                                            string footerStr4 = footerStrRow.Substring(42, footerStrRow.Length - 42);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                        }
                                        else if (length > 112 && length <= 140)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 14);
                                            string footerStr2 = footerStrRow.Substring(14, 14);
                                            string footerStr3 = footerStrRow.Substring(28, 14);
                                            string footerStr4 = footerStrRow.Substring(42, 14);
                                            string footerStr5 = footerStrRow.Substring(56, footerStrRow.Length - 56);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                            footerStr += footerStr5 + "\r\n";
                                        }
                                        else if (length > 140 && length <= 168)
                                        {
                                            string footerStr1 = footerStrRow.Substring(0, 14);
                                            string footerStr2 = footerStrRow.Substring(14, 14);
                                            string footerStr3 = footerStrRow.Substring(28, 14);
                                            string footerStr4 = footerStrRow.Substring(42, 14);
                                            string footerStr5 = footerStrRow.Substring(56, 14);
                                            string footerStr6 = footerStrRow.Substring(70, footerStrRow.Length - 70);
                                            footerStr += footerStr1 + "\r\n";
                                            footerStr += footerStr2 + "\r\n";
                                            footerStr += footerStr3 + "\r\n";
                                            footerStr += footerStr4 + "\r\n";
                                            footerStr += footerStr5 + "\r\n";
                                            footerStr += footerStr6 + "\r\n";
                                        }
                                        else
                                        {
                                            footerStr += footerStrRow + "\r\n";
                                        }
                                    }
                                }

                                if (string.IsNullOrEmpty(footerStr))
                                {
                                    break;
                                }


                                // Drops the CRLF appended after the last row so the footer does
                                // not end in an empty line.
                                footerStr = footerStr.Substring(0, footerStr.Length - 2);
                                // Writing the rewrapped text into the template is what makes
                                // DoPrint below print the wrapped footer.
                                curSelectTicket.Content[j].Content = footerStr;
                                break;
                            }
                        }
                    }

                    // DoPrint receives the font, row spacing and footer blank rows from
                    // G_PrintSettingConfig; a non-empty return is treated as an error, an empty
                    // one as a successful send.
                    msg = Printer.GetInstance().DoPrint(document, curSelectTicket,
                        SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType,
                        SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace,
                    SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    // An error is shown once per failing copy and the loop moves on to the next
                    // copy; after a successful send the printer status is queried, and only a true
                    // status is logged as a printed test page with the staff code.
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg, "提示");
                    }
                    else
                    {
                        //检查打印机状态
                        if (Printer.GetInstance().GetPrintStatus(document.PrinterSettings.PrinterName) == false)
                        {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.");
                        }
                        else
                        {
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},测试页打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode));
                        }
                    }
                }
            }
        }

        private void FrmPrinterSetting_KeyDown(object sender, KeyEventArgs e)
        {
            // F10 converts the template titles to English after a confirmation warning that the
            // change cannot be undone; only a true result from ChangeEnglishTitle is reported, a
            // false one passes silently.
            if (e.KeyCode == Keys.F10)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("你是否确认转换为英文打印,数据不能恢复", "温馨提示") == DialogResult.No)
                {
                    return;
                }
                else
                {
                    if (PrintTemplateBLL.GetInstance().ChangeEnglishTitle() == true)
                    {
                        DrasaRiaMessageBox.ShowMsg("成功转化为英文标题.");
                    }
                }
            }
        }

        private void btnDefaultSet_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 文本内容改变
        /// </summary>
        private void textContent_TextChanged(object sender, EventArgs e)
        {
            // Edits are ignored until a label in the drawn template has been selected for editing.
            if (curSelectTicketLabel == null)
            {
                return;
            }
            TextBox textbox = (TextBox)sender;
            // PrintSetting is given the current ticket type and template before SetText so the
            // text lands in the template being edited; trailing CR and LF characters are stripped
            // so the label gets no empty last row, and the preview is redrawn afterwards.
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetText(curSelectTicketLabel, textbox.Text.TrimEnd(new char[2] { '\r', '\n' }));
            updatePanelTicket(); 
        }
        /// <summary>
        /// 设置小票 清除头部图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearTopLogo_Click(object sender, EventArgs e)
        {
            // The header logo is kept as two entries, a SHOW one and a print one, removed in turn;
            // if the SHOW entry is missing nothing is deleted, while a missing print entry is
            // reported after the SHOW entry has already been removed.
            string fileName = Application.StartupPath + @"\Img\PrintImage\TOPLOGOSHOW";
            string printLogoFileName = Application.StartupPath + @"\Img\PrintImage\TOPLOGO";
            if (!File.Exists(fileName))
            {
                DrasaRiaMessageBox.ShowMsg("没有上传页头LOGO，不能清除.");
                Log.SaveLogByError("没有上传页头LOGO，不能清除.");
                return;
            }

            if (File.GetAttributes(fileName) == FileAttributes.Directory)
            {
                Directory.Delete(fileName, true);
            }
            else
            {
                File.Delete(fileName);
            }

            if (!File.Exists(printLogoFileName))
            {
                DrasaRiaMessageBox.ShowMsg("没有上传页头LOGO，不能清除.");
                Log.SaveLogByError("没有上传页头LOGO，不能清除.");
                return;
            }
            if (File.GetAttributes(printLogoFileName) == FileAttributes.Directory)
            {
                Directory.Delete(printLogoFileName, true);
            }
            else
            {
                File.Delete(printLogoFileName);
            }
            // The user is asked to reopen the form because this handler does not redraw the
            // preview.
            DrasaRiaMessageBox.ShowMsg("清除页头LOGO成功,请重新打开界面");
        }
        /// <summary>
        /// 设置小票 清除底部图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearBottomLogo_Click(object sender, EventArgs e)
        {
            // Same two-step removal as the header logo, applied to the footer logo entries.
            string fileName = Application.StartupPath + @"\Img\PrintImage\BOTTOMLOGOSHOW";
            string printLogoFileName = Application.StartupPath + @"\Img\PrintImage\BOTTOMLOGO";
            if (!File.Exists(fileName))
            {
                DrasaRiaMessageBox.ShowMsg("没有上传页尾LOGO，不能清除.");
                Log.SaveLogByError("没有上传页尾LOGO，不能清除.");
                return;
            }

            if (File.GetAttributes(fileName) == FileAttributes.Directory)
            {
                Directory.Delete(fileName, true);
            }
            else
            {
                File.Delete(fileName);
            }

            if (!File.Exists(printLogoFileName))
            {
                DrasaRiaMessageBox.ShowMsg("没有上传页尾LOGO，不能清除.");
                Log.SaveLogByError("没有上传页尾LOGO，不能清除.");
                return;
            }
            if (File.GetAttributes(printLogoFileName) == FileAttributes.Directory)
            {
                Directory.Delete(printLogoFileName, true);
            }
            else
            {
                File.Delete(printLogoFileName);
            }
            // As with the header logo, the preview is left as it is until the form is reopened.
            DrasaRiaMessageBox.ShowMsg("清除页尾LOGO成功,请重新打开界面");
        }


        /// <summary>
        /// Unlike the options in the save handler, this one is written to the INI file and to
        /// SysINIData as soon as the box is clicked, "1" for checked and "0" for unchecked.
        /// </summary>
        private void chkSalesNoPrint_Click(object sender, EventArgs e)
        {
            if (chkSalesNoPrint.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintFour, "1");
                SysConfig.GetInstance().SysINIData.SalesPrintFour = "1";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintFour, "0");
                SysConfig.GetInstance().SysINIData.SalesPrintFour = "0";
            }
        }

        /// <summary>
        /// Written at once, like the option above, to the SalesPrintLingTou key and its in-memory
        /// copy.
        /// </summary>
        private void chkNoShowLT_Click(object sender, EventArgs e)
        {
            if (chkNoShowLT.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintLingTou, "1");
                SysConfig.GetInstance().SysINIData.SalesPrintLingTou = "1";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintLingTou, "0");
                SysConfig.GetInstance().SysINIData.SalesPrintLingTou = "0";
            }
        }

        /// <summary>
        /// Written at once to the SalesPrintQtyPrice key and its in-memory copy.
        /// </summary>
        private void chkPrintQtyPrice_Click(object sender, EventArgs e)
        {
            if (chkPrintQtyPrice.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintQtyPrice, "1");
                SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice = "1";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintQtyPrice, "0");
                SysConfig.GetInstance().SysINIData.SalesPrintQtyPrice = "0";
            }
        }

        /// <summary>
        /// The template handlers never hide chkFirstSelfNum, so this option can be changed and is
        /// written at once whichever template is selected.
        /// </summary>
        private void chkFirstSelfNum_Click(object sender, EventArgs e)
        {
            if (chkFirstSelfNum.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintFirstSelfNum, "1");
                SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum = "1";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintFirstSelfNum, "0");
                SysConfig.GetInstance().SysINIData.SalesPrintFirstSelfNum = "0";
            }
        }
    }
}
