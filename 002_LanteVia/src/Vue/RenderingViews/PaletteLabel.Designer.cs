namespace LanteVia.Vue.RenderingViews
{
    partial class PaletteLabel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.Dock = System.Windows.Forms.DockStyle.Fill;
            this._label.Location = new System.Drawing.Point(0, 0);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(99, 26);
            this._label.TabIndex = 0;
            this._label.Text = "label1";
            this._label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PaletteLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._label);
            this.Name = "PaletteLabel";
            this.Size = new System.Drawing.Size(99, 26);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _label;
    }
}
