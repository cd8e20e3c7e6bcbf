using System.ComponentModel;
using FirstFloor.ModernUI.Windows.Controls;

namespace evvilor
{
    /// <summary>
    /// The main window. NotifyIconWrapper finds it by its title to bring it back from the tray.
    /// </summary>
    public partial class Limit : ModernWindow
    {
        public Limit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves the settings. After Run the window only hides to the tray; any other close ends
        /// the program.
        /// </summary>
        private void Limit_Closing(object sender, CancelEventArgs e)
        {
            AppSettings.AppSettingsSave();
            if (AppEnvironment.IsRunning)
            {
                AppEnvironment.IsRunning = false;
                e.Cancel = true;
                Hide();
                Common.MyNotifyIconWrapper.ToastDsp(Properties.Resources.bgexemsg);
                return;
            }
            Common.MyNotifyIconWrapper.Dispose();
        }
    }
}
