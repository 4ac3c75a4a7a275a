/*
 * Checks the main form's automation lists. Each sensor shows its own low, range and high command
 * lists, read from sensorauto.conf. Records added in the frmAuto editor are saved for that sensor
 * alone, and an edit keeps every record of a long table. A failed save shows an error while the
 * lists keep the edit, and the trigger enable flags and limits are saved to sensorslist.conf. Each
 * test starts the form with the file names and contents it passes to App.StartClean, and
 * App.Restart shows what comes back from disk.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class AutomationTests
    {
        /// <summary>
        /// Four records, two for each sensor ID. As the tests read them, TRIG123 picks the list: 1
        /// is low, 2 is range and 3 is high. So Kitchen (ID 1) has heater in Low and C33 in High,
        /// and Garage (ID 2) has fan in Range and pump in High. C=2 shows as On and C=3 as Off.
        /// </summary>
        const string Auto = "confversion=1.01\n<auto>\n" +
            "ID=1\nTRIG123=1\nORDER=1\nH=A\nU=1\nC=2\nHUC=A12\nMEMO=heater\n" +
            "ID=2\nTRIG123=2\nORDER=1\nH=D\nU=4\nC=3\nHUC=D43\nMEMO=fan\n" +
            "ID=1\nTRIG123=3\nORDER=1\nH=C\nU=3\nC=3\nHUC=C33\nMEMO=\n" +
            "ID=2\nTRIG123=3\nORDER=1\nH=E\nU=5\nC=3\nHUC=E53\nMEMO=pump\n</auto>\n";

        /// <summary>
        /// Joins the rows of the low, range and high list views with ';'. An empty list becomes "",
        /// so one array compares all three lists at once.
        /// </summary>
        static string[] Lists(Form1 f)
        {
            return new[] { string.Join(";", App.Rows(f, "listViewAutoLow")), string.Join(";", App.Rows(f, "listViewAutoRange")), string.Join(";", App.Rows(f, "listViewAutoHigh")) };
        }

        /// <summary>
        /// Opens the editor with the given button and returns the single open frmAuto. Single fails
        /// the test if none or more than one is open.
        /// </summary>
        static frmAuto Editor(Form1 f, string sButton)
        {
            App.Click(f, sButton);
            return System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<frmAuto>(Application.OpenForms));
        }

        [Fact]
        public void EachSensorShowsItsOwnListsAndAnAddedCommandIsSavedForItAlone()
        {
            // Only Kitchen has AUTOHIGHEN=True, so the high enable box must follow whichever row
            // is entered.
            Form1 f = App.StartClean("sensorslist.conf", "<sensors>\nID=1\nSID=1\nNAME=Kitchen\nAUTOHIGHEN=True\nID=2\nSID=2\nNAME=Garage\n</sensors>\n",
                "sensorauto.conf", Auto);
            try
            {
                // Each row reads ORDER|house, unit and command text|MEMO. C33 has an empty MEMO,
                // so its row ends in '|'.
                string[] saKitchen = { "1|A12 On|heater", "", "1|C33 Off|" };
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));
                Assert.Equal("Kitchen", App.Get<Label>(f, "lbSensorName").Text);
                Assert.True(App.Get<CheckBox>(f, "checkBoxAEnableHigh").Checked);
                App.Enter(f, "dataGridView2", 1);
                Assert.Equal(new[] { "", "1|D43 Off|fan", "1|E53 Off|pump" }, Lists(f));
                Assert.False(App.Get<CheckBox>(f, "checkBoxAEnableHigh").Checked);

                // Garage's high list already holds pump as row 0, so the added command is row 1
                // and is saved with ORDER=2.
                frmAuto frm = Editor(f, "cmdEditHighList");
                DataGridView oGrid = App.Get<DataGridView>(frm, "dataGridViewAuto");
                App.Click(frm, "cmdAdd");
                oGrid.CurrentCell = oGrid.Rows[1].Cells[0];
                // cmdHouse opens the house code dialog and the handler picks house B in it. With
                // unit 3 and command 2 this makes B32.
                List<string> lDialogs = App.Dialogs(() => App.Click(frm, "cmdHouse"), dlg => App.Click(dlg, "radioHouseB"));
                Assert.Equal(new[] { "House Code" }, lDialogs);
                oGrid.Rows[1].Cells[1].Value = "3";
                oGrid.Rows[1].Cells[2].Value = "2";
                oGrid.Rows[1].Cells[4].Value = "porch light";
                // The command cell shows On without being typed, matching C=2 and CN=On in the
                // saved record.
                Assert.Equal("On", oGrid.Rows[1].Cells[3].Value);
                App.Click(frm, "cmdOK");

                string[] saGarage = { "", "1|D43 Off|fan", "1|E53 Off|pump;2|B32 On|porch light" };
                Assert.Equal(saGarage, Lists(f));
                // The record carries ID=2 and TRIG123=3, so it belongs only to Garage's high list.
                // Carriage returns are removed so the check holds for either line ending.
                Assert.Contains("ID=2\nTRIG123=3\nORDER=2\nH=B\nU=3\nC=2\nCN=On\nHUC=B32\nMEMO=porch light", App.Read("sensorauto.conf").Replace("\r", ""));
                // Going back to Kitchen shows its three lists unchanged by Garage's edit.
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));

                // After the restart both sensors read their lists from the saved file.
                f = App.Restart(f);
                App.Enter(f, "dataGridView2", 1);
                Assert.Equal(saGarage, Lists(f));
                App.Enter(f, "dataGridView2", 0);
                Assert.Equal(saKitchen, Lists(f));
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void EditingAListKeepsEveryRecordOfALongTable()
        {
            // One Kitchen high record, then 41 Garage low records, each with its own ORDER and
            // MEMO so that a lost record can be spotted.
            string s = "<auto>\nID=1\nTRIG123=3\nORDER=1\nH=C\nU=3\nC=3\nHUC=C33\nMEMO=kitchen\n";
            for (int k = 1; k <= 41; k++)
                s += "ID=2\nTRIG123=1\nORDER=" + k + "\nH=A\nU=1\nC=2\nHUC=A12\nMEMO=garage " + k + "\n";
            Form1 f = App.StartClean("sensorslist.conf", App.TwoSensors, "sensorauto.conf", s + "</auto>\n");
            try
            {
                App.Enter(f, "dataGridView2", 0);
                frmAuto frm = Editor(f, "cmdEditHighList");
                App.Click(frm, "cmdAdd");
                App.Click(frm, "cmdOK");
                // The default added row shows as A10 None and takes order 2, after Kitchen's one
                // high record.
                Assert.Equal("1|C33 Off|kitchen;2|A10 None|", Lists(f)[2]);
                string sFile = App.Read("sensorauto.conf");
                // Counting the "ID=2" occurrences shows that all 41 Garage records were written
                // back; the MEMO check confirms the last one.
                Assert.Equal(41, sFile.Split(new[] { "ID=2" }, System.StringSplitOptions.None).Length - 1);
                Assert.Contains("MEMO=garage 41", sFile);
                App.Enter(f, "dataGridView2", 1);
                // Garage's low list still shows all 41 rows after Kitchen's list was edited.
                Assert.Equal(41, App.Rows(f, "listViewAutoLow").Count);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AFailedSaveIsShownAndTheTableKeepsTheEdit()
        {
            Form1 f = App.StartClean("sensorslist.conf", App.TwoSensors, "sensorauto.conf", Auto);
            string sAuto = App.PathOf("sensorauto.conf");
            try
            {
                // Putting a directory at the file's path makes the write fail while the path stays
                // the same.
                File.Delete(sAuto);
                Directory.CreateDirectory(sAuto); // the file cannot be written
                App.Enter(f, "dataGridView2", 0);
                frmAuto frm = Editor(f, "cmdEditLowList");
                // Removing heater, Kitchen's only low record, and pressing OK starts the save that
                // fails.
                App.Click(frm, "cmdRemove");
                Assert.StartsWith("Error saving Automation to file", Assert.Single(App.Dialogs(() => App.Click(frm, "cmdOK"))));
                // The lists already drop heater even though nothing was written.
                Assert.Equal(new[] { "", "", "1|C33 Off|" }, Lists(f));
                App.Enter(f, "dataGridView2", 1); // the records after the removed one still show
                Assert.Equal(new[] { "", "1|D43 Off|fan", "1|E53 Off|pump" }, Lists(f));

                // The main form's save fails the same way. Once the directory is gone, the save
                // writes the edited table, without heater and with pump.
                Assert.StartsWith("Error saving Automation to file", Assert.Single(App.Dialogs(() => App.Click(f, "cmdAutoSave"))));
                Directory.Delete(sAuto);
                Assert.Empty(App.Dialogs(() => App.Click(f, "cmdAutoSave")));
                Assert.DoesNotContain("heater", App.Read("sensorauto.conf"));
                Assert.Contains("MEMO=pump", App.Read("sensorauto.conf"));
            }
            finally
            {
                // Removes the directory when the test stopped before doing so, so the file can be
                // created again.
                if (Directory.Exists(sAuto))
                    Directory.Delete(sAuto);
                App.Close(f);
            }
        }

        [Fact]
        public void AutoValuesAndEnableFlagsAreSaved()
        {
            // No sensorauto.conf is given; the save below creates it, as the File.Exists check
            // shows.
            Form1 f = App.StartClean("sensorslist.conf", App.TwoSensors);
            try
            {
                App.Enter(f, "dataGridView2", 1);
                // Turns on only the range trigger for Garage, whose row then gets limits 12 and 28
                // in columns 3 and 4.
                App.Click(f, "checkBoxAEnableRange");
                App.Get<DataGridView>(f, "dataGridView2").Rows[1].Cells[3].Value = "12";
                App.Get<DataGridView>(f, "dataGridView2").Rows[1].Cells[4].Value = "28";
                App.Click(f, "cmdAutoSave");
                Assert.Contains("NAME=Garage\n", App.Read("sensorslist.conf"));
                // AUTOLOWEN stays False because only the range box was clicked.
                Assert.Contains("AUTOLOW=12\nAUTOHIGH=28\nAUTOLOWEN=False\nAUTORANGEEN=True\n", App.Read("sensorslist.conf").Replace("\r", ""));
                Assert.True(System.IO.File.Exists(App.PathOf("sensorauto.conf")));

                f = App.Restart(f);
                // After the restart Kitchen's row keeps 0 in column 3 and Garage's shows 12.
                Assert.Equal(new[] { "0", "12" }, App.Column(f, "dataGridView2", 3));
                App.Enter(f, "dataGridView2", 1);
                Assert.True(App.Get<CheckBox>(f, "checkBoxAEnableRange").Checked);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void EveryHouseCodeComesBackFromItsButton()
        {
            // Tries a first, a middle and a later house letter. Each radio button must set sH to
            // its own letter.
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
