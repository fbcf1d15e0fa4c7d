using System;
using System.IO;
using BelneRel.service;
using System.Management;

namespace BelneRel.Persistence
{
    class DeleteCrtDAO
    {
        public static int DeleteCrt(string CrtParth)
        {
            try
            {
                if (!File.Exists(CrtParth)) return 0;
                File.Delete(CrtParth);
                return 1;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return 0;
            }

        }

    }
}
