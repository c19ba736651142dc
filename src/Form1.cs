/*
 * Event handlers for the main contest-logging form. Keystrokes in the entry text boxes all go
 * through the shared ThisFormTxtEntryKeypressGeneric, and a few boxes then add their own
 * filtering: capitalising, numeric forcing, jumping to the exchange box, or lookup against the
 * unique country list. Menu handlers open settings and tool windows, and the modal ones usually
 * pause fileTimer until the dialog closes. Other handlers rebuild the worked-multiplier list and
 * the "new" labels, prefill RST boxes with per-mode defaults, toggle operating-time tracking,
 * drive the Winkey repeat timers and send TCP check messages. Most of this state lives in static
 * classes such as Variables, QSOList, MainWorker and NetworkLogging, which the rest of the program
 * also uses.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each entry-box handler first calls ThisFormTxtEntryKeypressGeneric, so the shared key
        /// handling always runs before any box-specific filtering. That generic step may already
        /// have changed e.KeyChar or set e.Handled by the time a box's own code looks at the key.
        /// </summary>
        private void txtEntryIOTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryITUz_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryLightHouse_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryNameR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // SelectionStart is 0 only when the caret is at the start of the box, so only the key
            // typed into the first position is passed to CapitalForce. Keys typed later in the
            // name are left alone.
            if (((TextBox)sender).SelectionStart == 0)
            {
                StringFunctions.CapitalForce(e);
            }
        }

        private void txtEntryOther1_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther2_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther3_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther4_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther5_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther6_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther7_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryOther8_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPrecedence_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryPropMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLConfByS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQSLS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryQTHGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryRSTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // A character above '9' in character order, such as a letter, that the generic step
            // has not consumed is treated as the start of the exchange. It is upper-cased and
            // replaces the whole text of txtEntrySpcNum, and the caret is placed after it. For
            // example, typing 'm' here puts "M" in the exchange box and moves focus there, while
            // digits stay in this box.
            if (e.KeyChar > '9' && e.Handled == false)
            {
                txtEntrySpcNum.Text = e.KeyChar.ToString().ToUpper();
                txtEntrySpcNum.SelectionLength = 0;
                txtEntrySpcNum.SelectionStart = txtEntrySpcNum.TextLength;
                // Blanking KeyChar and setting Handled stops the letter from also appearing in the
                // received-RST box.
                e.KeyChar = '\0';
                e.Handled = true;
                txtEntrySpcNum.Focus();
            }
        }

        private void txtEntryRSTS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // A KeyChar of '\0' is the value this file uses to swallow a key, so NumberForce only
            // sees keys that are still live.
            if (e.KeyChar > '\0')
            {
                StringFunctions.NumberForce(e, true, false);
            }
        }

        private void txtEntrySatName_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySerialNoR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySPC_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntrySpcNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
            // While the caret is in one of the first three positions, the key only goes through
            // CapitalForce. From the fourth position on it goes to InStringKeyPressLookup with the
            // unique country names and counters. For example, in "ONTA" the keys O, N and T are
            // capitalised and the A goes to the lookup.
            if (((TextBox)sender).SelectionStart < 3)
            {
                StringFunctions.CapitalForce(e);
                return;
            }

            StringFunctions.InStringKeyPressLookup(e, this.txtEntrySpcNum, CountryList.countryNameUnique, CountryList.countryCounterUnique);
        }

        private void txtEntry1010_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntry1010_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryState_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntryState_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryTimeOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        private void txtEntryCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }
        private void voiceNavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the window closes, so fileTimer is off for exactly that time
            // and is switched back on afterward. Windows opened with Show, such as the frequency
            // privileges, country list and graph windows, return at once and leave the timer
            // running.
            fileTimer.Enabled = false;
            frmVoiceNavigation frmVoiceNavigation = new frmVoiceNavigation();
            frmVoiceNavigation.ShowDialog();
            fileTimer.Enabled = true;
        }
        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmStatistics frmStatistics = new frmStatistics();
            frmStatistics.ShowDialog();
            fileTimer.Enabled = true;
        }
        private void frequencyPrivilegesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFrequencyPrivileges frmFreqPrivs = new frmFrequencyPrivileges();
            frmFreqPrivs.Show();
        }
        private void txtEntryCountryWorked_TextChanged(object sender, EventArgs e)
        {
            // lblNew2 is hidden when the country box is empty, reads ITALY or SARDINIA in any
            // letter case, or exactly matches an item already in lstCountryWorked. In every other
            // case it is shown.
            if (FormFunctions.ReadControlTextLength(this, this.txtEntryCountryWorked) == 0 || this.txtEntryCountryWorked.Text.ToUpper() == "ITALY" || this.txtEntryCountryWorked.Text.ToUpper() == "SARDINIA" || this.lstCountryWorked.Items.Contains(this.txtEntryCountryWorked.Text))
            {
                FormFunctions.SetControlVisibility(this, this.lblNew2, false);
                return;
            }
            FormFunctions.SetControlVisibility(this, this.lblNew2, true);
        }
        private void countryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCountryList frmCountryList = new frmCountryList();
            frmCountryList.Show();
        }
        private void graphToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            frmGraph frmGraph = new frmGraph();
            frmGraph.Show();
        }
        private void mapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SoftwareRegisterIterationCounter keeps its value between clicks and goes up by one
            // on every click, whether or not the attempt succeeds. When the status is not "11.9"
            // the splash dialog opens directly. When it is "11.9", the user is told the program is
            // already registered and must choose Yes (No is the default button) before the splash
            // opens again.
            fileTimer.Enabled = false;
            SoftwareRegisterIterationCounter += 1;
            if (Variables.userPasswordStatus != "11.9")
            {
                frmSplash frmSplash = new frmSplash();
                frmSplash.ShowDialog();
                this.UpdateTitleBar();
            }
            else if (MessageBox.Show("This software is already registered.  If you would like to update the software for a new callsign, please click Yes.  Otherwise, click No.\r\n\r\n" + "Proceeding will temporarily place this program in an unregistered status until you enter your new callsign and a new, valid password for the callsign you wish to register!\r\n\r\nPlease be sure you have already received a NEW password for the callsign you wish to register from us before continuing.  Otherwise, you will revert to the 30 contact limit.\r\n\r\n" + "Only click Yes if you are sure you wish to proceed!", "Software Already Registered!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                frmSplash frmSplash = new frmSplash();
                frmSplash.ShowDialog();
                this.UpdateTitleBar();
            }
            // For example, the first click makes the counter 1, the second 2, and the third 3. If
            // the status still differs from "11.9" after the third attempt, the program shuts
            // down. This check also applies after choosing Yes in the already-registered branch.
            if (SoftwareRegisterIterationCounter > 2 && Variables.userPasswordStatus != "11.9")
            {
                MessageBox.Show("There were too many invalid attempts.  Please restart this program to try again.", "Please Resart to Try Again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // CloseForm1Routine runs first, while the form is not yet disposed; the form is
                // then disposed and the application asked to exit.
                this.CloseForm1Routine();
                base.Dispose();
                Application.Exit();
            }
            // Once the status equals "11.9", the attempt counter goes back to 0, so later
            // re-registrations start with a fresh count.
            if (Variables.userPasswordStatus == "11.9")
            {
                SoftwareRegisterIterationCounter = 0;
            }
            fileTimer.Enabled = true;
        }
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }
        private void txtEntryClass_Leave(object sender, EventArgs e)
        {
            // CheckClass runs only when the class box holds text, so tabbing through an empty box
            // does nothing.
            if (this.txtEntryClass.TextLength > 0)
            {
                this.CheckClass();
            }
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnOpTime_Click(object sender, EventArgs e)
        {
            // The button toggles TrackOperatingTime and relabels itself. Stopping appends the date
            // and time-on of the last QSO in QSOList to lblDialogue, but only if any QSO exists.
            // Starting clears lblDialogue. Either way focus returns to the call box.
            if (TrackOperatingTime)
            {
                TrackOperatingTime = false;
                btnOpTime.Text = "Start tracking op time";
                if (QSOList.QSOlist.Count > 0)
                {
                    // The last logged contact is the element at index Count - 1; the Count > 0
                    // test above keeps this index from being -1.
                    this.lblDialogue.Text = this.lblDialogue.Text + "Last QSO Logged:\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr + "\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
            }
            else
            {
                TrackOperatingTime = true;
                btnOpTime.Text = "Stop tracking op time";
                this.lblDialogue.Text = "";
            }
            this.txtEntryCall.Focus();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MiscellaneousFunctions.DisplayHelpAbout();
        }

        private void veiwOnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("If you are just getting started with FENVIDEX's Italian A.R.I. International DX Contest Log and you need additional help, you'll find the online help resources useful, but please don’t begin there!\r\n\r\n" + "First, please enter some test contacts, try some of the settings and see what happens.\r\n\r\nAfter using FENVIDEX's Italian A.R.I. International DX Contest Log for just a few minutes, I hope that you will find the basic features very easy and intuitive.\r\n\r\nThe best way to learn is by experience.  Once you get the feel of the software, you'll likely find that you won't need any additional help at all!\r\n\r\n" + "To enter a contact, just type the data in the appropriate fields and press enter.\r\n\r\nYou can move from one field to the next by pressing space bar or tab.\r\n\r\nTo edit or delete a contact, just click on it and then click the appropriate command button that appears.\r\n\r\nTo clear all the fields at once, press Esc.\r\n\r\n" + "After the contest, to submit your entry, just click File > Write Cabrillo (Contest Submittal) from the menu options, complete the form that appears and e-mail the file that is created.\r\n\r\n" + "After experimenting, to clear your test data and start a new contest, click File > New.\r\n\r\n" + "If you would like to proceed to the online help page now for lots more details, please click Yes.", "Proceed To Online Help?  Much of what you need to know is right here!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MiscellaneousFunctions.OpenUrl("http://www.fenvidex.example/help");
            }
        }
        private void UpdateMultiplierListsOnLoad()
        {
            // Rebuilds the multiplier lists from scratch: clear them, then add one entry per
            // logged QSO using that QSO's own band and contest mode. The SPC/number field is used
            // as the multiplier when it is not a whole number; otherwise the QSO's country is
            // used. For example, an exchange "MI" is added as "MI", while an exchange "15" makes
            // the worked country, say "Germany", the entry.
            OtherMultiplierLists.ClearMultiplierLists();
            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                int j = 0;
                if (!int.TryParse(QSOList.QSOlist[i].fldSPCNum, out j))
                {
                    OtherMultiplierLists.AddSingleToList(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldModeContest, QSOList.QSOlist[i].fldSPCNum, this, this.lstCountryWorked);
                }
                else
                {
                    OtherMultiplierLists.AddSingleToList(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldModeContest, QSOList.QSOlist[i].fldCountryWorked, this, this.lstCountryWorked);
                }
            }
            // After all QSOs are added, the list box is refreshed for the current band and the
            // mode category from PH_CWorDig, so it reflects only the present band/mode.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, this.lstCountryWorked, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));
            // The count in lblDXList is taken from the refreshed list box, for example "DX - 12",
            // so it is the count for the current band and mode only.
            FormFunctions.SetTextToControl(this, this.lblDXList, "DX - " + this.lstCountryWorked.Items.Count, 0, true);
        }
        private void UpdateMultiplierListsSingle(VariablesQSORecord qso)
        {
            // Adds one just-logged QSO using the current band and mode rather than the QSO's own
            // fields, with the same choice between SPC text and country as the full reload. The DX
            // count label is updated on both paths.
            int j;
            if (!int.TryParse(qso.fldSPCNum, out j))
            {
                OtherMultiplierLists.AddSingleToList(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), qso.fldSPCNum, this, this.lstCountryWorked);
                FormFunctions.SetTextToControl(this, this.lblDXList, "DX - " + this.lstCountryWorked.Items.Count, 0, true);
                return;
            }
            OtherMultiplierLists.AddSingleToList(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), qso.fldCountryWorked, this, this.lstCountryWorked);
            FormFunctions.SetTextToControl(this, this.lblDXList, "DX - " + this.lstCountryWorked.Items.Count, 0, true);
        }
        private void cWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All three RST-default menus follow the same pattern. fileTimer is paused, a beep
            // plays, and the prompt opens with the current default already filled in through the
            // ref string. Only a non-empty answer replaces the default, so clearing the box keeps
            // the old value.
            this.fileTimer.Enabled = false;
            string defaultResponse = Variables.RSTDefaultCW;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("CW RST Default?", "Please enter the RST default you would like to use for CW.", ref defaultResponse);
            if (defaultResponse.Length > 0)
            {
                Variables.RSTDefaultCW = defaultResponse;
            }
            this.fileTimer.Enabled = true;
        }
        private void phoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            string defaultResponse = Variables.RSTDefaultPH;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Phone RS Default?", "Please enter the RS default you would like to use for Phone.", ref defaultResponse);
            if (defaultResponse.Length > 0)
            {
                Variables.RSTDefaultPH = defaultResponse;
            }
            this.fileTimer.Enabled = true;
        }
        private void digitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.fileTimer.Enabled = false;
            string defaultResponse = Variables.RSTDefaultDIG;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Digital RST Default?", "Please enter the RST default you would like to use for Digital.", ref defaultResponse);
            if (defaultResponse.Length > 0)
            {
                Variables.RSTDefaultDIG = defaultResponse;
            }
            this.fileTimer.Enabled = true;
        }
        private void txtEntryRSTR_Enter(object sender, EventArgs e)
        {
            // SecondFieldEntry always runs when focus reaches the received RST, even when the box
            // is then skipped. The box is skipped by tabbing on when RST recording is off, or when
            // it already has text and leap-over is on. Otherwise an empty box gets the default for
            // the mode category, and with leap-over on, focus tabs on after filling it.
            MainWorker.SecondFieldEntry(this, this.txtEntryCall, this.lblDialogue, this.lblPossibleDuplicates, this.lblSmallDialogue);
            if (Variables.RecordRST == false || (this.txtEntryRSTR.Text.Length > 0 & Variables.LeapOverRSTFields == true))
            {
                // Skipping is done by sending a Tab keystroke, so where focus lands depends on the
                // form's tab order.
                SendKeys.Send("{tab}");
                return;
            }
            if (this.txtEntryRSTR.Text.Length == 0)
            {
                // Only the categories "CW", "PH" and "DIG" have defaults; any other value from
                // PH_CWorDig leaves the box empty.
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                {
                    this.txtEntryRSTR.Text = Variables.RSTDefaultCW;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                {
                    this.txtEntryRSTR.Text = Variables.RSTDefaultPH;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                {
                    this.txtEntryRSTR.Text = Variables.RSTDefaultDIG;
                }
                if (Variables.LeapOverRSTFields == true)
                {
                    SendKeys.Send("{tab}");
                }
            }
            // The sent RST is prefilled here too, whether or not leap-over sent a Tab. This way
            // both RST boxes get defaults as soon as the received box is entered.
            if (this.txtEntryRSTS.TextLength == 0)
            {
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultCW;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultPH;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                }
            }
        }
        private void txtEntryRSTS_Enter(object sender, EventArgs e)
        {
            // Same skip-or-prefill rules as the received RST box, but without the SecondFieldEntry
            // call.
            if (Variables.RecordRST == false || (this.txtEntryRSTS.Text.Length > 0 & Variables.LeapOverRSTFields == true))
            {
                SendKeys.Send("{tab}");
                return;
            }
            if (this.txtEntryRSTS.Text.Length == 0)
            {
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultCW;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultPH;
                }
                if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                {
                    this.txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                }
                if (Variables.LeapOverRSTFields == true)
                {
                    SendKeys.Send("{tab}");
                }
            }
        }
        private void leapOverRSTFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check mark and Variables.LeapOverRSTFields are kept equal on every click.
            if (Variables.LeapOverRSTFields == false)
            {
                this.leapOverRSTFieldToolStripMenuItem.Checked = true;
                Variables.LeapOverRSTFields = true;
                return;
            }
            this.leapOverRSTFieldToolStripMenuItem.Checked = false;
            Variables.LeapOverRSTFields = false;
        }
        private void recordRSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning RST recording on re-enables the leap-over item but leaves it unchecked.
            // Turning recording off also unchecks, clears and disables leap-over, so the two
            // settings cannot disagree.
            if (Variables.RecordRST == false)
            {
                Variables.RecordRST = true;
                this.recordRSTToolStripMenuItem.Checked = true;
                this.leapOverRSTFieldToolStripMenuItem.Enabled = true;
                return;
            }
            Variables.RecordRST = false;
            this.recordRSTToolStripMenuItem.Checked = false;
            this.leapOverRSTFieldToolStripMenuItem.Checked = false;
            Variables.LeapOverRSTFields = false;
            this.leapOverRSTFieldToolStripMenuItem.Enabled = false;
        }
        private void lstCountryWorked_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void txtEntrySpcNum_TextChanged(object sender, EventArgs e)
        {
            this.CheckForNewLabelDisplay();
        }
        private void CheckForNewLabelDisplay()
        {
            // lblNew is hidden first, then shown only when a case below sets flag. Text of fewer
            // than two characters, or text that parses as an integer, leaves it hidden. Text
            // longer than three characters, or exactly "USA", counts as a country. It stays hidden
            // if FindString (a case-insensitive prefix match) finds it in lstCountryWorked, and is
            // shown otherwise.
            FormFunctions.SetControlVisibility(this, this.lblNew, false);
            if (FormFunctions.ReadControlTextLength(this, this.txtEntrySpcNum) > 1)
            {
                int num = 0;
                if (int.TryParse(this.txtEntrySpcNum.Text, out num))
                {
                    return;
                }
                bool flag = false;
                if (FormFunctions.ReadControlTextLength(this, this.txtEntrySpcNum) > 3 || this.txtEntrySpcNum.Text == "USA")
                {
                    flag = true;
                    if (this.lstCountryWorked.FindString(this.txtEntrySpcNum.Text) > -1)
                    {
                        return;
                    }
                }
                // Two- or three-character text other than "USA" is compared exactly with each
                // section label in MainWorker.lblSecCtl. A match drawn in MultiplierColorWorked
                // returns with the label hidden. A match in any other colour breaks out with flag
                // set, so lblNew shows. No match leaves it hidden.
                if (FormFunctions.ReadControlTextLength(this, this.txtEntrySpcNum) < 4 && this.txtEntrySpcNum.Text != "USA")
                {
                    for (int i = 0; i < MainWorker.SectionCounter; i++)
                    {
                        if (this.txtEntrySpcNum.Text == MainWorker.lblSecCtl[i].Text)
                        {
                            flag = true;
                            if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked)
                            {
                                break;
                            }
                            return;
                        }
                    }
                }
                if (flag)
                {
                    FormFunctions.SetControlVisibility(this, this.lblNew, true);
                }
            }
        }
        private void txtEntryCQZone_TextChanged(object sender, EventArgs e)
        {
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            EscReset();
        }
        private void tmrWinkeyStatus_Tick(object sender, EventArgs e)
        {
            // While CW repeat is on, the timer polls every 50 ms, and the interval is reset to 50
            // on each tick in case it was set otherwise. When repeat is off, the timer stops
            // itself.
            try
            {
                if (tmrWinkeyStatus.Interval != 50)
                {
                    tmrWinkeyStatus.Interval = 50;
                }
                if (!CW.RepeatOn)
                {
                    tmrWinkeyStatus.Enabled = false;
                    return;
                }
                // When Winkey.WKStatus reads 0, polling stops and LooptimerDelay starts with
                // CW.RepeatDelay seconds turned into milliseconds, for example 2.5 gives 2500. Any
                // exception in the tick is caught and dropped.
                if (Winkey.WKStatus == 0)
                {
                    tmrWinkeyStatus.Enabled = false;
                    LooptimerDelay.Interval = Convert.ToInt32(CW.RepeatDelay * 1000.0);
                    LooptimerDelay.Enabled = true;
                }
            }
            catch
            {
            }
        }
        private void lblMode_Click(object sender, EventArgs e)
        {
        }
        private void tmrTCPCheckRequest_Tick(object sender, EventArgs e)
        {
            // The check request is sent only when TCP network logging is on and this PC is a
            // client.
            if (!NetworkLogging.TCPNetworkLogging || !NetworkLogging.TCPNetworkClient)
            {
                return;
            }
            NBaC.SendFromClientToServer("<BOR><NTWK><CHECK>");
        }
        private void TellTCPClientsAboutFileChange()
        {
            // On the server side (TCP logging on, not a client), a CHECK transaction is broadcast.
            // It carries this PC's name, MainWorker.CCounter as COUNT and
            // LastLoadedPrimaryKeyNumberIncrement as LAST.
            if (NetworkLogging.TCPNetworkLogging && !NetworkLogging.TCPNetworkClient)
            {
                NBaC.SendFromServerToClients("<BOR><NTWK><FROM>" + NetworkBandAndChat.thisClientName + "</FROM><TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>" + MainWorker.CCounter + "</COUNT><LAST>" + MainWorker.LastLoadedPrimaryKeyNumberIncrement + "</LAST></XMLDATA><EOR>");
            }
        }
        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Media.SystemSounds.Beep.Play();
            // On Yes, the donation page opens in the browser; No does nothing further.
            if (MessageBox.Show("In response to the often asked question, for which Jane and I are extremely grateful...\r\n\r\n'I know your upgrades are free, but I also realize how much time and effort coding enhancements and new programs takes and that your pricing policy doesn't fully reflect that. Can I send you something to show my appreciation for your continued efforts?'\r\n\r\nYes, thanks so much, your continued support in any amount is very welcome and deeply appreciated!\r\n\r\nPlease click Yes to easily donate on line, or send cash, a check or money order, payable to Telvalin Inc. to:\r\n\r\nJohn Sample, FENVIDEX\r\n100 Example St\r\nSampletown, XX, 00000-0000\r\n\r\nThanks so much for your continued support!", "Thanks so much for your continued support!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MiscellaneousFunctions.OpenUrl("http://www.fenvidex.example/donations.html");
            }
        }
        private void lvDXSpot_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the DX spot list is handled as a click on the list, and Handled stops the
            // list's default Enter processing.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                lvDXSpot_Click(sender, e);
            }
        }
        private void webUploadContestStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            frmWebContestUploaderOther frmWebContestUploaderOther = new frmWebContestUploaderOther();
            frmWebContestUploaderOther.ShowDialog();
            fileTimer.Enabled = true;
        }
        private void qSOsHrRateThisPCOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check state is flipped before UpdateTimeLabels runs, so the labels are computed
            // with the new setting.
            if (this.qSOsHrRateThisPCOnlyToolStripMenuItem.Checked == false) this.qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = true;
            else this.qSOsHrRateThisPCOnlyToolStripMenuItem.Checked = false;
            UpdateTimeLabels();
        }
        private void lblFormBearing_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label text is assumed to start with the nine-character "Bearing: ".
                // Everything after index 9 is parsed as degrees, for example "Bearing: 45" gives
                // 45, and the label is rewritten with compass letters. Length > 8 keeps Substring
                // in range. The rewrite fires this handler again, but that text no longer parses,
                // so the recursion ends.
                if (Variables.BearingAsCompassPoint && lblFormBearing.Text.Length > 8)
                {
                    double num = 0.0;
                    if (double.TryParse(lblFormBearing.Text.Substring(9, lblFormBearing.Text.Length - 9), out num))
                    {
                        FormFunctions.SetTextToControl(this, lblFormBearing, "Bearing: " + MiscellaneousFunctions.ConvertBearingToLetters(num), 0, true);
                    }
                }
            }
            catch
            {
            }
        }
        private void superCheckPartialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal, so the results window check below sees the settings as
            // just saved.
            new frmSuperCPSettings().ShowDialog();
            ShowSCPResultsWindow();
        }
        private void ShowSCPResultsWindow()
        {
            // The separate results window opens only when it is not already showing, SCP is
            // enabled and separate-form display is chosen. Setting Owner to this keeps it above
            // the main form and minimises it with the main form. Focus then returns to the call
            // box for typing.
            if (!SuperCheckPartial.currentlyShowingForm && SuperCheckPartial.SCPEnabled && SuperCheckPartial.showResultsOnSeperateForm)
            {
                new frmSCP(this.txtEntryCall)
                {
                    Owner = this
                }.Show();
                this.txtEntryCall.Focus();
            }
        }
        private void widthsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // NeedToSaveColumnWidth is cleared on Yes even when no saved-width file exists. The
            // restart message appears only when a file was actually deleted.
            if (MessageBox.Show("Are you sure that you want to reset your column widths to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                NeedToSaveColumnWidth = false;
                if (ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnWidth.xml"))
                {
                    ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
                    MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the width reset, this handler sets no flag; it only deletes the saved order
            // file if it exists and asks for a restart.
            if (MessageBox.Show("Are you sure that you want to reset your column order to default?", "Are You Sure?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes && ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml"))
            {
                ApplicationPath.DeleteFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
                MessageBox.Show("Please close and restart this program to complete the default reset.", "Please Close and Restart", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void Form1_ResizeBegin(object sender, EventArgs e)
        {
            FormResize.UserManualResizeBegin(this);
        }
        private void Form1_ResizeEnd(object sender, EventArgs e)
        {
            // The fourth argument to UserManualResizeEnd is true only when the form size setting
            // is exactly 1.0; the other flags are the same both ways. ResizeCleanup runs and
            // NeedToSaveColumnWidth is cleared after every resize.
            if (Variables.userFormSize == 1.0)
            {
                FormResize.UserManualResizeEnd(this, true, true, true, true);
            }
            else
            {
                FormResize.UserManualResizeEnd(this, true, true, false, true);
            }
            ResizeCleanup();
            NeedToSaveColumnWidth = false;
        }
        private void btnSpotLast_Click(object sender, EventArgs e)
        {
            MainWorker.SpotLast(this.lblDialogue);
            this.txtEntryCall.Focus();
        }
        private void preContestChecklistOnLineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Failures from OpenUrl here are shown with the exception text. The other OpenUrl
            // calls in this file are not wrapped in this way.
            try
            {
                MiscellaneousFunctions.OpenUrl("http://www.fenvidex.example/help/contestchecklist.html");
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "Unable to Retrieve Web Page", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void applicationProgramInterfaceAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmN3FJPTCP frmN3FJPTCP = new frmN3FJPTCP();
            frmN3FJPTCP.ShowDialog();
        }
        private void historyFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmHistoryFile frmHistoryFile = new frmHistoryFile();
            frmHistoryFile.ShowDialog();
        }
        private void transferViaAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The transfer is triggered by passing the string "TRUE" to N3FJPAPIClient.AddDirect.
            N3FJPAPIClient.AddDirect("TRUE");
        }
        private void dXSpotsSummaryGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDXSpottingGraph2 frmDXSpot = new frmDXSpottingGraph2();
            frmDXSpot.Show();
        }

        private void lblDialogue_Click(object sender, EventArgs e)
        {
            // Clicking the dialogue label logs the contact, but only when a call sign has been
            // typed.
            if (this.txtEntryCall.TextLength > 0)
            {
                this.LogTheContact();
            }
        }
        private void lblFormBearing_Click(object sender, EventArgs e)
        {
            MainWorker.LabelBearingLongPath(this.lblFormBearing);
        }
        private void lblEntryCall_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies a one-line summary such as "Trying: call, country, frequency, band mode!"
                // to the clipboard. Clipboard errors, such as the clipboard being held by another
                // process, are ignored.
                Clipboard.SetText("Trying: " + this.txtEntryCall.Text + ", " + this.txtEntryCountryWorked.Text + ", " + this.txtEntryFrequency.Text + ", " + this.txtEntryBand.Text + " " + this.txtEntryMode.Text + "!");
            }
            catch
            {
            }
        }
        private void lblOperatingTime_Click(object sender, EventArgs e)
        {
            // The user's answer updates the op-time clock first, and the total operating time is
            // then recomputed from it.
            MainWorker.UpdateOpTimeClockFromUserAnswer();
            this.UpdateTotalOperatingTime();
            this.txtEntryCall.Focus();
        }

        private void n3FJPHTMLFormattedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item behaves exactly like the web contest-status upload item.
            this.webUploadContestStatusToolStripMenuItem_Click(sender, e);
        }

        private void otherOnlineScoreSitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same modal-dialog pattern as the upload item, with fileTimer paused while the
            // uploader form is open.
            fileTimer.Enabled = false;
            frmWebContestUploaderOther frmContest = new frmWebContestUploaderOther();
            frmContest.ShowDialog();
            fileTimer.Enabled = true;
        }
    }
}
