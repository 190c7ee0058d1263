using System.Drawing;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    partial class WatchlistItemControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkActionRequired = new CheckBox();
            this.lbTitle = new Label();
            this.lbValue = new Label();
            this.picCopy = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // chkActionRequired
            // 
            this.chkActionRequired.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkActionRequired.Location = new System.Drawing.Point(0, 0);
            this.chkActionRequired.Name = "chkActionRequired";
            this.chkActionRequired.Size = new System.Drawing.Size(15, 30);
            this.chkActionRequired.TabIndex = 0;
            this.chkActionRequired.UseVisualStyleBackColor = true;
            this.chkActionRequired.CheckedChanged += new System.EventHandler(this.chkActionRequired_CheckedChanged);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitle.Location = new System.Drawing.Point(15, 3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(102, 23);
            this.lbTitle.TabIndex = 1;
            this.lbTitle.Text = "{Title}";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTitle.Click += new System.EventHandler(this.lbTitle_Click);
            // 
            // lbValue
            // 
            this.lbValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbValue.Location = new System.Drawing.Point(123, 3);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(132, 23);
            this.lbValue.TabIndex = 2;
            this.lbValue.Text = "{Value}";
            this.lbValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbValue.Click += new System.EventHandler(this.lbValue_Click);
            // 
            // picCopy
            // 
            this.picCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.picCopy.Image = global::selvoTra.OnCall.Client.Properties.Resources.COPY_20;
            this.picCopy.Location = new System.Drawing.Point(261, 0);
            this.picCopy.Name = "picCopy";
            this.picCopy.Size = new System.Drawing.Size(32, 30);
            this.picCopy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCopy.TabIndex = 3;
            this.picCopy.TabStop = false;
            this.picCopy.Click += new System.EventHandler(this.picCopy_Click);
            // 
            // WatchlistItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picCopy);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.chkActionRequired);
            this.Name = "WatchlistItemControl";
            this.Size = new System.Drawing.Size(293, 30);
            this.Click += new System.EventHandler(this.WatchlistItemControl_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CheckBox chkActionRequired;
        private Label lbTitle;
        private Label lbValue;
        private PictureBox picCopy;
    }
}
