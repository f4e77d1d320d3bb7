/*
 * Tests connecting through the XBox Sync dialog: a connection and its address outlast the dialog,
 * Disconnect ends the connection, and an empty address does not connect.
 */
using System;
using System.Windows.Forms;
using Halo2Guerilla;
using Halo2Guerilla.Forms;
using Xunit;

namespace Tests
{
    public class Sync : IDisposable
    {
        private Form1 workspace = Ui.Start();

        public void Dispose()
        {
            workspace.Dispose();
        }

        /// <summary>
        /// Opens File > XBox Sync, sets the address (unless null), presses buttons in turn and
        /// returns the status shown before OK closes the dialog.
        /// </summary>
        private string Open(string address, params string[] buttons)
        {
            string status = null;
            // Registered before the menu click, which blocks while the modal dialog is open. The
            // first text box is the address and the first label is the status.
            Ui.WhenShown(f => f is XBoxSyncer, dialog =>
            {
                if (address != null)
                    Ui.Find<TextBox>(dialog, t => true).Text = address;
                foreach (string button in buttons)
                    Ui.Press(dialog, button);
                status = Ui.Find<Label>(dialog, l => true).Text;
                Ui.Press(dialog, "OK");
            });
            Ui.Click(workspace, "File", "XBox Sync");
            return status;
        }

        [Fact]
        public void ConnectsToDottedAddressAndRefusesEmptyOne()
        {
            Assert.Equal("Connected to 127.0.0.1", Open("127.0.0.1", "Connect"));
            // Reopened without any changes, the dialog still shows the last connection, which is
            // kept in shared state.
            Assert.Equal("Connected to 127.0.0.1", Open(null));
            Assert.Equal("Not connected", Open(null, "Disconnect"));
            Assert.Equal("Not connected", Open("", "Connect"));
        }
    }
}
