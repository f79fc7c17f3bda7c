namespace DrasaRia.MainMenu
{
	public partial class UCMealSalesRow
	{
		private System.ComponentModel.IContainer components;

		public System.Windows.Forms.Label lblMeal;

		private DrasaRia.TControl.TButton btnJiaohao;

		private DrasaRia.TControl.TButton btnQucan;

		private System.Windows.Forms.Label lblItemDetail;

		private System.Windows.Forms.Label lblLineNo;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMeal = new System.Windows.Forms.Label();
			this.btnJiaohao = new DrasaRia.TControl.TButton();
			this.btnQucan = new DrasaRia.TControl.TButton();
			this.lblItemDetail = new System.Windows.Forms.Label();
			this.lblLineNo = new System.Windows.Forms.Label();
			base.SuspendLayout();
			this.lblMeal.AutoSize = true;
			this.lblMeal.BackColor = System.Drawing.Color.Transparent;
			this.lblMeal.Font = new System.Drawing.Font("宋体", 22f, System.Drawing.FontStyle.Bold);
			this.lblMeal.ForeColor = System.Drawing.Color.FromArgb(41, 192, 123);
			this.lblMeal.Location = new System.Drawing.Point(33, 11);
			this.lblMeal.Name = "lblMeal";
			this.lblMeal.Size = new System.Drawing.Size(125, 30);
			this.lblMeal.TabIndex = 1;
			this.lblMeal.Text = "A000001";
			this.lblMeal.UseMnemonic = false;
			this.btnJiaohao.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnJiaohao.BackColor = System.Drawing.Color.Transparent;
			this.btnJiaohao.BackgroundImage = ResourceMain.btnOrange9050;
			this.btnJiaohao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnJiaohao.FlatAppearance.BorderSize = 0;
			this.btnJiaohao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnJiaohao.Font = new System.Drawing.Font("宋体", 12f);
			this.btnJiaohao.ForeColor = System.Drawing.Color.White;
			this.btnJiaohao.FunctionName = null;
			this.btnJiaohao.Location = new System.Drawing.Point(716, 2);
			this.btnJiaohao.Name = "btnJiaohao";
			this.btnJiaohao.Size = new System.Drawing.Size(90, 46);
			this.btnJiaohao.TabIndex = 347;
			this.btnJiaohao.Text = "再次叫号";
			this.btnJiaohao.UseVisualStyleBackColor = false;
			this.btnJiaohao.Click += new System.EventHandler(this.btnJiaohao_Click);
			this.btnQucan.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnQucan.BackColor = System.Drawing.Color.Transparent;
			this.btnQucan.BackgroundImage = ResourceMain.btnShallow9050;
			this.btnQucan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnQucan.FlatAppearance.BorderSize = 0;
			this.btnQucan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQucan.Font = new System.Drawing.Font("宋体", 12f);
			this.btnQucan.ForeColor = System.Drawing.Color.White;
			this.btnQucan.FunctionName = null;
			this.btnQucan.Location = new System.Drawing.Point(811, 2);
			this.btnQucan.Name = "btnQucan";
			this.btnQucan.Size = new System.Drawing.Size(90, 46);
			this.btnQucan.TabIndex = 348;
			this.btnQucan.Text = "取餐";
			this.btnQucan.UseVisualStyleBackColor = false;
			this.btnQucan.Click += new System.EventHandler(this.btnQucan_Click);
			this.lblItemDetail.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblItemDetail.Location = new System.Drawing.Point(165, 4);
			this.lblItemDetail.Name = "lblItemDetail";
			this.lblItemDetail.Size = new System.Drawing.Size(478, 44);
			this.lblItemDetail.TabIndex = 349;
			this.lblItemDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLineNo.AutoSize = true;
			this.lblLineNo.Font = new System.Drawing.Font("宋体", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.lblLineNo.ForeColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.lblLineNo.Location = new System.Drawing.Point(6, 18);
			this.lblLineNo.Name = "lblLineNo";
			this.lblLineNo.Size = new System.Drawing.Size(24, 16);
			this.lblLineNo.TabIndex = 350;
			this.lblLineNo.Text = "no";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.Controls.Add(this.lblLineNo);
			base.Controls.Add(this.lblItemDetail);
			base.Controls.Add(this.btnQucan);
			base.Controls.Add(this.btnJiaohao);
			base.Controls.Add(this.lblMeal);
			base.Name = "UCMealSalesRow";
			base.Size = new System.Drawing.Size(906, 52);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
