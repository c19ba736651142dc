using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A bar for each UTC hour of the log with its contacts.</summary>
    class frmGraph : ToolWindow
    {
        public frmGraph() : base("Contacts per hour (UTC)", 700, 360)
        {
            ResizeRedraw = true;
        }

        public static List<KeyValuePair<string, int>> Hours()
        {
            return QSOList.QSOlist.GroupBy(q => q.fldDateStr + " " + (q.fldTimeOnStr.Length >= 2 ? q.fldTimeOnStr.Substring(0, 2) : "")).OrderBy(g => g.Key)
                .Select(g => new KeyValuePair<string, int>(g.Key.Substring(g.Key.Length - 2) + "h", g.Count())).ToList();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawBars(e.Graphics, new Rectangle(10, 10, ClientSize.Width - 20, ClientSize.Height - 50), Hours(), Font);
        }
    }
}
