/*
 * A modal picker that lists stores, vendors or categories one page at a time and hands the chosen
 * row back through public fields. The constructor fixes the mode from its argument, sets the
 * title, skins the buttons and sets PageSize. Shown then runs the first DataBind and attaches the
 * pager handler. DataBind reads Type, the search text and the pager's PageIndex and PageSize, and
 * sends the call to one of three loaders. Each loader turns its results into numbered
 * StoreInfoData rows, so the same grid columns and click handling work in every mode. Choosing a
 * row with the link column or the OK button copies two of its values into selectStoreName and
 * TypeName and sets DialogResult to OK.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    /// <summary>
    /// This is a borderless picker dialog. It lists stores, vendors or categories page by page and
    /// returns the chosen row through public fields with DialogResult.OK.
    /// </summary>
    public class FrmStore : BaseForm
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tbpHome;
        private Panel pnlTitle;
        private Panel panel3;
        private PictureBox btnClose;
        private Panel pnlSelect;
        private Panel pnlList;
        private TDataGridView dgvStore;
        private Panel pnlFy;
        private PagerControl pagerControl1;
        private Panel panel5;
        private TextBoxWatermark.WatermarkTextBox txtCondition;
        private TButton btnQuery;
        private TButton btnOK;
        private Label label1;
        /// <summary>
        /// btnOK_Click reads cells by the column names "storeName" and "factAddress", and
        /// dgvStore_CellClick matches "Operation" by DataPropertyName, so renaming these columns
        /// would break selection.
        /// </summary>
        private DataGridViewLinkColumn Operation;
        private DataGridViewTextBoxColumn leq;
        private DataGridViewTextBoxColumn storeName;
        private DataGridViewTextBoxColumn factAddress;
        private DataGridViewTextBoxColumn id;
       /// <summary>
       /// This holds the store name in Store mode and the vendor or category code in the other
       /// modes.
       /// </summary>
       public string  selectStoreName = string.Empty;
       /// <summary>
       /// This holds the store address in Store mode and the vendor or category name in the other
       /// modes.
       /// </summary>
       public string TypeName = string.Empty;
        /// <summary>
        /// This selects the mode and must be "Store", "Vendor" or anything else for categories. It
        /// is read by DataBind, showText and showTextTitle.
        /// </summary>
        public string Type = string.Empty;

        public FrmStore(string strType)
        {
            this.InitializeComponent();
            // The title bar and the panel behind the close button get the same skin colour, so the
            // button's backdrop blends into the bar.
            this.panel3.BackColor = this.pnlTitle.BackColor = base.GetColor();
            this.Type = strType;
            // The title depends on Type, so Type must be assigned before this call.
            this.showTextTitle();
            this.InitForm();
            // This must be set before the first DataBind in FrmStore_Shown, since every query
            // reads PageSize.
            this.pagerControl1.PageSize = 20;
            this.dgvStore.EnableHeadersVisualStyles = false;
            // These lines run after InitializeComponent, so they replace the LightCyan alternating
            // style and give the default row style a background colour it did not have.
            this.dgvStore.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#fffcf5");
            this.dgvStore.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#f1efeb");
            this.dgvStore.RowTemplate.Height = 40;
        }

        /// <summary>
        /// The query goes back to page 1 so that a new filter starts at its first page and not at
        /// the page the previous results were on.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
           this.pagerControl1.PageIndex = 1;
           this.DataBind();
        }

        /// <summary>
        /// Unlike the link column, this reads the values from the grid cells of the current row
        /// rather than from the bound list.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
          
                if(this.dgvStore.CurrentCell != null && this.dgvStore.CurrentCell.RowIndex > -1)
                {
                    int rowIndex = this.dgvStore.CurrentCell.RowIndex;
                    this.selectStoreName = this.dgvStore.Rows[rowIndex].Cells["storeName"].Value.ToString();
                    this.TypeName = this.dgvStore.Rows[rowIndex].Cells["factAddress"].Value.ToString();
                }
                // The dialog returns OK even when no row is current, and the caller then gets
                // whatever selectStoreName and TypeName already held, starting as empty strings.
                base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Loading runs here and not in the constructor, so the form is already on screen when the
        /// first query and its waiting dialog run.
        /// </summary>
        private void FrmStore_Shown(object sender, EventArgs e)
        {
            this.DataBind();
            this.txtCondition.Focus();
            this.showText();
            // The handler is attached after the first load, so each later page change re-runs
            // DataBind for the pager's current PageIndex.
            this.pagerControl1.OnPageChanged += new EventHandler(this.pagerControl1_OnPageChanged);
        }


        /// <summary>
        /// The close button leaves DialogResult unset, so a caller using ShowDialog gets Cancel and
        /// should ignore the public fields.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }


        /// <summary>
        /// This picks button images by SysConfig Skin: 2 and 3 each have their own image, and any
        /// other value gets the default one.
        /// </summary>
        private void InitForm()
        {
            string strImagePath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                strImagePath = Utils.GetFilePath("icon/SalesPic/cizuan_button.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                strImagePath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            }
            else
            {
                strImagePath = Utils.GetFilePath("icon/SalesPic/button_default.png");
            }

            // The empty-path check guards against GetFilePath returning nothing. When it does,
            // both buttons keep the grey flat look from InitializeComponent.
            if (!string.IsNullOrEmpty(strImagePath))
            {
                btnOK.FlatAppearance.BorderSize = 0;
                btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                // Each button loads its own Image from the same path, so the two buttons do not
                // share one Image instance.
                btnOK.BackgroundImage = Image.FromFile(strImagePath);
                btnOK.BackColor = Color.Transparent;

                btnQuery.BackgroundImageLayout = ImageLayout.Stretch;
                btnQuery.FlatAppearance.BorderSize = 0;
                btnQuery.BackgroundImage = Image.FromFile(strImagePath);
                btnQuery.BackColor = Color.Transparent;
            }

            string strImgPath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_keyword_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_keyword_blue.png");
            }
            else
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_keyword.png");
            }

            if (SysConfig.GetInstance().Skin == 2)
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_num_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_num_blue.png");
            }
            else
            {
                strImgPath = Utils.GetFilePath("icon/salespic/btn_num.png");
            }

            // The close button gets the same image whatever the skin.
            strImgPath = Utils.GetFilePath("icon/salespic/btn_close.png");
            if (!string.IsNullOrEmpty(strImgPath))
            {
                btnClose.ForeColor = Color.White;
                btnClose.BackgroundImageLayout = ImageLayout.Stretch;
                btnClose.BackgroundImage = Image.FromFile(strImgPath);
            }
        }
       
       /// <summary>
        /// 获取门店信息
        /// </summary>
        public void StoreBind()
        {
            // The filter is trimmed, so text made only of spaces is sent as an empty string.
            string strCont = this.txtCondition.Text.Trim();
            // Stores are queried under the parent id when one is set; otherwise the current store
            // id is used.
            string storeID = SysConfig.GetInstance().G_StoreInfo.ParentId != null ? SysConfig.GetInstance().G_StoreInfo.ParentId : base.StoreId;
            ReturnStoreInfoExend reStoreInfo = new ReturnStoreInfoExend();

            // The query runs inside FrmWaiting. A failure comes back through f.Message and is not
            // thrown here.
            FrmWaiting f = new FrmWaiting(delegate(object obj, EventArgs args)
            {
                // The result comes out through the captured reStoreInfo, which is read only after
                // ShowDialog returns.
                reStoreInfo = GoodsTrafficBLL.getStoreInfoExend(strCont, storeID, base.StaffName, pagerControl1.PageIndex, pagerControl1.PageSize).Data;

            }, 60, "正在获取门店信息,请稍后...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog();
            // On an error the message is shown and the grid keeps its previous rows, because
            // DataSource is cleared only after this check.
            if (!string.IsNullOrEmpty(f.Message))
            {
                DrasaRiaMessageBox.ShowMsg(f.Message);
                return;
            }
            // Clearing first means an empty store result leaves an empty grid, though the pager is
            // not redrawn.
            dgvStore.DataSource = null;
            // A null result, null records or zero records leave the grid empty.
            if (reStoreInfo != null && reStoreInfo.records != null && reStoreInfo.records.Count > 0)
            {
                // Your own store is removed after paging, so a page can show fewer than PageSize
                // rows while the numbering still follows the page offset.
                List<StoreInfoData> remList = reStoreInfo.records.FindAll(p => p.id != base.StoreId);
                // Row numbers continue across pages: on page 3 with 20 rows per page the offset is
                // (3 - 1) * 20 = 40, so rows are numbered 41, 42 and so on.
                int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
                int nSeq = 1;
                // nSeq++ returns its value before it increments, so the first kept row gets
                // sPageNo + 1.
                remList.ForEach(p => p.leq = sPageNo + nSeq++);
                dgvStore.DataSource = remList;
                pagerControl1.DrawControl(reStoreInfo.total - 1);
            }
        }

        /// <summary>
        /// This handler is attached in FrmStore_Shown, so page changes before the form is shown do
        /// not trigger a query.
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.DataBind();
        }

        /// <summary>
        /// The link column shows the same "选择" text on every row because UseColumnTextForLinkValue
        /// is set. A click on any other column only moves the current cell.
        /// </summary>
        private void dgvStore_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. The column match ignores case against the "Operation"
            // DataPropertyName.
            if (e.RowIndex != -1 && string.Compare(this.dgvStore.Columns[e.ColumnIndex].DataPropertyName, "operation", true) == 0)
            {
                // All three loaders bind a List<StoreInfoData>, so this cast holds in every mode.
                // After a load that found nothing, DataSource is null and the click does nothing.
                List<StoreInfoData> list = (List<StoreInfoData>)this.dgvStore.DataSource;
                if (list != null)
                {
                    // This indexes the bound list by grid row index, so the grid rows must stay in
                    // the same order as the list.
                    StoreInfoData model = list[e.RowIndex];
                    this.selectStoreName = model.storeName;
                    this.TypeName = model.factAddress;
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Any exception from drawing is caught and ignored, so painting never throws out of this
        /// handler.
        /// </summary>
        private void FrmStore_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // This draws a 1-pixel #bbbbbb border inside the 1-pixel form padding. Without the
                // padding, the docked layout would cover it.
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                    System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

		/// <summary>
		/// This runs from Shown, the query button and page changes. It reads Type each time it is
		/// called, so changing Type later changes which loader runs.
		/// </summary>
		public void DataBind()
		{
            // Only "Store" and "Vendor" are matched, and the match is case-sensitive. Any other
            // value, including an empty one, lists categories.
            switch (Type)
            {
                case "Store":
                    StoreBind();
                    break;
                case "Vendor":
                    VendorBind();
                    break;
                default:
                    CategoryDate();
                    break;
            }
		}
        /// <summary>
        /// 输入框input提示词
        /// </summary>
        public void showText()
        {
            switch (Type)
            {
                case "Store":
                    TextBoxTool.SetWatermark(this.txtCondition, "请输入店铺名称搜索");
                    break;
                case "Vendor":
                    TextBoxTool.SetWatermark(this.txtCondition, "请输入名称/编码搜索");
                    break;
                default:
                    TextBoxTool.SetWatermark(this.txtCondition, "请输入名称/编码搜索");
                    break;
            }
        }
        /// <summary>
        /// 标题文本提示
        /// </summary>
        public void showTextTitle()
        {
            switch (Type)
            {
                case "Store":
                    this.label1.Text = "请选择调入门店";
                    break;
                case "Vendor":
                    this.label1.Text = "请选择供应商";
                    break;
                default:
                    this.label1.Text = "请选择类别";
                    break;
            }
        }
     
        /// <summary>
        /// 供应商信息查询
        /// </summary>
        public void VendorBind()
        {
            string strCont = this.txtCondition.Text.Trim();
            ResultModel<List<VendorMaster>> res = VendorBLL.getInstance().GetResultMoudle(strCont, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);
            // Numbering matches StoreBind: page 2 with 20 rows per page gives an offset of 20, so
            // the rows are numbered 21, 22 and so on. No rows are filtered out here, so the
            // numbers have no gaps.
            int sPageNo = (pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
            int nSeq = 1;
            res.Data.ForEach(p => p.LineNo = sPageNo + nSeq++);
            List<VendorMaster> list = res.Data;
            // Vendors are copied into StoreInfoData so that the grid's bound columns and the cast
            // in dgvStore_CellClick work the same as in Store mode.
            List<StoreInfoData> Liststore = new List<StoreInfoData>();
            this.dgvStore.DataSource = null;
            if (list != null && list.Count > 0)
            {
                foreach (VendorMaster mod in list)
                {
                    StoreInfoData store = new StoreInfoData();
                    store.leq = mod.LineNo;
                    // The vendor code goes into storeName and the vendor name into factAddress, so
                    // the caller gets the code in selectStoreName and the name in TypeName.
                    store.storeName = mod.VendorCode;
                    store.factAddress = mod.VendorName;
                    store.id = mod.Id;
                    Liststore.Add(store);
                }
                // Vendor binding clears the grid first, though an empty result leaves the pager in
                // place.
                this.dgvStore.DataSource = Liststore;
                // The pager is redrawn only when there are rows. An empty result leaves its
                // previous page count.
                this.pagerControl1.DrawControl(res.TTLCount - 1);
            }
        }
        /// <summary>
        /// 类别信息查询
        /// </summary>
        public void CategoryDate()
        {
            string strCont = this.txtCondition.Text.Trim();
            ResultModel<List<CategoryMaster>> res = CategoryBLL.getInstance().GetResultMoudle(strCont, string.Empty, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            res.Data.ForEach(p => p.LineNo = sPageNo + nSeq++);
            List<CategoryMaster> list = res.Data;
            List<StoreInfoData> Liststore = new List<StoreInfoData>();
            this.dgvStore.DataSource = null;
            if (list != null && list.Count > 0)
            {
                foreach (CategoryMaster mod in list)
                {
                    StoreInfoData store = new StoreInfoData();
                    store.leq = mod.LineNo;
                    // This uses the same mapping as vendors: the category code becomes storeName
                    // and the category name becomes factAddress.
                    store.storeName = mod.CateCode;
                    store.factAddress = mod.CateName;
                    store.id = mod.Id;
                    Liststore.Add(store);
                }
                this.dgvStore.DataSource = Liststore;
                this.pagerControl1.DrawControl(res.TTLCount - 1);
            }
        }
 

        /// <summary>
        /// The base Dispose runs whether or not components exists, so the form's own controls are
        /// still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds a single-column table of four rows: a 60-pixel title bar, a 50-pixel search
        /// bar, a grid that fills the remaining height and a 45-pixel pager. The grid columns bind
        /// by DataPropertyName to StoreInfoData's leq, storeName, factAddress and id, and id is
        /// hidden but kept bound. The form is borderless at 600 by 500 with 1-pixel padding, and
        /// the Shown and Paint handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dg = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.tbpHome = new TableLayoutPanel();
            this.pnlFy = new Panel();
            this.pagerControl1 = new PagerControl();
            this.pnlTitle = new Panel();
            this.label1 = new Label();
            this.panel3 = new Panel();
            this.btnClose = new PictureBox();
            this.pnlSelect = new Panel();
            this.btnQuery = new TButton();
            this.btnOK = new TButton();
            this.panel5 = new Panel();
            this.txtCondition = new TextBoxWatermark.WatermarkTextBox();
            this.pnlList = new Panel();
            this.dgvStore = new TDataGridView();
            this.Operation = new DataGridViewLinkColumn();
            this.leq = new DataGridViewTextBoxColumn();
            this.storeName = new DataGridViewTextBoxColumn();
            this.factAddress = new DataGridViewTextBoxColumn();
            this.id = new DataGridViewTextBoxColumn();
            this.tbpHome.SuspendLayout();
            this.pnlFy.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlSelect.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStore)).BeginInit();
            base.SuspendLayout();
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tbpHome.Controls.Add(this.pnlFy, 0, 3);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlSelect, 0, 1);
            this.tbpHome.Controls.Add(this.pnlList, 0, 2);
            this.tbpHome.Dock = DockStyle.Fill;
            this.tbpHome.Location = new Point(1, 1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
            this.tbpHome.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tbpHome.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tbpHome.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
            this.tbpHome.Size = new Size(598, 498);
            this.tbpHome.TabIndex = 0;
            this.pnlFy.Controls.Add(this.pagerControl1);
            this.pnlFy.Dock = DockStyle.Fill;
            this.pnlFy.Location = new Point(0, 453);
            this.pnlFy.Margin = new Padding(0);
            this.pnlFy.Name = "pnlFy";
            this.pnlFy.Size = new Size(598, 45);
            this.pnlFy.TabIndex = 3;
            this.pagerControl1.BackColor = Color.White;
            this.pagerControl1.Dock = DockStyle.Fill;
            this.pagerControl1.Location = new Point(0, 0);
            this.pagerControl1.Margin = new Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = RightToLeft.No;
            this.pagerControl1.Size = new Size(598, 45);
            this.pagerControl1.TabIndex = 7;
            this.pnlTitle.BackColor = Color.WhiteSmoke;
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Controls.Add(this.panel3);
            this.pnlTitle.Dock = DockStyle.Fill;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Margin = new Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(598, 60);
            this.pnlTitle.TabIndex = 0;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("黑体", 24f);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(239, 33);
            this.label1.TabIndex = 19;
            this.label1.Text = "请选择调入门店";
            this.panel3.BackColor = Color.Silver;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Location = new Point(538, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(60, 60);
            this.panel3.TabIndex = 18;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Location = new Point(19, 18);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlSelect.Controls.Add(this.btnQuery);
            this.pnlSelect.Controls.Add(this.btnOK);
            this.pnlSelect.Controls.Add(this.panel5);
            this.pnlSelect.Dock = DockStyle.Fill;
            this.pnlSelect.Location = new Point(0, 60);
            this.pnlSelect.Margin = new Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new Size(598, 50);
            this.pnlSelect.TabIndex = 1;
            this.btnQuery.BackColor = Color.Gray;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatStyle = FlatStyle.Flat;
            this.btnQuery.Font = new Font("黑体", 14f);
            this.btnQuery.ForeColor = Color.White;
            this.btnQuery.FunctionName = null;
            this.btnQuery.Location = new Point(250, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(82, 40);
            this.btnQuery.TabIndex = 270;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnOK.BackColor = Color.Gray;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("黑体", 14f);
            this.btnOK.ForeColor = Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new Point(363, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(82, 40);
            this.btnOK.TabIndex = 271;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.panel5.BackgroundImage = Properties.Resources.all_searchMin;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Controls.Add(this.txtCondition);
            this.panel5.Location = new Point(8, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(227, 40);
            this.panel5.TabIndex = 269;
            this.txtCondition.BorderStyle = BorderStyle.None;
            this.txtCondition.EmptyTextTip = null;
            this.txtCondition.Font = new Font("宋体", 14f);
            this.txtCondition.Location = new Point(7, 9);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new Size(209, 22);
            this.txtCondition.TabIndex = 0;
            this.pnlList.Controls.Add(this.dgvStore);
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.Location = new Point(0, 110);
            this.pnlList.Margin = new Padding(0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new Size(598, 343);
            this.pnlList.TabIndex = 2;
            this.dgvStore.AllowUserToAddRows = false;
            this.dgvStore.AllowUserToDeleteRows = false;
            this.dgvStore.AllowUserToResizeRows = false;
            dg.BackColor = Color.LightCyan;
            this.dgvStore.AlternatingRowsDefaultCellStyle = dg;
            this.dgvStore.BackgroundColor = Color.White;
            this.dgvStore.BorderStyle = BorderStyle.None;
            this.dgvStore.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle.Font = new Font("宋体", 10f, FontStyle.Bold);
            dataGridViewCellStyle.ForeColor = Color.Black;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            this.dgvStore.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvStore.ColumnHeadersHeight = 41;
            this.dgvStore.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStore.Columns.AddRange(new DataGridViewColumn[]
            {
                this.Operation,
                this.leq,
                this.storeName,
                this.factAddress,
                this.id
            });
            this.dgvStore.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvStore.CustomGridColumns = null;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 10f);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvStore.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStore.Dock = DockStyle.Fill;
            this.dgvStore.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvStore.EnableHeadersVisualStyles = false;
            this.dgvStore.GridColor = SystemColors.GradientInactiveCaption;
            this.dgvStore.Location = new Point(0, 0);
            this.dgvStore.Name = "dgvStore";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("宋体", 10f);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvStore.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStore.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new Font("宋体", 10f);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            this.dgvStore.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvStore.RowTemplate.Height = 40;
            this.dgvStore.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStore.Size = new Size(598, 343);
            this.dgvStore.TabIndex = 28;
            this.dgvStore.CellClick += new DataGridViewCellEventHandler(this.dgvStore_CellClick);
            this.Operation.ActiveLinkColor = Color.Empty;
            this.Operation.DataPropertyName = "Operation";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle5;
            this.Operation.HeaderText = "操作";
            this.Operation.LinkColor = Color.Empty;
            this.Operation.MinimumWidth = 45;
            this.Operation.Name = "Operation";
            this.Operation.Resizable = DataGridViewTriState.True;
            this.Operation.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Operation.Text = "选择";
            this.Operation.UseColumnTextForLinkValue = true;
            this.Operation.VisitedLinkColor = Color.Empty;
            this.Operation.Width = 50;
            this.leq.DataPropertyName = "leq";
            this.leq.HeaderText = "序号";
            this.leq.MinimumWidth = 45;
            this.leq.Name = "leq";
            this.leq.ReadOnly = true;
            this.leq.Width = 45;
            this.storeName.DataPropertyName = "storeName";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.storeName.DefaultCellStyle = dataGridViewCellStyle6;
            this.storeName.HeaderText = "店铺名称";
            this.storeName.MinimumWidth = 160;
            this.storeName.Name = "storeName";
            this.storeName.ReadOnly = true;
            this.storeName.Width = 160;
            this.factAddress.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.factAddress.DataPropertyName = "factAddress";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.factAddress.DefaultCellStyle = dataGridViewCellStyle7;
            this.factAddress.HeaderText = "地址";
            this.factAddress.MinimumWidth = 140;
            this.factAddress.Name = "factAddress";
            this.factAddress.ReadOnly = true;
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(600, 500);
            base.Controls.Add(this.tbpHome);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FrmStore";
            base.Padding = new Padding(1);
            this.Text = "门店信息";
            base.Shown += new EventHandler(this.FrmStore_Shown);
            base.Paint += new PaintEventHandler(this.FrmStore_Paint);
            this.tbpHome.ResumeLayout(false);
            this.pnlFy.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStore)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
