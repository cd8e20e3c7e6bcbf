using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace evvilor
{
    /// <summary>
    /// The last step of a timer rule: the minutes allowed, kept in Alltimerl.
    /// </summary>
    public partial class Limit_Wizard_Timer : UserControl
    {
        public Limit_Wizard_Timer()
        {
            InitializeComponent();
        }

        private void Limit_Wizard_Timer_Load(object sender, RoutedEventArgs e)
        {
            Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault().Set_Step(Properties.Resources.Caption_Label3tm, 100, Properties.Resources.Cmp_Bottom);
            Minutes_ComboBox.SelectedItem = Settings_Wizard.Limitsettingr.Alltimerl.ToString();
        }

        private void Minutes_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Settings_Wizard.Limitsettingr.Alltimerl = ulong.Parse((string)Minutes_ComboBox.SelectedItem);
        }
    }
}
