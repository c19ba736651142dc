/*
 * Opens a small window where the user edits a score-site URL and posts an XML status summary of
 * the log to it, then shows the site's reply text or the failure message. A click first stores the
 * URL in Variables.ScoreSiteURL, then posts Summary() as text/xml. Summary reads the shared QSO
 * list, band list and multiplier totals at the moment of the click.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Posts a summary of the log to a score site and shows its reply.</summary>
    class frmWebContestUploaderOther : ToolWindow
    {
        internal TextBox txtURL, txtReply;
        internal Button btnUpload;

        public frmWebContestUploaderOther() : base("Web upload of contest status", 480, 260)
        {
            Add(new Label { Text = "Score site:" }, 10, 12, 70, 20);
            txtURL = Add(new TextBox { Text = Variables.ScoreSiteURL }, 85, 10, 290, 20);
            btnUpload = Add(new Button { Text = "Upload now" }, 385, 8, 85, 25);
            txtReply = Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical }, 10, 40, 460, 180);
            btnUpload.Click += (s, e) =>
            {
                // Stored before posting, so the edited URL is kept even when the upload fails.
                Variables.ScoreSiteURL = txtURL.Text;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                        txtReply.Text = client.UploadString(txtURL.Text, Summary());
                    }
                }
                catch (Exception ex) when (ex is WebException || ex is ArgumentException)
                {
                    // A WebException or ArgumentException is shown in the reply box instead of
                    // leaving the click handler.
                    txtReply.Text = "The upload failed: " + ex.Message;
                }
            };
        }

        public static string Summary()
        {
            // Only the call sign is XML-escaped; band names and counts go in as they are. Each
            // BAND count matches fldBand exactly against a name in MainWorker.Bands, so a QSO
            // whose band is not in that list counts in QSOS but in no BAND. TIME is UTC, formatted
            // yyyy-MM-dd HH:mm in the invariant culture.
            return "<CONTESTSTATUS><CALL>" + SecurityElement.Escape(Variables.StationCall) + "</CALL><QSOS>" + QSOList.QSOlist.Count + "</QSOS><BANDS>" +
                string.Concat(MainWorker.Bands.Select(b => "<BAND NAME=\"" + b + "\">" + QSOList.QSOlist.Count(q => q.fldBand == b) + "</BAND>")) +
                "</BANDS><COUNTRIES>" + MainWorker.WorkedCountries() + "</COUNTRIES><PROVINCES>" + MainWorker.WorkedProvinces() + "</PROVINCES><MULTIPLIERS>" +
                OtherMultiplierLists.TotalMultipliers() + "</MULTIPLIERS><TIME>" + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + "</TIME></CONTESTSTATUS>";
        }
    }
}
