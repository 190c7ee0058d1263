/*
 * Lets the user pick SMS product packages, shows net, VAT and gross sums, and submits the
 * selection as an order. Products are fetched on a worker thread and turned into one
 * ProductItemControl per product in panelProductItems; each check change re-runs BuildSummary,
 * which sums the checked items and enables ordering only for a positive total. OrderButton_Click
 * sends the checked items through ServiceManager, reports the outcome in panelServerInfo and
 * raises OrderProcessFinished or OrderProcessCancelled. OpenOrder ties the two together: it keeps
 * a finished order's result visible until the selection changes again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Diagnostics;

using selvoTra.Data.Shared;
using selvoTra.Data.Shared.Orders;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Properties;


namespace selvoTra.OnTime.OrderClasses
{
    public partial class ProductsOrderPanel : UserControl
    {
        #region event handlers

        /// <summary>
        /// Raised when the order call returns null or a state other than Oke, after the warning box
        /// has been closed.
        /// </summary>
        public event EventHandler OrderProcessCancelled;
        /// <summary>
        /// Raised after a successful order, once the invoice and payment links are shown and the
        /// items are reset.
        /// </summary>
        public event EventHandler OrderProcessFinished;

        #endregion

        #region Declaration

        protected List<ProductInfo> ProductList { get; set; }
        /// <summary>
        /// True once any item's check changed since the last successful order; BuildSummary hides
        /// panelServerInfo only while it is true.
        /// </summary>
        protected bool OpenOrder { get; set; }

        /// <summary>
        /// Used for placing orders; it must be set before OrderButton_Click runs, because its PID
        /// goes into the request.
        /// </summary>
        public DataServiceManager ServiceManager { get; set; }

        #endregion

        #region Constructor

        public ProductsOrderPanel()
        {
            this.InitializeComponent();

            this.panelServerInfo.Visible = false;
            this.OpenOrder = false;
        }

        #endregion

        #region Public Members

        public void LoadProductsFromServer()
        {
            // The answer is handed over with BeginInvoke, which needs the window handle; a panel
            // without one loads once it gets it inside its parent.
            if (!this.IsHandleCreated)
            {
                EventHandler load = null;
                // The handler removes itself first, so the deferred load runs once even if the
                // handle is created again later.
                load = (s, e) => { this.HandleCreated -= load; this.LoadProductsFromServer(); };
                this.HandleCreated += load;
                return;
            }
            Task.Run(() =>
                {
                    // The product fetch uses its own DataServiceManager rather than ServiceManager
                    // and runs off the UI thread; only the BeginInvoke callback touches controls.
                    DataServiceManager dsm = new DataServiceManager();
                    List<ProductInfo> prodList = dsm.GetProductList(ProductTypeEnum.SMS);

                    this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.ProductList = prodList;
                            // A load started again before the first answered replaces its items.
                            this.panelProductItems.Controls.Clear();

                            // Items appear cheapest first: prices 20, 5 and 10 are added as 5, 10,
                            // 20.
                            foreach (ProductInfo pi in this.ProductList.OrderBy(i => i.UnitPrice))
                            {
                                ProductItemControl pic = new ProductItemControl() { ProductDetails = pi };
                                pic.OrderCheckedChanged += ProductItem_OrderCheckedChanged;

                                this.panelProductItems.Controls.Add(pic);
                            }

                            this.BuildSummary();
                        }));
                });
        }

        public void RefreshProduktItems()
        {
            // Once a non-empty list has arrived this does nothing, so it can be called each time
            // the panel is shown without fetching again.
            if (this.ProductList == null || this.ProductList.Count == 0)
                this.LoadProductsFromServer();
        }

        #endregion

        #region Event Handler Members

        private void OrderButton_Click(object sender, EventArgs e)
        {
            List<OrderDetailItem> items = new List<OrderDetailItem>();
            decimal orderTotal = 0;

            // The cast holds because panelProductItems is filled only with ProductItemControl
            // instances by LoadProductsFromServer.
            foreach (ProductItemControl pic in this.panelProductItems.Controls)
            {
                if(pic.OrderChecked)
                {
                    // Each checked package is ordered once (Quantity 1), with its price and VAT
                    // rate copied from the product.
                    items.Add(new OrderDetailItem()
                        { ProductID = pic.ProductDetails.ProductID, ProductCode = pic.ProductDetails.ProductCode, ProductTitle = pic.ProductDetails.ProductName, Quantity = 1, UnitPrice = pic.ProductDetails.UnitPrice, VAT = pic.ProductDetails.VATRate });

                    orderTotal += pic.ProductDetails.UnitPrice;
                }
            }

            // The confirmation shows the gross sum with a fixed 19% factor, matching lbSumTotal:
            // net 15.00 gives 17.85.
            string question = string.Format(Resources.MSG_QUESTION_ORDEREXECUTE, items.Count, ((orderTotal * (decimal)1.19).ToString("#,##0.00 €")));
            if (MessageBox.Show(question, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                return;

            this.panelProductItems.Enabled = false;
            this.picStatus.Image = Resources.ServerUpload_48;
            this.lbServerAction.Text = Resources.TEXT_SERVERACTION_SENDORDER;
            this.linkInvoiceDoc.Visible = false;
            this.PayButton.Visible = false;
            this.panelServerInfo.Visible = true;
            // CreateOrder below runs on the UI thread and blocks painting, so Refresh draws the
            // sending state first.
            this.panelServerInfo.Refresh();

            this.OrderButton.Enabled = false;

            CreateOrderRequest orderReq = new CreateOrderRequest()
                {
                    PID = this.ServiceManager.PID,
                    OrderItems = items
                };

            CreateOrderResponse orderResponse = this.ServiceManager.CreateOrder(orderReq);

            // Re-enabled before the result check so both the failure and the success path leave
            // the items and the button usable.
            this.OrderButton.Enabled = true;
            this.panelProductItems.Enabled = true;

            if (orderResponse == null || orderResponse.ReturnState != MessageServiceStatusEnum.Oke)
            {
                this.picStatus.Image = Resources.ServerError_48;
                this.lbServerAction.Text = Resources.TEXT_SERVERACTION_ORDERFAILED;

                // CredentialsNotConfirmed gets its own message; a null response or any other state
                // falls back to the generic failure message.
                MessageBox.Show(((orderResponse != null && orderResponse.ReturnState == MessageServiceStatusEnum.CredentialsNotConfirmed) ? Resources.MSG_INFO_CREDENTIALS_NOTCONFIRMED : Resources.MSG_ERROR_ORDERPROZESSFAILED),
                                Resources.APPNAME,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);

                if (OrderProcessCancelled != null)
                    OrderProcessCancelled(this, EventArgs.Empty);

                return;
            }

            // Cleared before BuildSummary so the completed-order panel stays visible; the next
            // check change sets it again and hides the panel.
            this.OpenOrder = false;
            this.picStatus.Image = Resources.OKButton_48;
            this.lbServerAction.Text = Resources.TEXT_SERVERACTION_ORDERCOMPLETED;

            if (!string.IsNullOrEmpty(orderResponse.InvoiceLink))
            {
                // The links are kept in Tag and read back by linkInvoiceDoc_LinkClicked and
                // PayButton_Click; an empty link leaves its control hidden.
                this.linkInvoiceDoc.Tag = orderResponse.InvoiceLink;
                this.linkInvoiceDoc.Visible = true;
            }

            if (!string.IsNullOrEmpty(orderResponse.PaymentLink))
            {
                this.PayButton.Tag = orderResponse.PaymentLink;
                this.PayButton.Visible = true;
            }

            foreach(ProductItemControl pic in this.panelProductItems.Controls)
            {
                pic.Reset();
            }

            this.BuildSummary();

            if (OrderProcessFinished != null)
                OrderProcessFinished(this, EventArgs.Empty);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Does nothing when the panel is not hosted in a form.
            this.ParentForm?.Close();
        }

        protected void ProductItem_OrderCheckedChanged(object sender, bool isChecked)
        {
            this.OpenOrder = true;
            this.BuildSummary();
        }

        #endregion

        #region Private Members

        protected void BuildSummary()
        {
            decimal orderTotal = 0;
            decimal vatRate = 0;

            // vatRate ends as the rate of the last checked item in panel order and stays 0 when
            // nothing is checked.
            foreach (ProductItemControl pic in this.panelProductItems.Controls)
            {
                if (pic.OrderChecked)
                {
                    orderTotal += pic.ProductDetails.UnitPrice;
                    vatRate = pic.ProductDetails.VATRate;
                }
            }

            this.lbSumNet.Text = orderTotal.ToString("#,##0.00 €");
            // The rate only changes the label text; the amounts below use 19%. Example: checked
            // prices 10.00 and 5.00 give net 15.00, VAT 2.85 and total 17.85, with separators
            // following the current culture.
            this.lbVATTitle.Text = ((vatRate == 0) ? "zzgl. MwSt." : string.Format(Resources.TEXT_VATLabel, vatRate.ToString("0.0")));
            this.lbVatValue.Text = ((orderTotal * 0.19M).ToString("#,##0.00 €"));
            this.lbSumTotal.Text = ((orderTotal * 1.19M).ToString("#,##0.00 €"));
            // Ordering is allowed only while the checked items add up to more than zero.
            this.OrderButton.Enabled = (orderTotal > 0M);

            if (this.OpenOrder)
                this.panelServerInfo.Visible = false;
        }

        protected bool OpenLink(string url)
        {
            try
            {
                // Any exception from starting the URL is caught, a warning is shown and false is
                // returned; the callers here ignore the result.
                Process.Start(url);
                return true;
            }
            catch (Exception) 
            {
                MessageBox.Show(Resources.MSG_ERROR_CANTOPENBROWSER_AGB, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        #endregion

        private void linkAGB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OpenLink("https://www.terms-vendor.example/agb/");
        }

        private void linkInvoiceDoc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OpenLink((string)this.linkInvoiceDoc.Tag);
        }

        private void PayButton_Click(object sender, EventArgs e)
        {
            this.OpenLink((string)this.PayButton.Tag);
        }

        private void panelServerInfo_Resize(object sender, EventArgs e)
        {
            // Centers the button horizontally with integer division: panel width 175 and button
            // width 120 give 87 - 60 = 27.
            this.PayButton.Left = ((this.panelServerInfo.Width / 2) - (this.PayButton.Width / 2));
        }
    }
}
