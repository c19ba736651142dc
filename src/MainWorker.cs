/*
 * Holds the main window's shared static state and the work behind its entry fields. That covers
 * the province labels in a panel, the contact list reloaded from the log file, worked tallies,
 * band lookup by frequency, and the country, zone, bearing, dupe and history lookup that runs once
 * a call is typed. It also keeps the operating-time clock and the call history, and spots the last
 * contact. The methods set control properties directly, so they belong on the window's thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    static class MainWorker
    {
        /// <summary>
        /// This runs on first use of the class: CreateDirectory makes the folder under the user's
        /// application data when it is missing and returns it either way.
        /// </summary>
        public static string userPathSettings = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZalleDor")).FullName;

        // The Italian provinces, one label each.
        public static string[] lblSecAbbr = ("AG AL AN AO AP AQ AR AT AV BA BG BI BL BN BO BR BS BT BZ CA CB CE CH CL CN CO CR CS CT CZ EN FC FE FG FI " +
            "FM FR GE GO GR IM IS KR LC LE LI LO LT LU MB MC ME MI MN MO MS MT NA NO NU OR PA PC PD PE PG PI PN PO PR " +
            "PT PU PV PZ RA RC RE RG RI RM RN RO SA SI SO SP SR SS SU SV TA TE TN TO TP TR TS TV UD VA VB VC VE VI VR VT VV").Split(' ');
        /// <summary>
        /// Stays empty until BuildSectionLabels fills it with one label per lblSecAbbr entry, in
        /// the same order.
        /// </summary>
        public static Label[] lblSecCtl = new Label[0];
        public static int SectionCounter = 0;

        public static int CCounter = 0;
        public static int LastLoadedPrimaryKeyNumberIncrement = 0;
        /// <summary>
        /// These are the banked minutes; OpTimeStarted, when set, marks a running stretch that
        /// OperatingMinutesNow adds on top.
        /// </summary>
        public static double TotalOperatingMinutes = 0.0;
        public static DateTime? OpTimeStarted = null;
        public static Dictionary<string, string> CallHistory = new Dictionary<string, string>();
        static double? shortPathBearing = null;
        static bool showingLongPath = false;
        /// <summary>
        /// These hold the zone values the last lookup wrote, so filled zones can be told apart from
        /// zones typed by hand.
        /// </summary>
        static string filledCQZone = "", filledITUZone = "";

        public static void BuildSectionLabels(Panel panel)
        {
            lblSecCtl = lblSecAbbr.Select(abbr => new Label { Text = abbr, AutoSize = false, Size = new Size(26, 16), ForeColor = Variables.MultiplierColorRemaining }).ToArray();
            // PlaceSectionLabels loops up to this count, so the count must be set before any
            // placement.
            SectionCounter = lblSecCtl.Length;
            panel.Controls.AddRange(lblSecCtl);
            PlaceSectionLabels(panel);
        }

        /// <summary>Places the labels in rows that fit the panel's width.</summary>
        public static void PlaceSectionLabels(Panel panel)
        {
            // Each label takes 28 pixels across (26 wide plus a gap) and 18 down. A 300-pixel
            // panel holds 10 per row, so label 23 goes to (84, 36). A panel narrower than 28 still
            // gets one label per row.
            int perRow = Math.Max(1, panel.ClientSize.Width / 28);
            for (int i = 0; i < SectionCounter; i++)
            {
                lblSecCtl[i].Location = new Point((i % perRow) * 28, (i / perRow) * 18);
            }
        }

        /// <summary>Reloads QSOList from the log file.</summary>
        public static void LoadLog()
        {
            QSOList.QSOlist = LogFile.Load(Variables.LogFile);
            CCounter = QSOList.QSOlist.Count;
            // The ternary avoids Max, which throws on an empty list.
            LastLoadedPrimaryKeyNumberIncrement = CCounter == 0 ? 0 : QSOList.QSOlist.Max(q => q.fldPrimaryKey);
        }

        public static readonly string[] Bands = { "160", "80", "40", "20", "15", "10", "6", "2", "1.25", "70" };

        public static int WorkedCountries()
        {
            return QSOList.QSOlist.Select(q => q.fldCountryWorked).Where(c => c != "").Distinct().Count();
        }

        public static int WorkedProvinces()
        {
            // Only values listed in lblSecAbbr are counted.
            return QSOList.QSOlist.Select(q => q.fldSPCNum).Where(lblSecAbbr.Contains).Distinct().Count();
        }

        /// <summary>The band (as the band field holds it) of a frequency in MHz, or "" outside the bands.</summary>
        public static string BandFromFrequency(double mhz)
        {
            // Row i holds the inclusive lower and upper MHz edges of Bands[i], so the two must
            // stay in the same order. For example, 14.2 falls in row 3 and gives "20", and 7.3
            // still gives "40".
            double[,] edges = { { 1.8, 2 }, { 3.5, 4 }, { 7, 7.3 }, { 14, 14.35 }, { 21, 21.45 }, { 28, 29.7 }, { 50, 54 }, { 144, 148 }, { 222, 225 }, { 420, 450 } };
            for (int i = 0; i < Bands.Length; i++)
            {
                if (mhz >= edges[i, 0] && mhz <= edges[i, 1])
                {
                    return Bands[i];
                }
            }
            return "";
        }

        /// <summary>Initial great-circle bearing in degrees, 0 to 360, from the first point to the second.</summary>
        public static double Bearing(double lat1, double lon1, double lat2, double lon2)
        {
            double r = Math.PI / 180.0;
            double dLon = (lon2 - lon1) * r;
            double y = Math.Sin(dLon) * Math.Cos(lat2 * r);
            double x = Math.Cos(lat1 * r) * Math.Sin(lat2 * r) - Math.Sin(lat1 * r) * Math.Cos(lat2 * r) * Math.Cos(dLon);
            // Atan2 gives -180 to 180 degrees, and adding 360 then taking the remainder maps that
            // to 0 up to 360. For example, from 0,0 to 0,90, y is 1 and x is 0, so the bearing is
            // 90.
            return (Math.Atan2(y, x) / r + 360.0) % 360.0;
        }

        /// <summary>
        /// Runs when the cursor enters the received report: the country, zones and bearing of the
        /// call, its earlier contacts (a dupe on this band and mode class), and the exchange from
        /// the call history.
        /// </summary>
        public static void SecondFieldEntry(Form f, TextBox call, Label dialogue, Label possibleDupes, Label small)
        {
            Form1 form = (Form1)f;
            if (call.TextLength == 0)
            {
                return;
            }
            Country country = CountryList.Lookup(call.Text);
            if (country == null)
            {
                form.txtEntryCountryWorked.Text = "";
                small.Text = "No country found for " + call.Text;
                // The bare label also stops LabelBearingLongPath from toggling a stale bearing.
                form.lblFormBearing.Text = "Bearing:";
            }
            else
            {
                form.txtEntryCountryWorked.Text = country.Name;
                ClearNoCountryMessage(small);
                // Zones typed by hand stay; zones an earlier lookup filled give way to this call's.
                if (form.txtEntryCQZone.TextLength == 0 || form.txtEntryCQZone.Text == filledCQZone)
                {
                    form.txtEntryCQZone.Text = filledCQZone = country.CQZone.ToString();
                }
                if (form.txtEntryITUz.TextLength == 0 || form.txtEntryITUz.Text == filledITUZone)
                {
                    form.txtEntryITUz.Text = filledITUZone = country.ITUZone.ToString();
                }
                shortPathBearing = Math.Round(Bearing(Variables.StationLatitude, Variables.StationLongitude, country.Latitude, country.Longitude));
                showingLongPath = false;
                form.lblFormBearing.Text = "Bearing: " + shortPathBearing;
            }
            // Matching is exact on the call text. Every earlier contact is listed, but only one on
            // the current band and in the current mode's class marks a dupe.
            List<VariablesQSORecord> earlier = QSOList.QSOlist.Where(q => q.fldCall == call.Text).ToList();
            possibleDupes.Text = string.Join(", ", earlier.Select(q => q.fldCall + " " + q.fldBand + " " + q.fldMode));
            if (earlier.Any(q => q.fldBand == Variables.currentBand && q.fldModeContest == RigInterface.PH_CWorDig(Variables.currentMode)))
            {
                dialogue.Text = "DUPE";
            }
            else if (dialogue.Text == "DUPE")
            {
                dialogue.Text = "";
            }
            // History fills the exchange only when it is empty, so typed text is never
            // overwritten.
            if (form.txtEntrySpcNum.TextLength == 0 && CallHistory.ContainsKey(call.Text))
            {
                form.txtEntrySpcNum.Text = CallHistory[call.Text];
            }
        }

        public static void ClearNoCountryMessage(Label small)
        {
            if (small.Text.StartsWith("No country found"))
            {
                small.Text = "";
            }
        }

        /// <summary>Each click switches the bearing between the short and the long path.</summary>
        public static void LabelBearingLongPath(Label l)
        {
            if (shortPathBearing == null || l.Text == "Bearing:")
            {
                return;
            }
            showingLongPath = !showingLongPath;
            // The long path points the opposite way: a short path of 250 shows 70.
            l.Text = "Bearing: " + (showingLongPath ? (shortPathBearing + 180.0) % 360.0 : shortPathBearing);
        }

        /// <summary>Reads CALL,VALUE lines (# lines are comments). Gives the count loaded, or -1 for a missing file.</summary>
        public static int LoadCallHistory(string path)
        {
            if (!File.Exists(path))
            {
                return -1;
            }
            // Splitting with a limit of 2 keeps later commas in the value, so "ABC , MI,2" maps
            // ABC to "MI,2". Keys are trimmed and upper-cased, and for a repeated call the first
            // line wins.
            CallHistory = File.ReadLines(path).Where(line => !line.StartsWith("#") && line.Contains(","))
                .Select(line => line.Split(new[] { ',' }, 2)).GroupBy(p => p[0].Trim().ToUpper()).ToDictionary(g => g.Key, g => g.First()[1].Trim());
            return CallHistory.Count;
        }

        public static double OperatingMinutesNow()
        {
            return TotalOperatingMinutes + (OpTimeStarted == null ? 0.0 : (DateTime.UtcNow - OpTimeStarted.Value).TotalMinutes);
        }

        public static void UpdateOpTimeClockFromUserAnswer()
        {
            string response = ((int)OperatingMinutesNow()).ToString();
            InputBox.Display("Operating Time", "Please enter the total operating time in minutes.", ref response);
            int minutes;
            // NumberStyles.None accepts digits only. Cancel returns empty text, which fails to
            // parse and leaves the time unchanged.
            if (int.TryParse(response, NumberStyles.None, CultureInfo.InvariantCulture, out minutes))
            {
                TotalOperatingMinutes = minutes;
                if (OpTimeStarted != null)
                {
                    // A running clock restarts from now, because the minutes already run are part
                    // of the entered total.
                    OpTimeStarted = DateTime.UtcNow;
                }
            }
        }

        /// <summary>Sends the last logged contact to the DX cluster as a spot.</summary>
        public static void SpotLast(Label l)
        {
            if (!DXCluster.Connected)
            {
                l.Text = "Not connected to a DX cluster.";
                return;
            }
            if (QSOList.QSOlist.Count == 0)
            {
                l.Text = "There is no contact to spot.";
                return;
            }
            VariablesQSORecord last = QSOList.QSOlist[QSOList.QSOlist.Count - 1];
            double mhz;
            double.TryParse(last.fldFrequency, NumberStyles.Float, CultureInfo.InvariantCulture, out mhz);
            // The frequency field is in MHz and the spot is in kHz with one decimal: "14.025"
            // becomes "DX 14025.0" followed by the call.
            DXCluster.Send("DX " + (mhz * 1000.0).ToString("0.0", CultureInfo.InvariantCulture) + " " + last.fldCall);
            l.Text = "Spotted " + last.fldCall + ".";
        }
    }
}
