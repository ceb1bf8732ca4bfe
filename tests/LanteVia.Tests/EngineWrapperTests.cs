using System.IO;
using IBRenderLib;
using Xunit;

namespace LanteVia.Tests
{
    [Collection("Program")]
    public class EngineWrapperTests
    {
        [Fact]
        public void ProjectFileIsReadBackThroughTheDaoClasses()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lv-dao-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "p.dlsc"),
                "{ \"PaletteDAO\": { \"EnergyPalettes\": [ { \"Goal\": 1, \"ColorMap\": [ { \"Energy\": 100, \"Color\": { \"x\": 0, \"y\": 0, \"z\": 255 } } ] } ] } }");
            string project = Path.Combine(folder, "p.dlsp");
            File.WriteAllText(project, "{ \"GlobalDAO\": { \"SceneDAO\": { \"SKPProjectName\": \"House\", \"ModelPath\": \"model/house.rif\", \"SkyBoxPath\": \"\","
                + " \"Sky\": \"gensky 6 21 12 +s -a 48.14 -o -11.58 -m -15\", \"Views\": [], \"SavedViews\": [], \"Probes\": [] },"
                + " \"WindowDAO\": { \"Width\": 320, \"Height\": 200, \"ColorResolution\": 4 }, \"HardwareDAO\": { \"PalettePath\": \"p.dlsc\" } } }");

            var serializer = IBDAOSerializer.GetInstance();
            serializer.LoadData(project);

            var global = serializer.GetGlobalDAO();
            Assert.Equal("House", global.GetSceneDAO().GetSKPProjectName());
            Assert.Equal("model/house.rif", global.GetSceneDAO().GetModelPath());
            Assert.Equal(320, global.GetWindowDAO().GetWidth());
            Assert.Equal(200, global.GetWindowDAO().GetHeight());
            var colors = serializer.GetPaletteDAO().GetCorrepondingPalette(M_RENDERING_GOAL.M_GOAL_LUMINANCE).GetColorMap();
            Assert.Equal(255, colors[100f].z);
        }
    }
}
