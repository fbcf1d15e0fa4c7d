/*
 * Runs an OpenVPN client process and drives it through its management interface on 127.0.0.1.
 * Start launches openvpn.exe with the bundled client.ovpn and hands its standard output to a
 * LogService thread. It then connects to the management port with retries, sends the PIN and turns
 * on state reporting. Callers then poll: GetVpnConnectState maps state lines to numeric codes and
 * records the assigned address in pushIp. GetVpnNetInfo uses that address to find the TAP adapter
 * and read its DHCP, DNS and routes, GetRunningState watches for reconnects and traffic
 * statistics, and Stop asks the process to exit over the same connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using BelneRel.common;

namespace BelneRel.service
{
    class OpenVpn
    {
        private string ip = "127.0.0.1";
        /// <summary>
        /// Read once when the instance is built, so a ManagePort saved later does not reach this
        /// object; the same value is passed to openvpn.exe and used to connect.
        /// </summary>
        private int port = SettingsService.GetInstance().SettingEntity.ManagePort;
        /// <summary>
        /// A single management connection used for every command and read in this class, so a reply
        /// to one request can be picked up by whichever method reads next.
        /// </summary>
        private OpenVpnConnection openVpnConnection=new OpenVpnConnection();
        private String pin="";
        /// <summary>
        /// Address taken from the CONNECTED,SUCCESS state line; parseNetInfo looks for it three
        /// lines below the TAP adapter heading.
        /// </summary>
        private String pushIp = "";
        /// <summary>
        /// Set by parseNetInfo, which also uses it to pick out routes whose gateway is the DHCP
        /// server.
        /// </summary>
        private String dhcpServer = "";
        /// <summary>
        /// Holds "network/prefix" strings, cleared and refilled by each parseNetInfo call.
        /// </summary>
        private ArrayList routelist = new ArrayList();
        /// <summary>
        /// Process started by Start; the log thread reads its redirected standard output.
        /// </summary>
        private Process cmd;
        private string puDNSone="";
        private string puDNStwo="";
        /// <summary>
        /// parseBytes fills upBytes from the TUN/TAP read counter and downBytes from the TUN/TAP
        /// write counter.
        /// </summary>
        private ulong upBytes;
        private ulong downBytes;

        private String sSLCipher = "DHE-RSA-AES256-SHA";   // 当前HTTPS协议所用的加密算法
        public String Pin   //用户pin
        {
            get { return pin; }
            set { pin = value; }
        }
        public String PushIp
        {
            get { return pushIp; }
            set { pushIp = value;}
        }
        public String DhcpServer
        {
            get { return dhcpServer; }
        }
        public ArrayList Routelist
        {
            get { return routelist; }
        }
        public String PuDNSone
        {
            get { return puDNSone; }
        }
        public String PuDNStwo
        {
            get { return puDNStwo; }
        }
        public String SSLCipher
        {
            get { return sSLCipher;}
        }
        public ulong UpBytes
        {
            get { return upBytes; }
        }
        public ulong DownBytes
        {
            get { return downBytes; }
        }
        /// <summary>
        /// Buffer from SingletonStringList.GetInstance() holding state lines that have been read
        /// but not yet consumed by GetVpnConnectState, so they survive between calls.
        /// </summary>
        private SingletonStringList connectionInfoList = SingletonStringList.GetInstance();
        public SingletonStringList ConnectionInfoList
        {
            get { return connectionInfoList; }
        }

        /// <summary>
        /// Retry limit shared by Start, whose attempts are 1 s apart, and GetVpnNetInfo, whose
        /// reads are 500 ms apart.
        /// </summary>
        private int tryTimes = 10;

        /// <summary>
        /// Return codes: 0 when connected and the PIN was sent, 9 when the management link never
        /// came up, and -1 for any other failure such as the launch.
        /// </summary>
        public int  Start()
        {
            try
            {
                string localDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
                // Cuts the assembly path at its last separator to get the install folder, from
                // which both openvpn.exe and client.ovpn are located.
                string myDir = localDir.Substring(0, localDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));//项目运行所在文件夹
                string configurationFilePath = myDir + "\\ImportantFiles\\openvpn\\client.ovpn";
                string tmpDir = ".";//openvpnClient的临时文件存放路径
                string arguments = "--config \"" + configurationFilePath + "\" --script-security 2 --management " + ip + " " + port + " --management-query-passwords --tmp-dir \"" + tmpDir + "\" ";
                string appName = "\"" + myDir + "\\ImportantFiles\\openvpn\\openvpn.exe" + "\"";
                cmd = utils.executeCmd(appName,arguments);

                //开启日志记录
                DateTime after10seconds = DateTime.Now.AddSeconds(10);//当前时间10秒后
                LogService logService = new LogService();
                // The log thread starts reading standard output here, so output produced while the
                // loop below waits is drained and not left in the pipe.
                Thread logthread = new Thread(logService.WriteStream,1024);
                logthread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                logthread.Start(cmd.StandardOutput);
                //创建manage connection，使用管理端口传输控制命令

                int tryConnectTimes = 0;
                // Up to tryTimes attempts, 1 second apart; Connect and WaitAndSendPin must both
                // succeed in the same attempt, otherwise the error is logged and both steps are
                // retried.
                while (tryConnectTimes < tryTimes)
                {
                    try
                    {
                        //连接vpn manage接口
                        openVpnConnection.Connect(ip, port);
                        openVpnConnection.WaitAndSendPin(Pin);
                        break;
                    }
                    catch (Exception e1)
                    {
                        DebugService d = new DebugService();
                        d.WriteExption(e1.StackTrace + "\r\n-----" + e1.Message + "\r\n\r\n");
                        
                        Thread.Sleep(1000);
                        tryConnectTimes++;
                    }
                }
                // Reached with tryConnectTimes equal to tryTimes only when every attempt failed,
                // since a success breaks out earlier: 10 failures give code 9, and the process
                // started above is not stopped here.
                if (tryConnectTimes == tryTimes)
                {
                    return 9;
                }
                openVpnConnection.commandSetStateOn();

                return 0;
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
        }
        /// <summary>
        /// Kills every process named openvpn on the machine, not only the one Start launched, and
        /// logs each kill; Stop is the graceful path.
        /// </summary>
        public void killopenvpn()
        {
            DebugService d = new DebugService();
            Process[] procs = Process.GetProcesses();
            foreach (Process proc in procs)
            {
                if (proc.ProcessName.Equals("openvpn"))
                {
                    proc.Kill();
                    proc.Dispose();
                    d.WriteInfo("=============kill opernvpn\r\n");
                }
            }
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        public void  Stop()
        {
            try
            {
                // Sends SIGTERM only when a management connection exists, and neither waits for
                // the process to end nor closes the connection.
                if (openVpnConnection.TcpClient != null)
                {
                    DebugService d = new DebugService();
                    d.WriteInfo("==============Thread=【" + Thread.CurrentThread.ManagedThreadId.ToString() + "】 start close\r\n");
                    openVpnConnection.Send("signal SIGTERM\n");
                    d.WriteInfo("==============Thread=【" + Thread.CurrentThread.ManagedThreadId.ToString() + "】 cmd close()\r\n");
                }
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
            }
        }
        public void  Restart()
        {
        }

		/// <summary>
		/// Turns any receive exception into a logged null, which every caller here treats as
		/// failure and maps to -1.
		/// </summary>
		private string GetConnectionInfo(OpenVpnConnection openVpnConnection)
        {
            try
            {
                return openVpnConnection.Recieve();
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return null;
            }
		}


        /// <summary>
        /// 用于获取流量信息
        /// </summary>
        private int parseBytes(string r)
        {
            try
            {
                DebugService d = new DebugService();
                // Example: for "TUN/TAP read bytes,1500\nTUN/TAP write bytes,3000\nTCP/UDP read
                // bytes,..." the first substring runs from after the read label up to the last
                // "TUN/TAP" minus the newline, giving "1500", and the second stops before
                // "TCP/UDP", giving "3000".
                string bytesIn = "TUN/TAP read bytes" + ",";
                string bytesOut = "TUN/TAP write bytes" + ",";
                String upBytesStr = r.Substring(r.IndexOf(bytesIn) + bytesIn.Length, r.LastIndexOf("TUN/TAP") - r.IndexOf(bytesIn) - bytesIn.Length - 1);
                String downBytesStr = r.Substring(r.IndexOf(bytesOut) + bytesOut.Length, r.IndexOf("TCP/UDP") - r.IndexOf(bytesOut) - bytesOut.Length - 1);
                if (upBytesStr.Length == 0 || downBytesStr.Length == 0)
                {
                    return -1;
                }
                downBytes = Convert.ToUInt64(downBytesStr);
                upBytes = Convert.ToUInt64(upBytesStr);
                return 0;
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
        }
        /// <summary>
        /// 用于获取网络配置数据
        /// </summary>
        public int GetVpnNetInfo()
        {
            int ret = -1;
            try
            {
                int failTimes = 0;//执行命令的次数
                openVpnConnection.commandGetNet();
                string r = GetConnectionInfo(openVpnConnection);
                if (r == null)
                {
                    return -1;
                }
                // Keeps reading every 500 ms and appending each chunk until the reply holds both
                // "SYSTEM ROUTING TABLE" and "END", or until tryTimes extra reads (about 5 s of
                // waiting) have passed; a null read aborts with -1.
                while((failTimes < tryTimes)&&(!r.Contains("SYSTEM ROUTING TABLE") || !r.Contains("END")))
                {
                    Thread.Sleep(500);
                    failTimes++;
                    string r1 = GetConnectionInfo(openVpnConnection);
                    if (r1 == null)
                    {
                        return -1;
                    }
                    r += r1;
                }
                if (!r.Contains("SYSTEM ROUTING TABLE") || !r.Contains("END"))
                {
                    return -1;
                }
                DebugService d = new DebugService();
                d.WriteInfo("=====net " + r + "\r\n\r\n");
                // The result is 0 only when parseNetInfo found the adapter's DHCP server.
                ret = parseNetInfo(r);
                return ret;
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
        }

        private int parseNetInfo(string r)
        {
            try
            {
                DebugService d = new DebugService();
                int ret = -1;
                int hasdns = 0;
                // Works line by line; the positions below are fixed offsets from the adapter
                // heading line.
                String[] netInfo = r.Split('\n');

                for (int i = 0; i < netInfo.Length; i++)
                {

                    // Picks the first "TAP-Windows Adapter V9" block whose line three below
                    // contains pushIp, so pushIp must already be set by GetVpnConnectState or
                    // PushIp; with an empty pushIp, the first such adapter matches.
                    if (netInfo[i].StartsWith("TAP-Windows Adapter V9") && netInfo[i + 3].Contains(pushIp))
                    {
                        //                当前适配器   netInfo[i+3]
                        //                DHCP SERV                   netInfo[i+6]
                        //                DNS SERV                    netInfo[i+9] 有的适配器没有DNS SERV 但有WINS SERV 只有netInfo[i+7]
                        String[] temp = null;
                        if (netInfo[i + 6].Contains("DHCP SERV ="))
                        {
                            temp = netInfo[i + 6].Split(' ');
                            int slashIndex = temp[5].IndexOf('/');
                            if (slashIndex >= 0)
                            {
                                dhcpServer = temp[5].Substring(0, slashIndex);
                            }
                            else
                            {
                                dhcpServer = temp[5];
                            }
                            // ret becomes 0 only here, so a block without a DHCP line leaves ret
                            // at -1 and skips the route scan below.
                            ret = 0;
                        }
                        //                有的适配器没有DNS SERV 但有WINS SERV 所以DNS不在固定位置
                        //                相连的三个在这个range内
                        if (netInfo[i + 9].Contains("DNS SERV ="))
                        {
                            temp = netInfo[i + 9].Split(' ');
                            hasdns = 1;
                        }
                        else if (netInfo[i + 10].Contains("DNS SERV ="))
                        {
                            temp = netInfo[i + 10].Split(' ');
                            hasdns = 1;
                        }
                        else if (netInfo[i + 11].Contains("DNS SERV ="))
                        {
                            temp = netInfo[i + 11].Split(' ');
                            hasdns = 1;
                        }
                        //                没有DNS时hasDNS不会改变
                        if (hasdns == 1)
                        {
                            // The token count decides how many addresses follow the label: 6 means
                            // none, 7 means one at index 5, and 8 means two at indices 5 and 6,
                            // each cut at a '/' like the DHCP value.
                            if (temp != null && temp.Length == 6)
                            {//没有DNS
                                puDNSone = "";
                                puDNStwo = "";
                            }
                            else if (temp.Length == 7)
                            {
                                int slashIndex = temp[5].IndexOf('/');
                                if (slashIndex >= 0)
                                {
                                    puDNSone = temp[5].Substring(0, slashIndex);
                                }
                                else
                                {
                                    puDNSone = temp[5];
                                }
                                puDNStwo = "";
                            }
                            else if (temp.Length == 8)
                            {
                                int slashIndex = temp[5].IndexOf('/');
                                if (slashIndex >= 0)
                                {
                                    puDNSone = temp[5].Substring(0, slashIndex);
                                }
                                else
                                {
                                    puDNSone = temp[5];
                                }

                                slashIndex = temp[6].IndexOf('/');
                                if (slashIndex >= 0)
                                {
                                    puDNStwo = temp[6].Substring(0, slashIndex);
                                }
                                else
                                {
                                    puDNStwo = temp[6];
                                }

                            }
                        }
                        break;
                    }
                }
                // Routes are rebuilt on every call, so a parse that finds no DHCP server leaves
                // the list empty.
                routelist.Clear();
                for (int i = 0; i < netInfo.Length && ret == 0; i++)//通过DHCP服务器的IP来判断路由
                {
                    if (netInfo[i].Contains(dhcpServer))
                    {
                        String[] dhcpRoute = netInfo[i].Split(' ');
                        // Accepts only lines that split into exactly 10 space-separated tokens
                        // with the DHCP server as the third, and takes token 0 as the network and
                        // token 1 as the mask.
                        if (dhcpRoute.Length == 10 && dhcpRoute[2].Equals(dhcpServer))
                        {
                            String[] maskStrings = dhcpRoute[1].Split('.');//mask=255.255.255.0 255 255 255 0
                            String binMask = Convert.ToString(int.Parse(maskStrings[0]), 2);
                            binMask += Convert.ToString(int.Parse(maskStrings[1]), 2);
                            binMask += Convert.ToString(int.Parse(maskStrings[2]), 2);
                            binMask += Convert.ToString(int.Parse(maskStrings[3]), 2);
                            int count = 0;
                            foreach (char c in binMask)
                            {
                                if (c == '1')
                                {
                                    count++;
                                }
                            }
                            String route = dhcpRoute[0] + "/" + count;
                            routelist.Add(route);
                        }
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }

        }
        /// <summary>
        /// 用于判断连接状态
        /// </summary>
        public int GetVpnConnectState()
        {
            try
            {
                DebugService d = new DebugService();
                // Lines buffered by earlier calls are checked first; each is removed before it is
                // tested, so a line is reported at most once, and the method returns on the first
                // match and leaves later lines for the next call.
                if (connectionInfoList.GetAll().Count != 0)
                {
                    for (int i = 0; i < connectionInfoList.GetAll().Count; )
                    {
                        string temp = connectionInfoList.GetLine(i);
                        connectionInfoList.RemoveLine(i);
                        if (temp.Contains(",GET_CONFIG,"))
                        {
                            return 1;
                        }
                        else if (temp.Contains(",ASSIGN_IP,"))
                        {
                             
                            return 2;
                        }
                        else if (temp.Contains(",ADD_ROUTES,"))
                        {
                           
                            return 3;
                        }
                        else if (temp.Contains(",CONNECTED,SUCCESS,"))
                        {
                            string[] push = temp.Split(',');
                            pushIp = push[3];
                            
                            return 4;
                        }
                        else if (temp.Contains(",CONNECTED,ERROR,"))
                        {
                           
                            return 8;
                        }
                        else if (temp.Contains(">FATAL:"))
                        {
                            d.WriteInfo("Fatal error:" + temp + "\r\n\r\n");
                            
                            return 7;
                        }

                    }
                }
                // The connection is read, once per call, only when the buffer gave no match; the
                // reply is split on '\n', and each line is trimmed and queued if it is not empty.
                string r = GetConnectionInfo(openVpnConnection);
                if (r == null)
                {
                    return -1;
                }
                d.WriteInfo("=======GetVpnConnectState:" + r + "\r\n\r\n");
                String[] rt = r.Split('\n');
                for (int i = 0; i < rt.Length; i++)
                {
                    if (!string.IsNullOrEmpty(rt[i].Trim()))
                    {
                        connectionInfoList.AddLine(rt[i].Trim());
                    }
                }
                for (int i = 0; i < connectionInfoList.GetAll().Count; )
                {
                    string temp = connectionInfoList.GetLine(i);
                    connectionInfoList.RemoveLine(i);
                    if (temp.Contains(",GET_CONFIG,"))
                    {
                        return 1;
                    }
                    else if (temp.Contains(",ASSIGN_IP,"))
                    {
                         
                       return 2;
                    }
                    else if (temp.Contains(",ADD_ROUTES,"))
                    {
                        
                        return 3;
                    }
                    else if (temp.Contains(",CONNECTED,SUCCESS,"))
                    {
                        string[] push = temp.Split(',');
                        pushIp = push[3];
                       
                        return 4;
                    }
                    else if (temp.Contains(",CONNECTED,ERROR,"))
                    {
                       
                        return 8;
                    }
                    else if (temp.Contains(">FATAL:"))
                    {
                        d.WriteInfo("Fatal error:" + temp + "\r\n\r\n");
                       
                            return 7;
                    }
                }
               
                return 5;
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
        }
        /// <summary>
        /// 用于显示
        /// </summary>
        public void SetStartBytes()
        {
            // Only sends the request; the reply is not read here and arrives in whatever read on
            // the connection happens next.
            openVpnConnection.commandGetByteCount();
        }
        /// <summary>
        /// 用于检测连接是否在线
        /// </summary>
        public int GetRunningState()
        {
            try
            {
                DebugService d = new DebugService();
                string r = GetConnectionInfo(openVpnConnection);
                d.WriteInfo("======runging state " + r + "\r\n\r\n");
                if (r == null)
                {
                    return -1;
                }
                else if (r.Contains(",RECONNECTING,"))
                {
                    return 10;
                }
                else if (r.Contains("OpenVPN STATISTICS"))
                {
                    parseBytes(r);
                    return 20;
                }
                else
                {
                    return 5;
                }
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
        }
    }
}
