/*
 * Checks each control of a new form, opened as Harness builds it, by the hex frames the camera end
 * of the line receives. User actions are raised through the controls' protected On… methods, and
 * camera replies are fed back with Reply for the steps that wait on them: the preset tour and auto
 * pan. Several tests assert the status text and the enabled state of controls along with the
 * frames.
 */
namespace TCPtz.Tests
{
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>What a user does at the window, checked on the bytes the camera receives.</summary>
    public class WindowTests : Harness
    {
        /// <summary>
        /// Sent on each release of a direction button, on stopping auto pan and on closing the
        /// window.
        /// </summary>
        const string Stop = "81 01 06 01 00 00 03 03 FF";

        [Fact]
        public void StartOpensTheFirstPortAt9600And8N1()
        {
            Assert.Equal("/dev/ttyS0", Get<ComboBox>("Serialportconf").SelectedItem);
            Assert.True(Port.IsOpen);
            Assert.Equal(new object[] { "/dev/ttyS0", 9600, 8, Parity.None, StopBits.One },
                new object[] { Port.PortName, Port.BaudRate, Port.DataBits, Port.Parity, Port.StopBits });
            Assert.Equal("串口打开成功！", Status);
            Assert.True(Get<Button>("up").Enabled && Get<GroupBox>("PresetBox").Enabled);
        }

        [Fact]
        public void ChangingBaudHeadOrPortClosesThePortUntilItIsOpenedAgain()
        {
            // Index 1 is 19200; the change alone closes the port, turns the controls off and shows
            // OpenCom.
            Get<ComboBox>("Baudrate").SelectedIndex = 1;
            Assert.False(Port.IsOpen);
            Assert.False(Get<Button>("up").Enabled || Get<Button>("big").Enabled || Get<TrackBar>("speed").Enabled);
            Assert.True(Get<Button>("OpenCom").Visible);
            Click("OpenCom");
            Assert.True(Port.IsOpen);
            Assert.Equal(19200, Port.BaudRate);
            Assert.True(Get<Button>("up").Enabled);

            // The head number is the address byte of every frame.
            Get<ComboBox>("Ptznumber").Items.Add("2");
            // With head 2 selected every frame below starts with 82 instead of 81.
            Get<ComboBox>("Ptznumber").SelectedIndex = 1;
            Assert.False(Port.IsOpen || Get<Button>("up").Enabled);
            // Clicking the status label also opens the port again.
            Click("errstr");
            Assert.True(Port.IsOpen);
            Press("up");
            Release("up");
            Press("just");
            // Up sends a drive then Stop; just sends its two frames on the press alone.
            Assert.Equal(new[] { "82 01 06 01 07 03 03 01 FF", "82 01 06 01 00 00 03 03 FF", "82 01 04 3F 02 59 FF", "82 01 04 66 03 FF" }, Take());
            // The preset tour goes on at that head's completion.
            Click("Cruise");
            Assert.Equal(new[] { "82 01 04 3F 02 01 FF" }, TakeUntil("82"));
            // For head 2 the completion starts with A0, where head 1's starts with 90 in the
            // cruise test.
            Reply("A0 51 FF");
            Assert.Equal(new[] { "82 01 04 3F 02 02 FF" }, TakeUntil("82"));
            // Turns the tour off so it takes no part in the port steps below.
            Click("Cruise");

            // A port that cannot be opened leaves the controls off; none at all is said so.
            Get<ComboBox>("Serialportconf").Items.Add("/dev/tcptz-none");
            Get<ComboBox>("Serialportconf").SelectedIndex = 1;
            Click("OpenCom");
            // The path does not exist, so opening fails and the status reports it.
            Assert.Equal("错误: 串口被占用！", Status);
            Assert.False(Port.IsOpen || Get<Button>("up").Enabled);
            Get<ComboBox>("Serialportconf").Items.Clear();
            Click("OpenCom");
            Assert.Equal("错误: 没有发现串口！", Status);
        }

        [Fact]
        public void DirectionButtonsDriveOnMouseDownAndStopOnMouseUp()
        {
            // Pairs of button name and the two direction bytes that follow the speed bytes 07 03;
            // each press and release gives that drive and then Stop.
            var drives = new[]
            {
                "up", "03 01", "down", "03 02", "left", "01 03", "right", "02 03",
                "upleft", "01 01", "downleft", "01 02", "upright", "02 01", "downright", "02 02",
            };
            for (int i = 0; i < drives.Length; i += 2)
            {
                Press(drives[i]);
                Release(drives[i]);
                Assert.Equal(new[] { "81 01 06 01 07 03 " + drives[i + 1] + " FF", Stop }, Take());
            }
        }

        [Fact]
        public void SpeedSetsPanAndTiltBytesAndResendsOnlyAMoveUnderWay()
        {
            var speed = Get<TrackBar>("speed");
            speed.Value = 14;
            Raise("speed", "OnScroll");
            // Scrolling with no move under way sends nothing.
            Assert.Empty(Take());

            // The slider is already at 14 when left is pressed, so the first drive uses 0E 08;
            // each scroll then resends it, even to the same value. The pan byte is the slider
            // value and the tilt byte is 08, 01 and 04 for 14, 1 and 7.
            Press("left");
            foreach (var value in new[] { 14, 1, 7 })
            {
                speed.Value = value;
                Raise("speed", "OnScroll");
            }
            Release("left");
            Assert.Equal(new[]
            {
                "81 01 06 01 0E 08 01 03 FF", "81 01 06 01 0E 08 01 03 FF", "81 01 06 01 01 01 01 03 FF",
                "81 01 06 01 07 04 01 03 FF", Stop,
            }, Take());
        }

