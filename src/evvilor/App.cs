using System;
using System.Windows;

namespace evvilor
{
    /// <summary>
    /// The start: loads the settings, then opens the password set-up on the first run, when no
    /// password is stored, and the main window otherwise.
    /// </summary>
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            for (int profile = 0; profile < AppSettings.appSettings.Length; profile++)
            {
                AppSettings.appSettings[profile] = new Settings[Constants.Maxlimit];
                for (int slot = 0; slot < Constants.Maxlimit; slot++)
                {
                    AppSettings.appSettings[profile][slot] = new Settings();
                }
            }

            App app = new App();
            AppSettings.AppSettingsLoad();
            app.Run(string.IsNullOrEmpty(AppSettings.appSettings[1][0].Generalsettingr.Passs) ? new Pass() : (Window)new Limit());
        }
    }
}
