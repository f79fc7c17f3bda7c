/*
 * Request shapes for table operations in a store. They name a source and target table for a merge,
 * change a table along with its status, and set a pre-sale's table and area. APIMergerTable and
 * APIChangeTable use explicit backing fields, which behave like the auto-properties in
 * UpdateTableArea.
 */
namespace DrasaRia.API
{
    public class APIMergerTable
    {
        private string _storeid;
        private string _sourcetableid;
        private string _targettableid;

        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        public string sourceTableId
        {
            get { return _sourcetableid; }
            set { _sourcetableid = value; }
        }

        public string targetTableId
        {
            get { return _targettableid; }
            set { _targettableid = value; }
        }

    }


    /// <summary>
    /// Carries the current table with its oldStatus alongside a newTableId, plus the preSalesId and
    /// storeSysCode that identify the order and store.
    /// </summary>
    public class APIChangeTable
    {
        private string _storeid;
        private string _tableid;
        private string _oldstatus;
        private string _newtableid;
        private string _presalesid;
        private string _storesyscode;

        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        public string tableId
        {
            get { return _tableid; }
            set { _tableid = value; }
        }

        public string oldStatus
        {
            get { return _oldstatus; }
            set { _oldstatus = value; }
        }


        public string newTableId
        {
            get { return _newtableid; }
            set { _newtableid = value; }
        }

        public string preSalesId
        {
            get { return _presalesid; }
            set { _presalesid = value; }
        }

        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }
    }

    /// <summary>
    /// Gives both the table and the area by id, code and name, all as strings, for the pre-sale
    /// named by preSalesId.
    /// </summary>
    public class UpdateTableArea
    {
        public string preSalesId { get; set; }

        public string tableId { get; set; }

        public string tableCode { get; set; }

        public string tableName { get; set; }

        public string areaId { get; set; }

        public string areaCode { get; set; }

        public string areaName { get; set; }
    }
}
