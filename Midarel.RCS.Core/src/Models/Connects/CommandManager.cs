/*
 * Runs operation scripts against a remote server one action at a time. The constructor loads the
 * invoker and reads the script file (plain or encrypted XML) into _command once. Each Execute call
 * then picks the action list for the server's system type, server type and operation, and runs it
 * over ping, FTP, telnet, a process manager or plain values. Each action's parameter list goes to
 * the invoker under its identifier, and a client logged in by one action serves later actions in
 * the same call. Four events report progress, per-action results and final state, and a finally
 * block closes connected clients and disposes the process manager on every exit.
 */
using VALRIVIA.Framework.Collections;
using VALRIVIA.Framework.Common;
using VALRIVIA.Framework.Net.Ftp;
using VALRIVIA.Framework.Net.Scripts;
using VALRIVIA.Framework.Net.Sockets;
using VALRIVIA.Framework.Security.Cryptography;
using VALRIVIA.Framework.Serialization;
using VALRIVIA.Framework.Trace;
using VALRIVIA.Framework.UI.Forms;
using VALRIVIA.Framework.UI.Forms.Control;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Midarel.Controller;
using Midarel.Entity;
using Midarel.Manager;
using Midarel.RCS.Connects;
using Midarel.RCS.Extensions;
using Midarel.RCS.Preferences;
using Midarel.RCS.Utilities;

namespace Midarel.RCS.Models.Connects
{
    /// <summary>
    /// 操作スクリプト管理
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// Parsed script tree; LoadScript assigns it once during construction, and afterwards
        /// Execute only reads from it.
        /// </summary>
        private Midarel.Entity.Command _command;

        /// <summary>
        /// Loaded in the constructor; Execute calls it with each action's Identifier and the
        /// parameters collected for that action.
        /// </summary>
        private readonly AbstractInvoker _invoker;

        /// <summary>
        /// Runs Process service actions; stays null when the one-argument constructor is used, and
        /// Execute disposes it in its finally block whatever the outcome.
        /// </summary>
        private readonly AbstractProcessManager _process;

        /// <summary>
        /// Log writer named after the product; TraceWrite sends each trace text to it as well as to
        /// System.Diagnostics.Trace.
        /// </summary>
        private readonly LogWriter _trace;

        /// <summary>
        /// Backing delegates for the four public events; the add and remove accessors combine into
        /// them, and the On methods invoke them only when they are not null.
        /// </summary>
        private ProcessStateChangedEventHandler _processStateChanged;

        private ProgressChangedEventHandler _progressChanged;

        private StatusChangedEventHandler _statusChanged;

        private ActionExecutionEventHandler _actionExecution;

        /// <summary>
        /// 作業フォルダ
        /// </summary>
        public string WorkDirectory { get; set; }

        /// <summary>
        /// 状態変更
        /// </summary>
        public event ProcessStateChangedEventHandler ProcessStateChanged
        {
            add { this._processStateChanged += value; }
            remove { this._processStateChanged -= value; }
        }

        /// <summary>
        /// 進捗変更
        /// </summary>
        public event ProgressChangedEventHandler ProgressChanged
        {
            add { this._progressChanged += value; }
            remove { this._progressChanged -= value; }
        }

        /// <summary>
        /// ステータス変更
        /// </summary>
        public event StatusChangedEventHandler StatusChanged
        {
            add { this._statusChanged += value; }
            remove { this._statusChanged -= value; }
        }

        /// <summary>
        /// コマンド実行完了
        /// </summary>
        public event ActionExecutionEventHandler ActionExecution
        {
            add { this._actionExecution += value; }
            remove { this._actionExecution -= value; }
        }

        /// <summary>
        /// <see cref="CommandManager"/> クラスのインスタンスを初期化します。
        /// </summary>
        public CommandManager(AbstractInvoker invoker)
        {
            // The invoker is loaded before the script is read; any I/O, decryption or
            // deserialization error from either step propagates out of the constructor, so no
            // instance is created.
            this._trace = new LogWriter() {Name = ApplicationUtility.GetProductName()};
            this._invoker = invoker;
            this._invoker.Load();
            this.LoadScript();
        }

