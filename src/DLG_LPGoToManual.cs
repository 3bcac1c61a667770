using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Asks whether a load port goes to manual mode. The answer goes to lp.dlgResponse: 1 yes, 2 no
    /// (also when the box is closed otherwise).
    /// </summary>
    public partial class DLG_LPGoToManual : Form
    {
        private LoadPort lp;

        public DLG_LPGoToManual(LoadPort lp)
        {
            InitializeComponent();
            this.lp = lp;
            this.Font = Scaling.menuFont;
            this.Text = lp.lpStr + " Manual Mode";
            this.msg.Text = "Put " + lp.lpStr + " in Manual Mode?";
            this.Location = new Point(lp.errLocX, lp.errLocY);
        }

        private void yes_Button_Click(object sender, EventArgs e)
        {
            lp.dlgResponse = 1;
            Close();
        }

        private void no_Button_Click(object sender, EventArgs e)
        {
            lp.dlgResponse = 2;
            Close();
        }

        private void DLG_LPGoToManual_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lp.dlgResponse == 0) lp.dlgResponse = 2;
        }
    }
}
