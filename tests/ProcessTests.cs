using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Mystic.Tests
{
    /// <summary>
    /// Mystic.exe run as a user runs it, "Mystic.exe 127.0.0.1 tester 1", with its own home for
    /// its settings, against a test server on 127.0.0.1:2777. Window titles and positions are
    /// read from the X server.
    /// </summary>
    [Collection("Program")]
    public class ProcessTests : IDisposable
    {
        /// <summary>
        /// A fresh HOME per test, so the user.config that the tests read starts empty and never
        /// carries over between runs.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), "mystic-" + Guid.NewGuid().ToString("N"));
        Process program;

        public void Dispose()
        {
            if (program != null && !program.HasExited) program.Kill();
            // Deleting can fail while a killed process still holds files. That is ignored.
            try { Directory.Delete(home, true); } catch (Exception) { }
        }

        void Start()
        {
            program = new Process();
            program.StartInfo = new ProcessStartInfo("mono", "Mystic.exe 127.0.0.1 tester 1")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            program.StartInfo.EnvironmentVariables["HOME"] = home;
            // Output and error are drained so the child never blocks on a full pipe.
            program.OutputDataReceived += (s, e) => { };
            program.ErrorDataReceived += (s, e) => { };
            program.Start();
            program.BeginOutputReadLine();
            program.BeginErrorReadLine();
        }

        static TcpListener Listen()
        {
            // The port is fixed. Tests in the "Program" collection run one at a time in xUnit, so
            // they don't contend for it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2777);
            listener.Start();
            return listener;
        }

        static string Read(TcpClient client)
        {
            byte[] buffer = new byte[4096];
            client.ReceiveTimeout = 15000;
            // One Read returns whatever has arrived, possibly part of a message. It throws if
            // nothing comes within 15 s.
            int count = client.GetStream().Read(buffer, 0, buffer.Length);
            return Encoding.Default.GetString(buffer, 0, count);
        }

        /// <summary>
        /// The X server's window of that title, as "WIDTHxHEIGHT+X+Y", or null.
        /// </summary>
        static string Window(string title)
        {
            Process xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
            string tree = xwininfo.StandardOutput.ReadToEnd();
            xwininfo.WaitForExit();
            // xwininfo prints the quoted title and then a geometry such as "350x240+700+420". The
            // lazy match takes the first geometry after the title, and offsets may be negative.
            Match window = Regex.Match(tree, "\"" + Regex.Escape(title) + "\".*?(\\d+x\\d+\\+-?\\d+\\+-?\\d+)");
            return window.Success ? window.Groups[1].Value : null;
        }

        static bool WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end) Thread.Sleep(100);
            // Checked once more after the deadline, so a condition met at the last poll still
            // counts.
            return condition();
        }

        [Fact]
        public void WithNoServerTheTableSaysSoAndCloses()
        {
            DateTime started = DateTime.Now;
            Start();
            // Nothing listens on 2777, so the connection fails.
            Assert.True(WaitFor(() => Window("Unable to connect to Poker Server.  The table will now close.") != null));
            Assert.True(WaitFor(() => program.HasExited));
            // A clean close, after the message's four seconds, and not a crash.
            Assert.Equal(0, program.ExitCode);
            Assert.True(DateTime.Now - started >= TimeSpan.FromSeconds(4));
        }

        [Fact]
        public void ADisconnectClosesTheTableWhichKeepsItsAndTheChatsPositionsForTheNextStartAndMendsItsSettings()
        {
            TcpListener listener = Listen();
            try
            {
                Start();
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // The table answers the server's REQIDENT with MYIDENT.
                    TableFixture.Send(client, "REQIDENT");
                    Assert.Contains("MYIDENT", Read(client));
                    TableFixture.Send(client, "CHAT hello");
                    Assert.True(WaitFor(() => Window("Game Messages") != null));
                    // Moves and resizes the chat window so its bounds are saved when the table
                    // closes.
                    Process.Start("xdotool", "search --name \"Game Messages\" windowmove 700 420 windowsize 350 240").WaitForExit();
                    Assert.True(WaitFor(() => Window("Game Messages") == "350x240+700+420"));
                }
                // Leaving the using block dropped the connection, and that alone must close the
                // table.
                Assert.True(WaitFor(() => program.HasExited));
                // Exactly one user.config is expected.
                string settings = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
                string saved = File.ReadAllText(settings);
                Assert.Matches("name=\"Left\"[^<]*<value>\\d+</value>", saved);
                // Sets the table's saved Left to 120 and Top to 60, to prove the next start reads
                // them.
                File.WriteAllText(settings, Regex.Replace(Regex.Replace(saved,
                    "(name=\"Left\"[^<]*<value>)\\d+", "${1}120"), "(name=\"Top\"[^<]*<value>)\\d+", "${1}60"));

                Start();
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    // Under Mono a window may show at its designed bounds before it takes the saved ones.
                    Assert.True(WaitFor(() => (Window("Mystic Poker") ?? "").EndsWith("+120+60")), Window("Mystic Poker"));
                    TableFixture.Send(client, "CHAT hello");
                    Assert.True(WaitFor(() => Window("Game Messages") == "350x240+700+420"), Window("Game Messages"));
                }
                Assert.True(WaitFor(() => program.HasExited));

                // A corrupt settings file is deleted at start, so the table still saves on closing.
                File.WriteAllText(settings, "not a settings file");
                Start();
                // Dropping the connection at once closes the table, which must then save over the
                // corrupt file.
                listener.AcceptTcpClient().Close();
                Assert.True(WaitFor(() => program.HasExited));
                Assert.Contains("name=\"Left\"", File.ReadAllText(settings));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AutoUpdateClosesTheConnectionAndItsWindowClosesByItself()
        {
            TcpListener listener = Listen();
            try
            {
                Start();
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    TableFixture.Send(client, "AUTOUP");
                    // A read of 0 bytes means the table closed the connection after AUTOUP.
                    Assert.Equal(0, client.GetStream().Read(new byte[16], 0, 16));
                    Assert.True(WaitFor(() => Window("SeltaTra Auto Update") != null));
                    Assert.True(WaitFor(() => Window("SeltaTra Auto Update") == null));
                    // The program keeps running after the connection and the update window are
                    // gone.
                    Assert.False(program.HasExited);
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
