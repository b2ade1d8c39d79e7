/*
 * Finishes the setup wizard. When the user confirms, it can create a Standard TCP/IP printer port
 * for the device address through the Windows spooler, register a TWAIN scan source by running an
 * external tool, and point the installed printer at the port through WMI. The constructor uses the
 * model name and the TWAIN files to decide whether the scan option is offered. FinishCommand calls
 * ExecuteSelectedOptions, which resets the per-run flags and does the work on a new STA thread.
 * That thread uses the stored network address in network mode, or an address read through
 * IPAddressUtility in USB mode. Each failed step raises optionError and queues an error dialog on
 * the UI dispatcher; if no step failed, the whole process exits.
 */
namespace Jalrovik.CSharp.Common.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using Jalrovik.CSharp.Common.Helpers;
    using Jalrovik.CSharp.Common.Services;
    using Jalrovik.CSharp.Common.Models;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.IO;
    using WifiSetupToolViewModels.ViewModelHelpers;
    using Brush = System.Windows.Media.Brush;
    using Brushes = System.Windows.Media.Brushes;
    using System.Management;

    public class SetupCompleteInformationViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Shared wizard state: this page reads the mode, model, driver and device IP from it, and
        /// writes SetupFinished and the loading-screen state to it.
        /// </summary>
        private WifiSetupToolMainWindowViewModel mainVM { get; set; }
        private LoggerService Log;

        public SetupCompleteInformationViewModel(WifiSetupToolMainWindowViewModel mainVM)
        {
            Log = new LoggerService(typeof(SetupCompleteInformationViewModel));
            this.mainVM = mainVM;
            // SetupFinished is set as soon as the page is built, before the user confirms any
            // option.
            this.mainVM.SetupFinished = true;
            // Both options start checked, and ToggleScanCheckBox runs afterwards, so it can clear
            // the scan option when scanning is unavailable; reversing this order would leave
            // scanning checked.
            IsSWFChecked = true;
            IsPWFChecked = true;
            ToggleScanCheckBox();

            // In USB mode the model name is read over PJL when it is not yet known, and the scan
            // checkbox is decided again on it.
            if(mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.USBConnection && string.IsNullOrEmpty(mainVM.ApplicationData.ModelName))
            {
                mainVM.ClearDeviceResponse();
                mainVM.GetModelNameThroughPJL();
                // The check runs again because the first call saw an empty model name, and the
                // model-name rule only applies once a name is known.
                ToggleScanCheckBox();
            }
        }

        public string Name => "Completed Dialog";

        public void Reinitialize() { }

        /// <summary>
        /// Each read builds a new RelayCommand with no can-execute test; the command parameter is
        /// passed through to ExecuteSelectedOptions.
        /// </summary>
        public ICommand FinishCommand
        {
            get
            {
                return new RelayCommand((o) =>
                {
                    ExecuteSelectedOptions(o);
                });
            }
        }

        public ICommand AboutDialog
        {
            get
            {
                return new RelayCommand((o) =>
                {
                    AboutOpen();
                },
                (o) => true);
            }
        }

        private void AboutOpen()
        {
            MessageDialog.ShowAbout();
        }


        /// <summary>
        /// Written by the worker thread before ScanWithWiFi runs, because that method passes it to
        /// the scan tool as the device address.
        /// </summary>
        private string deviceIPAddress;
        private IPAddressUtility ipAddressUtility;

        private bool isPWFChecked;

        /// <summary>
        /// When true, ExecuteSelectedOptions creates the TCP/IP port and, on success, assigns it to
        /// the printer.
        /// </summary>
        public bool IsPWFChecked
        {
            get
            {
                return isPWFChecked;
            }
            set
            {
                isPWFChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        private bool isSWFChecked;

        public bool IsSWFChecked
        {
            get
            {
                return isSWFChecked;
            }
            set
            {
                isSWFChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        private bool isMFP;

        /// <summary>
        /// True when ToggleScanCheckBox finds the scan option usable; false when the model or the
        /// missing TWAIN files rule it out.
        /// </summary>
        public bool IsMFP
        {
            get { return isMFP; }
            set
            {
                isMFP = value;
                OnPropertyChanged("IsMFP");
            }
        }

        private Brush _foregroundColor;

        public Brush FGColor
        {
            get { return _foregroundColor; }
            set
            {
                _foregroundColor = value;
                OnPropertyChanged("FGColor");
            }
        }

        /// <summary>
        /// Per-run results, cleared by InitializeValues and set on the worker thread; the printer
        /// is only updated when both ready flags are true.
        /// </summary>
        private bool isChangePortReady;
        private bool isScanWithWiFiReady;
        private bool canSNMPWalk;
        private bool errorPopupTriggered;
        /// <summary>
        /// Counts failed steps in one run; any nonzero value stops the process from exiting at the
        /// end.
        /// </summary>
        private int optionError;

        private List<int> ipList = new List<int>();

        /// <summary>
        /// Wraps the winspool calls used to add a Standard TCP/IP port through the port monitor's
        /// Xcv interface.
        /// </summary>
        public static class AddNewTCPIPPort
        {
            public const int MAX_PORTNAME_LEN = 64;
            public const int MAX_NETWORKNAME_LEN = 49;
            public const int MAX_SNMP_COMMUNITY_STR_LEN = 33;
            public const int MAX_QUEUENAME_LEN = 33;
            public const int MAX_IPADDR_STR_LEN = 16;
            public const int RESERVED_BYTE_ARRAY_SIZE = 540;
            /// <summary>
            /// Holds the last result: the Win32 error from a failed OpenPrinter, or the status
            /// returned by XcvDataW. Callers read it after AddTCPIPPort returns.
            /// </summary>
            public static uint status;

            [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
            public static extern int XcvDataW(
                IntPtr hXcv,
                [MarshalAs(UnmanagedType.LPWStr)] string pszDataName,
                IntPtr pInputData,
                uint cbInputData,
                out IntPtr pOutputData,
                uint cbOutputData,
                out uint pcbOutputNeeded,
                out uint pdwStatus);

            [DllImport("winspool.drv")]
            private static extern int ClosePrinter(IntPtr hPrinter);

            [DllImport("winspool.drv", SetLastError = true)]
            public static extern int OpenPrinter(
                string printerName,
                out IntPtr phPrinter,
                ref PrinterDefaults printerDefaults);



            /// <summary>
            /// Marshaled in field order with fixed-length Unicode buffers sized by the constants
            /// above, so the order and sizes must not change.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct PortData
            {
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PORTNAME_LEN)]
                public string sztPortName;

                public uint dwVersion;
                public uint dwProtocol;
                public uint cbSize;
                public uint dwReserved;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_NETWORKNAME_LEN)]
                public string sztHostAddress;

                [MarshalAs(UnmanagedType.ByValTStr,
                    SizeConst = MAX_SNMP_COMMUNITY_STR_LEN)]
                public string sztSNMPCommunity;

                public uint dwDoubleSpool;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_QUEUENAME_LEN)]
                public string sztQueue;

                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_IPADDR_STR_LEN)]
                public string
                    sztIPAddress; // Second member of the union for V1 data

                [MarshalAs(UnmanagedType.ByValArray,
                    SizeConst = RESERVED_BYTE_ARRAY_SIZE)]
                public byte[] Reserved;

                public uint dwPortNumber;
                public uint dwSNMPEnabled;
                public uint dwSNMPDevIndex;
            }

            public enum PrinterAccess
            {
                ServerAdmin = 0x00000001,
                ServerEnum = 0x00000002,
                PrinterAdmin = 0x00000004,
                PrinterUse = 0x00000008,
                JobAdmin = 0x00000010,
                JobRead = 0x00000020,
                StandardRightsRequired = 0x000F0000,
                PrinterAllAccess = StandardRightsRequired + PrinterAdmin +
                                   PrinterUse
            }

            public struct PrinterDefaults
            {
                public IntPtr pDataType;
                public IntPtr pDevMode;
                public PrinterAccess DesiredAccess;
            }

            public static int AddTCPIPPort(string portName)
            {
                IntPtr hPrinter;
                PrinterDefaults printerDefault = new PrinterDefaults
                {
                    DesiredAccess = PrinterAccess.ServerAdmin
                };
                // Opening this special name with server-admin access returns an Xcv handle to the
                // Standard TCP/IP port monitor instead of a printer handle.
                var n = OpenPrinter(",XcvMonitor Standard TCP/IP Port",
                    out hPrinter, ref printerDefault);
                Console.WriteLine(@"n: " + n);
                if (n == 0)
                {
                    // When the monitor cannot be opened, the return value and the static status
                    // field are both the Win32 error code.
                    status = (uint)Marshal.GetLastWin32Error();
                    return (int)status;
                }

                PortData portdata = new PortData
                {
                    dwVersion = 1,
                    dwProtocol = 1,
                    dwPortNumber = 9100,
                    dwReserved = 0,
                    sztPortName = portName,
                    sztIPAddress = portName,
                    sztSNMPCommunity = "public",
                    dwSNMPEnabled = 1,
                    dwSNMPDevIndex = 1,
                    sztHostAddress = portName
                };
                // The size comes from the marshaled layout and is stored in cbSize as well, so the
                // monitor sees the same length that is passed as cbInputData.
                uint cbInputData = (uint)Marshal.SizeOf(portdata);
                portdata.cbSize = cbInputData;

                // The unmanaged copy and the printer handle are both released in the finally
                // block, even if the call throws.
                IntPtr buffer = Marshal.AllocHGlobal((int)cbInputData);
                Marshal.StructureToPtr(portdata, buffer, true);
                try
                {
                    // The return value of XcvDataW is discarded; the outcome is read from the
                    // status output, and no output buffer is requested.
                    XcvDataW(hPrinter, "AddPort", buffer, cbInputData, out _, 0,
                        out _, out status);
                    Console.WriteLine(@"Result: " + status);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
                finally
                {
                    ClosePrinter(hPrinter);
                    Marshal.FreeHGlobal(buffer);
                }

                // 0 means the port was added. Any other value is passed to the caller, which also
                // accepts status 183.
                return (int)status;
            }
        }

        // Select settings to apply Icommand...
        private void ExecuteSelectedOptions(object o)
        {
            Log.Info("ExecuteSelectedOptions() Method Called");
            // The loading screen is shown on the calling thread, and the flags are reset before
            // the worker starts, so results from an earlier click do not carry over.
            mainVM.SetLoadingMessage(1);
            mainVM.ShowLoadingScreen();
            InitializeValues();

            if (mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.NetworkConnection)
            {
                // The work runs on a new thread so the UI dispatcher stays free to show the
                // loading screen and error dialogs.
                Thread networkModeThread = new Thread(delegate ()
                {
                    // The scanner is registered with the address the port is created for.
                    deviceIPAddress = mainVM.ApplicationData.DeviceIP;

                    /* Change Port */
                    if (IsPWFChecked)
                    {
                        /* Change Port */
                        int addPortResult = AddNewTCPIPPort.AddTCPIPPort(mainVM.ApplicationData.DeviceIP);

                        // Besides a zero result, status 183 also counts as a ready port.
                        if ((addPortResult == 0) || AddNewTCPIPPort.status == 183)
                        {
                            isChangePortReady = true;
                        }
                        else
                        {
                            optionError++;
                            mainVM.HideLoadingScreen();
                            Log.Error($"Windows Error #: {(int)AddNewTCPIPPort.status}");
                            // Dialogs are queued to the application dispatcher because this worker
                            // thread cannot touch WPF windows directly.
                            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                            {
                                MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_CHANGEPORT);
                            }));
                        }
                    }

                    /* Install Scan with WiFi App for one-button scanning */
                    if (IsSWFChecked)
                    {
                        // Runs after deviceIPAddress is set above, because the tool receives that
                        // address as an argument.
                        bool scanWithWifiSuccess = ScanWithWiFi();
                        if (!scanWithWifiSuccess)
                        {
                            optionError++;
                            mainVM.HideLoadingScreen();
                            Log.Error("TWAIN is not installed");
                            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                            {
                                MessageDialog.ShowError(
                                    HelperClasses.Properties.Resources
                                        .ERR_TWAINDRIVERNOTFOUND);
                            }));
                        }
                        else
                        {
                            isScanWithWiFiReady = true;
                        }
                    }
                    else
                    {
                        // An unchecked scan option counts as ready, so the port step alone can
                        // complete the run.
                        isScanWithWiFiReady = true;
                    }

                    // isChangePortReady is only set when the port option is checked and succeeds,
                    // so unchecking it also skips the printer update.
                    if (isChangePortReady && isScanWithWiFiReady)
                    {
                        if (!string.IsNullOrEmpty(mainVM.ApplicationData.DriverName) && !string.IsNullOrEmpty(mainVM.ApplicationData.DeviceIP))
                        {
                            SetPrinterPort(mainVM.ApplicationData.DriverName, mainVM.ApplicationData.DeviceIP);
                        }

                        // With no driver name, the printer is found by matching the model name
                        // against installed driver names; a model of ABC-100 matches a driver
                        // named ABC-100 Series.
                        if (string.IsNullOrEmpty(mainVM.ApplicationData.DriverName))
                        {
                            string printerName = ListPrinterInfo();
                            SetPrinterPort(printerName, mainVM.ApplicationData.DeviceIP);
                        }

                    }

                    mainVM.HideLoadingScreen();
                    // Environment.Exit ends the whole process, so the code after this block only
                    // runs when a step failed.
                    if (optionError == 0)
                    {
                        Log.Info("############# Shutting down Wi-Fi Setup Tool #############");
                        Environment.Exit(Environment.ExitCode);
                    }

                    // Dispatcher.Run pumps this STA thread's messages until the shutdown queued
                    // here, then the thread ends.
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
                    System.Windows.Threading.Dispatcher.Run();
                });
                // The apartment state must be set before Start, because it cannot be changed once
                // the thread is running.
                networkModeThread.SetApartmentState(ApartmentState.STA);
                networkModeThread.Start();
            }
            else
            {
                string IPAddress = "";
                Thread t = new Thread(delegate ()
                {
                    ipAddressUtility = new IPAddressUtility(mainVM);
                    IPAddress = ipAddressUtility.GetIPAddressInString();
                    Log.Debug("IPAddress String: " + IPAddress);
                    // The address string must be exactly 8 characters and pass
                    // IsIPAddressValidChecking. Otherwise deviceIPAddress keeps the empty value
                    // set by InitializeValues.
                    if (!string.IsNullOrEmpty(IPAddress) && IPAddress.Length == 8 &&
                        ipAddressUtility.IsIPAddressValidChecking(IPAddress))
                    {
                        deviceIPAddress = ipAddressUtility.DeviceIPAddress;
                    }
                    else
                    {
                        // Since InitializeValues cleared it, this toggle sets it to true. It is
                        // set even when no dialog is shown because the mail slot is unavailable,
                        // so the second no-IP dialog below is suppressed in that case too.
                        errorPopupTriggered = !errorPopupTriggered;
                        mainVM.HideLoadingScreen();
                        optionError++;
                        Log.Error("No IP Address found");
                        if (mainVM.ClientMailSlotIsAvailable)
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                            {
                                MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_NOIPFOUND);
                            }));
                        }
                    }

                    // A second gate, using the utility's own validity flag, also rejects the
                    // all-zero address.
                    if (ipAddressUtility.IsIPAddressValid
                        && !deviceIPAddress.Equals("0.0.0.0"))
                    {
                        /* Change Port */
                        if (IsPWFChecked)
                        {
                            /* Change Port */
                            int addPortResult =
                                AddNewTCPIPPort.AddTCPIPPort(deviceIPAddress);

                            if ((addPortResult == 0) || AddNewTCPIPPort.status == 183)
                            {
                                isChangePortReady = true;
                            }
                            else
                            {
                                optionError++;
                                mainVM.HideLoadingScreen();
                                Log.Error($"Windows Error #: {(int)AddNewTCPIPPort.status}");
                                Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                                {
                                    MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_CHANGEPORT);
                                }));
                            }
                        }

                        /* Install Scan with WiFi App for one-button scanning */
                        if (IsSWFChecked)
                        {
                            bool scanWithWifiSuccess = ScanWithWiFi();
                            if (!scanWithWifiSuccess)
                            {
                                optionError++;
                                mainVM.HideLoadingScreen();
                                Log.Error("TWAIN is not installed");
                                Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                                {
                                    MessageDialog.ShowError(
                                        HelperClasses.Properties.Resources
                                            .ERR_TWAINDRIVERNOTFOUND);
                                }));
                            }
                            else
                            {
                                isScanWithWiFiReady = true;
                            }
                        }
                        else
                        {
                            isScanWithWiFiReady = true;
                        }

                        if (isChangePortReady && isScanWithWiFiReady)
                        {
                            // USB mode uses DriverName as the printer name directly, with no
                            // lookup by model name.
                            SetPrinterPort(mainVM.ApplicationData.DriverName, deviceIPAddress);
                        }
                    }
                    else
                    {
                        mainVM.HideLoadingScreen();
                        optionError++;
                        if (!errorPopupTriggered)
                        {
                            Application.Current.Dispatcher.BeginInvoke(new Action(delegate ()
                            {
                                MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_NOIPFOUND);
                            }));
                        }
                    }

                    mainVM.HideLoadingScreen();
                    Log.Info("ExecuteSelectedOptions() Method END");
                    if (optionError == 0)
                    {
                        Log.Info("############# Shutting down Wi-Fi Setup Tool #############");
                        Environment.Exit(Environment.ExitCode);
                    }

                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
                    System.Windows.Threading.Dispatcher.Run();
                });
                // The thread is marked STA like the network thread, and its dispatcher is shut
                // down the same way when a step failed.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
            }
        }

        private void ToggleScanCheckBox()
        {
            // The match is case-sensitive, so a model named ABC-P300 turns scanning off while
            // abc-p300 does not. Missing TWAIN files turn scanning off for every model.
            if ((!string.IsNullOrEmpty(mainVM.ApplicationData.ModelName) && mainVM.ApplicationData.ModelName.Contains("P")) || !IsTWAINInstalled())
            {
                IsMFP = false;
                IsSWFChecked = false;
                // The colour is written to the backing field, not through the FGColor setter, so
                // no change notification is raised here.
                _foregroundColor = Brushes.Gray;
            }
            else
            {
                IsMFP = true;
                _foregroundColor = Brushes.Black;
            }
        }

        /// <summary>
        /// Hidden, unlike Collapsed, still reserves layout space for the element in network mode.
        /// </summary>
        public System.Windows.Visibility IsUSBMode
        {
            get
            {
                return mainVM.ApplicationData.ApplicationMode == ApplicationData.Connection.USBConnection
                    ? Visibility.Visible
                    : Visibility.Hidden;
            }
        }

        private void InitializeValues()
        {
            isChangePortReady = false;
            isScanWithWiFiReady = false;
            canSNMPWalk = false;
            errorPopupTriggered = false;
            optionError = 0;
            // The empty string means no address has been found yet in this run.
            deviceIPAddress = "";
        }

        private string ListPrinterInfo()
        {
            ManagementScope scope =
                new ManagementScope(ManagementPath.DefaultPath);
            scope.Connect();
            SelectQuery query = new SelectQuery();
            query.QueryString = "SELECT * FROM Win32_Printer";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                scope, query);
            ManagementObjectCollection sysPrinters = searcher.Get();
            // The first printer whose driver name contains the model name wins. An empty model
            // name matches the first printer listed, because every string contains the empty
            // string.
            foreach (ManagementObject sysPrinter in sysPrinters)
            {
                if (sysPrinter.Properties["DriverName"].Value.ToString()
                    .Contains(mainVM.ApplicationData.ModelName))
                {
                    return sysPrinter.Properties["Name"].Value.ToString();
                }
            }

            // An empty result is still passed on to SetPrinterPort by the network path.
            return string.Empty;
        }

        private void SetPrinterPort(string printerName, string portName)
        {
            ManagementScope scope =
                new ManagementScope(ManagementPath.DefaultPath);
            scope.Connect();
            SelectQuery query = new SelectQuery();
            // Backslashes and single quotes are escaped for the WQL string literal, so the name
            // Office's Printer is queried as Office\'s Printer.
            query.QueryString =
                "SELECT * FROM Win32_Printer WHERE Name = '" +
                printerName.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                scope, query);
            ManagementObjectCollection sysPrinters = searcher.Get();
            foreach (ManagementObject sysPrinter in sysPrinters)
            {
                PutOptions options = new PutOptions();
                // UpdateOnly makes Put change the existing printer instance and never create a new
                // one.
                options.Type = PutType.UpdateOnly;
                // Every printer returned by the query gets the new port name.
                sysPrinter.Properties["PortName"].Value = portName;
                sysPrinter.Put(options);
            }
        }

        private bool ScanWithWiFi()
        {
            bool result = true;
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.CreateNoWindow = false;
            startInfo.UseShellExecute = false;
            startInfo.FileName =
                @"C:\Windows\TWAIN_32\KMTWAIN\CreateSourceN.exe";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.Arguments = " \"" + (mainVM.ApplicationData.ModelName ?? string.Empty).Replace("\"", "\\\"") +
                                  "\" " + deviceIPAddress;

            try
            {
                // Start the process with the info we specified.
                // Call WaitForExit and then the using statement will close.
                using (Process exeProcess = Process.Start(startInfo))
                {
                    // The worker thread blocks until the tool exits. The exit code is not checked,
                    // so the result is false only when starting or waiting throws.
                    exeProcess.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                result = false;
                Log.Error(ex.Message);
            }

            return result;
        }

        private bool IsTWAINInstalled()
        {
            string KMTWAINDirectory
                = @"C:\Windows\TWAIN_32\KMTWAIN\";
            string OpsTWAINExecutable
                = @"C:\Windows\TWAIN_32\KMTWAIN\CreateSourceN.exe";
            bool isKMTWAINPresent = Directory.Exists(KMTWAINDirectory);
            bool isOpsTWAINPresent = File.Exists(OpsTWAINExecutable);

            // Scanning counts as installed only when both the directory and the executable exist;
            // either one alone is not enough.
            return isKMTWAINPresent && isOpsTWAINPresent;
        }
    }
}
