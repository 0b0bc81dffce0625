/*
 * Wraps a socket control obtained from a formContainer, turning its control events into plain .NET
 * events and its numeric Action and CtlState properties into connect, send and close methods.
 * Incoming text is buffered until a received chunk ends with a tab, then split on tabs so each
 * non-empty message raises DataReceived once. Outgoing messages get Tools.Chr(9) appended as a
 * terminator. Both connect methods close any socket that is not closed, raise SocketInformation,
 * then issue the connect action.
 */
using Mystic.Utility;
using Mystic.Utility.ListTypes;
using System;
using System.Net.Sockets;
using System.Windows.Forms;


namespace Mystic.Sockets
{
    public class TCP
    {
        /// <summary>
        /// Values written to the control's Action property to trigger a close or a connect.
        /// </summary>
        private const short DSSOCKET_CLOSE = 1;
        private const short DSSOCKET_CONNECT = 2;

        /// <summary>
        /// Values compared against CtlState; DeadSocket also treats the raw states 5 and 6 as dead.
        /// </summary>
        private const short DSSTATE_CLOSED = 1;
        private const short DSSTATE_CONNECTED = 2;

        #region "Eventing"

        public delegate void DataReceivedEventHandler(string data);
        public event DataReceivedEventHandler DataReceived;

        public delegate void ClosedEventHandler();
        public event ClosedEventHandler SocketClosed;

        public delegate void ConnectedEventHandler();
        public event ConnectedEventHandler SocketConnected;

        public delegate void ExceptionEventHandler(string Message);

        public event ExceptionEventHandler SocketException;

        public delegate void SocketInformationHandler(string Message);

        public event SocketInformationHandler SocketInformation;

        #endregion

        #region "Private Fields"

        private AxdsSocketLib.AxdsSocket _socket;

        /// <summary>
        /// Holds received fragments until a chunk ending in a tab arrives, then is emptied.
        /// </summary>
        private System.Text.StringBuilder _dataBuffer = new System.Text.StringBuilder();

        private formContainer container;

        #endregion

        /// <summary>
        /// Each instance creates its own container and control and subscribes to four of its
        /// events, so the events of one TCP object report only its own control.
        /// </summary>
        public TCP()
        {
            container = new formContainer();
            _socket = container.Socket;

            _socket.Exception += new AxdsSocketLib._DDSSocketEvents_ExceptionEventHandler(_socket_Exception);
            _socket.ConnectEvent += new System.EventHandler(_socket_ConnectEvent);
            _socket.CloseEvent += new AxdsSocketLib._DDSSocketEvents_CloseEventHandler(_socket_CloseEvent);
            _socket.Receive += new AxdsSocketLib._DDSSocketEvents_ReceiveEventHandler(_socket_Receive);
        }

        #region "Socket Event Handlers"

        private void _socket_Receive(object sender, AxdsSocketLib._DDSSocketEvents_ReceiveEvent e)
        {
            _dataBuffer.Append(e.receiveData);
            // A flush happens only when the latest fragment ends in a tab. For example, "a\tb"
            // followed by "c\t" builds "a\tbc\t", which splits into "a" and "bc".
            if (!e.receiveData.EndsWith("\t"))
                return;
            // RemoveEmptyEntries drops the empty pieces that consecutive tabs would produce.
            string[] results = _dataBuffer.ToString().Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
            // A buffer that ends in a tab holds no partial message, so clearing it entirely loses
            // nothing.
            _dataBuffer.Clear();

            foreach (string result in results)
                RaiseDataReceived(result);
        }

        private void _socket_CloseEvent(object sender, AxdsSocketLib._DDSSocketEvents_CloseEvent e)
        {
            this.RaiseClosed();
        }

        private void _socket_ConnectEvent(object sender, EventArgs e)
        {
            RaiseConnected();
        }

        private void _socket_Exception(object sender, AxdsSocketLib._DDSSocketEvents_ExceptionEvent e)
        {
            RaiseException(e.errorDesc);
        }
        #endregion

        #region "Raising Events"

        private void RaiseException(string message)
        {
            // Each raise helper checks for null, so an event with no subscribers is skipped.
            if (SocketException != null) SocketException(message);
        }

        private void RaiseDataReceived(string data)
        {
            if (DataReceived != null) DataReceived(data);
        }

        private void RaiseConnected()
        {
            if (SocketConnected != null) SocketConnected();
        }

        private void RaiseSocketInformation(string Message)
        {
            if (SocketInformation != null) SocketInformation(Message);
        }
        private void RaiseClosed()
        {
            if (SocketClosed != null) SocketClosed();
        }
        #endregion

        #region "Common Methods"

        public bool IsConnected()
        {
            return _socket.CtlState == DSSTATE_CONNECTED;
        }


        public void ConnectToHost(string host, short port)
        {
            _socket.LocalPort = 0;

            _socket.RemoteHost = host;
            // Blanking the dotted address leaves the host name as the only target; ConnectToIP
            // does the reverse.
            _socket.RemoteDotAddr = "";
            _socket.RemotePort = port;
            //check for closed state
            if (_socket.CtlState != DSSTATE_CLOSED)
            {
                // An open or pending connection is closed first, so the connect action starts from
                // a closed state.
                _socket.Action = DSSOCKET_CLOSE;
            }

            RaiseSocketInformation("!!! Connecting to " + host);
            // Success is reported later through ConnectEvent as SocketConnected, and failure
            // through the Exception handler as SocketException.
            _socket.Action = DSSOCKET_CONNECT;
        }


        public void ConnectToIP(string ip, short port)
        {
            _socket.LocalPort = 0;

            _socket.RemoteDotAddr = ip;
            _socket.RemotePort = port;
            _socket.RemoteHost = "";
            //check for closed state
            if (_socket.CtlState != DSSTATE_CLOSED)
            {
                _socket.Action = DSSOCKET_CLOSE;
            }
            RaiseSocketInformation("!!! Connecting to " + ip);

            _socket.Action = DSSOCKET_CONNECT;
        }

        private bool DeadSocket()
        {
            return _socket.CtlState == DSSTATE_CLOSED ||
                   _socket.CtlState == 6 ||
                   _socket.CtlState == 5;
        }

        public void SendData(string Message)
        {
            // On a dead socket the message is dropped. SocketClosed is raised and the control is
            // closed, with any exception swallowed.
            if (DeadSocket())
            {
                try
                {
                    RaiseClosed();
                    _socket.Close();
                }
                catch (Exception)
                {
                }
                return;
            }
            try
            {
                // Each message is terminated with Tools.Chr(9).
                _socket.Send = Message + Tools.Chr(9);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Any exception from the control is swallowed. SocketClosed is raised only if the control
        /// fires its CloseEvent.
        /// </summary>
        public void Close()
        {
            try
            {
                _socket.Close();
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
