/*
 * Holds one label template record as string-only properties with no logic; even the size and
 * update time are kept as text.
 */
namespace DrasaRia.API
{
    public class APIYunTemplate//云端标签模板
    {
        public string id { get; set; }
        public string templateName { get; set; }
        public string labelImgPath { get; set; }
        public string labelReportPath { get; set; }
        public string lableContent { get; set; }
        public string labelType { get; set; }
        public string labelSize { get; set; }
        public string sysUpdateTime { get; set; }
    }
}
