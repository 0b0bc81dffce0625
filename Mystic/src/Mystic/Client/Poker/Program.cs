/*
 * Starts the client by creating the packet processor and handing it to the shared connection. It
 * then sets connection defaults, overrides them from the command line and runs the game table
 * form. CheckSettings opens the user's configuration and, if it cannot be read, deletes the file
 * and reports true.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace Mystic.Client.Poker
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            PokerProcessor processor = new PokerProcessor();
            // The processor must be attached before the form runs, because incoming data is
            // dispatched to it.
            ConnectionManager.Instance.PacketProcessor = processor;

            // These defaults apply when arguments are missing: a fixed host, a random GUID as user
            // name and table 1.
            Global.DestinationIP = "192.168.1.55";
            Global.UserName = Guid.NewGuid().ToString();
            Global.Table = "1";

            // Arguments are read in order, and a missing one throws an exception that is
            // swallowed. With only one argument the host changes while the GUID name and table 1
            // stay, and CheckSettings runs only when all three are given.
            try
            {
                Global.DestinationIP = args[0];
                Global.UserName = args[1];
                Global.Table = args[2];
                CheckSettings();
            }
            catch (Exception)
            { }

            Application.Run(new formGameTable());
        }
        public static bool CheckSettings()
        {
            bool configurationReset = false;
            try
            {
                ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                // Reading a setting loads the file the settings use: under Mono that is not the
                // file opened above, which Mono also reads only when a section is asked for.
                int top = Properties.Settings.Default.Top;
            }
            catch (ConfigurationErrorsException confException)
            {
                // The file name may sit on the exception itself or on an inner configuration
                // exception; if neither has one, nothing is deleted and false is returned.
                string filename = string.Empty;

                if (!string.IsNullOrEmpty(confException.Filename))
                {
                    filename = confException.Filename;
                }
                else
                {
                    ConfigurationErrorsException innerException = confException.InnerException as ConfigurationErrorsException;

                    if (innerException != null && !(string.IsNullOrEmpty(innerException.Filename)))
                    {
                        filename = innerException.Filename;
                    }
                }

                if (!string.IsNullOrEmpty(filename))
                {
                    if (File.Exists(filename))
                    {
                        FileInfo configFile = new FileInfo(filename);

                        // The watcher is set up before the delete; if the file still shows as
                        // existing right after, the method blocks until a deletion is reported.
                        FileSystemWatcher fileWatcher = new FileSystemWatcher(configFile.Directory.FullName, configFile.Name);
                        File.Delete(filename);
                        configurationReset = true;

                        if (File.Exists(filename))
                        {
                            fileWatcher.WaitForChanged(WatcherChangeTypes.Deleted);
                        }
                        fileWatcher.Dispose();
                    }
                }
            }
            return configurationReset;
        }
    }
}
