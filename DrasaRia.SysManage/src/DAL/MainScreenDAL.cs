/*
 * Turns the raw INI text from MainScreenConfig into a MainScreenMaster entity and writes such an
 * entity back, through one shared instance from GetInstance. Creating that instance makes sure the
 * Config folder and an empty MainScreen.ini exist before any read or write. Reading copies path
 * and name strings only when they are non-empty, and converts flag text to booleans. Saving turns
 * booleans into text with ToString and writes each key in turn.
 */
using DrasaRia.SysManage.Entity;
using System;
using System.IO;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    public class MainScreenDAL
    {
        /// <summary>
        /// Set by the first GetInstance call and reused afterwards, so the constructor's folder and
        /// file checks run only once.
        /// </summary>
        private static MainScreenDAL _Instance;

        /// <summary>
        ///  获取 主屏显示参数实体-本地-MainScreen.ini
        /// </summary>
        /// <returns></returns>
        public MainScreenMaster GetMainScreenModel()
        {
            MainScreenMaster mMod = new MainScreenMaster();

            // Each MainScreenConfig property access rereads the file, so a non-empty value is read
            // twice here. An empty or missing value leaves whatever the new MainScreenMaster
            // already holds for that field.
            if (!string.IsNullOrEmpty(MainScreenConfig.DynamicImageFilesPath))
            {
                mMod.DynamicImageFilesPath = MainScreenConfig.DynamicImageFilesPath;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.DynamicImageFilesPath1))
            {
                mMod.DynamicImageFilesPath1 = MainScreenConfig.DynamicImageFilesPath1;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.StaticImageFilesPath))
            {
                mMod.StaticImageFilesPath = MainScreenConfig.StaticImageFilesPath;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.RadioFilesPath))
            {
                mMod.RadioFilesPath = MainScreenConfig.RadioFilesPath;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.SalePrinterName))
            {
                mMod.SalePrinterName = MainScreenConfig.SalePrinterName;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.ColorName))
            {
                mMod.Color = MainScreenConfig.ColorName;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.CardPayType))
            {
                mMod.CardPayType = MainScreenConfig.CardPayType;
            }
          


            // Case-insensitive match against "true": "True" as written by SaveMainScreen and
            // "TRUE" both give true, while empty, missing or any other text gives false.
            if (String.Compare(MainScreenConfig.Voice, "true", true) == 0)
            {
                mMod.Voice = true;
            }
            else
            {
                mMod.Voice = false;
            }
            if (String.Compare(MainScreenConfig.Video, "true", true) == 0)
            {
                mMod.Video = true;
            }
            else
            {
                mMod.Video = false;
            }

            if (String.Compare(MainScreenConfig.IsFace, "true", true) == 0)
            {
                mMod.isFace = true;
            }
            else
            {
                mMod.isFace = false;
            }
            if (String.Compare(MainScreenConfig.IsCardPay, "true", true) == 0)
            {
                mMod.isCardPay = true;
            }
            else
            {
                mMod.isCardPay = false;
            }
            //是否隐藏广告
            if (String.Compare(MainScreenConfig.HideAdve, "true", true) == 0)
            {
                mMod.HideAdve = true;
            }
            else
            {
                mMod.HideAdve = false;
            }
            if (String.Compare(MainScreenConfig.Abnormal, "true", true) == 0)
            {
                mMod.Abnormal = true;
            }
            else
            {
                // Unlike the other flags, Abnormal is false only when the stored text is "false"
                // in any case; an empty or missing key gives true. Example: "" fails both compares
                // and ends as true, while "False" ends as false.
                mMod.Abnormal = String.Compare(MainScreenConfig.Abnormal, "false", true) == 0 ? false : true;
            }
            if (String.Compare(MainScreenConfig.IsOpenDJQPay, "true", true) == 0)
            {
                mMod.IsOpenDJQPay = true;
            }
            else
            {
                mMod.IsOpenDJQPay = false;
            }
            if (String.Compare(MainScreenConfig.CloseCodePay, "true", true) == 0)
            {
                mMod.CloseCodePay = true;
            }
            else
            {
                mMod.CloseCodePay = false;
            }


            if (!string.IsNullOrEmpty(MainScreenConfig.WXFacePath))
            {
                mMod.WXFacePath = MainScreenConfig.WXFacePath;
            }
            if (!string.IsNullOrEmpty(MainScreenConfig.PayWay))
            {
                mMod.PayWay = MainScreenConfig.PayWay;
            }



            return mMod;

        }
        /// <summary>
        /// 保存主屏设置参数
        /// </summary>
        /// <param name="ssm"></param>
        /// <returns></returns>
        public bool SaveMainScreen(MainScreenMaster ssm)
        {
            // Keys are written one after another, so an exception partway through leaves the
            // earlier keys already changed in the file while the method returns false.
            try
            {
                MainScreenConfig.DynamicImageFilesPath = ssm.DynamicImageFilesPath;
                MainScreenConfig.StaticImageFilesPath = ssm.StaticImageFilesPath;
                MainScreenConfig.RadioFilesPath = ssm.RadioFilesPath;
                MainScreenConfig.SalePrinterName = ssm.SalePrinterName;
                MainScreenConfig.ColorName = ssm.Color;

                MainScreenConfig.Voice = ssm.Voice.ToString();
                MainScreenConfig.Video = ssm.Video.ToString();


                
                // A null WXFacePath is written as an empty string; the other string fields are
                // passed to the setters as they are.
                MainScreenConfig.WXFacePath = ssm.WXFacePath == null ? string.Empty : ssm.WXFacePath.ToString();

                // ToString on a null PayWay throws, which lands in the catch below and makes the
                // save return false.
                MainScreenConfig.PayWay = ssm.PayWay.ToString();

                MainScreenConfig.DynamicImageFilesPath1 = ssm.DynamicImageFilesPath1;

                MainScreenConfig.IsFace = ssm.isFace.ToString();

                MainScreenConfig.IsCardPay = ssm.isCardPay.ToString();

                MainScreenConfig.CardPayType = ssm.CardPayType;

                MainScreenConfig.HideAdve = ssm.HideAdve.ToString();

                MainScreenConfig.Abnormal = ssm.Abnormal.ToString();

                MainScreenConfig.IsOpenDJQPay = ssm.IsOpenDJQPay.ToString();

                MainScreenConfig.CloseCodePay = ssm.CloseCodePay.ToString();


            }
            catch (Exception ex)
            {
                // The error is logged with its message and reported only through the false return;
                // it is not rethrown.
                DrasaRia.TLog.Log.SaveLogByError("保存主屏参数设置失败: " + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private MainScreenDAL()
        {
            // Creates the Config folder when absent so the file below can be created inside it.
            string strPath = MainScreenConfig.GetInisPath();
            if (!System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            string strFilePath = MainScreenConfig.GetFullPath();
            FileInfo fileInfo = new FileInfo(strFilePath);
            if (!fileInfo.Exists)
            {
                // Creates an empty file in the system default encoding when none exists, so reads
                // find a file even before any setting has been saved.
                StreamWriter sw = new StreamWriter(strFilePath, false, Encoding.Default);
                try
                {
                    sw.Write("");
                    sw.Close();
                }
                catch
                {
                    // Only a failure while writing or closing becomes this ApplicationException;
                    // an error from opening the StreamWriter is raised before the try.
                    throw new ApplicationException("Ini文件不存在");
                }
            }
        }

        /// <summary>
        /// The first call runs the private constructor and every later call returns that same
        /// object.
        /// </summary>
        public static MainScreenDAL GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new MainScreenDAL();
            }

            return _Instance;
        }
    }
}
