namespace WebIO_TM
{
    partial class frmHouseCode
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
            this.radioHouseA = new System.Windows.Forms.RadioButton();
            this.radioHouseB = new System.Windows.Forms.RadioButton();
            this.radioHouseC = new System.Windows.Forms.RadioButton();
            this.radioHouseD = new System.Windows.Forms.RadioButton();
            this.radioHouseE = new System.Windows.Forms.RadioButton();
            this.radioHouseF = new System.Windows.Forms.RadioButton();
            this.radioHouseG = new System.Windows.Forms.RadioButton();
            this.radioHouseH = new System.Windows.Forms.RadioButton();
            this.radioHouseI = new System.Windows.Forms.RadioButton();
            this.radioHouseJ = new System.Windows.Forms.RadioButton();
            this.radioHouseK = new System.Windows.Forms.RadioButton();
            this.radioHouseL = new System.Windows.Forms.RadioButton();
            this.radioHouseM = new System.Windows.Forms.RadioButton();
            this.radioHouseN = new System.Windows.Forms.RadioButton();
            this.radioHouseO = new System.Windows.Forms.RadioButton();
            this.radioHouseP = new System.Windows.Forms.RadioButton();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioHouseA
            // 
            this.radioHouseA.AutoSize = true;
            this.radioHouseA.Location = new System.Drawing.Point(12, 7);
            this.radioHouseA.Name = "radioHouseA";
            this.radioHouseA.Size = new System.Drawing.Size(32, 17);
            this.radioHouseA.TabIndex = 0;
            this.radioHouseA.TabStop = true;
            this.radioHouseA.Text = "A";
            this.radioHouseA.UseVisualStyleBackColor = true;
            this.radioHouseA.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseB
            // 
            this.radioHouseB.AutoSize = true;
            this.radioHouseB.Location = new System.Drawing.Point(12, 29);
            this.radioHouseB.Name = "radioHouseB";
            this.radioHouseB.Size = new System.Drawing.Size(32, 17);
            this.radioHouseB.TabIndex = 1;
            this.radioHouseB.TabStop = true;
            this.radioHouseB.Text = "B";
            this.radioHouseB.UseVisualStyleBackColor = true;
            this.radioHouseB.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseC
            // 
            this.radioHouseC.AutoSize = true;
            this.radioHouseC.Location = new System.Drawing.Point(12, 52);
            this.radioHouseC.Name = "radioHouseC";
            this.radioHouseC.Size = new System.Drawing.Size(32, 17);
            this.radioHouseC.TabIndex = 2;
            this.radioHouseC.TabStop = true;
            this.radioHouseC.Text = "C";
            this.radioHouseC.UseVisualStyleBackColor = true;
            this.radioHouseC.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseD
            // 
            this.radioHouseD.AutoSize = true;
            this.radioHouseD.Location = new System.Drawing.Point(12, 74);
            this.radioHouseD.Name = "radioHouseD";
            this.radioHouseD.Size = new System.Drawing.Size(33, 17);
            this.radioHouseD.TabIndex = 3;
            this.radioHouseD.TabStop = true;
            this.radioHouseD.Text = "D";
            this.radioHouseD.UseVisualStyleBackColor = true;
            this.radioHouseD.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseE
            // 
            this.radioHouseE.AutoSize = true;
            this.radioHouseE.Location = new System.Drawing.Point(12, 97);
            this.radioHouseE.Name = "radioHouseE";
            this.radioHouseE.Size = new System.Drawing.Size(32, 17);
            this.radioHouseE.TabIndex = 4;
            this.radioHouseE.TabStop = true;
            this.radioHouseE.Text = "E";
            this.radioHouseE.UseVisualStyleBackColor = true;
            this.radioHouseE.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseF
            // 
            this.radioHouseF.AutoSize = true;
            this.radioHouseF.Location = new System.Drawing.Point(12, 120);
            this.radioHouseF.Name = "radioHouseF";
            this.radioHouseF.Size = new System.Drawing.Size(31, 17);
            this.radioHouseF.TabIndex = 5;
            this.radioHouseF.TabStop = true;
            this.radioHouseF.Text = "F";
            this.radioHouseF.UseVisualStyleBackColor = true;
            this.radioHouseF.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseG
            // 
            this.radioHouseG.AutoSize = true;
            this.radioHouseG.Location = new System.Drawing.Point(12, 143);
            this.radioHouseG.Name = "radioHouseG";
            this.radioHouseG.Size = new System.Drawing.Size(33, 17);
            this.radioHouseG.TabIndex = 6;
            this.radioHouseG.TabStop = true;
            this.radioHouseG.Text = "G";
            this.radioHouseG.UseVisualStyleBackColor = true;
            this.radioHouseG.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseH
            // 
            this.radioHouseH.AutoSize = true;
            this.radioHouseH.Location = new System.Drawing.Point(12, 166);
            this.radioHouseH.Name = "radioHouseH";
            this.radioHouseH.Size = new System.Drawing.Size(33, 17);
            this.radioHouseH.TabIndex = 7;
            this.radioHouseH.TabStop = true;
            this.radioHouseH.Text = "H";
            this.radioHouseH.UseVisualStyleBackColor = true;
            this.radioHouseH.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseI
            // 
            this.radioHouseI.AutoSize = true;
            this.radioHouseI.Location = new System.Drawing.Point(12, 189);
            this.radioHouseI.Name = "radioHouseI";
            this.radioHouseI.Size = new System.Drawing.Size(28, 17);
            this.radioHouseI.TabIndex = 8;
            this.radioHouseI.TabStop = true;
            this.radioHouseI.Text = "I";
            this.radioHouseI.UseVisualStyleBackColor = true;
            this.radioHouseI.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseJ
            // 
            this.radioHouseJ.AutoSize = true;
            this.radioHouseJ.Location = new System.Drawing.Point(12, 212);
            this.radioHouseJ.Name = "radioHouseJ";
            this.radioHouseJ.Size = new System.Drawing.Size(30, 17);
            this.radioHouseJ.TabIndex = 9;
            this.radioHouseJ.TabStop = true;
            this.radioHouseJ.Text = "J";
            this.radioHouseJ.UseVisualStyleBackColor = true;
            this.radioHouseJ.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseK
            // 
            this.radioHouseK.AutoSize = true;
            this.radioHouseK.Location = new System.Drawing.Point(12, 234);
            this.radioHouseK.Name = "radioHouseK";
            this.radioHouseK.Size = new System.Drawing.Size(32, 17);
            this.radioHouseK.TabIndex = 10;
            this.radioHouseK.TabStop = true;
            this.radioHouseK.Text = "K";
            this.radioHouseK.UseVisualStyleBackColor = true;
            this.radioHouseK.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseL
            // 
            this.radioHouseL.AutoSize = true;
            this.radioHouseL.Location = new System.Drawing.Point(12, 256);
            this.radioHouseL.Name = "radioHouseL";
            this.radioHouseL.Size = new System.Drawing.Size(31, 17);
            this.radioHouseL.TabIndex = 11;
            this.radioHouseL.TabStop = true;
            this.radioHouseL.Text = "L";
            this.radioHouseL.UseVisualStyleBackColor = true;
            this.radioHouseL.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseM
            // 
            this.radioHouseM.AutoSize = true;
            this.radioHouseM.Location = new System.Drawing.Point(12, 278);
            this.radioHouseM.Name = "radioHouseM";
            this.radioHouseM.Size = new System.Drawing.Size(34, 17);
            this.radioHouseM.TabIndex = 12;
            this.radioHouseM.TabStop = true;
            this.radioHouseM.Text = "M";
            this.radioHouseM.UseVisualStyleBackColor = true;
            this.radioHouseM.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseN
            // 
            this.radioHouseN.AutoSize = true;
            this.radioHouseN.Location = new System.Drawing.Point(12, 300);
            this.radioHouseN.Name = "radioHouseN";
            this.radioHouseN.Size = new System.Drawing.Size(33, 17);
            this.radioHouseN.TabIndex = 13;
            this.radioHouseN.TabStop = true;
            this.radioHouseN.Text = "N";
            this.radioHouseN.UseVisualStyleBackColor = true;
            this.radioHouseN.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseO
            // 
            this.radioHouseO.AutoSize = true;
            this.radioHouseO.Location = new System.Drawing.Point(12, 323);
            this.radioHouseO.Name = "radioHouseO";
            this.radioHouseO.Size = new System.Drawing.Size(33, 17);
            this.radioHouseO.TabIndex = 14;
            this.radioHouseO.TabStop = true;
            this.radioHouseO.Text = "O";
            this.radioHouseO.UseVisualStyleBackColor = true;
            this.radioHouseO.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // radioHouseP
            // 
            this.radioHouseP.AutoSize = true;
            this.radioHouseP.Location = new System.Drawing.Point(12, 346);
            this.radioHouseP.Name = "radioHouseP";
            this.radioHouseP.Size = new System.Drawing.Size(32, 17);
            this.radioHouseP.TabIndex = 15;
            this.radioHouseP.TabStop = true;
            this.radioHouseP.Text = "P";
            this.radioHouseP.UseVisualStyleBackColor = true;
            this.radioHouseP.CheckedChanged += new System.EventHandler(this.radioHouseA_CheckedChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(66, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(24, 350);
            this.cmdOK.TabIndex = 16;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmHouseCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(108, 379);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.radioHouseP);
            this.Controls.Add(this.radioHouseO);
            this.Controls.Add(this.radioHouseN);
            this.Controls.Add(this.radioHouseM);
            this.Controls.Add(this.radioHouseL);
            this.Controls.Add(this.radioHouseK);
            this.Controls.Add(this.radioHouseJ);
            this.Controls.Add(this.radioHouseI);
            this.Controls.Add(this.radioHouseH);
            this.Controls.Add(this.radioHouseG);
            this.Controls.Add(this.radioHouseF);
            this.Controls.Add(this.radioHouseE);
            this.Controls.Add(this.radioHouseD);
            this.Controls.Add(this.radioHouseC);
            this.Controls.Add(this.radioHouseB);
            this.Controls.Add(this.radioHouseA);
            this.Name = "frmHouseCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "House Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton radioHouseA;
        private System.Windows.Forms.RadioButton radioHouseB;
        private System.Windows.Forms.RadioButton radioHouseC;
        private System.Windows.Forms.RadioButton radioHouseD;
        private System.Windows.Forms.RadioButton radioHouseE;
        private System.Windows.Forms.RadioButton radioHouseF;
        private System.Windows.Forms.RadioButton radioHouseG;
        private System.Windows.Forms.RadioButton radioHouseH;
        private System.Windows.Forms.RadioButton radioHouseI;
        private System.Windows.Forms.RadioButton radioHouseJ;
        private System.Windows.Forms.RadioButton radioHouseK;
        private System.Windows.Forms.RadioButton radioHouseL;
        private System.Windows.Forms.RadioButton radioHouseM;
        private System.Windows.Forms.RadioButton radioHouseN;
        private System.Windows.Forms.RadioButton radioHouseO;
        private System.Windows.Forms.RadioButton radioHouseP;
        private System.Windows.Forms.Button cmdOK;
    }
}
