/*
 * Shows a web page in an embedded browser, with an optional countdown before it can be closed. The
 * constructor turns off navigation click sounds for the whole process through urlmon. Setting
 * NewsURL navigates the browser. Setting RequiredViewingTime to a positive value disables the
 * close button and starts a one-second timer that shows the seconds left and then enables "Close".
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mystic.UICommon;

namespace Mystic.Client.Poker
{
    public class formNews : IFormInterface
    {
        /// <summary>
        /// Feature index and flag passed to CoInternetSetFeatureEnabled; the flag scopes the
        /// setting to this process.
        /// </summary>
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        private const int SET_FEATURE_ON_PROCESS = 0x00000002;

        private int _requiredViewingTime = 0;
        private System.Timers.Timer _countDownTimer;

        [DllImport("urlmon.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern int CoInternetSetFeatureEnabled(
            int FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] int dwFlags,
            bool fEnable);

        /// <summary>
        /// Being process-wide, the setting also affects any other WebBrowser in the application
        /// once this form has been built.
        /// </summary>
        static void DisableClickSounds()
        {
            CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true);
        }


        private System.Windows.Forms.WebBrowser webBrowser1;
        private Mystic.UICommon.GelButton buttonClose;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public formNews()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            DisableClickSounds();
        }

        public string NewsURL
        {
            set { webBrowser1.Navigate(value); }
        }

        public int RequiredViewingTime
        {
            get { return _requiredViewingTime; }
            // The value is stored in every case, but a timer starts only when it is positive. Zero
            // or a negative number leaves the button as it was and leaves any running countdown
            // untouched.
            set
            {
                _requiredViewingTime = value;
                if (value > 0)
                {
                    // A countdown already running gives way to the new one.
                    if (_countDownTimer != null) _countDownTimer.Dispose();
                    // Each countdown captures its own counter and target, so a replacement
                    // countdown starts again from zero.
                    int elapsedSeconds = 0;
                    System.Timers.Timer countDownTimer = _countDownTimer = new System.Timers.Timer()
                    {
                        Interval = 1000,
                        Enabled = true
                    };
                    // The button keeps its old text until the first tick, so it reads "Close"
                    // while disabled for the first second.
                    buttonClose.Enabled = false;
                    countDownTimer.Elapsed += new System.Timers.ElapsedEventHandler((s, e) =>
                    {
                        elapsedSeconds++;
                        // Worked example with value 3: tick 1 shows "Wait (2)", tick 2 shows "Wait
                        // (1)", and tick 3 stops the timer and enables "Close". Both UI updates go
                        // through Invoke because Elapsed runs off the UI thread.
                        if (elapsedSeconds >= value)
                        {
                            countDownTimer.Enabled = false;
                            this.Invoke(new Action(() =>
                            {
                                buttonClose.Text = "Close";
                                buttonClose.Enabled = true;
                            }));
                        }
                        else
                        {
                            this.Invoke(new Action(() =>
                            {
                                buttonClose.Text = "Wait (" + (value - elapsedSeconds).ToString() + ")";
                            }));
                        }
                    });
                }
            }
        }

        private void EnableButton()
        {
            this.buttonClose.Enabled = true;
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void formRegistration_Load(object sender, EventArgs e)
        {
            base.OnLoad();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Disposing the form also disposes the countdown timer it owns.
                if (_countDownTimer != null) _countDownTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.buttonClose = new Mystic.UICommon.GelButton();
            this.SuspendLayout();
            //
            // webBrowser1
            //
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(14, 13);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(23, 22);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(601, 392);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            //
            // buttonClose
            //
            this.buttonClose.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.White;
            this.buttonClose.GradientBottom = System.Drawing.Color.Black;
            this.buttonClose.GradientTop = System.Drawing.Color.DarkGray;
            this.buttonClose.Location = new System.Drawing.Point(528, 416);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(87, 25);
            this.buttonClose.StretchImage = false;
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // formRegistration
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(627, 453);
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.webBrowser1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formRegistration";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.formRegistration_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
