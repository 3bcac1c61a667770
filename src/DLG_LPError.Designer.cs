namespace NewInfoCenterApp
{
    partial class DLG_LPError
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
            this.retry_Button = new System.Windows.Forms.Button();
            this.manual_Button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // msg
            // 
            this.msg.Location = new System.Drawing.Point(12, 12);
            this.msg.Name = "msg";
            this.msg.Size = new System.Drawing.Size(420, 90);
            this.msg.TabIndex = 0;
            this.msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // retry_Button
            // 
            this.retry_Button.Location = new System.Drawing.Point(80, 110);
            this.retry_Button.Name = "retry_Button";
            this.retry_Button.Size = new System.Drawing.Size(130, 30);
            this.retry_Button.TabIndex = 1;
            this.retry_Button.Text = "Retry";
            this.retry_Button.UseVisualStyleBackColor = true;
            this.retry_Button.Click += new System.EventHandler(this.retry_Button_Click);
            // 
            // manual_Button
            // 
            this.manual_Button.Location = new System.Drawing.Point(234, 110);
            this.manual_Button.Name = "manual_Button";
            this.manual_Button.Size = new System.Drawing.Size(130, 30);
            this.manual_Button.TabIndex = 2;
            this.manual_Button.Text = "Manual Mode";
            this.manual_Button.UseVisualStyleBackColor = true;
            this.manual_Button.Click += new System.EventHandler(this.manual_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new System.Drawing.Point(157, 110);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(130, 30);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // DLG_LPError
            // 
            this.ClientSize = new System.Drawing.Size(444, 152);
            this.Controls.Add(this.msg);
            this.Controls.Add(this.retry_Button);
            this.Controls.Add(this.manual_Button);
            this.Controls.Add(this.OK_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLG_LPError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DLG_LPError_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label msg;
        private System.Windows.Forms.Button retry_Button;
        private System.Windows.Forms.Button manual_Button;
        private System.Windows.Forms.Button OK_Button;
    }
}
