namespace WebIO_TM
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtIPPort = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPasscode = new System.Windows.Forms.TextBox();
            this.cmdFindVersion = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWebIOversion = new System.Windows.Forms.TextBox();
            this.cmdFindW7 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbPath = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAccountEmailAddr = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtAccountPwd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAccountEmailServer = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtAccountEmailServerPort = new System.Windows.Forms.TextBox();
            this.checkBoxMailSSL = new System.Windows.Forms.CheckBox();
            this.cmdAccountSave = new System.Windows.Forms.Button();
            this.checkNotifyOn = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtEmailSendTo = new System.Windows.Forms.TextBox();
            this.cmdTestEmail = new System.Windows.Forms.Button();
            this.dataGridViewNotify = new System.Windows.Forms.DataGridView();
            this.groupBoxNotify = new System.Windows.Forms.GroupBox();
            this.checkBoxNotifySensorEnable = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyStateChange = new System.Windows.Forms.CheckBox();
            this.checkBoxNotifyCount2 = new System.Windows.Forms.CheckBox();
            this.cmdSaveNotify = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmdRecordUp = new System.Windows.Forms.Button();
            this.cmdRecordDown = new System.Windows.Forms.Button();
            this.cmdSaveSensorConfList = new System.Windows.Forms.Button();
            this.listViewSensorData = new System.Windows.Forms.ListView();
            this.label45 = new System.Windows.Forms.Label();
            this.lbSensorIDupdate = new System.Windows.Forms.Label();
            this.cmdGraph = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.lbSensorName = new System.Windows.Forms.Label();
            this.checkBoxAEnableLow = new System.Windows.Forms.CheckBox();
            this.cmdEditLowList = new System.Windows.Forms.Button();
            this.listViewAutoLow = new System.Windows.Forms.ListView();
            this.checkBoxAEnableRange = new System.Windows.Forms.CheckBox();
            this.cmdEditRangeList = new System.Windows.Forms.Button();
            this.listViewAutoRange = new System.Windows.Forms.ListView();
            this.checkBoxAEnableHigh = new System.Windows.Forms.CheckBox();
            this.cmdEditHighList = new System.Windows.Forms.Button();
            this.listViewAutoHigh = new System.Windows.Forms.ListView();
            this.cmdAutoSave = new System.Windows.Forms.Button();
            this.label67 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.txtExpR1Label = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtExpR2Label = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtExpR3Label = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.txtExpR4Label = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.txtExpIn1Label = new System.Windows.Forms.TextBox();
            this.comboIn1House = new System.Windows.Forms.ComboBox();
            this.comboIn1Unit = new System.Windows.Forms.ComboBox();
            this.label64 = new System.Windows.Forms.Label();
            this.txtExpIn2Label = new System.Windows.Forms.TextBox();
            this.comboIn2House = new System.Windows.Forms.ComboBox();
            this.comboIn2Unit = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.txtExpIn3Label = new System.Windows.Forms.TextBox();
            this.comboIn3House = new System.Windows.Forms.ComboBox();
            this.comboIn3Unit = new System.Windows.Forms.ComboBox();
            this.label66 = new System.Windows.Forms.Label();
            this.txtExpIn4Label = new System.Windows.Forms.TextBox();
            this.comboIn4House = new System.Windows.Forms.ComboBox();
            this.comboIn4Unit = new System.Windows.Forms.ComboBox();
            this.checkBoxV4 = new System.Windows.Forms.CheckBox();
            this.cmdExpLabels = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.txtUDPIP = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtUDPPort = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txtUDPMAC = new System.Windows.Forms.TextBox();
            this.cmdSetupUDP = new System.Windows.Forms.Button();
            this.checkBoxStartupCurUser = new System.Windows.Forms.CheckBox();
            this.checkBoxStartup = new System.Windows.Forms.CheckBox();
            this.cmdStartup = new System.Windows.Forms.Button();
            this.cmdStartupNot = new System.Windows.Forms.Button();
            this.listViewEvents = new System.Windows.Forms.ListView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.notifyIconWebIO = new System.Windows.Forms.NotifyIcon(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBoxNotify.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage13);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage12);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(660, 440);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmdFindVersion);
            this.tabPage3.Controls.Add(this.cmdFindW7);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.lbPath);
            this.tabPage3.Controls.Add(this.txtIP);
            this.tabPage3.Controls.Add(this.txtIPPort);
            this.tabPage3.Controls.Add(this.txtPasscode);
            this.tabPage3.Controls.Add(this.txtWebIOversion);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(652, 414);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "WebIO";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.checkBoxMailSSL);
            this.tabPage4.Controls.Add(this.cmdAccountSave);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.txtAccountEmailAddr);
            this.tabPage4.Controls.Add(this.txtAccountEmailServer);
            this.tabPage4.Controls.Add(this.txtAccountEmailServerPort);
            this.tabPage4.Controls.Add(this.txtAccountPwd);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(652, 414);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "E-mail Account";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.checkNotifyOn);
            this.tabPage13.Controls.Add(this.cmdSaveNotify);
            this.tabPage13.Controls.Add(this.cmdTestEmail);
            this.tabPage13.Controls.Add(this.dataGridViewNotify);
            this.tabPage13.Controls.Add(this.groupBoxNotify);
            this.tabPage13.Controls.Add(this.label31);
            this.tabPage13.Controls.Add(this.txtEmailSendTo);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(652, 414);
            this.tabPage13.TabIndex = 2;
            this.tabPage13.Text = "Notification";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.cmdRecordDown);
            this.tabPage11.Controls.Add(this.cmdRecordUp);
            this.tabPage11.Controls.Add(this.cmdSaveSensorConfList);
            this.tabPage11.Controls.Add(this.dataGridView1);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(652, 414);
            this.tabPage11.TabIndex = 3;
            this.tabPage11.Text = "Sensor List";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.cmdGraph);
            this.tabPage10.Controls.Add(this.label45);
            this.tabPage10.Controls.Add(this.lbSensorIDupdate);
            this.tabPage10.Controls.Add(this.listViewSensorData);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(652, 414);
            this.tabPage10.TabIndex = 4;
            this.tabPage10.Text = "Sensor Data";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.checkBoxAEnableHigh);
            this.tabPage12.Controls.Add(this.checkBoxAEnableLow);
            this.tabPage12.Controls.Add(this.checkBoxAEnableRange);
            this.tabPage12.Controls.Add(this.cmdAutoSave);
            this.tabPage12.Controls.Add(this.cmdEditHighList);
            this.tabPage12.Controls.Add(this.cmdEditLowList);
            this.tabPage12.Controls.Add(this.cmdEditRangeList);
            this.tabPage12.Controls.Add(this.dataGridView2);
            this.tabPage12.Controls.Add(this.lbSensorName);
            this.tabPage12.Controls.Add(this.listViewAutoHigh);
            this.tabPage12.Controls.Add(this.listViewAutoLow);
            this.tabPage12.Controls.Add(this.listViewAutoRange);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(652, 414);
            this.tabPage12.TabIndex = 5;
            this.tabPage12.Text = "Automation";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxV4);
            this.tabPage1.Controls.Add(this.cmdExpLabels);
            this.tabPage1.Controls.Add(this.comboIn1House);
            this.tabPage1.Controls.Add(this.comboIn1Unit);
            this.tabPage1.Controls.Add(this.comboIn2House);
            this.tabPage1.Controls.Add(this.comboIn2Unit);
            this.tabPage1.Controls.Add(this.comboIn3House);
            this.tabPage1.Controls.Add(this.comboIn3Unit);
            this.tabPage1.Controls.Add(this.comboIn4House);
            this.tabPage1.Controls.Add(this.comboIn4Unit);
            this.tabPage1.Controls.Add(this.label58);
            this.tabPage1.Controls.Add(this.label59);
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Controls.Add(this.label62);
            this.tabPage1.Controls.Add(this.label63);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.txtExpIn1Label);
            this.tabPage1.Controls.Add(this.txtExpIn2Label);
            this.tabPage1.Controls.Add(this.txtExpIn3Label);
            this.tabPage1.Controls.Add(this.txtExpIn4Label);
            this.tabPage1.Controls.Add(this.txtExpR1Label);
            this.tabPage1.Controls.Add(this.txtExpR2Label);
            this.tabPage1.Controls.Add(this.txtExpR3Label);
            this.tabPage1.Controls.Add(this.txtExpR4Label);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(652, 414);
            this.tabPage1.TabIndex = 6;
            this.tabPage1.Text = "Exp Labels";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.cmdSetupUDP);
            this.tabPage6.Controls.Add(this.label38);
            this.tabPage6.Controls.Add(this.label39);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.txtUDPIP);
            this.tabPage6.Controls.Add(this.txtUDPMAC);
            this.tabPage6.Controls.Add(this.txtUDPPort);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(652, 414);
            this.tabPage6.TabIndex = 7;
            this.tabPage6.Text = "UDP";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.checkBoxStartup);
            this.tabPage9.Controls.Add(this.checkBoxStartupCurUser);
            this.tabPage9.Controls.Add(this.cmdStartup);
            this.tabPage9.Controls.Add(this.cmdStartupNot);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(652, 414);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Startup";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.listViewEvents);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(652, 414);
            this.tabPage5.TabIndex = 9;
            this.tabPage5.Text = "Events";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "WebIO IP address";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(140, 15);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(150, 20);
            this.txtIP.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(12, 46);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Port";
            // 
            // txtIPPort
            // 
            this.txtIPPort.Location = new System.Drawing.Point(140, 43);
            this.txtIPPort.Name = "txtIPPort";
            this.txtIPPort.Size = new System.Drawing.Size(60, 20);
            this.txtIPPort.TabIndex = 3;
            this.txtIPPort.Text = "80";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Passcode";
            // 
            // txtPasscode
            // 
            this.txtPasscode.Location = new System.Drawing.Point(140, 71);
            this.txtPasscode.Name = "txtPasscode";
            this.txtPasscode.Size = new System.Drawing.Size(150, 20);
            this.txtPasscode.TabIndex = 5;
            // 
            // cmdFindVersion
            // 
            this.cmdFindVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.cmdFindVersion.Location = new System.Drawing.Point(140, 99);
            this.cmdFindVersion.Name = "cmdFindVersion";
            this.cmdFindVersion.Size = new System.Drawing.Size(220, 30);
            this.cmdFindVersion.TabIndex = 6;
            this.cmdFindVersion.Text = "Connect to WebIO Validate and Save";
            this.cmdFindVersion.Click += new System.EventHandler(this.cmdFindVersion_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "WebIO version";
            // 
            // txtWebIOversion
            // 
            this.txtWebIOversion.Location = new System.Drawing.Point(140, 137);
            this.txtWebIOversion.Name = "txtWebIOversion";
            this.txtWebIOversion.ReadOnly = true;
            this.txtWebIOversion.Size = new System.Drawing.Size(220, 20);
            this.txtWebIOversion.TabIndex = 8;
            // 
            // cmdFindW7
            // 
            this.cmdFindW7.Location = new System.Drawing.Point(140, 165);
            this.cmdFindW7.Name = "cmdFindW7";
            this.cmdFindW7.Size = new System.Drawing.Size(220, 23);
            this.cmdFindW7.TabIndex = 9;
            this.cmdFindW7.Text = "Find WebIO on the network";
            this.cmdFindW7.Click += new System.EventHandler(this.cmdFindW7_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 206);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Program folder";
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(140, 206);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(300, 13);
            this.lbPath.TabIndex = 11;
            this.lbPath.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "E-mail address";
            // 
            // txtAccountEmailAddr
            // 
            this.txtAccountEmailAddr.Location = new System.Drawing.Point(140, 15);
            this.txtAccountEmailAddr.Name = "txtAccountEmailAddr";
            this.txtAccountEmailAddr.Size = new System.Drawing.Size(220, 20);
            this.txtAccountEmailAddr.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Password";
            // 
            // txtAccountPwd
            // 
            this.txtAccountPwd.Location = new System.Drawing.Point(140, 43);
            this.txtAccountPwd.Name = "txtAccountPwd";
            this.txtAccountPwd.PasswordChar = '*';
            this.txtAccountPwd.Size = new System.Drawing.Size(220, 20);
            this.txtAccountPwd.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "SMTP server";
            // 
            // txtAccountEmailServer
            // 
            this.txtAccountEmailServer.Location = new System.Drawing.Point(140, 71);
            this.txtAccountEmailServer.Name = "txtAccountEmailServer";
            this.txtAccountEmailServer.Size = new System.Drawing.Size(220, 20);
            this.txtAccountEmailServer.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 102);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "SMTP port";
            // 
            // txtAccountEmailServerPort
            // 
            this.txtAccountEmailServerPort.Location = new System.Drawing.Point(140, 99);
            this.txtAccountEmailServerPort.Name = "txtAccountEmailServerPort";
            this.txtAccountEmailServerPort.Size = new System.Drawing.Size(60, 20);
            this.txtAccountEmailServerPort.TabIndex = 7;
            // 
            // checkBoxMailSSL
            // 
            this.checkBoxMailSSL.AutoSize = true;
            this.checkBoxMailSSL.Location = new System.Drawing.Point(140, 127);
            this.checkBoxMailSSL.Name = "checkBoxMailSSL";
            this.checkBoxMailSSL.Size = new System.Drawing.Size(50, 17);
            this.checkBoxMailSSL.TabIndex = 8;
            this.checkBoxMailSSL.Text = "SSL";
            // 
            // cmdAccountSave
            // 
            this.cmdAccountSave.Location = new System.Drawing.Point(140, 155);
            this.cmdAccountSave.Name = "cmdAccountSave";
            this.cmdAccountSave.Size = new System.Drawing.Size(120, 23);
            this.cmdAccountSave.TabIndex = 9;
            this.cmdAccountSave.Text = "Save Account";
            this.cmdAccountSave.Click += new System.EventHandler(this.cmdAccountSave_Click);
            // 
            // checkNotifyOn
            // 
            this.checkNotifyOn.AutoSize = true;
            this.checkNotifyOn.Location = new System.Drawing.Point(12, 12);
            this.checkNotifyOn.Name = "checkNotifyOn";
            this.checkNotifyOn.Size = new System.Drawing.Size(120, 17);
            this.checkNotifyOn.TabIndex = 0;
            this.checkNotifyOn.Text = "Notification on";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 41);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(60, 13);
            this.label31.TabIndex = 1;
            this.label31.Text = "Send to";
            // 
            // txtEmailSendTo
            // 
            this.txtEmailSendTo.Location = new System.Drawing.Point(80, 38);
            this.txtEmailSendTo.Name = "txtEmailSendTo";
            this.txtEmailSendTo.Size = new System.Drawing.Size(220, 20);
            this.txtEmailSendTo.TabIndex = 2;
            // 
            // cmdTestEmail
            // 
            this.cmdTestEmail.Location = new System.Drawing.Point(310, 36);
            this.cmdTestEmail.Name = "cmdTestEmail";
            this.cmdTestEmail.Size = new System.Drawing.Size(100, 23);
            this.cmdTestEmail.TabIndex = 3;
            this.cmdTestEmail.Text = "Test E-mail";
            this.cmdTestEmail.Click += new System.EventHandler(this.cmdTestEmail_Click);
            // 
            // dataGridViewNotify
            // 
            this.dataGridViewNotify.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            this.dataGridViewNotify.AllowUserToAddRows = false;
            this.dataGridViewNotify.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNotify.Location = new System.Drawing.Point(12, 70);
            this.dataGridViewNotify.Name = "dataGridViewNotify";
            this.dataGridViewNotify.Size = new System.Drawing.Size(420, 300);
            this.dataGridViewNotify.TabIndex = 4;
            this.dataGridViewNotify.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewNotify_CellEnter);
            // 
            // groupBoxNotify
            // 
            this.groupBoxNotify.Controls.Add(this.checkBoxNotifyCount2);
            this.groupBoxNotify.Controls.Add(this.checkBoxNotifySensorEnable);
            this.groupBoxNotify.Controls.Add(this.checkBoxNotifyStateChange);
            this.groupBoxNotify.Location = new System.Drawing.Point(445, 70);
            this.groupBoxNotify.Name = "groupBoxNotify";
            this.groupBoxNotify.Size = new System.Drawing.Size(190, 110);
            this.groupBoxNotify.TabIndex = 5;
            this.groupBoxNotify.Text = "Sensor";
            // 
            // checkBoxNotifySensorEnable
            // 
            this.checkBoxNotifySensorEnable.AutoSize = true;
            this.checkBoxNotifySensorEnable.Location = new System.Drawing.Point(10, 20);
            this.checkBoxNotifySensorEnable.Name = "checkBoxNotifySensorEnable";
            this.checkBoxNotifySensorEnable.Size = new System.Drawing.Size(100, 17);
            this.checkBoxNotifySensorEnable.TabIndex = 0;
            this.checkBoxNotifySensorEnable.Text = "Notify";
            this.checkBoxNotifySensorEnable.CheckedChanged += new System.EventHandler(this.checkBoxNotifySensorEnable_CheckedChanged);
            // 
            // checkBoxNotifyStateChange
            // 
            this.checkBoxNotifyStateChange.AutoSize = true;
            this.checkBoxNotifyStateChange.Location = new System.Drawing.Point(10, 45);
            this.checkBoxNotifyStateChange.Name = "checkBoxNotifyStateChange";
            this.checkBoxNotifyStateChange.Size = new System.Drawing.Size(150, 17);
            this.checkBoxNotifyStateChange.TabIndex = 1;
            this.checkBoxNotifyStateChange.Text = "State change only";
            this.checkBoxNotifyStateChange.CheckedChanged += new System.EventHandler(this.checkBoxNotifyStateChange_CheckedChanged);
            // 
            // checkBoxNotifyCount2
            // 
            this.checkBoxNotifyCount2.AutoSize = true;
            this.checkBoxNotifyCount2.Location = new System.Drawing.Point(10, 70);
            this.checkBoxNotifyCount2.Name = "checkBoxNotifyCount2";
            this.checkBoxNotifyCount2.Size = new System.Drawing.Size(170, 17);
            this.checkBoxNotifyCount2.TabIndex = 2;
            this.checkBoxNotifyCount2.Text = "Two readings before alert";
            this.checkBoxNotifyCount2.CheckStateChanged += new System.EventHandler(this.checkBoxNotifyCount2_CheckStateChanged);
            // 
            // cmdSaveNotify
            // 
            this.cmdSaveNotify.Location = new System.Drawing.Point(445, 190);
            this.cmdSaveNotify.Name = "cmdSaveNotify";
            this.cmdSaveNotify.Size = new System.Drawing.Size(120, 23);
            this.cmdSaveNotify.TabIndex = 6;
            this.cmdSaveNotify.Text = "Save Notify";
            this.cmdSaveNotify.Click += new System.EventHandler(this.cmdSaveNotify_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSNo,
            this.ColumnSID,
            this.ColumnSName});
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(420, 360);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            // 
            // cmdRecordUp
            // 
            this.cmdRecordUp.Location = new System.Drawing.Point(445, 12);
            this.cmdRecordUp.Name = "cmdRecordUp";
            this.cmdRecordUp.Size = new System.Drawing.Size(100, 23);
            this.cmdRecordUp.TabIndex = 1;
            this.cmdRecordUp.Text = "Up";
            this.cmdRecordUp.Click += new System.EventHandler(this.cmdRecordUp_Click);
            // 
            // cmdRecordDown
            // 
            this.cmdRecordDown.Location = new System.Drawing.Point(445, 41);
            this.cmdRecordDown.Name = "cmdRecordDown";
            this.cmdRecordDown.Size = new System.Drawing.Size(100, 23);
            this.cmdRecordDown.TabIndex = 2;
            this.cmdRecordDown.Text = "Down";
            this.cmdRecordDown.Click += new System.EventHandler(this.cmdRecordDown_Click);
            // 
            // cmdSaveSensorConfList
            // 
            this.cmdSaveSensorConfList.Location = new System.Drawing.Point(445, 80);
            this.cmdSaveSensorConfList.Name = "cmdSaveSensorConfList";
            this.cmdSaveSensorConfList.Size = new System.Drawing.Size(100, 23);
            this.cmdSaveSensorConfList.TabIndex = 3;
            this.cmdSaveSensorConfList.Text = "Save";
            this.cmdSaveSensorConfList.Click += new System.EventHandler(this.cmdSaveSensorConfList_Click);
            // 
            // listViewSensorData
            // 
            this.listViewSensorData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewSensorData.FullRowSelect = true;
            this.listViewSensorData.Location = new System.Drawing.Point(12, 12);
            this.listViewSensorData.Name = "listViewSensorData";
            this.listViewSensorData.Size = new System.Drawing.Size(520, 360);
            this.listViewSensorData.TabIndex = 0;
            this.listViewSensorData.View = System.Windows.Forms.View.Details;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(545, 15);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(90, 13);
            this.label45.TabIndex = 1;
            this.label45.Text = "Last sensor";
            // 
            // lbSensorIDupdate
            // 
            this.lbSensorIDupdate.AutoSize = true;
            this.lbSensorIDupdate.Location = new System.Drawing.Point(545, 35);
            this.lbSensorIDupdate.Name = "lbSensorIDupdate";
            this.lbSensorIDupdate.Size = new System.Drawing.Size(80, 13);
            this.lbSensorIDupdate.TabIndex = 2;
            this.lbSensorIDupdate.Text = "";
            // 
            // cmdGraph
            // 
            this.cmdGraph.Location = new System.Drawing.Point(545, 60);
            this.cmdGraph.Name = "cmdGraph";
            this.cmdGraph.Size = new System.Drawing.Size(90, 23);
            this.cmdGraph.TabIndex = 3;
            this.cmdGraph.Text = "Graph";
            this.cmdGraph.Click += new System.EventHandler(this.cmdGraph_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(12, 12);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(620, 150);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            // 
            // lbSensorName
            // 
            this.lbSensorName.AutoSize = true;
            this.lbSensorName.Location = new System.Drawing.Point(12, 171);
            this.lbSensorName.Name = "lbSensorName";
            this.lbSensorName.Size = new System.Drawing.Size(300, 13);
            this.lbSensorName.TabIndex = 1;
            this.lbSensorName.Text = "";
            // 
            // checkBoxAEnableLow
            // 
            this.checkBoxAEnableLow.AutoSize = true;
            this.checkBoxAEnableLow.Location = new System.Drawing.Point(12, 190);
            this.checkBoxAEnableLow.Name = "checkBoxAEnableLow";
            this.checkBoxAEnableLow.Size = new System.Drawing.Size(60, 17);
            this.checkBoxAEnableLow.TabIndex = 2;
            this.checkBoxAEnableLow.Text = "Low";
            this.checkBoxAEnableLow.CheckedChanged += new System.EventHandler(this.checkBoxAEnableLow_CheckedChanged);
            // 
            // cmdEditLowList
            // 
            this.cmdEditLowList.Location = new System.Drawing.Point(122, 187);
            this.cmdEditLowList.Name = "cmdEditLowList";
            this.cmdEditLowList.Size = new System.Drawing.Size(90, 23);
            this.cmdEditLowList.TabIndex = 3;
            this.cmdEditLowList.Text = "Edit Low List";
            this.cmdEditLowList.Click += new System.EventHandler(this.cmdEditLowList_Click);
            // 
            // listViewAutoLow
            // 
            this.listViewAutoLow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader18,
            this.columnHeader20});
            this.listViewAutoLow.Location = new System.Drawing.Point(12, 216);
            this.listViewAutoLow.Name = "listViewAutoLow";
            this.listViewAutoLow.Size = new System.Drawing.Size(200, 150);
            this.listViewAutoLow.TabIndex = 4;
            this.listViewAutoLow.View = System.Windows.Forms.View.Details;
            // 
            // checkBoxAEnableRange
            // 
            this.checkBoxAEnableRange.AutoSize = true;
            this.checkBoxAEnableRange.Location = new System.Drawing.Point(222, 190);
            this.checkBoxAEnableRange.Name = "checkBoxAEnableRange";
            this.checkBoxAEnableRange.Size = new System.Drawing.Size(60, 17);
            this.checkBoxAEnableRange.TabIndex = 5;
            this.checkBoxAEnableRange.Text = "Range";
            this.checkBoxAEnableRange.CheckedChanged += new System.EventHandler(this.checkBoxAEnableRange_CheckedChanged);
            // 
            // cmdEditRangeList
            // 
            this.cmdEditRangeList.Location = new System.Drawing.Point(332, 187);
            this.cmdEditRangeList.Name = "cmdEditRangeList";
            this.cmdEditRangeList.Size = new System.Drawing.Size(90, 23);
            this.cmdEditRangeList.TabIndex = 6;
            this.cmdEditRangeList.Text = "Edit Range List";
            this.cmdEditRangeList.Click += new System.EventHandler(this.cmdEditRangeList_Click);
            // 
            // listViewAutoRange
            // 
            this.listViewAutoRange.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listViewAutoRange.Location = new System.Drawing.Point(222, 216);
            this.listViewAutoRange.Name = "listViewAutoRange";
            this.listViewAutoRange.Size = new System.Drawing.Size(200, 150);
            this.listViewAutoRange.TabIndex = 7;
            this.listViewAutoRange.View = System.Windows.Forms.View.Details;
            // 
            // checkBoxAEnableHigh
            // 
            this.checkBoxAEnableHigh.AutoSize = true;
            this.checkBoxAEnableHigh.Location = new System.Drawing.Point(432, 190);
            this.checkBoxAEnableHigh.Name = "checkBoxAEnableHigh";
            this.checkBoxAEnableHigh.Size = new System.Drawing.Size(60, 17);
            this.checkBoxAEnableHigh.TabIndex = 8;
            this.checkBoxAEnableHigh.Text = "High";
            this.checkBoxAEnableHigh.CheckedChanged += new System.EventHandler(this.checkBoxAEnableHigh_CheckedChanged);
            // 
            // cmdEditHighList
            // 
            this.cmdEditHighList.Location = new System.Drawing.Point(542, 187);
            this.cmdEditHighList.Name = "cmdEditHighList";
            this.cmdEditHighList.Size = new System.Drawing.Size(90, 23);
            this.cmdEditHighList.TabIndex = 9;
            this.cmdEditHighList.Text = "Edit High List";
            this.cmdEditHighList.Click += new System.EventHandler(this.cmdEditHighList_Click);
            // 
            // listViewAutoHigh
            // 
            this.listViewAutoHigh.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listViewAutoHigh.Location = new System.Drawing.Point(432, 216);
            this.listViewAutoHigh.Name = "listViewAutoHigh";
            this.listViewAutoHigh.Size = new System.Drawing.Size(200, 150);
            this.listViewAutoHigh.TabIndex = 10;
            this.listViewAutoHigh.View = System.Windows.Forms.View.Details;
            // 
            // cmdAutoSave
            // 
            this.cmdAutoSave.Location = new System.Drawing.Point(532, 372);
            this.cmdAutoSave.Name = "cmdAutoSave";
            this.cmdAutoSave.Size = new System.Drawing.Size(100, 23);
            this.cmdAutoSave.TabIndex = 11;
            this.cmdAutoSave.Text = "Save";
            this.cmdAutoSave.Click += new System.EventHandler(this.cmdAutoSave_Click);
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(330, 15);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(60, 13);
            this.label67.TabIndex = 0;
            this.label67.Text = "House";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(400, 15);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(60, 13);
            this.label68.TabIndex = 1;
            this.label68.Text = "Unit";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(12, 38);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(70, 13);
            this.label58.TabIndex = 2;
            this.label58.Text = "Relay 1";
            // 
            // txtExpR1Label
            // 
            this.txtExpR1Label.Location = new System.Drawing.Point(90, 35);
            this.txtExpR1Label.Name = "txtExpR1Label";
            this.txtExpR1Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpR1Label.TabIndex = 3;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 66);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(70, 13);
            this.label59.TabIndex = 4;
            this.label59.Text = "Relay 2";
            // 
            // txtExpR2Label
            // 
            this.txtExpR2Label.Location = new System.Drawing.Point(90, 63);
            this.txtExpR2Label.Name = "txtExpR2Label";
            this.txtExpR2Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpR2Label.TabIndex = 5;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(12, 94);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(70, 13);
            this.label60.TabIndex = 6;
            this.label60.Text = "Relay 3";
            // 
            // txtExpR3Label
            // 
            this.txtExpR3Label.Location = new System.Drawing.Point(90, 91);
            this.txtExpR3Label.Name = "txtExpR3Label";
            this.txtExpR3Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpR3Label.TabIndex = 7;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 122);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(70, 13);
            this.label62.TabIndex = 8;
            this.label62.Text = "Relay 4";
            // 
            // txtExpR4Label
            // 
            this.txtExpR4Label.Location = new System.Drawing.Point(90, 119);
            this.txtExpR4Label.Name = "txtExpR4Label";
            this.txtExpR4Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpR4Label.TabIndex = 9;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(12, 150);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(70, 13);
            this.label63.TabIndex = 10;
            this.label63.Text = "Input 1";
            // 
            // txtExpIn1Label
            // 
            this.txtExpIn1Label.Location = new System.Drawing.Point(90, 147);
            this.txtExpIn1Label.Name = "txtExpIn1Label";
            this.txtExpIn1Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpIn1Label.TabIndex = 11;
            // 
            // comboIn1House
            // 
            this.comboIn1House.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn1House.Location = new System.Drawing.Point(330, 147);
            this.comboIn1House.Name = "comboIn1House";
            this.comboIn1House.Size = new System.Drawing.Size(55, 21);
            this.comboIn1House.TabIndex = 12;
            // 
            // comboIn1Unit
            // 
            this.comboIn1Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn1Unit.Location = new System.Drawing.Point(400, 147);
            this.comboIn1Unit.Name = "comboIn1Unit";
            this.comboIn1Unit.Size = new System.Drawing.Size(55, 21);
            this.comboIn1Unit.TabIndex = 13;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(12, 178);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(70, 13);
            this.label64.TabIndex = 14;
            this.label64.Text = "Input 2";
            // 
            // txtExpIn2Label
            // 
            this.txtExpIn2Label.Location = new System.Drawing.Point(90, 175);
            this.txtExpIn2Label.Name = "txtExpIn2Label";
            this.txtExpIn2Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpIn2Label.TabIndex = 15;
            // 
            // comboIn2House
            // 
            this.comboIn2House.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn2House.Location = new System.Drawing.Point(330, 175);
            this.comboIn2House.Name = "comboIn2House";
            this.comboIn2House.Size = new System.Drawing.Size(55, 21);
            this.comboIn2House.TabIndex = 16;
            // 
            // comboIn2Unit
            // 
            this.comboIn2Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn2Unit.Location = new System.Drawing.Point(400, 175);
            this.comboIn2Unit.Name = "comboIn2Unit";
            this.comboIn2Unit.Size = new System.Drawing.Size(55, 21);
            this.comboIn2Unit.TabIndex = 17;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(12, 206);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(70, 13);
            this.label65.TabIndex = 18;
            this.label65.Text = "Input 3";
            // 
            // txtExpIn3Label
            // 
            this.txtExpIn3Label.Location = new System.Drawing.Point(90, 203);
            this.txtExpIn3Label.Name = "txtExpIn3Label";
            this.txtExpIn3Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpIn3Label.TabIndex = 19;
            // 
            // comboIn3House
            // 
            this.comboIn3House.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn3House.Location = new System.Drawing.Point(330, 203);
            this.comboIn3House.Name = "comboIn3House";
            this.comboIn3House.Size = new System.Drawing.Size(55, 21);
            this.comboIn3House.TabIndex = 20;
            // 
            // comboIn3Unit
            // 
            this.comboIn3Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn3Unit.Location = new System.Drawing.Point(400, 203);
            this.comboIn3Unit.Name = "comboIn3Unit";
            this.comboIn3Unit.Size = new System.Drawing.Size(55, 21);
            this.comboIn3Unit.TabIndex = 21;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(12, 234);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(70, 13);
            this.label66.TabIndex = 22;
            this.label66.Text = "Input 4";
            // 
            // txtExpIn4Label
            // 
            this.txtExpIn4Label.Location = new System.Drawing.Point(90, 231);
            this.txtExpIn4Label.Name = "txtExpIn4Label";
            this.txtExpIn4Label.Size = new System.Drawing.Size(220, 20);
            this.txtExpIn4Label.TabIndex = 23;
            // 
            // comboIn4House
            // 
            this.comboIn4House.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn4House.Location = new System.Drawing.Point(330, 231);
            this.comboIn4House.Name = "comboIn4House";
            this.comboIn4House.Size = new System.Drawing.Size(55, 21);
            this.comboIn4House.TabIndex = 24;
            // 
            // comboIn4Unit
            // 
            this.comboIn4Unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIn4Unit.Location = new System.Drawing.Point(400, 231);
            this.comboIn4Unit.Name = "comboIn4Unit";
            this.comboIn4Unit.Size = new System.Drawing.Size(55, 21);
            this.comboIn4Unit.TabIndex = 25;
            // 
            // checkBoxV4
            // 
            this.checkBoxV4.AutoSize = true;
            this.checkBoxV4.Location = new System.Drawing.Point(90, 265);
            this.checkBoxV4.Name = "checkBoxV4";
            this.checkBoxV4.Size = new System.Drawing.Size(120, 17);
            this.checkBoxV4.TabIndex = 26;
            this.checkBoxV4.Text = "V4 firmware";
            // 
            // cmdExpLabels
            // 
            this.cmdExpLabels.Location = new System.Drawing.Point(90, 290);
            this.cmdExpLabels.Name = "cmdExpLabels";
            this.cmdExpLabels.Size = new System.Drawing.Size(150, 23);
            this.cmdExpLabels.TabIndex = 27;
            this.cmdExpLabels.Text = "Send Exp Labels";
            this.cmdExpLabels.Click += new System.EventHandler(this.cmdExpLabels_Click_1);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(12, 18);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "UDP IP address";
            // 
            // txtUDPIP
            // 
            this.txtUDPIP.Location = new System.Drawing.Point(140, 15);
            this.txtUDPIP.Name = "txtUDPIP";
            this.txtUDPIP.Size = new System.Drawing.Size(150, 20);
            this.txtUDPIP.TabIndex = 1;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(12, 46);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(110, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "UDP port";
            // 
            // txtUDPPort
            // 
            this.txtUDPPort.Location = new System.Drawing.Point(140, 43);
            this.txtUDPPort.Name = "txtUDPPort";
            this.txtUDPPort.Size = new System.Drawing.Size(60, 20);
            this.txtUDPPort.TabIndex = 3;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(12, 74);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(110, 13);
            this.label39.TabIndex = 4;
            this.label39.Text = "MAC address";
            // 
            // txtUDPMAC
            // 
            this.txtUDPMAC.Location = new System.Drawing.Point(140, 71);
            this.txtUDPMAC.Name = "txtUDPMAC";
            this.txtUDPMAC.Size = new System.Drawing.Size(150, 20);
            this.txtUDPMAC.TabIndex = 5;
            // 
            // cmdSetupUDP
            // 
            this.cmdSetupUDP.Location = new System.Drawing.Point(140, 99);
            this.cmdSetupUDP.Name = "cmdSetupUDP";
            this.cmdSetupUDP.Size = new System.Drawing.Size(150, 23);
            this.cmdSetupUDP.TabIndex = 6;
            this.cmdSetupUDP.Text = "Setup UDP";
            this.cmdSetupUDP.Click += new System.EventHandler(this.cmdSetupUDP_Click);
            // 
            // checkBoxStartupCurUser
            // 
            this.checkBoxStartupCurUser.AutoSize = true;
            this.checkBoxStartupCurUser.Location = new System.Drawing.Point(12, 15);
            this.checkBoxStartupCurUser.Name = "checkBoxStartupCurUser";
            this.checkBoxStartupCurUser.Size = new System.Drawing.Size(200, 17);
            this.checkBoxStartupCurUser.TabIndex = 0;
            this.checkBoxStartupCurUser.Text = "Start with Windows, this user";
            // 
            // checkBoxStartup
            // 
            this.checkBoxStartup.AutoSize = true;
            this.checkBoxStartup.Location = new System.Drawing.Point(12, 40);
            this.checkBoxStartup.Name = "checkBoxStartup";
            this.checkBoxStartup.Size = new System.Drawing.Size(200, 17);
            this.checkBoxStartup.TabIndex = 1;
            this.checkBoxStartup.Text = "Start with Windows, all users";
            // 
            // cmdStartup
            // 
            this.cmdStartup.Location = new System.Drawing.Point(12, 70);
            this.cmdStartup.Name = "cmdStartup";
            this.cmdStartup.Size = new System.Drawing.Size(100, 23);
            this.cmdStartup.TabIndex = 2;
            this.cmdStartup.Text = "Register";
            this.cmdStartup.Click += new System.EventHandler(this.cmdStartup_Click);
            // 
            // cmdStartupNot
            // 
            this.cmdStartupNot.Location = new System.Drawing.Point(120, 70);
            this.cmdStartupNot.Name = "cmdStartupNot";
            this.cmdStartupNot.Size = new System.Drawing.Size(100, 23);
            this.cmdStartupNot.TabIndex = 3;
            this.cmdStartupNot.Text = "Unregister";
            this.cmdStartupNot.Click += new System.EventHandler(this.cmdStartupNot_Click);
            // 
            // listViewEvents
            // 
            this.listViewEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader19});
            this.listViewEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEvents.FullRowSelect = true;
            this.listViewEvents.Name = "listViewEvents";
            this.listViewEvents.TabIndex = 0;
            this.listViewEvents.View = System.Windows.Forms.View.Details;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "No";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 40;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "ID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 60;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Name";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 140;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Low";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.Width = 60;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "High";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.Width = 60;
            // 
            // ColSNo
            // 
            this.ColSNo.HeaderText = "No";
            this.ColSNo.Name = "ColSNo";
            this.ColSNo.ReadOnly = true;
            this.ColSNo.Width = 40;
            // 
            // ColumnSID
            // 
            this.ColumnSID.HeaderText = "ID";
            this.ColumnSID.Name = "ColumnSID";
            this.ColumnSID.Width = 80;
            // 
            // ColumnSName
            // 
            this.ColumnSName.HeaderText = "Name";
            this.ColumnSName.Name = "ColumnSName";
            this.ColumnSName.Width = 200;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "No";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Auto Low";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Width = 90;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Auto High";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Width = 90;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Celsius";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Fahrenheit";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Time";
            this.columnHeader5.Width = 150;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "No";
            this.columnHeader15.Width = 30;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "HUC Command";
            this.columnHeader18.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Memo";
            this.columnHeader20.Width = 66;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "No";
            this.columnHeader12.Width = 30;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "HUC Command";
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Memo";
            this.columnHeader14.Width = 66;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "No";
            this.columnHeader9.Width = 30;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "HUC Command";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Memo";
            this.columnHeader11.Width = 66;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Time";
            this.columnHeader16.Width = 140;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Type";
            this.columnHeader17.Width = 60;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Message";
            this.columnHeader19.Width = 400;
            // 
            // notifyIconWebIO
            // 
            this.notifyIconWebIO.BalloonTipText = "WebIO7 Temperature Monitor is running";
            this.notifyIconWebIO.BalloonTipTitle = "WebIO7 TM";
            this.notifyIconWebIO.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIconWebIO.Text = "WebIO7 TM";
            this.notifyIconWebIO.Visible = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 440);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "WebIO7 Temperature Monitor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNotify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBoxNotify.ResumeLayout(false);
            this.groupBoxNotify.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
