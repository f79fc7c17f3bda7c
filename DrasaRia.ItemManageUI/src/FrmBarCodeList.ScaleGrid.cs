/*
 * Manages the barcode-scale tab of the barcode form and a few query toggles. Deleting a scale asks
 * for confirmation, removes it from the list bound to the grid, rebinds the grid, then saves the
 * remaining scales again grouped by brand code; for brand "3" it also deletes that scale's per-IP
 * files. Scales reload when the query button is clicked or tab index 3 is selected. QueryNew is
 * true only while BtnQueryNewClick runs LoadData.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
	/// <summary>
	/// 条码称配置界面
	/// </summary>
	public partial class FrmBarCodeList : BaseForm
	{
		#region 删除列


		private void dgvScaleCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header cells report an index of -1, so clicks on them are ignored.
			if (e.RowIndex != -1 && e.ColumnIndex != -1)
			{
				// string.Concat turns a null cell value into an empty string, so only cells
				// showing the delete text match.
				if (string.Concat(dgvScale.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) == "删除")
				{
					List<BarCodeSetData> scales = dgvScale.DataSource as List<BarCodeSetData>;
					// The row index is used directly as the list index, so grid rows must stay in
					// list order.
					BarCodeSetData scale = scales[e.RowIndex];
					if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("删除当前秤号{0}?", scale.IPAndName), "提示") == DialogResult.Yes)
					{
						scales.Remove(scale);
						// Setting null first forces the grid to rebind the same list instance.
						dgvScale.DataSource = null;
						dgvScale.DataSource = scales;
						dgvScale.Refresh();
						// All brand groups are saved again, not only the deleted scale's, so each
						// store matches the remaining list.
						List<BarCodeSetData> drasariaScale = scales.FindAll(p => p.Brand.Equals("0"));
						BarCodeComm.BarCodeAll.GetInstance().SaveScale(drasariaScale, "DH");
						List<BarCodeSetData> cas = scales.FindAll(p => p.Brand.Equals("1"));
						BarCodeComm.BarCodeAll.GetInstance().SaveScale(cas, "DJ");
						List<BarCodeSetData> tldScale = scales.FindAll(p => p.Brand.Equals("3")).OrderBy(p => p.IPName).ToList();
						BarCodeComm.BarCodeAll.GetInstance().SaveScale(tldScale, "TLD");
						// Each per-IP file is deleted only if present, then the remaining brand
						// "3" scales, sorted by IPName, are saved again.
						if (scale.Brand.Equals("3"))
						{
							string strTldDeviceList = strDicBarCode + string.Format("\\{0}_DeviceList.xml", scale.IP);
							if (System.IO.File.Exists(strTldDeviceList))
							{
								System.IO.File.Delete(strTldDeviceList);
							}

							string strTldScaleAddress = strDicBarCode + string.Format("\\{0}_ScaleAddress.ini", scale.IP);
							if (System.IO.File.Exists(strTldScaleAddress))
							{
								System.IO.File.Delete(strTldScaleAddress);
							}

							string strTldTransScale = strDicBarCode + string.Format("\\{0}_TransScale.ini", scale.IP);
							if (System.IO.File.Exists(strTldTransScale))
							{
								System.IO.File.Delete(strTldTransScale);
							}

							BarCodeComm.BarCodeAll.GetInstance().SaveTldScale(tldScale);
						}
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// 查询条码称信息
		/// </summary>
		private void BtnScaleQueryClick(object sender ,System.EventArgs e)
		{
			LoadScales();
		}

		/// <summary>
		/// 加载条码称信息
		/// </summary>
		private void tbBarcode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tbBarcode.SelectedIndex != -1)
			{
				if (tbBarcode.SelectedIndex == 3)
				{
					LoadScales();
				}
			}
		}
		/// <summary>
		/// 自动下发变更事件
		/// </summary>

		private void UcAutoDownCheckedChanged(System.Object sender, System.EventArgs e)
		{
			// The INI write keeps the setting after a restart, and the next line updates the
			// running configuration.
			DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", DrasaRia.Common.INIType.AutoDownScale8, UcAutoDown.Checked?"1":"0");
			SysConfig.GetInstance().SysINIData.AutoDownScale = UcAutoDown.Checked ? "1" : "0";			
		}

		private void RbLinkElecCustPriceChanged(object sender, EventArgs e)
		{
			cbLinkUseBarCodeAmt.Checked = RbLinkElecCustPrice.Checked;
		}
		private void BtnQueryAllClick(object sender, EventArgs e)
		{
			QueryNew = false;
			palExItem.Visible = false;
			LoadData();
		}

		private bool QueryNew { get; set; }
		private void BtnQueryNewClick(object sender, EventArgs e)
		{
			// The flag is reset after loading, so any other LoadData call sees false.
			QueryNew = true;
			LoadData();
			QueryNew = false;
		}

		private void CkbBarQueryCtCheckedChanged(object sender, EventArgs e)
		{
			panelHours.Visible = ckbBarQueryCt.Checked;
		}

		#region Dispose
		/// <summary>     
		/// 清理所有正在使用的资源。     
		/// </summary>     
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
