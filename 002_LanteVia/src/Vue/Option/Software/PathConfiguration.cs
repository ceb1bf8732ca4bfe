/*
 * Shows the executable, data file and export directories, and lets the user change the last two.
 * The executable directory comes from BaseDataRepresentation with a trailing slash, and every
 * relative path here is resolved against it. Picking a folder converts between the relative text
 * in a box and the absolute path the dialog uses. It then pushes the result into
 * BaseDataRepresentation and writes the box text to the mapped application config file. The folder
 * buttons open each directory in the shell.
 */
namespace LanteVia.Vue.Option.Software
{
	using LanteVia.EngineWrapper;
	using LanteVia.Tools;
	using LanteVia.Tools.MultiLanguage;
	using LanteVia.Vue.Option.Project;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public class PathConfiguration : UserControl, IDLSUserControlFunc
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label _execxutableDirectoryLabel;
		private System.Windows.Forms.TextBox _executablePathDirectoryTextBox;
		private System.Windows.Forms.TextBox _dataFileDirectoryTextBox;
		private System.Windows.Forms.Label _dataFileDirectoryLabel;
		private System.Windows.Forms.TextBox _exportDirectoryTextBox;
		private System.Windows.Forms.Label _exportDirectoryLabel;
		private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog;
		private System.Windows.Forms.Button _executableOpenFolder;
		private System.Windows.Forms.Button _dataFileOpenFolder;
		private System.Windows.Forms.Button _exportOpenFolder;
		private System.Windows.Forms.ToolTip _pathConfigToolTip;
		public PathConfiguration()
		{
			// Initialize is skipped in design mode, so the designer never reaches
			// BaseDataRepresentation.
			this.InitializeComponent();
			if (!ApplicationTool.IsInDesignMode())
			{
				this.Initialize();
			}
		}
		public void SpecificTranslation()
		{
			this.InitializeToolTip();
		}
		/// <summary>
		/// Tooltips are set here, not in InitializeComponent, so SpecificTranslation can refresh
		/// them in the current language; all three folder buttons share one message. Delays are in
		/// milliseconds: a tip appears after 1000, hides after 5000, and waits 500 when moving
		/// between controls.
		/// </summary>
		private void InitializeToolTip()
		{
			MultiLanguageTool instance = MultiLanguageTool.GetInstance();
			_pathConfigToolTip.AutoPopDelay = 5000;
			_pathConfigToolTip.InitialDelay = 1000;
			_pathConfigToolTip.ReshowDelay = 500;
			_pathConfigToolTip.ShowAlways = true;
			_pathConfigToolTip.SetToolTip(this._executableOpenFolder, instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_Go_To_Folder));
			_pathConfigToolTip.SetToolTip(this._dataFileOpenFolder, instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_Go_To_Folder));
			_pathConfigToolTip.SetToolTip(this._exportOpenFolder, instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_Go_To_Folder));
		}
		/// <summary>
		/// The data file box shows DAOPath when that returns a non-empty string, and DataFilePath
		/// otherwise.
		/// </summary>
		public void Initialize()
		{
			BaseDataRepresentation instance = BaseDataRepresentation.GetInstance();
			this._executablePathDirectoryTextBox.Text = instance.ExecutablePath() + "/";
			this._dataFileDirectoryTextBox.Text = ((instance.DAOPath() == "") ? instance.DataFilePath() : instance.DAOPath());
			this._exportDirectoryTextBox.Text = instance.ExportFilePath();
		}
		/// <summary>
		/// Resolves the box text against the executable directory to preselect the dialog. On OK
		/// the chosen path is made relative, written to the box and returned. On cancel the
		/// absolute path built from the unchanged text is returned instead.
		/// </summary>
		private string AssignFolder(TextBox relativeDir)
		{
			string text = PathTools.RelativeToAbsolutePath(relativeDir.Text, this._executablePathDirectoryTextBox.Text);
			this._folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
			this._folderBrowserDialog.SelectedPath = text;
			if (this._folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				relativeDir.Text = PathTools.AbsoluteToRelativePath(this._folderBrowserDialog.SelectedPath, this._executablePathDirectoryTextBox.Text);
				text = relativeDir.Text;
			}
			return text;
		}
		/// <summary>
		/// Opens the config file at Data.APP_CONFIG_PATH directly and updates
		/// BaseDataRepresentation from AssignFolder. It then stores the box text under the data
		/// file key; Save with Modified writes only the entries that changed.
		/// </summary>
		private void DataFileDirectoryButton_Click(object sender, EventArgs e)
		{
			Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
			{
				ExeConfigFilename = Data.APP_CONFIG_PATH
			}, ConfigurationUserLevel.None);
			BaseDataRepresentation.GetInstance().DataFilePath(this.AssignFolder(this._dataFileDirectoryTextBox));
			configuration.AppSettings.Settings[LanteVia.Properties.Resources.CONFIG_DATAFILE_DIRECTORY].Value = this._dataFileDirectoryTextBox.Text;
			configuration.Save(ConfigurationSaveMode.Modified);
		}
		/// <summary>
		/// Follows the same sequence as the data file handler, using the export directory key.
		/// </summary>
		private void ExportDirectoryButton_Click(object sender, EventArgs e)
		{
			Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap
			{
				ExeConfigFilename = Data.APP_CONFIG_PATH
			}, ConfigurationUserLevel.None);
			BaseDataRepresentation.GetInstance().ExportFilePath(this.AssignFolder(this._exportDirectoryTextBox));
			configuration.AppSettings.Settings[LanteVia.Properties.Resources.CONFIG_EXPORT_DIRECTORY].Value = this._exportDirectoryTextBox.Text;
			configuration.Save(ConfigurationSaveMode.Modified);
		}
		private void _executableOpenFolder_Click(object sender, EventArgs e)
		{
			Process.Start(this._executablePathDirectoryTextBox.Text);
		}
		/// <summary>
		/// Relative box text is resolved against the executable directory before the shell opens
		/// it.
		/// </summary>
		private void _dataFileOpenFolder_Click(object sender, EventArgs e)
		{
			Process.Start(PathTools.RelativeToAbsolutePath(this._dataFileDirectoryTextBox.Text, this._executablePathDirectoryTextBox.Text));
		}
		private void _exportOpenFolder_Click(object sender, EventArgs e)
		{
			Process.Start(PathTools.RelativeToAbsolutePath(this._exportDirectoryTextBox.Text, this._executablePathDirectoryTextBox.Text));
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._execxutableDirectoryLabel = new System.Windows.Forms.Label();
			this._executablePathDirectoryTextBox = new System.Windows.Forms.TextBox();
			this._dataFileDirectoryTextBox = new System.Windows.Forms.TextBox();
			this._dataFileDirectoryLabel = new System.Windows.Forms.Label();
			this._exportDirectoryTextBox = new System.Windows.Forms.TextBox();
			this._exportDirectoryLabel = new System.Windows.Forms.Label();
			this._folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this._executableOpenFolder = new System.Windows.Forms.Button();
			this._dataFileOpenFolder = new System.Windows.Forms.Button();
			this._exportOpenFolder = new System.Windows.Forms.Button();
			this._pathConfigToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this._execxutableDirectoryLabel.AutoSize = true;
			this._execxutableDirectoryLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._execxutableDirectoryLabel.Location = new System.Drawing.Point(3, 8);
			this._execxutableDirectoryLabel.Name = "_execxutableDirectoryLabel";
			this._execxutableDirectoryLabel.Size = new System.Drawing.Size(133, 16);
			this._execxutableDirectoryLabel.TabIndex = 0;
			this._execxutableDirectoryLabel.Tag = "TL_Executable_Directory_dotdot";
			this._execxutableDirectoryLabel.Text = "Executable Directory:";
			this._executablePathDirectoryTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._executablePathDirectoryTextBox.Enabled = false;
			this._executablePathDirectoryTextBox.Location = new System.Drawing.Point(216, 5);
			this._executablePathDirectoryTextBox.Name = "_executablePathDirectoryTextBox";
			this._executablePathDirectoryTextBox.Size = new System.Drawing.Size(266, 20);
			this._executablePathDirectoryTextBox.TabIndex = 2;
			this._dataFileDirectoryTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._dataFileDirectoryTextBox.Enabled = false;
			this._dataFileDirectoryTextBox.Location = new System.Drawing.Point(216, 33);
			this._dataFileDirectoryTextBox.Name = "_dataFileDirectoryTextBox";
			this._dataFileDirectoryTextBox.Size = new System.Drawing.Size(266, 20);
			this._dataFileDirectoryTextBox.TabIndex = 5;
			this._dataFileDirectoryLabel.AutoSize = true;
			this._dataFileDirectoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._dataFileDirectoryLabel.Location = new System.Drawing.Point(3, 36);
			this._dataFileDirectoryLabel.Name = "_dataFileDirectoryLabel";
			this._dataFileDirectoryLabel.Size = new System.Drawing.Size(122, 16);
			this._dataFileDirectoryLabel.TabIndex = 4;
			this._dataFileDirectoryLabel.Tag = "TL_Data_File_Directory_dotdot";
			this._dataFileDirectoryLabel.Text = "Data File Directory:";
			this._dataFileDirectoryLabel.Click += new System.EventHandler(this.DataFileDirectoryButton_Click);
			this._exportDirectoryTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this._exportDirectoryTextBox.Enabled = false;
			this._exportDirectoryTextBox.Location = new System.Drawing.Point(216, 65);
			this._exportDirectoryTextBox.Name = "_exportDirectoryTextBox";
			this._exportDirectoryTextBox.Size = new System.Drawing.Size(266, 20);
			this._exportDirectoryTextBox.TabIndex = 8;
			this._exportDirectoryLabel.AutoSize = true;
			this._exportDirectoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this._exportDirectoryLabel.Location = new System.Drawing.Point(3, 68);
			this._exportDirectoryLabel.Name = "_exportDirectoryLabel";
			this._exportDirectoryLabel.Size = new System.Drawing.Size(113, 16);
			this._exportDirectoryLabel.TabIndex = 7;
			this._exportDirectoryLabel.Tag = "TL_Results_Directory_dotdot";
			this._exportDirectoryLabel.Text = "Results Directory:";
			this._exportDirectoryLabel.Click += new System.EventHandler(this.ExportDirectoryButton_Click);
			this._executableOpenFolder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._executableOpenFolder.BackgroundImage = LanteVia.Properties.Resources.OpenFolder;
			this._executableOpenFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this._executableOpenFolder.Location = new System.Drawing.Point(488, 4);
			this._executableOpenFolder.Name = "_executableOpenFolder";
			this._executableOpenFolder.Size = new System.Drawing.Size(24, 24);
			this._executableOpenFolder.TabIndex = 10;
			this._executableOpenFolder.UseVisualStyleBackColor = true;
			this._executableOpenFolder.Click += new System.EventHandler(this._executableOpenFolder_Click);
			this._dataFileOpenFolder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._dataFileOpenFolder.BackgroundImage = LanteVia.Properties.Resources.OpenFolder;
			this._dataFileOpenFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this._dataFileOpenFolder.Location = new System.Drawing.Point(488, 34);
			this._dataFileOpenFolder.Name = "_dataFileOpenFolder";
			this._dataFileOpenFolder.Size = new System.Drawing.Size(24, 24);
			this._dataFileOpenFolder.TabIndex = 11;
			this._dataFileOpenFolder.UseVisualStyleBackColor = true;
			this._dataFileOpenFolder.Click += new System.EventHandler(this._dataFileOpenFolder_Click);
			this._exportOpenFolder.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this._exportOpenFolder.BackgroundImage = LanteVia.Properties.Resources.OpenFolder;
			this._exportOpenFolder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this._exportOpenFolder.Location = new System.Drawing.Point(488, 64);
			this._exportOpenFolder.Name = "_exportOpenFolder";
			this._exportOpenFolder.Size = new System.Drawing.Size(24, 24);
			this._exportOpenFolder.TabIndex = 12;
			this._exportOpenFolder.UseVisualStyleBackColor = true;
			this._exportOpenFolder.Click += new System.EventHandler(this._exportOpenFolder_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this._exportOpenFolder);
			base.Controls.Add(this._dataFileOpenFolder);
			base.Controls.Add(this._executableOpenFolder);
			base.Controls.Add(this._exportDirectoryTextBox);
			base.Controls.Add(this._exportDirectoryLabel);
			base.Controls.Add(this._dataFileDirectoryTextBox);
			base.Controls.Add(this._dataFileDirectoryLabel);
			base.Controls.Add(this._executablePathDirectoryTextBox);
			base.Controls.Add(this._execxutableDirectoryLabel);
			base.Name = "PathConfiguration";
			base.Size = new System.Drawing.Size(517, 107);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
