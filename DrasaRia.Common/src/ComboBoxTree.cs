using System.Data;
using System.Windows.Forms;

namespace DrasaRia.Common
{
    public class ComboBoxTree
    {
        /// <summary>
        /// 下拉框树状显示
        /// </summary>
        /// <param name="trvDBBinding"></param>
        /// <param name="dv"></param>
        public static void CreateComboboxTree(ComboBox trvDBBinding, DataView dv)
        {
            // The DataView must be sorted on the parent-ID column; FindRows(0) fetches the root
            // rows, whose parent is 0.
            DataRowView[] drvRows = dv.FindRows(0);
            if (drvRows.Length == 0)
            {
                return;
            }

            foreach (DataRowView drvRow in drvRows)
            {
                trvDBBinding.Items.Add(drvRow["CateName"].ToString());
                string tnID = drvRow["ID"].ToString();
                // The starting fill is passed down and prepended to each child level's text.
                CreateComboboxTreeNode(trvDBBinding, ref tnID, dv, " ");
            }
        }

        /// <summary> 
        /// 下拉框级联树 fill：是一个空格字符串用以填充
        /// </summary> 
        /// <param name="trvDBBinding"></param>
        /// <param name="tnParent"></param>
        /// <param name="dv"></param>
        /// <param name="strfill"></param>
        public static void CreateComboboxTreeNode(ComboBox trvDBBinding, ref string tnParent, DataView dv, string strfill)
        {
            //依次取得drvRow 这一层的子节点
            foreach (DataRowView drvRow in dv.FindRows(tnParent))
            {
                trvDBBinding.Items.Add(strfill + drvRow["CateName"].ToString());
                string tnID = drvRow["ID"].ToString();
                // Recursion has no depth limit, so a cycle in the parent IDs never ends and
                // overflows the stack.
                CreateComboboxTreeNode(trvDBBinding, ref tnID, dv, strfill + " ");
            }
        }
    }
}
