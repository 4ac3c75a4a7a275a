using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class AutomationTests
    {
        const string Auto = "confversion=1.01\n<auto>\n" +
            "ID=1\nTRIG123=1\nORDER=1\nH=A\nU=1\nC=2\nHUC=A12\nMEMO=heater\n" +
            "ID=2\nTRIG123=2\nORDER=1\nH=D\nU=4\nC=3\nHUC=D43\nMEMO=fan\n" +
            "ID=1\nTRIG123=3\nORDER=1\nH=C\nU=3\nC=3\nHUC=C33\nMEMO=\n" +
            "ID=2\nTRIG123=3\nORDER=1\nH=E\nU=5\nC=3\nHUC=E53\nMEMO=pump\n</auto>\n";

        static string[] Lists(Form1 f)
        {
            return new[] { string.Join(";", App.Rows(f, "listViewAutoLow")), string.Join(";", App.Rows(f, "listViewAutoRange")), string.Join(";", App.Rows(f, "listViewAutoHigh")) };
        }

        [Fact]
        public void EachSensorShowsItsOwnListsAndAnAddedCommandIsSavedForItAlone()
        {
            Form1 f = App.StartClean("sensorslist.conf", "<sensors>\nID=1\nSID=1\nNAME=Kitchen\nAUTOHIGHEN=True\nID=2\nSID=2\nNAME=Garage\n</sensors>\n",
                "sensorauto.conf", Auto);
            try
            {
                string[] saKitchen = { "1|A12 On|heater", "", "1|C33 Off|" };
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));
                Assert.Equal("Kitchen", App.Get<Label>(f, "lbSensorName").Text);
                Assert.True(App.Get<CheckBox>(f, "checkBoxAEnableHigh").Checked);
                App.Enter(f, "dataGridView2", 1);
                Assert.Equal(new[] { "", "1|D43 Off|fan", "1|E53 Off|pump" }, Lists(f));
                Assert.False(App.Get<CheckBox>(f, "checkBoxAEnableHigh").Checked);

                App.Click(f, "cmdEditHighList");
                frmAuto frm = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<frmAuto>(Application.OpenForms));
                DataGridView oGrid = App.Get<DataGridView>(frm, "dataGridViewAuto");
                App.Click(frm, "cmdAdd");
                oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
                List<string> lDialogs = App.Dialogs(() => App.Click(frm, "cmdHouse"), dlg => App.Click(dlg, "radioHouseB"));
                Assert.Equal(new[] { "House Code" }, lDialogs);
                oGrid.Rows[1].Cells[1].Value = "3";
                oGrid.Rows[1].Cells[2].Value = "2";
                oGrid.Rows[1].Cells[4].Value = "porch light";
                Assert.Equal("On", oGrid.Rows[1].Cells[3].Value);
                App.Click(frm, "cmdOK");

                string[] saGarage = { "", "1|D43 Off|fan", "1|E53 Off|pump;2|B32 On|porch light" };
                Assert.Equal(saGarage, Lists(f));
                Assert.Contains("ID=2\nTRIG123=3\nORDER=2\nH=B\nU=3\nC=2\nCN=On\nHUC=B32\nMEMO=porch light", App.Read("sensorauto.conf").Replace("\r", ""));
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));

                f = App.Restart(f);
                App.Enter(f, "dataGridView2", 1);
                Assert.Equal(saGarage, Lists(f));
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AutoValuesAndEnableFlagsAreSaved()
        {
            Form1 f = App.StartClean("sensorslist.conf", "<sensors>\nID=1\nSID=1\nNAME=Kitchen\nID=2\nSID=2\nNAME=Garage\n</sensors>\n");
            try
            {
                App.Enter(f, "dataGridView2", 1);
                App.Click(f, "checkBoxAEnableRange");
                App.Get<DataGridView>(f, "dataGridView2").Rows[1].Cells[3].Value = "12";
                App.Get<DataGridView>(f, "dataGridView2").Rows[1].Cells[4].Value = "28";
                App.Click(f, "cmdAutoSave");
                Assert.Contains("NAME=Garage\n", App.Read("sensorslist.conf"));
                Assert.Contains("AUTOLOW=12\nAUTOHIGH=28\nAUTOLOWEN=False\nAUTORANGEEN=True\n", App.Read("sensorslist.conf").Replace("\r", ""));
                Assert.True(System.IO.File.Exists(App.PathOf("sensorauto.conf")));

                f = App.Restart(f);
                Assert.Equal(new[] { "0", "12" }, App.Column(f, "dataGridView2", 3));
                App.Enter(f, "dataGridView2", 1);
                Assert.True(App.Get<CheckBox>(f, "checkBoxAEnableRange").Checked);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void EveryHouseCodeComesBackFromItsButton()
        {
            foreach (char c in "AHP")
            {
                frmHouseCode frm = new frmHouseCode();
                frm.Show();
                App.Click(frm, "radioHouse" + c);
                Assert.Equal(c.ToString(), frm.sH);
                App.Close(frm);
            }
        }
    }
}
