using System;
using System.IO;
using System.Text;

namespace CustomInstaller.Logger
{
    public class Logger
    {
        /// <summary>
        /// The log file lies in the user's temp folder, which the installer can write to wherever
        /// it is started from.
        /// </summary>
        private static readonly string LogPath = Path.Combine(Path.GetTempPath(), "CustomInstaller.log");

        /// <summary>
        /// Appends one UTF-8 line: local date and time, INFO, the message. It touches no UI, so it
        /// works before any window exists.
        /// </summary>
        public static void Info(string message)
        {
            File.AppendAllText(LogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} INFO {message}{Environment.NewLine}", Encoding.UTF8);
        }
    }
}
