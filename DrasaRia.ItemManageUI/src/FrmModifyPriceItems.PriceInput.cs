/*
 * Filters typed characters in the price boxes of FrmModifyPriceItems, drives an on-screen number
 * pad and Enter-key movement across those boxes, and looks items up by PLU to load their prices.
 * The integer field textFocus ties these parts together. Click and Enter handlers set it to a box
 * number: 1 is the sales price, 2–6 are the customer prices, 7–11 are the wholesale prices, 12 is
 * the PLU box, and 13 maps to the purchase price in board_Click. board_Click, btnClearance_Click
 * and btnEnter_Click turn that number into the shared txtbox reference before acting. When the
 * IsModifyPriceItems setting is "1", changes to the sales price are copied into the ten customer
 * and wholesale boxes, both from the number pad and when the sales box is validated.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Microsoft.VisualBasic;
using SysConfig = DrasaRia.SysConfig;

#endregion using

namespace DrasaRia.ItemManageUI
{
    public partial class FrmModifyPriceItems : BaseForm
    {
        /// <summary>
        /// Accepts or refuses each typed character for txtPurchasePrice by setting e.Handled; the
        /// checks run in order and the first refusal returns. They look at the whole trimmed text,
        /// not at the caret position or any selection, so a character typed before an existing dot
        /// is still judged by the digits after that dot.
        /// </summary>
        private void txtPurchasePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtPurchasePrice.Text.Trim();

            // A dot cannot start the number: with empty text, '.' is refused.
            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            // Only one dot is allowed; a second '.' is refused when the text already contains one.
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Caps the length: once the trimmed text has 8 or more characters, every key except
            // backspace (char 8) is refused, so a full box can still be shortened.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            // With a dot present and a key other than backspace, only the part after the last dot
            // is checked. Example: "12.345" gives s = "345", length 3, so the key is refused;
            // "12.34" gives length 2 and the key passes this check.
            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                // Reached when the text has no dot, or the key is backspace: anything other than a
                // digit, backspace or '.' is refused.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as txtPurchasePrice_KeyPress, applied to txtSalesPrice's own text; what it
        /// lets through is what SetTextValue and txtSalesPrice_Validating copy into the ten other
        /// price boxes.
        /// </summary>
        private void txtSalesPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtSalesPrice.Text.Trim();

            // Leading dot refused, as in the purchase price box.
            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // 8-character cap with backspace exempt, so "12345678" accepts no further digit but
            // can still be deleted from.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            // Example: "9.99" has two characters after the dot, so one more digit still passes
            // here; at "9.999" the next key is refused.
            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filters keys for the first customer price box; whatever the handler's name, it reads
        /// txtCustPrice1's text, so its checks describe that box.
        /// </summary>
        private void watermarkTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtCustPrice1.Text.Trim();

            // A lone dot is refused on an empty box.
            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // The 8-character limit counts digits and the dot together: "1234.567" is already at
            // the cap.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit, single-dot, length and after-dot rules, checked against txtCustPrice2's
        /// text.
        /// </summary>
        private void txtCustPrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtCustPrice2.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Backspace stays allowed at the cap so the value can be edited down.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the third customer price, reading txtCustPrice3.
        /// </summary>
        private void txtCustPrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtCustPrice3.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            // Only the characters after the last dot are counted; digits before it are limited by
            // the 8-character cap alone.
            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the fourth customer price, reading txtCustPrice4.
        /// </summary>
        private void txtCustPrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtCustPrice4.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the fifth customer price, reading txtCustPrice5.
        /// </summary>
        private void txtCustPrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtCustPrice5.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the first wholesale price, reading txtWholePrice1.
        /// </summary>
        private void txtWholePrice1_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtWholePrice1.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            // Once eight characters are present, only backspace gets through.
            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the second wholesale price, reading txtWholePrice2.
        /// </summary>
        private void txtWholePrice2_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtWholePrice2.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the third wholesale price, reading txtWholePrice3.
        /// </summary>
        private void txtWholePrice3_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtWholePrice3.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the fourth wholesale price, reading txtWholePrice4.
        /// </summary>
        private void txtWholePrice4_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtWholePrice4.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the fifth wholesale price, reading txtWholePrice5.
        /// </summary>
        private void txtWholePrice5_KeyPress(object sender, KeyPressEventArgs e)
        {
            //只能输入数字
            string priceText = txtWholePrice5.Text.Trim();

            if (string.IsNullOrEmpty(priceText) && e.KeyChar == '.')
            {
                e.Handled = true;
                return;
            }
            if (!string.IsNullOrEmpty(priceText) && e.KeyChar == '.' && priceText.Contains("."))
            {
                e.Handled = true;
                return;
            }

            if (!string.IsNullOrEmpty(priceText) && priceText.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            if (priceText.Contains(".") && e.KeyChar != (char)8)
            {
                string s = priceText.Substring(priceText.LastIndexOf('.') + 1);

                if (s != null && s.Length > 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes the form directly; no price is written by this handler.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Draws a one-pixel solid border in #bbbbbb on all four sides of the client area on each
        /// repaint. Any drawing exception is swallowed and the border is simply skipped for that
        /// paint.
        /// </summary>
        private void FrmModifyPriceItems_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmModifyPriceItems_Load(object sender, EventArgs e)
        {
            // The fields are filled from the itemMaster field first, then the barcode list is
            // loaded, so later steps see the item's values.
            SetValues(itemMaster);
            GetSelectBarCodeList();
            // Subscribes the number pad; from here on each pad press goes to board_Click, which
            // routes it by textFocus.
            this.ucNumKey1.KeyBoard += board_Click;

            //默认复选框
            if (SysConfig.GetInstance().SysINIData.IsModifyPriceItems == "1")
            {
                // The checkbox starts from the IsModifyPriceItems setting; only the exact string
                // "1" checks it, and any other value, including empty, leaves it unchecked.
                this.ckbIsModifyPriceItems.Checked = true;
            }
            else
            {
                this.ckbIsModifyPriceItems.Checked = false;
            }
            // SetDisplayPrice runs last, after the item values and the checkbox state are in
            // place.
            SetDisplayPrice();
        }

        /// <summary>
        /// Handles a number pad press: reads the key's value from the Tag of the pad's active
        /// TButton, picks the target box from textFocus, focuses it and passes the value to
        /// SetTextValue for the copying case.
        /// </summary>
        private void board_Click(object sender, DrasaRia.MainMenu.UcNumKey.KeyBoardEventEventArgs e)
        {
            // Stays empty when the sender is not a UcNumKey or the pad has no active control;
            // SetTextValue then changes nothing.
            string returnValue = "";

            if (sender is DrasaRia.MainMenu.UcNumKey)
            {
                DrasaRia.MainMenu.UcNumKey numKey = sender as DrasaRia.MainMenu.UcNumKey;

                if (numKey.ActiveControl != null)
                {
                    // Casts the active control to TButton and uses its Tag text; SetTextValue
                    // compares this text against "Del".
                    returnValue = (numKey.ActiveControl as TButton).Tag.ToString();
                }
            }

            // Maps textFocus to its box: 1 sales, 2–6 customer prices 1–5, 7–11 wholesale prices
            // 1–5, 12 PLU, 13 purchase price. For any other value txtbox keeps the box it last
            // held.
            switch (textFocus)
            {
                case 1:
                    txtbox = txtSalesPrice;
                    break;

                case 2:
                    txtbox = txtCustPrice1;
                    break;

                case 3:
                    txtbox = txtCustPrice2;
                    break;

                case 4:
                    txtbox = txtCustPrice3;
                    break;

                case 5:
                    txtbox = txtCustPrice4;
                    break;

                case 6:
                    txtbox = txtCustPrice5;
                    break;

                case 7:
                    txtbox = txtWholePrice1;
                    break;

                case 8:
                    txtbox = txtWholePrice2;
                    break;

                case 9:
                    txtbox = txtWholePrice3;
                    break;

                case 10:
                    txtbox = txtWholePrice4;
                    break;

                case 11:
                    txtbox = txtWholePrice5;
                    break;

                case 12:
                    txtbox = txtPLU;
                    break;

                case 13:
                    txtbox = txtPurchasePrice;
                    break;
            }

            // Focus goes back to the mapped box before the value is applied.
            txtbox.Focus();

            SetTextValue(returnValue);
        }

        /// <summary>
        /// 光标定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSalesPrice_Click(object sender, EventArgs e)
        {
            // These Click and Enter handlers record which box the pad, clear and Enter buttons act
            // on, using the numbering from board_Click.
            textFocus = 1;
        }

        private void txtCustPrice1_Click(object sender, EventArgs e)
        {
            // 2 is the number board_Click maps to txtCustPrice1.
            textFocus = 2;
        }

        private void txtCustPrice2_Click(object sender, EventArgs e)
        {
            textFocus = 3;
        }

        private void txtCustPrice3_Click(object sender, EventArgs e)
        {
            textFocus = 4;
        }

        private void txtCustPrice4_Click(object sender, EventArgs e)
        {
            textFocus = 5;
        }

        private void txtCustPrice5_Click(object sender, EventArgs e)
        {
            textFocus = 6;
        }

        private void txtWholePrice1_Click(object sender, EventArgs e)
        {
            // 7 starts the wholesale range 7–11.
            textFocus = 7;
        }

        private void txtWholePrice2_Click(object sender, EventArgs e)
        {
            textFocus = 8;
        }

        private void txtWholePrice3_Click(object sender, EventArgs e)
        {
            textFocus = 9;
        }

        private void txtWholePrice4_Click(object sender, EventArgs e)
        {
            textFocus = 10;
        }

        private void txtWholePrice5_Click(object sender, EventArgs e)
        {
            textFocus = 11;
        }

        /// <summary>
        /// Enter fires whenever the box gains focus, by keyboard, mouse or a Focus call, so
        /// textFocus follows btnEnter_Click's moves as well as clicks.
        /// </summary>
        private void txtSalesPrice_Enter(object sender, EventArgs e)
        {
            textFocus = 1;
        }

        private void tButton5_Enter(object sender, EventArgs e)
        {
            // Sets 2, the number board_Click maps to txtCustPrice1, whatever this handler's name.
            textFocus = 2;
        }

        private void txtCustPrice2_Enter(object sender, EventArgs e)
        {
            textFocus = 3;
        }

        private void txtCustPrice3_Enter(object sender, EventArgs e)
        {
            textFocus = 4;
        }

        private void txtCustPrice4_Enter(object sender, EventArgs e)
        {
            textFocus = 5;
        }

        private void txtCustPrice5_Enter(object sender, EventArgs e)
        {
            textFocus = 6;
        }

        private void txtWholePrice1_Enter(object sender, EventArgs e)
        {
            textFocus = 7;
        }

        private void txtWholePrice2_Enter(object sender, EventArgs e)
        {
            textFocus = 8;
        }

        private void txtWholePrice3_Enter(object sender, EventArgs e)
        {
            textFocus = 9;
        }

        private void txtWholePrice4_Enter(object sender, EventArgs e)
        {
            textFocus = 10;
        }

        private void txtWholePrice5_Enter(object sender, EventArgs e)
        {
            // 11 is the highest value btnEnter_Click reaches before wrapping.
            textFocus = 11;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearance_Click(object sender, EventArgs e)
        {
            // Clears the box selected by textFocus (1–12) and refocuses it; 13 is not among the
            // cases, so txtbox keeps its previous box for that value.
            switch (textFocus)
            {
                case 1:
                    txtbox = txtSalesPrice;
                    break;

                case 2:
                    txtbox = txtCustPrice1;
                    break;

                case 3:
                    txtbox = txtCustPrice2;
                    break;

                case 4:
                    txtbox = txtCustPrice3;
                    break;

                case 5:
                    txtbox = txtCustPrice4;
                    break;

                case 6:
                    txtbox = txtCustPrice5;
                    break;

                case 7:
                    txtbox = txtWholePrice1;
                    break;

                case 8:
                    txtbox = txtWholePrice2;
                    break;

                case 9:
                    txtbox = txtWholePrice3;
                    break;

                case 10:
                    txtbox = txtWholePrice4;
                    break;

                case 11:
                    txtbox = txtWholePrice5;
                    break;

                case 12:
                    txtbox = txtPLU;
                    break;
            }

            // Clearing sets the text to empty rather than "0".
            txtbox.Text = "";
            txtbox.Focus();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Moves to the next price box in the order 1–11 and wraps after 11. Example: from 11
            // it goes to 12, which is above 11, so it becomes 1; from the PLU box (12) it goes to
            // 13 and also wraps to 1, so Enter never lands on the PLU or purchase price boxes.
            textFocus++;

            if (textFocus > 11)
            {
                textFocus = 1;
            }

            switch (textFocus)
            {
                case 1:
                    txtbox = txtSalesPrice;
                    break;

                case 2:
                    txtbox = txtCustPrice1;
                    break;

                case 3:
                    txtbox = txtCustPrice2;
                    break;

                case 4:
                    txtbox = txtCustPrice3;
                    break;

                case 5:
                    txtbox = txtCustPrice4;
                    break;

                case 6:
                    txtbox = txtCustPrice5;
                    break;

                case 7:
                    txtbox = txtWholePrice1;
                    break;

                case 8:
                    txtbox = txtWholePrice2;
                    break;

                case 9:
                    txtbox = txtWholePrice3;
                    break;

                case 10:
                    txtbox = txtWholePrice4;
                    break;

                case 11:
                    txtbox = txtWholePrice5;
                    break;
            }

            txtbox.Focus();
            // Selecting all text lets the next typed value replace the old price instead of adding
            // to it.
            txtbox.SelectAll();
        }

        /// <summary>
        /// 回车事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSalesPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the sales box advances like the Enter button; btnEnter_Click does not read
            // its arguments, so null is passed.
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtCustPrice1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in customer price 1 (box 2) moves on to box 3.
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtCustPrice2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtCustPrice3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtCustPrice4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtCustPrice5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // From customer price 5 (box 6), Enter moves to wholesale price 1 (box 7).
                btnEnter_Click(null, null);
            }
        }

        private void txtWholePrice1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtWholePrice2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtWholePrice3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtWholePrice4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEnter_Click(null, null);
            }
        }

        private void txtWholePrice5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // From wholesale price 5 (box 11), Enter wraps to the sales price (box 1).
                btnEnter_Click(null, null);
            }
        }

        private void ckbIsModifyPriceItems_CheckedChanged(object sender, EventArgs e)
        {
            //写入配置文件
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsModifyPriceItems, ckbIsModifyPriceItems.Checked ? "1" : "0");
            // Sets the in-memory config to the same "1" or "0" right after the INI write under the
            // POS section, so SetTextValue and txtSalesPrice_Validating, which read SysINIData,
            // follow the new state at once.
            SysConfig.GetInstance().SysINIData.IsModifyPriceItems = ckbIsModifyPriceItems.Checked ? "1" : "0";
        }

        /// <summary>
        /// 主商品零售价失去焦点时填入其它非交易价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSalesPrice_Validating(object sender, CancelEventArgs e)
        {
            // Takes the raw sales text, not trimmed, and copies it into all ten customer and
            // wholesale boxes when the setting is "1"; e.Cancel is never set, so focus always
            // leaves the box.
            string salesPriceText = this.txtSalesPrice.Text;

            if (SysConfig.GetInstance().SysINIData.IsModifyPriceItems == "1")
            {
                this.txtCustPrice1.Text = salesPriceText;
                this.txtCustPrice2.Text = salesPriceText;
                this.txtCustPrice3.Text = salesPriceText;
                this.txtCustPrice4.Text = salesPriceText;
                this.txtCustPrice5.Text = salesPriceText;
                this.txtWholePrice1.Text = salesPriceText;
                this.txtWholePrice2.Text = salesPriceText;
                this.txtWholePrice3.Text = salesPriceText;
                this.txtWholePrice4.Text = salesPriceText;
                this.txtWholePrice5.Text = salesPriceText;
            }
        }

        /// <summary>
        /// Copies a pad press on the sales box into the ten other price boxes. It acts only when
        /// textFocus is 1 and IsModifyPriceItems is "1". It does not change txtSalesPrice itself;
        /// it works out the sales text after the key from the current trimmed text plus the key
        /// value.
        /// </summary>
        private void SetTextValue(string strValue)
        {
            if (this.textFocus == 1)
            {
                if (SysConfig.GetInstance().SysINIData.IsModifyPriceItems == "1")
                {
                    // Example: sales text "12" and key "5" write "125" to all ten boxes. A value
                    // containing "Del" goes to the branch below instead.
                    if (!string.IsNullOrEmpty(strValue) && !strValue.Contains("Del"))
                    {
                        string salesPriceText = this.txtSalesPrice.Text.Trim();
                        salesPriceText = salesPriceText + strValue;
                        this.txtCustPrice1.Text = salesPriceText;
                        this.txtCustPrice2.Text = salesPriceText;
                        this.txtCustPrice3.Text = salesPriceText;
                        this.txtCustPrice4.Text = salesPriceText;
                        this.txtCustPrice5.Text = salesPriceText;

                        this.txtWholePrice1.Text = salesPriceText;
                        this.txtWholePrice2.Text = salesPriceText;
                        this.txtWholePrice3.Text = salesPriceText;
                        this.txtWholePrice4.Text = salesPriceText;
                        this.txtWholePrice5.Text = salesPriceText;
                    }
                    else if (strValue.Contains("Del"))
                    {
                        // For a delete, the last character is dropped: "125" becomes "12". An
                        // empty sales text stays empty, which clears all ten boxes.
                        string salesPriceText = this.txtSalesPrice.Text.Trim();
                        if (!string.IsNullOrEmpty(salesPriceText))
                        {
                            salesPriceText = salesPriceText.Substring(0, salesPriceText.Length - 1);
                        }
                        this.txtCustPrice1.Text = salesPriceText;
                        this.txtCustPrice2.Text = salesPriceText;
                        this.txtCustPrice3.Text = salesPriceText;
                        this.txtCustPrice4.Text = salesPriceText;
                        this.txtCustPrice5.Text = salesPriceText;

                        this.txtWholePrice1.Text = salesPriceText;
                        this.txtWholePrice2.Text = salesPriceText;
                        this.txtWholePrice3.Text = salesPriceText;
                        this.txtWholePrice4.Text = salesPriceText;
                        this.txtWholePrice5.Text = salesPriceText;
                    }
                }
            }
        }

        private void txtPLU_Click(object sender, EventArgs e)
        {
            // 12 selects the PLU box for the pad and the clear button; btnEnter_Click never moves
            // to it.
            textFocus = 12;
        }

        private void txtPLU_Enter(object sender, EventArgs e)
        {
            textFocus = 12;
        }

        /// <summary>
        /// 搜索PLU(蔬果PLU)按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVegetablesPLU_Click(object sender, EventArgs e)
        {
            // Looks up an item by the PLU typed in txtPLU and, when one is chosen, loads it with
            // SetValues and moves focus to the sales price. Any exception is caught and dropped
            // without a message.
            try
            {
                string strPLU = this.txtPLU.Text.Trim();

                if (string.IsNullOrEmpty(strPLU))
                {
                    // An empty PLU does nothing.
                    return;
                }

                // Input of 16 or more digits is checked as a mobile pay code, but only when
                // DefaultYdPayCode is set; a match is logged and the lookup stops, so a scanned
                // pay code does not become a PLU search.
                if (strPLU.Length >= 16 && Utils.IsNum(strPLU) &&
                    !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) &&
                    Utils.checkIsMobilePayCode(strPLU))
                {
                    Log.SaveLogByBusiness($"生鲜版本:当前扫码:{strPLU.Trim()} 被识别为移动支付码");
                    return;
                }

                // Writes the trimmed text back and selects it so the next scan or keypress
                // replaces it.
                this.txtPLU.Text = strPLU.Trim();
                this.txtPLU.SelectAll();

                ItemMaster item = null;

                Log.SaveLogByBusiness($"生鲜版本:当前文本框文本值:{strPLU}");

                // DataParse.GetInt turns the text into the PLU number passed to the lookup.
                int pLU = DataParse.GetInt(strPLU);

                List<ItemMaster> itmeMasters = null;

                // One fixed StoreId uses the vegetable PLU lookup; every other store uses the
                // public PLU lookup.
                if (this.StoreId == "3eb4dc5e1e51666f60d5f210045433f8")
                {
                    itmeMasters = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetItemVegetablesPLU(pLU);
                }
                else
                {
                    itmeMasters = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetItemPublicPLU(pLU);
                }

                if (itmeMasters != null && itmeMasters.Count >= 1)
                {
                    // A single match is used directly. With several, only items whose FlagType is
                    // Weighing are kept and the first is taken; if none are weighed, no item is
                    // chosen and the not-found message is shown.
                    if (itmeMasters.Count == 1)
                    {
                        item = itmeMasters[0];
                    }
                    else
                    {
                        itmeMasters = itmeMasters.Where(p => p.FlagType == MeasureFlagType.Weighing).ToList();
                        if (itmeMasters != null && itmeMasters.Count >= 1)
                        {
                            item = itmeMasters[0];
                        }
                    }
                }

                if (item != null)
                {
                    // SetValues replaces the form's fields with the found item; focus then moves
                    // to the sales price so the new price can be typed.
                    this.SetValues(item);
                    this.txtPLU.SelectAll();
                    this.txtSalesPrice.Focus();
                }
                else
                {
                    // The message shows the trimmed PLU, and the PLU text is selected again for
                    // the next entry.
                    DrasaRiaMessageBox.ShowMsg("PLU为[" + strPLU + "]的商品未找到", "商品");

                    this.txtPLU.SelectAll();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 搜索PLU(水果PLU)按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFruitsPLU_Click(object sender, EventArgs e)
        {
            // Works like btnVegetablesPLU_Click, except that the lookup always goes through
            // GetItemFruitsPLU, whatever the StoreId. Exceptions are swallowed the same way.
            try
            {
                string strPLU = this.txtPLU.Text.Trim();

                if (string.IsNullOrEmpty(strPLU))
                {
                    return;
                }

                // Same pay code guard: 16 or more digits, a configured DefaultYdPayCode and a
                // positive check end the search after a log entry.
                if (strPLU.Length >= 16 && Utils.IsNum(strPLU) &&
                    !string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultYdPayCode) &&
                    Utils.checkIsMobilePayCode(strPLU))
                {
                    Log.SaveLogByBusiness($"生鲜版本:当前扫码:{strPLU.Trim()} 被识别为移动支付码");
                    return;
                }

                this.txtPLU.Text = strPLU.Trim();
                this.txtPLU.SelectAll();

                ItemMaster item = null;

                Log.SaveLogByBusiness($"生鲜版本:当前文本框文本值:{strPLU}");

                // The PLU number passed to the fruit lookup comes from DataParse.GetInt on the
                // trimmed text.
                int pLU = DataParse.GetInt(strPLU);

                List<ItemMaster> itmeMasters = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetItemFruitsPLU(pLU);

                if (itmeMasters != null && itmeMasters.Count >= 1)
                {
                    if (itmeMasters.Count == 1)
                    {
                        item = itmeMasters[0];
                    }
                    else
                    {
                        // With several fruit matches, the first weighed item wins; with no weighed
                        // item among them, nothing is chosen.
                        itmeMasters = itmeMasters.Where(p => p.FlagType == MeasureFlagType.Weighing).ToList();
                        if (itmeMasters != null && itmeMasters.Count >= 1)
                        {
                            item = itmeMasters[0];
                        }
                    }
                }

                if (item != null)
                {
                    // A chosen item is loaded and focus moves to the sales price, as in the
                    // vegetable search.
                    this.SetValues(item);
                    this.txtPLU.SelectAll();
                    this.txtSalesPrice.Focus();
                }
                else
                {
                    // When no item is chosen, the user sees the not-found message and the PLU
                    // stays selected for another try.
                    DrasaRiaMessageBox.ShowMsg("PLU为[" + strPLU + "]的商品未找到", "商品");

                    this.txtPLU.SelectAll();
                }
            }
            catch
            {
            }
        }
    }
}
