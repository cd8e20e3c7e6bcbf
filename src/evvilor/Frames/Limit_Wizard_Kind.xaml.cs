/*
 * Second page of the limit wizard: it reads the shared Settings_Wizard.Limitsettingr state to set
 * up the host Limit_Wizard window's caption, progress bar and Back/Next buttons, and shows which
 * of its two choices is recorded. Each choice button writes Kindl and then loads its own page into
 * the host's Frame1.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Microsoft.Win32;
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Windows.Navigation;

namespace evvilor
{
    public partial class Limit_Wizard_Kind : UserControl
    {

        public Limit_Wizard_Kind()
        {
            InitializeComponent();
        }

        //--------------------------------------------

        private void Limit_Wizard_Kind_Load(object sender, RoutedEventArgs e)
        {
            // Needs a Limit_Wizard window to be open; with none, FirstOrDefault gives null and the
            // member access on the next line throws.
            var limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.Caption_Label.Content = evvilor.Properties.Resources.Caption_Label2;
            limit_Wizard.Next_Bottom.Content = evvilor.Properties.Resources.Next_Bottom;
            // Objctl 3 is the code the Browser button on the object page stores; in that case the
            // bar shows empty instead of at 85.
            if (Settings_Wizard.Limitsettingr.Objctl == 3)
            {
                limit_Wizard.ProgressBar.Value = 0;
            }
            else
            {
                limit_Wizard.ProgressBar.Value = 85;
            }

            // Kindl 0 means no choice yet, so Next stays off until one of the two buttons has been
            // pressed.
            if (Settings_Wizard.Limitsettingr.Kindl == 0)
            {
                limit_Wizard.Back_bottom.IsEnabled = true;
                limit_Wizard.Next_Bottom.IsEnabled = false;
                TimeZone_Button.DataContext = new { Text = evvilor.Properties.Resources.TimeZone_Button };
                Timer_Button.DataContext = new { Text = evvilor.Properties.Resources.Timer_Button };
                return;
            }
            limit_Wizard.Next_Bottom.IsEnabled = true;
            limit_Wizard.Back_bottom.IsEnabled = true;
            // Any nonzero value other than 1 marks the Timer button, for example 2 or 3.
            if (Settings_Wizard.Limitsettingr.Kindl != 1)
            {
                TimeZone_Button.DataContext = new { Text = evvilor.Properties.Resources.TimeZone_Button };
                Timer_Button.DataContext = new { Text = evvilor.Properties.Resources.Timer_ButtonC };
                return;
            }
            TimeZone_Button.DataContext = new { Text = evvilor.Properties.Resources.TimeZone_ButtonC };
            Timer_Button.DataContext = new { Text = evvilor.Properties.Resources.Timer_Button };
        }

        //--------------------------------------------

        private void TimeZone_Button_Click(object sender, RoutedEventArgs e)
        {
            var limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_TimeZone.xaml");
            Settings_Wizard.Limitsettingr.Kindl = 0x1;
        }
        private void Timer_Button_Click(object sender, RoutedEventArgs e)
        {
            var limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Timer.xaml");
            // ORs in 2 instead of assigning: from 0 this gives 2 and from 1 it gives 3. Neither
            // equals 1, so on the next load the Timer button gets its resource ending in C.
            Settings_Wizard.Limitsettingr.Kindl |= 2;
        }

        //--------------------------------------------
    }
}
