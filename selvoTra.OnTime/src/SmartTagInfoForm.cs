/*
 * Shows a fixed-size tool window listing the SMS text placeholders {ZEIT}, {ZEIT:15} and {DATUM}
 * beside German descriptions, with a button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace selvoTra.OnTime
{
    public class SmartTagInfoForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button CloseButton;
        private Label lbTimeTitle;
        private Label lbTimeAddTitle;
        private Label lbDateTitle;
        private Label lbTimeDescription;
        private Label lbTimeAddDescription;
        private Label lbDateDescription;
        private Label lbSmartTag;
        private Label label1;

        public SmartTagInfoForm()
        {
            // Builds and positions every label and the button before the form can be shown.
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only on explicit disposal, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.CloseButton = new Button();
            this.lbTimeTitle = new Label();
            this.lbTimeAddTitle = new Label();
            this.lbDateTitle = new Label();
            this.lbTimeDescription = new Label();
            this.lbTimeAddDescription = new Label();
            this.lbDateDescription = new Label();
            this.lbSmartTag = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new Point(119, 168);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new Size(75, 23);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Schließen";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            // 
            // lbTimeTitle
            // 
            this.lbTimeTitle.AutoSize = true;
            this.lbTimeTitle.Location = new Point(12, 34);
            this.lbTimeTitle.Name = "lbTimeTitle";
            this.lbTimeTitle.Size = new Size(39, 13);
            this.lbTimeTitle.TabIndex = 1;
            this.lbTimeTitle.Text = "{ZEIT}";
            // 
            // lbTimeAddTitle
            // 
            this.lbTimeAddTitle.AutoSize = true;
            this.lbTimeAddTitle.Location = new Point(12, 70);
            this.lbTimeAddTitle.Name = "lbTimeAddTitle";
            this.lbTimeAddTitle.Size = new Size(54, 13);
            this.lbTimeAddTitle.TabIndex = 2;
            this.lbTimeAddTitle.Text = "{ZEIT:15}";
            // 
            // lbDateTitle
            // 
            this.lbDateTitle.AutoSize = true;
            this.lbDateTitle.Location = new Point(12, 131);
            this.lbDateTitle.Name = "lbDateTitle";
            this.lbDateTitle.Size = new Size(54, 13);
            this.lbDateTitle.TabIndex = 3;
            this.lbDateTitle.Text = "{DATUM}";
            // 
            // lbTimeDescription
            // 
            this.lbTimeDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lbTimeDescription.Location = new Point(94, 34);
            this.lbTimeDescription.Name = "lbTimeDescription";
            this.lbTimeDescription.Size = new Size(210, 20);
            this.lbTimeDescription.TabIndex = 4;
            this.lbTimeDescription.Text = "Zeigt im SMS-Text die aktuelle Uhrzeit an.";
            // 
            // lbTimeAddDescription
            // 
            this.lbTimeAddDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lbTimeAddDescription.Location = new Point(94, 70);
            this.lbTimeAddDescription.Name = "lbTimeAddDescription";
            this.lbTimeAddDescription.Size = new Size(210, 45);
            this.lbTimeAddDescription.TabIndex = 5;
            this.lbTimeAddDescription.Text = "Zeigt im SMS-Text die aktuelle Uhrzeit plus 15 Minuten (Beispiel) an. \r\nDie Anzahl der Minuten ist frei wählbar.";
            // 
            // lbDateDescription
            // 
            this.lbDateDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lbDateDescription.Location = new Point(94, 131);
            this.lbDateDescription.Name = "lbDateDescription";
            this.lbDateDescription.Size = new Size(210, 20);
            this.lbDateDescription.TabIndex = 6;
            this.lbDateDescription.Text = "Zeigt im SMS-Text das aktuelle Datum an.";
            // 
            // lbSmartTag
            // 
            this.lbSmartTag.AutoSize = true;
            this.lbSmartTag.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbSmartTag.Location = new Point(12, 9);
            this.lbSmartTag.Name = "lbSmartTag";
            this.lbSmartTag.Size = new Size(61, 13);
            this.lbSmartTag.TabIndex = 7;
            this.lbSmartTag.Text = "SmartTag";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(94, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(84, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Beschreibung";
            // 
            // SmartTagInfoForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 203);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSmartTag);
            this.Controls.Add(this.lbDateDescription);
            this.Controls.Add(this.lbTimeAddDescription);
            this.Controls.Add(this.lbTimeDescription);
            this.Controls.Add(this.lbDateTitle);
            this.Controls.Add(this.lbTimeAddTitle);
            this.Controls.Add(this.lbTimeTitle);
            this.Controls.Add(this.CloseButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SmartTagInfoForm";
            this.Text = "selvoTra.OnTime - SmartTags";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
