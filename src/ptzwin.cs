/*
 * Drives a pan-tilt camera head over a serial port by sending hex command frames typed as strings,
 * and accepts the same commands as JSON from a local WebSocket server. Button handlers and socket
 * messages both reach the same turnDeal, zoomDeal and pressDeal methods, which prefix each frame
 * with "8" plus the head number, convert it with strToHexByte and write it through SendData.
 * Replies arrive on the serial thread, are formatted as spaced hex and posted to the UI thread,
 * where they update place (polled by the auto pan loop) and presetReached (awaited by the preset
 * tour). Auto pan and the preset tour each run on a background thread until their button is
 * clicked again, and neither starts while the other runs. Any change of port, baud rate or head
 * closes the port and disables the controls until Opencomm succeeds again.
 */
namespace TCPtz
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;    
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using WebSocket4Net;
		
	 public partial class ptzwin : Form
    {
        /// <summary>
        /// Kept so a second click on the auto button can abort the polling loop; each start creates
        /// a new thread.
        /// </summary>
        private Thread autoPanThread;
        private Thread cruiseThread;
        /// <summary>
        /// True from the first click of the auto button to the second; auto_Click refuses to start
        /// while cruiseRunning is set, and Cruise_Click refuses while this is set.
        /// </summary>
        public bool autoPanRunning; // 自动转动状态
        public bool cruiseRunning; // 巡航转动状态
        /// <summary>
        /// Set only on the UI thread when a camera reply contains the completion "y0 51 FF" of the
        /// selected head (y = 8 + head, "90 51 FF" for head 1); the preset tour waits on it.
        /// </summary>
        public bool presetReached = false; // 预置位到达状态
        /// <summary>
        /// Created once by connSocket and used by getPtz to report the configuration to the server.
        /// </summary>
        private static WebSocket4Net.WebSocket ws;

        /// <summary>
        /// One SerialPort instance is reused across every close and reopen, so the DataReceived
        /// handler attached in init stays wired.
        /// </summary>
        SerialPort ComDevice = new SerialPort();
        /// <summary>
        /// Rebuilt by StartUp from the selected head before each move frame; the initial text
        /// matches head 1.
        /// </summary>
        private string panTiltPrefix = "81 01 06 01";
        /// <summary>
        /// Two hex digits each, placed between the prefix and the direction bytes; speed_Scroll
        /// rewrites both, so these defaults hold only until the slider is first moved.
        /// </summary>
        public string panSpeed = "07"; //速度
        public string tiltSpeed = "03";
        /// <summary>
        /// The last three bytes of a move frame. Empty means no move is in progress, and StartUp
        /// then sends nothing; turnDeal and the auto pan loop set it, and the stop paths clear it.
        /// </summary>
        public string direction = "";
        /// <summary>
        /// The most recent received chunk as uppercase spaced hex, read by the auto pan loop to get
        /// the position.
        /// </summary>
        public string place = "";
        public string Cruiseinfo = "";
        private string replyTail = "";
        /// <summary>
        /// Sweep direction of auto pan. It is not reset on stop, so a restarted sweep continues the
        /// way it was going.
        /// </summary>
        public bool panningLeft = true;
        //全局
        public string ptz = "1";
        /// <summary>
        /// port, ptz and rate are copied from the selections only after a successful open, and
        /// getPtz reports them to the server.
        /// </summary>
        public string port = "";
        public string rate = "";
        private static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(100d);
        /// <summary>
        /// The designer builds the controls first, init fills and selects them, and only then does
        /// Opencomm(true) try the first port and, on success, connect the socket.
        /// </summary>
        public ptzwin(string[] args)
        {
            InitializeComponent();
            this.init();

			//提示
			ToolTip tips = new ToolTip();
			tips.ShowAlways = true;
			tips.SetToolTip(this.Preset1, "右键设置预置位");
			tips.SetToolTip(this.Preset2, "右键设置预置位");
			tips.SetToolTip(this.Preset3, "右键设置预置位");
			tips.SetToolTip(this.Preset4, "右键设置预置位");
			tips.SetToolTip(this.Preset5, "右键设置预置位");
			tips.SetToolTip(this.Preset6, "右键设置预置位");

			//开启云台
            this.Opencomm(true);
        }
        //初始化
        public void init()
        {
            // If no ports are found, the list stays empty and Opencomm reports the error instead
            // of opening.
            Serialportconf.Items.AddRange(SerialPort.GetPortNames());       //添加串行口
            if (Serialportconf.Items.Count > 0)
            {
                // Setting SelectedIndex fires the combo's SelectedIndexChanged, which runs
                // ClearSelf; the two selections below do the same. The controls therefore start
                // disabled and are enabled only when Opencomm succeeds.
                Serialportconf.SelectedIndex = 0;                 //设置默认选项   
            }
            // Attached once. The handler runs on the serial port's own thread, not the UI thread.
            ComDevice.DataReceived += new SerialDataReceivedEventHandler(Com_DataReceived);
            this.Baudrate.SelectedIndex = 0;
            this.Ptznumber.SelectedIndex = 0;
        }
        //socket客户端连接服务端
        public void connSocket()
        {
            ws = new WebSocket("ws://127.0.0.1:8888");
            // getPtz runs as soon as the connection opens, so the server gets the port and head
            // lists without asking.
            ws.Opened += new EventHandler(WebsocketOpened);
            ws.Closed += new EventHandler(WebsocketClosed);
            ws.MessageReceived += new EventHandler<MessageReceivedEventArgs>(WebsocketMessageReceived);
            ws.Open();
        }
        //打开WEBSOCKET
        private void WebsocketOpened(object sender, EventArgs e)
        {
            this.getPtz();
        }
        //关闭WEBSOCKET
        private void WebsocketClosed(object sender, EventArgs e)
        {
        }
        //客户端给服务端发送云台信息
        private void getPtz()
        {
            // Joins the head items with commas; the single item "1" gives "1".
            string ptzs = "";
            for (int i = 0; i < Ptznumber.Items.Count; i++)
            {
                ptzs = ptzs + Ptznumber.Items[i].ToString() + ",";
            }
            if (ptzs != "")
            {
                ptzs = ptzs.TrimEnd(',');
            }
            string ports = "";
            for (int i = 0; i < Serialportconf.Items.Count; i++)
            {
                // Substring(3) drops the first three characters, so items "COM1" and "COM3" are
                // reported as "1,3".
                ports = ports + Serialportconf.Items[i].ToString().Substring(3) + ",";
            }
            if (ports != "")
            {
                ports = ports.TrimEnd(',');
            }

            //生成对象
            JObject json = (JObject)JsonConvert.DeserializeObject("{ 'type':'ptz', 'cmd':'setPtz', 'val':'ok', 'data':{'ptzs':'" + ptzs + "', 'ports':'" + ports + "', 'ptz':'" + ptz + "', 'port':'" + port.Replace("COM", "") + "', 'rate':'" + rate + "'}}");
            //发送数据:(send(true, xxx),如果二进制数据的话，就为false)
            ws.Send(json.ToString());
        }

        //处理服务端消息
        private void WebsocketMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            //{"type":"ptz", "cmd":"getPtz", "val":"ok", "data":{}}
            //{"type":"ptz", "cmd":"turn", "val":"left", "data":{}}
            //{"type":"ptz", "cmd":"press", "val":"origin", "data":{}}
            //{"type":"ptz", "cmd":"writeData", "val":"8101 04 38 020 3FF", "data":{}}
            JObject json = (JObject)JsonConvert.DeserializeObject(e.Message);
            // Only messages whose type is "ptz" act; the turn and press values match the button
            // Name values such as "upleft", and "stop" ends a turn or zoom.
            if (json["type"].ToString() == "ptz" )
            {
                //命令
                string cmdPtz = json["cmd"].ToString();
                string valPtz = json["val"].ToString();
                //收PTZ信息
                if(cmdPtz == "getPtz")
                {
                    this.getPtz();
                }
                //PTZ控制
                else if (cmdPtz == "turn")
                {
                    if (valPtz == "stop")
                    {
                        this.stopTurnDeal();
                    }
                    else
                    {
                        this.turnDeal(valPtz);
                    }
                }
                else if (cmdPtz == "zoom")
                {
                    if (valPtz == "stop")
                    {
                        this.stopZoomDeal();
                    }
                    else
                    {
                        this.zoomDeal(valPtz);
                    }
                }
                else if(cmdPtz == "press")
                {
                    this.pressDeal(valPtz);
                }
                else if (cmdPtz == "writeData")
                {
                    //转换指令为字节码，并且发送数据给摄像头
                    byte[] data = strToHexByte(valPtz);
                    // Spaces anywhere are dropped, so the sample "8101 04 38 020 3FF" above
                    // becomes the bytes 81 01 04 38 02 03 FF.
                    this.SendData(data);
                }
            }
        }

        //开启串口
        private void Opencomm(bool initFlag)
        {
            //串口校验
            if (Serialportconf.Items.Count <= 0)
            {
                // With no ports the method stops here and the controls stay disabled.
                errstr.ForeColor = Color.Red;
                errstr.Text = "错误: 没有发现串口！";
                return;
            }
            //串口开启关闭
            if (ComDevice.IsOpen)    //串口已打开时，先关闭
            {
                // Closing first lets a reopen take a new port name or baud rate; the check below
                // is then always true.
                ComDevice.Close();
            }
            if (!ComDevice.IsOpen)    //串口未打开时，准备打开
            {
                ComDevice.PortName = Serialportconf.SelectedItem.ToString();    //串口口号 
                ComDevice.BaudRate = Convert.ToInt32(Baudrate.SelectedItem.ToString());     //串口波特率
                ComDevice.Parity = Parity.None;                //无检验
                ComDevice.DataBits = 8;                        //八位数据位
                ComDevice.StopBits = StopBits.One;             //一个停止位
                try
                {
                    // The bare catch covers any failure to open, and the controls stay disabled.
                    ComDevice.Open();
                }
                catch
                {
                    errstr.ForeColor = Color.Red;
                    errstr.Text = "错误: 串口被占用！";
                    return;
                }

                errstr.ForeColor = Color.Green;
                errstr.Text = "串口打开成功！";
                this.OpenSelfBnt();
                ptz = Ptznumber.SelectedItem.ToString();
                port = Serialportconf.SelectedItem.ToString();
                rate = Baudrate.SelectedItem.ToString();
                // Only the constructor passes true, so the socket is connected once, and only if
                // that first open succeeds; later reopens through the open button, the status
                // label or a "ptz_"/"port_" message skip it.
                if (initFlag)
                {
                    //连接服务端
                    connSocket();
                }
            }
        }

        //关闭自身
        public void ClearSelf()
        {
            // Reached from every change of port, baud or head selection.
            if (ComDevice.IsOpen)    //串口已打开时，关闭
            {
                ComDevice.Close();
            }
            this.ClearSelfBnt();
        }
        //关闭按钮
        public void ClearSelfBnt()
        {
            // Disables every control that sends a frame and swaps the status label for the open
            // button; the three setting combos stay usable.
            this.up.Enabled = false;
            this.down.Enabled = false;
            this.left.Enabled = false;
            this.right.Enabled = false;
            this.left_up.Enabled = false;
            this.left_down.Enabled = false;
            this.right_up.Enabled = false;
            this.right_down.Enabled = false;
            this.auto.Enabled = false;
            this.PresetBox.Enabled = false ;
            this.big.Enabled = false;
            this.small.Enabled = false;
            this.groupBox2.Enabled = false;
            this.groupBox3.Enabled = false;
            this.speed.Enabled = false;
            this.just.Enabled = false;
            this.fall.Enabled = false;
            this.origin.Enabled = false;
            this.reset.Enabled = false;
            this.errstr.Visible = false;
            this.OpenCom.Visible = true;
        }
        //自身按钮打开
        public void OpenSelfBnt()
        {
            // Reverses ClearSelfBnt exactly, control by control.
            this.up.Enabled = true;
            this.down.Enabled = true;
            this.left.Enabled = true;
            this.right.Enabled = true;
            this.left_up.Enabled = true;
            this.left_down.Enabled = true;
            this.right_up.Enabled = true;
            this.right_down.Enabled = true;
            this.auto.Enabled = true;
            this.PresetBox.Enabled = true;
            this.big.Enabled = true;
            this.small.Enabled = true;
            this.groupBox2.Enabled = true;
            this.groupBox3.Enabled = true;
            this.speed.Enabled = true;
            this.just.Enabled = true;
            this.fall.Enabled = true;
            this.origin.Enabled = true;
            this.reset.Enabled = true;
            this.errstr.Visible = true;
            this.OpenCom.Visible = false;
        }

        //发送数据
        public bool SendData(Byte[] data)
        {
            // Returns true only when the write completes; a closed port or a failed write shows a
            // red message and returns false. It is called from the UI thread and from both
            // background loops.
            if (ComDevice.IsOpen)
            {
                try
                {
                    //写字节
                    ComDevice.Write(data, 0, data.Length);
                    return true;
                }
                catch
                {
                    errstr.ForeColor = Color.Red;
                    errstr.Text = "错误: 数据发送失败！";
                }
            }
            else
            {
                errstr.ForeColor = Color.Red;
                errstr.Text = "错误: 串口未打开";
            }
            return false;
        }

        //发送持续运行命令
        private void btnSend_Click(object sender, EventArgs e)
        {
            Byte[] data = strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 01 05 02 01 03 FF");
            this.SendData(data);
        }

        //转字节码
        private Byte[] strToHexByte(string hexString)
        {
            // Spaces are removed and each pair of characters becomes one byte: "81 01 06 04 FF"
            // gives 81 01 06 04 FF.
            hexString = hexString.Replace(" ", "");
            // An odd length leaves the last digit alone: "ABC" pads to "ABC " and yields 0xAB and
            // 0x0C.
            if (hexString.Length % 2 != 0)
            {
                hexString += " ";
            }
            Byte[] returnBytes = new Byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // Base-16 Convert.ToByte accepts upper or lower case; a non-hex pair throws
                // FormatException, which is not caught here.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Replace(" ", ""), 16);
            }
            return returnBytes;
        }

        //接受数据
        private void Com_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads only what is buffered now, so one reply may be delivered across several calls.
            byte[] ReDatas = new byte[ComDevice.BytesToRead];
            ComDevice.Read(ReDatas, 0, ReDatas.Length);
            this.AddData(ReDatas);
        }

        public void AddData(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Bytes 0x90 0x51 0xFF become "90 51 FF " with a trailing space, then uppercase.
                sb.AppendFormat("{0:x2} ", data[i]);
            }
            this.AddContent(sb.ToString().ToUpper());
        }
        private void AddContent(string content)
        {

            // Marshals onto the UI thread, so place, replyTail and Cruiseinfo are written and
            // presetReached is set there only, after the serial thread has moved on.
            this.BeginInvoke((MethodInvoker)delegate()
            {
                // place holds only this chunk, not the joined text, so the auto pan length test
                // sees single reads.
                this.place = content;
                // The last two bytes before this chunk are kept, so a completion marker split
                // across reads is still found. Only the preset tour clears the flag.
                string replies = this.replyTail + content;
                this.replyTail = replies.Substring(Math.Max(0, replies.Length - 6));
                // The head number is read when the callback runs, not when the command was sent.
                if (replies.Contains((8 + Convert.ToInt32(Ptznumber.SelectedItem.ToString())).ToString("X") + "0 51 FF")) //返回执行完成的信息
                {
                    this.Cruiseinfo = content;
                    this.presetReached = true;
                }
            });
        }
		
		private void StartUp()
		{
			// With head 1, default speeds and "up", the frame is "81 01 06 01 07 03 03 01 FF".
			panTiltPrefix="8" + Ptznumber.SelectedItem.ToString() + " 01 06 01";

			if (direction != "") {
				SendData(strToHexByte(panTiltPrefix + " " + panSpeed + " " + tiltSpeed + " " + direction));
			}
		}

        private void ptzwin_Load(object sender, EventArgs e)
        {
            // The property is static, so it lifts the cross-thread check for every control; the
            // auto pan and tour threads and SendData's status writes touch controls directly.
            CheckForIllegalCrossThreadCalls = false;
        }

        private void btnTurn(object sender, MouseEventArgs e)
        {
            // Name is the designer's Name value, so the diagonals arrive as "upleft", "downright"
            // and so on, the same strings the socket sends.
            Button Bt = (Button)sender;
            this.turnDeal(Bt.Name);
        }
        /// <summary>
        /// An unknown key leaves direction as it was, so StartUp may resend the previous move.
        /// </summary>
        private void turnDeal(string type)
        {
            // Independent checks; an unmatched name still calls StartUp with whatever direction is
            // set.
            if (type == "up")
            {direction="03 01 FF";errstr.Text="向上";}
            if (type == "down")
            {direction="03 02 FF";errstr.Text="向下";}
            if (type == "left")
            {direction="01 03 FF";errstr.Text="向左";}
            if (type == "right")
            {direction="02 03 FF";errstr.Text="向右";}
            if (type == "upleft")
            {direction="01 01 FF";errstr.Text="左上";}
            if (type == "downleft")
            {direction="01 02 FF";errstr.Text="左下";}
            if (type == "upright")
            {direction="02 01 FF";errstr.Text="右上";}
            if (type == "downright")
            {direction="02 02 FF";errstr.Text="右下";}
            
            StartUp();
        }

        private void stopTurn(Object sender, MouseEventArgs e)
        {
            this.stopTurnDeal();
        }

        private void stopTurnDeal()
        {
            // Clearing direction after the stop frame keeps later slider moves from restarting
            // motion.
            SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 01 00 00 03 03 FF"));
            direction = "";
        }

        private void stopZoom(Object sender, MouseEventArgs e)
        {
            this.stopZoomDeal();
        }

        private void stopZoomDeal()
        {
            SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 07 00 FF"));
        }

        private void btnZoom(object sender, MouseEventArgs e)
        {
            Button Bt = (Button)sender;
            this.zoomDeal(Bt.Name);
        }

        private void zoomDeal(string type)
        {
            // Names other than "big" and "small" send nothing.
            if (type == "big")
            {SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 07 02 FF"));errstr.Text = "镜头放大";}
            if (type == "small")
            { SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 07 03 FF")); errstr.Text = "镜头缩小"; }
        }

        private void btnPress(object sender, MouseEventArgs e)
        {
            Button Bt = (Button)sender;
            this.pressDeal(Bt.Name);
        }
        private void pressDeal(string val)
        {
            // Each value sends fixed frames for the selected head and shows a status text.
            if (val == "origin")
            {SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 04 FF"));errstr.Text = "原点";}
            if (val == "reset")
            {SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 05 FF"));errstr.Text = "还原";}
            if (val == "just")
            {SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 3F 02 59 FF 8" + Ptznumber.SelectedItem.ToString() + " 01 04 66 03 FF"));errstr.Text = "正向";}
            if (val == "fall")
            {SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 3F 02 59 FF 8" + Ptznumber.SelectedItem.ToString() + " 01 04 66 02 FF"));errstr.Text = "倒向";}
            
            //exit boot
            if (val == "exit")
            {Environment.Exit(0);}
            //PTZ命令
            if (val.IndexOf("ptz_") > -1)
            {
                // IndexOf accepts the prefix anywhere, but Substring(4) assumes it is at the
                // start: "ptz_1" gives "1". Selecting the match fires ClearSelf through the
                // combo's handler, then Opencomm(false) reopens; no match leaves everything as is.
                string ptzOrder = val.Substring(4);
                for (int i = 0; i < Ptznumber.Items.Count; i++)
                {
                    if (Ptznumber.Items[i].ToString() == ptzOrder)
                    {
                        Ptznumber.SelectedIndex = i;
                        this.Opencomm(false);
                        break;
                    }
                }
                // Returns so a head value is never also tested as a port value.
                return;
            }
            //串口命令
            if (val.IndexOf("port_") > -1)
            {
                // "port_3" selects "COM3" and reopens the port; an unknown port changes nothing.
                string portOrder = "COM" + val.Substring(5);
                for (int i = 0; i < Serialportconf.Items.Count; i++)
                {
                    if (Serialportconf.Items[i].ToString() == portOrder)
                    {
                        Serialportconf.SelectedIndex = i;
                        this.Opencomm(false);
                        break;
                    }
                }
            }
        }

        private void speed_Scroll(object sender, EventArgs e)
        {
            // The slider runs 1 to 14, so tilt is 01 at value 1, 04 at 7 and 08 at 14.
            tiltSpeed = "0"+ (speed.Value/2+1).ToString();
            // Pan is the value in two hex digits: 7 gives "07", 10 gives "0a", 14 gives "0e".
            string strValue = speed.Value.ToString("x");
            if (strValue.Length == 1)
            {
                panSpeed = "0" + strValue;
            }
            else
            {
                panSpeed = strValue;
            }

			// If a move is held, it is resent at once with the new speeds.
			StartUp();
        }

        //波特率选择切换，关闭一切运作及按钮
        private void Baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also wired to the head combo, so a head change closes the port too.
            this.ClearSelf();
        }

		//转动切换
        private void auto_Click(object sender, EventArgs e)
        {
            if (cruiseRunning)
            {
                return;
            }
            if (autoPanRunning == false)
            {
                // Settings, manual directions and presets are locked so only the loop sets
                // direction; zoom, focus, iris and speed stay enabled.
                auto.Text = "停止";
                Serialportconf.Enabled = false;
                Baudrate.Enabled = false;
                this.Ptznumber.Enabled = false;
                //关闭其他按钮
                this.up.Enabled = false;
                this.down.Enabled = false;
                this.left.Enabled = false;
                this.right.Enabled = false;
                this.left_up.Enabled = false;
                this.left_down.Enabled = false;
                this.right_up.Enabled = false;
                this.right_down.Enabled = false;
                this.PresetBox.Enabled = false;
                autoPanRunning = true;

                this.auto.BackColor = Color.Red;

                autoPanThread = new Thread(delegate()
                {
                    while (true)
                    {
                        // Sends an inquiry every 300 ms; the reply reaches place through
                        // Com_DataReceived and AddContent.
                        SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 09 06 12 FF"));
                        Thread.Sleep(300);
                        // 33 characters is eleven bytes of "XX " text; any other chunk, such as a
                        // short reply or a split one, is skipped until the next poll.
                        if (this.place.Length == 33)
                        {
                            // Characters 6 to 17 are the third to sixth bytes; a reply starting
                            // "90 50 01 02 03 04" yields "01020304", which is 16909060.
                            int position = Int32.Parse(this.place.Substring(6, 12).Replace(" ", ""), System.Globalization.NumberStyles.AllowHexSpecifier);

                            // The head pans left until the position enters the first window, then
                            // turns right. Panning right mirrors this against the second window.
                            if (panningLeft)
                            {
                                if (position < 252446979 && position >= 252053247)
                                {
                                    direction = "02 03 FF";
                                    panningLeft = false;
                                }
                                else
                                {
                                    direction = "01 03 FF";
                                }
                                // The move is resent every cycle with the current speeds, even
                                // when the direction has not changed.
                                this.StartUp();
                            }
                            else
                            {
                                if (position > 198915 && position <= 592129)
                                {
                                    direction = "01 03 FF";
                                    panningLeft = true;
                                }
                                else
                                {
                                    direction = "02 03 FF";
                                }
                                this.StartUp();
                            }

                        }
                    }
                });
                autoPanThread.IsBackground = true;
                autoPanThread.Start();
                errstr.Text = "启动云台自动转动！";
            }
            else
            {    //else内代码为再次点击button时执行

                auto.Text = "自动";
                up.Enabled = true;
                Serialportconf.Enabled = true;
                Baudrate.Enabled = true;
                Ptznumber.Enabled = true;
                down.Enabled = true;
                left.Enabled = true;
                right.Enabled = true;
                left_up.Enabled = true;
                left_down.Enabled = true;
                right_up.Enabled = true;
                right_down.Enabled = true;
                
                this.PresetBox.Enabled = true;
                autoPanRunning = false;
                auto.UseVisualStyleBackColor = true;
                // The thread is aborted before the stop frame is sent, so a poll under way cannot
                // send a move after it.
                if (autoPanThread != null)
                {
                    autoPanThread.Abort();
                }
                // The same stop frame as stopTurnDeal, sent after the loop is gone.
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 01 00 00 03 03 FF"));
                direction = "";

                errstr.Text = "关闭云台自动转动！";
            }
        }

		//关闭时停止转动
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Stops any move on close; with the port closed SendData only shows an error.
            SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 06 01 00 00 03 03 FF"));
        }
        
		//串口点击
        private void errstr_Click(object sender, EventArgs e)
        {
            // A click on the status label reopens the port without reconnecting the socket.
            this.Opencomm(false);
        }
        //预制位按钮
        private void PresetClick(Object sender, MouseEventArgs e)
        {
            Button Bt = (Button)sender;
            // The number comes from the button text; the "Preset" button uses 0.
            string num = Bt.Text;
            if (Bt.Name == "Preset") {
                num = "0";
            }
            //右键预置
            if (e.Button == MouseButtons.Right)
            {
                // Right click stores, left click recalls: preset 3 on head 1 gives "81 01 04 3F 01
                // 03 FF" or "81 01 04 3F 02 03 FF". The single "0" digit limits the number to 0
                // through 9.
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 3F 01 0" + num + " FF"));
                errstr.Text = "设置\"" + num + "\"号预置位成功！";
            }
            else
            {
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 3F 02 0" + num + " FF"));
                errstr.Text = "调用\"" + num + "\"号预置位！";
            }
        }

        private void ConventionalClick(Object sender, EventArgs e)
        {
            Button Bt = (Button)sender;
            //光圈自动
            if (Bt.Name == "LightAU")
            {
                // Each iris button sends one frame that differs from the others only in the last
                // data byte.
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 0B 00 FF"));
                errstr.Text = "自动光圈";
            }
            //光圈大
            if (Bt.Name == "LightAD")
            {
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 0B 02 FF"));
                errstr.Text = "光圈增加";
            }
            //光圈小
            if (Bt.Name == "LightLE")
            {
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 0B 03 FF"));
                errstr.Text = "光圈减少";
            }
        }

        //聚焦
        private void DownFocus(Object sender, MouseEventArgs e)
        {
            Button Bt = (Button)sender;
            //聚焦自动
            if (Bt.Name == "FocusAU")
            {
                // FocusAU has no MouseUp handler, so nothing is sent on release.
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 38 02 FF"));
                errstr.Text = "聚焦自动";
            }
            //聚焦远
            if (Bt.Name == "FocusAD")
            {
                // The first frame differs from the auto frame only in its last byte; the second
                // starts the focus motion that stopFocus ends.
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 38 03 FF"));
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 08 02 FF"));
                errstr.Text = "远焦";
            }
            //聚焦近
            if (Bt.Name == "FocusLE")
            {
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 38 03 FF"));
                SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 08 03 FF"));
                errstr.Text = "近焦";
            }
        }

        private void stopFocus(object sender, MouseEventArgs e)
        {
            // Wired only to the MouseUp of FocusAD and FocusLE.
            SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 08 00 FF"));
        }

		//预制位
        private void highlightPreset(int preset)
        {
            // Highlights the given preset and clears the one before it. Preset 1 clears preset 6,
            // so the ring wraps.
            if (preset == 1)
            {
                // Called from the tour thread; the preset numbers 0 and above 6 change nothing.
                Preset6.UseVisualStyleBackColor = true;
                Preset1.BackColor = Color.FromArgb(192, 255, 192);
            }
            if (preset == 2)
            {
                Preset1.UseVisualStyleBackColor = true;
                Preset2.BackColor = Color.FromArgb(192, 255, 192);
            }
            if (preset == 3)
            {
                Preset2.UseVisualStyleBackColor = true;
                Preset3.BackColor = Color.FromArgb(192, 255, 192);
            }
            if (preset == 4)
            {
                Preset3.UseVisualStyleBackColor = true;
                Preset4.BackColor = Color.FromArgb(192, 255, 192);
            }
            if (preset == 5)
            {
                Preset4.UseVisualStyleBackColor = true;
                Preset5.BackColor = Color.FromArgb(192, 255, 192);
            }
            if (preset == 6)
            {
                Preset5.UseVisualStyleBackColor = true;
                Preset6.BackColor = Color.FromArgb(192, 255, 192);
            }
        }

        private void Cruise_Click(object sender, EventArgs e)
        {
            // The tour and the auto pan would drive the head at once, so neither starts while the
            // other runs.
            if (autoPanRunning)
            {
                return;
            }
            if (cruiseRunning == false)
            {
                Cruise.Text = "停止";
                Serialportconf.Enabled = false;
                Baudrate.Enabled = false;
                this.Ptznumber.Enabled = false;
                //关闭其他按钮
                this.up.Enabled = false;
                this.down.Enabled = false;
                this.left.Enabled = false;
                this.right.Enabled = false;
                this.left_up.Enabled = false;
                this.left_down.Enabled = false;
                this.right_up.Enabled = false;
                this.right_down.Enabled = false;
                this.auto.Enabled = false;
                this.Preset.Enabled = false;
                this.Preset1.Enabled = false;
                this.Preset2.Enabled = false;
                this.Preset3.Enabled = false;
                this.Preset4.Enabled = false;
                this.Preset5.Enabled = false;
                this.Preset6.Enabled = false;
                this.big.Enabled = false;
                this.small.Enabled = false;
                this.groupBox2.Enabled = false;
                this.groupBox3.Enabled = false;
                this.speed.Enabled = false;
                cruiseRunning = true;

                this.Cruise.BackColor = Color.Red;

                cruiseThread = new Thread(delegate()
                {
                    while (true)
                    {
                        // Visits presets 1 to 6 in order and starts again at 1 until the thread is
                        // aborted.
                        for (int i = 1; i <= 6; i++)
                        {
                            this.highlightPreset(i);
                            // Cleared before the send, so a completion that comes back at once
                            // still releases the wait.
                            this.presetReached = false;
                            // The same recall frame as a left click on that preset's button.
                            this.SendData(strToHexByte("8" + Ptznumber.SelectedItem.ToString() + " 01 04 3F 02 0" + i.ToString() + " FF"));
                            // Waits with no time limit; if no completion reply comes back, the
                            // tour stays on this preset until stopped.
                            do
                            {
                                Thread.Sleep(200);
                            } while (!this.presetReached);
                        }
                    }
                });
                cruiseThread.IsBackground = true;
                cruiseThread.Start();
                errstr.Text = "启动预置位巡航！";
            }
            else
            {    //else内代码为再次点击button时执行
                // Re-enables every control disabled at start and restores all preset colours,
                // since the highlight may be on any of them.
                Cruise.Text = "巡航";
                up.Enabled = true;
                Serialportconf.Enabled = true;
                Baudrate.Enabled = true;
                Ptznumber.Enabled = true;
                down.Enabled = true;
                left.Enabled = true;
                right.Enabled = true;
                left_up.Enabled = true;
                left_down.Enabled = true;
                right_up.Enabled = true;
                right_down.Enabled = true;
                auto.Enabled = true;
                Preset.Enabled = true;
                Preset1.Enabled = true;
                Preset2.Enabled = true;
                Preset3.Enabled = true;
                Preset4.Enabled = true;
                Preset5.Enabled = true;
                Preset6.Enabled = true;
                big.Enabled = true;
                small.Enabled = true;
                groupBox2.Enabled = true;
                groupBox3.Enabled = true;
                speed.Enabled = true;

                cruiseRunning = false;
                Cruise.UseVisualStyleBackColor = true;
                Preset1.UseVisualStyleBackColor = true;
                Preset2.UseVisualStyleBackColor = true;
                Preset3.UseVisualStyleBackColor = true;
                Preset4.UseVisualStyleBackColor = true;
                Preset5.UseVisualStyleBackColor = true;
                Preset6.UseVisualStyleBackColor = true;

                if (cruiseThread != null)
                {
                    // No stop frame is sent here; a recall under way continues on the camera.
                    cruiseThread.Abort();
                }
                errstr.Text = "关闭预置位巡航！";
            }
        }

        /// <summary>
        /// A port change closes the port and locks the controls until the user reopens it.
        /// </summary>
        private void Serialportconf_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ClearSelf();
        }
        private void OpenCom_Click(object sender, EventArgs e)
        {
            // Reopens with the current selections; the socket is not reconnected.
            this.Opencomm(false);
        }
   }
}
