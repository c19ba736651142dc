using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>A bar for each band with the DX spots received on it.</summary>
    class frmDXSpottingGraph2 : ToolWindow
    {
        public frmDXSpottingGraph2() : base("DX spots per band", 600, 340)
        {
            ResizeRedraw = true;
        }

        public static List<KeyValuePair<string, int>> SpotsPerBand()
        {
            List<string> bands;
            lock (DXCluster.Spots)
            {
                bands = DXCluster.Spots.Select(s => MainWorker.BandFromFrequency(double.Parse(s.Frequency, CultureInfo.InvariantCulture) / 1000.0)).ToList();
            }
            return MainWorker.Bands.Where(bands.Contains).Select(b => new KeyValuePair<string, int>(b, bands.Count(x => x == b))).ToList();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawBars(e.Graphics, new Rectangle(10, 10, ClientSize.Width - 20, ClientSize.Height - 50), SpotsPerBand(), Font);
        }
    }
}
