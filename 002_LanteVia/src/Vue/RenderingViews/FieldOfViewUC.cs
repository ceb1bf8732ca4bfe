/*
 * Lets the user set horizontal and vertical field of view with two track bars, and a combined zoom
 * with a third, and converts between the two. FOV bars hold tenths of a degree (50 to 1600, so 5°
 * to 160°), and the zoom bar holds 0 to 10000 for 0% to 100%. Mouse-down and mouse-up handlers
 * bracket each drag with forced rendering through InputWrapper and raise or drop a manipulation
 * flag. Scroll and reset handlers only set flags and tooltips, which callers read through public
 * getters. The public conversion methods move the bars and hand back degrees.
 */
using System;
using System.Windows.Forms;


using LanteVia.Tools;
using LanteVia.EngineWrapper;

namespace LanteVia.Vue.RenderingViews
{
    public partial class FieldOfViewUC : UserControl, IDLSUserControlFunc
    {
        #region MEMBER
        //manipulation
        private bool  _hFovTrackBarManipulation;
        private bool  _vFovTrackBarManipulation;
        private bool  _zoomTrackBarManipulation;

        //current fov infos
        public bool HFovTrackBarManipulation
        {
            // True from mouse-down or any Scroll event on the horizontal bar until the next
            // mouse-up on it; the vertical and zoom flags follow the same pattern.
            get { return _hFovTrackBarManipulation; }
        }
        public bool VFovTrackBarManipulation
        {
            get { return _vFovTrackBarManipulation; }
        }
        public bool ZoomTrackBarManipulation
        {
            get { return _zoomTrackBarManipulation; }
        }
        /// <summary>
        /// Exposes the bars and value labels so callers can read and position them directly; FOV
        /// bar values are tenths of a degree.
        /// </summary>
        public TrackBar HFovTrackBar
        {
            get { return _hFovTrackBar; }
            set { _hFovTrackBar = value; }
        }
        public TrackBar VFovTrackBar
        {
            get { return _vFovTrackBar; }
            set { _vFovTrackBar = value; }
        }
        public TrackBar ZoomTrackBar
        {
            get { return _zoomTrackBar; }
            set { _zoomTrackBar = value; }
        }
        public Label HFovLabel
        {
            get { return _hFovLabel; }
            set { _hFovLabel = value; }
        }
        public Label VFovLabel
        {
            get { return _vFovLabel; }
            set { _vFovLabel = value; }
        }
        public Label ZoomLabel
        {
            get { return _zoomLabel; }
            set { _zoomLabel = value; }
        }

        //initial zoom
        private float  _initialHFov;
        private float  _initialVFov;
        private float  _initialZoom;
        private bool   _initialZoomUpdateRequired;

        public float InitialHFov
        {
            get { return _initialHFov; }
            set { _initialHFov = value; }
        }

        public float InitialVFov
        {
            get { return _initialVFov; }
            set { _initialVFov = value; }
        }

        /// <summary>
        /// Written by UpdateZoomUI with the zoom derived from the bars, and read by
        /// RevertFovFromZoom to put the bars back at that zoom.
        /// </summary>
        public float InitialZoom
        {
            get { return _initialZoom; }
            set { _initialZoom = value; }
        }

        public bool InitialZoomUpdateRequired
        {
            // Read-and-clear: each read returns the flag and lowers it, so every set is consumed
            // by exactly one read. The constructor sets it, so the first read returns true.
            get { bool tmp = _initialZoomUpdateRequired;  _initialZoomUpdateRequired = false; return tmp; }
            set { _initialZoomUpdateRequired = value; }
        }

        /// <summary>
        /// Raised by the reset clicks. After construction, only this setter lowers it, so the
        /// reader lowers it here once the reset is applied.
        /// </summary>
        public bool ResetHFov
        {
            get { return _resetHFov; }
            set { _resetHFov = value; }
        }

        public bool ResetVFov
        {
            get { return _resetVFov; }
            set { _resetVFov = value; }
        }

        #endregion

