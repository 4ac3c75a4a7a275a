/*
 * Declares Form1's callback delegates: one takes a string and byte array, the other nothing.
 */
using System.Net.Sockets;
using System.Windows.Forms;

namespace WebIO_TM
{
    public partial class Form1 : Form
    {
        public delegate void CallBack(string s, byte[] ba);
        public delegate void CallBackFrmAutoReturn();
    }
}
