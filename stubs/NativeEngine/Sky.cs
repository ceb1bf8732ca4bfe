// Stand-in for the native rendering engine (sky-light part): keeps the sky-light fields, computes the sun's
// altitude with a standard solar-position formula and writes/reads gensky-style sky lines. It renders nothing.
using System;
using System.Collections.Generic;
using System.Globalization;

// Mirror of IBRenderLib.M_RADIANCE_SKYTYPE (same order).
public enum RADIANCE_SKYTYPE { NONE = 0, CLEAR, OVERCAST, EPWORWEA, TOTAL }

// Mirror of IBRenderLib.M_RADIANCE_WEATHER_CALC (same order).
public enum RADIANCE_WEATHER_CALC { EPWANDWEATHER = 0, TOTAL }

// Longitude and meridian in the Radiance convention: degrees, west positive (meridian = -15 * time zone).
public struct SkyLightParameter
{
    public int Month, Day, Hour, Minute;
    public float Latitude, Longitude;
    public int MeridianDegree;
    public float DirectIrradiance, DiffuseIrradiance;
    public RADIANCE_SKYTYPE SkyType;
    public RADIANCE_WEATHER_CALC WeatherCalcType;
}

public static unsafe class SkyStore
{
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    private static readonly int[] MonthStart = { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };

    // 21 June, 12:00, Munich.
    public static SkyLightParameter Default()
    {
        return new SkyLightParameter { Month = 6, Day = 21, Hour = 12, Minute = 0, Latitude = 48.14f, Longitude = -11.58f, MeridianDegree = -15, SkyType = RADIANCE_SKYTYPE.CLEAR };
    }

    // Sun altitude in degrees: declination, equation of time and hour angle (the formulas gensky uses).
    public static double Altitude(SkyLightParameter* p)
    {
        int jd = MonthStart[Math.Max(0, Math.Min(11, p->Month - 1))] + p->Day;
        double lat = p->Latitude * Math.PI / 180.0;
        double lon = p->Longitude * Math.PI / 180.0;
        double mer = p->MeridianDegree * Math.PI / 180.0;
        double solarTime = p->Hour + p->Minute / 60.0
            + 0.170 * Math.Sin(4.0 * Math.PI * (jd - 80) / 373.0)
            - 0.129 * Math.Sin(2.0 * Math.PI * (jd - 8) / 355.0)
            + 12.0 * (mer - lon) / Math.PI;
        double declination = 0.4093 * Math.Sin(2.0 * Math.PI * (jd - 81) / 368.0);
        double sinAlt = Math.Sin(lat) * Math.Sin(declination) - Math.Cos(lat) * Math.Cos(declination) * Math.Cos(solarTime * Math.PI / 12.0);
        return Math.Asin(sinAlt) * 180.0 / Math.PI;
    }

    public static string Format(SkyLightParameter sky)
    {
        return Format(&sky);
    }

    // gensky <M> <D> <h.hhhh> [+s|-c] -a <lat> -o <lon> -m <mer>
    // gendaylit <M> <D> <h.hhhh> -a <lat> -o <lon> -m <mer> -W <direct> <diffuse>
    public static string Format(SkyLightParameter* p)
    {
        string time = string.Format(Inv, "{0} {1} {2}", p->Month, p->Day, (p->Hour + p->Minute / 60.0).ToString("0.####", Inv));
        string site = string.Format(Inv, "-a {0} -o {1} -m {2}", p->Latitude, p->Longitude, p->MeridianDegree);
        if (p->SkyType == RADIANCE_SKYTYPE.EPWORWEA)
            return string.Format(Inv, "gendaylit {0} {1} -W {2} {3}", time, site, p->DirectIrradiance, p->DiffuseIrradiance);
        string flag = p->SkyType == RADIANCE_SKYTYPE.CLEAR ? " +s" : p->SkyType == RADIANCE_SKYTYPE.OVERCAST ? " -c" : "";
        return "gensky " + time + flag + " " + site;
    }

