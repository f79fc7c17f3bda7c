/*
 * Loads and saves the settings shown on the handover tab and the other-settings tab of the setup
 * form, and keeps dependent controls enabled, visible or placed to match. Each save method reads
 * the controls and writes most values to the POS section of the INI file, mirroring them into
 * SysConfig's SysINIData. Some values go through ParamBLL or PrinterSettingBLL instead, and store
 * parameters may then be uploaded. Each load method reads the same INI keys, SysINIData fields and
 * base parameter list back into the controls, and runs whenever tabControl1 switches to its tab.
 * GetBaseHAShowCloumn turns the saved comma-joined column codes into the five Hand…Show flags in
 * SysConfig.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.Common;
using System.Collections;
using DrasaRia.API;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System.Linq;
namespace DrasaRia
{
    public partial class FrmSetup : BaseForm
    {
        #region 保存交班设置数据
        /// <summary>
        /// 保存交班设置数据
        /// </summary>
        private void SaveHandoverData()
        {
            // Options are written one after another, so every INI key written before a later early
            // return stays saved. Keys use either "1"/"0" or "true"/"false", and the load side
            // compares each key against the format it was written in. This first flag goes only to
            // the INI file, not to SysINIData, and LoadHandoverSetup reads it back from the INI.
            string openSalesDetail = chkSalesDetailCateTatol.Checked ? "1" : "0";
            //是否打印消费明细分类合计 595
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintDetailCateTotal, openSalesDetail);

            string openReturnDetail = chkReturnDetailPrint.Checked ? "1" : "0";
            //595 前台交班作废小票明细是否打印
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintReturnDetail, openReturnDetail);
            // Mirrors the INI value into SysINIData so code that reads the in-memory copy sees the
            // change without rereading the file.
            SysConfig.GetInstance().SysINIData.ReturnDetailPrint = openReturnDetail;

            // Like the category-total flag, this one is stored only in the INI file and is read
            // back from there on load.
            string openSalesDetailCodeAmt = chkSalesDetailCateAmt.Checked ? "1" : "0";
            //599
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintDetailCateAmt, openSalesDetailCodeAmt);

            // 是否打印设置
            bool isPrintOpen = chkPrint.Checked;
            // The print-on-handover switch is saved through ParamBLL against the current staff id
            // rather than the INI file. It is then copied into HOIsNeedPrint, which
            // LoadHandoverSetup uses to check chkPrint and to enable chkSalesDetail.
            ParamBLL.GetInstance().SetHOIsPrintSetting(SysConfig.GetInstance().StaffId, isPrintOpen);
            SysConfig.GetInstance().HOIsNeedPrint = isPrintOpen;

            #region 商品有折扣分类
            // These three flags use "1"/"0", and LoadHandoverSetup checks them through SysINIData
            // against "1", so each INI write and its SysINIData assignment must stay paired.
            string openPrintItemCategroyTotal = chkPrintItemCateTotal.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintItemCategroyTotal, openPrintItemCategroyTotal);
            SysConfig.GetInstance().SysINIData.PrintItemCateTotal = openPrintItemCategroyTotal;

            string openPrintItemYiJiCategroyTotal = chkPrintItemYiJiCate.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintItemYiJiCategroyTotal, openPrintItemYiJiCategroyTotal);
            SysConfig.GetInstance().SysINIData.PrintItemYiJiCateTotal = openPrintItemYiJiCategroyTotal;

            string openPayDetailPrintRB = chkPayDetailPrintRB.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PayDetailPrintRB, openPayDetailPrintRB);
            SysConfig.GetInstance().SysINIData.PayDetailPrintRB = openPayDetailPrintRB;
            #endregion

            // From here several flags are written as "true"/"false" while the SysINIData field
            // gets the bool form. PrintSalesDetail is read back by exact comparison with "true",
            // so any other spelling would load as unchecked.
            string openSalesDetailReal = chkSalesDetail.Checked ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintSalesDetail, openSalesDetailReal);
            SysConfig.GetInstance().SysINIData.IsPrintSalesDetail = openSalesDetailReal == "true" ? true : false;

            //是否打印盲盘明细
            string handPrint = chkHandPrint.Checked ? "true" : "false";
            // HandPrint is loaded through ConvertData.GetBoolValue and also decides whether
            // chkHandSalesDetail is enabled on the next load.
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandPrint, handPrint);
            SysConfig.GetInstance().SysINIData.IsPrintBlind = handPrint == "true" ? true : false;

            //是否盲盘交班打印且打印菜单附加选项价格
            string chkHandDetailAdd = chkHandDetailAddItemPrice.Checked ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandDetailAddItemPrice, chkHandDetailAdd);
            SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice = chkHandDetailAdd == "true" ? true : false;

            //是否合并相同单价相同赠送类型的盲盘
            string chkPriceUnequal = chkPriceUnequalMerge.Checked ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PriceUnequalMerge, chkPriceUnequal);
            SysConfig.GetInstance().SysINIData.PriceUnequalMerge = chkPriceUnequal == "true" ? true : false;

            //是否打印盲盘明细
            string handSalesDetail = chkHandSalesDetail.Checked ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandSalesDetail, handSalesDetail);
            SysConfig.GetInstance().SysINIData.IsPrintBlindDetail = handSalesDetail == "true" ? true : false;

            //是否日结小票打印
            string printDayEnd = chkPrintDayEnd.Checked ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintDayEnd, printDayEnd);
            SysConfig.GetInstance().SysINIData.IsPrintDayEnd = printDayEnd == "true" ? true : false;

            //获取日结小票打印份数
            string printDayEndNum = txtPrintDayEnd.Text.Trim();
            // The day-end copy count is stored as typed after trimming, with no number check. An
            // empty value is shown as "1" when the tab is loaded again.
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.PrintDayEndNum, printDayEndNum);
            SysConfig.GetInstance().SysINIData.PrintDayEndNum = printDayEndNum;

            //是否开启交接班查看总店汇总金额
            string openHandoverShopAmt = chkOpenHandoverShopAmt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.OpenHandoverShopAmt, openHandoverShopAmt);
            SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt = openHandoverShopAmt;

            //是否交班重新启动
            string isHandOverRestart = cbHandOverRestart.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandOverRestart, isHandOverRestart);
            SysConfig.GetInstance().SysINIData.HandOverRestart = isHandOverRestart;

            //是否打印开启预收消费明细
            string handOpenAdvancePayInfoPrint = chkHandOpenAdvancePayInfo.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandOpenAdvancePayInfoPrint, handOpenAdvancePayInfoPrint);
            SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo = handOpenAdvancePayInfoPrint;

            //交班打印爆品赠送和炸盲盒快餐销售统计
            string isHandAfterBombBox = chkHandAfterBombBox.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandAfterBombBoxPrint, isHandAfterBombBox);
            SysConfig.GetInstance().SysINIData.HandAfterBombBox = isHandAfterBombBox;

            //交接班打印优惠券金额
            string isCouponActAmt = chkCouponActAmt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandCouponActAmt, isCouponActAmt);
            SysConfig.GetInstance().SysINIData.HandCouponActAmt = isCouponActAmt;

            //交班时是否打印实收合计汇总
            string isPrintTotalAmt = chkHandEndPrintTotalAmt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandEndPrintTotalAmt, isPrintTotalAmt);
            SysConfig.GetInstance().SysINIData.HandEndPrintTotalAmt = isPrintTotalAmt;

            //交班结束后是否打印营业单数
            string isPrintTurnOv = chkHandEndPrintTurnOver.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.HandEndPrintTurnOver, isPrintTurnOv);
            SysConfig.GetInstance().SysINIData.HandEndPrintTurnOver = isPrintTurnOv;

            //判断交班打印份数是否修改
            int Ticker_PrintNum = SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum;
            // The stored handover copy count is compared with the typed one so that printer
            // settings are only saved, and the store possibly uploaded, when the count really
            // changed.
            int printNum = 1;
            // A non-integer count such as "2.5" or an empty box stops the save here and focuses
            // the box. The INI and ParamBLL writes above are already made, but the hidden-amount
            // settings below, the success message and the close are skipped. "3" parses to 3 and
            // continues.
            if (!int.TryParse(textHOCpys.Text.Trim(), out printNum))
            {
                DrasaRiaMessageBox.ShowMsg("交班打印份数必须是整数", "打印设置");
                textHOCpys.Focus();
                return;
            }
            // Only a changed count reaches the printer save: stored 1 and typed 2 saves, typed 1
            // skips this block. The count is assigned into G_PrintSettingConfig before the save so
            // SavePrinterSetting receives it, and it stays assigned even when the result is not
            // successful.
            if (Ticker_PrintNum != printNum)
            {
                SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum = printNum;
                PrinterSettingBLL printerBLL = PrinterSettingBLL.GetInstance();
                var resultModel = printerBLL.SavePrinterSetting(SysConfig.GetInstance().G_PrintSettingConfig);
                if (resultModel.IsSuccess)
                {
                    // With no store system code only the local save is reported. Otherwise the
                    // parameters are uploaded first and the message depends on the upload outcome.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("交班打印份数设置成功！");
                    }
                    else
                    {
                        // When the network check fails, no message is shown and the method carries
                        // on with the hidden-amount settings.
                        if (GetNetStateIsOk())
                        {
                            string ret = "";
                            // This upload runs on the UI thread and returns its outcome text
                            // through ret. Text containing "成功" counts as success; any other text,
                            // including an error, is passed to the message box as it is.
                            UploadStoreParam(ref ret);
                            if (!string.IsNullOrEmpty(ret) && ret.Contains("成功"))
                            {
                                DrasaRiaMessageBox.ShowMsg("交班打印份数设置成功");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(ret);
                            }
                        }


                    }
                }
            }
            //收银盘设置初始信息 
            string handYYType = "";
            string handBYJType = "";
            string handYYSSType = "";
            string handFXJType = "";
            string handInputType = "";
            string handHAShowType = "";
            // handHidden is saved together with the column list, so the chosen column codes
            // persist even while the hidden-amount option is off.
            string handHidden = chkBaseHiddenAmount.Checked ? "1" : "0";
            // Each checked column box appends its fixed code to handHAShowType, comma-joined in
            // the order 1 to 5. For example, YYXJ, YYSS and InputAmt checked gives "1,3,5", only
            // BYJ gives "2", and none gives the empty string. GetBaseHAShowCloumn and
            // LoadHandoverSetup both decode this same format.
            if (chkYYXJ.Checked)
            {
                handYYType = "1";
                // The empty test decides whether a separator is needed, which keeps the string
                // free of a leading comma.
                if (string.IsNullOrEmpty(handHAShowType))
                {
                    handHAShowType += handYYType;
                }
                else
                {
                    handHAShowType = handHAShowType + "," + handYYType;
                }
            }
            if (chkBYJ.Checked)
            {
                handBYJType = "2";
                if (string.IsNullOrEmpty(handHAShowType))
                {
                    handHAShowType += handBYJType;
                }
                else
                {
                    handHAShowType = handHAShowType + "," + handBYJType;
                }
            }
            if (chkYYSS.Checked)
            {
                handYYSSType = "3";
                if (string.IsNullOrEmpty(handHAShowType))
                {
                    handHAShowType += handYYSSType;
                }
                else
                {
                    handHAShowType = handHAShowType + "," + handYYSSType;
                }
            }
            if (chkFXJ.Checked)
            {
                handFXJType = "4";
                if (string.IsNullOrEmpty(handHAShowType))
                {
                    handHAShowType += handFXJType;
                }
                else
                {
                    handHAShowType = handHAShowType + "," + handFXJType;
                }
            }
            if (chkInputAmt.Checked)
            {
                handInputType = "5";
                if (string.IsNullOrEmpty(handHAShowType))
                {
                    handHAShowType += handInputType;
                }
                else
                {
                    handHAShowType = handHAShowType + "," + handInputType;
                }
            }

            // The in-memory config and the derived Show flags are updated only when the parameter
            // save succeeds. On failure, a failure message is shown and the form stays open.
            if (ParamBLL.GetInstance().SaveBaseHiddenAmountBasicSetting(SysConfig.GetInstance().StaffId, handHidden, handHAShowType))
            {
                // The saved values are copied into G_BaseParamConfig before GetBaseHAShowCloumn
                // runs, because that method reads BaseHAShowCloumn from there to set the Show
                // flags.
                SysConfig.GetInstance().G_BaseParamConfig.BaseHiddenAmount = handHidden;
                SysConfig.GetInstance().G_BaseParamConfig.BaseHAShowCloumn = handHAShowType;
                GetBaseHAShowCloumn();
                if (IsCloudVer())
                {
                    // On the cloud version, with no network the method returns after the local
                    // save and the in-memory update, showing no message and leaving the form open.
                    if (!GetNetStateIsOk())
                    {
                        return;
                    }
                    // The upload runs on a separate thread through the UploadStoreParam overload
                    // that the Thread constructor accepts, so the message and Close below do not
                    // wait for it. IsBackground means the thread does not keep the process alive.
                    Thread threadTemp = new Thread(UploadStoreParam);
                    threadTemp.IsBackground = true;
                    threadTemp.Start();
                }
                // The success message and Close run only after a successful parameter save and, on
                // the cloud version, only after the network check passed.
                DrasaRiaMessageBox.ShowMsg("保存成功.", "交班设置");
                this.Close();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败.", "交班设置");
            }
        }
        #endregion
        /// <summary>
        /// Sets all five HandXxxShow flags from G_BaseParamConfig.BaseHAShowCloumn by checking
        /// whether each code digit appears in the string. For example, "1,3" turns on HandYYXJShow
        /// and HandYYSSShow and turns the other three off, while a null or empty value turns all
        /// five off. Every call overwrites each flag, so BaseHAShowCloumn must be updated first.
        /// </summary>
        private void GetBaseHAShowCloumn()
        {
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.BaseHAShowCloumn))
            {
                string showCloumn = SysConfig.GetInstance().G_BaseParamConfig.BaseHAShowCloumn;
                // Contains looks for the digit itself, so neither the order of the codes nor the
                // commas affect the result.
                if (showCloumn.Contains("1"))
                {
                    SysConfig.GetInstance().HandYYXJShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandYYXJShow = false;
                }
                if (showCloumn.Contains("2"))
                {
                    SysConfig.GetInstance().HandBYJShow = true;

                }
                else
                {
                    SysConfig.GetInstance().HandBYJShow = false;
                }
                if (showCloumn.Contains("3"))
                {
                    SysConfig.GetInstance().HandYYSSShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandYYSSShow = false;
                }
                if (showCloumn.Contains("4"))
                {
                    SysConfig.GetInstance().HandFXJShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandFXJShow = false;
                }
                // Code 5, written when chkInputAmt is checked, drives HandMJJEShow.
                if (showCloumn.Contains("5"))
                {
                    SysConfig.GetInstance().HandMJJEShow = true;
                }
                else
                {
                    SysConfig.GetInstance().HandMJJEShow = false;
                }
            }
            else
            {
                SysConfig.GetInstance().HandYYXJShow = false;
                SysConfig.GetInstance().HandBYJShow = false;
                SysConfig.GetInstance().HandYYSSShow = false;
                SysConfig.GetInstance().HandFXJShow = false;
                SysConfig.GetInstance().HandMJJEShow = false;
            }
        }
        #region 加载交班设置数据
        /// <summary>
        /// 加载交班设置数据
        /// </summary>
        private void LoadHandoverSetup()
        {
            // Fills the handover tab from stored state each time the tab is selected, overwriting
            // whatever the controls held. It also sets the enabled or visible state of dependent
            // controls to match. chkSalesDetail is only usable while printing on handover is on.
            chkPrint.Checked = SysConfig.GetInstance().HOIsNeedPrint;
            if (SysConfig.GetInstance().HOIsNeedPrint)
            {
                chkSalesDetail.Enabled = true;
            }
            else
            {
                chkSalesDetail.Enabled = false;
            }
            // This shows the same count that SaveHandoverData compares against when deciding
            // whether to save printer settings.
            textHOCpys.Text = SysConfig.GetInstance().G_PrintSettingConfig.PrintHOTickerNum.ToString();

            // HandPrint is read raw from the INI file. A missing key gives an empty string and
            // counts as off, which also disables chkHandSalesDetail.
            string handPrint = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.HandPrint.ToString());
            if (!string.IsNullOrEmpty(handPrint) && ConvertData.GetBoolValue(handPrint))
            {
                this.chkHandPrint.Checked = true;
                chkHandSalesDetail.Enabled = true;
            }
            else
            {
                this.chkHandPrint.Checked = false;
                chkHandSalesDetail.Enabled = false;
            }
            if (SysConfig.GetInstance().SysINIData.PrintItemCateTotal == "1")
            {
                chkPrintItemCateTotal.Checked = true;
            }
            else
            {
                chkPrintItemCateTotal.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.PrintItemYiJiCateTotal == "1")
            {
                chkPrintItemYiJiCate.Checked = true;
            }
            else
            {
                chkPrintItemYiJiCate.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.PayDetailPrintRB == "1")
            {
                chkPayDetailPrintRB.Checked = true;
            }
            else
            {
                chkPayDetailPrintRB.Checked = false;
            }
            // The seven dependent detail controls stay enabled when either PrintSalesDetail or
            // HandSalesDetail is on, and are disabled only when both are off. Each block below
            // enables on its own flag and the disabling branch rechecks both, so the later block
            // never undoes the earlier one. Example: PrintSalesDetail "false" and HandSalesDetail
            // "true" leaves the first block changing nothing and the second enabling them.
            string openSalesDetail = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintSalesDetail.ToString());
            string handSalesDetail = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.HandSalesDetail.ToString());
            bool handPrintDetail = !string.IsNullOrEmpty(handSalesDetail) && ConvertData.GetBoolValue(handSalesDetail);
            if (handPrintDetail)
            {
                this.chkHandSalesDetail.Checked = true;
            }
            else
            {
                this.chkHandSalesDetail.Checked = false;
            }
            // PrintSalesDetail must equal "true" exactly, matching what SaveHandoverData writes.
            // "1" or "True" loads as unchecked here.
            if (openSalesDetail == "true")
            {
                this.chkSalesDetail.Checked = true;
                chkSalesDetailCateTatol.Enabled = true;
                chkReturnDetailPrint.Enabled = true;
                label1.Enabled = true;
                chkSalesDetailCateAmt.Enabled = true;
                label2.Enabled = true;
                chkHandDetailAddItemPrice.Enabled = true;
                chkPriceUnequalMerge.Enabled = true;
            }
            else
            {
                this.chkSalesDetail.Checked = false;
                if (openSalesDetail != "true" && handPrintDetail == false)
                {
                    chkSalesDetailCateTatol.Enabled = false;
                    chkReturnDetailPrint.Enabled = false;
                    label1.Enabled = false;
                    chkSalesDetailCateAmt.Enabled = false;
                    label2.Enabled = false;
                    chkHandDetailAddItemPrice.Enabled = false;
                    chkPriceUnequalMerge.Enabled = false;
                }
            }
            if (handPrintDetail)
            {
                this.chkHandSalesDetail.Checked = true;
                chkSalesDetailCateTatol.Enabled = true;
                chkReturnDetailPrint.Enabled = true;
                label1.Enabled = true;
                chkSalesDetailCateAmt.Enabled = true;
                label2.Enabled = true;
                chkHandDetailAddItemPrice.Enabled = true;
                chkPriceUnequalMerge.Enabled = true;
            }
            else
            {
                this.chkHandSalesDetail.Checked = false;
                if (openSalesDetail != "true" && handPrintDetail == false)
                {
                    chkSalesDetailCateTatol.Enabled = false;
                    chkReturnDetailPrint.Enabled = false;
                    label1.Enabled = false;
                    chkSalesDetailCateAmt.Enabled = false;
                    label2.Enabled = false;
                    chkHandDetailAddItemPrice.Enabled = false;
                    chkPriceUnequalMerge.Enabled = false;
                }
            }
            string printDayEnd = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintDayEnd.ToString());
            // groupBox3 is shown only while day-end printing is on, and hidden for a missing or
            // false value.
            if (!string.IsNullOrEmpty(printDayEnd) && ConvertData.GetBoolValue(printDayEnd))
            {
                this.chkPrintDayEnd.Checked = true;
                groupBox3.Visible = true;
            }
            else
            {
                this.chkPrintDayEnd.Checked = false;
                groupBox3.Visible = false;
            }
            if (SysConfig.GetInstance().SysINIData.HandDetailAddItemPrice)
            {
                this.chkHandDetailAddItemPrice.Checked = true;
            }
            else
            {
                this.chkHandDetailAddItemPrice.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.PriceUnequalMerge)
            {
                this.chkPriceUnequalMerge.Checked = true;
            }
            else
            {
                this.chkPriceUnequalMerge.Checked = false;
            }
            string dayEndPrintNum = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintDayEndNum.ToString());
            // A missing or empty day-end copy count shows "1".
            txtPrintDayEnd.Text = string.IsNullOrEmpty(dayEndPrintNum) ? "1" : dayEndPrintNum;

            #region 英尺小票样式

            //消费明细分类
            string openSalesDetailCateTatol = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintDetailCateTotal.ToString());
            // These three flags are read straight from the INI file because SaveHandoverData
            // writes them only there. Anything but "1", including a missing key, leaves the box
            // unchecked.
            if (openSalesDetailCateTatol == "1")
            {
                this.chkSalesDetailCateTatol.Checked = true;
            }
            else
            {
                this.chkSalesDetailCateTatol.Checked = false;
            }
            //前台交班作废小票明细是否打印
            string openReturnCateTatol = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintReturnDetail.ToString());
            if (openReturnCateTatol == "1")
            {
                this.chkReturnDetailPrint.Checked = true;
            }
            else
            {
                this.chkReturnDetailPrint.Checked = false;
            }

            //是否打印消费明细信息的时候打印商品代码和进价
            string openSalesDetailCateAmt = INIFile.GetInstance().IniReadValue(INIPath.POS, INIType.PrintDetailCateAmt.ToString());
            if (openSalesDetailCateAmt == "1")
            {
                this.chkSalesDetailCateAmt.Checked = true;
            }
            else
            {
                this.chkSalesDetailCateAmt.Checked = false;
            }

            //是否开启交接班查看总店汇总金额
            if (SysConfig.GetInstance().SysINIData.OpenHandoverShopAmt == "1")
            {
                this.chkOpenHandoverShopAmt.Checked = true;
            }
            else
            {
                this.chkOpenHandoverShopAmt.Checked = false;
            }

            //是否交班重新启动
            if (SysConfig.GetInstance().SysINIData.HandOverRestart == "1")
            {
                this.cbHandOverRestart.Checked = true;
            }
            else
            {
                this.cbHandOverRestart.Checked = false;
            }

            //是否打印开启预收消费明细 566
            if (SysConfig.GetInstance().SysINIData.HandOpenAdvancePayInfo == "1")
            {
                this.chkHandOpenAdvancePayInfo.Checked = true;
            }
            else
            {
                this.chkHandOpenAdvancePayInfo.Checked = false;
            }

            //交班打印爆品赠送和炸盲盒快餐销售统计  159546
            if(SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1")
            {
                this.chkHandAfterBombBox.Checked = true;
            }
            else
            {
                this.chkHandAfterBombBox.Checked = false;
            }

            //交接班打印优惠券金额 161414
            if (SysConfig.GetInstance().SysINIData.HandCouponActAmt == "1")
            {
                this.chkCouponActAmt.Checked = true;
            }
            else
            {
                this.chkCouponActAmt.Checked = false;
            }

            //交班时是否打印实收合计汇总
            if (SysConfig.GetInstance().SysINIData.HandEndPrintTotalAmt == "1")
            {
                this.chkHandEndPrintTotalAmt.Checked = true;
            }
            else
            {
                this.chkHandEndPrintTotalAmt.Checked = false;
            }

            //交班结束后是否打印营业单数
            if (SysConfig.GetInstance().SysINIData.HandEndPrintTurnOver == "1")
            {
                this.chkHandEndPrintTurnOver.Checked = true;
            }
            else
            {
                this.chkHandEndPrintTurnOver.Checked = false;
            }

            #endregion 英尺小票样式

            #region 交班收银盘设置
            // When GetBaseParamList returns null, chkBaseHiddenAmount, gbHidden, panel3 and the
            // five column boxes all keep their current state.
            if (ParamBLL.GetInstance().GetBaseParamList() != null)
            {
                List<ParamMaster> list = ParamBLL.GetInstance().GetBaseParamList();//获取参数数据
                // List.Find returns null when no parameter has the key, and both results are
                // null-checked before use. ParamKey.Equals compares case-sensitively.
                ParamMaster paramMaster = list.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseHiddenAmount"); });
                ParamMaster paramMasterList = list.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseHAShowCloumn"); });
                // Only a value of exactly "1" turns the hidden-amount option on. A missing
                // parameter, an empty value or any other value unchecks it, hides gbHidden and
                // moves panel3 to the higher position.
                if (paramMaster != null && !string.IsNullOrEmpty(paramMaster.ParamValue))
                {
                    if (paramMaster.ParamValue == "1")
                    {
                        chkBaseHiddenAmount.Checked = true;
                        gbHidden.Visible = true;
                        // panel3 moves down to make room while gbHidden is visible; the other
                        // branches move it back up.
                        panel3.Location = new Point(9, 220);
                        if (paramMasterList != null && !string.IsNullOrEmpty(paramMasterList.ParamValue))
                        {
                            // A comma-joined value such as "1,3" checks each listed box and leaves
                            // unlisted boxes as they were, and unknown codes in the list are
                            // ignored. A single value such as "2" checks that box and clears the
                            // other four. An unrecognised single value clears all five.
                            if (paramMasterList.ParamValue.Contains(","))
                            {

                                string[] arrList = paramMasterList.ParamValue.Split(',');
                                if (arrList != null && arrList.Length > 0)
                                {
                                    for (int i = 0; i < arrList.Length; i++)
                                    {

                                        if (arrList[i] == "1")
                                        {
                                            chkYYXJ.Checked = true;
                                        }
                                        else if (arrList[i] == "2")
                                        {
                                            chkBYJ.Checked = true;
                                        }
                                        else if (arrList[i] == "3")
                                        {
                                            chkYYSS.Checked = true;
                                        }
                                        else if (arrList[i] == "4")
                                        {
                                            chkFXJ.Checked = true;
                                        }
                                        else if (arrList[i] == "5")
                                        {
                                            chkInputAmt.Checked = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                string handBaseType = paramMasterList.ParamValue;
                                if (handBaseType == "1")
                                {
                                    chkYYXJ.Checked = true;
                                    chkBYJ.Checked = false;
                                    chkYYSS.Checked = false;
                                    chkFXJ.Checked = false;
                                    chkInputAmt.Checked = false;
                                }
                                else if (handBaseType == "2")
                                {
                                    chkBYJ.Checked = true;
                                    chkYYXJ.Checked = false;
                                    chkYYSS.Checked = false;
                                    chkFXJ.Checked = false;
                                    chkInputAmt.Checked = false;
                                }
                                else if (handBaseType == "3")
                                {
                                    chkYYSS.Checked = true;
                                    chkYYXJ.Checked = false;
                                    chkBYJ.Checked = false;
                                    chkFXJ.Checked = false;
                                    chkInputAmt.Checked = false;
                                }
                                else if (handBaseType == "4")
                                {
                                    chkFXJ.Checked = true;
                                    chkYYXJ.Checked = false;
                                    chkBYJ.Checked = false;
                                    chkYYSS.Checked = false;
                                    chkInputAmt.Checked = false;
                                }
                                else if (handBaseType == "5")
                                {
                                    chkInputAmt.Checked = true;
                                    chkFXJ.Checked = false;
                                    chkYYXJ.Checked = false;
                                    chkBYJ.Checked = false;
                                    chkYYSS.Checked = false;
                                }
                                else
                                {
                                    chkYYXJ.Checked = false;
                                    chkBYJ.Checked = false;
                                    chkYYSS.Checked = false;
                                    chkFXJ.Checked = false;
                                    chkInputAmt.Checked = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        chkBaseHiddenAmount.Checked = false;
                        gbHidden.Visible = false;
                        panel3.Location = new Point(9, 102);
                    }
                }
                else
                {
                    chkBaseHiddenAmount.Checked = false;
                    gbHidden.Visible = false;
                    panel3.Location = new Point(9, 102);
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Checking chkSalesDetail enables the dependent detail controls and clears both item
        /// category total boxes whenever it is checked. Unchecking disables them only when the
        /// handover detail path is also off, meaning chkHandPrint or chkHandSalesDetail is
        /// unchecked. Example: with chkHandPrint and chkHandSalesDetail both checked, unchecking
        /// chkSalesDetail leaves the controls enabled.
        /// </summary>
        private void chkSalesDetail_Click(object sender, EventArgs e)
        {
            if (chkSalesDetail.Checked == true)
            {
                chkSalesDetailCateTatol.Enabled = true;
                chkReturnDetailPrint.Enabled = true;
                label1.Enabled = true;
                chkSalesDetailCateAmt.Enabled = true;
                label2.Enabled = true;
                chkHandDetailAddItemPrice.Enabled = true;
                chkPriceUnequalMerge.Enabled = true;
                if (chkPrintItemCateTotal.Checked)
                {
                    chkPrintItemCateTotal.Checked = false;
                }
                if (chkPrintItemYiJiCate.Checked)
                {
                    chkPrintItemYiJiCate.Checked = false;
                   
                }

            }
            else
            {
                if (chkHandPrint.Checked == false || (chkHandPrint.Checked == true && chkHandSalesDetail.Checked == false))
                {
                    chkSalesDetailCateTatol.Enabled = false;
                    chkReturnDetailPrint.Enabled = false;
                    label1.Enabled = false;
                    chkSalesDetailCateAmt.Enabled = false;
                    label2.Enabled = false;
                    chkHandDetailAddItemPrice.Enabled = false;
                    chkPriceUnequalMerge.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Works like chkSalesDetail_Click, except that checking this box clears only
        /// chkPrintItemCateTotal and leaves chkPrintItemYiJiCate as it is. Unchecking disables the
        /// detail controls unless chkPrint and chkSalesDetail are both checked.
        /// </summary>
        private void chkHandSalesDetail_Click(object sender, EventArgs e)
        {
            if (chkHandSalesDetail.Checked == true)
            {
                chkSalesDetailCateTatol.Enabled = true;
                chkReturnDetailPrint.Enabled = true;
                label1.Enabled = true;
                chkSalesDetailCateAmt.Enabled = true;
                label2.Enabled = true;
                chkHandDetailAddItemPrice.Enabled = true;
                chkPriceUnequalMerge.Enabled = true;
                if (chkPrintItemCateTotal.Checked)
                {
                    chkPrintItemCateTotal.Checked = false;
                }
            }
            else
            {
                if (chkPrint.Checked == false || (chkPrint.Checked == true && chkSalesDetail.Checked == false))
                {
                    chkSalesDetailCateTatol.Enabled = false;
                    chkReturnDetailPrint.Enabled = false;
                    label1.Enabled = false;
                    chkSalesDetailCateAmt.Enabled = false;
                    label2.Enabled = false;
                    chkHandDetailAddItemPrice.Enabled = false;
                    chkPriceUnequalMerge.Enabled = false;
                }
            }
        }

        #region 保存其他设置方法
        /// <summary>
        /// 保存其他设置方法
        /// </summary>
        private void SaveOtherData()
        {

            // The INI-backed options are saved and mirrored into SysINIData first, and only then
            // do the income types and label rounding rule go through ParamBLL. An income-type
            // length rejection below therefore still leaves these INI values saved.
            string openPrepackaging = chkOpenSxPrintPrepackaging.Checked ? "1" : "0";
            //是否开启预包装打印
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.OpenSxPrintPrepackaging, openPrepackaging);
            SysConfig.GetInstance().SysINIData.OpenSxPrintPrepackaging = openPrepackaging;

            string openContinuityPrint = chkItemContinuityPrint.Checked ? "1" : "0";
            //是否开启预包装连续打印
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.OpenContinuityPrintPrepackaging, openContinuityPrint);
            SysConfig.GetInstance().SysINIData.OpenContinuityPrintPrepackaging = openContinuityPrint;
            //各类折扣
            string discountList = txtDiscountList.Text.Trim().Replace("；", ";");
            // Full-width semicolons are replaced with ASCII ones before saving, so "9；8" is stored
            // as "9;8". The category list and the income types get the same normalisation.
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.DiscountList, discountList);
            SysConfig.GetInstance().SysINIData.DiscountList = discountList;
            //是否开启分类有折扣权限
            string discountCategory = chkCateItemDisCount.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.OpenItemCategoryDiscount, discountCategory);
            SysConfig.GetInstance().SysINIData.OpenItemCateDisCount = discountCategory;
            //哪些分类
            string itemDiscountList = txtItemCateDiscountList.Text.Trim().Replace("；", ";");
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.ItemCategoryDiscountList, itemDiscountList);
            SysConfig.GetInstance().SysINIData.ItemCateDisCountList = itemDiscountList;
            //无分类组折扣时是否允许按其它折扣选项优先覆盖
            string discountCoverage = chkNoCateDisCountCoverage.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.NoCategoryDiscountCoverage, discountCoverage);
            SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage = discountCoverage;
            //是否允许选择餐台在打印小票是只打印其它商品
            string callMeal = chkCallMeal.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue(INIPath.POS, INIType.CallMeal, callMeal);
            SysConfig.GetInstance().SysINIData.CallMeal = callMeal;



            //收支项自定义分类
            string BaseIncoType = this.txtBaseIncomeType.Text.Trim().Replace("；", ";");
            // Length counts characters of the trimmed, normalised text. Over 200 shows a message
            // and returns, with the INI settings already written and nothing sent to ParamBLL.
            if (BaseIncoType.Length > 200)
            {
                DrasaRiaMessageBox.ShowMsg("收支项分类长度最大200", "提示");
                return;
            }
            //标签价格取值规则，默认四舍五入至分
            string LabelRountyType = comLabelRoundtype.SelectedValue.ToString();
            // LabelRountyType is the key string of the chosen DictionaryEntry, "0" to "4", as
            // bound in LoadOtherSetup. It is read before the try block, so only failures inside
            // the save and the updates that follow reach the catch.
            try
            {
                // The operator string is StaffCode alone when there is no API user id; otherwise
                // it is the user id and StaffCode joined by a colon, so "u1" and "007" give
                // "u1:007". Without a store system code the save is local only. With one, a
                // successful save also starts a background upload and sets DialogResult. A save
                // that returns false shows no message in either branch.
                if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    if (ParamBLL.GetInstance().SaveOtherSetupBasicSetting(string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode : APICommonData.GetInstance().userId + ":" + StaffCode, BaseIncoType, LabelRountyType))
                    {
                        SysConfig.GetInstance().G_BaseParamConfig.BaseIncomeType = BaseIncoType;
                        SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype = LabelRountyType;
                        DrasaRiaMessageBox.ShowMsg("保存成功.", "其他设置");
                    }
                }
                else
                {
                    if (ParamBLL.GetInstance().SaveOtherSetupBasicSetting(string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode : APICommonData.GetInstance().userId + ":" + StaffCode, BaseIncoType, LabelRountyType))
                    {
                        SysConfig.GetInstance().G_BaseParamConfig.BaseIncomeType = BaseIncoType;
                        SysConfig.GetInstance().G_BaseParamConfig.LabelRoundtype = LabelRountyType;
                        DrasaRiaMessageBox.ShowMsg("保存成功.", "其他设置");
                        Thread threadTemp = new Thread(UploadStoreParam);
                        threadTemp.IsBackground = true;
                        threadTemp.Start();
                        // Setting DialogResult closes the form when it was opened with ShowDialog,
                        // and tells the caller the save succeeded.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            catch
            {
                // Any exception thrown during the save, the in-memory update or the upload start
                // is reported as a failure. INI values written earlier stay written.
                DrasaRiaMessageBox.ShowMsg("保存失败.", "其它设置");
            }
        }
        #endregion

        #region 加载其他设置
        /// <summary>
        /// 加载其他设置
        /// </summary>
        private void LoadOtherSetup()
        {
            // Each entry pairs a stored rounding code, the key, with the text shown in
            // comLabelRoundtype. SaveOtherData stores the key of the selected entry, so the keys
            // must stay stable for saved settings to reload correctly.
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("0", "四舍五入至分"));
            list.Add(new DictionaryEntry("1", "四舍五入至角"));
            list.Add(new DictionaryEntry("2", "四舍五入至元"));
            list.Add(new DictionaryEntry("3", "抹掉零头分"));
            list.Add(new DictionaryEntry("4", "抹掉零头厘"));
            // The list is bound before SelectedIndex is set, because an index can only be chosen
            // once the combo has items.
            this.comLabelRoundtype.DataSource = list;
            this.comLabelRoundtype.DisplayMember = "value";
            this.comLabelRoundtype.ValueMember = "key";
            // The entry at index 0 stays selected unless a stored LabelRoundtype value overrides
            // it below.
            this.comLabelRoundtype.SelectedIndex = 0;
            //各种折扣按钮
            txtDiscountList.Text = SysConfig.GetInstance().SysINIData.DiscountList;
            // Any SysINIData value other than "1", including null, loads as unchecked.
            chkCateItemDisCount.Checked = SysConfig.GetInstance().SysINIData.OpenItemCateDisCount == "1";
            txtItemCateDiscountList.Text = SysConfig.GetInstance().SysINIData.ItemCateDisCountList;
            chkNoCateDisCountCoverage.Checked = SysConfig.GetInstance().SysINIData.NoCateDisCountCoverage == "1";
            //是否允许选择餐台在打印小票是只打印其它商品
            chkCallMeal.Checked = SysConfig.GetInstance().SysINIData.CallMeal == "1";


            if (SysConfig.GetInstance().SysINIData.OpenSxPrintPrepackaging == "1")
            {
                this.chkOpenSxPrintPrepackaging.Checked = true;
            }
            else
            {
                this.chkOpenSxPrintPrepackaging.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.OpenContinuityPrintPrepackaging == "1")
            {
                this.chkItemContinuityPrint.Checked = true;
            }
            else
            {
                this.chkItemContinuityPrint.Checked = false;

            }
            //自定义收支项分类
            System.Collections.Generic.List<ParamMaster> baseParams = ParamBLL.GetInstance().GetBaseParamList();
            // When the base parameter list is null, the income type box and the rounding combo
            // keep their current contents. A missing or empty BaseIncomeType clears the box.
            if (baseParams != null)
            {
                ParamMaster paramMaster = baseParams.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("BaseIncomeType"); });
                string baseIncomeType = string.Empty;
                if (paramMaster != null && !string.IsNullOrEmpty(paramMaster.ParamValue))
                {
                    baseIncomeType = paramMaster.ParamValue.ToString();
                }
                txtBaseIncomeType.Text = baseIncomeType;
                //加载标签价格取值规则，默认四舍五入至分
                paramMaster = baseParams.Find(delegate (ParamMaster p) { return p.ParamKey.Equals("LabelRoundtype"); });
                if (paramMaster != null && !string.IsNullOrEmpty(paramMaster.ParamValue))
                {
                    // A stored rule selects the entry whose key matches it; with no stored rule,
                    // the first entry selected above stays chosen.
                    comLabelRoundtype.SelectedValue = paramMaster.ParamValue;
                }
            }
        }
        #endregion


        /// <summary>
        /// palCustBirthdayRemind is shown only while chkCustBirthdayRemind is checked, and hidden
        /// again when it is cleared.
        /// </summary>
        private void chkCustBirthdayRemind_Click(object sender, EventArgs e)
        {
            if (chkCustBirthdayRemind.Checked)
            {
                palCustBirthdayRemind.Visible = true;
            }
            else
            {
                palCustBirthdayRemind.Visible = false;
            }
        }
        /// <summary>
        /// Each tab reloads its settings from stored state whenever it becomes selected, so unsaved
        /// edits on a tab are replaced when the user leaves and comes back. The first to fourth
        /// tabs call LoadWMSetup, LoadCustSetup, LoadHandoverSetup and LoadOtherSetup in that
        /// order; any other index loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                LoadWMSetup();
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                LoadCustSetup();
            }
            else if (tabControl1.SelectedIndex == 2)
            {
                LoadHandoverSetup();
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                LoadOtherSetup();
            }
        }
    }
}
