/*
 * User control for picking a tone-mapping technique and an exposure: a combo box of seven
 * techniques, a trackbar from 0 to 1,000,000 with ten tick intervals, a disabled text box under a
 * maximum label, and a reset button. User actions are not applied here; a combo change, a reset
 * click and UpdateFromOutside each pass this control to the ExpositionWrapper singleton, and the
 * public accessors expose every child control and stored value to callers. Trackbar gestures are
 * only recorded in ExpositionTrackBarManip. LockTrackbarEvent is the shared switch: while it is
 * true, the trackbar and combo handlers do nothing.
 */
using LanteVia;
using LanteVia.Tools;
using LanteVia.Tools.Vue;
using LanteVia.EngineWrapper;
using IBRenderLib;
using System;
using System.Windows.Forms;

namespace JalnoRia.Vue.RenderingViews
{
    public class ExpositionConfiguratorUC : UserControl, IDLSUserControlFunc
    {
        //-------------------------------------
        // Attributs
        EXPOSITION_TRACKBAR_MANIP _expositionTrackBarManip;
        /// <summary>
        /// These three values are set to 0 in the constructor and otherwise change only through
        /// their properties.
        /// </summary>
        private float _maxVisibleValue;
        private float _maxEnergyValue;
        private float _energyFactor;
        /// <summary>
        /// When true, trackbar gestures are not recorded and combo changes are not sent to the
        /// wrapper; the reset button does not check it.
        /// </summary>
        private bool _lockTrackBarEvent;
        private bool _manualLockTrackBarEvent;

        /// <summary>
        /// Owns the tool tip, which is created with this container, so disposing it in Dispose
        /// disposes the tool tip too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label _maxExpositionLabel;
        private TextBox _maxExpositionTextBox;
        private TrackBar _expositionTrackBar;
        private System.Windows.Forms.ComboBox _toneMappingTechnicComboBox;
        private System.Windows.Forms.ToolTip _toolTips;
        private System.Windows.Forms.Button _resetExpositionButton;

        //------------------------------------------------
        // Accesseurs                                                                
        public EXPOSITION_TRACKBAR_MANIP ExpositionTrackBarManip
        {
            get { return _expositionTrackBarManip; }
            set { _expositionTrackBarManip = value; }
        }

        //--
        public ComboBox ToneMappingTechnicComboBox
        {
            get { return _toneMappingTechnicComboBox; }
            set { _toneMappingTechnicComboBox = value; }
        }

        //--
        public TrackBar ExpositionTrackBar
        {
            get { return _expositionTrackBar; }
            set { _expositionTrackBar = value; }
        }

        //--
        public TextBox ExpositionMaxValueTextBox
        {
            get { return _maxExpositionTextBox; }
            set { _maxExpositionTextBox = value; }
        }
        //--
        public float MaxVisibleValue
        {
            get { return _maxVisibleValue; }
            set { _maxVisibleValue = value; }
        }

        //--
        public float MaxEnergyValue
        {
            get { return _maxEnergyValue; }
            set { _maxEnergyValue = value; }
        }
        //--
        public float EnergyFactor
        {
            get { return _energyFactor; }
            set { _energyFactor = value; }
        }

        //--
        public bool LockTrackbarEvent
        {
            get { return _lockTrackBarEvent; }
            set { _lockTrackBarEvent = value; }
        }

        //--
        public bool ManualLockTrackbarEvent
        {
            get { return _manualLockTrackBarEvent; }
            set { _manualLockTrackBarEvent = value; }
        }

        public Label MaxExpositionLabel
        {
            get { return _maxExpositionLabel; }
            set { _maxExpositionLabel = value; }
        }
        public ToolTip ToolTip
        {
            get { return _toolTips; }
            set { _toolTips = value; }
        }
        public Button ResetExpositionButton
        {
            get { return _resetExpositionButton; }
            set { _resetExpositionButton = value; }
        }
        //-------------------------------------
        // Constructeurs
        public ExpositionConfiguratorUC()
        {
            // In the designer the constructor does nothing, so every child-control field stays
            // null there and the combo box gets no items.
            if ( ApplicationTool.IsInDesignMode() == false )
            {
                InitializeComponent();
                _maxVisibleValue = 0.0f;
                _maxEnergyValue = 0.0f;
                _energyFactor = 0.0f;
                // Stays NONE until the user first moves the thumb or releases the mouse on the
                // trackbar.
                _expositionTrackBarManip = EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_NONE;
                // Items are added after InitializeComponent has attached ChangeToneMappping to
                // SelectedValueChanged. Each item pairs a display name, a technique value and an
                // image resource; each of the two Reinhard names appears twice, once for the gamma
                // technique and once for the technique whose image resource name ends in loseless,
                // so the value, not the text, tells them apart.
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "No Tone Mapping", W_TONEMAPPING_TECHNIC.NONE, LanteVia.Properties.Resources.TL_None ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Linear", W_TONEMAPPING_TECHNIC.LINEAR, LanteVia.Properties.Resources.TL_Linear ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Gamma", W_TONEMAPPING_TECHNIC.GAMMA, LanteVia.Properties.Resources.TL_Gamma ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Reinhard - Visibility", W_TONEMAPPING_TECHNIC.REINHARD_GLOBAL_MAXVISIBILITY_GAMMA, LanteVia.Properties.Resources.TL_Reinhard_Visibility ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Reinhard - Contraste", W_TONEMAPPING_TECHNIC.REINHARD_GLOBAL_MAXCONTRASTE_GAMMA, LanteVia.Properties.Resources.TL_Reinhard_Contraste ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Reinhard - Visibility", W_TONEMAPPING_TECHNIC.REINHARD_GLOBAL_MAXVISIBILITY, LanteVia.Properties.Resources.TL_Reinhard_Visibility_loseless ) );
                _toneMappingTechnicComboBox.Items.Add( new ComboBoxItem<W_TONEMAPPING_TECHNIC>( "Reinhard - Contraste", W_TONEMAPPING_TECHNIC.REINHARD_GLOBAL_MAXCONTRASTE, LanteVia.Properties.Resources.TL_Reinhard_Contraste_loseless ) );
                _manualLockTrackBarEvent = false;
            }
        }

