/*
 * Registers scales of the TLD type by reusing FrmBarCcSet with BarCodesCaleType.TLD.
 */
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 托利多条码秤设置：托利多品牌的条码秤登记
    /// </summary>
    public class FrmBarTldSet : FrmBarCcSet
    {
        public FrmBarTldSet() : base(BarCodesCaleType.TLD)
        {
        }
    }
}
