using System;
using System.IO;

namespace WebIO_TM
{
    static class CSensors
    {
    public struct structSensor
    {
      public Int32 iChannel;
      public Int32 iID;
      public string sID;
      public string sName;
      public Boolean bReadingIsValid; // avail flag
      public double dCTemperature;   // floating point Celsius temp
      public double dFTemperature;   // floating point Fahrenheit temp
      public Int32 iHumidity;
      public double dCPrev1;
      public double dFPrev1;
      public Int32 iState; //decimal state  NORMAL,LOW,RANGE,HIGH
      public string sDT; // datetime
      public Int32 iHighCount; // num of reads before enunciating the value is above threshold
      public Int32 iAlertHighValue; //threshhold level
      public Int32 iLowCount; // num of reads before enunciating the value is below threshold
      public Int32 iAlertLowValue; // threshhold level
      // Alert what do we do when we reach the thresholds
      public Boolean bAlertFlag; // flag that alert value has been transisionned from Low-....AlertHigh, High...AlertLow
      public Boolean bNotifyEnabled; //determine if we wish to email or text this event
      public Boolean bNotifyStateChangeOnly; // only notify if there is some state change. so if the Set transitions from H to L to H then two messages
        // are sent. if for example it starts in the H state and remains in the H state no messages are sent.  if it transistions to the range < H only 1 alert is sent.
      public Int32 iWithinHour;// 0-23 the hour your wish to restrict
      public DateTime dtAlertDateTime; // timer to see transistion from alert 
      public Int32 iCountBeforeAlert; //how many minutes before an alert notifcation is sent
      public Int32 iAutoLowValue; // value for enunciating LOW to the command in automation table
      public Int32 iAutoHighValue; // value for enunciating HIGH to the command in automation table
      // Auto instructions
      public Boolean bAutoLowEnable; // Auto turned on? (only checks Low instructions from automation table)
      public Boolean bAutoRangeEnable;
      public Boolean bAutoHighEnable;
      // for SensorAutomaitonFile provision
        public Int32 iLastTriggerState123; // last state read 0 = don't care.
    } // structSensors
    
    public static Int32 MAX_SENSORS = 30;
    /// <summary>
    /// Indexed 0 to MAX_SENSORS.
    /// </summary>
    public static structSensor[] m_oaSensors = new structSensor[MAX_SENSORS+1];

    public static Int32 MAX_AUTOMATION = 60;
    public static Int32 APPEND_AUTOMATION_START = 40;
    public struct structSensorAutomation
    {
    public Int32 iID; // corresponds to structSensor::iID
    public String sIDh; // iID's corresponding sID
    public Int32 iTriggerAt1Low2Range3High; //one variable i.e. L, M, H or 1, 2, 3
    public Int32 iOrder; // number 1-9.  Execute inorder of numbers 1-9 first one first.
    public String sHouse; // house 
    public String sUnit; // unit
    public String sCommand; // x10 literal command number
    public String sCmdName; // constructed as needed
    // OR
    // sHUC form A11
    public String sHUC;
    public String sMemo;
    } // structSensorAutomation

        /// <summary>
        /// m_oaAuto is the stored table, and m_oaAutoEdit holds the records of one ID and trigger
        /// while they are edited. Records go in with RefreshAutoEditList and back with
        /// AutoEdit2Auto_Merge. Each array has MAX_AUTOMATION + 1 = 61 slots.
        /// </summary>
        public static structSensorAutomation[] m_oaAuto = new structSensorAutomation[MAX_AUTOMATION+1];
        public static structSensorAutomation[] m_oaAutoRun = new structSensorAutomation[MAX_AUTOMATION + 1];
        public static structSensorAutomation[] m_oaAutoEdit = new structSensorAutomation[MAX_AUTOMATION + 1];

