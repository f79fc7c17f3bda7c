/*
 * Adds to the print-item form a nested plain class that holds an Id string and a TypeName string
 * and has no logic of its own.
 */
using System.Windows.Forms;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.TBLog;
using DrasaRia.StockManage;
using DrasaRia.CustManage;
using DrasaRia.Device;
using DrasaRia.API;
using DrasaRia.Report;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManage;

namespace DrasaRia.MainMenu
{
    public partial class FrmPrintItem : DrasaRia.BaseForm
    {
		public class type
		{
			/// <summary>
			/// Both properties stay null until a caller sets them, because the class gives no
			/// defaults and checks no values.
			/// </summary>
			public string Id{get; set;}
			public string TypeName{get; set;}
		}
    }
}
