/*
 * Holds the allocation form's state, including the order being edited, the item list and the
 * stock-take device counters shared by the HID handler, timer and waiting window. Both
 * constructors build the controls, then run InitForm, then fill the screen from an existing order
 * or from sales details. InitForm hooks the HID report handler, creates an empty item list and
 * order, and draws the shortcut pictures from the INI settings.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
namespace DrasaRia.GoodTraffic
{
	public partial class FrmAllocating : BaseForm
	{
		#region 实体声明
		public List<ItemCommealMaster> ItemCommealList { get; set; }
		public DoStockFlowMgrMaster doStockFlowMgrMaster { get; set; }
		public string stockflowItemCode = "1";
		private string vendor = "";
		private string vendorName = "";
		private string remark = "";
		private int index = -1;
		/// <summary>
		/// 单据编号
		/// </summary>
		public string stockFlowId = string.Empty;
		public bool IsShowStkQty = false;
		/// <summary>
		/// 调货价格类型
		/// </summary>
		private string strTransHPriceType = string.Empty;
		/// <summary>
		/// 库存不足是否禁止出货
		/// </summary>
		private string strVeryNumber = string.Empty;
		public string StockadjhType = string.Empty;
		/// <summary>
		/// 是否批量保存
		/// </summary>
		public bool isBach = false;
		private bool bPurchase = false;
		private bool isoutqty = false;
		#endregion
		private StringBuilder sb = new StringBuilder();
		///存放失效的商品
		private StringBuilder Invalid = new StringBuilder();
		#region 变量声明
		Hid hid = new Hid();
		/// <summary>
		/// 标识是否启动线程
		/// </summary>
		private bool Threadloop = true;
		/// <summary>
		/// 判断是否启用打印
		/// </summary>
		bool isprint;
		FrmWaiting frmWaitings = new FrmWaiting();
		/// <summary>
		/// 读取源字符串长度
		/// </summary>
		private const int ReadLength = 1024;
		/// <summary>
		/// 退货次数
		/// </summary>
		private int ReturnCounst = 0;
		/// <summary>
		/// 商品资料
		/// </summary>
		private Dictionary<string, PLU> pluDic;
		/// <summary>
		/// 是否连接上电磁称
		/// </summary>
		bool isGet = false;
		/// <summary>
		/// Stays null until a tab byte starts a record in report 1, and is set back to null after
		/// each complete record.
		/// </summary>
		List<byte> rxBuffer;
		IntPtr hidPtr = IntPtr.Zero;
		/// <summary>
		/// Counts is the number of AB-890 records received, Countss is the total announced in
		/// report 3, and QCount is the value of Counts at the previous 5-second timer tick.
		/// </summary>
		int Counts = 0;
		private int Countss = 0;
		/// <summary>
		/// While this is No, hid_DataReceived drops every incoming report.
		/// </summary>
		DialogResult dialogsult = DialogResult.No;
		Thread childThread;
		System.Timers.Timer timer;
		int QCount = 0;
		/// <summary>
		/// Each SetIsWireless call flips this between 0 and 1, so the call in InitForm leaves it at
		/// 1.
		/// </summary>
		int IsOpenConn = 0;
		int m_nStartFlag; //开始位置
		int m_nEndFlag;   //结束位置
		#endregion

		public FrmAllocating(DoStockFlowMgrMaster doStockFlow)
		{
			InitializeComponent();
			InitForm();
			// A voided or un-audited order is loaded back into the screen.
			if (doStockFlow != null)
			{
				GetOrder(doStockFlow);
			}
		}

		/// <summary>
		/// 由销售明细生成调货单
		/// </summary>
		public FrmAllocating(List<SalesDetailMaster> objSales, string objtye)
		{
			InitializeComponent();
			InitForm();
			GetOrderExent(objSales);
		}

		private void InitForm()
		{
			isBach = SysConfig.GetInstance().G_BaseParamConfig.IsBatchManage;
			hid.DataReceived += new EventHandler<report>(hid_DataReceived);
			ItemCommealList = new List<ItemCommealMaster>();
			doStockFlowMgrMaster = new DoStockFlowMgrMaster();
			SetIsQtyPic();
			SetIsPrintPic();
			SetIsWireless();
			dgvItem.BorderStyle = BorderStyle.Fixed3D;
		}
	}
}
