/*
 * Shows a modal dialog listing entries keyed by IP, each with a check mark image, and returns the
 * checked ones. The constructor copies the caller's list, marks rows from isAll and an earlier
 * selection, and binds the copy to the grid. The in-memory setting SysINIData.SelectBarCodeIsAll
 * holds the select-all state; SetIsMealNoPic reads it into isSelectAll and picks the toggle icon
 * for the current skin. Clicks on a row's image cell flip that row, and clicks on the toggle flip
 * every row. Save fills SelectPluList and IsAllPlu and closes with OK; Cancel closes without
 * setting them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using Microsoft.VisualBasic.CompilerServices;
using Utils = DrasaRia.Common.Utils;

namespace DrasaRia.ItemManageUI
{
	public class FrmSelectBarCodeList : BaseForm
	{
		/// <summary>
		/// A copy of the select-all setting. SetIsMealNoPic overwrites it each time, so writing it
		/// directly lasts only until the next refresh.
		/// </summary>
		private bool isSelectAll = false;

		/// <summary>
		/// Holds the item of the last clicked data row. It is set only in dgvAct_CellClick.
		/// </summary>
		private BarCodeSetData currentCell;

		private IContainer components;

		private GroupBox groupBox1;

		private TDataGridView dgvAct;

		private TButton btnSave;

		private TButton btnCancel;

		private Panel panel1;

		private Label lblTitle;

		private Label lblLine;

		private Label label1;

		private PictureBox picIsSelectAll;

		private DataGridViewImageColumn actImage;

		private DataGridViewTextBoxColumn IP;

		private DataGridViewTextBoxColumn IPName;

		private DataGridViewTextBoxColumn PLUTypeName;

		private DataGridViewTextBoxColumn PLUType;

		private DataGridViewTextBoxColumn EX;

		/// <summary>
		/// After construction this is the copy bound to dgvAct, so it is the same list as the
		/// grid's DataSource.
		/// </summary>
		public List<BarCodeSetData> PluTypeList
		{
			get;
			set;
		}

		/// <summary>
		/// Output for the caller. It stays null until Save succeeds.
		/// </summary>
		public List<BarCodeSetData> SelectPluList
		{
			get;
			set;
		}

		/// <summary>
		/// Output for the caller, set only by Save.
		/// </summary>
		public bool IsAllPlu
		{
			get;
			set;
		}

		/// <summary>
		/// Loaded once by GetActImage. Every checked row points at this same instance.
		/// </summary>
		private Image ChkImage
		{
			get;
			set;
		}

		private Image UnChkImage
		{
			get;
			set;
		}

		/// <summary>
		/// Example: with isAll false and SelectBarCode holding one entry with IP "A", only the row
		/// whose IP is "A" starts checked. With isAll true, every row starts checked whatever
		/// SelectBarCode holds.
		/// </summary>
		public FrmSelectBarCodeList(List<BarCodeSetData> PluTypeLists, List<BarCodeSetData> SelectBarCode, bool isAll)
		{
			this.InitializeComponent();
			// This is set in memory only, not written to the INI file. It must come before
			// SetIsMealNoPic, which reads it back into isSelectAll and the toggle icon.
			SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll = (isAll ? "1" : "0");
			this.dgvAct.AutoGenerateColumns = false;
			// This must run before the ForEach below, which assigns ChkImage and UnChkImage to
			// every row.
			this.GetActImage();
			this.SetIsMealNoPic();
			// Copying the list lets the placeholder row be removed without changing the caller's
			// list. The BarCodeSetData items are still shared, so check and actImage changes show
			// up in the caller's objects.
			this.PluTypeList = new List<BarCodeSetData>(PluTypeLists);
			// The list must hold at least one entry with a non-null IP. A first row whose IP
			// carries the prompt text is a placeholder and is dropped.
			if (this.PluTypeList[0].IP.Contains("请选择条码秤"))
			{
				this.PluTypeList.Remove(this.PluTypeList[0]);
			}
			this.PluTypeList.ForEach(delegate(BarCodeSetData p)
			{
				if (isAll)
				{
					p.check = true;
					p.actImage = this.ChkImage;
				}
				else
				{
					p.check = false;
					p.actImage = this.UnChkImage;
				}
				// A previous selection can only add checks, matched by IP. It never clears a row
				// that isAll already checked.
				if (SelectBarCode != null && SelectBarCode.Count > 0)
				{
					SelectBarCode.ForEach(delegate(BarCodeSetData s)
					{
						if (s.IP == p.IP)
						{
							p.check = true;
							p.actImage = this.ChkImage;
						}
					});
				}
			});
			this.dgvAct.DataSource = this.PluTypeList;
		}

		/// <summary>
		/// Runs from Load, after the constructor has bound the grid. Each button or panel keeps its
		/// designer look when GetFilePath returns an empty path.
		/// </summary>
		private void InitForm()
		{
			string filePath = Utils.GetFilePath("icon/SalesPic/handover_button3.png");
			bool hasFile = !string.IsNullOrEmpty(filePath);
			if (hasFile)
			{
				this.btnCancel.FlatAppearance.BorderSize = 0;
				this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
				this.btnCancel.BackgroundImage = Image.FromFile(filePath);
			}
			filePath = Utils.GetFilePath("icon/SalesPic/handover_button2.png");
			hasFile = !string.IsNullOrEmpty(filePath);
			if (hasFile)
			{
				this.btnSave.FlatAppearance.BorderSize = 0;
				this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
				this.btnSave.BackgroundImage = Image.FromFile(filePath);
			}
			filePath = Utils.GetFilePath("icon\\SalesPic\\borderLine.png");
			hasFile = !string.IsNullOrEmpty(filePath);
			if (hasFile)
			{
				this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
				this.panel1.BackgroundImage = Image.FromFile(filePath);
			}
		}

		private void FrmSelectBarCodeList_Load(object sender, EventArgs e)
		{
			this.InitForm();
		}

		/// <summary>
		/// The new value comes from flipping isSelectAll, which mirrors the setting. For example, a
		/// setting of "0" makes this write "1".
		/// </summary>
		private void SetIsSelectAll()
		{
			this.isSelectAll = !this.isSelectAll;
			string settingValue = this.isSelectAll ? "1" : "0";
			// The toggle is written to the INI file and to memory. Row clicks update memory only.
			INIFile.GetInstance().IniWriteValue("POS", INIType.SelectBarCodeIsAll, settingValue);
			SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll = settingValue;
			this.SetIsMealNoPic();
		}

		/// <summary>
		/// Three skins map to three icon name pairs: White_Cizuan, Blue, and any other skin.
		/// </summary>
		private void SetIsMealNoPic()
		{
			// isSelectAll is always re-read from SysINIData, so the config value is the one that
			// counts.
			this.isSelectAll = (SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll == "1");
			string name = "";
			if (SysConfig.GetInstance().Skin == SkinEnum.White_Cizuan)
			{
				name = "login_uncheck1_cizuan";
				if (this.isSelectAll)
				{
					name = "login_check1_cizuan";
				}
			}
			else
			{
				if (SysConfig.GetInstance().Skin == SkinEnum.Blue)
				{
					name = "uncheck_blue";
					if (this.isSelectAll)
					{
						name = "check_blue";
					}
				}
				else
				{
					name = "login_uncheck1";
					if (this.isSelectAll)
					{
						name = "login_check1";
					}
				}
			}
			// When no path is found, the picture box keeps whatever icon it showed before.
			string filePath = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", name));
			if (!string.IsNullOrEmpty(filePath))
			{
				this.picIsSelectAll.BackgroundImageLayout = ImageLayout.Stretch;
				this.picIsSelectAll.BackgroundImage = Image.FromFile(filePath);
			}
		}

		private void picIsSelectAll_Click(object sender, EventArgs e)
		{
			this.SetIsSelectAll();
			// The flag is read back after the toggle, so every row follows the new state.
			bool isSelectAll = SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll == "1";
			if (this.dgvAct.DataSource is List<BarCodeSetData>)
			{
				(this.dgvAct.DataSource as List<BarCodeSetData>).ForEach(delegate(BarCodeSetData p)
				{
					if (isSelectAll)
					{
						p.check = true;
						p.actImage = this.ChkImage;
					}
					else
					{
						p.check = false;
						p.actImage = this.UnChkImage;
					}
				});
				// List<T> raises no change notifications, so the grid is repainted by hand after
				// the items are edited.
				this.dgvAct.DataSource = (this.dgvAct.DataSource as List<BarCodeSetData>);
				this.dgvAct.Refresh();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// IsAllPlu takes the toggle state, not a count of the checked rows. SelectPluList gets
		/// fresh copies of the checked rows, without check or actImage.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			this.IsAllPlu = this.isSelectAll;
			if (this.dgvAct.DataSource is List<BarCodeSetData>)
			{
				List<BarCodeSetData> CurrBarCodelist = new List<BarCodeSetData>();
				(this.dgvAct.DataSource as List<BarCodeSetData>).ForEach(delegate(BarCodeSetData p)
				{
					// Only these five fields are copied. Unchecked rows are left out, so an empty
					// selection gives an empty list, not null.
					if (p.check)
					{
						BarCodeSetData barCodeSetData = new BarCodeSetData();
						barCodeSetData.IP = p.IP;
						barCodeSetData.IPAndName = p.IPAndName;
						barCodeSetData.IPName = p.IPName;
						barCodeSetData.PLUType = p.PLUType;
						barCodeSetData.PLUTypeName = p.PLUTypeName;
						CurrBarCodelist.Add(barCodeSetData);
					}
				});
				this.SelectPluList = CurrBarCodelist;
				// Setting DialogResult closes the modal dialog. If DataSource is not a list, the
				// dialog stays open.
				base.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// If a skin icon path comes back empty, that image stays null and the cells show no check
		/// mark.
		/// </summary>
		private void GetActImage()
		{
			string uncheckMethodImage = "";
			string checkMethodImage = "";
			if (SysConfig.GetInstance().Skin == SkinEnum.White_Cizuan)
			{
				uncheckMethodImage = Utils.GetFilePath("icon/salespic/login_uncheck1_cizuan.png");
				checkMethodImage = Utils.GetFilePath("icon/salespic/login_check1_cizuan.png");
			}
			else
			{
				if (SysConfig.GetInstance().Skin == SkinEnum.Blue)
				{
					uncheckMethodImage = Utils.GetFilePath("icon/salespic/uncheck_blue.png");
					checkMethodImage = Utils.GetFilePath("icon/salespic/check_blue.png");
				}
				else
				{
					uncheckMethodImage = Utils.GetFilePath("icon/salespic/login_uncheck1.png");
					checkMethodImage = Utils.GetFilePath("icon/salespic/login_check1.png");
				}
			}
			// Each image is loaded once here and reused by every row, so toggling a row swaps
			// references and loads no file.
			if (!string.IsNullOrEmpty(checkMethodImage))
			{
				this.ChkImage = Image.FromFile(checkMethodImage);
			}
			if (!string.IsNullOrEmpty(uncheckMethodImage))
			{
				this.UnChkImage = Image.FromFile(uncheckMethodImage);
			}
		}

		/// <summary>
		/// A row index of -1 is a header. The row index maps straight into the bound list, so grid
		/// rows must stay in list order.
		/// </summary>
		private void dgvAct_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks fail this guard and change no row, but they still reach the select-all
			// recount below.
			if (e.ColumnIndex != -1 && e.RowIndex != -1 && this.dgvAct.DataSource != null && this.dgvAct.Rows.Count > 0)
			{
				List<BarCodeSetData> plus = this.dgvAct.DataSource as List<BarCodeSetData>;
				if (plus != null && plus.Count > 0)
				{
					this.currentCell = plus[e.RowIndex];
					// The test uses the current cell's column name, so it depends on the designer
					// naming the image column "actImage". Clicks on other columns only record
					// currentCell.
					if (this.dgvAct.CurrentCell.OwningColumn.Name.Equals("actImage"))
					{
						this.currentCell.check = !this.currentCell.check;
						this.currentCell.actImage = (this.currentCell.check ? this.ChkImage : this.UnChkImage);
						this.dgvAct.Refresh();
						// The current row gets a custom selection color after its check changes.
						this.dgvAct.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.FromArgb(249, 194, 92);
					}
				}
			}
			// This runs on every click, including header clicks. Any unchecked row clears
			// select-all. No unchecked rows, which includes an empty list, sets it.
			int count = 0;
			List<BarCodeSetData> list = this.dgvAct.DataSource as List<BarCodeSetData>;
			list.ForEach(delegate(BarCodeSetData p)
			{
				if (!p.check)
				{
					count++;
				}
			});
			// Example: three rows with one unchecked give count 1, so the setting becomes "0" and
			// the toggle shows unchecked. Checking that last row gives count 0 and sets it to "1".
			// Neither case writes the INI file.
			if (count > 0)
			{
				SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll = "0";
				this.SetIsMealNoPic();
			}
			else
			{
				if (count == 0)
				{
					SysConfig.GetInstance().SysINIData.SelectBarCodeIsAll = "1";
					this.SetIsMealNoPic();
				}
			}
		}

		/// <summary>
		/// Releases the designer components container before the base form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The grid is read-only with full-row selection, so rows change only
		/// through CellClick. Columns bind by DataPropertyName to BarCodeSetData properties;
		/// PLUType is bound but hidden, and EX is an unbound filler column that takes the remaining
		/// width. The Escape key is assigned to the cancel button through the TButton KeyCode
		/// property.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle ipStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle pluTypeNameStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle pluTypeStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectBarCodeList));
			this.groupBox1 = new GroupBox();
			this.dgvAct = new TDataGridView();
			this.actImage = new DataGridViewImageColumn();
			this.IP = new DataGridViewTextBoxColumn();
			this.IPName = new DataGridViewTextBoxColumn();
			this.PLUTypeName = new DataGridViewTextBoxColumn();
			this.PLUType = new DataGridViewTextBoxColumn();
			this.EX = new DataGridViewTextBoxColumn();
			this.btnSave = new TButton();
			this.btnCancel = new TButton();
			this.panel1 = new Panel();
			this.label1 = new Label();
			this.picIsSelectAll = new PictureBox();
			this.lblLine = new Label();
			this.lblTitle = new Label();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.dgvAct).BeginInit();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.picIsSelectAll).BeginInit();
			base.SuspendLayout();
			this.groupBox1.Controls.Add(this.dgvAct);
			this.groupBox1.Font = new Font("宋体", 12f);
			this.groupBox1.Location = new Point(22, 89);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(733, 260);
			this.groupBox1.TabIndex = 27;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "终端列表";
			this.dgvAct.AllowUserToAddRows = false;
			this.dgvAct.AllowUserToDeleteRows = false;
			this.dgvAct.AllowUserToResizeColumns = false;
			this.dgvAct.AllowUserToResizeRows = false;
			alternatingStyle.BackColor = Color.LightCyan;
			this.dgvAct.AlternatingRowsDefaultCellStyle = alternatingStyle;
			this.dgvAct.BackgroundColor = Color.White;
			this.dgvAct.BorderStyle = BorderStyle.None;
			this.dgvAct.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = Color.FromArgb(211, 223, 240);
			headerStyle.Font = new Font("宋体", 12f);
			headerStyle.ForeColor = Color.Black;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			this.dgvAct.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dgvAct.ColumnHeadersHeight = 32;
			this.dgvAct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvAct.Columns.AddRange(new DataGridViewColumn[]
			{
				this.actImage,
				this.IP,
				this.IPName,
				this.PLUTypeName,
				this.PLUType,
				this.EX
			});
			this.dgvAct.CustomFormats = "NNNNNNNNNNNNNNNN2";
			this.dgvAct.CustomGridColumns = null;
			defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultStyle.BackColor = SystemColors.Window;
			defaultStyle.Font = new Font("Microsoft JhengHei", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			defaultStyle.ForeColor = SystemColors.ControlText;
			defaultStyle.SelectionBackColor = SystemColors.Highlight;
			defaultStyle.SelectionForeColor = SystemColors.HighlightText;
			defaultStyle.WrapMode = DataGridViewTriState.False;
			this.dgvAct.DefaultCellStyle = defaultStyle;
			this.dgvAct.Dock = DockStyle.Fill;
			this.dgvAct.EnableHeadersVisualStyles = false;
			this.dgvAct.GridColor = SystemColors.GradientInactiveCaption;
			this.dgvAct.Location = new Point(3, 22);
			this.dgvAct.MultiSelect = false;
			this.dgvAct.Name = "dgvAct";
			this.dgvAct.ReadOnly = true;
			this.dgvAct.RowHeadersVisible = false;
			this.dgvAct.RowHeadersWidth = 45;
			this.dgvAct.RowTemplate.Height = 45;
			this.dgvAct.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvAct.Size = new Size(727, 235);
			this.dgvAct.TabIndex = 1;
			this.dgvAct.CellClick += new DataGridViewCellEventHandler(this.dgvAct_CellClick);
			this.actImage.DataPropertyName = "actImage";
			this.actImage.HeaderText = "操作";
			this.actImage.Name = "actImage";
			this.actImage.ReadOnly = true;
			this.actImage.Width = 50;
			this.IP.DataPropertyName = "IP";
			ipStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.IP.DefaultCellStyle = ipStyle;
			this.IP.HeaderText = "IP地址";
			this.IP.Name = "IP";
			this.IP.ReadOnly = true;
			this.IP.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.IP.Width = 200;
			this.IPName.DataPropertyName = "IPName";
			this.IPName.FillWeight = 180f;
			this.IPName.HeaderText = "秤名称";
			this.IPName.Name = "IPName";
			this.IPName.ReadOnly = true;
			this.IPName.Width = 180;
			this.PLUTypeName.DataPropertyName = "PLUTypeName";
			pluTypeNameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.PLUTypeName.DefaultCellStyle = pluTypeNameStyle;
			this.PLUTypeName.HeaderText = "类型";
			this.PLUTypeName.Name = "PLUTypeName";
			this.PLUTypeName.ReadOnly = true;
			this.PLUTypeName.Width = 210;
			this.PLUType.DataPropertyName = "PLUType";
			pluTypeStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.PLUType.DefaultCellStyle = pluTypeStyle;
			this.PLUType.HeaderText = "类型";
			this.PLUType.Name = "PLUType";
			this.PLUType.ReadOnly = true;
			this.PLUType.Visible = false;
			this.PLUType.Width = 210;
			this.EX.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.EX.HeaderText = "";
			this.EX.Name = "EX";
			this.EX.ReadOnly = true;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.ForeColor = Color.White;
			this.btnSave.FunctionName = null;
			this.btnSave.Location = new Point(533, 369);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(89, 35);
			this.btnSave.TabIndex = 28;
			this.btnSave.Text = "确定(Enter)";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.ForeColor = Color.White;
			this.btnCancel.FunctionName = null;
			this.btnCancel.KeyCode = Keys.Escape;
			this.btnCancel.Location = new Point(638, 369);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(89, 35);
			this.btnCancel.TabIndex = 29;
			this.btnCancel.Text = "取消(ESC)";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.panel1.BackColor = Color.FromArgb(240, 247, 255);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.picIsSelectAll);
			this.panel1.Controls.Add(this.lblLine);
			this.panel1.Controls.Add(this.lblTitle);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(767, 418);
			this.panel1.TabIndex = 30;
			this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.label1.Font = new Font("Microsoft Sans Serif", 15.75f, FontStyle.Bold);
			this.label1.ForeColor = Color.Black;
			this.label1.Location = new Point(53, 53);
			this.label1.Name = "label1";
			this.label1.Size = new Size(59, 26);
			this.label1.TabIndex = 134;
			this.label1.Text = "全选";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			this.picIsSelectAll.BackColor = Color.Transparent;
			this.picIsSelectAll.Location = new Point(29, 57);
			this.picIsSelectAll.Name = "picIsSelectAll";
			this.picIsSelectAll.Size = new Size(20, 20);
			this.picIsSelectAll.TabIndex = 133;
			this.picIsSelectAll.TabStop = false;
			this.picIsSelectAll.Click += new EventHandler(this.picIsSelectAll_Click);
			this.lblLine.BackColor = Color.FromArgb(216, 216, 216);
			this.lblLine.ForeColor = Color.FromArgb(216, 216, 216);
			this.lblLine.Location = new Point(-1, 358);
			this.lblLine.Margin = new Padding(0);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new Size(769, 1);
			this.lblLine.TabIndex = 30;
			this.lblLine.Text = "label1";
			this.lblTitle.BackColor = Color.FromArgb(0, 162, 245);
			this.lblTitle.Dock = DockStyle.Top;
			this.lblTitle.Font = new Font("黑体", 14f);
			this.lblTitle.ForeColor = Color.White;
			this.lblTitle.Location = new Point(0, 0);
			this.lblTitle.Margin = new Padding(0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(767, 45);
			this.lblTitle.TabIndex = 15;
			this.lblTitle.Text = "多称体下载";
			this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(767, 418);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "FrmSelectBarCodeList";
			this.Text = "FrmSelectBarCodeList";
			base.Load += new EventHandler(this.FrmSelectBarCodeList_Load);
			this.groupBox1.ResumeLayout(false);
			((ISupportInitialize)this.dgvAct).EndInit();
			this.panel1.ResumeLayout(false);
			((ISupportInitialize)this.picIsSelectAll).EndInit();
			base.ResumeLayout(false);
		}
	}
}
