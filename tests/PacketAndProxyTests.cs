using System.Collections.Generic;
using System.Threading;
using Mystic.ComProxy;
using Mystic.Sockets;
using Mystic.Utility;
using Xunit;

namespace Mystic.Tests
{
    public class PacketAndProxyTests
    {
        [Fact]
        public void PacketSurvivesItsWireForm()
        {
            Packet packet = new Packet { ID = "1", Source = "me", Command = "CHAT", Channel = "2" };
            packet.BuildParameters("a", "b c");
            // Round trip through the wire text. The parameter with a space must come back as one
            // parameter.
            Packet parsed = new Packet(packet.ToString());
            Assert.Equal("me", parsed.Source);
            Assert.Equal("CHAT", parsed.Command);
            Assert.Equal("2", parsed.Channel);
            Assert.Equal(new List<string> { "a", "b c" }, parsed.Params());
            Assert.NotEqual(Tools.Chr(177), Tools.Chr(247));
        }

        [Fact]
        public void ProxyReportsExitAndLaunchError()
        {
            Proxy proxy = new Proxy();
            ManualResetEvent closed = new ManualResetEvent(false);
            bool launchError = false;
            proxy.GameClosed += () => closed.Set();
            proxy.GameLaunchError += () => launchError = true;

            // GameClosed may arrive on another thread, so the test waits up to 10 s.
            proxy.LaunchGame("/bin/true", "", "/");
            Assert.True(closed.WaitOne(10000));
            Assert.False(launchError);

            proxy.LaunchGame("/nonexistent/game", "", "/");
            // Checked without waiting, so the launch error must be raised before LaunchGame
            // returns.
            Assert.True(launchError);
        }
    }
}
