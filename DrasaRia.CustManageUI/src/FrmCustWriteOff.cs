/*
 * Shows the service items a member holds in a grid and submits the quantities typed into it as one
 * use request. Load writes the member into the header and calls LoadItems, which fetches the items
 * for this store and member, parses the JSON reply into itemList and binds that list to the grid.
 * Cell validation and the OK handler both read itemList by row index. OK commits the edit, keeps
 * rows with a positive quantity, runs the member check, sends one CustItemUse and closes with OK
 * only when the server answers code "0". SelectCustomer must be set before Load, which reads it.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 兑换核销: lists the service items the member holds and uses the quantities entered in the
    /// 本次使用 column.
    /// </summary>
    public partial class FrmCustWriteOff : BaseForm
    {
        /// <summary>
        /// Bound straight to the grid and replaced on each LoadItems, so grid row n is itemList[n];
        /// entered quantities land in each item's CurUseQty.
        /// </summary>
        private List<CustItemMaster> itemList = new List<CustItemMaster>();

        /// <summary>
        /// The member whose items are used; set by the caller before ShowDialog.
        /// </summary>
        public CustMaster SelectCustomer { get; set; }

        public FrmCustWriteOff()
        {
            InitializeComponent();
        }

        private void FrmCustWriteOff_Load(object sender, EventArgs e)
        {
            lblCust.Text = string.Format("会员:{0}({1})", SelectCustomer.custName, SelectCustomer.custCode);
            dgvItem.AutoGenerateColumns = false;
            LoadItems();
        }

        private void LoadItems()
        {
            string storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().GetAllCustItem(StoreId, SelectCustomer.id, storeSysCode);
            // A result counts as success only when the call succeeded, Data is present and its
            // code is "0". On failure the server's msg is shown when non-empty; otherwise the
            // fixed text is shown with ErrorMessage appended.
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "会员兑换商品查询失败" + rm.ErrorMessage, "提示");
                return;
            }
            // A null parse result becomes an empty list, so the later Where and row lookups never
            // see null.
            itemList = new JsonFile<List<CustItemMaster>>().GetInstanceByStr(rm.Data.data) ?? new List<CustItemMaster>();
            // Clearing DataSource first drops the old binding before the new list is bound.
            dgvItem.DataSource = null;
            dgvItem.DataSource = itemList;
        }

        private void dgvItem_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (dgvItem.Columns[e.ColumnIndex].Name != "colCurUseQty")
            {
                return;
            }
            decimal qty;
            // Text that is not a decimal, a negative value or a value above the row's usableQty is
            // refused. For example, with usableQty 3, "4" and "-1" keep focus in the cell and "2"
            // is accepted.
            if (!decimal.TryParse(e.FormattedValue + "", out qty) || qty < 0 || qty > itemList[e.RowIndex].usableQty)
            {
                DrasaRiaMessageBox.ShowMsg("本次使用数量不能大于可用数量！");
                e.Cancel = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so its quantity reaches CurUseQty and passes
            // validation before the filter reads it.
            dgvItem.EndEdit();
            // Only positive quantities are sent. Rows holding 0, 2 and 0 give one UseList entry.
            List<CustItemMaster> useItems = itemList.Where(p => p.CurUseQty > 0).ToList();
            if (useItems.Count == 0)
            {
                DrasaRiaMessageBox.ShowMsg("请输入本次使用数量！");
                return;
            }
            // When the check returns false, the use goes ahead without a password dialog unless
            // CustPwdValid is "0", which blocks it. When the check returns true, the password
            // dialog must end in OK to continue.
            if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(SelectCustomer))
            {
                if (SysConfig.GetInstance().G_CustPointConfig.CustPwdValid == "0")
                {
                    DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许做单!");
                    return;
                }
            }
            else
            {
                FrmVerifyCustomer verify = new FrmVerifyCustomer(SelectCustomer.password, SelectCustomer.custName, SelectCustomer);
                verify.StartPosition = FormStartPosition.CenterScreen;
                verify.ShowDialog();
                if (verify.DialogResult != DialogResult.OK)
                {
                    return;
                }
            }
            string storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            string storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            CustItemUse use = new CustItemUse
            {
                storeSysCode = storeSysCode,
                storeId = StoreId,
                storeName = storeName,
                custId = SelectCustomer.id,
                custCode = SelectCustomer.custCode,
                custName = SelectCustomer.custName,
                posId = POSId,
                handoverId = SysConfig.GetInstance().HandoverHId,
                cashierId = StaffId,
                cashierCode = StaffCode,
                cashierName = StaffName,
                custStoreId = SelectCustomer.storeId,
                custStoreName = SelectCustomer.storeName,
                custStoreSysCode = SelectCustomer.storeSysCode,
                useList = useItems.Select(p => new UseList
                {
                    storeSysCode = storeSysCode,
                    storeId = StoreId,
                    storeName = storeName,
                    id = p.id,
                    useQty = p.CurUseQty.ToString()
                }).ToList()
            };
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().UseCustItem(use);
            if (!rm.IsSuccess || rm.Data == null || !rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg) ? rm.Data.msg : "兑换核销失败", "提示");
                return;
            }
            // The business log is written only after the server accepted the use. It lists each
            // item as name x quantity.
            Log.SaveLogByBusiness(string.Format("会员{0}兑换核销:{1}", SelectCustomer.custCode, string.Join(",", useItems.Select(p => p.itemName + "x" + p.CurUseQty))));
            DrasaRiaMessageBox.ShowMsg("兑换核销成功！", "提示");
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }
    }
}
