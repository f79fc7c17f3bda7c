namespace DrasaRia.Sockets
{
    /// <summary>
    /// 硬件相关传输的事件委托
    /// </summary>
    /// <param name="strJson"></param>
    public delegate void TransmissionDataEventHandler(string strJson);
    /// <summary>
    /// 硬件相关实体公共类
    /// </summary>
    public class StocketHarwareHelp
    {
        /// <summary>
        /// 静态实例化类
        /// </summary>
        private static StocketHarwareHelp instance;
        /// <summary>
        /// 硬件相关实体公共类构造
        /// </summary>
        private StocketHarwareHelp()
        {

        }
        /// <summary>
        /// 获得硬件相关实体公共类实例化
        /// </summary>
        /// <returns></returns>
        public static StocketHarwareHelp GetInstance() // 静态方法
        {
            // Lazy singleton with no lock. Two threads calling first at the same time can each
            // create an instance.
            if (instance == null)
            {
                instance = new StocketHarwareHelp();
            }
            return instance;
        }
        /// <summary>
        /// 获得供给端返回扣款结果
        /// </summary>
        public StocketHarwareMaster<PostPayMaster> GzPostPayRetrunResults
        {
            // Holds the last payment result received. Readers see whatever message was stored most
            // recently.
            get;
            set;
        }
        /// <summary>
        /// 获得供给端返回用户码结果
        /// </summary>
        public StocketHarwareMaster<PostUseCodeResultsMaster> GzUseCodeRetrunResults
        {
            // Holds the last user-code result received. It is overwritten by each new message.
            get;
            set;
        }
    }

    /// <summary>
    /// 通讯返回实体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class StocketHarwareMaster<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 当前的命令
        /// </summary>
        public string cmd { get; set; }
        /// <summary>
        /// 状态信息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 服务器时间
        /// </summary>
        public string date_time { get; set; }
        /// <summary>
        /// 信息编号
        /// </summary>
        public string msgid { get; set; }
        /// <summary>
        /// 实体数据
        /// </summary>
        public T data { get; set; }

    }

    /// <summary>
    /// 请求参数实体
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PostStocketHarwareMaster<T>
    {
        /// <summary>
        /// 当前的命令
        /// </summary>
        public string cmd { get; set; }
        /// <summary>
        /// 服务器时间
        /// </summary>
        public string date_time { get; set; }
        /// <summary>
        /// 信息编号
        /// </summary>
        public string msgid { get; set; }
        /// <summary>
        /// 实体数据
        /// </summary>
        public T data { get; set; }

    }
    /// <summary>
    /// 请求对应结果实体
    /// </summary>
    public class PostPayMaster
    {
        /// <summary>
        /// 扣款金额，单位分
        /// </summary>
        public int money { get; set; }

        /// <summary>
        /// 是否是线上支付（1：是线上支付，0：后付费）
        /// </summary>
        public bool online_pay { get; set; }
    }

    /// <summary>
    /// 请求对应返回结果实体
    /// </summary>
    public class PostPayResultsMaster
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 消息
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 用户昵称
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 订单号
        /// </summary>
        public string order_no { get; set; }
        /// <summary>
        /// 卡余额
        /// </summary>
        public int balance { get; set; }
        /// <summary>
        /// 现金
        /// </summary>
        public int cash { get; set; }
        /// <summary>
        /// 补贴部分
        /// </summary>
        public int subsidy { get; set; }
        /// <summary>
        /// 总价
        /// </summary>
        public int total_price { get; set; }

        /// <summary>
        /// 实收价格
        /// </summary>
        public int real_price { get; set; }
        /// <summary>
        /// 销售单单号
        /// </summary>
        public string user_no { get; set; }
        /// <summary>
        /// 是否是线上支付（1：是线上支付，0：后付费)
        /// </summary>
        public bool online_pay { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string pay_type { get; set; }
    }

    /// <summary>
    /// 请求对应用户码结果实体
    /// </summary>
    public class PostUseCodeResultsMaster
    {
        /// <summary>
        /// 用户码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 静态头像路径
        /// </summary>
        public string face_image { get; set; }
        /// <summary>
        /// 支付方式
        /// </summary>
        public string pay_type { get; set; }
    }
}
