namespace selvoTra.OnTime.Registration
{
    partial class RegistrationDataPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txCompanyName = new System.Windows.Forms.TextBox();
            this.txEMail = new System.Windows.Forms.TextBox();
            this.lbEMail = new System.Windows.Forms.Label();
            this.txPhoneNumber = new System.Windows.Forms.TextBox();
            this.lbPhoneNumber = new System.Windows.Forms.Label();
            this.chkDS = new System.Windows.Forms.CheckBox();
            this.linkDS = new System.Windows.Forms.LinkLabel();
            this.lbPostalCity = new System.Windows.Forms.Label();
            this.txPostalCity = new System.Windows.Forms.TextBox();
            this.txPostalZipCode = new System.Windows.Forms.TextBox();
            this.txPostalHouseNo = new System.Windows.Forms.TextBox();
            this.txPostalStreet = new System.Windows.Forms.TextBox();
            this.lbPostalStreet = new System.Windows.Forms.Label();
            this.lbDSSuffix = new System.Windows.Forms.Label();
            this.grpCompany = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txEMailVerify = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txAcademicTitle = new System.Windows.Forms.TextBox();
            this.optTitleMen = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.optTitleWoman = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txUStID = new System.Windows.Forms.TextBox();
            this.txFirstName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txLastName = new System.Windows.Forms.TextBox();
            this.lbCompanyName = new System.Windows.Forms.Label();
            this.lbTitleMenFailed = new System.Windows.Forms.Label();
            this.lbTitleWomanFailed = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grpPostalAddress = new System.Windows.Forms.GroupBox();
            this.cmbPostalCountry = new System.Windows.Forms.ComboBox();
            this.lbPostalCountry = new System.Windows.Forms.Label();
            this.grpInvoiceAddress = new System.Windows.Forms.GroupBox();
            this.cmbInvoiceCountry = new System.Windows.Forms.ComboBox();
            this.lbInvoiceCountry = new System.Windows.Forms.Label();
            this.lbInvoiceStreet = new System.Windows.Forms.Label();
            this.txInvoiceStreet = new System.Windows.Forms.TextBox();
            this.lbInvoiceCity = new System.Windows.Forms.Label();
            this.txInvoiceHouseNo = new System.Windows.Forms.TextBox();
            this.txInvoiceZipCode = new System.Windows.Forms.TextBox();
            this.txInvoiceCity = new System.Windows.Forms.TextBox();
            this.chkInvoiceAddress = new System.Windows.Forms.CheckBox();
            this.lbDSPrefix = new System.Windows.Forms.Label();
            this.lbDSFailure = new System.Windows.Forms.Label();
            this.grpCompany.SuspendLayout();
            this.grpPostalAddress.SuspendLayout();
            this.grpInvoiceAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // txCompanyName
            // 
            this.txCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txCompanyName.Location = new System.Drawing.Point(113, 120);
            this.txCompanyName.MaxLength = 250;
            this.txCompanyName.Multiline = true;
            this.txCompanyName.Name = "txCompanyName";
            this.txCompanyName.Size = new System.Drawing.Size(190, 20);
            this.txCompanyName.TabIndex = 5;
            // 
            // txEMail
            // 
            this.txEMail.Location = new System.Drawing.Point(113, 175);
            this.txEMail.MaxLength = 250;
            this.txEMail.Name = "txEMail";
            this.txEMail.Size = new System.Drawing.Size(190, 20);
            this.txEMail.TabIndex = 7;
            // 
            // lbEMail
            // 
            this.lbEMail.AutoSize = true;
            this.lbEMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbEMail.Location = new System.Drawing.Point(2, 178);
            this.lbEMail.Name = "lbEMail";
            this.lbEMail.Size = new System.Drawing.Size(77, 13);
            this.lbEMail.TabIndex = 17;
            this.lbEMail.Text = "E-Mail-Adresse";
            // 
            // txPhoneNumber
            // 
            this.txPhoneNumber.Location = new System.Drawing.Point(113, 227);
            this.txPhoneNumber.MaxLength = 25;
            this.txPhoneNumber.Name = "txPhoneNumber";
            this.txPhoneNumber.Size = new System.Drawing.Size(190, 20);
            this.txPhoneNumber.TabIndex = 9;
            // 
            // lbPhoneNumber
            // 
            this.lbPhoneNumber.AutoSize = true;
            this.lbPhoneNumber.Location = new System.Drawing.Point(2, 230);
            this.lbPhoneNumber.Name = "lbPhoneNumber";
            this.lbPhoneNumber.Size = new System.Drawing.Size(80, 13);
            this.lbPhoneNumber.TabIndex = 19;
            this.lbPhoneNumber.Text = "Telefonnummer";
            // 
            // chkDS
            // 
            this.chkDS.AutoSize = true;
            this.chkDS.BackColor = System.Drawing.Color.White;
            this.chkDS.Location = new System.Drawing.Point(330, 235);
            this.chkDS.Name = "chkDS";
            this.chkDS.Size = new System.Drawing.Size(15, 14);
            this.chkDS.TabIndex = 21;
            this.chkDS.UseVisualStyleBackColor = false;
            // 
            // linkDS
            // 
            this.linkDS.AutoSize = true;
            this.linkDS.Location = new System.Drawing.Point(409, 236);
            this.linkDS.Name = "linkDS";
            this.linkDS.Size = new System.Drawing.Size(111, 13);
            this.linkDS.TabIndex = 22;
            this.linkDS.TabStop = true;
            this.linkDS.Text = "Datenschutzerklärung";
            this.linkDS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDS_LinkClicked);
            // 
            // lbPostalCity
            // 
            this.lbPostalCity.AutoSize = true;
            this.lbPostalCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPostalCity.Location = new System.Drawing.Point(6, 51);
            this.lbPostalCity.Name = "lbPostalCity";
            this.lbPostalCity.Size = new System.Drawing.Size(52, 13);
            this.lbPostalCity.TabIndex = 14;
            this.lbPostalCity.Text = "PLZ / Ort";
            // 
            // txPostalCity
            // 
            this.txPostalCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txPostalCity.Location = new System.Drawing.Point(150, 48);
            this.txPostalCity.MaxLength = 60;
            this.txPostalCity.Name = "txPostalCity";
            this.txPostalCity.Size = new System.Drawing.Size(170, 20);
            this.txPostalCity.TabIndex = 13;
            this.txPostalCity.TextChanged += new System.EventHandler(this.txPostalCity_TextChanged);
            // 
            // txPostalZipCode
            // 
            this.txPostalZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txPostalZipCode.Location = new System.Drawing.Point(98, 48);
            this.txPostalZipCode.MaxLength = 8;
            this.txPostalZipCode.Name = "txPostalZipCode";
            this.txPostalZipCode.Size = new System.Drawing.Size(50, 20);
            this.txPostalZipCode.TabIndex = 12;
            this.txPostalZipCode.TextChanged += new System.EventHandler(this.txPostalZipCode_TextChanged);
            // 
            // txPostalHouseNo
            // 
            this.txPostalHouseNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txPostalHouseNo.Location = new System.Drawing.Point(270, 22);
            this.txPostalHouseNo.MaxLength = 8;
            this.txPostalHouseNo.Name = "txPostalHouseNo";
            this.txPostalHouseNo.Size = new System.Drawing.Size(50, 20);
            this.txPostalHouseNo.TabIndex = 11;
            this.txPostalHouseNo.TextChanged += new System.EventHandler(this.txPostalHouseNo_TextChanged);
            // 
            // txPostalStreet
            // 
            this.txPostalStreet.BackColor = System.Drawing.SystemColors.Window;
            this.txPostalStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txPostalStreet.Location = new System.Drawing.Point(98, 22);
            this.txPostalStreet.MaxLength = 60;
            this.txPostalStreet.Name = "txPostalStreet";
            this.txPostalStreet.Size = new System.Drawing.Size(170, 20);
            this.txPostalStreet.TabIndex = 10;
            this.txPostalStreet.TextChanged += new System.EventHandler(this.txPostalStreet_TextChanged);
            // 
            // lbPostalStreet
            // 
            this.lbPostalStreet.AutoSize = true;
            this.lbPostalStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPostalStreet.Location = new System.Drawing.Point(6, 25);
            this.lbPostalStreet.Name = "lbPostalStreet";
            this.lbPostalStreet.Size = new System.Drawing.Size(86, 13);
            this.lbPostalStreet.TabIndex = 9;
            this.lbPostalStreet.Text = "Straße / Hausnr.";
            // 
            // lbDSSuffix
            // 
            this.lbDSSuffix.AutoSize = true;
            this.lbDSSuffix.Location = new System.Drawing.Point(517, 236);
            this.lbDSSuffix.Name = "lbDSSuffix";
            this.lbDSSuffix.Size = new System.Drawing.Size(44, 13);
            this.lbDSSuffix.TabIndex = 29;
            this.lbDSSuffix.Text = "gelesen";
            // 
            // grpCompany
            // 
            this.grpCompany.Controls.Add(this.label7);
            this.grpCompany.Controls.Add(this.txEMailVerify);
            this.grpCompany.Controls.Add(this.label5);
            this.grpCompany.Controls.Add(this.txAcademicTitle);
            this.grpCompany.Controls.Add(this.optTitleMen);
            this.grpCompany.Controls.Add(this.label4);
            this.grpCompany.Controls.Add(this.optTitleWoman);
            this.grpCompany.Controls.Add(this.lbEMail);
            this.grpCompany.Controls.Add(this.txEMail);
            this.grpCompany.Controls.Add(this.label3);
            this.grpCompany.Controls.Add(this.lbPhoneNumber);
            this.grpCompany.Controls.Add(this.label2);
            this.grpCompany.Controls.Add(this.txPhoneNumber);
            this.grpCompany.Controls.Add(this.txUStID);
            this.grpCompany.Controls.Add(this.txFirstName);
            this.grpCompany.Controls.Add(this.label1);
            this.grpCompany.Controls.Add(this.txLastName);
            this.grpCompany.Controls.Add(this.lbCompanyName);
            this.grpCompany.Controls.Add(this.txCompanyName);
            this.grpCompany.Controls.Add(this.lbTitleMenFailed);
            this.grpCompany.Controls.Add(this.lbTitleWomanFailed);
            this.grpCompany.Controls.Add(this.label6);
            this.grpCompany.Controls.Add(this.label8);
            this.grpCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCompany.Location = new System.Drawing.Point(6, 0);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(310, 252);
            this.grpCompany.TabIndex = 32;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Ihre Daten";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 48;
            this.label7.Text = "E-Mail Wiederholung";
            // 
            // txEMailVerify
            // 
            this.txEMailVerify.Location = new System.Drawing.Point(113, 201);
            this.txEMailVerify.MaxLength = 250;
            this.txEMailVerify.Name = "txEMailVerify";
            this.txEMailVerify.Size = new System.Drawing.Size(190, 20);
            this.txEMailVerify.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Titel";
            // 
            // txAcademicTitle
            // 
            this.txAcademicTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txAcademicTitle.Location = new System.Drawing.Point(113, 39);
            this.txAcademicTitle.MaxLength = 20;
            this.txAcademicTitle.Multiline = true;
            this.txAcademicTitle.Name = "txAcademicTitle";
            this.txAcademicTitle.Size = new System.Drawing.Size(125, 20);
            this.txAcademicTitle.TabIndex = 2;
            // 
            // optTitleMen
            // 
            this.optTitleMen.AutoSize = true;
            this.optTitleMen.Location = new System.Drawing.Point(166, 19);
            this.optTitleMen.Name = "optTitleMen";
            this.optTitleMen.Size = new System.Drawing.Size(14, 13);
            this.optTitleMen.TabIndex = 1;
            this.optTitleMen.TabStop = true;
            this.optTitleMen.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Anrede";
            // 
            // optTitleWoman
            // 
            this.optTitleWoman.AutoSize = true;
            this.optTitleWoman.Location = new System.Drawing.Point(114, 19);
            this.optTitleWoman.Name = "optTitleWoman";
            this.optTitleWoman.Size = new System.Drawing.Size(14, 13);
            this.optTitleWoman.TabIndex = 0;
            this.optTitleWoman.TabStop = true;
            this.optTitleWoman.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(2, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Nachname";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "USt-IdNr.";
            // 
            // txUStID
            // 
            this.txUStID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txUStID.Location = new System.Drawing.Point(113, 146);
            this.txUStID.MaxLength = 20;
            this.txUStID.Multiline = true;
            this.txUStID.Name = "txUStID";
            this.txUStID.Size = new System.Drawing.Size(125, 20);
            this.txUStID.TabIndex = 6;
            // 
            // txFirstName
            // 
            this.txFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txFirstName.Location = new System.Drawing.Point(113, 65);
            this.txFirstName.MaxLength = 25;
            this.txFirstName.Multiline = true;
            this.txFirstName.Name = "txFirstName";
            this.txFirstName.Size = new System.Drawing.Size(125, 20);
            this.txFirstName.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Vorname";
            // 
            // txLastName
            // 
            this.txLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txLastName.Location = new System.Drawing.Point(113, 91);
            this.txLastName.MaxLength = 50;
            this.txLastName.Multiline = true;
            this.txLastName.Name = "txLastName";
            this.txLastName.Size = new System.Drawing.Size(125, 20);
            this.txLastName.TabIndex = 4;
            // 
            // lbCompanyName
            // 
            this.lbCompanyName.AutoSize = true;
            this.lbCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCompanyName.Location = new System.Drawing.Point(3, 123);
            this.lbCompanyName.Name = "lbCompanyName";
            this.lbCompanyName.Size = new System.Drawing.Size(32, 13);
            this.lbCompanyName.TabIndex = 15;
            this.lbCompanyName.Text = "Firma";
            // 
            // lbTitleMenFailed
            // 
            this.lbTitleMenFailed.BackColor = System.Drawing.Color.BurlyWood;
            this.lbTitleMenFailed.Location = new System.Drawing.Point(162, 14);
            this.lbTitleMenFailed.Name = "lbTitleMenFailed";
            this.lbTitleMenFailed.Size = new System.Drawing.Size(22, 22);
            this.lbTitleMenFailed.TabIndex = 41;
            this.lbTitleMenFailed.Visible = false;
            // 
            // lbTitleWomanFailed
            // 
            this.lbTitleWomanFailed.BackColor = System.Drawing.Color.BurlyWood;
            this.lbTitleWomanFailed.Location = new System.Drawing.Point(110, 14);
            this.lbTitleWomanFailed.Name = "lbTitleWomanFailed";
            this.lbTitleWomanFailed.Size = new System.Drawing.Size(22, 22);
            this.lbTitleWomanFailed.TabIndex = 43;
            this.lbTitleWomanFailed.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(183, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 42;
            this.label6.Text = "Herr";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(131, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 44;
            this.label8.Text = "Frau";
            // 
            // grpPostalAddress
            // 
            this.grpPostalAddress.Controls.Add(this.cmbPostalCountry);
            this.grpPostalAddress.Controls.Add(this.lbPostalCountry);
            this.grpPostalAddress.Controls.Add(this.lbPostalStreet);
            this.grpPostalAddress.Controls.Add(this.txPostalStreet);
            this.grpPostalAddress.Controls.Add(this.lbPostalCity);
            this.grpPostalAddress.Controls.Add(this.txPostalHouseNo);
            this.grpPostalAddress.Controls.Add(this.txPostalZipCode);
            this.grpPostalAddress.Controls.Add(this.txPostalCity);
            this.grpPostalAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPostalAddress.Location = new System.Drawing.Point(321, 0);
            this.grpPostalAddress.Name = "grpPostalAddress";
            this.grpPostalAddress.Size = new System.Drawing.Size(325, 103);
            this.grpPostalAddress.TabIndex = 35;
            this.grpPostalAddress.TabStop = false;
            this.grpPostalAddress.Text = "Postanschrift";
            // 
            // cmbPostalCountry
            // 
            this.cmbPostalCountry.Enabled = false;
            this.cmbPostalCountry.FormattingEnabled = true;
            this.cmbPostalCountry.Items.AddRange(new object[] {
            "Deutschland",
            "Österreich",
            "Schweiz"});
            this.cmbPostalCountry.Location = new System.Drawing.Point(98, 74);
            this.cmbPostalCountry.Name = "cmbPostalCountry";
            this.cmbPostalCountry.Size = new System.Drawing.Size(222, 21);
            this.cmbPostalCountry.TabIndex = 14;
            this.cmbPostalCountry.Text = "Deutschland";
            this.cmbPostalCountry.TextChanged += new System.EventHandler(this.cmbPostalCountry_TextChanged);
            // 
            // lbPostalCountry
            // 
            this.lbPostalCountry.AutoSize = true;
            this.lbPostalCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPostalCountry.Location = new System.Drawing.Point(6, 77);
            this.lbPostalCountry.Name = "lbPostalCountry";
            this.lbPostalCountry.Size = new System.Drawing.Size(31, 13);
            this.lbPostalCountry.TabIndex = 17;
            this.lbPostalCountry.Text = "Land";
            // 
            // grpInvoiceAddress
            // 
            this.grpInvoiceAddress.Controls.Add(this.cmbInvoiceCountry);
            this.grpInvoiceAddress.Controls.Add(this.lbInvoiceCountry);
            this.grpInvoiceAddress.Controls.Add(this.lbInvoiceStreet);
            this.grpInvoiceAddress.Controls.Add(this.txInvoiceStreet);
            this.grpInvoiceAddress.Controls.Add(this.lbInvoiceCity);
            this.grpInvoiceAddress.Controls.Add(this.txInvoiceHouseNo);
            this.grpInvoiceAddress.Controls.Add(this.txInvoiceZipCode);
            this.grpInvoiceAddress.Controls.Add(this.txInvoiceCity);
            this.grpInvoiceAddress.Enabled = false;
            this.grpInvoiceAddress.Location = new System.Drawing.Point(321, 120);
            this.grpInvoiceAddress.Name = "grpInvoiceAddress";
            this.grpInvoiceAddress.Size = new System.Drawing.Size(325, 103);
            this.grpInvoiceAddress.TabIndex = 36;
            this.grpInvoiceAddress.TabStop = false;
            // 
            // cmbInvoiceCountry
            // 
            this.cmbInvoiceCountry.Enabled = false;
            this.cmbInvoiceCountry.FormattingEnabled = true;
            this.cmbInvoiceCountry.Items.AddRange(new object[] {
            "Deutschland",
            "Österreich",
            "Schweiz"});
            this.cmbInvoiceCountry.Location = new System.Drawing.Point(97, 75);
            this.cmbInvoiceCountry.Name = "cmbInvoiceCountry";
            this.cmbInvoiceCountry.Size = new System.Drawing.Size(222, 21);
            this.cmbInvoiceCountry.TabIndex = 20;
            this.cmbInvoiceCountry.Text = "Deutschland";
            // 
            // lbInvoiceCountry
            // 
            this.lbInvoiceCountry.AutoSize = true;
            this.lbInvoiceCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInvoiceCountry.Location = new System.Drawing.Point(6, 77);
            this.lbInvoiceCountry.Name = "lbInvoiceCountry";
            this.lbInvoiceCountry.Size = new System.Drawing.Size(31, 13);
            this.lbInvoiceCountry.TabIndex = 15;
            this.lbInvoiceCountry.Text = "Land";
            // 
            // lbInvoiceStreet
            // 
            this.lbInvoiceStreet.AutoSize = true;
            this.lbInvoiceStreet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInvoiceStreet.Location = new System.Drawing.Point(6, 26);
            this.lbInvoiceStreet.Name = "lbInvoiceStreet";
            this.lbInvoiceStreet.Size = new System.Drawing.Size(86, 13);
            this.lbInvoiceStreet.TabIndex = 9;
            this.lbInvoiceStreet.Text = "Straße / Hausnr.";
            // 
            // txInvoiceStreet
            // 
            this.txInvoiceStreet.Location = new System.Drawing.Point(97, 23);
            this.txInvoiceStreet.MaxLength = 60;
            this.txInvoiceStreet.Name = "txInvoiceStreet";
            this.txInvoiceStreet.Size = new System.Drawing.Size(170, 20);
            this.txInvoiceStreet.TabIndex = 16;
            // 
            // lbInvoiceCity
            // 
            this.lbInvoiceCity.AutoSize = true;
            this.lbInvoiceCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInvoiceCity.Location = new System.Drawing.Point(6, 52);
            this.lbInvoiceCity.Name = "lbInvoiceCity";
            this.lbInvoiceCity.Size = new System.Drawing.Size(52, 13);
            this.lbInvoiceCity.TabIndex = 14;
            this.lbInvoiceCity.Text = "PLZ / Ort";
            // 
            // txInvoiceHouseNo
            // 
            this.txInvoiceHouseNo.Location = new System.Drawing.Point(269, 23);
            this.txInvoiceHouseNo.MaxLength = 8;
            this.txInvoiceHouseNo.Name = "txInvoiceHouseNo";
            this.txInvoiceHouseNo.Size = new System.Drawing.Size(50, 20);
            this.txInvoiceHouseNo.TabIndex = 17;
            // 
            // txInvoiceZipCode
            // 
            this.txInvoiceZipCode.Location = new System.Drawing.Point(97, 49);
            this.txInvoiceZipCode.MaxLength = 8;
            this.txInvoiceZipCode.Name = "txInvoiceZipCode";
            this.txInvoiceZipCode.Size = new System.Drawing.Size(50, 20);
            this.txInvoiceZipCode.TabIndex = 18;
            // 
            // txInvoiceCity
            // 
            this.txInvoiceCity.Location = new System.Drawing.Point(149, 49);
            this.txInvoiceCity.MaxLength = 60;
            this.txInvoiceCity.Name = "txInvoiceCity";
            this.txInvoiceCity.Size = new System.Drawing.Size(170, 20);
            this.txInvoiceCity.TabIndex = 19;
            // 
            // chkInvoiceAddress
            // 
            this.chkInvoiceAddress.AutoSize = true;
            this.chkInvoiceAddress.Location = new System.Drawing.Point(330, 119);
            this.chkInvoiceAddress.Name = "chkInvoiceAddress";
            this.chkInvoiceAddress.Size = new System.Drawing.Size(182, 17);
            this.chkInvoiceAddress.TabIndex = 15;
            this.chkInvoiceAddress.Text = "Rechnungsanschrift abweichend";
            this.chkInvoiceAddress.UseVisualStyleBackColor = true;
            this.chkInvoiceAddress.CheckedChanged += new System.EventHandler(this.chkInvoiceAddress_CheckedChanged);
            // 
            // lbDSPrefix
            // 
            this.lbDSPrefix.AutoSize = true;
            this.lbDSPrefix.Location = new System.Drawing.Point(347, 236);
            this.lbDSPrefix.Name = "lbDSPrefix";
            this.lbDSPrefix.Size = new System.Drawing.Size(66, 13);
            this.lbDSPrefix.TabIndex = 38;
            this.lbDSPrefix.Text = "Ich habe die";
            // 
            // lbDSFailure
            // 
            this.lbDSFailure.BackColor = System.Drawing.Color.BurlyWood;
            this.lbDSFailure.Location = new System.Drawing.Point(326, 230);
            this.lbDSFailure.Name = "lbDSFailure";
            this.lbDSFailure.Size = new System.Drawing.Size(22, 22);
            this.lbDSFailure.TabIndex = 40;
            this.lbDSFailure.Visible = false;
            // 
            // RegistrationDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chkInvoiceAddress);
            this.Controls.Add(this.grpInvoiceAddress);
            this.Controls.Add(this.grpPostalAddress);
            this.Controls.Add(this.grpCompany);
            this.Controls.Add(this.linkDS);
            this.Controls.Add(this.lbDSSuffix);
            this.Controls.Add(this.chkDS);
            this.Controls.Add(this.lbDSFailure);
            this.Controls.Add(this.lbDSPrefix);
            this.Name = "RegistrationDataPanel";
            this.Size = new System.Drawing.Size(650, 275);
            this.grpCompany.ResumeLayout(false);
            this.grpCompany.PerformLayout();
            this.grpPostalAddress.ResumeLayout(false);
            this.grpPostalAddress.PerformLayout();
            this.grpInvoiceAddress.ResumeLayout(false);
            this.grpInvoiceAddress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txCompanyName;
        private System.Windows.Forms.TextBox txEMail;
        private System.Windows.Forms.Label lbEMail;
        private System.Windows.Forms.TextBox txPhoneNumber;
        private System.Windows.Forms.Label lbPhoneNumber;
        private System.Windows.Forms.CheckBox chkDS;
        private System.Windows.Forms.LinkLabel linkDS;
        private System.Windows.Forms.Label lbPostalCity;
        private System.Windows.Forms.TextBox txPostalCity;
        private System.Windows.Forms.TextBox txPostalZipCode;
        private System.Windows.Forms.TextBox txPostalHouseNo;
        private System.Windows.Forms.TextBox txPostalStreet;
        private System.Windows.Forms.Label lbPostalStreet;
        private System.Windows.Forms.Label lbDSSuffix;
        private System.Windows.Forms.GroupBox grpCompany;
        private System.Windows.Forms.GroupBox grpPostalAddress;
        private System.Windows.Forms.GroupBox grpInvoiceAddress;
        private System.Windows.Forms.CheckBox chkInvoiceAddress;
        private System.Windows.Forms.Label lbInvoiceStreet;
        private System.Windows.Forms.TextBox txInvoiceStreet;
        private System.Windows.Forms.Label lbInvoiceCity;
        private System.Windows.Forms.TextBox txInvoiceHouseNo;
        private System.Windows.Forms.TextBox txInvoiceZipCode;
        private System.Windows.Forms.TextBox txInvoiceCity;
        private System.Windows.Forms.Label lbDSPrefix;
        private System.Windows.Forms.Label lbDSFailure;
        private System.Windows.Forms.Label lbCompanyName;
        private System.Windows.Forms.ComboBox cmbPostalCountry;
        private System.Windows.Forms.Label lbPostalCountry;
        private System.Windows.Forms.ComboBox cmbInvoiceCountry;
        private System.Windows.Forms.Label lbInvoiceCountry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txUStID;
        private System.Windows.Forms.TextBox txFirstName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txLastName;
        private System.Windows.Forms.RadioButton optTitleMen;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton optTitleWoman;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbTitleMenFailed;
        private System.Windows.Forms.Label lbTitleWomanFailed;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txAcademicTitle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txEMailVerify;
    }
}
