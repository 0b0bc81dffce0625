using System;
using System.Threading;
using Mystic.ComProxy;

namespace Mystic.ComProxy.Example
{
    /// <summary>
    /// Launches a program through the proxy and reports its events: a short program that exits
    /// (GameClosed), a file that does not exist (GameLaunchError), and a long one that
    /// TerminateProcess ends.
    /// </summary>
    static class ProxyExample
    {
        static void Main()
        {
            ManualResetEvent closed = new ManualResetEvent(false);
            Proxy proxy = new Proxy();
            proxy.GameClosed += () => { Console.WriteLine("GameClosed"); closed.Set(); };
            proxy.GameLaunchError += () => Console.WriteLine("GameLaunchError");

            Console.WriteLine("Launching /bin/true");
            proxy.LaunchGame("/bin/true", "", "/");
            closed.WaitOne(10000);

            Console.WriteLine("Launching a file that does not exist");
            proxy.LaunchGame("/nonexistent/game", "", "/");

            Console.WriteLine("Launching /bin/sleep 60, then TerminateProcess");
            proxy.LaunchGame("/bin/sleep", "60", "/");
            Thread.Sleep(500);
            proxy.TerminateProcess();
            Thread.Sleep(500);
            Console.WriteLine("sleep processes left: " + System.Diagnostics.Process.GetProcessesByName("sleep").Length);
        }
    }
}
