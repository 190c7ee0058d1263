using selvoTra.Data.Shared;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Configuration;
using selvoTra.OnTime.Properties;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace selvoTra.OnTime
{
    /// <summary>
    /// The hidden main window of the tray application: loads the settings (asking how to go on
    /// when there are none), joins the SMS service, shows its state and balance at the tray icon,
    /// and opens the SMS popup by hotkey or tray icon.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// WM_HOTKEY is the message the hotkey sends. HOTKEY_ID ties registration, unregistration
        /// and the check in WndProc to this one hotkey.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        private const int HOTKEY_ID = 1;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public ConfigurationManager ConfigManager { get; }
        public DataServiceManager ServiceManager { get; } = new DataServiceManager();

        private readonly NotifyIcon _trayIcon;
        private MessageServiceStatusEnum _serviceState;

        public MainForm()
        {
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            Text = Resources.APPNAME;
            // Creates Handle now, since ApplySettings registers the hotkey on it before the window
            // is shown.
            CreateHandle();

            _trayIcon = new NotifyIcon { Icon = SystemIcons.Application, Text = Resources.APPNAME, Visible = true };
            _trayIcon.ContextMenu = new ContextMenu(new[]
            {
                new MenuItem("SMS senden", (s, e) => ShowMessagePopup()),
                new MenuItem("Einstellungen", (s, e) => ShowConfiguration(DialogModusEnum.Configuration)),
                new MenuItem("Beenden", (s, e) => ExitApplication())
            });
            _trayIcon.DoubleClick += (s, e) => ShowMessagePopup();

            ConfigManager = new ConfigurationManager();
            // Configuration and Registration open the settings dialog, which runs ApplySettings
            // itself, so they return here. Testing reloads the settings, and any other choice also
            // goes on to ApplySettings.
            if (!ConfigManager.LoadSettings())
            {
                var dialog = new NoConfigDialog();
                dialog.DemoMode = false;
                dialog.ShowDialog();
                switch (dialog.Selection)
                {
                    case NoConfigDialogResultEnum.Configuration:
                        ShowConfiguration(DialogModusEnum.Configuration);
                        return;
                    case NoConfigDialogResultEnum.Registration:
                        ShowConfiguration(DialogModusEnum.Registration);
                        return;
                    case NoConfigDialogResultEnum.Testing:
                        ConfigManager.LoadSettings();
                        break;
                }
            }
            ApplySettings(true);
        }

        /// <summary>
        /// Hands the credentials to the service, registers the hotkey and shows the service state;
        /// at the start, unverified credentials open the settings after the warning.
        /// </summary>
        private void ApplySettings(bool atStart = false)
        {
            ServiceManager.CustomerID = ConfigManager.Settings.CustomerID;
            ServiceManager.LicenseCode = ConfigManager.Settings.LicenseCode;

            try
            {
                // Unregistering first lets a changed key replace the previous one when the
                // settings are applied again.
                UnregisterHotKey(Handle, HOTKEY_ID);
                // The Keys values of letters equal their uppercase character codes: "t" gives
                // Keys.T, so the hotkey becomes Ctrl+Alt+T.
                Keys key = (Keys)char.ToUpper((ConfigManager.Settings.HotKeyChar ?? "T")[0]);
                RegisterHotKey(Handle, HOTKEY_ID, KeyModifiers.Control | KeyModifiers.Alt | KeyModifiers.NoRepeat, key);
            }
            catch (Exception)
            {
                // No global hotkey where user32 is missing; the tray icon opens the popup.
            }

            // Demo mode shows only its tooltip and does not contact the service.
            if (ConfigManager.RunDemoMode)
            {
                SetTrayText(Resources.APPNAME + " - " + Resources.NOCFGDLG_TITLE_DEMO);
                return;
            }
            if (string.IsNullOrEmpty(ServiceManager.CustomerID) || string.IsNullOrEmpty(ServiceManager.LicenseCode))
            {
                SetTrayText(Resources.TOOLTIP_SERVICESTATE_NOCREDENTIALS);
                return;
            }
            // Must be set before SetBalanceValue, which reads it.
            _serviceState = ServiceManager.CheckServiceStatus();
            SetBalanceValue(ServiceManager.GetMessageBalance());
            if (ServiceManager.CurrentCustomerState != VerifyResultStateEnum.Verified)
            {
                MessageBox.Show(Resources.MSG_WARN_NOCONFIGURATION, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Only at start; the later call from ShowConfiguration passes false, so the
                // warning cannot open the dialog again and again.
                if (atStart)
                    ShowConfiguration(DialogModusEnum.Configuration);
            }
        }

        public void SetBalanceValue(int balance)
        {
            string state;
            switch (_serviceState)
            {
                case MessageServiceStatusEnum.Running:
                    // A balance of zero or less shows the no-SMS-left text.
                    state = balance > 0 ? string.Format(Resources.INFO_MESSAGESBALANCE, balance) : Resources.TOOLTIP_SERVICESTATE_NOSMSLEFT;
                    break;
                case MessageServiceStatusEnum.LicenseError:
                    state = Resources.TOOLTIP_SERVICESTATE_WRONGLICENSE;
                    break;
                default:
                    state = Resources.TOOLTIP_SERVICESTATE_FAILURE;
                    break;
            }
            SetTrayText(state);
        }

        /// <summary>
        /// A tray text holds at most 63 characters.
        /// </summary>
        private void SetTrayText(string text)
        {
            // NotifyIcon rejects longer text, so the text is cut instead: 70 characters become the
            // first 63.
            _trayIcon.Text = text.Length > 63 ? text.Substring(0, 63) : text;
        }

        private void ShowMessagePopup()
        {
            var popup = new MessagePopup
            {
                ParentMainForm = this,
                SelectedMessageName = Resources.LISTITEM_FREETEXT,
                Message = ConfigManager.RunDemoMode ? Resources.DEMO_SHORTTEXT : Resources.PLACEHOLDER_FREETEXT
            };
            popup.InitializePopup();
            popup.Show();
            popup.Activate();
        }

        private void ShowConfiguration(DialogModusEnum modus)
        {
            // The dialog is modal and disposed afterwards. ApplySettings then takes the new
            // settings, without reopening the dialog.
            using (var form = new ConfigurationForm { ParentMainForm = this })
            {
                form.Initialize(ConfigManager);
                form.DialogModus = modus;
                form.ShowDialog();
            }
            ApplySettings();
        }

        protected override void WndProc(ref Message m)
        {
            // Only this hotkey opens the popup; every message still reaches base.WndProc.
            if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == HOTKEY_ID)
            {
                ShowMessagePopup();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The window is shown once by the message loop and hidden at once, so that only the tray
        /// icon remains (a window kept from ever showing leaves Mono's timers spinning).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Hide();
        }

        private void ExitApplication()
        {
            // Nothing is stopped unless the user answers Yes.
            if (MessageBox.Show(Resources.MSG_QUESTION_ExitApp, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    UnregisterHotKey(Handle, HOTKEY_ID);
                }
                catch (Exception)
                {
                }
                // Hidden so the icon does not remain in the notification area after exit.
                _trayIcon.Visible = false;
                Application.Exit();
            }
        }
    }
}
