/*
 * Draws a poker chip stack for a money amount: the amount is broken greedily into chips from large
 * denominations down to 1, the chip images are stacked upward one pixel apart, and the amount is
 * written beside them. Setting Value raises ShowStack or HideStack so owners can show or hide the
 * control. ShowPostHand switches to a larger "+"-prefixed display that blocks Value updates for
 * four seconds and then raises HideStack. Each paint also resizes the control to fit the stack and
 * text.
 */
namespace Mystic.Client.Poker
{
    using System.Collections.Generic;
    using System;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Drawing;
    using Mystic.Utility;
    using System.Timers;

    class Chips : Control
    {
        private const int ChipWidth = 17;
        private const int ChipWidthLarge = 29;
        private const int ChipHeight = 13;
        private const int ChipHeightLarge = 23;

        public event EventHandler HideStack;
        public event EventHandler ShowStack;

        /// <summary>
        /// Denomination-to-image lookups used by OnPaint: _images for normal stacks, _imagesLarge
        /// while _isPostHand is set.
        /// </summary>
        private Dictionary<decimal, Image> _images = new Dictionary<decimal, Image>();
        private Dictionary<decimal, Image> _imagesLarge = new Dictionary<decimal, Image>();
        private decimal _value = 0;
        private bool _isTableStack = false;
        /// <summary>
        /// While true, the Value setter returns without doing anything; ShowPostHand sets it and
        /// its timer clears it.
        /// </summary>
        private bool _isPostHand = false;