        /// <summary>
        /// Replaces the file. It writes each record in slots 0 to MAX_AUTOMATION that has a nonzero
        /// iOrder as KEY=value lines between &lt;auto&gt; and &lt;/auto&gt;. A record with iOrder 0
        /// counts as removed and is not written.
        /// </summary>
        public static Boolean SaveAutomation(String sFilepathName)
        {
            Int32 i = 0;
            Int32 n = MAX_AUTOMATION;
            try
            {
                using (TextWriter tw = File.CreateText(sFilepathName))
                {
                    tw.WriteLine("confversion=1.01");
                    tw.WriteLine("<auto>");
                    for (; i <= n; i++)
                    {
                        if (m_oaAuto[i].iOrder != 0)
                        {
                            // ID must come first in each record, because LoadAutomation starts a
                            // new record when it reads an ID line.
                            tw.WriteLine("ID=" + m_oaAuto[i].iID.ToString());
                            tw.WriteLine("TRIG123=" + m_oaAuto[i].iTriggerAt1Low2Range3High.ToString());
                            tw.WriteLine("ORDER=" + m_oaAuto[i].iOrder.ToString());
                            tw.WriteLine("H=" + m_oaAuto[i].sHouse);
                            tw.WriteLine("U=" + m_oaAuto[i].sUnit);
                            tw.WriteLine("C=" + m_oaAuto[i].sCommand);
                            tw.WriteLine("CN=" + m_oaAuto[i].sCmdName);
                            tw.WriteLine("HUC=" + m_oaAuto[i].sHUC);
                            tw.WriteLine("MEMO=" + m_oaAuto[i].sMemo);
                        }
                    }
                    tw.WriteLine("</auto>");
                }
            }
            catch (Exception) { return false; } // not saved: the caller tells the user
            return true;
        } //SaveAutomation

