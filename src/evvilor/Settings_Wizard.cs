/*
 * Holds a working Limitsettingt record, a copy slot and two record arrays as shared static state.
 * The static constructor sizes the arrays and the Tzbm1l buffers before first use, and Clear
 * resets the working record field by field from ExtensionMethods.xz values.
 */
using System.Linq;

namespace evvilor
{
    public static class Settings_Wizard
    {
        public static Settings.Limitsettingt Limitsettingr;
        /// <summary>
        /// Clear never touches this copy, so it keeps whatever was last stored in it.
        /// </summary>
        public static Settings.Limitsettingt Limitsettingr_Copy;
        public static Settings.Limitsettingt[] Limitsettingr_Sorttemp;
        public static Settings.Limitsettingt[] Limitsettingr_Youbicopy;

        /// <summary>
        /// Only Limitsettingr changes here; the boolean fields come from comparing an xz result
        /// with zero.
        /// </summary>
        public static void Clear()
        {
            Limitsettingr.Validb = ExtensionMethods.xz(1) != 0;
            Limitsettingr.Statusl = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Alartl = (ulong)ExtensionMethods.xz(3);
            Limitsettingr.Tzbml = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Tz1mb = ExtensionMethods.xz(1) != 0;
            Limitsettingr.Partialsrchb = ExtensionMethods.xz(1) != 0;
            Limitsettingr.Amtimerl = (ulong)ExtensionMethods.xz(82);
            Limitsettingr.Kindl = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Appendl = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Pcendl = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Appnames = "";
            Limitsettingr.Timercntl = (ulong)ExtensionMethods.xz(1);
            Limitsettingr.Alltimerl = (ulong)ExtensionMethods.xz(82);
            Limitsettingr.Objctl = (ulong)ExtensionMethods.xz(1);
            // This builds a new array instead of filling the old one, so other references to the
            // previous array keep their contents.
            Limitsettingr.Tzbm1l = Enumerable.Repeat((ulong)ExtensionMethods.xz(1), ExtensionMethods.xz(10)).ToArray();
            Limitsettingr.Pmtimerl = (ulong)ExtensionMethods.xz(82);
        }

        /// <summary>
        /// This runs once, before the class is first used, so the arrays exist before Clear or any
        /// other code reads them.
        /// </summary>
        static Settings_Wizard()
        {
            Limitsettingr_Sorttemp = new Settings.Limitsettingt[ExtensionMethods.xz(5)];
            Limitsettingr.Tzbm1l = new ulong[ExtensionMethods.xz(10)];
            // The elements of the two record arrays get no Tzbm1l buffers here.
            Limitsettingr_Copy.Tzbm1l = new ulong[ExtensionMethods.xz(10)];
            Limitsettingr_Youbicopy = new Settings.Limitsettingt[ExtensionMethods.xz(5)];
        }
    }
}
