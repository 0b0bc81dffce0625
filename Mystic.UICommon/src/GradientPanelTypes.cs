using System;

namespace Mystic.UICommon
{
    /// <summary>
    /// Specifies which corners of a control to work with.
    /// </summary>
    [Flags]
    public enum Corner
    {
        /// <summary>
        /// No corners.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// The top left corner.
        /// </summary>
        TopLeft = 0x1,
        /// <summary>
        /// The top right.
        /// </summary>
        TopRight = 0x2,
        /// <summary>
        /// The bottom left.
        /// </summary>
        BottomLeft = 0x4,
        /// <summary>
        /// The bottom right.
        /// </summary>
        BottomRight = 0x8,
        /// <summary>
        /// All corners.
        /// </summary>
        All = 0xf,
        /// <summary>
        /// Both the top left corner and the bottom right corner.
        /// </summary>
        TopLeftBottomRight = 0x9,
        /// <summary>
        /// Both the top right corner and the bottom left corner.
        /// </summary>
        TopRightBottomLeft = 0x6,
        /// <summary>
        /// Both the top right corner and the bottom right corner.
        /// </summary>
        TopRightBottomRight = 0xa,
        /// <summary>
        /// Both the top left corner and the bottom left corner.
        /// </summary>
        TopLeftBottomLeft = 0x5,
        /// <summary>
        /// Both the top right corner and the top left corner.
        /// </summary>
        TopRightTopLeft = 0x3,
        /// <summary>
        /// Both the bottom right corner and the bottom left corner.
        /// </summary>
        BottomRightBottomLeft = 0xc,
        /// <summary>
        /// All corners except the bottom right corner.
        /// </summary>
        AllExceptBottomRight = 0x7,
    }

    /// <summary>
    /// Specifies the position in which to draw an image.
    /// </summary>
    [Flags]
    public enum ImagePosition
    {
        /// <summary>
        /// In the center of the panel.
        /// </summary>
        Center = 0,
        /// <summary>
        /// At the top left corner of the panel.
        /// </summary>
        TopLeft = 1,
        /// <summary>
        /// At the top right corner of the panel.
        /// </summary>
        TopRight = 2,
        /// <summary>
        /// At the bottom left corner of the panel.
        /// </summary>
        BottomLeft = 3,
        /// <summary>
        /// At the bottom right corner of the panel.
        /// </summary>
        BottomRight = 4,
    }
}