        /// <summary>
        /// Fills m_oaAuto from slot 0 in file order. Slots after the last record keep whatever they
        /// held before. A missing file leaves the table unchanged, but other I/O errors propagate.
        /// </summary>
        public static void LoadAutomation(String sFilepathName)
        {
            String line = String.Empty;
            String sSetting = String.Empty;
            char[] sep = new char[2] { ',', '=' };
            String[] s;
            int i;
            // Starts at -1 so the first ID line fills slot 0. Every other key writes into the
            // record opened by the latest ID line.
            int iPtr = -1;

            // read config file for sensor information //
            try
            {
                StreamReader sr = File.OpenText(sFilepathName);

                // The command to open the file
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Length < 1) { continue; } //empty line so eg
                    // Get rid of commented lines
                    if (line.Substring(0, 1).Equals("#")) { continue; }
                    // Splits at the first ',' or '=' only, so "MEMO=a,b=c" gives "MEMO" and
                    // "a,b=c". Lines without a separator, such as <auto>, give one element and
                    // match no key, so s[1] is read only for known keys.
                    s = line.Split(sep, 2); // a value, a memo above all, may hold ',' or '='

                    if (s.Length == 0) { continue; }

                    // Text that is not a number gives an ID of 0.
                    if (s[0].Equals("ID")) { i = StrToInt(s[1]); iPtr++; m_oaAuto[iPtr].iID = i; }
                    if (s[0].Equals("TRIG123")) { i = StrToInt(s[1]); m_oaAuto[iPtr].iTriggerAt1Low2Range3High = i; }
                    if (s[0].Equals("ORDER")) { i = StrToInt(s[1]); m_oaAuto[iPtr].iOrder = i; }

                    if (s[0].Equals("H")) { sSetting = s[1]; m_oaAuto[iPtr].sHouse = sSetting; }
                    if (s[0].Equals("U")) { sSetting = s[1]; m_oaAuto[iPtr].sUnit = sSetting; }
                    if (s[0].Equals("C")) 
                    { 
                        sSetting = s[1]; 
                        m_oaAuto[iPtr].sCommand = sSetting; 
                        // The name is derived from the number here. A CN line read after this one
                        // replaces it, and SaveAutomation writes C before CN, so a saved name
                        // wins.
                        m_oaAuto[iPtr].sCmdName = CmdNum2Name(sSetting); 
                    }
                    if (s[0].Equals("CN")) { sSetting = s[1]; m_oaAuto[iPtr].sCmdName = sSetting; }
                    if (s[0].Equals("HUC")) { sSetting = s[1]; m_oaAuto[iPtr].sHUC = sSetting; }
                    if (s[0].Equals("MEMO")) { sSetting = s[1]; m_oaAuto[iPtr].sMemo = sSetting; }
                } // while
                sr.Close();
            }
            catch (FileNotFoundException) { ; }
        } // LoadAutomation

        /// <summary>
        /// Resets slots 0 to MAX_AUTOMATION - 1 to their defaults, leaving slot MAX_AUTOMATION
        /// untouched. An iID of 0 marks a slot as empty for the loops that stop at the first such
        /// slot.
        /// </summary>
        public static void InitAutoEditList()
        {
            for (int i = 0; i < MAX_AUTOMATION; i++)
            {
                m_oaAutoEdit[i].iID = 0;
                m_oaAutoEdit[i].sIDh = "";
                m_oaAutoEdit[i].iTriggerAt1Low2Range3High = 0;
                m_oaAutoEdit[i].iOrder = 0;
                m_oaAutoEdit[i].sHouse = "A";
                m_oaAutoEdit[i].sUnit = "1";
                m_oaAutoEdit[i].sCommand = "0";
                m_oaAutoEdit[i].sCmdName = "None";
                m_oaAutoEdit[i].sHUC = "A10";
                m_oaAutoEdit[i].sMemo = "";
            }
        }

        /// <summary>
        /// Copies each m_oaAuto record with this ID and trigger into m_oaAutoEdit, packed from
        /// index 0 in table order. The rest of the edit list keeps its defaults, and an iID of 0 or
        /// less never matches.
        /// </summary>
        public static void RefreshAutoEditList(Int32 iID, Int32 iTrigger123)
        {
            Int32 j = 0;
            Int32 k = 0;
            InitAutoEditList();

            for (; j <= MAX_AUTOMATION; j++) // a removed record leaves a gap; the records after it still count
            {
                if (m_oaAuto[j].iID > 0 && m_oaAuto[j].iID == iID && 
                    m_oaAuto[j].iTriggerAt1Low2Range3High == iTrigger123)
                {
                    m_oaAutoEdit[k].iID = m_oaAuto[j].iID;
                    m_oaAutoEdit[k].sIDh = m_oaAuto[j].sIDh;
                    m_oaAutoEdit[k].iTriggerAt1Low2Range3High = m_oaAuto[j].iTriggerAt1Low2Range3High;
                    m_oaAutoEdit[k].iOrder = m_oaAuto[j].iOrder;
                    m_oaAutoEdit[k].sHouse = m_oaAuto[j].sHouse;
                    m_oaAutoEdit[k].sUnit = m_oaAuto[j].sUnit;
                    m_oaAutoEdit[k].sCommand = m_oaAuto[j].sCommand;
                    m_oaAutoEdit[k].sCmdName = m_oaAuto[j].sCmdName;
                    m_oaAutoEdit[k].sHUC = m_oaAuto[j].sHUC;
                    m_oaAutoEdit[k].sMemo = m_oaAuto[j].sMemo;
                    k++;
                }
            }
        }

        /// <summary>
        /// Index of the last record before the first slot with iID 0, or -1 when the edit list is
        /// empty. For example, records in slots 0 to 2 give 2.
        /// </summary>
        public static Int32 GetLastAutoEditIndex()
        {
            Int32 j = 0; // index

            for (; m_oaAutoEdit[j].iID > 0 && j <= MAX_AUTOMATION; j++)
            {
            }

            j--;
            return j;
        }

        /// <summary>
        /// Replaces this ID and trigger's records with the edit list, up to its first empty slot,
        /// each placed in the next free table slot. For example, with slots 0 and 1 taken by other
        /// records, two edit entries land in slots 2 and 3. Always returns true.
        /// </summary>
        public static Boolean AutoEdit2Auto_Merge(Int32 iID, Int32 iTrigger123)
        {
            Int32 i=0;
            Int32 iOffset = 0; // automaton struct: each record goes into the next free slot, so that no other record is overwritten

            // Must run first, or the old copies would keep their slots and stay next to the new
            // ones.
            RemoveRecordsOfIDTrigFromAutoStruct(iID, iTrigger123);
            for (; m_oaAutoEdit[i].iID > 0 && i < MAX_AUTOMATION; i++)
            {
                // iOffset only grows, so each new record lands after the previous one.
                while (m_oaAuto[i + iOffset].iID > 0) { iOffset++; }
                m_oaAuto[i + iOffset].iID = iID;
                m_oaAuto[i + iOffset].iTriggerAt1Low2Range3High = iTrigger123;
                // The order comes from the position in the edit list, not the stored iOrder. It is
                // therefore never 0, and SaveAutomation keeps the record.
                m_oaAuto[i + iOffset].iOrder = i + 1;
                m_oaAuto[i + iOffset].sHouse = m_oaAutoEdit[i].sHouse;
                m_oaAuto[i + iOffset].sUnit = m_oaAutoEdit[i].sUnit;
                m_oaAuto[i + iOffset].sCmdName = m_oaAutoEdit[i].sCmdName;
                m_oaAuto[i + iOffset].sCommand = m_oaAutoEdit[i].sCommand;
                m_oaAuto[i + iOffset].sHUC = m_oaAutoEdit[i].sHUC;
                m_oaAuto[i + iOffset].sMemo = m_oaAutoEdit[i].sMemo;
            }


            return true;
        } // AutoEdit2Auto_Merge

        /// <summary>
        /// Clears only iID and iOrder in slots 0 to MAX_AUTOMATION - 1. Other fields stay, but the
        /// slot counts as free (iID 0) and is not saved (iOrder 0).
        /// </summary>
        public static void RemoveRecordsOfIDTrigFromAutoStruct(Int32 iID, Int32 iTrigger123)
        {
            for (int i = 0; i < MAX_AUTOMATION; i++)
            {
                if (m_oaAuto[i].iID == iID &&
                    m_oaAuto[i].iTriggerAt1Low2Range3High == iTrigger123)
                {
                    m_oaAuto[i].iID = 0;
                    m_oaAuto[i].iOrder = 0;
                }
            }
        } // RemoveRecordsOfIDTrigFromAutoStruct

        /// <summary>
        /// Returns "" for text that is not an integer, including null, and for numbers with no
        /// name, such as 8 to 14.
        /// </summary>
        public static String CmdNum2Name(String sCmdNumber)
        {
            int i = 0;
            String sCmdName = "";
                try
                {
                    i = Int32.Parse(sCmdNumber);
                }
                catch { return ""; }

                switch (i)
                {
                    case 0:
                        sCmdName = "None";
                        break;
                    case 1:
                        sCmdName = "All Units Off";
                        break;
                    case 2:
                        sCmdName = "On";
                        break;
                    case 3:
                        sCmdName = "Off";
                        break;
                    case 4:
                        sCmdName = "Bright Up";
                        break;
                    case 5:
                        sCmdName = "Dim Down";
                        break;
                    case 6:
                        sCmdName = "All Lights On";
                        break;
                    case 7:
                        sCmdName = "All Lights Off";
                        break;
                    case 15:
                        sCmdName = "Query";
                        break;
                    case 21:
                        sCmdName = "On-Wait-Off";
                        break;
                    case 22:
                        sCmdName = "Off-Wait-On";
                        break;
                    case 8: break;
                    case 9: break;
                    case 10: break;
                    case 11: break;
                    case 12: break;
                    case 13: break;
                    case 14: break;
                    default:
                        break;
                } // switch
            return sCmdName;
        } // CmdNum2Name

  // ------STRtoBool---------------
  // convert string to bool
  // -------------------- 
  private static Boolean StrToBool(String s)
  {
    // Null, or any text Boolean.Parse rejects, gives false.
    Boolean i=false; // store the value after conversion here
    try
    {
      i = Boolean.Parse(s);
    }
      catch {  }
    return i;
  } //StrToBool()


  // ------STRtoInt---------------
  // convert string to integer
  // -------------------- 
  private static Int32 StrToInt(String s)
  {
    // Null, empty, non-numeric or out-of-range text gives 0, so 0 also stands for bad input.
    Int32 i=0; // store the value after conversion here
    try
    {
      i = Int32.Parse(s);
    }
      catch {  }
    return i;
  } // StrToInt()

  public struct structEvent 
  {
     public Boolean bDoNotification;
     public Boolean bSensor1Alert;
     public Boolean bSensor2Alert;
     public Boolean bSensor3Alert;
     public Boolean bSensor4Alert; // true if sensor 4 is already in alert
  }
  public static structEvent m_oEvent = new structEvent();
    } // CSensors
}
