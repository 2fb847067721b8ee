using System.Net.Sockets;

namespace VALRIVIA.Framework.Net
{
    /// <summary>
    /// TCP 接続でのネットワーク情報を操作するクラスです。
    /// </summary>
    public class TcpStream : EnhancedStream
    {
        private Tcp _tcp;

        /// <summary>
        /// このストリームで使用できるバイト数を取得します。
        /// </summary>
        public virtual int Available
        {
            get { return _tcp.Available; }
        }

        /// <summary>
        /// 現在のストリームが読み取り操作をサポートしているかどうかを示す値を取得します。
        /// </summary>
        public override bool CanRead
        {
            // Uses Socket.Connected, which reflects the state as of the last I/O operation, unlike
            // Tcp.Connected, which only checks for null.
            get { return ( _tcp.Socket != null ) && _tcp.Socket.Connected; }
        }

        /// <summary>
        /// 現在のストリームが書き込み操作をサポートしているかどうかを示す値を取得します。
        /// </summary>
        public override bool CanWrite
        {
            get { return ( _tcp.Socket != null ) && _tcp.Socket.Connected; }
        }
        
        /// <summary>
        /// オブジェクトの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="tcp">TCPソケット情報。</param>
        public TcpStream(Tcp tcp)
        {
            _tcp = tcp;
        }

        /// <summary>
        /// 現在のストリームを閉じ、TCPソケット接続を閉じます。
        /// </summary>
        public override void Close()
        {
            // Closing the stream closes the whole Tcp connection. Tcp.Close calls back into this
            // method, and the _isClosing flag stops the recursion.
            _tcp.Close();
        }

        /// <summary>
        /// バイト シーケンスを現在のストリームから読み取り、ストリーム内の位置を読み取ったバイト数だけ進めます。        
        /// </summary>
        /// <param name="buffer">
        /// 現在のソケットから読み取ったデータに置換する続けるバイト配列。
        /// </param>
        /// <param name="offset">
        /// buffer でバイトの格納を開始するゼロから始まるバイト オフセット ポイント。
        /// </param>
        /// <param name="size">
        /// ソケットから読み取る最大バイト数。
        /// </param>
        /// <returns>
        /// 現在のストリームから読み取った合計バイト数。ストリームの終わりに達した場合は0が返されます。現在のストリームの終わりに達していない場合は、返されるバイト数は常に1以上となります。
        /// </returns>
        public override int Read(byte[] buffer, int offset, int size)
        {
            // A return of 0 also means the connection has just been closed.
            return _tcp.Read(buffer, offset, size);
        }

        /// <summary>
        /// このストリームにバイト シーケンスを書き込み、ストリーム内の位置を書き込んだバイト数だけ進めます。
        /// </summary>
        /// <param name="buffer">
        /// 現在のストリームにバイトを書き込むバイト配列。
        /// </param>
        /// <param name="offset">
        /// 現在のストリームへのバイトの送信を開始する buffer でのポイントを表す、ゼロを起点とする - バイト オフセット。
        /// </param>
        /// <param name="size">
        /// 現在のストリームに書き込むバイト数。
        /// </param>
        public override void Write(byte[] buffer, int offset, int size)
        {
            _tcp.Write(buffer, offset, size);
        }
    }
}
