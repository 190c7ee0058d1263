using selvoTra.OnCall.Client.UserControls;

namespace selvoTra.OnCall.Client
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;


    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class WatchlistDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CloseButton = new System.Windows.Forms.Button();
            this.panelHeader = new FlowLayoutPanel();
            this.panelButtons = new Panel();
            this.CopyDataButton = new System.Windows.Forms.Button();
            this.splitData = new System.Windows.Forms.SplitContainer();
            this.panelData = new System.Windows.Forms.FlowLayoutPanel();
            this.watchlistItemTextControl1 = new selvoTra.OnCall.Client.UserControls.WatchlistItemTextControl();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitData)).BeginInit();
            this.splitData.Panel1.SuspendLayout();
            this.splitData.Panel2.SuspendLayout();
            this.splitData.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(60, 37);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 23);
            this.CloseButton.TabIndex = 0;
            this.CloseButton.Text = "Schließen";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.AutoScroll = true;
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(224, 100);
            this.panelHeader.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.CopyDataButton);
            this.panelButtons.Controls.Add(this.CloseButton);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 522);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(224, 63);
            this.panelButtons.TabIndex = 2;
            // 
            // CopyDataButton
            // 
            this.CopyDataButton.Location = new System.Drawing.Point(6, 8);
            this.CopyDataButton.Name = "CopyDataButton";
            this.CopyDataButton.Size = new System.Drawing.Size(100, 23);
            this.CopyDataButton.TabIndex = 1;
            this.CopyDataButton.Text = "Auswahl kopieren";
            this.CopyDataButton.UseVisualStyleBackColor = true;
            this.CopyDataButton.Visible = false;
            this.CopyDataButton.Click += new System.EventHandler(this.CopyDataButton_Click);
            // 
            // splitData
            // 
            this.splitData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitData.Location = new System.Drawing.Point(0, 100);
            this.splitData.Name = "splitData";
            this.splitData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitData.Panel1
            // 
            this.splitData.Panel1.Controls.Add(this.watchlistItemTextControl1);
            // 
            // splitData.Panel2
            // 
            this.splitData.Panel2.Controls.Add(this.panelData);
            this.splitData.Size = new System.Drawing.Size(224, 422);
            this.splitData.SplitterDistance = 74;
            this.splitData.TabIndex = 3;
            // 
            // panelData
            // 
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(224, 344);
            this.panelData.TabIndex = 4;
            this.panelData.Resize += new System.EventHandler(this.panelData_Resize);
            // 
            // watchlistItemTextControl1
            // 
            this.watchlistItemTextControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.watchlistItemTextControl1.Location = new System.Drawing.Point(0, 0);
            this.watchlistItemTextControl1.Name = "watchlistItemTextControl1";
            this.watchlistItemTextControl1.Size = new System.Drawing.Size(224, 74);
            this.watchlistItemTextControl1.TabIndex = 0;
            // 
            // WatchlistDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 585);
            this.Controls.Add(this.splitData);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatchlistDialog";
            this.Text = "Meine Merkliste";
            this.panelButtons.ResumeLayout(false);
            this.splitData.Panel1.ResumeLayout(false);
            this.splitData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitData)).EndInit();
            this.splitData.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button CloseButton;
        private FlowLayoutPanel panelHeader;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button CopyDataButton;
        private System.Windows.Forms.SplitContainer splitData;
        private System.Windows.Forms.FlowLayoutPanel panelData;
        private WatchlistItemTextControl watchlistItemTextControl1;
    }
}
