using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Text;
using System.Reflection;
using System.Net.Configuration;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace WebIO_TM
{
    class CNetTools
    {
        /// <summary>
        /// 255 slots are enough because FindWebIO tries at most 254 addresses per scan.
        /// </summary>
        private String[] m_sReturnIPaddrs = new String[255];
        private Int32 m_iReturnPtr = 0;
        private String m_sResponse = String.Empty;
        private String m_sError = String.Empty;

        public String sResponse
        {
            get { return m_sResponse; }
            set { m_sResponse = value; }
        }
        public String sError
        {
            get { return m_sError; }
            set { m_sError = value; }
        }

      public CNetTools()
      {
      }

      // -------------------------------------------------
      //  PING A BUSY IP ADDRESS
      //  INPUT: sIPaddr = IP address as string nnn.nnn.nnn.nnn
      //  RETURN: true if Ping was successful, else fail
      //  DESCR: PING a busy IP_addr as a confirmation  it is valid.
      // -------------------------------------------------
      public Boolean PingAddress(String sIPaddr)
      {
	    // ping a busy IP_addr as a confirmation  it is valid.
	    Ping pingSender = new Ping();
 
	    // Create a buffer of 32 bytes of data to be transmitted.
	    String data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
	    byte [] buffer = System.Text.Encoding.ASCII.GetBytes (data);

	    // Wait 14ms for a reply.
	    Int32 timeout = 14;

	    // Set options for transmission:
	    // The data can go through 3 gateways or routers
	    // before it is destroyed, and the data packet
	    // cannot be fragmented.
	    PingOptions options = new PingOptions();
	    options.DontFragment = true;
	    options.Ttl = 3;

	    // With the 14 ms timeout, a scan of 254 silent addresses costs about 254 x 14 = 3.6 s in
	    // pings alone. Some failures, such as a name that cannot be resolved, throw PingException
	    // instead of returning a status, and that reaches the caller.
	    PingReply reply = pingSender.Send(sIPaddr, timeout, buffer, options);

	    // Only Success counts, so timeouts and unreachable replies give false.
	    if (reply.Status == IPStatus.Success)
	    {
	      Console.WriteLine("Address: {0}", reply.Address.ToString());
	      Console.WriteLine("RoundTrip time: {0}", reply.RoundtripTime);
	      Console.WriteLine("Time to live: {0}", reply.Options.Ttl);
	      Console.WriteLine("Don't fragment: {0}",
	                        reply.Options.DontFragment);
	      Console.WriteLine("Buffer size: {0}", reply.Buffer.Length);
	      return true;
	    }
	    return false;
      } // PingAddress()

     // --------------------
     // TCPHttpCall() : use HTTPRequest() instead
     //             This function will call http on a designated
     // device and return the string containing the response.
     // --------------------
      public String TCPHttpCall(String sIPAddr,String sPage)
      {
	      // Returns at most the first 500 bytes of the reply, decoded as UTF-8, from a single
	      // Read. Any error gives an empty string.
	      String sReturnStr = "";
	      TcpClient tcpcli = new TcpClient();

	      try
	      {
	          // note data sent must end in two CRLF, so headers are followed by a blank line.
	          // If we set the ReadTimeout (ms), then we don't need the extra CRLF after the header lines.
	          String sHeaderStr = "GET /"+sPage+" HTTP/1.1\r\n";
              String sReq = "Host: " + sIPAddr + "\r\n\r\n";
        
              // If the device sends nothing within 200 ms, Read throws and the result is the empty
              // string.
              tcpcli.ReceiveTimeout = 200;

          	  Console.WriteLine("Connecting.....");
			  // Use the connect method to specify the host IP address and port and connect to host. The well known port number for HTTP is 80.
			  tcpcli.Connect(sIPAddr, 80);
			  Console.WriteLine("Connected");

	          // To send data, access the streams methods to write data, then close the Stream Object.
              NetworkStream stm = tcpcli.GetStream();

              ASCIIEncoding asen = new ASCIIEncoding();
            // The request now ends in a blank line, as "GET /index.htm HTTP/1.1\r\nHost:
            // <addr>\r\n\r\n".
            sHeaderStr += sReq;

              // Write an HTTP GET request header to the stream. The host request header is required for internet sites with virtual hosting.

              Console.WriteLine(sHeaderStr);

              Byte[] ba = asen.GetBytes(sHeaderStr);

              Console.WriteLine("Transmitting.....");

              stm.Write(ba, 0, ba.Length);

              Byte[] bb = new Byte[500]; // large arrays cause timing delays

              // One Read returns what has arrived so far, which may be less than the whole reply,
              // or 0 bytes if the peer closed.
              Int32 iRead = stm.Read(bb, 0, 500);

              tcpcli.Close();

              sReturnStr = System.Text.Encoding.UTF8.GetString(bb, 0, iRead);        

	      }
	      catch (System.Exception e) { tcpcli.Close(); Console.WriteLine("TCPHTTPCall Error: " + e.StackTrace); }

	      return sReturnStr;

      } // TCPHTTPCall

    /// <summary>
    /// Returns true with the whole body in sResponse, or false with the reason in sError. Only
    /// WebException and UriFormatException are caught, so others, such as the ArgumentNullException
    /// from a null URL, propagate.
    /// </summary>
    public Boolean HTTPRequest(String sURL)
    {
            // Cleared first so that a failed call never leaves the previous response or error in
            // place.
            sResponse = "";
            sError = "";

        try
        {
            StreamReader sr =
                    new StreamReader(
                        WebRequest.Create(sURL).GetResponse().GetResponseStream(),
                        System.Text.Encoding.UTF8);
            sResponse = sr.ReadToEnd();
            sr.Close(); // frees the connection for the next request to the module

        } //try
            catch (WebException e) {
              sError = "CNetTools::getHttpRsp: WebException: " + e.Message;
              Console.WriteLine(sError);
              return false;
            }
            catch (UriFormatException e)
            {
                sError = "CNetTools::getHttpRsp: UriFormatException: "+e.Message;
                Console.WriteLine(sError);
                return false;
            }
        return true; // response is ready
    } // HTTPRequest


     // --------------------
     // FindWebIO() : searches the addresses 1..254 of a subnet
     // INPUT: sSubnet = first three parts of the address, as "nnn.nnn.nnn."
     // RETURN: the addresses that answer a ping and whose index.htm carries the WebIO version marker
     // --------------------
      public String[] FindWebIO(String sSubnet)
      {
          // Reset so the list holds only this scan, and each call replaces the last one's results.
          m_iReturnPtr = 0;
          for (Int32 i = 1; i < 255; i++)
          {
              String sIPaddr = sSubnet + i.ToString();
              // The ping gates the slower TCP request, because && skips the HTTP call for silent
              // addresses. The marker must appear after position 0 of the reply.
              if (PingAddress(sIPaddr) && TCPHttpCall(sIPaddr, "index.htm").IndexOf("W7V=") > 0)
              {
                  m_sReturnIPaddrs[m_iReturnPtr++] = sIPaddr;
              }
          }
          PrintReturnIPList();

          // Copies only the found entries, so the result has length m_iReturnPtr and is empty when
          // nothing answered.
          String[] saFound = new String[m_iReturnPtr];
          Array.Copy(m_sReturnIPaddrs, saFound, m_iReturnPtr);
          return saFound;
      } // FindWebIO

        private void PrintReturnIPList()
    {
      // print return list
      Console.WriteLine("----IP return List----");
      for (int i = 0; i < m_iReturnPtr; ++i)
      {
	  Console.WriteLine(m_sReturnIPaddrs[i]);
      } //end
      Console.WriteLine("----Done----");
    } // PrintReturnIPList


    // you have to do this programmatically.
    public static bool SetAllowUnsafeHeaderParsing()
    {
        //Get the assembly that contains the internal class
        Assembly aNetAssembly = Assembly.GetAssembly(typeof(SettingsSection));
        // Sets the private useUnsafeHeaderParsing field of the static SettingsSectionInternal
        // instance through reflection, which affects later HTTP requests in this process. Returns
        // false without changing anything if the type, property or field is not found on the
        // running framework.
        if (aNetAssembly != null)
        {
            //Use the assembly in order to get the internal type for the internal class
            Type aSettingsType = aNetAssembly.GetType("System.Net.Configuration.SettingsSectionInternal");
            if (aSettingsType != null)
            {
                //Use the internal static property to get an instance of the internal settings class.
                //If the static instance isn't created already invoking the property will create it for us.
                object anInstance = aSettingsType.InvokeMember("Section",
                  BindingFlags.Static | BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, new object[] { });

                if (anInstance != null)
                {
                    //Locate the private bool field that tells the framework is unsafe header parsing should be allowed or not
                    FieldInfo aUseUnsafeHeaderParsing = aSettingsType.GetField("useUnsafeHeaderParsing", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (aUseUnsafeHeaderParsing != null)
                    {
                        aUseUnsafeHeaderParsing.SetValue(anInstance, true);
                        return true;
                    }

                }
          }
      } // if aNetAssembly
      return false;
  }
  
  } // CNetTools
} // namespace
