/*
 * Keeps one process-wide TCP connection and wraps each string it receives in a PokerPacket. The
 * packet then goes to a handler method on the PokerProcessor, found by reflection. The single
 * instance hooks the socket's receive, connect, close and error events in its constructor, and
 * turns the last three into its own Connected, Disconnected and SocketException events.
 * PacketProcessor must be assigned before any data arrives or Close is called, since both use it
 * without a check.
 */
using System;
using Mystic.Sockets;
using System.Windows.Forms;
using Mystic.Utility;

namespace Mystic.Client.Poker 
{
    public sealed class ConnectionManager
    {
        private PokerProcessor _packetProcessor;
        public PokerProcessor PacketProcessor
        {
            get { return _packetProcessor; }
            set { _packetProcessor = value; }
        }

        public TCP tcp = new TCP();

        public EventHandler Disconnected;
        public EventHandler Connected;
        public EventHandler SocketException;

        public static ConnectionManager Instance
        {
            get { return instance; }
        }

        private static ConnectionManager instance = new ConnectionManager();

        private ConnectionManager()
        {
            tcp.DataReceived += new TCP.DataReceivedEventHandler(tcp_DataReceived);
            tcp.SocketConnected += new TCP.ConnectedEventHandler(tcp_SocketConnected);
            tcp.SocketClosed += new TCP.ClosedEventHandler(tcp_SocketClosed);
            tcp.SocketException += new TCP.ExceptionEventHandler(tcp_SocketException);
        }

        private void tcp_SocketException(string Message)
        {
            SocketException.RaiseEvent(this, null);
        }  

        public void SendPacket(PokerPacket packet)
        {
            tcp.SendData(packet.ToString());
        }

        private void tcp_DataReceived(string data)
        {
            ProcessPacket(new PokerPacket(data));     
        }

        private void ProcessPacket(PokerPacket packet)
        {
            try
            {
                // The handler is the public method named command_ plus the lower-cased command, so
                // a command of JOIN calls command_join with the packet as its one argument.
                PacketProcessor.GetType().GetMethod("command_" + packet.Command.ToLower()).Invoke(PacketProcessor, new PokerPacket[] { packet });
            }
            catch (Exception)
            { Console.WriteLine("*** No reflected handler for packet command: " + packet.Command); }
        }      

        private void tcp_SocketClosed() 
        {
            Disconnected.RaiseEvent(this, null);
        }

        private void tcp_SocketConnected() 
        {
           Connected.RaiseEvent(this, null);
        }

        public void Close()
        {
            tcp.Close();    
            // Clears the processor's game after closing the socket, so the processor holds no game
            // once the connection is closed.
            PacketProcessor.Game = null;
        }

        public bool IsConnected()
        {
            return tcp.IsConnected();
        }
    }
}
