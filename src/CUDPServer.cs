using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Text;

namespace WebIO_TM
{
    class CUDPServer
    {
        private Thread m_tUdpThread;
        private Socket soUdp;

        private Form1.CallBack cbUDPRecv;
        private Int32 m_iPort = 4041; // normal listen port UDP ethernet

        /// <summary>
        /// Every datagram reaches this delegate on the listener thread, not the UI thread. A
        /// handler that touches controls must marshal to the UI thread.
        /// </summary>
        public CUDPServer(Form1.CallBack oCallback)
        {
            //delegate callback
            cbUDPRecv = new Form1.CallBack(oCallback);
        }

        private void UDPReceive (String s, Byte[] baRawData)
        {
           cbUDPRecv(s, baRawData);
        }

        public void UDPServerStart(Int32 iPort)
        {
            m_iPort = iPort;
            // made here, not on the listener's thread, so that a stop right after the start finds it
            soUdp = new Socket(AddressFamily.InterNetwork,
                SocketType.Dgram, ProtocolType.Udp);
            m_tUdpThread = new Thread(new ThreadStart(UDPServer));
            m_tUdpThread.Start();
        }

        /// <summary>
        /// Calling this before UDPServerStart throws NullReferenceException, because the socket and
        /// thread are made there.
        /// </summary>
        public void UDPServerStop()
        {
                soUdp.Close();
                m_tUdpThread.Join(1000); // the closed socket ends the listener; aborting it as well while it unwinds crashes Mono
                m_tUdpThread.Abort();
        }

        private void UDPServer()
        {
            try
            {
	          IPHostEntry host = null;
	          try
	          {
		      host = Dns.GetHostByName(Dns.GetHostName()); // -- deprec
	          } catch 
		          (System.Exception)
	          {
		    System.Console.WriteLine("CUDPServer: Error: Local Host not found");
		    return;
	          } // try

                // Binds only the first address listed for the host name, so datagrams sent to its
                // other addresses are not received.
                IPEndPoint ipLocalEndPoint = new IPEndPoint(host.AddressList[0], m_iPort);

	          soUdp.Bind(ipLocalEndPoint);

	          while(true){
                  try
                  {
                     // A datagram longer than 256 bytes does not fit and is not delivered whole.
                     Byte[] recvBytes = new Byte[256];
                     // ReceiveFrom overwrites this with the sender's address, and the initial
                     // value only sets the address family.
                     EndPoint tmpRemoteEP = new IPEndPoint(host.AddressList[0], m_iPort);

                     Int32 iLen = soUdp.ReceiveFrom(recvBytes, ref tmpRemoteEP);
                     Array.Resize(ref recvBytes, iLen); // the datagram alone, without the rest of the buffer
                     Console.WriteLine("Remote IP: " + tmpRemoteEP);

                     String sMsg = System.Text.Encoding.ASCII.GetString(recvBytes);
		    Console.WriteLine("CUDPServer: Connected");
	            Console.WriteLine(sMsg);

                    // The sender text gets a trailing space, as "<addr>:<port> ", and is passed
                    // before the raw bytes.
                    UDPReceive(tmpRemoteEP.ToString()+" ", recvBytes);
                  }
                  catch (SocketException e) // one bad datagram does not end the listener; the closed socket does, on the next receive
                  {
                      Console.WriteLine("CUDPServer: A Socket Exception has occurred!" + e.ToString());
                  }
	        } // while

            } // try
            catch(SocketException e) {
                Console.WriteLine("CUDPServer: A Socket Exception has occurred!" + e.ToString());
            }
            catch {
                Console.WriteLine("CUDPServer: unknown error");
            }
        } // UDPServer

    } // CUDPServer
}
