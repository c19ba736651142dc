/*
 * Runs the main logging window, from start-up to close. The constructor loads settings, the
 * country file, the log and the saved column layout, then starts the network links, each on its
 * own. Entry boxes feed LogTheContact, which writes the file and updates the list, the multipliers
 * and the network clients. A stand-alone or server station polls the log file on fileTimer, while
 * a client reloads on CHECK messages. Both compare MainWorker.CCounter and
 * LastLoadedPrimaryKeyNumberIncrement with the file's count and last key. Closing saves column
 * widths and settings and stops every connection.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Net.Sockets;
using System.Reflection;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZalleDor
{
    public partial class Form1 : Form
    {
        internal int SoftwareRegisterIterationCounter = 0;
        /// <summary>
        /// Set by any width change, including the ones made while loading; the constructor clears
        /// it afterwards, so only the user's later resizing causes the width file to be written on
        /// close.
        /// </summary>
        internal bool NeedToSaveColumnWidth = false;
        internal NetworkBandAndChat NBaC;
        readonly SpeechSynthesizer speech = new SpeechSynthesizer();
        /// <summary>
        /// Each name is a string field of VariablesQSORecord read by reflection, and its order is
        /// both the column order and the cell order; the header drops the three-letter prefix, so
        /// "fldCall" becomes "Call".
        /// </summary>
        static readonly string[] LogColumns = { "fldDateStr", "fldTimeOnStr", "fldCall", "fldBand", "fldMode", "fldFrequency", "fldRSTS", "fldRSTR",
            "fldSPCNum", "fldCountryWorked", "fldCQZone", "fldITUz", "fldNameR", "fldClass", "fldComputerName" };
        /// <summary>
        /// Matches the private instance fields that hold the form's controls.
        /// </summary>
        const BindingFlags Designer = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Starting the tracking notes the time; stopping it adds the stretch to the total.</summary>
        internal bool TrackOperatingTime
        {
            get { return MainWorker.OpTimeStarted != null; }
            set
            {
                // The total is refreshed before the start time is replaced or cleared, so setting
                // true while already running begins a new stretch rather than losing the elapsed
                // one.
                MainWorker.TotalOperatingMinutes = MainWorker.OperatingMinutesNow();
                MainWorker.OpTimeStarted = value ? (DateTime?)DateTime.UtcNow : null;
            }
        }

        public Form1()
        {
            InitializeComponent();
            // Settings must be loaded first, since every step below reads Variables.
            Variables.LoadSettings();
            try
            {
                CountryList.Load(Variables.CountryFile);
            }
            catch (IOException ex)
            {
                lblSmallDialogue.Text = "Country file: " + ex.Message;
            }
            MainWorker.BuildSectionLabels(pnlSections);
            foreach (string column in LogColumns)
            {
                listView1.Columns.Add(column.Substring(3), 75);
            }
            txtEntryBand.Text = Variables.currentBand;
            txtEntryMode.Text = Variables.currentMode;
            recordRSTToolStripMenuItem.Checked = Variables.RecordRST;
            leapOverRSTFieldToolStripMenuItem.Checked = Variables.LeapOverRSTFields;
            leapOverRSTFieldToolStripMenuItem.Enabled = Variables.RecordRST;
            // Each entry box carries its caption, which voice navigation speaks.
            foreach (FieldInfo field in typeof(Form1).GetFields(Designer).Where(f => f.Name.StartsWith("txtEntry")))
            {
                TextBox box = (TextBox)field.GetValue(this);
                // The label is found by swapping the prefix: txtEntryCall gives lblEntryCall; a
                // box without such a label takes lblMode's text instead.
                box.Tag = ((Label)(typeof(Form1).GetField("lblEntry" + field.Name.Substring(8), Designer) ?? typeof(Form1).GetField("lblMode", Designer)).GetValue(this)).Text;
                box.Enter += txtEntry_Enter;
            }
            ReloadLog();
            ReadColumnValues("MainListColumnWidth.xml", (column, value) => column.Width = value);
            ReadColumnValues("MainListColumnOrder.xml", (column, value) => column.DisplayIndex = value);
            // Adding columns and applying saved widths both raise ColumnWidthChanged, so the flag
            // is cleared here.
            NeedToSaveColumnWidth = false;
            UpdateTitleBar();
            UpdateTimeLabels();
            UpdateTotalOperatingTime();
            NBaC = new NetworkBandAndChat(this);
            // The request timer runs only for a network client.
            tmrTCPCheckRequest.Enabled = NetworkLogging.TCPNetworkLogging && NetworkLogging.TCPNetworkClient;
            // The connections hand what they receive to this window's thread, which needs the window's handle.
            CreateHandle();
            // Each connection starts on its own, so one that fails does not stop the others.
            Action<Action> startNetwork = start =>
            {
                try
                {
                    start();
                }
                catch (SocketException ex)
                {
                    lblSmallDialogue.Text = "Network: " + ex.Message;
                }
            };
            if (NetworkLogging.TCPNetworkLogging)
            {
                startNetwork(NBaC.Start);
            }
            if (Variables.APIServerOn)
            {
                startNetwork(() => N3FJPAPIServer.Start(this, Variables.APIServerPort));
            }
            DXCluster.SpotReceived += ShowSpot;
            if (Variables.ClusterAddress != "")
            {
                startNetwork(() => DXCluster.Connect(Variables.ClusterAddress, Variables.ClusterPort, Variables.StationCall));
            }
            fileTimer.Enabled = true;
            // The separate results window opens at start as it does after the settings dialog.
            Shown += (sender, e) => ShowSCPResultsWindow();
        }

        /// <summary>Reloads the log file into QSOList, the log list, the multiplier lists and the section colours.</summary>
        internal void ReloadLog()
        {
            MainWorker.LoadLog();
            listView1.BeginUpdate();
            listView1.Items.Clear();
            QSOList.QSOlist.ForEach(AddToLogList);
            listView1.EndUpdate();
            UpdateMultiplierListsOnLoad();
            OtherMultiplierLists.ColorSectionsOnLoad(this);
        }

        internal void LogFileChanged()
        {
            ReloadLog();
            TellTCPClientsAboutFileChange();
        }

        void AddToLogList(VariablesQSORecord qso)
        {
            listView1.Items.Add(new ListViewItem(LogColumns.Select(c => (string)typeof(VariablesQSORecord).GetField(c).GetValue(qso)).ToArray()));
        }

        void ReadColumnValues(string file, Action<ColumnHeader, int> set)
        {
            if (!File.Exists(MainWorker.userPathSettings + "\\" + file))
            {
                return;
            }
            // Each element holds one integer, in the same order as listView1.Columns; Math.Min
            // below ignores extra values or missing ones when the file and the column count
            // differ.
            int[] values = XDocument.Load(MainWorker.userPathSettings + "\\" + file).Root.Elements().Select(e => (int)e).ToArray();
            // Display indexes are set in ascending order so that each one lands where it was saved.
            foreach (int i in Enumerable.Range(0, Math.Min(values.Length, listView1.Columns.Count)).OrderBy(i => values[i]))
            {
                set(listView1.Columns[i], values[i]);
            }
        }

        void WriteColumnValues(string file, Func<ColumnHeader, int> get)
        {
            // Values are written in collection order, not display order, which is the order
            // ReadColumnValues expects.
            new XDocument(new XElement("Columns", listView1.Columns.Cast<ColumnHeader>().Select(c => new XElement("Column", get(c))))).Save(MainWorker.userPathSettings + "\\" + file);
        }

        /// <summary>The order file is written when the user moves a column (after the move takes effect), so deleting it resets the order.</summary>
        private void listView1_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            BeginInvoke((Action)(() => WriteColumnValues("MainListColumnOrder.xml", c => c.DisplayIndex)));
        }

        private void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            NeedToSaveColumnWidth = true;
        }

        /// <summary>Enter logs the contact, space moves to the next field and Esc clears the entry.</summary>
        private void ThisFormTxtEntryKeypressGeneric(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    LogTheContact();
                    break;
                case ' ':
                    // Moves forward through tab stops only, wrapping from the last box back to the
                    // first.
                    SelectNextControl((Control)sender, true, true, false, true);
                    break;
                case (char)27:
                    EscReset();
                    break;
                default:
                    // Other keys return before the lines below, so they are typed normally.
                    return;
            }
            // Clearing the character stops the space from being typed into the box.
            e.Handled = true;
            e.KeyChar = '\0';
        }

        internal void EscReset()
        {
            // Band, mode and frequency survive the reset so the next contact keeps them; only
            // boxes placed directly on the form are cleared.
            foreach (TextBox box in Controls.OfType<TextBox>().Where(t => t != txtEntryBand && t != txtEntryMode && t != txtEntryFrequency))
            {
                box.Clear();
            }
            lblNew.Visible = false;
            lblNew2.Visible = false;
            lblDialogue.Text = "";
            lblPossibleDuplicates.Text = "";
            lblFormBearing.Text = "Bearing:";
            MainWorker.ClearNoCountryMessage(lblSmallDialogue);
            tmrWinkeyStatus.Enabled = false;
            LooptimerDelay.Enabled = false;
            Winkey.Clear();
            txtEntryCall.Focus();
        }

        internal void LogTheContact()
        {
            if (txtEntryCall.TextLength == 0)
            {
                return;
            }
            // An unregistered copy stops logging once the list holds 30 contacts.
            if (Variables.userPasswordStatus != "11.9" && QSOList.QSOlist.Count >= 30)
            {
                MessageBox.Show("This unregistered copy has reached its 30 contact limit.  Please register to log more contacts.", "30 Contact Limit", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Upper-cases the mode box first, so the record stores the mode in capitals.
            ApplyBandAndMode();
            VariablesQSORecord qso = new VariablesQSORecord();
            foreach (FieldInfo field in VariablesQSORecord.TextFields)
            {
                // Matches "fldCall" to "txtEntryCall" by dropping the prefix, ignoring case;
                // record fields without a box keep their default.
                FieldInfo box = typeof(Form1).GetField("txtEntry" + field.Name.Substring(3), Designer | BindingFlags.IgnoreCase);
                if (box != null)
                {
                    field.SetValue(qso, ((TextBox)box.GetValue(this)).Text);
                }
            }
            qso.fldModeContest = RigInterface.PH_CWorDig(qso.fldMode);
            // Date and time are set from the UTC clock here, and they overwrite anything copied
            // from the boxes.
            qso.fldDateStr = DateTime.UtcNow.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            qso.fldTimeOnStr = DateTime.UtcNow.ToString("HH:mm", CultureInfo.InvariantCulture);
            qso.fldComputerName = NetworkBandAndChat.thisClientName;
            LogFile.Insert(Variables.LogFile, qso);
            QSOList.QSOlist.Add(qso);
            // Updating the count and last key to match the file just written means the next
            // fileTimer tick does not see this contact as an outside change and reload.
            MainWorker.CCounter = QSOList.QSOlist.Count;
            MainWorker.LastLoadedPrimaryKeyNumberIncrement = qso.fldPrimaryKey;
            AddToLogList(qso);
            UpdateMultiplierListsSingle(qso);
            OtherMultiplierLists.ColorSectionsSingle(this, qso.fldSPCNum);
            UpdateTimeLabels();
            TellTCPClientsAboutFileChange();
            EscReset();
        }

        private void CheckClass()
        {
            txtEntryClass.Text = txtEntryClass.Text.ToUpper();
            // Upper-casing first lets "2a" pass as "2A"; "12" or "A2" fail.
            if (!Regex.IsMatch(txtEntryClass.Text, "^[0-9]+[A-Z]$"))
            {
                lblDialogue.Text = "Class " + txtEntryClass.Text + " is not valid: a number and one letter, for example 2A.";
                SystemSounds.Beep.Play();
            }
        }

        internal void UpdateTitleBar()
        {
            Text = MiscellaneousFunctions.ProgramName + " - " + MiscellaneousFunctions.RegistrationStatus();
        }

        internal void CloseForm1Routine()
        {
            if (NeedToSaveColumnWidth)
            {
                WriteColumnValues("MainListColumnWidth.xml", c => c.Width);
            }
            fileTimer.Enabled = false;
            tmrWinkeyStatus.Enabled = false;
            LooptimerDelay.Enabled = false;
            tmrTCPCheckRequest.Enabled = false;
            // Folds the running stretch into the total before the settings are saved.
            TrackOperatingTime = false;
            NBaC.Stop();
            N3FJPAPIServer.Stop();
            // The handler is removed before disconnecting so no spot reaches a closing form.
            DXCluster.SpotReceived -= ShowSpot;
            DXCluster.Disconnect();
            Variables.SaveSettings();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm1Routine();
        }

        /// <summary>The UTC clock, and the contacts of the last 60 minutes (only this station's when the menu item is checked).</summary>
        internal void UpdateTimeLabels()
        {
            DateTime now = DateTime.UtcNow;
            lblUTCTime.Text = "UTC " + now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            int rate = QSOList.QSOlist.Count(q =>
            {
                DateTime time;
                // Records whose date or time does not parse are not counted; a contact exactly 60
                // minutes old still counts, for example 13:30 when the clock reads 14:30.
                return DateTime.TryParseExact(q.fldDateStr + " " + q.fldTimeOnStr, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time)
                    && now - time <= TimeSpan.FromMinutes(60) && (!qSOsHrRateThisPCOnlyToolStripMenuItem.Checked || q.fldComputerName == NetworkBandAndChat.thisClientName);
            });
            lblRate.Text = "Rate: " + rate + "/hr";
        }

        internal void UpdateTotalOperatingTime()
        {
            int minutes = (int)MainWorker.OperatingMinutesNow();
            // For example, 135 minutes shows as "2:15" and 65 as "1:05".
            lblOperatingTime.Text = "Op Time: " + minutes / 60 + ":" + (minutes % 60).ToString("00");
        }

        private void ResizeCleanup()
        {
            MainWorker.PlaceSectionLabels(pnlSections);
        }

        private void txtEntryBandMode_Leave(object sender, EventArgs e)
        {
            // The band is derived from the frequency first, so the band applied below follows a
            // newly typed frequency.
            if (sender == txtEntryFrequency)
            {
                BandFromFrequencyField();
            }
            ApplyBandAndMode();
        }

        void BandFromFrequencyField()
        {
            double mhz;
            // The text is parsed with a decimal point whatever the locale. The band changes only
            // when the number parses and maps to a band; otherwise the typed band stays.
            if (double.TryParse(txtEntryFrequency.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out mhz) && MainWorker.BandFromFrequency(mhz) != "")
            {
                txtEntryBand.Text = MainWorker.BandFromFrequency(mhz);
            }
        }

        /// <summary>Makes the band and mode fields current and shows what has been worked there.</summary>
        void ApplyBandAndMode()
        {
            txtEntryMode.Text = txtEntryMode.Text.ToUpper();
            // Nothing is refreshed when neither field changed, which keeps repeated calls from
            // LogTheContact and field exits cheap.
            if (txtEntryBand.Text == Variables.currentBand && txtEntryMode.Text == Variables.currentMode)
            {
                return;
            }
            Variables.currentBand = txtEntryBand.Text;
            Variables.currentMode = txtEntryMode.Text;
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked, Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode));
            lblDXList.Text = "DX - " + lstCountryWorked.Items.Count;
            OtherMultiplierLists.ColorSectionsOnLoad(this);
        }

        private void fileTimer_Tick(object sender, EventArgs e)
        {
            // A network client skips polling the file; it learns of changes from CHECK replies in
            // NetworkMessageReceived.
            if (!NetworkLogging.TCPNetworkLogging || !NetworkLogging.TCPNetworkClient)
            {
                // Holds the file's contact count in the first element and its last primary key in
                // the second.
                int[] file = LogFile.CountAndLastKey(Variables.LogFile);
                if (file[0] != MainWorker.CCounter || file[1] != MainWorker.LastLoadedPrimaryKeyNumberIncrement)
                {
                    LogFileChanged();
                }
            }
            UpdateTimeLabels();
            UpdateTotalOperatingTime();
        }

        /// <summary>A message from the network, on this form's thread.</summary>
        internal void NetworkMessageReceived(string message)
        {
            // A non-client station answers a client's check request by telling all clients its
            // file state.
            if (!NetworkLogging.TCPNetworkClient && message.StartsWith("<BOR><NTWK><CHECK>"))
            {
                TellTCPClientsAboutFileChange();
            }
            Match check = Regex.Match(message, "<TRANSACTION>CHECK</TRANSACTION><XMLDATA><COUNT>(\\d+)</COUNT><LAST>(\\d+)</LAST>");
            // The counts are compared as text; for example, COUNT 42 against a local count of 41
            // causes a reload.
            if (NetworkLogging.TCPNetworkClient && check.Success && (check.Groups[1].Value != MainWorker.CCounter.ToString() || check.Groups[2].Value != MainWorker.LastLoadedPrimaryKeyNumberIncrement.ToString()))
            {
                ReloadLog();
            }
        }

        void ShowSpot(DXSpot spot)
        {
            // The handler can be raised away from the form's thread, so the insert is marshalled.
            // Each new spot goes at the top, and the spot is kept in Tag for the click handler.
            BeginInvoke((Action)(() => lvDXSpot.Items.Insert(0, new ListViewItem(new[] { spot.Time, spot.Frequency, spot.Call, spot.Comment, spot.Spotter }) { Tag = spot })));
        }

        private void lvDXSpot_Click(object sender, EventArgs e)
        {
            if (lvDXSpot.SelectedItems.Count == 0)
            {
                return;
            }
            DXSpot spot = (DXSpot)lvDXSpot.SelectedItems[0].Tag;
            txtEntryCall.Text = spot.Call;
            // The spot frequency is divided by 1000 before being shown, so 14025 becomes 14.025,
            // the form BandFromFrequencyField parses.
            txtEntryFrequency.Text = (double.Parse(spot.Frequency, CultureInfo.InvariantCulture) / 1000.0).ToString(CultureInfo.InvariantCulture);
            BandFromFrequencyField();
            ApplyBandAndMode();
            txtEntryCall.Focus();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.F1)
            {
                return;
            }
            CW.SendCQ();
            // The status timer is only started when the CW repeat is on.
            tmrWinkeyStatus.Enabled = CW.RepeatOn;
            e.Handled = true;
        }

        private void LooptimerDelay_Tick(object sender, EventArgs e)
        {
            // Runs once per arming: it turns itself off, resends the CQ and restarts the status
            // timer.
            LooptimerDelay.Enabled = false;
            CW.SendCQ();
            tmrWinkeyStatus.Enabled = true;
        }

        private void txtEntry_Enter(object sender, EventArgs e)
        {
            if (Variables.VoiceNavigation)
            {
                // Speaks the caption stored in Tag by the constructor without blocking the form.
                speech.SpeakAsync((string)((TextBox)sender).Tag);
            }
        }

        private void txtEntryCall_TextChanged(object sender, EventArgs e)
        {
            // Matches appear in the small dialogue label only when the separate results window is
            // not in use.
            if (SuperCheckPartial.SCPEnabled && !SuperCheckPartial.showResultsOnSeperateForm)
            {
                lblSmallDialogue.Text = string.Join(" ", SuperCheckPartial.Matches(txtEntryCall.Text));
            }
        }
    }
}
