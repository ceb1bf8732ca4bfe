using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using IBRenderLib;

namespace LanteVia.Vue.Material
{
    public partial class MaterialManagerUC
    {


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants


        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this._layerMaterialDataGridView = new System.Windows.Forms.DataGridView();
            this._enableLayerColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._visibleLayerColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._layerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._materialLibColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._materialNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._applyMaterialModification = new System.Windows.Forms.Button();
            this._cancelModificationButton = new System.Windows.Forms.Button();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._materialSelectionToolbar = new LanteVia.Vue.Material.MaterialSelectionToolbarUC();
            this._materialModificationToolbar = new LanteVia.Vue.Material.MaterialModificationToolbarUC();
            this._materialDescriptionUC = new LanteVia.Vue.Material.MaterialDescriptionUC();
            this._materialTreeUC = new LanteVia.Vue.Material.MaterialLibTreeUC();
            ((System.ComponentModel.ISupportInitialize)(this._layerMaterialDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _layerMaterialDataGridView
            // 
            this._layerMaterialDataGridView.AllowUserToAddRows = false;
            this._layerMaterialDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._layerMaterialDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._layerMaterialDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._enableLayerColumn,
            this._visibleLayerColumn,
            this._layerNameColumn,
            this._materialLibColumn,
            this._materialNameColumn});
            this._layerMaterialDataGridView.Location = new System.Drawing.Point(376, 30);
            this._layerMaterialDataGridView.Name = "_layerMaterialDataGridView";
            this._layerMaterialDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._layerMaterialDataGridView.Size = new System.Drawing.Size(664, 634);
            this._layerMaterialDataGridView.TabIndex = 2;
            this._layerMaterialDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._layerMaterialDataGridView_CellContentClick);
            this._layerMaterialDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this._layerMaterialDataGridView_CellValueChanged);
            // 
            // _applyMaterialModification
            // 
            this._applyMaterialModification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._applyMaterialModification.Location = new System.Drawing.Point(4, 672);
            this._applyMaterialModification.Name = "_applyMaterialModification";
            this._applyMaterialModification.Size = new System.Drawing.Size(166, 23);
            this._applyMaterialModification.TabIndex = 3;
            this._applyMaterialModification.Tag = "TL_APPLY_MATERIAL_MODIFICATION";
            this._applyMaterialModification.Text = "Apply material modification";
            this._applyMaterialModification.UseVisualStyleBackColor = true;
            this._applyMaterialModification.Click += new System.EventHandler(this._applyMaterialModification_Click);
            // 
            // _cancelModificationButton
            // 
            this._cancelModificationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cancelModificationButton.Location = new System.Drawing.Point(176, 672);
            this._cancelModificationButton.Name = "_cancelModificationButton";
            this._cancelModificationButton.Size = new System.Drawing.Size(166, 23);
            this._cancelModificationButton.TabIndex = 4;
            this._cancelModificationButton.Tag = "TL_Reset_Modification";
            this._cancelModificationButton.Text = "Annulation des modifications";
            this._cancelModificationButton.UseVisualStyleBackColor = true;
            this._cancelModificationButton.Click += new System.EventHandler(this._cancelModificationButton_Click);
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Enable";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "Visible";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Layer Name";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Material Lib";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.HeaderText = "Material Name";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // _materialSelectionToolbar
            // 
            this._materialSelectionToolbar.Location = new System.Drawing.Point(376, 0);
            this._materialSelectionToolbar.Name = "_materialSelectionToolbar";
            this._materialSelectionToolbar.Size = new System.Drawing.Size(284, 24);
            this._materialSelectionToolbar.TabIndex = 6;
            // 
            // _materialModificationToolbar
            // 
            this._materialModificationToolbar.Location = new System.Drawing.Point(4, 0);
            this._materialModificationToolbar.Name = "_materialModificationToolbar";
            this._materialModificationToolbar.Size = new System.Drawing.Size(149, 24);
            this._materialModificationToolbar.TabIndex = 5;
            // 
            // _enableLayerColumn
            // 
            this._enableLayerColumn.HeaderText = "Enable";
            this._enableLayerColumn.Name = "_enableLayerColumn";
            this._enableLayerColumn.Width = 50;
            // 
            // _visibleLayerColumn
            // 
            this._visibleLayerColumn.HeaderText = "Visible";
            this._visibleLayerColumn.Name = "_visibleLayerColumn";
            this._visibleLayerColumn.Width = 50;
            // 
            // _layerNameColumn
            // 
            this._layerNameColumn.HeaderText = "Layer Name";
            this._layerNameColumn.Name = "_layerNameColumn";
            this._layerNameColumn.Width = 250;
            // 
            // _materialLibColumn
            // 
            this._materialLibColumn.HeaderText = "Material Lib";
            this._materialLibColumn.Name = "_materialLibColumn";
            // 
            // _materialNameColumn
            // 
            this._materialNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._materialNameColumn.HeaderText = "Material Name";
            this._materialNameColumn.Name = "_materialNameColumn";
            // 
            // _materialDescriptionUC
            // 
            this._materialDescriptionUC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._materialDescriptionUC.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this._materialDescriptionUC.Location = new System.Drawing.Point(3, 337);
            this._materialDescriptionUC.Name = "_materialDescriptionUC";
            this._materialDescriptionUC.Size = new System.Drawing.Size(366, 329);
            this._materialDescriptionUC.TabIndex = 1;
            this._materialDescriptionUC.Tag = "TL_CANCEL_MATERIAL_MODIFICATION";
            // 
            // _materialTreeUC
            // 
            this._materialTreeUC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this._materialTreeUC.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this._materialTreeUC.Location = new System.Drawing.Point(4, 30);
            this._materialTreeUC.Name = "_materialTreeUC";
            this._materialTreeUC.Size = new System.Drawing.Size(366, 302);
            this._materialTreeUC.TabIndex = 0;
            // 
            // MaterialManagerUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._materialSelectionToolbar);
            this.Controls.Add(this._materialModificationToolbar);
            this.Controls.Add(this._cancelModificationButton);
            this.Controls.Add(this._applyMaterialModification);
            this.Controls.Add(this._layerMaterialDataGridView);
            this.Controls.Add(this._materialDescriptionUC);
            this.Controls.Add(this._materialTreeUC);
            this.MinimumSize = new System.Drawing.Size(280, 413);
            this.Name = "MaterialManagerUC";
            this.Size = new System.Drawing.Size(1040, 698);
            ((System.ComponentModel.ISupportInitialize)(this._layerMaterialDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DataGridView _layerMaterialDataGridView;
        private Button _applyMaterialModification;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Button _cancelModificationButton;
        private MaterialDescriptionUC _materialDescriptionUC;
        private MaterialLibTreeUC _materialTreeUC;
        private DataGridViewCheckBoxColumn _enableLayerColumn;
        private DataGridViewCheckBoxColumn _visibleLayerColumn;
        private DataGridViewTextBoxColumn _layerNameColumn;
        private DataGridViewTextBoxColumn _materialLibColumn;
        private DataGridViewTextBoxColumn _materialNameColumn;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private MaterialModificationToolbarUC _materialModificationToolbar;
        private MaterialSelectionToolbarUC _materialSelectionToolbar;
    }
}
