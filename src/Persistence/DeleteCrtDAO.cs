/*
 * Deletes the file at crtPath and returns 1 only when the file existed and was deleted; it returns
 * 0 when the file is missing or the delete throws, and in that case the stack trace and message
 * are written through DebugService.
 */
using System;
using System.IO;
using BelneRel.service;
using System.Management;

namespace BelneRel.Persistence
{
    class DeleteCrtDAO
    {
        public static int DeleteCrt(string crtPath)
        {
            try
            {
                if (!File.Exists(crtPath)) return 0;
                File.Delete(crtPath);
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
