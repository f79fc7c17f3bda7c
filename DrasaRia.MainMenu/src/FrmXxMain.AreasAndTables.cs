using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Timer = System.Windows.Forms.Timer;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 生活服务(云端桌台)主界面:构造、加载、桌台区域与桌台列表
    /// </summary>
    public partial class FrmXxMain : BaseForm
    {
        public UCOtherkeyboard KeyBoard { get; set; } = new UCOtherkeyboard();
        private bool IsShowSearchKeyboard { get; set; }
        private int nAreaPageSize = 6;
        private Color openBillingColor = ColorTranslator.FromHtml("#009aca");
        private Color openUnClearTableColor = ColorTranslator.FromHtml("#0A0708");
        private Timer autoSalesRemindTimer = new Timer();
        private System.Timers.Timer SysTimer = new System.Timers.Timer();

        public FrmXxMain()
        {
            InitializeComponent();
            TableParam = new TableTransferParam();
            apiTableSalesDetail = new TableSalesDetailMaster();
            frmKeyborad = new FrmKeyboard();
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            dgvTableDetailInfo.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvTableDetailInfo.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvTableDetailInfo.AutoGenerateColumns = false;
            btnKeyBoard.Click += KeyBoardClick;
            KeyBoard.keyboardOther += Keyboardother_Click;
            KeyBoard.keyboardClear += Keyboardclear_Click;
            KeyBoard.keyboardPutaway += Keyboardputaway_Click;
            lblDay.Text = DateTime.Now.ToString("yyyy-MM-dd");
            lblTime.Text = DateTime.Now.ToString("HH:mm");
            SysTimer.Elapsed += new System.Timers.ElapsedEventHandler(SysTimerShow);
            SysTimer.Interval = 60000;
            SysTimer.Enabled = true;
            autoSalesRemindTimer.Interval = 5000;
            autoSalesRemindTimer.Tick += autoSalesRemindTimer_Tick;
        }

        private void FrmXxMain_Load(object sender, EventArgs e)
        {
            CommonSales.ChangeThemeStyle(null);
            this.panelRight.Controls.Add(panelWebBrowser);
            panelWebBrowser.Dock = DockStyle.Fill;
            panelWebBrowser.Margin = new Padding(0);
            SetPanelBeginToEnd(false, true);
            lblStore.Text = SysConfig.GetInstance().G_StoreInfo.StoreName;
            VerLocation();
            InitKeyBorard();
            SetPicPrint(true);
            GetYunTime();
            LoadAreaTableInfo();
            SysConfig.GetInstance().RefreshStoreDicItem();
            CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
            timeTable.Start();
            autoSalesRemindTimer.Enabled = true;
            txtKeyWord.Focus();
        }

        private void VerLocation()
        {
            lblVersionTile.Text = $"{DrasaRia.Common.Utils.GetPOSVersion()}-{DrasaRia.SysConfig.GetInstance().StoreVersionByName}";
            if (!DrasaRia.SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId))
                {
                    lblVersionTile.Text += $"-{APICommonData.GetInstance().userId}";
                }
            }
            lblVersionTile.Text += $"-收银 {StaffCode}";
        }

        #region 搜索键盘
        private void InitKeyBorard()
        {
            KeyBoard.BackColor = Color.Transparent;
            KeyBoard.Dock = DockStyle.Fill;
            KeyBoard.Margin = new Padding(3, 2, 3, 0);
            var isShowKeyBorard = INIFile.GetInstance().IniReadValue("POS", INIType.ShowSearchKeyboard.ToString());
            IsShowSearchKeyboard = isShowKeyBorard == "true";
            SetKeyBoardStyles();
        }

        private void SetKeyBoardStyles()
        {
            if (IsShowSearchKeyboard)
            {
                tableRightMenu.Controls.Add(this.KeyBoard, 0, 2);
                tableRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 270f);
            }
            else
            {
                tableRightMenu.Controls.Remove(this.KeyBoard);
                tableRightMenu.RowStyles[2] = new RowStyle(SizeType.Absolute, 0f);
            }
        }

        private void KeyBoardClick(object sender, EventArgs e)
        {
            IsShowSearchKeyboard = !IsShowSearchKeyboard;
            INIFile.GetInstance().IniWriteValue("POS", INIType.ShowSearchKeyboard, IsShowSearchKeyboard ? "true" : "false");
            SetKeyBoardStyles();
        }

        private void Keyboardother_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            txtKeyWord.Focus();
        }

        private void Keyboardclear_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            this.txtKeyWord.Text = string.Empty;
            txtKeyWord.Focus();
        }

        private void Keyboardputaway_Click(object sender, UCOtherkeyboard.OtherKeyboardEventHandlears e)
        {
            KeyBoardClick(sender, e);
        }
        #endregion

        /// <summary>
        /// 打印开关:isInit 时按当前设置显示图标,否则询问后切换
        /// </summary>
        private void SetPicPrint(bool isInit)
        {
            var picStatus = INIFile.GetInstance().IniReadValue("POS", INIType.AllowPrint.ToString());
            bool picStatusBool = picStatus == "1";
            picStatus = (string.IsNullOrEmpty(picStatus) || picStatus.Equals("0")) ? "0" : "1";
            var image = picStatus.Equals("0") ? ResourceMain.MsPrintClose : ResourceMain.MsPrintOpen;
            if (isInit)
            {
                image = AllowPrint ? ResourceMain.MsPrintOpen : ResourceMain.MsPrintClose;
            }
            else
            {
                if (picStatusBool)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                    {
                        picStatus = "0";
                        image = ResourceMain.MsPrintClose;
                    }
                }
                else if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                {
                    picStatus = "1";
                    image = ResourceMain.MsPrintOpen;
                }
                SysConfig.GetInstance().SysINIData.IsNeedPrint = DataParse.GetInt(picStatus);
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.AllowPrint, picStatus);
            this.PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
            this.PicPrint.BackgroundImage = image;
        }

        #region 区域与桌台
        /// <summary>
        /// 加载区域、桌台与商品
        /// </summary>
        private void LoadAreaTableInfo()
        {
            ShowTableList();
            SetPosBill("BtnBill");
            RightAreaList = GetAreaList();
            RightTableList = GetTableList("");
            SearchSelectTableList = RightTableList;
            if (RightItemList == null || RightItemList.Count <= 0)
            {
                RightItemList = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);
                SearchSelectCateItemList = RightItemList;
            }
            ShowAreaMenuList();
            AddRightItemMenu();
            FirstAreaClick();
        }

        /// <summary>
        /// 生成桌台面板(每页一个桌台控件)
        /// </summary>
        private void ShowTableList()
        {
            int cols = 7;
            int rows = nRightPageSize / cols;
            tablePanel = new TableLayoutPanel();
            tablePanel.Name = "tableTablePanel";
            tablePanel.Dock = DockStyle.Fill;
            tablePanel.ColumnCount = cols;
            for (int i = 0; i < cols; i++)
            {
                tablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / cols));
            }
            tablePanel.RowCount = rows;
            for (int i = 0; i < rows; i++)
            {
                tablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));
            }
            int itemfontsize = SysConfig.GetInstance().G_uiConfig.UIItemFontSize;
            for (int i = 0; i < nRightPageSize; i++)
            {
                UCXxTable ucitem = new UCXxTable(itemfontsize, BaseForm.G_FontName,
                    SysConfig.GetInstance().G_uiConfig.UIShowItemCode,
                    SysConfig.GetInstance().G_uiConfig.UIShowItemImage,
                    SysConfig.GetInstance().UCItemOpacityImg);
                ucitem.BackColor = Color.White;
                ucitem.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UIItemSpace);
                ucitem.Dock = DockStyle.Fill;
                tablePanel.Controls.Add(ucitem);
            }
        }

        private void ShowAreaMenuList()
        {
            tableFirstTopMenu = new TableLayoutPanel();
            tableFirstTopMenu.Name = "tableFirstTopMenu";
            tableFirstTopMenu.Dock = DockStyle.Fill;
            tableFirstTopMenu.Padding = new Padding(0);
            tableFirstTopMenu.Margin = new Padding(0);
            tableFirstArea.Controls.RemoveByKey("tableFirstTopMenu");
            tableFirstArea.Controls.Add(tableFirstTopMenu, 0, 0);
            if (SysConfig.GetInstance().G_uiConfig.UICateColumnCount > 1)
            {
                nAreaPageSize = SysConfig.GetInstance().G_uiConfig.UICateColumnCount;
            }
            tableFirstTopMenu.ColumnCount = nAreaPageSize;
            for (int i = 0; i < nAreaPageSize; i++)
            {
                tableFirstTopMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / nAreaPageSize));
            }
            tableFirstTopMenu.RowCount = 1;
            tableFirstTopMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            if (RightAreaList != null && RightAreaList.Count > 0)
            {
                nAreaTTLPage = (int)Math.Ceiling(RightAreaList.Count * 1.0 / nAreaPageSize);
                BindTopMenu(1);
            }
        }

        /// <summary>
        /// 顶部区域菜单(按页)
        /// </summary>
        private void BindTopMenu(int nPageIndex)
        {
            if (RightAreaList == null)
                return;
            var pageList = RightAreaList.FindAll(p => p.lineNo >= (nPageIndex - 1) * nAreaPageSize + 1 && p.lineNo <= nPageIndex * nAreaPageSize);
            bool b = RightAreaList.Count > nAreaPageSize;
            BtnFirstAreaLeft.Visible = b;
            BtnFirstAreaRight.Visible = b;
            this.tableFirstArea.ColumnStyles[2] = new ColumnStyle(SizeType.Absolute, b ? 50F : 0F);
            this.tableFirstArea.ColumnStyles[3] = new ColumnStyle(SizeType.Absolute, b ? 50F : 0F);
            tableFirstTopMenu.Controls.Clear();
            foreach (var row in pageList)
            {
                var item = new UCHorizontalItem();
                item.SelectedColor = Color.FromArgb(223, 110, 65);
                item.Font = new Font("微软雅黑", SysConfig.GetInstance().G_uiConfig.UICateFontSize, FontStyle.Regular, GraphicsUnit.Point, 134);
                item.DataSource = new KeyValuePair<string, string>(row.areaCode, row.areaName);
                item.SelectedItem += new EventHandler(FirstAreaClick);
                item.Name = row.id;
                item.Tag = row.areaName;
                item.Margin = new Padding(SysConfig.GetInstance().G_uiConfig.UICateSpace);
                item.Dock = DockStyle.Fill;
                tableFirstTopMenu.Controls.Add(item);
            }
        }

        /// <summary>
        /// 按页显示桌台:0 空闲 1 开台 2 点单 5 未清台
        /// </summary>
        private void BindRightTable(int nPageIndex)
        {
            int j = 0;
            if (SelectTableList != null)
            {
                List<StoreTable> lstRightTable = SelectTableList.FindAll(p => p.lineNo >= (nPageIndex - 1) * nRightPageSize + 1 && p.lineNo <= nPageIndex * nRightPageSize);
                j = lstRightTable.Count;
                for (int i = 0; i < lstRightTable.Count && i < tablePanel.Controls.Count; i++)
                {
                    UCXxTable uc = tablePanel.Controls[i] as UCXxTable;
                    if (uc == null)
                        continue;
                    int status = lstRightTable[i].status.GetValueOrDefault();
                    uc.SetDataSource(lstRightTable[i]);
                    uc.picSelectImg.Visible = false;
                    uc.BackColor = status == 1 ? openBillingColor : status == 2 ? openOrderColor : status == 5 ? openUnClearTableColor : unSelectedColor;
                    uc.ForeColor = fontColor;
                    uc.Selected -= ucXxTable_Selected;
                    uc.Selected += ucXxTable_Selected;
                    uc.DoubleSelected -= ucXxTable_DoubleSelected;
                    uc.DoubleSelected += ucXxTable_DoubleSelected;
                }
            }
            for (int i = j; i < nRightPageSize && i < tablePanel.Controls.Count; i++)
            {
                UCXxTable uc = tablePanel.Controls[i] as UCXxTable;
                if (uc != null)
                {
                    uc.picSelectImg.Visible = false;
                    uc.BackColor = Color.Transparent;
                    uc.Selected -= ucXxTable_Selected;
                    uc.DoubleSelected -= ucXxTable_DoubleSelected;
                }
            }
        }

        /// <summary>
        /// 双击空闲桌台:开台,开台后可继续点单
        /// </summary>
        private void ucXxTable_DoubleSelected(object sender, SelectXxTableEventArgs e)
        {
            if (e.Sales.status.GetValueOrDefault() != 0)
                return;
            if (this.JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需操作桌台,请切换开单模式!");
                return;
            }
            if (TableParam == null)
                return;
            if (string.IsNullOrEmpty(TableParam.TableId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要操作的桌台!");
                return;
            }
            TableParam.Title = "开台";
            using (FrmTableBilling billing = new FrmTableBilling(TableParam, false))
            {
                billing.StartPosition = FormStartPosition.CenterScreen;
                billing.ShowDialog();
                if (billing.DialogResult != DialogResult.Yes)
                    return;
                RefreshTable();
                if (DrasaRiaMessageBox.ShowConfirmMsg("您是否继续点单?", "提示") == DialogResult.No)
                    return;
                btnStartClock.Visible = false;
                btnEndClock.Visible = false;
                btnResetClock.Visible = false;
                btnZengsong.Visible = true;
                ShopSalesDetailList = null;
                dgvTableDetailInfo.DataSource = null;
                BtnOrder.Visible = false;
                BtnBillingP.Visible = false;
                BtnHzTable.Visible = false;
                BtnMerger.Visible = false;
                BtnClearTable.Visible = false;
                this.BtnPay.BtnText = string.Format("下单    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00M.ToString("N2"));
                PlayOrder();
            }
        }

        /// <summary>
        /// 单击桌台:选中并显示桌台信息
        /// </summary>
        private void ucXxTable_Selected(object sender, SelectXxTableEventArgs e)
        {
            if (e == null || e.Sales == null || e.Sales.id == null)
                return;
            this.VerifyPayAmt = true;
            this.txtKeyWord.Focus();
            if (this.isChangeTable && e.Sales.status.GetValueOrDefault() != 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择空台换桌!");
                return;
            }
            foreach (Control c in tablePanel.Controls)
            {
                if (c is UCXxTable && (c as UCXxTable).picSelectImg != null)
                    (c as UCXxTable).picSelectImg.Visible = false;
            }
            UCXxTable uTable = sender as UCXxTable;
            if (uTable == null)
                return;
            uTable.picSelectImg.Visible = true;
            curUCXxTable = uTable;
            if (TableParam != null)
            {
                TableParam.AreaId = e.Sales.areaId;
                TableParam.AreaCode = e.Sales.areaCode;
                TableParam.AreaName = e.Sales.areaName;
                TableParam.TableId = e.Sales.id;
                TableParam.TableCode = e.Sales.tableCode;
                TableParam.TableName = e.Sales.tableName;
                TableParam.TableStatus = e.Sales.status;
                ClearCustSalesman();
                RefreshSelectedTableInfo();
            }
        }

        /// <summary>
        /// 云端获取当前桌台(含订单)
        /// </summary>
        private APIStoreTable GetTableDetailByTId()
        {
            string tableId = string.IsNullOrEmpty(TableParam.TableId) ? SysConfig.GetInstance().TableId : TableParam.TableId;
            string strWhere = string.Format("storeId={0}&tableId={1}", StoreId, Uri.EscapeDataString(tableId ?? ""));
            ResultModel<TableReturnData> rm = APITableBLL.GetTableDetailByTId(strWhere);
            if (rm == null || !rm.IsSuccess || rm.Data == null)
                return null;
            if (!rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                return null;
            }
            if (string.IsNullOrEmpty(rm.Data.data))
                return null;
            return new JsonFile<APIStoreTable>().GetInstanceByStr(rm.Data.data);
        }
        /// <summary>
        /// 清台后,该桌台不再有待处理的扫码订单
        /// </summary>
        private void TableHandleList()
        {
            List<StoreTable> lstTable = SysConfig.GetInstance().lstStoreTableSys;
            if (lstTable == null || TableParam == null)
                return;
            lstTable.RemoveAll(p => p.id == TableParam.TableId);
            SysConfig.GetInstance().smSVCount = lstTable.Count;
        }
        #endregion
    }
}
