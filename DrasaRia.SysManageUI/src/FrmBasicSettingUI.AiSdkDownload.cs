/*
 * Works out which AI recognition package is installed, downloads its SDK, and handles several
 * other actions on the basic settings form. SetAiBrandType checks fixed file and folder paths in
 * priority order and saves the brand code it finds both to the "POS" INI section and to the
 * in-memory SysConfig. btnDownSDK_Click later branches on that same code, so the two must agree.
 * The other handlers save barcode-scale, voice and staff options, switch tabs 7 and 9 after
 * loading their controls, and may upload store parameters on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.Pay;
using System.Speech.Synthesis;
using DrasaRia.AiManage;
using DrasaRia.API;
using System.Media;
using System.Threading;
using DrasaRia.ResultModel;
using DrasaRia.AiManage.CommonFile;
using DrasaRia.SysManage.BLL;
using DrasaRia.CommonTool;
using DrasaRia.Sockets;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
public partial class FrmBasicSettingUI : BaseForm
{
        #region 设置AI品牌类型

        /// <summary>
        /// Checks the paths in a fixed order and the first match wins, so a machine with several
        /// packages gets the earliest brand in this chain. If nothing matches, the stored code is
        /// cleared to "". Any exception is caught here, so on failure the combo box may keep its
        /// old selection.
        /// </summary>
        void SetAiBrandType()
        {
            try
            {
                // This check comes first, so either license file sets code "1" even when another
                // package's folder or executable is also present.
                if (File.Exists(Application.StartupPath + "\\files\\license.txt") || File.Exists("D:\\ABAction\\files\\license.txt"))
                {
                    // The INI file is written only when the in-memory code differs, so repeated
                    // calls do not rewrite the file; the INI and SysConfig values are always set
                    // to the same code together.
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "1")
                    {
                        // Writes to the INI file first, then updates the cached copy, so the saved
                        // setting and the in-memory value stay in step.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "1");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "1";
                    }
                }
                else if (Directory.Exists("D:\\AiLENZ"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "0")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "0");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "0";
                    }
                }
                else if (File.Exists("D:\\YtSDK\\matching\\sku_info.csv"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "4")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "4");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "4";
                    }
                }
                else if (File.Exists(Application.StartupPath + "\\bin\\SFScalePlugin.exe"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "7")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "7");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "7";
                    }
                }
                else if (File.Exists("D:\\YtSDK\\yutooaisdk-food.exe") && File.Exists("D:\\YtSDK\\YuTooAiSDKPlugin.exe"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "6")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "6");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "6";
                    }
                }
                else if (Directory.Exists("C:\\cata"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "5")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "5");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "5";
                    }
                    // Starts the helper only when its executable exists under the startup folder
                    // and no process of that name is running, which prevents a second instance.
                    if(File.Exists(Application.StartupPath+"\\XJAI\\craft_cata_32.exe")&& !DrasaRia.Common.Utils.GetServerIsRun("craft_cata_32"))
                    {
                        DrasaRia.AiManage.CommonFile.AiZLCommon.GetInstance().OpenCraftCataCmd();
                    }
                }
                else if (File.Exists("D:\\archives\\tofu.exe"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "8")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "8");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "8";
                    }
                    // The running-process check keeps repeated calls from starting the tofu helper
                    // twice.
                    if (File.Exists("D:\\archives\\tofu.exe") && !DrasaRia.Common.Utils.GetServerIsRun("tofu"))
                    {
                        DrasaRia.AiManage.CommonFile.AiZLCommon.GetInstance().OpenCraftCataCmd_TC();
                    }
                }
                else if (File.Exists("D:\\OSAIService\\OSAIService.exe"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "9")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "9");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "9";
                    }

                    // When the service process is already running, this returns straight away,
                    // which also skips the combo box update at the end of the method.
                    if (DrasaRia.Common.Utils.GetServerIsRun("OSAIService"))
                    {
                        Log.SaveLogByAi("傲视AI进程已启动,不需要重复操作-登录");
                        return;
                    }
                    DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().OpenASAiCmd();
                }
                else if (File.Exists(Application.StartupPath + "\\ComDll\\BLSDll\\sdm-ai-sdk.dll"))
                {
                    if (SysConfig.GetInstance().SysINIData.AiBrandType != "3")
                    {
                        INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "3");
                        SysConfig.GetInstance().SysINIData.AiBrandType = "3";
                    }
                }
                else if (SysConfig.GetInstance().SysINIData.AiBrandType != "")
                {
                    INIFile.GetInstance().IniWriteValue("POS", INIType.AiBrandType.ToString(), "");
                    SysConfig.GetInstance().SysINIData.AiBrandType = "";
                }
                // The combo box values must use the same code strings ("", "0", "1", "3" to "9")
                // that the branches above store.
                cmdAiType.SelectedValue = SysConfig.GetInstance().SysINIData.AiBrandType;
            }
            catch
            {

            }

        }
        #endregion

        /// <summary>
        /// Runs the download inside a FrmWaiting dialog. When the brand code is empty the user
        /// picks an algorithm from a list; otherwise the stored code chooses the downloader. The
        /// success prompt appears only when the chosen downloader returned true and the dialog
        /// reported no message.
        /// </summary>
        void btnDownSDK_Click(object sender, EventArgs e)
        {
            try
            {
                // Captured by both delegates and read after the dialog closes. It stays false if
                // the user cancels, if the files are already present, if no download applies, or
                // if a downloader returns false.
                bool isSDK = false;
                if (SysConfig.GetInstance().SysINIData.AiBrandType == "")
                {
                    // The three labels here are also the strings the delegate compares against, so
                    // renaming one without the other makes that choice do nothing.
                    List<string> lType=new List<string>();
                    lType.Add("C++算法");
                    lType.Add("小鲸算法");
                    lType.Add("佰伦斯算法");
                    // The user's pick is read back from fsp.curIpAdress and holds the label text
                    // that was chosen.
                    FrmSelect fsp = new FrmSelect("1", lType);
                    fsp.StartPosition = FormStartPosition.CenterScreen;
                    fsp.ShowDialog();
                    if (fsp.DialogResult == DialogResult.OK)
                    {
                        // Copied into a local variable so the delegate uses the value chosen at
                        // this moment.
                        string aiType = fsp.curIpAdress;
                        FrmWaiting frmWaitings = new FrmWaiting(delegate(object obj, EventArgs args)
                        {
                            if (aiType == "C++算法")
                            {
                                isSDK = ABToolAi.CAiSDKDown();
                            }
                            else if (aiType == "小鲸算法")
                            {
                                string AiDllPath = Application.StartupPath + "\\XJAI\\craft_cata.dll";
                                string AiSDKPath = Application.StartupPath + "\\XJAI\\tensorflowlite_c.dll";
                                // The download is skipped only when both DLLs exist; if either is
                                // missing, the SDK is fetched again.
                                if (File.Exists(AiDllPath) && File.Exists(AiSDKPath))
                                {
                                    DrasaRiaMessageBox.ShowMsg("SDK文件存在,无需下载!");
                                    Log.SaveLogByBusiness("SDK文件存在,无需下载!");
                                    // This return leaves only the delegate, so isSDK stays false
                                    // and no success prompt follows.
                                    return;
                                }
                                isSDK = ABToolAi.XJAiSDKDown();
                            }
                            else if (aiType == "佰伦斯算法")
                            {
                                isSDK = ABToolAi.BLSAiSDKDown("BLSAi");
                            }

                        }, 300, "正在下载SDK文件,请稍后...", false, true);

                        frmWaitings.StartPosition = FormStartPosition.CenterScreen;
                        frmWaitings.TopMost = true;
                        frmWaitings.ShowDialog();
                        // A non-empty Message is logged and ends the handler before the isSDK
                        // check, so even a successful download shows no restart prompt in that
                        // case.
                        if (!string.IsNullOrEmpty(frmWaitings.Message))
                        {
                            DrasaRia.TLog.Log.SaveLogByAi(frmWaitings.Message);
                            frmWaitings.Dispose();
                            frmWaitings = null;
                            // Forces a garbage collection, waits for finalizers and pauses 10 ms
                            // after the dialog is disposed, before continuing.
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Thread.Sleep(10);
                            return;
                        }
                        frmWaitings.Dispose();
                        frmWaitings = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);
                    }
                }
                else
                {
                    // The stored code maps to the same downloaders as the list labels: "5" to the
                    // XJAI files, "1" to the C++ download, "3" to the BLSAi download.
                    FrmWaiting frmWaitings = new FrmWaiting(delegate(object obj, EventArgs args)
                    {
                        if (SysConfig.GetInstance().SysINIData.AiBrandType == "5")
                        {
                            string AiDllPath = Application.StartupPath + "\\XJAI\\craft_cata.dll";
                            string AiSDKPath = Application.StartupPath + "\\XJAI\\tensorflowlite_c.dll";
                            if (File.Exists(AiDllPath) && File.Exists(AiSDKPath))
                            {
                                DrasaRiaMessageBox.ShowMsg("SDK文件存在,无需下载!");
                                Log.SaveLogByBusiness("SDK文件存在,无需下载!");
                                return ;
                            }
                            isSDK = ABToolAi.XJAiSDKDown();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "1")
                        {
                            isSDK = ABToolAi.CAiSDKDown();
                        }
                        else if (SysConfig.GetInstance().SysINIData.AiBrandType == "3")
                        {
                            isSDK = ABToolAi.BLSAiSDKDown("BLSAi");
                        }
                        else
                        {
                            // Any other code, for example "0" or "4", only shows a message and
                            // leaves isSDK false.
                            DrasaRiaMessageBox.ShowMsg("目前不需要下载SDK!");
                            
                        }
                    }, 300, "正在下载SDK文件,请稍后...", false, true);

                    frmWaitings.StartPosition = FormStartPosition.CenterScreen;
                    frmWaitings.TopMost = true;
                    frmWaitings.ShowDialog();
                    if (!string.IsNullOrEmpty(frmWaitings.Message))
                    {
                        DrasaRia.TLog.Log.SaveLogByAi(frmWaitings.Message);
                        frmWaitings.Dispose();
                        frmWaitings = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);
                        return;
                    }
                    frmWaitings.Dispose();
                    frmWaitings = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                }
                // True only when a downloader call in the delegate succeeded and the dialog
                // returned no message.
                if (isSDK)
                {
                    DrasaRiaMessageBox.ShowMsg("SDK下载成功,请重启收银软件!");
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 开启线上退货
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void chkOpenOnlineReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // Applies only when the store trade type equals "SV" (case-insensitive). For other
                // trade types nothing runs here, so the checkbox keeps the state the click gave
                // it.
                if(string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "SV",true)==0)
                {
                    string sValue = INIFile.GetInstance().IniReadValue("POS", DrasaRia.Common.INIType.OpenReturnLogin.ToString());
                    // Once the INI value is "1", the option cannot be turned off for this trade
                    // type; the checkbox is forced back to checked after the warning.
                    if (sValue == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("生活服务行业不允许切换.");
                        chkOpenOnlineReturn.Checked = true;
                        return;
                    }
                    else if(sValue!="1")
                    {
                        // Turns the option on by storing "1" and checks the box, so after one
                        // click the previous branch handles every later click.
                        INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.OpenReturnLogin.ToString(), "1");
                        chkOpenOnlineReturn.Checked = true;
                    }
                }
               
            }
            catch
            {

            }
        }
        #region 条码秤计价方式
        /// <summary>
        /// There is no try block here, so an INI write failure propagates to the caller.
        /// </summary>
        void btnCodeSave_Click(object sender, EventArgs e)
        {
            string OpenNoShowTPrice = chkOpenNoShowTPrice.Checked ? "1" : "0";
            // Uses the separate code INI file and its "POSCode" section, not the "POS" section
            // used elsewhere. The same "1"/"0" value is cached in SysINICodeData.
            INIFileCode.GetInstance().IniWriteValue("POSCode", INICodeType.TOpenNoShowTPrice, OpenNoShowTPrice);
            SysConfig.GetInstance().SysINICodeData.OpenNoShowTPrice = OpenNoShowTPrice;
            DrasaRiaMessageBox.ShowMsg("保存成功.", "条码秤设置");
        }
        /// <summary>
        /// Highlights tab 7's button and resets every other tab button listed; a new tab button
        /// must also be reset here.
        /// </summary>
        void BtnTabPag7_Click(object sender, EventArgs e)
        {

            //按钮效果
            BtnTabPag7.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            BtnTabPag7.ForeColor = System.Drawing.Color.White;
            //其他按钮复位
            BtnTabPag1.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            BtnTabPag3.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag3.ForeColor = System.Drawing.Color.Black;

            BtnTabPag6.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag6.ForeColor = System.Drawing.Color.Black;
            BtnTabPag4.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag4.ForeColor = System.Drawing.Color.Black;
            BtnTabPag2.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            BtnTabPag5.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag5.ForeColor = System.Drawing.Color.Black;
            BtnTabPag9.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag9.ForeColor = System.Drawing.Color.Black;
            // Loads the saved setting before showing the page, so the checkbox reflects the cached
            // value rather than any unsaved edit.
            LoadTabPag7DataSetting();
            TabControl.SelectedTab = tabPage7;
        }
        #endregion
        #region  数据加载
        private void LoadTabPag7DataSetting()
        {
            // Only "1" checks the box; any other value, including empty or null, leaves it
            // unchecked.
            if (SysConfig.GetInstance().SysINICodeData.OpenNoShowTPrice == "1")
            {
                chkOpenNoShowTPrice.Checked = true;
            }
            else
            {
                chkOpenNoShowTPrice.Checked = false;
            }
        }
        #endregion

        #region 语音库
        private void BtnDownVoice_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens the address with the shell's default handler; any failure to start it is
                // caught and ignored.
                System.Diagnostics.Process.Start("http://voicepkg.example/pc/PRD/SetupPOS/%E8%AF%AD%E9%9F%B3%E5%BA%93.rar");
            }
            catch
            { }
        }
        #endregion

        #region 播报提示音 CheckBox
        /// <summary>
        /// 播报提示音 CheckBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ckPlayTipVoice_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this box forces both payment voice options to "0" in memory and in the INI
            // file, then locks their checkboxes.
            if (ckPlayTipVoice.Checked == true)
            {
                SysConfig.GetInstance().SysINIData.PayOpenVoice = "0";
                SysConfig.GetInstance().SysINIData.ShowXJPayVoiceAmt = "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.PayOpenVoice.ToString(), "0");
                INIFile.GetInstance().IniWriteValue("POS", INIType.ShowXJPayVoiceAmt.ToString(), "0");
                this.cbShowXJPayVoiceAmt.Checked = false;
                this.chkPayOpenVoice.Checked = false;
                this.cbShowXJPayVoiceAmt.Enabled = false;
                this.chkPayOpenVoice.Enabled = false;
            }
            else
            {
                // Unchecking only re-enables the two checkboxes; their earlier values are not
                // restored.
                this.cbShowXJPayVoiceAmt.Enabled = true;
                this.chkPayOpenVoice.Enabled = true;
            }
        }
        #endregion

        #region Tab9
        #region BtnTabPag9_Click
        /// <summary>
        /// BtnTabPag9_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnTabPag9_Click(object sender, EventArgs e)
        {
            //按钮效果
            this.BtnTabPag9.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag9.ForeColor = System.Drawing.Color.White;
            //其他按钮复位
            BtnTabPag1.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            BtnTabPag3.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag3.ForeColor = System.Drawing.Color.Black;

            BtnTabPag6.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag6.ForeColor = System.Drawing.Color.Black;
            BtnTabPag4.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag4.ForeColor = System.Drawing.Color.Black;
            BtnTabPag2.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            BtnTabPag5.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag5.ForeColor = System.Drawing.Color.Black;
            BtnTabPag7.BackgroundImage = DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            BtnTabPag7.ForeColor = System.Drawing.Color.Black;
            // Controls are filled before the page is selected, matching the order used for tab 7.
            LoadTabPag9DataSetting();
            TabControl.SelectedTab = tabPage9;
        }
        #endregion

        #region btnTab9SaveBase_Click
        /// <summary>
        /// btnTab9SaveBase_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnTab9SaveBase_Click(object sender, EventArgs e)
        {
            // Builds the staff-type list, reads the flag and combo settings, and saves them
            // through ParamBLL. SysConfig is updated only when that save returns true. Any
            // exception, including a combo box with no SelectedValue, is caught, so nothing is
            // saved and no message is shown.
            try
            {
                string selectStaffType = "";
                if (chkDgy.Checked)
                {
                    selectStaffType += "S;";
                }
                if (chkSyy.Checked)
                {
                    selectStaffType += "C;";
                }
                if (chkAdmin.Checked)
                {
                    selectStaffType += "A;";
                }
                if (chkPsy.Checked)
                {
                    selectStaffType += "W;";
                }
                // Removes the trailing separator. For example, with chkDgy and chkAdmin checked
                // the text is "S;A;"; the last ';' is at index 3, giving "S;A". With no box
                // checked, LastIndexOf returns -1 and the result is "".
                var lastIndex = selectStaffType.LastIndexOf(';');
                if (lastIndex >= 0)
                {
                    selectStaffType = selectStaffType.Substring(0, lastIndex);
                }
                else
                {
                    selectStaffType = "";
                }

                // Each flag is sent as "1" or "0"; the combo box values are sent as their ToString
                // text.
                string chk_BaseBounsNegGp = chkBaseBounsNegGp.Checked ? "1" : "0";
                string chk_BaseCashierAsSalesmanNew = chk_BaseCashierAsSalesman.Checked ? "1" : "0";
                string chk_BaseCZCashierAsSalesmanNew = chk_BaseCZCashierAsSalesman.Checked ? "1" : "0";

                string cmd_SelectSalesmanNew = cmbSelectSalesman.SelectedValue.ToString();
                string cmd_SelectWorkmanNew = cmbSelectWorkman.SelectedValue.ToString();
                // The conditional holds the whole concatenation in its false branch. If userId is
                // empty, the operator id is StaffCode alone; otherwise, with userId "u1" and
                // StaffCode "001", it becomes "u1:001".
                if (ParamBLL.GetInstance().SaveBasicSettingStaff(string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().userId) ? base.StaffCode : DrasaRia.API.APICommonData.GetInstance().userId + ":" + base.StaffCode,selectStaffType, chk_BaseBounsNegGp, chk_BaseCashierAsSalesmanNew, chk_BaseCZCashierAsSalesmanNew, cmd_SelectSalesmanNew, cmd_SelectWorkmanNew, base.StoreId))
                {
                    // BaseBounsNegGp is cached as the "1"/"0" string, while the next two settings
                    // are cached as bools read straight from the checkboxes.
                    SysConfig.GetInstance().G_BaseParamConfig.BaseBounsNegGp = chk_BaseBounsNegGp.ToString();
                    SysConfig.GetInstance().G_BaseParamConfig.BaseCashierAsSalesman = chk_BaseCashierAsSalesman.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman = chk_BaseCZCashierAsSalesman.Checked;
                    SysConfig.GetInstance().G_BaseParamConfig.SelectSalesman = cmd_SelectSalesmanNew;
                    SysConfig.GetInstance().G_BaseParamConfig.SelectWorkman = cmd_SelectWorkmanNew;

                    // Without a store system code, only the restart notice is shown. With one, the
                    // upload starts only if the network check passes.
                    if (string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        DrasaRiaMessageBox.ShowMsg("保存成功." + Environment.NewLine + "修改[员工设置]需要程序重启才生效.", "员工数据设置");
                    }
                    else
                    {
                        if (!BaseForm.GetNetStateIsOk(false))
                        {
                            // Returns without a message, but SysConfig has already been updated
                            // and the save has already succeeded.
                            return;
                        }
                        Thread th = new Thread(UploadStoreParam);//创建线程
                        // A background thread does not keep the process alive when the application
                        // exits.
                        th.IsBackground = true;//设置为后台线程
                        th.Start();//启动线程
                    }
                }
            }
            catch
            {

            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Components are disposed only on an explicit dispose (disposing true) and when the
        /// container exists; base.Dispose is always called last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
}
}
