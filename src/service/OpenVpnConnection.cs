/*
 * Talks to the OpenVPN management interface over one TCP connection: Connect opens the socket, the
 * command methods build text lines and pass them to Send, and Recieve or WaitAndSendPin read what
 * comes back. A static lock serialises Connect, Close and Send, while the reads take no lock.
 * Connect has to run first, because Send, Recieve and WaitAndSendPin all use the client it
 * creates.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Data;

namespace BelneRel.service
{
    class OpenVpnConnection
    {
        /// <summary>
        /// Static, so one lock covers every instance, not just this connection.
        /// </summary>
        private static object lockConnectObj = new object();
        private TcpClient tcpClient;

        public TcpClient TcpClient { get { return this.tcpClient; } }

        public int Connect(String ip, int port)
        {
            lock (lockConnectObj) {
                // Each call closes the previous client before it replaces it.
                if (tcpClient != null) tcpClient.Close();
                tcpClient = new TcpClient();
                tcpClient.Connect(System.Net.IPAddress.Parse(ip), port);

                return 0;
            }
        }

        public void WaitAndSendPin(String pin)
        {

            DebugService debug = new DebugService();
            debug.WriteInfo("----------waitAndSendPin begin\r\n");

            // If Connect has not run, tcpClient is null and this line throws outside the try
            // block.
            NetworkStream tcpStream = tcpClient.GetStream();
            StreamReader sr = new StreamReader(tcpStream);

            try
            {
                String readMsg = null;

                // Reading stops at end of stream, at an empty line, or after the first password
                // request has been answered.
                while ((readMsg = sr.ReadLine()) != null && readMsg != "")
                {
                    debug.WriteInfo(readMsg + "\r\n");

                    if (readMsg.StartsWith(">PASSWORD:Need "))
                    {

                        // The token name is the text between the first and last single quote: for
                        // >PASSWORD:Need 'Tok' password, pos1 and pos2 bracket Tok.
                        int pos1 = readMsg.IndexOf("'");
                        int pos2 = readMsg.LastIndexOf("'");
                        String tokenName = readMsg.Substring(pos1 + 1, pos2 - pos1 - 1);
                        debug.WriteInfo("commandEPassTokenPassword send pin\r\n");

                        commandEPassTokenPassword(tokenName, pin);

                        break;
                    }
                }

            }
            catch (Exception exception)
            {
                debug.WriteExption(exception.StackTrace + "\r\n-----" + exception.Message + "\r\n\r\n");
            }
            debug.WriteInfo("----------waitAndSendPin end\r\n");
        }

        public void Close()
        {
            lock (lockConnectObj)
            {
                if (tcpClient != null && tcpClient.Connected)
                {
                    tcpClient.Close();
                }
            }
        }

        public int Send(String SendInfo)
        {
            lock (lockConnectObj)
            {
                try
                {
                    // When not connected nothing is written and 0 is still returned; a null client
                    // throws inside the try and gives -1.
                    if (tcpClient.Connected)
                    {

                        DebugService debug = new DebugService();
                        // Any command starting with password is masked in the log, which covers
                        // both the token PIN and the Auth password built below.
                        debug.WriteInfo("[CMD]" + (SendInfo.StartsWith("password ") ? "password ***\n" : SendInfo) + "\r\n");
                        NetworkStream stream = tcpClient.GetStream();
                        byte[] outPut = System.Text.Encoding.UTF8.GetBytes(SendInfo.ToCharArray());
                        stream.Write(outPut, 0, outPut.Length);
                    }
                }
                catch (Exception exception)
                {
                    DebugService debug = new DebugService();
                    debug.WriteExption(exception.StackTrace + "\r\n-----" + exception.Message + "\r\n\r\n");
                    return -1;
                }

                return 0;
            }        
        }

        public String Recieve()
        {
            // null means not connected and an empty string means an exception was logged, so
            // callers can tell the two apart.
            try
            {
                String messageBack = "";

                if (tcpClient.Connected)
                {
                    NetworkStream stream = tcpClient.GetStream();
                    if (stream.CanRead)
                    {
                        byte[] myReadBuffer = new byte[tcpClient.ReceiveBufferSize];

                        int numberOfBytesRead = stream.Read(myReadBuffer, 0, tcpClient.ReceiveBufferSize);

                        // The whole buffer is decoded, and its unread tail is still zero, so
                        // TrimEnd strips the resulting NUL characters; after 10 ASCII bytes are
                        // read, 10 characters remain.
                        String msgStr = System.Text.Encoding.UTF8.GetString(myReadBuffer);

                        messageBack = msgStr.TrimEnd('\0');
                    }
                }
                else
                {
                    return null;
                }

                return messageBack;
            }
            catch (Exception exception)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(exception.StackTrace + "\r\n-----" + exception.Message + "\r\n\r\n");
                return "";
            }
            
        }

        /// <summary>
        /// Puts a value in double quotes as the management interface reads them, with its
        /// backslashes and double quotes escaped; a line break, which would end the command, is
        /// left out.
        /// </summary>
        private static String Quote(String value)
        {
            // For example, the value a"b becomes "a\"b".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "").Replace("\n", "") + "\"";
        }

        public void commandEPassTokenPassword(String tokenName, String pin)
        {
            String password = "password " + Quote(tokenName) + " " + Quote(pin) + "\n";
            Send(password);
        }
        public void commandAuthUserName(String UserName)
        {
            String login = "username 'Auth' " + Quote(UserName) + "\n";
            Send(login);
        }
        public void commandAuthPassword(String Password)
        {
            String login = "password 'Auth' " + Quote(Password) + "\n";
            Send(login);
        }

        public void commandSetStateOn()
        {
            // Releases the management hold so the connection can go ahead, then turns on real-time
            // state notifications.
            Send("hold release\n");
            Send("state on\n");
        }

        public void commandGetByteCount()
        {
            Send("status\n");
        }

        public void commandGetNet()
        {
            Send("net\n");
        }
    }
}
