namespace NewInfoCenterApp
{
    partial class DLG_RadioLevelTest
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.startEnergy_button = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ch0_lp1 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ch0_lp2 = new System.Windows.Forms.TextBox();
            this.ch1_lp2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ch1_lp1 = new System.Windows.Forms.TextBox();
            this.ch2_lp2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ch2_lp1 = new System.Windows.Forms.TextBox();
            this.ch3_lp2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ch3_lp1 = new System.Windows.Forms.TextBox();
            this.ch4_lp2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ch4_lp1 = new System.Windows.Forms.TextBox();
            this.ch9_lp2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ch9_lp1 = new System.Windows.Forms.TextBox();
            this.ch8_lp2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ch8_lp1 = new System.Windows.Forms.TextBox();
            this.ch7_lp2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ch7_lp1 = new System.Windows.Forms.TextBox();
            this.ch6_lp2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ch6_lp1 = new System.Windows.Forms.TextBox();
            this.ch5_lp2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ch5_lp1 = new System.Windows.Forms.TextBox();
            this.ch14_lp2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ch14_lp1 = new System.Windows.Forms.TextBox();
            this.ch13_lp2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ch13_lp1 = new System.Windows.Forms.TextBox();
            this.ch12_lp2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ch12_lp1 = new System.Windows.Forms.TextBox();
            this.ch11_lp2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.ch11_lp1 = new System.Windows.Forms.TextBox();
            this.ch10_lp2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.ch10_lp1 = new System.Windows.Forms.TextBox();
            this.ch15_lp2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.ch15_lp1 = new System.Windows.Forms.TextBox();
            this.stopEnergy_button = new System.Windows.Forms.Button();
            this.lp1RadioLevelGroup = new System.Windows.Forms.GroupBox();
            this.lp1EnergyLevelGroup = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lp2EnergyLevelGroup = new System.Windows.Forms.GroupBox();
            this.lp1pcNoiseCh0 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lp1pcNoiseCh4 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lp1pcNoiseCh9 = new System.Windows.Forms.TextBox();
            this.lp1vibRxCh9 = new System.Windows.Forms.TextBox();
            this.lp1vibRxCh4 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lp1vibRxCh0 = new System.Windows.Forms.TextBox();
            this.lp1vibNoiseCh9 = new System.Windows.Forms.TextBox();
            this.lp1vibNoiseCh4 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lp1vibNoiseCh0 = new System.Windows.Forms.TextBox();
            this.lp1pcRxCh9 = new System.Windows.Forms.TextBox();
            this.lp1pcRxCh4 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lp1pcRxCh0 = new System.Windows.Forms.TextBox();
            this.lp2RadioLevelGroup = new System.Windows.Forms.GroupBox();
            this.lp2pcRxCh9 = new System.Windows.Forms.TextBox();
            this.lp2pcRxCh4 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lp2pcRxCh0 = new System.Windows.Forms.TextBox();
            this.lp2vibNoiseCh9 = new System.Windows.Forms.TextBox();
            this.lp2vibNoiseCh4 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.lp2vibNoiseCh0 = new System.Windows.Forms.TextBox();
            this.lp2vibRxCh9 = new System.Windows.Forms.TextBox();
            this.lp2vibRxCh4 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lp2vibRxCh0 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.lp2pcNoiseCh9 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.lp2pcNoiseCh4 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lp2pcNoiseCh0 = new System.Windows.Forms.TextBox();
            this.stopRadio_button = new System.Windows.Forms.Button();
            this.startRadio_button = new System.Windows.Forms.Button();
            this.OK_button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.lp1RadioLevelGroup.SuspendLayout();
            this.lp1EnergyLevelGroup.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.lp2EnergyLevelGroup.SuspendLayout();
            this.lp2RadioLevelGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // startEnergy_button
            // 
            this.startEnergy_button.Location = new System.Drawing.Point(64, 448);
            this.startEnergy_button.Margin = new System.Windows.Forms.Padding(4);
            this.startEnergy_button.Name = "startEnergy_button";
            this.startEnergy_button.Size = new System.Drawing.Size(208, 28);
            this.startEnergy_button.TabIndex = 0;
            this.startEnergy_button.Text = "Start Test";
            this.startEnergy_button.UseVisualStyleBackColor = true;
            this.startEnergy_button.Click += new System.EventHandler(this.startEnergy_button_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lp2EnergyLevelGroup);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.lp1EnergyLevelGroup);
            this.groupBox1.Controls.Add(this.stopEnergy_button);
            this.groupBox1.Controls.Add(this.startEnergy_button);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(312, 488);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel Energy Level Test";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.startRadio_button);
            this.groupBox2.Controls.Add(this.stopRadio_button);
            this.groupBox2.Controls.Add(this.lp2RadioLevelGroup);
            this.groupBox2.Controls.Add(this.lp1RadioLevelGroup);
            this.groupBox2.Location = new System.Drawing.Point(328, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(432, 488);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Radio Level Test";
            // 
            // ch0_lp1
            // 
            this.ch0_lp1.Location = new System.Drawing.Point(8, 24);
            this.ch0_lp1.Name = "ch0_lp1";
            this.ch0_lp1.ReadOnly = true;
            this.ch0_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch0_lp1.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 22);
            this.label14.TabIndex = 14;
            this.label14.Text = "0";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch0_lp2
            // 
            this.ch0_lp2.Location = new System.Drawing.Point(8, 24);
            this.ch0_lp2.Name = "ch0_lp2";
            this.ch0_lp2.ReadOnly = true;
            this.ch0_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch0_lp2.TabIndex = 17;
            // 
            // ch1_lp2
            // 
            this.ch1_lp2.Location = new System.Drawing.Point(8, 48);
            this.ch1_lp2.Name = "ch1_lp2";
            this.ch1_lp2.ReadOnly = true;
            this.ch1_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch1_lp2.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 22);
            this.label4.TabIndex = 19;
            this.label4.Text = "1";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch1_lp1
            // 
            this.ch1_lp1.Location = new System.Drawing.Point(8, 48);
            this.ch1_lp1.Name = "ch1_lp1";
            this.ch1_lp1.ReadOnly = true;
            this.ch1_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch1_lp1.TabIndex = 18;
            // 
            // ch2_lp2
            // 
            this.ch2_lp2.Location = new System.Drawing.Point(8, 72);
            this.ch2_lp2.Name = "ch2_lp2";
            this.ch2_lp2.ReadOnly = true;
            this.ch2_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch2_lp2.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 22);
            this.label5.TabIndex = 22;
            this.label5.Text = "2";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch2_lp1
            // 
            this.ch2_lp1.Location = new System.Drawing.Point(8, 72);
            this.ch2_lp1.Name = "ch2_lp1";
            this.ch2_lp1.ReadOnly = true;
            this.ch2_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch2_lp1.TabIndex = 21;
            // 
            // ch3_lp2
            // 
            this.ch3_lp2.Location = new System.Drawing.Point(8, 96);
            this.ch3_lp2.Name = "ch3_lp2";
            this.ch3_lp2.ReadOnly = true;
            this.ch3_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch3_lp2.TabIndex = 26;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 22);
            this.label6.TabIndex = 25;
            this.label6.Text = "3";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch3_lp1
            // 
            this.ch3_lp1.Location = new System.Drawing.Point(8, 96);
            this.ch3_lp1.Name = "ch3_lp1";
            this.ch3_lp1.ReadOnly = true;
            this.ch3_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch3_lp1.TabIndex = 24;
            // 
            // ch4_lp2
            // 
            this.ch4_lp2.Location = new System.Drawing.Point(8, 120);
            this.ch4_lp2.Name = "ch4_lp2";
            this.ch4_lp2.ReadOnly = true;
            this.ch4_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch4_lp2.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 22);
            this.label7.TabIndex = 28;
            this.label7.Text = "4";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch4_lp1
            // 
            this.ch4_lp1.Location = new System.Drawing.Point(8, 120);
            this.ch4_lp1.Name = "ch4_lp1";
            this.ch4_lp1.ReadOnly = true;
            this.ch4_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch4_lp1.TabIndex = 27;
            // 
            // ch9_lp2
            // 
            this.ch9_lp2.Location = new System.Drawing.Point(8, 240);
            this.ch9_lp2.Name = "ch9_lp2";
            this.ch9_lp2.ReadOnly = true;
            this.ch9_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch9_lp2.TabIndex = 44;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 22);
            this.label8.TabIndex = 43;
            this.label8.Text = "9";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch9_lp1
            // 
            this.ch9_lp1.Location = new System.Drawing.Point(8, 240);
            this.ch9_lp1.Name = "ch9_lp1";
            this.ch9_lp1.ReadOnly = true;
            this.ch9_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch9_lp1.TabIndex = 42;
            // 
            // ch8_lp2
            // 
            this.ch8_lp2.Location = new System.Drawing.Point(8, 216);
            this.ch8_lp2.Name = "ch8_lp2";
            this.ch8_lp2.ReadOnly = true;
            this.ch8_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch8_lp2.TabIndex = 41;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 216);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 22);
            this.label9.TabIndex = 40;
            this.label9.Text = "8";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch8_lp1
            // 
            this.ch8_lp1.Location = new System.Drawing.Point(8, 216);
            this.ch8_lp1.Name = "ch8_lp1";
            this.ch8_lp1.ReadOnly = true;
            this.ch8_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch8_lp1.TabIndex = 39;
            // 
            // ch7_lp2
            // 
            this.ch7_lp2.Location = new System.Drawing.Point(8, 192);
            this.ch7_lp2.Name = "ch7_lp2";
            this.ch7_lp2.ReadOnly = true;
            this.ch7_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch7_lp2.TabIndex = 38;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 192);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 22);
            this.label10.TabIndex = 37;
            this.label10.Text = "7";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch7_lp1
            // 
            this.ch7_lp1.Location = new System.Drawing.Point(8, 192);
            this.ch7_lp1.Name = "ch7_lp1";
            this.ch7_lp1.ReadOnly = true;
            this.ch7_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch7_lp1.TabIndex = 36;
            // 
            // ch6_lp2
            // 
            this.ch6_lp2.Location = new System.Drawing.Point(8, 168);
            this.ch6_lp2.Name = "ch6_lp2";
            this.ch6_lp2.ReadOnly = true;
            this.ch6_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch6_lp2.TabIndex = 35;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 22);
            this.label11.TabIndex = 34;
            this.label11.Text = "6";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch6_lp1
            // 
            this.ch6_lp1.Location = new System.Drawing.Point(8, 168);
            this.ch6_lp1.Name = "ch6_lp1";
            this.ch6_lp1.ReadOnly = true;
            this.ch6_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch6_lp1.TabIndex = 33;
            // 
            // ch5_lp2
            // 
            this.ch5_lp2.Location = new System.Drawing.Point(8, 144);
            this.ch5_lp2.Name = "ch5_lp2";
            this.ch5_lp2.ReadOnly = true;
            this.ch5_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch5_lp2.TabIndex = 32;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 22);
            this.label12.TabIndex = 31;
            this.label12.Text = "5";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch5_lp1
            // 
            this.ch5_lp1.Location = new System.Drawing.Point(8, 144);
            this.ch5_lp1.Name = "ch5_lp1";
            this.ch5_lp1.ReadOnly = true;
            this.ch5_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch5_lp1.TabIndex = 30;
            // 
            // ch14_lp2
            // 
            this.ch14_lp2.Location = new System.Drawing.Point(8, 360);
            this.ch14_lp2.Name = "ch14_lp2";
            this.ch14_lp2.ReadOnly = true;
            this.ch14_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch14_lp2.TabIndex = 59;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 360);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 22);
            this.label13.TabIndex = 58;
            this.label13.Text = "14";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch14_lp1
            // 
            this.ch14_lp1.Location = new System.Drawing.Point(8, 360);
            this.ch14_lp1.Name = "ch14_lp1";
            this.ch14_lp1.ReadOnly = true;
            this.ch14_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch14_lp1.TabIndex = 57;
            // 
            // ch13_lp2
            // 
            this.ch13_lp2.Location = new System.Drawing.Point(8, 336);
            this.ch13_lp2.Name = "ch13_lp2";
            this.ch13_lp2.ReadOnly = true;
            this.ch13_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch13_lp2.TabIndex = 56;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 336);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 22);
            this.label15.TabIndex = 55;
            this.label15.Text = "13";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch13_lp1
            // 
            this.ch13_lp1.Location = new System.Drawing.Point(8, 336);
            this.ch13_lp1.Name = "ch13_lp1";
            this.ch13_lp1.ReadOnly = true;
            this.ch13_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch13_lp1.TabIndex = 54;
            // 
            // ch12_lp2
            // 
            this.ch12_lp2.Location = new System.Drawing.Point(8, 312);
            this.ch12_lp2.Name = "ch12_lp2";
            this.ch12_lp2.ReadOnly = true;
            this.ch12_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch12_lp2.TabIndex = 53;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 312);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 22);
            this.label16.TabIndex = 52;
            this.label16.Text = "12";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch12_lp1
            // 
            this.ch12_lp1.Location = new System.Drawing.Point(8, 312);
            this.ch12_lp1.Name = "ch12_lp1";
            this.ch12_lp1.ReadOnly = true;
            this.ch12_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch12_lp1.TabIndex = 51;
            // 
            // ch11_lp2
            // 
            this.ch11_lp2.Location = new System.Drawing.Point(8, 288);
            this.ch11_lp2.Name = "ch11_lp2";
            this.ch11_lp2.ReadOnly = true;
            this.ch11_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch11_lp2.TabIndex = 50;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 288);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 22);
            this.label17.TabIndex = 49;
            this.label17.Text = "11";
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch11_lp1
            // 
            this.ch11_lp1.Location = new System.Drawing.Point(8, 288);
            this.ch11_lp1.Name = "ch11_lp1";
            this.ch11_lp1.ReadOnly = true;
            this.ch11_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch11_lp1.TabIndex = 48;
            // 
            // ch10_lp2
            // 
            this.ch10_lp2.Location = new System.Drawing.Point(8, 264);
            this.ch10_lp2.Name = "ch10_lp2";
            this.ch10_lp2.ReadOnly = true;
            this.ch10_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch10_lp2.TabIndex = 47;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 264);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 22);
            this.label18.TabIndex = 46;
            this.label18.Text = "10";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch10_lp1
            // 
            this.ch10_lp1.Location = new System.Drawing.Point(8, 264);
            this.ch10_lp1.Name = "ch10_lp1";
            this.ch10_lp1.ReadOnly = true;
            this.ch10_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch10_lp1.TabIndex = 45;
            // 
            // ch15_lp2
            // 
            this.ch15_lp2.Location = new System.Drawing.Point(8, 384);
            this.ch15_lp2.Name = "ch15_lp2";
            this.ch15_lp2.ReadOnly = true;
            this.ch15_lp2.Size = new System.Drawing.Size(84, 22);
            this.ch15_lp2.TabIndex = 62;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 384);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(72, 22);
            this.label19.TabIndex = 61;
            this.label19.Text = "15";
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ch15_lp1
            // 
            this.ch15_lp1.Location = new System.Drawing.Point(8, 384);
            this.ch15_lp1.Name = "ch15_lp1";
            this.ch15_lp1.ReadOnly = true;
            this.ch15_lp1.Size = new System.Drawing.Size(84, 22);
            this.ch15_lp1.TabIndex = 60;
            // 
            // stopEnergy_button
            // 
            this.stopEnergy_button.Location = new System.Drawing.Point(64, 448);
            this.stopEnergy_button.Margin = new System.Windows.Forms.Padding(4);
            this.stopEnergy_button.Name = "stopEnergy_button";
            this.stopEnergy_button.Size = new System.Drawing.Size(208, 28);
            this.stopEnergy_button.TabIndex = 63;
            this.stopEnergy_button.Text = "Stop Test";
            this.stopEnergy_button.UseVisualStyleBackColor = true;
            this.stopEnergy_button.Click += new System.EventHandler(this.stopEnergy_button_Click);
            // 
            // lp1RadioLevelGroup
            // 
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcRxCh9);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcRxCh4);
            this.lp1RadioLevelGroup.Controls.Add(this.label23);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcRxCh0);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibNoiseCh9);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibNoiseCh4);
            this.lp1RadioLevelGroup.Controls.Add(this.label22);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibNoiseCh0);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibRxCh9);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibRxCh4);
            this.lp1RadioLevelGroup.Controls.Add(this.label21);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1vibRxCh0);
            this.lp1RadioLevelGroup.Controls.Add(this.label20);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcNoiseCh9);
            this.lp1RadioLevelGroup.Controls.Add(this.label3);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcNoiseCh4);
            this.lp1RadioLevelGroup.Controls.Add(this.label1);
            this.lp1RadioLevelGroup.Controls.Add(this.label2);
            this.lp1RadioLevelGroup.Controls.Add(this.lp1pcNoiseCh0);
            this.lp1RadioLevelGroup.Location = new System.Drawing.Point(16, 24);
            this.lp1RadioLevelGroup.Name = "lp1RadioLevelGroup";
            this.lp1RadioLevelGroup.Size = new System.Drawing.Size(400, 200);
            this.lp1RadioLevelGroup.TabIndex = 0;
            this.lp1RadioLevelGroup.TabStop = false;
            this.lp1RadioLevelGroup.Text = "LP1";
            // 
            // lp1EnergyLevelGroup
            // 
            this.lp1EnergyLevelGroup.Controls.Add(this.ch0_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch1_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch2_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch3_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch4_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch15_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch5_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch6_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch7_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch14_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch8_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch9_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch10_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch13_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch11_lp1);
            this.lp1EnergyLevelGroup.Controls.Add(this.ch12_lp1);
            this.lp1EnergyLevelGroup.Location = new System.Drawing.Point(96, 24);
            this.lp1EnergyLevelGroup.Name = "lp1EnergyLevelGroup";
            this.lp1EnergyLevelGroup.Size = new System.Drawing.Size(104, 416);
            this.lp1EnergyLevelGroup.TabIndex = 64;
            this.lp1EnergyLevelGroup.TabStop = false;
            this.lp1EnergyLevelGroup.Text = "LP1 Energy";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Location = new System.Drawing.Point(8, 24);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(88, 416);
            this.groupBox5.TabIndex = 65;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Channel";
            // 
            // lp2EnergyLevelGroup
            // 
            this.lp2EnergyLevelGroup.Controls.Add(this.ch0_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch1_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch2_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch3_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch15_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch4_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch5_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch14_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch6_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch13_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch7_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch12_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch8_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch11_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch9_lp2);
            this.lp2EnergyLevelGroup.Controls.Add(this.ch10_lp2);
            this.lp2EnergyLevelGroup.Location = new System.Drawing.Point(200, 24);
            this.lp2EnergyLevelGroup.Name = "lp2EnergyLevelGroup";
            this.lp2EnergyLevelGroup.Size = new System.Drawing.Size(104, 416);
            this.lp2EnergyLevelGroup.TabIndex = 66;
            this.lp2EnergyLevelGroup.TabStop = false;
            this.lp2EnergyLevelGroup.Text = "LP2 Energy";
            // 
            // lp1pcNoiseCh0
            // 
            this.lp1pcNoiseCh0.Location = new System.Drawing.Point(112, 48);
            this.lp1pcNoiseCh0.Name = "lp1pcNoiseCh0";
            this.lp1pcNoiseCh0.ReadOnly = true;
            this.lp1pcNoiseCh0.Size = new System.Drawing.Size(80, 22);
            this.lp1pcNoiseCh0.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 22);
            this.label2.TabIndex = 17;
            this.label2.Text = "PC Noise";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(112, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 20;
            this.label1.Text = "Channel 0";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(208, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 22);
            this.label3.TabIndex = 22;
            this.label3.Text = "Channel 4";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp1pcNoiseCh4
            // 
            this.lp1pcNoiseCh4.Location = new System.Drawing.Point(208, 48);
            this.lp1pcNoiseCh4.Name = "lp1pcNoiseCh4";
            this.lp1pcNoiseCh4.ReadOnly = true;
            this.lp1pcNoiseCh4.Size = new System.Drawing.Size(80, 22);
            this.lp1pcNoiseCh4.TabIndex = 21;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(304, 24);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 22);
            this.label20.TabIndex = 24;
            this.label20.Text = "Channel 9";
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp1pcNoiseCh9
            // 
            this.lp1pcNoiseCh9.Location = new System.Drawing.Point(304, 48);
            this.lp1pcNoiseCh9.Name = "lp1pcNoiseCh9";
            this.lp1pcNoiseCh9.ReadOnly = true;
            this.lp1pcNoiseCh9.Size = new System.Drawing.Size(80, 22);
            this.lp1pcNoiseCh9.TabIndex = 23;
            // 
            // lp1vibRxCh9
            // 
            this.lp1vibRxCh9.Location = new System.Drawing.Point(304, 88);
            this.lp1vibRxCh9.Name = "lp1vibRxCh9";
            this.lp1vibRxCh9.ReadOnly = true;
            this.lp1vibRxCh9.Size = new System.Drawing.Size(80, 22);
            this.lp1vibRxCh9.TabIndex = 28;
            // 
            // lp1vibRxCh4
            // 
            this.lp1vibRxCh4.Location = new System.Drawing.Point(208, 88);
            this.lp1vibRxCh4.Name = "lp1vibRxCh4";
            this.lp1vibRxCh4.ReadOnly = true;
            this.lp1vibRxCh4.Size = new System.Drawing.Size(80, 22);
            this.lp1vibRxCh4.TabIndex = 27;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 88);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(96, 22);
            this.label21.TabIndex = 26;
            this.label21.Text = "Vib RX";
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp1vibRxCh0
            // 
            this.lp1vibRxCh0.Location = new System.Drawing.Point(112, 88);
            this.lp1vibRxCh0.Name = "lp1vibRxCh0";
            this.lp1vibRxCh0.ReadOnly = true;
            this.lp1vibRxCh0.Size = new System.Drawing.Size(80, 22);
            this.lp1vibRxCh0.TabIndex = 25;
            // 
            // lp1vibNoiseCh9
            // 
            this.lp1vibNoiseCh9.Location = new System.Drawing.Point(304, 128);
            this.lp1vibNoiseCh9.Name = "lp1vibNoiseCh9";
            this.lp1vibNoiseCh9.ReadOnly = true;
            this.lp1vibNoiseCh9.Size = new System.Drawing.Size(80, 22);
            this.lp1vibNoiseCh9.TabIndex = 32;
            // 
            // lp1vibNoiseCh4
            // 
            this.lp1vibNoiseCh4.Location = new System.Drawing.Point(208, 128);
            this.lp1vibNoiseCh4.Name = "lp1vibNoiseCh4";
            this.lp1vibNoiseCh4.ReadOnly = true;
            this.lp1vibNoiseCh4.Size = new System.Drawing.Size(80, 22);
            this.lp1vibNoiseCh4.TabIndex = 31;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 128);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(96, 22);
            this.label22.TabIndex = 30;
            this.label22.Text = "Vib Noise";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp1vibNoiseCh0
            // 
            this.lp1vibNoiseCh0.Location = new System.Drawing.Point(112, 128);
            this.lp1vibNoiseCh0.Name = "lp1vibNoiseCh0";
            this.lp1vibNoiseCh0.ReadOnly = true;
            this.lp1vibNoiseCh0.Size = new System.Drawing.Size(80, 22);
            this.lp1vibNoiseCh0.TabIndex = 29;
            // 
            // lp1pcRxCh9
            // 
            this.lp1pcRxCh9.Location = new System.Drawing.Point(304, 168);
            this.lp1pcRxCh9.Name = "lp1pcRxCh9";
            this.lp1pcRxCh9.ReadOnly = true;
            this.lp1pcRxCh9.Size = new System.Drawing.Size(80, 22);
            this.lp1pcRxCh9.TabIndex = 36;
            // 
            // lp1pcRxCh4
            // 
            this.lp1pcRxCh4.Location = new System.Drawing.Point(208, 168);
            this.lp1pcRxCh4.Name = "lp1pcRxCh4";
            this.lp1pcRxCh4.ReadOnly = true;
            this.lp1pcRxCh4.Size = new System.Drawing.Size(80, 22);
            this.lp1pcRxCh4.TabIndex = 35;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 168);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(96, 22);
            this.label23.TabIndex = 34;
            this.label23.Text = "PC RX";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp1pcRxCh0
            // 
            this.lp1pcRxCh0.Location = new System.Drawing.Point(112, 168);
            this.lp1pcRxCh0.Name = "lp1pcRxCh0";
            this.lp1pcRxCh0.ReadOnly = true;
            this.lp1pcRxCh0.Size = new System.Drawing.Size(80, 22);
            this.lp1pcRxCh0.TabIndex = 33;
            // 
            // lp2RadioLevelGroup
            // 
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcRxCh9);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcRxCh4);
            this.lp2RadioLevelGroup.Controls.Add(this.label24);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcRxCh0);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibNoiseCh9);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibNoiseCh4);
            this.lp2RadioLevelGroup.Controls.Add(this.label25);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibNoiseCh0);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibRxCh9);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibRxCh4);
            this.lp2RadioLevelGroup.Controls.Add(this.label26);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2vibRxCh0);
            this.lp2RadioLevelGroup.Controls.Add(this.label27);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcNoiseCh9);
            this.lp2RadioLevelGroup.Controls.Add(this.label28);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcNoiseCh4);
            this.lp2RadioLevelGroup.Controls.Add(this.label29);
            this.lp2RadioLevelGroup.Controls.Add(this.label30);
            this.lp2RadioLevelGroup.Controls.Add(this.lp2pcNoiseCh0);
            this.lp2RadioLevelGroup.Location = new System.Drawing.Point(16, 240);
            this.lp2RadioLevelGroup.Name = "lp2RadioLevelGroup";
            this.lp2RadioLevelGroup.Size = new System.Drawing.Size(400, 200);
            this.lp2RadioLevelGroup.TabIndex = 1;
            this.lp2RadioLevelGroup.TabStop = false;
            this.lp2RadioLevelGroup.Text = "LP2";
            // 
            // lp2pcRxCh9
            // 
            this.lp2pcRxCh9.Location = new System.Drawing.Point(304, 168);
            this.lp2pcRxCh9.Name = "lp2pcRxCh9";
            this.lp2pcRxCh9.ReadOnly = true;
            this.lp2pcRxCh9.Size = new System.Drawing.Size(80, 22);
            this.lp2pcRxCh9.TabIndex = 36;
            // 
            // lp2pcRxCh4
            // 
            this.lp2pcRxCh4.Location = new System.Drawing.Point(208, 168);
            this.lp2pcRxCh4.Name = "lp2pcRxCh4";
            this.lp2pcRxCh4.ReadOnly = true;
            this.lp2pcRxCh4.Size = new System.Drawing.Size(80, 22);
            this.lp2pcRxCh4.TabIndex = 35;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 168);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 22);
            this.label24.TabIndex = 34;
            this.label24.Text = "PC RX";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2pcRxCh0
            // 
            this.lp2pcRxCh0.Location = new System.Drawing.Point(112, 168);
            this.lp2pcRxCh0.Name = "lp2pcRxCh0";
            this.lp2pcRxCh0.ReadOnly = true;
            this.lp2pcRxCh0.Size = new System.Drawing.Size(80, 22);
            this.lp2pcRxCh0.TabIndex = 33;
            // 
            // lp2vibNoiseCh9
            // 
            this.lp2vibNoiseCh9.Location = new System.Drawing.Point(304, 128);
            this.lp2vibNoiseCh9.Name = "lp2vibNoiseCh9";
            this.lp2vibNoiseCh9.ReadOnly = true;
            this.lp2vibNoiseCh9.Size = new System.Drawing.Size(80, 22);
            this.lp2vibNoiseCh9.TabIndex = 32;
            // 
            // lp2vibNoiseCh4
            // 
            this.lp2vibNoiseCh4.Location = new System.Drawing.Point(208, 128);
            this.lp2vibNoiseCh4.Name = "lp2vibNoiseCh4";
            this.lp2vibNoiseCh4.ReadOnly = true;
            this.lp2vibNoiseCh4.Size = new System.Drawing.Size(80, 22);
            this.lp2vibNoiseCh4.TabIndex = 31;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 128);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(96, 22);
            this.label25.TabIndex = 30;
            this.label25.Text = "Vib Noise";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2vibNoiseCh0
            // 
            this.lp2vibNoiseCh0.Location = new System.Drawing.Point(112, 128);
            this.lp2vibNoiseCh0.Name = "lp2vibNoiseCh0";
            this.lp2vibNoiseCh0.ReadOnly = true;
            this.lp2vibNoiseCh0.Size = new System.Drawing.Size(80, 22);
            this.lp2vibNoiseCh0.TabIndex = 29;
            // 
            // lp2vibRxCh9
            // 
            this.lp2vibRxCh9.Location = new System.Drawing.Point(304, 88);
            this.lp2vibRxCh9.Name = "lp2vibRxCh9";
            this.lp2vibRxCh9.ReadOnly = true;
            this.lp2vibRxCh9.Size = new System.Drawing.Size(80, 22);
            this.lp2vibRxCh9.TabIndex = 28;
            // 
            // lp2vibRxCh4
            // 
            this.lp2vibRxCh4.Location = new System.Drawing.Point(208, 88);
            this.lp2vibRxCh4.Name = "lp2vibRxCh4";
            this.lp2vibRxCh4.ReadOnly = true;
            this.lp2vibRxCh4.Size = new System.Drawing.Size(80, 22);
            this.lp2vibRxCh4.TabIndex = 27;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 88);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 22);
            this.label26.TabIndex = 26;
            this.label26.Text = "Vib RX";
            this.label26.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2vibRxCh0
            // 
            this.lp2vibRxCh0.Location = new System.Drawing.Point(112, 88);
            this.lp2vibRxCh0.Name = "lp2vibRxCh0";
            this.lp2vibRxCh0.ReadOnly = true;
            this.lp2vibRxCh0.Size = new System.Drawing.Size(80, 22);
            this.lp2vibRxCh0.TabIndex = 25;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(304, 24);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 22);
            this.label27.TabIndex = 24;
            this.label27.Text = "Channel 9";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2pcNoiseCh9
            // 
            this.lp2pcNoiseCh9.Location = new System.Drawing.Point(304, 48);
            this.lp2pcNoiseCh9.Name = "lp2pcNoiseCh9";
            this.lp2pcNoiseCh9.ReadOnly = true;
            this.lp2pcNoiseCh9.Size = new System.Drawing.Size(80, 22);
            this.lp2pcNoiseCh9.TabIndex = 23;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(208, 24);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(80, 22);
            this.label28.TabIndex = 22;
            this.label28.Text = "Channel 4";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2pcNoiseCh4
            // 
            this.lp2pcNoiseCh4.Location = new System.Drawing.Point(208, 48);
            this.lp2pcNoiseCh4.Name = "lp2pcNoiseCh4";
            this.lp2pcNoiseCh4.ReadOnly = true;
            this.lp2pcNoiseCh4.Size = new System.Drawing.Size(80, 22);
            this.lp2pcNoiseCh4.TabIndex = 21;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(112, 24);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(80, 22);
            this.label29.TabIndex = 20;
            this.label29.Text = "Channel 0";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 22);
            this.label30.TabIndex = 17;
            this.label30.Text = "PC Noise";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lp2pcNoiseCh0
            // 
            this.lp2pcNoiseCh0.Location = new System.Drawing.Point(112, 48);
            this.lp2pcNoiseCh0.Name = "lp2pcNoiseCh0";
            this.lp2pcNoiseCh0.ReadOnly = true;
            this.lp2pcNoiseCh0.Size = new System.Drawing.Size(80, 22);
            this.lp2pcNoiseCh0.TabIndex = 15;
            // 
            // stopRadio_button
            // 
            this.stopRadio_button.Location = new System.Drawing.Point(128, 448);
            this.stopRadio_button.Margin = new System.Windows.Forms.Padding(4);
            this.stopRadio_button.Name = "stopRadio_button";
            this.stopRadio_button.Size = new System.Drawing.Size(208, 28);
            this.stopRadio_button.TabIndex = 67;
            this.stopRadio_button.Text = "Stop Test";
            this.stopRadio_button.UseVisualStyleBackColor = true;
            this.stopRadio_button.Click += new System.EventHandler(this.stopRadio_button_Click);
            // 
            // startRadio_button
            // 
            this.startRadio_button.Location = new System.Drawing.Point(128, 448);
            this.startRadio_button.Margin = new System.Windows.Forms.Padding(4);
            this.startRadio_button.Name = "startRadio_button";
            this.startRadio_button.Size = new System.Drawing.Size(208, 28);
            this.startRadio_button.TabIndex = 68;
            this.startRadio_button.Text = "Start Test";
            this.startRadio_button.UseVisualStyleBackColor = true;
            this.startRadio_button.Click += new System.EventHandler(this.startRadio_button_Click);
            // 
            // OK_button
            // 
            this.OK_button.Location = new System.Drawing.Point(264, 512);
            this.OK_button.Margin = new System.Windows.Forms.Padding(4);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(208, 28);
            this.OK_button.TabIndex = 69;
            this.OK_button.Text = "Close";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // DLG_RadioLevelTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 550);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DLG_RadioLevelTest";
            this.Text = "DLG_RadioLevelTest";
            this.Load += new System.EventHandler(this.DLG_RadioLevelTest_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.lp1RadioLevelGroup.ResumeLayout(false);
            this.lp1RadioLevelGroup.PerformLayout();
            this.lp1EnergyLevelGroup.ResumeLayout(false);
            this.lp1EnergyLevelGroup.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.lp2EnergyLevelGroup.ResumeLayout(false);
            this.lp2EnergyLevelGroup.PerformLayout();
            this.lp2RadioLevelGroup.ResumeLayout(false);
            this.lp2RadioLevelGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button startEnergy_button;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ch15_lp2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox ch15_lp1;
        private System.Windows.Forms.TextBox ch14_lp2;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox ch14_lp1;
        private System.Windows.Forms.TextBox ch13_lp2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox ch13_lp1;
        private System.Windows.Forms.TextBox ch12_lp2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox ch12_lp1;
        private System.Windows.Forms.TextBox ch11_lp2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ch11_lp1;
        private System.Windows.Forms.TextBox ch10_lp2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox ch10_lp1;
        private System.Windows.Forms.TextBox ch9_lp2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox ch9_lp1;
        private System.Windows.Forms.TextBox ch8_lp2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ch8_lp1;
        private System.Windows.Forms.TextBox ch7_lp2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ch7_lp1;
        private System.Windows.Forms.TextBox ch6_lp2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox ch6_lp1;
        private System.Windows.Forms.TextBox ch5_lp2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox ch5_lp1;
        private System.Windows.Forms.TextBox ch4_lp2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ch4_lp1;
        private System.Windows.Forms.TextBox ch3_lp2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ch3_lp1;
        private System.Windows.Forms.TextBox ch2_lp2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ch2_lp1;
        private System.Windows.Forms.TextBox ch1_lp2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ch1_lp1;
        private System.Windows.Forms.TextBox ch0_lp2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox ch0_lp1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button stopEnergy_button;
        private System.Windows.Forms.GroupBox lp2EnergyLevelGroup;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox lp1EnergyLevelGroup;
        private System.Windows.Forms.Button startRadio_button;
        private System.Windows.Forms.Button stopRadio_button;
        private System.Windows.Forms.GroupBox lp2RadioLevelGroup;
        private System.Windows.Forms.TextBox lp2pcRxCh9;
        private System.Windows.Forms.TextBox lp2pcRxCh4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox lp2pcRxCh0;
        private System.Windows.Forms.TextBox lp2vibNoiseCh9;
        private System.Windows.Forms.TextBox lp2vibNoiseCh4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox lp2vibNoiseCh0;
        private System.Windows.Forms.TextBox lp2vibRxCh9;
        private System.Windows.Forms.TextBox lp2vibRxCh4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox lp2vibRxCh0;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox lp2pcNoiseCh9;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox lp2pcNoiseCh4;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox lp2pcNoiseCh0;
        private System.Windows.Forms.GroupBox lp1RadioLevelGroup;
        private System.Windows.Forms.TextBox lp1pcRxCh9;
        private System.Windows.Forms.TextBox lp1pcRxCh4;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox lp1pcRxCh0;
        private System.Windows.Forms.TextBox lp1vibNoiseCh9;
        private System.Windows.Forms.TextBox lp1vibNoiseCh4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox lp1vibNoiseCh0;
        private System.Windows.Forms.TextBox lp1vibRxCh9;
        private System.Windows.Forms.TextBox lp1vibRxCh4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox lp1vibRxCh0;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox lp1pcNoiseCh9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox lp1pcNoiseCh4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox lp1pcNoiseCh0;
        private System.Windows.Forms.Button OK_button;
    }
}
