/*
 * Reads and overwrites OpenVPN client configuration text on disk. A missing target file is
 * reported as 0 or null instead of being created.
 */
using System;
using System.IO;

namespace BelneRel.Persistence
{
    class VpnConfigDAO
    {
        public int WriteConfig(String Content)
        {
            // The relative path resolves against the current working directory, not the
            // executable's folder. The file is only overwritten when it already exists.
            if (!File.Exists("ImportantFiles\\openvpn\\client.ovpn"))
            {
                return 0;
            }
            else
            {
                StreamWriter strmWriter = new StreamWriter("ImportantFiles\\openvpn\\client.ovpn");
                strmWriter.Write(Content);
                strmWriter.Dispose();
                strmWriter.Close();
                return 1;
            }
        }


        public string ReadConfig(string Read_Path)
        {
            if (File.Exists(Read_Path))
            {
                StreamReader strmReader = new StreamReader(Read_Path);
                string strConfig = strmReader.ReadToEnd();
                // An empty file gets the same null result as a missing one, so callers cannot tell
                // the two apart.
                if (!string.IsNullOrEmpty(strConfig))
                {
                    strmReader.Close();
                    return strConfig;
                }
                else
                {
                    strmReader.Dispose();
                    strmReader.Close();
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
    }
}
