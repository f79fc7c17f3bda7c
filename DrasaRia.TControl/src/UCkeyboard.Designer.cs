namespace DrasaRia.TControl
{
    partial class UCkeyboard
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.btnUp = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnColon = new System.Windows.Forms.Button();
            this.btndot = new System.Windows.Forms.Button();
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
            this.btnBig = new System.Windows.Forms.Button();
            this.btnNumDot = new System.Windows.Forms.Button();
            this.btnNum00 = new System.Windows.Forms.Button();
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
            this.btnTab = new System.Windows.Forms.Button();
            this.btnNum3 = new System.Windows.Forms.Button();
            this.btnNum2 = new System.Windows.Forms.Button();
            this.btnNum1 = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnQuestion = new System.Windows.Forms.Button();
            this.btnDoubleQuotation = new System.Windows.Forms.Button();
            this.btnColo = new System.Windows.Forms.Button();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.btnRightParenthesis = new System.Windows.Forms.Button();
            this.btnLeftParenthesis = new System.Windows.Forms.Button();
            this.btnAsterisk = new System.Windows.Forms.Button();
            this.btnCent = new System.Windows.Forms.Button();
            this.btnStrict = new System.Windows.Forms.Button();
            this.btnYou = new System.Windows.Forms.Button();
            this.btnExclamation = new System.Windows.Forms.Button();
            this.btnleft = new System.Windows.Forms.Button();
            this.btnTriangle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.AccessibleName = "32";
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(616, 153);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(45, 60);
            this.btnUp.TabIndex = 192;
            this.btnUp.Tag = "Up";
            this.btnUp.Text = "︺";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnRight
            // 
            this.btnRight.AccessibleName = "/";
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(469, 153);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(45, 60);
            this.btnRight.TabIndex = 191;
            this.btnRight.Tag = "Right";
            this.btnRight.Text = "/";
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // btnColon
            // 
            this.btnColon.AccessibleName = ",";
            this.btnColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColon.Location = new System.Drawing.Point(567, 153);
            this.btnColon.Name = "btnColon";
            this.btnColon.Size = new System.Drawing.Size(45, 60);
            this.btnColon.TabIndex = 190;
            this.btnColon.Tag = "Colon";
            this.btnColon.Text = ",";
            this.btnColon.UseVisualStyleBackColor = true;
            // 
            // btndot
            // 
            this.btndot.AccessibleName = "110";
            this.btndot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndot.Location = new System.Drawing.Point(750, 224);
            this.btndot.Name = "btndot";
            this.btndot.Size = new System.Drawing.Size(45, 60);
            this.btndot.TabIndex = 189;
            this.btndot.Tag = "dot";
            this.btndot.Text = ".";
            this.btndot.UseVisualStyleBackColor = true;
            // 
            // btnLetterM
            // 
            this.btnLetterM.AccessibleName = "77";
            this.btnLetterM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterM.Location = new System.Drawing.Point(403, 153);
            this.btnLetterM.Name = "btnLetterM";
            this.btnLetterM.Size = new System.Drawing.Size(60, 60);
            this.btnLetterM.TabIndex = 188;
            this.btnLetterM.Tag = "m";
            this.btnLetterM.Text = "m";
            this.btnLetterM.UseVisualStyleBackColor = true;
            // 
            // btnLetterN
            // 
            this.btnLetterN.AccessibleName = "78";
            this.btnLetterN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterN.Location = new System.Drawing.Point(337, 153);
            this.btnLetterN.Name = "btnLetterN";
            this.btnLetterN.Size = new System.Drawing.Size(60, 60);
            this.btnLetterN.TabIndex = 187;
            this.btnLetterN.Tag = "n";
            this.btnLetterN.Text = "n";
            this.btnLetterN.UseVisualStyleBackColor = true;
            // 
            // btnLetterB
            // 
            this.btnLetterB.AccessibleName = "66";
            this.btnLetterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterB.Location = new System.Drawing.Point(271, 153);
            this.btnLetterB.Name = "btnLetterB";
            this.btnLetterB.Size = new System.Drawing.Size(60, 60);
            this.btnLetterB.TabIndex = 186;
            this.btnLetterB.Tag = "b";
            this.btnLetterB.Text = "b";
            this.btnLetterB.UseVisualStyleBackColor = true;
            // 
            // btnLetterV
            // 
            this.btnLetterV.AccessibleName = "86";
            this.btnLetterV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterV.Location = new System.Drawing.Point(205, 153);
            this.btnLetterV.Name = "btnLetterV";
            this.btnLetterV.Size = new System.Drawing.Size(60, 60);
            this.btnLetterV.TabIndex = 185;
            this.btnLetterV.Tag = "v";
            this.btnLetterV.Text = "v";
            this.btnLetterV.UseVisualStyleBackColor = true;
            // 
            // btnLetterC
            // 
            this.btnLetterC.AccessibleName = "67";
            this.btnLetterC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterC.Location = new System.Drawing.Point(139, 153);
            this.btnLetterC.Name = "btnLetterC";
            this.btnLetterC.Size = new System.Drawing.Size(60, 60);
            this.btnLetterC.TabIndex = 184;
            this.btnLetterC.Tag = "c";
            this.btnLetterC.Text = "c";
            this.btnLetterC.UseVisualStyleBackColor = true;
            // 
            // btnLetterX
            // 
            this.btnLetterX.AccessibleName = "88";
            this.btnLetterX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterX.Location = new System.Drawing.Point(73, 153);
            this.btnLetterX.Name = "btnLetterX";
            this.btnLetterX.Size = new System.Drawing.Size(60, 60);
            this.btnLetterX.TabIndex = 183;
            this.btnLetterX.Tag = "x";
            this.btnLetterX.Text = "x";
            this.btnLetterX.UseVisualStyleBackColor = true;
            // 
            // btnLetterZ
            // 
            this.btnLetterZ.AccessibleName = "90";
            this.btnLetterZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterZ.Location = new System.Drawing.Point(7, 153);
            this.btnLetterZ.Name = "btnLetterZ";
            this.btnLetterZ.Size = new System.Drawing.Size(60, 60);
            this.btnLetterZ.TabIndex = 182;
            this.btnLetterZ.Tag = "z";
            this.btnLetterZ.Text = "z";
            this.btnLetterZ.UseVisualStyleBackColor = true;
            // 
            // btnInput
            // 
            this.btnInput.AccessibleName = "11";
            this.btnInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInput.Location = new System.Drawing.Point(601, 82);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(60, 60);
            this.btnInput.TabIndex = 181;
            this.btnInput.Tag = "Input";
            this.btnInput.Text = "输入法";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleName = "13";
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Location = new System.Drawing.Point(667, 153);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(128, 60);
            this.btnEnter.TabIndex = 180;
            this.btnEnter.Tag = "ENTER";
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // btnLetterL
            // 
            this.btnLetterL.AccessibleName = "76";
            this.btnLetterL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterL.Location = new System.Drawing.Point(535, 82);
            this.btnLetterL.Name = "btnLetterL";
            this.btnLetterL.Size = new System.Drawing.Size(60, 60);
            this.btnLetterL.TabIndex = 179;
            this.btnLetterL.Tag = "l";
            this.btnLetterL.Text = "l";
            this.btnLetterL.UseVisualStyleBackColor = true;
            // 
            // btnLetterK
            // 
            this.btnLetterK.AccessibleName = "75";
            this.btnLetterK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterK.Location = new System.Drawing.Point(469, 82);
            this.btnLetterK.Name = "btnLetterK";
            this.btnLetterK.Size = new System.Drawing.Size(60, 60);
            this.btnLetterK.TabIndex = 178;
            this.btnLetterK.Tag = "k";
            this.btnLetterK.Text = "k";
            this.btnLetterK.UseVisualStyleBackColor = true;
            // 
            // btnLetterJ
            // 
            this.btnLetterJ.AccessibleName = "74";
            this.btnLetterJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterJ.Location = new System.Drawing.Point(403, 82);
            this.btnLetterJ.Name = "btnLetterJ";
            this.btnLetterJ.Size = new System.Drawing.Size(60, 60);
            this.btnLetterJ.TabIndex = 177;
            this.btnLetterJ.Tag = "j";
            this.btnLetterJ.Text = "j";
            this.btnLetterJ.UseVisualStyleBackColor = true;
            // 
            // btnLetterH
            // 
            this.btnLetterH.AccessibleName = "72";
            this.btnLetterH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterH.Location = new System.Drawing.Point(337, 82);
            this.btnLetterH.Name = "btnLetterH";
            this.btnLetterH.Size = new System.Drawing.Size(60, 60);
            this.btnLetterH.TabIndex = 176;
            this.btnLetterH.Tag = "h";
            this.btnLetterH.Text = "h";
            this.btnLetterH.UseVisualStyleBackColor = true;
            // 
            // btnLetterG
            // 
            this.btnLetterG.AccessibleName = "71";
            this.btnLetterG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterG.Location = new System.Drawing.Point(271, 82);
            this.btnLetterG.Name = "btnLetterG";
            this.btnLetterG.Size = new System.Drawing.Size(60, 60);
            this.btnLetterG.TabIndex = 175;
            this.btnLetterG.Tag = "g";
            this.btnLetterG.Text = "g";
            this.btnLetterG.UseVisualStyleBackColor = true;
            // 
            // btnLetterF
            // 
            this.btnLetterF.AccessibleName = "70";
            this.btnLetterF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterF.Location = new System.Drawing.Point(205, 82);
            this.btnLetterF.Name = "btnLetterF";
            this.btnLetterF.Size = new System.Drawing.Size(60, 60);
            this.btnLetterF.TabIndex = 174;
            this.btnLetterF.Tag = "f";
            this.btnLetterF.Text = "f";
            this.btnLetterF.UseVisualStyleBackColor = true;
            // 
            // btnLetterD
            // 
            this.btnLetterD.AccessibleName = "68";
            this.btnLetterD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterD.Location = new System.Drawing.Point(139, 82);
            this.btnLetterD.Name = "btnLetterD";
            this.btnLetterD.Size = new System.Drawing.Size(60, 60);
            this.btnLetterD.TabIndex = 173;
            this.btnLetterD.Tag = "d";
            this.btnLetterD.Text = "d";
            this.btnLetterD.UseVisualStyleBackColor = true;
            // 
            // btnLetterS
            // 
            this.btnLetterS.AccessibleName = "83";
            this.btnLetterS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterS.Location = new System.Drawing.Point(73, 82);
            this.btnLetterS.Name = "btnLetterS";
            this.btnLetterS.Size = new System.Drawing.Size(60, 60);
            this.btnLetterS.TabIndex = 172;
            this.btnLetterS.Tag = "s";
            this.btnLetterS.Text = "s";
            this.btnLetterS.UseVisualStyleBackColor = true;
            // 
            // btnLetterA
            // 
            this.btnLetterA.AccessibleName = "65";
            this.btnLetterA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterA.Location = new System.Drawing.Point(7, 82);
            this.btnLetterA.Name = "btnLetterA";
            this.btnLetterA.Size = new System.Drawing.Size(60, 60);
            this.btnLetterA.TabIndex = 171;
            this.btnLetterA.Tag = "a";
            this.btnLetterA.Text = "a";
            this.btnLetterA.UseVisualStyleBackColor = true;
            // 
            // btnBig
            // 
            this.btnBig.AccessibleName = "20";
            this.btnBig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBig.Location = new System.Drawing.Point(735, 82);
            this.btnBig.Name = "btnBig";
            this.btnBig.Size = new System.Drawing.Size(60, 60);
            this.btnBig.TabIndex = 170;
            this.btnBig.Tag = "Big";
            this.btnBig.Text = "大写";
            this.btnBig.UseVisualStyleBackColor = true;
            this.btnBig.Click += new System.EventHandler(this.btnBig_Click);
            // 
            // btnNumDot
            // 
            this.btnNumDot.AccessibleName = "110";
            this.btnNumDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNumDot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNumDot.Location = new System.Drawing.Point(952, 224);
            this.btnNumDot.Name = "btnNumDot";
            this.btnNumDot.Size = new System.Drawing.Size(64, 60);
            this.btnNumDot.TabIndex = 169;
            this.btnNumDot.Tag = ".";
            this.btnNumDot.Text = ".";
            this.btnNumDot.UseVisualStyleBackColor = true;
            // 
            // btnNum00
            // 
            this.btnNum00.AccessibleName = "96";
            this.btnNum00.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum00.Location = new System.Drawing.Point(878, 224);
            this.btnNum00.Name = "btnNum00";
            this.btnNum00.Size = new System.Drawing.Size(64, 60);
            this.btnNum00.TabIndex = 168;
            this.btnNum00.Tag = "00";
            this.btnNum00.Text = "00";
            this.btnNum00.UseVisualStyleBackColor = true;
            // 
            // btnNum0
            // 
            this.btnNum0.AccessibleName = "48";
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Location = new System.Drawing.Point(804, 224);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(64, 60);
            this.btnNum0.TabIndex = 167;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            // 
            // btnNum9
            // 
            this.btnNum9.AccessibleName = "57";
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Location = new System.Drawing.Point(952, 153);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(64, 60);
            this.btnNum9.TabIndex = 166;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            // 
            // btnNum8
            // 
            this.btnNum8.AccessibleName = "56";
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Location = new System.Drawing.Point(878, 153);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(64, 60);
            this.btnNum8.TabIndex = 165;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            // 
            // btnNum7
            // 
            this.btnNum7.AccessibleName = "55";
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Location = new System.Drawing.Point(804, 153);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(64, 60);
            this.btnNum7.TabIndex = 164;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            // 
            // btnNum6
            // 
            this.btnNum6.AccessibleName = "54";
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Location = new System.Drawing.Point(952, 82);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(64, 60);
            this.btnNum6.TabIndex = 163;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            // 
            // btnNum5
            // 
            this.btnNum5.AccessibleName = "53";
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Location = new System.Drawing.Point(878, 82);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(64, 60);
            this.btnNum5.TabIndex = 162;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            // 
            // btnNum4
            // 
            this.btnNum4.AccessibleName = "52";
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Location = new System.Drawing.Point(804, 82);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(64, 60);
            this.btnNum4.TabIndex = 161;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnQuotation
            // 
            this.btnQuotation.AccessibleName = "\"";
            this.btnQuotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuotation.Location = new System.Drawing.Point(518, 153);
            this.btnQuotation.Name = "btnQuotation";
            this.btnQuotation.Size = new System.Drawing.Size(45, 60);
            this.btnQuotation.TabIndex = 160;
            this.btnQuotation.Tag = "Quotation";
            this.btnQuotation.Text = "\"";
            this.btnQuotation.UseVisualStyleBackColor = true;
            // 
            // btnLetterP
            // 
            this.btnLetterP.AccessibleName = "80";
            this.btnLetterP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterP.Location = new System.Drawing.Point(601, 11);
            this.btnLetterP.Name = "btnLetterP";
            this.btnLetterP.Size = new System.Drawing.Size(60, 60);
            this.btnLetterP.TabIndex = 159;
            this.btnLetterP.Tag = "p";
            this.btnLetterP.Text = "p";
            this.btnLetterP.UseVisualStyleBackColor = true;
            // 
            // btnLetterO
            // 
            this.btnLetterO.AccessibleName = "79";
            this.btnLetterO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterO.Location = new System.Drawing.Point(535, 11);
            this.btnLetterO.Name = "btnLetterO";
            this.btnLetterO.Size = new System.Drawing.Size(60, 60);
            this.btnLetterO.TabIndex = 158;
            this.btnLetterO.Tag = "o";
            this.btnLetterO.Text = "o";
            this.btnLetterO.UseVisualStyleBackColor = true;
            // 
            // btnLetterI
            // 
            this.btnLetterI.AccessibleName = "73";
            this.btnLetterI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterI.Location = new System.Drawing.Point(469, 11);
            this.btnLetterI.Name = "btnLetterI";
            this.btnLetterI.Size = new System.Drawing.Size(60, 60);
            this.btnLetterI.TabIndex = 157;
            this.btnLetterI.Tag = "i";
            this.btnLetterI.Text = "i";
            this.btnLetterI.UseVisualStyleBackColor = true;
            // 
            // btnLetterU
            // 
            this.btnLetterU.AccessibleName = "85";
            this.btnLetterU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterU.Location = new System.Drawing.Point(403, 11);
            this.btnLetterU.Name = "btnLetterU";
            this.btnLetterU.Size = new System.Drawing.Size(60, 60);
            this.btnLetterU.TabIndex = 156;
            this.btnLetterU.Tag = "u";
            this.btnLetterU.Text = "u";
            this.btnLetterU.UseVisualStyleBackColor = true;
            // 
            // btnLetterY
            // 
            this.btnLetterY.AccessibleName = "89";
            this.btnLetterY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterY.Location = new System.Drawing.Point(337, 11);
            this.btnLetterY.Name = "btnLetterY";
            this.btnLetterY.Size = new System.Drawing.Size(60, 60);
            this.btnLetterY.TabIndex = 155;
            this.btnLetterY.Tag = "y";
            this.btnLetterY.Text = "y";
            this.btnLetterY.UseVisualStyleBackColor = true;
            // 
            // btnLetterT
            // 
            this.btnLetterT.AccessibleName = "84";
            this.btnLetterT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterT.Location = new System.Drawing.Point(271, 11);
            this.btnLetterT.Name = "btnLetterT";
            this.btnLetterT.Size = new System.Drawing.Size(60, 60);
            this.btnLetterT.TabIndex = 154;
            this.btnLetterT.Tag = "t";
            this.btnLetterT.Text = "t";
            this.btnLetterT.UseVisualStyleBackColor = true;
            // 
            // btnLetterR
            // 
            this.btnLetterR.AccessibleName = "82";
            this.btnLetterR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterR.Location = new System.Drawing.Point(205, 11);
            this.btnLetterR.Name = "btnLetterR";
            this.btnLetterR.Size = new System.Drawing.Size(60, 60);
            this.btnLetterR.TabIndex = 153;
            this.btnLetterR.Tag = "r";
            this.btnLetterR.Text = "r";
            this.btnLetterR.UseVisualStyleBackColor = true;
            // 
            // btnLetterE
            // 
            this.btnLetterE.AccessibleName = "69";
            this.btnLetterE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterE.Location = new System.Drawing.Point(139, 11);
            this.btnLetterE.Name = "btnLetterE";
            this.btnLetterE.Size = new System.Drawing.Size(60, 60);
            this.btnLetterE.TabIndex = 152;
            this.btnLetterE.Tag = "e";
            this.btnLetterE.Text = "e";
            this.btnLetterE.UseVisualStyleBackColor = true;
            // 
            // btnLetterW
            // 
            this.btnLetterW.AccessibleName = "87";
            this.btnLetterW.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnLetterW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterW.Location = new System.Drawing.Point(73, 11);
            this.btnLetterW.Name = "btnLetterW";
            this.btnLetterW.Size = new System.Drawing.Size(60, 60);
            this.btnLetterW.TabIndex = 151;
            this.btnLetterW.Tag = "w";
            this.btnLetterW.Text = "w";
            this.btnLetterW.UseVisualStyleBackColor = true;
            // 
            // btnLetterQ
            // 
            this.btnLetterQ.AccessibleDescription = "q";
            this.btnLetterQ.AccessibleName = "81";
            this.btnLetterQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterQ.Location = new System.Drawing.Point(7, 11);
            this.btnLetterQ.Name = "btnLetterQ";
            this.btnLetterQ.Size = new System.Drawing.Size(60, 60);
            this.btnLetterQ.TabIndex = 150;
            this.btnLetterQ.Tag = "q";
            this.btnLetterQ.Text = "q";
            this.btnLetterQ.UseVisualStyleBackColor = true;
            // 
            // btnTab
            // 
            this.btnTab.AccessibleName = "9";
            this.btnTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab.Location = new System.Drawing.Point(667, 82);
            this.btnTab.Name = "btnTab";
            this.btnTab.Size = new System.Drawing.Size(60, 60);
            this.btnTab.TabIndex = 149;
            this.btnTab.Tag = "Tab";
            this.btnTab.Text = "Tab";
            this.btnTab.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Location = new System.Drawing.Point(952, 11);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(64, 60);
            this.btnNum3.TabIndex = 148;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            // 
            // btnNum2
            // 
            this.btnNum2.AccessibleName = "50";
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Location = new System.Drawing.Point(878, 11);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(64, 60);
            this.btnNum2.TabIndex = 147;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            // 
            // btnNum1
            // 
            this.btnNum1.AccessibleName = "49";
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Location = new System.Drawing.Point(804, 11);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(64, 60);
            this.btnNum1.TabIndex = 146;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "8";
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(667, 11);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(128, 60);
            this.btnDel.TabIndex = 145;
            this.btnDel.Tag = "Del";
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnQuestion
            // 
            this.btnQuestion.AccessibleName = "?";
            this.btnQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuestion.Location = new System.Drawing.Point(700, 224);
            this.btnQuestion.Name = "btnQuestion";
            this.btnQuestion.Size = new System.Drawing.Size(45, 60);
            this.btnQuestion.TabIndex = 144;
            this.btnQuestion.Tag = "Question";
            this.btnQuestion.Text = "?";
            this.btnQuestion.UseVisualStyleBackColor = true;
            // 
            // btnDoubleQuotation
            // 
            this.btnDoubleQuotation.AccessibleName = ";";
            this.btnDoubleQuotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDoubleQuotation.Location = new System.Drawing.Point(649, 224);
            this.btnDoubleQuotation.Name = "btnDoubleQuotation";
            this.btnDoubleQuotation.Size = new System.Drawing.Size(45, 60);
            this.btnDoubleQuotation.TabIndex = 143;
            this.btnDoubleQuotation.Tag = "DoubleQuotation";
            this.btnDoubleQuotation.Text = ";";
            this.btnDoubleQuotation.UseVisualStyleBackColor = true;
            // 
            // btnColo
            // 
            this.btnColo.AccessibleName = ":";
            this.btnColo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColo.Location = new System.Drawing.Point(597, 224);
            this.btnColo.Name = "btnColo";
            this.btnColo.Size = new System.Drawing.Size(45, 60);
            this.btnColo.TabIndex = 142;
            this.btnColo.Tag = "Colo";
            this.btnColo.Text = ":";
            this.btnColo.UseVisualStyleBackColor = true;
            // 
            // btnPlus
            // 
            this.btnPlus.AccessibleName = "107";
            this.btnPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlus.Location = new System.Drawing.Point(547, 224);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(45, 60);
            this.btnPlus.TabIndex = 141;
            this.btnPlus.Tag = "Plus";
            this.btnPlus.Text = "+";
            this.btnPlus.UseVisualStyleBackColor = true;
            // 
            // btnMinus
            // 
            this.btnMinus.AccessibleName = "109";
            this.btnMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinus.Location = new System.Drawing.Point(497, 224);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(45, 60);
            this.btnMinus.TabIndex = 140;
            this.btnMinus.Tag = "Minus";
            this.btnMinus.Text = "-";
            this.btnMinus.UseVisualStyleBackColor = true;
            // 
            // btnRightParenthesis
            // 
            this.btnRightParenthesis.AccessibleName = ")";
            this.btnRightParenthesis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightParenthesis.Location = new System.Drawing.Point(447, 224);
            this.btnRightParenthesis.Name = "btnRightParenthesis";
            this.btnRightParenthesis.Size = new System.Drawing.Size(45, 60);
            this.btnRightParenthesis.TabIndex = 139;
            this.btnRightParenthesis.Tag = "RightParenthesis";
            this.btnRightParenthesis.Text = ")";
            this.btnRightParenthesis.UseVisualStyleBackColor = true;
            // 
            // btnLeftParenthesis
            // 
            this.btnLeftParenthesis.AccessibleName = "(";
            this.btnLeftParenthesis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftParenthesis.Location = new System.Drawing.Point(397, 224);
            this.btnLeftParenthesis.Name = "btnLeftParenthesis";
            this.btnLeftParenthesis.Size = new System.Drawing.Size(45, 60);
            this.btnLeftParenthesis.TabIndex = 138;
            this.btnLeftParenthesis.Tag = "LeftParenthesis";
            this.btnLeftParenthesis.Text = "(";
            this.btnLeftParenthesis.UseVisualStyleBackColor = true;
            // 
            // btnAsterisk
            // 
            this.btnAsterisk.AccessibleName = "*";
            this.btnAsterisk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAsterisk.Location = new System.Drawing.Point(347, 224);
            this.btnAsterisk.Name = "btnAsterisk";
            this.btnAsterisk.Size = new System.Drawing.Size(45, 60);
            this.btnAsterisk.TabIndex = 137;
            this.btnAsterisk.Tag = "Asterisk";
            this.btnAsterisk.Text = "*";
            this.btnAsterisk.UseVisualStyleBackColor = true;
            // 
            // btnCent
            // 
            this.btnCent.AccessibleName = "%";
            this.btnCent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCent.Location = new System.Drawing.Point(297, 224);
            this.btnCent.Name = "btnCent";
            this.btnCent.Size = new System.Drawing.Size(45, 60);
            this.btnCent.TabIndex = 136;
            this.btnCent.Tag = "Cent";
            this.btnCent.Text = "%";
            this.btnCent.UseVisualStyleBackColor = true;
            // 
            // btnStrict
            // 
            this.btnStrict.AccessibleName = "#";
            this.btnStrict.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStrict.Location = new System.Drawing.Point(247, 224);
            this.btnStrict.Name = "btnStrict";
            this.btnStrict.Size = new System.Drawing.Size(45, 60);
            this.btnStrict.TabIndex = 135;
            this.btnStrict.Tag = "Strict";
            this.btnStrict.Text = "#";
            this.btnStrict.UseVisualStyleBackColor = true;
            // 
            // btnYou
            // 
            this.btnYou.AccessibleName = "@";
            this.btnYou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYou.Location = new System.Drawing.Point(197, 224);
            this.btnYou.Name = "btnYou";
            this.btnYou.Size = new System.Drawing.Size(45, 60);
            this.btnYou.TabIndex = 134;
            this.btnYou.Tag = "You";
            this.btnYou.Text = "@";
            this.btnYou.UseVisualStyleBackColor = true;
            // 
            // btnExclamation
            // 
            this.btnExclamation.AccessibleDescription = "!";
            this.btnExclamation.AccessibleName = "!";
            this.btnExclamation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExclamation.Location = new System.Drawing.Point(147, 224);
            this.btnExclamation.Name = "btnExclamation";
            this.btnExclamation.Size = new System.Drawing.Size(45, 60);
            this.btnExclamation.TabIndex = 133;
            this.btnExclamation.Tag = "Exclamation";
            this.btnExclamation.Text = "!";
            this.btnExclamation.UseVisualStyleBackColor = true;
            // 
            // btnleft
            // 
            this.btnleft.AccessibleDescription = "\\";
            this.btnleft.AccessibleName = "\\";
            this.btnleft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnleft.Location = new System.Drawing.Point(97, 224);
            this.btnleft.Name = "btnleft";
            this.btnleft.Size = new System.Drawing.Size(45, 60);
            this.btnleft.TabIndex = 132;
            this.btnleft.Tag = "left";
            this.btnleft.Text = "\\";
            this.btnleft.UseVisualStyleBackColor = true;
            // 
            // btnTriangle
            // 
            this.btnTriangle.AccessibleName = "38";
            this.btnTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTriangle.Location = new System.Drawing.Point(7, 224);
            this.btnTriangle.Name = "btnTriangle";
            this.btnTriangle.Size = new System.Drawing.Size(85, 60);
            this.btnTriangle.TabIndex = 131;
            this.btnTriangle.Tag = "Triangle";
            this.btnTriangle.Text = "▼";
            this.btnTriangle.UseVisualStyleBackColor = true;
            this.btnTriangle.Visible = false;
            this.btnTriangle.Click += new System.EventHandler(this.btnTriangle_Click);
            // 
            // UCkeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(171, 217, 246);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnColon);
            this.Controls.Add(this.btndot);
            this.Controls.Add(this.btnLetterM);
            this.Controls.Add(this.btnLetterN);
            this.Controls.Add(this.btnLetterB);
            this.Controls.Add(this.btnLetterV);
            this.Controls.Add(this.btnLetterC);
            this.Controls.Add(this.btnLetterX);
            this.Controls.Add(this.btnLetterZ);
            this.Controls.Add(this.btnInput);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnLetterL);
            this.Controls.Add(this.btnLetterK);
            this.Controls.Add(this.btnLetterJ);
            this.Controls.Add(this.btnLetterH);
            this.Controls.Add(this.btnLetterG);
            this.Controls.Add(this.btnLetterF);
            this.Controls.Add(this.btnLetterD);
            this.Controls.Add(this.btnLetterS);
            this.Controls.Add(this.btnLetterA);
            this.Controls.Add(this.btnBig);
            this.Controls.Add(this.btnNumDot);
            this.Controls.Add(this.btnNum00);
            this.Controls.Add(this.btnNum0);
            this.Controls.Add(this.btnNum9);
            this.Controls.Add(this.btnNum8);
            this.Controls.Add(this.btnNum7);
            this.Controls.Add(this.btnNum6);
            this.Controls.Add(this.btnNum5);
            this.Controls.Add(this.btnNum4);
            this.Controls.Add(this.btnQuotation);
            this.Controls.Add(this.btnLetterP);
            this.Controls.Add(this.btnLetterO);
            this.Controls.Add(this.btnLetterI);
            this.Controls.Add(this.btnLetterU);
            this.Controls.Add(this.btnLetterY);
            this.Controls.Add(this.btnLetterT);
            this.Controls.Add(this.btnLetterR);
            this.Controls.Add(this.btnLetterE);
            this.Controls.Add(this.btnLetterW);
            this.Controls.Add(this.btnLetterQ);
            this.Controls.Add(this.btnTab);
            this.Controls.Add(this.btnNum3);
            this.Controls.Add(this.btnNum2);
            this.Controls.Add(this.btnNum1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnQuestion);
            this.Controls.Add(this.btnDoubleQuotation);
            this.Controls.Add(this.btnColo);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.btnRightParenthesis);
            this.Controls.Add(this.btnLeftParenthesis);
            this.Controls.Add(this.btnAsterisk);
            this.Controls.Add(this.btnCent);
            this.Controls.Add(this.btnStrict);
            this.Controls.Add(this.btnYou);
            this.Controls.Add(this.btnExclamation);
            this.Controls.Add(this.btnleft);
            this.Controls.Add(this.btnTriangle);
            this.Name = "UCkeyboard";
            this.Size = new System.Drawing.Size(1024, 295);
            this.Load += new System.EventHandler(this.UCkeyboard_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnColon;
        private System.Windows.Forms.Button btndot;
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
        private System.Windows.Forms.Button btnBig;
        private System.Windows.Forms.Button btnNumDot;
        private System.Windows.Forms.Button btnNum00;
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
        private System.Windows.Forms.Button btnTab;
        private System.Windows.Forms.Button btnNum3;
        private System.Windows.Forms.Button btnNum2;
        private System.Windows.Forms.Button btnNum1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnQuestion;
        private System.Windows.Forms.Button btnDoubleQuotation;
        private System.Windows.Forms.Button btnColo;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Button btnRightParenthesis;
        private System.Windows.Forms.Button btnLeftParenthesis;
        private System.Windows.Forms.Button btnAsterisk;
        private System.Windows.Forms.Button btnCent;
        private System.Windows.Forms.Button btnStrict;
        private System.Windows.Forms.Button btnYou;
        private System.Windows.Forms.Button btnExclamation;
        private System.Windows.Forms.Button btnleft;
        private System.Windows.Forms.Button btnTriangle;
    }
}
