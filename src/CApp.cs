using System;

namespace WebIO_TM
{
    class CApp
    {
    // SENSOR REALTIME STUFF DAH
    public const Int32 MAX_SENSORS = 30; // max sensors we supported by software processing
    public static String m_sFilepath = "";
 public static String m_sAppGraphFilename = "graph.conf";
 public static String m_sExpLabelsConfFilename = "explabels.conf";
 public static String m_sSensorsAutoFilename = "sensorauto.conf";
 public static String m_sSensorsAutoFilePathName = "";

    public static Int32 MaxSensors = MAX_SENSORS;

    public struct structSensor
    {
      public Int32 iChannel;
      public Int32 iID;
      public string sID;
      public string sName;
      public Int32 iGraphAsSeriesNum; // 1-5 or 0 for none
    };

    /// <summary>
    /// Holds MAX_SENSORS + 1 entries, but SensorNameToID looks only at the first MAX_SENSORS of
    /// them.
    /// </summary>
    public static structSensor[] SensorArray = new structSensor[MAX_SENSORS + 1];

    // sensor stuff
    public static Boolean bGraphOpen = false;

    public static Boolean bGraphFahrenheit = true; // graph shows Fahrenheit selection	

    public static Int32 Temp1ID = 0; // corresponds to Sensor.iID below
    public static Int32 Temp2ID = 0;
    public static Int32 Temp3ID = 0;
    public static Int32 Temp4ID = 0;
    public static Int32 Temp5ID = 0;

    public static string Sensor1Name = "";
    public static string Sensor2Name = "";
    public static string Sensor3Name = "";
    public static string Sensor4Name = "";
    public static string Sensor5Name = "";

    public static Boolean GraphS1Enable = false; // Temperature series 1 has been selected for graphing
    public static Boolean GraphS2Enable = false; // Temp2...
    public static Boolean GraphS3Enable = false; // Temp3...
    public static Boolean GraphS4Enable = false; // Temp4 ...
    public static Boolean GraphS5Enable = false; // etc...

    //these are all Celsius, as they come off the module
    public static double Temp1 = 999.0; //read sensor 1  this floating point is the numeric container holding a copy of the current sensor 1 Celsius
    public static double Temp2 = 999.0;
    public static double Temp3 = 999.0;
    public static double Temp4 = 999.0;
    public static double Temp5 = 999.0;

    //------
    // find sensor
    //------
	public static Int32 SensorNameToID(String sName)
	{
	    for (Int32 i=0; i<MAX_SENSORS; i++)
	    {
		if (SensorArray[i].sName!=null)
		{
                    if (SensorArray[i].sName.Equals(sName)) {return SensorArray[i].iID;}
	        }
	    }
            return 0; //Sensoris not defined or not able to be found
	}

    } // CApp
}
