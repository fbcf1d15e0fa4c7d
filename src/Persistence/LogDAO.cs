/*
 * Keeps a size-capped text log on disk. Writes append to the file; once it holds 1000 or more
 * lines, it is copied to a sibling ".bak" file and restarted, so at most one older generation
 * survives. Writes from all instances pass through one static lock. GetAllLog joins the tail of
 * the backup to the current file to give about the last 1000 lines, and SaveLog exports that text
 * to another file. Failures are passed to DebugService instead of being thrown.
 */
using System;
using System.IO;
using BelneRel.service;

namespace BelneRel.Persistence
{
    /// <summary>
    /// 写vpn连接日志
    /// </summary>
    class LogDAO
    {
        /// <summary>
        /// An empty path makes every write a no-op, and GetAllLog then returns "" because no such
        /// file exists.
        /// </summary>
        string logFilePath = "";
        int maxLen = 1000;
        public LogDAO(string filePath)
        {
            logFilePath = filePath;
        }
        public void DeleteAll()
        {
            WriteLog("",true);
        }
        public void AddLog(Object content)
        {
            WriteLog((string)content, false);
        }
		public void ReWriteLog(string content)
		{
			WriteLog(content, true);
		}



        /// <summary>
        /// Static, so writers in every LogDAO instance and on every thread are serialized on it;
        /// GetAllLog does not take it.
        /// </summary>
        static Object lockObj = new Object();
        private void WriteLog(string content,bool reWriteFlag)
        {
            if (logFilePath != "")
            {
                try
                {
                    lock (lockObj)
                    {
                        FileStream fs = null;
                        StreamWriter sw = null;
                        try{
						if (!File.Exists(logFilePath))
						{
							File.Create(logFilePath).Close();
						}
						if (reWriteFlag)
						{
							// Truncates the log and removes the backup, so a rewrite leaves only
							// the new content; DeleteAll uses this with an empty string.
							fs = new FileStream(logFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                            //删除.bak文件
                            if (File.Exists(logFilePath + ".bak"))
                            {
                                File.Delete(logFilePath + ".bak");
                            }
						}
						else
						{
							int lineNum = File.ReadAllLines(logFilePath).Length;
							// When the line count reaches 1000, the file is copied to .bak and a
							// new file is started.
							if (lineNum >= maxLen)
							{
								// The overwrite flag replaces any earlier backup, so rotation
								// keeps a single previous generation.
								File.Copy(logFilePath, logFilePath + ".bak",true);
								fs = new FileStream(logFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
							}
							else
							{
								fs = new FileStream(logFilePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
							}
						}
                        sw = new StreamWriter(fs,System.Text.Encoding.UTF8);
                        // Content is written exactly as given, with no line break added, so
                        // callers must supply their own.
                        sw.Write(content);
                        }finally{
                            if(sw!=null)
						    {
						        sw.Dispose();
						        sw.Close();
						    }
						    if(fs!=null)
						    {
						        fs.Close();
						    }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is recorded and then swallowed, so the caller gets no sign that
                    // the write failed.
                    DebugService d = new DebugService();
                    d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                }
            }
        }

        #region

        public string GetAllLog()
        {
            FileStream fs = null;
            StreamReader sr = null;
            string retStr = "";
            try
            {
                if (File.Exists(logFilePath))
                {
                    int lineNum = File.ReadAllLines(logFilePath).Length;
                    if (File.Exists(logFilePath + ".bak"))
                    {
                        string[] rows = File.ReadAllLines(logFilePath + ".bak");
                        int bakLineNum = rows.Length;
                        // A backup with fewer than 1000 lines is ignored, and when the current
                        // file already has as many lines as the backup, the loop adds nothing.
                        if (bakLineNum >= maxLen)
                        {
                            for (int i = lineNum; i < bakLineNum; i++)
                            {
                                retStr += rows[i] + "\r\n";
                            }
                        }
                    }


                    // Opens with read and write sharing, which matches the writer's FileShare
                    // mode, so both can have the file open at once.
                    fs = new FileStream(logFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    sr = new StreamReader(fs, System.Text.Encoding.UTF8);
                    retStr += sr.ReadToEnd();
                    return retStr;
                }
                else
                    return "";
            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return "";
            }
            finally
            {
                if (sr != null)
                {
                    sr.Dispose();
                    sr.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Returns 0 after writing GetAllLog's text over the named file, or -1 if that write fails;
        /// a failed read inside GetAllLog yields "", so an empty file is still saved and 0 is
        /// returned.
        /// </summary>
        public int SaveLog(string LogFileName)
        {
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                fs = new FileStream(LogFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                sw.Write(GetAllLog());
                return 0;

            }
            catch (Exception e)
            {
                DebugService d = new DebugService();
                d.WriteExption(e.StackTrace + "\r\n-----" + e.Message + "\r\n\r\n");
                return -1;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Dispose();
                    sw.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #endregion
    }

}
