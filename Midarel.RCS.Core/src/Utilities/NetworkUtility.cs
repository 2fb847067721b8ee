/*
 * Builds a text report of the machine's active network interfaces, listing for each its name, IPv4
 * addresses, subnet masks and IPv4 default gateways, one tab-indented line per item.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Midarel.RCS.Preferences;
using Midarel.RCS.Properties;

namespace Midarel.RCS.Utilities
{
    /// <summary>
    /// 実行環境のネットワークで利用される情報を扱います。
    /// </summary>
    public static class NetworkUtility
    {
        /// <summary>
        /// ネットワークインターフェイスの情報を取得します。
        /// </summary>
        /// <returns>ネットワークインターフェイスの情報</returns>
        public static string GetInterfaceProperties()
        {
            var builder = new StringBuilder();

            foreach (var network in GetAvailableNetworkInterface())
            {
                // A blank line separates interfaces, but none comes before the first.
                if (builder.Length != 0)
                {
                    builder.AppendLine();
                }

                // Lines end with an explicit CRLF, independent of Environment.NewLine, while the
                // separator above uses AppendLine.
                builder.AppendFormat("\t(Interface Name) {0}\r\n", network.Name);

                var properties = network.GetIPProperties();

                foreach (var i in
                    properties.UnicastAddresses.Where(
                        ip => AddressFamily.InterNetwork == ip.Address.AddressFamily))
                {
                    builder.AppendFormat("\t(IP Address) {0}\r\n", i.Address);
                }

                // The same IPv4 filter runs again, so the masks are listed as a block after the
                // addresses, in the same order, rather than interleaved with them.
                foreach (var i in
                    properties.UnicastAddresses.Where(
                        ip => AddressFamily.InterNetwork == ip.Address.AddressFamily))
                {
                    builder.AppendFormat("\t(Subnet Mask) {0}\r\n", i.IPv4Mask);
                }

                // Gateways are filtered to IPv4 too; an interface with none simply gets no gateway
                // line.
                foreach (var i in
                    properties.GatewayAddresses.Where(
                        ip => AddressFamily.InterNetwork == ip.Address.AddressFamily))
                {
                    builder.AppendFormat("\t(Default Gateway) {0}\r\n", i.Address);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// 利用可能なネットワークインタフェースを取得します。
        /// </summary>
        /// <returns>ネットワークインタフェースのコレクション</returns>
        private static IEnumerable<NetworkInterface> GetAvailableNetworkInterface()
        {
            // Keeps interfaces that are up and are neither loopback nor tunnel; with none left,
            // the report is an empty string.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(ni => ni.OperationalStatus == OperationalStatus.Up &&
                             ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                             ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel && ni.GetIPProperties() != null);
        }
    }
}
