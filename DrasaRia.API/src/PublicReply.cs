using Newtonsoft.Json;

namespace DrasaRia.API
{
    /// <summary>
    /// Common status found in every reply. Code 1 means success and 0 an unknown error; a code
    /// missing from the JSON reads back as the enum's zero value.
    /// </summary>
    public class PublicReply
    {
        /// <summary>
        /// 结果描述
        /// </summary>
        [Newtonsoft.Json.JsonProperty("msg", NullValueHandling = NullValueHandling.Ignore)]
        public string Msg { get; set; }

        /// <summary>
        /// 公共返回值
        /// 0：未知错误
        /// 1：成功
        /// 2：连接推秤设备失败
        /// 10：网络问题
        /// 11：客户端SDK不匹配
        /// 20：设备未激活
        /// 21：设备已过期
        /// 30：百补已经在识别状态
        /// 31：百宝不在识别状态
        /// 40：该商品不存在
        /// 41：该商品未上秤
        /// 42：该商品未建模
        /// 43：该商品为锁品
        /// 44：该商品在学习库中已存在
        /// 50：学习库未加载或数据错误
        /// 60：相机区域框选错误
        /// 61：未确认识别结果，不能进行加单等操作
        /// 62：请在设备上取走该商品
        /// 63：业务锁定，不能进行其他业务
        /// 64：设备上存在商品，不能切换学习库
        /// 70：磅体数据错误。此时，请断掉电源，过5秒钟后，再重新上电，若问题没解决请联系供应商
        /// 999：不支持的接口
        /// </summary>
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public ReplyCodeType Code { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        /// <summary>
        /// Msg is left out when null. Code is an enum, so it is always written.
        /// </summary>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        /// <summary>
        /// Throws on malformed JSON.
        /// </summary>
        public static PublicReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PublicReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
