using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IBRenderLib;
using LanteVia.Tools;
using Xunit;
using static LanteVia.Tests.ProgramSession;

namespace LanteVia.Tests
{
    /// <summary>The weather-file parsers and the sky filters that the batch window's schedules rest on.</summary>
    [Collection("Program")]
    public class WeatherTests
    {
        /// <summary>
        /// A small EnergyPlus file for Munich: hourly records (hour 1-24) of January, from day 1 for the given
        /// number of days; direct 500 W/m² from hour 10 to 16, diffuse 100 W/m² from hour 9 to 17, none otherwise.
        /// </summary>
        public static string WriteEpw(string folder, int days, bool withLocation = true)
        {
            var text = new StringBuilder();
            if (withLocation)
                text.Append("LOCATION,Munich,BY,DEU,IWEC,108660,48.13,11.70,1.0,529.0\n");
            text.Append("DESIGN CONDITIONS,0\nTYPICAL/EXTREME PERIODS,0\nGROUND TEMPERATURES,0\nHOLIDAYS/DAYLIGHT SAVINGS,No,0,0,0\n"
                + "COMMENTS 1,test\nCOMMENTS 2,test\nDATA PERIODS,1,1,Data,Saturday, 1/ 1,12/31\n");
            for (int day = 1; day <= days; day++)
                for (int hour = 1; hour <= 24; hour++)
                    text.Append($"2005,1,{day},{hour},60,?,1.0,-2.0,80,95000,0,0,250,0,{(hour >= 10 && hour <= 16 ? 500 : 0)},{(hour >= 9 && hour <= 17 ? 100 : 0)}"
                        + ",0,0,0,0,180,2.0,5,5,20.0,77777,9,999999999,0,0.1,0,0,0.000,0.0,0.0\n");
            string path = Path.Combine(folder, "munich.epw");
            File.WriteAllText(path, text.ToString());
            return path;
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lv-weather-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static List<IBSkyLightParameter> Parse(string file)
        {
            return Ui(() => WeatherFileParser.GetGenSkyAssociateToWeatherFile(file, true));
        }

        [Fact]
        public void EpwAndWeaRecordsBecomeSunlitSkiesOfTheirSite()
        {
            Start();
            string folder = NewFolder();
            var epw = Parse(WriteEpw(folder, 2));
            Assert.Equal(48, epw.Count);
            // EPW hours 1-24 end their hour: the sky is taken at its middle; longitude west-positive, meridian in degrees.
            var noon = epw[12];
            Assert.Equal(new[] { 1, 1, 12, 30 }, new[] { noon.Month, noon.Day, noon.Hour, noon.Minute });
            Assert.Equal(new[] { 48.13f, -11.7f, 500f, 100f }, new[] { noon.Latitude, noon.Longitude, noon.DirectIrradiance, noon.DiffuseIrradiance });
            Assert.Equal(-15, noon.MeridianDegree);
            Assert.Equal("gendaylit 1 1 12.5 -a 48.13 -o -11.7 -m -15 -W 500 100", noon.GetSkyString());
            Assert.Equal(new[] { 1, 2, 0, 30 }, new[] { epw[24].Month, epw[24].Day, epw[24].Hour, epw[24].Minute });

            string wea = Path.Combine(folder, "munich.wea");
            File.WriteAllText(wea, "place Munich\nlatitude 48.13\nlongitude -11.70\ntime_zone -15\nsite_elevation 529.0\nweather_data_file_units 1\n"
                + "6 21 0.5 0 0\n6 21 12.25 700 120\n6 21 18.5 80 40\n");
            var skies = Parse(wea);
            Assert.Equal(3, skies.Count);
            Assert.Equal(new[] { 6, 21, 12, 15 }, new[] { skies[1].Month, skies[1].Day, skies[1].Hour, skies[1].Minute });
            Assert.Equal("gendaylit 6 21 12.25 -a 48.13 -o -11.7 -m -15 -W 700 120", skies[1].GetSkyString());
        }

        [Fact]
        public void WeatherFileWithoutLocationOrOfAnotherKindIsRefused()
        {
            Start();
            string folder = NewFolder();
            string noLocation = WriteEpw(folder, 1, withLocation: false);
            string other = Path.Combine(folder, "munich.txt");
            File.Copy(WriteEpw(NewFolder(), 1), other);
            foreach (string file in new[] { noLocation, other })
                using (var answer = new DialogAnswerer(DialogResult.OK))
                {
                    Assert.Empty(Parse(file));
                    Assert.True(answer.Saw("Fatal error in weather file"), file);
                }
        }

        [Fact]
        public void En17037KeepsWorkingHoursOfFiveDaysInSeven()
        {
            Start();
            var skies = Parse(WriteEpw(NewFolder(), 8));
            var kept = new SkyListFiler(M_PERIOD_TYPE.M_ANALYSIS_EN1709, true, true, 5, 1, 1, 0, 12, 31, 23).DoFilter(skies);
            // Days 1-5 work, 6-7 rest, 8 starts the next week; hours 8 to 17, night and day alike.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 8 }, kept.Select(s => s.Day).Distinct());
            Assert.All(kept.GroupBy(s => s.Day), day => Assert.Equal(Enumerable.Range(8, 10), day.Select(s => s.Hour)));
        }

        [Fact]
        public void PeriodFiltersKeepTheirRangeAndDropTheNight()
        {
            Start();
            var skies = Parse(WriteEpw(NewFolder(), 4));

            // Full days 2 to 3 January: skies with the sun at or below the horizon are dropped.
            var fullDays = new SkyListFiler(M_PERIOD_TYPE.M_PERIOD_TYPE_FULLDAYS, true, false, 7, 1, 2, 0, 1, 3, 23).DoFilter(skies);
            Assert.Equal(new[] { 2, 3 }, fullDays.Select(s => s.Day).Distinct());
            Assert.All(fullDays, s => Assert.True(s.GetAltitude() > 0));
            Assert.Contains(fullDays, s => s.Hour == 12);
            Assert.DoesNotContain(fullDays, s => s.Hour < 7 || s.Hour > 17);
            // Kept at night, the same days give every hour; without energy kept, the unlit hours go.
            Assert.Equal(48, new SkyListFiler(M_PERIOD_TYPE.FULL_DAYS, true, true, 7, 1, 2, 0, 1, 3, 23).DoFilter(skies).Count);
            Assert.Equal(new[] { 8, 9, 10, 11, 12, 13, 14, 15, 16 },
                new SkyListFiler(M_PERIOD_TYPE.FULL_DAYS, false, true, 7, 1, 2, 0, 1, 2, 23).DoFilter(skies).Select(s => s.Hour));

            // Hours per day: from the start hour up to, not including, the last hour, every day.
            var hours = new SkyListFiler(M_PERIOD_TYPE.M_PERIOD_TYPE_HOURSPERDAY, true, true, 7, 1, 1, 9, 1, 4, 12).DoFilter(skies);
            Assert.Equal(12, hours.Count);
            Assert.All(hours, s => Assert.InRange(s.Hour, 9, 11));

            // Start to end: one stretch from 2 January 10:00 to 3 January 14:00.
            var stretch = new SkyListFiler(M_PERIOD_TYPE.M_PERIOD_TYPE_STARTEND, true, true, 7, 1, 2, 10, 1, 3, 14).DoFilter(skies);
            Assert.Equal(28, stretch.Count);
            Assert.Equal(new[] { 2, 10 }, new[] { stretch.First().Day, stretch.First().Hour });
            Assert.Equal(new[] { 3, 13 }, new[] { stretch.Last().Day, stretch.Last().Hour });

            Assert.Empty(new SkyListFiler(M_PERIOD_TYPE.M_ONESHOT, true, true, 7, 1, 1, 0, 12, 31, 23).DoFilter(skies));
        }
    }
}
