/*
 * Holds one group of dynamic item attributes: its name, the detail entries in allAttr, a default
 * value, and a nullable single-selection flag that the read-only Single property turns into a
 * bool.
 */
using System;
using System.Collections.Generic;


namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    ///<summary>
    ///item_dynam_attr_h(item_dynam_attr_h)
    ///</summary>
    public class ItemDynamicAttrHMaster
    {
        public ItemDynamicAttrHMaster()
        {
        }

        public string id
        {
            get; set;
        }

        /// <summary>
        /// 属性组：可能是瓶型一组，容量一组
        /// </summary>
        public string attrGroupName { get; set; }

        /// <summary>
        /// 是否单选
        /// </summary>
        public int? isSingleSel { get; set; } = 0;

        public bool Single
        {
            get
            {
                bool bolValue = false;
                // Interpolating a null int? gives an empty string, so null, the default 0 and
                // values such as 2 all leave Single false; only a stored 1 yields true.
                string strSel = $"{isSingleSel}";
                if (!string.IsNullOrEmpty(strSel) && strSel.Equals("1"))
                {
                    bolValue = true;
                }
                return bolValue;
            }
        }
        /// <summary>
        /// 所有属性plist ：a,b,c
        /// </summary>
        public List<ItemDynamicAttrDetailMaster> allAttr { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public string defaultVal { get; set; }
    }


}
