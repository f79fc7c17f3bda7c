/*
 * A WinForms user control that shows one detail line of an advance order for editing and writes
 * each edit back into the bound record. DataSource fills the fields from the detail, binds
 * cmbClient to the header's LstClient and only then attaches change handlers. Every edit runs
 * ChangeDetail, which copies all fields into OrderDetail and raises CallBackAdvanceRow. On Load
 * the row asks ItemBLL for the item's default pid and selects the matching client. Delete-button
 * and label clicks are passed to the owner through DelItemRow and RowClick.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class AdvanceRow : UserControl
    {
        /// <summary>
        /// 订单头数据
        /// </summary>
        public recordAdvanceOrderH AdvanceOrderH { get; set; }
        /// <summary>
        /// 订单从数据
        /// </summary>
        public recordAdvanceOrderDetail OrderDetail { get; set; }
        /// <summary>
        /// 删除事件
        /// </summary>
        public event Action<AdvanceRow> DelItemRow;
        /// <summary>
        /// 数据变更通知事件
        /// </summary>
        public event Action<AdvanceRow> CallBackAdvanceRow;
        /// <summary>
        /// 选择事件
        /// </summary>
        public event Action<object, AdvanceRow> RowClick;
        /// <summary>
        /// 当前停机所属门店id
        /// </summary>
        public string ProStoreId { get; set; }

        public AdvanceRow()
        {
            InitializeComponent();
            // AdvanceRowLoad does its work only if DataSource has already set OrderDetail by the
            // time the control loads; otherwise it returns at its first check.
            Load += AdvanceRowLoad;
        }
        /// <summary>
        /// 加载行信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvanceRowLoad(object sender, EventArgs e)
        {
            // 对明细包含的商品编号进行匹配
            if (OrderDetail == null || string.IsNullOrEmpty(OrderDetail.itemCode))
                return;

            // 通过商品编号获取门店，获取默认加工档口
            var strPid = ItemBLL.getInstance().GetDefaultPid(OrderDetail.itemCode, OrderDetail.pStoreId);
            
            // No default pid for this item and store means the client chosen in DataSource (index
            // 0) stays selected.
            if (string.IsNullOrEmpty(strPid))
                return;

            // 只有多个出品点时才需要切换
            if (AdvanceOrderH.LstClient == null || AdvanceOrderH.LstClient.Count < 2)
                return;
            
            // 如果找到默认的出品点，则变更为默认出品点
            var client = AdvanceOrderH.LstClient.Find(p => (p.id ?? "").Equals(strPid));
            // Clients are matched by id, but the combo is keyed by posId. When DataSource has run,
            // this change raises CmbPrintSelectedValueChanged, so the new posclientId is written
            // into OrderDetail and CallBackAdvanceRow fires.
            if (client != null)
                cmbClient.SelectedValue = client.posId;
        }
        /// <summary>
        /// 供使用的行号
        /// </summary>
        public Label LblLino
        {
            // Returns the label itself, so callers can change the row number after DataSource has
            // set it from sortNo.
            get { return lblLino; }
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        /// <param name="orderH"></param>
        /// <param name="detail"></param>
        public void DataSource(recordAdvanceOrderH orderH, recordAdvanceOrderDetail detail)
        {
            AdvanceOrderH = orderH;
            OrderDetail = detail;
            // The fields are filled before any TextChanged handler is attached, so the first
            // binding does not run ChangeDetail or raise CallBackAdvanceRow.
            lblLino.Text = OrderDetail.sortNo.ToString();
            lblItemName.Text = OrderDetail.itemName;
            txtSalesQty.Text = OrderDetail.itemQty.ToString();
            txtitemRetailPrice.Text = OrderDetail.itemRetailPrice.ToString();
            txtSpec.Text = OrderDetail.itemSpec;
            txtrequirements.Text = OrderDetail.requirements;
            txtblessingWord.Text = OrderDetail.blessingWord;
            txtPicInfo.Text = OrderDetail.picInfo;

            // 出品点设定
            cmbClient.SelectedValueChanged -= CmbPrintSelectedValueChanged;
            cmbClient.DataSource = orderH.LstClient;
            cmbClient.DisplayMember = "posName";
            cmbClient.ValueMember = "posId";
            // This needs orderH.LstClient to hold at least one item; on an empty or null source,
            // WinForms throws ArgumentOutOfRangeException here.
            cmbClient.SelectedIndex = 0;

            // 输入检测事件
            txtSpec.TextChanged += TxtSpecTextChanged;
            txtSalesQty.TextChanged += TxtSalesQtyTextChanged;
            txtitemRetailPrice.TextChanged += TxtitemRetailPriceTextChanged;
            cmbClient.SelectedValueChanged += CmbPrintSelectedValueChanged;
            txtrequirements.TextChanged += TxtrequirementsTextChanged;
            txtblessingWord.TextChanged += TxtblessingWordTextChanged;
            // This shares the blessing-word handler. Every handler only calls ChangeDetail, so
            // which handler runs makes no difference.
            txtPicInfo.TextChanged += TxtblessingWordTextChanged;

            // 选中事件
            lblSpec.Click += PresentClick;
            lblrequirements.Click += PresentClick;
            lblblessingWord.Click += PresentClick;
            lblPicInfo.Click += PresentClick;
        }

        /// <summary>
        /// 名称选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PresentClick(object sender, EventArgs e)
        {
            // The clicked label is passed on as sender, so a subscriber can tell which field was
            // clicked.
            if (RowClick != null)
                RowClick(sender, this);
        }

        /// <summary>
        /// 祝词修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtblessingWordTextChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }

        /// <summary>
        /// 制作要求修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtrequirementsTextChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }
        /// <summary>
        /// 出品点切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbPrintSelectedValueChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }

        /// <summary>
        /// 单价修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtitemRetailPriceTextChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }
        /// <summary>
        /// 数量修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSalesQtyTextChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }

        /// <summary>
        /// 商品规格修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TxtSpecTextChanged(object sender, EventArgs e)
        {
            ChangeDetail();
        }

        /// <summary>
        /// 数据变更
        /// </summary>
        private void ChangeDetail()
        {
            // All fields are copied on every change, not just the one that was edited, so
            // OrderDetail always matches the whole row.
            OrderDetail.itemSpec = txtSpec.Text;

            decimal number;
            // 检查输入类型是否输入数字
            if (decimal.TryParse(txtSalesQty.Text, out number) && number >= 0)
            {
                OrderDetail.itemQty = number;
            }
            else
            {
                txtSalesQty.Text = "";
            }
            // 检查输入类型是否正确
            if (decimal.TryParse(txtitemRetailPrice.Text, out number) && number >= 0)
            {
                OrderDetail.itemRetailPrice = number;
            }
            else
            {
                // The price box is disabled in the designer, so this mostly applies to text that
                // was set in code.
                txtitemRetailPrice.Text = "";
            }
            var client = cmbClient.SelectedItem as POSClientModel;
            // With no selection, or an empty posId, the previous posclientId and posclientName are
            // kept.
            if (client != null && !string.IsNullOrEmpty(client.posId))
            {
                OrderDetail.posclientId = client.posId ?? "";
                OrderDetail.posclientName = client.posName;
            }
            
            OrderDetail.requirements = txtrequirements.Text;
            OrderDetail.blessingWord = txtblessingWord.Text;
            OrderDetail.picInfo = txtPicInfo.Text;

            // This is raised only after every field has been written, so listeners see the
            // complete updated detail.
            if(CallBackAdvanceRow!=null)
                CallBackAdvanceRow(this);
        }

        /// <summary>
        /// 明细行删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelClick(object sender, EventArgs e)
        {
            // The row does not remove itself; it only hands itself to the DelItemRow subscriber.
            if (DelItemRow != null)
                DelItemRow(this);
        }
    }
}
