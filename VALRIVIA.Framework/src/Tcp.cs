/*
 * Drives a TCP client Socket with synchronous and delegate-based asynchronous connect, send and
 * receive. Socket options are stored while no socket exists and are applied to each socket as it
 * is created. Data pass through a SegmentedStream built over a TcpStream, and TcpStream calls back
 * into Read and Write here. Asynchronous calls run the synchronous methods through BeginInvoke,
 * and their callbacks raise the Connect, Send and Receive handlers, marshalled through the
 * synchronizing object when one is set. When AutoReceive is on, each finished receive starts the
 * next into one shared buffer until the socket is gone. Close can run on a timer thread during
 * Connect.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.ComponentModel;
using System.IO;
using System.Globalization;
using System.Runtime.Remoting.Messaging;

namespace VALRIVIA.Framework.Net
{
    #region Tcp

    /// <summary>
    /// TCP 接続を操作するクラスです。
    /// </summary>
    public class Tcp
    {
        #region メンバ変数

        /// <summary>
        /// Set true after Connect succeeds and cleared by Close. Connected does not read it.
        /// </summary>
        private bool _isConnect;		// 接続状態
        /// <summary>
        /// Re-entrancy guard for Close. Closing the stream can lead back here through
        /// TcpStream.Close, and that nested call then returns at once.
        /// </summary>
        private bool _isClosing;		// Close 中

		/// <summary>
		/// A new socket is created for each connect attempt, and Close sets this to null. Null
		/// means "not connected" to Connected and tells the option properties to use their stored
		/// values.
		/// </summary>
		private Socket _socket;				// ソケット
        private Proxy _proxy;                 // プロキシ

		// ソケットプロパティ保存用
        private Encoding _encoding;
		/// <summary>
		/// Created in the constructor over a TcpStream of this instance. Send and Receive go
		/// through the Stream property, so replacing the stream redirects them.
		/// </summary>
		private SegmentedStream _stream;
        /// <summary>
        /// Milliseconds. 0 turns the connect timer off, and the connect then blocks as long as
        /// Socket.Connect does.
        /// </summary>
        private int _connectTimeout;
        /// <summary>
        /// These option values are returned by the properties while _socket is null and are
        /// reapplied to each new socket in Connect.
        /// </summary>
        private bool _keepAlive;
        private bool _noDelay;
        private bool _outOfBandInline;
        private int _receiveBufferSize;
        private int _receiveTimeout;
        private IPEndPoint _remoteEndPoint;
        private bool _reuseAddress;
        private int _sendBufferSize; 
        private int _sendTimeout;
        /// <summary>
        /// When non-null, the event handlers are queued through its BeginInvoke instead of being
        /// called on the worker thread.
        /// </summary>
        private ISynchronizeInvoke _synchronizingObject;

        private int _sendLength;

        /// <summary>
        /// Hands flags from Send to Write, because writes arrive through the stream without a flags
        /// argument. Write resets them to None after each successful send.
        /// </summary>
        private SocketFlags _socketFlags;
		
		// データ共有用
		private byte[] _autoReceiveBuffer;		// 常時受信用バッファ

        // イベント
        private ConnectEventHandler _connect;
        /// <summary>
        /// Both handlers are raised from thread-pool callbacks, or through _synchronizingObject
        /// when it is set.
        /// </summary>
        private SegmentEventHandler _receive;
        private SegmentEventHandler _send;

        #endregion

        #region プロパティ

        /// <summary>
        /// 自動受信を取得または設定します。
        /// </summary>
        public bool AutoReceive
        {
            // True exactly while the auto-receive buffer exists.
            get { return _autoReceiveBuffer != null; }
            set
            {
                if (value)
                {
                    // Switching on while connected starts a receive loop. Switching on again while
                    // already on leaves the running loop as it is.
                    if (_autoReceiveBuffer != null) return;
                    // One 8192-byte buffer is reused by every automatic receive. If not yet
                    // connected, the loop starts later in Connect.
                    _autoReceiveBuffer = new byte[8192];
                    if (Connected)
                    {
                        this.BeginReceive(_autoReceiveBuffer, 0, _autoReceiveBuffer.Length, SocketFlags.None, null);
                    }
                }
                else
                {
                    // Clearing the buffer does not cancel a pending receive. OnReceive simply does
                    // not start another once that receive completes.
                    _autoReceiveBuffer = null;
                }
            }
        }

        /// <summary>
        /// ソケットから読み取ることができるデータ数を取得します。
        /// </summary>
        public int Available
        {
            get
            {
                // Because Connected only tests for a socket object, this still asks the socket
                // even when the socket never connected.
                return Connected ? _socket.Available : 0;
            }
        }

        /// <summary>
        /// データのエンコードで使用する文字セットを取得または設定します。
        /// </summary>
        public string Charset
        {
            get { return _encoding.WebName; }
            set
            {
                // Encoding.GetEncoding throws for an unknown name, and then neither the field nor
                // the stream changes.
                _encoding = Encoding.GetEncoding(value);
                if (_stream != null) _stream.Encoding = _encoding;
            }
        }

        /// <summary>
        /// ソケットの切断状態を取得する値を取得します。
        /// </summary>
        public bool Connected
        {
            // This is true whenever a Socket object exists, even after it has failed to connect;
            // it does not reflect the TCP state.
            get { return _socket != null; }
        }

        /// <summary>
        /// ソケットの接続待ちタイムアウト値を取得または設定します。
        /// </summary>
        public int ConnectTimeout
        {
            get { return _connectTimeout; }
            set { _connectTimeout = value; }
        }

        /// <summary>
        /// データのエンコードで使用する文字セットを取得または設定します。
        /// </summary>
        internal Encoding Encoding
        {
            get { return _encoding; }
            set
            {
                _encoding = value;
                if (_stream != null) _stream.Encoding = value;
            }
        }

        /// <summary>
        /// KeepAlive 機能が有効かどうかを示す値を取得または設定します。
        /// </summary>
        public bool KeepAlive
        {
            get
            {
                // While a socket exists the live option value is read. Otherwise the stored value
                // is returned.
                return _socket != null ? Convert.ToBoolean(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive), CultureInfo.InvariantCulture) : _keepAlive;
            }
            set
            {
                _keepAlive = value;
                if (_socket != null)
                {
                    // Convert.ToByte turns true into 1 and false into 0, which is passed as the
                    // integer option value.
                    _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, Convert.ToInt32(Convert.ToByte(_keepAlive, CultureInfo.InvariantCulture)));
                }
            }
        }

        /// <summary>
        /// 現在の接続のローカル側のエンドポイントを取得します。
        /// </summary>
        public IPEndPoint LocalEndPoint
        {
            get
            {
                return Connected ? (IPEndPoint)_socket.LocalEndPoint : new IPEndPoint(0L, 0);
            }
        }

        /// <summary>
        /// 遅延を指示する値を取得または設定します。
        /// </summary>
        public bool NoDelay
        {
            get
            {
                return _socket != null ? Convert.ToBoolean(_socket.GetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug), CultureInfo.InvariantCulture) : _noDelay;
            }
            set
            {
                _noDelay = value;
                if (_socket != null) _socket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.Debug, Convert.ToInt32(Convert.ToByte(_noDelay, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// 帯域外データを、いつ、通常のデータストリームの中で受信するかを示す値を取得または設定します。
        /// </summary>
        public bool OutOfBandInline
        {
            get
            {
                return _socket != null ? Convert.ToBoolean(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline), CultureInfo.InvariantCulture) : _outOfBandInline;
            }
            set
            {
                _outOfBandInline = value;
                if (_socket != null) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, Convert.ToInt32(Convert.ToByte(_outOfBandInline, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// プロキシ情報を取得します。
        /// </summary>
        public Proxy Proxy
        {
            get { return _proxy; }
        }

        /// <summary>
        /// 受信バッファ数を取得または設定します。
        /// </summary>
        public int ReceiveBufferSize
        {
            get
            {
                return _socket != null ? Convert.ToInt32(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer)) : _receiveBufferSize;
            }
            set
            {
                _receiveBufferSize = value;
                // A size of 0 is stored but never applied, so the socket keeps its own buffer
                // size. The getter then still reports the live value.
                if (_socket != null && _receiveBufferSize != 0) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, _receiveBufferSize);
            }
        }

        /// <summary>
        /// 受信タイムアウトを取得または設定します。
        /// </summary>
        public int ReceiveTimeout
        {
            get
            {
                return _socket != null ? Convert.ToInt32(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout)) : _receiveTimeout;
            }
            set
            {
                _receiveTimeout = value;
                // Milliseconds. A blocking receive that runs out of time surfaces in Read as
                // SocketException 10060.
                if (_socket != null) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _receiveTimeout);
            }
        }

        /// <summary>
        /// リモート側のエンドポイントを取得します。
        /// </summary>
        public IPEndPoint RemoteEndPoint
        {
            get
            {
                // Filled in by Connect only after the connection succeeds, and reported only while
                // a socket object exists.
                return Connected ? _remoteEndPoint : new IPEndPoint(0L, 0);
            }
        }

        /// <summary>
        /// 再利用を指示する値を取得または設定します。
        /// </summary>
        public bool ReuseAddress
        {
            get
            {
                return _socket != null ? Convert.ToBoolean(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress), CultureInfo.InvariantCulture) : _reuseAddress;
            }
            set
            {
                _reuseAddress = value;
                // Convert.ToInt32 gives 1 for true and 0 for false.
                if (_socket != null) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, Convert.ToInt32(_reuseAddress));
            }
        }

        /// <summary>
        /// 送信バッファ数を取得または設定します。
        /// </summary>
        public int SendBufferSize
        {
            get
            {
                return _socket != null ? Convert.ToInt32(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer)) : _sendBufferSize;
            }
            set
            {
                _sendBufferSize = value;
                if (_socket != null && _sendBufferSize != 0) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, _sendBufferSize);
            }
        }

        /// <summary>
        /// 送信タイムアウトを取得または設定します。
        /// </summary>
        public int SendTimeout
        {
            get
            {
                return _socket != null ? Convert.ToInt32(_socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout)) : _sendTimeout;
            }
            set
            {
                _sendTimeout = value;
                if (_socket != null) _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, _sendTimeout);
            }
        }

        /// <summary>
        /// ソケット情報を取得します。
        /// </summary>
        public Socket Socket
        {
            get { return _socket; }
        }

        /// <summary>
        /// ストリーム情報を取得します。
        /// </summary>
        public SegmentedStream Stream
        {
            get { return _stream; }
            // Setting a new stream does not close the old one.
            set { _stream = value; }
        }

        #endregion

		#region プロトコル設定

        /// <summary>
        /// <see cref="Tcp"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Tcp()
        {
            // Defaults until changed: 8 KB buffers and 3-second send and receive timeouts.
            this._receiveBufferSize = 8192;
            this._receiveTimeout = 3000;
			this._sendBufferSize = 8192;
			this._sendTimeout = 3000;
            this._proxy = new Proxy();

			// Encoding.Default is the system's default code page on .NET Framework. The check
			// below then replaces iso-2022-jp with Shift_Jis.
			this._encoding = Encoding.Default;
            	
			// メールやファイルのデフォルトは 10 秒
			this._connectTimeout = 10000;

            this._sendLength = 0;

            // iso-2022-jpはWebブラウザ用なので扱いません。
            if( this.Charset == "iso-2022-jp" ) this.Charset = "Shift_Jis";
            
            // Built last, so the stream receives the encoding as it stands after the charset
            // substitution.
            _stream = new SegmentedStream(new TcpStream(this), this.Encoding);
        }

		#endregion

        #region 接続

        /// <summary>
        /// 指定したリモート ホストに対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginConnect(string server, int serverPort)
        {
            // No local address and a port range of 0 to 0 give a single attempt with no Bind, so
            // the system picks the local port.
            return this.BeginConnect(server, serverPort, null, 0, 0, null);
        }

        /// <summary>
        /// 指定したリモート ホストおよびローカル側ポート番号に対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        /// <param name="client">接続元ホスト名。</param>
        /// <param name="clientPort">接続元ポート番号。</param>
        /// <param name="state">この非同期要求に関する情報を格納しているユーザー定義オブジェクト。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginConnect(string server, int serverPort, string client, int clientPort, object state)
        {
            // A single local port is a range whose minimum and maximum are the same.
            return this.BeginConnect(server, serverPort, client, clientPort, clientPort, state);
        }

        /// <summary>
        /// 指定したリモート ホストおよびローカル側ポート番号に対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        /// <param name="client">接続元ホスト名。</param>
        /// <param name="clientPortMin">接続元ポート番号。</param>
        /// <param name="clientPortMax">接続元ポート番号。</param>
        /// <param name="state">この非同期要求に関する情報を格納しているユーザー定義オブジェクト。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public virtual IAsyncResult BeginConnect(string server, int serverPort, string client, int clientPortMin, int clientPortMax, object state)
        {
            // The delegate binds to the virtual five-argument Connect, so an override in a
            // subclass is what runs on the pool thread.
            ConnectDelegate dlg = new ConnectDelegate(Connect);
            // Connect runs on a thread-pool thread. OnConnect ends it and raises the Connect event
            // with the caller's state and any connect failure.
            return dlg.BeginInvoke(server, serverPort, client, clientPortMin, clientPortMax, new AsyncCallback(this.OnConnect), state);
        }

        /// <summary>
        /// BeginConnectメソッドでの非同期リモート ホストへの接続要求が完了するときに呼び出されるイベントハンドルです。
        /// </summary>
        /// <param name="ar">非同期操作の状態を表す <see cref="IAsyncResult"/>。</param>
        private void OnConnect(IAsyncResult ar)
        {
            // The remoting AsyncResult gives back the delegate, and EndInvoke must be called on
            // that same delegate to collect the outcome.
            ConnectDelegate dlg = (ConnectDelegate)((AsyncResult)ar).AsyncDelegate;
            Exception exception = null;
            try
            {
                dlg.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                // A failed connect is not rethrown here. It reaches the handler through
                // ExceptionEventArgs together with the caller's state.
                exception = ex;
            }
            if (_connect != null)
            {
                if (_synchronizingObject != null)
                {
                    // BeginInvoke queues the handler on the synchronizing object's thread without
                    // waiting for it.
                    _synchronizingObject.BeginInvoke(_connect, new object[] { this, new ExceptionEventArgs(ar.AsyncState, exception) });
                }
                else
                {
                    _connect(this, new ExceptionEventArgs(ar.AsyncState, exception));
                }
            }
        }

        /// <summary>
        /// Matches the five-argument Connect, which BeginConnect invokes asynchronously.
        /// </summary>
        private delegate void ConnectDelegate(string server, int serverPort, string client, int clientPortMin, int clientPortMax);

        /// <summary>
        /// 指定したリモート ホストに対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        public void Connect(string server, int serverPort)
        {
            // A null client and ports 0 to 0 mean one attempt without binding.
            Connect(server, serverPort, null, 0, 0);
        }

        /// <summary>
        /// 指定したリモート ホストおよびローカル側ポート番号に対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        /// <param name="client">接続元ホスト名。</param>
        /// <param name="clientPort">接続元ポート番号。</param>
        public void Connect(string server, int serverPort, string client, int clientPort)
        {
            Connect(server, serverPort, client, clientPort, clientPort);
        }

        /// <summary>
        /// 指定したリモート ホストおよびローカル側ポート番号に対する接続要求を開始します。
        /// </summary>
        /// <param name="server">接続ホスト名。</param>
        /// <param name="serverPort">接続ポート番号。</param>
        /// <param name="client">接続元ホスト名。</param>
        /// <param name="clientPortMin">接続元ポート番号。</param>
        /// <param name="clientPortMax">接続元ポート番号。</param>
        public virtual void Connect(string server, int serverPort, string client, int clientPortMin, int clientPortMax)
        {
            IPAddress clientAddress = null;
            // With a null or empty client, no local address is used. A bind then happens only if a
            // nonzero port range is given.
            if (!string.IsNullOrEmpty(client))
            {
                try
                {
                    clientAddress = IPAddress.Parse(client);
                }
                catch (FormatException)
                {
                    // Parse is tried first, and DNS is used only when it throws FormatException.
                    // The first resolved IPv4 address is used, as the socket is always InterNetwork.
                    clientAddress = Dns.GetHostEntry(client).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
                }
            }

            IPAddress serverAddress = null;
            try
            {
                // The server name is parsed first and looked up in DNS only if parsing fails.
                // Lookup errors, and First finding no IPv4 address, propagate to the caller. For
                // BeginConnect they reach the Connect handler instead.
                serverAddress = IPAddress.Parse(server);
            }
            catch (FormatException)
            {
                serverAddress = Dns.GetHostEntry(server).AddressList.First(a => a.AddressFamily == AddressFamily.InterNetwork);
            }
            // This blocks until connected or until an exception escapes.
            this.Connect(clientAddress, new IPEndPoint(serverAddress, serverPort), clientPortMin, clientPortMax);

            // Reached only after a successful connect, so a failed connect leaves the previous
            // endpoint in place.
            _remoteEndPoint = new IPEndPoint(serverAddress, serverPort);

            _isConnect = true;
            // When AutoReceive was switched on before connecting, the receive loop starts here.
            if (_autoReceiveBuffer != null && Connected)
            {
                this.BeginReceive(_autoReceiveBuffer, 0, _autoReceiveBuffer.Length, SocketFlags.None, null);
            }
        }

        /// <summary>
        /// 指定したリモート エンドポイントにソケット接続が確立されるまで制御を戻しません。
        /// </summary>
        /// <param name="address">接続元IPアドレス。</param>
        /// <param name="remoteEP">接続先エンドポイント。</param>
        /// <param name="clientPortMin">接続元ポート番号。</param>
        /// <param name="clientPortMax">接続元ポート番号。</param>
        public void Connect(IPAddress address, IPEndPoint remoteEP, int clientPortMin, int clientPortMax)
        {
            // One timer serves every port attempt. It is stopped after each attempt in the finally
            // block.
            System.Timers.Timer timer = new System.Timers.Timer();
            // Ports are tried from the maximum downward. For example, min 1024 and max 1026 try
            // 1026, 1025 and 1024. With both at 0 the loop body runs once, with port 0.
            for (int clientPort = clientPortMax; clientPort >= clientPortMin; clientPort--)
            {
                try
                {
                    _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);

                    // プロパティ設定
                    this.KeepAlive = _keepAlive;
                    // Each stored value goes through its property, which now sees a non-null
                    // _socket and applies the value to the new socket.
                    this.NoDelay = _noDelay;
                    this.OutOfBandInline = _outOfBandInline;
                    this.ReceiveBufferSize = _receiveBufferSize;
                    this.ReceiveTimeout = _receiveTimeout;
                    this.ReuseAddress = _reuseAddress;
                    this.SendBufferSize = _sendBufferSize;
                    this.SendTimeout = _sendTimeout;


                    // ローカル側ソケットのバインド
                    if (address != null || clientPortMax != 0)
                    {
                        try
                        {
                            // Bind happens when a local address or a nonzero port range is given.
                            // A null address binds to all interfaces on the chosen port.
                            _socket.Bind(new IPEndPoint(address ?? IPAddress.Any, clientPort));
                        }
                        catch (SocketException )
                        {
                        	throw;
                        }
                    }

                    // 接続の確立
                    if (_connectTimeout != 0)
                    {
                        timer.Interval = _connectTimeout;
                        timer.Elapsed += new ElapsedEventHandler(this.ConnectTimerElapsed);
                        // If the timer elapses, ConnectTimerElapsed calls Close on a timer thread.
                        // That closes the socket and nulls _socket, which makes the blocking
                        // Connect below throw.
                        timer.Start();
                    }
                    _socket.Connect(remoteEP);
                    // Leaves the loop on the first successful connect. The finally block still
                    // stops the timer.
                    break;
                }
                catch (SocketException e)
                {
                    if (_socket == null)
                    {
                        if (timer.Enabled)
                        {
                            // 10060 is WSAETIMEDOUT and 10004 is WSAEINTR. This block runs only if
                            // _socket is null, which Close sets when the connect timer fires.
                            throw new SocketException(10060);
                        }
                        else
                        {
                            // Reached when Close ran during the attempt but the timer is not
                            // enabled, that is, the socket was closed from elsewhere.
                            throw new SocketException(10004);
                        }
                    }
                    // 指定したポートが使用中だった場合はポートをずらして再接続
                    else if (e.ErrorCode == 10048 && clientPort > clientPortMin)
                    {
                        continue;
                    }
                    else
                    {
                        throw;
                    }
                }
                finally
                {
                    // Runs after the catch block, so the catch still sees timer.Enabled as it was
                    // during the attempt. The timer is stopped after a successful attempt as well.
                    timer.Stop();
                }
            }
        }

        /// <summary>
        /// タイマーでの接続タイマー経過時に呼び出されるイベントハンドルです。
        /// </summary>
        /// <param name="sender">イベントを発生させたインスタンス情報。</param>
        /// <param name="e"><see cref="ElapsedEventArgs"/>クラスのインスタンス。</param>
        private void ConnectTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread and nulls _socket. Connect's catch uses that null to report a
            // timeout.
            Close();
        }

        #endregion

        #region 送信

        /// <summary>  
        /// 接続したソケットにデータを送信を開始します。
        /// </summary>
        /// <param name="buffer">送信バイト配列。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginSend(byte[] buffer)
        {
            // Sends the whole buffer with no flags and no state object.
            return this.BeginSend(buffer, 0, buffer.Length, SocketFlags.None, null);
        }

        /// <summary> 
        /// 接続したソケットにデータを送信を開始します。
        /// </summary>
        /// <param name="buffer">送信データを含むバイト配列。</param>
        /// <param name="offset">送信を開始位置。</param>
        /// <param name="count">送信バイト数。</param>
        /// <param name="socketFlags">実行動作を指定する <see cref="SocketFlags"/> 値。</param>
        /// <param name="state">この非同期要求に関する情報を格納しているユーザー定義オブジェクト。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags socketFlags, object state)
        {
            // Send runs on a thread-pool thread, and OnSend reports the result.
            SendDelegate dlg = new SendDelegate(this.Send);
            return dlg.BeginInvoke(buffer, offset, count, socketFlags, new AsyncCallback(this.OnSend), state);
        }

        /// <summary>
        /// 送信データの送信が完了するときに呼び出されるイベントハンドルです。
        /// </summary>
        /// <param name="ar">非同期操作の状態を表す <see cref="IAsyncResult"/>。</param>
        private void OnSend(IAsyncResult ar)
        {
            SendDelegate dlg = (SendDelegate)((AsyncResult)ar).AsyncDelegate;
            // EndInvoke rethrows any exception raised by Send on this callback thread; a failed
            // send raises no Send event.
            Segment s;
            try
            {
                s = dlg.EndInvoke(ar);
            }
            catch (Exception)
            {
                return;
            }
            // The state object passed to BeginSend, handed on to the handler in SegmentEventArgs.
            object state = ar.AsyncState;
            if (_send != null)
            {
                if (_synchronizingObject != null)
                {
                    _synchronizingObject.BeginInvoke(_send, new object[] { this, new SegmentEventArgs(s, state) });
                }
                else
                {
                    _send(this, new SegmentEventArgs(s, state));
                }
            }
        }

        /// <summary>
        /// Matches the four-argument Send that BeginSend invokes.
        /// </summary>
        private delegate Segment SendDelegate(byte[] buffer, int offset, int count, SocketFlags socketFlags);

        /// <summary>
        /// 接続したソケットにデータを送信します。
        /// </summary>
        /// <param name="buffer">送信データ。</param>
        /// <returns>送信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Send(string buffer)
        {
            // The text is encoded with the current encoding, which Charset or Encoding can change
            // between calls.
            return Send(_encoding.GetBytes(buffer));
        }

        /// <summary>
        /// 接続したソケットにデータを送信します。
        /// </summary>
        /// <param name="buffer">送信バイト配列。</param>
        /// <returns>送信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Send(byte[] buffer)
        {
            // Sends the whole array with no flags.
            return this.Send(buffer, 0, buffer.Length, SocketFlags.None);
        }

        /// <summary>
        /// 指定された実行動作を使用して、接続済みのソケットにデータを送信します。
        /// </summary>
        /// <param name="buffer">送信データを含むバイト配列。</param>
        /// <param name="offset">送信を開始する buffer 内の位置。</param>
        /// <param name="count">送信するバイト数。</param>
        /// <param name="socketFlags">実行動作を指定する <see cref="SocketFlags"/> 値。</param>
        /// <returns>送信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Send(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            // Stored so that Write can pick up the flags. Writes reach Write through the stream,
            // which carries no flags of its own.
            this._socketFlags = socketFlags;

            // TcpStream passes writes to Write below. Write raises InvalidOperationException on
            // any socket failure.
            Stream.Write(buffer, offset, count);
            // The Segment records the requested offset and count, not a count reported by the
            // socket.
            Segment s = new Segment(buffer, offset, count, true, this._encoding, socketFlags);
            return s;
        }

        #endregion

        #region 受信

        /// <summary>
        /// 接続したソケットでのデータの受信を開始します。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginReceive(byte[] buffer)
        {
            // Receives into the whole buffer with no flags and no state object.
            return this.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, null);
        }

        /// <summary> 
        /// 接続したソケットでのデータの受信を開始します。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <param name="offset">受信を開始する buffer 内の位置。</param>
        /// <param name="count">受信するバイト数。</param>
        /// <param name="socketFlags">受信動作を変更する値。</param>
        /// <param name="state">この非同期要求に関する情報を格納しているユーザー定義のオブジェクト。</param>
        /// <returns>非同期操作の状態を表す <see cref="IAsyncResult"/>。</returns>
        public IAsyncResult BeginReceive(byte[] buffer, int offset, int count, SocketFlags socketFlags, object state)
        {
            // Receive runs on a thread-pool thread, and OnReceive reports the result and may start
            // the next receive.
            ReceiveDelegate dlg = new ReceiveDelegate(this.Receive);
            return dlg.BeginInvoke(buffer, offset, count, socketFlags, new AsyncCallback(this.OnReceive), state);
        }

        /// <summary>
        /// 受信データの受信が完了するときに呼び出されるイベントハンドルです。
        /// </summary>
        /// <param name="ar">非同期操作の状態を表す <see cref="IAsyncResult"/>。</param>
        private void OnReceive(IAsyncResult ar)
        {
            ReceiveDelegate dlg = (ReceiveDelegate)((AsyncResult)ar).AsyncDelegate;
            Segment s = null;
            try
            {
                // EndInvoke rethrows whatever Receive threw, leaving s null.
                s = dlg.EndInvoke(ar);
            }
            catch (Exception)
            {
                // A failed receive raises no Receive event.
            }
            object state = ar.AsyncState;
            // The Receive handler runs only when a Segment was produced.
            if (s != null && _receive != null)
            {
                if (_synchronizingObject != null)
                {
                    _synchronizingObject.BeginInvoke(_receive, new object[] { this, new SegmentEventArgs(s, state) });
                }
                else
                {
                    _receive(this, new SegmentEventArgs(s, state));
                }
            }

            // This restarts the auto-receive loop while the buffer exists and a socket object
            // remains. The restart also happens after a failed receive, as long as Close has not
            // nulled the socket.
            if (_autoReceiveBuffer != null && Connected)
            {
                this.BeginReceive(_autoReceiveBuffer, 0, _autoReceiveBuffer.Length, SocketFlags.None, null);
            }
        }

        /// <summary>
        /// Matches the four-argument Receive that BeginReceive invokes.
        /// </summary>
        private delegate Segment ReceiveDelegate(byte[] buffer, int offset, int count, SocketFlags socketFlags);

        /// <summary>
        /// 接続したソケットからデータを受信します。
        /// </summary>
        /// <returns>受信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Receive()
        {
            // The buffer size is the live socket option when a socket exists. Otherwise it is the
            // stored value, 8192 by default.
            byte[] buffer = new byte[ReceiveBufferSize];
            return Receive(buffer);
        }

        /// <summary>  
        /// 接続したソケットからデータを受信します。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <returns>受信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Receive(byte[] buffer)
        {
            // Receives into the whole buffer with no flags.
            return this.Receive(buffer, 0, buffer.Length, SocketFlags.None);
        }
        
        /// <summary>
        /// 指定された実行動作を使用して、接続したソケットからデータを受信します。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <param name="offset">受信を開始する buffer 内の位置。</param>
        /// <param name="count">受信するバイト数。</param>
        /// <param name="socketFlags">受信動作を変更する値。</param>
        /// <returns>受信した<see cref="Segment"/>クラスのインスタンス。</returns>
        public Segment Receive(byte[] buffer, int offset, int count, SocketFlags socketFlags)
        {
            this._socketFlags = socketFlags;
            // The Segment's length is whatever Stream.Read returned. 0 means the peer closed, and
            // the stream has then already been closed in Read.
            return new Segment(buffer, offset, Stream.Read(buffer, offset, count), false, _encoding, socketFlags);
        }

        #endregion

        #region 切断

        /// <summary>
        /// <see cref="Tcp"/>オブジェクトをクローズします。
        /// </summary>
        public virtual void Close()
        {
            // Closes without changing the linger setting.
            Close(null);
        }

        /// <summary>
        /// 指定した時間が経過した場合にソケットを切断するように構成した後、<see cref="Tcp"/>オブジェクトをクローズします。
        /// </summary>
        /// <param name="linger">ソケットを指定した時間が経過した場合に切断するように構成する <see cref="LingerOption"/>。</param>
        public void Close(LingerOption linger)
        {
            // A nested call made while already closing returns without doing anything.
            if (_isClosing) return;
            _isClosing = true;

            if (_socket != null)
            {
                if (linger != null)
                {
                    // Linger is set before the stream and socket are closed, so the socket close
                    // follows it.
                    _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, linger);
                }
                if (_stream != null)
                {
                    try
                    {
                        // ストリームのクローズ
                        _stream.Close();
                    }
                    // アプリケーション側が既に開放している場合例外発行
                    catch (Exception) {}
                }
                // The socket is closed and set to null, so Connected reports false afterward.
                lock (this)
                {
                    _socket.Close();
                    _socket = null;
                    if (_isConnect) _isConnect = false;
                }
            }
            // The flag is cleared so that a later Close, for example after a new Connect, runs
            // again.
            _isClosing = false;
        }

        #endregion
 
        #region Support Method

        /// <summary>
        /// 指定された実行動作を使用して、接続済みのソケットからデータを読み取ります。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <param name="offset">受信を開始する buffer 内の位置。</param>
        /// <param name="size">読み取るバイト数。</param>
        /// <returns>受信バイト数。</returns>
        internal int Read(byte[] buffer, int offset, int size)
        {
            // Reads arriving through TcpStream always use no flags, and this also resets the
            // stored flags.
            this._socketFlags = SocketFlags.None;
            return Read(buffer, offset, size, this._socketFlags);
        }

        /// <summary>
        /// 指定された実行動作を使用して、接続済みのソケットからデータを読み取ります。
        /// </summary>
        /// <param name="buffer">受信データを格納しているバッファ。</param>
        /// <param name="offset">受信を開始する buffer 内の位置。</param>
        /// <param name="size">読み取るバイト数。</param>
        /// <param name="socketFlags">実行動作を指定する <see cref="SocketFlags"/> 値。</param>
        /// <returns>受信バイト数。</returns>
        internal int Read(byte[] buffer, int offset, int size, SocketFlags socketFlags)
        {
            try
            {
                // Close sets _socket to null; a read after Close reports a disposed socket, as it
                // did while the closed socket was kept.
                Socket socket = _socket;
                if (socket == null) throw new ObjectDisposedException(typeof(Socket).FullName);
                int rSize = socket.Receive(buffer, offset, size, socketFlags);
                // A 0-byte result is the peer's orderly shutdown. The stream is closed here, and
                // that can close this connection through TcpStream.
                if (rSize == 0) _stream.Close();
                return rSize;
            }
            catch (SocketException ex)
            {
                // 非同期IOを受信タイムアウトで中止した場合にそなえてここでチェック
                if (_socket != null)
                {
                    // 10060 : Operation Timeout  同期IOタイムアウト
                    if (ex.ErrorCode == 10060)
                        _socket.Blocking = true;
                    else
                        _stream.Close();
                    // Both kinds of error are rethrown. A timeout keeps the connection and sets
                    // the socket back to blocking, while other errors close the stream first.
                    throw;
                }
                // The socket was closed meanwhile, for example by Close on another thread. This is
                // reported as 0 bytes, the end of the stream, instead of an exception.
                return 0;
            }
        }

        /// <summary>
        /// 指定された実行動作を使用して、接続したソケットにデータを書き込みします。
        /// </summary>
        /// <param name="buffer">送信データを含むバイト配列。</param>
        /// <param name="offset">送信を開始する buffer 内の位置。</param>
        /// <param name="size">送信するバイト数。</param>
        internal void Write(byte[] buffer, int offset, int size)
        {
            try
            {
                // Uses the flags stored by Send, then clears them so the next write without Send
                // uses None.
                _sendLength = _socket.Send(buffer, offset, size, _socketFlags);
                this._socketFlags = SocketFlags.None;
            }
            catch (Exception)
            {
                // A socket that is no longer connected is closed first. Every failure, including a
                // null socket after Close, then surfaces as InvalidOperationException.
                if (Socket != null && !Socket.Connected)
                {
                    Close();
                }
                throw new InvalidOperationException();
            }
        }

        #endregion
    }
    
    #endregion
}
