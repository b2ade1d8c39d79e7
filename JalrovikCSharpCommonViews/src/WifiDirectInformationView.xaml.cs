/*
 * Code-behind of a WPF user control that adds no logic beyond loading its XAML.
 */
using Jalrovik.CSharp.Common.Models;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// WifiDirectInformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class WifiDirectInformationView : UserControl
    {
        public WifiDirectInformationView()
        {
            // Must run before any named XAML element is used.
            this.InitializeComponent();
        }
    }
}
