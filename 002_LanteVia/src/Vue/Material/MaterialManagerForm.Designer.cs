namespace LanteVia.Vue.Material
{
    partial class MaterialManagerForm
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
            this._materialManagerUc = new MaterialManagerUC();
            this.SuspendLayout();
            // 
            // _materialManagerUc
            // 
            this._materialManagerUc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._materialManagerUc.Location = new System.Drawing.Point(0, 0);
            this._materialManagerUc.Name = "_generationUc";
            this._materialManagerUc.Size = new System.Drawing.Size(1040, 698);
            this._materialManagerUc.TabIndex = 0;
            // 
            // MaterialManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1040, 698);
            this.Controls.Add(this._materialManagerUc);
            this.Name = "MaterialManagerForm";
            this.Text = "MaterialManagerForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClose);
            this.ResumeLayout(false);
        }
    }
}
