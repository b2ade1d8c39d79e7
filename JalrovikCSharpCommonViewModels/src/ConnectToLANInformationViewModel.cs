/*
 * A single wizard step that holds only the main view model. Each command moves the wizard through
 * it: Next builds a fresh setup-choice page, Back returns, and Cancel closes the window it is
 * given.
 */
using System.Windows;
using System.Windows.Input;
using Jalrovik.CSharp.Common.Helpers;

namespace Jalrovik.CSharp.Common.ViewModels
{
    /// <summary>
    /// Asks to connect the printer with a LAN cable; Next goes on to the easy or advanced setup
    /// choice, easy setup allowed.
    /// </summary>
    public class ConnectToLANInformationViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

        public ConnectToLANInformationViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
        }

        public string Name => "Connect To LAN Information Dialog";

        public void Reinitialize()
        {
        }

        public ICommand NextPageCommand
        {
            get
            {
                // Built on first read and cached; with no can-execute check, Next is always
                // enabled.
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
        /// A new command on each read; the command parameter is cast to Window, so the view must
        /// pass its window.
        /// </summary>
        public ICommand CancelCommand => new RelayCommand(o => ((Window)o).Close(), o => true);

        public void NextPage()
        {
            // A new page object is built each time Next is pressed.
            mainVM.ChangeViewModel(new ManualConfigSelectionViewModel(mainVM, true));
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
