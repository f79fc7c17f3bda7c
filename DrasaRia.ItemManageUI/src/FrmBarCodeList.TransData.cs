/*
 * Defines a private nested class that carries one DataTable for FrmBarCodeList.
 */
using System.Data;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmBarCodeList : BaseForm
    {
        /// <summary>
        /// 多线程需要传输数据对象
        /// </summary>
        private class TransData
        {
            /// <summary>
            /// Null until assigned, since nothing initializes it.
            /// </summary>
            public DataTable updateData { get; set; }
        }
    }
}
