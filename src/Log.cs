/*
 * Appends a timestamped line to a per-day file in a log folder beside the running program,
 * creating the folder first if needed.
 */
using System;
using System.IO;
namespace Print
{
    /// <summary>
    /// 系统日志
    /// </summary>
    public class Log
    {
        /// <summary>
        /// 写系统日志，每天一个文件，放在运行程序目录下的log文件夹
        /// </summary>
        /// <param name="msg">日志内容</param>
        public static void WriteSysLog(string msg)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The file name carries the local date as yyyyMMdd, so each day starts a new file.
            File.AppendAllText(Path.Combine(path, "sys" + DateTime.Now.ToString("yyyyMMdd") + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
        }
    }
}
