/*
 * Maps the exposition trackbar of a configurator control to engine exposure factors and back, and
 * sends exposure and tone-mapping changes to the engine through InputWrapper. UpdateFromOutside is
 * the entry point. It reads the view's exposition probe, then either re-syncs the controls from
 * that probe, commits the trackbar position, or shows the factor under the thumb. Both conversions
 * walk Data.ExpositionTrackbarStepList in order. Each step pairs a fraction of the trackbar
 * maximum with the exposition value reached there. Working values and the LockTrackbarEvent flag
 * live on the parent control, not in this lazily created singleton.
 */
using System;
using LanteVia.CustomConfiguration;
using LanteVia.Properties;
using LanteVia.Tools;
using IBRenderLib;
using Data = LanteVia.Data;
using MultiLanguageTool = LanteVia.Tools.MultiLanguage.MultiLanguageTool;

namespace LanteVia.EngineWrapper
{
	using DLUMINAE = JalnoRia.Vue.RenderingViews.ExpositionConfiguratorUC;
	using Tools = Tools.Vue;

	public class ExpositionWrapper
	{
		#region SINGLETON

		private static ExpositionWrapper _instance;

		public static ExpositionWrapper GetInstance()
		{
			_instance = _instance == null ? new ExpositionWrapper() : _instance;
			return _instance;
		}

		private ExpositionWrapper() { }

		#endregion

		#region PUBLIC_METHOD

		/// <summary>
		/// Always fetches the probe first, then branches on the parent's trackbar manipulation
		/// state. NONE refreshes from the engine, DROP commits the released position as a STATIC
		/// exposure, and DOWN only updates the tooltip.
		/// </summary>
		public void UpdateFromOutside(DLUMINAE parent, IBView associateView)
		{
			IBExpositionProbe probe = new IBExpositionProbe();
			associateView.GetExpositionProbe(ref probe);
			switch (parent.ExpositionTrackBarManip)
			{
				case EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_NONE:
					parent.ToolTip.ShowAlways = false;
					UpdateExpositionProbe(parent, associateView, probe);
					break;
				case EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_DROP:
					parent.ToolTip.ShowAlways = false;
					// The state returns to NONE before committing, so the next call re-syncs from
					// the engine instead of committing again.
					parent.ExpositionTrackBarManip = EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_NONE;
					ChangeExposition(parent, W_EXPOSITION_STATUS.STATIC);
					break;
				case EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_DOWN:
					// The tooltip shows the mapped factor, not the raw position; the ToolTip
					// delays are in milliseconds.
					float scaleValue = ConvertCustomScaleToReinhartFactor(parent, parent.ExpositionTrackBar.Value);
					parent.ToolTip.AutoPopDelay = 5000;
					parent.ToolTip.InitialDelay = 1000;
					parent.ToolTip.ReshowDelay = 1000;
					parent.ToolTip.ShowAlways = true;
					parent.ToolTip.SetToolTip(parent.ExpositionTrackBar, scaleValue.ToString());
					break;
			}
		}

		public void ResetTrackBarToolTip(DLUMINAE parent)
		{
			// Shows the raw trackbar maximum, unlike the factor shown while dragging.
			parent.ToolTip.SetToolTip(parent.ExpositionTrackBar, parent.ExpositionTrackBar.Maximum.ToString());
		}

		public void ChangeExposition(DLUMINAE parent, W_EXPOSITION_STATUS method)
		{
			W_TONEMAPPING_TECHNIC toneMappingTechnic = ((Tools.ComboBoxItem<W_TONEMAPPING_TECHNIC>)parent.ToneMappingTechnicComboBox.SelectedItem).Value;
			InputWrapper instance = InputWrapper.GetInstance();
			// The position goes through the step list and is sent as the exposition energy; the
			// status enum is cast by numeric value, so W_ and M_ members must line up.
			float factorValue = ConvertCustomScaleToReinhartFactor(parent, parent.ExpositionTrackBar.Value);
			instance.PushSwitchExpositionStatus((M_EXPOSITION_STATUS)method, factorValue);
		}

		public void ChangeToneMapping(DLUMINAE parent)
		{
			InputWrapper instance = InputWrapper.GetInstance();
			// The combo value is cast numerically, so both tone-mapping enums must keep matching
			// values.
			W_TONEMAPPING_TECHNIC m_toneMapping = ((Tools.ComboBoxItem<W_TONEMAPPING_TECHNIC>)parent.ToneMappingTechnicComboBox.SelectedItem).Value;
			instance.PushSwitchToneMappingTechnic((M_RENDERING_TONEMAPPING)m_toneMapping);
		}

		private int ConvertGeneralToneMapperToCustomScale(DLUMINAE parent, float factor)
		{
			// Linear and truncated: MaxEnergyValue 500 and factor 0.3 give 150.
			return (int)(parent.MaxEnergyValue * factor);
		}

