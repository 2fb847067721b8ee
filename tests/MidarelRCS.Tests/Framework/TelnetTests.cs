/*
 * Tests the Telnet client's option handling against a TcpListener on loopback port 0, which lets
 * the system pick a free port. In each session the listener accepts the client's socket, sends IAC
 * DO TERMINAL-TYPE (255, 253, 24) followed by a login prompt, and waits through WaitFor until the
 * prompt is read. The first test checks that exactly one client option changed. The second
 * reconnects the same Telnet object twice and reads what it sends back each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using VALRIVIA.Framework.Net.Telnet;
using Xunit;

namespace MidarelRCS.Tests.Framework
{
    /// <summary>The telnet client's option negotiation, against a listener on this machine that plays the controller.</summary>
    public class TelnetTests
    {
        /// <summary>
        /// This is the BitConverter.ToString form of IAC WILL TERMINAL-TYPE (255, 251, 24), the
        /// client's agreement that the second test waits for.
        /// </summary>
        private const string WillTerminalType = "FF-FB-18";

        [Fact]
        public void AcceptingTheClientsTerminalTypeChangesAClientOption()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var telnet = new Telnet { ReceiveTimeout = 5000 };
            var changed = new List<OptionCode>();
            // Collects every option code raised through ClientOptionChanged.
            telnet.ClientOptionChanged += (sender, e) => changed.Add(e.Option.Code);
            try
            {
                // Connect runs before AcceptSocket. The listener queues the pending connection, so
                // the accept that follows returns it.
                telnet.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                using (var controller = listener.AcceptSocket())
                {
                    // The bytes are 255 (IAC), 253 (DO) and 24 (TERMINAL-TYPE), sent in the same
                    // buffer as the prompt.
                    controller.Send(new byte[] { 255, 253, 24 }.Concat(Encoding.ASCII.GetBytes("login:")).ToArray());

                    // Once the prompt has been read, the negotiation bytes in front of it have
                    // been handled too.
                    telnet.WaitFor("login:");
                }

                // Assert.Single fails if no option changed or more than one did, and the one that
                // changed must be TerminalType.
                Assert.Equal(OptionCode.TerminalType, Assert.Single(changed));
            }
            finally
            {
                telnet.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ASecondConnectionNegotiatesTheOptionsAgain()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var telnet = new Telnet { ReceiveTimeout = 5000 };
            try
            {
                // Two sessions run on one Telnet object, with Close between them, so the second
                // Connect has to negotiate again.
                for (int session = 0; session < 2; session++)
                {
                    telnet.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
                    using (var controller = listener.AcceptSocket())
                    {
                        // Stops Receive from blocking forever if the agreement never arrives.
                        controller.ReceiveTimeout = 5000;
                        controller.Send(new byte[] { 255, 253, 24 }.Concat(Encoding.ASCII.GetBytes("login:")).ToArray());
                        telnet.WaitFor("login:");

                        var buffer = new byte[256];
                        var sent = new StringBuilder();
                        // Each chunk is appended as hex and followed by '-', so "FF-FB-18" is
                        // still found if the three bytes arrive split across receives.
                        while (!sent.ToString().Contains(WillTerminalType))
                        {
                            sent.Append(BitConverter.ToString(buffer, 0, controller.Receive(buffer))).Append('-');
                        }
                    }
                    // Closes the session so the next loop can connect again, and the finally block
                    // closes once more.
                    telnet.Close();
                }
            }
            finally
            {
                telnet.Close();
                listener.Stop();
            }
        }
    }
}
