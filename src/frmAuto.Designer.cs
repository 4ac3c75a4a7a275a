namespace WebIO_TM
{
    partial class frmAuto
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
            this.dataGridViewAuto = new System.Windows.Forms.DataGridView();
            this.ColHouse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCommand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCmdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdRemove = new System.Windows.Forms.Button();
            this.cmdHouse = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAuto
            // 
            this.dataGridViewAuto.AllowUserToAddRows = false;
            this.dataGridViewAuto.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAuto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColHouse,
            this.ColUnit,
            this.ColCommand,
            this.ColCmdName,
            this.ColMemo});
            this.dataGridViewAuto.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewAuto.Name = "dataGridViewAuto";
            this.dataGridViewAuto.Size = new System.Drawing.Size(440, 220);
            this.dataGridViewAuto.TabIndex = 0;
            this.dataGridViewAuto.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAuto_CellValueChanged);
            // 
            // ColHouse
            // 
            this.ColHouse.HeaderText = "House";
            this.ColHouse.Name = "ColHouse";
            this.ColHouse.Width = 50;
            // 
            // ColUnit
            // 
            this.ColUnit.HeaderText = "Unit";
            this.ColUnit.Name = "ColUnit";
            this.ColUnit.Width = 50;
            // 
            // ColCommand
            // 
            this.ColCommand.HeaderText = "Command";
            this.ColCommand.Name = "ColCommand";
            this.ColCommand.Width = 70;
            // 
            // ColCmdName
            // 
            this.ColCmdName.HeaderText = "Name";
            this.ColCmdName.Name = "ColCmdName";
            this.ColCmdName.ReadOnly = true;
            this.ColCmdName.Width = 90;
            // 
            // ColMemo
            // 
            this.ColMemo.HeaderText = "Memo";
            this.ColMemo.Name = "ColMemo";
            this.ColMemo.Width = 130;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(465, 12);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(75, 23);
            this.cmdAdd.TabIndex = 1;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(465, 41);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(75, 23);
            this.cmdRemove.TabIndex = 2;
            this.cmdRemove.Text = "Remove";
            this.cmdRemove.UseVisualStyleBackColor = true;
            this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
            // 
            // cmdHouse
            // 
            this.cmdHouse.Location = new System.Drawing.Point(465, 70);
            this.cmdHouse.Name = "cmdHouse";
            this.cmdHouse.Size = new System.Drawing.Size(75, 23);
            this.cmdHouse.TabIndex = 3;
            this.cmdHouse.Text = "House...";
            this.cmdHouse.UseVisualStyleBackColor = true;
            this.cmdHouse.Click += new System.EventHandler(this.cmdHouse_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(465, 209);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmAuto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 244);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdHouse);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.dataGridViewAuto);
            this.Name = "frmAuto";
            this.Text = "Automation";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAuto)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColHouse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCommand;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCmdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMemo;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdHouse;
        private System.Windows.Forms.Button cmdOK;
    }
}
