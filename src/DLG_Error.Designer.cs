using System;
using System.ComponentModel;
using System.Drawing;
using System.EnterpriseServices;
using System.Management;
using System.Windows.Forms;
using System.IO.Ports;




namespace NewInfoCenterApp
{
    partial class DLG_Error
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.msg = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            this.cancel_Button = new System.Windows.Forms.Button();
            this.abort_Button = new System.Windows.Forms.Button();
            this.retry_Button = new System.Windows.Forms.Button();
            this.ignore_Button = new System.Windows.Forms.Button();
            this.no_Button = new System.Windows.Forms.Button();
            this.yes_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // msg
            // 
            this.msg.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.msg.AutoEllipsis = true;
            this.msg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.msg.Location = new System.Drawing.Point(8, 11);
            this.msg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.msg.Name = "msg";
            this.msg.Size = new System.Drawing.Size(432, 142);
            this.msg.TabIndex = 4;
            this.msg.Text = "msg window";
            this.msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OK_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OK_Button.Location = new System.Drawing.Point(152, 166);
            this.OK_Button.Margin = new System.Windows.Forms.Padding(4);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(140, 30);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            this.OK_Button.UseVisualStyleBackColor = true;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // cancel_Button
            // 
            this.cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cancel_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancel_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancel_Button.Location = new System.Drawing.Point(152, 208);
            this.cancel_Button.Margin = new System.Windows.Forms.Padding(4);
            this.cancel_Button.Name = "cancel_Button";
            this.cancel_Button.Size = new System.Drawing.Size(140, 30);
            this.cancel_Button.TabIndex = 5;
            this.cancel_Button.Text = "Cancel";
            this.cancel_Button.UseVisualStyleBackColor = true;
            this.cancel_Button.Click += new System.EventHandler(this.cancel_Button_Click);
            // 
            // abort_Button
            // 
            this.abort_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.abort_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.abort_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.abort_Button.Location = new System.Drawing.Point(8, 166);
            this.abort_Button.Margin = new System.Windows.Forms.Padding(4);
            this.abort_Button.Name = "abort_Button";
            this.abort_Button.Size = new System.Drawing.Size(140, 30);
            this.abort_Button.TabIndex = 6;
            this.abort_Button.Text = "Abort";
            this.abort_Button.UseVisualStyleBackColor = true;
            this.abort_Button.Click += new System.EventHandler(this.abort_Button_Click);
            // 
            // retry_Button
            // 
            this.retry_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.retry_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.retry_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.retry_Button.Location = new System.Drawing.Point(152, 168);
            this.retry_Button.Margin = new System.Windows.Forms.Padding(4);
            this.retry_Button.Name = "retry_Button";
            this.retry_Button.Size = new System.Drawing.Size(140, 30);
            this.retry_Button.TabIndex = 7;
            this.retry_Button.Text = "Retry";
            this.retry_Button.UseVisualStyleBackColor = true;
            this.retry_Button.Click += new System.EventHandler(this.retry_Button_Click);
            // 
            // ignore_Button
            // 
            this.ignore_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ignore_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ignore_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ignore_Button.Location = new System.Drawing.Point(296, 166);
            this.ignore_Button.Margin = new System.Windows.Forms.Padding(4);
            this.ignore_Button.Name = "ignore_Button";
            this.ignore_Button.Size = new System.Drawing.Size(140, 30);
            this.ignore_Button.TabIndex = 8;
            this.ignore_Button.Text = "Ignore";
            this.ignore_Button.UseVisualStyleBackColor = true;
            this.ignore_Button.Click += new System.EventHandler(this.ignore_Button_Click);
            // 
            // no_Button
            // 
            this.no_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.no_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.no_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.no_Button.Location = new System.Drawing.Point(224, 168);
            this.no_Button.Margin = new System.Windows.Forms.Padding(4);
            this.no_Button.Name = "no_Button";
            this.no_Button.Size = new System.Drawing.Size(140, 30);
            this.no_Button.TabIndex = 10;
            this.no_Button.Text = "No";
            this.no_Button.UseVisualStyleBackColor = true;
            this.no_Button.Click += new System.EventHandler(this.no_Button_Click);
            // 
            // yes_Button
            // 
            this.yes_Button.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.yes_Button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.yes_Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.yes_Button.Location = new System.Drawing.Point(88, 168);
            this.yes_Button.Margin = new System.Windows.Forms.Padding(4);
            this.yes_Button.Name = "yes_Button";
            this.yes_Button.Size = new System.Drawing.Size(140, 30);
            this.yes_Button.TabIndex = 9;
            this.yes_Button.Text = "Yes";
            this.yes_Button.UseVisualStyleBackColor = true;
            this.yes_Button.Click += new System.EventHandler(this.yes_Button_Click);
            // 
            // DLG_Error
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 400);
            this.ControlBox = false;
            this.Controls.Add(this.no_Button);
            this.Controls.Add(this.yes_Button);
            this.Controls.Add(this.ignore_Button);
            this.Controls.Add(this.retry_Button);
            this.Controls.Add(this.abort_Button);
            this.Controls.Add(this.cancel_Button);
            this.Controls.Add(this.msg);
            this.Controls.Add(this.OK_Button);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DLG_Error";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error";
            this.Load += new System.EventHandler(this.DLG_Error_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label msg;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button cancel_Button;
        private System.Windows.Forms.Button abort_Button;
        private System.Windows.Forms.Button retry_Button;
        private System.Windows.Forms.Button ignore_Button;
        private System.Windows.Forms.Button no_Button;
        private System.Windows.Forms.Button yes_Button;

    }
}
