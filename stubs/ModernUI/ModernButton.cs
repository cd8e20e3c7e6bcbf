// Stand-in for ModernUI's button: the program only handles its Click.
using System.Windows.Controls;

namespace FirstFloor.ModernUI.Windows.Controls
{
    public class ModernButton : Button
    {
    }
}
