/*
 * Shows, edits and stores the limit entries for either one shared list or a per-weekday list,
 * picked by the Cmbweekl combo and the day labels. AppEnvironment.Token selects which row of
 * AppSettings.appSettings is shown, and every handler reads the selected list position straight
 * back as the slot index in that row. Each change writes the slot, often resets its Statusl,
 * Timercntl and Alartl trio, and then calls ListView_Setting to sort and rebuild the rows. New and
 * changed entries pass through the Limit_Wizard dialog via Settings_Wizard.Limitsettingr, whose
 * Validb flag tells whether the wizard produced a result. Cut, copy and paste use Settings_Wizard
 * as a clipboard for one entry or a whole day, and paste is limited by CommonData.IsLicensed and
 * the saved mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        /// <summary>
        ///  列幅の再計算要求フラグ
        /// </summary>
        private int _bwflg = 0;

        /// <summary>
        /// 曜日ラベルの表示色
        /// </summary>
        private SolidColorBrush _brushback;
        /// <summary>
        /// Paired with _brushback by Theme_Color_Setting. Youbi_Display gives _brushback to the
        /// chosen day label and _brushfore to the rest.
        /// </summary>
        private SolidColorBrush _brushfore;

        bool _selected = false;

        /// <summary>
        /// 曜日設定リストビュー用
        /// </summary>
        public class ListViewItems
        {
            /// <summary>
            /// Nullable so the row check box can show three states; ListView_Setting fills it from
            /// the slot's Validb, and the Indeterminate handler writes null back.
            /// </summary>
            public Nullable<bool> Selected { get; set; }
            public string items1 { get; set; }
            public string items2 { get; set; }
            public string items3 { get; set; }
        }


        public Limit_Setting()
        {
            InitializeComponent();

            // Routing the standard Delete, Cut, Copy and Paste commands here lets their keyboard
            // gestures run the same handlers as the buttons and menu items.
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Delete, Button_Delete_Click));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Cut, Listlimitview_menu_cut_Click));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Copy, Listlimitview_menu_copy_Click));
            this.CommandBindings.Add(new System.Windows.Input.CommandBinding(System.Windows.Input.ApplicationCommands.Paste, Listlimitview_menu_paste_Click));
        }

        //-------------------------------------------------
        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        void Button_Add_Clicked(object sender, RoutedEventArgs e)
        {
            // Adding is refused when the licence flag is false and the saved mode is 1. Mode 1 is
            // the per-weekday choice that Cmbweekl_Display stores from Cmbweekl.
            if (CommonData.IsLicensed == false && AppSettings.appSettings[Constants.ze(26)][0].Weekl == 1)
            {
                MessageBox messageBox = new MessageBox
                {
                    kind_msgs = ResourceStrings.GetString(26085),
                    main_msgs = evvilor.Properties.Resources.freengmsg
                };
                messageBox.ShowDialog();
                return;
            }

            // A value of 0xffffffff is handled inside Wizard_Display, which shows the "no slot"
            // message instead of opening the wizard.
            ulong freeindex = Settings_Operation.GetFreeIndex();

            // Clearing first means the wizard opens on an empty entry, and a cancelled wizard
            // leaves Validb not true, so the return below applies.
            Settings_Wizard.Clear();
            Wizard_Display(freeindex);

            if (Settings_Wizard.Limitsettingr.Validb != true)
            {
                return;
            }

            // ListView_Setting has sorted the slots while storing, so the new entry is searched
            // for among all Constants.ze(5) slots and selected where it now sits. object.Equals
            // also copes with a null on either side.
            for (ulong index = 0; index < (ulong)Constants.ze(5); index++)
            {
                if (object.Equals(AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr, Settings_Wizard.Limitsettingr) == true)
                {
                    Listlimitview.SelectedIndex = (int)index;
                    break;
                }
            }
        }

        //-------------------------------------------------
        /// <summary>
        ///  リスト一覧の表示設定
        ///  リストビューの項目を設定し、表示データの設定
        /// </summary>
        void ListView_Setting()
        {
            // Sorting before building keeps the row order the same as the slot order that the
            // other handlers assume when they use SelectedIndex as a slot index.
            Settings_Operation.Sort();
            // ItemsSource has to be detached before Items.Clear, because WPF throws on Items.Clear
            // while an ItemsSource is in use.
            Listlimitview.ItemsSource = null;
            Listlimitview.Items.Clear();

            List<ListViewItems> items = new List<ListViewItems>();
            string[] strbuf = new string[Constants.ze(12)];

            for (ulong gi = 0; gi < (ulong)Constants.ze(5); gi++)
            {
                strbuf = Settings_Operation.SetListViewData(gi);
                // A slot only gets a row when SetListViewData returns a first string, so empty
                // slots add no row.
                if (strbuf[0] != null)
                    items.Add(new ListViewItems()
                    {
                        Selected = AppSettings.appSettings[AppEnvironment.Token][gi].Limitsettingr.Validb,
                        items1 = strbuf[0],
                        items2 = strbuf[1],
                        items3 = strbuf[2]
                    });
            }
            Listlimitview.ItemsSource = items;

            Listlimitview.ToolTip = evvilor.Properties.Resources.SetChekboxToolTip_text;
            // Column widths are recomputed now and again on the next LayoutUpdated, when the
            // columns' ActualWidth values reflect the new rows.
            _bwflg = 1;
            Listlimitview_SizeChanged(null, null);
        }

        //-------------------------------------------------
        /// <summary>
        /// テーマに合わせた曜日ラベルの表示色設定
        /// </summary>
        void Theme_Color_Setting()
        {
            // The two branches use the same pair of grey levels, each with equal R, G and B, and
            // only swap which one is the foreground and which the background brush.
            if (AppSettings.appSettings[Constants.ze(26)][0].Generalsettingr.Theme == ResourceStrings.GetString(26013))
            {
                _brushfore = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)Constants.ze(97), (byte)Constants.ze(97), (byte)Constants.ze(97)));
                _brushback = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)Constants.ze(98), (byte)Constants.ze(98), (byte)Constants.ze(98)));
            }
            else
            {
                _brushback = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)Constants.ze(97), (byte)Constants.ze(97), (byte)Constants.ze(97)));
                _brushfore = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)Constants.ze(98), (byte)Constants.ze(98), (byte)Constants.ze(98)));
            }
        }

        //-------------------------------------------------
        /// <summary>
        /// 全曜日共通の表示
        /// </summary>
        void Week_All_Display()
        {
            // In all-days mode only the Monday label carries text, so Mon_Label_MouseDown is the
            // one handler that redraws this mode.
            Mon_Label.Foreground = _brushback;
            Mon_Label.Content = evvilor.Properties.Resources.Cmbweekl_ALL;
            Tue_Label.Content = "";
            Wed_Label.Content = "";
            Thu_Label.Content = "";
            Fri_Label.Content = "";
            Sat_Label.Content = "";
            Sun_Label.Content = "";
            // Must be set before ListView_Setting, which reads AppEnvironment.Token for every slot
            // it shows.
            AppEnvironment.Token = (ulong)Constants.ze(24);
            ListView_Setting();
        }

        //-------------------------------------------------
        /// <summary>
        /// 曜日別の表示
        /// </summary>
        /// <param name="selectlabel">選択された曜日のラベル</param>
        /// <param name="token">選択された曜日の設定番号</param>
        void Youbi_Display(Label selectlabel, ulong token)
        {
            // In all-days mode the other labels are blanked, and a click on one keeps all days.
            if (Cmbweekl.SelectedIndex != 1)
            {
                return;
            }
            // Order is Sunday first, matching the tokens: Sunday is 0, Monday 1 and Tuesday 2, and
            // the later days take their tokens from Constants.
            Label[] labels = { Sun_Label, Mon_Label, Tue_Label, Wed_Label, Thu_Label, Fri_Label, Sat_Label };

            // Restores every day's text, because Week_All_Display may have blanked or replaced
            // them.
            Sun_Label.Content = evvilor.Properties.Resources.Sun_Label;
            Mon_Label.Content = evvilor.Properties.Resources.Mon_Label;
            Tue_Label.Content = evvilor.Properties.Resources.Tue_Label;
            Wed_Label.Content = evvilor.Properties.Resources.Wed_Label;
            Thu_Label.Content = evvilor.Properties.Resources.Thu_Label;
            Fri_Label.Content = evvilor.Properties.Resources.Fri_Label;
            Sat_Label.Content = evvilor.Properties.Resources.Sat_Label;

            foreach (Label label in labels)
            {
                // Reference comparison picks out the clicked label. For example, with Tue_Label
                // passed, Tuesday gets _brushback and the other six get _brushfore.
                label.Foreground = (label == selectlabel) ? _brushback : _brushfore;
            }

            // Switching the token changes which settings row every later handler reads and writes
            // until the next day or mode change.
            AppEnvironment.Token = token;
            ListView_Setting();
        }

        //-------------------------------------------------
        /// <summary>
        /// 曜日指定コンボボックスの状態に合わせた表示
        /// </summary>
        void Cmbweekl_Display()
        {
            // Guards calls that come before the XAML labels exist, when drawing would dereference
            // null labels.
            if (Sun_Label == null)
            {
                return;
            }

            // Brushes are rebuilt on each call, so a theme change is picked up the next time the
            // mode is drawn.
            Theme_Color_Setting();

            // Index 0 is the all-days list and 1 is the per-weekday list. Any other index draws
            // nothing but is still saved below.
            int weekl = Cmbweekl.SelectedIndex;
            if (weekl == 0)
            {
                Week_All_Display();
            }
            else if (weekl == 1)
            {
                // On entering per-weekday mode, today's day is shown first. For example, a Tuesday
                // calls Youbi_Display with Tue_Label and token 2.
                switch (DateTime.Now.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        Youbi_Display(Sun_Label, 0);
                        break;
                    case DayOfWeek.Monday:
                        Youbi_Display(Mon_Label, 1);
                        break;
                    case DayOfWeek.Tuesday:
                        Youbi_Display(Tue_Label, 2);
                        break;
                    case DayOfWeek.Wednesday:
                        Youbi_Display(Wed_Label, (ulong)Constants.ze(12));
                        break;
                    case DayOfWeek.Thursday:
                        Youbi_Display(Thu_Label, (ulong)Constants.ze(14));
                        break;
                    case DayOfWeek.Friday:
                        Youbi_Display(Fri_Label, (ulong)Constants.ze(18));
                        break;
                    case DayOfWeek.Saturday:
                        Youbi_Display(Sat_Label, (ulong)Constants.ze(21));
                        break;
                }
            }

            // The mode is saved in slot 0 of the Constants.ze(26) row. Button_Add_Clicked and the
            // single paste read it back for the licence check, and Listcmbweekl_Loaded reads it to
            // restore the combo.
            AppSettings.appSettings[Constants.ze(26)][0].Weekl = (ulong)Cmbweekl.SelectedIndex;
        }

        //-------------------------------------------------
        private void Mon_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Monday has its own branch because in all-days mode its label shows the all-days
            // text, and clicking it redraws that list instead of switching to Monday.
            if (Cmbweekl.SelectedIndex == 0)
            {
                Week_All_Display();
                return;
            }
            if (Cmbweekl.SelectedIndex == 1)
            {
                Youbi_Display(Mon_Label, 1);
            }
        }

        private void Tue_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Youbi_Display itself ignores this click unless per-weekday mode is selected.
            Youbi_Display(Tue_Label, 2);
        }

        private void Wed_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Youbi_Display(Wed_Label, (ulong)Constants.ze(12));
        }

        private void Thu_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Youbi_Display(Thu_Label, (ulong)Constants.ze(14));
        }

        private void Fri_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Youbi_Display(Fri_Label, (ulong)Constants.ze(18));
        }

        private void Sat_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Youbi_Display(Sat_Label, (ulong)Constants.ze(21));
        }

        private void Sun_Label_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Youbi_Display(Sun_Label, 0);
        }

        /// <summary>
        /// 列幅の変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Listlimitview_SizeChanged(object sender, SizeChangedEventArgs e)
        {

            GridView grid = Listlimitview.View as GridView;

            // Column 1 takes the width left over after columns 0, 2 and Constants.ze(12) and a
            // fixed margin. For example, a 600-wide view whose other three columns total 200
            // leaves 400 minus the margin.
            double width = Listlimitview.ActualWidth - (grid.Columns[2].ActualWidth + grid.Columns[Constants.ze(12)].ActualWidth + grid.Columns[0].ActualWidth + Constants.zh(15));
            // A narrow view can make the remainder tiny or negative, so it is replaced by a fixed
            // width below that threshold.
            if (width <= Constants.zh(4))
            {
                width = Constants.zh(5);
            }
            grid.Columns[1].Width = width;

        }

        //-------------------------------------------------
        /// <summary>
        /// 選択中の設定を修正ウィザードで編集
        /// </summary>
        void Limit_Change()
        {
            // The list position is used directly as the slot index in the current token's row.
            int index = Listlimitview.SelectedIndex;
            if (index == -1)
            {
                return;
            }

            // The wizard edits the current entry. Validb is cleared on Settings_Wizard's entry so
            // that only a wizard that sets it true counts as a saved change.
            Settings_Wizard.Limitsettingr = AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr;
            Settings_Wizard.Limitsettingr.Validb = false;

            // Passing the same index makes Wizard_Display write the result back into the slot
            // being edited.
            Wizard_Display((ulong)index);

            if (Settings_Wizard.Limitsettingr.Validb != true)
            {
                return;
            }

            // After the rebuild sorts the slots, the edited entry is found again by equality so
            // the selection follows it.
            for (ulong listindex = 0; listindex < (ulong)Constants.ze(5); listindex++)
            {
                if (object.Equals(AppSettings.appSettings[AppEnvironment.Token][listindex].Limitsettingr, Settings_Wizard.Limitsettingr) == true)
                {
                    Listlimitview.SelectedIndex = (int)listindex;
                    break;
                }
            }
        }

        //-------------------------------------------------
        /// <summary>
        /// 設定ウィザードの表示と結果の反映
        /// </summary>
        /// <param name="index">設定番号</param>
        void Wizard_Display(ulong index)
        {
            // 0xffffffff is taken as "no slot available". A message is shown, worded by the licence
            // flag, and nothing is opened or stored.
            if (index == 0xffffffff)
            {
                MessageBox messageBox = new MessageBox
                {
                    kind_msgs = ResourceStrings.GetString(26000),
                };
                if (CommonData.IsLicensed == true)
                {
                    messageBox.main_msgs = evvilor.Properties.Resources.freemaxngmsg;
                }
                else
                {
                    messageBox.main_msgs = evvilor.Properties.Resources.free2ngmsg;
                }
                messageBox.ShowDialog();
                return;
            }

            // Only one Limit_Wizard may be open; if one already exists, nothing is opened or
            // stored.
            Limit_Wizard wizard = System.Windows.Application.Current.Windows.OfType<Limit_Wizard>().FirstOrDefault();
            if (wizard != null)
            {
                return;
            }

            Limit_Wizard limit_Wizard = new Limit_Wizard();
            // ShowDialog blocks until the wizard closes. The wizard's only result read here is
            // Settings_Wizard.Limitsettingr and its Validb flag.
            limit_Wizard.ShowDialog();

            if (Settings_Wizard.Limitsettingr.Validb != true)
            {
                return;
            }

            // Stored entries start with Alartl 1, Timercntl 0 and Statusl 0. The reset button,
            // paste, day paste and check boxes set the same three values.
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr = Settings_Wizard.Limitsettingr;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;

            ListView_Setting();
        }

        //-------------------------------------------------
        /// <summary>
        /// リストビュー Change(修正)ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Change_Click(object sender, RoutedEventArgs e)
        {
            Limit_Change();
        }
        //-------------------------------------------------
        /// <summary>
        /// リストビュー ダブルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Listlimitview_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Limit_Change();
        }
        //-------------------------------------------------
        /// <summary>
        /// リストビュー delete(削除)ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Deleting clears Validb and Objctl. The entry's other values stay in the slot until
            // it is overwritten.
            int index = Listlimitview.SelectedIndex;
            if (index != -1)
            {
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = false;
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Objctl = 0;
                ListView_Setting();
            }
            // Runs whether or not anything was deleted, so a click with no selection selects the
            // first row.
            Listlimitview.SelectedIndex = 0;
        }
        //-------------------------------------------------
        /// <summary>
        /// リストビュー Reset(上書き)ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Reset_Click(Object sender, RoutedEventArgs e)
        {
            int index = Listlimitview.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            // yesdspb shows a Yes button, and yesb reports whether it was chosen. Anything else
            // leaves the entry unchanged.
            MessageBox messageBox = new MessageBox
            {
                kind_msgs = ResourceStrings.GetString(26040),
                main_msgs = evvilor.Properties.Resources.resetmsg,
                yesdspb = true
            };
            messageBox.ShowDialog();
            if (messageBox.yesb == false)
            {
                return;
            }

            // Only the trio is reset and the list is not rebuilt, since nothing shown in the rows
            // is changed here.
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
        }
        //-------------------------------------------------
        /// <summary>
        /// リスト Runボタンクイックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_Run_Click(object sender, RoutedEventArgs e)
        {
            // Closes every open window whose title contains the resource string. IsRunning is set
            // before Close, so it is already true while each window closes.
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window.Title.Contains(ResourceStrings.GetString(26037)))
                {
                    AppEnvironment.IsRunning = true;
                    window.Close();
                }
            }
        }
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// リスト 右クリックCutボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Listlimitview_menu_cut_Click(object sender, RoutedEventArgs e)
        {
            int index = Listlimitview.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            // The entry is kept in Limitsettingr_Copy before its slot is cleared, so a later paste
            // can store it again.
            Settings_Wizard.Limitsettingr_Copy = AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr;

            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = false;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Objctl = 0;

            ListView_Setting();
        }
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// リスト 右クリックCopyボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Listlimitview_menu_copy_Click(object sender, RoutedEventArgs e)
        {
            int index = Listlimitview.SelectedIndex;
            if (index == -1)
            {
                return;
            }
            Settings_Wizard.Limitsettingr_Copy = AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr;
        }
        //-------------------------------------------------
        //-------------------------------------------------
        /// <summary>
        /// リスト 右クリックPasteボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Listlimitview_menu_paste_Click(object sender, RoutedEventArgs e)
        {
            // Same check as Button_Add_Clicked: without the licence flag, single-entry paste is
            // refused in per-weekday mode.
            if (CommonData.IsLicensed == false && AppSettings.appSettings[Constants.ze(26)][0].Weekl == 1)
            {
                MessageBox messageBox = new MessageBox
                {
                    kind_msgs = ResourceStrings.GetString(25992),
                    main_msgs = evvilor.Properties.Resources.freengmsg
                };
                messageBox.ShowDialog();
                return;
            }

            // Paste always goes to a free slot in the current token's row, and never overwrites
            // the selected entry.
            ulong index = Settings_Operation.GetFreeIndex();

            if (index != 0xffffffff)
            {
                // The copy is stored as is, and the alarm trio is reset below so it starts fresh.
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr = Settings_Wizard.Limitsettingr_Copy;
            }
            else
            {
                MessageBox messageBox = new MessageBox
                {
                    kind_msgs = ResourceStrings.GetString(25992),
                };
                if (CommonData.IsLicensed == true)
                {
                    messageBox.main_msgs = evvilor.Properties.Resources.freemaxngmsg;
                }
                else
                {
                    messageBox.main_msgs = evvilor.Properties.Resources.free2ngmsg;
                }
                messageBox.ShowDialog();
                return;
            }

            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
            AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;

            ListView_Setting();
        }
        //-------------------------------------------------

        /// <summary>
        /// リストビューコンテクスト右クリック ポップアップ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Listlimitview_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With no selection, the entry actions are disabled. The paste item keeps whatever
            // state it had, since paste does not need a selection.
            int index = Listlimitview.SelectedIndex;
            if (index == -1)
            {
                Listlimitview_menu_reset.IsEnabled = false;
                Listlimitview_menu_copy.IsEnabled = false;
                Listlimitview_menu_cut.IsEnabled = false;
                Listlimitview_menu_delete.IsEnabled = false;

                cutlabel_Listlimitview_menu_cut.IsEnabled = false;
                cutlabel_Listlimitview_menu_copy.IsEnabled = false;
                return;
            }

            // Entries with Kindl 1 cannot be reset, which matches the Reset button rule in
            // Listlimitview_Selection_Changed.
            if (AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Kindl == 1)
            {
                Listlimitview_menu_reset.IsEnabled = false;
            }
            else
            {
                Listlimitview_menu_reset.IsEnabled = true;
            }

            Listlimitview_menu_cut.IsEnabled = true;
            Listlimitview_menu_copy.IsEnabled = true;
            Listlimitview_menu_paste.IsEnabled = true;
            Listlimitview_menu_delete.IsEnabled = true;

            cutlabel_Listlimitview_menu_cut.IsEnabled = true;
            cutlabel_Listlimitview_menu_copy.IsEnabled = true;
            cutlabel_Listlimitview_menu_paste.IsEnabled = true;

        }
        //-------------------------------------------------
        private void Listlimitview_contextMenu_Youbi_cut(object sender, RoutedEventArgs e)
        {
            // Day cut saves and clears every slot of the shown token, whether or not the slot was
            // in use, keeping each one at its own position in Limitsettingr_Youbicopy.
            for (ulong youbi = 0; youbi < (ulong)Constants.ze(5); youbi++)
            {
                Settings_Wizard.Limitsettingr_Youbicopy[youbi] = AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr;
                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr.Validb = false;
                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr.Objctl = 0;

            }

            // After the clear, every slot has Validb false and Objctl 0. The stored values are not
            // erased, so whether a row still appears depends on what SetListViewData returns.
            ListView_Setting();
        }
        //-------------------------------------------------
        private void Listlimitview_contextMenu_Youbi_copy(object sender, RoutedEventArgs e)
        {
            // Keeps all Constants.ze(5) slots of the shown token for a day paste, at the same
            // positions, and leaves the day as it is.
            for (ulong youbi = 0; youbi < (ulong)Constants.ze(5); youbi++)
            {
                Settings_Wizard.Limitsettingr_Youbicopy[youbi] = AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr;
            }
        }
        //-------------------------------------------------
        private void Listlimitview_contextMenu_Youbi_paste(object sender, RoutedEventArgs e)
        {
            // Pasting a whole day requires the licence flag in every mode. Single-entry paste
            // checks the mode as well.
            if (CommonData.IsLicensed == false)
            {
                MessageBox messageBox = new MessageBox
                {
                    kind_msgs = ResourceStrings.GetString(25984),
                    main_msgs = evvilor.Properties.Resources.freengmsg
                };
                messageBox.ShowDialog();
                return;
            }

            // Every slot of the shown token is overwritten by position from the day copy,
            // replacing what the day held, and each gets the fresh alarm trio.
            for (ulong youbi = 0; youbi < (ulong)Constants.ze(5); youbi++)
            {

                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr = Settings_Wizard.Limitsettingr_Youbicopy[youbi];
                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr.Statusl = 0;
                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr.Alartl = 1;
                AppSettings.appSettings[AppEnvironment.Token][youbi].Limitsettingr.Timercntl = 0;
            }

            ListView_Setting();
        }
        //-------------------------------------------------
        void Listlimitview_contextMenu_reset(object sender, RoutedEventArgs e)
        {
            // Null arguments are enough because Button_Reset_Click reads only the current
            // selection.
            Button_Reset_Click(null, null);
        }
        //-------------------------------------------------
        //---------------------------
        private void Listlimitview_Selection_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Delete and Change need only a selection. Reset is disabled first and turned back on
            // only when the entry's Kindl is not 1.
            int index = Listlimitview.SelectedIndex;
            if (index != -1)
            {
                Button_Delete.IsEnabled = true;
                Button_Reset.IsEnabled = false;
                Button_Change.IsEnabled = true;
                if (AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Kindl != 1)
                {
                    Button_Reset.IsEnabled = true;
                }
            }
            else
            {
                Button_Reset.IsEnabled = false;
                Button_Delete.IsEnabled = false;
                Button_Change.IsEnabled = false;
            }
        }
        //---------------------------
        //---------------------------
        private void Listcmbweekl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        //---------------------------
        private void Listcmbweekl_DropDownClosed(object sender, EventArgs e)
        {
            // The display is redrawn when the drop-down closes, because the SelectionChanged
            // handler does nothing.
            Cmbweekl_Display();
        }
        //---------------------------
        private void Listcmbweekl_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting SelectedIndex here does not run Cmbweekl_Display, so it is called directly
            // to draw the saved mode.
            Cmbweekl.SelectedIndex = (int)AppSettings.appSettings[Constants.ze(26)][0].Weekl;
            Cmbweekl_Display();
        }
        //---------------------------
        private void UserControl_Initialized(object sender, EventArgs e)
        {
        }
        //-------------------------------------------------
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //-------------------------------------------------
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        //-------------------------------------------------
        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
        }
        //-------------------------------------------------
        private void Grid_Initialized(object sender, EventArgs e)
        {
        }
        //-------------------------------------------------
        private void Listlimitview_Initialized(object sender, EventArgs e)
        {
        }
        //-------------------------------------------------
        private void Listlimitview_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //-------------------------------------------------
        private void Listlimitview_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
        }
        //-------------------------------------------------
        private void Listlimitview_TargetUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
        }
        //-------------------------------------------------
        private void Listlimitview_LayoutUpdated(object sender, EventArgs e)
        {
            // Runs the width calculation only once after each rebuild: _bwflg is set to 1 by
            // ListView_Setting and cleared here.
            if (_bwflg != 1)
            {
                return;
            }
            Listlimitview_SizeChanged(null, null);
            _bwflg = 0;

        }

        private void Listlimitview_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void LestlimitCheckBox_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void LestlimitCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The row is found by reference among the list items, and its position is used as the
            // slot index, like SelectedIndex elsewhere.
            object item = (sender as CheckBox).DataContext;

            for (int index = 0; index < Listlimitview.Items.Count; index++)
            {
                if (item == Listlimitview.Items[index])
                {
                    // A rebuild binds the stored value and raises Checked for an entry that is
                    // already on. Only a change to on resets the entry.
                    if (AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb == true)
                    {
                        return;
                    }
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = true;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
                    return;
                }
            }
        }

        private void LestlimitCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking only clears Validb and leaves the alarm trio as it was. Checking it again
            // resets the trio in the Checked handler.
            object item = (sender as CheckBox).DataContext;

            for (int index = 0; index < Listlimitview.Items.Count; index++)
            {
                if (item == Listlimitview.Items[index])
                {
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = false;
                    return;
                }
            }
        }

        private void LestlimitCheckBox_Indeterminate(object sender, RoutedEventArgs e)
        {
            // The third check-box state stores null in Validb and resets the trio, so a null
            // Validb is a valid stored state.
            object item = (sender as CheckBox).DataContext;

            for (int index = 0; index < Listlimitview.Items.Count; index++)
            {
                if (item == Listlimitview.Items[index])
                {
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
                    AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = null;
                    return;
                }
            }
        }

        private void CheckBox_ListAll_Checked(object sender, RoutedEventArgs e)
        {
            // Goes over the first Items.Count slots, treating each row position as its slot index,
            // and turns every one on with the fresh alarm trio.
            int index = 0;

            while (index < Listlimitview.Items.Count)
            {
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Timercntl = 0;
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = true;
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Alartl = 1;
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Statusl = 0;
                index++;
            }
            ListView_Setting();
        }

        private void CheckBox_ListAll_Unchecked(object sender, RoutedEventArgs e)
        {
            // Turning all rows off only clears Validb for the first Items.Count slots.
            int index = 0;
            while (index < Listlimitview.Items.Count)
            {
                AppSettings.appSettings[AppEnvironment.Token][index].Limitsettingr.Validb = false;
                index++;
            }
            ListView_Setting();
        }

        private void cutlabel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The enable rules are run by hand because opening the menu through IsOpen does not
            // raise ContextMenuOpening on Listlimitview.
            Listlimitview_ContextMenuOpening(null, null);
            cutlabel.ContextMenu.IsOpen = true;
        }
    }
}
