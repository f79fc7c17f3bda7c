/*
 * Serializable record of an item held by a customer, with its original, used and usable
 * quantities, its validity dates and a status code. statusName turns the status string into
 * display text. InPut always returns the fixed label "输入". OperateImage and CurUseQty are there
 * for the display and for the quantity used this time.
 */
using System;
using System.Drawing;

namespace DrasaRia.CustManage.Entity
{
    [Serializable]
    public class CustItemMaster
    {
        public string id { get; set; }
        public string storeSysCode { get; set; }
        public string storeId { get; set; }
        public string storeName { get; set; }
        public string custId { get; set; }
        public string custCode { get; set; }
        public string transDate { get; set; }
        public string transType { get; set; }
        public string transTypeName { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        /// <summary>
        /// orgQty, usedQty and usableQty are independent decimals. Nothing here computes usableQty
        /// from the other two, so the caller must keep them consistent.
        /// </summary>
        public decimal orgQty { get; set; }
        public decimal usedQty { get; set; }
        public decimal usableQty { get; set; }
        /// <summary>
        /// 本次使用次数
        /// </summary>
        public decimal CurUseQty { get; set; }

        public string startDate { get; set; }
        public string endDate { get; set; }
        public string remark { get; set; }
        public string createdTime { get; set; }
        public string status { get; set; }
        public string statusName
        {
            get
            {
                // null or empty status is checked first, so the Equals calls below never run on
                // null. It shows "未知".
                if (string.IsNullOrEmpty(this.status))
                {
                    return "未知";
                }

                if (this.status.Equals("0"))
                {
                    return "待使用";
                }
                else if (this.status.Equals("1"))
                {
                    return "已使用";
                }

                // Any status other than "0" or "1", for example "2", falls through to the combined
                // text "已作废|已过期". The two cases are not told apart.
                return "已作废|已过期";
            }
        }
        /// <summary>
        /// 操作图片
        /// </summary>
        public Image OperateImage { get; set; }

        /// <summary>
        /// 输入 字符
        /// </summary>
        public string InPut
        {
            // Returns the constant text on every read and has no setter.
            get { return "输入"; }
        }



    }
}
