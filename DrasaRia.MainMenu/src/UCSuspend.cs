/*
 * Shows one held sale as a clickable 200x140 tile. SetDataSource stores the sale in ItemData and
 * fills the labels through LoadData. The layout depends on the TableNumber setting in the
 * SysConfig singleton: when it is "1" the tile shows the table number and a shortened remark, and
 * otherwise it shows the sale's LineNo and hides the remark. A click on the tile or on five of its
 * labels raises Selected with the stored sale and the tile. A double-click raises DoubleEvent.
 */
namespace DrasaRia.MainMenu
{
    using DrasaRia.ItemManage.Entity;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class UCSuspend : UserControl
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private IContainer components = null;
        private Label lblRemark;
        private Label lblTime;
        private Label lblSalesName;
        /// <summary>
        /// Public but hidden by InitializeComponent; LoadData writes the sale's DocNo here so code
        /// holding the tile can read it.
        /// </summary>
        public Label lblDocNo;
        private Label lblSalesNo;
        private Label lblKJJ;
        private Label lblAmtQty;

        /// <summary>
        /// Raised from UCSuspend_Click with this tile as sender and ItemData as the sale, so the
        /// handler sees whatever SetDataSource stored last.
        /// </summary>
        public event SelectSuspendEventHandler Selected;

        /// <summary>
        /// The sender passed is the control that was double-clicked, which may be a label or the
        /// tile, and the second argument is always this tile.
        /// </summary>
        public event EventHandler<UCSuspend> DoubleEvent;

