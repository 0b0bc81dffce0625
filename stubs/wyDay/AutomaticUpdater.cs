// Stand-in for wyDay.Controls' AutomaticUpdater, an outside updater that works against its
// maker's update service, which can't be had here. It has the members formAutoUpdate and
// formGameTable use and installs nothing: ForceCheckForUpdate waits WaitBeforeCheckSecs and,
// there being no update service, raises CheckingFailed on the form's thread.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class FailArgs : EventArgs { }
    public class SuccessArgs : EventArgs { }
    public delegate void FailHandler(object sender, FailArgs e);
    public delegate void SuccessHandler(object sender, SuccessArgs e);

    public class AutomaticUpdater : ContainerControl, ISupportInitialize
    {
        public event FailHandler CheckingFailed;
        public event EventHandler CloseAppNow;
        public event EventHandler ReadyToBeInstalled;
        public event EventHandler UpdateAvailable;
        public event SuccessHandler UpToDate;

        public bool ClosingForInstall { get { return false; } }
        public string Arguments { get; set; }
        public Form ContainerForm { get; set; }
        public int DaysBetweenChecks { get; set; }
        public string GUID { get; set; }
        public int WaitBeforeCheckSecs { get; set; }
        public string wyUpdateCommandline { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        public bool ForceCheckForUpdate(bool recheck)
        {
            Timer wait = new Timer { Interval = Math.Max(1, WaitBeforeCheckSecs * 1000) };
            wait.Tick += (s, e) =>
            {
                wait.Dispose();
                if (CheckingFailed != null) CheckingFailed(this, new FailArgs());
            };
            wait.Start();
            return true;
        }

        public void InstallNow() { }
    }
}
