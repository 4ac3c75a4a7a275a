/*
 * Checks the sensor list grid. Moving a sensor up and saving writes the new order to
 * sensorslist.conf with each sensor's settings intact. Sensors typed into an empty grid are saved,
 * and after a restart they show in both the sensor grid and the notify grid.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class SensorListTests
    {
        /// <summary>
        /// Three sensors with IDs 11 to 13. Only Attic has a low limit and NOTIFY, so its settings
        /// show whether they move with it.
        /// </summary>
        const string ThreeSensors = "confversion=1.00\n<sensors>\nID=11\nSID=11\nNAME=Kitchen\nID=12\nSID=12\nNAME=Garage\nID=13\nSID=13\nNAME=Attic\nALOW=5\nNOTIFY=True\n</sensors>\n";

        [Fact]
        public void MovingASensorUpAndSavingKeepsTheNewOrderAfterARestart()
        {
            Form1 f = App.StartClean("sensorslist.conf", ThreeSensors);
            try
            {
                Assert.Equal(new[] { "Kitchen", "Garage", "Attic" }, App.Column(f, "dataGridView1", 2));
                // Entering row 2 selects Attic, which cmdRecordUp then moves above Garage.
                App.Enter(f, "dataGridView1", 2);
                App.Click(f, "cmdRecordUp");
                App.Click(f, "cmdSaveSensorConfList");

                string s = App.Read("sensorslist.conf");
                Assert.True(s.IndexOf("NAME=Kitchen") < s.IndexOf("NAME=Attic") && s.IndexOf("NAME=Attic") < s.IndexOf("NAME=Garage"), s);
                Assert.Contains("SID=13\nNAME=Attic\nALOW=5\nAHIGH=0\nNOTIFY=True", s.Replace("\r", "")); // the moved sensor keeps its settings

                f = App.Restart(f);
                Assert.Equal(new[] { "Kitchen", "Attic", "Garage" }, App.Column(f, "dataGridView1", 2));
                Assert.Equal(new[] { "11", "13", "12" }, App.Column(f, "dataGridView1", 1));
                // The array starts at index 1, so the second row, now Attic, is index 2 with ID
                // 13.
                Assert.Equal(13, CSensors.m_oaSensors[2].iID);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void SensorsTypedIntoAnEmptyListAreThereAfterARestart()
        {
            Form1 f = App.StartClean();
            try
            {
                DataGridView oGrid = App.Get<DataGridView>(f, "dataGridView1");
                Assert.Empty(App.Column(f, "dataGridView1", 1));
                Type(oGrid, "21", "Porch");
                Type(oGrid, "22", "Cellar");
                App.Click(f, "cmdSaveSensorConfList");

                f = App.Restart(f);
                Assert.Equal(new[] { "21", "22" }, App.Column(f, "dataGridView1", 1));
                Assert.Equal(new[] { "Porch", "Cellar" }, App.Column(f, "dataGridView1", 2));
                Assert.Equal(new[] { "Porch", "Cellar" }, App.Column(f, "dataGridViewNotify", 2));
                Assert.Equal(22, CSensors.m_oaSensors[2].iID);
            }
            finally { App.Close(f); }
        }

        /// <summary>
        /// Types an ID and a name through the grid's editing control, as a user would, so the
        /// grid's own edit handling runs. At the end it moves to the next new row, so the following
        /// call starts there.
        /// </summary>
        static void Type(DataGridView oGrid, string sID, string sName)
        {
            // NewRowIndex is the blank row at the bottom; typing into it adds a row.
            int iRow = oGrid.NewRowIndex;
            oGrid.CurrentCell = oGrid.Rows[iRow].Cells[1];
            oGrid.BeginEdit(true);
            oGrid.EditingControl.Text = sID;
            oGrid.EndEdit();
            oGrid.CurrentCell = oGrid.Rows[iRow].Cells[2];
            oGrid.BeginEdit(true);
            oGrid.EditingControl.Text = sName;
            oGrid.EndEdit();
            oGrid.CurrentCell = oGrid.Rows[oGrid.NewRowIndex].Cells[1];
        }
    }
}
