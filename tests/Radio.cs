using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Xunit;

// The tests share the stand-in's one port: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SLASAR20004FM.Tests
{
    /// <summary>
    /// The stand-in's port (stubs/with-radio), the program's daily log, and what Mono's SerialPort
    /// lacks: it never raises DataReceived, so a test raises it as the Windows runtime does.
    /// </summary>
    internal static class Radio
    {
        public const string Port = "/tmp/ttyFM0";

        private static string LogPath
        {
            get { return Path.Combine(Application.StartupPath, "LogInfo", DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        public static long LogLength()
        {
            return File.Exists(LogPath) ? new FileInfo(LogPath).Length : 0;
        }

        /// <summary>
        /// The log written after offset, once it holds the text or a second has passed.
        /// </summary>
        public static string LogFrom(long offset, string text)
        {
            string log = string.Empty;
            for (int i = 0; i < 20 && !log.Contains(text); i++)
            {
                Thread.Sleep(50);
                using (var stream = new FileStream(LogPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    stream.Seek(offset, SeekOrigin.Begin);
                    log = new StreamReader(stream).ReadToEnd();
                }
            }
            return log;
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void RaiseDataReceived(SerialPort port)
        {
            var args = Activator.CreateInstance(typeof(SerialDataReceivedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance,
                null, new object[] { SerialData.Chars }, null);
            typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(SerialDataReceivedEventArgs) }, null).Invoke(port, new[] { args });
        }
    }
}
