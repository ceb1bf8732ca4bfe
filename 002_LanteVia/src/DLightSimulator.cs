/*
 * Hosts the shared main view in a window and, once it is first shown, reads the command-line
 * arguments to set registration, language and safe mode, then loads a project or batch file.
 * Window setup and argument parsing run from the Shown event behind a one-time flag, so later
 * Shown events do nothing. Closing asks for confirmation while the render engine is not idle. Once
 * the form has closed, the main view quits and the application exits.
 */
using IBRenderLib;
using System;
using System.Linq;
using System.Windows.Forms;

namespace LanteVia
{
	/// <summary>
	/// Main window of the simulation software.
	/// </summary>
	public class DLightSimulator : LanteVia.Tools.Generic.CALROREXForm
	{
		private System.ComponentModel.IContainer components;

		private string[] _args;

		private LanteVia.Vue.Main.MainView _mainView;

		/// <summary>
		/// Set after the first Shown event so that window setup and argument loading happen only
		/// once.
		/// </summary>
		private bool _loadOnlyOnce;

		private LanteVia.Vue.Main.MainView MainView
		{
			get
			{
				return this._mainView;
			}
		}

		private void PrintHelp()
		{
			Console.WriteLine(AppDomain.CurrentDomain.FriendlyName + "\n" +
				"\t -f ecsfile | -b batchfile\n" +
				"\t [-registerId userId]\n" +
				"\t [-registerKey licenseKey]\n" +
				"\t [-l fr|en]\n");
		}

		public DLightSimulator(string[] args)
		{
			this._args = args;
			this._loadOnlyOnce = false;
			this.InitializeComponent();
			// Argument handling waits until the window is shown, and InitializeFromArgs guards
			// against repeats.
			this.Shown += new EventHandler(this.InitializeFromArgs);
		}

		private void PrepareWindow()
		{
			// Outside console mode the shortcuts are hidden and the window gets a fixed size with
			// no maximize button.
			if (LanteVia.Data.ConsoleMode == LanteVia.Data.EmContextConsoleMode.None)
			{
				this._mainView.HideShortcuts();
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.MaximizeBox = false;
			}
		}

		private void PrepareDataFromParameter()
		{
			string text = "";
			if (!LanteVia.Tools.ApplicationTool.IsInDesignMode())
			{
				int num = Enumerable.Count<string>(this._args);
				string text2 = "";
				string text3 = "";
				base.Icon = LanteVia.Properties.Resources.soft_icon;
				if (num > 0)
				{
					int num2 = 0;
					while (num2 < num)
					{
						// Flags other than --SAFEMODE read their value from the next slot and
						// advance by two. A flag in the last position goes to the single-step
						// branch. For {"-f","a","-l"}, "a" is read for -f, then "-l" has no value
						// and is reported as an unknown parameter.
						if (num2 + 1 < num && this._args[num2] != "--SAFEMODE")
						{
							if (this._args[num2] == "-f")
							{
								text2 = this._args[num2 + 1];
							}
							else if (this._args[num2] == "-b")
							{
								text3 = this._args[num2 + 1];
							}
							else if (this._args[num2] == "-registerId")
							{
								LanteVia.Data.RegisterID = this._args[num2 + 1];
							}
							else if (this._args[num2] == "-registerKey")
							{
								LanteVia.Data.RegisterKey = this._args[num2 + 1];
							}
							else if (this._args[num2] == "-l")
							{
								// Any language value containing "fr" selects French, and every
								// other value selects English.
								if (this._args[num2 + 1].Contains("fr"))
								{
									LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance().ChangeCultureFromValue(LanteVia.Properties.Resources.CULTURE_FR);
								}
								else
								{
									LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance().ChangeCultureFromValue(LanteVia.Properties.Resources.CULTURE_EN);
								}
							}
							else
							{
								// An unrecognised flag is recorded and parsing stops there.
								text = this._args[num2];
								break;
							}
							num2 += 2;
						}
						else
						{
							if (this._args[num2] == "--SAFEMODE")
							{
								Data.SetSafeModeWithoutUpdatingAppConf(true);
								Data.MainForm.CheckSafeMode();
							}
							else
							{
								text = this._args[num2];
								break;
							}
							num2++;
						}
					}
					// With arguments, the license is initialised from whatever registration values
					// were parsed. Without any, the register path is tried instead.
					LanteVia.Data.InitialiseLicense();
				}
				else
				{
					LanteVia.Data.TryInitialiseLicenseFromRegister();
				}
				if (LanteVia.Data.ConsoleMode != LanteVia.Data.EmContextConsoleMode.None)
				{
					// In console mode, having neither -f nor -b, or having an unknown parameter,
					// prints usage and loads nothing.
					if ((text2 == "" && text3 == "") || text != "")
					{
						if (text != "")
						{
							Console.WriteLine("Unknown parameter: " + text);
						}
						this.PrintHelp();
						return;
					}
				}
				// -f takes precedence over -b when both are given.
				if (text2 != "")
				{
					this._mainView.TryLoadDlsp(text2);
					return;
				}
				if (text3 != "")
				{
					this._mainView.LoadBatchFile(text3);
				}
			}
		}

		private void InitializeFromArgs(Object sender, EventArgs e)
		{
			if (!this._loadOnlyOnce)
			{
				this.PrepareWindow();
				this.PrepareDataFromParameter();
				this._loadOnlyOnce = true;
			}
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
			this._mainView = Data.MainForm;
			this.SuspendLayout();
			this._mainView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this._mainView.AutoSize = true;
			this._mainView.Dock = DockStyle.Fill;
			this._mainView.IsRenderingWindowDecoratorVisible = true;
			this._mainView.Location = new System.Drawing.Point(-5, -1);
			this._mainView.Name = "_mainView";
			this._mainView.Size = new System.Drawing.Size(512, 272);
			this._mainView.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 273);
			this.Controls.Add(this._mainView);
			this.Name = "LanteVia";
			this.Text = "LanteVia";
			this.FormClosed += new FormClosedEventHandler(this.ApplicationTerminate);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		///	<inheritdoc/>
		///Quit command only verify if a rendering process is running.
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Confirmation is asked only while the engine state is not IDLE, and answering No
			// cancels the close.
			if (IBRepresentedData.GetInstance().RealEngineState != M_PROGRAM_STATE.IDLE)
			{
				LanteVia.Tools.MultiLanguage.MultiLanguageTool instance = LanteVia.Tools.MultiLanguage.MultiLanguageTool.GetInstance();
				LanteVia.Tools.Generic.YesNoPopUp yesNoPopUp = new LanteVia.Tools.Generic.YesNoPopUp();
				yesNoPopUp.Text = instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_Close);
				yesNoPopUp.Label.Text = instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_CLOSE_PROGRAM);
				yesNoPopUp.YesButton.Text = instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_Yes);
				yesNoPopUp.NoButton.Text = instance.GetTranslateMsg(LanteVia.Properties.Resources.TL_No);
				if (yesNoPopUp.ShowDialog() == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
			base.OnFormClosing(e);
		}

		private void ApplicationTerminate(Object sender, FormClosedEventArgs e)
		{
			// Reached only when the close was not cancelled.
			this._mainView.Quit(true);
			Application.Exit();
		}
	}
}
