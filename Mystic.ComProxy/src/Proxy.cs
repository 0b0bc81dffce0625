/*
 * Exposes a COM object that starts one external process at a time and reports back to COM clients
 * through IProxyEvents. LaunchGame ends any earlier process, then configures and starts a new one
 * in _process, the only state the methods share. When that process exits, process_Exited raises
 * GameClosed; if starting throws, GameLaunchError is raised instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Mystic.ComProxy
{
    [Guid("FBB3976A-45C3-4BC5-B71B-F474F1E3C83F")]
    public interface IProxyInterface
    {
        void LaunchGame(string gameName, string arguments, string startingDirectory);

        void TerminateProcess();
    }

    [Guid("1AD23046-DF8C-55A6-8F6C-687FAA26FA52"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProxyEvents
    {
        [DispId(1)]
        void GameClosed();

        [DispId(2)]
        void GameLaunchError();
    }


    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1133C6AA-7D02-4038-B652-EDE3C53DBB13")]
    [ComSourceInterfaces(typeof(IProxyEvents))]
    public class Proxy : IProxyInterface
    {
        public delegate void GameCloseEventDelegate();
        public delegate void GameLaunchErrorDelegate();

        public Proxy()
        {
        }

        /// <summary>
        /// Null until the first launch; after TerminateProcess it still refers to the closed
        /// Process.
        /// </summary>
        private Process _process = null;

        public event GameCloseEventDelegate GameClosed;
        public event GameLaunchErrorDelegate GameLaunchError;

        [ComVisible(true)]
        public void TerminateProcess()
        {
            // Every exception is swallowed, so COM callers never see a failure from this method.
            try
            {
                if (_process != null)
                {
                    // Kill and CloseMainWindow throw once the game has exited, on its own or
                    // from the Kill, so the handle is released in any case.
                    try
                    {
                        _process.Kill();
                        _process.CloseMainWindow();
                    }
                    finally
                    {
                        _process.Close();
                    }
                }
                else
                {
                }
            }
            catch (Exception)
            {
            }
        }

        [ComVisible(true)]
        public void LaunchGame(string gameName, string arguments, string startingDirectory)
        {
            try
            {
                // Only one process is tracked, so any earlier one is ended first.
                TerminateProcess();

                _process = new Process();
                // Without this, Process never raises Exited and GameClosed would not fire.
                _process.EnableRaisingEvents = true;
                _process.Exited += process_Exited;
                _process.StartInfo.WorkingDirectory = startingDirectory;
                _process.StartInfo.FileName = gameName;
                _process.StartInfo.Arguments = arguments;
                // A failed start then throws instead of showing a dialog, and the catch turns it
                // into GameLaunchError.
                _process.StartInfo.ErrorDialog = false;
                _process.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                _process.Start();
            }
            catch (Exception ex)
            {
                // With no subscriber nothing is raised and the exception is dropped.
                if (GameLaunchError != null)
                {
                    if (ex.InnerException != null)
                    {
                    }

                    GameLaunchError();
                }
            }
        }

        private void Log(string info)
        {
            using (StreamWriter writer = new StreamWriter("debug.txt", true))
            {
                writer.WriteLine(info);
            }
        }

        /// <summary>
        /// Forwards the started process's exit to subscribed COM clients.
        /// </summary>
        public void process_Exited(object sender, EventArgs e)
        {
            if (GameClosed != null)
            {
                GameClosed();
            }
        }
    }
}
