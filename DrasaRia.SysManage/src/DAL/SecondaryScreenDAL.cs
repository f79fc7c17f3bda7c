/*
 * Maps between the INI-backed SecondaryScreenConfig properties and a SecondaryScreenMaster entity.
 * Callers take the one instance from GetInstance, whose first call makes sure the Config folder
 * and an empty INI file exist. GetSecondaryScreenModel loads settings, keeping the entity's own
 * defaults where a stored value is empty. SaveSecondaryScreen writes every field back. Both load
 * and save create the media folder named by FilesPath when it is missing.
 */
using DrasaRia.SysManage.Entity;
using System;
using System.IO;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    public class SecondaryScreenDAL
    {
        private static  SecondaryScreenDAL _Instance = null;

        /// <summary>
        /// Each property is read once for the emptiness check and again for the assignment, so
        /// every field costs two file reads.
        /// </summary>
        public SecondaryScreenMaster GetSecondaryScreenModel()
        {
            SecondaryScreenMaster ssm = new SecondaryScreenMaster();
            if (!string.IsNullOrEmpty(SecondaryScreenConfig.OpenTwoScreen))
            {
                ssm.OpenTwoScreen = SecondaryScreenConfig.OpenTwoScreen;
            }
            if (!string.IsNullOrEmpty(SecondaryScreenConfig.PlayAdvert))
            {
                ssm.PlayAdvert = SecondaryScreenConfig.PlayAdvert;
            }
            if (!string.IsNullOrEmpty(SecondaryScreenConfig.PlayWaitTime))
            {
                ssm.PlayWaitTime = SecondaryScreenConfig.PlayWaitTime;
            }
            // FilesPath depends on the mode. When a mode is stored, the stored FilesPath is used
            // even if it is empty. Otherwise the mode becomes "Pic" and the path becomes the base
            // directory plus Img and ScreenAD, e.g. C:\App\Img\ScreenAD.
            if (!string.IsNullOrEmpty(SecondaryScreenConfig.PlayPicOrRadio))
            {
                ssm.PlayPicOrRadio = SecondaryScreenConfig.PlayPicOrRadio;
                ssm.FilesPath = SecondaryScreenConfig.FilesPath;
            }
            else
            {
                ssm.PlayPicOrRadio = "Pic";
                ssm.FilesPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(new char[1]
                {
                    Path.DirectorySeparatorChar
                }) + Path.DirectorySeparatorChar + "Img" + Path.DirectorySeparatorChar + "ScreenAD";
            }
            // Loading therefore has a side effect: CreateDirectory also creates any missing parent
            // folders, and its exceptions propagate because this method has no try.
            if (!string.IsNullOrEmpty(ssm.FilesPath) && !Directory.Exists(ssm.FilesPath))
            {
                Directory.CreateDirectory(ssm.FilesPath);
            }
            if (!string.IsNullOrEmpty(SecondaryScreenConfig.WeiCome))
            {
                ssm.WeiComeTitle = SecondaryScreenConfig.WeiCome;
            }
            return ssm;
        }

        /// <summary>
        /// All six keys are written in order, including empty values; on Windows a null value
        /// removes its key. If any step throws, the error is logged and false is returned, but keys
        /// written before the failure stay changed.
        /// </summary>
        public bool SaveSecondaryScreen(SecondaryScreenMaster ssm)
        {
            try
            {
                SecondaryScreenConfig.OpenTwoScreen = ssm.OpenTwoScreen;
                SecondaryScreenConfig.PlayAdvert = ssm.PlayAdvert;
                SecondaryScreenConfig.PlayWaitTime = ssm.PlayWaitTime;
                SecondaryScreenConfig.PlayPicOrRadio = ssm.PlayPicOrRadio;
                SecondaryScreenConfig.WeiCome = ssm.WeiComeTitle;
                SecondaryScreenConfig.FilesPath = ssm.FilesPath;
                if (!string.IsNullOrEmpty(ssm.FilesPath) && !Directory.Exists(ssm.FilesPath))
                {
                    Directory.CreateDirectory(ssm.FilesPath);
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("保存副屏设置失败: " + ex.Message);
                return false;
            }
            return true;
        }

        private SecondaryScreenDAL()
        {
            try
            {
                string strInisDirPath = SecondaryScreenConfig.GetInisPath();
                if (!Directory.Exists(strInisDirPath))
                {
                    Directory.CreateDirectory(strInisDirPath);
                }
                string strInisFilePath = SecondaryScreenConfig.GetFullPath();
                // An empty file is written with Encoding.Default so that the profile functions
                // find an existing file to read and update.
                if (!new FileInfo(strInisFilePath).Exists)
                {
                    StreamWriter sw = new StreamWriter(strInisFilePath, false, Encoding.Default);
                    try
                    {
                        sw.Write("");
                        sw.Close();
                    }
                    catch
                    {
                        throw new ApplicationException("Ini文件不存在");
                    }
                }
            }
            catch
            {
                throw new ApplicationException("文件目录不存在");
            }
        }

        /// <summary>
        /// If the constructor throws, _Instance stays null and the next call tries again.
        /// </summary>
        public static SecondaryScreenDAL GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new SecondaryScreenDAL();
            }
            return _Instance;
        }
    }
}
