namespace DrasaRia.Common
{
    public enum PosTypes
    {
        /// <summary>
        /// The letters don't match their notes. For example, A is 2 and its note says tag.
        /// </summary>
        T, //POS计算
        M, //A标价
        A, //A吊牌
        B, //标价吊牌
        C, //吊牌/标价
        G,
        P //PDA
    }
}
