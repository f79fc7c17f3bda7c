namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 零售自助收银主界面，界面与流程同 FrmAutoMain
    /// </summary>
    public class FrmTcMain : FrmAutoMain
    {
        public bool isKbdInput;
    }
}
