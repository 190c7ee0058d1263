/*
 * Hosts three tab pages, for configuration, buying SMS packages and registration, and switches
 * which of them are shown according to the dialog mode. ParentMainForm must be set before
 * Initialize is called, because Initialize and the registration handler both read its
 * ServiceManager. Initialize passes the configuration manager to the configuration panel, loads
 * the products and hides the shopping tab for accounts without full credentials. When the form
 * closes with unsaved modifications, the user must confirm; once closing goes ahead, the settings
 * are reloaded through ConfigManager. A finished registration writes the new credentials into the
 * settings, stores them, passes them to the service manager and returns the form to configuration
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using selvoTra.OnTime.Configuration;
using selvoTra.OnTime.Properties;
using selvoTra.OnTime;
using System.ComponentModel;
using selvoTra.OnTime.OrderClasses;
using selvoTra.OnTime.Registration;

namespace selvoTra.OnTime
{
	public class ConfigurationForm : Form
	{
		public MainForm ParentMainForm { get; set; }
		public ConfigurationManager ConfigManager { get; set; }

		/// <summary>
		/// Comes straight from the configuration panel; FormClosing reads it to decide whether to
		/// ask before closing.
		/// </summary>
		public bool HasModifications
		{
			get
			{
				return panelConfiguration.HasModifications;
			}
		}

		private DialogModusEnum _dialogModus;
		/// <summary>
		/// The setter goes through SetDialogModus, so assigning a mode also rebuilds the visible
		/// tab set.
		/// </summary>
		public DialogModusEnum DialogModus
		{
			get
			{
				return _dialogModus;
			}
			set
			{
				SetDialogModus(value);
			}
		}

		private IContainer components;
		private TabControl tabMain;
		private TabPage tpConfiguration;
		private TabPage tpShopping;
		private ImageList imglIcons;
		private TabPage tpRegistration;
		private RegistrationWizzard panelRegistrationWizzard;
		private ConfigurationPanel panelConfiguration;
		private ProductsOrderPanel panelOrderProducts;

		public ConfigurationForm()
		{
			InitializeComponent();
		}

		public void Initialize(ConfigurationManager configurationManager)
		{
			ConfigManager = configurationManager;

			// Konfigurationspanel initialisieren
			panelConfiguration.Initialize(configurationManager, ParentMainForm.ServiceManager);

			// Produktpanel initialisieren
			panelOrderProducts.LoadProductsFromServer();
			panelOrderProducts.ServiceManager = ParentMainForm.ServiceManager;

			// Shopping-Tab ausblenden, wenn nicht verfügbar
			if (string.IsNullOrEmpty(ConfigManager.Settings.CustomerID) ||
				ConfigManager.Settings.CustomerID.ToUpper().Equals("DEMO") ||
				string.IsNullOrEmpty(ConfigManager.Settings.LicenseCode))
			{
				// The check ignores case, so a CustomerID of "demo" becomes "DEMO" and hides the
				// tab, as does an empty CustomerID or LicenseCode.
				tabMain.TabPages.Remove(tpShopping);
			}
		}

		/// <summary>
		/// A page is added only when it is missing, so repeated calls never duplicate it. Add
		/// appends at the end, so the tab order depends on which pages were already present. Any
		/// mode other than Registration or Shopping takes the default branch.
		/// </summary>
		protected void SetDialogModus(DialogModusEnum modus)
		{
			_dialogModus = modus;

			// Dialogmodus an Tabseiten anpassen
			switch (modus)
			{
				case DialogModusEnum.Registration:
					tabMain.TabPages.Remove(tpConfiguration);
					tabMain.TabPages.Remove(tpShopping);
					if (!tabMain.TabPages.Contains(tpRegistration))
					{
						tabMain.TabPages.Add(tpRegistration);
					}
					tabMain.SelectTab(tpRegistration);
					break;

				case DialogModusEnum.Shopping:
					// The registration tab goes after the others are shown: removing the only
					// page, or the shown one, while it holds the focus fails under Mono.
					if (!tabMain.TabPages.Contains(tpShopping))
					{
						tabMain.TabPages.Add(tpShopping);
						// The product list is refreshed only when the page is re-added, not when
						// it was already showing.
						panelOrderProducts.RefreshProduktItems();
					}
					if (!tabMain.TabPages.Contains(tpConfiguration))
					{
						tabMain.TabPages.Add(tpConfiguration);
					}
					tabMain.SelectTab(tpShopping);
					tabMain.TabPages.Remove(tpRegistration);
					break;

				default:
					if (!tabMain.TabPages.Contains(tpConfiguration))
					{
						tabMain.TabPages.Add(tpConfiguration);
					}
					if (!tabMain.TabPages.Contains(tpShopping))
					{
						tabMain.TabPages.Add(tpShopping);
						panelOrderProducts.RefreshProduktItems();
					}
					tabMain.SelectTab(tpConfiguration);
					tabMain.TabPages.Remove(tpRegistration);
					break;
			}
		}

		#region Event handling

		private void ConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Wurden Änderungen vorgenommen?
			if (HasModifications)
			{
				// The second button, No, is the default; answering No sets e.Cancel, which keeps
				// the form open with its edits intact.
				if (MessageBox.Show(Resources.MSG_QUESTION_CANCEL, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}

			// Zuletzt gespeicherte Einstellungen holen
			ConfigManager.LoadSettings();
		}

		private void panelConfiguration_CloseWindow(object sender, EventArgs e)
		{
			Close();
		}

		private void panelRegistrationWizzard_RegistrationCancelled(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The settings are updated before panelConfiguration.LoadData, so the panel shows the new
		/// credentials before they are stored. Configuration mode is restored even when SaveConfig
		/// is false, and that mode re-adds the shopping tab whatever the credentials are.
		/// </summary>
		private void panelRegistrationWizzard_RegistrationFinished(object sender, RegistrationFinishedEventArgs e)
		{
			// Konfiguration aktualisieren?
			if (e.SaveConfig)
			{
				// CustomerID und LicenseCode aktualisieren
				ConfigManager.Settings.CustomerID = e.CustomerID;
				ConfigManager.Settings.LicenseCode = e.LicenseCode;
				panelConfiguration.LoadData();
				ConfigManager.StoreSettings();
				ParentMainForm.ServiceManager.CustomerID = e.CustomerID;
				ParentMainForm.ServiceManager.LicenseCode = e.LicenseCode;
			}

			// Ursprünglichen Ausgangszustand wieder herstellen
			SetDialogModus(DialogModusEnum.Configuration);
		}

		#endregion Event handling

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The container only disposes components registered with it, which here is imglIcons.
			if (disposing && components != null)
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationForm));
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tpRegistration = new System.Windows.Forms.TabPage();
			this.panelRegistrationWizzard = new selvoTra.OnTime.Registration.RegistrationWizzard();
			this.tpConfiguration = new System.Windows.Forms.TabPage();
			this.panelConfiguration = new selvoTra.OnTime.Configuration.ConfigurationPanel();
			this.tpShopping = new System.Windows.Forms.TabPage();
			this.panelOrderProducts = new selvoTra.OnTime.OrderClasses.ProductsOrderPanel();
			this.imglIcons = new System.Windows.Forms.ImageList(this.components);
			this.tabMain.SuspendLayout();
			this.tpRegistration.SuspendLayout();
			this.tpConfiguration.SuspendLayout();
			this.tpShopping.SuspendLayout();
			this.SuspendLayout();
			//
			// tabMain
			//
			this.tabMain.Controls.Add(this.tpRegistration);
			this.tabMain.Controls.Add(this.tpConfiguration);
			this.tabMain.Controls.Add(this.tpShopping);
			this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMain.ImageList = this.imglIcons;
			this.tabMain.Location = new System.Drawing.Point(0, 0);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			this.tabMain.Size = new System.Drawing.Size(671, 375);
			this.tabMain.TabIndex = 42;
			//
			// tpRegistration
			//
			this.tpRegistration.Controls.Add(this.panelRegistrationWizzard);
			this.tpRegistration.ImageKey = "PEN";
			this.tpRegistration.Location = new System.Drawing.Point(4, 27);
			this.tpRegistration.Name = "tpRegistration";
			this.tpRegistration.Padding = new System.Windows.Forms.Padding(3);
			this.tpRegistration.Size = new System.Drawing.Size(663, 344);
			this.tpRegistration.TabIndex = 2;
			this.tpRegistration.Text = "Registrierung";
			this.tpRegistration.UseVisualStyleBackColor = true;
			//
			// panelRegistrationWizzard
			//
			this.panelRegistrationWizzard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRegistrationWizzard.Location = new System.Drawing.Point(3, 3);
			this.panelRegistrationWizzard.Name = "panelRegistrationWizzard";
			this.panelRegistrationWizzard.ParentConfigurationForm = null;
			this.panelRegistrationWizzard.Size = new System.Drawing.Size(657, 338);
			this.panelRegistrationWizzard.TabIndex = 0;
			this.panelRegistrationWizzard.RegistrationCancelled += new System.EventHandler(this.panelRegistrationWizzard_RegistrationCancelled);
			this.panelRegistrationWizzard.RegistrationFinished += new System.EventHandler<selvoTra.OnTime.Registration.RegistrationFinishedEventArgs>(this.panelRegistrationWizzard_RegistrationFinished);
			//
			// tpConfiguration
			//
			this.tpConfiguration.Controls.Add(this.panelConfiguration);
			this.tpConfiguration.ImageKey = "SETTINGS";
			this.tpConfiguration.Location = new System.Drawing.Point(4, 27);
			this.tpConfiguration.Name = "tpConfiguration";
			this.tpConfiguration.Padding = new System.Windows.Forms.Padding(3);
			this.tpConfiguration.Size = new System.Drawing.Size(663, 344);
			this.tpConfiguration.TabIndex = 0;
			this.tpConfiguration.Text = "Konfiguration";
			this.tpConfiguration.UseVisualStyleBackColor = true;
			//
			// panelConfiguration
			//
			this.panelConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelConfiguration.Location = new System.Drawing.Point(3, 3);
			this.panelConfiguration.Name = "panelConfiguration";
			this.panelConfiguration.Size = new System.Drawing.Size(657, 338);
			this.panelConfiguration.TabIndex = 0;
			this.panelConfiguration.CloseWindow += new System.EventHandler(this.panelConfiguration_CloseWindow);
			//
			// tpShopping
			//
			this.tpShopping.Controls.Add(this.panelOrderProducts);
			this.tpShopping.ImageKey = "SHOPPING_CART";
			this.tpShopping.Location = new System.Drawing.Point(4, 27);
			this.tpShopping.Name = "tpShopping";
			this.tpShopping.Padding = new System.Windows.Forms.Padding(3);
			this.tpShopping.Size = new System.Drawing.Size(663, 344);
			this.tpShopping.TabIndex = 1;
			this.tpShopping.Text = "SMS-Pakete kaufen";
			this.tpShopping.UseVisualStyleBackColor = true;
			//
			// panelOrderProducts
			//
			this.panelOrderProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOrderProducts.Location = new System.Drawing.Point(3, 3);
			this.panelOrderProducts.Name = "panelOrderProducts";
			this.panelOrderProducts.ServiceManager = null;
			this.panelOrderProducts.Size = new System.Drawing.Size(657, 338);
			this.panelOrderProducts.TabIndex = 0;
			//
			// imglIcons
			//
			this.imglIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglIcons.ImageStream")));
			this.imglIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.imglIcons.Images.SetKeyName(0, "SETTINGS");
			this.imglIcons.Images.SetKeyName(1, "SHOPPING_CART");
			this.imglIcons.Images.SetKeyName(2, "SHOPPING_BAG");
			this.imglIcons.Images.SetKeyName(3, "PEN");
			this.imglIcons.Images.SetKeyName(4, "USER_EDIT");
			//
			// ConfigurationForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(671, 375);
			this.Controls.Add(this.tabMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ConfigurationForm";
			this.Text = "selvoTra.OnTime - Konfiguration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigurationForm_FormClosing);
			this.tabMain.ResumeLayout(false);
			this.tpRegistration.ResumeLayout(false);
			this.tpConfiguration.ResumeLayout(false);
			this.tpShopping.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
