/*
 * Builds the material tree: one root node per library with a child node per material, each node's
 * Tag holding a MaterialTreeNodeContent that gives the node kind, its library and, for materials,
 * the material itself. The manager's libraries come first in dictionary order and the project's
 * own library from RadianceData comes last. The manager is kept in a static field, so its user
 * data is loaded once for all instances, on the first construction outside design mode.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using LanteVia.Tools.MultiLanguage;
using System.Drawing;

namespace LanteVia.Vue.Material
{
    /// <summary>
    /// Stored in TreeNode.Tag; Material is null for library nodes, and MaterialDescriptionUC reads
    /// this object back from its own Tag.
    /// </summary>
    public class MaterialTreeNodeContent
    {
        public MatTreeViewType Type;
        public MaterialLibrary ParentLib;
        public Tools.Material Material;
    }

    public partial class MaterialLibTreeUC : UserControl, IDLSUserControlFunc
    {
        static MaterialManager _materialManager;

        public TreeView MaterialTree { get { return _materialTree; } }

        /// <summary>
        /// Only the first call loads user data; later calls find the field already set.
        /// </summary>
        static void InitializeStaticData()
        {
            if (_materialManager == null) {
                _materialManager = MaterialManager.GetInstance();
                _materialManager.LoadUserData();
            }
        }


        public MaterialLibTreeUC()
        {
            // In the designer the constructor returns before InitializeComponent, so no child
            // controls are built and no data is loaded.
            if (ApplicationTool.IsInDesignMode()) {
                return;
            }
            InitializeComponent();
            InitializeStaticData();
        }

        /// <summary>
        /// Library and material nodes of "instant" libraries are drawn in italics.
        /// </summary>
        public void ApplySpecificAttributes(ref TreeNode node, MaterialLibrary materialLib)
        {
            if (materialLib.Attribute["type"] == "instant") {
                node.NodeFont = new Font(_materialTree.Font, FontStyle.Italic);
            }
        }


        public TreeNode PrepareLibNode(MaterialLibrary materialLib)
        {
            TreeNode libNode = new TreeNode(materialLib.Name);
            MaterialTreeNodeContent content = new MaterialTreeNodeContent();

            content.Type = MatTreeViewType.LIBRARY;
            content.ParentLib = materialLib;
            content.Material = null;
            libNode.Tag = content;
            ApplySpecificAttributes(ref libNode, materialLib);
            return libNode;
        }

        public TreeNode PrepareMaterialNode(Tools.Material mat, MaterialLibrary materialLib)
        {
            TreeNode libNode = new TreeNode(mat.Name);
            MaterialTreeNodeContent content = new MaterialTreeNodeContent();

            content.Type = MatTreeViewType.MATERIAL;
            content.ParentLib = materialLib;
            content.Material = mat;
            libNode.Tag = content;

            ApplySpecificAttributes(ref libNode, materialLib);
            return libNode;
        }

        private void AddMaterialToTree(MaterialLibrary materialLib)
        {
            TreeNode libNode = PrepareLibNode(materialLib);
            _materialTree.Nodes.Add(libNode);
            foreach (KeyValuePair<string, Tools.Material> kp in materialLib.MaterialDict) {
                TreeNode matNode = PrepareMaterialNode(kp.Value, materialLib);
                libNode.Nodes.Add(matNode);
            }
        }


        /// <summary>
        /// The tree is cleared and rebuilt from scratch on each call, between BeginUpdate and
        /// EndUpdate so it redraws once.
        /// </summary>
        public void LoadMaterialTree()
        {
            _materialTree.BeginUpdate();
            _materialTree.Nodes.Clear();
            foreach (KeyValuePair<string, MaterialLibrary> kp in _materialManager.MaterialLibDict) {
                AddMaterialToTree(kp.Value);
            }
            AddMaterialToTree(RadianceData.GetInstance().MaterialFile.MaterialLib);
            _materialTree.EndUpdate();
        }

        public void UnloadMaterialTree()
        {
            _materialTree.BeginUpdate();
            _materialTree.Nodes.Clear();
            _materialTree.EndUpdate();
        }

        public void SpecificTranslation()
        {
        }
    }
}
