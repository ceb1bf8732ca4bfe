/*
 * A strip of compass direction labels sits above a 0–360 track bar shown in the rendering view.
 * CompassTextBoxInitialisation fills the read-only text box with labels and separators until the
 * text is as wide as the parent. The track bar's mouse-down and mouse-up turn forced rendering on
 * and off around a drag. CompassManipulation stays true in between, so callers can tell when the
 * user is turning the compass.
 */
using LanteVia.EngineWrapper;
using LanteVia.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteVia.Vue.RenderingViews
{
	/// <summary>
	/// Class contains implementation of a user control directly displayed into rendering view.
	/// This compass displays renderView compass configuration and allow user to modify it.
	/// </summary>
	public class CompassUC : UserControl, IDLSUserControlFunc
	{
		private static string _constNorth = "N  ";

		private static string _constNorthEst = " NE ";

		private static string _constEst = " E ";

		private static string _constSouthEst = " SE ";

		private static string _constSouth = " S ";

		private static string _constSouthWest = " SW ";

		private static string _constWest = " W ";

		private static string _constNorthWest = " NW ";

		private static string _constSeparator = " ° ";

		/// <summary>
		/// True from mouse-down through scrolling until mouse-up.
		/// </summary>
		private bool _compassManipulation;

		private IContainer components;

		private TrackBar _compassTrackBar;

		private TextBox _compassTextBox;

		///<inheritdoc/>
		public bool CompassManipulation
		{
			get
			{
				return this._compassManipulation;
			}
			set
			{
				this._compassManipulation = value;
			}
		}

		///<inheritdoc/>
		public TextBox CompassTextBox
		{
			get
			{
				return this._compassTextBox;
			}
			set
			{
				this._compassTextBox = value;
			}
		}

		///<inheritdoc/>
		public TrackBar CompassTrackBar
		{
			get
			{
				return this._compassTrackBar;
			}
			set
			{
				this._compassTrackBar = value;
			}
		}

		public CompassUC()
		{
			// In design mode no child controls are created, and the fields stay null.
			if (!LanteVia.Tools.ApplicationTool.IsInDesignMode())
			{
				InitializeComponent();
			}
		}

		///<inheritdoc/>
		public void SpecificTranslation()
		{
		}

		///<inheritdoc/>
		public void CompassTextBoxInitialisation()
		{
			// Requires Parent to be set.
			Size size = this.Parent.Size;
			int width = size.Width;
			// Each of the eight direction labels gets one slot of width/8 pixels. For width 400
			// the slot is 50. The first pass adds "N  ", then separators are appended until the
			// measured text reaches 50, then " NE " is added, and so on.
			int labelSpacing = width / 8;
			int labelIndex = 0;
			int textWidth = 0;
			Graphics graphics = this.CreateGraphics();
			this._compassTextBox.Text = "";
			// The text is remeasured after each append. The loop ends as soon as the text is wider
			// than the parent, even at width 0.
			while (textWidth <= width)
			{
				SizeF sizeF = default(SizeF);
				string text = "";
				if (labelIndex * labelSpacing <= textWidth)
				{
					switch (labelIndex)
					{
					case 0:
						text = _constNorth;
						break;
					case 1:
						text = _constNorthEst;
						break;
					case 2:
						text = _constEst;
						break;
					case 3:
						text = _constSouthEst;
						break;
					case 4:
						text = _constSouth;
						break;
					case 5:
						text = _constSouthWest;
						break;
					case 6:
						text = _constWest;
						break;
					case 7:
						text = _constNorthWest;
						break;
					// Once all eight labels are placed, only separators are added.
					default:
						text = _constSeparator;
						break;
					}
					labelIndex++;
				}
				else
				{
					text = _constSeparator;
				}
				this._compassTextBox.Text += text;
				sizeF = graphics.MeasureString(this._compassTextBox.Text, this._compassTextBox.Font);
				textWidth = (int)Math.Ceiling(sizeF.Width);
			}
		}

		/// <summary>
		/// Event when compass scroll is beginning
		/// </summary>
		private void _compassTrackBarBeginScroll(object sender, EventArgs e)
		{
			// Forced rendering is kept on for the whole drag and switched off on mouse-up.
			InputWrapper.GetInstance().PushSwitchForceRendering(true);
			this._compassManipulation = true;
		}

		/// <summary>
		/// Event during compass scroll
		/// </summary>
		private void _compassTrackBarScroll(object sender, EventArgs e)
		{
			this._compassManipulation = true;
		}

		/// <summary>
		/// Event when compass scroll is ending
		/// </summary>
		private void _compassTrackBarEndScroll(object sender, EventArgs e)
		{
			InputWrapper.GetInstance().PushSwitchForceRendering(false);
			this._compassManipulation = false;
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
			this._compassTrackBar = new System.Windows.Forms.TrackBar();
			this._compassTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)this._compassTrackBar).BeginInit();
			this.SuspendLayout();
			this._compassTrackBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this._compassTrackBar.AutoSize = false;
			this._compassTrackBar.Cursor = System.Windows.Forms.Cursors.Default;
			this._compassTrackBar.Location = new System.Drawing.Point(0, 26);
			this._compassTrackBar.Maximum = 360;
			this._compassTrackBar.Minimum = 0;
			this._compassTrackBar.Name = "_compassTrackBar";
			this._compassTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._compassTrackBar.Size = new System.Drawing.Size(489, 21);
			this._compassTrackBar.TabIndex = 11;
			this._compassTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this._compassTrackBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this._compassTrackBarBeginScroll);
			this._compassTrackBar.Scroll += new System.EventHandler(this._compassTrackBarScroll);
			this._compassTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this._compassTrackBarEndScroll);
			this._compassTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._compassTextBox.BackColor = System.Drawing.SystemColors.ControlDark;
			this._compassTextBox.Location = new System.Drawing.Point(0, 0);
			this._compassTextBox.Name = "_compassTextBox";
			this._compassTextBox.ReadOnly = true;
			this._compassTextBox.Size = new System.Drawing.Size(489, 20);
			this._compassTextBox.TabIndex = 10;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._compassTrackBar);
			this.Controls.Add(this._compassTextBox);
			this.Name = "CompassUC";
			this.Size = new System.Drawing.Size(489, 47);
			((System.ComponentModel.ISupportInitialize)this._compassTrackBar).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
