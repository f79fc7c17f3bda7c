// Stands in for SemTai (the Teraoka barcode-scale library; not served by any registry).
// No scale is reachable here, so sending always answers with an ERROR text.
using System.Collections;

namespace SemTai
{
    public static class wmScaleInterface
    {
        public static string SendBarCode(IEnumerable items) => "ERROR:条码秤未连接";
    }
}
