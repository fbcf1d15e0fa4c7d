/*
 * Sends text to the OpenVPN log file, creating a new LogDAO on the same path for each call.
 * Clearing, copying and reading the log pass straight to that DAO. WriteStream and WriteLine
 * append text only while SettingsService reports debug logging on. Their exceptions go to
 * DebugService instead of reaching the caller.
 */
using System;
using System.IO;
using BelneRel.Persistence;

namespace BelneRel.service {
    class LogService {
        //日志文件的相对路径
        private String LogPath = "ImportantFiles/openvpn/openvpn.log";

        /*
         * 调用LogDAO清空日志
         */
        public void SetLogEmpty() {
            LogDAO logDAO = new LogDAO(LogPath);
            logDAO.DeleteAll();
        }


        /*
         * 将日志复制到指定的文件
         * LogFileName为指定文件路径
         *
         */
        public void SaveLogInfo(String LogFileName) {
            LogDAO logDAO = new LogDAO(LogPath);
            logDAO.SaveLog(LogFileName);
        }

        /*
         * 调用LogDAO获取全部日志内容
         * 返回类型 String
         */
        public String GetLogInfo() {
            LogDAO logDAO = new LogDAO(LogPath);
            return logDAO.GetAllLog();
        }

        /*
         * 读取当前流中的每一行内容
         * readStream：读取进程的标准输出流
         * 读取失败时会有异常出现
         */
        public void WriteStream(object readStream) {
            try {
                LogDAO logDAO = new LogDAO(LogPath);
                // A non-StreamReader argument makes this cast throw, and the catch below logs the
                // error.
                StreamReader reader = (StreamReader)readStream;
                string line = "";
                // Lines are read even while debug logging is off, so the stream is still drained
                // to its end.
                while (!reader.EndOfStream) {
                    // ReadLine strips the line ending, so CRLF is put back before appending.
                    line = reader.ReadLine() + "\r\n";
                    // The setting is checked for each line, so switching it mid-stream affects the
                    // following lines.
                    if (SettingsService.GetInstance().IsDebugLogging()) {
                        logDAO.AddLog(line);
                    }
                }
            } catch (Exception exception) {
                DebugService debugService = new DebugService();
                debugService.WriteExption(exception.StackTrace + "\r\n-----" + exception.Message + "\r\n\r\n");
            }
        }

        /*
         * 添加一行，添加一行换行
         * line:行内容
         */
        public void WriteLine(String line) {
            try {
                LogDAO logDAO = new LogDAO(LogPath);
                String data = line + "\r\n";
                if (SettingsService.GetInstance().IsDebugLogging()) {
                    logDAO.AddLog(data);
                }
            } catch (Exception exception) {
                DebugService debugService = new DebugService();
                debugService.WriteExption(exception.StackTrace + "\r\n-----" + exception.Message + "\r\n\r\n");
            }
        }
    }
}