        public void SpecificTranslation()
        {
        }

        //************************************
        // Method:    _expositionTrackBarScroll
        // FullName:  ExpositionConfiguratorUC._expositionTrackBarScroll
        // Access:    private 
        // Returns:   void
        // Qualifier: 
        // Parameter: object sender
        // Parameter: EventArgs e
        //************************************
        private void _expositionTrackBarScroll( object sender, EventArgs e )
        {
            // Scroll fires for each move of the thumb, so DRAG is recorded again on every move
            // while events are not locked.
            if ( !LockTrackbarEvent )
            {
                _expositionTrackBarManip = EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_DRAG;
            }
        }

        //************************************
        // Method:    _expositionTrackBarEndScroll
        // FullName:  ExpositionConfiguratorUC._expositionTrackBarEndScroll
        // Access:    private 
        // Returns:   void
        // Qualifier: 
        // Parameter: object sender
        // Parameter: EventArgs e
        //************************************
        private void _expositionTrackBarEndScroll( object sender, EventArgs e )
        {
            // Wired to the trackbar's MouseUp, which C# allows for an EventArgs parameter; DROP is
            // therefore set on any mouse release over the trackbar, even a click that moved
            // nothing.
            if ( !LockTrackbarEvent )
            {
                _expositionTrackBarManip = EXPOSITION_TRACKBAR_MANIP.EXPOSITION_TRACKBAR_MANIP_DROP;
            }
        }

        //************************************
        // Method:    UpdateFromOutside
        // FullName:  ExpositionConfiguratorUC.UpdateFromOutside
        // Access:    public 
        // Returns:   void
        // Qualifier:
        // Parameter: IBView associateView
        //************************************
        public void UpdateFromOutside( IBView associateView )
        {
            // Passes this control and the given view to the wrapper singleton, where all the work
            // is done.
            ExpositionWrapper.GetInstance().UpdateFromOutside( this , associateView );
        }

        //************************************
        // Method:    ChangeToneMappping
        // FullName:  ExpositionConfiguratorUC.ChangeToneMappping
        // Access:    private 
        // Returns:   void
        // Qualifier:
        // Parameter: object sender
        // Parameter: EventArgs e
        //************************************
        private void ChangeToneMappping( object sender , EventArgs e )
        {
            // SelectedValueChanged also fires when code changes the selection, so setting
            // LockTrackbarEvent before such a change keeps it from reaching the wrapper.
            if ( !LockTrackbarEvent )
            {
                ExpositionWrapper.GetInstance().ChangeToneMapping( this );
            }
        }

        //************************************
        // Method:    ResetToneMappingToView
        // FullName:  ExpositionConfiguratorUC.ResetToneMappingToView
        // Access:    private 
        // Returns:   void
        // Qualifier:
        // Parameter: object sender
        // Parameter: EventArgs e
        //************************************
        private void ResetToneMappingToView( object sender , EventArgs e)
        {
            // Runs whatever LockTrackbarEvent says: the trackbar tool tip is reset first, then the
            // exposition is switched to the VUE status through the same wrapper.
            ExpositionWrapper expositionWrapper = ExpositionWrapper.GetInstance();
            expositionWrapper.ResetTrackBarToolTip( this );
            expositionWrapper.ChangeExposition( this , W_EXPOSITION_STATUS.VUE );
        }

