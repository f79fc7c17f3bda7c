/*
 * Shows a borderless dialog that adds or edits one printer setting, either a kitchen ticket
 * printer or a label printer, and saves it through the remote API or to the local store. The
 * constructor chosen sets the mode: the string overload builds a blank record in the New state
 * with a fresh id, and the other overload wraps a record passed in by the caller. On Load,
 * InitForm binds every fixed drop-down list first. Then InitData fills the controls when the
 * record is in the Update state, or the requested printer type is preselected for a new record.
 * The interface and printer-type handlers reshape the form as the user changes values, and
 * btnSave_Click validates the inputs, builds a fresh StorePrinter and sends it to the API or to
 * the local BLL.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmAddCookPrint : BaseForm
    {
        /// <summary>
        /// The record being added or edited. Its ObjectState, New or Update, chooses both the Load
        /// path and the save branch in btnSave_Click.
        /// </summary>
        StorePrinter storePrinter;
        /// <summary>
        /// Id written to the saved record. The first constructor sets a new GUID-based string, and
        /// InitData replaces it with the existing record's id when editing. The local
        /// duplicate-name check also receives it.
        /// </summary>
        private string storePrinterId;
        /// <summary>
        /// Printer type code to preselect for a new record: L for label and K for kitchen ticket,
        /// as the constructor doc says. The edit constructor leaves it unset, so Load only uses it
        /// in the New state.
        /// </summary>
        public string strType;
        #region 构造函数
        ///构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="strPrintType">L：标签，K：厨打</param>
        public FrmAddCookPrint(string strPrintType)
        {
            InitializeComponent();
            storePrinter = new StorePrinter();
            this.strType = strPrintType;
            // Marks the record as new, so Load skips InitData and btnSave_Click takes the add
            // branches.
            this.storePrinter.ObjectState = DataState.New;
            // The id is generated here, not at save time, so the same id reaches the record
            // whether it is added through the API or locally.
            storePrinterId = Utils.GuidToStringID();
        }

        /// <summary>
        /// Edit overload. The passed record is used as it is, so its ObjectState must already be
        /// Update for Load to fill the controls and for saving to update rather than add.
        /// </summary>
        public FrmAddCookPrint(StorePrinter objStorePrinter)
        {
            InitializeComponent();
            storePrinter = objStorePrinter;
        }
        #endregion
        #region 初始化页面数据
        /// <summary>
        /// 初始化页面数据
        /// </summary>
        private void InitData(StorePrinter storePrinter)
        {
            // A null record leaves every control at the default that InitForm and the designer
            // gave it.
            if (storePrinter != null)
            {
                this.ControlBox = false;
                this.txtPrinterName.Text = storePrinter.printerName;
                // The interface is set before the device field because a change of selection fires
                // cmbPrinterFace_SelectedIndexChanged, which rebuilds cmbPrinterDI. If the device
                // were set first, that rebuild would overwrite it.
                this.cmbPrinterFace.SelectedValue = storePrinter.printerFace;
                // An empty selection counts as D, the driver interface. The handler and the save
                // code use the same rule.
                string strFace = string.IsNullOrEmpty(Convert.ToString(cmbPrinterFace.SelectedValue)) ? "D" : Convert.ToString(cmbPrinterFace.SelectedValue);
                if (strFace == "I")
                {
                    // Network interface: the device box is editable free text, so the stored IP is
                    // written to Text.
                    this.cmbPrinterDI.Text = storePrinter.printerDI;
                }
                else
                {
                    // Driver interface: the stored driver name must match a value in the
                    // installed-printer list the handler built, or nothing is selected.
                    this.cmbPrinterDI.SelectedValue = storePrinter.printerDI;
                }
                this.cmbPrinterType.SelectedValue = storePrinter.printerType;
                this.txtPrintQty.Text = storePrinter.printQty.ToString();
                // The stored width is a number such as 58. It is matched against the display text
                // of the width list, so 58 selects key 2. A width other than 80, 78 or 58 matches
                // no entry.
                this.cmbPaperWidth.Text = storePrinter.paperWidth.ToString();
                // Any value other than Y, including null, checks the No button. Auto-cut below
                // follows the same rule.
                if (storePrinter.beepEnable == "Y")
                {
                    this.rdbBeepEnableYes.Checked = true;
                }
                else
                {
                    this.rdbBeepEnableNo.Checked = true;
                }
                if (storePrinter.autoCut == "Y")
                {
                    this.rdbAutoCutYes.Checked = true;
                }
                else
                {
                    this.rdbAutoCutNo.Checked = true;
                }
                // Cut mode and printer model are selected by their display names, not by their
                // keys.
                cmbPrintMode.Text = this.storePrinter.printModeName;
                this.cmbPrinterSpec.Text = this.storePrinter.printerSpecName;
                // A null template becomes the empty key, which selects the 无 entry.
                this.comTagList.SelectedValue = this.storePrinter.tagTemplate == null ? "" : this.storePrinter.tagTemplate;
                // From here on, saving uses the existing id instead of the one generated in the
                // constructor.
                this.storePrinterId = storePrinter.id;
                this.txtPrinterName.Focus();
            }
        }
        #endregion
        #region 初始化页面数据
        /// <summary>
        /// 初始化页面数据
        /// </summary>
        private void InitForm()
        {
            #region 设备接口
            // Every list here is a DictionaryEntry list bound with DisplayMember value and
            // ValueMember key. SelectedValue therefore returns the short code, and Text returns
            // the label the user sees.
            List<System.Collections.DictionaryEntry> lstFace = new List<System.Collections.DictionaryEntry>();
            lstFace.Add(new System.Collections.DictionaryEntry("D", "驱动"));
            lstFace.Add(new System.Collections.DictionaryEntry("I", "网口"));
            // Binding the interface list can raise SelectedIndexChanged, which builds the device
            // field for the first entry, D.
            this.cmbPrinterFace.DataSource = lstFace;
            this.cmbPrinterFace.DisplayMember = "value";
            this.cmbPrinterFace.ValueMember = "key";
            #endregion
            #region 打印类型
            List<System.Collections.DictionaryEntry> lstPrinterType = new List<System.Collections.DictionaryEntry>();
            lstPrinterType.Add(new System.Collections.DictionaryEntry("K", "厨单"));
            lstPrinterType.Add(new System.Collections.DictionaryEntry("L", "标签"));
            this.cmbPrinterType.DataSource = lstPrinterType;
            this.cmbPrinterType.DisplayMember = "value";
            this.cmbPrinterType.ValueMember = "key";
            #endregion
            #region 纸张宽度
            List<System.Collections.DictionaryEntry> lstPaperWidth = new List<System.Collections.DictionaryEntry>();
            // Keys 0, 1 and 2 stand for widths 80, 78 and 58. btnSave_Click turns the selected key
            // back into the number before saving.
            lstPaperWidth.Add(new System.Collections.DictionaryEntry("0", "80"));
            lstPaperWidth.Add(new System.Collections.DictionaryEntry("1", "78"));
            lstPaperWidth.Add(new System.Collections.DictionaryEntry("2", "58"));

            this.cmbPaperWidth.DataSource = lstPaperWidth;
            this.cmbPaperWidth.DisplayMember = "value";
            this.cmbPaperWidth.ValueMember = "key";
            #endregion
            #region 切纸类型
            List<System.Collections.DictionaryEntry> lstPrintMode = new List<System.Collections.DictionaryEntry>();
            // Key 1 is also the value btnSave_Click uses when no cut mode is selected.
            lstPrintMode.Add(new System.Collections.DictionaryEntry("1", "一单一切"));
            lstPrintMode.Add(new System.Collections.DictionaryEntry("2", "一品一切"));


            this.cmbPrintMode.DataSource = lstPrintMode;
            this.cmbPrintMode.DisplayMember = "value";
            this.cmbPrintMode.ValueMember = "key";
            #endregion
            #region 打印机型号
            List<System.Collections.DictionaryEntry> lstPrintSpec = new List<System.Collections.DictionaryEntry>();
            // The chosen key is saved as printerSpec. An empty selection is rejected on save.
            lstPrintSpec.Add(new System.Collections.DictionaryEntry("XY", "芯烨|斯普瑞特"));
            lstPrintSpec.Add(new System.Collections.DictionaryEntry("GB", "佳博"));
            lstPrintSpec.Add(new System.Collections.DictionaryEntry("RD", "容大"));

            this.cmbPrinterSpec.DataSource = lstPrintSpec;
            this.cmbPrinterSpec.DisplayMember = "value";
            this.cmbPrinterSpec.ValueMember = "key";
            #endregion
            #region 模板类型
            List<System.Collections.DictionaryEntry> lstTagList = new List<System.Collections.DictionaryEntry>();
            // The empty key for 无 is what a null tagTemplate maps to in InitData. It is also what
            // gets saved when no template is chosen.
            lstTagList.Add(new System.Collections.DictionaryEntry("", "无"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L0", "40*30"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L99", "自定义"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L99_1", "自定义1"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L99_2", "自定义2"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L99_3", "自定义3"));
            lstTagList.Add(new System.Collections.DictionaryEntry("L99_4", "自定义4"));
            this.comTagList.DataSource = lstTagList;
            this.comTagList.DisplayMember = "value";
            this.comTagList.ValueMember = "key";
            #endregion
        }
        #endregion

        #region 添加厨打设置页面Load
        /// <summary>
        /// 添加厨打设置页面Load
        /// </summary>
        //加载数据
        private void FrmAddCookPrint_Load(object sender, EventArgs e)
        {
            // The lists must be bound before InitData runs, because InitData selects entries by
            // value or text and would find nothing in empty boxes.
            InitForm();
            //编辑
            if (storePrinter.ObjectState == DataState.Update)
            {
                // Only an edited record reaches this call. A record from the string constructor is
                // always New.
                InitData(storePrinter);
            }
            //新增（不是编辑）
            if (storePrinter.ObjectState == DataState.New && !string.IsNullOrEmpty(strType))
            {
                // The default selection is the first entry, K. Choosing L changes the selection
                // and fires cmbPrinterType_SelectedIndexChanged, so a label printer opens with the
                // kitchen-only fields hidden.
                cmbPrinterType.SelectedValue = strType;
            }
        }
        #endregion
        #region 选择设备接口改变事件
        /// <summary>
        /// 选择设备接口改变事件
        /// </summary>
        private void cmbPrinterFace_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty value falls back to D, as in InitData and btnSave_Click.
            string strFace = string.IsNullOrEmpty(Convert.ToString(cmbPrinterFace.SelectedValue)) ? "D" : Convert.ToString(cmbPrinterFace.SelectedValue);
            if (strFace == "I")
            {
                // Network printers: the label row reads as an IP prompt.
                tButton4.Text = "设备IP:";
                // The device field becomes an editable box with no list binding, so the user can
                // type an IP address.
                this.cmbPrinterDI.DropDownStyle = ComboBoxStyle.DropDown;
                this.cmbPrinterDI.DataSource = null;
                // When editing, the stored value is reused. A null printerDI clears the box.
                this.cmbPrinterDI.Text = storePrinter.printerDI != null ? storePrinter.printerDI : "";
            }
            else
            {
                tButton4.Text = "驱动名称";
                this.cmbPrinterDI.DropDownStyle = ComboBoxStyle.DropDownList;
                //获取本机已安装的打印机
                List<System.Collections.DictionaryEntry> lstDataSource = new List<System.Collections.DictionaryEntry>();
                // The roles are reversed compared with the other lists: the key holds the shown
                // name and the value holds the saved one. The leading placeholder therefore shows
                // 无 but has an empty value.
                lstDataSource.Add(new System.Collections.DictionaryEntry("无", ""));
                // Each name returned by GetPrinter is added with the same text as display and
                // value. A driver saved earlier therefore selects again by value.
                List<string> lstPrint = Printer.GetInstance().GetPrinter();
                foreach (string strPrint in lstPrint)
                {
                    lstDataSource.Add(new System.Collections.DictionaryEntry(strPrint, strPrint));
                }
                this.cmbPrinterDI.DataSource = lstDataSource;
                this.cmbPrinterDI.DisplayMember = "key";
                this.cmbPrinterDI.ValueMember = "value";
                // Reselects the stored driver. A null printerDI selects the 无 placeholder through
                // its empty value.
                this.cmbPrinterDI.SelectedValue = storePrinter.printerDI != null ? storePrinter.printerDI : "";
            }

        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 验证数据
            // Checks run in screen order and stop at the first failure, which shows a message,
            // moves focus and returns without saving.
            string strPrinterName = txtPrinterName.Text.Trim();
            if (string.IsNullOrEmpty(strPrinterName))
            {
                DrasaRiaMessageBox.ShowMsg("设备名称不能为空", this.Text);
                this.txtPrinterName.Focus();
                return;
            }
            // An empty interface is saved as D.
            string strPrinterFace = string.IsNullOrEmpty(Convert.ToString(cmbPrinterFace.SelectedValue)) ? "D" : Convert.ToString(cmbPrinterFace.SelectedValue);
            if (string.IsNullOrEmpty(strPrinterFace))
            {
                DrasaRiaMessageBox.ShowMsg("接口类型不能为空", "提示");
                this.cmbPrinterFace.Focus();
                return;
            }
            // The device is read from Text. This works both for a typed IP and for a selected
            // driver, because the driver list shows and stores the same name.
            string strPrinterDI = cmbPrinterDI.Text.Trim();
            if (strPrinterFace == "D")
            {
                // The 无 placeholder counts as no driver selected.
                if (string.IsNullOrEmpty(strPrinterDI) || strPrinterDI == "无")
                {
                    DrasaRiaMessageBox.ShowMsg("驱动名称不能为空", "提示");
                    this.cmbPrinterFace.Focus();
                    return;
                }
            }
            else if (strPrinterFace == "I")
            {
                // For the network interface, only an empty box is rejected. The text is not
                // checked against any address format.
                if (string.IsNullOrEmpty(strPrinterDI))
                {
                    DrasaRiaMessageBox.ShowMsg("设备IP不能为空", "提示");
                    this.cmbPrinterDI.Focus();
                    return;
                }
            }
            // Printer type is the only list choice here without a fallback default. An empty
            // selection is rejected.
            string strPrinterType = string.IsNullOrEmpty(Convert.ToString(this.cmbPrinterType.SelectedValue)) ? "" : Convert.ToString(this.cmbPrinterType.SelectedValue);
            if (string.IsNullOrEmpty(strPrinterType))
            {
                DrasaRiaMessageBox.ShowMsg("打印类型不能为空", "提示");
                this.cmbPrinterType.Focus();
                return;
            }
            // The KeyPress filter and the designer's one-character limit restrict typed input to
            // one digit. DataParse.GetInt converts it when the record is built.
            string strPrintQty = txtPrintQty.Text.Trim();
            if (string.IsNullOrEmpty(strPrintQty))
            {
                DrasaRiaMessageBox.ShowMsg("打印份数不能为空", "提示");
                this.txtPrintQty.Focus();
                return;
            }
            // An empty width selection becomes key 0, which is 80.
            string strPaperWidth = string.IsNullOrEmpty(Convert.ToString(this.cmbPaperWidth.SelectedValue)) ? "0" : Convert.ToString(this.cmbPaperWidth.SelectedValue);
            if (string.IsNullOrEmpty(strPaperWidth))
            {
                DrasaRiaMessageBox.ShowMsg("纸张宽度不能为空", "提示");
                this.cmbPaperWidth.Focus();
                return;
            }
            // Beep and auto-cut become Y or N from their radio pairs. The designer checks the Yes
            // button of each pair, so Y is the starting value.
            string strBeepEnable = string.Empty;
            if (this.rdbBeepEnableYes.Checked)
            {
                strBeepEnable = "Y";
            }
            else if (this.rdbBeepEnableNo.Checked)
            {
                strBeepEnable = "N";
            }
            string strAutoCut = string.Empty;
            if (this.rdbAutoCutYes.Checked)
            {
                strAutoCut = "Y";
            }
            else if (this.rdbAutoCutNo.Checked)
            {
                strAutoCut = "N";
            }
            // An empty cut mode becomes key 1.
            string strPrintMode = string.IsNullOrEmpty(Convert.ToString(this.cmbPrintMode.SelectedValue)) ? "1" : Convert.ToString(this.cmbPrintMode.SelectedValue);
            if (string.IsNullOrEmpty(strPrintMode))
            {
                DrasaRiaMessageBox.ShowMsg("切纸类型不能为空", "提示");
                this.cmbPaperWidth.Focus();
                return;
            }
            string strPrinterSpec = string.IsNullOrEmpty(Convert.ToString(this.cmbPrinterSpec.SelectedValue)) ? "" : Convert.ToString(this.cmbPrinterSpec.SelectedValue);
            if (string.IsNullOrEmpty(strPrinterSpec))
            {
                DrasaRiaMessageBox.ShowMsg("打印型号不能为空", "提示");
                this.cmbPrinterSpec.Focus();
                return;
            }

            // A template is saved only for label printers (L). Kitchen printers always get an
            // empty template, whatever comTagList shows.
            string tagstr = string.Empty;
            if (strPrinterType == "L")
            {
                tagstr = string.IsNullOrEmpty(Convert.ToString(this.comTagList.SelectedValue)) ? "" : Convert.ToString(this.comTagList.SelectedValue);
            }
            #endregion
            // The API path is taken only when three things hold: the store system code is set, an
            // API user id exists, and the store info has yunVersionData on. Otherwise the record
            // is saved to the local store.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId) && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                if (storePrinter.ObjectState == DataState.Update)//API修改
                {
                    // The API update sends a new object built from the inputs. It copies id and
                    // storeId from the edited record rather than sending that record itself.
                    ResultModel<ReturnStorePrinter> rm = new ResultModel<ReturnStorePrinter>();
                    StorePrinter storePrinterMaster = new StorePrinter();
                    storePrinterMaster.id = storePrinter.id;
                    storePrinterMaster.printerName = strPrinterName;
                    storePrinterMaster.printerFace = strPrinterFace;
                    storePrinterMaster.printerDI = strPrinterDI;
                    storePrinterMaster.printerType = strPrinterType;
                    storePrinterMaster.printQty = DataParse.GetInt(strPrintQty);
                    // Turns the width key back into its number: key 1 gives 78. Any other key
                    // leaves 0.
                    int iPaperWidth = 0;
                    if (strPaperWidth == "0")
                    {
                        iPaperWidth = 80;
                    }
                    else if (strPaperWidth == "1")
                    {
                        iPaperWidth = 78;
                    }
                    else if (strPaperWidth == "2")
                    {
                        iPaperWidth = 58;
                    }
                    storePrinterMaster.paperWidth = DataParse.GetInt(iPaperWidth);
                    storePrinterMaster.beepEnable = strBeepEnable;
                    storePrinterMaster.autoCut = strAutoCut;
                    storePrinterMaster.printMode = DataParse.GetInt(strPrintMode);
                    storePrinterMaster.printerSpec = strPrinterSpec;
                    storePrinterMaster.storeId = storePrinter.storeId;
                    storePrinterMaster.lastUpdateBy = base.StaffCode;
                    storePrinterMaster.lastUpdateTime = Utils.CurrentDateTimeToString;
                    storePrinterMaster.tagTemplate = tagstr;
                    // The API call runs as the FrmWaiting work delegate while that dialog is shown
                    // modally. rm is assigned inside the delegate and read after ShowDialog
                    // returns.
                    FrmWaiting ing = new FrmWaiting((obj, args) =>
                    {
                        rm = DrasaRia.API.StorePrinterBLL.PosStorePrinterUpdate(storePrinterMaster);
                    }, 30, "正在修改厨打设置,请稍后...", false, true);
                    ing.StartPosition = FormStartPosition.CenterScreen;
                    ing.ShowDialog(this);
                    // A non-empty Message from the waiting dialog is treated as an error: it is
                    // logged and shown, and the save stops with the form still open.
                    if (!string.IsNullOrEmpty(ing.Message))
                    {
                        Log.SaveLogByBusiness(ing.Message);
                        DrasaRiaMessageBox.ShowMsg(ing.Message, "提示");
                        return;
                    }
                    // IsSuccess false means the call itself failed. When it succeeded, reply code
                    // 0 is the only accepted result. Any other code has its msg logged and shown.
                    if (rm.IsSuccess == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("修改厨打失败");
                        return;
                    }
                    if (rm.IsSuccess)
                    {
                        if (rm.Data.code.Equals("0"))
                        {
                            DrasaRiaMessageBox.ShowMsg("修改厨打成功");
                            //修改本地
                            CookPrintUpdate(storePrinterMaster);
                            // Setting DialogResult ends the modal dialog with OK. Every API branch
                            // returns, so the cache refresh at the end of the method is not
                            // reached on this path.
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            return;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                            return;
                        }
                    }
                }
                else //API新增
                {
                    ResultModel<ReturnStorePrinter> rm = new ResultModel<ReturnStorePrinter>();
                    StorePrinter storePrinterMaster = new StorePrinter();
                    // StoreId and StaffId come from BaseForm. The id is the one generated in the
                    // constructor, so the server and local copies share it.
                    storePrinterMaster.storeId = StoreId;
                    storePrinterMaster.printerName = strPrinterName;
                    storePrinterMaster.printerFace = strPrinterFace;
                    storePrinterMaster.printerDI = strPrinterDI;
                    storePrinterMaster.printerType = strPrinterType;
                    storePrinterMaster.printQty = DataParse.GetInt(strPrintQty);
                    int iPaperWidth = 0;
                    if (strPaperWidth == "0")
                    {
                        iPaperWidth = 80;
                    }
                    else if (strPaperWidth == "1")
                    {
                        iPaperWidth = 78;
                    }
                    else if (strPaperWidth == "2")
                    {
                        iPaperWidth = 58;
                    }
                    storePrinterMaster.paperWidth = DataParse.GetInt(iPaperWidth);
                    storePrinterMaster.beepEnable = strBeepEnable;
                    storePrinterMaster.autoCut = strAutoCut;
                    storePrinterMaster.printMode = DataParse.GetInt(strPrintMode);
                    storePrinterMaster.printerSpec = strPrinterSpec;
                    storePrinterMaster.createdTime = SysConfig.CurrentDateTimeString;
                    storePrinterMaster.createdBy = StaffId;
                    storePrinterMaster.id = storePrinterId;
                    storePrinterMaster.tagTemplate = tagstr;
                    FrmWaiting lld = new FrmWaiting((obj, args) =>
                    {
                        // Same flow as the update branch, but the call is PosStorePrinterAdd.
                        // After code 0, the local copy is added through CookPrintAdd.
                        rm = DrasaRia.API.StorePrinterBLL.PosStorePrinterAdd(storePrinterMaster);
                    }, 30, "正在新增厨打设置,请稍后...", false, true);
                    lld.StartPosition = FormStartPosition.CenterScreen;
                    lld.ShowDialog(this);
                    if (!string.IsNullOrEmpty(lld.Message))
                    {
                        Log.SaveLogByBusiness(lld.Message);
                        DrasaRiaMessageBox.ShowMsg(lld.Message, "提示");
                        return;
                    }
                    if (rm.IsSuccess == false)
                    {
                        DrasaRiaMessageBox.ShowMsg("新增厨打失败");
                        return;
                    }
                    if (rm.IsSuccess)
                    {
                        if (rm.Data.code.Equals("0"))
                        {
                            DrasaRiaMessageBox.ShowMsg("新增厨打成功");
                            //添加本地
                            CookPrintAdd(storePrinterMaster);
                            // Here the form is closed first and DialogResult is set afterwards.
                            this.Close();
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            return;
                        }
                        else
                        {
                            Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                            return;
                        }
                    }
                }
            }
            else
            {
                #region 编辑
                // Local path. The name is checked against existing records, with the current id
                // passed along with the text box value. After either local branch, the full
                // printer list is reloaded into SysConfig's cache, even when the save failed.
                if (DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().IsExistName(storePrinterId, txtPrinterName.Text))
                {
                    DrasaRiaMessageBox.ShowMsg("该设备名称已存在", this.Text);
                    this.txtPrinterName.Focus();
                    return;
                }

                if (storePrinter.ObjectState == DataState.Update)
                {
                    StorePrinter storePrinterMaster = new StorePrinter();
                    storePrinterMaster.id = storePrinter.id;
                    storePrinterMaster.printerName = strPrinterName;
                    storePrinterMaster.printerFace = strPrinterFace;
                    storePrinterMaster.printerDI = strPrinterDI;
                    storePrinterMaster.printerType = strPrinterType;
                    storePrinterMaster.printQty = DataParse.GetInt(strPrintQty);
                    int iPaperWidth = 0;
                    if (strPaperWidth == "0")
                    {
                        iPaperWidth = 80;
                    }
                    else if (strPaperWidth == "1")
                    {
                        iPaperWidth = 78;
                    }
                    else if (strPaperWidth == "2")
                    {
                        iPaperWidth = 58;
                    }
                    storePrinterMaster.paperWidth = DataParse.GetInt(iPaperWidth);
                    storePrinterMaster.beepEnable = strBeepEnable;
                    storePrinterMaster.autoCut = strAutoCut;
                    storePrinterMaster.printMode = DataParse.GetInt(strPrintMode);
                    storePrinterMaster.printerSpec = strPrinterSpec;
                    storePrinterMaster.lastUpdateBy = StaffCode;
                    storePrinterMaster.lastUpdateTime = Utils.CurrentDateTimeToString;
                    // The local update record is stored with isUpload set to 0.
                    storePrinterMaster.isUpload = 0;
                    storePrinterMaster.tagTemplate = tagstr;
                    // On success the result is OK. When the network is online, the whole
                    // pos_store_printer table is then uploaded through UploadStorePrinter.
                    ResultModel<string> rm = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().Update(storePrinterMaster);
                    if (rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("保存成功", this.Text);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        //日志添加
                        Log.SaveLogByBusiness(string.Format("厨打设置: 操作员:{0},保存成功，设备名称：[{1}].", StoreId + "-" + StaffCode, storePrinterMaster.printerName));
                        //上传厨打设置
                        if (SysConfig.IsNetworkOnline)
                        {
                            string uploadResult = UploadStorePrinter();
                            // Only a result normalized to 上传成功 is logged. Any other upload result
                            // is dropped with no message.
                            if (!string.IsNullOrEmpty(uploadResult) && uploadResult.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员：{0},上传厨打设置成功", StaffName));
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, this.Text);
                        Log.SaveLogByBusiness(string.Format("厨打设置: 操作员:{0},保存失败，失败信息：[{1}]", StoreId + "-" + StaffCode, rm.ErrorMessage));
                        // On failure the error is shown and logged, and the form closes without an
                        // OK result.
                        this.Close();
                    }
                }
                #endregion
                #region 新增
                else
                {
                    StorePrinter storePrinterMaster = new StorePrinter();
                    storePrinterMaster.storeId = StoreId;
                    storePrinterMaster.printerName = strPrinterName;
                    storePrinterMaster.printerFace = strPrinterFace;
                    storePrinterMaster.printerDI = strPrinterDI;
                    storePrinterMaster.printerType = strPrinterType;
                    storePrinterMaster.printQty = DataParse.GetInt(strPrintQty);
                    int iPaperWidth = 0;
                    if (strPaperWidth == "0")
                    {
                        iPaperWidth = 80;
                    }
                    else if (strPaperWidth == "1")
                    {
                        iPaperWidth = 78;
                    }
                    else if (strPaperWidth == "2")
                    {
                        iPaperWidth = 58;
                    }
                    storePrinterMaster.paperWidth = DataParse.GetInt(iPaperWidth);
                    storePrinterMaster.beepEnable = strBeepEnable;
                    storePrinterMaster.autoCut = strAutoCut;
                    storePrinterMaster.printMode = DataParse.GetInt(strPrintMode);
                    storePrinterMaster.printerSpec = strPrinterSpec;
                    storePrinterMaster.createdTime = SysConfig.CurrentDateTimeString;
                    storePrinterMaster.createdBy = StaffId;
                    storePrinterMaster.storeId = StoreId;
                    storePrinterMaster.id = storePrinterId;
                    storePrinterMaster.tagTemplate = tagstr;
                    // Local add: the record carries the constructor-generated id and the same
                    // width mapping and Y/N flags as the other branches.
                    ResultModel<string> rm = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().Add(storePrinterMaster);
                    if (rm.IsSuccess)
                    {
                        DrasaRiaMessageBox.ShowMsg("保存成功", this.Text);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        //日志添加
                        Log.SaveLogByBusiness(string.Format("厨打设置: 操作员:{0},添加成功，设备名称：[{1}].", StoreId + "-" + StaffCode, storePrinterMaster.printerName));
                        //上传厨打设置
                        if (SysConfig.IsNetworkOnline)
                        {
                            string uploadResult = UploadStorePrinter();
                            // Same upload handling as the update branch. An upload problem does
                            // not undo the local save.
                            if (!string.IsNullOrEmpty(uploadResult) && uploadResult.Equals("上传成功"))
                            {
                                Log.SaveLogByBusiness(string.Format("操作人员：{0},上传厨打设置成功", StaffName));
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, this.Text);
                        Log.SaveLogByBusiness(string.Format("厨打设置: 操作员:{0},添加失败，失败信息：[{1}]", StoreId + "-" + StaffCode, rm.ErrorMessage));
                        // A failed add closes the form the same way as a failed update.
                        this.Close();
                    }
                }
                #endregion
            }

            //缓存厨打设置
            SysConfig.GetInstance().StorePrinterList = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().GetModelListByAll();
        }
        #endregion

        /// <summary>
        /// 本地添加
        /// </summary>
        /// <param name="storePrinter"></param>
        private void CookPrintAdd(StorePrinter storePrinter)
        {
            // Writes a record the API already accepted into the local store. The result is only
            // logged, so a local failure changes nothing the user sees.
            ResultModel<string> rm = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().Add(storePrinter);
            if (rm.IsSuccess)
            {
                Log.SaveLogByBusiness(string.Format("本地厨打设置: 操作员:{0},添加成功，设备名称：[{1}].", StoreId + "-" + StaffCode, storePrinter.printerName));
            }
            else
            {
                Log.SaveLogByBusiness(string.Format("本地厨打设置: 操作员:{0},添加失败，失败信息：[{1}]", StoreId + "-" + StaffCode, rm.ErrorMessage));
            }
        }
        /// <summary>
        /// 本地修改
        /// </summary>
        /// <param name="storePrinter"></param>
        private void CookPrintUpdate(StorePrinter storePrinter)
        {
            // Local counterpart of an API update. It is used only after the server returned code
            // 0, and a failure is only logged.
            ResultModel<string> rm = DrasaRia.SysManage.BLL.StorePrinterBLL.getInstance().Update(storePrinter);
            if (rm.IsSuccess)
            {
                Log.SaveLogByBusiness(string.Format("本地厨打设置: 操作员:{0},修改成功，设备名称：[{1}].", StoreId + "-" + StaffCode, storePrinter.printerName));
            }
            else
            {
                Log.SaveLogByBusiness(string.Format("本地厨打设置: 操作员:{0},修改失败，失败信息：[{1}]", StoreId + "-" + StaffCode, rm.ErrorMessage));
            }
        }
        /// <summary>
        /// 上传数据
        /// </summary>
        /// <returns></returns>
        private string UploadStorePrinter()
        {
            // Stays empty unless the upload delegate assigns it, and an empty result counts as
            // success below.
            string message = "";
            // Only the pos_store_printer table is uploaded.
            List<string> lstTab = new List<string>() { "pos_store_printer" };
            // The upload runs inside FrmWaiting, with 120 passed where the API calls pass 30. The
            // dialog is TopMost and shown without an owner.
            FrmWaiting ffawaiting = new FrmWaiting((obj, args) =>
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);

            }, 120, "正在上传厨打设置,请稍后...", false, true);
            ffawaiting.StartPosition = FormStartPosition.CenterScreen;
            ffawaiting.TopMost = true;
            ffawaiting.ShowDialog();
            // A message from the waiting dialog replaces whatever the upload returned.
            if (!string.IsNullOrEmpty(ffawaiting.Message))
            {
                message = ffawaiting.Message;
            }
            // Any message containing 成功, and also an empty message, becomes 上传成功. Every other text
            // is returned unchanged, for example an error from the waiting dialog.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        #region 关闭
        /// <summary>
        /// 关闭
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller does not get OK.
            this.Close();
        }
        #endregion

        #region 打印份数只能输入数字
        /// <summary>
        /// 打印份数只能输入数字
        /// </summary>
        private void txtPrintQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, Enter (13) and Backspace (8). Any other key is swallowed by marking
            // the event handled.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 13 && e.KeyChar != 8)//数字和回车以及删除键
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Skins the title panel and the two buttons with images from the icon folder. When
        /// GetFilePath returns an empty path, that control keeps its designer look.
        /// </summary>
        private void FrmAddCookPrint_Shown(object sender, EventArgs e)
        {
            //标题背景图片
            string path = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.palTitle.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile loads the picture from disk each time the form is shown.
                this.palTitle.BackgroundImage = Image.FromFile(path);
            }
            //确定按钮
            path = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(path))
            {
                // The border is removed so only the stretched image outlines the button.
                this.btnSave.FlatAppearance.BorderSize = 0;
                this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSave.BackgroundImage = Image.FromFile(path);
            }
            //取消按钮
            path = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(path))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(path);
            }
        }
        #region  Paint
        /// <summary>
        /// 边框
        /// </summary>
        private void FrmAddCookPrint_Paint(object sender, PaintEventArgs e)
        {
            // The designer removes the window border, so every paint draws a 1-pixel #bbbbbb line
            // on all four sides of the client area. Any exception while drawing is caught and
            // ignored.
            try
            {

                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                                                     System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                                                     System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid,
                                                     System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, System.Windows.Forms.ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {


            }
        }
        #endregion
        /// <summary>
        /// Runs when the printer type changes, both from user input and from Load or InitData
        /// setting a value. The form's layout follows the selected type.
        /// </summary>
        private void cmbPrinterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Label printers (L) keep only name, interface, device, type and the template row.
            // Every kitchen-only field and its red required mark is hidden.
            if ((string.IsNullOrEmpty(Convert.ToString(this.cmbPrinterType.SelectedValue)) ? "" : Convert.ToString(this.cmbPrinterType.SelectedValue)) == "L")
            {
                label16.Visible = false;
                this.txtPrintQty.Visible = false;
                this.label7.Visible = false;
                this.cmbPaperWidth.Visible = false;
                this.label18.Visible = false;
                this.label14.Visible = false;
                this.label17.Visible = false;
                this.cmbPrintMode.Visible = false;
                this.label19.Visible = false;
                this.cmbPrinterSpec.Visible = false;
                this.comTagList.Visible = true;
                // The template label and box take the copies row position at y 171, so the hidden
                // rows leave no gap below the type row.
                this.comTagList.Location = new System.Drawing.Point(124, 178);
                this.tButton21.Visible = true;
                this.tButton21.Location = new System.Drawing.Point(26, 171);
                this.tButton22.Visible = true;
                this.tButton22.Location = new System.Drawing.Point(116, 171);
                this.tButton8.Visible = false;
                this.tButton10.Visible = false;
                this.tButton11.Visible = false;
                this.tButton12.Visible = false;
                this.tButton13.Visible = false;
                this.tButton14.Visible = false;
                this.rdbBeepEnableYes.Visible = false;
                this.rdbBeepEnableNo.Visible = false;
                this.tButton15.Visible = false;
                this.tButton16.Visible = false;
                this.rdbAutoCutYes.Visible = false;
                this.rdbAutoCutNo.Visible = false;
                // Hiding the panel hides the auto-cut pair too. The buttons are also hidden one by
                // one so both ways stay in step.
                this.palAutoCut.Visible = false;
                this.tButton17.Visible = false;
                this.tButton18.Visible = false;
                this.tButton19.Visible = false;
                this.tButton20.Visible = false;

            }
            else
            {
                // Any other type, including an empty selection, shows the kitchen fields and marks
                // again and hides the template row.
                label16.Visible = true;
                this.txtPrintQty.Visible = true;
                this.label7.Visible = true;
                this.cmbPaperWidth.Visible = true;
                this.label18.Visible = true;
                this.label14.Visible = true;
                this.label17.Visible = true;
                this.cmbPrintMode.Visible = true;
                this.label19.Visible = true;
                this.cmbPrinterSpec.Visible = true;
                this.comTagList.Visible = false;
                // The template controls return to their designer positions, so switching between L
                // and K any number of times gives the same layout.
                this.comTagList.Location = new System.Drawing.Point(435, 285);
                this.tButton21.Visible = false;
                this.tButton21.Location = new System.Drawing.Point(337, 278);
                this.tButton22.Visible = false;
                this.tButton22.Location = new System.Drawing.Point(427, 278);
                this.tButton8.Visible = true;
                this.tButton10.Visible = true;
                this.tButton11.Visible = true;
                this.tButton12.Visible = true;
                this.tButton13.Visible = true;
                this.tButton14.Visible = true;
                this.rdbBeepEnableYes.Visible = true;
                this.rdbBeepEnableNo.Visible = true;
                this.tButton15.Visible = true;
                this.tButton16.Visible = true;
                this.rdbAutoCutYes.Visible = true;
                this.rdbAutoCutNo.Visible = true;
                this.palAutoCut.Visible = true;
                this.tButton17.Visible = true;
                this.tButton18.Visible = true;
                this.tButton19.Visible = true;
                this.tButton20.Visible = true;
            }
        }
    }
}
