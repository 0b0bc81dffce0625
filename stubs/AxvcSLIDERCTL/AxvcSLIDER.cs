// Stand-in for the ActiveX slider control (vcSLIDER) that ActionPanel hosts as its bet slider.
// There is no ActiveX here: this replacement is a plain Windows Forms control with the members
// ActionPanel uses. Dragging the thumb with the left button moves Value with the pointer and
// raises MouseMoveEvent (button 1); releasing raises MouseUpEvent. It is built into the
// vcSLIDERCTL assembly.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxvcSLIDERCTL
{
    public class __vcSLIDER_MouseMoveEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
        public __vcSLIDER_MouseMoveEvent(short button, short shift, float x, float y) { this.button = button; this.shift = shift; this.x = x; this.y = y; }
    }

    public class __vcSLIDER_MouseUpEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;
        public __vcSLIDER_MouseUpEvent(short button, short shift, float x, float y) { this.button = button; this.shift = shift; this.x = x; this.y = y; }
    }

    public delegate void __vcSLIDER_MouseMoveEventHandler(object sender, __vcSLIDER_MouseMoveEvent e);
    public delegate void __vcSLIDER_MouseUpEventHandler(object sender, __vcSLIDER_MouseUpEvent e);

    public class AxvcSLIDER : Control, ISupportInitialize
    {
        private int min = 0, max = 100, value = 0;
        private Image arrowPicture;
        private Color shadowColor = Color.Gray;

        public event __vcSLIDER_MouseMoveEventHandler MouseMoveEvent;
        public event __vcSLIDER_MouseUpEventHandler MouseUpEvent;

        public AxvcSLIDER()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Here OcxState is only stored, and BeginInit and EndInit do nothing. An AxHost wrapper
        /// would apply the saved state to the ActiveX control.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public int Min { get { return min; } set { min = value; Invalidate(); } }
        public int Max { get { return max; } set { max = value; Invalidate(); } }

        /// <summary>
        /// Kept within Min..Max when set.
        /// </summary>
        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(min, Math.Min(max, value)); Invalidate(); }
        }

        public Image ArrowPicture { get { return arrowPicture; } set { arrowPicture = value; Invalidate(); } }
        public Color ShadowColor { get { return shadowColor; } set { shadowColor = value; Invalidate(); } }

        private int ThumbWidth { get { return arrowPicture != null ? arrowPicture.Width : Height; } }

        private static short Buttons(MouseButtons buttons)
        {
            return (short)(((buttons & MouseButtons.Left) != 0 ? 1 : 0) | ((buttons & MouseButtons.Right) != 0 ? 2 : 0) | ((buttons & MouseButtons.Middle) != 0 ? 4 : 0));
        }

        private void Track(int x)
        {
            int span = Math.Max(1, Width - ThumbWidth);
            Value = min + (int)Math.Round((double)(x - ThumbWidth / 2) * (max - min) / span);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) Track(e.X);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) Track(e.X);
            base.OnMouseMove(e);
            if (MouseMoveEvent != null) MouseMoveEvent(this, new __vcSLIDER_MouseMoveEvent(Buttons(e.Button), (short)((int)ModifierKeys >> 16), e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null) MouseUpEvent(this, new __vcSLIDER_MouseUpEvent(Buttons(e.Button), (short)((int)ModifierKeys >> 16), e.X, e.Y));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int span = Math.Max(1, Width - ThumbWidth);
            int thumb = max > min ? (int)((long)(value - min) * span / (max - min)) : 0;
            int middle = Height / 2;
            using (Brush shadow = new SolidBrush(shadowColor))
                e.Graphics.FillRectangle(shadow, ThumbWidth / 2, middle - 2, thumb, 4);
            e.Graphics.DrawRectangle(Pens.Black, ThumbWidth / 2, middle - 2, span, 4);
            if (arrowPicture != null)
                e.Graphics.DrawImage(arrowPicture, thumb, (Height - arrowPicture.Height) / 2);
            else
                e.Graphics.FillEllipse(Brushes.DarkRed, thumb, 0, ThumbWidth, Height - 1);
            base.OnPaint(e);
        }
    }
}
