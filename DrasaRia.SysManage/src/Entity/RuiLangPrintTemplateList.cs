/*
 * Declares an empty internal class with no members.
 */
namespace DrasaRia.SysManage.Entity
{
    class RuiLangPrintTemplateList
    {
    }
}
