using System;
using System.Windows;
using FirstFloor.ModernUI.Windows.Controls;

namespace evvilor
{
    /// <summary>
    /// The program's own message box: kind_msgs is its title and main_msgs its text; yesdspb
    /// shows Yes beside Cancel, and yesb holds the answer once ShowDialog returns.
    /// </summary>
    public class MessageBox : ModernWindow
    {
        public string kind_msgs;
        public string main_msgs;
        public bool yesdspb;
        public bool yesb;

        public MessageBox()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }

        /// <summary>
        /// The page reads the fields above as it is made, so it is made only when the box is
        /// shown, after the caller has set them.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            Content = new MessageBoxBasicPage();
        }
    }
}
