/*
 * Lets the user register barcode scales (IP, name, PLU type) for one brand and save them. The
 * caller should set LstScale before the form loads, since a null LstScale is treated as empty. On
 * Load, the scales of this brand are copied into PluTypeList. Add and Delete change only that
 * in-memory list and rebind the grid. Save writes the list through the BarCodeAll instance and
 * closes with OK, while Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using DrasaRia.BarCodeComm;
using DrasaRia.Common;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 条码秤设置：登记一个品牌的条码秤（IP、名称、PLU类型），保存到 BarCode\{品牌}_IPelecPLUType.ini
    /// </summary>
    public partial class FrmBarCcSet : BaseForm
    {
        private readonly BarCodesCaleType barCodesCaleType;
        private readonly string brand;

        /// <summary>
        /// 已登记的条码秤（全部品牌）
        /// </summary>
        public List<BarCodeSetData> LstScale { get; set; }

        /// <summary>
        /// 本品牌保存后的条码秤
        /// </summary>
        public List<BarCodeSetData> PluTypeList { get; set; }

        public FrmBarCcSet(BarCodesCaleType barCodesCaleType)
        {
            InitializeComponent();
            this.barCodesCaleType = barCodesCaleType;
            // Brand code is the enum's integer value as text, e.g. "3"; it is matched against
            // BarCodeSetData.Brand when filtering and stored on new entries.
            brand = ((int)barCodesCaleType).ToString();
        }

        private void FrmBarCcSet_Load(object sender, EventArgs e)
        {
            // FindAll builds a new list, so adding or deleting here leaves LstScale unchanged.
            PluTypeList = (LstScale ?? new List<BarCodeSetData>()).FindAll(p => brand.Equals(p.Brand));
            // A throwaway entry is created only to turn the brand code into its display name.
            lblTitle.Text = new BarCodeSetData() { Brand = brand }.BrandName + "条码秤设置";
            BindScale();
        }

        private void BindScale()
        {
            // Clearing the source first makes the grid rebind, because reassigning the same List
            // instance would not show rows that were added or removed.
            dgvScale.DataSource = null;
            dgvScale.DataSource = PluTypeList;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string ip = txtIP.Text.Trim();
            string name = txtIPName.Text.Trim();
            IPAddress address;
            if (!IPAddress.TryParse(ip, out address) || ip.Split('.').Length != 4)
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的IP地址！");
                txtIP.Focus();
                return;
            }
            if (string.IsNullOrEmpty(name))
            {
                DrasaRiaMessageBox.ShowMsg("请输入条码秤名称！");
                txtIPName.Focus();
                return;
            }
            // An IP is rejected if it is already registered under any brand or already added in
            // this session.
            if ((LstScale ?? new List<BarCodeSetData>()).Exists(p => ip.Equals(p.IP)) || PluTypeList.Exists(p => ip.Equals(p.IP)))
            {
                DrasaRiaMessageBox.ShowMsg("该IP的条码秤已登记！");
                return;
            }
            string pluType = cmbPLUType.Text.Trim();
            PluTypeList.Add(new BarCodeSetData() { IP = ip, IPName = name, Brand = brand, PLUType = pluType, PLUTypeName = pluType, IPAndName = ip + "：" + name });
            BindScale();
            txtIP.Text = string.Empty;
            txtIPName.Text = string.Empty;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvScale.CurrentRow == null || dgvScale.CurrentRow.Index < 0)
            {
                DrasaRiaMessageBox.ShowMsg("请选择要删除的条码秤！");
                return;
            }
            // The grid is bound straight to PluTypeList, so the row index equals the list index.
            PluTypeList.RemoveAt(dgvScale.CurrentRow.Index);
            BindScale();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            BarCodeAll.GetInstance().SaveScale(PluTypeList, BarCodeAll.GetInstance().GetBrandFile(barCodesCaleType));
            if (barCodesCaleType == BarCodesCaleType.TLD)
            {
                // Toledo downloads read the shared device list, so it is rebuilt from the saved scales.
                BarCodeAll.GetInstance().SaveTldScale(PluTypeList.OrderBy(p => p.IPName).ToList());
            }
            // OK tells the caller that PluTypeList now holds the saved list.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
