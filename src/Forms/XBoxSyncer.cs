/*
 * A dialog that connects to or disconnects from the console at a typed address and shows the
 * result. The address and the connected flag live in a static record shared by every instance, so
 * each new dialog starts from the last state. Connect and Disconnect update that record and then
 * the status label, while OK and Cancel only close the dialog.
 */
using System.Windows.Forms;
using Halo2Guerilla.Other_Data;

namespace Halo2Guerilla.Forms
{
    /// <summary>
    /// Connects to the console at the address given, through the console debug library.
    /// </summary>
    public class XBoxSyncer : Form
    {
        // Lasts while the program runs, so reopening the dialog shows the current state.
        private static RTHData data = new RTHData();
        private TextBox address = new TextBox();
        private Label status = new Label();

        public XBoxSyncer()
        {
            Text = "XBox Sync";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(340, 110);
            address.Text = data.XBoxIPAddress;
            address.SetBounds(10, 12, 150, 20);
            Controls.Add(address);
            status.SetBounds(10, 42, 320, 20);
            Controls.Add(status);
            ShowStatus();

            // A None result keeps the dialog open after Connect or Disconnect. The address is
            // stored even when InitRTH returns 0, which counts as a failed connection.
            AddButton("Connect", 170, 10, DialogResult.None).Click += delegate
            {
                data.XBoxIPAddress = address.Text;
                data.Connected = RTH_Imports.InitRTH(address.Text) != 0;
                ShowStatus();
            };
            AddButton("Disconnect", 255, 10, DialogResult.None).Click += delegate
            {
                RTH_Imports.DeInitRTH();
                data.Connected = false;
                ShowStatus();
            };
            AcceptButton = AddButton("OK", 170, 75, DialogResult.OK);
            CancelButton = AddButton("Cancel", 255, 75, DialogResult.Cancel);
        }

        private Button AddButton(string text, int x, int y, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.SetBounds(x, y, 75, 25);
            Controls.Add(button);
            return button;
        }

        private void ShowStatus()
        {
            // Reads only the shared record, so it must run after each change to it.
            status.Text = data.Connected ? "Connected to " + data.XBoxIPAddress : "Not connected";
        }
    }
}
