using selvoTra.Data.Shared;
using System;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// Shows an error report and sends it on the user's word.
    /// </summary>
    public class ReportErrorForm : Form
    {
        private readonly TextBox _details;
        private ClientErrorRequest _reportData;

        public ClientErrorRequest ReportData
        {
            get { return _reportData; }
            set
            {
                // value and its ErrorCodes must not be null. Codes 12 and 7, for example, are
                // shown as "#12, #7".
                _reportData = value;
                _details.Text = $"Fehlernummer: {value.ID}\r\nFehlercodes: #{string.Join(", #", value.ErrorCodes)}\r\nZeitpunkt (UTC): {value.TimeStamp}";
            }
        }

        public ReportErrorForm()
        {
            Text = "OnCall - Fehler melden";
            Width = 420;
            Height = 240;
            StartPosition = FormStartPosition.CenterScreen;
            _details = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill };
            var send = new Button { Text = "Fehler senden", Dock = DockStyle.Bottom, Height = 30 };
            send.Click += Send_Click;
            // Added first, so docked last: the text box fills whatever the button and the label
            // leave.
            Controls.Add(_details);
            Controls.Add(send);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 36, Text = "Bei der Datenabfrage ist ein Fehler aufgetreten. Soll der Fehler an selvoTra gemeldet werden?" });
        }

        private void Send_Click(object sender, EventArgs e)
        {
            // ReportData must be set before sending. The form closes only on success; after a
            // failure it stays open for another try.
            if (ErrorReportingManager.SendError(ReportData))
            {
                MessageBox.Show("Der Fehler wurde gemeldet.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show("Der Fehler konnte nicht gemeldet werden.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
