/*
 * Runs the payment step of a self-service checkout. A constructor takes the cart lines, amount,
 * member and rounding from one of three caller forms, SetPayData applies any full-order markdown
 * to get PayableAmt, and configuration picks which payment tiles are visible. Each tile handler
 * opens a payment or device dialog and, on success, calls Pay, which appends a line to
 * lstSalesPay. Once the paid total reaches PayableAmt, SaveSalesData builds the header, spreads
 * the markdown, computes points, settles coupons, charge account and stored value, and saves. The
 * static payValue carries the amount still owed, and a one-second timer closes the form when its
 * countdown ends.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.WXPayfaceBLL.WXPayfaceAPI;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public class FrmAndroidPay : BaseForm
	{
		public static uint SND_ASYNC = 1u;

		public static uint SND_FILENAME = 131072u;

		/// <summary>
		/// Guard for the automatic scan-code launch in FrmAndroidPay_Load. When objPayCode is
		/// non-empty, the scan dialog opens only while count is 0, and count is then raised to 1,
		/// so later loads of the same instance skip it.
		/// </summary>
		public int count;

		public DrasaRia.SysManage.Entity.MainScreenMaster mainobj;

		/// <summary>
		/// Static, so one value is shared by every instance of this form. It holds the transaction
		/// id returned by the most recent payment dialog, which Pay writes as the payment line's
		/// PayTransId.
		/// </summary>
		private static string strTransId = "";

		/// <summary>
		/// Static payment code chosen by the scan-code or voucher handler. Both handlers clear it
		/// first, so it is non-empty only after their dialog returned OK and Pay should run.
		/// </summary>
		private static string strPayTypeCode = "";

		private string _returnSalesNo;

		/// <summary>
		/// Static amount still to pay, shared across instances. SetPayData sets it to PayableAmt,
		/// and coupon selection lowers it by the coupon total. A partial Pay lowers it to
		/// PayableAmt minus the lines already paid, and some dialogs overwrite it with the amount
		/// they actually charged before Pay reads it.
		/// </summary>
		private static decimal payValue = 0m;

		/// <summary>
		/// Set to lstSalesPay only after a full payment has been saved, for the caller to read once
		/// the dialog result is OK.
		/// </summary>
		public List<SalesPayMaster> lstSalesPayReturn
		{
			get;
			set;
		}

		/// <summary>
		/// Total full-order markdown found by GetFullMarkdownAmt. SetPayData subtracts it from the
		/// cart amount, and ShareFullMarkdownAmt spreads it across the marked lines.
		/// </summary>
		private decimal FullMarkdownAmt
		{
			get;
			set;
		}

		/// <summary>
		/// Payment record that Pay looks up from the chosen pay code. ExecuteReChargePay and
		/// ExecuteChargeAccount read its Id, PayCode and PayName, so they rely on Pay having set it
		/// for the last payment. An empty pay code in Pay leaves the previous value in place.
		/// </summary>
		private PaymentMaster CurrentPayment
		{
			get;
			set;
		}

		/// <summary>
		/// Payment lines collected by Pay for this order. LineNo is the count plus one at
		/// insertion, and SaveSalesData removes the lines of a method whose remote settlement
		/// fails.
		/// </summary>
		private List<SalesPayMaster> lstSalesPay
		{
			get;
			set;
		}

		/// <summary>
		/// Cart lines. SetPayData stores the list passed to the constructor, and SaveSalesData
		/// re-reads SalesItemList into it. ClearTTLDiscount edits these line objects in place.
		/// </summary>
		private List<SalesDetailMaster> lstSalesDetail
		{
			get;
			set;
		}

		public List<SalesDetailMaster> SalesItemList;

		public SalesCommonMaster CurrentSalesCommmon
		{
			get;
			set;
		}

		public SalesHMaster SalesH
		{
			get;
			set;
		}

		public string ReturnSalesNo => _returnSalesNo;

		public string ReturnSalesId
		{
			get;
			set;
		}

		public CustMaster SelectedCustomer
		{
			get;
			set;
		}

		public string storeId;

		public string storeName;

		public FrmAndroidMain frmAndroidMainData
		{
			get;
			set;
		}

		public FrmAndroidMsMain frmAndroidMsMainData
		{
			get;
			set;
		}
		public FrmAutoMainOne frmAutoMainOneData
		{
			get;
			set;
		}

		/// <summary>
		/// Rounding amount from the caller. It is written unchanged to the header's RoundAmt and is
		/// subtracted in the custom-price gap in SaveSalesData.
		/// </summary>
		public decimal roundAmt = 0m;

		/// <summary>
		/// Amount due after full-order markdown and rounding. Pay compares the sum of payment lines
		/// with it to decide between saving the sale and asking for another payment.
		/// </summary>
		public decimal PayableAmt
		{
			get;
			set;
		}

		/// <summary>
		/// True while the coupon list is shown instead of the payment tiles. BtnCouponOkClick flips
		/// it and ExchangePay applies it.
		/// </summary>
		public bool ExchangeFlag
		{
			get;
			set;
		}

		public string payCode = string.Empty;
		/// <summary>
		/// Code passed into the scan-code dialog and cleared as soon as that dialog is built. In
		/// FrmAndroidPay_Load, a non-empty value makes the form open the scan dialog on its own.
		/// </summary>
		public string objPayCode = string.Empty;
		/// <summary>
		/// Ticks once a second from the moment a constructor starts it. PayTimerElapsed counts down
		/// on each tick.
		/// </summary>
		public System.Timers.Timer PayTimer = new System.Timers.Timer();

		/// <summary>
		/// Seconds left on the payment countdown. It is read from the PayCountdown setting and
		/// lowered by one on each timer tick.
		/// </summary>
		private int Ptimer;

		/// <summary>
		/// Set from the card-machine dialog. When true, the card handler calls Pay even if the
		/// dialog did not return OK, and SaveSalesData returns true after only logging and showing
		/// a message, without building or saving a sales record.
		/// </summary>
		public bool IsGZXFJofflinePay;

		/// <summary>
		/// When IsPYType is on, SaveSalesData writes the takeaway label to SalesmanName2 for "1"
		/// and the dine-in label for any other non-empty value.
		/// </summary>
		public string pyfsType = string.Empty;//堂食外带判断标识

		/// <summary>
		/// Sends MCI command strings. Voice uses it to close earlier devices, open a file under the
		/// alias song and play it.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

		public string strPayType = string.Empty;

		/// <summary>
		/// Actual amount reported by the voucher or card-machine dialog. Pay writes it to payActAmt
		/// only for the voucher pay code; every other code gets the rounded paid amount instead.
		/// </summary>
		private decimal payActAmt;

		[DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
		private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox picClose;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox picSweepCodePay;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PictureBox picFacePay;
		private System.Windows.Forms.PictureBox PicADPay;
		private System.Windows.Forms.Panel lblPayAmt;
		private System.Windows.Forms.Label lblSelectPay;
		private System.Windows.Forms.Label lblCustYuE;
		private System.Windows.Forms.Label lblAmt;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.FlowLayoutPanel flPayHome;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.PictureBox picCardPay;
		private System.Windows.Forms.Panel PanelPay;
		private DrasaRia.TControl.UCButton BtnCouponOk;
		private System.Windows.Forms.Label lblPayCountdown;
		private System.Windows.Forms.PictureBox PicSzPay;
		private System.Windows.Forms.Label lblPaiHao;
		private System.Windows.Forms.Label lblPaiHaoLabel;
		private System.Windows.Forms.PictureBox PicDJQPay;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label lblTwoPay;

		/// <summary>
		/// Constructor used by FrmAndroidMain, the only caller that ClearTTLDiscount asks to redraw
		/// its cart. The countdown timer starts before the form is shown, and int.Parse throws if
		/// the PayCountdown setting is not a whole number.
		/// </summary>
		public FrmAndroidPay(List<SalesDetailMaster> salesList, decimal payAmt, CustMaster cust, decimal roundValue, FrmAndroidMain frmAndroidMain, string psType)
		{
			InitializeComponent();
			this.pyfsType = psType;
			this.PayTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.PayTimerElapsed);
			this.PayTimer.Interval = 1000.0;
			this.PayTimer.Start();
			// With a setting of 180 the label counts down from 180, and the first tick after it
			// reaches 0 closes the form, about 181 seconds after construction.
			this.Ptimer = int.Parse(SysConfig.GetInstance().SysINIData.PayCountdown);
			this.lblPayCountdown.Text = $"支付倒计时:{this.Ptimer}";
			this.frmAndroidMainData = frmAndroidMain;
			this.SelectedCustomer = cust;
			this.SalesItemList = salesList;
			this.roundAmt = roundValue;
			// The header must exist before SetPayData runs, because GetFullMarkdownAmt writes the
			// markdown amount, names and codes onto it.
			this.CurrentSalesCommmon = new SalesCommonMaster();
			this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
			this.lstSalesPay = new List<SalesPayMaster>();
			this.CurrentSalesCommmon.lstSalesDetail = salesList;
			this.SetPayData(salesList, payAmt);
			this.picSweepCodePay.Click += this.pnlSweepCodePay_Click;
			this.picFacePay.Click += this.pnlFacePay_Click;
			this.PicADPay.Click += this.pnlADPay_Click;
			this.picCardPay.Click += this.pnlCardPay_Click;
			this.PicDJQPay.Click += this.pnlDJQPay_Click;
			this.mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
			this.mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
			#region//刷脸支付
			// A true isFace hides the face tile and its spacer. Only a false value reads the store
			// code and name and initializes face payment.
			if (this.mainobj.isFace)
			{
				this.picFacePay.Visible = false;
				this.panel3.Visible = false;
			}
			else
			{
				storeId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
				storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
				WXFacePayCommonBLL.InitWXPayFace();
			}
			#endregion

			#region//刷卡支付
			if (this.mainobj.isCardPay)
			{
				this.picCardPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.picCardPay.Visible = false;
				this.panel5.Visible = false;
			}
			#endregion
			// panel5 is set both here and in the card block above, so the voucher setting decides
			// its final visibility.
			if (this.mainobj.IsOpenDJQPay)
			{
				this.PicDJQPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.PicDJQPay.Visible = false;
				this.panel5.Visible = false;
			}
			if (mainobj.CloseCodePay)
			{
				this.picSweepCodePay.Visible = false;
			}
			else
			{
				this.picSweepCodePay.Visible = true;
			}

			GetSzPay();
		}

		/// <summary>
		/// 自动用
		/// </summary>
		/// <param name="salesList"></param>
		/// <param name="payAmt"></param>
		/// <param name="cust"></param>
		/// <param name="roundValue"></param>
		/// <param name="frmAndroidMsMain"></param>
		public FrmAndroidPay(List<SalesDetailMaster> salesList, decimal payAmt, CustMaster cust, decimal roundValue, FrmAndroidMsMain frmAndroidMsMain,string psType)
		{
			InitializeComponent();
			this.pyfsType = psType;
			this.PayTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.PayTimerElapsed);
			this.PayTimer.Interval = 1000.0;
			this.PayTimer.Start();
			this.Ptimer = int.Parse(SysConfig.GetInstance().SysINIData.PayCountdown);
			this.lblPayCountdown.Text = $"支付倒计时:{this.Ptimer}";
			// Same sequence as the first constructor. Only the stored caller reference differs, so
			// ClearTTLDiscount does not redraw this caller.
			this.frmAndroidMsMainData = frmAndroidMsMain;
			this.SelectedCustomer = cust;
			this.SalesItemList = salesList;
			this.roundAmt = roundValue;
			this.CurrentSalesCommmon = new SalesCommonMaster();
			this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
			this.lstSalesPay = new List<SalesPayMaster>();
			this.CurrentSalesCommmon.lstSalesDetail = salesList;
			this.SetPayData(salesList, payAmt);
			this.picSweepCodePay.Click += this.pnlSweepCodePay_Click;
			this.picFacePay.Click += this.pnlFacePay_Click;
			this.PicADPay.Click += this.pnlADPay_Click;
			this.picCardPay.Click += this.pnlCardPay_Click;
			this.PicDJQPay.Click += this.pnlDJQPay_Click;
			this.mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
			this.mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
			#region//刷脸支付
			if (this.mainobj.isFace)
			{
				this.picFacePay.Visible = false;
				this.panel3.Visible = false;
			}
			else
			{
				storeId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
				storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
				WXFacePayCommonBLL.InitWXPayFace();
			}
			#endregion

			#region//刷卡支付
			if (this.mainobj.isCardPay)
			{
				this.picCardPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.picCardPay.Visible = false;
				this.panel5.Visible = false;
			}
			#endregion
			if (this.mainobj.IsOpenDJQPay)
			{
				this.PicDJQPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.PicDJQPay.Visible = false;
				this.panel5.Visible = false;
			}
			if (mainobj.CloseCodePay)
			{
				this.picSweepCodePay.Visible = false;
			}
			else
			{
				this.picSweepCodePay.Visible = true;
			}
			GetSzPay();
		}
		/// <summary>
		/// 赊账显示
		/// </summary>
		private void GetSzPay()
		{
			// The charge-account tile shows only when the option is on and a payment record with
			// the charge-account code exists. A missing record turns the tile off without a
			// message.
			bool isOpenSz = SysConfig.GetInstance().G_BaseParamConfig.OpenSZPay;
			if (isOpenSz)
			{
				PaymentMaster paymentszMaster = PaymentBLL.GetInstance().GetModelPayCode(SysConfig.SZPayCode);
				if (paymentszMaster==null)
				{
					isOpenSz = false;
				}
			}
			this.PicSzPay.Visible = isOpenSz;
		}

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a pool thread, so the label update and the close
		/// both go through BeginInvoke onto the UI thread. Once Ptimer reaches 0, each tick queues
		/// a close until picClose_Click disposes the timer.
		/// </summary>
		private void PayTimerElapsed(object sender, ElapsedEventArgs e)
		{
			if (Ptimer > 0)
			{
				Ptimer--;
				if (this.IsHandleCreated)
				{
					this.BeginInvoke(new Action(() =>
					{
						this.lblPayCountdown.Text = $"支付倒计时:{this.Ptimer}";
					}));
				}
			}
			else
			{
				this.BeginInvoke(new Action(() =>
				{
					picClose_Click(null, null);
				}));
			}
		}

		/// <summary>
		/// Constructor used by FrmAutoMainOne. Unlike the other two, it reads store info and
		/// initializes face payment unconditionally, before SetPayData, and has no branch tied to
		/// isFace being false.
		/// </summary>
		public FrmAndroidPay(List<SalesDetailMaster> salesList, decimal payAmt, CustMaster cust, decimal roundValue, FrmAutoMainOne frmAutoMainOne, string stroPayCode, string psType)
		{
			InitializeComponent();
			this.pyfsType = psType;
			this.PayTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.PayTimerElapsed);
			this.PayTimer.Interval = 1000.0;
			this.PayTimer.Start();
			this.Ptimer = int.Parse(SysConfig.GetInstance().SysINIData.PayCountdown);
			this.lblPayCountdown.Text = $"支付倒计时:{this.Ptimer}";
			this.frmAutoMainOneData = frmAutoMainOne;
			this.SelectedCustomer = cust;
			this.SalesItemList = salesList;
			this.roundAmt = roundValue;
			this.CurrentSalesCommmon = new SalesCommonMaster();
			this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
			this.lstSalesPay = new List<SalesPayMaster>();
			this.CurrentSalesCommmon.lstSalesDetail = salesList;
			storeId = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
			storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
			WXFacePayCommonBLL.InitWXPayFace();
			this.SetPayData(salesList, payAmt);
			this.picSweepCodePay.Click += this.pnlSweepCodePay_Click;
			this.picFacePay.Click += this.pnlFacePay_Click;
			this.PicADPay.Click += this.pnlADPay_Click;
			this.picCardPay.Click += this.pnlCardPay_Click;
			this.PicDJQPay.Click += this.pnlDJQPay_Click;
			this.mainobj = new DrasaRia.SysManage.Entity.MainScreenMaster();
			this.mainobj = MainScreenBLL.GetInstance().GetMainScreenModel();
			#region//刷脸支付
			if (this.mainobj.isFace)
			{
				this.picFacePay.Visible = false;
				this.panel3.Visible = false;
			}
			#endregion
			#region//刷卡支付
			if (this.mainobj.isCardPay)
			{
				this.picCardPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.picCardPay.Visible = false;
				this.panel5.Visible = false;
			}
			#endregion
			if (this.mainobj.IsOpenDJQPay)
			{
				this.PicDJQPay.Visible = true;
				this.panel5.Visible = true;
			}
			else
			{
				this.PicDJQPay.Visible = false;
				this.panel5.Visible = false;
			}
			if (mainobj.CloseCodePay)
			{
				this.picSweepCodePay.Visible = false;
			}
			else
			{
				this.picSweepCodePay.Visible = true;
			}

			GetSzPay();
		}

		/// <summary>
		/// Close path for both the back button and countdown expiry. The timer is nulled, so a
		/// second call skips disposal. ClearTTLDiscount runs after Close to undo markdown, coupon
		/// selection and the callback subscription.
		/// </summary>
		private void picClose_Click(object sender, EventArgs e)
		{
			if (this.PayTimer != null)
			{
				PayTimer.Stop();
				PayTimer.Dispose();
				PayTimer = null;
			}
			this.Close();
			ClearTTLDiscount();
		}

		/// <summary>
		/// Undoes the markdown and coupon state this form applied. Header markdown fields go to
		/// zero. Every non-free line returns to OrgSalesPrice with its discounts cleared and
		/// FixedFullOrgPrice reset, so GetFullMarkdownAmt can select it again.
		/// </summary>
		private void ClearTTLDiscount()
		{
			this.CurrentSalesCommmon.objSalesH.FullMarkdownAmt = 0m;
			this.CurrentSalesCommmon.objSalesH.FullMarkDownName = null;
			this.CurrentSalesCommmon.objSalesH.FullMarkDownNo = null;
			this.CurrentSalesCommmon.objSalesH.FullOrderDiscount = 0m;
			if (lstSalesDetail != null && lstSalesDetail.Count > 0)
			{
				lstSalesDetail.Where((SalesDetailMaster p) => p.IsFree != "1").ToList()
					.ForEach(delegate (SalesDetailMaster p)
					{
						p.SellingPrice = p.OrgSalesPrice;
						p.SalesPrice = p.OrgSalesPrice;
						p.ShopSalesPrice = p.OrgSalesPrice;
						p.TTLDiscAmt = 0m;
						p.DiscountAmount = 0m;
						p.IsDiscountAmount = false;
						p.FullMarkdownAmt = 0m;
						p.FixedFullOrgPrice = false;
					});
				if (frmAndroidMainData != null)
				{
					this.frmAndroidMainData.RefreshSalesUCData();
					this.frmAndroidMainData.BindTTLSales();
				}
			}
			//取消选中优惠券
			CommonFormSet.GetInstance().lstCoupons.Clear();
			// The coupon list controls are disposed only under the same member-has-coupons
			// condition that FrmAndroidPay_Load checks before adding them.
			if (SelectedCustomer != null)
			{
				if (SelectedCustomer.couponCount != 0 && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0)
				{
					foreach (var item in PanelPay.Controls)
					{
						if (item is UCCouponList)
						{
							UCCouponList ucCouponList = (UCCouponList)item;
							foreach (var it in ucCouponList.Controls)
							{
								((UCCouponRow)it).Dispose();
							}
							ucCouponList.Controls.Clear();
							ucCouponList.Dispose();
						}
					}
				}
			}
			// Pairs with the subscription in FrmAndroidPay_Load. In C#, removing a handler that
			// was never added does nothing.
			CommonFormSet.CouponCallBack -= this.CouponCallBack;
		}

		/// <summary>
		/// Scan-code payment. With nothing owed it returns silently. The dialog is shown modally on
		/// this screen, or through UpMonitorsResolution.ScreenShowFrm when IsOpenUpScreenMain is
		/// "1", and both paths read the same results from it.
		/// </summary>
		private void pnlSweepCodePay_Click(object sender, EventArgs e)
		{
			string orderFile = string.Empty;
			strPayTypeCode = string.Empty;
			if (payValue <= 0)
			{
				return;
			}
			// With MPayCode null or "ZW", no dialog is shown and Pay does not run.
			if (SysConfig.GetInstance().SysINIData.MPayCode != null && !"ZW".Equals(SysConfig.GetInstance().SysINIData.MPayCode))
			{
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					using (FrmSelfPay frmSelf = new FrmSelfPay(SysConfig.GetInstance().SysINIData.MPayCode, payValue, Utils.GuidToStringID(), CurrentSalesCommmon, objPayCode))
					{
						objPayCode = string.Empty;
						frmSelf.StartPosition = FormStartPosition.Manual;
						frmSelf.WindowState = FormWindowState.Maximized;
						frmSelf.ShowDialog();
						if (frmSelf.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							objPayCode = string.Empty;
							// When the dialog is not OK, card pay is off, isFace is true and
							// stored-value pay is off, the whole form closes instead of returning
							// to the tiles.
							if (!mainobj.isCardPay && mainobj.isFace && !SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay)
							{
								base.Close();
							}
							return;
						}
						// The dialog may report a different amount than requested. payValue is
						// replaced by ReturnPayValue, and that value is what Pay records.
						orderFile = frmSelf.orderFileName;
						strPayType = frmSelf.PayType;
						payValue = frmSelf.ReturnPayValue;
						strTransId = frmSelf.ReturnTransId;
						strPayTypeCode = SysConfig.GetInstance().SysINIData.MPayCode;
					}
				}
				else
				{
					FrmSelfPay frmSelf = new FrmSelfPay(SysConfig.GetInstance().SysINIData.MPayCode, payValue, Utils.GuidToStringID(), CurrentSalesCommmon, objPayCode);
					objPayCode = string.Empty;
					UpMonitorsResolution.ScreenShowFrm(frmSelf, true);
					if (frmSelf.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						objPayCode = string.Empty;
						if (!mainobj.isCardPay && mainobj.isFace && !SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay)
						{
							base.Close();
						}
						return;
					}
					strPayType = frmSelf.PayType;
					orderFile = frmSelf.orderFileName;
					payValue = frmSelf.ReturnPayValue;
					strTransId = frmSelf.ReturnTransId;
					strPayTypeCode = SysConfig.GetInstance().SysINIData.MPayCode;
				}
			}
			// strPayTypeCode was cleared at the top and is set only after an OK dialog, so this
			// message appears only when MPayCode is null or "ZW".
			if (!string.IsNullOrEmpty(strPayTypeCode))
			{
				Pay(strPayTypeCode, strTransId, payValue.ToString(), orderFile);
			}
			else
			{
				DrasaRiaMessageBox.ShowMsg("还未配置任何支付方式,\r\n请到参数配置中开启默认支付方式", new int[]
					   {
						   10
					   });
			}
		}

		/// <summary>
		/// 刷脸支付
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pnlFacePay_Click(object sender, EventArgs e)
		{
			// Face payment needs a configured PayWay and a positive amount. payValue is converted
			// to a string and parsed back into itself. The request amount is that value rounded to
			// two places with banker's rounding, so 12.345 sends 12.34 while 12.355 sends 12.36.
			if (this.mainobj == null || this.mainobj.PayWay == null)
			{
				DrasaRiaMessageBox.ShowMsg("未配置刷脸支付通道.", "付款");
				return;
			}
			string mPayValue = payValue.ToString();
			if (ConvertData.GetDecimalValue(mPayValue) <= 0)
			{
				return;
			}
			decimal _mPayValue = new decimal(0);
			if (Decimal.TryParse(mPayValue, out payValue))
			{
				_mPayValue = Decimal.Round(payValue, 2);
			}
			// screen_index is "2" when AutoShowScreen is "1", otherwise "1". The order number is a
			// fresh id on each attempt.
			WXpayFaceMaster payFaceMaster = new WXpayFaceMaster()
			{
				store_id = POSId,
				storeCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
				store_name = SysConfig.GetInstance().G_StoreInfo.StoreName,
				PayWay = mainobj.PayWay,
				order_no = Utils.GuidToStringID(),
				amt = _mPayValue,
				screen_index = ("1" == SysConfig.GetInstance().SysINIData.AutoShowScreen) ? "2" : "1",
				InternetIP = SysConfig.GetInstance().strPayInternetIp,
				PayIP = SysConfig.GetInstance().strPayIp
			};

			SysConfig.GetInstance().GetPaymentByCache(payFaceMaster.PayWay);
			ReturnPayMaster returnPayMaster = new ReturnPayMaster();
			returnPayMaster = WXFacePayCommonBLL.WXPayFaceExtend(payFaceMaster);
			// returnCode is compared case-insensitively. Only SUCCESS calls Pay, passing the
			// unrounded payValue, which Pay rounds to two places itself.
			if (returnPayMaster != null && string.Compare(returnPayMaster.returnCode, "SUCCESS", true) == 0)
			{
				Pay(payFaceMaster.PayWay, returnPayMaster.transaction_id, payValue.ToString(), string.Empty);
			}
			else
			{
				string returnCode = (returnPayMaster != null) ? returnPayMaster.returnCode : string.Empty;
				// A USER_CANCEL result, also matched case-insensitively, returns quietly. Any
				// other failure, including a null response, shows the code and message.
				if (string.Compare(returnCode, "USER_CANCEL", true) != 0)
				{
					string returnMessage = (returnPayMaster != null) ? returnPayMaster.returnMessage : "接口无返回信息";
					DrasaRiaMessageBox.ShowMsg(string.Format("刷脸支付失败,错误码:{0},错误描述:{1}", returnCode, returnMessage), new int[]
					{
						2
					});
				}
			}
		}

		/// <summary>
		/// Stored-value payment needs a member, a positive amount and a ttlUseRecharge balance of
		/// at least payValue: a balance of 50 passes with 50 owed, and 49.99 fails. After
		/// confirmation and VerifyIdentity(true) it pays with code "AD". SaveSalesData also runs
		/// the parameterless VerifyIdentity for a line matching SysConfig.ADPayCode, where a member
		/// with a password is prompted.
		/// </summary>
		private void pnlADPay_Click(object sender, EventArgs e)
		{
			if (SelectedCustomer == null)
			{
				DrasaRiaMessageBox.ShowMsg("请先选择会员.", "付款");
				return;
			}
			if (SelectedCustomer != null && payValue <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("订单总金额为0不允许支付", "付款");
				return;
			}
			if (SelectedCustomer != null && SelectedCustomer.ttlUseRecharge < payValue)
			{
				DrasaRiaMessageBox.ShowMsg($"会员余额：[{SelectedCustomer.ttlUseRecharge}],支付金额：[{payValue}]余额不足.", "付款");
				return;
			}
			string alertMsg = $"会员余额：[{SelectedCustomer.ttlUseRecharge}],本次支付金额：[{payValue}]";
			if (DrasaRiaMessageBox.ShowConfirmMsg("当前" + alertMsg + "\r\n确认是否支付？", "储值卡支付提示", null) == DialogResult.No)
			{
				return;
			}
			if (!VerifyIdentity(isAdPay: true))
			{
				return;
			}
			Pay("AD", null, payValue.ToString(), string.Empty);
		}

		/// <summary>
		/// Card payment, chosen by CardPayType. "1" and "4" both use FrmXFJPay with different
		/// device codes but record SysConfig.XFJPayCode, "2" uses FrmKLXFJPay, "3" uses
		/// FrmABYXFJPay, and any other value uses the socket dialog. Only type 3 and the socket
		/// dialog replace payValue with the dialog's amount before Pay.
		/// </summary>
		private void pnlCardPay_Click(object sender, EventArgs e)
		{
			string _orderFileName = string.Empty;
			if (this.mainobj.CardPayType == "1")
			{
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					using (FrmXFJPay frmSWPay = new FrmXFJPay(SysConfig.XFJPayCode, payValue, Utils.GuidToStringID(),CurrentSalesCommmon))
					{
						frmSWPay.StartPosition = FormStartPosition.CenterParent;
						frmSWPay.ShowDialog();
						IsGZXFJofflinePay = frmSWPay.IsGZXFJofflinePay;
						// An offline result from the device lets the sale continue without an OK.
						// Pay then reaches SaveSalesData, which returns early for offline sales.
						if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK && !IsGZXFJofflinePay)
						{
							return;
						}
						strTransId = frmSWPay.ReturnTransId;
						TLog.Log.SaveLogOnlinePay($"消费机刷卡已经支付成功");
						Pay(SysConfig.XFJPayCode, strTransId, payValue.ToString(), _orderFileName);
					}
				}
				else
				{
					FrmXFJPay frmSWPay = new FrmXFJPay(SysConfig.XFJPayCode, payValue, Utils.GuidToStringID(),CurrentSalesCommmon);
					UpMonitorsResolution.ScreenShowFrm(frmSWPay, true);
					IsGZXFJofflinePay = frmSWPay.IsGZXFJofflinePay;
					if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK && !IsGZXFJofflinePay)
					{
						return;
					}
					strTransId = frmSWPay.ReturnTransId;
					TLog.Log.SaveLogOnlinePay($"消费机刷卡已经支付成功");
					Pay(SysConfig.XFJPayCode, strTransId, payValue.ToString(), "");
				}
			}
			else if (this.mainobj.CardPayType == "2")
			{
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					using (FrmKLXFJPay frmSWPay = new FrmKLXFJPay(payValue, CurrentSalesCommmon))
					{
						frmSWPay.StartPosition = FormStartPosition.CenterParent;
						frmSWPay.ShowDialog();
						if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							return;
						}
						strTransId = frmSWPay.ReturnTransId;
						TLog.Log.SaveLogOnlinePay($"卡联消费机刷卡已经支付成功");
						Pay(SysConfig.KLXFJPayCode, strTransId, payValue.ToString(), string.Empty);
					}
				}
				else
				{
					FrmKLXFJPay frmSWPay = new FrmKLXFJPay(payValue, CurrentSalesCommmon);
					UpMonitorsResolution.ScreenShowFrm(frmSWPay, true);
					if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}
					strTransId = frmSWPay.ReturnTransId;
					TLog.Log.SaveLogOnlinePay($"卡联消费机刷卡已经支付成功");
					Pay(SysConfig.KLXFJPayCode, strTransId, payValue.ToString(), string.Empty);
				}
			}
			else if (this.mainobj.CardPayType == "3")
			{
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					using (FrmABYXFJPay frmSWPay = new FrmABYXFJPay(payValue, this.CurrentSalesCommmon))
					{
						frmSWPay.StartPosition = FormStartPosition.CenterParent;
						frmSWPay.ShowDialog();
						if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							return;
						}
						// This dialog reports both a charged amount and an actual amount. The
						// actual amount is parsed into payActAmt, and PayRemark becomes the
						// payment line's Remark.
						payValue = frmSWPay.ReturnPayValue;
						strTransId = frmSWPay.ReturnTransId;
						string PayRemark = frmSWPay.PayRemark;
						payActAmt = TData.DataParse.GetDecimal(frmSWPay.payActAmt);
						TLog.Log.SaveLogOnlinePay($"[聚鑫云消费机]已经支付成功");
						Pay(SysConfig.ABYXFJPayCode, strTransId, payValue.ToString(), string.Empty, PayRemark);
					}
				}
				else
				{
					// Even when IsOpenUpScreenMain is "1", this type shows its dialog modally
					// rather than on the upper screen. Pay runs after the using block has disposed
					// the dialog, with its values already copied out.
					string PayRemark = string.Empty;
					using (FrmABYXFJPay frmSWPay = new FrmABYXFJPay(payValue, this.CurrentSalesCommmon))
					{
						frmSWPay.StartPosition = FormStartPosition.CenterParent;
						frmSWPay.ShowDialog();
						if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
						{
							return;
						}
						payValue = frmSWPay.ReturnPayValue;
						strTransId = frmSWPay.ReturnTransId;
						PayRemark = frmSWPay.PayRemark;
						payActAmt = TData.DataParse.GetDecimal(frmSWPay.payActAmt);
						TLog.Log.SaveLogOnlinePay($"[聚鑫云消费机]已经支付成功");
					}
					Pay(SysConfig.ABYXFJPayCode, strTransId, payValue.ToString(), string.Empty, PayRemark);
				}
			}
			else if (this.mainobj.CardPayType == "4")
			{
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					using (FrmXFJPay frmSWPay = new FrmXFJPay(SysConfig.XKXFJPayCode, payValue, Utils.GuidToStringID(),CurrentSalesCommmon))
					{
						frmSWPay.StartPosition = FormStartPosition.CenterParent;
						frmSWPay.ShowDialog();
						IsGZXFJofflinePay = frmSWPay.IsGZXFJofflinePay;
						if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK && !IsGZXFJofflinePay)
						{
							return;
						}
						_orderFileName = frmSWPay.orderFileName;
						strTransId = frmSWPay.ReturnTransId;
						TLog.Log.SaveLogOnlinePay($"消费机刷卡已经支付成功");
						Pay(SysConfig.XFJPayCode, strTransId, payValue.ToString(), _orderFileName);
					}
				}
				else
				{
					FrmXFJPay frmSWPay = new FrmXFJPay(SysConfig.XKXFJPayCode, payValue, Utils.GuidToStringID(), CurrentSalesCommmon);
					UpMonitorsResolution.ScreenShowFrm(frmSWPay, true);
					IsGZXFJofflinePay = frmSWPay.IsGZXFJofflinePay;
					if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK && !IsGZXFJofflinePay)
					{
						return;
					}
					strTransId = frmSWPay.ReturnTransId;
					TLog.Log.SaveLogOnlinePay($"消费机刷卡已经支付成功");
					Pay(SysConfig.XFJPayCode, strTransId, payValue.ToString(), string.Empty);
				}

			}
			else
			{
				// The socket dialog receives the Id of whatever header CurrentSalesCommmon holds
				// at the time. Until SaveSalesData runs, that is the header created in the
				// constructor.
				if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
				{
					FrmSocketYKT frmSWPay = new FrmSocketYKT(payValue, CurrentSalesCommmon.objSalesH.Id, SysConfig.SYKTPayCode, CurrentSalesCommmon);
					frmSWPay.StartPosition = FormStartPosition.CenterParent;
					frmSWPay.ShowDialog();
					if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}
					payValue = frmSWPay.ReturnPayValue;
					strTransId = frmSWPay.ReturnTransId;
					TLog.Log.SaveLogOnlinePay($"[Socket一卡通]已经支付成功");
					Pay(SysConfig.SYKTPayCode, strTransId, payValue.ToString(), string.Empty);
				}
				else
				{
					FrmSocketYKT frmSWPay = new FrmSocketYKT(payValue, CurrentSalesCommmon.objSalesH.Id, SysConfig.SYKTPayCode, CurrentSalesCommmon);
					UpMonitorsResolution.ScreenShowFrm(frmSWPay, true);
					if (frmSWPay.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}
					payValue = frmSWPay.ReturnPayValue;
					strTransId = frmSWPay.ReturnTransId;
					TLog.Log.SaveLogOnlinePay($"[Socket一卡通]已经支付成功");
					Pay(SysConfig.SYKTPayCode, strTransId, payValue.ToString(), string.Empty);
				}
			}
		}
		/// <summary>
		/// 赊账
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PicSzPayClick(object sender, EventArgs e)
		{
			// Charge-account payment. A chargeMaxAmout of 0 means no limit; otherwise the
			// remaining room must cover payValue. For example, a limit of 500 with 450 already
			// owed leaves 50, so 60 is refused. Both the online flag and a live network check must
			// pass before the confirmation and Pay.
			if (SelectedCustomer == null)
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请先选择会员.", "付款");
				return;
			}
			if (SelectedCustomer != null && payValue <= 0)
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("订单总金额为0不允许支付", "付款");
				return;
			}
			if (!SelectedCustomer.IsChargeAccount)
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("当前会员不允许赊账", "付款");

				return;
			}
			var chargeMaxAmout = SelectedCustomer.chargeMaxAmout;
			if (chargeMaxAmout != 0)
			{
				var currentChargeMaxAmout = SelectedCustomer.ttlChargeAccount;
				if ((chargeMaxAmout - currentChargeMaxAmout) < payValue)
				{
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("赊账总金额已超出允许的最大赊账金额!", "付款");

					return;
				}
			}
			if (!SysConfig.IsNetworkOnline)
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线");
				return;
			}
			if (!BaseForm.GetNetStateIsOk(false))
			{
				DrasaRia.TLog.Log.SaveLogByBusiness("网络不在线!");
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线,请尽快检查网络环境!\r\n无法执行赊账支付!");
				return;
			}
			var alertMsg = $"赊账金额：[{payValue}]";
			if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("本次" + alertMsg + "\r\n确认是否支付？", "赊账提示") == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			Pay(SysConfig.SZPayCode, null, payValue.ToString(), string.Empty);
		}
		public void Pay(string strPayCode, string strTransId, string strAmt, string orderFileName,string strRemark=null)
		{
			if (!SalesMode)
			{
				DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("自助收银不支持无单退货,请切换回销售模式！");
				return;
			}
			if (SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay
				&& SelectedCustomer != null
				&& SelectedCustomer.couponCount != 0
				&& SelectedCustomer.couponList != null
				&& SelectedCustomer.couponList.Count > 0
				&& CommonFormSet.GetInstance().lstCoupons != null
				&& CommonFormSet.GetInstance().lstCoupons.Count > 0
				&& !this.lstSalesPay.Exists((SalesPayMaster p) => p.PayCode == "YHJ"))
			{
				decimal couponAmt = CommonFormSet.GetInstance().lstCoupons.Sum((ListCoupons p) => p.CouponAmt);
				if (couponAmt > 0)
				{
					PaymentMaster payment = PaymentBLL.GetInstance().GetModelPayCode("YHJ");
					SalesPayMaster salesPayMaster = new SalesPayMaster
					{
						ChangeFlag = 0,
						PayCode = "YHJ",
						PayAmt = couponAmt,
						IsAllowChange = false,
						OnlinePay = "1",
						AllowPoint = payment.AllowPoint,
						Id = Utils.GuidToStringID(),
						PayId = payment.Id,
						POSId = POSId,
						StoreId = StoreId,
						PayName = payment.PayName,
						StoreCode = StoreId,
						PayDate = Utils.CurrentDateToString,
						PayTransId = strTransId,
						StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
						Remark = $"优惠券支付:{couponAmt}元",
						CreatedTime = Utils.CurrentDateTimeToString,
						CreatedBy = StaffId,
						LineNo = 1,
						Define1 = strPayType
					};
					this.lstSalesPay.Add(salesPayMaster);
				}
			}
			// A blank code skips the lookup and reuses the previous CurrentPayment. An unknown
			// code logs, warns and adds no line.
			if (!string.IsNullOrEmpty(strPayCode))
			{
				CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(strPayCode);
				if (CurrentPayment == null)
				{
					TLog.Log.SaveLogByError($"{strPayCode}支付方式未开通,无法完成支付!");
					DrasaRiaMessageBox.ShowMsg("支付方式未开通!", "提示");
					return;
				}
			}
			SalesPayMaster salesPay = new SalesPayMaster();
			salesPay.Id = Utils.GuidToStringID();
			salesPay.ChangeFlag = 0;
			salesPay.PayCode = CurrentPayment.PayCode;
			salesPay.PayId = CurrentPayment.Id;
			salesPay.POSId = POSId;
			salesPay.StoreId = StoreId;
			salesPay.PayName = CurrentPayment.PayName;
			salesPay.StoreCode = base.StoreCode;
			salesPay.PayDate = Utils.CurrentDateToString;
			// The amount string is parsed and rounded to two places with banker's rounding, so
			// 33.335 becomes 33.34 because 4 is even.
			salesPay.PayAmt = decimal.Round(ConvertData.GetDecimalValue(strAmt), 2);
			salesPay.PayTransId = strTransId;
			salesPay.Define1 = strPayType;
			salesPay.AllowPoint = CurrentPayment.AllowPoint;
			salesPay.IsAllowChange = (CurrentPayment.AllowChange == 1);
			salesPay.payActAmt = string.Compare(salesPay.PayCode, SysConfig.DJQPayCode, true) == 0 ? decimal.Round(ConvertData.GetDecimalValue(payActAmt), 2) : decimal.Round(ConvertData.GetDecimalValue(strAmt), 2);
			salesPay.Remark = strRemark;
			// LineNo is the count plus one, so lines are numbered in insertion order starting at
			// 1.
			if (this.lstSalesPay != null && this.lstSalesPay.Count >= 1)
			{
				salesPay.LineNo = this.lstSalesPay.Count + 1;
			}
			else
			{
				salesPay.LineNo = 1;
			}
			this.lstSalesPay.Add(salesPay);
			if (SalesStatus != SalesStatusEnum.ReturnSales && SalesStatus == SalesStatusEnum.Sales)
			{
				// Overpayment also counts as paid. Only a successful SaveSalesData stops the
				// timer, hands lstSalesPay to lstSalesPayReturn, clears the markdown state and
				// sets DialogResult to OK, which closes the modal form. A failed save returns with
				// the remaining lines kept.
				if (this.AlreadyPayAmt >= this.PayableAmt)
				{
					if (!SaveSalesData())
                    {
						return;
                    }
					
					ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
					if (this.PayTimer != null)
					{
						// The handler is detached before disposal, so a late tick cannot queue a
						// close after the sale is done.
						PayTimer.Elapsed -= new System.Timers.ElapsedEventHandler(this.PayTimerElapsed);
						PayTimer.Stop();
						PayTimer.Dispose();
						PayTimer = null;
					}
					this.lstSalesPayReturn = this.lstSalesPay;
					ClearTTLDiscount();
					lblTwoPay.Text = string.Empty;
					base.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
				{
					// Partial payment. The label lists each paid line, newest first because each
					// one is prepended, followed by the unpaid remainder, and payValue becomes
					// that remainder. For example, payable 100 with 30 paid leaves 70 for the next
					// tile. The voucher tile is hidden from then on.
					ReplaceOrder.ReplaceDeletePutOrder(orderFileName);
					string strAleadyPayName = string.Empty;
					lblTwoPay.Text = string.Empty;
					decimal PayAmount = this.PayableAmt;
					foreach (SalesPayMaster m in this.lstSalesPay)
					{
						strAleadyPayName = string.Format("{0}已支付:{1}", m.PayName, m.PayAmt) + "," + strAleadyPayName;
					}
					strPayType = string.Empty;
					this.PicDJQPay.Visible = false;
					lblTwoPay.Text = strAleadyPayName + string.Format("未付:{0},请选择其它支付", PayAmount - this.lstSalesPay.Sum((SalesPayMaster p) => p.PayAmt));
					payValue = PayAmount - this.lstSalesPay.Sum((SalesPayMaster p) => p.PayAmt);
				}
			}
		}

		/// <summary>
		/// 保存销售
		/// </summary>
		/// <returns></returns>
		public bool SaveSalesData()
		{
			// Builds and saves the sale in this order: the offline shortcut, a new header and
			// totals, sales and serial numbers, cloned lines with the markdown spread, points,
			// member checks, then remote coupon, charge-account and stored-value settlement, and
			// finally the local save. A failing settlement step removes its own payment lines and
			// returns false, while calls made in earlier steps stay in effect.
			bool saved = false;
			try
			{
				// Offline card-machine sales skip everything below and report success.
				if (this.IsGZXFJofflinePay)
				{
					TLog.Log.SaveLogByBusiness("戈子消费机离线销售单成功！需手动补单");
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("消费机离线销售单成功", "支付", new int[] { 10 });
					return true;
				}
				this.lstSalesDetail = this.SalesItemList;
				// A fresh header replaces the constructor's. Its FullMarkdownAmt is set from the
				// property below, but the markdown names and codes that GetFullMarkdownAmt wrote
				// onto the old header are not copied over.
				this.CurrentSalesCommmon.objSalesH = new SalesHMaster();
				SalesHMaster objSalesHMaster = this.CurrentSalesCommmon.objSalesH;
				objSalesHMaster.Id = Utils.GuidToStringID();
				objSalesHMaster.StoreCode = base.StoreCode;
				objSalesHMaster.StoreId = base.StoreId;
				objSalesHMaster.ChangeAmt = 0m;
				objSalesHMaster.CreatedBy = base.StaffId;
				objSalesHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
				objSalesHMaster.Remark = null;
				objSalesHMaster.salesDetailMasterslist = this.lstSalesDetail;
				if (this.SelectedCustomer != null)
				{
					objSalesHMaster.BirthDay = this.SelectedCustomer.birthDay;
					objSalesHMaster.CustGradeId = this.SelectedCustomer.gradeId;
					if (!string.IsNullOrEmpty(this.SelectedCustomer.WxCustCode))
					{
						// A member with a WxCustCode has it stored in CustGradeCode with a wx:
						// prefix.
						objSalesHMaster.CustGradeCode = string.Format("wx:{0}", this.SelectedCustomer.WxCustCode);
					}
					objSalesHMaster.CustName = this.SelectedCustomer.custName;
					objSalesHMaster.CustPhone = this.SelectedCustomer.custMobile;
					objSalesHMaster.CustId = this.SelectedCustomer.id;
					objSalesHMaster.CustCode = this.SelectedCustomer.custCode;
					objSalesHMaster.CustAddr = this.SelectedCustomer.addr;
				}
				
				objSalesHMaster.POSId = base.POSId;
				objSalesHMaster.SalesDate = Utils.CurrentDateToString;
				objSalesHMaster.SalesQty = decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.SalesQty), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
				objSalesHMaster.POSType = "A";
				objSalesHMaster.AutoSalesRemind = 0;
				// RetailAmt is retail price times quantity, summed and rounded to cents. In
				// custom-price mode, PrimalRetailPrice replaces RetailPrice when it is non-zero:
				// retail 10, primal 12 and quantity 2 count as 24.
				objSalesHMaster.RetailAmt = decimal.Round(this.lstSalesDetail.Sum((SalesDetailMaster p) => p.RetailPrice * p.SalesQty), 2);
				if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
				{
					objSalesHMaster.RetailAmt = decimal.Round(lstSalesDetail.Sum((p) => (p.PrimalRetailPrice == 0 ? p.RetailPrice : p.PrimalRetailPrice) * p.SalesQty), 2);
				}
				// SalesAmt is the payable amount after markdown and rounding. PayAmt is the sum of
				// the payment lines and can exceed it, while ChangeAmt stays 0.
				objSalesHMaster.SalesAmt = ConvertData.GetDecimalValue(this.PayableAmt);
				objSalesHMaster.PayAmt = decimal.Round(this.lstSalesPay.Sum((SalesPayMaster p) => p.PayAmt), 2);
				List<SalesDetailMaster> list = this.lstSalesDetail.Where((SalesDetailMaster p) => !p.FreeGoods).ToList();
				// Line-level discount over non-free lines. It adds four sums, each rounded to
				// three places: single discount, member discount times quantity, per-unit discount
				// times quantity, and discount amount. The total is then rounded to two places.
				decimal singleTtlDiscAmt = decimal.Round(decimal.Round(list.Sum((p) => p.SingleDiscAmt), 3) + decimal.Round(list.Sum((p) => p.VIPDiscAmt * p.SalesQty), 3) + decimal.Round(list.Sum((p) => p.SalesQty * p.DiscountByOne), 3) + decimal.Round(list.Sum((p) => p.DiscountAmount), 3), 2);
				objSalesHMaster.SingleTTLDiscAmt = singleTtlDiscAmt;
				objSalesHMaster.FullOrderTTLDiscAmt = decimal.Round(FullMarkdownAmt, 2);
				objSalesHMaster.FullMarkdownAmt = decimal.Round(FullMarkdownAmt, 2);
				objSalesHMaster.SalesType = "S";
				
				bool disorderSalesNo = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1";
				// SalesNo is the sales type letter followed by the next number from GetMaxSalesNo,
				// which also receives the DisorderSalesNo setting.
				objSalesHMaster.SalesNo = objSalesHMaster.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(base.POSId, disorderSalesNo);
				// 保存序列号
				string serialNum = string.Empty;
				// The serial is today's yyMMdd, then the POS id, then the last four characters of
				// SalesNo, built only when SalesNo has at least eight characters; otherwise it
				// stays empty. ReturnSalesNo exposes this serial, not SalesNo. For example, POS 01
				// and a SalesNo ending in 0023 give the six date digits followed by 010023.
				if (objSalesHMaster.SalesNo.Length >= 8)
				{
					serialNum = DateTime.Now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
				}
				objSalesHMaster.SerialNum = serialNum;
				this._returnSalesNo = serialNum;
				this.ReturnSalesId = objSalesHMaster.Id;
				objSalesHMaster.SalesTime = SysConfig.CurrentDateTimeString;
				objSalesHMaster.CashierId = base.StaffId;
				objSalesHMaster.CashierName = base.StaffName;
				objSalesHMaster.CashierCode = base.StaffCode;
				objSalesHMaster.RoundAmt = this.roundAmt;
				objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
				objSalesHMaster.StoreName = this.storeName;

				#region 反算分摊交易单头折扣
				// ShareALLDisAmt works on a deep clone, so the caller's lines keep their
				// pre-markdown values. The returned clone is what gets saved.
				List<SalesDetailMaster> lstSalesDetailMaster = this.ShareALLDisAmt(objSalesHMaster);
				if (lstSalesDetailMaster != null)
				{
					// Each cloned line gets a new id, links to the header, and a SalesAmt taken
					// from SellingAmt. Its discount pieces are folded into two totals and then
					// zeroed. SingleTTLDiscAmt adds the per-unit, item, single and member
					// discounts; FullOrderTTLDiscAmt adds the group, markdown and whole-order
					// discounts. A free line instead books its full retail value, for example 3 x
					// 5.00 = 15.00, as full-order discount.
					lstSalesDetailMaster.ForEach(delegate (SalesDetailMaster p)
					{
						p.id = DrasaRia.Common.Utils.GuidToStringID();
						p.SalesPrice = p.SellingPrice;
						p.StoreId = objSalesHMaster.StoreId;
						p.StoreName = objSalesHMaster.StoreName;
						p.StoreCode = objSalesHMaster.StoreCode;
						p.CreatedBy = objSalesHMaster.CreatedBy;
						p.CreatedTime = objSalesHMaster.CreatedTime;
						p.SalesDate = objSalesHMaster.SalesDate;
						p.SalesNo = objSalesHMaster.SalesNo;
						p.SalesId = objSalesHMaster.Id;
						p.SalesAmt = p.SellingAmt;
						p.SingleTTLDiscAmt = (p.FreeGoods ? decimal.Zero : (decimal.Round(p.DiscountByOne * p.SalesQty, 2) + p.DiscountAmount + decimal.Round(p.SingleDiscAmt, 2) + decimal.Round(p.VIPDiscAmt * p.SalesQty, 2)));
						p.FullOrderTTLDiscAmt = (p.FreeGoods ? decimal.Round(p.RetailPrice * p.SalesQty, 2) : (p.GroupDiscountAmt + p.FullMarkdownAmt + p.TTLDiscAmt));
						p.SingleDiscPrice = 0.00M;
						p.SingleDiscAmt = 0.00M;
						p.DiscountAmt = 0.00M;
						p.DiscountAmount = 0.00M;
						p.VIPDiscAmt = 0.00M;
						p.SingleDiscAmt = 0.00M;
						p.GroupDiscountAmt = 0.00M;
						p.TTLDiscAmt = 0.00M;
						p.HandoverId = objSalesHMaster.HandoverId;
						// For this trade type, Define1 gets the dynamic attributes, except on
						// fuel-card lines, which take the existing Define5. Define5 becomes
						// attributes;Define2 when both exist, Define2 alone when there are no
						// attributes, and stays unchanged when only attributes exist.
						if (SysConfig.GetInstance().TradeType == TradeTypeEnum.SevenDrasaRia)
						{
							string define = p.Define5;
							if (p.ItemTypeE != ItemsType.FuelCard)
							{
								define = CommonSales.GetSalesDynamicAttr(p);
							}
							p.Define1 = define;
							string define2 = p.Define2;
							var newDefine = "";
							if (!string.IsNullOrEmpty(define))
							{
								if (!string.IsNullOrEmpty(define2))
								{
									newDefine = define + ";" + define2;
								}
							}
							else
							{
								newDefine = define2;
							}
							if (!string.IsNullOrEmpty(newDefine))
							{
								p.Define5 = newDefine;
							}
						}
					});
				}
				#endregion
				// Payment lines get new ids here, replacing the ones set in Pay, plus the header's
				// id, number and handover. ExecuteChargeAccount later reads these as transId and
				// transNo.
				this.lstSalesPay.ForEach(delegate (SalesPayMaster p)
				{
					p.Id = DrasaRia.Common.Utils.GuidToStringID();
					p.CreatedBy = objSalesHMaster.CreatedBy;
					p.CreatedTime = objSalesHMaster.CreatedTime;
					p.SalesId = objSalesHMaster.Id;
					p.SalesNo = objSalesHMaster.SalesNo;
					p.StoreCode = objSalesHMaster.StoreCode;
					p.StoreId = objSalesHMaster.StoreId;
					p.SalesId = objSalesHMaster.Id;
					p.HandoverId = objSalesHMaster.HandoverId;
				});
				List<DrasaRia.ItemManage.Entity.PointLedgerMaster> lstPointLedger = null;

				#region 如果是销售业务单
				// Points are earned only for a sale with a member whose isPoint is 1 and with
				// member points switched on. BeforeTTLPoint is set to the member's balance in
				// several of the no-qualifying-line branches and whenever a ledger row is kept.
				if (objSalesHMaster.SalesType == "S" && SelectedCustomer != null && SelectedCustomer.isPoint == 1 && SysConfig.GetInstance().G_CustPointConfig != null
												   && SysConfig.GetInstance().G_CustPointConfig.OpenCustPoint)
				{
					DrasaRia.ItemManage.Entity.PointLedgerMaster pointLedgerMaster = new DrasaRia.ItemManage.Entity.PointLedgerMaster();
					pointLedgerMaster.custCode = this.SelectedCustomer.custCode;
					pointLedgerMaster.custId = this.SelectedCustomer.id;
					pointLedgerMaster.custName = this.SelectedCustomer.custName;
					pointLedgerMaster.pointType = "S";
					pointLedgerMaster.storeId = objSalesHMaster.StoreId;
					pointLedgerMaster.storeCode = objSalesHMaster.StoreCode;
					pointLedgerMaster.transCode = objSalesHMaster.SalesNo;
					pointLedgerMaster.transDate = objSalesHMaster.SalesDate;
					pointLedgerMaster.transId = objSalesHMaster.Id;
					pointLedgerMaster.createdBy = objSalesHMaster.CreatedBy;
					pointLedgerMaster.createdTime = objSalesHMaster.CreatedTime;
					decimal dPointValue = 0.00M;
					if (SysConfig.GetInstance().G_CustPointConfig.IsCustEVPPoint)
					{
						// With IsCustEVPPoint on, lines whose retail price differs from the
						// member's price are taken out of scoring.
						lstSalesDetailMaster.FindAll((p) => p.RetailPrice != CommonSales.GetVipPrice(SelectedCustomer, p)).ForEach((p) => p.IsJoinPoint = false);
					}
					// ByPointType 1 scores per item. IsPoint Y adds PointValue times quantity.
					// IsPoint S adds SellingAmt divided by PointValue/100, so with PointValue 200
					// every 2.00 of a 50.00 line is one point, 25 points in all.
					if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 1)
					{
						List<SalesDetailMaster> pointSalesDetailm = lstSalesDetailMaster.FindAll(p => !p.IsPoint.Equals("N") && !p.FreeGoods && p.IsJoinPoint);
						if (pointSalesDetailm == null || pointSalesDetailm.Count <= 0)
						{
							objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
						}
						else
						{
							pointSalesDetailm.ForEach(p =>
							{
								CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
							}); //条件过滤 
							List<SalesDetailMaster> listDetail = pointSalesDetailm.FindAll(p => p.IsJoinPoint);
							if (listDetail != null && listDetail.Count > 0)
							{
								decimal nPointValue = 0.00M;
								listDetail.ForEach(p =>
								{
									if (p.IsPoint.Equals("Y"))
									{
										nPointValue += p.PointValue * p.SalesQty;
									}
									else if (p.IsPoint.Equals("S"))
									{
										decimal amt = ConvertData.GetDecimalValue((decimal)p.PointValue / 100);
										if (amt != 0)
										{
											nPointValue += p.SellingAmt / amt;
										}
									}
								});  //商品总积分=sum(商品消费积分）； 
								pointLedgerMaster.pointValue = ConvertData.GetDecimalValue(nPointValue);
							}
						}
					}
					else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 0
						&& SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt > 0)
					{
						//判断是否是按ttlAmt还是tagPrice  0=ttlAmt ,1=tagPrice 
						if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 0)   //积分方式为按销售额
						{
							// ByPointType 0 with ConsumeAmt set, scope 0: sum the SellingAmt of
							// qualifying lines, subtract any points-payment line, and divide by
							// ConsumeAmt. For example, 95.00 of lines with a 15.00 points payment
							// and ConsumeAmt 10 gives 8 points.
							List<SalesDetailMaster> pointSalesMaster = lstSalesDetailMaster.FindAll(p => !p.FreeGoods && p.IsJoinPoint);
							if (pointSalesMaster == null || pointSalesMaster.Count <= 0)
							{
								objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
							}
							else
							{
								//条件过滤
								pointSalesMaster.ForEach(p =>
								{
									CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer);
								});

								decimal pointAmt = pointSalesMaster.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);

								if (pointAmt > 0)
								{
									//计算是否需要减去积分抵扣
									SalesPayMaster salesPayMaster = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.PCPayCode, true) == 0);
									if (salesPayMaster != null && salesPayMaster.PayAmt > 0)
									{
										pointAmt = pointAmt - salesPayMaster.PayAmt;
									}
									if (pointAmt > 0)
									{
										pointLedgerMaster.pointValue = ConvertData.GetDecimalValue(pointAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
									}
								}
							}
						}
						else if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)  //积分方式为按吊牌价
						{
							// Scope 1 uses only IsPoint Y lines. Unlike scope 0, it divides even
							// when the amount is not positive, and any result below 1 is then
							// dropped by the threshold further down.
							List<SalesDetailMaster> pointSalesMaster = lstSalesDetailMaster.FindAll(p => string.Compare(p.IsPoint, "Y", true) == 0 && p.IsJoinPoint);
							if (pointSalesMaster == null || pointSalesMaster.Count <= 0)
							{
								objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
							}
							else
							{
								pointSalesMaster.ForEach(p => { CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer); });
								decimal pointAmt = pointSalesMaster.FindAll(p => p.IsJoinPoint).Sum(p => p.SellingAmt);
								if (pointAmt > 0)
								{
									//计算是否需要减去积分抵扣
									SalesPayMaster salesPayMaster = lstSalesPay.Find(p => string.Compare(p.PayCode, SysConfig.PCPayCode, true) == 0);
									if (salesPayMaster != null && salesPayMaster.PayAmt > 0)
									{
										pointAmt = pointAmt - salesPayMaster.PayAmt;
									}
								}
								pointLedgerMaster.pointValue = ConvertData.GetDecimalValue(pointAmt / SysConfig.GetInstance().G_CustPointConfig.ConsumeAmt);
							}
						}
					}
					else if (SysConfig.GetInstance().G_CustPointConfig.ByPointType == 2)
					{
						//判断是否是按ttlAmt还是tagPrice 
						List<SalesDetailMaster> detailList = null;

						if (SysConfig.GetInstance().G_CustPointConfig.ByPointScope == 1)  //积分方式为按吊牌价
						{
							// ByPointType 2 scores by sales category. The qualifying lines'
							// SalesPrice times quantity is summed per CategoryId and divided by
							// that category's rule amount. Categories without their own rule are
							// pooled and divided by the rule that has no category and type 1. For
							// example, category A at 120.00 with rule 20 plus other categories at
							// 50.00 with rule 25 gives 6 + 2 = 8 points. Without any category
							// rules, nothing is scored.
							detailList = lstSalesDetailMaster.FindAll(p => string.Compare(p.IsPoint, "Y", true) == 0 && !p.FreeGoods && p.IsJoinPoint);
						}
						else
						{
							detailList = lstSalesDetailMaster.FindAll(p => !p.FreeGoods && p.IsJoinPoint);
						}
						if (detailList == null || detailList.Count <= 0)
						{
							objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
						}
						else
						{
							detailList.ForEach(p => { CommonSales.CalcCustIsJoinPoint(p, SelectedCustomer); });
							List<SalesDetailMaster> calculateList = detailList.FindAll(p => p.IsJoinPoint);  //条件过滤 

							if (calculateList == null || calculateList.Count <= 0)
							{
								objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
							}
							else
							{
								if (SysConfig.GetInstance().G_CustCatePointRules != null
									&& SysConfig.GetInstance().G_CustCatePointRules.Count > 0)
								{
									var listAmt = calculateList.GroupBy(p => p.CategoryId).Select(pp => new { CateId = pp.Key, totalAmt = pp.Sum(x => x.SalesPrice * x.SalesQty) }).ToList();
									//销售分类积分比例
									List<CustCatePointRule> ValidCustCatePointRules = SysConfig.GetInstance().G_CustCatePointRules.FindAll(cc => cc.salesAmt > 0);
									Dictionary<string, decimal> otherCateDc = new Dictionary<string, decimal>();
									listAmt.ForEach(p =>
									{
										CustCatePointRule custCatePointRule = ValidCustCatePointRules.Find(cc => !string.IsNullOrEmpty(cc.cateId) && cc.pointCateType.Equals("0") && cc.cateId.Equals(p.CateId));
										if (custCatePointRule != null)
										{
											dPointValue += ConvertData.GetDecimalValue(p.totalAmt / custCatePointRule.salesAmt);
										}
										else
										{
											// Dictionary.Add throws on a duplicate key; GroupBy
											// yields each CategoryId only once.
											otherCateDc.Add(p.CateId, p.totalAmt);
										}
									});

									//其他分类 
									if (otherCateDc != null && otherCateDc.Count > 0)
									{
										CustCatePointRule custCatePointRule = ValidCustCatePointRules.Find(p => string.IsNullOrEmpty(p.cateId) && p.pointCateType.Equals("1"));
										if (custCatePointRule != null)
										{
											decimal cateAmt = otherCateDc.Sum(p => p.Value);
											dPointValue += ConvertData.GetDecimalValue(cateAmt / custCatePointRule.salesAmt);
										}
									}
									if (dPointValue > 0)
									{
										pointLedgerMaster.pointValue = dPointValue;
									}
								}
							}
						}
					}
					// Fewer than 1 point keeps no ledger row. Otherwise TTLPointValue is truncated
					// when bCustPointFinishing is on, or else rounded to one place. Any member
					// multiplier is applied to the raw value first: 8.76 with multiplier 2 is
					// 17.52, stored as 17 or 17.5.
					if (pointLedgerMaster.pointValue >= 1)
					{
						lstPointLedger = new List<DrasaRia.ItemManage.Entity.PointLedgerMaster>();
						objSalesHMaster.TTLPointValue = SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(pointLedgerMaster.pointValue) : decimal.Round(pointLedgerMaster.pointValue, 1);

						//判断积分倍数
						CustMultiPle multiMaster = CustManageUI.CommonCust.GetCustMultiPoint(SelectedCustomer);
						if (multiMaster != null)
						{
							decimal multiPoint = pointLedgerMaster.pointValue * multiMaster.MultiValue;
							objSalesHMaster.TTLPointValue = SysConfig.GetInstance().G_CustPointConfig.bCustPointFinishing ? Math.Truncate(multiPoint) : decimal.Round(multiPoint, 1);
							objSalesHMaster.Define1 = multiMaster.Remark;
						}
						pointLedgerMaster.pointValue = objSalesHMaster.TTLPointValue;
						objSalesHMaster.BeforeTTLPoint = this.SelectedCustomer.ttlPoints;
						lstPointLedger.Add(pointLedgerMaster);
					}
					else
					{
						pointLedgerMaster = null;
					}
				}
				#endregion

				// A stored-value line requires the member to be confirmed by the parameterless
				// VerifyIdentity. A charge-account line requires it only if that check has not
				// already passed, so one prompt covers both. On refusal, the affected lines are
				// removed and false is returned before any remote call.
				bool identityVerified = false;
				SalesPayMaster rechargePay = this.lstSalesPay.Find((SalesPayMaster p) => string.Compare(p.PayCode, SysConfig.ADPayCode, true) == 0);
				if (rechargePay != null)
				{
					if (!VerifyIdentity())
					{
						this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.ADPayCode));
						return false;
					}
					identityVerified = true;
				}
				SalesPayMaster chargeAccountPay = this.lstSalesPay.Find((SalesPayMaster p) => string.Compare(p.PayCode, SysConfig.SZPayCode, true) == 0);
				if (chargeAccountPay != null && !identityVerified && !VerifyIdentity())
				{
					this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.SZPayCode));
					return false;
				}
				bool isNetOk = false;
				// Coupon settlement comes first. isNetOk is shared by the three settlement steps,
				// so once the network is found to be up, later steps reuse that result. Failure or
				// ForbiddenToRefund drops the coupon line. Timeout opens FrmAdjustOrder, and only
				// its Cancel drops the line and aborts.
				SalesPayMaster couponPay = this.lstSalesPay.Find((SalesPayMaster p) => string.Compare(p.PayCode, SysConfig.YHJPayCode, true) == 0);
				if (couponPay != null)
				{
					if (!isNetOk)
					{
						isNetOk = BaseForm.GetNetStateIsOk(false);
						if (!isNetOk)
						{
							this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.YHJPayCode));
							DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，请尽快检查网络环境！");
							return false;
						}
						
					}
					ReturnType returnType = ReturnType.Failure;
					if (!ExecuteCouponsPay(couponPay, ref returnType))
					{
						if (returnType == ReturnType.Failure || returnType == ReturnType.ForbiddenToRefund)
						{
							this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.YHJPayCode));
							return false;
						}
						if (returnType == ReturnType.Timeout)
						{
							using (FrmAdjustOrder frmAdjustOrder = new FrmAdjustOrder(couponPay.PayAmt, objSalesHMaster.Id, this.SelectedCustomer, AdjustOrderType.PayCoupon, CommonFormSet.GetInstance().lstCoupons))
							{
								frmAdjustOrder.StartPosition = FormStartPosition.CenterScreen;
								frmAdjustOrder.TopMost = true;
								frmAdjustOrder.ShowDialog();
								if (frmAdjustOrder.DialogResult == System.Windows.Forms.DialogResult.Cancel)
								{
									this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.YHJPayCode));
									DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("优惠券支付失败", "提示");
									return false;
								}
							}
						}
					}
				}

				// AllowChargeAccountAmt is the member's owed total after this sale, for example
				// 200 owed plus 60 charged is 260. It is passed to SaveSalesNo.
				decimal AllowChargeAccountAmt = 0.00M;
				if (chargeAccountPay != null)
				{
					if (objSalesHMaster != null && !string.IsNullOrEmpty(objSalesHMaster.SalesType))
					{
						chargeAccountPay.SalesType = objSalesHMaster.SalesType;
					}
					if (!isNetOk)
					{
						isNetOk = BaseForm.GetNetStateIsOk(false);
						if (!isNetOk)
						{
							this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.SZPayCode));
							DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，请尽快检查网络环境！");
							return false;
						}
					}
					if (!ExecuteChargeAccount(chargeAccountPay))
					{
						this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.SZPayCode));
						return false;
					}
					AllowChargeAccountAmt = SelectedCustomer.ttlChargeAccount + chargeAccountPay.PayAmt;
				}
				// Stored-value settlement runs last. ExecuteReChargePay reports Failure whenever
				// it returns false, so any failure here removes the stored-value line and aborts.
				if (rechargePay != null)
				{

					if (!isNetOk)
					{
						isNetOk = BaseForm.GetNetStateIsOk(false);
						if (!isNetOk)
						{
							this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.ADPayCode));
							DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("网络不在线，请尽快检查网络环境！");
							return false;
						}
					}
					ReturnType returnType = ReturnType.Failure;
					if (!ExecuteReChargePay(rechargePay, ref returnType))
					{
						if (returnType == ReturnType.Failure)
						{
							this.lstSalesPay.RemoveAll((SalesPayMaster p) => p.PayCode.Equals(SysConfig.ADPayCode));
							return false;
						}
					}
				}
				// The header's CustBalance records the member's ttlUseRecharge as currently held,
				// or 0 without a member.
				if (SelectedCustomer != null)
				{
					objSalesHMaster.CustBalance = SelectedCustomer.ttlUseRecharge;
				}
				else
				{
					objSalesHMaster.CustBalance = 0m;
				}
				bool createPoint = true;

				// Points are not created locally when the store has a ParentId.
				if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
				{
					createPoint = false;
				}
				int qtyNumber = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig.QtyNumber;
				lstSalesDetailMaster.ForEach(p => p.QtyNumber = qtyNumber);
				// The meal number shown in the header label is saved only when it is not blank.
				string strMealNo = lblPaiHao.Text.Trim();
				if (!string.IsNullOrEmpty(strMealNo))
				{
					objSalesHMaster.mealNo = strMealNo;
				}
				if (SysConfig.GetInstance().SysINIData.IsPYType)
				{
					if (!string.IsNullOrEmpty(pyfsType))
					{
						if (pyfsType == "1")
						{
							objSalesHMaster.SalesmanName2 = "外带";

						}
						else
						{
							objSalesHMaster.SalesmanName2 = "堂食";
						}
					}

				}
				this.CurrentSalesCommmon.TradeType = SysConfig.GetInstance().TradeType;
				this.CurrentSalesCommmon.objSalesH = objSalesHMaster;
				// In custom-price mode, any positive gap left after sales amount, discounts and
				// rounding is added to the header's single discount. Example: retail 100, sales
				// 80, single 5, full 10, round 0 gives a gap of 5, so single becomes 10. Each line
				// is then set back to PrimalRetailPrice where one exists, and its gap, of either sign, goes into
				// SingleTTLDiscAmt.
				if (SysConfig.GetInstance().G_BaseParamConfig.IsPriceCustom)
				{
					var singleTTLDiscAmt = CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt;
					var fullOrderTTLDiscAmt = CurrentSalesCommmon.objSalesH.FullOrderTTLDiscAmt;
					var roundAmtr = CurrentSalesCommmon.objSalesH.RoundAmt;
					var retailAmt = CurrentSalesCommmon.objSalesH.RetailAmt;
					var salesAmt = CurrentSalesCommmon.objSalesH.SalesAmt;
					var diffAmt = retailAmt - salesAmt - singleTTLDiscAmt - fullOrderTTLDiscAmt - roundAmtr;
					if (diffAmt > 0)
					{
						CurrentSalesCommmon.objSalesH.SingleTTLDiscAmt += diffAmt;
					}
					lstSalesDetailMaster.ForEach(p =>
					{
						p.RetailPrice = p.PrimalRetailPrice == 0 ? p.RetailPrice : p.PrimalRetailPrice;
						p.SingleTTLDiscAmt += p.RetailPrice * p.SalesQty - p.SalesAmt - p.SingleTTLDiscAmt - p.FullOrderTTLDiscAmt - p.RoundAmt;
					});
				}

				// The clone with the markdown spread, not lstSalesDetail, is what gets saved.
				this.CurrentSalesCommmon.lstSalesDetail = lstSalesDetailMaster;
				this.CurrentSalesCommmon.lstSalesPay = this.lstSalesPay;
				this.CurrentSalesCommmon.pointLedger = lstPointLedger;
				if (this.CurrentSalesCommmon.pointLedger != null && this.CurrentSalesCommmon.pointLedger.Count > 0)
				{
					// The single ledger row's beforePointValue copies BeforeTTLPoint.
					this.CurrentSalesCommmon.pointLedger[0].beforePointValue = objSalesHMaster.BeforeTTLPoint;
				}
				this.CurrentSalesCommmon.GroupSalesCost = (SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1");
				// The save receives the header, lines, payments and point ledger through
				// CurrentSalesCommmon, plus the post-sale owed amount as an extra argument.
				ResultModel<string> resultModel = SalesCommonBLL.GetInstance().SaveSalesNo(this.CurrentSalesCommmon, createPoint, SysConfig.GetInstance().StoreSysCodeIsNull, new object[]
				{
					 AllowChargeAccountAmt
				});
				if (resultModel.IsSuccess)
				{
					// Upload runs on a background thread, so the payment screen is not held while
					// it syncs, and the thread does not keep the process alive.
					new Thread(new ThreadStart(delegate
					{
						this.AutoUploadAndDownload();
					}))
					{
						IsBackground = true
					}.Start();
					DrasaRia.TLog.Log.SaveLogByBusiness($"自动收银销售单成功,销售单号:{CurrentSalesCommmon.objSalesH.SalesNo}");
					var path = DrasaRia.Common.Utils.GetFilePath("icon/Audio/PaySuccess.mp3");
					// When PlayTipVoice is "1", Voice plays the sound and blocks the calling
					// thread for about two seconds after playback starts. Other values hand the
					// payment lines to CommonSales.PlayVoice.
					if (SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
					{
						Voice(path);
					}
					else
					{
						CommonSales.PlayVoice(lstSalesPay);
					}

					this.SalesH = objSalesHMaster;
					saved = true;
					return saved;
				}
				else
				{
					// On a failed save, saved stays false and the payment lines remain, so Pay
					// returns without closing the form.
					if (SysConfig.GetInstance().SysINIData.PlayTipVoice == "1")
					{
						DrasaRia.Common.Voice.AutoPayFailureVoice();
					}
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("销售失败", "销售");

					DrasaRia.TLog.Log.SaveLogByBusiness($"自动收银销售单失败,销售单号:{CurrentSalesCommmon.objSalesH.SalesNo},失败原因:{resultModel.ErrorCode}");

				}
			}
			catch (Exception ex)
			{
				// Any exception is logged and reported as false. The header named in the log is
				// whichever one CurrentSalesCommmon held when the exception was thrown.
				DrasaRia.TLog.Log.SaveLogByBusiness($"自动收银销售单失败,销售单号:{CurrentSalesCommmon.objSalesH.SalesNo},失败原因:{ex.ToString()}");
				return false;
			}
			return saved;
		}

		private bool VerifyIdentity()
		{
			// The password prompt appears only when the member has a password. Only an OK result
			// accepts the member; any other result rejects it.
			if (!string.IsNullOrEmpty(SelectedCustomer.password))
			{
				Form frmVerifyCust = new FrmVerifyCustomer(SelectedCustomer.password, SelectedCustomer.custName);
				frmVerifyCust.StartPosition = FormStartPosition.CenterScreen;
				frmVerifyCust.ShowDialog();
				if (frmVerifyCust.DialogResult != System.Windows.Forms.DialogResult.OK)
				{
					return false;
				}
			}
			return true;
			
        }

		/// <summary>
		/// 数据上传和下载
		/// </summary>
		public void AutoUploadAndDownload()
		{
			// Called from the background thread that SaveSalesData starts after a successful save.
			DataSwap.GetInstance().AutoUploadloadData(false, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
		}

		private void PrintSalesTicket()
		{
			// Builds FrmCommonPrint for the saved sale inside a using block and disposes it
			// straight away. This happens only when a sale id and a sales printer are both set.
			if (!string.IsNullOrEmpty(this.ReturnSalesId) && !string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.SalePrinter))
			{
				using (new FrmCommonPrint(this.ReturnSalesId))
				{
				}
			}
		}



		public void Voice(string Vopath)
		{
			// Plays a spoken success message for this POS when mainobj.Voice is on. It first looks
			// for a wav named after the phrase in the startup folder's icon/Audio. If that is
			// missing, it fetches the mp3 through CommonAI when needed and converts it. If a wav
			// then exists it is played; otherwise the passed path is played. Errors are logged,
			// not thrown.
			try
			{
				if (mainobj.Voice)
				{
					String FilePath = Vopath;
					string Stext = base.POSId + "号机器支付成功";
					Stext = DrasaRia.Common.Utils.ToReplaceStr(Stext);
					string wavFilePath = Application.StartupPath + @"/icon/Audio/" + Stext + ".wav";
					if (!File.Exists(wavFilePath))
					{
						string mp3FilePath = DrasaRia.Common.Utils.GetAiItemVoiceMp3Path() + "\\" + Stext + ".mp3";
						if (!File.Exists(mp3FilePath))
						{
							CommonAI.IsAiVoiceDown(Stext, "0", "6");
						}
						ConvertMp3ToWav(mp3FilePath, wavFilePath);
					}
					if (File.Exists(wavFilePath))
					{
						FilePath = wavFilePath;
						Vopath = wavFilePath;
						DrasaRia.TLog.Log.SaveLogByBusiness("语音播报地址:" + Vopath);
					}
					if (FilePath != null)
						if (!string.IsNullOrEmpty(Vopath.ToString()))
						{
							// close all releases any earlier MCI device so the alias song can be
							// opened again. The two-second sleep keeps this thread blocked while
							// playback starts.
							mciSendString("close all", null, 0, 0);
							mciSendString("open \"" + Vopath + "\" alias song", null, 0, 0);
							mciSendString("play song", null, 0, 0);
							System.Threading.Thread.Sleep(2000);
						}
				}
			}
			catch (Exception ex)
			{
				DrasaRia.TLog.Log.SaveLogByError("Voice()-" + ex.Message);
			}
		}

		#region 支付提示语音
		public void PayCode()
		{
			// Plays the payment prompt when voice is enabled; any error is ignored.
			try
			{
				if (mainobj.Voice)
				{
					DrasaRia.Common.Voice.payMent();
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 执行充值支付
		/// <summary>
		/// 3、执行充值支付
		/// </summary>
		/// <param name="salesPay"></param>
		/// <returns></returns>
		private bool ExecuteReChargePay(SalesPayMaster salesPay, ref ReturnType rt)
		{
			// Charges the stored-value balance by posting a negative recharge of PayAmt for this
			// sale inside a FrmWaiting dialog. Success needs code 0 and a recharge number, which
			// becomes PayTransId. Otherwise a second dialog polls the ledger by sale id every
			// three seconds, and a record found there also counts as success. rt receives the
			// outcome, and only Success returns true.
			ResultModel<CustResultJosnToData> rm = null;
			string strMsg = "";
			CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
			decimal currentRecharge = SelectedCustomer.ttlUseRecharge;
			CustRechargeLedgerMaster model = new CustRechargeLedgerMaster();
			model.handoverId = SysConfig.GetInstance().HandoverHId;
			model.remark = string.Format("会员卡：{0}，付款{1}元", SelectedCustomer.custCode, salesPay.PayAmt);
			DrasaRia.Common.ReturnType resultType = rt;
			FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
			{
				// 充值提交后台
				rm = CustomerBLL.GetInstance().PosCustSalesRecharge(this.SelectedCustomer, -salesPay.PayAmt, 0, out currentRecharge, this.CurrentSalesCommmon.objSalesH.Id, this.POSId, this.CurrentPayment.Id, this.CurrentSalesCommmon.objSalesH.Id, model, this.StoreId, this.CurrentPayment.PayName, null);
				if (rm.Data.code.Equals("0"))
				{
					if (rm.Data.data != null && !string.IsNullOrEmpty(rm.Data.data.rechargeNo))
					{
						strMsg = string.Format("会员卡：{0}，付款{1}元成功", this.SelectedCustomer.custCode, salesPay.PayAmt);
						TLog.Log.SaveLogByBusiness(string.Format("会员卡：{0} 付款前总金额{1}，付款{2}元，接口返回流水号：{3} 剩余金额：{4}",
							this.SelectedCustomer.custCode, currentRecharge, salesPay.PayAmt, rm.Data.data.rechargeNo, rm.Data.data.ttlUseRecharge));
						// ttlRecharge becomes the balance before payment minus the amount, so
						// 100.00 before with 30.00 paid leaves 70.00.
						this.SelectedCustomer.ttlRecharge = currentRecharge - salesPay.PayAmt;
						salesPay.PayTransId = rm.Data.data.rechargeNo;
						resultType = DrasaRia.Common.ReturnType.Success;
					}
					else if (!string.IsNullOrEmpty(rm.Data.msg))
					{
						TLog.Log.SaveLogByBusiness(rm.Data.msg);
					}
				}
				else if (!string.IsNullOrEmpty(rm.Data.msg))
				{
					TLog.Log.SaveLogByBusiness(rm.Data.msg);
				}
			}, 20, "正在飞速付款中,请稍后...", false, true)
			{
				AllowEnabled = false
			};
			fw.StartPosition = FormStartPosition.CenterScreen;
			fw.ShowDialog(this);
			// The waiting form's timer is disposed and nulled before the form itself, followed by
			// a forced garbage collection.
			fw._Timer.Dispose();
			fw._Timer = null;
			fw.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Thread.Sleep(10);
			rt = resultType;
			bool queryResult = true;
			if (resultType != DrasaRia.Common.ReturnType.Success)
			{
				// 查询充值记录
				FrmWaiting queryWaitForm = new FrmWaiting(delegate (object obj, EventArgs args)
				{
					while (queryResult)
					{
						Thread.Sleep(3000);
						ResultModel<CustReturnData> queryRM = new ResultModel<CustReturnData>();
						queryRM = CustomerBLL.GetInstance().GetCustrechargeledger(this.StoreId, this.CurrentSalesCommmon.objSalesH.Id, ref queryCrl);
						if (queryRM.IsSuccess && queryRM.Data.code.Equals("0") && queryCrl != null)
						{
							resultType = DrasaRia.Common.ReturnType.Success;
							this.SelectedCustomer.ttlRecharge = currentRecharge - salesPay.PayAmt;
							salesPay.PayTransId = queryCrl.rechargeNo;
							strMsg = string.Format("会员卡：{0}，付款{1}元成功", this.SelectedCustomer.custCode, salesPay.PayAmt);
							TLog.Log.SaveLogByBusiness(string.Format("会员卡：{0} 付款前总金额{1}，付款{2}元，接口返回流水号：{3} 剩余金额：{4} ",
								this.SelectedCustomer.custCode, currentRecharge, salesPay.PayAmt, queryCrl.rechargeNo, queryCrl.ttlRecharge));
							queryResult = false;
							break;
						}
					}
				}, 12, "正在飞速付款中,请稍后...", false, true)
				{
					AllowEnabled = false
				};
				queryWaitForm.StartPosition = FormStartPosition.CenterScreen;
				queryWaitForm.ShowDialog(this);
				// Clearing queryResult after the dialog returns makes the polling loop stop at its
				// next check if it is still running.
				queryResult = false;
				queryWaitForm._Timer.Dispose();
				queryWaitForm._Timer = null;
				queryWaitForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Thread.Sleep(10);
				rt = resultType;
				return resultType == DrasaRia.Common.ReturnType.Success;
			}
			return true;
		}
		#endregion

		#region 执行优惠券支付
		/// <summary>
		/// 4、执行优惠券支付
		/// </summary>
		/// <param name="salesPay"></param>
		/// <returns></returns>
		private bool ExecuteCouponsPay(SalesPayMaster salesPay, ref ReturnType rt)
		{
			// Redeems the selected coupons for this sale; success needs IsSuccess, code 0 and
			// non-empty data. A message containing 每日限制 is treated as ForbiddenToRefund, shown,
			// and returned at once without polling. A waiting-form message containing 超时 marks
			// Timeout. Every other non-success outcome polls the used-coupon record by sale id
			// every three seconds, and success appends the remark to the payment line.
			ReturnType resultType = rt;
			string strCouponsNos = "";
			CommonFormSet.GetInstance().lstCoupons.ForEach((p) =>
			{
				strCouponsNos += p.CouponNo + ",";
			});
			// Coupon numbers are joined with commas and the trailing comma is dropped, so A1 and
			// B2 give A1,B2.
			if (strCouponsNos.Contains(","))
			{
				strCouponsNos = strCouponsNos.Substring(0, strCouponsNos.LastIndexOf(","));
			}
			string strRemark = $"优惠券支付：{salesPay.PayAmt} 元，券号：{strCouponsNos}";
			ResultModel<CustReturnData> rm = null;
			string strMsg = "";
			CouponsUsedData couponsUsedData = new CouponsUsedData()
			{
				salesId = CurrentSalesCommmon.objSalesH.Id,
				usedStoreId = StoreId,
				couponNos = strCouponsNos,
				custId = SelectedCustomer == null ? "" : SelectedCustomer.id,
				custCode = SelectedCustomer == null ? "" : SelectedCustomer.custCode,
				custName = SelectedCustomer == null ? "" : SelectedCustomer.custName,
				remark = strRemark,
				salesNo = CurrentSalesCommmon.objSalesH.SalesNo,
				cashierId = CurrentSalesCommmon.objSalesH.CashierId,
				cashierCode = CurrentSalesCommmon.objSalesH.CashierCode,
				cashierName = CurrentSalesCommmon.objSalesH.CashierName,
				createdBy = StaffCode,
				ttlSalesAmt = CurrentSalesCommmon.objSalesH.SalesAmt
			};
			FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
			{
				//执行优惠券收银
				rm = CustomerBLL.GetInstance().CouponUsed(couponsUsedData);
				if (rm.IsSuccess)
				{
					if (rm.Data.code.Equals("0"))
					{
						if (!string.IsNullOrEmpty(rm.Data.data ?? ""))
						{
							strMsg = strRemark + "成功";
							resultType = ReturnType.Success;
						}
					}
					else
					{
						strMsg = rm.Data.msg ?? "";
						if (strMsg.Contains("每日限制"))
						{
							resultType = ReturnType.ForbiddenToRefund;
						}
					}
				}
			}, 15, "正在飞速付款中,请稍后...", false, true)
			{
				StartPosition = FormStartPosition.CenterScreen
			};
			fw.ShowDialog(this);
			string strErrMessage = fw.Message;
			if (!string.IsNullOrEmpty(strErrMessage))
			{
				// 记录失败原因
				if (strErrMessage.Contains("超时"))
				{
					resultType = ReturnType.Timeout;
				}
				strMsg += strErrMessage;
			}
			fw._Timer.Dispose();
			fw._Timer = null;
			fw.Dispose();
			GC.Collect();
			GC.WaitForPendingFinalizers();
			Thread.Sleep(10);
			TLog.Log.SaveLogByBusiness(strMsg);
			rt = resultType;
			bool queryResult = true;
			if (rt != ReturnType.Success)
			{
				if (rt == ReturnType.ForbiddenToRefund)
				{
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg, new int[] { 5 });
					return false;
				}
				strMsg = "";
				FrmWaiting queryWaitForm = new FrmWaiting(delegate (object obj, EventArgs args)
				{
					while (queryResult)
					{
						Thread.Sleep(3000);
						ResultModel<CustReturnData> queryRM = CustomerBLL.GetInstance().GetCouponUsedRecord(CurrentSalesCommmon.objSalesH.Id);
						if (queryRM.IsSuccess && queryRM.Data.code.Equals("0") && !string.IsNullOrEmpty(queryRM.Data.data))
						{
							queryResult = false;
							resultType = ReturnType.Success;
							strMsg = strRemark + "成功";
							break;
						}
					}
				}, 12, "正在飞速付款中,请稍后...", false, true)
				{
					StartPosition = FormStartPosition.CenterScreen
				};
				queryWaitForm.ShowDialog(this);
				queryResult = false;
				if (!string.IsNullOrEmpty(strMsg))
				{
					TLog.Log.SaveLogByBusiness(strMsg);
				}
				queryWaitForm._Timer.Dispose();
				queryWaitForm._Timer = null;
				queryWaitForm.Dispose();
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Thread.Sleep(10);
				rt = resultType;
				if (resultType == ReturnType.Success)
				{
					salesPay.Remark += strRemark;
					return true;
				}
				return false;
			}
			else
			{
				salesPay.Remark += strRemark;
				return true;
			}
		}
		#endregion

        #region 赊账
        /// <summary>
        /// 赊账
        /// </summary>
        /// <param name="salesPay"></param>
        /// <returns></returns>
        private bool ExecuteChargeAccount(SalesPayMaster salesPay)
        {
            // Posts this charge-account payment for the member inside a FrmWaiting dialog. A
            // waiting-form message, IsSuccess false, or a code other than 0 each show a failure
            // and return false. On success, the returned JSON is parsed into a ledger row marked
            // uploaded and not deleted, then stored locally.
            ResultModel<CustReturnData> rm = null;
            CustChargeAccountJson json = new CustChargeAccountJson();
            json.posId = this.POSId;
            json.storeId = this.StoreId;
            json.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            json.custId = SelectedCustomer.id;
            json.custCode = SelectedCustomer.custCode;
            json.custName = SelectedCustomer.custName;
            // transId and transNo come from the payment line, which SaveSalesData links to the
            // header before calling this. ttlQty is sent as 1.
            json.transId = salesPay.SalesId;
            json.transNo = salesPay.SalesNo;
            json.transDate = Utils.CurrentDateToString;
            json.ttlQty = "1";
            json.ttlAmt = salesPay.PayAmt.ToString();
            json.createdTime = Utils.CurrentDateTimeToString;
            json.createdBy = this.StaffId;
            json.handoverId = SysConfig.GetInstance().HandoverHId;
            json.custMobile = SelectedCustomer.custMobile;
            json.payId = CurrentPayment.Id;
            json.payCode = CurrentPayment.PayCode;
            json.payName = CurrentPayment.PayName;
            json.orderType = salesPay.SalesType;
            FrmWaiting fw = new FrmWaiting(delegate (object obj, EventArgs args)
            {
                // 执行赊账
                rm = CustomerBLL.GetInstance().DoCustChargeAccount(json);
            }, 30, "正在飞速执行中,请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            if (!string.IsNullOrEmpty(fw.Message))
            {
                TLog.Log.SaveLogByBusiness(fw.Message);
                fw._Timer.Dispose();
                fw._Timer = null;
                fw.Dispose();
                fw = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("赊账失败！.", "提示");

                return false;
            }
            fw._Timer.Dispose();
            fw._Timer = null;
            fw.Dispose();
            fw = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            if (!rm.IsSuccess)
            {
                TLog.Log.SaveLogByBusiness(rm.ErrorMessage);

                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("赊账失败！.", "提示");

                return false;
            }
            else
            {
                if (rm.IsSuccess && !rm.Data.code.Equals("0"))
                {
                    TLog.Log.SaveLogByBusiness(rm.Data.msg);

                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");

                    return false;
                }
            }
            JsonFile<CustChargeAccountJson> jsonFile = new JsonFile<CustChargeAccountJson>();
            CustChargeAccountJson result = jsonFile.GetInstanceByStr(rm.Data.data);
            if (result != null)
            {
                result.remark = "自助收银,会员：" + json.custCode + "本次赊账：" + result.transAmt;
                result.isDelete = "0";
                result.isUpload = "1";
                List<CustChargeAccountJson> results = new List<CustChargeAccountJson>() { result };
                CustBLL.GetInstance().AddCustChargeLedger(results);
                TLog.Log.SaveLogByBusiness(result.remark);

            }
            return true;
        }
        #endregion

        public void SetPayData(List<SalesDetailMaster> lstSalesDetail, decimal ShopTTLSalesAmt)
		{
			// Stores the lines and computes the full-order markdown only in sales mode outside
			// returns. PayableAmt is the absolute value of the amount minus the markdown, passed
			// through GetRoundValue: 158.50 with a 20.00 markdown passes 138.50. payValue starts
			// from PayableAmt, and the label shows it with two decimals.
			this.lstSalesDetail = lstSalesDetail;
			if (BaseForm.SalesMode && base.SalesStatus != DrasaRia.Common.SalesStatusEnum.ReturnSales)
			{
				this.GetFullMarkdownAmt(lstSalesDetail);
			}
			decimal payableBeforeRound = ShopTTLSalesAmt - this.FullMarkdownAmt;
			// Math.Abs turns a negative difference, for example -12.00, into 12.00 before
			// rounding.
			this.PayableAmt = CommonSales.GetRoundValue(Math.Abs(payableBeforeRound));
			payValue = PayableAmt;
			this.lblAmt.Text = "应付 : ¥ " + DataParse.GetDecimal(this.PayableAmt, 2).ToString("N2");
		}

		private void GetFullMarkdownAmt(List<SalesDetailMaster> lstSalesDetail)
		{
			// Finds the full-order markdown. Only non-free lines with IsEnjoyVIPPrice 1 count, and
			// only promotions valid for the member whose threshold is within those lines'
			// ShopSalesAmt total. Each promotion picks lines by ReductItemType and applies when
			// their total meets its threshold. Names and codes are joined with semicolons onto the
			// header, and the total goes to FullMarkdownAmt.
			this.FullMarkdownAmt = 0.00M;
			if (lstSalesDetail == null || lstSalesDetail.Count == 0)
			{
				return;
			}
			List<SalesDetailMaster> lstSales = (from p in lstSalesDetail
												where p.IsFree != "1"
												select p).ToList().FindAll((SalesDetailMaster p) => p.IsEnjoyVIPPrice == "1");
			if (lstSales == null || lstSales.Count == 0)
			{
				return;
			}
			List<PromHMaster> full = CommonSales.GetLstPromByCondition(CommonSales.GetVerifyLstProm(this.SelectedCustomer, PromTypeEnum.FULL), PromTypeEnum.FULL);
			if (full == null || full.Count == 0)
			{
				return;
			}
			bool CouponBreakOut = false;
			decimal FullTTTLDiscAmt = 0.00M;
			string strPromName = string.Empty;
			string strPromCode = string.Empty;
			decimal allTtlAmt = lstSales.Sum((SalesDetailMaster p) => p.ShopSalesAmt);
			List<PromHMaster> listFull = full.FindAll((PromHMaster p) => p.FullAmount.GetValueOrDefault() <= allTtlAmt);
			if (listFull == null || listFull.Count <= 0)
			{
				return;
			}
			foreach (PromHMaster objFull in listFull)
			{
				// Lines already marked FixedFullOrgPrice are removed before each promotion, so a
				// line counts toward at most one promotion. If none remain, the remaining
				// promotions are skipped.
				lstSales.RemoveAll((SalesDetailMaster p) => p.FixedFullOrgPrice);
				// 如果拿掉优惠后的集合总数为0，不存在反算对象，判断结束
				if (lstSales.Count <= 0) break;
				List<SalesDetailMaster> lstOrderSales = new List<SalesDetailMaster>();
				if (string.Compare(objFull.ReductItemType, "ALL", true) == 0)
				{
					lstOrderSales = lstSales;
				}
				else
				{
					foreach (PromItemMaster objItem in objFull.lstPromItem)
					{
						if (string.Compare(objFull.ReductItemType, "SKU", true) == 0)
						{
							lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.ItemCode, objItem.ItemCode, true) == 0));
						}
						else if (string.Compare(objFull.ReductItemType, "BRAND", true) == 0)
						{
							// For brand, category and vendor, a store with a ParentId matches by
							// name against the promo item's ItemCode; otherwise it matches by id
							// against ItemId. SKU always matches ItemCode.
							if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.BrandName, objItem.ItemCode, true) == 0));
							}
							else
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.BrandId, objItem.ItemId, true) == 0));
							}
						}
						else if (string.Compare(objFull.ReductItemType, "CATEGORY", true) == 0)
						{
							if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryName, objItem.ItemCode, true) == 0));
							}
							else
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.CategoryId, objItem.ItemId, true) == 0));
							}
						}
						else if (string.Compare(objFull.ReductItemType, "VENDOR", true) == 0)
						{
							if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.VendorName, objItem.ItemCode, true) == 0));
							}
							else
							{
								lstOrderSales.AddRange(lstSales.FindAll((SalesDetailMaster p) => string.Compare(p.VendorId, objItem.ItemId, true) == 0));
							}
						}
					}
				}
				if (lstOrderSales != null && lstOrderSales.Count > 0)
				{
					decimal sumFullAmt = 0.00M;
					decimal ttlAmt = lstOrderSales.Sum((SalesDetailMaster p) => p.ShopSalesAmt);
					if (ttlAmt >= objFull.FullAmount.GetValueOrDefault() && !(objFull.FullAmount.GetValueOrDefault() <= decimal.Zero))
					{

						// ReduceMultiple 1 gives one ReduceAmount, and 0 repeats it for each full
						// threshold: threshold 100, reduce 10 and 250 spent give floor(2.5) x 10 =
						// 20. Other values leave the amount at 0 while still marking the lines and
						// adding the name.
						if (objFull.ReduceMultiple == 1)
						{
							sumFullAmt = objFull.ReduceAmount ?? decimal.Zero;
						}
						else if (objFull.ReduceMultiple.GetValueOrDefault() == 0)
						{
							sumFullAmt = Math.Floor(ttlAmt / (objFull.FullAmount ?? decimal.Zero)) * ((objFull.ReduceAmount ?? decimal.Zero));
						}
						// Lines with non-zero quantity are marked, so later promotions skip them
						// and ShareFullMarkdownAmt knows which lines carry the markdown. The
						// amount is then cut down to whole cents before GetRoundValue, so 12.349
						// becomes 12.34 first.
						lstOrderSales.ForEach(p =>
						{
							if (p.SalesQty != 0)
							{
								p.FixedFullOrgPrice = true;
							}
						});
						//保留两位

						sumFullAmt = CommonSales.GetRoundValue(Math.Floor(sumFullAmt * 100) / 100);
						// Records that at least one promotion applied, which decides whether the
						// names and codes are written to the header.
						CouponBreakOut = true;
						FullTTTLDiscAmt = FullTTTLDiscAmt + sumFullAmt;
						strPromName = strPromName + ";" + objFull.PromName;
						strPromCode = strPromCode + ";" + objFull.PromCode;

						// An ALL promotion ends the search once it applies, so it never stacks
						// with promotions later in the list.
						if (string.Compare(objFull.ReductItemType, "ALL", true) == 0)
						{
							//多个满减活动,不允许叠加,只允许同时间只生效一条
							break;
						}
					}
				}
			}
			this.CurrentSalesCommmon.objSalesH.FullMarkdownAmt = FullTTTLDiscAmt;
			this.CurrentSalesCommmon.objSalesH.FullMarkDownName = (CouponBreakOut ? strPromName.Trim(new char[]
			{
				';'
			}) : "");
			this.CurrentSalesCommmon.objSalesH.FullMarkDownNo = (CouponBreakOut ? strPromCode.Trim(new char[]
			{
				';'
			}) : "");
			this.FullMarkdownAmt = FullTTTLDiscAmt;
		}

		/// <summary>
		/// 分摊所有的折扣
		/// </summary>
		/// <param name="salesHMaster"></param>
		/// <returns></returns>
		/// 2020-03-15
		private List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster)
		{
			// 深拷贝
			List<SalesDetailMaster> lstSd = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.lstSalesDetail);
			// Works on a deep clone of lstSalesDetail and returns null when it is empty. Each
			// non-free line's SellingAmt starts from ShopSalesAmt, and SellingPrice is that amount
			// divided by quantity, cut to three places: 10.00 over 3 gives 3.333. The markdown is
			// then spread over the clone.
			if (lstSd == null || lstSd.Count <= 0)
			{
				return null;
			}
			// 折扣完金额
			lstSd.Where((SalesDetailMaster p) => p.IsFree != "1").ToList().ForEach(delegate (SalesDetailMaster p)
			{
				p.SellingAmt = p.ShopSalesAmt;
				// 单价保留3位小数
				p.SellingPrice = Math.Floor((p.SellingAmt / p.SalesQty) * 1000) / 1000;
			});
			// 分摊满减
			this.ShareFullMarkdownAmt(lstSd);
			return lstSd;
		}

		/// <summary>
		/// 分摊满减
		/// </summary>
		/// <param name="lstSd"></param>
		private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
		{
			// 获取满减活动设置的pos折扣金额
			List<SalesDetailMaster> lstPos = ((lstSd != null && lstSd.Count > 0) ? lstSd.FindAll((SalesDetailMaster p) => p.FixedFullOrgPrice) : null);
			// Spreads FullMarkdownAmt over lines marked FixedFullOrgPrice in proportion to
			// SellingAmt, each share rounded to cents. The last line takes the remainder, so the
			// shares add up exactly: 10.00 over three lines of 10.00 gives 3.33, 3.33 and 3.34. A
			// line with a share has its SellingAmt reduced and its price recomputed and cut to
			// three places.
			if (lstPos == null)
			{
				return;
			}
			if (lstPos.Count <= 0) return;

			// 总折扣价
			decimal sumAmt = lstPos.Sum((SalesDetailMaster p) => p.SellingAmt);
			// 已分摊的折扣
			decimal other = 0m;
			for (int i = 0; i < lstPos.Count; i++)
			{
				// 销售折扣金额
				decimal disAmt = 0.00M;
				SalesDetailMaster sd = lstPos[i];
				decimal amt = sd.SellingAmt;
				// 最后一个商品补足剩余折扣
				if (i == lstPos.Count - 1)
				{
					disAmt = this.FullMarkdownAmt - other;
				}
				else
				{
					// 保留2位小数点
					disAmt = decimal.Round(this.FullMarkdownAmt * (amt / sumAmt), 2);
				}
				// 四舍五入后小计变动，重新计算销售价
				if (sd.SalesQty != 0 && disAmt != 0)
				{
					sd.SalesPrice = (Math.Floor(((sd.SellingAmt - disAmt) / sd.SalesQty) * 1000) / 1000);
					sd.SellingPrice = sd.SalesPrice;
					sd.SellingAmt = (sd.SellingAmt - disAmt);
				}
				sd.FullMarkdownAmt = sd.FullMarkdownAmt + disAmt;
				other += disAmt;
			}
		}
		private void FrmAndroidPay_Load(object sender, EventArgs e)
		{
			// Source of the meal number: the shared number from the API when BaseShareNo is 1,
			// else the local counter when IsMealNo is on. Otherwise both labels are hidden.
			if (DrasaRia.SysConfig.GetInstance().BaseShareNo == "1")
			{
				this.lblPaiHaoLabel.Visible = true;
				this.lblPaiHao.Visible = true;
				GetAPIBaseShareNo();
			}
			else if (DrasaRia.SysConfig.GetInstance().SysINIData.IsMealNo)
			{
				this.lblPaiHaoLabel.Visible = true;
				this.lblPaiHao.Visible = true;
				GetMaxMealNo();

			}
			else
			{
				this.lblPaiHaoLabel.Visible = false;
				this.lblPaiHao.Visible = false;

			}
			SysConfig.GetInstance().homeReprint = false;
			// The stored-value tile starts hidden and is shown only when the option is on and a
			// member is selected.
			PicADPay.Visible = false;
			panel4.Visible = false;

			if (SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay)
			{
				PayCode();
				if (SelectedCustomer != null)
				{
					panel4.Visible = true;
					PicADPay.Visible = true;
					lblCustYuE.Text = "(会员余额:¥ " + SelectedCustomer.ttlUseRecharge + ")";
					var payment = PaymentBLL.GetInstance().GetModelPayCode("YHJ");
					// The coupon list is added only when the member has coupons and a YHJ payment
					// exists. Removing the handler before adding it keeps a single subscription
					// even if Load runs again. The form then opens on the coupon list rather than
					// the tiles.
					if (SelectedCustomer.couponCount != 0 && SelectedCustomer.couponList != null && SelectedCustomer.couponList.Count > 0 && payment != null)
					{
						CommonFormSet.CouponCallBack -= this.CouponCallBack;
						CommonFormSet.CouponCallBack += this.CouponCallBack;
						UCCouponList ucCouponList = new UCCouponList(SelectedCustomer);
						ucCouponList.Name = "CouponList";
						ucCouponList.SelectedItem += this.SelectedItem;
						ucCouponList.Dock = DockStyle.Fill;
						ucCouponList.AutoScroll = true;
						CommonFormSet.SetScrollBar(ucCouponList.Handle, 0, 0);
						this.PanelPay.Controls.Add(ucCouponList);
						ucCouponList.DataSource();
						this.BtnCouponOk.Visible = true;
						ExchangeFlag = true;
						ExchangePay(true);
					}
				}
			}
			else
			{
				// With stored-value pay off, the form may start a payment on its own. When card is
				// off, isFace is true and scan-code is not closed, the scan dialog opens at once.
				// Otherwise, if card is the only visible tile, the card dialog opens; if not, the
				// prompt plays. A non-empty objPayCode skips the first check, opens the scan
				// dialog once under the count guard, and is then cleared.
				if (objPayCode == "" || string.IsNullOrEmpty(objPayCode))
				{
					if (!mainobj.isCardPay && mainobj.isFace && !SysConfig.GetInstance().G_BaseParamConfig.IsOpenADPay && !mainobj.CloseCodePay)
					{
						pnlSweepCodePay_Click(null, null);
					}
					else
					{
						if (XFJPay())
						{
							pnlCardPay_Click(null, null);
						}
						else
						{
							PayCode();
						}
					}
				}
				else
				{
					if (XFJPay())
					{
						pnlCardPay_Click(null, null);
					}
					else
					{
						PayCode();
					}

				}
				if (objPayCode != null && !string.IsNullOrEmpty(objPayCode))
				{
					if (count == 0)
					{
						count++;
						pnlSweepCodePay_Click(null, null);
					}

				}
				objPayCode = string.Empty;
			}
			IsMinSecondaryScreen();
		}
        /// <summary>
        /// 手输牌号
        /// </summary>
		#region 手输牌号
		private void GetMaxMealNo()

		{
           
            // With no sales yet on this POS, the stored highest meal number is reset both in the
            // INI file and in memory before the next number is taken. The number is shown only
            // when it has at least four characters.
            int Sidal =  SalesHBLL.GetInstance().GetMaxSalesNoCount(POSId);
            if (Sidal == 0)
            {
                //当总单数为0的时候重置牌号
                INIFile.GetInstance().IniWriteValue("POS", INIType.SalesMaxMealNo, "");
                SysConfig.GetInstance().SysINIData.SalesMaxMealNo = "";
            }
            string strMealNo = SalesHBLL.GetInstance().GetMaxMealNo(POSId, SysConfig.GetInstance().SysINIData.DefaultMealNo, SysConfig.GetInstance().SysINIData.PrefixMealNo, SysConfig.GetInstance().SysINIData.MaxMealNo, SysConfig.GetInstance().SysINIData.SalesMaxMealNo);
            if (!string.IsNullOrEmpty(strMealNo))
            {
                if (strMealNo.Length == 4 || strMealNo.Length > 4)
                {
                    lblPaiHao.Text = strMealNo;
                }
            }
            
		}
		#endregion


		#region 优惠券支付
		private void CouponCallBack(object row, string strMsg, bool succeeded)
		{
			// Called back after a coupon check. A failure with a message is shown, and every
			// coupon list on the panel is redrawn from the shared list of selected coupons.
			if (!succeeded)
			{
				if (!string.IsNullOrEmpty(strMsg))
				{
					DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strMsg);
				}
			}
			//更新优惠券选中状态
			foreach (var item in PanelPay.Controls)
			{
				if (item is UCCouponList)
				{
					UCCouponList ucCouponList = (UCCouponList)item;
					ucCouponList.RefreshDataSource(CommonFormSet.GetInstance().lstCoupons);
				}

			}
		}
		/// <summary>
		/// 选中事件
		/// </summary>
		/// <param name="couponRow"></param>
		private void SelectedItem(UCCouponRow couponRow)
		{
			// Recomputes the amount owed when a coupon is toggled. The lines are cloned and the
			// markdown spread, so the check sees post-markdown prices. An unchecked coupon is
			// passed to RefreshCoupon along with the amount owed before it; a checked one is
			// removed from the shared list and unticked. payValue ends as PayableAmt minus all
			// selected coupons, so 100.00 with coupons of 15 and 5 owes 80.00.
			payValue = PayableAmt;
			// 深拷贝
			var lstSd = CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(this.lstSalesDetail);
			// 折扣完金额
			lstSd.Where((SalesDetailMaster p) => p.IsFree != "1").ToList().ForEach(delegate (SalesDetailMaster p)
			{
				p.SellingAmt = p.ShopSalesAmt;
				// 单价保留3位小数
				p.SellingPrice = Math.Floor((p.SellingAmt / p.SalesQty) * 1000) / 1000;
			});
			// 分摊满减
			this.ShareFullMarkdownAmt(lstSd);
			var lstCoupons = CommonFormSet.GetInstance().lstCoupons;
			if (lstCoupons != null && lstCoupons.Count >= 0)
			{
				payValue = PayableAmt - lstCoupons.Sum((p) => p.CouponAmt);
			}
			if (!couponRow.CurCouponDetail.Check)
			{
				//验证是否可用
				CommonFormSet.GetInstance().RefreshCoupon(SelectedCustomer, lstSd, payValue, couponRow.CurCouponDetail.couponNo, couponRow, PayableAmt);
			}
			else if (lstCoupons != null && lstCoupons.Count > 0)
			{
				var couponItem = lstCoupons.Find((p) => p.CouponNo.Equals(couponRow.CurCouponDetail.couponNo));
				if (couponItem != null)
				{
					lstCoupons.Remove(couponItem);
				}
				couponRow.PicImage.BackgroundImage = ResourceMain.UnChecked;
				couponRow.CurCouponDetail.Check = false;
			}
			if (lstCoupons != null && lstCoupons.Count >= 0)
			{
				payValue = PayableAmt - lstCoupons.Sum((p) => p.CouponAmt);
			}

			this.lblAmt.Text = "应付 : ¥ " + DataParse.GetDecimal(payValue, 2).ToString("N2");
		}

		private void BtnCouponOkClick(object sender, EventArgs e)
		{
			// Toggles between the coupon list and the payment tiles.
			ExchangeFlag = !ExchangeFlag;
			ExchangePay(ExchangeFlag);

		}

		private void ExchangePay(bool showCoupons)
		{
			// Shows either the coupon list or the tiles. The button text changes only when the
			// list control exists.
			bool bFlag = false;
			var uc = PanelPay.Controls.Find("CouponList", false);
			if (uc != null && uc.Count() > 0)
			{
				uc[0].Visible = showCoupons;
				bFlag = true;
			}
			this.flPayHome.Visible = !showCoupons;
			this.lblSelectPay.Text = showCoupons ? "请选择优惠券" : "请选择支付方式";
			if (bFlag)
			{
				BtnCouponOk.BtnText = showCoupons ? "确定" : "优惠券";
			}
		}

		#endregion

		/// <summary>
		/// 是否最小化第二屏收银界面
		/// </summary>
		public void IsMinSecondaryScreen()
		{
			// When the main screen runs on the upper monitor, fonts, positions and tile sizes are
			// switched to fixed values for that screen.
			if (DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain == "1")
			{
				this.lblCustYuE.Font = new Font("宋体", 25f, FontStyle.Regular);
				this.lblCustYuE.Location = new Point(391, 42);
				this.lblAmt.Font = new Font("宋体", 50f, FontStyle.Bold);
				this.lblAmt.Location = new Point(90, 100);
				this.lblSelectPay.Location = new Point(170, 7);
				this.picSweepCodePay.Size = new System.Drawing.Size(640, 150);
				this.picFacePay.Size = new System.Drawing.Size(640, 150);
				this.PicADPay.Size = new System.Drawing.Size(640, 150);
				this.picCardPay.Size = new System.Drawing.Size(640, 150);
				this.PicSzPay.Size = new System.Drawing.Size(640, 150);
			}
		}

		private static void ConvertMp3ToWav(string _inPath_, string _outPath_)
		{
			// Decodes the mp3 with NAudio, converts it to PCM and writes a wav file. Any error,
			// including a missing input file, is logged and not thrown, and Voice then checks
			// whether the wav exists.
			try
			{
				using (Mp3FileReader mp3 = new Mp3FileReader(_inPath_))
				{
					using (WaveStream pcm = WaveFormatConversionStream.CreatePcmStream(mp3))
					{
						WaveFileWriter.CreateWaveFile(_outPath_, pcm);
					}
				}
			}
			catch (Exception ex)
			{
				DrasaRia.TLog.Log.SaveLogByError("mp3音频文件转wav音频文件有特殊字符转换失败:" + ex.Message);
			}
		}


		private void pnlDJQPay_Click(object sender, EventArgs e)
		{

			// Voucher payment. The dialog opens only when IsOpenUpScreenMain is not 1; otherwise
			// strPayTypeCode stays empty and the not-configured message shows. On OK, the dialog's
			// payment type picks one of three platform labels for the line, and payValue, the
			// transaction id and the actual amount are taken from the dialog.
			string _orderFileName = string.Empty;
			strPayTypeCode = string.Empty;
			if (payValue <= 0)
			{
				DrasaRiaMessageBox.ShowMsg("订单总金额为0不允许支付", "付款");
				return;
			}
			if ("1" != DrasaRia.SysConfig.GetInstance().SysINIData.IsOpenUpScreenMain)
			{

				using (FrmDJQPay frmSW = new FrmDJQPay(payValue, DrasaRia.Common.Utils.GuidToStringID(), CurrentSalesCommmon, 0))
				{
					frmSW.StartPosition = FormStartPosition.Manual;
					frmSW.WindowState = FormWindowState.Maximized;
					frmSW.ShowDialog();
					if (frmSW.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						return;
					}
					_orderFileName = frmSW.orderFileName;
					strPayType = frmSW.PayType == "D" ? "抖音券" : frmSW.PayType == "MT" ? "美团餐饮" : "美团零售";
					payValue = frmSW.ReturnPayValue;
					strTransId = frmSW.ReturnTransId;
					strPayTypeCode = "DJQ";
					payActAmt = frmSW.payActAmt;
				}
			}
			if (!string.IsNullOrEmpty(strPayTypeCode))
			{
				Pay(strPayTypeCode, strTransId, payValue.ToString(), _orderFileName);
			}
			else
			{
				DrasaRiaMessageBox.ShowMsg("还未配置任何支付方式,\r\n请到参数配置中开启默认支付方式", new int[]
					   {
						   10
					   });
			}
		}

		#region 获取已付款金额
		/// <summary>
		/// 获取已付款金额
		/// </summary>
		private decimal AlreadyPayAmt
		{
			get
			{
				// Sum of PayAmt over lstSalesPay, or 0 when there are no lines.
				if (lstSalesPay == null || lstSalesPay.Count == 0)
				{
					return 0;
				}
				return lstSalesPay.Sum(p => p.PayAmt);
			}
		}
		#endregion
		#region 获取带单共享牌号
		private void GetAPIBaseShareNo()
		{
			try
			{
				// Asks the API for a shared meal number for this store and POS. Code 0 with
				// non-empty data fills the label; every other outcome, including an exception, is
				// only logged and leaves the label unchanged.
				ResultModel<DrasaRia.API.ResultComDataState> result = new ResultModel<ResultComDataState>();
				var parms = "storeId=" + StoreId + "&posId=" + this.POSId;

				result = WMCommonlBLL.getInstance().GetAPIBaseShareNo(parms);
				if (!result.IsSuccess)
				{
					if (!string.IsNullOrEmpty(result.ErrorMessage))
						TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.ErrorMessage);
					else
					{
						TLog.Log.SaveLogByError("获取云端共享牌号失败");
					}
					return;
				}
				else
				{
					if (result.Data != null && result.Data.code.Equals("0"))
					{
						var val = result.Data.data;
						if (!string.IsNullOrEmpty(val))
						{
							lblPaiHao.Text = val;
							DrasaRia.TLog.Log.SaveLogByBusiness("获取云端共享牌号:" + val);
						}
						else
						{
							DrasaRia.TLog.Log.SaveLogByBusiness("获取云端共享牌号,api返回为空!");
							return ;
						}
					}
					else if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
					{
						DrasaRia.TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.Data.msg);
					}
					else
					{
						if (!string.IsNullOrEmpty(result.ErrorMessage))
						{
							TLog.Log.SaveLogByError("获取云端共享牌号失败:" + result.ErrorMessage);

						}
						else
						{
							TLog.Log.SaveLogByError("获取云端共享牌号失败");
						}
					}
				}
			}
			catch (Exception ex)
			{
				TLog.Log.SaveLogByError("获取云端共享牌号失败:" + ex.Message);

			}
			
		}
		#endregion

		#region 验证身份
		/// <summary>
		/// 验证会员身份和密码
		/// </summary>
		/// <param name="isAdPay">是否储值卡支付</param>
		private bool VerifyIdentity(bool isAdPay)
		{
			// Confirms the member for stored-value pay. When IsVerifyCustCustomer returns false,
			// CustPwdValid 2 passes with a log entry, 0 refuses, and any other value passes.
			// Otherwise the password dialog must return OK.
			var CustSMSValid = SysConfig.GetInstance().G_CustPointConfig.CustSMSValid;
			var CustPwdValid = SysConfig.GetInstance().G_CustPointConfig.CustPwdValid; // 0已开启 1验证,重置 2关闭
			if (!VerifyCustCustomer.GetInstance().IsVerifyCustCustomer(SelectedCustomer))
			{
				// 储值卡支付允许无密码开单
				if (CustPwdValid == "2")
				{
					var custInfo = $"{SelectedCustomer.custName}({SelectedCustomer.custCode})";
					DrasaRia.TLog.Log.SaveLogByBusiness($"会员:{custInfo}不存在密码或已关闭密码验证，储值卡开单略过密码认证!");
					return true;
				}
				else
				{
					if (CustPwdValid == "0")
					{
						DrasaRiaMessageBox.ShowMsg("会员不存在密码，不允许开单!");
						return false;
					}
				}
			}
			else
			{
				// Any result but OK from the dialog rejects the member.
				using (Form frmVerifyCust = new FrmVerifyCustomer(SelectedCustomer.password, SelectedCustomer.custName, SelectedCustomer))
				{
					frmVerifyCust.StartPosition = FormStartPosition.CenterScreen;
					frmVerifyCust.ShowDialog();
					if (frmVerifyCust.DialogResult != System.Windows.Forms.DialogResult.OK)
					{
						return false;
					}
				}
			}

			return true;
		}
		#endregion
		public bool XFJPay()
		{
			// True only when the card tile is visible and the scan, face, stored-value and voucher
			// tiles are all hidden. The charge-account tile is not considered.
			if (this.picCardPay.Visible)
			{
				bool pnlSweep = this.picSweepCodePay.Visible;
				bool pnlFace = this.picFacePay.Visible;
				bool pnlAD = this.PicADPay.Visible;
				bool pnlDJQ = this.PicDJQPay.Visible;
				if (pnlSweep == false && pnlFace == false && pnlAD == false && pnlDJQ == false)
				{
					return true;

				}
				else
				{
					return false;
				}

			}
			else
			{
				return false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. A three-column, six-row table holds the header bar, the amount, the
		/// partial-payment line, the prompt row and PanelPay. PanelPay hosts flPayHome with the six
		/// payment tiles, and the coupon list is added to PanelPay at load.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAndroidPay));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblPayAmt = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lblAmt = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPaiHao = new System.Windows.Forms.Label();
			this.lblPaiHaoLabel = new System.Windows.Forms.Label();
			this.lblPayCountdown = new System.Windows.Forms.Label();
			this.lblCustYuE = new System.Windows.Forms.Label();
			this.picClose = new System.Windows.Forms.PictureBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.BtnCouponOk = new DrasaRia.TControl.UCButton();
			this.lblSelectPay = new System.Windows.Forms.Label();
			this.PanelPay = new System.Windows.Forms.Panel();
			this.flPayHome = new System.Windows.Forms.FlowLayoutPanel();
			this.picSweepCodePay = new System.Windows.Forms.PictureBox();
			this.picFacePay = new System.Windows.Forms.PictureBox();
			this.PicADPay = new System.Windows.Forms.PictureBox();
			this.picCardPay = new System.Windows.Forms.PictureBox();
			this.PicSzPay = new System.Windows.Forms.PictureBox();
			this.PicDJQPay = new System.Windows.Forms.PictureBox();
			this.panel7 = new System.Windows.Forms.Panel();
			this.lblTwoPay = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.lblPayAmt.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
			this.panel6.SuspendLayout();
			this.PanelPay.SuspendLayout();
			this.flPayHome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSweepCodePay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFacePay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicADPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picCardPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicSzPay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicDJQPay)).BeginInit();
			this.panel7.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel1.Controls.Add(this.lblPayAmt, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel6, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.PanelPay, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.panel7, 1, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 78.125F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1055, 1092);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// lblPayAmt
			// 
			this.lblPayAmt.Controls.Add(this.panel2);
			this.lblPayAmt.Controls.Add(this.lblAmt);
			this.lblPayAmt.Controls.Add(this.panel5);
			this.lblPayAmt.Controls.Add(this.panel3);
			this.lblPayAmt.Controls.Add(this.panel4);
			this.lblPayAmt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPayAmt.Location = new System.Drawing.Point(60, 120);
			this.lblPayAmt.Margin = new System.Windows.Forms.Padding(0);
			this.lblPayAmt.Name = "lblPayAmt";
			this.lblPayAmt.Size = new System.Drawing.Size(935, 145);
			this.lblPayAmt.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(122, 10);
			this.panel2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(32, 20);
			this.panel2.TabIndex = 1;
			// 
			// lblAmt
			// 
			this.lblAmt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblAmt.AutoSize = true;
			this.lblAmt.Font = new System.Drawing.Font("宋体", 80F, System.Drawing.FontStyle.Bold);
			this.lblAmt.ForeColor = System.Drawing.Color.FromArgb(90, 195, 85);
			this.lblAmt.Location = new System.Drawing.Point(155, 102);
			this.lblAmt.Name = "lblAmt";
			this.lblAmt.Size = new System.Drawing.Size(756, 107);
			this.lblAmt.TabIndex = 0;
			this.lblAmt.Text = "应付 : ¥ 0.00";
			this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(173, 10);
			this.panel5.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(34, 20);
			this.panel5.TabIndex = 4;
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(64, 10);
			this.panel3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(39, 20);
			this.panel3.TabIndex = 2;
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(6, 10);
			this.panel4.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(42, 20);
			this.panel4.TabIndex = 3;
			// 
			// panel1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.panel1.Controls.Add(this.lblPaiHao);
			this.panel1.Controls.Add(this.lblPaiHaoLabel);
			this.panel1.Controls.Add(this.lblPayCountdown);
			this.panel1.Controls.Add(this.lblCustYuE);
			this.panel1.Controls.Add(this.picClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(995, 120);
			this.panel1.TabIndex = 0;
			// 
			// lblPaiHao
			// 
			this.lblPaiHao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPaiHao.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblPaiHao.ForeColor = System.Drawing.Color.FromArgb(90, 195, 85);
			this.lblPaiHao.Location = new System.Drawing.Point(865, 32);
			this.lblPaiHao.Name = "lblPaiHao";
			this.lblPaiHao.Size = new System.Drawing.Size(127, 50);
			this.lblPaiHao.TabIndex = 11;
			this.lblPaiHao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPaiHao.Visible = false;
			// 
			// lblPaiHaoLabel
			// 
			this.lblPaiHaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPaiHaoLabel.Font = new System.Drawing.Font("黑体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblPaiHaoLabel.ForeColor = System.Drawing.Color.FromArgb(90, 195, 85);
			this.lblPaiHaoLabel.Location = new System.Drawing.Point(743, 32);
			this.lblPaiHaoLabel.Name = "lblPaiHaoLabel";
			this.lblPaiHaoLabel.Size = new System.Drawing.Size(118, 50);
			this.lblPaiHaoLabel.TabIndex = 10;
			this.lblPaiHaoLabel.Text = "牌号:";
			this.lblPaiHaoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPaiHaoLabel.Visible = false;
			// 
			// lblPayCountdown
			// 
			this.lblPayCountdown.AutoSize = true;
			this.lblPayCountdown.Font = new System.Drawing.Font("宋体", 18F);
			this.lblPayCountdown.Location = new System.Drawing.Point(172, 50);
			this.lblPayCountdown.Name = "lblPayCountdown";
			this.lblPayCountdown.Size = new System.Drawing.Size(178, 24);
			this.lblPayCountdown.TabIndex = 9;
			this.lblPayCountdown.Text = "支付倒计时:180";
			// 
			// lblCustYuE
			// 
			this.lblCustYuE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCustYuE.AutoSize = true;
			this.lblCustYuE.Font = new System.Drawing.Font("宋体", 30F);
			this.lblCustYuE.ForeColor = System.Drawing.Color.FromArgb(53, 54, 54);
			this.lblCustYuE.Location = new System.Drawing.Point(360, 40);
			this.lblCustYuE.Name = "lblCustYuE";
			this.lblCustYuE.Size = new System.Drawing.Size(357, 40);
			this.lblCustYuE.TabIndex = 2;
			this.lblCustYuE.Text = "(会员余额:¥ 0.00)";
			this.lblCustYuE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCustYuE.Visible = false;
			// 
			// picClose
			// 
			this.picClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.picClose.BackColor = System.Drawing.Color.Transparent;
			this.picClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.cust_return;
			this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picClose.Location = new System.Drawing.Point(31, 12);
			this.picClose.Margin = new System.Windows.Forms.Padding(3, 90, 3, 3);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(120, 100);
			this.picClose.TabIndex = 8;
			this.picClose.TabStop = false;
			this.picClose.Click += new System.EventHandler(this.picClose_Click);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.BtnCouponOk);
			this.panel6.Controls.Add(this.lblSelectPay);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(63, 308);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(929, 54);
			this.panel6.TabIndex = 6;
			// 
			// BtnCouponOk
			// 
			this.BtnCouponOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnCouponOk.BackColor = System.Drawing.Color.White;
			this.BtnCouponOk.BtnBackColor = System.Drawing.Color.White;
			this.BtnCouponOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.BtnCouponOk.BtnForeColor = System.Drawing.Color.White;
			this.BtnCouponOk.BtnText = "确定";
			this.BtnCouponOk.ConerRadius = 5;
			this.BtnCouponOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnCouponOk.EnabledMouseEffect = false;
			this.BtnCouponOk.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
			this.BtnCouponOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.BtnCouponOk.IsRadius = true;
			this.BtnCouponOk.IsShowRect = true;
			this.BtnCouponOk.IsShowTips = false;
			this.BtnCouponOk.Location = new System.Drawing.Point(757, 4);
			this.BtnCouponOk.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.BtnCouponOk.Name = "BtnCouponOk";
			this.BtnCouponOk.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
			this.BtnCouponOk.RectWidth = 1;
			this.BtnCouponOk.Size = new System.Drawing.Size(160, 46);
			this.BtnCouponOk.TabIndex = 4;
			this.BtnCouponOk.TabStop = false;
			this.BtnCouponOk.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
			this.BtnCouponOk.TipsText = "";
			this.BtnCouponOk.Visible = false;
			this.BtnCouponOk.BtnClick += new System.EventHandler(this.BtnCouponOkClick);
			// 
			// lblSelectPay
			// 
			this.lblSelectPay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSelectPay.AutoSize = true;
			this.lblSelectPay.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold);
			this.lblSelectPay.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lblSelectPay.Location = new System.Drawing.Point(287, 4);
			this.lblSelectPay.Name = "lblSelectPay";
			this.lblSelectPay.Size = new System.Drawing.Size(363, 48);
			this.lblSelectPay.TabIndex = 3;
			this.lblSelectPay.Text = "请选择支付方式";
			this.lblSelectPay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PanelPay
			// 
			this.PanelPay.Controls.Add(this.flPayHome);
			this.PanelPay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelPay.Location = new System.Drawing.Point(63, 368);
			this.PanelPay.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.PanelPay.Name = "PanelPay";
			this.PanelPay.Size = new System.Drawing.Size(932, 675);
			this.PanelPay.TabIndex = 7;
			// 
			// flPayHome
			// 
			this.flPayHome.Controls.Add(this.picSweepCodePay);
			this.flPayHome.Controls.Add(this.picFacePay);
			this.flPayHome.Controls.Add(this.PicADPay);
			this.flPayHome.Controls.Add(this.picCardPay);
			this.flPayHome.Controls.Add(this.PicSzPay);
			this.flPayHome.Controls.Add(this.PicDJQPay);
			this.flPayHome.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flPayHome.Location = new System.Drawing.Point(0, 0);
			this.flPayHome.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.flPayHome.Name = "flPayHome";
			this.flPayHome.Size = new System.Drawing.Size(932, 675);
			this.flPayHome.TabIndex = 7;
			// 
			// picSweepCodePay
			// 
			this.picSweepCodePay.BackColor = System.Drawing.Color.Transparent;
			this.picSweepCodePay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.shaoma;
			this.picSweepCodePay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picSweepCodePay.Dock = System.Windows.Forms.DockStyle.Top;
			this.picSweepCodePay.Location = new System.Drawing.Point(3, 10);
			this.picSweepCodePay.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.picSweepCodePay.Name = "picSweepCodePay";
			this.picSweepCodePay.Size = new System.Drawing.Size(957, 150);
			this.picSweepCodePay.TabIndex = 9;
			this.picSweepCodePay.TabStop = false;
			// 
			// picFacePay
			// 
			this.picFacePay.BackColor = System.Drawing.Color.Transparent;
			this.picFacePay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.shualian;
			this.picFacePay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picFacePay.Dock = System.Windows.Forms.DockStyle.Top;
			this.picFacePay.Location = new System.Drawing.Point(3, 173);
			this.picFacePay.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
			this.picFacePay.Name = "picFacePay";
			this.picFacePay.Size = new System.Drawing.Size(957, 150);
			this.picFacePay.TabIndex = 10;
			this.picFacePay.TabStop = false;
			// 
			// PicADPay
			// 
			this.PicADPay.BackColor = System.Drawing.Color.Transparent;
			this.PicADPay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.cust_ad;
			this.PicADPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PicADPay.Dock = System.Windows.Forms.DockStyle.Top;
			this.PicADPay.Location = new System.Drawing.Point(3, 336);
			this.PicADPay.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
			this.PicADPay.Name = "PicADPay";
			this.PicADPay.Size = new System.Drawing.Size(957, 150);
			this.PicADPay.TabIndex = 11;
			this.PicADPay.TabStop = false;
			// 
			// picCardPay
			// 
			this.picCardPay.BackColor = System.Drawing.Color.Transparent;
			this.picCardPay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.cardPay;
			this.picCardPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.picCardPay.Dock = System.Windows.Forms.DockStyle.Top;
			this.picCardPay.Location = new System.Drawing.Point(3, 499);
			this.picCardPay.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
			this.picCardPay.Name = "picCardPay";
			this.picCardPay.Size = new System.Drawing.Size(957, 150);
			this.picCardPay.TabIndex = 10;
			this.picCardPay.TabStop = false;
			// 
			// PicSzPay
			// 
			this.PicSzPay.BackColor = System.Drawing.Color.Transparent;
			this.PicSzPay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.szPay;
			this.PicSzPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PicSzPay.Dock = System.Windows.Forms.DockStyle.Top;
			this.PicSzPay.Location = new System.Drawing.Point(3, 662);
			this.PicSzPay.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
			this.PicSzPay.Name = "PicSzPay";
			this.PicSzPay.Size = new System.Drawing.Size(957, 150);
			this.PicSzPay.TabIndex = 12;
			this.PicSzPay.TabStop = false;
			this.PicSzPay.Click += new System.EventHandler(this.PicSzPayClick);
			// 
			// PicDJQPay
			// 
			this.PicDJQPay.BackColor = System.Drawing.Color.Transparent;
			this.PicDJQPay.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.DJQPay;
			this.PicDJQPay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.PicDJQPay.Dock = System.Windows.Forms.DockStyle.Top;
			this.PicDJQPay.Location = new System.Drawing.Point(3, 825);
			this.PicDJQPay.Margin = new System.Windows.Forms.Padding(3, 10, 0, 3);
			this.PicDJQPay.Name = "PicDJQPay";
			this.PicDJQPay.Size = new System.Drawing.Size(957, 150);
			this.PicDJQPay.TabIndex = 13;
			this.PicDJQPay.TabStop = false;
			this.PicDJQPay.Visible = false;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.lblTwoPay);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(60, 265);
			this.panel7.Margin = new System.Windows.Forms.Padding(0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(935, 40);
			this.panel7.TabIndex = 8;
			// 
			// lblTwoPay
			// 
			this.lblTwoPay.AutoSize = true;
			this.lblTwoPay.Font = new System.Drawing.Font("宋体", 23F);
			this.lblTwoPay.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.lblTwoPay.Location = new System.Drawing.Point(165, 5);
			this.lblTwoPay.Name = "lblTwoPay";
			this.lblTwoPay.Size = new System.Drawing.Size(0, 31);
			this.lblTwoPay.TabIndex = 0;
			// 
			// FrmAndroidPay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1055, 1092);
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmAndroidPay";
			this.Text = "聚鑫收银";
			this.Load += new System.EventHandler(this.FrmAndroidPay_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.lblPayAmt.ResumeLayout(false);
			this.lblPayAmt.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.PanelPay.ResumeLayout(false);
			this.flPayHome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSweepCodePay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFacePay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicADPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picCardPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicSzPay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicDJQPay)).EndInit();
			this.panel7.ResumeLayout(false);
			this.panel7.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
