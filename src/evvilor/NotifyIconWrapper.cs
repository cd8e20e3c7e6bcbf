/*
 * Wraps a Windows Forms tray icon for a WPF application. InitializeComponent builds and shows the
 * icon, and its click and balloon-click events bring forward any open WPF window with a fixed
 * title. ToastDsp shows a balloon message, and Dispose releases the icon through the shared
 * container.
 */
namespace evvilor {
    public class NotifyIconWrapper : System.ComponentModel.Component {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        public NotifyIconWrapper() {
            this.InitializeComponent();
        }
        public NotifyIconWrapper(System.ComponentModel.IContainer container) {
            // Registering with the container lets the container's owner dispose this wrapper.
            container.Add(this);
            this.InitializeComponent();
        }
        public void ToastDsp(string mesg) {
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.Text = evvilor.Properties.Resources.Title;
            // Removing the handler before adding it keeps one subscription, so repeated ToastDsp
            // calls don't make one balloon click run ShowMainWindow several times.
            this.notifyIcon.BalloonTipClicked -= new System.EventHandler(this.NotifyIcon_BalloonTipClicked);
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.NotifyIcon_BalloonTipClicked);
            this.notifyIcon.BalloonTipTitle = evvilor.Properties.Resources.BalloonTipTitle;
            this.notifyIcon.BalloonTipText = mesg;
            // Empty or null messages update the text but show no balloon.
            if (!string.IsNullOrEmpty(mesg)) {
                this.notifyIcon.ShowBalloonTip(10);
            }
        }
        private void NotifyIcon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        }
        private void NotifyIcon_BalloonTipClicked(object sender, System.EventArgs e) {
            this.ShowMainWindow();
        }
        private void ShowMainWindow() {
            foreach (System.Windows.Window wind in System.Windows.Application.Current.Windows) {
                // The title must match exactly; every matching window is restored, not just the
                // first.
                if (wind.Title.Equals("TPQTとは")) {
                    if ((wind != null)) {
                        wind.Show();
                        wind.WindowState = System.Windows.WindowState.Normal;
                        // Setting Topmost to false first ensures the true assignment is a real
                        // change that lifts the window.
                        wind.Topmost = false;
                        wind.Topmost = true;
                        wind.Visibility = System.Windows.Visibility.Visible;
                    }
                }
            }
        }
        private void NotifyIcon_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.ShowMainWindow();
        }
        private void NotifyIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
            this.notifyIcon.Text = evvilor.Properties.Resources.Title;
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The icon is created inside components, so disposing components in Dispose also removes
        /// the tray icon.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyIconWrapper));
            this.components = new System.ComponentModel.Container();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseClick);
            this.notifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseMove);
        }
    }
}
