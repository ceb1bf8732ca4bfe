using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using LanteVia.Properties;
using LanteVia.Tools;

namespace LanteVia.Vue.IndicatorView
{
    public class IndicatorViewDataGrid : System.Windows.Forms.UserControl, IDLSUserControlFunc
    {
        private IContainer components = null;
        private System.Windows.Forms.DataGridView _indicatorDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn _viewNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dgpCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dgiCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ugrCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _dgrCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _vcpCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _cgiCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _ugpCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn _lveilCol;

        public DataGridView DataGridView
        {
            get { return this._indicatorDataGridView; }
            set { this._indicatorDataGridView = value; }
        } // DataGridView

        public IndicatorViewDataGrid()
        {
            if (!ApplicationTool.IsInDesignMode())
            {
                this.InitializeComponent();
            
                this._viewNameCol.Tag = Resources.TL_View_Name;
                this._dgpCol.Tag      = Resources.TL_DGP;
                this._dgiCol.Tag      = Resources.TL_DGI;
                this._ugrCol.Tag      = Resources.TL_UGR;
                this._dgrCol.Tag      = Resources.TL_DGR;
                this._vcpCol.Tag      = Resources.TL_VCP;
                this._cgiCol.Tag      = Resources.TL_CGI;
                this._ugpCol.Tag      = Resources.TL_UGP;
                this._lveilCol.Tag    = Resources.TL_LVeil;
            }
        } // IndicatorViewDataGrid

        public void SpecificTranslation()
        {
        } // SpecificTranslation

        #region Code généré par le Concepteur de composants
        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this._indicatorDataGridView = new System.Windows.Forms.DataGridView();
            this._viewNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dgpCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dgiCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ugrCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._dgrCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._vcpCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._cgiCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._ugpCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._lveilCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._indicatorDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _indicatorDataGridView
            // 
            this._indicatorDataGridView.AllowUserToAddRows = false;
            this._indicatorDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._indicatorDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._viewNameCol,
            this._dgpCol,
            this._dgiCol,
            this._ugrCol,
            this._dgrCol,
            this._vcpCol,
            this._cgiCol,
            this._ugpCol,
            this._lveilCol});
            this._indicatorDataGridView.Dock = DockStyle.Fill;
            this._indicatorDataGridView.Location = new System.Drawing.Point(0, 0);
            this._indicatorDataGridView.Name = "_indicatorDataGridView";
            this._indicatorDataGridView.RowHeadersWidth = 10;
            this._indicatorDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._indicatorDataGridView.Size = new System.Drawing.Size(562, 60);
            this._indicatorDataGridView.TabIndex = 0;
            // 
            // _viewNameCol
            // 
            this._viewNameCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this._viewNameCol.DefaultCellStyle = dataGridViewCellStyle1;
            this._viewNameCol.HeaderText = "View Name";
            this._viewNameCol.Name = "_viewNameCol";
            this._viewNameCol.ReadOnly = true;
            this._viewNameCol.Width = 150;
            // 
            // _dgpCol
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._dgpCol.DefaultCellStyle = dataGridViewCellStyle2;
            this._dgpCol.HeaderText = "DGP";
            this._dgpCol.Name = "_dgpCol";
            this._dgpCol.ReadOnly = true;
            this._dgpCol.Width = 50;
            // 
            // _dgiCol
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._dgiCol.DefaultCellStyle = dataGridViewCellStyle3;
            this._dgiCol.HeaderText = "DGI";
            this._dgiCol.Name = "_dgiCol";
            this._dgiCol.ReadOnly = true;
            this._dgiCol.Width = 50;
            // 
            // _ugrCol
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._ugrCol.DefaultCellStyle = dataGridViewCellStyle4;
            this._ugrCol.HeaderText = "UGR";
            this._ugrCol.Name = "_ugrCol";
            this._ugrCol.ReadOnly = true;
            this._ugrCol.Width = 50;
            // 
            // _dgrCol
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._dgrCol.DefaultCellStyle = dataGridViewCellStyle5;
            this._dgrCol.HeaderText = "DGR";
            this._dgrCol.Name = "_dgrCol";
            this._dgrCol.ReadOnly = true;
            this._dgrCol.Width = 50;
            // 
            // _vcpCol
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._vcpCol.DefaultCellStyle = dataGridViewCellStyle6;
            this._vcpCol.HeaderText = "VCP";
            this._vcpCol.Name = "_vcpCol";
            this._vcpCol.ReadOnly = true;
            this._vcpCol.Width = 50;
            // 
            // _cgiCol
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._cgiCol.DefaultCellStyle = dataGridViewCellStyle7;
            this._cgiCol.HeaderText = "CGI";
            this._cgiCol.Name = "_cgiCol";
            this._cgiCol.ReadOnly = true;
            this._cgiCol.Width = 50;
            // 
            // _ugpCol
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._ugpCol.DefaultCellStyle = dataGridViewCellStyle8;
            this._ugpCol.HeaderText = "UGP";
            this._ugpCol.Name = "_ugpCol";
            this._ugpCol.ReadOnly = true;
            this._ugpCol.Width = 50;
            // 
            // _lveilCol
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this._lveilCol.DefaultCellStyle = dataGridViewCellStyle9;
            this._lveilCol.HeaderText = "LVeil";
            this._lveilCol.Name = "_lveilCol";
            this._lveilCol.ReadOnly = true;
            this._lveilCol.Width = 50;
            // 
            // IndicatorViewDataGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._indicatorDataGridView);
            this.Name = "IndicatorViewDataGrid";
            this.Size = new System.Drawing.Size(562, 60);
            ((System.ComponentModel.ISupportInitialize)(this._indicatorDataGridView)).EndInit();
            this.ResumeLayout(false);

        } // InitializeComponent
        #endregion
    }
} // LanteVia.Vue.IndicatorView
