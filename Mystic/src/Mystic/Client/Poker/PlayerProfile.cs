using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Mystic.Client.Poker
{
    /// <summary>
    /// A player's profile, built from a REQDATA reply's '~'-separated fields in the order the
    /// properties are listed: the player's stats, the hand counts, then the achievement bits.
    /// formPlayerProfile reads the properties by name. A missing field reads as empty.
    /// </summary>
    public class PlayerProfile
    {
        public PlayerProfile(string[] profileData)
        {
            // Fields past index 33 are ignored. Values are kept as text, unparsed, so a bad number
            // never throws here.
            Func<int, string> field = i => i < profileData.Length ? profileData[i] : string.Empty;
            NickName = field(0);
            TotalChips = field(1);
            Rank = field(2);
            AggressionFactor = field(3);
            AggressionFrequency = field(4);
            Bets = field(5);
            Calls = field(6);
            Raises = field(7);
            Checks = field(8);
            Folds = field(9);
            FlopsSeen = field(10);
            TurnsSeen = field(11);
            RiversSeen = field(12);
            ShowdownsSeen = field(13);
            HandsPlayed = field(14);
            PotWins = field(15);
            PotLosses = field(16);
            PlayersEliminated = field(17);
            WinsAsBounty = field(18);
            TournamentWins = field(19);
            SitAndGoWins = field(20);
            // Fields 23 to 32 are the hand counts, from high card up to royal flush.
            BestOverAllHand = field(21);
            AchievementsCompleted = field(22);
            HighCard = field(23);
            Pair = field(24);
            TwoPair = field(25);
            ThreeOfAKind = field(26);
            Straight = field(27);
            Flush = field(28);
            FullHouse = field(29);
            FourOfAKind = field(30);
            StraightFlush = field(31);
            RoyalFlush = field(32);
            // The last field; a full reply has 34 fields, indices 0 to 33.
            AchievementBits = field(33);
        }

        public string NickName { get; set; }
        public string TotalChips { get; set; }
        public string Rank { get; set; }
        public string AggressionFactor { get; set; }
        public string AggressionFrequency { get; set; }
        public string Bets { get; set; }
        public string Calls { get; set; }
        public string Raises { get; set; }
        public string Checks { get; set; }
        public string Folds { get; set; }
        public string FlopsSeen { get; set; }
        public string TurnsSeen { get; set; }
        public string RiversSeen { get; set; }
        public string ShowdownsSeen { get; set; }
        public string HandsPlayed { get; set; }
        public string PotWins { get; set; }
        public string PotLosses { get; set; }
        public string PlayersEliminated { get; set; }
        public string WinsAsBounty { get; set; }
        public string TournamentWins { get; set; }
        public string SitAndGoWins { get; set; }
        public string BestOverAllHand { get; set; }
        public string AchievementsCompleted { get; set; }
        public string HighCard { get; set; }
        public string Pair { get; set; }
        public string TwoPair { get; set; }
        public string ThreeOfAKind { get; set; }
        public string Straight { get; set; }
        public string Flush { get; set; }
        public string FullHouse { get; set; }
        public string FourOfAKind { get; set; }
        public string StraightFlush { get; set; }
        public string RoyalFlush { get; set; }
        public string AchievementBits { get; set; }
    }

    /// <summary>
    /// One achievement on the profile: its short name on a gold plate when achieved, grey when not.
    /// </summary>
    public class AchievementImage : PictureBox
    {
        private bool _isAchieved;

        public string Description { get; set; }
        public string ShortName { get; set; }
        public int AchievementIndexID { get; set; }

        public bool IsAchieved
        {
            get { return _isAchieved; }
            set { _isAchieved = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // One pixel less keeps the border drawn by DrawRectangle inside the control.
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            using (LinearGradientBrush plate = new LinearGradientBrush(bounds,
                IsAchieved ? Color.Gold : Color.Gainsboro, IsAchieved ? Color.DarkGoldenrod : Color.DimGray, LinearGradientMode.Vertical))
                pe.Graphics.FillRectangle(plate, bounds);
            pe.Graphics.DrawRectangle(Pens.Black, bounds);
            // WordBreak lets a long ShortName wrap within the plate.
            TextRenderer.DrawText(pe.Graphics, ShortName, Font, bounds, IsAchieved ? Color.Black : Color.LightGray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            // PictureBox's own painting runs after the plate, so any Image set on it is drawn on
            // top.
            base.OnPaint(pe);
        }
    }
}
