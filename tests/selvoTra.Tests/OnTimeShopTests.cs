/*
 * Tests of the OnTime registration wizard and the product shop. Each test opens MainForm, builds a
 * ConfigurationForm in a given DialogModus from the main form's ConfigManager, and walks the
 * wizard or shop panels by calling their private handlers through the Ui helpers. Results are read
 * from status labels, button visibility and the message box texts recorded in Ui.MessageBoxTexts.
 * Message boxes are answered Yes unless a test changes the answer.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using selvoTra.OnTime;
using selvoTra.OnTime.Configuration;
using selvoTra.OnTime.OrderClasses;
using Xunit;

namespace selvoTra.Tests
{
    public class OnTimeShopTests
    {
        public OnTimeShopTests()
        {
            StandIns.Start();
            Ui.AnswerMessageBoxes(DialogResult.Yes);
        }

        private static ConfigurationForm OpenSettings(MainForm form, DialogModusEnum modus)
        {
            // ParentMainForm is set and Initialize is given the main form's ConfigManager before
            // the mode is set and the window is shown.
            var window = new ConfigurationForm { ParentMainForm = form };
            window.Initialize(form.ConfigManager);
            window.DialogModus = modus;
            window.Show();
            return window;
        }

        private static void Register(UserControl wizard, string email)
        {
            // The first Next leaves the opening page. The second Next with empty fields must warn
            // MSG_WARN_REQUIREDFIELDS and stay on the data page.
            Ui.Click(wizard, "NextButton_Click");
            var data = Ui.Field<UserControl>(wizard, "panelRegistrationData");
            Ui.Click(wizard, "NextButton_Click");
            Assert.Contains(OnTimeTests.Resource("MSG_WARN_REQUIREDFIELDS"), Ui.MessageBoxTexts);
            Ui.Field<RadioButton>(data, "optTitleWoman").Checked = true;
            Ui.SetText(data, "txFirstName", "Anna");
            Ui.SetText(data, "txLastName", "Berger");
            Ui.SetText(data, "txEMail", email);
            Ui.SetText(data, "txEMailVerify", email);
            Ui.SetText(data, "txPostalStreet", "Hauptstraße");
            Ui.SetText(data, "txPostalHouseNo", "1");
            Ui.SetText(data, "txPostalZipCode", "10115");
            Ui.SetText(data, "txPostalCity", "Berlin");
            Ui.Field<CheckBox>(data, "chkDS").Checked = true;
            Ui.Click(wizard, "NextButton_Click");

            var order = Ui.Field<UserControl>(wizard, "panelOrderStarterpack");
            Assert.True(order.Visible);
            // The order panel's screen position must equal its Location translated through the
            // wizard, so it sits directly in the wizard's client area.
            Assert.Equal(wizard.PointToScreen(order.Location), order.PointToScreen(System.Drawing.Point.Empty));
            // The product list is filled later, so the test waits for it before checking the boxes
            // and ordering.
            ClientTests.WaitFor(() => Ui.Field<System.Collections.IList>(order, "ProductList") != null);
            Ui.Field<CheckBox>(order, "chkAGB").Checked = true;
            Ui.Field<CheckBox>(order, "chkOrderStarterPack").Checked = true;
            Ui.Click(order, "OrderButton_Click");
        }

        [Fact]
        public void RegistrationCreatesTheCustomerOnceAndTheStarterOrderStaysUnpaid()
        {
            new ConfigurationManager().StoreDemoConfiguration();
            // The "N" format writes the Guid as 32 digits without hyphens, giving each run an
            // address that has not been registered yet.
            string email = $"anna.{Guid.NewGuid():N}@example.com";
            using (var form = new MainForm())
            {
                using (var window = OpenSettings(form, DialogModusEnum.Registration))
                {
                    var wizard = Ui.Field<UserControl>(window, "panelRegistrationWizzard");
                    Register(wizard, email);
                    var status = Ui.Field<UserControl>(wizard, "panelRegistrationStatus");
                    // The customer is created, while the starter order is marked FAILED and
                    // CloseSaveButton stays hidden.
                    Assert.Equal("OK", Ui.Field<Label>(status, "lbStatusCreateCustomer").ImageKey);
                    Assert.Equal("FAILED", Ui.Field<Label>(status, "lbCreateOrder").ImageKey);
                    Assert.False(Ui.Field<Button>(status, "CloseSaveButton").Visible);
                    Assert.StartsWith("OT", Ui.Field<selvoTra.OnTime.Registration.RegistrationResponseState>(status, "RegisterResponse").CustomerID);

                    Ui.Click(status, "linkSendWelcomeMail_LinkClicked");
                    Assert.Contains(OnTimeTests.Resource("MSG_INFO_WELCOMEMAILSENT"), Ui.MessageBoxTexts);

                    // Closing leaves the registration tab, which holds the focus, for the configuration.
                    Ui.Field<Button>(status, "CloseButton").Select();
                    Ui.Click(status, "CloseButton_Click");
                    Assert.Same(Ui.Field<TabPage>(window, "tpConfiguration"), Ui.Field<TabControl>(window, "tabMain").SelectedTab);
                }
                using (var window = OpenSettings(form, DialogModusEnum.Registration))
                {
                    // A retry after the failed order starts without the last run's close button.
                    var wizard = Ui.Field<UserControl>(window, "panelRegistrationWizzard");
                    // A different address, so the customer can be created again in the second
                    // window.
                    Register(wizard, "b" + email);
                    var close = Ui.Field<Button>(Ui.Field<UserControl>(wizard, "panelRegistrationStatus"), "CloseButton");
                    Assert.True(close.Visible);
                    Ui.Click(wizard, "PreviousButton_Click");
                    Ui.AnswerMessageBoxes(DialogResult.Yes);
                    // Ordering again after going back reuses the same address, which is refused
                    // with MSG_ERROR_EMAILALREADYREGISTERED, and the close button must be hidden
                    // again.
                    Ui.Click(Ui.Field<UserControl>(wizard, "panelOrderStarterpack"), "OrderButton_Click");
                    Assert.Contains(OnTimeTests.Resource("MSG_ERROR_EMAILALREADYREGISTERED"), Ui.MessageBoxTexts);
                    Assert.False(close.Visible);

                    bool cancelled = false;
                    // The event is attached by reflection. Four Previous clicks go back past the
                    // first page, which asks MSG_QUESTION_CANCELREGISTRATION, and the Yes answer
                    // raises RegistrationCancelled.
                    wizard.GetType().GetEvent("RegistrationCancelled").AddEventHandler(wizard, (EventHandler)((s, e) => cancelled = true));
                    for (int i = 0; i < 4; i++)
                        Ui.Click(wizard, "PreviousButton_Click");
                    Assert.Contains(OnTimeTests.Resource("MSG_QUESTION_CANCELREGISTRATION"), Ui.MessageBoxTexts);
                    Assert.True(cancelled);
                }
            }
        }

        [Fact]
        public void TheShopListsTheServicesProductsOnceAndShowsTheUnpaidOrder()
        {
            // Without a licence code the shopping tab is hidden first and added again, with a second load.
            var settings = new ConfigurationManager();
            settings.Settings.CustomerID = "4711";
            settings.StoreSettings();
            using (var form = new MainForm())
            using (var window = OpenSettings(form, DialogModusEnum.Shopping))
            {
                var shop = Ui.Field<ProductsOrderPanel>(window, "panelOrderProducts");
                var items = Ui.Field<Panel>(shop, "panelProductItems");
                // After two items appear, 25 more pumped rounds of 20 ms give the second load time
                // to run, and the count must still be 2, with no duplicates.
                ClientTests.WaitFor(() => items.Controls.Count == 2);
                for (int i = 0; i < 25; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Equal(2, items.Controls.Count);
                var item = items.Controls.OfType<ProductItemControl>().Single(p => p.ProductDetails.ProductCode == "SMS-100");
                item.OrderChecked = true;
                Ui.Click(shop, "OrderButton_Click");
                // The question shows one item and the gross price 9 × 1.19 = 10.71, formatted with
                // "#,##0.00 €" in the current culture.
                Assert.Contains(Ui.MessageBoxTexts, t => t == string.Format(OnTimeTests.Resource("MSG_QUESTION_ORDEREXECUTE"), 1, (9m * 1.19m).ToString("#,##0.00 €")));
                // The credentials are unconfirmed, so neither the invoice link nor the pay button
                // becomes visible.
                Assert.Contains(OnTimeTests.Resource("MSG_INFO_CREDENTIALS_NOTCONFIRMED"), Ui.MessageBoxTexts);
                Assert.False(Ui.Field<LinkLabel>(shop, "linkInvoiceDoc").Visible);
                Assert.False(Ui.Field<Button>(shop, "PayButton").Visible);
            }
        }
    }
}
