/*
 * Tests that open the Tools menu dialogs from the main screen, drive their controls through
 * App.Run, and check both the device traffic and the saved settings. Device.Send feeds lines to
 * the app, and Device.WaitFor after Device.Mark waits for a line the app sends back. Each test
 * starts from Ready and leaves both ports back in those ready states.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NewInfoCenterApp;
using Xunit;

namespace NewInfoCenterApp.Tests
{
    /* The Tools dialogs against the device stand-in */
    public class ToolsTests
    {
        static MainScreen Ready()
        {
            MainScreen ms = App.Ports();
            // Waits until lp1 is ready to unload and lp2 ready to load, so every test starts from
            // the same port states.
            App.WaitUntil(() => Proc.lp1.state == LP_STATE.READY_FOR_UNLOAD && Proc.lp2.state == LP_STATE.READY_FOR_LOAD, 40, "ports ready");
            return ms;
        }

        static T Control<T>(Form f, string name)
        {
            return App.Field<T>(f, name);
        }

        [Fact]
        public void E84DebugShowsTheSignalsTogglesAnOutputAndSavesTheTimings()
        {
            MainScreen ms = Ready();
            // Stored before the dialog opens so that the blank tp3 box later can be checked
            // against this value.
            Configuration.config.tp3 = 7;                                // a stored timeout
            Device.Send("lp1 e84 1F 02");                                // VALID CS_0 CS_1 AM_AVBL TR_REQ, GO
            Form f = App.Open(App.Field<ToolStripMenuItem>(ms, "e84DebugToolStripMenuItem"), "DLG_E84Debug");

            App.WaitUntil(() => App.Run(() => Control<PictureBox>(f, "lp1Tr_ReqON").Visible && Control<PictureBox>(f, "lp1GoON").Visible), 10, "input lamps");
            // BUSY is not among the inputs sent above, so its lamp must stay off.
            Assert.True(App.Run(() => Control<PictureBox>(f, "lp1BusyOFF").Visible));

            // The mark makes WaitFor match only lines sent after the click, not older traffic.
            int mark = Device.Mark();
            App.Run(() => Control<Button>(f, "lp1L_Req_button").PerformClick());
            Device.WaitFor("lp1 spc wre84 01", mark, 10);
            App.WaitUntil(() => App.Run(() => Control<PictureBox>(f, "lp1L_ReqON").Visible), 10, "output lamp");

            // Both edits and OK run in one call, so OK saves them together into Settings.cfg.
            App.Run(() => { Control<MaskedTextBox>(f, "tp4").Text = "45"; Control<MaskedTextBox>(f, "tp3").Text = ""; Control<Button>(f, "OK_button").PerformClick(); });
            string[] settings = File.ReadAllLines(Path.Combine(App.Dir, "Settings.cfg"));
            Assert.Contains("tp4=45", settings);
            Assert.Contains("tp3=7", settings);                          // a blank box keeps it
            App.WaitUntil(() => Proc.lp1.state == LP_STATE.READY_FOR_UNLOAD && Proc.lp2.state == LP_STATE.READY_FOR_LOAD, 40, "ports back in automatic operation");
            // Clears the lp1 inputs so later tests start without them.
            Device.Send("lp1 e84 00 00");
        }

        [Fact]
        public void RadioLevelTestShowsTheChannelAndRadioLevels()
        {
            MainScreen ms = Ready();
            Form f = App.Open(App.Field<ToolStripMenuItem>(ms, "radioLevelTestToolStripMenuItem"), "DLG_RadioLevelTest");
            try
            {
                App.Run(() => Control<Button>(f, "startEnergy_button").PerformClick());
                // The two texts are joined, so "-55-55" means each port shows -55.
                App.WaitUntil(() => App.Run(() => Control<System.Windows.Forms.TextBox>(f, "ch15_lp1").Text + Control<System.Windows.Forms.TextBox>(f, "ch15_lp2").Text) == "-55-55", 2, "channel levels of both ports");
                App.Run(() => Control<Button>(f, "stopEnergy_button").PerformClick());

                App.Run(() => Control<Button>(f, "startRadio_button").PerformClick());
                App.WaitUntil(() => App.Run(() => Control<System.Windows.Forms.TextBox>(f, "lp2pcRxCh9").Text) == "-71", 10, "radio levels");
            }
            finally
            {
                // In finally so the dialog closes even when a wait fails.
                App.Run(() => Control<Button>(f, "OK_button").PerformClick());
            }
            // the ports end in manual mode; the AUTO/MAN button takes them back
            App.WaitUntil(() => Proc.lp1.state == LP_STATE.MANUAL && Proc.lp2.state == LP_STATE.MANUAL, 20, "manual mode");
            // Each port is switched back separately, and Ready then waits for both ready states.
            App.BackToAuto(Proc.lp1);
            App.BackToAuto(Proc.lp2);
            Ready();
        }
    }
}
