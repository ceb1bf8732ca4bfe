/*
 * Reads an EPW or WEA weather file into a list of sky light parameters, one per data record, with
 * site location, date, time and direct and diffuse irradiance. GetGenSkyAssociateToWeatherFile
 * picks the parser by the file name's ending. Each parser reads all lines into memory, takes the
 * location from the header, and converts data lines through TryGenerateData. A parser reports
 * failure through its return value after logging any exception; the public method then shows a
 * translated error dialog and still returns whatever list it got.
 */
using LanteVia.EngineWrapper;
using IBRenderLib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using ConfigLanguage = LanteVia.Properties.Resources;
using MultiLanguage = LanteVia.Tools.MultiLanguage.MultiLanguageTool;
using PopUpWindow = LanteVia.Tools.Generic.PopUp;

namespace LanteVia.Tools
{
    public class WeatherFileParser
    {
        /// <summary>
        /// Marks the parameter as a weather-file sky. The meridian is rounded to whole degrees with
        /// round-half-to-even, so -22.5 becomes -22.
        /// </summary>
        private static IBSkyLightParameter TryGenerateData(float longitude, float latitude, float meridian, int month, int day, int hour, int minute, float directIrradiance, float diffuseIrradiance)
        {
            return new IBSkyLightParameter()
            {
                Month = month,
                Day = day,
                Hour = hour,
                Minute = minute,
                Longitude = longitude,
                Latitude = latitude,
                MeridianDegree = (int)Math.Round(meridian),
                DirectIrradiance = directIrradiance,
                DiffuseIrradiance = diffuseIrradiance,
                SkyType = M_RADIANCE_SKYTYPE.EPWORWEA,
                WeatherCalcType = M_RADIANCE_WEATHER_CALC.EPWANDWEATHER,
            };
        }

