/*
 * Checks the Windows start-up setting. The current-user option writes the executable path under
 * the user's Run registry key, and a restart reads it back into the check box. cmdStartupNot
 * removes the value and clears the box.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WebIO_TM.Tests
{
    public class StartupTests
    {
        const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Returns the app's value under the user's Run key, or null when it is absent.
        /// </summary>
        static object RunValue()
        {
            using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(RunKey))
                return oKey.GetValue("WebIO7 TM");
        }

        [Fact]
        public void RegisteringForTheUserSetsTheRunValueAndARestartShowsIt()
        {
            // Clears any value left by an earlier run, so the box starts unchecked. The false
            // argument means a missing value raises no error.
            using (RegistryKey oKey = Registry.CurrentUser.CreateSubKey(RunKey))
                oKey.DeleteValue("WebIO7 TM", false);
            Form1 f = App.StartClean();
            try
            {
                Assert.False(App.Get<CheckBox>(f, "checkBoxStartupCurUser").Checked);
                App.Click(f, "checkBoxStartupCurUser");
                App.Click(f, "cmdStartup");
                Assert.Equal(Application.ExecutablePath, RunValue());

                f = App.Restart(f);
                Assert.True(App.Get<CheckBox>(f, "checkBoxStartupCurUser").Checked);
                // Only the current-user box is checked after the restart, not the other start-up
                // box.
                Assert.False(App.Get<CheckBox>(f, "checkBoxStartup").Checked);
                App.Click(f, "cmdStartupNot");
                Assert.Null(RunValue());
                Assert.False(App.Get<CheckBox>(f, "checkBoxStartupCurUser").Checked);

                f = App.Restart(f);
                Assert.False(App.Get<CheckBox>(f, "checkBoxStartupCurUser").Checked);
            }
            finally { App.Close(f); }
        }
    }
}
