/*
 * Holds advanced business parameters as raw strings and exposes bool views of some of them, each
 * getter reading its string on every call. ParamType is a fixed, read-only key. OrderQueryMode,
 * IsAutoSend and IsAutoFillAmt default to true and turn false only on one exact string, while
 * IsRequestRemark defaults to false and turns true only on "1".
 */
using System;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 营业参数进阶设置
    /// </summary>
    public class AdvanceSetting
    {
        public string ParamType
        { get { return "AdvanceSetting"; } }

        /// <summary>
        /// TakeStoreIdAs and MakeStoreIdAs are plain strings with no default and no bool view.
        /// </summary>
        public string TakeStoreIdAs { get; set; }

        public string MakeStoreIdAs { get; set; }

        //是否查询其他门店下单数据
        public string OrderQueryModeAs { get; set; }
        /// <summary>
        /// True unless OrderQueryModeAs is exactly "2". Null, empty, "1" or any other value all
        /// give true.
        /// </summary>
        public bool OrderQueryMode
        {
            get
            {
                bool b = true;
                if (!string.IsNullOrEmpty(OrderQueryModeAs) && OrderQueryModeAs.Equals("2"))
                {
                    b = false;
                }
                return b;
            }
        }

        //是否自动确认发货
        public string IsAutoSendAs { get; set; }
        /// <summary>
        /// False only when IsAutoSendAs is exactly "0". Null or unset reads as on.
        /// </summary>
        public bool IsAutoSend
        {
            get
            {
                bool b = true;
                if (!string.IsNullOrEmpty(IsAutoSendAs) && IsAutoSendAs.Equals("0"))
                {
                    b = false;
                }
                return b;
            }
        }

        //是否自动销售付款
        public string IsAutoFillAmtAs { get; set; }
        public bool IsAutoFillAmt
        {
            get
            {
                bool b = true;
                if (!string.IsNullOrEmpty(IsAutoFillAmtAs) && IsAutoFillAmtAs.Equals("0"))
                {
                    b = false;
                }
                return b;
            }
        }

        //新会员是否要求备注领卡人信息
        public string IsRequestRemarkAs { get; set; }
        /// <summary>
        /// Opt-in, unlike the three above: only "1" gives true, so null or "0" gives false.
        /// </summary>
        public bool IsRequestRemark
        {
            get
            {
                bool b = false;
                if (!string.IsNullOrEmpty(IsRequestRemarkAs) && IsRequestRemarkAs.Equals("1"))
                {
                    b = true;
                }
                return b;
            }
        }
    }
}
