using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    #region 云端商品档案
    /// <summary>
    /// 转账单返回数据
    /// </summary>
    public class ReturnThirdPayMaster
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 状态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 错误码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 警告信息类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 创建单据是否成功
        /// </summary>
        public string success { get; set; }
        /// <summary>
        /// 转账单数据
        /// </summary>
        public ThirdPay data { get; set; }
    }
    /// <summary>
    /// 转账单数据，
    /// </summary>
    public class ThirdPay
    {
        /// <summary>
        /// 单据id
        /// </summary>
        public string id { get; set; }
    }
    /// <summary>
    /// 商品档案
    /// </summary>
    public class ReturnYunItemMaster
    {
        /// <summary>
        /// 总记录数
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 每页显示条数
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 总页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int current { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public List<Itemecordes> records { get; set; }
    }
    /// <summary>
    /// 商品基础信息
    /// </summary>
    public class Itemecordes
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string pyCode { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string unitName { get; set; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 图片地址
        /// </summary>
        public string imageUrl { get; set; }
        /// <summary>
        /// 零售价格
        /// </summary>
        public string retailPrice { get; set; }
        /// <summary>
        /// 是否删除 0 启用 1删除
        /// </summary>
        public string isDelete { get; set; }
        /// <summary>
        /// 称重标志 0非称重 1称重
        /// </summary>
        public string measureFlag { get; set; }
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime sysUpdateTime { get; set; }
    }
    /// <summary>
    /// 商品规格
    /// </summary>
    public class ReturnYunItemSpec
    {
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 状态码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 数据源
        /// </summary>
        public Datas data { get; set; }
        /// <summary>
        /// 关于错误响应的特定代码，
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 警告信息类型
        /// </summary>
        public string warnMsgType { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool success { get; set; }
    }
    /// <summary>
    /// 数据源
    /// </summary>
    public class Datas
    {
        /// <summary>
        /// 单位档案
        /// </summary>
        public List<string> unitList { get; set; }
        /// <summary>
        /// 分类档案
        /// </summary>
        public List<string> cateList { get; set; }
    }
    
    #endregion
}
