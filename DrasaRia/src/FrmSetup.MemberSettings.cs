/*
 * Loads the member settings page of the setup form and saves it back, using three stores: the
 * server parameter list from ParamBLL, the in-memory SysConfig objects, and the POS section of the
 * INI file. LoadCustSetup binds the combo lists, applies the staff rule for exact search, calls
 * DivBind to list cameras, and then calls LoadData to set every control. SaveCustData validates
 * the quick-shop count. It then writes each local option to both the INI file and SysINIData, and
 * sends the birthday, due-date, open-card and deposit values to the server. Only after the server
 * accepts them does it update the shared config, close the form and possibly start a background
 * upload. Ticking face recognition fetches the store's face configuration and stores it locally
 * through addCustFace before the box is allowed to stay ticked. cmbDIV is shared state that may be
 * null after DivBind.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmSetup : BaseForm
    {
        //会员设置
        private void LoadCustSetup()
        {
            // Each entry's key is one less than its display text: keys "0" to "14" show as "1" to
            // "15". The birthday combo saves its key, so picking "3" stores "2".
            List<System.Collections.DictionaryEntry> listCmbCustBirthdayRemindDay = new List<System.Collections.DictionaryEntry>();
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("0", "1"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("1", "2"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("2", "3"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("3", "4"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("4", "5"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("5", "6"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("6", "7"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("7", "8"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("8", "9"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("9", "10"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("10", "11"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("11", "12"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("12", "13"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("13", "14"));
            listCmbCustBirthdayRemindDay.Add(new System.Collections.DictionaryEntry("14", "15"));
            // DisplayMember and ValueMember make the combo show each entry's Value and return its
            // Key as SelectedValue. Both are strings, so any value set or compared later must be a
            // string such as "2", not the number 2.
            this.cmbCustBirthdayRemindDay.DataSource = listCmbCustBirthdayRemindDay;
            this.cmbCustBirthdayRemindDay.DisplayMember = "value";
            this.cmbCustBirthdayRemindDay.ValueMember = "key";

            // The list is copied rather than shared, so each combo gets its own binding position.
            // With one list as DataSource, the three combos would move their selections together.
            List<System.Collections.DictionaryEntry> listcmbOpenCard = new List<System.Collections.DictionaryEntry>(listCmbCustBirthdayRemindDay.ToArray());
            this.cmbOpenCard.DataSource = listcmbOpenCard;
            this.cmbOpenCard.DisplayMember = "value";
            this.cmbOpenCard.ValueMember = "key";

            List<System.Collections.DictionaryEntry> listcmbOpenCustDueDate = new List<System.Collections.DictionaryEntry>(listCmbCustBirthdayRemindDay.ToArray());
            this.cmbCustDueDate.DataSource = listcmbOpenCustDueDate;
            this.cmbCustDueDate.DisplayMember = "value";
            this.cmbCustDueDate.ValueMember = "key";

            List<System.Collections.DictionaryEntry> listCmbLastSalesPrice = new List<System.Collections.DictionaryEntry>();
            listCmbLastSalesPrice.Add(new System.Collections.DictionaryEntry("0", "无"));
            listCmbLastSalesPrice.Add(new System.Collections.DictionaryEntry("1", "上次售价"));
            this.cmbLastSalesPrice.DataSource = listCmbLastSalesPrice;
            this.cmbLastSalesPrice.DisplayMember = "value";
            this.cmbLastSalesPrice.ValueMember = "key";
            // The stored BaseLastSPrice is matched as a string against the keys "0" and "1".
            // SaveCustData sends the selected key back and copies it into BaseLastSPrice again on
            // success.
            this.cmbLastSalesPrice.SelectedValue = SysConfig.GetInstance().G_BaseParamConfig.BaseLastSPrice;

            //快捷消费添加导购员提示
            List<System.Collections.DictionaryEntry> listCmbSalesman = new List<System.Collections.DictionaryEntry>();
            listCmbSalesman.Add(new System.Collections.DictionaryEntry("0", "无"));
            listCmbSalesman.Add(new System.Collections.DictionaryEntry("1", "提醒选择导购员"));
            listCmbSalesman.Add(new System.Collections.DictionaryEntry("2", "必须选择导购员"));
            this.cmbSalesman.DataSource = listCmbSalesman;
            this.cmbSalesman.DisplayMember = "value";
            this.cmbSalesman.ValueMember = "key";
            // CustAddSalesmanValue selects one of the keys "0", "1" or "2". SaveCustData writes
            // the selected key back to both the INI file and SysINIData unchanged.
            this.cmbSalesman.SelectedValue = SysConfig.GetInstance().SysINIData.CustAddSalesmanValue;

            List<System.Collections.DictionaryEntry> AccurateQuery = new List<System.Collections.DictionaryEntry>();
            AccurateQuery.Add(new System.Collections.DictionaryEntry("0", "不限制"));
            AccurateQuery.Add(new System.Collections.DictionaryEntry("1", "卡号精确"));
            AccurateQuery.Add(new System.Collections.DictionaryEntry("2", "卡号|手机号精确"));
            this.cmbAccurateQuery.DataSource = AccurateQuery;
            this.cmbAccurateQuery.DisplayMember = "value";
            this.cmbAccurateQuery.ValueMember = "key";
            // The search rule is first taken from SysINIData. The staff check below may then
            // override both this selection and the in-memory value.
            this.cmbAccurateQuery.SelectedValue = SysConfig.GetInstance().SysINIData.AccurateQuery;
            //控制仅卡号准确查询
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                // Staff code "1001" is exempt. Anyone else with OnlyAccurateSelectCust set is
                // forced to card-number-exact search ("1"). The in-memory value changes at once,
                // and the INI value changes only when the form is saved.
                if (SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
                {
                    SysConfig.GetInstance().SysINIData.AccurateQuery = "1";
                    this.cmbAccurateQuery.SelectedValue = "1";
                    this.cmbAccurateQuery.Enabled = false;
                    // A new ToolTip is created on each load. It explains why the combo is locked.
                    ToolTip tip = new ToolTip();
                    tip.IsBalloon = true;
                    tip.SetToolTip(this.cmbAccurateQuery, "员工权限中开启了仅卡号精准查询会员!");
                }
            }

            // DivBind must run before LoadData, because LoadData reads cmbDIV and DivBind sets it
            // to null when there is no camera.
            DivBind();

            LoadData();

            // Cash, face recognition, query and deposit controls are hidden when store info exists
            // but has no StoreSysCode. The same empty StoreSysCode also skips the server upload
            // after saving.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                this.chkCustCash.Visible = false;
                this.label16.Visible = false;
                this.label4.Visible = false;
                this.chbVIPAI.Visible = false;
                this.btnQuery.Visible = false;

                this.cbxCustForegift.Visible = false;
                this.txtCustForegift.Visible = false;
                this.picCustForegift.Visible = false;
                this.label17.Visible = false;
            }
        }

        //保存会员资料设置
        private void SaveCustData()
        {
            // Each local option below is written twice, first to the INI file and then to the
            // matching SysINIData field, so the running till and the next start see the same
            // value. The count check runs before any write, so a rejected save changes nothing.
            string quickShop = this.chkQuickShop.Checked ? "1" : "0";
            string qty = this.txtQty.Text.Trim();
            if (quickShop == "1")
            {
                // Only an empty or "0" count is rejected when quick consumption is on. The message
                // is shown and nothing at all is saved.
                if (qty == "" || qty == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("勾选快捷消费,消费次数不能小于0!");
                    return;
                }
            }

            //仅准确卡号查询
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_ACCURATE_QUERY, cmbAccurateQuery.SelectedValue + "");
            SysConfig.GetInstance().SysINIData.AccurateQuery = cmbAccurateQuery.SelectedValue + "";

            // This key is stored as the words "true" or "false", while most checkbox options below
            // use "1" or "0". The text format differs from key to key, so a reader of the INI file
            // must know each one.
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_CLOSEVIPFACE, (this.chbManualFace.Checked ? "true" : "false"));
            SysConfig.GetInstance().SysINIData.CloseVIPFace = this.chbManualFace.Checked;

            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_QUICKSHOP, quickShop);
            SysConfig.GetInstance().SysINIData.CustTimeQuickShop = quickShop;
            // The count is written even when quick shop is off. In that case it has passed no
            // check at all.
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_QUICKSHOP_QTY, qty);
            SysConfig.GetInstance().SysINIData.CustTimeQuickShopQty = qty;
            string salesman = this.chkSalesman.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_ADD_SALESMAN, salesman);
            SysConfig.GetInstance().SysINIData.CustAddSalesman = salesman;
            // cmbSalesman must have a selection here, because ToString is called on SelectedValue
            // directly. The INI keys above are already written by the time this line runs.
            string salesmanvalue = this.cmbSalesman.SelectedValue.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_ADD_SALESMAN_VALUE, salesmanvalue);
            SysConfig.GetInstance().SysINIData.CustAddSalesmanValue = salesmanvalue;
            string quickShopConfirm = this.chkCustTimeQuickShopConfirm.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_QUICKSHOP_CONFIRM, quickShopConfirm);
            SysConfig.GetInstance().SysINIData.CustTimeQuickShopConfirm = quickShopConfirm;
            string voiceBroadcast = this.chkVoiceBroadcast.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_VOICE_BROADCAST, voiceBroadcast);
            SysConfig.GetInstance().SysINIData.CustVoiceBroadcast = voiceBroadcast;
            string faceRecognition = this.chbVIPAI.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_FACE_RECOGNITION, faceRecognition);
            SysConfig.GetInstance().SysINIData.FaceRecognition = faceRecognition;
            // bool.ToString writes "True" or "False" to the INI file. The in-memory TwoFace gets
            // the value through ConvertData.GetBoolValue.
            bool blnTwoFace = this.chbTwoFace.Checked;
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_TWO_FACE, blnTwoFace.ToString());
            SysConfig.GetInstance().SysINIData.TwoFace = ConvertData.GetBoolValue(blnTwoFace);
            // -1 is saved when cmbDIV was nulled for lack of a camera, meaning no device chosen.
            int divSelected = -1;
            if (this.cmbDIV != null)
            {
                divSelected = this.cmbDIV.SelectedIndex;
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.VIP_FACE_DIV_SELECT, divSelected.ToString());
            SysConfig.GetInstance().SysINIData.FaceDivSelect = divSelected;

            // The options from here down follow one pattern: the checkbox becomes "1" or "0", that
            // text goes to its INI key, and then the same text goes to its SysINIData field.
            // LoadData reads them back by comparing with "1", so any other stored text shows as
            // unticked.
            string custRechargeTicketAnonym = this.chkCustRechargeAnonym.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_RECHARGE_TICKET_ANONYM, custRechargeTicketAnonym);
            SysConfig.GetInstance().SysINIData.CustRechargeTicketAnonym = custRechargeTicketAnonym;
            string rechargeSmTip = this.chkRechargeSmTip.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.RECHARGE_SMS_TIP, rechargeSmTip);
            SysConfig.GetInstance().SysINIData.RechargeSmTip = rechargeSmTip;
            string buyTimeCardSmTip = this.chkBuyTimeCardSmTip.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.BUY_TIME_CARD_SMS_TIP, buyTimeCardSmTip);
            SysConfig.GetInstance().SysINIData.BuyTimeCardSmTip = buyTimeCardSmTip;
            string timeCardCSmTip = this.chkTimeCardCSmTip.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.TIME_CARD_CS_SMS_TIP, timeCardCSmTip);
            SysConfig.GetInstance().SysINIData.TimeCardCSmTip = timeCardCSmTip;
            string buyShopCardSmTip = this.chkBuyShopCardSmTip.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.BUY_SHOP_CARD_SMS_TIP, buyShopCardSmTip);
            SysConfig.GetInstance().SysINIData.BuyShopCardSmTip = buyShopCardSmTip;
            string custAddWrit = this.chkCustAddWrit.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_ADD_WRIT, custAddWrit);
            SysConfig.GetInstance().SysINIData.CustAddWrit = custAddWrit;
            string custAddPhoneWrit = this.chkCustAddPhoneWrit.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_ADD_PHONE_WRIT, custAddPhoneWrit);
            SysConfig.GetInstance().SysINIData.CustAddPhoneWrit = custAddPhoneWrit;
            string timesSelectFilterBeverdue = this.chkTimesSelectFilterBeverdue.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.TIMES_SELECT_FILTER_BEVERDUE, timesSelectFilterBeverdue);
            SysConfig.GetInstance().SysINIData.TimesSelectFilterBeverdue = timesSelectFilterBeverdue;
            string rechargeLargeGiveaway = this.chkRechargeLargeGiveaway.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IS_NO_RECHARGE_LARGE_GIVEAWAY, rechargeLargeGiveaway);
            SysConfig.GetInstance().SysINIData.IsNoRechargeLargeGiveaway = rechargeLargeGiveaway;
            string FollowSalesMaiLing = this.chkFollowSalesMaiLing.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.FOLLOW_SALES_MAI_LING, FollowSalesMaiLing);
            SysConfig.GetInstance().SysINIData.FollowSalesMaiLing = FollowSalesMaiLing;

            string IsOpenCustPayNoNeedPwd = this.chkstrIsOpenCustPayNoNeedPwd.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ISOPENCUSTPAYNONEEDPWD, IsOpenCustPayNoNeedPwd);
            SysConfig.GetInstance().SysINIData.IsOpenCustPayNoneedPwd = IsOpenCustPayNoNeedPwd;

            string CustRechargeNoPay = this.chkCustRechargeNoPay.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.CUST_RECHARGE_NO_PAY, CustRechargeNoPay);
            SysConfig.GetInstance().SysINIData.CustRechargeNoPay = CustRechargeNoPay;

            // Show-customer-select is not written to the INI file. It is sent with the server
            // parameters below, and LoadData reads it back through GetShowCustSelectSetting.
            bool _blnShowCustSelect = this.chkShowCustSelect.Checked;
            bool _blnCustCash = this.chkCustCash.Checked;
            // Stored as "True" or "False", like TwoFace. LoadData reads OpenCustCash from
            // SysINIData as a bool.
            INIFile.GetInstance().IniWriteValue("POS", INIType.OPEN_CUST_CASH, _blnCustCash.ToString());
            SysConfig.GetInstance().SysINIData.OpenCustCash = ConvertData.GetBoolValue(_blnCustCash);

            // Birthday, due-date and open-card flags use "Y" and "N" rather than "1" and "0",
            // because they go to the server parameter list. LoadData ticks them only for exactly
            // "Y".
            string custBirthdayRemind = this.chkCustBirthdayRemind.Checked ? "Y" : "N";
            string custBirthdayRemindDay = "";
            if (custBirthdayRemind == "N")
            {
                // With the reminder off, the day is still saved, as "1".
                custBirthdayRemindDay = "1";
            }
            else
            {
                // The key is saved here, and LoadData restores it through SelectedValue, so the
                // round trip stays consistent even though the key differs from the shown number.
                custBirthdayRemindDay = cmbCustBirthdayRemindDay.SelectedValue.ToString();
            }

            string custDueDate = this.chbCustDueDate.Checked ? "Y" : "N";
            string custDueDateDay = "";
            if (custDueDate == "N")
            {
                // As with the birthday reminder, a disabled due-date reminder still sends day "1".
                custDueDateDay = "1";
            }
            else
            {
                // Due-date and card-opening days save the combo's Text, the displayed number,
                // unlike the birthday day, which saves the key. Picking "3" stores "3" here.
                // LoadData restores them through Text to match.
                custDueDateDay = cmbCustDueDate.Text.ToString();
            }

            string OpenCard = this.chbOpenCard.Checked ? "Y" : "N";
            string OpenCardDay = "";
            if (OpenCard == "N")
            {
                OpenCardDay = "1";
            }
            else
            {
                // Text gives the shown number, so an open-card day shown as "7" is sent as "7" and
                // not as key "6".
                OpenCardDay = cmbOpenCard.Text.ToString();
            }
            // allCustForegift stays empty unless the Standard branch sets it. On other versions it
            // is only read through the marker check after saving.
            string custForegift = string.Empty;
            string allCustForegift = string.Empty;

            // Only the Standard version edits the deposit value here. Other versions send the
            // marker "SelectSetup" instead of an amount.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.Standard)
            {
                // An unchecked box sends an empty string, which LoadData reads back as an
                // unchecked box. The typed text is sent as it is, without trimming or any number
                // check.
                custForegift = this.cbxCustForegift.Checked ? this.txtCustForegift.Text : "";
                allCustForegift = custForegift;
            }
            else
            {
                custForegift = "SelectSetup";
            }

            //保存到数据库
            ResultModel<bool> ret = ParamBLL.GetInstance().SaveCustParamSetting((string.IsNullOrEmpty(APICommonData.GetInstance().userId) ? StaffCode : APICommonData.GetInstance().userId + ":" + StaffCode), _blnShowCustSelect, custBirthdayRemind, custBirthdayRemindDay, this.cmbLastSalesPrice.SelectedValue.ToString(), custDueDate, custDueDateDay, OpenCard, OpenCardDay,custForegift);

            // The save call above names the operator as StaffCode alone, or as userId:StaffCode
            // when an API userId is set; for example, userId "u1" with StaffCode "1001" gives
            // "u1:1001". SysConfig is updated only on success, so a failed save leaves the
            // in-memory server values unchanged, while the INI keys above are already written.
            if (ret != null && ret.IsSuccess)
            {
                    // G_CustPointConfig.CustForegift takes the sent value as it is, so on
                    // non-Standard versions it becomes "SelectSetup". LoadData then treats it as
                    // non-empty and ticks the deposit box, whose controls it hides for those
                    // versions.
                    SysConfig.GetInstance().G_CustPointConfig.CustForegift = custForegift;
                    // When the marker "SelectSetup" was sent, the previous custForegift is kept.
                    // Otherwise it takes the Standard-version amount, which is empty when the box
                    // is unchecked.
                    SysConfig.GetInstance().custForegift = string.Compare(custForegift, "SelectSetup", true) == 0 ? SysConfig.GetInstance().custForegift : allCustForegift;
                // These copies mirror exactly what was sent, so other screens reading
                // G_BaseParamConfig see the new values without reloading the parameter list.
                SysConfig.GetInstance().G_BaseParamConfig.BaseLastSPrice = this.cmbLastSalesPrice.SelectedValue.ToString();
                SysConfig.GetInstance().G_BaseParamConfig.CustOpenCard = OpenCard;
                SysConfig.GetInstance().G_BaseParamConfig.CustOpenCardDay = OpenCardDay;
                SysConfig.GetInstance().G_BaseParamConfig.CustDueDate = custDueDate;
                SysConfig.GetInstance().G_BaseParamConfig.CustDueDateDay = custDueDateDay;

                // The success message and Close come before the upload check. The remaining code
                // still runs in this method after the form has begun closing.
                DrasaRiaMessageBox.ShowMsg("保存成功.", "会员设置");
                //开启线程同步到服务器
                this.Close();

                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    // When GetNetStateIsOk(false) returns false, the method returns without
                    // starting the upload. The settings saved above stay in place.
                    if (!GetNetStateIsOk(false))
                        return;
                    // The upload runs on a background thread so the till is not blocked. Its
                    // result is not checked, and the thread ends when the application exits.
                    Thread t = new Thread(UploadStoreParam);
                    t.IsBackground = true;
                    t.Start();
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("设置失败.", "会员设置");
                // ret may be null, so an empty message is logged in that case.
                Log.SaveLogByError(string.Format("会员设置,设置失败,[{0}]", ret != null ? ret.ErrorMessage : ""));
            }
        }

        /// <summary>
        /// Fills cmbDIV with the names of the video input devices that AForge reports, in the order
        /// they are listed. The saved FaceDivSelect is therefore an index into that list, and it
        /// depends on that order and not on a device name.
        /// </summary>
        public void DivBind()
        {
            try
            {
                // FilterCategory.VideoInputDevice limits the list to capture devices such as
                // webcams.
                AForge.Video.DirectShow.FilterInfoCollection videoDevices = new AForge.Video.DirectShow.FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                // Throwing here jumps straight to the catch, which nulls cmbDIV. Every later use
                // of cmbDIV checks for null.
                if (videoDevices.Count == 0)
                    throw new ApplicationException();

                foreach (AForge.Video.DirectShow.FilterInfo device in videoDevices)
                {
                    // Names are appended to whatever cmbDIV already holds. The list is not cleared
                    // first.
                    this.cmbDIV.Items.Add(device.Name);
                }
                // With two cameras listed, a saved 1 selects the second camera and a saved 0 the
                // first, while a saved 2 or -5 becomes -1.
                int selected = SysConfig.GetInstance().SysINIData.FaceDivSelect;
                // A saved index outside the current device list, for example after a camera is
                // unplugged, falls back to -1, no selection.
                cmbDIV.SelectedIndex = (selected >= -1 && selected < cmbDIV.Items.Count) ? selected : -1;
            }
            catch (ApplicationException)
            {
                // Only ApplicationException is caught, which covers the zero-device throw above.
                // Other exceptions from enumeration reach the caller. Nulling the field drops this
                // form's reference; the control object itself is not removed from the form.
                cmbDIV = null;
            }
        }

        /// <summary>
        /// The birthday, due-date and open-card options come from the server parameter list. Most
        /// other options come from SysINIData, a few are read directly from the INI file,
        /// show-customer-select comes from ParamBLL, and the deposit comes from G_CustPointConfig.
        /// Each panel's visibility follows its checkbox, so a day combo is shown only while its
        /// reminder is on.
        /// </summary>
        private void LoadData()
        {
            // Parameters are looked up by ParamKey. A missing key or an empty value is treated as
            // the feature being off.
            List<ParamMaster> listParam = ParamBLL.GetInstance().GetBaseParamList();

            // Find returns the first entry whose key matches, or null when there is none. Every
            // ParamKey in the list must be non-null, because Equals is called on it.
            ParamMaster p0 = listParam.Find(p => { return p.ParamKey.Equals("CustBirthdayRemind"); });
             
            if (p0 != null && !string.IsNullOrEmpty(p0.ParamValue))
            {
                // Only exactly "Y" ticks the box; "y", "1" or any other text counts as off.
                if (p0.ParamValue == "Y")
                {
                    this.chkCustBirthdayRemind.Checked = true;
                    this.palCustBirthdayRemind.Visible = true;
                }
                else
                {
                    this.chkCustBirthdayRemind.Checked = false;
                    this.palCustBirthdayRemind.Visible = false;
                }
            }
            else
            {
                this.chkCustBirthdayRemind.Checked = false;
                this.palCustBirthdayRemind.Visible = false;
            }

            // The day parameter is looked up separately. It is used only when the flag is "Y", and
            // a missing or empty day then shows as "1".
            ParamMaster p1 = listParam.Find(p => { return p.ParamKey.Equals("CustDueDate"); });
            ParamMaster p2 = listParam.Find(p => { return p.ParamKey.Equals("CustDueDateDay"); });
            if (p1 != null && !string.IsNullOrEmpty(p1.ParamValue))
            {
                if (p1.ParamValue == "Y")
                {
                    this.chbCustDueDate.Checked = true;
                    this.pnlCustDueDate.Visible = true;
                    // An enabled reminder with no saved day shows "1".
                    this.cmbCustDueDate.Text = (p2 != null && !string.IsNullOrEmpty(p2.ParamValue)) ? p2.ParamValue : "1";
                }
                else
                {
                    this.chbCustDueDate.Checked = false;
                    this.pnlCustDueDate.Visible = false;
                }
            }
            else
            {
                this.chbCustDueDate.Checked = false;
                this.pnlCustDueDate.Visible = false;
            }

                // The open-card option follows the same pattern as the due date, with an extra
                // label that is shown and hidden along with its panel.
                ParamMaster p3 = listParam.Find(p => { return p.ParamKey.Equals("CustOpenCard"); });
                ParamMaster p4 = listParam.Find(p => { return p.ParamKey.Equals("CustOpenCardDay"); });
                if (p3 != null && !string.IsNullOrEmpty(p3.ParamValue))
                {
                    if (p3.ParamValue == "Y")
                    {
                        this.chbOpenCard.Checked = true;
                        this.pnlOpenCard.Visible = true;
                        this.lblOpenCard.Visible = true;
                        this.cmbOpenCard.Text = (p4 != null && !string.IsNullOrEmpty(p4.ParamValue)) ? p4.ParamValue : "1";
                    }
                    else
                    {
                        this.chbOpenCard.Checked = false;
                        this.pnlOpenCard.Visible = false;
                        this.lblOpenCard.Visible = false;
                    }
                }
                else
                {
                    this.chbOpenCard.Checked = false;
                    this.pnlOpenCard.Visible = false;
                    this.lblOpenCard.Visible = false;
                }


                // These options are set only by comparing the SysINIData text with "1". Null,
                // empty, "0" or "true" all leave the box unticked.
                if (SysConfig.GetInstance().SysINIData.TimesSelectFilterBeverdue == "1")
                {
                    this.chkTimesSelectFilterBeverdue.Checked = true;
                }
                else
                {
                    this.chkTimesSelectFilterBeverdue.Checked = false;
                }


                if (SysConfig.GetInstance().SysINIData.IsNoRechargeLargeGiveaway == "1")
                {
                    this.chkRechargeLargeGiveaway.Checked = true;
                }
                else
                {
                    this.chkRechargeLargeGiveaway.Checked = false;
                }


                if (SysConfig.GetInstance().SysINIData.FollowSalesMaiLing == "1")
                {
                    this.chkFollowSalesMaiLing.Checked = true;
                }
                else
                {
                    this.chkFollowSalesMaiLing.Checked = false;
                }


                if (SysConfig.GetInstance().SysINIData.CustRechargeNoPay == "1")
                {
                    this.chkCustRechargeNoPay.Checked = true;
                }
                else
                {
                    this.chkCustRechargeNoPay.Checked = false;
                }

                // Read from SysINIData.IsOpenCustPayNoneedPwd, the same field SaveCustData writes.
                if (SysConfig.GetInstance().SysINIData.IsOpenCustPayNoneedPwd == "1")
                {
                    this.chkstrIsOpenCustPayNoNeedPwd.Checked = true;
                }
                else
                {
                    this.chkstrIsOpenCustPayNoNeedPwd.Checked = false;
                }

            // The stored value is matched against the keys "0" to "14", not against the shown
            // numbers.
            ParamMaster p5 = listParam.Find(p => { return p.ParamKey.Equals("CustBirthdayRemindDay"); });
            if (p5 != null && !string.IsNullOrEmpty(p5.ParamValue))
            {
                cmbCustBirthdayRemindDay.SelectedValue = p5.ParamValue;
            }
            else
            {
                // Key "0" is the first entry, which displays as "1".
                cmbCustBirthdayRemindDay.SelectedValue = "0";
            }

            string custQuickShop;
            string custQty;
            string custSalesman;
            string custQuickShopConfirm;
            

            // These quick-shop values are read straight from the INI file rather than from
            // SysINIData.
            custQuickShop = INIFile.GetInstance().IniReadValue("POS", INIType.CUST_QUICKSHOP.ToString());
            if (custQuickShop == "1")
            {
                this.chkQuickShop.Checked = true;
            }
            else
            {
                this.chkQuickShop.Checked = false;
            }
            // The count is shown exactly as stored, with no default. A missing key leaves whatever
            // IniReadValue returns for it, and SaveCustData later rejects an empty value only when
            // quick shop is ticked.
            custQty = INIFile.GetInstance().IniReadValue("POS", INIType.CUST_QUICKSHOP_QTY.ToString());
            txtQty.Text = custQty;

            // The salesman flag is read from SysINIData, unlike the quick-shop values next to it.
            custSalesman = SysConfig.GetInstance().SysINIData.CustAddSalesman;
            if (custSalesman == "1")
            {
                this.chkSalesman.Checked = true;
            }
            else
            {
                this.chkSalesman.Checked = false;
            }

            // Read from the INI file like the other quick-shop values, and ticked only for "1".
            custQuickShopConfirm = INIFile.GetInstance().IniReadValue("POS", INIType.CUST_QUICKSHOP_CONFIRM.ToString());
            if (custQuickShopConfirm == "1")
            {
                this.chkCustTimeQuickShopConfirm.Checked = true;
            }
            else
            {
                this.chkCustTimeQuickShopConfirm.Checked = false;
            }
           
            string custVoiceBroadcast = SysConfig.GetInstance().SysINIData.CustVoiceBroadcast;
            chkVoiceBroadcast.Checked = custVoiceBroadcast == "1" ? true : false;

            string custRechargeTicketAnonym = SysConfig.GetInstance().SysINIData.CustRechargeTicketAnonym;
            chkCustRechargeAnonym.Checked = custRechargeTicketAnonym == "1" ? true : false;

            string faceRecognition = SysConfig.GetInstance().SysINIData.FaceRecognition;
            this.chbVIPAI.Checked = (!string.IsNullOrEmpty(faceRecognition) && faceRecognition == "1") ? true : false;
                int selected = SysConfig.GetInstance().SysINIData.FaceDivSelect;
            // cmbDIV is null when DivBind found no camera, so it is checked before use.
            if (cmbDIV != null && cmbDIV.SelectedIndex > 0)
            {
                cmbDIV.SelectedIndex = !string.IsNullOrEmpty(selected.ToString()) ? selected : 0;
            }
            // These three are bool fields in SysINIData and are assigned directly, without the "1"
            // comparison used for the text options.
            this.chbTwoFace.Checked = SysConfig.GetInstance().SysINIData.TwoFace;
            this.chbManualFace.Checked = SysConfig.GetInstance().SysINIData.CloseVIPFace;
            this.chkCustCash.Checked = SysConfig.GetInstance().SysINIData.OpenCustCash;

            // The SMS tip options are ticked only when the stored text is exactly "1".
            string rechargeSmTip = SysConfig.GetInstance().SysINIData.RechargeSmTip;
            this.chkRechargeSmTip.Checked = (!string.IsNullOrEmpty(rechargeSmTip) && rechargeSmTip == "1") ? true : false;
                string buyTimeCardSmTip = SysConfig.GetInstance().SysINIData.BuyTimeCardSmTip;
            this.chkBuyTimeCardSmTip.Checked = (!string.IsNullOrEmpty(buyTimeCardSmTip) && buyTimeCardSmTip == "1") ? true : false;
                string timeCardCSmTip = SysConfig.GetInstance().SysINIData.TimeCardCSmTip;
            this.chkTimeCardCSmTip.Checked = (!string.IsNullOrEmpty(timeCardCSmTip) && timeCardCSmTip == "1") ? true : false;
                string buyShopCardSmTip = SysConfig.GetInstance().SysINIData.BuyShopCardSmTip;
            this.chkBuyShopCardSmTip.Checked = (!string.IsNullOrEmpty(buyShopCardSmTip) && buyShopCardSmTip == "1") ? true : false;

            string custAddWrit = SysConfig.GetInstance().SysINIData.CustAddWrit;
            this.chkCustAddWrit.Checked = (!string.IsNullOrEmpty(custAddWrit) && custAddWrit == "1") ? true : false;
                string custAddPhoneWrit = SysConfig.GetInstance().SysINIData.CustAddPhoneWrit;
            this.chkCustAddPhoneWrit.Checked = (!string.IsNullOrEmpty(custAddPhoneWrit) && custAddPhoneWrit == "1") ? true : false;

            // Read through ParamBLL, matching how SaveCustData sends this flag with the server
            // parameters and not to the INI file.
            this.chkShowCustSelect.Checked = ParamBLL.GetInstance().GetShowCustSelectSetting();


            // Any non-empty deposit value ticks the box and is shown as is.
            this.cbxCustForegift.Checked = string.IsNullOrEmpty(SysConfig.GetInstance().G_CustPointConfig.CustForegift) ? false : true;
            this.txtCustForegift.Text = SysConfig.GetInstance().G_CustPointConfig.CustForegift;

            // Deposit controls are hidden for every non-Standard version, matching the
            // "SelectSetup" marker sent on save.
            if (SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.Standard)
            {
                this.cbxCustForegift.Visible = false;
                this.txtCustForegift.Visible = false;
                this.picCustForegift.Visible = false;
                this.label17.Visible = false;
            }
     
        }

        /// <summary>
        /// The count is reset to the INI value when quick shop is on and one is stored. Otherwise
        /// it is reset to "1".
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
                string custQty;

            // The INI file is read, not SysINIData or the text box, so the count goes back to the
            // last saved value and discards any unsaved edit.
            custQty = INIFile.GetInstance().IniReadValue("POS", INIType.CUST_QUICKSHOP_QTY.ToString());
            if (this.chkQuickShop.Checked)
            {
                if (!string.IsNullOrEmpty(custQty))
                {
                    txtQty.Text = custQty;
                    return;
                }
                txtQty.Text = "1";
                return;
            }
            txtQty.Text = "1";
        }

        /// <summary>
        /// The handler runs on Click, after the checkbox has toggled, so Checked is already the new
        /// state. Unticking therefore skips the block, and the new state is saved only when
        /// SaveCustData runs.
        /// </summary>
        private void chbVIPAI_Click(object sender, EventArgs e)
        {
            // Only turning face recognition on is checked against the server. Turning it off needs
            // no call.
            if (chbVIPAI.Checked)
            {
                // rm is created first so it is never null after the dialog, even when the delegate
                // did not assign it before the waiting form closed.
                ResultModel<ResultComDataBinDing> rm = new ResultModel<ResultComDataBinDing>();
                // The store's face configuration is fetched inside a waiting dialog with a
                // 30-second limit. A non-empty Message afterwards is treated as a failure and
                // unticks the box.
                FrmWaiting frmMessage = new FrmWaiting(delegate
                {
                    rm = CustomerBLL.GetInstance().GetCustFace(SysConfig.GetInstance().G_StoreConfig.StoreId);
                }, 30, "正在获取会员人脸配置信息,请稍后...", false, true);

                frmMessage.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // ShowDialog blocks until the waiting form closes, so rm and frmMessage.Message
                // are final when the checks below read them.
                frmMessage.ShowDialog(this);
                if (!string.IsNullOrEmpty(frmMessage.Message))
                {
                    chbVIPAI.Checked = false;
                    Log.SaveLogByBusiness(frmMessage.Message);
                    DrasaRiaMessageBox.ShowMsg(frmMessage.Message, "提示");
                    return;
                }

                if (!rm.IsSuccess)
                {
                    chbVIPAI.Checked = false;
                    DrasaRiaMessageBox.ShowMsg("获取会员人脸识别配置信息失败,请先确认是否已经配置人脸识别信息");
                    return;
                }

                if (rm.IsSuccess)
                {
                    // Code "0" is success. Any other code shows the server's msg and unticks the
                    // box.
                    if (rm.Data.code.Equals("0"))
                    {
                        // The JSON text in rm.Data.data is turned into custFaceMaster. If that
                        // gives null, addCustFace fails on its first field access, returns false,
                        // and the box is unticked.
                        custFaceMaster cfc = new JsonFile<custFaceMaster>().GetInstanceByStr(rm.Data.data);
                        // The box stays ticked only when the configuration row was stored locally.
                        // The payment configuration is then refreshed so the new entry is picked
                        // up.
                        if (addCustFace(cfc))
                        {
                            chbVIPAI.Checked = true;
                            PayConfiguration.PayParmerConfigurationExtend(SysConfig.GetInstance().G_StoreConfig.StoreId, SysConfig.POSId, false);
                        }
                        else
                        {
                            chbVIPAI.Checked = false;
                            DrasaRiaMessageBox.ShowMsg("获取会员人脸识别配置信息失败,请先确认是否已经配置人脸识别信息");
                        }
                    }
                    else
                    {
                        chbVIPAI.Checked = false;
                        // A server refusal is written to the online-pay log as well as shown to
                        // the user.
                        Log.SaveLogOnlinePay(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
        }

        /// <summary>
        /// Maps the fetched face configuration onto one payment-config row and runs the command
        /// built by spcDAL.Addwp inside a SQL transaction. The bool result of ExecuteSqlTran is
        /// returned unchanged, and it decides whether face recognition stays ticked.
        /// </summary>
        public bool addCustFace(custFaceMaster custFace)
        {
            try
            {
                List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();

                //网银支付配置
                wp_store_payconfigExtendMaster SpcMaster = new wp_store_payconfigExtendMaster();
                // The DAL builds the command and does not run it. The command only takes effect
                // through ExecuteSqlTran below.
                wp_store_payconfigExtendDAL spcDAL = new wp_store_payconfigExtendDAL();

                // The face configuration is kept in the payment-config table as payType
                // "CustFace". signId is used as the auth token, and the add and query codes go
                // into remark1 and remark2.
                SpcMaster.id = custFace.id;
                SpcMaster.storeId = SysConfig.GetInstance().G_StoreConfig.StoreId;
                SpcMaster.payType = "CustFace";
                SpcMaster.payStoreAuthToken = custFace.signId;
                // signType is always set to "MD5" here; custFace supplies no sign type.
                SpcMaster.signType = "MD5";
                SpcMaster.signKey = custFace.signKey.Trim();
                SpcMaster.status = custFace.status;
                SpcMaster.remark1 = custFace.addDbCode;
                SpcMaster.remark2 = custFace.qryDbCode;
                lstCommand.Add(spcDAL.Addwp(SpcMaster));

                // All commands in lstCommand run in one transaction. With the single command here,
                // the row is either written or not.
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            }
            catch
            {
                // Any exception, including a null signKey on Trim, is reported as false, and the
                // caller unticks face recognition.
                return false;
            }
        }

        private void FrmSetup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter saves and Escape cancels through the buttons, so the same handlers and
                // checks run.
                this.btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// Entry point for the background thread that SaveCustData starts. The table name is lower
        /// case here and mixed case in the overload below, which also uploads print templates.
        /// </summary>
        private void UploadStoreParam()
        {
            // Only the store parameter table is uploaded after saving member settings.
            List<string> lstTab = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(lstTab);
        }

        /// <summary>
        /// 上传配置文件
        /// </summary>
        /// <param name="mes">消息</param>
        private void UploadStoreParam(ref string mes)
        {
            // Blocking upload of parameters and print templates, with a 120-second limit. The
            // waiting form's own Message, when set, replaces the upload result returned through
            // mes.
            List<string> lstTab = new List<string> { "POS_StoreParam", "POS_PrintTemplate" };

            string message = "";

            // The delegate runs inside FrmWaiting and assigns the upload result to message. The
            // variable is read only after ShowDialog returns.
            FrmWaiting frmMessage = new FrmWaiting(delegate
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传配置信息,请稍后...", false, true);

            frmMessage.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmMessage.TopMost = true;
            // ShowDialog is called without an owner, and TopMost keeps the waiting form above
            // other windows while it blocks this caller for up to 120 seconds.
            frmMessage.ShowDialog();

            if (!string.IsNullOrEmpty(frmMessage.Message))
            {
                message = frmMessage.Message;
            }

            // mes receives the upload result or the waiting form's message, and an empty string
            // when both are empty.
            mes = message;
        }
    }
}
