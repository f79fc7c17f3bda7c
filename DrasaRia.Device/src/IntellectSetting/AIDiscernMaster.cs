using System.Collections.Generic;

namespace DrasaRia.Device.IntellectSetting
{
    /// <summary>
    /// Container for the request messages sent to the product-recognition service. Every message
    /// carries PID and CMD, and the meaning of the dataN fields depends on which message it is, so
    /// the same name such as data1 holds different things in each class.
    /// </summary>
    public class AIDiscernMaster
    {


        /// <summary>
        /// 新增
        /// </summary>
        public class AddAIMaster
        {
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PID { get; set; }

            /// <summary>
            /// 命令号
            /// </summary>
            public string CMD { get; set; }

            /// <summary>
            /// 物料号
            /// </summary>
            public string data1 { get; set; }

        }
        /// <summary>
        /// 查询
        /// </summary>
        public class SelectAIMaster
        {
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PID { get; set; }

            /// <summary>
            /// 命令号
            /// </summary>
            public string CMD { get; set; }

            /// <summary>
            /// 物料号
            /// </summary>
            public string data1 { get; set; }

            /// <summary>
            /// 商品数组
            /// </summary>
            public List<AIItem> data2 { get; set; }

        }
        /// <summary>
        /// 训练
        /// </summary>
        public class TrainAIMaster
        {
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PID { get; set; }

            /// <summary>
            /// 命令号
            /// </summary>
            public string CMD { get; set; }

            /// <summary>
            /// 0 全部训练 1单个
            /// </summary>
            public string data1 { get; set; }

            /// <summary>
            /// 物料号
            /// </summary>
            public string data2 { get; set; }

        }

        /// <summary>
        /// 识别
        /// </summary>
        public class DiscernAIMaster
        {
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PID { get; set; }

            /// <summary>
            /// 命令号
            /// </summary>
            public string CMD { get; set; }

            /// <summary>
            /// 地点类型
            /// </summary>
            public string data1 { get; set; }

            /// <summary>
            /// 照片类型
            /// </summary>
            public string data2 { get; set; }

            /// <summary>
            /// 商品数组
            /// </summary>
            public List<AIItem> data3 { get; set; }

        }

        /// <summary>
        /// One product entry in a request. The code is the material code and the retail price is
        /// sent as a string, not a number; the name is optional.
        /// </summary>
        public class AIItem
        {
            /// <summary>
            /// 非必填
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 物料号
            /// </summary>

            public string code { get; set; }

            /// <summary>
            /// 售价
            /// </summary>
            public string retailprice { get; set; }




        }
    }
}
