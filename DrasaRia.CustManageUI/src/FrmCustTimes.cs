/*
 * Runs visit-card operations for one member: cards come from the server, the cashier marks cards
 * and counts in the grid, and each action posts to the server. Load styles the controls and loads
 * the check images; Shown then calls GetCustItemTimes, which binds the grid straight to custTimes,
 * so row checks and counts land on those objects for the action handlers to read. Consume and
 * refund share custTimesItem and custTimesList as the request being built, and clear them at the
 * start of each attempt. Server calls run inside FrmWaiting, and the print and expired-card
 * toggles persist to the INI file.
 */
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using TextBoxWatermark;
using DrasaRia.TLog;
namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// Member visit-card window. It lists the member's cards from the server and consumes (TU),
    /// refunds (TR), extends or buys cards. Consume and refund results are also written to the
    /// local ledger and, when NeedHandover is set, to shift handover.
    /// </summary>
    public class FrmCustTimes : BaseForm
    {
        /// <summary>
        /// Cards from the last successful query, newest first. The grid is bound to this same list,
        /// so check, actImage and outTimesQty changes made through the grid are what the action
        /// handlers read back. Only the success branch of GetCustItemTimes assigns it, so a failed
        /// reload leaves it as it was.
        /// </summary>
        private List<CustItemTimesMaster> custTimes;
        private List<ItemTimesGroupMaster> timesgroups = new List<ItemTimesGroupMaster>();
        /// <summary>
        /// Request lines for the current consume or refund. Each new line is appended here and the
        /// list is then hung on custTimesItem.custtimesList, so both names refer to one list
        /// object.
        /// </summary>
        private List<CustTimesListMaster> custTimesList = new List<CustTimesListMaster>();
        /// <summary>
        /// Checked cards gathered at the start of each consume, extend or refund action. It is
        /// cleared first, so a selection from an earlier press is never carried into the next
        /// request.
        /// </summary>
        private List<CustItemTimesMaster> currentItemList = new List<CustItemTimesMaster>();
        /// <summary>
        /// One request object reused for every consume and refund started from this window. Each
        /// attempt overwrites the header fields it sets before the server call.
        /// </summary>
        private CustItemTimesMaster custTimesItem = new CustItemTimesMaster();
        /// <summary>
        /// The member this window works on. Consumption updates its cardCount from the server
        /// reply, and an extension approval is written to its aprrovedBy fields and sent as the
        /// reviewer.
        /// </summary>
        public CustMaster curCustMaster;
        public FrmKeyboard frmKeyborad { get; set; }
        /// <summary>
        /// Recharge balance captured when the window opens; GetPrintData reports it as
        /// preBalanceAmt next to the member's current balance.
        /// </summary>
        private decimal currenttlRecharge { get; set; }
        /// <summary>
        /// Visit count applied in the single-card quick consume path, read from
        /// CustTimeQuickShopQty.
        /// </summary>
        private int timeQty;
        /// <summary>
        /// Fixed at construction. GetCustItemTimes and btnOK_Click compare it with 1 and 0 to
        /// choose between the quick flow and the confirmed flow.
        /// </summary>
        private int type;//0购买次卡，1是快捷消费
        public string crlmGuid { get; set; }
        /// <summary>
        /// The card the operator last clicked, keyed or had auto-selected. The quantity dialogs
        /// write their count into it, and extension falls back to it when no card is checked.
        /// </summary>
        private CustItemTimesMaster currentItem;
        private CustItemTimesMaster originalItem;
        /// <summary>
        /// Checked and unchecked images loaded once per skin by GetActImage. Each row's actImage
        /// points to one of these two, so the image column mirrors the row's check flag.
        /// </summary>
        private Image ChkImage { get; set; }
        private Image UnChkImage { get; set; }
        public ResultModel<ResultComData> resultTimes { get; set; }
        /// <summary>
        /// Print-on-success flag loaded from the IsprintRecharge INI entry. When true, consumption
        /// validates txtNum first, and both consume and refund print every returned ledger row.
        /// </summary>
        bool isprintRecharge;
        /// <summary>
        /// Whether expired cards are listed. SetOverdueShortcut flips it and writes it to both the
        /// INI file and SysINIData, which GetCustItemTimes reads when it builds the query.
        /// </summary>
        bool isOverdueCustTimes;
        /// <summary>
        /// acType is copied to type. keyborad is passed on to the buy window.
        /// </summary>
        public FrmCustTimes(CustMaster custMaster, FrmKeyboard keyborad, int acType)
        {
            // The designer controls must exist before txtNum and the other fields are touched
            // below.
            InitializeComponent();
            this.curCustMaster = custMaster;
            // Balance snapshot taken before any operation in this window can change the member.
            this.currenttlRecharge = custMaster.ttlUseRecharge;
            this.crlmGuid = Utils.GuidToStringID();
            this.frmKeyborad = keyborad;
            this.type = acType;
            // The handler is detached while the saved copy count is loaded, so filling the box
            // does not write the value straight back to the INI file and SysINIData.
            txtNum.TextChanged -= txtNum_TextChanged;
            txtNum.Text = SysConfig.GetInstance().SysINIData.PrintNumBuySaleTimes;
            txtNum.TextChanged += txtNum_TextChanged;
        }

        //初始化
        private void InitForm()
        {
            string imgPath = string.Empty;

            // The title label and ledger link turn white, replacing the designer's black, and
            // panel1 below takes the GetColor colour as its background.
            this.label2.ForeColor = Color.White;
            this.lklbltimesledger.LinkColor = Color.White;
            this.BackColor = Color.White;
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/salespic/confirm_head.png");
            }

            // Both the close button and the title panel take BaseForm's GetColor value;
            // FrmCustItemTimes_Shown assigns the close button colour again the same way after
            // loading.
            this.btnClose.BackColor = this.GetColor();
            this.panel1.BackColor = this.GetColor();
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }
            // Whichever skin branch ran above, the image loaded in these blocks is always
            // cust_blue.png.
            if (!String.IsNullOrEmpty(imgPath))
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
                // With BorderSize 0 and a stretched background image, the flat button is drawn
                // from the image alone; the same settings are repeated for each action button
                // below.
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(imgPath);
            }

            if (!String.IsNullOrEmpty(imgPath))
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
                this.btnTR.FlatAppearance.BorderSize = 0;
                this.btnTR.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnTR.BackgroundImage = Image.FromFile(imgPath);
                this.btnBuyTime.FlatAppearance.BorderSize = 0;
                this.btnBuyTime.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnBuyTime.BackgroundImage = Image.FromFile(imgPath);
            }
            if (!String.IsNullOrEmpty(imgPath))
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
                this.btnTimesAll.FlatAppearance.BorderSize = 0;
                this.btnTimesAll.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnTimesAll.BackgroundImage = Image.FromFile(imgPath);
            }
            if (!String.IsNullOrEmpty(imgPath))
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/cust_blue.png");
                this.btnPutEf.FlatAppearance.BorderSize = 0;
                this.btnPutEf.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnPutEf.BackgroundImage = Image.FromFile(imgPath);
            }
            imgPath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            // panel3 is the bottom bar holding the action buttons, toggles, copy count and
            // salesman link; it gets a flat fill and then a stretched background image.
            this.panel3.BackColor = ColorTranslator.FromHtml("#F3F4F8");
            imgPath = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel3.BackgroundImage = Image.FromFile(imgPath);
            }
            // One shared style makes every column header's text black. EnableHeadersVisualStyles
            // must be false, or Windows visual styles ignore custom header styles.
            var columnHeaderStyle = new DataGridViewCellStyle { ForeColor = Color.Black };
            foreach (var column in dgvAct.Columns)
            {
                ((DataGridViewColumn)column).HeaderCell.Style = columnHeaderStyle;
            }
            dgvAct.EnableHeadersVisualStyles = false;
            // These two colours replace the LightCyan alternating row colour and the row colours
            // set in InitializeComponent.
            dgvAct.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            dgvAct.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");

            // This must run before the first GetCustItemTimes, because every row takes ChkImage or
            // UnChkImage.
            GetActImage();
            // Both toggle images are painted from the stored INI values here, so the print and
            // expired-card boxes match the settings as soon as the window opens.
            SetIsPrintRechargePic();
            SetIsOverdueCustTimesPic();
        }

        //获取图片
        private void GetActImage()
        {
            // imgpath1 holds the unchecked image and imgpath2 the checked one, each picked by the
            // same skin test. An image is loaded only when its path is not empty; otherwise that
            // property stays null.
            string imgpath1 = "";
            string imgpath2 = "";
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgpath1 = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgpath1 = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
            }
            else
            {
                imgpath1 = Utils.GetFilePath("icon/salespic/login_uncheck1.png");
            }

            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgpath2 = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgpath2 = Utils.GetFilePath("icon/salespic/check_blue.png");
            }
            else
            {
                imgpath2 = Utils.GetFilePath("icon/salespic/login_check1.png");
            }
            if (!string.IsNullOrEmpty(imgpath2))
            {
                ChkImage = Image.FromFile(imgpath2);
            }
            if (!string.IsNullOrEmpty(imgpath1))
            {
                UnChkImage = Image.FromFile(imgpath1);
            }
        }

        /// <summary>
        /// 加载form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustItemTimes_Shown(object sender, EventArgs e)
        {
            // The list is loaded in Shown, after Load has run InitForm. ChkImage and UnChkImage
            // therefore already exist when the rows receive their images.
            this.dgvAct.Focus();
            GetCustItemTimes();
            string imgPath = string.Empty;
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                this.btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#A56032");
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgPath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                this.btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#00a3f5");
            }
            else
            {
                imgPath = Utils.GetFilePath("icon/salespic/confirm_head.png");
                this.btnClose.BackColor = System.Drawing.ColorTranslator.FromHtml("#4E9B50");
            }
            // GetColor replaces the per-skin close-button colour set just above.
            this.btnClose.BackColor = this.GetColor();
            // All five action buttons get white text to sit on the image backgrounds set in
            // InitForm.
            this.btnBuyTime.ForeColor = Color.White;
            this.btnOK.ForeColor = Color.White;
            this.btnPutEf.ForeColor = Color.White;
            this.btnTimesAll.ForeColor = Color.White;
            this.btnTR.ForeColor = Color.White;
        }
        /// <summary>
        /// 查询会员次卡
        /// </summary>
        private void GetCustItemTimes()
        {
            // Offline, the user is told and the grid keeps whatever it showed before; nothing is
            // cleared.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法查询到会员次卡信息", "提示");
                return;
            }
            // Without a store code the method returns silently, with no message and no change to
            // the grid or to custTimes.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // Columns come only from the designer, each bound by DataPropertyName to a
                // CustItemTimesMaster property.
                this.dgvAct.AutoGenerateColumns = false;
                ResultModel<ResultComData> resultModel = null;
                string strFilter = string.Empty;
                // TimesSelectFilterBeverdue "1" appends qryFlag=4&containZeroTimes=1 to the server
                // query.
                if (SysConfig.GetInstance().SysINIData.TimesSelectFilterBeverdue == "1")
                {
                    strFilter = "&qryFlag=4&containZeroTimes=1";
                }
                string isValid = string.Empty;
                // When expired cards are hidden, isValid is "1". Otherwise it stays an empty
                // string and is passed that way.
                if (!SysConfig.GetInstance().SysINIData.IsOverdueCustTimes)
                {
                    isValid = "1";
                }
                // The query runs under FrmWaiting, whose ShowDialog returns only after the wait
                // form closes, so resultModel is settled when the checks below run.
                FrmWaiting fw = new FrmWaiting((obj, args) =>
                {
                    // resultModel is assigned inside FrmWaiting's callback and is only read after
                    // the dialog closes.
                    resultModel = CustomerBLL.GetInstance().GetPosCustitemtimesGroup(this.curCustMaster.id, base.StoreId, strFilter, isValid);
                }, 30, "正在查询会员次卡信息,请稍后...", false, true);
                fw.StartPosition = FormStartPosition.CenterScreen;
                fw.ShowDialog(this);
                // A message from the wait form clears the grid, but resultModel is still examined
                // below and a successful result can rebind it.
                if (!string.IsNullOrEmpty(fw.Message))
                {
                    this.dgvAct.DataSource = null;
                }
                fw.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                // A null result, an unsuccessful call and a non-"0" code all clear the binding
                // without touching custTimes.
                if (resultModel == null)
                {
                    this.dgvAct.DataSource = null;
                }
                else if (!resultModel.IsSuccess)
                {
                    this.dgvAct.DataSource = null;
                }
                else if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
                {
                    // records carries the card list as a JSON string, which JsonFile turns into
                    // CustItemTimesMaster objects.
                    string records = resultModel.Data.records;
                    JsonFile<List<CustItemTimesMaster>> jfCustItemTimesMaster = new JsonFile<List<CustItemTimesMaster>>();
                    custTimes = jfCustItemTimesMaster.GetInstanceByStr(records);
                    // Newest cards first, by createdTime.
                    custTimes = custTimes.OrderByDescending(p => p.createdTime).ToList();
                    foreach (var item in custTimes)
                    {
                        // HDT and SDT names get the item name in front, so item "X" with card "Y"
                        // becomes "X(Y)". GetTimesNameStr shows itemName for HDT, so the prefix
                        // does not appear twice there.
                        if (item.timesGroupType == "HDT" || item.timesGroupType == "SDT")
                        {
                            item.itemTimesName = item.itemName + "(" + item.itemTimesName + ")";
                        }
                    }
                    if (custTimes != null && custTimes.Count > 0)
                    {
                        custTimes.ForEach(p =>
                        {
                            // Only the image is reset to unchecked here; the check flag keeps
                            // whatever value the JSON gave it.
                            p.actImage = UnChkImage;
                            // The end date 2999-01-01 is replaced by display text. After loading,
                            // efEndDate on such a card is no longer a date string.
                            if (p.efEndDate.Equals("2999-01-01")) p.efEndDate = "无限期";
                            // This caption is the text shown in the timesEdit button column of
                            // every row.
                            p.timesEdit = "输入次数";
                            // Quantities are cleared on every load, so btnOK_Click rejects each
                            // card until a count is entered again.
                            p.outTimesQty = null;
                        });
                    }
                }
                else
                {
                    this.dgvAct.DataSource = null;
                }
                // RowTemplate only affects rows created afterwards, so the height is set before
                // any DataSource assignment below.
                this.dgvAct.RowTemplate.Height = 40;
                // Quick shop mode decides what happens with one card or none; outside it the list
                // is simply bound, with the single-card dialog below.
                if (SysConfig.GetInstance().SysINIData.CustTimeQuickShop == "1")
                {
                    //如果只有一个计次会员卡，那么直接显示数量，selected=true
                    if (custTimes != null)
                    {
                        // In quick consume with exactly one card, the card is selected with
                        // CustTimeQuickShopQty visits (1 when the setting is empty) and submitted
                        // through btnOK at once.
                        if (custTimes.Count == 1 && this.type == 1)
                        {
                            string strTimeQty = SysConfig.GetInstance().SysINIData.CustTimeQuickShopQty;
                            // An empty CustTimeQuickShopQty means 1 visit; a setting of "2"
                            // consumes 2 visits on the only card.
                            this.timeQty = strTimeQty == "" ? 1 : strTimeQty.GetInt();
                            custTimes[0].outTimesQty = timeQty;
                            // Binding comes first because CurrentRow, used for the highlight
                            // below, exists only once rows are bound.
                            this.dgvAct.DataSource = custTimes;
                            this.currentItem = custTimes[0];
                            this.currentItem.check = true;
                            this.currentItem.actImage = this.ChkImage;
                            this.originalItem = this.currentItem;
                            // The amber highlight marks a selected row; every handler that selects
                            // a card applies this same colour to the current row.
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                            this.dgvAct.Refresh();
                            // PerformClick runs btnOK_Click before GetCustItemTimes returns, so
                            // the consumption happens as soon as the window is shown.
                            this.btnOK.PerformClick();
                        }
                        else if (custTimes.Count == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("次卡可用次数不足!");
                            this.Close();
                        }
                        else
                        {
                            // Several cards are bound with no preselection; the operator picks
                            // rows and counts.
                            this.dgvAct.DataSource = custTimes;
                        }

                    }
                    else
                    {
                        this.dgvAct.DataSource = custTimes;
                    }
                }
                else
                {
                    this.dgvAct.DataSource = custTimes;
                    // Outside quick consume, a single card is checked before the quantity dialog
                    // opens. If the dialog returns no count, the card stays checked without a
                    // quantity, and btnOK_Click rejects it.
                    if (custTimes != null && custTimes.Count == 1 && type != 1)
                    {
                        this.currentItem = custTimes[0];
                        this.currentItem.check = true;
                        this.currentItem.actImage = this.ChkImage;
                        // Sales mode asks for a visit count; btnPutEf_Click opens the same dialog
                        // in Effective mode to ask for days.
                        FrmCustTDialog custTDialog = new FrmCustTDialog(currentItem, SalesAndEffective.Sales);
                        custTDialog.StartPosition = FormStartPosition.CenterScreen;
                        custTDialog.ShowDialog(this);
                        string consumeQty = custTDialog.consumeQty;
                        if (!string.IsNullOrEmpty(consumeQty))
                        {
                            // The entered text becomes outTimesQty, the value btnOK_Click later
                            // validates and sends.
                            this.currentItem.outTimesQty = DataParse.GetDecimal(consumeQty);
                            this.currentItem.check = true;
                            this.currentItem.actImage = this.ChkImage;
                            this.dgvAct.Refresh();
                            this.originalItem = this.currentItem;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                            this.dgvAct.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 确定消费按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The selection is rebuilt from the check flags on every press, so unchecking a row
            // before pressing again removes it from the request.
            currentItemList.Clear();
            if (custTimesItem.custtimesList != null)
            {
                // Once a request has been built, custTimesItem.custtimesList is the same list
                // object as custTimesList. Clearing it here therefore empties custTimesList too,
                // which keeps lines from an earlier attempt out of this request.
                custTimesItem.custtimesList.Clear();
            }
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法消费", "次卡消费");
                return;
            }
            if (this.curCustMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员再进行消费", "次卡消费");
                return;
            }

            // A null custTimes, before any successful load, counts as nothing selected and ends
            // with the selection message.
            foreach (var item in custTimes ?? new List<CustItemTimesMaster>())
            {
                if (item.check)
                {
                    currentItemList.Add(item);
                }
            }
            if (currentItemList == null || currentItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择次卡再进行消费", "次卡消费");
                return;
            }

            // Any checked card with a null or zero count stops the whole request, naming that card
            // in the message.
            foreach (var item in currentItemList)
            {
                if (item.outTimesQty == null || item.outTimesQty == 0)
                {
                    DrasaRiaMessageBox.ShowMsg("次卡'" + item.itemTimesName + "'消费次数为空!", "次卡消费");
                    return;
                }
            }
            // The pattern allows only ASCII digits, so signs, spaces and decimals fail; txtNum's
            // MaxLength of 4 keeps int.Parse within range.
            Regex regex = new Regex(@"^[0-9]*$");
            if (this.isprintRecharge)
            {
                // The copy count is checked only when printing is on. It must be non-empty, digits
                // only and at least 1.
                string ProCommise = txtNum.Text;
                if (string.IsNullOrEmpty(ProCommise))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入要打印的份数", "会员购买次卡");
                    return;
                }
                else
                {
                    if (!regex.IsMatch(ProCommise))
                    {
                        DrasaRiaMessageBox.ShowMsg("请勿输入错误的打印数量", "会员购买次卡");
                        return;
                    }
                    else
                    {
                        if (int.Parse(ProCommise) <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("打印数量不能少于1份", "会员购买次卡");
                            return;
                        }
                    }
                }
            }
            //type 0 购买次卡 1快捷消费
            if (SysConfig.GetInstance().SysINIData.TimeCardCSmTip == "1" && string.IsNullOrEmpty(Convert.ToString(lklblSalesman.Tag)))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否选择导购员？", "提示") == DialogResult.Yes)
                {
                    SetCsmShortcut();
                }
            }
            // The card-name text is built once and used in both the confirmation prompt and the
            // request remark.
            string timesName = GetTimesNameStr(currentItemList);
            // Only type 0 asks for confirmation and the member password. Quick consume (type 1)
            // goes from the checks above straight to the server call.
            if (type == 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认消费[" + timesName + "]次卡吗？", "次卡消费") == DialogResult.No)
                {
                    return;
                }
                // Without a password, CustPwdValid "2" logs and continues, "0" refuses, and any
                // other value continues without logging. Extension and refund repeat the same
                // rule.
                if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(curCustMaster))//没有密码
                {
                    string siCover = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                    if (siCover == "2")
                    {
                        string custName = curCustMaster.custName + "(" + curCustMaster.custCode + ")";
                        Log.SaveLogByBusiness("会员:" + custName + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                    }
                    else if (siCover == "0")
                    {
                        DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                        return;
                    }
                }
                else//存在密码时，则进行验证
                {
                    FrmVerifyCustomer tFVCustomer = new FrmVerifyCustomer(curCustMaster.password, curCustMaster.custName, curCustMaster);
                    tFVCustomer.StartPosition = FormStartPosition.CenterScreen;
                    tFVCustomer.ShowDialog();
                    // Only OK from the verification dialog continues; any other result cancels.
                    if (tFVCustomer.DialogResult != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            // Header of the request: the member, this till, and the cashier taken from BaseForm's
            // logged-in staff.
            custTimesItem.custId = this.curCustMaster.id;
            custTimesItem.posId = POSId;
            custTimesItem.remark = this.curCustMaster.custName + "消费次卡：" + timesName;
            custTimesItem.cashierId = base.StaffId;
            custTimesItem.cashierCode = base.StaffCode;
            custTimesItem.cashierName = base.StaffName;
            // handoverId ties the request to the shift that is open on this till.
            custTimesItem.handoverId = SysConfig.GetInstance().HandoverHId;
            custTimesItem.salesmanId = Convert.ToString(lklblSalesman.Tag);
            // The placeholder link text means no salesman, so it is sent as an empty name.
            custTimesItem.salesmanName = lklblSalesman.Text.Trim().Equals("点击选择(F7)") ? "" : lklblSalesman.Text.Trim();
            // When BaseCZCashierAsSalesman is set and no salesman was picked, the cashier is
            // recorded as salesman.
            if (SysConfig.GetInstance().G_BaseParamConfig.BaseCZCashierAsSalesman && string.IsNullOrEmpty(custTimesItem.salesmanId))
            {
                custTimesItem.salesmanId = base.StaffId;
                custTimesItem.salesmanName = base.StaffName;
            }
            // One request line per checked card, in the order the cards appear in the list.
            foreach (var item in currentItemList)
            {
                CustTimesListMaster custTimesListMaster = new CustTimesListMaster();
                custTimesListMaster.custItemTimestId = item.id;
                custTimesListMaster.timesGroupId = item.custItemTimesGroupId;
                custTimesListMaster.custItemTimestName = item.itemTimesName;
                if (item.timesGroupType == "SDT")
                {
                    // SDT cards deduct the entered uses times perUseTimesQty. Entering 2 on a card
                    // with perUseTimesQty 3 deducts 6 visits, and itemQty keeps the 2 uses.
                    custTimesListMaster.consumeQty = (item.outTimesQty * item.perUseTimesQty).GetInt();
                    custTimesListMaster.itemQty = (item.outTimesQty).GetDecimal();
                }
                else
                {
                    // Every other card type deducts exactly the entered count.
                    custTimesListMaster.consumeQty = item.outTimesQty.GetInt();
                }
                // Each line gets a fresh ledger id generated on this side before the request is
                // sent.
                custTimesListMaster.custItemTimesLedgerId = Utils.GuidToStringID();
                custTimesList.Add(custTimesListMaster);
                // Assigned on every pass, always with the same custTimesList reference.
                custTimesItem.custtimesList = custTimesList;
            }
            ResultModel<CustReturnData> rm = null;
            FrmWaiting tFWaiting = new FrmWaiting((obj, args) =>
            {
                // "TU" marks consumption here; btnTR_Click sends "TR" for refunds. The same codes
                // are used as SalesType on handover records.
                rm = CustomerBLL.GetInstance().DoCusttimesRechargeMore(custTimesItem, "TU");
            }, 30, "正在使用次卡消费中,请稍后...", false, true);
            tFWaiting.StartPosition = FormStartPosition.CenterScreen;
            tFWaiting.ShowDialog(this);
            // A non-empty Message from FrmWaiting ends the operation before rm is read.
            if (!string.IsNullOrEmpty(tFWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(tFWaiting.Message);
                tFWaiting.Dispose();
                tFWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            tFWaiting.Dispose();
            tFWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // An unsuccessful call shows a fixed message, and rm.Data is not read in that case.
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("会员次卡消费失败！", "提示");
                return;
            }
            // Code "0" is success, "1" shows the server's message, and any other code shows a
            // generic failure.
            if (rm.Data.code.Equals("0"))
            {
                // siIntro accumulates the remaining-visit text used in the success message.
                string siIntro = string.Empty;
                JsonFile<List<CustItemTimesLedger>> jfCustLedger = new JsonFile<List<CustItemTimesLedger>>();
                // rm.Data.data carries the newly created ledger rows as JSON.
                List<CustItemTimesLedger> custTimeLedgerList = jfCustLedger.GetInstanceByStr(rm.Data.data);
                if (custTimeLedgerList != null && custTimeLedgerList.Count > 0)
                {
                    // Every returned ledger row is stamped with this till's current shift before
                    // it is stored locally.
                    custTimeLedgerList.ForEach(p => p.handoverId = SysConfig.GetInstance().HandoverHId);
                    // Only the first row's name is compared. When it differs, all rows take the
                    // local member's name and mobile.
                    if (curCustMaster != null && custTimeLedgerList[0].custName != curCustMaster.custName)
                    {
                        custTimeLedgerList.ForEach(p => p.custName = curCustMaster.custName);
                        custTimeLedgerList.ForEach(p => p.custPhone = curCustMaster.custMobile);
                    }
                }
                // The member's card count is taken from the first ledger row; null becomes 0.
                curCustMaster.cardCount = custTimeLedgerList[0].cardCount == null ? 0 : custTimeLedgerList[0].cardCount.GetInt();
                bool result = false;
                List<SalesPayMaster> list = new List<SalesPayMaster>();
                // Each returned ledger row is saved locally, sent to shift handover when required,
                // and added to the summary text.
                foreach (var item in custTimeLedgerList)
                {
                    // result keeps only the outcome of the last ledger write, and that alone
                    // decides whether the success handling below runs.
                    result = CustBLL.GetInstance().AddCustItemTimesLedger(item);//增加会员充值
                    // NeedHandover decides whether a handover record is written; the local ledger
                    // row is saved either way.
                    if (CommonParam.GetInstance().NeedHandover)
                    {
                        // The JSON round trip copies properties with matching names from the
                        // ledger row into a new SalesPayMaster. Fields with no match keep their
                        // defaults.
                        SalesPayMaster itemSp = JsonConvert.DeserializeObject<SalesPayMaster>(JsonConvert.SerializeObject(item));//泛型转化为泛型
                        if (itemSp != null)
                        {
                            // SalesType, SalesId, SalesNo and PayDate are set after the copy, so
                            // they replace anything the copy brought over under those names.
                            itemSp.SalesType = "TU";
                            itemSp.SalesId = item.id;
                            itemSp.SalesNo = item.orderNo;
                            itemSp.PayDate = Utils.CurrentDateToString;
                            list.Add(itemSp);

                            // listSql starts empty; any commands SaveHandoverDetail adds are run
                            // together by ExecuteSqlTran below.
                            List<DBSQLCommand> listSql = new List<DBSQLCommand>();//批量处理集合
                            SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, listSql, new List<SalesPayMaster>() { itemSp }, itemSp.PayAmt);
                            if (listSql != null && listSql.Count > 0)
                            {
                                // The transaction outcome is only logged; a failure here does not
                                // undo or stop the consumption.
                                var addSql = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSql);
                                Log.SaveLogByBusiness(string.Format("次卡消费{0},金额{1}写入交班明细{2}", itemSp.SalesNo, itemSp.PayAmt, addSql));
                            }
                        }
                    }
                    // Entries are appended one after another with no separator between cards.
                    siIntro = siIntro + "'" + item.itemTimesName + "'剩余次数:" + item.lastQty;
                }
                // Stock is adjusted locally only when yunVersionData is false and the server
                // returned extMap; an exception here is logged and the consumption still
                // completes.
                try
                {
                    //考虑云次卡消费修改本地库存逻辑
                    if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData && !string.IsNullOrEmpty(rm.Data.extMap))//本地有加网云,次卡扣次写入本地库存
                    {
                        JsonFile<PosStockledgerList> jfStockledgerList = new JsonFile<PosStockledgerList>();
                        // extMap holds JSON whose posStockledgerList is appended to the local
                        // stock ledger.
                        PosStockledgerList posLedger = jfStockledgerList.GetInstanceByStr(rm.Data.extMap);
                        if (posLedger != null)
                        {
                            PosStockledgerBLL.GetInstance().AddStockLedger(posLedger.posStockledgerList);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.SaveLogByError("本地云次卡减本地库存失败" + rm.Data.data + ex.Message);
                }
                //语音消费情况
                if (result)
                {
                    // With voice broadcast on, the voice plays on a background thread instead of
                    // the message box, so the remaining-visit summary is not shown.
                    if (SysConfig.GetInstance().SysINIData.CustVoiceBroadcast == "1")//次卡播放语音
                    {
                        // A background thread does not keep the process alive and leaves the UI
                        // free while the voice plays.
                        Thread t = new Thread(new ThreadStart(DrasaRia.Common.Voice.CTSVoice));
                        t.IsBackground = true;
                        t.Start();
                    }

                    else
                    {
                        // When there is no remaining-visit text, a plain success message is shown
                        // instead.
                        if (custTimeLedgerList != null && custTimeLedgerList.Count > 0 && !string.IsNullOrEmpty(siIntro))
                        {
                            DrasaRiaMessageBox.ShowMsg("会员次卡消费成功," + siIntro, "提示");
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("会员次卡消费成功!", "提示");
                        }
                    }
                    if (this.isprintRecharge == true)
                    {
                        foreach (var item in custTimeLedgerList)
                        {
                            // The copy count comes from PrintNumBuySaleTimes, falling back to "1"
                            // when that is empty.
                            item.printTickerNum = "1";
                            string numBuySaleTimes = SysConfig.GetInstance().SysINIData.PrintNumBuySaleTimes;
                            if (!string.IsNullOrEmpty(numBuySaleTimes))
                            {
                                item.printTickerNum = numBuySaleTimes;
                            }
                            // The empty using block constructs FrmCommonPrint with this ledger row
                            // and the consume caption, then disposes it; no other member is called
                            // on it here.
                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(item, false, "次卡消费"))
                            {
                            }
                        }
                    }
                    // OK tells the caller that a consumption went through. It is set only when
                    // result is true.
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (rm.Data.code.Equals("1"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                return;
            }
            else
            {
                // Any code other than "0" or "1" ends with this generic message, and the window
                // stays open.
                DrasaRiaMessageBox.ShowMsg("会员次卡消费失败", "提示");
            }

        }

        /// <summary>
        /// More than six cards collapse to a count such as "7张". Otherwise the names are joined
        /// with commas, using itemName for HDT cards.
        /// </summary>
        private string GetTimesNameStr(List<CustItemTimesMaster> currentItemLis)
        {
            string iReturn = "";
            var query = currentItemLis;
            if (query.Count > 6)
            {
                iReturn = query.Count + "张";
            }
            else
            {
                // Example: an HDT card with itemName "A" followed by a card named "B" gives "A,B";
                // a comma follows every name except the last.
                for (int i = 0; i < currentItemList.Count; i++)
                {
                    if (i == currentItemList.Count - 1)
                    {
                        if (currentItemList[i].timesGroupType == "HDT")
                        {
                            iReturn += currentItemList[i].itemName;
                        }
                        else
                        {
                            iReturn += currentItemList[i].itemTimesName;
                        }
                    }
                    else
                    {
                        if (currentItemList[i].timesGroupType == "HDT")
                        {
                            iReturn += currentItemList[i].itemName + ",";
                        }
                        else
                        {
                            iReturn += currentItemList[i].itemTimesName + ",";
                        }
                    }
                }
            }
            return iReturn;
        }
        //获取打印的数据 
        private CustPrintData GetPrintData(CustRechargeLedgerMaster model)
        {
            // rechargeNo needs at least three parts separated by "-"; the third becomes the
            // printed number, so "A-B-0012" prints "0012". Fewer parts throw
            // IndexOutOfRangeException.
            string rechargeNo = model.rechargeNo.Split('-')[2].ToString();
            CustPrintData custPrint = new CustPrintData();
            // Ids and amounts come from the ledger model, while the member name and code come from
            // curCustMaster.
            custPrint.id = model.custId;
            custPrint.storeId = model.storeId;
            custPrint.posId = model.posId;
            custPrint.rechargeNo = rechargeNo;
            custPrint.custName = curCustMaster.custName;
            custPrint.custCode = curCustMaster.custCode;
            custPrint.rechargeAmt = model.rechargeAmt;
            // ttlRecharge is the member's balance now; preBalanceAmt is the balance captured when
            // the window opened.
            custPrint.ttlRecharge = curCustMaster.ttlUseRecharge;
            custPrint.preBalanceAmt = currenttlRecharge;
            custPrint.freeAmt = model.freeAmt;
            return custPrint;
        }

        //拖动窗体
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // 0xA1 is WM_NCLBUTTONDOWN and 2 is HTCAPTION. After mouse capture is released,
            // Windows treats a press on panel1 as a press on the title bar, so the borderless
            // window can be dragged.
            SendMessage(this.Handle, 0xA1, 2, 0);
        }

        /// <summary>
        /// 加载窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustItemTimes_Load(object sender, EventArgs e)
        {
            InitForm();
            this.dgvAct.Focus();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 跳转到次卡记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lklbltimesledger_Click(object sender, EventArgs e)
        {
            // This Click handler does the work; the LinkClicked handler wired to the same link is
            // empty.
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法查看明细", "次卡消费");
                return;
            }
            if (this.curCustMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员再进行查询", "次卡消费");
                return;
            }
            // The query window receives the whole member and opens modally, hidden from the
            // taskbar.
            FrmCustTimesQuery tcFQuery = new FrmCustTimesQuery(curCustMaster);
            tcFQuery.StartPosition = FormStartPosition.CenterScreen;
            tcFQuery.ShowInTaskbar = false;
            tcFQuery.ShowDialog(this);
        }

        /// <summary>
        /// 延期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPutEf_Click(object sender, EventArgs e)
        {
            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法延期次卡", "次卡延期");
                return;
            }
            // The selection is rebuilt from the check flags, the same way consumption does it.
            currentItemList.Clear();
            foreach (var item in custTimes)
            {
                if (item.check)
                {
                    currentItemList.Add(item);
                }
            }
            // Extension handles exactly one card. With several checked it stops; with one it
            // becomes currentItem. With none checked, the currentItem from the last row click is
            // used if it is still checked.
            if (currentItemList != null && currentItemList.Count > 1)
            {
                DrasaRiaMessageBox.ShowMsg("仅允许一张次卡延期,请选择你需要的次卡", "次卡延期");
                return;
            }
            else if (currentItemList != null && currentItemList.Count == 1)
            {
                this.currentItem = currentItemList[0];
            }
            if (this.curCustMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员再进行延期操作", "次卡延期");
                return;
            }
            if (this.currentItem == null || !this.currentItem.check)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要消费的次卡延期", "次卡延期");
                return;
            }
            else if (currentItem.efType.Equals("W"))
            {
                DrasaRiaMessageBox.ShowMsg("该卡是永久卡，不能延期！", "次卡延期");
                return;
            }

            // The logged-in staff record is fetched to test its TimesEffective right.
            StaffMaster tmpStaff = StaffBLL.GetInstance().GetModel(StaffId);
            // If the logged-in staff lacks TimesEffective, another staff member must authorize.
            // The approver is stored on curCustMaster and sent as reviewer. When no approval is
            // needed, the reviewer sent is whatever curCustMaster already holds. When StaffBLL
            // returns null, no permission check runs.
            if (tmpStaff != null && !tmpStaff.TimesEffective)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有次卡延期权限，是否选择其他用户?",
                                       "用户选择提示") == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                // The authorization dialog asks another staff member to log in with the
                // TimesEffective right.
                FrmVerifyLogin tVLogin = new FrmVerifyLogin("次卡延期授权", BaseForm.Authorize.TimesEffective);
                tVLogin.StartPosition = FormStartPosition.CenterScreen;
                tVLogin.ShowDialog();
                if (tVLogin.DialogResult == DialogResult.OK)
                {
                    // An OK without ApproveStaff continues with the approver fields on
                    // curCustMaster left as they were.
                    if (tVLogin.ApproveStaff != null)
                    {
                        curCustMaster.aprrovedBy = tVLogin.ApproveStaff.Id;
                        curCustMaster.aprrovedByName = tVLogin.ApproveStaff.StaffName;
                    }
                }
                else
                {
                    return;
                }
            }

            // Effective mode asks for a number of days, returned as text in consumeQty.
            FrmCustTDialog custTDialog = new FrmCustTDialog(currentItem, SalesAndEffective.Effective);
            custTDialog.StartPosition = FormStartPosition.CenterScreen;
            custTDialog.ShowDialog(this);
            // Only an explicit No cancels; any other dialog result continues to the confirmation.
            if (custTDialog.DialogResult == DialogResult.No)
            {
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认延期[" + currentItem.itemTimesName + "]次卡吗？", "次卡延期") == DialogResult.No)
            {
                return;
            }
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(curCustMaster))//没有密码
            {
                string siCover = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                if (siCover == "2")
                {
                    string custName = curCustMaster.custName + "(" + curCustMaster.custCode + ")";
                    Log.SaveLogByBusiness("会员:" + custName + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                }
                else if (siCover == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
            }
            else//存在密码时，则进行验证
            {
                FrmVerifyCustomer tFVCustomer = new FrmVerifyCustomer(curCustMaster.password, curCustMaster.custName, curCustMaster);
                tFVCustomer.StartPosition = FormStartPosition.CenterScreen;
                tFVCustomer.ShowDialog();
                if (tFVCustomer.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }

            // extendDays uses int.Parse, so the dialog's text must be a whole number of days.
            CustomerBLL.TransCustTimesEfData tdata = new CustomerBLL.TransCustTimesEfData()
            {
                custId = this.curCustMaster.id,
                posId = POSId,
                custItemTimestId = currentItem.id,
                custItemTimesGroupId = currentItem.custItemTimesGroupId,
                extendDays = int.Parse(custTDialog.consumeQty),
                reviewerId = curCustMaster.aprrovedBy,
                reviewerName = curCustMaster.aprrovedByName
            };

            ResultModel<CustReturnData> rm = null;
            FrmWaiting fw = new FrmWaiting((obj, args) =>
            {
                // The extension request carries only ids, the day count and the reviewer; no
                // amount or payment data.
                rm = CustomerBLL.GetInstance().DoCusttimesExtendDate(tdata);
            }, 30, "正在延期次卡期限,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            if (!string.IsNullOrEmpty(fw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fw.Message);
                fw.Dispose();
                fw = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            fw.Dispose();
            fw = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("会员次卡延期失败！", "提示");
                return;
            }
            // Only code "0" succeeds; any other code, including "1", shows the generic failure
            // without the server's text.
            if (rm.Data.code.Equals("0"))
            {

                DrasaRiaMessageBox.ShowMsg("会员次卡延期成功！", "提示");
                // Setting DialogResult on a modal form closes it once this handler returns, after
                // the reload below has run.
                this.DialogResult = DialogResult.OK;
                // The list is reloaded so the new end date shows.
                GetCustItemTimes();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("会员次卡延期失败", "提示");
            }
        }

        /// <summary>
        /// 响应窗体的回车键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustTimes_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is tested on its own. PerformClick raises Click only when the button can be
            // selected, so a hidden or disabled button ignores its shortcut.
            if (e.KeyCode == Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
            // F6 toggles printing directly rather than going through picPrint_Click.
            if (e.KeyCode == Keys.F6)//打印
            {
                SetPrintShortcut();
            }
            if (e.KeyCode == Keys.F8)//购买
            {
                btnBuyTime.PerformClick();
            }
            if (e.KeyCode == Keys.F7)//导购员
            {
                SetCsmShortcut();
            }
            if (e.KeyCode == Keys.F1)//退卡
            {
                this.btnTR.PerformClick();
            }
            if (e.KeyCode == Keys.F2)//延期
            {
                this.btnPutEf.PerformClick();
            }
            if (e.KeyCode == Keys.F3)//消费所有次数
            {
                this.btnTimesAll.PerformClick();
            }
            if (e.KeyCode == Keys.F4)//显示过期次卡
            {
                // The handlers called directly for F4 and F9 do not read their arguments, so null
                // is passed.
                this.picCustTimes_Click(null, null);
            }
            if (e.KeyCode == Keys.F9)//次卡明细 
            {
                this.lklbltimesledger_Click(null, null);
            }
        }

        /// <summary>
        /// 转换窗体边线颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCustTimes_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel #bbbbbb border on all four edges of the borderless form; any drawing
            // error is swallowed.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                       System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                   System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void dgvAct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only lowercase 'r' and 't' act; uppercase letters are ignored.
            if (e.KeyChar == 'r')
            {
                this.btnOK.PerformClick();
            }
            // The "t" key opens the quantity dialog for the current row, the keyboard path that
            // matches clicking the timesEdit column.
            if (e.KeyChar == 't')
            {
                //输入次数
                if (this.dgvAct.DataSource != null && this.dgvAct.Rows.Count > 0)
                {
                    List<CustItemTimesMaster> data = this.dgvAct.DataSource as List<CustItemTimesMaster>;
                    if (data != null && data.Count > 0)
                    {
                        // The row index doubles as the list index because the grid is bound
                        // straight to the list.
                        int currentIndex = this.dgvAct.CurrentRow.Index;
                        this.currentItem = data[currentIndex];
                        FrmCustTDialog custTDialog = new FrmCustTDialog(currentItem, SalesAndEffective.Sales);
                        custTDialog.StartPosition = FormStartPosition.CenterScreen;
                        custTDialog.ShowDialog(this);
                        string consumeQty = custTDialog.consumeQty;
                        if (!string.IsNullOrEmpty(consumeQty))
                        {
                            // A non-empty count checks the row; a cancelled or empty dialog leaves
                            // the row as it was.
                            this.currentItem.outTimesQty = DataParse.GetDecimal(consumeQty);
                            this.currentItem.check = true;
                            this.currentItem.actImage = this.ChkImage;
                            this.dgvAct.Refresh();
                            this.originalItem = this.currentItem;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                            this.dgvAct.Refresh();
                        }
                    }
                }
            }
        }

        private void picPrint_Click(object sender, EventArgs e)
        {
            SetPrintShortcut();
        }
        private void SetIsPrintRechargePic()
        {
            // A missing IsprintRecharge entry counts as true, so receipt printing is on by
            // default.
            isprintRecharge = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsprintRecharge.ToString())) || INIFile.GetInstance().IniReadValue("POS", INIType.IsprintRecharge.ToString()).GetBoolValue() ? true : false;

            // The image name is picked per skin, then loaded as a PNG from icon/salespic.
            string imgName = "";
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgName = "login_uncheck1_cizuan";
                if (isprintRecharge)
                {
                    imgName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgName = "uncheck_blue";
                if (isprintRecharge)
                {
                    imgName = "check_blue";
                }
            }
            else
            {
                imgName = "login_uncheck1";
                if (isprintRecharge)
                {
                    imgName = "login_check1";
                }
            }
            string imgpath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imgName));

            if (!string.IsNullOrEmpty(imgpath))
            {
                picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picPrint.BackgroundImage = Image.FromFile(imgpath);
            }
        }
        private void SetPrintShortcut()
        {
            // The toggle writes "true" or "false" to the INI file and then repaints the check
            // image.
            this.isprintRecharge = !isprintRecharge;
            string itemName = isprintRecharge ? "true" : "false";
            // The INI write makes the choice survive reopening the window; SetIsPrintRechargePic
            // then reads it back to repaint.
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsprintRecharge, itemName);
            SetIsPrintRechargePic();
        }

        private void btnTimesAll_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the grid is bound to a List of cards.
            List<CustItemTimesMaster> data = this.dgvAct.DataSource as List<CustItemTimesMaster>;
            if (data != null)
            {
                // Checks every row and sets its quantity to usedTimess, so 4 available visits
                // means 4 consumed. For SDT cards the quantity is usedTimess divided by
                // perUseTimesQty, rounded down, because btnOK_Click then multiplies by perUseTimesQty.
                data.ForEach(p => { p.outTimesQty = p.timesGroupType == "SDT" && p.perUseTimesQty > 1 ? Math.Floor(Convert.ToDecimal(p.usedTimess) / Convert.ToDecimal(p.perUseTimesQty)) : p.usedTimess; });
                data.ForEach(p => { p.check = true; p.actImage = this.ChkImage; });
                // Rebinding the same list and invalidating each row forces the new images and
                // counts to repaint.
                this.dgvAct.DataSource = data;
                for (int i = 0; i < data.Count; i++)
                {
                    this.dgvAct.InvalidateRow(i);
                }
                this.dgvAct.Refresh();
            }
        }

        /// <summary>
        /// Refunds one card's available visits. Permission is checked first, then network, member
        /// and selection, then amount, payment, password, server call, local ledger and handover.
        /// </summary>
        private void btnTR_Click(object sender, EventArgs e)
        {
            // Staff code 1001 skips both permission checks. Other staff need CustTimesTR on their
            // login or must pass GetStaffRule.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
            {
                if (!SysConfig.GetInstance().G_LoginStaff.CustTimesTR)
                {
                    if (!BaseForm.GetStaffRule(Authorize.CustTimesTR, StaffCode))//没有进入权限
                    {
                        return;
                    }
                }
            }
            // Refund clears the selection and the request lines first, the same way consumption
            // does.
            currentItemList.Clear();
            if (custTimesItem.custtimesList != null)
            {
                custTimesItem.custtimesList.Clear();
            }

            if (!SysConfig.IsNetworkOnline)
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线，无法退卡", "次卡退卡");
                return;
            }
            if (this.curCustMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员再进行退卡", "次卡退卡");
                return;
            }

            // Only checked rows count; more than one is refused below.
            foreach (var item in custTimes)
            {
                if (item.check)
                {
                    currentItemList.Add(item);
                }
            }
            if (currentItemList == null || currentItemList.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择次卡再进行退卡", "次卡退卡");
                return;
            }

            // Only one card can be refunded at a time.
            if (currentItemList == null || currentItemList.Count > 1)
            {
                DrasaRiaMessageBox.ShowMsg("暂时只支持退一张次卡", "次卡退卡");
                return;
            }
            // A card with usedTimess 0 has nothing left to refund.
            if (currentItemList[0].usedTimess == 0)
            {
                DrasaRiaMessageBox.ShowMsg("可用次数为0,不允许退卡.", "次卡退卡");
                return;
            }

            string timesName = GetTimesNameStr(currentItemList);
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认退[" + timesName + "]次卡吗？", "次卡退卡") == DialogResult.No)
            {
                return;
            }
            // total is the refund suggested to FrmCustTR; with the single-card rule above, the
            // loop runs once.
            decimal total = 0.00M;
            foreach (var item in currentItemList)
            {
                // A card whose usedTimess still equals timesQty, or one with nolimittimes "1",
                // refunds its whole timesRetailPrice rounded to two places. A 300.00 card refunds
                // 300.00.
                if (item.usedTimess == item.timesQty || item.nolimittimes == "1")// 使用次数==领物次数
                {
                    total = (item.timesRetailPrice).GetDecimal(2);
                }
                else
                {
                    // A card with a fixed itemRetailPrice refunds that per-visit price times the
                    // available visits, whatever its timesRetailPrice. For example, 25 × 4 = 100.
                    if (item.itemRetailPrice != null)// 有固定零售的会员卡
                    {
                        total = (item.itemRetailPrice * item.usedTimess).GetDecimal();
                    }
                    else if (item.timesQty == 0)          // 清除已领物次数,会导致分母为零,程序出现错误
                    {
                        total += 0;
                    }
                    else
                    {
                        // Pro-rata refund: the card price is divided by its total visits and
                        // multiplied by the visits still available, rounded to two places. For
                        // example, price 300, timesQty 10 and usedTimess 4 give 300 / 10 * 4 =
                        // 120.00.
                        total += ((item.timesRetailPrice.GetDecimal() / item.timesQty) * item.usedTimess).GetDecimal(2);
                    }
                }
            }


            // FrmCustTR shows the suggested total and returns the confirmed amount and a pay code.
            FrmCustTR dialog = new FrmCustTR(total);
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.ShowDialog(this);
            // Only an explicit No cancels the refund here.
            if (dialog.DialogResult == DialogResult.No)
            {
                return;
            }
            //密码逻辑
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(curCustMaster))//没有密码
            {
                string siCover = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid;
                if (siCover == "2")
                {
                    string custName = curCustMaster.custName + "(" + curCustMaster.custCode + ")";
                    Log.SaveLogByBusiness("会员:" + custName + "不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
                }
                else if (siCover == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
            }
            else//存在密码时，则进行验证
            {
                FrmVerifyCustomer tFVCustomer = new FrmVerifyCustomer(curCustMaster.password, curCustMaster.custName, curCustMaster);
                tFVCustomer.StartPosition = FormStartPosition.CenterScreen;
                tFVCustomer.ShowDialog();
                if (tFVCustomer.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            // The request header is refilled for the refund: member, till, cashier and shift.
            custTimesItem.custId = this.curCustMaster.id;
            custTimesItem.posId = POSId;
            // The refund goes to the server as a negative amount. The figure is the one the
            // operator confirmed in FrmCustTR, not the suggested total worked out above.
            custTimesItem.consumeAmt = -dialog.consumeAmt;
            custTimesItem.remark = this.curCustMaster.custName + "退次卡：" + currentItem.itemTimesName + "退" + currentItem.consumeQty + "次";
            custTimesItem.cashierId = base.StaffId;
            custTimesItem.cashierCode = base.StaffCode;
            custTimesItem.cashierName = base.StaffName;
            custTimesItem.handoverId = SysConfig.GetInstance().HandoverHId;
            // The payment method is matched by the PayCode chosen in FrmCustTR among GetModelRB
            // results. When nothing matches, the pay fields on custTimesItem keep their earlier
            // values.
            List<PaymentMaster> tListPayment = PaymentBLL.GetInstance().GetModelRB().FindAll(p => p.PayCode == dialog.PayCode);
            if (tListPayment != null && tListPayment.Count > 0)
            {
                custTimesItem.payId = tListPayment[0].Id;
                custTimesItem.payCode = tListPayment[0].PayCode;
                custTimesItem.payName = tListPayment[0].PayName;
            }
            // The refund line carries the card's retail prices along with its id and available
            // count.
            foreach (var item in currentItemList)
            {
                CustTimesListMaster custTimesListMaster = new CustTimesListMaster();
                custTimesListMaster.custItemTimestId = item.id;
                custTimesListMaster.timesGroupId = item.custItemTimesGroupId;
                custTimesListMaster.custItemTimestName = item.itemTimesName;
                // The whole available count is refunded in one request.
                custTimesListMaster.consumeQty = item.usedTimess.GetInt();
                custTimesListMaster.custItemTimesLedgerId = Utils.GuidToStringID();
                //退货存原价/折扣价 isCalPrice=0切同时折扣价不为空
                custTimesListMaster.itemRetailPrice = item.itemRetailPrice;
                custTimesListMaster.orgItemRetailPrice = item.orgItemRetailPrice;
                custTimesList.Add(custTimesListMaster);
                custTimesItem.custtimesList = custTimesList;
            }
            ResultModel<CustReturnData> rm = null;
            FrmWaiting fw = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().DoCusttimesRechargeMore(custTimesItem, "TR");
            }, 30, "正在退卡中,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            if (!string.IsNullOrEmpty(fw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fw.Message);
                fw.Dispose();
                fw = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            fw.Dispose();
            fw = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // Refund failures show the call's own ErrorMessage; consumption shows a fixed text
            // instead.
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                return;
            }
            // Code "0" succeeds, "1" shows the server's message, and any other code shows a
            // generic failure.
            if (rm.Data.code.Equals("0"))
            {
                JsonFile<List<CustItemTimesLedger>> jfCustLedger = new JsonFile<List<CustItemTimesLedger>>();
                List<CustItemTimesLedger> custTimeLedgerList = jfCustLedger.GetInstanceByStr(rm.Data.data);
                // Every returned row is stamped with the current shift before it is saved.
                custTimeLedgerList.ForEach(p => p.handoverId = SysConfig.GetInstance().HandoverHId);
                bool result = false;

                // As with consumption, only the last ledger write decides whether the handover,
                // printing and success message run.
                foreach (var item in custTimeLedgerList)
                {
                    result = CustBLL.GetInstance().AddCustItemTimesLedger(item);//增加会员充值
                }
                if (result)
                {
                    // Only the first returned ledger row goes to shift handover, and SalesId takes
                    // the Id copied from that row.
                    if (CommonParam.GetInstance().NeedHandover)
                    {
                        //交班明细
                        SalesPayMaster spMaster = new SalesPayMaster();
                        spMaster = JsonConvert.DeserializeObject<SalesPayMaster>(JsonConvert.SerializeObject(custTimeLedgerList[0]));
                        spMaster.SalesType = "TR";
                        spMaster.SalesId = spMaster.Id;
                        spMaster.SalesNo = custTimeLedgerList[0].orderNo;
                        spMaster.PayDate = Utils.CurrentDateToString;
                        List<DBSQLCommand> listSql = new List<DBSQLCommand>();//批量处理集合
                        List<SalesPayMaster> listPay = new List<SalesPayMaster>() { spMaster };
                        // Any commands SaveHandoverDetail adds to listSql run in one transaction;
                        // the result is only logged.
                        SalesCommonBLL.GetInstance().SaveHandoverDetail(null, null, null, listSql, listPay, spMaster.PayAmt);
                        if (listSql != null && listSql.Count > 0)
                        {
                            var addSql = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSql);
                            Log.SaveLogByBusiness(string.Format("次卡退卡{0}写入交班明细{1}", spMaster.SalesNo, addSql));
                        }
                    }
                    if (this.isprintRecharge == true)
                    {
                        // One print form per returned row, with the refund caption; unlike
                        // consumption, printTickerNum is not set here.
                        foreach (var item in custTimeLedgerList)
                        {
                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(item, false, "次卡退卡"))
                            {
                            }
                        }
                    }
                    DrasaRiaMessageBox.ShowMsg("会员次卡退卡成功！", "提示");
                    // Assigning DialogResult closes this modal window after the handler returns
                    // and reports OK to the caller.
                    this.DialogResult = DialogResult.OK;

                }
            }
            else if (rm.Data.code.Equals("1"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                return;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("会员次卡退卡失败", "提示");
            }

        }

        private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row or column (index -1) are ignored.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                // Only a List binding with rows is handled; anything else ignores the click.
                if (this.dgvAct.DataSource != null && this.dgvAct.Rows.Count > 0)
                {
                    List<CustItemTimesMaster> data = this.dgvAct.DataSource as List<CustItemTimesMaster>;
                    if (data != null && data.Count > 0)
                    {
                        // The row index is used as the list index because the grid is bound
                        // directly to the List.
                        this.currentItem = data[e.RowIndex];
                        // The timesEdit column opens the quantity dialog. ImgColumn only toggles
                        // the check, so a row can be checked with no count, which btnOK_Click
                        // rejects.
                        if (this.dgvAct.CurrentCell.OwningColumn.Name.Equals("timesEdit"))
                        {
                            FrmCustTDialog custTDialog = new FrmCustTDialog(currentItem, SalesAndEffective.Sales);
                            custTDialog.StartPosition = FormStartPosition.CenterScreen;
                            custTDialog.ShowDialog(this);
                            string consumeQty = custTDialog.consumeQty;
                            if (!string.IsNullOrEmpty(consumeQty))
                            {
                                this.currentItem.outTimesQty = DataParse.GetDecimal(consumeQty);
                                this.currentItem.check = true;
                                this.currentItem.actImage = this.ChkImage;
                                this.dgvAct.Refresh();
                                this.originalItem = this.currentItem;
                                this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                                this.dgvAct.Refresh();
                            }
                        }
                        // Tested separately from timesEdit; a click matches at most one, since
                        // CurrentCell has a single owning column.
                        if (this.dgvAct.CurrentCell.OwningColumn.Name.Equals("ImgColumn"))
                        {
                            // Flipping the check and the image together keeps the image column in
                            // step with the flag.
                            this.currentItem.check = !this.currentItem.check;
                            this.currentItem.actImage = this.currentItem.check ? this.ChkImage : this.UnChkImage;
                            this.dgvAct.Refresh();
                            this.originalItem = this.currentItem;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                        }
                    }
                }
            }
        }

        private void btnBuyTime_Click(object sender, EventArgs e)
        {
            // Buying is offered only when IsCloudVer(true) passes.
            if (!BaseForm.IsCloudVer(true))
            {
                return;
            }
            if (this.curCustMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            // The buy window gets this member and the keyboard given to the constructor.
            FrmCustTimesBuy tCTimes = new FrmCustTimesBuy(this.curCustMaster, this.frmKeyborad);
            tCTimes.StartPosition = FormStartPosition.CenterScreen;
            tCTimes.ShowInTaskbar = false;
            tCTimes.ShowDialog();
            // The list reloads after the buy dialog closes, whatever its result.
            GetCustItemTimes();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lklblSalesman_Click(object sender, EventArgs e)
        {
           
        }

        private void lklblSalesman_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetCsmShortcut();
        }

        private void SetCsmShortcut()
        {
            // The using block disposes the picker only after its result has been read.
            using (FrmSelectSalesman frmSelectSalesman = new FrmSelectSalesman())
            {
                frmSelectSalesman.StartPosition = FormStartPosition.CenterParent;
                frmSelectSalesman.ShowDialog();

                // OK sets the salesman and No clears it back to the placeholder; any other result
                // keeps the current choice. Tag holds the staff id that btnOK_Click reads.
                if (frmSelectSalesman.DialogResult == DialogResult.OK)
                {
                    // ReturnStaffId goes into Tag and ReturnStaffName into the link text.
                    lklblSalesman.Tag = frmSelectSalesman.ReturnStaffId;
                    lklblSalesman.Text = frmSelectSalesman.ReturnStaffName;
                }
                else if (frmSelectSalesman.DialogResult == DialogResult.No)
                {
                    lklblSalesman.Tag = "";
                    lklblSalesman.Text = "点击选择(F7)";
                }
            }
        }

        private void lklbltimesledger_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void dgvAct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives directly from TextBox, and this base-type
            // name test matches that.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                // DataGridView reuses its editing control across cells, so the handler is removed
                // before it is added, to avoid attaching it twice.
                tb.KeyPress -= new KeyPressEventHandler(control_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(control_KeyPress);
            }
        }

        private void control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, the minus sign and backspace (8) pass; every other key is swallowed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != 8)
            {
                // Handled drops the key before the text box sees it; a minus sign still passes,
                // and dgvAct_CellValidating refuses values of zero or less.
                e.Handled = true;
            }
        }

        private void txtNum_TextChanged(object sender, EventArgs e)
        {
            // Only whole numbers are stored. Text that does not parse leaves the saved copy count
            // unchanged. The box accepts at most 4 characters.
            txtNum.TextChanged -= txtNum_TextChanged;
            int intTemp;
            // "3" stores 3, " 2 " is trimmed and stores 2, and "a" or an empty box stores nothing.
            if (int.TryParse(txtNum.Text.Trim(), out intTemp))
            {
                // SysINIData is updated along with the INI file, so the printTickerNum set in
                // btnOK_Click uses the new count at once.
                SysConfig.GetInstance().SysINIData.PrintNumBuySaleTimes = intTemp.ToString();
                INIFile.GetInstance().IniWriteValue("POS", INIType.PrintNumBuySaleTimes, intTemp.ToString());
            }
            txtNum.TextChanged += txtNum_TextChanged;
        }

        private void picCustTimes_Click(object sender, EventArgs e)
        {
            SetOverdueShortcut();
            GetCustItemTimes();
        }
        private void SetIsOverdueCustTimesPic()
        {
            // A missing IsOverdueCustTimes entry counts as true, so expired cards are shown by
            // default.
            isOverdueCustTimes = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsOverdueCustTimes.ToString())) || INIFile.GetInstance().IniReadValue("POS", INIType.IsOverdueCustTimes.ToString()).GetBoolValue() ? true : false;

            // Same per-skin image choice as the print toggle, painted onto picCustTimes.
            string imgName = "";
            if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.纯钻)
            {
                imgName = "login_uncheck1_cizuan";
                if (isOverdueCustTimes)
                {
                    imgName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == (int)SysConfig.skins.恒基俱乐部)
            {
                imgName = "uncheck_blue";
                if (isOverdueCustTimes)
                {
                    imgName = "check_blue";
                }
            }
            else
            {
                imgName = "login_uncheck1";
                if (isOverdueCustTimes)
                {
                    imgName = "login_check1";
                }
            }
            string imgpath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", imgName));

            if (!string.IsNullOrEmpty(imgpath))
            {
                picCustTimes.BackgroundImageLayout = ImageLayout.Stretch;
                picCustTimes.BackgroundImage = Image.FromFile(imgpath);
            }
        }
        /// <summary>
        /// 过期
        /// </summary>
        private void SetOverdueShortcut()
        {
            // SysINIData.IsOverdueCustTimes is updated as well as the INI file because
            // GetCustItemTimes reads this in-memory flag to build its query. picCustTimes_Click
            // depends on this toggle running before the reload.
            this.isOverdueCustTimes = !isOverdueCustTimes;
            string itemName = isOverdueCustTimes ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsOverdueCustTimes, itemName);
            if (itemName == "true")
            {
                SysConfig.GetInstance().SysINIData.IsOverdueCustTimes = true;
            }
            else
            {
                SysConfig.GetInstance().SysINIData.IsOverdueCustTimes = false;
            }
            SetIsOverdueCustTimesPic();
        }
        private void dgvAct_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Validates typed quantities in outTimesQty: the value must parse, must be above zero and
        /// must not exceed usedTimess. A valid value checks the row and an empty value unchecks it.
        /// </summary>
        private void dgvAct_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //防止在中文输入法下，通过小键盘输入数字，导致错误
            var SogouInputLanguage = InputLanguage.InstalledInputLanguages.Cast<System.Windows.Forms.InputLanguage>().ToList<InputLanguage>().Find(Temp => Temp.LayoutName == "中文(简体) - 美式键盘");
            // This switches the current thread's input language on every cell validation, not only
            // for the quantity column.
            if (SogouInputLanguage != null)
            {
                InputLanguage.CurrentInputLanguage = SogouInputLanguage; //切换到美式键盘
            }

            // Header cells, with index -1, are skipped.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                // The cast assumes a List binding; the row index is the list index.
                CustItemTimesMaster row = (this.dgvAct.DataSource as List<CustItemTimesMaster>)[e.RowIndex];

                DataGridView dataGridView = (DataGridView)sender;
                // Any error text left on the row is cleared before checking.
                dataGridView.Rows[e.RowIndex].ErrorText = ""; //清空一下错误项的背景
                //输入次数列
                if (dataGridView.Columns[e.ColumnIndex].Name == "outTimesQty")
                {
                    // An empty value skips the numeric checks and is handled by the uncheck branch
                    // below.
                    if (e.FormattedValue != null && !string.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        string enteredTimes = e.FormattedValue.ToString();
                        decimal temp = 0.00M;
                        // decimal.TryParse follows the current culture's number format.
                        if (!decimal.TryParse(e.FormattedValue.ToString(), out temp))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]消费次数是无效数量,确认是否在英文输入法下输入数字.", enteredTimes), "消费次数");
                            e.Cancel = true;
                            return;
                        }
                        // e.Cancel keeps the focus in the cell until a valid value is entered.
                        if (temp <= 0.00M)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]消费次数必须大于0.", enteredTimes), "消费次数");
                            e.Cancel = true;
                            return;
                        }
                        // With usedTimess 4, entering 5 is rejected and 4 is accepted.
                        if (row.usedTimess < temp)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]消费次数必须小于可退次数[{1}].", enteredTimes, row.usedTimess), "消费次数");
                            e.Cancel = true;
                            return;
                        }
                        if (temp != 0)
                        {
                            this.currentItem.check = true;
                            this.currentItem.actImage = this.ChkImage;
                            this.dgvAct.Refresh();
                            this.originalItem = this.currentItem;
                            this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                        }
                    }
                    if (e.FormattedValue.ToString() == "")
                    {
                        this.currentItem.check = false;
                        this.currentItem.actImage = this.UnChkImage;
                        this.dgvAct.Refresh();
                        this.originalItem = this.currentItem;
                        this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
                    }
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal; InitializeComponent never assigns
            // it, so it is null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // BaseForm's disposal runs in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// dgvAct column Name values are matched as strings in dgvAct_CellClick and
        /// dgvAct_CellValidating, so renaming a column here breaks those handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustTimes));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new DrasaRia.TControl.TEscButton();
            this.lklbltimesledger = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.picCustTimes = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lklblSalesman = new System.Windows.Forms.LinkLabel();
            this.btnBuyTime = new DrasaRia.TControl.TButton();
            this.btnTimesAll = new DrasaRia.TControl.TButton();
            this.btnTR = new DrasaRia.TControl.TButton();
            this.lblPrint = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.btnPutEf = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvAct = new DrasaRia.TControl.TDataGridView();
            this.ImgColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.itemTimesName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesGroupType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesGroupTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.efStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.efEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesQtyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usedTimess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usedTimessName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.perUseTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.outTimesQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timesEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTimesCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.efDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.usedLimitTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.lklbltimesledger);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1024, 48);
            this.panel1.TabIndex = 3;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.FunctionName = null;
            this.btnClose.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnClose.Location = new System.Drawing.Point(972, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 43);
            this.btnClose.TabIndex = 328;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lklbltimesledger
            // 
            this.lklbltimesledger.AutoSize = true;
            this.lklbltimesledger.BackColor = System.Drawing.Color.Transparent;
            this.lklbltimesledger.Font = new System.Drawing.Font("宋体", 14F);
            this.lklbltimesledger.ForeColor = System.Drawing.Color.Black;
            this.lklbltimesledger.LinkColor = System.Drawing.Color.Black;
            this.lklbltimesledger.Location = new System.Drawing.Point(866, 15);
            this.lklbltimesledger.Name = "lklbltimesledger";
            this.lklbltimesledger.Size = new System.Drawing.Size(105, 19);
            this.lklbltimesledger.TabIndex = 3;
            this.lklbltimesledger.TabStop = true;
            this.lklbltimesledger.Text = "消费明细F9";
            this.lklbltimesledger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklbltimesledger_LinkClicked);
            this.lklbltimesledger.Click += new System.EventHandler(this.lklbltimesledger_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(422, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.TabIndex = 3;
            this.label2.Text = "会员次卡";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(792, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "消费Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.picCustTimes);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.txtNum);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.lklblSalesman);
            this.panel3.Controls.Add(this.btnBuyTime);
            this.panel3.Controls.Add(this.btnTimesAll);
            this.panel3.Controls.Add(this.btnTR);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.btnPutEf);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Location = new System.Drawing.Point(0, 593);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1020, 80);
            this.panel3.TabIndex = 37;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F);
            this.label14.Location = new System.Drawing.Point(213, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 16);
            this.label14.TabIndex = 172;
            this.label14.Text = "显示过期次卡F4";
            // 
            // picCustTimes
            // 
            this.picCustTimes.Location = new System.Drawing.Point(182, 28);
            this.picCustTimes.Name = "picCustTimes";
            this.picCustTimes.Size = new System.Drawing.Size(28, 28);
            this.picCustTimes.TabIndex = 171;
            this.picCustTimes.TabStop = false;
            this.picCustTimes.Click += new System.EventHandler(this.picCustTimes_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 12F);
            this.label13.Location = new System.Drawing.Point(158, 33);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 16);
            this.label13.TabIndex = 170;
            this.label13.Text = "份";
            // 
            // txtNum
            // 
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNum.Location = new System.Drawing.Point(103, 26);
            this.txtNum.MaxLength = 4;
            this.txtNum.Multiline = true;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(54, 30);
            this.txtNum.TabIndex = 169;
            this.txtNum.Text = "1";
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F);
            this.label11.Location = new System.Drawing.Point(331, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 16);
            this.label11.TabIndex = 49;
            this.label11.Text = "导购员";
            // 
            // lklblSalesman
            // 
            this.lklblSalesman.AutoSize = true;
            this.lklblSalesman.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lklblSalesman.Location = new System.Drawing.Point(386, 32);
            this.lklblSalesman.Name = "lklblSalesman";
            this.lklblSalesman.Size = new System.Drawing.Size(112, 16);
            this.lklblSalesman.TabIndex = 48;
            this.lklblSalesman.TabStop = true;
            this.lklblSalesman.Text = "点击选择(F7)";
            this.lklblSalesman.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lklblSalesman_LinkClicked);
            this.lklblSalesman.Click += new System.EventHandler(this.lklblSalesman_Click);
            // 
            // btnBuyTime
            // 
            this.btnBuyTime.BackColor = System.Drawing.Color.Transparent;
            this.btnBuyTime.FlatAppearance.BorderSize = 0;
            this.btnBuyTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyTime.Font = new System.Drawing.Font("宋体", 12F);
            this.btnBuyTime.ForeColor = System.Drawing.Color.Black;
            this.btnBuyTime.FunctionName = null;
            this.btnBuyTime.Location = new System.Drawing.Point(504, 16);
            this.btnBuyTime.Name = "btnBuyTime";
            this.btnBuyTime.Size = new System.Drawing.Size(90, 50);
            this.btnBuyTime.TabIndex = 47;
            this.btnBuyTime.Text = "购买F8";
            this.btnBuyTime.UseVisualStyleBackColor = false;
            this.btnBuyTime.Click += new System.EventHandler(this.btnBuyTime_Click);
            // 
            // btnTimesAll
            // 
            this.btnTimesAll.BackColor = System.Drawing.Color.Transparent;
            this.btnTimesAll.FlatAppearance.BorderSize = 0;
            this.btnTimesAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimesAll.Font = new System.Drawing.Font("宋体", 11F);
            this.btnTimesAll.ForeColor = System.Drawing.Color.Black;
            this.btnTimesAll.FunctionName = null;
            this.btnTimesAll.Location = new System.Drawing.Point(888, 16);
            this.btnTimesAll.Name = "btnTimesAll";
            this.btnTimesAll.Size = new System.Drawing.Size(124, 50);
            this.btnTimesAll.TabIndex = 46;
            this.btnTimesAll.Text = "消费所有次数F3";
            this.btnTimesAll.UseVisualStyleBackColor = false;
            this.btnTimesAll.Click += new System.EventHandler(this.btnTimesAll_Click);
            // 
            // btnTR
            // 
            this.btnTR.BackColor = System.Drawing.Color.Transparent;
            this.btnTR.FlatAppearance.BorderSize = 0;
            this.btnTR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTR.Font = new System.Drawing.Font("宋体", 12F);
            this.btnTR.ForeColor = System.Drawing.Color.Black;
            this.btnTR.FunctionName = null;
            this.btnTR.Location = new System.Drawing.Point(600, 16);
            this.btnTR.Name = "btnTR";
            this.btnTR.Size = new System.Drawing.Size(90, 50);
            this.btnTR.TabIndex = 45;
            this.btnTR.Text = "退卡F1";
            this.btnTR.UseVisualStyleBackColor = false;
            this.btnTR.Click += new System.EventHandler(this.btnTR_Click);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(35, 33);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(72, 16);
            this.lblPrint.TabIndex = 44;
            this.lblPrint.Text = "打印(F6)";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(4, 28);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 43;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // btnPutEf
            // 
            this.btnPutEf.BackColor = System.Drawing.Color.Transparent;
            this.btnPutEf.FlatAppearance.BorderSize = 0;
            this.btnPutEf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPutEf.Font = new System.Drawing.Font("宋体", 12F);
            this.btnPutEf.ForeColor = System.Drawing.Color.Black;
            this.btnPutEf.FunctionName = null;
            this.btnPutEf.Location = new System.Drawing.Point(696, 16);
            this.btnPutEf.Name = "btnPutEf";
            this.btnPutEf.Size = new System.Drawing.Size(90, 50);
            this.btnPutEf.TabIndex = 4;
            this.btnPutEf.Text = "延期F2";
            this.btnPutEf.UseVisualStyleBackColor = false;
            this.btnPutEf.Click += new System.EventHandler(this.btnPutEf_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 48);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1021, 673);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.dgvAct, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1021, 593);
            this.tableLayoutPanel2.TabIndex = 38;
            // 
            // dgvAct
            // 
            this.dgvAct.AllowUserToAddRows = false;
            this.dgvAct.AllowUserToDeleteRows = false;
            this.dgvAct.AllowUserToResizeColumns = false;
            this.dgvAct.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvAct.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAct.BackgroundColor = System.Drawing.Color.White;
            this.dgvAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvAct.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvAct.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAct.ColumnHeadersVisible = false;
            this.dgvAct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ImgColumn,
            this.itemTimesName,
            this.timesGroupType,
            this.timesGroupTypeName,
            this.efStartDate,
            this.efEndDate,
            this.timesQty,
            this.timesQtyName,
            this.usedTimess,
            this.usedTimessName,
            this.perUseTimesQty,
            this.outTimesQty,
            this.timesEdit,
            this.Column3,
            this.itemTimesCode,
            this.efDays,
            this.usedLimitTimes,
            this.Column4,
            this.Column8});
            this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvAct.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAct.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAct.EnableHeadersVisualStyles = false;
            this.dgvAct.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvAct.Location = new System.Drawing.Point(3, 43);
            this.dgvAct.MultiSelect = false;
            this.dgvAct.Name = "dgvAct";
            this.dgvAct.RowHeadersVisible = false;
            this.dgvAct.RowHeadersWidth = 45;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvAct.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvAct.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvAct.RowTemplate.Height = 45;
            this.dgvAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAct.Size = new System.Drawing.Size(1015, 547);
            this.dgvAct.TabIndex = 1;
            this.dgvAct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAct_CellClick);
            this.dgvAct.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvAct_CellValidating);
            this.dgvAct.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAct_EditingControlShowing);
            this.dgvAct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAct_KeyDown);
            this.dgvAct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvAct_KeyPress);
            // 
            // ImgColumn
            // 
            this.ImgColumn.DataPropertyName = "actImage";
            this.ImgColumn.HeaderText = "单选";
            this.ImgColumn.Name = "ImgColumn";
            this.ImgColumn.ReadOnly = true;
            this.ImgColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ImgColumn.Width = 50;
            // 
            // itemTimesName
            // 
            this.itemTimesName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemTimesName.DataPropertyName = "itemTimesName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.itemTimesName.DefaultCellStyle = dataGridViewCellStyle5;
            this.itemTimesName.HeaderText = "次卡名称";
            this.itemTimesName.Name = "itemTimesName";
            this.itemTimesName.ReadOnly = true;
            this.itemTimesName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // timesGroupType
            // 
            this.timesGroupType.DataPropertyName = "timesGroupType";
            this.timesGroupType.HeaderText = "次卡类型";
            this.timesGroupType.Name = "timesGroupType";
            this.timesGroupType.ReadOnly = true;
            this.timesGroupType.Visible = false;
            this.timesGroupType.Width = 5;
            // 
            // timesGroupTypeName
            // 
            this.timesGroupTypeName.DataPropertyName = "timesGroupTypeName";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.timesGroupTypeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.timesGroupTypeName.HeaderText = "次卡类型名称";
            this.timesGroupTypeName.Name = "timesGroupTypeName";
            this.timesGroupTypeName.ReadOnly = true;
            this.timesGroupTypeName.Width = 80;
            // 
            // efStartDate
            // 
            this.efStartDate.DataPropertyName = "efStartDate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.efStartDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.efStartDate.HeaderText = "生效期";
            this.efStartDate.Name = "efStartDate";
            this.efStartDate.ReadOnly = true;
            this.efStartDate.Width = 90;
            // 
            // efEndDate
            // 
            this.efEndDate.DataPropertyName = "efEndDate";
            this.efEndDate.HeaderText = "截止期";
            this.efEndDate.Name = "efEndDate";
            this.efEndDate.ReadOnly = true;
            this.efEndDate.Width = 90;
            // 
            // timesQty
            // 
            this.timesQty.DataPropertyName = "timesQty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.timesQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.timesQty.HeaderText = "总次数";
            this.timesQty.Name = "timesQty";
            this.timesQty.ReadOnly = true;
            this.timesQty.Visible = false;
            this.timesQty.Width = 80;
            // 
            // timesQtyName
            // 
            this.timesQtyName.DataPropertyName = "timesQtyName";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.timesQtyName.DefaultCellStyle = dataGridViewCellStyle9;
            this.timesQtyName.HeaderText = "总次数";
            this.timesQtyName.Name = "timesQtyName";
            this.timesQtyName.Width = 80;
            // 
            // usedTimess
            // 
            this.usedTimess.DataPropertyName = "usedTimess";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.usedTimess.DefaultCellStyle = dataGridViewCellStyle10;
            this.usedTimess.HeaderText = "使用次数";
            this.usedTimess.Name = "usedTimess";
            this.usedTimess.ReadOnly = true;
            this.usedTimess.Visible = false;
            this.usedTimess.Width = 80;
            // 
            // usedTimessName
            // 
            this.usedTimessName.DataPropertyName = "usedTimessName";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.usedTimessName.DefaultCellStyle = dataGridViewCellStyle11;
            this.usedTimessName.HeaderText = "使用次数";
            this.usedTimessName.Name = "usedTimessName";
            this.usedTimessName.Width = 80;
            // 
            // perUseTimesQty
            // 
            this.perUseTimesQty.DataPropertyName = "perUseTimesQty";
            this.perUseTimesQty.HeaderText = "消费扣卡次数";
            this.perUseTimesQty.Name = "perUseTimesQty";
            this.perUseTimesQty.ReadOnly = true;
            this.perUseTimesQty.Width = 80;
            // 
            // outTimesQty
            // 
            this.outTimesQty.DataPropertyName = "outTimesQty";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.outTimesQty.DefaultCellStyle = dataGridViewCellStyle12;
            this.outTimesQty.HeaderText = "消费次数";
            this.outTimesQty.Name = "outTimesQty";
            this.outTimesQty.Width = 80;
            // 
            // timesEdit
            // 
            this.timesEdit.DataPropertyName = "timesEdit";
            this.timesEdit.HeaderText = "编辑";
            this.timesEdit.Name = "timesEdit";
            this.timesEdit.ReadOnly = true;
            this.timesEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.timesEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.timesEdit.Width = 90;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "timesRetailPrice";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle13;
            this.Column3.HeaderText = "售价";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            this.Column3.Width = 105;
            // 
            // itemTimesCode
            // 
            this.itemTimesCode.DataPropertyName = "itemTimesCode";
            this.itemTimesCode.HeaderText = "次卡编号";
            this.itemTimesCode.Name = "itemTimesCode";
            this.itemTimesCode.ReadOnly = true;
            this.itemTimesCode.Visible = false;
            // 
            // efDays
            // 
            this.efDays.DataPropertyName = "efDays";
            this.efDays.HeaderText = "有效期天数";
            this.efDays.Name = "efDays";
            this.efDays.ReadOnly = true;
            this.efDays.Visible = false;
            // 
            // usedLimitTimes
            // 
            this.usedLimitTimes.DataPropertyName = "usedLimitTimes";
            this.usedLimitTimes.HeaderText = "限制次数";
            this.usedLimitTimes.Name = "usedLimitTimes";
            this.usedLimitTimes.ReadOnly = true;
            this.usedLimitTimes.Visible = false;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "id";
            this.Column4.HeaderText = "id";
            this.Column4.Name = "Column4";
            this.Column4.Visible = false;
            // 
            // Column8
            // 
            this.Column8.DataPropertyName = "storeId";
            this.Column8.HeaderText = "storeId";
            this.Column8.Name = "Column8";
            this.Column8.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1021, 40);
            this.panel2.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(763, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 20);
            this.label12.TabIndex = 14;
            this.label12.Text = "扣卡次数";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(851, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 20);
            this.label10.TabIndex = 13;
            this.label10.Text = "消费次数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(929, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.TabIndex = 12;
            this.label9.Text = "输入次数F5";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(347, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 20);
            this.label8.TabIndex = 11;
            this.label8.Text = "类型名称";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(524, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 20);
            this.label7.TabIndex = 10;
            this.label7.Text = "截止期";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(440, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "生效期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(681, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "可用次数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(610, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "总次数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(122, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "次卡名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "多选";
            // 
            // FrmCustTimes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 723);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustTimes";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmCustItemTimes_Load);
            this.Shown += new System.EventHandler(this.FrmCustItemTimes_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustTimes_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustTimes_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCustTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAct)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stays null because InitializeComponent creates no component container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Title bar; a mouse press on it drags the window.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Consume button, also triggered by Enter, by "r" in the grid and by the quick consume
        /// path.
        /// </summary>
        private DrasaRia.TControl.TButton btnOK;
        /// <summary>
        /// Bottom bar with the action buttons, both toggles, the copy count and the salesman link.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Stacks the card area above the 80-pixel bottom bar.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Stacks the 40-pixel caption strip above the grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Caption strip above the grid; the grid's own column headers are hidden.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Opens the ledger query; F9 reaches the same handler.
        /// </summary>
        private System.Windows.Forms.LinkLabel lklbltimesledger;
        /// <summary>
        /// Extension button, also reached by F2.
        /// </summary>
        private DrasaRia.TControl.TButton btnPutEf;
        private System.Windows.Forms.Label lblPrint;
        /// <summary>
        /// Print toggle image, repainted by SetIsPrintRechargePic.
        /// </summary>
        private System.Windows.Forms.PictureBox picPrint;
        /// <summary>
        /// Refund button, also reached by F1.
        /// </summary>
        private DrasaRia.TControl.TButton btnTR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Consume-all button, also reached by F3; it checks every row with its full count.
        /// </summary>
        private DrasaRia.TControl.TButton btnTimesAll;
        /// <summary>
        /// Buy button, also reached by F8, guarded by IsCloudVer.
        /// </summary>
        private DrasaRia.TControl.TButton btnBuyTime;
        /// <summary>
        /// Close button whose KeyCode is set to Escape in the designer.
        /// </summary>
        private DrasaRia.TControl.TEscButton btnClose;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Salesman link: Tag holds the staff id that btnOK_Click sends, and Text the name or the
        /// placeholder.
        /// </summary>
        private System.Windows.Forms.LinkLabel lklblSalesman;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Card grid bound to custTimes; its row index is used as the list index in every handler.
        /// </summary>
        private DrasaRia.TControl.TDataGridView dgvAct;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Print copy count, at most 4 characters; valid whole numbers are saved as typed.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Expired-card toggle image; clicking it or pressing F4 flips the setting and reloads the
        /// list.
        /// </summary>
        private System.Windows.Forms.PictureBox picCustTimes;
        /// <summary>
        /// Bound to actImage and read-only; dgvAct_CellClick toggles it.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn ImgColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTimesName;
        /// <summary>
        /// Hidden; holds the type code that the HDT and SDT tests use.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn timesGroupType;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesGroupTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn efStartDate;
        /// <summary>
        /// Bound to efEndDate, which holds display text rather than a date for unlimited cards
        /// after loading.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn efEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn timesQtyName;
        /// <summary>
        /// Hidden; holds the available count that refund, consume-all and validation read. The
        /// visible column is usedTimessName.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn usedTimess;
        private System.Windows.Forms.DataGridViewTextBoxColumn usedTimessName;
        /// <summary>
        /// Shows perUseTimesQty, the multiplier applied to SDT consumption.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn perUseTimesQty;
        /// <summary>
        /// Editable quantity column; input is filtered by control_KeyPress and checked by
        /// dgvAct_CellValidating.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn outTimesQty;
        /// <summary>
        /// Button column bound to timesEdit; a click on it opens the quantity dialog.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn timesEdit;
        /// <summary>
        /// Hidden, bound to timesRetailPrice.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTimesCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn efDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn usedLimitTimes;
        /// <summary>
        /// Hidden, bound to the card id.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        /// <summary>
        /// Hidden, bound to storeId.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
    }
}
