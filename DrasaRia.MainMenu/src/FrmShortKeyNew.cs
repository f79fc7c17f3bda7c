/*
 * Lets the user remap point-of-sale function shortcuts and stores them as JSON in the POS section
 * of the INI settings and in SysConfig. When the form is shown, it builds the factory defaults and
 * loads any saved list into lstNewCustomKeys, falling back to a copy of the defaults. It then
 * writes each key into the pnl1 text box whose Tag names that function, and only after that hooks
 * the key handlers onto those boxes. tbox_KeyDown turns a keypress into display text, kept in the
 * box's Text, and a numeric code string, kept in the box's Name. tbox_KeyDating copies both into
 * lstNewCustomKeys, reverts reserved or duplicate choices and records the outcome in isExtt.
 * Saving re-reads the boxes and rebuilds the stored list from them, while reset refills the boxes
 * with the defaults and clears the stored setting.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmShortKeyNew : BaseForm
    {
        /// <summary>
        /// Factory defaults built by oriCustomKeysBind; edits never touch them, so reset can always
        /// show them again.
        /// </summary>
        public List<CustomKeys> lstOrgCustomKeys { get; set; }
        /// <summary>
        /// Working list that tbox_KeyDating edits; it starts as the saved keys, or as a copy of the
        /// defaults when nothing is saved.
        /// </summary>
        public List<CustomKeys> lstNewCustomKeys { get; set; }

        /// <summary>
        /// Result of the most recent tbox_KeyDating call: false only when that call rejected a
        /// reserved or duplicate key, and btnOK_BtnClick refuses to save while it is false.
        /// </summary>
        private bool isExtt = true;

        public FrmShortKeyNew()
        {
            InitializeComponent();
            lblText.Text = "说明(只支持零售版本):您可使用单个字母键或特殊按键Shift、Ctrl、Alt与单个字母或键盘区上方单个数字组成\r\n" +
                "组合键的方式来设置快捷键,Enter、F1、Esc等系统保留键及单独数字键、windows徽标键等无法设置为快捷键.\r\n" +
                "设置成功以后需重新登陆收银端.";
            // The lists are created empty here because oriCustomKeysBind only appends to
            // lstOrgCustomKeys.
            pnlTitle.BackColor = this.GetColor();
            lstOrgCustomKeys = new List<CustomKeys>();
            lstNewCustomKeys = new List<CustomKeys>();
        }

        /// <summary>
        /// Order matters: the defaults must exist before getSetCustomKeys replaces
        /// lstNewCustomKeys, and CustomNewKeysBind must run after it to fall back to a copy of the
        /// defaults when nothing was saved.
        /// </summary>
        private void FrmShortKeyNew_Shown(object sender, EventArgs e)
        {
            // txtFucs sits in pnl2, not pnl1, so it never gets the key handlers; parking focus
            // there keeps keystrokes out of the shortcut boxes until the user clicks one.
            txtFucs.Focus();
            oriCustomKeysBind();
            getSetCustomKeys();
            CustomNewKeysBind();
            CustomKeysValueBind(lstNewCustomKeys);
            // Handlers are attached last, so filling the boxes above raises no key or validation
            // logic.
            this.registerEvent();
        }

        /// <summary>
        /// 重置默认快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_BtnClick(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认快捷键重置成默认值", "确认", null) == DialogResult.Yes)
            {
                // Only the boxes are refilled from the defaults; lstNewCustomKeys keeps its
                // current entries, and the dialog stays open.
                CustomKeysValueBind(lstOrgCustomKeys);

                // The stored setting, the cached INI value and the in-memory key list are all
                // cleared, so the next login falls back to whatever the cashier side does with no
                // saved keys.
                INIFile.GetInstance().IniWriteValue("POS", INIType.SetCustomKeys, null);
                SysConfig.GetInstance().SysINIData.SetCustomKeys = null;
                SysConfig.GetInstance().lstCustomKeys.Clear();
                DrasaRiaMessageBox.ShowMsg(string.Format("快捷键重置成功,需重新登陆才生效"), 1);
            }
        }

        /// <summary>
        /// 确认保存设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Moving focus off the box being edited raises that box's Validating first, so isExtt
            // reflects the last edit before it is checked here.
            txtFucs.Focus();
            if (!isExtt)
            {
                return;
            }
            // The form closes through DialogResult only when saving succeeds; on failure it stays
            // open with the offending box focused or a message already shown.
            if (saveCustomKey(lstNewCustomKeys))
            {
                DrasaRiaMessageBox.ShowMsg("快捷键设置成功,需重新登陆才生效");
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 取消保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_BtnClick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmShortKeyNew_Paint(object sender, PaintEventArgs e)
        {
            //加边框
            try
            {
                // The form has a 1-pixel padding and tbpHome fills the rest, so this 1-pixel grey
                // border is drawn in the strip left free around the layout.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                  System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,//left
                  ButtonBorderStyle.Solid,//left
                  System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,//top
                  ButtonBorderStyle.Solid,//top
                  System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,//right
                  ButtonBorderStyle.Solid,//right
                  System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1,//bottom
                  ButtonBorderStyle.Solid);//bottom
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 注册相关事件
        /// </summary>
        public void registerEvent()
        {
            // Only direct children of pnl1 are wired; the boxes are set read-only so typed
            // characters never reach them, and tbox_KeyDown writes their text instead.
            foreach (Control item in pnl1.Controls)
            {
                if (item is TextBox)
                {
                    TextBox textBox = (TextBox)item;
                    textBox.ReadOnly = true;
                    textBox.KeyDown += tbox_KeyDown;
                    textBox.KeyUp += tbox_KeyUp;
                    textBox.Validating += tbox_KeyDating;
                }
            }
        }

        /// <summary>
        /// 系统原始快捷键
        /// </summary>
        public void oriCustomKeysBind()
        {
            // Each CustomKeyValue uses the format tbox_KeyDown builds: an optional modifier code
            // string followed by the key code, e.g. Ctrl+A is "17" + "65" = "1765" and Ctrl+F7 is
            // "17" + "118" = "17118". OrigCustKey equals CustomKey here, so a rejected edit
            // reverts to the default.
            CustomKeys OriCustomKey = new CustomKeys();
            OriCustomKey.KeyFunction = "SearchKey";
            OriCustomKey.KeyFunctionName = "有码查询";
            OriCustomKey.CustomKey = "F1";
            OriCustomKey.CustomKeyValue = "112";
            OriCustomKey.OrigCustKey = "F1";
            OriCustomKey.OrigCustomKeyValue = "112";
            lstOrgCustomKeys.Add(OriCustomKey);

            CustomKeys OriCustomKey2 = new CustomKeys();
            OriCustomKey2.KeyFunction = "NoCode";
            OriCustomKey2.KeyFunctionName = "无码";
            OriCustomKey2.CustomKey = "F2";
            OriCustomKey2.CustomKeyValue = "113";
            OriCustomKey2.OrigCustKey = "F2";
            OriCustomKey2.OrigCustomKeyValue = "113";
            lstOrgCustomKeys.Add(OriCustomKey2);

            CustomKeys OriCustomKey3 = new CustomKeys();
            OriCustomKey3.KeyFunction = "ManageSys";
            OriCustomKey3.KeyFunctionName = "管理后台";
            OriCustomKey3.CustomKey = "F3";
            OriCustomKey3.CustomKeyValue = "114";
            OriCustomKey3.OrigCustKey = "F3";
            OriCustomKey3.OrigCustomKeyValue = "114";
            lstOrgCustomKeys.Add(OriCustomKey3);

            CustomKeys OriCustomKey4 = new CustomKeys();
            OriCustomKey4.KeyFunction = "YdPay";
            OriCustomKey4.KeyFunctionName = "速结";
            OriCustomKey4.CustomKey = "F5";
            OriCustomKey4.CustomKeyValue = "116";
            OriCustomKey4.OrigCustKey = "F5";
            OriCustomKey4.OrigCustomKeyValue = "116";
            lstOrgCustomKeys.Add(OriCustomKey4);

            CustomKeys OriCustomKey5 = new CustomKeys();
            OriCustomKey5.KeyFunction = "Customer";
            OriCustomKey5.KeyFunctionName = "会员";
            OriCustomKey5.CustomKey = "F10";
            OriCustomKey5.CustomKeyValue = "121";
            OriCustomKey5.OrigCustKey = "F10";
            OriCustomKey5.OrigCustomKeyValue = "121";
            lstOrgCustomKeys.Add(OriCustomKey5);

            CustomKeys OriCustomKey6 = new CustomKeys();
            OriCustomKey6.KeyFunction = "CancelSales";
            OriCustomKey6.KeyFunctionName = "整单取消";
            OriCustomKey6.CustomKey = "F11";
            OriCustomKey6.CustomKeyValue = "122";
            OriCustomKey6.OrigCustKey = "F11";
            OriCustomKey6.OrigCustomKeyValue = "122";
            lstOrgCustomKeys.Add(OriCustomKey6);

            CustomKeys OriCustomKey7 = new CustomKeys();
            OriCustomKey7.KeyFunction = "AllOrders";
            OriCustomKey7.KeyFunctionName = "所有单据";
            OriCustomKey7.CustomKey = "Ctrl+A";
            OriCustomKey7.CustomKeyValue = "1765";
            OriCustomKey7.OrigCustKey = "Ctrl+A";
            OriCustomKey7.OrigCustomKeyValue = "1765";
            lstOrgCustomKeys.Add(OriCustomKey7);

            CustomKeys OriCustomKey8 = new CustomKeys();
            OriCustomKey8.KeyFunction = "DataSwap";
            OriCustomKey8.KeyFunctionName = "数据传输";
            OriCustomKey8.CustomKey = "Ctrl+Q";
            OriCustomKey8.CustomKeyValue = "1781";
            OriCustomKey8.OrigCustKey = "Ctrl+Q";
            OriCustomKey8.OrigCustomKeyValue = "1781";
            lstOrgCustomKeys.Add(OriCustomKey8);

            CustomKeys OriCustomKey9 = new CustomKeys();
            OriCustomKey9.KeyFunction = "Help";
            OriCustomKey9.KeyFunctionName = "远程协助";
            OriCustomKey9.CustomKey = "Ctrl+R";
            OriCustomKey9.CustomKeyValue = "1782";
            OriCustomKey9.OrigCustKey = "Ctrl+R";
            OriCustomKey9.OrigCustomKeyValue = "1782";
            lstOrgCustomKeys.Add(OriCustomKey9);

            CustomKeys OriCustomKey10 = new CustomKeys();
            OriCustomKey10.KeyFunction = "ReprintTicket";
            OriCustomKey10.KeyFunctionName = "重印";
            OriCustomKey10.CustomKey = "INSERT";
            OriCustomKey10.CustomKeyValue = "45";
            OriCustomKey10.OrigCustKey = "INSERT";
            OriCustomKey10.OrigCustomKeyValue = "45";
            lstOrgCustomKeys.Add(OriCustomKey10);

            CustomKeys OriCustomKey11 = new CustomKeys();
            OriCustomKey11.KeyFunction = "AddQty";
            OriCustomKey11.KeyFunctionName = "加";
            OriCustomKey11.CustomKey = "-->";
            OriCustomKey11.CustomKeyValue = "39";
            OriCustomKey11.OrigCustKey = "-->";
            OriCustomKey11.OrigCustomKeyValue = "39";
            lstOrgCustomKeys.Add(OriCustomKey11);

            CustomKeys OriCustomKey12 = new CustomKeys();
            OriCustomKey12.KeyFunction = "ReduceQty";
            OriCustomKey12.KeyFunctionName = "减";
            OriCustomKey12.CustomKey = "<--";
            OriCustomKey12.CustomKeyValue = "37";
            OriCustomKey12.OrigCustKey = "<--";
            OriCustomKey12.OrigCustomKeyValue = "37";
            lstOrgCustomKeys.Add(OriCustomKey12);

            CustomKeys OriCustomKey13 = new CustomKeys();
            OriCustomKey13.KeyFunction = "ChangeQty";
            OriCustomKey13.KeyFunctionName = "改数量";
            OriCustomKey13.CustomKey = "*";
            OriCustomKey13.CustomKeyValue = "106";
            OriCustomKey13.OrigCustKey = "*";
            OriCustomKey13.OrigCustomKeyValue = "106";
            lstOrgCustomKeys.Add(OriCustomKey13);

            CustomKeys OriCustomKey14 = new CustomKeys();
            OriCustomKey14.KeyFunction = "Discount";
            OriCustomKey14.KeyFunctionName = "单品优惠";
            OriCustomKey14.CustomKey = "/";
            OriCustomKey14.CustomKeyValue = "111";
            OriCustomKey14.OrigCustKey = "/";
            OriCustomKey14.OrigCustomKeyValue = "111";
            lstOrgCustomKeys.Add(OriCustomKey14);

            CustomKeys OriCustomKey15 = new CustomKeys();
            OriCustomKey15.KeyFunction = "ChangePrice";
            OriCustomKey15.KeyFunctionName = "改价";
            OriCustomKey15.CustomKey = "HOME";
            OriCustomKey15.CustomKeyValue = "36";
            OriCustomKey15.OrigCustKey = "HOME";
            OriCustomKey15.OrigCustomKeyValue = "36";
            lstOrgCustomKeys.Add(OriCustomKey15);

            CustomKeys OriCustomKey16 = new CustomKeys();
            OriCustomKey16.KeyFunction = "Return";
            OriCustomKey16.KeyFunctionName = "无单退货";
            OriCustomKey16.CustomKey = "F7";
            OriCustomKey16.CustomKeyValue = "118";
            OriCustomKey16.OrigCustKey = "F7";
            OriCustomKey16.OrigCustomKeyValue = "118";
            lstOrgCustomKeys.Add(OriCustomKey16);

            CustomKeys OriCustomKey17 = new CustomKeys();
            OriCustomKey17.KeyFunction = "SalesStatusEnum";
            OriCustomKey17.KeyFunctionName = "销售/批发";
            OriCustomKey17.CustomKey = "Ctrl+F7";
            OriCustomKey17.CustomKeyValue = "17118";
            OriCustomKey17.OrigCustKey = "Ctrl+F7";
            OriCustomKey17.OrigCustomKeyValue = "17118";
            lstOrgCustomKeys.Add(OriCustomKey17);

            CustomKeys OriCustomKey18 = new CustomKeys();
            OriCustomKey18.KeyFunction = "Suspend";
            OriCustomKey18.KeyFunctionName = "挂/取单";
            OriCustomKey18.CustomKey = "F12";
            OriCustomKey18.CustomKeyValue = "123";
            OriCustomKey18.OrigCustKey = "F12";
            OriCustomKey18.OrigCustomKeyValue = "123";
            lstOrgCustomKeys.Add(OriCustomKey18);

            CustomKeys OriCustomKey19 = new CustomKeys();
            OriCustomKey19.KeyFunction = "OpenMoney";
            OriCustomKey19.KeyFunctionName = "开钱箱";
            OriCustomKey19.CustomKey = "END";
            OriCustomKey19.CustomKeyValue = "35";
            OriCustomKey19.OrigCustKey = "END";
            OriCustomKey19.OrigCustomKeyValue = "35";
            lstOrgCustomKeys.Add(OriCustomKey19);

            CustomKeys OriCustomKey20 = new CustomKeys();
            OriCustomKey20.KeyFunction = "Handover";
            OriCustomKey20.KeyFunctionName = "交班";
            OriCustomKey20.CustomKey = "F9";
            OriCustomKey20.CustomKeyValue = "120";
            OriCustomKey20.OrigCustKey = "F9";
            OriCustomKey20.OrigCustomKeyValue = "120";
            lstOrgCustomKeys.Add(OriCustomKey20);

            CustomKeys OriCustomKey21 = new CustomKeys();
            OriCustomKey21.KeyFunction = "Shortcut";
            OriCustomKey21.KeyFunctionName = "查看快捷键";
            OriCustomKey21.CustomKey = "Ctrl+F12";
            OriCustomKey21.CustomKeyValue = "17123";
            OriCustomKey21.OrigCustKey = "Ctrl+F12";
            OriCustomKey21.OrigCustomKeyValue = "17123";
            lstOrgCustomKeys.Add(OriCustomKey21);

            CustomKeys OriCustomKey22 = new CustomKeys();
            OriCustomKey22.KeyFunction = "ComeExpenditure";
            OriCustomKey22.KeyFunctionName = "现金收支项";
            OriCustomKey22.CustomKey = "Ctrl+B";
            OriCustomKey22.CustomKeyValue = "1766";
            OriCustomKey22.OrigCustKey = "Ctrl+B";
            OriCustomKey22.OrigCustomKeyValue = "1766";
            lstOrgCustomKeys.Add(OriCustomKey22);

            CustomKeys OriCustomKey23 = new CustomKeys();
            OriCustomKey23.KeyFunction = "Print";
            OriCustomKey23.KeyFunctionName = "开/关打印";
            OriCustomKey23.CustomKey = "Ctrl+P";
            OriCustomKey23.CustomKeyValue = "1780";
            OriCustomKey23.OrigCustKey = "Ctrl+P";
            OriCustomKey23.OrigCustomKeyValue = "1780";
            lstOrgCustomKeys.Add(OriCustomKey23);

            CustomKeys OriCustomKey24 = new CustomKeys();
            OriCustomKey24.KeyFunction = "PageUp";
            OriCustomKey24.KeyFunctionName = "上一页";
            OriCustomKey24.CustomKey = "PAGE UP";
            OriCustomKey24.CustomKeyValue = "33";
            OriCustomKey24.OrigCustKey = "PAGE UP";
            OriCustomKey24.OrigCustomKeyValue = "33";
            lstOrgCustomKeys.Add(OriCustomKey24);

            CustomKeys OriCustomKey25 = new CustomKeys();
            OriCustomKey25.KeyFunction = "PageDown";
            OriCustomKey25.KeyFunctionName = "下一页";
            OriCustomKey25.CustomKey = "PAGE DOWN";
            OriCustomKey25.CustomKeyValue = "34";
            OriCustomKey25.OrigCustKey = "PAGE DOWN";
            OriCustomKey25.OrigCustomKeyValue = "34";
            lstOrgCustomKeys.Add(OriCustomKey25);

            CustomKeys OriCustomKey26 = new CustomKeys();
            OriCustomKey26.KeyFunction = "Delete";
            OriCustomKey26.KeyFunctionName = "删除";
            OriCustomKey26.CustomKey = "DELETE";
            OriCustomKey26.CustomKeyValue = "46";
            OriCustomKey26.OrigCustKey = "DELETE";
            OriCustomKey26.OrigCustomKeyValue = "46";
            lstOrgCustomKeys.Add(OriCustomKey26);

            CustomKeys OriCustomKey27 = new CustomKeys();
            OriCustomKey27.KeyFunction = "LockSys";
            OriCustomKey27.KeyFunctionName = "锁屏";
            OriCustomKey27.CustomKey = "Ctrl+F4";
            OriCustomKey27.CustomKeyValue = "17115";
            OriCustomKey27.OrigCustKey = "Ctrl+F4";
            OriCustomKey27.OrigCustomKeyValue = "17115";
            lstOrgCustomKeys.Add(OriCustomKey27);

            CustomKeys OriCustomKey28 = new CustomKeys();
            OriCustomKey28.KeyFunction = "Other";
            OriCustomKey28.KeyFunctionName = "其它->";
            OriCustomKey28.CustomKey = "Ctrl+O";
            OriCustomKey28.CustomKeyValue = "1779";
            OriCustomKey28.OrigCustKey = "Ctrl+O";
            OriCustomKey28.OrigCustomKeyValue = "1779";
            lstOrgCustomKeys.Add(OriCustomKey28);

            CustomKeys OriCustomKey29 = new CustomKeys();
            OriCustomKey29.KeyFunction = "Pay";
            OriCustomKey29.KeyFunctionName = "收款";
            OriCustomKey29.CustomKey = "ENTER";
            OriCustomKey29.CustomKeyValue = "108";
            lstOrgCustomKeys.Add(OriCustomKey29);

            CustomKeys OriCustomKey30 = new CustomKeys();
            OriCustomKey30.KeyFunction = "ModifyPricel";
            OriCustomKey30.KeyFunctionName = "调价";
            OriCustomKey30.CustomKey = "Ctrl+T";
            OriCustomKey30.CustomKeyValue = "1784";
            OriCustomKey30.OrigCustKey = "Ctrl+T";
            OriCustomKey30.OrigCustomKeyValue = "1784";
            lstOrgCustomKeys.Add(OriCustomKey30);

            CustomKeys OriCustomKey31 = new CustomKeys();
            OriCustomKey31.KeyFunction = "Zengsong";
            OriCustomKey31.KeyFunctionName = "赠送";
            OriCustomKey31.CustomKey = "Ctrl+F";
            OriCustomKey31.CustomKeyValue = "1770";
            OriCustomKey31.OrigCustKey = "Ctrl+F";
            OriCustomKey31.OrigCustomKeyValue = "1770";
            lstOrgCustomKeys.Add(OriCustomKey31);

            // checkVip, like SearchKey, Superimposer, SaleUp and SaleDown, has no pnl1 box tagged
            // with it, so it is never shown or edited here. saveCustomKey builds its list from the
            // boxes, so these entries are left out of a saved list.
            CustomKeys OriCustomKey32 = new CustomKeys();
            OriCustomKey32.KeyFunction = "checkVip";
            OriCustomKey32.KeyFunctionName = "查看";
            OriCustomKey32.CustomKey = "Ctrl+F10";
            OriCustomKey32.CustomKeyValue = "17121";
            OriCustomKey32.OrigCustKey = "Ctrl+F10";
            OriCustomKey32.OrigCustomKeyValue = "17121";
            lstOrgCustomKeys.Add(OriCustomKey32);

            CustomKeys OriCustomKey33 = new CustomKeys();
            OriCustomKey33.KeyFunction = "exchangeVip";
            OriCustomKey33.KeyFunctionName = "兑换";
            // Alt shortcuts use the code "18" as prefix, e.g. Alt+D is "18" + "68" = "1868".
            OriCustomKey33.CustomKey = "Alt+D";
            OriCustomKey33.CustomKeyValue = "1868";
            OriCustomKey33.OrigCustKey = "Alt+D";
            OriCustomKey33.OrigCustomKeyValue = "1868";
            lstOrgCustomKeys.Add(OriCustomKey33);

            CustomKeys OriCustomKey34 = new CustomKeys();
            OriCustomKey34.KeyFunction = "VipRecharge";
            OriCustomKey34.KeyFunctionName = "充值";
            OriCustomKey34.CustomKey = "Alt+C";
            OriCustomKey34.CustomKeyValue = "1867";
            OriCustomKey34.OrigCustKey = "Alt+C";
            OriCustomKey34.OrigCustomKeyValue = "1867";
            lstOrgCustomKeys.Add(OriCustomKey34);

            CustomKeys OriCustomKey35 = new CustomKeys();
            OriCustomKey35.KeyFunction = "cutVip";
            OriCustomKey35.KeyFunctionName = "查询";
            OriCustomKey35.CustomKey = "Alt+F10";
            OriCustomKey35.CustomKeyValue = "18121";
            OriCustomKey35.OrigCustKey = "Alt+F10";
            OriCustomKey35.OrigCustomKeyValue = "18121";
            lstOrgCustomKeys.Add(OriCustomKey35);

            CustomKeys OriCustomKey36 = new CustomKeys();
            OriCustomKey36.KeyFunction = "AddVip";
            OriCustomKey36.KeyFunctionName = "新增";
            OriCustomKey36.CustomKey = "F8";
            OriCustomKey36.CustomKeyValue = "119";
            OriCustomKey36.OrigCustKey = "F8";
            OriCustomKey36.OrigCustomKeyValue = "119";
            lstOrgCustomKeys.Add(OriCustomKey36);

            CustomKeys OriCustomKey37 = new CustomKeys();
            OriCustomKey37.KeyFunction = "Superimposer";
            OriCustomKey37.KeyFunctionName = "叠加器";
            OriCustomKey37.CustomKey = "F6";
            OriCustomKey37.CustomKeyValue = "117";
            OriCustomKey37.OrigCustKey = "F6";
            OriCustomKey37.OrigCustomKeyValue = "117";
            lstOrgCustomKeys.Add(OriCustomKey37);

            CustomKeys OriCustomKey38 = new CustomKeys();
            OriCustomKey38.KeyFunction = "SaleUp";
            OriCustomKey38.KeyFunctionName = "上一条";
            OriCustomKey38.CustomKey = "Up";
            OriCustomKey38.CustomKeyValue = "38";
            OriCustomKey38.OrigCustKey = "Up";
            OriCustomKey38.OrigCustomKeyValue = "38";
            lstOrgCustomKeys.Add(OriCustomKey38);

            CustomKeys OriCustomKey39 = new CustomKeys();
            OriCustomKey39.KeyFunction = "SaleDown";
            OriCustomKey39.KeyFunctionName = "下一条";
            OriCustomKey39.CustomKey = "Down";
            OriCustomKey39.CustomKeyValue = "40";
            OriCustomKey39.OrigCustKey = "Down";
            OriCustomKey39.OrigCustomKeyValue = "40";
            lstOrgCustomKeys.Add(OriCustomKey39);
        }

        /// <summary>
        /// When nothing has been saved, this starts from a copy of the defaults, so edits to
        /// lstNewCustomKeys leave lstOrgCustomKeys as the factory keys that Reset shows.
        /// </summary>
        public void CustomNewKeysBind()
        {
            if (lstNewCustomKeys == null || lstNewCustomKeys.Count <= 0)
            {
                // The Json.NET round trip creates new CustomKeys objects; a plain list copy would
                // share the same objects, and tbox_KeyDating's edits would then also change the
                // defaults.
                lstNewCustomKeys = JsonConvert.DeserializeObject<List<CustomKeys>>(JsonConvert.SerializeObject(lstOrgCustomKeys));
            }
        }

        public void CustomKeysValueBind(List<CustomKeys> lstBCustomKeys)
        {
            // A null or empty list leaves every box as it is.
            if (lstBCustomKeys != null && lstBCustomKeys.Count > 0)
            {
                foreach (Control item in pnl1.Controls)
                {
                    if (item is TextBox)
                    {
                        TextBox textBox = (TextBox)item;
                        // Every pnl1 box has a Tag set, even if only "", so ToString below does
                        // not meet a null. A box whose Tag matches no entry, such as the fixed
                        // "Esc" box, keeps its designer text.
                        textBox.TextAlign = HorizontalAlignment.Center;
                        string keyFuntion = textBox.Tag.ToString();
                        CustomKeys csKeys = lstBCustomKeys.Find(p => p.KeyFunction == keyFuntion);
                        if (csKeys != null)
                        {
                            textBox.Text = csKeys.CustomKey;
                            // The control's Name is reused to hold the key's code string, so after
                            // binding the boxes no longer carry their designer names.
                            textBox.Name = csKeys.CustomKeyValue;
                        }
                    }
                }
            }
        }

        public void tbox_KeyDown(object sender, KeyEventArgs e)
        {
            // The display text and the code string are built side by side and written to the box
            // together at the end.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string ModalKeyValue = string.Empty;

            strBuilder.Length = 0;
            if (e.Modifiers != 0)
            {
                // Only one modifier is kept, in the order Ctrl, then Alt, then Shift; e.g.
                // Ctrl+Shift+A gives "Ctrl+A" and "1765".
                if (e.Control)
                {
                    ModalKeyValue = "17";
                    strBuilder.Append("Ctrl+");
                }
                else if (e.Alt)
                {
                    ModalKeyValue = "18";
                    strBuilder.Append("Alt+");
                }
                else if (e.Shift)
                {
                    ModalKeyValue = "16";
                    strBuilder.Append("Shift+");
                }

            }
            // These are Windows virtual key codes: 33–46 covers PageUp through Delete, 65–90
            // covers letters, and 112–123 covers F1–F12.
            // KeyCode is read, as Mono also puts the modifier bits into KeyValue.
            if (((int)e.KeyCode >= 33 && (int)e.KeyCode <= 46) || ((int)e.KeyCode >= 65 && (int)e.KeyCode <= 90) ||
                ((int)e.KeyCode >= 112 && (int)e.KeyCode <= 123))//控制键+字母+功能键
            {
                // This is string concatenation, not addition: "17" followed by 65 gives "1765".
                ModalKeyValue = ModalKeyValue + (int)e.KeyCode;
                if (!string.IsNullOrWhiteSpace(e.KeyCode.ToString()))
                {
                    // Only an unmodified letter gives a code in 65–90. Plain A gives "65" and is
                    // shown as "a" or "A" depending on Caps Lock, while Ctrl+A gives 1765, falls
                    // to the else branch and shows the enum name "A".
                    if (e.KeyCode.ToString().Length == 1 && DataParse.GetInt(ModalKeyValue) >= 65 &&
                        DataParse.GetInt(ModalKeyValue) <= 90 && char.IsLetter((char)e.KeyCode))
                    {
                        if (Control.IsKeyLocked(Keys.CapsLock))//大写锁定
                        {
                            strBuilder.Append(e.KeyCode.ToString().ToUpper());
                        }
                        else//大写未锁定
                        {
                            strBuilder.Append(e.KeyCode.ToString().ToLower());
                        }
                    }
                    else
                    {
                        // Function and navigation keys are shown by their Keys enum name, e.g. F5
                        // gives "F5" with code "116".
                        strBuilder.Append(e.KeyCode);
                    }
                }
                else
                {
                    strBuilder.Append(e.KeyCode);
                }
            }
            else if ((e.Modifiers != 0) && ((int)e.KeyCode >= 48 && (int)e.KeyCode <= 57))//修饰键+数字
            {
                // Digit-row keys are named D0–D9, so dropping the first character gives e.g.
                // "Ctrl+1" with code "1749". Without a modifier, a digit matches no branch and
                // yields empty text.
                strBuilder.Append(e.KeyCode.ToString().Substring(1));
                ModalKeyValue = ModalKeyValue + (int)e.KeyCode;
            }

            //除号和乘号单独设置
            else if ((int)e.KeyCode == 111)
            {
                // Numpad divide and multiply get symbols instead of enum names, matching the
                // defaults "/" (111) and "*" (106).
                ModalKeyValue = ModalKeyValue + (int)e.KeyCode;
                strBuilder.Append("/");
            }
            else if ((int)e.KeyCode == 106)
            {
                ModalKeyValue = ModalKeyValue + (int)e.KeyCode;
                strBuilder.Append("*");
            }

            // The write goes to ActiveControl, the focused box. A key that matches no branch, such
            // as Enter or a plain digit, leaves both Text and Name empty. A lone modifier leaves
            // e.g. "Ctrl+" with code "17".
            this.ActiveControl.Text = "";
            this.ActiveControl.Name = "";
            this.ActiveControl.Text = strBuilder.ToString();
            this.ActiveControl.Name = ModalKeyValue.ToString();
        }

        public void tbox_KeyUp(object sender, KeyEventArgs e)
        {
            // When the key is released after pressing only a modifier, the dangling "Ctrl+",
            // "Alt+" or "Shift+" is cleared; the code string in Name is left as it was.
            string currentKeyVal = this.ActiveControl.Text.TrimEnd();
            if (currentKeyVal.Length >= 1 && currentKeyVal.Substring(currentKeyVal.Length - 1) == "+")
            {
                ActiveControl.Text = string.Empty;
            }
        }

        public void tbox_KeyDating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // isExtt is reset on every validation, so it only describes the box validated last.
            isExtt = true;
            TextBox currentTbox = (TextBox)sender;
            string currentKeyVal = currentTbox.Text.Trim();
            if (!string.IsNullOrWhiteSpace(currentKeyVal))
            {
                string currentKeyValue = currentTbox.Name;
                string currentFunct = currentTbox.Tag.ToString();
                CustomKeys csKeys = lstNewCustomKeys.Find(p => p.KeyFunction == currentFunct);
                if (csKeys != null && csKeys.KeyFunction != null)
                {
                    // The entry is updated before the duplicate search, so the FindAll below
                    // always counts this entry itself; two or more matches therefore means another
                    // function already uses the same code.
                    csKeys.CustomKey = currentKeyVal;
                    csKeys.CustomKeyValue = currentTbox.Name;

                    // Matching is on the code string, not the text, and any entry in the list
                    // counts, including ones with no box, such as checkVip when the defaults are
                    // in use.
                    List<CustomKeys> lstCsKeys = lstNewCustomKeys.FindAll(p => p.CustomKeyValue == currentKeyValue);
                    if (currentKeyVal == "F1" || currentKeyVal == "F6" || currentKeyVal == "Up" || currentKeyVal == "Down")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("您录入的{0}快捷键为系统保留键,请重新录入", currentTbox.Text));
                        // Reverting to OrigCustKey restores the default when the defaults are in
                        // use, or the last saved key when a saved list was loaded, because
                        // saveCustomKey sets the Orig fields to the key it stores.
                        currentTbox.Text = csKeys.OrigCustKey;
                        currentTbox.Name = csKeys.OrigCustomKeyValue;
                        csKeys.CustomKey = currentTbox.Text;
                        csKeys.CustomKeyValue = currentTbox.Name;
                        currentTbox.Focus();
                        isExtt = false;
                        return;
                    }
                    else if (lstCsKeys != null && lstCsKeys.Count >= 2)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("您录入的{0}快捷键已存在,请重新录入", currentTbox.Text));
                        currentTbox.Text = csKeys.OrigCustKey;
                        currentTbox.Name = csKeys.OrigCustomKeyValue;
                        csKeys.CustomKey = currentTbox.Text;
                        csKeys.CustomKeyValue = currentTbox.Name;
                        currentTbox.Focus();
                        isExtt = false;
                        return;
                    }
                }
            }
            else
            {
                // An empty box only shows a message; e.Cancel is not set and isExtt stays true, so
                // the empty value is caught later by saveCustomKey.
                DrasaRiaMessageBox.ShowMsg(string.Format("请录入自定义快捷键"));
                currentTbox.Focus();
                return;
            }
        }

        public bool saveCustomKey(List<CustomKeys> lstIntCustom)
        {
            // The loop leaves isMark true only if it finishes without a break; every rejection
            // sets it to false and stops the scan at that box.
            bool isMark = false;
            List<CustomKeys> lstCustomKeys = new List<CustomKeys>();
            foreach (Control item in pnl1.Controls)
            {
                if (item is TextBox)
                {
                    TextBox textBox = (TextBox)item;
                    string currentKey = textBox.Text.Trim();
                    // Trim never returns null, so in practice only the empty check matters here.
                    if (currentKey == null || string.IsNullOrEmpty(currentKey))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("自定义快捷键为空,不允许保存"));
                        textBox.Focus();
                        isMark = false;
                        break;
                    }
                    else if (currentKey == "Alt+" || currentKey == "Ctrl+" || currentKey == "Shift+")
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("自定义快捷键[{0}]设置无效,不允许保存", currentKey));
                        textBox.Focus();
                        isMark = false;
                        break;
                    }
                    else if (currentKey == "F1" || currentKey == "F6" || currentKey == "Up" || currentKey == "Down")
                    {
                        isMark = false;
                        break;
                    }
                    // Unlike tbox_KeyDating, this duplicate check compares the display text
                    // against lstIntCustom, so it depends on that list matching the boxes.
                    List<CustomKeys> lstCsKeys = lstIntCustom.FindAll(p => p.CustomKey == currentKey);
                    if (lstCsKeys != null && lstCsKeys.Count >= 2)
                    {
                        isMark = false;
                        break;
                    }
                    // Boxes whose Tag has no entry in lstIntCustom, such as the fixed "Esc" box,
                    // pass the checks but add nothing to the saved list.
                    string keyFuntion = textBox.Tag.ToString();
                    CustomKeys csKeys = lstIntCustom.Find(p => p.KeyFunction == keyFuntion);
                    if (csKeys != null)
                    {
                        // The Orig fields are set to the key being saved, so a later rejected edit
                        // reverts to this saved key rather than to the factory default. IsLetter
                        // is true only for a single lowercase letter, e.g. "a" typed with Caps
                        // Lock off.
                        CustomKeys cKeys = new CustomKeys()
                        {
                            KeyFunction = csKeys.KeyFunction,
                            KeyFunctionName = csKeys.KeyFunctionName,
                            CustomKey = currentKey,
                            CustomKeyValue = textBox.Name,
                            OrigCustKey = currentKey,
                            OrigCustomKeyValue = textBox.Name,
                            IsLetter = ((currentKey.Length == 1) && (char.IsLower(currentKey[0]))) ? true : false
                        };
                        lstCustomKeys.Add(cKeys);
                    }
                    isMark = true;
                }
            }
            if (isMark)
            {
                // Nothing is written unless every box passed, so a failed save leaves both the INI
                // setting and SysConfig unchanged.
                SysConfig.GetInstance().lstCustomKeys = lstCustomKeys;
                string lstKeyJson = JsonConvert.SerializeObject(lstCustomKeys);
                INIFile.GetInstance().IniWriteValue("POS", INIType.SetCustomKeys, lstKeyJson);
                SysConfig.GetInstance().SysINIData.SetCustomKeys = lstKeyJson;
            }
            return isMark;
        }

        public void getSetCustomKeys()
        {
            // This reads the cached INI value, which saveCustomKey and btnReset_BtnClick both keep
            // in step with what they write.
            string cusKeysVal = SysConfig.GetInstance().SysINIData.SetCustomKeys;
            List<CustomKeys> lstCustomKeys = new List<CustomKeys>();
            if (cusKeysVal != null && !string.IsNullOrEmpty(cusKeysVal))
            {
                JsonFile<List<CustomKeys>> jsonFile = new JsonFile<List<CustomKeys>>();
                lstCustomKeys = jsonFile.GetInstanceByStr(cusKeysVal);
            }
            // With nothing saved this is an empty list, and CustomNewKeysBind then replaces it
            // with a copy of the defaults.
            this.lstNewCustomKeys = lstCustomKeys;
            SysConfig.GetInstance().lstCustomKeys = lstCustomKeys;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // With mouse capture released, sending this message to the window's handle lets the
            // borderless form be dragged by its title panel.
            BaseForm.ReleaseCapture();
            BaseForm.SendMessage(this.Handle, 0xA1, 2, 0);
        }

        private void FrmShortKeyNew_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the same path as the save button; the handler does not use
                // its sender or arguments, so passing nulls is harmless.
                btnOK_BtnClick(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
