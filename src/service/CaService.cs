/*
 * Fetches a VPN login payload over HTTP and turns it into local OpenVPN files plus a table of
 * browsable resources. It also checks one-time-password requests. getCaCert deserializes the JSON
 * reply first into a small code/message struct, and only on code 0 into the full login structs. It
 * then writes client.ovpn (rewritten by FixOVPN to use a PKCS#11 token and local ca/pass files)
 * and ca.crt beside the executable, and keeps the resource DataSet for callers to read through
 * Resources. Errors are logged through DebugService and returned as numeric or string results
 * rather than thrown.
 */
using System;
using System.Text;
using System.IO;
using BelneRel.common;
using System.Management;
using System.Diagnostics;
using System.Web;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Web.Script.Serialization;

namespace BelneRel.service
{
    class CaService
    {
        SimpleHttpTool httpTool = new SimpleHttpTool();

        /// <summary>
        /// Holds the server's message from the last failed getCaCert call; successful calls leave
        /// the previous value in place.
        /// </summary>
        String errinfo = "";

        public string Errinfo
        {
            get { return errinfo; }
            set { errinfo = value; }
        }


        /// <summary>
        /// Stays null until getCaCert succeeds, then holds the two tables built by CreatResources.
        /// </summary>
        private System.Data.DataSet resources;

        public System.Data.DataSet Resources
        {
            get { return resources; }
        }

