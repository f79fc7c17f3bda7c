/*
 * Exposes the main-screen settings as static string properties backed by one INI file, and holds
 * none of their values in memory. Each getter reads its key from the "MainScreen" section of that
 * file when it is called, and each setter writes the key straight back. Both directions go through
 * ConfigDAL's private-profile read and write calls. Both find the file through GetFullPath, which
 * joins the application base directory, the "Config" subfolder and "MainScreen.ini". Values stay
 * as raw text here; MainScreenDAL.GetMainScreenModel turns them into booleans or keeps its own
 * defaults, so the next read of a key sees whatever any setter last wrote.
 */
using System;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    public class MainScreenConfig
    {
        /// <summary>
        /// Capacity of every read buffer, also passed to GetPrivateProfileString as the size the
        /// read may fill; it applies to every property in this class.
        /// </summary>
        private const int MAX_LEN = 250;
        /// <summary>
        /// File name only; GetFullPath places it under the folder from GetInisPath, so relocating
        /// the file means changing this or _INiFilesPath.
        /// </summary>
        private static string _strFileName = "MainScreen.ini";

        //动态图片文件路径

        private static string _DynamicImageFilesPath = "DynamicImageFilesPath";

        /// <summary>
        /// The getter passes "" as the default, so a missing key reads back as an empty string and
        /// cannot be told apart from a key saved empty.
        /// </summary>
        public static string DynamicImageFilesPath
        {
            get 
            {
                // A fresh buffer is made for each read, so repeated reads of one property each go
                // to the file.
                StringBuilder obj = new StringBuilder(MAX_LEN);
                // Arguments are section, key, default, buffer, buffer size and file path in that
                // order; every getter below repeats this shape with only the key changed.
                ConfigDAL.GetPrivateProfileString(_MainScreen, _DynamicImageFilesPath, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                // Writes at once under the same section and key the getter reads, so setting and
                // then getting this property returns the same text.
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _DynamicImageFilesPath,
                        value,
                        GetFullPath());
            }
        }

        private static string _DynamicImageFilesPath1 = "DynamicImageFilesPath1";
        //动态图片文件路径1
        public static string DynamicImageFilesPath1
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _DynamicImageFilesPath1, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _DynamicImageFilesPath1,
                        value,
                        GetFullPath());
            }
        }

        // 静态图片

        private static string _StaticImageFilesPath = "StaticImageFilesPath";

        public static string StaticImageFilesPath
        {
            get 
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _StaticImageFilesPath, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _StaticImageFilesPath,
                        value,
                        GetFullPath());
            }
        }
        //音频
        private static string _RadioFilesPath = "RadioFilesPath";

        public static string RadioFilesPath
        {
            get 
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _RadioFilesPath, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _RadioFilesPath,
                        value,
                        GetFullPath());
            }
        }

        private static string _SalePrinterName = "SalePrinterName";
        //销售小票打印机名
        public static string SalePrinterName
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _SalePrinterName, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _SalePrinterName,
                        value,
                        GetFullPath());
            }
        }
        //主题色
        private static string _MainScreen = "MainScreen";
        /// <summary>
        /// The _MainScreen field above names the section every property in this class reads and
        /// writes; it is only used inside getters and setters, so its position below them does not
        /// affect initialization.
        /// </summary>
        private static string _Color = "Color";

        public static string ColorName
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _Color, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _Color,
                        value,
                        GetFullPath());
            }
        }

        private static string _Voice = "Voice";

        /// <summary>
        /// Voice, Video, IsFace, IsCardPay and HideAdve hold flag text; MainScreenDAL writes them
        /// with bool.ToString, so they normally contain "True" or "False".
        /// </summary>
        public static string Voice
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _Voice, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _Voice,
                        value,
                        GetFullPath());
            }
        }

        private static string _Video = "Video";

        public static string Video
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _Video, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _Video,
                        value,
                        GetFullPath());
            }
        }


        private static string _IsFace = "IsFace";
        public static string IsFace
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _IsFace, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _IsFace,
                        value,
                        GetFullPath());
            }
        }


        private static string _IsCardPay = "IsCardPay";
        public static string IsCardPay
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _IsCardPay, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _IsCardPay,
                        value,
                        GetFullPath());
            }
        }

        private static string _CardPayType = "CardPayType";
        public static string CardPayType
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _CardPayType, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _CardPayType,
                        value,
                        GetFullPath());
            }
        }

        private static string _HideAdve = "HideAdve";
        public static string HideAdve
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _HideAdve, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _HideAdve,
                        value,
                        GetFullPath());
            }
        }

        private static string _WXFacePath = "WXFacePath";

        public static string WXFacePath
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _WXFacePath, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _WXFacePath,
                        value,
                        GetFullPath());
            }
        }

        private static string _PayWay = "PayWay";

        public static string PayWay
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _PayWay, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _PayWay,
                        value,
                        GetFullPath());
            }
        }

        /// <summary>
        /// Subfolder under the application base directory that holds the INI file; GetInisPath
        /// appends it.
        /// </summary>
        private static string _INiFilesPath = "Config";

        /// <summary>
        /// "Afalse" here, and "Dfalse" and "Cfalse" below, are the key names written into the file,
        /// not default values; a missing key still reads back as an empty string.
        /// </summary>
        private static string _Abnormal = "Afalse";
        public static string Abnormal
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _Abnormal, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _Abnormal,
                        value,
                        GetFullPath());
            }
        }

        /// <summary>
        /// Only the string value matters on disk: renaming the field leaves saved data readable,
        /// but changing "Dfalse" makes values already stored under that key unreachable.
        /// </summary>
        private static string _IsOpenDJQPay = "Dfalse";
        public static string IsOpenDJQPay
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _IsOpenDJQPay, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _IsOpenDJQPay,
                        value,
                        GetFullPath());
            }
        }

        private static string _CloseCodePay = "Cfalse";
        public static string CloseCodePay
        {
            get
            {
                StringBuilder obj = new StringBuilder(MAX_LEN);
                ConfigDAL.GetPrivateProfileString(_MainScreen, _CloseCodePay, "", obj, MAX_LEN, GetFullPath());
                return obj.ToString();
            }
            set
            {
                ConfigDAL.WritePrivateProfileString(_MainScreen,
                        _CloseCodePay,
                        value,
                        GetFullPath());
            }
        }





        /// <summary>
        /// Full path passed to ConfigDAL by every getter and setter. Example: a base directory of
        /// C:\App\ gives C:\App\Config\MainScreen.ini.
        /// </summary>
        public static string GetFullPath()
        {
            return GetInisPath() + "\\" + _strFileName;
        }

        /// <summary>
        /// ini路径
        /// </summary>
        /// <returns></returns>
        public static string GetInisPath()
        {
            // TrimEnd removes trailing backslashes before one is added, so both C:\App\ and C:\App
            // give C:\App\Config with a single separator; the path follows the application's base
            // directory, not the current working directory.
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + "\\" + _INiFilesPath;
        }
    }
}
