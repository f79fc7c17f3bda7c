using System;
using System.Collections.Generic;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// Container for the JSON shapes exchanged with the native engine and its callers.
    /// </summary>
    public class AiEntity
    {
        /// <summary>
        /// CAI添加SKU
        /// </summary>
        [Serializable]
        public class CAIAddSKU
        {
            /// <summary>
            /// Barcode sent to the native add or confirm call; callers only pass all-digit codes
            /// through the add path.
            /// </summary>
            public string cat;

            /// <summary>
            /// Similarity threshold; callers always set 0.8.
            /// </summary>
            public decimal sim;

            /// <summary>
            /// Holds the feature string from the last recognition; callers strip the quotes JSON
            /// puts around it so the engine receives it as a raw array.
            /// </summary>
            public object feature;
        }

        /// <summary>
        /// C++识别返回结果
        /// </summary>
        [Serializable]
        public class CommonRecognize
        {
            /// <summary>
            /// 识别单品结果
            /// </summary>
            public List<string> lstItem { get; set; }

            /// <summary>
            /// 请求方法返回消息
            /// </summary>
            public string msg { get; set; }
        }

        /// <summary>
        /// 添加单品SKU
        /// </summary>
        [Serializable]
        public class AIAddProductSKU
        {
            /// <summary>
            /// 商品条码
            /// </summary>
            public List<string> cat;
            /// <summary>
            /// 相似度阀值
            /// </summary>
            public List<string> sim;

            /// <summary>
            /// Single feature string shared by all barcodes in the lists above.
            /// </summary>
            public string feature;
        }

        /// <summary>
        /// 添加单品SKU
        /// </summary>
        [Serializable]
        public class AIAddProductSKUList
        {
            /// <summary>
            /// 商品条码
            /// </summary>
            public List<string> cat;
            /// <summary>
            /// 相似度阀值
            /// </summary>
            public List<string> sim;
            /// <summary>
            /// feature
            /// </summary>
            public List<string> feature;
        }

        /// <summary>
        /// 食品详细
        /// </summary>
        public class BLSAiList
        {
            /// <summary>
            /// 食品集合
            /// </summary>
            public List<BLSAiDetail> lstBLSItem { get; set; }
        }

        /// <summary>
        /// 食品详细
        /// </summary>
        [Serializable]
        public class BLSAiDetail
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 分数
            /// </summary>
            public decimal? score { get; set; }
        }

        /// <summary>
        /// 食品详细进入参数
        /// </summary>
        public class BLSAiAdd
        {
            /// <summary>
            /// 商品ID
            /// </summary>
            public string id { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string name { get; set; }
        }

        /// <summary>
        /// 图像标定实体类
        /// </summary>
        public class BLSAiCalib
        {
            /// <summary>
            /// 高度
            /// </summary>
            public string height { get; set; }

            /// <summary>
            /// 左侧坐标
            /// </summary>
            public string left { get; set; }

            /// <summary>
            /// 顶部坐标
            /// </summary>
            public string top { get; set; }

            /// <summary>
            /// 宽度
            /// </summary>
            public string width { get; set; }
        }

        /// <summary>
        /// 图像实体类
        /// </summary>
        public class BLSAiImage
        {
            /// <summary>
            /// 图像
            /// </summary>
            public string image { get; set; }
        }

    }
}
