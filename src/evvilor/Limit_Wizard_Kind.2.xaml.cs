/*
 * Code-behind for the wizard page where the kind of limit is picked. Each of the two buttons
 * records a choice in the shared Settings_Wizard.Limitsettingr.Kindl and sends the host
 * Limit_Wizard's Frame1 to the matching page. On load, the page reads Kindl and Objctl to set the
 * host's caption, progress and button states. The host is looked up each time as the first open
 * Limit_Wizard.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace evvilor
{
    public partial class Limit_Wizard_Kind : UserControl
    {
        public Limit_Wizard_Kind()
        {
            InitializeComponent();
        }

        private void TimeZone_Button_Click(object sender, RoutedEventArgs e)
        {
            Limit_Wizard window = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            window.Frame1.Source = FirstFloor.ModernUI.Windows.Navigation.NavigationHelper.ToUri("/Frames/Limit_Wizard_TimeZone.xaml");
            // Loaded treats a Kindl of 1 as the TimeZone choice and highlights this button.
            // Limit_Wizard.Set_ScreenTime uses the same value to route Next to the Time page.
            Settings_Wizard.Limitsettingr.Kindl = 1;
        }

        private void Timer_Button_Click(object sender, RoutedEventArgs e)
        {
            Limit_Wizard window = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            window.Frame1.Source = FirstFloor.ModernUI.Windows.Navigation.NavigationHelper.ToUri("/Frames/Limit_Wizard_Timer.xaml");
            // This ORs the Screen flag into Kindl instead of assigning it, so any bits already set
            // are kept.
            Settings_Wizard.Limitsettingr.Kindl |= (ulong)Limit.Screen;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Limit_Wizard window = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();

            if (Settings_Wizard.Limitsettingr.Objctl == (ulong)Objective.WebSite)
            {
                window.Next_Bottom.Content = Properties.Resources.Next_Bottom;
                window.Caption_Label.Content = Properties.Resources.Caption_Label2;
                window.ProgressBar.Value = 15u;
     
            }
            else
                window.ProgressBar.Value = 16u;

      
            // A Kindl of 0 means no kind has been chosen yet, so Next stays disabled and only Back
            // can be used.
            if (Settings_Wizard.Limitsettingr.Kindl == 0)
            {
                window.Next_Bottom.IsEnabled = false;
                window.Back_bottom.IsEnabled = true;
            }
            else
            {
                window.Next_Bottom.IsEnabled = true;
                // A Kindl of exactly 1 swaps in the alternate TimeZone text. Any other nonzero
                // value swaps in the alternate Timer text and leaves Back as it was.
                if (Settings_Wizard.Limitsettingr.Kindl == 1)
                {
                    TimeZone_Button.Content = Properties.Resources.TimeZone_ButtonC;
                    Timer_Button.Content = Properties.Resources.Timer_Button;
                    window.Back_bottom.IsEnabled = true;
                }
                else
                {
                    TimeZone_Button.Content = Properties.Resources.TimeZone_Button;
                    Timer_Button.Content = Properties.Resources.Timer_ButtonC;
                }
            }
        }
    }


}
