/*
 * Shows one specification group as a row: a tick image with the group name, and a flat button for
 * each option. The owner creates the row with a width and then calls LoadData, which fills in the
 * label and rebuilds the buttons. Pressing an option button raises Selected with this row and that
 * button. Clicking the tick image flips the state kept in pbxXuan.Tag. It then raises SelectG with
 * a new SpecsGroupMaster built from the label's Id, its text and the new tick state.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI.UCControl
{
  /// <summary>
  /// One row of a specification group: a tick box and group name on the left, one flat button per
  /// option on the right.
  /// </summary>
  public class UCColorSizeG : UserControl
  {
    private IContainer components = null;
    private TableLayoutPanel tbpG;
    private Panel pnlLeft;
    private Label lblgroup;
    private PictureBox pbxXuan;
    /// <summary>
    /// Public, and holds only the option buttons that LoadData creates.
    /// </summary>
    public FlowLayoutPanel flpProperty;

    /// <summary>
    /// Raised once for each option-button click, carrying this row and the pressed button.
    /// </summary>
    public event CommonFile.SelectColorSizeEventHandler Selected;

    /// <summary>
    /// Receives a new SpecsGroupMaster on each toggle, not the object passed to LoadData.
    /// </summary>
    public event SelectColorSizeGEventHandler SelectG;

    public UCColorSizeG(int iwidth)
    {
      this.InitializeComponent();
      // Clicks compare Tag.ToString() with "1", so this int 2 counts as unticked.
      this.pbxXuan.Tag = 2;
      // Only the width is set here; LoadData sets the height once options exist.
      this.Width = iwidth;
      this.lblgroup.Text = string.Empty;
      this.flpProperty.Controls.Clear();
    }

    /// <summary>
    /// Replaces any earlier buttons; a null or empty list leaves no buttons and keeps the current
    /// height.
    /// </summary>
    public void LoadData(SpecsGroupMaster specsGroup, List<SpecsMaster> lstSpecs)
    {
      this.lblgroup.Text = string.Empty;
      this.flpProperty.Controls.Clear();
      this.lblgroup.Text = specsGroup.GroupName;
      this.lblgroup.Tag = specsGroup.Id;
      this.pbxXuan.BackgroundImageLayout = ImageLayout.Stretch;
      this.pbxXuan.BackgroundImage = Properties.Resources.colorSizeNoCheck;
      if (lstSpecs != null && lstSpecs.Count > 0)
      {
        // Seven buttons per row, 40 px plus 6 px gap each. For example, 10 options make 2 rows:
        // 2*40 + 2*6 = 92.
        this.Height = 40 * (int) (lstSpecs.Count() % 7 > 0 ? (uint) (lstSpecs.Count<SpecsMaster>() / 7 + 1) : (uint) (lstSpecs.Count<SpecsMaster>() / 7)) + (lstSpecs.Count() % 7 > 0 ? (lstSpecs.Count<SpecsMaster>() / 7 + 1) * 6 : lstSpecs.Count<SpecsMaster>() / 7 * 6);
        // Button height matches the 40 px per row used in the height formula above.
        Decimal num = new Decimal(40);
        // Buttons appear in SpecsCode order; Tag keeps the code and Name keeps the Id.
        foreach (SpecsMaster specsMaster in lstSpecs.OrderBy<SpecsMaster, string>(a => a.SpecsCode).ToList<SpecsMaster>())
        {
          Button button = new Button();
          button.Font = new Font("宋体", 10f, FontStyle.Regular);
          button.Width = 111;
          button.Height = (int) num;
          button.Click += new EventHandler(this.SelectedColorSize_Click);
          button.BackColor = Color.FromArgb(246, 246, 246);
          button.FlatStyle = FlatStyle.Flat;
          button.FlatAppearance.BorderSize = 0;
          button.Text = specsMaster.SpecsName;
          button.Tag = specsMaster.SpecsCode;
          button.Name = specsMaster.Id;
          this.flpProperty.Controls.Add(button);
        }
      }
    }

    /// <summary>
    /// Reports both this row and the pressed button to the subscriber.
    /// </summary>
    private void SelectedColorSize_Click(object sender, EventArgs e)
    {
      // With no subscriber, a button press has no effect.
      if (this.Selected == null)
        return;
      this.Selected(this, new CommonFile.SelectColorSizeEventArgs()
      {
        cColorSizeG = this,
        button = (Button) sender
      });
    }

    /// <summary>
    /// Expects LoadData to have set lblgroup.Tag, since the reported Id reads it. The tick state
    /// and image change even when SelectG has no subscriber.
    /// </summary>
    private void pbxXuan_Click(object sender, EventArgs e)
    {
      if (this.pbxXuan.Tag.ToString() == "1")
      {
        this.pbxXuan.BackgroundImageLayout = ImageLayout.Stretch;
        this.pbxXuan.BackgroundImage = Properties.Resources.colorSizeNoCheck;
        // Stores the string "2", while the constructor stored the int 2; both differ from "1", so
        // both read as unticked.
        this.pbxXuan.Tag = "2";
        if (this.SelectG == null)
          return;
        this.SelectG(new SpecsGroupMaster()
        {
          Id = this.lblgroup.Tag.ToString(),
          GroupName = this.lblgroup.Text,
          isCheck = false
        });
      }
      else
      {
        this.pbxXuan.BackgroundImageLayout = ImageLayout.Stretch;
        this.pbxXuan.BackgroundImage = Properties.Resources.colorSizeChecked;
        this.pbxXuan.Tag = "1";
        if (this.SelectG == null)
          return;
        this.SelectG(new SpecsGroupMaster()
        {
          Id = this.lblgroup.Tag.ToString(),
          GroupName = this.lblgroup.Text,
          isCheck = true
        });
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The Tag "1" set here is replaced by the constructor right after this call, so a new row
    /// starts unticked.
    /// </summary>
    private void InitializeComponent()
    {
      this.tbpG = new TableLayoutPanel();
      this.pnlLeft = new Panel();
      this.lblgroup = new Label();
      this.pbxXuan = new PictureBox();
      this.flpProperty = new FlowLayoutPanel();
      this.tbpG.SuspendLayout();
      this.pnlLeft.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.pbxXuan).BeginInit();
      this.SuspendLayout();
      this.tbpG.ColumnCount = 2;
      this.tbpG.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130f));
      this.tbpG.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      this.tbpG.Controls.Add((Control) this.pnlLeft, 0, 0);
      this.tbpG.Controls.Add((Control) this.flpProperty, 1, 0);
      this.tbpG.Dock = DockStyle.Fill;
      this.tbpG.Location = new Point(0, 0);
      this.tbpG.Margin = new Padding(0);
      this.tbpG.Name = "tbpG";
      this.tbpG.RowCount = 1;
      this.tbpG.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      this.tbpG.Size = new Size(550, 35);
      this.tbpG.TabIndex = 0;
      this.pnlLeft.Controls.Add((Control) this.lblgroup);
      this.pnlLeft.Controls.Add((Control) this.pbxXuan);
      this.pnlLeft.Dock = DockStyle.Fill;
      this.pnlLeft.Location = new Point(0, 0);
      this.pnlLeft.Margin = new Padding(0);
      this.pnlLeft.Name = "pnlLeft";
      this.pnlLeft.Size = new Size(130, 35);
      this.pnlLeft.TabIndex = 0;
      this.lblgroup.AutoSize = true;
      this.lblgroup.Font = new Font("宋体", 10f, FontStyle.Bold);
      this.lblgroup.Location = new Point(36, 11);
      this.lblgroup.Name = "lblgroup";
      this.lblgroup.Size = new Size(47, 14);
      this.lblgroup.TabIndex = 1;
      this.lblgroup.Text = "group";
      this.pbxXuan.Location = new Point(8, 6);
      this.pbxXuan.Margin = new Padding(1);
      this.pbxXuan.Name = "pbxXuan";
      this.pbxXuan.Size = new Size(25, 25);
      this.pbxXuan.TabIndex = 0;
      this.pbxXuan.TabStop = false;
      this.pbxXuan.Tag = (object) "1";
      this.pbxXuan.Click += new EventHandler(this.pbxXuan_Click);
      this.flpProperty.Dock = DockStyle.Fill;
      this.flpProperty.Location = new Point(130, 0);
      this.flpProperty.Margin = new Padding(0);
      this.flpProperty.Name = "flpProperty";
      this.flpProperty.Size = new Size(420, 35);
      this.flpProperty.TabIndex = 1;
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.tbpG);
      this.Margin = new Padding(8, 8, 1, 1);
      this.Name = "UCColorSizeG";
      this.Size = new Size(550, 35);
      this.tbpG.ResumeLayout(false);
      this.pnlLeft.ResumeLayout(false);
      this.pnlLeft.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.pbxXuan).EndInit();
      this.ResumeLayout(false);
    }
  }
}
