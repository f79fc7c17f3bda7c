/*
 * Lists the operation types a label print can be asked for. It also splits an item's price into
 * the short number written into a scale barcode and the amount shown beside it.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OperationType
        {
            // Names the screens pass when they print the label of a weighed item. They stand
            // around Weight so that ToString() still gives Weight.
            Normal = Weight,
            Nomal = Weight,
            Add = Weight,
            Print = Weight,
            Sale = Weight,
            /// <summary>
            /// 称重
            /// </summary>
            Weight = 0,
            /// <summary>
            /// Every alias equals 0, whether it comes before or after Weight, so Count, which
            /// follows the last of them, takes the value 1.
            /// </summary>
            Sales = Weight,
            SendYT = Weight,
            取重打印鲜品秤 = Weight,
            打印标签 = Weight,
            页面打印 = Weight,
            /// <summary>
            /// 记数
            /// </summary>
            Count,
        }

        /// <summary>
        /// Returns two strings: [0] is the barcode amount passed through GetLengthString with
        /// length 5, and [1] is the readable amount.
        /// </summary>
        public static string[] ElecJeBarMult(ItemMaster obj,string strAmtFormatTMCC)
        {
            string[] ResultElecJe = new string[2];
            string ElecJE = string.Empty;         //原始金额
            string formatJe = string.Empty;    //倍数后的金额
            if (SysConfig.LinkElecJEPlace == 1 && SysConfig.ElecJeMult >1)
            {
                // Price 1234.7 with multiple 10: 1234 / 10 = 123.4, which floors to 123 for the
                // barcode, and 123 × 10 = 1230 is shown, so digits below the multiple are dropped.
                decimal NumJe =Math.Floor(Math.Floor(obj.Price) / SysConfig.ElecJeMult);
                formatJe = CommonPrintItem.GetLengthString(NumJe.ToString(), 5);
                ElecJE = Math.Floor(NumJe * SysConfig.ElecJeMult).ToString("N0");
                Log.SaveLogByBusiness(string.Format("当前条码秤商品{0}使用金额倍数,从原始金额{1}乘以倍数{2}等于转换后金额{3}!",obj.ItemCode,obj.Price,SysConfig.ElecJeMult,ElecJE));
            }
            else
            {
                ElecJE = Math.Round(obj.Price, 2).ToString(strAmtFormatTMCC);
                // Price 12.5 with a place value of 100 puts 1250 in the barcode.
                formatJe = CommonPrintItem.GetLengthString((Math.Round(DataParse.GetDecimal(ElecJE) * SysConfig.LinkElecJEPlace, 0)).ToString(), 5);
            }
            ResultElecJe[0] = formatJe;
            ResultElecJe[1] = ElecJE;
            return ResultElecJe;
        }

    }
}
