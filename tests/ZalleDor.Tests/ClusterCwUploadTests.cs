/*
 * xUnit tests that drive the main form against local servers. A ClusterServer on a free loopback
 * port covers spotting and picking a spot, and a ScoreSite covers the status upload. A third test
 * checks the repeating CQ through the Winkey status. The UI tests run inside UI.Run and build
 * their form with UI.NewForm, passing a callback that sets the static settings the test needs.
 * Servers are stopped in finally, so a failed assertion does not leave a listener on the port.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using StubServers;
using Xunit;

namespace ZalleDor.Tests
{
    public class ClusterCwUploadTests
    {
        [Fact]
        public void SpotLastGoesThroughTheClusterAndAClickedSpotFillsTheEntry()
        {
            UI.Run(() =>
            {
                int port = OtherCopy.FreePort();
                ClusterServer cluster = new ClusterServer(port);
                try
                {
                    // With an empty cluster address there is no connection, so spotting is
                    // expected to report that.
                    Form1 form = UI.NewForm(() => { Variables.ClusterAddress = ""; DXCluster.Spots.Clear(); });
                    form.btnSpotLast.PerformClick();
                    Assert.Equal("Not connected to a DX cluster.", form.lblDialogue.Text);
                    form.Close();
                    // A network-logging client whose server is down does not keep the cluster from connecting.
                    form = UI.NewForm(() => { Variables.ClusterAddress = "127.0.0.1"; Variables.ClusterPort = port; Variables.StationCall = "IK2ABC"; NetworkLogging.TCPNetworkLogging = NetworkLogging.TCPNetworkClient = true; NetworkLogging.Port = OtherCopy.FreePort(); });
                    // Network logging is switched off again right after the form is built. The
                    // status line is still expected to show a Network message, while the cluster
                    // connects.
                    NetworkLogging.TCPNetworkLogging = false;
                    Assert.StartsWith("Network: ", form.lblSmallDialogue.Text);
                    form.btnSpotLast.PerformClick();
                    // The form is connected, but the log is empty, so the expected refusal is
                    // about having no contact.
                    Assert.Equal("There is no contact to spot.", form.lblDialogue.Text);
                    form.txtEntryFrequency.Text = "7.012";
                    UI.Log(form, "DL1ABC", "40", "CW", "001");
                    form.btnSpotLast.PerformClick();
                    // The spot makes a round trip through the server on other threads, so messages
                    // are pumped up to 50 times for 100 ms (about 5 s) until a row appears.
                    for (int i = 0; i < 50 && form.lvDXSpot.Items.Count == 0; i++) UI.Pump(100);
                    // Columns 1, 2 and 4 are expected to hold the frequency in kHz (7.012 MHz
                    // becomes 7012.0), the spotted call, and the spotter. The spotter is IK2ABC,
                    // the login call that ClusterServer puts after "DX de".
                    Assert.Equal(new[] { "7012.0", "DL1ABC", "IK2ABC" }, new[] { 1, 2, 4 }.Select(i => form.lvDXSpot.Items[0].SubItems[i].Text));
                    // The frequency is emptied first, so the next assertion shows that it was
                    // refilled from the spot.
                    form.txtEntryFrequency.Text = "";
                    form.lvDXSpot.Items[0].Selected = true;
                    // Enter on the selected row is simulated by calling the form's KeyPress
                    // handler by name.
                    UI.Invoke(form, "lvDXSpot_KeyPress", form.lvDXSpot, new KeyPressEventArgs('\r'));
                    Assert.Equal(new[] { "DL1ABC", "7.012", "40" }, new[] { form.txtEntryCall.Text, form.txtEntryFrequency.Text, form.txtEntryBand.Text });
                    Assert.Equal("40", frmDXSpottingGraph2.SpotsPerBand().Single().Key);
                    // Stop closes every client writer, and the form is expected to notice the lost
                    // connection within about 5 s.
                    cluster.Stop();
                    for (int i = 0; i < 50 && DXCluster.Connected; i++) UI.Pump(100);
                    form.btnSpotLast.PerformClick();
                    Assert.Equal("Not connected to a DX cluster.", form.lblDialogue.Text);
                    Variables.ClusterAddress = "";
                }
                finally
                {
                    cluster.Stop();
                }
            });
        }

        [Fact]
        public void SpotLinesAreParsedAndOtherLinesIgnored()
        {
            // The expected fields come back without their padding spaces. A line that is not a
            // spot gives null.
            DXSpot spot = DXCluster.ParseSpot("DX de I2XYZ:     14025.0  DL1ABC       CQ CQ up 2                     1234Z");
            Assert.Equal(new[] { "I2XYZ", "14025.0", "DL1ABC", "CQ CQ up 2", "1234" }, new[] { spot.Spotter, spot.Frequency, spot.Call, spot.Comment, spot.Time });
            Assert.Null(DXCluster.ParseSpot("Hello IK2ABC, welcome"));
        }

        [Fact]
        public void F1RepeatsTheCqAfterTheKeyerIsIdleUntilEsc()
        {
            UI.Run(() =>
            {
                // If F1 keys CW.Message through Winkey.Send at 60 wpm, a dot unit lasts 1200/60 =
                // 20 ms. "CQ" is 34 units, so the keyer is busy for about 680 ms. It is still
                // sending at 400 ms, idle by 900 ms with the 0.3 s delay running, and sending
                // again by 1300 ms.
                Form1 form = UI.NewForm(() => { CW.RepeatOn = true; CW.RepeatDelay = 0.3; CW.Message = "CQ"; CW.Speed = 60; });
                UI.Invoke(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.F1));
                Assert.True(Winkey.WKStatus != 0 && form.tmrWinkeyStatus.Enabled);
                UI.Pump(400);
                Assert.False(form.LooptimerDelay.Enabled);
                UI.Pump(500);
                Assert.True(Winkey.WKStatus == 0 && form.LooptimerDelay.Enabled && !form.tmrWinkeyStatus.Enabled);
                UI.Pump(400);
                Assert.True(Winkey.WKStatus != 0 && form.tmrWinkeyStatus.Enabled);
                // Esc (char 27) in the call box is expected to stop the keyer and both timers
                // together.
                UI.Key(form.txtEntryCall, (char)27);
                Assert.False(Winkey.WKStatus != 0 || form.tmrWinkeyStatus.Enabled || form.LooptimerDelay.Enabled);
                CW.RepeatOn = false;
                // With repeat off, F1 is expected to send without starting the status timer.
                UI.Invoke(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.F1));
                Assert.False(form.tmrWinkeyStatus.Enabled);
            });
        }

        [Fact]
        public void UploadPostsTheSummaryAndShowsTheSitesReplyOrTheError()
        {
            UI.Run(() =>
            {
                int port = OtherCopy.FreePort();
                ScoreSite site = new ScoreSite(port);
                try
                {
                    Form1 form = UI.NewForm(() => Variables.StationCall = "IK2ABC");
                    UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                    UI.Log(form, "I2XYZ", "20", "SSB", "MI", "Italy");
                    // The bands are expected to start 160, 80, 40, 20, and both contacts count on
                    // 20.
                    Assert.Contains("<QSOS>2</QSOS><BANDS><BAND NAME=\"160\">0</BAND><BAND NAME=\"80\">0</BAND><BAND NAME=\"40\">0</BAND><BAND NAME=\"20\">2</BAND>", frmWebContestUploaderOther.Summary());
                    // Two countries are expected, but only one province, since only I2XYZ was
                    // logged with the province MI.
                    Assert.Contains("<COUNTRIES>2</COUNTRIES><PROVINCES>1</PROVINCES><MULTIPLIERS>2</MULTIPLIERS>", frmWebContestUploaderOther.Summary());
                    string[] replies = new string[2];
                    foreach (int i in new[] { 0, 1 })
                    {
                        // The menu item opens the upload window modally, and the callback works it
                        // while it is shown.
                        UI.Modal(() => form.n3FJPHTMLFormattedToolStripMenuItem.PerformClick(), box =>
                        {
                            var upload = (frmWebContestUploaderOther)box;
                            // The first pass posts to the running ScoreSite. The second posts to
                            // another free port where nothing listens, so the upload fails.
                            upload.txtURL.Text = "http://127.0.0.1:" + (i == 0 ? port : OtherCopy.FreePort()) + "/";
                            upload.btnUpload.PerformClick();
                            replies[i] = upload.txtReply.Text;
                            box.Close();
                        });
                    }
                    // ScoreSite builds this reply from the QSOS and MULTIPLIERS elements it parsed
                    // out of the posted summary.
                    Assert.Equal("Recorded IK2ABC: 2 contacts, 2 multipliers.", replies[0]);
                    Assert.StartsWith("The upload failed", replies[1]);
                }
                finally
                {
                    site.Stop();
                }
            });
        }
    }
}
