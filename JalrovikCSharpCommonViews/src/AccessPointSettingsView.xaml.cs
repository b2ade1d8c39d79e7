/*
 * Code-behind for an access point settings control. It loads the XAML layout and hands any clicked
 * hyperlink to the operating system instead of navigating inside the control.
 */
using System;
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows.Navigation;


namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// AccessPointSettingsView.xaml の相互作用ロジック
    /// </summary>
    public partial class AccessPointSettingsView : UserControl
    {
        public AccessPointSettingsView()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The absolute URI goes to Process.Start, and setting Handled stops WPF from trying to
            // navigate the link itself.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
