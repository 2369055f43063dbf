/*
 * A dialog that shows the selected model's site location and its currently applied move and
 * rotation, and lets the user enter a translation and a rotation delta, undo the applied move, or
 * align the site location with the first loaded model. An action button fills the shared
 * _translation and _rotation arrays, closes the dialog, shows the hourglass cursor and sets one
 * flag. A 1.5-second timer started in the constructor later sees that flag, passes the arrays to
 * the viewer's MoveRotate, stops itself and restores the default cursor. The viewer hands over
 * values as ';'-separated invariant-culture text in metres and radians, and these are converted to
 * user units for display.
 */
using System.Windows.Forms;
using System.Drawing;
using IfcViewer;
using System;

namespace AlleTro
{
    /// <summary>
    /// Form that collects a move/rotate request. The viewer's change itself is carried out on a
    /// later timer tick, not inside the button handlers.
    /// </summary>
    public class EditLocationAndAngleOfModel : Form
    {
        /// <summary>
        /// Source of every localised string, unit conversion, model query and the MoveRotate call.
        /// </summary>
        private DNETViewerController _viewer;
        /// <summary>
        /// Translation handed to MoveRotate in the viewer's axis order (X, Z, -Y), in user units on
        /// every path.
        /// </summary>
        double[] _translation = new double[3];
        /// <summary>
        /// Index 0 is the rotation angle in user units. Indexes 1 and 2 are the pivot's X and Z, or
        /// zero when no pivot is used.
        /// </summary>
        double[] _rotation = new double[3];
        /// <summary>
        /// Defers the MoveRotate call until after the click handler has returned and the dialog has
        /// closed.
        /// </summary>
        System.Windows.Forms.Timer _timer;
        /// <summary>
        /// Set by OK; consumed on the next tick, which calls MoveRotate with false.
        /// </summary>
        bool _buttonOkClicked;
        /// <summary>
        /// Set by Reset; consumed on the next tick, which calls MoveRotate with true.
        /// </summary>
        bool _buttonResetClicked;
        /// <summary>
        /// Set by the coordinate button only when a translation was computed; consumed on the next
        /// tick.
        /// </summary>
        bool _coordinateSiteLocationClicked;
        /// <summary>
        /// Decimals used for distances, both in the labels and in the delta text boxes.
        /// </summary>
        int numberDecimals= 4;
        /// <summary>
        /// Decimals used for angles.
        /// </summary>
        int numberDecimalsRotation = 3;

        /// <summary>
        /// Owns the tooltip so that Dispose releases it; the timer is not added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_Ok;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.GroupBox gb_SiteLocation;
        private System.Windows.Forms.GroupBox gb_Translate;
        private System.Windows.Forms.Label DeltaXLabel;
        private System.Windows.Forms.Label DeltaYLabel;
        private System.Windows.Forms.Label DeltaZLabel;
        private System.Windows.Forms.TextBox tb_deltaZ;
        private System.Windows.Forms.TextBox tb_deltaY;
        private System.Windows.Forms.TextBox tb_deltaX;
        private System.Windows.Forms.GroupBox gb_Rotate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_deltaRotation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label l_ZSiteLocation;
        private System.Windows.Forms.Label l_YSiteLocation;
        private System.Windows.Forms.Label l_XSiteLocation;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private System.Windows.Forms.GroupBox gb_Move;
        private System.Windows.Forms.Label DeltaRotationLabel;
        private System.Windows.Forms.Label l_ZTransformation;
        private System.Windows.Forms.Label l_YTransformation;
        private System.Windows.Forms.Label l_XTransformation;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private System.Windows.Forms.Label l_Rotation;
        private System.Windows.Forms.Button btn_Reset;
        private System.Windows.Forms.RadioButton rb_Origin;
        private System.Windows.Forms.RadioButton rb_Site;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_CoordinateSiteLocation;
        private System.Windows.Forms.Label lbl_rotateNote;
        private System.Windows.Forms.ToolTip toolTip1;

