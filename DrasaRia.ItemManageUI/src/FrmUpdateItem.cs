/*
 * A dialog takes a new barcode for one item, checks it and saves it through the item business
 * layer. The constructor keeps the caller's item and its current code. The confirm handler trims
 * the input and rejects it if empty. A code equal to the old one, ignoring case, counts as no
 * change. Otherwise the code must not already exist as a main or alternate code before
 * ChangeItemCode is called. After a successful save it may upload data, writes a change-log row
 * and a business log line, then returns OK.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// Dialog that changes one item's barcode. It returns DialogResult.OK when the code is saved or
    /// is left unchanged.
    /// </summary>
    public class FrmUpdateItem : BaseForm
    {
        private IContainer components;
        private Label label1;
        private Label lblItemCode;
        private Label lblItemNew;
        private TextBox txtNewItem;
        private Panel panel1;
        private TButton btnCal;
        private TButton btnQR;

        public ItemMaster ItemMasters { get; set; }

        public string originalItemCode { get; set; }

        public FrmUpdateItem(ItemMaster itemMaster)
        {
            this.InitializeComponent();
            this.ItemMasters = new ItemMaster();
            // The passed item must not be null, since its ItemCode is read here for the label and
            // the original code.
            this.lblItemCode.Text = itemMaster.ItemCode;
            // Kept apart from ItemMasters as the code to compare against and to name in the
            // business log.
            this.originalItemCode = itemMaster.ItemCode;
            // The caller's object is held by reference, so the Id used on confirm and the codes
            // read by ChangeItemLog come from that same instance.
            this.ItemMasters = itemMaster;
        }

        private void btnQR_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a code of only spaces is rejected as empty.
            string newItemCode = this.txtNewItem.Text.Trim();
            string id = this.ItemMasters.Id;
            // The time is taken once per click, before any check, in a 24-hour text format, and is
            // passed to ChangeItemCode as the change time.
            string changeTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (string.IsNullOrEmpty(newItemCode))
            {
                DrasaRiaMessageBox.ShowMsg("商品条码不允许为空");
                this.txtNewItem.Focus();
            }
            else if (string.Compare(this.originalItemCode, newItemCode, true) != 0)
            {
                // Reached only when the new code differs from the old one, ignoring case. It must
                // be free both as a main code and as an alternate code.
                if (ItemChangeCommealBLL.GetInstance().IsItemCode(newItemCode))
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                    this.txtNewItem.Focus();
                    return;
                }
                // A null or empty list means no alternate code uses the new value. Any entry at
                // all counts as a clash.
                List<ItemMultiCodeMaster> itemMultiCode = ItemMultiCodeBLL.GetInstance().GetItemMultiCode(newItemCode);
                if (itemMultiCode != null && itemMultiCode.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("商品条码已存在");
                    this.txtNewItem.Focus();
                }
                else
                {
                    // Upload and logging run only after the save succeeds. On failure the dialog
                    // stays open.
                    bool isSuccess = ItemChangeCommealBLL.GetInstance().ChangeItemCode(id, newItemCode, changeTime).IsSuccess;
                    if (isSuccess)
                    {
                        this.MianPushItem();
                        // Both itemCode and beforeChange come from itemMaster.ItemCode, so the log
                        // shows the old code only while that object still holds it.
                        this.ChangeItemLog(this.ItemMasters, newItemCode, string.Empty);
                        // The business log line names the staff member, the saved original code
                        // and the new code, so it stays correct whatever the item object holds.
                        Log.SaveLogByBusiness(string.Format("修改商品条码:操作人员：{0},把原商品条码:{1}修改成:{2}", base.StaffName, this.originalItemCode, newItemCode));
                        DrasaRiaMessageBox.ShowMsg("修改商品条码成功");
                        // Setting DialogResult on a form shown modally closes it, and the caller
                        // sees OK.
                        base.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("修改商品条码失败");
                    }
                }
            }
            else
            {
                // The same code ignoring case, e.g. "abc1" for "ABC1", closes with OK and saves or
                // logs nothing.
                base.DialogResult = DialogResult.OK;
            }
        }

        public void MianPushItem()
        {
            // Uploads only when a store system code is set and this store is the main store.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // Both checks must pass, and no upload happens at a branch store. The upload call
                // runs inside the click, before the success message appears.
                if (SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.MainStore)
                {
                    DrasaRia.API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                }
            }
        }

        private void btnCal_Click(object sender, EventArgs e)
        {
            // Closing without setting a result makes a modal ShowDialog caller receive
            // DialogResult.Cancel.
            base.Close();
        }

        /// <summary>
        /// Records one ItemCode change row stamped with the current staff and time.
        /// </summary>
        public void ChangeItemLog(ItemMaster itemMaster, string fileVale, string type)
        {
            ItemChangelogMaster itemChangelogMaster = new ItemChangelogMaster();
            // Each call makes a fresh GUID-based id, so repeated changes add separate rows rather
            // than overwriting one.
            itemChangelogMaster.id = Utils.GuidToStringID();
            itemChangelogMaster.storeId = base.StoreId;
            itemChangelogMaster.itemCode = itemMaster.ItemCode;
            itemChangelogMaster.itemId = itemMaster.Id;
            itemChangelogMaster.changeType = "ItemCode";
            itemChangelogMaster.beforeChange = itemMaster.ItemCode;
            itemChangelogMaster.afterChange = fileVale;
            itemChangelogMaster.lastUpdateBy = base.StaffId;
            itemChangelogMaster.lastUpdateByName = base.StaffName;
            itemChangelogMaster.lastUpdateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            ItemChangeCommealBLL.GetInstance().Add(itemChangelogMaster);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose and only if it was
            // created. The base form is disposed in both cases.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// txtNewItem's MaxLength of 20 caps how long a typed code can be. Confirm has TabIndex 0
        /// inside the bottom panel, so it takes focus before Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateItem));
            this.label1 = new System.Windows.Forms.Label();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.lblItemNew = new System.Windows.Forms.Label();
            this.txtNewItem = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCal = new DrasaRia.TControl.TButton();
            this.btnQR = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14f);
            this.label1.Location = new System.Drawing.Point(68, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "原条码:";
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("宋体", 14f);
            this.lblItemCode.Location = new System.Drawing.Point(147, 10);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(59, 19);
            this.lblItemCode.TabIndex = 1;
            this.lblItemCode.Text = "00001";
            this.lblItemNew.AutoSize = true;
            this.lblItemNew.Font = new System.Drawing.Font("宋体", 14f);
            this.lblItemNew.Location = new System.Drawing.Point(70, 68);
            this.lblItemNew.Name = "lblItemNew";
            this.lblItemNew.Size = new System.Drawing.Size(76, 19);
            this.lblItemNew.TabIndex = 2;
            this.lblItemNew.Text = "新条码:";
            this.txtNewItem.Font = new System.Drawing.Font("宋体", 14f);
            this.txtNewItem.Location = new System.Drawing.Point(147, 60);
            this.txtNewItem.MaxLength = 20;
            this.txtNewItem.Name = "txtNewItem";
            this.txtNewItem.Size = new System.Drawing.Size(144, 29);
            this.txtNewItem.TabIndex = 3;
            this.panel1.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.btnCal);
            this.panel1.Controls.Add(this.btnQR);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 106);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 43);
            this.panel1.TabIndex = 4;
            this.btnCal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCal.FunctionName = null;
            this.btnCal.Location = new System.Drawing.Point(186, 7);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new System.Drawing.Size(80, 30);
            this.btnCal.TabIndex = 1;
            this.btnCal.Text = "取消";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new System.EventHandler(this.btnCal_Click);
            this.btnQR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQR.FunctionName = null;
            this.btnQR.Location = new System.Drawing.Point(79, 7);
            this.btnQR.Name = "btnQR";
            this.btnQR.Size = new System.Drawing.Size(80, 30);
            this.btnQR.TabIndex = 0;
            this.btnQR.Text = "确认";
            this.btnQR.UseVisualStyleBackColor = true;
            this.btnQR.Click += new System.EventHandler(this.btnQR_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(337, 149);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.txtNewItem);
            base.Controls.Add(this.lblItemNew);
            base.Controls.Add(this.lblItemCode);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmUpdateItem";
            this.Text = "修改条码";
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
