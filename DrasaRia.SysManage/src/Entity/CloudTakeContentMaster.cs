/*
 * A plain holder of one content row's line number, id, code, name, text and parent id, with no
 * logic of its own.
 */
namespace DrasaRia.SysManage.Entity
{
    public class CloudTakeContentMaster
    {
        public int LineNo { get; set; }

        public string CloudTakeContentId { get; set; }

        public string CloudTakeContentCode { get; set; }

        public string CloudTakeContentName { get; set; }

        public string CloudTakeContent { get; set; }

        public string CloudTakePid { get; set; }

    }
}
