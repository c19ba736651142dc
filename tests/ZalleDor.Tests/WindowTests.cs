/*
 * Checks the secondary windows against a log holding the three contacts from FormWithContacts:
 * statistics text, hourly graph, country list, frequency privileges, history file loading, Super
 * Check Partial, and voice navigation with help links. The last test puts fake espeak-ng and
 * xdg-open scripts first on PATH. Each script appends its first argument to a file, and those
 * files are read after the UI work ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class WindowTests
    {
        /// <summary>
        /// Traced: 20 m CW, 20 m SSB and 40 m RTTY, from two countries with the provinces MI and
        /// FI.
        /// </summary>
        static Form1 FormWithContacts()
        {
            Form1 form = UI.NewForm();
            UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
            UI.Log(form, "I2XYZ", "20", "SSB", "MI", "Italy");
            UI.Log(form, "I5AAA", "40", "RTTY", "FI", "Italy");
            return form;
        }

        [Fact]
        public void StatisticsCountPerBandAndModeClassWithTheMultipliers()
        {
            UI.Run(() =>
            {
                Form1 form = FormWithContacts();
                string text = null;
                UI.Modal(() => form.statisticsToolStripMenuItem.PerformClick(), box => { text = box.Controls.OfType<TextBox>().First().Text; box.Close(); });
                // Per band the columns read CW, PH, DIG and total; on 20 m one CW plus one SSB,
                // counted as PH, gives 2. The spacing must match exactly.
                Assert.Contains("20         1     1     0       2", text);
                Assert.Contains("40         0     0     1       1", text);
                Assert.Contains("Total      1     1     1       3", text);
                // The lines end in \r\n, which the assertion requires.
                Assert.Contains("Countries worked: 2\r\nProvinces worked: 2\r\nTotal multipliers: 3", text);
            });
        }

        [Fact]
        public void GraphAndCountryListAreComputedFromTheLog()
        {
            UI.Run(() =>
            {
                Form1 form = FormWithContacts();
                Assert.Equal(3, frmGraph.Hours().Sum(h => h.Value));
                // All three contacts were logged now, so they fall in the last hour, keyed as the
                // UTC hour plus "h", for example "14h".
                Assert.Equal(DateTime.UtcNow.ToString("HH") + "h", frmGraph.Hours().Last().Key);
                // The country list opens without being modal, so it is found among OpenForms.
                form.countryListToolStripMenuItem.PerformClick();
                ListView list = Application.OpenForms.OfType<frmCountryList>().Single().list;
                Assert.Equal(CountryList.Countries.Count, list.Items.Count);
                // Sub-item 5 reads "Yes" for countries worked, and only the two logged countries
                // carry it.
                Assert.Equal(new[] { "Fed. Rep. of Germany", "Italy" }, list.Items.Cast<ListViewItem>().Where(i => i.SubItems[5].Text == "Yes").Select(i => i.Text));
            });
        }

        [Fact]
        public void FrequencyPrivilegesListTheClassesAtAFrequency()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                form.frequencyPrivilegesToolStripMenuItem.PerformClick();
                frmFrequencyPrivileges window = Application.OpenForms.OfType<frmFrequencyPrivileges>().Single();
                window.txtFrequency.Text = "14100";
                // The label follows the text as soon as it changes, with no pump in between.
                Assert.Equal("May transmit: E A G", window.lblClasses.Text);
                Assert.Equal(new[] { "E", "E A G", "E A", "", "E A G T N", "E A G T N" }, new[] { 14010, 14025, 14175, 14351, 222000, 225000 }.Select(k => frmFrequencyPrivileges.ClassesAt(k)));
            });
        }

        [Fact]
        public void HistoryFileFillsTheExchangeAndAMissingFileKeepsIt()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                string file = Path.GetTempFileName();
                // Traced: the # line and the blank line are skipped, and the spaces around the
                // comma are trimmed, so I5XYZ maps to FI and 2 calls load.
                File.WriteAllText(file, "# comment,X\nIK2ABC,MI\n\nI5XYZ , FI\n");
                string status = null;
                UI.Modal(() => form.historyFileToolStripMenuItem.PerformClick(), box => { ((frmHistoryFile)box).txtPath.Text = file; box.Controls.OfType<Button>().First(b => b.Text == "Load").PerformClick(); status = ((frmHistoryFile)box).lblStatus.Text; box.Close(); });
                Assert.Equal("2 calls loaded.", status);
                UI.Modal(() => form.historyFileToolStripMenuItem.PerformClick(), box => { ((frmHistoryFile)box).txtPath.Text = file + ".missing"; box.Controls.OfType<Button>().First(b => b.Text == "Load").PerformClick(); status = ((frmHistoryFile)box).lblStatus.Text; box.Close(); });
                Assert.StartsWith("File not found", status);
                // A missing file leaves the history path at the one loaded before.
                Assert.Equal(file, Variables.HistoryFile);
                form.txtEntryCall.Text = "I5XYZ";
                // Entering the received report looks up the typed call in the history and fills
                // the exchange.
                UI.Invoke(form, "txtEntryRSTR_Enter", form.txtEntryRSTR, EventArgs.Empty);
                Assert.Equal("FI", form.txtEntrySpcNum.Text);
            });
        }

        [Fact]
        public void SuperCheckPartialShowsMatchesOnItsWindowOrOnTheMainForm()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                UI.Modal(() => form.superCheckPartialToolStripMenuItem.PerformClick(), box => { ((frmSuperCPSettings)box).chkEnabled.Checked = true; ((frmSuperCPSettings)box).chkSeparateForm.Checked = true; box.Close(); });
                frmSCP window = Application.OpenForms.OfType<frmSCP>().Single();
                Assert.True(SuperCheckPartial.currentlyShowingForm);
                form.txtEntryCall.Text = "IK2";
                // The list fills as soon as the call text changes, and every match contains the
                // typed part.
                string[] matches = window.lstMatches.Items.Cast<string>().ToArray();
                Assert.NotEmpty(matches);
                Assert.All(matches, m => Assert.Contains("IK2", m));
                window.lstMatches.SelectedIndex = 0;
                // Clicking an entry copies it into the call field.
                UI.Invoke(window.lstMatches, "OnClick", EventArgs.Empty);
                Assert.Equal(matches[0], form.txtEntryCall.Text);
                window.Close();
                Assert.False(SuperCheckPartial.currentlyShowingForm);
                form.Close();
                form = new Form1();
                form.Show();
                UI.Pump();
                // The enabled and separate-window settings outlive the window, so a new main
                // window opens the Super Check Partial window again.
                Assert.Single(Application.OpenForms.OfType<frmSCP>());
                SuperCheckPartial.showResultsOnSeperateForm = false;
                form.txtEntryCall.Text = "IK2";
                // With the separate window turned off, matches appear space-separated in the main
                // form's small label instead.
                Assert.Contains(matches[0], form.lblSmallDialogue.Text.Split(' '));
                // Static, so it is switched off for the tests that follow.
                SuperCheckPartial.SCPEnabled = false;
            });
        }

        [Fact]
        public void VoiceNavigationAndHelpLinksHandOnToEspeakAndXdgOpen()
        {
            string bin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), spoken = Path.Combine(bin, "spoken"), opened = Path.Combine(bin, "opened");
            Directory.CreateDirectory(bin);
            // Each call appends its first argument as one line, so the file counts the calls.
            File.WriteAllText(Path.Combine(bin, "espeak-ng"), "#!/bin/sh\necho \"$1\" >> " + spoken + "\n");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "espeak-ng") + " " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepended, so processes started from here find these scripts before any real
            // program.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                UI.Run(() =>
                {
                    Form1 form = UI.NewForm();
                    UI.Modal(() => form.voiceNavigationToolStripMenuItem.PerformClick(), box => { ((frmVoiceNavigation)box).chkOn.Checked = true; box.Close(); });
                    UI.Invoke(form.txtEntryCountryWorked, "OnEnter", EventArgs.Empty);
                    Variables.VoiceNavigation = false;
                    // Voice was on when the country field was entered and off for the call field,
                    // so only "Country" is spoken.
                    UI.Invoke(form.txtEntryCall, "OnEnter", EventArgs.Empty);
                    foreach (ToolStripMenuItem item in new[] { form.veiwOnlineHelpToolStripMenuItem, form.donateToolStripMenuItem, form.preContestChecklistOnLineToolStripMenuItem })
                    {
                        // Each link asks first; answering Yes opens it, once per item.
                        UI.Modal(() => item.PerformClick(), box => { box.DialogResult = DialogResult.Yes; });
                    }
                });
                // The scripts run outside this thread, so this waits up to 5 s for three opened
                // lines, then 200 ms more.
                for (int i = 0; i < 50 && !(File.Exists(spoken) && File.Exists(opened) && File.ReadAllLines(opened).Length == 3); i++) System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(200);
                Assert.Equal(new[] { "Country" }, File.ReadAllLines(spoken));
                // Sorted and reduced to file names because the open order and the base address are
                // not what is being checked.
                Assert.Equal(new[] { "contestchecklist.html", "donations.html", "help" }, File.ReadAllLines(opened).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                // Restored even when an assertion fails, so later tests see the real programs
                // again.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
