using System;
using System.Diagnostics;
using System.Linq;
using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.Services.DeviceSettings;
using Fenvevo.Device.Applications.AddDeviceWizard;
using Xunit;

namespace WifiSetupTool.Tests
{
    /// <summary>
    /// The printer jobs, through DeviceController as the page models call it, against the printer stand-in.
    /// </summary>
    public class DeviceControllerTests : PrinterFixture
    {
        private readonly DeviceController controller = new DeviceController();

        private USERTOKEN_ENTRY Login(string user, string password, out DeviceController.LoginResult result)
        {
            return controller.LoginViaUserInput(PrinterIP, user, password, DeviceController.AuthMode.UseDeviceSettings, out result);
        }

        [Fact]
        public void AdministratorLogsInAndOut()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            Assert.Equal(DeviceController.LoginResult.SUCCESS, result);
            Assert.True(Printer.HoldsToken(token.token));

            controller.Logout(token, PrinterIP);
            Assert.False(Printer.HoldsToken(token.token));
        }

        [Fact]
        public void LoginWithoutAdministratorRightsGivesNoToken()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;

            Assert.Null(Login("Admin", "wrong", out result));
            Assert.Equal(DeviceController.LoginResult.NOT_VALID_USER, result);

            Assert.Null(controller.LoginViaUserInput(PrinterIP, "guest", "guest", DeviceController.AuthMode.UseLocal, out result));
            Assert.Equal(DeviceController.LoginResult.NOT_ALLOWED_USER, result);
        }

        [Fact]
        public void LoginToUnreachablePrinterGivesNoToken()
        {
            DeviceController.LoginResult result;

            // No reply reads as a refused login.
            Assert.Null(Login("Admin", "Admin", out result));
            Assert.Equal(DeviceController.LoginResult.NOT_VALID_USER, result);
        }

        [Fact]
        public void TurnOnWiFiSwitchesOnAndWaitsForRestart()
        {
            StartPrinter(false);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            Stopwatch watch = Stopwatch.StartNew();

            Assert.True(controller.TurnOnWiFi(token, PrinterIP, DiscoveryParameters.Default));

            Assert.True(Printer.WirelessOn);
            Assert.Equal(1, Printer.NetworkRestarts);
            Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(2), "returned before the printer answered again");
        }

        [Fact]
        public void TurnOnWiFiWhenOnChangesNothing()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            Assert.True(controller.TurnOnWiFi(token, PrinterIP, DiscoveryParameters.Default));
            Assert.Equal(0, Printer.NetworkRestarts);
            Assert.False(controller.TurnOnWiFi(null, PrinterIP, DiscoveryParameters.Default));
        }

        [Fact]
        public void ListsAccessPointsThePrinterSees()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            var accessPoints = controller.GetWiFiAccessPoints(PrinterIP, token);

            Assert.Equal(new[] { "HomeNetwork", "Office", "Legacy", "Guests" }, accessPoints.Select(a => a.SSID));
            AccessPoint office = accessPoints[1];
            Assert.Equal("001122334402", office.BSSID);
            Assert.Equal(Dot11AuthAlgorithm.WPA_PSK, office.Security);
            Assert.Equal(Dot11CipherAlgorithm.TKIP, office.Encryption);
            Assert.Equal(-62, office.SignalStrength);
            Assert.Empty(controller.GetWiFiAccessPoints(PrinterIP, new USERTOKEN_ENTRY { token = "not held" }));
        }

        [Fact]
        public void ConnectsToAccessPointWithItsKey()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            AccessPoint home = new AccessPoint { SSID = "HomeNetwork", Security = Dot11AuthAlgorithm.RSNA_PSK, Encryption = Dot11CipherAlgorithm.CCMP, PreSharedKey = "home-password" };

            Assert.True(controller.ConnectWiFiAccessPoint(PrinterIP, token, home));
            Assert.Equal(WIRELESS_LAN_SECURITY_TYPE.WPA2_PSK_AES, Printer.ReceivedAccessPoint.security);
            Assert.Equal("home-password", Printer.ReceivedAccessPoint.pre_shared_key);
            Assert.Equal("000000000000", Printer.ReceivedAccessPoint.bssid);

            home.PreSharedKey = "wrong-password";
            Assert.False(controller.ConnectWiFiAccessPoint(PrinterIP, token, home));
        }

        [Fact]
        public void ConnectsWithWEPKeyAndIndex()
        {
            StartPrinter(true);
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);
            AccessPoint legacy = new AccessPoint { SSID = "Legacy", BSSID = "001122334403", Security = Dot11AuthAlgorithm.IEEE80211_Open, Encryption = Dot11CipherAlgorithm.WEP, WEPKey = "12345", WepEncrptionIndex = 2 };

            Assert.True(controller.ConnectWiFiAccessPoint(PrinterIP, token, legacy));
            Assert.Equal(WIRELESS_LAN_SECURITY_TYPE.WEP, Printer.ReceivedAccessPoint.security);
            Assert.True(Printer.ReceivedAccessPoint.wep_key_indexSpecified);
            Assert.Equal(WEP_KEY_INDEX_TYPE.INDEX_2, Printer.ReceivedAccessPoint.wep_key_index);
            Assert.Null(Printer.ReceivedAccessPoint.pre_shared_key);
        }

        /// <summary>
        /// Each security type the printer lists comes back unchanged when the listed access point is
        /// sent to it: the two mappings are each other's reverse.
        /// </summary>
        [Fact]
        public void SecurityMappingsAreEachOthersReverse()
        {
            var types = Enum.GetValues(typeof(WIRELESS_LAN_SECURITY_TYPE)).Cast<WIRELESS_LAN_SECURITY_TYPE>().ToList();
            StartPrinter(true, string.Concat(types.Select(t => "<accessPoint ssid=\"" + t + "\" bssid=\"001122334455\" security=\"" + t + "\" signal=\"-50\" />")));
            DeviceController.LoginResult result;
            USERTOKEN_ENTRY token = Login("Admin", "Admin", out result);

            var accessPoints = controller.GetWiFiAccessPoints(PrinterIP, token);

            Assert.Equal(types.Count, accessPoints.Count);
            foreach (AccessPoint accessPoint in accessPoints)
            {
                controller.ConnectWiFiAccessPoint(PrinterIP, token, accessPoint);
                Assert.Equal(accessPoint.SSID, Printer.ReceivedAccessPoint.security.ToString());
            }
        }
    }
}
