/*
 * A dialog that runs one of two level tests on the two units Proc.lp1 and Proc.lp2 and shows their
 * readings. The start and stop buttons set both units' state, and the visibility of the stop
 * buttons tells a 100 ms timer which test is running. On each tick, the timer checks whether each
 * unit's controller is idle. If it is, the timer copies that unit's latest level array into
 * read-only text boxes and queues the next request for that unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace NewInfoCenterApp
{
    public partial class DLG_RadioLevelTest : Form
    {
        public DLG_RadioLevelTest()
        {
            InitializeComponent();
            // Captured by the tick delegate, so it keeps its value across ticks. It chooses which
            // unit the radio test reads next, starting with LP1.
            int rxSel = 1;

            // Polls on a timer beside the form, every 100 ms, and stops with the form.
            System.Windows.Forms.Timer poll = new System.Windows.Forms.Timer();
            poll.Interval = 100;
            poll.Tick += delegate
            {

                // A visible stop button marks a running test. After Load, both stop buttons are
                // hidden, so ticks do nothing until a start button is clicked.
                if (stopEnergy_button.Visible)
                {
                    // LP1 is read only while its controller is idle, and 232 is then queued to it
                    // for the next reading.
                    if (Proc.lp1.cont.state == CONT_STATE.IDLE)
                    {
                        updateChannelLevels(1);
                        Proc.lp1.cont.QueueInsert(232);
                    }
                    // LP2 is served only on ticks when both controllers are idle, so a busy LP1
                    // also holds back LP2's display and request.
                    if (Proc.lp1.cont.state == CONT_STATE.IDLE && Proc.lp2.cont.state == CONT_STATE.IDLE)
                    {
                        updateChannelLevels(2);
                        Proc.lp2.cont.QueueInsert(232);
                    }
                }
                if (stopRadio_button.Visible)
                {
                    // The turn passes only after a read. If the chosen unit is busy, the same unit
                    // is tried again on the next tick, so the units alternate LP1, LP2, LP1 only
                    // as each becomes idle.
                    if (rxSel == 1)
                    {
                        if (Proc.lp1.cont.state == CONT_STATE.IDLE)
                        {
                            updateRadioLevels(1);
                            Proc.lp1.cont.QueueInsert(239);
                            rxSel = 2;
                        }
                    }
                    else
                    {
                        if (Proc.lp1.cont.state == CONT_STATE.IDLE && Proc.lp2.cont.state == CONT_STATE.IDLE)
                        {
                            updateRadioLevels(2);
                            Proc.lp2.cont.QueueInsert(239);
                            rxSel = 1;
                        }
                    }
                }
            };
            poll.Start();
            FormClosed += delegate { poll.Stop(); };
        }

        private void DLG_RadioLevelTest_Load(object sender, EventArgs e)
        {
            this.Font = Scaling.menuFont;
            Logging.Log("Entering Channel Level Test Screen");
            // Each start button shares its location with its stop button, so this visibility swap
            // decides which one the user sees and clicks.
            startEnergy_button.Visible = true;
            stopEnergy_button.Visible = false;
            stopEnergy_button.Enabled = false;
            startRadio_button.Visible = true;
            stopRadio_button.Visible = false;
            stopRadio_button.Enabled = false;

        }

        /// <summary>
        /// The radio start button is hidden so that the two tests cannot run at once. Both units
        /// enter the energy state together.
        /// </summary>
        private void startEnergy_button_Click(object sender, EventArgs e)
        {
            startEnergy_button.Visible = false;
            startEnergy_button.Enabled = false;
            stopEnergy_button.Visible = true;
            stopEnergy_button.Enabled = true;
            startRadio_button.Visible = false;
            startRadio_button.Enabled = false;

            Proc.lp1.state = LP_STATE.CHANNEL_LEVEL;
            Proc.lp2.state = LP_STATE.CHANNEL_LEVEL;
        }
        private void stopEnergy_button_Click(object sender, EventArgs e)
        {
            startEnergy_button.Visible = true;
            startEnergy_button.Enabled = true;
            stopEnergy_button.Visible = false;
            stopEnergy_button.Enabled = false;
            startRadio_button.Visible = true;
            startRadio_button.Enabled = true;

            // Both units are returned to TO_MANUAL_1, as the radio stop and the Close button also
            // do.
            Proc.lp1.state = LP_STATE.TO_MANUAL_1;
            Proc.lp2.state = LP_STATE.TO_MANUAL_1;
        }

        private void startRadio_button_Click(object sender, EventArgs e)
        {
            startRadio_button.Visible = false;
            startRadio_button.Enabled = false;
            stopRadio_button.Visible = true;
            stopRadio_button.Enabled = true;
            startEnergy_button.Visible = false;
            startEnergy_button.Enabled = false;

            Proc.lp1.state = LP_STATE.LEVEL_TEST;
            Proc.lp2.state = LP_STATE.LEVEL_TEST;
        }
        private void stopRadio_button_Click(object sender, EventArgs e)
        {
            startRadio_button.Visible = true;
            startRadio_button.Enabled = true;
            stopRadio_button.Visible = false;
            stopRadio_button.Enabled = false;
            startEnergy_button.Visible = true;
            startEnergy_button.Enabled = true;

            Proc.lp1.state = LP_STATE.TO_MANUAL_1;
            Proc.lp2.state = LP_STATE.TO_MANUAL_1;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            Proc.lp1.state = LP_STATE.TO_MANUAL_1;
            Proc.lp2.state = LP_STATE.TO_MANUAL_1;
            Close();
        }


        /// <summary>
        /// Any lp other than 1 or 2 writes nothing. Each box gets the level with a minus sign
        /// added, so chLevel[3] = 72 appears as "-72" in the channel 3 box.
        /// </summary>
        public void updateChannelLevels(int lp)
        {
            TextBox[,] channelDisplay = new TextBox[2, 16] {
                {ch0_lp1,   ch1_lp1,   ch2_lp1,   ch3_lp1,   ch4_lp1,   ch5_lp1,   ch6_lp1,   ch7_lp1,   ch8_lp1,   ch9_lp1,   ch10_lp1,  ch11_lp1,  ch12_lp1,  ch13_lp1,  ch14_lp1,  ch15_lp1},
                {ch0_lp2,   ch1_lp2,   ch2_lp2,   ch3_lp2,   ch4_lp2,   ch5_lp2,   ch6_lp2,   ch7_lp2,   ch8_lp2,   ch9_lp2,   ch10_lp2,  ch11_lp2,  ch12_lp2,  ch13_lp2,  ch14_lp2,  ch15_lp2}, };

            if (lp == 1)
            {
                for (int i = 0; i < 16; i++)
                    channelDisplay[0, i].Text = string.Format("-{0}", Proc.lp1.chLevel[i]);

            }
            if (lp == 2)
            {
                for (int i = 0; i < 16; i++)
                    channelDisplay[1, i].Text = string.Format("-{0}", Proc.lp2.chLevel[i]);

            }
        }

        private void updateRadioLevels(int lp)
        {
            // Each row holds four boxes per channel, for channels 0, 4 and 9, in the order PC
            // noise, Vib RX, Vib noise, PC RX. So index i maps to channel group i/4 and type i%4;
            // for example, index 5 goes to vibRxCh4.
            TextBox[,] channelTypeDisplay = new TextBox[2, 12] {
                {lp1pcNoiseCh0,   lp1vibRxCh0,   lp1vibNoiseCh0,   lp1pcRxCh0,   lp1pcNoiseCh4,   lp1vibRxCh4,   lp1vibNoiseCh4,   lp1pcRxCh4,   lp1pcNoiseCh9,   lp1vibRxCh9,   lp1vibNoiseCh9,   lp1pcRxCh9, },
                {lp2pcNoiseCh0,   lp2vibRxCh0,   lp2vibNoiseCh0,   lp2pcRxCh0,   lp2pcNoiseCh4,   lp2vibRxCh4,   lp2vibNoiseCh4,   lp2pcRxCh4,   lp2pcNoiseCh9,   lp2vibRxCh9,   lp2vibNoiseCh9,   lp2pcRxCh9, }, };

            if (lp == 1)
            {
                for (int i = 0; i < 12; i++)
                    channelTypeDisplay[0, i].Text = string.Format("-{0}", Proc.lp1.chLevelTest[i]);
            }
            if (lp == 2)
            {
                for (int i = 0; i < 12; i++)
                    channelTypeDisplay[1, i].Text = string.Format("-{0}", Proc.lp2.chLevelTest[i]);
            }
        }
    }
}
