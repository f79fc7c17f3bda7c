/*
 * Shows a borderless activation dialog where the user picks one of several AI recognition back
 * ends and then activates the device for it. Each type button stores its choice in actionType,
 * colours itself red and resets the other type buttons to the skin colour, then shows either the
 * single key box txtActiva or the four-field panel palYY. btnActiva_Click branches on actionType
 * and runs that back end's activation, often inside a modal FrmWaiting that runs a delegate and
 * exposes a Message afterwards. Several type buttons first look for SDK files on disk and download
 * them when absent, usually asking for a restart. Skin colours come from SysConfig's AiPiFuValue
 * only when the form is built with OtherType.AiCode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.AiManage;
using DrasaRia.SysManage;
using DrasaRia.Common;
using DrasaRia.AiManage.CommonFile;
using System.IO;
using System.Data.SQLite;
using DrasaRia.TLog;
using System.Threading;
using DrasaRia.API;

namespace DrasaRia.MainMenu
{
    public partial class FrmActiva : Form
    {
        #region 私有字段
        /// <summary>
        /// 类型
        /// </summary>
        private OtherType lsOtherType { get; set; }

        /// <summary>
        /// 操作类型(0:C++，1:Java原厂,2:由由,3:小鲸,4:由由团餐,5:食方,6:小鲸团餐,7:傲视)
        /// </summary>
        private string actionType = "0";
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmActiva(OtherType otherType)
        {
            // InitializeComponent must run before anything else here, because every control field
            // used below is null until it creates the controls.
            InitializeComponent();
            // Kept for the type button handlers, which all read it again to choose between the
            // configured skin colours and the fixed blue used outside AiCode mode.
            lsOtherType = otherType;

            //样式花屏
            if (otherType == OtherType.AiCode)
            {
                // The skin name is matched as an exact, case-sensitive string: only "blue" and
                // "green" have their own cases, and any other value, including null, goes to the
                // default case.
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":
                         
                        // Blue skin: the title area, the close panel, the main type buttons and
                        // both action buttons get #1E2B3D with white text.
                        palTitleRemark.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        palTitleRemark.ForeColor = System.Drawing.Color.White;
                        panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        panel1.ForeColor = System.Drawing.Color.White;
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABCJJ.ForeColor = System.Drawing.Color.White;
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABJC.ForeColor = System.Drawing.Color.White;
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.ForeColor = System.Drawing.Color.White;
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.ForeColor = System.Drawing.Color.White;
                        btnActiva.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnActiva.ForeColor = System.Drawing.Color.White;
                        btnTest.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnTest.ForeColor = System.Drawing.Color.White;

                        break;
                    case "green":

                        // Green skin: the same set of controls gets #02916D with white text.
                        palTitleRemark.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        palTitleRemark.ForeColor = System.Drawing.Color.White;
                        panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        panel1.ForeColor = System.Drawing.Color.White;
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABCJJ.ForeColor = System.Drawing.Color.White;
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABJC.ForeColor = System.Drawing.Color.White;
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.ForeColor = System.Drawing.Color.White;
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.ForeColor = System.Drawing.Color.White;
                        btnActiva.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnActiva.ForeColor = System.Drawing.Color.White;
                        btnTest.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnTest.ForeColor = System.Drawing.Color.White;

                        break;
                    default:

                        // Any other skin value: #333333 with white text for the same set of
                        // controls.
                        palTitleRemark.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        palTitleRemark.ForeColor = System.Drawing.Color.White;
                        panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        panel1.ForeColor = System.Drawing.Color.White;
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABCJJ.ForeColor = System.Drawing.Color.White;
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABJC.ForeColor = System.Drawing.Color.White;
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.ForeColor = System.Drawing.Color.White;
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.ForeColor = System.Drawing.Color.White;
                        btnActiva.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnActiva.ForeColor = System.Drawing.Color.White;
                        btnTest.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnTest.ForeColor = System.Drawing.Color.White;

                        break;
                }
            }
            else
            {
                // Outside AiCode mode the colour is #3c6cc4, which equals the designer's
                // FromArgb(60, 108, 196) because 0x3c = 60, 0x6c = 108 and 0xc4 = 196; so the
                // buttons this constructor does not touch, such as btnSF, btnAoShi, btnYY_TC and
                // btnABZL_TC, still match the recoloured ones.
                panel1.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                panel1.ForeColor = System.Drawing.Color.White;
                palTitleRemark.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                palTitleRemark.ForeColor = System.Drawing.Color.White;
                btnABCJJ.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABCJJ.ForeColor = System.Drawing.Color.White;
                btnABJC.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABJC.ForeColor = System.Drawing.Color.White;
                btnYY.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.ForeColor = System.Drawing.Color.White;
                btnABZL.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.ForeColor = System.Drawing.Color.White;
                btnActiva.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnActiva.ForeColor = System.Drawing.Color.White;
                btnTest.BackColor= System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnTest.ForeColor = System.Drawing.Color.White;
            }

            // actionType starts as "0" and nothing earlier in the constructor changes it, so at
            // construction this marks btnABCJJ red, which agrees with label2's default-type text.
            if (actionType == "0")
            {
                btnABCJJ.BackColor = System.Drawing.Color.Red;
                btnABCJJ.ForeColor = System.Drawing.Color.White;
            }
            else if (actionType == "1")
            {
                btnABJC.BackColor = System.Drawing.Color.Red;
                btnABJC.ForeColor = System.Drawing.Color.White;
            }
            else if (actionType == "2")
            {
                btnYY.BackColor = System.Drawing.Color.Red;
                btnYY.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                btnABZL.BackColor = System.Drawing.Color.Red;
                btnABZL.ForeColor = System.Drawing.Color.White;
            }
            // Requests focus for txtActiva, the key box used by the default type "0".
            this.txtActiva.Focus();
        }

        /// <summary>
        /// 激活事件
        /// </summary>
        private void btnActiva_Click(object sender, EventArgs e)
        {
            // Type "0" reads a key from txtActiva and passes it to CAiRegister inside a waiting
            // dialog.
            if (actionType == "0")
            {
                // The mere presence of files\license.txt under the startup folder counts as
                // already activated; the file's contents are not read.
                if (File.Exists(Application.StartupPath + "\\files\\license.txt"))
                {
                    DrasaRiaMessageBox.ShowMsg("设备已激活,不需要重复激活!");
                    return;
                }

                string registerStr = this.txtActiva.Text;
                // IsNullOrEmpty lets a key made only of spaces through to CAiRegister.
                if (string.IsNullOrEmpty(registerStr))
                {
                    DrasaRiaMessageBox.ShowMsg("许可证不能为空!");
                    return;
                }

                try
                {
                    // Filled in by the delegate below through the closure, so its value can be
                    // read once ShowDialog has returned.
                    string msgActivation = "";

                    // The waiting form is given the registration work as a delegate; the number,
                    // text and flags passed here follow the same pattern as the other FrmWaiting
                    // calls in this file.
                    FrmWaiting frmWaiting = new FrmWaiting((objP, obArgs) =>
                    {
                        msgActivation = DrasaRia.AiManage.CAiCommon.GetInstance().CAiRegister(registerStr);
                    }, 200, "正在激活,请稍后...", false, true);
                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.TopMost = true;
                    // ShowDialog blocks this handler until the waiting form closes, which is what
                    // makes msgActivation and frmWaiting.Message readable on the next lines.
                    frmWaiting.ShowDialog();

                    // When the waiting form reports a Message, the registration reply is shown if
                    // there is one, the Message goes to the AI log, and the handler returns after
                    // cleanup.
                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                    {
                        if (!string.IsNullOrEmpty(msgActivation))
                        {
                            DrasaRiaMessageBox.ShowMsg(msgActivation);
                        }
                        DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message);
                        frmWaiting.Dispose();
                        frmWaiting = null;
                        // After disposing the waiting form every call site in this file forces a
                        // garbage collection, waits for finalizers and sleeps briefly before going
                        // on; the same tail appears after each FrmWaiting.
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        Thread.Sleep(10);

                        //清空
                        this.txtActiva.Text = string.Empty;
                        
                        return;
                    }

                    // Path with an empty Message: the form is disposed the same way, the key box
                    // is cleared and refocused, and msgActivation is not displayed on this path.
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);

                    //清空
                    this.txtActiva.Text = string.Empty;
                    txtActiva.Focus();
                }
                catch (Exception ex)
                {
                    // Exceptions raised on this thread by building or showing the waiting form end
                    // here, shown with a "C++激活:" prefix, and the key box is cleared.
                    DrasaRiaMessageBox.ShowMsg("C++激活:" + ex.Message);
                    //清空
                    this.txtActiva.Text = string.Empty;
                    txtActiva.Focus();
                }
            }
            else if (actionType == "2")
            {
                // Type "2" validates the four palYY fields in order and stops at the first empty
                // one; IsNullOrEmpty is used without Trim, so a field of spaces counts as filled,
                // unlike type "7".
                if (string.IsNullOrEmpty(this.txtCdKeyInput.Text)) { DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("激活码不能为空"); return; }
                if (string.IsNullOrEmpty(this.txtShopNameInput.Text)) { DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("门店名称不能为空"); return; }
                if (string.IsNullOrEmpty(this.txtContactInput.Text)) { DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("联系人不能为空"); return; }
                if (string.IsNullOrEmpty(this.txtPhoneInput.Text)) { DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("联系电话不能为空"); return; }

                try
                {
                    #region 激活部分
                    // The request is built straight from the four text boxes and sent
                    // synchronously on the UI thread through the YoTooAi singleton's SDK client.
                    PublicReply actionResult = DrasaRia.YoTooAi.GetInstance().YtSDK.AiClient.Activate(new API.ActivateRequest()
                    {
                        ActivateInfo = new API.ActivateInfo()
                        {
                            CdKey = this.txtCdKeyInput.Text,
                            ShopInfo = new API.ShopBaseInfo()
                            {
                                Name = this.txtShopNameInput.Text,
                                Contact = this.txtContactInput.Text,
                                Phone = this.txtPhoneInput.Text,
                            }
                        }
                    });
                    // A null reply and a non-success code each show a message and return before
                    // any logging or key writing, so WriteCdKey is reached only when Code equals
                    // Success.
                    if (actionResult == null) { DrasaRiaMessageBox.ShowMsg("Activate返回空结果"); return; }
                    if (actionResult.Code != ReplyCodeType.Success) { DrasaRiaMessageBox.ShowMsg(actionResult.Msg); return; }
                    // On success the shop, contact and phone are written to the AI log, the key is
                    // stored through AiUtils, and only then is success shown.
                    DrasaRia.TLog.Log.SaveLogByAi("由由激活成功,门店名称:" + txtShopNameInput.Text + ",联系人:" + txtContactInput.Text + ",联系电话:" + txtPhoneInput.Text);
                    DrasaRia.AiManage.CommonFile.AiUtils.GetInstance().WriteCdKey(txtCdKeyInput.Text);

                    DrasaRiaMessageBox.ShowMsg("设备激活成功");
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception from the SDK call is shown with its raw message and nothing is
                    // stored.
                    DrasaRiaMessageBox.ShowMsg(ex.Message);
                }
            }
            else if (actionType == "4")
            {
                #region "由由团餐"
                // Type "4" uses the same four required fields and the same empty-string rule as
                // type "2".
                if (string.IsNullOrEmpty(txtCdKeyInput.Text)) { DrasaRiaMessageBox.ShowMsg("激活码不能为空"); return; }
                if (string.IsNullOrEmpty(txtShopNameInput.Text)) { DrasaRiaMessageBox.ShowMsg("门店名称不能为空"); return; }
                if (string.IsNullOrEmpty(txtContactInput.Text)) { DrasaRiaMessageBox.ShowMsg("联系人不能为空"); return; }
                if (string.IsNullOrEmpty(txtPhoneInput.Text)) { DrasaRiaMessageBox.ShowMsg("联系电话不能为空"); return; }

                try
                {
                    // The activation state is queried first, giving three outcomes: NotActivated
                    // goes on to activate, Success means already activated, and any other code
                    // shows the query's own Msg.
                    YoYo.YuTooAiFoodPb.PublicReply queryResult = DrasaRia.API.AiGrpc.GetInstance().GetActivateState();
                    if (queryResult.Code == YoYo.YuTooAiFoodPb.StatusCode.NotActivated)
                    {
                        #region 激活部分
                        // Activation goes through the AiGrpc singleton with the type-4 parameter
                        // classes, which are separate from the types used by type "2".
                        YoYo.YuTooAiFoodPb.PublicReply actionResult = DrasaRia.API.AiGrpc.GetInstance().Activate(new YoYo.YuTooAiFoodPb.ActivateParams()
                        {
                            CdKey = this.txtCdKeyInput.Text,
                            ShopInfo = new YoYo.YuTooAiFoodPb.ShopBaseInfo()
                            {
                                Name = this.txtShopNameInput.Text,
                                Contact = this.txtContactInput.Text,
                                Phone = this.txtPhoneInput.Text,
                            }
                        });
                        if (actionResult == null) { DrasaRiaMessageBox.ShowMsg("Activate返回空结果"); return; }
                        if (actionResult.Code != YoYo.YuTooAiFoodPb.StatusCode.Success)
                        {
                            // This exact reply text, compared in full, is replaced with a shorter
                            // message about the libmaprule_dish.dll file; any other wording is
                            // shown as received.
                            if (actionResult.Msg == "Failed to find mapSetParam procedure in libmaprule_dish.dll: The specified procedure could not be found.")
                            {
                                DrasaRiaMessageBox.ShowMsg("sdk文件libmaprule_dish.dll不是最新的,请联系管理员!");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(actionResult.Msg);
                            }
                            return;
                        }
                        DrasaRia.TLog.Log.SaveLogByAi("由由团餐激活成功,门店名称:" + txtShopNameInput.Text + ",联系人:" + txtContactInput.Text + ",联系电话:" + txtPhoneInput.Text);
                        DrasaRia.AiManage.CommonFile.AiUtils.GetInstance().WriteCdKey(txtCdKeyInput.Text);

                        // Unlike type "2", success here asks the user to restart the software.
                        DrasaRiaMessageBox.ShowMsg("设备激活成功,请重启软件!");
                        #endregion
                    }
                    else if (queryResult.Code == YoYo.YuTooAiFoodPb.StatusCode.Success)
                    {
                        // Reached when the state query already reports Success, so Activate is not
                        // called again.
                        DrasaRiaMessageBox.ShowMsg("设备已激活,不需要重复激活!");
                    }
                    else
                    {
                        // Any state other than NotActivated or Success shows the query's message
                        // and stops.
                        DrasaRiaMessageBox.ShowMsg(queryResult.Msg);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the state query or from Activate are shown with their raw
                    // message.
                    DrasaRiaMessageBox.ShowMsg(ex.Message);
                }
                #endregion
            }
            else if(actionType == "3")
            {
                #region "小鲸算法"
                //判断是否激活
                if (Directory.Exists("C:\\cata"))
                {
                    // The already-activated check runs only when the C:\cata folder exists;
                    // without that folder the code goes straight to key validation, and a
                    // GetAiAction result of "1" is the only value treated as activated.
                    if (AiZLCommon.GetInstance().GetAiAction() == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("设备已激活,不需要重复激活!");
                        return;
                    }
                }

                // Type "3" takes its key from txtActiva, like type "0".
                string registerStr = this.txtActiva.Text;
                if (string.IsNullOrEmpty(registerStr))
                {
                    DrasaRiaMessageBox.ShowMsg("激活码不能为空!");
                    return;
                }

                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    //单机版下载
                    string craft_cata_dll = Application.StartupPath + "\\XJAI\\craft_cata.dll";
                    // The SDK download runs only when neither DLL exists; for example, if
                    // craft_cata.dll is present but tensorflowlite_c.dll is not, nothing is
                    // downloaded.
                    string tensorflowlite_c_dll = Application.StartupPath + "\\XJAI\\tensorflowlite_c.dll";
                    if (!File.Exists(craft_cata_dll) && !File.Exists(tensorflowlite_c_dll))
                    {
                        ABToolAi.XJAiSDKDown();
                    }

                    // The service is looked up by process name; when it isn't running, its
                    // executable must exist before it can be started.
                    if (!Utils.GetServerIsRun("craft_cata_32"))
                    {
                        if (!File.Exists(Application.StartupPath + "\\XJAI\\craft_cata_32.exe"))
                        {
                            DrasaRiaMessageBox.ShowMsg("电脑未检测到AI服务启动文件craft_cata_32.exe,请联系管理员!");
                            // This return leaves only the delegate: AiAction is skipped, and the
                            // handler itself carries on after ShowDialog with the usual Message
                            // check and cleanup.
                            return;
                        }
                        // The service is started, then the delegate sleeps 5000 ms before
                        // AiAction, so a cold start keeps the waiting dialog up for at least five
                        // seconds.
                        AiZLCommon.GetInstance().OpenCraftCataCmd();
                        Thread.Sleep(5000);
                    }

                    // The key is handed to AiZLCommon for activation; this code does not read any
                    // result from it.
                    DrasaRia.AiManage.CommonFile.AiZLCommon.GetInstance().AiAction(registerStr);
                }, 200, "正在激活,请稍后...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.TopMost = true;
                frmWaiting.ShowDialog();
                // A Message from the waiting form is logged and the key box cleared; on the path
                // below the key box keeps its text.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message);
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);

                    //清空
                    this.txtActiva.Text = string.Empty;

                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                #endregion
            }
            else if (actionType == "6")
            {
                #region "小鲸算法_TC"
                // Type "6" has no already-activated pre-check; it validates the txtActiva key and
                // moves straight to the service step.
                string registerStr = this.txtActiva.Text;
                if (string.IsNullOrEmpty(registerStr))
                {
                    DrasaRiaMessageBox.ShowMsg("激活码不能为空!");
                    return;
                }

                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    // Same pattern as type "3", but it checks for the tofu process and the
                    // archives\tofu.exe file instead.
                    if (!Utils.GetServerIsRun("tofu"))
                    {
                        if (!File.Exists(Application.StartupPath + "\\archives\\tofu.exe"))
                        {
                            // Returning here skips AiAction_TC, and control goes back to the
                            // handler after ShowDialog.
                            DrasaRiaMessageBox.ShowMsg("电脑未检测到AI服务启动文件tofu.exe,请联系管理员!");
                            return;
                        }
                        // Starts the type-6 service and waits 5000 ms before activating, as type
                        // "3" does.
                        AiZLCommon.GetInstance().OpenCraftCataCmd_TC();
                        Thread.Sleep(5000);
                    }
                    // Activation for this type; the delegate returns right after, so the waiting
                    // dialog can close.
                    DrasaRia.AiManage.CommonFile.AiZLCommon.GetInstance().AiAction_TC(registerStr);
                    return;
                }, 200, "正在激活,请稍后...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.TopMost = true;
                frmWaiting.ShowDialog();
                // As with the other types, a Message is logged and the key box cleared before
                // returning.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message);
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);

                    //清空
                    this.txtActiva.Text = string.Empty;

                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);

                #endregion
            }
            else if (actionType == "7")
            {
                // Type "7" trims before checking, so fields made only of spaces are rejected here,
                // unlike types "2" and "4".
                if (string.IsNullOrEmpty(txtCdKeyInput.Text.Trim())) { DrasaRiaMessageBox.ShowMsg("激活码不能为空"); return; }
                if (string.IsNullOrEmpty(txtShopNameInput.Text.Trim())) { DrasaRiaMessageBox.ShowMsg("门店名称不能为空"); return; }
                if (string.IsNullOrEmpty(txtContactInput.Text.Trim())) { DrasaRiaMessageBox.ShowMsg("联系人不能为空"); return; }
                if (string.IsNullOrEmpty(txtPhoneInput.Text.Trim())) { DrasaRiaMessageBox.ShowMsg("联系电话不能为空"); return; }

                // Details is called first; a non-null successful result counts as already
                // activated and shows its msg, while a null or failed result lets activation go
                // ahead.
                ResultAS r1 = ASAiCommon.GetInstance().Details();
                if (r1 != null && r1.isSuccess == true)
                {
                    //已激活
                    DrasaRiaMessageBox.ShowMsg("检查激活状态:" + r1.msg);
                    return;
                }

                // Setvid must succeed before DeviceIsActivated is tried; when it fails, the device
                // call is skipped.
                ResultAS r2 = ASAiCommon.GetInstance().Setvid();
                if (r2 != null && r2.isSuccess == true)
                {
                    // The shop name, contact and phone are trimmed before sending, while the key
                    // is passed exactly as typed.
                    ResultAS r3 = ASAiCommon.GetInstance().DeviceIsActivated(txtCdKeyInput.Text, txtShopNameInput.Text.Trim(), txtContactInput.Text.Trim(), txtPhoneInput.Text.Trim());
                    if (r3 != null && r3.isSuccess == true)
                    {
                        // On success the AI log gets a fixed message, and the key is stored
                        // through AiUtils as the other types do.
                        DrasaRia.TLog.Log.SaveLogByAi("傲视激活成功");
                        DrasaRia.AiManage.CommonFile.AiUtils.GetInstance().WriteCdKey(txtCdKeyInput.Text);

                        DrasaRiaMessageBox.ShowMsg("激活成功.");
                    }
                    else
                    {
                        DrasaRia.TLog.Log.SaveLogByAi("傲视激活失败:" + r3.msg);
                        DrasaRiaMessageBox.ShowMsg("傲视激活失败:" + r3.msg);
                    }
                }
                else
                {
                    DrasaRia.TLog.Log.SaveLogByAi("傲视AI激活设置设备专属ID失败:" + r2.msg);
                    DrasaRiaMessageBox.ShowMsg(r2.msg);
                }
            }
        }

        /// <summary>
        /// C++激活
        /// </summary>
        private void btnABCJJ_Click(object sender, EventArgs e)
        {
            // Selecting type "0" shows the key box together with both the activate and self-test
            // buttons, and hides palYY and the already-activated label.
            this.btnActiva.Visible = true;
            this.txtActiva.Visible = true;
            this.btnTest.Visible = true;
            this.lblMsg.Visible = false;
            this.palYY.Visible = false;
            actionType = "0";
            // The selected button turns red; the block below resets five other type buttons to the
            // skin colour and leaves btnYY_TC and btnABZL_TC as they are.
            btnABCJJ.BackColor = System.Drawing.Color.Red;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":
                        
                        // Blue skin reset colour for the unselected buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");

                        break;
                    case "green":

                        // Green skin reset colour for the unselected buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");

                        break;
                    default:

                        // Reset colour for any other skin value.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Reset colour outside AiCode mode, the same blue the designer uses.
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }
            // Puts the caret in txtActiva so the key can be typed at once.
            this.txtActiva.Focus();
        }

        /// <summary>
        /// Java原厂
        /// </summary>
        private void btnABJC_Click(object sender, EventArgs e)
        {
           
            // The designer sets btnABJC.Visible to false and no code shown here changes it; when
            // it is clicked, this sets up the key-box layout without the self-test button.
            this.btnActiva.Visible = true;
            this.txtActiva.Visible = true;
            this.btnTest.Visible = false;
            this.lblMsg.Visible = false;
            this.palYY.Visible = false;
            actionType = "1";
            // The reset list for this type has four buttons; btnAoShi and the two _TC buttons are
            // not recoloured here.
            btnABJC.BackColor = System.Drawing.Color.Red;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":
                        
                        // Blue skin reset for the four listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":
                        
                        // Green skin reset for the four listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:
                        
                        // Default skin reset for the four listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the four listed buttons.
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }
            this.txtActiva.Focus();
        }

        /// <summary>
        /// 由由
        /// </summary>
        private void btnYY_Click(object sender, EventArgs e)
        {
            //查看是否存在由由的SDK
            if (!IsYtSDK())
            {
                // When the two SDK DLLs are missing, the download runs in a waiting dialog and the
                // handler returns afterwards whatever the result, so the user has to restart and
                // click again before type "2" can be chosen.
                bool isDown = false;
                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    isDown = ABToolAi.YYAiSDKDown();
                }, 30, "正在下载由由SDK文件,请稍后...", false, true);
                // Same waiting-form pattern on one line: a non-empty Message is logged and the
                // handler returns without showing the download result.
                frmWaiting.StartPosition = FormStartPosition.CenterScreen; frmWaiting.TopMost = true; frmWaiting.ShowDialog(); if (!string.IsNullOrEmpty(frmWaiting.Message)) { DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message); frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10); return; } frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10);
                // The result of YYAiSDKDown decides which of the two messages is shown; both end
                // the handler.
                if (isDown) { DrasaRiaMessageBox.ShowMsg("下载由由SDK成功,请重启软件."); return; }
                else { DrasaRiaMessageBox.ShowMsg("下载由由SDK失败,请手动复制由由SDK文件到相关目录!"); return; }
            }

            // An already-activated device stops here before actionType or any colour changes; this
            // check uses the standard MessageBox rather than DrasaRiaMessageBox.
            if (DrasaRia.YoTooAi.GetInstance().IsActivate)
            {
                MessageBox.Show("设备已经激活,不需要重复操作!");
                return;
            }

            // Type "2" keeps txtActiva's current visibility and shows btnActiva, while btnTest is
            // hidden.
            actionType = "2";
            btnYY.BackColor = System.Drawing.Color.Red;
            btnTest.Visible = false;
            btnActiva.Visible = true;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":
                        
                        // Blue skin reset; five buttons, not including btnYY_TC or btnABZL_TC.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":
                        
                        // Green skin reset for the same five buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:
                        
                        // Default skin reset for the same five buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the same five buttons.
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }

            // palYY spans x 139–867, y 263–478, and txtActiva spans x 139–867, y 349–400; palYY
            // was added to panel2 before txtActiva, so it is in front of it in z-order and covers
            // it, which lets this path leave txtActiva visible.
            this.palYY.Visible = true;
            actionType = "2";
            // SdkRun is called before SetActionInfo, which then reads the same singleton's
            // IsActivate flag to decide whether the fields can be edited.
            DrasaRia.YoTooAi.GetInstance().SdkRun();
            SetActionInfo();
        }

        /// <summary>
        /// 查询信息和激活信息展示
        /// </summary>
        private void SetActionInfo()
        {
            // Already activated: the four inputs are disabled and lblMsg, the red
            // already-activated notice, is shown.
            if (DrasaRia.YoTooAi.GetInstance().IsActivate)
            {
                // BeginInvoke queues the UI changes on the form's thread, so they take effect
                // after the current handler returns rather than right away.
                this.BeginInvoke(new Action(() =>
                {
                    this.txtCdKeyInput.Enabled = false;
                    this.txtShopNameInput.Enabled = false;
                    this.txtContactInput.Enabled = false;
                    this.txtPhoneInput.Enabled = false;
                    this.lblMsg.Visible = true;
                }));
                return;
            }
            // Not activated: the four inputs are enabled, the notice is hidden and the caret moves
            // to the key field.
            this.BeginInvoke(new Action(() =>
            {
                this.txtCdKeyInput.Enabled = true;
                this.txtShopNameInput.Enabled = true;
                this.txtContactInput.Enabled = true;
                this.txtPhoneInput.Enabled = true;
                this.lblMsg.Visible = false;
                // Focus comes after the Enabled changes because a disabled text box cannot take
                // focus.
                this.txtCdKeyInput.Focus();
            }));
        }

        /// <summary>
        /// 判断是否存在由由的SDK
        /// </summary>
        /// <returns></returns>
        public static bool IsYtSDK()
        {
            // Both files sit at fixed paths on drive D; the method returns false at the first
            // missing file, and true only when both exist.
            string file1 = @"D:\YtSDK\lib\libmaprule.dll";
            string file2 = @"D:\YtSDK\lib\libyoyoai.dll";
            if (!System.IO.File.Exists(file1))
            {
                return false;
            }
            if (!System.IO.File.Exists(file2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否存在傲视的SDK
        /// </summary>
        /// <returns></returns>
        public static bool IsASSDK()
        {
            // Only the presence of the service executable is checked, not whether it is running;
            // btnAoShi_Click checks for a running process separately.
            string file1 = @"D:\OSAIService\OSAIService.exe";
            if (!System.IO.File.Exists(file1))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断是否存在由由团餐的SDK
        /// </summary>
        /// <returns></returns>
        public static bool IsYtSDKTC()
        {
            // The type-4 check needs both executables in D:\YtSDK; either one missing gives false.
            string file1 = @"D:\YtSDK\yutooaisdk-food.exe";
            string file2 = @"D:\YtSDK\YuTooAiSDKPlugin.exe";
            if (!System.IO.File.Exists(file1))
            {
                return false;
            }
            if (!System.IO.File.Exists(file2))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            // panel1 is the close image in the title bar; the form has no border, so this click is
            // its close control.
            this.Close();
        }

        /// <summary>
        /// 小鲸
        /// </summary>
        private void btnABZL_Click(object sender, EventArgs e)
        {
            // Type "3" uses the key-box layout and hides the self-test button and palYY.
            this.btnActiva.Visible = true;
            this.txtActiva.Visible = true;
            this.btnTest.Visible = false;
            this.lblMsg.Visible = false;
            this.palYY.Visible = false;
            actionType = "3";
            // Highlights this button and resets five others, btnAoShi among them; the _TC buttons
            // are left as they are.
            btnABZL.BackColor = System.Drawing.Color.Red;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":
                        
                        // Blue skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":
                        
                        // Green skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:
                        
                        // Default skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the five listed buttons.
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }
            this.txtActiva.Focus();
        }

        /// <summary>
        /// 由由团餐激活
        /// </summary>
        private void btnYY_TC_Click(object sender, EventArgs e)
        {
            //查看是否存在由由的SDK
            if (!IsYtSDKTC())
            {
                // Unlike type "2", missing type-4 SDK files are not downloaded; the user is told
                // to get them and the handler stops.
                MessageBox.Show("D盘缺少SDK文件,请联系管理员!");
                return;
            }

            // Uses the same YoTooAi IsActivate flag as type "2" to refuse a repeat activation
            // before any state changes.
            if (DrasaRia.YoTooAi.GetInstance().IsActivate)
            {
                MessageBox.Show("设备已经激活,不需要重复操作!");
                return;
            }

            // Type "4" has the same layout as type "2": activate shown, self-test hidden, palYY
            // shown below.
            actionType = "4";
            btnYY_TC.BackColor = System.Drawing.Color.Red;
            btnTest.Visible = false;
            btnActiva.Visible = true;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":

                        // Blue skin reset; all six other type buttons are listed, btnYY among
                        // them.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":

                        // Green skin reset for the six buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:

                        // Default skin reset for the six buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the six buttons.
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }

            // SetActionInfo enables or disables palYY's inputs from the YoTooAi flag; SdkRun is
            // not called on this path.
            this.palYY.Visible = true;
            actionType = "4";
            SetActionInfo();
        }

        /// <summary>
        /// C++自检
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                #region "C++自检(判断核心文件是否存在)"
                // Set by the delegate through the closure and read after the dialog closes.
                bool isSDK = false;
                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    // Checks and downloads the C++ SDK files inside the waiting dialog; its
                    // boolean result decides whether a restart message is shown.
                    isSDK = ABToolAi.CAiSDKDown();
                }, 300, "正在检查SDK文件,请稍后...", false, true);
                // Same waiting-form pattern; a non-empty Message is logged and ends the handler.
                frmWaiting.StartPosition = FormStartPosition.CenterScreen; frmWaiting.TopMost = true; frmWaiting.ShowDialog(); if (!string.IsNullOrEmpty(frmWaiting.Message)) { DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message); frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10); return; } frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10);
                // Only a true result gets a message; false shows nothing to the user.
                if (isSDK) { DrasaRiaMessageBox.ShowMsg("SDK下载成功,请重启收银软件!"); }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are written to the error log and not shown on screen.
                DrasaRia.TLog.Log.SaveLogByError("激活界面C++自检:" + ex.Message);
            }
        }

        /// <summary>
        /// 食方算法
        /// </summary>
        private void btnSF_Click(object sender, EventArgs e)
        {
            // Type "5" hides every activation input, including btnActiva, so btnActiva_Click is
            // not used for this type; all the work happens in this handler.
            this.palYY.Visible = false;
            this.btnActiva.Visible = false;
            this.lblMsg.Visible = false;
            this.btnTest.Visible = false;
            this.txtActiva.Visible = false;
            actionType = "5";

            // Highlights btnSF and resets five others; the _TC buttons are left as they are.
            btnSF.BackColor = System.Drawing.Color.Red;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":

                        // Blue skin reset for the five listed buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":

                        // Green skin reset for the five listed buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:

                        // Default skin reset for the five listed buttons.
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the five listed buttons.
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }

            #region "食方下载所需文件"
            // A missing bin folder under the startup folder is the only trigger for downloading
            // the type-5 SDK.
            if (!Directory.Exists(Application.StartupPath + "\\bin"))
            {
                bool isSDK = false;
                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    isSDK = ABToolAi.SFAiSDKDown("SFAi");
                }, 500, "正在下载食方SDK文件,请稍后...", false, true);
                // Same waiting-form pattern, except that it sleeps 1000 ms after cleanup instead
                // of 10 ms.
                frmWaiting.StartPosition = FormStartPosition.CenterScreen; frmWaiting.TopMost = true; frmWaiting.ShowDialog(); if (!string.IsNullOrEmpty(frmWaiting.Message)) { DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message); frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(1000); return; } frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(1000);
                // A successful download ends the handler with a restart request; a failed one
                // falls through to the helper check below.
                if (isSDK) { DrasaRiaMessageBox.ShowMsg("食方SDK下载成功,请重启收银软件!"); return; }
            }
            #endregion

            // The settings screen opens only when SysConfig already holds a helper instance; the
            // delegate then sleeps 3000 ms, so the waiting dialog stays up at least that long
            // after showSetting returns.
            if (SysConfig.GetInstance().m_AIHelper != null)
            {
                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    DrasaRia.SysConfig.GetInstance().m_AIHelper.showSetting();
                    System.Threading.Thread.Sleep(3000);
                }, 300, "正在加载AI信息,请稍后...", false, true);
                // Same waiting-form pattern; the handler returns on both paths after showing the
                // settings.
                frmWaiting.StartPosition = FormStartPosition.CenterScreen; frmWaiting.TopMost = true; frmWaiting.ShowDialog(); if (!string.IsNullOrEmpty(frmWaiting.Message)) { DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message); frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10); return; } frmWaiting.Dispose(); frmWaiting = null; GC.Collect(); GC.WaitForPendingFinalizers(); Thread.Sleep(10);
                return;
            }

            // Reached only when no helper instance exists, including right after a failed
            // download.
            DrasaRiaMessageBox.ShowMsg("食方未初始化成功,请检查电脑是否存在其他算法SDK!");
            return;
        }

        /// <summary>
        /// 小鲸团餐
        /// </summary>
        private void btnABZL_TC_Click(object sender, EventArgs e)
        {
            // Type "6" uses the key-box layout, like type "3".
            this.btnActiva.Visible = true;
            this.txtActiva.Visible = true;
            this.btnTest.Visible = false;
            this.lblMsg.Visible = false;
            this.palYY.Visible = false;
            actionType = "6";
            // Highlights btnABZL_TC and resets six other type buttons; btnYY_TC is not among them.
            btnABZL_TC.BackColor = System.Drawing.Color.Red;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":

                        // Blue skin reset for the six listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":

                        // Green skin reset for the six listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:

                        // Default skin reset for the six listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the six listed buttons.
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnAoShi.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }
            // Puts the caret in txtActiva for the key.
            this.txtActiva.Focus();
        }

        /// <summary>
        /// 傲视算法
        /// </summary>
        private void btnAoShi_Click(object sender, EventArgs e)
        {
            //查看是否存在傲视的SDK
            if (!IsASSDK())
            {
                // When the service executable is missing, its download runs in a waiting dialog
                // before type "7" can be selected.
                bool sdkDownloaded = false;
                FrmWaiting frmWaiting = new FrmWaiting((objP, args) =>
                {
                    sdkDownloaded = DrasaRia.ABToolAi.ASAiSDKDown();
                }, 30, "正在下载傲视SDK文件,请稍后...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.TopMost = true;
                frmWaiting.ShowDialog();
                // A Message from the waiting form is logged and ends the handler after cleanup.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRia.TLog.Log.SaveLogByAi(frmWaiting.Message);
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);

                // After a successful download the handler does not ask for a restart: it starts
                // the service if no OSAIService process is running and then goes on to select type
                // "7".
                if (sdkDownloaded)
                {
                    //启动任务
                    if (!Utils.GetServerIsRun("OSAIService"))
                    {
                        // The start runs on a separate thread so the UI thread is not blocked;
                        // IsBackground means this thread does not keep the process alive on exit.
                        Thread thread = new Thread(() =>
                        {
                            DrasaRia.AiManage.CommonFile.ASAiCommon.GetInstance().OpenASAiCmd();
                        });
                        thread.IsBackground = true;
                        thread.Start();
                    }
                }
                else
                {
                    // A failed download leaves the selection unchanged and asks for the files to
                    // be copied by hand.
                    DrasaRiaMessageBox.ShowMsg("下载傲视SDK失败,请手动复制傲视SDK文件到相关目录!");
                    return;
                }
            }

            // Reached when the service executable was already present or has just been downloaded.
            actionType = "7";
            // Highlights btnAoShi and resets five others; the _TC buttons are left as they are.
            btnAoShi.BackColor = System.Drawing.Color.Red;
            btnTest.Visible = false;
            btnActiva.Visible = true;
            //如果是:花屏
            if (lsOtherType == OtherType.AiCode)
            {
                string aiPiFuValue = DrasaRia.SysConfig.GetInstance().SysINIData.AiPiFuValue;
                switch (aiPiFuValue)
                {
                    case "blue":

                        // Blue skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#1E2B3D");
                        break;
                    case "green":

                        // Green skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#02916D");
                        break;
                    default:

                        // Default skin reset for the five listed buttons.
                        btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#333333");
                        break;
                }
            }
            else
            {
                // Non-AiCode reset for the five listed buttons.
                btnABCJJ.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABJC.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnYY.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnSF.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
                btnABZL.BackColor = System.Drawing.ColorTranslator.FromHtml("#3c6cc4");
            }

            // palYY is shown as for types "2" and "4", but its inputs are enabled directly instead
            // of through SetActionInfo; the activation state is checked later, when
            // btnActiva_Click calls Details.
            this.palYY.Visible = true;
            actionType = "7";
            this.txtCdKeyInput.Enabled = true;
            this.txtShopNameInput.Enabled = true;
            this.txtContactInput.Enabled = true;
            this.txtPhoneInput.Enabled = true;
            this.lblMsg.Visible = false;
            // These calls run synchronously on the UI thread, so the key field can take focus
            // right after being enabled.
            this.txtCdKeyInput.Focus();
        }
    }
}
