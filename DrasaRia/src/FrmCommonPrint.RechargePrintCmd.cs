/*
 * Builds a stored-value card recharge or refund receipt as one list of raw printer command bytes
 * and sends that list to a receipt printer once per requested copy. Text comes from the recharge
 * data object, the charge ticket templates and system settings, and each line ends in CRLF. The
 * PrintDocument only picks and checks the printer name; the bytes go out through the local printer
 * name or through a network socket. Order matters: the init, row-spacing and alignment commands
 * must come before the text they affect, and the cut command is last.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.Report;
using DrasaRia.Sockets;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrasaRia.TData;

namespace DrasaRia
{
    public partial class FrmCommonPrint : BaseForm
    {
        /// <summary>
        /// 会员充值小票
        /// </summary>
        /// <param name="cpd"></param>
        private void doChargePrintCmd(CustPrintData cpd, string pType)
        {
            // The charge templates are read by the keys TICKETNAME, SALESMANID, SALESMANNAME,
            // CHARGE, PRESENT and CURBALANCE below, so an empty or null set stops here with a
            // message before anything is built.
            var tkList = PTemplateManager.GetInstance().dictChargeTemplate;
            if (tkList == null || tkList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("打印模板数据有误，请检查！");
                return;
            }
            // A null data object returns silently, but only after the template check, so bad
            // templates are reported even when there is nothing to print.
            if (cpd == null)
                return;

            // The document is disposed at the end of the block and only serves to resolve and
            // check the printer name that the raw send uses.
            using (PrintDocument pd = new PrintDocument())
            {
                string printer = SysConfig.GetInstance().SysINIData.SalePrinter;
                // An empty SalePrinter setting falls back to the default printer's name.
                pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(printer) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : printer;
                // An invalid printer name (none installed, or a configured name that does not
                // exist) stops the method before any bytes are built or sent.
                if(pd.PrinterSettings.IsValid == false)
                {
                    DrasaRiaMessageBox.ShowMsg("请先设置前台打印机！");
                    return;
                }

                pd.PrinterSettings.DefaultPageSettings.Margins.Left = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Right = 0;
                pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 0;

                TicketContent tkContent;
                Ticket tk = new Ticket();
                if (tk == null) return;

                // Sets the character width of the dotted separator: PrintPaperSize "1" gives the
                // 76 mm count, "2" the 80 mm count, and any other value keeps the 58 mm count.
                int seprateLine = PrintCmdByte.FiftyEightNum;
                if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "1")
                {
                    seprateLine = PrintCmdByte.SeventySixNum;
                }
                else if (SysConfig.GetInstance().SysINIData.PrintPaperSize == "2")
                {
                    seprateLine = PrintCmdByte.EightytNum;
                }

                // Collects every command and text byte in print order; the whole list is sent as
                // one block for each copy.
                List<byte> cmdList = new List<byte>();

                //初始化打印机指令 
                cmdList.AddRange(PrintCmdByte.getCmdInitPrinter());

                cmdList.AddRange(PrintCmdByte.CmdRowPadding(SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace));

                string amtFormat = string.Format("N{0}", SysConfig.GetInstance().G_PrintSettingConfig.PrintAmountFormat);//小数位数

                // Centre alignment holds for the title and store name only, until left alignment
                // is switched on again below.
                cmdList.AddRange(PrintCmdByte.CmdTextMiddle());
                string lineStr = "\r\n";
                //先打印 小票模板名称 门店名称
                string ticketName = string.Empty;
                string printName = tkList["TICKETNAME"].Content;
                // An empty pType means a recharge, which prints the template title with a reprint
                // suffix when Reprint is set; any non-empty pType prints fixed refund titles, so
                // for example a reprinted refund reads "储值卡退款-重印单".
                if (string.IsNullOrEmpty(pType))
                {
                    ticketName = Reprint ? printName + "-重印单" : printName;
                }
                else
                {
                    ticketName = Reprint ? "储值卡退款-重印单" : "储值卡退款单";
                }
                
                cmdList.AddRange(Utils.StrToByte(ticketName + lineStr));
                cmdList.AddRange(Utils.StrToByte(CommonLablePrint.GetCustomStoreName() + lineStr));
                
                cmdList.AddRange(PrintCmdByte.CmdTextLeft());
                cmdList.AddRange(Utils.StrToByte("单号:" + cpd.rechargeNo + lineStr));
                cmdList.AddRange(Utils.StrToByte(string.Format("收银机:{0} 收银员:{1}", cpd.posId, SysConfig.GetInstance().G_LoginStaff.StaffCode) + lineStr));

                //导购员编号
                tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["SALESMANID"]);
                tkContent.Content = string.Format("导购员编号:{0}", cpd.salesmanrCode);
                cmdList.AddRange(Utils.StrToByte(tkContent.Content + lineStr));

                //导购员名称
                tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["SALESMANNAME"]);
                tkContent.Content = string.Format("导购员名称:{0}", cpd.salesmanName);
                cmdList.AddRange(Utils.StrToByte(tkContent.Content + lineStr));

                cmdList.AddRange(Utils.StrToByte(string.Format("充值日期:{0}", cpd.rechargeDate) + lineStr));
                cmdList.AddRange(Utils.StrToByte(string.Format("打印时间:{0}", Utils.CurrentDateTimeToString) + lineStr));
                cmdList.AddRange(Utils.StrToByte(getDottedLineStr(seprateLine)));//虚线

                string cmTitle = string.Empty;
                string vipOf = SysConfig.GetInstance().SysINIData.CustRechargeTicketAnonym;
                // Masking is on only when CustRechargeTicketAnonym is exactly "1"; it then hides
                // the member name, the card number and the card number inside the remark.
                bool boPhoneAnonym = vipOf == "1" ? true : false;

                //会员名称
                if (boPhoneAnonym)
                {
                    cmTitle = string.Format("会员:{0}", Common.Utils.GetHideCustName(cpd.custName));
                }
                else
                {
                    cmTitle = string.Format("会员:{0}", cpd.custName);
                }
                cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));

                //会员卡号
                string vipCodeStr = string.Empty;
                string hideStr = "";
                string custCode = cpd.custCode;
                if (boPhoneAnonym)
                {
                    // The masked card number comes from GetHideCustCode with mode "1"; unmasked,
                    // the raw code is printed.
                    custCode = Utils.GetHideCustCode(cpd.custCode, "1");
                }
                else
                {
                    custCode = cpd.custCode;
                }
                vipCodeStr = string.Format("卡号:{0}", custCode);

                cmdList.AddRange(Utils.StrToByte(vipCodeStr + lineStr));

                //充值前余额
                string preBalanceStr = string.Format("上次余额:{0}", cpd.preBalanceAmt);
                cmdList.AddRange(Utils.StrToByte(preBalanceStr + lineStr));

                string chargeStr = string.Empty;
                //充值类型
                string chargeTypeName = tkList["CHARGE"].Content;
                //充值金额
                tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["CHARGE"]);
                if (string.IsNullOrEmpty(pType))
                {
                    chargeStr = string.Format(chargeTypeName, cpd.rechargeAmt, cpd.PayName);
                }
                else
                {
                    // For refunds every "充值" in the template text becomes "退款", so a template such
                    // as "充值:{0} {1}" prints as "退款:100 现金" for amount 100 paid in cash.
                    chargeTypeName = chargeTypeName.Replace("充值", "退款");
                    chargeStr = string.Format(chargeTypeName, cpd.rechargeAmt, cpd.PayName);
                }
              
                cmdList.AddRange(Utils.StrToByte(chargeStr + lineStr));

                // Gift amount and gift points print only for recharges and only when non-zero; the
                // amount uses the PRESENT template as its format string.
                if (string.IsNullOrEmpty(pType))
                {
                    //赠送金额
                    if (cpd.freeAmt != 0)
                    {
                        cmdList.AddRange(Utils.StrToByte(string.Format(tkList["PRESENT"].Content, cpd.freeAmt) + lineStr));
                    }
                    //赠送积分
                    if (cpd.freePoint != 0)
                    {
                        cmdList.AddRange(Utils.StrToByte(string.Format("赠送积分:{0}", cpd.freePoint) + lineStr));
                    }
                }
                //充值后余额
                cmdList.AddRange(Utils.StrToByte(string.Format("当前余额:{0}", cpd.ttlUseRecharge) + lineStr));

                // Gift-card lines reuse the CURBALANCE template and swap its "当前余额" label; if the
                // template lacks that text, both lines keep the original label.
                if (cpd.cardBalanceAmt > 0)
                {
                    tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["CURBALANCE"]);
                    tkContent.Content = tkContent.Content.Replace("当前余额", "赠送购物卡金额");
                    cmdList.AddRange(Utils.StrToByte(string.Format(tkContent.Content, cpd.cardBalanceAmt) + lineStr));

                    tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["CURBALANCE"]);
                    tkContent.Content = tkContent.Content.Replace("当前余额", "购物卡总余额");
                    cmdList.AddRange(Utils.StrToByte(string.Format(tkContent.Content, cpd.cardRemainAmt) + lineStr));
                }

                // The printed minimum value is the smaller of minCustValue and ttlRecharge: with a
                // minimum of 500, a total of 800 prints 500 and a total of 300 prints 300; equal
                // values print the total, which is the same number.
                if (cpd.minCustValue > 0 )
                {
                    var jsAmt = cpd.rechargeAmt + cpd.freeAmt;
                    if(cpd.ttlRecharge > cpd.minCustValue)
                    {
                        tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["CURBALANCE"]);
                        tkContent.Content = "保底金额:" + cpd.minCustValue;
                        tkContent.FixedMode = 4;
                        cmdList.AddRange(Utils.StrToByte(tkContent.Content + lineStr));
                    }
                    else
                    {
                        tkContent = PrintTpl.GetInstance().ConvertDB2Ticket(tkList["CURBALANCE"]);
                        tkContent.Content = "保底金额:" + cpd.ttlRecharge;
                        tkContent.FixedMode = 4;
                        cmdList.AddRange(Utils.StrToByte(tkContent.Content + lineStr));
                    }
                }

                /*目前只支持打印主次卡统一数量*/
                if (cpd.itemtimesCount > 0)
                {
                    cmdList.AddRange(Utils.StrToByte("赠送次卡张数:" + cpd.itemtimesCount + lineStr));
                    cmdList.AddRange(Utils.StrToByte("次卡总张数:" + cpd.itemtimesAllCount + lineStr));
                }
                if (cpd.couponCount > 0)
                {
                    cmdList.AddRange(Utils.StrToByte("赠送优惠券张数:" + cpd.couponCount + lineStr));
                    cmdList.AddRange(Utils.StrToByte("优惠券总张数:" + cpd.couponAllCount + lineStr));
                }

                cmTitle = string.Empty;
                if(boPhoneAnonym)
                {
                    // When masking, each occurrence of the raw card number in the remark is
                    // replaced with hideStr.
                    string tempRemark = cpd.Remark.Replace(cpd.custCode, hideStr);//备注中的卡号也需要替换
                    cmTitle = string.Format("备注:" + tempRemark);
                }
                else
                {
                    cmTitle = string.Format("备注:" + cpd.Remark);
                }
                cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));

                if (cpd.CustreChargeactItemList != null && cpd.CustreChargeactItemList.Count > 0)
                {
                    //会员充值赠送商品如下:
                    cmTitle = string.Format("会员充值赠送商品如下:");
                    cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));

                    int j = 1;
                    foreach (CustreChargeactItemListMaster item in cpd.CustreChargeactItemList)
                    {
                        // With CustreChargeactItemIsShowCode "1", each gift item takes two lines,
                        // for example "1.name" then "(条码:code,数量:2)"; otherwise it takes one line,
                        // "1.name(数量:2)", with numbering from 1.
                        if (SysConfig.GetInstance().SysINIData.CustreChargeactItemIsShowCode == "1")
                        {
                            cmTitle = string.Format(j + "." + item.itemName);
                            cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));

                            cmTitle = string.Format("(条码:" + item.itemCode + ",数量:" + item.quantity + ")");
                            cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));
                        }
                        else
                        {
                            cmTitle = string.Format(j + "." + item.itemName + "(数量:" + item.quantity + ")");
                            cmdList.AddRange(Utils.StrToByte(cmTitle + lineStr));
                        }
                        j++;
                    }
                }

                //当需要打印活动说项
                if (!string.IsNullOrEmpty(cpd.reactRemark))
                {
                    cmdList.AddRange(Utils.StrToByte(cpd.reactRemark + lineStr));
                }

                // A null or empty copy count is written back to the data object as "1", so the
                // default also persists on cpd.
                if(cpd.printTickerNum == "" || cpd.printTickerNum == null)
                {
                    cpd.printTickerNum = "1";
                }
                //打印多少联
                var printCount = cpd.printTickerNum.GetInt();

                // FooterBlankRow blank lines are added before the cut command to push the last
                // text past the cutter.
                if (SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow > 0)
                {
                    //打印小票尾部空格
                    for (var rowIndex = 0; rowIndex < SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow; rowIndex++)
                    {
                        cmdList.AddRange(Utils.StrToByte(" " + Environment.NewLine));
                    }
                }

                //切纸
                cmdList.AddRange(PrintCmdByte.getCmdCutPaper());

                var printIfG = false;
                // With PrintType "1", the printer status is checked once; a failed check only
                // shows a warning, and printing still goes ahead.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType) && SysConfig.GetInstance().SysINIData.PrintType.Equals("1"))
                {
                    printIfG = Printer.GetInstance().GetPrintStatus(pd.PrinterSettings.PrinterName);
                    if (!printIfG)
                    {
                        DrasaRiaMessageBox.ShowMsg(" 请检查---其他--参数设置--硬件设置 中的前台小票是否开启或检查打印机是否有纸张.", 2);
                    }
                }

                // Each copy resends the whole list, including the init and cut commands, so every
                // copy starts fresh and is cut on its own; a count of zero or less prints nothing.
                for (var iC = 0; iC < printCount; iC++)
                {
                    //发送打印指令
                    if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.PrintType) 
                        && SysConfig.GetInstance().SysINIData.PrintType.Equals("2")
                         && !string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.IpPrint))
                    {
                        if (Regex.IsMatch(SysConfig.GetInstance().SysINIData.IpPrint, "^((2[0-4]\\d|25[0-5]|[01]?\\d\\d?)\\.){3}(2[0-4]\\d|25[0-5]|[01]?\\d\\d?)$"))
                        {
                            //网络打印方式
                            SocketPrinter.GetInstace().Close();
                  
                            string msg = "";
                            SocketPrinter.GetInstace().IpPrint(SysConfig.GetInstance().SysINIData.IpPrint, cmdList, out msg);
                            // The send result is shown only when it is non-empty and lacks the
                            // success text "发送数据成功".
                            if (!string.IsNullOrEmpty(msg) && msg.Contains("发送数据成功") == false)
                            {
                                DrasaRiaMessageBox.ShowMsg(msg);
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(SysConfig.GetInstance().SysINIData.IpPrint + "不符合IP地址规则，请检查后重试！");
                        }
                    }
                    else
                    {
                        //本地打印方式
                        PrinterCmd.SendCmdData(pd.PrinterSettings.PrinterName, cmdList.ToArray());
                    }
                }
            }
        }
    }
}
