namespace DrasaRia.API
{
    /// <summary>
    /// 数据下载步骤: one step of a cloud download; IsExecute is set once the step has run.
    /// </summary>
    public class DownLoadStep
    {
        public string StepName { get; set; }

        public int SortNo { get; set; }

        public bool IsExecute { get; set; }
    }
}
