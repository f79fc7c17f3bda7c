namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// Sales is 0 and Effective follows as 1.
    /// </summary>
    public enum SalesAndEffective
    {
        Sales = 0,
        Effective
    }

    /// <summary>
    /// Values are set explicitly, so the numbers stay fixed if members are reordered.
    /// </summary>
    public enum AccessType
    {
        Cloud = 0,
        Server = 1,
        Local = 2,
        None = 3,
        Sv = 4,

        Online = Cloud, CloudSide = Cloud, posInline = Cloud,
        Sever = Server,
        LocalDB = Local, dbLocalAccess = Local, Off = Local, NoNet = Local,
        // Start values before a cloud member lookup or cloud payment sets the real one.
        men = Cloud, Legal = Cloud, HaveRight = Cloud,
        none = None, UnKnow = None, Null = None, NoUse = None
    }

    /// <summary>
    /// IC reader type (BaseICReadType): 2 finds the card, then authenticates and reads the data.
    /// </summary>
    public enum ReadCardType
    {
        AfterReads = 2
    }
}