        #region METHOD
        /// <summary>
        /// In the designer, InitializeComponent is skipped, so every control field stays null.
        /// </summary>
        public FieldOfViewUC()
        {
            //les methodes qui suivent ne fonctionnent pas dans le designer
            if (ApplicationTool.IsInDesignMode() == false)
            {
                 //initialisation
                InitializeComponent();

                _hFovTrackBarManipulation  = false;
                _resetHFov                 = false;
                _vFovTrackBarManipulation  = false;
                _resetVFov                 = false;


                
                //initial zoom
                _zoomTrackBarManipulation  = false;
                _initialZoomUpdateRequired = true;
            }
        }
        /// <summary>
        /// Realigns the three bars after captions change length, since the AutoSize caption labels
        /// resize with their text. The bars start at the right edge of the widest caption.
        /// </summary>
        public void SpecificTranslation()
        {
            //largeur de colonne gauche 
            int width = _hFovOriginLabel.Right > _vFovOriginLabel.Right ?
                (_hFovOriginLabel.Right > _zoomOriginLabel.Right ? _hFovOriginLabel.Right : _zoomOriginLabel.Right) :
                (_vFovOriginLabel.Right > _zoomOriginLabel.Right ? _vFovOriginLabel.Right : _zoomOriginLabel.Right);

              // Margin is 0 in the designer, so by default the bars start exactly at that edge.
              width += _hFovTrackBar.Margin.Left;

            //left column width 
            int trackLeft = (width);

            //right column width
            int trackWidth = (_hFovTrackBar.Right - trackLeft);

            //degre trackbars
            _hFovTrackBar.Left  = trackLeft;
            // trackWidth was taken from _hFovTrackBar.Right before Left changed, so all three bars
            // end at the horizontal bar's old right edge. For example, a widest caption ending at
            // 82 and a bar right edge of 304 (87+217) give Left 82 and Width 222.
            _hFovTrackBar.Width = trackWidth;

            _vFovTrackBar.Left  = trackLeft;
            _vFovTrackBar.Width = trackWidth;

            //zoom trackbar
            _zoomTrackBar.Left  = trackLeft;
            _zoomTrackBar.Width = trackWidth;
        }
        #endregion

        #region CONTROL_FUNCTIONS

        private void _hFovTrackBarBeginScroll(object sender, MouseEventArgs e)
        {
            // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();

            // Stays pushed until the matching mouse-up pushes false.
            controller.PushSwitchForceRendering(true); //on set le forçage de rendu pour palier au rendu discontinu

            _hFovTrackBarManipulation = true;
        }
        private void _hFovTrackBarScroll(object sender, EventArgs e)
        {
            // Converts tenths to degrees: a value of 300 shows as 30°.
            float scrollFov = ((float)_hFovTrackBar.Value) / 10f;
               
            _hFovTrackBarManipulation = true;
                       
             toolTip1.SetToolTip(this._hFovTrackBar, scrollFov.ToString() + "°");    

             // Any FOV move asks the reader to recompute the zoom from the bars.
             _initialZoomUpdateRequired = true;
        }
        private void _hFovTrackBarEndScroll(object sender, MouseEventArgs e)
        {
            // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();

            // Undoes the true pushed on mouse-down.
            controller.PushSwitchForceRendering(false);

           
            _hFovTrackBarManipulation = false;

            _initialZoomUpdateRequired = true;
        }


        private bool _resetHFov;
        /// <summary>
        /// Only raises flags; the bars are not moved here.
        /// </summary>
        private void _hFovResetButton_Click(object sender, EventArgs e)
        {
            //on veu réinitialiser la hFov
            _resetHFov = true;

            _initialZoomUpdateRequired = true;
        }



        private void _vFovTrackBarBeginScroll(object sender, MouseEventArgs e)
        {
            // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();

            // Same pairing as the horizontal bar: this true is undone on mouse-up.
            controller.PushSwitchForceRendering(true); //on set le forçage de rendu pour palier au rendu discontinu

            _vFovTrackBarManipulation = true;
        }
        private void _vFovTrackBarScroll(object sender, EventArgs e)
        {
            // Tenths to degrees, as for the horizontal bar.
            float scrollFov = ((float)_vFovTrackBar.Value) / 10f;
          
            _vFovTrackBarManipulation = true;
                  
            toolTip1.SetToolTip(this._vFovTrackBar, scrollFov.ToString() + "°");       

            _initialZoomUpdateRequired = true;
        }
        private void _vFovTrackBarEndScroll(object sender, MouseEventArgs e)
        {
            // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();

            controller.PushSwitchForceRendering(false);


            _vFovTrackBarManipulation = false;

            _initialZoomUpdateRequired = true;
        }


