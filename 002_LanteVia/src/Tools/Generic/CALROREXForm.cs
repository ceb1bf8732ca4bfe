/*
 * Serves as a base form that registers each instance in a shared list, sends Ctrl key combinations
 * to the global shortcut handlers, translates its texts from Tag keys, stays hidden outside the
 * NONE_KEYWORD console mode, and sends mouse-wheel messages to the control under the cursor. The
 * constructor adds the form to Data.CALROREXFormList and to the application message filters, and
 * the Disposed handler undoes both. Translation starts in the hiding ResumeLayout: Translate
 * handles the direct children, and TranslateSubControl walks deeper levels recursively. Both hand
 * each Tag to MultiLanguageTool.GetTranslateMsg through TranslateControl, TranslateToolStripItem
 * or TranslateDataGridColumn.
 */
using LanteVia.Tools.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LanteVia.Tools.Generic
{
    public class CALROREXForm : Form, IMessageFilter
    {
        public CALROREXForm()
        {
            // With key preview on, the form's KeyDown and KeyUp fire before the focused control's
            // handlers, so shortcuts work whichever child has focus.
            KeyPreview = true;

            // Each new form is added to the shared list here and taken out again by the Disposed
            // handler below or by the finalizer.
            Data.CALROREXFormList.Add(this);

            this.KeyDown += CALROREXKeyDown;
            this.KeyUp += CALROREXKeyUp;

            // Each instance registers its own filter, so with several forms open, each of them is
            // offered every queued message of the application thread.
            Application.AddMessageFilter(this);
            // A disposed form leaves the list and stops filtering messages.
            this.Disposed += (sender, e) => { Data.CALROREXFormList.Remove(this); Application.RemoveMessageFilter(this); };
        }

        /// <summary>
        /// Data.CALROREXFormList holds a strong reference to this form, so the finalizer cannot run
        /// while the form is still in the list.
        /// </summary>
        ~CALROREXForm()
        {
            Data.CALROREXFormList.Remove(this);
        }

        protected override void OnActivated(EventArgs e)
        {
            // On each activation the engine input wrapper is asked to lock the camera before the
            // Activated event is raised by the base call.
            EngineWrapper.InputWrapper.GetInstance().PushLockCamera(true);
            base.OnActivated(e);
            return;
        }

        protected virtual void CALROREXKeyUp(object sender, KeyEventArgs e)
        {
            // Only events raised while Ctrl is held are forwarded; for Ctrl+S, the S event reaches
            // the global handler.
            if (e.KeyCode != Keys.Control && (Control.ModifierKeys & Keys.Control) != 0)
            {
                Data.ManageGlobalKeyboardShortcutKeyUp(sender, e);
            }
        }

        protected virtual void CALROREXKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Control && (Control.ModifierKeys & Keys.Control) != 0)
            {
                Data.ManageGlobalKeyboardShortcutKeyDown(sender, e);
            }
        }

        /// <summary>
        /// This hides Control.ResumeLayout instead of overriding it, so texts are translated only
        /// when the call is made through a CALROREXForm reference.
        /// </summary>
        public new void ResumeLayout(bool value)
        {
            // Translation runs only outside design mode and before the base layout resumes, so the
            // translated texts are in place for that layout pass.
            if (!ApplicationTool.IsInDesignMode())
            {
                Translate();
            }
            base.ResumeLayout(value);
        }

        public void Translate()
        {
            // The form's own Tag holds the key of its title, and the text looked up for it becomes
            // the caption.
            if (Tag != null)
            {
                var title = MultiLanguageTool.GetInstance().GetTranslateMsg(Tag.ToString());
                Text = title;
            }

            // Only direct children are visited here, and any non-null Tag is translated; deeper
            // levels go through TranslateSubControl, which also requires a non-empty string Tag.
            foreach (Control control in Controls)
            {
                if (control.Tag != null)
                {
                    TranslateControl(control);
                }
                if (control.Controls.Count > 0)
                {
                    TranslateSubControl(control);
                }

                // A user control with this interface does its own extra translation after its
                // children have been handled.
                if (control is IDLSUserControlFunc)
                {
                    (control as IDLSUserControlFunc).SpecificTranslation();
                }

                // A menu strip or a grid placed directly on the form is translated as in a child
                // control.
                if (control is MenuStrip)
                {
                    foreach (ToolStripItem toolStripItem in (control as MenuStrip).Items)
                    {
                        TranslateToolStripItem(toolStripItem);
                    }
                }
                if (control is DataGridView)
                {
                    foreach (DataGridViewColumn col in (control as DataGridView).Columns)
                    {
                        if (col.Tag != null)
                        {
                            TranslateDataGridColumn(col);
                        }
                    }
                }

                if (control is ComboBox)
                {
                    var combo = control as ComboBox;
                    // The as-cast turns a non-string Tag into null, and such a combo is still
                    // translated; only the exact NOTRANSLATION string skips it.
                    if (combo.Tag as string != "NOTRANSLATION")
                    {
                        // The rebuilt list keeps the original item order, with translated and
                        // untranslated items mixed.
                        var translatedComboItems = new List<dynamic>();
                        foreach (dynamic item in combo.Items)
                        {
                            // Items that have no Tag or Name member throw at run time through
                            // dynamic binding and are kept in the rebuilt list as they are.
                            try
                            {
                                var translate = MultiLanguageTool.GetInstance().GetTranslateMsg(item.Tag.ToString());
                                item.Name = translate;
                                translatedComboItems.Add(item);
                            }
                            catch (Exception) { translatedComboItems.Add(item); }
                        }

                        // A combo bound to a DataSource cannot have its Items cleared, so it keeps
                        // its bound list and is only redrawn.
                        if (combo.DataSource == null)
                        {
                            // Clearing and re-adding the same items makes the combo read each
                            // item's text again after its Name changed.
                            combo.Items.Clear();
                            combo.Items.AddRange(translatedComboItems.ToArray());
                        }
                        combo.Refresh();
                        combo.Invalidate();
                    }
                }
            }
        }

        private void TranslateControl(Control control)
        {
            // The lookup happens for any control, but only the six types below get the text; the
            // caller must make sure Tag is not null.
            var translate = MultiLanguageTool.GetInstance().GetTranslateMsg(control.Tag.ToString());

            if (control is Button)
            {
                (control as Button).Text = translate;
            }
            else if (control is RadioButton)
            {
                (control as RadioButton).Text = translate;
            }
            else if (control is RichTextBox)
            {
                (control as RichTextBox).Text = translate;
            }
            else if (control is Label)
            {
                (control as Label).Text = translate;
            }
            else if (control is TabPage)
            {
                (control as TabPage).Text = translate;
            }
            else if (control is GroupBox)
            {
                (control as GroupBox).Text = translate;
            }
        }

        /// <summary>
        /// Only menu items are translated; other strip items such as separators are skipped.
        /// </summary>
        private void TranslateToolStripItem(ToolStripItem toolStripItem)
        {
            var translate = MultiLanguageTool.GetInstance();

            if (toolStripItem is ToolStripMenuItem)
            {
                var item = toolStripItem as ToolStripMenuItem;
                if (toolStripItem.Tag != null)
                {
                    item.Text = translate.GetTranslateMsg(toolStripItem.Tag.ToString());
                }if (item.HasDropDownItems)
                {
                    foreach(ToolStripItem sub in item.DropDownItems)
                    {
                        TranslateToolStripItem(sub);
                    }
                }
            }
        }

        private void TranslateDataGridColumn(DataGridViewColumn column)
        {
            // The column header is set from the Tag key; callers check for a null Tag first.
            var title = MultiLanguageTool.GetInstance().GetTranslateMsg(column.Tag.ToString());
            column.HeaderText = title;
        }

        private void TranslateSubControl(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // Only a string Tag names a translation; a control whose Tag holds other data,
                // such as the material description, is left as it is.
                if (control.Tag is string && (string)control.Tag != "" && (string)control.Tag != "NOTRANSLATION")
                {
                    TranslateControl(control);
                }
                if (control.Controls.Count > 0)
                {
                    TranslateSubControl(control);
                }
                if (control is MenuStrip)
                {
                    foreach (ToolStripMenuItem toolStripItem in (control as MenuStrip).Items)
                    {
                        TranslateToolStripItem(toolStripItem);
                    }
                }
                if (control is TabControl)
                {
                    // Each tab page is translated by its Tag and then walked for its own child
                    // controls.
                    foreach(TabPage tab in (control as TabControl).TabPages)
                    {
                        if (tab.Tag != null)
                        {
                            TranslateControl(tab);
                        }

                        TranslateSubControl(tab);
                    }
                }
                if (control is DataGridView)
                {
                    foreach(DataGridViewColumn col in (control as DataGridView).Columns)
                    {
                        if (col.Tag != null)
                        {
                            TranslateDataGridColumn(col);
                        }
                    }
                }
                if (control is ComboBox)
                {
                    var combo = control as ComboBox;
                    if ((string)combo.Tag != "NOTRANSLATION")
                    {
                        var translatedComboItems = new List<dynamic>();
                        foreach (dynamic item in combo.Items)
                        {
                            try
                            {
                                var translate = MultiLanguageTool.GetInstance().GetTranslateMsg(item.Tag.ToString());
                                item.Name = translate;
                                translatedComboItems.Add(item);
                            }
                            catch (Exception) { translatedComboItems.Add(item); }
                        }

                        if (combo.DataSource == null)
                        {
                            combo.Items.Clear();
                            combo.Items.AddRange(translatedComboItems.ToArray());
                        }
                        combo.Refresh();
                        combo.Invalidate();
                    }
                }

                if (control is IDLSUserControlFunc)
                {
                    (control as IDLSUserControlFunc).SpecificTranslation();
                }
            }
        }

        #region Implementation

        #region Static Member Data

        /// <summary>
        /// WindowFromPoint gives the handle of the window at a screen point, and SendMessage
        /// delivers a message to it and waits until it is handled.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point pt);

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALROREXForm));
            this.SuspendLayout();
            // 
            // CALROREXForm
            // 
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CALROREXForm";
            this.ResumeLayout(false);
        }
        #endregion // Implementation
        /// <summary>
        /// This hides rather than overrides the base Visible, so the console rule applies only when
        /// the property is set through a CALROREXForm reference; outside NONE_KEYWORD mode the form
        /// is kept hidden whatever value is given.
        /// </summary>
        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                if (Data.ConsoleMode == LanteVia.Tools.ConsoleModule.NONE_KEYWORD)
                {
                    base.Visible = value;
                }
                else
                {
                    base.Visible = false;
                }
            }
        }

        /// <summary>
        /// Outside NONE_KEYWORD console mode a call through this type does nothing, so the form
        /// never appears.
        /// </summary>
        public new void Show()
        {
            if (Data.ConsoleMode == LanteVia.Tools.ConsoleModule.NONE_KEYWORD)
            {
                base.Show();
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == 0x20a) // WM_MOUSEWHEEL, find the control at screen position m.LParam
            {
                // The low word of LParam is x and the high word is y; the short cast and the
                // arithmetic shift keep the sign, so a low word of 0xFFF6 gives x = -10 on a
                // monitor left of the primary one.
                IntPtr hWnd = WindowFromPoint(new Point((short)(m.LParam.ToInt32() & 0xffff), m.LParam.ToInt32() >> 16));

                // Only handles that belong to a Windows Forms control get the message; for any
                // other window the message goes on its normal way.
                if (hWnd != IntPtr.Zero && Control.FromHandle(hWnd) != null)
                {
                    SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
                    // Returning true stops the normal dispatch to the focused window, so the wheel
                    // scrolls the control under the cursor rather than the focused one.
                    return true;
                }
            }

            // False lets every other message, and any wheel message over a foreign window,
            // continue to its target.
            return false;
        }
    }
}
