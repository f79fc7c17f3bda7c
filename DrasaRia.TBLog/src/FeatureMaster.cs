namespace DrasaRia.TBLog
{
    /// <summary>
    /// AI学习次数: item code and its count of learned pictures
    /// </summary>
    public class FeatureMaster
    {
        public string id { get; set; }
        public string num { get; set; }
    }
}
