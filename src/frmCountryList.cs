/*
 * Lists every country from the country list in a six-column table. A country is marked Yes when
 * its name equals the country field of any contact in the log at the moment the window opens.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>Every country of the country file, and whether the log holds a contact with it.</summary>
    class frmCountryList : ToolWindow
    {
        internal ListView list;

        public frmCountryList() : base("Country list", 560, 500)
        {
            list = Add(new ListView { View = View.Details, FullRowSelect = true }, 10, 10, 540, 450);
            foreach (string column in new[] { "Country", "Prefix", "Continent", "CQ", "ITU", "Worked" })
            {
                list.Columns.Add(column, column == "Country" ? 200 : 60);
            }
            // Compared exactly, case included; contacts logged later show only after the window is
            // reopened.
            var worked = QSOList.QSOlist.Select(q => q.fldCountryWorked).ToList();
            list.Items.AddRange(CountryList.Countries.Select(c => new ListViewItem(new[] { c.Name, c.Prefix, c.Continent, c.CQZone.ToString(), c.ITUZone.ToString(), worked.Contains(c.Name) ? "Yes" : "" })).ToArray());
        }
    }
}
