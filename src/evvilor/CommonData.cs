namespace evvilor
{
    public static class CommonData
    {
        /// <summary>
        /// The profile whose slot 0 holds the general settings.
        /// </summary>
        public const ulong FocussedProfile = 0;

        /// <summary>
        /// The licence flag. Nothing in the program registers a copy, so it stays false.
        /// </summary>
        public static bool IsLicensed { get; private set; }
    }
}
