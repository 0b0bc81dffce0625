using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Mystic.Client.Poker;
using Mystic.Utility;
using Xunit;

[assembly: TestCollectionOrderer("Mystic.Tests.TableLast", "Mystic.Tests")]

namespace Mystic.Tests
{
    [CollectionDefinition("Table")]
    public class TableCollection : ICollectionFixture<TableFixture> { }

    /// <summary>
    /// The program as Program.Main joins it (a PokerProcessor on the ConnectionManager, a
    /// formGameTable on its own UI thread), with the test playing the game server on
    /// 127.0.0.1:2777. Lines are written as the server's stand-in takes them: "COMMAND p1|p2".
    /// </summary>
    public class TableFixture : IDisposable
    {
        static readonly char Separator = Tools.Chr(177)[0];
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Global.GamePort);
        readonly List<string> sent = new List<string>();
        readonly TcpClient server;
        readonly Thread ui;
        public formGameTable Table;

        public TableFixture()
        {
            // The table's timers marshal onto the UI thread with Invoke, each holding a pool thread
            // while it waits; more threads from the start keep the messages' time-outs from
            // queueing behind them.
            ThreadPool.SetMinThreads(64, 64);
            // The program runs from its own folder, where tables/ is.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            listener.Start();
            ManualResetEvent ready = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                ConnectionManager.Instance.PacketProcessor = new PokerProcessor();
                Global.DestinationIP = "127.0.0.1";
                Global.UserName = "tester";
                Global.Table = "1";
                Table = new formGameTable();
                Table.Shown += (s, e) => ready.Set();
                Application.Run(Table);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            server = listener.AcceptTcpClient();
            new Thread(Read) { IsBackground = true }.Start();
            ready.WaitOne(10000);
        }

        public void Dispose()
        {
            try { Ui(() => { Table.Close(); return true; }); } catch (Exception) { }
            ui.Join(10000);
            server.Close();
            listener.Stop();
        }

        void Read()
        {
            StringBuilder pending = new StringBuilder();
            byte[] buffer = new byte[4096];
            int count;
            try
            {
                while ((count = server.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                {
                    pending.Append(Encoding.Default.GetString(buffer, 0, count));
                    string text = pending.ToString();
                    int end;
                    while ((end = text.IndexOf('\t')) >= 0)
                    {
                        string[] parts = text.Substring(0, end).Split(new[] { Separator }, 4);
                        lock (sent) sent.Add((parts[2] + " " + parts[3].TrimEnd(Separator).Replace(Separator, '|')).Trim());
                        text = text.Substring(end + 1);
                    }
                    pending.Clear().Append(text);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sends "COMMAND p1|p2" to the client as one packet; a "\|" stays a literal '|'.
        /// </summary>
        public void Send(string line)
        {
            Send(server, line);
        }

        public static void Send(TcpClient client, string line)
        {
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string parameters = space < 0 ? "" : Regex.Replace(line.Substring(space + 1), @"\\?\|", m => m.Length == 1 ? Separator.ToString() : "|");
            byte[] data = Encoding.Default.GetBytes(Separator + "96" + Separator + command + Separator + parameters + Separator + "\t");
            client.GetStream().Write(data, 0, data.Length);
        }

        public T Ui<T>(Func<T> f)
        {
            return (T)Table.Invoke(f);
        }

        /// <summary>
        /// Waits until the condition, read on the UI thread, holds.
        /// </summary>
        public bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Ui(condition)) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// The next packet the client sent with this command, as "COMMAND p1|p2"; null if none came.
        /// </summary>
        public string Expect(string command, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                lock (sent)
                {
                    string line = sent.FirstOrDefault(l => l == command || l.StartsWith(command + " "));
                    if (line != null) { sent.Remove(line); return line; }
                }
                Thread.Sleep(20);
            }
            return null;
        }

        public void ClearSent()
        {
            lock (sent) sent.Clear();
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public T Control<T>(string field)
        {
            return Get<T>(Table, field);
        }

        /// <summary>
        /// The open form of that type, other than the table.
        /// </summary>
        public T OpenForm<T>() where T : Form
        {
            return Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault());
        }
    }
}

namespace Mystic.Tests
{
    /// <summary>
    /// Runs the table's collection last: once the table has closed, its timers go on marshalling
    /// onto a UI thread that has ended, and the pool threads they hold are lost to later tests.
    /// </summary>
    public class TableLast : ITestCollectionOrderer
    {
        public IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(IEnumerable<Xunit.Abstractions.ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName == "Table" ? 1 : 0).ThenBy(c => c.DisplayName);
        }
    }
}
