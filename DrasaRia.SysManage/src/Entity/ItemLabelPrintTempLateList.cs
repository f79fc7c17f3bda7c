/*
 * Pairs a label template file name with a cell value, both plain strings.
 */
namespace DrasaRia.SysManage.Entity
{
    public class ItemLabelPrintTempLateList
    {
        public string PrintItemLabelFileName { get; set; }

        public string PrintItemLabelCell { get; set; }
    }
}
