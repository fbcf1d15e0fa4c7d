using System;
using System.IO;

namespace BelneRel.Persistence
{
    /// <summary>
    /// Writes the program's debug log.
    /// </summary>
    class DebugDAO
    {
        string debugPath = "";
        static Object lockObj = new Object();

        public DebugDAO(string path)
        {
            debugPath = path;
        }

        /// <summary>
        /// Appends content, or empties the file first when rewrite is true.
        /// </summary>
        public void WriteDebug(string content, bool rewrite)
        {
            try
            {
                lock (lockObj)
                {
                    if (rewrite)
                    {
                        File.WriteAllText(debugPath, content);
                    }
                    else
                    {
                        File.AppendAllText(debugPath, content);
                    }
                }
            }
            catch (Exception)
            {
                // A failure to write the debug log has nowhere else to be logged.
            }
        }
    }
}
