using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One value of a flavour group (ItemDynamicAttrHMaster.allAttr); isCheck "1" when chosen.
    /// </summary>
    [Serializable]
    public class ItemDynamicAttrDetailMaster
    {
        public string value { get; set; }
        public string isCheck { get; set; }
    }
}
