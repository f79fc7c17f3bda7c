/*
 * Shows each product category returned by CategoryBLL as a ticked or unticked box, and saves the
 * on/off display flag and the ticked ids. The Load event runs LoadData, which reads both settings
 * and fills flpItemCate with one CheckBox per category, keeping the category Id in Tag.
 * btnItemCateSave_Click reads those Tags back into a comma-joined id list. chkAll_Click ticks or
 * clears every box through SetCheck. Each saved value goes both to the "POS" section of the INI
 * file and to SysConfig's in-memory SysINIData.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmItemCateSettingUI : BaseForm
    {
        public FrmItemCateSettingUI()
        {
            InitializeComponent();
        }
        #region 保存数据
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnItemCateSave_Click(object sender, EventArgs e)
        {
            string IsOpenItemCateShow = "";
            // When display is on and no box is ticked, the method returns before writing anything,
            // so the on/off flag also keeps its old value.
            if (chkItemCateShow.Checked)
            {
                string ItemCate = "";
                foreach (Control item in flpItemCate.Controls)
                {
                    if (item is CheckBox && ((CheckBox)item).Checked)
                    {
                        // For example, boxes ticked for ids 3 and 7 give "3,7,", and the trailing
                        // comma is cut to leave "3,7".
                        ItemCate += ((CheckBox)item).Tag + ",";
                    }
                }
                if (!string.IsNullOrEmpty(ItemCate))
                {
                    ItemCate = ItemCate.Substring(0, ItemCate.Length - 1);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("至少勾选一个商品分类!", "商品分类设置");
                    return;
                }
                // With display off this branch is skipped, so the previously saved id list stays
                // in the INI file and the cache.
                INIFile.GetInstance().IniWriteValue("POS", INIType.OpenItemCateShowTickCate, ItemCate);
                SysConfig.GetInstance().SysINIData.OpenItemCateShowTickCate = ItemCate;
            }
            IsOpenItemCateShow = chkItemCateShow.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenItemCateShow, IsOpenItemCateShow);
            SysConfig.GetInstance().SysINIData.OpenItemCateShow = IsOpenItemCateShow;
            DrasaRiaMessageBox.ShowMsg("保存成功,请重新登录即可生效.", "商品分类设置");
        }
        #endregion
        #region 加载窗体
        private void FrmItemCateSettingUI_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void LoadData()
        {

            // Only the exact string "1" ticks the box; any other value, including empty, leaves it
            // clear.
            if (SysConfig.GetInstance().SysINIData.OpenItemCateShow == "1")
            {
                chkItemCateShow.Checked = true;
            }
            else
            {
                chkItemCateShow.Checked = false;
            }
            List<CategoryMaster> list = CategoryBLL.getInstance().GetAIBarModelByRoot(string.Empty, string.Empty);
            // The id list is read from the INI file itself, not from the SysINIData cache.
            string selectCategoryIds = INIFile.GetInstance().IniReadValue("POS", INIType.OpenItemCateShowTickCate.ToString());
            // With no categories, the panel is neither cleared nor filled, and nothing is written.
            if (list.Count > 0)
            {
                // On the first load with no saved list, every category id is joined, saved and
                // used, so all boxes start ticked.
                if (string.IsNullOrEmpty(selectCategoryIds))//查询配置否，默认显示所有商品分类
                {
                    foreach (CategoryMaster item in list)
                    {
                        selectCategoryIds += item.Id + ",";
                    }
                    if (!string.IsNullOrEmpty(selectCategoryIds))
                    {
                        selectCategoryIds = selectCategoryIds.Substring(0, selectCategoryIds.Length - 1);
                    }
                    INIFile.GetInstance().IniWriteValue("POS", INIType.OpenItemCateShowTickCate, selectCategoryIds);
                    SysConfig.GetInstance().SysINIData.OpenItemCateShowTickCate = selectCategoryIds;
                }
                var ary = selectCategoryIds.Split(',');

                flpItemCate.Controls.Clear();
                CheckBox[] cbox = new CheckBox[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    cbox[i] = new CheckBox();
                    cbox[i].Text = list[i].CateName;
                    cbox[i].Tag = list[i].Id;
                    if (selectCategoryIds != null)
                    {
                        for (int j = 0; j < ary.Length; j++)
                        {
                            // Ids are compared as whole strings, so a saved "3" does not tick the
                            // category whose Id is "13".
                            if (cbox[i].Tag.ToString() == ary[j])
                            {
                                cbox[i].Checked = true;
                            }
                        }
                    }
                    flpItemCate.Controls.Add(cbox[i]);
                }
            }
        }
        #endregion
        #region 全选事件
        /// <summary>
        /// The CheckBox's own click toggle is overwritten, because SetCheck sets chkAll from the
        /// state of the panel.
        /// </summary>
        private void chkAll_Click(object sender, EventArgs e)
        {
            SetCheck();
        }
        /// <summary>
        /// 全选方法
        /// </summary>
        private void SetCheck()
        {
            if (flpItemCate.Controls != null)
            {
                int isChecked = 0;
                int unChecked = 0;

                int count = flpItemCate.Controls.Count;
                foreach (Control item in flpItemCate.Controls)
                {
                    if (item is CheckBox)
                    {
                        if (((CheckBox)item).Checked)
                        {
                            isChecked += 1;
                        }
                        else
                        {
                            unChecked += 1;
                        }
                    }
                }
                // count includes every control in the panel, not only check boxes. For example,
                // with 5 boxes and 3 ticked, 3 ≠ 5, so all are ticked. With all 5 ticked, all are
                // cleared. An empty panel gives 0 = 0 and only clears chkAll.
                if (isChecked == count)
                {
                    chkAll.Checked = false;
                    foreach (Control item in flpItemCate.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = false;
                        }
                    }
                }
                else
                { 
                    chkAll.Checked = true;
                    foreach (Control item in flpItemCate.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = true;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
