/*
 * Starts the WPF application. It configures log4net, exits if another process with the same name
 * is running, and sets the UI culture from the first argument or from a mapping of the current UI
 * culture. It then fills ApplicationData from the remaining positional arguments, builds the main
 * window and checks the registry for .NET Framework 4.5 or later. Finally it adjusts the allowed
 * TLS protocols and shows the window. Logging is set up first because every later step writes to
 * Log.
 */
using Jalrovik.CSharp.Common.Helpers;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.Views;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;

namespace WifiSetupToolMain
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Only the keys are consulted in this class, by GetTwoLanguageCode; a culture whose
        /// two-letter name is a key is passed on as is.
        /// </summary>
        readonly Dictionary<string, string> eulaLanguageCodes = new Dictionary<string, string>() {
            { "ar","EN" }, //arabic
            { "ca","EN" }, //catalan
            { "zh-Hans","SCH" }, //Chinese Simplified
            { "zh-Hant","TCH" }, //Chinese Traditional
            { "cs","EN" }, //czech
            { "da","EN" }, //danish
            { "nl","DU" }, //dutch
            { "en","EN" }, //english
            { "fi","EN" }, //finnish
            { "fr","FR" }, //french
            { "de","DE" }, //german
            { "el","EN" }, //greek
            { "hu","EN" }, //hungarian
            { "ja","JA" }, //Japanese
            { "it","IT" }, //italian
            { "ko","KR" }, //Korean
            { "no","EN" }, //norweigan
            { "pl","EN" }, //polish
            { "pt","PT-BR" }, //portuguese
            { "pt-PT","EN" }, //portuguese
            { "ro","EN" }, //romanian
            { "ru","RU" }, //russian
            { "es","ES" }, //spanish
            { "sv","EN" }, //swedish
            { "tr","EN" }, //turkish
        };
        /// <summary>
        /// Assigned in OnStartup; Get45or451FromRegistry writes to it, so it must not run before
        /// OnStartup has set it.
        /// </summary>
        LoggerService Log;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // log4net must be configured before the LoggerService is created and used, or the
            // startup lines below would not reach the configured output.
            log4net.Config.XmlConfigurator.Configure();
            Log = new LoggerService(typeof(App));

            string version = string.Empty;
            try
            {
                version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                Log.Info($"############# Starting Wi-Fi Setup Tool (v{version}) #############");

                // Get the current process.
                System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
                // Check how many total processes have the same name as the current one                
                if (System.Diagnostics.Process.GetProcesses().Where(p => p.ProcessName == proc.ProcessName).Count() > 1)
                {
                    // If ther is more than one, than it is already running.
                    Environment.Exit(Environment.ExitCode);
                }
            }
            catch (Exception ex)
            {
                // If the version lookup or process enumeration throws, startup continues without
                // the single-instance check and the banner is logged without a version.
                Log.Info($"############# Starting Wi-Fi Setup Tool #############");
                Log.Error(ex);
            }

            string languageCode = "en";

            if (e.Args.Length != 0)
                languageCode = e.Args[0];
            else
            {
                // With no arguments the language comes from the current UI culture, reduced to a
                // code this class recognises.
                languageCode = GetTwoLanguageCode();                
            }

            try
            {
                Log.Info("Culture Language: " + languageCode);
                // The CultureInfo constructor throws for a name it does not recognise, which sends
                // control to the English fallback below.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageCode);
            }
            catch (Exception)
            {
                Log.Error("Culture Language supplied not supported. Using English as fallback.");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            Log.Info("Language used: " + Thread.CurrentThread.CurrentUICulture.EnglishName);

            //read in printer name
            ApplicationData applicationData = new ApplicationData();

            // Arguments are positional: 0 is the language, 1 the driver name, 2 the model name and
            // 3 the device address; the last three are read only when all of them are given.
            if (e.Args.Length > 3)
            {
                applicationData.DriverName = e.Args[1];
                applicationData.ModelName = e.Args[2];
                applicationData.DeviceIP = e.Args[3];
                applicationData.ApplicationMode = ApplicationData.Connection.NetworkConnection;

                // Any address text containing "USB", for example "USB001", switches the mode to
                // USBConnection.
                if (applicationData.DeviceIP.Contains("USB"))
                    applicationData.ApplicationMode = ApplicationData.Connection.USBConnection;
            }            

            // The culture is already set at this point, so the window and the resource title below
            // are created under it.
            WifiSetupToolMainWindowView mainWindow = new WifiSetupToolMainWindowView(applicationData);

            mainWindow.Title = HelperClasses.Properties.Resources.Title;

            //hebrew apparently is giving problems with the path on win10 so check for both
            if (Thread.CurrentThread.CurrentUICulture.EnglishName == "Arabic" || Thread.CurrentThread.CurrentUICulture.EnglishName == "Hebrew")
            {
                // EnglishName must match exactly. The neutral culture "ar" gives "Arabic" and
                // matches, but "ar-EG" gives "Arabic (Egypt)" and does not. Hebrew can only arrive
                // here through the first argument, since GetTwoLanguageCode maps "he" to "en".
                Log.Info("Changing FlowDirection to: RightToLeft");
                mainWindow.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            }

            try
            {
                bool FourPointFiveorLater;
                // If the registry key is absent, OpenSubKey returns null and the call throws; the
                // catch below logs it and startup continues. Environment.Exit inside the try ends
                // the process directly.
                Get45or451FromRegistry(out FourPointFiveorLater);

                if (FourPointFiveorLater == false)
                {
                    MessageDialog.ShowError(HelperClasses.Properties.Resources.ERR_DOTNETREQUIRED);


                    Log.Info($"############# Shuting down Wi-Fi Setup Tool #############");

                    Environment.Exit(Environment.ExitCode);
                }
            }
            catch (Exception ex)
            {
                Log.Info($"############# Shuting Wi-Fi Setup Tool #############");
                Log.Error(ex);
            }

            // Disable SSL 3.0 and TLS 1.0, enable TLS 1.1 and later
            System.Net.ServicePointManager.SecurityProtocol &= ~System.Net.SecurityProtocolType.Ssl3;
            // Bits are cleared and set on the existing flags rather than replaced, so other
            // enabled protocols stay as they were; this happens before the window is shown.
            System.Net.ServicePointManager.SecurityProtocol &= ~System.Net.SecurityProtocolType.Tls;
            System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;

            mainWindow.Show();
        }

        /// <summary>
        /// Reads the Release value from the 32-bit registry view. Convert.ToInt32 turns a missing
        /// value (null) into 0, which CheckFor45DotVersion reports as no 4.5 or later, with the out
        /// flag false.
        /// </summary>
        void Get45or451FromRegistry(out bool FourPointFiveOrLater)
        {
            // Opens the registry key for the .NET Framework entry.
            using (Microsoft.Win32.RegistryKey ndpKey =
                Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).
                OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                int releaseKey = Convert.ToInt32(ndpKey.GetValue("Release"));
                Log.Info(".NET Framework Version: " + CheckFor45DotVersion(releaseKey, out FourPointFiveOrLater));                
            }
        }

        /// <summary>
        /// Portuguese is split on the Windows three-letter name: "PTG" gives "pt-PT", and anything
        /// else, such as "PTB", gives "pt". Chinese is chosen by EnglishName, so "Chinese
        /// (Simplified, PRC)" gives "zh-Hans". A Chinese culture matching neither word leaves "",
        /// which CultureInfo accepts as the invariant culture. Any other language outside the
        /// table, such as "uk", becomes "en".
        /// </summary>
        public string GetTwoLanguageCode()
        {
            //read in supported languages
            var cultureInfo = Thread.CurrentThread.CurrentUICulture;
            string lang = "";
            if (eulaLanguageCodes.ContainsKey(cultureInfo.TwoLetterISOLanguageName))
            {
                if (cultureInfo.TwoLetterISOLanguageName == "pt")
                {
                    if (cultureInfo.ThreeLetterWindowsLanguageName == "PTG")
                        lang = "pt-PT";
                    else
                        lang = "pt";
                }
                else
                    lang = cultureInfo.TwoLetterISOLanguageName;

            }
            else if (cultureInfo.TwoLetterISOLanguageName == "zh")
            {
                if (cultureInfo.EnglishName.Contains("Simplified"))
                    lang = "zh-Hans";
                else if (cultureInfo.EnglishName.Contains("Traditional"))
                    lang = "zh-Hant";
            }            
            else
            {
                lang = "en";
            }
            return lang;
        }

        // Checking the version using >= enables forward compatibility.
        string CheckFor45DotVersion(int releaseKey, out bool OrLater)
        {
            // The thresholds are tested from highest to lowest and the first match wins. For
            // example, 394802 gives "4.6 or later". A key of 378500 fails the first three tests
            // and gives "4.5 or later". Anything below 378389 sets the flag to false.
            if (releaseKey >= 393295) // .NET Framework 4.6 or later
            {
                OrLater = true;
                return "4.6 or later";
            };
            if (releaseKey >= 379893)
            {
                OrLater = true;
                return "4.5.2 or later";
            }
            if (releaseKey >= 378675)
            {
                OrLater = true;
                return "4.5.1 or later";
            }
            if (releaseKey >= 378389)
            {
                OrLater = true;
                return "4.5 or later";
            }
            // This code should never execute. A non-null release key should mean
            // that 4.5 or later is installed.
            OrLater = false;
            return "No 4.5 or later version detected";
        }

    }
}
