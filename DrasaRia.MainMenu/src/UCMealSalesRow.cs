/*
 * Shows one meal order as a row: a line number, the meal code, a summary of its items, and two
 * buttons. Clicking either button raises JiaohaoClick or QucanClick with this row in the event
 * args. SetDataSource is the only public way to fill the row, and it passes straight to loadData.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class UCMealSalesRow : UserControl
	{
		public event SelectSalesItemEventHandler JiaohaoClick;

		public event SelectSalesItemEventHandler QucanClick;

		public UCMealSalesRow()
		{
			InitializeComponent();
		}

		private void loadData(MealItem mealItem, string states)
		{
			// A null item or an item without a mealNo leaves every label as it was, including the
			// designer defaults.
			if (mealItem == null || string.IsNullOrEmpty(mealItem.mealNo))
			{
				return;
			}
			// btnJiaohao is shown only when states is exactly "1"; any other value, including
			// null, hides it.
			if (states == "1")
			{
				this.btnJiaohao.Visible = true;
			}
			else
			{
				this.btnJiaohao.Visible = false;
			}
			this.lblLineNo.Text = mealItem.lineNo.ToString();
			this.lblMeal.Text = mealItem.mealNo;
			// Both buttons keep the meal number in Tag, so it can be read back from the button
			// later.
			this.btnJiaohao.Tag = mealItem.mealNo;
			this.btnQucan.Tag = mealItem.mealNo;
			string itemDetail = string.Empty;
			string itemJson = mealItem.itemJson;
			if (!string.IsNullOrEmpty(itemJson))
			{
				JsonFile<List<MealItemDetail>> jsonFile = new JsonFile<List<MealItemDetail>>();
				List<MealItemDetail> list = jsonFile.GetInstanceByStr(itemJson).ToList();
				if (list != null && list.Count > 0)
				{
					decimal? totalQty = list.Sum((MealItemDetail p) => p.qty);
					// Items are joined as name, "x" and quantity. Every third item ends with a
					// line break and the last item has no separator. The ninth item is followed by
					// "..." and the total quantity, and then the loop stops. For example, A(1),
					// B(2.5), C(3), D(1) gives "Ax1;Bx2.5;Cx3;\r\nDx1".
					for (int i = 0; i < list.Count; i++)
					{
						if (i == 8)
						{
							itemDetail = itemDetail + list[i].name + "x" + string.Format("{0:0.###}", list[i].qty).Replace(",", "") + "...(数量:" + totalQty + ")";
							break;
						}
						if (i == list.Count - 1)
						{
							itemDetail = itemDetail + list[i].name + "x" + string.Format("{0:0.###}", list[i].qty).Replace(",", "");
						}
						else if (i != 0 && i % 3 == 2)
						{
							itemDetail = itemDetail + list[i].name + "x" + string.Format("{0:0.###}", list[i].qty).Replace(",", "") + ";\r\n";
						}
						else
						{
							itemDetail = itemDetail + list[i].name + "x" + string.Format("{0:0.###}", list[i].qty).Replace(",", "") + ";";
						}
					}
				}
			}
			this.lblItemDetail.Text = itemDetail;
		}

		public void SetDataSource(MealItem mealItem, string states)
		{
			this.loadData(mealItem, states);
		}

		private void btnJiaohao_Click(object sender, EventArgs e)
		{
			this.JiaohaoClick(this, new SelectSalesItemEventArgs
			{
				UCMealSalesRow = this
			});
		}

		private void btnQucan_Click(object sender, EventArgs e)
		{
			this.QucanClick(this, new SelectSalesItemEventArgs
			{
				UCMealSalesRow = this
			});
		}
	}
}
