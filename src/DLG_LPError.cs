using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    /// <summary>
    /// Error box of one load port. The answer goes to lp.errorResponse: 1 retry, 2 go to manual mode.
    /// A port that could not be opened (LP_DISABLED_ERROR) only offers OK.
    /// </summary>
    public partial class DLG_LPError : Form
    {
        private LoadPort lp;

        public DLG_LPError(LoadPort lp)
        {
            InitializeComponent();
            this.lp = lp;
            this.Font = Scaling.menuFont;
            this.Text = lp.lpStr + " Error";
            this.msg.Text = lp.errorStr;
            this.Location = new Point(lp.errLocX, lp.errLocY);

            bool disabled = (lp.error == ERROR_CODE.LP_DISABLED_ERROR);
            OK_Button.Visible = disabled;
            retry_Button.Visible = !disabled;
            manual_Button.Visible = !disabled;
        }

        private void retry_Button_Click(object sender, EventArgs e)
        {
            lp.errorResponse = 1;
            Close();
        }

        private void manual_Button_Click(object sender, EventArgs e)
        {
            lp.errorResponse = 2;
            Close();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            Close();
        }

        /* closing without a choice counts as retry */
        private void DLG_LPError_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (lp.errorResponse == 0) lp.errorResponse = 1;
        }
    }
}
