using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;

namespace DrasaRia.AiManage
{
    /// <summary>
    /// ASRefreshAiRecognize识别事件
    /// </summary>
    /// <param name="lstItem">返回结果集</param>
    /// <param name="strTop">识别结果原文</param>
    /// <param name="aiIsManualRegz">是否手动操作(識別按鈕,追加按鈕,AI信任按鈕)</param>
    public delegate void ASRefreshAiRecognizeEventHandler(List<string> lstItem, string strTop, bool aiIsManualRegz);
    /// <summary>
    /// CJRefreshAiRecognize识别事件
    /// </summary>
    /// <param name="lstRegzData">返回结果集，ai图商品识别接口图片识图,可以用来返回单个ToP值集合到秤界面</param>
    /// <param name="aiIsManualRegz">是否手动操作(識別按鈕,追加按鈕,AI信任按鈕)</param>
    /// <param name="topStr">返回很多个识别结果,[5][4][2][3][1]</param>
    /// <param name="bitmap"></param>
    /// <param name="aiBitmap"></param>
    /// <param name="lstTop"></param>
    public delegate void CJRefreshAiRecognizeEventHandler(List<string> lstRegzData, bool aiIsManualRegz, string topStr, Bitmap bitmap, Bitmap aiBitmap, List<List<string>> lstTop);
    /// <summary>
    /// RefreshAiRecognize识别事件
    /// </summary>
    /// <param name="lstItem">返回结果集，ai图商品识别接口图片识图,可以用来返回单个ToP值集合到秤界面</param>
    /// <param name="aiIsManualRegz">是否手动操作(識別按鈕,追加按鈕,AI信任按鈕)</param>
    /// <param name="topStr">返回很多个识别结果,[5][4][2][3][1]</param>
    /// <param name="lstTop">傲视返回结果集,lstTop = 【【item,0.8644】,【item,0.8332】】</param>
    public delegate void RefreshAiRecognizeEventHandler(List<string> lstItem, string strTop,bool aiIsManualRegz, List<List<string>> lstTop);
    /// <summary>
    /// RefreshAiStudy学习事件
    /// </summary>
    /// <param name="str"></param>
    public delegate void RefreshAiStudyEventHandler(string str);
    /// <summary>
    /// MealRefresh事件
    /// </summary>
    public delegate void MealRefreshEventHandler();
    
    /// <summary>
    /// RefreshAiImageCrop之后的图像事件
    /// </summary>
    public delegate void RefreshAiImageCropEventHandler(CommonFile.ImageCrop imageCrop);
    
    /// <summary>
    /// CJRefreshAiAdd学习事件
    /// </summary>
    /// <param name="str"></param>
    public delegate void CJRefreshAiAddEventHandler(string str);
    /// <summary>
    /// RefreshAiAdd学习事件
    /// </summary>
    /// <param name="str"></param>
    public delegate void RefreshAiAddEventHandler(string str , string itemCode, string itemName);
    /// <summary>
    /// CRefreshAiRecognize识别事件（超频长查询）
    /// </summary>
    /// <param name="lstItem">返回结果集，ai图商品识别接口图片识图,可以用来返回单个ToP值集合到秤界面</param>
    /// <param name="aiIsManualRegz">是否手动操作(識別按鈕,追加按鈕,AI信任按鈕)</param>
    /// <param name="topStr">返回很多个识别结果,[5][4][2][3][1]</param>
    /// <param name="lstTop">傲视返回结果集,lstTop = 【【item,0.8644】,【item,0.8332】】</param>
    public delegate void CRefreshAiRecognizeEventHandler(List<string> lstItem, string strTop, bool aiIsManualRegz, List<List<string>> lstTop);
    /// <summary>
    /// CRefreshAiConfirm确认事件（主要用在超频AI识别后再多次确认之后：至少300ms左右，多次学习使用这个事件）
    /// </summary>
    public delegate void CRefreshAiConfirmEventHandler(string str);
    /// <summary>
    /// RefreshAiConfirm确认事件（主要用在超频AI识别后再多次确认之后：至少300ms左右，多次学习使用这个事件）
    /// </summary>
    public delegate void RefreshAiConfirmEventHandler(string str, string itemCode, string itemName);
    /// <summary>
    /// CRefreshAiDelete删除中间1个事件
    /// </summary>
    public delegate void CRefreshAiDeleteEventHandler(string str);
    /// <summary>
    /// CRefreshAiDelete删除最后1个事件
    /// </summary>
    public delegate void RefreshAiDelLastEventHandler(string str);
    /// <summary>
    /// RefreshAiDelete删除全部
    /// </summary>
    public delegate void RefreshAiDelEventHandler(string str);
    /// <summary>
    /// CRefreshAiAdd学习事件
    /// </summary>
    /// <param name="str"></param>
    public delegate void CRefreshAiAddEventHandler(string str, string strJoin, string strOut, string itemCode, string itemName);
    /// <summary>
    /// 佰伦斯刷新AI回调
    /// </summary>
    public delegate void BLSRefreshAiRecognizeEventHandler(List<AiEntity.BLSAiDetail> lstItem, bool aiIsManualRegz, string strTop, decimal aiSimilarity);
    /// <summary>
    /// 上海知论CTT刷新AI回调
    /// </summary>
    public delegate void ZLRefreshAiActiveEventHandler(string str);
    /// <summary>
    /// 上海知论刷新AI识别回调
    /// </summary>
    /// <param name="lstItem">返回结果集，ai图商品识别接口图片识图,可以用来返回单个ToP值集合到秤界面</param>
    /// <param name="strTop">返回很多个识别结果,[5][4][2][3][1]</param>
    /// <param name="aiIsManualRegz">是否手动操作(識別按鈕,追加按鈕,AI信任按鈕)</param>
    public delegate void ZLRefreshAiRecognizeEventHandler(List<string> lstItem, string strTop, bool aiIsManualRegz);
    /// <summary>
    /// RefreshAiDelete删除中间1个事件
    /// </summary>
    public delegate void RefreshAiZLDeleteEventHandler(string str);
    /// <summary>
    /// RefreshAiAdd学习事件
    /// </summary>
    /// <param name="str"></param>
    public delegate void RefreshAiZLAddEventHandler(string str);
    /// <summary>
    /// 从图像采集设备获取图像后刷新界面图像
    /// </summary>
    /// <param name="bitmap"></param>
    public delegate void RefreshAiCameraImgEventHandler(Bitmap bitmap);
}


namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// 工作模式：0：启用 1：停用
    /// </summary>
    public enum AiOperationMode
    {
        // Names the sales screens use: recognition (and learning) is back on after a dialog, the
        // settings or manual mode, and off while they are up. Each alias stands where
        // ToString() (a binary search over the names sorted by value) still gives Start or Stop.
        Normal = Start,
        CurrentLogin = Start,
        INFERENCE = Start,
        /// <summary>
        /// 0：启用
        /// </summary>
        Start = 0,
        Auto = Start,
        DisableIdentifyMode = Stop,
        OpenOtherFun = Stop,
        /// <summary>
        /// 1：停用
        /// </summary>
        Stop = 1,
        Busy = Stop,
        Idle = Stop,
        AiCheck = Stop,
        Adjust = Stop,
        TRAIN = Stop,
        Manual = Stop,
        ShouD = Stop
    }
}
