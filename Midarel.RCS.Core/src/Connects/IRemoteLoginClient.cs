/*
 * Contract for a prompt-driven login session. Login takes the server, the credentials and the
 * command prompt, and one overload also takes the strings to wait for before the username and the
 * password. WaitFor takes a prompt and returns text, and Send writes text.
 */
using VALRIVIA.Framework.Net;

namespace Midarel.RCS.Connects
{
    public interface IRemoteLoginClient
    {
        int ConnectTimeout { get; set; }

        int ReceiveTimeout { get; set; }

        string Charset { get; set; }

        SegmentedStream Stream { get; }

        bool Connected { get; }

        string WaitFor(string prompt);

        void Login(string server, string username, string password, string commandPrompt);

        void Login(string server, string username, string usernameWaitString, string password, string passwordWaitString, string commandPrompt);

        void Send(string buffer);

        void Close();
    }
}
