/*
 * A Windows Forms timer ticks once a second on the UI thread and takes one second off the
 * remaining time. ProcessState sets the time and starts the count-down, and ProcessPause sets it
 * and stops. Reaching zero stops the clock by itself. Every change invalidates, and OnPaint draws
 * the time as minutes and seconds in the colour chosen by SetColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mystic.Utility;

namespace Mystic.Client.Poker.Controls
{
    /// <summary>
    /// The tournament clock: a count-down of the level's time, drawn as digits in its DigitalColor.
    /// The clock parameters' first field is the level's seconds remaining.
    /// </summary>
    public class PokerClock : UserControl
    {
        /// <summary>
        /// A Forms timer raises Tick on the UI thread, so the tick shares the field with the paint
        /// code without locking.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 1000 };
        private int _secondsRemaining;

        public PokerClock()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            ClockType = ClockType.Freeze;
            _timer.Tick += (s, e) =>
            {
                // A count-down started at 2 goes 1, then 0, then stops on that same tick.
                if (_secondsRemaining > 0) _secondsRemaining--;
                // A count-down started at 0 stops on its first tick.
                if (_secondsRemaining == 0) Stop(ClockType.Freeze);
                Invalidate();
            };
        }

        public DigitalColor DigitalColor { get; private set; }
        public ClockType ClockType { get; private set; }
        public int SecondsRemaining { get { return _secondsRemaining; } }

        public void SetColor(int color)
        {
            // An int that isn't a defined DigitalColor falls back to red. OnPaint also draws red
            // for anything that isn't blue or green.
            DigitalColor = Enum.IsDefined(typeof(DigitalColor), color) ? (DigitalColor)color : DigitalColor.RedColor;
            Invalidate();
        }

        /// <summary>
        /// Sets the time left and runs the count-down.
        /// </summary>
        public void ProcessState(string[] clockParams)
        {
            // The array must have at least one element, or this throws. Text that isn't a number
            // gives 0, and negative values are raised to 0.
            _secondsRemaining = Math.Max(0, clockParams[0].ToInt(0));
            ClockType = ClockType.CountDown;
            _timer.Start();
            Invalidate();
        }

        /// <summary>
        /// Stops the clock at the time given.
        /// </summary>
        public void ProcessPause(string[] clockParams)
        {
            _secondsRemaining = Math.Max(0, clockParams[0].ToInt(0));
            Stop(ClockType.Freeze);
            Invalidate();
        }

        private void Stop(ClockType type)
        {
            _timer.Stop();
            ClockType = type;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = DigitalColor == DigitalColor.BlueColor ? Color.DeepSkyBlue : DigitalColor == DigitalColor.GreenColor ? Color.Lime : Color.Red;
            // 125 seconds shows "02:05", and 6000 shows "100:00", since minutes aren't capped.
            string text = string.Format("{0:00}:{1:00}", _secondsRemaining / 60, _secondsRemaining % 60);
            // The font is half the control's height, at least 8 pixels, and is created and
            // disposed on every paint.
            using (Font digits = new Font(FontFamily.GenericMonospace, Math.Max(8, Height / 2), FontStyle.Bold, GraphicsUnit.Pixel))
                TextRenderer.DrawText(e.Graphics, text, digits, ClientRectangle, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
