using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SharedPrivivexLogging
{
    internal static class Log
    {
        private const MessageBoxOptions TopMost = (MessageBoxOptions)0x40000;

        /// <summary>
        ///     Writes a message to the log file without time logging
        /// </summary>
        /// <param name="message">Message to write in log</param>
        internal static void Write(string message)
        {
            try
            {
                // If GetLogPath failed it returned "", so this becomes a relative "log.txt".
                var logFile = Path.Combine(GetLogPath(), "log.txt");

                try
                {
                    OpenFileAndWriteMessage(logFile, message);
                }
                catch (Exception)
                {
                    // One retry after 5 ms covers brief failures such as the file being held open.
                    // A second failure is swallowed below.
                    Thread.Sleep(5);
                    OpenFileAndWriteMessage(logFile, message);
                }
            }
            catch (Exception)
            {
                /* so what */
            }
        }
        /// <summary>
        /// Writes a message in the log file with date and time on start of line
        /// </summary>
        /// <param name="message">Message to write in log</param>
        public static void WriteWithDateTime(string message)
        {

            // Write adds no line break itself, so this appends one.
            Write("[" + DateTimeOffset.Now.ToString("ddd, yyyy-MM-dd HH:mm:ss") + "] " + message + Environment.NewLine);
        }

        /// <summary>
        /// Creates Privivex\&lt;ProductName&gt; under the roaming AppData folder. On failure it
        /// shows a dialog and returns "".
        /// </summary>
        internal static string GetLogPath(){

            try
            {
                var appDataPrivivex = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Privivex");

                if (!Directory.Exists(appDataPrivivex))
                    Directory.CreateDirectory(appDataPrivivex);

                var logPath = Path.Combine(appDataPrivivex, Application.ProductName);
                if (!Directory.Exists(logPath))
                    Directory.CreateDirectory(logPath);

                return logPath;
            }
            catch (Exception ex)
            {
                // This runs on every failed Write too, so each log attempt can raise a dialog.
                ShowMessage(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// Opens an existing file in append mode, and writes a message to it
        /// </summary>
        /// <param name="logFile">File into which to write </param>
        /// <param name="message">Message to write </param>
        private static void OpenFileAndWriteMessage(string logFile, string message)
        {
            using (System.IO.FileStream fs = new System.IO.FileStream(logFile, System.IO.FileMode.Append))
            {
                // GetBytes never emits a BOM. The true flag only affects GetPreamble.
                byte[] info = new UTF8Encoding(true).GetBytes(message);
                fs.Write(info, 0, info.Length);
            }
        }

        /// <summary>
        ///     Shows a messagebox with a specific message
        /// </summary>
        /// <param name="message">String containing message to show</param>
        /// <param name="writeToLog">Also writes the message to the log file</param>
        internal static void ShowMessage(string message, bool forceOnTop = false, bool writeToLog = false)
        {
            if (writeToLog)
            {
                // Logged before showing the dialog, since Show blocks until it is dismissed.
                WriteWithDateTime(message);
            }

            if (!forceOnTop)
            {
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, TopMost);

            }
        }

        /// <summary>
        ///     Get exception as a string, contains message, source & stack
        /// </summary>
        /// <param name="e">Exception</param>
        /// <returns>String containing exception info</returns>
        internal static string FormatException(Exception e)
        {
            // format exception as a string
            try
            {
                var sError = Environment.NewLine + Environment.NewLine;
                var sEx = e.Message + sError + e.Source + sError + e.StackTrace;
                if (e.InnerException != null)
                {
                    // Recurses, so every level of inner exception is appended in turn.
                    sEx += sError + @"Inner exception:" + sError + FormatException(e.InnerException);
                }

                return sEx;
            }
            catch
            {
                /* don't care */
            }

            return string.Empty;
        }

        internal static void Console(string message)
        {
            
        }
    }
}
