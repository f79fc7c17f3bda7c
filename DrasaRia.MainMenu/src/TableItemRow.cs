/*
 * Defines two enums whose values are row indexes in table layouts: TlpBodyRow covers rows 1 and 2,
 * TableItemRow rows 2 to 4.
 */
namespace DrasaRia.MainMenu
{
    /// <summary>
    /// FrmFreshMain.tlpBodyParent 的行:搜索键盘面板(panel5)与AI键盘面板(palKeyboard).
    /// </summary>
    public enum TlpBodyRow
    {
        TlpFirst = 1,
        TlpBody = 2
    }

    /// <summary>
    /// FrmFreshMain.TableRightBody 的行:商品栏目、一键键盘、AI推荐消息.
    /// </summary>
    public enum TableItemRow
    {
        FsTableShow = 2,
        FsTableShowKeyboard = 3,
        FsTableShowAiMsg = 4
    }
}
