/*
 * Camera region given as four corner points, each stored as separate integer X and Y values.
 * Nothing here checks that the points form a rectangle or come in order, so the values round-trip
 * through JSON exactly as given.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    /// <summary>
    /// All eight members are ints, so each is always written, as 0 when unset. A missing key reads
    /// back as 0, so a corner at zero cannot be told apart from an absent one.
    /// </summary>
    public class CameraAreaInfo
    {
        /// <summary>
        /// 左下点X
        /// </summary>
        [JsonProperty("leftBottomX", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftBottomX { get; set; }

        /// <summary>
        /// 左下点Y
        /// </summary>
        [JsonProperty("leftBottomY", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftBottomY { get; set; }

        /// <summary>
        /// 左上点X
        /// </summary>
        [JsonProperty("leftTopX", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftTopX { get; set; }

        /// <summary>
        /// 左上点Y
        /// </summary>
        [JsonProperty("leftTopY", NullValueHandling = NullValueHandling.Ignore)]
        public int LeftTopY { get; set; }

        /// <summary>
        /// 右上点X
        /// </summary>
        [JsonProperty("rightTopX", NullValueHandling = NullValueHandling.Ignore)]
        public int RightTopX { get; set; }

        /// <summary>
        /// 右上点Y
        /// </summary>
        [JsonProperty("rightTopY", NullValueHandling = NullValueHandling.Ignore)]
        public int RightTopY { get; set; }

        /// <summary>
        /// 右下点X
        /// </summary>
        [JsonProperty("rightBottomX", NullValueHandling = NullValueHandling.Ignore)]
        public int RightBottomX { get; set; }

        /// <summary>
        /// 右下点Y
        /// </summary>
        [JsonProperty("rightBottomY", NullValueHandling = NullValueHandling.Ignore)]
        public int RightBottomY { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// Keys with no matching property are skipped when reading, because the shared settings
        /// keep Newtonsoft's default missing-member handling.
        /// </summary>
        public static CameraAreaInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CameraAreaInfo>(jsonStr, ConverterJSON.Settings);
        }

    }
}
