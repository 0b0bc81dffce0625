using System.Drawing;
using System.Windows.Forms;
using Mystic.UICommon;
using Xunit;

namespace Mystic.Tests
{
    public class UICommonTests
    {
        [Fact]
        public void AnimateHidesAVisibleControlAndShowsAHiddenOne()
        {
            Form form = new Form();
            PictureBox card = new PictureBox { Bounds = new Rectangle(10, 20, 50, 70) };
            form.Controls.Add(card);
            // Showing the form matters: a child control reports Visible as false while its parent
            // is hidden, so the asserts would not see the card's own state.
            form.Show();
            // Animate returns only when the effect is over, so it toggles the card's visibility
            // and leaves its bounds where they started, whatever the effect.
            Common.Animate(card, Common.Effect.Roll, 50, 180);
            Assert.False(card.Visible);
            Assert.Equal(new Rectangle(10, 20, 50, 70), card.Bounds);
            Common.Animate(card, Common.Effect.Slide, 50, 180);
            Assert.True(card.Visible);
            Assert.Equal(new Rectangle(10, 20, 50, 70), card.Bounds);
            form.Close();
        }

        [Fact]
        public void ExecuteAnimationEndsAtItsEndPointAndCallsItsCompletion()
        {
            Form form = new Form();
            PictureBox card = new PictureBox { Visible = false };
            form.Controls.Add(card);
            form.Show();
            bool done = false;
            Common.ExecuteAnimation(form, new AnimationData(card, new Point(5, 5), new Point(105, 55), 10, null, () => done = true));
            // The completion runs before ExecuteAnimation returns, and the hidden card ends up
            // shown at the end point.
            Assert.True(done);
            Assert.True(card.Visible);
            Assert.Equal(new Point(105, 55), card.Location);
            form.Close();
        }

        /// <summary>
        /// Exposes the protected mouse handlers so the test can drive drags without real input.
        /// </summary>
        class DraggedPanel : CustomPanel
        {
            public void Mouse(MouseButtons button, int x, int y, bool up = false)
            {
                MouseEventArgs e = new MouseEventArgs(button, 1, x, y, 0);
                if (up) OnMouseUp(e); else OnMouseMove(e);
            }
        }

        [Fact]
        public void CustomPanelMovesByItsTitleBarAndHidesOnItsCloseBox()
        {
            DraggedPanel panel = new DraggedPanel { Location = new Point(50, 50) };
            panel.Mouse(MouseButtons.Left, 100, 5);
            panel.Mouse(MouseButtons.Left, 130, 25);
            // The pointer moved by (30, 20) with the press at y 5 in the title bar, so (50, 50)
            // becomes (80, 70).
            Assert.Equal(new Point(80, 70), panel.Location);
            // A move with no button down ends the drag.
            panel.Mouse(MouseButtons.None, 130, 25);

            // A drag that starts below the title bar moves nothing.
            panel.Mouse(MouseButtons.Left, 100, 80);
            panel.Mouse(MouseButtons.Left, 140, 120);
            Assert.Equal(new Point(80, 70), panel.Location);

            // By default the grip at the bottom right resizes it.
            panel.Mouse(MouseButtons.Left, 295, 145);
            panel.Mouse(MouseButtons.Left, 305, 165);
            Assert.Equal(new Size(310, 170), panel.Size);

            bool released = false;
            panel.MouseUp += (s, e) => released = true;
            panel.Visible = true;
            // A release at y 5, ten pixels from the right edge, lands on the close box. It hides
            // the panel and still raises MouseUp for subscribers.
            panel.Mouse(MouseButtons.Left, panel.Width - 10, 5, up: true);
            Assert.False(panel.Visible);
            Assert.True(released);
        }
    }
}
