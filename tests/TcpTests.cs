using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mystic.Sockets;
using Xunit;

namespace Mystic.Tests
{
    /// <summary>
    /// TCP through the socket control's replacement, against a listener on 127.0.0.1. The
    /// control raises its events on the thread that created it, so the tests pump messages.
    /// </summary>
    public class TcpTests : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly TCP tcp = new TCP();
        readonly List<string> received = new List<string>();
        readonly List<string> errors = new List<string>();
        int connected, closed;
        TcpClient peer;

        public TcpTests()
        {
            listener.Start();
            tcp.DataReceived += d => received.Add(d);
            tcp.SocketConnected += () => connected++;
            tcp.SocketClosed += () => closed++;
            tcp.SocketException += m => errors.Add(m);
        }

        public void Dispose()
        {
            tcp.Close();
            if (peer != null) peer.Close();
            listener.Stop();
        }

        internal static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        void Connect()
        {
            tcp.ConnectToIP("127.0.0.1", (short)((IPEndPoint)listener.LocalEndpoint).Port);
            peer = listener.AcceptTcpClient();
            WaitFor(() => connected == 1);
            Assert.Equal(1, connected);
            Assert.True(tcp.IsConnected());
        }

        void PeerSends(string text)
        {
            byte[] data = Encoding.Default.GetBytes(text);
            peer.GetStream().Write(data, 0, data.Length);
        }

        [Fact]
        public void SendDataArrivesTabTerminated()
        {
            Connect();
            tcp.SendData("hello");
            byte[] buffer = new byte[16];
            int count = peer.GetStream().Read(buffer, 0, buffer.Length);
            Assert.Equal("hello\t", Encoding.Default.GetString(buffer, 0, count));
        }

        [Fact]
        public void MessagesAreJoinedAndSplitOnTabs()
        {
            Connect();
            PeerSends("par");
            Thread.Sleep(200);
            Application.DoEvents();
            Assert.Empty(received);
            PeerSends("t one\t");
            WaitFor(() => received.Count == 1);
            PeerSends("two\tthree\t");
            WaitFor(() => received.Count == 3);
            Assert.Equal(new[] { "part one", "two", "three" }, received);
        }

        [Fact]
        public void ConnectToAClosedPortRaisesSocketException()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            short port = (short)((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            tcp.ConnectToIP("127.0.0.1", port);
            WaitFor(() => errors.Count == 1);
            Assert.Single(errors);
            Assert.Equal(0, connected);
        }

        [Fact]
        public void PeerCloseRaisesSocketClosedAndLaterSendsAreDropped()
        {
            Connect();
            peer.Close();
            WaitFor(() => closed == 1);
            Assert.Equal(1, closed);
            Assert.False(tcp.IsConnected());
            tcp.SendData("lost");
            Assert.Equal(2, closed);
        }
    }
}