        //************************************
        // Method:    Dispose
        // FullName:  ExpositionConfiguratorUC.Dispose
        // Access:    protected 
        // Returns:   void
        // Qualifier: 
        // Parameter: bool disposing
        //************************************
        protected override void Dispose( bool disposing )
        {
            // components stays null when the constructor ran in design mode, so it is checked
            // before disposal, and it is disposed only when disposing is true.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        //************************************
        // Method:    InitializeComponent
        // FullName:  ExpositionConfiguratorUC.InitializeComponent
        // Access:    private 
        // Returns:   void
        // Qualifier: 
        //************************************
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._maxExpositionLabel = new System.Windows.Forms.Label();
            this._maxExpositionTextBox = new System.Windows.Forms.TextBox();
            this._expositionTrackBar = new System.Windows.Forms.TrackBar();
            this._toneMappingTechnicComboBox = new System.Windows.Forms.ComboBox();
            this._toolTips = new System.Windows.Forms.ToolTip( this.components );
            this._resetExpositionButton = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this._expositionTrackBar ) ).BeginInit();
            this.SuspendLayout();
            // 
            // _maxExpositionLabel
            // 
            this._maxExpositionLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this._maxExpositionLabel.AutoSize = true;
            this._maxExpositionLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif" ,
                9.75F ,
                System.Drawing.FontStyle.Regular ,
                System.Drawing.GraphicsUnit.Point ,
                ( (byte)( 0 ) ) );
            this._maxExpositionLabel.Location = new System.Drawing.Point( 477 ,
                3 );
            this._maxExpositionLabel.Name = "_maxExpositionLabel";
            this._maxExpositionLabel.Size = new System.Drawing.Size( 128 ,
                16 );
            this._maxExpositionLabel.TabIndex = 15;
            this._maxExpositionLabel.Tag = "TL_Max_Exposition_DDOT";
            this._maxExpositionLabel.Text = "Maximum de la Vue:";
            // 
            // _maxExpositionTextBox
            // 
            this._maxExpositionTextBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this._maxExpositionTextBox.Enabled = false;
            this._maxExpositionTextBox.Font = new System.Drawing.Font( "Microsoft Sans Serif" ,
                9.75F ,
                System.Drawing.FontStyle.Regular ,
                System.Drawing.GraphicsUnit.Point ,
                ( (byte)( 0 ) ) );
            this._maxExpositionTextBox.Location = new System.Drawing.Point( 637 ,
                0 );
            this._maxExpositionTextBox.Name = "_maxExpositionTextBox";
            this._maxExpositionTextBox.Size = new System.Drawing.Size( 113 ,
                22 );
            this._maxExpositionTextBox.TabIndex = 14;
            // 
            // _expositionTrackBar
            // 
            this._expositionTrackBar.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this._expositionTrackBar.Location = new System.Drawing.Point( 0 ,
                30 );
            this._expositionTrackBar.Maximum = 1000000;
            this._expositionTrackBar.Name = "_expositionTrackBar";
            this._expositionTrackBar.Size = new System.Drawing.Size( 753 ,
                42 );
            this._expositionTrackBar.TabIndex = 13;
            this._expositionTrackBar.TickFrequency = 100000;
            this._expositionTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this._expositionTrackBar.Scroll += new System.EventHandler( this._expositionTrackBarScroll );
            this._expositionTrackBar.MouseUp += new System.Windows.Forms.MouseEventHandler( this._expositionTrackBarEndScroll );
            // 
            // _toneMappingTechnicComboBox
            // 
            this._toneMappingTechnicComboBox.Font = new System.Drawing.Font( "Microsoft Sans Serif" ,
                9.75F ,
                System.Drawing.FontStyle.Regular ,
                System.Drawing.GraphicsUnit.Point ,
                ( (byte)( 0 ) ) );
            this._toneMappingTechnicComboBox.FormattingEnabled = true;
            this._toneMappingTechnicComboBox.Location = new System.Drawing.Point( 0 ,
                0 );
            this._toneMappingTechnicComboBox.Name = "_toneMappingTechnicComboBox";
            this._toneMappingTechnicComboBox.Size = new System.Drawing.Size( 193 ,
                24 );
            this._toneMappingTechnicComboBox.TabIndex = 19;
            this._toneMappingTechnicComboBox.SelectedValueChanged += new System.EventHandler( this.ChangeToneMappping );
            // 
            // _resetExpositionButton
            // 
            this._resetExpositionButton.Font = new System.Drawing.Font( "Microsoft Sans Serif" ,
                9.75F ,
                System.Drawing.FontStyle.Regular ,
                System.Drawing.GraphicsUnit.Point ,
                ( (byte)( 0 ) ) );
            this._resetExpositionButton.Location = new System.Drawing.Point( 199 ,
                0 );
            this._resetExpositionButton.Name = "_resetExpositionButton";
            this._resetExpositionButton.Size = new System.Drawing.Size( 160 ,
                24 );
            this._resetExpositionButton.TabIndex = 20;
            this._resetExpositionButton.Tag = "TL_Reset_Exposition";
            this._resetExpositionButton.Text = "Reset Exposition";
            this._resetExpositionButton.UseVisualStyleBackColor = true;
            this._resetExpositionButton.Click += new System.EventHandler( this.ResetToneMappingToView );
            // 
            // ExpositionConfiguratorUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F ,
                13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._toneMappingTechnicComboBox );
            this.Controls.Add( this._maxExpositionLabel );
            this.Controls.Add( this._maxExpositionTextBox );
            this.Controls.Add( this._expositionTrackBar );
            this.Controls.Add( this._resetExpositionButton );
            this.Name = "ExpositionConfiguratorUC";
            this.Size = new System.Drawing.Size( 750 ,
                65 );
            ( (System.ComponentModel.ISupportInitialize)( this._expositionTrackBar ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
