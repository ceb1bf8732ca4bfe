namespace LanteVia.Vue.Material
{
    partial class MaterialLibTreeUC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._materialTree = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // _materialTree
            // 
            this._materialTree.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this._materialTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._materialTree.Location = new System.Drawing.Point(0, 0);
            this._materialTree.Name = "_materialTree";
            this._materialTree.Size = new System.Drawing.Size(249, 338);
            this._materialTree.TabIndex = 0;
            // 
            // MaterialLibTreeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._materialTree);
            this.Name = "MaterialLibTreeUC";
            this.Size = new System.Drawing.Size(249, 338);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView _materialTree;
    }
}
