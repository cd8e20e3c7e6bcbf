/*
 * Hosts the limit wizard as a window whose Frame1 shows one page at a time. The Next and Back
 * handlers map the current page path to the following or preceding page. After the Kind page,
 * routing depends on Kindl; after the Day or Time page, it depends on Objctl. Both values are read
 * from the shared Settings_Wizard.Limitsettingr. The wizard ends by closing the window after
 * setting Limitsettingr.Validb: true when finished through Next, false when cancelled.
 */
using FirstFloor.ModernUI.Windows.Controls;
using FirstFloor.ModernUI.Windows.Navigation;
using System;
using System.Windows;
using System.Windows.Controls;
using static evvilor.Settings_Wizard;

namespace evvilor
{
    public partial class Limit_Wizard : ModernWindow
    {
        public Limit_Wizard()
        {
            InitializeComponent();  

            Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Start.xaml");
            // Progress starts at 4 here. The Kind page raises it to 15 or 16 when it loads.
            ProgressBar.Value = 4u;
        }

        private void Frame1_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {

        }

        private void Next_Bottom_Click(object sender, RoutedEventArgs e)
        {
            // The path is normalized to exactly one leading slash so it matches the literals below
            // whether Source was set with or without one. For example,
            // "Frames/Limit_Wizard_Kind.xaml" becomes "/Frames/Limit_Wizard_Kind.xaml". A page not
            // listed below leaves Next with no effect.
            string page = "/" + Frame1.Source.OriginalString.TrimStart('/');
      

                if (page == "/Frames/Limit_Wizard_Start.xaml")
                {
                    Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Kind.xaml");
                    return;

                }

                if (page == "/Frames/Limit_Wizard_Kind.xaml")
                {
                    Set_ScreenTime();
                    return;

                }

                if (page == "/Frames/Limit_Wizard_Day.xaml")
                {
                    Set_Page();
                    return;

                }

                if (page == "/Frames/Limit_Wizard_Time.xaml")
                {
                    Set_Page();
                    return;

                }

                // TimeZone and Timer are the final steps, so Next marks the settings valid and
                // closes the window.
                if (page == "/Frames/Limit_Wizard_TimeZone.xaml")
                {
                    Limitsettingr.Validb = true;
                    Close();
                    return;

                }

                if (page == "/Frames/Limit_Wizard_Timer.xaml")
                {
                    Limitsettingr.Validb = true;
                    Close();
                    return;
                }

        }


        void Set_Page()
        {
            // An Objctl of 0 leads to the TimeZone page and 1 leads to the Timer page. A value of
            // 2 finishes the wizard at once. Any other value leaves the current page showing.
            switch (Limitsettingr.Objctl)
            {
                case 0:
                    Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_TimeZone.xaml");
                    break;
                case 1:
                    Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Timer.xaml");
                    break;
                case 2:
                    Limitsettingr.Validb = true;
                    Close();
                    break;
            }
        }

        void Set_ScreenTime()
        {
            // Only a Kindl of exactly 1 goes to the Time page; every other value goes to the Day
            // page.
            if(Limitsettingr.Kindl == 1)
            {
                Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Time.xaml");
            }
            else
                Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Day.xaml");
        }

        private void Close_Bottom(object sender, RoutedEventArgs e)
        {
            // Cancel clears Validb, the flag that Next sets before a normal close.
            Limitsettingr.Validb = false;
            Close();
        }

        private void Back_bottom_Click(object sender, RoutedEventArgs e)
        {

            // This uses the same normalization as Next. Back from TimeZone or Timer reuses
            // Set_ScreenTime to return to whichever Time or Day page Kindl selects. Back from
            // Start, or from an unlisted page, does nothing.
            string page = "/" + Frame1.Source.OriginalString.TrimStart('/');

            if (page == "/Frames/Limit_Wizard_Kind.xaml")
            {
                Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Start.xaml");
                return;

            }

            if (page == "/Frames/Limit_Wizard_TimeZone.xaml")
            {
                Set_ScreenTime();
                return;

            }

            if (page == "/Frames/Limit_Wizard_Timer.xaml")
            {
                Set_ScreenTime();
                return;

            }

            if (page == "/Frames/Limit_Wizard_Day.xaml")
            {
                Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Kind.xaml");
                return;
            }

            if(page == "/Frames/Limit_Wizard_Time.xaml")
            {
                Frame1.Source = NavigationHelper.ToUri("/Frames/Limit_Wizard_Kind.xaml");
                return;
            }

        }

        /// <summary>
        /// Shows a step after the Kind page: its caption, its progress and the text of Next, with
        /// both Next and Back enabled.
        /// </summary>
        internal void Set_Step(string caption, double progress, string next)
        {
            Caption_Label.Content = caption;
            ProgressBar.Value = progress;
            Next_Bottom.Content = next;
            Next_Bottom.IsEnabled = true;
            Back_bottom.IsEnabled = true;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }
    }
}
