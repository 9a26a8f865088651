/*
 * Appends timestamped entries to a log file in the application's startup folder, serialized by one
 * static lock; the one-argument overload writes to Exceptions.log, and any exception while writing
 * is caught and discarded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using kvmO8p7bnb3sbKwenA;
namespace ScreenShot.Code
{
    public class LogHelper
    {
        private static object _locker = new object();
      

        private static List<string> _list = new List<string>();
        private static DateTime _lastTime = DateTime.Now;    
        public static void Log(string logMessage, string filename)
        {
            try
            {
              // The lock covers the size check, delete and write, so concurrent callers cannot
              // interleave entries or delete a file mid-write.
              lock (_locker)
                {
                    if (_lastTime.AddHours(1) < DateTime.Now)
                    {
                        _list.Clear();
                        _lastTime = DateTime.Now;
                    }

                    string path = Path.Combine(Application.StartupPath, filename);
                    if (File.Exists(path))
                    {
                        var fl = new FileInfo(path);
                        // The limit is 5 * 1024 * 1024 = 5,242,880 bytes; a larger file is deleted
                        // so this entry starts a fresh one.
                        bool isSizeExceed = fl.Length > (5 * 1024 * 1024);
                        if (isSizeExceed)
                        {
                            fl.Delete();
                        }
                    }

                    StreamWriter w;
                    // Checked again after the possible delete, so a removed file is recreated
                    // rather than appended to.
                    if (!File.Exists(path))
                    {
                        w = File.CreateText(path);
                    }
                    else
                    {
                        w = File.AppendText(path);
                    }

                    string _message = string.Empty;

                    w.Write("Log Entry : ");
                    w.WriteLine("{0} {1} {2}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString(), _message);         
                    // Both texts come from ResourceLoader by index.
                    w.WriteLine((string)ResourceLoader.HRdI7txZOk(306), logMessage);
                    w.WriteLine((string)ResourceLoader.HRdI7txZOk(316));
                    w.Flush();
                    w.Close();
                }
            }
            catch
            {
            }
        }

        public static void Log(string s)
        {
            Log(s, "Exceptions.log");
        }
    }
}
