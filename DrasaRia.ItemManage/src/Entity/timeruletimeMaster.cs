using System;

namespace DrasaRia.ItemManage.Entity
{
   /// <summary>
      /// 计时规则收费时间段
      /// </summary>
      [Serializable]
      public class TimeruletimeMaster
      {
          #region 字段

          /// <summary>
          /// 主键
          /// </summary>
          public string id { get; set; }

          /// <summary>
          /// 门店ID
          /// </summary>
          public string storeId { get; set; }

          /// <summary>
          /// 关联规则Id
          /// </summary>
          public string ruleId { get; set; }

          /// <summary>
          /// 开始时间
          /// </summary>
          public string startTime { get; set; }
          
          /// <summary>
          /// 结束时间
          /// </summary>
          public string endTime { get; set; }

          /// <summary>
          /// 收费区间单价
          /// </summary>
          public decimal? noVipPrice { get; set; }
          
          /// <summary>
          /// 排序号
          /// </summary>
          public int? lineNo { get; set; }

          /// <summary>
          /// 是否删除
          /// </summary>
          public int? isDelete { get; set; }

          /// <summary>
          /// 同步时间
          /// </summary>
          public string sysUpdateTime { get; set; }



          #endregion
      }
}
