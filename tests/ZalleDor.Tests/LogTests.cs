/*
 * xUnit tests of the contact log as the main form handles it. They cover logging and reading back
 * in a new form, Enter and Esc in the entry boxes, the 30-contact limit, class checks, the hourly
 * rate, reloading when the file changes, the saved column layout and operating time. Several tests
 * write records straight into Variables.LogFile with LogFile.Insert, then call ReloadLog or the
 * file timer. Dialogs are answered through UI.Modal, whose callback receives the form that is
 * shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class LogTests
    {
        [Fact]
        public void LoggedContactsAppearAndSurviveARestart()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                UI.Log(form, "I2XYZ", "40", "SSB", "MI", "Italy");
                form.txtEntryCall.Text = "W1AW";
                // A click on the dialogue label is expected to log the call typed in the entry box
                // and clear that box, adding W1AW as a third row.
                UI.Invoke(form, "lblDialogue_Click", form.lblDialogue, EventArgs.Empty);
                Assert.Equal(new[] { "DL1ABC", "I2XYZ", "W1AW" }, form.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
                Assert.Equal("", form.txtEntryCall.Text);
                // SSB is expected to be stored as contest mode PH.
                Assert.Equal("PH", QSOList.QSOlist[1].fldModeContest);
                string log = Variables.LogFile;
                form.Close();
                // A new Form1 stands for a restart. It is expected to reopen the same log file and
                // read back all three contacts with their fields.
                Form1 again = new Form1();
                again.Show();
                Assert.Equal(log, Variables.LogFile);
                Assert.Equal(3, again.listView1.Items.Count);
                Assert.Equal("MI", QSOList.QSOlist[1].fldSPCNum);
            });
        }

        [Fact]
        public void EnterOnAnEmptyCallLogsNothingAndEscClearsButKeepsBandModeAndFrequency()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                // Enter with an empty call box is expected to log nothing.
                UI.Key(form.txtEntryCall, '\r');
                Assert.Empty(QSOList.QSOlist);
                form.txtEntryCall.Text = "K1AB";
                form.txtEntryFrequency.Text = "14.025";
                form.lblNew2.Visible = true;
                // Esc goes to the received-name box, not the call box, and is still expected to
                // clear the call and the New flag while keeping band and frequency.
                UI.Key(form.txtEntryNameR, (char)27);
                Assert.Equal(new[] { "", "20", "14.025" }, new[] { form.txtEntryCall.Text, form.txtEntryBand.Text, form.txtEntryFrequency.Text });
                Assert.False(form.lblNew2.Visible);
                form.txtEntryCall.Text = "K1AB";
                form.btnClear.PerformClick();
                Assert.Equal("", form.txtEntryCall.Text);
            });
        }

        [Fact]
        public void UnregisteredCopyRefusesThe31stContact()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                // Thirty records are written to the file and reloaded, so the next contact would
                // be the 31st.
                for (int i = 0; i < 30; i++) LogFile.Insert(Variables.LogFile, new VariablesQSORecord { fldCall = "K" + i });
                form.ReloadLog();
                string caption = null;
                form.txtEntryCall.Text = "K99";
                // The refusal is a modal box whose caption is checked, and the file is expected to
                // still hold 30 records.
                UI.Modal(() => form.LogTheContact(), box => { caption = box.Text; box.Close(); });
                Assert.Equal("30 Contact Limit", caption);
                Assert.Equal(30, LogFile.CountAndLastKey(Variables.LogFile)[0]);
                // With this password status set, the same call is expected to be logged as the
                // 31st.
                Variables.userPasswordStatus = "11.9";
                form.LogTheContact();
                Assert.Equal(31, QSOList.QSOlist.Count);
            });
        }

        [Fact]
        public void ClassMustBeDigitsAndOneLetter()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                form.txtEntryClass.Text = "2a";
                // On leaving the class box, digits followed by a letter are expected to be
                // upper-cased with no message. A letter first is expected to be reported in the
                // dialogue.
                UI.Invoke(form, "txtEntryClass_Leave", form.txtEntryClass, EventArgs.Empty);
                Assert.Equal(new[] { "2A", "" }, new[] { form.txtEntryClass.Text, form.lblDialogue.Text });
                form.txtEntryClass.Text = "A2";
                UI.Invoke(form, "txtEntryClass_Leave", form.txtEntryClass, EventArgs.Empty);
                Assert.Contains("A2", form.lblDialogue.Text);
            });
        }

        [Fact]
        public void RateCountsTheLastHourAndOnlyThisStationWhenAsked()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                DateTime now = DateTime.UtcNow;
                // Two records are stamped now, one from this client and one from OTHER, and a
                // third from this client 90 minutes ago, outside the last hour.
                foreach (var q in new[] { Tuple.Create(now, NetworkBandAndChat.thisClientName), Tuple.Create(now, "OTHER"), Tuple.Create(now.AddMinutes(-90), NetworkBandAndChat.thisClientName) })
                    LogFile.Insert(Variables.LogFile, new VariablesQSORecord { fldCall = "K1", fldDateStr = q.Item1.ToString("yyyy-MM-dd"), fldTimeOnStr = q.Item1.ToString("HH:mm"), fldComputerName = q.Item2 });
                form.ReloadLog();
                form.UpdateTimeLabels();
                // Both recent records count. With the this-PC option, only the one from
                // thisClientName is expected to count.
                Assert.Equal("Rate: 2/hr", form.lblRate.Text);
                form.qSOsHrRateThisPCOnlyToolStripMenuItem.PerformClick();
                Assert.Equal("Rate: 1/hr", form.lblRate.Text);
            });
        }

        [Fact]
        public void FileTimerReloadsALogFileThatAnotherStationChanged()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                LogFile.Insert(Variables.LogFile, new VariablesQSORecord { fldCall = "DL1ABC", fldBand = "20", fldModeContest = "PH", fldCountryWorked = "Fed. Rep. of Germany", fldSPCNum = "5" });
                // One tick is expected to notice the changed file and reload it, rebuilding the
                // list and the DX count.
                UI.Invoke(form, "fileTimer_Tick", form.fileTimer, EventArgs.Empty);
                Assert.Single(form.listView1.Items);
                Assert.Equal("DX - 1", form.lblDXList.Text);
            });
        }

        [Fact]
        public void ColumnWidthsAndOrderAreKeptAndReset()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                form.listView1.Columns[2].Width = 140;
                form.listView1.Columns[2].DisplayIndex = 0;
                // Column 2 is widened and moved to the front, and the reorder handler is fired.
                // The width and order are expected to be saved by the time the form closes.
                UI.Invoke(form, "listView1_ColumnReordered", form.listView1, new ColumnReorderedEventArgs(2, 0, form.listView1.Columns[2]));
                UI.Pump();
                form.Close();
                string widths = MainWorker.userPathSettings + "\\MainListColumnWidth.xml";
                Assert.True(File.Exists(widths));
                Form1 again = new Form1();
                again.Show();
                Assert.Equal(new[] { 140, 0 }, new[] { again.listView1.Columns[2].Width, again.listView1.Columns[2].DisplayIndex });
                // Only the confirmation titled "Are You Sure?" gets Yes, and any other box is
                // closed. Each reset is expected to delete its own file, and closing the form is
                // expected not to write them back.
                UI.Modal(() => again.widthsToolStripMenuItem.PerformClick(), box => { if (box.Text == "Are You Sure?") box.DialogResult = DialogResult.Yes; else box.Close(); });
                Assert.False(File.Exists(widths));
                UI.Modal(() => again.orderToolStripMenuItem.PerformClick(), box => { if (box.Text == "Are You Sure?") box.DialogResult = DialogResult.Yes; else box.Close(); });
                Assert.False(File.Exists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml"));
                again.Close();
                Assert.False(File.Exists(widths) || File.Exists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml"));
            });
        }

        [Fact]
        public void OperatingTimeIsTrackedAndCanBeSet()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm(() => MainWorker.TotalOperatingMinutes = 0);
                form.btnOpTime.PerformClick();
                Assert.True(form.TrackOperatingTime);
                // The start is backdated by 75 minutes and then the clock is stopped, so 1:15
                // (hours:minutes) is expected.
                MainWorker.OpTimeStarted = DateTime.UtcNow.AddMinutes(-75);
                form.btnOpTime.PerformClick();
                form.UpdateTotalOperatingTime();
                Assert.Equal("Op Time: 1:15", form.lblOperatingTime.Text);
                // The label click asks for minutes in a dialog. 130 becomes 2:10, and the
                // following non-numeric "abc" is expected to leave the total unchanged.
                UI.Modal(() => UI.Invoke(form, "lblOperatingTime_Click", form.lblOperatingTime, EventArgs.Empty), box => { box.Controls.OfType<TextBox>().First().Text = "130"; box.AcceptButton.PerformClick(); });
                Assert.Equal("Op Time: 2:10", form.lblOperatingTime.Text);
                UI.Modal(() => UI.Invoke(form, "lblOperatingTime_Click", form.lblOperatingTime, EventArgs.Empty), box => { box.Controls.OfType<TextBox>().First().Text = "abc"; box.AcceptButton.PerformClick(); });
                Assert.Equal("Op Time: 2:10", form.lblOperatingTime.Text);
            });
        }
    }
}
