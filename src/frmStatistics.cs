/*
 * Builds a fixed-width text report for the moment the window opens: contacts by band and contest
 * mode class, with a total row, then countries, provinces and the multiplier total. It is shown
 * read-only in a monospaced box.
 */
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Contacts per band and mode class, countries, provinces and the total multipliers.</summary>
    class frmStatistics : ToolWindow
    {
        public frmStatistics() : base("Statistics", 420, 400)
        {
            Add(new TextBox { Multiline = true, ReadOnly = true, Font = new Font(FontFamily.GenericMonospace, 10), Text = Report() }, 10, 10, 400, 340);
        }

        public static string Report()
        {
            string[] classes = { "CW", "PH", "DIG" };
            // Padded to fixed widths so the columns line up in the monospaced font: the band is
            // left-aligned in 6 characters and the counts are right-aligned.
            StringBuilder text = new StringBuilder(string.Format("{0,-6}{1,6}{2,6}{3,6}{4,8}\r\n", "Band", "CW", "PH", "DIG", "Total"));
            foreach (string band in MainWorker.Bands.Concat(new[] { "Total" }))
            {
                // The Total row matches every band. A contact whose mode class is not CW, PH or
                // DIG falls in no column.
                int[] counts = classes.Select(c => QSOList.QSOlist.Count(q => (band == "Total" || q.fldBand == band) && q.fldModeContest == c)).ToArray();
                text.AppendFormat("{0,-6}{1,6}{2,6}{3,6}{4,8}\r\n", band, counts[0], counts[1], counts[2], counts.Sum());
            }
            text.AppendFormat("\r\nCountries worked: {0}\r\nProvinces worked: {1}\r\nTotal multipliers: {2}\r\n", MainWorker.WorkedCountries(), MainWorker.WorkedProvinces(), OtherMultiplierLists.TotalMultipliers());
            return text.ToString();
        }
    }
}
