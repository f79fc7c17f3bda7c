/*
 * Shows a customer's coupons as a vertical list of UCCouponRow controls and passes row selections
 * on to subscribers. The constructor takes the coupon list from the customer, and DataSource must
 * then be called to build the rows. RefreshDataSource later syncs each row's check mark with a
 * list of chosen coupon numbers.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public class UCCouponList : TableLayoutPanel
	{
		private IContainer components;

		public CustMaster SelectCustomer { get; set; }

		public List<PosCoupondetail> CouponList { get; set; }

		public Image ChoiceImage = ResourceMain.Checked;

		public Image UnChoiceImage = ResourceMain.UnChecked;

		public event Action<UCCouponRow> SelectedItem;

		public UCCouponList(CustMaster cust)
		{
			InitializeComponent();
			SelectCustomer = cust;
			CouponList = cust.couponList;
		}

		public void DataSource()
		{
			// A null or empty list leaves the existing rows in place rather than clearing them.
			if (CouponList != null && CouponList.Count > 0)
			{
				Controls.Clear();
				// Counting from 1 gives the third coupon the key F3, and tells AddItem which row
				// comes first.
				int i = 1;
				CouponList.ForEach(delegate(PosCoupondetail p)
				{
					p.Check = false;
					p.KeyColumn = $"F{i}";
					AddItem(p, i);
					i++;
				});
			}
		}

		public void AddItem(PosCoupondetail objItem, int index)
		{
			if (objItem == null)
			{
				return;
			}
			UCCouponRow uCCouponRow = new UCCouponRow();
			uCCouponRow.SetDataSource(objItem);
			// Each row is 20 pixels narrower than the panel.
			uCCouponRow.Size = new Size(base.Width - 20, uCCouponRow.Height);
			uCCouponRow.SelectedItem += CouponSelected;
			// Only the first row shows its split line.
			if (index == 1)
			{
				uCCouponRow.SplitHLine.Visible = true;
			}
			Controls.Add(uCCouponRow);
			ScrollControlIntoView(uCCouponRow);
		}

		public void RefreshDataSource(List<ListCoupons> coupons)
		{
			// Every child control must be a UCCouponRow, because the foreach casts each one.
			foreach (UCCouponRow control in Controls)
			{
				control.PicImage.BackgroundImage = UnChoiceImage;
				control.CurCouponDetail.Check = false;
				// A row is checked only if its coupon number matches a CouponNo in coupons. All
				// other rows stay unchecked.
				if (coupons.Find((ListCoupons p) => p.CouponNo.Equals(control.CurCouponDetail.couponNo)) != null)
				{
					control.PicImage.BackgroundImage = ChoiceImage;
					control.CurCouponDetail.Check = true;
				}
			}
			Refresh();
		}

		private void CouponSelected(UCCouponRow row)
		{
			// Nothing is raised when no handler is subscribed.
			this.SelectedItem?.Invoke(row);
		}

		~UCCouponList()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
