/*
 * Checks the link to the WebIO module. Connect reads the module version and saves the address and
 * port only when it succeeds, and the version parser accepts only its markers. Expansion labels
 * and the UDP setup are sent to the module as .spi requests, but only after validation, and Find
 * lists the module on a subnet. A server started by Proc.WebIO answers on a loopback address and
 * prints each request it gets, which the tests read from its Output.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class WebIOTests
    {
        /// <summary>
        /// Sets the address and port, clicks cmdFindVersion and returns the dialogs that opened. An
        /// empty list means it succeeded without a message.
        /// </summary>
        static List<string> Connect(Form1 f, string sIP, string sPort)
        {
            App.Get<TextBox>(f, "txtIP").Text = sIP;
            App.Get<TextBox>(f, "txtIPPort").Text = sPort;
            return App.Dialogs(() => App.Click(f, "cmdFindVersion"));
        }

        [Fact]
        public void ConnectShowsTheVersionAndSavesAddressAndPortAClosedPortSavesNothing()
        {
            Form1 f = App.StartClean();
            try
            {
                // Nothing listens on port 8081, so the connect fails and app.conf stays empty.
                Assert.Contains("Failed to find WebIO", Connect(f, "127.0.0.7", "8081"));
                Assert.Equal("", App.Read("app.conf"));

                using (Proc oStub = Proc.WebIO("--ip 127.0.0.7 --port 8080 --version 7.02.11"))
                {
                    // A successful connect opens no dialog.
                    Assert.Empty(Connect(f, "127.0.0.7", "8080"));
                }
                Assert.Equal("7.02.11", App.Get<TextBox>(f, "txtWebIOversion").Text);
                string s = App.Read("app.conf");
                Assert.Contains("wip=127.0.0.7", s);
                Assert.Contains("wipverified=True", s);
                Assert.Contains("wipport=8080", s);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void AModuleVersionIsReadOnlyFromItsMarkers()
        {
            Form1 f = App.StartClean();
            try
            {
                // App.Call passes this array as the argument list, so the version written to the
                // second parameter comes back in a[1].
                object[] a = { "HTTP/1.1 200 OK\r\n\r\n<!-- W7V= 7.1 W7ID=W7-9-->", "" };
                Assert.True((bool)App.Call(f, "getWebIOHttpVersion", a));
                // The space after "W7V=" is not kept: " 7.1" comes back as "7.1".
                Assert.Equal("7.1", a[1]);
                a[0] = "W7V=7.1 W7ID=W7-9-->"; // a marker at the very start is not taken
                Assert.False((bool)App.Call(f, "getWebIOHttpVersion", a));
                a[0] = "<html>page <version>WebIO 6.00.01 more</html>";
                Assert.True((bool)App.Call(f, "getWebIOHttpVersion", a));
                // After the <version> marker the result keeps its trailing space, unlike the W7V
                // form.
                Assert.Equal("WebIO 6.00.01 ", a[1]);
                a[0] = "HTTP/1.1 200 OK\r\n\r\n<html>another server</html>";
                // A page with neither marker gives false.
                Assert.False((bool)App.Call(f, "getWebIOHttpVersion", a));
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void ExpansionLabelsReachTheModuleOnlyAfterValidationAndComeBackAtTheNextStart()
        {
            Form1 f = App.StartClean();
            try
            {
                using (Proc oStub = Proc.WebIO("--ip 127.0.0.7 --port 80"))
                {
                    App.Get<TextBox>(f, "txtExpR1Label").Text = "Pump";
                    App.Get<TextBox>(f, "txtExpIn2Label").Text = "Door";
                    App.Get<ComboBox>(f, "comboIn2House").SelectedItem = "C";
                    App.Get<ComboBox>(f, "comboIn2Unit").SelectedItem = "7";
                    // Before the module is validated the send is refused with a message, and
                    // nothing reaches the server.
                    Assert.Contains("Connect to the WebIO, validate and save it first", App.Dialogs(() => App.Click(f, "cmdExpLabels")));

                    Connect(f, "127.0.0.7", "80");
                    Assert.Equal(new[] { "Exp Labels Sent" }, App.Dialogs(() => App.Click(f, "cmdExpLabels")));
                    // With checkBoxV4 set, the label keys change from label01 to l1, while the
                    // house and unit keys stay h02 and u02.
                    App.Get<CheckBox>(f, "checkBoxV4").Checked = true;
                    Assert.Equal(new[] { "Exp Labels Sent" }, App.Dialogs(() => App.Click(f, "cmdExpLabels")));
                    Assert.True(App.WaitFor(() => oStub.Output.Contains("l1=Pump")), oStub.Output);
                    string[] sa = oStub.Output.Split('\n');
                    Assert.Equal(3, sa.Length); // "listening" and the two requests: nothing before validation
                    Assert.StartsWith("label.spi label01=Pump&label02=&", sa[1]);
                    // The In2 label is sent as label06, and its house and unit as h02 and u02.
                    Assert.Contains("&label06=Door&", sa[1]);
                    Assert.Contains("&h02=C&u02=7&", sa[1]);
                    Assert.StartsWith("label.spi l1=Pump&l2=&", sa[2]);
                    Assert.Contains("&l6=Door&", sa[2]);
                    Assert.Contains("&h02=C&u02=7&", sa[2]);
                }
                // Once the server has stopped, the send fails with its own message.
                Assert.Equal(new[] { "Exp Labels Send Failed" }, App.Dialogs(() => App.Click(f, "cmdExpLabels")));

                // The labels and combo choices come back after the restart, so the sends saved
                // them.
                f = App.Restart(f);
                Assert.Equal("Pump", App.Get<TextBox>(f, "txtExpR1Label").Text);
                Assert.Equal("Door", App.Get<TextBox>(f, "txtExpIn2Label").Text);
                Assert.Equal("C", App.Get<ComboBox>(f, "comboIn2House").SelectedItem);
                Assert.Equal("7", App.Get<ComboBox>(f, "comboIn2Unit").SelectedItem);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void UdpSetupIsSavedAndSentToTheModule()
        {
            Form1 f = App.StartClean();
            try
            {
                using (Proc oStub = Proc.WebIO("--ip 127.0.0.7 --port 80"))
                {
                    Connect(f, "127.0.0.7", "80");
                    App.Get<TextBox>(f, "txtUDPIP").Text = "127.0.0.1";
                    App.Get<TextBox>(f, "txtUDPPort").Text = "4041";
                    App.Get<TextBox>(f, "txtUDPMAC").Text = "00-11-22-33-44-55";
                    Assert.Equal(new[] { "UDP Setup Sent" }, App.Dialogs(() => App.Click(f, "cmdSetupUDP")));
                    // The module receives the UDP target address, port and MAC in one udp.spi
                    // request.
                    Assert.True(App.WaitFor(() => oStub.Output.Contains("udp.spi udpip=127.0.0.1&udpport=4041&udpmac=00-11-22-33-44-55")), oStub.Output);
                }
                // The same three values are also saved to app.conf.
                string s = App.Read("app.conf");
                Assert.Contains("udpip=127.0.0.1", s);
                Assert.Contains("udpport=4041", s);
                Assert.Contains("udpmac=00-11-22-33-44-55", s);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void FindListsTheModuleOfTheSubnetAlone()
        {
            Form1 f = App.StartClean();
            List<string> lFound = new List<string>();
            try
            {
                using (Proc oStub = Proc.WebIO("--ip 127.0.0.7 --port 80"))
                {
                    // cmdFindW7 opens the find dialog. The handler sets the subnet prefix,
                    // searches, and copies the found list out before the dialog closes.
                    App.Dialogs(() => App.Click(f, "cmdFindW7"), frm =>
                    {
                        App.Get<TextBox>(frm, "txtSubnet").Text = "127.0.0.";
                        App.Click(frm, "cmdFind");
                        foreach (object o in App.Get<ListBox>(frm, "listFound").Items)
                            lFound.Add((string)o);
                    });
                }
                Assert.Equal(new[] { "127.0.0.7" }, lFound);
            }
            finally { App.Close(f); }
        }
    }
}
