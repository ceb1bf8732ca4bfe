/*
 * Provides the rendering toolbar's view menu, with entries to save a named view point and to undo
 * or redo camera moves. InitialiseMoreMenuStrip must run first, because it stores the parent
 * RenderingToolBar and creates the three buttons that every handler uses. Undo and redo only
 * forward a command to InputWrapper while their button is enabled. Saving asks for a name and
 * confirms before overwriting. It then waits for the engine's UPDATE_SAVED_VIEW event and rebuilds
 * the parent's saved-view combobox from BaseDataRepresentation. _lockComboBoxTrigger is raised
 * while the menu or combobox is being changed, and IsComboboxLocked exposes it.
 */
using LanteVia.EngineWrapper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BRMarshalling = System.Runtime.InteropServices.Marshal;

using LanteVia.Tools;
using LanteVia.Vue.Generic;
using LanteVia.Tools.MultiLanguage;
using LanteVia.Properties;
using LanteVia.Tools.Generic;

using IBRenderLib;

namespace LanteVia.Vue.RenderingViews
{
    /// <summary>
    /// More button of the rendering toolbar holding the view commands
    /// </summary>
    public class ViewMoreButton : MoreButton
    {
        private ToolStripButton _saveView;
        private ToolStripButton _undoCameraMoveButton;
        private ToolStripButton _redoCameraMove;

        private RenderingToolBar _parentView;
        private System.Windows.Forms.ToolTip _toolTip;
        private System.ComponentModel.IContainer components;

        private bool _lockComboBoxTrigger = false;

        public ToolStripButton UndoCameraMoveButton
        {
            get
            {
                return this._undoCameraMoveButton;
            }
            set
            {
                this._undoCameraMoveButton = value;
            }
        }
        public ToolStripButton RedoCameraMoveButton
        {
            get
            {
                return this._redoCameraMove;
            }
            set
            {
                this._redoCameraMove = value;
            }
        }

        public RenderingToolBar ParentView { get { return this._parentView; } }
        public bool IsComboboxLocked { get { return this._lockComboBoxTrigger; } }

        public ViewMoreButton()
        {
            // In design mode the tooltip and its container are not created, so SpecificTranslation
            // only works at run time.
            if(!ApplicationTool.IsInDesignMode())
                this.InitializeComponent();
        }

        private void InitializeToolTip()
        {
            MultiLanguageTool mTool = MultiLanguageTool.GetInstance();

            // Delays are in milliseconds: the tip stays 5 s, appears after 1 s, and reappears
            // after 0.5 s when moving between controls. ShowAlways shows it even when the form is
            // inactive.
            this._toolTip.AutoPopDelay = 5000;
            this._toolTip.InitialDelay = 1000;
            this._toolTip.ReshowDelay = 500;
            this._toolTip.ShowAlways = true;

            this._toolTip.SetToolTip(this, mTool.GetTranslateMsg(Resources.TL_RENDERING_TOOLBAR_View_More_Button_TOOLTIP));
            // The same translated tip is set on both this control and its inner strip, so it
            // appears over either one.
            this._toolTip.SetToolTip(this._moreButtonStrip, mTool.GetTranslateMsg(Resources.TL_RENDERING_TOOLBAR_View_More_Button_TOOLTIP));

        }

        public override void SpecificTranslation()
        {
            this.InitializeToolTip();
        }


        public override void InitialiseMoreMenuStrip(object parentView)
        {
            MultiLanguageTool multiTool = MultiLanguageTool.GetInstance();

            this._lockComboBoxTrigger = true;
            // parentView must be a RenderingToolBar: the as-cast leaves null otherwise, and the
            // save handler reads the parent's combobox.
            this._parentView          = parentView as RenderingToolBar;

            this._saveView = new ToolStripButton(multiTool.GetTranslateMsg(Resources.TL_Save_View_Point));
            this._saveView.Tag = Resources.TL_Save_View_Point;
            this._saveView.Click += this.SaveViewVuttonClick;

            this._undoCameraMoveButton = new ToolStripButton(multiTool.GetTranslateMsg(Resources.TL_Undo_Camera_Move));
            this._undoCameraMoveButton.Tag = Resources.TL_Undo_Camera_Move;
            this._undoCameraMoveButton.Click += this._undoCameraMoveFunc;

            this._redoCameraMove = new ToolStripButton(multiTool.GetTranslateMsg(Resources.TL_Redo_Camera_Move));
            this._redoCameraMove.Tag = Resources.TL_Redo_Camera_Move;
            this._redoCameraMove.Click += this.redoCameraMoveFunc;

            // Menu order is save, separator, undo, redo.
            this._moreContextMenuStrip.Items.Add(this._saveView);
            this._moreContextMenuStrip.Items.Add(new ToolStripSeparator());
            this._moreContextMenuStrip.Items.Add(this._undoCameraMoveButton);
            this._moreContextMenuStrip.Items.Add(this._redoCameraMove);

            this._lockComboBoxTrigger = false;
        }


