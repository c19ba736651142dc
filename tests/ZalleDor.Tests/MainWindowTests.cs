/*
 * Exercises the main window that UI.NewForm builds on a fresh empty log. It covers the title and
 * menus, the CW report default dialog, the mode-based prefill of the report fields with the two
 * RST menu toggles, the key filters, country completion in the exchange field, and how modes map
 * to classes. Each body runs on the shared UI thread through UI.Run, which closes every open form
 * afterwards. Non-public handlers are called by name through UI.Invoke. Settings kept in static
 * Variables survive from one test to the next, so some bodies set them back before ending.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartsWithItsFieldsAndMenusAndSaysUnregistered()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                Assert.Contains("Italian A.R.I. International DX Contest Log", form.Text);
                // NewForm blanks userPasswordStatus, so a fresh window always reports itself
                // unregistered.
                Assert.Contains("Unregistered", form.Text);
                // Assert.Equal compares the sequences in order, so the menu order matters as well
                // as the texts; the ampersands mark the access keys.
                Assert.Equal(new[] { "&File", "&Settings", "&View", "&Help" }, form.menuStrip1.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The exact number of child controls on the section panel, so adding or removing a
                // field there changes this figure.
                Assert.Equal(107, form.pnlSections.Controls.Count);
                Assert.True(form.fileTimer.Enabled);
            });
        }

        [Fact]
        public void RstDefaultAsksAndKeepsTheOldOneOnAnEmptyAnswer()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                // The answer callback types 579 into the dialog's first TextBox and presses its
                // AcceptButton; the click returns only after that closes the dialog.
                UI.Modal(() => form.cWToolStripMenuItem.PerformClick(), box => { box.Controls.OfType<TextBox>().First().Text = "579"; box.AcceptButton.PerformClick(); });
                Assert.Equal("579", Variables.RSTDefaultCW);
                // Closing through the CancelButton must leave the stored default at the value
                // accepted just before.
                UI.Modal(() => form.cWToolStripMenuItem.PerformClick(), box => ((Button)box.CancelButton).PerformClick());
                Assert.Equal("579", Variables.RSTDefaultCW);
                // NewForm does not reset this default and later tests run in the same process, so
                // it is put back by hand.
                Variables.RSTDefaultCW = "599";
            });
        }

        [Fact]
        public void ReportFieldsArePrefilledByModeAndTheMenuItemsToggle()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                form.txtEntryMode.Text = "SSB";
                // The mode field's Leave handler runs before the Enter handler of the received
                // report, the order a user tabbing through would cause; with SSB both reports come
                // out as 59.
                UI.Invoke(form, "txtEntryBandMode_Leave", form.txtEntryMode, null);
                UI.Invoke(form, "txtEntryRSTR_Enter", form.txtEntryRSTR, null);
                Assert.Equal("59", form.txtEntryRSTR.Text);
                Assert.Equal("59", form.txtEntryRSTS.Text);
                form.leapOverRSTFieldToolStripMenuItem.PerformClick();
                Assert.True(Variables.LeapOverRSTFields && form.leapOverRSTFieldToolStripMenuItem.Checked);
                // Turning RecordRST off also clears LeapOverRSTFields and disables the leap-over
                // item; turning it on again re-enables the item only, as the next assertion shows.
                form.recordRSTToolStripMenuItem.PerformClick();
                Assert.False(Variables.RecordRST || Variables.LeapOverRSTFields || form.leapOverRSTFieldToolStripMenuItem.Enabled);
                form.recordRSTToolStripMenuItem.PerformClick();
                Assert.True(Variables.RecordRST && form.leapOverRSTFieldToolStripMenuItem.Enabled);
            });
        }

        [Fact]
        public void KeyFiltersForceCapitalsAndDigits()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                KeyPressEventArgs letter = new KeyPressEventArgs('a'), backspace = new KeyPressEventArgs('\b'), point = new KeyPressEventArgs('.');
                StringFunctions.NumberForce(letter, true, false);
                StringFunctions.NumberForce(backspace, true, false);
                StringFunctions.NumberForce(point, true, true);
                // With the same first two arguments, the letter is blocked and backspace passes;
                // with the third argument true, the point passes as well.
                Assert.Equal(new[] { true, false, false }, new[] { letter.Handled, backspace.Handled, point.Handled });
                KeyPressEventArgs first = new KeyPressEventArgs('m');
                UI.Invoke(form, "txtEntryNameR_KeyPress", form.txtEntryNameR, first);
                // The name handler rewrites KeyChar in place rather than blocking, so the typed
                // letter arrives capitalised.
                Assert.Equal('M', first.KeyChar);
                KeyPressEventArgs digit = new KeyPressEventArgs('x');
                UI.Invoke(form, "txtEntryRSTS_KeyPress", form.txtEntryRSTS, digit);
                Assert.True(digit.Handled);
                // UI.Key goes through the box's own OnKeyPress; a letter typed into the received
                // report lands capitalised in the exchange field instead.
                UI.Key(form.txtEntryRSTR, 'm');
                Assert.Equal("M", form.txtEntrySpcNum.Text);
            });
        }

        [Fact]
        public void ExchangeCompletesCountryNamesFromItsFourthCharacter()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                form.txtEntrySpcNum.Text = "ITA";
                form.txtEntrySpcNum.SelectionStart = 3;
                KeyPressEventArgs key = new KeyPressEventArgs('l');
                UI.Invoke(form, "txtEntrySpcNum_KeyPress", form.txtEntrySpcNum, key);
                Assert.True(key.Handled);
                // Traced: "ITA" plus the typed 'l' gives four characters, which complete to
                // "Italy"; the key is consumed and only the untyped tail "y" is left selected.
                Assert.Equal("Italy", form.txtEntrySpcNum.Text);
                Assert.Equal("y", form.txtEntrySpcNum.SelectedText);
                form.txtEntrySpcNum.Text = "GER";
                form.txtEntrySpcNum.SelectionStart = 3;
                UI.Invoke(form, "txtEntrySpcNum_KeyPress", form.txtEntrySpcNum, new KeyPressEventArgs('m'));
                // "GERM" completes to a name that does not begin with it, so matching is not
                // limited to the start of the country name.
                Assert.Equal("Fed. Rep. of Germany", form.txtEntrySpcNum.Text);
                form.txtEntrySpcNum.Text = "QQQ";
                form.txtEntrySpcNum.SelectionStart = 3;
                key = new KeyPressEventArgs('q');
                UI.Invoke(form, "txtEntrySpcNum_KeyPress", form.txtEntrySpcNum, key);
                // With no country matching, the key is left unhandled and the TextBox takes the
                // character itself.
                Assert.False(key.Handled);
            });
        }

        [Fact]
        public void ModesFallIntoThreeClasses()
        {
            // Case does not matter for the phone modes ("fm" maps to PH), and both RTTY and even
            // an empty mode fall into DIG.
            Assert.Equal(new[] { "CW", "PH", "PH", "PH", "DIG", "DIG" }, new[] { "CW", "SSB", "fm", "AM", "RTTY", "" }.Select(RigInterface.PH_CWorDig));
        }
    }
}
