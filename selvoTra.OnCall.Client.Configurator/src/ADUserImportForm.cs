/*
 * Hosts the import control as a dialog and turns its two events into the dialog result: cancel
 * clears UserList and returns Cancel, while import stores the chosen list and returns OK. After
 * the dialog closes, callers read UserList and the two default flags, which come straight from the
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using selvoTra.OnCall.Client.Configurator.UserControls;
using selvoTra.OnCall.Client.Configurator.Users;

namespace selvoTra.OnCall.Client.Configurator
{
    public class ADUserImportForm : Form
    {
        /// <summary>
        /// Holds the list from the import event when the result is OK, and null after a cancel.
        /// </summary>
        public List<ImportUser> UserList;
        private IContainer components;
        private ADUserImportControl userImportControl;

        public bool DefaultAllowAllChannels
        {
            get
            {
                return this.userImportControl.DefaultAllowAllChannels;
            }
        }

        public bool DefaultBlocked
        {
            get
            {
                return this.userImportControl.DefaultBlocked;
            }
        }

        public ADUserImportForm()
        {
            this.InitializeComponent();
            this.userImportControl.OnCancel += new EventHandler<EventArgs>((o, e) =>
            {
                // Clearing the field here means a cancelled dialog never returns a list that was
                // set earlier.
                this.UserList = null;
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            });
            this.userImportControl.OnImportUser += new EventHandler<List<ImportUser>>((s, list) =>
            {
                this.UserList = list;
                this.DialogResult = DialogResult.OK;
                this.Close();
            });
            // Runs on a thread-pool thread once the form is shown, so the form shows before the
            // control has finished initialising and the control can hand its results to the UI thread.
            this.Shown += (s, e) => Task.Run(() => this.userImportControl.Initialize());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.userImportControl = new selvoTra.OnCall.Client.Configurator.UserControls.ADUserImportControl();
            this.SuspendLayout();
            this.userImportControl.Dock = DockStyle.Fill;
            this.userImportControl.Location = new System.Drawing.Point(0, 0);
            this.userImportControl.Name = "userImportControl";
            this.userImportControl.Size = new System.Drawing.Size(549, 450);
            this.userImportControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 450);
            this.Controls.Add(this.userImportControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "ADUserImportForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ActiveDirectory-Benutzer auslesen";
            this.ResumeLayout(false);
        }
    }
}
