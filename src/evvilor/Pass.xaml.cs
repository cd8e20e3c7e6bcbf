/*
 * A WPF window that lets the user set a password twice, with an optional hint, or skip setting
 * one. Each password field has a masked PasswordBox and a plain-text twin, and a label swaps which
 * one is visible, copying the value across. On confirm, matching entries are stored as a SHA-256
 * hash with the hint in AppSettings.appSettings[1][0], logging is turned off, and the Limit window
 * opens. Closing the window any other way disposes the tray icon and shuts the application down.
 */
namespace evvilor
{
    using FirstFloor.ModernUI.Windows.Controls;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class Pass : ModernWindow
    {
        /// <summary>
        /// Set only after a successful confirm, so the Closing handler knows this window closed
        /// itself and must not end the application.
        /// </summary>
        private bool Continue;

        public Pass()
        {
            this.InitializeComponent();
        }

        private void Comp_Button_Click(object sender, RoutedEventArgs e)
        {
            // The hidden box of a pair may be stale, so it is refreshed from the visible
            // plain-text twin before comparing. For example, unmasked "abc" is copied into the
            // PasswordBox first.
            if (this.Pass_TextBox.Visibility == Visibility.Hidden)
            {
                this.Pass_TextBox.Password = this.Pass_TextBox_Unmask.Text;
            }
            if (this.Pass_Confirm_TextBox.Visibility == Visibility.Hidden)
            {
                this.Pass_Confirm_TextBox.Password = this.Pass_Confirm_TextBox_Unmask.Text;
            }
            if (this.Pass_TextBox.Password == this.Pass_Confirm_TextBox.Password)
            {
                // An empty hint with a nonempty password gets a generated masked hint, which is
                // shown to the user. An empty password, as on the skip path, keeps the hint empty.
                if (this.PassHint_TextBox.Text == "")
                {
                    if (this.Pass_TextBox.Password.Length != 0)
                    {
                        this.PassHint_TextBox.Text = Common.MaskPassword(this.Pass_TextBox.Password);
                        new MessageBox { kind_msgs = StringDecoder.Decode(37465), main_msgs = evvilor.Properties.Resources.newpasschgmsgadd + StringDecoder.Decode(37471) + this.PassHint_TextBox.Text }.ShowDialog();
                    }
                }
                // Set before Close runs so the Closing handler sees it.
                this.Continue = true;
                if (Thread.CurrentThread.CurrentCulture.Name == StringDecoder.Decode(37455))
                {
                    AppSettings.appSettings[1][0].Generalsettingr.Lang = StringDecoder.Decode(37493);
                }
                AppSettings.appSettings[1][0].Generalsettingr.Hints = this.PassHint_TextBox.Text;
                AppSettings.appSettings[1][0].Generalsettingr.Passs = Common.getSHA256(this.Pass_TextBox.Password);
                AppSettings.appSettings[1][0].Generalsettingr.Logenableb = false;
                AppSettings.appSettings[1][0].Generalsettingr.Logperiodi = 0;
                new Limit().Show();
                base.Close();
            }
            else
            {
                new MessageBox { kind_msgs = "Ошибка", main_msgs = evvilor.Properties.Resources.passnotmatch }.ShowDialog();
            }
        }

        /// <summary>
        /// Fires for every close, including the one from a successful confirm, so it acts only when
        /// Continue is still false.
        /// </summary>
        private void Pass_Copyrights_Closing(object sender, CancelEventArgs e)
        {
            if (!this.Continue)
            {
                Common.MyNotifyIconWrapper.Dispose();
                Application.Current.Shutdown();
            }
        }

        private void Pass_Copyrights_Loaded(object sender, RoutedEventArgs e)
        {
            this.Pass_TextBox.Focus();
        }

        private void reset_label_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Clearing all five fields makes both passwords equal and empty, so the confirm handler
        /// always takes its success branch. The null arguments are never read there.
        /// </summary>
        private void skip_label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Pass_TextBox.Password = "";
            this.Pass_Confirm_TextBox.Password = "";
            this.Pass_TextBox_Unmask.Text = "";
            this.Pass_Confirm_TextBox_Unmask.Text = "";
            this.PassHint_TextBox.Text = "";
            this.Comp_Button_Click(null, null);
        }

        /// <summary>
        /// Masks whichever box is visible, since the hidden one may not hold the latest text.
        /// </summary>
        private void showhint_Button_Click(object sender, RoutedEventArgs e)
        {
            if (this.Pass_TextBox.Visibility == Visibility.Visible)
            {
                this.PassHint_TextBox.Text = Common.MaskPassword(this.Pass_TextBox.Password);
            }
            else
            {
                this.PassHint_TextBox.Text = Common.MaskPassword(this.Pass_TextBox_Unmask.Text);
            }
        }

        /// <summary>
        /// The value is copied into the box being shown before the swap, so typed text survives
        /// toggling in either direction.
        /// </summary>
        private void viewpass_label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.Pass_TextBox.Visibility == Visibility.Visible)
            {
                this.Pass_TextBox_Unmask.Text = this.Pass_TextBox.Password;
                this.Pass_TextBox.Visibility = Visibility.Hidden;
                this.Pass_TextBox_Unmask.Visibility = Visibility.Visible;
            }
            else
            {
                this.Pass_TextBox.Password = this.Pass_TextBox_Unmask.Text;
                this.Pass_TextBox.Visibility = Visibility.Visible;
                this.Pass_TextBox_Unmask.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Works the same way as the first toggle, but for the confirmation pair.
        /// </summary>
        private void viewpass_Confirm_label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.Pass_Confirm_TextBox.Visibility == Visibility.Visible)
            {
                this.Pass_Confirm_TextBox_Unmask.Text = this.Pass_Confirm_TextBox.Password;
                this.Pass_Confirm_TextBox.Visibility = Visibility.Hidden;
                this.Pass_Confirm_TextBox_Unmask.Visibility = Visibility.Visible;
            }
            else
            {
                this.Pass_Confirm_TextBox.Password = this.Pass_Confirm_TextBox_Unmask.Text;
                this.Pass_Confirm_TextBox.Visibility = Visibility.Visible;
                this.Pass_Confirm_TextBox_Unmask.Visibility = Visibility.Hidden;
            }
        }
    }
}
