/*
 * Rebuilds the engine colour map for one rendering goal from palette element controls, and saves
 * or loads palette files through DaoManipulator. UpdateData pauses the engine before the rebuild
 * and resumes it afterwards. UpdateDataNoPause does the same rebuild without touching the pause
 * state. Both clear the map, add one energy-to-colour entry per control, then call
 * UpdateNativesData.
 */
using System.Windows.Forms;
using IBRenderLib;

namespace LanteVia.EngineWrapper
{
	internal class PaletteWrapper
	{
		public static void UpdateData(int goal, Control.ControlCollection collection)
		{
			IBEnergyPaletteDAO paletteDao = Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette((M_RENDERING_GOAL)goal);
			BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
			var colorMap = paletteDao.GetColorMap();
			int n = collection.Count;
			int i = -1;
			baseData.AskEnginePause();
			// Spins until the engine reports itself paused, with no timeout.
			while (!baseData.IsEnginePaused())
			{
			};
			colorMap.Clear();
			while ((++i) < n)
			{
				var palette = collection[i] as Vue.PaletteView.PaletteElementUc;
				// Keys are the control's decimal value converted to float, so decimals that are
				// equal after conversion count as duplicates.
				var energyValue = (float)(decimal) palette.EnergyValueElement.Value;
				var colorValue = new IBVec3();
				// On a duplicate the error is shown and the method returns with the map cleared
				// and only partly refilled, without UpdateNativesData, though the engine is
				// unpaused.
				if (colorMap.ContainsKey(energyValue))
				{
					Tools.ErrorMsgTools.PaletteApplyDataWithhoutUniqueKey(energyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
					baseData.AskEngineUnpaused();
					return;
				}

				colorValue.GenerateNewPtr();
				// Channels are stored as floats from 0 to 255.
				colorValue.x = (float)palette.ColorElement.Color.R;
				colorValue.y = (float)palette.ColorElement.Color.G;
				colorValue.z = (float)palette.ColorElement.Color.B;
				colorMap.Add(energyValue, colorValue);
			}
			paletteDao.UpdateNativesData();
			baseData.AskEngineUnpaused();
		}

		public static void UpdateDataNoPause(int goal, Control.ControlCollection collection)
		{
			IBEnergyPaletteDAO paletteDao = Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette((M_RENDERING_GOAL)goal);
			BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
			var colorMap = paletteDao.GetColorMap();
			int n = collection.Count;
			int i = -1;
			colorMap.Clear();
			while ((++i) < n)
			{
				var palette = collection[i] as Vue.PaletteView.PaletteElementUc;
				var energyValue = (float)(decimal)palette.EnergyValueElement.Value;
				var colorValue = new IBVec3();
				if (colorMap.ContainsKey(energyValue))
				{
					Tools.ErrorMsgTools.PaletteApplyDataWithhoutUniqueKey(energyValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
					return;
				}

				colorValue.GenerateNewPtr();
				colorValue.x = (float)palette.ColorElement.Color.R;
				colorValue.y = (float)palette.ColorElement.Color.G;
				colorValue.z = (float)palette.ColorElement.Color.B;
				colorMap.Add(energyValue, colorValue);
			}
			paletteDao.UpdateNativesData();
		}

		public static void SavePalette()
		{
			Data.DaoManipulator.SavePaletteOnly();
			Data.DaoManipulator.SaveOriginalData();
		}

		public static void SavePaletteAs(string newFilename)
		{
			// Backslashes become forward slashes before the path is stored in both the global and
			// the base global hardware DAO.
			newFilename = newFilename.Replace("\\", "/");
			Data.DaoManipulator.GetGlobalDAO().GetHardwareDAO().SetPalettePath(newFilename);
			Data.DaoManipulator.GetBaseGlobaleDAO().GetHardwareDAO().SetPalettePath(newFilename);
			Data.DaoManipulator.SaveOriginalData();
		}

		public static void LoadPalette(string newFilename)
		{
			Data.DaoManipulator.LoadPalette(newFilename);
		}
	}
}
