/*
 * Rewrites the OpenVPN client configuration so its pkcs11-id line names the token that openvpn.exe
 * currently reports. SetConfig reads client.ovpn through VpnConfigDAO, asks getPKCS11Id for the
 * serialized id, substitutes it and writes the text back through VpnConfigDAO. getExeDir supplies
 * the folder that the tool paths are built on.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO; //操作文件要添加的命名空间
using BelneRel.common;
using BelneRel.Persistence;
using System.Reflection;

namespace BelneRel.service
{
    class VpnConfigService
    {
        public bool SetConfig(string SetIp)
        {
            try
            {

                String exeDir = getExeDir();
                String passTxtPath = exeDir + "\\ImportantFiles\\openvpn\\pass.txt";
                String caCrtPath = exeDir + "\\ImportantFiles\\openvpn\\ca.crt";
                // This check uses a path relative to the process's current directory, not to
                // exeDir.
                if (File.Exists("ImportantFiles\\openvpn\\client.ovpn") == false)
                {
                    return false; 
                }

                String pKCS11Id = getPKCS11Id();
                VpnConfigDAO vpnConfigDAO = new VpnConfigDAO();
                String configTxt = vpnConfigDAO.ReadConfig("ImportantFiles\\\\openvpn\\client.ovpn");

                if (caCrtPath.Contains(" "))
                {
                    //要先用双引号把字符串括起来，否则openvpn.exe 无法识别路径字符串
                    caCrtPath = "\"" + caCrtPath + "\"";
                }
                if (passTxtPath.Contains(" "))
                {
                    //要先用双引号把字符串括起来，否则openvpn.exe无法识别路径字符串
                    passTxtPath = "\"" + passTxtPath + "\"";
                }  

                if (configTxt != null && configTxt != "")
                {

                    // Lines are split on \n only, so a \r at the end of an unchanged line is kept
                    // when the lines are joined again.
                    String[] lines = configTxt.Split('\n');

                    if (lines.Length > 0)
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // An empty id, which getPKCS11Id returns when it finds nothing or
                            // fails, leaves every pkcs11-id line unchanged; otherwise each such
                            // line becomes pkcs11-id 'id'.
                            if (lines[i].StartsWith("pkcs11-id") == true && pKCS11Id != "")
                            {
                                lines[i] = String.Format("pkcs11-id '{0}'", pKCS11Id);
                            }    
                        }
                        configTxt = String.Join("\n", lines);
                    }

                    vpnConfigDAO.WriteConfig(configTxt);
                    return true;
                }

                // false covers a missing file, a null or empty config, and any exception.
                return false;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return false;
            }

        }

        private String getExeDir()
        {
            string curPath = Assembly.GetExecutingAssembly().Location;
            // For an assembly at C:\App\x.exe this gives C:\App.
            string exeDir = curPath.Substring(0, curPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            return exeDir;
        }

        private String getPKCS11Id()
        {
            try
            {
                // The path to the PKCS#11 provider DLL is fixed, and the openvpn.exe path is
                // quoted so that an exeDir containing spaces still works.
                string cmd = String.Format("\"{0}\\ImportantFiles\\openvpn\\openvpn.exe\"  --show-pkcs11-ids C:\\Windows\\System32\\et199csp11.dll", getExeDir());

                string output = BelneRel.common.utils.executeAndGetOutput(cmd);
                // No "Serialized id:" line, as with no token inserted, gives an empty id.
                if (!output.Contains("Serialized id:  ")) return "";
                int pos = output.IndexOf("Serialized id:  ") + "Serialized id:  ".Length;
                int pos2 = output.IndexOf("\n", pos);
                // If the id is the last line with no newline after it, pos2 is -1, Substring
                // throws, and the catch returns an empty id.
                String id = output.Substring(pos, pos2 - pos).Trim();
                return id;

            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption("getPKCS11Id() error:\r\n-----" + ex.Message + "\r\n\r\n");
                return "";
            }
        }
    }
}