        private bool _resetVFov;
        private void _vFovResetButton_Click(object sender, EventArgs e)
        {
            //on veu réinitialiser la vFov
            _resetVFov = true;

            _initialZoomUpdateRequired = true;
        }



        private void _zoomTrackBarBeginScroll(object sender, MouseEventArgs e)
        {
            // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();

            controller.PushSwitchForceRendering(true); //on set le forçage de rendu pour palier au rendu discontinu

            _zoomTrackBarManipulation = true;
        }

        private void _zoomTrackBarScroll(object sender, EventArgs e)
        {
            // Fraction of the full range: 3000 of 10000 gives a tooltip of 30.0%.
            float scrollFov = (float)_zoomTrackBar.Value / (float)_zoomTrackBar.Maximum;
            scrollFov *= 100f;

            _zoomTrackBarManipulation = true;

            toolTip1.SetToolTip(this._zoomTrackBar, scrollFov.ToString("0.0")+"%"); 
        }

        private void _zoomTrackBarEndScroll(object sender, MouseEventArgs e)
        {
             // declaration du controleur
            InputWrapper controller = InputWrapper.GetInstance();


            float scrollFov = (float)_zoomTrackBar.Value / (float)_zoomTrackBar.Maximum;
            scrollFov *= 100f;

            controller.PushSwitchForceRendering(false);

            _zoomTrackBarManipulation = false;

            // Only the zoom bar refreshes its value label on release. Unlike the FOV handlers, the
            // zoom handlers leave _initialZoomUpdateRequired unchanged.
            _zoomLabel.Text = scrollFov.ToString("0.0") + "%";
        }

        private void _zoomResetButton_Click(object sender, EventArgs e)
        {
            //on veu réinitialiser la vFov et la hFov 
            _resetVFov = true;
            // Requests both FOV resets at once; the zoom bar itself is not moved.
            _resetHFov = true;

            _initialZoomUpdateRequired = true;
       
        }



        /// <summary>
        /// calcul du zoom en fonction des fov courante
        /// </summary>
        public float UpdateZoom()
        {
            //min des deux track bar
            int min = _hFovTrackBar.Value < _vFovTrackBar.Value
                ? _hFovTrackBar.Value
                : _vFovTrackBar.Value;

            //diff entre les deux track bar
            int diff =
                (_hFovTrackBar.Value > _vFovTrackBar.Value
                    ? _hFovTrackBar.Value
                    : _vFovTrackBar.Value) - min;


            //max et min des trackBar
            int zMin = _hFovTrackBar.Minimum;
            // zMin is 50 and zMax is 1550 with the designer ranges. The smaller bar can only
            // travel over zMax - diff while the larger keeps the gap diff, so the ratio below
            // gives the smaller bar's position within that reachable span.
            int zMax = _hFovTrackBar.Maximum - zMin;


            //calcul du zoom
            float val = (zMax - diff) == 0 ? 0f : (float)(min - zMin) / (float)(zMax - diff);
            // Inverting makes a wide FOV a low zoom: h=v=1600 gives 0, h=v=50 gives 1, and h=v=300
            // gives 1 - 250/1550 ≈ 0.839. Because min + diff never exceeds 1600, the result stays
            // within 0 to 1. A zero span (bars at 50 and 1600) yields 1.
            val = 1 - val;

            return val;
        }


        /// <summary>
        /// update UI to match fovs
        /// </summary>
        public void UpdateZoomUI()
        {
            // With zoom in 0 to 1, the bar value lands in 0 to Maximum. For example, 0.8387 shows
            // as 83.9% and sets the bar to 8387.
            float zoom = UpdateZoom();

            //border zoom
            InitialZoom = zoom;

            //UI zoom
            ZoomLabel.Text = (zoom * 100f).ToString("0.0") + "%";
            ZoomTrackBar.Value = (int)((float)zoom * (float)ZoomTrackBar.Maximum);
        }


