/*
 * Appends lines to a log file whose name can be changed. If a write fails, it records the message
 * with a timestamp in a separate error file, and falls back to the console if that fails too.
 */
using System;
using System.IO;

namespace WebIO_TM
{

    public class CLogger
	{
		private String m_sFilename;
            private String m_sErrorLogFilename;

		public CLogger()
		{
            m_sFilename = "CLogger.log";
            m_sErrorLogFilename = "ClogError.log";
		}

		public void SetLogFilename(String sFilename)
		{
			m_sFilename = sFilename;
		}

		public String GetLogFilename()
		{
			return m_sFilename;
		}

		public void Log(String s)
		{
			try
			{
                // Each call opens, appends and closes the file, so no handle is held between
                // calls.
                StreamWriter sw =
					File.AppendText(m_sFilename);
				sw.WriteLine(s);
				sw.Close();
			}
                catch (Exception e)
			{
				ErrorLog("CLogger Error: msg= " + s + " Error:" + e.Message);
			}
		}

		/// <summary>
		/// The error file name is set only in the constructor and stays fixed.
		/// </summary>
		private void ErrorLog(String s)
		{
			DateTime dt = DateTime.Now;
			String strDate = dt.ToShortDateString() + " " + dt.ToLongTimeString();

			try
			{
                StreamWriter sw =
					File.AppendText(m_sErrorLogFilename);
				sw.WriteLine(strDate + "\t" + s);
				sw.Close();
			}
                catch (Exception e)
			{
				Console.WriteLine("ERROR: CLogger::ErrorLog:  with msg= " + s + " Error:" + e.Message);
			}
		}
	}
}
