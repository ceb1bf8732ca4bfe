/*
 * Collects six face images (north, south, east, west, top, down) through a shared open-file
 * dialog, then asks the engine to build a skybox from them and waits for the outcome. Each face
 * handler stores the chosen file as a path relative to the DAO folder in its read-only text box
 * and sets its own flag. The generate button is enabled only while all six flags are true.
 * Generating asks for a save path, pushes a create command through InputWrapper, then polls
 * OuputEventWrapper until the scene reports success or error. ParentSceneUC must be assigned
 * before a successful generation, since it receives the new skybox path.
 */
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using IBRenderLib;
using System;
using System.Windows.Forms;

namespace LanteVia.Vue.Option.Project
{
  public partial class SkyBoxCreationUC : UserControl, IDLSUserControlFunc
  {
    /// <summary>
    /// Each flag is true only if the most recent dialog for that face returned OK. Cancelling
    /// clears the flag but leaves the old text in the box.
    /// </summary>
    private bool _northOk;
    private bool _southOk;
    private bool _eastOk;
    private bool _westOk;
    private bool _topOk;
    private bool _downOk;

    private Scene.SceneOptionUC _parentSceneUC;

    public Scene.SceneOptionUC ParentSceneUC
    {
      get { return _parentSceneUC; }
      set { _parentSceneUC = value; }
    }

    public SkyBoxCreationUC()
    {
      // In design mode the controls are never created, so every control field stays null there.
      if (!ApplicationTool.IsInDesignMode())
      {
        InitializeComponent();
      }

      _northOk = false;
      _southOk = false;
      _eastOk = false;
      _westOk = false;
      _topOk = false;
      _downOk = false;
    }

    public void SpecificTranslation()
    {
    }

    /// <summary>
    /// All six faces are required; one false flag keeps generation disabled.
    /// </summary>
    private bool CheckIfCanGenerateSkybox()
    {
      return _northOk && _southOk && _eastOk && _westOk && _topOk && _downOk;
    }

    /// <summary>
    /// The dialog is reset to the DAO folder on every call. Callers read _fileDialog.FileName right
    /// after this returns, so the shared dialog must not be reused in between.
    /// </summary>
    private DialogResult SelectPicture()
    {
      String path = BaseDataRepresentation.GetInstance().DAOPath() + "/";
      _fileDialog.InitialDirectory = path;
      _fileDialog.Filter = "images files (*.ppm;*.png;*.jpeg;*.jpg)| *.ppm;*.png;*.jpeg;*.jpg";
      _fileDialog.FilterIndex = 1;

      return _fileDialog.ShowDialog();
    }

    private void SelectNorthPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        // Backslashes are turned into forward slashes so the path matches the DAO root form;
        // "C:\data\n.png" becomes "C:/data/n.png" before being made relative.
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _northPictureTextBox.Text = relativePath;
        _northOk = true;
      }
      else
      {
        _northOk = false;
      }

      // Recomputed after every selection, whether it succeeded or was cancelled.
      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    private void SelectSouthPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _southPictureTextBox.Text = relativePath;
        _southOk = true;
      }
      else
      {
        _southOk = false;
      }

      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    private void SelectEastPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _eastPictureTextBox.Text = relativePath;
        _eastOk = true;
      }
      else
      {
        _eastOk = false;
      }

      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    private void SelectWestPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _westPictureTextBox.Text = relativePath;
        _westOk = true;
      }
      else
      {
        _westOk = false;
      }

      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    private void SelectTopPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _topPictureTextBox.Text = relativePath;
        _topOk = true;
      }
      else
      {
        _topOk = false;
      }

      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    private void SelectDownPicture(object sender, EventArgs e)
    {
      if (SelectPicture() == DialogResult.OK)
      {
        String absolutePath = _fileDialog.FileName.Replace("\\", "/");
        String relativePath = PathTools.AbsoluteToRelativePath(
          absolutePath,
          BaseDataRepresentation.GetInstance().DAOPath()
        );

        _downPictureTextBox.Text = relativePath;
        _downOk = true;
      }
      else
      {
        _downOk = false;
      }

      _generateSkyBoxButton.Enabled = CheckIfCanGenerateSkybox();
    }

    /// <summary>
    /// Cancelling the save dialog does nothing and leaves the form open.
    /// </summary>
    private void GenerateSkybox(object sender, EventArgs e)
    {
      SaveFileDialog dlg = new SaveFileDialog();
      dlg.Filter = "Skybox files (*.dlss) |*.dlss|All files (*.*)|*.*";
      dlg.DefaultExt = ".dlss";
      dlg.AddExtension = true;

      if (dlg.ShowDialog() == DialogResult.OK)
      {
        InputWrapper input = InputWrapper.GetInstance();
        String skyboxPath = dlg.FileName.Replace("\\", "/");

        OuputEventWrapper outputEvent = OuputEventWrapper.GetInstance();
        // Each face text goes through Uri.UnescapeDataString before being pushed, so "%20" in a
        // stored path reaches the engine as a space.
        DaoManipulator daoManip = DaoManipulator.GetInstance();

        // Create skybox
        input.PushCreateSkybox(
          skyboxPath,
          Uri.UnescapeDataString(_northPictureTextBox.Text),
          Uri.UnescapeDataString(_southPictureTextBox.Text),
          Uri.UnescapeDataString(_eastPictureTextBox.Text),
          Uri.UnescapeDataString(_westPictureTextBox.Text),
          Uri.UnescapeDataString(_topPictureTextBox.Text),
          Uri.UnescapeDataString(_downPictureTextBox.Text)
        );

        // The UI thread blocks here, checking every 100 ms. The loop ends only when one of the two
        // scene events is seen.
        while (true)
        {
          if (outputEvent.IsEventTriggered(M_EVENT.EVENT_SCENE_MODIFIED))
          {
            // The path is read back from the scene DAO instead of reusing skyboxPath, so the
            // parent shows whatever the engine stored.
            _parentSceneUC.SkyboxPath = daoManip.GetGlobalDAO().GetSceneDAO().GetSkyBoxPath();
            this.ParentForm.DialogResult = DialogResult.OK;
            break;
          }

          if (outputEvent.IsEventTriggered(M_EVENT.EVENT_SCENE_MODIFIED_ERROR))
          {
            // Abort tells the caller of the parent form that creation failed.
            this.ParentForm.DialogResult = DialogResult.Abort;
            break;
          }

          System.Threading.Thread.Sleep(100);
        }

        // The form closes after either outcome, carrying the DialogResult set above.
        this.ParentForm.Close();
      }
    }
  }
}
