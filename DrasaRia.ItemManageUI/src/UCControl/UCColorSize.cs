/*
 * Shows one SpecsMaster's name next to a small delete button, whose click raises DelSpecs with the
 * stored specs. LoadData must run first, because until then the stored specs are null.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI.UCControl
{
  /// <summary>
  /// One chosen colour or size: its name and a delete button that reports the option back.
  /// </summary>
  public class UCColorSize : UserControl
  {
    private IContainer components = null;
    private Label lblName;
    private Button btnDel;
    private SpecsMaster specs;

    public event DeleteColorSizeEventHandler DelSpecs;

    public UCColorSize()
    {
      this.InitializeComponent();
    }

    public void LoadData(SpecsMaster specs)
    {
      this.specs = specs;
      this.lblName.Text = specs.SpecsName;
    }

    private void btnDel_Click(object sender, EventArgs e)
    {
      // If no handler is attached, the click does nothing.
      if (this.DelSpecs != null)
        this.DelSpecs(this.specs);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.lblName = new Label();
      this.btnDel = new Button();
      this.SuspendLayout();
      this.lblName.Dock = DockStyle.Fill;
      this.lblName.Font = new Font("宋体", 10f, FontStyle.Regular);
      this.lblName.Name = "lblName";
      this.lblName.TabIndex = 0;
      this.lblName.TextAlign = ContentAlignment.MiddleCenter;
      this.btnDel.Dock = DockStyle.Right;
      this.btnDel.FlatAppearance.BorderSize = 0;
      this.btnDel.FlatStyle = FlatStyle.Flat;
      this.btnDel.Font = new Font("宋体", 9f, FontStyle.Regular);
      this.btnDel.Name = "btnDel";
      this.btnDel.Size = new Size(24, 36);
      this.btnDel.TabIndex = 1;
      this.btnDel.Text = "×";
      this.btnDel.Click += new EventHandler(this.btnDel_Click);
      this.AutoScaleDimensions = new SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(246, 246, 246);
      this.Controls.Add((Control) this.lblName);
      this.Controls.Add((Control) this.btnDel);
      this.Margin = new Padding(3);
      this.Name = nameof (UCColorSize);
      this.Size = new Size(111, 36);
      this.ResumeLayout(false);
    }
  }
}
