/*
 * Loads and saves a printer-settings dialog with three parts. The first is a set of on/off print
 * options, kept in the POS section of an INI file and mirrored in SysConfig.SysINIData. The second
 * is a suspended-order (挂单) text template, stored as JSON in that INI file. The third is a pair of
 * per-store receipt templates, one for the cash register and one for the kitchen, kept through
 * PrintTemplateBLL. FrmPrinterSetting_Load sets the option controls first, then calls SetKeyList,
 * SetCashRegisterTemplate, SetCashRegisterKey, SetCookPrintTemplate and SetCookPrintKey in that
 * order. Double-clicking a row in a key grid inserts that field into the matching template box,
 * and the save buttons write the edited values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        /// <summary>
        /// 设置界面数据
        /// </summary>
        private void FrmPrinterSetting_Load(object sender, EventArgs e)
        {
            // Every flag in this method follows the same rule: the stored string "1" checks the
            // box, and any other value, including null or empty, unchecks it. Here PrintBLXP also
            // controls whether the binary value box is shown.
            if (SysConfig.GetInstance().SysINIData.PrintBLXP == "1")
            {
                chkPrintBLXP.Checked = true;
                txtBinaryValue.Visible = true;
            }
            else
            {
                chkPrintBLXP.Checked = false;
                txtBinaryValue.Visible = false;
            }
            if (SysConfig.GetInstance().SysINIData.OpenBinaryPrint == "1")
            {
                chkOpenBinaryPrint.Checked = true;
            }
            else
            {
                chkOpenBinaryPrint.Checked = false;
            }
            // BinaryValue is loaded whatever the visibility set above, so the box already holds
            // the stored value whenever it is shown.
            txtBinaryValue.Text = SysConfig.GetInstance().SysINIData.BinaryValue;

            // Unlike its neighbours, this flag is read from SysINITwoData rather than SysINIData.
            if (SysConfig.GetInstance().SysINITwoData.DetailPrintLoction == "1")
            {
                chkDetailPrintLoction.Checked = true;
            }
            else
            {
                chkDetailPrintLoction.Checked = false;
            }

            if (SysConfig.GetInstance().SysINIData.OpenWBKH == "1")//如果开启外部会员卡写卡器.
            {
                chkOpenWBKH.Checked = true;
            }
            else
            {
                chkOpenWBKH.Checked = false;
            }

            //小票抬头商品展示名称
            if (SysConfig.GetInstance().SysINIData.DisplayTicketName == "1")
            {
                chkDisplayTicketName.Checked = true;
            } else
            {
                chkDisplayTicketName.Checked = false;
            }
            //商品前面的信息（商品名称、商品编码、商品条码）是否打印***
            if (SysConfig.GetInstance().SysINIData.NoShowItemName == "1")
            {
                chkNoShowItemName.Checked = true;
            }
            else
            {
                chkNoShowItemName.Checked = false;
            }
            //选择小票明细打印左对齐***
            if (SysConfig.GetInstance().SysINIData.DetailLeftPrint == "1")
            {
                chkLeftPrint.Checked = true;
            }
            else
            {
                chkLeftPrint.Checked = false;
            }
            //销售小票上是否不显示折扣***
            if (SysConfig.GetInstance().SysINIData.SalesNoShowSZAmt == "1")
            {
                chkSalesNoShowSZAmt.Checked = true;
            }
            else
            {
                chkSalesNoShowSZAmt.Checked = false;
            }

            //商品货号前面名称显示在商品名称后面***
            if (SysConfig.GetInstance().SysINIData.ItemNameAfterPersonName == "1")
            {
                chkItemNameAfterPersonName.Checked = true;
            }
            else
            {
                chkItemNameAfterPersonName.Checked = false;
            }

            //散装商品按重量打小票***
            if (SysConfig.GetInstance().SysINIData.WeightPrintType == "1")
            {
                chkWeightPrintType.Checked = true;
            }
            else
            {
                chkWeightPrintType.Checked = false;
            }

            //小票上是否不显示单价***
            if (SysConfig.GetInstance().SysINIData.WMNoShowPrice == "1")
            {
                chkNoShowPrice.Checked = true;
            }
            else
            {
                chkNoShowPrice.Checked = false;
            }

            //小票上是否不显示金额***
            if (SysConfig.GetInstance().SysINIData.WMNoShowAmt == "1")
            {
                chkNoShowAmt.Checked = true;
            }
            else
            {
                chkNoShowAmt.Checked = false;
            }

            //小票打印中商品代号是否显示在名称前面***
            if (SysConfig.GetInstance().SysINIData.NameBeforShowItemCode == "1")
            {
                chkNameBeforShowItemCode.Checked = true;
            }
            else
            {
                chkNameBeforShowItemCode.Checked = false;
            }

            //选中则保留x的打印宽度
            if (SysConfig.GetInstance().SysINIData.SupendPrint80 == "1")
            {
                chkSupendPrint80.Checked = true;
            }
            else
            {
                chkSupendPrint80.Checked = false;
            }
            // The two suspended-print flags are read once into locals because each drives its own
            // checkbox and, together, the enabled state of txtKey.
            string SuspendPrint = SysConfig.GetInstance().SysINIData.SuspendPrint;
            string SuspendPrintOut = SysConfig.GetInstance().SysINIData.SuspendPrintOut;
            if (SuspendPrint == "1")
            {
                chkSuspendPrint.Checked = true;
            }
            else
            {
                chkSuspendPrint.Checked = false;
            }
            if (SuspendPrintOut == "1")
            {
                chkSuspendPrintOut.Checked = true;
            }
            else
            {
                chkSuspendPrintOut.Checked = false;
            }
            // txtKey, the suspended-order template, is editable when either suspended-print option
            // is on. chkSuspendPrint_Click and chkSuspendPrintOut_Click apply the same rule when
            // the user toggles either box.
            if (SuspendPrint == "1" || SuspendPrintOut == "1")
            {
                txtKey.Enabled = true;
            }
            else
            {
                txtKey.Enabled = false;
            }
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored count lies
            // outside the control's Minimum..Maximum range.
            SuspendPrintNum.Value = SysConfig.GetInstance().SysINIData.SuspendPrintNum;
            //是否打印桌号
            if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
            {
                chkZhuohao.Checked = true;
            }
            else
            {
                chkZhuohao.Checked = false;
            }
            ckbSuspendQuery.Checked = SysConfig.GetInstance().SysINIData.SuspendQuery == "1" ? true : false;
            // NewSalesPrint is read straight from the INI file, not from SysINIData.
            // btnCashRegisterTemplateSave_Click writes the same key.
            string NewSalesPrint = INIFile.GetInstance().IniReadValue("POS", INIType.NewSalesPrint.ToString());
            if (NewSalesPrint == "1")
            {
               chkNewSalesPrint.Checked = true;
            }
            else 
            {
                chkNewSalesPrint.Checked = false;
            }
            // SetKeyList fills txtKey and dgvKey. The later pairs fill the two receipt templates
            // and their key grids. Both key methods assign the lstKeys field, so after Load it
            // holds the kitchen list.
            SetKeyList();
            SetCashRegisterTemplate();
            SetCashRegisterKey();   
            SetCookPrintTemplate();
            SetCookPrintKey();
        }

        /// <summary>
        /// s收银小票按键
        /// </summary>
        private void SetCashRegisterKey()
        {
            // Forty field names for the cash-register receipt. Each id is the name's 1-based
            // position, so 店名 is "1" and 折扣金额 is "40". dgvCashRegisterKey_DoubleClick has a
            // #{name} branch for every one of them.
            string[] key = ("店名,收银员名称,收银员工号,导购员名称,导购员工号,销售单号,销售流水号,"
            + "牌号,销售时间,销售日期,打印时间,总数量,总金额,总优惠,销售备注,实收,找零,销售抹零,总原价,会员名,模糊会员名,会员号,"
            + "模糊会员号,会员电话,模糊会员电话,会员地址,积分,本次积分,余额,品名,规格,条码,"
            + "单价,原价,数量,小计,导购员,货号,折率备注,折扣金额").Split(',');
            // Replaces the lstKeys field. SetCookPrintKey replaces it again, and the grid keeps
            // its own reference through DataSource.
            lstKeys = new List<keys>();
            for (int j = 0; j < key.Length; j++)
            {
                keys m = new keys();
                m.id = (j + 1).ToString();
                m.keyVal = key[j];
                lstKeys.Add(m);
            }
            dgvCashRegisterKey.DataSource = lstKeys;
        }

        /// <summary>
        /// 厨打按键
        /// </summary>
        private void SetCookPrintKey()
        {
            // Kitchen list of 47 names: the forty cash names, with 收银机编号 added second and six
            // names (口味 through 加料) added at the end. Because of the inserted name, ids shift by
            // one, e.g. 收银员名称 is "3" here but "2" in the cash list.
            string[] key = ("店名,收银机编号,收银员名称,收银员工号,导购员名称,导购员工号,销售单号,销售流水号,"
            + "牌号,销售时间,销售日期,打印时间,总数量,总金额,总优惠,销售备注,实收,找零,销售抹零,总原价,会员名,模糊会员名,会员号,"
            + "模糊会员号,会员电话,模糊会员电话,会员地址,积分,本次积分,余额,品名,规格,条码,"
            + "单价,原价,数量,小计,导购员,货号,折率备注,折扣金额,口味,桌号,桌台名称,用餐人数,配运方式,加料").Split(',');
            lstKeys = new List<keys>();
            for (int j = 0; j < key.Length; j++)
            {
                keys m = new keys();
                m.id = (j + 1).ToString();
                m.keyVal = key[j];
                lstKeys.Add(m);
            }
            dgvCookPrintKey.DataSource = lstKeys;
        }
        /// <summary>
        /// 收银小票模板
        /// </summary>
        private void SetCashRegisterTemplate()
        {
            // The cash template record is looked up under StoreId + "SP".
            // btnCashRegisterTemplateSave_Click saves under the same id, so the two must stay in
            // step. Only the first returned record is used.
            List<StoreFrontprintsettingMaster> lstSettingMaster = PrintTemplateBLL.GetInstance().GetStoreFrontprintsettingList(base.StoreId,base.StoreId+"SP");
            if (lstSettingMaster != null && lstSettingMaster.Count > 0)
            {
                // Splits on '\n' and rejoins with "\r\n" so the multiline TextBox shows line
                // breaks; e.g. "A\nB\nC" becomes "A\r\nB\r\nC", with no break after the last line.
                // The text is appended to whatever the box already holds.
                var lstCont = lstSettingMaster[0].contentTemplate.Split('\n');
                for (int i = 0; i < lstCont.Length; i++)
                {
                    if (i == (lstCont.Length - 1))
                        txtCashRegisterTemplate.Text += lstCont[i];
                    else
                        txtCashRegisterTemplate.Text += lstCont[i] + "\r\n";
                }
                // Only the sizes 58, 76, 80 and 110 select a button. Any other stored size leaves
                // the radio buttons as they were.
                if (lstSettingMaster[0].printSize == "58")
                {
                    rdb58.Checked = true;
                }
                else if (lstSettingMaster[0].printSize == "76")
                {
                    rdb76.Checked = true;
                }
                else if (lstSettingMaster[0].printSize == "80")
                {
                    rdb80.Checked = true;
                }
                else if (lstSettingMaster[0].printSize == "110")
                {
                    rdb110.Checked = true;
                }
            }
        }

        /// <summary>
        /// 厨打模板
        /// </summary>
        private void SetCookPrintTemplate()
        {
            // The checked state comes from SupKitPrint, but visibility is decided further down by
            // trade type.
            if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
            {
                chkSupKitPrint.Checked = true;
            }
            else
            {
                chkSupKitPrint.Checked = false;
            }
            // The kitchen template uses the same store lookup with the suffix "CP", and is loaded
            // the same way as the cash template.
            List<StoreFrontprintsettingMaster> lstSettingMaster = PrintTemplateBLL.GetInstance().GetStoreFrontprintsettingList(base.StoreId, base.StoreId + "CP");
            if (lstSettingMaster != null && lstSettingMaster.Count > 0)
            {
                var lstCont = lstSettingMaster[0].contentTemplate.Split('\n');
                for (int i = 0; i < lstCont.Length; i++)
                {
                    if (i == (lstCont.Length - 1))
                        txtCookPrint.Text += lstCont[i];
                    else
                        txtCookPrint.Text += lstCont[i] + "\r\n";
                }
                // Kitchen sizes are 58, 78 and 80, unlike the cash template's 76 and 110.
                if (lstSettingMaster[0].printSize == "58")
                {
                    rdbCook58.Checked = true;
                }
                else if (lstSettingMaster[0].printSize == "78")
                {
                    rdbCook78.Checked = true;
                }
                else if (lstSettingMaster[0].printSize == "80")
                {
                    rdbCook80.Checked = true;
                }
            }
            // Hidden here on every load. Only the branch for trade type "1" or "fs" below shows it
            // again.
            chkSupKitPrint.Visible = false; //暂时强制隐藏
            //根据商店业务类型,选择性的显示不同的参数设置
            if (SysConfig.GetInstance().G_StoreInfo.TradeType == "sv")
            {
                // For trade type "sv", the XdKit option and its label are shown and the PayKit
                // option is hidden.
                chkBaseXdKitPrint.Visible = true;
                lblBaseXdKitPrint.Visible = true;
                chkBasePayKitPrint.Visible = false;
            }
            else if (SysConfig.GetInstance().G_StoreInfo.TradeType == "hp" || SysConfig.GetInstance().G_StoreInfo.TradeType=="kc")
            {
                // For trade types "hp" and "kc", both kitchen options and the label are shown.
                chkBaseXdKitPrint.Visible = true;
                lblBaseXdKitPrint.Visible = true;
                chkBasePayKitPrint.Visible = true;
            }
            else if (SysConfig.GetInstance().G_StoreInfo.TradeType == "1" || string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "fs", true) == 0)//默认只给餐饮打印该项
            {
                // "fs" is matched case-insensitively. For any trade type not matched by these
                // branches, the controls keep their designed visibility.
                chkItemCookPrint.Visible = true;
                chkSupKitPrint.Visible = true;
            }
            // These three checkboxes come from the base parameter list, not the INI file. If the
            // list is null they are left untouched. A missing key, or a value other than "1",
            // unchecks the box.
            List<ParamMaster> paramList = ParamBLL.GetInstance().GetBaseParamList();
            if (paramList != null)
            {
                ParamMaster xParam = paramList.Find(p => p.ParamKey.Equals("BaseXdKitPrint")); //寄存打印。
                if (xParam != null && xParam.ParamValue == "1")
                {
                    chkBaseXdKitPrint.Checked = true;
                }
                else
                {
                    chkBaseXdKitPrint.Checked = false;
                }
                ParamMaster pParam = paramList.Find(p => p.ParamKey.Equals("BasePayKitPrint"));  //自助支付小票
                if (pParam != null && pParam.ParamValue == "1")
                {
                    chkBasePayKitPrint.Checked = true;
                }
                else
                {
                    chkBasePayKitPrint.Checked = false;
                }
                // The BaseKitCook parameter drives chkItemCookPrint.
                ParamMaster cParam = paramList.Find(p => p.ParamKey.Equals("BaseKitCook")); //本地化商品厨打
                if (cParam != null && cParam.ParamValue == "1")
                {
                    chkItemCookPrint.Checked = true;
                }
                else
                {
                    chkItemCookPrint.Checked = false;
                }
            }
        }

        /// <summary>
        /// 取到ini文件挂单数据
        /// </summary>
        private void SetKeyList()
        {
            // Reads the saved suspended-order template JSON. A missing or empty INI value yields
            // "".
            string strJson = (!string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IntBasePrintKitPosScript.ToString())))?INIFile.GetInstance().IniReadValue("POS", INIType.IntBasePrintKitPosScript.ToString()):"";

            // Saved JSON is used only if it contains all three of 挂单号, 桌号 and 小计, the same names
            // the default template below holds. Otherwise the default template is shown.
            if (!string.IsNullOrEmpty(strJson) && strJson.Contains("挂单号") && strJson.Contains("桌号") && strJson.Contains("小计"))
            {
                JsonFile<HWSettingJosn> ds = new JsonFile<HWSettingJosn>();
                // If parsing yields null, txtKey keeps its current text, but the grid is still
                // filled below.
                HWSettingJosn sd = ds.GetInstanceByStr(strJson);
                if (sd != null)
                {
                    txtKey.Text = sd.keyStr;
                }
                // Grid rows come from the comma-separated suspendKey field, not from the lisKey
                // list saved in the JSON. Each id is the name's 1-based position.
                string[] NewArr = suspendKey.Split(',');
                List<hwsetting> lstlist = new List<hwsetting>();
                for (int i = 0; i < NewArr.Length; i++)
                {
                    hwsetting newsuspend = new hwsetting();
                    newsuspend.id = (i + 1).ToString();
                    newsuspend.keyVal = NewArr[i];
                    lstlist.Add(newsuspend);
                }
                dgvKey.DataSource = lstlist;   //全部编码,供右击选择
                // lstsuspendCopy is the same list instance bound to dgvKey. dgvKey_DoubleClick
                // searches it by id.
                lstsuspendCopy = lstlist;
                dgvKey.RowTemplate.Height = 35;

            }
            else
            {
                // The default template puts each field name on its own line, separated by blank
                // lines.
                txtKey.Text = string.Format("小票标题:(标题名称在此处编辑)\r\n\r\n店铺名称\r\n\r\n挂单号\r\n\r\n单据类型\r\n\r\n销售模式\r\n\r\n会员\r\n\r\n操作人\r\n\r\n操作时间\r\n\r\n客户签名\r\n\r\n桌号\r\n\r\n小计\r\n\r\n备注");
                string[] NewArr = suspendKey.Split(',');
                List<hwsetting> lstlist = new List<hwsetting>();
                for (int i = 0; i < NewArr.Length; i++)
                {
                    hwsetting newsuspend = new hwsetting();
                    newsuspend.id = (i + 1).ToString();
                    newsuspend.keyVal = NewArr[i];
                    lstlist.Add(newsuspend);
                }
                dgvKey.DataSource = lstlist;  //全部编码,供右击选择
                lstsuspendCopy = lstlist;
                dgvKey.RowTemplate.Height = 35;
            }
        }
        /// <summary>
        /// 保存设置参数
        /// </summary>
        private void btnSaveSuspend_Click(object sender, System.EventArgs e)
        {
            // Each option is written to the INI file and also to SysINIData, so the running
            // session sees the new value without rereading the file. The values are "1" or "0".
            string SuspendPrint = chkSuspendPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SuspendPrint, SuspendPrint);//  (挂单开启)选中时启用打印预览设置项.
            SysConfig.GetInstance().SysINIData.SuspendPrint = SuspendPrint;
            // The control's decimal value is cast to int for SysINIData, which drops any fraction.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SuspendPrintNum, SuspendPrintNum.Value.ToString());//  挂单打印分数
            SysConfig.GetInstance().SysINIData.SuspendPrintNum = (int)(SuspendPrintNum.Value);

            string NameBeforShowItemCode = chkNameBeforShowItemCode.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.NameBeforShowItemCode, NameBeforShowItemCode);//  小票打印中商品代号是否显示在名称前面
            SysConfig.GetInstance().SysINIData.NameBeforShowItemCode = NameBeforShowItemCode;

            string SupendPrint80 = chkSupendPrint80.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SupendPrint80, SupendPrint80);//  选中则保留x的打印宽度
            SysConfig.GetInstance().SysINIData.SupendPrint80 = SupendPrint80;
            string SuspendPrintOut = chkSuspendPrintOut.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.SuspendPrintOut, SuspendPrintOut);//合并为一挂单
            SysConfig.GetInstance().SysINIData.SuspendPrintOut = SuspendPrintOut;
            //是否打印桌号
            string strZhuohao = chkZhuohao.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.TableNumber, strZhuohao);
            SysConfig.GetInstance().SysINIData.TableNumber = strZhuohao;
            INIFile.GetInstance().IniWriteValue("POS", INIType.SuspendQuery, ckbSuspendQuery.Checked ? "1" : "0");
            SysConfig.GetInstance().SysINIData.SuspendQuery = ckbSuspendQuery.Checked ? "1" : "0";

            // The template part runs only when dgvKey is bound to a List<hwsetting>. Both branches
            // of SetKeyList bind one.
            List<hwsetting> lstKeys = dgvKey.DataSource as List<hwsetting>;
            if (lstKeys != null)
            {
                try
                {
                    string txtKeyStr = txtKey.Text;
                    // An empty template stops here. The flags above have already been written, so
                    // only the template itself goes unsaved.
                    if (string.IsNullOrEmpty(txtKeyStr))
                    {
                        DrasaRiaMessageBox.ShowMsg("模板内容为空!");
                        return;
                    }
                    lstKey = new ItemManage.Entity.HWSettingJosn();
                    lstKey.keyStr = txtKeyStr;
                    lstsuspend = new List<hwsetting>();
                    lstsuspend = lstKeys;
                    lstKey.lisKey = lstsuspend;

                    // The JSON holds keyStr (the template text) and lisKey (the grid list). On the
                    // next load, SetKeyList restores keyStr only if it still contains the three
                    // marker names.
                    string keysJson = JsonConvert.SerializeObject(lstKey);
                    INIFile.GetInstance().IniWriteValue("POS", INIType.IntBasePrintKitPosScript, keysJson);//挂单新的设置参数模板.
                    DrasaRiaMessageBox.ShowMsg("保存成功");
                }
                catch
                {
                    // Any exception while building or writing the JSON shows this failure message.
                    // The flags saved earlier in this method stay written.
                    DrasaRiaMessageBox.ShowMsg("挂单模板保存失败.", "挂单模板设置");
                }
            }
        }

        /// <summary>
        /// 点击时设置可编辑 
        /// </summary>
        private void chkSuspendPrint_Click(object sender, EventArgs e)
        {
            // Same rule as at the end of FrmPrinterSetting_Load: the template stays editable while
            // either suspended-print option is checked.
            if (chkSuspendPrint.Checked == true || chkSuspendPrintOut.Checked == true)
            {
                txtKey.Enabled = true;
            }
            else
            {
                txtKey.Enabled = false;
            }
        }
        /// <summary>
        /// 挂单转入文本
        /// </summary>
        private void dgvKey_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // RowIndex > -1 skips a selection on the header row.
                if (dgvKey.CurrentCell != null && dgvKey.CurrentCell.RowIndex > -1)
                {
                    int index = dgvKey.CurrentCell.RowIndex;
                    // The row's id is read from the column named "id" and matched against
                    // lstsuspendCopy. Ids are unique positions, so at most one entry matches.
                    string id = dgvKey.Rows[index].Cells["id"].Value.ToString();
                    for (int i = 0; i < lstsuspendCopy.Count; i++)
                    {
                        if (lstsuspendCopy[i].id.ToString() == id)
                        {
                            string titlePrompt = "小票标题:(标题名称在此处更改)";
                            string titleKey = "小票标题";
                            string storeNameKey = "店铺名称";
                            string suspendNoKey = "挂单号";
                            string docTypeKey = "单据类型";
                            string salesModeKey = "销售模式";
                            string memberKey = "会员";
                            string operatorKey = "操作人";
                            string operateTimeKey = "操作时间";
                            string signatureKey = "客户签名";
                            string tableNoKey = "桌号";
                            string subtotalKey = "小计";
                            string remarkKey = "备注";
                            // Unlike the cash-register grid, the chosen name is always appended to
                            // the end of txtKey, not inserted at the caret.
                            string inttxtKeyStr = txtKey.Text;
                            string inttxtKeyVal = lstsuspendCopy[i].keyVal.ToString();
                            string result = "";

                            // Picking 小票标题 appends the longer title prompt (titlePrompt), not the
                            // bare name. A name outside these thirteen leaves result empty, and the
                            // template is then cleared.
                            if (inttxtKeyVal == titleKey)
                                result = inttxtKeyStr + titlePrompt;
                            else if (inttxtKeyVal == storeNameKey)
                                result = inttxtKeyStr + storeNameKey;
                            else if (inttxtKeyVal == suspendNoKey)
                                result = inttxtKeyStr + suspendNoKey;
                            else if (inttxtKeyVal == docTypeKey)
                                result = inttxtKeyStr + docTypeKey;
                            else if (inttxtKeyVal == salesModeKey)
                                result = inttxtKeyStr + salesModeKey;
                            else if (inttxtKeyVal == memberKey)
                                result = inttxtKeyStr + memberKey;
                            else if (inttxtKeyVal == operatorKey)
                                result = inttxtKeyStr + operatorKey;
                            else if (inttxtKeyVal == operateTimeKey)
                                result = inttxtKeyStr + operateTimeKey;
                            else if (inttxtKeyVal == signatureKey)
                                result = inttxtKeyStr + signatureKey;
                            else if (inttxtKeyVal == tableNoKey)
                                result = inttxtKeyStr + tableNoKey;
                            else if (inttxtKeyVal == subtotalKey)
                                result = inttxtKeyStr + subtotalKey;
                            else if (inttxtKeyVal == remarkKey)
                                result = inttxtKeyStr + remarkKey;
                            txtKey.Text = result;
                        }
                    }
                }
            }
            catch
            {
                // The catch rethrows the exception unchanged, so it propagates exactly as it would
                // without the try.
                throw;
            }
        }
        /// <summary>
        /// 点击时设置可编辑
        /// </summary>
        private void chkSuspendPrintOut_Click(object sender, EventArgs e)
        {
            // Mirrors chkSuspendPrint_Click, so the order of the two tests makes no difference.
            if (chkSuspendPrintOut.Checked == true || chkSuspendPrint.Checked == true)
            {
                txtKey.Enabled = true;
            }
            else
            {
                txtKey.Enabled = false;
            }
        }

        /// <summary>
        /// 收银区按键设置
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            // isKey tracks whether the cash key grid is shown. Each click flips the grid and the
            // help button together.
            if (isKey == true)
            {
                dgvCashRegisterKey.Visible = false;
                btnKeyMore.Visible = false;
                isKey = false;
            }
            else
            {
                dgvCashRegisterKey.Visible = true;
                btnKeyMore.Visible = true;
                isKey = true;
            }
        }

        /// <summary>
        /// 小票按键------转换点击事件
        /// </summary>
        private void dgvCashRegisterKey_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (dgvCashRegisterKey.CurrentCell != null && dgvCashRegisterKey.CurrentCell.RowIndex > -1)
                {
                    int index = dgvCashRegisterKey.CurrentCell.RowIndex;
                    // The id is read from the grid column "dataGridViewTextBoxColumn1" and
                    // compared with keys.id.
                    string id = dgvCashRegisterKey.Rows[index].Cells["dataGridViewTextBoxColumn1"].Value.ToString();
                    // Uses the list bound to this grid. The lstKeys field is only a fallback, and
                    // after Load it holds the kitchen list.
                    List<keys> cashKeys = dgvCashRegisterKey.DataSource as List<keys> ?? lstKeys;

                    for (int keyIndex = 0; keyIndex < cashKeys.Count; keyIndex++)
                    {
                        if (cashKeys[keyIndex].id.ToString() == id)
                        {
                            string strTemp = txtCashRegisterTemplate.Text;
                            string keyVal = cashKeys[keyIndex].keyVal.ToString();
                            string newKey = "";
                            // Inserts the placeholder at the caret by splitting the text at
                            // SelectionStart. Example: text "AB" with the caret at 1 and key 店名
                            // gives "A#{店名}B". A caret at 0 prepends, and a caret at Length
                            // appends.
                            int iStrtempCount = txtCashRegisterTemplate.Text.Length;
                            int ibcount = txtCashRegisterTemplate.SelectionStart;
                            int aftercount = iStrtempCount - ibcount;
                            string beforeTemp = strTemp.Substring(0, ibcount);
                            string nextTemp = strTemp.Substring(ibcount, aftercount);
                            // Each name from SetCashRegisterKey maps to #{name}. A name with no
                            // branch would leave newKey empty and clear the template box.
                            if (keyVal == "店名")
                                newKey = beforeTemp + "#{店名}" + nextTemp;
                            else if (keyVal == "收银员名称")
                                newKey = beforeTemp + "#{收银员名称}" + nextTemp;
                            else if (keyVal == "收银员工号")
                                newKey = beforeTemp + "#{收银员工号}" + nextTemp;
                            else if (keyVal == "导购员名称")
                                newKey = beforeTemp + "#{导购员名称}" + nextTemp;
                            else if (keyVal == "导购员工号")
                                newKey = beforeTemp + "#{导购员工号}" + nextTemp;
                            else if (keyVal == "销售单号")
                                newKey = beforeTemp + "#{销售单号}" + nextTemp;
                            else if (keyVal == "销售流水号")
                                newKey = beforeTemp + "#{销售流水号}" + nextTemp;
                            else if (keyVal == "牌号")
                                newKey = beforeTemp + "#{牌号}" + nextTemp;
                            else if (keyVal == "销售时间")
                                newKey = beforeTemp + "#{销售时间}" + nextTemp;
                            else if (keyVal == "销售日期")
                                newKey = beforeTemp + "#{销售日期}" + nextTemp;
                            else if (keyVal == "打印时间")
                                newKey = beforeTemp + "#{打印时间}" + nextTemp;
                            else if (keyVal == "总数量")
                                newKey = beforeTemp + "#{总数量}" + nextTemp;
                            else if (keyVal == "总金额")
                                newKey = beforeTemp + "#{总金额}" + nextTemp;
                            else if (keyVal == "总优惠")
                                newKey = beforeTemp + "#{总优惠}" + nextTemp;
                            else if (keyVal == "销售备注")
                                newKey = beforeTemp + "#{销售备注}" + nextTemp;
                            else if (keyVal == "实收")
                                newKey = beforeTemp + "#{实收}" + nextTemp;
                            else if (keyVal == "找零")
                                newKey = beforeTemp + "#{找零}" + nextTemp;
                            else if (keyVal == "销售抹零")
                                newKey = beforeTemp + "#{销售抹零}" + nextTemp;
                            else if (keyVal == "总原价")
                                newKey = beforeTemp + "#{总原价}" + nextTemp;
                            else if (keyVal == "会员名")
                                newKey = beforeTemp + "#{会员名}" + nextTemp;
                            else if (keyVal == "模糊会员名")
                                newKey = beforeTemp + "#{模糊会员名}" + nextTemp;
                            else if (keyVal == "会员号")
                                newKey = beforeTemp + "#{会员号}" + nextTemp;
                            else if (keyVal == "模糊会员号")
                                newKey = beforeTemp + "#{模糊会员号}" + nextTemp;
                            else if (keyVal == "会员电话")
                                newKey = beforeTemp + "#{会员电话}" + nextTemp;
                            else if (keyVal == "模糊会员电话")
                                newKey = beforeTemp + "#{模糊会员电话}" + nextTemp;
                            else if (keyVal == "会员地址")
                                newKey = beforeTemp + "#{会员地址}" + nextTemp;
                            else if (keyVal == "积分")
                                newKey = beforeTemp + "#{积分}" + nextTemp;
                            else if (keyVal == "本次积分")
                                newKey = beforeTemp + "#{本次积分}" + nextTemp;
                            else if (keyVal == "余额")
                                newKey = beforeTemp + "#{余额}" + nextTemp;
                            else if (keyVal == "品名")
                                newKey = beforeTemp + "#{品名}" + nextTemp;
                            else if (keyVal == "规格")
                                newKey = beforeTemp + "#{规格}" + nextTemp;
                            else if (keyVal == "条码")
                                newKey = beforeTemp + "#{条码}" + nextTemp;
                            else if (keyVal == "单价")
                                newKey = beforeTemp + "#{单价}" + nextTemp;
                            else if (keyVal == "原价")
                                newKey = beforeTemp + "#{原价}" + nextTemp;
                            else if (keyVal == "数量")
                                newKey = beforeTemp + "#{数量}" + nextTemp;
                            else if (keyVal == "小计")
                                newKey = beforeTemp + "#{小计}" + nextTemp;
                            else if (keyVal == "导购员")
                                newKey = beforeTemp + "#{导购员}" + nextTemp;
                            else if (keyVal == "货号")
                                newKey = beforeTemp + "#{货号}" + nextTemp;
                            else if (keyVal == "折率备注")
                                newKey = beforeTemp + "#{折率备注}" + nextTemp;
                            else if (keyVal == "折扣金额")
                                newKey = beforeTemp + "#{折扣金额}" + nextTemp;
                            txtCashRegisterTemplate.Text = newKey;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Saves the cash-register template and size through PrintTemplateBLL, saves the
        /// NewSalesPrint flag, and uploads the template when a user id is set.
        /// </summary>
        private void btnCashRegisterTemplateSave_Click(object sender, EventArgs e)
        {
            // Any exception raised anywhere in this save is caught and ignored, with no message
            // shown.
            try
            {
                // The record id StoreId + "SP" must match the id used for the lookup in
                // SetCashRegisterTemplate.
                string setType = "SP";
                string id = base.StoreId + setType;
                StoreFrontprintsettingMaster sfm = new StoreFrontprintsettingMaster();
                sfm.id = id;
                sfm.printType = setType;
                sfm.storeId = base.StoreId;
                sfm.contentTemplate = txtCashRegisterTemplate.Text;
                // If no size button is checked, printSize is not assigned on this object.
                if (rdb58.Checked)
                {
                    sfm.printSize = "58";
                }
                else if (rdb76.Checked)
                {
                    sfm.printSize = "76";
                }
                else if (rdb80.Checked)
                {
                    sfm.printSize = "80";
                }
                else if (rdb110.Checked)
                {
                    sfm.printSize = "110";
                }
                sfm.lastUpdateBy = base.StaffId;
                sfm.lastUpdateTime = SysConfig.CurrentDateTimeString;
                // The INI flag is written before Update and stays written even if Update fails.
                // The SysINIData copy is updated only on success.
                string strNewSalesPrint = chkNewSalesPrint.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.NewSalesPrint, strNewSalesPrint);//使用新模板打印小票
                ResultModel<string> result = PrintTemplateBLL.GetInstance().Update(sfm);
                if (result.IsSuccess)
                {
                    // The upload runs only when APICommonData holds a non-empty userId, and its
                    // outcome does not change the local success message.
                    if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                    {
                        JsonFile<StoreFrontprintsettingMaster> jf = new JsonFile<StoreFrontprintsettingMaster>();
                        string jsonData = jf.GetJsonString(sfm);
                        UploadPrinterSetting(jsonData);
                    }
                    SysConfig.GetInstance().SysINIData.NewSalesPrint = strNewSalesPrint;

                    DrasaRiaMessageBox.ShowMsg("保存成功", this.Text);
                    // Setting DialogResult on a form shown with ShowDialog closes it and returns
                    // OK to the caller.
                    base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Log.SaveLogByBusiness(string.Format("收银小票模板: 操作员:{0},修改成功.", base.StoreId));
                }
                else
                {
                    string msg = "";
                    // A failed update with no error text is reported as the template not being
                    // found.
                    if (string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        msg = "系统没有找到相应模板!";
                    }
                    else
                        msg = result.ErrorMessage;
                    DrasaRiaMessageBox.ShowMsg(msg, this.Text);
                    Log.SaveLogByBusiness(string.Format("收银小票模板: 操作员:{0},修改失败，失败信息：[{1}]", base.StoreId + "-" + base.StaffCode, msg));
                    // A failed save closes the form after the message and log entry.
                    base.Close();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 打印模板说明
        /// </summary>
        private void btnKeyMore_Click(object sender, EventArgs e)
        {
            // Opens the template description form modally, centred on the screen.
            new FrmPrintDescribe()
            {
                StartPosition = FormStartPosition.CenterScreen
            }.ShowDialog();
        }

        /// <summary>
        /// 厨打按键显示与否
        /// </summary>
        private void btnCookPrintKey_Click(object sender, EventArgs e)
        {
            // Same toggle as btnKey_Click, but only the kitchen key grid is shown or hidden.
            if (isCookPrintKey == true)
            {
                dgvCookPrintKey.Visible = false;
                isCookPrintKey = false;
            }
            else
            {
                dgvCookPrintKey.Visible = true;
                isCookPrintKey = true;
            }
        }

        /// <summary>
        /// 上传新V0.2.7打印参数设置
        /// </summary>
        /// <param name="strJsonData"></param>
        private void UploadPrinterSetting(string  strJsonData)
        {
            try
            {
                // Sends an HTTP PUT to the exchange base URL plus
                // /api/posStoreFrontprintsetting/edit, with the stored authorization value and the
                // template record as the JSON body.
                string HttpURLYun = APICommonData.GetInstance().HttpURLYunExchange;
                ResultModel<string> res = InvokingAPI.HttpPut(string.Format("{0}/api/posStoreFrontprintsetting/edit", HttpURLYun), APICommonData.GetInstance().ReqestAuthorization, strJsonData);
                // Only success is logged. A failed response or an exception passes silently, and
                // the local save has already been done.
                if (res.IsSuccess)
                {
                    Log.SaveLogByBusiness(string.Format("成功保存厨打模板."));
                }
            }
            catch
            {

            }
        }
    }
}
