using System.Globalization;
using System.Threading;

namespace evvilor
{
    /// <summary>
    /// Switches the language of the program's resources.
    /// </summary>
    public class ResourceService
    {
        public static ResourceService Current { get; } = new ResourceService();

        public void ChangeCulture(string name)
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(name);
            Properties.Resources.Culture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
