/*
 * Names process kinds: Export and Down take 0 and 1 by position, and the explicit 2 and 3 continue
 * that run.
 */
namespace DrasaRia.Common
{
    public enum ProcessType
    {
        Export, //导出
        Down, //下载
        Up = 2,
        UpItemDownBarCode = 3,
    }
}
