/*
 * Keeps a sales cart in two parts: SalesItemList holds the SalesDetailMaster data, and the panel
 * holds one UCTcSalesRow per shown item. AddSalesItem and RemoveUCSalesRow keep the two in step.
 * CurrentUCSales follows the last added, selected or remaining row. Reading ShopTTLSalesAmt also
 * stores the rounding difference in RoundAmt, so RoundAmt is only current after that getter has
 * run.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public class UCTcSalesRowList : TableLayoutPanel
	{
		private static readonly Color LineBackColor = Color.FromArgb(230, 239, 252);

		public List<SalesDetailMaster> SalesItemList;

		private bool G_IsGrid;

		private IContainer components;

		[Browsable(false)]
		[Bindable(false)]
		public UCTcSalesRow CurrentUCSales
		{
			get;
			set;
		}

		[Browsable(false)]
		[Bindable(false)]
		public SalesDetailMaster CurrentSalesItem
		{
			get
			{
				if (this.CurrentUCSales != null)
				{
					return this.CurrentUCSales.salesItem;
				}
				return null;
			}
		}

		public string AmountRoundType
		{
			get;
			set;
		}

		public UCTcSalesRow ucTcSalesRow
		{
			get;
			set;
		}

		public decimal RoundAmt
		{
			get;
			set;
		}

		public decimal TTLSalesAmt
		{
			get;
			set;
		}

		public decimal ShopTTLSalesAmt
		{
			get
			{
				// RoundAmt is reset on every read. Items whose IsFree or IsTimesDK is "1" are left
				// out of the sum, which is rounded to 3 decimals.
				this.RoundAmt = 0m;
				if (this.SalesItemList == null)
				{
					return 0.00m;
				}
				bool isNegative = false;
				decimal totalAmt = decimal.Round(this.SalesItemList.Where((SalesDetailMaster p) => p.IsFree != "1" && p.IsTimesDK != "1").Sum((SalesDetailMaster p) => p.ShopSalesAmt), 3);
				decimal discountItemAmt = Math.Abs(this.ShopTTLDicItemAmt);
				// The sign is removed so the rounding below works on a non-negative amount, and it
				// is restored before returning.
				if (totalAmt < 0m)
				{
					isNegative = true;
					totalAmt = Math.Abs(totalAmt);
				}
				totalAmt += discountItemAmt;
				decimal roundedAmt = totalAmt;
				if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.Value_1)
				{
					// AmountRoundType picks the rule. For 12.76, "1" gives 12, "2" floors to 12.7,
					// "3" gives 13 and "4" gives 12.8; any other value keeps the amount.
					if (this.AmountRoundType == "1")
					{
						roundedAmt = Math.Floor(totalAmt);
					}
					else if (this.AmountRoundType == "2")
					{
						roundedAmt = Math.Floor(totalAmt * 10m) / 10m;
					}
					else if (this.AmountRoundType == "3")
					{
						roundedAmt = Math.Round(totalAmt, 0, MidpointRounding.AwayFromZero);
					}
					else if (this.AmountRoundType == "4")
					{
						roundedAmt = Math.Round(totalAmt, 1, MidpointRounding.AwayFromZero);
					}
					else if (this.AmountRoundType == "5")
					{
						// Rounds down to the nearest half unit using the decimal text. For 12.76
						// the fraction 0.76 is at least 0.5, giving 12.5; 12.3 gives 12.
						string totalText = totalAmt.ToString();
						if (totalText.Contains("."))
						{
							string[] parts = totalText.Split(new char[]
							{
								'.'
							});
							if (parts.Length == 2)
							{
								if (Math.Round(decimal.Parse("0." + parts[1]), 2) >= 0.5m)
								{
									roundedAmt = decimal.Parse(parts[0]) + 0.5m;
								}
								else
								{
									roundedAmt = decimal.Parse(parts[0]);
								}
							}
							else
							{
								roundedAmt = totalAmt;
							}
						}
						else
						{
							roundedAmt = totalAmt;
						}
					}
					// RoundAmt is the part dropped by rounding, e.g. 12.76 − 12.5 = 0.26.
					this.RoundAmt = totalAmt - roundedAmt;
				}
				else
				{
					// Under the global Value_1 setting the total is not rounded. RoundAmt instead
					// sums the per-item RoundAmt of the counted items.
					this.RoundAmt = Math.Round(this.SalesItemList.Where((SalesDetailMaster p) => p.IsFree != "1" && p.IsTimesDK != "1").Sum((SalesDetailMaster p) => p.RoundAmt), 2);
				}
				if (isNegative)
				{
					roundedAmt = -roundedAmt;
				}
				return roundedAmt;
			}
		}

		public decimal ShopTTLDicItemAmt
		{
			get
			{
				// Unlike the sales total, this sum includes free and IsTimesDK items.
				return decimal.Round(this.SalesItemList.Sum((SalesDetailMaster p) => p.DicItemAmt), 2);
			}
		}

		public event SelectSalesItemEventHandler Selected;

		public UCTcSalesRowList(UCTcSalesRow _ucSalesRow)
		{
			this.InitializeComponent();
			this.ucTcSalesRow = _ucSalesRow;
		}

		public UCTcSalesRowList()
		{
			this.SalesItemList = new List<SalesDetailMaster>();
		}

		public void AddSalesItem(SalesDetailMaster objItem, bool AddValue)
		{
			if (objItem == null)
			{
				return;
			}
			if (this.SalesItemList == null)
			{
				this.SalesItemList = new List<SalesDetailMaster>();
			}
			else
			{
				base.Controls.RemoveByKey("lblChangeAmt");
			}
			if (AddValue)
			{
				this.SalesItemList.Add(objItem);
			}
			// At most Height/68 rows are shown. At height 340, adding a sixth row disposes the
			// oldest control, while its item stays in SalesItemList. Below height 68, only the
			// newest row is kept.
			int rowCapacity = base.Height / 68;
			UCTcSalesRow uCTcSalesRow = new UCTcSalesRow();
			this.ucTcSalesRow = uCTcSalesRow;
			uCTcSalesRow.SetDataSource(objItem);
			uCTcSalesRow.Selected += new SelectSalesItemEventHandler(this.OnSelected);
			uCTcSalesRow.Width = base.Width;
			uCTcSalesRow.Margin = new Padding(1);
			if (base.Controls.Count > 0 && base.Controls.Count >= rowCapacity)
			{
				Control control = base.Controls[0];
				base.Controls.RemoveAt(0);
				control.Dispose();
			}
			base.Controls.Add(uCTcSalesRow);
			this.CurrentUCSales = uCTcSalesRow;
			base.PerformLayout();
			base.ScrollControlIntoView(uCTcSalesRow);
			Application.DoEvents();
		}

		public void OnDeleteItem()
		{
		}

		private void SelectItem()
		{
			if (this.CurrentUCSales != null)
			{
				this.CurrentUCSales.BackColor = UCTcSalesRowList.LineBackColor;
			}
		}

		public void RefreashAllData()
		{
			foreach (Control control in base.Controls)
			{
				if (control is UCTcSalesRow)
				{
					((UCTcSalesRow)control).RefreshData();
				}
			}
		}

		public void RemoveUCSalesRow(UCTcSalesRow uc)
		{
			if (uc != null)
			{
				if (base.Controls.Count > 0)
				{
					int childIndex = base.Controls.GetChildIndex(uc);
					// The item leaves the data list along with its row. The remaining items are
					// then renumbered from 1 in their existing LineNo order, e.g. 1,3,4 become
					// 1,2,3.
					this.SalesItemList.Remove(uc.salesItem);
					base.Controls.RemoveAt(childIndex);
					int nNewNum = 0;
					int fontSize = Convert.ToInt32(SysConfig.GetInstance().SysINIData.ShoppingCartFontSize);
					(from p in this.SalesItemList
					orderby p.LineNo
					select p).ToList<SalesDetailMaster>().ForEach(delegate(SalesDetailMaster p)
					{
						p.LineNo = nNewNum + 1;
						nNewNum++;
					});
					if (base.Controls.Count > 0)
					{
						// The last child becomes current, and the cast expects every child to be a
						// UCTcSalesRow. Removing the handler before adding it again leaves a
						// single subscription from this list.
						UCTcSalesRow uCTcSalesRow = (UCTcSalesRow)base.Controls[base.Controls.Count - 1];
						this.ucTcSalesRow = uCTcSalesRow;
						if (uCTcSalesRow != null)
						{
							uCTcSalesRow.Selected -= new SelectSalesItemEventHandler(this.OnSelected);
							uCTcSalesRow.Selected += new SelectSalesItemEventHandler(this.OnSelected);
							this.CurrentUCSales = uCTcSalesRow;
							base.ScrollControlIntoView(uCTcSalesRow);
							Application.DoEvents();
						}
					}
					else
					{
						this.CurrentUCSales = null;
					}
				}
			}
		}

		protected void OnSelected(object sender, SelectSalesItemEventArgs e)
		{
			this.CurrentUCSales = e.UCTcSalesRow;
			if (this.Selected != null)
			{
				this.Selected(this, e);
			}
		}

		~UCTcSalesRowList()
		{
			this.SalesItemList = null;
		}

		public void UpCurrentUC(UCTcSalesRow uc)
		{
			if (uc != null)
			{
				uc.UpCurrentUC(uc);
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
