/*
 * Builds and prints a takeout order receipt for this form. doTakeoutPrint reads the cached takeout
 * template dictionary and turns each named entry into a TicketContent through
 * PrintTpl.ConvertDB2Ticket. It then overwrites that entry's text with data from the WaimaiMaster
 * header and WaimaiDetailMaster lines and appends it to a Ticket in print order. The ticket runs
 * from title, day sequence and order numbers, through the item table, totals and discounts,
 * customer and delivery details, to barcodes, footer and QR codes. SysConfig settings hide the
 * price or amount columns, choose the item-row layout and set how many copies print. Flavor,
 * topping, delivery-mode and member text is also appended to the form's OSDstr field, and results
 * are written to the business or error log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia {
    public partial class FrmCommonPrint : BaseForm {
        /// <summary>
        /// Prints wmItem and its detail lines listWm on printerName. type "cgd" selects the stub
        /// titles; any other value selects the normal titles. The form's Reprint and StaffName
        /// members feed the title and the cashier line. wmItem is read almost everywhere without a
        /// guard. listWm is counted and indexed in the item section. Callers therefore pass both
        /// non-null.
        /// </summary>
        private void doTakeoutPrint(WaimaiMaster wmItem, List<WaimaiDetailMaster> listWm, string type, string printerName) {
            // Shared template dictionary keyed by section name. Every later read uses the indexer,
            // so a missing key such as TITLE or MSPLIT1 throws KeyNotFoundException instead of
            // skipping that section.
            Dictionary<string, PrintTemplateMaster> dictTTemplate = PTemplateManager.GetInstance().dictTakeoutTemplate;
            // Only a null or empty dictionary is caught here; a message is shown and nothing is
            // printed.
            if (dictTTemplate == null || dictTTemplate.Count == 0) {
                DrasaRiaMessageBox.ShowMsg("外卖单打印模板数据有误，请检查！", new int[0]);
                return;
            }
            // The PrintDocument is disposed when the using block ends, after every copy has been
            // sent through Printer.DoPrint.
            using (PrintDocument doc = new PrintDocument()) {
                // A null or empty printerName falls back to the printer named in the new
                // document's default page settings. This is also the name GetPrintStatus checks
                // after each copy.
                doc.PrinterSettings.PrinterName = string.IsNullOrEmpty(printerName) ? doc.DefaultPageSettings.PrinterSettings.PrinterName : printerName;
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                // Ticket keeps its lines in the order they are added. content is reassigned to a
                // fresh ConvertDB2Ticket result for each section before its text and layout are
                // changed and it is added.
                Ticket ticket = new Ticket();
                if (ticket == null) {
                    return;
                }
                // The first ticket line takes its formatting from the TITLE template; its text is
                // replaced by the source title chosen below.
                TicketContent content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TITLE"]);
                content.Content = ((Reprint) ? (dictTTemplate["MTICKETNAME"].Content + "-重印单") : (dictTTemplate["MTICKETNAME"].Content ?? "")).Replace("rn", "\r\n");
                // The title depends on three inputs: Reprint, whether type is "cgd", and
                // WaiMaiTypeEnum. The enum is tested in a fixed order: MeiTuan, Eleme, FenSi,
                // ThirdTakeOut, Jd, then everything else. Example: a reprinted stub of a WMType.Jd
                // order gets the Jd stub-reprint title.
                if (Reprint) {
                    if (type == "cgd") {
                        if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                            content.Content = "美团外卖-存根单-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Eleme) {
                            content.Content = "饿了么外卖-存根单-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.FenSi) {
                            content.Content = "粉丝达人-存根单-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.ThirdTakeOut) {
                            // ThirdTakeOut orders use fromTypeName in the title only when both
                            // fromType and fromTypeName are non-empty; otherwise a fixed name is
                            // used.
                            if (!string.IsNullOrEmpty(wmItem.fromType) && !string.IsNullOrEmpty(wmItem.fromTypeName)) {
                                content.Content = wmItem.fromTypeName + "-存根单-重印单";
                            } else {
                                content.Content = "餐道-存根单-重印单";
                            }
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Jd) {
                            content.Content = "京东外卖-存根单-重印单";
                        } else {
                            // isPre is checked only in the final else branch. Only orders outside
                            // the listed enum values get the pre-order suffix in their title.
                            if (wmItem.isPre == "1") {
                                content.Content = "微店-存根单-重印单(预约单)";
                            } else {
                                content.Content = "微店-存根单-重印单";
                            }
                        }
                    } else {
                        // Reprints that are not stubs follow the same enum order as the stub
                        // branch above, without the stub segment.
                        if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                            content.Content = "美团外卖-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Eleme) {
                            content.Content = "饿了么外卖-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.FenSi) {
                            content.Content = "粉丝达人-重印单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.ThirdTakeOut) {
                            if (!string.IsNullOrEmpty(wmItem.fromType) && !string.IsNullOrEmpty(wmItem.fromTypeName)) {
                                content.Content = wmItem.fromTypeName + "-重印单";
                            } else {
                                content.Content = "餐道-重印单";
                            }
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Jd) {
                            content.Content = "京东外卖-重印单";
                        } else {
                            if (wmItem.isPre == "1") {
                                content.Content = "微店-重印单(预约单)";
                            } else {
                                content.Content = "微店-重印单";
                            }
                        }
                    }
                } else {
                    // First prints use the same selection as the reprint branch, without the
                    // reprint suffix.
                    if (type == "cgd") {
                        if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                            content.Content = "美团外卖-存根单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Eleme) {
                            content.Content = "饿了么外卖-存根单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.FenSi) {
                            content.Content = "粉丝达人-存根单";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.ThirdTakeOut) {
                            if (!string.IsNullOrEmpty(wmItem.fromType) && !string.IsNullOrEmpty(wmItem.fromTypeName)) {
                                content.Content = wmItem.fromTypeName + "-存根单";
                            } else {
                                content.Content = "餐道-存根单";
                            }
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Jd) {
                            content.Content = "京东外卖-存根单";
                        } else {
                            if (wmItem.isPre == "1") {
                                content.Content = "微店-存根单(预约单)";
                            } else {
                                content.Content = "微店-存根单";
                            }
                        }
                    } else {
                        if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                            content.Content = "美团外卖";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Eleme) {
                            content.Content = "饿了么外卖";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.FenSi) {
                            content.Content = "粉丝达人";
                        } else if (wmItem.WaiMaiTypeEnum == WMType.ThirdTakeOut) {
                            if (!string.IsNullOrEmpty(wmItem.fromType) && !string.IsNullOrEmpty(wmItem.fromTypeName)) {
                                // On a plain first print, a ThirdTakeOut order shows just
                                // fromTypeName when both source fields are set.
                                content.Content = wmItem.fromTypeName;
                            } else {
                                content.Content = "餐道";
                            }
                        } else if (wmItem.WaiMaiTypeEnum == WMType.Jd) {
                            content.Content = "京东外卖";
                        } else {
                            if (wmItem.isPre == "1") {
                                content.Content = "微店(预约单)";
                            } else {
                                content.Content = "微店";
                            }
                        }
                    }
                }
                // The return marker is decided from the first detail line only. If its
                // ReturnKPrint is "1", or the order status is "9" (null counts as empty), 【退】 is
                // put before the title and the order id is logged. With a null or empty listWm no
                // marker is added, even when the status is "9".
                if (listWm != null && listWm.Count > 0) {
                    if (listWm[0].ReturnKPrint == "1" || (wmItem.status ?? "") == "9") {
                        content.Content = "【退】" + content.Content;
                        TLog.Log.SaveLogByBusiness("退货打印小票,单号:" + wmItem.orderId);
                    }
                }
                // The title is added only after the prefix step, so the printed title carries any
                // return marker.
                ticket.Content.Add(content);
                if (wmItem != null) {
                    // The day-sequence line prints only when daySeq is non-empty. Its label comes
                    // from the waimaiType letter code, not from WaiMaiTypeEnum. "m", "e", "f" and
                    // "c" each have their own label, with "c" preferring fromTypeName; any other
                    // code gets the self-operated label. Example: waimaiType "e" with daySeq "12"
                    // gives the e label followed by ":#12".
                    if (!string.IsNullOrEmpty(wmItem.daySeq ?? "")) {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["DAYSEQ"]);
                        string txtDaySeq = string.Empty;
                        if (wmItem.waimaiType == "m") {
                            txtDaySeq = "美团:#" + wmItem.daySeq.ToString();
                        } else if (wmItem.waimaiType == "e") {
                            txtDaySeq = "饿了么:#" + wmItem.daySeq.ToString();
                        } else if (wmItem.waimaiType == "f") {
                            txtDaySeq = "粉丝达人:#" + wmItem.daySeq.ToString();
                        } else if (wmItem.waimaiType == "c") {
                            if (!string.IsNullOrEmpty(wmItem.fromType) && !string.IsNullOrEmpty(wmItem.fromTypeName)) {
                                txtDaySeq = wmItem.fromTypeName + ":#" + wmItem.daySeq.ToString();
                            } else {
                                txtDaySeq = "餐道:#" + wmItem.daySeq.ToString();
                            }
                        } else {
                            txtDaySeq = "自营:#" + wmItem.daySeq.ToString();
                        }
                        // txtDaySeq is used as a format string with createdTime as argument {0}. A
                        // brace in daySeq or fromTypeName would make string.Format throw
                        // FormatException.
                        content.Content = string.Format(txtDaySeq, wmItem.createdTime);
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }
                }
                // The logo section comes straight from the TOPLOGO template, with no text
                // override.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TOPLOGO"]);
                ticket.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSHOPNAME"]);
                // The shop name comes from CommonLablePrint.GetCustomStoreName and replaces the
                // template text.
                content.Content = CommonLablePrint.GetCustomStoreName();
                ticket.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TITLE"]);
                // A null TITLE text is replaced with an empty string in the shared dictionary
                // itself, so the change stays in place for later calls. The Replace then turns
                // each literal "rn" pair into a line break; for example, "OpenrnDaily" prints as
                // two lines.
                dictTTemplate["TITLE"].Content = dictTTemplate["TITLE"].Content ?? "";
                content.Content = dictTTemplate["TITLE"].Content.Replace("rn", "\r\n");
                content.FixedMode = 3;
                // A title that still contains the literal 页头文字 is skipped. The exception is a
                // pre-order (isPre "1"), where that text is replaced by a fixed pre-order heading
                // that does print.
                if (!content.Content.Contains("页头文字")) {
                    ticket.Content.Add(content);
                } else {
                    if (wmItem.isPre == "1") {
                        content.Content = "预定单外卖单";
                        ticket.Content.Add(content);
                    }
                }
                // The pickup number line prints as "#:" followed by the number, and only when
                // pickUpNumber is non-empty.
                if (!string.IsNullOrEmpty(wmItem.pickUpNumber)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["PICKUPNUMBER"]);
                    content.Content = "#:" + wmItem.pickUpNumber;
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCASHIERNO"]);
                // The MCASHIERNO template text is a format string; the form's StaffName fills {0}.
                content.Content = string.Format(dictTTemplate["MCASHIERNO"].Content, StaffName);
                content.FixedMode = 4;
                ticket.Content.Add(content);
                // Table code, table name and person count each print only when non-empty, each
                // through its own template's format string.
                if (!string.IsNullOrEmpty(wmItem.tableCode)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TABLENO"]);
                    content.Content = string.Format(dictTTemplate["TABLENO"].Content, wmItem.tableCode);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                if (!string.IsNullOrEmpty(wmItem.tableName)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TABLENAME"]);
                    content.Content = string.Format(dictTTemplate["TABLENAME"].Content, wmItem.tableName);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // personNum is converted to text both for the emptiness check and for the format
                // argument.
                if (!string.IsNullOrEmpty(wmItem.personNum.ToString())) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["PERSONNUM"]);
                    content.Content = string.Format(dictTTemplate["PERSONNUM"].Content, wmItem.personNum.ToString());
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // MSERIALNO is formatted with userOrderNo, then only the text between the first
                // and second colon is kept and given a fixed label. Example: template "No:{0}"
                // with userOrderNo "A100" gives "No:A100", sn[1] is "A100", and the line reads
                // 订单号:A100. A result with no colon makes sn[1] throw IndexOutOfRangeException. A
                // userOrderNo that contains a colon is cut at that colon.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSERIALNO"]);
                content.Content = string.Format(dictTTemplate["MSERIALNO"].Content, wmItem.userOrderNo);
                string strSerialNo = "";
                string[] sn = content.Content.Split(new char[]{':'});
                // The loop starts and ends at the last index, so its body runs exactly once and
                // always takes sn[1], whatever the segment count.
                for (int snIndex = sn.Length - 1; snIndex <= sn.Length - 1; snIndex++) {
                    strSerialNo = sn[1];
                }
                content.Content = "订单号:" + strSerialNo;
                content.FixedMode = 4;
                ticket.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MRECVTIME"]);
                // The order time comes from createdTime under a fixed label; the MRECVTIME
                // template supplies only the formatting.
                content.Content = "下单时间:" + wmItem.createdTime;
                content.FixedMode = 4;
                ticket.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSPLIT1"]);
                ticket.Content.Add(content);
                // nNoShowPrice and nNoShowAmt become 1 only when the INI values are exactly "1".
                // They control both the header columns and every item row below.
                int nNoShowPrice = 0;
                if (SysConfig.GetInstance().SysINIData.WMNoShowPrice == "1") {
                    nNoShowPrice = 1;
                }
                int nNoShowAmt = 0;
                if (SysConfig.GetInstance().SysINIData.WMNoShowAmt == "1") {
                    nNoShowAmt = 1;
                }
                // Header column widths are percentages of the line. With price and amount shown:
                // name 31, price 23, quantity 23, amount 23, which sums to 100. With both hidden:
                // name 60 and quantity 40. Hiding only one column drops its 23 without widening
                // the others.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTITLENAME"]);
                content.Content = string.Format(dictTTemplate["MTITLENAME"].Content, "品名");
                if (nNoShowPrice == 1 && nNoShowAmt == 1) {
                    content.WidthPercent = 60;
                } else {
                    content.WidthPercent = 31;
                }
                content.TextAlign = 0;
                content.FixedMode = 4;
                ticket.Content.Add(content);
                if (nNoShowPrice == 0) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTITLEPRICE"]);
                    content.Content = string.Format(dictTTemplate["MTITLEPRICE"].Content, "单价");
                    content.FixedMode = 4;
                    content.WidthPercent = 23;
                    ticket.Content.Add(content);
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTITLEQTY"]);
                content.Content = string.Format(dictTTemplate["MTITLEQTY"].Content, "数量");
                // Only when both columns are hidden does the quantity header get TextAlign 0, the
                // same as the name header.
                if (nNoShowPrice == 1 && nNoShowAmt == 1) {
                    content.WidthPercent = 40;
                    content.TextAlign = 0;
                } else {
                    content.WidthPercent = 23;
                }
                content.FixedMode = 4;
                ticket.Content.Add(content);
                if (nNoShowAmt == 0) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTITLEAMT"]);
                    content.Content = string.Format(dictTTemplate["MTITLEAMT"].Content, "金额");
                    content.FixedMode = 4;
                    content.WidthPercent = 23;
                    ticket.Content.Add(content);
                }
                // A second separator closes the column header before the item rows.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSPLIT1"]);
                ticket.Content.Add(content);
                // cAmt sums printed quantities and is later printed as the total quantity. j2tamt
                // sums line amounts. tQty and tAmt hold the values of the row being printed.
                decimal cAmt = 0;
                decimal tQty = 0;
                decimal j2tamt = 0;
                decimal tAmt = 0;
                // The SPECIFICATION template is read only for its IsPrint flag. When it is 1, any
                // item name with a non-empty specification prints as name(spec).
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["SPECIFICATION"]);
                int individualShowSpecification = content.IsPrint;
                // AssembleTCDetail builds the list that the grouped path below uses; the other two
                // paths read listWm directly.
                List<WaimaiDetailMaster> listWm2 = AssembleTCDetail(listWm);
                // The grouped path is taken only for waimaiType "m" orders whose assembled list
                // contains at least one ItemType "G" item. Every other order goes to the
                // single-line path or the main/child path.
                if (wmItem.waimaiType == "m" && listWm2 != null && listWm2.Count > 0 && listWm2.Where<WaimaiDetailMaster>((WaimaiDetailMaster p) => {
                    return p.ItemType == "G";
                }).ToList<WaimaiDetailMaster>().Count > 0) {
                    for (int i = 0; i < listWm2.Count; i++) {
                        // Each item's barcode line prints at full width, and only when the
                        // BARCODETEXT template is enabled.
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["BARCODETEXT"]);
                        if (content.IsPrint == 1) {
                            content.Content = listWm2[i].barCode;
                            content.FixedMode = 4;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                        }
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                        // Items with a parentSpuName are sub-items. Their name gets an indented "
                        // |_" prefix and 75 percent width; top-level items take the whole line.
                        if (!string.IsNullOrEmpty(listWm2[i].parentSpuName)) {
                            if (individualShowSpecification == 1 && !string.IsNullOrEmpty(listWm2[i].specification)) {
                                content.Content = "  |_" + listWm2[i].goodsName + "(" + listWm2[i].specification + ")";
                            } else {
                                content.Content = "  |_" + listWm2[i].goodsName;
                            }
                        } else {
                            if (individualShowSpecification == 1 && !string.IsNullOrEmpty(listWm2[i].specification)) {
                                content.Content = listWm2[i].goodsName + "(" + listWm2[i].specification + ")";
                            } else {
                                content.Content = listWm2[i].goodsName;
                            }
                        }
                        content.FixedMode = 4;
                        if (!string.IsNullOrEmpty(listWm2[i].parentSpuName)) {
                            content.WidthPercent = 75;
                        } else {
                            content.WidthPercent = 100;
                        }
                        ticket.Content.Add(content);
                        // Unit price prints only for top-level items that are not ItemType "G",
                        // and only when prices are shown.
                        if (nNoShowPrice == 0) {
                            if (listWm2[i].ItemType != "G" && string.IsNullOrEmpty(listWm2[i].parentSpuName)) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMPRICE"]);
                                content.Content = listWm2[i].price.ToString();
                                content.FixedMode = 4;
                                content.WidthPercent = 54;
                                ticket.Content.Add(content);
                            }
                        }
                        // Quantity rule: if mapItemJson is set, qty is used. Otherwise editqty
                        // replaces qty only when it is non-zero and different from qty. Example:
                        // qty 3 and editqty 2 give tQty 2; qty 3 and editqty 0 give 3.
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                        if (!string.IsNullOrEmpty(listWm2[i].mapItemJson)) {
                            tQty = DataParse.GetDecimal(listWm2[i].qty, new int[0]);
                        } else {
                            if ((listWm2[i].editqty == 0) || (listWm2[i].editqty == listWm2[i].qty)) {
                                tQty = DataParse.GetDecimal(listWm2[i].qty, new int[0]);
                            } else {
                                tQty = DataParse.GetDecimal(listWm2[i].editqty, new int[0]);
                            }
                        }
                        // Group items and sub-items show the quantity as "*n". Others show
                        // "n/unit" when unitName is set. "{0:0.###}" drops trailing zeros and
                        // rounds to three places, so 2.500 prints as 2.5 and 1.23456 as 1.235.
                        if (listWm2[i].ItemType == "G" || !string.IsNullOrEmpty(listWm2[i].parentSpuName)) {
                            content.Content = "*" + string.Format("{0:0.###}", tQty);
                        } else {
                            if (!string.IsNullOrEmpty(listWm2[i].unitName)) {
                                content.Content = string.Format("{0:0.###}", tQty) + "/" + listWm2[i].unitName.ToString();
                            } else {
                                content.Content = string.Format("{0:0.###}", tQty);
                            }
                        }
                        content.FixedMode = 4;
                        // The quantity cell widens to 75 percent with TextAlign 2 when both price
                        // and amount are hidden or the item is ItemType "G"; otherwise it takes
                        // the usual 23.
                        if (((nNoShowPrice == 1) && (nNoShowAmt == 1)) || (listWm2[i].ItemType == "G")) {
                            content.WidthPercent = 75;
                            content.TextAlign = 2;
                        } else {
                            content.WidthPercent = 23;
                        }
                        ticket.Content.Add(content);
                        // The amount prints only for top-level rows, and only when amounts are
                        // shown. When tQty equals qty the full total is used; otherwise editamt is
                        // subtracted. Example: qty 3, editqty 2, total 30 and editamt 10 give tQty
                        // 2 and amount 20.
                        if (nNoShowAmt == 0 && string.IsNullOrEmpty(listWm2[i].parentSpuName)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMAMT"]);
                            tAmt = DataParse.GetDecimal(tQty == listWm2[i].qty ? listWm2[i].total : (listWm2[i].total - listWm2[i].editamt), new int[0]);
                            content.Content = tAmt.ToString();
                            content.FixedMode = 4;
                            content.WidthPercent = 23;
                            ticket.Content.Add(content);
                        }
                        // Flavor text is a space-separated list of name:value pairs. Only values
                        // from tokens with exactly one colon are kept, joined by commas. Example:
                        // "Spice:Mild Temp:Hot" becomes "Mild,Hot". If no token qualifies, the raw
                        // flavor string prints instead.
                        if (!string.IsNullOrEmpty(listWm2[i].flavor)) {
                            string flavor = listWm2[i].flavor ?? "";
                            string returnMsg = string.Empty;
                            // Splitting on single spaces leaves empty tokens where spaces repeat;
                            // the emptiness check below skips them.
                            string[] pmState = flavor.Trim().Split(new char[]{' '});
                            foreach (string nm in pmState) {
                                if (!string.IsNullOrEmpty(nm)) {
                                    string[] pName = nm.Split(new char[]{':'});
                                    if (pName.Length == 2) {
                                        returnMsg += "," + pName[1];
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(returnMsg)) {
                                returnMsg = flavor;
                            } else {
                                // Trimming commas removes the leading comma that was added before
                                // the first value.
                                returnMsg = returnMsg.Trim(new char[]{','});
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            content.Content = "  " + returnMsg.Trim(new char[]{','});
                            // The option text is also appended to the form's OSDstr, ending in a
                            // tab. This method only ever appends to OSDstr.
                            this.OSDstr = this.OSDstr + content.Content + "\t";
                            // FixedMode 0 and IsPrint 1 are set here, overriding the MITEMNAME
                            // template's own values for this option line.
                            content.FixedMode = 0;
                            content.IsPrint = 1;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                        }
                        // Topping names print on their own full-width line with outer commas
                        // trimmed, and are appended to OSDstr like flavors.
                        if (!string.IsNullOrEmpty(listWm2[i].feedingName)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            content.Content = "  " + listWm2[i].feedingName.Trim(new char[]{','});
                            this.OSDstr = this.OSDstr + content.Content + "\t";
                            content.FixedMode = 0;
                            content.IsPrint = 1;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                        }
                        // A per-item remark uses the MCAUTION template's formatting with a fixed
                        // 备注: label instead of that template's format string.
                        if (!string.IsNullOrEmpty(listWm2[i].remark)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCAUTION"]);
                            content.Content = "备注:" + listWm2[i].remark;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                        j2tamt += tAmt;
                        cAmt += tQty;
                    }
                } else {
                    // A single detail line is laid out without grouping. It gets a separate
                    // full-width name line when IsComNameLine is on or goodsName is longer than 4
                    // characters. The | operator evaluates both sides and here acts as a logical
                    // or. goodsName must be non-null because its Length is read.
                    if (listWm.Count == 1) {
                        bool isName = false;
                        if (listWm[0].goodsName.Length > 4) {
                            isName = true;
                        }
                        if (SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine | isName) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["BARCODETEXT"]);
                            if (content.IsPrint == 1) {
                                content.Content = listWm[0].barCode;
                                content.FixedMode = 4;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            if (individualShowSpecification == 1 && !string.IsNullOrEmpty(listWm[0].specification)) {
                                content.Content = listWm[0].goodsName + "(" + listWm[0].specification + ")";
                            } else {
                                content.Content = listWm[0].goodsName;
                            }
                            content.FixedMode = 4;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                            // In this layout the price is right-aligned at 54 percent, so price,
                            // quantity and amount share the row under the name: 54 + 23 + 23 =
                            // 100.
                            if (nNoShowPrice == 0) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMPRICE"]);
                                content.Content = listWm[0].price.ToString();
                                content.FixedMode = 4;
                                content.WidthPercent = 54;
                                content.TextAlign = 2;
                                ticket.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                            // tQty follows the same mapItemJson and editqty rule as the grouped
                            // path.
                            if (!string.IsNullOrEmpty(listWm[0].mapItemJson)) {
                                tQty = DataParse.GetDecimal(listWm[0].qty, new int[0]);
                            } else {
                                if ((listWm[0].editqty == 0) || (listWm[0].editqty == listWm[0].qty)) {
                                    tQty = DataParse.GetDecimal(listWm[0].qty, new int[0]);
                                } else {
                                    tQty = DataParse.GetDecimal(listWm[0].editqty, new int[0]);
                                }
                            }
                            if (!string.IsNullOrEmpty(listWm[0].unitName)) {
                                content.Content = string.Format("{0:0.###}", tQty) + "/" + listWm[0].unitName.ToString();
                            } else {
                                content.Content = string.Format("{0:0.###}", tQty);
                            }
                            content.FixedMode = 4;
                            if ((nNoShowPrice == 1) && (nNoShowAmt == 1)) {
                                content.WidthPercent = 75;
                                content.TextAlign = 2;
                            } else {
                                content.WidthPercent = 23;
                            }
                            ticket.Content.Add(content);
                            if (nNoShowAmt == 0) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMAMT"]);
                                tAmt = DataParse.GetDecimal(tQty == listWm[0].qty ? listWm[0].total : (listWm[0].total - listWm[0].editamt), new int[0]);
                                content.Content = tAmt.ToString();
                                content.FixedMode = 4;
                                content.WidthPercent = 23;
                                ticket.Content.Add(content);
                            }
                        } else {
                            // Compact layout: name, price, quantity and amount share one row at 31
                            // + 23 + 23 + 23 percent. In this branch price and amount print
                            // regardless of WMNoShowPrice and WMNoShowAmt.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["BARCODETEXT"]);
                            if (content.IsPrint == 1) {
                                content.Content = listWm[0].barCode;
                                content.FixedMode = 4;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            if (individualShowSpecification == 1 && !string.IsNullOrEmpty(listWm[0].specification)) {
                                content.Content = listWm[0].goodsName + "(" + listWm[0].specification + ")";
                            } else {
                                content.Content = listWm[0].goodsName;
                            }
                            content.FixedMode = 4;
                            content.WidthPercent = 31;
                            ticket.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMPRICE"]);
                            content.Content = listWm[0].price.ToString();
                            content.FixedMode = 4;
                            content.WidthPercent = 23;
                            ticket.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                            if (!string.IsNullOrEmpty(listWm[0].mapItemJson)) {
                                tQty = DataParse.GetDecimal(listWm[0].qty, new int[0]);
                            } else {
                                if ((listWm[0].editqty == 0) || (listWm[0].editqty == listWm[0].qty)) {
                                    tQty = DataParse.GetDecimal(listWm[0].qty, new int[0]);
                                } else {
                                    tQty = DataParse.GetDecimal(listWm[0].editqty, new int[0]);
                                }
                            }
                            if (!string.IsNullOrEmpty(listWm[0].unitName)) {
                                content.Content = string.Format("{0:0.###}", tQty) + "/" + listWm[0].unitName.ToString();
                            } else {
                                content.Content = string.Format("{0:0.###}", tQty);
                            }
                            content.FixedMode = 4;
                            content.WidthPercent = 23;
                            ticket.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMAMT"]);
                            tAmt = DataParse.GetDecimal(tQty == listWm[0].qty ? listWm[0].total : (listWm[0].total - listWm[0].editamt), new int[0]);
                            content.Content = tAmt.ToString();
                            content.FixedMode = 4;
                            content.WidthPercent = 23;
                            ticket.Content.Add(content);
                        }
                        // Flavor, topping and remark lines for the single item work the same as in
                        // the grouped path, including the OSDstr appends.
                        if (!string.IsNullOrEmpty(listWm[0].flavor)) {
                            string flavor = listWm[0].flavor ?? "";
                            string returnMsg = string.Empty;
                            string[] pmState = flavor.Trim().Split(new char[]{' '});
                            foreach (string nm in pmState) {
                                if (!string.IsNullOrEmpty(nm)) {
                                    string[] pName = nm.Split(new char[]{':'});
                                    if (pName.Length == 2) {
                                        returnMsg += "," + pName[1];
                                    }
                                }
                            }
                            if (string.IsNullOrEmpty(returnMsg)) {
                                returnMsg = flavor;
                            } else {
                                returnMsg = returnMsg.Trim(new char[]{','});
                            }
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            content.Content = "  " + returnMsg.Trim(new char[]{','});
                            this.OSDstr = this.OSDstr + content.Content + "\t";
                            content.FixedMode = 0;
                            content.IsPrint = 1;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                        }
                        if (!string.IsNullOrEmpty(listWm[0].feedingName)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                            content.Content = "  " + listWm[0].feedingName.Trim(new char[]{','});
                            this.OSDstr = this.OSDstr + content.Content + "\t";
                            content.FixedMode = 0;
                            content.IsPrint = 1;
                            content.WidthPercent = 100;
                            ticket.Content.Add(content);
                        }
                        if (!string.IsNullOrEmpty(listWm[0].remark)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCAUTION"]);
                            content.Content = "备注:" + listWm[0].remark;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                        // With only one line, the totals are assigned from that row rather than
                        // summed.
                        j2tamt = tAmt;
                        cAmt = tQty;
                    } else {
                        // wList is built in print order. It holds every main item (relatedType
                        // "M", case-insensitive) sorted by sortNo, each followed at once by its
                        // children. Children are lines whose pOrderDetailId matches the main
                        // item's Id, case-insensitive, also sorted by sortNo. Lines that are
                        // neither a main item nor a child of one are never added and so never
                        // print. Example: mains A (sort 2) and B (sort 1), with child b1 of B,
                        // give B, b1, A.
                        List<WaimaiDetailMaster> wList = new List<WaimaiDetailMaster>();
                        using (List<WaimaiDetailMaster>.Enumerator enumerator = (from p in listWm.FindAll(delegate (WaimaiDetailMaster p) {
                                                                                    return string.Compare(p.relatedType, "M", true) == 0;
                                                                                }).OrderBy((WaimaiDetailMaster p) => {
                                                                                    return p.sortNo;
                                                                                })
                                                                                 select p).ToList<WaimaiDetailMaster>().GetEnumerator()) {
                            while (enumerator.MoveNext()) {
                                WaimaiDetailMaster objMain = enumerator.Current;
                                wList.Add(objMain);
                                List<WaimaiDetailMaster> objChildren = listWm.FindAll(delegate (WaimaiDetailMaster p) {
                                    return string.Compare(p.pOrderDetailId, objMain.Id, true) == 0;
                                });
                                if (objChildren != null) {
                                    wList.AddRange(from p in objChildren
                                                   orderby p.sortNo
                                                   select p);
                                }
                            }
                        }
                        // Every wList row, main or child, starts with its barcode line when
                        // BARCODETEXT is enabled.
                        for (int i = 0; i < wList.Count; i++) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["BARCODETEXT"]);
                            if (content.IsPrint == 1) {
                                content.Content = wList[i].barCode;
                                content.FixedMode = 4;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                            }
                            bool isName = false;
                            // In this path a goodsName of four or more characters counts as long.
                            if (wList[i].goodsName.Length >= 4) {
                                isName = true;
                            }
                            // The long-name layout applies only to main items: a full-width name
                            // line, then price at 54 percent, quantity and amount.
                            if ((SysConfig.GetInstance().G_PrintSettingConfig.IsComNameLine | isName) && (string.Compare(wList[i].relatedType, "M", true) == 0)) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                                if (individualShowSpecification == 1 && !string.IsNullOrEmpty(wList[i].specification)) {
                                    content.Content = wList[i].goodsName + "(" + wList[i].specification + ")";
                                } else {
                                    content.Content = wList[i].goodsName;
                                }
                                content.FixedMode = 4;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                                if (nNoShowPrice == 0) {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMPRICE"]);
                                    content.Content = wList[i].price.ToString();
                                    content.FixedMode = 4;
                                    content.WidthPercent = 54;
                                    ticket.Content.Add(content);
                                }
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                                if (!string.IsNullOrEmpty(wList[i].mapItemJson)) {
                                    tQty = DataParse.GetDecimal(wList[i].qty, new int[0]);
                                } else {
                                    if ((wList[i].editqty == 0) || (wList[i].editqty == wList[i].qty)) {
                                        tQty = DataParse.GetDecimal(wList[i].qty, new int[0]);
                                    } else {
                                        tQty = DataParse.GetDecimal(wList[i].editqty, new int[0]);
                                    }
                                }
                                if (!string.IsNullOrEmpty(wList[i].unitName)) {
                                    content.Content = string.Format("{0:0.###}", tQty) + "/" + wList[i].unitName.ToString();
                                } else {
                                    content.Content = string.Format("{0:0.###}", tQty);
                                }
                                content.FixedMode = 4;
                                if ((nNoShowPrice == 1) && (nNoShowAmt == 1)) {
                                    content.WidthPercent = 75;
                                    content.TextAlign = 2;
                                } else {
                                    content.WidthPercent = 23;
                                }
                                ticket.Content.Add(content);
                                if (nNoShowAmt == 0) {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMAMT"]);
                                    tAmt = DataParse.GetDecimal(tQty == wList[i].qty ? wList[i].total : (wList[i].total - wList[i].editamt), new int[0]);
                                    content.Content = tAmt.ToString();
                                    content.FixedMode = 4;
                                    content.WidthPercent = 23;
                                    ticket.Content.Add(content);
                                }
                            } else {
                                // Short main items share one row, with name, price, quantity and
                                // amount at 23 percent each. Price and amount print regardless of
                                // the hide settings. The quantity here ignores mapItemJson and
                                // applies only the editqty rule.
                                if (string.Compare(wList[i].relatedType, "M", true) == 0) {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                                    if (individualShowSpecification == 1 && !string.IsNullOrEmpty(wList[i].specification)) {
                                        content.Content = wList[i].goodsName + "(" + wList[i].specification + ")";
                                    } else {
                                        content.Content = wList[i].goodsName;
                                    }
                                    content.FixedMode = 4;
                                    content.WidthPercent = 23;
                                    ticket.Content.Add(content);
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMPRICE"]);
                                    content.Content = wList[i].price.ToString();
                                    content.FixedMode = 4;
                                    content.WidthPercent = 23;
                                    ticket.Content.Add(content);
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                                    if ((wList[i].editqty == 0) || (wList[i].editqty == wList[i].qty)) {
                                        tQty = DataParse.GetDecimal(wList[i].qty, new int[0]);
                                    } else {
                                        tQty = DataParse.GetDecimal(wList[i].editqty, new int[0]);
                                    }
                                    if (!string.IsNullOrEmpty(wList[i].unitName)) {
                                        content.Content = string.Format("{0:0.###}", tQty) + "/" + wList[i].unitName.ToString();
                                    } else {
                                        content.Content = string.Format("{0:0.###}", tQty);
                                    }
                                    content.FixedMode = 4;
                                    content.WidthPercent = 23;
                                    ticket.Content.Add(content);
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMAMT"]);
                                    tAmt = DataParse.GetDecimal(tQty == wList[i].qty ? wList[i].total : (wList[i].total - wList[i].editamt), new int[0]);
                                    content.Content = tAmt.ToString();
                                    content.FixedMode = 4;
                                    content.WidthPercent = 23;
                                    ticket.Content.Add(content);
                                } else {
                                    // Child rows get the name prefixed with " |_" at 75 percent
                                    // and the quantity at 25, with no price or amount cells.
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                                    if (individualShowSpecification == 1 && !string.IsNullOrEmpty(wList[i].specification)) {
                                        content.Content = " |_" + wList[i].goodsName + "(" + wList[i].specification + ")";
                                    } else {
                                        content.Content = " |_" + wList[i].goodsName;
                                    }
                                    content.FixedMode = 4;
                                    content.WidthPercent = 75;
                                    ticket.Content.Add(content);
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMQTY"]);
                                    if ((wList[i].editqty == 0) || (wList[i].editqty == wList[i].qty)) {
                                        tQty = DataParse.GetDecimal(wList[i].qty, new int[0]);
                                    } else {
                                        tQty = DataParse.GetDecimal(wList[i].editqty, new int[0]);
                                    }
                                    if (!string.IsNullOrEmpty(wList[i].unitName)) {
                                        content.Content = string.Format("{0:0.###}", tQty) + "/" + wList[i].unitName.ToString();
                                    } else {
                                        content.Content = string.Format("{0:0.###}", tQty);
                                    }
                                    content.FixedMode = 4;
                                    content.WidthPercent = 25;
                                    ticket.Content.Add(content);
                                }
                            }
                            // Option and remark lines follow each wList row, main or child, in the
                            // same format as the other paths.
                            if (!string.IsNullOrEmpty(wList[i].flavor)) {
                                string flavor = wList[i].flavor ?? "";
                                string returnMsg = string.Empty;
                                string[] pmState = flavor.Trim().Split(new char[]{' '});
                                foreach (string nm in pmState) {
                                    if (!string.IsNullOrEmpty(nm)) {
                                        string[] pName = nm.Split(new char[]{':'});
                                        if (pName.Length == 2) {
                                            returnMsg += "," + pName[1];
                                        }
                                    }
                                }
                                if (string.IsNullOrEmpty(returnMsg)) {
                                    returnMsg = flavor;
                                } else {
                                    returnMsg = returnMsg.Trim(new char[]{','});
                                }
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                                content.Content = "  " + returnMsg.Trim(new char[]{','});
                                this.OSDstr = this.OSDstr + content.Content + "\t";
                                content.FixedMode = 0;
                                content.IsPrint = 1;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                            }
                            if (!string.IsNullOrEmpty(wList[i].feedingName)) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MITEMNAME"]);
                                content.Content = "  " + wList[i].feedingName.Trim(new char[]{','});
                                this.OSDstr = this.OSDstr + content.Content + "\t";
                                content.FixedMode = 0;
                                content.IsPrint = 1;
                                content.WidthPercent = 100;
                                ticket.Content.Add(content);
                            }
                            if (!string.IsNullOrEmpty(wList[i].remark)) {
                                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCAUTION"]);
                                content.Content = "备注:" + wList[i].remark;
                                content.FixedMode = 4;
                                ticket.Content.Add(content);
                            }
                            // Child quantities are added to cAmt as well, so the printed total
                            // quantity counts main and child rows.
                            j2tamt += tAmt;
                            cAmt += tQty;
                        }
                    }
                }
                // The separator closes the item table. The order-level description follows through
                // the MCAUTION format string when it is non-empty.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSPLIT1"]);
                ticket.Content.Add(content);
                if (!string.IsNullOrEmpty(wmItem.description)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCAUTION"]);
                    content.Content = string.Format(dictTTemplate["MCAUTION"].Content, wmItem.description);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTOTALQTY"]);
                // The total quantity line formats cAmt, the sum of tQty over the rows printed.
                content.Content = string.Format(dictTTemplate["MTOTALQTY"].Content, cAmt);
                content.FixedMode = 4;
                ticket.Content.Add(content);
                decimal totalDiscount = 0;
                // userExtraInfo holds a JSON array of reductions, converted to a DataTable. Each
                // row's reduceFee is summed unless its type is "104", "105" or "106". Example:
                // rows (101, 3) and (105, 2) give a discount of 3. An empty string or "[]" skips
                // parsing, and a total of zero or less prints no discount line.
                if (!string.IsNullOrEmpty(wmItem.userExtraInfo) && wmItem.userExtraInfo != "[]") {
                    DataTable dt = new DataTable();
                    dt = JsonFile<WaimaiDetailReturnData>.JsonToDataTable(wmItem.userExtraInfo);
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        // A table with no type or reduceFee column makes the DataRow indexer throw
                        // ArgumentException.
                        string reduceType = dt.Rows[i]["type"].ToString();
                        if (reduceType != "104" && reduceType != "105" && reduceType != "106") {
                            totalDiscount += DataParse.GetDecimal(dt.Rows[i]["reduceFee"], new int[0]);
                        }
                    }
                }
                if (totalDiscount > 0) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["DISCOUNT"]);
                    content.Content = string.Format(dictTTemplate["DISCOUNT"].Content, totalDiscount);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // Box fee, delivery fee, and the original and paid totals further down are skipped
                // for WMType.MeiTuan orders; other sources print all four.
                if (wmItem.WaiMaiTypeEnum != WMType.MeiTuan) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MBOXFEE"]);
                    content.Content = string.Format(dictTTemplate["MBOXFEE"].Content, wmItem.boxPrice);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                if (wmItem.WaiMaiTypeEnum != WMType.MeiTuan) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYFEE"]);
                    content.Content = string.Format(dictTTemplate["MDELIVERYFEE"].Content, wmItem.deliverFee);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // The tea amount prints only when it is positive (null counts as 0), with the
                // person count in parentheses. For example, 6 and 3 people give "6(3人)" as the
                // format argument.
                if ((wmItem.ttlTeaAmt ?? 0M) > 0) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["TTLTEAAMT"]);
                    content.Content = string.Format(dictTTemplate["TTLTEAAMT"].Content, (wmItem.ttlTeaAmt ?? 0M) + "(" + wmItem.personNum + "人" + ")");
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSPLIT1"]);
                ticket.Content.Add(content);
                if (wmItem.WaiMaiTypeEnum != WMType.MeiTuan) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MTOTALAMT"]);
                    // originalPrice passes through DataParse.GetDecimal before formatting, while
                    // totalPrice is passed as it is.
                    content.Content = string.Format(dictTTemplate["MTOTALAMT"].Content, DataParse.GetDecimal(wmItem.originalPrice, new int[0]));
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSELLAMT"]);
                    content.Content = string.Format(dictTTemplate["MSELLAMT"].Content, wmItem.totalPrice);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // For WMType.MeiTuan, a recipient name without '*' is masked. One character stays
                // as it is; two become the first plus one '*'; three become the first plus two
                // '*'; longer names keep the first two plus two '*'. Each gets the 先生/女士 suffix.
                // Example: "ABCDE" becomes "AB**(先生/女士)". Names that already contain '*', and
                // names from other sources, print unchanged.
                string recipientName2 = wmItem.recipientName;
                if ((wmItem.WaiMaiTypeEnum == WMType.MeiTuan) && !string.IsNullOrEmpty(recipientName2) && !recipientName2.Contains("*")) {
                    if (recipientName2.Length == 1) {
                        recipientName2 = recipientName2.Substring(0, 1) + "(先生/女士)";
                    } else if (recipientName2.Length == 2) {
                        recipientName2 = recipientName2.Substring(0, 1) + "*(先生/女士)";
                    } else if (recipientName2.Length == 3) {
                        recipientName2 = recipientName2.Substring(0, 1) + "**(先生/女士)";
                    } else {
                        recipientName2 = recipientName2.Substring(0, 2) + "**(先生/女士)";
                    }
                }
                // The customer line always prints. A null name formats as an empty argument.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMNAME"]);
                content.Content = string.Format(dictTTemplate["MCUSTOMNAME"].Content, recipientName2);
                content.FixedMode = 4;
                ticket.Content.Add(content);
                // Pickup orders have logisticsType "4" or "5" and a pickUpNumber that is not null,
                // empty or "0". Type "5" prints pickup time and address on one line. Type "4"
                // prints the pickup time on two lines when pickUpTimeSlot is set, otherwise on
                // one. All other orders print the recipient address through MCUSTOMADDR when it is
                // non-empty.
                if ((wmItem.logisticsType == "4" || wmItem.logisticsType == "5") && (wmItem.pickUpNumber != null && wmItem.pickUpNumber != "" && wmItem.pickUpNumber != "0")) {
                    if (wmItem.logisticsType == "5") {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMADDR"]);
                        content.Content = "取货时间:" + wmItem.pickUpTime + "  地址:" + wmItem.recipientAddress;
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    } else {
                        if (!string.IsNullOrEmpty(wmItem.pickUpTimeSlot)) {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMADDR"]);
                            content.Content = "取货时间:";
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMADDR"]);
                            content.Content = wmItem.pickUpTime;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        } else {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMADDR"]);
                            content.Content = "取货时间:" + wmItem.pickUpTime;
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                    }
                } else {
                    if (!string.IsNullOrEmpty(wmItem.recipientAddress)) {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMADDR"]);
                        content.Content = string.Format(dictTTemplate["MCUSTOMADDR"].Content, wmItem.recipientAddress);
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }
                }
                // A phone value without '*' prints with [, ] and double quotes removed, so
                // ["12345"] prints as 12345.
                string telPhone = wmItem.recipientPhone;
                if (!string.IsNullOrEmpty(wmItem.recipientPhone)) {
                    if (!wmItem.recipientPhone.Contains("*")) {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                        telPhone = wmItem.recipientPhone.Replace("[", "").Replace("]", "").Replace("\"", "");
                        content.Content = string.Format(dictTTemplate["MCUSTOMTEL"].Content, telPhone);
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    } else {
                        // A phone value containing '*' is parsed as a JSON array of strings.
                        List<string> displayPhones = new List<string>();
                        displayPhones = new JsonFile<List<string>>().GetInstanceByStr(wmItem.recipientPhone).ToList<string>();
                        if (displayPhones != null && displayPhones.Count > 0) {
                            // Entries containing "****" are moved first; order within each group
                            // is kept. Example: [a, b****, c] becomes [b****, a, c].
                            displayPhones = (from s in displayPhones
                                             where s.Contains("****")
                                             select s).Concat<string>(from s in displayPhones
                                                                      where !s.Contains("****")
                                                                      select s).ToList<string>();
                            // Entries of length 11 or containing "****" print as customer numbers
                            // with FontSize raised by 2. Of the rest, the entry at index 1 prints
                            // as a virtual number and any other as a backup number. When
                            // HiddenMTPhone is "1", the first backup number ends the loop, so it
                            // and every later entry are skipped.
                            for (int i = 0; i < displayPhones.Count; i++) {
                                if (displayPhones[i].Length == 11 || displayPhones[i].Contains("****")) {
                                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                                    content.Content = "顾客号码:" + displayPhones[i];
                                    content.FixedMode = 4;
                                    content.FontSize = content.FontSize + 2;
                                    ticket.Content.Add(content);
                                } else {
                                    if (i == 1) {
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                                        content.Content = "虚拟号码:" + displayPhones[i];
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    } else {
                                        if (SysConfig.GetInstance().SysINIData.HiddenMTPhone == "1") {
                                            break;
                                        }
                                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                                        content.Content = "备用号码:" + displayPhones[i];
                                        content.FixedMode = 4;
                                        ticket.Content.Add(content);
                                    }
                                }
                            }
                        } else {
                            // If the array parses to null or empty, the raw value prints with
                            // brackets and quotes removed, as in the unmasked case.
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                            telPhone = wmItem.recipientPhone.Replace("[", "").Replace("]", "").Replace("\"", "");
                            content.Content = string.Format(dictTTemplate["MCUSTOMTEL"].Content, telPhone);
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                        // For waimaiType "m", a fixed hint line follows the masked phone numbers.
                        if (wmItem.waimaiType == "m") {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MCUSTOMTEL"]);
                            content.Content = "[若无法拨通，请通过美团外卖商家端查询最新号码]";
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                    }
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MSPLIT1"]);
                ticket.Content.Add(content);
                // Courier name and courier phone each print only when set.
                if (!string.IsNullOrEmpty(wmItem.deliveryName)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYMAN"]);
                    content.Content = string.Format(dictTTemplate["MDELIVERYMAN"].Content, wmItem.deliveryName);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                if (!string.IsNullOrEmpty(wmItem.deliveryPhone)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYTEL"]);
                    content.Content = string.Format(dictTTemplate["MDELIVERYTEL"].Content, wmItem.deliveryPhone);
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // Expected delivery time uses the same layout as pickup time: label and value on
                // two lines when deliverTimeSlot is set, otherwise one line.
                if (!string.IsNullOrEmpty(wmItem.deliverTime)) {
                    if (!string.IsNullOrEmpty(wmItem.deliverTimeSlot)) {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYTEL"]);
                        content.Content = "预计送达:";
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYTEL"]);
                        content.Content = wmItem.deliverTime;
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    } else {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYTEL"]);
                        content.Content = "预计送达:" + wmItem.deliverTime;
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MDELIVERYMAN"]);
                // The order type line shows payName using the MDELIVERYMAN template's formatting.
                content.Content = "订单类型:" + wmItem.payName;
                content.FixedMode = 4;
                ticket.Content.Add(content);
                // For waimaiType "m", orderId is parsed with Convert.ToInt64 and passed with "M"
                // to Encode10To62String to form the MBARCODE text. A non-numeric or out-of-range
                // orderId throws FormatException or OverflowException.
                if (wmItem.waimaiType == "m") {
                    string daySeqNum2 = wmItem.orderId;
                    if (!string.IsNullOrEmpty(daySeqNum2)) {
                        string daySeqNumBar = JsonFile<string>.Encode10To62String(Convert.ToInt64(daySeqNum2), "M");
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["MBARCODE"]);
                        content.Content = daySeqNumBar;
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }
                }
                // Delivery mode for WMType.MeiTuan: a non-empty deliverTime means self-pickup and
                // an empty one means delivery. Other sources decide by logisticsType "4" or "5".
                // The line is also appended to OSDstr with a CRLF.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["SALESMANNAME2"]);
                string txtSendWay = string.Empty;
                if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                    if (!string.IsNullOrEmpty(wmItem.deliverTime)) {
                        txtSendWay = "到店自提";
                    } else {
                        txtSendWay = "外送";
                    }
                } else {
                    if (wmItem.logisticsType == "4" || wmItem.logisticsType == "5") {
                        txtSendWay = "到店自提";
                    } else {
                        txtSendWay = "外送";
                    }
                }
                content.Content = string.Format("配运方式:{0}", txtSendWay);
                this.OSDstr = this.OSDstr + content.Content + "\r\n";
                content.FixedMode = 4;
                ticket.Content.Add(content);
                // Eating way: an eatWay of "1" (case-insensitive) prints 打包, and any other value,
                // including null, prints 堂食. WMType.MeiTuan orders need both a deliverTime and
                // logisticsType 4 or 5; other sources need only the logisticsType.
                if (wmItem.WaiMaiTypeEnum == WMType.MeiTuan) {
                    if (!string.IsNullOrEmpty(wmItem.deliverTime) && (wmItem.logisticsType == "4" || wmItem.logisticsType == "5")) {
                        content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["EATWAY"]);
                        string txtEateWay = string.Compare(wmItem.eatWay, "1", true) == 0 ? "打包" : "堂食";
                        content.Content = string.Format("就餐方式:{0}", txtEateWay);
                        this.OSDstr = this.OSDstr + content.Content + "\r\n";
                        content.FixedMode = 4;
                        ticket.Content.Add(content);
                    }
                } else {
                    if (wmItem.logisticsType == "4" || wmItem.logisticsType == "5") {
                        if (wmItem.logisticsType == "4" || wmItem.logisticsType == "5") {
                            content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["EATWAY"]);
                            string txtEateWay = string.Compare(wmItem.eatWay, "1", true) == 0 ? "打包" : "堂食";
                            content.Content = string.Format("就餐方式:{0}", txtEateWay);
                            this.OSDstr = this.OSDstr + content.Content + "\r\n";
                            content.FixedMode = 4;
                            ticket.Content.Add(content);
                        }
                    }
                }
                // Member name and member code each print only when set, and both are appended to
                // OSDstr.
                if (!string.IsNullOrEmpty(wmItem.custName)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["CUSTNAME"]);
                    content.Content = string.Format("会员名称:{0}", wmItem.custName);
                    this.OSDstr = this.OSDstr + content.Content + "\r\n";
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                if (!string.IsNullOrEmpty(wmItem.custCode)) {
                    content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["CUSTCODE"]);
                    content.Content = string.Format("会员编号:{0}", wmItem.custCode);
                    this.OSDstr = this.OSDstr + content.Content + "\r\n";
                    content.FixedMode = 4;
                    ticket.Content.Add(content);
                }
                // The SALESBARCODE line is always added and carries orderId as it is.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["SALESBARCODE"]);
                content.Content = wmItem.orderId;
                content.FixedMode = 4;
                ticket.Content.Add(content);
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["FOOTER"]);
                // The footer gets the same null-to-empty write-back into the shared dictionary and
                // the same "rn" line-break substitution as the title.
                dictTTemplate["FOOTER"].Content = dictTTemplate["FOOTER"].Content ?? "";
                content.Content = dictTTemplate["FOOTER"].Content.Replace("rn", "\r\n");
                content.FixedMode = 3;
                ticket.Content.Add(content);
                // The two QR codes print only when their templates are enabled and their value is
                // non-empty. QRCODE encodes pickUpNumber and SALESQRCODE encodes orderId, each at
                // 80 percent height and width.
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["QRCODE"]);
                if (content.IsPrint == 1 && !string.IsNullOrEmpty(wmItem.pickUpNumber)) {
                    content.Content = wmItem.pickUpNumber;
                    content.FixedMode = 3;
                    content.HeightPercent = 80;
                    content.WidthPercent = 80;
                    content.TextAlign = 1;
                    ticket.Content.Add(content);
                }
                content = PrintTpl.GetInstance().ConvertDB2Ticket(dictTTemplate["SALESQRCODE"]);
                if (content.IsPrint == 1 && !string.IsNullOrEmpty(wmItem.orderId)) {
                    content.Content = wmItem.orderId;
                    content.FixedMode = 3;
                    content.HeightPercent = 80;
                    content.WidthPercent = 80;
                    content.TextAlign = 1;
                    ticket.Content.Add(content);
                }
                // The same ticket is printed WMPrintNum times; a count of 0 or less sends no copy
                // and shows nothing.
                string resultMessage = null;
                int printCount = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMPrintNum);
                for (int j = 0; j < printCount; j++) {
                    // Each copy is checked on its own. A non-empty DoPrint result is shown as a
                    // message. Otherwise GetPrintStatus on the document's printer name decides
                    // between a failure notice and a success log with the login staff code and
                    // order id. With AutomaticReceipt "1", the failure goes only to the error log
                    // and no dialog is shown. A failure can be reported once per copy.
                    resultMessage = DrasaRia.Device.Printer.Printer.GetInstance().DoPrint(doc, ticket, SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, SysConfig.GetInstance().G_PrintSettingConfig.PrintRowSpace, SysConfig.GetInstance().G_PrintSettingConfig.FooterBlankRow, null);
                    if (!string.IsNullOrEmpty(resultMessage)) {
                        DrasaRiaMessageBox.ShowMsg(resultMessage, "提示", new int[0]);
                    } else if (!DrasaRia.Device.Printer.Printer.GetInstance().GetPrintStatus(doc.PrinterSettings.PrinterName)) {
                        if (SysConfig.GetInstance().SysINIData.AutomaticReceipt != "1") {
                            DrasaRiaMessageBox.ShowMsg("请检查打印机是否开启或无纸张.", new int[0]);
                        } else {
                            TLog.Log.SaveLogByError("开启自动接单:(错误:请检查打印机是否开启或无纸张.)");
                        }
                    } else {
                        TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},单据号:[{1}]打印成功", SysConfig.GetInstance().G_LoginStaff.StaffCode, wmItem.orderId));
                    }
                }
            }
        }
    }
}
