/*
 * Maps one row of the pos_print_log table for SqlSugar, recording a printed item's store, pos and
 * sale identifiers, print title, setting, template and content, operator, three define fields and
 * a remark.
 */
namespace DrasaRia.TLog.Entity
{
    /// <summary>
    /// The attribute binds the class to pos_print_log instead of a table named after the class.
    /// </summary>
    [SqlSugar.SugarTable("pos_print_log")]
    public class PrintItemLogMaster
    {
        public PrintItemLogMaster()
        {
        }

        public string id { get; set; }

        public string storeId { get; set; }

        public string posId { get; set; }

        public string salesId { get; set; }

        public string salesNo { get; set; }

        /// <summary>
        /// Sale time and date are plain strings here, so their format is whatever the caller
        /// supplies.
        /// </summary>
        public string salesTime { get; set; }

        public string salesDate { get; set; }

        public string printItemName { get; set; }

        public string printTitle { get; set; }

        public string printSetting { get; set; }

        public string printTemplate { get; set; }

        public string printSalesContent { get; set; }

        public string operateBy { get; set; }

        public string define1 { get; set; }

        public string define2 { get; set; }

        public string define3 { get; set; }

        public string remark { get; set; }
    }
}
