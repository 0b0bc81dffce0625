/*
 * Everything is painted in OnPaint, from fields that other members only set and invalidate. _hover
 * follows mouse enter and leave, while IsChecked and the two colours invalidate when changed. Each
 * paint derives a pressed state, swaps and lightens the gradient colours as needed, then layers
 * the background, fill, gloss band, image, text and border in that order.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mystic.UICommon
{
    /// <summary>
    /// A button filled with a glossy ("gel") gradient from GradientTop to GradientBottom. Its image
    /// is drawn at ImageSize, or stretched over the button with StretchImage. In CheckBoxMode the
    /// button is drawn pressed while IsChecked; the click handler owns the IsChecked value.
    /// </summary>
    public class GelButton : Button
    {
        /// <summary>
        /// _hover is set only by mouse enter and leave; OnPaint also checks Enabled, so a button
        /// disabled under the pointer isn't lightened.
        /// </summary>
        private bool _hover;
        private bool _checked;
        private Color _gradientTop = Color.White;
        private Color _gradientBottom = Color.Black;

        public GelButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// These auto-properties don't invalidate, so a change to them shows only at the next
        /// repaint.
        /// </summary>
        public bool CheckBoxMode { get; set; }
        public bool DisableHighlightEffects { get; set; }
        public bool StretchImage { get; set; }
        public Size ImageSize { get; set; }

        public bool IsChecked
        {
            get { return _checked; }
            set { _checked = value; Invalidate(); }
        }

        public Color GradientTop
        {
            get { return _gradientTop; }
            set { _gradientTop = value; Invalidate(); }
        }

        public Color GradientBottom
        {
            get { return _gradientBottom; }
            set { _gradientBottom = value; Invalidate(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            // IsChecked draws nothing unless CheckBoxMode is also set.
            bool pressed = CheckBoxMode && IsChecked;

            // Pressed swaps the gradient; the highlight lightens it while the pointer is over.
            Color top = pressed ? GradientBottom : GradientTop;
            Color bottom = pressed ? GradientTop : GradientBottom;
            // ControlPaint.Light lightens both ends, which keeps the swap done for the pressed
            // state.
            if (_hover && !DisableHighlightEffects && Enabled)
            {
                top = ControlPaint.Light(top);
                bottom = ControlPaint.Light(bottom);
            }
            // Clearing with the parent's colour fills the last pixel column and row that bounds
            // leaves out.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);
            using (LinearGradientBrush fill = new LinearGradientBrush(bounds, top, bottom, LinearGradientMode.Vertical))
                g.FillRectangle(fill, bounds);
            // The gloss: a translucent white band over the upper half.
            Rectangle gloss = new Rectangle(1, 1, bounds.Width - 1, bounds.Height / 2);
            // The band is half the bounds height, so a button 2 pixels high (bounds height 1) gets
            // no band. Pressed lowers the band's top alpha from 110 to 40.
            if (gloss.Height > 0)
                using (LinearGradientBrush shine = new LinearGradientBrush(gloss, Color.FromArgb(pressed ? 40 : 110, Color.White), Color.FromArgb(10, Color.White), LinearGradientMode.Vertical))
                    g.FillRectangle(shine, gloss);

            if (Image != null)
            {
                if (StretchImage)
                    g.DrawImage(Image, bounds);
                else
                {
                    // The image is centred at its size; a 24x24 image on an 80x30 button sits at
                    // (28,3).
                    Size size = ImageSize.IsEmpty ? Image.Size : ImageSize;
                    g.DrawImage(Image, (Width - size.Width) / 2, (Height - size.Height) / 2, size.Width, size.Height);
                }
            }

            // The text is drawn over the image on a single centred line and turns GrayText when
            // the button is disabled.
            TextRenderer.DrawText(g, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            // The border is white while pressed and translucent black otherwise.
            using (Pen border = new Pen(pressed ? Color.White : Color.FromArgb(160, Color.Black)))
                g.DrawRectangle(border, bounds);
        }
    }
}
