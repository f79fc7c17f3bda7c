/*
 * Reply giving the status, the camera now in use and the list of available cameras.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// SelectedCamera is a separate object, not an index into CameraList, and nothing here checks
    /// that it appears in the list. A missing "cameraList" reads back as null.
    /// </summary>
    public class GetCameraListReply
    {
        /// <summary>
        /// 公共应答
        /// </summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 当前使用的摄像头信息
        /// </summary>
        [JsonProperty("selectedCamera", NullValueHandling = NullValueHandling.Ignore)]
        public CameraInfo SelectedCamera { get; set; }

        /// <summary>
        /// 摄像头列表
        /// </summary>
        [JsonProperty("cameraList", NullValueHandling = NullValueHandling.Ignore)]
        public List<CameraInfo> CameraList { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static GetCameraListReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetCameraListReply>(jsonStr, ConverterJSON.Settings);
        }

    }
}
