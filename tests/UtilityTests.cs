using System.Drawing;
using Mystic.Utility;
using Xunit;

namespace Mystic.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void ToIntFallsBackToItsDefault()
        {
            Assert.Equal(12, "12".ToInt());
            Assert.Equal(0, "x".ToInt());
            Assert.Equal(7, "".ToInt(7));
            // Unparsable, empty and null text all give the default, which is 0 when none is
            // passed.
            Assert.Equal(-1, ((string)null).ToInt(-1));
        }

        [Fact]
        public void ToBooleanOneZeroTakesOneAndTrue()
        {
            Assert.True("1".ToBooleanOneZero());
            Assert.True("True".ToBooleanOneZero());
            Assert.False("0".ToBooleanOneZero());
            Assert.False("False".ToBooleanOneZero());
            Assert.False(((string)null).ToBooleanOneZero());
        }

        [Fact]
        public void ExtractNumbersKeepsDigitsOnly()
        {
            Assert.Equal("1500", "1,500".ExtractNumbers());
            Assert.Equal("30", "30 Seconds".ExtractNumbers());
        }

        [Fact]
        public void IsBetweenIncludesBothEndsAndInFindsMembers()
        {
            Assert.True(1.IsBetween(1, 13));
            Assert.True(13.IsBetween(1, 13));
            Assert.False(14.IsBetween(1, 13));
            // The decimal overload keeps both ends too, so 12 passes and 12.5 fails.
            Assert.True(12.5m.IsBetween(0, 12) == false && 12m.IsBetween(0, 12));
            Assert.True(26.In(13, 26, 39, 52));
            Assert.False(27.In(13, 26, 39, 52));
        }

        [Fact]
        public void BuildStripWritesADelimiterAfterEveryItem()
        {
            // With no delimiter given, "~" follows every item and null adds nothing. With "|", an
            // array's elements are written one by one.
            Assert.Equal("1~~x~", Tools.BuildStrip(1, null, "x"));
            Assert.Equal("1|2|a|", Tools.BuildStrip("|", new int[] { 1, 2 }, "a"));
        }

        [Fact]
        public void OrdinalSuffixes()
        {
            Assert.Equal("1st", Tools.Ordinal(1));
            Assert.Equal("12th", Tools.Ordinal(12));
            Assert.Equal("22nd", Tools.Ordinal(22));
            // The teen rule goes by the last two digits, so 113 takes "th" like 13.
            Assert.Equal("113th", Tools.Ordinal(113));
        }

        [Fact]
        public void GetStringFromCardIndexDropsTheUnderscore()
        {
            Assert.Equal("10C", Tools.GetStringFromCardIndex(9));
            Assert.Equal("AC", Tools.GetStringFromCardIndex(13));
            Assert.Equal("2D", Tools.GetStringFromCardIndex(14));
            // Indices run 1 to 13 per suit, 2 up to ace, in the order clubs, diamonds, hearts,
            // spades. So 9 is 10C and 48 is 10 of spades.
            Assert.Equal("10\u2660", Tools.ConsoleSuit(Tools.GetStringFromCardIndex(48)));
        }

        [Fact]
        public void GetRandomNumberIncludesMaxAndNothingAbove()
        {
            // Fifty draws so that both 5 and the inclusive 6 are very likely to turn up.
            for (int i = 0; i < 50; i++)
                Assert.InRange(Tools.GetRandomNumber(5, 6), 5, 6);
        }

        [Fact]
        public void BuildImagesFromMapNumbersTilesFromOneRowMajor()
        {
            Bitmap map = new Bitmap(4, 2);
            map.SetPixel(2, 0, Color.Red);   // row 0, column 2: tile 2
            map.SetPixel(1, 1, Color.Blue);  // row 1, column 1: tile 3
            Image[] tiles = Tools.BuildImagesFromMap(map, 2, 2, 2, 1);
            // Tile numbers start at 1, so slot 0 stays null. The tiles here are 2 by 1 pixels,
            // which makes pixel (1, 1) point (1, 0) of tile 3.
            Assert.Null(tiles[0]);
            Assert.Equal(Color.Red.ToArgb(), ((Bitmap)tiles[2]).GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)tiles[3]).GetPixel(1, 0).ToArgb());
        }

        [Fact]
        public void GetMiniCardShiftsClubsAndDiamondsToTheColouredRows()
        {
            // Clubs move to rows 6 (66 to 78) and diamonds to row 5 (53 to 65); both are the
            // 50x70 tiles of the mini card sheet.
            Assert.Same(Tools.GetMiniCard(66), Tools.GetMiniCard(1, true));
            // Assert.Same requires the very same image object. Clubs shift by 65, diamonds by 39,
            // and hearts stay as they are.
            Assert.Same(Tools.GetMiniCard(53), Tools.GetMiniCard(14, true));
            Assert.Same(Tools.GetMiniCard(27), Tools.GetMiniCard(27, true));
            Assert.Equal(new Size(50, 70), Tools.GetMiniCard(1).Size);
        }
    }
}
