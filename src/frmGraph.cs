using System.Collections.Generic;
using System.Linq;

namespace ZalleDor
{
    /// <summary>A bar for each UTC hour of the log with its contacts.</summary>
    class frmGraph : BarGraphWindow
    {
        public frmGraph() : base("Contacts per hour (UTC)", 700, 360, Hours)
        {
        }

        public static List<KeyValuePair<string, int>> Hours()
        {
            return QSOList.QSOlist.GroupBy(q => q.fldDateStr + " " + (q.fldTimeOnStr.Length >= 2 ? q.fldTimeOnStr.Substring(0, 2) : "")).OrderBy(g => g.Key)
                .Select(g => new KeyValuePair<string, int>(g.Key.Substring(g.Key.Length - 2) + "h", g.Count())).ToList();
        }
    }
}
