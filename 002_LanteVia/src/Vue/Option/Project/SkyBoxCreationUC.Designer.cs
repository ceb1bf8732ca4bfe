using LanteVia.Properties;

namespace LanteVia.Vue.Option.Project
{
  partial class SkyBoxCreationUC
  {
    /// <summary> 
    /// Variable nécessaire au concepteur.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
    }

    #region Code généré par le Concepteur de composants

    /// <summary> 
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkyBoxCreationUC));
      this._northLabel = new System.Windows.Forms.Label();
      this._southLabel = new System.Windows.Forms.Label();
      this._eastLabel = new System.Windows.Forms.Label();
      this._selectNorthPictureButton = new System.Windows.Forms.Button();
      this._northPictureTextBox = new System.Windows.Forms.TextBox();
      this._selectSouthPictureButton = new System.Windows.Forms.Button();
      this._southPictureTextBox = new System.Windows.Forms.TextBox();
      this._selectEastPictureButton = new System.Windows.Forms.Button();
      this._eastPictureTextBox = new System.Windows.Forms.TextBox();
      this._selectWestPictureButton = new System.Windows.Forms.Button();
      this._westPictureTextBox = new System.Windows.Forms.TextBox();
      this._selectTopPictureButton = new System.Windows.Forms.Button();
      this._topPictureTextBox = new System.Windows.Forms.TextBox();
      this._selectDownPictureButton = new System.Windows.Forms.Button();
      this._downPictureTextBox = new System.Windows.Forms.TextBox();
      this._westLabel = new System.Windows.Forms.Label();
      this._topLabel = new System.Windows.Forms.Label();
      this._downLabel = new System.Windows.Forms.Label();
      this._fileDialog = new System.Windows.Forms.OpenFileDialog();
      this._generateSkyBoxButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // _northLabel
      // 
      this._northLabel.AutoSize = true;
      this._northLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._northLabel.Location = new System.Drawing.Point(3, 4);
      this._northLabel.Name = "_northLabel";
      this._northLabel.Size = new System.Drawing.Size(43, 16);
      this._northLabel.TabIndex = 0;
      this._northLabel.Tag = "TL_North_dotdot";
      this._northLabel.Text = "North:";
      // 
      // _southLabel
      // 
      this._southLabel.AutoSize = true;
      this._southLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._southLabel.Location = new System.Drawing.Point(3, 29);
      this._southLabel.Name = "_southLabel";
      this._southLabel.Size = new System.Drawing.Size(45, 16);
      this._southLabel.TabIndex = 1;
      this._southLabel.Tag = "TL_South_dotdot";
      this._southLabel.Text = "South:";
      // 
      // _eastLabel
      // 
      this._eastLabel.AutoSize = true;
      this._eastLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._eastLabel.Location = new System.Drawing.Point(3, 55);
      this._eastLabel.Name = "_eastLabel";
      this._eastLabel.Size = new System.Drawing.Size(38, 16);
      this._eastLabel.TabIndex = 2;
      this._eastLabel.Tag = "TL_East_dotdot";
      this._eastLabel.Text = "East:";
      // 
      // _selectNorthPictureButton
      // 
      this._selectNorthPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectNorthPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectNorthPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectNorthPictureButton.Location = new System.Drawing.Point(321, 0);
      this._selectNorthPictureButton.Name = "_selectNorthPictureButton";
      this._selectNorthPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectNorthPictureButton.TabIndex = 36;
      this._selectNorthPictureButton.UseVisualStyleBackColor = true;
      this._selectNorthPictureButton.Click += new System.EventHandler(this.SelectNorthPicture);
      // 
      // _northPictureTextBox
      // 
      this._northPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._northPictureTextBox.Enabled = false;
      this._northPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._northPictureTextBox.Location = new System.Drawing.Point(134, 0);
      this._northPictureTextBox.Name = "_northPictureTextBox";
      this._northPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._northPictureTextBox.TabIndex = 35;
      // 
      // _selectSouthPictureButton
      // 
      this._selectSouthPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectSouthPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectSouthPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectSouthPictureButton.Location = new System.Drawing.Point(321, 26);
      this._selectSouthPictureButton.Name = "_selectSouthPictureButton";
      this._selectSouthPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectSouthPictureButton.TabIndex = 38;
      this._selectSouthPictureButton.UseVisualStyleBackColor = true;
      this._selectSouthPictureButton.Click += new System.EventHandler(this.SelectSouthPicture);
      // 
      // _southPictureTextBox
      // 
      this._southPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._southPictureTextBox.Enabled = false;
      this._southPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._southPictureTextBox.Location = new System.Drawing.Point(134, 26);
      this._southPictureTextBox.Name = "_southPictureTextBox";
      this._southPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._southPictureTextBox.TabIndex = 37;
      // 
      // _selectEastPictureButton
      // 
      this._selectEastPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectEastPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectEastPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectEastPictureButton.Location = new System.Drawing.Point(321, 52);
      this._selectEastPictureButton.Name = "_selectEastPictureButton";
      this._selectEastPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectEastPictureButton.TabIndex = 40;
      this._selectEastPictureButton.UseVisualStyleBackColor = true;
      this._selectEastPictureButton.Click += new System.EventHandler(this.SelectEastPicture);
      // 
      // _eastPictureTextBox
      // 
      this._eastPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._eastPictureTextBox.Enabled = false;
      this._eastPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._eastPictureTextBox.Location = new System.Drawing.Point(134, 52);
      this._eastPictureTextBox.Name = "_eastPictureTextBox";
      this._eastPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._eastPictureTextBox.TabIndex = 39;
      // 
      // _selectWestPictureButton
      // 
      this._selectWestPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectWestPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectWestPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectWestPictureButton.Location = new System.Drawing.Point(321, 78);
      this._selectWestPictureButton.Name = "_selectWestPictureButton";
      this._selectWestPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectWestPictureButton.TabIndex = 42;
      this._selectWestPictureButton.UseVisualStyleBackColor = true;
      this._selectWestPictureButton.Click += new System.EventHandler(this.SelectWestPicture);
      // 
      // _westPictureTextBox
      // 
      this._westPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._westPictureTextBox.Enabled = false;
      this._westPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._westPictureTextBox.Location = new System.Drawing.Point(134, 78);
      this._westPictureTextBox.Name = "_westPictureTextBox";
      this._westPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._westPictureTextBox.TabIndex = 41;
      // 
      // _selectTopPictureButton
      // 
      this._selectTopPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectTopPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectTopPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectTopPictureButton.Location = new System.Drawing.Point(321, 104);
      this._selectTopPictureButton.Name = "_selectTopPictureButton";
      this._selectTopPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectTopPictureButton.TabIndex = 44;
      this._selectTopPictureButton.UseVisualStyleBackColor = true;
      this._selectTopPictureButton.Click += new System.EventHandler(this.SelectTopPicture);
      // 
      // _topPictureTextBox
      // 
      this._topPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._topPictureTextBox.Enabled = false;
      this._topPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._topPictureTextBox.Location = new System.Drawing.Point(134, 104);
      this._topPictureTextBox.Name = "_topPictureTextBox";
      this._topPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._topPictureTextBox.TabIndex = 43;
      // 
      // _selectDownPictureButton
      // 
      this._selectDownPictureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this._selectDownPictureButton.BackgroundImage = Resources.SelectFile;
      this._selectDownPictureButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this._selectDownPictureButton.Location = new System.Drawing.Point(321, 130);
      this._selectDownPictureButton.Name = "_selectDownPictureButton";
      this._selectDownPictureButton.Size = new System.Drawing.Size(24, 24);
      this._selectDownPictureButton.TabIndex = 46;
      this._selectDownPictureButton.UseVisualStyleBackColor = true;
      this._selectDownPictureButton.Click += new System.EventHandler(this.SelectDownPicture);
      // 
      // _downPictureTextBox
      // 
      this._downPictureTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this._downPictureTextBox.Enabled = false;
      this._downPictureTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._downPictureTextBox.Location = new System.Drawing.Point(134, 130);
      this._downPictureTextBox.Name = "_downPictureTextBox";
      this._downPictureTextBox.Size = new System.Drawing.Size(181, 22);
      this._downPictureTextBox.TabIndex = 45;
      // 
      // _westLabel
      // 
      this._westLabel.AutoSize = true;
      this._westLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._westLabel.Location = new System.Drawing.Point(3, 82);
      this._westLabel.Name = "_westLabel";
      this._westLabel.Size = new System.Drawing.Size(42, 16);
      this._westLabel.TabIndex = 47;
      this._westLabel.Tag = "TL_West_dotdot";
      this._westLabel.Text = "West:";
      // 
      // _topLabel
      // 
      this._topLabel.AutoSize = true;
      this._topLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._topLabel.Location = new System.Drawing.Point(3, 107);
      this._topLabel.Name = "_topLabel";
      this._topLabel.Size = new System.Drawing.Size(36, 16);
      this._topLabel.TabIndex = 48;
      this._topLabel.Tag = "TL_Top_dotdot";
      this._topLabel.Text = "Top:";
      // 
      // _downLabel
      // 
      this._downLabel.AutoSize = true;
      this._downLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._downLabel.Location = new System.Drawing.Point(3, 133);
      this._downLabel.Name = "_downLabel";
      this._downLabel.Size = new System.Drawing.Size(45, 16);
      this._downLabel.TabIndex = 49;
      this._downLabel.Tag = "TL_Down_dotdot";
      this._downLabel.Text = "Down:";
      // 
      // _generateSkyBoxButton
      // 
      this._generateSkyBoxButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this._generateSkyBoxButton.Enabled = false;
      this._generateSkyBoxButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._generateSkyBoxButton.Location = new System.Drawing.Point(0, 220);
      this._generateSkyBoxButton.Name = "_generateSkyBoxButton";
      this._generateSkyBoxButton.Size = new System.Drawing.Size(168, 23);
      this._generateSkyBoxButton.TabIndex = 50;
      this._generateSkyBoxButton.Tag = "TL_Generate_Skybox";
      this._generateSkyBoxButton.Text = "Generate SkyBox";
      this._generateSkyBoxButton.UseVisualStyleBackColor = true;
      this._generateSkyBoxButton.Click += new System.EventHandler(this.GenerateSkybox);
      // 
      // SkyBoxCreationUC
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._generateSkyBoxButton);
      this.Controls.Add(this._downLabel);
      this.Controls.Add(this._topLabel);
      this.Controls.Add(this._westLabel);
      this.Controls.Add(this._selectDownPictureButton);
      this.Controls.Add(this._downPictureTextBox);
      this.Controls.Add(this._selectTopPictureButton);
      this.Controls.Add(this._topPictureTextBox);
      this.Controls.Add(this._selectWestPictureButton);
      this.Controls.Add(this._westPictureTextBox);
      this.Controls.Add(this._selectEastPictureButton);
      this.Controls.Add(this._eastPictureTextBox);
      this.Controls.Add(this._selectSouthPictureButton);
      this.Controls.Add(this._southPictureTextBox);
      this.Controls.Add(this._selectNorthPictureButton);
      this.Controls.Add(this._northPictureTextBox);
      this.Controls.Add(this._eastLabel);
      this.Controls.Add(this._southLabel);
      this.Controls.Add(this._northLabel);
      this.Name = "SkyBoxCreationUC";
      this.Size = new System.Drawing.Size(346, 243);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label _northLabel;
    private System.Windows.Forms.Label _southLabel;
    private System.Windows.Forms.Label _eastLabel;
    private System.Windows.Forms.Button _selectNorthPictureButton;
    private System.Windows.Forms.TextBox _northPictureTextBox;
    private System.Windows.Forms.Button _selectSouthPictureButton;
    private System.Windows.Forms.TextBox _southPictureTextBox;
    private System.Windows.Forms.Button _selectEastPictureButton;
    private System.Windows.Forms.TextBox _eastPictureTextBox;
    private System.Windows.Forms.Button _selectWestPictureButton;
    private System.Windows.Forms.TextBox _westPictureTextBox;
    private System.Windows.Forms.Button _selectTopPictureButton;
    private System.Windows.Forms.TextBox _topPictureTextBox;
    private System.Windows.Forms.Button _selectDownPictureButton;
    private System.Windows.Forms.TextBox _downPictureTextBox;
    private System.Windows.Forms.Label _westLabel;
    private System.Windows.Forms.Label _topLabel;
    private System.Windows.Forms.Label _downLabel;
    private System.Windows.Forms.OpenFileDialog _fileDialog;
    private System.Windows.Forms.Button _generateSkyBoxButton;
  }
}
