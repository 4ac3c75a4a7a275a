/*
 * Checks the email account and the test mail. The account fields are saved to account.conf with
 * the password in coded form, and they come back decoded after a restart. A hand-written uncoded
 * password is read as it stands. A test mail reaches a local aiosmtpd server, run as a child
 * process, only once notification is switched on; the test reads the server's output.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class EmailTests
    {
        /// <summary>
        /// Fills all five account controls, then clicks save, so each call rewrites account.conf.
        /// </summary>
        static void SetAccount(Form1 f, string sAddr, string sPwd, string sServer, string sPort, bool bSSL)
        {
            App.Get<TextBox>(f, "txtAccountEmailAddr").Text = sAddr;
            App.Get<TextBox>(f, "txtAccountPwd").Text = sPwd;
            App.Get<TextBox>(f, "txtAccountEmailServer").Text = sServer;
            App.Get<TextBox>(f, "txtAccountEmailServerPort").Text = sPort;
            App.Get<CheckBox>(f, "checkBoxMailSSL").Checked = bSSL;
            App.Click(f, "cmdAccountSave");
        }

        [Fact]
        public void TheAccountComesBackAfterARestartWithItsPasswordDecoded()
        {
            Form1 f = App.StartClean();
            try
            {
                // The coding starts from random characters: save until the coded form holds ',' or '='.
                string sCoded = "";
                // Saves up to 500 times and stops once the coded password holds ',' or '='. These
                // characters also act as separators in the conf files, so the decode is checked
                // with them present.
                for (int i = 0; i < 500 && sCoded.IndexOfAny(new[] { ',', '=' }) < 0; i++)
                {
                    SetAccount(f, "me@example.com", "s3cret-Pass", "smtp.example.com", "465", true);
                    // Takes line index 3 as the password line. Substring(4) drops its "AEP,"
                    // prefix, the same key the hand-written file below uses.
                    sCoded = File.ReadAllLines(App.PathOf("account.conf"))[3].Substring(4);
                }
                Assert.StartsWith("@@@@", sCoded);
                Assert.Matches("[,=]", sCoded);
                // The password in clear text must appear nowhere in the file.
                Assert.DoesNotContain("s3cret-Pass", App.Read("account.conf"));

                f = App.Restart(f);
                Assert.Equal("me@example.com", App.Get<TextBox>(f, "txtAccountEmailAddr").Text);
                Assert.Equal("s3cret-Pass", App.Get<TextBox>(f, "txtAccountPwd").Text);
                Assert.Equal("smtp.example.com", App.Get<TextBox>(f, "txtAccountEmailServer").Text);
                Assert.Equal("465", App.Get<TextBox>(f, "txtAccountEmailServerPort").Text);
                Assert.True(App.Get<CheckBox>(f, "checkBoxMailSSL").Checked);

                // Replaces the saved account with a hand-written file that holds only an uncoded
                // password and the SSL flag.
                App.Write("account.conf", "<accountconf>\nAEP,typed by hand\nASSL,False\n</accountconf>\n");
                f = App.Restart(f); // a password that is not coded is taken as it stands
                Assert.Equal("typed by hand", App.Get<TextBox>(f, "txtAccountPwd").Text);
                Assert.False(App.Get<CheckBox>(f, "checkBoxMailSSL").Checked);
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void TheTestMailReachesTheServerOnlyWithNotificationOn()
        {
            Form1 f = App.StartClean();
            try
            {
                using (Proc oServer = new Proc("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525", ""))
                {
                    // Waits until the port accepts a TCP connection, so the first send does not
                    // race the server's start.
                    Assert.True(App.WaitFor(() => { try { new System.Net.Sockets.TcpClient("127.0.0.1", 2525).Close(); return true; } catch { return false; } }));
                    SetAccount(f, "monitor@example.com", "pwd", "127.0.0.1", "2525", false);
                    App.Get<TextBox>(f, "txtEmailSendTo").Text = "you@example.com";

                    // With notification off, the mail is not sent and an email event says why.
                    Assert.Equal(new[] { "Test Email Not Sent" }, App.Dialogs(() => App.Click(f, "cmdTestEmail")));
                    Assert.Contains(App.Rows(f, "listViewEvents"), s => s.EndsWith("|email|Notification Disabled"));

                    App.Click(f, "checkNotifyOn");
                    Assert.Equal(new[] { "Test Email Sent" }, App.Dialogs(() => App.Click(f, "cmdTestEmail")));
                    // The waits and checks show that exactly one message arrived, with the
                    // expected subject, recipient and body; the Subject line appears only once.
                    Assert.True(App.WaitFor(() => oServer.Output.Contains("sent at:")), oServer.Output);
                    Assert.Contains("Subject: WebIO Temperature Monitor Test", oServer.Output);
                    Assert.Contains("To: you@example.com", oServer.Output);
                    Assert.Contains("WebIO Temperature Monitor Test Email", oServer.Output);
                    Assert.Single(oServer.Output.Split('\n'), s => s.StartsWith("Subject:"));
                    Assert.Contains(App.Rows(f, "listViewEvents"), s => s.EndsWith("|email|to:you@example.com sub:WebIO Temperature Monitor Test"));
                }
            }
            finally { App.Close(f); }
        }
    }
}
