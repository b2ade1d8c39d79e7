namespace Jalrovik.CSharp.Common.Models
{
    /// <summary>
    /// What the program was started with: the driver, the model and the printer's address, and
    /// whether the printer is reached over the network or through the USB client tool.
    /// </summary>
    public class ApplicationData
    {
        public enum Connection { NetworkConnection, USBConnection }

        public Connection ApplicationMode { get; set; }
        public string DriverName { get; set; }
        public string ModelName { get; set; }
        public string DeviceIP { get; set; }
    }
}
