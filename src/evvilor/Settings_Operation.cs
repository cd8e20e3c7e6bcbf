using System.Linq;
using evvilor.Properties;

namespace evvilor
{
    /// <summary>
    /// Slot work for the rule list, on the profile on show (AppEnvironment.Token).
    /// </summary>
    public static class Settings_Operation
    {
        /// <summary>
        /// The first slot whose Objctl is 0, or 0xFFFFFFFF when every slot holds a rule.
        /// </summary>
        public static ulong GetFreeIndex()
        {
            for (ulong index = 0; index < Constants.Maxlimit; index++)
            {
                if (AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Objctl == 0)
                {
                    return index;
                }
            }
            return 0xFFFFFFFF;
        }

        /// <summary>
        /// Moves the slots that hold a rule to the front in their order, the free ones after them,
        /// so that each row of the list has the index of its slot.
        /// </summary>
        public static void Sort()
        {
            Settings[] slots = AppSettings.appSettings[AppEnvironment.Token];
            int next = 0;
            foreach (bool used in new[] { true, false })
            {
                foreach (Settings slot in slots)
                {
                    if ((slot.Limitsettingr.Objctl != 0) == used)
                    {
                        Settings_Wizard.Limitsettingr_Sorttemp[next++] = slot.Limitsettingr;
                    }
                }
            }
            for (int index = 0; index < slots.Length; index++)
            {
                slots[index].Limitsettingr = Settings_Wizard.Limitsettingr_Sorttemp[index];
            }
        }

        /// <summary>
        /// The texts of the list's three columns for a slot: what is limited, how, and the limit.
        /// The first is null for a free slot, which gets no row.
        /// </summary>
        public static string[] SetListViewData(ulong slot)
        {
            Settings.Limitsettingt limit = AppSettings.appSettings[AppEnvironment.Token][slot].Limitsettingr;
            if (limit.Objctl == 0)
            {
                return new string[Constants.ze(12)];
            }

            string[] objects = { Resources.Computer_Button, Resources.Application_Button, Resources.Browser_Button, Resources.Internet_Button };
            if (limit.Kindl == 1)
            {
                var hours = Enumerable.Range(0, 24).Where(hour => (limit.Tzbml >> hour & 1) != 0);
                return new[] { objects[limit.Objctl - 1], Resources.TimeZone_Button, string.Join(",", hours) + Resources.hour };
            }
            return new[] { objects[limit.Objctl - 1], Resources.Timer_Button, limit.Alltimerl + Resources.min };
        }
    }
}
