/*
 * Code-behind for the LAN connection information control; it only loads its XAML layout and adds
 * no logic.
 */
using System.Windows.Controls;


namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// ConnectToLANInformationView.xaml の相互作用ロジック
    /// </summary>
    public partial class ConnectToLANInformationView : UserControl
    {
        public ConnectToLANInformationView()
        {
            InitializeComponent();
        }
    }
}
