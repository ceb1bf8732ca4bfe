/*
 * Window that hosts MaterialManagerUC. A user close hides the window instead of disposing it, and
 * visibility drives the data: showing the window loads project data into the inner control and
 * hiding it unloads that data. AvoidUnloading makes the next Hide call do nothing, just once.
 * Key-down events reach the tree handler only while the focused control is named "_materialTree".
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.EngineWrapper;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Vue.Material
{
    public partial class MaterialManagerForm : CALROREXForm
    {
        bool _avoidUnload;
        MaterialManagerUC _materialManagerUc;

        public MaterialManagerForm() : base()
        {
            InitializeComponent();
            this.VisibleChanged += new EventHandler(VisibilityChangedEvent);
            Icon = LanteVia.Properties.Resources.soft_icon;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            _avoidUnload = false;
        }

        /// <summary>
        /// Only a user close becomes a hide; other close reasons go ahead. Hide is called on the
        /// globally held form, so a pending AvoidUnloading there keeps the window open while the
        /// close is still cancelled.
        /// </summary>
        private void FormClose(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            Data.MaterialManagerForm.Hide();
            e.Cancel = true;
        }

        public void AvoidUnloading()
        {
            _avoidUnload = true;
        }

        /// <summary>
        /// Hides the base Hide only for calls made through this type; the flag is cleared after
        /// skipping one hide.
        /// </summary>
        public new void Hide()
        {
            if (_avoidUnload == false) {
                base.Hide();
            }
            else {
                _avoidUnload = false;
            }
        }

        protected void VisibilityChangedEvent(object sender, EventArgs e)
        {
            if (this.Visible == true) {
                LoadProjectData();
            }
            else {
                UnloadProjectData();
            }
        }

        public void LoadProjectData()
        {
            this._materialManagerUc.LoadProjectData();
        }

        public void UnloadProjectData()
        {
            this._materialManagerUc.UnloadProjectData();
        }

        protected override void CALROREXKeyUp(object sender, KeyEventArgs e)
        {
            ApplicationTool.FindFocusedControl(_materialManagerUc);
        }

        protected override void CALROREXKeyDown(object sender, KeyEventArgs e)
        {
            // The focused control is matched by its Name string, so renaming the tree control
            // would stop key handling.
            if (ApplicationTool.FindFocusedControl(_materialManagerUc).Name != "_materialTree") return;
            _materialManagerUc.MaterialTreeKeyDown(sender, e);
        }

        public void SetModificationDetection(bool value)
        {
            this._materialManagerUc.SetModificationDetection(value);
        }
    }
}
