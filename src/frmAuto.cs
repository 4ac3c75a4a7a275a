/*
 * Edits one automation list in a grid. The constructor copies the shared CSensors.m_oaAutoEdit
 * rows into the grid, and the buttons and the command-cell handler change those rows. OK writes
 * the rows back into m_oaAutoEdit, then runs AutoEdit2Auto_Merge and the caller's callback. Until
 * OK, the grid holds the only copy of the edits.
 */
using System;
using System.Windows.Forms;

namespace WebIO_TM
{
    /// <summary>
    /// Edits the command list of one sensor and trigger (1 Low, 2 Range, 3 High), as
    /// CSensors.RefreshAutoEditList left it in m_oaAutoEdit. OK merges the rows into the
    /// automation table and calls back the form that opened it.
    /// </summary>
    public partial class frmAuto : Form
    {
        /// <summary>
        /// Kept for cmdOK_Click, which stamps every row with this ID and trigger and passes both to
        /// the merge.
        /// </summary>
        private Int32 m_iID;
        private Int32 m_iTrigger123;
        private Form1.CallBackFrmAutoReturn m_cbReturn;

        public frmAuto(Int32 iID, Int32 iTrigger123, Form1.CallBackFrmAutoReturn cbReturn)
        {
            InitializeComponent();
            m_iID = iID;
            m_iTrigger123 = iTrigger123;
            m_cbReturn = cbReturn;
            // Index 0 of the title array is empty, so triggers 1 to 3 read Low, Range and High;
            // any value outside 0 to 3 throws here.
            this.Text = "Automation " + new String[] { "", "Low", "Range", "High" }[iTrigger123] + " list, sensor " + iID.ToString();

            for (Int32 k = 0; k <= CSensors.GetLastAutoEditIndex(); k++)
            {
                dataGridViewAuto.Rows.Add(CSensors.m_oaAutoEdit[k].sHouse, CSensors.m_oaAutoEdit[k].sUnit,
                    CSensors.m_oaAutoEdit[k].sCommand, CSensors.m_oaAutoEdit[k].sCmdName, CSensors.m_oaAutoEdit[k].sMemo);
            }
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            // A new row starts as house A, unit 1 and command 0, with the name looked up for
            // command 0.
            dataGridViewAuto.Rows.Add("A", "1", "0", CSensors.CmdNum2Name("0"), "");
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (dataGridViewAuto.CurrentRow != null)
                dataGridViewAuto.Rows.Remove(dataGridViewAuto.CurrentRow);
        }

        private void cmdHouse_Click(object sender, EventArgs e)
        {
            if (dataGridViewAuto.CurrentRow == null)
                return;
            frmHouseCode frm = new frmHouseCode();
            frm.ShowDialog();
            // An empty sH leaves the house cell unchanged.
            if (frm.sH.Length > 0)
                dataGridViewAuto.CurrentRow.Cells[0].Value = frm.sH;
        }

        private void dataGridViewAuto_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits to column 2, the command, refresh the read-only name in column 3; a
            // RowIndex of 0 or more skips header events.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
                dataGridViewAuto.Rows[e.RowIndex].Cells[3].Value = CSensors.CmdNum2Name(Convert.ToString(dataGridViewAuto.Rows[e.RowIndex].Cells[2].Value));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            Int32 k = 0;

            CSensors.InitAutoEditList();
            // The designer turns off AllowUserToAddRows, so every row here is a real entry.
            foreach (DataGridViewRow oRow in dataGridViewAuto.Rows)
            {
                CSensors.m_oaAutoEdit[k].iID = m_iID;
                CSensors.m_oaAutoEdit[k].iTriggerAt1Low2Range3High = m_iTrigger123;
                // iOrder is 1-based, so the third grid row gets 3.
                CSensors.m_oaAutoEdit[k].iOrder = k + 1;
                CSensors.m_oaAutoEdit[k].sHouse = Convert.ToString(oRow.Cells[0].Value);
                CSensors.m_oaAutoEdit[k].sUnit = Convert.ToString(oRow.Cells[1].Value);
                CSensors.m_oaAutoEdit[k].sCommand = Convert.ToString(oRow.Cells[2].Value);
                CSensors.m_oaAutoEdit[k].sCmdName = CSensors.CmdNum2Name(CSensors.m_oaAutoEdit[k].sCommand);
                // House, unit and command are joined, e.g. "A", "1", "0" give "A10".
                CSensors.m_oaAutoEdit[k].sHUC = CSensors.m_oaAutoEdit[k].sHouse + CSensors.m_oaAutoEdit[k].sUnit + CSensors.m_oaAutoEdit[k].sCommand;
                CSensors.m_oaAutoEdit[k].sMemo = Convert.ToString(oRow.Cells[4].Value);
                k++;
            }
            // The merge runs before the callback, so the opener sees the updated table.
            CSensors.AutoEdit2Auto_Merge(m_iID, m_iTrigger123);
            m_cbReturn();
            this.Close();
        }
    }
}
