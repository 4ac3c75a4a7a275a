/*
 * Runs the main window of a temperature monitor that takes readings from a network device.
 * Construction rotates the run log, reads the app, account and sensor settings files beside the
 * executable into fields and controls, fills the grids, starts a UDP listener and mirrors the
 * Windows Run registry entries into two check boxes. Each UDP datagram is moved onto the form's
 * thread, parsed as ID and TEMP pairs, and written into every slot of the static
 * CSensors.m_oaSensors array whose iID matches; it is then shown in the readings list and appended
 * to the sensor log. Settings files are plain text lines split into a key and a value, skipping
 * empty lines and lines starting with '#'. Sensor slots count from 1, and every loop over them
 * stops at the first slot whose sID is null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

namespace WebIO_TM
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Set true only by URLconnect after the device's reply yields version text, and cleared
        /// when a reply has none; it is saved as wipverified and read back at startup.
        /// </summary>
        public bool g_bWebIOIPVerified = false;
        /// <summary>
        /// Saved as sensorpollinterval in the app config and read back from it.
        /// </summary>
        public int g_iSensorPollMinutes = 5;
        /// <summary>
        /// Raised by FailToConnectToWebIO on each failed poll, and set back to 0 when it reaches
        /// g_iNotifyOnConnectFailThreshold and an alert mail is attempted.
        /// </summary>
        public int g_iFailToConnectCount = 0;
        public int g_iHTTPWaitFlag = 0;
        /// <summary>
        /// Created by StartUDPServer during construction and stopped in Form1_FormClosed.
        /// </summary>
        private CUDPServer m_oUDPServer = null;

        /// <summary>
        /// Also the value name under the Run registry key, so a change of this text makes existing
        /// startup entries invisible to IsStartupSet and cmdStartupNot_Click.
        /// </summary>
        public string m_sAppName = "WebIO7 TM";
        public string m_sAppVersion = "2.01";
        /// <summary>
        /// Each file name is joined to m_sFilepath with a backslash, so every settings file lives
        /// in the executable's folder.
        /// </summary>
        public string m_sAppConfigFilename = "app.conf";
        public string m_sAccountConfFilename = "account.conf";
        public string m_sSensorsConfigFilename = "sensors.conf";
        public string m_sSensorsConfigListFilename = "sensorslist.conf";
        public string m_sSensorsAutoFilename = "sensorauto.conf";

        public string m_sSensorLogFilename = "SensorEvent.log";

        public string m_sFilepath = "";
        public string g_sWebIOIPaddr = "";
        /// <summary>
        /// Default device port; URLconnect also falls back to 80 when the port box gives 0.
        /// </summary>
        public int g_iIPPort = 80;
        public string g_sPasscode = "";
        /// <summary>
        /// Log writes a message only when its level is at or below this value. With the default of
        /// 2, the level 3 and level 7 detail messages are dropped until tracelog is raised in the
        /// app config.
        /// </summary>
        public int g_iTraceLog = 2;

        /// <summary>
        /// Number of failed polls before an alert mail; only LoadSensorConf, in connect type 3,
        /// reads a new value for it.
        /// </summary>
        public int g_iNotifyOnConnectFailThreshold = 1000;

        /// <summary>
        /// These account defaults stay in force when account.conf is missing or lacks a key, and
        /// LoadAccountConf copies them into the account text boxes.
        /// </summary>
        private string g_sAccountEmailAddr = "email@gmail.com";
        private string g_sAccountEmailPwd = "pwd";
        private string g_sEMailServer = "smtp.gmail.com";
        private int g_iEMailPort = 587;
        private string g_sSendToEmailAddr = "";

        /// <summary>
        /// Chooses the sensor settings source: 1 uses the sensor list file and automation file, 3
        /// uses the four-channel sensors.conf, and any other value loads neither.
        /// </summary>
        public int g_iConnectType = 1;

        /// <summary>
        /// Listening port for sensor datagrams; udpserverport in the app config replaces it before
        /// StartUDPServer runs.
        /// </summary>
        private int m_iUDPServerPort = 4041;
        private string m_sTestX10Cmd = "3";

        public int iCommand = 0;

        public string m_sHouseCode = "";
        public string m_sUnitCode = "";
        #endregion

        /// <summary>
        /// Two separate logs: m_oLog for the run log with trace filtering, m_oSensorLog for one
        /// tab-separated line per accepted reading.
        /// </summary>
        CLogger m_oLog = new CLogger();
        CLogger m_oSensorLog = new CLogger();

        #region Form1 Controls
        /// <summary>
        /// These control fields are assigned by InitializeComponent, which the constructor calls
        /// first, so no settings loader may run before it.
        /// </summary>
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private Button cmdFindVersion;
        private TextBox txtIP;
        private TextBox txtWebIOversion;
        private Label label3;
        private Label label1;
        private Button cmdAccountSave;
        private TextBox txtAccountEmailServerPort;
        private Label label9;
        private TextBox txtAccountEmailServer;
        private Label label8;
        private Label label7;
        private Label label6;
        private TextBox txtAccountPwd;
        private TextBox txtAccountEmailAddr;
        private TextBox txtIPPort;
        private Label label22;
        private CheckBox checkNotifyOn;
        private Label label33;
        private TextBox textBox3;
        private TabPage tabPage5;
        private ListView listViewEvents;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader19;
        private Button cmdViewSLog;
        private Button cmdDeleteSLog;
        private Button cmdClearEvents;
        private NotifyIcon notifyIconWebIO;
        private Button cmdStartup;
        private TabControl tabConnections;
        private TabPage tabPage6;
        private Button cmdUDPKEsettings;
        private Button cmdUDPDefaults;
        private TextBox textBox7;
        private TextBox textBox5;
        private TextBox textBox6;
        private Label label38;
        private TextBox txtUDPIP;
        private TextBox txtUDPMAC;
        private Label label39;
        private Button cmdSetupUDP;
        private TextBox txtUDPPort;
        private Label label40;
        private TabPage tabPage7;
        private TextBox txtBaudrate;
        private Label label61;
        private TextBox txtComPort;
        private Label label42;
        private TabPage tabPage9;
        private TextBox textBox4;
        private Label label35;
        private TabPage tabPage10;
        private ListView listViewSensorData;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label lbConnectStatus;
        private ColumnHeader columnHeader7;
        private Label label44;
        private Label lbWebIOIP;
        private Label label45;
        private Label lbSensorIDupdate;
        private TabPage tabPage11;
        private DataGridView dataGridView1;
        private Button cmdSaveSensorConfList;
        private ColumnHeader columnHeader8;
        private TextBox textBox8;
        private TextBox textBox9;
        private TabPage tabPage12;
        private DataGridView dataGridView2;
        private CheckBox checkBoxAEnableHigh;
        private Button cmdEditHighList;
        private Button cmdAutoSave;
        private Label lbSensorName;
        private ListView listViewAutoHigh;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private CheckBox checkBoxAEnableLow;
        private Button cmdEditRangeList;
        private ListView listViewAutoRange;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private CheckBox checkBoxAEnableRange;
        private ListView listViewAutoLow;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader20;
        private Button cmdEditLowList;
        private Button cmdDeleteSensorRecord;
        private Button cmdRecordUp;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private Button cmdRecordDown;
        private Label label46;
        private DataGridViewTextBoxColumn ColSNo;
        private DataGridViewTextBoxColumn ColumnSID;
        private DataGridViewTextBoxColumn ColumnSName;
        private TabPage tabPage13;
        private Button cmdSaveNotify;
        private DataGridView dataGridViewNotify;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private Button cmdTestEmail;
        private TextBox txtEmailSendTo;
        private Label label31;
        private Button cmdTestWebIOX10;
        private TextBox textBox1;
        private Button cmdDump;
        private TextBox textBox11;
        private TextBox txtPasscode;
        private Label label11;
        private GroupBox groupBoxNotify;
        private TextBox textBox2;
        private CheckBox checkBoxNotifyStateChange;
        private CheckBox checkBoxNotifySensorEnable;
        private Label lbPath;
        private Label label2;
        private CheckBox checkBoxStartup;
        private Button cmdStartupNot;
        private CheckBox checkBoxStartupCurUser;
        private Button cmdGraph;
        private TabPage tabPage1;
        private TextBox textBox17;
        private TextBox textBox10;
        private ComboBox comboIn4Unit;
        private ComboBox comboIn4House;
        private ComboBox comboIn3Unit;
        private ComboBox comboIn3House;
        private ComboBox comboIn2Unit;
        private ComboBox comboIn2House;
        private ComboBox comboIn1Unit;
        private Label label68;
        private ComboBox comboIn1House;
        private Button cmdExpLabels;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private TextBox txtExpIn4Label;
        private TextBox txtExpIn3Label;
        private TextBox txtExpIn2Label;
        private TextBox txtExpIn1Label;
        private TextBox txtExpR4Label;
        private TextBox txtExpR3Label;
        private TextBox txtExpR2Label;
        private TextBox txtExpR1Label;
        private Label label66;
        private Label label67;
        private Label label10;
        private CheckBox checkBoxMailSSL;
        private CheckBox checkBoxV4;
        private Button cmdClearSensorData;
        private CheckBox checkBoxNotifyCount2;
        private Button cmdFindW7;
        private Label label4;
        private TextBox textBox13;
        private TextBox textBox12;
         
        #endregion

        /// <summary>
        /// The order matters: controls must exist before the loaders write into them, LoadAppConfig
        /// must run before the branch because it sets g_iConnectType, and the sensor slots are
        /// loaded before StartUDPServer so the first datagram finds them.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // Turns off the cross-thread check for all controls; UDPServerCallBack still moves its
            // work to the form's thread with BeginInvoke.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            this.Text = "WebIO7 Temperature Monitor   v" + m_sAppVersion;
            // All settings and log files are read and written in this folder.
            m_sFilepath = Application.StartupPath;
            lbPath.Text = m_sFilepath;
            // Shares the same folder with CApp for code outside this form.
            CApp.m_sFilepath = m_sFilepath;



            // rot the logs
            try
            {
                // Keeps exactly one earlier run's log. File.Delete does not throw for a missing
                // file; File.Move throws when WebIOtm.log is absent, as on a first run, and the
                // catch writes only to the console because the log is not open yet.
                File.Delete(m_sFilepath + "\\" + "WebIOtm_1.log");
                File.Move(m_sFilepath + "\\" + "WebIOtm.log", m_sFilepath + "\\" + "WebIOtm_1.log");
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR: delete and move logfile: " + e.Message);
            }

            // Set after the rotation so this run writes under the freed name.
            m_oLog.SetLogFilename(m_sFilepath + "\\" + "WebIOtm.log");
            // Start messages use level 2, so they pass the default trace level.
            Log("", "================ " + m_sAppName + " Start ================", 2);
            DateTime Time = DateTime.Now;
            Log("", "Date: \t" + Time.ToShortDateString() + " " + Time.ToLongTimeString(), 2);
            Log("", "App Version: \t" + m_sAppVersion, 2);
            Log("", "App Path: \t" + m_sFilepath, 2);

            // sensor log
            m_oSensorLog.SetLogFilename(m_sFilepath + "\\" + m_sSensorLogFilename);

            // Reset to 1 so that an app config without wconnecttype gives the sensor list mode.
            g_iConnectType = 1;
            LoadAppConfig();

            LoadAccountConf();
            if (g_iConnectType == 1)
            {
                // LoadSensorConfList builds a new sensor array, LoadAutomation then reads the
                // automation file, and the two Populate calls draw the grids from the array.
                LoadSensorConfList();
                LoadAutomation();
                PopulateSensorConfList();
                PopulateSensorNotifyList();
            }
            else if (g_iConnectType == 3)
            {
                // LoadSensorConf fills the notify grid itself, so no Populate call follows here.
                LoadSensorConf();
            }
            DisplayEvent("app", "startup");
            notifyIconWebIO.ShowBalloonTip(1);

            lbSensorIDupdate.BackColor = Color.Beige;
                      
            // setup x10 labels
            PopulateExpInputComboBoxes();
            // The combo boxes are filled first, then the saved labels are loaded.
            LoadExpLabelsConf();

            StartUDPServer();

            // Reads the Run registry keys so the two startup check boxes match the registry.
            StartupState();
        }

        /// <summary>
        /// Messages above g_iTraceLog are dropped: with g_iTraceLog 2, a call with iTrace 3 writes
        /// nothing. The source and message are joined with a tab.
        /// </summary>
        public void Log(string sFrom, string sMsg, int iTrace)
        {
            string sType = "\t";

            if (iTrace <= g_iTraceLog)
            {
                m_oLog.Log(sFrom + sType + sMsg);
            }
        }

        private void Display(string msg)
        {
        }

        /// <summary>
        /// Inserting at index 0 keeps the newest event at the top; the columns are time, type and
        /// message.
        /// </summary>
        private void DisplayEvent(string sType, string sMsg)
        {
            DateTime Time = DateTime.Now;
            string sTime = Time.ToShortDateString() + " " + Time.ToLongTimeString();

            ListViewItem oLog = listViewEvents.Items.Insert(0, sTime);
            oLog.SubItems.Add(sType);
            oLog.SubItems.Add(sMsg);
        }

        private void LogSensorEvent()
        {
        }

        /// <summary>
        /// Runs on the UI thread. DoEvents repaints the red button text before the blocking
        /// connect, and the app config is saved only when URLconnect succeeds. After a reply
        /// without version text the user sees URLconnect's message and then this one.
        /// </summary>
        private void cmdFindVersion_Click(object sender, EventArgs e)
        {
            cmdFindVersion.Enabled = false;
            cmdFindVersion.BackColor = Color.Red;
            cmdFindVersion.Text = "Connecting to WebIO";
            txtWebIOversion.Text = "";

            Application.DoEvents();
            if (URLconnect())
            {
                SaveAppConfig();
            }
            else
            {
                MessageBox.Show("Failed to find WebIO");
            }

            cmdFindVersion.Text = "Connect to WebIO Validate and Save";
            // Puts back the button's resting colour and text.
            cmdFindVersion.BackColor = Color.FromArgb(255, 192, 128);

            cmdFindVersion.Enabled = true;
        }

        /// <summary>
        /// Sends a bare HTTP GET for /index.htm over a TcpClient and checks one read of the reply
        /// for version text. The port comes from the port box, and 80 is used when it gives 0.
        /// Success stores the box's address and port in g_sWebIOIPaddr and g_iIPPort and marks them
        /// verified, and a reply without version clears them; an exception returns false and leaves
        /// them unchanged.
        /// </summary>
        private bool URLconnect()
        {
            string sVersion = String.Empty;


            int i = 0;
            TcpClient oTcpClient = new TcpClient();

            i = string2int(txtIPPort.Text);
            if (i == 0)
            {
                i = 80;
            }
           
            try
            {
                // HTTP/1.1 requires the Host header, and the blank line after it ends the request
                // headers.
                string sMsg = "GET /index.htm HTTP/1.1\r\n";
                string sMsg2 = "Host: " + txtIP.Text + "\r\n\r\n";
                Console.WriteLine("Connecting.....");

                // Blocks the UI thread until the connect succeeds or fails.
                oTcpClient.Connect(txtIP.Text, i);
                Console.WriteLine("Connected");

                Stream instream = oTcpClient.GetStream();
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();

                sMsg += sMsg2;
 
                Console.WriteLine(sMsg);
 
                // Convert string message to byte array.
                byte[] sendBytes = asciiEncoding.GetBytes(sMsg);
 
                Console.WriteLine("Transmitting.....");

                instream.Write(sendBytes, 0, sendBytes.Length);
 
                byte[] bytes = new byte[500];
                // A single read of at most 500 bytes; it can return fewer, and the version text
                // must appear within what arrives in this read.
                int bytesRead = instream.Read(bytes, 0, 500);
 
                for (int j = 0; j < bytesRead; j++)
                {
                    Console.Write(Convert.ToChar(bytes[j]));
                }

                oTcpClient.Close();

                // Only the bytes actually read are decoded, so stale buffer bytes never reach the
                // parser.
                string sData = System.Text.Encoding.UTF8.GetString(bytes, 0, bytesRead);

                Log("cmdURLconnect:", "RSP=" + sData, 3);

                if (!getWebIOHttpVersion(sData, ref sVersion))
                {
                    Log("cmdURLconnect:", "Failed to find WebIO as URL", 3);
                    // Clears the in-memory address and verified flag; the app config file is not
                    // written on this path.
                    g_sWebIOIPaddr = "";
                    g_bWebIOIPVerified = false;
                    MessageBox.Show("Failed to find WebIO at: " + txtIP.Text + ":" + i.ToString());
                    return (false);
                }
                txtWebIOversion.Text = sVersion;
                g_sWebIOIPaddr = txtIP.Text;
                g_iIPPort = i;
                g_bWebIOIPVerified = true;

            }
            catch (Exception ex)
            {
                // Socket and parse errors end here and give false without a message box, and the
                // caller then shows its own.
                Console.WriteLine("Error..... " + ex.StackTrace);
                oTcpClient.Close();
                return (false);
            }
          
            return true;
        }

        /// <summary>
        /// Accepts two reply formats. In the newer one the version is the text between "W7V=" and
        /// "W7ID=": with W7V= at index 10 and W7ID= at 20, it is Substring(14, 6), trimmed.
        /// Otherwise it falls back to the text after a "&lt;version&gt;" tag. It returns false only
        /// when neither form is found.
        /// </summary>
        private bool getWebIOHttpVersion(string sMsg, ref string sVersion)
        {
            sVersion = String.Empty;
            int iIdx = 0;
            int iIdx2 = 0;

            Log("getWebIOHttpVersion:", "msg=" + sMsg, 3);

            // new format for commands

            iIdx = sMsg.IndexOf("W7V=");
            // The tag must sit after index 0; in an HTTP reply the status line comes first.
            if (iIdx > 0)
            {
                iIdx2 = sMsg.IndexOf("W7ID=");
                if (iIdx2 > 0)
                {
                    sVersion = sMsg.Substring(iIdx + 4, iIdx2 - iIdx - 4);
                    sVersion = sVersion.Trim();


                    // The text between W7ID= and "-->" is only computed here; success does not
                    // depend on finding "-->".
                    iIdx = sMsg.IndexOf("-->", iIdx2);
                    if (iIdx > 0)
                    {
                        string strTemp = sMsg.Substring(iIdx2 + 5, iIdx - iIdx2 - 5);
                        strTemp = strTemp.Trim();
                    }
                    return (true); // success, found at least W7ID
                   
                }
            }

            // old
            iIdx = sMsg.IndexOf("<version>", 0);
            // Neither format present: the caller treats the device as not found.
            if( iIdx < 0 )
            {
                Log("getWebIOHttpVersion:", "no Version in Http Rsp found", 3);
                return( false );
            }

            // Skips the 9 characters of "<version>" and takes 14 characters, or fewer where the
            // message ends first. A tag at index 30 yields characters 39 to 52.
            sVersion = sMsg.Substring(iIdx+9, Math.Min(14, sMsg.Length - iIdx - 9));
            Log("getWebIOHttpVersion:", "Version=" + sVersion, 2);
            return (true);
        }

        /// <summary>
        /// Rewrites the whole file on each save with File.CreateText, as key=value lines that
        /// LoadAppConfig reads back. Errors are only logged, with no message to the user.
        /// </summary>
        private void SaveAppConfig()
        {
            try
            {
                StreamWriter sw = File.CreateText(m_sFilepath + "\\" + m_sAppConfigFilename);

                // LoadAppConfig has no case for confversion, so this line is read and ignored.
                sw.WriteLine("confversion=1.00");
                sw.WriteLine("wip=" + g_sWebIOIPaddr);
                sw.WriteLine("wipverified=" + g_bWebIOIPVerified.ToString());
                sw.WriteLine("wipport=" + g_iIPPort);
                // Takes the passcode from its text box, so an edit not yet loaded into g_sPasscode
                // is saved too.
                sw.WriteLine("wpsc=" + txtPasscode.Text);
                sw.WriteLine("sensorpollinterval=" + g_iSensorPollMinutes);
                sw.WriteLine("tracelog=" + g_iTraceLog);

                sw.WriteLine("wconnecttype=" + g_iConnectType);

                // The UDP address, port and MAC are saved straight from their text boxes as typed.
                sw.WriteLine("udpserverport=" + m_iUDPServerPort);
                sw.WriteLine("udpip=" + txtUDPIP.Text);
                sw.WriteLine("udpport=" + txtUDPPort.Text);
                sw.WriteLine("udpmac=" + txtUDPMAC.Text);

                sw.WriteLine("emailsendto=" + g_sSendToEmailAddr);

                sw.Close();
                Log("SaveAppConfig:", m_sAppConfigFilename, 2);

            }
            catch (Exception oError)
            {
                Log("SaveAppConfig:", "filename=" + m_sAppConfigFilename + " error: " + oError.Message, 1);
            }
        }

        /// <summary>
        /// Each key is applied as it is read, so a repeated key's last value wins and unknown keys
        /// are ignored. Only a missing file is caught and logged; any other exception leaves the
        /// method and reaches the constructor.
        /// </summary>
        private void LoadAppConfig()
        {
            string sLine = String.Empty;
            string[] sdata;
            char[] charSeparators = new char[] { ',', '=' };

            Log("LoadAppConfig:", "start", 2);

            try
            {
                StreamReader lf = File.OpenText(m_sFilepath + "\\" + m_sAppConfigFilename);
                while ((sLine = lf.ReadLine()) != null)
                {
                    if (sLine.Length < 1)
                        continue;
                    if (sLine.Substring(0, 1).Equals("#"))
                        continue;

                    // Splits on both ',' and '=' and uses only the second part, so a value holding
                    // either character is cut: "udpmac=00,11" gives "00".
                    sdata = sLine.Split(charSeparators, 20);
                    if (sdata.Length < 2) // directive, or a key without a value
                        continue;

                    if (sdata[0].Equals("wip"))
                    {
                        g_sWebIOIPaddr = sdata[1];
                        txtIP.Text = g_sWebIOIPaddr;
                        Log("  wip=", g_sWebIOIPaddr, 3);
                    }
                    else if (sdata[0].Equals("wipverified"))
                    {
                        // The case-blind compare accepts the "True" that bool.ToString() writes in
                        // SaveAppConfig.
                        if (sdata[1].Equals("true", StringComparison.CurrentCultureIgnoreCase))
                        {
                            g_bWebIOIPVerified = true;
                        }
                        else
                        {
                            g_bWebIOIPVerified = false;
                        }
                        Log("  wipverified=", g_bWebIOIPVerified.ToString(), 3);
                    }
                    else if (sdata[0].Equals("wipport"))
                    {
                        g_iIPPort = string2int(sdata[1]);
                        txtIPPort.Text = g_iIPPort.ToString();
                        Log("  TCP Port=", g_iIPPort.ToString(), 3);
                    }
                    else if (sdata[0].Equals("tracelog"))
                    {
                        g_iTraceLog = string2int(sdata[1]);
                        Log("  TraceLog=", g_iTraceLog.ToString(), 3);
                    }
                    else if (sdata[0].Equals("sensorpollinterval"))
                    {
                        g_iSensorPollMinutes = string2int(sdata[1]);
                        Log("  sensorpollinterval=", g_iSensorPollMinutes.ToString(), 3);
                    }
                    else if (sdata[0].Equals("wconnecttype"))
                    {
                        // Logged at level 7, so this and the later UDP keys show in the log only
                        // when tracelog is 7 or more.
                        g_iConnectType = string2int(sdata[1]);
                        Log("  wconnecttype=", g_iConnectType.ToString(), 7);
                    }
                    else if (sdata[0].Equals("udpserverport"))
                    {
                        m_iUDPServerPort = string2int(sdata[1]);
                        Log("  udpserverport=", m_iUDPServerPort.ToString(), 7);
                    }
                    else if (sdata[0].Equals("udpip"))
                    {
                        txtUDPIP.Text = sdata[1];
                        Log("  udpip=", txtUDPIP.Text, 7);
                    }
                    else if (sdata[0].Equals("udpport"))
                    {
                        txtUDPPort.Text = sdata[1];
                        Log("  udpport=", txtUDPPort.Text, 7);
                    }
                    else if (sdata[0].Equals("udpmac"))
                    {
                        txtUDPMAC.Text = sdata[1];
                        Log("  udpmac=", txtUDPMAC.Text, 7);
                    }
                    else if (sdata[0].Equals("wpsc"))
                    {
                        // The log records only the passcode's length, never its text.
                        g_sPasscode = sdata[1].Trim( );
                        txtPasscode.Text = g_sPasscode;
                        Log("  wpscnum=", g_sPasscode.Length.ToString(), 7);
                    }
              
                    else if (sdata[0].Equals("emailsendto"))
                    {
                        // In connect type 3, LoadSensorConf reads emailsendto from sensors.conf
                        // later in the constructor, and that value replaces this one.
                        g_sSendToEmailAddr = sdata[1].Trim();
                        txtEmailSendTo.Text = g_sSendToEmailAddr;
                        Log("  emailsendto=", g_sSendToEmailAddr, 7);
                    }
                   

                }
                lf.Close();
            }
            catch (FileNotFoundException oError)
            {
                Log("LoadAppConfig:", "Error: load config faild for file: " + m_sAppConfigFilename + " ERROR: " + oError.Message, 1);
            }


        }


        #region LoadSaveAccount
        /// <summary>
        /// Copies the account boxes into the fields, codes the password with Ctavcrypt.tcrypt, and
        /// writes key,value lines between the &lt;accountconf&gt; tags. The fields change before
        /// the port is parsed, so a bad port leaves the new address, password and server in memory
        /// while the file and g_iEMailPort stay unchanged.
        /// </summary>
        private void cmdAccountSave_Click(object sender, EventArgs e)
        {
            string sData = "";
            Ctavcrypt oCrypt = new Ctavcrypt();

            g_sAccountEmailAddr = txtAccountEmailAddr.Text;
            g_sAccountEmailPwd = txtAccountPwd.Text;
            g_sEMailServer = txtAccountEmailServer.Text;

            // encrypt the pwd
            sData = oCrypt.tcrypt(g_sAccountEmailPwd);


            // save account
            try
            {
                // Parsed inside the try block, so non-numeric port text is reported and no file
                // is written.
                g_iEMailPort = int.Parse(txtAccountEmailServerPort.Text);

                // CreateText replaces any earlier account file completely.
                StreamWriter sw = File.CreateText(m_sFilepath + "\\" + m_sAccountConfFilename);

                sw.WriteLine("confversion=1.00");
                sw.WriteLine("<accountconf>");
                sw.WriteLine("AEA," + g_sAccountEmailAddr);
                sw.WriteLine("AEP," + sData);
                sw.WriteLine("AES," + g_sEMailServer);
                sw.WriteLine("AESP," + g_iEMailPort);

                // Written as "True" or "False"; the loader compares it without regard to case or
                // spaces.
                sw.WriteLine("ASSL," + checkBoxMailSSL.Checked.ToString());

                sw.WriteLine("</accountconf>");

                sw.Close();
                Log("AccountSave:", m_sAccountConfFilename, 2);

            }
            catch (Exception oError)
            {
                Log("AccountSave:", "filename=" + m_sAccountConfFilename + " error: " + oError.Message, 1);
                MessageBox.Show("Error saving Account to file: " + oError.Message);
            }

        }

        /// <summary>
        /// Reads the account file into the fields and then copies the fields into the account
        /// boxes. Keys are split on ',' or '=', and the tag lines have neither, so they are skipped
        /// as one-part lines. Only a missing file is caught; the defaults then stay in force.
        /// </summary>
        private void LoadAccountConf()
        {
            string sLine = String.Empty;
            string[] sdata;
            char[] charSeparators = new char[] { ',', '=' };

            bool bSection = false;

            string sSavedPwd = "";

            Ctavcrypt oCrypt = new Ctavcrypt();

            try
            {
                StreamReader lf = File.OpenText(m_sFilepath + "\\" + m_sAccountConfFilename);


                //-- get to <accountconf>
                while ((sLine = lf.ReadLine()) != null & bSection)
                {
                    if (sLine.IndexOf("<accountconf>", 0) > 0)
                    {
                        bSection = true;
                    }

                }

                //-- should be at <accountconf>
                while ((sLine = lf.ReadLine()) != null)
                {
                    if (sLine.Length < 1)
                        continue;
                    if (sLine.Substring(0, 1).Equals("#"))
                        continue;

                    sdata = sLine.Split(charSeparators, 20);
                    if (sdata.Length < 2) // directive, or a key without a value
                        continue;

                    if (sdata[0].Equals("AEA"))
                    {
                        g_sAccountEmailAddr = sdata[1];
                    }
                    else if (sdata[0].Equals("AEP"))
                    {
                        // The coded password may hold ',' or '=', so the whole rest of the line is taken.
                        sSavedPwd = sLine.Substring(4);
                        // A "@@@@" prefix marks coded text for tdecrypt; without it the file holds
                        // the password as it was typed.
                        if (sSavedPwd.IndexOf("@@@@") == 0) // its cripted
                        {
                            g_sAccountEmailPwd = oCrypt.tdecrypt(sSavedPwd);
                        }
                        else
                        {
                            g_sAccountEmailPwd = sSavedPwd;
                        }
                    }
                    else if (sdata[0].Equals("AES"))
                    {
                        g_sEMailServer = sdata[1];
                    }
                    else if (sdata[0].Equals("AESP"))
                    {
                        // The SMTP port used by SendEmail comes from here or from the default.
                        g_iEMailPort = string2int(sdata[1]);
                    }
                    else if (sdata[0].Equals("ASSL"))
                    {
                        // The box is left unchecked unless the value, trimmed, equals "true" in
                        // any case.
                        checkBoxMailSSL.Checked = false;
                        if (sdata[1].Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
                        {
                            checkBoxMailSSL.Checked = true;
                        }
                    }

                }
                lf.Close();
            }
            catch (FileNotFoundException oError)
            {
                Log("LoadAccountConf:", "Error: load Account config failed for file: " + m_sAccountConfFilename + " ERROR: " + oError.Message, 1);
            }

            // These run whether or not the file loaded, so the boxes always show the values in
            // force.
            txtAccountEmailAddr.Text = g_sAccountEmailAddr;
            txtAccountPwd.Text = g_sAccountEmailPwd;
            txtAccountEmailServer.Text = g_sEMailServer;
            txtAccountEmailServerPort.Text = g_iEMailPort.ToString();
        }
        #endregion


        /// <summary>
        /// Sends to whatever address is in the box now, not the saved one. A false result covers
        /// both notification being off and an SMTP error.
        /// </summary>
        private void cmdTestEmail_Click(object sender, EventArgs e)
        {
            string sTo = "";
            string sSubject = "";
            string sBody = "";

            Log("cmdTestEmail", "start", 2);

            DateTime Time = DateTime.Now;
            string sTime = Time.ToShortDateString() + " " + Time.ToLongTimeString();


            sTo = txtEmailSendTo.Text;
            sSubject = "WebIO Temperature Monitor Test";
            sBody = "WebIO Temperature Monitor Test Email\n";
            sBody += "sent at: " + sTime + "\n";

            // The event list and the log tell why a mail was not sent.
            if (SendEmail(sTo, sSubject, sBody))
                MessageBox.Show("Test Email Sent");
            else
                MessageBox.Show("Test Email Not Sent");
        }

        /// <summary>
        /// Returns false without contacting the server when notification is unchecked. Otherwise it
        /// sends one plain-text mail through g_sEMailServer and g_iEMailPort, with the account
        /// address as both sender and login; the message and client are disposed by the using
        /// blocks.
        /// </summary>
        private bool SendEmail(string sToEmailAddr, string sEmailSubject, string sEmailBody)
        {
            Log("SendEmail", "start", 2);
            Log("SendEmail", "to: " + sToEmailAddr, 2);
            Log("SendEmail", "subject: " + sEmailSubject, 2);
            Log("SendEmail", "body: " + sEmailBody, 2);
        

            if (!checkNotifyOn.Checked)
            {
                Log("SendEmail", "Notification Disabled", 2);
                DisplayEvent("email", "Notification Disabled");
                return (false);
            }

            // Recorded before the attempt, so an event appears even when sending later fails.
            DisplayEvent("email", "to:" + sToEmailAddr + " sub:" + sEmailSubject);

            try
            {
                using (MailMessage oMailMessage = new MailMessage(g_sAccountEmailAddr, sToEmailAddr, sEmailSubject, sEmailBody))
                using (SmtpClient oSMTPClient = new SmtpClient(g_sEMailServer, g_iEMailPort))
                {
                    oMailMessage.IsBodyHtml = false;

                    NetworkCredential oBasicCredential = new NetworkCredential(g_sAccountEmailAddr, g_sAccountEmailPwd);

                    if( checkBoxMailSSL.Checked )
                    {
                        oSMTPClient.EnableSsl = true;
                    }
                    else
                    {
                        oSMTPClient.EnableSsl = false;
                    }

                    // Set before Credentials: assigning UseDefaultCredentials replaces the
                    // client's credentials, so the reverse order would drop the account login.
                    oSMTPClient.UseDefaultCredentials = false;
                    oSMTPClient.Credentials = oBasicCredential;
                    // A synchronous send that blocks the calling thread, the UI thread for every
                    // caller shown here, until the server answers or times out.
                    oSMTPClient.Send(oMailMessage);
                }
            }
            catch (Exception oError)
            {
                Log("SendEmail:", "Error: " + oError.Message, 1);
                DisplayEvent("email", "Error: " + oError.Message);
                return (false);
            }

            Log( "SendEmail", "done", 2 );
            
            // True means the mail was sent. An SMTP exception is caught above, shown as an event,
            // and returns false.
            return (true);
        }

        /// <summary>
        /// Strips a leading '-' and any spaces after it, parses the rest and negates: " - 12.5"
        /// gives -12.5. Parsing uses the current culture's number format. On failure dval is set to
        /// 0.0 and false is returned.
        /// </summary>
        private bool TempToDouble(string sTemp, ref double dval)
        {
            string s = "";
            bool bNeg = false;

            s = sTemp.Trim();
            if (s.StartsWith("-"))
            {
                bNeg = true;
                s = s.Substring(1);
                s = s.Trim();
            }
            try
            {
                dval = double.Parse(s);
            }
            catch
            {
                dval = 0.0;
                return(false);
            }
            if( bNeg )
            {
                dval = dval * -1.0;
            }
            return (true);
        }

        /// <summary>
        /// Counts failed polls and records an event for each one. At the threshold it resets the
        /// count before mailing, so with 1000 the alerts fall on the 1000th and 2000th failures.
        /// The count is reset even when SendEmail declines because notification is off.
        /// </summary>
        private void FailToConnectToWebIO()
        {
            string sTo = "";
            string sSubject = "";
            string sBody = "";

            g_iFailToConnectCount++;
            Log("FailToConnectToWebIO", "fail count= " + g_iFailToConnectCount.ToString(), 2);
            DisplayEvent("Connect", "Failed to poll WebIO count=" + g_iFailToConnectCount.ToString());

            if (g_iFailToConnectCount >= g_iNotifyOnConnectFailThreshold)
            {
                Log("FailToConnectToWebIO", "fail count over threshold of " + g_iNotifyOnConnectFailThreshold.ToString(), 2);

                sTo = g_sSendToEmailAddr;
                sSubject = "WebIO Alert";
                sBody = "Failed to connect to WebIO. Connect Tries=" + g_iFailToConnectCount.ToString();
                sBody += "\nWebIO at=" + txtIP.Text + " port=" + g_iIPPort.ToString();
                g_iFailToConnectCount = 0;

                SendEmail(sTo, sSubject, sBody);

            }
        }

        /// <summary>
        /// Four-channel settings for connect type 3: channel n is kept in slot n+1, so ch0 is slot
        /// 1. The alert address and the fail threshold are saved in the same file.
        /// </summary>
        private void SaveSensorsConf()
        {
            try
            {
                StreamWriter sw = File.CreateText(m_sFilepath + "\\" + m_sSensorsConfigFilename);

                sw.WriteLine("confversion=1.00");


                sw.WriteLine("ch0min=" + CSensors.m_oaSensors[1].iAlertLowValue.ToString());
                sw.WriteLine("ch0max=" + CSensors.m_oaSensors[1].iAlertHighValue.ToString());
                sw.WriteLine("ch1min=" + CSensors.m_oaSensors[2].iAlertLowValue.ToString());
                sw.WriteLine("ch1max=" + CSensors.m_oaSensors[2].iAlertHighValue.ToString());
                sw.WriteLine("ch2min=" + CSensors.m_oaSensors[3].iAlertLowValue.ToString());
                sw.WriteLine("ch2max=" + CSensors.m_oaSensors[3].iAlertHighValue.ToString());
                sw.WriteLine("ch3min=" + CSensors.m_oaSensors[4].iAlertLowValue.ToString());
                sw.WriteLine("ch3max=" + CSensors.m_oaSensors[4].iAlertHighValue.ToString());

                sw.WriteLine("emailsendto=" + g_sSendToEmailAddr);
                sw.WriteLine("notifyonfailcount=" + g_iNotifyOnConnectFailThreshold);


                sw.Close();
                Log("SaveSensorsConf:", m_sSensorsConfigFilename, 2);

            }
            catch (Exception oError)
            {
                Log("SaveSensorsConf:", "filename=" + m_sSensorsConfigFilename + " error: " + oError.Message, 1);
            }
        }

        /// <summary>
        /// Names slots 1 to 4 "ch0" to "ch3" before reading, so the channels show even without a
        /// file. Keys such as "ch2min" take one digit at index 2 and add one, giving slot 3. The
        /// notify grid is always refilled at the end.
        /// </summary>
        private void LoadSensorConf()
        {
            string sLine = String.Empty;
            string[] sdata;
            char[] charSeparators = new char[] { ',', '=' };
            int i;

            // The four channels ch0 to ch3 stand in slots 1 to 4, as SaveSensorsConf writes them.
            for (i = 1; i <= 4; i++)
            {
                CSensors.m_oaSensors[i].sID = "ch" + (i - 1).ToString();
                CSensors.m_oaSensors[i].sName = CSensors.m_oaSensors[i].sID;
            }

            try
            {
                StreamReader lf = File.OpenText(m_sFilepath + "\\" + m_sSensorsConfigFilename);
                while ((sLine = lf.ReadLine()) != null)
                {
                    if (sLine.Length < 1)
                        continue;
                    if (sLine.Substring(0, 1).Equals("#"))
                        continue;

                    sdata = sLine.Split(charSeparators, 20);
                    if (sdata.Length < 2)
                        continue;

                    // Both the prefix and the suffix are checked, so another key starting with
                    // "ch" cannot match.
                    if (sdata[0].StartsWith("ch") && sdata[0].EndsWith("min"))
                    {
                        i = string2int(sdata[0].Substring(2, 1)) + 1;
                        CSensors.m_oaSensors[i].iAlertLowValue = string2int(sdata[1]);
                    }
                    else if (sdata[0].StartsWith("ch") && sdata[0].EndsWith("max"))
                    {
                        i = string2int(sdata[0].Substring(2, 1)) + 1;
                        CSensors.m_oaSensors[i].iAlertHighValue = string2int(sdata[1]);
                    }
                    else if (sdata[0].Equals("emailsendto"))
                    {
                        g_sSendToEmailAddr = sdata[1].Trim();
                        txtEmailSendTo.Text = g_sSendToEmailAddr;
                    }
                    else if (sdata[0].Equals("notifyonfailcount"))
                    {
                        // Only this loader sets the threshold; in connect type 1 it keeps its
                        // default.
                        g_iNotifyOnConnectFailThreshold = string2int(sdata[1]);
                    }
                }
                lf.Close();
            }
            catch (FileNotFoundException oError)
            {
                Log("LoadSensorConf:", "Error: load sensors config failed for file: " + m_sSensorsConfigFilename + " ERROR: " + oError.Message, 1);
            }
            PopulateSensorNotifyList();
        }

        /// <summary>
        /// Writes the sensor settings and reads them straight back, so the grids show what the file
        /// holds. In type 1 the reload builds a new array, which clears the last readings kept in
        /// the slots.
        /// </summary>
        private void SaveReloadSensorStruct()
        {
            if (g_iConnectType == 1)
            {
                SaveSensorConfList();
                LoadSensorConfList();
                PopulateSensorConfList();
                PopulateSensorNotifyList();
            }
            else if (g_iConnectType == 3)
            {
                SaveSensorsConf();
                LoadSensorConf();
            }
        }

        // One record a sensor, in slot order from slot 1; a record starts at its ID= line.
        private void SaveSensorConfList()
        {
            // Records are written from slot 1 up to the first slot with a null sID, never more
            // than CSensors.MAX_SENSORS; slot 0 is not written. Flags are written as "True" or
            // "False".
            try
            {
                StreamWriter sw = File.CreateText(m_sFilepath + "\\" + m_sSensorsConfigListFilename);

                sw.WriteLine("confversion=1.00");
                sw.WriteLine("<sensors>");
                for (int i = 1; i <= CSensors.MAX_SENSORS && CSensors.m_oaSensors[i].sID != null; i++)
                {
                    // iID is the number matched against the ID in UDP readings; sID is the key for
                    // the readings list.
                    sw.WriteLine("ID=" + CSensors.m_oaSensors[i].iID.ToString());
                    sw.WriteLine("SID=" + CSensors.m_oaSensors[i].sID);
                    sw.WriteLine("NAME=" + CSensors.m_oaSensors[i].sName);
                    sw.WriteLine("ALOW=" + CSensors.m_oaSensors[i].iAlertLowValue.ToString());
                    sw.WriteLine("AHIGH=" + CSensors.m_oaSensors[i].iAlertHighValue.ToString());
                    sw.WriteLine("NOTIFY=" + CSensors.m_oaSensors[i].bNotifyEnabled.ToString());
                    sw.WriteLine("STATEONLY=" + CSensors.m_oaSensors[i].bNotifyStateChangeOnly.ToString());
                    sw.WriteLine("COUNT=" + CSensors.m_oaSensors[i].iCountBeforeAlert.ToString());
                    sw.WriteLine("AUTOLOW=" + CSensors.m_oaSensors[i].iAutoLowValue.ToString());
                    sw.WriteLine("AUTOHIGH=" + CSensors.m_oaSensors[i].iAutoHighValue.ToString());
                    sw.WriteLine("AUTOLOWEN=" + CSensors.m_oaSensors[i].bAutoLowEnable.ToString());
                    sw.WriteLine("AUTORANGEEN=" + CSensors.m_oaSensors[i].bAutoRangeEnable.ToString());
                    sw.WriteLine("AUTOHIGHEN=" + CSensors.m_oaSensors[i].bAutoHighEnable.ToString());
                }
                sw.WriteLine("</sensors>");

                sw.Close();
                Log("SaveSensorConfList:", m_sSensorsConfigListFilename, 2);
            }
            catch (Exception oError)
            {
                Log("SaveSensorConfList:", "filename=" + m_sSensorsConfigListFilename + " error: " + oError.Message, 1);
            }
        }

        /// <summary>
        /// Builds a new sensor array and fills it one record at a time. Splitting with a limit of 2
        /// keeps any '=' in a value. Each ID line moves to the next slot, so lines before the first
        /// ID land in slot 0, which the slot loops never show. A record without SID leaves sID
        /// null, so later records stay hidden from those loops.
        /// </summary>
        private void LoadSensorConfList()
        {
            string sLine = String.Empty;
            string[] sdata;
            char[] charSeparators = new char[] { '=' };
            int i = 0;

            // Made before the file is opened, so a missing file still leaves every slot at its
            // default and no sensors are listed.
            CSensors.m_oaSensors = new CSensors.structSensor[CSensors.MAX_SENSORS + 1];

            try
            {
                StreamReader lf = File.OpenText(m_sFilepath + "\\" + m_sSensorsConfigListFilename);
                while ((sLine = lf.ReadLine()) != null)
                {
                    if (sLine.Length < 1)
                        continue;
                    if (sLine.Substring(0, 1).Equals("#"))
                        continue;

                    sdata = sLine.Split(charSeparators, 2);
                    if (sdata.Length < 2)
                        continue;

                    // ID both starts a new record and stores that record's device number.
                    if (sdata[0].Equals("ID")) { i++; CSensors.m_oaSensors[i].iID = string2int(sdata[1]); }
                    else if (sdata[0].Equals("SID")) { CSensors.m_oaSensors[i].sID = sdata[1]; }
                    else if (sdata[0].Equals("NAME")) { CSensors.m_oaSensors[i].sName = sdata[1]; }
                    else if (sdata[0].Equals("ALOW")) { CSensors.m_oaSensors[i].iAlertLowValue = string2int(sdata[1]); }
                    else if (sdata[0].Equals("AHIGH")) { CSensors.m_oaSensors[i].iAlertHighValue = string2int(sdata[1]); }
                    else if (sdata[0].Equals("NOTIFY")) { CSensors.m_oaSensors[i].bNotifyEnabled = sdata[1].Equals("true", StringComparison.OrdinalIgnoreCase); }
                    else if (sdata[0].Equals("STATEONLY")) { CSensors.m_oaSensors[i].bNotifyStateChangeOnly = sdata[1].Equals("true", StringComparison.OrdinalIgnoreCase); }
                    else if (sdata[0].Equals("COUNT")) { CSensors.m_oaSensors[i].iCountBeforeAlert = string2int(sdata[1]); }
                    else if (sdata[0].Equals("AUTOLOW")) { CSensors.m_oaSensors[i].iAutoLowValue = string2int(sdata[1]); }
                    else if (sdata[0].Equals("AUTOHIGH")) { CSensors.m_oaSensors[i].iAutoHighValue = string2int(sdata[1]); }
                    else if (sdata[0].Equals("AUTOLOWEN")) { CSensors.m_oaSensors[i].bAutoLowEnable = sdata[1].Equals("true", StringComparison.OrdinalIgnoreCase); }
                    else if (sdata[0].Equals("AUTORANGEEN")) { CSensors.m_oaSensors[i].bAutoRangeEnable = sdata[1].Equals("true", StringComparison.OrdinalIgnoreCase); }
                    else if (sdata[0].Equals("AUTOHIGHEN")) { CSensors.m_oaSensors[i].bAutoHighEnable = sdata[1].Equals("true", StringComparison.OrdinalIgnoreCase); }
                }
                lf.Close();
            }
            catch (FileNotFoundException oError)
            {
                Log("LoadSensorConfList:", "Error: load sensor list failed for file: " + m_sSensorsConfigListFilename + " ERROR: " + oError.Message, 1);
            }
        }

        /// <summary>
        /// Refills both grids from the slots: the first shows ID and name, the second the
        /// automation low and high values.
        /// </summary>
        private void PopulateSensorConfList()
        {
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            for (int i = 1; i <= CSensors.MAX_SENSORS && CSensors.m_oaSensors[i].sID != null; i++)
            {
                // The row remembers its sensor's slot, so that a save after Up and Down keeps each
                // sensor's other settings.
                int n = dataGridView1.Rows.Add(i, CSensors.m_oaSensors[i].sID, CSensors.m_oaSensors[i].sName);
                dataGridView1.Rows[n].Tag = i;
                dataGridView2.Rows.Add(i.ToString(), CSensors.m_oaSensors[i].sID, CSensors.m_oaSensors[i].sName,
                    CSensors.m_oaSensors[i].iAutoLowValue, CSensors.m_oaSensors[i].iAutoHighValue);
            }
        }

        /// <summary>
        /// Shows each sensor's alert low and high values, one row a slot.
        /// </summary>
        private void PopulateSensorNotifyList()
        {
            dataGridViewNotify.Rows.Clear();
            for (int i = 1; i <= CSensors.MAX_SENSORS && CSensors.m_oaSensors[i].sID != null; i++)
            {
                dataGridViewNotify.Rows.Add(i.ToString(), CSensors.m_oaSensors[i].sID, CSensors.m_oaSensors[i].sName,
                    CSensors.m_oaSensors[i].iAlertLowValue, CSensors.m_oaSensors[i].iAlertHighValue);
            }
        }

        /// <summary>
        /// The full path is stored in CApp.m_sSensorsAutoFilePathName and passed to
        /// CSensors.LoadAutomation.
        /// </summary>
        private void LoadAutomation()
        {
            CApp.m_sSensorsAutoFilePathName = m_sFilepath + "\\" + m_sSensorsAutoFilename;
            CSensors.LoadAutomation(CApp.m_sSensorsAutoFilePathName);
        }

        /// <summary>
        /// Binds the listener to m_iUDPServerPort, which the app config may already have changed.
        /// </summary>
        private void StartUDPServer()
        {
            m_oUDPServer = new CUDPServer(new CallBack(UDPServerCallBack));
            m_oUDPServer.UDPServerStart(m_iUDPServerPort);
            Log("StartUDPServer:", "listening on port " + m_iUDPServerPort.ToString(), 2);
        }

        /// <summary>
        /// Called on the listener's thread for each datagram, and run on the form's thread. A reading reads "ID=<sensor iID>,TEMP=<Celsius>".
        /// </summary>
        private void UDPServerCallBack(string sFrom, byte[] baData)
        {
            // BeginInvoke queues the same call for the form's thread and returns at once, so the
            // listener does not wait for the UI work.
            if (InvokeRequired)
            {
                BeginInvoke(new CallBack(UDPServerCallBack), sFrom, baData);
                return;
            }
            // Text after the first NUL character is cut off, so zero-filled bytes at the end of a
            // buffer do not reach the parser.
            string sMsg = System.Text.Encoding.ASCII.GetString(baData);
            string sTemp = "";
            int iID = 0;
            double dC = 0.0;

            if (sMsg.IndexOf('\0') >= 0)
                sMsg = sMsg.Substring(0, sMsg.IndexOf('\0'));
            DisplayEvent("udp", sFrom + sMsg);
            Log("UDP:", sFrom + sMsg, 7);

            // The parts are read in key and value pairs: "ID=3,TEMP=21.5" gives iID 3 and sTemp
            // "21.5". Unknown keys and an unpaired last part are skipped. Without an ID pair iID
            // stays 0 and matches any slot whose iID is 0.
            string[] sdata = sMsg.Split(new char[] { ',', '=' }, 20);
            for (int j = 0; j + 1 < sdata.Length; j += 2)
            {
                if (sdata[j].Trim().Equals("ID"))
                    iID = string2int(sdata[j + 1].Trim());
                else if (sdata[j].Trim().Equals("TEMP"))
                    sTemp = sdata[j + 1];
            }
            // A datagram without a usable temperature is dropped here, after it has been logged
            // and shown as an event.
            if (sTemp.Trim().Length == 0 || !TempToDouble(sTemp, ref dC))
                return;

            // Every slot with a matching iID takes the reading, not just the first one.
            for (int i = 1; i <= CSensors.MAX_SENSORS && CSensors.m_oaSensors[i].sID != null; i++)
            {
                if (CSensors.m_oaSensors[i].iID != iID)
                    continue;

                DateTime Time = System.DateTime.Now;
                CSensors.m_oaSensors[i].dCTemperature = dC;
                // Fahrenheit from Celsius: 21.5 C gives 21.5 * 9 / 5 + 32 = 70.7 F.
                CSensors.m_oaSensors[i].dFTemperature = dC * 9.0 / 5.0 + 32.0;
                CSensors.m_oaSensors[i].bReadingIsValid = true;
                CSensors.m_oaSensors[i].sDT = Time.ToShortDateString() + " " + Time.ToLongTimeString();

                ListViewItem oItem = new ListViewItem(new string[] { CSensors.m_oaSensors[i].sID, CSensors.m_oaSensors[i].sName,
                    dC.ToString("0.0"), CSensors.m_oaSensors[i].dFTemperature.ToString("0.0"), CSensors.m_oaSensors[i].sDT });
                // The item is keyed by sID, so IndexOfKey finds an earlier row and replaces it,
                // keeping one row per sensor.
                oItem.Name = CSensors.m_oaSensors[i].sID;
                int iRow = listViewSensorData.Items.IndexOfKey(oItem.Name);
                if (iRow >= 0)
                    listViewSensorData.Items[iRow] = oItem;
                else
                    listViewSensorData.Items.Add(oItem);

                // One tab-separated line per reading: time, sID, name, Celsius and Fahrenheit.
                m_oSensorLog.Log(CSensors.m_oaSensors[i].sDT + "\t" + CSensors.m_oaSensors[i].sID + "\t" + CSensors.m_oaSensors[i].sName
                    + "\t" + dC.ToString("0.0") + "\t" + CSensors.m_oaSensors[i].dFTemperature.ToString("0.0"));
                lbSensorIDupdate.Text = CSensors.m_oaSensors[i].sID;
                // Passes the device number iID, not the slot index.
                GraphUpdate(iID, dC);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the listener that StartUDPServer created during construction.
            m_oUDPServer.UDPServerStop();
            notifyIconWebIO.Visible = false; // takes the icon and its balloon away before the process ends
        }

        /// <summary>
        /// Programs named under this key in HKCU or HKLM are started by Windows at logon.
        /// </summary>
        private const string m_sRunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Refreshes both check boxes from the registry, the current user's Run key and the
        /// machine-wide one.
        /// </summary>
        private void StartupState()
        {
            checkBoxStartupCurUser.Checked = IsStartupSet(Registry.CurrentUser);
            checkBoxStartup.Checked = IsStartupSet(Registry.LocalMachine);
        }

        /// <summary>
        /// Opens the key read-only; a missing key counts as not set. Only the presence of a value
        /// named m_sAppName is checked, not its path.
        /// </summary>
        private bool IsStartupSet(RegistryKey oRoot)
        {
            RegistryKey oKey = oRoot.OpenSubKey(m_sRunKey);
            if (oKey == null)
                return false;
            bool bSet = oKey.GetValue(m_sAppName) != null;
            oKey.Close();
            return bSet;
        }

        /// <summary>
        /// Writes the executable's path under each checked hive, creating the Run key if needed,
        /// and then re-reads the registry so the boxes show what was actually stored. Writing under
        /// LocalMachine needs administrator rights.
        /// </summary>
        private void cmdStartup_Click(object sender, EventArgs e)
        {
            if (checkBoxStartupCurUser.Checked)
                Registry.CurrentUser.CreateSubKey(m_sRunKey).SetValue(m_sAppName, Application.ExecutablePath);
            if (checkBoxStartup.Checked)
                Registry.LocalMachine.CreateSubKey(m_sRunKey).SetValue(m_sAppName, Application.ExecutablePath);
            StartupState();
        }

        /// <summary>
        /// DeleteValue with false raises no error when the value is already absent.
        /// </summary>
        private void cmdStartupNot_Click(object sender, EventArgs e)
        {
            if (checkBoxStartupCurUser.Checked)
                Registry.CurrentUser.CreateSubKey(m_sRunKey).DeleteValue(m_sAppName, false);
            if (checkBoxStartup.Checked)
                Registry.LocalMachine.CreateSubKey(m_sRunKey).DeleteValue(m_sAppName, false);
            StartupState();
        }
    }
}
