using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Mystic.UICommon
{
    /// <summary>
    /// Animation helpers, drawn with managed code. They run on the caller's (UI) thread and return
    /// when the animation is over.
    /// </summary>
    public static class Common
    {
        public enum Effect
        {
            /// <summary>
            /// The control is unrolled into view, or rolled up out of it.
            /// </summary>
            Roll,
            /// <summary>
            /// The control slides into place, or out of it.
            /// </summary>
            Slide
        }

        /// <summary>
        /// Shows a hidden control or hides a visible one, playing the effect over msec. The angle
        /// gives the direction: 0 left to right, 90 top to bottom, 180 right to left, 270 bottom to
        /// top.
        /// </summary>
        public static void Animate(Control ctl, Effect effect, int msec, int angle)
        {
            bool hide = ctl.Visible;
            Rectangle home = ctl.Bounds;
            int steps = Math.Max(1, msec / 10);
            if (!hide)
            {
                Place(ctl, effect, home, angle, 0);
                ctl.Visible = true;
            }
            for (int i = 1; i <= steps; i++)
            {
                Place(ctl, effect, home, angle, hide ? 1 - (double)i / steps : (double)i / steps);
                if (ctl.Parent != null) ctl.Parent.Update();
                ctl.Update();
                Thread.Sleep(msec / steps);
            }
            if (hide) ctl.Visible = false;
            ctl.Bounds = home;
        }

        /// <summary>
        /// Puts the control where the given share of it (0 to 1) is in view.
        /// </summary>
        private static void Place(Control ctl, Effect effect, Rectangle home, int angle, double shown)
        {
            bool horizontal = angle % 180 == 0;
            bool fromFar = angle % 360 >= 180;
            int length = horizontal ? home.Width : home.Height;
            // At least a pixel stays: Mono can't paint a double-buffered control of no size.
            int visible = Math.Max(1, (int)(length * shown));
            Rectangle r = home;
            if (effect == Effect.Roll)
            {
                if (horizontal) { r.Width = visible; if (fromFar) r.X = home.Right - visible; }
                else { r.Height = visible; if (fromFar) r.Y = home.Bottom - visible; }
            }
            else
            {
                int offset = (fromFar ? 1 : -1) * (length - visible);
                if (horizontal) r.X += offset; else r.Y += offset;
            }
            ctl.Bounds = r;
        }

        /// <summary>
        /// Shows the animation's control at its start, plays its sound, moves it to its end in its
        /// number of steps, then calls its completion action.
        /// </summary>
        public static void ExecuteAnimation(Control owner, AnimationData data)
        {
            Control target = data.Target;
            target.Location = data.From;
            target.Visible = true;
            target.BringToFront();
            if (!string.IsNullOrEmpty(data.Sound)) SoundLib.PlaySound(data.Sound);
            int steps = Math.Max(1, data.Steps);
            for (int i = 1; i <= steps; i++)
            {
                target.Location = new Point(data.From.X + (data.To.X - data.From.X) * i / steps,
                                            data.From.Y + (data.To.Y - data.From.Y) * i / steps);
                owner.Update();
                Thread.Sleep(15);
            }
            if (data.Completed != null) data.Completed();
        }
    }

    /// <summary>
    /// A control's move from one point to another, for Common.ExecuteAnimation.
    /// </summary>
    public class AnimationData
    {
        public AnimationData(Control target, Point from, Point to, int steps, string sound, Action completed)
        {
            Target = target;
            From = from;
            To = to;
            Steps = steps;
            Sound = sound;
            Completed = completed;
        }

        public Control Target { get; private set; }
        public Point From { get; private set; }
        public Point To { get; private set; }
        public int Steps { get; private set; }
        /// <summary>
        /// The sound played as the move starts; null for none.
        /// </summary>
        public string Sound { get; private set; }
        public Action Completed { get; private set; }
    }
}
