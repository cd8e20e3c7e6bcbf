using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Microsoft.VisualBasic.Devices;

namespace evvilor
{
    /// <summary>
    /// limit_general.xaml의 상호 작용 논리
    /// </summary>
    public partial class Limit_General : UserControl
    {
        /// <summary>
        /// Every handler reads and writes AppSettings.appSettings[CommonData.FocussedProfile][0].
        /// Changing the focussed profile while the page is open sends later clicks to the new
        /// profile without reloading the checkboxes.
        /// </summary>
        public Limit_General()
        {
            InitializeComponent();
        }

        private void Alarttime_ListBoxItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void GridSettings_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Alarttime_ListBoxItem_LostFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Alarttime_ListBoxItem_Initialized(object sender, EventArgs e)
        {

        }

        private void Idle_CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void Idle_CheckBox_Click(object sender, RoutedEventArgs e)
        {            
            // The bool cast throws if IsChecked is null. A plain CheckBox never becomes null
            // unless IsThreeState is set, and the other handlers rely on the same rule.
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Timerstopb = (bool)Idle_CheckBox.IsChecked;
        }

        private void Idle_CheckBox_Initialized(object sender, EventArgs e)
        {            
            Idle_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Timerstopb;
        }

        private void Security_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            string security_str;

            if (Security_CheckBox.IsChecked == true)
            {
                // Unlicensed profiles always send the "3"-prefixed name, even when checking, so
                // the master click cannot switch on the licensed action.
                security_str = CommonData.IsLicensed ? "taskmgr.exe" : "3taskmgr.exe";
            }
            else
            {
                security_str = "3taskmgr.exe";
            }

            // A true result from Security.Security_psecurity_run is treated as the action not
            // taking effect. The click has already toggled IsChecked, so the else branch flips it
            // back. Only on a false result are the item checkboxes brought into line with the
            // master.
            if (Security.Security_psecurity_run(security_str) == false)
            {
                // When licensed, all eight items follow the master. When not, only the task
                // manager item follows, because the other items are forced unchecked for
                // unlicensed profiles in their Initialized handlers.
                if (CommonData.IsLicensed)
                {
                    Security_TaskM_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_WiSet_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_Mscfg_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_RegiE_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_Runwi_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_Pfold_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_CmdPo_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                    Security_Powes_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                }
                else
                {
                    Security_TaskM_CheckBox.IsChecked = Security_CheckBox.IsChecked;
                }
            }
            else
            {
                // This flip turns true into false and false into true, and a null state into
                // false. Every item handler uses the same form to undo a click.
                Security_CheckBox.IsChecked = Security_CheckBox.IsChecked != null && (bool)Security_CheckBox.IsChecked != true;
            }

            // All nine flags are written from the checkboxes after the sync above, so the profile
            // matches what is shown even when the action was reverted.
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = (bool)Security_CheckBox.IsChecked;

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyWiSetb = (bool)Security_WiSet_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPfoldb = (bool)Security_Pfold_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyCmdPob = (bool)Security_CmdPo_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRunwib = (bool)Security_Runwi_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyMscfgb = (bool)Security_Mscfg_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRegiEb = (bool)Security_RegiE_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPowesb = (bool)Security_Powes_CheckBox.IsChecked;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyTaskMb = (bool)Security_TaskM_CheckBox.IsChecked;
        }

        private void Security_CheckBox_Initialized(object sender, EventArgs e)
        {
            Security_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb;            
        }

        private void Security_CheckBox_LostFocus(object sender, RoutedEventArgs e)
        {

        }        

        private void GridSettings_Initialized(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Startupb is saved before autorun is changed, and it is saved whether or not AddStartUp
        /// or removeStartup succeeds.
        /// </summary>
        private void Startup_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Startupb = (bool)Startup_CheckBox.IsChecked;

            if (Startup_CheckBox.IsChecked == true)
            {
                Common.AddStartUp();
            }
            else
            {
                Common.removeStartup();
            }
        }

