/*
 * Keeps per-band, per-mode sets of worked multiplier values in shared static lists and keeps the
 * form's multiplier display in step with them. AddToList and AddSingleToList sort each incoming
 * value by length into a DX list (four or more characters, or exactly USA) or a Sections list
 * (shorter values), skipping duplicates; AddSingleToList also passes new DX values to a list box.
 * Before a list is chosen, band and mode go through DetermineBandValueForProperMultiplier and
 * DetermineModeValueForProperMultiplier, and every call here passes method 2, which keeps the band
 * and turns the mode into PH. RefreshListboxForCurrentBand rebuilds a list box from the DX lists,
 * ColorSectionsOnLoad and ColorSectionsSingle color the section labels held by MainWorker from the
 * Sections lists, and TotalMultipliers adds up the DX and Sections counts. ClearMultiplierLists
 * empties all 90 lists, so this state lasts across calls until that method runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalleDor
{
    /// <summary>
    /// Every member is static, so all callers share one set of lists and each method reads or
    /// changes that shared state rather than anything held per instance.
    /// </summary>
    class OtherMultiplierLists
    {
        //ALL OF THESE ARE FOR OTHER MULTIPLIERS LIKE SECTIONS, COUNTIES AND DXCC
        public static List<String> OtherMultipliersDX160PH = new List<string>();
        /// <summary>
        /// Each list is picked by kind (DX, Sections, Counties), band and mode in its field name.
        /// The band string 1.25 maps to the fields with 125 in their name. Band strings are matched
        /// exactly, so 160, 80, 40, 20, 15, 10, 6, 2, 1.25 and 70 must arrive in that form.
        /// </summary>
        public static List<String> OtherMultipliersDX80PH = new List<string>();
        public static List<String> OtherMultipliersDX40PH = new List<string>();
        public static List<String> OtherMultipliersDX20PH = new List<string>();
        public static List<String> OtherMultipliersDX15PH = new List<string>();
        public static List<String> OtherMultipliersDX10PH = new List<string>();
        public static List<String> OtherMultipliersDX6PH = new List<string>();
        public static List<String> OtherMultipliersDX2PH = new List<string>();
        public static List<String> OtherMultipliersDX125PH = new List<string>();
        public static List<String> OtherMultipliersDX70PH = new List<string>();

        /// <summary>
        /// CW lists for the same ten bands, chosen when the normalized mode compares equal to CW.
        /// </summary>
        public static List<String> OtherMultipliersDX160CW = new List<string>();
        public static List<String> OtherMultipliersDX80CW = new List<string>();
        public static List<String> OtherMultipliersDX40CW= new List<string>();
        public static List<String> OtherMultipliersDX20CW = new List<string>();
        public static List<String> OtherMultipliersDX15CW = new List<string>();
        public static List<String> OtherMultipliersDX10CW = new List<string>();
        public static List<String> OtherMultipliersDX6CW = new List<string>();
        public static List<String> OtherMultipliersDX2CW = new List<string>();
        public static List<String> OtherMultipliersDX125CW = new List<string>();
        public static List<String> OtherMultipliersDX70CW = new List<string>();

        /// <summary>
        /// DIG lists for the same ten bands, chosen when the normalized mode compares equal to DIG.
        /// </summary>
        public static List<String> OtherMultipliersDX160DIG = new List<string>();
        public static List<String> OtherMultipliersDX80DIG = new List<string>();
        public static List<String> OtherMultipliersDX40DIG = new List<string>();
        public static List<String> OtherMultipliersDX20DIG = new List<string>();
        public static List<String> OtherMultipliersDX15DIG = new List<string>();
        public static List<String> OtherMultipliersDX10DIG = new List<string>();
        public static List<String> OtherMultipliersDX6DIG = new List<string>();
        public static List<String> OtherMultipliersDX2DIG = new List<string>();
        public static List<String> OtherMultipliersDX125DIG = new List<string>();
        public static List<String> OtherMultipliersDX70DIG = new List<string>();

        /// <summary>
        /// Sections lists take values of one to three characters other than USA from AddToList, and
        /// two or three characters from AddSingleToList. ColorSectionsOnLoad reads them to color
        /// labels, and TotalMultipliers counts them.
        /// </summary>
        public static List<String> OtherMultipliersSections160PH = new List<string>();
        public static List<String> OtherMultipliersSections80PH = new List<string>();
        public static List<String> OtherMultipliersSections40PH = new List<string>();
        public static List<String> OtherMultipliersSections20PH = new List<string>();
        public static List<String> OtherMultipliersSections15PH = new List<string>();
        public static List<String> OtherMultipliersSections10PH = new List<string>();
        public static List<String> OtherMultipliersSections6PH = new List<string>();
        public static List<String> OtherMultipliersSections2PH = new List<string>();
        public static List<String> OtherMultipliersSections125PH = new List<string>();
        public static List<String> OtherMultipliersSections70PH = new List<string>();

        /// <summary>
        /// CW Sections lists, laid out band by band like the PH group above.
        /// </summary>
        public static List<String> OtherMultipliersSections160CW = new List<string>();
        public static List<String> OtherMultipliersSections80CW = new List<string>();
        public static List<String> OtherMultipliersSections40CW = new List<string>();
        public static List<String> OtherMultipliersSections20CW = new List<string>();
        public static List<String> OtherMultipliersSections15CW = new List<string>();
        public static List<String> OtherMultipliersSections10CW = new List<string>();
        public static List<String> OtherMultipliersSections6CW = new List<string>();
        public static List<String> OtherMultipliersSections2CW = new List<string>();
        public static List<String> OtherMultipliersSections125CW = new List<string>();
        public static List<String> OtherMultipliersSections70CW = new List<string>();

        /// <summary>
        /// DIG Sections lists, the last of the Sections groups that TotalMultipliers adds up.
        /// </summary>
        public static List<String> OtherMultipliersSections160DIG = new List<string>();
        public static List<String> OtherMultipliersSections80DIG = new List<string>();
        public static List<String> OtherMultipliersSections40DIG = new List<string>();
        public static List<String> OtherMultipliersSections20DIG = new List<string>();
        public static List<String> OtherMultipliersSections15DIG = new List<string>();
        public static List<String> OtherMultipliersSections10DIG = new List<string>();
        public static List<String> OtherMultipliersSections6DIG = new List<string>();
        public static List<String> OtherMultipliersSections2DIG = new List<string>();
        public static List<String> OtherMultipliersSections125DIG = new List<string>();
        public static List<String> OtherMultipliersSections70DIG = new List<string>();

        /// <summary>
        /// Counties lists for the same band and mode grid; ClearMultiplierLists empties them, and
        /// TotalMultipliers does not include them in its sum.
        /// </summary>
        public static List<String> OtherMultipliersCounties160PH = new List<string>();
        public static List<String> OtherMultipliersCounties80PH = new List<string>();
        public static List<String> OtherMultipliersCounties40PH = new List<string>();
        public static List<String> OtherMultipliersCounties20PH = new List<string>();
        public static List<String> OtherMultipliersCounties15PH = new List<string>();
        public static List<String> OtherMultipliersCounties10PH = new List<string>();
        public static List<String> OtherMultipliersCounties6PH = new List<string>();
        public static List<String> OtherMultipliersCounties2PH = new List<string>();
        public static List<String> OtherMultipliersCounties125PH = new List<string>();
        public static List<String> OtherMultipliersCounties70PH = new List<string>();

        /// <summary>
        /// CW Counties lists, cleared with the rest by ClearMultiplierLists.
        /// </summary>
        public static List<String> OtherMultipliersCounties160CW = new List<string>();
        public static List<String> OtherMultipliersCounties80CW = new List<string>();
        public static List<String> OtherMultipliersCounties40CW = new List<string>();
        public static List<String> OtherMultipliersCounties20CW = new List<string>();
        public static List<String> OtherMultipliersCounties15CW = new List<string>();
        public static List<String> OtherMultipliersCounties10CW = new List<string>();
        public static List<String> OtherMultipliersCounties6CW = new List<string>();
        public static List<String> OtherMultipliersCounties2CW = new List<string>();
        public static List<String> OtherMultipliersCounties125CW = new List<string>();
        public static List<String> OtherMultipliersCounties70CW = new List<string>();

        /// <summary>
        /// DIG Counties lists, the last group in the grid of 90 lists.
        /// </summary>
        public static List<String> OtherMultipliersCounties160DIG = new List<string>();
        public static List<String> OtherMultipliersCounties80DIG = new List<string>();
        public static List<String> OtherMultipliersCounties40DIG = new List<string>();
        public static List<String> OtherMultipliersCounties20DIG = new List<string>();
        public static List<String> OtherMultipliersCounties15DIG = new List<string>();
        public static List<String> OtherMultipliersCounties10DIG = new List<string>();
        public static List<String> OtherMultipliersCounties6DIG = new List<string>();
        public static List<String> OtherMultipliersCounties2DIG = new List<string>();
        public static List<String> OtherMultipliersCounties125DIG = new List<string>();
        public static List<String> OtherMultipliersCounties70DIG = new List<string>();

        //FUNCTIONS TO CLEAR ALL LISTS
        public static void ClearMultiplierLists()
        {
            // Calls Clear on each of the 90 lists, three modes per band at a time. The list
            // objects themselves stay in place, so any code holding one of these references sees
            // the same list, now empty. Without this call, the Add methods keep adding to what is
            // already stored, and a value already present is skipped rather than counted again.
            OtherMultipliersDX160PH.Clear();
            OtherMultipliersDX160CW.Clear();
            OtherMultipliersDX160DIG.Clear();
            OtherMultipliersDX80PH.Clear();
            OtherMultipliersDX80CW.Clear();
            OtherMultipliersDX80DIG.Clear();
            OtherMultipliersDX40PH.Clear();
            OtherMultipliersDX40CW.Clear();
            OtherMultipliersDX40DIG.Clear();
            OtherMultipliersDX20PH.Clear();
            OtherMultipliersDX20CW.Clear();
            OtherMultipliersDX20DIG.Clear();
            OtherMultipliersDX15PH.Clear();
            OtherMultipliersDX15CW.Clear();
            OtherMultipliersDX15DIG.Clear();
            OtherMultipliersDX10PH.Clear();
            OtherMultipliersDX10CW.Clear();
            OtherMultipliersDX10DIG.Clear();
            OtherMultipliersDX6PH.Clear();
            OtherMultipliersDX6CW.Clear();
            OtherMultipliersDX6DIG.Clear();
            OtherMultipliersDX2PH.Clear();
            OtherMultipliersDX2CW.Clear();
            OtherMultipliersDX2DIG.Clear();
            OtherMultipliersDX125PH.Clear();
            OtherMultipliersDX125CW.Clear();
            OtherMultipliersDX125DIG.Clear();
            OtherMultipliersDX70PH.Clear();
            OtherMultipliersDX70CW.Clear();
            OtherMultipliersDX70DIG.Clear();
            // The DX lists are finished at this point; the Sections lists follow in the same band
            // order, 160 down to 70.
            OtherMultipliersSections160PH.Clear();
            OtherMultipliersSections160CW.Clear();
            OtherMultipliersSections160DIG.Clear();
            OtherMultipliersSections80PH.Clear();
            OtherMultipliersSections80CW.Clear();
            OtherMultipliersSections80DIG.Clear();
            OtherMultipliersSections40PH.Clear();
            OtherMultipliersSections40CW.Clear();
            OtherMultipliersSections40DIG.Clear();
            OtherMultipliersSections20PH.Clear();
            OtherMultipliersSections20CW.Clear();
            OtherMultipliersSections20DIG.Clear();
            OtherMultipliersSections15PH.Clear();
            OtherMultipliersSections15CW.Clear();
            OtherMultipliersSections15DIG.Clear();
            OtherMultipliersSections10PH.Clear();
            OtherMultipliersSections10CW.Clear();
            OtherMultipliersSections10DIG.Clear();
            OtherMultipliersSections6PH.Clear();
            OtherMultipliersSections6CW.Clear();
            OtherMultipliersSections6DIG.Clear();
            OtherMultipliersSections2PH.Clear();
            OtherMultipliersSections2CW.Clear();
            OtherMultipliersSections2DIG.Clear();
            OtherMultipliersSections125PH.Clear();
            OtherMultipliersSections125CW.Clear();
            OtherMultipliersSections125DIG.Clear();
            OtherMultipliersSections70PH.Clear();
            OtherMultipliersSections70CW.Clear();
            OtherMultipliersSections70DIG.Clear();
            // Counties lists come last. TotalMultipliers and ColorSectionsOnLoad read only the DX
            // and Sections lists, so emptying these does not change what they produce.
            OtherMultipliersCounties160PH.Clear();
            OtherMultipliersCounties160CW.Clear();
            OtherMultipliersCounties160DIG.Clear();
            OtherMultipliersCounties80PH.Clear();
            OtherMultipliersCounties80CW.Clear();
            OtherMultipliersCounties80DIG.Clear();
            OtherMultipliersCounties40PH.Clear();
            OtherMultipliersCounties40CW.Clear();
            OtherMultipliersCounties40DIG.Clear();
            OtherMultipliersCounties20PH.Clear();
            OtherMultipliersCounties20CW.Clear();
            OtherMultipliersCounties20DIG.Clear();
            OtherMultipliersCounties15PH.Clear();
            OtherMultipliersCounties15CW.Clear();
            OtherMultipliersCounties15DIG.Clear();
            OtherMultipliersCounties10PH.Clear();
            OtherMultipliersCounties10CW.Clear();
            OtherMultipliersCounties10DIG.Clear();
            OtherMultipliersCounties6PH.Clear();
            OtherMultipliersCounties6CW.Clear();
            OtherMultipliersCounties6DIG.Clear();
            OtherMultipliersCounties2PH.Clear();
            OtherMultipliersCounties2CW.Clear();
            OtherMultipliersCounties2DIG.Clear();
            OtherMultipliersCounties125PH.Clear();
            OtherMultipliersCounties125CW.Clear();
            OtherMultipliersCounties125DIG.Clear();
            OtherMultipliersCounties70PH.Clear();
            OtherMultipliersCounties70CW.Clear();
            OtherMultipliersCounties70DIG.Clear();
        }

        //FUNCTION TO ADD SECTIONS OR DXCC TO THE VARIOUS LISTS - SKIPS VALUES ALREADY IN THE LIST
        public static void AddToList(string band, string mode, string value)
        {
            // A value of exactly DX is dropped before any list is touched, so it is stored neither
            // as a DX entry nor as a section. Null and empty values fail both later checks and
            // also change nothing. For any other value, at most one of the two blocks below runs:
            // they split on length, and USA is pulled into the first and excluded from the second.
            if (value == "DX")
                return;

            //HANDLES DXCC ONLY - ALL COUNTIES, SECTIONS, PROVINCES UNDER 4 CHARS SO THAT SETS THE CUTOFF POINT
            if (value != null && (value.Length > 3 || value == "USA"))
            {
                // With method 2, the band helper returns the band unchanged and the mode helper
                // returns PH whatever mode is passed. For example, band 20 with mode CW lands in
                // OtherMultipliersDX20PH. Both parameters are overwritten here, so the branches
                // below compare against the normalized values, not the caller's.
                band = DetermineBandValueForProperMultiplier(band, mode, 2);
                // Order matters: the band is worked out first, using the caller's original mode.
                // Once mode has been overwritten with PH, the band helper would see PH instead.
                // Method 2 ignores mode when picking the band, so here the result is the same
                // either way.
                mode = DetermineModeValueForProperMultiplier(mode, 2);

                // Each band block checks the normalized mode and adds the value only when Contains
                // finds it missing, so each list behaves as a set. Contains scans the list from
                // the start, so each call costs more as more values are stored for that band and
                // mode.
                if (band == "160")
                {
                    if (mode == "PH")
                    {
                        // Example: adding ABCD on band 160 twice leaves one ABCD in
                        // OtherMultipliersDX160PH, because the second call finds it already
                        // present and adds nothing.
                        if (!OtherMultipliersDX160PH.Contains(value))
                            OtherMultipliersDX160PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX160CW.Contains(value))
                            OtherMultipliersDX160CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX160DIG.Contains(value))
                            OtherMultipliersDX160DIG.Add(value);
                    }
                }

                // The band blocks are separate if statements rather than else-if, but band holds
                // one string, so at most one block matches. A band string outside the ten listed,
                // such as 17, matches none, and the value is not stored anywhere.
                if (band == "80")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX80PH.Contains(value))
                            OtherMultipliersDX80PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX80CW.Contains(value))
                            OtherMultipliersDX80CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX80DIG.Contains(value))
                            OtherMultipliersDX80DIG.Add(value);
                    }
                }

                if (band == "40")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX40PH.Contains(value))
                            OtherMultipliersDX40PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX40CW.Contains(value))
                            OtherMultipliersDX40CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX40DIG.Contains(value))
                            OtherMultipliersDX40DIG.Add(value);
                    }
                }

                if (band == "20")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX20PH.Contains(value))
                            OtherMultipliersDX20PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX20CW.Contains(value))
                            OtherMultipliersDX20CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX20DIG.Contains(value))
                            OtherMultipliersDX20DIG.Add(value);
                    }
                }

                // Example: a five-character value on band 15 with mode DIG is normalized to mode
                // PH and stored in OtherMultipliersDX15PH.
                if (band == "15")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX15PH.Contains(value))
                            OtherMultipliersDX15PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX15CW.Contains(value))
                            OtherMultipliersDX15CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX15DIG.Contains(value))
                            OtherMultipliersDX15DIG.Add(value);
                    }
                }

                if (band == "10")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX10PH.Contains(value))
                            OtherMultipliersDX10PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX10CW.Contains(value))
                            OtherMultipliersDX10CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX10DIG.Contains(value))
                            OtherMultipliersDX10DIG.Add(value);
                    }
                }

                // Band 6 is matched as the one-character string 6; a band string such as 6m
                // matches no block here.
                if (band == "6")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX6PH.Contains(value))
                            OtherMultipliersDX6PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX6CW.Contains(value))
                            OtherMultipliersDX6CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX6DIG.Contains(value))
                            OtherMultipliersDX6DIG.Add(value);
                    }
                }

                if (band == "2")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX2PH.Contains(value))
                            OtherMultipliersDX2PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX2CW.Contains(value))
                            OtherMultipliersDX2CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX2DIG.Contains(value))
                            OtherMultipliersDX2DIG.Add(value);
                    }
                }

                // The band must be the string 1.25 with the dot. It selects the lists with 125 in
                // their name.
                if (band == "1.25")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX125PH.Contains(value))
                            OtherMultipliersDX125PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX125CW.Contains(value))
                            OtherMultipliersDX125CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX125DIG.Contains(value))
                            OtherMultipliersDX125DIG.Add(value);
                    }
                }

                // Band 70 is the last DX block. After it, control moves on to the Sections test,
                // which is false for any value that came in here because its length is over three
                // or it is USA.
                if (band == "70")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersDX70PH.Contains(value))
                            OtherMultipliersDX70PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersDX70CW.Contains(value))
                            OtherMultipliersDX70CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersDX70DIG.Contains(value))
                            OtherMultipliersDX70DIG.Add(value);
                    }
                }

            }
            //SECTIONS AND PROVINCES - UNDER 4 CHARS, USA IS HANDLED AS DXCC ABOVE
            if (value != null && value.Length > 0 && value.Length < 4 && value != "USA")
            {
                // Only values of one to three characters other than USA get here. Example: XYZ on
                // band 40 goes to OtherMultipliersSections40PH, while USA, also three characters,
                // has already been stored as DX above. The DX block cannot have run for a value
                // that reaches this point, so band and mode still hold the caller's values and are
                // normalized here for the first time.
                band = DetermineBandValueForProperMultiplier(band, mode, 2);
                mode = DetermineModeValueForProperMultiplier(mode, 2);

                // Same band-by-band layout as the DX part, with the Sections lists as targets;
                // these are the lists ColorSectionsOnLoad walks to color labels.
                if (band == "160")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections160PH.Contains(value))
                            OtherMultipliersSections160PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections160CW.Contains(value))
                            OtherMultipliersSections160CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections160DIG.Contains(value))
                            OtherMultipliersSections160DIG.Add(value);
                    }
                }

                if (band == "80")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections80PH.Contains(value))
                            OtherMultipliersSections80PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections80CW.Contains(value))
                            OtherMultipliersSections80CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections80DIG.Contains(value))
                            OtherMultipliersSections80DIG.Add(value);
                    }
                }

                // Example: AB on band 40 with mode CW is stored in OtherMultipliersSections40PH
                // after normalization.
                if (band == "40")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections40PH.Contains(value))
                            OtherMultipliersSections40PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections40CW.Contains(value))
                            OtherMultipliersSections40CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections40DIG.Contains(value))
                            OtherMultipliersSections40DIG.Add(value);
                    }
                }

                if (band == "20")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections20PH.Contains(value))
                            OtherMultipliersSections20PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections20CW.Contains(value))
                            OtherMultipliersSections20CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections20DIG.Contains(value))
                            OtherMultipliersSections20DIG.Add(value);
                    }
                }

                if (band == "15")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections15PH.Contains(value))
                            OtherMultipliersSections15PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections15CW.Contains(value))
                            OtherMultipliersSections15CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections15DIG.Contains(value))
                            OtherMultipliersSections15DIG.Add(value);
                    }
                }

                if (band == "10")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections10PH.Contains(value))
                            OtherMultipliersSections10PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections10CW.Contains(value))
                            OtherMultipliersSections10CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections10DIG.Contains(value))
                            OtherMultipliersSections10DIG.Add(value);
                    }
                }

                // A single character such as K passes this method's length test (above zero) and
                // is stored; AddSingleToList needs at least two characters and would not store it.
                if (band == "6")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections6PH.Contains(value))
                            OtherMultipliersSections6PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections6CW.Contains(value))
                            OtherMultipliersSections6CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections6DIG.Contains(value))
                            OtherMultipliersSections6DIG.Add(value);
                    }
                }

                if (band == "2")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections2PH.Contains(value))
                            OtherMultipliersSections2PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections2CW.Contains(value))
                            OtherMultipliersSections2CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections2DIG.Contains(value))
                            OtherMultipliersSections2DIG.Add(value);
                    }
                }

                if (band == "1.25")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections125PH.Contains(value))
                            OtherMultipliersSections125PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections125CW.Contains(value))
                            OtherMultipliersSections125CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections125DIG.Contains(value))
                            OtherMultipliersSections125DIG.Add(value);
                    }
                }

                // Last Sections block. An unrecognised band string leaves the value out of every
                // Sections list, as it does in the DX part.
                if (band == "70")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections70PH.Contains(value))
                            OtherMultipliersSections70PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections70CW.Contains(value))
                            OtherMultipliersSections70CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections70DIG.Contains(value))
                            OtherMultipliersSections70DIG.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Works like AddToList but also updates a list box: when a DX value is new to its list, it
        /// is passed with f and l to FormFunctions.SetAddTextListboxItem, while section values are
        /// stored without any list box call. The section cutoff also differs: only two- and
        /// three-character values qualify, so a one-character value is stored nowhere.
        /// </summary>
        public static void AddSingleToList(string band, string mode, string value, Form f, ListBox l)
        {
            // Same DX guard as AddToList: nothing is stored and nothing is sent to the list box
            // for it.
            if (value == "DX")
                return;

            //HANDLES DXCC ONLY - ALL COUNTIES, SECTIONS, PROVINCES UNDER 4 CHARS SO THAT SETS THE CUTOFF POINT
            if (value != null)
            {
                // Example: ABCD (four characters) or USA take this path; AB does not and falls
                // through to the section check below. Null has already been ruled out by the
                // enclosing check, so reading Length cannot throw here.
                if (value.Length > 3 || value == "USA")
                {
                    // Same normalization as AddToList: the band passes through unchanged and
                    // method 2 forces the mode to PH, so the list chosen matches the one AddToList
                    // would use for the same input.
                    band = DetermineBandValueForProperMultiplier(band, mode, 2);
                    mode = DetermineModeValueForProperMultiplier(mode, 2);

                    if (band == "160")
                    {
                        if (mode == "PH")
                        {
                            // The list box call sits inside the Contains check, so a repeated
                            // value neither grows the list nor reaches the list box helper again.
                            // The list is updated first and the box second, for new values only.
                            if (!OtherMultipliersDX160PH.Contains(value))
                            {
                                OtherMultipliersDX160PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX160CW.Contains(value))
                            {
                                OtherMultipliersDX160CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX160DIG.Contains(value))
                            {
                                OtherMultipliersDX160DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    // Example: ABCD on band 80 arriving twice gives one entry in
                    // OtherMultipliersDX80PH and one call to the list box helper.
                    if (band == "80")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX80PH.Contains(value))
                            {
                                OtherMultipliersDX80PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX80CW.Contains(value))
                            {
                                OtherMultipliersDX80CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX80DIG.Contains(value))
                            {
                                OtherMultipliersDX80DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "40")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX40PH.Contains(value))
                            {
                                OtherMultipliersDX40PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX40CW.Contains(value))
                            {
                                OtherMultipliersDX40CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX40DIG.Contains(value))
                            {
                                OtherMultipliersDX40DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "20")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX20PH.Contains(value))
                            {
                                OtherMultipliersDX20PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX20CW.Contains(value))
                            {
                                OtherMultipliersDX20CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX20DIG.Contains(value))
                            {
                                OtherMultipliersDX20DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "15")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX15PH.Contains(value))
                            {
                                OtherMultipliersDX15PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX15CW.Contains(value))
                            {
                                OtherMultipliersDX15PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX15PH.Contains(value))
                            {
                                OtherMultipliersDX15PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "10")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX10PH.Contains(value))
                            {
                                OtherMultipliersDX10PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX10CW.Contains(value))
                            {
                                OtherMultipliersDX10CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX10DIG.Contains(value))
                            {
                                OtherMultipliersDX10DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "6")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX6PH.Contains(value))
                            {
                                OtherMultipliersDX6PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX6CW.Contains(value))
                            {
                                OtherMultipliersDX6CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX6DIG.Contains(value))
                            {
                                OtherMultipliersDX6DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    if (band == "2")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX2PH.Contains(value))
                            {
                                OtherMultipliersDX2PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX2CW.Contains(value))
                            {
                                OtherMultipliersDX2CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX2DIG.Contains(value))
                            {
                                OtherMultipliersDX2DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    // Band key 1.25 selects the lists with 125 in their name here too.
                    if (band == "1.25")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX125PH.Contains(value))
                            {
                                OtherMultipliersDX125PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX125CW.Contains(value))
                            {
                                OtherMultipliersDX125CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX125DIG.Contains(value))
                            {
                                OtherMultipliersDX125DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                    // Band 70 is the last DX block; a band string not among the ten leaves the
                    // value unstored and the list box untouched.
                    if (band == "70")
                    {
                        if (mode == "PH")
                        {
                            if (!OtherMultipliersDX70PH.Contains(value))
                            {
                                OtherMultipliersDX70PH.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "CW")
                        {
                            if (!OtherMultipliersDX70CW.Contains(value))
                            {
                                OtherMultipliersDX70CW.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }

                        if (mode == "DIG")
                        {
                            if (!OtherMultipliersDX70DIG.Contains(value))
                            {
                                OtherMultipliersDX70DIG.Add(value);
                                FormFunctions.SetAddTextListboxItem(f, l, value);
                            }
                        }
                    }

                }
            }
            //SECTIONS AND PROVINCES - USA IS HANDLED AS DXCC ABOVE
            if (value != null && value.Length > 1 && value.Length < 4 && value != "USA")
            {
                // Sections path for values of length two or three other than USA. These are added
                // without a list box call, so the box passed in only ever receives DX values from
                // this method.
                band = DetermineBandValueForProperMultiplier(band, mode, 2);
                mode = DetermineModeValueForProperMultiplier(mode, 2);

                // Example: XY on band 160 goes to OtherMultipliersSections160PH; X alone has
                // already been stopped by the length check above.
                if (band == "160")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections160PH.Contains(value))
                            OtherMultipliersSections160PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections160CW.Contains(value))
                            OtherMultipliersSections160CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections160DIG.Contains(value))
                            OtherMultipliersSections160DIG.Add(value);
                    }
                }

                if (band == "80")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections80PH.Contains(value))
                            OtherMultipliersSections80PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections80CW.Contains(value))
                            OtherMultipliersSections80CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections80DIG.Contains(value))
                            OtherMultipliersSections80DIG.Add(value);
                    }
                }

                if (band == "40")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections40PH.Contains(value))
                            OtherMultipliersSections40PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections40CW.Contains(value))
                            OtherMultipliersSections40CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections40DIG.Contains(value))
                            OtherMultipliersSections40DIG.Add(value);
                    }
                }

                if (band == "20")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections20PH.Contains(value))
                            OtherMultipliersSections20PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections20CW.Contains(value))
                            OtherMultipliersSections20CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections20DIG.Contains(value))
                            OtherMultipliersSections20DIG.Add(value);
                    }
                }

                if (band == "15")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections15PH.Contains(value))
                            OtherMultipliersSections15PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections15CW.Contains(value))
                            OtherMultipliersSections15CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections15DIG.Contains(value))
                            OtherMultipliersSections15DIG.Add(value);
                    }
                }

                if (band == "10")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections10PH.Contains(value))
                            OtherMultipliersSections10PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections10CW.Contains(value))
                            OtherMultipliersSections10CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections10DIG.Contains(value))
                            OtherMultipliersSections10DIG.Add(value);
                    }
                }

                if (band == "6")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections6PH.Contains(value))
                            OtherMultipliersSections6PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections6CW.Contains(value))
                            OtherMultipliersSections6CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections6DIG.Contains(value))
                            OtherMultipliersSections6DIG.Add(value);
                    }
                }

                if (band == "2")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections2PH.Contains(value))
                            OtherMultipliersSections2PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections2CW.Contains(value))
                            OtherMultipliersSections2CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections2DIG.Contains(value))
                            OtherMultipliersSections2DIG.Add(value);
                    }
                }

                if (band == "1.25")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections125PH.Contains(value))
                            OtherMultipliersSections125PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections125CW.Contains(value))
                            OtherMultipliersSections125CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections125DIG.Contains(value))
                            OtherMultipliersSections125DIG.Add(value);
                    }
                }

                // As in the DX part, an unrecognised band string stores nothing in any Sections
                // list.
                if (band == "70")
                {
                    if (mode == "PH")
                    {
                        if (!OtherMultipliersSections70PH.Contains(value))
                            OtherMultipliersSections70PH.Add(value);
                    }

                    if (mode == "CW")
                    {
                        if (!OtherMultipliersSections70CW.Contains(value))
                            OtherMultipliersSections70CW.Add(value);
                    }

                    if (mode == "DIG")
                    {
                        if (!OtherMultipliersSections70DIG.Contains(value))
                            OtherMultipliersSections70DIG.Add(value);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list box so that it shows the DX values stored for one band, after the same
        /// method-2 normalization used by the Add methods. Sections values are not put in the box.
        /// </summary>
        public static void RefreshListboxForCurrentBand(Form f, ListBox l, string band, string mode)
        {
            // Normalized as in the Add methods, so the box reads the PH list of the band whatever
            // mode is passed in, which is the list where AddSingleToList stored the values.
            band = DetermineBandValueForProperMultiplier(band, mode, 2);
            mode = DetermineModeValueForProperMultiplier(mode, 2);

            // Clearing first is what makes this a refresh: without it, switching from band 20 to
            // 40 would add the 40 values after the 20 values still in the box. The clear runs
            // before the band check, so an unrecognised band leaves the box empty.
            FormFunctions.SetClearAllListboxTextItems(f, l);

            if (band == "160")
            {
                if (mode == "PH")
                {
                    // Items are added in list order. Within this class the lists are only appended
                    // to, so that order is the order in which values were first stored.
                    foreach (var values in OtherMultipliersDX160PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX160CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX160DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "80")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX80PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX80CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX80DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            // An empty list adds nothing, leaving the box in the cleared state set above.
            if (band == "40")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX40PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX40CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX40DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "20")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX20PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX20CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX20DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "15")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX15PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX15CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX15DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "10")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX10PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX10CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX10DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "6")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX6PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX6CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX6DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }


            if (band == "2")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX2PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX2CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX2DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            // Band key 1.25 reads the lists with 125 in their name, matching where the Add methods
            // stored them.
            if (band == "1.25")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX125PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX125CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX125DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }

            if (band == "70")
            {
                if (mode == "PH")
                {
                    foreach (var values in OtherMultipliersDX70PH)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }

                if (mode == "CW")
                {
                    foreach (var values in OtherMultipliersDX70CW)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);

                    }
                }

                if (mode == "DIG")
                {
                    foreach (var values in OtherMultipliersDX70DIG)
                    {
                        FormFunctions.SetAddTextListboxItem(f, l, values);
                    }
                }
            }
        }





        /// <summary>
        /// Walks the first MainWorker.SectionCounter entries of MainWorker.lblSecCtl and sets each
        /// to Variables.MultiplierColorRemaining, passing the form's BackColor as the other color.
        /// SectionCounter must not exceed the length of lblSecCtl, or indexing throws.
        /// </summary>
        public static void ResetSectionColors(Form f)
        {
            // SectionCounter sets the loop bound, not the array length, so only that many labels
            // from the start are reset; a counter of zero resets none.
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorRemaining, f.BackColor);
            }
        }

        /// <summary>
        /// Redraws the section labels for the current band: every label goes back to the remaining
        /// color, then each value in that band's Sections list is colored as worked through
        /// ColorSectionsSingle.
        /// </summary>
        public static void ColorSectionsOnLoad(Form f)
        {
            // The reset has to come first; otherwise labels colored as worked on an earlier band
            // would keep that color on a band where they have not been worked.
            ResetSectionColors(f);

            // Band and mode come from shared state in Variables rather than from parameters. The
            // mode string is passed through RigInterface.PH_CWorDig before normalization; with
            // method 2 the band comes back unchanged and the mode becomes PH.
            var band = DetermineBandValueForProperMultiplier(Variables.currentBand, RigInterface.PH_CWorDig(Variables.currentMode), 2);
            var mode = DetermineModeValueForProperMultiplier(RigInterface.PH_CWorDig(Variables.currentMode), 2);

            // A switch instead of the if chains used elsewhere. A band outside the ten cases
            // matches no case and leaves every label in the remaining color set by the reset.
            switch (band)
            {
                case "160":
                    if (mode == "PH")
                    {
                        // ColorSectionsSingle runs once per stored value. Example: if
                        // Sections160PH holds AB and CD, two label scans run, each coloring at
                        // most one label.
                        foreach (var val in OtherMultipliersSections160PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections160CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections160DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "80":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections80PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections80CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections80DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "40":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections40PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections40CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections40DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "20":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections20PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections20CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections20DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "15":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections15PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections15CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections15DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "10":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections10PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections10CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections10DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "6":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections6PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections6CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections6DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "2":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections2PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections2CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections2DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                // Case 1.25 reads the Sections lists with 125 in their name, the same key the Add
                // methods store under.
                case "1.25":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections125PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections125CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections125DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
                case "70":
                    if (mode == "PH")
                    {
                        foreach (var val in OtherMultipliersSections70PH)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "CW")
                    {
                        foreach (var val in OtherMultipliersSections70CW)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    if (mode == "DIG")
                    {
                        foreach (var val in OtherMultipliersSections70DIG)
                        {
                            ColorSectionsSingle(f, val);
                        }
                    }
                    break;
            }
        }

        //used when add new dxpedition call or just new source and separate from ON LOAD FUNCTION
        public static void ColorSectionsSingle(Form f, string section)
        {
            // Scans MainWorker.lblSecAbbr, which is read in step with lblSecCtl: the label at the
            // matching index is the one colored. A section with no matching abbreviation colors
            // nothing.
            for (int i = 0; i < MainWorker.SectionCounter; i++)
            {
                // The test is exact, case-sensitive string equality, so ab does not match AB.
                if (section == MainWorker.lblSecAbbr[i])
                {
                    // Labels already in the worked color are skipped, so a section that arrives
                    // again causes no further color call.
                    if (MainWorker.lblSecCtl[i].ForeColor != Variables.MultiplierColorWorked)
                        FormFunctions.SetNewControlColor(f, MainWorker.lblSecCtl[i], Variables.MultiplierColorWorked, f.BackColor);
                    // Returning on the first match means only the earliest index with that
                    // abbreviation is colored, even if a later entry carries the same
                    // abbreviation.
                    return; //EXIT FOR LOOP SO AVOID 2 sections (U AND UR AND ONLY WANT TO but abbr - see what I mean?)
                }
            }
        }

        /// <summary>
        /// Adds up the Count of all 30 Sections lists and all 30 DX lists across every band and
        /// mode; the Counties lists are not part of the sum. Example: Sections20PH with 5 values,
        /// DX20PH with 3 and DX40PH with 2 give 5 + 3 + 2 = 10.
        /// </summary>
        public static int TotalMultipliers()
        {
            int TotalDXCCs = 0;
            int TotalDX = 0;
            // TotalMults collects the Sections counts below, and TotalDXCCs collects the DX
            // counts.
            int TotalMults = 0;

            //TOTALS PH
            TotalMults = (OtherMultipliersSections160PH.Count() +
                OtherMultipliersSections80PH.Count() +
                OtherMultipliersSections40PH.Count() +
                OtherMultipliersSections20PH.Count() +
                OtherMultipliersSections15PH.Count() +
                OtherMultipliersSections10PH.Count() +
                OtherMultipliersSections6PH.Count() +
                OtherMultipliersSections2PH.Count() +
                OtherMultipliersSections125PH.Count() +
                OtherMultipliersSections70PH.Count());

            //TOTALS CW
            TotalMults += (OtherMultipliersSections160CW.Count() +
                OtherMultipliersSections80CW.Count() +
                OtherMultipliersSections40CW.Count() +
                OtherMultipliersSections20CW.Count() +
                OtherMultipliersSections15CW.Count() +
                OtherMultipliersSections10CW.Count() +
                OtherMultipliersSections6CW.Count() +
                OtherMultipliersSections2CW.Count() +
                OtherMultipliersSections125CW.Count() +
                OtherMultipliersSections70CW.Count());

            //TOTALS DIG
            TotalMults += (OtherMultipliersSections160DIG.Count() +
               OtherMultipliersSections80DIG.Count() +
               OtherMultipliersSections40DIG.Count() +
               OtherMultipliersSections20DIG.Count() +
               OtherMultipliersSections15DIG.Count() +
               OtherMultipliersSections10DIG.Count() +
               OtherMultipliersSections6DIG.Count() +
               OtherMultipliersSections2DIG.Count() +
               OtherMultipliersSections125DIG.Count() +
               OtherMultipliersSections70DIG.Count());

            //TOTALS PH
            TotalDXCCs += (OtherMultipliersDX160PH.Count() +
               OtherMultipliersDX80PH.Count() +
               OtherMultipliersDX40PH.Count() +
               OtherMultipliersDX20PH.Count() +
               OtherMultipliersDX15PH.Count() +
               OtherMultipliersDX10PH.Count() +
               OtherMultipliersDX6PH.Count() +
               OtherMultipliersDX2PH.Count() +
               OtherMultipliersDX125PH.Count() +
               OtherMultipliersDX70PH.Count());

            //TOTALS CW
            TotalDXCCs += (OtherMultipliersDX160CW.Count() +
                OtherMultipliersDX80CW.Count() +
                OtherMultipliersDX40CW.Count() +
                OtherMultipliersDX20CW.Count() +
                OtherMultipliersDX15CW.Count() +
                OtherMultipliersDX10CW.Count() +
                OtherMultipliersDX6CW.Count() +
                OtherMultipliersDX2CW.Count() +
                OtherMultipliersDX125CW.Count() +
                OtherMultipliersDX70CW.Count());

            //TOTALS DIG
            TotalDXCCs += (OtherMultipliersDX160DIG.Count() +
               OtherMultipliersDX80DIG.Count() +
               OtherMultipliersDX40DIG.Count() +
               OtherMultipliersDX20DIG.Count() +
               OtherMultipliersDX15DIG.Count() +
               OtherMultipliersDX10DIG.Count() +
               OtherMultipliersDX6DIG.Count() +
               OtherMultipliersDX2DIG.Count() +
               OtherMultipliersDX125DIG.Count() +
               OtherMultipliersDX70DIG.Count());

            // A value stored on two bands, or in two modes of one band, is counted once per list,
            // so the total counts band and mode pairs rather than distinct values. Example: ABCD
            // stored on both 20 and 40 adds 2.
            int TotalMultipliers = TotalDXCCs + TotalMults + TotalDX;
            return TotalMultipliers;
        }

        /// <summary>
        /// Picks the band key under which a value is stored or looked up, based on
        /// MultiplierMethod. Methods below 2 fold everything into 160, so all bands share one list;
        /// 2 and 4 keep the band; 3 picks the band by mode; any other value falls back to 160.
        /// Every caller in this file passes 2.
        /// </summary>
        static string DetermineBandValueForProperMultiplier(string band, string mode, int MultiplierMethod)
        {
            //AS DEFAULT, SET TO 160M SO WHEN CHANGE IT TO 20PH IT DOESNT CLEAR THE LIST FROM THE OTHER MODES... THIS WILL FIX THAT
            if (MultiplierMethod < 2)      //COUNTIES AND SECTIONS ARE CUMULATIVE...PHONE AND CW.. CANNOT CHECK PROPAGATION
                return "160";

            // Example: band 20 with method 2 returns 20, so each band keeps its own list.
            if ((MultiplierMethod == 2) || (MultiplierMethod == 4))    //DXCC is cumulative so if it's new no matter the MODE
                return band;

            // Method 3 ignores the band and uses one band key per mode: CW gives 160, PH gives 80,
            // and anything else, including DIG or null, gives 40. Example: band 10 with mode DIG
            // gives 40.
            if (MultiplierMethod == 3)    // IARU
            {
                if (mode == "CW") //if cW, set to 160m when filling dictionary so cumulative on first query
                    return "160";
                else if (mode == "PH") //if PH, set to 80m when filling dictionary so cumulative on first query
                    return "80";
                else   //if DIG, set to 40m
                    return "40";
            }

            // Reached only for MultiplierMethod 5 and above, which get the same 160 key as methods
            // below 2.
            return "160";
        }

        /// <summary>
        /// Methods 1 and 2 store every mode under PH, so PH, CW and DIG values share one list per
        /// band; any other method, including 3 and 4, returns the mode unchanged. Example: mode CW
        /// with method 2 gives PH, and with method 4 it stays CW.
        /// </summary>
        static string DetermineModeValueForProperMultiplier(string mode, int MultiplierMethod)
        {
            if ((MultiplierMethod == 1) || (MultiplierMethod == 2)) //counties and sections are cumulative...phone and cw.. cannot check propagation
                return "PH";

            return mode;     //any other method keeps the mode as is
        }
    }
}
