using System;
using System.Management;
using BelneRel.service;
using System.Windows.Forms;
using BelneRel.common;
using System.Diagnostics;
using System.Security.Cryptography;
namespace BelneRel.Persistence
{
    class versionservise
    {
        public string getversioninfo()
        {
            //得到当前执行的Assembly
            try
            {
                // GetExecutingAssembly gives the assembly that contains this class, which need not
                // be the entry executable.
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                Version ver = asm.GetName().Version;
                
                return ver.ToString();
            }
            catch (Exception e)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return "";
            }
        }
    }
}
