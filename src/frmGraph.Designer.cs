namespace WebIO_TM
{
    partial class frmGraph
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
            this.components = new System.ComponentModel.Container();
            this.timerSample = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerSample
            // 
            this.timerSample.Interval = 10000;
            this.timerSample.Tick += new System.EventHandler(this.timerSample_Tick);
            // 
            // frmGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.DoubleBuffered = true;
            this.Name = "frmGraph";
            this.Text = "Temperature Graph";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGraph_FormClosed);
            this.Load += new System.EventHandler(this.frmGraph_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmGraph_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timerSample;
    }
}
