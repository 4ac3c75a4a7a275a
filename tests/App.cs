/*
 * Drives the WinForms program from xUnit tests inside the test process. App resets the static
 * CSensors and CApp state and the settings and log files in the startup folder, then shows Form1.
 * It reaches the form's private controls by reflection to click buttons, set current cells and
 * read grids and list views. Pump and WaitFor run the message loop so that handlers and timers
 * fire. Proc runs an external process whose output the tests wait on. Tests run one at a time
 * because they share these files and statics.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebIO_TM.Tests
{
    /// <summary>
    /// Runs the program as Main does, in its own folder (the runner stands beside WebIOtm.exe),
    /// and works its controls as a user would.
    /// </summary>
    static class App
    {
        /// <summary>
        /// Covers private members, so designer fields and event handlers can be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A sensor list with two entries, which tests pass to StartClean as a file's content.
        /// </summary>
        public const string TwoSensors = "<sensors>\nID=1\nSID=1\nNAME=Kitchen\nID=2\nSID=2\nNAME=Garage\n</sensors>\n";

        public static string PathOf(string sName)
        {
            return Path.Combine(Application.StartupPath, sName);
        }

        public static string Read(string sName)
        {
            // A missing file reads as "" instead of throwing.
            return File.Exists(PathOf(sName)) ? File.ReadAllText(PathOf(sName)) : "";
        }

        public static void Write(string sName, string sText)
        {
            File.WriteAllText(PathOf(sName), sText);
        }

        /// <summary>A first start: no settings, and the state of a new process.</summary>
        public static Form1 StartClean(params string[] saFiles)
        {
            foreach (string s in new[] { "app.conf", "account.conf", "sensors.conf", "sensorslist.conf", "sensorauto.conf", "explabels.conf", "SensorEvent.log", "WebIOtm.log", "WebIOtm_1.log" })
                File.Delete(PathOf(s));
            // Arguments come in name and text pairs, and a trailing odd name is ignored;
            // ("sensors.conf", TwoSensors) writes one file.
            for (int i = 0; i + 1 < saFiles.Length; i += 2)
                Write(saFiles[i], saFiles[i + 1]);
            return Start();
        }

        public static Form1 Start()
        {
            // Statics outlive each form in the test process, so they are rebuilt here; a
            // temperature of 999 counts as no reading in frmGraph.
            CSensors.m_oaAuto = new CSensors.structSensorAutomation[CSensors.MAX_AUTOMATION + 1];
            CSensors.m_oaSensors = new CSensors.structSensor[CSensors.MAX_SENSORS + 1];
            CApp.bGraphOpen = false;
            CApp.Temp1 = CApp.Temp2 = CApp.Temp3 = CApp.Temp4 = 999.0;
            Form1 f = new Form1();
            f.Show();
            // Lets Load and other startup messages run before the test touches the form.
            Pump(100);
            return f;
        }

        public static Form1 Restart(Form1 f)
        {
            // Unlike StartClean, this keeps the files, so the new form starts from whatever the
            // old one left.
            Close(f);
            return Start();
        }

        public static void Close(Form f)
        {
            f.Close();
            f.Dispose();
            Pump(50);
        }

        public static T Get<T>(object o, string sName)
        {
            // An unknown name makes GetField return null, and the GetValue call then throws
            // NullReferenceException.
            return (T)o.GetType().GetField(sName, Any).GetValue(o);
        }

        public static object Call(object o, string sName, params object[] args)
        {
            return o.GetType().GetMethod(sName, Any).Invoke(o, args);
        }

        public static void Click(object o, string sButton)
        {
            // OnClick is protected, so it is reached by reflection; it raises the control's Click
            // handlers, such as cmdAdd_Click, without mouse input.
            typeof(Control).GetMethod("OnClick", Any).Invoke(Get<Control>(o, sButton), new object[] { EventArgs.Empty });
        }

        /// <summary>Makes a cell current, as a user's click on it does.</summary>
        public static void Enter(object o, string sGrid, int iRow, int iCol = 1)
        {
            DataGridView oGrid = Get<DataGridView>(o, sGrid);
            // This also sets CurrentRow, which handlers such as cmdRemove_Click act on.
            oGrid.CurrentCell = oGrid.Rows[iRow].Cells[iCol];
            Pump(20);
        }

        public static List<string> Column(object o, string sGrid, int iCol)
        {
            List<string> l = new List<string>();
            foreach (DataGridViewRow oRow in Get<DataGridView>(o, sGrid).Rows)
                if (!oRow.IsNewRow)
                    l.Add(Convert.ToString(oRow.Cells[iCol].FormattedValue));
            return l;
        }

        /// <summary>The rows of a list view, sub-items joined by '|'.</summary>
        public static List<string> Rows(object o, string sList)
        {
            List<string> l = new List<string>();
            foreach (ListViewItem oItem in Get<ListView>(o, sList).Items)
            {
                List<string> s = new List<string>();
                foreach (ListViewItem.ListViewSubItem oSub in oItem.SubItems)
                    s.Add(oSub.Text);
                l.Add(string.Join("|", s));
            }
            return l;
        }

        public static void Pump(int iMs)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Calling DoEvents every 10 ms lets timers, paints and posted messages run while the
            // test waits.
            while (sw.ElapsedMilliseconds < iMs)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool WaitFor(Func<bool> fDone, int iMs = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!fDone() && sw.ElapsedMilliseconds < iMs)
                Pump(50);
            // Checks once more, so a condition met right at the deadline still counts.
            return fDone();
        }

        /// <summary>
        /// Runs act; each modal dialog it opens is handed to answer, then closed. Returns the
        /// dialogs' messages (a message box's text, else the form's title).
        /// </summary>
        public static List<string> Dialogs(Action act, Action<Form> answer = null)
        {
            List<string> lTexts = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            // A WinForms timer keeps ticking inside a modal dialog's message loop, so this handler
            // runs while act is still blocked in ShowDialog.
            t.Tick += (s, e) =>
            {
                // Copies the collection, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    // Stopping the timer while a dialog is handled keeps a tick during answer from
                    // handling the same form again.
                    t.Stop();
                    FieldInfo oText = f.GetType().GetField("msgbox_text", Any);
                    lTexts.Add(oText != null ? (string)oText.GetValue(f) : f.Text);
                    if (answer != null)
                        answer(f);
                    f.Close();
                    t.Start();
                }
            };
            t.Start();
            // The timer is stopped and disposed even when act throws.
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
            return lTexts;
        }
    }

    /// <summary>A process of a test, its output gathered line by line; killed on Dispose.</summary>
    sealed class Proc : IDisposable
    {
        readonly Process m_oProcess;
        readonly List<string> m_lLines = new List<string>();

        public Proc(string sFile, string sArgs, string sReady)
        {
            m_oProcess = new Process();
            m_oProcess.StartInfo = new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            // These handlers run on other threads, so they share a lock with Output.
            m_oProcess.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_lLines) m_lLines.Add(e.Data); };
            m_oProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_lLines) m_lLines.Add(e.Data); };
            m_oProcess.Start();
            m_oProcess.BeginOutputReadLine();
            m_oProcess.BeginErrorReadLine();
            // Blocks until sReady appears, or fails the test after 10 seconds and shows what was
            // printed.
            Assert.True(App.WaitFor(() => Output.Contains(sReady)), sFile + " did not start: " + Output);
        }

        /// <summary>The WebIO module's stand-in, on a loopback address.</summary>
        public static Proc WebIO(string sArgs)
        {
            string sStub = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../../../stubs/webio_stub.py"));
            // Python's -u turns off output buffering, so the ready line reaches the pipe at once.
            return new Proc("/usr/bin/python3", "-u " + sStub + " " + sArgs, "listening");
        }

        public string Output
        {
            get { lock (m_lLines) return string.Join("\n", m_lLines); }
        }

        public void Dispose()
        {
            // An InvalidOperationException from Kill or WaitForExit is ignored here.
            try { m_oProcess.Kill(); m_oProcess.WaitForExit(); } catch (InvalidOperationException) { }
        }
    }
}
