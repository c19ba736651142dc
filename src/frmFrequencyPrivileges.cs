/*
 * Shows each licence class's band privileges from a text file beside the program, and names the
 * classes that may transmit on a typed frequency. Each non-comment line is split on spaces into a
 * band, its class letters and any number of low-high ranges. The rows are read on first use and
 * kept for the life of the program. Every edit of the frequency box reruns ClassesAt.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>The band privileges of each licence class, from FrequencyPrivileges.txt beside the program.</summary>
    class frmFrequencyPrivileges : ToolWindow
    {
        internal TextBox txtFrequency;
        internal Label lblClasses;

        public frmFrequencyPrivileges() : base("Frequency privileges", 460, 520)
        {
            ListView table = Add(new ListView { View = View.Details, FullRowSelect = true }, 10, 10, 440, 400);
            table.Columns.Add("Band", 60);
            table.Columns.Add("Classes", 80);
            table.Columns.Add("kHz", 280);
            // Every range after the first two columns is joined into the third column.
            table.Items.AddRange(Rows().Select(r => new ListViewItem(new[] { r[0], r[1], string.Join(", ", r.Skip(2)) })).ToArray());
            Add(new Label { Text = "Frequency (kHz):" }, 10, 420, 110, 20);
            txtFrequency = Add(new TextBox(), 125, 418, 100, 20);
            lblClasses = Add(new Label(), 10, 445, 440, 20);
            txtFrequency.TextChanged += (s, e) =>
            {
                double khz;
                // Text that does not parse, including an empty box, clears the label.
                lblClasses.Text = double.TryParse(txtFrequency.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out khz) ? "May transmit: " + ClassesAt(khz) : "";
            };
        }

        static string[][] rows;

        /// <summary>The data file's rows, read once.</summary>
        static string[][] Rows()
        {
            return rows ?? (rows = File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrequencyPrivileges.txt"))
                .Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split(' ')).ToArray());
        }

        /// <summary>The classes (letters, in E A G T N order) whose ranges hold the frequency, edges included.</summary>
        public static string ClassesAt(double khz)
        {
            // A row counts when any of its ranges holds the frequency: with 7000-7300, both 7000
            // and 7300 match and 7300.1 does not. Every letter of the class column becomes one
            // class, repeats across rows are dropped, and letters sort by their place in the order
            // string.
            var classes = Rows().Where(r => r.Skip(2).Any(range =>
            {
                double[] edges = range.Split('-').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                return khz >= edges[0] && khz <= edges[1];
            })).SelectMany(r => r[1]).Distinct().OrderBy(c => "EAGTN".IndexOf(c));
            // Joined with single spaces, as in "E A G".
            return string.Join(" ", classes);
        }
    }
}
