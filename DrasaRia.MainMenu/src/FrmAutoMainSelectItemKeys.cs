/*
 * A keypad dialog where an item barcode or code is typed. From two characters on, the list shows
 * up to 20 cached items whose code starts with the text; clicking one returns it in CurrentItem,
 * while Enter on the text box or keypad returns the typed code in CurrentItemCode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 自助收银按键选商品:输入条码或编码,可从匹配的商品中点选.
    /// 点选时由 CurrentItem 返回商品,直接确定时由 CurrentItemCode 返回录入的编码.
    /// </summary>
    public partial class FrmAutoMainSelectItemKeys : BaseForm
    {
        /// <summary>
        /// 录入的商品编码
        /// </summary>
        public string CurrentItemCode { get; set; } = string.Empty;

        /// <summary>
        /// 点选的商品
        /// </summary>
        public ItemMaster CurrentItem { get; set; }

        public FrmAutoMainSelectItemKeys()
        {
            InitializeComponent();
            // DisplayMember makes each list row show ItemName.
            lstItems.DisplayMember = "ItemName";
            this.Shown += (s, e) => txtItemCode.Focus();
        }

        private void txtItemCode_TextChanged(object sender, EventArgs e)
        {
            string strKeyword = txtItemCode.Text.Trim();
            // Old matches are cleared on every change, so text shorter than two characters leaves
            // the list empty.
            lstItems.DataSource = null;
            if (strKeyword.Length < 2 || SysConfig.GetInstance().G_LstItemCache == null)
            {
                return;
            }
            // For example "69" lists at most 20 items whose ItemCode starts with "69", ignoring
            // case; items without a code are skipped.
            lstItems.DataSource = SysConfig.GetInstance().G_LstItemCache.Where(p => p.ItemCode != null && p.ItemCode.StartsWith(strKeyword, StringComparison.OrdinalIgnoreCase)).Take(20).ToList();
            lstItems.DisplayMember = "ItemName";
        }

        private void lstItems_Click(object sender, EventArgs e)
        {
            // With no selected row CurrentItem becomes null and the dialog stays open.
            CurrentItem = lstItems.SelectedItem as ItemMaster;
            if (CurrentItem != null)
            {
                CurrentItemCode = CurrentItem.ItemCode;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void NumKeyKeyBoard(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            if (e.M_Value == "{ENTER}")
            {
                BtnOKClick(sender, e);
                return;
            }
            // Other keys only return focus to the text box; this handler does not change its text.
            txtItemCode.Focus();
        }

        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BtnOKClick(sender, e);
            }
        }

        private void BtnOKClick(object sender, EventArgs e)
        {
            CurrentItemCode = txtItemCode.Text.Trim();
            // An empty or blank code keeps the dialog open.
            if (string.IsNullOrEmpty(CurrentItemCode))
            {
                txtItemCode.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
