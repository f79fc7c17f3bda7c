using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// One bonus or commission row per sale detail line and staff member. IsGuest and IsMr are
    /// derived from the int switch fields.
    /// </summary>
    [Serializable]
    public class SalesDetailBonusMaster
    {
        public string id { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 机构代码
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 单号
        /// </summary>
        public string businessCode { get; set; }
        /// <summary>
        /// 产品id
        /// </summary>
        public string itemId { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 分类id
        /// </summary>	
        public string categoryId { get; set; }  

        /// <summary>
        /// 分类code
        /// </summary>	
        public string categoryCode { get; set; }

        /// <summary>
        /// 分类名
        /// </summary>	
        public string categoryName { get; set; }

        /// <summary>
        /// 品牌id
        /// </summary>	
        public string brandId { get; set; }  

        /// <summary>
        /// 品牌名
        /// </summary>	
        public string brandName { get; set; }

        /// <summary>
        /// 会员Id
        /// </summary>		
        public string custId { get; set; }
        /// <summary>
        /// 会员编码
        /// </summary>		
        public string custCode { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>		
        public string custName { get; set; }

        /// <summary>
        /// True only when switchGuest is 0. switchGuest defaults to 1, so a new record is not a
        /// guest. The int always formats to a non-empty string, so the outer check always passes.
        /// </summary>
        public bool IsGuest
        {
            get
            {
                bool status = false;
                if (!string.IsNullOrEmpty(this.switchGuest + ""))
                {
                    if (this.switchGuest.Equals(0))
                    {
                        status = true;
                    }
                }
                return status;
            }
        }

        /// <summary>
        /// 是否美容师操作业绩
        /// 0：否
        /// 1：是
        /// </summary>
        public int switchMr { get; set; }
        /// <summary>
        /// True only when switchMr equals 1; 0 and every other value read as false.
        /// </summary>
        public bool IsMr
        {
            get
            {
                bool status = false;
                if (!string.IsNullOrEmpty(this.switchMr + ""))
                {
                    if (this.switchMr.Equals(1))
                    {
                        status = true;
                    }
                }
                return status;
            }
        }

        /// <summary>
        /// 绩效计算
        /// </summary>	
        public decimal performanceRatio { get; set; }

        /// <summary>
        /// Paired with performanceRatio, the ratio used to work out the performance figure.
        /// </summary>
        public decimal performanceAmt { get; set; }

        /// <summary>
        /// 提成计算
        /// </summary>	
        public decimal royaltyRatio { get; set; }

        /// <summary>
        /// Paired with royaltyRatio, the ratio used to work out the commission figure.
        /// </summary>
        public decimal royaltyAmt { get; set; }

        /// <summary>
        /// 销售单价
        /// </summary>	
        public decimal salesPrice { get; set; }


        /// <summary>
        /// 零售总额(t_sales_detail.ext_2期折后金额)
        /// </summary>	
        public decimal retailAmt { get; set; }

        /// <summary>
        /// 实收金额(t_sales_detail.ext_4金额含礼品金额)
        /// </summary>	
        public decimal realSalesAmt { get; set; }

        /// <summary>
        ///活动额
        /// </summary>	
        public decimal campaignAmt { get; set; }

        /// <summary>
        /// 成本单价
        /// </summary>
        public decimal costPrice { get; set; }

        /// <summary>
        /// 成本额
        /// </summary>
        public decimal costAmt { get; set; }

        /// <summary>
        /// 数量(t_sales_detail.ext_3区分类型、包含含费费套裤商品) 
        /// </summary>	
        public decimal salesQty { get; set; }

        /// <summary>
        /// 美容师id
        /// </summary>	
        public string salesmanId { get; set; }

        /// <summary>
        ///美容师编码
        /// </summary>	
        public string salesmanCode { get; set; }

        /// <summary>
        /// 美容师
        /// </summary>	
        public string salesmanName { get; set; }

        /// <summary>
        /// 明细id
        /// </summary>	
        public string transDetailId { get; set; }

        /// <summary>
        ///处理类型
        /// </summary>	
        public string transType { get; set; }

        /// <summary>
        /// 记录id
        /// </summary>	
        public string transId { get; set; }

        /// <summary>
        /// 记录编码
        /// </summary>	
        public string transCode { get; set; }

        /// <summary>
        /// 记录日期
        /// </summary>	
        public string transTime { get; set; }

        /// <summary>
        /// 记录状态 1 有效 0无效
        /// </summary>	
        public int status { get; set; }

        /// <summary>
        /// 付款方式，多个用逗号分隔
        /// </summary>	
        public string payType { get; set; }

        /// <summary>
        /// 排序总数
        /// </summary>	
        public int workTtlQty { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>	
        public int workSortNo { get; set; }

        /// <summary>
        /// 客人归属
        /// </summary>		
        public string custBelongManId { get; set; }
        /// <summary>
        /// 客人归属
        /// </summary>		
        public string custBelongManCode { get; set; }
        /// <summary>
        /// 客人归属
        /// </summary>		
        public string custBelongManName { get; set; }

        /// <summary>
        /// 操作员id
        /// </summary>	
        public string staffWorkId { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>		
        public string staffWorkName { get; set; }

        /// <summary>
        /// 业绩类型 1主业绩，2连带
        /// </summary>	
        public int workType { get; set; }

        /// <summary>
        /// 备注
        /// </summary>	
        public string remark { get; set; }

        /// <summary>
        /// 批量处理添加的一次性id
        /// </summary>	
        public string batchId { get; set; }
        /// <summary>
        /// 计划配置
        /// </summary>
        public string processTime { get; set; }
        /// <summary>
        /// 同步时间
        /// </summary>
        public string sysUpdateTime { get; set; }
        /// <summary>
        /// 上传标记
        /// </summary>
        public int isUpload { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool check { get; set; }
        /// <summary>
        /// 客人业绩开关，0表示客人
        /// </summary>
        public int switchGuest { get; set; } = 1;
    }
}
