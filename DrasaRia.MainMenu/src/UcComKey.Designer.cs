namespace DrasaRia.MainMenu
{
    partial class UcComKey
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnDel = new DrasaRia.TControl.TButton();
            this.btnNumDot = new DrasaRia.TControl.TButton();
            this.btnNum0 = new DrasaRia.TControl.TButton();
            this.btnNum9 = new DrasaRia.TControl.TButton();
            this.btnNum8 = new DrasaRia.TControl.TButton();
            this.btnNum7 = new DrasaRia.TControl.TButton();
            this.btnNum6 = new DrasaRia.TControl.TButton();
            this.btnNum5 = new DrasaRia.TControl.TButton();
            this.btnNum4 = new DrasaRia.TControl.TButton();
            this.btnNum3 = new DrasaRia.TControl.TButton();
            this.btnNum2 = new DrasaRia.TControl.TButton();
            this.btnNum1 = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "8";
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDel.FunctionName = null;
            this.btnDel.Location = new System.Drawing.Point(136, 151);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 44);
            this.btnDel.TabIndex = 38;
            this.btnDel.Tag = "Del";
            this.btnDel.Text = "<-";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnNumDot
            // 
            this.btnNumDot.AccessibleName = "110";
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNumDot.FunctionName = null;
            this.btnNumDot.Location = new System.Drawing.Point(70, 152);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(60, 44);
            this.btnNumDot.TabIndex = 37;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.Text = ".";
            this.btnNumDot.UseVisualStyleBackColor = true;
            // 
            // btnNum0
            // 
            this.btnNum0.AccessibleName = "48";
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum0.FunctionName = null;
            this.btnNum0.Location = new System.Drawing.Point(4, 152);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(60, 44);
            this.btnNum0.TabIndex = 36;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            // 
            // btnNum9
            // 
            this.btnNum9.AccessibleName = "57";
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum9.FunctionName = null;
            this.btnNum9.Location = new System.Drawing.Point(136, 4);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(60, 44);
            this.btnNum9.TabIndex = 35;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            // 
            // btnNum8
            // 
            this.btnNum8.AccessibleName = "56";
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum8.FunctionName = null;
            this.btnNum8.Location = new System.Drawing.Point(70, 4);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(60, 44);
            this.btnNum8.TabIndex = 34;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            // 
            // btnNum7
            // 
            this.btnNum7.AccessibleName = "55";
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum7.FunctionName = null;
            this.btnNum7.Location = new System.Drawing.Point(4, 4);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(60, 44);
            this.btnNum7.TabIndex = 33;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            // 
            // btnNum6
            // 
            this.btnNum6.AccessibleName = "54";
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.btnNum6.FunctionName = null;
            this.btnNum6.Location = new System.Drawing.Point(136, 53);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(60, 44);
            this.btnNum6.TabIndex = 32;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            // 
            // btnNum5
            // 
            this.btnNum5.AccessibleName = "53";
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.btnNum5.FunctionName = null;
            this.btnNum5.Location = new System.Drawing.Point(70, 52);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(60, 44);
            this.btnNum5.TabIndex = 31;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            // 
            // btnNum4
            // 
            this.btnNum4.AccessibleName = "52";
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.btnNum4.FunctionName = null;
            this.btnNum4.Location = new System.Drawing.Point(4, 52);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(60, 44);
            this.btnNum4.TabIndex = 30;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.btnNum3.FunctionName = null;
            this.btnNum3.Location = new System.Drawing.Point(136, 102);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(60, 44);
            this.btnNum3.TabIndex = 29;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            // 
            // btnNum2
            // 
            this.btnNum2.AccessibleName = "50";
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold);
            this.btnNum2.FunctionName = null;
            this.btnNum2.Location = new System.Drawing.Point(70, 102);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(60, 44);
            this.btnNum2.TabIndex = 28;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            // 
            // btnNum1
            // 
            this.btnNum1.AccessibleName = "49";
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum1.FunctionName = null;
            this.btnNum1.Location = new System.Drawing.Point(4, 102);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(60, 44);
            this.btnNum1.TabIndex = 27;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // UcComKey
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnNumDot);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.btnNum6);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum1);
            this.Name = "UcComKey";
            this.Size = new System.Drawing.Size(201, 199);
            this.Load += new System.EventHandler(this.UcKey_Load);
            this.ResumeLayout(false);
        }

        private DrasaRia.TControl.TButton btnDel;
        private DrasaRia.TControl.TButton btnNumDot;
        private DrasaRia.TControl.TButton btnNum0;
        private DrasaRia.TControl.TButton btnNum9;
        private DrasaRia.TControl.TButton btnNum8;
        private DrasaRia.TControl.TButton btnNum7;
        private DrasaRia.TControl.TButton btnNum6;
        private DrasaRia.TControl.TButton btnNum5;
        private DrasaRia.TControl.TButton btnNum4;
        private DrasaRia.TControl.TButton btnNum3;
        private DrasaRia.TControl.TButton btnNum2;
        private DrasaRia.TControl.TButton btnNum1;
    }
}
