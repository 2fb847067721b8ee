using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;

namespace VALRIVIA.Framework.Net.Icmp
{
    /// <summary>
    /// Provides the means to conect to, send to, and receive from a network host using the Internet 
    /// Control Message Protocol (ICMP) via a connectionless socket.
    /// </summary>
    public class IcmpClient : IDisposable
    {
        #region Fields

        /// <summary>
        /// Receive timeout in milliseconds. It is applied to the socket each time Send runs, so a
        /// change takes effect on the next Send.
        /// </summary>
        private int _receiveTimeout = 30000;		// 30 second receive timeout
        private byte _timeToLive = 32;				// Default TTL is 32 hops
        private ISynchronizeInvoke _synchronizingObject;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the amount of time a client waits for response from the server when a request is 
        /// made via the Send or BeginSend methods. The default time for this property is 30 seconds (or 
        /// 30,000 milliseconds).
        /// </summary>
        public int ReceiveTimeout
        {
            get { return _receiveTimeout; }
            set { _receiveTimeout = value; }
        }

        /// <summary>
        /// The time-to-live for the datagrams returned from the server. The default value for this property 
        /// is 32.
        /// </summary>
        public byte TimeToLive
        {
            get { return _timeToLive; }
            set { _timeToLive = value; }
        }

        /// <summary>
        /// Gets or sets the object that marshals the event handler call resulting from an asynchronous send
        /// or receive.
        /// </summary>
        public ISynchronizeInvoke SynchronizingObject
        {
            get { return _synchronizingObject; }
            set { _synchronizingObject = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a client ICMP instance.
        /// </summary>
        /// <param name="serverAddress">The address to which the client will connect.</param>
        public IcmpClient(IPAddress serverAddress)
            : this(new IPEndPoint(serverAddress, 0))
        {
        }

        /// <summary>
        /// Initializes a client ICMP instance.
        /// </summary>
        /// <param name="serverAddress">The address to which the client will connect.</param>
        public IcmpClient(IPEndPoint serverAddress)
        {
            _serverAddress = serverAddress;
        }

        /// <summary>
        /// Initializes a client ICMP instance.
        /// </summary>
        /// <param name="serverAddress">The address to which the client will connect.</param>
        public IcmpClient(string serverAddress)
        {
            // A literal address is tried first. Only when it fails to parse is the name resolved
            // through DNS.
            IPAddress ipAddress = null;

            try
            {
                ipAddress = IPAddress.Parse(serverAddress);
            }
            catch (FormatException)
            {
                // The first resolved IPv4 address is used, or the first address when none is IPv4.
                // An empty address list throws here, and that exception is not wrapped in IcmpException.
                IPAddress[] addressList = System.Net.Dns.GetHostEntry(serverAddress).AddressList;
                ipAddress = Array.Find(addressList, delegate(IPAddress address) { return address.AddressFamily == AddressFamily.InterNetwork; }) ?? addressList[0];
            }

            // Port 0 is used because ICMP has no ports; the endpoint only carries the address.
            _serverAddress = new IPEndPoint(ipAddress, 0);
        }

        #endregion

        #region Events

        /// <summary>
        /// An asynchronous send operation completes.
        /// </summary>
        public event SendCompletedEventHandler SendCompleted;

        /// <summary>
        /// An asynchronous receive operation completes.
        /// </summary>
        public event ReceiveCompletedEventHandler ReceiveCompleted;

        #endregion

        #region Send Methods

        /// <summary>
        /// Sends an echo message to a host asynchronously.
        /// </summary>
        /// <param name="icmpMessage">The ICMP message to be sent to the host.</param>
        public IAsyncResult BeginSend(IcmpMessage icmpMessage)
        {
            return BeginSend(icmpMessage, null);
        }

        /// <summary>
        /// Sends an echo message to a host asynchronously with state information.
        /// </summary>
        /// <param name="icmpMessage">The ICMP message to be sent to the host.</param>
        /// <param name="stateObject">An object containing state information for this request.</param>
        public IAsyncResult BeginSend(IcmpMessage icmpMessage, object stateObject)
        {
            return BeginSend(icmpMessage, stateObject, new AsyncCallback(OnSendCompleted));
        }

        /// <summary>
        /// Sends an echo message to a host asynchronously with state and callback information.
        /// </summary>
        /// <param name="icmpMessage">The ICMP message to be sent to the host.</param>
        public IAsyncResult BeginSend(IcmpMessage icmpMessage, object stateObject, AsyncCallback asyncCallback)
        {
            SendCallback sendCallback = new SendCallback(Send);
            // The delegate's BeginInvoke runs Send on a thread-pool thread. The callback receives
            // stateObject through IAsyncResult.AsyncState.
            return sendCallback.BeginInvoke(icmpMessage, asyncCallback, stateObject);
        }

        /// <summary>
        /// An asynchronous send has completed.
        /// </summary>
        /// <param name="asyncResult">Contains state information for this asynchronous operation.</param>
        private void OnSendCompleted(IAsyncResult asyncResult)
        {
            // The handler is copied to a local so an unsubscribe between the null check and the
            // call cannot leave a null delegate.
            SendCompletedEventHandler sendCompleted = SendCompleted;
            if (sendCompleted != null)
            {
                if (_synchronizingObject != null)
                {
                    // The event is queued to the synchronizing object's thread and not awaited, so
                    // handlers run after this callback returns.
                    _synchronizingObject.BeginInvoke(sendCompleted, new object[] { this, new SendCompletedEventArgs(asyncResult) });
                }
                else
                {
                    // Without a synchronizing object, handlers run on the thread-pool thread that
                    // finished the operation.
                    sendCompleted(this, new SendCompletedEventArgs(asyncResult));
                }
            }
        }

        /// <summary>
        /// Completes a pending asynchronous send.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous send.</param>
        public void EndSend(IAsyncResult asyncResult)
        {
            // This cast only succeeds for an IAsyncResult returned by BeginSend. EndInvoke
            // rethrows any exception raised by Send.
            SendCallback sendCallback = (SendCallback)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate;
            sendCallback.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Sends an echo message to a host synchronously.
        /// </summary>
        /// <param name="icmpMessage">The ICMP message to be sent to the host.</param>
        public void Send(IcmpMessage icmpMessage)
        {
            try
            {
                // Every Send creates a new socket and overwrites the field. Receive reads from the
                // socket of the most recent Send, so Send must come before Receive.
                _socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
                _socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, _receiveTimeout);
                _socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.ReuseAddress, Convert.ToInt32(_timeToLive));
                byte[] requestBytes = icmpMessage.ToByteArray();
                _socket.SendTo(requestBytes, _serverAddress);
            }
            catch (IcmpException)
            {
                // An IcmpException is rethrown as is so it is not wrapped twice.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including socket errors, is wrapped with its message and
                // inner exception kept.
                throw new IcmpException(ex.Message, ex);
            }
        }

        #endregion

        #region Receive Methods

        /// <summary>
        /// Receives an echo message from a host asynchronously.
        /// </summary>
        public IAsyncResult BeginReceive()
        {
            return BeginReceive(null);
        }

        /// <summary>
        /// Receives an echo message from a host asynchronously with state information.
        /// </summary>
        /// <param name="stateObject">An object containing state information for this request.</param>
        public IAsyncResult BeginReceive(object stateObject)
        {
            return BeginReceive(stateObject, new AsyncCallback(OnReceiveCompleted));
        }

        /// <summary>
        /// Receives an echo message from a host asynchronously with state and callback information.
        /// </summary>
        public IAsyncResult BeginReceive(object stateObject, AsyncCallback asyncCallback)
        {
            // This runs Receive on a thread-pool thread. EndReceive returns the parsed message or
            // rethrows its exception.
            ReceiveCallback receiveCallback = new ReceiveCallback(this.Receive);
            return receiveCallback.BeginInvoke(asyncCallback, stateObject);
        }

        /// <summary>
        /// An asynchronous receive has completed.
        /// </summary>
        /// <param name="asyncResult">Contains state information for this asynchronous operation.</param>
        private void OnReceiveCompleted(IAsyncResult asyncResult)
        {
            ReceiveCompletedEventHandler receiveCompleted = ReceiveCompleted;
            if (receiveCompleted != null)
            {
                if (_synchronizingObject != null)
                {
                    _synchronizingObject.BeginInvoke(receiveCompleted, new object[] { this, new ReceiveCompletedEventArgs(asyncResult) });
                }
                else
                {
                    receiveCompleted(this, new ReceiveCompletedEventArgs(asyncResult));
                }
            }
        }

        /// <summary>
        /// Completes a pending asynchronous receive.
        /// </summary>
        /// <param name="asyncResult">The result of the asynchronous receive.</param>
        /// <returns>The ICMP message received from the host.</returns>
        public IcmpMessage EndReceive(IAsyncResult asyncResult)
        {
            ReceiveCallback receiveCallback = (ReceiveCallback)((System.Runtime.Remoting.Messaging.AsyncResult)asyncResult).AsyncDelegate;
            return receiveCallback.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Blocks the calling thread until a message is received or a time-out interval elapses over the
        /// Internet Control Message Protocol (ICMP) via a connectionless socket.
        /// </summary>
        /// <returns>The received ICMP message.</returns>
        public IcmpMessage Receive()
        {
            try
            {
                // The raw socket delivers the IP header as well, so the buffer must hold the
                // header plus the ICMP message.
                byte[] responseBytes = new byte[32768];
                EndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
                // This call blocks until ReceiveTimeout elapses. A timeout surfaces as a
                // SocketException, which is wrapped below.
                int bytes = _socket.ReceiveFrom(responseBytes, ref remoteEndPoint);
                int index = 0;
                // Parsing starts at offset 0 and covers only the bytes actually received, not the
                // whole buffer.
                IcmpMessage response = IcmpMessage.Create(responseBytes, ref index, ref bytes);
                return response;
            }
            catch (IcmpException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new IcmpException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Determines whether the supplied response message is a valid response to the supplied request.
        /// </summary>
        /// <param name="request">The request message.</param>
        /// <param name="response">The response message.</param>
        /// <returns>True when the response is a valid response to the request.</returns>
        public bool IsReply(IcmpMessage request, IcmpMessage response)
        {
            return request.IsReply(response);
        }

        /// <summary>
        /// Releases all resources used by this ICMP client.
        /// </summary>
        public void Dispose()
        {
            // The field is cleared after closing, so a second call does nothing.
            if (_socket != null)
            {
                _socket.Close();
                _socket = null;
            }
        }

        #endregion

        #region Private
        private delegate void SendCallback(IcmpMessage icmpMessage);
        private delegate IcmpMessage ReceiveCallback();

        private IPEndPoint _serverAddress;
        private Socket _socket;
		#endregion
	}
}
