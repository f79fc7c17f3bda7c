/*
 * Shows, edits and saves the advanced order settings held in the global config object. The Load
 * handler fills the store and query-mode combos and the three yes/no switches from that settings
 * object. The Shown handler colours the header from the configured colour string and places the
 * dialog at the parent form's top-right corner. The close picture is the only exit wired here: it
 * writes every choice back into the same settings object, saves it for the logged-in staff member
 * and store, and uploads the store parameter data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmAdVanceSet : FormEx
    {
        private bool SwFixed { get; set; }

        public bool SwCheck { get; set; }

        private Form ParentForm { get; set; }

        /// <summary>
        /// The parent form is kept because the Shown handler uses its position and width to place
        /// this dialog.
        /// </summary>
        public FrmAdVanceSet(Form form)
        {
            InitializeComponent();
            this.ParentForm = form;
            this.Load += FrmBeautyCustLoad;
            this.Shown += FrmCpSetShown;
        }

        private void FrmCpSetShown(object sender, EventArgs e)
        {
            string[] colorArr = DrasaRia.SysConfig.GetInstance().ColorStr.Split(',');
            // ColorStr must hold at least three comma-separated parts. The colour counts as black
            // when the three values sum to zero, as with "0,0,0".
            DrasaRia.SysConfig.GetInstance().isBlack = DataParse.GetInt(colorArr[0])
                                                    + DataParse.GetInt(colorArr[1])
                                                    + DataParse.GetInt(colorArr[2]) == 0;
            // A black theme gets a dark grey header, 66,66,66, rather than pure black.
            PanelHeader.BackColor = DrasaRia.SysConfig.GetInstance().isBlack
                                             ? Color.FromArgb(66, 66, 66)
                                             : Color.FromArgb(DataParse.GetInt(colorArr[0]),
                                                              DataParse.GetInt(colorArr[1]),
                                                              DataParse.GetInt(colorArr[2]));
            var picFile = Utils.GetFilePath("icon/SalesPic/login_close.png");
            // The close icon is loaded only when a path comes back, so the picture stays blank
            // otherwise.
            if (!string.IsNullOrEmpty(picFile))
            {
                PicClose.BackgroundImageLayout = ImageLayout.Stretch;
                PicClose.BackgroundImage = System.Drawing.Image.FromFile(picFile);
            }
            // Aligns the right edges: a parent at X=100 and 1024 wide gives x = 100 + 1024 - 473 =
            // 651.
            var x = this.ParentForm.Location.X + this.ParentForm.Width - this.Width;
            var y = this.ParentForm.Location.Y;
            this.Location = new Point(x, y);
        }

        void FrmBeautyCustLoad(object sender, EventArgs e)
        {
            // A null ParentId counts as empty, and then the store's own Id is used to list
            // sub-stores.
            var parentId =  DrasaRia.SysConfig.GetInstance().G_StoreInfo.ParentId ?? "";
            if (string.IsNullOrEmpty(parentId))
            {
                parentId = DrasaRia.SysConfig.GetInstance().G_StoreInfo.Id;
            }
            var subStores = ItemBLL.getInstance().GetSubStoreNameList(parentId);
            if (subStores != null && subStores.Count() > 0)
            {
                List<SubStoreInfo> data = subStores;
                cmbTakeStore.DataSource = data;
                cmbTakeStore.DisplayMember = "storeName";
                cmbTakeStore.ValueMember = "id";
                // The first store is selected before the saved id is applied.
                cmbTakeStore.SelectedIndex = 0;
                cmbTakeStore.SelectedValue = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.TakeStoreIdAs ?? "";

                // Each combo gets its own deep copy of the list, because two combos bound to one
                // list share a position and would change together.
                var proData = DrasaRia.Common.CommonClone.ObjClone<List<SubStoreInfo>>.DeepClone(data);
                cmbProStore.DataSource = proData;
                cmbProStore.DisplayMember = "storeName";
                cmbProStore.ValueMember = "id";
                cmbProStore.SelectedIndex = 0;
                cmbProStore.SelectedValue = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.MakeStoreIdAs ?? "";
            }
            // The keys "1" and "2" are the values that get saved; the text is only shown.
            List<DictionaryEntry> count = new List<DictionaryEntry>();
            count.Add(new DictionaryEntry
            {
                Key = "1",
                Value = "下单模式"
            });
            count.Add(new DictionaryEntry
            {
                Key = "2",
                Value = "取货模式"
            });
            cmbqueryMode.DataSource = count;
            cmbqueryMode.DisplayMember = "Value";
            cmbqueryMode.ValueMember = "Key";
            // An empty or null saved mode falls back to "1".
            cmbqueryMode.SelectedValue = !string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.OrderQueryModeAs ?? "") ? DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.OrderQueryModeAs ?? "" : "1";
            SwIsAutoSendAs.Checked = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.IsAutoSend;
            SwIsAutoFillAmtAs.Checked = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.IsAutoFillAmt;
            SwIsRequestRemarkAs.Checked = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting.IsRequestRemark;
        }

        private void PicCloseClick(object sender, EventArgs e)
        {
            var setModel = DrasaRia.SysConfig.GetInstance().G_AdvanceSetting;
            // Appending "" turns a null SelectedValue into an empty string.
            setModel.TakeStoreIdAs = this.cmbTakeStore.SelectedValue + "";
            setModel.MakeStoreIdAs = this.cmbProStore.SelectedValue + "";
            setModel.OrderQueryModeAs = this.cmbqueryMode.SelectedValue + "";
            // Switch states are stored as "1" or "0" strings.
            setModel.IsAutoSendAs = this.SwIsAutoSendAs.Checked ? "1" : "0";
            setModel.IsAutoFillAmtAs = this.SwIsAutoFillAmtAs.Checked ? "1" : "0";
            setModel.IsRequestRemarkAs = this.SwIsRequestRemarkAs.Checked ? "1" : "0";
            DrasaRia.SysManage.BLL.ParamBLL.GetInstance().SaveAdvanceSetting(setModel, DrasaRia.SysConfig.GetInstance().G_LoginStaff.Id, DrasaRia.SysConfig.GetInstance().G_LoginStaff.StoreId);
            var descDll = new List<string> { "pos_storeparam" };
            DataSwap.GetInstance().UploadCustData(descDll);
            // Setting DialogResult closes the modal dialog, and it is always Cancel, even after
            // saving.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
