namespace AlleTro
{
    /// <summary>
    /// Marks the time a common file dialog is open: the viewer's speed-ups are held back while the
    /// flag is set, since they made the Windows 11 file dialogs crash.
    /// </summary>
    public static class SpeedupsFix
    {
        /// <summary>True while a file dialog is open.</summary>
        public static bool SpeedupsHeldBack { get; private set; }

        public static void SetSpeedupsFlagForWin11Crash(bool dialogOpen)
        {
            SpeedupsHeldBack = dialogOpen;
        }
    }
}
