using System;
using System.IO;

namespace Lib.Log
{
    public static class Log
    {
        /// <summary>
        /// Appends one line with the time, the module and the message to Update.log beside the program.
        /// </summary>
        public static void Info(string module, string message)
        {
            File.AppendAllText(Path.Combine(AppContext.BaseDirectory, "Update.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + module + "] " + message + Environment.NewLine);
        }
    }
}
