/*
 * Appends timestamped, thread-tagged log lines to ImportantFiles\debug.log beside the executable
 * through a new DebugDAO per call. A level threshold gates exception and info messages.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BelneRel.Persistence;
using System.Threading;

namespace BelneRel.service
{
    class DebugService
    {
        /// <summary>
        /// Exceptions are written when the level is above 0, info messages when it is above 1.
        /// </summary>
        int debugLevel = 5;//diplay all type log
        String debugPath = "";
        public DebugService()
        {
            string myExePath = Assembly.GetExecutingAssembly().Location;
            debugPath = myExePath.Substring(0, myExePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
            debugPath = debugPath + "\\ImportantFiles\\debug.log";
        }

        public void WriteExption(String contents)
        {
            if (debugLevel > 0)
            {
                DebugDAO dd = new DebugDAO(debugPath);
                dd.WriteDebug("Exception  " + System.DateTime.Now.ToString() + ": [" + Thread.CurrentThread.ManagedThreadId + "]   " + contents, false);
            }
        }

        public void WriteInfo(String contents)
        {
            if (debugLevel > 1)
            {
                DebugDAO dd = new DebugDAO(debugPath);
                dd.WriteDebug("INFO " + System.DateTime.Now.ToString() + ": [" + Thread.CurrentThread.ManagedThreadId + "]   " + contents, false);
            } 
        }
        /// <summary>
        /// Calls WriteDebug with empty text and the flag set to true, whereas both logging methods
        /// pass false.
        /// </summary>
        public void DeleteDebug()
        {
            DebugDAO dd = new DebugDAO(debugPath);
            dd.WriteDebug("", true);
        }
    }
}
