using IBRenderLib;
using Xunit;

namespace LanteVia.Tests
{
    public class SkyTests
    {
        [Fact]
        public void SkyStringIsReadBackWithItsDateAndTime()
        {
            var sky = new IBSkyLightParameter { Month = 6, Day = 21, Hour = 12, Minute = 30, Latitude = 48.7f, Longitude = -2.4f, MeridianDegree = -15 };
            var read = new IBSkyLightParameter(sky.GetSkyString());
            Assert.False(read.ErrorDetected());
            Assert.Equal(new[] { 6, 21, 12, 30 }, new[] { read.Month, read.Day, read.Hour, read.Minute });
            Assert.True(read.GetAltitude() > 60);
        }
    }
}
