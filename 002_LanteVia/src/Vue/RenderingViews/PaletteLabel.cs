/*
 * Wraps one docked, right-aligned label in a user control and forwards Text to it. The label
 * exists only when the constructor ran outside design mode.
 */
using System.Windows.Forms;


using LanteVia.Tools;


namespace LanteVia.Vue.RenderingViews
{
    public partial class PaletteLabel : UserControl, IDLSUserControlFunc
    {
        public string Text
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        #region METHODS
        public PaletteLabel()
        {
            //les methodes qui suivent ne fonctionnent pas dans le designer
            if (ApplicationTool.IsInDesignMode() == false)
            {
                //initialisation
                InitializeComponent();
            }
        }

        /// <summary>
        /// Empty: the single label fills the control, so no layout needs redoing.
        /// </summary>
        public void SpecificTranslation()
        {
        }


        #endregion
    }
}
