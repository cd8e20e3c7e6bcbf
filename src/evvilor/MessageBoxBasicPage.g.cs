namespace evvilor {
    public class MessageBoxBasicPage : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        internal System.Windows.Controls.Label Kind_Label;
        internal System.Windows.Controls.TextBlock Main_Label;
        internal System.Windows.Controls.Button OK_Button;
        internal System.Windows.Controls.Button Yes_Button;
        private bool _contentLoaded;
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/evvilor;v2.0.0;component/messageboxbasicpage.xaml", System.UriKind.Relative);
            #line 1 "..\..\MessageBoxBasicPage.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            #line default
            #line hidden
        }
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId) {
            case 1:
            this.Kind_Label = ((System.Windows.Controls.Label)(target));
            return;
            case 2:
            this.Main_Label = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 3:
            this.OK_Button = ((System.Windows.Controls.Button)(target));
            
            #line 100 "..\..\MessageBoxBasicPage.xaml"
            this.OK_Button.Click += new System.Windows.RoutedEventHandler(this.OK_Button_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            this.Yes_Button = ((System.Windows.Controls.Button)(target));
            
            #line 104 "..\..\MessageBoxBasicPage.xaml"
            this.Yes_Button.Loaded += new System.Windows.RoutedEventHandler(this.Yes_Button_Loaded);
            
            #line default
            #line hidden
            
            #line 112 "..\..\MessageBoxBasicPage.xaml"
            this.Yes_Button.Click += new System.Windows.RoutedEventHandler(this.Yes_Button_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
        public MessageBoxBasicPage() {
            MessageBox msgBox;
            this.InitializeComponent();
            #line 25 "..\..\MessageBoxBasicPage.xaml"
            msgBox = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MessageBox>(System.Windows.Application.Current.Windows));

            #line default
            #line hidden
            
            #line 26 "..\..\MessageBoxBasicPage.xaml"
            msgBox.Title = msgBox.kind_msgs;

            #line default
            #line hidden
            
            #line 27 "..\..\MessageBoxBasicPage.xaml"
            this.Main_Label.Text = msgBox.main_msgs;

            #line default
            #line hidden
        }
        private void OK_Button_Click(object sender, System.Windows.RoutedEventArgs e) {
            #line 31 "..\..\MessageBoxBasicPage.xaml"
            MessageBox msgBox = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MessageBox>(System.Windows.Application.Current.Windows));

            #line default
            #line hidden
            
            #line 32 "..\..\MessageBoxBasicPage.xaml"
            msgBox.yesb = false;

            #line default
            #line hidden
            
            #line 33 "..\..\MessageBoxBasicPage.xaml"
            msgBox.Close();

            #line default
            #line hidden
        }
        private void Yes_Button_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            #line 35 "..\..\MessageBoxBasicPage.xaml"
            bool yesdspb = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MessageBox>(System.Windows.Application.Current.Windows)).yesdspb;

            #line default
            #line hidden
            
            #line 36 "..\..\MessageBoxBasicPage.xaml"
            if (yesdspb)
            {
                this.OK_Button.Content = evvilor.Properties.Resources.MessageBoxButton_Cancel;

                #line default
                #line hidden
                
                #line 38 "..\..\MessageBoxBasicPage.xaml"
                this.Yes_Button.Visibility = System.Windows.Visibility.Visible;

                #line default
                #line hidden
            }
            else {
                this.Yes_Button.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        private void Yes_Button_Click(object sender, System.Windows.RoutedEventArgs e) {
            #line 48 "..\..\MessageBoxBasicPage.xaml"
            MessageBox msgBox = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<MessageBox>(System.Windows.Application.Current.Windows));

            #line default
            #line hidden
            
            #line 49 "..\..\MessageBoxBasicPage.xaml"
            msgBox.yesb = true;

            #line default
            #line hidden
            
            #line 50 "..\..\MessageBoxBasicPage.xaml"
            msgBox.Close();

            #line default
            #line hidden
        }
    }
}
