namespace TCPtz
{
    using System.Windows.Forms;

    partial class ptzwin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ptzwin));
            this.ShowInTaskbar = false; //加载程序时取消任务栏显示
            this.WindowState = FormWindowState.Minimized; //最小化
            this.right = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OpenCom = new System.Windows.Forms.Button();
            this.errstr = new System.Windows.Forms.Label();
            this.Ptznumber = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Baudrate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Serialportconf = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.speed = new System.Windows.Forms.TrackBar();
            this.label4 = new System.Windows.Forms.Label();
            this.left = new System.Windows.Forms.Button();
            this.up = new System.Windows.Forms.Button();
            this.down = new System.Windows.Forms.Button();
            this.auto = new System.Windows.Forms.Button();
            this.left_up = new System.Windows.Forms.Button();
            this.right_up = new System.Windows.Forms.Button();
            this.right_down = new System.Windows.Forms.Button();
            this.left_down = new System.Windows.Forms.Button();
            this.big = new System.Windows.Forms.Button();
            this.small = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FocusLE = new System.Windows.Forms.Button();
            this.FocusAD = new System.Windows.Forms.Button();
            this.FocusAU = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.LightLE = new System.Windows.Forms.Button();
            this.LightAD = new System.Windows.Forms.Button();
            this.LightAU = new System.Windows.Forms.Button();
            this.PresetBox = new System.Windows.Forms.GroupBox();
            this.Cruise = new System.Windows.Forms.Button();
            this.Preset6 = new System.Windows.Forms.Button();
            this.Preset3 = new System.Windows.Forms.Button();
            this.Preset4 = new System.Windows.Forms.Button();
            this.Preset5 = new System.Windows.Forms.Button();
            this.Preset2 = new System.Windows.Forms.Button();
            this.Preset1 = new System.Windows.Forms.Button();
            this.Preset = new System.Windows.Forms.Button();
            this.just = new System.Windows.Forms.Button();
            this.fall = new System.Windows.Forms.Button();
            this.origin = new System.Windows.Forms.Button();
            this.reset = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speed)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.PresetBox.SuspendLayout();
            this.SuspendLayout();
			
			//right
			this.right.Location = new System.Drawing.Point(431, 96);
			this.right.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.right.Name = "right";
			this.right.Size = new System.Drawing.Size(71, 55);
			this.right.TabIndex = 94;
			this.right.Text = "向右";
			this.right.UseVisualStyleBackColor = true;
			this.right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//groupBox1 
			this.groupBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.groupBox1.Controls.Add(this.OpenCom);
			this.groupBox1.Controls.Add(this.errstr);
			this.groupBox1.Controls.Add(this.Ptznumber);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.Baudrate);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.Serialportconf);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(16, 15);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox1.Size = new System.Drawing.Size(199, 301);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "设置";
			
			//OpenCom
			this.OpenCom.Location = new System.Drawing.Point(80, 254);
			this.OpenCom.Margin = new System.Windows.Forms.Padding(4);
			this.OpenCom.Name = "OpenCom";
			this.OpenCom.Size = new System.Drawing.Size(100, 29);
			this.OpenCom.TabIndex = 5;
			this.OpenCom.Text = "打开串口";
			this.OpenCom.UseVisualStyleBackColor = true;
			this.OpenCom.Visible = false;
			this.OpenCom.Click += new System.EventHandler(this.OpenCom_Click);
			
			//errstr
			this.errstr.AutoSize = true;
			this.errstr.Location = new System.Drawing.Point(25, 265);
			this.errstr.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.errstr.Name = "errstr";
			this.errstr.Size = new System.Drawing.Size(45, 15);
			this.errstr.TabIndex = 4;
			this.errstr.Text = "提示:";
			this.errstr.Click += new System.EventHandler(this.errstr_Click);
			
			//Ptznumber
			this.Ptznumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Ptznumber.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Ptznumber.FormattingEnabled = true;
			this.Ptznumber.Items.AddRange(new object[] {"1"});
			this.Ptznumber.Location = new System.Drawing.Point(49, 202);
			this.Ptznumber.Margin = new System.Windows.Forms.Padding(4);
			this.Ptznumber.Name = "Ptznumber";
			this.Ptznumber.Size = new System.Drawing.Size(64, 23);
			this.Ptznumber.TabIndex = 3;
			this.Ptznumber.SelectedIndexChanged += new System.EventHandler(this.Baudrate_SelectedIndexChanged);
			
			//label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(25, 175);
			this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 15);
			this.label3.TabIndex = 0;
			this.label3.Text = "云台";
			
			//Baudrate
			this.Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Baudrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Baudrate.FormattingEnabled = true;
			this.Baudrate.Items.AddRange(new object[] {"9600", "19200", "115200"});
			this.Baudrate.Location = new System.Drawing.Point(49, 132);
			this.Baudrate.Margin = new System.Windows.Forms.Padding(4);
			this.Baudrate.Name = "Baudrate";
			this.Baudrate.Size = new System.Drawing.Size(111, 23);
			this.Baudrate.TabIndex = 2;
			this.Baudrate.SelectedIndexChanged += new System.EventHandler(this.Baudrate_SelectedIndexChanged);
			
			//label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(25, 106);
			this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 15);
			this.label2.TabIndex = 0;
			this.label2.Text = "波特率";
			
			//Serialportconf
			this.Serialportconf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Serialportconf.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.Serialportconf.FormattingEnabled = true;
			this.Serialportconf.Location = new System.Drawing.Point(49, 64);
			this.Serialportconf.Margin = new System.Windows.Forms.Padding(4);
			this.Serialportconf.Name = "Serialportconf";
			this.Serialportconf.Size = new System.Drawing.Size(111, 23);
			this.Serialportconf.TabIndex = 1;
			this.Serialportconf.SelectedIndexChanged += new System.EventHandler(this.Serialportconf_SelectedIndexChanged);
			
			//label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(25, 38);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "串口设置";
			
			//speed
			this.speed.Location = new System.Drawing.Point(271, 260);
			this.speed.Margin = new System.Windows.Forms.Padding(4);
			this.speed.Maximum = 14;
			this.speed.Minimum = 1;
			this.speed.Name = "speed";
			this.speed.Size = new System.Drawing.Size(355, 56);
			this.speed.TabIndex = 4;
			this.speed.Value = 7;
			this.speed.Scroll += new System.EventHandler(this.speed_Scroll);
			
			//label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(233, 269);
			this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "速度";
			
			//left
			this.left.Location = new System.Drawing.Point(271, 96);
			this.left.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.left.Name = "left";
			this.left.Size = new System.Drawing.Size(71, 55);
			this.left.TabIndex = 93;
			this.left.Text = "向左";
			this.left.UseVisualStyleBackColor = true;
			this.left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//up
			this.up.Location = new System.Drawing.Point(351, 32);
			this.up.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.up.Name = "up";
			this.up.Size = new System.Drawing.Size(71, 55);
			this.up.TabIndex = 91;
			this.up.Text = "向上";
			this.up.UseVisualStyleBackColor = true;
			this.up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//down
			this.down.Location = new System.Drawing.Point(351, 160);
			this.down.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.down.Name = "down";
			this.down.Size = new System.Drawing.Size(71, 55);
			this.down.TabIndex = 96;
			this.down.Text = "向下";
			this.down.UseVisualStyleBackColor = true;
			this.down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//auto
			this.auto.Location = new System.Drawing.Point(351, 96);
			this.auto.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.auto.Name = "auto";
			this.auto.Size = new System.Drawing.Size(71, 55);
			this.auto.TabIndex = 98;
			this.auto.Text = "自动";
			this.auto.UseVisualStyleBackColor = true;
			this.auto.Click += new System.EventHandler(this.auto_Click);
			
			//left_up
			this.left_up.Location = new System.Drawing.Point(271, 32);
			this.left_up.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.left_up.Name = "upleft";
			this.left_up.Size = new System.Drawing.Size(71, 55);
			this.left_up.TabIndex = 90;
			this.left_up.Text = "上左";
			this.left_up.UseVisualStyleBackColor = true;
			this.left_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.left_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//right_up
			this.right_up.Location = new System.Drawing.Point(431, 32);
			this.right_up.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.right_up.Name = "upright";
			this.right_up.Size = new System.Drawing.Size(71, 55);
			this.right_up.TabIndex = 92;
			this.right_up.Text = "上右";
			this.right_up.UseVisualStyleBackColor = true;
			this.right_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.right_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//right_down
			this.right_down.Location = new System.Drawing.Point(431, 160);
			this.right_down.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.right_down.Name = "downright";
			this.right_down.Size = new System.Drawing.Size(71, 55);
			this.right_down.TabIndex = 97;
			this.right_down.Text = "下右";
			this.right_down.UseVisualStyleBackColor = true;
			this.right_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.right_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//left_down
			this.left_down.Location = new System.Drawing.Point(271, 160);
			this.left_down.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.left_down.Name = "downleft";
			this.left_down.Size = new System.Drawing.Size(71, 55);
			this.left_down.TabIndex = 95;
			this.left_down.Text = "下左";
			this.left_down.UseVisualStyleBackColor = true;
			this.left_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTurn);
			this.left_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopTurn);
			
			//big
			this.big.Location = new System.Drawing.Point(515, 32);
			this.big.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.big.Name = "big";
			this.big.Size = new System.Drawing.Size(65, 53);
			this.big.TabIndex = 99;
			this.big.Text = "放大";
			this.big.UseVisualStyleBackColor = true;
			this.big.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoom);
			this.big.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopZoom);
			
			//small
			this.small.Location = new System.Drawing.Point(589, 33);
			this.small.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.small.Name = "small";
			this.small.Size = new System.Drawing.Size(67, 52);
			this.small.TabIndex = 100;
			this.small.Text = "缩小";
			this.small.UseVisualStyleBackColor = true;
			this.small.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZoom);
			this.small.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopZoom);
			
			//groupBox2 
			this.groupBox2.Controls.Add(this.FocusLE);
			this.groupBox2.Controls.Add(this.FocusAD);
			this.groupBox2.Controls.Add(this.FocusAU);
			this.groupBox2.Location = new System.Drawing.Point(663, 20);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox2.Size = new System.Drawing.Size(212, 84);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "聚焦";
			
			//FocusLE
			this.FocusLE.Location = new System.Drawing.Point(140, 29);
			this.FocusLE.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.FocusLE.Name = "FocusLE";
			this.FocusLE.Size = new System.Drawing.Size(63, 39);
			this.FocusLE.TabIndex = 103;
			this.FocusLE.Text = "近焦";
			this.FocusLE.UseVisualStyleBackColor = true;
			this.FocusLE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownFocus);
			this.FocusLE.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopFocus);
			
			//FocusAD
			this.FocusAD.Location = new System.Drawing.Point(75, 29);
			this.FocusAD.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.FocusAD.Name = "FocusAD";
			this.FocusAD.Size = new System.Drawing.Size(63, 39);
			this.FocusAD.TabIndex = 102;
			this.FocusAD.Text = "远焦";
			this.FocusAD.UseVisualStyleBackColor = true;
			this.FocusAD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownFocus);
			this.FocusAD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.stopFocus);
			
			//FocusAU
			this.FocusAU.Location = new System.Drawing.Point(9, 29);
			this.FocusAU.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.FocusAU.Name = "FocusAU";
			this.FocusAU.Size = new System.Drawing.Size(63, 39);
			this.FocusAU.TabIndex = 101;
			this.FocusAU.Text = "自动";
			this.FocusAU.UseVisualStyleBackColor = true;
			this.FocusAU.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownFocus);
			
			//groupBox3
			this.groupBox3.Controls.Add(this.LightLE);
			this.groupBox3.Controls.Add(this.LightAD);
			this.groupBox3.Controls.Add(this.LightAU);
			this.groupBox3.Location = new System.Drawing.Point(663, 111);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
			this.groupBox3.Size = new System.Drawing.Size(212, 84);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "光圈";
			
			//LightLE
			this.LightLE.Location = new System.Drawing.Point(140, 29);
			this.LightLE.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.LightLE.Name = "LightLE";
			this.LightLE.Size = new System.Drawing.Size(63, 39);
			this.LightLE.TabIndex = 113;
			this.LightLE.Text = "减少";
			this.LightLE.UseVisualStyleBackColor = true;
			this.LightLE.Click += new System.EventHandler(this.ConventionalClick);
			
			//LightAD
			this.LightAD.Location = new System.Drawing.Point(75, 29);
			this.LightAD.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.LightAD.Name = "LightAD";
			this.LightAD.Size = new System.Drawing.Size(63, 39);
			this.LightAD.TabIndex = 112;
			this.LightAD.Text = "增加";
			this.LightAD.UseVisualStyleBackColor = true;
			this.LightAD.Click += new System.EventHandler(this.ConventionalClick);
			
			//LightAU
			this.LightAU.Location = new System.Drawing.Point(9, 29);
			this.LightAU.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.LightAU.Name = "LightAU";
			this.LightAU.Size = new System.Drawing.Size(63, 39);
			this.LightAU.TabIndex = 111;
			this.LightAU.Text = "自动";
			this.LightAU.UseVisualStyleBackColor = true;
			this.LightAU.Click += new System.EventHandler(this.ConventionalClick);
			
			//PresetBox
			this.PresetBox.Controls.Add(this.Cruise);
			this.PresetBox.Controls.Add(this.Preset6);
			this.PresetBox.Controls.Add(this.Preset3);
			this.PresetBox.Controls.Add(this.Preset4);
			this.PresetBox.Controls.Add(this.Preset5);
			this.PresetBox.Controls.Add(this.Preset2);
			this.PresetBox.Controls.Add(this.Preset1);
			this.PresetBox.Controls.Add(this.Preset);
			this.PresetBox.Location = new System.Drawing.Point(663, 205);
			this.PresetBox.Margin = new System.Windows.Forms.Padding(4);
			this.PresetBox.Name = "PresetBox";
			this.PresetBox.Padding = new System.Windows.Forms.Padding(4);
			this.PresetBox.Size = new System.Drawing.Size(212, 111);
			this.PresetBox.TabIndex = 6;
			this.PresetBox.TabStop = false;
			this.PresetBox.Text = "预置位";
			
			//Cruise
			this.Cruise.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Cruise.Location = new System.Drawing.Point(157, 68);
			this.Cruise.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Cruise.Name = "Cruise";
			this.Cruise.Size = new System.Drawing.Size(44, 30);
			this.Cruise.TabIndex = 128;
			this.Cruise.Text = "巡航";
			this.Cruise.UseVisualStyleBackColor = true;
			this.Cruise.Click += new System.EventHandler(this.Cruise_Click);
			
			//Preset6
			this.Preset6.Location = new System.Drawing.Point(108, 68);
			this.Preset6.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset6.Name = "Preset6";
			this.Preset6.Size = new System.Drawing.Size(44, 30);
			this.Preset6.TabIndex = 127;
			this.Preset6.Text = "6";
			this.Preset6.UseVisualStyleBackColor = true;
			this.Preset6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset3
			this.Preset3.Location = new System.Drawing.Point(108, 26);
			this.Preset3.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset3.Name = "Preset3";
			this.Preset3.Size = new System.Drawing.Size(44, 30);
			this.Preset3.TabIndex = 124;
			this.Preset3.Text = "3";
			this.Preset3.UseVisualStyleBackColor = true;
			this.Preset3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset4
			this.Preset4.Location = new System.Drawing.Point(9, 68);
			this.Preset4.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset4.Name = "Preset4";
			this.Preset4.Size = new System.Drawing.Size(44, 30);
			this.Preset4.TabIndex = 125;
			this.Preset4.Text = "4";
			this.Preset4.UseVisualStyleBackColor = true;
			this.Preset4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset5
			this.Preset5.Location = new System.Drawing.Point(59, 68);
			this.Preset5.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset5.Name = "Preset5";
			this.Preset5.Size = new System.Drawing.Size(44, 30);
			this.Preset5.TabIndex = 126;
			this.Preset5.Text = "5";
			this.Preset5.UseVisualStyleBackColor = true;
			this.Preset5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset2
			this.Preset2.Location = new System.Drawing.Point(59, 26);
			this.Preset2.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset2.Name = "Preset2";
			this.Preset2.Size = new System.Drawing.Size(44, 30);
			this.Preset2.TabIndex = 123;
			this.Preset2.Text = "2";
			this.Preset2.UseVisualStyleBackColor = true;
			this.Preset2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset1
			this.Preset1.Location = new System.Drawing.Point(9, 26);
			this.Preset1.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset1.Name = "Preset1";
			this.Preset1.Size = new System.Drawing.Size(44, 30);
			this.Preset1.TabIndex = 122;
			this.Preset1.Text = "1";
			this.Preset1.UseVisualStyleBackColor = true;
			this.Preset1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//Preset
			this.Preset.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Preset.Location = new System.Drawing.Point(157, 26);
			this.Preset.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.Preset.Name = "Preset";
			this.Preset.Size = new System.Drawing.Size(44, 30);
			this.Preset.TabIndex = 121;
			this.Preset.Text = "初始";
			this.Preset.UseVisualStyleBackColor = true;
			this.Preset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PresetClick);
			
			//just
			this.just.Location = new System.Drawing.Point(515, 96);
			this.just.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.just.Name = "just";
			this.just.Size = new System.Drawing.Size(65, 53);
			this.just.TabIndex = 101;
			this.just.Text = "正向";
			this.just.UseVisualStyleBackColor = true;
			this.just.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPress);
			
			//fall
			this.fall.Location = new System.Drawing.Point(591, 97);
			this.fall.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.fall.Name = "fall";
			this.fall.Size = new System.Drawing.Size(65, 53);
			this.fall.TabIndex = 102;
			this.fall.Text = "倒向";
			this.fall.UseVisualStyleBackColor = true;
			this.fall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPress);
			
			//origin
			this.origin.Location = new System.Drawing.Point(515, 160);
			this.origin.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.origin.Name = "origin";
			this.origin.Size = new System.Drawing.Size(65, 53);
			this.origin.TabIndex = 103;
			this.origin.Text = "原点";
			this.origin.UseVisualStyleBackColor = true;
			this.origin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPress);
			
			//reset
			this.reset.Location = new System.Drawing.Point(591, 161);
			this.reset.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
			this.reset.Name = "reset";
			this.reset.Size = new System.Drawing.Size(65, 53);
			this.reset.TabIndex = 104;
			this.reset.Text = "还原";
			this.reset.UseVisualStyleBackColor = true;
			this.reset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPress);
			
			//PTZ
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(892, 334);
			this.Controls.Add(this.reset);
			this.Controls.Add(this.origin);
			this.Controls.Add(this.fall);
			this.Controls.Add(this.just);
			this.Controls.Add(this.PresetBox);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.speed);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.down);
			this.Controls.Add(this.auto);
			this.Controls.Add(this.left);
			this.Controls.Add(this.left_down);
			this.Controls.Add(this.right_down);
			this.Controls.Add(this.small);
			this.Controls.Add(this.big);
			this.Controls.Add(this.right_up);
			this.Controls.Add(this.left_up);
			this.Controls.Add(this.up);
			this.Controls.Add(this.right);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ptzwin";
			this.Text = "Visca云台";
			this.Load += new System.EventHandler(this.ptzwin_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.speed)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.PresetBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion
        private Button right;
        private GroupBox groupBox1;
        private Label label4;
        private ComboBox Ptznumber;
        private Label label3;
        private ComboBox Baudrate;
        private Label label2;
        private ComboBox Serialportconf;
        private Label label1;
        private TrackBar speed;
        private Button left;
        private Button up;
        private Button down;
        private Button auto;
        private Button left_up;
        private Button right_up;
        private Button right_down;
        private Button left_down;
        private Button big;
        private Button small;
        private Label errstr;
        private GroupBox groupBox2;
        private Button FocusLE;
        private Button FocusAD;
        private Button FocusAU;
        private GroupBox groupBox3;
        private Button LightLE;
        private Button LightAD;
        private Button LightAU;
        private GroupBox PresetBox;
        private Button Preset2;
        private Button Preset1;
        private Button Preset;
        private Button Cruise;
        private Button Preset6;
        private Button Preset3;
        private Button Preset4;
        private Button Preset5;
        private Button OpenCom;
        private Button just;
        private Button fall;
        private Button origin;
        private Button reset;
    }
}