        /// <summary>
        /// Returns 1 on success, the server's own non-zero code on a rejected login (with errinfo
        /// set), and 3 when any exception occurs, including network or JSON failures.
        /// </summary>
        public int getCaCert(String url)
        {
            try
            {
                string myExePath = Assembly.GetExecutingAssembly().Location;
                // Cuts the assembly path at its last separator to get its folder, e.g.
                // "C:\App\client.exe" gives "C:\App".
                string exeDir = myExePath.Substring(0, myExePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                String strCAPath = exeDir + "\\ImportantFiles\\openvpn\\ca.crt";
                String strOVPNPath = exeDir + "\\ImportantFiles\\openvpn\\client.ovpn";
                httpTool.Url = url;
                DebugService debug = new DebugService();
                debug.WriteInfo("==========requrest start sslvpn Login\r\n");
                String tempinfo = SimpleHttpTool.ProcessRequest(url);
                JavaScriptSerializer Jss = new JavaScriptSerializer();
                // The reply is parsed first into ToJsonOtp because its code is an int, while
                // ToJsonLogin declares code as a string; only the int form drives the success
                // test.
                ToJsonOtp OtpRes = Jss.Deserialize<ToJsonOtp>(tempinfo);
                debug.WriteInfo("==========request end  sslvpn Login\r\n");

                if (OtpRes.code == 0)
                {
                    // The same JSON text is deserialized a second time, now into the full
                    // structure with the ovpn text, the CA text and the resource list.
                    ToJsonLogin Res = Jss.Deserialize<ToJsonLogin>(tempinfo);
                    // Both files are written before the resources are parsed. If CreatResources
                    // then throws, the method returns 3 but the new ovpn and ca.crt are already on
                    // disk.
                    File.WriteAllText(strOVPNPath, FixOVPN(Res.data.ovpn));
                    File.WriteAllText(strCAPath, Res.data.ca.ToString());
                    resources = CreatResources(Res.data.resources);
                    return 1;//success
                }
                else
                {
                    errinfo = OtpRes.message;
                    return OtpRes.code;
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return 3;
            }
        }

        /// <summary>
        /// Rebuilds an OpenVPN config line by line. It drops the server's own ca, auth-user-pass,
        /// cert and key lines and any execution directive, then appends fixed PKCS#11 token
        /// settings and local paths for pass.txt and ca.crt.
        /// </summary>
        private string FixOVPN(string tempInfo)
        {
            string myExePath = Assembly.GetExecutingAssembly().Location;
            string exeDir = myExePath.Substring(0, myExePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

            string strPassPath = exeDir + "\\ImportantFiles\\openvpn\\pass.txt";
            string strCAPath = exeDir + "\\ImportantFiles\\openvpn\\ca.crt";
            StringBuilder ovpnContent = new StringBuilder();

            // CRLF is normalised to LF first, so splitting on '\n' leaves no stray '\r' at line
            // ends.
            String[] ovpnLines = tempInfo.Replace("\r\n", "\n").Split('\n');

            foreach (String line in ovpnLines)
            {
                // The first space- or tab-separated word is the directive name. An empty line
                // yields "" and is kept unchanged.
                String name = line.Trim().Split(new char[] { ' ', '\t' }, 2)[0];
                // These four names are matched exactly and in lowercase, and without removing a
                // leading "--". For example "key client.key" is dropped, while "remote host 1194"
                // is kept.
                if (name != "ca" && name != "auth-user-pass" && name != "cert" && name != "key" && !IsExecutionDirective(line))
                {
                    ovpnContent.AppendLine(line);
                }
            }
            // Appended after the filtered lines, so these token settings come last in the file.
            ovpnContent.AppendLine("pkcs11-pin-cache -1");
            ovpnContent.AppendLine("pkcs11-providers 'C:\\Windows\\System32\\et199csp11.dll'");
            ovpnContent.AppendLine("pkcs11-id '" + GetPKCS11Id() + "'");
            // Backslashes are doubled because OpenVPN treats a backslash inside a quoted config
            // value as an escape; "C:\App" becomes "C:\\App".
            ovpnContent.AppendLine("auth-user-pass \"" + strPassPath.Replace("\\", "\\\\") + "\"");

            ovpnContent.AppendLine("ca \"" + strCAPath.Replace("\\", "\\\\") + "\"");
            return ovpnContent.ToString();

        }

        /// <summary>
        /// True for lines that would load code or another config: script-security, plugin, config,
        /// or a second pkcs11-providers. Matching ignores case and one leading "--", so "--Plugin
        /// x.dll" counts.
        /// </summary>
        private static bool IsExecutionDirective(string line)
        {
            string directive = line.Trim();
            if (directive.StartsWith("--"))
            {
                directive = directive.Substring(2);
            }
            directive = directive.Split(new char[] { ' ', '\t' }, 2)[0].ToLowerInvariant();
            return directive == "script-security" || directive == "plugin" || directive == "config"
                || directive == "pkcs11-providers";
        }

        /// <summary>
        /// Runs the bundled openvpn.exe to list token ids and returns the first serialized id. It
        /// returns "" when no id is found or the run fails, in which case FixOVPN writes an empty
        /// pkcs11-id value.
        /// </summary>
        private string GetPKCS11Id()
        {
            try
            {
                string exePath = String.Format("\"{0}\\ImportantFiles\\openvpn\\openvpn.exe\"  --show-pkcs11-ids C:\\Windows\\System32\\et199csp11.dll", getExeDir());
                String exeResult = utils.executeAndGetOutput(exePath);
                // The marker contains two spaces after the colon and must match the tool's output
                // exactly.
                if (!exeResult.Contains("Serialized id:  ")) return "";
                int startIndex = exeResult.IndexOf("Serialized id:  ") + "Serialized id:  ".Length;
                // If no newline follows the id, IndexOf gives -1 and Substring throws; the catch
                // below then returns "".
                int endIndex = exeResult.IndexOf("\n", startIndex);
                // Trim removes a trailing '\r' when the tool output uses CRLF line endings.
                String pkcs11id = exeResult.Substring(startIndex, (endIndex - startIndex)).Trim();
                return pkcs11id;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption("getPKCS11Id() error:\r\n-----" + ex.Message + "\r\n\r\n");
                return "";
            }
        }

        /// <summary>
        /// Builds a DataSet with a display table (one name column) and a parallel table holding the
        /// name and full URL. Row i of each table describes the same resource, so callers can map a
        /// selected display row to its address by index.
        /// </summary>
        private System.Data.DataSet CreatResources(resource[] resources)
        {
            using (System.Data.DataSet setRes = new System.Data.DataSet())
            {
                using (System.Data.DataTable showTable = new System.Data.DataTable("资源列表"))
                {
                    using (System.Data.DataTable hideTable = new System.Data.DataTable("资源地址"))
                    {
                        showTable.Columns.Add(new System.Data.DataColumn("资源列表", typeof(string)));
                        hideTable.Columns.Add(new System.Data.DataColumn("资源列表", typeof(string)));
                        hideTable.Columns.Add(new System.Data.DataColumn("资源地址", typeof(string)));
                        // A null resource array, or a resource with a null address or displayName,
                        // throws here; inside getCaCert that becomes return code 3.
                        foreach (resource rs in resources)
                        {
                            // Resources without any address or without a display name are skipped
                            // entirely.
                            if (rs.address.Length > 0 && rs.displayName.Length > 0)
                            {
                                // Only web resources are kept: either the first address already
                                // begins with "http", or the resource type does (for example
                                // "https").
                                if ((rs.address[0].StartsWith("http") || rs.type.StartsWith("http")))
                                {

                                    System.Data.DataRow browserRow = showTable.NewRow();
                                    System.Data.DataRow urlRow = hideTable.NewRow();
                                    if (rs.displayName.Length > 0)
                                    {
                                        
                                        browserRow["资源列表"] = rs.displayName;
                                        
                                        urlRow["资源列表"] = rs.displayName;
                                    }
                                    else
                                    {
                                        browserRow["资源列表"] = rs.address[0];
                                        urlRow["资源列表"] = rs.address[0];
                                    }
                                    if (rs.address[0].StartsWith("http"))
                                    {
                                        urlRow["资源地址"] = rs.address[0];
                                    }
                                    else
                                    {
                                        urlRow["资源地址"] = rs.type + "://" + rs.address[0];
                                    }
                                    // Rows are added to both tables together to keep their indexes
                                    // aligned.
                                    showTable.Rows.Add(browserRow);
                                    hideTable.Rows.Add(urlRow);
                                }
                            }
                        }
                        setRes.Tables.Add(showTable);
                        setRes.Tables.Add(hideTable);
                        return setRes;
                    }
                }
            }
        }

        private String getExeDir()
        {
            string myExePath = Assembly.GetExecutingAssembly().Location;
            string exeDir = myExePath.Substring(0, myExePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            return exeDir;
        }

        /// <summary>
        /// Sends the OTP request and reports the result as a string: "true" for code 0, the numeric
        /// code as text for a rejection, and "false" if the request or parsing throws.
        /// </summary>
        internal string getOtpPassword(String url)
        {
            try
            {
                httpTool.Url = url;
                DebugService debug = new DebugService();
                debug.WriteInfo("==========requrest start OTP Password\r\n");
                String tempinfo = SimpleHttpTool.ProcessRequest(url);
                JavaScriptSerializer Jss = new JavaScriptSerializer();
                ToJsonOtp res = Jss.Deserialize<ToJsonOtp>(tempinfo);
                debug.WriteInfo("==========request end  OTP Password\r\n");
                if (res.code == 0)
                {
                    return "true";
                }
                else
                {
                    return res.code + "";
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return "false";
            }
        }

        /// <summary>
        /// 从本地机器用户证书库SHELL中选择数字证书
        /// </summary>
        /// <param name="location"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private X509Certificate2 PickCertificate(StoreLocation location, StoreName name)
        {
            // The store is closed in the finally block even when the selection dialog is
            // cancelled. In that case the returned collection is empty and indexing [0] throws to
            // the caller.
            X509Store store = new X509Store(name, location);
            try
            {
                //打开证书库
                store.Open(OpenFlags.ReadOnly);

                //：返回的证书集合，有且只有一个元素
                //任一弹出对话框返回的证书集合中只有一个元素，返回的是一个只读的证书集合。
                X509Certificate2 certificate = X509Certificate2UI.SelectFromCollection(
                    store.Certificates,
                    "Caption",
                    "Message",
                    X509SelectionFlag.SingleSelection
                    )[0];

                //弹出模式窗口显示证书信息
                X509Certificate2UI.DisplayCertificate(certificate);

                return certificate;
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// Walks the current user's personal certificates from one issuer and extracts the E and CN
        /// values from each subject string into local variables.
        /// </summary>
        protected void Bind_CA()
        {
            X509Store userstore = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            // OpenExistingOnly makes Open throw if the store does not exist, instead of creating
            // it.
            userstore.Open(OpenFlags.OpenExistingOnly);
            X509Certificate2Collection collection = userstore.Certificates;
            // validOnly is false, so expired or otherwise invalid certificates from this issuer
            // are returned too.
            X509Certificate2Collection find_collection = collection.Find(X509FindType.FindByIssuerName, "Dalbero CA", false);
            foreach (X509Certificate2 cert in find_collection)         //遍历集合  
            {
                string subject = cert.Subject;
                // A subject such as "E=tester, CN=client01" splits into "E=tester" and "
                // CN=client01"; the value is whatever follows the first '='.
                string[] c_arr = subject.Split(new char[] { ',' });

                foreach (string temp in c_arr)
                {
                    if (temp.Trim().StartsWith("E"))     //                E=tester
                    {
                        string Email_info = temp.Trim().Substring(temp.Trim().IndexOf("=") + 1);    //截取到E
                    }
                    if (temp.Trim().StartsWith("CN"))
                    {
                        string CN_info = temp.Trim().Substring(temp.Trim().IndexOf("=") + 1);    //截取到CN
                    }
                }
            }
        }


        /// <summary>
        /// Maps the DAO's integer result to a bool (0 means failure) and logs any exception, which
        /// also yields false.
        /// </summary>
        public bool DeleteCrt()
        {
            try
            {
                // Unlike getCaCert, this path is relative to the current working directory rather
                // than the executable's folder.
                String strPath = "ImportantFiles/openvpn/ca.crt";
                int result = BelneRel.Persistence.DeleteCrtDAO.DeleteCrt(strPath);

                if (result == 0)
                {
                    return false;//failed
                }
                else
                {
                    return true;//success
                }
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return false;
            }
        }

        /// <summary>
        /// Shape of the login reply for JavaScriptSerializer; the property names are the JSON keys,
        /// so renaming them breaks deserialization.
        /// </summary>
        public struct ToJsonLogin
        {
            private String[] _messagePara;
            private String _message;
            private String _code;
            private data _data;
            public String[] messagePara
            {
                get { return _messagePara; }
                set { this._messagePara = value; }
            }
            public String message
            {
                get { return _message; }
                set { this._message = value; }
            }
            public String code
            {
                get { return _code; }
                set { this._code = value; }
            }
            public data data
            {
                get { return _data; }
                set { this._data = value; }
            }
        }
        /// <summary>
        /// Payload of a successful login: the raw ovpn config text, the CA certificate text, and
        /// the resource list passed to CreatResources.
        /// </summary>
        public struct data
        {
            private String _ovpn;
            private String _ca;
            private resource[] _resources;
            public String ovpn
            {
                get { return _ovpn; }
                set { this._ovpn = value; }
            }
            public String ca
            {
                get { return _ca; }
                set { this._ca = value; }
            }
            public resource[] resources
            {
                get { return _resources; }
                set { this._resources = value; }
            }
        }
        /// <summary>
        /// One published resource. CreatResources reads only address, displayName and type; the
        /// other fields are deserialized but not read in this class.
        /// </summary>
        public struct resource
        {
            private String _comment;
            private String _username;
            private String _useOri;
            private String _firstPath;
            private String[] _address;
            private String _password;
            private String _port;
            private String _displayName;
            private String _name;
            private String _pathname;
            private String _type;
            private Options _options;
            public String comment
            {
                get { return _comment; }
                set { this._comment = value; }
            }
            public String username
            {
                get { return _username; }
                set { this._username = value; }
            }
            public String useOri
            {
                get { return _useOri; }
                set { this._useOri = value; }
            }
            public String firstPath
            {
                get { return _firstPath; }
                set { this._firstPath = value; }
            }
            public String[] address
            {
                get { return _address; }
                set { this._address = value; }
            }
            public String password
            {
                get { return _password; }
                set { this._password = value; }
            }
            public String port
            {
                get { return _port; }
                set { this._port = value; }
            }
            public String displayName
            {
                get { return _displayName; }
                set { this._displayName = value; }
            }
            public String name
            {
                get { return _name; }
                set { this._name = value; }
            }
            public String pathname
            {
                get { return _pathname; }
                set { this._pathname = value; }
            }
            public String type
            {
                get { return _type; }
                set { this._type = value; }
            }
            public Options options
            {
                get { return _options; }
                set { this._options = value; }
            }

        }

        public struct Options
        {
            private String[] _cooketList;
            private String _autoLogin;
            private Suffix _suffixReplace;
            private String[] _hearderList;
            private String _sso;
            private String _loginPage;
            private Suffix _suffixOthers;
            private String _redirectPage;
            private String _useOption;
            private Param[] _paramList;
            private String _authPage;
            public String[] cooketList
            {
                get { return _cooketList; }
                set { this._cooketList = value; }
            }
            public String autoLogin
            {
                get { return _autoLogin; }
                set { this._autoLogin = value; }
            }
            public Suffix suffixReplace
            {
                get { return _suffixReplace; }
                set { this._suffixReplace = value; }
            }
            public String[] hearderList
            {
                get { return _hearderList; }
                set { this._hearderList = value; }
            }
            public String sso
            {
                get { return _sso; }
                set { this._sso = value; }
            }
            public String loginPage
            {
                get { return _loginPage; }
                set { this._loginPage = value; }
            }
            public Suffix suffixOthers
            {
                get { return _suffixOthers; }
                set { this._suffixOthers = value; }
            }
            public String redirectPage
            {
                get { return _redirectPage; }
                set { this._redirectPage = value; }
            }
            public String useOption
            {
                get { return _useOption; }
                set { this._useOption = value; }
            }
            public Param[] paramList
            {
                get { return _paramList; }
                set { this._paramList = value; }
            }
            public String authPage
            {
                get { return _authPage; }
                set { this._authPage = value; }
            }
        }
        public struct Suffix
        {
            private String[] _suffixs;
            public String[] suffixs
            {
                get { return _suffixs; }
                set { this._suffixs = value; }
            }
        }
        public struct Param
        {
            private String _key;
            private String _value;
            public String key
            {
                get { return _key; }
                set { this._key = value; }
            }
            public String value
            {
                get { return _value; }
                set { this._value = value; }
            }
        }

        /// <summary>
        /// Minimal view of any reply, used to read the status code as an int before deciding how to
        /// parse the rest.
        /// </summary>
        private struct ToJsonOtp
        {
            private String _message;
            private int _code;
            public String message
            {
                get { return _message; }
                set { this._message = value; }
            }
            public int code
            {
                get { return _code; }
                set { this._code = value; }
            }
        }
    }
}
