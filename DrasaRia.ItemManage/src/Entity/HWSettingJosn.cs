using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 小票自定义脚本（存于 POS.INI，如 CustTitle、IntBasePrintKitPosScript）：脚本文本与其中的关键字
    /// </summary>
    public class HWSettingJosn
    {
        /// <summary>脚本文本，关键字写作 #{关键字}</summary>
        public string keyStr { get; set; }

        public List<hwsetting> lisKey { get; set; }
    }

    /// <summary>
    /// 脚本中的一个关键字
    /// </summary>
    public class hwsetting
    {
        public string id { get; set; }

        /// <summary>关键字名称</summary>
        public string keyVal { get; set; }

        /// <summary>打印宽度；0 为原样</summary>
        public int keyLen { get; set; }
    }
}
