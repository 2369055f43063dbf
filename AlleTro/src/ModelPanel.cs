using System.Windows.Forms;

namespace AlleTro
{
    // This class causes double buffering by double buffering the WinForms rendering (but not the windows messaging) that prevents redundant repainting and flickering.
    // The class overrides the help functions SetStyle and OnPaintBackground on the TableLayoutPanel that is the container of the model view.

    public class ModelPanel : Panel
    {
        public ModelPanel() : base()
        {
            // Without a background paint, all drawing is left to the paint pass of the model view.
            SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint, true);	// Since the form does the render we need double buffering
        }

        /// <summary>
        /// Empty on purpose, so the background is not erased between frames and does not flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // Do nothing
        }
    }
}
