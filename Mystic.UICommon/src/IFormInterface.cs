using System;
using System.Windows.Forms;

namespace Mystic.UICommon
{
    /// <summary>
    /// Base of the program's windows. With FadeIn set before the window shows, it fades from
    /// transparent to the opacity it had when it loaded.
    /// </summary>
    public class IFormInterface : Form
    {
        private Timer _fadeTimer;

        public bool FadeIn { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnLoad();
        }

        /// <summary>
        /// Starts the fade in. A form's own Load handler may call it too; the fade starts once.
        /// </summary>
        protected void OnLoad()
        {
            if (!FadeIn || _fadeTimer != null) return;
            double target = Opacity;
            Opacity = 0;
            _fadeTimer = new Timer { Interval = 30 };
            _fadeTimer.Tick += (s, e) =>
            {
                Opacity = Math.Min(target, Opacity + 0.1);
                if (Opacity >= target) _fadeTimer.Stop();
            };
            _fadeTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _fadeTimer != null) _fadeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
