/*
 * Stacks meal rows in a TableLayoutPanel, one per AddSalesItem call, and passes each row's button
 * clicks upward. Each new row is subscribed to OnJiaohaoClick and OnQucanClick. These store the
 * clicked row in CurrentUCMeal and then raise the list's own event with the list as sender, so a
 * listener can read either CurrentUCMeal or e.UCMealSalesRow.
 */
using DrasaRia.API;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public class UCMealSalesRowList : TableLayoutPanel
	{
		private static readonly Color LineBackColor = Color.FromArgb(230, 239, 252);

		private IContainer components;

		[Browsable(false)]
		[Bindable(false)]
		public UCMealSalesRow CurrentUCMeal
		{
			get;
			set;
		}

		public UCMealSalesRow ucMealSalesRow
		{
			get;
			set;
		}

		public event SelectSalesItemEventHandler JiaohaoClick;

		public event SelectSalesItemEventHandler QucanClick;

		public UCMealSalesRowList(UCMealSalesRow _ucSalesRow)
		{
			this.InitializeComponent();
			this.ucMealSalesRow = _ucSalesRow;
		}

		/// <summary>
		/// This constructor skips InitializeComponent, so components stays null; Dispose checks for
		/// that.
		/// </summary>
		public UCMealSalesRowList()
		{
		}

		public void AddSalesItem(MealItem mealItem, string states)
		{
			// Any exception while building or adding the row is swallowed, so a failed add leaves
			// no row and reports nothing.
			try
			{
				if (mealItem == null || string.IsNullOrEmpty(mealItem.mealNo))
				{
					return;
				}
				UCMealSalesRow uCMealSalesRow = new UCMealSalesRow();
				this.ucMealSalesRow = uCMealSalesRow;
				uCMealSalesRow.SetDataSource(mealItem, states);
				uCMealSalesRow.JiaohaoClick += new SelectSalesItemEventHandler(this.OnJiaohaoClick);
				uCMealSalesRow.QucanClick += new SelectSalesItemEventHandler(this.OnQucanClick);
				uCMealSalesRow.Dock = DockStyle.Fill;
				base.Controls.Add(uCMealSalesRow);
				this.CurrentUCMeal = uCMealSalesRow;
				base.PerformLayout();
				base.ScrollControlIntoView(uCMealSalesRow);
				// Pumps pending window messages so the new row is painted and scrolled into view
				// before the caller continues.
				Application.DoEvents();
			}
			catch
			{
			}
		}

		protected void OnJiaohaoClick(object sender, SelectSalesItemEventArgs e)
		{
			this.CurrentUCMeal = e.UCMealSalesRow;
			if (this.JiaohaoClick != null)
			{
				this.JiaohaoClick(this, e);
			}
		}

		protected void OnQucanClick(object sender, SelectSalesItemEventArgs e)
		{
			this.CurrentUCMeal = e.UCMealSalesRow;
			if (this.QucanClick != null)
			{
				this.QucanClick(this, e);
			}
		}

		public void RemoveUCSalesRow(UCMealSalesRow uc)
		{
			try
			{
				if (uc != null)
				{
					if (base.Controls.Count > 0)
					{
						// The row is only taken out of Controls; its event handlers stay attached
						// and it is not disposed.
						int childIndex = base.Controls.GetChildIndex(uc);
						base.Controls.RemoveAt(childIndex);
					}
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}
	}
}