		/// <summary>
		/// Inverse of ConvertCustomScaleToReinhartFactor. With Maximum 1000 and steps (0.5, 1) and
		/// (1.0, 10), factor 4 passes the first border, which becomes the segment start at position
		/// 500 and factor 1. Then coeff = 3 / 9 = 0.333, giving 0.333 * 500 + 500 = 666. An empty
		/// list returns 0.
		/// </summary>
		private int ConvertReinhartToCustomScale(DLUMINAE parent, float factor)
		{
			int toR = 0;
			float currMaxValue = parent.ExpositionTrackBar.Maximum;
			float lastBorderScaleValue = 0;
			float lastBorderFactor = 0;
			for (int i = 0, n = Data.ExpositionTrackbarStepList.Count, m = n - 1; i < n; ++i)
			{
				ExpositionTrackBarStep expositionTrackBarStep = Data.ExpositionTrackbarStepList[i];
				// The last step clamps instead of skipping, so factor 20 becomes 10 and lands at
				// 1000, the end of the trackbar.
				if (i == m)
				{
					factor = factor > expositionTrackBarStep.MaxExpositionValue ? expositionTrackBarStep.MaxExpositionValue : factor;
				}
				else if (factor > expositionTrackBarStep.MaxExpositionValue)
				{
					lastBorderScaleValue = currMaxValue * expositionTrackBarStep.MaxTrackBarStep;
					lastBorderFactor = expositionTrackBarStep.MaxExpositionValue;
					continue;
				}

				float coeff = (factor - lastBorderFactor) / (expositionTrackBarStep.MaxExpositionValue - lastBorderFactor);
				currMaxValue = parent.ExpositionTrackBar.Maximum * expositionTrackBarStep.MaxTrackBarStep - lastBorderScaleValue;
				toR = (int)(coeff * currMaxValue + lastBorderScaleValue);
				break;
			}
			return toR;
		}

		private float ConvertCustomScaleToGeneralToneMapper(DLUMINAE parent, int scale)
		{
			// A zero position is also pushed to 1 on the trackbar, so the result is never zero
			// while MaxEnergyValue is positive; 150 over 500 gives 0.3.
			if (scale == 0)
			{
				parent.ExpositionTrackBar.Value = 1;
				scale = 1;
			}

			return (float)scale / parent.MaxEnergyValue;
		}

		/// <summary>
		/// Steps whose border lies below the position only advance the segment start; the first
		/// step at or above it interpolates. With the steps above, 666 passes border 500 at factor
		/// 1, so percent = 166 / 500 = 0.332 and the result is 1 + 0.332 * 9 = 3.988. Past the last
		/// border the result is that step's MaxExpositionValue; an empty list gives 0.
		/// </summary>
		private float ConvertCustomScaleToReinhartFactor(DLUMINAE parent, int scale)
		{
			float toR = 0;
			float lastBorderFactor = 0;
			float lastBorderScaleValue = 0;
			float currMaxValue = 0;
			float percent = 0;
			for (int i = 0, n = Data.ExpositionTrackbarStepList.Count; i < n; ++i)
			{
				ExpositionTrackBarStep expositionTrackBarStep = Data.ExpositionTrackbarStepList[i];
				// The border test uses the rounded position, while the segment start set below
				// keeps the unrounded product.
				int maxTbValue = (int)Math.Round(parent.ExpositionTrackBar.Maximum * expositionTrackBarStep.MaxTrackBarStep);
				if (scale > maxTbValue)
				{
					lastBorderScaleValue = parent.ExpositionTrackBar.Maximum * expositionTrackBarStep.MaxTrackBarStep;
					lastBorderFactor = expositionTrackBarStep.MaxExpositionValue;
					toR = lastBorderFactor;
				}
				else
				{
					currMaxValue = parent.ExpositionTrackBar.Maximum * expositionTrackBarStep.MaxTrackBarStep - lastBorderScaleValue;
					percent = (scale - lastBorderScaleValue) / currMaxValue;
					toR = lastBorderFactor + percent * (expositionTrackBarStep.MaxExpositionValue - lastBorderFactor);
					break;
				}
			}
			return toR;
		}

		#endregion

		#region PRIVATE_METHOD

