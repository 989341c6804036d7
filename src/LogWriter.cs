/*
 * Appends one tab-separated, timestamped line per call to a file named after the log type, inside
 * the application's Logs folder.
 */
using System;
using System.IO;

namespace FT
{
    public static class LogWriter
    {
        public static void WriteLog(string pageName, string methodName, string message, string logType)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, logType + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + pageName + "\t" + methodName + "\t" + message + Environment.NewLine);
        }
    }
}
