/*
 * Finds known calls containing a partial call, from a calls file that is read on first use and
 * cached until SCPFile changes.
 */
using System;
using System.IO;
using System.Linq;

namespace ZalleDor
{
    static class SuperCheckPartial
    {
        public static bool SCPEnabled = false;
        public static bool showResultsOnSeperateForm = true;
        public static bool currentlyShowingForm = false;
        public static string SCPFile = "/usr/share/hamradio-files/MASTER.SCP";
        static string[] calls;
        /// <summary>
        /// The path the cache came from; a different SCPFile rereads the file on the next search.
        /// </summary>
        static string loadedFile;

        /// <summary>The known calls that contain the partial call (at most 40), from the calls file (# lines are comments).</summary>
        public static string[] Matches(string partial)
        {
            if (loadedFile != SCPFile)
            {
                // A missing file gives an empty cache, so searches return nothing instead of
                // failing.
                calls = File.Exists(SCPFile) ? File.ReadLines(SCPFile).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Trim()).ToArray() : new string[0];
                loadedFile = SCPFile;
            }
            if (partial.Length == 0)
            {
                return new string[0];
            }
            // Case is ignored and the first 40 in file order are kept; "k1" matches both K1ABC and
            // WK1Z.
            return calls.Where(c => c.IndexOf(partial, StringComparison.OrdinalIgnoreCase) >= 0).Take(40).ToArray();
        }
    }
}
