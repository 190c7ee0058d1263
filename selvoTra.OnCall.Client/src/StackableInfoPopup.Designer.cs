using System.ComponentModel;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    partial class StackableInfoPopup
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
            this.flowCalls = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowCalls
            //
            this.flowCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowCalls.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowCalls.Location = new System.Drawing.Point(0, 0);
            this.flowCalls.Margin = new System.Windows.Forms.Padding(0);
            this.flowCalls.Name = "flowCalls";
            this.flowCalls.Size = new System.Drawing.Size(296, 378);
            this.flowCalls.TabIndex = 0;
            // 
            // StackableInfoPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 378);
            this.ControlBox = false;
            this.Controls.Add(this.flowCalls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StackableInfoPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "StackableInfoPopup";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        private FlowLayoutPanel flowCalls;
    }
}
