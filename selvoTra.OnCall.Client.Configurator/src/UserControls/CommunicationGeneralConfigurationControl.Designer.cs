namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    partial class CommunicationGeneralConfigurationControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbLengthInternalNumbers = new System.Windows.Forms.Label();
            this.chkIgnoreInternalCalls = new System.Windows.Forms.CheckBox();
            this.chkIgnoreOutgoingCalls = new System.Windows.Forms.CheckBox();
            this.lbPhoneCountryCode = new System.Windows.Forms.Label();
            this.lbPhoneAreaCode = new System.Windows.Forms.Label();
            this.lbPublicLinePrefix = new System.Windows.Forms.Label();
            this.txLengthInternalNumbers = new System.Windows.Forms.TextBox();
            this.txPhoneCountryCode = new System.Windows.Forms.TextBox();
            this.txPhoneAreaCode = new System.Windows.Forms.TextBox();
            this.txPublicLinePrefix = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbLengthInternalNumbers
            // 
            this.lbLengthInternalNumbers.AutoSize = true;
            this.lbLengthInternalNumbers.Location = new System.Drawing.Point(4, 9);
            this.lbLengthInternalNumbers.Name = "lbLengthInternalNumbers";
            this.lbLengthInternalNumbers.Size = new System.Drawing.Size(135, 13);
            this.lbLengthInternalNumbers.TabIndex = 0;
            this.lbLengthInternalNumbers.Text = "Länge interne Rufnummern";
            // 
            // chkIgnoreInternalCalls
            // 
            this.chkIgnoreInternalCalls.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIgnoreInternalCalls.Checked = true;
            this.chkIgnoreInternalCalls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreInternalCalls.Location = new System.Drawing.Point(3, 32);
            this.chkIgnoreInternalCalls.Name = "chkIgnoreInternalCalls";
            this.chkIgnoreInternalCalls.Size = new System.Drawing.Size(167, 17);
            this.chkIgnoreInternalCalls.TabIndex = 1;
            this.chkIgnoreInternalCalls.Text = "Ignoriere interne Anrufe";
            this.chkIgnoreInternalCalls.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreOutgoingCalls
            // 
            this.chkIgnoreOutgoingCalls.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIgnoreOutgoingCalls.Checked = true;
            this.chkIgnoreOutgoingCalls.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreOutgoingCalls.Location = new System.Drawing.Point(3, 55);
            this.chkIgnoreOutgoingCalls.Name = "chkIgnoreOutgoingCalls";
            this.chkIgnoreOutgoingCalls.Size = new System.Drawing.Size(167, 17);
            this.chkIgnoreOutgoingCalls.TabIndex = 2;
            this.chkIgnoreOutgoingCalls.Text = "Ignoriere ausgehende Anrufe";
            this.chkIgnoreOutgoingCalls.UseVisualStyleBackColor = true;
            // 
            // lbPhoneCountryCode
            // 
            this.lbPhoneCountryCode.AutoSize = true;
            this.lbPhoneCountryCode.Location = new System.Drawing.Point(3, 81);
            this.lbPhoneCountryCode.Name = "lbPhoneCountryCode";
            this.lbPhoneCountryCode.Size = new System.Drawing.Size(77, 13);
            this.lbPhoneCountryCode.TabIndex = 3;
            this.lbPhoneCountryCode.Text = "Ländervorwahl";
            // 
            // lbPhoneAreaCode
            // 
            this.lbPhoneAreaCode.AutoSize = true;
            this.lbPhoneAreaCode.Location = new System.Drawing.Point(3, 107);
            this.lbPhoneAreaCode.Name = "lbPhoneAreaCode";
            this.lbPhoneAreaCode.Size = new System.Drawing.Size(63, 13);
            this.lbPhoneAreaCode.TabIndex = 4;
            this.lbPhoneAreaCode.Text = "Ortsvorwahl";
            // 
            // lbPublicLinePrefix
            // 
            this.lbPublicLinePrefix.AutoSize = true;
            this.lbPublicLinePrefix.Location = new System.Drawing.Point(3, 133);
            this.lbPublicLinePrefix.Name = "lbPublicLinePrefix";
            this.lbPublicLinePrefix.Size = new System.Drawing.Size(62, 13);
            this.lbPublicLinePrefix.TabIndex = 5;
            this.lbPublicLinePrefix.Text = "Amtsholung";
            // 
            // txLengthInternalNumbers
            // 
            this.txLengthInternalNumbers.Location = new System.Drawing.Point(145, 6);
            this.txLengthInternalNumbers.MaxLength = 1;
            this.txLengthInternalNumbers.Name = "txLengthInternalNumbers";
            this.txLengthInternalNumbers.Size = new System.Drawing.Size(25, 20);
            this.txLengthInternalNumbers.TabIndex = 6;
            this.txLengthInternalNumbers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txPhoneCountryCode
            // 
            this.txPhoneCountryCode.Location = new System.Drawing.Point(145, 78);
            this.txPhoneCountryCode.MaxLength = 5;
            this.txPhoneCountryCode.Name = "txPhoneCountryCode";
            this.txPhoneCountryCode.Size = new System.Drawing.Size(25, 20);
            this.txPhoneCountryCode.TabIndex = 7;
            this.txPhoneCountryCode.Text = "49";
            this.txPhoneCountryCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txPhoneAreaCode
            // 
            this.txPhoneAreaCode.Location = new System.Drawing.Point(116, 104);
            this.txPhoneAreaCode.MaxLength = 8;
            this.txPhoneAreaCode.Name = "txPhoneAreaCode";
            this.txPhoneAreaCode.Size = new System.Drawing.Size(54, 20);
            this.txPhoneAreaCode.TabIndex = 8;
            this.txPhoneAreaCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txPublicLinePrefix
            // 
            this.txPublicLinePrefix.Location = new System.Drawing.Point(145, 130);
            this.txPublicLinePrefix.MaxLength = 1;
            this.txPublicLinePrefix.Name = "txPublicLinePrefix";
            this.txPublicLinePrefix.Size = new System.Drawing.Size(25, 20);
            this.txPublicLinePrefix.TabIndex = 9;
            this.txPublicLinePrefix.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CommunicationGeneralConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txPublicLinePrefix);
            this.Controls.Add(this.txPhoneAreaCode);
            this.Controls.Add(this.txPhoneCountryCode);
            this.Controls.Add(this.txLengthInternalNumbers);
            this.Controls.Add(this.lbPublicLinePrefix);
            this.Controls.Add(this.lbPhoneAreaCode);
            this.Controls.Add(this.lbPhoneCountryCode);
            this.Controls.Add(this.chkIgnoreOutgoingCalls);
            this.Controls.Add(this.chkIgnoreInternalCalls);
            this.Controls.Add(this.lbLengthInternalNumbers);
            this.Name = "CommunicationGeneralConfigurationControl";
            this.Size = new System.Drawing.Size(640, 303);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbLengthInternalNumbers;
        private System.Windows.Forms.CheckBox chkIgnoreInternalCalls;
        private System.Windows.Forms.CheckBox chkIgnoreOutgoingCalls;
        private System.Windows.Forms.Label lbPhoneCountryCode;
        private System.Windows.Forms.Label lbPhoneAreaCode;
        private System.Windows.Forms.Label lbPublicLinePrefix;
        private System.Windows.Forms.TextBox txLengthInternalNumbers;
        private System.Windows.Forms.TextBox txPhoneCountryCode;
        private System.Windows.Forms.TextBox txPhoneAreaCode;
        private System.Windows.Forms.TextBox txPublicLinePrefix;

    }
}
