/*
 * Shows the palette tabs and the buttons that save, save as, load and auto-compute a palette
 * through the engine wrappers. PrepareData clears the tab control, asks TabGoal for one entry per
 * palette index into _goalPaletteList, and offers to generate a palette when every entry is null.
 * The save handlers push each non-null entry's controls back to PaletteWrapper under its index.
 * Around save and load the engine is asked to pause and the code spins until it reports paused,
 * then unpauses it. Computing sets a rendering goal, pushes a request, polls for the palettes
 * event, reloads the data, rebuilds the tabs and resets the goal to E__UNDEF.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Vue.Export;
using LanteVia.Vue.RenderingViews;
using IBRenderLib;

namespace LanteVia.Vue.PaletteView {
  public class PaletteUC : UserControl, IDLSUserControlFunc {
    #region Attributes

    /// <summary>
    /// Array position equals the palette index passed to PaletteWrapper.UpdateDataNoPause, and
    /// entries may be null. It stays null until PrepareData runs, so the save handlers, which call
    /// Count() on it, need PrepareData to have run first.
    /// </summary>
    private TabGoal[] _goalPaletteList;

    public TabGoal[] GoalPaletteList {
      get { return _goalPaletteList; }
    }

    private TabControl _allTechPaletteTabControl;

    public TabControl AllTechPaletteTabControl {
      get { return _allTechPaletteTabControl; }
      set { _allTechPaletteTabControl = value; }
    }

    #endregion

    #region Constructor

    public PaletteUC() {
      InitializeComponent();
    }

    #endregion

    private void InitializeToolTip() {
      MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();
      // Delays are in milliseconds: a tip appears after one second of hover, stays five seconds,
      // and takes half a second to switch between buttons. ShowAlways shows tips even when the
      // parent form is inactive.
      _paletteToolTip.AutoPopDelay = 5000;
      _paletteToolTip.InitialDelay = 1000;
      _paletteToolTip.ReshowDelay = 500;
      _paletteToolTip.ShowAlways = true;

      _paletteToolTip.SetToolTip(_savePaletteButton, multiLanguageTool.GetTranslateMsg(Resources.TL_Save_Palette));
      _paletteToolTip.SetToolTip(_savePaletteAsButton,
                                 multiLanguageTool.GetTranslateMsg(Resources.TL_Save_Palette_As));
      _paletteToolTip.SetToolTip(_loadPalette, multiLanguageTool.GetTranslateMsg(Resources.TL_Load_Palette));
      _paletteToolTip.SetToolTip(_processPaletteColor,
                                 multiLanguageTool.GetTranslateMsg(Resources.TL_Autocompute_Palette));
    }

    /// <summary>
    /// The tooltip texts are the only translated strings here, so rebuilding them applies the
    /// current language.
    /// </summary>
    public void SpecificTranslation() {
      InitializeToolTip();
    }

    private void Clean() {
      _allTechPaletteTabControl.Controls.Clear();
    }


    /// <summary>
    /// Rebuilds the tabs from scratch each call. wasEmpty stays true only when every entry is null
    /// or the array has no entries, and only then is the user offered a generated palette.
    /// </summary>
    public void PrepareData() {
      bool wasEmpty = true;
      Clean();
      _goalPaletteList = TabGoal.GetTabsPerPalette(_allTechPaletteTabControl);

      foreach (TabGoal t_goal in _goalPaletteList) {
        if (t_goal != null) {
          wasEmpty = false;
          break;
        }
      }

      if (wasEmpty) {
        MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();
        YesNoPopUp question_popup = new YesNoPopUp {
          Text = multiLanguageTool.GetTranslateMsg(Resources.TL_ProcessPalettePopUpTitle),
          Label = { Text = multiLanguageTool.GetTranslateMsg(Resources.TL_ProcessPalettePopUp) }
        };
        if (question_popup.ShowDialog() == DialogResult.Yes) {
          BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
          InputWrapper inputWrapper = InputWrapper.GetInstance();
          OuputEventWrapper ouputEventWrapper = OuputEventWrapper.GetInstance();
          DaoManipulator daoManipulator = DaoManipulator.GetInstance();

          // Whole seconds since the Unix epoch; the "0" format rounds, so 1234.6 seconds gives the
          // name "Generated-1235".
          double unixTimestamp = (DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
          string autoGenPaletteName = "Generated-" + unixTimestamp.ToString("0");
          string chosenPath = "";
          // An empty directory yields a relative "./Generated-1235.dlsc". A directory "pal" gets a
          // slash appended and yields "pal/Generated-1235.dlsc", while "pal/" is used as is.
          if (baseData.PaletteDirectoryPath() == "") {
            chosenPath = "./" + autoGenPaletteName + ".dlsc";
          } else {
            chosenPath = baseData.PaletteDirectoryPath();
            if (!baseData.PaletteDirectoryPath().EndsWith("/")) {
              chosenPath += "/";
            }
            chosenPath += autoGenPaletteName + ".dlsc";
          }
          baseData.PaletteFilePath(chosenPath);


          // Open rendering views show the new name before any data is computed.
          foreach (RenderingViewForm renderingViewForm in Data.RenderingViewFormList) {
            renderingViewForm.ChangeInformativePaletteName(autoGenPaletteName);
          }
          // E__COLORS is the goal for the generated palette. It is reset to E__UNDEF once the
          // palette has been reloaded.
          baseData.RequirePaletteComputing(M_RENDERING_GOAL.E__COLORS);
          // A paused engine (Load palette pauses it) computes nothing, so it runs for the
          // computation and is paused again after it.
          bool wasPaused = baseData.IsEnginePaused();
          if (wasPaused) {
            baseData.AskEngineUnpaused();
          }
          inputWrapper.PushAutoComputeEnergyPalette();

          // Polls every 100 ms on the calling thread, with no timeout, until the engine reports
          // the palettes event, so the UI does not respond meanwhile.
          while (!ouputEventWrapper.IsEventTriggered(M_EVENT.E__PALETTES)) {
            Thread.Sleep(100);
          }
          if (wasPaused) {
            baseData.AskEnginePause();
            // Spins without sleeping until the engine confirms the pause, keeping it paused as the
            // Load handler expects.
            while (!baseData.IsEnginePaused()) { }
          }

          // Reads the computed palette back, then refreshes the palette form, if one is open, so
          // it shows the new tabs.
          daoManipulator.ReloadPalette();

          if (Data.PaletteForm != null) {
            Data.PaletteForm.PrepareData();
          }

          baseData.RequirePaletteComputing(M_RENDERING_GOAL.E__UNDEF);
        }
      }
    }

    /// <summary>
    /// Order matters: the engine must be paused before palette data is written and saved, and it is
    /// unpaused afterwards. The confirmation dialog shows the DAO path.
    /// </summary>
    private void SavePaletteButtonClick(object sender, EventArgs e) {
      BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
      int index = _goalPaletteList.Count();

      baseData.AskEnginePause();
      while (!baseData.IsEnginePaused()) { }


      // Pre-decrement walks from the last index down to zero; with three entries it visits 2, 1
      // and 0, and it skips null entries.
      while ((--index) >= 0) {
        if (_goalPaletteList[index] != null) {
          PaletteWrapper.UpdateDataNoPause(index, _goalPaletteList[index].GoalPalette.PaletteData.Controls);
        }
      }
      PaletteWrapper.SavePalette();
      baseData.AskEngineUnpaused();

      ExportDoneForm exportDoneForm = new ExportDoneForm();
      MultiLanguageTool multiLanguageTool = MultiLanguageTool.GetInstance();
      exportDoneForm.Text = multiLanguageTool.GetTranslateMsg(Resources.TL_Saved_Palette);
      exportDoneForm.DefaultMessageLabel.Text = multiLanguageTool.GetTranslateMsg(Resources.TL_Save_Palette_Done);
      exportDoneForm.ExportedPathTextBox.Text = baseData.DAOPath();
      exportDoneForm.Show();
      exportDoneForm.BringToFront();
      exportDoneForm.Focus();
    }

    /// <summary>
    /// Same pause, write and unpause sequence as Save, but writes to the chosen file and renames
    /// open views with that file's name.
    /// </summary>
    private void SavePaletteAsButtonClick(object sender, EventArgs e) {
      SaveFileDialog saveFileDialog = new SaveFileDialog {
        InitialDirectory = BaseDataRepresentation.GetInstance().DataFilePath(),
        Filter =
          "Palette files (*.dlsc) |*.dlsc|" +
          "All files (*.*)|*.*",
        DefaultExt = ".dlsc",
        AddExtension = true,
        FilterIndex = 1,
        RestoreDirectory = true
      };

      if (saveFileDialog.ShowDialog() == DialogResult.OK) {
        BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
        string path = saveFileDialog.FileName;

        int index = _goalPaletteList.Count();

        baseData.AskEnginePause();
        while (!baseData.IsEnginePaused()) { }

        while ((--index) >= 0) {
          if (_goalPaletteList[index] != null) {
            PaletteWrapper.UpdateDataNoPause(index, _goalPaletteList[index].GoalPalette.PaletteData.Controls);
          }
        }

        PaletteWrapper.SavePaletteAs(path);
        baseData.AskEngineUnpaused();
        RenamePaletteInRenderingViews(Path.GetFileName(path));
      }
    }

    /// <summary>
    /// PrepareData runs while the engine is paused. If every tab comes back null and the user
    /// accepts generation, it unpauses the engine for the computation and pauses it again. The
    /// palette is then saved back to the same path.
    /// </summary>
    private void LoadPaletteClick(object sender, EventArgs e) {
      OpenFileDialog openFileDialog = new OpenFileDialog {
        InitialDirectory = BaseDataRepresentation.GetInstance().DataFilePath(),
        Filter =
          "Palette files (*.dlsc) |*.dlsc|" +
          "All files (*.*)|*.*",
        FilterIndex = 1,
        RestoreDirectory = true
      };

      if (openFileDialog.ShowDialog() == DialogResult.OK) {
        BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
        string path = openFileDialog.FileName;

        baseData.AskEnginePause();
        while (!baseData.IsEnginePaused()) { }

        PaletteWrapper.LoadPalette(path);
        PrepareData();
        PaletteWrapper.SavePaletteAs(path);

        baseData.AskEngineUnpaused();
        RenamePaletteInRenderingViews(Path.GetFileName(path));
      }
    }

    private void ProcessPaletteColor_Click(object sender, EventArgs e) {
      // Computes for the goal of the tab currently open in the palette form.
      ComputePalette(Data.PaletteForm.GetOpenTabTarget());
    }

    /// <summary>
    /// Goal defaults to E__COLORS. Unlike the generation path in PrepareData, this method does not
    /// touch the engine's pause state. After reloading, it rebuilds the tabs and asks the palette
    /// form to reselect the right tab.
    /// </summary>
    public void ComputePalette(M_RENDERING_GOAL goal = M_RENDERING_GOAL.E__COLORS) {
      BaseDataRepresentation baseData = BaseDataRepresentation.GetInstance();
      OuputEventWrapper ouputEventWrapper = OuputEventWrapper.GetInstance();
      InputWrapper inputWrapper = InputWrapper.GetInstance();
      DaoManipulator daoManipulator = DaoManipulator.GetInstance();

      baseData.RequirePaletteComputing(goal);

      inputWrapper.PushAutoComputeEnergyPalette();

      while (!ouputEventWrapper.IsEventTriggered(M_EVENT.E__PALETTES)) {
        Thread.Sleep(100);
      }

      daoManipulator.ReloadPalette();
      PrepareData();
      Data.PaletteForm.SelectCorrectTab();

      baseData.RequirePaletteComputing(M_RENDERING_GOAL.E__UNDEF);
    }

    /// <summary>
    /// Walks the view list from the end, giving each open view the same name.
    /// </summary>
    public void RenamePaletteInRenderingViews(string name) {
      int index = Data.RenderingViewFormList.Count();
      while ((--index) >= 0) {
        Data.RenderingViewFormList[index].ChangeInformativePaletteName(name);
      }
    }

    /// <summary>
    /// Owner-drawn because DrawMode is OwnerDrawFixed. The selected tab takes the control's
    /// background and the others are dark gray.
    /// </summary>
    private void _allTechPaletteTabControl_DrawItem(object sender, DrawItemEventArgs e) {
      TabPage _tabPage = _allTechPaletteTabControl.TabPages[e.Index];
      Color _tabBackground = Color.DarkGray;
      if (_tabPage == _allTechPaletteTabControl.SelectedTab) {
        _tabBackground = this.BackColor;
      }
      e.Graphics.FillRectangle(new SolidBrush(_tabBackground), e.Bounds);

      Rectangle _tabTextArea = e.Bounds;
      // Text shifts one pixel right, then two pixels up when State equals exactly Selected and one
      // pixel down otherwise.
      int _lineShift = e.State == DrawItemState.Selected ? -2 : 1;
      _tabTextArea.Offset(1, _lineShift);
      TextRenderer.DrawText(e.Graphics, _tabPage.Text, this.Font, _tabTextArea, _tabPage.ForeColor);
    }

    #region Designer

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private Button _savePaletteButton;
    private Button _savePaletteAsButton;
    private Button _loadPalette;
    private Button _processPaletteColor;
    private ToolTip _paletteToolTip;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      _loadPalette = new Button();
      _savePaletteAsButton = new Button();
      _savePaletteButton = new Button();
      _allTechPaletteTabControl = new TabControl();
      _processPaletteColor = new Button();
      _paletteToolTip = new ToolTip(components);
      SuspendLayout();
      // 
      // _loadPalette
      // 
      _loadPalette.BackgroundImage = Resources.Open;
      _loadPalette.BackgroundImageLayout = ImageLayout.Stretch;
      _loadPalette.Location = new Point(64, 0);
      _loadPalette.Name = "_loadPalette";
      _loadPalette.Size = new Size(24, 24);
      _loadPalette.TabIndex = 2;
      _loadPalette.UseVisualStyleBackColor = true;
      _loadPalette.Click += LoadPaletteClick;
      // 
      // _savePaletteAsButton
      // 
      _savePaletteAsButton.BackgroundImage = Resources.SaveAs;
      _savePaletteAsButton.BackgroundImageLayout = ImageLayout.Stretch;
      _savePaletteAsButton.Location = new Point(32, 0);
      _savePaletteAsButton.Name = "_savePaletteAsButton";
      _savePaletteAsButton.Size = new Size(24, 24);
      _savePaletteAsButton.TabIndex = 1;
      _savePaletteAsButton.UseVisualStyleBackColor = true;
      _savePaletteAsButton.Click += SavePaletteAsButtonClick;
      // 
      // _savePaletteButton
      // 
      _savePaletteButton.BackgroundImage = Resources.Save;
      _savePaletteButton.BackgroundImageLayout = ImageLayout.Stretch;
      _savePaletteButton.Location = new Point(0, 0);
      _savePaletteButton.Name = "_savePaletteButton";
      _savePaletteButton.Size = new Size(24, 24);
      _savePaletteButton.TabIndex = 0;
      _savePaletteButton.UseVisualStyleBackColor = true;
      _savePaletteButton.Click += SavePaletteButtonClick;
      // 
      // _allTechPaletteTabControl
      // 
      _allTechPaletteTabControl.Alignment = TabAlignment.Bottom;
      _allTechPaletteTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      _allTechPaletteTabControl.Location = new Point(0, 30);
      _allTechPaletteTabControl.Multiline = true;
      _allTechPaletteTabControl.Name = "_allTechPaletteTabControl";
      _allTechPaletteTabControl.SelectedIndex = 0;
      _allTechPaletteTabControl.Size = new Size(276, 222);
      _allTechPaletteTabControl.TabIndex = 3;
      _allTechPaletteTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
      _allTechPaletteTabControl.DrawItem += _allTechPaletteTabControl_DrawItem;
      // 
      // _processPaletteColor
      // 
      _processPaletteColor.BackgroundImage = Resources.Process;
      _processPaletteColor.BackgroundImageLayout = ImageLayout.Stretch;
      _processPaletteColor.Location = new Point(97, 0);
      _processPaletteColor.Name = "_processPaletteColor";
      _processPaletteColor.Size = new Size(24, 24);
      _processPaletteColor.TabIndex = 4;
      _processPaletteColor.UseVisualStyleBackColor = true;
      _processPaletteColor.Click += ProcessPaletteColor_Click;
      // 
      // PaletteUC
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_processPaletteColor);
      Controls.Add(_allTechPaletteTabControl);
      Controls.Add(_loadPalette);
      Controls.Add(_savePaletteAsButton);
      Controls.Add(_savePaletteButton);
      Name = "PaletteUC";
      Size = new Size(276, 252);
      ResumeLayout(false);
    }

    #endregion
  }
}
