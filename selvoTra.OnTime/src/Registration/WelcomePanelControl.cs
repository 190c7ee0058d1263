/*
 * Welcome page of the registration wizard. It shows only fixed labels that describe four steps,
 * and it implements IPanelControl by giving a title from the resources. It always reports itself
 * valid, so it never stops the user from going on.
 */
using selvoTra.OnTime.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace selvoTra.OnTime.Registration
{
    public class WelcomePanelControl : UserControl, IPanelControl
    {
        #region Constructor

        public WelcomePanelControl()
        {
            InitializeComponent();
        }

        #endregion

        #region IPanelControl-Member

        /// <summary>
        /// Read from the resources each time the property is accessed.
        /// </summary>
        public string PanelTitle => Resources.PANELTITLE_WELCOME;

        public bool IsValid
        {
            // The panel has no input to check.
            get { return true; }
        }

        #endregion



        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label lbStep1Title;
        private Label lbStep1Text;
        private Label lbStep2Text;
        private Label lbStep2Title;
        private Label lbStep3Text;
        private Label lbStep3Title;
        /// <summary>
        /// Holds the text for step 4, shown beside lbStep4Title, while label2 gets the intro text
        /// from the resource file.
        /// </summary>
        private Label label1;
        private Label lbStep4Title;
        private Label lbNext;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePanelControl));
            this.label2 = new System.Windows.Forms.Label();
            this.lbStep1Title = new System.Windows.Forms.Label();
            this.lbStep1Text = new System.Windows.Forms.Label();
            this.lbStep2Text = new System.Windows.Forms.Label();
            this.lbStep2Title = new System.Windows.Forms.Label();
            this.lbStep3Text = new System.Windows.Forms.Label();
            this.lbStep3Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbStep4Title = new System.Windows.Forms.Label();
            this.lbNext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(10, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(630, 63);
            this.label2.TabIndex = 5;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // lbStep1Title
            // 
            this.lbStep1Title.AutoSize = true;
            this.lbStep1Title.Location = new System.Drawing.Point(66, 75);
            this.lbStep1Title.Name = "lbStep1Title";
            this.lbStep1Title.Size = new System.Drawing.Size(49, 13);
            this.lbStep1Title.TabIndex = 6;
            this.lbStep1Title.Text = "Schritt 1:";
            // 
            // lbStep1Text
            // 
            this.lbStep1Text.Location = new System.Drawing.Point(121, 75);
            this.lbStep1Text.Name = "lbStep1Text";
            this.lbStep1Text.Size = new System.Drawing.Size(480, 23);
            this.lbStep1Text.TabIndex = 7;
            this.lbStep1Text.Text = "Eingabe der Registrierungsdaten und Bestellen des Starterpakets \r\n";
            // 
            // lbStep2Text
            // 
            this.lbStep2Text.Location = new System.Drawing.Point(121, 98);
            this.lbStep2Text.Name = "lbStep2Text";
            this.lbStep2Text.Size = new System.Drawing.Size(480, 23);
            this.lbStep2Text.TabIndex = 9;
            this.lbStep2Text.Text = "Wir verschicken eine E-Mail an Sie, in der Sie den Bestätigungslink anklicken \r\n";
            // 
            // lbStep2Title
            // 
            this.lbStep2Title.AutoSize = true;
            this.lbStep2Title.Location = new System.Drawing.Point(65, 98);
            this.lbStep2Title.Name = "lbStep2Title";
            this.lbStep2Title.Size = new System.Drawing.Size(49, 13);
            this.lbStep2Title.TabIndex = 8;
            this.lbStep2Title.Text = "Schritt 2:";
            // 
            // lbStep3Text
            // 
            this.lbStep3Text.Location = new System.Drawing.Point(121, 121);
            this.lbStep3Text.Name = "lbStep3Text";
            this.lbStep3Text.Size = new System.Drawing.Size(480, 35);
            this.lbStep3Text.TabIndex = 11;
            this.lbStep3Text.Text = "Anschließend erhalten Sie eine weitere E-Mail mit der Zusammenfassung der Registr" +
    "ierung und den Anmeldedaten, sowie der Rechnung für das Starterpaket. ";
            // 
            // lbStep3Title
            // 
            this.lbStep3Title.AutoSize = true;
            this.lbStep3Title.Location = new System.Drawing.Point(66, 121);
            this.lbStep3Title.Name = "lbStep3Title";
            this.lbStep3Title.Size = new System.Drawing.Size(49, 13);
            this.lbStep3Title.TabIndex = 10;
            this.lbStep3Title.Text = "Schritt 3:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(121, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(480, 17);
            this.label1.TabIndex = 13;
            this.label1.Text = "Sie bezahlen die Rechnung für das Starterpaket und können nach Geldeingang direk" +
    "t loslegen. ";
            // 
            // lbStep4Title
            // 
            this.lbStep4Title.AutoSize = true;
            this.lbStep4Title.Location = new System.Drawing.Point(66, 156);
            this.lbStep4Title.Name = "lbStep4Title";
            this.lbStep4Title.Size = new System.Drawing.Size(49, 13);
            this.lbStep4Title.TabIndex = 12;
            this.lbStep4Title.Text = "Schritt 4:";
            // 
            // lbNext
            // 
            this.lbNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNext.Location = new System.Drawing.Point(13, 196);
            this.lbNext.Name = "lbNext";
            this.lbNext.Size = new System.Drawing.Size(627, 23);
            this.lbNext.TabIndex = 14;
            this.lbNext.Text = "Sie haben alles verstanden, dann geht es weiter mit „Nächste“ ";
            // 
            // WelcomePanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbNext);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbStep4Title);
            this.Controls.Add(this.lbStep3Text);
            this.Controls.Add(this.lbStep3Title);
            this.Controls.Add(this.lbStep2Text);
            this.Controls.Add(this.lbStep2Title);
            this.Controls.Add(this.lbStep1Text);
            this.Controls.Add(this.lbStep1Title);
            this.Controls.Add(this.label2);
            this.Name = "WelcomePanelControl";
            this.Size = new System.Drawing.Size(650, 300);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