        private static bool ParseEPW(string filePath, out List<IBSkyLightParameter> list)
        {
            bool success = true;
            bool foundLocation = false;
            string[] wf_lines = File.ReadAllLines(filePath);

            float longitude = 0.0f;
            float latitude = 0.0f;
            float meridian = 0.0f;

            int iter = -1;
            int year = 1999;

            int step_in_min = 60;
            int epw_hour = -1;

            int size = wf_lines.Length;
            list = new List<IBSkyLightParameter>();

            try
            {
                // set iterator to data start
                while (success && (iter = iter + 1) < size)
                {
                    // This loop only places iter one line before LOCATION, so the next loop's
                    // pre-increment lands on it and earlier lines are never read. Without such a
                    // line, iter reaches size, the second loop does nothing and the method fails
                    // below.
                    if (wf_lines[iter].StartsWith("LOCATION"))
                    {
                        iter--;
                        break;
                    }
                }

                while (success && (iter = iter + 1) < size)
                {
                    var line = wf_lines[iter];
                    string[] line_values = line.Split(',');

                    // extract location information
                    if (line_values[0] == "LOCATION")
                    {
                        // Columns 6, 7 and 8 are read as latitude, longitude and time zone.
                        // Longitude is negated, and the time zone becomes degrees with its sign
                        // flipped: 1 gives -15.
                        latitude = float.Parse(line_values[6], CultureInfo.InvariantCulture);
                        longitude = float.Parse(line_values[7], CultureInfo.InvariantCulture);
                        meridian = float.Parse(line_values[8], CultureInfo.InvariantCulture);
                        longitude *= -1;
                        meridian *= -15;
                        foundLocation = true;
                    }

                    // extract data step information
                    if (line_values[0] == "DATA PERIODS")
                    {
                        int TMPdata_nb;
                        // Column 2 gives the record count per hour: 1 yields a 60-minute step,
                        // then 60 - 30 = 30 as the mid-step minute. Without this line, step_in_min
                        // stays 60, and a non-numeric count sets success false, which ends the
                        // loop.
                        success &= Int32.TryParse(line_values[2], out TMPdata_nb);
                        // determine step from data nb per hour
                        if (TMPdata_nb == 1) step_in_min = 60;
                        else step_in_min = TMPdata_nb;
                        //consider date at middle of step
                        step_in_min = (int)(60 - step_in_min * 0.5f);
                    }

                    // check for data, start at year 1900
                    if (Int32.TryParse(line_values[0], out year) && year > 1900 && year < 2999)
                    {
                        // Any line whose first field parses as a year between 1901 and 2998 counts
                        // as data.
                        int month = 1;
                        int day = 0;
                        float direct = 0.0f;
                        float diffu = 0.0f;

                        // epw_hour receives column 2 and day receives column 3; they are passed to
                        // TryGenerateData in the day and hour slots respectively. Once a TryParse
                        // fails, success turns false, the current record is not added and the loop
                        // stops.
                        success &= Int32.TryParse(line_values[1], out month);
                        success &= Int32.TryParse(line_values[2], out epw_hour);

                        // hour is from 0 to 24 ( *crappy format mentioned that from 1 to 24*)
                        success &= Int32.TryParse(line_values[3], out day);
                        // Whenever step_in_min is positive, the column-3 value drops by one, so
                        // the file's 1 to 24 becomes 0 to 23.
                        day = (step_in_min <= 0) ? day : (--day);

                        // Columns 14 and 15 hold direct and diffuse irradiance; a non-numeric
                        // value throws and is caught below.
                        direct = float.Parse(line_values[14], CultureInfo.InvariantCulture);
                        diffu = float.Parse(line_values[15], CultureInfo.InvariantCulture);
                        
                        if (success)
                        {
                            IBSkyLightParameter genSkyInformation = TryGenerateData(longitude, latitude, meridian, month, epw_hour, day, step_in_min, direct, diffu);
                            list.Add(genSkyInformation);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string log_message = e.Message + e.StackTrace;
                log_message += "\n\t error while parsing EPW file";
                LoggerWrapper.PushLog(M_LOGTYPE.ERROR, log_message);
                // Records added before the exception stay in the list.
                success = false;
            }

            // no location for epw, lets force failure to fallback on manual entry
            if (foundLocation == false)
            {
                // Without a LOCATION line, every record is discarded, so the caller gets an empty
                // list and a failure.
                list.Clear();
                success = false;
            }

            return success;
        }

        private static bool ParseWEA(string filePath, out List<IBSkyLightParameter> list)
        {
            bool success = true;
            string[] wf_lines = File.ReadAllLines(filePath);

            float latitude = 0.0f;
            float longitude = 0.0f;
            float meridian = 0.0f;
            int line_iter = 5;
            int size = wf_lines.Length;
            int epw_hour = -1;

            list = new List<IBSkyLightParameter>();

            try
            {
                latitude = float.Parse(wf_lines[1].Split(' ')[1], CultureInfo.InvariantCulture);
                longitude = float.Parse(wf_lines[2].Split(' ')[1], CultureInfo.InvariantCulture);
                meridian = float.Parse(wf_lines[3].Split(' ')[1], CultureInfo.InvariantCulture);

                while (success && (line_iter = line_iter + 1) < size)
                {
                    string[] line_values = wf_lines[line_iter].Split(' ');

                    int month = 1;
                    int day = 0;
                    int hour = 0;
                    int minute = 0;
                    float direct = 0.0f;
                    float diffu = 0.0f;

                    success &= Int32.TryParse(line_values[0], out month);
                    // Fields are month, day (stored in epw_hour), decimal hour, direct irradiance
                    // and diffuse irradiance, separated by single spaces.
                    success &= Int32.TryParse(line_values[1], out epw_hour);

                    float floatHour = float.Parse(line_values[2], CultureInfo.InvariantCulture);
                    hour = (int)floatHour;
                    // The decimal hour is split into parts: 12.5 gives hour 12 and minute 30.
                    minute = (int)((floatHour - hour) * 60.0f);

                    direct = float.Parse(line_values[3], CultureInfo.InvariantCulture);
                    diffu = float.Parse(line_values[4], CultureInfo.InvariantCulture);

                    if (success)
                    {
                        IBSkyLightParameter genSkyInformation = TryGenerateData(longitude, latitude, meridian, month, epw_hour, hour, minute, direct, diffu);
                        list.Add(genSkyInformation);
                    }
                }
            }
            catch (Exception e)
            {
                string log_message = e.Message + e.StackTrace;
                // As with EPW, records parsed before the error remain in the list.
                log_message += "\n\t error while parsing WEA";
                LoggerWrapper.PushLog(M_LOGTYPE.ERROR, log_message);
                success = false;
            }

            return success;
        }

        // based on extension( no check on content) determine if EPW or WEA
        // read file from start to end
        // for each record(aka line) take required data only ( month, day, hour, minute, direct,diffused)
        // add a new sky parameter with those values to returned list.
        public static List<IBSkyLightParameter> GetGenSkyAssociateToWeatherFile(string file, bool forceEN17037=false)
        {
            List<IBSkyLightParameter> list = null;
            bool parsingSucceded = false;

            // EndsWith here is case-sensitive and does not check for the dot, so "site.EPW" goes
            // to the else branch.
            if (file.EndsWith("epw"))
            {
                parsingSucceded = ParseEPW(file, out list);
            }
            else if (file.EndsWith("wea"))
            {
                parsingSucceded = ParseWEA(file, out list);
            }
            else
            {
                // Any other ending gives an empty list; parsingSucceded stays false, so the dialog
                // below is shown.
                list = new List<IBSkyLightParameter>();                
            }

            if (parsingSucceded == false)
            {
                // On failure, a modal dialog with translated title, message and button blocks
                // until it is closed. The resource values themselves are passed as translation
                // keys.
                MultiLanguage.MultiLanguageTool mlt = MultiLanguage.MultiLanguageTool.GetInstance();
                PopUpWindow w = new PopUpWindow();

                string content = mlt.GetTranslateMsg(ConfigLanguage.TL_WEATHER_FILE_ERROR);
                w.Text = mlt.GetTranslateMsg(ConfigLanguage.TL_Close);
                w.Label.Text = content;
                w.OkButton.Text = mlt.GetTranslateMsg(ConfigLanguage.TL_OK);
                w.ShowDialog();
            }

            // Callers get a list in every case, possibly empty or partial, never null.
            return list;
        }

    }
}
