/*
 * Dialog for choosing one letter A–P: all sixteen radio buttons share one handler that stores the
 * checked button's text in sH, and OK just closes the form.
 */
using System;
using System.Windows.Forms;

namespace WebIO_TM
{
    public partial class frmHouseCode : Form
    {
        public string sH = "";

        public frmHouseCode()
        {
            InitializeComponent();
        }

        private void sendHUC(string s)
        {

        }
        
        private void radioHouseA_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton oRadio = (RadioButton)sender;
            // CheckedChanged also fires on the button losing its check, so only the newly checked
            // one updates sH.
            if (oRadio.Checked)
                sH = oRadio.Text;
            sendHUC(sH);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
