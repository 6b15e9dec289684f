/*
 * Appends timestamped lines to a log file in the program's start-up folder. The file name is built
 * from a shared prefix and the log category. Each call opens the file, appends one line and closes
 * it, creating the file on first use.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WelroVel.Common
{
    /// <summary>
    /// 日志文件类别
    /// </summary>
    public enum LogFile
    {
        Error
    }

    /// <summary>
    /// 日志管理：在程序目录下按前缀和类别写日志文件
    /// </summary>
    public class LogManager
    {
        /// <summary>
        /// This is global and mutable, so whatever a caller last assigned applies to every later
        /// write. With the default empty prefix, the Error log is named _Error.log.
        /// </summary>
        public static string LogFilePrefix = "";

        /// <summary>
        /// 追加一行带时间的日志
        /// </summary>
        /// <param name="logFile"></param>
        /// <param name="msg"></param>
        public static void WriteLog(LogFile logFile, string msg)
        {
            string path = Path.Combine(Application.StartupPath, LogFilePrefix + "_" + logFile.ToString() + ".log");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
        }
    }
}
