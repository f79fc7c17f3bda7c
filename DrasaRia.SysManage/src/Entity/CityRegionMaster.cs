/*
 * A plain data holder for one region row: id, region number, Chinese name and parent number, plus
 * a DataState operation state.
 */
namespace DrasaRia.SysManage.Entity
{
    public class CityRegionMaster
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _city_no;
        /// <summary>
        /// 地区编号
        /// </summary>
        public string city_no
        {
            get { return _city_no; }
            set { _city_no = value; }
        }

        private string _name;
        /// <summary>
        /// 中文名
        /// </summary>
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Holds the parent's number as a string. Nothing here checks that it refers to an existing
        /// row.
        /// </summary>
        private string _parent_id;
        /// <summary>
        /// 上级编号
        /// </summary>
        public string parent_id
        {
            get { return _parent_id; }
            set { _parent_id = value; }
        }

        /// <summary>
        /// 操作状态
        /// </summary>
        public DataState ObjectState { get; set; }

    }
}
