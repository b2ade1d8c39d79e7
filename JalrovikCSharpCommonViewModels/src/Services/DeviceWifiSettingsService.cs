using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Jalrovik.CSharp.Common.Helpers.Wlan;
using Jalrovik.CSharp.Common.Models;
using Jalrovik.CSharp.Common.Services;

namespace WifiSetupTool.Services
{
    /// <summary>
    /// The PC's own Wi-Fi settings, read through Native Wifi (wlanapi.dll).
    /// </summary>
    public class DeviceWifiSettingsService
    {
        private readonly bool logDetails;
        private LoggerService Log;

        /// <param name="logDetails">If every wireless interface should be logged</param>
        public DeviceWifiSettingsService(bool logDetails)
        {
            Log = new LoggerService(typeof(DeviceWifiSettingsService));
            this.logDetails = logDetails;
        }

        /// <summary>
        /// The access point the PC is connected to (SSID, BSSID, authentication and cipher), or
        /// null when no wireless interface is connected.
        /// </summary>
        public AccessPoint CurrentAccessPoint
        {
            get
            {
                IntPtr client = IntPtr.Zero;
                IntPtr interfaces = IntPtr.Zero;
                try
                {
                    uint negotiatedVersion;
                    if (NativeMethods.WlanOpenHandle(2, IntPtr.Zero, out negotiatedVersion, out client) != 0 ||
                        NativeMethods.WlanEnumInterfaces(client, IntPtr.Zero, out interfaces) != 0)
                    {
                        return null;
                    }

                    int count = Marshal.ReadInt32(interfaces);
                    for (int i = 0; i < count; i++)
                    {
                        // WLAN_INTERFACE_INFO_LIST: two DWORDs, then the WLAN_INTERFACE_INFO entries.
                        IntPtr info = IntPtr.Add(interfaces, 8 + i * Marshal.SizeOf(typeof(NativeMethods.WLAN_INTERFACE_INFO)));
                        NativeMethods.WLAN_INTERFACE_INFO interfaceInfo = (NativeMethods.WLAN_INTERFACE_INFO)Marshal.PtrToStructure(info, typeof(NativeMethods.WLAN_INTERFACE_INFO));
                        if (logDetails)
                        {
                            Log.Info("CurrentAccessPoint interface: " + interfaceInfo.strInterfaceDescription + " state " + interfaceInfo.isState);
                        }

                        AccessPoint accessPoint = QueryCurrentConnection(client, interfaceInfo.InterfaceGuid);
                        if (accessPoint != null)
                        {
                            return accessPoint;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error("CurrentAccessPoint Exception: ", e);
                }
                finally
                {
                    if (interfaces != IntPtr.Zero)
                    {
                        NativeMethods.WlanFreeMemory(interfaces);
                    }
                    if (client != IntPtr.Zero)
                    {
                        NativeMethods.WlanCloseHandle(client, IntPtr.Zero);
                    }
                }
                return null;
            }
        }

        private AccessPoint QueryCurrentConnection(IntPtr client, Guid interfaceGuid)
        {
            uint size;
            IntPtr data;
            int valueType;
            if (NativeMethods.WlanQueryInterface(client, ref interfaceGuid, NativeMethods.wlan_intf_opcode_current_connection, IntPtr.Zero, out size, out data, out valueType) != 0)
            {
                // Not connected.
                return null;
            }

            try
            {
                NativeMethods.WLAN_CONNECTION_ATTRIBUTES connection = (NativeMethods.WLAN_CONNECTION_ATTRIBUTES)Marshal.PtrToStructure(data, typeof(NativeMethods.WLAN_CONNECTION_ATTRIBUTES));
                if (connection.isState != NativeMethods.wlan_interface_state_connected)
                {
                    return null;
                }

                NativeMethods.WLAN_ASSOCIATION_ATTRIBUTES association = connection.wlanAssociationAttributes;
                AccessPoint accessPoint = new AccessPoint();
                accessPoint.SSID = Encoding.Default.GetString(association.dot11Ssid.ucSSID, 0, (int)association.dot11Ssid.uSSIDLength);
                accessPoint.BSSID = string.Concat(association.dot11Bssid.Select(b => b.ToString("X2")));
                accessPoint.Security = (Dot11AuthAlgorithm)connection.wlanSecurityAttributes.dot11AuthAlgorithm;
                uint cipher = connection.wlanSecurityAttributes.dot11CipherAlgorithm;
                // WEP-40 and WEP-104 are both WEP to the device.
                accessPoint.Encryption = (cipher == NativeMethods.DOT11_CIPHER_ALGO_WEP40 || cipher == NativeMethods.DOT11_CIPHER_ALGO_WEP104) ? Dot11CipherAlgorithm.WEP : (Dot11CipherAlgorithm)cipher;
                Log.Info(string.Format("CurrentAccessPoint: [SSID: {0}] [BSSID: {1}] [Security: {2}] [Encryption: {3}]", accessPoint.SSID, accessPoint.BSSID, accessPoint.Security, accessPoint.Encryption));
                return accessPoint;
            }
            finally
            {
                NativeMethods.WlanFreeMemory(data);
            }
        }

        private static class NativeMethods
        {
            public const int wlan_intf_opcode_current_connection = 7;
            public const int wlan_interface_state_connected = 1;
            public const uint DOT11_CIPHER_ALGO_WEP40 = 0x01;
            public const uint DOT11_CIPHER_ALGO_WEP104 = 0x05;

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct WLAN_INTERFACE_INFO
            {
                public Guid InterfaceGuid;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
                public string strInterfaceDescription;
                public int isState;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct DOT11_SSID
            {
                public uint uSSIDLength;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
                public byte[] ucSSID;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct WLAN_ASSOCIATION_ATTRIBUTES
            {
                public DOT11_SSID dot11Ssid;
                public int dot11BssType;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
                public byte[] dot11Bssid;
                public int dot11PhyType;
                public uint uDot11PhyIndex;
                public uint wlanSignalQuality;
                public uint ulRxRate;
                public uint ulTxRate;
            }

            [StructLayout(LayoutKind.Sequential)]
            public struct WLAN_SECURITY_ATTRIBUTES
            {
                public int bSecurityEnabled;
                public int bOneXEnabled;
                public uint dot11AuthAlgorithm;
                public uint dot11CipherAlgorithm;
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct WLAN_CONNECTION_ATTRIBUTES
            {
                public int isState;
                public int wlanConnectionMode;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
                public string strProfileName;
                public WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;
                public WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
            }

            [DllImport("wlanapi.dll")]
            public static extern int WlanOpenHandle(uint dwClientVersion, IntPtr pReserved, out uint pdwNegotiatedVersion, out IntPtr phClientHandle);

            [DllImport("wlanapi.dll")]
            public static extern int WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved);

            [DllImport("wlanapi.dll")]
            public static extern int WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, out IntPtr ppInterfaceList);

            [DllImport("wlanapi.dll")]
            public static extern int WlanQueryInterface(IntPtr hClientHandle, ref Guid pInterfaceGuid, int OpCode, IntPtr pReserved, out uint pdwDataSize, out IntPtr ppData, out int pWlanOpcodeValueType);

            [DllImport("wlanapi.dll")]
            public static extern void WlanFreeMemory(IntPtr pMemory);
        }
    }
}
