/*
 * Lets the user pick the connection path for setup and moves the wizard on accordingly: two bound
 * flags record the choice, and NextPage asks the shared main window view model to show the LAN or
 * Wi-Fi Direct information page, each built with that same main view model, while PrevPage asks it
 * to go back.
 */
using System.Windows;
using System.Windows.Input;
using Jalrovik.CSharp.Common.Helpers;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// Asks how the PC reaches the printer for its setup: through a LAN cable or through Wi-Fi
    /// Direct.
    /// </summary>
    public class WifiSetupTypeSelectionViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        /// <summary>
        /// Starts true, so Next leads to the LAN page if the user changes nothing.
        /// </summary>
        private bool lanCableIsChecked = true;
        private bool wifiDirectIsChecked = false;
        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

        public WifiSetupTypeSelectionViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
        }

        public string Name => "Wifi Setup Type Selection Dialog";

        public void Reinitialize()
        {
        }

        public bool LanCableIsChecked
        {
            get { return lanCableIsChecked; }
            // Setting one flag never clears the other; nothing here keeps them exclusive.
            set { lanCableIsChecked = value; OnPropertyChanged("LanCableIsChecked"); }
        }

        public bool WifiDirectIsChecked
        {
            get { return wifiDirectIsChecked; }
            set { wifiDirectIsChecked = value; OnPropertyChanged("WifiDirectIsChecked"); }
        }

        public ICommand NextPageCommand
        {
            get
            {
                return nextPageCommand
                       ?? (nextPageCommand = new RelayCommand(p => this.NextPage()));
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

        /// <summary>
        /// The command parameter is cast to Window, so the binding must pass the window to close.
        /// </summary>
        public ICommand CancelCommand => new RelayCommand(o => ((Window)o).Close(), o => true);

        public void NextPage()
        {
            // LAN is checked first, so it wins if both flags are set; with neither set, Next does
            // nothing.
            if (LanCableIsChecked)
            {
                mainVM.ChangeViewModel(new ConnectToLANInformationViewModel(mainVM));
            }
            else if (WifiDirectIsChecked)
            {
                mainVM.ChangeViewModel(new WifiDirectInformationViewModel(mainVM));
            }
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
