namespace NewInfoCenterApp
{
	partial class DLG_E84Debug
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DLG_E84Debug));
            this.lp1GroupBox = new System.Windows.Forms.GroupBox();
            this.lp1PowerON = new System.Windows.Forms.PictureBox();
            this.lp1EsON = new System.Windows.Forms.PictureBox();
            this.lp1EsOFF = new System.Windows.Forms.PictureBox();
            this.lp1Ho_AvblON = new System.Windows.Forms.PictureBox();
            this.lp1Ho_AvblOFF = new System.Windows.Forms.PictureBox();
            this.lp1VS_1ON = new System.Windows.Forms.PictureBox();
            this.lp1VS_1OFF = new System.Windows.Forms.PictureBox();
            this.lp1VS_0ON = new System.Windows.Forms.PictureBox();
            this.lp1VS_0OFF = new System.Windows.Forms.PictureBox();
            this.lp1ReadyON = new System.Windows.Forms.PictureBox();
            this.lp1ReadyOFF = new System.Windows.Forms.PictureBox();
            this.lp1VaON = new System.Windows.Forms.PictureBox();
            this.lp1VaOFF = new System.Windows.Forms.PictureBox();
            this.lp1U_ReqON = new System.Windows.Forms.PictureBox();
            this.lp1U_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp1L_ReqON = new System.Windows.Forms.PictureBox();
            this.lp1L_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp1GoON = new System.Windows.Forms.PictureBox();
            this.lp1GoOFF = new System.Windows.Forms.PictureBox();
            this.lp1ContON = new System.Windows.Forms.PictureBox();
            this.lp1ContOFF = new System.Windows.Forms.PictureBox();
            this.lp1ComptON = new System.Windows.Forms.PictureBox();
            this.lp1ComptOFF = new System.Windows.Forms.PictureBox();
            this.lp1BusyON = new System.Windows.Forms.PictureBox();
            this.lp1BusyOFF = new System.Windows.Forms.PictureBox();
            this.lp1Tr_ReqON = new System.Windows.Forms.PictureBox();
            this.lp1Tr_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp1Am_AvblON = new System.Windows.Forms.PictureBox();
            this.lp1Am_AvblOFF = new System.Windows.Forms.PictureBox();
            this.lp1CS_1ON = new System.Windows.Forms.PictureBox();
            this.lp1CS_1OFF = new System.Windows.Forms.PictureBox();
            this.lp1CS_0ON = new System.Windows.Forms.PictureBox();
            this.lp1CS_0OFF = new System.Windows.Forms.PictureBox();
            this.lp1ValidON = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lp1ValidOFF = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lp1Es_button = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lp1Ho_Avbl_button = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.lp1VS_1_button = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lp1VS_0_button = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lp1Ready_button = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lp1Va_button = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lp1U_Req_button = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lp1L_Req_button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lp2GroupBox = new System.Windows.Forms.GroupBox();
            this.lp2PowerON = new System.Windows.Forms.PictureBox();
            this.lp2EsON = new System.Windows.Forms.PictureBox();
            this.lp2EsOFF = new System.Windows.Forms.PictureBox();
            this.lp2Ho_AvblON = new System.Windows.Forms.PictureBox();
            this.lp2Ho_AvblOFF = new System.Windows.Forms.PictureBox();
            this.lp2VS_1ON = new System.Windows.Forms.PictureBox();
            this.lp2VS_1OFF = new System.Windows.Forms.PictureBox();
            this.lp2VS_0ON = new System.Windows.Forms.PictureBox();
            this.lp2VS_0OFF = new System.Windows.Forms.PictureBox();
            this.lp2ReadyON = new System.Windows.Forms.PictureBox();
            this.lp2ReadyOFF = new System.Windows.Forms.PictureBox();
            this.lp2VaON = new System.Windows.Forms.PictureBox();
            this.lp2VaOFF = new System.Windows.Forms.PictureBox();
            this.lp2U_ReqON = new System.Windows.Forms.PictureBox();
            this.lp2U_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp2L_ReqON = new System.Windows.Forms.PictureBox();
            this.lp2L_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp2GoON = new System.Windows.Forms.PictureBox();
            this.lp2GoOFF = new System.Windows.Forms.PictureBox();
            this.lp2ContON = new System.Windows.Forms.PictureBox();
            this.lp2ContOFF = new System.Windows.Forms.PictureBox();
            this.lp2ComptON = new System.Windows.Forms.PictureBox();
            this.lp2ComptOFF = new System.Windows.Forms.PictureBox();
            this.lp2BusyON = new System.Windows.Forms.PictureBox();
            this.lp2BusyOFF = new System.Windows.Forms.PictureBox();
            this.lp2Tr_ReqON = new System.Windows.Forms.PictureBox();
            this.lp2Tr_ReqOFF = new System.Windows.Forms.PictureBox();
            this.lp2Am_AvblON = new System.Windows.Forms.PictureBox();
            this.lp2Am_AvblOFF = new System.Windows.Forms.PictureBox();
            this.lp2CS_1ON = new System.Windows.Forms.PictureBox();
            this.lp2CS_1OFF = new System.Windows.Forms.PictureBox();
            this.lp2CS_0ON = new System.Windows.Forms.PictureBox();
            this.lp2CS_0OFF = new System.Windows.Forms.PictureBox();
            this.lp2ValidON = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lp2ValidOFF = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lp2Es_button = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.lp2Ho_Avbl_button = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lp2VS_1_button = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.lp2VS_0_button = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.lp2Ready_button = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.lp2Va_button = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.lp2U_Req_button = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.lp2L_Req_button = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.tpGroupBox = new System.Windows.Forms.GroupBox();
            this.tp5 = new System.Windows.Forms.MaskedTextBox();
            this.tp4 = new System.Windows.Forms.MaskedTextBox();
            this.tp3 = new System.Windows.Forms.MaskedTextBox();
            this.tp2 = new System.Windows.Forms.MaskedTextBox();
            this.tp1 = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.taGroupBox = new System.Windows.Forms.GroupBox();
            this.ta3 = new System.Windows.Forms.MaskedTextBox();
            this.ta2 = new System.Windows.Forms.MaskedTextBox();
            this.ta1 = new System.Windows.Forms.MaskedTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.lp1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lp1PowerON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1EsON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1EsOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Ho_AvblON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Ho_AvblOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_1ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_1OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_0ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_0OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ReadyON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ReadyOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VaON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VaOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1U_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1U_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1L_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1L_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1GoON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1GoOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ContON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ContOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ComptON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ComptOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1BusyON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1BusyOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Tr_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Tr_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Am_AvblON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Am_AvblOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_1ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_1OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_0ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_0OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ValidON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ValidOFF)).BeginInit();
            this.lp2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lp2PowerON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2EsON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2EsOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Ho_AvblON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Ho_AvblOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_1ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_1OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_0ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_0OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ReadyON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ReadyOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VaON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VaOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2U_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2U_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2L_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2L_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2GoON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2GoOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ContON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ContOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ComptON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ComptOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2BusyON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2BusyOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Tr_ReqON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Tr_ReqOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Am_AvblON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Am_AvblOFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_1ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_1OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_0ON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_0OFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ValidON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ValidOFF)).BeginInit();
            this.tpGroupBox.SuspendLayout();
            this.taGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lp1GroupBox
            // 
            this.lp1GroupBox.Controls.Add(this.lp1PowerON);
            this.lp1GroupBox.Controls.Add(this.lp1EsON);
            this.lp1GroupBox.Controls.Add(this.lp1EsOFF);
            this.lp1GroupBox.Controls.Add(this.lp1Ho_AvblON);
            this.lp1GroupBox.Controls.Add(this.lp1Ho_AvblOFF);
            this.lp1GroupBox.Controls.Add(this.lp1VS_1ON);
            this.lp1GroupBox.Controls.Add(this.lp1VS_1OFF);
            this.lp1GroupBox.Controls.Add(this.lp1VS_0ON);
            this.lp1GroupBox.Controls.Add(this.lp1VS_0OFF);
            this.lp1GroupBox.Controls.Add(this.lp1ReadyON);
            this.lp1GroupBox.Controls.Add(this.lp1ReadyOFF);
            this.lp1GroupBox.Controls.Add(this.lp1VaON);
            this.lp1GroupBox.Controls.Add(this.lp1VaOFF);
            this.lp1GroupBox.Controls.Add(this.lp1U_ReqON);
            this.lp1GroupBox.Controls.Add(this.lp1U_ReqOFF);
            this.lp1GroupBox.Controls.Add(this.lp1L_ReqON);
            this.lp1GroupBox.Controls.Add(this.lp1L_ReqOFF);
            this.lp1GroupBox.Controls.Add(this.lp1GoON);
            this.lp1GroupBox.Controls.Add(this.lp1GoOFF);
            this.lp1GroupBox.Controls.Add(this.lp1ContON);
            this.lp1GroupBox.Controls.Add(this.lp1ContOFF);
            this.lp1GroupBox.Controls.Add(this.lp1ComptON);
            this.lp1GroupBox.Controls.Add(this.lp1ComptOFF);
            this.lp1GroupBox.Controls.Add(this.lp1BusyON);
            this.lp1GroupBox.Controls.Add(this.lp1BusyOFF);
            this.lp1GroupBox.Controls.Add(this.lp1Tr_ReqON);
            this.lp1GroupBox.Controls.Add(this.lp1Tr_ReqOFF);
            this.lp1GroupBox.Controls.Add(this.lp1Am_AvblON);
            this.lp1GroupBox.Controls.Add(this.lp1Am_AvblOFF);
            this.lp1GroupBox.Controls.Add(this.lp1CS_1ON);
            this.lp1GroupBox.Controls.Add(this.lp1CS_1OFF);
            this.lp1GroupBox.Controls.Add(this.lp1CS_0ON);
            this.lp1GroupBox.Controls.Add(this.lp1CS_0OFF);
            this.lp1GroupBox.Controls.Add(this.lp1ValidON);
            this.lp1GroupBox.Controls.Add(this.label10);
            this.lp1GroupBox.Controls.Add(this.lp1ValidOFF);
            this.lp1GroupBox.Controls.Add(this.label9);
            this.lp1GroupBox.Controls.Add(this.lp1Es_button);
            this.lp1GroupBox.Controls.Add(this.label7);
            this.lp1GroupBox.Controls.Add(this.lp1Ho_Avbl_button);
            this.lp1GroupBox.Controls.Add(this.label8);
            this.lp1GroupBox.Controls.Add(this.lp1VS_1_button);
            this.lp1GroupBox.Controls.Add(this.label4);
            this.lp1GroupBox.Controls.Add(this.lp1VS_0_button);
            this.lp1GroupBox.Controls.Add(this.label5);
            this.lp1GroupBox.Controls.Add(this.lp1Ready_button);
            this.lp1GroupBox.Controls.Add(this.label6);
            this.lp1GroupBox.Controls.Add(this.lp1Va_button);
            this.lp1GroupBox.Controls.Add(this.label3);
            this.lp1GroupBox.Controls.Add(this.lp1U_Req_button);
            this.lp1GroupBox.Controls.Add(this.label2);
            this.lp1GroupBox.Controls.Add(this.lp1L_Req_button);
            this.lp1GroupBox.Controls.Add(this.label1);
            this.lp1GroupBox.Location = new System.Drawing.Point(8, 8);
            this.lp1GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.lp1GroupBox.Name = "lp1GroupBox";
            this.lp1GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.lp1GroupBox.Size = new System.Drawing.Size(320, 409);
            this.lp1GroupBox.TabIndex = 0;
            this.lp1GroupBox.TabStop = false;
            this.lp1GroupBox.Text = "LP1 E84 Interface";
            // 
            // lp1PowerON
            // 
            this.lp1PowerON.Image = ((System.Drawing.Image)(resources.GetObject("lp1PowerON.Image")));
            this.lp1PowerON.Location = new System.Drawing.Point(272, 360);
            this.lp1PowerON.Name = "lp1PowerON";
            this.lp1PowerON.Size = new System.Drawing.Size(32, 32);
            this.lp1PowerON.TabIndex = 51;
            this.lp1PowerON.TabStop = false;
            // 
            // lp1EsON
            // 
            this.lp1EsON.Image = ((System.Drawing.Image)(resources.GetObject("lp1EsON.Image")));
            this.lp1EsON.Location = new System.Drawing.Point(272, 320);
            this.lp1EsON.Name = "lp1EsON";
            this.lp1EsON.Size = new System.Drawing.Size(32, 32);
            this.lp1EsON.TabIndex = 49;
            this.lp1EsON.TabStop = false;
            // 
            // lp1EsOFF
            // 
            this.lp1EsOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1EsOFF.Image")));
            this.lp1EsOFF.Location = new System.Drawing.Point(272, 320);
            this.lp1EsOFF.Name = "lp1EsOFF";
            this.lp1EsOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1EsOFF.TabIndex = 48;
            this.lp1EsOFF.TabStop = false;
            // 
            // lp1Ho_AvblON
            // 
            this.lp1Ho_AvblON.Image = ((System.Drawing.Image)(resources.GetObject("lp1Ho_AvblON.Image")));
            this.lp1Ho_AvblON.Location = new System.Drawing.Point(272, 280);
            this.lp1Ho_AvblON.Name = "lp1Ho_AvblON";
            this.lp1Ho_AvblON.Size = new System.Drawing.Size(32, 32);
            this.lp1Ho_AvblON.TabIndex = 47;
            this.lp1Ho_AvblON.TabStop = false;
            // 
            // lp1Ho_AvblOFF
            // 
            this.lp1Ho_AvblOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1Ho_AvblOFF.Image")));
            this.lp1Ho_AvblOFF.Location = new System.Drawing.Point(272, 280);
            this.lp1Ho_AvblOFF.Name = "lp1Ho_AvblOFF";
            this.lp1Ho_AvblOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1Ho_AvblOFF.TabIndex = 46;
            this.lp1Ho_AvblOFF.TabStop = false;
            // 
            // lp1VS_1ON
            // 
            this.lp1VS_1ON.Image = ((System.Drawing.Image)(resources.GetObject("lp1VS_1ON.Image")));
            this.lp1VS_1ON.Location = new System.Drawing.Point(272, 240);
            this.lp1VS_1ON.Name = "lp1VS_1ON";
            this.lp1VS_1ON.Size = new System.Drawing.Size(32, 32);
            this.lp1VS_1ON.TabIndex = 45;
            this.lp1VS_1ON.TabStop = false;
            // 
            // lp1VS_1OFF
            // 
            this.lp1VS_1OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1VS_1OFF.Image")));
            this.lp1VS_1OFF.Location = new System.Drawing.Point(272, 240);
            this.lp1VS_1OFF.Name = "lp1VS_1OFF";
            this.lp1VS_1OFF.Size = new System.Drawing.Size(32, 32);
            this.lp1VS_1OFF.TabIndex = 44;
            this.lp1VS_1OFF.TabStop = false;
            // 
            // lp1VS_0ON
            // 
            this.lp1VS_0ON.Image = ((System.Drawing.Image)(resources.GetObject("lp1VS_0ON.Image")));
            this.lp1VS_0ON.Location = new System.Drawing.Point(272, 200);
            this.lp1VS_0ON.Name = "lp1VS_0ON";
            this.lp1VS_0ON.Size = new System.Drawing.Size(32, 32);
            this.lp1VS_0ON.TabIndex = 43;
            this.lp1VS_0ON.TabStop = false;
            // 
            // lp1VS_0OFF
            // 
            this.lp1VS_0OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1VS_0OFF.Image")));
            this.lp1VS_0OFF.Location = new System.Drawing.Point(272, 200);
            this.lp1VS_0OFF.Name = "lp1VS_0OFF";
            this.lp1VS_0OFF.Size = new System.Drawing.Size(32, 32);
            this.lp1VS_0OFF.TabIndex = 42;
            this.lp1VS_0OFF.TabStop = false;
            // 
            // lp1ReadyON
            // 
            this.lp1ReadyON.Image = ((System.Drawing.Image)(resources.GetObject("lp1ReadyON.Image")));
            this.lp1ReadyON.Location = new System.Drawing.Point(272, 160);
            this.lp1ReadyON.Name = "lp1ReadyON";
            this.lp1ReadyON.Size = new System.Drawing.Size(32, 32);
            this.lp1ReadyON.TabIndex = 41;
            this.lp1ReadyON.TabStop = false;
            // 
            // lp1ReadyOFF
            // 
            this.lp1ReadyOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1ReadyOFF.Image")));
            this.lp1ReadyOFF.Location = new System.Drawing.Point(272, 160);
            this.lp1ReadyOFF.Name = "lp1ReadyOFF";
            this.lp1ReadyOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1ReadyOFF.TabIndex = 40;
            this.lp1ReadyOFF.TabStop = false;
            // 
            // lp1VaON
            // 
            this.lp1VaON.Image = ((System.Drawing.Image)(resources.GetObject("lp1VaON.Image")));
            this.lp1VaON.Location = new System.Drawing.Point(272, 120);
            this.lp1VaON.Name = "lp1VaON";
            this.lp1VaON.Size = new System.Drawing.Size(32, 32);
            this.lp1VaON.TabIndex = 39;
            this.lp1VaON.TabStop = false;
            // 
            // lp1VaOFF
            // 
            this.lp1VaOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1VaOFF.Image")));
            this.lp1VaOFF.Location = new System.Drawing.Point(272, 120);
            this.lp1VaOFF.Name = "lp1VaOFF";
            this.lp1VaOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1VaOFF.TabIndex = 38;
            this.lp1VaOFF.TabStop = false;
            // 
            // lp1U_ReqON
            // 
            this.lp1U_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp1U_ReqON.Image")));
            this.lp1U_ReqON.Location = new System.Drawing.Point(272, 80);
            this.lp1U_ReqON.Name = "lp1U_ReqON";
            this.lp1U_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp1U_ReqON.TabIndex = 37;
            this.lp1U_ReqON.TabStop = false;
            // 
            // lp1U_ReqOFF
            // 
            this.lp1U_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1U_ReqOFF.Image")));
            this.lp1U_ReqOFF.Location = new System.Drawing.Point(272, 80);
            this.lp1U_ReqOFF.Name = "lp1U_ReqOFF";
            this.lp1U_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1U_ReqOFF.TabIndex = 36;
            this.lp1U_ReqOFF.TabStop = false;
            // 
            // lp1L_ReqON
            // 
            this.lp1L_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp1L_ReqON.Image")));
            this.lp1L_ReqON.Location = new System.Drawing.Point(272, 40);
            this.lp1L_ReqON.Name = "lp1L_ReqON";
            this.lp1L_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp1L_ReqON.TabIndex = 35;
            this.lp1L_ReqON.TabStop = false;
            // 
            // lp1L_ReqOFF
            // 
            this.lp1L_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1L_ReqOFF.Image")));
            this.lp1L_ReqOFF.Location = new System.Drawing.Point(272, 40);
            this.lp1L_ReqOFF.Name = "lp1L_ReqOFF";
            this.lp1L_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1L_ReqOFF.TabIndex = 34;
            this.lp1L_ReqOFF.TabStop = false;
            // 
            // lp1GoON
            // 
            this.lp1GoON.Image = ((System.Drawing.Image)(resources.GetObject("lp1GoON.Image")));
            this.lp1GoON.Location = new System.Drawing.Point(16, 360);
            this.lp1GoON.Name = "lp1GoON";
            this.lp1GoON.Size = new System.Drawing.Size(32, 32);
            this.lp1GoON.TabIndex = 33;
            this.lp1GoON.TabStop = false;
            // 
            // lp1GoOFF
            // 
            this.lp1GoOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1GoOFF.Image")));
            this.lp1GoOFF.Location = new System.Drawing.Point(16, 360);
            this.lp1GoOFF.Name = "lp1GoOFF";
            this.lp1GoOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1GoOFF.TabIndex = 32;
            this.lp1GoOFF.TabStop = false;
            // 
            // lp1ContON
            // 
            this.lp1ContON.Image = ((System.Drawing.Image)(resources.GetObject("lp1ContON.Image")));
            this.lp1ContON.Location = new System.Drawing.Point(16, 320);
            this.lp1ContON.Name = "lp1ContON";
            this.lp1ContON.Size = new System.Drawing.Size(32, 32);
            this.lp1ContON.TabIndex = 31;
            this.lp1ContON.TabStop = false;
            // 
            // lp1ContOFF
            // 
            this.lp1ContOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1ContOFF.Image")));
            this.lp1ContOFF.Location = new System.Drawing.Point(16, 320);
            this.lp1ContOFF.Name = "lp1ContOFF";
            this.lp1ContOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1ContOFF.TabIndex = 30;
            this.lp1ContOFF.TabStop = false;
            // 
            // lp1ComptON
            // 
            this.lp1ComptON.Image = ((System.Drawing.Image)(resources.GetObject("lp1ComptON.Image")));
            this.lp1ComptON.Location = new System.Drawing.Point(16, 280);
            this.lp1ComptON.Name = "lp1ComptON";
            this.lp1ComptON.Size = new System.Drawing.Size(32, 32);
            this.lp1ComptON.TabIndex = 29;
            this.lp1ComptON.TabStop = false;
            // 
            // lp1ComptOFF
            // 
            this.lp1ComptOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1ComptOFF.Image")));
            this.lp1ComptOFF.Location = new System.Drawing.Point(16, 280);
            this.lp1ComptOFF.Name = "lp1ComptOFF";
            this.lp1ComptOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1ComptOFF.TabIndex = 28;
            this.lp1ComptOFF.TabStop = false;
            // 
            // lp1BusyON
            // 
            this.lp1BusyON.Image = ((System.Drawing.Image)(resources.GetObject("lp1BusyON.Image")));
            this.lp1BusyON.Location = new System.Drawing.Point(16, 240);
            this.lp1BusyON.Name = "lp1BusyON";
            this.lp1BusyON.Size = new System.Drawing.Size(32, 32);
            this.lp1BusyON.TabIndex = 27;
            this.lp1BusyON.TabStop = false;
            // 
            // lp1BusyOFF
            // 
            this.lp1BusyOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1BusyOFF.Image")));
            this.lp1BusyOFF.Location = new System.Drawing.Point(16, 240);
            this.lp1BusyOFF.Name = "lp1BusyOFF";
            this.lp1BusyOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1BusyOFF.TabIndex = 26;
            this.lp1BusyOFF.TabStop = false;
            // 
            // lp1Tr_ReqON
            // 
            this.lp1Tr_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp1Tr_ReqON.Image")));
            this.lp1Tr_ReqON.Location = new System.Drawing.Point(16, 200);
            this.lp1Tr_ReqON.Name = "lp1Tr_ReqON";
            this.lp1Tr_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp1Tr_ReqON.TabIndex = 25;
            this.lp1Tr_ReqON.TabStop = false;
            // 
            // lp1Tr_ReqOFF
            // 
            this.lp1Tr_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1Tr_ReqOFF.Image")));
            this.lp1Tr_ReqOFF.Location = new System.Drawing.Point(16, 200);
            this.lp1Tr_ReqOFF.Name = "lp1Tr_ReqOFF";
            this.lp1Tr_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1Tr_ReqOFF.TabIndex = 24;
            this.lp1Tr_ReqOFF.TabStop = false;
            // 
            // lp1Am_AvblON
            // 
            this.lp1Am_AvblON.Image = ((System.Drawing.Image)(resources.GetObject("lp1Am_AvblON.Image")));
            this.lp1Am_AvblON.Location = new System.Drawing.Point(16, 160);
            this.lp1Am_AvblON.Name = "lp1Am_AvblON";
            this.lp1Am_AvblON.Size = new System.Drawing.Size(32, 32);
            this.lp1Am_AvblON.TabIndex = 23;
            this.lp1Am_AvblON.TabStop = false;
            // 
            // lp1Am_AvblOFF
            // 
            this.lp1Am_AvblOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1Am_AvblOFF.Image")));
            this.lp1Am_AvblOFF.Location = new System.Drawing.Point(16, 160);
            this.lp1Am_AvblOFF.Name = "lp1Am_AvblOFF";
            this.lp1Am_AvblOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1Am_AvblOFF.TabIndex = 22;
            this.lp1Am_AvblOFF.TabStop = false;
            // 
            // lp1CS_1ON
            // 
            this.lp1CS_1ON.Image = ((System.Drawing.Image)(resources.GetObject("lp1CS_1ON.Image")));
            this.lp1CS_1ON.Location = new System.Drawing.Point(16, 120);
            this.lp1CS_1ON.Name = "lp1CS_1ON";
            this.lp1CS_1ON.Size = new System.Drawing.Size(32, 32);
            this.lp1CS_1ON.TabIndex = 21;
            this.lp1CS_1ON.TabStop = false;
            // 
            // lp1CS_1OFF
            // 
            this.lp1CS_1OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1CS_1OFF.Image")));
            this.lp1CS_1OFF.Location = new System.Drawing.Point(16, 120);
            this.lp1CS_1OFF.Name = "lp1CS_1OFF";
            this.lp1CS_1OFF.Size = new System.Drawing.Size(32, 32);
            this.lp1CS_1OFF.TabIndex = 20;
            this.lp1CS_1OFF.TabStop = false;
            // 
            // lp1CS_0ON
            // 
            this.lp1CS_0ON.Image = ((System.Drawing.Image)(resources.GetObject("lp1CS_0ON.Image")));
            this.lp1CS_0ON.Location = new System.Drawing.Point(16, 80);
            this.lp1CS_0ON.Name = "lp1CS_0ON";
            this.lp1CS_0ON.Size = new System.Drawing.Size(32, 32);
            this.lp1CS_0ON.TabIndex = 19;
            this.lp1CS_0ON.TabStop = false;
            // 
            // lp1CS_0OFF
            // 
            this.lp1CS_0OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1CS_0OFF.Image")));
            this.lp1CS_0OFF.Location = new System.Drawing.Point(16, 80);
            this.lp1CS_0OFF.Name = "lp1CS_0OFF";
            this.lp1CS_0OFF.Size = new System.Drawing.Size(32, 32);
            this.lp1CS_0OFF.TabIndex = 18;
            this.lp1CS_0OFF.TabStop = false;
            // 
            // lp1ValidON
            // 
            this.lp1ValidON.Image = ((System.Drawing.Image)(resources.GetObject("lp1ValidON.Image")));
            this.lp1ValidON.Location = new System.Drawing.Point(16, 40);
            this.lp1ValidON.Name = "lp1ValidON";
            this.lp1ValidON.Size = new System.Drawing.Size(32, 32);
            this.lp1ValidON.TabIndex = 2;
            this.lp1ValidON.TabStop = false;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(160, 352);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 40);
            this.label10.TabIndex = 17;
            this.label10.Text = "POWER";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1ValidOFF
            // 
            this.lp1ValidOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp1ValidOFF.Image")));
            this.lp1ValidOFF.Location = new System.Drawing.Point(16, 40);
            this.lp1ValidOFF.Name = "lp1ValidOFF";
            this.lp1ValidOFF.Size = new System.Drawing.Size(32, 32);
            this.lp1ValidOFF.TabIndex = 1;
            this.lp1ValidOFF.TabStop = false;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(56, 352);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 40);
            this.label9.TabIndex = 16;
            this.label9.Text = "GO";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1Es_button
            // 
            this.lp1Es_button.Location = new System.Drawing.Point(160, 312);
            this.lp1Es_button.Name = "lp1Es_button";
            this.lp1Es_button.Size = new System.Drawing.Size(104, 40);
            this.lp1Es_button.TabIndex = 15;
            this.lp1Es_button.Text = "ES";
            this.lp1Es_button.UseVisualStyleBackColor = true;
            this.lp1Es_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(56, 312);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 40);
            this.label7.TabIndex = 14;
            this.label7.Text = "CONT";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1Ho_Avbl_button
            // 
            this.lp1Ho_Avbl_button.Location = new System.Drawing.Point(160, 272);
            this.lp1Ho_Avbl_button.Name = "lp1Ho_Avbl_button";
            this.lp1Ho_Avbl_button.Size = new System.Drawing.Size(104, 40);
            this.lp1Ho_Avbl_button.TabIndex = 13;
            this.lp1Ho_Avbl_button.Text = "HO_AVBL";
            this.lp1Ho_Avbl_button.UseVisualStyleBackColor = true;
            this.lp1Ho_Avbl_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(56, 272);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 40);
            this.label8.TabIndex = 12;
            this.label8.Text = "COMPT";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1VS_1_button
            // 
            this.lp1VS_1_button.Location = new System.Drawing.Point(160, 232);
            this.lp1VS_1_button.Name = "lp1VS_1_button";
            this.lp1VS_1_button.Size = new System.Drawing.Size(104, 40);
            this.lp1VS_1_button.TabIndex = 11;
            this.lp1VS_1_button.Text = "VS_1";
            this.lp1VS_1_button.UseVisualStyleBackColor = true;
            this.lp1VS_1_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(56, 232);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 40);
            this.label4.TabIndex = 10;
            this.label4.Text = "BUSY";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1VS_0_button
            // 
            this.lp1VS_0_button.Location = new System.Drawing.Point(160, 192);
            this.lp1VS_0_button.Name = "lp1VS_0_button";
            this.lp1VS_0_button.Size = new System.Drawing.Size(104, 40);
            this.lp1VS_0_button.TabIndex = 9;
            this.lp1VS_0_button.Text = "VS_0";
            this.lp1VS_0_button.UseVisualStyleBackColor = true;
            this.lp1VS_0_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(56, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 40);
            this.label5.TabIndex = 8;
            this.label5.Text = "TR_REQ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1Ready_button
            // 
            this.lp1Ready_button.Location = new System.Drawing.Point(160, 152);
            this.lp1Ready_button.Name = "lp1Ready_button";
            this.lp1Ready_button.Size = new System.Drawing.Size(104, 40);
            this.lp1Ready_button.TabIndex = 7;
            this.lp1Ready_button.Text = "READY";
            this.lp1Ready_button.UseVisualStyleBackColor = true;
            this.lp1Ready_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(56, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 40);
            this.label6.TabIndex = 6;
            this.label6.Text = "AM_AVBL";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1Va_button
            // 
            this.lp1Va_button.Location = new System.Drawing.Point(160, 112);
            this.lp1Va_button.Name = "lp1Va_button";
            this.lp1Va_button.Size = new System.Drawing.Size(104, 40);
            this.lp1Va_button.TabIndex = 5;
            this.lp1Va_button.Text = "VA";
            this.lp1Va_button.UseVisualStyleBackColor = true;
            this.lp1Va_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(56, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 40);
            this.label3.TabIndex = 4;
            this.label3.Text = "CS_1";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1U_Req_button
            // 
            this.lp1U_Req_button.Location = new System.Drawing.Point(160, 72);
            this.lp1U_Req_button.Name = "lp1U_Req_button";
            this.lp1U_Req_button.Size = new System.Drawing.Size(104, 40);
            this.lp1U_Req_button.TabIndex = 3;
            this.lp1U_Req_button.Text = "U_REQ";
            this.lp1U_Req_button.UseVisualStyleBackColor = true;
            this.lp1U_Req_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(56, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 40);
            this.label2.TabIndex = 2;
            this.label2.Text = "CS_0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp1L_Req_button
            // 
            this.lp1L_Req_button.Location = new System.Drawing.Point(160, 32);
            this.lp1L_Req_button.Name = "lp1L_Req_button";
            this.lp1L_Req_button.Size = new System.Drawing.Size(104, 40);
            this.lp1L_Req_button.TabIndex = 1;
            this.lp1L_Req_button.Text = "L_REQ";
            this.lp1L_Req_button.UseVisualStyleBackColor = true;
            this.lp1L_Req_button.Click += new System.EventHandler(this.lp1_button_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(56, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "VALID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2GroupBox
            // 
            this.lp2GroupBox.Controls.Add(this.lp2PowerON);
            this.lp2GroupBox.Controls.Add(this.lp2EsON);
            this.lp2GroupBox.Controls.Add(this.lp2EsOFF);
            this.lp2GroupBox.Controls.Add(this.lp2Ho_AvblON);
            this.lp2GroupBox.Controls.Add(this.lp2Ho_AvblOFF);
            this.lp2GroupBox.Controls.Add(this.lp2VS_1ON);
            this.lp2GroupBox.Controls.Add(this.lp2VS_1OFF);
            this.lp2GroupBox.Controls.Add(this.lp2VS_0ON);
            this.lp2GroupBox.Controls.Add(this.lp2VS_0OFF);
            this.lp2GroupBox.Controls.Add(this.lp2ReadyON);
            this.lp2GroupBox.Controls.Add(this.lp2ReadyOFF);
            this.lp2GroupBox.Controls.Add(this.lp2VaON);
            this.lp2GroupBox.Controls.Add(this.lp2VaOFF);
            this.lp2GroupBox.Controls.Add(this.lp2U_ReqON);
            this.lp2GroupBox.Controls.Add(this.lp2U_ReqOFF);
            this.lp2GroupBox.Controls.Add(this.lp2L_ReqON);
            this.lp2GroupBox.Controls.Add(this.lp2L_ReqOFF);
            this.lp2GroupBox.Controls.Add(this.lp2GoON);
            this.lp2GroupBox.Controls.Add(this.lp2GoOFF);
            this.lp2GroupBox.Controls.Add(this.lp2ContON);
            this.lp2GroupBox.Controls.Add(this.lp2ContOFF);
            this.lp2GroupBox.Controls.Add(this.lp2ComptON);
            this.lp2GroupBox.Controls.Add(this.lp2ComptOFF);
            this.lp2GroupBox.Controls.Add(this.lp2BusyON);
            this.lp2GroupBox.Controls.Add(this.lp2BusyOFF);
            this.lp2GroupBox.Controls.Add(this.lp2Tr_ReqON);
            this.lp2GroupBox.Controls.Add(this.lp2Tr_ReqOFF);
            this.lp2GroupBox.Controls.Add(this.lp2Am_AvblON);
            this.lp2GroupBox.Controls.Add(this.lp2Am_AvblOFF);
            this.lp2GroupBox.Controls.Add(this.lp2CS_1ON);
            this.lp2GroupBox.Controls.Add(this.lp2CS_1OFF);
            this.lp2GroupBox.Controls.Add(this.lp2CS_0ON);
            this.lp2GroupBox.Controls.Add(this.lp2CS_0OFF);
            this.lp2GroupBox.Controls.Add(this.lp2ValidON);
            this.lp2GroupBox.Controls.Add(this.label11);
            this.lp2GroupBox.Controls.Add(this.lp2ValidOFF);
            this.lp2GroupBox.Controls.Add(this.label12);
            this.lp2GroupBox.Controls.Add(this.lp2Es_button);
            this.lp2GroupBox.Controls.Add(this.label13);
            this.lp2GroupBox.Controls.Add(this.lp2Ho_Avbl_button);
            this.lp2GroupBox.Controls.Add(this.label14);
            this.lp2GroupBox.Controls.Add(this.lp2VS_1_button);
            this.lp2GroupBox.Controls.Add(this.label15);
            this.lp2GroupBox.Controls.Add(this.lp2VS_0_button);
            this.lp2GroupBox.Controls.Add(this.label16);
            this.lp2GroupBox.Controls.Add(this.lp2Ready_button);
            this.lp2GroupBox.Controls.Add(this.label17);
            this.lp2GroupBox.Controls.Add(this.lp2Va_button);
            this.lp2GroupBox.Controls.Add(this.label18);
            this.lp2GroupBox.Controls.Add(this.lp2U_Req_button);
            this.lp2GroupBox.Controls.Add(this.label19);
            this.lp2GroupBox.Controls.Add(this.lp2L_Req_button);
            this.lp2GroupBox.Controls.Add(this.label20);
            this.lp2GroupBox.Location = new System.Drawing.Point(688, 8);
            this.lp2GroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.lp2GroupBox.Name = "lp2GroupBox";
            this.lp2GroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.lp2GroupBox.Size = new System.Drawing.Size(320, 409);
            this.lp2GroupBox.TabIndex = 1;
            this.lp2GroupBox.TabStop = false;
            this.lp2GroupBox.Text = "LP2 E84 Interface";
            // 
            // lp2PowerON
            // 
            this.lp2PowerON.Image = ((System.Drawing.Image)(resources.GetObject("lp2PowerON.Image")));
            this.lp2PowerON.Location = new System.Drawing.Point(272, 360);
            this.lp2PowerON.Name = "lp2PowerON";
            this.lp2PowerON.Size = new System.Drawing.Size(32, 32);
            this.lp2PowerON.TabIndex = 51;
            this.lp2PowerON.TabStop = false;
            // 
            // lp2EsON
            // 
            this.lp2EsON.Image = ((System.Drawing.Image)(resources.GetObject("lp2EsON.Image")));
            this.lp2EsON.Location = new System.Drawing.Point(272, 320);
            this.lp2EsON.Name = "lp2EsON";
            this.lp2EsON.Size = new System.Drawing.Size(32, 32);
            this.lp2EsON.TabIndex = 49;
            this.lp2EsON.TabStop = false;
            // 
            // lp2EsOFF
            // 
            this.lp2EsOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2EsOFF.Image")));
            this.lp2EsOFF.Location = new System.Drawing.Point(272, 320);
            this.lp2EsOFF.Name = "lp2EsOFF";
            this.lp2EsOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2EsOFF.TabIndex = 48;
            this.lp2EsOFF.TabStop = false;
            // 
            // lp2Ho_AvblON
            // 
            this.lp2Ho_AvblON.Image = ((System.Drawing.Image)(resources.GetObject("lp2Ho_AvblON.Image")));
            this.lp2Ho_AvblON.Location = new System.Drawing.Point(272, 280);
            this.lp2Ho_AvblON.Name = "lp2Ho_AvblON";
            this.lp2Ho_AvblON.Size = new System.Drawing.Size(32, 32);
            this.lp2Ho_AvblON.TabIndex = 47;
            this.lp2Ho_AvblON.TabStop = false;
            // 
            // lp2Ho_AvblOFF
            // 
            this.lp2Ho_AvblOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2Ho_AvblOFF.Image")));
            this.lp2Ho_AvblOFF.Location = new System.Drawing.Point(272, 280);
            this.lp2Ho_AvblOFF.Name = "lp2Ho_AvblOFF";
            this.lp2Ho_AvblOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2Ho_AvblOFF.TabIndex = 46;
            this.lp2Ho_AvblOFF.TabStop = false;
            // 
            // lp2VS_1ON
            // 
            this.lp2VS_1ON.Image = ((System.Drawing.Image)(resources.GetObject("lp2VS_1ON.Image")));
            this.lp2VS_1ON.Location = new System.Drawing.Point(272, 240);
            this.lp2VS_1ON.Name = "lp2VS_1ON";
            this.lp2VS_1ON.Size = new System.Drawing.Size(32, 32);
            this.lp2VS_1ON.TabIndex = 45;
            this.lp2VS_1ON.TabStop = false;
            // 
            // lp2VS_1OFF
            // 
            this.lp2VS_1OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2VS_1OFF.Image")));
            this.lp2VS_1OFF.Location = new System.Drawing.Point(272, 240);
            this.lp2VS_1OFF.Name = "lp2VS_1OFF";
            this.lp2VS_1OFF.Size = new System.Drawing.Size(32, 32);
            this.lp2VS_1OFF.TabIndex = 44;
            this.lp2VS_1OFF.TabStop = false;
            // 
            // lp2VS_0ON
            // 
            this.lp2VS_0ON.Image = ((System.Drawing.Image)(resources.GetObject("lp2VS_0ON.Image")));
            this.lp2VS_0ON.Location = new System.Drawing.Point(272, 200);
            this.lp2VS_0ON.Name = "lp2VS_0ON";
            this.lp2VS_0ON.Size = new System.Drawing.Size(32, 32);
            this.lp2VS_0ON.TabIndex = 43;
            this.lp2VS_0ON.TabStop = false;
            // 
            // lp2VS_0OFF
            // 
            this.lp2VS_0OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2VS_0OFF.Image")));
            this.lp2VS_0OFF.Location = new System.Drawing.Point(272, 200);
            this.lp2VS_0OFF.Name = "lp2VS_0OFF";
            this.lp2VS_0OFF.Size = new System.Drawing.Size(32, 32);
            this.lp2VS_0OFF.TabIndex = 42;
            this.lp2VS_0OFF.TabStop = false;
            // 
            // lp2ReadyON
            // 
            this.lp2ReadyON.Image = ((System.Drawing.Image)(resources.GetObject("lp2ReadyON.Image")));
            this.lp2ReadyON.Location = new System.Drawing.Point(272, 160);
            this.lp2ReadyON.Name = "lp2ReadyON";
            this.lp2ReadyON.Size = new System.Drawing.Size(32, 32);
            this.lp2ReadyON.TabIndex = 41;
            this.lp2ReadyON.TabStop = false;
            // 
            // lp2ReadyOFF
            // 
            this.lp2ReadyOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2ReadyOFF.Image")));
            this.lp2ReadyOFF.Location = new System.Drawing.Point(272, 160);
            this.lp2ReadyOFF.Name = "lp2ReadyOFF";
            this.lp2ReadyOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2ReadyOFF.TabIndex = 40;
            this.lp2ReadyOFF.TabStop = false;
            // 
            // lp2VaON
            // 
            this.lp2VaON.Image = ((System.Drawing.Image)(resources.GetObject("lp2VaON.Image")));
            this.lp2VaON.Location = new System.Drawing.Point(272, 120);
            this.lp2VaON.Name = "lp2VaON";
            this.lp2VaON.Size = new System.Drawing.Size(32, 32);
            this.lp2VaON.TabIndex = 39;
            this.lp2VaON.TabStop = false;
            // 
            // lp2VaOFF
            // 
            this.lp2VaOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2VaOFF.Image")));
            this.lp2VaOFF.Location = new System.Drawing.Point(272, 120);
            this.lp2VaOFF.Name = "lp2VaOFF";
            this.lp2VaOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2VaOFF.TabIndex = 38;
            this.lp2VaOFF.TabStop = false;
            // 
            // lp2U_ReqON
            // 
            this.lp2U_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp2U_ReqON.Image")));
            this.lp2U_ReqON.Location = new System.Drawing.Point(272, 80);
            this.lp2U_ReqON.Name = "lp2U_ReqON";
            this.lp2U_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp2U_ReqON.TabIndex = 37;
            this.lp2U_ReqON.TabStop = false;
            // 
            // lp2U_ReqOFF
            // 
            this.lp2U_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2U_ReqOFF.Image")));
            this.lp2U_ReqOFF.Location = new System.Drawing.Point(272, 80);
            this.lp2U_ReqOFF.Name = "lp2U_ReqOFF";
            this.lp2U_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2U_ReqOFF.TabIndex = 36;
            this.lp2U_ReqOFF.TabStop = false;
            // 
            // lp2L_ReqON
            // 
            this.lp2L_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp2L_ReqON.Image")));
            this.lp2L_ReqON.Location = new System.Drawing.Point(272, 40);
            this.lp2L_ReqON.Name = "lp2L_ReqON";
            this.lp2L_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp2L_ReqON.TabIndex = 35;
            this.lp2L_ReqON.TabStop = false;
            // 
            // lp2L_ReqOFF
            // 
            this.lp2L_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2L_ReqOFF.Image")));
            this.lp2L_ReqOFF.Location = new System.Drawing.Point(272, 40);
            this.lp2L_ReqOFF.Name = "lp2L_ReqOFF";
            this.lp2L_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2L_ReqOFF.TabIndex = 34;
            this.lp2L_ReqOFF.TabStop = false;
            // 
            // lp2GoON
            // 
            this.lp2GoON.Image = ((System.Drawing.Image)(resources.GetObject("lp2GoON.Image")));
            this.lp2GoON.Location = new System.Drawing.Point(16, 360);
            this.lp2GoON.Name = "lp2GoON";
            this.lp2GoON.Size = new System.Drawing.Size(32, 32);
            this.lp2GoON.TabIndex = 33;
            this.lp2GoON.TabStop = false;
            // 
            // lp2GoOFF
            // 
            this.lp2GoOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2GoOFF.Image")));
            this.lp2GoOFF.Location = new System.Drawing.Point(16, 360);
            this.lp2GoOFF.Name = "lp2GoOFF";
            this.lp2GoOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2GoOFF.TabIndex = 32;
            this.lp2GoOFF.TabStop = false;
            // 
            // lp2ContON
            // 
            this.lp2ContON.Image = ((System.Drawing.Image)(resources.GetObject("lp2ContON.Image")));
            this.lp2ContON.Location = new System.Drawing.Point(16, 320);
            this.lp2ContON.Name = "lp2ContON";
            this.lp2ContON.Size = new System.Drawing.Size(32, 32);
            this.lp2ContON.TabIndex = 31;
            this.lp2ContON.TabStop = false;
            // 
            // lp2ContOFF
            // 
            this.lp2ContOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2ContOFF.Image")));
            this.lp2ContOFF.Location = new System.Drawing.Point(16, 320);
            this.lp2ContOFF.Name = "lp2ContOFF";
            this.lp2ContOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2ContOFF.TabIndex = 30;
            this.lp2ContOFF.TabStop = false;
            // 
            // lp2ComptON
            // 
            this.lp2ComptON.Image = ((System.Drawing.Image)(resources.GetObject("lp2ComptON.Image")));
            this.lp2ComptON.Location = new System.Drawing.Point(16, 280);
            this.lp2ComptON.Name = "lp2ComptON";
            this.lp2ComptON.Size = new System.Drawing.Size(32, 32);
            this.lp2ComptON.TabIndex = 29;
            this.lp2ComptON.TabStop = false;
            // 
            // lp2ComptOFF
            // 
            this.lp2ComptOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2ComptOFF.Image")));
            this.lp2ComptOFF.Location = new System.Drawing.Point(16, 280);
            this.lp2ComptOFF.Name = "lp2ComptOFF";
            this.lp2ComptOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2ComptOFF.TabIndex = 28;
            this.lp2ComptOFF.TabStop = false;
            // 
            // lp2BusyON
            // 
            this.lp2BusyON.Image = ((System.Drawing.Image)(resources.GetObject("lp2BusyON.Image")));
            this.lp2BusyON.Location = new System.Drawing.Point(16, 240);
            this.lp2BusyON.Name = "lp2BusyON";
            this.lp2BusyON.Size = new System.Drawing.Size(32, 32);
            this.lp2BusyON.TabIndex = 27;
            this.lp2BusyON.TabStop = false;
            // 
            // lp2BusyOFF
            // 
            this.lp2BusyOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2BusyOFF.Image")));
            this.lp2BusyOFF.Location = new System.Drawing.Point(16, 240);
            this.lp2BusyOFF.Name = "lp2BusyOFF";
            this.lp2BusyOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2BusyOFF.TabIndex = 26;
            this.lp2BusyOFF.TabStop = false;
            // 
            // lp2Tr_ReqON
            // 
            this.lp2Tr_ReqON.Image = ((System.Drawing.Image)(resources.GetObject("lp2Tr_ReqON.Image")));
            this.lp2Tr_ReqON.Location = new System.Drawing.Point(16, 200);
            this.lp2Tr_ReqON.Name = "lp2Tr_ReqON";
            this.lp2Tr_ReqON.Size = new System.Drawing.Size(32, 32);
            this.lp2Tr_ReqON.TabIndex = 25;
            this.lp2Tr_ReqON.TabStop = false;
            // 
            // lp2Tr_ReqOFF
            // 
            this.lp2Tr_ReqOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2Tr_ReqOFF.Image")));
            this.lp2Tr_ReqOFF.Location = new System.Drawing.Point(16, 200);
            this.lp2Tr_ReqOFF.Name = "lp2Tr_ReqOFF";
            this.lp2Tr_ReqOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2Tr_ReqOFF.TabIndex = 24;
            this.lp2Tr_ReqOFF.TabStop = false;
            // 
            // lp2Am_AvblON
            // 
            this.lp2Am_AvblON.Image = ((System.Drawing.Image)(resources.GetObject("lp2Am_AvblON.Image")));
            this.lp2Am_AvblON.Location = new System.Drawing.Point(16, 160);
            this.lp2Am_AvblON.Name = "lp2Am_AvblON";
            this.lp2Am_AvblON.Size = new System.Drawing.Size(32, 32);
            this.lp2Am_AvblON.TabIndex = 23;
            this.lp2Am_AvblON.TabStop = false;
            // 
            // lp2Am_AvblOFF
            // 
            this.lp2Am_AvblOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2Am_AvblOFF.Image")));
            this.lp2Am_AvblOFF.Location = new System.Drawing.Point(16, 160);
            this.lp2Am_AvblOFF.Name = "lp2Am_AvblOFF";
            this.lp2Am_AvblOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2Am_AvblOFF.TabIndex = 22;
            this.lp2Am_AvblOFF.TabStop = false;
            // 
            // lp2CS_1ON
            // 
            this.lp2CS_1ON.Image = ((System.Drawing.Image)(resources.GetObject("lp2CS_1ON.Image")));
            this.lp2CS_1ON.Location = new System.Drawing.Point(16, 120);
            this.lp2CS_1ON.Name = "lp2CS_1ON";
            this.lp2CS_1ON.Size = new System.Drawing.Size(32, 32);
            this.lp2CS_1ON.TabIndex = 21;
            this.lp2CS_1ON.TabStop = false;
            // 
            // lp2CS_1OFF
            // 
            this.lp2CS_1OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2CS_1OFF.Image")));
            this.lp2CS_1OFF.Location = new System.Drawing.Point(16, 120);
            this.lp2CS_1OFF.Name = "lp2CS_1OFF";
            this.lp2CS_1OFF.Size = new System.Drawing.Size(32, 32);
            this.lp2CS_1OFF.TabIndex = 20;
            this.lp2CS_1OFF.TabStop = false;
            // 
            // lp2CS_0ON
            // 
            this.lp2CS_0ON.Image = ((System.Drawing.Image)(resources.GetObject("lp2CS_0ON.Image")));
            this.lp2CS_0ON.Location = new System.Drawing.Point(16, 80);
            this.lp2CS_0ON.Name = "lp2CS_0ON";
            this.lp2CS_0ON.Size = new System.Drawing.Size(32, 32);
            this.lp2CS_0ON.TabIndex = 19;
            this.lp2CS_0ON.TabStop = false;
            // 
            // lp2CS_0OFF
            // 
            this.lp2CS_0OFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2CS_0OFF.Image")));
            this.lp2CS_0OFF.Location = new System.Drawing.Point(16, 80);
            this.lp2CS_0OFF.Name = "lp2CS_0OFF";
            this.lp2CS_0OFF.Size = new System.Drawing.Size(32, 32);
            this.lp2CS_0OFF.TabIndex = 18;
            this.lp2CS_0OFF.TabStop = false;
            // 
            // lp2ValidON
            // 
            this.lp2ValidON.Image = ((System.Drawing.Image)(resources.GetObject("lp2ValidON.Image")));
            this.lp2ValidON.Location = new System.Drawing.Point(16, 40);
            this.lp2ValidON.Name = "lp2ValidON";
            this.lp2ValidON.Size = new System.Drawing.Size(32, 32);
            this.lp2ValidON.TabIndex = 2;
            this.lp2ValidON.TabStop = false;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(160, 352);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 40);
            this.label11.TabIndex = 17;
            this.label11.Text = "POWER";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2ValidOFF
            // 
            this.lp2ValidOFF.Image = ((System.Drawing.Image)(resources.GetObject("lp2ValidOFF.Image")));
            this.lp2ValidOFF.Location = new System.Drawing.Point(16, 40);
            this.lp2ValidOFF.Name = "lp2ValidOFF";
            this.lp2ValidOFF.Size = new System.Drawing.Size(32, 32);
            this.lp2ValidOFF.TabIndex = 1;
            this.lp2ValidOFF.TabStop = false;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(56, 352);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 40);
            this.label12.TabIndex = 16;
            this.label12.Text = "GO";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2Es_button
            // 
            this.lp2Es_button.Location = new System.Drawing.Point(160, 312);
            this.lp2Es_button.Name = "lp2Es_button";
            this.lp2Es_button.Size = new System.Drawing.Size(104, 40);
            this.lp2Es_button.TabIndex = 15;
            this.lp2Es_button.Text = "ES";
            this.lp2Es_button.UseVisualStyleBackColor = true;
            this.lp2Es_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(56, 312);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 40);
            this.label13.TabIndex = 14;
            this.label13.Text = "CONT";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2Ho_Avbl_button
            // 
            this.lp2Ho_Avbl_button.Location = new System.Drawing.Point(160, 272);
            this.lp2Ho_Avbl_button.Name = "lp2Ho_Avbl_button";
            this.lp2Ho_Avbl_button.Size = new System.Drawing.Size(104, 40);
            this.lp2Ho_Avbl_button.TabIndex = 13;
            this.lp2Ho_Avbl_button.Text = "HO_AVBL";
            this.lp2Ho_Avbl_button.UseVisualStyleBackColor = true;
            this.lp2Ho_Avbl_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(56, 272);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(104, 40);
            this.label14.TabIndex = 12;
            this.label14.Text = "COMPT";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2VS_1_button
            // 
            this.lp2VS_1_button.Location = new System.Drawing.Point(160, 232);
            this.lp2VS_1_button.Name = "lp2VS_1_button";
            this.lp2VS_1_button.Size = new System.Drawing.Size(104, 40);
            this.lp2VS_1_button.TabIndex = 11;
            this.lp2VS_1_button.Text = "VS_1";
            this.lp2VS_1_button.UseVisualStyleBackColor = true;
            this.lp2VS_1_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(56, 232);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(104, 40);
            this.label15.TabIndex = 10;
            this.label15.Text = "BUSY";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2VS_0_button
            // 
            this.lp2VS_0_button.Location = new System.Drawing.Point(160, 192);
            this.lp2VS_0_button.Name = "lp2VS_0_button";
            this.lp2VS_0_button.Size = new System.Drawing.Size(104, 40);
            this.lp2VS_0_button.TabIndex = 9;
            this.lp2VS_0_button.Text = "VS_0";
            this.lp2VS_0_button.UseVisualStyleBackColor = true;
            this.lp2VS_0_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(56, 192);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 40);
            this.label16.TabIndex = 8;
            this.label16.Text = "TR_REQ";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2Ready_button
            // 
            this.lp2Ready_button.Location = new System.Drawing.Point(160, 152);
            this.lp2Ready_button.Name = "lp2Ready_button";
            this.lp2Ready_button.Size = new System.Drawing.Size(104, 40);
            this.lp2Ready_button.TabIndex = 7;
            this.lp2Ready_button.Text = "READY";
            this.lp2Ready_button.UseVisualStyleBackColor = true;
            this.lp2Ready_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label17.Location = new System.Drawing.Point(56, 152);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(104, 40);
            this.label17.TabIndex = 6;
            this.label17.Text = "AM_AVBL";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2Va_button
            // 
            this.lp2Va_button.Location = new System.Drawing.Point(160, 112);
            this.lp2Va_button.Name = "lp2Va_button";
            this.lp2Va_button.Size = new System.Drawing.Size(104, 40);
            this.lp2Va_button.TabIndex = 5;
            this.lp2Va_button.Text = "VA";
            this.lp2Va_button.UseVisualStyleBackColor = true;
            this.lp2Va_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.Location = new System.Drawing.Point(56, 112);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 40);
            this.label18.TabIndex = 4;
            this.label18.Text = "CS_1";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2U_Req_button
            // 
            this.lp2U_Req_button.Location = new System.Drawing.Point(160, 72);
            this.lp2U_Req_button.Name = "lp2U_Req_button";
            this.lp2U_Req_button.Size = new System.Drawing.Size(104, 40);
            this.lp2U_Req_button.TabIndex = 3;
            this.lp2U_Req_button.Text = "U_REQ";
            this.lp2U_Req_button.UseVisualStyleBackColor = true;
            this.lp2U_Req_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label19
            // 
            this.label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label19.Location = new System.Drawing.Point(56, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(104, 40);
            this.label19.TabIndex = 2;
            this.label19.Text = "CS_0";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lp2L_Req_button
            // 
            this.lp2L_Req_button.Location = new System.Drawing.Point(160, 32);
            this.lp2L_Req_button.Name = "lp2L_Req_button";
            this.lp2L_Req_button.Size = new System.Drawing.Size(104, 40);
            this.lp2L_Req_button.TabIndex = 1;
            this.lp2L_Req_button.Text = "L_REQ";
            this.lp2L_Req_button.UseVisualStyleBackColor = true;
            this.lp2L_Req_button.Click += new System.EventHandler(this.lp2_button_Click);
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(56, 32);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 40);
            this.label20.TabIndex = 0;
            this.label20.Text = "VALID";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpGroupBox
            // 
            this.tpGroupBox.Controls.Add(this.tp5);
            this.tpGroupBox.Controls.Add(this.tp4);
            this.tpGroupBox.Controls.Add(this.tp3);
            this.tpGroupBox.Controls.Add(this.tp2);
            this.tpGroupBox.Controls.Add(this.tp1);
            this.tpGroupBox.Controls.Add(this.label26);
            this.tpGroupBox.Controls.Add(this.label27);
            this.tpGroupBox.Controls.Add(this.label28);
            this.tpGroupBox.Controls.Add(this.label29);
            this.tpGroupBox.Controls.Add(this.label30);
            this.tpGroupBox.Location = new System.Drawing.Point(336, 8);
            this.tpGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.tpGroupBox.Name = "tpGroupBox";
            this.tpGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.tpGroupBox.Size = new System.Drawing.Size(344, 240);
            this.tpGroupBox.TabIndex = 2;
            this.tpGroupBox.TabStop = false;
            this.tpGroupBox.Text = "Passive TP Timeout Values";
            // 
            // tp5
            // 
            this.tp5.Location = new System.Drawing.Point(296, 200);
            this.tp5.Mask = "000";
            this.tp5.Name = "tp5";
            this.tp5.PromptChar = ' ';
            this.tp5.Size = new System.Drawing.Size(32, 22);
            this.tp5.TabIndex = 13;
            // 
            // tp4
            // 
            this.tp4.Location = new System.Drawing.Point(296, 160);
            this.tp4.Mask = "000";
            this.tp4.Name = "tp4";
            this.tp4.PromptChar = ' ';
            this.tp4.Size = new System.Drawing.Size(32, 22);
            this.tp4.TabIndex = 12;
            // 
            // tp3
            // 
            this.tp3.Location = new System.Drawing.Point(296, 120);
            this.tp3.Mask = "000";
            this.tp3.Name = "tp3";
            this.tp3.PromptChar = ' ';
            this.tp3.Size = new System.Drawing.Size(32, 22);
            this.tp3.TabIndex = 11;
            // 
            // tp2
            // 
            this.tp2.Location = new System.Drawing.Point(296, 80);
            this.tp2.Mask = "000";
            this.tp2.Name = "tp2";
            this.tp2.PromptChar = ' ';
            this.tp2.Size = new System.Drawing.Size(32, 22);
            this.tp2.TabIndex = 10;
            // 
            // tp1
            // 
            this.tp1.Location = new System.Drawing.Point(296, 40);
            this.tp1.Mask = "000";
            this.tp1.Name = "tp1";
            this.tp1.PromptChar = ' ';
            this.tp1.Size = new System.Drawing.Size(32, 22);
            this.tp1.TabIndex = 9;
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label26.Location = new System.Drawing.Point(16, 192);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(272, 40);
            this.label26.TabIndex = 8;
            this.label26.Text = "TP5 Timeout (1 - 999 seconds - default = 2)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label27.Location = new System.Drawing.Point(16, 152);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(272, 40);
            this.label27.TabIndex = 6;
            this.label27.Text = "TP4 Timeout (1 - 999 seconds - default = 60)";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label28.Location = new System.Drawing.Point(16, 112);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(272, 40);
            this.label28.TabIndex = 4;
            this.label28.Text = "TP3 Timeout (1 - 999 seconds - default = 60)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label29.Location = new System.Drawing.Point(16, 72);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(272, 40);
            this.label29.TabIndex = 2;
            this.label29.Text = "TP2 Timeout (1 - 999 seconds - default = 2)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label30.Location = new System.Drawing.Point(16, 32);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(272, 40);
            this.label30.TabIndex = 0;
            this.label30.Text = "TP1 Timeout (1 - 999 seconds - default = 2)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // taGroupBox
            // 
            this.taGroupBox.Controls.Add(this.ta3);
            this.taGroupBox.Controls.Add(this.ta2);
            this.taGroupBox.Controls.Add(this.ta1);
            this.taGroupBox.Controls.Add(this.label23);
            this.taGroupBox.Controls.Add(this.label24);
            this.taGroupBox.Controls.Add(this.label25);
            this.taGroupBox.Location = new System.Drawing.Point(336, 256);
            this.taGroupBox.Margin = new System.Windows.Forms.Padding(4);
            this.taGroupBox.Name = "taGroupBox";
            this.taGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.taGroupBox.Size = new System.Drawing.Size(344, 160);
            this.taGroupBox.TabIndex = 3;
            this.taGroupBox.TabStop = false;
            this.taGroupBox.Text = "Passive TP Timeout Values";
            // 
            // ta3
            // 
            this.ta3.Location = new System.Drawing.Point(296, 120);
            this.ta3.Mask = "000";
            this.ta3.Name = "ta3";
            this.ta3.PromptChar = ' ';
            this.ta3.Size = new System.Drawing.Size(32, 22);
            this.ta3.TabIndex = 11;
            // 
            // ta2
            // 
            this.ta2.Location = new System.Drawing.Point(296, 80);
            this.ta2.Mask = "000";
            this.ta2.Name = "ta2";
            this.ta2.PromptChar = ' ';
            this.ta2.Size = new System.Drawing.Size(32, 22);
            this.ta2.TabIndex = 10;
            // 
            // ta1
            // 
            this.ta1.Location = new System.Drawing.Point(296, 40);
            this.ta1.Mask = "000";
            this.ta1.Name = "ta1";
            this.ta1.PromptChar = ' ';
            this.ta1.Size = new System.Drawing.Size(32, 22);
            this.ta1.TabIndex = 9;
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.Location = new System.Drawing.Point(16, 112);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(272, 40);
            this.label23.TabIndex = 4;
            this.label23.Text = "TA3 Timeout (1 - 999 seconds - default = 60)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label24.Location = new System.Drawing.Point(16, 72);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(272, 40);
            this.label24.TabIndex = 2;
            this.label24.Text = "TA2 Timeout (1 - 999 seconds - default = 2)";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Location = new System.Drawing.Point(16, 32);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(272, 40);
            this.label25.TabIndex = 0;
            this.label25.Text = "TA1 Timeout (1 - 999 seconds - default = 2)";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OK_button
            // 
            this.OK_button.Location = new System.Drawing.Point(456, 432);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(104, 40);
            this.OK_button.TabIndex = 4;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // Cancel_button
            // 
            this.Cancel_button.Location = new System.Drawing.Point(456, 472);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(104, 40);
            this.Cancel_button.TabIndex = 5;
            this.Cancel_button.Text = "Cancel";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // DLG_E84Debug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1021, 522);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.taGroupBox);
            this.Controls.Add(this.tpGroupBox);
            this.Controls.Add(this.lp2GroupBox);
            this.Controls.Add(this.lp1GroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DLG_E84Debug";
            this.Text = "DLG_E84Debug";
            this.Load += new System.EventHandler(this.DLG_E84Debug_Load);
            this.lp1GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lp1PowerON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1EsON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1EsOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Ho_AvblON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Ho_AvblOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_1ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_1OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_0ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VS_0OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ReadyON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ReadyOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VaON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1VaOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1U_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1U_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1L_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1L_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1GoON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1GoOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ContON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ContOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ComptON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ComptOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1BusyON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1BusyOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Tr_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Tr_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Am_AvblON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1Am_AvblOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_1ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_1OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_0ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1CS_0OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ValidON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp1ValidOFF)).EndInit();
            this.lp2GroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lp2PowerON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2EsON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2EsOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Ho_AvblON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Ho_AvblOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_1ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_1OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_0ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VS_0OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ReadyON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ReadyOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VaON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2VaOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2U_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2U_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2L_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2L_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2GoON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2GoOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ContON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ContOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ComptON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ComptOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2BusyON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2BusyOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Tr_ReqON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Tr_ReqOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Am_AvblON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2Am_AvblOFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_1ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_1OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_0ON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2CS_0OFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ValidON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lp2ValidOFF)).EndInit();
            this.tpGroupBox.ResumeLayout(false);
            this.tpGroupBox.PerformLayout();
            this.taGroupBox.ResumeLayout(false);
            this.taGroupBox.PerformLayout();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Each signal has an ON and an OFF picture at the same spot. Once its bit has been read,
        /// Update_debug_leds keeps exactly one of the pair visible. Both start visible, and the ON
        /// picture, added first, sits on top until the first tick.
        /// </summary>
        private System.Windows.Forms.GroupBox lp1GroupBox;
        /// <summary>
        /// The left-hand pictures, Valid down to Cont, stand for dbg_in bits 0x01 to 0x80 in that
        /// order, matching the column order of lpXcsOFF and lpXcsON.
        /// </summary>
        private System.Windows.Forms.PictureBox lp1ValidOFF;
        private System.Windows.Forms.PictureBox lp1ValidON;
        /// <summary>
        /// lp1PowerON has no OFF partner and no code here changes it, so it is always shown.
        /// </summary>
        private System.Windows.Forms.PictureBox lp1PowerON;
        /// <summary>
        /// The right-hand pictures, L_Req at the top down to Es, stand for dbg_out bits 0x01 to
        /// 0x80, matching the column order of lpXOFF and lpXON.
        /// </summary>
        private System.Windows.Forms.PictureBox lp1EsON;
        private System.Windows.Forms.PictureBox lp1EsOFF;
        private System.Windows.Forms.PictureBox lp1Ho_AvblON;
        private System.Windows.Forms.PictureBox lp1Ho_AvblOFF;
        private System.Windows.Forms.PictureBox lp1VS_1ON;
        private System.Windows.Forms.PictureBox lp1VS_1OFF;
        private System.Windows.Forms.PictureBox lp1VS_0ON;
        private System.Windows.Forms.PictureBox lp1VS_0OFF;
        private System.Windows.Forms.PictureBox lp1ReadyON;
        private System.Windows.Forms.PictureBox lp1ReadyOFF;
        private System.Windows.Forms.PictureBox lp1VaON;
        private System.Windows.Forms.PictureBox lp1VaOFF;
        private System.Windows.Forms.PictureBox lp1U_ReqON;
        private System.Windows.Forms.PictureBox lp1U_ReqOFF;
        private System.Windows.Forms.PictureBox lp1L_ReqON;
        private System.Windows.Forms.PictureBox lp1L_ReqOFF;
        /// <summary>
        /// The Go pair follows only bit 0x02 of dbg_ctrl.
        /// </summary>
        private System.Windows.Forms.PictureBox lp1GoON;
        private System.Windows.Forms.PictureBox lp1GoOFF;
        private System.Windows.Forms.PictureBox lp1ContON;
        private System.Windows.Forms.PictureBox lp1ContOFF;
        private System.Windows.Forms.PictureBox lp1ComptON;
        private System.Windows.Forms.PictureBox lp1ComptOFF;
        private System.Windows.Forms.PictureBox lp1BusyON;
        private System.Windows.Forms.PictureBox lp1BusyOFF;
        private System.Windows.Forms.PictureBox lp1Tr_ReqON;
        private System.Windows.Forms.PictureBox lp1Tr_ReqOFF;
        private System.Windows.Forms.PictureBox lp1Am_AvblON;
        private System.Windows.Forms.PictureBox lp1Am_AvblOFF;
        private System.Windows.Forms.PictureBox lp1CS_1ON;
        private System.Windows.Forms.PictureBox lp1CS_1OFF;
        private System.Windows.Forms.PictureBox lp1CS_0ON;
        private System.Windows.Forms.PictureBox lp1CS_0OFF;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// The click handlers pick a bit by comparing against these Name strings, so a button
        /// renamed in the designer no longer matches any bit.
        /// </summary>
        private System.Windows.Forms.Button lp1Es_button;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button lp1Ho_Avbl_button;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button lp1VS_1_button;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button lp1VS_0_button;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button lp1Ready_button;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button lp1Va_button;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button lp1U_Req_button;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button lp1L_Req_button;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// The LP2 box repeats the LP1 layout under the lp2 prefix. lp2_button_Click and row 1 of
        /// the lamp arrays use these controls.
        /// </summary>
        private System.Windows.Forms.GroupBox lp2GroupBox;
        private System.Windows.Forms.PictureBox lp2PowerON;
        private System.Windows.Forms.PictureBox lp2EsON;
        private System.Windows.Forms.PictureBox lp2EsOFF;
        private System.Windows.Forms.PictureBox lp2Ho_AvblON;
        private System.Windows.Forms.PictureBox lp2Ho_AvblOFF;
        private System.Windows.Forms.PictureBox lp2VS_1ON;
        private System.Windows.Forms.PictureBox lp2VS_1OFF;
        private System.Windows.Forms.PictureBox lp2VS_0ON;
        private System.Windows.Forms.PictureBox lp2VS_0OFF;
        private System.Windows.Forms.PictureBox lp2ReadyON;
        private System.Windows.Forms.PictureBox lp2ReadyOFF;
        private System.Windows.Forms.PictureBox lp2VaON;
        private System.Windows.Forms.PictureBox lp2VaOFF;
        private System.Windows.Forms.PictureBox lp2U_ReqON;
        private System.Windows.Forms.PictureBox lp2U_ReqOFF;
        private System.Windows.Forms.PictureBox lp2L_ReqON;
        private System.Windows.Forms.PictureBox lp2L_ReqOFF;
        private System.Windows.Forms.PictureBox lp2GoON;
        private System.Windows.Forms.PictureBox lp2GoOFF;
        private System.Windows.Forms.PictureBox lp2ContON;
        private System.Windows.Forms.PictureBox lp2ContOFF;
        private System.Windows.Forms.PictureBox lp2ComptON;
        private System.Windows.Forms.PictureBox lp2ComptOFF;
        private System.Windows.Forms.PictureBox lp2BusyON;
        private System.Windows.Forms.PictureBox lp2BusyOFF;
        private System.Windows.Forms.PictureBox lp2Tr_ReqON;
        private System.Windows.Forms.PictureBox lp2Tr_ReqOFF;
        private System.Windows.Forms.PictureBox lp2Am_AvblON;
        private System.Windows.Forms.PictureBox lp2Am_AvblOFF;
        private System.Windows.Forms.PictureBox lp2CS_1ON;
        private System.Windows.Forms.PictureBox lp2CS_1OFF;
        private System.Windows.Forms.PictureBox lp2CS_0ON;
        private System.Windows.Forms.PictureBox lp2CS_0OFF;
        private System.Windows.Forms.PictureBox lp2ValidON;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox lp2ValidOFF;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button lp2Es_button;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button lp2Ho_Avbl_button;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button lp2VS_1_button;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button lp2VS_0_button;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button lp2Ready_button;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button lp2Va_button;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button lp2U_Req_button;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button lp2L_Req_button;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox tpGroupBox;
        /// <summary>
        /// The "000" mask allows at most three digits, so any typed value is within 0 to 999 and
        /// fits the UInt16 setting.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox tp5;
        private System.Windows.Forms.MaskedTextBox tp4;
        private System.Windows.Forms.MaskedTextBox tp3;
        private System.Windows.Forms.MaskedTextBox tp2;
        private System.Windows.Forms.MaskedTextBox tp1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox taGroupBox;
        /// <summary>
        /// These use the same mask as the tp boxes and load from and save to the ta1 to ta3
        /// settings.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox ta3;
        private System.Windows.Forms.MaskedTextBox ta2;
        private System.Windows.Forms.MaskedTextBox ta1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// OK parses all eight boxes into the configuration and saves it. Cancel closes without
        /// saving them, but output bits already toggled stay as they were sent.
        /// </summary>
        private System.Windows.Forms.Button OK_button;
        private System.Windows.Forms.Button Cancel_button;
	}
}