		/// <summary>
		/// STATIC takes the visible value from the probe's measured luminance or illuminance.
		/// DYNAMIC scales the maximum by the probe's arbitrary max energy. Any other status sets
		/// both values to the maximum, giving EnergyFactor 1 with the reset button disabled. A goal
		/// that is neither luminance nor illuminance returns early, leaving the text box and
		/// trackbar as they were.
		/// </summary>
		private void ManageNonAutomatedToneMapping(DLUMINAE parent, IBView associateView, IBExpositionProbe probe)
		{
			MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
			parent.MaxExpositionLabel.Text = mlt.GetTranslateMsg(Resources.TL_Max_Exposition_DDOT);
			string unit;
			M_EXPOSITION_STATUS expositionStatus = associateView.GetExpositionStatus();
			switch (expositionStatus)
			{
				case M_EXPOSITION_STATUS.STATIC:
					{
						parent.ResetExpositionButton.Enabled = true;
						M_RENDERING_GOAL renderingGoal = associateView.GetRenderingGoal();
						switch (renderingGoal)
						{
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE_FALSE_COLOR:
								parent.MaxVisibleValue = probe.GetLuminance();
								parent.MaxEnergyValue = probe.GetMaxValueAsLuminance();
								unit = "cd/m²";
								break;
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE_FALSE_COLOR:
								parent.MaxVisibleValue = probe.GetIlluminance();
								parent.MaxEnergyValue = probe.GetMaxValueAsIlluminance();
								unit = "lux";
								break;
							default:
								return;
						}
					}
					break;
				case M_EXPOSITION_STATUS.DYNAMIC:
					{
						parent.ResetExpositionButton.Enabled = true;
						M_RENDERING_GOAL renderingGoal = associateView.GetRenderingGoal();
						switch (renderingGoal)
						{
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE_FALSE_COLOR:
								parent.MaxEnergyValue = probe.GetMaxValueAsLuminance();
								parent.MaxVisibleValue = probe.GetArbitraryMaxEnergy() * parent.MaxEnergyValue;
								unit = "cd/m²";
								break;
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE_FALSE_COLOR:
								parent.MaxEnergyValue = probe.GetMaxValueAsIlluminance();
								parent.MaxVisibleValue = probe.GetArbitraryMaxEnergy() * parent.MaxEnergyValue;
								unit = "lux";
								break;
							default:
								return;
						}
					}
					break;
				default:
					{
						parent.ResetExpositionButton.Enabled = false;
						M_RENDERING_GOAL renderingGoal = associateView.GetRenderingGoal();
						switch (renderingGoal)
						{
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_LUMINANCE_FALSE_COLOR:
								parent.MaxVisibleValue = probe.GetMaxValueAsLuminance();
								parent.MaxEnergyValue = parent.MaxVisibleValue;
								unit = "cd/m²";
								break;
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE:
							case M_RENDERING_GOAL.RENDERING_GOAL_ILLUMINANCE_FALSE_COLOR:
								parent.MaxVisibleValue = probe.GetMaxValueAsIlluminance();
								parent.MaxEnergyValue = parent.MaxVisibleValue;
								unit = "lux";
								break;
							default:
								parent.LockTrackbarEvent = false;
								return;
						}
					}
					break;
			}
			parent.ExpositionMaxValueTextBox.Text = parent.MaxEnergyValue + " " + unit;
			// Example: visible 250 over maximum 500 puts 0.5 through the step list.
			parent.EnergyFactor = parent.MaxVisibleValue / parent.MaxEnergyValue;

			// A zero maximum gives an infinite or NaN ratio, and then the trackbar keeps its
			// position.
			if (float.IsInfinity(parent.MaxVisibleValue) || float.IsInfinity(parent.MaxVisibleValue) || float.IsInfinity(parent.MaxEnergyValue) || float.IsInfinity(parent.MaxEnergyValue) || float.IsNaN(parent.EnergyFactor) || float.IsInfinity(parent.EnergyFactor))
			{
			}
			else
			{
				int value = ConvertReinhartToCustomScale(parent, parent.EnergyFactor);
				parent.ExpositionTrackBar.Value = value;
			}
		}

		private void ManageReinhardToneMapping(DLUMINAE parent, IBView associateView, IBExpositionProbe probe)
		{
			MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
			IBRenderingLimit renderingLimit = null;
			associateView.GetRenderingLimit(ref renderingLimit);
			float expositionFactor = renderingLimit.GetReinhardExpositionFactor();
			parent.ExpositionTrackBar.Value = ConvertReinhartToCustomScale(parent, expositionFactor);
		}

		private void UpdateExpositionProbe(DLUMINAE parent, IBView associateView, IBExpositionProbe probe)
		{
			// Skips while the tone-mapping list is open, so the user's pending choice is not
			// overwritten, and while the lock is already held.
			if (parent.ToneMappingTechnicComboBox.DroppedDown || parent.LockTrackbarEvent)
				return;
			// The lock covers the SelectedIndex and trackbar Value assignments, which can raise
			// the control's change events.
			parent.LockTrackbarEvent = true;
			// The combo index is the engine's tone-mapping value, so the item order must follow
			// that enum.
			parent.ToneMappingTechnicComboBox.SelectedIndex = (int)associateView.GetToneMapping();
			ManageNonAutomatedToneMapping(parent, associateView, probe);

			parent.LockTrackbarEvent = false;
		}

		#endregion
	}
}
