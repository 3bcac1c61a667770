/*
 * Works as a replacement for MessageBox: the constructor takes a title, a message and a
 * MessageBoxButtons value, applies the shared Scaling fonts, wraps the message label to the form's
 * width, stacks the button rows below it and then shows only the buttons that the value names.
 * Each click handler stores its own DialogResult and closes the form, so a caller that opens it
 * with ShowDialog gets the chosen button as the return value. The order of steps in the
 * constructor matters: the fonts and text must be set before the label sizes itself, and the label
 * must be sized before the buttons are placed under it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NewInfoCenterApp
{
    public partial class DLG_Error : Form
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the controls; the font assignments
        /// that follow then replace the designer's fonts.
        /// </summary>
        public DLG_Error(string title, string msg, MessageBoxButtons b) {
            InitializeComponent();
            this.Font = Scaling.menuFont;
            this.msg.Font = Scaling.menuFont;
            this.Text = title;
            this.msg.Text = msg;
            // Setting the same minimum and maximum width, with a height of 0, fixes the label's
            // width and leaves its height open. With AutoSize on, the label then grows downward to
            // fit wrapped text, for example to 420 pixels wide on a 460-pixel form.
            this.msg.MaximumSize = new System.Drawing.Size(this.Width - 40, 0);
            this.msg.MinimumSize = new System.Drawing.Size(this.Width - 40, 0);
            // AutoSize is switched on only after the font, text and width limits are set, so the
            // msg.Height read below is the height of the wrapped text.
            this.msg.AutoSize = true;
            abort_Button.Font = Scaling.buttonFont;
            retry_Button.Font = Scaling.buttonFont;
            ignore_Button.Font = Scaling.buttonFont;
            OK_Button.Font = Scaling.buttonFont;
            yes_Button.Font = Scaling.buttonFont;
            no_Button.Font = Scaling.buttonFont;
            cancel_Button.Font = Scaling.buttonFont;

            //button positioining...
            abort_Button.Top = this.msg.Top + this.msg.Height + 15;
            // All the buttons except Cancel share one row 15 pixels below the label. Only Top is
            // changed here, so each button keeps its designer Left position.
            retry_Button.Top = this.msg.Top + this.msg.Height + 15;
            ignore_Button.Top = this.msg.Top + this.msg.Height + 15;
            OK_Button.Top = this.msg.Top + this.msg.Height + 15;
            yes_Button.Top = this.msg.Top + this.msg.Height + 15;
            no_Button.Top = this.msg.Top + this.msg.Height + 15;
            // Cancel sits on a second row, one button height plus another 15-pixel gap lower. With
            // msg at Top 11 and Height 142, the first row is at 168 and Cancel is at 168 + 30 + 15
            // = 213.
            cancel_Button.Top = this.msg.Top + this.msg.Height + 15 + retry_Button.Height + 15;
            // The form's height is measured from Cancel's bottom, 243 + 50 = 293 in the example
            // above, so room for the second row is kept whichever buttons end up visible.
            this.Height = cancel_Button.Bottom + 50;


            // Each case hides and disables every button it doesn't use. A value that has no case
            // here leaves all seven buttons as the designer created them.
            switch (b) { 
                case MessageBoxButtons.AbortRetryIgnore:
                    abort_Button.Enabled = true;
                    abort_Button.Visible = true;
                    retry_Button.Enabled = true;
                    retry_Button.Visible = true;
                    ignore_Button.Enabled = true;
                    ignore_Button.Visible = true;
                    OK_Button.Enabled = false;
                    OK_Button.Visible = false;
                    cancel_Button.Enabled = false;
                    cancel_Button.Visible = false;
                    yes_Button.Enabled = false;
                    yes_Button.Visible = false;
                    no_Button.Enabled = false;
                    no_Button.Visible = false;
                    break;
                case MessageBoxButtons.OK:
                    abort_Button.Enabled = false;
                    abort_Button.Visible = false;
                    retry_Button.Enabled = false;
                    retry_Button.Visible = false;
                    ignore_Button.Enabled = false;
                    ignore_Button.Visible = false;
                    OK_Button.Enabled = true;
                    OK_Button.Visible = true;
                    cancel_Button.Enabled = false;
                    cancel_Button.Visible = false;
                    yes_Button.Enabled = false;
                    yes_Button.Visible = false;
                    no_Button.Enabled = false;
                    no_Button.Visible = false;
                    break;
                case MessageBoxButtons.OKCancel:
                    abort_Button.Enabled = false;
                    abort_Button.Visible = false;
                    retry_Button.Enabled = false;
                    retry_Button.Visible = false;
                    ignore_Button.Enabled = false;
                    ignore_Button.Visible = false;
                    OK_Button.Enabled = true;
                    OK_Button.Visible = true;
                    cancel_Button.Enabled = true;
                    cancel_Button.Visible = true;
                    yes_Button.Enabled = false;
                    yes_Button.Visible = false;
                    no_Button.Enabled = false;
                    no_Button.Visible = false;
                    break;
                case MessageBoxButtons.RetryCancel:
                    abort_Button.Enabled = false;
                    abort_Button.Visible = false;
                    retry_Button.Enabled = true;
                    retry_Button.Visible = true;
                    ignore_Button.Enabled = false;
                    ignore_Button.Visible = false;
                    OK_Button.Enabled = false;
                    OK_Button.Visible = false;
                    cancel_Button.Enabled = true;
                    cancel_Button.Visible = true;
                    yes_Button.Enabled = false;
                    yes_Button.Visible = false;
                    no_Button.Enabled = false;
                    no_Button.Visible = false;
                    break;
                case MessageBoxButtons.YesNo:
                    abort_Button.Enabled = false;
                    abort_Button.Visible = false;
                    retry_Button.Enabled = false;
                    retry_Button.Visible = false;
                    ignore_Button.Enabled = false;
                    ignore_Button.Visible = false;
                    OK_Button.Enabled = false;
                    OK_Button.Visible = false;
                    cancel_Button.Enabled = false;
                    cancel_Button.Visible = false;
                    yes_Button.Enabled = true;
                    yes_Button.Visible = true;
                    no_Button.Enabled = true;
                    no_Button.Visible = true;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    abort_Button.Enabled = false;
                    abort_Button.Visible = false;
                    retry_Button.Enabled = false;
                    retry_Button.Visible = false;
                    ignore_Button.Enabled = false;
                    ignore_Button.Visible = false;
                    OK_Button.Enabled = false;
                    OK_Button.Visible = false;
                    cancel_Button.Enabled = true;
                    cancel_Button.Visible = true;
                    yes_Button.Enabled = true;
                    yes_Button.Visible = true;
                    no_Button.Enabled = true;
                    no_Button.Visible = true;
                    break;
            
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // The result is set before Close is called, so it is already in place when ShowDialog
            // returns to the caller. The other handlers follow the same pattern with their own
            // result.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancel is shown by the OKCancel, RetryCancel and YesNoCancel cases.
        /// </summary>
        private void cancel_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Yes and No are shown only by the YesNo and YesNoCancel cases.
        /// </summary>
        private void yes_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void no_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        /// <summary>
        /// Abort and Ignore are shown only by the AbortRetryIgnore case.
        /// </summary>
        private void abort_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void retry_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ignore_Button_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        /// <summary>
        /// Wired to Load by the designer but empty; all setup happens in the constructor.
        /// </summary>
        private void DLG_Error_Load(object sender, EventArgs e)
        {

        }
    }
}
