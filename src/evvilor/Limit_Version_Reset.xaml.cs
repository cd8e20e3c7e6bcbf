/*
 * A user control with a reset button that asks for confirmation and then removes the app's stored
 * state and ends the process. After a yes answer, it closes the AppSettings streams and deletes
 * the main and backup setting files. It then calls delfiles to clear files under
 * Common.SettingPath, removes the startup entry if Common.CheckStartupKey reports one, and deletes
 * a file under the local user app-data folder. Last, it disposes the tray icon and exits with code
 * 0. Each stage has its own empty catch, so a failure in one stage does not stop the later stages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Microsoft.VisualBasic;

namespace evvilor
{
    /// <summary>
    /// Limit_Version_Reset.xaml の相互作用ロジック
    /// </summary>
    public partial class Limit_Version_Reset : UserControl
    {
        public Limit_Version_Reset()
        {
            this.InitializeComponent();
        }

        private void Reset_Button_Click(object sender, RoutedEventArgs e)
        {
            // MessageBox here has instance members (yesdspb, kind_msgs, main_msgs, yesb), so it is
            // not the static System.Windows.MessageBox. Names declared in the enclosing evvilor
            // namespace take precedence over those brought in by using directives.
            MessageBox messageBox = new MessageBox() { yesdspb = true, kind_msgs = "" + Microsoft.VisualBasic.Strings.ChrW(31258) + Microsoft.VisualBasic.Strings.ChrW(29031) + Microsoft.VisualBasic.Strings.ChrW(20684) + Microsoft.VisualBasic.Strings.ChrW(25126) + Microsoft.VisualBasic.Strings.ChrW(31462), main_msgs = Properties.Resources.delmsg };
            // ShowDialog blocks until the dialog closes, so yesb is read only after the user has
            // answered.
            messageBox.ShowDialog();
            // Any answer other than yes leaves files, the startup entry and the process untouched.
            if (messageBox.yesb)
            {
                // One try covers all of these steps, and the first exception skips the rest of
                // them. For example, if the main setting file is locked, neither the backup file
                // nor delfiles is reached, yet startup removal and exit still happen.
                try
                {
                    // AppSettingsSave keeps both files open after a save; they are closed so that
                    // they can be deleted.
                    AppSettings.fs?.Close();
                    AppSettings.fsbk?.Close();
                    if (File.Exists(Common.SettingFileName))
                    {
                        File.Delete(Common.SettingFileName);
                    }
                    if (File.Exists(Common.BackupSettingFilename))
                    {
                        File.Delete(Common.BackupSettingFilename);
                    }
                    // Exceptions from Directory.GetFiles or File.Delete inside delfiles end up in
                    // the catch below.
                    delfiles();
                }
                catch
                {
                }
                // removeStartup runs only when CheckStartupKey reports true. Its exceptions are
                // swallowed so shutdown still happens.
                if (Common.CheckStartupKey())
                {
                    try
                    {
                        Common.removeStartup();
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // Reading System.Windows.Forms.Application.LocalUserAppDataPath also creates
                    // that folder if it does not exist yet. The fixed characters are appended
                    // straight onto that path.
                    string fp = System.Windows.Forms.Application.LocalUserAppDataPath + Microsoft.VisualBasic.Strings.ChrW(12392) + Microsoft.VisualBasic.Strings.ChrW(21407) + Microsoft.VisualBasic.Strings.ChrW(29325) + Microsoft.VisualBasic.Strings.ChrW(20803) + Microsoft.VisualBasic.Strings.ChrW(34108) + Microsoft.VisualBasic.Strings.ChrW(21462) + Microsoft.VisualBasic.Strings.ChrW(21152) + Microsoft.VisualBasic.Strings.ChrW(33030) + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12527) + Microsoft.VisualBasic.Strings.ChrW(12473) + Microsoft.VisualBasic.Strings.ChrW(12479) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12458) + Microsoft.VisualBasic.Strings.ChrW(12531) + Microsoft.VisualBasic.Strings.ChrW(12481) + Microsoft.VisualBasic.Strings.ChrW(12459) + Microsoft.VisualBasic.Strings.ChrW(12533) + Microsoft.VisualBasic.Strings.ChrW(12524) + Microsoft.VisualBasic.Strings.ChrW(65294) + Microsoft.VisualBasic.Strings.ChrW(115) + Microsoft.VisualBasic.Strings.ChrW(101) + Microsoft.VisualBasic.Strings.ChrW(116) + Microsoft.VisualBasic.Strings.ChrW(116) + Microsoft.VisualBasic.Strings.ChrW(105) + Microsoft.VisualBasic.Strings.ChrW(110) + Microsoft.VisualBasic.Strings.ChrW(103) + Microsoft.VisualBasic.Strings.ChrW(115);
                    if (File.Exists(fp))
                    {
                        File.Delete(fp);
                    }
                }
                catch
                {
                }
                // Environment.Exit ends the process with code 0 at once and bypasses the normal
                // WPF shutdown. That is why the tray icon is disposed first.
                Common.MyNotifyIconWrapper.Dispose();
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Two independent deletions under Common.SettingPath: first, the top-level files that
        /// match the search pattern, if the folder exists; second, one fixed file name, if that
        /// file exists. Any exception leaves the method at once and reaches the caller's catch.
        /// </summary>
        private static void delfiles()
        {
            string fp = Common.SettingPath;
            if (Directory.Exists(fp))
            {
                var re = new System.Text.RegularExpressions.Regex("" + Microsoft.VisualBasic.Strings.ChrW(65495) + Microsoft.VisualBasic.Strings.ChrW(92) + Microsoft.VisualBasic.Strings.ChrW(46) + Microsoft.VisualBasic.Strings.ChrW(42) + Microsoft.VisualBasic.Strings.ChrW(46) + Microsoft.VisualBasic.Strings.ChrW(92) + Microsoft.VisualBasic.Strings.ChrW(109) + Microsoft.VisualBasic.Strings.ChrW(92) + Microsoft.VisualBasic.Strings.ChrW(101) + Microsoft.VisualBasic.Strings.ChrW(34));
                // Only the top level of Common.SettingPath is searched, so subfolders are left
                // intact. No match gives an empty array and the loop does nothing.
                string[] rf = Directory.GetFiles(fp, "" + Microsoft.VisualBasic.Strings.ChrW(34) + Microsoft.VisualBasic.Strings.ChrW(92) + Microsoft.VisualBasic.Strings.ChrW(109) + Microsoft.VisualBasic.Strings.ChrW(92) + Microsoft.VisualBasic.Strings.ChrW(46) + Microsoft.VisualBasic.Strings.ChrW(100) + Microsoft.VisualBasic.Strings.ChrW(97) + Microsoft.VisualBasic.Strings.ChrW(116) + Microsoft.VisualBasic.Strings.ChrW(34), SearchOption.TopDirectoryOnly);
                // Files are deleted in the order GetFiles returns them. A failure on one file
                // stops the loop and leaves the remaining files in place.
                for (int rp = 0; rp < rf.Length; rp++)
                {
                    File.Delete(rf[rp]);
                }
            }
            // This path is built even when the folder check above failed. In that case File.Exists
            // below returns false and the method returns.
            string path1 = Common.SettingPath + Path.DirectorySeparatorChar + Microsoft.VisualBasic.Strings.ChrW(38081) + Microsoft.VisualBasic.Strings.ChrW(25054) + Microsoft.VisualBasic.Strings.ChrW(24484) + Microsoft.VisualBasic.Strings.ChrW(26368) + Microsoft.VisualBasic.Strings.ChrW(21152) + Microsoft.VisualBasic.Strings.ChrW(31163) + Microsoft.VisualBasic.Strings.ChrW(12495) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12489) + Microsoft.VisualBasic.Strings.ChrW(12454) + Microsoft.VisualBasic.Strings.ChrW(12457) + Microsoft.VisualBasic.Strings.ChrW(12450) + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12527) + Microsoft.VisualBasic.Strings.ChrW(12473) + Microsoft.VisualBasic.Strings.ChrW(12479) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12458) + Microsoft.VisualBasic.Strings.ChrW(12531) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12481) + Microsoft.VisualBasic.Strings.ChrW(12454) + Microsoft.VisualBasic.Strings.ChrW(12530) + Microsoft.VisualBasic.Strings.ChrW(12452) + Microsoft.VisualBasic.Strings.ChrW(12532) + Microsoft.VisualBasic.Strings.ChrW(12470) + Microsoft.VisualBasic.Strings.ChrW(12533) + Microsoft.VisualBasic.Strings.ChrW(12524) + Microsoft.VisualBasic.Strings.ChrW(12509) + Microsoft.VisualBasic.Strings.ChrW(12514) + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12515) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12523) + Microsoft.VisualBasic.Strings.ChrW(65294) + Microsoft.VisualBasic.Strings.ChrW(106) + Microsoft.VisualBasic.Strings.ChrW(101) + Microsoft.VisualBasic.Strings.ChrW(109) + Microsoft.VisualBasic.Strings.ChrW(101) + Microsoft.VisualBasic.Strings.ChrW(108) + Microsoft.VisualBasic.Strings.ChrW(116) + Microsoft.VisualBasic.Strings.ChrW(116) + Microsoft.VisualBasic.Strings.ChrW(105) + Microsoft.VisualBasic.Strings.ChrW(115) + Microsoft.VisualBasic.Strings.ChrW(100) + Microsoft.VisualBasic.Strings.ChrW(101) + Microsoft.VisualBasic.Strings.ChrW(115);
            if (!File.Exists(path1))
            {
                return;
            }
            File.Delete(path1);
        }

        /// <summary>
        /// Wired to Unloaded but empty, so leaving the page does no cleanup.
        /// </summary>
        private void Limit_Version_Reset_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Wired to Loaded but empty. All the work is in the button handler.
        /// </summary>
        private void Limit_Version_Reset_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
