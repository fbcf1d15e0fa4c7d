// Stand-in for openvpn.exe with the USB token behind it (neither can be had here).
// It is copied into ImportantFiles/openvpn/ of the program's folder, with token.txt beside it
// (token name, PIN, serialized id, tab-separated). It does what the client asks of openvpn.exe:
//   --show-pkcs11-ids PROVIDER   prints the token's certificate object with its serialized id
//       (none when token.txt is missing: no token inserted).
//   --config FILE --management IP PORT --management-query-passwords
//       listens on IP:PORT, asks for the token PIN, and with the right PIN, after
//       "hold release" and "state on", connects to the config's "remote" over TCP, sends the
//       state lines up to CONNECTED, answers "net" from the config (ifconfig, route-gateway,
//       route, dhcp-option DNS) and "status" with the bytes really sent and received on that
//       connection, sends RECONNECTING when it drops and connects again, and ends on
//       "signal SIGTERM". A wrong PIN ends in a >FATAL: line. Log lines go to standard output.
//       Commands are split as OpenVPN splits them: blanks between words; a word that starts
//       with " or ' ends at the same quote; a backslash escapes the next character, but not
//       inside '...'.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace OpenVpnStub
{
    class Program
    {
        static string[] token;
        static Dictionary<string, List<string[]>> config = new Dictionary<string, List<string[]>>();
        static StreamWriter management;
        static object writeLock = new object();
        static long sent, received;
        static bool tunnelStarted, stopping;

        static int Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string tokenFile = Path.Combine(dir, "token.txt");
            token = File.Exists(tokenFile) ? File.ReadAllText(tokenFile).Trim().Split('\t') : null;
            // The PROVIDER argument is ignored. openvpn.exe lists what that PKCS#11 module finds,
            // while this stub lists at most the one certificate in token.txt.
            if (Array.IndexOf(args, "--show-pkcs11-ids") >= 0)
            {
                Console.WriteLine("The following objects are available for use.");
                Console.WriteLine("Each object shown below may be used as parameter to");
                Console.WriteLine("--pkcs11-id option please remember to use single quote mark.");
                Console.WriteLine();
                if (token == null) return 0;
                Console.WriteLine("Certificate");
                Console.WriteLine("       DN:             CN=Test User, O=" + token[0]);
                Console.WriteLine("       Serialized id:  " + token[2]);
                return 0;
            }
            int c = Array.IndexOf(args, "--config");
            int m = Array.IndexOf(args, "--management");
            if (c < 0 || m < 0)
            {
                Console.WriteLine("Options error: --config and --management are required");
                return 1;
            }
            // Lines are only split into blank-separated words. Unlike openvpn.exe, quotes, comment
            // lines starting with # or ;, and inline blocks such as <ca> get no special handling.
            foreach (string line in File.ReadAllLines(args[c + 1].Replace('\\', Path.DirectorySeparatorChar)))
            {
                string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                if (!config.ContainsKey(parts[0])) config[parts[0]] = new List<string[]>();
                config[parts[0]].Add(parts);
            }
            TcpListener listener = new TcpListener(IPAddress.Parse(args[m + 1]), int.Parse(args[m + 2]));
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Log("MANAGEMENT: TCP Socket listening on [AF_INET]" + listener.LocalEndpoint);
            // Only one management client is served. openvpn.exe keeps running when its client
            // leaves and accepts another, while this stub exits when the client disconnects, stays
            // silent for 30 seconds or sends SIGTERM.
            TcpClient client = listener.AcceptTcpClient();
            listener.Stop();
            Log("MANAGEMENT: Client connected from [AF_INET]" + client.Client.RemoteEndPoint);
            management = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            StreamReader reader = new StreamReader(client.GetStream());
            Send(">INFO:OpenVPN Management Interface Version 1 -- type 'help' for more info");
            Send(">PASSWORD:Need '" + token[0] + "' password");
            bool pinOk = false, pinFailed = false;
            client.ReceiveTimeout = 30000;
            string command;
            try
            {
                while ((command = reader.ReadLine()) != null)
                {
                    command = command.Trim();
                    if (command.StartsWith("password "))
                    {
                        List<string> words = Words(command);
                        if (words.Count >= 3 && words[1] == token[0] && words[2] == token[1])
                        {
                            pinOk = true;
                            Send("SUCCESS: '" + token[0] + "' password entered, but not yet verified");
                        }
                        else
                        {
                            // openvpn.exe exits right after its >FATAL line. This stub instead
                            // keeps reading commands and exits with code 1 only when the client
                            // leaves or sends SIGTERM.
                            pinFailed = true;
                            Log("PKCS#11: Unable to login: CKR_PIN_INCORRECT");
                            Send(">PASSWORD:Verification Failed: '" + token[0] + "'");
                            Send(">FATAL:Cannot load certificate \"" + token[2] + "\": token PIN incorrect");
                        }
                    }
                    else if (command == "hold release")
                    {
                        Send("SUCCESS: hold release succeeded");
                    }
                    else if (command == "state on")
                    {
                        Send("SUCCESS: real-time state notification set to ON");
                        // In openvpn.exe, state on only turns on >STATE messages. Here it starts
                        // the tunnel, once, and only after a right PIN.
                        if (pinOk && !tunnelStarted)
                        {
                            tunnelStarted = true;
                            new Thread(Tunnel) { IsBackground = true }.Start();
                        }
                    }
                    else if (command == "net" && pinOk)
                    {
                        SendNet();
                    }
                    else if (command == "status" && pinOk)
                    {
                        SendStatus();
                    }
                    else if (command == "signal SIGTERM")
                    {
                        Send("SUCCESS: signal SIGTERM thrown");
                        break;
                    }
                    else
                    {
                        // The help command and the other commands openvpn.exe knows also get this
                        // error.
                        Send("ERROR: unknown command, enter 'help' for more options");
                    }
                }
            }
            catch (IOException)
            {
                // the client went away or stayed silent past the time-out
            }
            stopping = true;
            Log(pinFailed ? "Exiting due to fatal error" : "SIGTERM[hard,] received, process exiting");
            client.Close();
            return pinFailed ? 1 : 0;
        }

        static List<string> Words(string line)
        {
            List<string> words = new List<string>();
            System.Text.StringBuilder word = null;
            char end = ' ';
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                bool escaped = c == '\\' && !(word != null && end == '\'') && i + 1 < line.Length;
                if (escaped) c = line[++i];
                if (word == null)
                {
                    if (!escaped && char.IsWhiteSpace(c)) continue;
                    word = new System.Text.StringBuilder();
                    end = !escaped && (c == '"' || c == '\'') ? c : ' ';
                    if (end != ' ') continue;
                }
                else if (!escaped && (end == ' ' ? char.IsWhiteSpace(c) : c == end))
                {
                    words.Add(word.ToString());
                    word = null;
                    continue;
                }
                word.Append(c);
            }
            if (word != null) words.Add(word.ToString());
            return words;
        }

        static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture) + " " + text);
        }

        static void Send(string line)
        {
            lock (writeLock)
            {
                management.WriteLine(line);
            }
        }

        static string Option(string name, int index, string otherwise)
        {
            return config.ContainsKey(name) && config[name][0].Length > index ? config[name][0][index] : otherwise;
        }

        static void State(params string[] states)
        {
            long time = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            Send(">STATE:" + time + "," + string.Join("\r\n>STATE:" + time + ",", states));
        }

        /// <summary>
        /// Keeps a TCP connection to the config's remote, sending a packet each second and
        /// reading its echo; a dropped connection is reported as RECONNECTING and tried again.
        /// </summary>
        static void Tunnel()
        {
            string host = Option("remote", 1, "127.0.0.1");
            int port = int.Parse(Option("remote", 2, "1194"));
            string address = Option("ifconfig", 1, "");
            // No OpenVPN protocol runs over this connection: a zero-filled 100-byte block is sent
            // each second and its echo is read back.
            byte[] packet = new byte[100];
            byte[] echo = new byte[100];
            while (!stopping)
            {
                try
                {
                    State("WAIT,,,");
                    using (TcpClient tunnel = new TcpClient())
                    {
                        tunnel.Connect(host, port);
                        Log("TCP connection established with [AF_INET]" + host + ":" + port);
                        State("AUTH,,,", "GET_CONFIG,,,", "ASSIGN_IP,," + address + ",", "ADD_ROUTES,,,",
                              "CONNECTED,SUCCESS," + address + "," + host + "," + port + ",,");
                        Log("Initialization Sequence Completed");
                        NetworkStream stream = tunnel.GetStream();
                        while (!stopping)
                        {
                            stream.Write(packet, 0, packet.Length);
                            Interlocked.Add(ref sent, packet.Length);
                            int n = stream.Read(echo, 0, echo.Length);
                            if (n == 0) throw new IOException("connection reset by peer");
                            Interlocked.Add(ref received, n);
                            Thread.Sleep(1000);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (stopping) return;
                    Log("Connection reset, restarting: " + e.Message);
                    State("RECONNECTING,connection-reset,,");
                }
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// The adapter and routing table in the layout openvpn.exe prints on Windows.
        /// </summary>
        static void SendNet()
        {
            List<string> lines = new List<string>();
            string mask = Option("ifconfig", 2, "255.255.255.0");
            string gateway = Option("route-gateway", 1, "");
            string dns = "";
            if (config.ContainsKey("dhcp-option"))
            {
                foreach (string[] option in config["dhcp-option"])
                {
                    if (option.Length > 2 && option[1] == "DNS") dns += option[2] + "/255.255.255.255 ";
                }
            }
            lines.Add("SYSTEM ADAPTER LIST");
            lines.Add("TAP-Windows Adapter V9");
            // The index, GUID and MAC are fixed here, while openvpn.exe reports those of the real
            // adapter.
            lines.Add("  Index = 12");
            lines.Add("  GUID = {7A2E9C51-3B4D-4F6A-9E1C-2D8B5F0A6C13}");
            lines.Add("  IP = " + Option("ifconfig", 1, "") + "/" + mask + " ");
            lines.Add("  MAC = 00:ff:7a:2e:9c:51");
            lines.Add("  GATEWAY = " + gateway + "/255.255.255.255 ");
            lines.Add("  DHCP SERV = " + gateway + "/255.255.255.255 ");
            lines.Add("  DHCP LEASE OBTAINED = " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("  DHCP LEASE EXPIRES  = " + DateTime.Now.AddYears(1).ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("  DNS SERV = " + dns);
            lines.Add("SYSTEM ROUTING TABLE");
            // openvpn.exe prints the whole system routing table; this stub prints only the
            // config's route lines, each via route-gateway with fixed metrics.
            if (config.ContainsKey("route"))
            {
                foreach (string[] route in config["route"])
                {
                    lines.Add(route[1] + " " + (route.Length > 2 ? route[2] : "255.255.255.255") + " " + gateway + " p=0 i=12 t=4 pr=3 a=10 h=0 m=30/0/0/0/0");
                }
            }
            lines.Add("END");
            Send(string.Join("\r\n", lines));
        }

        static void SendStatus()
        {
            long up = Interlocked.Read(ref sent), down = Interlocked.Read(ref received);
            List<string> lines = new List<string>();
            lines.Add("OpenVPN STATISTICS");
            lines.Add("Updated," + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture));
            // One counter fills both the tunnel-device rows and the transport rows, which
            // openvpn.exe counts separately.
            lines.Add("TUN/TAP read bytes," + up);
            lines.Add("TUN/TAP write bytes," + down);
            lines.Add("TCP/UDP read bytes," + down);
            lines.Add("TCP/UDP write bytes," + up);
            lines.Add("Auth read bytes," + down);
            lines.Add("END");
            Send(string.Join("\r\n", lines));
        }
    }
}
