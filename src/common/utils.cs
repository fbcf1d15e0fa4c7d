using System;
using System.Diagnostics;
using System.IO;

namespace BelneRel.common
{
    class utils
    {
        /// <summary>
        /// Starts fileName with arguments and its standard output redirected and read as UTF-8,
        /// and returns the process. The quotes a Windows command line puts round the path are
        /// taken off, since Process.Start under Mono refuses a quoted file name, and its
        /// backslashes become the platform's directory separator.
        /// </summary>
        public static Process executeCmd(String fileName, String arguments)
        {
            Process process = new Process();
            process.StartInfo.FileName = fileName.Trim().Trim('"').Replace('\\', Path.DirectorySeparatorChar);
            process.StartInfo.Arguments = arguments;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.StandardOutputEncoding = System.Text.Encoding.UTF8;
            process.StartInfo.CreateNoWindow = true;
            process.Start();
            return process;
        }

        /// <summary>
        /// Runs a command line whose first part is the exe path, quoted or not, waits for it and
        /// returns its standard output.
        /// </summary>
        public static String executeAndGetOutput(String commandLine)
        {
            String line = commandLine.Trim();
            String fileName;
            String arguments;
            if (line.StartsWith("\""))
            {
                int end = line.IndexOf('"', 1);
                fileName = line.Substring(1, end - 1);
                arguments = line.Substring(end + 1).Trim();
            }
            else
            {
                int end = line.IndexOf(' ');
                fileName = end < 0 ? line : line.Substring(0, end);
                arguments = end < 0 ? "" : line.Substring(end + 1).Trim();
            }
            Process process = executeCmd(fileName, arguments);
            String output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
