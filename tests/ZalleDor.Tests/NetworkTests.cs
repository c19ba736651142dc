/*
 * Drives the network features against a second copy of the program that OtherCopy starts as a
 * separate mono process with its own HOME, Settings.xml and TCP port. In the first test that copy
 * is a TCP logging server sharing one log database file with the client window in this process,
 * and CHECK messages from it decide whether the client reloads. In the second test the copy runs
 * an API server. The transfer menu's added and skipped report is checked against what lands in the
 * receiver's log, then against this process's own API server, then against a port with nothing
 * listening.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace ZalleDor.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void AClientReloadsWhenTheServerSaysTheSharedLogChanged()
        {
            UI.Run(() =>
            {
                int port = OtherCopy.FreePort();
                string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
                // The settings come as name and value pairs; the server copy is not a client and
                // calls itself SERVER, and the constructor returns once the port accepts a
                // connection.
                using (new OtherCopy(port, "LogFile", log, "TCPNetworkLogging", "true", "TCPNetworkClient", "false", "Port", port.ToString(), "thisClientName", "SERVER"))
                {
                    Form1 client = UI.NewForm(() => { NetworkLogging.TCPNetworkLogging = true; NetworkLogging.TCPNetworkClient = true; NetworkLogging.Port = port; NetworkLogging.ServerAddress = "127.0.0.1"; Variables.LogFile = log; });
                    Assert.True(client.tmrTCPCheckRequest.Enabled);
                    UI.Log(client, "DL1ABC", "20", "CW", "001");
                    // Written straight into the shared file under the server's name, bypassing the
                    // client window entirely.
                    LogFile.Insert(log, new VariablesQSORecord { fldCall = "I2XYZ", fldBand = "20", fldComputerName = "SERVER" });
                    // Polls up to 150 times at 100 ms, about 15 s, until the list view shows both
                    // contacts.
                    for (int i = 0; i < 150 && client.listView1.Items.Count < 2; i++) UI.Pump(100);
                    Assert.Equal(new[] { "DL1ABC", "I2XYZ" }, QSOList.QSOlist.Select(q => q.fldCall));
                    // A CHECK that matches what the client holds changes nothing; one that is ahead reloads.
                    QSOList.QSOlist.RemoveAt(1);
                    client.NetworkMessageReceived("<BOR><NTWK><FROM>SERVER</FROM><TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>" + MainWorker.CCounter + "</COUNT><LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement + "</LAST></XMLDATA><EOR>");
                    Assert.Single(QSOList.QSOlist);
                    // The removal above touched only the in-memory list, so getting back to two
                    // entries means the client reread the file.
                    client.NetworkMessageReceived("<BOR><NTWK><FROM>SERVER</FROM><TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>2</COUNT><LAST>3</LAST></XMLDATA><EOR>");
                    Assert.Equal(2, QSOList.QSOlist.Count);
                    client.Close();
                    // This flag is static and NewForm does not reset it, so it is cleared for the
                    // tests that follow.
                    NetworkLogging.TCPNetworkLogging = false;
                }
            });
        }

        [Fact]
        public void TransferViaApiSendsEveryContactAndSkipsWhatTheReceiverHolds()
        {
            UI.Run(() =>
            {
                int port = OtherCopy.FreePort();
                string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
                using (new OtherCopy(port, "LogFile", log, "APIServerOn", "true", "APIServerPort", port.ToString()))
                {
                    Form1 form = UI.NewForm(() => { Variables.APITransferAddress = "127.0.0.1"; Variables.APITransferPort = port; });
                    UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                    UI.Log(form, "I2XYZ", "40", "SSB", "MI", "Italy");
                    string said = null;
                    // Takes the message from the dialog's private msgbox_text field when the field
                    // exists and holds a value, otherwise from the window title, then closes the
                    // dialog.
                    Action<System.Windows.Forms.Form> read = box => { said = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) ?? box.Text; box.Close(); };
                    // Clears said, clicks, then pumps up to 100 times at 100 ms; the timer in
                    // UI.Modal hands the report dialog to read, which sets said and ends the wait.
                    Action transfer = () => { said = null; form.transferViaAPIToolStripMenuItem.PerformClick(); for (int i = 0; i < 100 && said == null; i++) UI.Pump(100); };
                    UI.Modal(transfer, read);
                    Assert.Equal("2 contacts added, 0 skipped.", said);
                    // The receiver stores the SSB contact under the class PH, as the loaded
                    // fldModeContest shows.
                    Assert.Equal(new[] { "DL1ABC|20|CW", "I2XYZ|40|PH" }, LogFile.Load(log).Select(q => q.fldCall + "|" + q.fldBand + "|" + q.fldModeContest));
                    UI.Modal(transfer, read);
                    // A second run against the same receiver finds both contacts already there and
                    // skips them.
                    Assert.Equal("0 contacts added, 2 skipped.", said);
                    // To this copy's own API server, whose answers need this window's thread.
                    Variables.APITransferPort = OtherCopy.FreePort();
                    N3FJPAPIServer.Start(form, Variables.APITransferPort);
                    // This window already holds both contacts, so its own server reports both as
                    // skipped.
                    UI.Modal(transfer, read);
                    N3FJPAPIServer.Stop();
                    Assert.Equal("0 contacts added, 2 skipped.", said);
                    UI.Modal(transfer, read);
                    // After Stop nothing listens on that port, so the transfer reports a failure.
                    Assert.StartsWith("The transfer via API failed", said);
                }
            });
        }
    }
}
