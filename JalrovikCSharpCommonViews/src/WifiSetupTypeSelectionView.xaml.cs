/*
 * WPF user control defined by XAML; the constructor only loads that markup.
 */
using Jalrovik.CSharp.Common.Models;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// WifiSetupTypeSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class WifiSetupTypeSelectionView : UserControl
    {
        public WifiSetupTypeSelectionView()
        {
            // Creates and connects the child elements declared in the XAML.
            this.InitializeComponent();
        }
    }
}