        /// <summary>
        /// <see cref="CommandManager"/> クラスのインスタンスを初期化します。
        /// </summary>
        public CommandManager(AbstractInvoker invoker, AbstractProcessManager process)
            : this(invoker)
        {
            // The chained constructor has already loaded the invoker and the script by the time
            // the process manager is stored.
            this._process = process;
        }

        /// <summary>
        /// スクリプトファイルを読み込みます。
        /// </summary>
        private void LoadScript()
        {
            // The path is the application folder combined with the Script application setting. The
            // extension alone decides the format: a name ending in .xml in any letter case is read
            // as plain XML, and anything else is treated as encrypted.
            string script = GetScriptPath();

            if (script.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase))
            {
                var serializer = new XmlFileSerializer<Command>();
                this._command = serializer.Deserialize(script);
            }
            else
            {
                using (FileStream input = new FileStream(script, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (MemoryStream output = new MemoryStream())
                {
                    // The whole file is read into one buffer sized to its length; Convert.ToInt32
                    // throws OverflowException for a file larger than int.MaxValue bytes.
                    byte[] buffer = new byte[Convert.ToInt32(input.Length)];
                    input.Read(buffer, 0, buffer.Length);
                    // RijndaelManager writes the decrypted bytes into output using the key string
                    // given here, so the script file must have been encrypted with the same key.
                    new RijndaelManager().Decrypt(output, buffer, "SCRIPT_KEY_PLACEHOLDER");

                    // ToArray copies all of output's bytes regardless of its position, and the new
                    // stream starts at position zero for the deserializer.
                    using (MemoryStream memory = new MemoryStream(output.ToArray()))
                    {
                        var serializer = new XmlFileSerializer<Command>();
                        this._command = serializer.Deserialize(memory);
                    }
                }
            }
        }

        /// <summary>
        /// アクション実行
        /// </summary>
        public void Execute(int operation, SystemSetting server, CancellationToken cancellationToken, params object[] addition)
        {
            // アクションが実行した場合は、切断要求を出さなければならない。
            Ping ping = new Ping();
            IFtpClient ftpClient = null;
            IRemoteLoginClient telnetClient = null;

            try
            {
                // Looks up the device entry by the server's system and server type and takes the
                // script selected by operation; any exception from this lookup reaches the outer
                // catch, which traces it and raises the Error state.
                ActionCollection actions = this._command.GetDevice(server.SystemType, server.ServerType).ScriptCollection[operation].ActionCollection;
                // An empty action list runs no action and goes straight to the Complete state.
                for (int i = 0; i <= actions.Count - 1; i++)
                {
                    // Cancellation is checked before each action and again before each retry
                    // attempt; the resulting OperationCanceledException bypasses tracing and the
                    // Error state.
                    cancellationToken.ThrowIfCancellationRequested();
                    ActionEntity action = actions[i];

                    // 処理中表示
                    if (string.IsNullOrEmpty(action.Progress) == false
                        && ProgressMessage.ContainsKey(action.Progress))
                    {
                        // Progress before the step counts the actions already finished: with 4
                        // actions, the step at index 1 reports 1/4*100 = 25 percent. The message
                        // is looked up by action.Progress and is only sent when that key is known.
                        int percentage = Convert.ToInt32((((double) i) / actions.Count) * 100);
                        this.OnProgressChange(percentage, ProgressMessage.GetMessage(action.Progress));
                    }

                    // 再試行
                    int retry = action.Retry;
                    // Retry counts extra attempts, since the loops run while retry >= 0: Retry 2
                    // gives three attempts and Retry 0 gives one. Any negative value becomes 255,
                    // which gives 256 attempts. Process and Value actions ignore it.
                    if (retry < 0)
                    {
                        retry = byte.MaxValue;
                    }

                    // 実行処理
                    bool success = false;
                    // Exceptions gathered over all attempts of this action; they are passed into
                    // CommandInvokeException if the action finally fails.
                    List<Exception> exceptions = new List<Exception>();
                    // Parameters handed to the invoker always begin with the server; each service
                    // appends its results after it.
                    List<object> parameter = new List<object> {server};
                    switch (action.Service)
                    {
                        case Service.Ping:
                            // An empty Response defaults to "true". The value is stored back on
                            // the action object inside _command, so later Execute calls see it
                            // too.
                            if (string.IsNullOrEmpty(action.Response))
                            {
                                action.Response = "true";
                            }

                            while (retry >= 0)
                            {
                                cancellationToken.ThrowIfCancellationRequested();

                                try
                                {
                                    var result = ping.Send(server.Address);
                                    // With Response "true", an attempt succeeds only when the ping
                                    // status is Success; with any other Response, a reply never
                                    // counts as success.
                                    if (result.Status == PingStatus.Success
                                        && action.Response.ToLowerInvariant() == "true")
                                    {
                                        success = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (action.IgnoreException == false)
                                    {
                                        this.OnActionExecution(server, action, ex);
                                    }

                                    // With Response "false", the action succeeds only when Send
                                    // throws. A ping that returns a failed status without throwing
                                    // satisfies neither setting and is retried. Ping exceptions
                                    // are recorded even when IgnoreException is set.
                                    if (action.Response.ToLowerInvariant() == "false")
                                    {
                                        success = true;
                                    }

                                    exceptions.Add(ex);
                                }

                                retry--;
                                if (success == true)
                                {
                                    break;
                                }
                            }

                            // The completion event is raised once after the loop whether or not an
                            // attempt succeeded; a failure is handled later by the error check at
                            // the end of the step.
                            this.OnActionExecution(server, action, null);
                            break;

                        case Service.FileTransferProtocol:
                            // The request is split into a verb and its arguments, and each verb
                            // below indexes into this array. A request with too few arguments
                            // throws IndexOutOfRangeException, which is retried like any other
                            // failure.
                            string[] parameters = action.Request.SplitData();

                            while (retry >= 0)
                            {
                                cancellationToken.ThrowIfCancellationRequested();

                                try
                                {
                                    // Login creates a new client and stores it in the method-level
                                    // variable, so later FTP and Value actions in this call use
                                    // it. A 60 second timeout, ASCII file type and Shift-JIS
                                    // charset are set before the System command is sent.
                                    if (parameters[0].ToLowerInvariant() == "login")
                                    {
                                        ftpClient = FtpClientFactory.Create(server);
                                        ftpClient.Timeout = 60 * 1000;
                                        ftpClient.Server = server.Address;
                                        ftpClient.Username = parameters[1];
                                        ftpClient.Password = parameters[2];
                                        ftpClient.FileType = FileType.Ascii;
                                        ftpClient.Charset = "shift-jis";
                                        ftpClient.Invoke(FtpCommand.System, string.Empty, false);
                                        ftpClient.Clear(5 * 1000);
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "logoff")
                                    {
                                        // Logoff, cd, get, put and the other verbs need an earlier
                                        // login in this call; without one, ftpClient is null and
                                        // the attempt fails with NullReferenceException.
                                        if (ftpClient.Connected == true)
                                        {
                                            ftpClient.Close();
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "cd")
                                    {
                                        ftpClient.SetDirectory(parameters[1]);
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "get")
                                    {
                                        // A '*' in the third argument downloads every match from
                                        // the remote folder into WorkDirectory. A bare "*" is
                                        // passed as an empty mask; anything else, such as "*.CSV",
                                        // is passed as given.
                                        if (parameters[2].IndexOf('*') > -1)
                                        {
                                            string mask = string.Empty;
                                            if (parameters[2] != "*")
                                            {
                                                mask = parameters[2];
                                            }

                                            FtpFile[] files = ftpClient.Get(parameters[1], mask, this.WorkDirectory, true, false);
                                            parameter.Add(files);
                                        }
                                        else if (string.Equals(parameters[2], "?MEMORY", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            // 操作した一時ファイルを呼び出し元で削除するためのパスを渡す。
                                            for (int j = 3; j <= parameters.Length - 1; j++)
                                            {
                                                parameter.Add(parameters[j]);
                                            }

                                            string[] areaParameter = parameters[1].Split(';');
                                            List<string> paths = new List<string>();
                                            List<string> masks = new List<string>();
                                            foreach (string areaPath in areaParameter)
                                            {
                                                string path = areaPath.Substring(areaPath.IndexOf('/'), areaPath.LastIndexOf('/') - areaPath.IndexOf('/') + 1);
                                                paths.Add(path);
                                                if (areaPath.IndexOf('*') > -1 && areaPath.IndexOf('*') != areaPath.Length - 1)
                                                {
                                                    masks.Add(areaPath.Substring(areaPath.IndexOf('*')));
                                                }
                                                else
                                                {
                                                    masks.Add(string.Empty);
                                                }
                                            }

                                            for (int j = 0; j <= paths.Count - 1; j++)
                                            {
                                                // On the two Ex system types the client first
                                                // changes into the folder. A reply code other than
                                                // 250 skips this area without downloading or
                                                // reporting it, because continue applies to the
                                                // enclosing for loop.
                                                switch (server.SystemType)
                                                {
                                                    case SystemTypes.WorkstationEx:
                                                    case SystemTypes.PlantServerEx:
                                                        var response = ftpClient.Invoke(FtpCommand.ChangeWorkingDirectory, paths[j], false);
                                                        if (response.Response.Code != 250)
                                                        {
                                                            continue;
                                                        }
                                                        break;
                                                }

                                                // Each area's files are appended as a separate
                                                // parameter. A clone of the action, with Request set
                                                // to "folder mask", is reported so listeners see
                                                // each area individually.
                                                FtpFile[] files = ftpClient.Get(paths[j], masks[j], false);
                                                parameter.Add(files);

                                                var copy = action.Clone();
                                                copy.Request = paths[j] + " " + masks[j];
                                                this.OnActionExecution(server, copy, null);
                                            }
                                        }
                                        else
                                        {
                                            // Path.GetTempFileNameメソッドだと終了の容易さに問題があるため、呼出し元でパスを受け取ることを可能とする
                                            string work;
                                            // ?TEMPORARY downloads into a new file created by
                                            // Path.GetTempFileName; any other name is joined to
                                            // WorkDirectory with a backslash.
                                            if (string.Equals(parameters[2], "?TEMPORARY", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                work = Path.GetTempFileName();
                                            }
                                            else
                                            {
                                                work = this.WorkDirectory + @"\" + parameters[2];
                                            }

                                            FtpFile file = ftpClient.Get(parameters[1], work);
                                            parameter.Add(file);
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "put")
                                    {
                                        // Path.GetTempFileNameメソッドだと終了の容易さに問題があるため、呼出し元でパスを受け取ることを可能とする
                                        string work;
                                        // The local file to upload follows the same naming rule as
                                        // get: ?TEMPORARY uses a new file from
                                        // Path.GetTempFileName, and any other name is joined to
                                        // WorkDirectory.
                                        if (string.Equals(parameters[1], "?TEMPORARY", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            work = Path.GetTempFileName();
                                        }
                                        else
                                        {
                                            work = this.WorkDirectory + @"\" + parameters[1];
                                        }

                                        FtpFile file = ftpClient.Put(work, parameters[2]);
                                        parameter.Add(file);
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "mkdir")
                                    {
                                        // 操作したいディレクトリの上位が存在しない場合にディレクトリを作成できない。
                                        string[] areaParameter = parameters[1].Split(';');
                                        foreach (string areaPath in areaParameter)
                                        {
                                            // The server reply is not checked, so a failing area
                                            // neither stops the remaining ones nor fails the
                                            // action; areas are created in the order they are
                                            // listed.
                                            var response = ftpClient.Invoke(FtpCommand.MakeDirectory, areaPath, false);
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "delete")
                                    {
                                        List<FtpFile> files = new List<FtpFile>();
                                        string[] areaParameter = parameters[1].Split(';');
                                        // Sorting and then reversing deletes areas in descending
                                        // order, so a deeper path comes before its parent: given
                                        // "/a" and "/a/b", "/a/b" is deleted first. Each area is
                                        // reported through a clone whose Request is that area.
                                        Array.Sort(areaParameter);
                                        Array.Reverse(areaParameter);
                                        foreach (string areaPath in areaParameter)
                                        {
                                            files.AddRange(ftpClient.Delete(areaPath, string.Empty, true, true));

                                            var copy = action.Clone();
                                            copy.Request = areaPath;
                                            this.OnActionExecution(server, copy, null);
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "list")
                                    {
                                        // On the two Ex system types the client changes into the
                                        // folder before listing it; other system types list by
                                        // path alone.
                                        switch (server.SystemType)
                                        {
                                            case SystemTypes.WorkstationEx:
                                            case SystemTypes.PlantServerEx:
                                                ftpClient.SetDirectory(parameters[1]);
                                                break;
                                        }

                                        // The listing becomes a parameter, followed by any
                                        // remaining arguments from index 2 onward.
                                        Listing listing = ftpClient.List(parameters[1], true);
                                        parameter.Add(listing);

                                        // 操作した一時ファイルを呼び出し元で削除するためのパスを渡す。
                                        for (int j = 2; j <= parameters.Length - 1; j++)
                                        {
                                            parameter.Add(parameters[j]);
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "timeout")
                                    {
                                        int timeout;
                                        // The timeout is given in seconds and stored in
                                        // milliseconds, so "120" sets 120000. A value that does
                                        // not parse leaves the timeout unchanged but still counts
                                        // as success.
                                        if (int.TryParse(parameters[1], out timeout) == true)
                                        {
                                            ftpClient.Timeout = timeout * 1000;
                                        }
                                    }

                                    // Reached after any verb, including one that matches none of
                                    // the branches, so an unknown verb does nothing and succeeds.
                                    success = true;
                                }
                                catch (TimeoutException ex)
                                {
                                    // アプリケーションにて独自の設定を行っている場合は、それを優先する。
                                    if (ProgressMessage.ContainsKey("ftp_timeout"))
                                    {
                                        // A timeout is not retried: the exception thrown here
                                        // leaves the retry loop and the whole action list and
                                        // reaches the outer catch, which traces it and raises the
                                        // Error state. The message stored under the ftp_timeout
                                        // key is used when it exists.
                                        throw new CommandInvokeException(action, ProgressMessage.GetMessage("ftp_timeout"));
                                    }
                                    else
                                    {
                                        throw new CommandInvokeException(action, new Exception[] { ex });
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // With IgnoreException set, the failure is neither reported
                                    // nor recorded and the next attempt runs silently; after the
                                    // last attempt the action is treated as passed.
                                    if (action.IgnoreException == false)
                                    {
                                        this.OnActionExecution(server, action, ex);
                                        exceptions.Add(ex);
                                    }
                                }

                                retry--;
                                if (success == true)
                                {
                                    break;
                                }
                            }

                            this.OnActionExecution(server, action, null);
                            break;

                        case Service.Telnet:
                            // Reuses the parameters variable declared in the FTP case, since its
                            // scope is the whole switch block.
                            parameters = action.Request.SplitData();

                            while (retry >= 0)
                            {
                                cancellationToken.ThrowIfCancellationRequested();
                                // Output is collected per attempt, so a retry starts from empty
                                // text and only the successful attempt's output is added to the
                                // parameters.
                                string response = string.Empty;
                                try
                                {
                                    if (parameters[0].ToLowerInvariant() == "login")
                                    {
                                        // Login replaces the telnet client with a new one for the
                                        // rest of this call, with 30 seconds to connect, 180
                                        // seconds to receive and EUC-JP text.
                                        telnetClient = RemoteLoginFactory.Create(server);
                                        telnetClient.ConnectTimeout = 30 * 1000;
                                        telnetClient.ReceiveTimeout = 180 * 1000;
                                        telnetClient.Charset = "euc-jp";

                                        // With four or more arguments, the second to fourth are
                                        // passed straight to Login. With fewer, Login gets empty
                                        // strings in two slots, then parameters[1], then "word :"
                                        // ahead of parameters[2].
                                        if (parameters.Length >= 4)
                                        {
                                            telnetClient.Login(server.Address, parameters[1], parameters[2], parameters[3]);
                                        }
                                        else
                                        {
                                            telnetClient.Login(server.Address, string.Empty, string.Empty, parameters[1], "word :", parameters[2]);
                                        }
                                    }
                                    else if (parameters[0].ToLowerInvariant() == "logoff")
                                    {
                                        if (telnetClient.Connected)
                                        {
                                            telnetClient.Close();
                                        }
                                    }
                                    else
                                    {
                                        // Any other request is sent whole, verb included, followed
                                        // by a carriage return; it needs a login earlier in this
                                        // call.
                                        telnetClient.Send(action.Request + "\r");
                                        if (string.IsNullOrEmpty(action.Response) == false)
                                        {
                                            // When Response is set, output is read until that text
                                            // appears, and WaitFor's result is what gets kept.
                                            response += telnetClient.WaitFor(action.Response);
                                        }
                                        else
                                        {
                                            // With no expected text, output is read until the
                                            // receive timeout ends it, as a login without a
                                            // command prompt does.
                                            try
                                            {
                                                while (true)
                                                {
                                                    response += telnetClient.Stream.Read();
                                                }
                                            }
                                            catch (System.Net.Sockets.SocketException se)
                                            {
                                                // Only the error code 10060 ends the read loop
                                                // normally; any other socket error is rethrown to
                                                // the attempt's catch and retried.
                                                if (se.ErrorCode != 10060) throw;
                                            }
                                        }
                                    }

                                    success = true;
                                    // The collected output, which is empty after login or logoff,
                                    // is appended as one string parameter.
                                    parameter.Add(response);
                                }
                                catch (Exception ex)
                                {
                                    if (action.IgnoreException == false)
                                    {
                                        this.OnActionExecution(server, action, ex);
                                        exceptions.Add(ex);
                                    }
                                }

                                retry--;
                                if (success == true)
                                {
                                    break;
                                }
                            }

                            this.OnActionExecution(server, action, null);
                            break;

                        case Service.Process:
                            try
                            {
                                // Process actions run once and ignore Retry; the process manager
                                // receives the same parameter list that the invoker gets
                                // afterwards.
                                this._process.Execute(server, action, parameter);
                                success = true;
                            }
                            catch (Exception ex)
                            {
                                if (action.IgnoreException == false)
                                {
                                    this.OnActionExecution(server, action, ex);
                                    exceptions.Add(ex);
                                }
                            }

                            this.OnActionExecution(server, action, null);
                            break;

                        case Service.Value:
                            parameters = action.Request.SplitData();

                            try
                            {
                                // Value actions do not use the network themselves; they only shape
                                // the parameter list, and they run once.
                                if (parameters[0].ToLowerInvariant() == "ftp")
                                {
                                    success = true;
                                    // Passes the FTP client from an earlier login in this call,
                                    // the action and the remaining arguments, so the invoked
                                    // handler receives the open connection.
                                    parameter.Add(ftpClient);
                                    parameter.Add(action);
                                    for (int j = 1; j <= parameters.Length - 1; j++)
                                    {
                                        parameter.Add(parameters[j]);
                                    }

                                    this.OnActionExecution(server, action, null);
                                }
                                else if (parameters[0].ToLowerInvariant() == "telnet")
                                {
                                    if (parameters[1].ToLowerInvariant() == "timeout")
                                    {
                                        int timeout;
                                        if (int.TryParse(parameters[2], out timeout) == true)
                                        {
                                            // Unlike the FTP timeout verb, the number is assigned
                                            // as given, not multiplied by 1000. An unparsable
                                            // number, or a telnet request other than timeout,
                                            // leaves success false and fails the action unless
                                            // IgnoreException is set.
                                            telnetClient.ReceiveTimeout = timeout;
                                            success = true;
                                            this.OnActionExecution(server, action, null);
                                        }
                                    }
                                }
                                else if (parameters[0].ToLowerInvariant() == "collection")
                                {
                                    // Passes the action, the whole action list and the current
                                    // index after the server, then the remaining arguments.
                                    parameter.Add(action);
                                    parameter.Add(actions);
                                    parameter.Add(i);
                                    for (int j = 1; j <= parameters.Length - 1; j++)
                                    {
                                        parameter.Add(parameters[j]);
                                    }

                                    success = true;
                                }
                                else
                                {
                                    // Any other first word is kept: all arguments, starting at
                                    // index 0, follow the action.
                                    parameter.Add(action);
                                    for (int j = 0; j <= parameters.Length - 1; j++)
                                    {
                                        parameter.Add(parameters[j]);
                                    }

                                    success = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Value failures are reported and recorded even when
                                // IgnoreException is set, unlike the other services.
                                this.OnActionExecution(server, action, ex);
                                exceptions.Add(ex);
                            }

                            break;
                    }

                    // イベント
                    if (string.IsNullOrEmpty(action.Identifier) == false)
                    {
                        // This runs whenever Identifier is set, even after the service step
                        // failed. The clone carries the identifier as its Request, so the result
                        // event shows the identifier rather than the original request.
                        var copy = action.Clone();
                        copy.Request = action.Identifier;

                        try
                        {
                            // Concat keeps every value in order, so this step's parameters come
                            // first and then the caller's additions.
                            this._invoker.Invoke(action.Identifier, parameter.Concat(addition).ToArray());
                            this.OnActionExecution(server, copy, null);
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation from the handler propagates unchanged instead of being
                            // counted as a failed step.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            this.OnActionExecution(server, copy, ex);
                            exceptions.Add(ex);
                            // A handler failure fails the step even when the service itself
                            // succeeded; it then throws below unless IgnoreException is set.
                            success = false;
                        }
                    }

                    // エラー
                    if (success == false && action.IgnoreException == false)
                    {
                        // A failed step ends the whole run; the exception carries every error
                        // recorded for this action and lands in the outer catch.
                        throw new CommandInvokeException(action, exceptions);
                    }

                    // Progress after the step, with no message: with 4 actions, finishing index 3
                    // reports 4/4*100 = 100 percent.
                    this.OnProgressChange(Convert.ToInt32((((double) i + 1) / actions.Count) * 100));
                }

                // Reached only when every action passed or had its failure ignored.
                this.OnProcessStateChange(ProcessState.Complete);
            }
            catch (OperationCanceledException)
            {
                // Cancellation skips tracing and the Error state, so callers see the
                // OperationCanceledException itself.
                throw;
            }
            catch (Exception ex)
            {
                // Every other failure, including a CommandInvokeException from a failed step, is
                // traced with its nested exceptions, reported as Error and rethrown.
                this.TraceWrite(null, ex);
                this.OnProcessStateChange(ProcessState.Error, ex);
                throw;
            }
            finally
            {
                // アクションが実行した場合は、切断要求を出さなければならない。
                try
                {
                    // Each cleanup step has its own empty catch so that one failure cannot skip
                    // the next; when no login ran, the null client throws here and the exception
                    // is swallowed.
                    if (ftpClient.Connected)
                    {
                        ftpClient.Close();
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    if (telnetClient.Connected)
                    {
                        telnetClient.Close();
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    // The process manager is disposed on every exit, so a later Execute on this
                    // instance gets the same, already disposed, object.
                    if (this._process != null)
                    {
                        this._process.Dispose();
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// トレースログを出力します。
        /// </summary>
        private void TraceWrite(ActionEntity action, Exception ex, int indentLevel = 0)
        {
            // Writes one block per exception, indented by one tab per nesting level, and calls
            // itself for nested exceptions with the level raised by one.
            string indent = new string('\t', indentLevel);

            // トレースログの出力
            StringBuilder text = new StringBuilder();
            text.AppendFormat(indent + "[{0}]\r\n", DateTime.Now);
            // Maybe receives ex cast to CommandInvokeException (null for other types), a selector
            // for its Action, and the passed action as the fallback; the resulting action is
            // passed down to the nested entries.
            action = (ex as CommandInvokeException).Maybe(commandEx => commandEx.Action, action);
            if (action != null)
            {
                text.AppendFormat(indent + "(Service)   {0}\r\n", action.Service);
                text.AppendFormat(indent + "(Request)   {0}\r\n", action.Request);
            }
            text.AppendFormat(indent + "(Source)    {0}\r\n", ex.Source);
            text.AppendFormat(indent + "(Message)   {0}\r\n", ex.Message);
            // Each stack-trace line gets the same indent, so nested entries stay aligned.
            text.AppendFormat(indent + "(StackTrace)\r\n{0}\r\n", string.Join("\r\n", ex.StackTraceLines().Select(line => indent + line).ToArray()));
            text.AppendLine();

            // The same text goes to the .NET trace listeners and to the product's log writer.
            System.Diagnostics.Trace.Write(text.ToString());
            this._trace.Write(text.ToString());

            // 内部例外のトレースログの出力
            IEnumerable<Exception> innerExceptions = null;
            {
                // AggregateException and CommandInvokeException each carry a collection of inner
                // exceptions; at most one of the two casts applies.
                AggregateException aggregateEx = ex as AggregateException;
                if (aggregateEx != null)
                {
                    innerExceptions = aggregateEx.InnerExceptions;
                }
                else
                {
                    CommandInvokeException commandInvokeEx = ex as CommandInvokeException;
                    if (commandInvokeEx != null)
                    {
                        innerExceptions = commandInvokeEx.InnerExceptions;
                    }
                }
            }


            if (innerExceptions != null && innerExceptions.Any())
            {
                foreach (var innerException in innerExceptions)
                {
                    TraceWrite(action, innerException, indentLevel + 1);
                }
            }
            // The single InnerException is traced too, after any collected inner exceptions.
            if (ex.InnerException != null)
            {
                TraceWrite(action, ex.InnerException, indentLevel + 1);
            }
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProcessStateChange(ProcessState state)
        {
            // All the overloads below build the event arguments and funnel into the one taking
            // ProcessStateChangedEventArgs, so a subclass can override that one to see every state
            // change.
            this.OnProcessStateChange(state, string.Empty);
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProcessStateChange(ProcessState state, string message)
        {
            this.OnProcessStateChange(new ProcessStateChangedEventArgs(state, message));
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProcessStateChange(ProcessState state, Exception ex)
        {
            this.OnProcessStateChange(new ProcessStateChangedEventArgs(state, ex));
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProcessStateChange(ProcessState state, string message, Exception ex)
        {
            this.OnProcessStateChange(new ProcessStateChangedEventArgs(state, message, ex));
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProcessStateChange(ProcessStateChangedEventArgs e)
        {
            // Subscribers run synchronously on the calling thread; with no subscribers nothing
            // happens.
            if (this._processStateChanged != null)
            {
                this._processStateChanged(this, e);
            }
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProgressChange(int percentage)
        {
            // Progress without a message passes an empty string, as at the end of each step.
            this.OnProgressChange(percentage, string.Empty);
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProgressChange(int percentage, string message)
        {
            this.OnProgressChange(new ProgressChangedEventArgs(percentage, message));
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected virtual void OnProgressChange(ProgressChangedEventArgs e)
        {
            if (this._progressChanged == null)
            {
                return;
            }

            this._progressChanged(this, e);
        }

        /// <summary>
        /// 状態変更イベントを発生させます。
        /// </summary>
        protected void OnActionExecution(VALRIVIA.Framework.Net.INetDevice device, ActionEntity action, Exception exception)
        {
            // Raised with a null exception for a completed action and with the exception for each
            // failed attempt, so one action can produce several events.
            if (this._actionExecution != null)
            {
                this._actionExecution(this, new ActionExecutionEventArgs(device, action, exception));
            }
        }

        private static string GetScriptPath()
        {
            // A relative setting resolves under the application path; Path.Combine returns the
            // setting unchanged when it is rooted.
            return Path.Combine(ApplicationUtility.GetApplicationPath(), ApplicationUtility.GetApplicationSetting("Script"));
        }
    }
}
