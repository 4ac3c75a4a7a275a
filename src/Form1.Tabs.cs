/*
 * Event handlers and helpers behind the form's tabs, all reading and writing the shared sensor
 * table CSensors.m_oaSensors, where grid row r maps to slot r+1 and slot 0 is unused. The sensor
 * grid is reordered by swapping the position numbers in column 0 and sorting on them, then saved
 * back into a new slot array. Notification and automation panels copy fields between the entered
 * row's slot and check boxes. The graph window is primed through static CApp fields that
 * GraphUpdate later feeds. Expansion labels are written to a semicolon-separated file and sent,
 * like the UDP settings, as an HTTP GET to the module once PreConnectToWebIO allows it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace WebIO_TM {
  public partial class Form1 : System.Windows.Forms.Form {

    /// <summary>
    /// Writes the 1-based position of the entered row into column 0. The Up/Down buttons swap these
    /// numbers and then sort on this column; they are numbers, not text, so that 10 sorts after 9.
    /// </summary>
    private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
    {
      int p = e.RowIndex; // the current cell is still the one left
      int p2 = p+1;
      try
      {
        dataGridView1.Rows[p].Cells[0].Value = p2;
        dataGridView1.Refresh();
      }
      catch { }
    }

    private void cmdRecordUp_Click(object sender, System.EventArgs e)
    {
      // Y is the zero-based index of the current row, so p+1 is its displayed position.
      int p = dataGridView1.CurrentCellAddress.Y;
      int p2 = p + 1;

      // Example: the current row is index 3 (number 4). The row above gets 4 and the current row
      // gets 3, so the ascending sort moves the current row up one place. On the top row, Rows[-1]
      // throws before anything is written, and the catch leaves the grid as it was.
      try
      {
        dataGridView1.Rows[p - 1].Cells[0].Value = p2;
        dataGridView1.Rows[p].Cells[0].Value = p;

        DataGridViewColumn column = dataGridView1.Columns[0];
        dataGridView1.Sort(column, ListSortDirection.Ascending);
      }
      catch { }
    }
    private void cmdRecordDown_Click(object sender, System.EventArgs e)
    {
      // p2 and p4 are equal: p2 is the number written into the row below and p4 is that row's
      // index.
      int p = dataGridView1.CurrentCellAddress.Y;
      int p2 = p + 1;
      int p3 = p + 2;
      int p4 = p + 1;
      int tot = dataGridView1.Rows.Count;

      if (p < tot)
      {
        // Example: the current row is index 2 (number 3). Row 3 gets 3 and row 2 gets 4, so the
        // sort moves the current row down one place. When no row follows, Rows[p4] throws, and the
        // catch leaves the grid unchanged.
        try
        {
          dataGridView1.Rows[p4].Cells[0].Value = p2;
          dataGridView1.Rows[p].Cells[0].Value = p3;

          DataGridViewColumn column = dataGridView1.Columns[0];
          dataGridView1.Sort(column, ListSortDirection.Ascending);
        }
        catch { }
      }
    }
    private void cmdSaveNotify_Click(object sender, EventArgs e)
    {
      // The address is trimmed here, while the test email in cmdTestEmail_Click_1 uses the text
      // box exactly as typed.
      g_sSendToEmailAddr = txtEmailSendTo.Text.Trim();

      SaveAppConfig();
      // The thresholds must be in the sensor slots before SaveReloadSensorStruct runs, or the
      // values typed in the grid would not be included.
      UpdateSensorConfListFromNotifyGrid();
      SaveReloadSensorStruct();
    }
    private void UpdateSensorConfListFromNotifyGrid()
    {
      int i;

      // Column 3 holds the low threshold and column 4 the high one. A cell that is empty or not an
      // integer is stored as 0 through string2int.
      for (i = 0; i < dataGridViewNotify.RowCount; i++)
      {
        CSensors.m_oaSensors[i+1].iAlertLowValue = string2int(dataGridViewNotify.Rows[i].Cells[3].FormattedValue.ToString());
        CSensors.m_oaSensors[i+1].iAlertHighValue = string2int(dataGridViewNotify.Rows[i].Cells[4].FormattedValue.ToString());
      }
    }
    
    private void dataGridViewNotify_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      int i = 0;

      Console.WriteLine("e row,col=" + e.RowIndex.ToString() + "," + e.ColumnIndex.ToString());
      // The grid row index plus one is the sensor slot, matching the other handlers on this grid.
      i = e.RowIndex + 1;

      groupBoxNotify.Text = CSensors.m_oaSensors[i].sName;
      checkBoxNotifySensorEnable.Checked = CSensors.m_oaSensors[i].bNotifyEnabled;
      checkBoxNotifyStateChange.Checked = CSensors.m_oaSensors[i].bNotifyStateChangeOnly;

      // The checkbox shows any count above 1 as checked. Its handler stores 1 when unchecked and
      // keeps a count of 2 or more when checked, so entering a row does not change its count.
      if (CSensors.m_oaSensors[i].iCountBeforeAlert > 1)
        checkBoxNotifyCount2.Checked = true;
      else
        checkBoxNotifyCount2.Checked = false;
      
    }

    private void checkBoxNotifySensorEnable_CheckedChanged(object sender, EventArgs e)
    {
      // Each of these handlers writes into the slot of the grid's current row, so the panel edits
      // whichever sensor that row holds.
      int i = dataGridViewNotify.CurrentCellAddress.Y;
      i++;
      CSensors.m_oaSensors[i].bNotifyEnabled = checkBoxNotifySensorEnable.Checked;
    }

    private void checkBoxNotifyStateChange_CheckedChanged(object sender, EventArgs e)
    {
      int i = dataGridViewNotify.CurrentCellAddress.Y;
      i++;
      CSensors.m_oaSensors[i].bNotifyStateChangeOnly = checkBoxNotifyStateChange.Checked;
    }

    private void checkBoxNotifyCount2_CheckStateChanged(object sender, EventArgs e)
    {
      int i = dataGridViewNotify.CurrentCellAddress.Y;
      i++;
      // Example: a count of 3 stays 3 when the box is checked, and a count of 1 becomes 2.
      // Unchecking always stores 1.
      if (checkBoxNotifyCount2.Checked)
        CSensors.m_oaSensors[i].iCountBeforeAlert = Math.Max(CSensors.m_oaSensors[i].iCountBeforeAlert, 2);
      else
        CSensors.m_oaSensors[i].iCountBeforeAlert = 1;
    }

    private void cmdTestEmail_Click_1(object sender, EventArgs e)
    {
      string sTo  = "";
      string sSubject  = "";
      string sBody  = "";

      Log("cmdTestEmail", "start", 2);

      DateTime dt = DateTime.Now;
      // The send time goes into the body, so each test message can be told apart.
      string sDateTime = dt.ToShortDateString() + " " + dt.ToLongTimeString();

      sTo = txtEmailSendTo.Text;
      sSubject = "WebIO Temperature Monitor Test";
      sBody = "WebIO Temperature Monitor Test Email\n";
      sBody = sBody + "sent at: " + sDateTime + "\n";
      // SendEmail's result only chooses the message shown; nothing is retried.
      if (SendEmail(sTo, sSubject, sBody))
        MessageBox.Show("Test Email Sent");
      else
        MessageBox.Show("Test Email Not Sent");
    }

    private void cmdGraph_Click(object sender, EventArgs e)
    {
    // The flag is set before the window opens, so a second click does nothing while it stays set.
    if (CApp.bGraphOpen == false) 
      {
        CApp.bGraphOpen = true;
        if (CSensors.m_oaSensors[1].iID != 0)
        {
          CApp.GraphS1Enable = true;
          CApp.Sensor1Name = CSensors.m_oaSensors[1].sName; 
          CApp.Temp1ID = CSensors.m_oaSensors[1].iID;
        }
        else
        {
          CApp.GraphS1Enable = false;
          CApp.Sensor1Name = "None";
          CApp.Temp1ID = 0;
        }

        if (CSensors.m_oaSensors[2].iID != 0)
        {
          CApp.GraphS2Enable = true;
          CApp.Sensor2Name = CSensors.m_oaSensors[2].sName; 
          CApp.Temp2ID = CSensors.m_oaSensors[2].iID;
        }
        else
        {
          CApp.GraphS2Enable = false;
          CApp.Sensor2Name = "None";
          CApp.Temp2ID = 0;
        }

        if (CSensors.m_oaSensors[3].iID != 0)
        {
          CApp.GraphS3Enable = true;
          CApp.Sensor3Name = CSensors.m_oaSensors[3].sName; 
          CApp.Temp3ID = CSensors.m_oaSensors[3].iID;
        }
        else
        {
          CApp.GraphS3Enable = false;
          CApp.Sensor3Name = "None";
          CApp.Temp3ID = 0;
        }

        if (CSensors.m_oaSensors[4].iID != 0)
        {
          CApp.GraphS4Enable = true;
          CApp.Sensor4Name = CSensors.m_oaSensors[4].sName; 
          CApp.Temp4ID = CSensors.m_oaSensors[4].iID;
        }
        else
        {
          CApp.GraphS4Enable = false;
          CApp.Sensor4Name = "None";
          CApp.Temp4ID = 0;
        }

        frmGraph frm2 = new frmGraph();
        frm2.Show();
      }
    }
    
    /// <summary>
    /// Stores the reading dC in every graph slot whose ID equals iID. The checks are independent,
    /// so two slots with the same ID both get it. Temp5ID is checked here but is not set by
    /// cmdGraph_Click.
    /// </summary>
    private void GraphUpdate(int iID, double dC)
    {
      if (iID == CApp.Temp1ID)
      {
        CApp.Temp1 = dC;
      }

      if (iID == CApp.Temp2ID)
      {
        CApp.Temp2 = dC;
      }

      if (iID == CApp.Temp3ID)
      {
        CApp.Temp3 = dC;
      }

      if (iID == CApp.Temp4ID)
      {
        CApp.Temp4 = dC;
      }

      if (iID == CApp.Temp5ID)
      {
        CApp.Temp5 = dC;
      }
    } 

    private void cmdExpLabels_Click_1(object sender, EventArgs e)
    {
      // The file is written first, so the labels are kept locally even when PreConnectToWebIO
      // refuses or the request fails.
      SaveExpLabelsToFile();
      cmdSendEXPLabels();
    }

    private void SaveExpLabelsToFile()
    {
      try
      {
        // CreateText replaces any existing file. Relay lines are "n;label" and input lines are
        // "n;label;house;unit". A combo box with no selection adds an empty field.
        TextWriter tw = File.CreateText(CApp.m_sExpLabelsConfFilename);

        tw.WriteLine("confversion=1.00");
        tw.WriteLine("<relaylabels>");
        tw.WriteLine("1;" + txtExpR1Label.Text);
        tw.WriteLine("2;" + txtExpR2Label.Text);
        tw.WriteLine("3;" + txtExpR3Label.Text);
        tw.WriteLine("4;" + txtExpR4Label.Text);
        tw.WriteLine("</relaylabels>");

        tw.WriteLine("<inputlabels>");
        tw.WriteLine("1;" + txtExpIn1Label.Text + ";" + comboIn1House.SelectedItem + ";" + comboIn1Unit.SelectedItem);
        tw.WriteLine("2;" + txtExpIn2Label.Text + ";" + comboIn2House.SelectedItem + ";" + comboIn2Unit.SelectedItem);
        tw.WriteLine("3;" + txtExpIn3Label.Text + ";" + comboIn3House.SelectedItem + ";" + comboIn3Unit.SelectedItem);
        tw.WriteLine("4;" + txtExpIn4Label.Text + ";" + comboIn4House.SelectedItem + ";" + comboIn4Unit.SelectedItem);

        // The loader needs no closing lines. Their first field is never 1 to 4, so they are
        // skipped in either mode.
        tw.WriteLine("</explabels>");

        tw.Close();
        Log("SaveExpLabelsToFile:", CApp.m_sExpLabelsConfFilename, 2);
      }
      catch (Exception e)
      {
        Log("SaveExpLabelsToFile:", "filename=" + CApp.m_sExpLabelsConfFilename + " error: " + e.Message, 1);
      }
    }
    
    /// <summary>
    /// Reads the file written by SaveExpLabelsToFile back into the label boxes and combo boxes. The
    /// combo boxes need their items first, since SelectedItem selects from Items. Only a missing
    /// file returns false; other exceptions reach the caller.
    /// </summary>
    private bool LoadExpLabelsConf()
    {
      string line = string.Empty;
      string[] Parts;
      char[] splitter = { ';' };
      String sReadMode = "";

      try
      {
        using (StreamReader sr = File.OpenText(CApp.m_sExpLabelsConfFilename))
        {
          while ((line = sr.ReadLine()) != null)
          {
            // Empty lines and lines starting with '#' are skipped. Until a section tag is seen the
            // mode is "", so the confversion line is ignored.
            if (line.Length >= 1)
            {
              if (line.Substring(0, 1).Equals("#") == false)
              {
                if (line.IndexOf("<relaylabels>", 0) >= 0)
                {
                  sReadMode = "relay";
                }
                else if (line.IndexOf("<inputlabels>", 0) >= 0)
                {
                  sReadMode = "input";
                }
                else
                {
                  if (sReadMode.Equals("input"))
                  {
                    // Example: in input mode, "2;Door;B;5" splits into "2", "Door", "B" and "5".
                    // This sets input 2's label to Door, its house to B and its unit to 5.
                    Parts = line.Split(splitter, 20);
                    if (Parts.Length >= 1)
                    {
                      if (Parts[0].Equals("1"))
                      {
                        txtExpIn1Label.Text = Parts[1];
                        comboIn1House.SelectedItem = Parts[2];
                        comboIn1Unit.SelectedItem = Parts[3];
                      }
                      else if (Parts[0].Equals("2"))
                      {
                        txtExpIn2Label.Text = Parts[1];
                        comboIn2House.SelectedItem = Parts[2];
                        comboIn2Unit.SelectedItem = Parts[3];
                      }
                      else if (Parts[0].Equals("3"))
                      {
                        txtExpIn3Label.Text = Parts[1];
                        comboIn3House.SelectedItem = Parts[2];
                        comboIn3Unit.SelectedItem = Parts[3];
                      }
                      else if (Parts[0].Equals("4"))
                      {
                        txtExpIn4Label.Text = Parts[1];
                        comboIn4House.SelectedItem = Parts[2];
                        comboIn4Unit.SelectedItem = Parts[3];
                      }
                    }
                  }


                  if (sReadMode.Equals("relay"))
                  {
                    Parts = line.Split(splitter, 20);
                    if (Parts.Length >= 1)
                    {
                      if (Parts[0].Equals("1"))
                      {
                        txtExpR1Label.Text = Parts[1];
                      }
                      else if (Parts[0].Equals("2"))
                      {
                        txtExpR2Label.Text = Parts[1];
                      }
                      else if (Parts[0].Equals("3"))
                      {
                        txtExpR3Label.Text = Parts[1];
                      }
                      else if (Parts[0].Equals("4"))
                      {
                        txtExpR4Label.Text = Parts[1];
                      }
                    }
                  }

                
                }
              }
            }

          }
        }

      }
      catch (FileNotFoundException e)
      {
        Log("LoadExpLabelsConf:", "Error: load user labels failed for file: " + CApp.m_sExpLabelsConfFilename + " ERROR: " + e.Message, 1);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Clearing each combo box first keeps a repeated call from adding its items twice.
    /// </summary>
    private void PopulateExpInputComboBoxes()
    {
      int i = 0;
      ArrayList alist;

      comboIn1House.Items.Clear();
      
      alist = new ArrayList();
      // Code points 65 to 80 give the letters A to P. Then a space (32) and R (82) are added, so
      // each house list has 18 items, with the space as the default.
      for (i = 0; i < 16; i++)
      {
        alist.Add(Char.ConvertFromUtf32(65 + i));
      }
      alist.Add(Char.ConvertFromUtf32(32));
      alist.Add(Char.ConvertFromUtf32(82));

      foreach (String sLabel in alist)
      {
        comboIn1House.Items.Add(sLabel);
      }

      comboIn1Unit.Items.Clear();
      alist = new ArrayList();
      // The bound is inclusive, so the units run from "0" to "16" (17 items), and "0" is the
      // default.
      for (i = 0; i <= 16; i++)
      {
        alist.Add(i.ToString());
      }
      foreach (String sLabel in alist)
      {
        comboIn1Unit.Items.Add(sLabel);
      }
      comboIn1House.SelectedItem = " ";
      comboIn1Unit.SelectedItem = "0";


      comboIn2House.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i < 16; i++)
      {
        alist.Add(Char.ConvertFromUtf32(65 + i));
      }
      alist.Add(Char.ConvertFromUtf32(32));
      alist.Add(Char.ConvertFromUtf32(82));

      foreach (String sLabel in alist)
      {
        comboIn2House.Items.Add(sLabel);
      }

      comboIn2Unit.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i <= 16; i++)
      {
        alist.Add(i.ToString());
      }
      foreach (String sLabel in alist)
      {
        comboIn2Unit.Items.Add(sLabel);
      }
      comboIn2House.SelectedItem = " ";
      comboIn2Unit.SelectedItem = "0";

      
      comboIn3House.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i < 16; i++)
      {
        alist.Add(Char.ConvertFromUtf32(65 + i));
      }
      alist.Add(Char.ConvertFromUtf32(32));
      alist.Add(Char.ConvertFromUtf32(82));

      foreach (String sLabel in alist)
      {
        comboIn3House.Items.Add(sLabel);
      }

      comboIn3Unit.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i <= 16; i++)
      {
        alist.Add(i.ToString());
      }
      foreach (String sLabel in alist)
      {
        comboIn3Unit.Items.Add(sLabel);
      }
      comboIn3House.SelectedItem = " ";
      comboIn3Unit.SelectedItem = "0";

      comboIn4House.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i < 16; i++)
      {
        alist.Add(Char.ConvertFromUtf32(65 + i));
      }
      alist.Add(Char.ConvertFromUtf32(32));
      alist.Add(Char.ConvertFromUtf32(82));

      foreach (String sLabel in alist)
      {
        comboIn4House.Items.Add(sLabel);
      }

      comboIn4Unit.Items.Clear();
      alist = new ArrayList();
      for (i = 0; i <= 16; i++)
      {
        alist.Add(i.ToString());
      }
      foreach (String sLabel in alist)
      {
        comboIn4Unit.Items.Add(sLabel);
      }
      comboIn4House.SelectedItem = " ";
      comboIn4Unit.SelectedItem = "0";

    }

    private void cmdSendEXPLabels()
    {
      string sURL = "";
      string sBody = "";
      // A new CNetTools is made for each send. Its sResponse and sError are read right after
      // HTTPRequest returns.
      CNetTools oNet = new CNetTools();

      Log("cmdSendExpLabels:", "start", 2);

      if (PreConnectToWebIO())
      {     
        // The labels are escaped, so that a space, '&' or '=' stays inside its label.
        // checkBoxV4 selects the parameter names: l1 to l8 and lbevent, or label01 to label08 and
        // labelevent. The house and unit names are the same in both forms.
        if (checkBoxV4.Checked)
        {
          // The combo values are added without escaping, unlike the labels.
          sURL = "label.spi?l1=" + Uri.EscapeDataString(txtExpR1Label.Text) + "&l2=" + Uri.EscapeDataString(txtExpR2Label.Text) + "&l3=" +
              Uri.EscapeDataString(txtExpR3Label.Text) + "&l4=" + Uri.EscapeDataString(txtExpR4Label.Text) +
              "&l5=" + Uri.EscapeDataString(txtExpIn1Label.Text) + "&l6=" + Uri.EscapeDataString(txtExpIn2Label.Text) +
              "&l7=" + Uri.EscapeDataString(txtExpIn3Label.Text) + "&l8=" + Uri.EscapeDataString(txtExpIn4Label.Text) +
              "&lbevent=3" +
              "&h01=" + comboIn1House.SelectedItem + "&u01=" + comboIn1Unit.SelectedItem +
              "&h02=" + comboIn2House.SelectedItem + "&u02=" + comboIn2Unit.SelectedItem +
              "&h03=" + comboIn3House.SelectedItem + "&u03=" + comboIn3Unit.SelectedItem +
              "&h04=" + comboIn4House.SelectedItem + "&u04=" + comboIn4Unit.SelectedItem
              ;
          sURL = "HTTP://" + g_sWebIOIPaddr + "/" + sURL;
        }
        else
        {
          sURL = "label.spi?label01=" + Uri.EscapeDataString(txtExpR1Label.Text) + "&label02=" + Uri.EscapeDataString(txtExpR2Label.Text) + "&label03=" +
              Uri.EscapeDataString(txtExpR3Label.Text) + "&label04=" + Uri.EscapeDataString(txtExpR4Label.Text) +
              "&label05=" + Uri.EscapeDataString(txtExpIn1Label.Text) + "&label06=" + Uri.EscapeDataString(txtExpIn2Label.Text) +
              "&label07=" + Uri.EscapeDataString(txtExpIn3Label.Text) + "&label08=" + Uri.EscapeDataString(txtExpIn4Label.Text) +
              "&labelevent=3" +
              "&h01=" + comboIn1House.SelectedItem + "&u01=" + comboIn1Unit.SelectedItem +
              "&h02=" + comboIn2House.SelectedItem + "&u02=" + comboIn2Unit.SelectedItem +
              "&h03=" + comboIn3House.SelectedItem + "&u03=" + comboIn3Unit.SelectedItem +
              "&h04=" + comboIn4House.SelectedItem + "&u04=" + comboIn4Unit.SelectedItem
            ;

          sURL = "HTTP://" + g_sWebIOIPaddr + "/" + sURL;
        }
  
        Log("cmdSendRFLabels:", "URL=" + sURL, 3);
        // The message tells whether the request went through; only the level-3 log shows the
        // response or the error.
        if (oNet.HTTPRequest(sURL) == true)
        {
          sBody = oNet.sResponse;
          MessageBox.Show("Exp Labels Sent");
        }
        else
        {
          sBody = oNet.sError;
          MessageBox.Show("Exp Labels Send Failed");
        }
        Log("cmdSendExpLabels:", "HTTP RSP=" + sBody, 3);

      }
    }
    
    /// <summary>
    /// Converts s with int.Parse, which accepts leading and trailing spaces (" 12 " gives 12). Any
    /// failure returns 0: null, empty text, "12.5" or a value beyond int's range such as
    /// "3000000000". As a result, 0 cannot be told apart from a failed parse.
    /// </summary>
    private int string2int(String s)
    {
      int ret = 0;
      try
      {
        ret = int.Parse(s);
      }
      catch { ret = 0; }
      return ret;
    }

    /// <summary>
    /// Saves the UDP settings with the others, then sends them to the module in one request.
    /// </summary>
    private void cmdSetupUDP_Click(object sender, EventArgs e)
    {
      CNetTools oNet = new CNetTools();

      // The settings are saved before the connection check, so they are kept even when nothing is
      // sent.
      SaveAppConfig();
      if (PreConnectToWebIO())
      {
        // The three text boxes go into the query without escaping.
        string sURL = "HTTP://" + g_sWebIOIPaddr + "/udp.spi?udpip=" + txtUDPIP.Text +
            "&udpport=" + txtUDPPort.Text + "&udpmac=" + txtUDPMAC.Text;
        Log("cmdSetupUDP:", "URL=" + sURL, 3);
        if (oNet.HTTPRequest(sURL) == true)
        {
          MessageBox.Show("UDP Setup Sent");
        }
        else
        {
          MessageBox.Show("UDP Setup Send Failed");
        }
        // The response and the error text are logged together.
        Log("cmdSetupUDP:", "HTTP RSP=" + oNet.sResponse + oNet.sError, 3);
      }
    }

    /// <summary>
    /// True when the module's address has been validated; else asks the user to do that first.
    /// </summary>
    private bool PreConnectToWebIO()
    {
      // The verified flag alone is not enough: an empty address also blocks the request.
      if (g_bWebIOIPVerified && g_sWebIOIPaddr.Length > 0)
      {
        return true;
      }
      MessageBox.Show("Connect to the WebIO, validate and save it first");
      return false;
    }

    /// <summary>
    /// Takes the grid's order, IDs and names into the sensors. A row typed into the new row
    /// becomes a sensor; the others keep their settings through the slot in their Tag.
    /// </summary>
    private void cmdSaveSensorConfList_Click(object sender, EventArgs e)
    {
      // The new array is filled in the grid's displayed order, so a row's position after Up/Down
      // becomes its slot number. Example: rows tagged 3 and 1 become new slots 1 and 2. Slots past
      // the last row keep their default value.
      CSensors.structSensor[] oaSensors = new CSensors.structSensor[CSensors.MAX_SENSORS + 1];
      int i = 0;

      foreach (DataGridViewRow oRow in dataGridView1.Rows)
      {
        if (oRow.IsNewRow)
          continue;
        i++;
        // A row without a Tag starts from the element's default value and gets only the three
        // fields set below.
        if (oRow.Tag != null)
          oaSensors[i] = CSensors.m_oaSensors[(int)oRow.Tag];
        oaSensors[i].sID = Convert.ToString(oRow.Cells[1].Value);
        // A non-numeric ID becomes iID 0, the value cmdGraph_Click treats as an empty slot.
        oaSensors[i].iID = string2int(oaSensors[i].sID);
        oaSensors[i].sName = Convert.ToString(oRow.Cells[2].Value);
      }
      // The whole table is replaced, so old slots that no row refers to are dropped.
      CSensors.m_oaSensors = oaSensors;
      SaveReloadSensorStruct();
    }

    /// <summary>
    /// Fills the automation panel from the entered row's sensor, as the notify panel does.
    /// </summary>
    private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      int i = e.RowIndex + 1;

      lbSensorName.Text = CSensors.m_oaSensors[i].sName;
      checkBoxAEnableLow.Checked = CSensors.m_oaSensors[i].bAutoLowEnable;
      checkBoxAEnableRange.Checked = CSensors.m_oaSensors[i].bAutoRangeEnable;
      checkBoxAEnableHigh.Checked = CSensors.m_oaSensors[i].bAutoHighEnable;
      // The three lists are filtered by this sensor's ID, not by its slot.
      RefreshAutoLists(i);
    }

    private void checkBoxAEnableLow_CheckedChanged(object sender, EventArgs e)
    {
      // The slot comes from the current row of the automation grid, not from the notify grid.
      CSensors.m_oaSensors[dataGridView2.CurrentCellAddress.Y + 1].bAutoLowEnable = checkBoxAEnableLow.Checked;
    }

    private void checkBoxAEnableRange_CheckedChanged(object sender, EventArgs e)
    {
      CSensors.m_oaSensors[dataGridView2.CurrentCellAddress.Y + 1].bAutoRangeEnable = checkBoxAEnableRange.Checked;
    }

    private void checkBoxAEnableHigh_CheckedChanged(object sender, EventArgs e)
    {
      CSensors.m_oaSensors[dataGridView2.CurrentCellAddress.Y + 1].bAutoHighEnable = checkBoxAEnableHigh.Checked;
    }

    private void RefreshAutoLists(int i)
    {
      // Trigger codes 1, 2 and 3 select the low, range and high entries.
      RefreshAutoList(listViewAutoLow, CSensors.m_oaSensors[i].iID, 1);
      RefreshAutoList(listViewAutoRange, CSensors.m_oaSensors[i].iID, 2);
      RefreshAutoList(listViewAutoHigh, CSensors.m_oaSensors[i].iID, 3);
    }

    private void RefreshAutoList(ListView oList, int iID, int iTrigger123)
    {
      oList.Items.Clear();
      // RefreshAutoEditList rebuilds CSensors.m_oaAutoEdit for this ID and trigger before it is
      // read. The loop bound from GetLastAutoEditIndex is inclusive.
      CSensors.RefreshAutoEditList(iID, iTrigger123);
      for (int k = 0; k <= CSensors.GetLastAutoEditIndex(); k++)
      {
        ListViewItem oItem = oList.Items.Add(CSensors.m_oaAutoEdit[k].iOrder.ToString());
        // The second column joins sHUC and the command name with a space.
        oItem.SubItems.Add(CSensors.m_oaAutoEdit[k].sHUC + " " + CSensors.m_oaAutoEdit[k].sCmdName);
        oItem.SubItems.Add(CSensors.m_oaAutoEdit[k].sMemo);
      }
    }

    private void cmdEditLowList_Click(object sender, EventArgs e)
    {
      EditAutoList(1);
    }

    private void cmdEditRangeList_Click(object sender, EventArgs e)
    {
      EditAutoList(2);
    }

    private void cmdEditHighList_Click(object sender, EventArgs e)
    {
      EditAutoList(3);
    }

    private void EditAutoList(int iTrigger123)
    {
      // The ID is read once, so the editor keeps the sensor that was current when it opened.
      int iID = CSensors.m_oaSensors[dataGridView2.CurrentCellAddress.Y + 1].iID;

      // The edit list is rebuilt before the window opens, so the editor starts from this sensor's
      // entries for the chosen trigger.
      CSensors.RefreshAutoEditList(iID, iTrigger123);
      // Show is not modal. FrmAutoReturn is passed as the callback that the editor calls when it
      // returns.
      frmAuto frm = new frmAuto(iID, iTrigger123, new CallBackFrmAutoReturn(FrmAutoReturn));
      frm.Show();
    }

    /// <summary>
    /// The editor has merged its rows into the free slots of the table; saving and loading back
    /// into an emptied table compacts it. A failed save keeps the table as it is, edits included.
    /// </summary>
    private void FrmAutoReturn()
    {
      if (CSensors.SaveAutomation(CApp.m_sSensorsAutoFilePathName))
      {
        // A new, empty table before loading means only the saved rows come back, packed from the
        // start.
        CSensors.m_oaAuto = new CSensors.structSensorAutomation[CSensors.MAX_AUTOMATION + 1];
        CSensors.LoadAutomation(CApp.m_sSensorsAutoFilePathName);
      }
      else
        MessageBox.Show("Error saving Automation to file: " + CApp.m_sSensorsAutoFilePathName);
      // The lists are refreshed in both cases, so they match the table as it now stands.
      RefreshAutoLists(dataGridView2.CurrentCellAddress.Y + 1);
    }

    private void cmdAutoSave_Click(object sender, EventArgs e)
    {
      // Columns 3 and 4 of the automation grid hold the low and high values for slot i+1. Bad text
      // becomes 0.
      for (int i = 0; i < dataGridView2.RowCount; i++)
      {
        CSensors.m_oaSensors[i + 1].iAutoLowValue = string2int(dataGridView2.Rows[i].Cells[3].FormattedValue.ToString());
        CSensors.m_oaSensors[i + 1].iAutoHighValue = string2int(dataGridView2.Rows[i].Cells[4].FormattedValue.ToString());
      }
      SaveReloadSensorStruct();
      // Only a failure to save the automation table is reported here.
      if (!CSensors.SaveAutomation(CApp.m_sSensorsAutoFilePathName))
        MessageBox.Show("Error saving Automation to file: " + CApp.m_sSensorsAutoFilePathName);
    }


    private void cmdFindW7_Click(object sender, EventArgs e)
    {
      frmFind scan = new frmFind();
      // ShowDialog blocks this form until the find window closes.
      scan.ShowDialog();
    }
    

    /// <summary>
    /// With disposing true, the designer's component container is released before the base form
    /// cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
  }
}
