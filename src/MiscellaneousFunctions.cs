/*
 * Small helpers for the main window: compass letters for a bearing, the registration line, opening
 * a web address, and the About box.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZalleDor
{
    static class MiscellaneousFunctions
    {
        public const string ProgramName = "FENVIDEX's Italian A.R.I. International DX Contest Log";

        static readonly string[] CompassPoints = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW" };

        public static string ConvertBearingToLetters(double bearing)
        {
            // The double remainder maps any bearing, negatives included, into 0 to 360, and each
            // of the 16 points covers 22.5 degrees. For example, 350 gives 15.56, which rounds to
            // 16 and wraps to N; -10 becomes 350 and is also N.
            return CompassPoints[(int)Math.Round((((bearing % 360.0) + 360.0) % 360.0) / 22.5) % 16];
        }

        public static string RegistrationStatus()
        {
            return Variables.userPasswordStatus == "11.9" ? "Registered to " + Variables.StationCall : "Unregistered - 30 contact limit";
        }

        /// <summary>Hands a web address to the desktop's opener: xdg-open on Linux, the shell on Windows.</summary>
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }

        public static void DisplayHelpAbout()
        {
            MessageBox.Show(ProgramName + "\r\nVersion " + Application.ProductVersion + "\r\n\r\n" + RegistrationStatus(), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
