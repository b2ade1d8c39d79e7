using System.Threading;
using System.Windows.Input;
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Models;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// Explains automatic configuration. Finish sends the PC's current access point to the
    /// printer through the client tool in USB mode; over the network it asks how the printer is
    /// reached.
    /// </summary>
    public class AutoConfigInformationViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        private ICommand finishCommand;
        private ICommand prevPageCommand;

        public AutoConfigInformationViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
        }

        public string Name => "Automatic Configuration Information Dialog";

        public void Reinitialize()
        {
        }

        public ICommand FinishCommand
        {
            get
            {
                return finishCommand
                       ?? (finishCommand = new RelayCommand(p => this.Finish(), p => !mainVM.LoadingScreenShown));
            }
        }

        public ICommand PrevPageCommand
        {
            get
            {
                return prevPageCommand
                       ?? (prevPageCommand = new RelayCommand(p => this.PrevPage()));
            }
        }

        public void Finish()
        {
            if (mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.USBConnection)
            {
                // Reading the PC's access point and the printer's name takes a while: the
                // settings page is built on a worker thread and hides the loading screen itself.
                mainVM.SetLoadingMessage(1);
                mainVM.ShowLoadingScreen();
                new Thread(() => mainVM.ChangeViewModel(new AccessPointSettingsViewModel(mainVM, null, true))) { IsBackground = true }.Start();
            }
            else
            {
                mainVM.ChangeViewModel(new WifiSetupTypeSelectionViewModel(mainVM));
            }
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
