/*
 * Lets the user choose one of two rendering goals, luminance or illuminance, and on the button
 * click passes the chosen goal to InputWrapper.GetInstance().PushNewView, then closes itself. The
 * combo box is filled in the constructor once InitializeComponent has created it, and the first
 * entry starts selected. When the form closes, the FormClosed handler clears the shared
 * Data.AddViewForm reference.
 */
using System;
using System.Windows.Forms;
using LanteVia.Tools.Generic;
using LanteVia.Properties;
using LanteVia.Tools.MultiLanguage;
using LanteVia.EngineWrapper;
using LanteVia.Tools.Vue;
using IBRenderLib;

namespace LanteVia.Vue.Main
{
    public class AddView : CALROREXForm
    {
        MainView _parent;
        private System.ComponentModel.IContainer components;
        private ComboBox _renderingTypeComboBox;
        private Label label1;
        private Button _addViewVutton;

        public AddView(MainView parent) : base()
        {
            MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();

            // Must run before the items are added, because the combo box does not exist until
            // InitializeComponent creates it.
            InitializeComponent();

            Icon = Resources.soft_icon;

            _parent = parent;

            // Each item gets the translated text for display, the goal value that the click
            // handler reads back, and the resource string as given.
            _renderingTypeComboBox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(
                multiLanguageTool.GetTranslateMsg(Resources.TL_Luminance),
                M_RENDERING_GOAL.M_LUMINANCE,
                Resources.TL_Luminance));

            _renderingTypeComboBox.Items.Add(new ComboBoxItem<M_RENDERING_GOAL>(
                multiLanguageTool.GetTranslateMsg(Resources.TL_Illuminance),
                M_RENDERING_GOAL.M_ILLUMINANCE,
                Resources.TL_Illuminance));

            // Preselecting the first entry, luminance, means the click handler has a selection
            // from the start even if the user never opens the list.
            _renderingTypeComboBox.SelectedIndex = 0;
        }

        private void _addViewVuttonClick(object sender, EventArgs e)
        {
            ComboBoxItem<M_RENDERING_GOAL> _selectedItem = _renderingTypeComboBox.SelectedItem as ComboBoxItem<M_RENDERING_GOAL>;

            // The cast recovers the ComboBoxItem that the constructor added, and its Value is the
            // goal passed on.
            InputWrapper.GetInstance().PushNewView(_selectedItem.Value);

            Close();
        }

        private void FormClose(object sender, EventArgs e)
        {
            // Resetting this shared field means Data.AddViewForm no longer points at a closed
            // form.
            Data.AddViewForm = null;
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
            this._renderingTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this._addViewVutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _renderingTypeComboBox
            // 
            this._renderingTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._renderingTypeComboBox.FormattingEnabled = true;
            this._renderingTypeComboBox.Location = new System.Drawing.Point(2, 28);
            this._renderingTypeComboBox.Name = "_renderingTypeComboBox";
            this._renderingTypeComboBox.Size = new System.Drawing.Size(162, 21);
            this._renderingTypeComboBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Rendering Type:";
            // 
            // _addViewVutton
            // 
            this._addViewVutton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._addViewVutton.Location = new System.Drawing.Point(2, 55);
            this._addViewVutton.Name = "_addViewVutton";
            this._addViewVutton.Size = new System.Drawing.Size(162, 23);
            this._addViewVutton.TabIndex = 2;
            this._addViewVutton.Text = "Add View";
            this._addViewVutton.UseVisualStyleBackColor = true;
            this._addViewVutton.Click += new System.EventHandler(this._addViewVuttonClick);
            // 
            // AddView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 77);
            this.Controls.Add(this._addViewVutton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._renderingTypeComboBox);
            this.MaximumSize = new System.Drawing.Size(170, 104);
            this.MinimumSize = new System.Drawing.Size(170, 104);
            this.Name = "AddView";
            this.Tag = "TL_Add_View";
            this.Text = "Add View";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