        /// <summary>
        /// Keeps the gap between the two FOV bars and slides the pair. The smaller bar goes to
        /// (Maximum - diff) times the inverted zoom-bar fraction, then both bars are returned in
        /// degrees.
        /// </summary>
        public void UpdateFovFromZoom(out float hFov, out float vFov)
        {
            //min and max track bar
            TrackBar trMin = _hFovTrackBar.Value < _vFovTrackBar.Value
                ? _hFovTrackBar
                : _vFovTrackBar;
            // On a tie, trMin and trMax are both the vertical bar, diff is 0, and the else branch
            // writes the same value to both bars.
            TrackBar trMax = _hFovTrackBar.Value > _vFovTrackBar.Value
                ? _hFovTrackBar
                : _vFovTrackBar;


            //min val
            int min = trMin.Value;

            //diff val
            int diff = trMax.Value - min;

            //zoom inv
            float zoom = 1.0f - ((float)_zoomTrackBar.Value / (float)_zoomTrackBar.Maximum);
            float valMin = (float)(trMin.Maximum - diff) * zoom;
            // For example, a zoom bar of 5000 with h=300 and v=500 gives diff 200, zoom 0.5,
            // valMin 700 and valMax 900. valMin never exceeds Maximum - diff, so valMax stays
            // within range even after the clamps.
            float valMax = valMin + diff;

            //assignation min
            valMin = valMin < trMin.Minimum ? trMin.Minimum : valMin;

            //assignantion max
            valMax = valMax < valMin + diff ? valMin + diff : valMax;

            // The smaller value goes back to the bar that held it, so the narrower axis stays
            // narrower; the int casts truncate.
            if (trMin == _hFovTrackBar)
            {
                _hFovTrackBar.Value = (int)valMin;
                _vFovTrackBar.Value = (int)valMax;
            }
            else
            {
                _vFovTrackBar.Value = (int)valMin;
                _hFovTrackBar.Value = (int)valMax;
            }

            // Bars hold tenths, so 700 returns 70.
            hFov = (float)(_hFovTrackBar.Value) / 10;
            vFov = (float)(_vFovTrackBar.Value) / 10;
        }

        /// <summary>
        /// Places the bars as UpdateFovFromZoom does, then moves the zoom bar to the stored value.
        /// For example, _initialZoom 0.5 with h=300 and v=500 gives h=700, v=900 and a zoom bar of
        /// 5000.
        /// </summary>
        public void RevertFovFromZoom(out float hFov, out float vFov)
        {
            //min and max track bar
            TrackBar trMin = _hFovTrackBar.Value < _vFovTrackBar.Value
                ? _hFovTrackBar
                : _vFovTrackBar;
            TrackBar trMax = _hFovTrackBar.Value > _vFovTrackBar.Value
                ? _hFovTrackBar
                : _vFovTrackBar;


            //min val
            int min = trMin.Value;

            //diff val
            int diff = trMax.Value - min;

            //initial zoom
            float zoom = 1.0f - _initialZoom;
            // Scales by the inverted stored _initialZoom, not by the zoom bar position.
            float valMin = (float)(trMin.Maximum - diff) * zoom;
            float valMax = valMin + diff;

            //assignation min
            valMin = valMin < trMin.Minimum ? trMin.Minimum : valMin;

            //assignantion max
            valMax = valMax < valMin + diff ? valMin + diff : valMax;

            if (trMin == _hFovTrackBar)
            {
                _hFovTrackBar.Value = (int)valMin;
                _vFovTrackBar.Value = (int)valMax;
            }
            else
            {
                _vFovTrackBar.Value = (int)valMin;
                _hFovTrackBar.Value = (int)valMax;
            }

            hFov = (float)(_hFovTrackBar.Value) / 10;
            vFov = (float)(_vFovTrackBar.Value) / 10;
            // Stays in range while _initialZoom is within 0 to 1, which holds when the value came
            // from UpdateZoomUI.
            _zoomTrackBar.Value = (int)((float)(_zoomTrackBar.Maximum) * _initialZoom);
        }
        #endregion
    }
}