        public EditLocationAndAngleOfModel(DNETViewerController viewer)
        {
            _viewer = viewer;

            // The timer starts before the controls exist. It cannot tick until the UI message loop
            // runs, and every flag is false until a button is clicked, so early ticks do nothing.
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 1500;
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Start();

            InitializeComponent();
            // Group box titles carry the unit suffix the viewer prints, so the values the user
            // types are taken to be in user units.
            gb_SiteLocation.Text = _viewer.GetString("ELAMD_ORIG_SITE_LOCATION") + " (" + _viewer.GetLinearDimensionUnitToPrint() + ")";
            gb_Translate.Text = _viewer.GetString("ELAMD_TRANSLATE_MODEL") + " (" + _viewer.GetLinearDimensionUnitToPrint() + ")";
            gb_Move.Text = _viewer.GetString("ELAMD_CUR_APPLIED_MOVE") + " (" + _viewer.GetLinearDimensionUnitToPrint() + ")";
            gb_Rotate.Text = _viewer.GetString("ELAMD_ROTATE_MODEL") + " (" + _viewer.GetAngleUnitToPrint() + ")";
            DeltaRotationLabel.Text = "Δ"+ _viewer.GetString("ELAMD_DELTA_ROTATION") + " (" + _viewer.GetAngleUnitToPrint() + ")";
            // Both radio buttons are hidden in the layout; they are only given a fixed state and
            // localised text here.
            rb_Origin.Checked = true;
            rb_Site.Checked = false;
            this.Text = _viewer.GetString("ELAMD_TITLE");
            btn_Ok.Text = _viewer.GetString("GUI_OK");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
            lbl_rotateNote.Text = _viewer.GetString("ELAMD_MODEL_ROTATES_AROUND_CENTER_MODEL");
            rb_Origin.Text = _viewer.GetString("ELAMD_ORIGIN");
            rb_Site.Text = _viewer.GetString("ELAMD_SITE_LOCATION");
            btn_Reset.Text = _viewer.GetString("ELAMD_RESET_BTN");
            btn_CoordinateSiteLocation.Text = _viewer.GetString("ELAMD_COORDINATE_SL_BTN");
            toolTip1.SetToolTip(btn_CoordinateSiteLocation, _viewer.GetString("ELAMD_TLTP_COORDINATE_SL_BTN"));
            label8.Text = "Δ"+ _viewer.GetString("ELAMD_DELTA_ROTATION");
            label2.Text = _viewer.GetString("ELAMD_X");
            label3.Text = _viewer.GetString("ELAMD_Y");
            label4.Text = _viewer.GetString("ELAMD_Z");
            DeltaXLabel.Text = "Δ"+_viewer.GetString("ELAMD_X");
            DeltaYLabel.Text = "Δ" + _viewer.GetString("ELAMD_Y");
            DeltaZLabel.Text = "Δ" + _viewer.GetString("ELAMD_Z");
            label6.Text = "Δ" + _viewer.GetString("ELAMD_Z");
            label5.Text = "Δ" + _viewer.GetString("ELAMD_Y");
            label1.Text = "Δ" + _viewer.GetString("ELAMD_X");
        }

        /// <summary>
        /// Rejects a typed character by setting Handled. Allowed characters are digits, backspace,
        /// the first character of the user's decimal separator and '-'. A second '.' or ',' is
        /// rejected. A '-' is accepted only at the caret's start position.
        /// </summary>
        private void OnlyNumWithSinglePoint(object sender, KeyPressEventArgs e)
        {
            // The separator comes from user settings. An empty separator array leaves only digits,
            // backspace and '-' through the first filter.
            char[] s = NumericalStringHelper.GetUserDecimalSeparator().ToCharArray();
            //allows digits(0-9), .(pt), -(minus)
            if ((!Char.IsDigit(e.KeyChar)) && (e.KeyChar != '\b')) //allow backspace
            {
                if (s.Length == 0 || e.KeyChar != s[0])
                {
                    if (e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                }
            }
            
            //it allows only single point
            TextBox txt = sender as TextBox;
            // Both '.' and ',' are checked here. The first filter has already rejected whichever
            // one is not the user's separator.
            if ((e.KeyChar == '.')|| (e.KeyChar == ','))
            {
                // The literal "0.00" also blocks a separator, even though the text contains one
                // anyway.
                if ((txt.Text.Contains(".")) || (txt.Text.Contains(",")) || (txt.Text == "0.00"))
                {
                    e.Handled = true;
                }
            }
           
            // At caret position 0 a '-' is accepted and the method returns early, so no later rule
            // can reject it.
            if (txt.SelectionStart == 0)
            {
                if ((e.KeyChar == '-'))
                {
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                if ((e.KeyChar == '-'))
                {
                    // Anywhere else a '-' is rejected whenever the box holds any text at all.
                    if ((txt.Text.Contains("-")) || (txt.Text.Length!=0))
                    {
                        e.Handled = true;
                    }
                }
            }
           
        }


        /// <summary>
        /// Called on Leave. It round-trips the text through the helper so that the box shows
        /// `number` decimals, and an empty box becomes a formatted zero. Non-TextBox senders are
        /// ignored.
        /// </summary>
        private void FormatDecimalString(object sender,int number)
        {

            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                if (!string.IsNullOrEmpty(txt.Text))
                {
                    double val = NumericalStringHelper.UnformatStringWithSeparators(txt.Text);
                    txt.Text = NumericalStringHelper.GetNumericalStringWithSeparators(val, number);
                }
                else
                    txt.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), number);
            }
        }


