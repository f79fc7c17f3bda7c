/*
 * Manages one INI file, POSTwo.INI, and turns its POSTwo section into a SysINITwo. Its layout
 * matches the POSCode file class: the constructor resolves the folder from the static IniPath, or
 * from a Config folder beside the executable when IniPath is empty. It then creates the folder and
 * an empty file when they are missing and stores the absolute path in inipath. GetInstance creates
 * the one shared instance lazily, so IniPath must be assigned before that first call. Reads and
 * writes use the kernel32 profile functions on Windows. On other platforms they use INIFile's
 * file-based helpers, with the same section and key names.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;

namespace DrasaRia.Common
{
    public  class INIFileTwo
    {
        private static INIFileTwo _iniFileTwo;
        public string inipath;

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string PublichPath { get; set; }

        /// <summary>
        /// Used only while the instance is being built. Values set after GetInstance has run are
        /// ignored.
        /// </summary>
        public static string IniPath { get; set; }

        private INIFileTwo()
        {

            #region 初始化文件

            if (!string.IsNullOrEmpty(IniPath))
            {
                PublichPath = IniPath;
            }
            else
            {
                // Used when IniPath is null or empty.
                PublichPath = Application.StartupPath + "/Config";
            }

            string path = PublichPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fullName = Path.Combine(path, "POSTwo.INI");
            FileInfo f = new FileInfo(fullName);
            // A missing file is created as an empty file. If writing or closing it throws, an
            // ApplicationException is thrown instead.
            if (!f.Exists)
            {
                StreamWriter sw = new StreamWriter(fullName, false, Encoding.Default);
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
            fullName = f.FullName;


            #endregion

            inipath = fullName;
        }

        public static INIFileTwo GetInstance()
        {
            if (_iniFileTwo == null)
            {

                // Every later caller gets this same object and therefore the same inipath.
                _iniFileTwo = new INIFileTwo();
            }
            return _iniFileTwo;
        }



        /// <summary>
        /// The key written is the enum member's name, such as "LSUIFontSet" for
        /// INITwoType.LSUIFontSet.
        /// </summary>
        public void IniWriteValue(string Section, INITwoType iNITwoType, string Value)
        {
            if (!INIFile.IsWindows)
            {
                INIFile.WriteFileValue(inipath, Section, iNITwoType.ToString(), Value);
                return;
            }
            WritePrivateProfileString(Section, iNITwoType.ToString(), Value, this.inipath);
        }



        public string IniReadValue(string Section, string Key)
        {
            if (!INIFile.IsWindows)
            {
                return INIFile.ReadFileValue(inipath, Section, Key);
            }
            StringBuilder temp = new StringBuilder(10000);
            // The empty default makes a missing key come back as "". Values longer than the
            // 10000-character buffer are truncated.
            GetPrivateProfileString(Section, Key, "", temp, 10000, inipath);
            return temp.ToString();
        }
        public SysINITwo GetSysINITwoData()
        {
            SysINITwo sysINI = new SysINITwo();
            // Every setting is read from the POSTwo section, keyed by its enum name. An empty
            // result means the key is either absent or blank.
            string lsuifontset = IniReadValue("POSTwo", INITwoType.LSUIFontSet.ToString());

            string itemlabelcustomname = IniReadValue("POSTwo", INITwoType.ItemLabelCustomName.ToString());
            string itemlabelcustom1name = IniReadValue("POSTwo", INITwoType.ItemLabelCustom1Name.ToString());
            string itemlabelcustom2name = IniReadValue("POSTwo", INITwoType.ItemLabelCustom2Name.ToString());
            string itemlabelcustom3name = IniReadValue("POSTwo", INITwoType.ItemLabelCustom3Name.ToString());
            string itemlabelcustom4name = IniReadValue("POSTwo", INITwoType.ItemLabelCustom4Name.ToString());
            string detailprintloction = IniReadValue("POSTwo", INITwoType.DetailPrintLoction.ToString());
            string opensvcodevoice = IniReadValue("POSTwo", INITwoType.OpenSVCodeVoice.ToString());
            string opensvcodeform = IniReadValue("POSTwo", INITwoType.OpenSVCodeForm.ToString());
            string opensvcodeprint = IniReadValue("POSTwo", INITwoType.OpenSVCodePrint.ToString());
            string openscansuccessvoice = IniReadValue("POSTwo", INITwoType.OpenScanSuccessVoice.ToString());
            string openitemnoexist = IniReadValue("POSTwo", INITwoType.OpenItemNoExist.ToString());
            string openhandleorderprint = IniReadValue("POSTwo", INITwoType.OpenHandleOrderPrint.ToString());
            string openpycodepriority = IniReadValue("POSTwo", INITwoType.OpenPYCodePriority.ToString());

            // Empty values fall back to defaults. The font gets a fixed font name, although
            // SysINITwo's own field starts as an empty string.
            sysINI.LSUIFontSet = string.IsNullOrEmpty(lsuifontset) ? "Microsoft JhengHei" : lsuifontset;

            // The label fallbacks 自定义 and 自定义1 through 自定义4 match SysINITwo's field initializers.
            // Saved label text therefore replaces them only when it is non-empty.
            sysINI.ItemLabelCustomName = string.IsNullOrEmpty(itemlabelcustomname) ? "自定义" : itemlabelcustomname;
            sysINI.ItemLabelCustom1Name = string.IsNullOrEmpty(itemlabelcustom1name) ? "自定义1" : itemlabelcustom1name;
            sysINI.ItemLabelCustom2Name = string.IsNullOrEmpty(itemlabelcustom2name) ? "自定义2" : itemlabelcustom2name;
            sysINI.ItemLabelCustom3Name = string.IsNullOrEmpty(itemlabelcustom3name) ? "自定义3" : itemlabelcustom3name;
            sysINI.ItemLabelCustom4Name = string.IsNullOrEmpty(itemlabelcustom4name) ? "自定义4" : itemlabelcustom4name;
            // Each remaining setting falls back to "0" and is passed on as the raw string, without
            // parsing.
            sysINI.DetailPrintLoction = string.IsNullOrEmpty(detailprintloction) ? "0" : detailprintloction;
            sysINI.OpenSVCodeVoice = string.IsNullOrEmpty(opensvcodevoice) ? "0" : opensvcodevoice;
            sysINI.OpenSVCodeForm = string.IsNullOrEmpty(opensvcodeform) ? "0" : opensvcodeform;
            sysINI.OpenSVCodePrint = string.IsNullOrEmpty(opensvcodeprint) ? "0" : opensvcodeprint;
            sysINI.OpenScanSuccessVoice = string.IsNullOrEmpty(openscansuccessvoice) ? "0" : openscansuccessvoice;
            sysINI.OpenItemNoExist = string.IsNullOrEmpty(openitemnoexist) ? "0" : openitemnoexist;
            sysINI.OpenHandleOrderPrint = string.IsNullOrEmpty(openhandleorderprint) ? "0" : openhandleorderprint;
            sysINI.OpenPYCodePriority = string.IsNullOrEmpty(openpycodepriority) ? "0" : openpycodepriority;

            return sysINI;
        }
    }
}
