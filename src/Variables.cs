/*
 * Holds program-wide settings in static fields and saves a listed subset of them, fields of other
 * classes included, to an XML file. Reflection resolves each listed name to a public static field.
 * Saving writes one element per field as invariant-culture text, and loading converts each element
 * back to the field's type, so a saved file reads back through the same list. LoadSettings first
 * gives LogFile a default path so that a stored value can still replace it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace ZalleDor
{
    /// <summary>
    /// Program-wide values. Those named in SettingNames are read from and written to
    /// Settings.xml in MainWorker.userPathSettings, one element per value.
    /// </summary>
    static class Variables
    {
        /// <summary>
        /// Not in SettingNames, so it is not saved and starts empty on each run.
        /// </summary>
        public static string userPasswordStatus = "";
        public static string RSTDefaultCW = "599";
        public static string RSTDefaultPH = "59";
        public static string RSTDefaultDIG = "599";
        public static bool RecordRST = true;
        public static bool LeapOverRSTFields = false;
        public static string currentBand = "20";
        public static string currentMode = "CW";
        /// <summary>
        /// The two multiplier colours are not saved, so they return to these defaults on each run.
        /// </summary>
        public static Color MultiplierColorWorked = Color.Green;
        public static Color MultiplierColorRemaining = Color.Red;
        public static bool BearingAsCompassPoint = false;
        public static double userFormSize = 1.0;
        public static string StationCall = "";
        public static double StationLatitude = 0.0;
        public static double StationLongitude = 0.0;
        public static string CountryFile = "/usr/share/hamradio-files/cty.dat";
        public static string LogFile = "";
        public static string HistoryFile = "/usr/share/hamradio-files/WAG_call_history.txt";
        public static bool VoiceNavigation = false;
        public static string ClusterAddress = "";
        public static int ClusterPort = 0;
        public static bool APIServerOn = false;
        public static int APIServerPort = 1100;
        public static string APITransferAddress = "127.0.0.1";
        public static int APITransferPort = 1100;
        public static string ScoreSiteURL = "http://127.0.0.1:8088/";

        // Each entry is "Class.field"; the element in Settings.xml carries the field's name.
        static readonly string[] SettingNames =
        {
            "Variables.RSTDefaultCW", "Variables.RSTDefaultPH", "Variables.RSTDefaultDIG", "Variables.RecordRST", "Variables.LeapOverRSTFields",
            "Variables.currentBand", "Variables.currentMode", "Variables.BearingAsCompassPoint", "Variables.userFormSize", "Variables.StationCall",
            "Variables.StationLatitude", "Variables.StationLongitude", "Variables.CountryFile", "Variables.LogFile", "Variables.HistoryFile",
            "Variables.VoiceNavigation", "Variables.ClusterAddress", "Variables.ClusterPort", "Variables.APIServerOn", "Variables.APIServerPort",
            "Variables.APITransferAddress", "Variables.APITransferPort", "Variables.ScoreSiteURL", "MainWorker.TotalOperatingMinutes",
            "NetworkLogging.TCPNetworkLogging", "NetworkLogging.TCPNetworkClient", "NetworkLogging.ServerAddress", "NetworkLogging.Port",
            "NetworkBandAndChat.thisClientName", "SuperCheckPartial.SCPEnabled", "SuperCheckPartial.showResultsOnSeperateForm",
            "SuperCheckPartial.SCPFile", "CW.Message", "CW.Speed", "CW.RepeatOn", "CW.RepeatDelay"
        };

        /// <summary>
        /// Joined with a backslash, so the path uses the Windows separator.
        /// </summary>
        static string SettingsFile { get { return MainWorker.userPathSettings + "\\Settings.xml"; } }

        /// <summary>
        /// "CW.Speed" gives the public static field Speed of ZalleDor.CW; the part before the dot
        /// names a type in this namespace.
        /// </summary>
        static FieldInfo Setting(string name)
        {
            string[] parts = name.Split('.');
            return Type.GetType("ZalleDor." + parts[0]).GetField(parts[1], BindingFlags.Public | BindingFlags.Static);
        }

        public static void LoadSettings()
        {
            // Set before the file is read, so a LogFile stored in it still overrides this default
            // in the settings folder.
            if (LogFile == "")
            {
                LogFile = Path.Combine(MainWorker.userPathSettings, "ContestLog.db");
            }
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            // Elements are matched by field name alone, without the class part, so each listed
            // field name must be unique.
            XElement root = XDocument.Load(SettingsFile).Root;
            foreach (string name in SettingNames)
            {
                FieldInfo field = Setting(name);
                XElement element = root.Element(field.Name);
                try
                {
                    if (element != null)
                    {
                        // Invariant culture lets a latitude saved as 51.5 read back the same under
                        // any locale. A missing element leaves the field as it was.
                        field.SetValue(null, Convert.ChangeType(element.Value, field.FieldType, CultureInfo.InvariantCulture));
                    }
                }
                catch (FormatException)
                {
                    // A value that does not parse keeps its default.
                }
            }
        }

        public static void SaveSettings()
        {
            // Rewrites the whole file with every listed field each time. Booleans come out as True
            // or False, which ChangeType reads back on load.
            new XDocument(new XElement("Settings", SettingNames.Select(name => Setting(name)).Select(field =>
                new XElement(field.Name, Convert.ToString(field.GetValue(null), CultureInfo.InvariantCulture))))).Save(SettingsFile);
        }
    }
}
