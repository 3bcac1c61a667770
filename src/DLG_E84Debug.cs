/*
 * A debug dialog that shows and drives the E84 signal lines of two load ports, lp1 and lp2. On
 * load it puts both ports into E84_DEBUG state, queues "ene84 0 " to each, fills the timeout boxes
 * from Configuration.config and primes the cached bytes. A 100 ms timer then calls
 * Update_debug_leds, which compares each port's live dbg_in, dbg_out and dbg_ctrl with the cached
 * copies and redraws lamps only where bits changed. Output buttons toggle one bit of the live
 * dbg_out and queue a "wre84" command carrying the whole byte. OK parses the boxes, saves the
 * configuration once and closes the dialog; Cancel only closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
	public partial class DLG_E84Debug : System.Windows.Forms.Form
	{
        /// <summary>
        /// These six fields hold the last byte drawn for each port, so Update_debug_leds can find
        /// which bits changed since the previous tick.
        /// </summary>
        public byte lp1_out = 0xff;
        public byte lp2_out = 0xff;
        public byte lp1_in = 0xff;
        public byte lp2_in = 0xff;
        public byte lp1_ctrl = 0xff;
        public byte lp2_ctrl = 0xff;

        /// <summary>
        /// This is a Windows Forms timer, so its Tick runs on the UI thread and may set Visible on
        /// the picture boxes directly.
        /// </summary>
        private Timer ledTimer;

		//==================================================================================================================
		// Constructor
		//==================================================================================================================
		//

		public DLG_E84Debug()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            
            // The timer starts in the constructor and refreshes the lamps every 100 ms until the
            // form closes.
            ledTimer = new Timer();
            ledTimer.Interval = 100;
            ledTimer.Tick += delegate { Update_debug_leds(); };
            ledTimer.Start();
            // Stopping on FormClosed ends the redraws, so no tick touches the form's controls
            // after it closes.
            FormClosed += delegate { ledTimer.Stop(); };

		}

		//==================================================================================================================
		// Form Loaded
		//==================================================================================================================
		//
		private void DLG_E84Debug_Load (object sender, System.EventArgs e)
		{
            Font = Scaling.menuFont;

            Logging.Log("Entering E84 Debug Control");


            // Both ports get the same state change and command, each on its own spc queue.
            Proc.lp1.state = LP_STATE.E84_DEBUG;
            Proc.lp1.spc.QueueInsert("ene84 0 ");

            Proc.lp2.state = LP_STATE.E84_DEBUG;
            Proc.lp2.spc.QueueInsert("ene84 0 ");

            // Each box has the mask "000", so it shows at most three digits of the stored value.
            tp1.Text = Configuration.config.tp1.ToString();
            tp2.Text = Configuration.config.tp2.ToString();
            tp3.Text = Configuration.config.tp3.ToString();
            tp4.Text = Configuration.config.tp4.ToString();
            tp5.Text = Configuration.config.tp5.ToString();

            ta1.Text = Configuration.config.ta1.ToString();
            ta2.Text = Configuration.config.ta2.ToString();
            ta3.Text = Configuration.config.ta3.ToString();

            // XOR with 0xff stores the complement of the live byte, so every bit differs on the
            // first tick and every lamp gets drawn. For example, dbg_in 0x05 gives a cached 0xFA,
            // and the next diff is 0x05 ^ 0xFA = 0xFF.
            lp1_out ^= Proc.lp1.spc.dbg_out;
            lp2_out ^= Proc.lp2.spc.dbg_out;

            lp1_in ^= Proc.lp1.spc.dbg_in;
            lp2_in ^= Proc.lp2.spc.dbg_in;

            lp1_ctrl ^= Proc.lp1.spc.dbg_ctrl;
            lp2_ctrl ^= Proc.lp2.spc.dbg_ctrl;

		}

        /// <summary>
        /// The bit order runs from L_REQ at 0x01 to ES at 0x80. This is the same column order as
        /// the lpXOFF and lpXON rows in Update_debug_leds, so a button's bit lights the lamp beside
        /// it.
        /// </summary>
        private void lp1_button_Click(object sender, System.EventArgs e)
        {
            int bit = 0;

            Control ctl = (Control)sender;

            if (ctl.Name == "lp1L_Req_button")
                bit = 0x01;
            else if (ctl.Name == "lp1U_Req_button")
                bit = 0x02;
            else if (ctl.Name == "lp1Va_button")
                bit = 0x04;
            else if (ctl.Name == "lp1Ready_button")
                bit = 0x08;
            else if (ctl.Name == "lp1VS_0_button")
                bit = 0x10;
            else if (ctl.Name == "lp1VS_1_button")
                bit = 0x20;
            else if (ctl.Name == "lp1Ho_Avbl_button")
                bit = 0x40;
            else if (ctl.Name == "lp1Es_button")
                bit = 0x80;

            // The bit is toggled in place in the shared dbg_out through ref. The lamp is not
            // changed here: the next timer tick sees the new byte and redraws it.
            if (ToolBox.isByteBitSet(Proc.lp1.spc.dbg_out, (byte)bit))
                ToolBox.clearBitInByte(ref Proc.lp1.spc.dbg_out, (byte)bit);
            else
                ToolBox.setBitInByte(ref Proc.lp1.spc.dbg_out, (byte)bit);

            // The whole byte is sent, not only the changed bit. For example, dbg_out 0x00 and a VA
            // click give 0x04 and the queued text "wre84  04 ", with two spaces because the
            // literal already ends in one.
            Proc.lp1.spc.QueueInsert(String.Format("{0} {1:X2} ", "wre84 ", Proc.lp1.spc.dbg_out));

        }

        /// <summary>
        /// This mirrors lp1_button_Click for the second port, but holds the bit as a byte.
        /// </summary>
        private void lp2_button_Click(object sender, System.EventArgs e)
        {
            byte bit = 0;

            Control ctl = (Control)sender;

            if (ctl.Name == "lp2L_Req_button")
                bit = 0x01;
            else if (ctl.Name == "lp2U_Req_button")
                bit = 0x02;
            else if (ctl.Name == "lp2Va_button")
                bit = 0x04;
            else if (ctl.Name == "lp2Ready_button")
                bit = 0x08;
            else if (ctl.Name == "lp2VS_0_button")
                bit = 0x10;
            else if (ctl.Name == "lp2VS_1_button")
                bit = 0x20;
            else if (ctl.Name == "lp2Ho_Avbl_button")
                bit = 0x40;
            else if (ctl.Name == "lp2Es_button")
                bit = 0x80;

            if (ToolBox.isByteBitSet(Proc.lp2.spc.dbg_out, bit))
                ToolBox.clearBitInByte(ref Proc.lp2.spc.dbg_out, bit);
            else
                ToolBox.setBitInByte(ref Proc.lp2.spc.dbg_out, bit);

            Proc.lp2.spc.QueueInsert(String.Format("{0} {1:X2} ", "wre84 ", Proc.lp2.spc.dbg_out));
        }

        private void OK_button_Click(object sender, System.EventArgs e)
        {
            // A box that does not parse (blank, not a number or too large) keeps the stored value.
            UInt16 t;
            // The mask allows up to three digits, so any value from 0 to 999 that parses is
            // stored.
            if (UInt16.TryParse(tp1.Text, out t)) Configuration.config.tp1 = t;
            if (UInt16.TryParse(tp2.Text, out t)) Configuration.config.tp2 = t;
            if (UInt16.TryParse(tp3.Text, out t)) Configuration.config.tp3 = t;
            if (UInt16.TryParse(tp4.Text, out t)) Configuration.config.tp4 = t;
            if (UInt16.TryParse(tp5.Text, out t)) Configuration.config.tp5 = t;

            if (UInt16.TryParse(ta1.Text, out t)) Configuration.config.ta1 = t;
            if (UInt16.TryParse(ta2.Text, out t)) Configuration.config.ta2 = t;
            if (UInt16.TryParse(ta3.Text, out t)) Configuration.config.ta3 = t;

            // Saving runs once, after all eight boxes are read.
            Configuration.SaveCurrentConfiguration();

            // Close raises FormClosed, which stops ledTimer.
            this.Close();
        }

        private void Cancel_button_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rows of each array are ports, with row 0 for lp1 and row 1 for lp2. Column i is bit i.
        /// Each lamp is an OFF and an ON picture stacked at the same spot, and exactly one of the
        /// pair is made visible. dbg_in drives the VALID-to-CONT column and dbg_out drives the
        /// L_REQ-to-ES column.
        /// </summary>
        public void Update_debug_leds()
        {
            PictureBox[,] lpXcsOFF = {{lp1ValidOFF,lp1CS_0OFF,lp1CS_1OFF,lp1Am_AvblOFF,lp1Tr_ReqOFF,lp1BusyOFF,lp1ComptOFF,lp1ContOFF},
                                 {lp2ValidOFF,lp2CS_0OFF,lp2CS_1OFF,lp2Am_AvblOFF,lp2Tr_ReqOFF,lp2BusyOFF,lp2ComptOFF,lp2ContOFF}};

            PictureBox[,] lpXcsON  = {{lp1ValidON,lp1CS_0ON,lp1CS_1ON,lp1Am_AvblON,lp1Tr_ReqON,lp1BusyON,lp1ComptON,lp1ContON},
                                 {lp2ValidON,lp2CS_0ON,lp2CS_1ON,lp2Am_AvblON,lp2Tr_ReqON,lp2BusyON,lp2ComptON,lp2ContON}};

            PictureBox[,] lpXOFF  = {{lp1L_ReqOFF,lp1U_ReqOFF,lp1VaOFF,lp1ReadyOFF,lp1VS_0OFF,lp1VS_1OFF,lp1Ho_AvblOFF,lp1EsOFF},
                                 {lp2L_ReqOFF,lp2U_ReqOFF,lp2VaOFF,lp2ReadyOFF,lp2VS_0OFF,lp2VS_1OFF,lp2Ho_AvblOFF,lp2EsOFF}};

            PictureBox[,] lpXON   = {{lp1L_ReqON,lp1U_ReqON,lp1VaON,lp1ReadyON,lp1VS_0ON,lp1VS_1ON,lp1Ho_AvblON,lp1EsON},
                                 {lp2L_ReqON,lp2U_ReqON,lp2VaON,lp2ReadyON,lp2VS_0ON,lp2VS_1ON,lp2Ho_AvblON,lp2EsON}};

            int i;
            byte diff;

            // XOR marks changed bits, and the cache is updated before the loop. For example,
            // cached 0x01 and live 0x03 give diff 0x02, so only column 1 (CS_0) is redrawn, and it
            // turns ON.
            diff = (byte)(Proc.lp1.spc.dbg_in ^ lp1_in);
            lp1_in = Proc.lp1.spc.dbg_in;

            for (i = 0; i < 8; i++)
            {
                if (ToolBox.isByteBitSet(diff, (byte)(1 << i)))
                {
                    if (ToolBox.isByteBitSet(lp1_in, (byte)(1 << i)))
                    {
                        lpXcsOFF[0, i].Visible = false;
                        lpXcsON[0, i].Visible = true; 
                    }
                    else
                    {
                        lpXcsOFF[0, i].Visible = true;
                        lpXcsON[0, i].Visible = false;
                    }
                }
            }
 
           
            diff = (byte)(Proc.lp1.spc.dbg_out ^ lp1_out);
            lp1_out = Proc.lp1.spc.dbg_out;

            for (i = 0; i < 8; i++)
            {
                if (ToolBox.isByteBitSet(diff, (byte)(1 << i)))
                {
                    if (ToolBox.isByteBitSet(lp1_out, (byte)(1 << i)))
                    {
                        lpXOFF[0, i].Visible = false;
                        lpXON[0, i].Visible = true;
                    }
                    else
                    {
                        lpXOFF[0, i].Visible = true;
                        lpXON[0, i].Visible = false;
                    }
                }
            }


            // Only bit 0x02 of dbg_ctrl is shown, as the GO lamp, and the other bits of dbg_ctrl
            // are not shown. The POWER picture has no OFF partner and is never changed here.
            diff = (byte)(Proc.lp1.spc.dbg_ctrl ^ lp1_ctrl);
            lp1_ctrl = Proc.lp1.spc.dbg_ctrl;

            if(ToolBox.isByteBitSet(diff, 0x02))
            {
                if (ToolBox.isByteBitSet(lp1_ctrl, 0x02))
                {
                    lp1GoOFF.Visible = false;
                    lp1GoON.Visible = true;
                }
                else
                {
                    lp1GoOFF.Visible = true;
                    lp1GoON.Visible = false;
                }
            }


            // The second port repeats the same three steps using row 1 and the lp2 caches.
            diff = (byte)(Proc.lp2.spc.dbg_in ^ lp2_in);
            lp2_in = Proc.lp2.spc.dbg_in;

            for (i = 0; i < 8; i++)
            {
                if (ToolBox.isByteBitSet(diff, (byte)(1 << i)))
                {
                    if (ToolBox.isByteBitSet(lp2_in, (byte)(1 << i)))
                    {
                        lpXcsOFF[1, i].Visible = false;
                        lpXcsON[1, i].Visible = true;
                    }
                    else
                    {
                        lpXcsOFF[1, i].Visible = true;
                        lpXcsON[1, i].Visible = false;
                    }
                }
            }


            diff = (byte)(Proc.lp2.spc.dbg_out ^ lp2_out);
            lp2_out = Proc.lp2.spc.dbg_out;

            for (i = 0; i < 8; i++)
            {
                if (ToolBox.isByteBitSet(diff, (byte)(1 << i)))
                {
                    if (ToolBox.isByteBitSet(lp2_out, (byte)(1 << i)))
                    {
                        lpXOFF[1, i].Visible = false;
                        lpXON[1, i].Visible = true;
                    }
                    else
                    {
                        lpXOFF[1, i].Visible = true;
                        lpXON[1, i].Visible = false;
                    }
                }
            }


            diff = (byte)(Proc.lp2.spc.dbg_ctrl ^ lp2_ctrl);
            lp2_ctrl = Proc.lp2.spc.dbg_ctrl;

            if (ToolBox.isByteBitSet(diff, 0x02))
            {
                if (ToolBox.isByteBitSet(lp2_ctrl, 0x02))
                {
                    lp2GoOFF.Visible = false;
                    lp2GoON.Visible = true;
                }
                else
                {
                    lp2GoOFF.Visible = true;
                    lp2GoON.Visible = false;
                }
            }

        }
    }
}
