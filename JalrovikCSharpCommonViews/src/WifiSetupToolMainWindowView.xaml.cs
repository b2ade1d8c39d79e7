/*
 * Main window code-behind. It builds the view model from the application data, makes it the data
 * context and reacts to its events. On these events it opens a modal discovery window, or shows
 * and hides one loading screen centered on the main window. That LoadingScreen is created once in
 * the constructor and reused for every show and hide. The view model's CloseHandler decides
 * closing: true ends the process, false keeps the window open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Jalrovik.CSharp.Common.ViewModels;
using Jalrovik.CSharp.Common.Models;

namespace Jalrovik.CSharp.Common.Views
{
    /// <summary>
    /// WifiSetupToolMainWindowView.xaml 的交互逻辑
    /// </summary>
    public partial class WifiSetupToolMainWindowView : System.Windows.Window
    {
        private WifiSetupToolMainWindowViewModel vm;
        private LoadingScreen loadingScreen;

        public WifiSetupToolMainWindowView(ApplicationData appData)
        {
            InitializeComponent();
            this.vm = new WifiSetupToolMainWindowViewModel(appData);
            this.loadingScreen = new LoadingScreen(vm);
            this.DataContext = vm;
            vm.OpenWindowEvent += OnOpenWindow;
            vm.OpenLoadingScreen += OpenLoadingScreen;
            vm.CloseLoadingScreen += CloseLoadingScreen;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (vm.CloseHandler())
            {
                // Environment.Exit ends the whole process, not just this window, so other open
                // windows and threads stop as well.
                Environment.Exit(Environment.ExitCode);
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void OnOpenWindow(object sender, System.EventArgs e)
        {
            MainDiscoveryWindow multipleDevicesDiscoveryWindow = new MainDiscoveryWindow(this.vm);
            // ShowDialog blocks this handler until the discovery window is closed.
            multipleDevicesDiscoveryWindow.ShowDialog();
        }

        private void OpenLoadingScreen(object sender, System.EventArgs e)
        {
            this.loadingScreen.SetLoadingScreenMessage(this.vm.LoadingMessage);
            this.loadingScreen.Owner = Application.Current.MainWindow;
            if (this.loadingScreen != null)
            {
                if (this.loadingScreen.Owner != null)
                {
                    // This centers the screen on its owner. For an owner Top of 100 and Height of
                    // 600, and a screen Height of 200, Top becomes 100 + (300 - 100) = 300.
                    this.loadingScreen.Top = this.loadingScreen.Owner.Top + ((this.loadingScreen.Owner.Height / 2) - (this.loadingScreen.Height / 2));
                    this.loadingScreen.Left = this.loadingScreen.Owner.Left + ((this.loadingScreen.Owner.Width / 2) - (this.loadingScreen.Width / 2));
                }

                this.loadingScreen.Show();

                if (this.loadingScreen.Owner == null)
                {
                    this.loadingScreen.Owner = Application.Current.MainWindow;
                }
            }
        }

        private void CloseLoadingScreen(object sender, System.EventArgs e)
        {
            if (this.loadingScreen != null)
            {
                this.loadingScreen.Hide();
            }
        }


    }
}
