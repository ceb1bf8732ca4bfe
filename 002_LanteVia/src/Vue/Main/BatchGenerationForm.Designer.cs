namespace LanteVia.Vue.Main
{
    partial class BatchGenerationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._generationUc = new BatchGenerationUC();
            this.SuspendLayout();
            // 
            // _generationUc
            // 
            this._generationUc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._generationUc.Location = new System.Drawing.Point(0, 0);
            this._generationUc.Name = "_generationUc";
            this._generationUc.Size = new System.Drawing.Size(838, 608);
            this._generationUc.TabIndex = 0;
            // 
            // BatchGenerationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(838, 608);
            this.Controls.Add(this._generationUc);
            this.Name = "BatchLoadingForm";
            this.Text = "BatchLoadingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClose);
            this.ResumeLayout(false);

        }

        #endregion
        private BatchGenerationUC _generationUc;
    }
}
