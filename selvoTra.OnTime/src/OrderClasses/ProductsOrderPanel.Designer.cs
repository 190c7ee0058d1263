namespace selvoTra.OnTime.OrderClasses
{
    partial class ProductsOrderPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbVATTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label lbSumTotal;
        private System.Windows.Forms.Label lbVatValue;
        private System.Windows.Forms.Label lbSumNet;
        private System.Windows.Forms.LinkLabel linkAGB;
        private System.Windows.Forms.Label lbAGBPrefix;
        private System.Windows.Forms.Button OrderButton;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FlowLayoutPanel panelProductItems;
        private System.Windows.Forms.Panel panelServerInfo;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.Label lbServerAction;
        private System.Windows.Forms.LinkLabel linkInvoiceDoc;
        private System.Windows.Forms.Button PayButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbVATTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.lbSumTotal = new System.Windows.Forms.Label();
            this.lbVatValue = new System.Windows.Forms.Label();
            this.lbSumNet = new System.Windows.Forms.Label();
            this.linkAGB = new System.Windows.Forms.LinkLabel();
            this.lbAGBPrefix = new System.Windows.Forms.Label();
            this.OrderButton = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.panelProductItems = new System.Windows.Forms.FlowLayoutPanel();
            this.panelServerInfo = new System.Windows.Forms.Panel();
            this.linkInvoiceDoc = new System.Windows.Forms.LinkLabel();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lbServerAction = new System.Windows.Forms.Label();
            this.PayButton = new System.Windows.Forms.Button();
            this.panelServerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(469, 176);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Summe netto:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVATTitle
            // 
            this.lbVATTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVATTitle.AutoSize = true;
            this.lbVATTitle.Location = new System.Drawing.Point(469, 196);
            this.lbVATTitle.Name = "lbVATTitle";
            this.lbVATTitle.Size = new System.Drawing.Size(61, 13);
            this.lbVATTitle.TabIndex = 1;
            this.lbVATTitle.Text = "zzgl. MwSt:";
            this.lbVATTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(469, 223);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(97, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Summe Gesamt:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(557, 304);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(90, 23);
            this.CloseButton.TabIndex = 6;
            this.CloseButton.Text = "Schließen";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // lbSumTotal
            // 
            this.lbSumTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSumTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSumTotal.Location = new System.Drawing.Point(570, 223);
            this.lbSumTotal.Name = "lbSumTotal";
            this.lbSumTotal.Size = new System.Drawing.Size(77, 13);
            this.lbSumTotal.TabIndex = 7;
            this.lbSumTotal.Text = "0,00 €";
            this.lbSumTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbVatValue
            // 
            this.lbVatValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVatValue.Location = new System.Drawing.Point(570, 196);
            this.lbVatValue.Name = "lbVatValue";
            this.lbVatValue.Size = new System.Drawing.Size(77, 13);
            this.lbVatValue.TabIndex = 8;
            this.lbVatValue.Text = "0,00 €";
            this.lbVatValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSumNet
            // 
            this.lbSumNet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSumNet.Location = new System.Drawing.Point(570, 176);
            this.lbSumNet.Name = "lbSumNet";
            this.lbSumNet.Size = new System.Drawing.Size(77, 13);
            this.lbSumNet.TabIndex = 9;
            this.lbSumNet.Text = "0,00 €";
            this.lbSumNet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkAGB
            // 
            this.linkAGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkAGB.AutoSize = true;
            this.linkAGB.Location = new System.Drawing.Point(469, 272);
            this.linkAGB.Name = "linkAGB";
            this.linkAGB.Size = new System.Drawing.Size(177, 13);
            this.linkAGB.TabIndex = 46;
            this.linkAGB.TabStop = true;
            this.linkAGB.Text = "Allgemeinen Geschäftsbedingungen";
            this.linkAGB.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAGB_LinkClicked);
            // 
            // lbAGBPrefix
            // 
            this.lbAGBPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAGBPrefix.AutoSize = true;
            this.lbAGBPrefix.Location = new System.Drawing.Point(469, 259);
            this.lbAGBPrefix.Name = "lbAGBPrefix";
            this.lbAGBPrefix.Size = new System.Drawing.Size(86, 13);
            this.lbAGBPrefix.TabIndex = 49;
            this.lbAGBPrefix.Text = "Es gelten unsere";
            // 
            // OrderButton
            // 
            this.OrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OrderButton.Location = new System.Drawing.Point(461, 304);
            this.OrderButton.Name = "OrderButton";
            this.OrderButton.Size = new System.Drawing.Size(90, 23);
            this.OrderButton.TabIndex = 50;
            this.OrderButton.Text = "Bestellen";
            this.OrderButton.UseVisualStyleBackColor = true;
            this.OrderButton.Click += new System.EventHandler(this.OrderButton_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(426, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "Bitte wählen Sie das gewünschte SMS-Paket. Sie können auch mehrere Pakete wählen." +
    "";
            // 
            // panelProductItems
            // 
            this.panelProductItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProductItems.Location = new System.Drawing.Point(15, 38);
            this.panelProductItems.Name = "panelProductItems";
            this.panelProductItems.Size = new System.Drawing.Size(440, 289);
            this.panelProductItems.TabIndex = 58;
            // 
            // panelServerInfo
            // 
            this.panelServerInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelServerInfo.Controls.Add(this.PayButton);
            this.panelServerInfo.Controls.Add(this.linkInvoiceDoc);
            this.panelServerInfo.Controls.Add(this.picStatus);
            this.panelServerInfo.Controls.Add(this.lbServerAction);
            this.panelServerInfo.Location = new System.Drawing.Point(472, 3);
            this.panelServerInfo.Name = "panelServerInfo";
            this.panelServerInfo.Size = new System.Drawing.Size(175, 170);
            this.panelServerInfo.TabIndex = 59;
            this.panelServerInfo.Visible = false;
            this.panelServerInfo.Resize += new System.EventHandler(this.panelServerInfo_Resize);
            // 
            // linkInvoiceDoc
            // 
            this.linkInvoiceDoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkInvoiceDoc.Location = new System.Drawing.Point(3, 103);
            this.linkInvoiceDoc.Name = "linkInvoiceDoc";
            this.linkInvoiceDoc.Size = new System.Drawing.Size(169, 23);
            this.linkInvoiceDoc.TabIndex = 2;
            this.linkInvoiceDoc.TabStop = true;
            this.linkInvoiceDoc.Text = "Ihre Rechnung";
            this.linkInvoiceDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkInvoiceDoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInvoiceDoc_LinkClicked);
            // 
            // picStatus
            // 
            this.picStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.picStatus.Image = global::selvoTra.OnTime.Properties.Resources.ServerUpload_48;
            this.picStatus.Location = new System.Drawing.Point(0, 0);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(175, 50);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStatus.TabIndex = 1;
            this.picStatus.TabStop = false;
            // 
            // lbServerAction
            // 
            this.lbServerAction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbServerAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbServerAction.Location = new System.Drawing.Point(3, 53);
            this.lbServerAction.Name = "lbServerAction";
            this.lbServerAction.Size = new System.Drawing.Size(169, 50);
            this.lbServerAction.TabIndex = 0;
            this.lbServerAction.Text = "Übertrage die Bestellung an den Server...";
            this.lbServerAction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PayButton
            // 
            this.PayButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PayButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PayButton.Location = new System.Drawing.Point(28, 136);
            this.PayButton.Name = "PayButton";
            this.PayButton.Size = new System.Drawing.Size(120, 23);
            this.PayButton.TabIndex = 51;
            this.PayButton.Text = "Jetzt bezahlen";
            this.PayButton.UseVisualStyleBackColor = true;
            this.PayButton.Click += new System.EventHandler(this.PayButton_Click);
            // 
            // ProductsOrderPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelServerInfo);
            this.Controls.Add(this.panelProductItems);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.OrderButton);
            this.Controls.Add(this.linkAGB);
            this.Controls.Add(this.lbAGBPrefix);
            this.Controls.Add(this.lbSumNet);
            this.Controls.Add(this.lbVatValue);
            this.Controls.Add(this.lbSumTotal);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbVATTitle);
            this.Controls.Add(this.label1);
            this.Name = "ProductsOrderPanel";
            this.Size = new System.Drawing.Size(650, 330);
            this.panelServerInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
