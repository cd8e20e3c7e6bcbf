using System.Collections.Generic;
using Microsoft.Win32;

namespace evvilor
{
    /// <summary>
    /// The general page's security items: each blocks a system program through the registry
    /// value that the item's Initialized handler reads back.
    /// </summary>
    public static class Security
    {
        private const string PoliciesKey = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
        private const string LayersKey = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";

        private static readonly Dictionary<string, string> LayersPaths = new Dictionary<string, string>
        {
            { "wsreset.exe", @"C:\Windows\System32\wsreset.exe" },
            { "regedit.exe", @"C:\Windows\regedit.exe" },
            { "explorer.exe", @"C:\Windows\explorer.exe" },
            { "netstat.exe", @"C:\Windows\System32\netstat.exe" },
        };

        /// <summary>
        /// "x.exe" switches the block of x on and "3x.exe" switches it off. Returns true when the
        /// change did not take effect.
        /// </summary>
        public static bool Security_psecurity_run(string name)
        {
            bool on = !name.StartsWith("3");
            string program = on ? name : name.Substring(1);
            try
            {
                if (program == "taskmgr.exe")
                {
                    Registry.SetValue(PoliciesKey, "DisableTaskMgr", on ? 1 : 0, RegistryValueKind.DWord);
                }
                else if (on)
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\" + LayersKey, LayersPaths[program], 1, RegistryValueKind.DWord);
                }
                else
                {
                    using (RegistryKey key = Registry.LocalMachine.OpenSubKey(LayersKey, true))
                    {
                        key?.DeleteValue(LayersPaths[program], false);
                    }
                }
                return false;
            }
            catch
            {
                return true;
            }
        }
    }
}
