/*
 * Reply to a weight judgement: the common status, whether recognition should run, and the AI batch
 * ID as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class AiWeightJudgeReply
    {
        /// <summary>
        /// 执行状态
        /// </summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 是否执行识别
        /// </summary>
        [JsonProperty("execIdentify", NullValueHandling = NullValueHandling.Ignore)]
        public bool ExecIdentify { get; set; }

        /// <summary>
        /// AI批次号
        /// </summary>
        [JsonProperty("batchID", NullValueHandling = NullValueHandling.Ignore)]
        public string BatchID { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// If "execIdentify" or "batchID" is missing, ExecIdentify reads back false and BatchID
        /// null, since neither has an initializer.
        /// </summary>
        public static AiWeightJudgeReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<AiWeightJudgeReply>(jsonStr, ConverterJSON.Settings);
        }
    }
}