        /// <summary>
        /// The designer sample texts are cleared here so an empty tile shows nothing until
        /// SetDataSource is called. Labels lie over the tile and take its mouse input, so each of
        /// these labels forwards Click and DoubleClick to the tile's handlers.
        /// </summary>
        public UCSuspend(int FontSize, string FontName, bool ShowItemCode, bool ShowImage, Image UCOpacity)
        {
            this.InitializeComponent();
            this.lblSalesNo.Text = string.Empty;
            this.lblRemark.Text = string.Empty;
            this.lblTime.Text = string.Empty;
            this.lblDocNo.Text = string.Empty;
            this.lblKJJ.Text = string.Empty;
            this.lblAmtQty.Text = string.Empty;
            // The remark uses the caller's font name and size, while the time always uses that
            // font at 9 points.
            this.lblRemark.Font = new Font(FontName, FontSize, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTime.Font = new Font(FontName, 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblTime.Click += new EventHandler(this.UCSuspend_Click);
            this.lblRemark.Click += new EventHandler(this.UCSuspend_Click);
            this.lblSalesNo.Click += new EventHandler(this.UCSuspend_Click);
            this.lblKJJ.Click += new EventHandler(this.UCSuspend_Click);
            this.lblAmtQty.Click += new EventHandler(this.UCSuspend_Click);
            this.lblTime.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
            this.lblRemark.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
            this.lblSalesNo.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
            this.lblKJJ.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
            this.lblAmtQty.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
            base.DoubleClick += new EventHandler(this.UCSuspendDoubleClick);
        }

        /// <summary>
        /// Set by SetDataSource, also when the sale is null, and read back when Selected is raised.
        /// </summary>
        public SalesCommonMaster ItemData { get; set; }

        /// <summary>
        /// Both branches below repeat the same amount, time and F-key steps and differ only in
        /// which number and captions they show. A null sale clears the labels instead, which lets
        /// the caller reuse a tile for an empty slot.
        /// </summary>
        private void LoadData(SalesCommonMaster objSales)
        {
            base.BorderStyle = BorderStyle.None;
            if (objSales != null)
            {
                // In this mode both the name and remark rows are shown. The name row shows the
                // customer name, or a fixed caption when the header or the name is missing.
                if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
                {
                    this.lblSalesName.Visible = true;
                    this.lblRemark.Visible = true;
                    if (objSales.objSalesH != null)
                    {
                        if (!string.IsNullOrEmpty(objSales.objSalesH.CustName))
                        {
                            this.lblSalesName.Visible = true;
                            this.lblSalesName.Text = objSales.objSalesH.CustName;
                        }
                        else
                        {
                            this.lblSalesName.Text = "桌号";
                        }
                    }
                    else
                    {
                        this.lblSalesName.Text = "桌号";
                    }
                    // The big number row shows TableNumberNo here; the other branch shows LineNo.
                    this.lblSalesNo.Text = objSales.TableNumberNo;
                    // The amount row is written only when there are detail lines. Example:
                    // SalesAmt values 12.345 and 7.5 sum to 19.845, and decimal.Round to 2 places
                    // with its default to-even rounding gives 19.84. The quantity sum then follows
                    // in brackets with a fixed unit suffix.
                    if ((objSales.lstSalesDetail != null) && (objSales.lstSalesDetail.Count > 0))
                    {
                        this.lblAmtQty.Text = SysConfig.GetInstance().paySymbol + decimal.Round(objSales.lstSalesDetail.Sum<SalesDetailMaster>(p => p.SalesAmt), 2) + @"(" + objSales.lstSalesDetail.Sum<SalesDetailMaster>(p => p.SalesQty).ToString() + "件)";
                    }
                    // The GDTimes text is preferred, and CreatedTime is the fallback when it is
                    // null or empty.
                    if ((objSales.GDTimes == null) || (objSales.GDTimes == ""))
                    {
                        this.lblTime.Text = objSales.CreatedTime;
                    }
                    else
                    {
                        this.lblTime.Text = objSales.GDTimes;
                    }
                    if (!string.IsNullOrEmpty(objSales.Remark))
                    {
                        // Remarks longer than 10 characters are cut. For example, a 15-character
                        // remark shows its first 10 characters plus "...", which is 13 characters.
                        if (objSales.Remark.Length > 10)
                        {
                            this.lblRemark.Text = objSales.Remark.Substring(0, 10) + "...";
                        }
                        else
                        {
                            this.lblRemark.Text = objSales.Remark;
                        }
                    }
                    else
                    {
                        this.lblRemark.Text = string.Empty;
                    }
                    this.lblDocNo.Text = objSales.DocNo.ToString();
                    // SortNo is mapped onto seven key captions by its remainder mod 7, and only
                    // when DocNo is not empty. Example: SortNo 9 gives 2, so "F2"; SortNo 14 gives
                    // 0, so "F7"; SortNo 8 wraps back to "F1".
                    if ((objSales.SortNo % 7) == 1)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F1";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 2)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F2";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 3)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F3";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 4)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F4";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 5)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F5";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 6)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F6";
                        }
                    }
                    else if (((objSales.SortNo % 7) == 0) && (objSales.DocNo != ""))
                    {
                        this.lblKJJ.Text = "F7";
                    }
                }
                else
                {
                    // Without table numbers, the name row is shown only when the header has a
                    // customer name and is hidden otherwise.
                    if (objSales.objSalesH != null)
                    {
                        if (!string.IsNullOrEmpty(objSales.objSalesH.CustName))
                        {
                            this.lblSalesName.Visible = true;
                            this.lblSalesName.Text = objSales.objSalesH.CustName;
                        }
                        else
                        {
                            this.lblSalesName.Visible = false;
                        }
                    }
                    else
                    {
                        this.lblSalesName.Visible = false;
                    }
                    // The remark row is hidden in this mode, so its text is not set here.
                    this.lblRemark.Visible = false;
                    this.lblSalesNo.Text = objSales.LineNo.ToString();
                    if ((objSales.lstSalesDetail != null) && (objSales.lstSalesDetail.Count > 0))
                    {
                        this.lblAmtQty.Text = SysConfig.GetInstance().paySymbol + decimal.Round(objSales.lstSalesDetail.Sum<SalesDetailMaster>(p => p.SalesAmt), 2) + @"(" + objSales.lstSalesDetail.Sum<SalesDetailMaster>(p => p.SalesQty).ToString() + "件)";
                    }
                    if ((objSales.GDTimes == null) || (objSales.GDTimes == ""))
                    {
                        this.lblTime.Text = objSales.CreatedTime;
                    }
                    else
                    {
                        this.lblTime.Text = objSales.GDTimes;
                    }
                    this.lblDocNo.Text = objSales.DocNo.ToString();
                    if ((objSales.SortNo % 7) == 1)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F1";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 2)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F2";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 3)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F3";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 4)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F4";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 5)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F5";
                        }
                    }
                    else if ((objSales.SortNo % 7) == 6)
                    {
                        if (objSales.DocNo != "")
                        {
                            this.lblKJJ.Text = "F6";
                        }
                    }
                    else if (((objSales.SortNo % 7) == 0) && (objSales.DocNo != ""))
                    {
                        this.lblKJJ.Text = "F7";
                    }
                }
            }
            else
            {
                // Every label the sale filled and the background image are reset, so the tile keeps
                // nothing of the sale it showed before.
                this.lblKJJ.Text = "";
                this.lblSalesNo.Text = string.Empty;
                this.lblRemark.Text = string.Empty;
                this.lblTime.Text = string.Empty;
                this.lblSalesName.Text = string.Empty;
                this.lblAmtQty.Text = string.Empty;
                this.lblDocNo.Text = string.Empty;
                this.BackgroundImage = null;
            }
        }

        /// <summary>
        /// ItemData must be set before LoadData so that a click raised afterwards reports this same
        /// sale.
        /// </summary>
        public void SetDataSource(SalesCommonMaster objSales)
        {
            this.ItemData = objSales;
            this.LoadData(objSales);
        }

        /// <summary>
        /// It does nothing when no handler is attached. A new args object is built on each click.
        /// </summary>
        private void UCSuspend_Click(object sender, EventArgs e)
        {
            if (this.Selected != null)
            {
                SelectSuspendEventArgs args1 = new SelectSuspendEventArgs();
                args1.Sales = this.ItemData;
                args1.UCsuspend = this;
                this.Selected(this, args1);
            }
        }

        /// <summary>
        /// Like Click, it is a no-op when no handler is subscribed.
        /// </summary>
        private void UCSuspendDoubleClick(object sender, EventArgs e)
        {
            if (this.DoubleEvent != null)
            {
                this.DoubleEvent(sender, this);
            }
        }

        /// <summary>
        /// Standard designer dispose: components is released only on explicit disposal, and then
        /// the base control disposes its child labels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions and design-time texts for the seven labels; the constructor and LoadData
        /// overwrite most of these texts. The tile itself takes Click here, while its DoubleClick
        /// is wired in the constructor. DoubleBuffered reduces flicker when the stretched
        /// background image is repainted.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblRemark = new Label();
            this.lblTime = new Label();
            this.lblSalesName = new Label();
            this.lblDocNo = new Label();
            this.lblSalesNo = new Label();
            this.lblKJJ = new Label();
            this.lblAmtQty = new Label();
            base.SuspendLayout();
            this.lblRemark.BackColor = Color.Transparent;
            this.lblRemark.Font = new Font("宋体", 12f);
            this.lblRemark.Location = new Point(3, 104);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new Size(194, 22);
            this.lblRemark.TabIndex = 3;
            this.lblRemark.Text = "备注:加辣,不要香菜";
            this.lblRemark.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font("宋体", 12f);
            this.lblTime.ForeColor = Color.Black;
            this.lblTime.Location = new Point(-3, 80);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new Size(194, 22);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "2019-09-18 13:38:60";
            this.lblTime.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSalesName.Font = new Font("宋体", 14f, FontStyle.Bold);
            this.lblSalesName.Location = new Point(7, 3);
            this.lblSalesName.Name = "lblSalesName";
            this.lblSalesName.Size = new Size(157, 22);
            this.lblSalesName.TabIndex = 4;
            this.lblSalesName.Text = "SalesName";
            this.lblSalesName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDocNo.AutoSize = true;
            this.lblDocNo.Location = new Point(5, 7);
            this.lblDocNo.Name = "lblDocNo";
            this.lblDocNo.Size = new Size(41, 12);
            this.lblDocNo.TabIndex = 5;
            this.lblDocNo.Text = "label1";
            this.lblDocNo.Visible = false;
            this.lblSalesNo.BackColor = Color.Transparent;
            this.lblSalesNo.Font = new Font("宋体", 14f, FontStyle.Bold);
            this.lblSalesNo.Location = new Point(3, 28);
            this.lblSalesNo.Name = "lblSalesNo";
            this.lblSalesNo.Size = new Size(194, 22);
            this.lblSalesNo.TabIndex = 6;
            this.lblSalesNo.Text = "1234567893216";
            this.lblSalesNo.TextAlign = ContentAlignment.MiddleCenter;
            this.lblKJJ.Font = new Font("宋体", 13f, FontStyle.Bold);
            this.lblKJJ.ForeColor = Color.Red;
            this.lblKJJ.Location = new Point(164, 3);
            this.lblKJJ.Name = "lblKJJ";
            this.lblKJJ.Size = new Size(33, 30);
            this.lblKJJ.TabIndex = 7;
            this.lblKJJ.Text = "F1";
            this.lblKJJ.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAmtQty.BackColor = Color.Transparent;
            this.lblAmtQty.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.lblAmtQty.Location = new Point(2, 53);
            this.lblAmtQty.Name = "lblAmtQty";
            this.lblAmtQty.Size = new Size(194, 24);
            this.lblAmtQty.TabIndex = 8;
            this.lblAmtQty.Text = "¥100.00(6)";
            this.lblAmtQty.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.BackgroundImage = DrasaRia.MainMenu.Properties.Resources.spuspend;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.Controls.Add(this.lblAmtQty);
            base.Controls.Add(this.lblSalesName);
            base.Controls.Add(this.lblKJJ);
            base.Controls.Add(this.lblSalesNo);
            base.Controls.Add(this.lblDocNo);
            base.Controls.Add(this.lblRemark);
            base.Controls.Add(this.lblTime);
            this.DoubleBuffered = true;
            base.Margin = new Padding(0);
            base.Name = "UCSuspend";
            base.Size = new Size(200, 140);
            base.Click += new EventHandler(this.UCSuspend_Click);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
