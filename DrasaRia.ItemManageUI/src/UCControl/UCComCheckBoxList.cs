/*
 * Joins the ValueMember values of all checked items with commas. For example, checked values 3 and
 * 7 give "3,7".
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI.UCControl
{
    /// <summary>
    /// 可多选的列表：绑定 DataSource 后勾选多项，GetSelectItemValue 返回所选项的 ValueMember 值（逗号分隔）
    /// </summary>
    public class UCComCheckBoxList : CheckedListBox
    {
        /// <summary>
        /// 所选项的值，以逗号分隔；未选时为 null
        /// </summary>
        public string GetSelectItemValue()
        {
            List<string> values = new List<string>();
            foreach (object item in CheckedItems)
            {
                // Appending an empty string turns a null property value into an empty entry rather
                // than dropping it.
                values.Add(FilterItemOnProperty(item, ValueMember) + "");
            }
            return values.Count > 0 ? string.Join(",", values) : null;
        }
    }
}
