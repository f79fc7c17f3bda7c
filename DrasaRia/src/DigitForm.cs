/*
 * A numeric entry dialog built on FrmNumber. The constructor sets decimal places from the
 * category: the system quantity precision for Qty, and two places for anything else. ReturnValue
 * passes through the base ReturnQty. OnLoad can limit input to whole numbers.
 */
using System;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia
{
    /// <summary>
    /// 数字输入框（备用金、数量等）：按 DigitCat 定小数位的 FrmNumber，确定后输入值在 ReturnValue
    /// </summary>
    public class DigitForm : FrmNumber
    {
        /// <param name="strTitle">标题</param>
        /// <param name="digitCat">小数位类别：数量按系统数量位数，其余按两位</param>
        /// <param name="value">输入框初值</param>
        public DigitForm(string strTitle, DigitCat digitCat, decimal value, params object[] args)
            : base(strTitle, value.ToString(), digitCat == DigitCat.Qty ? SysConfig.GetInstance().G_BaseParamConfig.QtyNumber : 2)
        {
        }

        /// <summary>
        /// 输入的值
        /// </summary>
        public decimal ReturnValue { get { return ReturnQty; } }

        /// <summary>
        /// false 时小数点键停用，输入框也不收小数点，只能输整数
        /// </summary>
        public bool EnableNumDot { get; set; } = true;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // EnableNumDot is read only here, so it must be set before the form loads. Changing it
            // later has no effect.
            if (EnableNumDot)
            {
                return;
            }
            NumKey1.NumDot.Enabled = false;
            // Any typed '.' is swallowed. The |= keeps Handled true when an earlier KeyPress
            // handler has already suppressed the key.
            txtNumber.KeyPress += (s, k) => k.Handled |= k.KeyChar == '.';
        }
    }
}
