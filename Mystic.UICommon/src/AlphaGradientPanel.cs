/*
 * Every property setter stores its value in a private field and calls Changed, which schedules a
 * repaint on the control's thread. OnPaint then rebuilds everything from those fields. It builds
 * one outline path, fills it with the clamped, optionally greyed gradient, draws the three image
 * slots in order, and finally strokes the border along the same path. Shade and DrawImage apply
 * the same alpha clamp and the same grey weights, so fill and images match when Grayscale is on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Mystic.UICommon
{
    /// <summary>
    /// A panel with rounded corners, a border, a gradient fill with alpha, and up to three images
    /// placed at its corners or centre. Alpha values run 0 to 255.
    /// </summary>
    public class AlphaGradientPanel : Panel
    {
        /// <summary>
        /// Only _gradient starts true, so a new panel paints a square, borderless gradient.
        /// </summary>
        private bool _border, _gradient = true, _grayscale, _rounded;
        private Color _borderColor = Color.Black, _gradientStart = Color.White, _gradientEnd = Color.Black;
        /// <summary>
        /// Alpha values aren't range-checked when set. Shade and DrawImage clamp them at paint
        /// time, so 300 paints as 255 and -5 paints as 0.
        /// </summary>
        private int _cornerRadius = 10, _gradientStartAlpha = 255, _gradientEndAlpha = 255;
        private int _imageAlpha = 255, _imageAlpha2 = 255, _imageAlpha3 = 255;
        /// <summary>
        /// Corners is a flag set that AddCorner tests bit by bit.
        /// </summary>
        private Corner _corners = Corner.All;
        private LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
        /// <summary>
        /// The value is stored as given and clamped to 0..1 only in OnPaint.
        /// </summary>
        private float _gradientOffset = 1F;
        /// <summary>
        /// The sizes start empty. An empty GradientSize spans the whole panel, and an empty image
        /// size means the image's own size.
        /// </summary>
        private Size _gradientSize, _imageSize, _imageSize2, _imageSize3;
        private WrapMode _gradientWrapMode = WrapMode.Tile;
        private Image _image, _image2, _image3;
        private Padding _imagePadding, _imagePadding2, _imagePadding3;
        /// <summary>
        /// Any position other than the four corners falls to DrawImage's default branch and is
        /// centred.
        /// </summary>
        private ImagePosition _imagePosition, _imagePosition2, _imagePosition3;

        public AlphaGradientPanel()
        {
            // ResizeRedraw repaints the whole panel on every resize, because the outline, gradient
            // and image positions all depend on Width and Height.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public bool Border { get => _border; set { _border = value; Changed(); } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Changed(); } }
        /// <summary>
        /// This only forwards to Padding and doesn't call Changed.
        /// </summary>
        public Padding ContentPadding { get => Padding; set => Padding = value; }
        public int CornerRadius { get => _cornerRadius; set { _cornerRadius = value; Changed(); } }
        public Corner Corners { get => _corners; set { _corners = value; Changed(); } }
        public bool Gradient { get => _gradient; set { _gradient = value; Changed(); } }
        public Color GradientStart { get => _gradientStart; set { _gradientStart = value; Changed(); } }
        public Color GradientEnd { get => _gradientEnd; set { _gradientEnd = value; Changed(); } }
        public int GradientStartAlpha { get => _gradientStartAlpha; set { _gradientStartAlpha = value; Changed(); } }
        public int GradientEndAlpha { get => _gradientEndAlpha; set { _gradientEndAlpha = value; Changed(); } }
        public LinearGradientMode GradientMode { get => _gradientMode; set { _gradientMode = value; Changed(); } }
        /// <summary>
        /// Where the end colour peaks, 0 to 1 along the gradient; 1 is a plain start-to-end blend.
        /// </summary>
        public float GradientOffset { get => _gradientOffset; set { _gradientOffset = value; Changed(); } }
        /// <summary>
        /// The size of one gradient tile; empty spans the whole panel.
        /// </summary>
        public Size GradientSize { get => _gradientSize; set { _gradientSize = value; Changed(); } }
        public WrapMode GradientWrapMode { get => _gradientWrapMode; set { _gradientWrapMode = value; Changed(); } }
        public bool Grayscale { get => _grayscale; set { _grayscale = value; Changed(); } }
        public bool Rounded { get => _rounded; set { _rounded = value; Changed(); } }
        public Image Image { get => _image; set { _image = value; Changed(); } }
        public Image Image2 { get => _image2; set { _image2 = value; Changed(); } }
        public Image Image3 { get => _image3; set { _image3 = value; Changed(); } }
        public int ImageAlpha { get => _imageAlpha; set { _imageAlpha = value; Changed(); } }
        public int ImageAlpha2 { get => _imageAlpha2; set { _imageAlpha2 = value; Changed(); } }
        public int ImageAlpha3 { get => _imageAlpha3; set { _imageAlpha3 = value; Changed(); } }
        public Padding ImagePadding { get => _imagePadding; set { _imagePadding = value; Changed(); } }
        public Padding ImagePadding2 { get => _imagePadding2; set { _imagePadding2 = value; Changed(); } }
        public Padding ImagePadding3 { get => _imagePadding3; set { _imagePadding3 = value; Changed(); } }
        public ImagePosition ImagePosition { get => _imagePosition; set { _imagePosition = value; Changed(); } }
        public ImagePosition ImagePosition2 { get => _imagePosition2; set { _imagePosition2 = value; Changed(); } }
        public ImagePosition ImagePosition3 { get => _imagePosition3; set { _imagePosition3 = value; Changed(); } }
        public Size ImageSize { get => _imageSize; set { _imageSize = value; Changed(); } }
        public Size ImageSize2 { get => _imageSize2; set { _imageSize2 = value; Changed(); } }
        public Size ImageSize3 { get => _imageSize3; set { _imageSize3 = value; Changed(); } }

        /// <summary>
        /// Repaints after a change. A change made on another thread (PlayerFrame pulses the alpha
        /// from a timer) is repainted on the control's own thread: Mono's double buffering is not
        /// safe to invalidate from two threads.
        /// </summary>
        private void Changed()
        {
            // BeginInvoke throws when no handle exists, so a change from another thread before the
            // handle is created, or after disposal, is dropped without a repaint.
            if (!InvokeRequired)
                Invalidate();
            else if (IsHandleCreated && !IsDisposed)
                BeginInvoke((MethodInvoker)Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel is trimmed so the border's right and bottom edges fall inside the client
            // area; a 100x40 panel gives 0,0,99,39. A panel 1 pixel wide or high returns here and
            // paints nothing, and base.OnPaint is skipped too.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;

            // One path serves both the fill and the border, and it is disposed once painting ends.
            using (GraphicsPath path = Outline(bounds))
            {
                if (Gradient)
                {
                    // A set GradientSize anchors the brush at the origin with that size, and the
                    // wrap mode repeats it; a 20x20 tile repeats five times across a 100-wide
                    // panel.
                    Rectangle tile = GradientSize.IsEmpty ? bounds : new Rectangle(Point.Empty, GradientSize);
                    using (LinearGradientBrush fill = new LinearGradientBrush(tile, Shade(GradientStart, GradientStartAlpha), Shade(GradientEnd, GradientEndAlpha), GradientMode))
                    {
                        // The blend peaks at the end colour at this fraction and falls back to the
                        // start colour at both ends: 0.5 gives start, end, start, while 1 gives a
                        // plain start-to-end blend.
                        fill.SetBlendTriangularShape(Math.Max(0F, Math.Min(1F, GradientOffset)));
                        // LinearGradientBrush throws when its WrapMode is set to Clamp, so Clamp
                        // leaves the brush at its default.
                        if (GradientWrapMode != WrapMode.Clamp) fill.WrapMode = GradientWrapMode;
                        g.FillPath(fill, path);
                    }
                }
                // Images are drawn in slot order, so slot 3 lies over 2 and 2 over 1. They aren't
                // clipped to the outline and can cover rounded corners; the border is drawn after
                // them so it stays visible.
                DrawImage(g, Image, ImageAlpha, ImagePadding, ImagePosition, ImageSize);
                DrawImage(g, Image2, ImageAlpha2, ImagePadding2, ImagePosition2, ImageSize2);
                DrawImage(g, Image3, ImageAlpha3, ImagePadding3, ImagePosition3, ImageSize3);
                if (Border)
                    using (Pen pen = new Pen(BorderColor))
                        g.DrawPath(pen, path);
            }
            // Calling the base last raises Paint after the panel's own drawing, so Paint handlers
            // draw on top of it.
            base.OnPaint(e);
        }

        private Color Shade(Color color, int alpha)
        {
            if (Grayscale)
            {
                // These are weighted luminance factors; pure red (255,0,0) gives 255*0.3 = 76.5,
                // truncated to 76.
                int level = (int)(color.R * 0.3 + color.G * 0.59 + color.B * 0.11);
                color = Color.FromArgb(level, level, level);
            }
            // Only the alpha is replaced; the red, green and blue (or the grey level) are kept.
            return Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), color);
        }

        /// <summary>
        /// The panel's outline: the rounded corners named by Corners when Rounded, else a rectangle.
        /// </summary>
        private GraphicsPath Outline(Rectangle r)
        {
            GraphicsPath path = new GraphicsPath();
            // d is the corner circle's diameter, capped by the shorter side so opposite arcs can't
            // overlap. A 100x16 panel (bounds 99x15) with radius 10 gives d = 15.
            int d = Math.Min(CornerRadius * 2, Math.Min(r.Width, r.Height));
            // A radius of zero or less makes d at most zero and falls back to a rectangle.
            if (!Rounded || d <= 0)
            {
                path.AddRectangle(r);
                return path;
            }
            // The corners are added clockwise, each sweeping 90 degrees. GraphicsPath joins
            // consecutive segments of one figure with straight lines, and those lines form the
            // edges.
            AddCorner(path, Corner.TopLeft, new Rectangle(r.Left, r.Top, d, d), 180, r.Left, r.Top);
            AddCorner(path, Corner.TopRight, new Rectangle(r.Right - d, r.Top, d, d), 270, r.Right, r.Top);
            AddCorner(path, Corner.BottomRight, new Rectangle(r.Right - d, r.Bottom - d, d, d), 0, r.Right, r.Bottom);
            AddCorner(path, Corner.BottomLeft, new Rectangle(r.Left, r.Bottom - d, d, d), 90, r.Left, r.Bottom);
            path.CloseFigure();
            return path;
        }

        private void AddCorner(GraphicsPath path, Corner corner, Rectangle arc, float startAngle, int x, int y)
        {
            // An unrounded corner adds a zero-length line at the corner point, so the edges from
            // its neighbours meet there squarely.
            if ((Corners & corner) == corner)
                path.AddArc(arc, startAngle, 90);
            else
                path.AddLine(x, y, x, y);
        }

        private void DrawImage(Graphics g, Image image, int alpha, Padding padding, ImagePosition position, Size size)
        {
            if (image == null) return;
            // A given size scales the image to it, whatever its own size.
            if (size.IsEmpty) size = image.Size;
            int left = padding.Left, top = padding.Top;
            // The far placements measure from Width and Height, not from bounds; a 32-wide image
            // with right padding 4 on a 200-wide panel sits at x = 164.
            int right = Width - size.Width - padding.Right, bottom = Height - size.Height - padding.Bottom;
            Point at;
            switch (position)
            {
                case ImagePosition.TopLeft: at = new Point(left, top); break;
                case ImagePosition.TopRight: at = new Point(right, top); break;
                case ImagePosition.BottomLeft: at = new Point(left, bottom); break;
                case ImagePosition.BottomRight: at = new Point(right, bottom); break;
                // Centring ignores padding: a 32-wide image on a 200-wide panel sits at x = 84.
                default: at = new Point((Width - size.Width) / 2, (Height - size.Height) / 2); break;
            }
            ColorMatrix matrix = new ColorMatrix();
            if (Grayscale)
            {
                // ColorMatrix rows are input channels and columns are output channels, so each
                // output channel becomes 0.3R + 0.59G + 0.11B.
                float[] gray = { 0.3F, 0.59F, 0.11F };
                for (int row = 0; row < 3; row++)
                    for (int col = 0; col < 3; col++)
                        matrix[row, col] = gray[row];
            }
            // Matrix33 scales the image's own alpha; 128 gives about 0.5, halving each pixel's
            // opacity.
            matrix.Matrix33 = Math.Max(0, Math.Min(255, alpha)) / 255F;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                // The whole source image is drawn into the destination rectangle, stretching it to
                // size.
                g.DrawImage(image, new Rectangle(at, size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}
