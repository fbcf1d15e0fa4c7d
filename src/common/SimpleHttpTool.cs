/*
 * Provides static HTTP helpers: a reachability check that logs any failure through DebugService
 * and returns false, and a fetch that returns the response body as text. The fetch also returns
 * the body of error statuses when the server sent one. The instance Url and State properties only
 * store values, starting at empty and 500.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using BelneRel.service;

namespace BelneRel.common
{
    class SimpleHttpTool
    {
        private string url = "";

        public string Url
        {
            get { return url; }
            set { url = value; }
        }
        private int state = 500;

        public int State
        {
            get { return state; }
            set { state = value; }
        }
        /// <summary>
        /// 测试URL是否OK
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static bool JugeWebURL(string URL)
        {
            WebRequest tWebRequest;
            // The timeout bounds the request to 5000 ms. Any exception, including error statuses
            // that GetResponse raises, yields false. Create runs outside the try, so a malformed
            // URL throws to the caller.
            tWebRequest = WebRequest.Create(URL);
            tWebRequest.Timeout = 5000;

            bool result = true;
            try
            {
                tWebRequest.GetResponse().Close();
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 处理HTTP组件请求do方法
        /// </summary>
        /// <returns></returns>
        public string getResponse()
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return null;
            }
        }
        /// <summary>
        /// 处理HTTP请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string ProcessRequest(string url)
        {
            // The certificate callback assigned next replaces ServicePointManager's process-wide
            // one, so it applies to every later HTTPS request, not just this one.
            string result = "";
            //证书校验
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(RemoteCertificateValidationCallback);
            
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            request.Proxy = null;//解决请求速度过慢的问题
            HttpWebResponse response;
            try
            {
                response = request.GetResponse() as HttpWebResponse;
            }
            catch (WebException webEx)
            {
                // An HTTP error status raises a WebException that carries the server's response,
                // and that response is then read like a success. Only a failure with no response
                // is rethrown.
                response = webEx.Response as HttpWebResponse;
                if (response == null) throw;
            }
            // The ContentEncoding value is passed to Encoding.GetEncoding as the character set,
            // falling back to UTF-8 when it is empty; a name GetEncoding does not know throws.
            string encoding = response.ContentEncoding;
            if (encoding == null || encoding.Length < 1)
            {
                encoding = "UTF-8"; //默认编码   
            }
            StreamReader reader = new StreamReader(response.GetResponseStream(),
                                                   System.Text.Encoding.GetEncoding(encoding));
            result = reader.ReadToEnd();
            response.Close();
            
            return result;
        }

        public static bool RemoteCertificateValidationCallback(object sender,
                                      X509Certificate certificate,
                                      X509Chain chain,
                                      SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a certificate only when the chain and name checks report no errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

    }
}
