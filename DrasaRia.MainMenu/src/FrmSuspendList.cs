/*
 * Lists suspended sales orders saved as ".bat" files, shows them seven to a page as clickable
 * cards, and lets the user take one back, delete it or print it. The constructor builds the empty
 * card grid; the Shown handler then styles the form, loads every file through GetSuspendData into
 * lstSuspend and binds page 1. BindRightItem and SelectedTab each rebuild a filtered, deep-cloned
 * and renumbered copy of lstSuspend, so SortNo 1..7 on a page lines up with cards 0..6. Card
 * clicks, F1–F7 and the arrow keys all end in BindDetail plus a DocNo lookup into lstSelectd.
 * Taking or deleting first copies the file to a backup folder and only then deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.IO;
using DrasaRia.ItemManage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.CommonTool;
using DrasaRia;
using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 取单
    /// </summary>
    public partial class FrmSuspendList : BaseForm
    {
        /// <summary>
        /// Built in ShowItemList: Controls indices 0–6 are the UCSuspend cards and index 7 is the
        /// nav control. BindRightItem and SelectedTab reach the cards by these indices.
        /// </summary>
        private TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// When the caller sets this to "交班" before the form is shown, InitData hides btnOK.
        /// </summary>
        public string actionType = "";
        /// <summary>
        /// ShowItemList overwrites this with columns × rows − 1 = 4 × 2 − 1 = 7, because the last
        /// grid cell holds the nav control. The literal 7 in the key handling assumes that value.
        /// </summary>
        private int nRightPageSize = 7;
        private int nRightPageIndex = 1;
        /// <summary>
        /// Set by BindRightItem from the filtered count, and set to 0 when nothing matches, so
        /// right paging then does nothing.
        /// </summary>
        private int nRightTTLPage;
        /// <summary>
        /// Filled by a DocNo lookup, so it normally holds the one order whose card is highlighted.
        /// Element 0 is what take, delete and print act on.
        /// </summary>
        private List<SalesCommonMaster> lstSelectd { get; set; }//选中要取的数据
        private List<SalesCommonMaster> lstPageSales { get; set; }//当前页数据
        /// <summary>
        /// ShowItemList runs here so the cards and nav control exist before the Shown handler binds
        /// data into them.
        /// </summary>
        public FrmSuspendList()
        {
            InitializeComponent();
            this.Activate();
            ShowItemList();
        }
        /// <summary>
        /// The order matters: InitData must fill lstSuspend before BindRightItem(1) pages it.
        /// SuspendQuery "0" means the take button is used and the search panel is hidden; any other
        /// value shows the search panel and hides the button.
        /// </summary>
        private void FrmSuspendList_Shown(object sender, EventArgs e)
        {
            InitForm();

            InitData();

            //显示第一页数据
            BindRightItem(1);

            this.ActiveControl = txtQuery;
            txtQuery.Focus();
            btnOK.Visible= SysConfig.GetInstance().SysINIData.SuspendQuery == "0";
            PanelQuery.Visible= SysConfig.GetInstance().SysINIData.SuspendQuery != "0";
        }

        /// <summary>
        /// Applies theme colours from GetColor to the header and action buttons, and makes the
        /// detail grid read-only with 35-pixel rows and alternating LightCyan rows.
        /// </summary>
        private void InitForm()
        {
            string imgPath = "";

            // The bottom panel gets a stretched background only when Utils returns a non-empty
            // path for the image.
            imgPath = Common.Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel4.BackgroundImage = Image.FromFile(imgPath);
            }
            this.panel1.BackColor = this.GetColor();
            this.btnOK.BackColor = this.GetColor();
            this.btnOK.ForeColor = Color.White;
            this.btnDelete.BackColor = this.GetColor();
            this.btnDelete.ForeColor = Color.White;
            this.btnPrint.BackColor = this.GetColor();
            this.btnPrint.ForeColor = Color.White;
            this.btnCancel.BackColor = Color.Gainsboro;
            DataGridViewCellStyle style1 = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();

            style1.BackColor = Color.LightCyan;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(211, 223, 240);
            style2.Font = new System.Drawing.Font(BaseForm.G_FontName, 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            style2.ForeColor = Color.Navy;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;

            dgvDetail.AllowUserToAddRows = false;
            dgvDetail.AllowUserToDeleteRows = false;
            dgvDetail.DefaultCellStyle.Font = new System.Drawing.Font(BaseForm.G_FontName, 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dgvDetail.AlternatingRowsDefaultCellStyle = style1;
            dgvDetail.BackgroundColor = Color.White;
            dgvDetail.BorderStyle = BorderStyle.None;
            dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgvDetail.EnableHeadersVisualStyles = false;
            dgvDetail.GridColor = SystemColors.GradientInactiveCaption;
            dgvDetail.ReadOnly = true;
            dgvDetail.RowHeadersVisible = false;
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDetail.RowTemplate.Height = 35;
            dgvDetail.ColumnHeadersHeight = 35;
            dgvDetail.RowTemplate.ReadOnly = true;
            this.BtnQuery.Font = new Font(G_FontName, 12F);

        }

        /// <summary>
        /// 全部已挂单列表
        /// </summary>
        List<SalesCommonMaster> lstSuspend { get; set; }
        /// <summary>
        /// 返回选择的挂单数据
        /// </summary>
        public SalesCommonMaster ReturnValue { get; set; }

        /// <summary>
        /// 加载挂单
        /// </summary>
        private void InitData()
        {
            // The list is reloaded from disk here (also after a delete), so paging restarts at
            // page 1.
            nRightPageIndex = 1;
            //如果是交班取单，取单界面不显示每个订单的取单按钮
            if (actionType == "交班")
            {
                this.btnOK.Visible = false;
            }
            // SortNo is numbered 1..n over the whole unfiltered list in the returned order, newest
            // first.
            lstSuspend = GetSuspendData();//获取磁盘上挂单的文件列表数据
            int nSeq = 1;
            lstSuspend.ForEach(p =>
            {
                p.SortNo = nSeq++;
            });

            if (lstSuspend == null)
            {
                lstSuspend = new List<SalesCommonMaster>();
                bsDetails.DataSource = null;
            }

            // The first order's lines are bound at once. lblTotal shows the count of all loaded
            // orders, not of the filtered page.
            if (lstSuspend.Count > 0)
            {
                bsDetails.DataSource = lstSuspend[0].lstSalesDetail;
                lblTotal.Text = lstSuspend.Count.ToString();
            }
            else
                bsDetails.DataSource = null;

        }

        /// <summary>
        /// 查询挂单文件。
        /// </summary>
        /// <returns></returns>
        private List<SalesCommonMaster> GetSuspendData()
        {
            // Reads every suspended order file, rebuilds its batch entries, assigns LineNo, DocNo
            // and file details, and returns the list newest first.
            List<SalesCommonMaster> list = new List<SalesCommonMaster>();
            string suspendPath = Utils.GetSuspendDir();//挂单保存目录.

            // A missing suspend directory yields an empty list, not an error.
            if (!Directory.Exists(suspendPath))
                return list;

            List<FileInfo> lstFile = new List<FileInfo>();
            //只取.bat挂单文件
            String[] files = Directory.GetFiles(suspendPath);
            foreach (string p in files)
            {
                // The extension test ignores case, so "X.BAT" is accepted too.
                if (p.EndsWith(".bat", StringComparison.OrdinalIgnoreCase))
                {
                    lstFile.Add(new FileInfo(p));
                }
            }

            // Numbering starts at 1001 and advances once per successfully read file.
            int k = 1001;
            // Each file is read as JSON into a SalesCommonMaster. A null result skips the file
            // without using up a number.
            JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
            foreach (FileInfo file in lstFile)
            {
                string f = file.FullName;
                if (!string.IsNullOrEmpty(f))
                {
                    try
                    {
                        SalesCommonMaster item = jsonFile.GetInstance(f);
                        if (item == null)
                            continue;

                        // Batch entry values come back as JSON text. Each one is parsed into a
                        // BatchDetailMaster with a nested ItemBatchMaster, and the detail's
                        // LstBatchs is replaced by the rebuilt entries, which keep their original
                        // keys.
                        item.lstSalesDetail.ForEach(p =>
                        {
                            if (p.LstBatchs != null && p.LstBatchs.Count > 0)
                            {
                                List<DictionaryEntry> lstBatchs = new List<DictionaryEntry>();
                                // DictionaryEntry is a struct, so each Add stores a copy, and
                                // reusing tempEntry does not change entries added earlier.
                                DictionaryEntry tempEntry = new DictionaryEntry();
                                p.LstBatchs.ForEach(b =>
                                {
                                    JObject joBatch = JObject.Parse(b.Value.ToString());
                                    BatchDetailMaster aa = new BatchDetailMaster();
                                    aa.id = joBatch["id"].ToString();
                                    aa.batchNo = joBatch["batchNo"].ToString();
                                    aa.BatchQty = decimal.Parse(joBatch["BatchQty"].ToString());
                                    bool isChecked = false;
                                    // The check flag stays false when it is missing or not a
                                    // boolean string, and it chooses the Yeschoose or Nochoose
                                    // image.
                                    bool.TryParse(joBatch["batchMaster"]["check"] + "", out isChecked);
                                    ItemBatchMaster batchMaster = new ItemBatchMaster()
                                    {
                                        id = joBatch["batchMaster"]["id"].ToString(),
                                        storeId = joBatch["batchMaster"]["storeId"].ToString(),
                                        storeSysCode = joBatch["batchMaster"]["storeSysCode"].ToString(),
                                        itemId = joBatch["batchMaster"]["itemId"].ToString(),
                                        itemCode = joBatch["batchMaster"]["itemCode"].ToString(),
                                        itemName = joBatch["batchMaster"]["itemName"].ToString(),
                                        validityDays = TData.DataParse.GetDecimal(joBatch["batchMaster"]["validityDays"] + ""),
                                        curValidDays = TData.DataParse.GetDecimal(joBatch["batchMaster"]["curValidDays"] + ""),
                                        batchNo = joBatch["batchMaster"]["batchNo"].ToString(),
                                        inQty = TData.DataParse.GetDecimal(joBatch["batchMaster"]["inQty"] + ""),
                                        curQty = TData.DataParse.GetDecimal(joBatch["batchMaster"]["curQty"] + ""),
                                        productionDate = joBatch["batchMaster"]["productionDate"].ToString(),
                                        transNo = joBatch["batchMaster"]["transNo"].ToString(),
                                        transType = joBatch["batchMaster"]["transType"].ToString(),
                                        createTime = joBatch["batchMaster"]["createTime"].ToString(),
                                        salesNum = TData.DataParse.GetDecimal(joBatch["batchMaster"]["salesNum"] + ""),
                                        CurrentQty = TData.DataParse.GetDecimal(joBatch["batchMaster"]["CurrentQty"] + ""),
                                        check = isChecked,
                                        image = isChecked ? Properties.Resources.Yeschoose : Properties.Resources.Nochoose,
                                        LineNo = TData.DataParse.GetInt(joBatch["batchMaster"]["LineNo"] + ""),
                                        costPrice = TData.DataParse.GetDecimal(joBatch["batchMaster"]["costPrice"] + ""),
                                        costPriceOld = TData.DataParse.GetDecimal(joBatch["batchMaster"]["costPriceOld"] + ""),
                                        pItemCode = joBatch["batchMaster"]["pItemCode"].ToString(),
                                        pcostPrice = TData.DataParse.GetDecimal(joBatch["batchMaster"]["pcostPrice"] + "")
                                    };
                                    aa.batchMaster = batchMaster;

                                    tempEntry.Key = b.Key;
                                    tempEntry.Value = aa;
                                    lstBatchs.Add(tempEntry);
                                });
                                p.LstBatchs = lstBatchs;
                            }
                        });

                        // LineNo and DocNo are unique within one load because k only grows.
                        // BindDetail and every selection lookup match orders by DocNo.
                        item.LineNo = k;
                        item.CreatedTime = file.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        item.FilePath = file.FullName;
                        item.FileName = file.Name;
                        // PadLeft(4) changes nothing, since k is at least 1001. For example, the
                        // third file read gets "T1003_" followed by its creation time.
                        item.DocNo = "T" + k.ToString().PadLeft(4, '0') + "_" + file.CreationTime.ToString("yyyy-MM-dd HH:mm:ss");
                        k++;
                        list.Add(item);
                    }
                    catch
                    {
                        // A file that fails to parse or rebuild is copied to SuspendSales\back
                        // under the startup folder and removed from the suspend folder, so the
                        // next load no longer lists it. Errors during this move are only logged.
                        try
                        {
                            //添加错误文件转移程序
                            string backupFileDir = Application.StartupPath + "\\SuspendSales\\back\\";
                            if (!Directory.Exists(backupFileDir))
                            {
                                Directory.CreateDirectory(backupFileDir);
                            }
                            string fromFile = f;
                            string toFile = Application.StartupPath + "\\SuspendSales\\back\\" + file.Name;
                            Utils.SaveFile(fromFile, toFile);
                            File.Delete(fromFile);
                            GetSuspendData();
                        }
                        catch (Exception ex)
                        {
                            TLog.Log.SaveLogByError("取单:" + ex.Message);
                        }
                    }
                }
            }

            // CreatedTime uses a fixed-width format with the largest unit first, so ordering the
            // strings descending puts the newest file first.
            return list.OrderByDescending(p => p.CreatedTime).ToList();
        }


        /// <summary>
        /// Closes without setting ReturnValue or DialogResult OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Takes back the selected order: it backs up the file, hands the order to the caller
        /// through ReturnValue, deletes the file and logs operation code "14".
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstSelectd != null && lstSelectd.Count > 0)
            {
                var item = lstSelectd[0];
                if (item != null)
                {
                    // Clears the shared item stock list before the order is handed back.
                    CommonSales.GetInstance().LstItemStock.Clear();
                    // The file is deleted only after a successful backup. A false result leaves
                    // both the file and the dialog open.
                    var b = this.BackupSuspend(item.FileName, item.FilePath);
                    if (!b)
                        return; 
                    
                    this.ReturnValue = item;//返回选择的挂单数据.
                    Utils.DeleteSuspendByFileName(item.FilePath, item.FileName); //当捡单完成之后，则删除。
                    //保存操作记录
                    TLog.Log.SaveLogByBusiness(string.Format("取回挂单，文件名：{0} 操作人员:{1};", item.FileName, StaffCode));
                    DailyOperateLog.SaveOpeLog("14", string.Format("取回挂单，文件名：{0} 操作人员:{1};", item.FileName, StaffCode), null, strauthorizer);
                    // Setting DialogResult on a modally shown form closes it, and the caller then
                    // reads ReturnValue.
                    this.DialogResult = DialogResult.OK;
                }
            }

        }

        /// <summary>
        /// Deletes the selected order after a permission check and a confirmation, then reloads the
        /// list from disk.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            //删除按钮播放语音
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                // The voice prompt plays even when nothing is selected or the delete is later
                // refused.
                Voice.DelSuspendVoice();
            }
            if (lstSelectd != null && lstSelectd.Count > 0)
            {
                var item = lstSelectd[0];

                if (item != null)
                {
                    //如果没有删除订单权限权限，则不能删除单号
                    if (!SysConfig.GetInstance().G_LoginStaff.DeleteBills && !BaseForm.GetStaffRule(Authorize.DeleteBills, StaffCode))
                    {
                        return;
                    }

                    //确认删除吗
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("你确定删除单据[{0}]吗?", item.CreatedTime), "删除挂单") == DialogResult.Yes)
                    {
                        // As when taking an order, a failed backup stops the delete before
                        // anything is logged or removed.
                        var b = this.BackupSuspend(item.FileName, item.FilePath);
                        if (!b)
                            return; 
                                                 
                        // Logs code "15" with the order's detail lines and the authorizer, then
                        // clears the shared authorizer.
                        DailyOperateLog.SaveOpeLog("15", string.Empty, item.lstSalesDetail, BaseForm.strauthorizer);
                        BaseForm.strauthorizer = string.Empty;
                        Utils.DeleteSuspendByFileName(item.FilePath, item.FileName); //当捡单完成之后，则删除。                        
                        DrasaRiaMessageBox.ShowMsg("删除成功!");
                        //保存操作删除挂单记录
                        TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},删除单号成功,名称:{1}.", StaffCode, item.FileName));
                        DailyOperateLog.SaveOpeLog("15", string.Format("操作人员:{0},删除单号成功,名称:{1}.", StaffCode, item.FileName), null, BaseForm.strauthorizer);
                        // Reloads from disk and shows page 1, so the deleted order's card
                        // disappears.
                        InitData();
                        BindRightItem(1);
                    }

                }
            }
            
        }
       /// <summary>
       /// 备份挂单
       /// </summary>
       /// <param name="fileName"></param>
       /// <param name="filePath"></param>
       /// <returns></returns>
        private bool BackupSuspend(string fileName,string filePath)
        {
            // Copies the order file into "suspendbackup" at the root of the drive holding the
            // program. Any exception, an empty path or low disk space returns false, which callers
            // treat as "do not delete".
            try
            {
                // Only the drive letter is kept. For example, a startup path "D:\Pos" gives
                // "D:\suspendbackup".
                string backupDir = Application.StartupPath.Split(':')[0] + @":\suspendbackup";
                if (!Directory.Exists(backupDir))
                {
                    backupDir= Path.Combine(backupDir);
                    Directory.CreateDirectory(backupDir);
                }
                string sourceFile = filePath;            
                if (!string.IsNullOrEmpty(sourceFile))
                {
                    //判断磁盘空间是否低于1024M.
                    double size = 1024;
                    // The 1024 threshold goes to Utils.CheckDiskSpace and is shown to the user as
                    // megabytes in the message.
                    if (!Utils.CheckDiskSpace(size))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("安装程序磁盘空间低于{0}M,将无法使用,您必须先清理磁盘空间再做操作.", size));
                        return false;
                    }
                    // The copy name gets today's "yyyyMMdd_" prefix. Overwrite is true, so the
                    // same file backed up twice on one day keeps only the latest copy.
                    string destFile = backupDir + @"\" + DateTime.Now.ToString("yyyyMMdd") + "_" + fileName;
                    File.Copy(sourceFile, destFile, true);
                    return true;
                }
                // An empty source path returns false without copying.
                return false;
            }
            catch
            {
                return false;
            }
        }


        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no border, so pressing on the header panel sends the non-client
            // button-down message with the caption hit-test code (0xA1, 2), which lets Windows
            // drag the form.
            ReleaseCapture();
            SendMessage(this.Handle, 0xA1, 0x02, 0);
        }

        /// <summary>
        /// Draws a one-pixel #bbbbbb border on all four sides, since the form has no border of its
        /// own. Drawing errors are ignored.
        /// </summary>
        private void FrmSuspendList_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                //绘制窗体边框
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            {


            }
        }

        /// <summary>
        /// Opens the settings dialog maximized and modal, then reapplies SuspendQuery so that any
        /// value changed meanwhile switches between the take button and the search panel at once.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {

            using (FrmParamUI frmLogin = new FrmParamUI())
            {
                frmLogin.StartPosition = FormStartPosition.Manual;
                frmLogin.WindowState = FormWindowState.Maximized;                               
                frmLogin.ShowDialog();
            }
            btnOK.Visible = SysConfig.GetInstance().SysINIData.SuspendQuery == "0";
            PanelQuery.Visible = SysConfig.GetInstance().SysINIData.SuspendQuery != "0";
        }


        /// <summary>
        /// Builds a 4 × 2 TableLayoutPanel inside tRightMenu: seven UCSuspend cards, then one UCNav
        /// in the eighth cell.
        /// </summary>
        private void ShowItemList()
        {
            int nColumnCount = 4;
            int nRowCount = 2;
            tabPanelRightContent = new TableLayoutPanel();
            this.tRightMenu.Controls.Add(tabPanelRightContent, 0, 0);
            tabPanelRightContent.ColumnCount = nColumnCount;
            for (int i = 1; i <= nColumnCount; i++)
            {
                // Percent styles are relative, so four columns of 80 each (and two rows of 120
                // each) give equal widths and heights.
                float width = 80 / 1;
                tabPanelRightContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            tabPanelRightContent.Dock = DockStyle.Fill;
            tabPanelRightContent.Location = new Point(0, 0);
            tabPanelRightContent.Name = "tabPanelRightContent";
            tabPanelRightContent.RowCount = nRowCount;
            for (int i = 1; i <= nRowCount; i++)
            {
                float height = 120 / 1;
                tabPanelRightContent.RowStyles.Add(new RowStyle(SizeType.Percent, height));
            }
            tabPanelRightContent.Size = new Size(846, 394);
            tabPanelRightContent.TabIndex = 1;

            int nItemFontSize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            // 4 × 2 − 1 = 7 cards per page; the eighth cell is the nav control.
            nRightPageSize = nColumnCount * nRowCount - 1;
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCSuspend item = new UCSuspend(nItemFontSize, BaseForm.G_FontName, SysConfig.GetInstance().G_uiConfig.UIShowItemCode, SysConfig.GetInstance().G_uiConfig.UIShowItemImage, SysConfig.GetInstance().UCItemOpacityImg);
                item.BackColor = Color.White;
                item.Margin = new Padding(10);
                item.Dock = DockStyle.Fill;
                // Subscribed once here. BindRightItem unsubscribes and resubscribes only for cards
                // that lack a background image.
                item.Selected += new SelectSuspendEventHandler(ucSales_Selected);
                tabPanelRightContent.Controls.Add(item);
            }

            // Added last, so it takes Controls index 7 and the cards keep indices 0–6.
            UCNav nav = new UCNav(nItemFontSize, BaseForm.G_FontName);
            nav.NavMenuLeft += new EventHandler(btnLeftItem_Click);
            nav.NavMenuRight += new EventHandler(btnRightItem_Click);
            nav.Dock = DockStyle.Fill;
            tabPanelRightContent.Controls.Add(nav);
        }

        private void btnLeftItem_Click(object sender, EventArgs e)
        {
            // Stops at page 1, so Left on the first page does nothing.
            if (nRightPageIndex > 1 && nRightPageIndex - 1 >= 1)
            {
                this.nRightPageIndex--;
                BindRightItem(this.nRightPageIndex);

            }
        }

        private void btnRightItem_Click(object sender, EventArgs e)
        {
            // With nRightTTLPage 0 (no matches) or on the last page, Right does nothing.
            if (nRightPageIndex < nRightTTLPage && nRightPageIndex + 1 <= nRightTTLPage)
            {
                this.nRightPageIndex++;
                BindRightItem(this.nRightPageIndex);
            }
        }
        /// <summary>
        /// Fills the seven cards with page nPageIndex of the filtered orders, highlights the first
        /// one, shows its details and selects it. Cards left without an order are cleared.
        /// </summary>
        private void BindRightItem(int nPageIndex)
        {
            int nResCount = 0;//绑定结果数量
            if (lstSuspend != null)
            {
                string strWhere = txtQuery.Text.Trim();
                var tempLstSuspend = lstSuspend;
                if (!string.IsNullOrEmpty(strWhere))
                {
                    // The search text is matched as a substring of LineNo (for example "1003"),
                    // TableNumberNo or Remark.
                    tempLstSuspend= lstSuspend.FindAll(p => p.LineNo.ToString().Contains(strWhere) || p.TableNumberNo.Contains(strWhere) || p.Remark.Contains(strWhere));
                }
                if (tempLstSuspend != null && tempLstSuspend.Count > 0)
                {
                    // The deep clone lets SortNo be renumbered 1..n for the filtered view without
                    // changing SortNo in lstSuspend.
                    tempLstSuspend = Common.CommonClone.ObjClone<List<SalesCommonMaster>>.DeepClone(tempLstSuspend);
                    int nSeq = 1;
                    tempLstSuspend.ForEach(p =>
                    {
                        p.SortNo = nSeq++;
                    });
                    // For example, 10 matches at 7 per page give Math.Ceiling(10 / 7.0) = 2 pages.
                    nRightTTLPage = Convert.ToInt32(Math.Ceiling(tempLstSuspend.Count * 1.0 / nRightPageSize));
                }
                else
                {
                    nRightTTLPage = 0;
                }
                // Page 2 takes SortNo 8 to 14. With 10 matches that is 8, 9 and 10, so cards 3–6
                // are cleared below.
                List<SalesCommonMaster> lstItem = tempLstSuspend.FindAll(p => p.SortNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.SortNo <= nPageIndex * nRightPageSize);

                if (lstItem != null)
                {
                    lstPageSales = lstItem;
                    nResCount = lstItem.Count;
                    // An empty page zeroes the count and total labels, because no detail is bound.
                    if (nResCount == 0)
                    {
                        lblTotal.Text = "0";
                        lblTotalQty.Text = "0";
                        lblTotalAmt.Text = "0";
                    }
                }
                for (int i = 0; lstItem != null && i < lstItem.Count; i++)
                {
                    SalesCommonMaster sales = lstItem[i];
                    if (tabPanelRightContent.Controls[i] is UCSuspend)
                    {
                        UCSuspend item = (UCSuspend)tabPanelRightContent.Controls[i];
                        if (item != null)
                        {
                            item.SetDataSource(sales);
                            // Removing before adding keeps one DoubleEvent subscription per card
                            // across repeated rebinds.
                            item.DoubleEvent -= new EventHandler<UCSuspend>(UcDoubleClick);
                            item.DoubleEvent += new EventHandler<UCSuspend>(UcDoubleClick);
                            // Only a card without a background gets the default one, and its
                            // Selected handler is reattached once.
                            if (item.BackgroundImage == null)
                            {
                                Image imgBg = ResourceMain.spuspend;
                                item.BackgroundImageLayout = ImageLayout.Stretch;
                                item.BackgroundImage = imgBg;
                                item.BackColor = System.Drawing.Color.Transparent;
                                item.ForeColor = Color.Black;
                                item.Selected -= new SelectSuspendEventHandler(ucSales_Selected);
                                item.Selected += new SelectSuspendEventHandler(ucSales_Selected);
                            }
                            // The first card of the page becomes the selection. Every other card
                            // that is not on the plain background is reset first, so only one card
                            // looks selected.
                            if (i == 0)
                            {
                                foreach (object o in tabPanelRightContent.Controls)
                                {
                                    if (o is UCSuspend)
                                    {
                                        if ((o as UCSuspend).BackgroundImage != ResourceMain.spuspend)
                                        {
                                            Image back = ResourceMain.spuspend;
                                            (o as UCSuspend).BackgroundImageLayout = ImageLayout.Stretch;
                                            (o as UCSuspend).BackgroundImage = back;
                                            (o as UCSuspend).BackColor = System.Drawing.Color.Transparent;
                                            (o as UCSuspend).ForeColor = System.Drawing.Color.Black;
                                        }
                                    }
                                }
                                //如果是第一条数据，属于选中状态需要改变背景色
                                Image imgbg = ResourceMain.spuspend_check;
                                item.BackgroundImageLayout = ImageLayout.Stretch;
                                item.BackgroundImage = imgbg;
                                item.BackColor = System.Drawing.Color.Transparent;
                                item.ForeColor = Color.Black;
                                //如果是第一条数据。默认需要显示详情
                                BindDetail(lstItem[0].DocNo);
                                // lstSelectd is looked up in lstSuspend, so it holds the
                                // unfiltered order object, not the renumbered clone.
                                lstSelectd = lstSuspend.Where(p => p.DocNo == lstItem[0].DocNo).ToList();
                            }
                        }
                    }
                }
            }
            //剩下没数据的清空UC数据
            for (int i = nResCount; i < nRightPageSize; i++)
            {
                // Cards past the last bound order lose their data and DoubleEvent. Their
                // Transparent ForeColor marks them as empty, and ucSales_Selected and SelectedTab
                // skip such cards when resetting highlights.
                if (tabPanelRightContent.Controls[i] is UCSuspend)
                {
                    UCSuspend item = (UCSuspend)tabPanelRightContent.Controls[i];
                    if (item != null)
                    {
                        item.SetDataSource(null);
                        item.BackColor = System.Drawing.Color.Transparent;
                        item.ForeColor = System.Drawing.Color.Transparent;
                        item.DoubleEvent -= new EventHandler<UCSuspend>(UcDoubleClick);
                    }
                }
            }
        }
        //双击挂单,直接取回该挂单.
        private void UcDoubleClick(object sender, UCSuspend e)
        {

            // A double-click takes the card's order straight back, with the same backup, delete,
            // log code "14" and close steps as btnOK_Click.
            if (e != null && e.ItemData != null)
            {
                var item = e.ItemData;
                CommonSales.GetInstance().LstItemStock.Clear();
                var b = this.BackupSuspend(item.FileName, item.FilePath);
                if (!b)
                    return;

                this.ReturnValue = item;
                Utils.DeleteSuspendByFileName(item.FilePath, item.FileName); //当捡单完成之后，则删除。
                //保存操作记录
                TLog.Log.SaveLogByBusiness(string.Format("取回挂单，文件名：{0} 操作人员:{1};", item.FileName, StaffCode));
                DailyOperateLog.SaveOpeLog("14", string.Format("取回挂单，文件名：{0} 操作人员:{1};", item.FileName, StaffCode), null, strauthorizer);
                this.DialogResult = DialogResult.OK;


            }
        }
        /// <summary>
        /// Handles a card click: it resets highlighted non-empty cards, highlights the clicked one
        /// when it holds an order, binds its details and sets lstSelectd.
        /// </summary>
        public void ucSales_Selected(object sender, SelectSuspendEventArgs e)
        {
            this.Activate();
            //选中状态,修改背景色
            if (tabPanelRightContent != null)
            {
                foreach (object o in tabPanelRightContent.Controls)
                {
                    if (o is UCSuspend)
                    {
                        // Cards with a Transparent ForeColor are empty and are left unchanged.
                        if ((o as UCSuspend).BackgroundImage != ResourceMain.spuspend && (o as UCSuspend).ForeColor != Color.Transparent)
                        {
                            Image back = ResourceMain.spuspend;
                            (o as UCSuspend).BackgroundImageLayout = ImageLayout.Stretch;
                            (o as UCSuspend).BackgroundImage = back;
                            (o as UCSuspend).BackColor = System.Drawing.Color.Transparent;
                            (o as UCSuspend).ForeColor = Color.Black;
                        }
                    }
                }
            }
            // The cast assumes the sender is always a UCSuspend card.
            UCSuspend select = (UCSuspend)sender;
            if (select != null && e.Sales != null)
            {
                Image img = ResourceMain.spuspend_check;
                select.BackgroundImageLayout = ImageLayout.Stretch;
                select.BackgroundImage = img;
                select.BackColor = System.Drawing.Color.Transparent;
                select.ForeColor = Color.Black;
            }

            //DataGrid绑定详情数据列表
            if (e != null && e.Sales != null)
            {
                BindDetail(e.Sales.DocNo);
                lstSelectd = lstSuspend.Where(p => p.DocNo == e.Sales.DocNo).ToList();

                // Focus moves to the detail grid after selection.
                dgvDetail.Focus();
            }
        }
        //绑定选中挂单的明细
        private void BindDetail(string docNo)
        {
            // Finds the order with this DocNo in lstSuspend, binds its lines to the grid and shows
            // summed quantity and amount. A null or empty docNo changes nothing.
            var lstQrderTemp = lstSuspend;
            if (lstQrderTemp != null && !string.IsNullOrEmpty(docNo))
            {
                lstQrderTemp = lstQrderTemp.Where(p => p.DocNo == docNo).ToList();
                if (lstQrderTemp != null && lstQrderTemp.Count > 0)
                {
                    bsDetails.DataSource = lstQrderTemp[0].lstSalesDetail;
                    if (lstQrderTemp[0].lstSalesDetail != null && lstQrderTemp[0].lstSalesDetail.Count > 0)
                    {
                        decimal nQty = 0;
                        decimal nAmt = 0;
                        // For example, lines with SalesQty 2 and 1.5 and ShopSalesAmt 10 and 6
                        // show "3.50" and "16.00".
                        nQty = lstQrderTemp[0].lstSalesDetail.Sum(p => p.SalesQty);
                        nAmt = lstQrderTemp[0].lstSalesDetail.Sum(p => p.ShopSalesAmt);
                        lblTotalQty.Text = nQty.ToString("N2");
                        lblTotalAmt.Text = nAmt.ToString("N2");
                    }
                }
            }
        }
        private void FrmSuspendList_KeyDown(object sender, KeyEventArgs e)
        {
            // With SuspendQuery "0", Enter takes the selected order. With "1", Enter runs the
            // search. With any other value, Enter does nothing here.
            if (SysConfig.GetInstance().SysINIData.SuspendQuery == "0")
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.btnOK.PerformClick();
                }
            }
            else
            {
                if (SysConfig.GetInstance().SysINIData.SuspendQuery == "1")
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        BtnQuery.PerformClick();
                    }
                }
            }

            #region 左右切换页
            if (e.KeyCode == Keys.Left)
            {
                // Left and Right page exactly like the nav buttons, including their bounds.
                btnLeftItem_Click(null, null);
            }
            if (e.KeyCode == Keys.Right)
            {
                btnRightItem_Click(null, null);
            }
            #endregion

            #region 上下选择
            // Up and Down use the selected order's SortNo and move only within the current page.
            if (e.KeyCode == Keys.Up && lstSelectd != null && lstSelectd.Count > 0)
            {
                int nNext = 0;
                var nSeq = lstSelectd[0].SortNo;
                if (nSeq % 7 == 1)
                    return;

                // Moves the selection within the 7 cards. SortNo 3 gives 2. Up from the first card
                // of a page is ignored.
                nNext = (nSeq - 1) % 7;


                SelectedTab(nNext, "UpDown");
            }
            if (e.KeyCode == Keys.Down && lstSelectd != null && lstSelectd.Count > 0)
            {
                int nNext = 0;
                var nSeq = lstSelectd[0].SortNo;
                if (nSeq % 7 == 0)
                    return;

                // SortNo 6 gives 0, which SelectedTab treats as the seventh card. Down from the
                // last card of a page is ignored.
                nNext = (nSeq + 1) % 7;

                SelectedTab(nNext, "UpDown");
            }
            #endregion
            #region 数字功能键选择
            //只能查前7条数据
            if (e.KeyCode == Keys.F1)
            {
                // F1 to F6 choose the card whose SortNo leaves that remainder when divided by 7 on
                // the current page. F7 uses remainder 0, the seventh card.
                SelectedTab(1, string.Empty);
            }
            if (e.KeyCode == Keys.F2)
            {
                SelectedTab(2, string.Empty);
            }
            if (e.KeyCode == Keys.F3)
            {
                SelectedTab(3, string.Empty);
            }
            if (e.KeyCode == Keys.F4)
            {
                SelectedTab(4, string.Empty);
            }
            if (e.KeyCode == Keys.F5)
            {
                SelectedTab(5, string.Empty);
            }
            if (e.KeyCode == Keys.F6)
            {
                SelectedTab(6, string.Empty);
            }
            if (e.KeyCode == Keys.F7)
            {
                //F7表示最后一行
                SelectedTab(0, string.Empty);
            }
            #endregion

        }
        /// <summary>
        /// 选中某个Tab
        /// </summary>
        /// <param name="selecteNum"></param>
        private void SelectedTab(int selecteNum, string acType)
        {
            // Selects the card whose SortNo on the current page leaves remainder selecteNum when
            // divided by 7. The filtered, cloned and renumbered list is rebuilt exactly as in
            // BindRightItem so SortNo matches the cards.
            string strWhere = txtQuery.Text.Trim();
            var tempLstSuspend = lstSuspend;
            if (!string.IsNullOrEmpty(strWhere))
            {
                tempLstSuspend = lstSuspend.FindAll(p => p.LineNo.ToString().Contains(strWhere) || p.TableNumberNo.Contains(strWhere) || p.Remark.Contains(strWhere));
            }
            if (tempLstSuspend != null && tempLstSuspend.Count > 0)
            {
                tempLstSuspend = Common.CommonClone.ObjClone<List<SalesCommonMaster>>.DeepClone(tempLstSuspend);
                int nSeq = 1;
                tempLstSuspend.ForEach(p =>
                {
                    p.SortNo = nSeq++;
                });
            }

            List<SalesCommonMaster> salesMasterList;
            // The match is against SortNo within the current page only. For example, key 2
            // matches SortNo 9 on page 2.
            salesMasterList = tempLstSuspend.Where(p => p.SortNo % 7 == selecteNum && p.SortNo > (nRightPageIndex - 1) * nRightPageSize && p.SortNo <= nRightPageIndex * nRightPageSize).ToList();

            if (salesMasterList != null && salesMasterList.Count > 0)
            {
                // An order with an empty DocNo is not selected.
                if (salesMasterList[0].DocNo == "")
                {
                    return;
                }
                // Maps SortNo to a card index. For example, on page 2, SortNo 9 gives (9 + 2 − 1)
                // % 8 − 1 = 1, the second card; on page 1, SortNo 7 gives 6, the seventh card.
                UCSuspend select = (UCSuspend)tabPanelRightContent.Controls[(salesMasterList[0].SortNo + nRightPageIndex - 1) % 8 - 1];
                if (select != null)
                {
                    foreach (object o in tabPanelRightContent.Controls)
                    {
                        if (o is UCSuspend)
                        {
                            if ((o as UCSuspend).BackgroundImage != ResourceMain.spuspend && (o as UCSuspend).ForeColor != Color.Transparent)
                            {
                                Image back = ResourceMain.spuspend;
                                (o as UCSuspend).BackgroundImageLayout = ImageLayout.Stretch;
                                (o as UCSuspend).BackgroundImage = back;
                                (o as UCSuspend).BackColor = System.Drawing.Color.Transparent;
                                (o as UCSuspend).ForeColor = Color.Black;
                            }

                        }
                    }
                    //选中状态需要改变背景色
                    Image img = ResourceMain.spuspend_check;
                    select.BackgroundImageLayout = ImageLayout.Stretch;
                    select.BackgroundImage = img;
                    select.BackColor = System.Drawing.Color.Transparent;
                    select.ForeColor = Color.Black;
                }
                //显示选中挂单的详情
                BindDetail(salesMasterList[0].DocNo);
                // Unlike the click path, this lookup uses the cloned list, so lstSelectd holds the
                // renumbered copy.
                lstSelectd = tempLstSuspend.Where(p => p.DocNo == salesMasterList[0].DocNo).ToList();
                // Up and Down only select, while F1–F7 also take the order. btnOK is hidden when
                // SuspendQuery is "1", and PerformClick raises Click only on a button that can be
                // selected, so that mode calls btnOK_Click directly.
                if (acType != "UpDown" && lstSelectd != null && lstSelectd.Count > 0)
                    if (SysConfig.GetInstance().SysINIData.SuspendQuery == "1"&& lstSelectd.Count==1)
                    {
                        btnOK_Click(null, null);
                    }
                    else
                    {
                        this.btnOK.PerformClick();
                    }
            }


        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Creates the print form with the first selected order and "2", then disposes it. Any
            // exception, including one from a null or empty selection, is only logged.
            try
            {
                //打印
                using (FrmCommonPrint frmPrint = new FrmCommonPrint( lstSelectd[0], "2", ""))
                {
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("取单界面打印:" + ex.Message);
            }
        }
        #region 查询 
        private void BtnQueryClick(object sender, EventArgs e)
        {
            // Rebinds page 1 with the current search text, then returns focus to the search box so
            // another query can be typed.
            BindRightItem(1);
            this.ActiveControl = txtQuery;
            txtQuery.Focus();
        }
        #endregion
    }
}
