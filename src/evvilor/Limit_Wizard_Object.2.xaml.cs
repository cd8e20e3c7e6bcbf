/*
 * A wizard step where the user picks what a limit targets: computer, application or browser. Each
 * button stores its choice in the shared Settings_Wizard.Limitsettingr.Objctl field, then points
 * the frame of the first open Limit_Wizard window at the context step. When loaded, the page
 * resets that window's progress bar, caption and Next text. It enables Next only once a choice is
 * stored and marks the chosen button.
 */
using FirstFloor.ModernUI.Windows;
using FirstFloor.ModernUI.Windows.Navigation;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace evvilor
{
    public partial class Limit_Wizard_Object : UserControl
    {
        public Limit_Wizard_Object()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All three click handlers set Objctl before navigating, so the context step can read the
        /// chosen target from the shared settings.
        /// </summary>
        private void Computer_Button_Click(object sender, RoutedEventArgs e)
        {
            Settings_Wizard.Limitsettingr.Objctl = (ulong)EnumValue.Computer;
            Navigate_Limit_Wizard_Context();
        }

        private void Application_Button_Click(object sender, RoutedEventArgs e)
        {
            Settings_Wizard.Limitsettingr.Objctl = (ulong)EnumValue.Application;
            Navigate_Limit_Wizard_Context();
        }

        private void Browser_Button_Click(object sender, RoutedEventArgs e)
        {
            Settings_Wizard.Limitsettingr.Objctl = (ulong)EnumValue.Browser;
            Navigate_Limit_Wizard_Context();
        }

        /// <summary>
        /// The host window is found among the application's open windows rather than passed in, so
        /// this control relies on a Limit_Wizard being open.
        /// </summary>
        private void Navigate_Limit_Wizard_Context()
        {
            Limit_Wizard limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            limit_Wizard.Frame1.Source = NavigationHelper.ToUri("Limit_Wizard_Context.xaml");
        }

        /// <summary>
        /// The progress bar is set to the Clear value, and Back is disabled in both branches below.
        /// </summary>
        private void Limit_Wizard_Loaded(object sender, RoutedEventArgs e)
        {
            Limit_Wizard limit_Wizard = Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();

            limit_Wizard.ProgressBar.Value = (int)EnumValue.Clear;
            limit_Wizard.Caption_Label.Content = Properties.Resources.Caption_Label1;
            limit_Wizard.Next_Bottom.Content = Properties.Resources.Next_Bottom;

            // Clear means no target has been chosen yet, so Next stays disabled until one of the
            // three buttons is clicked.
            if (Settings_Wizard.Limitsettingr.Objctl == (ulong)EnumValue.Clear)
            {
                limit_Wizard.Back_bottom.IsEnabled = false;
                limit_Wizard.Next_Bottom.IsEnabled = false;
            }
            else
            {
                limit_Wizard.Next_Bottom.IsEnabled = true;
                limit_Wizard.Back_bottom.IsEnabled = false;

                // On returning with a stored choice, only the chosen button gets its "C" resource
                // text. For example, Objctl equal to Browser gives Browser_ButtonC plus the plain
                // Computer and Application texts.
                switch (Settings_Wizard.Limitsettingr.Objctl)
                {
                    case (ulong)EnumValue.Computer:
                        {
                            Computer_Button.Content = Properties.Resources.Computer_ButtonC;
                            Application_Button.Content = Properties.Resources.Application_Button;
                            Browser_Button.Content = Properties.Resources.Browser_Button;
                            break;
                        }
                    case (ulong)EnumValue.Application:
                        {
                            Computer_Button.Content = Properties.Resources.Computer_Button;
                            Application_Button.Content = Properties.Resources.Application_ButtonC;
                            Browser_Button.Content = Properties.Resources.Browser_Button;
                            break;
                        }
                    case (ulong)EnumValue.Browser:
                        {
                            Computer_Button.Content = Properties.Resources.Computer_Button;
                            Application_Button.Content = Properties.Resources.Application_Button;
                            Browser_Button.Content = Properties.Resources.Browser_ButtonC;
                            break;
                        }
                    // Any other value leaves the button contents as they are.
                    default:
                        return;
                }
            }
        }
    }
}
