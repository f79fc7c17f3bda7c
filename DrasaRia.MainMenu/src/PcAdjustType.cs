namespace DrasaRia.MainMenu
{
    /// <summary>
    /// What FrmPcAdjust adjusts: points taken as cash (Point) or a cash amount (Cash).
    /// </summary>
    public enum PcAdjustType
    {
        Point,
        Cash
    }
}
