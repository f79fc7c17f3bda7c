/*
 * Lets the user edit four custom attribute name/value pairs for an item. The constructor fills the
 * name and value boxes from the dictionary the caller passes in. Save checks that the names
 * differ, rebuilds returnDictProec from the boxes and sets DialogResult to OK. Cancel closes the
 * form without building a result. The form's KeyPress handler turns Enter into a move to the next
 * input.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmItemCustom : BaseForm
    {
        /// <summary>
        /// Stays null until a save passes Verify; the caller should read it only after an OK
        /// result.
        /// </summary>
        public Dictionary<string, string> returnDictProec { get; set; }

        public FrmItemCustom(Dictionary<string, string> dictProec)
        {
            // Must run before InIt, because InIt writes into the text boxes created here.
            InitializeComponent();
            InIt(dictProec);
        }

        #region 校验

        /// <summary>
        /// Compares each of the six pairs of trimmed names, ignoring case, so "Color" and "color "
        /// count as equal; two blank names also compare equal and fail.
        /// </summary>
        public bool Verify()
        {
            string usd1 = txtuserDefined1.Text.Trim();
            string usd2 = txtuserDefined2.Text.Trim();
            string usd3 = txtuserDefined3.Text.Trim();
            string usd4 = txtuserDefined4.Text.Trim();
            if (string.Compare(usd1, usd2, true) == 0 || string.Compare(usd1, usd3, true) == 0 || string.Compare(usd1, usd4, true) == 0
               || string.Compare(usd2, usd3, true) == 0 || string.Compare(usd2, usd4, true) == 0 || string.Compare(usd3, usd4, true) == 0)
            {
                DrasaRiaMessageBox.ShowMsg("自定义属性名称重复");
                return false;
            }
            return true;
        }

        #endregion 校验

        public void InIt(Dictionary<string, string> dictProec)
        {
            // Rows follow the dictionary's enumeration order, and ElementAt throws if there are
            // fewer than four entries.
            string strUserDe1 = dictProec.ElementAt(0).Key.ToString();
            string strUserDe2 = dictProec.ElementAt(1).Key.ToString();
            string strUserDe3 = dictProec.ElementAt(2).Key.ToString();
            string strUserDe4 = dictProec.ElementAt(3).Key.ToString();
            string strValue1 = dictProec.ElementAt(0).Value.ToString();
            string strValue2 = dictProec.ElementAt(1).Value.ToString();
            string strValue3 = dictProec.ElementAt(2).Value.ToString();
            string strValue4 = dictProec.ElementAt(3).Value.ToString();

            // Drops the first two characters and the last one of the key, so a key of length 8
            // shows characters 2 to 6; keys shorter than 3 characters throw.
            txtuserDefined1.Text = strUserDe1.Substring(2, strUserDe1.Length - 3);
            txtuserDefinedValue1.Text = strValue1;
            txtuserDefined2.Text = strUserDe2.Substring(2, strUserDe2.Length - 3);
            txtuserDefinedValue2.Text = strValue2;
            txtuserDefined3.Text = strUserDe3.Substring(2, strUserDe3.Length - 3);
            txtuserDefinedValue3.Text = strValue3;
            txtuserDefined4.Text = strUserDe4.Substring(2, strUserDe4.Length - 3);
            txtuserDefinedValue4.Text = strValue4;
        }

        public void propertyValue()
        {
            returnDictProec = new Dictionary<string, string>();
            string usd1 = txtuserDefined1.Text.Trim();
            string usd2 = txtuserDefined2.Text.Trim();
            string usd3 = txtuserDefined3.Text.Trim();
            string usd4 = txtuserDefined4.Text.Trim();
            // A blank name falls back to the same default text as that row's label.
            string usdN1 = (usd1 != null && !string.IsNullOrEmpty(usd1)) ? usd1 : "自定义1";
            string usdN2 = (usd2 != null && !string.IsNullOrEmpty(usd2)) ? usd2 : "自定义2";
            string usdN3 = (usd3 != null && !string.IsNullOrEmpty(usd3)) ? usd3 : "自定义3";
            string usdN4 = (usd4 != null && !string.IsNullOrEmpty(usd4)) ? usd4 : "自定义4";
            string usdNN1 = txtuserDefinedValue1.Text.Trim();
            string usdNN2 = txtuserDefinedValue2.Text.Trim();
            string usdNN3 = txtuserDefinedValue3.Text.Trim();
            string usdNN4 = txtuserDefinedValue4.Text.Trim();
            // Add throws on a duplicate key, so this relies on Verify having passed first.
            returnDictProec.Add(usdN1, usdNN1);
            returnDictProec.Add(usdN2, usdNN2);
            returnDictProec.Add(usdN3, usdNN3);
            returnDictProec.Add(usdN4, usdNN4);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!Verify())
            {
                return;
            }

            propertyValue();
            // Setting DialogResult closes a modal form and reports OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btncall_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmItemCustom_Shown(object sender, EventArgs e)
        {
            txtuserDefined1.Focus();
        }

        private void FrmItemCustom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')//判断Enter键
            {
                // Moves forward in tab order and wraps around; TabIndex alternates name then value
                // box, row by row.
                SelectNextControl(ActiveControl, true, true, true, true);//跳转到下一个输入框
            }
        }
    }
}
