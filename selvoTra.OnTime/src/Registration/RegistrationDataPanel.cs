/*
 * Collects customer registration data in a user control and mirrors the postal address into the
 * invoice fields unless the "different invoice address" box is ticked. While that box is clear,
 * each postal field's TextChanged handler copies its text into the matching invoice field, and the
 * checkbox handler copies or clears all four invoice fields at once. IsValid runs every field
 * check on each read and marks failing controls as it goes. CustomerData builds the result from
 * the current control texts.
 */
using selvoTra.Data.Shared.Registration;
using selvoTra.OnTime.CustomerClasses;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using selvoTra.OnTime.Properties;
using System.Collections.Generic;

namespace selvoTra.OnTime.Registration
{
    public partial class RegistrationDataPanel : UserControl, IPanelControl
    {
        public Customer CustomerData
        {
            // A new Customer is built on every read, so later edits to the controls never reach an
            // earlier result. Both addresses get the fixed code "DE"; the country combo boxes are
            // not read here.
            get => new Customer
            {
                CompanyName = this.txCompanyName.Text,
                UStID = this.txUStID.Text,

                EMail = new CustomerCommunication
                {
                    CommunicationType = RegistrationCommunicationTypeEnum.EMail,
                    Address = this.txEMail.Text
                },

                Phone = new CustomerCommunication
                {
                    CommunicationType = RegistrationCommunicationTypeEnum.Phone,
                    Address = this.txPhoneNumber.Text
                },

                ShippingAddress = new CustomerAddress
                {
                    AddressType = RegistrationAddressTypeEnum.Shipping,
                    Street = this.txPostalStreet.Text,
                    HouseNo = this.txPostalHouseNo.Text,
                    ZipCode = this.txPostalZipCode.Text,
                    City = this.txPostalCity.Text,
                    CountryIso2 = "DE"
                },

                BillingAddress = new CustomerAddress
                {
                    AddressType = RegistrationAddressTypeEnum.Billing,
                    Street = this.txInvoiceStreet.Text,
                    HouseNo = this.txInvoiceHouseNo.Text,
                    ZipCode = this.txInvoiceZipCode.Text,
                    City = this.txInvoiceCity.Text,
                    CountryIso2 = "DE"
                },

                Contact = new CustomerContact
                {
                    Title = this.optTitleWoman.Checked ? selvoTra.Data.Shared.TitleEnum.Woman :
                        this.optTitleMen.Checked ? selvoTra.Data.Shared.TitleEnum.Men : selvoTra.Data.Shared.TitleEnum.None,

                    AcademicTitle = this.txAcademicTitle.Text,
                    FirstName = this.txFirstName.Text,
                    LastName = this.txLastName.Text
                }
            };
        }

        /// <summary>
        /// Returns a new, empty list on each access.
        /// </summary>
        public List<RegistrationAddress> Addresses => new List<RegistrationAddress>();

        /// <summary>
        /// Returns a new, empty list on each access.
        /// </summary>
        public List<RegistrationCommunication> Communications => new List<RegistrationCommunication>();

        public RegistrationDataPanel()
        {
            this.InitializeComponent();
            // Focus is set after InitializeComponent has created the radio button.
            this.optTitleWoman.Focus();
        }

        public string PanelTitle => Resources.PANELTITLE_CUSTOMERDATA;

        /// <summary>
        /// Every read re-runs validation, which also updates the red markers and colours on the
        /// controls.
        /// </summary>
        public bool IsValid => ValidateFields();
        protected bool ValidateFields()
        {
            // Uses &= rather than && so every check runs even after one fails. For example, with
            // an empty first name and an empty street, both fields get marked in one pass instead
            // of only the first.
            bool result = Helper.IsValid(this.txFirstName, ValidateTypeEnum.NotEmpty);
            result &= Helper.IsValid(this.txLastName, ValidateTypeEnum.NotEmpty);
            result &= VerifyEmails();
            result &= Helper.IsValid(this.txPostalStreet, ValidateTypeEnum.NotEmpty);
            result &= Helper.IsValid(this.txPostalHouseNo, ValidateTypeEnum.NotEmpty);
            result &= Helper.IsValid(this.txPostalZipCode, ValidateTypeEnum.NotEmpty);
            result &= Helper.IsValid(this.txPostalCity, ValidateTypeEnum.NotEmpty);
            // At least one salutation must be chosen. The two coloured labels behind the radio
            // buttons show when neither is checked.
            result &= this.optTitleMen.Checked || this.optTitleWoman.Checked;
            this.lbTitleMenFailed.Visible = !(this.optTitleMen.Checked || this.optTitleWoman.Checked);
            this.lbTitleWomanFailed.Visible = !(this.optTitleMen.Checked || this.optTitleWoman.Checked);
            result &= this.chkDS.Checked;
            // The consent checkbox signals failure both by its own back colour and by the label
            // placed behind it.
            this.chkDS.BackColor = this.chkDS.Checked ? Color.White : Color.BurlyWood;
            this.lbDSFailure.Visible = !this.chkDS.Checked;

            // Invoice fields are only checked when a separate invoice address is requested;
            // otherwise they hold copies of the postal fields.
            if (this.chkInvoiceAddress.Checked)
            {
                result &= Helper.IsValid(this.txInvoiceStreet, ValidateTypeEnum.NotEmpty);
                result &= Helper.IsValid(this.txInvoiceHouseNo, ValidateTypeEnum.NotEmpty);
                result &= Helper.IsValid(this.txInvoiceZipCode, ValidateTypeEnum.NotEmpty);
                result &= Helper.IsValid(this.txInvoiceCity, ValidateTypeEnum.NotEmpty);
            }
            return result;
        }

