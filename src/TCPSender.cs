using System.Net.Sockets;
using System.Text;

namespace RalriDor
{
    /// <summary>
    /// TCP link to a reader at an IP address and port. send writes one command line; ReadExisting
    /// returns what the reader has sent since the last call, like SerialPort.ReadExisting.
    /// </summary>
    public class TCPSender
    {
        private TcpClient tcpClient;
        private NetworkStream networkStream;

        public TCPSender(string sIPAddress, int nPort)
        {
            tcpClient = new TcpClient();
            tcpClient.Connect(sIPAddress, nPort);
            networkStream = tcpClient.GetStream();
        }

        public void send(string sData)
        {
            byte[] bData = Encoding.ASCII.GetBytes(sData + "\r\n");
            networkStream.Write(bData, 0, bData.Length);
        }

        /// <summary>
        /// Never blocks: gives "" when nothing is waiting.
        /// </summary>
        public string ReadExisting()
        {
            if (!networkStream.DataAvailable)
            {
                return "";
            }
            byte[] bData = new byte[tcpClient.Available];
            int nCount = networkStream.Read(bData, 0, bData.Length);
            return Encoding.ASCII.GetString(bData, 0, nCount);
        }

        public void Close()
        {
            tcpClient.Close();
        }
    }
}