        public void RedoCameraMove()
        {
            // Callers of this public method get the same gate as a menu click: a disabled button
            // means nothing is sent.
            if (this._redoCameraMove.Enabled)
            {
                InputWrapper.GetInstance().PushRedoView();
            }
        }
        private void redoCameraMoveFunc(object sender, EventArgs e)
        {
            this.RedoCameraMove();
        }

        public void UndoCameraMove()
        {
            if (this._undoCameraMoveButton.Enabled)
            {
                InputWrapper.GetInstance().PushUndoView();
            }
        }
        private void _undoCameraMoveFunc(object sender, EventArgs e)
        {
            this.UndoCameraMove();
        }

        private void SaveViewVuttonClick(object sender, EventArgs e)
        {
            MultiLanguageTool multiTool = MultiLanguageTool.GetInstance();
            InputWrapper input = InputWrapper.GetInstance();
            TextBoxPopUp popUp = new TextBoxPopUp();
            OuputEventWrapper output = OuputEventWrapper.GetInstance();
            Cursor.Current = Cursors.WaitCursor;
            BaseDataRepresentation repr = BaseDataRepresentation.GetInstance();
            // A blank name reopens the prompt, while Cancel leaves without saving anything. Only
            // an exactly empty string counts as blank.
            do
            {
                popUp.Text = multiTool.GetTranslateMsg(Resources.TL_Save_View_Point);
                popUp.Label.Text = multiTool.GetTranslateMsg(Resources.TL_Specify_a_name_to_save_the_view);
                popUp.TextBox.Text = "";
                if (popUp.ShowDialog() == DialogResult.Cancel) { return; }
            } while (popUp.TextBox.Text == "");
            // An existing name asks for confirmation. "No" aborts, and "Yes" goes on and sends the
            // backup under the same name.
            if (this._parentView.SavedViewCombobox.Items.Contains(popUp.TextBox.Text))
            {
                YesNoPopUp popUp2 = new YesNoPopUp();
                popUp2.Text = multiTool.GetTranslateMsg(Resources.TL_Saving_View_Issue);
                popUp2.Label.Text = multiTool.GetTranslateMsg(Resources.TL_Named_view_already_exist);
                if (popUp2.ShowDialog() == DialogResult.No)
                { return; }
            }
            input.PushBackupView(popUp.TextBox.Text);
            // Execution stays here, on the calling thread, until the engine reports that the saved
            // views changed. The check runs every 100 ms, so the list read below already contains
            // the new view.
            while (!output.IsEventTriggered((M_EVENT)M_EVENT.UPDATE_SAVED_VIEW))
            {
                System.Threading.Thread.Sleep(100);
            }
            // The lock stays raised while the combobox is cleared, refilled in the order
            // GetBackupedViewData returns, and set to the new name.
            this._lockComboBoxTrigger = true;
            this._parentView.SavedViewCombobox.Items.Clear();
            foreach (string name in repr.GetBackupedViewData())
            {
                this._parentView.SavedViewCombobox.Items.Add(name);
            }
            this._parentView.SavedViewCombobox.Text = popUp.TextBox.Text;
            this._lockComboBoxTrigger = false;
        }


        /// <summary>
        ///     When a new button is added to the More Button, the combobox must be locked. Font here: http://stackoverflow.com/questions/1633313/disable-onchanges-in-combobox
        /// </summary>
        protected override void MoreButtonStripClick(object sender, EventArgs e)
        {
            // The flag is raised only for the duration of the base click handling and lowered
            // right after.
            this._lockComboBoxTrigger = true;
            base.MoreButtonStripClick(sender, e);
            this._lockComboBoxTrigger = false;
        }

        protected override void BeforeShowingMenuStrip(object sender, EventArgs e)
        {
            BaseDataRepresentation repr = BaseDataRepresentation.GetInstance();
            this._lockComboBoxTrigger = true;
            this._lockComboBoxTrigger = false;
        }




        /// <summary>
        /// The container owns the tooltip. Child index 0 brings the inherited strip to the front of
        /// this control's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ViewMoreButton
            // 
            this.Name = "ViewMoreButton";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.SetChildIndex(_moreButtonStrip, 0);
            this.ResumeLayout(false);
        }

    }
}
