using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace selvoTra.OnCall.Client
{
    partial class MessageForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.MessagesPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // MessagesPanel
            // 
            this.MessagesPanel.AutoScroll = true;
            this.MessagesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessagesPanel.Location = new System.Drawing.Point(0, 0);
            this.MessagesPanel.Name = "MessagesPanel";
            this.MessagesPanel.Size = new System.Drawing.Size(395, 179);
            this.MessagesPanel.TabIndex = 0;
            this.MessagesPanel.ClientSizeChanged += new System.EventHandler(this.MessagesPanel_ClientSizeChanged);
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 179);
            this.Controls.Add(this.MessagesPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MessageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "OnCall - Nachrichten";
            this.ResumeLayout(false);
        }

        #endregion

        private FlowLayoutPanel MessagesPanel;
    }
}
