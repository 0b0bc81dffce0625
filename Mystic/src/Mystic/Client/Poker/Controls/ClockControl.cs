/*
 * Declares four enums for clock settings: hour format, clock mode, colon shape and digit color,
 * each member given an explicit integer value counting up from zero.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using AxvcSLIDERCTL;

namespace Mystic.Client.Poker.Controls
{   
    public enum ClockFormat
    {
        TwentyFourHourFormat = 0,
        TwelveHourFormat = 1
    }

    public enum ClockType
    {
        DigitalClock = 0,
        StopWatch = 1,
        CountDown = 2,
        Freeze = 3
    }

    public enum ColonType
    {
        Circular = 0,
        Rectangular = 1
    }

    public enum DigitalColor
    {
        RedColor = 0,
        BlueColor = 1,
        GreenColor = 2,
    }
}
