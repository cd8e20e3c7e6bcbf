/*
 * Backs a settings page that lists the limit entries of the current profile
 * (`Globals.Profile_number`) and lets the user add, change, copy, cut, paste, delete, enable and
 * reset them. Every action writes straight into
 * `AppSettings.appSettings[profile][slot].Limitsettingr` and then calls `Listlist_init`, which
 * rebuilds the rows from those slots. A `ListView` row's index is used directly as the slot index.
 * Adding and changing both go through `btn_add_onclick`, which passes the entry through the
 * `Settings_Wizard` statics and the modal `Limit_Wizard`. The week combo and the day labels choose
 * the profile: 0 to 6 follow `DayOfWeek` numbering and 7 is the all-days profile.
 */
using FirstFloor.ModernUI.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
namespace evvilor
{
    /// <summary>
    /// Limit_Setting.xaml の相互作用ロジック
    /// </summary>
    public partial class Limit_Setting : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// One-shot flag: `Listlist_init` sets it to 1 so the next `LayoutUpdated` resizes the
        /// columns once more against the new rows, and that handler then clears it to 0.
        /// </summary>
        private int lflg = 0;
        private bool _selected;


        /// <summary>
        /// Brushes built by `SetThemeBrush`: `brushMedia` marks the selected day label and
        /// `NobrushMedia` dims the others. They stay null until `SetNameColor` has run once.
        /// </summary>
        private System.Windows.Media.SolidColorBrush NobrushMedia = null;
        private System.Windows.Media.SolidColorBrush brushMedia = null;
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public Limit_Setting()
        {
            InitializeComponent();
            // Routes the standard Copy, Cut, Paste and Delete commands to this control's handlers,
            // so both keyboard shortcuts and menu items bound to those commands act on the
            // selected row.
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Copy, this.meun_copy));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Cut, this.Listlimitview_cut));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Paste, this.meun_paste));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Delete, this.Listlimitview_delete));
        }

        /// <summary>
        /// Row model for the list. `Selected` feeds the row's three-state check box from the slot's
        /// `Validb`, and `items1` to `items3` hold the three strings returned by
        /// `Settings_Operation.SetListViewData`.
        /// </summary>
        public class ListViewItems
        {
            private System.Nullable<bool> _selected;

            public System.Nullable<bool> Selected
            {
                get { return _selected; }
                set { _selected = value; }
            }
            private String _items1;

            public String items1
            {
                get { return _items1; }
                set { _items1 = value; }
            }

            private String _items2;

            public String items2
            {
                get { return _items2; }
                set { _items2 = value; }
            }

            private String _items3;

            public String items3
            {
                get { return _items3; }
                set { _items3 = value; }
            }
        }
        /// <summary>
        /// Unregistered users cannot add entries while each-day mode is on (`Weekl` is 1).
        /// Otherwise this finds a free slot, clears the shared wizard state so the dialog opens
        /// empty, and runs the common add path.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            if (Globals.IsRegistered == false && AppSettings.appSettings[0][0].Weekl == 1)
            {
                var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35730), main_msgs = evvilor.Properties.Resources.freengmsg };
                res2.ShowDialog();
                return;
            }
            ulong NextFreeIndex = Settings_Operation.GetFreeIndex();

            Settings_Wizard.Clear();
            btn_add_onclick(NextFreeIndex);
        }

        /// <summary>
        /// Rebuilds the list from scratch for the current profile. It sorts the stored entries
        /// first, then adds a row for each slot whose first display string is not null.
        /// </summary>
        private void Listlist_init()
        {
            String[] s2 = new String[3];

            Settings_Operation.Sort();

            // `ItemsSource` is cleared before `Items.Clear()` because WPF does not allow `Items`
            // to be modified while a source is bound.
            Listlimitview.ItemsSource = null;
            Listlimitview.Items.Clear();

            List<ListViewItems> lists = new List<ListViewItems>();

            for (ulong i = 0; i < Dashboard.Maxlimit; i++)
            {
                s2 = Settings_Operation.SetListViewData(i);
                if (s2[0] != null)
                {
                    // The check box state is taken from the same slot `i`, so a null `Validb`
                    // shows as an indeterminate box.
                    lists.Add(new ListViewItems() { Selected = AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb, items1 = s2[0], items2 = s2[1], items3 = s2[2] });
                }
            }

            Listlimitview.ItemsSource = lists;

            Listlimitview.ToolTip = evvilor.Properties.Resources.SetChekboxToolTip_text;
            // Resizes now and again after the next layout pass (through `lflg`), because column
            // widths read here may still be stale until layout runs.
            Listlimitview_sizechange(null, null);
            lflg = 1;
        }
        /// <summary>
        /// Shared by add and change. `NextFreeIndex` is the slot that receives the wizard's result.
        /// The value 0xFFFFFFFF is the "no free slot" result from `GetFreeIndex`, and the message
        /// shown for it depends on registration.
        /// </summary>
        private void btn_add_onclick(ulong NextFreeIndex)
        {
            if (NextFreeIndex == 0xFFFFFFFF)
            {
                var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35713) };
                if (Globals.IsRegistered)
                {
                    res2.main_msgs = evvilor.Properties.Resources.freemaxngmsg;
                }
                else
                {
                    res2.main_msgs = evvilor.Properties.Resources.free2ngmsg;
                }
                res2.ShowDialog();
                return;
            }

            // Opens the wizard only if one is not already open. `ShowDialog` blocks until it
            // closes, so the lines below read the wizard's final state.
            Window window = System.Windows.Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            if (window == null)
            {
                Limit_Wizard limitwizard = new Limit_Wizard();
                limitwizard.ShowDialog();

                // The entry is saved only when the wizard leaves `Validb` exactly true. Because
                // `Validb` is nullable, both false and null (as after a cancel) save nothing. The
                // change path sets it to false before opening, so the wizard must set it to true
                // explicitly.
                if (Settings_Wizard.Limitsettingr.Validb == true)
                {
                    AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr = Settings_Wizard.Limitsettingr;
                    // A newly stored entry starts with status and timer counter at 0.
                    AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr.Statusl = 0;
                    AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr.Timercntl = 0;

                    Listlist_init();
                }
            }
        }

        /// <summary>
        /// Lays out the `GridView` columns. Columns 2 and 3 end at a fixed width of 24, and column
        /// 1 takes whatever width is left. The parameters are not read, so it is also called with
        /// nulls.
        /// </summary>
        private void Listlimitview_sizechange(object sender, SizeChangedEventArgs e)
        {
            double remainWidth;

            GridView view = Listlimitview.View as GridView;
            remainWidth = view.Columns[2].ActualWidth - 4;
            if (remainWidth < 4)
            {
                view.Columns[2].Width = view.Columns[2].ActualWidth + 4;
            }
            else
            {
                view.Columns[2].Width = view.Columns[2].ActualWidth - 4;
            }
            view.Columns[2].Width = 24;

            remainWidth = view.Columns[3].ActualWidth - 4;
            if (remainWidth < 4)
            {
                view.Columns[3].Width = view.Columns[3].ActualWidth + 4;
            }
            else
            {
                view.Columns[3].Width = view.Columns[3].ActualWidth - 4;
            }
            view.Columns[3].Width = 24;

            // The remaining width is the `ListView` width minus columns 0, 2 and 3 and 28 units of
            // padding. Example: a width of 400 with column 0 at 100 gives 400 − (24 + 24 + 100 +
            // 28) = 224. A result of zero or less falls back to 24.
            remainWidth = Listlimitview.ActualWidth - (view.Columns[2].ActualWidth + view.Columns[3].ActualWidth + view.Columns[0].ActualWidth + 28);
            if (remainWidth <= 0)
            {
                remainWidth = 24;
            }
            view.Columns[1].Width = remainWidth;

        }

        private void Listlimitview_SourceUpdated(object sender, DataTransferEventArgs e)
        {

        }

        private void Listlimitview_TargetUpdated(object sender, DataTransferEventArgs e)
        {

        }

        /// <summary>
        /// `LayoutUpdated` fires on every layout pass, so the `lflg` check limits the resize to one
        /// pass after each rebuild.
        /// </summary>
        private void Listlimitview_LayoutUpdated(object sender, EventArgs e)
        {
            if (lflg == 1)
            {
                Listlimitview_sizechange(null, null);
                lflg = 0;
            }
        }

        private void Listlimitview_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Listlimitview_Initialized(object sender, EventArgs e)
        {

        }

        private void Listlimitview_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        private void Grid_Initialized(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes by marking the selected slot not valid and setting `Objctl` to 0; the slot's
        /// other fields are left in place. The list is then rebuilt.
        /// </summary>
        private void Listlimitview_delete(object sender, RoutedEventArgs e)
        {
            int lvd_ind = Listlimitview.SelectedIndex;
            int lvi_ind = lvd_ind;

            if (lvd_ind != -1)
            {
                AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Validb = false;
                AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Objctl = 0;
                Listlist_init();
            }
            // Reselects the first row after any delete, even when nothing was selected.
            Listlimitview.SelectedIndex = 0;
        }

        /// <summary>
        /// Change, Delete and Reset need a selected row. Reset also stays disabled for entries
        /// whose `Kindl` is 1.
        /// </summary>
        private void Listlimitview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int lvd_ind = Listlimitview.SelectedIndex;

            switch (lvd_ind)
            {
                case -1:
                    Button_Change.IsEnabled = false;
                    Button_Delete.IsEnabled = false;
                    Button_Reset.IsEnabled = false;
                    break;
                default:
                    Button_Change.IsEnabled = true;
                    Button_Delete.IsEnabled = true;
                    if (AppSettings.appSettings[Globals.Profile_number][(ulong)lvd_ind].Limitsettingr.Kindl != 1)
                    {
                        Button_Reset.IsEnabled = true;
                    }
                    else
                    {
                        Button_Reset.IsEnabled = false;
                    }
                    break;
            }
        }

        private void Listlimitview_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            btn_change_onclick();
        }

        /// <summary>
        /// Change reuses the add path with the selected slot as the target, so a confirmed wizard
        /// overwrites that same slot. `Validb` is set to false first so that only an explicit
        /// confirmation in the wizard saves the entry.
        /// </summary>
        private void btn_change_onclick()
        {
            int lvd_ind = Listlimitview.SelectedIndex;

            if (lvd_ind == -1)
            {
                return;
            }

            Settings_Wizard.Limitsettingr = AppSettings.appSettings[Globals.Profile_number][(ulong)lvd_ind].Limitsettingr;

            Settings_Wizard.Limitsettingr.Validb = false;

            btn_add_onclick((ulong)lvd_ind);
        }

        /// <summary>
        /// Copy stores the selected slot's entry in `Settings_Wizard.Limitsettingr_Copy`, where
        /// paste reads it. A copy with no selection does nothing.
        /// </summary>
        private void meun_copy(object sender, RoutedEventArgs e)
        {
            int lvd_ind = Listlimitview.SelectedIndex;
            int lnd_ind = lvd_ind;


            if (lvd_ind == -1)
            {
                return;

            }
            Settings_Wizard.Limitsettingr_Copy = AppSettings.appSettings[Globals.Profile_number][(ulong)lnd_ind].Limitsettingr;

        }

        /// <summary>
        /// Paste applies the same registration and each-day gate as add. It writes the stored copy
        /// into the next free slot with status and timer counter reset to 0.
        /// </summary>
        private void meun_paste(object sender, RoutedEventArgs e)
        {
            if (Globals.IsRegistered == false && AppSettings.appSettings[0][0].Weekl == 1)
            {
                var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35721), main_msgs = evvilor.Properties.Resources.freengmsg };
                res2.ShowDialog();
                return;
            }
            ulong NextFreeIndex = Settings_Operation.GetFreeIndex();

            // 0xFFFFFFFF means no free slot, so the paste is refused with the same messages the
            // add path uses.
            if (NextFreeIndex != 0xFFFFFFFF)
            {

                AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr = Settings_Wizard.Limitsettingr_Copy;
                AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr.Statusl = 0;
                AppSettings.appSettings[Globals.Profile_number][NextFreeIndex].Limitsettingr.Timercntl = 0;
                Listlist_init();

            }
            else
            {
                var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35721) };
                if (Globals.IsRegistered)
                {
                    res2.main_msgs = evvilor.Properties.Resources.freemaxngmsg;
                }
                else
                {
                    res2.main_msgs = evvilor.Properties.Resources.free2ngmsg;
                }
                res2.ShowDialog();
                return;
            }
        }
        /// <summary>
        /// Cut is copy followed by delete: the entry goes to `Limitsettingr_Copy`, then the slot is
        /// invalidated and `Objctl` cleared. Unlike delete, it does not reset the selection.
        /// </summary>
        private void Listlimitview_cut(object sender, RoutedEventArgs e)
        {
            int lvd_ind;
            int lvi_ind;

            lvd_ind = Listlimitview.SelectedIndex;
            lvi_ind = lvd_ind;

            if (lvd_ind != -1)
            {
                Settings_Wizard.Limitsettingr_Copy = AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr;
                AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Validb = false;
                AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Objctl = 0;
                Listlist_init();
            }
        }

        /// <summary>
        /// Acts on all `Dashboard.Maxlimit` slots of the current profile at once. Each entry goes
        /// to `Limitsettingr_Youbicopy` at the same index, and then the slot is invalidated.
        /// </summary>
        private void Listlimitview_youbi_cut(object sender, RoutedEventArgs e)
        {
            for (ulong i = 0; i < Dashboard.Maxlimit; i++)
            {

                Settings_Wizard.Limitsettingr_Youbicopy[i] = AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr;
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = false;
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Objctl = 0;
            }
            Listlist_init();
        }

        /// <summary>
        /// The whole-profile paste is open only to registered users. It overwrites every slot of
        /// the current profile from `Limitsettingr_Youbicopy` index by index, with status and timer
        /// counter reset to 0.
        /// </summary>
        private void Listlimitview_youbi_paste(object sender, RoutedEventArgs e)
        {
            if (Globals.IsRegistered == false)
            {
                var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35761), main_msgs = evvilor.Properties.Resources.freengmsg };
                res2.ShowDialog();
                return;
            }
            for (ulong i = 0; i < Dashboard.Maxlimit; i++)
            {

                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr = Settings_Wizard.Limitsettingr_Youbicopy[i];
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Statusl = 0;
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Timercntl = 0;
            }
            Listlist_init();
        }

        private void Button_Change_Click(object sender, RoutedEventArgs e)
        {
            btn_change_onclick();
        }

        /// <summary>
        /// Resets the selected entry's timer counter and status after the user confirms in a yes/no
        /// dialog. The list is not rebuilt because neither field is among the displayed rows'
        /// fields.
        /// </summary>
        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            int lvd_ind = Listlimitview.SelectedIndex;
            int lvi_ind = lvd_ind;

            if (lvd_ind == -1)
            {
                return;
            }

            var res2 = new evvilor.MessageBox() { kind_msgs = StringTable.Get(35769), main_msgs = evvilor.Properties.Resources.resetmsg, yesdspb = true };
            res2.ShowDialog();
            if (res2.yesb == false)
            {
                return;
            }
            AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Timercntl = 0;
            AppSettings.appSettings[Globals.Profile_number][(ulong)lvi_ind].Limitsettingr.Statusl = 0;
        }

        /// <summary>
        /// Sets `Globals.RunRequested` before closing each open window whose title contains the
        /// string from `StringTable.Get(35746)`, so the flag is already set when that window
        /// closes.
        /// </summary>
        private void Button_Run_Click(object sender, RoutedEventArgs e)
        {
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window.Title.Contains(StringTable.Get(35746)))
                {
                    Globals.RunRequested = true;
                    window.Close();
                }
            }
        }

        private void UserControl_Initialized(object sender, EventArgs e)
        {
        }

        private void Limit_Setting_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Mon_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // In all-days mode this label shows the "all" caption, so clicking it re-selects the
            // all-days profile. In each-day mode it selects Monday. The other, blanked labels
            // select their day in each-day mode only.
            if (Cmbweekl.SelectedIndex == 0)
            {
                SetAllColor();
                return;
            }
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetMonColor();
            }
        }

        private void Tue_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetTueColor();
            }
        }

        private void Wed_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetWedColor();
            }
        }

        private void Thu_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetThuColor();
            }
        }

        private void Fri_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetFriColor();
            }
        }

        private void Sat_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetSatColor();
            }
        }

        private void Sun_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (Cmbweekl.SelectedIndex == 1)
            {
                SetSunColor();
            }
        }

        private void Cmbweekl_SelectedIndexChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Restores the saved mode from `Weekl`, which is kept in slot `[0][0]`, and then applies
        /// the labels and the profile for that mode.
        /// </summary>
        private void Cmbweekl_Loaded(object sender, RoutedEventArgs e)
        {
            Cmbweekl.SelectedIndex = (int)(AppSettings.appSettings[0][0].Weekl);
            SetNameColor();
        }
        /// <summary>
        /// The mode is re-applied when the drop-down closes, including when the same item is chosen
        /// again.
        /// </summary>
        private void Cmbweekl_DropDownClosed(object sender, EventArgs e)
        {

            SetNameColor();
        }

        private void Limit_Setting_Unloaded(object sender, RoutedEventArgs e)
        {

        }

        private void Limit_Setting_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Builds the two label brushes from the current theme. When the theme equals
        /// `StringTable.Get(35738)`, the highlight is light grey (192) and the dimmed colour dark
        /// grey (64); for any other theme the two are swapped.
        /// </summary>
        private void SetThemeBrush()
        {
            if (AppSettings.appSettings[0][0].Generalsettingr.Theme == StringTable.Get(35738))
            {
                NobrushMedia = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64));
                brushMedia = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(192, 192, 192));
            }
            else
            {
                brushMedia = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(64, 64, 64));
                NobrushMedia = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(192, 192, 192));
            }
        }

        /// <summary>
        /// All-days mode shows only `Mon_Label`, with the "all" caption, and blanks the other
        /// labels. It then switches to profile 7. The foregrounds of the other labels are not
        /// changed here.
        /// </summary>
        private void SetAllColor()
        {
            Mon_Label.Foreground = brushMedia;
            Sun_Label.Content = "";
            Mon_Label.Content = evvilor.Properties.Resources.Cmbweekl_ALL;
            Tue_Label.Content = "";
            Wed_Label.Content = "";
            Thu_Label.Content = "";
            Fri_Label.Content = "";
            Sat_Label.Content = "";

            Globals.Profile_number = 7;
            Listlist_init();
        }

        /// <summary>
        /// Each day setter highlights its own label, dims the other six, restores all seven
        /// captions and switches to the profile for that day. After that it rebuilds the list. The
        /// profiles follow `DayOfWeek` numbering: Sunday 0 through Saturday 6.
        /// </summary>
        private void SetSunColor()
        {
            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (brushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            // Sunday is profile 0, matching `DayOfWeek.Sunday`, so `SetNameColor` can map today's
            // weekday straight onto a profile.
            Globals.Profile_number = 0;
            Listlist_init();
        }

        private void SetMonColor()
        {
            Mon_Label.Foreground = (brushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (NobrushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Globals.Profile_number = 1;
            Listlist_init();
        }

        private void SetTueColor()
        {

            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (brushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (NobrushMedia);

            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;

            Globals.Profile_number = 2;
            Listlist_init();
        }

        private void SetWedColor()
        {
            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (brushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (NobrushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Globals.Profile_number = 3;
            Listlist_init();
        }

        private void SetThuColor()
        {
            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (brushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (NobrushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Globals.Profile_number = 4;
            Listlist_init();
        }

        private void SetFriColor()
        {
            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (brushMedia);
            Sat_Label.Foreground = (NobrushMedia);
            Sun_Label.Foreground = (NobrushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Globals.Profile_number = 5;
            Listlist_init();
        }

        private void SetSatColor()
        {
            Mon_Label.Foreground = (NobrushMedia);
            Tue_Label.Foreground = (NobrushMedia);
            Wed_Label.Foreground = (NobrushMedia);
            Thu_Label.Foreground = (NobrushMedia);
            Fri_Label.Foreground = (NobrushMedia);
            Sat_Label.Foreground = (brushMedia);
            Sun_Label.Foreground = (NobrushMedia);
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Globals.Profile_number = 6;
            Listlist_init();
        }

        /// <summary>
        /// Lets a left click on `cutlabel` show its context menu. The enable states are refreshed
        /// first because that menu shares the logic used when the list's own menu opens.
        /// </summary>
        private void cutlabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Listlimitview_ContextMenuOpening(null, null);
            cutlabel.ContextMenu.IsOpen = true;
        }

        /// <summary>
        /// Enables the menu items according to the selection. Reset is off for entries whose
        /// `Kindl` is 1.
        /// </summary>
        private void Listlimitview_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            int lvil_ind = Listlimitview.SelectedIndex;

            if (lvil_ind != -1)
            {
                switch (AppSettings.appSettings[Globals.Profile_number][(ulong)lvil_ind].Limitsettingr.Kindl)
                {
                    case 1:
                        Listlimitview_menu_reset.IsEnabled = false;
                        break;
                    default:
                        Listlimitview_menu_reset.IsEnabled = true;
                        break;
                }
                Listlimitview_menu_cut.IsEnabled = true;
                cutlabel_Listlimitview_menu_cut.IsEnabled = true;
                cutlabel_Listlimitview_menu_paste.IsEnabled = true;
                cutlabel_Listlimitview_menu_copy.IsEnabled = true;
                Listlimitview_menu_paste.IsEnabled = true;
                Listlimitview_menu_copy.IsEnabled = true;
                Listlimitview_menu_delete.IsEnabled = true;
            }
            else
            {
                // Nothing is selected, so the row actions are disabled. The two paste items are
                // not touched here and keep whatever state they last had.
                Listlimitview_menu_reset.IsEnabled = false;
                Listlimitview_menu_delete.IsEnabled = false;
                Listlimitview_menu_copy.IsEnabled = false;
                cutlabel_Listlimitview_menu_cut.IsEnabled = false;
                Listlimitview_menu_cut.IsEnabled = false;
                cutlabel_Listlimitview_menu_copy.IsEnabled = false;
            }

        }

        private void Listlimitview_menu_reset_Click(object sender, RoutedEventArgs e)
        {
            Button_Reset_Click(null, null);
        }

        /// <summary>
        /// Sets every listed row's slot valid (or not valid, for the unchecked handler), using row
        /// index as slot index for indices below `Items.Count`. The list is then rebuilt so each
        /// row's check box matches.
        /// </summary>
        private void CheckBox_ListAll_Checked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < Listlimitview.Items.Count; i++)
            {
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = true;
            }
            Listlist_init();
        }

        private void CheckBox_ListAll_Unchecked(object sender, RoutedEventArgs e)
        {

            for (int i = 0; i < Listlimitview.Items.Count; i++)
            {
                AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = false;
            }
            Listlist_init();
        }

        /// <summary>
        /// Finds the clicked row by reference equality between the check box's `DataContext` and
        /// the list items. It updates only that row's slot, and does not rebuild the list.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            object item = (sender as System.Windows.Controls.CheckBox).DataContext;
            for (int i = 0; i < Listlimitview.Items.Count; i++)
            {
                if (item == Listlimitview.Items[i])
                {
                    AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = true;
                    return;
                }
            }
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            object item = (sender as System.Windows.Controls.CheckBox).DataContext;
            for (int i = 0; i < Listlimitview.Items.Count; i++)
            {
                if (item == Listlimitview.Items[i])
                {
                    AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The third check box state stores null in `Validb`; add and change then treat null as not
        /// valid.
        /// </summary>
        private void CheckBox_Indeterminate(object sender, RoutedEventArgs e)
        {
            object item = (sender as System.Windows.Controls.CheckBox).DataContext;
            for (int i = 0; i < Listlimitview.Items.Count; i++)
            {
                if (item == Listlimitview.Items[i])
                {
                    AppSettings.appSettings[Globals.Profile_number][i].Limitsettingr.Validb = null;
                    return;
                }
            }
        }

        private void CheckBox_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Applies the mode selected in `Cmbweekl`: mode 0 shows the all-days profile and mode 1
        /// shows today's weekday profile. The chosen mode is then saved in `Weekl`.
        /// </summary>
        private void SetNameColor()
        {

            System.DateTime dateValue;
            int ss = 0;
            // Returns early while the named labels have not been created yet, so events raised
            // during `InitializeComponent` do not touch null controls.
            if (Sun_Label == null)
            {
                return;
            }
            // The brushes must be rebuilt before any label setter runs, because those setters read
            // them.
            SetThemeBrush();
            int pn = Cmbweekl.SelectedIndex;
            switch (pn)
            {
                case 0:
                    SetAllColor();
                    break;
                case 1:
                    // Worked example: on a Wednesday `DayOfWeek` is 3, so `SetWedColor` runs and
                    // profile 3 is shown.
                    dateValue = DateTime.Now;
                    ss = (int)dateValue.DayOfWeek;
                    switch (ss)
                    {
                        case 0:
                            SetSunColor();
                            break;
                        case 1:
                            SetMonColor();
                            break;
                        case 2:
                            SetTueColor();
                            break;
                        case 3:
                            SetWedColor();
                            break;
                        case 4:
                            SetThuColor();
                            break;
                        case 5:
                            SetFriColor();
                            break;
                        case 6:
                            SetSatColor();
                            break;
                    }
                    break;
            }//end switch

            // The mode is saved even when the index matched neither case and the labels were left
            // as they were.
            AppSettings.appSettings[0][0].Weekl = (ulong)Cmbweekl.SelectedIndex;
        }
    }
}
