/*
 * Shows one sub-item of a combo line: its name cut to 12 characters, its quantity, a gift icon
 * when IsFree is "1", and an optional second line built from Define5 and the chosen additions.
 * SetDataSource stores the item and its parent line before LoadData runs, because the additions
 * are read from the parent's LstAddition and matched to the item by comboDetailId. The name and
 * quantity move to y 18 when there is no second line and sit at y 4 when there is.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComNum = DrasaRia.SysConfig;
using CommonHelper;
using System.Linq;
using System.Drawing;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Summary description for UCMsSalesComboRow.
    /// </summary>
    public partial class UCMsSalesComboRow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Read once when the row is created and used as the number of decimals shown for the
        /// quantity.
        /// </summary>
        private int QtyNumber = ComNum.GetInstance().G_BaseParamConfig.QtyNumber;
        public SalesDetailMaster MSalesItem { get; set; }
        public SalesDetailMaster SalesItem { get; set; }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UCMsSalesComboRow()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void LoadData(SalesDetailMaster obj)
        {
            if (obj == null) return;
            lblItemName.Text = string.Format("{0}", obj.ItemName);
            // Names over 12 characters keep the first 12, then "..." and a space, e.g. a
            // 15-character name shows 12 characters followed by "... ".
            if (obj.ItemName.Length > 12)
            {
                lblItemName.Text = string.Format("{0} ", string.Concat(obj.ItemName.Substring(0, 12), "..."));
            }
            // With QtyNumber 2, a quantity of 3 is shown as "3.00" in the current culture's number
            // format.
            lblSalesQty.Text = obj.SalesQty.ToString(string.Format("N{0}", QtyNumber));
            if (obj.IsFree == "1")
            {
                this.picZengsong.Visible = true;
            }
            else
            {
                this.picZengsong.Visible = false;
            }

            string strkw = obj.Define5;
            if (!string.IsNullOrEmpty(strkw))
            {
                strkw = string.Format("口味:{0}", obj.Define5);
            }
            else
            {
                strkw = string.Empty;
            }

            #region 加料

            string addtionRemark = "";
            // MSalesItem must already be set, as SetDataSource does, before this runs.
            if (MSalesItem.LstAddition != null && MSalesItem.LstAddition.Count > 0)
            {
                List<ItemAdditionMaster> lstAdd = MSalesItem.LstAddition.FindAll(p => p.itemId.Equals(obj.comboDetailId));
                if (lstAdd != null && lstAdd.Count > 0)
                {
                    lstAdd.ForEach(p =>
                    {
                        if (p.IsChoice)
                        {
                            // A group name is written once, before its first chosen addition, e.g.
                            // two choices in group "Size" give "Size:Large*1*￥2;Extra*1*￥1;". The
                            // check is a substring test on the whole text built so far.
                            if (!addtionRemark.Contains(p.groupName))
                            {
                                addtionRemark = addtionRemark + p.groupName + ":";
                            }
                            addtionRemark = addtionRemark + p.additionName + "*" + p.SalesQty + "*￥" + p.price + ";"; ;
                        }
                    });
                    if (!string.IsNullOrEmpty(addtionRemark))
                    {
                        // The additions follow the taste text after a ';', so with no taste text
                        // the result starts with ';'.
                        strkw = strkw + ";" + addtionRemark;
                    }
                }
            }

            #endregion

            if (!string.IsNullOrEmpty(strkw))
            {
                // Whenever the text contains ';', its last character is cut, which is the ';' that
                // ends the final addition.
                if (strkw.Contains(";"))
                {
                    strkw = strkw.Substring(0, strkw.Length - 1);
                }
            }

            this.lblKouWei.Text = strkw;
            if (!string.IsNullOrEmpty(strkw))
            {
                // On screens narrower than 1366 pixels, text over 30 characters is cut to 25 plus
                // "..."; on wider screens it is cut to 30 plus "..." only when it also measures
                // over 350 pixels. Any text over 30 characters gets a balloon tooltip with the
                // full text.
                if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < 1366)
                {
                    lblKouWei.Text = strkw.Length > 30 ? strkw.Substring(0, 25) + "..." : strkw;
                }
                else if (UCHelper.GetStringWidth(strkw, lblKouWei.CreateGraphics(), lblKouWei.Font) > 350)
                {
                    lblKouWei.Text = strkw.Length > 30 ? strkw.Substring(0, 30) + "..." : strkw;
                }
                if (strkw.Length > 30)
                {
                    ToolTip tootips = new ToolTip
                    {
                        IsBalloon = true
                    };
                    tootips.SetToolTip(lblKouWei, strkw);
                }
            }
            lblKouWei.Visible = !string.IsNullOrEmpty(strkw);
            // The second line decides the vertical layout: both labels sit at y 4 above it, or at
            // y 18 without it.
            lblItemName.Location = this.lblKouWei.Visible ? new Point(44, 4) : new Point(44, 18);
            lblSalesQty.Location = this.lblKouWei.Visible ? new Point(lblSalesQty.Location.X, 4) : new Point(lblSalesQty.Location.X, 18);

        }



        public void SetDataSource(SalesDetailMaster obj, SalesDetailMaster mSalesItem)
        {
            SalesItem = obj;
            MSalesItem = mSalesItem;
            LoadData(obj);
        }


        #region Component Designer generated code
        ~UCMsSalesComboRow()
        {
        }

        private void InitializeComponent()
        {
            this.lblSalesQty = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.SplitHLine = new DrasaRia.TControl.UCSplitHLine();
            this.picZengsong = new System.Windows.Forms.PictureBox();
            this.lblKouWei = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picZengsong)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSalesQty
            // 
            this.lblSalesQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSalesQty.AutoSize = true;
            this.lblSalesQty.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesQty.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSalesQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSalesQty.Location = new System.Drawing.Point(239, 19);
            this.lblSalesQty.Name = "lblSalesQty";
            this.lblSalesQty.Size = new System.Drawing.Size(36, 18);
            this.lblSalesQty.TabIndex = 4;
            this.lblSalesQty.Text = "数量";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.BackColor = System.Drawing.Color.Transparent;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblItemName.Location = new System.Drawing.Point(44, 4);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(72, 16);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "商品名称";
            // 
            // SplitHLine
            // 
            this.SplitHLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.SplitHLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SplitHLine.Location = new System.Drawing.Point(0, 50);
            this.SplitHLine.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.SplitHLine.Name = "SplitHLine";
            this.SplitHLine.Size = new System.Drawing.Size(296, 1);
            this.SplitHLine.TabIndex = 20;
            this.SplitHLine.TabStop = false;
            // 
            // picZengsong
            // 
            this.picZengsong.BackColor = System.Drawing.Color.Transparent;
            this.picZengsong.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.main_zs;
            this.picZengsong.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picZengsong.Location = new System.Drawing.Point(0, 0);
            this.picZengsong.Name = "picZengsong";
            this.picZengsong.Size = new System.Drawing.Size(27, 20);
            this.picZengsong.TabIndex = 17;
            this.picZengsong.TabStop = false;
            // 
            // lblKouWei
            // 
            this.lblKouWei.AutoSize = true;
            this.lblKouWei.BackColor = System.Drawing.Color.Transparent;
            this.lblKouWei.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKouWei.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(174)))), ((int)(((byte)(179)))));
            this.lblKouWei.Location = new System.Drawing.Point(44, 29);
            this.lblKouWei.Name = "lblKouWei";
            this.lblKouWei.Size = new System.Drawing.Size(36, 18);
            this.lblKouWei.TabIndex = 21;
            this.lblKouWei.Text = "口味";
            this.lblKouWei.Visible = false;
            // 
            // UCMsSalesComboRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblKouWei);
            this.Controls.Add(this.SplitHLine);
            this.Controls.Add(this.picZengsong);
            this.Controls.Add(this.lblSalesQty);
            this.Controls.Add(this.lblItemName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCMsSalesComboRow";
            this.Size = new System.Drawing.Size(296, 51);
            ((System.ComponentModel.ISupportInitialize)(this.picZengsong)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSalesQty;
        public System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.PictureBox picZengsong;
        public DrasaRia.TControl.UCSplitHLine SplitHLine;
        public Label lblKouWei;
    }
}
