/*
 * Searches the subnet the user typed, using CNetTools.FindWebIO, and lists each address it
 * returns.
 */
using System;
using System.Windows.Forms;

namespace WebIO_TM
{
    public partial class frmFind : Form
    {
        public frmFind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the modules found on the subnet typed in txtSubnet.
        /// </summary>
        private void cmdFind_Click(object sender, EventArgs e)
        {
            CNetTools oNet = new CNetTools();

            cmdFind.Enabled = false;
            listFound.Items.Clear();
            Cursor = Cursors.WaitCursor;
            // DoEvents lets the cleared list, the disabled button and the wait cursor show before
            // the search blocks the UI thread.
            Application.DoEvents();

            foreach (String sIPaddr in oNet.FindWebIO(txtSubnet.Text.Trim()))
            {
                listFound.Items.Add(sIPaddr);
            }

            Cursor = Cursors.Default;
            cmdFind.Enabled = true;
        }
    }
}
