namespace Jalrovik.CSharp.Common.ViewModels
{
    using System.Windows;
    using System.Windows.Input;
    using Jalrovik.CSharp.Common.Helpers;

    /// <summary>
    /// This page explains direct wireless connection. Next goes to manual configuration selection
    /// and Back returns to the previous page.
    /// </summary>
    public class WifiDirectInformationViewModel : ObservableObject, IPageViewModel
    {
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        public WifiDirectInformationViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
        }

        public string Name => "Wifi Configuration Dialog";

        public void Reinitialize()
        {
        }

        private ICommand nextPageCommand;
        private ICommand prevPageCommand;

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

        public ICommand CancelCommand => new RelayCommand(o =>
                {
                    Window cancel = (Window)o;
                    cancel.Close();
                },
                o => true);

        public void NextPage()
        {
            mainVM.ChangeViewModel(new ManualConfigSelectionViewModel(mainVM, false));
        }

        public void PrevPage()
        {
            mainVM.GoBack();
        }
    }
}
