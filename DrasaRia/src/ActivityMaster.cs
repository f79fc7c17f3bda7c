using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.TData;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia
{
    public class ActivityMaster
    {

        #region 业务属性

        /// <summary>
        /// 规则名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 活动名称
        /// </summary>
        public string ActivityName { get; set; }
        /// <summary>
        /// 活动价格
        /// </summary>
        public string ActivityAmt { get; set; }
        /// <summary>
        /// 活动类型   4满减，2券券
        /// </summary>
        public string ActivityType { get; set; }
        /// <summary>
        /// 优惠券的活动类型  10顶券，5折券
        /// </summary>
        public string couponItemType { get; set; }
        /// <summary>
        /// 优惠券的开始时间
        /// </summary>
        public string ActivitySdate { get; set; }
        /// <summary>
        /// 优惠券的终止时间
        /// </summary>
        public string ActivityEdate { get; set; }
        /// <summary>
        /// 是否满额享受
        /// </summary>
        public bool OpenMinConsumer { get; set; }
        /// <summary>
        /// 最低消费
        /// </summary>
        public decimal BaseAmount { get; set; }
        /// <summary>
        /// 优惠券使用张数
        /// </summary>
        public int useCount { get; set; }
        /// <summary>
        /// 抵扣方式 10一口价 20单价折扣 30合计折扣
        /// </summary>
        public string deductType { get; set; }
        /// <summary>
        /// 指定分类(二级)
        /// </summary>
        public List<CategoryMaster> lstActivityCategory { get; set; }
        /// <summary>
        ///使用范围
        /// </summary>
        public string usedType { get; set; }
        /// <summary>
        ///不参与活动商品
        /// </summary>
        public string isExcludePromItems { get; set; }
        #endregion
    }
}
