/*
 * Shows the PIN that the main view model generated and lets the user finish by checking the
 * connection. The constructor copies the PIN and hides the shared loading screen. The finish
 * command sets the loading text, shows the loading screen and runs the connection check on a
 * worker STA thread. That thread sets SetupFinished only when the check succeeds. In either case
 * it then hides the loading screen and closes the window passed as the command parameter.
 */
using Jalrovik.CSharp.Common.Helpers;
using System.Windows;
using System.Windows.Threading;
using System.Threading;
using System;
using System.Windows.Input;

namespace Jalrovik.CSharp.Common.ViewModels
{
    public class GeneratePINViewModel : ObservableObject, IPageViewModel
    {
        private ICommand prevPageCommand;
        private string generatedPIN = null;
        private string cancelWPSSteps = null;

        private WifiSetupToolMainWindowViewModel mainVM { get; set; }

        #region Constructor
        public GeneratePINViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            this.mainVM = mainVM;
            // The PIN is copied once here, so later changes to mainVM.GeneratedPIN show only if
            // PIN is set again.
            generatedPIN = mainVM.GeneratedPIN;
            mainVM.HideLoadingScreen();
        }
        #endregion Constructor

        #region IPageViewModel Members
        public string Name
        {
            get { return "Automatic Configuration Dialog"; }
        }

        public void Reinitialize()
        {
            
        }
        #endregion IPageViewModel Members


        #region Commands
        public ICommand FinishCommand
        {
            get
            {
                // The parameter must be the Window that the worker later closes.
                return new RelayCommand(o => CheckWPSStatus(o));
            }
        }



        public ICommand PrevPageCommand
        {
            get
            {
                if (prevPageCommand == null)
                {
                    prevPageCommand = new RelayCommand(p => PrevPage());
                }
                return prevPageCommand;
            }
        }
        void CheckWPSStatus(object o)
        {
            mainVM.SetLoadingMessage(LoadingScreen.WPSLoadingText);
            mainVM.ShowLoadingScreen();
            var thread = new Thread(() =>
                {
                    // The check runs off the UI thread so the loading screen can keep updating
                    // while it waits.
                    if (mainVM.CheckConnectionStatus())
                    {
                        mainVM.SetupFinished = true;
                    }
                    mainVM.HideLoadingScreen();
                    // WPF windows are tied to the thread that created them, so the close is queued
                    // onto the application dispatcher rather than called from this worker.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            ((Window)o).Close();
                        }));
                    // Pumps this thread's messages until the shutdown queued here, then the thread ends.
                    Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                    System.Windows.Threading.Dispatcher.Run();
                });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        #endregion Commands

        #region PageMove

        public void PrevPage()
        {
            mainVM.GoBack();
        }
        #endregion PageMove
        #region UI Fields
        public string PIN
        {
            get { return generatedPIN; }
            set 
            { 
                generatedPIN = value;
                OnPropertyChanged("PIN");
            }
        }

        public string WPSCancelSteps
        {
            get { return cancelWPSSteps; }
            set
            {
                cancelWPSSteps = value;
                OnPropertyChanged("WPSCancelSteps");
            }
        }
        #endregion UI Fields
    }
}
