using DrasaRia.ItemManage.Entity;

namespace DrasaRia
{
    public partial class FrmCommonPrint
    {
        /// <summary>
        /// 挂单打印（type "0" 挂单，"1" 取单）；与带 reprint 的重载相同，只是不标重打
        /// </summary>
        public FrmCommonPrint(SalesCommonMaster salesCommon, string type) : this(salesCommon, type, "")
        {
        }
    }
}
