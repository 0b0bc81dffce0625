/*
 * Runs an update check as soon as the form loads, using an AutomaticUpdater control that receives
 * the destination IP, user name and table as its arguments. A failed check or an up-to-date result
 * closes the form after a two-second delay. An update that is ready is installed at once, and when
 * the updater asks the application to close, Application.Exit ends it.
 */
using System.Windows.Forms;
using Mystic.UICommon;
using wyDay.Controls;

namespace Mystic.Client.Poker
{
    public class formAutoUpdate : IFormInterface
    {
        public wyDay.Controls.AutomaticUpdater autoUpdater;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public formAutoUpdate()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void formAutoUpdate_Load(object sender, System.EventArgs e)
        {
            // The three values are joined with single spaces into one argument string.
            autoUpdater.Arguments = Global.DestinationIP + " " + Global.UserName + " " + Global.Table;
            autoUpdater.ForceCheckForUpdate(true);
        }

        private void autoUpdater_CheckingFailed(object sender, FailArgs e)
        {
            DoDelayedShutdown();
        }

        private void autoUpdater_UpdateAvailable(object sender, System.EventArgs e)
        {
        }

        private void autoUpdater_UpToDate(object sender, SuccessArgs e)
        {
            DoDelayedShutdown();
        }

        /// <summary>
        /// The System.Timers.Timer raises Elapsed on a worker thread, so Close is marshalled to the
        /// UI thread through Invoke. The timer is disabled inside the handler so the form is closed
        /// only once, about 2000 ms after the call.
        /// </summary>
        private void DoDelayedShutdown()
        {
            System.Timers.Timer timer = new System.Timers.Timer()
            {
                Interval = 2000,
                Enabled = true
            };
            timer.Elapsed += new System.Timers.ElapsedEventHandler((s, f) =>
            {
                timer.Enabled = false;
                this.Invoke(new System.Action(() => { this.Close(); }));
            });
        }

        private void autoUpdater_CloseAppNow(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void autoUpdater_ReadyToBeInstalled(object sender, System.EventArgs e)
        {
            // Installs as soon as the updater reports the update is ready, with no prompt.
            autoUpdater.InstallNow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formAutoUpdate));
            this.autoUpdater = new wyDay.Controls.AutomaticUpdater();
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdater)).BeginInit();
            this.SuspendLayout();
            // 
            // autoUpdater
            // 
            this.autoUpdater.ContainerForm = this;
            this.autoUpdater.DaysBetweenChecks = 0;
            this.autoUpdater.Font = new System.Drawing.Font("Rockwell Condensed", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.autoUpdater.ForeColor = System.Drawing.Color.Black;
            this.autoUpdater.GUID = "ce9f7b2d-d3db-497c-ad45-8dcbe17a2a4c";
            this.autoUpdater.Location = new System.Drawing.Point(61, 15);
            this.autoUpdater.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.autoUpdater.Name = "autoUpdater";
            this.autoUpdater.Size = new System.Drawing.Size(16, 16);
            this.autoUpdater.TabIndex = 0;
            this.autoUpdater.WaitBeforeCheckSecs = 2;
            this.autoUpdater.wyUpdateCommandline = null;
            this.autoUpdater.CheckingFailed += new wyDay.Controls.FailHandler(this.autoUpdater_CheckingFailed);
            this.autoUpdater.CloseAppNow += new System.EventHandler(this.autoUpdater_CloseAppNow);
            this.autoUpdater.ReadyToBeInstalled += new System.EventHandler(this.autoUpdater_ReadyToBeInstalled);
            this.autoUpdater.UpdateAvailable += new System.EventHandler(this.autoUpdater_UpdateAvailable);
            this.autoUpdater.UpToDate += new wyDay.Controls.SuccessHandler(this.autoUpdater_UpToDate);
            // 
            // formAutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(368, 49);
            this.Controls.Add(this.autoUpdater);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Rockwell Condensed", 11.25F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formAutoUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SeltaTra Auto Update";
            this.Load += new System.EventHandler(this.formAutoUpdate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.autoUpdater)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
