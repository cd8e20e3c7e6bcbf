// Stand-in for ModernUI's AppearanceManager: keeps the accent colour and the theme in the
// application's resources, where ModernWindow picks them up.
using System;
using System.Windows;
using System.Windows.Media;

namespace FirstFloor.ModernUI.Presentation
{
    public class AppearanceManager
    {
        public static readonly Uri DarkThemeSource = new Uri("/FirstFloor.ModernUI;component/Themes/ModernUI.Dark.xaml", UriKind.Relative);
        public static readonly Uri LightThemeSource = new Uri("/FirstFloor.ModernUI;component/Themes/ModernUI.Light.xaml", UriKind.Relative);

        public static AppearanceManager Current { get; } = new AppearanceManager();

        private Color accentColor = SystemColors.HighlightColor;
        private ResourceDictionary theme;

        public Color AccentColor
        {
            get { return accentColor; }
            set
            {
                accentColor = value;
                Application.Current.Resources["Accent"] = new SolidColorBrush(value);
            }
        }

        public Uri ThemeSource
        {
            get { return theme?.Source; }
            set
            {
                var dictionary = new ResourceDictionary { Source = value };
                Application.Current.Resources.MergedDictionaries.Remove(theme);
                Application.Current.Resources.MergedDictionaries.Add(dictionary);
                theme = dictionary;
            }
        }
    }
}