            /// <summary>
            /// Reads all four deltas, maps them into _translation and _rotation, and leaves the
            /// MoveRotate call to the timer.
            /// </summary>
            private void btn_Ok_Click(object sender, EventArgs e)
{
         // The rotation is read before Close. The text boxes are still readable afterwards,
         // because the instance is not yet disposed when the handler continues.
         double val3 = NumericalStringHelper.UnformatStringWithSeparators(tb_deltaRotation.Text);
            _viewer.FeatureTrackEvent((int)IfcViewer.DNET_BC_COUNTED_FEATURE.DNET_BC_COUNTED_FEATURE_ZOOM, (int)IfcViewer.DNET_BC_UNIC_FEATURE.DNET_BC_UNIC_FEATURE_ZOOM_MOVING_ROTATING);

            // Close comes before the flag is set. The timer ticks on the UI thread, so no tick can
            // run between these lines and see a half-filled request.
            Close();

            _buttonOkClicked = true;
            _viewer.DisplayHourGlassCursor();
            double val2 = NumericalStringHelper.UnformatStringWithSeparators(tb_deltaX.Text);
            double val1 = NumericalStringHelper.UnformatStringWithSeparators(tb_deltaY.Text);
            double val0 = NumericalStringHelper.UnformatStringWithSeparators(tb_deltaZ.Text);
     
            
            // The axes are reordered into the viewer's order. For example, ΔX=1, ΔY=2, ΔZ=3
            // becomes {1, 3, -2}.
            _translation[0] = val2;
            _translation[1] = val0;
            _translation[2] = -val1;
            _rotation[0] = val3;
            // The pivot is the bounding-box centre's X and Z (elements 0 and 2). It is used only
            // for a non-zero angle and a centre with at least three values; otherwise it is (0,
            // 0).
            double[] coord = _viewer.GetCenterOfModelBoundingBox();
            if ((coord.Length > 2) && (val3 != 0))
            {
                _rotation[1] = coord[0];
                _rotation[2] = coord[2];
            }
            else
            {
                _rotation[1] = 0;
                _rotation[2] = 0;
            }


        }

