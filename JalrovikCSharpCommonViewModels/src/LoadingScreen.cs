using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Texts = HelperClasses.Properties.Resources;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// The small window shown while a page works. It is created once; closing it hides it, so
    /// that it can be shown again.
    /// </summary>
    public class LoadingScreen : Window
    {
        public const int WPSLoadingText = 3;

        private readonly TextBlock message = new TextBlock { Margin = new Thickness(20), TextWrapping = TextWrapping.Wrap };

        public LoadingScreen(WifiSetupToolMainWindowViewModel vm)
        {
            DataContext = vm;
            Title = Texts.Title;
            Width = 360;
            Height = 140;
            WindowStyle = WindowStyle.ToolWindow;
            ResizeMode = ResizeMode.NoResize;
            ShowInTaskbar = false;
            Content = message;
        }

        /// <summary>
        /// Shows the text of the given message number: 1, 2 or WPSLoadingText.
        /// </summary>
        public void SetLoadingScreenMessage(int loadingMessage)
        {
            switch (loadingMessage)
            {
                case 2:
                    message.Text = Texts.LoadingScreen_Connecting;
                    break;
                case WPSLoadingText:
                    message.Text = Texts.LoadingScreen_WPS;
                    break;
                default:
                    message.Text = Texts.LoadingScreen_PleaseWait;
                    break;
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }
    }
}
