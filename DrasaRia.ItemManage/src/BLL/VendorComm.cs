/*
 * Filters in-memory entity lists into a combo box as the user types, with one static method per
 * entity kind: vendors, adjustment types, stores, units, brands and categories. Each method takes
 * the box, a result list that it empties and refills, and the full source list. It uppercases the
 * box text, keeps the source entries whose name or code fields contain that text, and loads the
 * matches as items. It then puts the caret at the end and opens the drop-down. Any exception is
 * swallowed, so the box stays as far as the method got.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// All members are static and take the target combo box as an argument, so no instance of this
    /// class is needed to use them.
    /// </summary>
    public class VendorComm : ComboBox
    {
        /// <summary> 供应商查询 </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void VendorFind(ComboBox comboBox, List<VendorMaster> listNew, List<VendorMaster> listOld)
        {
            try
            {
                // Both the box items and listNew are emptied first, so when the method returns,
                // listNew holds only the matches for the current text.
                comboBox.Items.Clear();
                listNew.Clear();
                // String.Contains is ordinal and case-sensitive, so after uppercasing, letters
                // match only uppercase letters in the fields. Typing "abc" searches for "ABC",
                // which matches a PYCode of "ABCD" but not "abcd". An empty box text is contained
                // in every string, so every vendor with a non-null name is listed.
                string strCustSearch = comboBox.Text.ToUpper();
                foreach (VendorMaster vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.VendorName.Contains(strCustSearch) || (vm.PYCode != null && vm.PYCode.Contains(strCustSearch)) ||
                        (vm.VendorCode != null && vm.VendorCode.Contains(strCustSearch)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                // Places the caret after the typed text so the next keystroke appends to it
                // instead of replacing a selection.
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                // The drop-down is opened whether or not any item matched.
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }

        /// <summary> 调整类型查询 </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void VendorFindBS(ComboBox comboBox, List<typedata> listNew, List<typedata> listOld)
        {
            try
            {
                comboBox.Items.Clear();
                listNew.Clear();
                // AdjTypeName and Id follow the same uppercase, case-sensitive test as VendorFind;
                // only Id is null-checked.
                string txt = comboBox.Text.ToUpper().ToString();
                foreach (typedata vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.AdjTypeName.Contains(txt) || (vm.Id != null && vm.Id.Contains(txt)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }

        /// <summary> 退货调入店查询 </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void VendorFindDH(ComboBox comboBox, List<storeInfo> listNew, List<storeInfo> listOld)
        {
            try
            {
                comboBox.Items.Clear();
                listNew.Clear();
                // Stores match on storeName or id. As above, a null storeName ends the search
                // through the silent catch.
                string txt = comboBox.Text.ToUpper().ToString();
                foreach (storeInfo vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.storeName.Contains(txt) || (vm.id != null && vm.id.Contains(txt)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单位
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void UnitsFind(ComboBox comboBox, List<UnitsMaster> listNew, List<UnitsMaster> listOld)
        {
            try
            {
                comboBox.Items.Clear();
                listNew.Clear();
                // Unlike the other methods, unitName is tested against both the lowercased and the
                // uppercased query. Typing "kg" therefore matches a name containing "kg" or "KG"
                // but not "Kg". unitCode and pyCode are tested against the uppercase form only.
                string strCustSearch = comboBox.Text.ToUpper();
                foreach (UnitsMaster vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.unitName.Contains(strCustSearch.ToLower()) || vm.unitName.Contains(strCustSearch.ToUpper()) || 
                        (vm.unitCode != null && vm.unitCode.Contains(strCustSearch)) || (vm.pyCode != null && vm.pyCode.Contains(strCustSearch)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }

        /// <summary>
        /// 品牌
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void BrandsFind(ComboBox comboBox, List<BrandsMaster> listNew, List<BrandsMaster> listOld)
        {
            try
            {
                comboBox.Items.Clear();
                listNew.Clear();
                // Brands match on BrandName, BrandCode or pyCode, the same three-field test as
                // VendorFind.
                string strCustSearch = comboBox.Text.ToUpper();
                foreach (BrandsMaster vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.BrandName.Contains(strCustSearch) || (vm.BrandCode != null && vm.BrandCode.Contains(strCustSearch)) || 
                        (vm.pyCode != null && vm.pyCode.Contains(strCustSearch)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }

        /// <summary>
        /// 品类
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="listNew"></param>
        /// <param name="listOld"></param>
        public static void CategoryFind(ComboBox comboBox, List<CategoryMaster> listNew, List<CategoryMaster> listOld)
        {
            try
            {
                comboBox.Items.Clear();
                listNew.Clear();
                // Categories match on CateName or CateCode only; no pinyin field is tested here.
                string strCustSearch = comboBox.Text.ToUpper();
                foreach (CategoryMaster vm in listOld)
                {
                    //当前输入的查询词包含当前商品列表中的
                    if (vm.CateName.Contains(strCustSearch) || (vm.CateCode != null && vm.CateCode.Contains(strCustSearch)))
                    {
                        listNew.Add(vm);
                    }
                }
                if (listNew != null && listNew.Count > 0)
                    comboBox.Items.AddRange(listNew.ToArray());
                comboBox.SelectionStart = comboBox.Text.Length;//鼠标定位到文字最后
                comboBox.DroppedDown = true;//自动弹出下拉框
            }
            catch
            {
            }
        }
    }
}
