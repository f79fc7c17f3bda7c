/*
 * Carries a single DataTable, exposed as updateData, for handing table data between callers.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System.Data;

namespace DrasaRia.MainMenu
{
    //定义一个传输类
    public class TransData
    {
        public DataTable updateData { get; set; }
    }
}
