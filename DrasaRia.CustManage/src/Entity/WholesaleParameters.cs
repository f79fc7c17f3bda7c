/*
 * Declares two enums numbered from 0, so WholeTypeEnum.One is 0 but DisTypeEnum.One is 1.
 */
namespace DrasaRia.CustManage.Entity
{
    public enum WholeTypeEnum
    {
        One,
        Two,
        Three,
        Four,
        Five,
    }

    public enum DisTypeEnum
    {
        Zero,
        One,
        Two,
        Three,
        Four,
        Five,
        Six
    }
}
