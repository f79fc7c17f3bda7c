namespace DrasaRia
{
    partial class FrmKeyboard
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKeyboard));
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
            this.btnTriangle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.AccessibleName = "32";
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(593, 165);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(48, 48);
            this.btnUp.TabIndex = 239;
            this.btnUp.Tag = "Up";
            this.btnUp.Text = "︺";
            this.btnUp.UseVisualStyleBackColor = true;
            // 
            // btnRight
            // 
            this.btnRight.AccessibleName = "/";
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRight.Location = new System.Drawing.Point(539, 165);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(48, 48);
            this.btnRight.TabIndex = 238;
            this.btnRight.Tag = "Right";
            this.btnRight.Text = "/";
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // btnColon
            // 
            this.btnColon.AccessibleName = ",";
            this.btnColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColon.Location = new System.Drawing.Point(488, 165);
            this.btnColon.Name = "btnColon";
            this.btnColon.Size = new System.Drawing.Size(48, 48);
            this.btnColon.TabIndex = 237;
            this.btnColon.Tag = "Colon";
            this.btnColon.Text = ",";
            this.btnColon.UseVisualStyleBackColor = true;
            // 
            // btndot
            // 
            this.btndot.AccessibleName = "110";
            this.btndot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btndot.Location = new System.Drawing.Point(437, 165);
            this.btndot.Name = "btndot";
            this.btndot.Size = new System.Drawing.Size(48, 48);
            this.btndot.TabIndex = 236;
            this.btndot.Tag = "dot";
            this.btndot.Text = ".";
            this.btndot.UseVisualStyleBackColor = true;
            // 
            // btnLetterM
            // 
            this.btnLetterM.AccessibleName = "77";
            this.btnLetterM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterM.Location = new System.Drawing.Point(386, 165);
            this.btnLetterM.Name = "btnLetterM";
            this.btnLetterM.Size = new System.Drawing.Size(48, 48);
            this.btnLetterM.TabIndex = 235;
            this.btnLetterM.Tag = "m";
            this.btnLetterM.Text = "m";
            this.btnLetterM.UseVisualStyleBackColor = true;
            // 
            // btnLetterN
            // 
            this.btnLetterN.AccessibleName = "78";
            this.btnLetterN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterN.Location = new System.Drawing.Point(335, 165);
            this.btnLetterN.Name = "btnLetterN";
            this.btnLetterN.Size = new System.Drawing.Size(48, 48);
            this.btnLetterN.TabIndex = 234;
            this.btnLetterN.Tag = "n";
            this.btnLetterN.Text = "n";
            this.btnLetterN.UseVisualStyleBackColor = true;
            // 
            // btnLetterB
            // 
            this.btnLetterB.AccessibleName = "66";
            this.btnLetterB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterB.Location = new System.Drawing.Point(284, 165);
            this.btnLetterB.Name = "btnLetterB";
            this.btnLetterB.Size = new System.Drawing.Size(48, 48);
            this.btnLetterB.TabIndex = 233;
            this.btnLetterB.Tag = "b";
            this.btnLetterB.Text = "b";
            this.btnLetterB.UseVisualStyleBackColor = true;
            // 
            // btnLetterV
            // 
            this.btnLetterV.AccessibleName = "86";
            this.btnLetterV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterV.Location = new System.Drawing.Point(233, 165);
            this.btnLetterV.Name = "btnLetterV";
            this.btnLetterV.Size = new System.Drawing.Size(48, 48);
            this.btnLetterV.TabIndex = 232;
            this.btnLetterV.Tag = "v";
            this.btnLetterV.Text = "v";
            this.btnLetterV.UseVisualStyleBackColor = true;
            // 
            // btnLetterC
            // 
            this.btnLetterC.AccessibleName = "67";
            this.btnLetterC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterC.Location = new System.Drawing.Point(182, 165);
            this.btnLetterC.Name = "btnLetterC";
            this.btnLetterC.Size = new System.Drawing.Size(48, 48);
            this.btnLetterC.TabIndex = 231;
            this.btnLetterC.Tag = "c";
            this.btnLetterC.Text = "c";
            this.btnLetterC.UseVisualStyleBackColor = true;
            // 
            // btnLetterX
            // 
            this.btnLetterX.AccessibleName = "88";
            this.btnLetterX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterX.Location = new System.Drawing.Point(131, 165);
            this.btnLetterX.Name = "btnLetterX";
            this.btnLetterX.Size = new System.Drawing.Size(48, 48);
            this.btnLetterX.TabIndex = 230;
            this.btnLetterX.Tag = "x";
            this.btnLetterX.Text = "x";
            this.btnLetterX.UseVisualStyleBackColor = true;
            // 
            // btnLetterZ
            // 
            this.btnLetterZ.AccessibleName = "90";
            this.btnLetterZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterZ.Location = new System.Drawing.Point(80, 165);
            this.btnLetterZ.Name = "btnLetterZ";
            this.btnLetterZ.Size = new System.Drawing.Size(48, 48);
            this.btnLetterZ.TabIndex = 229;
            this.btnLetterZ.Tag = "z";
            this.btnLetterZ.Text = "z";
            this.btnLetterZ.UseVisualStyleBackColor = true;
            // 
            // btnInput
            // 
            this.btnInput.AccessibleName = "11";
            this.btnInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInput.Location = new System.Drawing.Point(7, 165);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(70, 48);
            this.btnInput.TabIndex = 228;
            this.btnInput.Tag = "Input";
            this.btnInput.Text = "输入法";
            this.btnInput.UseVisualStyleBackColor = true;
            this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleName = "13";
            this.btnEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnter.Location = new System.Drawing.Point(543, 111);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(99, 48);
            this.btnEnter.TabIndex = 227;
            this.btnEnter.Tag = "ENTER";
            this.btnEnter.Text = "ENTER";
            this.btnEnter.UseVisualStyleBackColor = true;
            // 
            // btnLetterL
            // 
            this.btnLetterL.AccessibleName = "76";
            this.btnLetterL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterL.Location = new System.Drawing.Point(492, 112);
            this.btnLetterL.Name = "btnLetterL";
            this.btnLetterL.Size = new System.Drawing.Size(48, 48);
            this.btnLetterL.TabIndex = 226;
            this.btnLetterL.Tag = "l";
            this.btnLetterL.Text = "l";
            this.btnLetterL.UseVisualStyleBackColor = true;
            // 
            // btnLetterK
            // 
            this.btnLetterK.AccessibleName = "75";
            this.btnLetterK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterK.Location = new System.Drawing.Point(441, 111);
            this.btnLetterK.Name = "btnLetterK";
            this.btnLetterK.Size = new System.Drawing.Size(48, 48);
            this.btnLetterK.TabIndex = 225;
            this.btnLetterK.Tag = "k";
            this.btnLetterK.Text = "k";
            this.btnLetterK.UseVisualStyleBackColor = true;
            // 
            // btnLetterJ
            // 
            this.btnLetterJ.AccessibleName = "74";
            this.btnLetterJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterJ.Location = new System.Drawing.Point(390, 111);
            this.btnLetterJ.Name = "btnLetterJ";
            this.btnLetterJ.Size = new System.Drawing.Size(48, 48);
            this.btnLetterJ.TabIndex = 224;
            this.btnLetterJ.Tag = "j";
            this.btnLetterJ.Text = "j";
            this.btnLetterJ.UseVisualStyleBackColor = true;
            // 
            // btnLetterH
            // 
            this.btnLetterH.AccessibleName = "72";
            this.btnLetterH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterH.Location = new System.Drawing.Point(339, 112);
            this.btnLetterH.Name = "btnLetterH";
            this.btnLetterH.Size = new System.Drawing.Size(48, 48);
            this.btnLetterH.TabIndex = 223;
            this.btnLetterH.Tag = "h";
            this.btnLetterH.Text = "h";
            this.btnLetterH.UseVisualStyleBackColor = true;
            // 
            // btnLetterG
            // 
            this.btnLetterG.AccessibleName = "71";
            this.btnLetterG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterG.Location = new System.Drawing.Point(288, 111);
            this.btnLetterG.Name = "btnLetterG";
            this.btnLetterG.Size = new System.Drawing.Size(48, 48);
            this.btnLetterG.TabIndex = 222;
            this.btnLetterG.Tag = "g";
            this.btnLetterG.Text = "g";
            this.btnLetterG.UseVisualStyleBackColor = true;
            // 
            // btnLetterF
            // 
            this.btnLetterF.AccessibleName = "70";
            this.btnLetterF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterF.Location = new System.Drawing.Point(237, 111);
            this.btnLetterF.Name = "btnLetterF";
            this.btnLetterF.Size = new System.Drawing.Size(48, 48);
            this.btnLetterF.TabIndex = 221;
            this.btnLetterF.Tag = "f";
            this.btnLetterF.Text = "f";
            this.btnLetterF.UseVisualStyleBackColor = true;
            // 
            // btnLetterD
            // 
            this.btnLetterD.AccessibleName = "68";
            this.btnLetterD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterD.Location = new System.Drawing.Point(186, 111);
            this.btnLetterD.Name = "btnLetterD";
            this.btnLetterD.Size = new System.Drawing.Size(48, 48);
            this.btnLetterD.TabIndex = 220;
            this.btnLetterD.Tag = "d";
            this.btnLetterD.Text = "d";
            this.btnLetterD.UseVisualStyleBackColor = true;
            // 
            // btnLetterS
            // 
            this.btnLetterS.AccessibleName = "83";
            this.btnLetterS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterS.Location = new System.Drawing.Point(135, 112);
            this.btnLetterS.Name = "btnLetterS";
            this.btnLetterS.Size = new System.Drawing.Size(48, 48);
            this.btnLetterS.TabIndex = 219;
            this.btnLetterS.Tag = "s";
            this.btnLetterS.Text = "s";
            this.btnLetterS.UseVisualStyleBackColor = true;
            // 
            // btnLetterA
            // 
            this.btnLetterA.AccessibleName = "65";
            this.btnLetterA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterA.Location = new System.Drawing.Point(84, 112);
            this.btnLetterA.Name = "btnLetterA";
            this.btnLetterA.Size = new System.Drawing.Size(48, 48);
            this.btnLetterA.TabIndex = 218;
            this.btnLetterA.Tag = "a";
            this.btnLetterA.Text = "a";
            this.btnLetterA.UseVisualStyleBackColor = true;
            // 
            // btnBig
            // 
            this.btnBig.AccessibleName = "20";
            this.btnBig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBig.Location = new System.Drawing.Point(7, 112);
            this.btnBig.Name = "btnBig";
            this.btnBig.Size = new System.Drawing.Size(70, 48);
            this.btnBig.TabIndex = 217;
            this.btnBig.Tag = "Big";
            this.btnBig.Text = "大写";
            this.btnBig.UseVisualStyleBackColor = true;
            this.btnBig.Click += new System.EventHandler(this.btnBig_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.AccessibleName = "48";
            this.btnNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum0.Location = new System.Drawing.Point(520, 7);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Size = new System.Drawing.Size(48, 48);
            this.btnNum0.TabIndex = 216;
            this.btnNum0.Tag = "0";
            this.btnNum0.Text = "0";
            this.btnNum0.UseVisualStyleBackColor = true;
            // 
            // btnNum9
            // 
            this.btnNum9.AccessibleName = "57";
            this.btnNum9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum9.Location = new System.Drawing.Point(468, 7);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Size = new System.Drawing.Size(48, 48);
            this.btnNum9.TabIndex = 215;
            this.btnNum9.Tag = "9";
            this.btnNum9.Text = "9";
            this.btnNum9.UseVisualStyleBackColor = true;
            // 
            // btnNum8
            // 
            this.btnNum8.AccessibleName = "56";
            this.btnNum8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum8.Location = new System.Drawing.Point(416, 7);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Size = new System.Drawing.Size(48, 48);
            this.btnNum8.TabIndex = 214;
            this.btnNum8.Tag = "8";
            this.btnNum8.Text = "8";
            this.btnNum8.UseVisualStyleBackColor = true;
            // 
            // btnNum7
            // 
            this.btnNum7.AccessibleName = "55";
            this.btnNum7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum7.Location = new System.Drawing.Point(364, 7);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Size = new System.Drawing.Size(48, 48);
            this.btnNum7.TabIndex = 213;
            this.btnNum7.Tag = "7";
            this.btnNum7.Text = "7";
            this.btnNum7.UseVisualStyleBackColor = true;
            // 
            // btnNum6
            // 
            this.btnNum6.AccessibleName = "54";
            this.btnNum6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum6.Location = new System.Drawing.Point(312, 7);
            this.btnNum6.Name = "btnNum6";
            this.btnNum6.Size = new System.Drawing.Size(48, 48);
            this.btnNum6.TabIndex = 212;
            this.btnNum6.Tag = "6";
            this.btnNum6.Text = "6";
            this.btnNum6.UseVisualStyleBackColor = true;
            // 
            // btnNum5
            // 
            this.btnNum5.AccessibleName = "53";
            this.btnNum5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum5.Location = new System.Drawing.Point(260, 7);
            this.btnNum5.Name = "btnNum5";
            this.btnNum5.Size = new System.Drawing.Size(48, 48);
            this.btnNum5.TabIndex = 211;
            this.btnNum5.Tag = "5";
            this.btnNum5.Text = "5";
            this.btnNum5.UseVisualStyleBackColor = true;
            // 
            // btnNum4
            // 
            this.btnNum4.AccessibleName = "52";
            this.btnNum4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum4.Location = new System.Drawing.Point(208, 7);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Size = new System.Drawing.Size(48, 48);
            this.btnNum4.TabIndex = 210;
            this.btnNum4.Tag = "4";
            this.btnNum4.Text = "4";
            this.btnNum4.UseVisualStyleBackColor = true;
            // 
            // btnQuotation
            // 
            this.btnQuotation.AccessibleName = "\"";
            this.btnQuotation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuotation.Location = new System.Drawing.Point(594, 59);
            this.btnQuotation.Name = "btnQuotation";
            this.btnQuotation.Size = new System.Drawing.Size(48, 48);
            this.btnQuotation.TabIndex = 209;
            this.btnQuotation.Tag = "Quotation";
            this.btnQuotation.Text = "\"";
            this.btnQuotation.UseVisualStyleBackColor = true;
            // 
            // btnLetterP
            // 
            this.btnLetterP.AccessibleName = "80";
            this.btnLetterP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterP.Location = new System.Drawing.Point(542, 59);
            this.btnLetterP.Name = "btnLetterP";
            this.btnLetterP.Size = new System.Drawing.Size(48, 48);
            this.btnLetterP.TabIndex = 208;
            this.btnLetterP.Tag = "p";
            this.btnLetterP.Text = "p";
            this.btnLetterP.UseVisualStyleBackColor = true;
            // 
            // btnLetterO
            // 
            this.btnLetterO.AccessibleName = "79";
            this.btnLetterO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterO.Location = new System.Drawing.Point(491, 59);
            this.btnLetterO.Name = "btnLetterO";
            this.btnLetterO.Size = new System.Drawing.Size(48, 48);
            this.btnLetterO.TabIndex = 207;
            this.btnLetterO.Tag = "o";
            this.btnLetterO.Text = "o";
            this.btnLetterO.UseVisualStyleBackColor = true;
            // 
            // btnLetterI
            // 
            this.btnLetterI.AccessibleName = "73";
            this.btnLetterI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterI.Location = new System.Drawing.Point(440, 59);
            this.btnLetterI.Name = "btnLetterI";
            this.btnLetterI.Size = new System.Drawing.Size(48, 48);
            this.btnLetterI.TabIndex = 206;
            this.btnLetterI.Tag = "i";
            this.btnLetterI.Text = "i";
            this.btnLetterI.UseVisualStyleBackColor = true;
            // 
            // btnLetterU
            // 
            this.btnLetterU.AccessibleName = "85";
            this.btnLetterU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterU.Location = new System.Drawing.Point(389, 59);
            this.btnLetterU.Name = "btnLetterU";
            this.btnLetterU.Size = new System.Drawing.Size(48, 48);
            this.btnLetterU.TabIndex = 205;
            this.btnLetterU.Tag = "u";
            this.btnLetterU.Text = "u";
            this.btnLetterU.UseVisualStyleBackColor = true;
            // 
            // btnLetterY
            // 
            this.btnLetterY.AccessibleName = "89";
            this.btnLetterY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterY.Location = new System.Drawing.Point(338, 59);
            this.btnLetterY.Name = "btnLetterY";
            this.btnLetterY.Size = new System.Drawing.Size(48, 48);
            this.btnLetterY.TabIndex = 204;
            this.btnLetterY.Tag = "y";
            this.btnLetterY.Text = "y";
            this.btnLetterY.UseVisualStyleBackColor = true;
            // 
            // btnLetterT
            // 
            this.btnLetterT.AccessibleName = "84";
            this.btnLetterT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterT.Location = new System.Drawing.Point(287, 59);
            this.btnLetterT.Name = "btnLetterT";
            this.btnLetterT.Size = new System.Drawing.Size(48, 48);
            this.btnLetterT.TabIndex = 203;
            this.btnLetterT.Tag = "t";
            this.btnLetterT.Text = "t";
            this.btnLetterT.UseVisualStyleBackColor = true;
            // 
            // btnLetterR
            // 
            this.btnLetterR.AccessibleName = "82";
            this.btnLetterR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterR.Location = new System.Drawing.Point(236, 59);
            this.btnLetterR.Name = "btnLetterR";
            this.btnLetterR.Size = new System.Drawing.Size(48, 48);
            this.btnLetterR.TabIndex = 202;
            this.btnLetterR.Tag = "r";
            this.btnLetterR.Text = "r";
            this.btnLetterR.UseVisualStyleBackColor = true;
            // 
            // btnLetterE
            // 
            this.btnLetterE.AccessibleName = "69";
            this.btnLetterE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterE.Location = new System.Drawing.Point(185, 59);
            this.btnLetterE.Name = "btnLetterE";
            this.btnLetterE.Size = new System.Drawing.Size(48, 48);
            this.btnLetterE.TabIndex = 201;
            this.btnLetterE.Tag = "e";
            this.btnLetterE.Text = "e";
            this.btnLetterE.UseVisualStyleBackColor = true;
            // 
            // btnLetterW
            // 
            this.btnLetterW.AccessibleName = "87";
            this.btnLetterW.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnLetterW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterW.Location = new System.Drawing.Point(134, 59);
            this.btnLetterW.Name = "btnLetterW";
            this.btnLetterW.Size = new System.Drawing.Size(48, 48);
            this.btnLetterW.TabIndex = 200;
            this.btnLetterW.Tag = "w";
            this.btnLetterW.Text = "w";
            this.btnLetterW.UseVisualStyleBackColor = true;
            // 
            // btnLetterQ
            // 
            this.btnLetterQ.AccessibleDescription = "q";
            this.btnLetterQ.AccessibleName = "81";
            this.btnLetterQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLetterQ.Location = new System.Drawing.Point(83, 59);
            this.btnLetterQ.Name = "btnLetterQ";
            this.btnLetterQ.Size = new System.Drawing.Size(48, 48);
            this.btnLetterQ.TabIndex = 199;
            this.btnLetterQ.Tag = "q";
            this.btnLetterQ.Text = "q";
            this.btnLetterQ.UseVisualStyleBackColor = true;
            // 
            // btnTab
            // 
            this.btnTab.AccessibleName = "9";
            this.btnTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTab.Location = new System.Drawing.Point(7, 59);
            this.btnTab.Name = "btnTab";
            this.btnTab.Size = new System.Drawing.Size(70, 48);
            this.btnTab.TabIndex = 198;
            this.btnTab.Tag = "Tab";
            this.btnTab.Text = "Tab";
            this.btnTab.UseVisualStyleBackColor = true;
            // 
            // btnNum3
            // 
            this.btnNum3.AccessibleName = "51";
            this.btnNum3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum3.Location = new System.Drawing.Point(156, 7);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Size = new System.Drawing.Size(48, 48);
            this.btnNum3.TabIndex = 197;
            this.btnNum3.Tag = "3";
            this.btnNum3.Text = "3";
            this.btnNum3.UseVisualStyleBackColor = true;
            // 
            // btnNum2
            // 
            this.btnNum2.AccessibleName = "50";
            this.btnNum2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum2.Location = new System.Drawing.Point(104, 7);
            this.btnNum2.Name = "btnNum2";
            this.btnNum2.Size = new System.Drawing.Size(48, 48);
            this.btnNum2.TabIndex = 196;
            this.btnNum2.Tag = "2";
            this.btnNum2.Text = "2";
            this.btnNum2.UseVisualStyleBackColor = true;
            // 
            // btnNum1
            // 
            this.btnNum1.AccessibleName = "49";
            this.btnNum1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNum1.Location = new System.Drawing.Point(52, 7);
            this.btnNum1.Name = "btnNum1";
            this.btnNum1.Size = new System.Drawing.Size(48, 48);
            this.btnNum1.TabIndex = 195;
            this.btnNum1.Tag = "1";
            this.btnNum1.Text = "1";
            this.btnNum1.UseVisualStyleBackColor = true;
            // 
            // btnDel
            // 
            this.btnDel.AccessibleName = "8";
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Location = new System.Drawing.Point(572, 7);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(70, 48);
            this.btnDel.TabIndex = 194;
            this.btnDel.Tag = "Del";
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            // 
            // btnTriangle
            // 
            this.btnTriangle.AccessibleName = "38";
            this.btnTriangle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTriangle.Location = new System.Drawing.Point(7, 7);
            this.btnTriangle.Name = "btnTriangle";
            this.btnTriangle.Size = new System.Drawing.Size(40, 48);
            this.btnTriangle.TabIndex = 193;
            this.btnTriangle.Tag = "Triangle";
            this.btnTriangle.Text = "▼";
            this.btnTriangle.UseVisualStyleBackColor = true;
            this.btnTriangle.Click += new System.EventHandler(this.btnTriangle_Click);
            // 
            // FrmKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(648, 223);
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
            this.Controls.Add(this.btnTriangle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmKeyboard";
            this.ShowInTaskbar = false;
            this.Text = "软键盘";
            this.Load += new System.EventHandler(this.FrmKeyboard_Load);
            this.Shown += new System.EventHandler(this.FrmKeyboard_Shown);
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
        private System.Windows.Forms.Button btnTriangle;
    }
}
