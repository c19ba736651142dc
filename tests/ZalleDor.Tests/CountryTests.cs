/*
 * xUnit tests of the country lookup and of what the entry form derives from it: country, CQ and
 * ITU zones, bearing from the station's position, dupe warnings, worked lists and province label
 * colours per band, new-multiplier flags, and the province label layout after a resize. Most run
 * inside UI.Run on a form from UI.NewForm, with contacts logged through UI.Log. The bearing and
 * compass-point checks call static methods directly.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class CountryTests
    {
        [Fact]
        public void EnteringTheReportFillsCountryZonesBearingAndDupes()
        {
            UI.Run(() =>
            {
                // The station is set to latitude 45.5, longitude 9.2 with numeric bearings, so the
                // bearing label is expected in degrees.
                Form1 form = UI.NewForm(() => { Variables.StationLatitude = 45.5; Variables.StationLongitude = 9.2; Variables.BearingAsCompassPoint = false; });
                UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                form.txtEntryCall.Text = "DL1ABC";
                // Entering the RST box triggers the lookup for the call typed above; its handler
                // is invoked by name.
                UI.Invoke(form, "txtEntryRSTR_Enter", form.txtEntryRSTR, EventArgs.Empty);
                Assert.Equal(new[] { "Fed. Rep. of Germany", "14", "28" }, new[] { form.txtEntryCountryWorked.Text, form.txtEntryCQZone.Text, form.txtEntryITUz.Text });
                // The expected bearing toward Germany is 5 degrees. Each click on the label is
                // expected to add 180 (5 becomes 185) and then go back.
                Assert.Equal("Bearing: 5", form.lblFormBearing.Text);
                Assert.Equal("DUPE", form.lblDialogue.Text);
                // DL1ABC was already logged on 20 CW, so the possible-duplicates line lists that
                // call, band and mode.
                Assert.Equal("DL1ABC 20 CW", form.lblPossibleDuplicates.Text);
                UI.Invoke(form, "lblFormBearing_Click", form.lblFormBearing, EventArgs.Empty);
                Assert.Equal("Bearing: 185", form.lblFormBearing.Text);
                UI.Invoke(form, "lblFormBearing_Click", form.lblFormBearing, EventArgs.Empty);
                Assert.Equal("Bearing: 5", form.lblFormBearing.Text);
                form.txtEntryCall.Text = "JA1ABD";
                UI.Invoke(form, "txtEntryRSTR_Enter", form.txtEntryRSTR, EventArgs.Empty);
                // A call not worked before leaves the dialogue empty instead of showing DUPE.
                Assert.Equal(new[] { "Japan", "25", "45", "" }, new[] { form.txtEntryCountryWorked.Text, form.txtEntryCQZone.Text, form.txtEntryITUz.Text, form.lblDialogue.Text });
                Variables.BearingAsCompassPoint = true;
                // With the compass option on, setting the label text directly is expected to turn
                // 45 into NE.
                form.lblFormBearing.Text = "Bearing: 45";
                Assert.Equal("Bearing: NE", form.lblFormBearing.Text);
                Variables.BearingAsCompassPoint = false;
                form.btnClear.PerformClick();
                form.txtEntryCall.Text = "Q9ZZZ";
                // An unknown prefix gives no country. The call is expected to appear in the small
                // dialogue line, and the bearing label is expected to stay without a number even
                // after a click.
                UI.Invoke(form, "txtEntryRSTR_Enter", form.txtEntryRSTR, EventArgs.Empty);
                Assert.Equal("", form.txtEntryCountryWorked.Text);
                Assert.Contains("Q9ZZZ", form.lblSmallDialogue.Text);
                UI.Invoke(form, "lblFormBearing_Click", form.lblFormBearing, EventArgs.Empty);
                Assert.Equal("Bearing:", form.lblFormBearing.Text);
                form.btnClear.PerformClick();
                // Clear is expected to empty the small dialogue line as well.
                Assert.Equal("", form.lblSmallDialogue.Text);
            });
        }

        [Fact]
        public void LookupTakesAWholeCallFirstThenTheLongestPrefix()
        {
            UI.Run(() =>
            {
                UI.NewForm();
                // IS0ABC and II0C give Sardinia, IG9A gives African Italy, and I2ABC gives Italy.
                // A whole call or a longer prefix must therefore win over the single letter I.
                Assert.Equal("Sardinia", CountryList.Lookup("IS0ABC").Name);
                Assert.Equal("Italy", CountryList.Lookup("I2ABC").Name);
                Assert.Equal("Sardinia", CountryList.Lookup("II0C").Name);
                Assert.Equal("African Italy", CountryList.Lookup("IG9A").Name);
                Assert.Equal(12.58, CountryList.Lookup("I2ABC").Longitude);
                // Equal first and last indexes mean Italy appears only once in countryNameUnique.
                Assert.Equal(Array.IndexOf(CountryList.countryNameUnique, "Italy"), Array.LastIndexOf(CountryList.countryNameUnique, "Italy"));
            });
        }

        [Fact]
        public void BearingsAndCompassPoints()
        {
            // The arguments are latitude and longitude of each end, in that order. Going east
            // along the equator gives 90, and going north along one meridian gives 0.
            Assert.Equal(90.0, Math.Round(MainWorker.Bearing(0, 0, 0, 10)));
            Assert.Equal(0.0, Math.Round(MainWorker.Bearing(10, 20, 50, 20)));
            // 355 gives N rather than NNW, so each point covers a 22.5-degree sector centred on
            // its direction. For example, 200 lies in SSW (191.25 to 213.75) and 340 in NNW
            // (326.25 to 348.75).
            Assert.Equal(new[] { "N", "NE", "SSW", "NNW", "N" }, new[] { 0.0, 45, 200, 340, 355 }.Select(MiscellaneousFunctions.ConvertBearingToLetters));
        }

        [Fact]
        public void WorkedListsAndProvinceColoursFollowTheBand()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                // The DX label is expected to count the countries worked on the current band.
                Assert.Equal("DX - 1", form.lblDXList.Text);
                Assert.Contains("Fed. Rep. of Germany", form.lstCountryWorked.Items.Cast<string>());
                UI.Log(form, "I2XYZ", "20", "CW", "MI", "Italy");
                Label mi = MainWorker.lblSecCtl[Array.IndexOf(MainWorker.lblSecAbbr, "MI")];
                Assert.Equal(Variables.MultiplierColorWorked, mi.ForeColor);
                form.txtEntryBand.Text = "40";
                // Leaving the band box set to 40 is expected to recount for 40, showing no DX, and
                // to colour MI as remaining.
                UI.Invoke(form, "txtEntryBandMode_Leave", form.txtEntryBand, EventArgs.Empty);
                Assert.Equal(new object[] { "DX - 0", Variables.MultiplierColorRemaining }, new object[] { form.lblDXList.Text, mi.ForeColor });
                form.txtEntryFrequency.Text = "14.2";
                // Leaving the frequency box with 14.2 is expected to set the band back to 20 and
                // restore the count and colour for 20.
                UI.Invoke(form, "txtEntryBandMode_Leave", form.txtEntryFrequency, EventArgs.Empty);
                Assert.Equal(new object[] { "20", "DX - 1", Variables.MultiplierColorWorked }, new object[] { form.txtEntryBand.Text, form.lblDXList.Text, mi.ForeColor });
                OtherMultiplierLists.AddToList("20", "CW", "USA");
                // USA is expected in the DX list for 20 and not in the sections list.
                Assert.Equal(new[] { true, false }, new[] { OtherMultiplierLists.OtherMultipliersDX20PH.Contains("USA"), OtherMultiplierLists.OtherMultipliersSections20PH.Contains("USA") });
            });
        }

        [Fact]
        public void NewLabelsShowOnlyForUnworkedMultipliers()
        {
            UI.Run(() =>
            {
                Form1 form = UI.NewForm();
                UI.Log(form, "I2XYZ", "20", "CW", "MI", "Italy");
                UI.Log(form, "DL1ABC", "20", "CW", "001", "Fed. Rep. of Germany");
                // Each input is paired with whether the New label should show. MI is already
                // worked, while RM is expected to show; ZZ, a number and a worked country are not.
                // Japan in this box does show.
                string[] inputs = { "MI", "RM", "ZZ", "25", "Fed. Rep. of Germany", "Japan" };
                bool[] shown = { false, true, false, false, false, true };
                for (int i = 0; i < inputs.Length; i++)
                {
                    form.txtEntrySpcNum.Text = inputs[i];
                    // The input is passed as the assertion message, so a failure names the entry
                    // that caused it.
                    Assert.True(shown[i] == form.lblNew.Visible, inputs[i]);
                }
                form.txtEntryCountryWorked.Text = "Japan";
                Assert.True(form.lblNew2.Visible);
                // ITALY in capitals is expected to match the worked Italy, so the check ignores
                // case.
                form.txtEntryCountryWorked.Text = "ITALY";
                Assert.False(form.lblNew2.Visible);
            });
        }

        [Fact]
        public void ResizePlacesTheProvinceLabelsAgain()
        {
            UI.Run(() =>
            {
                // A size factor of 1.0 starts the form from its default layout.
                Form1 form = UI.NewForm(() => Variables.userFormSize = 1.0);
                float labelFont = MainWorker.lblSecCtl[0].Font.Size;
                // Shrinking the height to 75% and then growing it to 133% returns to about the
                // first height (0.75 × 1.33 ≈ 1.0). The province label font is expected back at
                // its first size, compared to 0 decimals.
                foreach (int percent in new[] { 75, 133 })
                {
                    UI.Invoke(form, "Form1_ResizeBegin", form, EventArgs.Empty);
                    form.ClientSize = new Size(form.ClientSize.Width, form.ClientSize.Height * percent / 100);
                    UI.Invoke(form, "Form1_ResizeEnd", form, EventArgs.Empty);
                }
                Assert.Equal(labelFont, MainWorker.lblSecCtl[0].Font.Size, 0);
                UI.Invoke(form, "Form1_ResizeBegin", form, EventArgs.Empty);
                Size before = form.pnlSections.Size;
                float font = form.txtEntryCall.Font.Size;
                // Halving only the width is expected to narrow the sections panel and rewrap the
                // labels. The last label should fit inside the panel and sit below 100 pixels,
                // while the entry font stays the same.
                form.ClientSize = new Size(form.ClientSize.Width / 2, form.ClientSize.Height);
                UI.Invoke(form, "Form1_ResizeEnd", form, EventArgs.Empty);
                Assert.True(form.pnlSections.Width < before.Width);
                Assert.Equal(font, form.txtEntryCall.Font.Size);
                Label last = MainWorker.lblSecCtl[MainWorker.SectionCounter - 1];
                Assert.True(last.Right <= form.pnlSections.ClientSize.Width && last.Top > 100);
                // A resize on its own is not expected to mark the column widths for saving.
                Assert.False(form.NeedToSaveColumnWidth);
            });
        }
    }
}
