using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace evvilor
{
    /// <summary>
    /// The step that Next leads to from the Kind page for a time-zone rule; Next goes on by Objctl.
    /// </summary>
    public partial class Limit_Wizard_Time : UserControl
    {
        public Limit_Wizard_Time()
        {
            InitializeComponent();
        }

        private void Limit_Wizard_Time_Load(object sender, RoutedEventArgs e)
        {
            Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault().Set_Step(Properties.Resources.Caption_Label4, 90, Properties.Resources.Next_Bottom);
        }
    }
}
