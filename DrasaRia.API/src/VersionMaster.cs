/*
 * Upgrade description parsed from TokenMaster.posVerMgr by its NewVersion property. downNum is
 * nullable, while every other field, including the force-upgrade flag and the publish date, is
 * text.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 版本对象
    /// </summary>
    public class VersionMaster
    {
        /// <summary>
        /// 下载次数
        /// </summary>
        public int? downNum { get; set; }
        public string outAllPackageDownUrl { get; set; }
        public string id { get; set; }
        public string sysName { get; set; }
        public string sysNameDes { get; set; }
        public string versionNum { get; set; }
        public string verDesc { get; set; }
        public string isForceUpgrade { get; set; }
        public string softPkgPath { get; set; }
        public string outDownUrl { get; set; }
        public string publishDate { get; set; }
    }
}
