/*
 * Keeps the terminal's settings in one INI-style file, POS.INI, in a Config folder under the
 * executable's startup path, and turns that file into a typed SysINI. GetInstance lazily builds
 * the one shared object; its constructor creates the folder and an empty file if needed and stores
 * the absolute path in inipath. IniReadValue and IniWriteValue pass a section, key and value
 * either to the Windows profile functions or to the line-based ReadFileValue and WriteFileValue,
 * which share one static lock. GetSysINIData first reads several hundred raw strings, mostly from
 * the "POS" section, and then converts each into its SysINI field with a default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DrasaRia.TData;

namespace DrasaRia.Common
{
    /// <summary>
    /// Singleton over POS.INI in Config under the startup path.
    /// </summary>
    public partial class INIFile
    {
        /// <summary>
        /// Holds the object GetInstance hands out. It stays null until the first GetInstance call,
        /// so no folder or file is touched before then. Only GetInstance calls the private
        /// constructor, so within this class every instance is this one object.
        /// </summary>
        private static INIFile _iniFile;
        /// <summary>
        /// Static, so ReadFileValue and WriteFileValue serialise access to every profile file
        /// handled through them in this process, whichever wrapper class calls them, and not only
        /// POS.INI. Only the file-based path takes this lock; the Windows branch of IniReadValue
        /// and IniWriteValue calls the profile functions without it.
        /// </summary>
        private static readonly object _fileLock = new object();
        /// <summary>
        /// Absolute path of POS.INI, set once by the constructor. Every read and write of this
        /// instance uses the path held here at the time of the call, on both the Windows and the
        /// file-based path.
        /// </summary>
        public string inipath;

        /// <summary>
        /// Key of the item sync type that the USB download screen passes on.
        /// </summary>
        public const string KEY_SYNO_TYPE = "SynoType";

        /// <summary>
        /// IniWriteValue discards the bool result, so callers get no signal when this write does
        /// not happen.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern bool WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Copies the value into retVal, or def when the key or section is missing, and returns the
        /// number of characters copied. The file argument must be a full path; a bare file name
        /// would be looked up in the Windows directory instead, which is why the constructor stores
        /// FileInfo.FullName.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        // The profile functions exist only on Windows; elsewhere (Mono) the file is read and
        // written by ReadFileValue/WriteFileValue with the same rules: names match without case,
        // a missing key or file reads "", a write creates a missing file, a null value removes the
        // key. INIFileTwo, INIFileCode and the other profile wrappers use them too.
        internal static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// Private so that instances come only from GetInstance. It runs on the first GetInstance
        /// call and can throw if the folder or the file cannot be created; in that case no instance
        /// is stored.
        /// </summary>
        private INIFile()
        {
            // The folder is built from the executable's startup path, not the current directory,
            // so starting the program from another working directory still finds the same file.
            // The forward slash is accepted as a separator on Windows too.
            string path = Application.StartupPath + "/Config";
            // The check only skips the create call when the folder already exists; a missing
            // folder is created on every first start.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // Path.Combine adds the file name to the folder path, giving Config/POS.INI under the
            // startup folder.
            string fullName = Path.Combine(path, "POS.INI");
            // FileInfo is used only for the existence test below and for its FullName; the Exists
            // value is taken once and not refreshed after the file is created.
            FileInfo f = new FileInfo(fullName);
            // On a first run the file is created empty, so every read returns "" and GetSysINIData
            // falls back to its defaults for every entry.
            if (!f.Exists)
            {
                // false means any existing content would be replaced, which cannot matter here
                // since the file was just found missing. Encoding.Default is the same encoding
                // ReadFileValue and WriteFileValue use, so text written by either side reads back
                // the same on that machine.
                StreamWriter sw = new StreamWriter(fullName, false, Encoding.Default);
                try
                {
                    // Writing an empty string only serves to create the file with no settings in
                    // it.
                    sw.Write("");
                    sw.Close();
                }
                catch
                {
                    // Any exception from writing or closing is replaced by an ApplicationException
                    // with a fixed message, so the original error text is not passed on.
                    throw new ApplicationException("Ini文件不存在");
                }
            }
            // FullName is already absolute even though f was built before the file existed, which
            // is what the Windows profile functions need.
            inipath = f.FullName;
        }

        /// <summary>
        /// Returns the shared instance, creating it on first use. Because _iniFile is assigned only
        /// after the constructor returns, a constructor that throws leaves it null and the next
        /// call tries again.
        /// </summary>
        public static INIFile GetInstance()
        {
            if (_iniFile == null)
            {
                _iniFile = new INIFile();
            }
            return _iniFile;
        }

        /// <summary>
        /// Uses the enum member's name as the key. Example: INIType.ShoppingHeight writes the key
        /// ShoppingHeight, so renaming an INIType member changes the key and leaves entries already
        /// in the file unread.
        /// </summary>
        public void IniWriteValue(string Section, INIType iNIType, string Value)
        {
            IniWriteValue(Section, iNIType.ToString(), Value);
        }

        /// <summary>
        /// Both paths store one key=value per line and the file reader splits at the first '=', so
        /// keys must not contain '=' and neither keys nor values may contain line breaks if they
        /// are to read back as the same entry.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // IsWindows is computed once when the type is loaded, so one process uses the same
            // path for every read and write.
            if (IsWindows)
            {
                // No copy of the file is kept in this object, so the next IniReadValue, on either
                // path, sees the new value without anything to refresh.
                WritePrivateProfileString(Section, Key, Value, this.inipath);
                // The return stops the Windows branch from also running the file-based writer.
                return;
            }
            // Elsewhere the whole file is loaded, changed in memory and written back under
            // _fileLock.
            WriteFileValue(inipath, Section, Key, Value);
        }

        /// <summary>
        /// A missing key and a key set to an empty value both read as "", so callers cannot tell
        /// them apart. GetSysINIData relies on this: it treats "" as "use the default" for almost
        /// every entry.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {
            if (IsWindows)
            {
                // The buffer, and the size passed with it, is 10000 characters.
                // GetPrivateProfileString cuts a longer value to fit, so long JSON entries such as
                // the wholesale layout or the label template list must stay within that size on
                // Windows.
                StringBuilder temp = new StringBuilder(10000);
                // Passing "" as the default makes a missing key read as an empty string rather
                // than null.
                GetPrivateProfileString(Section, Key, "", temp, 10000, inipath);
                return temp.ToString();
            }
            // The file-based reader strips one pair of matching surrounding quotes, as the Windows
            // reader does, so quoted values read the same on both paths.
            return ReadFileValue(inipath, Section, Key);
        }

        /// <summary>
        /// A read-modify-write of the whole file: load every line, locate the key with FindKey,
        /// replace or insert one line, write everything back. Holding _fileLock across all steps
        /// keeps two writers in this process from losing each other's change. Example: with lines
        /// "[POS]", "A=1", "", "[X]" and key C value 3 under POS, FindKey returns -1 with insertAt
        /// 2, and the file becomes "[POS]", "A=1", "C=3", "", "[X]".
        /// </summary>
        internal static void WriteFileValue(string path, string section, string key, string value)
        {
            lock (_fileLock)
            {
                // A missing file is treated as having no lines, so the first write produces a file
                // that holds just the section header and the one entry.
                List<string> lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path, Encoding.Default) : new string[0]);
                int insertAt;
                int index = FindKey(lines, section, key, out insertAt);
                // The old line is removed and its index becomes the insert position, so an updated
                // key keeps its place in the section rather than moving to the section's end.
                if (index >= 0)
                {
                    lines.RemoveAt(index);
                    insertAt = index;
                }
                // With a null value nothing is inserted after the removal, but the file is still
                // written back below.
                if (value != null)
                {
                    // insertAt below zero means FindKey found no header with this name, so the
                    // header is appended at the end of the file and the entry goes right after it.
                    // Example: a file of lines L1, L2 written with key B in missing section S
                    // becomes L1, L2, "[S]", "B=value".
                    if (insertAt < 0)
                    {
                        lines.Add("[" + section + "]");
                        insertAt = lines.Count;
                    }
                    // The line is written with no spaces around '=' and without quotes, so a value
                    // that itself starts and ends with the same quote character loses those quotes
                    // when ReadFileValue reads it back.
                    lines.Insert(insertAt, key + "=" + value);
                }
                // WriteAllLines replaces the previous content and ends every line, the last one
                // included, with a line break.
                File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
            }
        }

        /// <summary>
        /// Takes the same lock as WriteFileValue, so within this process a read never overlaps a
        /// rewrite of the file.
        /// </summary>
        internal static string ReadFileValue(string path, string section, string key)
        {
            lock (_fileLock)
            {
                if (!File.Exists(path))
                {
                    return "";
                }
                // The whole file is read and scanned again on every call; GetSysINIData makes
                // several hundred such calls per load.
                List<string> lines = new List<string>(File.ReadAllLines(path, Encoding.Default));
                int insertAt;
                // insertAt is required by FindKey's signature and is not needed for a read.
                int index = FindKey(lines, section, key, out insertAt);
                if (index < 0)
                {
                    return "";
                }
                // Everything after the first '=' is the value, so "Url=a=b" reads as "a=b". Trim
                // removes spaces on both sides, so "Key = 5 " reads as "5".
                string value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
                // A value is unquoted only when it has at least two characters and starts and ends
                // with the same quote character. Examples: "abc" in double quotes gives abc, 'x'
                // gives x, while a value opening with a double quote and closing with a single
                // quote, or a lone quote character, stays as it is.
                if (value.Length > 1 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
                {
                    value = value.Substring(1, value.Length - 2);
                }
                return value;
            }
        }

        /// <summary>
        /// Index of the key's line in the section, or -1. insertAt is the line after the
        /// section's last entry, or -1 when the section is missing.
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int insertAt)
        {
            // Starts at -1 so that a missing section can be reported; it becomes a real index only
            // once the matching header is seen.
            insertAt = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                // Trimming lets indented headers and keys match.
                string line = lines[i].Trim();
                // A line counts as a header when it starts with '[' and has a ']' after it; text
                // after the ']' is ignored, so "[POS] ; note" is still the POS header.
                if (line.StartsWith("[") && line.IndexOf(']') > 0)
                {
                    // Reaching the next header after the wanted section ends the search, so only
                    // the first section with a matching name is scanned; a key inside a repeated
                    // section of the same name further down is never found.
                    if (inSection)
                    {
                        break;
                    }
                    // The name between the brackets is trimmed and compared without case, so "[
                    // pos ]" matches "POS".
                    inSection = string.Equals(line.Substring(1, line.IndexOf(']') - 1).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    if (inSection)
                    {
                        // For a section with no entries, insertAt stays just after its header, so
                        // a new key becomes its first line.
                        insertAt = i + 1;
                    }
                    continue;
                }
                // Lines before the first header belong to no section and are skipped. Blank lines
                // do not move insertAt, so a new key lands after the section's last non-blank line
                // and before any blank lines that separate it from the next section.
                if (!inSection || line.Length == 0)
                {
                    continue;
                }
                // Every non-blank line of the section, including comment lines and lines without
                // '=', moves insertAt past itself.
                insertAt = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines that start with '='. The key is trimmed and compared without
                // case, so "  showstock = 1" matches ShowStock. With duplicate keys in one section
                // the first wins, for both reading and writing.
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            // -1 covers two cases: the section is missing (insertAt -1) or the section exists
            // without the key (insertAt just after its last non-blank line).
            return -1;
        }

        #region 读取系统配置
        /// <summary>
        /// 读取系统配置数据
        /// </summary>
        public  SysINI GetSysINIData()
        {
            // Builds one SysINI from the terminal's settings file. Almost every entry comes from
            // the "POS" section; only the column display list comes from "DeveloperSetting". All
            // raw values are read first and assigned afterwards. A missing or empty entry gets the
            // fixed default written beside its assignment. A few numeric entries go through
            // long.Parse, int.Parse or Convert.ToInt32, which throw on non-numeric text, so one
            // bad entry there aborts the whole load.
            SysINI SData = new SysINI();

            #region 读取数据
            // Each key is the INIType member's name, so this line reads the entry RememberMe under
            // [POS]. Every call reads the file again; nothing is cached between calls. RememberMe
            // gets no default of its own: ConvertData.GetBoolValue decides what an empty entry
            // becomes.
            string ZW_StrRemember_ = IniReadValue("POS", INIType.RememberMe.ToString());
            // LoginAccount is copied across unchanged, so an absent entry leaves the field as the
            // "" a missing key reads as.
            string ZW_TxtLoginAccount_ = IniReadValue("POS", INIType.LoginAccount.ToString());
            string ZW_LastBackupTime_ = IniReadValue("POS", INIType.LastBackupTime.ToString());
            // The database settings from Database to Port are all copied raw with no defaults, so
            // an empty file yields empty connection settings.
            string ZW_StrDatabase_ = IniReadValue("POS", INIType.Database.ToString());
            string ZW_TxtDataSource_ = IniReadValue("POS", INIType.DataSource.ToString());
            string ZW_TxtUserId_ = IniReadValue("POS", INIType.UserId.ToString());
            string ZW_TxtPassword_ = IniReadValue("POS", INIType.Password.ToString());
            string ZW_TxtPort_ = IniReadValue("POS", INIType.Port.ToString());
            // Posid and the printer names that follow are also copied raw, with no default.
            string ZW_TxtPOSId_ = IniReadValue("POS", INIType.Posid.ToString());
            string ZW_TxtPrint_ = IniReadValue("POS", INIType.SalePrinter.ToString());
            string ZW_TxtOrderPrint_ = IniReadValue("POS", INIType.OrderPrinter.ToString());
            string ZW_TxtOrderChuDaPrint_ = IniReadValue("POS", INIType.OrderChuDaPrinter.ToString());
            string ZW_TxtTagPrint_ = IniReadValue("POS", INIType.TagPrinter.ToString());
            string ZW_TxtLablePrint_ = IniReadValue("POS", INIType.LablePrinter.ToString());
            string ZW_TxtJZGDLabel_ = IniReadValue("POS", INIType.JZGDLabel.ToString());
            string ZW_TxtPreLabel_ = IniReadValue("POS", INIType.PreLabel.ToString());
            // IsNeedPrint and IsNeedTagPrint later become integers through
            // ConvertData.GetIntValue, while IsNeedOrderPrint stays text; the three are not
            // converted alike.
            string ZW_ChkIsNeedPrint_ = IniReadValue("POS", INIType.IsNeedPrint.ToString());
            string ZW_ChkIsNeedOrderPrint_ = IniReadValue("POS", INIType.IsNeedOrderPrint.ToString());
            // The key read here is OpenNoMessage; the value is stored as text in
            // SData.OpenNoMessage.
            string ZW_ChkShowMessages_ = IniReadValue("POS", INIType.OpenNoMessage.ToString());
            // DownloadTime here, LastBackupTime above and DownloadNewTime further down are the
            // three entries later parsed into nullable DateTime values.
            string ZW_StrDownload_ = IniReadValue("POS", INIType.DownloadTime.ToString());
            string ZW_ChkIsNeedTagPrint_ = IniReadValue("POS", INIType.IsNeedTagPrint.ToString());
            // This flag and the two after it, together with IsCloudHuose, are later converted with
            // Convert.ToBoolean, so their text must be True or False in any letter case.
            string ZW_ChkDisplayWeight_ = IniReadValue("POS", INIType.OpenDisplayWeight.ToString());
            // This local reads the key OpenDisplayNoCode and feeds SData.OpenDisplayNoCode through
            // Convert.ToBoolean. The similarly named ZW_ChkShowItemCode further down reads
            // ShowItemCode and goes through GetBoolValue instead; swapping the two would change
            // which text each accepts.
            string ZW_ChkShowItemCode_ = IniReadValue("POS", INIType.OpenDisplayNoCode.ToString());
            string ZW_ChkAutopos_ = IniReadValue("POS", INIType.OpenAutoPos.ToString());
            // MeasureFlagNo stays text and falls back to "4" when empty.
            string ZW_StrMeasureFlagNo_ = IniReadValue("POS", INIType.MeasureFlagNo.ToString());
            // The key is IsCloudHuose, spelled as the INIType member is; its value ends up in
            // SData.IsCloud.
            string ZW_ChkIsCloud_ = IniReadValue("POS", INIType.IsCloudHuose.ToString());

            string ZW_ChkIsPrintItem_ = IniReadValue("POS", INIType.IsPrintItem.ToString());
            string ZW_ChkIsPrintItemFZ_ = IniReadValue("POS", INIType.IsPrintItemFZ.ToString());
            string ZW_ChkOpenSetDeductType_ = IniReadValue("POS", INIType.OpenSetDeductType.ToString());
            // DeductType and DeductValue become string fields; OpenSetDeductType, read just above,
            // is the bool read alongside them.
            string ZW_StrDeductType_ = IniReadValue("POS", INIType.DeductType.ToString());
            string ZW_StrDeductValue_ = IniReadValue("POS", INIType.DeductValue.ToString());
            string ZW_ChkIsPrintItemHP_ = IniReadValue("POS", INIType.IsPrintItemHP.ToString());
            string ZW_StrPosType_ = IniReadValue("POS", INIType.PosType.ToString());

            string ZW_ChkOpenOtherCustPay_ = IniReadValue("POS", INIType.OpenOtherCustPay.ToString());

            // The two socket addresses are copied raw; only IsSocket is converted, to a bool.
            string ZW_StrSocketServeIP_ = IniReadValue("POS", INIType.SocketServeIP.ToString());
            string ZW_StrSocketClientIP_ = IniReadValue("POS", INIType.SocketClientIP.ToString());
            string ZW_ChkIsSocket_ = IniReadValue("POS", INIType.IsSocket.ToString());

            string ZW_ChkIsPrintRecharge_ = IniReadValue("POS", INIType.IsPrintRecharge.ToString());
            string ZW_ChkCustTimesPrint_ = IniReadValue("POS", INIType.CustTimesPrint.ToString());
            string ZW_ChkIsOverdueCustTimes_ = IniReadValue("POS", INIType.IsOverdueCustTimes.ToString());
            string ZW_ChkIsServerSalesPrint = IniReadValue("POS", INIType.IsServerSalesPrint.ToString());
            string ZW_ChkIsPrintShopCard_ = IniReadValue("POS", INIType.IsPrintShopCard.ToString());
            string ZW_ChkIsPrintCouponBuy_ = IniReadValue("POS", INIType.IsPrintCouponBuy.ToString());
            string ZW_ChkIsPrintCsutCash_ = IniReadValue("POS", INIType.IsPrintCsutCash.ToString());
            string ZW_ChkIsPrintExItem_ = IniReadValue("POS", INIType.IsPrintExItem.ToString());
            string ZW_ChkIsPrintBlanking_ = IniReadValue("POS", INIType.IsPrintBlanking.ToString());
            string ZW_ChkIsShowSearchKeyboard_ = IniReadValue("POS", INIType.IsShowSearchKeyboard.ToString());
            // The print count entries from here on stay strings and each falls back to "1" when
            // empty.
            string ZW_StrPrintRechargeNum_ = IniReadValue("POS", INIType.PrintRechargeNum.ToString());
            string ZW_StrPrintDayEndNum_ = IniReadValue("POS", INIType.PrintDayEndNum.ToString());
            string ZW_StrPrintCouponBuyNum_ = IniReadValue("POS", INIType.PrintCouponBuyNum.ToString());
            string ZW_StrPrintExItemNum_ = IniReadValue("POS", INIType.PrintExItemNum.ToString());
            string ZW_StrPrintBlankingNum_ = IniReadValue("POS", INIType.PrintBlankingNum.ToString());
            string ZW_StrPrintNumBuyTimes_ = IniReadValue("POS", INIType.PrintNumBuyTimes.ToString());
            string ZW_StrPrintNumBuySaleTimes_ = IniReadValue("POS", INIType.PrintNumBuySaleTimes.ToString());
            string ZW_ChkIsUploadSalesData_ = IniReadValue("POS", INIType.IsUploadSalesData.ToString());
            string ZW_StrDownloadNewTime_ = IniReadValue("POS", INIType.DownloadNewTime.ToString());
            // CloudTimeOut later goes through long.Parse, which accepts surrounding white space
            // and a leading sign but no thousands separator: " 5000 " gives 5000, while "3,000"
            // throws and aborts the whole load.
            string ZW_StrCloudTimeOut_ = IniReadValue("POS", INIType.CloudTimeOut.ToString());
            string ZW_StrNetWorkState_ = IniReadValue("POS", INIType.NetWorkState.ToString());
            string ZW_ChkIsPriceOrTotal_ = IniReadValue("POS", INIType.IsPriceOrTotal.ToString());
            string ZW_ChkIsAllElecIp_ = IniReadValue("POS", INIType.IsAllElecIp.ToString());
            // The raw text that is later reduced to one of "0", "1" or "2".
            string ZW_StrAccurateQuery_ = IniReadValue("POS", INIType.AccurateQuery.ToString());
            string ZW_ChkAutomaticManualSelectCust_ = IniReadValue("POS", INIType.AutomaticManualSelectCust.ToString());
            string ZW_ChkAmtRateQuery_ = IniReadValue("POS", INIType.AmtRateQuery.ToString());
            string ZW_ChkIsLinkCashBox_ = IniReadValue("POS", INIType.IsLinkCashBox.ToString());
            string ZW_StrLinkCashBoxType_ = IniReadValue("POS", INIType.LinkCashBoxType.ToString());
            // The cash box instruction stays text; an empty entry later gets the built-in byte
            // list.
            string ZW_StrLinkCashBoxInst_ = IniReadValue("POS", INIType.LinkCashBoxInst.ToString());
            string ZW_StrStrPayRemark_ = IniReadValue("POS", INIType.StrPayRemark.ToString());
            string ZW_ChkIsLinkCustScreen_ = IniReadValue("POS", INIType.IsLinkCustScreen.ToString());
            // Port name and baud rate of the customer display both stay strings.
            string ZW_StrLinkCustScreenPort_ = IniReadValue("POS", INIType.LinkCustScreenPort.ToString());
            string ZW_StrLinkCustScreenBaudRate_ = IniReadValue("POS", INIType.LinkCustScreenBaudRate.ToString());
            string ZW_ChkMergeItem_ = IniReadValue("POS", INIType.MergeItem.ToString());
            string ZW_ChkPrintMergeItem_ = IniReadValue("POS", INIType.PrintMergeItem.ToString());
            string ZW_ChkDisplayDisCount_ = IniReadValue("POS", INIType.DisplayDisCount.ToString());
            string ZW_ChkMergeItemType_ = IniReadValue("POS", INIType.MergeItemType.ToString());
            string ZW_ChkKeyBoard_ = IniReadValue("POS", INIType.KeyBoard.ToString());
            string ZW_ChkShowItemCode = IniReadValue("POS", INIType.ShowItemCode.ToString());
            string ZW_ChkShowItemSelfNum = IniReadValue("POS", INIType.ShowItemSelfNum.ToString());
            string ZW_ChkShowVipPrice = IniReadValue("POS", INIType.ShowVipPrice.ToString());
            string ZW_ChkStylusOrA4Printer = IniReadValue("POS", INIType.StylusOrA4Printer.ToString());
            string ZW_ChkSkinBD_ = IniReadValue("POS", INIType.SkinBD.ToString());
            // Colour entries are "R,G,B" strings, each with its own default.
            string ZW_StrGridColorStr_ = IniReadValue("POS", INIType.GridColorStr.ToString());
            string ZW_StrYunLabelColorStr_ = IniReadValue("POS", INIType.YunLabelColorStr.ToString());
            string ZW_StrHWSettingKeyStr_ = IniReadValue("POS", INIType.HWSettingKeyStr.ToString());
            string ZW_StrSuspendKeyStr_ = IniReadValue("POS", INIType.SuspendKeyStr.ToString());
            string ZW_StrOpenCustomTableHand_ = IniReadValue("POS", INIType.OpenCustomTableHand.ToString());
            string ZW_StrWMCustomEdit_ = IniReadValue("POS", INIType.WMCustomEdit.ToString());
            // The HW page header height and the four margins are kept as decimal strings; nothing
            // here checks that they are numbers.
            string ZW_StrHWPageHeaderHeight_ = IniReadValue("POS", INIType.HWPageHeaderHeight.ToString());
            string ZW_StrHWTopMargin_ = IniReadValue("POS", INIType.HWTopMargin.ToString());
            string ZW_StrHWBottomMargin_ = IniReadValue("POS", INIType.HWBottomMargin.ToString());
            string ZW_StrHWLeftMargin_ = IniReadValue("POS", INIType.HWLeftMargin.ToString());
            string ZW_StrHWRightMargin_ = IniReadValue("POS", INIType.HWRightMargin.ToString());
            string ZW_ChkIsPrintInComeOut_ = IniReadValue("POS", INIType.IsPrintInComeOut.ToString());
            string ZW_ChkIsPrintWMCGD_ = IniReadValue("POS", INIType.IsPrintWMCGD.ToString());
            // LogisticsType is copied raw, so an absent entry stays "".
            string ZW_CboLogisticsType_ = IniReadValue("POS", INIType.LogisticsType.ToString());
            string ZW_ChkIsPrintRechargReturn_ = IniReadValue("POS", INIType.IsPrintRechargeReturn.ToString());
            string ZW_PFPrintPaperList_ = IniReadValue("POS", INIType.PFPrintPaper.ToString());
            // Read from the key SalesStatusEnum and stored in the field spelled SalesSatusEnum.
            string ZW_SalesStatusEnum_ = IniReadValue("POS", INIType.SalesStatusEnum.ToString());

            string ZW_ManualInputCust_ = IniReadValue("POS", INIType.ManualInputCust.ToString());

            string ZW_mpayCode_ = IniReadValue("POS", INIType.MPayCode.ToString());

            string ZW_intFaceDIVSelect = IniReadValue("POS", INIType.intFaceDIVSelect.ToString());

            string ZW_IsPrintPickUpPart = IniReadValue("POS", INIType.IsPrintPickUpPart.ToString());

            string ZW_IsPickUpPartRemark = IniReadValue("POS", INIType.IsPickUpPartRemark.ToString());

            string ZW_IsPrintMaiLing = IniReadValue("POS", INIType.IsPrintMaiLing.ToString());

            string ZW_IsPrintHK = IniReadValue("POS", INIType.IsPrintHK.ToString());
            string ZW_IsPrintSalesDetail = IniReadValue("POS", INIType.IsPrintSalesDetail.ToString());
            // Unlike most entries, the wholesale layout receives its default right at read time
            // rather than in the assignment phase.
            string ZW_wholesContent = IniReadValue("POS", INIType.WholesContent.ToString());
            // The wholesale print layout is stored as one JSON string. When the entry is absent, a
            // built-in layout is used so later readers always get a non-empty JSON object.
            if (string.IsNullOrEmpty(ZW_wholesContent))
            {
                // Inside string.Format, "{{" and "}}" come out as single braces, so the stored
                // value starts with "{" and ends with "}". The call has no format arguments; it
                // only removes the doubled braces. Any edit to this text must keep the braces
                // doubled.
                ZW_wholesContent = string.Format("{{\"StoreTitle\":\"批发销售单\",\"IsUpperLow\":false,\"StoreRemark\":\"\",\"IsDisplayBarCode\":true,\"IsDisplaySpecificateion\":true,\"PrintNo\":10,\"UnitPriceAmtNo\":2,\"NumberOfNo\":2,\"IsDisplayPayMent\":true,\"IsShowSubTTL\":false,\"IsDisplayRetailPrice\":false,\"IsZheKou\":true}}");
            }
            // IsDiscountDisplay later falls back to the word "rate", not a number.
            string ZW_IsDiscountDisplay = IniReadValue("POS", INIType.IsDiscountDisplay.ToString());

            // IsReceiveData later defaults to true; CloseWebSocketUpdateData on the next read
            // defaults to false.
            string ZW_IsReceiveData = IniReadValue("POS", INIType.IsReceiveData.ToString()); // 是否接收数据

            string ZW_CloseWebSocketUpdateData = IniReadValue("POS", INIType.CloseWebSocketUpdateData.ToString()); // 是否接收网页数据

            // These driver instruction values are integers. DataParse.GetInt decides what an empty
            // or non-numeric entry becomes. They are copied to SData unchanged later, with no
            // default substituted.
            int ZW_IsTagDriveInstructions_ = DataParse.GetInt(IniReadValue("POS", INIType.IsTagDriveInstructions.ToString()));

            // The numbered variants follow the same parse as the unnumbered key and are stored
            // unchanged as well.
            int ZW_IsTagDriveInstructions2_ = DataParse.GetInt(IniReadValue("POS", INIType.IsTagDriveInstructions2.ToString()));

            int ZW_IsTagDriveInstructions3_ = DataParse.GetInt(IniReadValue("POS", INIType.IsTagDriveInstructions3.ToString()));

            int ZW_IsTagDriveInstructions4_ = DataParse.GetInt(IniReadValue("POS", INIType.IsTagDriveInstructions4.ToString()));

            // Label drive instructions come as a base entry and custom entries 1 to 4, the same
            // layout as the gap, column, brand and offset groups below.
            int ZW_IsLableDriveInstructions_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructions.ToString()));

            int ZW_IsLableDriveInstructionsCustom_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructionsCustom.ToString()));

            int ZW_IsLableDriveInstructionsCustom1_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructionsCustom1.ToString()));

            int ZW_IsLableDriveInstructionsCustom2_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructionsCustom2.ToString()));

            int ZW_IsLableDriveInstructionsCustom3_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructionsCustom3.ToString()));

            int ZW_IsLableDriveInstructionsCustom4_ = DataParse.GetInt(IniReadValue("POS", INIType.IsLableDriveInstructionsCustom4.ToString()));

            int ZW_IsPrePackageDriveInstructions_ = DataParse.GetInt(IniReadValue("POS", INIType.IsPrePackageDriveInstructions.ToString()));

            int ZW_IsAmtDriveInstructions_ = DataParse.GetInt(IniReadValue("POS", INIType.IsAmtDriveInstructions.ToString()));

            // These gap values are also parsed to int here, but zero is treated as "not set" when
            // they are assigned further down.
            int ZW_IsTagGap = DataParse.GetInt(IniReadValue("POS", INIType.IsTagGap.ToString()));
            // The numbered tag gaps get the same treatment as the first one: zero becomes 3 when
            // assigned.
            int ZW_IsTagGap2 = DataParse.GetInt(IniReadValue("POS", INIType.IsTagGap2.ToString()));
            int ZW_IsTagGap3 = DataParse.GetInt(IniReadValue("POS", INIType.IsTagGap3.ToString()));
            int ZW_IsTagGap4 = DataParse.GetInt(IniReadValue("POS", INIType.IsTagGap4.ToString()));
            int ZW_IsLableGap = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGap.ToString()));
            int ZW_IsLableGapCustom = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGapCustom.ToString()));
            int ZW_IsLableGapCustom1 = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGapCustom1.ToString()));
            int ZW_IsLableGapCustom2 = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGapCustom2.ToString()));
            int ZW_IsLableGapCustom3 = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGapCustom3.ToString()));
            int ZW_IsLableGapCustom4 = DataParse.GetInt(IniReadValue("POS", INIType.IsLableGapCustom4.ToString()));
            int ZW_IsPreGap = DataParse.GetInt(IniReadValue("POS", INIType.IsPreGap.ToString()));
            int ZW_IsAmtGap = DataParse.GetInt(IniReadValue("POS", INIType.IsAmtGap.ToString()));
            // IsBarBaseDot is read like the gaps, but zero later becomes 2 instead of 3.
            int ZW_IsBarBaseDot = DataParse.GetInt(IniReadValue("POS", INIType.IsBarBaseDot.ToString()));

            // IsTagLablePrint later defaults to true when empty.
            string ZW_IsTagLablePrint = IniReadValue("POS", INIType.IsTagLablePrint.ToString());

            string ZW_IsPrintItemMoreShow = IniReadValue("POS", INIType.IsPrintItemMoreShow.ToString());

            string ZW_IsStockSetPrintNum = IniReadValue("POS", INIType.IsStockSetPrintNum.ToString());

            string ZW_IsGQTomorrowHF = IniReadValue("POS", INIType.IsGQTomorrowHF.ToString());

            string ZW_IsCreatedTimeOrder = IniReadValue("POS", INIType.IsCreatedTimeOrder.ToString());

            // The key is LabelNoClear; the value is kept as text and falls back to "0".
            string ZW_IsClearLabelNO = IniReadValue("POS", INIType.LabelNoClear.ToString());

            // The quick menu selection is kept as one opaque string with an empty default.
            string ZW_QuickMenuSelectStr = IniReadValue("POS", INIType.QuickMenuSelectStr.ToString());

            // This entry and the four after it are compared with the literal words "No" or "Yes"
            // instead of going through GetBoolValue, so values such as "1" or "true" do not count
            // as Yes for them.
            string ZW_IsShowPurchasePrice = IniReadValue("POS", INIType.IsShowPurchasePrice.ToString());

            string ZW_IsShowRetailPrice = IniReadValue("POS", INIType.IsShowRetailPrice.ToString());

            string ZW_IsUpdatePurch = IniReadValue("POS", INIType.IsUpdatePurch.ToString());

            string ZW_IsUpdateVendor = IniReadValue("POS", INIType.IsUpdateVendor.ToString());
            string ZW_IsShowRbnreckonYes = IniReadValue("POS", INIType.IsShowRbnreckonYes.ToString());

            // Column counts, and the column clearances below, exist for the base label and custom
            // slots 1 to 4; each slot is read and defaulted on its own.
            string ZW_ColumnNumber = IniReadValue("POS", INIType.ColumnNumber.ToString());
            string ZW_ColumnNumberCustom = IniReadValue("POS", INIType.ColumnNumberCustom.ToString());
            string ZW_ColumnNumberCustom1 = IniReadValue("POS", INIType.ColumnNumberCustom1.ToString());
            string ZW_ColumnNumberCustom2 = IniReadValue("POS", INIType.ColumnNumberCustom2.ToString());
            string ZW_ColumnNumberCustom3 = IniReadValue("POS", INIType.ColumnNumberCustom3.ToString());
            string ZW_ColumnNumberCustom4 = IniReadValue("POS", INIType.ColumnNumberCustom4.ToString());

            string ZW_ColumnClearance = IniReadValue("POS", INIType.ColumnClearance.ToString());
            string ZW_ColumnClearanceCustom = IniReadValue("POS", INIType.ColumnClearanceCustom.ToString());
            string ZW_ColumnClearanceCustom1 = IniReadValue("POS", INIType.ColumnClearanceCustom1.ToString());
            string ZW_ColumnClearanceCustom2 = IniReadValue("POS", INIType.ColumnClearanceCustom2.ToString());
            string ZW_ColumnClearanceCustom3 = IniReadValue("POS", INIType.ColumnClearanceCustom3.ToString());
            string ZW_ColumnClearanceCustom4 = IniReadValue("POS", INIType.ColumnClearanceCustom4.ToString());

            // IsOrder later defaults to true; most other entries in this group default to false or
            // "0".
            string ZW_IsOrder = IniReadValue("POS", INIType.IsOrder.ToString());
            string ZW_OpenRCNoGuding = IniReadValue("POS", INIType.OpenRCNoGuding.ToString());
            string ZW_IsAiServer = IniReadValue("POS", INIType.IsAiServer.ToString());
            string ZW_IsWGZLNoShowAmt = IniReadValue("POS", INIType.IsWGZLNoShowAmt.ToString());
            string ZW_IsWGZLNoShowSalesNo = IniReadValue("POS", INIType.IsWGZLNoShowSalesNo.ToString());
            string ZW_IsWGShowZL = IniReadValue("POS", INIType.IsWGShowZL.ToString());

            string ZW_IsShowPayBackground = IniReadValue("POS", INIType.IsShowPayBackground.ToString());

            string ZW_ShowAbnormal = IniReadValue("POS", INIType.ShowAbnormal.ToString());

            string ZW_WGShowZLNoClose = IniReadValue("POS", INIType.WGShowZLNoClose.ToString());

            string ZW_KjGsl = IniReadValue("POS", INIType.KjGsl.ToString());

            // Printer brand and print offset each come as six slots: the base one and custom 1 to
            // 4.
            string ZW_PrinterBrand = IniReadValue("POS", INIType.PrinterBrand.ToString());

            string ZW_PrinterBrandCustom = IniReadValue("POS", INIType.PrinterBrandCustom.ToString());
            string ZW_PrinterBrandCustom1 = IniReadValue("POS", INIType.PrinterBrandCustom1.ToString());
            string ZW_PrinterBrandCustom2 = IniReadValue("POS", INIType.PrinterBrandCustom2.ToString());
            string ZW_PrinterBrandCustom3 = IniReadValue("POS", INIType.PrinterBrandCustom3.ToString());
            string ZW_PrinterBrandCustom4 = IniReadValue("POS", INIType.PrinterBrandCustom4.ToString());

            string ZW_PrintOffset = IniReadValue("POS", INIType.PrintOffset.ToString());
            string ZW_PrintOffsetCustom = IniReadValue("POS", INIType.PrintOffsetCustom.ToString());
            string ZW_PrintOffsetCustom1 = IniReadValue("POS", INIType.PrintOffsetCustom1.ToString());
            string ZW_PrintOffsetCustom2 = IniReadValue("POS", INIType.PrintOffsetCustom2.ToString());
            string ZW_PrintOffsetCustom3 = IniReadValue("POS", INIType.PrintOffsetCustom3.ToString());
            string ZW_PrintOffsetCustom4 = IniReadValue("POS", INIType.PrintOffsetCustom4.ToString());

            // SalesPrintPicking is read with the other sales print options but assigned much
            // further down, on its own.
            string ZW_Sales_PrintPicking = IniReadValue("POS", INIType.SalesPrintPicking.ToString());
            string ZW_IsPrintWD = IniReadValue("POS", INIType.IsPrintWD.ToString());
            string ZW_SalesPrintFour = IniReadValue("POS", INIType.SalesPrintFour.ToString());
            string ZW_Sales_PrintSalemanFirstSelfNum = IniReadValue("POS", INIType.SalesPrintFirstSelfNum.ToString());
            string ZW_Sales_PrintLingTou = IniReadValue("POS", INIType.SalesPrintLingTou.ToString());
            string ZW_Sales_PrintQtyPrice = IniReadValue("POS", INIType.SalesPrintQtyPrice.ToString());

            // IsOutQty later defaults to true when empty.
            string ZW_IsOutQty = IniReadValue("POS", INIType.IsOutQty.ToString());

            // The key is IsPrintReportLoss even though the local is spelled differently; the next
            // line likewise reads IsPrintReportA4.
            string ZW_IsPrintReprotLoss = IniReadValue("POS", INIType.IsPrintReportLoss.ToString());
            string ZW_IsPrintReprotA4 = IniReadValue("POS", INIType.IsPrintReportA4.ToString());
            string ZW_IsPrintOrderGoodsA4 = IniReadValue("POS", INIType.IsPrintOrderGoodsA4.ToString());
            string ZW_IsPrintAllocating = IniReadValue("POS", INIType.IsPrintAllocating.ToString());

            // The two pickup-number switches here become bools; the number entries that follow
            // stay strings.
            string ZW_IsMealNo = IniReadValue("POS", INIType.IsMealNo.ToString());
            string ZW_IsInputMealNo = IniReadValue("POS", INIType.IsInputMealNo.ToString());
            string ZW_IsPYType = IniReadValue("POS", INIType.IsPYType.ToString());
            string ZW_IsOpenPayPrintXP = IniReadValue("POS", INIType.IsOpenPayPrintXP.ToString());
            string ZW_DefaultMealNo = IniReadValue("POS", INIType.DefaultMealNo.ToString());
            // The pickup number defaults to "0001" as text. Keeping it a string preserves the
            // leading zeros.
            if (string.IsNullOrEmpty(ZW_DefaultMealNo))
            {
                ZW_DefaultMealNo = "0001";//默认取餐号
            }
            string ZW_MaxMealNo = IniReadValue("POS", INIType.MaxMealNo.ToString());
            // The upper bound for pickup numbers defaults to "9999", the same width as the default
            // start number.
            if (string.IsNullOrEmpty(ZW_MaxMealNo))
            {
                ZW_MaxMealNo = "9999";//最大取餐号
            }
            string ZW_PrefixMealNo = IniReadValue("POS", INIType.PrefixMealNo.ToString());
            // An empty prefix stays empty, so pickup numbers print without a prefix unless one is
            // configured.
            if (string.IsNullOrEmpty(ZW_PrefixMealNo))
            {
                ZW_PrefixMealNo = "";//取餐号前缀
            }

            string ZW_SalesMaxMealNo = IniReadValue("POS", INIType.SalesMaxMealNo.ToString());
            // The running pickup number also stays empty when absent. Consumers must treat "" as
            // "no number issued yet".
            if (string.IsNullOrEmpty(ZW_SalesMaxMealNo))
            {
                ZW_SalesMaxMealNo = "";//累计取餐号
            }
            // The key is IsPrintTypeAllocatinge, spelled as the INIType member is; its value goes
            // to SData.IsPrintTypeAllocating as an int.
            string IsPrintTypeAllocating_ = IniReadValue("POS", INIType.IsPrintTypeAllocatinge.ToString());

            string ZW_IspPrintStockFlow = IniReadValue("POS", INIType.IsPrintStockFlow.ToString());
            string ZW_IsPrintTypeStockFlow = IniReadValue("POS", INIType.IsPrintTypeStockFlow.ToString());

            string ZW_IsPrintAdvance = IniReadValue("POS", INIType.IsPrintAdvance.ToString());
            // SortDB later falls back to "2".
            string ZW_SortDB = IniReadValue("POS", INIType.SortDB.ToString());

            string ZW_Sales_PrintBlind = IniReadValue("POS", INIType.IsPrintBlind.ToString());

            string ZW_HandDetailAddItemPrice = IniReadValue("POS", INIType.HandDetailAddItemPrice.ToString());


            string ZW_PriceUnequalMerge = IniReadValue("POS", INIType.PriceUnequalMerge.ToString());

            string ZW_Sales_PrintDayEnd = IniReadValue("POS", INIType.IsPrintDayEnd.ToString());

            string ZW_IsPrintBlindDetail = IniReadValue("POS", INIType.IsPrintBlindDetail.ToString());

            // PrintType, IpPrint and PrintPaperSize all stay strings, defaulting to "0", "" and
            // "0".
            string ZW_PrintType = IniReadValue("POS", INIType.PrintType.ToString());

            string ZW_IpPrint = IniReadValue("POS", INIType.IpPrint.ToString());
            string ZW_PrintPaperSize = IniReadValue("POS", INIType.PrintPaperSize.ToString());

            // The key is TxtPrintConpany, as INIType names it; the value feeds
            // SData.TxtPrintCompany.
            string ZW_TxtPrintCompany = IniReadValue("POS", INIType.TxtPrintConpany.ToString());

            string ZW_DisPlayItemCateAll = IniReadValue("POS", INIType.DisPlayItemCateAll.ToString());
            string ZW_OpenItemCateShowTickCate = IniReadValue("POS", INIType.OpenItemCateShowTickCate.ToString());
            string ZW_CloseBarYunPrice = IniReadValue("POS", INIType.CloseBarYunPrice.ToString());

            string ZW_HandoverDetailCatePrint = IniReadValue("POS", INIType.HandoverDetailCatePrint.ToString());

            string ZW_TableNumber = IniReadValue("POS", INIType.TableNumber.ToString());

            string ZW_SuspendQuery = IniReadValue("POS", INIType.SuspendQuery.ToString());
            string ZW_OpenLocaSalesCpys = IniReadValue("POS", INIType.OpenLocaSalesCpys.ToString());
            string ZW_TableSuspend = IniReadValue("POS", INIType.TableSuspend.ToString());

            string ZW_CountItemFrame = IniReadValue("POS", INIType.CountItemFrame.ToString());

            string ZW_CloseScodeBVoice = IniReadValue("POS", INIType.CloseScodeBVoice.ToString());

            string ZW_SalesDetailCateTatol = IniReadValue("POS", INIType.SalesDetailCateTatol.ToString());

            string ZW_ReturnDetailPrint = IniReadValue("POS", INIType.ReturnDetailPrint.ToString());

            // CustAddSalesman and its value are two separate entries, both falling back to "0".
            string ZW_CustAddSalesman = IniReadValue("POS", INIType.CustAddSalesman.ToString());
            string ZW_CustAddSalesmanValue = IniReadValue("POS", INIType.CustAddSalesmanValue.ToString());

            string ZW_CustTimeQuickShop = IniReadValue("POS", INIType.CustTimeQuickShop.ToString());
            string ZW_CustTimeQuickShopQty = IniReadValue("POS", INIType.CustTimeQuickShopQty.ToString());
            string ZW_CustTimeQuickShopConfirm = IniReadValue("POS", INIType.CustTimeQuickShopConfirm.ToString());

            string ZW_SalesDetailCateAmt = IniReadValue("POS", INIType.SalesDetailCateAmt.ToString());

            string ZW_CateItemSearch = IniReadValue("POS", INIType.CateItemSearch.ToString());
            string ZW_OpenItemCateShow = IniReadValue("POS", INIType.OpenItemCateShow.ToString());
            string ZW_SubmitAdvertisingSpace = IniReadValue("POS", INIType.SubmitAdvertisingSpace.ToString());

            string ZW_SkuItemAccurate = IniReadValue("POS", INIType.SkuItemAccurate.ToString());

            string ZW_ExcludePYCodeSelect = IniReadValue("POS", INIType.ExcludePYCodeSelect.ToString());

            string ZW_IsPrePackagingJoinShop = IniReadValue("POS", INIType.IsPrePackagingJoinShop.ToString());

            string ZW_IsSalesNeedlePrint = IniReadValue("POS", INIType.SalesNeedlePrint.ToString());

            string ZW_ElecPriceTag = IniReadValue("POS", INIType.ElecPriceTag.ToString());

            string ZW_PFXiaoPiao = IniReadValue("POS", INIType.PFXiaoPiao.ToString());

            string ZW_PayOpenVoice = IniReadValue("POS", INIType.PayOpenVoice.ToString());

            string ZW_PlayTipVoice = IniReadValue("POS", INIType.PlayTipVoice.ToString());


            // These two locals read the keys HandAfterBombBox and HandCouponActAmt; their names
            // differ from the keys, but the fields they fill carry the key names.
            string ZW_IsHandAfterBombBox = IniReadValue("POS", INIType.HandAfterBombBox.ToString());
            string ZW_IsAuthActAmt = IniReadValue("POS", INIType.HandCouponActAmt.ToString());

            string ZW_HandEndPrintTotalAmt = IniReadValue("POS", INIType.HandEndPrintTotalAmt.ToString());
            string ZW_HandEndPrintTurnOver = IniReadValue("POS", INIType.HandEndPrintTurnOver.ToString());
            string ZW_PrintItemCateTotal = IniReadValue("POS", INIType.PrintItemCateTotal.ToString());
            string ZW_PrintItemYiJiCateTotal = IniReadValue("POS", INIType.PrintItemYiJiCateTotal.ToString());
            string ZW_PayDetailPrintRB = IniReadValue("POS", INIType.PayDetailPrintRB.ToString());

            string ZW_NewSalesPrint = IniReadValue("POS", INIType.NewSalesPrint.ToString());

            string ZW_OpenOnlineReturn = IniReadValue("POS", INIType.OpenOnlineReturn.ToString());
            string ZW_RPrintOrderDReturnItem = IniReadValue("POS", INIType.RPrintOrderDReturnItem.ToString());
            string ZW_SupKitPrint = IniReadValue("POS", INIType.SupKitPrint.ToString());

            string ZW_PrintAmtQRCode = IniReadValue("POS", INIType.PrintAmtQRCode.ToString());

            string ZW_HandOpenAdvancePayInfo = IniReadValue("POS", INIType.HandOpenAdvancePayInfo.ToString());

            string ZW_CheckAfterClearTable = IniReadValue("POS", INIType.CheckAfterClearTable.ToString());

            string ZW_DisplayTicketName = IniReadValue("POS", INIType.DisplayTicketName.ToString());

            string ZW_PrintBLXP = IniReadValue("POS", INIType.PrintBLXP.ToString());

            // OpenBinaryPrint and its companion BinaryValue are separate entries; BinaryValue
            // falls back to "200" as text.
            string ZW_OpenBinaryPrint = IniReadValue("POS", INIType.OpenBinaryPrint.ToString());
            string ZW_BinaryValue = IniReadValue("POS", INIType.BinaryValue.ToString());

            string ZW_DetailLeftPrint = IniReadValue("POS", INIType.DetailLeftPrint.ToString());

            // Reads the key NoShowItemName into a local with an unrelated name; the value goes to
            // SData.NoShowItemName.
            string ZW_NickoNameLoginNoPirnt = IniReadValue("POS", INIType.NoShowItemName.ToString());

            string ZW_ItemNameAfterPersonName = IniReadValue("POS", INIType.ItemNameAfterPersonName.ToString());
            string ZW_WeightPrintType = IniReadValue("POS", INIType.WeightPrintType.ToString());

            // The keys WMNoShowPrice, WMNoShowAmt and, below, WMPrintNum are read into locals
            // without the WM prefix; the fields keep the key names.
            string ZW_NoShowPrice = IniReadValue("POS", INIType.WMNoShowPrice.ToString());
            string ZW_NoShowAmt = IniReadValue("POS", INIType.WMNoShowAmt.ToString());
            string ZW_SalesNoShowSZAmt = IniReadValue("POS", INIType.SalesNoShowSZAmt.ToString());
            string ZW_PrintNum = IniReadValue("POS", INIType.WMPrintNum.ToString());

            // Reads the key OpenWBKH, later stored in SData.OpenWBKH.
            string ZW_WBKH = IniReadValue("POS", INIType.OpenWBKH.ToString());

            string ZW_WmNoSelectPrint = IniReadValue("POS", INIType.WmNoSelectPrint.ToString());
            string ZW_MdmPayPrintLabel = IniReadValue("POS", INIType.MdmPayPrintLabel.ToString());

            string ZW_OpenCancelOrderNoPrint = IniReadValue("POS", INIType.OpenCancelOrderNoPrint.ToString());

            string ZW_MakeupPrint = IniReadValue("POS", INIType.MakeupPrint.ToString());

            // Reads the key TimeItemVoiceRemind into a local named differently; the field carries
            // the key's name.
            string ZW_OpenTimeItemVoice = IniReadValue("POS", INIType.TimeItemVoiceRemind.ToString());

            string ZW_OpenSalesPrintItemQty = IniReadValue("POS", INIType.OpenSalesPrintItemQty.ToString());
            string ZW_AiBarCodePrint = IniReadValue("POS", INIType.AiBarCodePrint.ToString());

            string ZW_FreshJoinShopWeight = IniReadValue("POS", INIType.FreshJoinShopWeight.ToString());

            // The keys PayShowRemarkList, OpenMqBQPrintVoice and OpenHandoverShopAmt are read into
            // locals with other names; each field is named after its key.
            string ZW_IsShowRemarkList = IniReadValue("POS", INIType.PayShowRemarkList.ToString());

            string ZW_IsMqBQPlayVoice = IniReadValue("POS", INIType.OpenMqBQPrintVoice.ToString());
            string ZW_IsAllowEditAmt = IniReadValue("POS", INIType.OpenHandoverShopAmt.ToString());

            string ZW_OpenSxPrintPrepackaging = IniReadValue("POS", INIType.OpenSxPrintPrepackaging.ToString());
            string ZW_OpenContinuityPrintPrepackaging = IniReadValue("POS", INIType.OpenContinuityPrintPrepackaging.ToString());
            string ZW_FreshItemJoinPrintPrepackaging = IniReadValue("POS", INIType.FreshItemJoinPrintPrepackaging.ToString());
            string ZW_PrintPrepackagingJin = IniReadValue("POS", INIType.PrintPrepackagingJin.ToString());
            string ZW_PrintPrepackagingK = IniReadValue("POS", INIType.PrintPrepackagingK.ToString());
            string ZW_OpenAiAutomaticStudy = IniReadValue("POS", INIType.OpenAiAutomaticStudy.ToString());
            string ZW_OpenAiKeyBord = "";
            string ZW_AiWeightSelectedNoPrint = IniReadValue("POS", INIType.AiWeightSelectedNoPrint.ToString());
            string ZW_OpenWeightSetCountItem = IniReadValue("POS", INIType.OpenWeightSetCountItem.ToString());
            string ZW_OpenAIVioce = IniReadValue("POS", INIType.OpenAIVoice.ToString());
            string ZW_CloseAiStudy = IniReadValue("POS", INIType.CloseAiStudy.ToString());
            string ZW_OpenASAiVedioTopMode = IniReadValue("POS", INIType.OpenASAiVedioTopMode.ToString());

            string ZW_OpenAiRegzNoClear = IniReadValue("POS", INIType.OpenAiRegzNoClear.ToString());

            string ZW_CloseTopOrderItem = IniReadValue("POS", INIType.CloseTopOrderItem.ToString());

            string ZW_OpenSaveAiUploadImg = IniReadValue("POS", INIType.OpenSaveAiUploadImg.ToString());
            string ZW_SaveAiUploadImgStartTime = IniReadValue("POS", INIType.SaveAiUploadImgStartTime.ToString());

            string ZW_RegzJoinShop = IniReadValue("POS", INIType.RegzJoinShop.ToString());

            string ZW_VoiceType = IniReadValue("POS", INIType.VoiceType.ToString());
            string ZW_ItemType = IniReadValue("POS", INIType.ItemType.ToString());


            string ZW_AiRequestTime = IniReadValue("POS", INIType.AiRequestTime.ToString());
            string ZW_AiPiFuValue = IniReadValue("POS", INIType.AiPiFuValue.ToString());
            string ZW_VoiceFirstLocation = IniReadValue("POS", INIType.VoiceFirstLocation.ToString());
            string ZW_AiReturnItemQty = IniReadValue("POS", INIType.AiReturnItemQty.ToString());

            string ZW_AiVideoSelect = IniReadValue("POS", INIType.AiVideoSelect.ToString());
            string ZW_IsShowVideo = IniReadValue("POS", INIType.IsShowVideo.ToString());
            // These three entries come from the "DrasaRiaSortersCloud" section, not "POS"; entries
            // with the same key names under "POS" have no effect on them.
            string ZW_IsOpenRememberMe = IniReadValue("DrasaRiaSortersCloud", INIType.IsRememberPwd.ToString());
            string ZW_RememberUser = IniReadValue("DrasaRiaSortersCloud", INIType.RememberUser.ToString());
            string ZW_RememberPwd = IniReadValue("DrasaRiaSortersCloud", INIType.RememberPwd.ToString());

            string ZW_AiTriggerType = IniReadValue("POS", INIType.AiTriggerType.ToString());
            string ZW_AiVoicePlayType = IniReadValue("POS", INIType.AiVoicePlayType.ToString());
            string ZW_WMVoicePlayNum = IniReadValue("POS", INIType.WMVoicePlayNum.ToString());

            string ZW_IsCJAIAction = IniReadValue("POS", INIType.IsCJAIAction.ToString());
            string ZW_CJAIActionValue = IniReadValue("POS", INIType.CJAIActionValue.ToString());
            string ZW_VoiceSelectType = IniReadValue("POS", INIType.VoiceSelectType.ToString());
            string ZW_VoiceSex = IniReadValue("POS", INIType.VoiceSex.ToString());

            string ZW_OpenChangeSystemTime = IniReadValue("POS", INIType.OpenChangeSystemTime.ToString());

            // BillDay stays text and falls back to "0".
            string ZW_BillDay = IniReadValue("POS", INIType.BillDay.ToString());

            string ZW_LocaSalesCpys = IniReadValue("POS", INIType.LocaSalesCpys.ToString());

            string ZW_BarCodePromotionPrice = IniReadValue("POS", INIType.BarCodePromotionPrice.ToString());
            string ZW_OpenItemListSelect = IniReadValue("POS", INIType.OpenItemListSelect.ToString());
            string ZW_AutomaticReceipt = IniReadValue("POS", INIType.AutomaticReceipt.ToString());
            string ZW_KGPrice = IniReadValue("POS", INIType.KGPrice.ToString());
            string ZW_BQPrintShowStock = IniReadValue("POS", INIType.BQPrintShowStock.ToString());

            string ZW_DateNullNoPrint = IniReadValue("POS", INIType.DateNullNoPrint.ToString());

            string ZW_AutomaticPrintAppPF = IniReadValue("POS", INIType.AutomaticPrintAppPF.ToString());

            string ZW_WebsocketDownItem = IniReadValue("POS", INIType.WebsocketDownItem.ToString());

            string ZW_AllowConfirmReceipt = IniReadValue("POS", INIType.AllowConfirmReceipt.ToString());

            string ZW_OpenZQNoPrint = IniReadValue("POS", INIType.OpenZQNoPrint.ToString());

            string ZW_HiddenMTPhone = IniReadValue("POS", INIType.HiddenMTPhone.ToString());

            // DataMigrationTime is the one entry in this block whose default depends on the
            // current date.
            string ZW_DataMigrationTime = IniReadValue("POS", INIType.DataMigrationTime.ToString());

            string ZW_AuthorizationMode = IniReadValue("POS", INIType.AuthorizationMode.ToString());

            string ZW_PrintPrice = IniReadValue("POS", INIType.PrintPrice.ToString());
            string ZW_PrintDefaultLable = IniReadValue("POS", INIType.PrintDefaultTemplateLable.ToString());
            string ZW_PrintDefaultOrder = IniReadValue("POS", INIType.PrintDefaultOrder.ToString());
            string ZW_PrintDefaultTag = IniReadValue("POS", INIType.PrintDefaultTemplateTag.ToString());
            string ZW_YunBQPrintInput = IniReadValue("POS", INIType.YunBQPrintInput.ToString());
            string ZW_AutomaticReceiptName = IniReadValue("POS", INIType.AutomaticReceiptName.ToString());

            // Tag label slots 1 to 4 each have a name, width and height, all text with empty
            // defaults, so an unset width or height reaches SData as "".
            string ZW_TagLabel1 = IniReadValue("POS", INIType.TagLabel1.ToString());
            string ZW_TagLabelWidth1 = IniReadValue("POS", INIType.TagLabelWidth1.ToString());
            string ZW_TagLabelHeight1 = IniReadValue("POS", INIType.TagLabelHeight1.ToString());

            string ZW_TagLabel2 = IniReadValue("POS", INIType.TagLabel2.ToString());
            string ZW_TagLabelWidth2 = IniReadValue("POS", INIType.TagLabelWidth2.ToString());
            string ZW_TagLabelHeight2 = IniReadValue("POS", INIType.TagLabelHeight2.ToString());

            string ZW_TagLabel3 = IniReadValue("POS", INIType.TagLabel3.ToString());
            string ZW_TagLabelWidth3 = IniReadValue("POS", INIType.TagLabelWidth3.ToString());
            string ZW_TagLabelHeight3 = IniReadValue("POS", INIType.TagLabelHeight3.ToString());

            string ZW_TagLabel4 = IniReadValue("POS", INIType.TagLabel4.ToString());
            string ZW_TagLabelWidth4 = IniReadValue("POS", INIType.TagLabelWidth4.ToString());
            string ZW_TagLabelHeight4 = IniReadValue("POS", INIType.TagLabelHeight4.ToString());

            // The item label has slot 1, an unnumbered custom slot and custom slots 1 to 4, each
            // read as name, width and height.
            string ZW_ItemLabel1 = IniReadValue("POS", INIType.ItemLabel1.ToString());
            string ZW_ItemLabelWidth1 = IniReadValue("POS", INIType.ItemLabelWidth1.ToString());
            string ZW_ItemLabelHeight1 = IniReadValue("POS", INIType.ItemLabelHeight1.ToString());
            string ZW_ItemLabelCustom = IniReadValue("POS", INIType.ItemLabelCustom.ToString());
            string ZW_ItemLabelCustomWidth = IniReadValue("POS", INIType.ItemLabelCustomWidth.ToString());
            string ZW_ItemLabelCustomHeight = IniReadValue("POS", INIType.ItemLabelCustomHeight.ToString());

            string ZW_ItemLabelCustom1 = IniReadValue("POS", INIType.ItemLabelCustom1.ToString());
            string ZW_ItemLabelCustomWidth1 = IniReadValue("POS", INIType.ItemLabelCustomWidth1.ToString());
            string ZW_ItemLabelCustomHeight1 = IniReadValue("POS", INIType.ItemLabelCustomHeight1.ToString());

            string ZW_ItemLabelCustom2 = IniReadValue("POS", INIType.ItemLabelCustom2.ToString());
            string ZW_ItemLabelCustomWidth2 = IniReadValue("POS", INIType.ItemLabelCustomWidth2.ToString());
            string ZW_ItemLabelCustomHeight2 = IniReadValue("POS", INIType.ItemLabelCustomHeight2.ToString());

            string ZW_ItemLabelCustom3 = IniReadValue("POS", INIType.ItemLabelCustom3.ToString());
            string ZW_ItemLabelCustomWidth3 = IniReadValue("POS", INIType.ItemLabelCustomWidth3.ToString());
            string ZW_ItemLabelCustomHeight3 = IniReadValue("POS", INIType.ItemLabelCustomHeight3.ToString());

            string ZW_ItemLabelCustom4 = IniReadValue("POS", INIType.ItemLabelCustom4.ToString());
            string ZW_ItemLabelCustomWidth4 = IniReadValue("POS", INIType.ItemLabelCustomWidth4.ToString());
            string ZW_ItemLabelCustomHeight4 = IniReadValue("POS", INIType.ItemLabelCustomHeight4.ToString());

            // The ad type later falls back to "IMG", and the last download date to today's date.
            string ZW_YunScreenAdsTunOffType = IniReadValue("POS", INIType.YunScreenAdsTunOffType.ToString());
            string ZW_YunScreenAdsTunOffLastDownDate = IniReadValue("POS", INIType.YunScreenAdsTunOffLastDownDate.ToString());

            // The pickup number and pickup time captions later fall back to fixed Chinese labels.
            string ZW_PickUpNumberContent = IniReadValue("POS", INIType.PickUpNumberContent.ToString());
            string ZW_PickUpTimeContent = IniReadValue("POS", INIType.PickUpTimeContent.ToString());

            string ZW_AutomaticReceiptPhone = IniReadValue("POS", INIType.AutomaticReceiptPhone.ToString());
            string ZW_AutomaticPeiSongType = IniReadValue("POS", INIType.AutomaticPeiSongType.ToString());

            string ZW_CurrentClassItem = IniReadValue("POS", INIType.CurrentClassItem.ToString());
            string ZW_ArbitrarilySearch = IniReadValue("POS", INIType.ArbitrarilySearch.ToString());
            string ZW_OpenSearchZJ = IniReadValue("POS", INIType.OpenSearchZJ.ToString());

            // SuspendPrintNum, read two lines down, is one of the few entries later parsed with
            // int.Parse.
            string ZW_SuspendPrint = IniReadValue("POS", INIType.SuspendPrint.ToString());

            string ZW_SuspendPrintNum = IniReadValue("POS", INIType.SuspendPrintNum.ToString());

            string ZW_NameBeforShowItemCode = IniReadValue("POS", INIType.NameBeforShowItemCode.ToString());

            string ZW_SupendPrint80 = IniReadValue("POS", INIType.SupendPrint80.ToString());

            string ZW_SuspendPrintOut = IniReadValue("POS", INIType.SuspendPrintOut.ToString());

            string ZW_FreeCode = IniReadValue("POS", INIType.FreeCode.ToString());

            string ZW_OpenKeyboardSearch = IniReadValue("POS", INIType.OpenKeyboardSearch.ToString());

            string ZW_AIServerImgPath = IniReadValue("POS", INIType.AIServerImgPath.ToString());

            string ZW_AIDiscern = IniReadValue("POS", INIType.AIDiscern.ToString());

            string ZW_WMPrintType = IniReadValue("POS", INIType.WMPrintType.ToString());

            string ZW_LSBottomImg = IniReadValue("POS", INIType.LSBottomImg.ToString());

            string ZW_ImgFullScreen = IniReadValue("POS", INIType.ImgFullScreen.ToString());

            string ZW_CloseCompress = IniReadValue("POS", INIType.CloseCompress.ToString());

            string ZW_CompressHeight = IniReadValue("POS", INIType.CompressHeight.ToString());

            string ZW_CompressWidth = IniReadValue("POS", INIType.CompressWidth.ToString());

            string ZW_CompressJingdu = IniReadValue("POS", INIType.CompressJingdu.ToString());

            // Four corner points, each an "x,y" string, defaulted as a set later.
            string ZW_AiOneCoordinate = IniReadValue("POS", INIType.AiOneCoordinate.ToString());
            string ZW_AiTwoCoordinate = IniReadValue("POS", INIType.AiTwoCoordinate.ToString());
            string ZW_AiThreeCoordinate = IniReadValue("POS", INIType.AiThreeCoordinate.ToString());
            string ZW_AiFourCoordinate = IniReadValue("POS", INIType.AiFourCoordinate.ToString());

            string ZW_CloseFuPintItemImg = IniReadValue("POS", INIType.CloseFuPintItemImg.ToString());

            string ZW_CloseCloseItemTtlAmt = IniReadValue("POS", INIType.CloseItemTtlAmt.ToString());

            // Six WM print switches, each falling back to "0".
            string ZW_WMPrintCustomer = IniReadValue("POS", INIType.WMPrintCustomer.ToString());
            string ZW_WMPrintStub = IniReadValue("POS", INIType.WMPrintStub.ToString());
            string ZW_WMPrintLabel = IniReadValue("POS", INIType.WMPrintLabel.ToString());
            string ZW_WMPrintKit = IniReadValue("POS", INIType.WMPrintKit.ToString());
            string ZW_WMPrintCustomerPS = IniReadValue("POS", INIType.WMPrintCustomerPS.ToString());
            string ZW_WMPrintStubPS = IniReadValue("POS", INIType.WMPrintStubPS.ToString());

            string ZW_PeiSongSelect = IniReadValue("POS", INIType.PeiSongSelect.ToString());
            string ZW_ManualTakeWeight = IniReadValue("POS", INIType.ManualTakeWeight.ToString());

            // The IC card group is kept entirely as text; only the sector password falls back to a
            // non-numeric default.
            string ZW_ICReadType = IniReadValue("POS", INIType.ICReadType.ToString());

            string ZW_IdReverse = IniReadValue("POS", INIType.IdReverse.ToString());

            string ZW_ICEquipmentType = IniReadValue("POS", INIType.ICEquipmentType.ToString());

            string ZW_ICSec = IniReadValue("POS", INIType.ICSec.ToString());

            string ZW_ICSecPass = IniReadValue("POS", INIType.ICSecPass.ToString());

            string ZW_ICPort = IniReadValue("POS", INIType.ICPort.ToString());

            string ZW_IsIcPass = IniReadValue("POS", INIType.IsIcPass.ToString());

            string ZW_ICBaud = IniReadValue("POS", INIType.ICBaud.ToString());

            string ZW_ICWriteDate = IniReadValue("POS", INIType.ICWriteDate.ToString());
            string ZW_ISOpenFace = IniReadValue("POS", INIType.IsOpenFace.ToString());

            //脸部支付通道
            string ZW_intFaceChannel_ = IniReadValue("POS", INIType.FacePayChannel.ToString());

            string ZW_IsPay = IniReadValue("POS", INIType.IsPay.ToString());

            string ZW_IsHideOrder = IniReadValue("POS", INIType.isHideOrder.ToString());

            string ZW_ScreenCustHidden = IniReadValue("POS", INIType.ScreenCustHidden.ToString());

            string ZW_ShowPayCode = IniReadValue("POS", INIType.ShowPayCode.ToString());

            string ZW_DelSalesItem = IniReadValue("POS", INIType.DelSalesItem.ToString());

            string ZW_UseUnPrice = IniReadValue("POS", INIType.UseUnPrice.ToString());

            string ZW_SyncPrice = IniReadValue("POS", INIType.SyncPrice.ToString());

            string ZW_CursorStay = IniReadValue("POS", INIType.CursorStay.ToString());

            // The key is isShowItems, with a lower-case i as in INIType; the field is IsShowItems.
            string ZW_ShowItems = IniReadValue("POS", INIType.isShowItems.ToString());

            string ZW_IsItemNameorselfNum = IniReadValue("POS", INIType.IsItemNameorselfNum.ToString());

            string ZW_RestartElecAccum = IniReadValue("POS", INIType.RestartElecAccum.ToString());
            string ZW_DisPlayUnit = IniReadValue("POS", INIType.DisPlayUnit.ToString());
            // The key is custVoiceBroadcast, lower-case as in INIType.
            string ZW_CustVoiceBroadcast = IniReadValue("POS", INIType.custVoiceBroadcast.ToString());

            string ZW_OpenReprintSalesdoc = IniReadValue("POS", INIType.OpenReprintSalesdoc.ToString());
            string ZW_Transaction = IniReadValue("POS", INIType.Transaction.ToString());

            // The overlay IP, port and type all fall back to "0", the IP included.
            string ZW_OpenStrOverlay = IniReadValue("POS", INIType.OpenStrOverlay.ToString());
            string ZW_StrOverlayIp = IniReadValue("POS", INIType.StrOverlayIp.ToString());
            string ZW_StrOverlayPort = IniReadValue("POS", INIType.StrOverlayPort.ToString());
            string ZW_StrOverlayType = IniReadValue("POS", INIType.StrOverlayType.ToString());

            string ZW_isAutoFillPrice = IniReadValue("POS", INIType.isAutoFillPrice.ToString());

            string ZW_IsOpenNewWholesalePrint = IniReadValue("POS", INIType.IsOpenNewWholesalePrint.ToString());

            string ZW_DownElecPrefixItem = IniReadValue("POS", INIType.DownElecPrefixItem.ToString());

            string ZW_IsModifyPriceItems = IniReadValue("POS", INIType.IsModifyPriceItems.ToString());

            // CustFaceRecognition is copied raw into SData.FaceRecognition, CloseVIPFace goes
            // through GetBoolValue with no empty check, and ScreenFace fills SData.TwoFace.
            string ZW_CustFaceRecognition = IniReadValue("POS", INIType.CustFaceRecognition.ToString());
            string ZW_CloseVIPFace = IniReadValue("POS", INIType.CloseVIPFace.ToString());
            string ZW_ScreenFace = IniReadValue("POS", INIType.ScreenFace.ToString());

            string ZW_BarCodeDownloadOptions = IniReadValue("POS", INIType.BarCodeDownloadOptions.ToString());

            string ZW_UseofExistinventoryQty = IniReadValue("POS", INIType.UseofExistinventoryQty.ToString());

            string ZW_CustRechargeTicketAnonym = IniReadValue("POS", INIType.CustRechargeTicketAnonym.ToString());

            // GridppPrintRowsCount later falls back to "30".
            string ZW_GridppPrintRowsCount = IniReadValue("POS", INIType.GridppPrintRowsCount.ToString());

            string ZW_RechargeSmTip = IniReadValue("POS", INIType.RechargeSmTip.ToString());

            string ZW_BuyTimeCardSmTip = IniReadValue("POS", INIType.BuyTimeCardSmTip.ToString());

            string ZW_TimeCardCSmTip = IniReadValue("POS", INIType.TimeCardCSmTip.ToString());

            string ZW_BuyShopCardSmTip = IniReadValue("POS", INIType.BuyShopCardSmTip.ToString());

            string ZW_HideShoppCartOrBtn = IniReadValue("POS", INIType.HideShoppCartOrBtn.ToString());

            string ZW_StrNoCodeItems = IniReadValue("POS", INIType.StrNoCodeItems.ToString());
            string ZW_IsOpenNoCodeItem = IniReadValue("POS", INIType.IsOpenNoCodeItem.ToString());

            string ZW_HandOverRestart = IniReadValue("POS", INIType.HandOverRestart.ToString());

            string ZW_DownStoreNo = IniReadValue("POS", INIType.DownStoreNo.ToString());

            string ZW_AutoDownScale = IniReadValue("POS", INIType.AutoDownScale.ToString());

            string ZW_DownWholePrice = IniReadValue("POS", INIType.DownWholePrice.ToString());

            // Inventory port, channel and system codes all fall back to "0"; InventoryType further
            // down falls back to "8800".
            string ZW_InventoryComPort = IniReadValue("POS", INIType.InventoryComPort.ToString());

            string ZW_InventoryChannelCode = IniReadValue("POS", INIType.InventoryChannelCode.ToString());
            string ZW_InventorySystemCode = IniReadValue("POS", INIType.InventorySystemCode.ToString());

            string ZW_IsOpenInventory = IniReadValue("POS", INIType.IsOpenInventory.ToString());

            string ZW_ConntinuousSweep = IniReadValue("POS", INIType.ConntinuousSweep.ToString());

            string ZW_SameBarCodeMerge = IniReadValue("POS", INIType.SameBarCodeMerge.ToString());

            string ZW_IsCloseTakeWeight = IniReadValue("POS", INIType.IsCloseTakeWeight.ToString());

            string ZW_RetailFresh = IniReadValue("POS", INIType.RetailFresh.ToString());

            string ZW_AIModeType = IniReadValue("POS", INIType.AIModeType.ToString());

            string ZW_IsHideBtnList = IniReadValue("POS", INIType.IsHideBtnList.ToString());

            string ZW_DisorderSalesNo = IniReadValue("POS", INIType.DisorderSalesNo.ToString());

            string ZW_IsOpenMainBtnVoice = IniReadValue("POS", INIType.IsOpenMainBtnVoice.ToString());
            string ZW_OpenSalesAmtNoCeiling = IniReadValue("POS", INIType.OpenSalesAmtNoCeiling.ToString());
            // CateFontLength falls back to "5" and ShoppingCartFontSize to "13", both as text.
            string ZW_CateFontLength = IniReadValue("POS", INIType.CateFontLength.ToString());
            string ZW_SecondScreenType = IniReadValue("POS", INIType.SecondScreenType.ToString());
            string ZW_ShoppingCartFontSize = IniReadValue("POS", INIType.ShoppingCartFontSize.ToString());

            // ShoppingHeight is handled twice: by GetShoppingHeight and then by a direct
            // int.Parse. Example: "200" is first clamped to 136 by the call and then stored as 200
            // by the parse that follows; "90" ends as 90 either way.
            string ZW_ShoppingHeight = IniReadValue("POS", INIType.ShoppingHeight.ToString());

            string ZW_BarcodeItemRowNum = IniReadValue("POS", INIType.BarcodeItemRowNum.ToString());

            string ZW_BarcodeItemColNum = IniReadValue("POS", INIType.BarcodeItemColNum.ToString());

            string ZW_BarcodeItemNameFontSize = IniReadValue("POS", INIType.BarcodeItemNameFontSize.ToString());

            string ZW_BarcodePriceFontSize = IniReadValue("POS", INIType.BarcodePriceFontSize.ToString());


            string ZW_NotAllowMakeWeight_ = IniReadValue("POS", INIType.NotAllowMakeWeight.ToString());
            string ZW_NoWeightTip_ = IniReadValue("POS", INIType.NoWeightTip.ToString());

            string ZW_SelectBarCodeIsAll = IniReadValue("POS", INIType.SelectBarCodeIsAll.ToString());

            // AutoItemRow and AutoItemCloumn later fall back to "2"; the other Auto entries fall
            // back to "0".
            string ZW_AutoShowScreen = IniReadValue("POS", INIType.AutoShowScreen.ToString());
            string ZW_AutoMode = IniReadValue("POS", INIType.AutoMode.ToString());
            string ZW_AutoItemRow = IniReadValue("POS", INIType.AutoItemRow.ToString());
            string ZW_AutoItemCloumn = IniReadValue("POS", INIType.AutoItemCloumn.ToString());
            string ZW_CustAddWrit = IniReadValue("POS", INIType.CustAddWrit.ToString());
            string ZW_CustAddPhoneWrit = IniReadValue("POS", INIType.CustAddPhoneWrit.ToString());
            string ZW_IsOpenIntel = IniReadValue("POS", INIType.IsOpenIntel.ToString());
            string ZW_IsLoginNoStartYY = IniReadValue("POS", INIType.IsLoginNoStartYY.ToString());

            // AiBrandType and IsOpenNoAiStudy later fall back to "1", NoAiStudyVal to "0.9".
            string ZW_AiBrandType = IniReadValue("POS", INIType.AiBrandType.ToString());

            string ZW_IsOpenNoAiStudy = IniReadValue("POS", INIType.IsOpenNoAiStudy.ToString());
            string ZW_NoAiStudyVal = IniReadValue("POS", INIType.NoAiStudyVal.ToString());

            // IntelIP falls back to the loopback address, ImgNumber to "120" and AiSimilarity to
            // "60".
            string ZW_IntelIP = IniReadValue("POS", INIType.IntelIP.ToString());
            string ZW_ImgNumber = IniReadValue("POS", INIType.ImgNumber.ToString());
            string ZW_AiSimilarity = IniReadValue("POS", INIType.AiSimilarity.ToString());
            string ZW_TimesSelectFilterBeverdue = IniReadValue("POS", INIType.TimesSelectFilterBeverdue.ToString());
            string ZW_IsOpenDataTransfer = IniReadValue("POS", INIType.IsOpenDataTransfer.ToString());
            string ZW_PrintLabelStartLineNo = IniReadValue("POS", INIType.PrintLabelStartLineNo.ToString());
            string ZW_IsOperationDataTrans = IniReadValue("POS", INIType.IsOperationDataTrans.ToString());
            string ZW_IsOpenDataTransferTime = IniReadValue("POS", INIType.IsOpenDataTransferTime.ToString());
            // OpenColor goes through Convert.ToBoolean and defaults to true when empty.
            string ZW_OpenColor = IniReadValue("POS", INIType.OpenColor.ToString());
            string ZW_IsTransPublicData = IniReadValue("POS", INIType.IsTransPublicData.ToString());
            string ZW_MsIsShowUpdateQty = IniReadValue("POS", INIType.MsIsShowUpdateQty.ToString());

            string ZW_NoWeightModifyDecQty = IniReadValue("POS", INIType.NoWeightModifyDecQty.ToString());

            // MatchLength later goes through Int32.Parse, so non-numeric text such as "five"
            // throws and aborts the load, while " 7 " parses as 7.
            string ZW_MatchLength = IniReadValue("POS", INIType.MatchLength.ToString());
            string ZW_AllowZeroItem = IniReadValue("POS", INIType.AllowZeroItem.ToString());
            string ZW_IsCopyItem = IniReadValue("POS", INIType.IsCopyItem.ToString());
            string ZW_IsCopyItemName = IniReadValue("POS", INIType.IsCopyItemName.ToString());
            // The key is custCash; its value becomes SData.OpenCustCash.
            string ZW_IsCashPayment = IniReadValue("POS", INIType.custCash.ToString());
            string ZW_LocalPrintStoreName = IniReadValue("POS", INIType.LocalPrintStoreName.ToString());
            string ZW_SecondShowCustAmt = IniReadValue("POS", INIType.SecondShowCustAmt.ToString());
            string ZW_InventoryType = IniReadValue("POS", INIType.InventoryType.ToString());

            // The key is IsNoRechargeLargeGiveaway; the field of the same name falls back to "1".
            string ZW_NoRechargeLargeGiveaway = IniReadValue("POS", INIType.IsNoRechargeLargeGiveaway.ToString());
            // OpenSearchDataPerformance is read here but assigned far below, falling back to "1".
            string ZW_OpenSearchDataPerformance = IniReadValue("POS", INIType.OpenSearchDataPerformance.ToString());

            string ZW_IsOpenAutoHandover = IniReadValue("POS", INIType.IsOpenAutoHandover.ToString());

            // Three prepackaged label slots, each with a selected name and a width and height.
            string ZW_CurSelectPreLabel = IniReadValue("POS", INIType.CurSelectPreLabel.ToString());
            string ZW_PreLabelWidth = IniReadValue("POS", INIType.PreLabelWidth.ToString());
            string ZW_PreLabelHeight = IniReadValue("POS", INIType.PreLabelHeight.ToString());

            string ZW_CurSelectPreLabel1 = IniReadValue("POS", INIType.CurSelectPreLabel1.ToString());
            string ZW_PreLabelWidth1 = IniReadValue("POS", INIType.PreLabelWidth1.ToString());
            string ZW_PreLabelHeight1 = IniReadValue("POS", INIType.PreLabelHeight1.ToString());

            string ZW_CurSelectPreLabel2 = IniReadValue("POS", INIType.CurSelectPreLabel2.ToString());
            string ZW_PreLabelWidth2 = IniReadValue("POS", INIType.PreLabelWidth2.ToString());
            string ZW_PreLabelHeight2 = IniReadValue("POS", INIType.PreLabelHeight2.ToString());
            // The printing selection later falls back to the slot 0 name "L100" and to a fixed
            // template file name.
            string ZW_PrintCurSelectPreLabel = IniReadValue("POS", INIType.PrintCurSelectPreLabel.ToString());
            string ZW_PrintCurSelectPreLabelTypeName = IniReadValue("POS", INIType.PrintCurSelectPreLabelTypeName.ToString());
            string ZW_PrintCurSelectPreLabelRL = IniReadValue("POS", INIType.PrintCurSelectPreLabelRL.ToString());
            string ZW_PrintZhiLing = IniReadValue("POS", INIType.PrintZhiLing.ToString());

            string ZW_QueryPriceByLocal = IniReadValue("POS", INIType.QueryPriceByLocal.ToString());

            string ZW_SalesPrintShowBJZJ = IniReadValue("POS", INIType.SalesPrintShowBJZJ.ToString());

            string ZW_BatchOpenWin = IniReadValue("POS", INIType.BatchOpenWin.ToString());

            string ZW_BatchMandatory = IniReadValue("POS", INIType.BatchMandatory.ToString());

            string ZW_CustAddRecharge = IniReadValue("POS", INIType.CustAddRecharge.ToString());

            string ZW_AddCustLedCashier = IniReadValue("POS", INIType.AddCustLedCashier.ToString());

            string ZW_ClosePayCustADTip = IniReadValue("POS", INIType.ClosePayCustADTip.ToString());

            string ZW_PrintCancelOrder = IniReadValue("POS", INIType.PrintCancelOrder.ToString());

            string ZW_FollowSalesMaiLing = IniReadValue("POS", INIType.FollowSalesMaiLing.ToString());

            string ZW_LoginUpIndustry = IniReadValue("POS", INIType.LoginUpIndustry.ToString());

            string ZW_IsShowOpenMoney = IniReadValue("POS", INIType.IsShowOpenMoney.ToString());

            string ZW_AddReducePoint = IniReadValue("POS", INIType.AddReducePoint.ToString());

            string ZW_PrintWeightFormatting = IniReadValue("POS", INIType.PrintWeightFormatting.ToString());

            string ZW_YdPayOpenCash = IniReadValue("POS", INIType.YdPayOpenCash.ToString());

            string ZW_RoundToAmt = IniReadValue("POS", INIType.RoundToAmt.ToString());

            string ZW_GrossWeightTypeList = IniReadValue("POS", INIType.GrossWeightTypeList.ToString());

            string ZW_CustRechargeNoPay = IniReadValue("POS", INIType.CustRechargeNoPay.ToString());

            string ZW_IsCloseLoadPayAmt = IniReadValue("POS", INIType.IsCloseLoadPayAmt.ToString());

            string ZW_OpenItemCateDisCount = IniReadValue("POS", INIType.OpenItemCateDisCount.ToString());
            // ItemCateDisCountList is kept as one opaque string with an empty default.
            string ZW_ItemCateDisCountList = IniReadValue("POS", INIType.ItemCateDisCountList.ToString());
            string ZW_NoCateDisCountCoverage = IniReadValue("POS", INIType.NoCateDisCountCoverage.ToString());
            string ZW_CallMeal = IniReadValue("POS", INIType.CallMeal.ToString());

            string ZW_VoiceSelectTypeName = IniReadValue("POS", INIType.VoiceSelectTypeName.ToString());

            // The keys CloseTicket and ZiDongUserTicket fill the fields closeTicket and
            // ziDongUserTicket.
            string ZW_closeTicket = IniReadValue("POS", INIType.CloseTicket.ToString());
            string ZW_ziDongUserTicket = IniReadValue("POS", INIType.ZiDongUserTicket.ToString());

            string ZW_TakeOper = IniReadValue("POS", INIType.TakeOper.ToString());

            string ZW_AllowParentLogin = IniReadValue("POS", INIType.AllowParentLogin.ToString());

            string ZW_StretchImage = IniReadValue("POS", INIType.StretchImage.ToString());

            string ZW_BarQueryCt = IniReadValue("POS", INIType.BarQueryCt.ToString());

            // The last read of the raw block; BarQueryTime is parsed later with Convert.ToInt32.
            string ZW_BarQueryTime = IniReadValue("POS", INIType.BarQueryTime.ToString());
            #endregion
            // Assignment phase. From here on, each raw string is turned into its typed SData field
            // with its default.
            SData.CloseVIPFace = ConvertData.GetBoolValue(ZW_CloseVIPFace);
            // CloseVIPFace above and RememberMe here go through GetBoolValue with no empty check,
            // so ConvertData alone decides what an absent entry becomes.
            SData.RememberMe = ConvertData.GetBoolValue(ZW_StrRemember_);
            SData.LoginAccount = ZW_TxtLoginAccount_;
            // Each stored timestamp becomes a nullable DateTime. It is null when the entry is
            // empty or cannot be parsed, and the parsed value otherwise.
            DateTime? ZP_LastBackupTime = null;
            // A plain DateTime is needed because TryParse cannot write into a DateTime? directly.
            DateTime ZP_LastBackupTime_;
            if (!string.IsNullOrEmpty(ZW_LastBackupTime_))
            {
                // TryParse always overwrites its out argument; it sets DateTime.MinValue on
                // failure. So this DateTime.Now value never reaches SData. Only a successful parse
                // is copied into the nullable.
                ZP_LastBackupTime_ = DateTime.Now;
                // DateTime.TryParse uses the current culture, so a time written under one date
                // format may fail to parse under another, which leaves LastBackupTime null.
                if (DateTime.TryParse(ZW_LastBackupTime_, out ZP_LastBackupTime_))
                {
                    ZP_LastBackupTime = ZP_LastBackupTime_;
                }
            }

            // Same rule as the backup time: empty or unparseable text leaves DownloadTime null.
            DateTime? ZP_DownloadTime = null;
            // Same nullable pattern; only the source entry differs.
            DateTime ZP_DownloadTime_;
            if (!string.IsNullOrEmpty(ZW_StrDownload_))
            {
                ZP_DownloadTime_ = DateTime.Now;
                if (DateTime.TryParse(ZW_StrDownload_, out ZP_DownloadTime_))
                {
                    ZP_DownloadTime = ZP_DownloadTime_;
                }
            }

            // Same rule again for DownloadNewTime: null unless the text parses as a date.
            DateTime? ZP_DownloadNewTime = null;
            // Third use of the same pattern.
            DateTime ZP_DownloadNewTime_;
            if (!string.IsNullOrEmpty(ZW_StrDownloadNewTime_))
            {
                ZP_DownloadNewTime_ = DateTime.Now;
                if (DateTime.TryParse(ZW_StrDownloadNewTime_, out ZP_DownloadNewTime_))
                {
                    ZP_DownloadNewTime = ZP_DownloadNewTime_;
                }
            }
            // The tag print column and row counts are read through GetInstance() rather than this
            // object. They are stored as raw strings with no default, so an absent entry gives
            // whatever IniReadValue returns for a missing key.
            SData.TagPrintCols1 = GetInstance().IniReadValue("POS", INIType.TagPrintCols.ToString());
            // Slots 2 to 4 follow the same raw-copy rule as slot 1.
            SData.TagPrintCols2 = GetInstance().IniReadValue("POS", INIType.TagPrintCols2.ToString());
            SData.TagPrintCols3 = GetInstance().IniReadValue("POS", INIType.TagPrintCols3.ToString());
            SData.TagPrintCols4 = GetInstance().IniReadValue("POS", INIType.TagPrintCols4.ToString());
            SData.TagPrintRows1 = GetInstance().IniReadValue("POS", INIType.TagPrintRows.ToString());
            SData.TagPrintRows2 = GetInstance().IniReadValue("POS", INIType.TagPrintRows2.ToString());
            SData.TagPrintRows3 = GetInstance().IniReadValue("POS", INIType.TagPrintRows3.ToString());
            SData.TagPrintRows4 = GetInstance().IniReadValue("POS", INIType.TagPrintRows4.ToString());

            // These three reads come after assignment has begun; none of them depends on SData, so
            // their position does not change the result.
            string ZW_OpenGoodWeigh_ = IniReadValue("POS", INIType.OpenGoodWeigh.ToString());
            string ZW_RetrunNo_ = IniReadValue("POS", INIType.isReturn.ToString());
            string ZW_Settle_ = IniReadValue("POS", INIType.IsSettle.ToString());

            // OpenGoodWeigh is true for any non-empty value other than "0". Examples: "1" or "yes"
            // gives true; "" or "0" gives false.
            SData.OpenGoodWeigh = !string.IsNullOrEmpty(ZW_OpenGoodWeigh_) && string.Compare(ZW_OpenGoodWeigh_, "0", true) != 0 ? true : false;

            //结账机号
            string ZW_NSTerminalNo = IniReadValue("POS", INIType.NSterminalNo.ToString());

            // RatioPrice later becomes a decimal, falling back to 1.00.
            string ZW_RatioPrice_ = IniReadValue("POS", INIType.RatioPrice.ToString());

            string ZW_AiAutoManual_ = IniReadValue("POS", INIType.AiAutoManual.ToString());
            string ZW_AiShopChangePricePrint_ = IniReadValue("POS", INIType.AiShopChangePricePrint.ToString());

            string ZW_NdisAlChangePrice_ = IniReadValue("POS", INIType.NdisAlChangePrice.ToString());

            // DiscountList is kept as one opaque string with an empty default.
            string ZW_DiscountList_ = IniReadValue("POS", INIType.DiscountList.ToString());

            string ZW_SelectItemIsAdd_ = IniReadValue("POS", INIType.SelectItemIsAdd.ToString());

            string ZW_SelectItemIsAddNew_ = IniReadValue("POS", INIType.SelectItemIsAddNew.ToString());

            string ZW_HideGridDisCount_ = IniReadValue("POS", INIType.HideGridDisCount.ToString());

            string ZW_ShowStock_ = IniReadValue("POS", INIType.ShowStock.ToString());

            string ZW_ItemSelectUpdateQty_ = IniReadValue("POS", INIType.ItemSelectUpdateQty.ToString());

            string ZW_IsOpenCustPayNoneedPwd_ = IniReadValue("POS", INIType.IsOpenCustPayNoneedPwd.ToString());

            string ZW_ShopTrolleyPrice_ = IniReadValue("POS", INIType.ShopTrolleyPrice.ToString());

            string ZW_SimplifiedToTraditional_ = IniReadValue("POS", INIType.SimplifiedToTraditional.ToString());

            // SetShowFunction and, two lines down, SetCustomKeys are the two entries whose default
            // is null.
            string ZW_SetShowFunction_ = IniReadValue("POS", INIType.SetShowFunction.ToString());

            string ZW_SetCustomKeys_ = IniReadValue("POS", INIType.SetCustomKeys.ToString());

            string ZW_PrintSalesReport_ = IniReadValue("POS", INIType.PrintSalesReport.ToString());

            string ZW_PrtCardBuyPrintHideCode_ = IniReadValue("POS", INIType.PrtCardBuyPrintHideCode.ToString());

            string ZW_ShowWxZfbPayCode_ = IniReadValue("POS", INIType.ShowWxZfbPayCode.ToString());

            string ZW_ShowXJPayVoiceAmt_ = IniReadValue("POS", INIType.ShowXJPayVoiceAmt.ToString());

            string ZW_LocalPay_ = IniReadValue("POS", INIType.LocalPay.ToString());

            string ZW_ReverseQty_ = IniReadValue("POS", INIType.ReverseQty.ToString());

            string ZW_AddWeight_ = IniReadValue("POS", INIType.AddWeight.ToString());


            // Four label compatible mode entries and the rotation switch, each falling back to
            // "0".
            string ZW_LabelCompatibleMode_ = IniReadValue("POS", INIType.LabelCompatibleMode.ToString());
            string ZW_TagLabelCompatibleMode_ = IniReadValue("POS", INIType.TagLabelCompatibleMode.ToString());
            string ZW_PrepackLabelCompatibleMode_ = IniReadValue("POS", INIType.PrepackLabelCompatibleMode.ToString());
            string ZW_AmtLabelCompatibleMode_ = IniReadValue("POS", INIType.AmtLabelCompatibleMode.ToString());
            string ZW_YKMYJRotate180_ = IniReadValue("POS", INIType.YKMYJRotate180.ToString());
            // MainLogoFilePath is kept as text; empty means no path is set.
            string ZW_MainLogoFilePath_ = IniReadValue("POS", INIType.MainLogoFilePath.ToString());

            string ZW_IsOpenUpItemDownBarCode = IniReadValue("POS", INIType.IsOpenUpItemDownBarCode.ToString());
            string ZW_UpItemDownBarCodeList = IniReadValue("POS", INIType.UpItemDownBarCodeList.ToString());
            // PayCountdown later falls back to "180" as text.
            string ZW_PayCountdown_ = IniReadValue("POS", INIType.PayCountdown.ToString());

            string ZW_GiftTicketType_ = IniReadValue("POS", INIType.GiftTicketType.ToString());

            string ZW_ShowYdPay_ = IniReadValue("POS", INIType.ShowYdPay.ToString());
            string ZW_DisOrderPay_ = IniReadValue("POS", INIType.DisOrderPay.ToString());
            string ZW_ShowCustPay_ = IniReadValue("POS", INIType.ShowCustPay.ToString());
            // CustPayAmt is a ';'-separated list; CustFixedAmt falls back to "0,0".
            string ZW_CustPayAmt_ = IniReadValue("POS", INIType.CustPayAmt.ToString());
            string ZW_ContinueCustPay_ = IniReadValue("POS", INIType.ContinueCustPay.ToString());
            string ZW_CustFixedAmt_ = IniReadValue("POS", INIType.CustFixedAmt.ToString());

            string ZW_IcSoundBees_ = IniReadValue("POS", INIType.IcSoundBees.ToString());
            string ZW_CustreChargeactItemIsShowCode_ = IniReadValue("POS", INIType.CustreChargeactItemIsShowCode.ToString());

            // OpenReadCard and OpenIdentity later become true only for the text "1".
            string ZW_OpenReadCard_ = IniReadValue("POS", INIType.OpenReadCard.ToString());
            string ZW_OpenIdentity_ = IniReadValue("POS", INIType.OpenIdentity.ToString());
            string ZW_IdentityCom_ = IniReadValue("POS", INIType.IdentityCom.ToString());
            string ZW_IdentityBaud_ = IniReadValue("POS", INIType.IdentityBaud.ToString());

            string ZW_IsOpenUpScreenMain_ = IniReadValue("POS", INIType.IsOpenUpScreenMain.ToString());
            string ZW_IsOpenAutoLogin_ = IniReadValue("POS", INIType.IsOpenAutoLogin.ToString());

            // The auto-login password is copied as text with an empty default.
            string ZW_AutoLoginPassword_ = IniReadValue("POS", INIType.AutoLoginPassword.ToString());

            string ZW_IsClothingLoadMsMain_ = IniReadValue("POS", INIType.IsClothingLoadMsMain.ToString());

            string ZW_CustRechargeUpperlimitPrice_ = IniReadValue("POS", INIType.CustRechargeUpperlimitPrice.ToString());

            string ZW_AllowCancelAmtTips_ = IniReadValue("POS", INIType.AllowCancelAmtTips.ToString());
            string ZW_DownPrintItemLabelRuiLang_ = IniReadValue("POS", INIType.DownPrintItemLabelRuiLang.ToString());

            string ZW_ItemLabelPrintCell_ = IniReadValue("POS", INIType.ItemLabelPrintCell.ToString());

            // PrintItemLabelJsonList later falls back to a JSON array of eight templates.
            string ZW_PrintItemLabelJsonList_ = IniReadValue("POS", INIType.PrintItemLabelJsonList.ToString());

            string ZW_AndroidOpenRepeatPrint_ = IniReadValue("POS", INIType.AndroidOpenRepeatPrint.ToString());

            // PayVoicePlayingTime's default depends on Voice.IsWin10.
            string ZW_PayVoicePlayingTime_ = IniReadValue("POS", INIType.PayVoicePlayingTime.ToString());

            string ZW_PayPlayVoiceVolume_ = IniReadValue("POS", INIType.PayPlayVoiceVolume.ToString());

            string ZW_VolumeInputDevices_ = IniReadValue("POS", INIType.VolumeInputDevices.ToString());

            string ZW_WMPrintTypeDrive_ = IniReadValue("POS", INIType.WMPrintTypeDrive.ToString());

            string ZW_IsOpenNoCodeItemIsWeight_ = IniReadValue("POS", INIType.IsOpenNoCodeItemIsWeight.ToString());

            string ZW_NoCodeMerger_ = IniReadValue("POS", INIType.NoCodeMerger.ToString());

            string ZW_DownPyCode_ = IniReadValue("POS", INIType.DownPyCode.ToString());

            // This key lives in the "DeveloperSetting" section, not "POS". Writing it under "POS"
            // would leave the built-in column list in effect.
            string ZW_IsCloumnDisplay_ = IniReadValue("DeveloperSetting", INIType.IsCloumnDisplay.ToString());

            string ZW_PrintSaleCode_ = IniReadValue("POS", INIType.PrintSaleCode.ToString());

            string ZW_YunPrintNew_ = IniReadValue("POS", INIType.YunPrintNew.ToString());

            // Read through GetInstance(), which is the same object as this one because only
            // GetInstance calls the constructor. The value feeds SData.LabelValue through
            // int.Parse, so non-numeric text throws.
            string ZW_AclasLabel = GetInstance().IniReadValue("POS", INIType.AclasLabel.ToString());

            string ZW_AutoCoupon_ = GetInstance().IniReadValue("POS", INIType.AutoCoupon.ToString());

            string ZW_CouponTip_ = GetInstance().IniReadValue("POS", INIType.CouponTip.ToString());
            string ZW_ExSelectMan_ = GetInstance().IniReadValue("POS", INIType.ExSelectMan.ToString());

            // The terminal number, read from the key NSterminalNo, is copied raw.
            SData.NSTerminalNo = ZW_NSTerminalNo;

            SData.FaceRecognition = ZW_CustFaceRecognition;

            // FaceDivSelect is an int from DataParse.GetInt, with no default of its own.
            SData.FaceDivSelect = DataParse.GetInt(ZW_intFaceDIVSelect);

            // An empty entry gives false; otherwise the text is interpreted by
            // ConvertData.GetBoolValue.
            SData.TwoFace = ZW_ScreenFace == null || string.IsNullOrEmpty(ZW_ScreenFace) ? false : ConvertData.GetBoolValue(ZW_ScreenFace);

            // The key custCash decides OpenCustCash; empty gives false, anything else goes through
            // GetBoolValue.
            SData.OpenCustCash = ZW_IsCashPayment == null || string.IsNullOrEmpty(ZW_IsCashPayment) ? false : ConvertData.GetBoolValue(ZW_IsCashPayment);

            // The nullable built above; null means the entry was empty or did not parse.
            SData.LastBackupTime = ZP_LastBackupTime;
            SData.Database = ZW_StrDatabase_;
            SData.DataSource = ZW_TxtDataSource_;
            SData.UserId = ZW_TxtUserId_;
            // The database password is passed through exactly as stored in the file.
            SData.Password = ZW_TxtPassword_;
            // Port stays text; nothing here checks that it is a number.
            SData.Port = ZW_TxtPort_;
            SData.Posid = ZW_TxtPOSId_;
            SData.SalePrinter = ZW_TxtPrint_;
            SData.OrderPrinter = ZW_TxtOrderPrint_;
            SData.OrderChuDaPrinter = ZW_TxtOrderChuDaPrint_;
            SData.TagPrinter = ZW_TxtTagPrint_;
            SData.LablePrinter = ZW_TxtLablePrint_;
            SData.JZGDLabel = ZW_TxtJZGDLabel_;
            SData.PreLabel = ZW_TxtPreLabel_;
            // StylusOrA4Printer is copied raw, with no default.
            SData.StylusOrA4Printer = ZW_ChkStylusOrA4Printer;
            // IsNeedPrint and isNeedTagPrint are integers. ConvertData.GetIntValue decides what an
            // empty entry becomes; no default is written here.
            SData.IsNeedPrint = ConvertData.GetIntValue(ZW_ChkIsNeedPrint_);
            // These two stay strings, and an empty entry becomes "" rather than a default flag
            // value.
            SData.IsNeedOrderPrint = !string.IsNullOrEmpty(ZW_ChkIsNeedOrderPrint_) ? ZW_ChkIsNeedOrderPrint_ : "";
            // OpenNoMessage stays text; empty becomes "".
            SData.OpenNoMessage = !string.IsNullOrEmpty(ZW_ChkShowMessages_) ? ZW_ChkShowMessages_ : "";
            SData.isNeedTagPrint = ConvertData.GetIntValue(ZW_ChkIsNeedTagPrint_);
            // DownloadTime and DownloadNewTime take the nullables built above; null means missing
            // or unparsable.
            SData.DownloadTime = ZP_DownloadTime;
            SData.DownloadNewTime = ZP_DownloadNewTime;
            // Convert.ToBoolean only accepts "True" or "False", in any letter case, with
            // surrounding white space allowed. Text such as "1" or "0" throws FormatException. The
            // entries read through ConvertData.GetBoolValue do not share this restriction.
            SData.OpenDisplayWeight = !string.IsNullOrEmpty(ZW_ChkDisplayWeight_) ? Convert.ToBoolean(ZW_ChkDisplayWeight_) : false;
            // Empty defaults to true here. Any non-empty value must still be "True" or "False".
            SData.OpenDisplayNoCode = !string.IsNullOrEmpty(ZW_ChkShowItemCode_) ? Convert.ToBoolean(ZW_ChkShowItemCode_) : true;
            // Like OpenDisplayNoCode, OpenAutoPos is true when empty. Examples: "" gives true,
            // "false" gives false, "0" throws FormatException.
            SData.OpenAutoPos = !string.IsNullOrEmpty(ZW_ChkAutopos_) ? Convert.ToBoolean(ZW_ChkAutopos_) : true;
            // MeasureFlagNo stays a string and defaults to "4".
            SData.MeasureFlagNo = !string.IsNullOrEmpty(ZW_StrMeasureFlagNo_) ? ZW_StrMeasureFlagNo_ : "4";
            // The value comes from the key IsCloudHuose. Examples: "" gives true, "False" gives
            // false, "1" throws FormatException and aborts the load.
            SData.IsCloud = !string.IsNullOrEmpty(ZW_ChkIsCloud_) ? Convert.ToBoolean(ZW_ChkIsCloud_) : true;

            // The three item print modes stay text and fall back to "0".
            SData.IsPrintItem = !string.IsNullOrEmpty(ZW_ChkIsPrintItem_) ? ZW_ChkIsPrintItem_ : "0";
            SData.IsPrintItemFZ = !string.IsNullOrEmpty(ZW_ChkIsPrintItemFZ_) ? ZW_ChkIsPrintItemFZ_ : "0";
            SData.IsPrintItemHP = !string.IsNullOrEmpty(ZW_ChkIsPrintItemHP_) ? ZW_ChkIsPrintItemHP_ : "0";

            // Empty gives false; any other text goes through GetBoolValue.
            SData.OpenSetDeductType = ZW_ChkOpenSetDeductType_ == null || string.IsNullOrEmpty(ZW_ChkOpenSetDeductType_) ? false : ConvertData.GetBoolValue(ZW_ChkOpenSetDeductType_);
            // DeductType defaults to "N", and PosType on the line after next defaults to "M".
            // Consumers compare these letters as strings.
            SData.DeductType = !string.IsNullOrEmpty(ZW_StrDeductType_) ? ZW_StrDeductType_ : "N";
            // string.Empty here is the same value as the "" used elsewhere.
            SData.DeductValue = !string.IsNullOrEmpty(ZW_StrDeductValue_) ? ZW_StrDeductValue_ : string.Empty;
            SData.PosType = !string.IsNullOrEmpty(ZW_StrPosType_) ? ZW_StrPosType_ : "M";

            SData.OpenOtherCustPay = ZW_ChkOpenOtherCustPay_ == null || string.IsNullOrEmpty(ZW_ChkOpenOtherCustPay_) ? false : ConvertData.GetBoolValue(ZW_ChkOpenOtherCustPay_);

            SData.SocketServeIP = ZW_StrSocketServeIP_;
            SData.SocketClientIP = ZW_StrSocketClientIP_;
            // IsSocket has no empty check, unlike most flags here; GetBoolValue decides what ""
            // becomes.
            SData.IsSocket = ConvertData.GetBoolValue(ZW_ChkIsSocket_);

            // From here to IsShowSearchKeyboard, each flag is false when empty except
            // CustTimesPrint and IsServerSalesPrint, which default to true.
            SData.IsPrintRecharge = !string.IsNullOrEmpty(ZW_ChkIsPrintRecharge_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintRecharge_) : false;

            SData.CustTimesPrint = !string.IsNullOrEmpty(ZW_ChkCustTimesPrint_) ? ConvertData.GetBoolValue(ZW_ChkCustTimesPrint_) : true;

            SData.IsOverdueCustTimes = !string.IsNullOrEmpty(ZW_ChkIsOverdueCustTimes_) ? ConvertData.GetBoolValue(ZW_ChkIsOverdueCustTimes_) : false;
            SData.IsServerSalesPrint = !string.IsNullOrEmpty(ZW_ChkIsServerSalesPrint) ? ConvertData.GetBoolValue(ZW_ChkIsServerSalesPrint) : true;
            SData.IsPrintShopCard = !string.IsNullOrEmpty(ZW_ChkIsPrintShopCard_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintShopCard_) : false;
            SData.IsPrintCouponBuy = !string.IsNullOrEmpty(ZW_ChkIsPrintCouponBuy_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintCouponBuy_) : false;
            SData.IsPrintCustCash = !string.IsNullOrEmpty(ZW_ChkIsPrintCsutCash_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintCsutCash_) : false;
            SData.IsPrintExItem = !string.IsNullOrEmpty(ZW_ChkIsPrintExItem_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintExItem_) : false;
            SData.IsPrintBlanking = !string.IsNullOrEmpty(ZW_ChkIsPrintBlanking_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintBlanking_) : false;
            SData.IsShowSearchKeyboard = !string.IsNullOrEmpty(ZW_ChkIsShowSearchKeyboard_) ? ConvertData.GetBoolValue(ZW_ChkIsShowSearchKeyboard_) : false;

            // Print counts stay strings; "1" is used when empty and no range check is made, so "0"
            // or "-1" is passed through.
            SData.PrintRechargeNum = !string.IsNullOrEmpty(ZW_StrPrintRechargeNum_) ? ZW_StrPrintRechargeNum_ : "1";
            SData.PrintDayEndNum = !string.IsNullOrEmpty(ZW_StrPrintDayEndNum_) ? ZW_StrPrintDayEndNum_ : "1";
            SData.PrintCouponBuyNum = !string.IsNullOrEmpty(ZW_StrPrintCouponBuyNum_) ? ZW_StrPrintCouponBuyNum_ : "1";
            SData.PrintExItemNum = !string.IsNullOrEmpty(ZW_StrPrintExItemNum_) ? ZW_StrPrintExItemNum_ : "1";
            SData.PrintBlankingNum = !string.IsNullOrEmpty(ZW_StrPrintBlankingNum_) ? ZW_StrPrintBlankingNum_ : "1";
            SData.PrintNumBuyTimes = !string.IsNullOrEmpty(ZW_StrPrintNumBuyTimes_) ? ZW_StrPrintNumBuyTimes_ : "1";
            SData.PrintNumBuySaleTimes = !string.IsNullOrEmpty(ZW_StrPrintNumBuySaleTimes_) ? ZW_StrPrintNumBuySaleTimes_ : "1";
            // IsUploadSalesData defaults to true.
            SData.IsUploadSalesData = !string.IsNullOrEmpty(ZW_ChkIsUploadSalesData_) ? ConvertData.GetBoolValue(ZW_ChkIsUploadSalesData_) : true;

            SData.IsShowPayBackground = !string.IsNullOrEmpty(ZW_IsShowPayBackground) ? ConvertData.GetBoolValue(ZW_IsShowPayBackground) : true;

            SData.ShowAbnormal = !string.IsNullOrEmpty(ZW_ShowAbnormal) ? ConvertData.GetBoolValue(ZW_ShowAbnormal) : false;

            // The purchase price is shown unless the entry is exactly "No", in any letter case.
            // Empty or any other text shows it. Examples: "no" gives false; "" or "Yes" gives
            // true.
            SData.isShowPurchasePrice = string.IsNullOrEmpty(ZW_IsShowPurchasePrice) || string.Compare(ZW_IsShowPurchasePrice, "No", true) != 0 ? true : false;
            // The next three flags work the opposite way: they are true only when the entry is
            // "Yes", in any letter case. Empty or any other text gives false.
            SData.isShowRetailPrice = string.IsNullOrEmpty(ZW_IsShowRetailPrice) || string.Compare(ZW_IsShowRetailPrice, "Yes", true) != 0 ? false : true;
            SData.isUpdatePurchase = string.IsNullOrEmpty(ZW_IsUpdatePurch) || string.Compare(ZW_IsUpdatePurch, "Yes", true) != 0 ? false : true;
            SData.isUpdateVendor = string.IsNullOrEmpty(ZW_IsUpdateVendor) || string.Compare(ZW_IsUpdateVendor, "Yes", true) != 0 ? false : true;
            // OpenColor defaults to true when empty. A non-empty value must be "True" or "False",
            // or Convert.ToBoolean throws.
            SData.OpenColor = string.IsNullOrEmpty(ZW_OpenColor) ? true : Convert.ToBoolean(ZW_OpenColor);
            // Like the three flags above, isRbnreckon is true only for "Yes".
            SData.isRbnreckon = string.IsNullOrEmpty(ZW_IsShowRbnreckonYes) || string.Compare(ZW_IsShowRbnreckonYes, "Yes", true) != 0 ? false : true;

            // The cloud timeout is a long that defaults to 3000. Non-numeric text makes long.Parse
            // throw FormatException, and a value beyond the long range throws OverflowException.
            SData.CloudTimeOut = !string.IsNullOrEmpty(ZW_StrCloudTimeOut_) ? long.Parse(ZW_StrCloudTimeOut_) : 3000L;
            // NetWorkState defaults to true; the two flags after it default to false.
            SData.NetWorkState = !string.IsNullOrEmpty(ZW_StrNetWorkState_) ? ConvertData.GetBoolValue(ZW_StrNetWorkState_) : true;
            SData.IsPriceOrTotal = !string.IsNullOrEmpty(ZW_ChkIsPriceOrTotal_) ? ConvertData.GetBoolValue(ZW_ChkIsPriceOrTotal_) : false;
            SData.IsAllElecIp = !string.IsNullOrEmpty(ZW_ChkIsAllElecIp_) ? ConvertData.GetBoolValue(ZW_ChkIsAllElecIp_) : false;
            // AccurateQuery is normalised to one of "0", "1" or "2". The comparisons are exact and
            // case-sensitive. Examples: "1" or "true" gives "1"; "2" gives "2"; "True", "3" or ""
            // gives "0".
            string ZW_AccurateQuery = "0";
            // Only a non-empty entry is examined; empty stays at the preset "0".
            if (!string.IsNullOrEmpty(ZW_StrAccurateQuery_))
            {
                // Only these exact spellings give "1"; "TRUE" or "yes" fall through and leave "0".
                if (ZW_StrAccurateQuery_ == "1" || ZW_StrAccurateQuery_ == "true")
                {
                    ZW_AccurateQuery = "1";
                }
                // No text can equal both "1" and "2", so at most one of the two ifs fires and
                // their order does not matter.
                if (ZW_StrAccurateQuery_ == "2")
                {
                    ZW_AccurateQuery = "2";
                }
            }
            SData.AccurateQuery = ZW_AccurateQuery;

            SData.AutomaticManualSelectCust = !string.IsNullOrEmpty(ZW_ChkAutomaticManualSelectCust_) ? ConvertData.GetBoolValue(ZW_ChkAutomaticManualSelectCust_) : false;
            SData.AmtRateQuery = !string.IsNullOrEmpty(ZW_ChkAmtRateQuery_) ? ConvertData.GetBoolValue(ZW_ChkAmtRateQuery_) : false;

            SData.IsLinkCashBox = !string.IsNullOrEmpty(ZW_ChkIsLinkCashBox_) ? ConvertData.GetBoolValue(ZW_ChkIsLinkCashBox_) : false;
            // LinkCashBoxType falls back to "1".
            SData.LinkCashBoxType = !string.IsNullOrEmpty(ZW_StrLinkCashBoxType_) ? ZW_StrLinkCashBoxType_ : "1";
            // The cash box instruction is a comma-separated byte list kept as text. This default
            // is used when none is configured.
            SData.LinkCashBoxInst = !string.IsNullOrEmpty(ZW_StrLinkCashBoxInst_) ? ZW_StrLinkCashBoxInst_ : "27,112,0,128,128";
            // StrPayRemark falls back to "".
            SData.StrPayRemark = !string.IsNullOrEmpty(ZW_StrStrPayRemark_) ? ZW_StrStrPayRemark_ : "";

            // IsLinkCustScreen defaults to false; the port and baud rate below are used only as
            // text.
            SData.IsLinkCustScreen = !string.IsNullOrEmpty(ZW_ChkIsLinkCustScreen_) ? ConvertData.GetBoolValue(ZW_ChkIsLinkCustScreen_) : false;
            // The customer display defaults to serial port COM1 at 2400 baud. Both values stay
            // strings.
            SData.LinkCustScreenPort = !string.IsNullOrEmpty(ZW_StrLinkCustScreenPort_) ? ZW_StrLinkCustScreenPort_ : "COM1";
            SData.LinkCustScreenBaudRate = !string.IsNullOrEmpty(ZW_StrLinkCustScreenBaudRate_) ? ZW_StrLinkCustScreenBaudRate_ : "2400";

            // MergeItem defaults to "2", while the related merge options next to it default to
            // "0".
            SData.MergeItem = !string.IsNullOrEmpty(ZW_ChkMergeItem_) ? ZW_ChkMergeItem_ : "2";
            // PrintMergeItem and DisplayDiscount fall back to "0", independent of MergeItem's "2".
            SData.PrintMergeItem = !string.IsNullOrEmpty(ZW_ChkPrintMergeItem_) ? ZW_ChkPrintMergeItem_ : "0";
            SData.DisplayDiscount = !string.IsNullOrEmpty(ZW_ChkDisplayDisCount_) ? ZW_ChkDisplayDisCount_ : "0";

            // MergeItemType also falls back to "0", independent of MergeItem.
            SData.MergeItemType = !string.IsNullOrEmpty(ZW_ChkMergeItemType_) ? ZW_ChkMergeItemType_ : "0";

            // The keyboard, item code, self number and VIP price display flags all default to
            // false.
            SData.KeyBoard = !string.IsNullOrEmpty(ZW_ChkKeyBoard_) ? ConvertData.GetBoolValue(ZW_ChkKeyBoard_) : false;
            SData.ShowItemCode = !string.IsNullOrEmpty(ZW_ChkShowItemCode) ? ConvertData.GetBoolValue(ZW_ChkShowItemCode) : false;
            SData.ShowItemSelfNum = !string.IsNullOrEmpty(ZW_ChkShowItemSelfNum) ? ConvertData.GetBoolValue(ZW_ChkShowItemSelfNum) : false;
            SData.ShowVipPrice = !string.IsNullOrEmpty(ZW_ChkShowVipPrice) ? ConvertData.GetBoolValue(ZW_ChkShowVipPrice) : false;

            // SkinBD and LogisticsType further down are copied raw, with no default.
            SData.SkinBD = ZW_ChkSkinBD_;
            // Colours are "R,G,B" strings. Example: "60,108,196" is red 60, green 108, blue 196.
            SData.GridColorStr = !string.IsNullOrEmpty(ZW_StrGridColorStr_) ? ZW_StrGridColorStr_ : "60,108,196";
            // The label colour uses the same "R,G,B" form with its own default.
            SData.YunLabelColorStr = !string.IsNullOrEmpty(ZW_StrYunLabelColorStr_) ? ZW_StrYunLabelColorStr_ : "0,128,192";
            // The settings key and suspend key strings fall back to "".
            SData.HWSettingKeyStr = !string.IsNullOrEmpty(ZW_StrHWSettingKeyStr_) ? ZW_StrHWSettingKeyStr_ : "";
            SData.SuspendKeyStr = !string.IsNullOrEmpty(ZW_StrSuspendKeyStr_) ? ZW_StrSuspendKeyStr_ : "";
            SData.OpenCustomTableHand = !string.IsNullOrEmpty(ZW_StrOpenCustomTableHand_) ? ZW_StrOpenCustomTableHand_ : "";
            // WMCustomEdit falls back to a fixed Chinese phrase, stored and passed on as text.
            SData.WMCustomEdit = !string.IsNullOrEmpty(ZW_StrWMCustomEdit_) ? ZW_StrWMCustomEdit_ : "骑手已送达";
            // The page header height and margins stay decimal strings such as "1.5" and "0.25".
            // The right margin defaults to "0.0", unlike the other three margins.
            SData.HWPageHeaderHeight = !string.IsNullOrEmpty(ZW_StrHWPageHeaderHeight_) ? ZW_StrHWPageHeaderHeight_ : "1.5";
            SData.HWTopMargin = !string.IsNullOrEmpty(ZW_StrHWTopMargin_) ? ZW_StrHWTopMargin_ : "0.25";
            SData.HWBottomMargin = !string.IsNullOrEmpty(ZW_StrHWBottomMargin_) ? ZW_StrHWBottomMargin_ : "0.25";
            SData.HWLeftMargin = !string.IsNullOrEmpty(ZW_StrHWLeftMargin_) ? ZW_StrHWLeftMargin_ : "0.25";
            SData.HWRightMargin = !string.IsNullOrEmpty(ZW_StrHWRightMargin_) ? ZW_StrHWRightMargin_ : "0.0";
            // IsPrintInComeOut and IsPrintWMCGD default to true.
            SData.IsPrintInComeOut = !string.IsNullOrEmpty(ZW_ChkIsPrintInComeOut_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintInComeOut_) : true;
            SData.IsPrintWMCGD = !string.IsNullOrEmpty(ZW_ChkIsPrintWMCGD_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintWMCGD_) : true;
            // Copied raw; an absent entry stays "".
            SData.LogisticsType = ZW_CboLogisticsType_;
            SData.IsPrintRechargeReturn = !string.IsNullOrEmpty(ZW_ChkIsPrintRechargReturn_) ? ConvertData.GetBoolValue(ZW_ChkIsPrintRechargReturn_) : true;
            // PFPrintPaper falls back to "A4Half".
            SData.PFPrintPaper = !string.IsNullOrEmpty(ZW_PFPrintPaperList_) ? ZW_PFPrintPaperList_ : "A4Half";
            // The field is spelled SalesSatusEnum; it falls back to "0".
            SData.SalesSatusEnum = !string.IsNullOrEmpty(ZW_SalesStatusEnum_) ? ZW_SalesStatusEnum_ : "0";
            // MPayCode falls back to "ZW".
            SData.MPayCode = !string.IsNullOrEmpty(ZW_mpayCode_) ? ZW_mpayCode_ : "ZW";

            // ReceiveWMOrder and PrePicking are read and assigned in one place rather than in the
            // raw-read block; both fall back to "0".
            string ZW_ReceiveWMOrder = IniReadValue("POS", INIType.ReceiveWMOrder.ToString());
            SData.ReceiveWMOrder = !string.IsNullOrEmpty(ZW_ReceiveWMOrder) ? ZW_ReceiveWMOrder : "0";
            string ZW_PrePicking = IniReadValue("POS", INIType.PrePicking.ToString());
            SData.PrePicking = !string.IsNullOrEmpty(ZW_PrePicking) ? ZW_PrePicking : "0";
            // IsPrintPickUpPart, IsPrintMaiLing and IsPrintHK default to true; IsPickUpPartRemark
            // and IsPrintSalesDetail default to false.
            SData.IsPrintPickUpPart = !string.IsNullOrEmpty(ZW_IsPrintPickUpPart) ? ConvertData.GetBoolValue(ZW_IsPrintPickUpPart) : true;
            SData.IsPickUpPartRemark = !string.IsNullOrEmpty(ZW_IsPickUpPartRemark) ? ConvertData.GetBoolValue(ZW_IsPickUpPartRemark) : false;
            SData.IsPrintMaiLing = !string.IsNullOrEmpty(ZW_IsPrintMaiLing) ? ConvertData.GetBoolValue(ZW_IsPrintMaiLing) : true;
            SData.IsPrintHK = !string.IsNullOrEmpty(ZW_IsPrintHK) ? ConvertData.GetBoolValue(ZW_IsPrintHK) : true;
            SData.IsPrintSalesDetail = !string.IsNullOrEmpty(ZW_IsPrintSalesDetail) ? ConvertData.GetBoolValue(ZW_IsPrintSalesDetail) : false;
            // ZW_wholesContent already holds the built-in JSON when the entry was empty.
            SData.WholesContent = ZW_wholesContent;

            // Falls back to the word "rate".
            SData.IsDiscountDisplay = !string.IsNullOrEmpty(ZW_IsDiscountDisplay) ? ZW_IsDiscountDisplay : "rate";
            // IsReceiveData defaults to true; CloseWebSocketUpdateData on the next line to false.
            SData.IsReceiveData = !string.IsNullOrEmpty(ZW_IsReceiveData) ? ConvertData.GetBoolValue(ZW_IsReceiveData) : true;
            SData.CloseWebSocketUpdateData = !string.IsNullOrEmpty(ZW_CloseWebSocketUpdateData) ? ConvertData.GetBoolValue(ZW_CloseWebSocketUpdateData) : false;

            // The drive instruction ints are copied as parsed; zero stays zero here, unlike the
            // gaps below.
            SData.IsTagDriveInstructions = ZW_IsTagDriveInstructions_;
            SData.IsTagDriveInstructions2 = ZW_IsTagDriveInstructions2_;
            SData.IsTagDriveInstructions3 = ZW_IsTagDriveInstructions3_;
            SData.IsTagDriveInstructions4 = ZW_IsTagDriveInstructions4_;
            SData.IsLableDriveInstructions = ZW_IsLableDriveInstructions_;
            SData.IsLableDriveInstructionsCustom = ZW_IsLableDriveInstructionsCustom_;
            SData.IsLableDriveInstructionsCustom1 = ZW_IsLableDriveInstructionsCustom1_;
            SData.IsLableDriveInstructionsCustom2 = ZW_IsLableDriveInstructionsCustom2_;
            SData.IsLableDriveInstructionsCustom3 = ZW_IsLableDriveInstructionsCustom3_;
            SData.IsLableDriveInstructionsCustom4 = ZW_IsLableDriveInstructionsCustom4_;
            SData.IsPrePackageDriveInstructions = ZW_IsPrePackageDriveInstructions_;
            SData.IsAmtDriveInstructions = ZW_IsAmtDriveInstructions_;

            // A gap of zero counts as unset, so an empty, zero or unparsed entry becomes 3.
            // Examples: "" or "0" gives 3; "5" gives 5. Because of this, a gap of 0 cannot be
            // configured.
            SData.IsTagGap = ZW_IsTagGap == 0 ? 3 : ZW_IsTagGap;
            // Tag gaps 2 to 4, label gaps and the prepack and amount gaps repeat the zero-to-3
            // rule, each on its own.
            SData.IsTagGap2 = ZW_IsTagGap2 == 0 ? 3 : ZW_IsTagGap2;
            SData.IsTagGap3 = ZW_IsTagGap3 == 0 ? 3 : ZW_IsTagGap3;
            SData.IsTagGap4 = ZW_IsTagGap4 == 0 ? 3 : ZW_IsTagGap4;
            SData.IsLableGap = ZW_IsLableGap == 0 ? 3 : ZW_IsLableGap;
            SData.IsLableGapCustom = ZW_IsLableGapCustom == 0 ? 3 : ZW_IsLableGapCustom;
            SData.IsLableGapCustom1 = ZW_IsLableGapCustom1 == 0 ? 3 : ZW_IsLableGapCustom1;
            SData.IsLableGapCustom2 = ZW_IsLableGapCustom2 == 0 ? 3 : ZW_IsLableGapCustom2;
            SData.IsLableGapCustom3 = ZW_IsLableGapCustom3 == 0 ? 3 : ZW_IsLableGapCustom3;
            SData.IsLableGapCustom4 = ZW_IsLableGapCustom4 == 0 ? 3 : ZW_IsLableGapCustom4;
            SData.IsPreGap = ZW_IsPreGap == 0 ? 3 : ZW_IsPreGap;
            SData.IsAmtGap = ZW_IsAmtGap == 0 ? 3 : ZW_IsAmtGap;
            // The same zero-means-unset rule applies here, with a default of 2 instead of 3.
            SData.IsBarBaseDot = ZW_IsBarBaseDot == 0 ? 2 : ZW_IsBarBaseDot;
            // IsTagLablePrint defaults to true.
            SData.IsTagLablePrint = !string.IsNullOrEmpty(ZW_IsTagLablePrint) ? ConvertData.GetBoolValue(ZW_IsTagLablePrint) : true;
            SData.IsPrintItemMoreShow = !string.IsNullOrEmpty(ZW_IsPrintItemMoreShow) ? ConvertData.GetBoolValue(ZW_IsPrintItemMoreShow) : false;
            SData.IsStockSetPrintNum = !string.IsNullOrEmpty(ZW_IsStockSetPrintNum) ? ZW_IsStockSetPrintNum : "0";
            // IsGQTomorrowHF falls back to "1"; the others in this group fall back to "0" or "".
            SData.IsGQTomorrowHF = !string.IsNullOrEmpty(ZW_IsGQTomorrowHF) ? ZW_IsGQTomorrowHF : "1";
            SData.IsCreatedTimeOrder = !string.IsNullOrEmpty(ZW_IsCreatedTimeOrder) ? ZW_IsCreatedTimeOrder : "0";
            SData.LabelNoClear = !string.IsNullOrEmpty(ZW_IsClearLabelNO) ? ZW_IsClearLabelNO : "0";
            SData.QuickMenuSelectStr = !string.IsNullOrEmpty(ZW_QuickMenuSelectStr) ? ZW_QuickMenuSelectStr : "";

            // Column counts default to "0", and column clearances below default to "2". Each of
            // the five custom label slots has its own pair.
            SData.ColumnNumber = !string.IsNullOrEmpty(ZW_ColumnNumber) ? ZW_ColumnNumber : "0";
            // Each custom slot falls back to "0" separately, so setting slot 1 leaves slot 2 at
            // "0".
            SData.ColumnNumberCustom = !string.IsNullOrEmpty(ZW_ColumnNumberCustom) ? ZW_ColumnNumberCustom : "0";
            SData.ColumnNumberCustom1 = !string.IsNullOrEmpty(ZW_ColumnNumberCustom1) ? ZW_ColumnNumberCustom1 : "0";
            SData.ColumnNumberCustom2 = !string.IsNullOrEmpty(ZW_ColumnNumberCustom2) ? ZW_ColumnNumberCustom2 : "0";
            SData.ColumnNumberCustom3 = !string.IsNullOrEmpty(ZW_ColumnNumberCustom3) ? ZW_ColumnNumberCustom3 : "0";
            SData.ColumnNumberCustom4 = !string.IsNullOrEmpty(ZW_ColumnNumberCustom4) ? ZW_ColumnNumberCustom4 : "0";

            // Column clearances fall back to "2" for every slot.
            SData.ColumnClearance = !string.IsNullOrEmpty(ZW_ColumnClearance) ? ZW_ColumnClearance : "2";
            SData.ColumnClearanceCustom = !string.IsNullOrEmpty(ZW_ColumnClearanceCustom) ? ZW_ColumnClearanceCustom : "2";
            SData.ColumnClearanceCustom1 = !string.IsNullOrEmpty(ZW_ColumnClearanceCustom1) ? ZW_ColumnClearanceCustom1 : "2";
            SData.ColumnClearanceCustom2 = !string.IsNullOrEmpty(ZW_ColumnClearanceCustom2) ? ZW_ColumnClearanceCustom2 : "2";
            SData.ColumnClearanceCustom3 = !string.IsNullOrEmpty(ZW_ColumnClearanceCustom3) ? ZW_ColumnClearanceCustom3 : "2";
            SData.ColumnClearanceCustom4 = !string.IsNullOrEmpty(ZW_ColumnClearanceCustom4) ? ZW_ColumnClearanceCustom4 : "2";

            // IsOrder defaults to true; IsAiServer and the WG flags below default to false except
            // IsWGShowZL.
            SData.IsOrder = !string.IsNullOrEmpty(ZW_IsOrder) ? ConvertData.GetBoolValue(ZW_IsOrder) : true;
            SData.OpenRCNoGuding = !string.IsNullOrEmpty(ZW_OpenRCNoGuding) ? ZW_OpenRCNoGuding : "0";
            SData.IsAiServer = !string.IsNullOrEmpty(ZW_IsAiServer) ? ConvertData.GetBoolValue(ZW_IsAiServer) : false;
            SData.IsWGZLNoShowAmt = !string.IsNullOrEmpty(ZW_IsWGZLNoShowAmt) ? ConvertData.GetBoolValue(ZW_IsWGZLNoShowAmt) : false;
            SData.IsWGZLNoShowSalesNo = !string.IsNullOrEmpty(ZW_IsWGZLNoShowSalesNo) ? ConvertData.GetBoolValue(ZW_IsWGZLNoShowSalesNo) : false;
            // IsWGShowZL defaults to true.
            SData.IsWGShowZL = !string.IsNullOrEmpty(ZW_IsWGShowZL) ? ConvertData.GetBoolValue(ZW_IsWGShowZL) : true;
            SData.WGShowZLNoClose = !string.IsNullOrEmpty(ZW_WGShowZLNoClose) ? ConvertData.GetBoolValue(ZW_WGShowZLNoClose) : false;
            SData.KjGsl = !string.IsNullOrEmpty(ZW_KjGsl) ? ConvertData.GetBoolValue(ZW_KjGsl) : false;

            // Printer brand and print offset follow the same pattern for the base slot and custom
            // slots 1 to 4. Each is defaulted independently, so setting one slot does not affect
            // the others.
            SData.PrinterBrand = !string.IsNullOrEmpty(ZW_PrinterBrand) ? ZW_PrinterBrand : "1";
            SData.PrinterBrandCustom = !string.IsNullOrEmpty(ZW_PrinterBrandCustom) ? ZW_PrinterBrandCustom : "1";
            SData.PrinterBrandCustom1 = !string.IsNullOrEmpty(ZW_PrinterBrandCustom1) ? ZW_PrinterBrandCustom1 : "1";
            SData.PrinterBrandCustom2 = !string.IsNullOrEmpty(ZW_PrinterBrandCustom2) ? ZW_PrinterBrandCustom2 : "1";
            SData.PrinterBrandCustom3 = !string.IsNullOrEmpty(ZW_PrinterBrandCustom3) ? ZW_PrinterBrandCustom3 : "1";
            SData.PrinterBrandCustom4 = !string.IsNullOrEmpty(ZW_PrinterBrandCustom4) ? ZW_PrinterBrandCustom4 : "1";

            // Print offsets fall back to "2" for every slot.
            SData.PrintOffset = !string.IsNullOrEmpty(ZW_PrintOffset) ? ZW_PrintOffset : "2";
            SData.PrintOffsetCustom = !string.IsNullOrEmpty(ZW_PrintOffsetCustom) ? ZW_PrintOffsetCustom : "2";
            SData.PrintOffsetCustom1 = !string.IsNullOrEmpty(ZW_PrintOffsetCustom1) ? ZW_PrintOffsetCustom1 : "2";
            SData.PrintOffsetCustom2 = !string.IsNullOrEmpty(ZW_PrintOffsetCustom2) ? ZW_PrintOffsetCustom2 : "2";
            SData.PrintOffsetCustom3 = !string.IsNullOrEmpty(ZW_PrintOffsetCustom3) ? ZW_PrintOffsetCustom3 : "2";
            SData.PrintOffsetCustom4 = !string.IsNullOrEmpty(ZW_PrintOffsetCustom4) ? ZW_PrintOffsetCustom4 : "2";

            // IsPrintWD defaults to true; the sales print options after it fall back to "0".
            SData.IsPrintWD = !string.IsNullOrEmpty(ZW_IsPrintWD) ? ConvertData.GetBoolValue(ZW_IsPrintWD) : true;
            SData.SalesPrintFour = !string.IsNullOrEmpty(ZW_SalesPrintFour) ? ZW_SalesPrintFour : "0";
            SData.SalesPrintFirstSelfNum = !string.IsNullOrEmpty(ZW_Sales_PrintSalemanFirstSelfNum) ? ZW_Sales_PrintSalemanFirstSelfNum : "0";
            SData.SalesPrintQtyPrice = !string.IsNullOrEmpty(ZW_Sales_PrintQtyPrice) ? ZW_Sales_PrintQtyPrice : "0";
            SData.SalesPrintLingTou = !string.IsNullOrEmpty(ZW_Sales_PrintLingTou) ? ZW_Sales_PrintLingTou : "0";
            // IsOutQty defaults to true.
            SData.IsOutQty = !string.IsNullOrEmpty(ZW_IsOutQty) ? ConvertData.GetBoolValue(ZW_IsOutQty) : true;

            // Each of these print flags is false when the entry is empty. Otherwise the text is
            // interpreted by ConvertData.GetBoolValue.
            SData.IsPrintReportLoss = ZW_IsPrintReprotLoss == null || string.IsNullOrEmpty(ZW_IsPrintReprotLoss) ? false : ConvertData.GetBoolValue(ZW_IsPrintReprotLoss);
            // Same empty-gives-false rule as the line above.
            SData.IsPrintReportA4 = ZW_IsPrintReprotA4 == null || string.IsNullOrEmpty(ZW_IsPrintReprotA4) ? false : ConvertData.GetBoolValue(ZW_IsPrintReprotA4);
            SData.IsPrintOrderGoodsA4 = ZW_IsPrintOrderGoodsA4 == null || string.IsNullOrEmpty(ZW_IsPrintOrderGoodsA4) ? false : ConvertData.GetBoolValue(ZW_IsPrintOrderGoodsA4);
            SData.IsPrintAllocating = ZW_IsPrintAllocating == null || string.IsNullOrEmpty(ZW_IsPrintAllocating) ? false : ConvertData.GetBoolValue(ZW_IsPrintAllocating);

            // The pickup number switches default to false.
            SData.IsMealNo = ZW_IsMealNo == null || string.IsNullOrEmpty(ZW_IsMealNo) ? false : ConvertData.GetBoolValue(ZW_IsMealNo);
            SData.IsInputMealNo = ZW_IsInputMealNo == null || string.IsNullOrEmpty(ZW_IsInputMealNo) ? false : ConvertData.GetBoolValue(ZW_IsInputMealNo);
            SData.IsPYType = ZW_IsPYType == null || string.IsNullOrEmpty(ZW_IsPYType) ? false : ConvertData.GetBoolValue(ZW_IsPYType);
            SData.IsOpenPayPrintXP = ZW_IsOpenPayPrintXP == null || string.IsNullOrEmpty(ZW_IsOpenPayPrintXP) ? false : ConvertData.GetBoolValue(ZW_IsOpenPayPrintXP);


            // The pickup number values were already given their defaults when read, so they are
            // copied straight across.
            SData.DefaultMealNo = ZW_DefaultMealNo;
            // MaxMealNo, PrefixMealNo and SalesMaxMealNo were defaulted at read time as well.
            SData.MaxMealNo = ZW_MaxMealNo;
            SData.PrefixMealNo = ZW_PrefixMealNo;
            SData.SalesMaxMealNo = ZW_SalesMaxMealNo;

            // The print type values are ints that default to 0 when the entry is empty.
            SData.IsPrintTypeAllocating = !string.IsNullOrEmpty(IsPrintTypeAllocating_) ? DataParse.GetInt(IsPrintTypeAllocating_) : 0;
            // IsPrintStockFlow is a bool, while IsPrintTypeStockFlow on the next line is an int.
            SData.IsPrintStockFlow = !string.IsNullOrEmpty(ZW_IspPrintStockFlow) ? ConvertData.GetBoolValue(ZW_IspPrintStockFlow) : false;
            SData.IsPrintTypeStockFlow = !string.IsNullOrEmpty(ZW_IsPrintTypeStockFlow) ? DataParse.GetInt(ZW_IsPrintTypeStockFlow) : 0;

            // IsPrintAdvance defaults to true.
            SData.IsPrintAdvance = !string.IsNullOrEmpty(ZW_IsPrintAdvance) ? ConvertData.GetBoolValue(ZW_IsPrintAdvance) : true;

            // SortDB falls back to "2".
            SData.SortDB = !string.IsNullOrEmpty(ZW_SortDB) ? ZW_SortDB : "2";
            SData.IsPrintBlind = !string.IsNullOrEmpty(ZW_Sales_PrintBlind) ? ConvertData.GetBoolValue(ZW_Sales_PrintBlind) : false;

            SData.HandDetailAddItemPrice = !string.IsNullOrEmpty(ZW_HandDetailAddItemPrice) ? ConvertData.GetBoolValue(ZW_HandDetailAddItemPrice) : false;
            SData.PriceUnequalMerge = !string.IsNullOrEmpty(ZW_PriceUnequalMerge) ? ConvertData.GetBoolValue(ZW_PriceUnequalMerge) : false;

            SData.IsPrintDayEnd = !string.IsNullOrEmpty(ZW_Sales_PrintDayEnd) ? ConvertData.GetBoolValue(ZW_Sales_PrintDayEnd) : false;
            SData.IsPrintBlindDetail = !string.IsNullOrEmpty(ZW_IsPrintBlindDetail) ? ConvertData.GetBoolValue(ZW_IsPrintBlindDetail) : false;

            // PrintType, IpPrint and PrintPaperSize stay strings.
            SData.PrintType = !string.IsNullOrEmpty(ZW_PrintType) ? ZW_PrintType : "0";

            SData.IpPrint = !string.IsNullOrEmpty(ZW_IpPrint) ? ZW_IpPrint : "";

            SData.PrintPaperSize = !string.IsNullOrEmpty(ZW_PrintPaperSize) ? ZW_PrintPaperSize : "0";

            // The weight unit text printed on receipts defaults to the jin character.
            SData.TxtPrintCompany = !string.IsNullOrEmpty(ZW_TxtPrintCompany) ? ZW_TxtPrintCompany : "斤";

            SData.DisPlayItemCateAll = !string.IsNullOrEmpty(ZW_DisPlayItemCateAll) ? ZW_DisPlayItemCateAll : "";
            SData.OpenItemCateShowTickCate = !string.IsNullOrEmpty(ZW_OpenItemCateShowTickCate) ? ZW_OpenItemCateShowTickCate : "";
            SData.CloseBarYunPrice = !string.IsNullOrEmpty(ZW_CloseBarYunPrice) ? ZW_CloseBarYunPrice : "0";

            SData.HandoverDetailCatePrint = !string.IsNullOrEmpty(ZW_HandoverDetailCatePrint) ? ZW_HandoverDetailCatePrint : "";
            // TableNumber falls back to "0".
            SData.TableNumber = !string.IsNullOrEmpty(ZW_TableNumber) ? ZW_TableNumber : "0";

            SData.SuspendQuery = !string.IsNullOrEmpty(ZW_SuspendQuery) ? ZW_SuspendQuery : "0";
            SData.OpenLocaSalesCpys = !string.IsNullOrEmpty(ZW_OpenLocaSalesCpys) ? ZW_OpenLocaSalesCpys : "0";
            SData.TableSuspend = !string.IsNullOrEmpty(ZW_TableSuspend) ? ZW_TableSuspend : "0";
            SData.CountItemFrame = !string.IsNullOrEmpty(ZW_CountItemFrame) ? ZW_CountItemFrame : "0";

            // CloseScodeBVoice falls back to "1", unlike its "0" neighbours.
            SData.CloseScodeBVoice = !string.IsNullOrEmpty(ZW_CloseScodeBVoice) ? ZW_CloseScodeBVoice : "1";
            SData.SalesDetailCateTatol = !string.IsNullOrEmpty(ZW_SalesDetailCateTatol) ? ZW_SalesDetailCateTatol : "0";
            SData.ReturnDetailPrint = !string.IsNullOrEmpty(ZW_ReturnDetailPrint) ? ZW_ReturnDetailPrint : "0";

            SData.CustAddSalesman = !string.IsNullOrEmpty(ZW_CustAddSalesman) ? ZW_CustAddSalesman : "0";
            SData.CustAddSalesmanValue = !string.IsNullOrEmpty(ZW_CustAddSalesmanValue) ? ZW_CustAddSalesmanValue : "0";

            SData.CustTimeQuickShop = !string.IsNullOrEmpty(ZW_CustTimeQuickShop) ? ZW_CustTimeQuickShop : "0";
            SData.CustTimeQuickShopQty = !string.IsNullOrEmpty(ZW_CustTimeQuickShopQty) ? ZW_CustTimeQuickShopQty : "0";
            SData.CustTimeQuickShopConfirm = !string.IsNullOrEmpty(ZW_CustTimeQuickShopConfirm) ? ZW_CustTimeQuickShopConfirm : "0";

            SData.SalesDetailCateAmt = !string.IsNullOrEmpty(ZW_SalesDetailCateAmt) ? ZW_SalesDetailCateAmt : "0";

            SData.CateItemSearch = !string.IsNullOrEmpty(ZW_CateItemSearch) ? ZW_CateItemSearch : "0";
            SData.OpenItemCateShow = !string.IsNullOrEmpty(ZW_OpenItemCateShow) ? ZW_OpenItemCateShow : "0";
            SData.SubmitAdvertisingSpace = !string.IsNullOrEmpty(ZW_SubmitAdvertisingSpace) ? ZW_SubmitAdvertisingSpace : "0";

            SData.SkuItemAccurate = !string.IsNullOrEmpty(ZW_SkuItemAccurate) ? ZW_SkuItemAccurate : "0";

            SData.ExcludePYCodeSelect = !string.IsNullOrEmpty(ZW_ExcludePYCodeSelect) ? ZW_ExcludePYCodeSelect : "0";

            // Empty gives false; other text goes through GetBoolValue.
            SData.IsPrePackagingJoinShop = ZW_IsPrePackagingJoinShop == null || string.IsNullOrEmpty(ZW_IsPrePackagingJoinShop) ? false : ConvertData.GetBoolValue(ZW_IsPrePackagingJoinShop);

            SData.SalesNeedlePrint = !string.IsNullOrEmpty(ZW_IsSalesNeedlePrint) ? ZW_IsSalesNeedlePrint : "0";

            SData.ElecPriceTag = !string.IsNullOrEmpty(ZW_ElecPriceTag) ? ZW_ElecPriceTag : "0";


            SData.PFXiaoPiao = !string.IsNullOrEmpty(ZW_PFXiaoPiao) ? ZW_PFXiaoPiao : "0";

            SData.PayOpenVoice = !string.IsNullOrEmpty(ZW_PayOpenVoice) ? ZW_PayOpenVoice : "0";
            SData.PlayTipVoice = !string.IsNullOrEmpty(ZW_PlayTipVoice) ? ZW_PlayTipVoice : "0";

            SData.HandAfterBombBox = !string.IsNullOrEmpty(ZW_IsHandAfterBombBox) ? ZW_IsHandAfterBombBox : "0";
            SData.HandCouponActAmt = !string.IsNullOrEmpty(ZW_IsAuthActAmt) ? ZW_IsAuthActAmt : "0";

            // Both handover print totals fall back to "1".
            SData.HandEndPrintTotalAmt = !string.IsNullOrEmpty(ZW_HandEndPrintTotalAmt) ? ZW_HandEndPrintTotalAmt : "1";
            SData.HandEndPrintTurnOver = !string.IsNullOrEmpty(ZW_HandEndPrintTurnOver) ? ZW_HandEndPrintTurnOver : "1";

            SData.PrintItemCateTotal = !string.IsNullOrEmpty(ZW_PrintItemCateTotal) ? ZW_PrintItemCateTotal : "0";
            SData.PrintItemYiJiCateTotal = !string.IsNullOrEmpty(ZW_PrintItemYiJiCateTotal) ? ZW_PrintItemYiJiCateTotal : "0";

            SData.PayDetailPrintRB = !string.IsNullOrEmpty(ZW_PayDetailPrintRB) ? ZW_PayDetailPrintRB : "0";

            SData.NewSalesPrint = !string.IsNullOrEmpty(ZW_NewSalesPrint) ? ZW_NewSalesPrint : "0";

            SData.OpenOnlineReturn = !string.IsNullOrEmpty(ZW_OpenOnlineReturn) ? ZW_OpenOnlineReturn : "0";
            SData.RPrintOrderDReturnItem = !string.IsNullOrEmpty(ZW_RPrintOrderDReturnItem) ? ZW_RPrintOrderDReturnItem : "0";
            SData.SupKitPrint = !string.IsNullOrEmpty(ZW_SupKitPrint) ? ZW_SupKitPrint : "0";

            SData.PrintAmtQRCode = !string.IsNullOrEmpty(ZW_PrintAmtQRCode) ? ZW_PrintAmtQRCode : "0";

            SData.HandOpenAdvancePayInfo = !string.IsNullOrEmpty(ZW_HandOpenAdvancePayInfo) ? ZW_HandOpenAdvancePayInfo : "0";

            // CheckAfterClearTable falls back to "1".
            SData.CheckAfterClearTable = !string.IsNullOrEmpty(ZW_CheckAfterClearTable) ? ZW_CheckAfterClearTable : "1";

            SData.DisplayTicketName = !string.IsNullOrEmpty(ZW_DisplayTicketName) ? ZW_DisplayTicketName : "0";

            SData.PrintBLXP = !string.IsNullOrEmpty(ZW_PrintBLXP) ? ZW_PrintBLXP : "0";

            SData.OpenBinaryPrint = !string.IsNullOrEmpty(ZW_OpenBinaryPrint) ? ZW_OpenBinaryPrint : "0";
            // BinaryValue falls back to "200" as text.
            SData.BinaryValue = !string.IsNullOrEmpty(ZW_BinaryValue) ? ZW_BinaryValue : "200";

            SData.DetailLeftPrint = !string.IsNullOrEmpty(ZW_DetailLeftPrint) ? ZW_DetailLeftPrint : "0";

            SData.NoShowItemName = !string.IsNullOrEmpty(ZW_NickoNameLoginNoPirnt) ? ZW_NickoNameLoginNoPirnt : "0";

            SData.ItemNameAfterPersonName = !string.IsNullOrEmpty(ZW_ItemNameAfterPersonName) ? ZW_ItemNameAfterPersonName : "0";
            SData.WeightPrintType = !string.IsNullOrEmpty(ZW_WeightPrintType) ? ZW_WeightPrintType : "0";

            SData.WMNoShowPrice = !string.IsNullOrEmpty(ZW_NoShowPrice) ? ZW_NoShowPrice : "0";
            SData.WMNoShowAmt = !string.IsNullOrEmpty(ZW_NoShowAmt) ? ZW_NoShowAmt : "0";

            SData.SalesNoShowSZAmt = !string.IsNullOrEmpty(ZW_SalesNoShowSZAmt) ? ZW_SalesNoShowSZAmt : "0";

            // WMPrintNum falls back to "1".
            SData.WMPrintNum = !string.IsNullOrEmpty(ZW_PrintNum) ? ZW_PrintNum : "1";

            SData.OpenWBKH = !string.IsNullOrEmpty(ZW_WBKH) ? ZW_WBKH : "0";

            SData.WmNoSelectPrint = !string.IsNullOrEmpty(ZW_WmNoSelectPrint) ? ZW_WmNoSelectPrint : "0";

            SData.MdmPayPrintLabel = !string.IsNullOrEmpty(ZW_MdmPayPrintLabel) ? ZW_MdmPayPrintLabel : "0";


            SData.OpenCancelOrderNoPrint = !string.IsNullOrEmpty(ZW_OpenCancelOrderNoPrint) ? ZW_OpenCancelOrderNoPrint : "0";

            SData.MakeupPrint = !string.IsNullOrEmpty(ZW_MakeupPrint) ? ZW_MakeupPrint : "0";

            SData.TimeItemVoiceRemind = !string.IsNullOrEmpty(ZW_OpenTimeItemVoice) ? ZW_OpenTimeItemVoice : "0";

            SData.OpenSalesPrintItemQty = !string.IsNullOrEmpty(ZW_OpenSalesPrintItemQty) ? ZW_OpenSalesPrintItemQty : "0";


            // AiBarCodePrint falls back to "1", unlike the surrounding "0" defaults.
            SData.AiBarCodePrint = !string.IsNullOrEmpty(ZW_AiBarCodePrint) ? ZW_AiBarCodePrint : "1";

            SData.FreshJoinShopWeight = !string.IsNullOrEmpty(ZW_FreshJoinShopWeight) ? ZW_FreshJoinShopWeight : "0";

            SData.PayShowRemarkList = !string.IsNullOrEmpty(ZW_IsShowRemarkList) ? ZW_IsShowRemarkList : "0";

            SData.OpenMqBQPrintVoice = !string.IsNullOrEmpty(ZW_IsMqBQPlayVoice) ? ZW_IsMqBQPlayVoice : "0";

            SData.OpenHandoverShopAmt = !string.IsNullOrEmpty(ZW_IsAllowEditAmt) ? ZW_IsAllowEditAmt : "0";

            SData.OpenSxPrintPrepackaging = !string.IsNullOrEmpty(ZW_OpenSxPrintPrepackaging) ? ZW_OpenSxPrintPrepackaging : "0";
            SData.OpenContinuityPrintPrepackaging = !string.IsNullOrEmpty(ZW_OpenContinuityPrintPrepackaging) ? ZW_OpenContinuityPrintPrepackaging : "0";

            SData.FreshItemJoinPrintPrepackaging = !string.IsNullOrEmpty(ZW_FreshItemJoinPrintPrepackaging) ? ZW_FreshItemJoinPrintPrepackaging : "0";

            SData.PrintPrepackagingJin = !string.IsNullOrEmpty(ZW_PrintPrepackagingJin) ? ZW_PrintPrepackagingJin : "0";
            SData.PrintPrepackagingK = !string.IsNullOrEmpty(ZW_PrintPrepackagingK) ? ZW_PrintPrepackagingK : "0";
            SData.OpenAiAutomaticStudy = !string.IsNullOrEmpty(ZW_OpenAiAutomaticStudy) ? ZW_OpenAiAutomaticStudy : "0";
            SData.OpenAiKeyBord = !string.IsNullOrEmpty(ZW_OpenAiKeyBord) ? ZW_OpenAiKeyBord : "0";
            SData.AiWeightSelectedNoPrint = !string.IsNullOrEmpty(ZW_AiWeightSelectedNoPrint) ? ZW_AiWeightSelectedNoPrint : "0";
            SData.OpenWeightSetCountItem = !string.IsNullOrEmpty(ZW_OpenWeightSetCountItem) ? ZW_OpenWeightSetCountItem : "0";
            SData.OpenAIVoice = !string.IsNullOrEmpty(ZW_OpenAIVioce) ? ZW_OpenAIVioce : "0";
            SData.CloseAiStudy = !string.IsNullOrEmpty(ZW_CloseAiStudy) ? ZW_CloseAiStudy : "0";
            SData.OpenASAiVedioTopMode = !string.IsNullOrEmpty(ZW_OpenASAiVedioTopMode) ? ZW_OpenASAiVedioTopMode : "0";

            SData.OpenAiRegzNoClear = !string.IsNullOrEmpty(ZW_OpenAiRegzNoClear) ? ZW_OpenAiRegzNoClear : "0";

            SData.CloseTopOrderItem = !string.IsNullOrEmpty(ZW_CloseTopOrderItem) ? ZW_CloseTopOrderItem : "0";

            SData.OpenSaveAiUploadImg = !string.IsNullOrEmpty(ZW_OpenSaveAiUploadImg) ? ZW_OpenSaveAiUploadImg : "0";
            SData.SaveAiUploadImgStartTime = !string.IsNullOrEmpty(ZW_SaveAiUploadImgStartTime) ? ZW_SaveAiUploadImgStartTime : "";

            SData.RegzJoinShop = !string.IsNullOrEmpty(ZW_RegzJoinShop) ? ZW_RegzJoinShop : "0";

            SData.VoiceType = !string.IsNullOrEmpty(ZW_VoiceType) ? ZW_VoiceType : "0";
            SData.ItemType = !string.IsNullOrEmpty(ZW_ItemType) ? ZW_ItemType : "0";

            SData.AiRequestTime = !string.IsNullOrEmpty(ZW_AiRequestTime) ? ZW_AiRequestTime : "0";
            // AiPiFuValue falls back to the word "blue".
            SData.AiPiFuValue = !string.IsNullOrEmpty(ZW_AiPiFuValue) ? ZW_AiPiFuValue : "blue";
            SData.VoiceFirstLocation = !string.IsNullOrEmpty(ZW_VoiceFirstLocation) ? ZW_VoiceFirstLocation : "";
            SData.AiReturnItemQty = !string.IsNullOrEmpty(ZW_AiReturnItemQty) ? ZW_AiReturnItemQty : "0";

            SData.AiVideoSelect = !string.IsNullOrEmpty(ZW_AiVideoSelect) ? ZW_AiVideoSelect : "0";
            SData.IsShowVideo = !string.IsNullOrEmpty(ZW_IsShowVideo) ? ZW_IsShowVideo : "0";
            // IsOpenRememberMe falls back to "0"; all three come from the "DrasaRiaSortersCloud"
            // section.
            SData.IsOpenRememberMe = !string.IsNullOrEmpty(ZW_IsOpenRememberMe) ? ZW_IsOpenRememberMe : "0";
            // The remembered user and password are copied raw with no default, so an absent entry
            // leaves "".
            SData.RememberUser = ZW_RememberUser;
            SData.RememberPwd = ZW_RememberPwd;

            SData.AiTriggerType = !string.IsNullOrEmpty(ZW_AiTriggerType) ? ZW_AiTriggerType : "0";
            SData.AiVoicePlayType = !string.IsNullOrEmpty(ZW_AiVoicePlayType) ? ZW_AiVoicePlayType : "0";
            SData.WMVoicePlayNum = !string.IsNullOrEmpty(ZW_WMVoicePlayNum) ? ZW_WMVoicePlayNum : "0";

            SData.IsCJAIAction = !string.IsNullOrEmpty(ZW_IsCJAIAction) ? ZW_IsCJAIAction : "0";
            SData.CJAIActionValue = !string.IsNullOrEmpty(ZW_CJAIActionValue) ? ZW_CJAIActionValue : "";
            SData.VoiceSelectType = !string.IsNullOrEmpty(ZW_VoiceSelectType) ? ZW_VoiceSelectType : "0";
            SData.VoiceSex = !string.IsNullOrEmpty(ZW_VoiceSex) ? ZW_VoiceSex : "0";

            SData.OpenChangeSystemTime = !string.IsNullOrEmpty(ZW_OpenChangeSystemTime) ? ZW_OpenChangeSystemTime : "0";

            SData.BillDay = !string.IsNullOrEmpty(ZW_BillDay) ? ZW_BillDay : "0";

            // LocaSalesCpys falls back to "1".
            SData.LocaSalesCpys = !string.IsNullOrEmpty(ZW_LocaSalesCpys) ? ZW_LocaSalesCpys : "1";

            SData.BarCodePromotionPrice = !string.IsNullOrEmpty(ZW_BarCodePromotionPrice) ? ZW_BarCodePromotionPrice : "0";
            SData.OpenItemListSelect = !string.IsNullOrEmpty(ZW_OpenItemListSelect) ? ZW_OpenItemListSelect : "0";
            SData.AutomaticReceipt = !string.IsNullOrEmpty(ZW_AutomaticReceipt) ? ZW_AutomaticReceipt : "0";
            SData.KGPrice = !string.IsNullOrEmpty(ZW_KGPrice) ? ZW_KGPrice : "0";
            SData.BQPrintShowStock = !string.IsNullOrEmpty(ZW_BQPrintShowStock) ? ZW_BQPrintShowStock : "0";

            SData.DateNullNoPrint = !string.IsNullOrEmpty(ZW_DateNullNoPrint) ? ZW_DateNullNoPrint : "0";

            SData.AutomaticPrintAppPF = !string.IsNullOrEmpty(ZW_AutomaticPrintAppPF) ? ZW_AutomaticPrintAppPF : "0";

            SData.WebsocketDownItem = !string.IsNullOrEmpty(ZW_WebsocketDownItem) ? ZW_WebsocketDownItem : "0";

            SData.AllowConfirmReceipt = !string.IsNullOrEmpty(ZW_AllowConfirmReceipt) ? ZW_AllowConfirmReceipt : "0";

            SData.OpenZQNoPrint = !string.IsNullOrEmpty(ZW_OpenZQNoPrint) ? ZW_OpenZQNoPrint : "0";

            SData.HiddenMTPhone = !string.IsNullOrEmpty(ZW_HiddenMTPhone) ? ZW_HiddenMTPhone : "0";
            // When absent, the migration cutoff is six months before the current local date,
            // formatted as yyyy-MM-dd. AddMonths clamps to a valid day: run on the 31st, it lands
            // on the last day of the shorter month six months earlier. The default moves with the
            // clock because it is not written back here.
            SData.DataMigrationTime = !string.IsNullOrEmpty(ZW_DataMigrationTime) ? ZW_DataMigrationTime : DateTime.Now.AddMonths(-6).ToString("yyyy-MM-dd");

            // AuthorizationMode falls back to "0".
            SData.AuthorizationMode = !string.IsNullOrEmpty(ZW_AuthorizationMode) ? ZW_AuthorizationMode : "0";

            // PrintPrice falls back to "2".
            SData.PrintPrice = !string.IsNullOrEmpty(ZW_PrintPrice) ? ZW_PrintPrice : "2";

            // Template sizes are "width*height" strings. Examples: "40*30" is the label default
            // and "75*40" is the tag default.
            SData.PrintDefaultTemplateLable = !string.IsNullOrEmpty(ZW_PrintDefaultLable) ? ZW_PrintDefaultLable : "40*30";
            // PrintDefaultOrder is not a size; it falls back to "0".
            SData.PrintDefaultOrder = !string.IsNullOrEmpty(ZW_PrintDefaultOrder) ? ZW_PrintDefaultOrder : "0";
            SData.PrintDefaultTemplateTag = !string.IsNullOrEmpty(ZW_PrintDefaultTag) ? ZW_PrintDefaultTag : "75*40";
            SData.YunBQPrintInput = !string.IsNullOrEmpty(ZW_YunBQPrintInput) ? ZW_YunBQPrintInput : "0";
            SData.AutomaticReceiptName = !string.IsNullOrEmpty(ZW_AutomaticReceiptName) ? ZW_AutomaticReceiptName : "";
            // Tag label slot values fall back to empty strings.
            SData.TagLabel1 = !string.IsNullOrEmpty(ZW_TagLabel1) ? ZW_TagLabel1 : "";
            SData.TagLabelWidth1 = !string.IsNullOrEmpty(ZW_TagLabelWidth1) ? ZW_TagLabelWidth1 : "";
            SData.TagLabelHeight1 = !string.IsNullOrEmpty(ZW_TagLabelHeight1) ? ZW_TagLabelHeight1 : "";

            SData.TagLabel2 = !string.IsNullOrEmpty(ZW_TagLabel2) ? ZW_TagLabel2 : "";
            SData.TagLabelWidth2 = !string.IsNullOrEmpty(ZW_TagLabelWidth2) ? ZW_TagLabelWidth2 : "";
            SData.TagLabelHeight2 = !string.IsNullOrEmpty(ZW_TagLabelHeight2) ? ZW_TagLabelHeight2 : "";

            SData.TagLabel3 = !string.IsNullOrEmpty(ZW_TagLabel3) ? ZW_TagLabel3 : "";
            SData.TagLabelWidth3 = !string.IsNullOrEmpty(ZW_TagLabelWidth3) ? ZW_TagLabelWidth3 : "";
            SData.TagLabelHeight3 = !string.IsNullOrEmpty(ZW_TagLabelHeight3) ? ZW_TagLabelHeight3 : "";

            SData.TagLabel4 = !string.IsNullOrEmpty(ZW_TagLabel4) ? ZW_TagLabel4 : "";
            SData.TagLabelWidth4 = !string.IsNullOrEmpty(ZW_TagLabelWidth4) ? ZW_TagLabelWidth4 : "";
            SData.TagLabelHeight4 = !string.IsNullOrEmpty(ZW_TagLabelHeight4) ? ZW_TagLabelHeight4 : "";

            // Item label slot values also fall back to empty strings.
            SData.ItemLabel1 = !string.IsNullOrEmpty(ZW_ItemLabel1) ? ZW_ItemLabel1 : "";
            SData.ItemLabelWidth1 = !string.IsNullOrEmpty(ZW_ItemLabelWidth1) ? ZW_ItemLabelWidth1 : "";
            SData.ItemLabelHeight1 = !string.IsNullOrEmpty(ZW_ItemLabelHeight1) ? ZW_ItemLabelHeight1 : "";
            SData.ItemLabelCustom = !string.IsNullOrEmpty(ZW_ItemLabelCustom) ? ZW_ItemLabelCustom : "";
            SData.ItemLabelCustomWidth = !string.IsNullOrEmpty(ZW_ItemLabelCustomWidth) ? ZW_ItemLabelCustomWidth : "";
            SData.ItemLabelCustomHeight = !string.IsNullOrEmpty(ZW_ItemLabelCustomHeight) ? ZW_ItemLabelCustomHeight : "";

            SData.ItemLabelCustom1 = !string.IsNullOrEmpty(ZW_ItemLabelCustom1) ? ZW_ItemLabelCustom1 : "";
            SData.ItemLabelCustomWidth1 = !string.IsNullOrEmpty(ZW_ItemLabelCustomWidth1) ? ZW_ItemLabelCustomWidth1 : "";
            SData.ItemLabelCustomHeight1 = !string.IsNullOrEmpty(ZW_ItemLabelCustomHeight1) ? ZW_ItemLabelCustomHeight1 : "";

            SData.ItemLabelCustom2 = !string.IsNullOrEmpty(ZW_ItemLabelCustom2) ? ZW_ItemLabelCustom2 : "";
            SData.ItemLabelCustomWidth2 = !string.IsNullOrEmpty(ZW_ItemLabelCustomWidth2) ? ZW_ItemLabelCustomWidth2 : "";
            SData.ItemLabelCustomHeight2 = !string.IsNullOrEmpty(ZW_ItemLabelCustomHeight2) ? ZW_ItemLabelCustomHeight2 : "";

            SData.ItemLabelCustom3 = !string.IsNullOrEmpty(ZW_ItemLabelCustom3) ? ZW_ItemLabelCustom3 : "";
            SData.ItemLabelCustomWidth3 = !string.IsNullOrEmpty(ZW_ItemLabelCustomWidth3) ? ZW_ItemLabelCustomWidth3 : "";
            SData.ItemLabelCustomHeight3 = !string.IsNullOrEmpty(ZW_ItemLabelCustomHeight3) ? ZW_ItemLabelCustomHeight3 : "";

            SData.ItemLabelCustom4 = !string.IsNullOrEmpty(ZW_ItemLabelCustom4) ? ZW_ItemLabelCustom4 : "";
            SData.ItemLabelCustomWidth4 = !string.IsNullOrEmpty(ZW_ItemLabelCustomWidth4) ? ZW_ItemLabelCustomWidth4 : "";
            SData.ItemLabelCustomHeight4 = !string.IsNullOrEmpty(ZW_ItemLabelCustomHeight4) ? ZW_ItemLabelCustomHeight4 : "";

            // YunScreenAdsTunOffType falls back to "IMG".
            SData.YunScreenAdsTunOffType = !string.IsNullOrEmpty(ZW_YunScreenAdsTunOffType) ? ZW_YunScreenAdsTunOffType : "IMG";
            // When absent, the last download date for screen ads defaults to today, so a first run
            // treats the ads as already downloaded today.
            SData.YunScreenAdsTunOffLastDownDate = !string.IsNullOrEmpty(ZW_YunScreenAdsTunOffLastDownDate) ? ZW_YunScreenAdsTunOffLastDownDate : DateTime.Now.ToString("yyyy-MM-dd");

            // Both pickup captions fall back to fixed Chinese labels.
            SData.PickUpNumberContent = !string.IsNullOrEmpty(ZW_PickUpNumberContent) ? ZW_PickUpNumberContent : "取货码";
            SData.PickUpTimeContent = !string.IsNullOrEmpty(ZW_PickUpTimeContent) ? ZW_PickUpTimeContent : "取货时间";

            SData.AutomaticReceiptPhone = !string.IsNullOrEmpty(ZW_AutomaticReceiptPhone) ? ZW_AutomaticReceiptPhone : "";

            SData.AutomaticPeiSongType = !string.IsNullOrEmpty(ZW_AutomaticPeiSongType) ? ZW_AutomaticPeiSongType : "0";

            SData.CurrentClassItem = !string.IsNullOrEmpty(ZW_CurrentClassItem) ? ZW_CurrentClassItem : "0";
            SData.ArbitrarilySearch = !string.IsNullOrEmpty(ZW_ArbitrarilySearch) ? ZW_ArbitrarilySearch : "0";
            SData.OpenSearchZJ = !string.IsNullOrEmpty(ZW_OpenSearchZJ) ? ZW_OpenSearchZJ : "0";

            // SuspendPrint stays text; the count on the next line goes through int.Parse, which
            // accepts surrounding white space and a leading sign, so " 2 " gives 2.
            SData.SuspendPrint = !string.IsNullOrEmpty(ZW_SuspendPrint) ? ZW_SuspendPrint : "0";

            // int.Parse throws on non-numeric text. Only an empty entry falls back to one copy.
            SData.SuspendPrintNum = !string.IsNullOrEmpty(ZW_SuspendPrintNum) ? int.Parse(ZW_SuspendPrintNum) : 1;

            // NameBeforShowItemCode falls back to "0".
            SData.NameBeforShowItemCode = !string.IsNullOrEmpty(ZW_NameBeforShowItemCode) ? ZW_NameBeforShowItemCode : "0";

            SData.SupendPrint80 = !string.IsNullOrEmpty(ZW_SupendPrint80) ? ZW_SupendPrint80 : "0";

            SData.SuspendPrintOut = !string.IsNullOrEmpty(ZW_SuspendPrintOut) ? ZW_SuspendPrintOut : "0";

            SData.FreeCode = !string.IsNullOrEmpty(ZW_FreeCode) ? ZW_FreeCode : "0";

            SData.OpenKeyboardSearch = !string.IsNullOrEmpty(ZW_OpenKeyboardSearch) ? ZW_OpenKeyboardSearch : "0";

            SData.WMPrintType = !string.IsNullOrEmpty(ZW_WMPrintType) ? ZW_WMPrintType : "0";
            // LSBottomImg falls back to "1".
            SData.LSBottomImg = !string.IsNullOrEmpty(ZW_LSBottomImg) ? ZW_LSBottomImg : "1";

            SData.ImgFullScreen = !string.IsNullOrEmpty(ZW_ImgFullScreen) ? ZW_ImgFullScreen : "0";

            SData.CloseCompress = !string.IsNullOrEmpty(ZW_CloseCompress) ? ZW_CloseCompress : "0";

            // Compression defaults are height 120, width 160 and quality 85, all kept as strings.
            SData.CompressHeight = !string.IsNullOrEmpty(ZW_CompressHeight) ? ZW_CompressHeight : "120";

            // Width falls back to "160", next to the height of "120".
            SData.CompressWidth = !string.IsNullOrEmpty(ZW_CompressWidth) ? ZW_CompressWidth : "160";

            SData.CompressJingdu = !string.IsNullOrEmpty(ZW_CompressJingdu) ? ZW_CompressJingdu : "85";

            // Each corner is an "x,y" string. The four defaults are used as a set, so changing one
            // without the others alters the region shape.
            SData.AiOneCoordinate = !string.IsNullOrEmpty(ZW_AiOneCoordinate) ? ZW_AiOneCoordinate : "142,164";
            // The second corner shares its y value with the first, so the default top edge is
            // level.
            SData.AiTwoCoordinate = !string.IsNullOrEmpty(ZW_AiTwoCoordinate) ? ZW_AiTwoCoordinate : "495,164";
            SData.AiThreeCoordinate = !string.IsNullOrEmpty(ZW_AiThreeCoordinate) ? ZW_AiThreeCoordinate : "639,478";
            SData.AiFourCoordinate = !string.IsNullOrEmpty(ZW_AiFourCoordinate) ? ZW_AiFourCoordinate : "5,467";

            SData.CloseFuPintItemImg = !string.IsNullOrEmpty(ZW_CloseFuPintItemImg) ? ZW_CloseFuPintItemImg : "0";

            SData.CloseItemTtlAmt = !string.IsNullOrEmpty(ZW_CloseCloseItemTtlAmt) ? ZW_CloseCloseItemTtlAmt : "0";

            SData.WMPrintCustomer = !string.IsNullOrEmpty(ZW_WMPrintCustomer) ? ZW_WMPrintCustomer : "0";
            SData.WMPrintStub = !string.IsNullOrEmpty(ZW_WMPrintStub) ? ZW_WMPrintStub : "0";
            SData.WMPrintLabel = !string.IsNullOrEmpty(ZW_WMPrintLabel) ? ZW_WMPrintLabel : "0";
            SData.WMPrintKit = !string.IsNullOrEmpty(ZW_WMPrintKit) ? ZW_WMPrintKit : "0";
            SData.WMPrintCustomerPS = !string.IsNullOrEmpty(ZW_WMPrintCustomerPS) ? ZW_WMPrintCustomerPS : "0";
            SData.WMPrintStubPS = !string.IsNullOrEmpty(ZW_WMPrintStubPS) ? ZW_WMPrintStubPS : "0";

            SData.PeiSongSelect = !string.IsNullOrEmpty(ZW_PeiSongSelect) ? ZW_PeiSongSelect : "0";
            // IsManualTakeWeight defaults to false.
            SData.IsManualTakeWeight = !string.IsNullOrEmpty(ZW_ManualTakeWeight) ? ConvertData.GetBoolValue(ZW_ManualTakeWeight) : false;
            // OpenSearchDataPerformance falls back to "1".
            SData.OpenSearchDataPerformance = !string.IsNullOrEmpty(ZW_OpenSearchDataPerformance) ? ZW_OpenSearchDataPerformance : "1";

            SData.ICReadType = !string.IsNullOrEmpty(ZW_ICReadType) ? ZW_ICReadType : "0";

            SData.IdReverse = !string.IsNullOrEmpty(ZW_IdReverse) ? ZW_IdReverse : "0";

            SData.ICEquipmentType = !string.IsNullOrEmpty(ZW_ICEquipmentType) ? ZW_ICEquipmentType : "0";

            SData.ICSec = !string.IsNullOrEmpty(ZW_ICSec) ? ZW_ICSec : "0";

            // The card sector password defaults to twelve hex digits, all "f".
            SData.ICSecPass = !string.IsNullOrEmpty(ZW_ICSecPass) ? ZW_ICSecPass : "ffffffffffff";

            SData.ICPort = !string.IsNullOrEmpty(ZW_ICPort) ? ZW_ICPort : "0";

            // IsIcPass falls back to "1", while the other IC entries fall back to "0" or "".
            SData.IsIcPass = !string.IsNullOrEmpty(ZW_IsIcPass) ? ZW_IsIcPass : "1";

            SData.ICBaud = !string.IsNullOrEmpty(ZW_ICBaud) ? ZW_ICBaud : "0";

            SData.ICWriteDate = !string.IsNullOrEmpty(ZW_ICWriteDate) ? ZW_ICWriteDate : "";
            SData.ISOpenFace = !string.IsNullOrEmpty(ZW_ISOpenFace) ? ZW_ISOpenFace : "0";

            //脸部支付通道
            SData.FacePayChannl = !string.IsNullOrEmpty(ZW_intFaceChannel_) ? ZW_intFaceChannel_ : "WX";

            // IsPay and IsHideOrder default to false.
            SData.IsPay = !string.IsNullOrEmpty(ZW_IsPay) ? ConvertData.GetBoolValue(ZW_IsPay) : false;
            SData.IsHideOrder = !string.IsNullOrEmpty(ZW_IsHideOrder) ? ConvertData.GetBoolValue(ZW_IsHideOrder) : false;

            SData.ScreenCustHidden = !string.IsNullOrEmpty(ZW_ScreenCustHidden) ? ConvertData.GetBoolValue(ZW_ScreenCustHidden) : false;
            SData.ShowPayCode = !string.IsNullOrEmpty(ZW_ShowPayCode) ? ConvertData.GetBoolValue(ZW_ShowPayCode) : false;

            SData.DelSalesItem = !string.IsNullOrEmpty(ZW_DelSalesItem) ? ZW_DelSalesItem : "0";

            SData.UseUnPrice = !string.IsNullOrEmpty(ZW_UseUnPrice) ? ZW_UseUnPrice : "0";

            SData.SyncPrice = !string.IsNullOrEmpty(ZW_SyncPrice) ? ZW_SyncPrice : "0";

            SData.CursorStay = !string.IsNullOrEmpty(ZW_CursorStay) ? ZW_CursorStay : "0";

            SData.IsShowItems = !string.IsNullOrEmpty(ZW_ShowItems) ? ZW_ShowItems : "0";

            SData.IsItemNameorselfNum = !string.IsNullOrEmpty(ZW_IsItemNameorselfNum) ? ZW_IsItemNameorselfNum : "0";

            SData.RestartElecAccum = !string.IsNullOrEmpty(ZW_RestartElecAccum) ? ZW_RestartElecAccum : "0";
            SData.DisPlayUnit = !string.IsNullOrEmpty(ZW_DisPlayUnit) ? ZW_DisPlayUnit : "";
            SData.CustVoiceBroadcast = !string.IsNullOrEmpty(ZW_CustVoiceBroadcast) ? ZW_CustVoiceBroadcast : "0";

            SData.OpenReprintSalesdoc = !string.IsNullOrEmpty(ZW_OpenReprintSalesdoc) ? ZW_OpenReprintSalesdoc : "0";
            SData.Transaction = !string.IsNullOrEmpty(ZW_Transaction) ? ZW_Transaction : "0";

            SData.OpenStrOverlay = !string.IsNullOrEmpty(ZW_OpenStrOverlay) ? ZW_OpenStrOverlay : "0";
            // The overlay IP falls back to "0", not an address.
            SData.StrOverlayIp = !string.IsNullOrEmpty(ZW_StrOverlayIp) ? ZW_StrOverlayIp : "0";
            SData.StrOverlayPort = !string.IsNullOrEmpty(ZW_StrOverlayPort) ? ZW_StrOverlayPort : "0";
            SData.StrOverlayType = !string.IsNullOrEmpty(ZW_StrOverlayType) ? ZW_StrOverlayType : "0";

            SData.isAutoFillPrice = !string.IsNullOrEmpty(ZW_isAutoFillPrice) ? ZW_isAutoFillPrice : "0";

            // IsOpenNewWholesalePrint falls back to "1".
            SData.IsOpenNewWholesalePrint = !string.IsNullOrEmpty(ZW_IsOpenNewWholesalePrint) ? ZW_IsOpenNewWholesalePrint : "1";

            SData.DownElecPrefixItem = !string.IsNullOrEmpty(ZW_DownElecPrefixItem) ? ZW_DownElecPrefixItem : "0";

            SData.IsModifyPriceItems = !string.IsNullOrEmpty(ZW_IsModifyPriceItems) ? ZW_IsModifyPriceItems : "0";

            // BarCodeDownloadOptions falls back to "1".
            SData.BarCodeDownloadOptions = !string.IsNullOrEmpty(ZW_BarCodeDownloadOptions) ? ZW_BarCodeDownloadOptions : "1";

            SData.UseofExistinventoryQty = !string.IsNullOrEmpty(ZW_UseofExistinventoryQty) ? ZW_UseofExistinventoryQty : "0";

            SData.CustRechargeTicketAnonym = !string.IsNullOrEmpty(ZW_CustRechargeTicketAnonym) ? ZW_CustRechargeTicketAnonym : "0";

            // GridppPrintRowsCount falls back to "30".
            SData.GridppPrintRowsCount = !string.IsNullOrEmpty(ZW_GridppPrintRowsCount) ? ZW_GridppPrintRowsCount : "30";

            SData.RechargeSmTip = !string.IsNullOrEmpty(ZW_RechargeSmTip) ? ZW_RechargeSmTip : "0";

            SData.BuyTimeCardSmTip = !string.IsNullOrEmpty(ZW_BuyTimeCardSmTip) ? ZW_BuyTimeCardSmTip : "0";

            SData.TimeCardCSmTip = !string.IsNullOrEmpty(ZW_TimeCardCSmTip) ? ZW_TimeCardCSmTip : "0";

            SData.BuyShopCardSmTip = !string.IsNullOrEmpty(ZW_BuyShopCardSmTip) ? ZW_BuyShopCardSmTip : "0";

            SData.HideShoppCartOrBtn = !string.IsNullOrEmpty(ZW_HideShoppCartOrBtn) ? ZW_HideShoppCartOrBtn : "0";

            SData.StrNoCodeItems = !string.IsNullOrEmpty(ZW_StrNoCodeItems) ? ZW_StrNoCodeItems : "";
            SData.IsOpenNoCodeItem = !string.IsNullOrEmpty(ZW_IsOpenNoCodeItem) ? ZW_IsOpenNoCodeItem : "0";

            SData.HandOverRestart = !string.IsNullOrEmpty(ZW_HandOverRestart) ? ZW_HandOverRestart : "0";

            SData.DownStoreNo = !string.IsNullOrEmpty(ZW_DownStoreNo) ? ZW_DownStoreNo : "0";

            SData.AutoDownScale = !string.IsNullOrEmpty(ZW_AutoDownScale) ? ZW_AutoDownScale : "0";

            SData.DownWholePrice = !string.IsNullOrEmpty(ZW_DownWholePrice) ? ZW_DownWholePrice : "0";

            SData.InventoryComPort = !string.IsNullOrEmpty(ZW_InventoryComPort) ? ZW_InventoryComPort : "0";

            SData.InventoryChannelCode = !string.IsNullOrEmpty(ZW_InventoryChannelCode) ? ZW_InventoryChannelCode : "0";
            SData.InventorySystemCode = !string.IsNullOrEmpty(ZW_InventorySystemCode) ? ZW_InventorySystemCode : "0";

            SData.IsOpenInventory = !string.IsNullOrEmpty(ZW_IsOpenInventory) ? ZW_IsOpenInventory : "0";

            SData.ConntinuousSweep = !string.IsNullOrEmpty(ZW_ConntinuousSweep) ? ZW_ConntinuousSweep : "0";

            SData.SameBarCodeMerge = !string.IsNullOrEmpty(ZW_SameBarCodeMerge) ? ZW_SameBarCodeMerge : "0";

            SData.IsCloseTakeWeight = !string.IsNullOrEmpty(ZW_IsCloseTakeWeight) ? ZW_IsCloseTakeWeight : "0";

            SData.RetailFresh = !string.IsNullOrEmpty(ZW_RetailFresh) ? ZW_RetailFresh : "0";

            SData.AIModeType = !string.IsNullOrEmpty(ZW_AIModeType) ? ZW_AIModeType : "0";

            SData.IsHideBtnList = !string.IsNullOrEmpty(ZW_IsHideBtnList) ? ZW_IsHideBtnList : "0";

            SData.DisorderSalesNo = !string.IsNullOrEmpty(ZW_DisorderSalesNo) ? ZW_DisorderSalesNo : "0";

            // SalesPrintPicking is assigned here, apart from the other sales print options.
            SData.SalesPrintPicking = !string.IsNullOrEmpty(ZW_Sales_PrintPicking) ? ZW_Sales_PrintPicking : "0";

            SData.IsOpenMainBtnVoice = !string.IsNullOrEmpty(ZW_IsOpenMainBtnVoice) ? ZW_IsOpenMainBtnVoice : "0";
            SData.OpenSalesAmtNoCeiling = !string.IsNullOrEmpty(ZW_OpenSalesAmtNoCeiling) ? ZW_OpenSalesAmtNoCeiling : "0";
            // CateFontLength falls back to "5".
            SData.CateFontLength = !string.IsNullOrEmpty(ZW_CateFontLength) ? ZW_CateFontLength : "5";
            SData.SecondScreenType = !string.IsNullOrEmpty(ZW_SecondScreenType) ? ZW_SecondScreenType : "0";
            SData.AIServerImgPath = !string.IsNullOrEmpty(ZW_AIServerImgPath) ? ZW_AIServerImgPath : "";
            SData.AIDiscern = !string.IsNullOrEmpty(ZW_AIDiscern) ? ZW_AIDiscern : "0";
            // ShoppingCartFontSize falls back to "13".
            SData.ShoppingCartFontSize = !string.IsNullOrEmpty(ZW_ShoppingCartFontSize) ? ZW_ShoppingCartFontSize : "13";

            // GetShoppingHeight receives the raw string before ShoppingHeight is assigned. The
            // next line then sets ShoppingHeight in all cases, so it replaces any ShoppingHeight
            // value the call wrote.
            GetShoppingHeight(SData, ZW_ShoppingHeight);
            // Defaults to 68 when empty. Non-numeric text makes int.Parse throw.
            SData.ShoppingHeight = !string.IsNullOrEmpty(ZW_ShoppingHeight) ? int.Parse(ZW_ShoppingHeight) : 68;
            // Barcode grid defaults: 2 rows, 6 columns, name font 25 and price font 16, all as
            // strings.
            SData.BarcodeItemRowNum = !string.IsNullOrEmpty(ZW_BarcodeItemRowNum) ? ZW_BarcodeItemRowNum : "2";
            SData.BarcodeItemColNum = !string.IsNullOrEmpty(ZW_BarcodeItemColNum) ? ZW_BarcodeItemColNum : "6";
            SData.BarcodeItemNameFontSize = !string.IsNullOrEmpty(ZW_BarcodeItemNameFontSize) ? ZW_BarcodeItemNameFontSize : "25";
            SData.BarcodePriceFontSize = !string.IsNullOrEmpty(ZW_BarcodePriceFontSize) ? ZW_BarcodePriceFontSize : "16";

            SData.NotAllowMakeWeight = !string.IsNullOrEmpty(ZW_NotAllowMakeWeight_) ? ZW_NotAllowMakeWeight_ : "0";

            SData.NoWeightTip = !string.IsNullOrEmpty(ZW_NoWeightTip_) ? ZW_NoWeightTip_ : "0";

            SData.SelectBarCodeIsAll = !string.IsNullOrEmpty(ZW_SelectBarCodeIsAll) ? ZW_SelectBarCodeIsAll : "0";

            SData.AutoShowScreen = !string.IsNullOrEmpty(ZW_AutoShowScreen) ? ZW_AutoShowScreen : "0";
            SData.AutoMode = !string.IsNullOrEmpty(ZW_AutoMode) ? ZW_AutoMode : "0";
            // AutoItemRow and AutoItemCloumn fall back to "2".
            SData.AutoItemRow = !string.IsNullOrEmpty(ZW_AutoItemRow) ? ZW_AutoItemRow : "2";
            SData.AutoItemCloumn = !string.IsNullOrEmpty(ZW_AutoItemCloumn) ? ZW_AutoItemCloumn : "2";
            SData.CustAddWrit = !string.IsNullOrEmpty(ZW_CustAddWrit) ? ZW_CustAddWrit : "0";
            SData.CustAddPhoneWrit = !string.IsNullOrEmpty(ZW_CustAddPhoneWrit) ? ZW_CustAddPhoneWrit : "0";
            SData.IsOpenIntel = !string.IsNullOrEmpty(ZW_IsOpenIntel) ? ZW_IsOpenIntel : "0";
            SData.IsLoginNoStartYY = !string.IsNullOrEmpty(ZW_IsLoginNoStartYY) ? ZW_IsLoginNoStartYY : "0";


            // AiBrandType falls back to "1".
            SData.AiBrandType = !string.IsNullOrEmpty(ZW_AiBrandType) ? ZW_AiBrandType : "1";

            SData.IsOpenNoAiStudy = !string.IsNullOrEmpty(ZW_IsOpenNoAiStudy) ? ZW_IsOpenNoAiStudy : "1";
            // NoAiStudyVal stays text; "0.9" is its default.
            SData.NoAiStudyVal = !string.IsNullOrEmpty(ZW_NoAiStudyVal) ? ZW_NoAiStudyVal : "0.9";
            // The recognition service address defaults to the local machine.
            SData.IntelIP = !string.IsNullOrEmpty(ZW_IntelIP) ? ZW_IntelIP : "127.0.0.1";
            // ImgNumber falls back to "120" and AiSimilarity to "60".
            SData.ImgNumber = !string.IsNullOrEmpty(ZW_ImgNumber) ? ZW_ImgNumber : "120";
            SData.AiSimilarity = !string.IsNullOrEmpty(ZW_AiSimilarity) ? ZW_AiSimilarity : "60";
            SData.TimesSelectFilterBeverdue = !string.IsNullOrEmpty(ZW_TimesSelectFilterBeverdue) ? ZW_TimesSelectFilterBeverdue : "0";
            SData.IsOpenDataTransfer = !string.IsNullOrEmpty(ZW_IsOpenDataTransfer) ? ZW_IsOpenDataTransfer : "0";
            // PrintLabelStartLineNo falls back to "1".
            SData.PrintLabelStartLineNo = !string.IsNullOrEmpty(ZW_PrintLabelStartLineNo) ? ZW_PrintLabelStartLineNo : "1";
            SData.IsOperationDataTrans = !string.IsNullOrEmpty(ZW_IsOperationDataTrans) ? ZW_IsOperationDataTrans : "0";
            // IsOpenDataTransferTime falls back to "3".
            SData.IsOpenDataTransferTime = !string.IsNullOrEmpty(ZW_IsOpenDataTransferTime) ? ZW_IsOpenDataTransferTime : "3";
            SData.IsTransPublicData = !string.IsNullOrEmpty(ZW_IsTransPublicData) ? ZW_IsTransPublicData : "0";
            // MsIsShowUpdateQty falls back to "1".
            SData.MsIsShowUpdateQty = !string.IsNullOrEmpty(ZW_MsIsShowUpdateQty) ? ZW_MsIsShowUpdateQty : "1";

            SData.NoWeightModifyDecQty = !string.IsNullOrEmpty(ZW_NoWeightModifyDecQty) ? ZW_NoWeightModifyDecQty : "0";

            // MatchLength is an int that defaults to 5. Non-numeric text makes Int32.Parse throw.
            SData.MatchLength = !string.IsNullOrEmpty(ZW_MatchLength) ? Int32.Parse(ZW_MatchLength) : 5;
            // AllowZeroItem and the copy options fall back to "0".
            SData.AllowZeroItem = !string.IsNullOrEmpty(ZW_AllowZeroItem) ? ZW_AllowZeroItem : "0";
            SData.IsCopyItem = !string.IsNullOrEmpty(ZW_IsCopyItem) ? ZW_IsCopyItem : "0";
            SData.IsCopyItemName = !string.IsNullOrEmpty(ZW_IsCopyItemName) ? ZW_IsCopyItemName : "0";
            SData.LocalPrintStoreName = !string.IsNullOrEmpty(ZW_LocalPrintStoreName) ? ZW_LocalPrintStoreName : "";
            SData.SecondShowCustAmt = !string.IsNullOrEmpty(ZW_SecondShowCustAmt) ? ZW_SecondShowCustAmt : "0";

            // InventoryType falls back to "8800" as text.
            SData.InventoryType = !string.IsNullOrEmpty(ZW_InventoryType) ? ZW_InventoryType : "8800";

            // IsNoRechargeLargeGiveaway falls back to "1".
            SData.IsNoRechargeLargeGiveaway = !string.IsNullOrEmpty(ZW_NoRechargeLargeGiveaway) ? ZW_NoRechargeLargeGiveaway : "1";

            SData.IsOpenAutoHandover = !string.IsNullOrEmpty(ZW_IsOpenAutoHandover) ? ZW_IsOpenAutoHandover : "0";

            // Three prepackaged label slots, each with a name and a size. Slot 0 defaults to L100
            // at 40x30, slot 1 to L100_1 at 60x40, and slot 2 to L100_2 at 40x30.
            SData.CurSelectPreLabel = !string.IsNullOrEmpty(ZW_CurSelectPreLabel) ? ZW_CurSelectPreLabel : "L100";
            // Slot 0's size falls back to 40 by 30, as text.
            SData.PreLabelWidth = !string.IsNullOrEmpty(ZW_PreLabelWidth) ? ZW_PreLabelWidth : "40";
            SData.PreLabelHeight = !string.IsNullOrEmpty(ZW_PreLabelHeight) ? ZW_PreLabelHeight : "30";

            SData.CurSelectPreLabel1 = !string.IsNullOrEmpty(ZW_CurSelectPreLabel1) ? ZW_CurSelectPreLabel1 : "L100_1";
            SData.PreLabelWidth1 = !string.IsNullOrEmpty(ZW_PreLabelWidth1) ? ZW_PreLabelWidth1 : "60";
            SData.PreLabelHeight1 = !string.IsNullOrEmpty(ZW_PreLabelHeight1) ? ZW_PreLabelHeight1 : "40";

            SData.CurSelectPreLabel2 = !string.IsNullOrEmpty(ZW_CurSelectPreLabel2) ? ZW_CurSelectPreLabel2 : "L100_2";
            SData.PreLabelWidth2 = !string.IsNullOrEmpty(ZW_PreLabelWidth2) ? ZW_PreLabelWidth2 : "40";
            SData.PreLabelHeight2 = !string.IsNullOrEmpty(ZW_PreLabelHeight2) ? ZW_PreLabelHeight2 : "30";
            // The printing selection falls back to "L100", the same name as slot 0's default, so
            // an empty file keeps the two consistent.
            SData.PrintCurSelectPreLabel = !string.IsNullOrEmpty(ZW_PrintCurSelectPreLabel) ? ZW_PrintCurSelectPreLabel : "L100";
            SData.PrintCurSelectPreLabelTypeName = !string.IsNullOrEmpty(ZW_PrintCurSelectPreLabelTypeName) ? ZW_PrintCurSelectPreLabelTypeName : "";
            // Falls back to a fixed .grf template file name.
            SData.PrintCurSelectPreLabelRL = !string.IsNullOrEmpty(ZW_PrintCurSelectPreLabelRL) ? ZW_PrintCurSelectPreLabelRL : "预包装(40.30).grf";
            SData.PrintZhiLing = !string.IsNullOrEmpty(ZW_PrintZhiLing) ? ZW_PrintZhiLing : "0";

            SData.QueryPriceByLocal = !string.IsNullOrEmpty(ZW_QueryPriceByLocal) ? ZW_QueryPriceByLocal : "0";

            SData.SalesPrintShowBJZJ = !string.IsNullOrEmpty(ZW_SalesPrintShowBJZJ) ? ZW_SalesPrintShowBJZJ : "0";

            // The price ratio is a decimal that defaults to 1.00, which leaves prices unscaled.
            // ConvertData.GetDecimalValue decides what non-numeric text becomes.
            SData.RatioPrice = !string.IsNullOrEmpty(ZW_RatioPrice_) ? ConvertData.GetDecimalValue(ZW_RatioPrice_) : 1.00m;

            // The AI options fall back to "0".
            SData.AiAutoManual = !string.IsNullOrEmpty(ZW_AiAutoManual_) ? ZW_AiAutoManual_ : "0";

            SData.AiShopChangePricePrint = !string.IsNullOrEmpty(ZW_AiShopChangePricePrint_) ? ZW_AiShopChangePricePrint_ : "0";

            SData.NdisAlChangePrice = !string.IsNullOrEmpty(ZW_NdisAlChangePrice_) ? ZW_NdisAlChangePrice_ : "0";

            SData.BatchOpenWin = !string.IsNullOrEmpty(ZW_BatchOpenWin) ? ZW_BatchOpenWin : "0";

            SData.BatchMandatory = !string.IsNullOrEmpty(ZW_BatchMandatory) ? ZW_BatchMandatory : "0";

            SData.CustAddRecharge = !string.IsNullOrEmpty(ZW_CustAddRecharge) ? ZW_CustAddRecharge : "0";

            SData.AddCustLedCashier = !string.IsNullOrEmpty(ZW_AddCustLedCashier) ? ZW_AddCustLedCashier : "0";

            SData.ClosePayCustADTip = !string.IsNullOrEmpty(ZW_ClosePayCustADTip) ? ZW_ClosePayCustADTip : "0";

            SData.PrintCancelOrder = !string.IsNullOrEmpty(ZW_PrintCancelOrder) ? ZW_PrintCancelOrder : "0";

            SData.DiscountList = !string.IsNullOrEmpty(ZW_DiscountList_) ? ZW_DiscountList_ : "";

            SData.SelectItemIsAdd = !string.IsNullOrEmpty(ZW_SelectItemIsAdd_) ? ZW_SelectItemIsAdd_ : "0";

            // SelectItemIsAddNew falls back to "1", while SelectItemIsAdd falls back to "0".
            SData.SelectItemIsAddNew = !string.IsNullOrEmpty(ZW_SelectItemIsAddNew_) ? ZW_SelectItemIsAddNew_ : "1";

            SData.HideGridDisCount = !string.IsNullOrEmpty(ZW_HideGridDisCount_) ? ZW_HideGridDisCount_ : "0";

            SData.FollowSalesMaiLing = !string.IsNullOrEmpty(ZW_FollowSalesMaiLing) ? ZW_FollowSalesMaiLing : "0";

            SData.LoginUpIndustry = !string.IsNullOrEmpty(ZW_LoginUpIndustry) ? ZW_LoginUpIndustry : "0";

            SData.ShowStock = !string.IsNullOrEmpty(ZW_ShowStock_) ? ZW_ShowStock_ : "0";

            SData.ItemSelectUpdateQty = !string.IsNullOrEmpty(ZW_ItemSelectUpdateQty_) ? ZW_ItemSelectUpdateQty_ : "0";

            SData.IsOpenCustPayNoneedPwd = !string.IsNullOrEmpty(ZW_IsOpenCustPayNoneedPwd_) ? ZW_IsOpenCustPayNoneedPwd_ : "0";

            SData.ShopTrolleyPrice = !string.IsNullOrEmpty(ZW_ShopTrolleyPrice_) ? ZW_ShopTrolleyPrice_ : "0";

            SData.ReverseQty = !string.IsNullOrEmpty(ZW_ReverseQty_) ? ZW_ReverseQty_ : "0";

            SData.AddWeight = !string.IsNullOrEmpty(ZW_AddWeight_) ? ZW_AddWeight_ : "0";

            SData.IsShowOpenMoney = !string.IsNullOrEmpty(ZW_IsShowOpenMoney) ? ZW_IsShowOpenMoney : "0";

            SData.AddReducePoint = !string.IsNullOrEmpty(ZW_AddReducePoint) ? ZW_AddReducePoint : "0";

            // PrintWeightFormatting falls back to "1".
            SData.PrintWeightFormatting = !string.IsNullOrEmpty(ZW_PrintWeightFormatting) ? ZW_PrintWeightFormatting : "1";

            SData.YdPayOpenCash = !string.IsNullOrEmpty(ZW_YdPayOpenCash) ? ZW_YdPayOpenCash : "0";

            SData.SimplifiedToTraditional = !string.IsNullOrEmpty(ZW_SimplifiedToTraditional_) ? ZW_SimplifiedToTraditional_ : "0";

            // These two become null, not "", when absent. Callers must check for null before using
            // them.
            SData.SetShowFunction = !string.IsNullOrEmpty(ZW_SetShowFunction_) ? ZW_SetShowFunction_ : null;

            // Null, not "", when empty.
            SData.SetCustomKeys = !string.IsNullOrEmpty(ZW_SetCustomKeys_) ? ZW_SetCustomKeys_ : null;

            // RoundToAmt falls back to "6" as text.
            SData.RoundToAmt = !string.IsNullOrEmpty(ZW_RoundToAmt) ? ZW_RoundToAmt : "6";

            SData.GrossWeightTypeList = !string.IsNullOrEmpty(ZW_GrossWeightTypeList) ? ZW_GrossWeightTypeList : "";

            SData.CustRechargeNoPay = !string.IsNullOrEmpty(ZW_CustRechargeNoPay) ? ZW_CustRechargeNoPay : "0";

            // IsReturn is false only when the entry is "No", in any letter case. Empty or anything
            // else gives true.
            SData.IsReturn = !string.IsNullOrEmpty(ZW_RetrunNo_) && string.Compare(ZW_RetrunNo_, "No", true) == 0 ? false : true;
            // IsSettle is true when the entry is empty or equals "True", in any letter case. Any
            // other non-empty text gives false. Examples: "" or "true" gives true; "1" gives
            // false.
            SData.IsSettle = !string.IsNullOrEmpty(ZW_Settle_) && string.Compare(ZW_Settle_, "True", true) != 0 ? false : true;

            // PrintSalesReport falls back to its own key name, "PrintSalesReport".
            SData.PrintSalesReport = !string.IsNullOrEmpty(ZW_PrintSalesReport_) ? ZW_PrintSalesReport_ : "PrintSalesReport";
            // PrtCardBuyPrintHideCode falls back to "0".
            SData.PrtCardBuyPrintHideCode = !string.IsNullOrEmpty(ZW_PrtCardBuyPrintHideCode_) ? ZW_PrtCardBuyPrintHideCode_ : "0";

            SData.ShowWxZfbPayCode = !string.IsNullOrEmpty(ZW_ShowWxZfbPayCode_) ? ZW_ShowWxZfbPayCode_ : "0";

            SData.ShowXJPayVoiceAmt = !string.IsNullOrEmpty(ZW_ShowXJPayVoiceAmt_) ? ZW_ShowXJPayVoiceAmt_ : "0";

            SData.IsCloseLoadPayAmt = !string.IsNullOrEmpty(ZW_IsCloseLoadPayAmt) ? ZW_IsCloseLoadPayAmt : "0";

            // The local pay default "0::" keeps two separators, so a split on ':' yields three
            // parts.
            SData.LocalPay = !string.IsNullOrEmpty(ZW_LocalPay_) ? ZW_LocalPay_ : "0::";

            // All label compatible modes and the rotation fall back to "0".
            SData.LabelCompatibleMode = !string.IsNullOrEmpty(ZW_LabelCompatibleMode_) ? ZW_LabelCompatibleMode_ : "0";
            SData.YKMYJRotate180 = !string.IsNullOrEmpty(ZW_YKMYJRotate180_) ? ZW_YKMYJRotate180_ : "0";
            SData.TagLabelCompatibleMode = !string.IsNullOrEmpty(ZW_TagLabelCompatibleMode_) ? ZW_TagLabelCompatibleMode_ : "0";
            SData.PrepackLabelCompatibleMode = !string.IsNullOrEmpty(ZW_PrepackLabelCompatibleMode_) ? ZW_PrepackLabelCompatibleMode_ : "0";
            SData.AmtLabelCompatibleMode = !string.IsNullOrEmpty(ZW_AmtLabelCompatibleMode_) ? ZW_AmtLabelCompatibleMode_ : "0";
            SData.MainLogoFilePath = !string.IsNullOrEmpty(ZW_MainLogoFilePath_) ? ZW_MainLogoFilePath_ : "";
            SData.IsOpenUpItemDownBarCode = !string.IsNullOrEmpty(ZW_IsOpenUpItemDownBarCode) ? ZW_IsOpenUpItemDownBarCode : "0";
            SData.UpItemDownBarCodeList = !string.IsNullOrEmpty(ZW_UpItemDownBarCodeList) ? ZW_UpItemDownBarCodeList : "";

            // ManualInputCust falls back to "1" and PayCountdown to "180".
            SData.ManualInputCust = !string.IsNullOrEmpty(ZW_ManualInputCust_) ? ZW_ManualInputCust_ : "1";
            SData.PayCountdown = !string.IsNullOrEmpty(ZW_PayCountdown_) ? ZW_PayCountdown_ : "180";

            SData.OpenItemCateDisCount = !string.IsNullOrEmpty(ZW_OpenItemCateDisCount) ? ZW_OpenItemCateDisCount : "0";
            SData.ItemCateDisCountList = !string.IsNullOrEmpty(ZW_ItemCateDisCountList) ? ZW_ItemCateDisCountList : "";
            SData.GiftTicketType = !string.IsNullOrEmpty(ZW_GiftTicketType_) ? ZW_GiftTicketType_ : "0";
            SData.NoCateDisCountCoverage = !string.IsNullOrEmpty(ZW_NoCateDisCountCoverage) ? ZW_NoCateDisCountCoverage : "0";

            SData.CallMeal = !string.IsNullOrEmpty(ZW_CallMeal) ? ZW_CallMeal : "0";
            SData.ShowYdPay = !string.IsNullOrEmpty(ZW_ShowYdPay_) ? ZW_ShowYdPay_ : "0";
            SData.DisOrderPay = !string.IsNullOrEmpty(ZW_DisOrderPay_) ? ZW_DisOrderPay_ : "0";
            SData.ShowCustPay = !string.IsNullOrEmpty(ZW_ShowCustPay_) ? ZW_ShowCustPay_ : "0";
            // The quick pay amounts are a semicolon-separated list. Example: "5;10;20;50" gives
            // four buttons.
            SData.CustPayAmt = !string.IsNullOrEmpty(ZW_CustPayAmt_) ? ZW_CustPayAmt_ : "5;10;20;50";
            // ContinueCustPay falls back to "0".
            SData.ContinueCustPay = !string.IsNullOrEmpty(ZW_ContinueCustPay_) ? ZW_ContinueCustPay_ : "0";
            // CustFixedAmt falls back to "0,0", two comma-separated parts.
            SData.CustFixedAmt = !string.IsNullOrEmpty(ZW_CustFixedAmt_) ? ZW_CustFixedAmt_ : "0,0";

            SData.IcSoundBees = !string.IsNullOrEmpty(ZW_IcSoundBees_) ? ZW_IcSoundBees_ : "0";
            SData.CustreChargeactItemIsShowCode = !string.IsNullOrEmpty(ZW_CustreChargeactItemIsShowCode_) ? ZW_CustreChargeactItemIsShowCode_ : "0";

            // There is no empty check because string.Compare accepts null, and null or empty
            // compares unequal to "1". Only "1" turns these on.
            SData.OpenReadCard = string.Compare(ZW_OpenReadCard_, "1", true) != 0 ? false : true;
            // Same "1"-only rule as OpenReadCard.
            SData.OpenIdentity = string.Compare(ZW_OpenIdentity_, "1", true) != 0 ? false : true;
            // IdentityCom falls back to "0".
            SData.IdentityCom = !string.IsNullOrEmpty(ZW_IdentityCom_) ? ZW_IdentityCom_ : "0";
            // The identity reader baud rate defaults to 115200, as a string.
            SData.IdentityBaud = !string.IsNullOrEmpty(ZW_IdentityBaud_) ? ZW_IdentityBaud_ : "115200";

            // IsOpenUpScreenMain and IsOpenAutoLogin fall back to "0".
            SData.IsOpenUpScreenMain = !string.IsNullOrEmpty(ZW_IsOpenUpScreenMain_) ? ZW_IsOpenUpScreenMain_ : "0";
            SData.IsOpenAutoLogin = !string.IsNullOrEmpty(ZW_IsOpenAutoLogin_) ? ZW_IsOpenAutoLogin_ : "0";

            SData.AutoLoginPassword = !string.IsNullOrEmpty(ZW_AutoLoginPassword_) ? ZW_AutoLoginPassword_ : "";

            SData.IsClothingLoadMsMain = !string.IsNullOrEmpty(ZW_IsClothingLoadMsMain_) ? ZW_IsClothingLoadMsMain_ : "0";

            // The recharge upper limit is a decimal that defaults to 100000.
            SData.CustRechargeUpperlimitPrice = !string.IsNullOrEmpty(ZW_CustRechargeUpperlimitPrice_) ? ConvertData.GetDecimalValue(ZW_CustRechargeUpperlimitPrice_) : 100000;

            // AllowCancelAmtTips falls back to "0".
            SData.AllowCancelAmtTips = !string.IsNullOrEmpty(ZW_AllowCancelAmtTips_) ? ZW_AllowCancelAmtTips_ : "0";
            // The default template name is the first entry of the default label list below.
            SData.DownPrintItemLabelRuiLang = !string.IsNullOrEmpty(ZW_DownPrintItemLabelRuiLang_) ? ZW_DownPrintItemLabelRuiLang_ : "商品标签模板1";

            // The default "1" matches the cell count of that first template in the default list.
            SData.ItemLabelPrintCell = !string.IsNullOrEmpty(ZW_ItemLabelPrintCell_) ? ZW_ItemLabelPrintCell_ : "1";

            // The default label list is a JSON array. Each element pairs a template file name with
            // its cell count.
            SData.PrintItemLabelJsonList = !string.IsNullOrEmpty(ZW_PrintItemLabelJsonList_) ? ZW_PrintItemLabelJsonList_ : "[{\"PrintItemLabelFileName\":\"商品标签模板1\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品标签(40.30)\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品标签(32.19)\",\"PrintItemLabelCell\":\"3\"},{\"PrintItemLabelFileName\":\"商品标签(75.40)\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品珠宝(30.25)\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品珠宝(210.300)\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品标签(50.30)\",\"PrintItemLabelCell\":\"1\"},{\"PrintItemLabelFileName\":\"商品服装(40.70)tmp\",\"PrintItemLabelCell\":\"1\"}]";

            // AndroidOpenRepeatPrint falls back to "0".
            SData.AndroidOpenRepeatPrint = !string.IsNullOrEmpty(ZW_AndroidOpenRepeatPrint_) ? ZW_AndroidOpenRepeatPrint_ : "0";

            // The default voice play time depends on Voice.IsWin10: "3" on Windows 10 and "2"
            // otherwise.
            SData.PayVoicePlayingTime = !string.IsNullOrEmpty(ZW_PayVoicePlayingTime_) ? ZW_PayVoicePlayingTime_ : (Voice.IsWin10 ? "3" : "2");

            // PayPlayVoiceVolume falls back to "10".
            SData.PayPlayVoiceVolume = !string.IsNullOrEmpty(ZW_PayPlayVoiceVolume_) ? ZW_PayPlayVoiceVolume_ : "10";

            SData.VoiceSelectTypeName = !string.IsNullOrEmpty(ZW_VoiceSelectTypeName) ? ZW_VoiceSelectTypeName : "";

            SData.VolumeInputDevices = !string.IsNullOrEmpty(ZW_VolumeInputDevices_) ? ZW_VolumeInputDevices_ : "0";

            SData.WMPrintTypeDrive = !string.IsNullOrEmpty(ZW_WMPrintTypeDrive_) ? ZW_WMPrintTypeDrive_ : "0";

            // Both ticket switches fall back to "0".
            SData.closeTicket = !string.IsNullOrEmpty(ZW_closeTicket) ? ZW_closeTicket : "0";
            SData.ziDongUserTicket = !string.IsNullOrEmpty(ZW_ziDongUserTicket) ? ZW_ziDongUserTicket : "0";

            SData.IsOpenNoCodeItemIsWeight = !string.IsNullOrEmpty(ZW_IsOpenNoCodeItemIsWeight_) ? ZW_IsOpenNoCodeItemIsWeight_ : "0";

            SData.NoCodeMerger = !string.IsNullOrEmpty(ZW_NoCodeMerger_) ? ZW_NoCodeMerger_ : "0";

            // DownPyCode falls back to "0". In the column list default assigned next, the first
            // literal puts a space after each ';' and the later literals do not, so splitting on
            // ';' yields entries such as " 1:..." with a leading space, and the trailing ';'
            // yields a final empty entry.
            SData.DownPyCode = !string.IsNullOrEmpty(ZW_DownPyCode_) ? ZW_DownPyCode_ : "0";

            // The default column layout is keyed by screen number 0 to 5. Entries are separated by
            // ';' and each column name ends with ','. The pieces are concatenated into a single
            // string.
            SData.IsCloumnDisplay = !string.IsNullOrEmpty(ZW_IsCloumnDisplay_) ? ZW_IsCloumnDisplay_ : "0:规格,单位,零售价,货号,; 1:在途库存,预留库存,规格,颜色,尺码,单位,货号,款号,商品条码,零售价,; 2:商品条码,商品名称,进货数量,赠送数量,进货价,销售价,货号,规格,单位,库存,会员价,; " +
                "3:商品条码,商品名称,货号,进价,销售价,单位,库存,出货数量,备注,;" +
                "4:商品条码,商品名称,类别,单位,销售价,;" +
                "5:商品条码,商品名称,售价,数量,单位,小计,;";

            // PrintSaleCode falls back to "0" and YunPrintNew to "".
            SData.PrintSaleCode = !string.IsNullOrEmpty(ZW_PrintSaleCode_) ? ZW_PrintSaleCode_ : "0";

            SData.YunPrintNew = !string.IsNullOrEmpty(ZW_YunPrintNew_) ? ZW_YunPrintNew_ : "";

            // The label value is an int that defaults to 0. Non-numeric text makes int.Parse
            // throw.
            SData.LabelValue = !string.IsNullOrEmpty(ZW_AclasLabel) ? int.Parse(ZW_AclasLabel) : 0;

            // AutoCoupon and CouponTip fall back to "0".
            SData.AutoCoupon = !string.IsNullOrEmpty(ZW_AutoCoupon_) ? ZW_AutoCoupon_ : "0";

            SData.CouponTip = !string.IsNullOrEmpty(ZW_CouponTip_) ? ZW_CouponTip_ : "0";

            // ExSelectMan falls back to "1".
            SData.ExSelectMan = !string.IsNullOrEmpty(ZW_ExSelectMan_) ? ZW_ExSelectMan_ : "1";

            // TakeOper defaults to the word "YesAdd", not a number.
            SData.TakeOper = !string.IsNullOrEmpty(ZW_TakeOper) ? ZW_TakeOper : "YesAdd";

            // AllowParentLogin, StretchImage and BarQueryCt fall back to "0".
            SData.AllowParentLogin = !string.IsNullOrEmpty(ZW_AllowParentLogin) ? ZW_AllowParentLogin : "0";

            SData.StretchImage = !string.IsNullOrEmpty(ZW_StretchImage) ? ZW_StretchImage : "0";

            SData.BarQueryCt = !string.IsNullOrEmpty(ZW_BarQueryCt) ? ZW_BarQueryCt : "0";

            // Defaults to 1 when empty. Non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            SData.BarQueryTime = !string.IsNullOrEmpty(ZW_BarQueryTime) ? Convert.ToInt32(ZW_BarQueryTime) : 1;

            // A new SysINI is built on every call and nothing is cached, so the next call reflects
            // any later writes to the file; if any parse above throws, no SysINI is returned.
            return SData;
        }
        #endregion
    }
}
