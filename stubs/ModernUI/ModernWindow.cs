// Stand-in for ModernUI's window: a plain window whose background, text and border follow the
// theme and accent that AppearanceManager sets.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://firstfloorsoftware.com/ModernUI", "FirstFloor.ModernUI.Windows.Controls")]

namespace FirstFloor.ModernUI.Windows.Controls
{
    public class ModernWindow : Window
    {
        public ModernWindow()
        {
            SetResourceReference(BackgroundProperty, "WindowBackground");
            SetResourceReference(ForegroundProperty, "WindowText");
            SetResourceReference(BorderBrushProperty, "Accent");
        }
    }
}
