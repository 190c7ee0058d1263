namespace selvoTra.OnTime.Registration
{
    partial class OrderPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderPanel));
            this.lbNextSteps = new System.Windows.Forms.Label();
            this.OrderButton = new System.Windows.Forms.Button();
            this.linkAGB = new System.Windows.Forms.LinkLabel();
            this.lbAGBSuffix = new System.Windows.Forms.Label();
            this.chkAGB = new System.Windows.Forms.CheckBox();
            this.lbAGBFailure = new System.Windows.Forms.Label();
            this.lbAGBPrefix = new System.Windows.Forms.Label();
            this.chkOrderStarterPack = new System.Windows.Forms.CheckBox();
            this.lbStarterPackFailure = new System.Windows.Forms.Label();
            this.lbStarterPackage = new System.Windows.Forms.Label();
            this.lbContent1 = new System.Windows.Forms.Label();
            this.lbContent2 = new System.Windows.Forms.Label();
            this.lbContent3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbNextSteps
            // 
            this.lbNextSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNextSteps.Location = new System.Drawing.Point(10, 10);
            this.lbNextSteps.Name = "lbNextSteps";
            this.lbNextSteps.Size = new System.Drawing.Size(630, 95);
            this.lbNextSteps.TabIndex = 29;
            this.lbNextSteps.Text = resources.GetString("lbNextSteps.Text");
            // 
            // OrderButton
            // 
            this.OrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderButton.Location = new System.Drawing.Point(204, 249);
            this.OrderButton.Name = "OrderButton";
            this.OrderButton.Size = new System.Drawing.Size(200, 23);
            this.OrderButton.TabIndex = 30;
            this.OrderButton.Text = "Jetzt Registrieren und Bestellen";
            this.OrderButton.UseVisualStyleBackColor = true;
            this.OrderButton.Click += new System.EventHandler(this.OrderButton_Click);
            // 
            // linkAGB
            // 
            this.linkAGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkAGB.AutoSize = true;
            this.linkAGB.Location = new System.Drawing.Point(171, 218);
            this.linkAGB.Name = "linkAGB";
            this.linkAGB.Size = new System.Drawing.Size(171, 13);
            this.linkAGB.TabIndex = 41;
            this.linkAGB.TabStop = true;
            this.linkAGB.Text = "Allgemeine Geschäftsbedingungen";
            this.linkAGB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAGB_LinkClicked);
            // 
            // lbAGBSuffix
            // 
            this.lbAGBSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAGBSuffix.AutoSize = true;
            this.lbAGBSuffix.Location = new System.Drawing.Point(339, 218);
            this.lbAGBSuffix.Name = "lbAGBSuffix";
            this.lbAGBSuffix.Size = new System.Drawing.Size(44, 13);
            this.lbAGBSuffix.TabIndex = 42;
            this.lbAGBSuffix.Text = "gelesen";
            // 
            // chkAGB
            // 
            this.chkAGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAGB.AutoSize = true;
            this.chkAGB.BackColor = System.Drawing.Color.White;
            this.chkAGB.Location = new System.Drawing.Point(92, 217);
            this.chkAGB.Name = "chkAGB";
            this.chkAGB.Size = new System.Drawing.Size(15, 14);
            this.chkAGB.TabIndex = 40;
            this.chkAGB.UseVisualStyleBackColor = false;
            // 
            // lbAGBFailure
            // 
            this.lbAGBFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAGBFailure.BackColor = System.Drawing.Color.BurlyWood;
            this.lbAGBFailure.Location = new System.Drawing.Point(88, 213);
            this.lbAGBFailure.Name = "lbAGBFailure";
            this.lbAGBFailure.Size = new System.Drawing.Size(22, 22);
            this.lbAGBFailure.TabIndex = 43;
            this.lbAGBFailure.Visible = false;
            // 
            // lbAGBPrefix
            // 
            this.lbAGBPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAGBPrefix.AutoSize = true;
            this.lbAGBPrefix.Location = new System.Drawing.Point(109, 218);
            this.lbAGBPrefix.Name = "lbAGBPrefix";
            this.lbAGBPrefix.Size = new System.Drawing.Size(66, 13);
            this.lbAGBPrefix.TabIndex = 44;
            this.lbAGBPrefix.Text = "Ich habe die";
            // 
            // chkOrderStarterPack
            // 
            this.chkOrderStarterPack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkOrderStarterPack.AutoSize = true;
            this.chkOrderStarterPack.Location = new System.Drawing.Point(92, 193);
            this.chkOrderStarterPack.Name = "chkOrderStarterPack";
            this.chkOrderStarterPack.Size = new System.Drawing.Size(15, 14);
            this.chkOrderStarterPack.TabIndex = 63;
            this.chkOrderStarterPack.UseVisualStyleBackColor = true;
            // 
            // lbStarterPackFailure
            // 
            this.lbStarterPackFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStarterPackFailure.BackColor = System.Drawing.Color.BurlyWood;
            this.lbStarterPackFailure.Location = new System.Drawing.Point(88, 188);
            this.lbStarterPackFailure.Name = "lbStarterPackFailure";
            this.lbStarterPackFailure.Size = new System.Drawing.Size(22, 22);
            this.lbStarterPackFailure.TabIndex = 64;
            this.lbStarterPackFailure.Visible = false;
            // 
            // lbStarterPackage
            // 
            this.lbStarterPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStarterPackage.AutoSize = true;
            this.lbStarterPackage.Location = new System.Drawing.Point(109, 193);
            this.lbStarterPackage.Name = "lbStarterPackage";
            this.lbStarterPackage.Size = new System.Drawing.Size(374, 13);
            this.lbStarterPackage.TabIndex = 65;
            this.lbStarterPackage.Text = "Ja, ich möchte das Starter-Paket zum Preis von 29,00 € zzgl. MwSt. bestellen.";
            // 
            // lbContent1
            // 
            this.lbContent1.Location = new System.Drawing.Point(88, 105);
            this.lbContent1.Name = "lbContent1";
            this.lbContent1.Size = new System.Drawing.Size(400, 17);
            this.lbContent1.TabIndex = 66;
            this.lbContent1.Text = "- eine Zusammenfassung Ihrer Registrierungsdaten";
            // 
            // lbContent2
            // 
            this.lbContent2.Location = new System.Drawing.Point(88, 122);
            this.lbContent2.Name = "lbContent2";
            this.lbContent2.Size = new System.Drawing.Size(400, 17);
            this.lbContent2.TabIndex = 67;
            this.lbContent2.Text = "- den Anmeldedaten für selvoTra.OnTime ";
            // 
            // lbContent3
            // 
            this.lbContent3.Location = new System.Drawing.Point(88, 139);
            this.lbContent3.Name = "lbContent3";
            this.lbContent3.Size = new System.Drawing.Size(400, 17);
            this.lbContent3.TabIndex = 68;
            this.lbContent3.Text = "- der Rechnung für das Starterpaket";
            // 
            // OrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbContent3);
            this.Controls.Add(this.lbContent2);
            this.Controls.Add(this.lbContent1);
            this.Controls.Add(this.chkOrderStarterPack);
            this.Controls.Add(this.linkAGB);
            this.Controls.Add(this.lbAGBSuffix);
            this.Controls.Add(this.chkAGB);
            this.Controls.Add(this.lbAGBFailure);
            this.Controls.Add(this.lbAGBPrefix);
            this.Controls.Add(this.OrderButton);
            this.Controls.Add(this.lbNextSteps);
            this.Controls.Add(this.lbStarterPackFailure);
            this.Controls.Add(this.lbStarterPackage);
            this.Name = "OrderPanel";
            this.Size = new System.Drawing.Size(650, 275);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbNextSteps;
        private System.Windows.Forms.Button OrderButton;
        private System.Windows.Forms.LinkLabel linkAGB;
        private System.Windows.Forms.Label lbAGBSuffix;
        private System.Windows.Forms.CheckBox chkAGB;
        private System.Windows.Forms.Label lbAGBFailure;
        private System.Windows.Forms.Label lbAGBPrefix;
        private System.Windows.Forms.CheckBox chkOrderStarterPack;
        private System.Windows.Forms.Label lbStarterPackFailure;
        private System.Windows.Forms.Label lbStarterPackage;
        private System.Windows.Forms.Label lbContent1;
        private System.Windows.Forms.Label lbContent2;
        private System.Windows.Forms.Label lbContent3;
    }
}
