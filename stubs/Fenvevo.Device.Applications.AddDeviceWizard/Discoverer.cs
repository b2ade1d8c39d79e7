// Stand-in for the printer maker's discovery library (Fenvevo.Device.Applications.AddDeviceWizard),
// which is not available. It finds no printer by itself: it probes the addresses named by the
// setting "DiscoveryAddresses" (appSettings, comma-separated) on the printer's port, and takes a
// printer's model from the text the printer answers there.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;

namespace Fenvevo.Device.Applications.AddDeviceWizard
{
    public enum DiscoveryMode { DiscoveryModeAll, DiscoveryModeLocal }

    public enum LocalNetworkMode { LocalNetworkModeExclusive, LocalNetworkModeInclusive }

    public class DiscoveryParameters
    {
        public DiscoveryMode Mode { get; set; }
        public LocalNetworkMode LocalMode { get; set; }
        public string[] Addresses { get; set; }

        /// <summary>
        /// A new set of parameters: every mode, and the addresses of the setting.
        /// </summary>
        public static DiscoveryParameters Default
        {
            get
            {
                string addresses = ConfigurationManager.AppSettings["DiscoveryAddresses"] ?? "";
                return new DiscoveryParameters
                {
                    Mode = DiscoveryMode.DiscoveryModeAll,
                    LocalMode = LocalNetworkMode.LocalNetworkModeExclusive,
                    Addresses = addresses.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).ToArray()
                };
            }
        }
    }

    public class DeviceInfo
    {
        public string Model { get; set; }
        public string IPAddress { get; set; }
    }

    public class Discoverer
    {
        public const int PrinterPort = 9090;
        private readonly DiscoveryParameters parameters;

        public Discoverer(DiscoveryParameters parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// The printers that answer at the parameters' addresses
        /// </summary>
        public List<DeviceInfo> Discover()
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            foreach (string address in parameters.Addresses)
            {
                DeviceInfo deviceInfo = null;
                if (IsDeviceAvailable(address, ref deviceInfo))
                {
                    devices.Add(deviceInfo);
                }
            }
            return devices;
        }

        /// <summary>
        /// True when a printer answers at the address; deviceInfo then holds its model and address
        /// </summary>
        public bool IsDeviceAvailable(string ip, ref DeviceInfo deviceInfo)
        {
            try
            {
                string host = ip.Contains(":") ? "[" + ip + "]" : ip;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://" + host + ":" + PrinterPort + "/");
                request.Proxy = null;
                request.Timeout = 2000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    deviceInfo = new DeviceInfo { Model = reader.ReadToEnd().Trim(), IPAddress = ip };
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
