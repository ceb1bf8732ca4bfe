/*
 * Builds a row of seven 24x24 image buttons for acting on geometry selected against materials:
 * attach, invert selection, show, hide, show others, hide others and disable. It holds no click
 * logic. An owner attaches handlers through the Set...Function methods, which add to each button's
 * Click event. Unlike the modification toolbar, it exposes no getters for its buttons. Translated
 * tooltips appear only after SpecificTranslation has been called.
 */
using System;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Vue.Material
{
    public class MaterialSelectionToolbarUC : UserControl, IDLSUserControlFunc
    {
        private System.ComponentModel.IContainer components;
        private Button _disableButton;
        private Button _hideOthersButton;
        private Button _showOthersButton;
        private Button _hideButton;
        private Button _showButton;
        private Button _invertSelection;
        private Button _attachButton;
        /// <summary>
        /// Created with the components container, so Dispose also frees the tooltip.
        /// </summary>
        private System.Windows.Forms.ToolTip _toolTip;


        public MaterialSelectionToolbarUC()
        {
            InitializeComponent();
        }

        private void InitializeToolTip()
        {
            MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();

            // Delays in milliseconds: a tip appears after 1 s, shows for 5 s, and takes 0.5 s to
            // reappear on the next button.
            _toolTip.AutoPopDelay = 5000;
            _toolTip.InitialDelay = 1000;
            _toolTip.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            _toolTip.ShowAlways = true;

            _toolTip.SetToolTip(_attachButton, multiLanguageTool.GetTranslateMsg(Resources.TL_ATTACH_MATERIAL_GEOM_BUTTON));
            _toolTip.SetToolTip(_invertSelection, multiLanguageTool.GetTranslateMsg(Resources.TL_INVERSE_SELECTION_BUTTON));
            _toolTip.SetToolTip(_showButton, multiLanguageTool.GetTranslateMsg(Resources.TL_SHOW_GEOMETRY_BUTTON));
            _toolTip.SetToolTip(_hideButton, multiLanguageTool.GetTranslateMsg(Resources.TL_HIDE_GEOMETRY_BUTTON));
            _toolTip.SetToolTip(_showOthersButton, multiLanguageTool.GetTranslateMsg(Resources.TL_SHOW_OTHERS_GEOMETRY_BUTTON));
            _toolTip.SetToolTip(_hideOthersButton, multiLanguageTool.GetTranslateMsg(Resources.TL_HIDE_OTHERS_GEOMETRY_BUTTON));
            _toolTip.SetToolTip(_disableButton, multiLanguageTool.GetTranslateMsg(Resources.TL_DISABLE_GEOMETRY_BUTTON));
        }

        /// <summary>
        /// Calling it again, for example after a language change, sets all seven tooltip texts
        /// again.
        /// </summary>
        public void SpecificTranslation()
        {
            InitializeToolTip();
        }

        /// <summary>
        /// Uses +=, so each call adds a handler and never replaces one set earlier.
        /// </summary>
        public void SetAttachMaterialButtonFunction(EventHandler func)
        {
            _attachButton.Click += func;
        }

        public void SetInvertSelectionButtonFunction(EventHandler func)
        {
            _invertSelection.Click += func;
        }

        public void SetShowButtonFunction(EventHandler func)
        {
            _showButton.Click += func;
        }

        public void SetHideButtonFunction(EventHandler func)
        {
            _hideButton.Click += func;
        }

        public void SetShowOthersButtonFunction(EventHandler func)
        {
            _showOthersButton.Click += func;
        }

        public void SetHideOthersButtonFunction(EventHandler func)
        {
            _hideOthersButton.Click += func;
        }

        public void SetDisableButtonFunction(EventHandler func)
        {
            _disableButton.Click += func;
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

        /// <summary>
        /// Absolute positions group the buttons with 10 px gaps: attach at 0, invert at 34, show
        /// and hide at 58 and 82, show others and hide others at 116 and 140, disable at 174. The
        /// 202 px width leaves 4 px after the last button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._disableButton = new System.Windows.Forms.Button();
            this._hideOthersButton = new System.Windows.Forms.Button();
            this._showOthersButton = new System.Windows.Forms.Button();
            this._hideButton = new System.Windows.Forms.Button();
            this._showButton = new System.Windows.Forms.Button();
            this._invertSelection = new System.Windows.Forms.Button();
            this._attachButton = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _disableButton
            // 
            this._disableButton.BackgroundImage = global::LanteVia.Properties.Resources.RedCross;
            this._disableButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._disableButton.Location = new System.Drawing.Point(174, 0);
            this._disableButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._disableButton.Name = "_disableButton";
            this._disableButton.Size = new System.Drawing.Size(24, 24);
            this._disableButton.TabIndex = 7;
            this._disableButton.UseVisualStyleBackColor = true;
            // 
            // _hideOthersButton
            // 
            this._hideOthersButton.BackgroundImage = global::LanteVia.Properties.Resources.hide_others;
            this._hideOthersButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._hideOthersButton.Location = new System.Drawing.Point(140, 0);
            this._hideOthersButton.Margin = new System.Windows.Forms.Padding(0);
            this._hideOthersButton.Name = "_hideOthersButton";
            this._hideOthersButton.Size = new System.Drawing.Size(24, 24);
            this._hideOthersButton.TabIndex = 6;
            this._hideOthersButton.UseVisualStyleBackColor = true;
            // 
            // _showOthersButton
            // 
            this._showOthersButton.BackgroundImage = global::LanteVia.Properties.Resources.views_other;
            this._showOthersButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._showOthersButton.Location = new System.Drawing.Point(116, 0);
            this._showOthersButton.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._showOthersButton.Name = "_showOthersButton";
            this._showOthersButton.Size = new System.Drawing.Size(24, 24);
            this._showOthersButton.TabIndex = 5;
            this._showOthersButton.UseVisualStyleBackColor = true;
            // 
            // _hideButton
            // 
            this._hideButton.BackgroundImage = global::LanteVia.Properties.Resources.hide;
            this._hideButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._hideButton.Location = new System.Drawing.Point(82, 0);
            this._hideButton.Margin = new System.Windows.Forms.Padding(0);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(24, 24);
            this._hideButton.TabIndex = 4;
            this._hideButton.UseVisualStyleBackColor = true;
            // 
            // _showButton
            // 
            this._showButton.BackgroundImage = global::LanteVia.Properties.Resources.views;
            this._showButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._showButton.Location = new System.Drawing.Point(58, 0);
            this._showButton.Margin = new System.Windows.Forms.Padding(0);
            this._showButton.Name = "_showButton";
            this._showButton.Size = new System.Drawing.Size(24, 24);
            this._showButton.TabIndex = 3;
            this._showButton.UseVisualStyleBackColor = true;
            // 
            // _invertSelection
            // 
            this._invertSelection.BackgroundImage = global::LanteVia.Properties.Resources.invert;
            this._invertSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._invertSelection.Location = new System.Drawing.Point(34, 0);
            this._invertSelection.Margin = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this._invertSelection.Name = "_invertSelection";
            this._invertSelection.Size = new System.Drawing.Size(24, 24);
            this._invertSelection.TabIndex = 2;
            this._invertSelection.UseVisualStyleBackColor = true;
            // 
            // _attachButton
            // 
            this._attachButton.BackgroundImage = global::LanteVia.Properties.Resources.link;
            this._attachButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._attachButton.Location = new System.Drawing.Point(0, 0);
            this._attachButton.Margin = new System.Windows.Forms.Padding(0);
            this._attachButton.Name = "_attachButton";
            this._attachButton.Size = new System.Drawing.Size(24, 24);
            this._attachButton.TabIndex = 1;
            this._attachButton.UseVisualStyleBackColor = true;
            // 
            // MaterialSelectionToolbarUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._disableButton);
            this.Controls.Add(this._hideOthersButton);
            this.Controls.Add(this._showOthersButton);
            this.Controls.Add(this._hideButton);
            this.Controls.Add(this._showButton);
            this.Controls.Add(this._invertSelection);
            this.Controls.Add(this._attachButton);
            this.Name = "MaterialSelectionToolbarUC";
            this.Size = new System.Drawing.Size(202, 24);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
