/*
 * Starts the tray client and wires call events to the UI. The constructor builds the tray menu and
 * windows, then returns early when the configuration is missing or the user is unknown or blocked.
 * Otherwise it creates the popup and the IncomingCallManager, routes the manager's call events to
 * the popup and its errors to the message window, and starts listening. It can also arm a channel
 * recheck timer and the local server listener. Work from other threads reaches the controls only
 * through OnUiThread.
 */
using selvoTra.Data.Shared;
using selvoTra.OnCall.Client.Properties;
using selvoTra.Shared.Adapter;
using selvoTra.Shared.Adapter.OnCallProxy;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.TransferObjects;
using selvoTra.Shared.Users;
using selvoTra.Shared.Users.Interfaces;
using System;
using System.Drawing;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// The hidden main window of the tray application: loads the configuration, sets up logging,
    /// finds the current user and joins the call manager, the call popup, the message window,
    /// the watchlist and the listener for the local OnCall server.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Set at the start of the constructor to the instance being built, so it is available
        /// before the constructor finishes.
        /// </summary>
        public static MainForm Self { get; private set; }

        public IClientConfiguration ClientConfiguration { get; }
        public OnCallProxyAdapter OnCallProxy { get; }
        public IncomingCallManager IncomingCallManager { get; }

        private readonly NotifyIcon _trayIcon;
        private readonly StackableInfoPopup _popup;
        private readonly MessageForm _messageForm;
        private readonly WatchlistDialog _watchlist;
        private readonly Timer _channelStateTimer = new Timer();
        private ClientSocketListener _listener;

        public MainForm()
        {
            Self = this;
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            Text = Resources.APPNAME;
            // Creating the handle now lets InvokeRequired and BeginInvoke work before the window
            // is ever shown.
            CreateHandle();

            _trayIcon = new NotifyIcon { Icon = SystemIcons.Application, Text = Resources.APPNAME, Visible = true };
            // The handlers read _messageForm and _watchlist only when clicked, so creating those
            // afterwards works.
            _trayIcon.ContextMenu = new ContextMenu(new[]
            {
                new MenuItem("Nachrichten", (s, e) => _messageForm.Show()),
                new MenuItem("Merkliste", (s, e) => _watchlist.Show()),
                new MenuItem("Beenden", (s, e) => ExitApplication())
            });
            _messageForm = new MessageForm();
            _watchlist = new WatchlistDialog();
            _watchlist.FormClosing += (s, e) =>
            {
                // A user close only hides the watchlist, so it keeps its items and can be shown
                // again; closes for other reasons proceed.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    _watchlist.Hide();
                }
            };

            ClientConfiguration = ConfigurationManager.LoadConfigurationFromFile();
            OnCallProxy = new OnCallProxyAdapter { ClientVersionInfo = ClientHelper.GetClientVersion() };
            // OnCallProxy is created before this check so the property is set even when the
            // constructor returns early; _popup and IncomingCallManager then stay null and only
            // the tray menu works.
            if (ClientConfiguration == null)
            {
                MessageBox.Show("Die Konfiguration 'Client.Configuration.json' fehlt oder ist fehlerhaft. Bitte den Client mit dem Konfigurator einrichten.",
                    Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            OnCallProxy.CustomerID = ClientConfiguration.OnCallData.CustomerID;
            OnCallProxy.LicenseCode = ClientConfiguration.OnCallData.LicenseCode;

            string userName = WindowsIdentity.GetCurrent().Name;
            LoggingManager.Setup(typeof(MainForm), ClientConfiguration.Logging.Level, ClientConfiguration.Logging.Directory, SecurityHelper.CreateCheckSum(userName));

            IUser user = FindUser(userName);
            if (user == null || user.Blocked)
            {
                // A blocked user is always told; an unknown one only when IgnoreUnknownUser is
                // off. Either way the client stays idle.
                if (user != null || !ClientConfiguration.Users.General.IgnoreUnknownUser)
                {
                    MessageBox.Show(user == null
                            ? $"Der Benutzer '{userName}' ist für OnCall nicht eingerichtet."
                            : $"Der Benutzer '{userName}' ist für OnCall gesperrt.",
                        Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return;
            }

            _popup = new StackableInfoPopup(ClientConfiguration);
            _popup.OnAddToWatchlist += (s, item) =>
            {
                _watchlist.AddDataItem(item);
                _watchlist.Show();
            };
            // The handler reads IncomingCallManager when it fires, which is after the assignment
            // below.
            _popup.CallInfoItemChanged += (s, callData) => IncomingCallManager.RemoveCallFromCache(callData);

            IncomingCallManager = new IncomingCallManager(new ClientData { ClientID = Environment.MachineName, UserName = userName },
                ClientConfiguration, user, new LoggingManager());
            // Popup updates go through OnUiThread so they run on the form's thread, whatever
            // thread raises them.
            IncomingCallManager.OnIncomingCall += (s, data) => OnUiThread(() => _popup.HandleCall(data));
            IncomingCallManager.OnIncomingCallDataUpdated += (s, data) => OnUiThread(() => _popup.HandleCall(data));
            IncomingCallManager.OnCallUpdated += (s, data) => OnUiThread(() => _popup.HandleCall(data));
            IncomingCallManager.OnVeactError += (s, text) => ShowWarning(text);
            IncomingCallManager.OnCallProxyError += (s, text) => ShowWarning(text);
            if (IncomingCallManager.VeactStatus == AdapterStatus.ERROR)
            {
                ShowWarning($"Der Veact-Account kann nicht verifiziert werden. Fehlercodes: {IncomingCallManager.VeactErrorList}");
            }
            // Started only after all handlers are attached, so no early call event is lost.
            IncomingCallManager.StartListenChannels();

            var general = ClientConfiguration.Communication.General;
            // A zero or negative interval disables the recheck. The Forms timer ticks on the UI
            // thread every interval in milliseconds and re-opens channels only when at least one
            // is inactive.
            if (general.AutomaticReOpenChannels && general.ChannelStateCheckInterval > 0)
            {
                _channelStateTimer.Interval = general.ChannelStateCheckInterval;
                _channelStateTimer.Tick += (s, e) =>
                {
                    if (IncomingCallManager.GetChannelsInfo().InactiveChannels.Count > 0)
                    {
                        IncomingCallManager.ReOpenChannels();
                    }
                };
                _channelStateTimer.Start();
            }

            if (ClientConfiguration.LocalServer.Enabled)
            {
                // Without a configured client address the listener gets "AUTO".
                _listener = new ClientSocketListener(this, ClientConfiguration.LocalServer.ClientIPAddress ?? "AUTO", ClientConfiguration.LocalServer.ServerPort);
                _listener.StartListening();
            }
        }

        /// <summary>
        /// The configured user of that account name, else the DEFAULTUSER entry.
        /// </summary>
        private IUser FindUser(string userName)
        {
            // A missing user list counts as empty. Account names match case-insensitively, and
            // only when none matches is the first default user taken; null results when neither
            // exists.
            var users = (ClientConfiguration.Users.UserList ?? new System.Collections.Generic.List<UserConfiguration>()).ToUsers();
            return users.FirstOrDefault(u => string.Equals(u.AccountName, userName, StringComparison.OrdinalIgnoreCase))
                ?? users.FirstOrDefault(u => u.IsDefaultUser);
        }

        public CallHandlingResponseTypes ShowIncomingCallPopup(IncomingCallData callData)
        {
            // BeginInvoke can make this return before the popup has handled the call; the result
            // only tells whether a popup exists.
            OnUiThread(() => _popup?.HandleCall(callData));
            return _popup == null ? CallHandlingResponseTypes.MessageIgnored : CallHandlingResponseTypes.CallDisplayed;
        }

        public CallHandlingResponseTypes CallUpdated(ICallStatusData callData)
        {
            OnUiThread(() => _popup?.HandleCall(callData));
            return _popup == null ? CallHandlingResponseTypes.MessageIgnored : CallHandlingResponseTypes.CallDisplayed;
        }

        public void ShowMessage(MessageItemData message)
        {
            OnUiThread(() => _messageForm.AddMessage(message));
        }

        private void ShowWarning(string text)
        {
            ShowMessage(new MessageItemData
            {
                ID = Guid.NewGuid(),
                MessageType = FormMessageTypes.WARNING,
                MessageText = text,
                SenderName = Resources.APPNAME,
                TimeStamp = DateTime.Now
            });
        }

        /// <summary>
        /// Runs the action directly when already on the UI thread; otherwise it queues the action
        /// there without waiting.
        /// </summary>
        private void OnUiThread(Action action)
        {
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _channelStateTimer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window is shown once by the message loop and hidden at once, so that only the tray
        /// icon remains (a window kept from ever showing stops Mono's timers).
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Hide();
        }

        private void ExitApplication()
        {
            // The timer is stopped first so no tick re-opens channels while they are being
            // stopped; hiding the icon removes it from the notification area before exit.
            _channelStateTimer.Stop();
            IncomingCallManager?.StopListenChannels();
            _trayIcon.Visible = false;
            Application.Exit();
        }
    }
}
