namespace evvilor
{
    /// <summary>
    /// The slot where the appearance page keeps its settings, beside the accent colour and theme
    /// that AppSettings.AppSettingsColor applies.
    /// </summary>
    public static class Navigation
    {
        public static ulong AppearanceProfile = 0;
        public static ulong AppearanceSlot = 1;
    }
}
