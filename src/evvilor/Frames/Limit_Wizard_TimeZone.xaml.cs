using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace evvilor
{
    /// <summary>
    /// The last step of a time-zone rule: a check box an hour, each a bit of Tzbml.
    /// </summary>
    public partial class Limit_Wizard_TimeZone : UserControl
    {
        public Limit_Wizard_TimeZone()
        {
            InitializeComponent();
        }

        private void Limit_Wizard_TimeZone_Load(object sender, RoutedEventArgs e)
        {
            Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault().Set_Step(Properties.Resources.Caption_Label3tz, 100, Properties.Resources.Cmp_Bottom);

            Hour_Grid.Children.Clear();
            for (int hour = 0; hour < 24; hour++)
            {
                ulong bit = 1UL << hour;
                CheckBox box = new CheckBox { Content = hour + Properties.Resources.hour, IsChecked = (Settings_Wizard.Limitsettingr.Tzbml & bit) != 0 };
                box.Click += (checkbox, args) => Settings_Wizard.Limitsettingr.Tzbml ^= bit;
                Hour_Grid.Children.Add(box);
            }
        }
    }
}
