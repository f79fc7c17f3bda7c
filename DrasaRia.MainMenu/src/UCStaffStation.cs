/*
 * Shows one staff member as a rounded, bordered tile with a checkbox for a sales line. The
 * constructor stores the bonus record, item, staff and sales detail. Clicks on the picture, label
 * or either panel raise UcClick. Checkbox changes raise CheckedChanged, wrapped in
 * SealOffStaffStationArgs. The controls are filled only on Load, so CurrentStaff and
 * CurrentDetailBonus must be non-null by then.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.SysManage.Entity;
    using DrasaRia.TControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCStaffStation : UserControl
    {
        public SalesDetailBonusMaster CurrentDetailBonus;
        private IContainer components;
        private UCCheckBox CkbStaffStation;
        private UControlBase BaseControl;
        private Label lblStaffStation;
        private PictureBox PicStaffStation;
        private TableLayoutPanel TablePanel;
        private FlowLayoutPanel FlowPanel;

        public event Action<SealOffStaffStationArgs> CheckedChanged;
        public event Action<UCStaffStation> UcClick;

        public StaffMaster CurrentStaff
        {
            get;
            set;
        }

        public ItemMaster CurrentItem { get; set; }

        public SalesDetailMaster SalesItem { get; set; }

        public UCStaffStation(SalesDetailBonusMaster objBonus, ItemMaster item, StaffMaster staff, SalesDetailMaster objDetail)
        {
            this.InitializeComponent();
            this.PicStaffStation.Click += StaffStationClick;
            this.lblStaffStation.Click += StaffStationClick;
            this.TablePanel.Click += StaffStationClick;
            this.FlowPanel.Click += StaffStationClick;
            this.CkbStaffStation.CheckedChanged += CkbCheckedChanged;
            CurrentDetailBonus = objBonus;
            SalesItem = objDetail;
            CurrentItem = item;
            CurrentStaff = staff;
            // The controls are filled at Load rather than here, so a staff or bonus record
            // reassigned before Load is the one shown.
            this.Load += UCStaffStationLoad;
        }

        private void UCStaffStationLoad(object sender, EventArgs e)
        {
            // The Tag links the checkbox back to its staff member.
            this.CkbStaffStation.Tag = CurrentStaff;
            this.lblStaffStation.Text = CurrentStaff.StaffName;
            this.CkbStaffStation.Checked = CurrentDetailBonus.check;
            // This busy image replaces the designer's image and is visible only while the bonus
            // record's check flag is true.
            this.PicStaffStation.BackgroundImage = ResourceMain.biBusy;
            this.PicStaffStation.BackgroundImageLayout = ImageLayout.Center;
            this.PicStaffStation.Visible = CurrentDetailBonus.check;
        }

        private void CkbCheckedChanged(object sender, EventArgs e)
        {
            // The args carry both this tile and the checkbox's own sender.
            if (this.CheckedChanged != null)
                this.CheckedChanged(new SealOffStaffStationArgs { StaffStation = this, Sender = sender });
        }

        private void StaffStationClick(object sender, EventArgs e)
        {
            if (this.UcClick != null)
                this.UcClick(this);
        }

        public UCCheckBox StaffCheckBox
        {
            get { return this.CkbStaffStation; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flow panel with the picture and the name fills the stretching first column, and the
        /// checkbox sits in the 30-pixel second column.
        /// </summary>
        private void InitializeComponent()
        {
            this.CkbStaffStation = new UCCheckBox();
            this.lblStaffStation = new Label();
            this.BaseControl = new UControlBase();
            this.TablePanel = new TableLayoutPanel();
            this.FlowPanel = new FlowLayoutPanel();
            this.PicStaffStation = new PictureBox();
            this.BaseControl.SuspendLayout();
            this.TablePanel.SuspendLayout();
            this.FlowPanel.SuspendLayout();
            ((ISupportInitialize)this.PicStaffStation).BeginInit();
            this.SuspendLayout();
            // 
            // CkbStaffStation
            // 
            this.CkbStaffStation.BackColor = Color.Transparent;
            this.CkbStaffStation.Checked = false;
            this.CkbStaffStation.Dock = DockStyle.Left;
            this.CkbStaffStation.Location = new Point(96, 8);
            this.CkbStaffStation.Margin = new Padding(0, 8, 5, 8);
            this.CkbStaffStation.Name = "CkbStaffStation";
            this.CkbStaffStation.Padding = new Padding(1);
            this.CkbStaffStation.Size = new Size(20, 20);
            this.CkbStaffStation.TabIndex = 2;
            this.CkbStaffStation.TextValue = "";
            // 
            // lblStaffStation
            // 
            this.lblStaffStation.AutoSize = true;
            this.lblStaffStation.BackColor = Color.White;
            this.lblStaffStation.Location = new Point(37, 8);
            this.lblStaffStation.Margin = new Padding(1, 8, 1, 1);
            this.lblStaffStation.Name = "lblStaffStation";
            this.lblStaffStation.Size = new Size(45, 20);
            this.lblStaffStation.TabIndex = 3;
            this.lblStaffStation.Text = "1001";
            this.lblStaffStation.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BaseControl
            // 
            this.BaseControl.ConerRadius = 5;
            this.BaseControl.Controls.Add(this.TablePanel);
            this.BaseControl.Dock = DockStyle.Fill;
            this.BaseControl.FillColor = Color.White;
            this.BaseControl.Font = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BaseControl.IsRadius = true;
            this.BaseControl.IsShowRect = true;
            this.BaseControl.Location = new Point(0, 0);
            this.BaseControl.Margin = new Padding(0);
            this.BaseControl.Name = "BaseControl";
            this.BaseControl.Padding = new Padding(2);
            this.BaseControl.RectColor = Color.FromArgb(204, 204, 204);
            this.BaseControl.RectWidth = 1;
            this.BaseControl.Size = new Size(130, 40);
            this.BaseControl.TabIndex = 3;
            // 
            // TablePanel
            // 
            this.TablePanel.BackColor = Color.White;
            this.TablePanel.ColumnCount = 2;
            this.TablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.TablePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.TablePanel.Controls.Add(this.CkbStaffStation, 1, 0);
            this.TablePanel.Controls.Add(this.FlowPanel, 0, 0);
            this.TablePanel.Dock = DockStyle.Fill;
            this.TablePanel.Location = new Point(2, 2);
            this.TablePanel.Margin = new Padding(0, 0, 1, 1);
            this.TablePanel.Name = "TablePanel";
            this.TablePanel.RowCount = 1;
            this.TablePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.TablePanel.Size = new Size(126, 36);
            this.TablePanel.TabIndex = 5;
            // 
            // FlowPanel
            // 
            this.FlowPanel.Controls.Add(this.PicStaffStation);
            this.FlowPanel.Controls.Add(this.lblStaffStation);
            this.FlowPanel.Dock = DockStyle.Fill;
            this.FlowPanel.Location = new Point(0, 0);
            this.FlowPanel.Margin = new Padding(0);
            this.FlowPanel.Name = "FlowPanel";
            this.FlowPanel.Size = new Size(96, 36);
            this.FlowPanel.TabIndex = 3;
            // 
            // PicStaffStation
            // 
            this.PicStaffStation.BackgroundImage = ResourceMain.rowDel;
            this.PicStaffStation.BackgroundImageLayout = ImageLayout.Center;
            this.PicStaffStation.Location = new Point(8, 10);
            this.PicStaffStation.Margin = new Padding(8, 10, 8, 6);
            this.PicStaffStation.Name = "PicStaffStation";
            this.PicStaffStation.Size = new Size(20, 20);
            this.PicStaffStation.TabIndex = 4;
            this.PicStaffStation.TabStop = false;
            // 
            // UCStaffStation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.BaseControl);
            this.Cursor = Cursors.Hand;
            this.Margin = new Padding(0);
            this.Name = "UCStaffStation";
            this.Size = new Size(130, 40);
            this.BaseControl.ResumeLayout(false);
            this.TablePanel.ResumeLayout(false);
            this.FlowPanel.ResumeLayout(false);
            this.FlowPanel.PerformLayout();
            ((ISupportInitialize)this.PicStaffStation).EndInit();
            this.ResumeLayout(false);
        }
    }
}
