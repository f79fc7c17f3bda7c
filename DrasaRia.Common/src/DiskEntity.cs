/*
 * Holds a partition name and its remaining free space as a plain data object; neither property
 * checks the value it is given.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// 计算的时候用到的磁盘管理类
    /// </summary>
    public class DiskEntity
    {
        private string _PartitionName;
        /// <summary>
        /// No unit is fixed here; it is whatever the caller assigns.
        /// </summary>
        private double _FreeSpace;

        /// <summary>
        /// 磁盘剩余的容量
        /// </summary>
        public double FreeSpace
        {
            get { return _FreeSpace; }
            set { _FreeSpace = value; }
        }
        /// <summary>
        /// 磁盘的名称
        /// </summary>
        public string PartitionName
        {
            get { return _PartitionName; }
            set { _PartitionName = value; }
        }

    }
}
