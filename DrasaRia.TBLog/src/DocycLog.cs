namespace DrasaRia.TBLog
{
    /// <summary>
    /// 次卡抵扣流水 (a row of pos_ycDoc_log) as the suspected-card-times grid shows it
    /// </summary>
    public class DocycLog
    {
        public string timesId { get; set; }
        public string timesLineNo { get; set; }
        public string timesDocNo { get; set; }
        public string timesCreateTime { get; set; }
        public string docId { get; set; }
        public string ycContent { get; set; }
    }
}
