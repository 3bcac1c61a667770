namespace NewInfoCenterApp
{
    partial class DLG_Register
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
            this.licenceLabel = new System.Windows.Forms.Label();
            this.licenceBox = new System.Windows.Forms.TextBox();
            this.companyLabel = new System.Windows.Forms.Label();
            this.companyBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailBox = new System.Windows.Forms.TextBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // licenceLabel
            // 
            this.licenceLabel.Location = new System.Drawing.Point(12, 15);
            this.licenceLabel.Name = "licenceLabel";
            this.licenceLabel.Size = new System.Drawing.Size(120, 20);
            this.licenceLabel.Text = "Licence Number";
            // 
            // licenceBox
            // 
            this.licenceBox.Location = new System.Drawing.Point(140, 12);
            this.licenceBox.Name = "licenceBox";
            this.licenceBox.Size = new System.Drawing.Size(260, 20);
            this.licenceBox.TabIndex = 0;
            // 
            // companyLabel
            // 
            this.companyLabel.Location = new System.Drawing.Point(12, 45);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Size = new System.Drawing.Size(120, 20);
            this.companyLabel.Text = "Company";
            // 
            // companyBox
            // 
            this.companyBox.Location = new System.Drawing.Point(140, 42);
            this.companyBox.Name = "companyBox";
            this.companyBox.Size = new System.Drawing.Size(260, 20);
            this.companyBox.TabIndex = 1;
            // 
            // emailLabel
            // 
            this.emailLabel.Location = new System.Drawing.Point(12, 75);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(120, 20);
            this.emailLabel.Text = "E-mail";
            // 
            // emailBox
            // 
            this.emailBox.Location = new System.Drawing.Point(140, 72);
            this.emailBox.Name = "emailBox";
            this.emailBox.Size = new System.Drawing.Size(260, 20);
            this.emailBox.TabIndex = 2;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(140, 105);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(120, 30);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            // 
            // cancel_Button
            // 
            this.cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_Button.Location = new System.Drawing.Point(280, 105);
            this.cancel_Button.Name = "cancel_Button";
            this.cancel_Button.Size = new System.Drawing.Size(120, 30);
            this.cancel_Button.TabIndex = 4;
            this.cancel_Button.Text = "Cancel";
            // 
            // DLG_Register
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.cancel_Button;
            this.ClientSize = new System.Drawing.Size(414, 148);
            this.Controls.Add(this.licenceLabel);
            this.Controls.Add(this.licenceBox);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.companyBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.emailBox);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.cancel_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLG_Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label licenceLabel;
        private System.Windows.Forms.TextBox licenceBox;
        private System.Windows.Forms.Label companyLabel;
        private System.Windows.Forms.TextBox companyBox;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.TextBox emailBox;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button cancel_Button;
    }
}
