using System.IO.Ports;

namespace DrasaRia.Pay.GZXFJBLL
{
    /// <summary>
    /// 串口设置
    /// </summary>
    public class GZXFJSPMaster
    {
        /// <summary>
        /// 串口名称(必须)
        /// </summary>
        public string name { get; set; } 
        /// <summary>
        /// 波特率(必须)
        /// </summary>
        public int baudrate { get; set; }
        /// <summary>
        /// 奇偶校验(必须)
        /// </summary>
        public Parity parity { get; set; }
        /// <summary>
        /// 数据位(必须)
        /// </summary>
        public int dataBits { get; set; }
        /// <summary>
        /// 停止位(必须)
        /// </summary>
        public StopBits stopBits { get; set; }
        /// <summary>
        /// 读取数据超时时间(必须)
        /// </summary>
        public int readTimeout { get; set; }     
    }

    /// <summary>
    /// 发送数据参数
    /// </summary>
    public class SendDataMaster
    {
        /// <summary>
        /// 串口编号
        /// </summary>
        public string szPortName { get; set; }
        /// <summary>
        /// 交易金额
        /// </summary>
        public string money { get; set; }
        /// <summary>
        /// 交易类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 交易单号或交易批次号
        /// </summary>
        public string BizOrder { get; set; }
        /// <summary>
        /// 过期时间
        /// </summary>
        public string overTime { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string mark { get; set; }
    }

    /// <summary>
    /// 获取状态响应数据
    /// </summary>
    public class GetStateMaster
    {
        /// <summary>
        /// Field names match the JSON in GZXFJMessageMaster so those strings deserialize into this
        /// type.
        /// </summary>
        public string title { get; set; }
        public string code { get; set; }
        public string msg { get; set; }
        public string orderState { get; set; }
        public string info { get; set; }
        public string payType { get; set; }
        public string time { get; set; }
        public string money { get; set; }
    }

    /// <summary>
    /// 取密响应参数
    /// </summary>
    public class GetQuMiMaster
    {
        /// <summary>
        /// 取密状态：
        /// 00取密成功
        /// 01解密失败
        /// 03取密操作失败
        /// 04用户确认中
        /// 05用户取消
        /// 06超时结束
        /// </summary>        
        public int state { get; set; }
        /// <summary>
        /// 取密信息 1000登陆状态存取密关闭 1001未登陆存取密未启动 1004取密失败 1005取密成功 1007正在确认中 1008用户取消 1010正在取密 1040指令无效
        /// </summary>
        public int code { get; set; }
        // 串口编号
        public string szPortName { get; set; }
        /// <summary>
        /// 计价符
        /// </summary>
        public char yPrice { get; set; }
        /// <summary>
        /// 取密信息字符
        /// </summary>
        public string chMsg { get; set; }       
    }
}
