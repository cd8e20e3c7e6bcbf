/*
 * First page of the limit wizard, where one of four objects is picked. On load it resets the host
 * Limit_Wizard window's progress bar and caption. It then reads the shared
 * Settings_Wizard.Limitsettingr.Objctl to decide whether Next is enabled and which button gets its
 * resource variant ending in C. Each of the four click handlers stores a code from 1 to 4 in
 * Objctl and calls Limit_Wizard_Stage, which loads the kind page into the host's Frame1. That page
 * reads the same value to set its progress bar.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Microsoft.Win32;
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Windows.Navigation;

namespace evvilor
{
    public partial class Limit_Wizard_Object : UserControl
    {

        public Limit_Wizard_Object()
        {
            InitializeComponent();
        }

        //--------------------------------------------

        private void Limit_Wizard_Object_Load(object sender, RoutedEventArgs e)
        {
            // This is the same lookup the kind page uses: the first open Limit_Wizard window,
            // which must exist for the member accesses below.
            var limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.ProgressBar.Value = 0;
            limit_Wizard.Caption_Label.Content = evvilor.Properties.Resources.Caption_Label1;
            limit_Wizard.Next_Bottom.Content = evvilor.Properties.Resources.Next_Bottom;
            // Objctl 0 means nothing has been picked yet, so both Back and Next are disabled and
            // every button shows its plain text.
            if (Settings_Wizard.Limitsettingr.Objctl == 0)
            {
                limit_Wizard.Back_bottom.IsEnabled = false;
                limit_Wizard.Next_Bottom.IsEnabled = false;
                Computer_Button.DataContext = new { Text = evvilor.Properties.Resources.Computer_Button };
                Application_Button.DataContext = new { Text = evvilor.Properties.Resources.Application_Button };
                Browser_Button.DataContext = new { Text = evvilor.Properties.Resources.Browser_Button };
                Internet_Button.DataContext = new { Text = evvilor.Properties.Resources.Internet_Button };
                return;
            }
            limit_Wizard.Next_Bottom.IsEnabled = true;
            // Back is disabled in both branches of this method; only Next depends on whether a
            // choice exists.
            limit_Wizard.Back_bottom.IsEnabled = false;
            // Subtracting 1 maps the codes 1 to 4 onto cases 0 to 3. For example, Objctl 3 gives
            // case 2, which marks the Browser button. Any other value reaches default and leaves
            // the four buttons' DataContext unset.
            switch (Settings_Wizard.Limitsettingr.Objctl - 1)
            {
                case 0:
                    Computer_Button.DataContext = new { Text = evvilor.Properties.Resources.Computer_ButtonC };
                    Application_Button.DataContext = new { Text = evvilor.Properties.Resources.Application_Button };
                    Browser_Button.DataContext = new { Text = evvilor.Properties.Resources.Browser_Button };
                    Internet_Button.DataContext = new { Text = evvilor.Properties.Resources.Internet_Button };
                    return;
                case 1:
                    Computer_Button.DataContext = new { Text = evvilor.Properties.Resources.Computer_Button };
                    Application_Button.DataContext = new { Text = evvilor.Properties.Resources.Application_ButtonC };
                    Browser_Button.DataContext = new { Text = evvilor.Properties.Resources.Browser_Button };
                    Internet_Button.DataContext = new { Text = evvilor.Properties.Resources.Internet_Button };
                    return;
                case 2:
                    Computer_Button.DataContext = new { Text = evvilor.Properties.Resources.Computer_Button };
                    Application_Button.DataContext = new { Text = evvilor.Properties.Resources.Application_Button };
                    Browser_Button.DataContext = new { Text = evvilor.Properties.Resources.Browser_ButtonC };
                    Internet_Button.DataContext = new { Text = evvilor.Properties.Resources.Internet_Button };
                    return;
                case 3:
                    Computer_Button.DataContext = new { Text = evvilor.Properties.Resources.Computer_Button };
                    Application_Button.DataContext = new { Text = evvilor.Properties.Resources.Application_Button };
                    Browser_Button.DataContext = new { Text = evvilor.Properties.Resources.Browser_Button };
                    Internet_Button.DataContext = new { Text = evvilor.Properties.Resources.Internet_ButtonC };
                    return;
                default:
                    return;
            }
        }

        //--------------------------------------------

        private void Computer_Button_Click(object sender, RoutedEventArgs e)
        {
            // Each handler sets its code before calling Limit_Wizard_Stage, so the value is in
            // place ahead of the navigation.
            Settings_Wizard.Limitsettingr.Objctl = 1;
            Limit_Wizard_Stage();
        }

        private void Application_Button_Click(object sender, RoutedEventArgs e)
        {

            Settings_Wizard.Limitsettingr.Objctl = 2;
            Limit_Wizard_Stage();
        }

        private void Browser_Button_Click(object sender, RoutedEventArgs e)
        {

            Settings_Wizard.Limitsettingr.Objctl = 3;
            Limit_Wizard_Stage();
        }

        /// <summary>
        /// All four handlers share this method: it points the host window's frame at the kind page,
        /// which reads Objctl and Kindl when it loads.
        /// </summary>
        private void Limit_Wizard_Stage()
        {
            var limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Kind.xaml");
        }

        private void Internet_Button_Click(object sender, RoutedEventArgs e)
        {
            Settings_Wizard.Limitsettingr.Objctl = 4;
            Limit_Wizard_Stage();
        }


        //--------------------------------------------
    }
}
