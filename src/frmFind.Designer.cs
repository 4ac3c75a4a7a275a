namespace WebIO_TM
{
    partial class frmFind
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.cmdFind = new System.Windows.Forms.Button();
            this.listFound = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "First three parts of the address";
            // 
            // txtSubnet
            // 
            this.txtSubnet.Location = new System.Drawing.Point(12, 34);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(150, 20);
            this.txtSubnet.TabIndex = 1;
            // 
            // cmdFind
            // 
            this.cmdFind.Location = new System.Drawing.Point(170, 32);
            this.cmdFind.Name = "cmdFind";
            this.cmdFind.Size = new System.Drawing.Size(75, 23);
            this.cmdFind.TabIndex = 2;
            this.cmdFind.Text = "Find";
            this.cmdFind.UseVisualStyleBackColor = true;
            this.cmdFind.Click += new System.EventHandler(this.cmdFind_Click);
            // 
            // listFound
            // 
            this.listFound.FormattingEnabled = true;
            this.listFound.Location = new System.Drawing.Point(12, 64);
            this.listFound.Name = "listFound";
            this.listFound.Size = new System.Drawing.Size(233, 160);
            this.listFound.TabIndex = 3;
            // 
            // frmFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 236);
            this.Controls.Add(this.listFound);
            this.Controls.Add(this.cmdFind);
            this.Controls.Add(this.txtSubnet);
            this.Controls.Add(this.label1);
            this.Name = "frmFind";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find WebIO";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.Button cmdFind;
        private System.Windows.Forms.ListBox listFound;
    }
}
