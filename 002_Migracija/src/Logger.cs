/*
 * Appends timestamped ERROR or INFO lines to MigracijaLog.txt in the application's base directory.
 * LogError and LogInfo both go through Log, which opens the file, writes one line and closes it on
 * every call. No handle is kept between calls. ClearLog empties an existing file but does not
 * delete it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Migracija
{
    public static class Logger
    {
        enum LogType
        {
            Error,
            Info
        }

        private const string ERROR_FILE_NAME = "MigracijaLog.txt";

        public static void LogError(string error)
        {

            Log(error, LogType.Error);
        }

        public static void LogInfo(string info)
        {
            Log(info, LogType.Info);
        }

        public static void ClearLog()
        {
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + ERROR_FILE_NAME))
            {
                File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + ERROR_FILE_NAME, "");
            }
        }
                
        private static void Log(string message, LogType logType)
        {
            StreamWriter log;

            // File.AppendText also creates a missing file, so this branch only chooses the same
            // end result two ways.
            if (File.Exists(System.AppDomain.CurrentDomain.BaseDirectory + ERROR_FILE_NAME))
            {
                log = File.AppendText(System.AppDomain.CurrentDomain.BaseDirectory + ERROR_FILE_NAME);
            }
            else
            {
                log = File.CreateText(System.AppDomain.CurrentDomain.BaseDirectory + ERROR_FILE_NAME);
            }

            var typeValue = string.Empty;
            switch (logType)
            {
                case LogType.Error:
                    typeValue = "ERROR";
                    break;
                case LogType.Info:
                    typeValue = "INFO";
                    break;
                default:
                    break;
            }

            // Each line has the form "TYPE : timestamp : message", with the timestamp in the
            // current culture's DateTime format.
            log.WriteLine(typeValue + " : " + DateTime.Now + " : " + message);
            log.Close();
        }
    }
}
