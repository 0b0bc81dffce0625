// Stand-in for the ActiveX socket control (dsSocket) that TCP drives through its Windows Forms
// wrapper. There is no ActiveX here: this replacement does the control's work with
// System.Net.Sockets, keeps the control's state numbers (dsSocketConstants: 1 closed,
// 2 connected, 4 connecting), turns text into bytes and back with Encoding.Default, and raises
// its events through AxdsSocketEventMulticaster on the thread that created it.
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AxdsSocketLib
{
    public class AxdsSocket : Control, ISupportInitialize
    {
        private const short StateClosed = 1, StateConnected = 2, StateConnecting = 4;

        private readonly AxdsSocketEventMulticaster eventMulticaster;
        private TcpClient client;
        private volatile short state = StateClosed;

        public event EventHandler ConnectEvent;
        public event EventHandler ListenEvent;
        public event _DDSSocketEvents_ReceiveEventHandler Receive;
        public event EventHandler SendReady;
        public event _DDSSocketEvents_AcceptEventHandler Accept;
        public event _DDSSocketEvents_CloseEventHandler CloseEvent;
        public event _DDSSocketEvents_ExceptionEventHandler Exception;
        public event _DDSSocketEvents_AsyncCompleteEventHandler AsyncComplete;

        public AxdsSocket()
        {
            eventMulticaster = new AxdsSocketEventMulticaster(this);
            // The handle ties the control to this thread: events are posted to it.
            IntPtr handle = Handle;
        }

        public AxHost.State OcxState { get; set; }
        public short CtlState { get { return state; } }
        public short LocalPort { get; set; }
        public string RemoteHost { get; set; }
        public string RemoteDotAddr { get; set; }
        public short RemotePort { get; set; }

        /// <summary>
        /// 2 connects to RemoteDotAddr, or to RemoteHost when it is empty; 1 closes.
        /// </summary>
        public short Action
        {
            set
            {
                if (value == 1) Close();
                else if (value == 2) Connect();
            }
        }

        /// <summary>
        /// Assigning a string sends it.
        /// </summary>
        public string Send
        {
            set
            {
                byte[] data = Encoding.Default.GetBytes(value);
                client.GetStream().Write(data, 0, data.Length);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void Close()
        {
            TcpClient old = client;
            client = null;
            state = StateClosed;
            if (old != null) old.Close();
        }

        /// <summary>
        /// Connects and reads on a thread of its own, as the control did outside the program's
        /// threads, so a busy thread pool never holds the data back.
        /// </summary>
        private void Connect()
        {
            TcpClient tcp = new TcpClient();
            client = tcp;
            state = StateConnecting;
            string host = string.IsNullOrEmpty(RemoteDotAddr) ? RemoteHost : RemoteDotAddr;
            int port = (ushort)RemotePort;
            new Thread(() => Run(tcp, host, port)) { IsBackground = true, Name = "dsSocket" }.Start();
        }

        private void Run(TcpClient tcp, string host, int port)
        {
            byte[] buffer = new byte[8192];
            string desc = "Connection closed by the remote host";
            try
            {
                tcp.Connect(host, port);
                if (tcp != client) return;
                state = StateConnected;
                Post(() => eventMulticaster.Connect());
                int count;
                while ((count = tcp.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    string data = Encoding.Default.GetString(buffer, 0, count);
                    Post(() => eventMulticaster.Receive(ref data));
                }
            }
            catch (System.Exception ex)
            {
                // A failed connect is an exception; a connection that breaks later is a close.
                if (state != StateConnected)
                {
                    Failed(tcp, ex.Message);
                    return;
                }
                desc = ex.Message;
            }
            if (tcp != client) return;
            Close();
            short code = 0;
            Post(() => eventMulticaster.Close(ref code, ref desc));
        }

        private void Failed(TcpClient tcp, string message)
        {
            if (tcp != client) return;
            Close();
            short code = 0; string desc = message;
            Post(() => eventMulticaster.Exception(ref code, ref desc));
        }

        private void Post(System.Action raise)
        {
            try { BeginInvoke(raise); }
            catch (InvalidOperationException) { }
        }

        internal void RaiseOnConnectEvent(object sender, EventArgs e) { if (ConnectEvent != null) ConnectEvent(sender, e); }
        internal void RaiseOnListenEvent(object sender, EventArgs e) { if (ListenEvent != null) ListenEvent(sender, e); }
        internal void RaiseOnReceive(object sender, _DDSSocketEvents_ReceiveEvent e) { if (Receive != null) Receive(sender, e); }
        internal void RaiseOnSendReady(object sender, EventArgs e) { if (SendReady != null) SendReady(sender, e); }
        internal void RaiseOnAccept(object sender, _DDSSocketEvents_AcceptEvent e) { if (Accept != null) Accept(sender, e); }
        internal void RaiseOnCloseEvent(object sender, _DDSSocketEvents_CloseEvent e) { if (CloseEvent != null) CloseEvent(sender, e); }
        internal void RaiseOnException(object sender, _DDSSocketEvents_ExceptionEvent e) { if (Exception != null) Exception(sender, e); }
        internal void RaiseOnAsyncComplete(object sender, _DDSSocketEvents_AsyncCompleteEvent e) { if (AsyncComplete != null) AsyncComplete(sender, e); }
    }
}
