/*
 * A user control for assigning Radiance materials to the geometry layers of the loaded project and
 * for managing material libraries. LoadProjectData fills one grid row per geometry file from
 * RadianceData, keeping the loaded state in a DGVMatTag per row and the attached material in the
 * material cell's Tag. Edits mark rows with an asterisk and enable Apply and Cancel, while the
 * _dgvLocked flag keeps CellValueChanged quiet whenever code fills or restores the grid. Apply
 * backs up and rewrites the scene and material files, clears cached results and reloads the
 * project; Cancel restores the rows from their tags. Selecting a row selects the matching tree
 * node, which in turn updates the toolbar and the description panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanteVia.EngineWrapper;
using LanteVia.Properties;
using LanteVia.Tools;
using LanteVia.Tools.Generic;
using LanteVia.Tools.MultiLanguage;
using IBRenderLib;

namespace LanteVia.Vue.Material
{
    public partial class MaterialManagerUC : UserControl, IDLSUserControlFunc
    {
        /// <summary>
        /// Placeholder shown in the library and material cells when a row has no library or no
        /// material; handlers compare the material cell with it to find rows that may not be
        /// enabled.
        /// </summary>
        private const string DGV_EMPTYVALUE=" --- ";

        /// <summary>
        /// Guards LoadProjectData and UnloadProjectData so that each runs only from the opposite
        /// state.
        /// </summary>
        private bool _isProjectLoaded;
        /// <summary>
        /// While true, CellValueChanged does nothing; it is set during construction, unloading and
        /// cancel, and cleared once loading or restoring is done.
        /// </summary>
        private bool _dgvLocked;
        /// <summary>
        /// Mirrored into the Enabled state of the Apply and Cancel buttons by
        /// SetModificationDetection.
        /// </summary>
        private bool _modificationDetected;
        /// <summary>
        /// Set after Apply has written and reloaded the files; a later Cancel then writes and
        /// reloads them again from the restored grid and clears it.
        /// </summary>
        private bool _hasBeenRelaunched;
        /// <summary>
        /// Set when ticking Visible forced Enable on, so that if Enable is then refused the Visible
        /// tick is undone as well.
        /// </summary>
        private bool _visibleValueChanged;

        public MaterialManagerUC()
        {
            // In design mode everything is skipped, InitializeComponent included.
            if (!ApplicationTool.IsInDesignMode())
            {
                InitializeComponent();
                // Mouse clicks and AfterSelect both lead to TrySelectMaterial, so the toolbar
                // state follows a selection made by the user or by code such as
                // ChangeSelectedLayer.
                _materialTreeUC.MaterialTree.NodeMouseClick += TrySelectMaterial;
                _materialTreeUC.MaterialTree.AfterSelect += TrySelectMaterial;
                // Changing the grid selection moves the tree to the row's material.
                _layerMaterialDataGridView.SelectionChanged += ChangeSelectedLayer;
                _isProjectLoaded = false;
                // The grid stays locked until LoadProjectData has filled it.
                _dgvLocked = true;
                SetModificationDetection(false);
                // The column Tags hold resource keys, like the Tag strings the designer sets on
                // the buttons.
                _layerNameColumn.Tag = Resources.TL_GEOMETRY_NAME;
                _materialLibColumn.Tag = Resources.TL_MATERIAL_LIB;
                _materialNameColumn.Tag = Resources.TL_MATERIAL_NAME;
                _enableLayerColumn.Tag = Resources.TL_ENABLE_GEOMETRY;
                _visibleLayerColumn.Tag = Resources.TL_VISIBLE_GEOMETRY;
                _hasBeenRelaunched = false;
                _visibleValueChanged = false;
                InitializeMaterialSelectionToolBar();
                InitializeMaterialManipulationToolBar();
                // Gives the description control a reference back to this control.
                _materialDescriptionUC.ParentUc = this;
            }
        }

        /***Dgv Handlers***/
        private void ChangeSelectedLayer()
        {
            // Moves the tree to the library and material of the first entry of SelectedRows.
            // Everything is collapsed, the matching library is expanded and the material node is
            // selected, which fires AfterSelect when the selection changes and so refreshes the
            // toolbar and the description. Matched nodes are also ticked.
            if (_layerMaterialDataGridView.SelectedRows.Count > 0)
            {
                DataGridViewRow selectedRow = _layerMaterialDataGridView.SelectedRows[0];
                if (selectedRow != null)
                {
                    DataGridViewTextBoxCell selectedLibCell = selectedRow.Cells[3] as DataGridViewTextBoxCell;
                    DataGridViewTextBoxCell selectedMatCell = selectedRow.Cells[4] as DataGridViewTextBoxCell;
                    //deselect everything
                    _materialTreeUC.MaterialTree.CollapseAll();

                    // A row with no library is looked up in the last root node, where the first
                    // material whose text contains the cell text wins, so a cell "glass" would
                    // match a node "lib-glass".
                    if (((string)selectedLibCell.Value)==DGV_EMPTYVALUE)
                    {
                        // treeview part
                        TreeNode noLibNode = _materialTreeUC.MaterialTree.Nodes[_materialTreeUC.MaterialTree.Nodes.Count - 1];
                        noLibNode.Expand();
                        foreach (TreeNode matNode in noLibNode.Nodes)
                        {
                            if (matNode.Text.Contains((string)selectedMatCell.Value))
                            {
                                matNode.Checked = true;
                                _materialTreeUC.MaterialTree.SelectedNode = matNode;
                                _materialTreeUC.MaterialTree.Select();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Otherwise both the library and the material names must match exactly;
                        // the outer break stops at the first library with that name.
                        foreach (TreeNode libNode in _materialTreeUC.MaterialTree.Nodes)
                        {
                            if (libNode.Text == (string)selectedLibCell.Value)
                            {
                                libNode.Expand();
                                foreach (TreeNode matNode in libNode.Nodes)
                                {
                                    if (matNode.Text == (string)selectedMatCell.Value)
                                    {
                                        matNode.Checked = true;
                                        _materialTreeUC.MaterialTree.SelectedNode = matNode;
                                        _materialTreeUC.MaterialTree.Select();
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adapts the grid's SelectionChanged signature to the parameterless overload.
        /// </summary>
        private void ChangeSelectedLayer(object sender, EventArgs e)
        {
            ChangeSelectedLayer();
        }

        /// <summary>
        /// Attaches mat to every selected row. The material cell gets the material's name and keeps
        /// the object in its Tag, and the library cell gets the library found by the material's id,
        /// or the placeholder. A null material or an empty selection changes nothing.
        /// </summary>
        private void TryAttachMaterial(LanteVia.Tools.Material mat)
        {
            MaterialManager mm = MaterialManager.GetInstance();
            if (mat != null)
            {
                if (_layerMaterialDataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow selectedRow in _layerMaterialDataGridView.SelectedRows)
                    {
                        DataGridViewTextBoxCell cell = selectedRow.Cells[3] as DataGridViewTextBoxCell;
                        DataGridViewTextBoxCell materialNameCell = selectedRow.Cells[4] as DataGridViewTextBoxCell;

                        int mlibId = mat.MaterialLibId;
                        string actualMatValueAsString = materialNameCell.Value as string;
                        string actuaLibNameAsString = cell.Value as string;
                        MaterialLibrary lib = mm.GetMaterialLib(mlibId);
                        // The placeholder is written first, so a failed library lookup leaves it
                        // in place.
                        cell.Value = DGV_EMPTYVALUE; //preset default case
                        materialNameCell.Tag = mat;
                        if (lib != null)
                        {
                            cell.Value = lib.Name;
                        }
                        materialNameCell.Value = mat.Name;
                        // Only a change of material name or library text counts as a modification.
                        // Example: reattaching a material with the same name from the same library
                        // updates the Tag but adds no asterisk.
                        if ((mat.Name != actualMatValueAsString) || (((cell.Value as string) != actuaLibNameAsString)))
                        {
                            RadianceData rd = RadianceData.GetInstance();
                            string matlibname = cell.Value as string;
                            selectedRow.HeaderCell.Value = "*";
                            SetModificationDetection(true);
                            // When PotentialMaterialAdd returns true, the tree is rebuilt and the
                            // selected node is found again by position, as after a rename.
                            if (rd.PotentialMaterialAdd(mat))
                            {
                                TreeNode selectedMaterialNode = _materialTreeUC.MaterialTree.SelectedNode;
                                TreeNode parentMatLibTN = selectedMaterialNode.Parent;
                                int indexMatNode = selectedMaterialNode.Index;
                                int indexLib = parentMatLibTN != null ? parentMatLibTN.Index : -1; // read before the reload detaches it
                                _materialTreeUC.LoadMaterialTree();
                                if (parentMatLibTN != null)
                                {
                                    selectedMaterialNode = _materialTreeUC.MaterialTree.Nodes[indexLib].Nodes[indexMatNode];
                                }
                                else
                                {
                                    selectedMaterialNode = _materialTreeUC.MaterialTree.Nodes[indexMatNode];
                                }
                                _materialTreeUC.MaterialTree.SelectedNode = selectedMaterialNode;
                                _materialTreeUC.MaterialTree.Select();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the tree toolbar and the description panel for the library that owns the node, then
        /// shows the material if the node is one. The library's type attribute decides the rights.
        /// "user" and any unknown type allow everything, and "project" allows adding and editing
        /// but not rename or delete. "instant" allows none of these and makes the description
        /// read-only. The copy button is not touched here.
        /// </summary>
        private void SelectTreeViewElement(MaterialTreeNodeContent content)
        {
            switch (content.ParentLib.Attribute["type"])
            {
                case "user":
                default:
                {
                    _materialModificationToolbar.GetAddButton().Enabled = true;
                    _materialModificationToolbar.GetRenameButton().Enabled = true;
                    _materialModificationToolbar.GetDeleteButton().Enabled = true;
                    _materialDescriptionUC.EnableEdit();
                    break;
                }
                case "project":
                {
                    _materialModificationToolbar.GetAddButton().Enabled = true;
                    _materialModificationToolbar.GetRenameButton().Enabled = false;
                    _materialModificationToolbar.GetDeleteButton().Enabled = false;
                    _materialDescriptionUC.EnableEdit();
                    break;
                }
                case "instant":
                {
                    _materialModificationToolbar.GetAddButton().Enabled = false;
                    _materialModificationToolbar.GetRenameButton().Enabled = false;
                    _materialModificationToolbar.GetDeleteButton().Enabled = false;
                    _materialDescriptionUC.DisableEdit();
                    break;
                }
            }
            // Library nodes only change the toolbar; the description keeps what it showed before.
            switch (content.Type)
            {
                case MatTreeViewType.LIBRARY:
                    break;
                case MatTreeViewType.MATERIAL:
                    _materialDescriptionUC.InitializeFromMaterial(content);
                    break;
                default:
                    Console.WriteLine("Error in SelectTreeViewElement");
                    break;
            }
        }

        /// <summary>
        /// Click overload; the node's Tag must hold a MaterialTreeNodeContent.
        /// </summary>
        private void TrySelectMaterial(object sender, TreeNodeMouseClickEventArgs e)
        {
            MaterialTreeNodeContent content = e.Node.Tag as MaterialTreeNodeContent;
            SelectTreeViewElement(content);
        }
   
        /// <summary>
        /// AfterSelect overload, reached both by user selection and by code that sets SelectedNode.
        /// </summary>
        private void TrySelectMaterial(object sender, TreeViewEventArgs e)
        {
            MaterialTreeNodeContent content = e.Node.Tag as MaterialTreeNodeContent;
            SelectTreeViewElement(content);
        }

        /// <summary>
        /// Builds the grid from the project's Radiance data once per load; a second call before
        /// UnloadProjectData does nothing.
        /// </summary>
        public void LoadProjectData()
        {
            if (!_isProjectLoaded)
            {
                IBDAOSerializer ds = IBDAOSerializer.GetInstance();
                IBRepresentedData rd = IBRepresentedData.GetInstance();
                MaterialManager mm = MaterialManager.GetInstance();
				IBGlobalDAO globalDao = ds.GetGlobalDAO();
                RadianceData radianceData = RadianceData.GetInstance();
                // The model path under the project folder is loaded into the RadianceData
                // singleton before any row is read from it.
                radianceData.LoadData(rd.DAOPath + globalDao.GetSceneDAO().GetModelPath());
                GeoFile[] geoFileEnumerable = radianceData.GeoFileList.ToArray();
                int geoListLength = geoFileEnumerable.Count();
                int index = -1;
                // Rows.Add with a count below one throws, so an empty geometry list adds no rows.
                if (geoListLength > 0)
                {
                    _layerMaterialDataGridView.Rows.Add(geoListLength);
                }
                while (++index < geoListLength)
                {
                    DataGridViewRow row = _layerMaterialDataGridView.Rows[index];
                    int cellIndex = -1;
                    GeoFile geometry = radianceData.GeoFileList[index];
                    DGVMatTag tag=new DGVMatTag();
                    bool noMatFound = false;
                    tag.Geometry = geometry;
                    // A geometry counts as having a material only if the material file holds an
                    // alias keyed by its file name and that alias resolves to a material.
                    if (radianceData.MaterialFile.AliasDict.ContainsKey(geometry.FileName))
                    {
                        AliasMat alias = radianceData.MaterialFile.AliasDict[geometry.FileName];
                        // The short name is the text after the last '-': alias "lib-glass" gives
                        // "glass", and a name without '-' is kept whole because LastIndexOf
                        // returns -1.
                        string matName = alias.MatName.Substring(alias.MatName.LastIndexOf('-') + 1);
                        LanteVia.Tools.Material mat = radianceData.GetMaterialFromName(alias.MatName);
                        if (row.Cells.Count <= 0)
                        {
                            row.CreateCells(_layerMaterialDataGridView);
                        }
                        if (mat == null)
                        {
                            // Falls back to a lookup without the suffix when the exact name is not
                            // found.
                            mat = radianceData.GetMaterialFromNameWithoutSuffix(alias.MatName);
                        }
                        if (mat != null)
                        {
                            // GetOrGenerateMaterial is given the short name and the definition;
                            // when it returns null, the material found above is kept.
                            LanteVia.Tools.Material instantMat = mm.GetOrGenerateMaterial(matName, mat.Value);
                            mat = instantMat ?? mat;
                            MaterialLibrary matLib = mm.GetMaterialLib(mat.MaterialLibId);
                            ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = geometry.IsEnabled;
                            ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = alias.Prefix == "HIDDEN" ? false : true;
                            ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = geometry.FileName;
                            // Without a library for the material's id, the library cell shows the
                            // placeholder.
                            if (matLib != null)
                            {
                                ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = matLib.Name;
                            }
                            else
                            {
                                (((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value) = DGV_EMPTYVALUE;
                            }
                            ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = matName;
                            (((DataGridViewTextBoxCell)row.Cells[4])).Tag = mat;
                            // The tag records the loaded state that CancelModification restores.
                            // The Visible rule matches GenerateAndRelaunch, which writes hidden
                            // aliases with the HIDDEN modifier.
                            tag.Material = mat;
                            tag.Enable = geometry.IsEnabled;
                            tag.Visible = alias.Prefix != "HIDDEN";
                        }
                        else
                        {
                            noMatFound = true;
                        }
                    }
                    else
                    {
                        noMatFound = true;
                    }
                    // Rows without a usable alias get unticked boxes, placeholders, grey text and
                    // an empty tag, so Show and CellValueChanged refuse to enable them.
                    if (noMatFound)
                    {
                        ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = false;
                        ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = false;
                        ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = geometry.FileName;
                        ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = DGV_EMPTYVALUE;
                        ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = DGV_EMPTYVALUE;
                        ((DataGridViewTextBoxCell)row.Cells[4]).Tag = null;
                        DesactivateDatagridRow(row);
                        tag.Material = null;
                        tag.Enable = false;
                        tag.Visible = false;
                    }
                    row.Tag = tag;
                }
                _isProjectLoaded = true;

                _layerMaterialDataGridView.ResumeLayout();
                // The tree is loaded after the rows so that ChangeSelectedLayer can find nodes for
                // the current row.
                _materialTreeUC.LoadMaterialTree();
                ChangeSelectedLayer();
                // Unlocking last keeps the fill above from marking rows as modified.
                _dgvLocked = false;
            }
        }

        /// <summary>
        /// When a project is loaded, clears the Radiance data, the grid and the tree. The lock is
        /// set first so that clearing the rows does not run CellValueChanged.
        /// </summary>
        public void UnloadProjectData()
        {
            if (_isProjectLoaded)
            {
                _dgvLocked = true;
                RadianceData radianceData = RadianceData.GetInstance();
                radianceData.ClearData();
                _layerMaterialDataGridView.Rows.Clear();
                _materialTreeUC.UnloadMaterialTree();
                _isProjectLoaded = false;
                
            }
        }

        /// <summary>
        /// Per-row record of the state at load time, plus the geometry whose paths and file name
        /// GenerateAndRelaunch writes.
        /// </summary>
        public class DGVMatTag
        {
            public bool Enable;
            public bool Visible;
            public LanteVia.Tools.Material Material;
            public GeoFile Geometry;
        }

        /// <summary>
        /// Apply and Cancel are enabled exactly while a modification is pending.
        /// </summary>
        public void SetModificationDetection(bool value)
        {
            _modificationDetected = value;
            _cancelModificationButton.Enabled = _modificationDetected;
            _applyMaterialModification.Enabled = _modificationDetected;

        }

        public void SpecificTranslation()
        {
        }

        /// <summary>
        /// Writes the grid state to disk and reloads the project. It backs up the scene (.rif) and
        /// material (.rad) files, rewrites the material file from the Radiance material library
        /// plus one alias per row, and rewrites the scene file with one scene line per row. It then
        /// deletes cached .bin results and reopens the project file.
        /// </summary>
        private void GenerateAndRelaunch()
        {
            IBDAOSerializer ds = IBDAOSerializer.GetInstance();
            IBRepresentedData rd = IBRepresentedData.GetInstance();
            IBGlobalDAO globalDao = ds.GetGlobalDAO();
            RadianceData radianceData = RadianceData.GetInstance();
            MaterialManager mm = MaterialManager.GetInstance();
            string oldRifPath = rd.DAOPath + globalDao.GetSceneDAO().GetModelPath();
            string oldMatFilePath = radianceData.MaterialFile.FilePrefix + radianceData.MaterialFile.FilePath;
            // The project file to reopen has the .ifc extension for IFC projects and .dlsp
            // otherwise.
            string filePath = rd.ProjectFileType == M_PROJECTFILETYPE.IFC_FILE ? ".ifc" : ".dlsp";
            string dlspPath = rd.DAOPath + rd.DAOName + filePath;
            string backupTag = "-bck_";
            DateTime date = DateTime.UtcNow;
            TimeSpan ts = (date - new DateTime(1970, 1, 1));
            // Backups get the suffix "-bck_" followed by the seconds since the Unix epoch in UTC,
            // which can carry a fraction. Example: "scene.rif" becomes "scene-bck_12345.5.rif",
            // since everything from the last '.' is replaced.
            string namePostFix = backupTag + ts.TotalSeconds;
            string rifBackupPath = oldRifPath.Substring(0, oldRifPath.LastIndexOf('.')) + namePostFix + ".rif";
            string matBackupPath = oldMatFilePath.Substring(0, oldMatFilePath.LastIndexOf('.')) + namePostFix + ".rad";
            string matFileContent = "";
            string rifFileContent = "";
            string addedAlias = "";
            int nbRows = _layerMaterialDataGridView.Rows.Count;
            int index = -1;
            // File.Copy without overwrite throws if a backup with that name already exists, before
            // any file is rewritten.
            File.Copy(oldRifPath,rifBackupPath);
            File.Copy(oldMatFilePath, matBackupPath);
            //add new materials if any
            foreach (KeyValuePair<string, LanteVia.Tools.Material> val in radianceData.MaterialFile.MaterialLib.MaterialDict)
            {
                // Each material definition is written with its short name replaced by the full
                // key. For example, with key "lib-glass", "glass" in the value becomes
                // "lib-glass". Only the name token of the definition is replaced.
                string matNameTmp2 = val.Key.Substring(val.Key.LastIndexOf('-') + 1);
                string matNameTmp = ReplaceMaterialName(val.Value.Value, matNameTmp2, val.Key);
                matFileContent += matNameTmp + '\n';
            }
            // The scene file starts with the material file reference, which uses the material file
            // path without its prefix.
            rifFileContent += "material = " + radianceData.MaterialFile.FilePath + '\n';
            while (++index < nbRows)
            {
                DataGridViewRow row = _layerMaterialDataGridView.Rows[index];
                DGVMatTag tag = row.Tag as DGVMatTag;
                bool enable = (bool)row.Cells[0].Value;
                bool visible = (bool)row.Cells[1].Value;
                string geoName = (string)row.Cells[3].Value;
                string matName = (string)row.Cells[4].Value as string;
                LanteVia.Tools.Material selectedMaterial = row.Cells[4].Tag as LanteVia.Tools.Material;
                // Disabled geometries are written as commented-out scene lines rather than
                // dropped.
                if (!enable)
                {
                    rifFileContent += '#';
                }
                rifFileContent += "scene = " + tag.Geometry.FilePath + '\n';
                // Rows without an attached material get a scene line but no alias.
                if (selectedMaterial != null)
                {
                    // The alias target is looked up from the short name shown in the grid together
                    // with the attached definition.
                    matName = radianceData.GetMaterialNameFromNameWithoutSuffixAndValue(matName, selectedMaterial.Value);
                    // In Radiance alias syntax the first word is the modifier: void for visible
                    // rows and HIDDEN for hidden ones, which LoadProjectData reads back as Visible
                    // off. Example: "void alias wall lib-glass".
                    if (visible)
                    {
                        addedAlias += "void ";
                    }
                    else
                    {
                        addedAlias += "HIDDEN ";
                    }
                    addedAlias += "alias " + tag.Geometry.FileName + ' ' + matName + '\n';
                }
            }
            // The alias lines follow all material definitions after a blank line.
            matFileContent += '\n' + addedAlias;
            // Both files are written before the reload below, so the reopened project reads them.
            File.WriteAllText(oldRifPath, rifFileContent);
            File.WriteAllText(oldMatFilePath, matFileContent);
            // erase the cached .bin files so everything is computed again
            PathTools.RemoveAllFilesLike(rd.DAOPath + "CALROREXTempComputation/", ".bin");
            //try load
            Data.MaterialManagerForm.AvoidUnloading();
            Data.MainForm.TryLoadDlsp(dlspPath);
            Data.MaterialManagerForm.Show();
        }

        /// <summary>
        /// Replaces the material's name in a Radiance definition, whose first three words are
        /// modifier, type and identifier. Example: with shortName "glass" and fullName "lib-glass",
        /// "void plastic glass" followed by its argument lines becomes "void plastic lib-glass"
        /// followed by the same lines.
        /// </summary>
        private static string ReplaceMaterialName(string value, string shortName, string fullName)
        {
            int pos = 0;
            // Each pass skips whitespace and then reads one word, so pos ends just after the third
            // word.
            for (int token = 0; token < 3; token++)
            {
                while (pos < value.Length && char.IsWhiteSpace(value[pos])) pos++;
                int start = pos;
                while (pos < value.Length && !char.IsWhiteSpace(value[pos])) pos++;
                if (token == 2 && value.Substring(start, pos - start) == shortName)
                {
                    return value.Substring(0, start) + fullName + value.Substring(pos);
                }
            }
            // When the third word differs, the first ordinal occurrence of shortName anywhere is
            // replaced instead, and a definition without it comes back unchanged.
            int first = value.IndexOf(shortName, StringComparison.Ordinal);
            return first < 0 ? value : value.Substring(0, first) + fullName + value.Substring(first + shortName.Length);
        }

        /// <summary>
        /// After a Yes, writes and reloads the files, then rebuilds the grid and its tags from
        /// them, so the new state becomes the one that Cancel restores.
        /// </summary>
        private void _applyMaterialModification_Click(object sender, EventArgs e)
        {
            MultiLanguageTool ml = MultiLanguageTool.GetInstance();
            YesNoPopUp yespump = new YesNoPopUp();
            string msgText = ml.GetTranslateMsg(Resources.TL_APPLY_MATERIAL_MODIFICATION_MSG);
            yespump.Text = ml.GetTranslateMsg(Resources.TL_Close);
            yespump.Label.Text = msgText;
            yespump.YesButton.Text = ml.GetTranslateMsg(Resources.TL_Yes);
            yespump.NoButton.Text = ml.GetTranslateMsg(Resources.TL_No);
            if (yespump.ShowDialog() == DialogResult.Yes)
            {
                GenerateAndRelaunch();
                UnloadProjectData();
                LoadProjectData();
                // Only Apply is disabled; Cancel keeps its state, and _hasBeenRelaunched makes a
                // later cancel write the files again.
                _hasBeenRelaunched = true;
                _applyMaterialModification.Enabled = false;
            }
        }

        /// <summary>
        /// Restores Enable, Visible, the library and the material from each row tag under lock.
        /// </summary>
        private void CancelModification()
        {
            MaterialManager mm = MaterialManager.GetInstance();
            int nbRows = _layerMaterialDataGridView.Rows.Count;
            int index = -1;
            // Locked so that the values written back do not mark the rows again.
            _dgvLocked = true;
            while (++index < nbRows)
            {
                DataGridViewRow row = _layerMaterialDataGridView.Rows[index];
                DGVMatTag tag = row.Tag as DGVMatTag;
                int cellIndex = -1;
                ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = tag.Enable;
                ((DataGridViewCheckBoxCell)row.Cells[++cellIndex]).Value = tag.Visible;
                ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = tag.Geometry.FileName;
                if (tag.Material != null)
                {
                    // The library name is looked up again by id, and the placeholder is shown if
                    // none is found.
                    MaterialLibrary lib = mm.GetMaterialLib(tag.Material.MaterialLibId);
                    ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = lib == null ? DGV_EMPTYVALUE : lib.Name;
                    ((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value = tag.Material.Name;
                }
                else
                {
                    (((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value) = DGV_EMPTYVALUE;
                    (((DataGridViewTextBoxCell)row.Cells[++cellIndex]).Value) = DGV_EMPTYVALUE;
                }

                // Clears the asterisk that marks the row as changed.
                row.HeaderCell.Value = "";
            }
            _dgvLocked = false;
            SetModificationDetection(false);
        }

        
       
        /// <summary>
        /// Asks for confirmation and restores the grid from the row tags. If changes were already
        /// applied, it then writes and reloads the files from the restored grid.
        /// </summary>
        private void _cancelModificationButton_Click(object sender, EventArgs e)
        {
            MultiLanguageTool ml = MultiLanguageTool.GetInstance();
            YesNoPopUp yespump = new YesNoPopUp();
            string msgText = ml.GetTranslateMsg(Resources.TL_CANCEL_MATERIAL_MODIFICATION_MSG);
            yespump.Text = ml.GetTranslateMsg(Resources.TL_Close);
            yespump.Label.Text = msgText;
            yespump.YesButton.Text = ml.GetTranslateMsg(Resources.TL_Yes);
            yespump.NoButton.Text = ml.GetTranslateMsg(Resources.TL_No);
            if (yespump.ShowDialog() == DialogResult.Yes)
            {
                CancelModification();
                if (_hasBeenRelaunched)
                {
                    GenerateAndRelaunch();
                    _hasBeenRelaunched = false;
                }
            }
        }

        /// <summary>
        /// Check box cells hold a clicked value as a pending edit until it is committed.
        /// </summary>
        private void _layerMaterialDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //This line of code is for realizing the CellValueChange event when a Chekbox is clicked (the value is updaded directly)
            if (((e.RowIndex != -1) && (e.ColumnIndex == _enableLayerColumn.Index)) || (e.ColumnIndex == _visibleLayerColumn.Index))
            {
                _layerMaterialDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
           
        }

        /// <summary>
        /// Black text marks an enabled row.
        /// </summary>
        private void ActivateDatagridRow(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                cell.Style.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Grey text marks a disabled row or a row without a material.
        /// </summary>
        private void DesactivateDatagridRow(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells)
            {
                cell.Style.ForeColor = System.Drawing.Color.Gray;
            }
        }
        /// <summary>
        /// Keeps Enable and Visible consistent and records edits. Ticking Visible on a disabled row
        /// first forces Enable on, and enabling a row whose material cell is the placeholder is
        /// refused with a message and undone. Example: on a row without a material, ticking Visible
        /// sets the flag and ticks Enable. The nested call for Enable then shows the message,
        /// unticks Visible, clears the flag and unticks Enable, leaving both off.
        /// </summary>
        private void _layerMaterialDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_dgvLocked)
            {
                //hack to prevent -1 case and validation case
                if (e.RowIndex != -1)
                {
                    DataGridViewRow selectedRow = _layerMaterialDataGridView.Rows[e.RowIndex];
                    DataGridViewCheckBoxCell enableCheckBox = (DataGridViewCheckBoxCell)selectedRow.Cells[0];
                    DataGridViewCheckBoxCell visibleCheckBox = (DataGridViewCheckBoxCell)selectedRow.Cells[1];

                    bool enable = ((bool)enableCheckBox.Value);
                    bool visible = ((bool)visibleCheckBox.Value);

                    // A change in any column refreshes the text colour from the Enable tick.
                    if (enable)
                    {
                        ActivateDatagridRow(selectedRow);
                    }
                    else
                    {
                        DesactivateDatagridRow(selectedRow);
                    }
                    if (e.ColumnIndex == _enableLayerColumn.Index)
                    {
                        // A row with a material is marked as changed whenever Enable flips.
                        if ((string)(selectedRow.Cells[4].Value) != DGV_EMPTYVALUE)
                        {
                            selectedRow.HeaderCell.Value = "*";
                            SetModificationDetection(true);
                        }
                        else
                        {
                            if (enable)
                            {
                                //can't enable
                                MultiLanguageTool ml = MultiLanguageTool.GetInstance();
                                PopUp popump = new PopUp();
                                string msgText = ml.GetTranslateMsg(Resources.TL_GEOMETRY_NEED_MATERIAL_MSG);
                                popump.Text = ml.GetTranslateMsg(Resources.TL_Close);
                                popump.Label.Text = msgText;
                                popump.OkButton.Text = ml.GetTranslateMsg(Resources.TL_OK);
                                popump.ShowDialog();
                                // Undoes the Visible tick that forced this Enable on.
                                if (_visibleValueChanged)
                                {
                                    visibleCheckBox.Value = !visible;
                                    _visibleValueChanged = false;
                                }
                                // Setting the value runs this handler again with Enable off, which
                                // only greys the row; RefreshEdit and CommitEdit push the new
                                // value into the cell being edited.
                                enableCheckBox.Value = false;
                                _layerMaterialDataGridView.RefreshEdit();
                                _layerMaterialDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                            }
                        }
                    }
                    else if (e.ColumnIndex == _visibleLayerColumn.Index)
                    {
                        // Visible was ticked on a disabled row, so Enable is forced on and its own
                        // change event decides whether that stands.
                        if (visible && (!enable))
                        {
                            _visibleValueChanged = true;
                            enableCheckBox.Value = true;
                            _layerMaterialDataGridView.RefreshEdit();
                            _layerMaterialDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        else
                        {
                            // Any other Visible change, including unticking, marks the row.
                            selectedRow.HeaderCell.Value = "*";
                            SetModificationDetection(true);
                        }
                    }
                }
            }
        }
    }
}
