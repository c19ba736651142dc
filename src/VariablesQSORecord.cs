/*
 * Holds one logged contact as public string fields and converts it to and from a flat XML
 * fragment. Both directions walk TextFields, which reflection collects, so a new string field
 * joins the fragment with no other change. The integer key is not a string, so it is not carried.
 * ToXml escapes each value, and FromXml finds each element by name and reverses the same five
 * escapes; fields whose element is missing stay empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text.RegularExpressions;

namespace ZalleDor
{
    /// <summary>
    /// One contact. Every string field named fldX is filled from the entry box txtEntryX (case
    /// ignored), is a column of the log file and an element of an API message.
    /// </summary>
    public class VariablesQSORecord
    {
        /// <summary>
        /// Not a string, so it is left out of TextFields and of the XML.
        /// </summary>
        public int fldPrimaryKey;
        public string fldCall = "", fldRSTS = "", fldRSTR = "", fldSPCNum = "", fldBand = "", fldMode = "", fldModeContest = "";
        public string fldFrequency = "", fldCountryWorked = "", fldNameR = "", fldClass = "", fldCQZone = "", fldITUz = "", fldIOTA = "";
        public string fldLightHouse = "", fldOther1 = "", fldOther2 = "", fldOther3 = "", fldOther4 = "", fldOther5 = "", fldOther6 = "";
        public string fldOther7 = "", fldOther8 = "", fldPoints = "", fldPower = "", fldPrecedence = "", fldPrefix = "", fldPropMode = "";
        public string fldQSLConfByR = "", fldQSLConfByS = "", fldQSLR = "", fldQSLS = "", fldQTHGroup = "", fldSatName = "", fldSerialNoR = "";
        public string fldSPC = "", fld1010 = "", fldState = "", fldTimeOff = "", fldCategory = "";
        public string fldDateStr = "", fldTimeOnStr = "", fldComputerName = "";

        /// <summary>The string fields, in declaration order.</summary>
        public static readonly FieldInfo[] TextFields = typeof(VariablesQSORecord).GetFields().Where(f => f.FieldType == typeof(string)).ToArray();

        public string ToXml()
        {
            // Escape replaces & < > " and ' with entities, so a value A&B is written as A&amp;B.
            return string.Concat(TextFields.Select(f => "<" + f.Name + ">" + SecurityElement.Escape((string)f.GetValue(this)) + "</" + f.Name + ">"));
        }

        public static VariablesQSORecord FromXml(string xml)
        {
            VariablesQSORecord qso = new VariablesQSORecord();
            foreach (FieldInfo f in TextFields)
            {
                // The match is non-greedy and runs without Singleline, so the first element of
                // that name wins and a value containing a line break is not matched.
                Match m = Regex.Match(xml, "<" + f.Name + ">(.*?)</" + f.Name + ">");
                if (m.Success)
                {
                    // &amp; is undone last, so &amp;lt; becomes &lt; and not <.
                    f.SetValue(qso, m.Groups[1].Value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&"));
                }
            }
            return qso;
        }
    }

    static class QSOList
    {
        /// <summary>
        /// The in-memory log that the statistics, graph and country windows read.
        /// </summary>
        public static List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();
    }
}