        protected bool VerifyEmails()
        {
            // The format check on the first address and the match check below both always run, so
            // the repeat box is marked even when the first address is malformed.
            bool result = Helper.IsValid(this.txEMail, ValidateTypeEnum.IsEmail);

            if (!this.txEMail.Text.Equals(this.txEMailVerify.Text))
            {
                Helper.MarkInvalid(this.txEMailVerify);
                result = false;
            }
            else
            {
                Helper.MarkValid(this.txEMailVerify);
            }
            return result;
        }

        private void chkInvoiceAddress_CheckedChanged(object sender, EventArgs e)
        {
            // The invoice group is only editable while the box is ticked.
            this.grpInvoiceAddress.Enabled = this.chkInvoiceAddress.Checked;

            if (!this.chkInvoiceAddress.Checked)
            {
                // Unticking resyncs the invoice fields with the postal ones, since edits made
                // while ticked would otherwise stay behind.
                this.txInvoiceStreet.Text = this.txPostalStreet.Text;
                this.txInvoiceHouseNo.Text = this.txPostalHouseNo.Text;
                this.txInvoiceZipCode.Text = this.txPostalZipCode.Text;
                this.txInvoiceCity.Text = this.txPostalCity.Text;

                // Resets the back colour in case validation marked these fields while they were
                // editable.
                this.txInvoiceStreet.BackColor = SystemColors.Window;
                this.txInvoiceHouseNo.BackColor = SystemColors.Window;
                this.txInvoiceZipCode.BackColor = SystemColors.Window;
                this.txInvoiceCity.BackColor = SystemColors.Window;
            }
            else
            {
                // Ticking starts the separate address empty, so the user does not inherit postal
                // data.
                this.txInvoiceStreet.Text = String.Empty;
                this.txInvoiceHouseNo.Text = String.Empty;
                this.txInvoiceZipCode.Text = String.Empty;
                this.txInvoiceCity.Text = String.Empty;

                this.txInvoiceStreet.Focus();
            }
        }

        private void txPostalStreet_TextChanged(object sender, EventArgs e)
        {
            // Mirroring stops while a separate invoice address is in use.
            if (!this.chkInvoiceAddress.Checked)
                this.txInvoiceStreet.Text = this.txPostalStreet.Text;
        }

        private void txPostalHouseNo_TextChanged(object sender, EventArgs e)
        {
            if (!this.chkInvoiceAddress.Checked)
                this.txInvoiceHouseNo.Text = this.txPostalHouseNo.Text;
        }

        private void txPostalZipCode_TextChanged(object sender, EventArgs e)
        {
            if (!this.chkInvoiceAddress.Checked)
                this.txInvoiceZipCode.Text = this.txPostalZipCode.Text;
        }

        private void txPostalCity_TextChanged(object sender, EventArgs e)
        {
            if (!this.chkInvoiceAddress.Checked)
                this.txInvoiceCity.Text = this.txPostalCity.Text;
        }

        private void cmbPostalCountry_TextChanged(object sender, EventArgs e)
        {
            // Keeps the invoice country in step with the postal one under the same rule as the
            // text fields.
            if (!this.chkInvoiceAddress.Checked)
                this.cmbInvoiceCountry.Text = this.cmbPostalCountry.Text;
        }

        private void linkDS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String url = "https://www.vendor-site.example/datenschutz/";

            try
            {
                // Opens the address through the shell. Any failure, such as no handler for the
                // link, is reported as a warning instead of propagating.
                Process.Start(url);
            }
            catch (Exception)
            {
                MessageBox.Show(selvoTra.OnTime.Properties.Resources.MSG_ERROR_CANTOPENBROWSER_DS, selvoTra.OnTime.Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
