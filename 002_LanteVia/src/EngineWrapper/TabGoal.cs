/*
 * Builds a tab page holding a GoalPalette editor for each rendering goal and fills it from the
 * palette DAO. GetTabsPerPalette walks the goals from RENDERING_GOAL_DEFAULT up to
 * RENDERING_GOAL_COUNT. It creates a tab only when that goal's colour map has entries and adds
 * null otherwise, so the array has one slot per goal in enum order. The constructor sets names,
 * captions and unit labels through PostInitializeFromGoal, then attaches the page to the tab
 * control.
 */
using IBRenderLib;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;

namespace LanteVia.EngineWrapper
{
	public class TabGoal
	{
		public TabPage TabPage;
		public Vue.PaletteView.GoalPalette GoalPalette;
		public IBRenderLib.M_RENDERING_GOAL Goal;

		private static void PostInitializeFromGoal(TabGoal self)
		{
			var mlt = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
			// Only illuminance and luminance get a translated caption, a resource Tag and a unit
			// label; other goals use the enum name and leave Tag unset.
			switch (self.Goal)
			{
				case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE:
					self.TabPage.Name = "_illuminanceTabPage";
					self.TabPage.Tag = Resources.TL_Illuminance;
					self.TabPage.Text = mlt.GetTranslateMsg(Resources.TL_Illuminance);
					self.GoalPalette.AddColorPaletteUC.EnergyTypeLabel.Text = "lux";
					break;

				case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE:
					self.TabPage.Name = "_luminanceTabPage";
					self.TabPage.Tag = Resources.TL_Luminance;
					self.TabPage.Text = mlt.GetTranslateMsg(Resources.TL_Luminance);
					self.GoalPalette.AddColorPaletteUC.EnergyTypeLabel.Text = "cd/m²";
					break;

				default:
					self.TabPage.Name = self.Goal.ToString();
					self.TabPage.Text = self.Goal.ToString();
					break;
			}
		}

		/// <summary>
		/// Indexes tabList by goal value, so that slot must already hold a tab; colours are
		/// appended to its palette and then reordered.
		/// </summary>
		private static void InitialiseSpecificPalette(M_RENDERING_GOAL goal, ref TabGoal[] tabList)
		{
			Dictionary<float, IBVec3>.Enumerator enumerator = Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(goal).GetColorMap().GetEnumerator();
			while (enumerator.MoveNext())
			{
				// Channels are truncated to int, and Color.FromArgb throws for values outside 0 to
				// 255.
				Color colorElement = Color.FromArgb(255, (int)enumerator.Current.Value.x, (int)enumerator.Current.Value.y, (int)enumerator.Current.Value.z);
				tabList[(int)goal].GoalPalette.AddNewColor((decimal)enumerator.Current.Key, colorElement);
			}
			tabList[(int)goal].GoalPalette.ReorderPanel();
		}

		private static void InitTabGoalList(TabControl tabControl, List<TabGoal> toR)
		{
			for (M_RENDERING_GOAL goal = M_RENDERING_GOAL.RENDERING_GOAL_DEFAULT; goal < M_RENDERING_GOAL.RENDERING_GOAL_COUNT; ++goal)
			{
				TabGoal tabToInsert = null;
				Dictionary<float, IBVec3> paletteByGoal = Data.DaoManipulator.GetPaletteDAO().GetCorrepondingPalette(goal).GetColorMap();
				if (paletteByGoal.Count > 0)
				{
					Dictionary<float, IBVec3>.Enumerator enumerator = paletteByGoal.GetEnumerator();
					tabToInsert = new TabGoal(tabControl, goal);
					while (enumerator.MoveNext())
					{
						Color colorElement = Color.FromArgb(255, (int)enumerator.Current.Value.x, (int)enumerator.Current.Value.y, (int)enumerator.Current.Value.z);
						tabToInsert.GoalPalette.AddNewColor((decimal)enumerator.Current.Key, colorElement);
					}
					tabToInsert.GoalPalette.ReorderPanel();
				}
				// Null is added for empty palettes so that indexes stay aligned with goal order.
				toR.Add(tabToInsert);
			}
		}

		public static TabGoal[] GetTabsPerPalette(TabControl tabControl)
		{
			var toR = new List<TabGoal>();
			InitTabGoalList(tabControl, toR);
			return toR.ToArray();
		}

		public TabGoal(TabControl parentTabControl, M_RENDERING_GOAL goal)
		{
			var mlt = Tools.MultiLanguage.MultiLanguageTool.GetInstance();
			Goal = goal;
			TabPage = new TabPage();
			TabPage.Size = parentTabControl.Size;
			GoalPalette = new Vue.PaletteView.GoalPalette();
			GoalPalette.Dock = DockStyle.Fill;
			GoalPalette.Goal = (int)Goal;
			GoalPalette.ApplyButton.Text = mlt.GetTranslateMsg(Resources.TL_Apply);
			TabPage.Controls.Add(GoalPalette);
			PostInitializeFromGoal(this);
			parentTabControl.Controls.Add(TabPage);
		}
	}
}
