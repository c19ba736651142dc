/*
 * Graphs DX spots per band. On each paint every spot's frequency is mapped to a band and counted;
 * bands keep the program's band order, and bands with no spots are left out.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZalleDor
{
    /// <summary>A bar for each band with the DX spots received on it.</summary>
    class frmDXSpottingGraph2 : BarGraphWindow
    {
        public frmDXSpottingGraph2() : base("DX spots per band", 600, 340, SpotsPerBand)
        {
        }

        public static List<KeyValuePair<string, int>> SpotsPerBand()
        {
            List<string> bands;
            lock (DXCluster.Spots)
            {
                // Parsed as invariant decimals and divided by 1000 before lookup, so 14025 is
                // looked up as 14.025. The list stays locked while it is read.
                bands = DXCluster.Spots.Select(s => MainWorker.BandFromFrequency(double.Parse(s.Frequency, CultureInfo.InvariantCulture) / 1000.0)).ToList();
            }
            return MainWorker.Bands.Where(bands.Contains).Select(b => new KeyValuePair<string, int>(b, bands.Count(x => x == b))).ToList();
        }
    }
}
