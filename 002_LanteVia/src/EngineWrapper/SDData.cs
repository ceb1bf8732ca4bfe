/*
 * Holds string constants and plain records for rad files and alias materials.
 */
namespace LanteVia.EngineWrapper
{
	class RADCONST
	{
		public static string GEO_POLYGON = " polygon ";
		public static string MAT_ALIASPREF = " alias ";

		//Rif
		public static string RIF_MATERIAL = "material = ";
		public static string RIF_GEO = "scene = ";
	}

	public class RadFile
	{
		public string FilePath;
		public string FileName;
		public string FilePrefix;

		public RadFile(string filePath)
		{
			// The name is the text between the last '/' and the last '.', so "a/b/scene.rad" gives
			// "scene"; a path without '.' makes Substring throw.
			int indexBegin = filePath.LastIndexOf('/') + 1;
			int indexEnd = filePath.LastIndexOf('.');
			FilePath = filePath;
			FileName = FilePath.Substring(indexBegin, (indexEnd - indexBegin));
			FilePrefix = EngineWrapper.RadianceData.GetInstance().RifPath;
		}
	}

	public class AliasMat
	{
		public string Prefix;
		public string GeoName;
		public string MatName;
	}
}
