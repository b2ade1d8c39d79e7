/*
 * WPF user control whose visible content is declared entirely in its paired XAML markup.
 */
using Jalrovik.CSharp.Common.Models;
using System.Windows.Controls;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// WifiConfigSelectionView.xaml の相互作用ロジック
    /// </summary>
    public partial class WifiConfigSelectionView : UserControl
    {
        public WifiConfigSelectionView()
        {
            // Builds the element tree from XAML.
            this.InitializeComponent();
        }
    }
}
