using DrasaRia.API.Traffic.UI;
using DrasaRia.Common.BaseUI;
using DrasaRia.Common.Drowing;
using DrasaRia.Common.TData;
using DrasaRia.Common.TLog;
using DrasaRia.ItemManage.UI;
using DrasaRia.Report.TMReportFiles;
using DrasaRia.ResultModel.Stock;
using DrasaRia.StockManage.UI;
using DrasaRia.SysManage.UI;
using DrasaRia.TControl.Common;
using FileFormat;
using System.Media;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
	public enum GoodType
	{
		/// <summary>
		/// Starts at 1: BS is 2, DH 3, JH 4; zero names no member.
		/// </summary>
		TH = 1,
		BS,
		DH,
		JH
	}
}
