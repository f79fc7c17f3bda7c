/*
 * Loads and saves the sales-screen layout and display options held in a UISettingMaster, stored as
 * key/value pairs in one section of an INI file inside a config folder. A lazily created single
 * instance makes sure that folder and an empty INI file exist before any access. Reads and writes
 * then go through ConfigDAL's profile-string calls for that section. Reading falls back to fixed
 * defaults for missing keys and, for the item grid, to style-dependent row and column counts in
 * certain trade or legacy setups. Saving writes every setting back and reports failure as false
 * after logging.
 */
#region Using

using System;
using System.Text;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

#endregion

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 界面参数设置
    /// </summary>
    public class UISettingDAL
    {
        #region Define

        /// <summary>
        /// Buffer capacity handed to each profile-string read, so a single stored value longer than
        /// this is cut short when read back.
        /// </summary>
        private const int MAX_LEN = 500;
        /// <summary>
        /// Name of the INI file created inside the config folder and used by every read and write.
        /// </summary>
        private static string _IniFileName = "UISetting.ini";
        /// <summary>
        /// Section name under which every key in this class is read and written.
        /// </summary>
        private static string _UISetting = "UISetting";
        /// <summary>
        /// Folder name passed to ConfigDAL to resolve both the directory and the full INI file
        /// path.
        /// </summary>
        private static string _IniFilePath = "Config";

        #endregion

        #region Instance

        /// <summary>
        /// Shared instance returned by GetInstance; it stays null until the first successful
        /// construction.
        /// </summary>
        private static UISettingDAL _Instance;

        /// <summary>
        /// 获取配置文件的参数
        /// </summary>
        public UISettingMaster GetUIParamSetting()
        {
            // Starts from a fresh object; each property below is filled from the INI value, or
            // from a default when the key is missing or empty.
            UISettingMaster settingMaster = new UISettingMaster();

            //面板样式
            string ucMsStyle = ReadUIIniFile("UcMsStyle");
            // The style is read first because the row/column fallback below depends on it; a
            // missing style becomes "MLs".
            settingMaster.UcMsStyle = string.IsNullOrEmpty(ucMsStyle) ? "MLs" : ucMsStyle;
            //行
            string itemrow = ReadUIIniFile("UIItemRowCount");
            //列
            string itemcolumn = ReadUIIniFile("UIItemColumnCount");
            // The fallback runs when either key is missing. If it applies, both row and column are
            // replaced together, even one that was stored, so the pair stays consistent with the
            // style.
            if (string.IsNullOrEmpty(itemrow) || string.IsNullOrEmpty(itemcolumn) )
            {
                // This flag comes from the "POS" section of the general INI file via INIFile, not
                // from UISetting.ini.
                string isOldVersionXx = INIFile.GetInstance().IniReadValue("POS", INIType.IsOldVersionXX.ToString());
                //如果为指定行业版本或旧版本 -- 设置行列数
                if (DrasaRia.Common.CommonParam.GetInstance().TradeType == TradeTypeEnum.XianTao
                    || (!string.IsNullOrEmpty(isOldVersionXx)) && isOldVersionXx.Equals("1"))
                {
                    // Each style has its own grid: "Mid" gives 6 rows by 4 columns, "MLs" 4 by 5,
                    // "Max" 3 by 6. Any other style leaves the values as read, so the 5 by 5
                    // defaults below apply.
                    string currentSytle = settingMaster.UcMsStyle;
                    if (currentSytle.Equals("Mid"))
                    {
                        itemrow = "6";
                        itemcolumn = "4";
                    }

                    if (currentSytle.Equals("MLs"))
                    {
                        itemrow = "4";
                        itemcolumn = "5";
                    }

                    if (currentSytle.Equals("Max"))
                    {
                        itemrow = "3";
                        itemcolumn = "6";
                    }
                }
            }
            // Example: with both keys missing and neither the trade type nor the legacy flag
            // matching, the grid becomes 5 rows by 5 columns. A non-numeric stored value makes
            // int.Parse throw, and nothing in this method catches it.
            settingMaster.UIItemRowCount = string.IsNullOrEmpty(itemrow) ? 5 : int.Parse(itemrow);
            settingMaster.UIItemColumnCount = string.IsNullOrEmpty(itemcolumn) ? 5 : int.Parse(itemcolumn);
            //商品字体大小
            string itemFontSize = ReadUIIniFile("UIItemFontSize");
            // Numeric settings from here on follow the same rule: an empty value takes the literal
            // default, otherwise the text is parsed as an integer.
            settingMaster.UIItemFontSize = string.IsNullOrEmpty(itemFontSize) ? 10 : int.Parse(itemFontSize);
            //商品行数量
            string itemQty = ReadUIIniFile("UIItemQty");
            settingMaster.UIItemQty = string.IsNullOrEmpty(itemQty) ? 10 : int.Parse(itemQty);
            //商品间距
            string itemSpace = ReadUIIniFile("UIItemSpace");
            settingMaster.UIItemSpace = string.IsNullOrEmpty(itemSpace) ? 1 : int.Parse(itemSpace);
            //是否显示商品图片
            string showItemImage = ReadUIIniFile("UIShowItemImage");
            // Flag pattern used for the "Y"/"N" keys: missing or "N" gives false, and any other
            // text, not only "Y", gives true. This matches the "Y"/"N" written by
            // SaveUIParamSetting.
            settingMaster.UIShowItemImage = (string.IsNullOrEmpty(showItemImage) ? 0 : (showItemImage.Equals("N") ? 0 : 1)) == 1;
            //是否显示商品编码
            string showItemCode = ReadUIIniFile("UIShowItemCode");
            settingMaster.UIShowItemCode = (string.IsNullOrEmpty(showItemCode) ? 0 : (showItemCode.Equals("N") ? 0 : 1)) == 1;
            //分类显示列数
            string cateColumnCount = ReadUIIniFile("UICateColumnCount");
            settingMaster.UICateColumnCount = string.IsNullOrEmpty(cateColumnCount) ? 6 : int.Parse(cateColumnCount);
            //分类显示字体大小
            string cateFontSize = ReadUIIniFile("UICateFontSize");
            settingMaster.UICateFontSize = string.IsNullOrEmpty(cateFontSize) ? 12 : int.Parse(cateFontSize);
            //分类间距
            string cateSpace = ReadUIIniFile("UICateSpace");
            settingMaster.UICateSpace = string.IsNullOrEmpty(cateSpace) ? 2 : int.Parse(cateSpace);
            //分类面板是否包含用户定义的分类
            string cateIncludeItem = ReadUIIniFile("UICateIncludeItem");
            settingMaster.UICateIncludeItem = (string.IsNullOrEmpty(cateIncludeItem) ? 0 : (cateIncludeItem.Equals("N") ? 0 : 1)) == 1;
            //子分类是否显示所有分类
            string cateShowChild = ReadUIIniFile("UICateShowChild");
            settingMaster.UICateShowChild = (string.IsNullOrEmpty(cateShowChild) ? 0 : (cateShowChild.Equals("N") ? 0 : 1)) == 1;
            //分类面板是否包含任务
            string uiShowWinTask = ReadUIIniFile("UIShowWinTask");
            settingMaster.UIShowWinTask = (string.IsNullOrEmpty(uiShowWinTask) ? 0 : (uiShowWinTask.Equals("N") ? 0 : 1)) == 1;
            //是否显示会员面板
            string showCustPanel = ReadUIIniFile("ShowCustomerPanel");
            // Unlike the other flags, a missing value here means shown, and only "0" hides the
            // panel. This matches the "0"/"1" form written on save.
            settingMaster.ShowCustomerPanel = (string.IsNullOrEmpty(showCustPanel) ? 1 : (showCustPanel.Equals("0") ? 0 : 1)) == 1;
            //是否开启会员选择
            settingMaster.ShowCustSelect = ReadUIIniFile("ShowCustSelect") == "1";
            //分类面板默认模式是否为套菜模式
            string isNormalOrWhole = ReadUIIniFile("IsNormalOrWhole");
            settingMaster.IsNormalOrWhole = (string.IsNullOrEmpty(isNormalOrWhole) ? 0 : (isNormalOrWhole.Equals("N") ? 0 : 1)) == 1;
            //销售界面数据表字体大小
            string gridFontSize = ReadUIIniFile("GridFontSize");
            settingMaster.GridFontSize = string.IsNullOrEmpty(gridFontSize) ? 12 : int.Parse(gridFontSize);
            //销售界面数据表高度
            string gridHeight = ReadUIIniFile("GridHeight");
            settingMaster.GridHeight = string.IsNullOrEmpty(gridHeight) ? 40 : int.Parse(gridHeight);
            //销售界面按钮字体大小
            string btnFontSize = ReadUIIniFile("BtnFontSize");
            settingMaster.BtnFontSize = string.IsNullOrEmpty(btnFontSize) ? 10 : int.Parse(btnFontSize);
            //销售界面按钮高度
            string btnHeight = ReadUIIniFile("BtnHeight");
            settingMaster.BtnHeight = string.IsNullOrEmpty(btnHeight) ? 48 : int.Parse(btnHeight);
            //销售界面型号和类型区显示高度
            string sizeTypeHeight = ReadUIIniFile("SizeTypeHeight");
            settingMaster.SizeTypeHeight = string.IsNullOrEmpty(sizeTypeHeight) ? 50 : int.Parse(sizeTypeHeight);
            //销售界面右边购物车的宽度
            string shoppingCartWidth = ReadUIIniFile("ShoppingCartWidth");
            settingMaster.ShoppingCartWidth = string.IsNullOrEmpty(shoppingCartWidth) ? 406 : int.Parse(shoppingCartWidth);
            //是否隐藏界面上方的云设备状态栏
            string isHideYun = ReadUIIniFile("IsHideYun");
            // Compared against "False" because save writes the bool's own ToString text. Any other
            // value, including "N", reads as true.
            settingMaster.IsHideYun = (string.IsNullOrEmpty(isHideYun) ? 0 : (isHideYun.Equals("False") ? 0 : 1)) == 1;
            //销售界面菜品名称的长度
            string ucSalesRowItemNameLength = ReadUIIniFile("UcSalesRowItemNameLength");
            settingMaster.UcSalesRowItemNameLength = string.IsNullOrEmpty(ucSalesRowItemNameLength) ? 18 : int.Parse(ucSalesRowItemNameLength);
            //商品列表界面中显示的菜品排序方式
            string gridItemSort = ReadUIIniFile("GridItemSort");
            // Kept as the raw stored string, "0" when missing, and written back unchanged on save.
            settingMaster.GridItemSort = string.IsNullOrEmpty(gridItemSort) ? "0" : gridItemSort;
            //是否在一行上显示商品分类列表
            string uIShowCateInTwoRows = ReadUIIniFile("UIShowCateInTwoRows");
            settingMaster.UIShowCateInTwoRows = (string.IsNullOrEmpty(uIShowCateInTwoRows) ? 0 : (uIShowCateInTwoRows.Equals("N") ? 0 : 1)) == 1;
            //隐藏商品默认图片
            string hideDefaultImg = ReadUIIniFile("HideDefaultImg");
            // Same "True"/"False" form as IsHideYun, since save writes this bool with ToString.
            settingMaster.HideDefaultImg = (string.IsNullOrEmpty(hideDefaultImg) ? 0 : (hideDefaultImg.Equals("False") ? 0 : 1)) == 1;
            //隐藏商品单位
            string hideUnitName = ReadUIIniFile("HideUnitName");
            settingMaster.HideUnitName = (string.IsNullOrEmpty(hideUnitName) ? 0 : (hideUnitName.Equals("N") ? 0 : 1)) == 1;
            //菜谱图片显示方式
            string downJzImg = ReadUIIniFile("DownJzImg");
            // Stored as an int: missing or "1" gives 1, and any other text gives 0. Save writes
            // the number back, so "0" or "1" round-trips.
            settingMaster.DownJzImg = string.IsNullOrEmpty(downJzImg) ? 1 : (downJzImg.Equals("1") ? 1 : 0);
            //详细面板中菜品数量
            string uIXxTabelRowCount = ReadUIIniFile("UIXxTabelRowCount");
            //详细面板中分类数量
            string uIXxTabelColumnCount = ReadUIIniFile("UIXxTabelColumnCount");
            // Detail-panel counts default to 3 and 7 independently; unlike the item grid, there is
            // no style-based fallback here.
            settingMaster.UIXxTabelRowCount = string.IsNullOrEmpty(uIXxTabelRowCount) ? 3 : int.Parse(uIXxTabelRowCount);
            settingMaster.UIXxTabelColumnCount = string.IsNullOrEmpty(uIXxTabelColumnCount) ? 7 : int.Parse(uIXxTabelColumnCount);
            //是否显示"斤"计量商品菜品
            string shownJin = ReadUIIniFile("ShownJin");
            settingMaster.ShownJin = (string.IsNullOrEmpty(shownJin) ? 0 : (shownJin.Equals("N") ? 0 : 1)) == 1;
            //是否显示原价
            string displayOrgPrice = ReadUIIniFile("DisplayOrgPrice");
            // Raw string like GridItemSort; save writes "0" when it is null or empty, so the two
            // defaults agree.
            settingMaster.DisplayOrgPrice = string.IsNullOrEmpty(displayOrgPrice) ? "0" : displayOrgPrice;
            
            // Every property has been set at this point, whether or not the INI file held any
            // keys.
            return settingMaster;
        }

        /// <summary>
        /// 将界面的参数配置写入到配置文件中
        /// </summary>
        public bool SaveUIParamSetting(UISettingMaster ssm)
        {
            // Writes happen one key at a time. If one throws, the keys already written stay in the
            // file, so a false result can leave it partly updated.
            try
            {
                //行
                WriteUIIniFile("UIItemRowCount", ssm.UIItemRowCount.ToString());
                //列
                WriteUIIniFile("UIItemColumnCount", ssm.UIItemColumnCount.ToString());
                //商品字体大小
                WriteUIIniFile("UIItemFontSize", ssm.UIItemFontSize.ToString());
                //商品行数量
                WriteUIIniFile("UIItemQty", ssm.UIItemQty.ToString());
                //商品间距
                WriteUIIniFile("UIItemSpace", ssm.UIItemSpace.ToString());
                //是否显示商品图片
                WriteUIIniFile("UIShowItemImage", ssm.UIShowItemImage.Equals(false) ? "N" : "Y");
                //是否显示商品编码
                WriteUIIniFile("UIShowItemCode", ssm.UIShowItemCode.Equals(false) ? "N" : "Y");
                //分类显示列数
                WriteUIIniFile("UICateColumnCount", ssm.UICateColumnCount.ToString());
                //分类显示字体大小
                WriteUIIniFile("UICateFontSize", ssm.UICateFontSize.ToString());
                //分类间距
                WriteUIIniFile("UICateSpace", ssm.UICateSpace.ToString());
                //分类面板是否包含用户定义的分类
                WriteUIIniFile("UICateIncludeItem", ssm.UICateIncludeItem.Equals(false) ? "N" : "Y");
                //子分类是否显示所有分类
                WriteUIIniFile("UICateShowChild", ssm.UICateShowChild.Equals(false) ? "N" : "Y");
                //分类面板是否包含任务
                WriteUIIniFile("UIShowWinTask", ssm.UIShowWinTask.Equals(false) ? "N" : "Y");
                //是否显示会员面板
                WriteUIIniFile("ShowCustomerPanel", ssm.ShowCustomerPanel.Equals(false) ? "0" : "1");
                // Written as "1"/"0" because the reader treats only exactly "1" as enabled.
                WriteUIIniFile("ShowCustSelect", ssm.ShowCustSelect ? "1" : "0");
                //分类面板默认模型是否为套菜模式
                WriteUIIniFile("IsNormalOrWhole", ssm.IsNormalOrWhole.Equals(false) ? "N" : "Y");
                //销售界面数据表字体大小
                WriteUIIniFile("GridFontSize", ssm.GridFontSize.ToString());
                //销售界面数据表高度
                WriteUIIniFile("GridHeight", ssm.GridHeight.ToString());
                //面板样式
                WriteUIIniFile("UcMsStyle", ssm.UcMsStyle.ToString());
                //销售界面按钮字体大小
                WriteUIIniFile("BtnFontSize", ssm.BtnFontSize.ToString());
                //销售界面按钮高度
                WriteUIIniFile("BtnHeight", ssm.BtnHeight.ToString());
                //销售界面型号和类型区显示高度
                WriteUIIniFile("SizeTypeHeight", ssm.SizeTypeHeight.ToString());
                //销售界面右边购物车的宽度
                WriteUIIniFile("ShoppingCartWidth", ssm.ShoppingCartWidth.ToString());
                //销售界面菜品名称的长度
                WriteUIIniFile("UcSalesRowItemNameLength", ssm.UcSalesRowItemNameLength.ToString());
                //是否隐藏界面上方的云设备状态栏
                WriteUIIniFile("IsHideYun", ssm.IsHideYun.ToString());
                WriteUIIniFile("GridItemSort", ssm.GridItemSort.ToString());
                //是否在一行上显示商品分类列表
                WriteUIIniFile("UIShowCateInTwoRows", ssm.UIShowCateInTwoRows.Equals(false) ? "N" : "Y");
                //隐藏商品默认图片
                WriteUIIniFile("HideDefaultImg", ssm.HideDefaultImg.ToString());
                //隐藏商品单位
                WriteUIIniFile("HideUnitName", ssm.HideUnitName.Equals(false) ? "N":"Y");
                //菜谱图片显示方式
                WriteUIIniFile("DownJzImg", ssm.DownJzImg.ToString());
                //是否显示原价
                WriteUIIniFile("DisplayOrgPrice", string.IsNullOrEmpty(ssm.DisplayOrgPrice) ? "0" : ssm.DisplayOrgPrice);
                //详细界面菜品数量
                WriteUIIniFile("UIXxTabelRowCount", ssm.UIXxTabelRowCount.ToString());
                //详细界面分类数量
                WriteUIIniFile("UIXxTabelColumnCount", ssm.UIXxTabelColumnCount.ToString());
                //是否显示"斤"计量商品菜品
                WriteUIIniFile("ShownJin", ssm.ShownJin.Equals(false) ? "N" : "Y");
            }
            catch (Exception e)
            {
                // The exception text is appended to the log entry; the exception itself is not
                // rethrown.
                Log.SaveLogByError("保存界面参数配置失败: " + e.Message);
                // Callers learn of the failure only through this return value.
                return false;
            }

            // Reached only when every write call returned without throwing.
            return true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private UISettingDAL()
        {
            // Runs once per successful instance creation and guarantees the folder and file exist
            // before any read or write.
            try
            {
                // Resolves the config directory and creates it when absent, so creating the file
                // below does not fail for a missing folder.
                string iniFilesPath = ConfigDAL.GetFilesPath(_IniFilePath);
                if (!System.IO.Directory.Exists(iniFilesPath))
                {
                    System.IO.Directory.CreateDirectory(iniFilesPath);
                }

                // Same path that ReadUIIniFile and WriteUIIniFile later rebuild on each call.
                string fileName = ConfigDAL.GetFullPath(_IniFilePath, _IniFileName);
                System.IO.FileInfo info = new System.IO.FileInfo(fileName);
                if (!info.Exists)
                {
                    // An absent file is created empty with the system default encoding, and an
                    // existing file is left untouched.
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fileName, false, Encoding.Default))
                    {
                        try
                        {
                            writer.Write("");
                            writer.Close();
                        }
                        catch
                        {
                            // This exception is raised inside the outer try, so the outer catch
                            // replaces it. Callers therefore see only the directory message for
                            // any failure here.
                            throw new ApplicationException("Ini文件不存在");
                        }
                    }
                }
            }
            catch
            {
                // Any failure during setup surfaces as this ApplicationException, which propagates
                // out of GetInstance.
                throw new ApplicationException("文件目录不存在");
            }
        }
        /// <summary>
        /// Creates the instance on first use. If the constructor throws, _Instance stays null and
        /// the next call tries again.
        /// </summary>
        public static UISettingDAL GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new UISettingDAL();
            }
            return _Instance;
        }
        #endregion

        #region 公用的方法

        /// <summary>
        /// 获取配置信息
        /// </summary>
        public string ReadUIIniFile(string key)
        {
            // Receives the value for one key, with capacity MAX_LEN.
            StringBuilder temp = new StringBuilder(MAX_LEN);
            // The empty default means a missing key returns "", which GetUIParamSetting treats as
            // absent through IsNullOrEmpty. The file path is rebuilt on every call.
            ConfigDAL.GetPrivateProfileString(_UISetting, key, "", temp, MAX_LEN, ConfigDAL.GetFullPath(_IniFilePath, _IniFileName));
            return temp.ToString();
        }

        /// <summary>
        /// 写入配置信息
        /// </summary>
        public void WriteUIIniFile(string key, string Value)
        {
            // Writes one key into the UISetting section of the same file; the value text is stored
            // as given.
            ConfigDAL.WritePrivateProfileString(_UISetting, key, Value, ConfigDAL.GetFullPath(_IniFilePath, _IniFileName));
        }

        #endregion
    }
}
