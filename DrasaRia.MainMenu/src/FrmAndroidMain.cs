namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助点单主界面（非烘焙行业），界面与流程同 FrmAndroidMsMain
    /// </summary>
    public class FrmAndroidMain : FrmAndroidMsMain
    {
    }
}
