/*
 * Handlers for the material manager's two toolbars: one acts on the rows of the layer grid, the
 * other creates, renames, copies and deletes materials and libraries in the tree. The show, hide
 * and disable handlers only change the Enable and Visible check cells. The grid's CellValueChanged
 * handler then marks rows and refuses to enable a row that has no material. Tree handlers call the
 * MaterialManager singleton and then rebuild the whole tree with LoadMaterialTree, so any
 * selection they keep is found again by node position after the reload.
 */
using System;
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
    public partial class MaterialManagerUC
    {
        /// <summary>
        /// Wires each selection toolbar button to a handler in this file; the constructor calls it
        /// after InitializeComponent, once the toolbar exists.
        /// </summary>
        private void InitializeMaterialSelectionToolBar()
        {
            _materialSelectionToolbar.SetAttachMaterialButtonFunction(AttachMaterialEventHandler);
            _materialSelectionToolbar.SetInvertSelectionButtonFunction(InvertSelectionEventHandler);
            _materialSelectionToolbar.SetShowButtonFunction(ShowSelectionEventHandler);
            _materialSelectionToolbar.SetHideButtonFunction(HideSelectionEventHandler);
            _materialSelectionToolbar.SetShowOthersButtonFunction(ShowOthersEventHandler);
            _materialSelectionToolbar.SetHideOthersButtonFunction(HideOthersEventHandler);
            _materialSelectionToolbar.SetDisableButtonFunction(DisableSelectionEventHandler);
        }

        /// <summary>
        /// Takes the material shown in the description panel, read from its Tag, and attaches it to
        /// every selected grid row; with no material there TryAttachMaterial gets null and changes
        /// nothing.
        /// </summary>
        public void AttachMaterialEventHandler(object sender, EventArgs e)
        {
            MaterialTreeNodeContent content = _materialDescriptionUC.Tag as MaterialTreeNodeContent;
            TryAttachMaterial(content != null ? content.Material : null);
        }

        /// <summary>
        /// Flips the selection of every row, so with rows A and B selected out of A, B and C, only
        /// C ends up selected.
        /// </summary>
        public void InvertSelectionEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.Rows)
            {
                row.Selected = !row.Selected;
            }
        }

        /// <summary>
        /// Turns Enable and Visible on for the selected rows. Rows whose material cell still shows
        /// the placeholder are skipped, since the CellValueChanged handler would refuse to enable a
        /// row without a material.
        /// </summary>
        public void ShowSelectionEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.SelectedRows)
            {
                if ((string)row.Cells[4].Value != DGV_EMPTYVALUE)
                {
                    ((DataGridViewCheckBoxCell) row.Cells[0]).Value = true;
                    ((DataGridViewCheckBoxCell) row.Cells[1]).Value = true;
                }
            }
        }

        /// <summary>
        /// Unticks Visible on the selected rows and leaves Enable alone; each change goes through
        /// the CellValueChanged handler, which marks the row with an asterisk.
        /// </summary>
        public void HideSelectionEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.SelectedRows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[1]).Value = false;
            }
        }

        /// <summary>
        /// Same as showing the selection, but applied to every row that is not selected; rows
        /// without a material are again skipped.
        /// </summary>
        public void ShowOthersEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.Rows)
            {
                if (!_layerMaterialDataGridView.SelectedRows.Contains(row))
                {
                    if ((string)row.Cells[4].Value != DGV_EMPTYVALUE)
                    {
                        ((DataGridViewCheckBoxCell) row.Cells[0]).Value = true;
                        ((DataGridViewCheckBoxCell) row.Cells[1]).Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unticks Visible on every row that is not selected, leaving the selected rows as they
        /// are.
        /// </summary>
        public void HideOthersEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.Rows)
            {
                if (!_layerMaterialDataGridView.SelectedRows.Contains(row))
                {
                    ((DataGridViewCheckBoxCell)row.Cells[1]).Value = false;
                }
            }
        }

        /// <summary>
        /// Unticks Enable on the selected rows; the CellValueChanged handler then greys their text
        /// and marks those that have a material as changed.
        /// </summary>
        public void DisableSelectionEventHandler(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in _layerMaterialDataGridView.SelectedRows)
            {
                ((DataGridViewCheckBoxCell)row.Cells[0]).Value = false;
            }
        }

        /// <summary>
        /// Wires the tree toolbar's add, add-library, rename, copy and delete buttons; called once
        /// from the constructor.
        /// </summary>
        private void InitializeMaterialManipulationToolBar()
        {
            _materialModificationToolbar.SetAddButtonFunction(CreateMaterialEventHandler);
            _materialModificationToolbar.SetAddLibraryButtonFunction(CreateLibEventHandler);
            _materialModificationToolbar.SetRenameButtonFunction(RenameMaterialOrLibEventHandler);
            _materialModificationToolbar.SetCopyButtonFunction(CopyMaterialOrLibEventHandler);
            _materialModificationToolbar.SetDeleteButtonFunction(DeleteMaterialOrLibEventHandler);
        }

        /// <summary>
        /// Asks for a name and adds a new material to the library of the selected tree node, then
        /// rebuilds the tree. A tree node must be selected, and its Tag must be a
        /// MaterialTreeNodeContent whose ParentLib is the target library.
        /// </summary>
        public void CreateMaterialEventHandler(object sender, EventArgs e)
        {
            TreeNode selectedMaterialNode = _materialTreeUC.MaterialTree.SelectedNode;
            MaterialTreeNodeContent content = selectedMaterialNode.Tag as MaterialTreeNodeContent;
            MaterialManager mm = MaterialManager.GetInstance();
            MultiLanguageTool ml = MultiLanguageTool.GetInstance();
            TextBoxPopUp newMatPump = new TextBoxPopUp();
            string msgText;

            do
            {
                newMatPump.Text = ml.GetTranslateMsg(Resources.TL_ADD_MATERIAL_TITLE);
                newMatPump.Label.Text = ml.GetTranslateMsg(Resources.TL_ADD_MATERIAL_TEXT);
                newMatPump.TextBox.Text = "";
                // Cancel leaves without adding anything.
                if (newMatPump.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                // The name goes into the definition, so special characters are stripped as on
                // rename.
                newMatPump.TextBox.Text = StringUtils.RemoveSpecialCharacters(newMatPump.TextBox.Text, out bool specialCharFound);
                // A clashing name clears the text, which keeps the loop going; an empty name,
                // typed or left after stripping, is asked for again as well.
                if (content.ParentLib.MaterialDict.ContainsKey(newMatPump.TextBox.Text))
                {
                    PopUp nameExistPump = new PopUp();
                    msgText = ml.GetTranslateMsg(Resources.TL_ERROR_MATERIAL_ALREADY_EXIST);
                    nameExistPump.Text = ml.GetTranslateMsg(Resources.TL_Close);
                    nameExistPump.Label.Text = msgText;
                    nameExistPump.OkButton.Text = ml.GetTranslateMsg(Resources.TL_OK);
                    nameExistPump.ShowDialog();
                    newMatPump.TextBox.Text = "";
                }
            }
            while (newMatPump.TextBox.Text == "");
            LanteVia.Tools.Material mat = new LanteVia.Tools.Material();
            mat.Name = newMatPump.TextBox.Text;
            mat.MaterialLibId = content.ParentLib.Id;
            // The definition is Radiance text: a plastic named after the material, with no string
            // or integer arguments and five reals, a grey reflectance of 0.4 on each channel with
            // zero specularity and roughness.
            mat.Value = "void plastic " + newMatPump.TextBox.Text +
                        "\n0\n0\n5 0.4 0.4 0.4 0 0\n";
            mm.AddMaterialToLib(mat, content.ParentLib);
            _materialTreeUC.LoadMaterialTree();
        }

        /// <summary>
        /// Asks for a library name, rejects any name GetMaterialLib already finds and adds a new
        /// library under that name with a fresh id. Unlike material creation, special characters
        /// are not stripped here.
        /// </summary>
        public void CreateLibEventHandler(object sender, EventArgs e)
        {
            MaterialManager mm = MaterialManager.GetInstance();
            MultiLanguageTool ml = MultiLanguageTool.GetInstance();
            TextBoxPopUp newLibPump = new TextBoxPopUp();
            string msgText;

            do
            {
                newLibPump.Text = ml.GetTranslateMsg(Resources.TL_ADD_MATERIALLIB_TITLE);
                newLibPump.Label.Text = ml.GetTranslateMsg(Resources.TL_ADD_MATERIALLIB_TEXT);
                newLibPump.TextBox.Text = "";
                // Cancel returns at once; an empty name that is not found simply shows the prompt
                // again.
                if (newLibPump.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                else if (mm.GetMaterialLib(newLibPump.TextBox.Text) != null)
                {
                    PopUp nameExistPump = new PopUp();
                    msgText = ml.GetTranslateMsg(Resources.TL_ERROR_MATERIALLIB_ALREADY_EXIST);
                    nameExistPump.Text = ml.GetTranslateMsg(Resources.TL_Close);
                    nameExistPump.Label.Text = msgText;
                    nameExistPump.OkButton.Text = ml.GetTranslateMsg(Resources.TL_OK);
                    nameExistPump.ShowDialog();
                    // Clearing the name keeps the loop going, so the prompt comes back emptied.
                    newLibPump.TextBox.Text = "";
                }
            }
            while (newLibPump.TextBox.Text == "");
            MaterialLibrary lib = new MaterialLibrary();
            lib.Name = newLibPump.TextBox.Text;
            lib.Id = mm.GetNewLibId();
            // The type attribute "user" is what SelectTreeViewElement reads to allow adding,
            // renaming, deleting and editing in this library.
            lib.Attribute.Add("type", "user");
            mm.AddMaterialLib(lib.Name, lib);
            _materialTreeUC.LoadMaterialTree();
        }

        /// <summary>
        /// Renames the selected material or library. The prompt repeats until the name is not empty
        /// and stripping removed nothing, so the user always confirms the exact name that gets
        /// stored. Clash checks run on each pass, and therefore on that final name as well.
        /// </summary>
        public void RenameMaterialOrLibEventHandler(object sender, EventArgs e)
        {
            TreeNode selectedNode = _materialTreeUC.MaterialTree.SelectedNode;
            MaterialTreeNodeContent content = selectedNode.Tag as MaterialTreeNodeContent;
            MaterialManager mm = MaterialManager.GetInstance();
            MultiLanguageTool ml = MultiLanguageTool.GetInstance();
            TextBoxPopUp txtBoxPump = new TextBoxPopUp();
            // buffer carries the text shown at the next prompt: the current name first, then the
            // stripped or cleared text of the previous try.
            string buffer = selectedNode.Text;
            bool toBephotoCheckAgain;

            txtBoxPump.Text = ml.GetTranslateMsg(Resources.TL_RENAME_MAT_TITLE);
            txtBoxPump.Label.Text = ml.GetTranslateMsg(Resources.TL_RENAME_MAT_TEXT);
            do
            {
                // Reset on each pass; RemoveSpecialCharacters sets it again below.
                toBephotoCheckAgain = false;
                txtBoxPump.TextBox.Text = buffer;

                if (txtBoxPump.ShowDialog() ==DialogResult.Cancel)
                {
                    return;
                }

                switch (content.Type)
                {
                    case MatTreeViewType.LIBRARY:
                        // Keeping the same name is allowed. A name that clashes shows a warning,
                        // and clearing the text keeps the loop going, as on creation.
                        if ((selectedNode.Text != txtBoxPump.TextBox.Text)
                            && (mm.GetMaterialLib(txtBoxPump.TextBox.Text) != null))
                        {
                            PopUp nameExistPump = new PopUp();
                            string msgText = ml.GetTranslateMsg(Resources.TL_ERROR_MATERIALLIB_ALREADY_EXIST);
                            nameExistPump.Text = ml.GetTranslateMsg(Resources.TL_Close);
                            nameExistPump.Label.Text = msgText;
                            nameExistPump.OkButton.Text = ml.GetTranslateMsg(Resources.TL_OK);
                            nameExistPump.ShowDialog();
                            txtBoxPump.TextBox.Text = "";
                        }
                        break;
                    case MatTreeViewType.MATERIAL:
                        // Same rule as for libraries, but clashes are looked up only among the
                        // materials of the same library.
                        if ((selectedNode.Text != txtBoxPump.TextBox.Text)
                            && (content.ParentLib.MaterialDict.ContainsKey(txtBoxPump.TextBox.Text)))
                        {
                            PopUp nameExistPump = new PopUp();
                            string msgText = ml.GetTranslateMsg(Resources.TL_ERROR_MATERIAL_ALREADY_EXIST);
                            nameExistPump.Text = ml.GetTranslateMsg(Resources.TL_Close);
                            nameExistPump.Label.Text = msgText;
                            nameExistPump.OkButton.Text = ml.GetTranslateMsg(Resources.TL_OK);
                            nameExistPump.ShowDialog();
                            txtBoxPump.TextBox.Text = "";
                        }
                        break;
                }

                // If characters were stripped, the loop runs again and shows the shorter name,
                // which must then be confirmed and is checked for clashes on that pass.
                txtBoxPump.TextBox.Text = StringUtils.RemoveSpecialCharacters(txtBoxPump.TextBox.Text, out toBephotoCheckAgain);
                buffer = txtBoxPump.TextBox.Text;
            }
            while ((txtBoxPump.TextBox.Text == "") | toBephotoCheckAgain);

            // An unchanged name skips the manager call, but the tree is still rebuilt and
            // reselected below.
            if (selectedNode.Text != txtBoxPump.TextBox.Text)
            {
                switch (content.Type)
                {
                    case MatTreeViewType.LIBRARY:
                        mm.RenameMaterialLib(txtBoxPump.TextBox.Text, content.ParentLib);
                        break;
                    case MatTreeViewType.MATERIAL:
                        mm.RenameMaterial(txtBoxPump.TextBox.Text, content.Material, content.ParentLib);
                        break;
                }
            }

            // Position, not the node object, is kept across the reload. Example: the third
            // material (index 2) of the second library (index 1) is found again as
            // Nodes[1].Nodes[2], while a root node uses its own index.
            TreeNode parentMatLibTN = selectedNode.Parent;
            int indexMatNode = selectedNode.Index;
            int indexLib = parentMatLibTN != null ? parentMatLibTN.Index : -1; // read before the reload detaches it
            _materialTreeUC.LoadMaterialTree();

            if (parentMatLibTN != null)
            {
                selectedNode = _materialTreeUC.MaterialTree.Nodes[indexLib].Nodes[indexMatNode];
            }
            else
            {
                selectedNode = _materialTreeUC.MaterialTree.Nodes[indexMatNode];
            }
            _materialTreeUC.MaterialTree.SelectedNode = selectedNode;
            _materialTreeUC.MaterialTree.Select();
        }


        /// <summary>
        /// Copies the selected library or material through the manager and rebuilds the tree; the
        /// selection is not restored afterwards.
        /// </summary>
        public void CopyMaterialOrLibEventHandler(object sender, EventArgs e)
        {
            MaterialTreeNodeContent content = _materialTreeUC.MaterialTree.SelectedNode.Tag as MaterialTreeNodeContent;
            MaterialManager mm = MaterialManager.GetInstance();
            switch (content.Type)
            {
                case MatTreeViewType.LIBRARY:
                    mm.CopyMaterialLib(content.ParentLib);
                    break;
                case MatTreeViewType.MATERIAL:
                    mm.CopyMaterialToLib(content.Material, content.ParentLib);
                    break;
            }
            _materialTreeUC.LoadMaterialTree();
        }

        /// <summary>
        /// Deletes the selected material or library. For a material, it then selects the previous
        /// sibling, or the library node when there is none.
        /// </summary>
        public void DeleteMaterialOrLibEventHandler(object sender, EventArgs e)
        {
            // The Delete key reaches this handler too, so checking the button state stops the key
            // from deleting in libraries where SelectTreeViewElement disabled the button.
            if (_materialModificationToolbar.GetDeleteButton().Enabled)
            {
                TreeNode selectedNode = _materialTreeUC.MaterialTree.SelectedNode;
                if (selectedNode != null)
                {
                    MaterialTreeNodeContent content = selectedNode.Tag as MaterialTreeNodeContent;
                    MaterialManager mm = MaterialManager.GetInstance();
                    TreeNode libNode = selectedNode.Parent;
                    // The indices are taken before the reload, since the old nodes are replaced by
                    // it.
                    int selectedIndex = selectedNode.Index;
                    int libIndex = selectedNode.Parent != null ? selectedNode.Parent.Index : -1;
                    switch (content.Type)
                    {
                        case MatTreeViewType.LIBRARY:
                            mm.RemoveMaterialLib(content.ParentLib.Name);
                            break;
                        case MatTreeViewType.MATERIAL:
                            mm.RemoveMaterial(content.Material.Name, content.ParentLib);
                            break;
                    }
                    // Rebuilding before reselection makes the saved indices refer to the new
                    // nodes.
                    _materialTreeUC.LoadMaterialTree();
                    if ((content.Type == MatTreeViewType.MATERIAL))

                    {
                        TreeNode selectedMaterialNode = _materialTreeUC.MaterialTree.Nodes[libIndex];
                        // Example: deleting material 3 selects material 2; deleting material 0
                        // gives -1, so the library node itself is selected.
                        selectedIndex--;
                        if (selectedIndex >= 0)
                        {
                            selectedMaterialNode = selectedMaterialNode.Nodes[selectedIndex];
                        }
                        _materialTreeUC.MaterialTree.SelectedNode = selectedMaterialNode;
                        _materialTreeUC.MaterialTree.Select();
                    }
                }
            }
        }
    

        /// <summary>
        /// Gives the definition newValue to every grid row whose attached material has the same
        /// name, library id and definition as content.Material. The change is made in place on the
        /// material object held in the row's material cell Tag, and GenerateAndRelaunch later uses
        /// that object to pick the alias target name; the grid text is unchanged.
        /// </summary>
        public void ModifyProjectMaterialDetected(MaterialTreeNodeContent content,string newValue)
        {
            int nbRows= _layerMaterialDataGridView.Rows.Count;
            int index = -1;
            while (++index < nbRows)
            {
                DataGridViewRow row = _layerMaterialDataGridView.Rows[index];
                DGVMatTag tag = row.Tag as DGVMatTag;
                bool enable = (bool)row.Cells[0].Value;
                bool visible = (bool)row.Cells[1].Value;
                string geoFilename = row.Cells[3].Value as string;
                string matName = row.Cells[4].Value as string;
                LanteVia.Tools.Material selectedMaterial = row.Cells[4].Tag as LanteVia.Tools.Material;
                if (selectedMaterial != null)
                {
                    if (selectedMaterial.Name == content.Material.Name &&
                        selectedMaterial.MaterialLibId == content.Material.MaterialLibId &&
                        selectedMaterial.Value == content.Material.Value)
                    {
                        selectedMaterial.Value = newValue;
                    }
                }
            }
        }

        /// <summary>
        /// Delete key handler for the tree; the delete handler itself decides, from its button
        /// state, whether deletion is allowed.
        /// </summary>
        public void MaterialTreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteMaterialOrLibEventHandler(sender, e);
            }
        }
    }
}