        /// <summary>
        /// The checkbox reflects the actual autorun state reported by Common.CheckStartupKey, not
        /// the saved Startupb, so the two can differ until the next click.
        /// </summary>
        private void Startup_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (Common.CheckStartupKey())
            {
                Startup_CheckBox.IsChecked = true;
            }
            else
            {
                Startup_CheckBox.IsChecked = false;
            }
        }

        private void Security_CheckBox_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Limit_General_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void GridSettings_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Loaded re-runs the Initialized handlers with null arguments, so the handlers must never
        /// read sender or e. A repeated load picks up registry changes made while the page was
        /// hidden. Security_CheckBox_Initialized runs after the TaskM, CmdPo and Pfold handlers but
        /// before the others, so a Safetyb set by the later ones reaches the master checkbox only
        /// on the next load.
        /// </summary>
        private void Limit_General_Loaded(object sender, RoutedEventArgs e)
        {
            Security_CheckBox_Loaded(null, null);
            Startup_CheckBox_Initialized(null, null);
            Security_CmdPo_CheckBox_Initialized(null, null);
            Security_TaskM_CheckBox_Initialized(null, null);
            Security_Pfold_CheckBox_Initialized(null, null);
            Security_CheckBox_Initialized(null, null);
            Security_Mscfg_CheckBox_Initialized(null, null);
            Security_RegiE_CheckBox_Initialized(null, null);
            Idle_CheckBox_Initialized(null, null);
            Security_WiSet_CheckBox_Initialized(null, null);
            Security_Powes_CheckBox_Initialized(null, null);
            Alarttime_ListBoxItem_Initialized(null, null);
            Security_Runwi_CheckBox_Initialized(null, null);
        }

        private void Cmblanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Cmblanguage_Initialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// If the saved Lang matches no item's value, SelectedIndex stays at -1 and falls back to
        /// the first item.
        /// </summary>
        private void Cmblanguage_Loaded(object sender, RoutedEventArgs e)
        {
            Cmblanguage.SelectedValue = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Lang;

            if (Cmblanguage.SelectedIndex == -1)
                Cmblanguage.SelectedIndex = 0;
        }

        /// <summary>
        /// Returning early when the value is unchanged avoids resetting the culture and showing the
        /// notice again when the drop-down closes without a new choice.
        /// </summary>
        private void Cmblanguage_DropDownClosed(object sender, EventArgs e)
        {
            if (AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Lang == Cmblanguage.SelectedValue.ToString())
                return;

            MessageBox msg = new MessageBox();

            // Only two cultures are mapped: index 0 gives "ko-kr" and any other index gives
            // "en-us". A new language item needs a branch here.
            if (Cmblanguage.SelectedIndex == 0)
                ResourceService.Current.ChangeCulture("ko-kr");
            else
                ResourceService.Current.ChangeCulture("en-us");

            // Lang is saved after the culture change and before the dialog, so the saved value is
            // set even if the dialog is never closed normally.
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Lang = Cmblanguage.SelectedValue.ToString();
            msg.kind_msgs = "알림";
            msg.main_msgs = Properties.Resources.langmsg;
            msg.ShowDialog();
        }

        /// <summary>
        /// The alert time is saved exactly as shown, with no scaling, unlike the lock time.
        /// ulong.Parse throws on a negative number, a decimal point, or empty text.
        /// </summary>
        private void Alarttime_ListBoxItem_DropDownClosed(object sender, EventArgs e)
        {
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Alerttimel = ulong.Parse(Alarttime_ListBoxItem.SelectionBoxItem.ToString());
        }

        /// <summary>
        /// Setting Text shows the saved number even if it matches no list item.
        /// </summary>
        private void Alarttime_ListBoxItem_Loaded(object sender, RoutedEventArgs e)
        {
            Alarttime_ListBoxItem.Text = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Alerttimel.ToString();
        }

        /// <summary>
        /// The start option is stored as the raw index. Closing the drop-down with nothing selected
        /// stores -1, and loading assigns the saved index back without a range check.
        /// </summary>
        private void Cmbstartoption_DropDownClosed(object sender, EventArgs e)
        {
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Startopti = Cmbstartoption.SelectedIndex;
        }

        private void Cmbstartoption_Loaded(object sender, RoutedEventArgs e)
        {
            Cmbstartoption.SelectedIndex = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Startopti;
        }

        private void SecurityItem_CheckBox_CheckedChanged(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Derives the master checkbox from the eight item checkboxes: unchecked only when every
        /// item is exactly false, checked otherwise, so a null item also counts as checked. Every
        /// item click handler calls this last, so the saved Safetyb always follows the items after
        /// a single-item change.
        /// </summary>
        private void Security_CheckBox_Follow_Items()
        {
            if (Security_TaskM_CheckBox.IsChecked == false
                && Security_RegiE_CheckBox.IsChecked == false
                && Security_WiSet_CheckBox.IsChecked == false
                && Security_CmdPo_CheckBox.IsChecked == false
                && Security_Runwi_CheckBox.IsChecked == false
                && Security_Powes_CheckBox.IsChecked == false
                && Security_Mscfg_CheckBox.IsChecked == false
                && Security_Pfold_CheckBox.IsChecked == false)
            {
                Security_CheckBox.IsChecked = false;
            }
            else
            {
                Security_CheckBox.IsChecked = true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = (bool)Security_CheckBox.IsChecked;
        }

        private void Security_TaskM_CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void Security_TaskM_CheckBox_Initialized(object sender, EventArgs e)
        {
            // Registry.GetValue returns the default 0 when the value name is missing, but null
            // when the key itself is missing. A null cast to int? compares unequal to 1, so the
            // item reads as off. A stored value that is not a DWORD makes the cast throw.
            if ((int?)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System", "DisableTaskMgr", 0) == 1)
            {
                // The registry, not the saved profile, decides this item on every load. A value of
                // 1 also sets Safetyb, but no branch here ever clears Safetyb.
                AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyTaskMb = true;
                AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = true;
            }
            else
            {
                AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyTaskMb = false;
            }

            Security_TaskM_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyTaskMb;
        }

        private void Security_TaskM_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Checking sends "taskmgr.exe" and unchecking sends the "3"-prefixed name. The same
            // pairing is used for the other items that call Security_psecurity_run.
            if (Security.Security_psecurity_run(Security_TaskM_CheckBox.IsChecked == true ? "taskmgr.exe" : "3taskmgr.exe"))
            {
                Security_TaskM_CheckBox.IsChecked = Security_TaskM_CheckBox.IsChecked != null && (bool)Security_TaskM_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyTaskMb = (bool)Security_TaskM_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_RegiE_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            string security_str;

            if (Security_RegiE_CheckBox.IsChecked == true)
            {
                if (CommonData.IsLicensed)
                {
                    security_str = "regedit.exe";
                }
                else
                {
                    new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                    // An empty string marks the unlicensed case. It skips Security_psecurity_run
                    // and undoes the click in the else branch below, so an unlicensed user can
                    // uncheck this item but never check it.
                    security_str = "";
                }
            }
            else
            {
                security_str = "3regedit.exe";
            }

            if (security_str != "")
            {
                if (Security.Security_psecurity_run(security_str))
                {
                    Security_RegiE_CheckBox.IsChecked = Security_RegiE_CheckBox.IsChecked != null && (bool)Security_RegiE_CheckBox.IsChecked != true;
                }
            }
            else
            {
                Security_RegiE_CheckBox.IsChecked = Security_RegiE_CheckBox.IsChecked != null && (bool)Security_RegiE_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRegiEb = (bool)Security_RegiE_CheckBox.IsChecked;

            Security_CheckBox_Follow_Items();
        }

        private void Security_WiSet_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            string security_str;

            if (Security_WiSet_CheckBox.IsChecked == true)
            {
                if (CommonData.IsLicensed)
                {
                    security_str = "wsreset.exe";
                }
                else
                {
                    new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                    security_str = "";
                }
            }
            else
            {
                security_str = "3wsreset.exe";
            }

            if (security_str != "")
            {
                if (Security.Security_psecurity_run(security_str))
                {
                    Security_WiSet_CheckBox.IsChecked = Security_WiSet_CheckBox.IsChecked != null && (bool)Security_WiSet_CheckBox.IsChecked != true;
                }
            }
            else
            {
                Security_WiSet_CheckBox.IsChecked = Security_WiSet_CheckBox.IsChecked != null && (bool)Security_WiSet_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyWiSetb = (bool)Security_WiSet_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_WiSet_CheckBox_Initialized(object sender, EventArgs e)
        {
            // Unlicensed profiles see this item unchecked, while the saved SafetyWiSetb stays
            // untouched. It reappears if the profile later becomes licensed.
            if (CommonData.IsLicensed)
            {
                if ((int?)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", @"C:\Windows\System32\wsreset.exe", 0) == 1)
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyWiSetb = true;
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = true;
                }
                else
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyWiSetb = false;
                }

                Security_WiSet_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyWiSetb;
            }
            else
            {
                Security_WiSet_CheckBox.IsChecked = false;
            }
        }

        private void Security_RegiE_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                if ((int?)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", @"C:\Windows\regedit.exe", 0) == 1)
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRegiEb = true;
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = true;
                }
                else
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRegiEb = false;
                }

                Security_RegiE_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRegiEb;
            }
            else
            {
                Security_RegiE_CheckBox.IsChecked = false;
            }
        }

        private void Security_Mscfg_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // This item and the Pfold and Powes items never call Security_psecurity_run. Only the
            // flag is saved, and unlicensed clicks are undone after the notice.
            if (CommonData.IsLicensed == false)
            {
                new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                Security_Mscfg_CheckBox.IsChecked = Security_Mscfg_CheckBox.IsChecked != null && (bool) Security_Mscfg_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyMscfgb = (bool)Security_Mscfg_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        /// <summary>
        /// Unlike the registry-backed items, this one has no system state to read, so the saved
        /// flag alone decides it when licensed.
        /// </summary>
        private void Security_Mscfg_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                Security_Mscfg_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyMscfgb;
            }
            else
            {
                Security_Mscfg_CheckBox.IsChecked = false;
            }
        }

        private void Security_Pfold_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (CommonData.IsLicensed == false)
            {
                new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                Security_Pfold_CheckBox.IsChecked = Security_Pfold_CheckBox.IsChecked != null && (bool)Security_Pfold_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPfoldb = (bool)Security_Pfold_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_Pfold_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                Security_Pfold_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPfoldb;
            }
            else
            {
                Security_Pfold_CheckBox.IsChecked = false;
            }
        }

        private void Security_CmdPo_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            string security_str;

            if (Security_CmdPo_CheckBox.IsChecked == true)
            {
                if (CommonData.IsLicensed)
                {
                    security_str = "netstat.exe";
                }
                else
                {
                    new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                    security_str = "";
                }
            }
            else
            {
                security_str = "3netstat.exe";
            }

            if (security_str != "")
            {
                if (Security.Security_psecurity_run(security_str))
                {
                    Security_CmdPo_CheckBox.IsChecked = Security_CmdPo_CheckBox.IsChecked != null && (bool)Security_CmdPo_CheckBox.IsChecked != true;
                }
            }
            else
            {
                Security_CmdPo_CheckBox.IsChecked = Security_CmdPo_CheckBox.IsChecked != null && (bool)Security_CmdPo_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyCmdPob = (bool)Security_CmdPo_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_Runwi_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            string security_str;

            if (Security_Runwi_CheckBox.IsChecked == true)
            {
                if (CommonData.IsLicensed)
                {
                    security_str = "explorer.exe";
                }
                else
                {
                    new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                    security_str = "";
                }
            }
            else
            {
                security_str = "3explorer.exe";
            }

            if (security_str != "")
            {
                if (Security.Security_psecurity_run(security_str))
                {
                    Security_Runwi_CheckBox.IsChecked = Security_Runwi_CheckBox.IsChecked != null && (bool)Security_Runwi_CheckBox.IsChecked != true;
                }
            }
            else
            {
                Security_Runwi_CheckBox.IsChecked = Security_Runwi_CheckBox.IsChecked != null && (bool)Security_Runwi_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRunwib = (bool)Security_Runwi_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_Powes_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            if (CommonData.IsLicensed == false)
            {
                new MessageBox { kind_msgs = "알림", main_msgs = Properties.Resources.freengmsg }.ShowDialog();
                Security_Powes_CheckBox.IsChecked = Security_Powes_CheckBox.IsChecked != null && (bool)Security_Powes_CheckBox.IsChecked != true;
            }

            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPowesb = (bool)Security_Powes_CheckBox.IsChecked;
            Security_CheckBox_Follow_Items();
        }

        private void Security_Powes_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                Security_Powes_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyPowesb;
            }
            else
            {
                Security_Powes_CheckBox.IsChecked = false;
            }
        }

        private void Security_Runwi_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                if ((int?)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", @"C:\Windows\explorer.exe", 0) == 1)
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRunwib = true;
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = true;
                }
                else
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRunwib = false;
                }

                Security_Runwi_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyRunwib;
            }
            else
            {
                Security_Runwi_CheckBox.IsChecked = false;
            }
        }

        private void Security_CmdPo_CheckBox_Initialized(object sender, EventArgs e)
        {
            if (CommonData.IsLicensed)
            {
                int? value = (int?)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers", @"C:\Windows\System32\netstat.exe", 0);

                // For netstat, either 1 or 2 in the Layers value counts as set. The other
                // registry-backed items accept only 1.
                if (value == 1 || value == 2)
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyCmdPob = true;
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Safetyb = true;
                }
                else
                {
                    AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyCmdPob = false;
                }

                Security_CmdPo_CheckBox.IsChecked = AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.SafetyCmdPob;
            }
            else
            {
                Security_CmdPo_CheckBox.IsChecked = false;
            }
        }

        /// <summary>
        /// The selected text is scaled by 1000 before saving, so "5" is stored as 5000.
        /// Convert.ToInt32 rounds to even, so "1.0005" gives 1000.5 and is stored as 1000. Text
        /// that is not a number throws, and values above int.MaxValue / 1000 overflow the
        /// conversion.
        /// </summary>
        private void PCLocktime_ListBoxItem_DropDownClosed(object sender, EventArgs e)
        {
            double PCLock_Settime = Convert.ToDouble(PCLocktime_ListBoxItem.SelectionBoxItem.ToString());

            PCLock_Settime *= 1000;
            AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Pclocktimel = (ulong)Convert.ToInt32(PCLock_Settime);
        }

        private void PCLocktime_ListBoxItem_Initialized(object sender, EventArgs e)
        {

        }

        private void PCLocktime_ListBoxItem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void PCLocktime_ListBoxItem_Loaded(object sender, RoutedEventArgs e)
        {
            // Integer division reverses the scaling on load, so 5500 is shown as "5". Any part
            // below 1000 is lost from the display but kept in the profile until the next
            // selection.
            PCLocktime_ListBoxItem.Text = (AppSettings.appSettings[CommonData.FocussedProfile][0].Generalsettingr.Pclocktimel /1000).ToString();
        }
    }
}
