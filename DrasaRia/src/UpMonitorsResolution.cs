/*
 * Controls multi-monitor output on Windows. SetScreenMode asks the system display configuration
 * API to switch the display topology. ScreenShowFrm places a form borderless over a whole screen
 * and shows it. The two methods are independent, and ScreenShowFrm reads Screen.AllScreens at call
 * time, so it follows whatever topology is current.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrasaRia.TLog;

namespace DrasaRia
{
  public class UpMonitorsResolution
  {
    /// <summary>
    /// SDC_APPLY:1 改变显示设置
    /// </summary>
    private const uint SDC_APPLY = 0x80;
    /// <summary>
    /// 只有主屏可用（气死我了）
    /// </summary>
    private const uint SDC_TOPOLOGY_INTERNAL = 0x0001;
    /// <summary>
    /// 克隆显示（不同分辨率情况下投影会变形）
    /// </summary>
    private const uint SDC_TOPOLOGY_CLONE = 0x0002;
    /// <summary>
    /// 只有副屏可用（败了，不会用这方法切换投影模式）
    /// </summary>
    private const uint SDC_TOPOLOGY_EXTERNAL = 0x0008;
    /// <summary>
    /// 扩展显示（不同分辨率情况下投影会变形）
    /// </summary>
    private const uint SDC_TOPOLOGY_EXTEND = 0x00000004;
    /// <summary>
    /// SetScreenMode calls this with zero-length, null path and mode arrays. With a topology flag,
    /// that makes Windows apply the matching topology from its stored display database.
    /// </summary>
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern long SetDisplayConfig(uint numPathArrayElements, IntPtr pathArray,
        uint numModeArrayElements, IntPtr modeArray, uint flags);
    /// <summary>
    /// 设置屏幕模式，此方法不支持投影仪模式改变大小，必须后退设置
    /// </summary>
    /// <param name="type">0：投影仪模式，1：复制模式，2：扩展模式</param>
    public static void SetScreenMode(int type)
    {
      uint modeResult;
      //上面解释的
      switch (type)
      {
        case 0:
          modeResult = SDC_TOPOLOGY_INTERNAL | SDC_APPLY;
          break;
        case 1:
          modeResult = SDC_TOPOLOGY_CLONE | SDC_APPLY;
          break;
        case 2:
          modeResult = SDC_TOPOLOGY_EXTEND | SDC_APPLY;
          break;
        // Case 3 uses the literal 8, which has the same value as SDC_TOPOLOGY_EXTERNAL, so it
        // requests the external-only topology.
        case 3:
          modeResult = 8 | SDC_APPLY;
          break;
        // Any other type, including negative values, falls back to the same internal-only topology
        // as case 0.
        default:
          modeResult = SDC_TOPOLOGY_INTERNAL | SDC_APPLY;
          break;
      }
      //设置
      SetDisplayConfig(0, IntPtr.Zero, 0, IntPtr.Zero, modeResult);
    }

    /// <summary>
    /// 副屏显示表单
    /// </summary>
    /// <param name="form"></param>
    public static void ScreenShowFrm(Form form, bool IsShowDialog)
    {
      if (form != null)
      {
        Screen[] sc;
        sc = Screen.AllScreens;//获取当前显示窗体的资料
        if (sc.Length > 0)//如果显示器的数量大于零
        {
          // With two or more screens the form goes to the second entry of Screen.AllScreens; with
          // only one screen it covers that screen.
          if (sc.Length > 1)//如果显示器的数量大于1
          {
            form.FormBorderStyle = FormBorderStyle.None; //消除表单的4条边线   
            form.Left = sc[1].Bounds.Width;//this.Left是窗体相对于屏幕的横坐标，初始时让窗体脱离屏幕，   
            //不是看起来的从一个界面到到另外一个界面的移动   
            form.Top = sc[1].Bounds.Height;//this.Top是窗体相对于屏幕的纵坐标   
            // A manual start position stops Windows from placing the form itself, so the Location
            // and Size set next decide where it appears.
            form.StartPosition = FormStartPosition.Manual; //设置窗体的起始位置为Win7系统显示上的位置
            form.Location = sc[1].Bounds.Location;
            Point pt = new Point(sc[1].Bounds.Location.X, sc[1].Bounds.Location.Y);
            form.Size = new System.Drawing.Size(sc[1].Bounds.Width, sc[1].Bounds.Height);//确定form大小为副屏的大小  
            Log.SaveLogBySecondScreen("副屏高宽." + form.Height + "," + form.Width);
            // ShowDialog blocks until the form closes, so the success log below is written only
            // after that; Show returns at once.
            if (IsShowDialog)
            {
              form.ShowDialog();//显示form  
            }
            else
            {
              // Maximized is set before Show, so the form maximizes on the screen its location
              // points to.
              form.WindowState = FormWindowState.Maximized;//最大化设置
              form.Show();
            }

            Log.SaveLogBySecondScreen("副屏成功显示.");
          }
          else//如果只有一个显示器的话！  
          {
            // Mirrors the multi-screen path above, using sc[0].
            form.FormBorderStyle = FormBorderStyle.None; //消除表单的4条边线   
            form.Left = sc[0].Bounds.Width;//this.Left是窗体相对于屏幕的横坐标，初始时让窗体脱离屏幕，  
            form.Top = sc[0].Bounds.Height;//this.Top是窗体相对于屏幕的纵坐标   
            form.StartPosition = FormStartPosition.Manual; //设置窗体的起始位置为Win7系统显示上的位置
            form.Location = sc[0].Bounds.Location;
            Point pt = new Point(sc[0].Bounds.Location.X, sc[0].Bounds.Location.Y);
            form.Size = new System.Drawing.Size(sc[0].Bounds.Width, sc[0].Bounds.Height);//确定form大小为副屏的大小  
            Log.SaveLogBySecondScreen("单屏高宽." + form.Height + "," + form.Width);
            if (IsShowDialog)
            {
              form.ShowDialog();//显示form  
            }
            else
            {
              form.WindowState = FormWindowState.Maximized;//最大化设置
              form.Show();
            }
            Log.SaveLogBySecondScreen("单屏成功显示.");
          }
        }
      }
    }
  }


}
