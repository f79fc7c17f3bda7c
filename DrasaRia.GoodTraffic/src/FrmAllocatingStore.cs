/*
 * Dialog in which the user picks the store that receives transferred goods, the price type the
 * transfer uses, and a remark. The constructor works out from the logged-in staff's permission
 * codes whether the purchase price may be offered. On Shown it loads skin images, fills the store
 * list, builds the price list from that flag, then asks the server which price key to preselect.
 * OK copies the choices into the public properties and sets DialogResult to OK, so the caller
 * reads them after ShowDialog returns.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace DrasaRia.GoodTraffic
{
	public partial class FrmAllocatingStore : BaseForm
	{
		public bool bPurchase
		{
			get;
			set;
		}
		public string selectAllocaStoreName
		{
			get;
			set;
		}
		public string selectAllocaStoreId
		{
			get;
			set;
		}
		public string selectPrice
		{
			get;
			set;
		}
		public string strRemark
		{
			get;
			set;
		}
		public FrmAllocatingStore()
		{
			InitializeComponent();
			// This default is replaced by SetDisplayCloumn; it must be settled before Shown,
			// because getAllocatingPrice reads it to decide whether the purchase price is listed.
			bPurchase = true;
			SetDisplayCloumn();
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			selectAllocaStoreName = cmbVendor.Text;
			selectPrice = cmbPrice.SelectedValue.ToString();
			strRemark = txtRemark.Text.Trim();
			// When the blank first entry is still selected, this yields its placeholder id
			// "-99999" rather than an empty string.
			selectAllocaStoreId = Convert.ToString(cmbVendor.SelectedValue);
			DialogResult = DialogResult.OK;
		}
		private void FrmAllocatingStore_Shown(object sender, EventArgs e)
		{
			lblLine2.BackColor = ColorTranslator.FromHtml("#cecaca");
			string imagePath = Utils.GetFilePath("icon/salespic/btn_close.png");
			if (!string.IsNullOrEmpty(imagePath))
			{
				btnClose.ForeColor = Color.White;
				btnClose.BackgroundImageLayout = ImageLayout.Stretch;
				btnClose.BackgroundImage = Image.FromFile(imagePath);
			}
			toolTip1.InitialDelay = 200;
			toolTip1.AutoPopDelay = 200000;
			toolTip1.ReshowDelay = 400;
			toolTip1.ShowAlways = true;
			toolTip1.IsBalloon = true;
			toolTip1.SetToolTip(btnAdd, "点击此处可以选择调入门店");
			// Skin 2 and 3 get their own frame image and every other value falls back to the
			// default; the same image frames both combo boxes.
			if (SysConfig.GetInstance().Skin == 2)
			{
				imagePath = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
			}
			else if (SysConfig.GetInstance().Skin == 3)
			{
				imagePath = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
			}
			else
			{
				imagePath = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
			}
			if (!string.IsNullOrEmpty(imagePath))
			{
				pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
				pictureBox1.BackgroundImage = Image.FromFile(imagePath);
				pictureBox3.BackgroundImageLayout = ImageLayout.Stretch;
				pictureBox3.BackgroundImage = Image.FromFile(imagePath);
			}
			VendorBind();
			getAllocatingPrice();
			shownAllocatingPrice();
		}
		private void FrmAllocatingStore_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				Color borderColor = ColorTranslator.FromHtml("#bbbbbb");
				// DrawBorder takes left, top, right and bottom in that order, so the bottom edge
				// has width 0 and is not drawn; any drawing exception is swallowed.
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
					borderColor, 1, ButtonBorderStyle.Solid,
					borderColor, 1, ButtonBorderStyle.Solid,
					borderColor, 1, ButtonBorderStyle.Solid,
					borderColor, 0, ButtonBorderStyle.Solid);
			}
			catch (Exception)
			{
			}
		}
		public void VendorBind()
		{
			ReturnStoreInfo result = GoodsTrafficBLL.getStoreInfo(StoreId).Data;
			// Binding happens only when the response has a non-null code and at least one store;
			// otherwise the list stays empty.
			if (result != null && result.code != null && result.data.storeInfo.Count > 0)
			{
				// The current store is excluded, and a blank entry is put first so no destination
				// store is chosen until the user picks one.
				List<storeInfo> stores = result.data.storeInfo.FindAll(p => p.id != StoreId);
				storeInfo emptyStore = new storeInfo();
				emptyStore.id = "-99999";
				emptyStore.storeName = "";
				stores.Insert(0, emptyStore);
				cmbVendor.DataSource = stores;
				cmbVendor.ValueMember = "Id";
				cmbVendor.DisplayMember = "storeName";
			}
		}
		public void getAllocatingPrice()
		{
			// Each entry pairs the price key sent on as selectPrice with its shown label; the
			// first entry is selected as the fallback.
			List<DictionaryEntry> prices = new List<DictionaryEntry>();
			prices.Add(new DictionaryEntry("retailPrice", "商品销售价"));
			if (bPurchase)
			{
				prices.Add(new DictionaryEntry("purchasePrice", "商品进货价"));
			}
			prices.Add(new DictionaryEntry("vipPrice1", "会员价1"));
			prices.Add(new DictionaryEntry("vipPrice2", "会员价2"));
			prices.Add(new DictionaryEntry("vipPrice3", "会员价3"));
			prices.Add(new DictionaryEntry("vipPrice4", "会员价4"));
			prices.Add(new DictionaryEntry("vipPrice5", "会员价5"));
			prices.Add(new DictionaryEntry("wholePrice1", "批发价1"));
			prices.Add(new DictionaryEntry("wholePrice2", "批发价2"));
			prices.Add(new DictionaryEntry("wholePrice3", "批发价3"));
			prices.Add(new DictionaryEntry("wholePrice4", "批发价4"));
			prices.Add(new DictionaryEntry("wholePrice5", "批发价5"));
			cmbPrice.DataSource = prices;
			cmbPrice.ValueMember = "key";
			cmbPrice.DisplayMember = "value";
			cmbPrice.SelectedIndex = 0;
		}
		private void SetDisplayCloumn()
		{
			// A staff member gets the purchase price only with code 9000 in the comma-separated
			// list: before 9000 appears each code clears the flag, and after it no later code
			// clears it again. For example, "1,9000,2" ends true and "1,2" ends false.
			bool hasPermission = false;
			if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
			{
				foreach (string code in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
				{
					if (code == "9000" && !hasPermission)
					{
						bPurchase = hasPermission = true;
					}
					if (!hasPermission)
					{
						bPurchase = false;
					}
				}
			}
			else
			{
				bPurchase = hasPermission = false;
			}
			// Staff code "1001" is granted the purchase price whatever its code list holds.
			if (SysConfig.GetInstance().G_LoginStaff.StaffCode == "1001")
			{
				bPurchase = hasPermission = true;
			}
			// For a store that includes a main store, any substore entry "9000:x" with x other
			// than "1" revokes the grant, overriding the two rules above.
			if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
			{
				foreach (string permission in SysConfig.GetInstance().SubstorePermmgrList)
				{
					string[] parts = permission.Split(':');
					if (parts[0] == "9000" && parts[1] != "1")
					{
						bPurchase = hasPermission = false;
						return;
					}
				}
			}
		}
		public void shownAllocatingPrice()
		{
			ReturnGoods returnGoods = new ReturnGoods();
			// The price lookup runs inside the waiting dialog, and the selection below is applied
			// only after ShowDialog returns.
			Form waiting = new FrmWaiting((obj, args) =>
			{
				returnGoods = GoodsTrafficBLL.GetStockflowPriceAuth(StoreId).Data;
			}, 4, "", false, true);
			waiting.StartPosition = FormStartPosition.CenterScreen;
			waiting.ShowDialog();
			// Keeps the first entry selected when the server returns nothing or a key that is not
			// in the list.
			if (returnGoods != null && !string.IsNullOrEmpty(returnGoods.data))
			{
				cmbPrice.SelectedValue = returnGoods.data;
				if (cmbPrice.SelectedIndex < 0)
				{
					cmbPrice.SelectedIndex = 0;
				}
			}
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			FrmStore storeForm = new FrmStore("Store");
			storeForm.StartPosition = FormStartPosition.CenterParent;
			storeForm.ShowInTaskbar = false;
			storeForm.TopMost = true;
			storeForm.ShowDialog();
			if (storeForm.DialogResult == DialogResult.OK)
			{
				// Setting Text on the list selects the item whose shown name matches, so the
				// chosen store must already be among the bound stores.
				cmbVendor.Text = storeForm.selectStoreName;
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
	}
}
