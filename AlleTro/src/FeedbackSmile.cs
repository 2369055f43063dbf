/*
 * Asks the user to rate their experience by clicking one of three smiley images and reports the
 * choice through the viewer's event tracking. The constructor sets the captions from localized
 * strings and shows grey versions of the images. Hovering over an image swaps it to its non-grey
 * resource, and leaving restores the grey one; each resource name is built from a suffix derived
 * from the window handle. Init stores the controller and fills the question with the most used
 * feature, which AppropriateSmile later maps to the telemetry value sent on click. A click, or the
 * form losing activation, closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlleTro
{
    public partial class FeedbackSmile : Form
    {
        private IfcViewer.DNETViewerController _viewer;

        /// <summary>
        /// Name of the most used feature, taken from Init. It stays null without a viewer, and
        /// AppropriateSmile compares it against localized feature names.
        /// </summary>
        private string _topFeature;

        /// <summary>
        /// Construction
        /// </summary>
        public FeedbackSmile()
        {
            InitializeComponent();
            Icon = Properties.Resources.JaltaTra_Icon;
            lbl_Rate.Text = IfcViewer.DNETViewerController.GetStringStatic("GUI_LBL_RATE_EXPERIENCE");

            // Reading Handle creates the window handle if it does not exist yet. The suffix is
            // appended to every smiley resource name here and in the hover handlers.
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            // GetObject returns null for an unknown name, and the as-cast gives null for a
            // non-image object, so in either case the box is left without an image.
            imgPositive.Image = resources.GetObject($"Feedback_SmilePositive_Grey{_iconSuffix}") as Image;
            imgNeutral.Image = resources.GetObject($"Feedback_SmileNeutral_Grey{_iconSuffix}") as Image;
            imgNegative.Image = resources.GetObject($"Feedback_SmileNegative_Grey{_iconSuffix}") as Image;

            Text = IfcViewer.DNETViewerController.GetStringStatic("GUI_FEEDBACK_CLOSING_ZOOM") ; 
        }

        public void Init(IfcViewer.DNETViewerController viewer)
        {
            _viewer = viewer;
            // Without a viewer the label keeps the generic text set in the constructor. The click
            // handlers still use _viewer, so a viewer must be given before any smile is clicked.
            if (_viewer != null)
            {
                _topFeature = _viewer.GetTopUsedFeature();
                lbl_Rate.Text = _viewer.GetStringSingleParameter("GUI_LBL_ARE_YOU_SATISFIED", _topFeature);
            }
        }

        #region Mouse enter / mouse leave

        private void imgNeutral_MouseEnter(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgNeutral.Image = resources.GetObject($"Feedback_SmileNeutral{_iconSuffix}") as Image;
        }

        private void imgNeutral_MouseLeave(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgNeutral.Image = resources.GetObject($"Feedback_SmileNeutral_Grey{_iconSuffix}") as Image;
        }

        private void imgNegative_MouseEnter(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgNegative.Image = resources.GetObject($"Feedback_SmileNegative{_iconSuffix}") as Image;
        }

        private void imgNegative_MouseLeave(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgNegative.Image = resources.GetObject($"Feedback_SmileNegative_Grey{_iconSuffix}") as Image;
        }

        private void imgPositive_MouseEnter(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgPositive.Image = resources.GetObject($"Feedback_SmilePositive{_iconSuffix}") as Image;
        }

        private void imgPositive_MouseLeave(object sender, EventArgs e)
        {
            var _iconSuffix = IconHelper.GetIconSuffix(Handle);
            var resources = Properties.Resources.ResourceManager;
            imgPositive.Image = resources.GetObject($"Feedback_SmilePositive_Grey{_iconSuffix}") as Image;
        }

        #endregion

        #region Button clicks

        private void imgPositive_Click(object sender, EventArgs e)
        {
            // All three ratings send the same first argument and the same feature value; only the
            // third argument differs.
            _viewer.TrackEvent(18, AppropriateSmile(_topFeature), "Positive");
            Close();
        }

        private void imgNeutral_Click(object sender, EventArgs e)
        {
            _viewer.TrackEvent(18, AppropriateSmile(_topFeature), "Neutral");
            Close();
        }

        private void imgNegative_Click(object sender, EventArgs e)
        {
            _viewer.TrackEvent(18, AppropriateSmile(_topFeature), "Negative");
            Close();
        }

        /// <summary>
        /// Clicking outside the form dismisses it without tracking any rating.
        /// </summary>
        private void FeedbackSmile_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Maps the feature to a telemetry value by comparing it with the viewer's localized names:
        /// clash detection is checked first, then issue management, and anything else gets the
        /// total value.
        /// </summary>
        private int AppropriateSmile(string feature)
        {
            if (feature == _viewer.GetString("GUI_FEEDBACK_CLASH_DETECTION"))
            {
                return (int) GUITelemetryFeature.SmilePositiveClash;
            }
            else if (feature == _viewer.GetString("GUI_FEEDBACK_ISSUE_MANAGEMENT"))
            {
                return (int) GUITelemetryFeature.SmilePositiveIssues;
            }
            else
            {
                return (int) GUITelemetryFeature.SmilePositiveTotal;
            }
        }
    }
}
