/*
 * Provides shared helpers for the recognition service: checking whether a process is running,
 * starting the local service and handing its address to AiCommon.AiLoad, cutting regions out of
 * bitmaps, merging two recognition result lists, and saving a key to a file. Instance members are
 * reached through the lazily created singleton returned by GetInstance. The two bitmap methods are
 * static and need no instance. Several methods catch exceptions and return without reporting them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TLog;
using PointF = System.Drawing.PointF;
using Polygon = System.Drawing.Drawing2D.GraphicsPath;
using Bitmap = System.Drawing.Bitmap;
using RectangleF = System.Drawing.RectangleF;
using static DrasaRia.Common.CommonClone;

namespace DrasaRia.AiManage.CommonFile
{
    /// <summary>
    /// Singleton: the private constructor forces callers through GetInstance, which creates the
    /// single instance on its first call and returns that same object afterwards.
    /// </summary>
    public class AiUtils
    {
        private static  AiUtils instance;
        private AiUtils()
        {
        }
        public static AiUtils  GetInstance()
        {
            if(instance==null)
            {
                instance = new AiUtils();
            }
            return instance;
        }
        /// <summary>
        /// 视频测试用新本地地址
        /// </summary>
        public string NewLoadUrl { get; set; }
        /// <summary>
        /// 是否是新的再识别接口地址
        /// </summary>
        public bool IsNewRegzUrl { get; set; } = false;
        /// <summary>
        /// 线程再识别计数
        /// </summary>
        public int AiRegzCount { get; set; } = 0;
        /// <summary>
        /// 再识别成功后只显示一次
        /// </summary>
        public bool AiOneRegzShow { get; set; } = false;

        /// <summary>
        /// 只再识别一次
        /// </summary>
        public bool IsRegzOne { get; set; } = false;
        /// <summary>
        /// 只再识别一次控件绑定
        /// </summary>
        public bool IsRegzOneBind { get; set; } = false;

        /// <summary>
        /// 获取服务是否启动
        /// </summary>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public bool GetServerIsRun(string serverName)
        {
            // The check is a case-sensitive substring match on process names, so "abc" also
            // matches a process called "abcd". It stops at the first hit and returns false when
            // nothing matches.
            bool isRunning = false;
            System.Diagnostics.Process[] pro = System.Diagnostics.Process.GetProcesses();//获取已开启的所有进程
            for (int i = 0; i < pro.Length; i++)
            {
                // Reading ProcessName can throw for a process that exits during the loop; the
                // empty catch skips that process and goes on to the next.
                try
                {
                    if (pro[i].ProcessName.ToString().Contains(serverName))//遍历进程名称是否包含服务名
                    {
                        isRunning = true;
                        break;
                    }
                }
                catch { }
            }
            return isRunning;
        }
        /// <summary>
        /// 开启cmd窗口
        /// </summary>
        public  void OpenCmd(bool IsOpen = false)
        {
            try
            {
                // Both branches pick the local address by searching this version string, and both
                // block for ten seconds after calling AiLoad.
                string strVar = DrasaRia.Common.Utils.GetAiVar();
                if (IsOpen)
                {
                    string url = string.Empty;
                    // When a service start is not requested, the version string only selects which
                    // local address is handed to AiLoad.
                    if (strVar.Contains("3.0"))
                    {
                        url = "http://127.0.0.1:5000";
                    }
                    else
                    {
                        url = "http://127.0.0.1:11200/";
                        if (strVar.Contains("3.5.2.1"))
                            url += "load";
                    }
                    // Thread.Sleep blocks the calling thread; on the UI thread the window freezes
                    // for those ten seconds.
                    AiCommon.GetInstance().AiLoad(url);
                    System.Threading.Thread.Sleep(10000);
                }
                else
                {
                    string strFilePath = @"D:\DorteBex\Apache24\bin\httpd.exe";
                    // If the executable is not at this path, the method returns without starting
                    // anything and without calling AiLoad.
                    if (!File.Exists(Path.GetFullPath(strFilePath)))
                    {
                        return;
                    }
                    // The hidden cmd process with redirected input lets commands be typed into it:
                    // first the service start through sc, then exit so the shell closes.
                    Process cmd = new Process
                    {
                        StartInfo = { FileName = "cmd.exe", UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true }
                    };
                    cmd.Start();
                    cmd.StandardInput.WriteLine("sc start Apache2.4");
                    cmd.StandardInput.WriteLine("exit");
                    string url = string.Empty;
                    // This branch tests for "3.5" first, while the IsOpen branch tests for "3.0",
                    // so a version string containing neither gets a different address in each
                    // branch.
                    if (strVar.Contains("3.5"))
                    {
                        url = "http://127.0.0.1:11200/";
                        if (strVar.Contains("3.5.2.1"))
                            url += "load";
                    }
                    else
                    {
                        url = "http://127.0.0.1:5000";
                    }
                    //开启服务成功，就填写本地地址值，读取文件数据使用
                    AiCommon.GetInstance().AiLoad(url);
                    System.Threading.Thread.Sleep(10000);
                }
            }
            catch { }
        }
        /// <summary>
        /// 根据坐标点选区域图片
        /// </summary>
        /// <param name="tmpMap">图像对象</param>
        /// <param name="oneX">点一X</param>
        /// <param name="oneY">点一Y</param>
        /// <param name="twoX">点二X</param>
        /// <param name="twoY">点二Y</param>
        /// <param name="threeX">点三X</param>
        /// <param name="threeY">点三Y</param>
        /// <param name="fourX">点四X</param>
        /// <param name="fourY">点四Y</param>
        /// <returns></returns>
        public static Bitmap GetCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX,
            int threeY, int fourX, int fourY)
        {
            // The result is always 640x480. The source is drawn at 0,0, so the polygon is in
            // source pixel coordinates and anything beyond 640x480 is lost.
            Bitmap bmp = new Bitmap(640, 480);
            //创建GraphicsPath
            Polygon path = new Polygon();
            PointF[] srcPoints = { new PointF(oneX, oneY), new PointF(twoX, twoY), new PointF(threeX, threeY), new PointF(fourX, fourY) };//Points 属性就是 GraphicsPath 的点集合
            path.AddPolygon(srcPoints);//为path添加4点         
            Bitmap map = tmpMap;
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                // The clip limits drawing to the quadrilateral. Pixels outside it keep the new
                // bitmap's initial empty value.
                g.Clip = new System.Drawing.Region(path);
                g.DrawImage(map, 0, 0);
            }
            return bmp;
        }
        /// <summary>
        /// 根据坐标点截取矩形区域图片
        /// </summary>
        /// <param name="tmpMap"></param>
        /// <param name="oneX"></param>
        /// <param name="oneY"></param>
        /// <param name="twoX"></param>
        /// <param name="twoY"></param>
        /// <param name="threeX"></param>
        /// <param name="threeY"></param>
        /// <param name="fourX"></param>
        /// <param name="fourY"></param>
        /// <returns></returns>
        public static Bitmap GetOldCoordinateBitmap(Bitmap tmpMap, int oneX, int oneY, int twoX, int twoY, int threeX,
    int threeY, int fourX, int fourY)
        {
            Bitmap bmp = new Bitmap(640, 480);
            // Only three coordinates are used: the rectangle starts at point one, its width comes
            // from point two's X and its height from point four's Y. For example, points (10,20),
            // (110,20) and (10,80) give a 100x60 crop.
            int currWidth = twoX - oneX;
            int currHeight = fourY - oneY;
            RectangleF cloneRect = new RectangleF();
            cloneRect.X = oneX;
            cloneRect.Y = oneY;
            cloneRect.Width = currWidth;
            cloneRect.Height = currHeight;
            // Clone throws when the rectangle has a zero or negative size or lies outside tmpMap.
            // Nothing here catches that, so it reaches the caller.
            bmp = tmpMap.Clone(cloneRect, tmpMap.PixelFormat);
            return bmp;
        }
        /// <summary>
        /// 合并再识别结果与识别结果
        /// </summary>
        /// <param name="lstItem"></param>
        /// <param name="lstYWeightFirstRegzItem"></param>
        /// <returns></returns>
        public List<string> GetListItem(List<string> lstItem, List<string> lstYWeightFirstRegzItem)
        {
            List<string> lstResult = new List<string>();
            List<string> lstTmp;
            int currCount;
            try
            {
                // A copy of the first-pass items is kept because lstItem is pointed at the
                // re-recognition list below.
                lstTmp = ObjClone<List<string>>.DeepClone(lstItem);
                //先判断再识别的数据存在则要放到前边
                if (lstYWeightFirstRegzItem.Count + lstItem.Count > 5)
                {
                    if (lstYWeightFirstRegzItem.Count > 2)
                    {
                        // Each pass removes index 2 and resets i, so removal repeats until only
                        // two items remain. For example, [x,y,z,w] becomes [x,y].
                        for (int i = 0; i < lstYWeightFirstRegzItem.Count - 2; i++)
                        {
                            lstYWeightFirstRegzItem.RemoveAt(2);
                            i--;
                        }
                    }
                    //替代再识别数据信息
                    lstItem = lstYWeightFirstRegzItem;
                    currCount = lstYWeightFirstRegzItem.Count;
                    // Only the first (original count minus 2) original items are considered, and
                    // those already present are skipped. For example, with a,b,c,d,e and x,y: a, b
                    // and c are checked, giving x,y,a,b,c.
                    for (int i = 0; i < lstTmp.Count - currCount; i++)
                    {
                        string code = lstTmp[i];
                        List<string> lstAiResult = lstItem.Where(p => p == code).ToList();
                        if (lstAiResult.Count <= 0)
                        {
                            lstItem.Add(lstTmp[i]);
                        }
                    }
                    lstResult = lstItem;
                }
                else
                {
                    lstItem = lstYWeightFirstRegzItem;
                    // With five items or fewer, every original item not already in the
                    // re-recognition list is appended after it.
                    foreach (string tmpItem in lstTmp)
                    {
                        string code = tmpItem;
                        List<string> lstAiResult = lstItem.Where(p => p == code).ToList();
                        if (lstAiResult.Count <= 0)
                        {
                            lstItem.Add(tmpItem);
                        }
                    }
                    lstResult = lstItem;
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and an empty list is returned, even if the
                // second list was already changed.
                Log.SaveLogByError("过滤识别结果:" + ex.Message);
            }

            return lstResult;
        }
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="strCdKey"></param>
        public void WriteCdKey(string strCdKey)
        {
            try
            {
                // The key file lives in the application's startup folder.
                String path = Application.StartupPath + @"\cdkey.txt";
                //判断文件是否存在
                if (!File.Exists(path))
                {
                    //写文件
                    File.AppendAllText(path, strCdKey);
                }
                else
                {
                    // An existing file is deleted before the append, so the file ends up holding
                    // only strCdKey. Any I/O error is swallowed and nothing is written.
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                        File.AppendAllText(path, strCdKey);
                    }
                }
            }
            catch { }
        }
    }
}
