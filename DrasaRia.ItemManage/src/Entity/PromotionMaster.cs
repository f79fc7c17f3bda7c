using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 促销单主档(PromHMaster),明细(List<PromItemMaster>)
    /// </summary>
    public class PromotionMaster
    {
        /// <summary>
        /// 促销头档
        /// </summary>
        public PromHMaster PromHMaster { get; set; }
        /// <summary>
        /// 商品档明细
        /// </summary>
        public List<PromItemMaster> PromItemList { get; set; }

        /// <summary>
        /// 门店
        /// </summary>
        public List<PromStoreMaster> PromStoreList { get; set; }

        /// <summary>
        /// 会员等级促销
        /// </summary>
        public List<PromCustGradeMaster> PromCustGradeList { get; set; }
    }
}
