[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TCPtz.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The form as Program.Main builds it, with the camera end of its pseudo serial line
    /// (TCPTZ_CAMERA, set by tests/run.sh). Each test gets a new form; disposing closes it and
    /// its port.
    /// </summary>
    public class Harness : IDisposable
    {
        static readonly string CameraPath = Environment.GetEnvironmentVariable("TCPTZ_CAMERA");
        static readonly FileStream CameraOut = new FileStream(CameraPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 8);
        static readonly List<byte> Received = new List<byte>();

        static Harness()
        {
            var reader = new FileStream(CameraPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 8);
            new Thread(() =>
            {
                var buffer = new byte[256];
                int n;
                while ((n = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    lock (Received) Received.AddRange(buffer.Take(n));
                }
            }) { IsBackground = true }.Start();
        }

        public readonly ptzwin Form;

        public Harness()
        {
            Form = new ptzwin(new string[0]);
            Form.Show();
            Pump(200);
            Take();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public T Field<T>(string name)
        {
            return (T)typeof(ptzwin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        public SerialPort Port
        {
            get { return Field<SerialPort>("ComDevice"); }
        }

        public string Status
        {
            get { return Get<Label>("errstr").Text; }
        }

        /// <summary>Raises a protected On… event method of a control, as a user's action does.</summary>
        public void Raise(string control, string method, EventArgs args = null)
        {
            var target = Get<Control>(control);
            args = args ?? EventArgs.Empty;
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null)
                .Invoke(target, new object[] { args });
            Pump(0);
        }

        public void Press(string button, MouseButtons which = MouseButtons.Left)
        {
            Raise(button, "OnMouseDown", new MouseEventArgs(which, 1, 5, 5, 0));
        }

        public void Release(string button)
        {
            Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        public void Click(string control)
        {
            Raise(control, "OnClick");
        }

        /// <summary>Runs the form's messages for a while, so BeginInvoke'd work gets done.</summary>
        public static void Pump(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < until);
        }

        /// <summary>
        /// Everything the camera received since the last call, one "81 01 .. FF" frame an entry;
        /// bytes after the last FF come last, as they are.
        /// </summary>
        public static List<string> Take(int waitMilliseconds = 150)
        {
            Pump(waitMilliseconds);
            string hex;
            lock (Received)
            {
                hex = string.Join(" ", Received.Select(b => b.ToString("X2")));
                Received.Clear();
            }
            return hex.Replace("FF ", "FF\n").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>Waits until the camera has received a frame that starts with the prefix.</summary>
        public static List<string> TakeUntil(string prefix, int timeoutMilliseconds = 3000)
        {
            var frames = new List<string>();
            var until = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!frames.Any(f => f.StartsWith(prefix)) && DateTime.Now < until)
            {
                frames.AddRange(Take(50));
            }
            return frames;
        }

        /// <summary>
        /// Writes a camera reply on the line, a chunk a read, and raises the port's DataReceived
        /// for each as .NET would (Mono never does), so Com_DataReceived reads it.
        /// </summary>
        public void Reply(params string[] chunks)
        {
            foreach (var hex in chunks)
            {
                var bytes = hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
                CameraOut.Write(bytes, 0, bytes.Length);
                CameraOut.Flush();
                var until = DateTime.Now.AddSeconds(2);
                while (Port.BytesToRead < bytes.Length && DateTime.Now < until)
                {
                    Thread.Sleep(10);
                }
                var args = typeof(SerialDataReceivedEventArgs).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null)
                    .Invoke(new object[] { SerialData.Chars });
                typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(Port, new[] { args });
            }
            Pump(50);
        }

        public void Dispose()
        {
            var ws = Field<WebSocket4Net.WebSocket>("ws");
            if (ws != null && ws.State == WebSocket4Net.WebSocketState.Open)
            {
                ws.Close();
            }
            if (!Form.IsDisposed)
            {
                Form.Close();
            }
            Form.Dispose();
            Port.Close();
            Take();
        }
    }
}
