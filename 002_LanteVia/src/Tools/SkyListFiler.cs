/*
 * Selects, from a list of sky light samples, those used in a computation. The public fields set by
 * the constructor hold the period type, two keep flags, and start and end month, day and hour.
 * DoFilter picks one of four private filters by Type and returns a new list in input order,
 * leaving the input untouched. The date-range filters stop at the first sample past the end date,
 * so they rely on the list being ordered by month, day and hour within one year.
 */
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanteVia.Tools
{
    public class SkyListFiler
    {
        /// <summary>
        /// Selects the filter in DoFilter; any value other than the four handled gives an empty
        /// list.
        /// </summary>
        public M_PERIOD_TYPE Type;
        /// <summary>
        /// When false, samples whose direct and diffuse irradiance are both zero are dropped by the
        /// three date-range filters.
        /// </summary>
        public bool KeepNoEnergy;
        /// <summary>
        /// When false, samples with sun altitude at or below zero are dropped by the three
        /// date-range filters; the EN17037 filter ignores both flags.
        /// </summary>
        public bool KeepAltitudeUnderZero;

        public int NbDaysPerWeek;
        public int StartMonth;
        public int StartDay;
        public int StartHour;
        public int LastMonth;
        public int LastDay;
        public int LastHour;

        public SkyListFiler(M_PERIOD_TYPE Type_
                          , bool KeepNoEnergy_
                          , bool KeepAltitudeUnderZero_
                          , int NbDaysPerWeek_
                          , int StartMonth_, int StartDay_, int StartHour_
                          , int LastMonth_, int LastDay_, int LastHour_)
        {
            Type = Type_;
            KeepNoEnergy = KeepNoEnergy_;
            KeepAltitudeUnderZero = KeepAltitudeUnderZero_;

            NbDaysPerWeek = NbDaysPerWeek_;
            StartMonth = StartMonth_;
            StartDay = StartDay_;
            StartHour = StartHour_;
            LastMonth = LastMonth_;
            LastDay = LastDay_;
            LastHour = LastHour_;
        }

        private List<IBSkyLightParameter> DoEN17037Filtering(List<IBSkyLightParameter> list)
        {
            List<IBSkyLightParameter> listOut = new List<IBSkyLightParameter>();

            int size = list.Count();
            int i = -1;
            int nbDayWeek = 0;
            int day = -1;
            while ((i = i + 1) < size)
            {
                IBSkyLightParameter skyParam_ = list[i];

                // if day change, do operation on weekend
                if (skyParam_.Day != day)
                {
                    // Days are counted by changes of the Day field, cycling 1 to 7. The first day
                    // in the list is 1 whatever its calendar weekday, and the eighth day gives 7 %
                    // 7 = 0, then 1 again.
                    nbDayWeek %= 7;
                    nbDayWeek++;
                    day = skyParam_.Day;
                }

                // Keeps days 1 to 5 of each cycle with Hour from 8 to 17. Days 6 and 7 are
                // dropped, and the start, end and keep fields are not read here.
                if (nbDayWeek <= 5 && skyParam_.Hour >= 8 && skyParam_.Hour < 18)
                {
                    listOut.Add(skyParam_);
                }
            }

            return listOut;
        }

        private List<IBSkyLightParameter> DoFullDaysFiltering(List<IBSkyLightParameter> list)
        {
            List<IBSkyLightParameter> listOut = new List<IBSkyLightParameter>();

            // hour filter
            int size = list.Count();
            int i = -1;
            while ((i = i + 1) < size)
            {
                IBSkyLightParameter skyParam_ = list[i];

                // The start day is inclusive at any hour, and earlier samples are skipped rather
                // than ending the scan. The first sample past LastMonth/LastDay ends it, so a
                // range wrapping the year end, such as November to March, returns nothing for a
                // list starting in January: January to March come before StartMonth, and April
                // breaks the loop.
                if (skyParam_.Month < StartMonth) continue;
                if (skyParam_.Month == StartMonth && skyParam_.Day < StartDay) continue;

                // end of current working day
                if (skyParam_.Month > LastMonth ||
                      (skyParam_.Month == LastMonth && skyParam_.Day > LastDay))
                    break;

                // A sample must pass both tests. With both flags false, a sample with zero direct
                // and zero diffuse is dropped, while one with only diffuse above zero and positive
                // altitude is kept.
                if ((KeepAltitudeUnderZero || skyParam_.GetAltitude() > 0)
                    && (KeepNoEnergy || skyParam_.DirectIrradiance > 0.0f || skyParam_.DiffuseIrradiance > 0.0f))
                {
                    listOut.Add(skyParam_);
                }
            }

            return listOut;
        }

        private List<IBSkyLightParameter> DoHoursPerDayFiltering(List<IBSkyLightParameter> list)
        {
            List<IBSkyLightParameter> listOut = new List<IBSkyLightParameter>();

            // hour filter
            int size = list.Count();
            int i = -1;
            while ((i = i + 1) < size)
            {
                IBSkyLightParameter skyParam_ = list[i];

                if (skyParam_.Month < StartMonth) continue;
                if (skyParam_.Month == StartMonth && skyParam_.Day < StartDay) continue;

                // end of current working day
                if (skyParam_.Month > LastMonth ||
                      (skyParam_.Month == LastMonth && skyParam_.Day > LastDay))
                    break;

                // The daily window is half open: StartHour 8 and LastHour 18 keep hours 8 to 17 of
                // every day in the date range.
                if (skyParam_.Hour < StartHour || skyParam_.Hour >= LastHour) continue;

                if ((KeepAltitudeUnderZero || skyParam_.GetAltitude() > 0)
                    && (KeepNoEnergy || skyParam_.DirectIrradiance > 0.0f || skyParam_.DiffuseIrradiance > 0.0f))
                {
                    listOut.Add(skyParam_);
                }
            }

            return listOut;
        }

        private List<IBSkyLightParameter> DoStartEndFiltering(List<IBSkyLightParameter> list)
        {
            List<IBSkyLightParameter> listOut = new List<IBSkyLightParameter>();

            // hour filter
            int size = list.Count();
            int i = -1;
            while ((i = i + 1) < size)
            {
                IBSkyLightParameter skyParam_ = list[i];

                if (skyParam_.Month < StartMonth) continue;
                if (skyParam_.Month == StartMonth && skyParam_.Day < StartDay) continue;
                // Hours bound only the two ends here. From day 5 at hour 14 to day 7 at hour 10 of
                // one month, this keeps day 5 from hour 14, all of day 6, and day 7 up to hour 9.
                if (skyParam_.Month == StartMonth && skyParam_.Day == StartDay && skyParam_.Hour < StartHour) continue;

                // end of current working day
                if (skyParam_.Month > LastMonth ||
                      (skyParam_.Month == LastMonth && (skyParam_.Day > LastDay || (skyParam_.Day == LastDay && skyParam_.Hour >= LastHour))))
                    break;

                if ((KeepAltitudeUnderZero || skyParam_.GetAltitude() > 0)
                    && (KeepNoEnergy || skyParam_.DirectIrradiance > 0.0f || skyParam_.DiffuseIrradiance > 0.0f))
                {
                    listOut.Add(skyParam_);
                }
            }

            return listOut;
        }

        public List<IBSkyLightParameter> DoFilter(List<IBSkyLightParameter> list)
        {
            List<IBSkyLightParameter> outList = null;

            switch(Type)
            {
                case M_PERIOD_TYPE.EN17037:
                    {
                        outList = DoEN17037Filtering(list);
                        break;
                    }
                case M_PERIOD_TYPE.FULL_DAYS:
                    {
                        outList = DoFullDaysFiltering(list);
                        break;
                    }
                case M_PERIOD_TYPE.TIME_PER_DAY:
                    {
                        outList = DoHoursPerDayFiltering(list);
                        break;
                    }
                case M_PERIOD_TYPE.START_LAST_TIME:
                    {
                        outList = DoStartEndFiltering(list);
                        break;
                    }
                default:
                    {
                        // An unknown period type yields an empty list, not the input list.
                        outList = new List<IBSkyLightParameter>();
                        break;
                    }
            }

            return outList;
        }
    }
}
