using System;

namespace evvilor
{
    /// <summary>
    /// Numbers the rule list names by key: profile tokens, label greys and column widths.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The rule slots of a profile.
        /// </summary>
        public const int Maxlimit = 10;

        public static int ze(int key)
        {
            switch (key)
            {
                case 5: return Maxlimit;
                case 12: return 3;
                case 14: return 4;
                case 18: return 5;
                case 21: return 6;
                case 24: return 7;
                case 26: return 0;
                case 97: return 64;
                case 98: return 192;
                default: throw new ArgumentOutOfRangeException(nameof(key));
            }
        }

        public static int zh(int key)
        {
            switch (key)
            {
                case 4: return 0;
                case 5: return 24;
                case 15: return 28;
                default: throw new ArgumentOutOfRangeException(nameof(key));
            }
        }
    }

    /// <summary>
    /// Numbers the wizard's working copy names by key: start values and sizes.
    /// </summary>
    public static class ExtensionMethods
    {
        public static int xz(int key)
        {
            switch (key)
            {
                case 1: return 0;
                case 3: return 1;
                case 5: return Constants.Maxlimit;
                // Tzbm1l: one entry an hour.
                case 10: return 24;
                // The timer fields start at an hour.
                case 82: return 60;
                default: throw new ArgumentOutOfRangeException(nameof(key));
            }
        }
    }
}
