/*
 * Returns the MAC address of the first Ethernet interface that is up, as PhysicalAddress.ToString
 * hex digits without separators, or an empty string when no such interface exists. Wireless
 * interfaces are not considered.
 */
using System.Net.NetworkInformation;

namespace LibCoreUtils.Utils
{
    public class DeviceUtils
    {
        public static string GetMacAddress()
        {
            string macAddress = "";

            foreach (NetworkInterface nif in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet && nif.OperationalStatus == OperationalStatus.Up)
                {
                    macAddress += nif.GetPhysicalAddress().ToString();
                    break;
                }
            }

            return macAddress;
        }
    }
}