        public Chips()
        {
            Image[] imgs = Mystic.Utility.Tools.BuildImagesFromMap(MysticArt.Cards.chipmap1, 5, 3, ChipWidth, ChipHeight);
            Image[] imgsL = Mystic.Utility.Tools.BuildImagesFromMap(MysticArt.Cards.chipmap4, 5, 3, ChipWidthLarge, ChipHeightLarge);

            _images.Add(0.01m, imgs[1]);
            _images.Add(0.05m, imgs[2]);
            _images.Add(0.25m, imgs[3]);
            _images.Add(1, imgs[4]);
            _images.Add(5, imgs[5]);
            _images.Add(25, imgs[6]);
            _images.Add(100, imgs[7]);
            _images.Add(500, imgs[8]);
            _images.Add(1000, imgs[9]);
            _images.Add(5000, imgs[10]);
            _images.Add(25000, imgs[11]);
            _images.Add(100000, imgs[12]);
            _images.Add(500000, imgs[13]);
            _images.Add(1000000, imgs[14]);
            _images.Add(5000000, imgs[15]);

            _imagesLarge.Add(0.01m, imgs[1]);
            _imagesLarge.Add(0.05m, imgs[2]);
            _imagesLarge.Add(0.25m, imgs[3]);
            _imagesLarge.Add(1, imgs[4]);
            _imagesLarge.Add(5, imgs[5]);
            _imagesLarge.Add(25, imgs[6]);
            _imagesLarge.Add(100, imgs[7]);
            _imagesLarge.Add(500, imgs[8]);
            _imagesLarge.Add(1000, imgs[9]);
            _imagesLarge.Add(5000, imgs[10]);
            _imagesLarge.Add(25000, imgs[11]);
            _imagesLarge.Add(100000, imgs[12]);
            _imagesLarge.Add(500000, imgs[13]);
            _imagesLarge.Add(1000000, imgs[14]);
            _imagesLarge.Add(5000000, imgs[15]);

            // Double buffering avoids flicker on repaint, and ResizeRedraw makes the size changes
            // OnPaint applies to itself trigger a fresh paint.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public decimal Value
        {
            get { return _value; }
            set
            {
                // Updates are dropped during the post-hand display, so an amount set in those four
                // seconds is lost; _value keeps the post-hand amount until the next Value set.
                if (this._isPostHand) return;

                _value = value;

                // Zero hides the stack; any other value, including a negative one, shows it.
                if (_value == 0)
                {
                    HideStack.RaiseEvent(this, null);
                }
                else
                {
                    ShowStack.RaiseEvent(this, null);
                }
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            var gfx = pevent.Graphics;
            // Paints the parent's background into this control first so the chips appear over the
            // table rather than on a solid fill.
            ButtonRenderer.DrawParentBackground(gfx, this.ClientRectangle, this);
            gfx.SmoothingMode = SmoothingMode.AntiAlias;

            try
            {
                decimal[] intervals = new decimal[] { 5000000, 1000000, 500000, 100000, 25000, 5000, 1000, 500, 100, 25, 5, 1 };
                decimal value = this.Value;

                var chips = new List<decimal>();

                // Greedy breakdown: e.g. 1,630 becomes 1000, 500, 100, 25 and 5; since the
                // smallest interval is 1, a fractional remainder such as 0.25 is never drawn.
                foreach (var interval in intervals)
                {
                    while ((value / interval) >= 1m)
                    {
                        chips.Add(interval);
                        value -= interval;
                    }
                }

                int xP = 0;
                // Stacking starts at the bottom edge and each chip is drawn one pixel higher than
                // the last, so 5 chips span ChipHeight + 4 pixels.
                int yP = this.Height - ChipHeight;

                int distance = 1;
                foreach (var interval in chips)
                {
                    if (!this._isPostHand) gfx.DrawImage(_images[interval], new Point(xP, yP));
                    else gfx.DrawImage(_imagesLarge[interval], new Point(xP, yP));

                    yP -= distance;
                }

                if (Value > 0)
                {
                    if (this._isPostHand) using (Font large = new Font("Rockwell Condensed", this.Font.Size + 6, FontStyle.Bold)) TextRenderer.DrawText(gfx, "+" + Value.ToString("N0"), large, new Point(20, Height / 2), Color.White, Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                    else TextRenderer.DrawText(gfx, Value.ToString("N0"), this.Font, new Point(20, Height / 2), Color.White, Color.Transparent, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                }

                // Height becomes one pixel per chip plus one chip height, and width the text width
                // plus ChipWidth + 10, measured with the same larger font in the post-hand case. A
                // changed size repaints through ResizeRedraw; the next paint computes the same
                // size, so it settles.
                this.Height = (distance * chips.Count) + ChipHeight;
                if (this._isPostHand) using (Font large = new Font("Rockwell Condensed", this.Font.Size + 6, FontStyle.Bold)) this.Width = ChipWidth + 10 + gfx.MeasureString("+" + Value.ToString("N0"), large).ToSize().Width;
                else this.Width = ChipWidth + 10 + gfx.MeasureString(Value.ToString("N0"), this.Font).ToSize().Width;
            }
            catch (Exception) { }
        }

        public int Position { get; set; }

        public bool IsPostHand
        {
            get { return _isPostHand; }
            set { _isPostHand = value; }
        }

        public bool IsTableStack
        {
            get { return _isTableStack; }
            set { _isTableStack = value; }
        }

        internal void ShowPostHand(decimal amount)
        {
            // Writes _value directly, bypassing the setter's post-hand guard and its
            // HideStack-on-zero rule, then raises ShowStack unconditionally.
            _value = amount;
            this.IsPostHand = true;
            ShowStack.RaiseEvent(this, null);
            this.Invalidate();
            // System.Timers.Timer raises Elapsed on a thread-pool thread. It is disposed on the
            // first tick, so it fires once.
            var timer = new System.Timers.Timer { Interval = 4000, Enabled = true };
            timer.Elapsed += (s, e) =>
            {
                try
                {
                    // Clearing the flag lets Value updates through again; HideStack is passed to
                    // Mystic.Utility.Extensions.Invoke with this control instead of being raised
                    // straight from the timer thread.
                    this._isPostHand = false;
                    timer.Dispose();
                    Mystic.Utility.Extensions.Invoke(this, (Action)delegate
                    {
                        HideStack.RaiseEvent(this, null);
                    });
                }
                catch (Exception) { }
            };
        }
    }
}
