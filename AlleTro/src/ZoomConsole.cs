using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// The event console the viewer can show (SetConsoleVisible): a list of the events the core
    /// reports (ShowEventInConsole), newest last. Closing it only hides it.
    /// </summary>
    public class ZoomConsole : Form
    {
        private readonly ListBox _events = new ListBox();

        public ZoomConsole()
        {
            _events.Dock = DockStyle.Fill;
            _events.IntegralHeight = false;
            Controls.Add(_events);
            ClientSize = new Size(480, 320);
            ShowInTaskbar = false;
            Text = "Console";
        }

        public void Init(DNETViewerController viewer, float scale)
        {
            ClientSize = new Size((int)(480 * scale), (int)(320 * scale));
        }

        /// <summary>Adds an event line and scrolls to it.</summary>
        public void AddEvent(string e)
        {
            _events.Items.Add(DateTime.Now.ToString("HH:mm:ss.fff") + "  " + e);
            _events.TopIndex = _events.Items.Count - 1;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
