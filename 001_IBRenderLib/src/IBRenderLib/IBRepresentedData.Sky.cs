using System;
using System.Collections.Generic;

namespace IBRenderLib
{
    public unsafe partial class IBRepresentedData
    {
        //One sky per hour of each day from begin to end, while the sun is above the horizon
        public List<IBSkyLightParameter> GenerateSkiesFromSunriseToSunset(DateTime begin, DateTime end)
        {
            List<DateTime> times = new List<DateTime>();
            for (DateTime day = begin.Date; day <= end.Date; day = day.AddDays(1))
                AddHourlyTimes(times, day, day.AddDays(1));
            return GenerateSkies(times, true);
        }

        //Each day from begin to end, one sky per hour from begin's time of day to end's
        public List<IBSkyLightParameter> GenerateSkiesHoursPerDay(DateTime begin, DateTime end)
        {
            List<DateTime> times = new List<DateTime>();
            for (DateTime day = begin.Date; day <= end.Date; day = day.AddDays(1))
                AddHourlyTimes(times, day + begin.TimeOfDay, day + end.TimeOfDay);
            return GenerateSkies(times, false);
        }

        //One sky per hour from begin to end
        public List<IBSkyLightParameter> GenerateSkiesHoursStartEnd(DateTime begin, DateTime end)
        {
            List<DateTime> times = new List<DateTime>();
            AddHourlyTimes(times, begin, end);
            return GenerateSkies(times, false);
        }

        //Every hour from first, last excluded
        private static void AddHourlyTimes(List<DateTime> times, DateTime first, DateTime last)
        {
            for (DateTime time = first; time < last; time = time.AddHours(1))
                times.Add(time);
        }

        /// <summary>
        /// One sky per time at the project's location (copied from the current sky).
        /// </summary>
        private List<IBSkyLightParameter> GenerateSkies(List<DateTime> times, bool sunUpOnly)
        {
            SkyLightParameter* location = GetSkyLightParameter().GetBase();
            List<IBSkyLightParameter> skies = new List<IBSkyLightParameter>();
            foreach (DateTime time in times)
            {
                IBSkyLightParameter sky = new IBSkyLightParameter();
                sky.CopyBase(location);
                sky.Month = time.Month;
                sky.Day = time.Day;
                sky.Hour = time.Hour;
                sky.Minute = time.Minute;
                if (!sunUpOnly || sky.GetAltitude() > 0)
                    skies.Add(sky);
                else
                    sky.Dispose();
            }
            GC.KeepAlive(this);
            return skies;
        }
    }
}
