// Stand-in for the poker game server. It computes nothing of the game: it listens on 127.0.0.1
// (port 2777, Global.GamePort, unless the first argument gives another), prints each packet the
// client sends as one line "COMMAND p1|p2", and sends each line typed on its standard input to
// the client as one packet, '|' standing for the Chr(177) that separates the parameters and "\|"
// for a literal '|' inside one parameter. When its input ends it closes the connection and exits.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace GameServerStandIn
{
    static class Program
    {
        static readonly char Separator = Encoding.Default.GetString(new byte[] { 177 })[0];
        static TcpClient client;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2777;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.Error.WriteLine("Listening on 127.0.0.1:" + port);
            new Thread(() => Accept(listener)) { IsBackground = true }.Start();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0) continue;
                TcpClient current = client;
                if (current == null) { Console.Error.WriteLine("No client connected"); continue; }
                byte[] data = Encoding.Default.GetBytes(ToWire(line));
                try { current.GetStream().Write(data, 0, data.Length); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            }
            if (client != null) client.Close();
            listener.Stop();
        }

        /// <summary>
        /// "COMMAND p1|p2" becomes Chr(177) 96 Chr(177) COMMAND Chr(177) p1 Chr(177) p2 Chr(177) tab;
        /// a "\|" stays a literal '|'.
        /// </summary>
        static string ToWire(string line)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string parameters = space < 0 ? "" : Regex.Replace(line.Substring(space + 1), @"\\?\|", m => m.Length == 1 ? Separator.ToString() : "|");
            return Separator + "96" + Separator + command + Separator + parameters + Separator + "\t";
        }

        static void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient accepted;
                try { accepted = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                client = accepted;
                Console.Error.WriteLine("Client connected");
                new Thread(() => Read(accepted)) { IsBackground = true }.Start();
            }
        }

        static void Read(TcpClient tcp)
        {
            byte[] buffer = new byte[8192];
            StringBuilder pending = new StringBuilder();
            try
            {
                int count;
                while ((count = tcp.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.Append(Encoding.Default.GetString(buffer, 0, count));
                    string text = pending.ToString();
                    int end;
                    while ((end = text.IndexOf('\t')) >= 0)
                    {
                        Print(text.Substring(0, end));
                        text = text.Substring(end + 1);
                    }
                    pending.Clear().Append(text);
                }
            }
            catch (Exception) { }
            Console.Error.WriteLine("Client disconnected");
        }

        /// <summary>
        /// Chr(177) 96 Chr(177) COMMAND Chr(177) p1 Chr(177) p2 Chr(177) is printed "COMMAND p1|p2".
        /// </summary>
        static void Print(string packet)
        {
            string[] parts = packet.Split(new[] { Separator }, 4);
            if (parts.Length < 3) { Console.WriteLine(packet); return; }
            string parameters = parts.Length > 3 ? parts[3].TrimEnd(Separator).Replace(Separator, '|') : "";
            Console.WriteLine(parameters.Length > 0 ? parts[2] + " " + parameters : parts[2]);
        }
    }
}
