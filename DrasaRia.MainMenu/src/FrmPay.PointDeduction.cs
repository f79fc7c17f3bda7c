/*
 * Works out how much of a sale a member's points can pay, shows that amount on the point-cash
 * checkbox, and turns a click on the box or its text into a point-cash payment that is submitted
 * through btnOK. CalcDeductiblePoint decides whether the option is offered and calls
 * GetDeductibleCash to fill the text. CkbPointCashMouseClick feeds CkbPointCashCheckedChanged,
 * which either deducts the computed maximum at once or opens FrmPcAdjust with limits from
 * CalcLowestPointCash. These methods share the fields DeductibleCash, DeductiblePoint, PcCach,
 * PcPoint and PcRemark. ShareALLDisAmt separately spreads the whole-sale discount and the rounding
 * amount over a deep copy of the sale lines.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public partial class FrmPay : BaseForm
	{
		/// <summary>
		/// Starts by putting panel6 back at its default spot with lblPointCash hidden, so if any
		/// later check fails the option stays in that layout. The option is considered only with a
		/// store code set, in sales mode, for a customer with a positive balance and a non-empty
		/// payment list.
		/// </summary>
		private void CalcDeductiblePoint()
		{
			SetControlLocation(new System.Drawing.Point(354, 197),false);
			if (!SysConfig.GetInstance().StoreSysCodeIsNull && BaseForm.SalesMode && SelectedCustomer != null && SelectedCustomer.ttlPoints > 0 && this.orgLstPayment != null && this.orgLstPayment.Count > 0)
			{
				// Staff flagged IsHiddenCustPoint never see the option, except staff code "1001".
				if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)
				{
					return;
				}
				// The point-cash payment must be in the original payment list and enabled
				// (Disabled == "0"). Its PayCode is compared without regard to case.
				PaymentMaster paymentMaster = this.orgLstPayment.Find((PaymentMaster p) => string.Compare(p.PayCode, SysConfig.PCPayCode, true) == 0 && p.Disabled == "0");
				string applyRange = CustPoint.ApplyRange ?? "";
				// ApplyRange must contain "0", and the rule's CustDeductiblePoint must be positive
				// and no larger than the balance. For example, a rule of 100 points per unit hides
				// the option for a customer holding 80 points.
				if (CustPoint.CustOpenPointCash && applyRange.Contains("0") && paymentMaster != null && CustPoint.CustDeductiblePoint > 0 && CustPoint.CustDeductiblePoint <= SelectedCustomer.ttlPoints)
				{
					// A returnValue of 0 makes GetDeductibleCash use the customer's full balance.
					this.GetDeductibleCash(CustPoint, 0);
					// Each handler is removed before it is added, so running this method again
					// leaves one handler per control and a click does not toggle twice.
					this.ckbPointCash.MouseClick -= this.CkbPointCashMouseClick;
					this.ckbPointCash.MouseClick += this.CkbPointCashMouseClick;
					this.lblPointCash.MouseClick -= this.CkbPointCashMouseClick;
					this.lblPointCash.MouseClick += this.CkbPointCashMouseClick;
					ToolTip toolTip = new ToolTip
					{
						IsBalloon = true
					};
					toolTip.SetToolTip(this.ckbPointCash, "点击文本可自行调整积分抵扣数量\r\n点击复选框，按照最高可抵扣积分抵现!");
					// Under 系统开关 the panel moves up to y 180, shows lblPointCash and hides
					// BtnOpenPc. Otherwise it stays at y 197 with the label hidden and BtnOpenPc
					// shown, so BtnOpenPcClick can turn the option on.
					bool isSystemSwitch = SysConfig.GetInstance().G_CustPointConfig.JfdxType == CustJfdxType.系统开关;
					int y = isSystemSwitch ? 180 : 197;
					SetControlLocation(new Point(354, y), isSystemSwitch);
					BtnOpenPc.Visible = !isSystemSwitch;
				}
			}
		}

		/// <summary>
		/// Sets DeductibleCash and DeductiblePoint and writes "points / cash / current maximum"
		/// into both ckbPointCash and lblPointCash. A positive returnValue replaces the customer's
		/// balance as the points to convert. Every result is cut to two decimals with
		/// Floor(x*100)/100, never rounded up.
		/// </summary>
		private void GetDeductibleCash(CustPointMaster CustPoint, decimal returnValue)
		{
			if (CustPoint != null)
			{
				decimal ttlPoints = SelectedCustomer.ttlPoints;
				if (returnValue > 0)
				{
					ttlPoints = returnValue;
				}
				// Type "1" is handled only for the 手机零售 and 移动零售 trade types when there is at
				// least one sale line. In every other case it falls through, and because "1" is
				// neither "0" nor "2", the text is left unchanged.
				if (CustPoint.CustPdgType == "1")
				{
					TradeTypeEnum tradeType = SysConfig.GetInstance().TradeType;
					if (tradeType == TradeTypeEnum.手机零售 || tradeType == TradeTypeEnum.移动零售)
					{
						decimal ceilingPoints = new decimal(0, 0, 0, false, 2);
						if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0)
						{
							foreach (SalesDetailMaster current in this.lstSalesDetail)
							{
								// Each line's ceiling is SoldoutNum (null counts as 0) times
								// SalesQty. The usable points are the lower of the summed ceiling
								// and the balance.
								ceilingPoints += (current.SoldoutNum.GetValueOrDefault() * current.SalesQty);
							}
							decimal usablePoints = new decimal(0, 0, 0, false, 2);
							if (ceilingPoints > ttlPoints)
							{
								usablePoints = ttlPoints;
							}
							else
							{
								usablePoints = ceilingPoints;
							}
							// balanceUnits is how many rule units the balance holds, to two
							// decimals. Example: 250 points under a rule of 100 points per 1 gives
							// 2.50 units, so DeductibleCash is 2.50 and DeductiblePoint is 250.00.
							decimal balanceUnits = Math.Floor(ttlPoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							this.DeductibleCash = Math.Floor(balanceUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
							this.DeductiblePoint = Math.Floor(balanceUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							decimal usableUnits = Math.Floor(usablePoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							decimal shownCash = new decimal(0, 0, 0, false, 2);
							decimal usableCash = Math.Floor(usableUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
							// The shown maximum is the cash the usable points allow, but never
							// more than TTLFactPayAmt floored to cents.
							if (usableCash >= this.TTLFactPayAmt)
							{
								shownCash = Math.Floor(this.TTLFactPayAmt * new decimal(100)) / new decimal(100);
							}
							else
							{
								shownCash = usableCash;
							}
							this.ckbPointCash.Text = string.Format("{0}积分抵现{1}元,当前最多抵扣{2}元", this.DeductiblePoint, this.DeductibleCash, shownCash);
							this.lblPointCash.Text = this.ckbPointCash.Text;
							// Returning here keeps the type "0"/"2" block below from overwriting
							// the text.
							return;
						}
					}
				}
				// Types "0" and "2" share this block, but type "2" counts only whole units.
				// Example: 250 points at 100 points per 1 gives 2.50 units under type "0". Under
				// type "2" it gives 2 units, so DeductibleCash is 2 and DeductiblePoint is 200.
				if (CustPoint.CustPdgType == "0" || CustPoint.CustPdgType == "2")
				{
					decimal balanceUnits = Math.Floor(ttlPoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
					if (CustPoint.CustPdgType == "2")
					{
						balanceUnits = Math.Truncate(ttlPoints / CustPoint.CustDeductiblePoint);
					}
					this.DeductibleCash = Math.Floor(balanceUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
					this.DeductiblePoint = Math.Floor(balanceUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
					// Type "0" caps the cash at CustDKRate percent of TTLFactPayAmt. For example,
					// a rate of 20 on 50.00 gives a cap of 10.00.
					decimal dkRate = CustPoint.CustDKRate / new decimal(100);
					decimal cashCap = Math.Floor(this.TTLFactPayAmt * dkRate * new decimal(100)) / new decimal(100);
					if (CustPoint.CustPdgType == "2")
					{
						// Type "2" caps the cash at the largest whole multiple of
						// CustDeductibleCash within TTLFactPayAmt. For example, 25.80 at 5 per
						// unit gives 25.
						cashCap = Math.Truncate(this.TTLFactPayAmt / CustPoint.CustDeductibleCash) * CustPoint.CustDeductibleCash;
					}
					decimal shownCash = new decimal(0, 0, 0, false, 2);
					// The shown maximum is the lower of the cap and DeductibleCash.
					if (cashCap >= this.DeductibleCash)
					{
						shownCash = this.DeductibleCash;
					}
					else
					{
						shownCash = cashCap;
					}
					this.ckbPointCash.Text = string.Format("{0}积分抵现{1}元,当前最多抵扣{2}元", this.DeductiblePoint, this.DeductibleCash, shownCash);
					this.lblPointCash.Text = this.ckbPointCash.Text;
				}
			}
		}

		/// <summary>
		/// Handles clicks on both ckbPointCash and lblPointCash, measuring the click against
		/// ckbPointCash's size. Only a click within 24 px of its right edge and 27 px of its bottom
		/// counts as a click on the box. For example, with a width of 200, a click at x 190 is 10
		/// px from the right, so it toggles bCkbPointState. Any other click unchecks the box.
		/// </summary>
		private void CkbPointCashMouseClick(object sender, MouseEventArgs e)
		{
			Point location = e.Location;
			int width = this.ckbPointCash.Width;
			int height = this.ckbPointCash.Height;
			int x = location.X;
			int y = location.Y;
			int fromRight = width - x;
			int fromBottom = height - y;
			bool onCheckBox = fromRight > 0 && fromRight < 24 && fromBottom > 0 && fromBottom < 27;
			if (onCheckBox)
			{
				this.bCkbPointState = !this.bCkbPointState;
				this.ckbPointCash.Checked = this.bCkbPointState;
			}
			else
			{
				this.ckbPointCash.Checked = false;
				this.bCkbPointState = false;
			}
			this.CkbPointCashCheckedChanged();
		}

		/// <summary>
		/// First recolours the box, removes every existing point-cash line from lstSalesPay and
		/// refreshes the remainder. RemainderPayAmt therefore no longer includes a previous
		/// deduction when the new one is worked out.
		/// </summary>
		private void CkbPointCashCheckedChanged()
		{
            this.ckbPointCash.ForeColor = System.Drawing.Color.Black;
			this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.PCPayCode));
			this.ShowRemainderInfo();
			bool @checked = this.ckbPointCash.Checked;
			if (@checked)
			{
				// The checked path goes on only if some amount is still due, DeductibleCash is
				// positive and the payment list exists. Otherwise nothing more happens.
				if (this.RemainderPayAmt > 0 && this.DeductibleCash > 0 && this.orgLstPayment != null)
				{
					if (CustPoint.CustPdgType == "1")
					{
						TradeTypeEnum tradeType = SysConfig.GetInstance().TradeType;
						if (tradeType == TradeTypeEnum.手机零售 || tradeType == TradeTypeEnum.移动零售)
						{
							// Recomputes the same point ceiling as GetDeductibleCash. Here,
							// though, the deduction is then limited by DeductibleCash and by
							// RemainderPayAmt instead of TTLFactPayAmt.
							decimal ttlPoints = this.SelectedCustomer.ttlPoints;
							decimal ceilingPoints = new decimal(0, 0, 0, false, 2);
							if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0)
							{
								foreach (SalesDetailMaster current in this.lstSalesDetail)
								{
									ceilingPoints += (current.SoldoutNum.GetValueOrDefault() * current.SalesQty);
								}
								decimal usablePoints = new decimal(0, 0, 0, false, 2);
								if (ceilingPoints > ttlPoints)
								{
									usablePoints = ttlPoints;
								}
								else
								{
									usablePoints = ceilingPoints;
								}
								decimal balanceUnits = Math.Floor(ttlPoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
								this.DeductibleCash = Math.Floor(balanceUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
								this.DeductiblePoint = Math.Floor(balanceUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
								decimal usableUnits = Math.Floor(usablePoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
								decimal deductCash = Math.Floor(usableUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
								if (deductCash >= this.DeductibleCash)
								{
									deductCash = this.DeductibleCash;
								}
								if (deductCash > this.RemainderPayAmt)
								{
									deductCash = Math.Floor(this.RemainderPayAmt * new decimal(100)) / new decimal(100);
								}
								// The points charged are derived again from the final cash: cash
								// divided by CustDeductibleCash to two decimals, times points per
								// unit. Example: 3.75 cash at 1 per 100 points gives 3.75 units,
								// which is 375 points.
								decimal deductPoints = Math.Floor(Math.Floor(deductCash / CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100) * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
								// With deductCash already capped at zero or more, this only fires when no
								// cash can be deducted.
								if (deductCash <= 0 && deductCash < CustPoint.CustDeductibleCash)
								{
									DrasaRiaMessageBox.ShowMsg(string.Format("温馨提示: 每{0}积分抵扣{1}元\r\n当前{2}积分不满足最低抵扣规则,请调整抵扣规则!", CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, usablePoints));
									// Unchecking and calling GetDeductibleCash puts back the label
									// text for the full balance.
									this.ckbPointCash.Checked = false;
									this.GetDeductibleCash(CustPoint, 0);
								}
								else
								{
									this.ckbPointCash.ForeColor = Color.Red;
									// TextChanged is detached while txtPayValue is set in code, so
									// txtPayValue_TextChanged does not react to this value. It is
									// attached again afterwards. btnOK is then clicked in code
									// with PcCach, PcPoint and PcRemark already set.
									this.CurrentPayment = this.orgLstPayment.FirstOrDefault((PaymentMaster p) => p.PayCode == "PC");
									this.txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
									this.ckbPointCash.Text = string.Format("{0}积分抵现{1}元,当前最多抵扣{2}元", this.DeductiblePoint, this.DeductibleCash, deductCash);
									this.lblPointCash.Text = this.ckbPointCash.Text;
									this.txtPayValue.Text = deductCash.ToString();
									this.txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
									this.PcCach = deductCash;
									this.PcPoint = deductPoints;
									this.PcRemark = string.Format("{0}积分抵扣{1}元", this.PcPoint, this.PcCach);
									this.btnOK.PerformClick();
								}
								// Returns in both outcomes, so a deduction is attempted only once
								// per check.
								return;
							}
						}
					}
					else
					{
						// Any type other than "1" lands here. The cash is capped by the rate as in
						// GetDeductibleCash. Here, though, type "2" first takes the whole
						// TTLFactPayAmt as its cap and applies whole-unit rounding only after the
						// remainder limit.
						decimal dkRate = CustPoint.CustDKRate / new decimal(100);
						decimal cashCap = Math.Floor(this.TTLFactPayAmt * dkRate * new decimal(100)) / new decimal(100);
						if (CustPoint.CustPdgType == "2")
						{
							cashCap = this.TTLFactPayAmt;
						}
						decimal deductCash = new decimal(0, 0, 0, false, 2);
						if (cashCap >= this.DeductibleCash)
						{
							deductCash = this.DeductibleCash;
						}
						else
						{
							deductCash = cashCap;
						}
						if (deductCash > this.RemainderPayAmt)
						{
							deductCash = this.RemainderPayAmt;
						}
						decimal deductUnits = Math.Floor(deductCash / CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
						if (CustPoint.CustPdgType == "2")
						{
							// Type "2" keeps whole units only. Example: 7.40 at 5 per unit gives 1
							// unit, so deductCash becomes 5.00.
							deductUnits = Math.Truncate(deductCash / CustPoint.CustDeductibleCash);
							deductCash = deductUnits * CustPoint.CustDeductibleCash;
						}
						decimal deductPoints = Math.Floor(deductUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
						// In type "2" this happens when less than one unit of cash is still due.
						// For example, 3.00 due at 5 per unit truncates to 0 units, so the message
						// is shown instead of paying.
						if (deductCash <= 0 && deductCash < CustPoint.CustDeductibleCash)
						{
							DrasaRiaMessageBox.ShowMsg(string.Format("温馨提示: 每{0}积分抵扣{1}元\r\n当前{2}积分不满足最低抵扣规则,请调整抵扣规则!", CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, deductPoints));
							this.ckbPointCash.Checked = false;
							this.GetDeductibleCash(CustPoint, 0);
						}
						else
						{
							this.ckbPointCash.ForeColor = Color.Red;
							this.CurrentPayment = this.orgLstPayment.FirstOrDefault((PaymentMaster p) => p.PayCode == "PC");
							this.txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
							this.ckbPointCash.Text = string.Format("{0}积分抵现{1}元,当前最多抵扣{2}元", this.DeductiblePoint, this.DeductibleCash, deductCash);
							this.lblPointCash.Text = this.ckbPointCash.Text;
							this.txtPayValue.Text = deductCash.ToString();
							this.txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
							this.PcCach = deductCash;
							this.PcPoint = deductPoints;
							this.PcRemark = string.Format("{0}积分抵扣{1}元", this.PcPoint, this.PcCach);
							this.btnOK.PerformClick();
						}
						return;
					}
				}
			}
			else
			{
				// Any unchecked state leads here, whether it comes from a click on the text or
				// from toggling the box off. The limits are computed before the dialog opens.
				decimal lowestDkCash;
				decimal lowestDkPoint;
				this.CalcLowestPointCash(out lowestDkCash, out lowestDkPoint);
				// Without a rule, with the rule's point cash switched off, or without a customer,
				// the RBPayCode payment is selected and the reason is shown.
				if (CustPoint == null || !CustPoint.CustOpenPointCash || SelectedCustomer == null)
				{
					this.CurrentPayment = this.orgLstPayment.FirstOrDefault((PaymentMaster p) => p.PayCode == SysConfig.RBPayCode);
					this.ShowRemainderInfo();
					if (SelectedCustomer == null)
					{
						DrasaRiaMessageBox.ShowMsg("积分抵现只支持会员!");
					}
					else
					{
						DrasaRiaMessageBox.ShowMsg("积分不足或者未开启积分抵现,请选择其他支付方式!");
					}
				}
				else
				{
					// The dialog is not opened when the computed maximum cash is zero or less.
					if (CustPoint != null && lowestDkCash < CustPoint.CustDeductibleCash && lowestDkCash <= 0)
					{
						DrasaRiaMessageBox.ShowMsg(string.Format("温馨提示: 每{0}积分抵扣{1}元\r\n当前最多可用{2}积分不满足最低抵扣规则,请调整抵扣规则!", CustPoint.CustDeductiblePoint, CustPoint.CustDeductibleCash, lowestDkPoint));
						this.ckbPointCash.Checked = false;
						this.GetDeductibleCash(CustPoint, 0);
						return;
					}
					// FrmPcAdjust receives the balance, rule, remainder, total, customer, computed
					// limits, sale lines and isKbdInput. Its ReturnCash and ReturnPoint are read
					// after it closes.
					using (FrmPcAdjust frmPcAdjust = new FrmPcAdjust("积分抵现", SelectedCustomer.ttlPoints, CustPoint, RemainderPayAmt, TTLFactPayAmt, SelectedCustomer, lowestDkPoint, lowestDkCash, lstSalesDetail, isKbdInput))
					{
						frmPcAdjust.StartPosition = FormStartPosition.CenterScreen;
						frmPcAdjust.ShowDialog();
						// Closing the dialog without OK falls back to the RBPayCode payment.
						if (frmPcAdjust.DialogResult != DialogResult.OK)
						{
							this.CurrentPayment = this.orgLstPayment.FirstOrDefault((PaymentMaster p) => p.PayCode == SysConfig.RBPayCode);
							this.ShowRemainderInfo();
						}
						else if (frmPcAdjust.ReturnCash > 0 && frmPcAdjust.ReturnPoint > 0)
						{
							// A payment is recorded only when both returned values are positive
							// and VerifyIdentity(false) passes. The cash is shown in N2 format.
							if (!this.VerifyIdentity(false))
							{
								return;
							}
                            this.ckbPointCash.ForeColor = System.Drawing.Color.Red;
							this.txtPayValue.TextChanged -= new EventHandler(this.txtPayValue_TextChanged);
							this.CurrentPayment = this.orgLstPayment.FirstOrDefault((PaymentMaster p) => p.PayCode == "PC");
							this.txtPayValue.Text = frmPcAdjust.ReturnCash.ToString("N2");
							this.txtPayValue.TextChanged += new EventHandler(this.txtPayValue_TextChanged);
							this.PcCach = frmPcAdjust.ReturnCash;
							this.PcPoint = frmPcAdjust.ReturnPoint;
							this.PcRemark = string.Format("{0}积分抵扣{1}元", this.PcPoint, this.PcCach);
							this.btnOK.PerformClick();
						}
					}
				}
			}
		}
		/// <summary>
		/// Gives the maximum cash and points deductible against the current remainder, following
		/// the checked path's rules without touching the UI. Both outputs stay 0 when there is no
		/// rule, when the rule is switched off, or for type "1" outside the two trade types or with
		/// no lines. Its type "1" branch also overwrites DeductibleCash and DeductiblePoint.
		/// </summary>
		private void CalcLowestPointCash(out decimal lowestDkCash, out decimal lowestDkPoint)
		{
			if (CustPoint == null || !CustPoint.CustOpenPointCash)
			{
				lowestDkCash = new decimal(0, 0, 0, false, 2);
				lowestDkPoint = new decimal(0, 0, 0, false, 2);
			}
			else
			{
				lowestDkCash = new decimal(0, 0, 0, false, 2);
				lowestDkPoint = new decimal(0, 0, 0, false, 2);
				if (CustPoint.CustPdgType == "1")
				{
					TradeTypeEnum tradeType = SysConfig.GetInstance().TradeType;
					if (tradeType == TradeTypeEnum.手机零售 || tradeType == TradeTypeEnum.移动零售)
					{
						decimal ttlPoints = this.SelectedCustomer.ttlPoints;
						decimal ceilingPoints = new decimal(0, 0, 0, false, 2);
						if (this.lstSalesDetail != null && this.lstSalesDetail.Count > 0)
						{
							foreach (SalesDetailMaster current in this.lstSalesDetail)
							{
								ceilingPoints += (current.SoldoutNum.GetValueOrDefault() * current.SalesQty);
							}
							decimal usablePoints = new decimal(0, 0, 0, false, 2);
							if (ceilingPoints > ttlPoints)
							{
								usablePoints = ttlPoints;
							}
							else
							{
								usablePoints = ceilingPoints;
							}
							decimal balanceUnits = Math.Floor(ttlPoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							this.DeductibleCash = Math.Floor(balanceUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
							this.DeductiblePoint = Math.Floor(balanceUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							decimal usableUnits = Math.Floor(usablePoints / CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
							lowestDkCash = Math.Floor(usableUnits * CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
							if (lowestDkCash >= this.DeductibleCash)
							{
								lowestDkCash = this.DeductibleCash;
							}
							if (lowestDkCash > this.RemainderPayAmt)
							{
								lowestDkCash = this.RemainderPayAmt;
							}
							decimal deductUnits = Math.Floor(lowestDkCash / CustPoint.CustDeductibleCash * new decimal(100)) / new decimal(100);
							lowestDkPoint = Math.Floor(deductUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
						}
					}
				}
				else
				{
					decimal dkRate = CustPoint.CustDKRate / new decimal(100);
					decimal cashCap = Math.Floor(this.TTLFactPayAmt * dkRate * new decimal(100)) / new decimal(100);
					if (CustPoint.CustPdgType == "2")
					{
						cashCap = this.TTLFactPayAmt;
					}
					if (cashCap >= this.DeductibleCash)
					{
						lowestDkCash = this.DeductibleCash;
					}
					else
					{
						lowestDkCash = cashCap;
					}
					if (lowestDkCash > this.RemainderPayAmt)
					{
						lowestDkCash = this.RemainderPayAmt;
					}
					// Units are kept to five decimals here rather than two, then type "2"
					// truncates to whole units. Example: 1.00 at 3 per unit gives 0.33333 units,
					// which at 100 points per unit is 33.33 points.
					decimal deductUnits = Math.Floor(lowestDkCash / CustPoint.CustDeductibleCash * new decimal(100000)) / new decimal(100000);
					if (CustPoint.CustPdgType == "2")
					{
						deductUnits = Math.Truncate(lowestDkCash / CustPoint.CustDeductibleCash);
						lowestDkCash = deductUnits * CustPoint.CustDeductibleCash;
					}
					lowestDkPoint = Math.Floor(deductUnits * CustPoint.CustDeductiblePoint * new decimal(100)) / new decimal(100);
				}
			}
		}
		/// <summary>
		/// Moves panel6 and shows or hides lblPointCash together, the two layouts the point option
		/// uses.
		/// </summary>
		private void SetControlLocation(Point point,bool isVisible)
		{
			this.panel6.Location = point;
			this.lblPointCash.Visible = isVisible;
		}

        /// <summary>
        /// Acts only under 业务触发. The first click sets IsOpenJfdx, refreshes customer info and
        /// switches to the raised layout with the label visible. Once IsOpenJfdx is set, later
        /// clicks only show a message.
        /// </summary>
        private void BtnOpenPcClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().G_CustPointConfig.JfdxType == CustJfdxType.业务触发)
            {
                if (SysConfig.GetInstance().IsOpenJfdx)
                {
                    DrasaRiaMessageBox.ShowMsg("开启积分抵现，销售使用积分抵现按零售价结算");
                    return;
                }
                SysConfig.GetInstance().IsOpenJfdx = true;
                RefreshCustInfo();
                SetControlLocation(new Point(354,180),true);
            }
        }

        /// <summary>
        /// Works on a deep clone, so lstSalesDetail itself is not changed. Returns null when there
        /// are no lines. Lines that are neither free nor IsTimesDK are reset first:
        /// FixedFullOrgPrice lines keep SellingAmt but take SalesPrice, and the rest take the shop
        /// amount and price.
        /// </summary>
        private List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster = null)
        {
            List<SalesDetailMaster> list = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.lstSalesDetail);
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            (from p in list
             where p.IsFree != "1" && p.IsTimesDK != "1"
             select p).ToList<SalesDetailMaster>().ForEach(delegate(SalesDetailMaster p)
             {
                 p.SellingAmt = (p.FixedFullOrgPrice ? p.SellingAmt : p.ShopSalesAmt);
                 p.SellingPrice = (p.FixedFullOrgPrice ? p.SalesPrice : p.ShopSalesPrice);
             });
            // The discount is spread before the rounding amount. DivideEveryItem then picks its
            // line by the already discounted SellingAmt and rounds the discounted amount.
            ShareTTLDiscAmt(list);
            ShareRoundAmt(list, salesHMaster);
            return list;
        }

        /// <summary>
        /// Spreads TTLDiscAmt over the lines in proportion to SellingAmt. Lines are visited in
        /// ascending order, so the last, largest line absorbs what the floored shares leave over.
        /// Nothing changes when the list is empty, the discount is zero or the total is zero.
        /// </summary>
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
        {
            List<SalesDetailMaster> list = (from p in lstSd
                                            orderby p.SellingAmt
                                            select p).ToList<SalesDetailMaster>();
            if (list == null || list.Count <= 0)
            {
                return;
            }
            if (this.TTLDiscAmt == 0m)
            {
                return;
            }
            decimal totalAmt = list.Sum((SalesDetailMaster p) => p.SellingAmt);
            decimal sharedDisc = 0m;
            decimal discAmt = this.TTLDiscAmt;
            if (Math.Abs(totalAmt) > 0m)
            {
                int i = 0;
                while (i < list.Count)
                {
                    decimal lineDisc = 0m;
                    SalesDetailMaster salesDetailMaster = list[i];
                    decimal lineAmt = salesDetailMaster.SellingAmt;
                    bool isNegative = false;
                    // The sign of a negative line is kept in isNegative so the discount is taken from
                    // the magnitude and the sign is put back afterwards.
                    if (lineAmt < 0m)
                    {
                        isNegative = true;
                        lineAmt = Math.Abs(lineAmt);
                    }
                    if (i == list.Count - 1)
                    {
                        // The last line gets the undistributed remainder, with the sign of
                        // TTLDiscAmt. sharedDisc adds up absolute shares so this subtraction works
                        // for negative discounts too.
                        lineDisc = ((this.TTLDiscAmt < 0m) ? (-(Math.Abs(discAmt) - sharedDisc)) : (Math.Abs(discAmt) - sharedDisc));
                    }
                    else
                    {
                        // Each other share is floored to cents. Example: a discount of 1.00 over
                        // three lines of 10 each gives 0.33 and 0.33, and the last line gets 0.34.
                        lineDisc = Math.Floor(discAmt * lineAmt / Math.Abs(totalAmt) * new decimal(100)) / new decimal(100);
                    }
                    // Price and amount change only when quantity and share are both nonzero. The
                    // price is floored to three decimals: 70 minus a 7 discount over a quantity of
                    // 3 gives 21.000. The amount gets its original sign back.
                    if (salesDetailMaster.SalesQty != 0m && lineDisc != 0m)
                    {
                        salesDetailMaster.SalesPrice = Math.Floor((Math.Abs(salesDetailMaster.SellingAmt) - lineDisc) / Math.Abs(salesDetailMaster.SalesQty) * new decimal(1000)) / new decimal(1000);
                        salesDetailMaster.SellingPrice = salesDetailMaster.SalesPrice;
                        salesDetailMaster.SellingAmt = (isNegative ? (-(Math.Abs(salesDetailMaster.SellingAmt) - lineDisc)) : (Math.Abs(salesDetailMaster.SellingAmt) - lineDisc));
                    }
                    salesDetailMaster.TTLDiscAmt = lineDisc;
                    // Under these flags ".." is appended to Define3 of every line visited, even
                    // one with a zero share.
                    if (this.IsRound && BaseForm.SalesMode && SysConfig.GetInstance().SysINIData.IsDisplayDiscount)
                    {
                        salesDetailMaster.Define3 += "..";
                    }
                    sharedDisc += Math.Abs(lineDisc);
                    i++;
                }
            }
        }

        /// <summary>
        /// Copies TTLRoundAmt onto the header when one is given. The amount is spread only when it
        /// is nonzero and the round type is not 直接舍弃尾数.
        /// </summary>
        private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
        {
            if (lstDetail == null)
            {
                return;
            }
            if (salesHMaster != null)
            {
                salesHMaster.RoundAmt = this.TTLRoundAmt;
            }
            if (this.TTLRoundAmt != 0m && SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.直接舍弃尾数)
            {
                this.DivideEveryItem(lstDetail, this.TTLRoundAmt);
            }
        }
        /// <summary>
        /// Puts the whole rounding amount on one line: the largest SellingAmt in sales mode, or
        /// otherwise the largest absolute SellingAmt. The amount is taken off the magnitude and the
        /// sign is restored. Example: 63.00 with 0.30 rounding becomes 62.70, and with a quantity
        /// of 3 the price becomes 20.900.
        /// </summary>
        private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            SalesDetailMaster salesDetailMaster = (from p in lstDetail
                                                   orderby p.SellingAmt descending
                                                   select p).FirstOrDefault<SalesDetailMaster>();
            if (!BaseForm.SalesMode)
            {
                salesDetailMaster = (from p in lstDetail
                                     orderby Math.Abs(p.SellingAmt) descending
                                     select p).FirstOrDefault<SalesDetailMaster>();
            }
            if (salesDetailMaster != null)
            {
                bool isNegative = false;
                decimal d = salesDetailMaster.SellingAmt;
                if (d < 0m)
                {
                    isNegative = true;
                    d = Math.Abs(d);
                }
                decimal roundedAmt = d - tmpRoundAmt;
                // roundedAmt equals d only when tmpRoundAmt is zero, and then nothing changes.
                if (roundedAmt == d)
                {
                    return;
                }
                if (salesDetailMaster.SalesQty != 0m)
                {
                    salesDetailMaster.SellingPrice = Math.Floor(Math.Abs(roundedAmt / salesDetailMaster.SalesQty) * new decimal(1000)) / new decimal(1000);
                }
                salesDetailMaster.SellingAmt = (isNegative ? (-roundedAmt) : roundedAmt);
                // RoundAmt adds up over repeated calls, and TmpRoundAmt mirrors the running total.
                salesDetailMaster.RoundAmt += tmpRoundAmt;
                salesDetailMaster.TmpRoundAmt = salesDetailMaster.RoundAmt;
            }
        }
    }
}
