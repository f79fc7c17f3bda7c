/*
 * Shows one item as a clickable tile with its name, price, optional VIP price, optional item code,
 * optional picture and a weight icon. The constructor sets fonts, the VIP label's visibility and
 * click wiring once. LoadData, or LoadDataRefresh without pictures, first calls SetDataSource to
 * lay out the labels and record the item, then fills the labels from the ItemMaster and the
 * SysConfig singleton. Clicking the tile or any of its labels raises SelectedItem with whatever
 * ItemData holds at that moment.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
	public class UCFreshLSItem : UserControl, IUcItem<ItemMaster, SelectUcItemEventArgs>
	{
		private IContainer components;

		private Label lblItemCode;

		private Panel panelBG;

		private PictureBox picWeight;

		public Label lblPrice;

		public Label lblItemName;

		public Label lblVipPrice;

		/// <summary>
		/// Raised by UCFreshLSItem_Click with the current ItemData and this tile; nothing happens
		/// when there is no subscriber.
		/// </summary>
		public event Action<SelectUcItemEventArgs> SelectedItem;

		public bool ShowItemImage { get; set; }

		/// <summary>
		/// The overlay drawn on panelBG when an item's picture is found; it comes from the
		/// constructor's UCOpacity argument.
		/// </summary>
		public Image PBackgroundImage { get; set; }

		public bool IsInit { get; set; }

		public int ImgBgNum { get; set; } = 1;

		public bool DefaultImage { get; set; } = true;

		public ItemMaster ItemData { get; set; }

		public UCFreshLSItem(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
		{
			InitializeComponent();
			DoubleBuffered = true;
			// The left padding follows the weight icon's width: a 20 px icon gives 14 px, so the
			// text clears the icon.
			panelBG.Padding = new Padding(picWeight.Width - 6, 1, 4, 0);
			ShowItemImage = ShowImage;
			PBackgroundImage = UCOpacity;
			// The VIP label's visibility is read from the settings only here, so a later change to
			// ShowVipPrice needs a new tile.
			if (SysConfig.GetInstance().SysINIData.ShowVipPrice)
			{
				lblVipPrice.Visible = true;
			}
			else
			{
				lblVipPrice.Visible = false;
			}
			// With ShowItemCode off, the label is taken out of Controls, but later loads still
			// write its Text onto the detached label.
			if (ShowItemCode)
			{
				lblItemCode.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
				lblItemCode.Click += UCFreshLSItem_Click;
			}
			else
			{
				Controls.Remove(lblItemCode);
			}
			lblItemCode.Text = string.Empty;
			lblPrice.Text = string.Empty;
			lblVipPrice.Text = string.Empty;
			lblItemName.Text = string.Empty;
			BackgroundImage = null;
			// Fonts step down from the name's size: FontSize 12 gives VIP 8, price 10 and name 12.
			lblVipPrice.Font = new Font(FontName, FontSize - 4, FontStyle.Bold, GraphicsUnit.Point, 134);
			lblPrice.Font = new Font(FontName, FontSize - 2, FontStyle.Bold, GraphicsUnit.Point, 134);
			lblItemName.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
			// Each label forwards its clicks, so clicking the text selects the item just as
			// clicking the tile body does.
			lblItemName.Click += UCFreshLSItem_Click;
			lblPrice.Click += UCFreshLSItem_Click;
			lblVipPrice.Click += UCFreshLSItem_Click;
		}

		public void LoadData(ItemMaster objItem)
		{
			try
			{
				// SetDataSource runs before the null check, so the layout is applied and ItemData
				// is set even for a null item.
				SetDataSource(objItem);
				BorderStyle = BorderStyle.None;
				// Any exception later in this block, such as from a null ItemName or MeasureFlag,
				// is swallowed by the outer catch. The labels are then left partly updated, while
				// ItemData already holds the new item.
				if (objItem != null)
				{
					SysConfig config = SysConfig.GetInstance();
					lblItemCode.Text = objItem.ItemCode;
					// The name is cut to UIItemQty characters: with a limit of 6, an 8-character
					// name shows its first 6.
					if (objItem.ItemName.Length <= config.G_uiConfig.UIItemQty)
					{
						lblItemName.Text = objItem.ItemName;
					}
					else
					{
						lblItemName.Text = objItem.ItemName.Substring(0, config.G_uiConfig.UIItemQty);
					}
					// UName is written back onto the item, so the caller's object changes too.
					objItem.UName = "/" + objItem.UnitName;
					if (config.G_uiConfig.HideUnitName)
					{
						objItem.UName = "";
					}
					// "0.##" drops trailing zeros: 12.50 shows as "12.5" and 12.00 as "12".
					string retailText = string.Format(config.paySymbol + "{0}{1}", objItem.RetailPrice.ToString("0.##"), objItem.UName);
					string wholeText = string.Format(config.paySymbol + "{0}{1}", objItem.WholePrice1.ToString("0.##"), objItem.UName);
					// In wholesale mode the label shows WholePrice1; otherwise it shows
					// RetailPrice.
					lblPrice.Text = config.G_SalesStatusEnum == SalesStatusEnum.Wholesale ? wholeText : retailText;
					// The trailing spaces keep the right-aligned VIP text off the tile's edge.
					lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("0.##")) + "   ";
					// With ShowItemImage off, the tile's pictures are not touched here at all.
					if (ShowItemImage)
					{
						if (!string.IsNullOrEmpty(objItem.ImageName))
						{
							// The item's ImageName is matched against ItemId in the cached image
							// list, and the first match wins.
							ItemImage image = config.ItemImageList.FirstOrDefault((ItemImage p) => p.ItemId == objItem.ImageName);
							if (image != null)
							{
								// Picture bytes that fail to decode are ignored, and the tile
								// keeps its earlier background.
								try
								{
									using (MemoryStream stream = new MemoryStream(image.Imgbyte))
									using (Image loaded = Image.FromStream(stream))
									{
										// The picture is copied into a new Bitmap because an image
										// from Image.FromStream needs its stream to stay open, and
										// both are disposed at the end of this block.
										BackgroundImage = new Bitmap(loaded);
										BackgroundImageLayout = ImageLayout.Stretch;
									}
								}
								catch
								{
								}
								// The overlay is set only once; later loads keep the panel image
								// that is already there.
								if (panelBG.BackgroundImage == null)
								{
									panelBG.BackgroundImage = PBackgroundImage;
									panelBG.BackgroundImageLayout = ImageLayout.Stretch;
								}
							}
							else
							{
								// No matching cached image clears both the picture and the
								// overlay.
								BackgroundImage = null;
								panelBG.BackgroundImage = null;
							}
						}
						else
						{
							BackgroundImage = null;
							panelBG.BackgroundImage = null;
							// This repeats the text alignment that SetDataSource picks for the
							// same LSBottomImg setting.
							if (config.SysINIData.LSBottomImg == "0")
							{
								if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
								{
									lblItemName.TextAlign = ContentAlignment.BottomCenter;
								}
								if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
								{
									lblPrice.TextAlign = ContentAlignment.MiddleCenter;
								}
							}
							else
							{
								lblItemName.TextAlign = ContentAlignment.MiddleLeft;
								lblPrice.TextAlign = ContentAlignment.MiddleLeft;
							}
						}
					}
					// "Z" marks goods sold by weight. With ShownJin, the prices of a kilogram unit are
					// halved to a half-kilo price: a retail price of 12 shows as 6.
					if (objItem.MeasureFlag.Equals("Z"))
					{
						ShowWeightIcon();
						if (config.G_uiConfig.ShownJin)
						{
							string unit = GetJinUnit(objItem);
							// For a unit that is not kilograms the divisor is 1, so only the unit
							// text changes: "/箱" stays "/箱" with an unchanged price.
							decimal div = IsKgUnit(objItem) ? 2m : 1m;
							string halfRetailText = string.Format(config.paySymbol + "{0}{1}", (objItem.RetailPrice / div).ToString("0.##"), unit);
							wholeText = string.Format(config.paySymbol + "{0}{1}", (objItem.WholePrice1 / div).ToString("0.##"), unit);
							lblPrice.Text = config.G_SalesStatusEnum == SalesStatusEnum.Wholesale ? wholeText : halfRetailText;
							lblVipPrice.Text = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("0.##")) + "   ";
						}
					}
					else
					{
						// Items that are not weighed hide the icon, which an earlier weighed item
						// may have shown.
						picWeight.Visible = false;
					}
				}
				else
				{
					ClearItem();
				}
				// This is set even when objItem is null, which clears the tile's item.
				ItemData = objItem;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same as LoadData, except that it leaves the pictures alone.
		/// </summary>
		public void LoadDataRefresh(ItemMaster objItem)
		{
			try
			{
				SetDataSource(objItem);
				BorderStyle = BorderStyle.None;
				if (objItem != null)
				{
					SysConfig config = SysConfig.GetInstance();
					lblItemCode.Text = objItem.ItemCode;
					if (objItem.ItemName.Length <= config.G_uiConfig.UIItemQty)
					{
						lblItemName.Text = objItem.ItemName;
					}
					else
					{
						lblItemName.Text = objItem.ItemName.Substring(0, config.G_uiConfig.UIItemQty);
					}
					objItem.UName = "/" + objItem.UnitName;
					if (config.G_uiConfig.HideUnitName)
					{
						objItem.UName = "";
					}
					// The wholesale or retail choice is made inline, so this gives the same text
					// as LoadData's two formatted strings.
					lblPrice.Text = string.Format(config.paySymbol + "{0}{1}", (config.G_SalesStatusEnum == SalesStatusEnum.Wholesale ? objItem.WholePrice1 : objItem.RetailPrice).ToString("0.##"), objItem.UName);
					lblVipPrice.Text = "VIP " + string.Format("{0}", objItem.VipPrice1.ToString("0.##")) + "   ";
					if (objItem.MeasureFlag.Equals("Z"))
					{
						ShowWeightIcon();
						if (config.G_uiConfig.ShownJin)
						{
							string unit = GetJinUnit(objItem);
							decimal div = IsKgUnit(objItem) ? 2m : 1m;
							lblPrice.Text = string.Format(config.paySymbol + "{0}{1}", ((config.G_SalesStatusEnum == SalesStatusEnum.Wholesale ? objItem.WholePrice1 : objItem.RetailPrice) / div).ToString("0.##"), unit);
							lblVipPrice.Text = "VIP " + string.Format("{0}", (objItem.VipPrice1 / div).ToString("0.##")) + "   ";
						}
					}
					else
					{
						picWeight.Visible = false;
					}
				}
				else
				{
					ClearItem();
				}
				ItemData = objItem;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The icon image is loaded on the first call only; later calls just make it visible again.
		/// </summary>
		private void ShowWeightIcon()
		{
			picWeight.Visible = true;
			if (picWeight.BackgroundImage == null)
			{
				picWeight.BackgroundImageLayout = ImageLayout.Stretch;
				picWeight.BackgroundImage = ResourceMain.weigh;
				picWeight.BackColor = Color.Transparent;
			}
		}

		/// <summary>
		/// Units naming kilograms become "/斤", and other units keep "/" plus their name.
		/// HideUnitName empties the unit. A null UnitName yields "/".
		/// </summary>
		private static string GetJinUnit(ItemMaster objItem)
		{
			string unit;
			if (IsKgUnit(objItem))
			{
				unit = "/斤";
			}
			else
			{
				unit = "/" + objItem.UnitName;
			}
			if (SysConfig.GetInstance().G_uiConfig.HideUnitName)
			{
				unit = "";
			}
			return unit;
		}

		private static bool IsKgUnit(ItemMaster objItem)
		{
			// The match is case-sensitive and checks substrings: "公斤", "5kg" and "KG" match, while
			// "Kg" and a plain "斤" do not.
			return objItem.UnitName != null && (objItem.UnitName.Contains("公斤") || objItem.UnitName.Contains("kg") || objItem.UnitName.Contains("KG"));
		}

		/// <summary>
		/// Clears the text, both pictures and the weight icon, but leaves fonts, layout and the
		/// icon's loaded image in place.
		/// </summary>
		private void ClearItem()
		{
			lblItemCode.Text = string.Empty;
			lblPrice.Text = string.Empty;
			lblVipPrice.Text = string.Empty;
			lblItemName.Text = string.Empty;
			BackgroundImage = null;
			panelBG.BackgroundImage = null;
			picWeight.Visible = false;
		}

		/// <summary>
		/// Chooses the label layout. Without pictures, the panel fills the tile and the name takes
		/// half. With LSBottomImg "0", the name takes 60 %. Otherwise the panel is a third of the
		/// tile's height, rounded up: a 150 px tile gives a 50 px panel and a 25 px name.
		/// </summary>
		public void SetDataSource(ItemMaster objItem)
		{
			// Each property is written only when its value differs from the current one.
			if (!ShowItemImage)
			{
				if (panelBG.Dock != DockStyle.Fill)
				{
					panelBG.Dock = DockStyle.Fill;
				}
				int nameHeight = panelBG.Height / 2;
				if (lblItemName.Height != nameHeight)
				{
					lblItemName.Height = nameHeight;
				}
				if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
				{
					lblItemName.TextAlign = ContentAlignment.BottomCenter;
				}
				if (lblPrice.TextAlign != ContentAlignment.TopCenter)
				{
					lblPrice.TextAlign = ContentAlignment.TopCenter;
				}
			}
			else if (SysConfig.GetInstance().SysINIData.LSBottomImg == "0")
			{
				// With the designer's 44 px panel, 44 × 0.6 = 26.4 is truncated to a 26 px name.
				int nameHeight = (int)(panelBG.Height * 0.6);
				if (lblItemName.Height != nameHeight)
				{
					lblItemName.Height = nameHeight;
				}
				if (lblItemName.TextAlign != ContentAlignment.BottomCenter)
				{
					lblItemName.TextAlign = ContentAlignment.BottomCenter;
				}
				if (lblPrice.TextAlign != ContentAlignment.MiddleCenter)
				{
					lblPrice.TextAlign = ContentAlignment.MiddleCenter;
				}
			}
			else
			{
				int panelHeight = (int)Math.Ceiling(Height * 0.33);
				if (panelBG.Height != panelHeight)
				{
					panelBG.Height = panelHeight;
				}
				int nameHeight = panelBG.Height / 2;
				if (lblItemName.Height != nameHeight)
				{
					lblItemName.Height = nameHeight;
				}
				if (lblItemName.TextAlign != ContentAlignment.MiddleLeft)
				{
					lblItemName.TextAlign = ContentAlignment.MiddleLeft;
				}
				if (lblPrice.TextAlign != ContentAlignment.MiddleLeft)
				{
					lblPrice.TextAlign = ContentAlignment.MiddleLeft;
				}
			}
			// Setting ItemData here means a click during a load reports the new item, even if the
			// rest of the load fails.
			ItemData = objItem;
		}

		/// <summary>
		/// The sender is ignored, so the tile body and every wired label raise the same arguments.
		/// </summary>
		private void UCFreshLSItem_Click(object sender, EventArgs e)
		{
			this.SelectedItem?.Invoke(new SelectUcItemEventArgs
			{
				Item = ItemData,
				UcItem = this
			});
		}

		/// <summary>
		/// Only the components container is disposed here; the child controls are released by the
		/// base class through Controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the default tile. panelBG is docked at the bottom, 44 px high, with the name
		/// docked at its top and the price filling the rest. The VIP label is docked at the tile's
		/// top, and picWeight is a 20 × 20 box at the top-left corner. The VIP and code labels
		/// start hidden, and the placeholder texts are replaced by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblPrice = new System.Windows.Forms.Label();
			this.lblItemCode = new System.Windows.Forms.Label();
			this.lblItemName = new System.Windows.Forms.Label();
			this.panelBG = new System.Windows.Forms.Panel();
			this.picWeight = new System.Windows.Forms.PictureBox();
			this.lblVipPrice = new System.Windows.Forms.Label();
			this.panelBG.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.picWeight).BeginInit();
			this.SuspendLayout();
			this.lblPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Bold);
			this.lblPrice.ForeColor = System.Drawing.Color.Red;
			this.lblPrice.Location = new System.Drawing.Point(0, 24);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(150, 20);
			this.lblPrice.TabIndex = 3;
			this.lblPrice.Text = "Price";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.lblItemCode.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.lblItemCode.Location = new System.Drawing.Point(0, 44);
			this.lblItemCode.Name = "lblItemCode";
			this.lblItemCode.Size = new System.Drawing.Size(150, 15);
			this.lblItemCode.TabIndex = 1;
			this.lblItemCode.Text = "ItemCode";
			this.lblItemCode.Visible = false;
			this.lblItemName.BackColor = System.Drawing.Color.Transparent;
			this.lblItemName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Bold);
			this.lblItemName.ForeColor = System.Drawing.Color.Black;
			this.lblItemName.Location = new System.Drawing.Point(0, 0);
			this.lblItemName.Name = "lblItemName";
			this.lblItemName.Size = new System.Drawing.Size(150, 24);
			this.lblItemName.TabIndex = 1;
			this.lblItemName.Text = "ItemName";
			this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblItemName.UseMnemonic = false;
			this.panelBG.BackColor = System.Drawing.Color.Transparent;
			this.panelBG.Controls.Add(this.lblPrice);
			this.panelBG.Controls.Add(this.lblItemName);
			this.panelBG.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBG.Location = new System.Drawing.Point(0, 106);
			this.panelBG.Margin = new System.Windows.Forms.Padding(0);
			this.panelBG.Name = "panelBG";
			this.panelBG.Size = new System.Drawing.Size(150, 44);
			this.panelBG.TabIndex = 3;
			this.picWeight.Location = new System.Drawing.Point(0, 0);
			this.picWeight.Margin = new System.Windows.Forms.Padding(0);
			this.picWeight.Name = "picWeight";
			this.picWeight.Size = new System.Drawing.Size(20, 20);
			this.picWeight.TabIndex = 4;
			this.picWeight.TabStop = false;
			this.lblVipPrice.BackColor = System.Drawing.Color.Transparent;
			this.lblVipPrice.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblVipPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 8f, System.Drawing.FontStyle.Bold);
			this.lblVipPrice.ForeColor = System.Drawing.Color.FromArgb(166, 153, 57);
			this.lblVipPrice.Location = new System.Drawing.Point(0, 0);
			this.lblVipPrice.Name = "lblVipPrice";
			this.lblVipPrice.Size = new System.Drawing.Size(150, 30);
			this.lblVipPrice.TabIndex = 5;
			this.lblVipPrice.Text = "VipPrice";
			this.lblVipPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblVipPrice.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.Controls.Add(this.picWeight);
			this.Controls.Add(this.lblItemCode);
			this.Controls.Add(this.panelBG);
			this.Controls.Add(this.lblVipPrice);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UCFreshLSItem";
			this.Click += new System.EventHandler(this.UCFreshLSItem_Click);
			this.panelBG.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.picWeight).EndInit();
			this.ResumeLayout(false);
		}
	}
}
