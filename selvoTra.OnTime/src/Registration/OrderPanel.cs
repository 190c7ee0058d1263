/*
 * Loads the starter package from a data service on a worker thread and writes its name and price
 * into the offer text. When the order button is clicked, it checks that both the terms checkbox
 * and the order checkbox are ticked, then raises ProcessRegistrationClicked with a one-unit order
 * line built from that product. LoadProductsFromServer has to finish before a click can succeed,
 * because the click handler shows an error while ProductList is null or has no starter package.
 */
using selvoTra.Data.Shared.Orders;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace selvoTra.OnTime.Registration
{
    public partial class OrderPanel : UserControl, IPanelControl
    {
        public event EventHandler<OrderDetailItem> ProcessRegistrationClicked;
        public OrderPanel()
        {
            InitializeComponent();
        }

        public string PanelTitle => Resources.PANELTITLE_ORDER;

        /// <summary>
        /// Always true here; the checkbox checks run only when the order button is clicked.
        /// </summary>
        public bool IsValid => true;

        protected List<ProductInfo> ProductList { get; set; }

        public void LoadProductsFromServer()
        {
            // The answer is handed over with BeginInvoke, which needs the window handle; a panel
            // without one loads once it gets it inside its parent.
            if (!IsHandleCreated)
            {
                EventHandler load = null;
                // The handler unsubscribes itself before reloading, so a later handle recreation
                // does not start another load.
                load = (s, e) => { HandleCreated -= load; LoadProductsFromServer(); };
                HandleCreated += load;
                return;
            }
            // The service call runs on the thread pool; ProductList and the label are only touched
            // inside the BeginInvoke delegate on the UI thread.
            Task.Run
            (
                () =>
                {
                    var ds = new DataServiceManager();
                    var prods = ds.GetProductList(ProductTypeEnum.StarterPackage);
                    BeginInvoke
                    (
                        (MethodInvoker)delegate
                        {
                            ProductList = prods;
                            // If no starter package is found, the label keeps its designer text.
                            // The price is formatted with two decimals in the current culture, for
                            // example 29 becomes "29,00" under German settings.
                            var starterPack = ProductList.FirstOrDefault(p => p.ProductType.Equals(ProductTypeEnum.StarterPackage));
                            if (starterPack != null)
                            {
                                lbStarterPackage.Text = Resources.PANELTEXT_ORDERSTARTERPACK
                                    .Replace("$PRODUCTNAME$", starterPack.ProductName)
                                    .Replace("$PRICE$", starterPack.UnitPrice.ToString("0.00"));
                            }
                        }
                    );
                }
            );
        }

        protected bool ValidateFields()
        {
            // Both checkboxes are evaluated even if the first one fails, so every missing tick is
            // highlighted in BurlyWood and shows its marker at the same time.
            var agbOk = chkAGB.Checked;
            chkAGB.BackColor = chkAGB.Checked ? System.Drawing.Color.White : System.Drawing.Color.BurlyWood;
            lbAGBFailure.Visible = !chkAGB.Checked;

            var orderOk = agbOk && chkOrderStarterPack.Checked;
            chkOrderStarterPack.BackColor = chkOrderStarterPack.Checked ? System.Drawing.Color.White : System.Drawing.Color.BurlyWood;
            lbStarterPackFailure.Visible = !chkOrderStarterPack.Checked;
            return orderOk;
        }

        private void OrderButton_Click(object sender, System.EventArgs e)
        {
            if (!ValidateFields())
            {
                MessageBox.Show(Resources.MSG_WARN_REQUIREDFIELDS, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ProductList stays null until the background load has delivered, so a click before
            // that ends here with the error message.
            var starterPack = ProductList?.FirstOrDefault(p => p.ProductType == ProductTypeEnum.StarterPackage);
            if (starterPack == null)
            {
                MessageBox.Show(Resources.MSG_ERROR_NOPRODUCT, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The quantity is fixed at one unit; the price and VAT rate come unchanged from the
            // loaded product.
            var order = new OrderDetailItem()
            {
                ProductID = starterPack.ProductID,
                ProductCode = starterPack.ProductCode,
                ProductTitle = starterPack.ProductName,
                Quantity = 1.00m,
                UnitPrice = starterPack.UnitPrice,
                VAT = starterPack.VATRate
            };
            ProcessRegistrationClicked?.Invoke(this, order);
        }

        private void linkAGB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the terms page cannot be opened in a browser, the exception is caught and shown
            // as a warning instead of propagating.
            try
            {
                Process.Start("https://www.shop.example/agb/");
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.MSG_ERROR_CANTOPENBROWSER_AGB, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
