using System;

namespace BCF_Manager
{
    /// <summary>
    /// Autosync status event arguments
    /// </summary>
    public class AutosyncChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Is autosync enabled?
        /// </summary>
        public bool Enabled { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public AutosyncChangedEventArgs(bool enabled)
        {
            // The value is set only here, so it cannot change after the event is raised.
            Enabled = enabled;
        }
    }
}
