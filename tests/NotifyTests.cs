/*
 * Checks the notify tab. Per-sensor limits in grid columns 3 and 4 and the enable,
 * state-change-only and count flags are saved to sensorslist.conf, the send-to address to
 * app.conf, and all of them come back after a restart. With connect type 3 the grid shows the four
 * channels ch0 to ch3 instead, and their limits go to sensors.conf.
 */
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class NotifyTests
    {
        [Fact]
        public void LimitsFlagsAndSendToAddressAreSavedAndComeBackAfterARestart()
        {
            // Only Garage has NOTIFY=True and COUNT=2, so the two rows start with different flags.
            Form1 f = App.StartClean("sensorslist.conf",
                "<sensors>\nID=1\nSID=1\nNAME=Kitchen\nID=2\nSID=2\nNAME=Garage\nNOTIFY=True\nCOUNT=2\n</sensors>\n");
            try
            {
                // Entering Garage's row fills the group box title and the check boxes from that
                // sensor.
                App.Enter(f, "dataGridViewNotify", 1, 3);
                Assert.Equal("Garage", App.Get<GroupBox>(f, "groupBoxNotify").Text);
                Assert.True(App.Get<CheckBox>(f, "checkBoxNotifySensorEnable").Checked);
                Assert.False(App.Get<CheckBox>(f, "checkBoxNotifyStateChange").Checked);
                Assert.True(App.Get<CheckBox>(f, "checkBoxNotifyCount2").Checked);

                // Turns state-change-only on and the count 2 option off; these are saved as
                // STATEONLY=True and COUNT=1.
                App.Click(f, "checkBoxNotifyStateChange");
                App.Click(f, "checkBoxNotifyCount2");
                DataGridView oGrid = App.Get<DataGridView>(f, "dataGridViewNotify");
                oGrid.Rows[1].Cells[3].Value = "-5";
                oGrid.Rows[1].Cells[4].Value = "30";
                App.Get<TextBox>(f, "txtEmailSendTo").Text = "alerts@example.com";
                App.Click(f, "cmdSaveNotify");

                Assert.Contains("emailsendto=alerts@example.com", App.Read("app.conf"));
                // The limits are written as ALOW and AHIGH in the sensor's record, ahead of its
                // flags.
                Assert.Contains("NAME=Garage\nALOW=-5\nAHIGH=30\nNOTIFY=True\nSTATEONLY=True\nCOUNT=1", App.Read("sensorslist.conf").Replace("\r", ""));

                f = App.Restart(f);
                // Kitchen's limits stay 0 after the restart.
                Assert.Equal(new[] { "0", "-5" }, App.Column(f, "dataGridViewNotify", 3));
                Assert.Equal(new[] { "0", "30" }, App.Column(f, "dataGridViewNotify", 4));
                Assert.Equal("alerts@example.com", App.Get<TextBox>(f, "txtEmailSendTo").Text);
                App.Enter(f, "dataGridViewNotify", 1, 3);
                Assert.True(App.Get<CheckBox>(f, "checkBoxNotifyStateChange").Checked);
                Assert.False(App.Get<CheckBox>(f, "checkBoxNotifyCount2").Checked);
                App.Enter(f, "dataGridViewNotify", 0, 3); // entering the other row shows its own flags
                Assert.Equal("Kitchen", App.Get<GroupBox>(f, "groupBoxNotify").Text);
                Assert.False(App.Get<CheckBox>(f, "checkBoxNotifySensorEnable").Checked);
                Assert.False(App.Get<CheckBox>(f, "checkBoxNotifyStateChange").Checked);
                // The sensor array starts at index 1, so Garage, the second row, is
                // m_oaSensors[2].
                Assert.True(CSensors.m_oaSensors[2].bNotifyStateChangeOnly);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void WithConnectType3TheFourChannelLimitsGoThroughSensorsConf()
        {
            // app.conf sets connect type 3. sensors.conf gives ch0 the limits 1 and 9 plus a fail
            // count, which must survive the save.
            Form1 f = App.StartClean("app.conf", "wconnecttype=3\n", "sensors.conf", "ch0min=1\nch0max=9\nnotifyonfailcount=4\n");
            try
            {
                // Column 1 holds the channel names where sensor IDs would otherwise be.
                Assert.Equal(new[] { "ch0", "ch1", "ch2", "ch3" }, App.Column(f, "dataGridViewNotify", 1));
                Assert.Equal(new[] { "1", "0", "0", "0" }, App.Column(f, "dataGridViewNotify", 3));
                // Row 2 is ch2, so it is saved as ch2min=15 and ch2max=25.
                App.Get<DataGridView>(f, "dataGridViewNotify").Rows[2].Cells[3].Value = "15";
                App.Get<DataGridView>(f, "dataGridViewNotify").Rows[2].Cells[4].Value = "25";
                App.Click(f, "cmdSaveNotify");
                string s = App.Read("sensors.conf");
                Assert.Contains("ch0min=1", s);
                Assert.Contains("ch2min=15", s);
                Assert.Contains("ch2max=25", s);
                Assert.Contains("notifyonfailcount=4", s);
                // In this mode nothing goes to sensorslist.conf.
                Assert.Equal("", App.Read("sensorslist.conf"));

                f = App.Restart(f);
                Assert.Equal(new[] { "1", "0", "15", "0" }, App.Column(f, "dataGridViewNotify", 3));
                Assert.Equal(new[] { "9", "0", "25", "0" }, App.Column(f, "dataGridViewNotify", 4));
            }
            finally { App.Close(f); }
        }
    }
}
