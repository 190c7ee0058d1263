namespace selvoTra.OnTime.Registration
{
	partial class RegistrationStatusPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( RegistrationStatusPanel ) );
			this.lbStatusCreateCustomer = new System.Windows.Forms.Label();
			this.imlStateIcons = new System.Windows.Forms.ImageList( this.components );
			this.lbCreateOrder = new System.Windows.Forms.Label();
			this.lbConfirmationMail = new System.Windows.Forms.Label();
			this.CloseButton = new System.Windows.Forms.Button();
			this.linkSendWelcomeMail = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.CloseSaveButton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlSummary = new System.Windows.Forms.Panel();
			this.pnlSummary.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbStatusCreateCustomer
			// 
			this.lbStatusCreateCustomer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbStatusCreateCustomer.ImageKey = "PROGRESS";
			this.lbStatusCreateCustomer.ImageList = this.imlStateIcons;
			this.lbStatusCreateCustomer.Location = new System.Drawing.Point( 171, 13 );
			this.lbStatusCreateCustomer.Name = "lbStatusCreateCustomer";
			this.lbStatusCreateCustomer.Size = new System.Drawing.Size( 180, 20 );
			this.lbStatusCreateCustomer.TabIndex = 0;
			this.lbStatusCreateCustomer.Text = "        Kundenaccount einrichten";
			this.lbStatusCreateCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// imlStateIcons
			// 
			this.imlStateIcons.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "imlStateIcons.ImageStream" ) ) );
			this.imlStateIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imlStateIcons.Images.SetKeyName( 0, "WAITING" );
			this.imlStateIcons.Images.SetKeyName( 1, "FAILED" );
			this.imlStateIcons.Images.SetKeyName( 2, "PROGRESS1" );
			this.imlStateIcons.Images.SetKeyName( 3, "PROGRESS" );
			this.imlStateIcons.Images.SetKeyName( 4, "OK" );
			// 
			// lbCreateOrder
			// 
			this.lbCreateOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbCreateOrder.ImageKey = "WAITING";
			this.lbCreateOrder.ImageList = this.imlStateIcons;
			this.lbCreateOrder.Location = new System.Drawing.Point( 171, 77 );
			this.lbCreateOrder.Name = "lbCreateOrder";
			this.lbCreateOrder.Size = new System.Drawing.Size( 180, 20 );
			this.lbCreateOrder.TabIndex = 1;
			this.lbCreateOrder.Text = "        Bestellung anlegen";
			this.lbCreateOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbConfirmationMail
			// 
			this.lbConfirmationMail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbConfirmationMail.ImageKey = "WAITING";
			this.lbConfirmationMail.ImageList = this.imlStateIcons;
			this.lbConfirmationMail.Location = new System.Drawing.Point( 171, 44 );
			this.lbConfirmationMail.Name = "lbConfirmationMail";
			this.lbConfirmationMail.Size = new System.Drawing.Size( 180, 20 );
			this.lbConfirmationMail.TabIndex = 2;
			this.lbConfirmationMail.Text = "        Verfizierungs-EMail gesendet";
			this.lbConfirmationMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CloseButton
			// 
			this.CloseButton.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.CloseButton.Location = new System.Drawing.Point( 276, 246 );
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size( 110, 23 );
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "Schließen";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Visible = false;
			this.CloseButton.Click += new System.EventHandler( this.CloseButton_Click );
			// 
			// linkSendWelcomeMail
			// 
			this.linkSendWelcomeMail.AutoSize = true;
			this.linkSendWelcomeMail.Location = new System.Drawing.Point( 357, 48 );
			this.linkSendWelcomeMail.Name = "linkSendWelcomeMail";
			this.linkSendWelcomeMail.Size = new System.Drawing.Size( 75, 13 );
			this.linkSendWelcomeMail.TabIndex = 7;
			this.linkSendWelcomeMail.TabStop = true;
			this.linkSendWelcomeMail.Text = "erneut senden";
			this.linkSendWelcomeMail.Visible = false;
			this.linkSendWelcomeMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.linkSendWelcomeMail_LinkClicked );
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 91, 13 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 396, 13 );
			this.label1.TabIndex = 8;
			this.label1.Text = "Wir haben Sie nun bei uns als Interessent mit vorläufigen Zugangsdaten angelegt. ";
			// 
			// CloseSaveButton
			// 
			this.CloseSaveButton.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.CloseSaveButton.Location = new System.Drawing.Point( 97, 246 );
			this.CloseSaveButton.Name = "CloseSaveButton";
			this.CloseSaveButton.Size = new System.Drawing.Size( 173, 23 );
			this.CloseSaveButton.TabIndex = 9;
			this.CloseSaveButton.Text = "Speichern und Schließen";
			this.CloseSaveButton.UseVisualStyleBackColor = true;
			this.CloseSaveButton.Visible = false;
			this.CloseSaveButton.Click += new System.EventHandler( this.CloseSaveButton_Click );
			// 
			// label2
			// 
			this.label2.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.label2.Location = new System.Drawing.Point( 91, 32 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 446, 31 );
			this.label2.TabIndex = 10;
			this.label2.Text = "- Wenn Sie auf \"Speichern und Schließen\" klicken, werden diese bereits in der Gru" +
    "ndkonfiguration auf Ihrem Rechner gespeichert. ";
			// 
			// label3
			// 
			this.label3.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.label3.Location = new System.Drawing.Point( 91, 68 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 446, 33 );
			this.label3.TabIndex = 11;
			this.label3.Text = "- Wenn Sie auf \"Schließen\" klicken, werden diese Daten nicht direkt gespeichert u" +
    "nd müssen nach Erhalt der zweiten E-Mail von Hand erfasst werden.";
			// 
			// label4
			// 
			this.label4.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.label4.Location = new System.Drawing.Point( 203, 105 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 334, 28 );
			this.label4.TabIndex = 12;
			this.label4.Text = "Erst durch Bestätigung des Links in der Bestätigungsemail werden diese Zugangsdate" +
    "n vollständig aktiviert.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.label5.Location = new System.Drawing.Point( 91, 105 );
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size( 116, 13 );
			this.label5.TabIndex = 13;
			this.label5.Text = "Bitte beachten Sie:";
			// 
			// pnlSummary
			// 
			this.pnlSummary.Controls.Add( this.label5 );
			this.pnlSummary.Controls.Add( this.label4 );
			this.pnlSummary.Controls.Add( this.label3 );
			this.pnlSummary.Controls.Add( this.label2 );
			this.pnlSummary.Controls.Add( this.label1 );

			this.pnlSummary.Location = new System.Drawing.Point( 3, 98 );
			this.pnlSummary.Name = "pnlSummary";
			this.pnlSummary.Size = new System.Drawing.Size( 551, 142 );
			this.pnlSummary.TabIndex = 14;
			this.pnlSummary.Visible = false;
			// 
			// RegistrationStatusPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.pnlSummary );
			this.Controls.Add( this.linkSendWelcomeMail );
			this.Controls.Add( this.lbConfirmationMail );
			this.Controls.Add( this.lbCreateOrder );
			this.Controls.Add( this.CloseSaveButton );
			this.Controls.Add( this.lbStatusCreateCustomer );
			this.Controls.Add( this.CloseButton );
			this.Name = "RegistrationStatusPanel";
			this.Size = new System.Drawing.Size( 557, 283 );
			this.Resize += new System.EventHandler( this.RegistrationStatusPanel_Resize );
			this.pnlSummary.ResumeLayout( false );
			this.pnlSummary.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lbStatusCreateCustomer;
		private System.Windows.Forms.Label lbCreateOrder;
		private System.Windows.Forms.Label lbConfirmationMail;
		private System.Windows.Forms.ImageList imlStateIcons;
		private System.Windows.Forms.Button CloseButton;
		private System.Windows.Forms.LinkLabel linkSendWelcomeMail;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button CloseSaveButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel pnlSummary;
	}
}
