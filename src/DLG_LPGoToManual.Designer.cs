namespace NewInfoCenterApp
{
    partial class DLG_LPGoToManual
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.msg = new System.Windows.Forms.Label();
            this.yes_Button = new System.Windows.Forms.Button();
            this.no_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // msg
            // 
            this.msg.Location = new System.Drawing.Point(12, 12);
            this.msg.Name = "msg";
            this.msg.Size = new System.Drawing.Size(320, 60);
            this.msg.TabIndex = 0;
            this.msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // yes_Button
            // 
            this.yes_Button.Location = new System.Drawing.Point(40, 80);
            this.yes_Button.Name = "yes_Button";
            this.yes_Button.Size = new System.Drawing.Size(120, 30);
            this.yes_Button.TabIndex = 1;
            this.yes_Button.Text = "Yes";
            this.yes_Button.UseVisualStyleBackColor = true;
            this.yes_Button.Click += new System.EventHandler(this.yes_Button_Click);
            // 
            // no_Button
            // 
            this.no_Button.Location = new System.Drawing.Point(184, 80);
            this.no_Button.Name = "no_Button";
            this.no_Button.Size = new System.Drawing.Size(120, 30);
            this.no_Button.TabIndex = 2;
            this.no_Button.Text = "No";
            this.no_Button.UseVisualStyleBackColor = true;
            this.no_Button.Click += new System.EventHandler(this.no_Button_Click);
            // 
            // DLG_LPGoToManual
            // 
            this.ClientSize = new System.Drawing.Size(344, 122);
            this.Controls.Add(this.msg);
            this.Controls.Add(this.yes_Button);
            this.Controls.Add(this.no_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLG_LPGoToManual";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLG_LPGoToManual_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label msg;
        private System.Windows.Forms.Button yes_Button;
        private System.Windows.Forms.Button no_Button;
    }
}
