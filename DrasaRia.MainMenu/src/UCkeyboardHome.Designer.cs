namespace DrasaRia.MainMenu
{
    partial class UCkeyboardHome
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btnRight = new System.Windows.Forms.Button();
            this.btnColon = new System.Windows.Forms.Button();
            this.btnLetterM = new System.Windows.Forms.Button();
            this.btnLetterN = new System.Windows.Forms.Button();
            this.btnLetterB = new System.Windows.Forms.Button();
            this.btnLetterV = new System.Windows.Forms.Button();
            this.btnLetterC = new System.Windows.Forms.Button();
            this.btnLetterX = new System.Windows.Forms.Button();
            this.btnLetterZ = new System.Windows.Forms.Button();
            this.btnInput = new System.Windows.Forms.Button();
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
            this.btnQuotation = new System.Windows.Forms.Button();
            this.btnLetterP = new System.Windows.Forms.Button();
            this.btnLetterO = new System.Windows.Forms.Button();
            this.btnLetterI = new System.Windows.Forms.Button();
            this.btnLetterU = new System.Windows.Forms.Button();
            this.btnLetterY = new System.Windows.Forms.Button();
            this.btnLetterT = new System.Windows.Forms.Button();
            this.btnLetterR = new System.Windows.Forms.Button();
            this.btnLetterE = new System.Windows.Forms.Button();
            this.btnLetterW = new System.Windows.Forms.Button();
            this.btnLetterQ = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.tlpSearchKeyboard = new System.Windows.Forms.TableLayoutPanel();
            this.btnBig = new System.Windows.Forms.Button();
            this.tlpSearchKeyboard.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRight
            // 
            this.btnRight.AccessibleName = "/";
            this.btnRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(339, 111);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(42, 48);
            this.btnRight.TabIndex = 191;
            this.btnRight.Tag = "Right";
            this.btnRight.Text = "/";
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // btnColon
            // 
            this.btnColon.AccessibleName = ",";
            this.btnColon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColon.Location = new System.Drawing.Point(435, 111);
            this.btnColon.Name = "btnColon";
            this.btnColon.Size = new System.Drawing.Size(42, 48);
            this.btnColon.TabIndex = 190;
            this.btnColon.Tag = "Colon";
            this.btnColon.Text = ",";
            this.btnColon.UseVisualStyleBackColor = true;
            // 
            // btnLetterM
            // 
            this.btnLetterM.AccessibleName = "77";
            this.btnLetterM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterM.Location = new System.Drawing.Point(291, 111);
            this.btnLetterM.Name = "btnLetterM";
            this.btnLetterM.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterN.Location = new System.Drawing.Point(243, 111);
            this.btnLetterN.Name = "btnLetterN";
            this.btnLetterN.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterB.Location = new System.Drawing.Point(195, 111);
            this.btnLetterB.Name = "btnLetterB";
            this.btnLetterB.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterV.Location = new System.Drawing.Point(147, 111);
            this.btnLetterV.Name = "btnLetterV";
            this.btnLetterV.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterC.Location = new System.Drawing.Point(99, 111);
            this.btnLetterC.Name = "btnLetterC";
            this.btnLetterC.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterX.Location = new System.Drawing.Point(51, 111);
            this.btnLetterX.Name = "btnLetterX";
            this.btnLetterX.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterZ.Location = new System.Drawing.Point(3, 111);
            this.btnLetterZ.Name = "btnLetterZ";
            this.btnLetterZ.Size = new System.Drawing.Size(42, 48);
            this.btnLetterZ.TabIndex = 182;
            this.btnLetterZ.Tag = "z";
            this.btnLetterZ.Text = "z";
            this.btnLetterZ.UseVisualStyleBackColor = true;
            // 
            // btnInput
            // 
            this.btnInput.AccessibleName = "11";
            this.btnInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInput.Location = new System.Drawing.Point(435, 57);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(42, 48);
            this.btnInput.TabIndex = 181;
            this.btnInput.Tag = "Input";
            this.btnInput.Text = "输入法";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleName = "13";
            this.tlpSearchKeyboard.SetColumnSpan(this.btnEnter, 2);
            this.btnEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Location = new System.Drawing.Point(483, 111);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(95, 48);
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
            this.btnLetterL.Location = new System.Drawing.Point(387, 57);
            this.btnLetterL.Name = "btnLetterL";
            this.btnLetterL.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterK.Location = new System.Drawing.Point(339, 57);
            this.btnLetterK.Name = "btnLetterK";
            this.btnLetterK.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterJ.Location = new System.Drawing.Point(291, 57);
            this.btnLetterJ.Name = "btnLetterJ";
            this.btnLetterJ.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterH.Location = new System.Drawing.Point(243, 57);
            this.btnLetterH.Name = "btnLetterH";
            this.btnLetterH.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterG.Location = new System.Drawing.Point(195, 57);
            this.btnLetterG.Name = "btnLetterG";
            this.btnLetterG.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterF.Location = new System.Drawing.Point(147, 57);
            this.btnLetterF.Name = "btnLetterF";
            this.btnLetterF.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterD.Location = new System.Drawing.Point(99, 57);
            this.btnLetterD.Name = "btnLetterD";
            this.btnLetterD.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterS.Location = new System.Drawing.Point(51, 57);
            this.btnLetterS.Name = "btnLetterS";
            this.btnLetterS.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterA.Location = new System.Drawing.Point(3, 57);
            this.btnLetterA.Name = "btnLetterA";
            this.btnLetterA.Size = new System.Drawing.Size(42, 48);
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
            this.btnNum0.Location = new System.Drawing.Point(533, 57);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(45, 48);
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
            this.btnNum9.Location = new System.Drawing.Point(700, 111);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(53, 48);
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
            this.btnNum8.Location = new System.Drawing.Point(642, 111);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(52, 48);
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
            this.btnNum7.Location = new System.Drawing.Point(584, 111);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(52, 48);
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
            this.btnNum6.Location = new System.Drawing.Point(700, 57);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(53, 48);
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
            this.btnNum5.Location = new System.Drawing.Point(642, 57);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(52, 48);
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
            this.btnNum4.Location = new System.Drawing.Point(584, 57);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(52, 48);
            this.btnNum4.TabIndex = 161;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnQuotation
            // 
            this.btnQuotation.AccessibleName = "\"";
            this.btnQuotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnQuotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuotation.Location = new System.Drawing.Point(387, 111);
            this.btnQuotation.Name = "btnQuotation";
            this.btnQuotation.Size = new System.Drawing.Size(42, 48);
            this.btnQuotation.TabIndex = 160;
            this.btnQuotation.Tag = "Quotation";
            this.btnQuotation.Text = "\"";
            this.btnQuotation.UseVisualStyleBackColor = true;
            // 
            // btnLetterP
            // 
            this.btnLetterP.AccessibleName = "80";
            this.btnLetterP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterP.Location = new System.Drawing.Point(435, 3);
            this.btnLetterP.Name = "btnLetterP";
            this.btnLetterP.Size = new System.Drawing.Size(42, 48);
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
            this.btnLetterO.Location = new System.Drawing.Point(387, 3);
            this.btnLetterO.Name = "btnLetterO";
            this.btnLetterO.Size = new System.Drawing.Size(42, 48);
            this.btnLetterO.TabIndex = 158;
            this.btnLetterO.Tag = "o";
            this.btnLetterO.Text = "o";
            this.btnLetterO.UseVisualStyleBackColor = true;
            // 
            // btnLetterI
            // 
            this.btnLetterI.AccessibleName = "73";
            this.btnLetterI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterI.Location = new System.Drawing.Point(339, 3);
            this.btnLetterI.Name = "btnLetterI";
            this.btnLetterI.Size = new System.Drawing.Size(42, 48);
            this.btnLetterI.TabIndex = 157;
            this.btnLetterI.Tag = "i";
            this.btnLetterI.Text = "i";
            this.btnLetterI.UseVisualStyleBackColor = true;
            // 
            // btnLetterU
            // 
            this.btnLetterU.AccessibleName = "85";
            this.btnLetterU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterU.Location = new System.Drawing.Point(291, 3);
            this.btnLetterU.Name = "btnLetterU";
            this.btnLetterU.Size = new System.Drawing.Size(42, 48);
            this.btnLetterU.TabIndex = 156;
            this.btnLetterU.Tag = "u";
            this.btnLetterU.Text = "u";
            this.btnLetterU.UseVisualStyleBackColor = true;
            // 
            // btnLetterY
            // 
            this.btnLetterY.AccessibleName = "89";
            this.btnLetterY.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterY.Location = new System.Drawing.Point(243, 3);
            this.btnLetterY.Name = "btnLetterY";
            this.btnLetterY.Size = new System.Drawing.Size(42, 48);
            this.btnLetterY.TabIndex = 155;
            this.btnLetterY.Tag = "y";
            this.btnLetterY.Text = "y";
            this.btnLetterY.UseVisualStyleBackColor = true;
            // 
            // btnLetterT
            // 
            this.btnLetterT.AccessibleName = "84";
            this.btnLetterT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterT.Location = new System.Drawing.Point(195, 3);
            this.btnLetterT.Name = "btnLetterT";
            this.btnLetterT.Size = new System.Drawing.Size(42, 48);
            this.btnLetterT.TabIndex = 154;
            this.btnLetterT.Tag = "t";
            this.btnLetterT.Text = "t";
            this.btnLetterT.UseVisualStyleBackColor = true;
            // 
            // btnLetterR
            // 
            this.btnLetterR.AccessibleName = "82";
            this.btnLetterR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterR.Location = new System.Drawing.Point(147, 3);
            this.btnLetterR.Name = "btnLetterR";
            this.btnLetterR.Size = new System.Drawing.Size(42, 48);
            this.btnLetterR.TabIndex = 153;
            this.btnLetterR.Tag = "r";
            this.btnLetterR.Text = "r";
            this.btnLetterR.UseVisualStyleBackColor = true;
            // 
            // btnLetterE
            // 
            this.btnLetterE.AccessibleName = "69";
            this.btnLetterE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterE.Location = new System.Drawing.Point(99, 3);
            this.btnLetterE.Name = "btnLetterE";
            this.btnLetterE.Size = new System.Drawing.Size(42, 48);
            this.btnLetterE.TabIndex = 152;
            this.btnLetterE.Tag = "e";
            this.btnLetterE.Text = "e";
            this.btnLetterE.UseVisualStyleBackColor = true;
            // 
            // btnLetterW
            // 
            this.btnLetterW.AccessibleName = "87";
            this.btnLetterW.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnLetterW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterW.Location = new System.Drawing.Point(51, 3);
            this.btnLetterW.Name = "btnLetterW";
            this.btnLetterW.Size = new System.Drawing.Size(42, 48);
            this.btnLetterW.TabIndex = 151;
            this.btnLetterW.Tag = "w";
            this.btnLetterW.Text = "w";
            this.btnLetterW.UseVisualStyleBackColor = true;
            // 
            // btnLetterQ
            // 
            this.btnLetterQ.AccessibleDescription = "q";
            this.btnLetterQ.AccessibleName = "81";
            this.btnLetterQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLetterQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterQ.Location = new System.Drawing.Point(3, 3);
            this.btnLetterQ.Name = "btnLetterQ";
            this.btnLetterQ.Size = new System.Drawing.Size(42, 48);
            this.btnLetterQ.TabIndex = 150;
            this.btnLetterQ.Tag = "q";
            this.btnLetterQ.Text = "q";
            this.btnLetterQ.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Location = new System.Drawing.Point(700, 3);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(53, 48);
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
            this.btnNum2.Location = new System.Drawing.Point(642, 3);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(52, 48);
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
            this.btnNum1.Location = new System.Drawing.Point(584, 3);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(52, 48);
            this.btnNum1.TabIndex = 146;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "8";
            this.tlpSearchKeyboard.SetColumnSpan(this.btnDel, 2);
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(483, 3);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(95, 48);
            this.btnDel.TabIndex = 145;
            this.btnDel.Tag = "Del";
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // tlpSearchKeyboard
            // 
            this.tlpSearchKeyboard.ColumnCount = 15;
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.438666F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.894481F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.914845F));
            this.tlpSearchKeyboard.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.804003F));
            this.tlpSearchKeyboard.Controls.Add(this.btnBig, 10, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnEnter, 10, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterQ, 0, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnDel, 10, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnColon, 9, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnRight, 7, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnInput, 9, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterW, 1, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterE, 2, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnQuotation, 8, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterL, 8, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterM, 6, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterR, 3, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterN, 5, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterK, 7, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterT, 4, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterB, 4, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterY, 5, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterJ, 6, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterV, 3, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterU, 6, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterC, 2, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterH, 5, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterI, 7, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterX, 1, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterO, 8, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterG, 4, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterZ, 0, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterP, 9, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum1, 12, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterF, 3, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum2, 13, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum3, 14, 0);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum6, 14, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterD, 2, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum5, 13, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum4, 12, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum9, 14, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterS, 1, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum8, 13, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum7, 12, 2);
            this.tlpSearchKeyboard.Controls.Add(this.btnNum0, 11, 1);
            this.tlpSearchKeyboard.Controls.Add(this.btnLetterA, 0, 1);
            this.tlpSearchKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSearchKeyboard.Location = new System.Drawing.Point(0, 0);
            this.tlpSearchKeyboard.Name = "tlpSearchKeyboard";
            this.tlpSearchKeyboard.RowCount = 3;
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpSearchKeyboard.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearchKeyboard.Size = new System.Drawing.Size(756, 162);
            this.tlpSearchKeyboard.TabIndex = 192;
            // 
            // btnBig
            // 
            this.btnBig.AccessibleName = "20";
            this.btnBig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBig.Location = new System.Drawing.Point(483, 57);
            this.btnBig.Name = "btnBig";
            this.btnBig.Size = new System.Drawing.Size(44, 48);
            this.btnBig.TabIndex = 193;
            this.btnBig.Tag = "Big";
            this.btnBig.Text = "大写";
            this.btnBig.UseVisualStyleBackColor = true;
            this.btnBig.Click += new System.EventHandler(this.btnBig_Click);
            // 
            // UCkeyboardHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.tlpSearchKeyboard);
            this.Name = "UCkeyboardHome";
            this.Size = new System.Drawing.Size(756, 162);
            this.Load += new System.EventHandler(this.UCkeyboardHome_Load);
            this.tlpSearchKeyboard.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnColon;
        private System.Windows.Forms.Button btnLetterM;
        private System.Windows.Forms.Button btnLetterN;
        private System.Windows.Forms.Button btnLetterB;
        private System.Windows.Forms.Button btnLetterV;
        private System.Windows.Forms.Button btnLetterC;
        private System.Windows.Forms.Button btnLetterX;
        private System.Windows.Forms.Button btnLetterZ;
        private System.Windows.Forms.Button btnInput;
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
        private System.Windows.Forms.Button btnQuotation;
        private System.Windows.Forms.Button btnLetterP;
        private System.Windows.Forms.Button btnLetterO;
        private System.Windows.Forms.Button btnLetterI;
        private System.Windows.Forms.Button btnLetterU;
        private System.Windows.Forms.Button btnLetterY;
        private System.Windows.Forms.Button btnLetterT;
        private System.Windows.Forms.Button btnLetterR;
        private System.Windows.Forms.Button btnLetterE;
        private System.Windows.Forms.Button btnLetterW;
        private System.Windows.Forms.Button btnLetterQ;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.TableLayoutPanel tlpSearchKeyboard;
        private System.Windows.Forms.Button btnBig;
    }
}
