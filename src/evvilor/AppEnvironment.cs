namespace evvilor
{
    /// <summary>
    /// State that the rule list shares with the main window.
    /// </summary>
    public static class AppEnvironment
    {
        /// <summary>
        /// The profile whose rules are on show: 0 to 6 for Sunday to Saturday, 7 for all days.
        /// </summary>
        public static ulong Token;

        /// <summary>
        /// Set by Run: the main window then hides to the tray instead of closing.
        /// </summary>
        public static bool IsRunning;
    }
}
