/*
 * Smaller label record with id, store, spec name and code, and last-update audit fields. Every
 * property reads and writes its own private field without checks, and no member links it to
 * CustLabelJson.
 */
namespace DrasaRia.CustManage.Entity
{
    public class CustLabelMaster
    {
        private string _id;
        private string _storeid;
        private string _specsname;
        /// <summary>
        /// This field has no underscore prefix and backs specsCode.
        /// </summary>
        private string specscode;
        private string _lastupdateby;
        private string _lastupdatetime;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }


        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }
        public string specsName
        {
            get { return _specsname; }
            set { _specsname = value; }
        }

        public string specsCode
        {
            get { return specscode; }
            set { specscode = value; }
        }

        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
    }
}
