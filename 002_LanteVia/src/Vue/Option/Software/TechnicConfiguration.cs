/*
 * Two CPU/GPU radio pairs, one for movement rendering and one for denoising, mirror the rendering
 * engine's settings and change them. The constructor reads the current engine state through
 * ViewWrapper and checks the matching radios. A click compares the radio with the engine and asks
 * InputWrapper to switch the technique when they differ. It then saves the choice as "True" or
 * "False" under a CPU key in the application config file.
 */
namespace LanteVia.Vue.Option.Software
{
	using LanteVia.Tools;
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Drawing;
	using System.Windows.Forms;

	public class TechnicConfiguration : UserControl, IDLSUserControlFunc
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton _moveGPURadio;
		private System.Windows.Forms.RadioButton _moveCPURadio;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton _denoizerGPURadio;
		private System.Windows.Forms.RadioButton _denoizerCPURadio;
		private System.Windows.Forms.Label label2;
		public TechnicConfiguration()
		{
			this.InitializeComponent();
			this.AssignTechnic();
		}
		public void SpecificTranslation()
		{
		}
		/// <summary>
		/// Any engine value other than the CPU type checks the GPU radio. Each pair sits in its own
		/// panel, so checking one radio unchecks its partner.
		/// </summary>
		public void AssignTechnic()
		{
			LanteVia.EngineWrapper.ViewWrapper instance = LanteVia.EngineWrapper.ViewWrapper.GetInstance();
			if (instance.GetFastRenderingType() == IBRenderLib.M_FAST_RENDERING_TYPE.FAST_RENDERING_CPU)
			{
				this._moveCPURadio.Checked = true;
			}
			else
			{
				this._moveGPURadio.Checked = true;
			}
			if (instance.GetDenoizingType() == IBRenderLib.M_DENOIZING_TYPE.DENOISING_TYPE_CPU)
			{
				this._denoizerCPURadio.Checked = true;
			}
			else
			{
				this._denoizerGPURadio.Checked = true;
			}
		}
		/// <summary>
		/// Wired to Click on both radios, so it runs on every click, even on the one that is
		/// already checked. The engine is notified, only when the selection differs from its
		/// current state, before the setting is saved.
		/// </summary>
		private void SwitchMoveTech(object sender, EventArgs e)
		{
			// Example: the engine is on CPU and the user clicks gpu. The CPU radio is now false
			// while the engine check is true, so they differ and the switch goes through. Clicking
			// cpu in that state finds both true and returns.
			if (this._moveCPURadio.Checked == (LanteVia.EngineWrapper.ViewWrapper.GetInstance().GetFastRenderingType() == IBRenderLib.M_FAST_RENDERING_TYPE.FAST_RENDERING_CPU))
			{
				return;
			}
			// No target value is passed; the call is made only after the check above finds a
			// change.
			LanteVia.EngineWrapper.InputWrapper.GetInstance().PushSwitchMoveTech();
			Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
			{
				ExeConfigFilename = Data.APP_CONFIG_PATH
			}, ConfigurationUserLevel.None);
			configuration.AppSettings.Settings[LanteVia.Properties.Resources.CONFIG_CPU_MOVE_TECHNIC].Value = this._moveCPURadio.Checked.ToString();
			configuration.Save(ConfigurationSaveMode.Modified);
		}
		/// <summary>
		/// Mirrors SwitchMoveTech for the denoiser pair, comparing against GetDenoizingType and
		/// saving under the denoise key.
		/// </summary>
		private void SwitchDenoizeTech(object sender, EventArgs e)
		{
			if (this._denoizerCPURadio.Checked == (LanteVia.EngineWrapper.ViewWrapper.GetInstance().GetDenoizingType() == IBRenderLib.M_DENOIZING_TYPE.DENOISING_TYPE_CPU))
			{
				return;
			}
			LanteVia.EngineWrapper.InputWrapper.GetInstance().PushSwitchDenoizeTech();
			Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
			{
				ExeConfigFilename = Data.APP_CONFIG_PATH
			}, ConfigurationUserLevel.None);
			configuration.AppSettings.Settings[LanteVia.Properties.Resources.CONFIG_CPU_DENOIZE_TECHNIC].Value = this._denoizerCPURadio.Checked.ToString();
			configuration.Save(ConfigurationSaveMode.Modified);
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this._moveGPURadio = new System.Windows.Forms.RadioButton();
			this._moveCPURadio = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this._denoizerGPURadio = new System.Windows.Forms.RadioButton();
			this._denoizerCPURadio = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.Controls.Add(this._moveGPURadio);
			this.panel1.Controls.Add(this._moveCPURadio);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(351, 21);
			this.panel1.TabIndex = 18;
			this._moveGPURadio.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._moveGPURadio.AutoSize = true;
			this._moveGPURadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this._moveGPURadio.Location = new System.Drawing.Point(250, 0);
			this._moveGPURadio.Name = "_moveGPURadio";
			this._moveGPURadio.Size = new System.Drawing.Size(49, 20);
			this._moveGPURadio.TabIndex = 18;
			this._moveGPURadio.TabStop = true;
			this._moveGPURadio.Text = "gpu";
			this._moveGPURadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._moveGPURadio.UseVisualStyleBackColor = true;
			this._moveGPURadio.Click += new System.EventHandler(this.SwitchMoveTech);
			this._moveCPURadio.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._moveCPURadio.AutoSize = true;
			this._moveCPURadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this._moveCPURadio.Location = new System.Drawing.Point(300, 0);
			this._moveCPURadio.Name = "_moveCPURadio";
			this._moveCPURadio.Size = new System.Drawing.Size(48, 20);
			this._moveCPURadio.TabIndex = 17;
			this._moveCPURadio.TabStop = true;
			this._moveCPURadio.Text = "cpu";
			this._moveCPURadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._moveCPURadio.UseVisualStyleBackColor = true;
			this._moveCPURadio.Click += new System.EventHandler(this.SwitchMoveTech);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 16);
			this.label1.TabIndex = 16;
			this.label1.Tag = "TL_Movement_technic";
			this.label1.Text = "Movement technic:";
			this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel2.Controls.Add(this._denoizerGPURadio);
			this.panel2.Controls.Add(this._denoizerCPURadio);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Location = new System.Drawing.Point(0, 19);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(351, 23);
			this.panel2.TabIndex = 19;
			this._denoizerGPURadio.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._denoizerGPURadio.AutoSize = true;
			this._denoizerGPURadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this._denoizerGPURadio.Location = new System.Drawing.Point(250, 0);
			this._denoizerGPURadio.Name = "_denoizerGPURadio";
			this._denoizerGPURadio.Size = new System.Drawing.Size(49, 20);
			this._denoizerGPURadio.TabIndex = 20;
			this._denoizerGPURadio.TabStop = true;
			this._denoizerGPURadio.Text = "gpu";
			this._denoizerGPURadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._denoizerGPURadio.UseVisualStyleBackColor = true;
			this._denoizerGPURadio.Click += new System.EventHandler(this.SwitchDenoizeTech);
			this._denoizerCPURadio.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._denoizerCPURadio.AutoSize = true;
			this._denoizerCPURadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this._denoizerCPURadio.Location = new System.Drawing.Point(300, 0);
			this._denoizerCPURadio.Name = "_denoizerCPURadio";
			this._denoizerCPURadio.Size = new System.Drawing.Size(48, 20);
			this._denoizerCPURadio.TabIndex = 19;
			this._denoizerCPURadio.TabStop = true;
			this._denoizerCPURadio.Text = "cpu";
			this._denoizerCPURadio.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._denoizerCPURadio.UseVisualStyleBackColor = true;
			this._denoizerCPURadio.Click += new System.EventHandler(this.SwitchDenoizeTech);
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 16);
			this.label2.TabIndex = 18;
			this.label2.Tag = "TL_Denoizer_technic";
			this.label2.Text = "Denoizer technic:";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "TechnicConfiguration";
			base.Size = new System.Drawing.Size(351, 40);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
