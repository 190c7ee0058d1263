/*
 * Shows a borderless, topmost popup that stacks one CallInfoControl card per caller, keyed by the
 * harmonized caller number. Incoming-call data creates a card or refreshes an existing one, while
 * call-status data only updates a card that already exists. When a card's TimesUp fires it is
 * removed and CallInfoItemChanged is raised. After each change HandleVisibleState sizes the popup
 * to its cards, places it near the bottom right of the primary screen, and shows it or hides it
 * when empty. _callList and the panel's controls are kept in step, so both must be changed
 * together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    public partial class StackableInfoPopup : Form
    {

        /// <summary>
        /// One card per harmonized caller number, so a second call from the same number reuses the
        /// existing card.
        /// </summary>
        private Dictionary<string, CallInfoControl> _callList { get; set; }
        public event EventHandler<Shared.TransferObjects.CallDataBase> CallInfoItemChanged;
        public event EventHandler<WatchlistDataItem> OnAddToWatchlist;

        public Shared.Configuration.Interfaces.ICallInfoConfiguration Configuration { get; set; }
        public Shared.Communication.Interfaces.ICommunicationGeneralConfiguration CommunicationConfiguration { get; set; }
        public Shared.TransferObjects.CallHandlingResponseTypes CallHandlingReaction { get; set; }


        /// <summary>
        /// Passing null leaves Configuration and CommunicationConfiguration null.
        /// </summary>
        public StackableInfoPopup()
        : this(null)
        {

        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configuration">Configuration</param>
        public StackableInfoPopup(Shared.Configuration.Interfaces.IClientConfiguration configuration)
        {
            InitializeComponent();
            _callList = new Dictionary<string, CallInfoControl>();
            Configuration = configuration?.CallInfoPopup;
            CommunicationConfiguration = configuration?.Communication?.General;
        }


        /// <summary>
        /// Handles an incoming call event
        /// </summary>
        /// <param name="data"></param>
        public void HandleCall(Shared.TransferObjects.IncomingCallData data)
        {
            if (data == null)
            {
                return;
            }
            CallInfoControl infoControl = null;
            // An existing card keeps its original CallBaseInfo and takes over only the new status
            // and direction.
            if (_callList.ContainsKey(data.CallFrom.Harmonized))
            {
                infoControl = _callList[data.CallFrom.Harmonized];
                infoControl.CallStatus = data.CallStatus;
                infoControl.CallDirection = data.CallDirection;
            }
            else
            {
                infoControl = new CallInfoControl()
                {
                    Configuration = Configuration,
                    CallStatus = data.CallStatus,
                    CallBaseInfo = new Shared.TransferObjects.CallDataBase()
                    {
                        CallID = data.CallID,
                        CallDirection = data.CallDirection,
                        CallFrom = data.CallFrom,
                        CallTo = data.CallTo,
                        LineName = data.LineName,
                        CallStatus = data.CallStatus
                    },
                    Visible = true
                };
                // The popup handles the card's expiry and forwards its watchlist requests.
                infoControl.TimesUp += InfoControl_TimesUp;
                infoControl.OnAddToWatchlist += InfoControl_OnAddToWatchlist;
                _callList.Add(data.CallFrom.Harmonized, infoControl);
                flowCalls.Controls.Add(infoControl);
            }

            // Customer, vehicle and portal data are refreshed for new and existing cards alike
            // before the card redraws.
            infoControl.CustomerDetails = data.CustomerData;
            infoControl.VehiclesDetails = data.VehicleList;
            infoControl.PortalUrl = data.PortalUrl;
            infoControl.UpdateGui();
            HandleVisibleState();
        }

        /// <summary>
        /// Event handler time is up an item needs to be removed
        /// </summary>
        /// <param name="sender">Event Sender</param>
        protected void InfoControl_TimesUp(object sender)
        {
            // The card is removed from the panel and the list before CallInfoItemChanged is
            // raised, and disposed after it. The popup is resized or hidden first.
            CallInfoControl infoControl = (CallInfoControl)sender;
            flowCalls.Controls.Remove(infoControl);
            // The call data is taken before removal so the event can pass it on.
            var data = infoControl.CallBaseInfo;

            if (_callList.ContainsKey(infoControl.CallBaseInfo.CallFrom.Harmonized))
            {
                _callList.Remove(infoControl.CallBaseInfo.CallFrom.Harmonized);
            }
            HandleVisibleState();
            CallInfoItemChanged?.Invoke(this, data);
            infoControl.Dispose();
        }

        protected void InfoControl_OnAddToWatchlist(object sender, WatchlistDataItem e)
        {
            // Forwards the card's request with the popup, not the card, as sender.
            OnAddToWatchlist?.Invoke(this, e);
        }


        /// <summary>
        /// Handles a call status event
        /// </summary>
        /// <param name="data"></param>
        public void HandleCall(Shared.Communication.Interfaces.ICallStatusData data)
        {
            if (data == null)
            {
                return;
            }
            // The raw number is parsed into the same harmonized form used as the dictionary key.
            var harmonizedPhoneNumber = new Adapter.Communication.PhoneNumber().Parse(data.CallFrom.Number, CommunicationConfiguration).Harmonized;

            // A status for a caller without a card is ignored; no card is created here.
            if (_callList.ContainsKey(harmonizedPhoneNumber))
            {
                var callInfoControl = _callList[harmonizedPhoneNumber];
                callInfoControl.CallStatus = data.EventType;
                callInfoControl.CallBaseInfo.LineName = data.LineName;
                callInfoControl.UpdateGui();
            }
            HandleVisibleState();
        }


        protected void HandleVisibleState()
        {
            if (_callList.Count > 0)
            {
                // Each card adds its height plus 6; the designer sets the panel margin to 0, so
                // two 120-pixel cards give a height of 252.
                int totalHeight = _callList.Sum(callInfo => callInfo.Value.Height + 6);
                Height = totalHeight + flowCalls.Margin.Top + flowCalls.Margin.Bottom;
                // If the configuration, layout or offset is null, 50 + null is null and the offset
                // becomes 0, not 50. Example: OffsetLeft 10 on a 1920-pixel screen with width 296
                // gives Left = 1920 - 296 - 60 = 1564.
                Left = Screen.PrimaryScreen.Bounds.Width - Width - ((50 + Configuration?.Layout?.OffsetLeft) ?? 0);
                Top = Screen.PrimaryScreen.Bounds.Height - Height - ((50 + Configuration?.Layout?.OffsetTop) ?? 0);
                // Show is posted to the UI thread when called from another thread, and the call
                // returns without waiting.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(Show));
                    return;
                }
                Show();
                return;
            }
            // With no cards left the popup is hidden, again through the UI thread when needed.
            if (InvokeRequired)
            {

                BeginInvoke(new MethodInvoker(Hide));
                return;
            }
            Hide();
        }
    }
}
