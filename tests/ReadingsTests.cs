/*
 * Checks the live readings. The server started by Proc.WebIO sends readings for the IDs it is
 * given. The form shows and logs the readings of listed sensors and reports an unknown ID only as
 * an event, and the graph window samples the latest temperatures. The listener thread is a
 * foreground thread, so closing the main window must end it.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class ReadingsTests
    {
        [Fact]
        public void ReadingsOfListedSensorsAreShownAndLoggedAnUnknownIDIsAnEventOnly()
        {
            Form1 f = App.StartClean("sensorslist.conf", App.TwoSensors);
            try
            {
                // The server sends readings for IDs 1, 2 and 99, but only 1 and 2 are in the
                // sensor list.
                using (Proc oStub = Proc.WebIO("--ip 127.0.0.8 --port 8090 --ids 1,2,99 --interval 0.2"))
                {
                    int iEvents = App.Rows(f, "listViewEvents").Count;
                    Thread.Sleep(1000); // readings arrive, but only the form's thread shows them
                    Assert.Equal(iEvents, App.Rows(f, "listViewEvents").Count);
                    // Waits until both listed sensors have a data row and ID 99 has appeared as an
                    // event.
                    Assert.True(App.WaitFor(() => App.Rows(f, "listViewSensorData").Count == 2
                        && App.Rows(f, "listViewEvents").Exists(s => s.Contains("ID=99,TEMP="))));
                }
                List<string> lRows = App.Rows(f, "listViewSensorData");
                lRows.Sort();
                Assert.StartsWith("1|Kitchen|", lRows[0]);
                Assert.StartsWith("2|Garage|", lRows[1]);
                foreach (string s in lRows)
                {
                    string[] sa = s.Split('|');
                    // Column 3 must equal column 2 converted from Celsius to Fahrenheit, to 1
                    // decimal place; for example, 20.0 gives 68.0.
                    Assert.Equal(double.Parse(sa[2]) * 9 / 5 + 32, double.Parse(sa[3]), 1);
                }
                Assert.Contains(App.Rows(f, "listViewEvents"), s => s.Contains("|udp|") && s.Contains("ID=1,TEMP="));
                string sLog = App.Read("SensorEvent.log");
                Assert.Contains("\t1\tKitchen\t", sLog);
                Assert.Contains("\t2\tGarage\t", sLog);
                // The unknown ID 99 never reaches the log file.
                Assert.DoesNotContain("\t99\t", sLog);
                Assert.True(CSensors.m_oaSensors[1].bReadingIsValid);
                // The label shows the ID of the last updated sensor, which may be either of the
                // two.
                Assert.Contains(App.Get<Label>(f, "lbSensorIDupdate").Text, new[] { "1", "2" });
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void OneGraphAtATimeOpensWithTheReadingsOfTheListedSensors()
        {
            Form1 f = App.StartClean("sensorslist.conf", App.TwoSensors);
            try
            {
                using (Proc oStub = Proc.WebIO("--ip 127.0.0.8 --port 8090 --ids 1,2 --interval 0.2"))
                {
                    Assert.True(App.WaitFor(() => App.Rows(f, "listViewSensorData").Count == 2));
                    // A second click must not open a second graph window.
                    App.Click(f, "cmdGraph");
                    App.Click(f, "cmdGraph");
                    List<Form> lGraphs = Graphs();
                    Assert.Single(lGraphs);
                    CGraphData[] oaGraph = App.Get<CGraphData[]>(lGraphs[0], "m_oaGraph");
                    Assert.Equal("Kitchen", oaGraph[0].SensorName);
                    Assert.False(oaGraph[0].DataReading[0]); // sampled on opening, before a reading of the graphed sensors
                    // Waits until neither of the latest temperatures is 999.0. The sample tick,
                    // called by hand, then fills slot 1 for both graphed sensors.
                    Assert.True(App.WaitFor(() => CApp.Temp1 != 999.0 && CApp.Temp2 != 999.0));
                    App.Call(lGraphs[0], "timerSample_Tick", null, System.EventArgs.Empty);
                    Assert.True(oaGraph[0].DataReading[1] && oaGraph[1].DataReading[1]);
                    Assert.Equal(CApp.Temp2, oaGraph[1].Temperature[1]);
                    Assert.False(oaGraph[2].SensorEnabled || oaGraph[2].DataReading[1]); // no third sensor: no reading
                    lGraphs[0].Refresh();

                    // After the window closes, cmdGraph opens a new one again.
                    App.Close(lGraphs[0]);
                    Assert.Empty(Graphs());
                    App.Click(f, "cmdGraph");
                    Assert.Single(Graphs());
                    App.Close(Graphs()[0]);
                }
            }
            finally { App.Close(f); }
        }

        /// <summary>
        /// Runs App.Pump first, so windows just opened or closed are reflected in
        /// Application.OpenForms before the count.
        /// </summary>
        static List<Form> Graphs()
        {
            App.Pump(50);
            return new List<Form>(System.Linq.Enumerable.OfType<frmGraph>(Application.OpenForms));
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheListener()
        {
            Form1 f = App.StartClean();
            // Reads the private listener thread through the form's UDP server object.
            Thread oListener = App.Get<Thread>(App.Get<object>(f, "m_oUDPServer"), "m_tUdpThread");
            // A foreground thread keeps the process alive, so closing the form must stop it; Join
            // allows 2000 ms.
            Assert.True(oListener.IsAlive && !oListener.IsBackground);
            App.Close(f);
            Assert.True(oListener.Join(2000));
        }
    }
}
