/*
 * Appends timestamped lines to one text file. Write holds a private lock, so lastMsg and the file
 * are used by one thread at a time, and any exception from the append is swallowed.
 */
using System.IO;
using System.Text;
using System;

namespace SharedNetExam
{
    /// <summary>
    /// Класс для реализации логера сетевого экзамена
    /// </summary>
    public class Logger
    {
        private string FileName = String.Empty;

        public Logger(string FileName)
        {
            this.FileName = FileName;
        }

        private readonly object syncRoot = new object();

        private string lastMsg = string.Empty;

        public void Write(string msg)
        {
            lock (this.syncRoot)
            {
                // Only a repeat of the immediately previous message is dropped: A, A, B, A writes
                // A, B, A.
                if (msg == lastMsg)
                    return;
                lastMsg = msg;
                msg = DateTime.Now.ToString("O") + ": " + msg + "\r\n";
                try
                {
                    File.AppendAllText(this.FileName, msg, new UTF8Encoding(true));
                }
                catch
                {
                }
            }
        }
    }
}
