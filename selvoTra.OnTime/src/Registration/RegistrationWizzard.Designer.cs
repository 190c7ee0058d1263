namespace selvoTra.OnTime.Registration
{
	partial class RegistrationWizzard
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private WelcomePanelControl panelWelcome;
		private RegistrationDataPanel panelRegistrationData;
		private OrderPanel panelOrderStarterpack;
		private System.Windows.Forms.Label lbHeader;
		private RegistrationStatusPanel panelRegistrationStatus;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;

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
			this.lbHeader = new System.Windows.Forms.Label();
			this.PreviousButton = new System.Windows.Forms.Button();
			this.NextButton = new System.Windows.Forms.Button();
			this.panelRegistrationStatus = new RegistrationStatusPanel();
			this.panelOrderStarterpack = new OrderPanel();
			this.panelRegistrationData = new RegistrationDataPanel();
			this.panelWelcome = new WelcomePanelControl();
			this.SuspendLayout();
			// 
			// lbHeader
			// 
			this.lbHeader.AutoSize = true;
			this.lbHeader.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lbHeader.Location = new System.Drawing.Point( 3, 3 );
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size( 61, 13 );
			this.lbHeader.TabIndex = 3;
			this.lbHeader.Text = "PageTitle";
			// 
			// PreviousButton
			// 
			this.PreviousButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.PreviousButton.Location = new System.Drawing.Point( 497, 299 );
			this.PreviousButton.Name = "PreviousButton";
			this.PreviousButton.Size = new System.Drawing.Size( 75, 23 );
			this.PreviousButton.TabIndex = 100;
			this.PreviousButton.Text = "Zurück";
			this.PreviousButton.UseVisualStyleBackColor = true;
			this.PreviousButton.Click += new System.EventHandler( this.PreviousButton_Click );
			// 
			// NextButton
			// 
			this.NextButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.NextButton.Location = new System.Drawing.Point( 578, 299 );
			this.NextButton.Name = "NextButton";
			this.NextButton.Size = new System.Drawing.Size( 75, 23 );
			this.NextButton.TabIndex = 101;
			this.NextButton.Text = "Nächste";
			this.NextButton.UseVisualStyleBackColor = true;
			this.NextButton.Click += new System.EventHandler( this.NextButton_Click );
			// 
			// panelRegistrationStatus
			// 
			this.panelRegistrationStatus.Location = new System.Drawing.Point( 3, 19 );
			this.panelRegistrationStatus.Name = "panelRegistrationStatus";
			this.panelRegistrationStatus.Size = new System.Drawing.Size( 650, 275 );
			this.panelRegistrationStatus.TabIndex = 4;
			// 
			// panelOrderStarterpack
			// 
			this.panelOrderStarterpack.Location = new System.Drawing.Point( 6, 19 );
			this.panelOrderStarterpack.Name = "panelOrderStarterpack";
			this.panelOrderStarterpack.Size = new System.Drawing.Size( 641, 275 );
			this.panelOrderStarterpack.TabIndex = 2;
			// 
			// panelRegistrationData
			// 
			this.panelRegistrationData.BackColor = System.Drawing.Color.White;
			this.panelRegistrationData.Location = new System.Drawing.Point( 3, 19 );
			this.panelRegistrationData.Name = "panelRegistrationData";
			this.panelRegistrationData.Size = new System.Drawing.Size( 650, 275 );
			this.panelRegistrationData.TabIndex = 1;
			// 
			// panelWelcome
			// 
			this.panelWelcome.Location = new System.Drawing.Point( 3, 19 );
			this.panelWelcome.Name = "panelWelcome";
			this.panelWelcome.Size = new System.Drawing.Size( 650, 275 );
			this.panelWelcome.TabIndex = 0;
			// 
			// RegistrationWizzard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.PreviousButton );
			this.Controls.Add( this.NextButton );
			this.Controls.Add( this.lbHeader );
			this.Controls.Add( this.panelRegistrationStatus );
			this.Controls.Add( this.panelOrderStarterpack );
			this.Controls.Add( this.panelRegistrationData );
			this.Controls.Add( this.panelWelcome );
			this.Name = "RegistrationWizzard";
			this.Size = new System.Drawing.Size( 656, 325 );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion
	}
}
