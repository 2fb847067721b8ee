/*
 * Builds the remote login client for a controller: telnet when the connection flags include
 * Telnet, else rlogin. Both clients are wrapped in one adapter. It drives timeouts, charset,
 * stream, Send and Close through their common Tcp base, and only the prompt wait and the two login
 * shapes through delegates. For rlogin, those delegates build the login out of Login, WaitFor and
 * Send.
 */
using Midarel.RCS;
using Midarel.RCS.Connects;
using Midarel.RCS.Preferences;
using VALRIVIA.Framework.Net;

namespace Midarel.Controller
{
    /// <summary>
    /// Makes the remote login client of a controller: telnet for the systems that connect by
    /// telnet, else rlogin.
    /// </summary>
    public static class RemoteLoginFactory
    {
        public static IRemoteLoginClient Create(SystemSetting server)
        {
            // ConnectionType is tested as flags, so any value that includes Telnet picks telnet,
            // whatever other flags it carries.
            if (server.ConnectionType.HasFlag(ConnectionMethodType.Telnet))
            {
                var telnet = new VALRIVIA.Framework.Net.Telnet.Telnet();
                // Both login shapes go straight to Telnet's own Login overloads, with every
                // argument.
                return new RemoteLoginAdapter(telnet, telnet.WaitFor, telnet.Login, (s, u, uw, p, pw, c) => telnet.Login(s, u, uw, p, pw, c));
            }

            var rlogin = new Rlogin();
            // Rlogin's Login takes only the server and the user. The four-argument login therefore
            // drops the password and just waits for the command prompt. The six-argument login
            // drops the user wait string, and it waits for the password prompt and sends the
            // password with a carriage return only when a password wait string is given.
            return new RemoteLoginAdapter(rlogin, rlogin.WaitFor,
                (s, u, p, c) => { rlogin.Login(s, u); rlogin.WaitFor(c); return null; },
                (s, u, uw, p, pw, c) => { rlogin.Login(s, u); if (!string.IsNullOrEmpty(pw)) { rlogin.WaitFor(pw); rlogin.Send(p + "\r"); } rlogin.WaitFor(c); return null; });
        }

        private sealed class RemoteLoginAdapter : IRemoteLoginClient
        {
            /// <summary>
            /// Telnet and Rlogin both arrive here as Tcp, which is what lets one adapter serve
            /// either protocol.
            /// </summary>
            private readonly Tcp tcp;
            private readonly System.Func<string, string> waitFor;
            private readonly System.Func<string, string, string, string, object> login;
            private readonly System.Func<string, string, string, string, string, string, object> promptLogin;

            public RemoteLoginAdapter(Tcp tcp, System.Func<string, string> waitFor,
                System.Func<string, string, string, string, object> login,
                System.Func<string, string, string, string, string, string, object> promptLogin)
            {
                this.tcp = tcp;
                this.waitFor = waitFor;
                this.login = login;
                this.promptLogin = promptLogin;
            }

            public int ConnectTimeout { get { return tcp.ConnectTimeout; } set { tcp.ConnectTimeout = value; } }
            public int ReceiveTimeout { get { return tcp.ReceiveTimeout; } set { tcp.ReceiveTimeout = value; } }
            public string Charset { get { return tcp.Charset; } set { tcp.Charset = value; } }
            public SegmentedStream Stream { get { return tcp.Stream; } }
            public bool Connected { get { return tcp.Connected; } }

            public string WaitFor(string prompt) { return waitFor(prompt); }
            /// <summary>
            /// The delegate's result is dropped, which is why the rlogin lambdas can return null.
            /// </summary>
            public void Login(string server, string username, string password, string commandPrompt) { login(server, username, password, commandPrompt); }
            public void Login(string server, string username, string usernameWaitString, string password, string passwordWaitString, string commandPrompt) { promptLogin(server, username, usernameWaitString, password, passwordWaitString, commandPrompt); }
            public void Send(string buffer) { tcp.Send(buffer); }
            public void Close() { tcp.Close(); }
        }
    }
}