    // Reads a line written by Format. Returns false (dst untouched) for anything else or out-of-range values.
    public static bool Parse(string line, SkyLightParameter* dst)
    {
        if (line == null)
            return false;
        string[] t = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (t.Length < 4 || (t[0] != "gensky" && t[0] != "gendaylit"))
            return false;
        bool daylit = t[0] == "gendaylit";
        SkyLightParameter s = *dst;
        double hour, lat = s.Latitude, lon = s.Longitude, mer = s.MeridianDegree, direct = 0, diffuse = 0;
        if (!int.TryParse(t[1], NumberStyles.Integer, Inv, out s.Month) || s.Month < 1 || s.Month > 12)
            return false;
        if (!int.TryParse(t[2], NumberStyles.Integer, Inv, out s.Day) || s.Day < 1 || s.Day > DateTime.DaysInMonth(2020, s.Month))
            return false;
        // gensky reads an hour with a leading plus as solar time. Here the plus is only a sign, so
        // "+12" is read as 12:00 standard time.
        if (!Num(t[3], out hour) || hour < 0 || hour >= 24)
            return false;
        s.SkyType = daylit ? RADIANCE_SKYTYPE.EPWORWEA : RADIANCE_SKYTYPE.NONE;
        s.WeatherCalcType = RADIANCE_WEATHER_CALC.EPWANDWEATHER;
        bool irradiance = false;
        for (int i = 4; i < t.Length; i++)
        {
            bool ok;
            // Only the options Format writes are accepted here. gensky's -s, +i, -i and -u, and
            // gendaylit's -G, -L and -P, make Parse return false, although both programs take
            // them.
            switch (t[i])
            {
                case "-a": ok = ++i < t.Length && Num(t[i], out lat); break;
                case "-o": ok = ++i < t.Length && Num(t[i], out lon); break;
                case "-m": ok = ++i < t.Length && Num(t[i], out mer); break;
                case "+s": ok = !daylit; s.SkyType = RADIANCE_SKYTYPE.CLEAR; break;
                case "-c": ok = !daylit; s.SkyType = RADIANCE_SKYTYPE.OVERCAST; break;
                case "-W": ok = daylit && i + 2 < t.Length && Num(t[++i], out direct) && Num(t[++i], out diffuse); irradiance = true; break;
                default: ok = false; break;
            }
            if (!ok)
                return false;
        }
        if ((daylit && !irradiance) || Math.Abs(lat) > 90 || Math.Abs(lon) > 360 || Math.Abs(mer) > 360 || direct < 0 || diffuse < 0)
            return false;
        int minutes = (int)Math.Round(hour * 60.0);
        if (minutes >= 24 * 60)
            return false;
        s.Hour = minutes / 60;
        s.Minute = minutes % 60;
        s.Latitude = (float)lat;
        s.Longitude = (float)lon;
        s.MeridianDegree = (int)Math.Round(mer);
        s.DirectIrradiance = (float)direct;
        s.DiffuseIrradiance = (float)diffuse;
        *dst = s;
        return true;
    }

    private static bool Num(string text, out double value)
    {
        return double.TryParse(text, NumberStyles.Float, Inv, out value) && !double.IsNaN(value) && !double.IsInfinity(value);
    }
}

public static unsafe partial class Module1
{
    public static SkyLightParameter* SkyLightParameter_Construct(SkyLightParameter* a0)
    {
        *a0 = SkyStore.Default();
        return a0;
    }

    public static void SkyLightParameter_Destruct(SkyLightParameter* a0)
    {
    }

    public static void SkyLightParameter_Copy(SkyLightParameter* a0, SkyLightParameter* a1)
    {
        *a0 = *a1;
    }

    public static int SkyLightParameter_GetAltitude(SkyLightParameter* a0)
    {
        return (int)Math.Round(SkyStore.Altitude(a0));
    }

    public static string SkyLightParameter_GetSkyString(SkyLightParameter* a0)
    {
        return SkyStore.Format(a0);
    }

    public static bool SkyLightParameter_SetFromString(SkyLightParameter* a0, string a1)
    {
        return SkyStore.Parse(a1, a0);
    }
}
