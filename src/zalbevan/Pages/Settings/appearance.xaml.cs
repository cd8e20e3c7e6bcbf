using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using evvilor;

namespace zalbevan.Pages.Settings
{
    /// <summary>
    /// Interaction logic for Appearance.xaml
    /// </summary>
    public partial class Appearance : UserControl
    {

        public Appearance()
        {
            InitializeComponent();
            // Binding targets in the XAML resolve against this view model.
            DataContext = new AppearanceViewModel();
        }

        private void Themes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void Limit_Color_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void Limit_Color_Initialized(object sender, EventArgs e)
        {

        }

        private void dbsize_Loaded(object sender, RoutedEventArgs e)
        {
            // A stored limit of zero means no value was set for this profile, so it is replaced
            // with 1000 before display.
            if (AppSettings.appSettings[Navigation.AppearanceProfile][Navigation.AppearanceSlot].Generalsettingr.Dbsizel == 0)
            {
                AppSettings.appSettings[Navigation.AppearanceProfile][Navigation.AppearanceSlot].Generalsettingr.Dbsizel = 1000;
            }

            dbsize.Text = AppSettings.appSettings[Navigation.AppearanceProfile][Navigation.AppearanceSlot].Generalsettingr.Dbsizel.ToString();

        }

        private void dbsize_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The limit is parsed from the selected item's text as an unsigned integer. A cleared
            // selection, such as a stored limit that no item shows, keeps the stored limit.
            if (dbsize.SelectedValue == null)
            {
                return;
            }
            AppSettings.appSettings[Navigation.AppearanceProfile][Navigation.AppearanceSlot].Generalsettingr.Dbsizel = Convert.ToUInt32(dbsize.SelectedValue.ToString());
        }
    }
}
