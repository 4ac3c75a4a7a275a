/*
 * Checks start-up. The saved module address and port from app.conf fill the connect fields, the
 * previous WebIOtm.log is moved to WebIOtm_1.log, and a startup event is listed. Without app.conf
 * the form opens with an empty address, port 80 and ten tabs.
 */
using System.Windows.Forms;
using Xunit;

namespace WebIO_TM.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsSavedModuleRotatesTheLogAndShowsTheStartupEvent()
        {
            // tracelog=3 lets the start-up write the level 3 line that the wip check below looks
            // for.
            Form1 f = App.StartClean("app.conf", "confversion=1.00\ntracelog=3\nwip=127.0.0.7\nwipport=8080\nudpserverport=4041\n",
                "WebIOtm.log", "previous run\n");
            try
            {
                Assert.Equal("127.0.0.7", App.Get<TextBox>(f, "txtIP").Text);
                Assert.Equal("8080", App.Get<TextBox>(f, "txtIPPort").Text);
                // The old log content moves unchanged to WebIOtm_1.log.
                Assert.Equal("previous run\n", App.Read("WebIOtm_1.log"));
                Assert.Contains("wip=\t127.0.0.7", App.Read("WebIOtm.log")); // a level 3 line: tracelog was read
                Assert.Contains(App.Rows(f, "listViewEvents"), s => s.EndsWith("|app|startup"));
            }
            finally { App.Close(f); }
        }

        [Fact]
        public void WithoutAppConfItOpensWithTheInitialValues()
        {
            Form1 f = App.StartClean();
            try
            {
                Assert.True(f.Visible);
                Assert.Equal("", App.Get<TextBox>(f, "txtIP").Text);
                Assert.Equal("80", App.Get<TextBox>(f, "txtIPPort").Text);
                Assert.Contains(App.Rows(f, "listViewEvents"), s => s.EndsWith("|app|startup"));
                Assert.Equal(10, App.Get<TabControl>(f, "tabControl1").TabCount);
            }
            finally { App.Close(f); }
        }
    }
}
