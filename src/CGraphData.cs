using System;

namespace WebIO_TM
{
    class CGraphData
    {
#region Members

    public Int32 DPLength = 740;
    /// <summary>
    /// Each array has DPLength + 1 = 741 slots, indices 0 to 740.
    /// </summary>
    public bool[] DataReading = new bool[741]; // "is this reading valid for this graph"
    public double[] Temperature = new double[741]; // units are Centigrade
    public Int32[] Tick = new Int32[741]; // ticks in seconds since midnight
    public String[] DateTimeStr = new String[741];
    public Int32 SensorID;   // of the same unit as CSensors::structSensor::iID
    public Boolean SensorEnabled; // boolean for graphing
    public String SensorName;
    #endregion
    #region Methods
	
    public void	initDataPoints()
	{
	    // The bound is inclusive because the arrays hold DPLength + 1 slots. A DPLength above 740
	    // without larger arrays would throw IndexOutOfRangeException.
	    for (Int32 i=0; i<=DPLength; i++)
	    {
                Temperature[i] = 999.0;
		Tick[i] = 0; // start at all zeros
                DataReading[i] = false; // declare the 999 reading to be invalid so that it is
                                // not included in the min max scaling.
	    }
	}
      #endregion
    }	
}
