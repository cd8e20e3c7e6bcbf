using System.Windows.Media;

namespace evvilor
{
    /// <summary>
    /// One slot of a profile in AppSettings.appSettings, saved as XML. Profiles 0 to 6 hold the
    /// rules of Sunday to Saturday and profile 7 those of all days; slot 0 of profiles 0 and 1
    /// and slot 1 of profile 0 also carry the general settings.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// A limit rule. Objctl 0 marks a free slot.
        /// </summary>
        public struct Limitsettingt
        {
            public bool? Validb;
            public ulong Statusl;
            public ulong Alartl;
            public ulong Tzbml;
            public bool Tz1mb;
            public bool Partialsrchb;
            public ulong Amtimerl;
            public ulong Kindl;
            public ulong Appendl;
            public ulong Pcendl;
            public string Appnames;
            public ulong Timercntl;
            public ulong Alltimerl;
            public ulong Objctl;
            public ulong[] Tzbm1l;
            public ulong Pmtimerl;
        }

        public struct Generalsettingt
        {
            public Color Color;
            public string Theme;
            public string Lang;
            public string Hints;
            public string Passs;
            public bool Logenableb;
            public int Logperiodi;
            public bool Timerstopb;
            public bool Startupb;
            public int Startopti;
            public ulong Alerttimel;
            public ulong Pclocktimel;
            public ulong Dbsizel;
            public bool Safetyb;
            public bool SafetyTaskMb;
            public bool SafetyRegiEb;
            public bool SafetyWiSetb;
            public bool SafetyCmdPob;
            public bool SafetyRunwib;
            public bool SafetyPowesb;
            public bool SafetyMscfgb;
            public bool SafetyPfoldb;
        }

        public Limitsettingt Limitsettingr;
        public Generalsettingt Generalsettingr;
        /// <summary>
        /// 0 shows the all-days rules, 1 each day's own.
        /// </summary>
        public ulong Weekl;
    }
}
