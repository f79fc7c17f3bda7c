/*
 * Records one print of an order: the order id and number, print type and count, amount, remark,
 * and creator and creation time. Each property is backed by a private field declared just above
 * it. The numeric fields are nullable, so an unset value reads as null rather than 0 and callers
 * must allow for that.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class WaimaiPrintMaster
    {
        private string _id;
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        private string _orderid;
        public string orderId
        {
            set { _orderid = value; }
            get { return _orderid; }
        }
        private string _orderno;
        public string orderNo
        {
            set { _orderno = value; }
            get { return _orderno; }
        }
        /// <summary>
        /// Nullable, and the setter takes any int; this class defines no meaning for particular
        /// type values.
        /// </summary>
        private int? _printtype;
        public int? printType
        {
            set { _printtype = value; }
            get { return _printtype; }
        }
        /// <summary>
        /// Null when unset, which differs from an explicit count of 0.
        /// </summary>
        private int? _printnum;
        public int? printNum
        {
            set { _printnum = value; }
            get { return _printnum; }
        }
        private decimal? _amt;
        public decimal? amt
        {
            set { _amt = value; }
            get { return _amt; }
        }
        private string _remark;
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        private string _createdtime;
        public string createdTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        private string _createdby;
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
    }
}
