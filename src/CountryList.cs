/*
 * Parses a country file into Country records plus two lookup tables, one keyed by whole calls and
 * one by prefixes, and answers call lookups against them. Load clears and rebuilds all of this
 * shared static state. Until Load has run, Lookup returns null for every call, and a second Load
 * replaces the earlier data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ZalleDor
{
    public class Country
    {
        public string Name, Continent, Prefix;
        public int CQZone, ITUZone;
        public double Latitude, Longitude;
    }

    /// <summary>
    /// The countries of a cty.dat country file. Longitude is kept east positive (the file gives
    /// west as positive).
    /// </summary>
    static class CountryList
    {
        public static string[] countryNameUnique = new string[0];
        public static int countryCounterUnique = 0;
        public static List<Country> Countries = new List<Country>();
        static Dictionary<string, Country> prefixes = new Dictionary<string, Country>();
        static Dictionary<string, Country> wholeCalls = new Dictionary<string, Country>();

        public static void Load(string path)
        {
            Countries.Clear();
            prefixes.Clear();
            wholeCalls.Clear();
            foreach (string record in File.ReadAllText(path).Split(';'))
            {
                // The limit of nine pieces keeps any colons in the alias list inside parts[8].
                // Shorter fragments are skipped, such as whitespace after the last semicolon. A
                // non-numeric zone or coordinate makes Parse throw, which leaves the lists partly
                // filled.
                string[] parts = record.Split(new[] { ':' }, 9);
                if (parts.Length < 9)
                {
                    continue;
                }
                Country country = new Country
                {
                    Name = parts[0].Trim(),
                    CQZone = int.Parse(parts[1].Trim()),
                    ITUZone = int.Parse(parts[2].Trim()),
                    Continent = parts[3].Trim(),
                    Latitude = double.Parse(parts[4].Trim(), CultureInfo.InvariantCulture),
                    Longitude = -double.Parse(parts[5].Trim(), CultureInfo.InvariantCulture),
                    Prefix = parts[7].Trim().TrimStart('*')
                };
                Countries.Add(country);
                foreach (string alias in parts[8].Split(','))
                {
                    // Zone, position, continent and time overrides are dropped.
                    string name = Regex.Replace(alias, @"\(.*?\)|\[.*?\]|<.*?>|\{.*?\}|~.*?~|\s", "");
                    if (name.StartsWith("="))
                    {
                        // Keys are overwritten, so when a whole call or prefix appears in several
                        // records, the last record in the file wins.
                        wholeCalls[name.Substring(1)] = country;
                    }
                    else if (name.Length > 0)
                    {
                        prefixes[name] = country;
                    }
                }
            }
            // Distinct keeps each name once, in the order it first appears.
            countryNameUnique = Countries.Select(c => c.Name).Distinct().ToArray();
            countryCounterUnique = countryNameUnique.Length;
        }

        /// <summary>A whole-call entry first, else the longest matching prefix; null when none matches.</summary>
        public static Country Lookup(string call)
        {
            // Case and surrounding spaces are ignored. A call that is empty after trimming skips
            // the loop and gives null.
            call = call.ToUpper().Trim();
            if (wholeCalls.ContainsKey(call))
            {
                return wholeCalls[call];
            }
            // The longest prefix is tried first. With "AB1CD", the keys "AB1CD", "AB1C", "AB1" and
            // so on are tried, so "AB1" wins over "AB".
            for (int length = call.Length; length > 0; length--)
            {
                if (prefixes.ContainsKey(call.Substring(0, length)))
                {
                    return prefixes[call.Substring(0, length)];
                }
            }
            return null;
        }
    }
}
