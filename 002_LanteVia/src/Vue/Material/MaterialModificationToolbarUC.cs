/*
 * Builds a row of five 24x24 image buttons for material editing: add, add library, rename, copy
 * and delete. The control has no click logic of its own. An owner wires behaviour through the
 * Set...Function methods and can reach each button through the Get... accessors. Translated
 * tooltips are set only when SpecificTranslation is called, not in the constructor, so an owner
 * that never calls it gets buttons without tooltips.
 */
using System;
using System.Windows.Forms;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Vue.Material
{
    public class MaterialModificationToolbarUC : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent, so Dispose releases it along with the
        /// control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button _addButton;
        private Button _renameButton;
        private Button _copyButton;
        private Button _deleteButton;
        private System.Windows.Forms.ToolTip _toolTip;
        private Button _addLibraryButton;

        public MaterialModificationToolbarUC()
        {
            InitializeComponent();
        }

        private void InitializeToolTip()
        {
            MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();

            // Delays are in milliseconds: a tip appears after 1 s, stays for 5 s, and takes 0.5 s
            // to reappear when the pointer moves to another button.
            _toolTip.AutoPopDelay = 5000;
            _toolTip.InitialDelay = 1000;
            _toolTip.ReshowDelay = 500;

            // Force the ToolTip text to be displayed whether or not the form is active.
            _toolTip.ShowAlways = true;

            _toolTip.SetToolTip(_addButton, multiLanguageTool.GetTranslateMsg(Resources.TL_ADD_MATERIAL_BUTTON));
            _toolTip.SetToolTip(_addLibraryButton, multiLanguageTool.GetTranslateMsg(Resources.TL_ADD_MATERIAL_LIB_BUTTON));
            _toolTip.SetToolTip(_renameButton, multiLanguageTool.GetTranslateMsg(Resources.TL_RENAME_MATERIAL_BUTTON));
            _toolTip.SetToolTip(_copyButton, multiLanguageTool.GetTranslateMsg(Resources.TL_COPY_MATERIAL_BUTTON));
            _toolTip.SetToolTip(_deleteButton, multiLanguageTool.GetTranslateMsg(Resources.TL_DELETE_MATERIAL_BUTTON));
        }

        /// <summary>
        /// Each call sets every button's tooltip text again from the current translations, and
        /// SetToolTip replaces the text already stored for that control.
        /// </summary>
        public void SpecificTranslation()
        {
            InitializeToolTip();
        }

        /// <summary>
        /// Handlers are added with +=, so registering the same handler twice makes it run twice per
        /// click.
        /// </summary>
        public void SetAddButtonFunction(EventHandler func)
        {
            _addButton.Click += func;
        }

        public void SetAddLibraryButtonFunction(EventHandler func)
        {
            _addLibraryButton.Click += func;
        }

        public void SetRenameButtonFunction(EventHandler func)
        {
            _renameButton.Click += func;
        }

        public void SetCopyButtonFunction(EventHandler func)
        {
            _copyButton.Click += func;
        }

        public void SetDeleteButtonFunction(EventHandler func)
        {
            _deleteButton.Click += func;
        }

        /// <summary>
        /// Hands out the button itself, so the caller can change properties such as Enabled
        /// directly.
        /// </summary>
        public Button GetAddButton()
        {
            return _addButton;
        }

        public Button GetAddLibraryButton()
        {
            return _addLibraryButton;
        }

        public Button GetRenameButton()
        {
            return _renameButton;
        }

        public Button GetCopyButton()
        {
            return _copyButton;
        }

        public Button GetDeleteButton()
        {
            return _deleteButton;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons sit at x = 0, 30, 60, 90 and 120, each 24 wide with 6 px gaps. The library
        /// button is created last but placed second at x = 30, and the 149 px width leaves 5 px
        /// past the delete button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._addButton = new System.Windows.Forms.Button();
            this._renameButton = new System.Windows.Forms.Button();
            this._copyButton = new System.Windows.Forms.Button();
            this._deleteButton = new System.Windows.Forms.Button();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._addLibraryButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _addButton
            // 
            this._addButton.BackgroundImage = global::LanteVia.Properties.Resources.Plus;
            this._addButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addButton.Location = new System.Drawing.Point(0, 0);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(24, 24);
            this._addButton.TabIndex = 2;
            this._addButton.UseVisualStyleBackColor = true;
            // 
            // _renameButton
            // 
            this._renameButton.BackgroundImage = global::LanteVia.Properties.Resources.rewrite_text;
            this._renameButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._renameButton.Location = new System.Drawing.Point(60, 0);
            this._renameButton.Name = "_renameButton";
            this._renameButton.Size = new System.Drawing.Size(24, 24);
            this._renameButton.TabIndex = 3;
            this._renameButton.UseVisualStyleBackColor = true;
            // 
            // _copyButton
            // 
            this._copyButton.BackgroundImage = global::LanteVia.Properties.Resources.copy;
            this._copyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._copyButton.Location = new System.Drawing.Point(90, 0);
            this._copyButton.Name = "_copyButton";
            this._copyButton.Size = new System.Drawing.Size(24, 24);
            this._copyButton.TabIndex = 4;
            this._copyButton.UseVisualStyleBackColor = true;
            // 
            // _deleteButton
            // 
            this._deleteButton.BackgroundImage = global::LanteVia.Properties.Resources.minus;
            this._deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._deleteButton.Location = new System.Drawing.Point(120, 0);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(24, 24);
            this._deleteButton.TabIndex = 5;
            this._deleteButton.UseVisualStyleBackColor = true;
            // 
            // _addLibraryButton
            // 
            this._addLibraryButton.BackgroundImage = global::LanteVia.Properties.Resources.books;
            this._addLibraryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._addLibraryButton.Location = new System.Drawing.Point(30, 0);
            this._addLibraryButton.Name = "_addLibraryButton";
            this._addLibraryButton.Size = new System.Drawing.Size(24, 24);
            this._addLibraryButton.TabIndex = 6;
            this._addLibraryButton.UseVisualStyleBackColor = true;
            // 
            // MaterialModificationToolbarUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._addLibraryButton);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this._copyButton);
            this.Controls.Add(this._renameButton);
            this.Controls.Add(this._addButton);
            this.Name = "MaterialModificationToolbarUC";
            this.Size = new System.Drawing.Size(149, 24);
            this.ResumeLayout(false);

        }
    }
}
