using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Telvotia.Tests
{
    /// <summary>
    /// Runs stubs/searchapi/server.py on a free local port for one test, and drives forms from the
    /// test's own thread.
    /// </summary>
    sealed class SearchApi : IDisposable
    {
        readonly Process process;
        public readonly string Url;

        public SearchApi(string options = "")
        {
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/";
            string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/searchapi/server.py");
            process = Process.Start(new ProcessStartInfo("python3", "\"" + server + "\" " + port + " " + options) { UseShellExecute = false });
            Wait(() => Listening(port), 10000);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Pumps the test thread's messages until done holds or the time-out passes.
        /// </summary>
        public static bool Wait(Func<bool> done, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises a control's event as user input does, through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
