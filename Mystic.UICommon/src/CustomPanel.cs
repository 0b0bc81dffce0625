using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mystic.UICommon
{
    public class CustomPanel : Panel
    {
        private Size _minimumSize;
        private enum MoveMode
        {
            NotMoving,
            Form,
            ResizeBoth,
            ResizeVertical,
            ResizeHorizontal
        }

        private Point? _clickLocation = null;

        private MoveMode _moveMode = MoveMode.NotMoving;

        public CustomPanel()
            : base()
        {
            // Double buffering limits flicker, since every resize step calls Invalidate and
            // repaints the whole panel.
            DoubleBuffered = true;

            Moveable = true;
            Resizable = true;

            // Setting Size before HeaderText or Font are assigned means _minimumSize is still
            // empty here, so resizing is unbounded until one of them is set.
            Size = new Size(300, 150);

            TitleBarColor = SystemColors.ActiveCaption;

            ForeColor = SystemColors.ActiveCaptionText;
            GradientStart = Color.CornflowerBlue;
            GradientEnd = Color.Black;

            HeaderTextColor = Color.White;
        }

        public CustomPanel(
            string text,
            int x,
            int y,
            int width,
            int height
        )
            : this()
        {
            HeaderText = text;

            Location = new Point(x, y);
            // Applied after the default constructor, so these values override its 300 by 150
            // default.
            Size = new Size(width, height);
        }

        private Color _gradientstart;
        public Color GradientStart
        {
            get
            {
                return _gradientstart;
            }
            set
            {
                _gradientstart = value;
            }
        }

        private Color _gradientend;
        public Color GradientEnd
        {
            get
            {
                return _gradientend;
            }
            set
            {
                _gradientend = value;
            }
        }

        private bool _moveable;
        /// <summary>
        /// Whether or not this panel is able to be moved around by dragging.
        /// </summary>
        [DefaultValue(true), Category("Behavior")]
        public bool Moveable
        {
            get
            {
                return _moveable;
            }
            set
            {
                _moveable = value;
            }
        }

        private bool _resizeable;
        /// <summary>
        /// Whether or not this panel is able to be resized by clicking and dragging on the resize handle.
        /// </summary>
        [DefaultValue(true), Category("Behavior")]
        public bool Resizable
        {
            get
            {
                return _resizeable;
            }
            set
            {
                _resizeable = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The minimum resize size tracks the measured width of the drawn HeaderText in
                // the current Font, and twice the title bar height; any change to either must
                // recompute it.
                _minimumSize = GetMinimumSize(HeaderText, Font);
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                // Recomputed because both the text width and the title bar height derived from
                // Font.Height change with the font.
                _minimumSize = GetMinimumSize(HeaderText, Font);
            }
        }

        private string _headerText;
        public string HeaderText
        {
            get
            {
                return _headerText;
            }
            set
            {
                _headerText = value;
                _minimumSize = GetMinimumSize(HeaderText, Font);
            }
        }

        private Color _titlebarcolor;
        [Category("Appearance")]
        public Color TitleBarColor
        {
            get
            {
                return _titlebarcolor;
            }
            set
            {
                _titlebarcolor = value;
            }
        }

        [Browsable(false)]
        public Rectangle TitleBarRectangle
        {
            get
            {
                // The title bar height scales with the font: Font.Height 16 gives (int)(16 * 1.25)
                // = 20 pixels.
                return new Rectangle(
                    ClientRectangle.X,
                    ClientRectangle.Y,
                    ClientRectangle.Width,
                    (int)(Font.Height * 1.25)
                );
            }
        }

        [Browsable(false)]
        public Rectangle CloseRectangle
        {
            get
            {
                // Hit area for the close button; it is 18 by 18 at the top right, one pixel in
                // from the right edge, matching where OnPaint draws the close image.
                return new Rectangle(
                    ClientRectangle.Width - 19,
                    ClientRectangle.Y,
                    18,
                    18
                );
            }
        }

        [Browsable(false)]
        public Rectangle ResizeHandleRectangle
        {
            get
            {
                // A 15 by 15 square in the bottom right corner, used both for drawing the grip
                // lines and for starting a resize drag.
                return new Rectangle(
                    ClientRectangle.Width - 15,
                    ClientRectangle.Height - 15,
                    15,
                    15
                );
            }
        }

        /// <summary>
        /// Width is the measured pixel width of the text; height is two title bar heights, e.g. a
        /// Font.Height of 16 gives a 20 pixel title bar and a minimum height of 40.
        /// </summary>
        private Size GetMinimumSize(string text, Font font)
        {
            // The screen's graphics, not CreateGraphics(): that would make the handle, and under
            // Mono a child whose handle is made before its form's stays off the form when shown.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                return new Size(
                    (int)g.MeasureString(text, font).Width,
                    TitleBarRectangle.Height * 2
                );
        }

        /// <summary>
        /// Draws the control.
        /// </summary>
        /// <param name="e">Paint event arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Get graphics from paint event args
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(
                    back,
                    ClientRectangle
                );
            // Draw background
            using (
                LinearGradientBrush b = new LinearGradientBrush(
                    TitleBarRectangle,
                    GradientStart,
                    GradientEnd,
                    LinearGradientMode.ForwardDiagonal
                )
            )
            {
                // A bell-shaped falloff centered at 0.5 puts the end color in the middle of the
                // bar and the start color at both ends.
                b.SetSigmaBellShape(0.5f);
                g.FillRectangle(
                    b,
                    TitleBarRectangle
                );
            }

            // Draw close rectangle
            if (!HideCloseButton)
                g.DrawImage(
                    Properties.Resources.closepanel,
                    TitleBarRectangle.Width - 19,
                    1
                );

            // Draw text
            using (SolidBrush text = new SolidBrush(HeaderTextColor))
                g.DrawString(
                    HeaderText,
                    Font,
                    text,
                    new Point(
                        ClientRectangle.X + (int)(ClientRectangle.Width / 2 - g.MeasureString(HeaderText, Font).Width / 2),
                        ClientRectangle.Y + TitleBarRectangle.Height / 2 - Font.Height / 2
                    )
                );

            // Draw resize handle
            base.OnPaint(e);

            // The grip is drawn after base.OnPaint so it stays on top of anything the base paint
            // adds.
            if (Resizable)
            {
                // Three diagonal lines is convention
                g.DrawLine(
                    Pens.Black,
                    ResizeHandleRectangle.Right - 3,
                    ResizeHandleRectangle.Top + 3,
                    ResizeHandleRectangle.Left + 3,
                    ResizeHandleRectangle.Bottom - 3
                );
                g.DrawLine(
                    Pens.Black,
                    ResizeHandleRectangle.Right - 3,
                    ResizeHandleRectangle.Top + 6,
                    ResizeHandleRectangle.Left + 6,
                    ResizeHandleRectangle.Bottom - 3
                );
                g.DrawLine(
                    Pens.Black,
                    ResizeHandleRectangle.Right - 3,
                    ResizeHandleRectangle.Top + 9,
                    ResizeHandleRectangle.Left + 9,
                    ResizeHandleRectangle.Bottom - 3
                );
            }
            // Draw Border
            g.DrawRectangle(Pens.Black, ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            // Draw title bar line
            g.DrawLine(Pens.Black, new Point(ClientRectangle.X, TitleBarRectangle.Bottom), new Point(TitleBarRectangle.Right, TitleBarRectangle.Bottom));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Closing only hides the panel; it is not disposed and can be shown again by setting
            // Visible.
            if (CloseRectangle.Contains(e.Location) && !HideCloseButton)
            {
                Visible = false;
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// If the mouse is hovered over an area removed from the title protion of the control (which can be clicked and moved) and resizing is enabled, 
        /// set form size so that the mouse X and Y are at the lower right of the form.
        /// If the mouse is hovered over the title bar, set the form location to that of the mouse, retaining the click point of the title bar.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Moveable || Resizable)
            {
                // Start of moving (dragging) the form around.
                if (e.Button == MouseButtons.Left)
                {
                    // If the click point hasn't already been stored, decide if the control is being moved or being resized horizontally/vertically/both.
                    if (!_clickLocation.HasValue)
                    {
                        // Check the title bar first
                        if (TitleBarRectangle.Contains(e.Location) && Moveable)
                            _moveMode = MoveMode.Form;
                        // Check the resize handle
                        else if (ResizeHandleRectangle.Contains(e.Location) && Resizable)
                            _moveMode = MoveMode.ResizeBoth;
                        // Mouse isn't over the title bar
                        else
                            _moveMode = MoveMode.NotMoving;

                        // Only enter this if one of the above conditions succeeded, otherwise the panel will "stick" to the mouse.
                        if (_moveMode != MoveMode.NotMoving)
                            _clickLocation = new Point(e.X, e.Y);
                    }

                    if (_moveMode != MoveMode.NotMoving)
                    {
                        switch (_moveMode)
                        {
                            case MoveMode.Form:
                                // The click point stays fixed in client coordinates, so moving the
                                // panel by the mouse's offset from it keeps the same spot under
                                // the cursor.
                                Location = new Point(Location.X + e.X - _clickLocation.Value.X, Location.Y + e.Y - _clickLocation.Value.Y);
                                break;
                            case MoveMode.ResizeBoth:
                                // Proposed size grows by how far the mouse has moved from the
                                // stored click point since the last accepted change.
                                Size size = new Size(Size.Width + e.X - _clickLocation.Value.X, Size.Height + e.Y - _clickLocation.Value.Y);
                                bool redrawForm = false;
                                // Each axis is applied only while it stays above the minimum; the
                                // click point is advanced on that axis alone, so a rejected axis
                                // keeps accumulating from its old anchor.
                                if (size.Width > _minimumSize.Width)
                                {
                                    Size = new Size(size.Width, Size.Height);
                                    // Resetting the anchor to the current mouse position makes the
                                    // next move add only the new delta instead of the total drag
                                    // distance again.
                                    _clickLocation = new Point(e.X, _clickLocation.Value.Y);
                                    redrawForm = true;
                                }
                                if (size.Height > _minimumSize.Height)
                                {
                                    Size = new Size(Size.Width, size.Height);
                                    _clickLocation = new Point(_clickLocation.Value.X, e.Y);
                                    redrawForm = true;
                                }
                                if (redrawForm)
                                    Invalidate();
                                break;
                        }
                    }
                }
                else
                {
                    // Releasing the button ends the drag; the next left-button move starts a fresh
                    // mode decision.
                    _moveMode = MoveMode.NotMoving;
                    _clickLocation = null;
                }
            }
            // Runs whether or not the panel is moveable or resizable so MouseMove handlers still
            // fire.
            base.OnMouseMove(e);
        }

        private Color _headerTextColor;
        /// <summary>
        /// Gets or sets the color of the panel's header text.
        /// </summary>
        public Color HeaderTextColor
        {
            get
            {
                return _headerTextColor;
            }
            set
            {
                _headerTextColor = value;
            }
        }

        private bool _hideCloseButton;
        public bool HideCloseButton
        {
            get
            {
                return _hideCloseButton;
            }
            set
            {
                _hideCloseButton = value;
            }
        }
    }
}
