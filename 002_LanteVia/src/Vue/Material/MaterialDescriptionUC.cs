/*
 * Shows one material picked in the tree: its name, its library, a preview picture, and its
 * definition in two tabs, an interactive editor and a raw text box. InitializeFromMaterial fills
 * the controls and, when no picture file exists yet, queues the material and starts a thread that
 * renders it. The Apply button validates the raw text, writes it into the material objects and
 * queues forced re-renders. GenPic and ForceGenPic share the _workerIsWorking flag so only one of
 * them renders at a time, and each hands over to the other queue once its own is empty. Rendered
 * pictures are applied on the UI thread through Data.MainForm.Invoke, and only while the shown
 * material is still the one that was rendered.
 */
using System;
using System.Drawing;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;

namespace LanteVia.Vue.Material
{
    public partial class MaterialDescriptionUC : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Bound in the constructor to the render workers and to the state methods; the thread
        /// lambdas call through these fields.
        /// </summary>
        GeneratePicDelegate _genPicDelegate;
        GeneratePicDelegate _forceGenPicDelegate;
        StateModification _enableControlDelegate;
        StateModification _disableControlDelegate;
        StateModification _disableControlAndPrepareForToApplyDelegate;
        /// <summary>
        /// Renders wait here until a worker thread drains them; the UI thread enqueues and the
        /// worker dequeues, so the queue is a concurrent one.
        /// </summary>
        ConcurrentQueue<Tools.Material> _workerQueue;
        /// <summary>
        /// Edited materials waiting for a forced re-render, drained the same way.
        /// </summary>
        ConcurrentQueue<Tools.Material> _forceWorkerQueue;
        /// <summary>
        /// 0 when no worker renders, 1 while one does; set through Interlocked.Exchange so exactly
        /// one thread wins the switch from 0 to 1.
        /// </summary>
        int _workerIsWorking;
        /// <summary>
        /// Definition text as it stood after loading; Cancel puts it back into the text box.
        /// </summary>
        string _materialValue;
        public MaterialManagerUC ParentUc {
            get { return _parentUc; }
            set { _parentUc = value; }
        }
        MaterialManagerUC _parentUc;

        /// <summary>
        /// Delegates and queues are set up here because InitializeFromMaterial may enqueue a
        /// material and start a thread straight away.
        /// </summary>
        public MaterialDescriptionUC()
        {
            InitializeComponent();
            _genPicDelegate = GenPic;
            _forceGenPicDelegate = ForceGenPic;
            _enableControlDelegate = SetControlModificationDetectedState;
            _disableControlDelegate = ResetControlState;
            _disableControlAndPrepareForToApplyDelegate = ResetControlStateAndPrepareToRender;
            _workerQueue = new ConcurrentQueue<Tools.Material>();
            _forceWorkerQueue = new ConcurrentQueue<Tools.Material>();
            _workerIsWorking = 0;
            _materialValue = "";
            _parentUc = null;
        }

