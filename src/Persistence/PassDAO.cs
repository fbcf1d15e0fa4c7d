/*
 * Deletes or overwrites a text file at a path the caller gives, turning any exception into a
 * logged stack trace and message plus a status code instead of a throw.
 */
using System;
using BelneRel.service;
using BelneRel.common;
using System.IO;

namespace BelneRel.Persistence
{
    /*
     * 访问pass.txt文件的数据访问层
     */
    class PassDAO
    {

        /// <summary>
        /// 删除pass.txt文件
        /// </summary>
        public static int DeletePass(String passPath)
        {
            try
            {
                // A missing file counts as nothing to delete and returns 0, the same code a
                // failure returns, so only 1 means a file was removed.
                if (File.Exists(passPath) == false) {
                    return 0;
                }
                File.Delete(passPath);
                return 1;
            }
            catch (Exception ex)
            {
                // The stack trace is logged first, then the message, through a fresh DebugService.
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return 0;
            }            
        }

        /// <summary>
        /// 写入内容到pass.txt文件
        /// </summary>
        /// <param name="contents">contents 参数要写入文件的内容</param>
        public static int WritePass(String passPath, String contents)
        {
            try
            {
                // Any existing file is overwritten; 0 on success, -1 on failure.
                File.WriteAllText(passPath, contents);
                return 0;
            }
            catch (Exception ex)
            {
                DebugService debug = new DebugService();
                debug.WriteExption(ex.StackTrace + "\r\n-----" + ex.Message + "\r\n\r\n");
                return -1;
            }
        }
    }
}
