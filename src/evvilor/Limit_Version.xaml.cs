/*
 * A WPF user control that fills two text blocks when it loads and opens a link when its button is
 * clicked. The name block gets Properties.Resources.Title followed by one of two suffixes, chosen
 * by CommonData.IsLicensed. The version block gets fixed text that is the same in both cases. The
 * button handler passes Properties.Resources.url to Process.Start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace evvilor
{
    /// <summary>
    /// Limit_Version.xaml の相互作用ロジック
    /// </summary>
    public partial class Limit_Version : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the named XAML elements such as Name_TextBlock and
        /// Ver_TextBlock, so it has to run before the Loaded handler can set their text.
        /// </summary>
        public Limit_Version()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Process.Start is called with no try/catch, so any exception it raises leaves this click
        /// handler.
        /// </summary>
        private void ModernButton_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(Properties.Resources.url);
        }

        /// <summary>
        /// The handler is wired to the Initialized event but does nothing.
        /// </summary>
        private void Limit_Version_Initialized(object sender, EventArgs e)
        {
        }

        private void Limit_Version_Loaded(object sender, RoutedEventArgs e)
        {
            // The name suffix shown depends on the licence flag at load time. Changing it later has
            // no effect until the page loads again.
            if (CommonData.IsLicensed)
            {
                // Each ChrW call turns an integer code into a char, and because the chain starts
                // from the string Title, every + adds text. Assigning to Text replaces whatever
                // was shown before rather than appending to it.
                Name_TextBlock.Text = Properties.Resources.Title + Microsoft.VisualBasic.Strings.ChrW(25351) + Microsoft.VisualBasic.Strings.ChrW(31034) + Microsoft.VisualBasic.Strings.ChrW(26332) + Microsoft.VisualBasic.Strings.ChrW(30330) + Microsoft.VisualBasic.Strings.ChrW(21462) + Microsoft.VisualBasic.Strings.ChrW(32879) + Microsoft.VisualBasic.Strings.ChrW(12523) + Microsoft.VisualBasic.Strings.ChrW(12456) + Microsoft.VisualBasic.Strings.ChrW(12506) + 'ﾒ'
                    + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12523) + Microsoft.VisualBasic.Strings.ChrW(12449) + Microsoft.VisualBasic.Strings.ChrW(12483) + Microsoft.VisualBasic.Strings.ChrW(12473) + Microsoft.VisualBasic.Strings.ChrW(12503) + Microsoft.VisualBasic.Strings.ChrW(12490) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12446) + Microsoft.VisualBasic.Strings.ChrW(13);
            }
            else
            {
                // The unlicensed branch builds its suffix the same way, from a different sequence
                // of codes.
                Name_TextBlock.Text = Properties.Resources.Title + Microsoft.VisualBasic.Strings.ChrW(21065) + Microsoft.VisualBasic.Strings.ChrW(21161) + Microsoft.VisualBasic.Strings.ChrW(21407) + Microsoft.VisualBasic.Strings.ChrW(29325) + Microsoft.VisualBasic.Strings.ChrW(20803) + Microsoft.VisualBasic.Strings.ChrW(34108) + Microsoft.VisualBasic.Strings.ChrW(21462) + Microsoft.VisualBasic.Strings.ChrW(21152) + Microsoft.VisualBasic.Strings.ChrW(33030) + Microsoft.VisualBasic.Strings.ChrW(12510) + Microsoft.VisualBasic.Strings.ChrW(12527) + Microsoft.VisualBasic.Strings.ChrW(12473) + Microsoft.VisualBasic.Strings.ChrW(12479) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(35299) + Microsoft.VisualBasic.Strings.ChrW(21464) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12472) + Microsoft.VisualBasic.Strings.ChrW(12519) + Microsoft.VisualBasic.Strings.ChrW(12531) + Microsoft.VisualBasic.Strings.ChrW(13);
            }
            // The leading "" keeps the chain as string concatenation. Without it, the first two
            // ChrW results would be char + char, which C# adds as numbers to give an int. This
            // text is set outside the licence check, so both branches show the same version text.
            Ver_TextBlock.Text = "" + Microsoft.VisualBasic.Strings.ChrW(65280) + Microsoft.VisualBasic.Strings.ChrW(12496) + Microsoft.VisualBasic.Strings.ChrW(12540) + Microsoft.VisualBasic.Strings.ChrW(12472) + Microsoft.VisualBasic.Strings.ChrW(12519) + Microsoft.VisualBasic.Strings.ChrW(12531) + Microsoft.VisualBasic.Strings.ChrW(65281) + Microsoft.VisualBasic.Strings.ChrW(13) + Microsoft.VisualBasic.Strings.ChrW(65505) + Microsoft.VisualBasic.Strings.ChrW(65285) + Microsoft.VisualBasic.Strings.ChrW(65288) + Microsoft.VisualBasic.Strings.ChrW(65407) + Microsoft.VisualBasic.Strings.ChrW(13) + Microsoft.VisualBasic.Strings.ChrW(65505) + Microsoft.VisualBasic.Strings.ChrW(65281) + Microsoft.VisualBasic.Strings.ChrW(65286) + Microsoft.VisualBasic.Strings.ChrW(65295) + Microsoft.VisualBasic.Strings.ChrW(65295) + Microsoft.VisualBasic.Strings.ChrW(65300) + Microsoft.VisualBasic.Strings.ChrW(65298) + Microsoft.VisualBasic.Strings.ChrW(65289) + Microsoft.VisualBasic.Strings.ChrW(65295) + Microsoft.VisualBasic.Strings.ChrW(65285) + Microsoft.VisualBasic.Strings.ChrW(65295) + Microsoft.VisualBasic.Strings.ChrW(65289) + Microsoft.VisualBasic.Strings.ChrW(65289) + Microsoft.VisualBasic.Strings.ChrW(65287) + Microsoft.VisualBasic.Strings.ChrW(65295) + Microsoft.VisualBasic.Strings.ChrW(65285) + Microsoft.VisualBasic.Strings.ChrW(65299) + Microsoft.VisualBasic.Strings.ChrW(65299) + Microsoft.VisualBasic.Strings.ChrW(65298) + Microsoft.VisualBasic.Strings.ChrW(65298) + Microsoft.VisualBasic.Strings.ChrW(13);
        }
    }
}
