/*
 * Shows three choices when no configuration exists: configure, test or register. Each button
 * stores its choice in Selection and closes the dialog, so the caller reads Selection once the
 * dialog has closed. Selection stays Undefined if the dialog closes any other way. The DemoMode
 * setter swaps the title, header and testing text between a demo variant and a no-configuration
 * variant from the resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using selvoTra.OnTime.Configuration;
using selvoTra.OnTime.Properties;

namespace selvoTra.OnTime
{
	public class NoConfigDialog : Form
	{
		public NoConfigDialogResultEnum Selection { get; set; }

		private bool _demoMode;
		/// <summary>
		/// The setter writes to the labels, so it only works after the constructor has run
		/// InitializeComponent; until then the designer texts stay in place.
		/// </summary>
		public bool DemoMode
		{
			get
			{
				return _demoMode;
			}
			set
			{
				_demoMode = value;
				this.Text = Resources.APPNAME + " - " + (_demoMode ? Resources.NOCFGDLG_TITLE_DEMO : Resources.NOCFGDLG_TITLE_NOCFG);
				lbHeader.Text = _demoMode ? Resources.NOCFGDLG_HEADER_DEMO : Resources.NOCFGDLG_HEADER_NOCFG;
				lbTestingText.Text = _demoMode ? Resources.NOCFGDLG_TESTING_DEMO : Resources.NOCFGDLG_TESTING_NOCFG;
			}
		}

		private IContainer components;
		private Label lbHeader;
		private Label lbConfigurationTitle;
		private Label lbTestingTitle;
		private Label lbRegistrationTitle;
		private Label lbConfigurationText;
		private Label lbTestingText;
		private Label lbRegistrationText;
		private Button ConfigButton;
		private Button TestingButton;
		private Button RegisterButton;

		public NoConfigDialog()
		{
			InitializeComponent();
			// Vorbelegung
			Selection = NoConfigDialogResultEnum.Undefined;
		}

		private void ConfigButton_Click(object sender, EventArgs e)
		{
			ClosingDialog(NoConfigDialogResultEnum.Configuration);
		}

		private void TestingButton_Click(object sender, EventArgs e)
		{
			// Uses a fresh ConfigurationManager rather than one shared with the caller. If storing
			// fails, a warning is shown and the dialog stays open with Selection unchanged.
			ConfigurationManager cfgMng = new ConfigurationManager();
			if (!cfgMng.StoreDemoConfiguration())
			{
				MessageBox.Show(Resources.WARN_DEMOCONFIG_STOREFAILURE, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			ClosingDialog(NoConfigDialogResultEnum.Testing);
		}

		private void RegisterButton_Click(object sender, EventArgs e)
		{
			ClosingDialog(NoConfigDialogResultEnum.Registration);
		}

		/// <summary>
		/// Dialog mit dem definierten Ergebnis schließen
		/// </summary>
		/// <param name="result"></param>
		protected void ClosingDialog(NoConfigDialogResultEnum result)
		{
			// Selection is set before Close, so it already holds the choice when the closing
			// events run and when the caller reads it.
			Selection = result;
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoConfigDialog));
			this.lbHeader = new System.Windows.Forms.Label();
			this.lbConfigurationTitle = new System.Windows.Forms.Label();
			this.lbTestingTitle = new System.Windows.Forms.Label();
			this.lbRegistrationTitle = new System.Windows.Forms.Label();
			this.lbConfigurationText = new System.Windows.Forms.Label();
			this.lbTestingText = new System.Windows.Forms.Label();
			this.lbRegistrationText = new System.Windows.Forms.Label();
			this.ConfigButton = new System.Windows.Forms.Button();
			this.TestingButton = new System.Windows.Forms.Button();
			this.RegisterButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lbHeader
			//
			this.lbHeader.AutoSize = true;
			this.lbHeader.Location = new System.Drawing.Point(10, 10);
			this.lbHeader.Name = "lbHeader";
			this.lbHeader.Size = new System.Drawing.Size(411, 13);
			this.lbHeader.TabIndex = 1;
			this.lbHeader.Text = "Es wurde noch keine Konfiguration gefunden. Sie haben nun folgende Möglichkeiten:";
			//
			// lbConfigurationTitle
			//
			this.lbConfigurationTitle.AutoSize = true;
			this.lbConfigurationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbConfigurationTitle.Location = new System.Drawing.Point(35, 40);
			this.lbConfigurationTitle.Name = "lbConfigurationTitle";
			this.lbConfigurationTitle.Size = new System.Drawing.Size(82, 13);
			this.lbConfigurationTitle.TabIndex = 2;
			this.lbConfigurationTitle.Text = "Konfigurieren";
			//
			// lbTestingTitle
			//
			this.lbTestingTitle.AutoSize = true;
			this.lbTestingTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbTestingTitle.Location = new System.Drawing.Point(35, 70);
			this.lbTestingTitle.Name = "lbTestingTitle";
			this.lbTestingTitle.Size = new System.Drawing.Size(46, 13);
			this.lbTestingTitle.TabIndex = 3;
			this.lbTestingTitle.Text = "Testen";
			//
			// lbRegistrationTitle
			//
			this.lbRegistrationTitle.AutoSize = true;
			this.lbRegistrationTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbRegistrationTitle.Location = new System.Drawing.Point(35, 115);
			this.lbRegistrationTitle.Name = "lbRegistrationTitle";
			this.lbRegistrationTitle.Size = new System.Drawing.Size(75, 13);
			this.lbRegistrationTitle.TabIndex = 4;
			this.lbRegistrationTitle.Text = "Registrieren";
			//
			// lbConfigurationText
			//
			this.lbConfigurationText.AutoSize = true;
			this.lbConfigurationText.Location = new System.Drawing.Point(123, 40);
			this.lbConfigurationText.Name = "lbConfigurationText";
			this.lbConfigurationText.Size = new System.Drawing.Size(305, 13);
			this.lbConfigurationText.TabIndex = 5;
			this.lbConfigurationText.Text = "Sie sind bereits Kunde und haben Ihre Zugangsdaten zur Hand";
			//
			// lbTestingText
			//
			this.lbTestingText.Location = new System.Drawing.Point(123, 70);
			this.lbTestingText.Name = "lbTestingText";
			this.lbTestingText.Size = new System.Drawing.Size(393, 30);
			this.lbTestingText.TabIndex = 6;
			this.lbTestingText.Text = "Sie möchten erst mal testen? Kein Problem. Die einzige Einschränkung besteht dari" +
	"n, dass die SMS nicht wirklich versendet wird. Somit entstehen keine Kosten.\r\n";
			//
			// lbRegistrationText
			//
			this.lbRegistrationText.Location = new System.Drawing.Point(123, 115);
			this.lbRegistrationText.Name = "lbRegistrationText";
			this.lbRegistrationText.Size = new System.Drawing.Size(393, 32);
			this.lbRegistrationText.TabIndex = 7;
			this.lbRegistrationText.Text = "Hierüber können Sie sich direkt registrieren und in einem 2-stufigen Prozess auch" +
	" gleich das Starterpaket mit 50 SMS bestellen.";
			//
			// ConfigButton
			//
			this.ConfigButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ConfigButton.Location = new System.Drawing.Point(100, 165);
			this.ConfigButton.Name = "ConfigButton";
			this.ConfigButton.Size = new System.Drawing.Size(100, 23);
			this.ConfigButton.TabIndex = 8;
			this.ConfigButton.Text = "Konfigurieren";
			this.ConfigButton.UseVisualStyleBackColor = true;
			this.ConfigButton.Click += new System.EventHandler(this.ConfigButton_Click);
			//
			// TestingButton
			//
			this.TestingButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.TestingButton.Location = new System.Drawing.Point(220, 165);
			this.TestingButton.Name = "TestingButton";
			this.TestingButton.Size = new System.Drawing.Size(100, 23);
			this.TestingButton.TabIndex = 9;
			this.TestingButton.Text = "Testen";
			this.TestingButton.UseVisualStyleBackColor = true;
			this.TestingButton.Click += new System.EventHandler(this.TestingButton_Click);
			//
			// RegisterButton
			//
			this.RegisterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.RegisterButton.Location = new System.Drawing.Point(340, 165);
			this.RegisterButton.Name = "RegisterButton";
			this.RegisterButton.Size = new System.Drawing.Size(100, 23);
			this.RegisterButton.TabIndex = 10;
			this.RegisterButton.Text = "Registrieren";
			this.RegisterButton.UseVisualStyleBackColor = true;
			this.RegisterButton.Click += new System.EventHandler(this.RegisterButton_Click);
			//
			// NoConfigDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(538, 200);
			this.ControlBox = false;
			this.Controls.Add(this.RegisterButton);
			this.Controls.Add(this.TestingButton);
			this.Controls.Add(this.ConfigButton);
			this.Controls.Add(this.lbRegistrationText);
			this.Controls.Add(this.lbTestingText);
			this.Controls.Add(this.lbConfigurationText);
			this.Controls.Add(this.lbRegistrationTitle);
			this.Controls.Add(this.lbTestingTitle);
			this.Controls.Add(this.lbConfigurationTitle);
			this.Controls.Add(this.lbHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NoConfigDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "selvoTra.OnTime - Keine Konfiguration";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
