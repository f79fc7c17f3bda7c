namespace DrasaRia.API.SFAi
{
    /// <summary>
    /// AI主界面通信指令
    /// </summary>
    public enum ServerCmd
    {
        /// <summary>
        /// These numbers are exchanged with the recognition front end, so a name may change but a
        /// value must never be renumbered or reused. Values 100 to 103 report events and states,
        /// while values from 200 upward are commands.
        /// </summary>
        INITAI=100, //完成AI初始化
        WEIGHTCHANGED=101, //称重发生变化
        SHOWACITVEWND= 102,//正在处于操作界面
        SHOWOPTIONWND= 103,//正处理识别结果界面

        //------------------------------------------------
        ///（1）识别(RECOGNIZE)：发送该消息进行识别，将给 AI 主界面赋予识别的权利。
        ///（2）确认(CONFIRM)：确认该结果是否正确？对于识别出来的结果，可能会有多个结果，就需要用 户确认是那个商品。
        /// 如果确认该结果识别出来的结果是对的，就发送此消息到AI 主界面，该结果将被记录到销售数据 中。
        RECOGNIZE =200, //执行识别
        /// <summary>
        /// The confirmed result is written to the sales data, so send this only after the user has
        /// picked one of several results.
        /// </summary>
        CONFIRM = 201, //确认识别的结果
        /// 
        ///（3）激活(ACTIVE)
        ///（4）是否激活(ISACTIVE)：判断是否激活。如果返回为 True ，表示已激活；如果返回为 False ，表示未激活。一般上通过该函数判断当前软件是否可用，
        /// 如果不可用表示需要获取序列号进行激活。
        /// 
        /// 
        /// （5）单次抓图(GETONEPIC)：执行一次抓图动作，如果成功，则会保存在此目录中：程序主目录/my.jpg
        /// 
        /// 
        ///（6）识别区域的设置(SETAREA)和识别区域(GETAREA)获取：让 AI 的摄像头和实际应用的摄像头进行绑定。 
        ///（7）销毁商品(REMOVEFEATURE)：用于从 AI 特征库中删除无用特征的操作。
        ///（8）销毁(DEACTIVATE)：销毁当前的激活点。此项操作比较关键，请慎重使用
        ///（9）版本(VERSION)：显示 AI 程序的版本信息。
        ///（10）初始化摄像头(INITCAMERA)：一般在 AI 初始化后，AI 主动会调用。
        ///（11）特征库导出(EXPORTFTDB)：将 AI 当前的数据特征保 存起来
        ///（12）特征库的导入(IMPORTFTDB)：将以前保存的特征，重新导入到当前的特征 库中。
        ///（13）商品的销售明细导出功能(PRODSAMPLE)：销售明细的导出功能主要用于硬件设备进行故障诊断， 以及用于进行数据的跟踪取证，提高问题定位效率使用。
        ///（14）设置识别区域和保存文件路径(SETAREA2)：让 AI 的摄像头和实际应用的摄像头进行绑定。相比 SETAREA， 
        ///该函数功能更加的强大，不仅可以设置识别区域，还可以设置 AI 系统相关文件路径。
        ///（15）获取识别区域(GETAREA2)：获取识别区域和 AI 系统相关的文件路径。
        /// 
        ///（16）模板保存(LEARN)：将摄像头抓的图、用户移动方向等信息作模板保存。
        ///（17）清理缓存(CLEAN)：清理 AI 销售的缓存数据。
        ///（18）摄像头列表(CAMERALIST)，显示视频列表
        ///（19）客户端请求退出AI软件（QUIT）
        ///（20）更新商品的特征库(UPDATEPRODS)
        ///（21）获取特征库的所有商品(ALLPRODUCTS)
        ///（22）设置AI相关的控制参数(SETPARAM)
        ///（28）从服务器拉取商品数据(LANPULLDATA)

        ACTIVE=202, //激活
        ISACTIVE=203, //是否激活
        GETONEPIC = 204,//单次抓图
        SETAREA=205, //设置识别区域
        GETAREA=206, //获取识别区域
        REMOVEFEATURE=207, //删除无用特征库
        DEACTIVATE=208, //停止激活
        VERSION=209, //获取AI版本
        INITCAMERA=210, //初始化摄像头
        EXPORTFTDB=211,//特征库导出
        IMPORTFTDB=212,//特征库导入
        PRODSAMPLE=213,//销售样本导出
        /// <summary>
        /// Unlike SETAREA, this also sets the AI file paths, so the two are not interchangeable.
        /// </summary>
        SETAREA2=214,//设置识别区域
        GETAREA2=215,//获取识别区域
        LEARN=216,//保存模板
        CLEAN=217,//清理AI
        CAMERALIST=218,//摄像头列表
        QUIT=219,//客户端要求退出AI软件
        UPDATEPRODS=220,//强制N商品立即更新
        ALLPRODUCTS=221,//获取AI商品
        SETPARAM=222,//设置参数（包活：是否启用AI自学习）

        DEVICESTATUS=223,//获取设备状态（称重、AI、摄像头、SO）与接口SudoApiCtrl:QAiStatus一致
        PRODSAMPLELINKS=224,//获取最近一次商品识图的列表
        GETAIUSEDCARMEAINFO=225,//获取AI 使用的摄像机信息
        ADDAUTORUN= 226,//设置开机自动启动AI 识别服务

        /// <summary>
        /// The list above calls this item 28, but that list position is not the command value; the
        /// value is 227.
        /// </summary>
        LANPULLDATA=227,//服务器下发数据
    }
}
