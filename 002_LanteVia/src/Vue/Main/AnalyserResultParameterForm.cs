/*
 * Shows a single AnalyserResultParameterUC docked to fill a fixed-border window that stays on top.
 * When the form starts closing, it calls AskForEnableUi on Data.BatchGenerationForm.
 */
using LanteVia.Properties;
using LanteVia.Tools.Generic;
using System.Windows.Forms;

namespace LanteVia.Vue.Main
{
    public class AnalyserResultParameterForm : CALROREXForm
    {
        private System.ComponentModel.IContainer components;
        private AnalyserResultParameterUC analyserResultParameterUC1;

        public AnalyserResultParameterForm()
        {
            // Outside design mode only, so the designer builds none of this setup.
            if (!Tools.ApplicationTool.IsInDesignMode())
            {
                Tag = "TL_AnalyserParameterForm";
                InitializeComponent();
                Icon = Resources.soft_icon;

                TopMost = true;

                FormBorderStyle = FormBorderStyle.FixedSingle;

                // The size is read after InitializeComponent sets the client area to 426x489, so
                // the window cannot shrink below its designed size.
                this.MinimumSize = this.Size;
                FormClosing += FormClosingEvnt;
            }
        }

        private void FormClosingEvnt(object sender, FormClosingEventArgs e)
        {
            // Runs on FormClosing, before the window is gone.
            Data.BatchGenerationForm.AskForEnableUi();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Composants Windows Form

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalyserResultParameterForm));
            this.analyserResultParameterUC1 = new AnalyserResultParameterUC();
            this.SuspendLayout();
            // 
            // analyserResultParameterUC1
            // 
            this.analyserResultParameterUC1.AutoSize = true;
            this.analyserResultParameterUC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analyserResultParameterUC1.Location = new System.Drawing.Point(0, 0);
            this.analyserResultParameterUC1.Name = "analyserResultParameterUC1";
            this.analyserResultParameterUC1.Size = new System.Drawing.Size(426, 489);
            this.analyserResultParameterUC1.TabIndex = 0;
            // 
            // AnalyserResultParameterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 489);
            this.Controls.Add(this.analyserResultParameterUC1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AnalyserResultParameterForm";
            this.Text = "AnalyserResultParameterForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
