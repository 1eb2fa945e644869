/*
 * Drives the form through the command server run under node: one server per test class as an xUnit
 * class fixture, while each test still gets a new form from Harness. WaitFor matches what the
 * server prints and pumps the form's messages meanwhile, so the form's answers get sent; commands
 * go in as JSON lines on the server's standard input, and their effect is checked on the camera's
 * bytes, the port or the status.
 */
namespace TCPtz.Tests
{
    using System;
    using System.Diagnostics;
    using System.Text;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>The command server stand-in (stubs/server.js) on 127.0.0.1:8888, for one class.</summary>
    public class CommandServer : IDisposable
    {
        readonly Process server;
        readonly StringBuilder printed = new StringBuilder();

        public CommandServer()
        {
            // The script path comes from TCPTZ_SERVER; standard input and output are redirected so
            // Send can write commands and WaitFor can see what the server prints.
            server = Process.Start(new ProcessStartInfo("node", Environment.GetEnvironmentVariable("TCPTZ_SERVER"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            // Output lines arrive on another thread, so every use of printed takes its lock.
            server.OutputDataReceived += (s, e) => { lock (printed) printed.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            WaitFor("listening");
        }

        public void Send(string cmd, string val)
        {
            // One message a line; cmd and val are pasted in unescaped, so they must not hold
            // quotes or backslashes.
            server.StandardInput.WriteLine("{\"type\":\"ptz\",\"cmd\":\"" + cmd + "\",\"val\":\"" + val + "\",\"data\":{}}");
        }

        /// <summary>Waits until the server has printed the text, and forgets what it printed.</summary>
        public bool WaitFor(string text)
        {
            var until = DateTime.Now.AddSeconds(5);
            while (DateTime.Now < until)
            {
                // After five seconds without a match the loop ends and false is returned, with the
                // printed text kept.
                Harness.Pump(20);
                lock (printed)
                {
                    if (printed.ToString().Contains(text))
                    {
                        // Clearing on a match means a later WaitFor for the same text needs a new
                        // print.
                        printed.Clear();
                        return true;
                    }
                }
            }
            return false;
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    /// <summary>Remote control: the messages of the command server, and what the program answers.</summary>
    public class RemoteTests : Harness, IClassFixture<CommandServer>
    {
        readonly CommandServer server;

        public RemoteTests(CommandServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Compared by Contains against the server's printed JSON, so indentation and line breaks
        /// must match exactly; the closing braces are left out.
        /// </summary>
        const string SetPtz = "\"cmd\": \"setPtz\",\n  \"val\": \"ok\",\n  \"data\": {\n    \"ptzs\": \"1\",\n"
            + "    \"ports\": \"v/ttyS0\",\n    \"ptz\": \"1\",\n    \"port\": \"/dev/ttyS0\",\n    \"rate\": \"9600\"";

        [Fact]
        public void AnnouncesItselfOnConnectAndOnGetPtz()
        {
            // The first match is the announcement of the new form; since it cleared the output,
            // the second can only come from the answer to getPtz.
            Assert.True(server.WaitFor(SetPtz));
            server.Send("getPtz", "ok");
            Assert.True(server.WaitFor(SetPtz));
        }

        [Fact]
        public void TurnZoomPressAndWriteDataReachTheCamera()
        {
            Assert.True(server.WaitFor("setPtz"));
            var messages = new[]
            {
                "turn", "downright", "turn", "stop", "zoom", "small", "zoom", "stop", "press", "reset",
                "writeData", "8101 06 04 FF 8",
            };
            // Pairs of cmd and val, sent back to back without waiting between them.
            for (int i = 0; i < messages.Length; i += 2)
            {
                server.Send(messages[i], messages[i + 1]);
            }
            // The odd hex digit at the end of writeData is sent as a byte of its own.
            Assert.Equal(new[]
            {
                "81 01 06 01 07 03 02 02 FF", "81 01 06 01 00 00 03 03 FF", "81 01 04 07 03 FF", "81 01 04 07 00 FF",
                "81 01 06 05 FF", "81 01 06 04 FF", "08",
            }, TakeUntil("08"));
        }

        [Fact]
        public void ACommandForAClosedPortSendsNothingUntilPtzReopensIt()
        {
            Assert.True(server.WaitFor("setPtz"));
            // Index 2 closes the port and sets 115200, the rate at which press ptz_1 later opens
            // it.
            Get<ComboBox>("Baudrate").SelectedIndex = 2;
            server.Send("turn", "up");
            Assert.Empty(Take(500));
            Assert.Equal("错误: 串口未打开", Status);
            server.Send("press", "ptz_1");
            Pump(500);
            Assert.True(Port.IsOpen);
            Assert.Equal(115200, Port.BaudRate);
            Assert.Equal("串口打开成功！", Status);
        }
    }
}
