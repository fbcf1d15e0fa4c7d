// Stand-in for the SSL VPN gateway that the client logs in to (the real one can't be had here).
// Usage: mono gateway.exe [HTTPS_PORT]   (default 10442, the client's CaPort)
// HTTPS on 127.0.0.1: GET /e/vpn/VPNUser.getCurrentClientInfo.json checks the user name and
// password in login_data against users.txt and answers with client.ovpn, its CA certificate and
// two resources, or {"code":2,"message":"Authentication failed."}. It also accepts the tunnel's
// TCP connections on the port of client.ovpn's "remote" line and echoes what it receives.
// Its CA and server certificate are made by make-certs.sh on first start; each start trusts the CA.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace GatewayStub
{
    class Program
    {
        static string dir = AppDomain.CurrentDomain.BaseDirectory;
        static X509Certificate2 certificate;

        static void Main(string[] args)
        {
            int httpsPort = args.Length > 0 ? int.Parse(args[0]) : 10442;
            System.Diagnostics.Process.Start("bash", "\"" + Path.Combine(dir, "make-certs.sh") + "\" \"" + dir + "\"").WaitForExit();
            certificate = new X509Certificate2(Path.Combine(dir, "server.p12"), "");
            int tunnelPort = 1194;
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "client.ovpn")))
            {
                string[] parts = line.Split(' ');
                if (parts[0] == "remote" && parts.Length > 2) tunnelPort = int.Parse(parts[2]);
            }
            TcpListener tunnel = Listen(tunnelPort);
            new Thread(() => Accept(tunnel, Echo)) { IsBackground = true }.Start();
            TcpListener https = Listen(httpsPort);
            Console.WriteLine("gateway: HTTPS on 127.0.0.1:" + httpsPort + ", tunnel on 127.0.0.1:" + tunnelPort);
            Accept(https, Serve);
        }

        /// <summary>
        /// Listens on 127.0.0.1:port, also while connections of an earlier run are in TIME_WAIT.
        /// </summary>
        static TcpListener Listen(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        static void Accept(TcpListener listener, Action<TcpClient> handle)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() =>
                {
                    try { handle(client); }
                    catch (Exception e) { Console.WriteLine("gateway: " + e.Message); }
                    finally { client.Close(); }
                }) { IsBackground = true }.Start();
            }
        }

        static void Echo(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[4096];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                stream.Write(buffer, 0, n);
            }
        }

        static void Serve(TcpClient client)
        {
            SslStream ssl = new SslStream(client.GetStream());
            ssl.AuthenticateAsServer(certificate, false, System.Security.Authentication.SslProtocols.Tls12, false);
            StreamReader reader = new StreamReader(ssl, Encoding.ASCII);
            string requestLine = reader.ReadLine();
            string header;
            while (!string.IsNullOrEmpty(header = reader.ReadLine())) { }
            string[] request = requestLine.Split(' ');
            string target = request.Length > 1 ? request[1] : "/";
            int q = target.IndexOf('?');
            string path = q < 0 ? target : target.Substring(0, q);
            string status = "200 OK";
            string body;
            if (path == "/e/vpn/VPNUser.getCurrentClientInfo.json")
            {
                body = Login(HttpUtility.ParseQueryString(q < 0 ? "" : target.Substring(q + 1)));
            }
            else
            {
                status = "404 Not Found";
                body = "{\"code\":404,\"message\":\"Not found.\"}";
            }
            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json; charset=UTF-8\r\nContent-Length: "
                + content.Length + "\r\nConnection: close\r\n\r\n");
            ssl.Write(head);
            ssl.Write(content);
            ssl.Flush();
            ssl.Close();
        }

        /// <summary>
        /// login_data is a JSON string holding the JSON object with username and password.
        /// </summary>
        static string Login(NameValueCollection query)
        {
            JavaScriptSerializer json = new JavaScriptSerializer();
            string user = "", password = "";
            try
            {
                Dictionary<string, object> login = json.Deserialize<Dictionary<string, object>>(json.Deserialize<string>(query["login_data"]));
                user = Convert.ToString(login["username"]);
                password = Convert.ToString(login["password"]);
            }
            catch (Exception e)
            {
                Console.WriteLine("gateway: bad login_data: " + e.Message);
            }
            foreach (string line in File.ReadAllLines(Path.Combine(dir, "users.txt")))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 2 && fields[0] == user && fields[1] == password)
                {
                    Console.WriteLine("gateway: " + user + " logged in");
                    return json.Serialize(new
                    {
                        code = 0,
                        message = "",
                        data = new
                        {
                            ovpn = File.ReadAllText(Path.Combine(dir, "client.ovpn")),
                            ca = File.ReadAllText(Path.Combine(dir, "ca.pem")),
                            resources = new[]
                            {
                                new { displayName = "Intranet portal", address = new[] { "http://portal.intranet/" }, type = "http" },
                                new { displayName = "Mail", address = new[] { "mail.intranet" }, type = "https" }
                            }
                        }
                    });
                }
            }
            Console.WriteLine("gateway: authentication failed for '" + user + "'");
            return "{\"code\":2,\"message\":\"Authentication failed.\"}";
        }
    }
}
