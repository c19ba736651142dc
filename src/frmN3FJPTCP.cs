/*
 * Edits the API server and transfer target settings and applies them when the window closes. The
 * fields are copied into Variables and the server is stopped. It is then started again on the
 * chosen port, but only if the box is ticked.
 */
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The API settings: this program's API server, and where Transfer via API sends to.</summary>
    class frmN3FJPTCP : ToolWindow
    {
        internal CheckBox chkServerOn;
        internal TextBox txtServerPort, txtTransferAddress, txtTransferPort;

        public frmN3FJPTCP() : base("Application program interface (API)", 360, 160)
        {
            chkServerOn = Add(new CheckBox { Text = "API server on, port:", Checked = Variables.APIServerOn }, 10, 10, 150, 22);
            txtServerPort = Add(new TextBox { Text = Variables.APIServerPort.ToString() }, 165, 10, 60, 20);
            Add(new Label { Text = "Transfer to address and port:" }, 10, 45, 340, 20);
            txtTransferAddress = Add(new TextBox { Text = Variables.APITransferAddress }, 10, 67, 200, 20);
            txtTransferPort = Add(new TextBox { Text = Variables.APITransferPort.ToString() }, 215, 67, 60, 20);
            FormClosing += (s, e) =>
            {
                int port;
                // A port that is not a whole number keeps the previous value instead of failing.
                Variables.APIServerPort = int.TryParse(txtServerPort.Text, out port) ? port : Variables.APIServerPort;
                Variables.APITransferPort = int.TryParse(txtTransferPort.Text, out port) ? port : Variables.APITransferPort;
                Variables.APITransferAddress = txtTransferAddress.Text;
                Variables.APIServerOn = chkServerOn.Checked;
                // Stopped even when nothing changed, so that a new port takes effect. If the
                // restart fails, the server stays off while APIServerOn stays true.
                N3FJPAPIServer.Stop();
                try
                {
                    if (Variables.APIServerOn)
                    {
                        // The server is given the first open Form1.
                        N3FJPAPIServer.Start(Application.OpenForms.OfType<Form1>().First(), Variables.APIServerPort);
                    }
                }
                catch (SocketException ex)
                {
                    // Reports the socket error, such as a port already in use, and the window
                    // still closes.
                    MessageBox.Show("The API server could not start: " + ex.Message, "API", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            };
        }
    }
}
