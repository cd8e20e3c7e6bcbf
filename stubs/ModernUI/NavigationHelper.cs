// Stand-in for ModernUI's NavigationHelper: turns the program's page addresses into URIs.
using System;

namespace FirstFloor.ModernUI.Windows.Navigation
{
    public static class NavigationHelper
    {
        public static Uri ToUri(string uri)
        {
            return new Uri(uri, UriKind.RelativeOrAbsolute);
        }
    }
}
