/*
 * Declares the Module class, whose one member, Run, is private and static, so only code inside
 * Module can call it.
 */
using System.Windows.Markup;
using System.Windows;
using System.Windows.Controls;
using FirstFloor.ModernUI.Presentation;
using FirstFloor.ModernUI.Windows;
using FirstFloor.ModernUI.Windows.Controls;
using zalbevan.Pages.Settings;
using System.Windows.Shell;
using System.Windows.Controls.Primitives;
using Microsoft.VisualBasic;
using static zalbevan.Module;
using System.Reflection;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.Windows.Resources;
using System.Windows.Automation;
using System.Windows.Forms;

namespace zalbevan
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only within its own assembly.
    /// </summary>
    class Module
    {
        private static void Run()
        {
        }
    }
}
