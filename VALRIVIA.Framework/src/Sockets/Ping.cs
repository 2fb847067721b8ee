/*
 * Sends one ICMP echo request to a host and reports the outcome as an EchoResult, returning a
 * status instead of throwing when resolution, sending or receiving fails. On Windows NT with a
 * major version above 5 it hands the work to System.Net.NetworkInformation.Ping. Everywhere else
 * it resolves the host, builds an Icmp echo packet, sends it on a raw socket and waits for a
 * matching reply. Round-trip time is measured with Environment.TickCount, and the reply's IP
 * header is parsed with Ipv4Header to get the TTL.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace VALRIVIA.Framework.Net.Sockets
{
    /// <summary>
    /// Pingを操作するクラスです。
    /// </summary>
    public class Ping
    {
        /// <summary>
        /// Milliseconds. It is used both as the raw socket's ReceiveTimeout and as the overall
        /// limit on the reply loop, which keeps running while unrelated ICMP packets arrive.
        /// </summary>
        private int _timeout = 3000;
        private PingType _pingType;

        /// <summary>
        /// Pingの方式を取得または設定します。
        /// </summary>
        public PingType PingType
        {
            get { return _pingType; }
            set { _pingType = value; }
        }

        /// <summary>
        /// タイムアウト値を取得または設定します。
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// エコー要求を送信します。
        /// </summary>
        /// <param name="remoteHost">リモートサーバ。</param>
        /// <returns><see cref="EchoResult"/>クラスのインスタンス。</returns>
        public EchoResult Send(string remoteHost)
        {
            OperatingSystem os = System.Environment.OSVersion;
            // Only the raw-socket path below reads Timeout; p.Send(remoteHost) is called without
            // it, so the library's own default timeout applies on this branch.
            if (os.Platform == PlatformID.Win32NT && os.Version.Major > 5)
            {
                System.Net.NetworkInformation.Ping p = new System.Net.NetworkInformation.Ping();
                PingReply r = p.Send(remoteHost);
                // A failed reply can carry a null Address, and in that case the remote host name
                // is reported with the status.
                EchoResult result = new EchoResult(string.Empty, r.Address != null ? r.Address.ToString() : remoteHost, r.Options != null ? r.Options.Ttl : 0, 0, Convert.ToInt32(r.RoundtripTime), r.Buffer, r.Status);
                return result;
            }

            IPAddress destinationAddress = null;
            try
            {
                // リモートホスト名の解析を試みる。
                if (!IPAddress.TryParse(remoteHost, out destinationAddress))
                {
                    // Only the first resolved IPv4 address is pinged. A resolution failure is reported
                    // as DestinationHostUnreachable and not thrown.
                    destinationAddress = Dns.GetHostEntry(remoteHost).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
                }
            }
            catch (Exception)
            {
                // First throws when the host has no IPv4 address, and that case lands in this
                // catch too. A host that resolves only to IPv6 addresses is therefore reported as
                // DestinationHostUnreachable.
                return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.DestinationHostUnreachable);
            }

            // An echo request with code 0, ID 45, sequence 0 and 32 '#' bytes of payload. The
            // checksum starts at zero because it must be zero while the checksum is computed.
            Icmp requestPacket = new Icmp();
            requestPacket.Type = Convert.ToByte(IcmpType.EchoRequest);
            requestPacket.Code = 0;
            requestPacket.CheckSum = 0;
            requestPacket.ID = 45;
            requestPacket.SequenceNumber = 0;
            requestPacket.EchoData = Encoding.ASCII.GetBytes("".PadLeft(32, '#'));

            int len = requestPacket.PacketSize;
            // 40 bytes is an 8-byte ICMP echo header plus the 32-byte payload. Any other size
            // returns BadHeader before a socket is opened.
            if (len != 40) return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.BadHeader);

            // Computed over the packet with CheckSum still 0. The size is checked again afterwards
            // because the packet is rebuilt with the new field.
            requestPacket.CheckSum = requestPacket.GetCheckSum();

            len = requestPacket.PacketSize;
            if (len != 40) return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.BadHeader);

            // Bytes 4 and 5 of this buffer are the echo ID, and the reply loop compares them with
            // the reply's ID bytes.
            byte[] sendBuffer = requestPacket.ToByteArray();

            // Taken before sending, so the round-trip time includes the send. The same start value
            // also bounds the reply loop's timeout.
            int TickCount = Environment.TickCount;
            int recvTick = 0;

            // ICMP has no ports, so port 0 only fills the endpoint.
            IPEndPoint hostEP = new IPEndPoint(destinationAddress, 0);
            EndPoint epHost = hostEP;

            // On a raw IPv4 socket the received data begin with the IP header. This is why the
            // reply is read at an offset computed from the header length.
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);

            socket.ReceiveTimeout = _timeout;
            int  sendSize = -1;

            try
            {

                // A send failure is reported as unreachable, not thrown.
                sendSize = socket.SendTo(sendBuffer, len, SocketFlags.None, epHost);
            }
            catch( Exception )
            {
                return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.DestinationHostUnreachable);
            }

            if (sendSize < 0)
            {
                return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.TimedOut);
            }


            // From here sendSize holds the byte count of each received packet.
            sendSize = 0;
            byte[] recvBuffer = new byte[256];
            bool fRecv = false;
            EndPoint epRemote = new IPEndPoint(IPAddress.Any, 0);

            Ipv4Header ipHeader = null;
            int RoundTripTime =  0;
            // Only an echo reply from the destination carrying the request's ID ends the loop;
            // other ICMP packets received on the raw socket are skipped.
            while (!fRecv)
            {
                try
                {
                    sendSize = socket.ReceiveFrom(recvBuffer, recvBuffer.Length, SocketFlags.None, ref epRemote);
                }
                catch
                {
                    return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.TimedOut);
                }
                if (sendSize < 0)
                {
                    return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.TimedOut);
                }

                // The low nibble of the first byte is the IP header length in 32-bit words. For
                // example, 0x45 gives 5 * 4 = 20, so the ICMP message starts at byte 20.
                int icmpOffset = (recvBuffer[0] & 0x0F) * 4;
                // ICMP type 0 is an echo reply; the ID bytes must match those sent.
                if (sendSize > icmpOffset + 5 && ((IPEndPoint)epRemote).Address.Equals(destinationAddress)
                    && recvBuffer[icmpOffset] == 0 && recvBuffer[icmpOffset + 4] == sendBuffer[4] && recvBuffer[icmpOffset + 5] == sendBuffer[5])
                {

                    recvTick = Environment.TickCount;
                    // In milliseconds. For example, a start tick of 1000 and a reply tick of 1012
                    // give 12.
                    RoundTripTime = recvTick - TickCount;
                    

                    // Headerの解析(20byte)
                    byte[] ipHeaderBuffer = new byte[20];
                    // Only the fixed 20 bytes are copied, so the parsed header never carries
                    // options even when the header length is larger.
                    Array.Copy(recvBuffer, ipHeaderBuffer, ipHeaderBuffer.Length);
                    ipHeader = new Ipv4Header(ipHeaderBuffer);

                    fRecv = true;
                }
                else if (Environment.TickCount - TickCount >= _timeout)
                {
                    // Other ICMP packets keep arriving, but no reply came within Timeout.
                    socket.Close();
                    return new EchoResult(string.Empty, remoteHost, 0, 0, 0, null, IPStatus.TimedOut);
                }
            }
            socket.Close();

            // The reported data and sequence number are those of the request, and the TTL is taken
            // from the reply's IP header.
            EchoResult er = new EchoResult(string.Empty, destinationAddress.ToString(), ipHeader.TTL, requestPacket.SequenceNumber, RoundTripTime, requestPacket.EchoData, IPStatus.Success);

            return er;
        }
    }
}
