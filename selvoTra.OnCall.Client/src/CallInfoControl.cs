/*
 * Shows one telephone call in a WinForms panel: its status, line, caller number, the matched
 * customer with their vehicles, or the customer's lookup error codes. The host fills
 * Configuration, CallBaseInfo, CustomerDetails and VehiclesDetails, then calls UpdateGui to lay
 * out the body. Setting CallStatus recolours the header through ProcessCallState and restarts a
 * one-shot timer whose expiry raises TimesUp. Both entry points first move themselves onto the UI
 * thread with BeginInvoke. The buttons raise Mute, OnAddToWatchlist or open PortalUrl, and a
 * failed customer lookup is reported automatically at most once per control.
 */
using log4net;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.DataObjects.OnCall;
using selvoTra.Shared.EventArgs;
using selvoTra.Shared.TransferObjects;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace selvoTra.OnCall.Client
{
    public class CallInfoControl : UserControl
    {
        #region Private Members

        /// <summary>
        /// Set once per type in the static constructor; the null-conditional uses later tolerate it
        /// being null.
        /// </summary>
        private static readonly ILog _logger;

        /// <summary>
        /// Backing field for CallStatus, read by ProcessCallState and SetTimer to choose colours
        /// and timeouts.
        /// </summary>
        private CallStatusTypeEnum _callStatus;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread; it is used one-shot because the
        /// Tick handler disables it before raising TimesUp.
        /// </summary>
        private Timer _timer;

        #endregion

        #region Static

        /// <summary>
        /// Static constructor.
        /// </summary>
        static CallInfoControl()
        {
            _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            // Configures log4net from the application's XML configuration when the type is first
            // used.
            log4net.Config.XmlConfigurator.Configure();
        }

        #endregion

        #region Ereignisse

        /// <summary>
        /// Raised only by CopyDataButton_Click, carrying the current call number, customer and
        /// vehicles.
        /// </summary>
        public event EventHandler<WatchlistDataItem> OnAddToWatchlist;

        /// <summary>
        /// TimesUp is raised on timer expiry, by SetTimer for a non-positive timeout, and directly
        /// by the mute button.
        /// </summary>
        public delegate void TimesUpEventHandler(object sender);

        /// <summary>
        /// The timer has run the time out.
        /// </summary>
        public event TimesUpEventHandler TimesUp;

        public delegate void MuteEventHandler(object sender, MuteEventArgs args);

        public event MuteEventHandler Mute;

        #endregion

        #region Properties

        /// <summary>
        /// False until the first UpdateGui completes, which switches the missing-customer text from
        /// "searching" to "unknown".
        /// </summary>
        private bool _initialized { get; set; }

        /// <summary>
        /// Whether the error of this call has already been reported automatically.
        /// </summary>
        private bool _errorReported { get; set; }

        /// <summary>
        /// Local accessable call information configuration.
        /// </summary>
        public ICallInfoConfiguration Configuration { get; set; }

        /// <summary>
        /// Local accessable call datas.
        /// </summary>
        public CallDataBase CallBaseInfo { get; set; }

        /// <summary>
        /// Call status; setting it updates the control.
        /// </summary>
        public CallStatusTypeEnum CallStatus 
        {
            get 
            {
                return _callStatus;
            }
            set 
            {
                _callStatus = value;
                // Every assignment reprocesses the status and restarts the close timer, even when
                // the value is unchanged.
                ProcessCallState();
            }
        }
                
        public CallDirectionEnum CallDirection { get; set; }       

        public Customer CustomerDetails { get; set; }

        public Vehicles VehiclesDetails { get; set; }

        /// <summary>
        /// Url to VEACT
        /// </summary>
        public string PortalUrl { get; set; }

        /// <summary>
        /// Only the mute button assigns this, to MuteClient.
        /// </summary>
        public CallHandlingResponseTypes CallHandlingReaction { get; set; }

        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CallInfoControl()
        {
            _initialized = false;
            _errorReported = false;

            // The designer controls must exist before the timer handler or any property setter
            // touches them.
            InitializeComponent();

            _timer = new Timer { Enabled = false };
            // Disabling inside Tick makes each SetTimer call produce at most one TimesUp.
            _timer.Tick += (e, m) =>
            {
                _timer.Enabled = false;
                TimesUp?.Invoke(this);
            };
        }

        /// <summary>
        /// BeginInvoke returns before the re-posted call runs, so callers on other threads cannot
        /// rely on the layout being updated on return.
        /// </summary>
        public void UpdateGui()
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(UpdateGui));

                return;
            }

            if (CustomerDetails == null)
            {
                // With designer sizes the collapsed height is 87 + 33 + 6 = 126 pixels, ending the
                // body just above the buttons.
                lbCustomerName.Text = _initialized
                    ? Properties.Resources.TEXT_CUSTOMER_UNKNOWN
                    : Properties.Resources.TEXT_CUSTOMER_SEARCHING;

                lbVehiclesDescription.Visible = false;
                flowPanelCars.Visible = false;

                Height = lbVehiclesDescription.Top + MuteButton.Height + 6;
            }
            else if (CustomerDetails.Errors.HasErrors)
            {
                lbErrorText.Text = Properties.Resources.TEXT_CUSTOMER_HASERROR;
                // One error code selects the singular format, more than one the plural; the codes
                // are joined with ", #" as separator.
                lbErrorCodes.Text = string.Format(CustomerDetails.Errors.Count > 1 
                    ? Properties.Resources.TEXT_CUSTOMER_HASERROR_CODES 
                    : Properties.Resources.TEXT_CUSTOMER_HASERROR_CODE, 
                    CustomerDetails.Errors.GetCodeListAsString(", #"));

                pnlErrorInfo.Visible = true;
                // The phone label moves up into the space of the hidden customer name, and the
                // error panel sits 6 pixels below it: 40 + 20 + 6 = 66 with designer sizes.
                lbPhoneNumber.Top = 40;
                pnlErrorInfo.Top = lbPhoneNumber.Top + lbPhoneNumber.Height + 6;

                lbCustomerName.Visible = false;
                
                lbVehiclesDescription.Visible = false;
                flowPanelCars.Visible = false;

                // Turns the status stripe red and triggers the one-time automatic error report.
                MarkAsFailed();

                // With designer sizes the height becomes 66 + 57 + 33 + 12 = 168 pixels.
                Height = pnlErrorInfo.Top + pnlErrorInfo.Height + MuteButton.Height + 12;
            }
            else /* Caller is known */
            {
                // Persons show title, first and last name separated by spaces; any other customer
                // type shows the company name after a fixed prefix.
                lbCustomerName.Text = CustomerDetails.Type.Equals(CustomerType.Person)
                    ? CustomerDetails.Title + " " + CustomerDetails.FirstName + " " + CustomerDetails.LastName
                    : "Firma " + CustomerDetails.CompanyName;

                // Clears all FlowLayout Items
                if (flowPanelCars.InvokeRequired)
                {
                    flowPanelCars.Invoke(new MethodInvoker(() => { flowPanelCars.Controls.Clear(); }));
                }
                else
                {
                    flowPanelCars.Controls.Clear();
                }

                if (VehiclesDetails != null && VehiclesDetails.VehicleList.Count > 0)
                {
                    foreach (var vehicle in VehiclesDetails.VehicleList)
                    {
                        // One fixed-width label per vehicle, 5 pixels narrower than the panel,
                        // with text "plate > model" and a name built from the vehicle id.
                        var vehicleLabel = new Label
                        {
                            Name = "CARID_" + vehicle.VehicleID,
                            Text = vehicle.LicencePlate + " > " + vehicle.Model,
                            AutoSize = false,
                            Width = flowPanelCars.Width - 5
                        };

                        if (flowPanelCars.InvokeRequired)
                        {
                            flowPanelCars.Invoke(new MethodInvoker(() => { flowPanelCars.Controls.Add(vehicleLabel); }));
                        }
                        else
                        {
                            flowPanelCars.Controls.Add(vehicleLabel);
                        }
                    }

                    lbVehiclesDescription.Visible = true;

                    // Make the FlowLayoutPanel visible
                    if (flowPanelCars.InvokeRequired)
                    {
                        flowPanelCars.Invoke(new MethodInvoker(() => { flowPanelCars.Visible = true; }));
                    }
                    else
                    {
                        flowPanelCars.Visible = true;
                    }

                    // A fixed height replaces any earlier collapsed or error height when vehicles
                    // are listed.
                    Height = 203;
                }
                else /* KFZ Ausblenden */
                {
                    // This branch leaves Height as it was set by a previous call.
                    lbVehiclesDescription.Visible = false;


                    if (flowPanelCars.InvokeRequired)
                    {
                        flowPanelCars.Invoke(new MethodInvoker(() => { flowPanelCars.Visible = false; }));
                    }
                    else
                    {
                        flowPanelCars.Visible = false;
                    }
                }
            }

            // Runs after every branch and dereferences CallBaseInfo and its CallFrom, so both must
            // be set before UpdateGui is called.
            lbLineInfo.Text = GetLineText(CallBaseInfo);
            lbPhoneNumber.Text = "von " + CallBaseInfo.CallFrom.Harmonized;

            _initialized = true;
        }        
       
        #region Event Handler

        /// <summary>
        /// Process.Start is given the URL string directly; a failure is logged and shown, and
        /// either way the close timer is reset.
        /// </summary>
        private void StartVEACTButton_Click(object sender, EventArgs e)
        {
            string targetUrl = PortalUrl;

            try
            {
                System.Diagnostics.Process.Start(targetUrl);
            }
            catch (Exception ex)
            {
                _logger?.Error(String.Format("Standardbrowser kann nicht gestartet werden. Fehler: {0} - {1}", ex.Data, ex.StackTrace));

                MessageBox.Show("Der Standardbrowser konnte nicht gestartet werden. Tritt dieser Fehler dauerhaft auf, wenden Sie sich bitte an Ihren Administrator.",
                    "Fehler",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
            }

            // The portal timeout, 5 seconds by default, replaces whatever timeout the current
            // status had set.
            SetTimer(Configuration?.Timeouts?.TimeOutOnVeact ?? 5);
        }

        /// <summary>
        /// Raises Mute with the caller's harmonized number and then TimesUp at once, without
        /// waiting for the timer.
        /// </summary>
        private void MuteButton_Click(object sender, EventArgs e)
        {
            CallHandlingReaction = CallHandlingResponseTypes.MuteClient;

            Mute?.Invoke(this, new MuteEventArgs(new MuteClientData { PhoneNumber = CallBaseInfo.CallFrom.Harmonized }));
            TimesUp?.Invoke(this);            
        }

        private void CopyDataButton_Click(object sender, EventArgs e)
        {
            // Passes the current object references, not copies, to the watchlist subscribers.
            OnAddToWatchlist?.Invoke(this, new WatchlistDataItem
            {
                PhoneNumber = CallBaseInfo.CallFrom,
                CustomerData = CustomerDetails,
                VehiclesData = VehiclesDetails,
            });
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Processes the call status.
        /// </summary>
        protected void ProcessCallState()
        {
            // Same UI-thread marshalling as UpdateGui; the CallStatus setter can therefore be used
            // from any thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(ProcessCallState));

                return;
            }

            // A status outside these four cases leaves colours and icon unchanged, and SetTimer
            // then leaves the timer stopped.
            switch (_callStatus)
            {
                case CallStatusTypeEnum.CONNECTED:
                    // Configured layout colours win; each hex literal is the fallback when no
                    // configuration or layout is present.
                    BackColor = Configuration?.Layout?.BackColorOnConnected ?? ColorTranslator.FromHtml("#CCCCCC");                    
                    lbStatusColor.BackColor = Color.Green;
                    // The keys must match names set on the image list in InitializeComponent.
                    picCallState.Image = imgListCallState.Images["CallConnected"];
                    lbHead.Text = Properties.Resources.TEXT_CALLSTATUS_CONNECTED;
                    break;

                case CallStatusTypeEnum.DISCONNECTED:
                    BackColor = Configuration?.Layout?.BackColorOnDisconnected ?? ColorTranslator.FromHtml("#CCCCCC");
                    lbStatusColor.BackColor = SystemColors.Control;
                    picCallState.Image = imgListCallState.Images["CallDisconnected"];
                    lbHead.Text = Properties.Resources.TEXT_CALLSTATUS_DISCONNECTED;
                    // Mute is hidden after disconnect or miss, shown while ringing, and left as it
                    // was on connect.
                    MuteButton.Hide();
                    break;

                case CallStatusTypeEnum.RINGING:
                    BackColor = Configuration?.Layout?.BackColor ?? ColorTranslator.FromHtml("#FFE5CC");
                    lbStatusColor.BackColor = Color.Orange;
                    picCallState.Image = imgListCallState.Images["CallIncoming"];
                    lbHead.Text = Properties.Resources.TEXT_CALLSTATUS_INCOMING;
                    MuteButton.Show();
                    break;

                case CallStatusTypeEnum.MISSED:
                    BackColor = Configuration?.Layout?.BackColorOnMissing ?? ColorTranslator.FromHtml("#CCCCCC");
                    lbStatusColor.BackColor = SystemColors.Control;
                    picCallState.Image = imgListCallState.Images["CallMissed"];
                    lbHead.Text = Properties.Resources.TEXT_CALLSTATUS_MISSED;
                    MuteButton.Hide();
                    break;
            }

            // The switch has just overwritten the stripe colour, so a failed lookup is marked
            // again; MarkAsFailed's flag keeps the automatic report from repeating.
            if (CustomerDetails != null && CustomerDetails.Errors.HasErrors)
            {
                MarkAsFailed();
            }

            SetTimer();
        }

        /// <summary>
        /// Set the time to close this control for the call state.
        /// </summary>
        protected void SetTimer()
        {
            // Default timeouts: 45 seconds while ringing, 10 after connect or disconnect, 10 for a
            // missed call.
            switch (_callStatus)
            {

                case CallStatusTypeEnum.RINGING:
                    SetTimer(Configuration?.Timeouts?.TimeOut ?? 45);
                    break;

                case CallStatusTypeEnum.CONNECTED:
                case CallStatusTypeEnum.DISCONNECTED:
                    SetTimer(Configuration?.Timeouts?.TimeOutOnConnected ?? 10);
                    break;

                case CallStatusTypeEnum.MISSED:
                    SetTimer(Configuration?.Timeouts?.TimeOutOnMissing ?? 10);
                    break;
            }
        }

        /// <summary>
        /// Set timer with seconds as timeout.
        /// </summary>
        /// <param name="seconds">Seconds to close this control.</param>
        protected void SetTimer(int seconds)
        {
            // Disabling first makes re-enabling start a fresh countdown with the new interval.
            _timer.Enabled = false;

            // A zero or negative timeout closes immediately instead of arming the timer.
            if (seconds <= 0)
            {
                TimesUp?.Invoke(this);

                return;
            }

            // Converts seconds to milliseconds, e.g. 45 becomes 45000.
            _timer.Interval = seconds * 1000;
            _timer.Enabled = true;
        }

        /// <summary>
        /// Get the line information with current language resource.
        /// </summary>
        /// <param name="callBaseInfo">The base information of the called line.</param>
        /// <returns>The formatted line information.</returns>
        protected string GetLineText(CallDataBase callBaseInfo)
        {
            // The called number's value is preferred; LineName is used only when CallTo is null.
            return "Leitung " + (callBaseInfo.CallTo?.Value ?? callBaseInfo.LineName);
        }

        /// <summary>
        /// Mark this control as failed.
        /// </summary>
        protected void MarkAsFailed()
        {
            // Shows the portal and mute buttons so the user can still act on the call manually.
            lbStatusColor.BackColor = Color.Red;
            lbCustomerName.Font = new Font(lbCustomerName.Font, FontStyle.Regular);
            StartVEACTButton.Visible = true;
            MuteButton.Visible = true;
            // Reads the reporting switches through the main form's static instance, so that form
            // must be initialized first.
            llbReportError.Visible = !MainForm.Self.ClientConfiguration.Logging.ReportErrors.DisableReportByUser;

            // The report runs on a thread-pool task; the flag is set as soon as the task starts,
            // not when it finishes, so a failing report is not retried.
            if (!MainForm.Self.ClientConfiguration.Logging.ReportErrors.DisableAutomaticReport && !_errorReported)
            {
                System.Threading.Tasks.Task.Run(() => 
                {
                    ErrorReportingManager.ReportError(CustomerDetails.Errors, true);
                });

                _errorReported = true;
            }
        }

        #endregion

        #region Private Event Handler

        /// <summary>
        /// Manual reports run on the UI thread and have no once-only guard, so every click sends
        /// another report.
        /// </summary>
        private void llbReportError_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ErrorReportingManager.ReportError(CustomerDetails.Errors);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Owns the image list; the call-state timer is created outside it and disposed separately
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lbHead;
        private Label lbPhoneNumber;
        private Label lbLineInfo;
        private Label lbCustomerName;
        private Button MuteButton;
        private Button StartVEACTButton;
        private PictureBox picCallState;
        private ImageList imgListCallState;
        private Label lbVehiclesDescription;
        private FlowLayoutPanel flowPanelCars;
        private Panel pnlSeparator;
        private Label lbStatusColor;
        private Button CopyDataButton;
        private Panel pnlErrorInfo;
        private Label lbErrorCodes;
        private Label lbErrorText;
        private LinkLabel llbReportError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The timer is not in components, so it needs its own disposal here.
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the positions and sizes set here are the base values that UpdateGui's
        /// height and offset arithmetic adds to.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CallInfoControl));
            lbHead = new Label();
            lbPhoneNumber = new Label();
            lbLineInfo = new Label();
            lbCustomerName = new Label();
            MuteButton = new Button();
            StartVEACTButton = new Button();
            picCallState = new PictureBox();
            imgListCallState = new ImageList(components);
            lbVehiclesDescription = new Label();
            flowPanelCars = new FlowLayoutPanel();
            pnlSeparator = new Panel();
            lbStatusColor = new Label();
            CopyDataButton = new Button();
            pnlErrorInfo = new Panel();
            llbReportError = new LinkLabel();
            lbErrorCodes = new Label();
            lbErrorText = new Label();
            ((System.ComponentModel.ISupportInitialize)picCallState).BeginInit();
            pnlErrorInfo.SuspendLayout();
            SuspendLayout();
            // 
            // lbHead
            // 
            lbHead.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbHead.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbHead.Location = new Point(3, 3);
            lbHead.Name = "lbHead";
            lbHead.Size = new Size(246, 20);
            lbHead.TabIndex = 16;
            lbHead.Text = "Eingehender Anruf auf ";
            // 
            // lbPhoneNumber
            // 
            lbPhoneNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbPhoneNumber.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbPhoneNumber.Location = new Point(3, 63);
            lbPhoneNumber.Name = "lbPhoneNumber";
            lbPhoneNumber.Size = new Size(239, 20);
            lbPhoneNumber.TabIndex = 15;
            lbPhoneNumber.Text = "{PHONENUMBER}";
            lbPhoneNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbLineInfo
            // 
            lbLineInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbLineInfo.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbLineInfo.Location = new Point(3, 23);
            lbLineInfo.Name = "lbLineInfo";
            lbLineInfo.Size = new Size(246, 20);
            lbLineInfo.TabIndex = 14;
            lbLineInfo.Text = "Leitung {0} von";
            // 
            // lbCustomerName
            // 
            lbCustomerName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbCustomerName.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbCustomerName.Location = new Point(3, 43);
            lbCustomerName.Name = "lbCustomerName";
            lbCustomerName.Size = new Size(239, 20);
            lbCustomerName.TabIndex = 13;
            lbCustomerName.Text = "{CUSTOMERNAME}";
            lbCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MuteButton
            // 
            MuteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            MuteButton.BackColor = Color.Salmon;
            MuteButton.Location = new Point(166, 273);
            MuteButton.Name = "MuteButton";
            MuteButton.Size = new Size(112, 33);
            MuteButton.TabIndex = 18;
            MuteButton.Text = "STUMM";
            MuteButton.UseVisualStyleBackColor = false;
            MuteButton.Click += new EventHandler(MuteButton_Click);
            // 
            // StartVEACTButton
            // 
            StartVEACTButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            StartVEACTButton.BackColor = Color.YellowGreen;
            StartVEACTButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            StartVEACTButton.Location = new Point(3, 273);
            StartVEACTButton.Name = "StartVEACTButton";
            StartVEACTButton.Size = new Size(112, 33);
            StartVEACTButton.TabIndex = 17;
            StartVEACTButton.Text = "VEACT";
            StartVEACTButton.UseVisualStyleBackColor = false;
            StartVEACTButton.Click += new EventHandler(StartVEACTButton_Click);
            // 
            // picCallState
            // 
            picCallState.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picCallState.Image = (Image)resources.GetObject("picCallState.Image");
            picCallState.Location = new Point(255, 3);
            picCallState.Name = "picCallState";
            picCallState.Size = new Size(32, 32);
            picCallState.SizeMode = PictureBoxSizeMode.Zoom;
            picCallState.TabIndex = 19;
            picCallState.TabStop = false;
            // 
            // imgListCallState
            // 
            imgListCallState.ImageStream = (ImageListStreamer)resources.GetObject("imgListCallState.ImageStream");
            imgListCallState.TransparentColor = Color.Transparent;
            imgListCallState.Images.SetKeyName(0, "CallIncoming");
            imgListCallState.Images.SetKeyName(1, "phone_call.png");
            imgListCallState.Images.SetKeyName(2, "CallConnected");
            imgListCallState.Images.SetKeyName(3, "phone_discussion-ok2.png");
            imgListCallState.Images.SetKeyName(4, "CallDisconnected_3");
            imgListCallState.Images.SetKeyName(5, "phone_discussion-remove2.png");
            imgListCallState.Images.SetKeyName(6, "CallMissed");
            imgListCallState.Images.SetKeyName(7, "CallDisconnected");
            imgListCallState.Images.SetKeyName(8, "CallDisconnected_2");
            imgListCallState.Images.SetKeyName(9, "");
            // 
            // lbVehiclesDescription
            // 
            lbVehiclesDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbVehiclesDescription.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbVehiclesDescription.Location = new Point(3, 87);
            lbVehiclesDescription.Name = "lbVehiclesDescription";
            lbVehiclesDescription.Size = new Size(275, 20);
            lbVehiclesDescription.TabIndex = 21;
            lbVehiclesDescription.Text = "Fahrzeug(e):";
            // 
            // flowPanelCars
            // 
            flowPanelCars.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            flowPanelCars.FlowDirection = FlowDirection.TopDown;
            flowPanelCars.Location = new Point(3, 110);
            flowPanelCars.Name = "flowPanelCars";
            flowPanelCars.Size = new Size(275, 52);
            flowPanelCars.TabIndex = 20;
            // 
            // pnlSeparator
            // 
            pnlSeparator.BackColor = SystemColors.ControlDarkDark;
            pnlSeparator.Dock = DockStyle.Bottom;
            pnlSeparator.Location = new Point(0, 308);
            pnlSeparator.Name = "pnlSeparator";
            pnlSeparator.Size = new Size(290, 1);
            pnlSeparator.TabIndex = 22;
            // 
            // lbStatusColor
            // 
            lbStatusColor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            lbStatusColor.BackColor = SystemColors.Control;
            lbStatusColor.Location = new Point(280, 79);
            lbStatusColor.Name = "lbStatusColor";
            lbStatusColor.Size = new Size(7, 227);
            lbStatusColor.TabIndex = 23;
            // 
            // CopyDataButton
            // 
            CopyDataButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CopyDataButton.BackColor = SystemColors.Control;
            CopyDataButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            CopyDataButton.Image = Properties.Resources.PIN_RED_24;
            CopyDataButton.Location = new Point(254, 41);
            CopyDataButton.Name = "CopyDataButton";
            CopyDataButton.Size = new Size(33, 33);
            CopyDataButton.TabIndex = 24;
            CopyDataButton.UseVisualStyleBackColor = false;
            CopyDataButton.Visible = true;
            CopyDataButton.Click += new EventHandler(CopyDataButton_Click);
            // 
            // pnlErrorInfo
            // 
            pnlErrorInfo.Controls.Add(llbReportError);
            pnlErrorInfo.Controls.Add(lbErrorCodes);
            pnlErrorInfo.Controls.Add(lbErrorText);
            pnlErrorInfo.Location = new Point(3, 185);
            pnlErrorInfo.Name = "pnlErrorInfo";
            pnlErrorInfo.Size = new Size(275, 57);
            pnlErrorInfo.TabIndex = 26;
            pnlErrorInfo.Visible = false;
            // 
            // llbReportError
            // 
            llbReportError.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            llbReportError.Location = new Point(15, 38);
            llbReportError.Name = "llbReportError";
            llbReportError.Size = new Size(256, 19);
            llbReportError.TabIndex = 27;
            llbReportError.TabStop = true;
            llbReportError.Text = "Fehler melden";
            llbReportError.TextAlign = ContentAlignment.MiddleCenter;
            llbReportError.LinkClicked += new LinkLabelLinkClickedEventHandler(llbReportError_LinkClicked);
            // 
            // lbErrorCodes
            // 
            lbErrorCodes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbErrorCodes.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbErrorCodes.Location = new Point(0, 20);
            lbErrorCodes.Name = "lbErrorCodes";
            lbErrorCodes.Size = new Size(271, 18);
            lbErrorCodes.TabIndex = 16;
            lbErrorCodes.Text = "{ERRORCODES}";
            // 
            // lbErrorText
            // 
            lbErrorText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lbErrorText.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lbErrorText.Location = new Point(0, 0);
            lbErrorText.Name = "lbErrorText";
            lbErrorText.Size = new Size(202, 20);
            lbErrorText.TabIndex = 14;
            lbErrorText.Text = "{ERRORTEXT}";
            lbErrorText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CallInfoControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = false;
            BackColor = SystemColors.Control;
            Controls.Add(pnlErrorInfo);
            Controls.Add(CopyDataButton);
            Controls.Add(pnlSeparator);
            Controls.Add(lbVehiclesDescription);
            Controls.Add(flowPanelCars);
            Controls.Add(picCallState);
            Controls.Add(MuteButton);
            Controls.Add(StartVEACTButton);
            Controls.Add(lbHead);
            Controls.Add(lbPhoneNumber);
            Controls.Add(lbLineInfo);
            Controls.Add(lbCustomerName);
            Controls.Add(lbStatusColor);
            Name = "CallInfoControl";
            Size = new Size(290, 309);
            ((System.ComponentModel.ISupportInitialize)picCallState).EndInit();
            pnlErrorInfo.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}
