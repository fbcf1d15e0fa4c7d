/*
 * Runs the certificate download and the VPN start against a gateway process launched for each
 * test. It checks what getCaCert returns and writes to client.ovpn and ca.crt, then polls an
 * OpenVpn instance through its states, traffic counters and teardown. xUnit builds a new instance
 * for each test, so the constructor starts a fresh gateway every time. It also recopies
 * openvpn.exe and token.txt into ImportantFiles/openvpn, undoing the first test's deletion and the
 * second test's rewrite of token.txt. Dispose stops the gateway afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web;
using BelneRel.common;
using BelneRel.service;
using Xunit;

namespace BelneRel.Tests
{
    /// <summary>
    /// The connect flow through CaService and OpenVpn, as MainForm.connectedFunction calls them,
    /// against the gateway and openvpn.exe stand-ins.
    /// </summary>
    public class ConnectTests : IDisposable
    {
        /// <summary>
        /// Started in the constructor; the first test kills it itself, and Dispose stops it
        /// otherwise.
        /// </summary>
        Process gateway;

        public ConnectTests()
        {
            Ui.Run(() => { });
            File.Copy("openvpn.exe", "ImportantFiles/openvpn/openvpn.exe", true);
            File.Copy("token.txt", "ImportantFiles/openvpn/token.txt", true);
            // Starts gateway.exe under mono with the configured CaPort as its argument, with
            // output redirected so the next line can read it.
            gateway = Process.Start(new ProcessStartInfo("mono", "gateway.exe " + SettingsService.GetInstance().SettingEntity.CaPort)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the gateway writes its first line of output, so no request is made
            // before that.
            gateway.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The first test has already killed the gateway, and Kill on an exited process throws,
            // hence the check.
            if (!gateway.HasExited) gateway.Kill();
        }

        /// <summary>
        /// The login URL as MainForm.getCacrt builds it.
        /// </summary>
        static string LoginUrl(string server, int port, string user, string password)
        {
            // User and password are URL-encoded before being placed inside the escaped login_data
            // parameter; values such as test and secret pass through unchanged.
            return "https://" + server + ":" + port
                + "/e/vpn/VPNUser.getCurrentClientInfo.json?isInnerCA=0&platform=%22window%22&login_path=%22vpn/VPNUser.login%22&login_data=%22{\\%22username\\%22:\\%22"
                + HttpUtility.UrlEncode(user) + "\\%22,\\%22password\\%22:\\%22" + HttpUtility.UrlEncode(password)
                + "\\%22}%22&logout_path=%22vpn/VPNUser.logout%22&logout_data=%22{}%22";
        }

        static int WaitForState(OpenVpn vpn)
        {
            // Starting at 5 forces at least one poll. The loop continues while the state is 5 or
            // between 1 and 3, for at most 50 polls, and returns the first other value. If all 50
            // polls stay in that set, the last one, say 2, is returned and fails the caller's
            // assertion.
            int state = 5;
            for (int i = 0; i < 50 && (state == 5 || (state >= 1 && state <= 3)); i++)
            {
                state = vpn.GetVpnConnectState();
            }
            return state;
        }

        [Fact]
        public void LogsInConnectsCountsBytesAndSeesTheLinkDrop()
        {
            int caPort = SettingsService.GetInstance().SettingEntity.CaPort;
            CaService ca = new CaService();
            // A correct login makes getCaCert return 1 and write client.ovpn and ca.crt, which the
            // next lines inspect.
            Assert.Equal(1, ca.getCaCert(LoginUrl("127.0.0.1", caPort, "test", "secret")));
            string ovpn = File.ReadAllText("ImportantFiles/openvpn/client.ovpn");
            Assert.Contains("pkcs11-id 'pkcs11-helper/USB-Token/0001/Test%20User/0A1B2C'", ovpn);
            Assert.Contains("auth-user-pass \"", ovpn);
            Assert.Contains("key-direction 1", ovpn);
            Assert.DoesNotContain("script-security", ovpn);
            Assert.Contains("BEGIN CERTIFICATE", File.ReadAllText("ImportantFiles/openvpn/ca.crt"));

            CaService wrong = new CaService();
            // A wrong password returns 2 and leaves the server's text in Errinfo.
            Assert.Equal(2, wrong.getCaCert(LoginUrl("127.0.0.1", caPort, "test", "wrong")));
            Assert.Equal("Authentication failed.", wrong.Errinfo);
            // Emptying the debug log first means the next check sees only what the failed call on
            // port 1, not the gateway's port, writes; that call returns 3.
            new DebugService().DeleteDebug();
            Assert.Equal(3, new CaService().getCaCert(LoginUrl("127.0.0.1", 1, "test", "secret")));
            Assert.DoesNotContain("Object reference", File.ReadAllText("ImportantFiles/debug.log"));

            // Without token.txt the download still writes client.ovpn, but with an empty
            // pkcs11-id; the file is restored before the VPN starts.
            File.Delete("ImportantFiles/openvpn/token.txt");
            new CaService().getCaCert(LoginUrl("127.0.0.1", caPort, "test", "secret"));
            Assert.Contains("pkcs11-id ''", File.ReadAllText("ImportantFiles/openvpn/client.ovpn"));
            File.Copy("token.txt", "ImportantFiles/openvpn/token.txt", true);

            // Debug logging on, the log emptied and the shared list cleared, so the log check at
            // the end sees only this run.
            SettingsService.GetInstance().SetDebugLogging("1");
            new LogService().SetLogEmpty();
            SingletonStringList.GetInstance().RemoveAll();
            OpenVpn vpn = new OpenVpn();
            vpn.Pin = "1234";
            Assert.Equal(0, vpn.Start());
            // With the correct PIN the polling settles on 4; the pushed address, DNS servers and
            // routes are then read from the instance.
            Assert.Equal(4, WaitForState(vpn));
            Assert.Equal("10.8.0.6", vpn.PushIp);
            Assert.Equal(0, vpn.GetVpnNetInfo());
            Assert.Equal("10.8.0.1", vpn.PuDNSone);
            Assert.Equal("10.8.0.2", vpn.PuDNStwo);
            Assert.Equal(new object[] { "10.8.1.0/24", "10.20.0.0/16" }, vpn.Routelist.ToArray());

            // Waits so traffic has passed before SetStartBytes; GetRunningState then gives 20 with
            // both counters positive.
            Thread.Sleep(1500);
            vpn.SetStartBytes();
            Assert.Equal(20, vpn.GetRunningState());
            Assert.True(vpn.UpBytes > 0 && vpn.DownBytes > 0);

            // Killing the gateway drops the link; up to 10 polls wait for GetRunningState to
            // report 10.
            gateway.Kill();
            int running = 5;
            for (int i = 0; i < 10 && running != 10; i++)
            {
                running = vpn.GetRunningState();
            }
            Assert.Equal(10, running);
            vpn.Stop();
            // The cmd process held by the instance must exit within 5 seconds of Stop.
            Assert.True(Ui.Field<Process>(vpn, "cmd").WaitForExit(5000));
            Assert.Contains("MANAGEMENT: TCP Socket listening", new LogService().GetLogInfo());
            // Reached only when every assertion above passes.
            SettingsService.GetInstance().SetDebugLogging("0");
        }

        [Fact]
        public void WrongPinEndsInFatalAndAPinWithQuotesIsSentAsTyped()
        {
            Assert.Equal(1, new CaService().getCaCert(LoginUrl("127.0.0.1", SettingsService.GetInstance().SettingEntity.CaPort, "test", "secret")));
            SingletonStringList.GetInstance().RemoveAll();
            OpenVpn vpn = new OpenVpn();
            vpn.Pin = "0000";
            Assert.Equal(0, vpn.Start());
            // The wrong PIN 0000 ends the polling on 7 instead of 4.
            Assert.Equal(7, WaitForState(vpn));
            vpn.Stop();
            Assert.True(Ui.Field<Process>(vpn, "cmd").WaitForExit(5000));

            // The middle tab-separated field holds the same single quote, double quote and
            // trailing backslash as the PIN set below; the last field is the pkcs11-id checked in
            // the first test.
            File.WriteAllText("ImportantFiles/openvpn/token.txt", "USB-Token\t1'2 \"3\\\tpkcs11-helper/USB-Token/0001/Test%20User/0A1B2C");
            SingletonStringList.GetInstance().RemoveAll();
            vpn = new OpenVpn();
            vpn.Pin = "1'2 \"3\\";
            Assert.Equal(0, vpn.Start());
            // Reaching 4, as the plain correct PIN does, shows the quoting characters did not
            // change the PIN.
            Assert.Equal(4, WaitForState(vpn));
            vpn.Stop();
            Assert.True(Ui.Field<Process>(vpn, "cmd").WaitForExit(5000));
        }
    }
}
