/*
 * Lets the cashier pick one payment method from a list handed in by the caller. The constructor
 * adds one flat button per entry to the scrolling flow panel and keeps the entry in the button's
 * Tag. One shared click handler copies that entry into SelectPayment and ends the dialog with OK.
 * Cancel ends it with Cancel and leaves SelectPayment unset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;

namespace DrasaRia
{
    /// <summary>
    /// 其他付款方式：每种付款方式一个按钮，点选后 SelectPayment 为所选方式并返回 OK
    /// </summary>
    public partial class FrmMorePay : BaseForm
    {
        /// <summary>
        /// 选中的付款方式
        /// </summary>
        public PaymentMaster SelectPayment { get; set; }

        /// <summary>
        /// Buttons appear in list order. An empty list leaves the panel empty, so only Cancel can
        /// close the dialog.
        /// </summary>
        public FrmMorePay(List<PaymentMaster> lstPayment)
        {
            InitializeComponent();
            foreach (PaymentMaster objPay in lstPayment)
            {
                TButton button = new TButton();
                button.Tag = objPay;
                button.Text = objPay.PayName;
                button.Font = new Font("宋体", 14F);
                button.BackColor = Color.White;
                button.FlatStyle = FlatStyle.Flat;
                button.Size = new Size(120, 60);
                button.Click += btnPay_Click;
                flpPayment.Controls.Add(button);
            }
        }

        private void btnPay_Click(object sender, EventArgs e)
        {
            // Every button shares this handler, so the chosen entry is read back from the clicked
            // button's Tag.
            SelectPayment = (PaymentMaster)((Control)sender).Tag;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
