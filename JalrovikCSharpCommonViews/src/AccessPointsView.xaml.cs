/*
 * Code-behind for the access points list control; it only loads the XAML layout and adds no logic.
 */
using System.Windows.Controls;
using Jalrovik.CSharp.Common.ViewModels;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// AccessPointsView.xaml の相互作用ロジック
    /// </summary>
    public partial class AccessPointsView : UserControl
    {
        public AccessPointsView()
        {
            InitializeComponent();
        }
    }
}