        /// <summary>
        /// The three checks are independent. Each clears its own flag so that MoveRotate runs once
        /// per click. The timer is stopped after the first request it handles, so a later click is
        /// not processed unless the timer is restarted.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            if (_buttonOkClicked)
            {
                _buttonOkClicked = false;
                _timer.Stop();
                _viewer.MoveRotate(_translation, _rotation, false);
                _viewer.DisplayDefaultCursor();
            }
            if (_buttonResetClicked)
            {
                _buttonResetClicked = false;
                _timer.Stop();
                // Reset is the only request that passes true to MoveRotate.
                _viewer.MoveRotate(_translation, _rotation, true);
                _viewer.DisplayDefaultCursor();
            }
            if (_coordinateSiteLocationClicked)
            {
                _coordinateSiteLocationClicked = false;
                _timer.Stop();
                _viewer.MoveRotate(_translation, _rotation, false);
                _viewer.DisplayDefaultCursor();
            }
        }

        /// <summary>
        /// Fills the read-only labels and zeroes the delta boxes. If the viewer returns no site
        /// location, nothing is filled: the labels keep their designer text and the delta boxes
        /// stay empty.
        /// </summary>
        private void EditLocationAndAngleOfModel_Load(object sender, EventArgs e)
        {
            string siteLocation = _viewer.GetSiteLocationOfSelectedModel();
            string rotationAngle = _viewer.GetRotationAngleOfSelectedModel();
            string currentMove = _viewer.GetMoveToDisplayOfSelectedModel();
            if (!string.IsNullOrEmpty(siteLocation))
            {
                string[] siteLocationArray = siteLocation.Split(';');
                double val;

                if (siteLocationArray.Length > 0)
                {
                    // A failed TryParse leaves val at 0, so a malformed part is displayed as zero.
                    // A missing part leaves that label unchanged.
                    Double.TryParse(siteLocationArray[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                    l_XSiteLocation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);
                }
                if (siteLocationArray.Length > 1)
                {
                    Double.TryParse(siteLocationArray[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                    l_YSiteLocation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);

                }
                if (siteLocationArray.Length > 2)
                {
                    Double.TryParse(siteLocationArray[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                    l_ZSiteLocation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);

                }
                double value;
                // The applied angle arrives in radians and is converted for display. Empty or
                // unparsable text shows 0.
                double.TryParse(rotationAngle, System.Globalization.NumberStyles.Any,System.Globalization.CultureInfo.InvariantCulture, out value);
                l_Rotation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromRadianToUserUnit(value), numberDecimalsRotation);
                // The applied move is shown only when the viewer reports one; otherwise all three
                // labels show zero.
                if (!string.IsNullOrEmpty(currentMove))
                {
                    string[] currentMoveArray = currentMove.Split(';');
                    if (currentMoveArray.Length > 0)
                    {
                        Double.TryParse(currentMoveArray[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                        l_XTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);

                    }
                    if (currentMoveArray.Length > 1)
                    {
                        Double.TryParse(currentMoveArray[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                        l_YTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);

                    }
                    if (currentMoveArray.Length > 2)
                    {
                        Double.TryParse(currentMoveArray[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);
                        l_ZTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(_viewer.FromMetreToUserUnit(val), numberDecimals);

                    }
                }
                else
                {
                    l_XTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                    l_YTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                    l_ZTransformation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                }
                // Every delta starts at zero, so pressing OK without edits requests a zero move
                // and rotation.
                tb_deltaX.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                tb_deltaY.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                tb_deltaZ.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimals);
                tb_deltaRotation.Text = NumericalStringHelper.GetNumericalStringWithSeparators(double.Parse("0"), numberDecimalsRotation);
            }
        }

     

        /// <summary>
        /// Stopping the timer is enough to cancel, since no flag has been set.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            _timer.Stop();
            Close();
        }

       
          /// <summary>
          /// The four KeyPress handlers share one filter, so all delta fields accept the same
          /// characters.
          /// </summary>
          private void tb_deltaX_KeyPress(object sender, KeyPressEventArgs e)
          {
            OnlyNumWithSinglePoint(sender, e);
        }

          private void tb_deltaY_KeyPress(object sender, KeyPressEventArgs e)
          {
            OnlyNumWithSinglePoint(sender, e);
        }

          private void tb_deltaZ_KeyPress(object sender, KeyPressEventArgs e)
          {
            OnlyNumWithSinglePoint(sender, e);
        }

          private void tb_deltaRotation_KeyPress(object sender, KeyPressEventArgs e)
          {
            OnlyNumWithSinglePoint(sender, e);
        }

          /// <summary>
          /// Distances are reformatted with numberDecimals and the angle with
          /// numberDecimalsRotation.
          /// </summary>
          private void tb_deltaX_Leave(object sender, EventArgs e)
          {
            FormatDecimalString(sender, numberDecimals);
           
        }

          private void tb_deltaY_Leave(object sender, EventArgs e)
          {
            FormatDecimalString(sender, numberDecimals);

        }

          private void tb_deltaZ_Leave(object sender, EventArgs e)
          {
            FormatDecimalString(sender, numberDecimals);

        }

          private void tb_deltaRotation_Leave(object sender, EventArgs e)
          {
            FormatDecimalString(sender, numberDecimalsRotation);

        }
  /// <summary>
  /// Builds a request that applies the inverse of the selected model's coordinated move and
  /// rotation, then leaves the MoveRotate call, with true, to the timer.
  /// </summary>
  private void btn_Reset_Click(object sender, EventArgs e)
        {

            Close();
            _buttonResetClicked = true;
            _viewer.DisplayHourGlassCursor();
            // If the move is empty or has fewer than three parts, _translation keeps its current
            // content, which is all zeros for a dialog where OK was not pressed.
            string currentMove = _viewer.GetCoordinatedMoveOfSelectedModel();
            if (!string.IsNullOrEmpty(currentMove))
            {
                string[] currentMoveArray = currentMove.Split(';');
                if(currentMoveArray.Length > 2)
                {
                    double x =Convert.ToDouble(currentMoveArray[0], System.Globalization.CultureInfo.InvariantCulture);
                    double y = Convert.ToDouble(currentMoveArray[1], System.Globalization.CultureInfo.InvariantCulture);
                    double z = Convert.ToDouble(currentMoveArray[2], System.Globalization.CultureInfo.InvariantCulture);
                    // The move is negated and put into the viewer's axis order. For example, a
                    // move of 2;5;1 metres becomes {-2, -1, 5} metres before unit conversion.
                    _translation[0] = _viewer.FromMetreToUserUnit(-x);
                    _translation[1] = _viewer.FromMetreToUserUnit(-z);
                    _translation[2] = _viewer.FromMetreToUserUnit(y);
                }
                
             

            }

            string rotationAngle = _viewer.GetRotationAngleOfSelectedModel();
            if (!string.IsNullOrEmpty(rotationAngle))
            {
                double val = Convert.ToDouble(rotationAngle, System.Globalization.CultureInfo.InvariantCulture);
                // The angle is negated to undo it, and the pivot is zeroed.
                _rotation[0] = _viewer.FromRadianToUserUnit(-val);
                _rotation[1] = 0;
                _rotation[2] = 0;
            }

           
        }

        /// <summary>
        /// Moves the selected model so that its site location, plus its current move, lands on the
        /// first loaded model's site location. If the two site coordinates already match, only a
        /// message is shown.
        /// </summary>
        private void btn_CoordinateSiteLocation_Click(object sender, EventArgs e)
        {
            double[] siteCoordinates = _viewer.GetSiteCoordinatesOfSelectedModel();
            double[] siteCoordinatesBase = _viewer.GetSiteCoordinatesOfFirstLoadedModel();
            // With fewer than three coordinates on either side nothing happens, and the dialog
            // stays open.
            if (siteCoordinates.Length > 2 && siteCoordinatesBase.Length > 2)
            {
                // The match uses a tolerance of 0.0001 per axis, and all three axes must be within
                // it.
                if (Math.Abs(siteCoordinates[0] - siteCoordinatesBase[0]) < 0.0001 && Math.Abs(siteCoordinates[1] - siteCoordinatesBase[1]) < 0.0001 && Math.Abs(siteCoordinates[2] - siteCoordinatesBase[2]) < 0.0001)
                {
                    string message = _viewer.GetString("ELAMD_ALREADY_CORDINATED_MSG");
                    _viewer.ShowMoveRotateMessage(message);
                }
                else
                {
                    string siteLocation = _viewer.GetSiteLocationOfSelectedModel();
                    string siteLocationOfFirstModel = _viewer.GetSiteLocationOfFirstLoadedModel();
                    string currentMove = _viewer.GetCoordinatedMoveOfSelectedModel();
                    // Any empty string here also leaves the dialog open with no flag set.
                    if (!string.IsNullOrEmpty(siteLocation) && !string.IsNullOrEmpty(siteLocationOfFirstModel) && !string.IsNullOrEmpty(currentMove))
                    {
                        string[] siteLocationArray = siteLocation.Split(';');
                        string[] siteLocationBaseArray = siteLocationOfFirstModel.Split(';');
                        string[] currentMoveArray = currentMove.Split(';');
                        if (siteLocationArray.Length > 2 && siteLocationBaseArray.Length > 2 && currentMoveArray.Length > 2)
                        {
                            double valLXS = Convert.ToDouble(siteLocationArray[0], System.Globalization.CultureInfo.InvariantCulture);
                            double valLYS = Convert.ToDouble(siteLocationArray[1], System.Globalization.CultureInfo.InvariantCulture);
                            double valLZS = Convert.ToDouble(siteLocationArray[2], System.Globalization.CultureInfo.InvariantCulture);
                            double valBXS = Convert.ToDouble(siteLocationBaseArray[0], System.Globalization.CultureInfo.InvariantCulture);
                            double valBYS = Convert.ToDouble(siteLocationBaseArray[1], System.Globalization.CultureInfo.InvariantCulture);
                            double valBZS = Convert.ToDouble(siteLocationBaseArray[2], System.Globalization.CultureInfo.InvariantCulture);
                            double valLXT = Convert.ToDouble(currentMoveArray[0], System.Globalization.CultureInfo.InvariantCulture);
                            double valLYT = Convert.ToDouble(currentMoveArray[1], System.Globalization.CultureInfo.InvariantCulture);
                            double valLZT = Convert.ToDouble(currentMoveArray[2], System.Globalization.CultureInfo.InvariantCulture);
                            // Close is called only after all nine conversions have succeeded, so a
                            // malformed value throws before the dialog closes.
                            Close();
                            // Offset = own site + current move − base site. For example, site (10,
                            // 20, 0), move (1, 0, 0) and base (5, 20, 0) give (6, 0, 0).
                            double valDX = valLXS + valLXT - valBXS;
                            double valDY = valLYS + valLYT - valBYS;
                            double valDZ = valLZS + valLZT - valBZS;
                            // The offset is negated and put into the viewer's axis order: (6, 0,
                            // 0) becomes {-6, 0, 0} metres before conversion.
                            _translation[0] = _viewer.FromMetreToUserUnit(-valDX);
                            _translation[1] = _viewer.FromMetreToUserUnit(-valDZ);
                            _translation[2] = _viewer.FromMetreToUserUnit(valDY);
                            // The coordinate request never rotates, so the angle and pivot are
                            // zeroed.
                            _rotation[0] = 0;
                            _rotation[1] = 0;
                            _rotation[2] = 0;
                            _coordinateSiteLocationClicked = true;
                            _viewer.DisplayHourGlassCursor();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the tooltip through the components container, then lets the base Form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, places them in four group boxes and wires the Click, KeyPress,
        /// Leave and Load handlers. OK and Cancel also act as the Enter and Escape buttons. The
        /// texts set here are replaced by localised strings in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Ok = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_SiteLocation = new System.Windows.Forms.GroupBox();
            this.l_ZSiteLocation = new System.Windows.Forms.Label();
            this.l_YSiteLocation = new System.Windows.Forms.Label();
            this.l_XSiteLocation = new System.Windows.Forms.Label();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.gb_Translate = new System.Windows.Forms.GroupBox();
            this.DeltaXLabel = new System.Windows.Forms.Label();
            this.DeltaYLabel = new System.Windows.Forms.Label();
            this.DeltaZLabel = new System.Windows.Forms.Label();
            this.tb_deltaZ = new System.Windows.Forms.TextBox();
            this.tb_deltaY = new System.Windows.Forms.TextBox();
            this.tb_deltaX = new System.Windows.Forms.TextBox();
            this.gb_Rotate = new System.Windows.Forms.GroupBox();
            this.lbl_rotateNote = new System.Windows.Forms.Label();
            this.rb_Origin = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_deltaRotation = new System.Windows.Forms.TextBox();
            this.rb_Site = new System.Windows.Forms.RadioButton();
            this.gb_Move = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.l_Rotation = new System.Windows.Forms.Label();
            this.DeltaRotationLabel = new System.Windows.Forms.Label();
            this.l_ZTransformation = new System.Windows.Forms.Label();
            this.l_YTransformation = new System.Windows.Forms.Label();
            this.l_XTransformation = new System.Windows.Forms.Label();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_CoordinateSiteLocation = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gb_SiteLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            this.gb_Translate.SuspendLayout();
            this.gb_Rotate.SuspendLayout();
            this.gb_Move.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "X:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(187, 18);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(347, 18);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Z:";
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(281, 287);
            this.btn_Ok.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Ok.Name = "btn_Ok";
            this.btn_Ok.Size = new System.Drawing.Size(86, 24);
            this.btn_Ok.TabIndex = 9;
            this.btn_Ok.Text = "OK";
            this.btn_Ok.UseVisualStyleBackColor = true;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(375, 287);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(86, 24);
            this.btn_Cancel.TabIndex = 10;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // gb_SiteLocation
            // 
            this.gb_SiteLocation.Controls.Add(this.l_ZSiteLocation);
            this.gb_SiteLocation.Controls.Add(this.l_YSiteLocation);
            this.gb_SiteLocation.Controls.Add(this.l_XSiteLocation);
            this.gb_SiteLocation.Controls.Add(this.radLabel1);
            this.gb_SiteLocation.Controls.Add(this.label2);
            this.gb_SiteLocation.Controls.Add(this.label3);
            this.gb_SiteLocation.Controls.Add(this.label4);
            this.gb_SiteLocation.Location = new System.Drawing.Point(10, 14);
            this.gb_SiteLocation.Name = "gb_SiteLocation";
            this.gb_SiteLocation.Size = new System.Drawing.Size(450, 45);
            this.gb_SiteLocation.TabIndex = 11;
            this.gb_SiteLocation.TabStop = false;
            this.gb_SiteLocation.Text = "Original Site Location";
            // 
            // l_ZSiteLocation
            // 
            this.l_ZSiteLocation.AutoSize = true;
            this.l_ZSiteLocation.Location = new System.Drawing.Point(373, 18);
            this.l_ZSiteLocation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_ZSiteLocation.Name = "l_ZSiteLocation";
            this.l_ZSiteLocation.Size = new System.Drawing.Size(52, 13);
            this.l_ZSiteLocation.TabIndex = 15;
            this.l_ZSiteLocation.Text = "0.000000";
            // 
            // l_YSiteLocation
            // 
            this.l_YSiteLocation.AutoSize = true;
            this.l_YSiteLocation.Location = new System.Drawing.Point(213, 18);
            this.l_YSiteLocation.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.l_YSiteLocation.Name = "l_YSiteLocation";
            this.l_YSiteLocation.Size = new System.Drawing.Size(52, 13);
            this.l_YSiteLocation.TabIndex = 6;
            this.l_YSiteLocation.Text = "0.000000";
            // 
            // l_XSiteLocation
            // 
            this.l_XSiteLocation.AutoSize = true;
            this.l_XSiteLocation.Location = new System.Drawing.Point(40, 18);
            this.l_XSiteLocation.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.l_XSiteLocation.Name = "l_XSiteLocation";
            this.l_XSiteLocation.Size = new System.Drawing.Size(52, 13);
            this.l_XSiteLocation.TabIndex = 5;
            this.l_XSiteLocation.Text = "0.000000";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(315, 13);
            this.radLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(2, 2);
            this.radLabel1.TabIndex = 4;
            // 
            // gb_Translate
            // 
            this.gb_Translate.Controls.Add(this.DeltaXLabel);
            this.gb_Translate.Controls.Add(this.DeltaYLabel);
            this.gb_Translate.Controls.Add(this.DeltaZLabel);
            this.gb_Translate.Controls.Add(this.tb_deltaZ);
            this.gb_Translate.Controls.Add(this.tb_deltaY);
            this.gb_Translate.Controls.Add(this.tb_deltaX);
            this.gb_Translate.Location = new System.Drawing.Point(10, 157);
            this.gb_Translate.Name = "gb_Translate";
            this.gb_Translate.Size = new System.Drawing.Size(220, 121);
            this.gb_Translate.TabIndex = 12;
            this.gb_Translate.TabStop = false;
            this.gb_Translate.Text = "Translate Model";
            // 
            // DeltaXLabel
            // 
            this.DeltaXLabel.AutoSize = true;
            this.DeltaXLabel.Location = new System.Drawing.Point(14, 28);
            this.DeltaXLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DeltaXLabel.Name = "DeltaXLabel";
            this.DeltaXLabel.Size = new System.Drawing.Size(24, 13);
            this.DeltaXLabel.TabIndex = 1;
            this.DeltaXLabel.Text = "ΔX:";
            // 
            // DeltaYLabel
            // 
            this.DeltaYLabel.AutoSize = true;
            this.DeltaYLabel.Location = new System.Drawing.Point(14, 58);
            this.DeltaYLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DeltaYLabel.Name = "DeltaYLabel";
            this.DeltaYLabel.Size = new System.Drawing.Size(24, 13);
            this.DeltaYLabel.TabIndex = 2;
            this.DeltaYLabel.Text = "ΔY:";
            // 
            // DeltaZLabel
            // 
            this.DeltaZLabel.AutoSize = true;
            this.DeltaZLabel.Location = new System.Drawing.Point(14, 89);
            this.DeltaZLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DeltaZLabel.Name = "DeltaZLabel";
            this.DeltaZLabel.Size = new System.Drawing.Size(24, 13);
            this.DeltaZLabel.TabIndex = 3;
            this.DeltaZLabel.Text = "ΔZ:";
            // 
            // tb_deltaZ
            // 
            this.tb_deltaZ.Location = new System.Drawing.Point(42, 87);
            this.tb_deltaZ.Margin = new System.Windows.Forms.Padding(2);
            this.tb_deltaZ.Name = "tb_deltaZ";
            this.tb_deltaZ.Size = new System.Drawing.Size(154, 20);
            this.tb_deltaZ.TabIndex = 7;
            this.tb_deltaZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_deltaZ_KeyPress);
            this.tb_deltaZ.Leave += new System.EventHandler(this.tb_deltaZ_Leave);
            // 
            // tb_deltaY
            // 
            this.tb_deltaY.Location = new System.Drawing.Point(42, 57);
            this.tb_deltaY.Margin = new System.Windows.Forms.Padding(2);
            this.tb_deltaY.Name = "tb_deltaY";
            this.tb_deltaY.Size = new System.Drawing.Size(154, 20);
            this.tb_deltaY.TabIndex = 6;
            this.tb_deltaY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_deltaY_KeyPress);
            this.tb_deltaY.Leave += new System.EventHandler(this.tb_deltaY_Leave);
            // 
            // tb_deltaX
            // 
            this.tb_deltaX.Location = new System.Drawing.Point(42, 26);
            this.tb_deltaX.Margin = new System.Windows.Forms.Padding(2);
            this.tb_deltaX.Name = "tb_deltaX";
            this.tb_deltaX.Size = new System.Drawing.Size(154, 20);
            this.tb_deltaX.TabIndex = 5;
            this.tb_deltaX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_deltaX_KeyPress);
            this.tb_deltaX.Leave += new System.EventHandler(this.tb_deltaX_Leave);
            // 
            // gb_Rotate
            // 
            this.gb_Rotate.Controls.Add(this.lbl_rotateNote);
            this.gb_Rotate.Controls.Add(this.rb_Origin);
            this.gb_Rotate.Controls.Add(this.label11);
            this.gb_Rotate.Controls.Add(this.label8);
            this.gb_Rotate.Controls.Add(this.tb_deltaRotation);
            this.gb_Rotate.Location = new System.Drawing.Point(240, 157);
            this.gb_Rotate.Margin = new System.Windows.Forms.Padding(4);
            this.gb_Rotate.Name = "gb_Rotate";
            this.gb_Rotate.Padding = new System.Windows.Forms.Padding(4);
            this.gb_Rotate.Size = new System.Drawing.Size(220, 121);
            this.gb_Rotate.TabIndex = 13;
            this.gb_Rotate.TabStop = false;
            this.gb_Rotate.Text = "Rotate Model";
            // 
            // lbl_rotateNote
            // 
            this.lbl_rotateNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_rotateNote.Location = new System.Drawing.Point(14, 58);
            this.lbl_rotateNote.Name = "lbl_rotateNote";
            this.lbl_rotateNote.Size = new System.Drawing.Size(178, 35);
            this.lbl_rotateNote.TabIndex = 11;
            this.lbl_rotateNote.Text = "The model rotates around the (moved) site location.";
            // 
            // rb_Origin
            // 
            this.rb_Origin.AutoSize = true;
            this.rb_Origin.Checked = true;
            this.rb_Origin.Location = new System.Drawing.Point(73, 104);
            this.rb_Origin.Margin = new System.Windows.Forms.Padding(2);
            this.rb_Origin.Name = "rb_Origin";
            this.rb_Origin.Size = new System.Drawing.Size(52, 17);
            this.rb_Origin.TabIndex = 9;
            this.rb_Origin.TabStop = true;
            this.rb_Origin.Text = "Origin";
            this.rb_Origin.UseVisualStyleBackColor = true;
            this.rb_Origin.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(-3, 106);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Rotation point:";
            this.label11.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 28);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "ΔRotation:";
            // 
            // tb_deltaRotation
            // 
            this.tb_deltaRotation.Location = new System.Drawing.Point(93, 27);
            this.tb_deltaRotation.Margin = new System.Windows.Forms.Padding(2);
            this.tb_deltaRotation.Name = "tb_deltaRotation";
            this.tb_deltaRotation.Size = new System.Drawing.Size(103, 20);
            this.tb_deltaRotation.TabIndex = 5;
            this.tb_deltaRotation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_deltaRotation_KeyPress);
            this.tb_deltaRotation.Leave += new System.EventHandler(this.tb_deltaRotation_Leave);
            // 
            // rb_Site
            // 
            this.rb_Site.AutoSize = true;
            this.rb_Site.Location = new System.Drawing.Point(376, 262);
            this.rb_Site.Margin = new System.Windows.Forms.Padding(2);
            this.rb_Site.Name = "rb_Site";
            this.rb_Site.Size = new System.Drawing.Size(83, 17);
            this.rb_Site.TabIndex = 10;
            this.rb_Site.Text = "Site location";
            this.rb_Site.UseVisualStyleBackColor = true;
            this.rb_Site.Visible = false;
            // 
            // gb_Move
            // 
            this.gb_Move.Controls.Add(this.label6);
            this.gb_Move.Controls.Add(this.label5);
            this.gb_Move.Controls.Add(this.label1);
            this.gb_Move.Controls.Add(this.l_Rotation);
            this.gb_Move.Controls.Add(this.DeltaRotationLabel);
            this.gb_Move.Controls.Add(this.l_ZTransformation);
            this.gb_Move.Controls.Add(this.l_YTransformation);
            this.gb_Move.Controls.Add(this.l_XTransformation);
            this.gb_Move.Controls.Add(this.radLabel2);
            this.gb_Move.Location = new System.Drawing.Point(10, 73);
            this.gb_Move.Name = "gb_Move";
            this.gb_Move.Size = new System.Drawing.Size(450, 70);
            this.gb_Move.TabIndex = 16;
            this.gb_Move.TabStop = false;
            this.gb_Move.Text = "Current Applied Move";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(348, 21);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "ΔZ:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(187, 21);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "ΔY:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "ΔX:";
            // 
            // l_Rotation
            // 
            this.l_Rotation.AutoSize = true;
            this.l_Rotation.Location = new System.Drawing.Point(95, 45);
            this.l_Rotation.Name = "l_Rotation";
            this.l_Rotation.Size = new System.Drawing.Size(52, 13);
            this.l_Rotation.TabIndex = 17;
            this.l_Rotation.Text = "0.000000";
            // 
            // DeltaRotationLabel
            // 
            this.DeltaRotationLabel.AutoSize = true;
            this.DeltaRotationLabel.Location = new System.Drawing.Point(14, 45);
            this.DeltaRotationLabel.Name = "DeltaRotationLabel";
            this.DeltaRotationLabel.Size = new System.Drawing.Size(81, 13);
            this.DeltaRotationLabel.TabIndex = 16;
            this.DeltaRotationLabel.Text = "ΔRotation (rad):";
            // 
            // l_ZTransformation
            // 
            this.l_ZTransformation.AutoSize = true;
            this.l_ZTransformation.Location = new System.Drawing.Point(373, 21);
            this.l_ZTransformation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_ZTransformation.Name = "l_ZTransformation";
            this.l_ZTransformation.Size = new System.Drawing.Size(52, 13);
            this.l_ZTransformation.TabIndex = 15;
            this.l_ZTransformation.Text = "0.000000";
            // 
            // l_YTransformation
            // 
            this.l_YTransformation.AutoSize = true;
            this.l_YTransformation.Location = new System.Drawing.Point(213, 21);
            this.l_YTransformation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_YTransformation.Name = "l_YTransformation";
            this.l_YTransformation.Size = new System.Drawing.Size(52, 13);
            this.l_YTransformation.TabIndex = 6;
            this.l_YTransformation.Text = "0.000000";
            // 
            // l_XTransformation
            // 
            this.l_XTransformation.AutoSize = true;
            this.l_XTransformation.Location = new System.Drawing.Point(40, 21);
            this.l_XTransformation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.l_XTransformation.Name = "l_XTransformation";
            this.l_XTransformation.Size = new System.Drawing.Size(52, 13);
            this.l_XTransformation.TabIndex = 5;
            this.l_XTransformation.Text = "0.000000";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(315, 13);
            this.radLabel2.Margin = new System.Windows.Forms.Padding(2);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(2, 2);
            this.radLabel2.TabIndex = 4;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(9, 287);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(86, 24);
            this.btn_Reset.TabIndex = 17;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_CoordinateSiteLocation
            // 
            this.btn_CoordinateSiteLocation.Location = new System.Drawing.Point(103, 287);
            this.btn_CoordinateSiteLocation.Margin = new System.Windows.Forms.Padding(2);
            this.btn_CoordinateSiteLocation.Name = "btn_CoordinateSiteLocation";
            this.btn_CoordinateSiteLocation.Size = new System.Drawing.Size(132, 24);
            this.btn_CoordinateSiteLocation.TabIndex = 18;
            this.btn_CoordinateSiteLocation.Text = "Coordinate site location";
            this.btn_CoordinateSiteLocation.UseVisualStyleBackColor = true;
            this.btn_CoordinateSiteLocation.Click += new System.EventHandler(this.btn_CoordinateSiteLocation_Click);
            // 
            // EditLocationAndAngleOfModel
            // 
            this.AcceptButton = this.btn_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(470, 320);
            this.Controls.Add(this.btn_CoordinateSiteLocation);
            this.Controls.Add(this.rb_Site);
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.gb_Move);
            this.Controls.Add(this.gb_Rotate);
            this.Controls.Add(this.gb_Translate);
            this.Controls.Add(this.gb_SiteLocation);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::AlleTro.Properties.Resources.JaltaTra_Icon;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditLocationAndAngleOfModel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move and rotate";
            this.Load += new System.EventHandler(this.EditLocationAndAngleOfModel_Load);
            this.gb_SiteLocation.ResumeLayout(false);
            this.gb_SiteLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            this.gb_Translate.ResumeLayout(false);
            this.gb_Translate.PerformLayout();
            this.gb_Rotate.ResumeLayout(false);
            this.gb_Rotate.PerformLayout();
            this.gb_Move.ResumeLayout(false);
            this.gb_Move.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