        /// <summary>
        /// Stops the user from switching to a disabled tab page; a negative index means there is no
        /// page and the event is left alone.
        /// </summary>
        private void _materialDescriptionTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex < 0) {
                return;
            }
            if (e.TabPage.Enabled) {
                e.Cancel = false;
            } else {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hands RetriveValueFromInteractiveDefinition to the interactive editor so its edits come
        /// back to this control; done through SpecificTranslation.
        /// </summary>
        void InitializeCallBack()
        {
            _interactivDefinitionUc.AssignCallBack(RetriveValueFromInteractiveDefinition);
        }

        public void SpecificTranslation()
        {
            InitializeCallBack();
        }

        private void GenPic()
        {
            // Only the thread that flips the flag from 0 to 1 renders; a thread that finds it
            // already set returns and leaves its queued material to the running worker, which
            // looks at both queues again once it has cleared the flag.
            if (Interlocked.Exchange(ref _workerIsWorking, 1) == 0) {
                // Every queued material is rendered, but only the last one's path is kept: if A, B
                // and C were queued, all three render and only C's picture can be shown.
                Tools.Material mat = null;
                MaterialManager materialManager = MaterialManager.GetInstance();
                string pixLoc = "";

                while (_workerQueue.Count() > 0) {
                    _workerQueue.TryDequeue(out mat);
                    pixLoc = materialManager.RenderProjectMaterial(mat);
                }
                if (mat != null) {
                    Data.MainForm.Invoke((MethodInvoker)(() =>
                    {
                        // The user may have picked another material during the render, so the
                        // picture is applied only if the name label still shows the rendered
                        // material.
                        if (_materialNameLabel.Text == mat.Name) {
                            _materialPictureBox.ImageLocation = pixLoc;
                            _materialPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                        }
                    }));
                }

                // Cleared only after the drain and the UI update; a material queued meanwhile is
                // drained again.
                _workerIsWorking = 0;
                if (_workerQueue.Count() > 0) {
                    GenPic();
                }
                else if (_forceWorkerQueue.Count() > 0) {
                    ForceGenPic();
                }
            }
        }

        /// <summary>
        /// Same drain pattern as GenPic, but renders through ForceRenderProjectMaterial, writes the
        /// manager's JSON file once the picture is applied, and checks its own queue before the
        /// normal one.
        /// </summary>
        private void ForceGenPic()
        {
            if (Interlocked.Exchange(ref _workerIsWorking, 1) == 0) {
                Tools.Material mat = null;
                MaterialManager materialManager = MaterialManager.GetInstance();
                string pixLoc = "";

                while (_forceWorkerQueue.Count() > 0) {
                    _forceWorkerQueue.TryDequeue(out mat);
                    pixLoc = materialManager.ForceRenderProjectMaterial(mat);
                }
                if (mat != null) {
                    Data.MainForm.Invoke((MethodInvoker)(() =>
                    {
                        if (_materialNameLabel.Text == mat.Name) {
                            _materialPictureBox.ImageLocation = pixLoc;
                            _materialPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                            // Runs on the UI thread and only when the picture was applied, so the
                            // JSON file is not written for a material that is no longer shown.
                            materialManager.WriteJsonFile();
                        }
                    }));
                }

                _workerIsWorking = 0;
                if (_forceWorkerQueue.Count() > 0) {
                    ForceGenPic();
                }
                else if (_workerQueue.Count() > 0) {
                    GenPic();
                }
            }
        }


        /// <summary>
        /// Setting the text box's Text fires TextChanged, which marks the control as modified; that
        /// is why the control state is reset as the last step. With an empty or missing picture
        /// path the box is cleared and a render thread is started; otherwise the stored file is
        /// shown.
        /// </summary>
        private void InitializeFromMaterial(Tools.Material mat, MaterialLibrary matLib)
        {
            MaterialManager materialManager = MaterialManager.GetInstance();
            string picPath = materialManager.GetMaterialPicPath(mat);

            _materialNameLabel.Text = mat.Name;
            _materialDefinitionTextBox.Text = mat.Value;
            _materialLibNameLabel.Text = matLib.Name;
            // Read back from the text box, so Cancel restores exactly what the box held after
            // loading.
            _materialValue = _materialDefinitionTextBox.Text;
            _interactivDefinitionUc.InitializeFromMaterial(mat);
            if (picPath == "" || !System.IO.File.Exists(picPath)) {
                _materialPictureBox.ImageLocation = "";
                _materialPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                _workerQueue.Enqueue(mat);
                Thread t = new Thread(()=> { _genPicDelegate(); });
                t.Start();
            }
            else {
                _materialPictureBox.ImageLocation = picPath;
                _materialPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            _disableControlDelegate.Invoke();
        }

        /// <summary>
        /// A material whose library id is not -1 and whose library is not "instant" shows the
        /// manager's library with that id; any other material shows the project's own material
        /// library. If that lookup gives null, the fields are not refilled, but the tabs, the
        /// enabled state and the Tag are still updated. Apply, Cancel and the interactive callback
        /// all read the Tag set at the end.
        /// </summary>
        public void InitializeFromMaterial(MaterialTreeNodeContent content)
        {
            MaterialManager materialManager = MaterialManager.GetInstance();
            MaterialLibrary libToDisplay = null;
            Tools.Material mat = content.Material;
            
            if (mat.MaterialLibId != -1 && content.ParentLib.Attribute["type"] != "instant") {
                libToDisplay = materialManager.GetMaterialLib(mat.MaterialLibId);
            }
            else {
                libToDisplay = RadianceData.GetInstance().MaterialFile.MaterialLib;
            }
            if (libToDisplay != null) {
                InitializeFromMaterial(mat,  libToDisplay);
            }
            _materialDefinitionTextBox.Refresh();
            // Each tab is selected and refreshed once, ending on the basic tab.
            _materialDescriptionTabControl.SelectedIndex = 1;
            _materialDescriptionTabControl.Refresh();
            _materialDescriptionTabControl.SelectedIndex = 0;
            _materialDescriptionTabControl.Refresh();
            // Only "instant" libraries get both editors disabled; "project", "user" and any other
            // type leave them enabled.
            switch (content.ParentLib.Attribute["type"]) {
                case "instant":
                    _interactivDefinitionUc.Enabled = false;
                    _materialDefinitionTextBox.Enabled = false;
                    break;
                case "project":
                    _interactivDefinitionUc.Enabled = true;
                    _materialDefinitionTextBox.Enabled = true;
                    break;
                case "user":
                    _interactivDefinitionUc.Enabled = true;
                    _materialDefinitionTextBox.Enabled = true;
                    break;
                default:
                    _interactivDefinitionUc.Enabled = true;
                    _materialDefinitionTextBox.Enabled = true;
                    break;
            }
            this.Tag = content;
        }

        /// <summary>
        /// Builds the definition text from the interactive editor's material. The manager and
        /// RadianceData are told only when the Tag holds a content whose material name and library
        /// id match the editor's material; the text box is always updated, which fires TextChanged
        /// and marks the control as modified.
        /// </summary>
        public void RetriveValueFromInteractiveDefinition()
        {
            MaterialTreeNodeContent content = this.Tag as MaterialTreeNodeContent;
            string matDef = _interactivDefinitionUc.UiMaterial.GetRadianceMaterialDefinition();

            if (content != null &&
                _interactivDefinitionUc.UiMaterial.MaterialName == content.Material.Name &&
                _interactivDefinitionUc.UiMaterial.MaterialLib == content.Material.MaterialLibId)
            {
                RadianceData rd = RadianceData.GetInstance();
                _parentUc.ModifyProjectMaterialDetected(content, matDef);
                rd.ChangeValueMaterialFromNameWithoutSuffixCheckValue(content.Material.Name, content.Material.Value, matDef);
            }
            _materialDefinitionTextBox.Text = matDef;
        }

        /// <summary>
        /// A red background and enabled Apply and Cancel buttons signal edits that have not been
        /// applied.
        /// </summary>
        public void SetControlModificationDetectedState()
        {
            this.BackColor = System.Drawing.Color.PaleVioletRed;
            _applyModificationButton.Enabled = true;
            _cancelModificationButton.Enabled = true;
        }

        private void AdvancedDefinitionDetectChanged(object sender, EventArgs e)
        {
            _enableControlDelegate.Invoke();
        }

        public void ResetControlState()
        {
            this.BackColor = System.Drawing.SystemColors.Control;
            _applyModificationButton.Enabled = false;
            _cancelModificationButton.Enabled = false;
        }

        /// <summary>
        /// The control must sit inside a MaterialManagerForm, since the cast result is used
        /// directly to report the modification.
        /// </summary>
        public void ResetControlStateAndPrepareToRender()
        {
            MaterialManagerForm materialManagerForm = this.ParentForm as MaterialManagerForm;
            ResetControlState();
            materialManagerForm.SetModificationDetection(true);
        }

        /// <summary>
        /// Modal popup, 50 pixels taller than its default height, with a translated title and OK
        /// button.
        /// </summary>
        public void ShowMaterialError(string error)
        {
            MultiLanguageTool mlt = MultiLanguageTool.GetInstance();
            Tools.Generic.PopUp popUp = new Tools.Generic.PopUp();
            popUp.Height = popUp.Height + 50;
            popUp.Text = mlt.GetTranslateMsg(LanteVia.Properties.Resources.TL_Close);
            popUp.Label.Text = error;
            popUp.OkButton.Text = mlt.GetTranslateMsg(LanteVia.Properties.Resources.TL_OK);
            popUp.ShowDialog();
        }

        /// <summary>
        /// Splits the text on '\n' and validates it against the shown name. On success the Tag's
        /// material gets the new text; a "project" library also updates the RadianceData copy and
        /// queues it, and a "user" library updates and queues the library's dictionary entry plus
        /// the project copy if one exists. Other library types queue nothing, so no thread starts
        /// and the state stays modified. On failure the validation message is shown.
        /// </summary>
        void CheckNewDefinitionIsValid()
        {
            MultiLanguageTool mlTool = MultiLanguageTool.GetInstance();
            string[] matDefLines = _materialDefinitionTextBox.Text.Split('\n');
            string err = "";

            if (MaterialUIDefinition.CheckMaterials(matDefLines, out err, _materialNameLabel.Text)) {
                MaterialManager materialManager = MaterialManager.GetInstance();
                RadianceData rd = RadianceData.GetInstance();
                MaterialTreeNodeContent content = this.Tag as MaterialTreeNodeContent;
                Tools.Material mat = content.Material;
                int libId = mat.MaterialLibId;

                mat.Value = _materialDefinitionTextBox.Text;
                switch (content.ParentLib.Attribute["type"]) {
                    case "project":
                        mat = rd.GetMaterialFromNameWithoutSuffix(_materialNameLabel.Text, libId);
                        mat.Value = _materialDefinitionTextBox.Text;
                        _forceWorkerQueue.Enqueue(mat);
                        break;
                    case "user":
                        mat = materialManager.GetMaterialLib(mat.MaterialLibId).MaterialDict[mat.Name];
                        mat.Value = _materialDefinitionTextBox.Text;
                        _forceWorkerQueue.Enqueue(mat);
                        // Looks up the project copy with the library id of the dictionary entry
                        // just updated; it may not exist, hence the null check.
                        mat = rd.GetMaterialFromNameWithoutSuffix(_materialNameLabel.Text, mat.MaterialLibId);
                        if (mat != null) {
                            mat.Value = _materialDefinitionTextBox.Text;
                            _forceWorkerQueue.Enqueue(mat);
                        }
                        break;
                }
                if (_forceWorkerQueue.Count() > 0) {
                    Thread t = new Thread(()=> { _forceGenPicDelegate(); });
                    // The state is reset on the UI thread before the worker starts, so the buttons
                    // are disabled while rendering runs.
                    ResetControlStateAndPrepareToRender();
                    t.Start();
                }
            }
            else {
                ShowMaterialError(err);
            }
        }

        private void _applyModificationButton_Click(object sender, EventArgs e)
        {
            CheckNewDefinitionIsValid();
        }

        /// <summary>
        /// Restoring the text fires TextChanged and marks the control as modified, so the state
        /// reset has to come last.
        /// </summary>
        private void _cancelModificationButton_Click(object sender, EventArgs e)
        {
            MaterialTreeNodeContent content = this.Tag as MaterialTreeNodeContent;
            _materialDefinitionTextBox.Text = this._materialValue;
            _interactivDefinitionUc.InitializeFromMaterial(content.Material);
            _disableControlDelegate.Invoke();
        }


        /// <summary>
        /// EnableEdit and DisableEdit switch only the raw text box; the interactive editor keeps
        /// its own enabled state.
        /// </summary>
        public void EnableEdit()
        {
            this._materialDefinitionTextBox.Enabled = true;
        }

        public void DisableEdit()
        {
            this._materialDefinitionTextBox.Enabled = false;
        }
    }
}
