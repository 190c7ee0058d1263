namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    partial class ClientConfigurationControl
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
            components = new System.ComponentModel.Container();
            this.lbServerIPAddress = new System.Windows.Forms.Label();
            this.lbServerPort = new System.Windows.Forms.Label();
            this.lbClientIPAddress = new System.Windows.Forms.Label();
            this.txServerIPAddress = new System.Windows.Forms.TextBox();
            this.txServerPort = new System.Windows.Forms.TextBox();
            this.txClientIPAddress = new System.Windows.Forms.TextBox();
            this.txLogDirectory = new System.Windows.Forms.TextBox();
            this.lbLogDirectory = new System.Windows.Forms.Label();
            this.txServerID = new System.Windows.Forms.TextBox();
            this.lbServerID = new System.Windows.Forms.Label();
            this.optAutoClientIPAddress = new System.Windows.Forms.CheckBox();
            this.optAutoServerIPAddress = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLogLevel = new System.Windows.Forms.ComboBox();
            this.btnLogDirectory = new System.Windows.Forms.Button();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.optServerTapi = new System.Windows.Forms.CheckBox();
            this.tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.grpOnCallData = new System.Windows.Forms.GroupBox();
            this.CheckOnCallAccount = new System.Windows.Forms.Button();
            this.txOnCallLicenseCode = new System.Windows.Forms.TextBox();
            this.txOnCallCustomerID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.grpVeactData = new System.Windows.Forms.GroupBox();
            this.CheckVeactAccount = new System.Windows.Forms.Button();
            this.txVeactClientSecret = new System.Windows.Forms.TextBox();
            this.txVeactClientID = new System.Windows.Forms.TextBox();
            this.txVeactOrganizationID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpServerData = new System.Windows.Forms.GroupBox();
            this.chkReportErrorAllowUserReporting = new System.Windows.Forms.CheckBox();
            this.lbReportErrorSupportResponseEMail = new System.Windows.Forms.Label();
            this.txReportErrorSupportResponseEMail = new System.Windows.Forms.TextBox();
            this.grpOnCallSupport = new System.Windows.Forms.GroupBox();
            this.chkReportErrorAutomaticDisabled = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpOnCallData.SuspendLayout();
            this.grpVeactData.SuspendLayout();
            this.grpServerData.SuspendLayout();
            this.grpOnCallSupport.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbServerIPAddress
            // 
            this.lbServerIPAddress.AutoSize = true;
            this.lbServerIPAddress.Location = new System.Drawing.Point(17, 22);
            this.lbServerIPAddress.Name = "lbServerIPAddress";
            this.lbServerIPAddress.Size = new System.Drawing.Size(98, 13);
            this.lbServerIPAddress.TabIndex = 0;
            this.lbServerIPAddress.Text = "Server - IP-Adresse";
            // 
            // lbServerPort
            // 
            this.lbServerPort.AutoSize = true;
            this.lbServerPort.Location = new System.Drawing.Point(18, 48);
            this.lbServerPort.Name = "lbServerPort";
            this.lbServerPort.Size = new System.Drawing.Size(66, 13);
            this.lbServerPort.TabIndex = 1;
            this.lbServerPort.Text = "Server - Port";
            // 
            // lbClientIPAddress
            // 
            this.lbClientIPAddress.AutoSize = true;
            this.lbClientIPAddress.Location = new System.Drawing.Point(330, 22);
            this.lbClientIPAddress.Name = "lbClientIPAddress";
            this.lbClientIPAddress.Size = new System.Drawing.Size(93, 13);
            this.lbClientIPAddress.TabIndex = 2;
            this.lbClientIPAddress.Text = "Client - IP-Adresse";
            // 
            // txServerIPAddress
            // 
            this.txServerIPAddress.Location = new System.Drawing.Point(121, 19);
            this.txServerIPAddress.MaxLength = 15;
            this.txServerIPAddress.Name = "txServerIPAddress";
            this.txServerIPAddress.Size = new System.Drawing.Size(100, 20);
            this.txServerIPAddress.TabIndex = 0;
            // 
            // txServerPort
            // 
            this.txServerPort.Location = new System.Drawing.Point(121, 45);
            this.txServerPort.MaxLength = 5;
            this.txServerPort.Name = "txServerPort";
            this.txServerPort.Size = new System.Drawing.Size(59, 20);
            this.txServerPort.TabIndex = 2;
            // 
            // txClientIPAddress
            // 
            this.txClientIPAddress.Location = new System.Drawing.Point(434, 19);
            this.txClientIPAddress.MaxLength = 15;
            this.txClientIPAddress.Name = "txClientIPAddress";
            this.txClientIPAddress.Size = new System.Drawing.Size(100, 20);
            this.txClientIPAddress.TabIndex = 3;
            // 
            // txLogDirectory
            // 
            this.txLogDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txLogDirectory.Location = new System.Drawing.Point(95, 19);
            this.txLogDirectory.MaxLength = 255;
            this.txLogDirectory.Name = "txLogDirectory";
            this.txLogDirectory.Size = new System.Drawing.Size(540, 20);
            this.txLogDirectory.TabIndex = 6;
            // 
            // lbLogDirectory
            // 
            this.lbLogDirectory.AutoSize = true;
            this.lbLogDirectory.Location = new System.Drawing.Point(11, 22);
            this.lbLogDirectory.Name = "lbLogDirectory";
            this.lbLogDirectory.Size = new System.Drawing.Size(78, 13);
            this.lbLogDirectory.TabIndex = 7;
            this.lbLogDirectory.Text = "Logverzeichnis";
            // 
            // txServerID
            // 
            this.txServerID.Location = new System.Drawing.Point(434, 45);
            this.txServerID.MaxLength = 25;
            this.txServerID.Name = "txServerID";
            this.txServerID.Size = new System.Drawing.Size(100, 20);
            this.txServerID.TabIndex = 5;
            // 
            // lbServerID
            // 
            this.lbServerID.AutoSize = true;
            this.lbServerID.Location = new System.Drawing.Point(330, 48);
            this.lbServerID.Name = "lbServerID";
            this.lbServerID.Size = new System.Drawing.Size(49, 13);
            this.lbServerID.TabIndex = 9;
            this.lbServerID.Text = "ServerID";
            // 
            // optAutoClientIPAddress
            // 
            this.optAutoClientIPAddress.AutoSize = true;
            this.optAutoClientIPAddress.Location = new System.Drawing.Point(540, 21);
            this.optAutoClientIPAddress.Name = "optAutoClientIPAddress";
            this.optAutoClientIPAddress.Size = new System.Drawing.Size(84, 17);
            this.optAutoClientIPAddress.TabIndex = 4;
            this.optAutoClientIPAddress.Text = "Automatisch";
            this.optAutoClientIPAddress.UseVisualStyleBackColor = true;
            this.optAutoClientIPAddress.CheckedChanged += new System.EventHandler(this.optAutoClientIPAddress_CheckedChanged);
            // 
            // optAutoServerIPAddress
            // 
            this.optAutoServerIPAddress.AutoSize = true;
            this.optAutoServerIPAddress.Location = new System.Drawing.Point(227, 21);
            this.optAutoServerIPAddress.Name = "optAutoServerIPAddress";
            this.optAutoServerIPAddress.Size = new System.Drawing.Size(84, 17);
            this.optAutoServerIPAddress.TabIndex = 1;
            this.optAutoServerIPAddress.Text = "Automatisch";
            this.optAutoServerIPAddress.UseVisualStyleBackColor = true;
            this.optAutoServerIPAddress.CheckedChanged += new System.EventHandler(this.optAutoServerIPAddress_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Loglevel";
            // 
            // cbLogLevel
            // 
            this.cbLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogLevel.FormattingEnabled = true;
            this.cbLogLevel.Items.AddRange(new object[] {
            "Nur Fehler",
            "Informationen",
            "Alles"});
            this.cbLogLevel.Location = new System.Drawing.Point(95, 45);
            this.cbLogLevel.Name = "cbLogLevel";
            this.cbLogLevel.Size = new System.Drawing.Size(100, 21);
            this.cbLogLevel.TabIndex = 11;
            // 
            // btnLogDirectory
            // 
            this.btnLogDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLogDirectory.Location = new System.Drawing.Point(641, 16);
            this.btnLogDirectory.Name = "btnLogDirectory";
            this.btnLogDirectory.Size = new System.Drawing.Size(25, 25);
            this.btnLogDirectory.TabIndex = 25;
            this.btnLogDirectory.Text = "...";
            this.btnLogDirectory.UseVisualStyleBackColor = true;
            this.btnLogDirectory.Click += new System.EventHandler(this.btnLogDirectory_Click);
            // 
            // optServerTapi
            // 
            this.optServerTapi.AutoSize = true;
            this.optServerTapi.Location = new System.Drawing.Point(13, 465);
            this.optServerTapi.Name = "optServerTapi";
            this.optServerTapi.Size = new System.Drawing.Size(118, 17);
            this.optServerTapi.TabIndex = 26;
            this.optServerTapi.Text = "Serverbasierte Tapi";
            this.optServerTapi.UseVisualStyleBackColor = true;
            this.optServerTapi.Visible = false;
            this.optServerTapi.CheckedChanged += new System.EventHandler(this.optServerTapi_CheckedChanged);
            // 
            // tooltip
            // 
            this.tooltip.AutoPopDelay = 10000;
            this.tooltip.InitialDelay = 500;
            this.tooltip.ReshowDelay = 100;
            // 
            // grpOnCallData
            // 
            this.grpOnCallData.Controls.Add(this.CheckOnCallAccount);
            this.grpOnCallData.Controls.Add(this.txOnCallLicenseCode);
            this.grpOnCallData.Controls.Add(this.txOnCallCustomerID);
            this.grpOnCallData.Controls.Add(this.label6);
            this.grpOnCallData.Controls.Add(this.label7);
            this.grpOnCallData.Location = new System.Drawing.Point(4, 4);
            this.grpOnCallData.Name = "grpOnCallData";
            this.grpOnCallData.Size = new System.Drawing.Size(305, 130);
            this.grpOnCallData.TabIndex = 27;
            this.grpOnCallData.TabStop = false;
            this.grpOnCallData.Text = "OnCall-Daten";
            // 
            // CheckOnCallAccount
            // 
            this.CheckOnCallAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckOnCallAccount.Location = new System.Drawing.Point(203, 97);
            this.CheckOnCallAccount.Name = "CheckOnCallAccount";
            this.CheckOnCallAccount.Size = new System.Drawing.Size(96, 26);
            this.CheckOnCallAccount.TabIndex = 33;
            this.CheckOnCallAccount.Text = "Lizenz prüfen";
            this.CheckOnCallAccount.UseVisualStyleBackColor = true;
            this.CheckOnCallAccount.Click += new System.EventHandler(this.CheckOnCallAccount_Click);
            // 
            // txOnCallLicenseCode
            // 
            this.txOnCallLicenseCode.Location = new System.Drawing.Point(78, 45);
            this.txOnCallLicenseCode.MaxLength = 50;
            this.txOnCallLicenseCode.Name = "txOnCallLicenseCode";
            this.txOnCallLicenseCode.Size = new System.Drawing.Size(220, 20);
            this.txOnCallLicenseCode.TabIndex = 31;
            // 
            // txOnCallCustomerID
            // 
            this.txOnCallCustomerID.Location = new System.Drawing.Point(78, 19);
            this.txOnCallCustomerID.MaxLength = 50;
            this.txOnCallCustomerID.Name = "txOnCallCustomerID";
            this.txOnCallCustomerID.Size = new System.Drawing.Size(220, 20);
            this.txOnCallCustomerID.TabIndex = 30;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 28;
            this.label6.Text = "Lizenzcode";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "KundenID";
            // 
            // grpVeactData
            // 
            this.grpVeactData.Controls.Add(this.CheckVeactAccount);
            this.grpVeactData.Controls.Add(this.txVeactClientSecret);
            this.grpVeactData.Controls.Add(this.txVeactClientID);
            this.grpVeactData.Controls.Add(this.txVeactOrganizationID);
            this.grpVeactData.Controls.Add(this.label3);
            this.grpVeactData.Controls.Add(this.label2);
            this.grpVeactData.Controls.Add(this.label1);
            this.grpVeactData.Location = new System.Drawing.Point(315, 4);
            this.grpVeactData.Name = "grpVeactData";
            this.grpVeactData.Size = new System.Drawing.Size(360, 130);
            this.grpVeactData.TabIndex = 28;
            this.grpVeactData.TabStop = false;
            this.grpVeactData.Text = "Veact-Daten";
            // 
            // CheckVeactAccount
            // 
            this.CheckVeactAccount.Location = new System.Drawing.Point(258, 97);
            this.CheckVeactAccount.Name = "CheckVeactAccount";
            this.CheckVeactAccount.Size = new System.Drawing.Size(96, 26);
            this.CheckVeactAccount.TabIndex = 34;
            this.CheckVeactAccount.Text = "Zugang prüfen";
            this.CheckVeactAccount.UseVisualStyleBackColor = true;
            this.CheckVeactAccount.Click += new System.EventHandler(this.CheckVeactAccount_Click);
            // 
            // txVeactClientSecret
            // 
            this.txVeactClientSecret.Location = new System.Drawing.Point(100, 45);
            this.txVeactClientSecret.Name = "txVeactClientSecret";
            this.txVeactClientSecret.Size = new System.Drawing.Size(254, 20);
            this.txVeactClientSecret.TabIndex = 32;
            // 
            // txVeactClientID
            // 
            this.txVeactClientID.Location = new System.Drawing.Point(100, 19);
            this.txVeactClientID.Name = "txVeactClientID";
            this.txVeactClientID.Size = new System.Drawing.Size(254, 20);
            this.txVeactClientID.TabIndex = 31;
            this.txVeactClientID.TextChanged += new System.EventHandler(this.txVeactClientID_TextChanged);
            // 
            // txVeactOrganizationID
            // 
            this.txVeactOrganizationID.Location = new System.Drawing.Point(100, 71);
            this.txVeactOrganizationID.Name = "txVeactOrganizationID";
            this.txVeactOrganizationID.Size = new System.Drawing.Size(254, 20);
            this.txVeactOrganizationID.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "ClientSecret";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "ClientID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "OrganizationID";
            // 
            // grpServerData
            // 
            this.grpServerData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServerData.Controls.Add(this.lbServerIPAddress);
            this.grpServerData.Controls.Add(this.lbServerPort);
            this.grpServerData.Controls.Add(this.lbClientIPAddress);
            this.grpServerData.Controls.Add(this.txServerIPAddress);
            this.grpServerData.Controls.Add(this.txServerPort);
            this.grpServerData.Controls.Add(this.txClientIPAddress);
            this.grpServerData.Controls.Add(this.txServerID);
            this.grpServerData.Controls.Add(this.optAutoServerIPAddress);
            this.grpServerData.Controls.Add(this.lbServerID);
            this.grpServerData.Controls.Add(this.optAutoClientIPAddress);
            this.grpServerData.Location = new System.Drawing.Point(4, 465);
            this.grpServerData.Name = "grpServerData";
            this.grpServerData.Size = new System.Drawing.Size(663, 78);
            this.grpServerData.TabIndex = 29;
            this.grpServerData.TabStop = false;
            this.grpServerData.Visible = false;
            // 
            // chkReportErrorAllowUserReporting
            // 
            this.chkReportErrorAllowUserReporting.AutoSize = true;
            this.chkReportErrorAllowUserReporting.Location = new System.Drawing.Point(14, 19);
            this.chkReportErrorAllowUserReporting.Name = "chkReportErrorAllowUserReporting";
            this.chkReportErrorAllowUserReporting.Size = new System.Drawing.Size(176, 17);
            this.chkReportErrorAllowUserReporting.TabIndex = 30;
            this.chkReportErrorAllowUserReporting.Text = "Anwender dürfen Fehler melden";
            this.chkReportErrorAllowUserReporting.UseVisualStyleBackColor = true;
            this.chkReportErrorAllowUserReporting.CheckedChanged += new System.EventHandler(this.chkReportErrorAllowUserReporting_CheckedChanged);
            // 
            // lbReportErrorSupportResponseEMail
            // 
            this.lbReportErrorSupportResponseEMail.AutoSize = true;
            this.lbReportErrorSupportResponseEMail.Location = new System.Drawing.Point(11, 45);
            this.lbReportErrorSupportResponseEMail.Name = "lbReportErrorSupportResponseEMail";
            this.lbReportErrorSupportResponseEMail.Size = new System.Drawing.Size(183, 13);
            this.lbReportErrorSupportResponseEMail.TabIndex = 33;
            this.lbReportErrorSupportResponseEMail.Text = "E-Mail-Adresse(n) für Support-Antwort";
            // 
            // txReportErrorSupportResponseEMail
            // 
            this.txReportErrorSupportResponseEMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txReportErrorSupportResponseEMail.Location = new System.Drawing.Point(200, 42);
            this.txReportErrorSupportResponseEMail.MaxLength = 255;
            this.txReportErrorSupportResponseEMail.Name = "txReportErrorSupportResponseEMail";
            this.txReportErrorSupportResponseEMail.Size = new System.Drawing.Size(465, 20);
            this.txReportErrorSupportResponseEMail.TabIndex = 32;
            // 
            // grpOnCallSupport
            // 
            this.grpOnCallSupport.Controls.Add(this.chkReportErrorAutomaticDisabled);
            this.grpOnCallSupport.Controls.Add(this.chkReportErrorAllowUserReporting);
            this.grpOnCallSupport.Controls.Add(this.txReportErrorSupportResponseEMail);
            this.grpOnCallSupport.Controls.Add(this.lbReportErrorSupportResponseEMail);
            this.grpOnCallSupport.Location = new System.Drawing.Point(4, 140);
            this.grpOnCallSupport.Name = "grpOnCallSupport";
            this.grpOnCallSupport.Size = new System.Drawing.Size(671, 69);
            this.grpOnCallSupport.TabIndex = 34;
            this.grpOnCallSupport.TabStop = false;
            this.grpOnCallSupport.Text = "OnCall-Support";
            // 
            // chkReportErrorAutomaticDisabled
            // 
            this.chkReportErrorAutomaticDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkReportErrorAutomaticDisabled.AutoSize = true;
            this.chkReportErrorAutomaticDisabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkReportErrorAutomaticDisabled.Location = new System.Drawing.Point(419, 19);
            this.chkReportErrorAutomaticDisabled.Name = "chkReportErrorAutomaticDisabled";
            this.chkReportErrorAutomaticDisabled.Size = new System.Drawing.Size(247, 17);
            this.chkReportErrorAutomaticDisabled.TabIndex = 34;
            this.chkReportErrorAutomaticDisabled.Text = "Serverseitige Fehlerprotokollierung unterbinden";
            this.chkReportErrorAutomaticDisabled.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbLogDirectory);
            this.groupBox1.Controls.Add(this.txLogDirectory);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbLogLevel);
            this.groupBox1.Controls.Add(this.btnLogDirectory);
            this.groupBox1.Location = new System.Drawing.Point(4, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(671, 74);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logging";
            // 
            // ClientConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpOnCallSupport);
            this.Controls.Add(this.optServerTapi);
            this.Controls.Add(this.grpServerData);
            this.Controls.Add(this.grpVeactData);
            this.Controls.Add(this.grpOnCallData);
            this.Name = "ClientConfigurationControl";
            this.Size = new System.Drawing.Size(680, 310);
            this.grpOnCallData.ResumeLayout(false);
            this.grpOnCallData.PerformLayout();
            this.grpVeactData.ResumeLayout(false);
            this.grpVeactData.PerformLayout();
            this.grpServerData.ResumeLayout(false);
            this.grpServerData.PerformLayout();
            this.grpOnCallSupport.ResumeLayout(false);
            this.grpOnCallSupport.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbServerIPAddress;
        private System.Windows.Forms.Label lbServerPort;
        private System.Windows.Forms.Label lbClientIPAddress;
        private System.Windows.Forms.TextBox txServerIPAddress;
        private System.Windows.Forms.TextBox txServerPort;
        private System.Windows.Forms.TextBox txClientIPAddress;
        private System.Windows.Forms.TextBox txLogDirectory;
        private System.Windows.Forms.Label lbLogDirectory;
        private System.Windows.Forms.TextBox txServerID;
        private System.Windows.Forms.Label lbServerID;
        private System.Windows.Forms.CheckBox optAutoClientIPAddress;
        private System.Windows.Forms.CheckBox optAutoServerIPAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbLogLevel;
        private System.Windows.Forms.Button btnLogDirectory;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.CheckBox optServerTapi;
        private System.Windows.Forms.ToolTip tooltip;
        private System.Windows.Forms.GroupBox grpOnCallData;
        private System.Windows.Forms.Button CheckOnCallAccount;
        private System.Windows.Forms.TextBox txOnCallLicenseCode;
        private System.Windows.Forms.TextBox txOnCallCustomerID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grpVeactData;
        private System.Windows.Forms.Button CheckVeactAccount;
        private System.Windows.Forms.TextBox txVeactClientSecret;
        private System.Windows.Forms.TextBox txVeactClientID;
        private System.Windows.Forms.TextBox txVeactOrganizationID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpServerData;
        private System.Windows.Forms.CheckBox chkReportErrorAllowUserReporting;
        private System.Windows.Forms.Label lbReportErrorSupportResponseEMail;
        private System.Windows.Forms.TextBox txReportErrorSupportResponseEMail;
        private System.Windows.Forms.GroupBox grpOnCallSupport;
        private System.Windows.Forms.CheckBox chkReportErrorAutomaticDisabled;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
