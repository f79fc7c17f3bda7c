/*
 * Refreshes the ad image cache for the secondary screen, kept under the application's base
 * directory. LoadSecondaryShowImg creates or empties the Img\ScreenADImg folder and reports
 * whether the source is the Img\ScreenAD folder. It then calls CopyDirectory to fill the cache
 * from the source and returns the cache path. CopyDirectory copies only top-level files; names
 * containing one of three markers are kept, and the rest are renamed.
 */
using DrasaRia.SysManage.Entity;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 辅屏用户控件 加载功能封装
    /// </summary>
    public class SecondaryScreenHelpMaster
    {
        /// <summary>
        /// 加载辅屏的 广告 图片
        /// </summary>
        /// <param name="ImgFilesPath">主机的图片路径</param>
        /// <param name="IsDefaultPath">是否是默认路径</param>
        /// <returns></returns>
        public static string LoadSecondaryShowImg(string ImgFilesPath, out bool IsDefaultPath)
        {
            //目标路径 辅屏图片的缓存路径  AppDomain类的CurrentDomain属性 返回当前正在Run域
            string destPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\Img\ScreenADImg";
            //默认路径
            string DefalutPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + @"\Img\ScreenAD";
            //删除辅屏的缓存
            if (!Directory.Exists(destPath))
            {
                Directory.CreateDirectory(destPath);
            }
            else
            {
                // Deleting recursively and then recreating the folder empties the cache, so images
                // from an earlier source are not mixed with the new ones.
                Directory.Delete(destPath, true);  //清空里面的文件
                Directory.CreateDirectory(destPath);
            }
            // This is plain string equality: a trailing backslash or different letter case in
            // ImgFilesPath gives false even for the same folder.
            if (ImgFilesPath == DefalutPath)
            {
                IsDefaultPath = true;
            }
            else
            {
                IsDefaultPath = false;
            }
            CopyDirectory(ImgFilesPath, destPath);
            return destPath;
        }

        /// <summary>
        /// 拷贝目录下的文件（不含子目录）
        /// </summary>
        /// <param name="srcPath"></param>
        /// <param name="destPath"></param>
        public static void CopyDirectory(string srcPath, string destPath)
        {
            // An exception at any step ends the loop; files copied before it stay in the cache,
            // and the caller still gets the cache path.
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //获取目录下（不包含子目录）的文件和子目录
                int length = fileinfo.Count();
                for (int i = 0; i < length; i++)
                {
                    if (!(fileinfo[i] is DirectoryInfo))     //跳过文件夹
                    {
                        FileInfo file = fileinfo[i] as FileInfo;
                        if (file != null)
                        {
                            file.IsReadOnly = false;
                            string SourceName = fileinfo[i].FullName;
                            // Contains is case-sensitive and tests the full path, so a marker in a
                            // parent folder's name also keeps the original file name.
                            if ((SourceName.Contains("Horizontal")) || (SourceName.Contains("secondad")) || (SourceName.Contains("verticalscreen")))
                            {
                                File.Copy(SourceName, destPath + "\\" + file.Name, true);  //覆盖复制此文件
                            }
                            else
                            {
                                string ImgType = SourceName.Substring(SourceName.LastIndexOf('.'));
                                // Other files get a Horizontal name built from their index in the
                                // listing, which also counts subfolders; e.g. entry i=2 named
                                // ad.jpg becomes Horizontal2.jpg.
                                File.Copy(SourceName, destPath + @"\Horizontal" + i + ImgType, true);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
        }
    }
}
