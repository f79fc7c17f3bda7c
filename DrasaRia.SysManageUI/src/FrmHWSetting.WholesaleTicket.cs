/*
 * Handlers on the hardware settings form that save wholesale receipt layout, printer line mode,
 * the receipt keyword template, IC card reader options, degaussing controller options and an
 * inventory device channel. Most settings are written to the POS section of the INI file and
 * mirrored into the SysConfig singleton, so the running program and the next start see the same
 * values. Saving the wholesale template runs SetReportFormat and then SetReportHeader: the first
 * builds WSalesReportNew.rdlc from a base template and the second reopens that file to set
 * margins, so their order matters. The inventory channel handler configures the shared serialPort1
 * through InitializeSerialPort and retries its frame while watching the m_nStartFlag field.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using static DrasaRia.Report.ReprotCommonPrint;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Report;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace DrasaRia.SysManageUI
{
    public partial class FrmHWSetting : BaseForm
    {
        /// <summary>
        /// 设置批发小票报表
        /// </summary>
        private void SetReportFormat(WholesContent objWholes)
        {
            // Any exception, such as a NullReferenceException when a SelectSingleNode path matches
            // nothing in the template, is only logged, and no new report file is written.
            try
            {
                //加载报表
                string Absolutepath = Application.StartupPath;
                // The base templates are read and never overwritten, so each save starts again
                // from the default widths and the result always goes to WSalesReportNew.rdlc.
                string filepath = Absolutepath + "\\Reports\\WSalesReport.rdlc";
                if (chkTableHand.Checked)
                {
                    filepath = Absolutepath + "\\Reports\\WSalesReportCustom.rdlc";
                }
                // Returning here leaves WSalesReportNew.rdlc absent or as written by an earlier
                // save, and SetReportHeader then works on that file.
                if (!File.Exists(filepath))
                {
                    Log.SaveLogByError("WSalesReport报表文件不存在.");
                    return;
                }
                //获取XML文档  
                XmlDocument oXmlDoc = new XmlDocument();
                oXmlDoc.Load(filepath);
                //要创建命名空间，因为报表是XML格式
                XmlNamespaceManager xmlNsm = new XmlNamespaceManager(oXmlDoc.NameTable);
                // RDLC elements sit in the 2016 report definition namespace, so every XPath below
                // uses the X prefix; unprefixed names would match nothing.
                xmlNsm.AddNamespace("X", "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition");

                string strXml = "";
                if (chkTableHand.Checked)
                {
                    #region 自定义表头内容
                    decimal PageHeaderHeight = DrasaRia.TData.DataParse.GetDecimal(txtPageHeaderHeight.Text.Trim());
                    // A value of 0 from the header height box is replaced with 0.47cm.
                    if (PageHeaderHeight == 0)
                    {
                        PageHeaderHeight = 0.47M;
                    }
                    strXml = "/X:Report/X:ReportSections/X:ReportSection/X:Page/X:PageHeader/X:ReportItems";
                    XmlNodeList oNodeList = oXmlDoc.SelectSingleNode(strXml, xmlNsm).ChildNodes;
                    if (oNodeList.Count > 0)
                    {
                        // Addressed by position: the second item in the page header's ReportItems
                        // and its seventh child node. Reordering elements in the custom template
                        // moves this write to a different node.
                        oNodeList.Item(1).ChildNodes.Item(6).InnerText = string.Format("{0}cm", PageHeaderHeight);
                    }
                    strXml = "/X:Report/X:ReportSections/X:ReportSection/X:Page/X:PageHeader";
                    XmlNodeList oNodeList3 = oXmlDoc.SelectSingleNode(strXml, xmlNsm).ChildNodes;
                    if (oNodeList3.Count > 0)
                    {
                        // The first child of PageHeader takes the header height plus 1cm, so the
                        // default 0.47 becomes 1.47cm.
                        var oNodeClose3 = oNodeList3.Item(0);
                        if (oNodeClose3 != null)
                            oNodeClose3.InnerText = string.Format("{0}cm", (PageHeaderHeight + 1M));
                    }
                    #endregion
                }
                // Children of TablixColumns are the table columns in template order; positions 1
                // to 12 are resized below and position 0 is left as the template has it.
                strXml = "/X:Report/X:ReportSections/X:ReportSection/X:Body/X:ReportItems/X:Tablix/X:TablixBody/X:TablixColumns";
                XmlNodeList oNodeList1 = oXmlDoc.SelectSingleNode(strXml, xmlNsm).ChildNodes;

                // Default column widths in centimetres; a hidden column is set to 0cm and its
                // width is shared out among the columns that stretch.
                decimal colBarCode = 2.58045M;
                decimal colPlu = 1.556M;
                decimal colItemName = 2.77794M;
                decimal colSpecification = 1.19741M;
                decimal colPlaceOrgin = 1.2618M;
                decimal colPrice = 1.30136M;
                decimal colSaleQty = 1.31788M;
                decimal colRetailPrice = 1.18937M;
                decimal colAmt = 1.34812M;
                decimal colSZAmt = 1.17235M;
                decimal colRemark = 1.16417M;
                decimal ColZheKou = 1.23M;
                decimal HiddenWidth = 0;
                // CountWidth is the total width of the columns that stretch: item name, price,
                // quantity, amount and SZ amount, plus remark when it is shown, plus the discount
                // width when discount is hidden.
                decimal CountWidth = colItemName + colPrice + colSaleQty + colAmt + colSZAmt;
                if (!objWholes.IsDisplayBarCode.GetValueOrDefault())
                {
                    HiddenWidth += colBarCode;
                }
                // Hiding PLU moves 0.5cm of its width to the barcode column, so only the remaining
                // 1.056cm joins HiddenWidth; when barcode is hidden too, its width was already
                // counted at 2.58045 before this shift.
                if (!objWholes.IsDisplayPlu.GetValueOrDefault())
                {
                    colBarCode += 0.5M;
                    colPlu -= 0.5M;
                    HiddenWidth += colPlu;
                }
                if (!objWholes.IsDisplaySpecificateion.GetValueOrDefault())
                {
                    HiddenWidth += colSpecification;
                }
                if (!objWholes.IsDisplayPlaceOrgin.GetValueOrDefault())
                {
                    HiddenWidth += colPlaceOrgin;
                }
                if (!objWholes.IsDisplayRetailPrice.GetValueOrDefault())
                {
                    HiddenWidth += colRetailPrice;
                }
                // Remark works both ways: hidden, its width is shared out; shown, it becomes a
                // stretching column and its width joins CountWidth.
                if (!objWholes.IsDisplayRemark.GetValueOrDefault())
                {
                    HiddenWidth += colRemark;
                }
                else
                    CountWidth += colRemark;
                // A hidden discount column is not added to HiddenWidth; its 1.23cm goes straight
                // into the item name column, and CountWidth grows by the same amount so the ratios
                // below still add up.
                if (!objWholes.IsZheKou.GetValueOrDefault())
                {
                    colItemName += ColZheKou;
                    CountWidth += ColZheKou;
                }
                var oNodeClose11 = oNodeList1.Item(1);
                if (!objWholes.IsDisplayBarCode.GetValueOrDefault())
                {
                    oNodeClose11.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose11.ChildNodes.Item(0).InnerText = string.Format("{0}cm", colBarCode);
                var oNodeClose12 = oNodeList1.Item(2);
                if (!objWholes.IsDisplayPlu.GetValueOrDefault())
                {
                    oNodeClose12.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose12.ChildNodes.Item(0).InnerText = string.Format("{0}cm", colPlu);
                // Each stretching column gets a share of HiddenWidth in proportion to its own
                // width, so together they take exactly HiddenWidth up to rounding to 5 places.
                // With only barcode hidden, CountWidth is 9.08182 and the item name becomes
                // 2.77794 + 2.77794 / 9.08182 × 2.58045 ≈ 3.56725cm.
                oNodeList1.Item(3).ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colItemName + (colItemName / CountWidth) * HiddenWidth, 5));
                var oNodeClose14 = oNodeList1.Item(4);
                if (!objWholes.IsDisplaySpecificateion.GetValueOrDefault())
                {
                    oNodeClose14.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose14.ChildNodes.Item(0).InnerText = string.Format("{0}cm", colSpecification);
                var oNodeClose15 = oNodeList1.Item(5);
                if (!objWholes.IsDisplayPlaceOrgin.GetValueOrDefault())
                {
                    oNodeClose15.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose15.ChildNodes.Item(0).InnerText = string.Format("{0}cm", colPlaceOrgin);
                // Price, quantity, amount and SZ amount always stretch; only the optional columns
                // can be set to 0cm.
                oNodeList1.Item(6).ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colPrice + (colPrice / CountWidth) * HiddenWidth, 5));
                oNodeList1.Item(7).ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colSaleQty + (colSaleQty / CountWidth) * HiddenWidth, 5));
                var oNodeClose18 = oNodeList1.Item(8);
                if (!objWholes.IsDisplayRetailPrice.GetValueOrDefault())
                {
                    oNodeClose18.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose18.ChildNodes.Item(0).InnerText = string.Format("{0}cm", colRetailPrice);
                oNodeList1.Item(9).ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colAmt + (colAmt / CountWidth) * HiddenWidth, 5));
                oNodeList1.Item(10).ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colSZAmt + (colSZAmt / CountWidth) * HiddenWidth, 5));
                var oNodeClose111 = oNodeList1.Item(11);
                if (!objWholes.IsDisplayRemark.GetValueOrDefault())
                {
                    oNodeClose111.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose111.ChildNodes.Item(0).InnerText = string.Format("{0}cm", decimal.Round(colRemark + (colRemark / CountWidth) * HiddenWidth, 5));

                // A shown discount column keeps its fixed 1.23cm and does not stretch, because
                // CountWidth includes its width only when it is hidden.
                var oNodeClose112 = oNodeList1.Item(12);
                if (!objWholes.IsZheKou.GetValueOrDefault())
                {
                    oNodeClose112.ChildNodes.Item(0).InnerText = "0cm";
                }
                else
                    oNodeClose112.ChildNodes.Item(0).InnerText = string.Format("{0}cm", ColZheKou);
                // 保存报表
                oXmlDoc.Save(Absolutepath + "\\Reports\\WSalesReportNew.rdlc");
                // Logged only when the file was saved; every failure path above logs an error
                // instead.
                Log.SaveLogByBusiness("SetReportFormat成功.");
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("SetReportFormat." + ex.Message);
            }
        }

        /// <summary>
        /// 设置批发小票页边距: writes the four page margins (cm) from the margin boxes into the
        /// wholesale report that SetReportFormat saved. A blank box leaves that margin as it is.
        /// </summary>
        private void SetReportHeader()
        {
            try
            {
                // Reads the file that SetReportFormat just saved, so this must run after it; run
                // alone it applies margins to whatever the last successful save wrote.
                string filepath = Application.StartupPath + "\\Reports\\WSalesReportNew.rdlc";
                if (!File.Exists(filepath))
                {
                    Log.SaveLogByError("WSalesReportNew报表文件不存在.");
                    return;
                }
                XmlDocument oXmlDoc = new XmlDocument();
                oXmlDoc.Load(filepath);
                XmlNamespaceManager xmlNsm = new XmlNamespaceManager(oXmlDoc.NameTable);
                xmlNsm.AddNamespace("X", "http://schemas.microsoft.com/sqlserver/reporting/2016/01/reportdefinition");
                // Each row pairs a Page child element name with the trimmed text of its margin
                // box.
                string[,] margins = { { "TopMargin", txtTopMargin.Text.Trim() }, { "BottomMargin", txtBottomMargin.Text.Trim() },
                    { "LeftMargin", txtLeftMargin.Text.Trim() }, { "RightMargin", txtRightMargin.Text.Trim() } };
                for (int i = 0; i < margins.GetLength(0); i++)
                {
                    XmlNode node = oXmlDoc.SelectSingleNode("/X:Report/X:ReportSections/X:ReportSection/X:Page/X:" + margins[i, 0], xmlNsm);
                    // A missing element or a blank box skips that margin and leaves the template's
                    // value.
                    if (node != null && !string.IsNullOrEmpty(margins[i, 1]))
                    {
                        node.InnerText = string.Format("{0}cm", DrasaRia.TData.DataParse.GetDecimal(margins[i, 1]));
                    }
                }
                // Written back in place, so margins from this save end up in the same file as the
                // column widths.
                oXmlDoc.Save(filepath);
                Log.SaveLogByBusiness("SetReportHeader成功.");
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("SetReportHeader." + ex.Message);
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void comboPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboPrintType.SelectedValue != null)
            {
                string type = comboPrintType.SelectedValue.ToString();
                // Type "1" shows paper type and button7; type "2" also shows the IP instruction
                // box and label49; any other value hides all four. With no selection, visibility
                // stays as it was.
                if (type == "1")
                {
                    comboPaperType.Visible = true;
                    button7.Visible = true;
                    txtIpInstruction.Visible = false;
                    label49.Visible = false;
                }
                else if (type == "2")
                {
                    txtIpInstruction.Visible = true;
                    comboPaperType.Visible = true;
                    button7.Visible = true;
                    label49.Visible = true;
                }
                else
                {
                    comboPaperType.Visible = false;
                    button7.Visible = false;
                    txtIpInstruction.Visible = false;
                    label49.Visible = false;
                }
            }
        }

        /// <summary>
        /// 打印机调整换行模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmHWSetting_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Concatenating with "" turns a null SelectedValue into an empty string, so one
                // test covers both no selection and an empty value.
                if (cbBoxSalePrinter.SelectedValue == null || string.IsNullOrEmpty(cbBoxSalePrinter.SelectedValue + ""))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择前台小票打印机", "打印设置");
                    cbBoxSalePrinter.Focus();
                    return;
                }
                string PrinterName = cbBoxSalePrinter.SelectedValue.ToString();//打印机名称
                // The PrintDocument is used only to resolve and check the printer name through
                // PrinterSettings.IsValid; the command bytes go to the printer raw through
                // PrinterCmd.SendCmdData.
                using (PrintDocument p = new System.Drawing.Printing.PrintDocument())
                {
                    List<byte> cmds = new List<byte>();

                    //将谅解打印空格转换成换行功能
                    cmds.AddRange(new byte[] { 0x05, 0x38, 0x00 });

                    //初始化
                    cmds.AddRange(new byte[] { 27, 64 });
                    p.PrinterSettings.PrinterName = PrinterName;
                    // For a name that is not a valid printer nothing is sent and no message is
                    // shown.
                    if (p.PrinterSettings.IsValid)
                    {
                        PrinterCmd.SendCmdData(p.PrinterSettings.PrinterName, cmds.ToArray());
                        DrasaRiaMessageBox.ShowMsg("调整打印机换行模式完成", "打印设置");
                    }
                }
            }

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 批发模型设置
            // Tab 0 hides the keyword group box that tab 1 shows.
            if (tabControl1.SelectedIndex == 0)
            {
                groupBox5.Visible = false;
            }
            #endregion
            #region 批发小票关键字设置
            else if (tabControl1.SelectedIndex == 1)
            {
                groupBox5.Visible = true;
                // Clearing DataSource first makes SetKeyList rebind the grid from scratch rather
                // than keep the old rows.
                dgvKey.DataSource = null;
                dgvKey.Refresh();
                SetKeyList();
            }
            #endregion
            #region 批发单据
            else if (tabControl1.SelectedIndex == 2)
            {
                // GridppReport registration is done at most here when it has not been recorded as
                // done and a store system code exists.
                if (!SysConfig.GetInstance().IsRegisterGridppReport && !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    Utility.RegisterGridppReport();
                }
                // Each visit to tab 2 builds a new embedded report form and clears panel2 before
                // adding it, so only one copy is ever on display.
                FrmGridppReport frm = new FrmGridppReport(SysConfig.GetInstance().SysINIData.PrintSalesReport);
                frm.Dock = DockStyle.Fill;
                frm.Margin = new Padding(3, 3, 3, 3);
                panel2.Controls.Clear();
                panel2.Controls.Add(frm);
                frm.Show();
            }
            #endregion
        }
        #region 批发小票关键字设置
        private void dgvKey_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the grid's current cell rather than e; a double-click on the header row gives
            // RowIndex -1 and does nothing.
            if (dgvKey.CurrentCell != null && dgvKey.CurrentCell.RowIndex > -1)
            {
                int currentRowIndex = dgvKey.CurrentCell.RowIndex;
                string keyId = dgvKey.Rows[currentRowIndex].Cells["id"].Value.ToString();
                // Every entry in lstHWSettingCopy whose id matches is appended, so a duplicate id
                // adds the placeholder twice. For example, text "Total:" and keyVal "amt" give
                // "Total:#{amt}".
                for (int i = 0; i < lstHWSettingCopy.Count; i++)
                {
                    if (lstHWSettingCopy[i].id.ToString() == keyId)
                    {
                        string strFormat = txtKey.Text + "#{" + lstHWSettingCopy[i].keyVal.ToString() + "}";
                        txtKey.Text = strFormat;
                    }
                }
            }
        }


        private void btnSaveW_Click(object sender, EventArgs e)
        {
            // The grid's bound list is what gets saved; with no list bound, the click saves
            // nothing and shows no message.
            var lstW = (List<hwsetting>)dgvKey.DataSource;
            if (lstW != null)
            {
                try
                {
                    string wStr = txtKey.Text;
                    // An empty template stops the save before anything is written.
                    if (string.IsNullOrEmpty(wStr))
                    {
                        DrasaRiaMessageBox.ShowMsg("模板内容为空!");
                        return;
                    }
                    // The template text and the keyword list are stored together as one JSON
                    // object under KeyList, so reading them back must deserialize the same
                    // HWSettingJosn shape.
                    lstKey = new HWSettingJosn();
                    lstKey.keyStr = wStr;
                    lstHWSetting = new List<hwsetting>();
                    // The new empty list is replaced at once, so lstHWSetting and lstKey.lisKey
                    // refer to the grid's own bound list.
                    lstHWSetting = lstW;
                    lstKey.lisKey = lstHWSetting;
                    string hwStr = JsonConvert.SerializeObject(lstKey);
                    INIFile.GetInstance().IniWriteValue("POS", INIType.KeyList, hwStr);
                    // 保存纸张大小
                    string printerPaper = string.Format("{0}", cbbA4.SelectedValue);
                    INIFile.GetInstance().IniWriteValue("POS", INIType.PFPrintPaper, printerPaper);
                    SysConfig.GetInstance().SysINIData.PFPrintPaper = printerPaper;
                    //是否支持自定义内容打印
                    string isCustom = chkTableHand.Checked ? "1" : "0";
                    // The custom-print flag is written only to the INI file here; SysConfig is not
                    // updated with it.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.isCustomPrint, isCustom);
                    //表头高度
                    string PageHeaderHeight = txtPageHeaderHeight.Text.Trim();
                    // Header height and margins are stored as typed; they are parsed to decimals
                    // only when the report files are rewritten.
                    INIFile.GetInstance().IniWriteValue("POS", INIType.PageHeaderHeight, PageHeaderHeight);
                    //上边距
                    string TopMargin = txtTopMargin.Text.Trim();
                    INIFile.GetInstance().IniWriteValue("POS", INIType.TopMargin, TopMargin);
                    //下边距
                    string BottomMargin = txtBottomMargin.Text.Trim();
                    INIFile.GetInstance().IniWriteValue("POS", INIType.BottomMargin, BottomMargin);
                    //左边距
                    string LeftMargin = txtLeftMargin.Text.Trim();
                    INIFile.GetInstance().IniWriteValue("POS", INIType.LeftMargin, LeftMargin);
                    //右边距
                    string RightMargin = txtRightMargin.Text.Trim();
                    INIFile.GetInstance().IniWriteValue("POS", INIType.RightMargin, RightMargin);

                    WholesContent objWholes = new WholesContent();
                    objWholes.StoreTitle = txtTitle.Text.Trim();//小票标题
                    objWholes.IsUpperLow = ConvertData.GetBool(cbbCase.SelectedValue);//大小写
                    objWholes.StoreRemark = txtRemark.Text.Trim();//备注
                    objWholes.IsDisplayBarCode = ConvertData.GetBool(cbbDisplayBarCode.SelectedValue);//条码
                    objWholes.IsDisplaySpecificateion = ConvertData.GetBool(cbbDisplaySpecificateion.SelectedValue);//规格
                    objWholes.PrintLineNo = int.Parse(txtPrintLineNo.Value.ToString());//行距
                    objWholes.UnitPriceAmtNo = int.Parse(txtUnitPriceAmtNo.Value.ToString());//单价小数位
                    objWholes.NumberOfNo = int.Parse(txtNumberOfNo.Value.ToString());//单量小数位
                    objWholes.IsDisplayPayMent = ConvertData.GetBool(cbbDisplayPayMent.SelectedValue);//打印付款明细
                    objWholes.IsShowSubTTL = ConvertData.GetBool(cbbShowSubTTL.SelectedValue);//显示小计信息
                    objWholes.IsDisplayRetailPrice = ConvertData.GetBool(cbbRetailPrice.SelectedValue);//显示零售价
                    objWholes.IsHiddenHeader = ConvertData.GetBool(cbbHiddenHeader.SelectedValue);//表头列
                    objWholes.IsDisplayRemark = ConvertData.GetBool(cbbRemark.SelectedValue);//显示备注
                    objWholes.IsDisplaySZttlAmt = ConvertData.GetBool(cbbSZTtlAmt.SelectedValue);//小票显示饭扣小计
                    objWholes.IsDisplayPlaceOrgin = ConvertData.GetBool(cbbPlaceOrign.SelectedValue);//产地（小字）
                    objWholes.IsDisplayPlu = ConvertData.GetBool(cbbPlu.SelectedValue);//PLU打印
                    objWholes.IsZheKou = ConvertData.GetBool(cbbZheKou.SelectedValue);//打印折扣
                    // The display flags are saved as JSON to both the INI file and SysConfig
                    // before the report is rebuilt from the same object.
                    string jsonStr = new JsonFile<WholesContent>().GetJsonString(objWholes);
                    INIFile.GetInstance().IniWriteValue("POS", INIType.WholesContent, jsonStr);
                    SysConfig.GetInstance().SysINIData.WholesContent = jsonStr;
                    //设置批发小票格式
                    SetReportFormat(objWholes);
                    //设置打印机
                    SetReportHeader();
                    // Shown even when either report step failed, because both catch and log their
                    // own exceptions.
                    DrasaRiaMessageBox.ShowMsg("保存成功");
                }
                catch
                {
                    // Any exception from the INI writes or the number parsing lands here; values
                    // already written before it stay saved.
                    DrasaRiaMessageBox.ShowMsg("批发模板失败.", "批发模板设置");
                }
            }
        }
        #endregion

        private void chkTableHand_CheckedChanged(object sender, EventArgs e)
        {
            // The template text box can be edited only while the custom header option is on.
            if (chkTableHand.Checked)
            {
                txtKey.Enabled = true;
            }
            else
            {
                txtKey.Enabled = false;
            }
        }

        /// <summary>
        /// 设置所有IC卡，磁卡使用的加密key
        /// </summary>
        private void SetABZSPass()
        {
            // Without a store system code the keys are left unchanged.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                return;
            }
            // All three keys derive from the same base string: Key1 is the MD5 string of it after
            // IcChangeCharPositionByRight, and Key2 and Key3 join fixed text around it.
            string mkeyAA = "YOUR_CARD_KEY";
            SysConfig.GetInstance().Key1 = "" + Utils.ToMD5String(Card.IcChangeCharPositionByRight(mkeyAA));
            SysConfig.GetInstance().Key2 = "" + "A" + Card.ASCIIStr("ACBDEF") + "F" + mkeyAA;
            SysConfig.GetInstance().Key3 = "" + mkeyAA + "70FEDBCAAB66";
        }
        private void btnSaveIC_Click(object sender, EventArgs e)
        {
            // An empty read type selection is treated as "0".
            string strICReadType = string.IsNullOrEmpty(comICReadType.SelectedValue + "") ? "0" : comICReadType.SelectedValue.ToString();
            string IcIdReverse = "0";
            // ID reverse is stored as "1" only for read type "1" with the box checked; any other
            // combination stores "0".
            if (strICReadType == "1" && CbIdReverse.Checked)
            {
                IcIdReverse = "1";
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.IDReverse, IcIdReverse);
            SysConfig.GetInstance().SysINIData.IdReverse = IcIdReverse;
            //设备型号
            string strICEquipmentType = string.IsNullOrEmpty(comICEquipmentType.SelectedValue + "") ? "0" : comICEquipmentType.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICEquipmentType, strICEquipmentType);
            SysConfig.GetInstance().SysINIData.ICEquipmentType = strICEquipmentType;
            // Equipment types "1" and "2" refresh the card keys in SysConfig as soon as the type
            // is saved.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                SetABZSPass();
            }
            //扇区
            string strICSec = string.IsNullOrEmpty(comICSec.SelectedValue + "") ? "1" : comICSec.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICSec, strICSec);
            SysConfig.GetInstance().SysINIData.ICSec = strICSec;
            //扇区密码
            string strICSecPass = string.IsNullOrEmpty(txtICSecPass.Text) ? "ffffffffffff" : txtICSecPass.Text.Trim();//判断是否为空
            // Settings from the lines above are already written to the INI file and SysConfig, so
            // any validation that returns from here on leaves them saved and the later settings
            // unchanged.
            if (string.IsNullOrEmpty(strICSecPass))
            {
                DrasaRiaMessageBox.ShowMsg("扇区密码不能为空!");
                return;
            }
            else if (strICSecPass.Length < 6 || strICSecPass.Length > 12)
            {
                DrasaRiaMessageBox.ShowMsg("扇区密码不能小于6位或者大于12位!");
                return;
            }
            // Only the AES-encrypted form of the sector password, made with strkey, is stored in
            // the INI file and SysConfig.
            string strSqlocpwd = JsonFile<string>.AesEncrypt(strICSecPass, strkey);
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICSecPass, strSqlocpwd);
            SysConfig.GetInstance().SysINIData.ICSecPass = strSqlocpwd;
            //是否验密
            string strIsICPass = string.IsNullOrEmpty(cmbIsICPass.SelectedValue + "") ? "1" : cmbIsICPass.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsICPass, strIsICPass);
            SysConfig.GetInstance().SysINIData.IsIcPass = strIsICPass;
            //密码
            string strICPass = string.IsNullOrEmpty(txtICPass.Text) ? "" : txtICPass.Text.Trim();//判断是否为空
            // The card password must be present and exactly 6 characters only when password
            // checking is "1".
            if (SysConfig.GetInstance().SysINIData.IsIcPass == "1")
            {
                if (string.IsNullOrEmpty(strICPass))
                {
                    DrasaRiaMessageBox.ShowMsg("密码不能为空!");
                    return;
                }
                else if (strICPass.Length != 6)
                {
                    DrasaRiaMessageBox.ShowMsg("密码必须是6位!");
                    return;
                }
            }
            int I = 0;
            for (I = 0; I < strICPass.Length; I++)
            {
                if ((strICPass[I] >= '0' && strICPass[I] <= '9' || (strICPass[I] >= 'a'
                   && strICPass[I] <= 'f')) || (strICPass[I] >= 'A' && strICPass[I] <= 'F'))
                {
                    continue;//如果数据在0-9、a-f、A-F的范围中，则循环
                }
                break;//数据不在范围中，则直接结束循环
            }
            if (I != strICPass.Length)//长度相等时，表示字符串中所有的数据都是16进制形式的。
            {
                DrasaRiaMessageBox.ShowMsg("密码必须是16进制,0-9,a-f,A-F!");
                return;
            }
            //IC卡端口
            string strIcPort = string.IsNullOrEmpty(comICPort.SelectedValue + "") ? "0" : comICPort.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICPort, strIcPort);
            SysConfig.GetInstance().SysINIData.ICPort = strIcPort;
            //IC卡波特率
            string strIcBaud = string.IsNullOrEmpty(comICBaud.SelectedValue + "") ? "0" : comICBaud.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICBaud, strIcBaud);
            SysConfig.GetInstance().SysINIData.ICBaud = strIcBaud;
            //卡面号位数
            string strWriteData = txtICWriteDate.Text.Trim();
            if (string.IsNullOrEmpty(strWriteData))
            {
                DrasaRiaMessageBox.ShowMsg("卡面号位数不能为空!");
                return;
            }
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                // Equipment types "1" and "2" allow 3 to 30 digits on the card face, others 3 to
                // 8; for example "12" is refused for type "0" and accepted for type "1".
                if (DataParse.GetInt(strWriteData) < 3 || DataParse.GetInt(strWriteData) > 30)
                {
                    DrasaRiaMessageBox.ShowMsg("卡面号位数不能小于3位或者大于30位!");
                    return;
                }
            }
            else if (DataParse.GetInt(strWriteData) < 3 || DataParse.GetInt(strWriteData) > 8)
            {
                DrasaRiaMessageBox.ShowMsg("卡面号位数不能小于3位或者大于8位!");
                return;
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.ICWriteDate, strWriteData);
            SysConfig.GetInstance().SysINIData.ICWriteDate = strWriteData;
            // Only a masked value is logged so the password does not appear in the log.
            Log.SaveLogByBusiness("sqmm:******");
            //打开IC蜂鸣声音
            INIFile.GetInstance().IniWriteValue("POS", INIType.IcSoundBees, SwSoundBees.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.IcSoundBees = SwSoundBees.Checked ? "1" : "0";
            //自动阅读身份证
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenReadCard, uclOpenReadCard.Checked ? "1" : "0");
            // The INI file gets "1" or "0", while SysConfig holds the same setting as a bool.
            SysConfig.GetInstance().SysINIData.OpenReadCard = uclOpenReadCard.Checked;
            //记录日志表
            BLog.GetInstance().LogOperate(POSId,
                                       SysConfig.GetInstance().G_LoginStaff.CreatedBy,
                                       "IC",
                                       "******",
                                       0,
                                       base.StoreId,
                                       SysConfig.GetInstance().HandoverHId,
                                       null
                                       );
            try
            {
                bool ret = false;
                // With password checking on, the password and read type are saved together;
                // otherwise only the read type.
                if (SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                {
                    ret = ParamBLL.GetInstance().SaveICBasicSetting(StaffId, strICPass, strICReadType);
                }
                else
                {
                    ret = ParamBLL.GetInstance().SaveICReadTypeBasicSetting(StaffId, strICReadType);
                }
                if (ret)
                {
                    // The in-memory base parameters change only after the save returns true.
                    SysConfig.GetInstance().G_BaseParamConfig.BaseICPass = strICPass;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType = strICReadType;
                    // Without a network connection the local save stands and the upload is
                    // skipped.
                    if (GetNetStateIsOk(false) == false)
                    {
                        return;
                    }
                    // The upload runs on a background thread so the form does not wait, and as a
                    // background thread it does not keep the process alive on exit.
                    Thread thr = new Thread(new ThreadStart(UploadStoreParam));
                    thr.IsBackground = true;
                    thr.Start();
                }
            }
            catch
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "其它设置");
            }
        }

        private void UploadStoreParam()
        {
            // Only the pos_storeparam data set is uploaded.
            List<string> idList = new List<string>() { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(idList);
        }


        private void txtICWriteDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows every key except numbers, Enter and Backspace; char.IsNumber also accepts
            // other Unicode numerals, and pasted text is not filtered here.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != (char)Keys.Back)//不是数字或者回车键以及退格键
            {
                e.Handled = true;
            }
        }

        private void txtICPass_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the card face box, so hex letters a-f cannot be typed into the
            // password box.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != (char)Keys.Back)//不是数字或者回车键以及退格键
            {
                e.Handled = true;
            }
        }

        public void AddFormTabPage(string str, Form myForm)
        {
            // 如果是已存在的表单，则 不执行
            if (!tabControlIsForm(this.tabControl1, str))
            {
                this.tabControl1.TabPages.Add(str);//添加一个新的TabPage
                this.tabControl1.SelectTab(this.tabControl1.TabPages.Count - 1);//选择当前最新的窗体
                // The form is shown as a borderless, non-top-level child of the new page; its
                // Parent is set after Show.
                myForm.FormBorderStyle = FormBorderStyle.None;
                myForm.TopLevel = false;//非最高层次
                myForm.Show();//显示窗体
                myForm.Parent = this.tabControl1.SelectedTab;
                // Jumps back to the first tab after adding, which fires
                // tabControl1_SelectedIndexChanged when the index actually changes.
                this.tabControl1.SelectedIndex = 0;
            }
        }
        public bool tabControlIsForm(TabControl tab, string tabName)
        {
            for (int i = 0; i < tab.TabCount; i++)
            {
                // Matching is by exact page title, and the first match is also selected as a side
                // effect.
                if (tab.TabPages[i].Text == tabName)
                {
                    tab.SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }



        private void chkOpenStrOverlay_Click(object sender, EventArgs e)
        {
            // The overlay IP and port boxes are editable only while the overlay option is checked.
            if (chkOpenStrOverlay.Checked == true)
            {
                txtstrOverlayIp.Enabled = true;
                txtstrOverlayPort.Enabled = true;
            }
            else
            {
                txtstrOverlayIp.Enabled = false;
                txtstrOverlayPort.Enabled = false;
            }
        }

        private void btnDegeneration_Click(object sender, EventArgs e)
        {
            int linkTime = 0;
            // Text that does not parse leaves linkTime at 0, so it fails the check below like a
            // zero or negative value.
            int.TryParse(this.txtXcConnectTime.Text.ToString() ?? "", out linkTime);
            if (linkTime <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("工作时间不能小于 0 ");
                return;
            }
            string linkPort = cbxXcPort.SelectedValue.ToString() ?? "";
            // The entry "无" counts the same as no port.
            if (string.IsNullOrEmpty(linkPort) || linkPort.Equals("") || linkPort.Equals("无"))
            {
                DrasaRiaMessageBox.ShowMsg("端口号不能为空！");
                return;
            }

            // Values are copied into the shared objHWMaster, which is what the BLL persists.
            objHWMaster.LinkXcControllerType = cbxXcType.SelectedValue.ToString() ?? "";
            objHWMaster.LinkXcPort = cbxXcPort.SelectedValue.ToString() ?? "";
            objHWMaster.LinkXcBaudrate = cbxXcBaudrate.SelectedValue.ToString() ?? "";
            objHWMaster.LinkXcConnectTime = linkTime <= 0 ? "5" : linkTime + "";
            objHWMaster.LinkXcIsOpenDemagnetizing = chkIsOpenDegen.Checked ? "1" : "0";
            objHWMaster.LinkXcScanDegen = ckbScanDegen.Checked ? "1" : "0";
            bool result = HardwareSettingBLL.GetInstance().SaveDemagnetizingSetting(objHWMaster);
            // SysConfig is updated only on success, and then only five of the six values;
            // LinkXcScanDegen is saved and logged but not copied into G_hardwareConfig.
            if (result)
            {
                SysConfig.GetInstance().G_hardwareConfig.LinkXcControllerType = objHWMaster.LinkXcControllerType;
                SysConfig.GetInstance().G_hardwareConfig.LinkXcPort = objHWMaster.LinkXcPort;
                SysConfig.GetInstance().G_hardwareConfig.LinkXcBaudrate = objHWMaster.LinkXcBaudrate;
                SysConfig.GetInstance().G_hardwareConfig.LinkXcConnectTime = objHWMaster.LinkXcConnectTime;
                SysConfig.GetInstance().G_hardwareConfig.LinkXcIsOpenDemagnetizing = objHWMaster.LinkXcIsOpenDemagnetizing;
                Log.SaveLogByBusiness(string.Format("关闭或开启消磁器:{4},消磁器类型:{0},消除器端口:{1},波特率:{2},连接时间:{3},扫码后消磁:{5}",
                    new object[6] {
                    objHWMaster.LinkXcControllerType,objHWMaster.LinkXcPort,objHWMaster.LinkXcBaudrate,objHWMaster.LinkXcConnectTime.ToString(),
                    objHWMaster.LinkXcIsOpenDemagnetizing,objHWMaster.LinkXcScanDegen}
                    ));
                DrasaRiaMessageBox.ShowMsg("保存成功.", "消磁器设置");
                // Setting DialogResult closes the form when it was shown modally.
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "消磁器设置");
                Log.SaveLogByError("电子称设置 " + result);
            }

        }

        private void btnsettingChannelCode_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbInventoryComPort.SelectedValue + ""))
            {
                DrasaRiaMessageBox.ShowMsg("请先选择端口号！", "错误提示");
                return;
            }
            if (this.txtChannelCode.Text.Length == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先输入频道号！", "错误提示");
                return;
            }

            // The channel is saved before the port is opened, so it stays saved even if the port
            // fails or the device does not answer.
            INIFile.GetInstance().IniWriteValue("POS", INIType.InventoryChannelCode, this.txtChannelCode.Text);
            SysConfig.GetInstance().SysINIData.InventoryChannelCode = this.txtChannelCode.Text;

            // The port is closed before being configured, because SerialPort does not allow
            // PortName to change while it is open.
            if (this.serialPort1 != null && this.serialPort1.IsOpen)
            {
                this.serialPort1.Close();
            }
            this.serialPort1.RtsEnable = false;
            this.InitializeSerialPort();
            try
            {
                // A port that cannot be opened is only logged, with no message to the user.
                this.serialPort1.Open();
            }
            catch
            {
                Log.SaveLogByError("盘点机无法打开通讯端口!");
                return;
            }
            m_nIdle = 0;
            byte[] byteTx = new byte[5];
            byteTx[0] = 0xFD;
            byteTx[1] = 0xFC;
            byteTx[2] = 0x03;
            int nChannel;
            if (!int.TryParse(this.txtChannelCode.Text, out nChannel))//頻道號
            {
                // The port is closed again here because no frame is sent.
                this.serialPort1.Close();
                DrasaRiaMessageBox.ShowMsg("请先输入频道号！", "错误提示");
                return;
            }
            // The channel goes out as two bytes, high then low; 300 gives 0x01 and 0x2C.
            byteTx[3] = (byte)(nChannel / 256);
            byteTx[4] = (byte)(nChannel % 256);
            m_nFlag = 1;
            m_nStartFlag = 0;
            // The frame is sent up to three times, 300ms apart, stopping early once m_nStartFlag
            // is positive; DoEvents lets pending messages run between tries. The port stays open
            // afterwards.
            for (int i = 0; i < 3; i++)
            {
                if (m_nStartFlag > 0)
                {
                    break;
                }
                this.serialPort1.Write(byteTx, 0, 5);
                Thread.Sleep(300);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        private void InitializeSerialPort()
        {
            // The port is set to 8 data bits, no parity, one stop bit, no handshake and no DTR or
            // RTS.
            this.serialPort1.DataBits = 8;
            // Mono's SerialPort implements neither DiscardNull nor ParityReplace (NotImplementedException); both keep their defaults, the values set here.
            try { this.serialPort1.DiscardNull = false; } catch (NotImplementedException) { }
            this.serialPort1.DtrEnable = false;
            this.serialPort1.Handshake = Handshake.None;
            this.serialPort1.Parity = Parity.None;
            try { this.serialPort1.ParityReplace = Convert.ToByte("63"); } catch (NotImplementedException) { }
            this.serialPort1.RtsEnable = false;
            this.serialPort1.StopBits = StopBits.One;
            // The caller has already checked that a port is selected, so SelectedValue is not null
            // here.
            this.serialPort1.PortName = cmbInventoryComPort.SelectedValue.ToString();
            this.serialPort1.BaudRate = DBAccess.EAI.ClsGlobal.defaultBaudRate;
        }
    }
}
