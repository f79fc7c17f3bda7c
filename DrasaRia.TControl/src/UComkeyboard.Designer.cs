namespace DrasaRia.TControl
{
    partial class UComkeyboard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClear = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnLetterM = new System.Windows.Forms.Button();
            this.btnLetterN = new System.Windows.Forms.Button();
            this.btnLetterB = new System.Windows.Forms.Button();
            this.btnLetterV = new System.Windows.Forms.Button();
            this.btnLetterC = new System.Windows.Forms.Button();
            this.btnLetterX = new System.Windows.Forms.Button();
            this.btnLetterZ = new System.Windows.Forms.Button();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnLetterL = new System.Windows.Forms.Button();
            this.btnLetterK = new System.Windows.Forms.Button();
            this.btnLetterJ = new System.Windows.Forms.Button();
            this.btnLetterH = new System.Windows.Forms.Button();
            this.btnLetterG = new System.Windows.Forms.Button();
            this.btnLetterF = new System.Windows.Forms.Button();
            this.btnLetterD = new System.Windows.Forms.Button();
            this.btnLetterS = new System.Windows.Forms.Button();
            this.btnLetterA = new System.Windows.Forms.Button();
            this.btnNum0 = new System.Windows.Forms.Button();
            this.btnNum9 = new System.Windows.Forms.Button();
            this.btnNum8 = new System.Windows.Forms.Button();
            this.btnNum7 = new System.Windows.Forms.Button();
            this.btnNum6 = new System.Windows.Forms.Button();
            this.btnNum5 = new System.Windows.Forms.Button();
            this.btnNum4 = new System.Windows.Forms.Button();
            this.btnLetterP = new System.Windows.Forms.Button();
            this.btnLetterO = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.tlpSearchKeyboard = new System.Windows.Forms.TableLayoutPanel();
            this.btnInput = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnLetterQ = new System.Windows.Forms.Button();
            this.btnLetterW = new System.Windows.Forms.Button();
            this.btnLetterE = new System.Windows.Forms.Button();
            this.btnLetterR = new System.Windows.Forms.Button();
            this.btnLetterT = new System.Windows.Forms.Button();
            this.btnLetterY = new System.Windows.Forms.Button();
            this.btnLetterU = new System.Windows.Forms.Button();
            this.btnLetterI = new System.Windows.Forms.Button();
            this.tlpSearchKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.AccessibleName = "Clear";
            this.btnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnClear.Location = new System.Drawing.Point(611, 180);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 54);
            this.btnClear.TabIndex = 191;
            this.btnClear.Tag = "Clear";
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.AccessibleName = "8";
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnBack.Location = new System.Drawing.Point(763, 3);
            this.btnBack.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(70, 53);
            this.btnBack.TabIndex = 190;
            this.btnBack.Tag = "Back";
            this.btnBack.Text = "退格";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnLetterM
            // 
            this.btnLetterM.AccessibleName = "77";
            this.btnLetterM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterM.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterM.Location = new System.Drawing.Point(535, 180);
            this.btnLetterM.Name = "btnLetterM";
            this.btnLetterM.Size = new System.Drawing.Size(70, 54);
            this.btnLetterM.TabIndex = 188;
            this.btnLetterM.Tag = "m";
            this.btnLetterM.Text = "m";
            this.btnLetterM.UseVisualStyleBackColor = true;
            // 
            // btnLetterN
            // 
            this.btnLetterN.AccessibleName = "78";
            this.btnLetterN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterN.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterN.Location = new System.Drawing.Point(459, 180);
            this.btnLetterN.Name = "btnLetterN";
            this.btnLetterN.Size = new System.Drawing.Size(70, 54);
            this.btnLetterN.TabIndex = 187;
            this.btnLetterN.Tag = "n";
            this.btnLetterN.Text = "n";
            this.btnLetterN.UseVisualStyleBackColor = true;
            // 
            // btnLetterB
            // 
            this.btnLetterB.AccessibleName = "66";
            this.btnLetterB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterB.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterB.Location = new System.Drawing.Point(383, 180);
            this.btnLetterB.Name = "btnLetterB";
            this.btnLetterB.Size = new System.Drawing.Size(70, 54);
            this.btnLetterB.TabIndex = 186;
            this.btnLetterB.Tag = "b";
            this.btnLetterB.Text = "b";
            this.btnLetterB.UseVisualStyleBackColor = true;
            // 
            // btnLetterV
            // 
            this.btnLetterV.AccessibleName = "86";
            this.btnLetterV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterV.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterV.Location = new System.Drawing.Point(307, 180);
            this.btnLetterV.Name = "btnLetterV";
            this.btnLetterV.Size = new System.Drawing.Size(70, 54);
            this.btnLetterV.TabIndex = 185;
            this.btnLetterV.Tag = "v";
            this.btnLetterV.Text = "v";
            this.btnLetterV.UseVisualStyleBackColor = true;
            // 
            // btnLetterC
            // 
            this.btnLetterC.AccessibleName = "67";
            this.btnLetterC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterC.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterC.Location = new System.Drawing.Point(231, 180);
            this.btnLetterC.Name = "btnLetterC";
            this.btnLetterC.Size = new System.Drawing.Size(70, 54);
            this.btnLetterC.TabIndex = 184;
            this.btnLetterC.Tag = "c";
            this.btnLetterC.Text = "c";
            this.btnLetterC.UseVisualStyleBackColor = true;
            // 
            // btnLetterX
            // 
            this.btnLetterX.AccessibleName = "88";
            this.btnLetterX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterX.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterX.Location = new System.Drawing.Point(155, 180);
            this.btnLetterX.Name = "btnLetterX";
            this.btnLetterX.Size = new System.Drawing.Size(70, 54);
            this.btnLetterX.TabIndex = 183;
            this.btnLetterX.Tag = "x";
            this.btnLetterX.Text = "x";
            this.btnLetterX.UseVisualStyleBackColor = true;
            // 
            // btnLetterZ
            // 
            this.btnLetterZ.AccessibleName = "90";
            this.btnLetterZ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterZ.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterZ.Location = new System.Drawing.Point(79, 180);
            this.btnLetterZ.Name = "btnLetterZ";
            this.btnLetterZ.Size = new System.Drawing.Size(70, 54);
            this.btnLetterZ.TabIndex = 182;
            this.btnLetterZ.Tag = "z";
            this.btnLetterZ.Text = "z";
            this.btnLetterZ.UseVisualStyleBackColor = true;
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleName = "13";
            this.tlpSearchKeyboard.SetColumnSpan(this.btnEnter, 2);
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.btnEnter.Location = new System.Drawing.Point(687, 121);
            this.btnEnter.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnEnter.Name = "btnEnter";
            this.tlpSearchKeyboard.SetRowSpan(this.btnEnter, 2);
            this.btnEnter.Size = new System.Drawing.Size(146, 113);
            this.btnEnter.TabIndex = 180;
            this.btnEnter.Tag = "ENTER";
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // btnLetterL
            // 
            this.btnLetterL.AccessibleName = "76";
            this.btnLetterL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterL.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterL.Location = new System.Drawing.Point(611, 121);
            this.btnLetterL.Name = "btnLetterL";
            this.btnLetterL.Size = new System.Drawing.Size(70, 53);
            this.btnLetterL.TabIndex = 179;
            this.btnLetterL.Tag = "l";
            this.btnLetterL.Text = "l";
            this.btnLetterL.UseVisualStyleBackColor = true;
            // 
            // btnLetterK
            // 
            this.btnLetterK.AccessibleName = "75";
            this.btnLetterK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterK.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterK.Location = new System.Drawing.Point(535, 121);
            this.btnLetterK.Name = "btnLetterK";
            this.btnLetterK.Size = new System.Drawing.Size(70, 53);
            this.btnLetterK.TabIndex = 178;
            this.btnLetterK.Tag = "k";
            this.btnLetterK.Text = "k";
            this.btnLetterK.UseVisualStyleBackColor = true;
            // 
            // btnLetterJ
            // 
            this.btnLetterJ.AccessibleName = "74";
            this.btnLetterJ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterJ.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterJ.Location = new System.Drawing.Point(459, 121);
            this.btnLetterJ.Name = "btnLetterJ";
            this.btnLetterJ.Size = new System.Drawing.Size(70, 53);
            this.btnLetterJ.TabIndex = 177;
            this.btnLetterJ.Tag = "j";
            this.btnLetterJ.Text = "j";
            this.btnLetterJ.UseVisualStyleBackColor = true;
            // 
            // btnLetterH
            // 
            this.btnLetterH.AccessibleName = "72";
            this.btnLetterH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterH.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterH.Location = new System.Drawing.Point(383, 121);
            this.btnLetterH.Name = "btnLetterH";
            this.btnLetterH.Size = new System.Drawing.Size(70, 53);
            this.btnLetterH.TabIndex = 176;
            this.btnLetterH.Tag = "h";
            this.btnLetterH.Text = "h";
            this.btnLetterH.UseVisualStyleBackColor = true;
            // 
            // btnLetterG
            // 
            this.btnLetterG.AccessibleName = "71";
            this.btnLetterG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterG.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterG.Location = new System.Drawing.Point(307, 121);
            this.btnLetterG.Name = "btnLetterG";
            this.btnLetterG.Size = new System.Drawing.Size(70, 53);
            this.btnLetterG.TabIndex = 175;
            this.btnLetterG.Tag = "g";
            this.btnLetterG.Text = "g";
            this.btnLetterG.UseVisualStyleBackColor = true;
            // 
            // btnLetterF
            // 
            this.btnLetterF.AccessibleName = "70";
            this.btnLetterF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterF.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterF.Location = new System.Drawing.Point(231, 121);
            this.btnLetterF.Name = "btnLetterF";
            this.btnLetterF.Size = new System.Drawing.Size(70, 53);
            this.btnLetterF.TabIndex = 174;
            this.btnLetterF.Tag = "f";
            this.btnLetterF.Text = "f";
            this.btnLetterF.UseVisualStyleBackColor = true;
            // 
            // btnLetterD
            // 
            this.btnLetterD.AccessibleName = "68";
            this.btnLetterD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterD.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterD.Location = new System.Drawing.Point(155, 121);
            this.btnLetterD.Name = "btnLetterD";
            this.btnLetterD.Size = new System.Drawing.Size(70, 53);
            this.btnLetterD.TabIndex = 173;
            this.btnLetterD.Tag = "d";
            this.btnLetterD.Text = "d";
            this.btnLetterD.UseVisualStyleBackColor = true;
            // 
            // btnLetterS
            // 
            this.btnLetterS.AccessibleName = "83";
            this.btnLetterS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterS.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterS.Location = new System.Drawing.Point(79, 121);
            this.btnLetterS.Name = "btnLetterS";
            this.btnLetterS.Size = new System.Drawing.Size(70, 53);
            this.btnLetterS.TabIndex = 172;
            this.btnLetterS.Tag = "s";
            this.btnLetterS.Text = "s";
            this.btnLetterS.UseVisualStyleBackColor = true;
            // 
            // btnLetterA
            // 
            this.btnLetterA.AccessibleName = "65";
            this.btnLetterA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterA.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterA.Location = new System.Drawing.Point(3, 121);
            this.btnLetterA.Name = "btnLetterA";
            this.btnLetterA.Size = new System.Drawing.Size(70, 53);
            this.btnLetterA.TabIndex = 171;
            this.btnLetterA.Tag = "a";
            this.btnLetterA.Text = "a";
            this.btnLetterA.UseVisualStyleBackColor = true;
            // 
            // btnNum0
            // 
            this.btnNum0.AccessibleName = "48";
            this.btnNum0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum0.Location = new System.Drawing.Point(687, 3);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(70, 53);
            this.btnNum0.TabIndex = 167;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            // 
            // btnNum9
            // 
            this.btnNum9.AccessibleName = "57";
            this.btnNum9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum9.Location = new System.Drawing.Point(611, 3);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(70, 53);
            this.btnNum9.TabIndex = 166;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            // 
            // btnNum8
            // 
            this.btnNum8.AccessibleName = "56";
            this.btnNum8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum8.Location = new System.Drawing.Point(535, 3);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(70, 53);
            this.btnNum8.TabIndex = 165;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            // 
            // btnNum7
            // 
            this.btnNum7.AccessibleName = "55";
            this.btnNum7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum7.Location = new System.Drawing.Point(459, 3);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(70, 53);
            this.btnNum7.TabIndex = 164;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            // 
            // btnNum6
            // 
            this.btnNum6.AccessibleName = "54";
            this.btnNum6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum6.Location = new System.Drawing.Point(383, 3);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(70, 53);
            this.btnNum6.TabIndex = 163;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            // 
            // btnNum5
            // 
            this.btnNum5.AccessibleName = "53";
            this.btnNum5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum5.Location = new System.Drawing.Point(307, 3);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(70, 53);
            this.btnNum5.TabIndex = 162;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            // 
            // btnNum4
            // 
            this.btnNum4.AccessibleName = "52";
            this.btnNum4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum4.Location = new System.Drawing.Point(231, 3);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(70, 53);
            this.btnNum4.TabIndex = 161;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnLetterP
            // 
            this.btnLetterP.AccessibleName = "80";
            this.btnLetterP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterP.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterP.Location = new System.Drawing.Point(687, 62);
            this.btnLetterP.Name = "btnLetterP";
            this.btnLetterP.Size = new System.Drawing.Size(70, 53);
            this.btnLetterP.TabIndex = 159;
            this.btnLetterP.Tag = "p";
            this.btnLetterP.Text = "p";
            this.btnLetterP.UseVisualStyleBackColor = true;
            // 
            // btnLetterO
            // 
            this.btnLetterO.AccessibleName = "79";
            this.btnLetterO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterO.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterO.Location = new System.Drawing.Point(611, 62);
            this.btnLetterO.Name = "btnLetterO";
            this.btnLetterO.Size = new System.Drawing.Size(70, 53);
            this.btnLetterO.TabIndex = 158;
            this.btnLetterO.Tag = "o";
            this.btnLetterO.Text = "o";
            this.btnLetterO.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum3.Location = new System.Drawing.Point(155, 3);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(70, 53);
            this.btnNum3.TabIndex = 148;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            // 
            // btnNum2
            // 
            this.btnNum2.AccessibleName = "50";
            this.btnNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnNum2.Location = new System.Drawing.Point(79, 3);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(70, 53);
            this.btnNum2.TabIndex = 147;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            // 
            // btnNum1
            // 
            this.btnNum1.AccessibleName = "49";
            this.btnNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNum1.Location = new System.Drawing.Point(3, 3);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(70, 53);
            this.btnNum1.TabIndex = 146;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // tlpSearchKeyboard
            // 
            this.tlpSearchKeyboard.BackColor = System.Drawing.Color.White;
            this.tlpSearchKeyboard.ColumnCount = 11;
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090908F));
            this.tlpSearchKeyboard.Controls.Add(this.btnInput, 10, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnEnter, 9, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnClear, 8, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterP, 9, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnStop, 0, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterQ, 0, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterZ, 1, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterM, 7, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterC, 3, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterN, 6, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterV, 4, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterB, 5, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterX, 2, 3);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterA, 0, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum1, 0, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum2, 1, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterS, 1, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterD, 2, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterW, 1, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum3, 2, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterF, 3, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum4, 3, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterG, 4, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterL, 8, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterE, 2, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterK, 7, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterR, 3, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterJ, 6, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterH, 5, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum5, 4, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum6, 5, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterT, 4, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum7, 6, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum8, 7, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum9, 8, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterY, 5, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnBack, 10, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum0, 9, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterU, 6, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterI, 7, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterO, 8, 1);
            this.tlpSearchKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearchKeyboard.Location = new System.Drawing.Point(0, 0);
            this.tlpSearchKeyboard.Name = "tlpSearchKeyboard";
            this.tlpSearchKeyboard.RowCount = 4;
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSearchKeyboard.Size = new System.Drawing.Size(843, 237);
            this.tlpSearchKeyboard.TabIndex = 192;
            // 
            // btnInput
            // 
            this.btnInput.AccessibleName = "Input";
            this.btnInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInput.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnInput.Location = new System.Drawing.Point(763, 62);
            this.btnInput.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(70, 53);
            this.btnInput.TabIndex = 194;
            this.btnInput.Tag = "input";
            this.btnInput.Text = "输入法";
            this.btnInput.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.AccessibleName = "Stop";
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnStop.Location = new System.Drawing.Point(3, 180);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(70, 54);
            this.btnStop.TabIndex = 193;
            this.btnStop.Tag = "Stop";
            this.btnStop.Text = "收起";
            this.btnStop.UseVisualStyleBackColor = true;
            // 
            // btnLetterQ
            // 
            this.btnLetterQ.AccessibleDescription = "q";
            this.btnLetterQ.AccessibleName = "81";
            this.btnLetterQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterQ.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterQ.Location = new System.Drawing.Point(3, 62);
            this.btnLetterQ.Name = "btnLetterQ";
            this.btnLetterQ.Size = new System.Drawing.Size(70, 53);
            this.btnLetterQ.TabIndex = 150;
            this.btnLetterQ.Tag = "q";
            this.btnLetterQ.Text = "q";
            this.btnLetterQ.UseVisualStyleBackColor = true;
            // 
            // btnLetterW
            // 
            this.btnLetterW.AccessibleName = "87";
            this.btnLetterW.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnLetterW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterW.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterW.Location = new System.Drawing.Point(79, 62);
            this.btnLetterW.Name = "btnLetterW";
            this.btnLetterW.Size = new System.Drawing.Size(70, 53);
            this.btnLetterW.TabIndex = 151;
            this.btnLetterW.Tag = "w";
            this.btnLetterW.Text = "w";
            this.btnLetterW.UseVisualStyleBackColor = true;
            // 
            // btnLetterE
            // 
            this.btnLetterE.AccessibleName = "69";
            this.btnLetterE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterE.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterE.Location = new System.Drawing.Point(155, 62);
            this.btnLetterE.Name = "btnLetterE";
            this.btnLetterE.Size = new System.Drawing.Size(70, 53);
            this.btnLetterE.TabIndex = 152;
            this.btnLetterE.Tag = "e";
            this.btnLetterE.Text = "e";
            this.btnLetterE.UseVisualStyleBackColor = true;
            // 
            // btnLetterR
            // 
            this.btnLetterR.AccessibleName = "82";
            this.btnLetterR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterR.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterR.Location = new System.Drawing.Point(231, 62);
            this.btnLetterR.Name = "btnLetterR";
            this.btnLetterR.Size = new System.Drawing.Size(70, 53);
            this.btnLetterR.TabIndex = 153;
            this.btnLetterR.Tag = "r";
            this.btnLetterR.Text = "r";
            this.btnLetterR.UseVisualStyleBackColor = true;
            // 
            // btnLetterT
            // 
            this.btnLetterT.AccessibleName = "84";
            this.btnLetterT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterT.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterT.Location = new System.Drawing.Point(307, 62);
            this.btnLetterT.Name = "btnLetterT";
            this.btnLetterT.Size = new System.Drawing.Size(70, 53);
            this.btnLetterT.TabIndex = 154;
            this.btnLetterT.Tag = "t";
            this.btnLetterT.Text = "t";
            this.btnLetterT.UseVisualStyleBackColor = true;
            // 
            // btnLetterY
            // 
            this.btnLetterY.AccessibleName = "89";
            this.btnLetterY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterY.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterY.Location = new System.Drawing.Point(383, 62);
            this.btnLetterY.Name = "btnLetterY";
            this.btnLetterY.Size = new System.Drawing.Size(70, 53);
            this.btnLetterY.TabIndex = 155;
            this.btnLetterY.Tag = "y";
            this.btnLetterY.Text = "y";
            this.btnLetterY.UseVisualStyleBackColor = true;
            // 
            // btnLetterU
            // 
            this.btnLetterU.AccessibleName = "85";
            this.btnLetterU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterU.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterU.Location = new System.Drawing.Point(459, 62);
            this.btnLetterU.Name = "btnLetterU";
            this.btnLetterU.Size = new System.Drawing.Size(70, 53);
            this.btnLetterU.TabIndex = 156;
            this.btnLetterU.Tag = "u";
            this.btnLetterU.Text = "u";
            this.btnLetterU.UseVisualStyleBackColor = true;
            // 
            // btnLetterI
            // 
            this.btnLetterI.AccessibleName = "73";
            this.btnLetterI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterI.Font = new System.Drawing.Font("宋体", 32.25F, System.Drawing.FontStyle.Bold);
            this.btnLetterI.Location = new System.Drawing.Point(535, 62);
            this.btnLetterI.Name = "btnLetterI";
            this.btnLetterI.Size = new System.Drawing.Size(70, 53);
            this.btnLetterI.TabIndex = 157;
            this.btnLetterI.Tag = "i";
            this.btnLetterI.Text = "i";
            this.btnLetterI.UseVisualStyleBackColor = true;
            // 
            // UComkeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.tlpSearchKeyboard);
            this.Name = "UComkeyboard";
            this.Size = new System.Drawing.Size(843, 237);
            this.Load += new System.EventHandler(this.UCkeyboardNew_Load);
            this.tlpSearchKeyboard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnLetterM;
        private System.Windows.Forms.Button btnLetterN;
        private System.Windows.Forms.Button btnLetterB;
        private System.Windows.Forms.Button btnLetterV;
        private System.Windows.Forms.Button btnLetterC;
        private System.Windows.Forms.Button btnLetterX;
        private System.Windows.Forms.Button btnLetterZ;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnLetterL;
        private System.Windows.Forms.Button btnLetterK;
        private System.Windows.Forms.Button btnLetterJ;
        private System.Windows.Forms.Button btnLetterH;
        private System.Windows.Forms.Button btnLetterG;
        private System.Windows.Forms.Button btnLetterF;
        private System.Windows.Forms.Button btnLetterD;
        private System.Windows.Forms.Button btnLetterS;
        private System.Windows.Forms.Button btnLetterA;
        private System.Windows.Forms.Button btnNum0;
        private System.Windows.Forms.Button btnNum9;
        private System.Windows.Forms.Button btnNum8;
        private System.Windows.Forms.Button btnNum7;
        private System.Windows.Forms.Button btnNum6;
        private System.Windows.Forms.Button btnNum5;
        private System.Windows.Forms.Button btnNum4;
        private System.Windows.Forms.Button btnLetterP;
        private System.Windows.Forms.Button btnLetterO;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.TableLayoutPanel tlpSearchKeyboard;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnLetterQ;
        private System.Windows.Forms.Button btnLetterW;
        private System.Windows.Forms.Button btnLetterE;
        private System.Windows.Forms.Button btnLetterR;
        private System.Windows.Forms.Button btnLetterT;
        private System.Windows.Forms.Button btnLetterY;
        private System.Windows.Forms.Button btnLetterU;
        private System.Windows.Forms.Button btnLetterI;
        private System.Windows.Forms.Button btnInput;
    }
}
