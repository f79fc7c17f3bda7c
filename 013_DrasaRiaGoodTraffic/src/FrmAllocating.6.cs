using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
namespace DrasaRia.GoodTraffic
{
	public partial class FrmAllocating : BaseForm
	{
	}
}