        [Fact]
        public void ZoomTeleAndWideUntilMouseUp()
        {
            foreach (var button in new[] { "big", "small" })
            {
                Press(button);
                Release(button);
            }
            // Tele sends 02, wide 03, and each release 00.
            Assert.Equal(new[] { "81 01 04 07 02 FF", "81 01 04 07 00 FF", "81 01 04 07 03 FF", "81 01 04 07 00 FF" }, Take());
        }

        [Fact]
        public void FocusAutoOrManualFarAndNearUntilMouseUp()
        {
            // Auto focus needs only the press; each manual button first sends the manual mode
            // frame, then far or near, and 00 on release.
            Press("FocusAU");
            foreach (var button in new[] { "FocusAD", "FocusLE" })
            {
                Press(button);
                Release(button);
            }
            Assert.Equal(new[]
            {
                "81 01 04 38 02 FF",
                "81 01 04 38 03 FF", "81 01 04 08 02 FF", "81 01 04 08 00 FF",
                "81 01 04 38 03 FF", "81 01 04 08 03 FF", "81 01 04 08 00 FF",
            }, Take());
        }

        [Fact]
        public void IrisAutoUpAndDown()
        {
            foreach (var button in new[] { "LightAU", "LightAD", "LightLE" })
            {
                // Iris buttons act on a click and send one frame each.
                Click(button);
            }
            Assert.Equal(new[] { "81 01 04 0B 00 FF", "81 01 04 0B 02 FF", "81 01 04 0B 03 FF" }, Take());
        }

        [Fact]
        public void PresetsRecallOnLeftClickAndStoreOnRightClick()
        {
            Press("Preset3");
            Assert.Equal("调用\"3\"号预置位！", Status);
            Press("Preset3", MouseButtons.Right);
            Assert.Equal("设置\"3\"号预置位成功！", Status);
            Press("Preset");
            // Left press recalls preset 3, right press stores it; the Preset button recalls 00.
            Assert.Equal(new[] { "81 01 04 3F 02 03 FF", "81 01 04 3F 01 03 FF", "81 01 04 3F 02 00 FF" }, Take());
        }

        [Fact]
        public void CruiseMovesToTheNextPresetOnlyAfterACompletionReply()
        {
            Click("Cruise");
            Assert.Equal(new[] { "81 01 04 3F 02 01 FF" }, TakeUntil("81"));
            Assert.False(Get<Button>("up").Enabled || Get<Button>("Preset1").Enabled);
            // A reply that is not a completion does not move the tour on.
            Reply("90 41 FF");
            Assert.Empty(Take(600));
            Reply("90 51 FF");
            Assert.Equal(new[] { "81 01 04 3F 02 02 FF" }, TakeUntil("81"));
            // ToArgb is compared because Color equality also checks how a color was made.
            Assert.Equal(Color.FromArgb(192, 255, 192).ToArgb(), Get<Button>("Preset2").BackColor.ToArgb());
            // A completion split across two reads, or followed by another reply, still counts.
            Reply("90 51", "FF");
            Assert.Equal(new[] { "81 01 04 3F 02 03 FF" }, TakeUntil("81"));
            Reply("90 51 FF", "90 41 FF");
            Assert.Equal(new[] { "81 01 04 3F 02 04 FF" }, TakeUntil("81"));

            Click("Cruise");
            Assert.Equal("关闭预置位巡航！", Status);
            // After the tour is turned off a completion sends nothing and the controls are on
            // again.
            Reply("90 51 FF");
            Assert.Empty(Take(600));
            Assert.True(Get<Button>("up").Enabled && Get<Button>("Preset1").Enabled);
        }

        [Fact]
        public void AutoPanTurnsAtTheEdgeWindowsUntilStopped()
        {
            Click("auto");
            // The query keeps repeating while auto pan runs.
            Assert.Equal("81 09 06 12 FF", TakeUntil("81 09 06 12").Last());
            Assert.False(Get<Button>("up").Enabled);
            // Pan 0, -2000 (left window), 0, +2000 (right window): left, right, right, left.
            var turns = new[]
            {
                "00 00 00 00", "01 03", "0F 08 03 00", "02 03", "00 00 00 00", "02 03", "00 07 0D 00", "01 03",
            };
            for (int i = 0; i < turns.Length; i += 2)
            {
                // An 11-byte reply whose pan nibbles follow 90 50; queries come between the
                // drives, so only the last drive frame is checked.
                Reply("90 50 " + turns[i] + " 00 00 00 00 FF");
                Assert.Equal("81 01 06 01 07 03 " + turns[i + 1] + " FF", Take(700).Last(f => f.StartsWith("81 01 06 01")));
            }

            // A reply of another length does not steer.
            Reply("90 41 FF");
            // Drains frames from around the reply before checking that only queries follow.
            Take(350);
            Assert.All(Take(700), f => Assert.Equal("81 09 06 12 FF", f));

            Click("auto");
            Assert.Contains(Stop, Take(50));
            // Drains what was already in flight; after that neither queries nor drives follow.
            Take(350);
            Assert.Empty(Take(700));
            Assert.True(Get<Button>("up").Enabled);
        }

        [Fact]
        public void FlipHomeAndResetButtons()
        {
            foreach (var button in new[] { "just", "fall", "origin", "reset" })
            {
                Press(button);
            }
            Assert.Equal(new[]
            {
                "81 01 04 3F 02 59 FF", "81 01 04 66 03 FF", "81 01 04 3F 02 59 FF", "81 01 04 66 02 FF",
                "81 01 06 04 FF", "81 01 06 05 FF",
            }, Take());
        }

        [Fact]
        public void ClosingTheWindowStopsPanAndTilt()
        {
            Form.Close();
            // Closing sends Stop once; Harness.Dispose then skips Close on the disposed form.
            Assert.Equal(new[] { Stop }, Take());
        }
    }
}
