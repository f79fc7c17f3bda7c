/*
 * Holds extra header data for one sale: printNum and printTime, selfAddrId, boxFee, serviceFee and
 * the tea amounts, table and area identity, and personNum. Most values sit in a private field
 * behind a matching property. sysUpdateTime and the two salesman strings are auto-properties. The
 * class has no logic and is marked serializable.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SalesHExtMaster
    {
        private string _id;
        private string _storeid;
        public string id { get { return _id; } set { _id = value; } }
        public string storeId { get { return _storeid; } set { _storeid = value; } }
        private string _storesyscode;
        public string storeSysCode { get { return _storesyscode; } set { _storesyscode = value; } }
        /// <summary>
        /// Nullable, so an unset print count stays null rather than 0, and readers must pick their
        /// own default.
        /// </summary>
        private int? _printnum;
        public int? printNum { get { return _printnum; } set { _printnum = value; } }
        private string _printtime;
       public  string printTime { get { return _printtime; } set { _printtime = value; } }
        private string _selfaddrid;
        public string selfAddrId { get { return _selfaddrid; } set { _selfaddrid = value; } }
        /// <summary>
        /// The fee and tea amounts are nullable decimals, so null means no value was given, which
        /// is distinct from zero.
        /// </summary>
        private decimal? _boxfee;
        public decimal? boxFee { get { return _boxfee; } set { _boxfee = value; } }
        private decimal? _servicefee;
        public decimal? serviceFee { get { return _servicefee; } set { _servicefee = value; } }
        private decimal? _ttlteaamt;
        public decimal? ttlTeaAmt { get { return _ttlteaamt; } set { _ttlteaamt = value; } }
        private string _tableid;
        public string tableId { get { return _tableid; } set { _tableid = value; } }
        private string _tablecode;
        public string tableCode { get { return _tablecode; } set { _tablecode = value; } }
        private string _tablename;
        public string tableName { get { return _tablename; } set { _tablename = value; } }
        private string _areaid;
        public string areaId { get { return _areaid; } set { _areaid = value; } }
        private string _areacode;
        public string areaCode { get { return _areacode; } set { _areacode = value; } }
        private string _areaname;
        public string areaName { get { return _areaname; } set { _areaname = value; } }
        /// <summary>
        /// Nullable count; null and 0 remain different states.
        /// </summary>
        private int? _personnum;
        public int? personNum { get { return _personnum; } set { _personnum = value; } }
        private decimal? _teaamt;
        public decimal? teaAmt { get { return _teaamt; } set { _teaamt = value; } }
        /// <summary>
        /// Kept as a string, so no date parsing or checking happens here.
        /// </summary>
        public string sysUpdateTime { get ; set ; }
        /// <summary>
        /// （长租用）销售人员编码
        /// </summary>
        public string salesManCodes { get; set; }
        /// <summary>
        /// （长租用）销售人员名称
        /// </summary>
        public string salesManNames { get; set; }

    }
}
