using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Utility
{
    /// <summary>
    /// Static helpers shared by the card games. Card numbers run 1 to 52 in suit order clubs,
    /// diamonds, hearts, spades, two up to ace; index 0 means no card.
    /// </summary>
    public static class Tools
    {
        #region Fields

        /// <summary>
        /// Separator used by the BuildStrip overloads that take no delimiter; every value,
        /// including the last, is followed by one.
        /// </summary>
        public const string VBSEP = "~";


        #endregion
        #region Class Variables

        /// <summary>
        /// Built from the mini card sheet on the first GetMiniCard call and then reused. Nothing
        /// guards the first build, so two threads arriving together may each build a set.
        /// </summary>
        private static Image[] _miniHandImages = null;

        /// <summary>
        /// Resource names by card number, so 1 is "_2c", 13 is "Ac", 14 is "_2d" and 52 is "As".
        /// Entry 0 stays empty so the card number can index the array directly.
        /// </summary>
        private static string[] _cardMapStringToIndex =
        {
            ""   ,"_2c","_3c","_4c","_5c","_6c","_7c","_8c","_9c","_10c","Jc","Qc","Kc","Ac",
            "_2d","_3d","_4d","_5d","_6d","_7d","_8d","_9d","_10d","Jd","Qd","Kd","Ad",
            "_2h","_3h","_4h","_5h","_6h","_7h","_8h","_9h","_10h","Jh","Qh","Kh","Ah",
            "_2s","_3s","_4s","_5s","_6s","_7s","_8s","_9s","_10s","Js","Qs","Ks","As"
        };

        /// <summary>
        /// Same layout as the plain map, but clubs and diamonds name their coloured resources;
        /// hearts and spades keep the plain names.
        /// </summary>
        private static string[] _cardMapStringToIndexColored =
        {
            ""   ,"_2cg","_3cg","_4cg","_5cg","_6cg","_7cg","_8cg","_9cg","_10cg","Jcg","Qcg","Kcg","Acg",
            "_2db","_3db","_4db","_5db","_6db","_7db","_8db","_9db","_10db","Jdb","Qdb","Kdb","Adb",
            "_2h","_3h","_4h","_5h","_6h","_7h","_8h","_9h","_10h","Jh","Qh","Kh","Ah",
            "_2s","_3s","_4s","_5s","_6s","_7s","_8s","_9s","_10s","Js","Qs","Ks","As"
        };

        #endregion

        /// <summary>
        /// Lists only public instance fields and properties. A null argument throws, and an indexed
        /// property throws when read with no index.
        /// </summary>
        public static string VarDump(object o)
        {
            StringBuilder output = new StringBuilder();

            Type ot = o.GetType();

            output.Append("Type: " + ot.Name);

            output.Append("\r\n\r\nFields:");
            FieldInfo[] fi = ot.GetFields();
            if (fi.Length > 0)
                foreach (FieldInfo field in fi)
                    output.Append("\r\n " + field.ToString() + " = " + field.GetValue(o));
            else
                output.Append("\r\n None");

            output.Append("\r\n\r\nProperties:");
            PropertyInfo[] pi = ot.GetProperties();
            if (pi.Length > 0)
                foreach (PropertyInfo prop in pi)
                    output.Append("\r\n " + prop.ToString() + " = " + prop.GetValue(o, null));
            else
                output.Append("\r\n None");

            
            return output.ToString();
        }


        #region General - Strings

        /// <summary>
        /// Build a list item from a list of parameters, uses the vb6 seperator. A string as the
        /// first of several values binds to the delimiter overload instead; pass it as (object).
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string BuildStrip(params object[] items)
        {

            // The object array is passed as a single argument, so it binds to the delimiter
            // overload rather than calling this one again.
            return BuildStrip(Tools.VBSEP, items);
        }

        /// <summary>
        /// Build a list item from a list of parameters
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string BuildStrip(string delimiter, params object[] items)
        {
            StringBuilder tx = new StringBuilder();

            foreach(object item in items)
            {
                // A null item still writes a delimiter, so each item keeps its position in the
                // text.
                if (item != null)
                {
                    Type paramType = item.GetType();
                    // Only int and string arrays are flattened; any other array type fails on the
                    // string[] cast and throws.
                    if (paramType.IsArray)
                    {
                        if (paramType.UnderlyingSystemType.Name == "Int32[]")
                        {
                            foreach (int s in (int[])item)
                            {
                                tx.Append(s.ToString());
                                tx.Append(delimiter);
                            }
                        }
                        else
                        {
                            // A null entry inside a string array throws at ToString.
                            foreach (string s in (string[])item)
                            {
                                tx.Append(s.ToString());
                                tx.Append(delimiter);
                            }
                        }
                        
                    }
                    else
                    {
                        tx.Append(item.ToString());
                        tx.Append(delimiter);
                    }
                   
                }
                else
                {
                    tx.Append(delimiter);
                }
            }

            // Ends with a trailing delimiter: items 1, null, "x" give "1~~x~".
            return tx.ToString();
        }

        /// <summary>
        /// Build a delimited list from a generic list
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string BuildStrip(List<int> items)
        {
            StringBuilder tx = new StringBuilder();
            foreach (int tmp in items)
            {
                tx.Append(tmp.ToString());
                tx.Append(VBSEP);
            }

            return tx.ToString();
        }

        #endregion

        #region General Console

        /// <summary>
        /// Replace letters with characters to display as ♠,♣,♦,♥
        /// </summary>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static string ConsoleSuit(string Value)
        {
            string spade = "♠";
            string club = "♣";
            string diamond = "♦"; // d
            string heart = "♥"; // h

            // Only upper case suit letters match, and everything before the suit letter is kept
            // as the rank, so "10S" becomes "10♠". Any other ending returns null.
            if (Value.EndsWith("S")) // spade
                return Value.Substring(0, Value.Length - 1) + spade;
            else if (Value.EndsWith("C")) //club
                return Value.Substring(0, Value.Length - 1) + club;
            else if (Value.EndsWith("D")) //diamond
                return Value.Substring(0, Value.Length - 1) + diamond;
            else if (Value.EndsWith("H")) // heart
                return Value.Substring(0, Value.Length - 1) + heart;
            else
                return null;
        }
        
        /// <summary>
        /// Outputs a message to the console in a defined ConsoleColor
        /// </summary>
        /// <param name="p"></param>
        /// <param name="c"></param>
        public static void ColorWrite(string p, ConsoleColor c)
        {
            ConsoleColor currcolor = Console.ForegroundColor;
            Console.ForegroundColor = c;
            Console.WriteLine(p);
            // Puts back the colour that was set before the call, so callers never see it changed.
            Console.ForegroundColor = currcolor;
        }
         
        /// <summary>
        /// Dumps a string array to the console (usually used for handing cards on debug)
        /// </summary>
        /// <param name="Description"></param>
        /// <param name="s"></param>
        /// <param name="c"></param>
        public static void DumpArray(string Description, string[] s, ConsoleColor c)
        {
            // Writes everything on one indented line.
            DumpArray(Description, s, false, c);
        }

        public static void DumpArray(string Description, string[] s, bool useNewLines, ConsoleColor c)
        {
            ConsoleColor currcolor = Console.ForegroundColor;
            Console.ForegroundColor = c;
            Console.WriteLine("## Array: " + Description);
            if (!useNewLines)
                Console.Write("           ");

            foreach (string i in s)
            {
                if (!useNewLines)
                    Console.Write(i + "    ");
                else
                    Console.WriteLine("        " + i);
            }
            if (!useNewLines)
                Console.WriteLine();
            Console.ForegroundColor = currcolor;
        }
        
        #endregion

        #region Language

        /// <summary>
        /// Returns the code of the first byte of String in the default encoding.
        /// </summary>
        /// <param name="String"></param>
        /// <returns></returns>
        public static short Asc(string String)
        {
            // An empty string throws, because there is no byte at position 0.
            return System.Text.Encoding.Default.GetBytes(String)[0];
        }

        /// <summary>
        /// Returns the character for ASCII character code.
        /// </summary>
        /// <param name="CharCode"></param>
        /// <returns></returns>
        public static string Chr(int CharCode)
        {
            // Negative codes get past this check and are wrapped round by the byte cast, so -1
            // turns into 255.
            if (CharCode > 255) 
                throw new ArgumentOutOfRangeException("CharCode", CharCode, "CharCode must be between 0 and 255.");

            return System.Text.Encoding.Default.GetString(new byte[] { (byte)CharCode });
        }
        #endregion

        #region Graphics

        /// <summary>
        /// Takes a single index representing a card and returns the Drawing.Image contained within Card.resx
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Image GetResourceImage(int index, bool useColoredIndex = false)
        {
            if (!useColoredIndex)
            {
                // Index must be 0 to 52, or the array lookup throws. Index 0 asks for a resource
                // with an empty name.
                return (Image)MysticArt.Cards.ResourceManager.GetObject(_cardMapStringToIndex[index]);
            }
            else
            {
                return (Image)MysticArt.Cards.ResourceManager.GetObject(_cardMapStringToIndexColored[index]);
            }
        }


        /// <summary>
        /// Returns a random number using Guid, from min to max, both included.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int GetRandomNumber(int min, int max)
        {
            // The second argument of Enumerable.Range is a count, so (1, 6) picks from 1 to 6 and
            // (5, 10) from 5 to 10.
            IEnumerable<int> range = Enumerable.Range(min, max - min + 1);

            //Get 1 value (~a random number)
            return range.OrderBy(s => Guid.NewGuid()).First();
        }


        public static string GetStringFromCardIndex(int index)
        {
            string Index = _cardMapStringToIndex[index];
            // Drops the leading underscore that number ranks carry and upper cases the rest: card
            // 9 "_10c" gives "10C", card 13 "Ac" gives "AC".
            return Index.StartsWith("_") ? Index.Substring(1).ToUpper() : Index.ToUpper();
        }

        /// <summary>
        /// Creates a new image set based on indexing into a tile based image
        /// </summary>
        /// <param name="source"></param>
        /// <param name="totalColumns"></param>
        /// <param name="totalRows"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Image[] BuildImagesFromMap(Bitmap source, int totalColumns, int totalRows, int width, int height)
        {
            try
            {
                // Slot 0 is left null, so tiles are numbered from 1 in the same way as card
                // numbers. Failures return null instead of a partial set.
                Image[] result = new Image[(totalRows * totalColumns) + 1]; // add 1 for a blank image at 0
                Bitmap b = source;

                //Loop through the images and create new bitmaps for each, starting on row 0
                for (int row = 0; row < totalRows; row++)
                {
                    // And adding each image to the destination at padding based on size
                    for (int col = 1; col <= totalColumns; col++)
                    {
                        // Row major and 1 based: with 13 columns, row 1 col 1 is index 14.
                        int index = (row * totalColumns) + col;
                        result[index] = new Bitmap(width, height);
                        Graphics gra = Graphics.FromImage(result[index]);
                        gra.DrawImage(b,
                            new Rectangle(0, 0, width, height), // destrect
                            new Rectangle(((col-1) * width), (row * height), width, height), // srcrect
                            GraphicsUnit.Pixel);
                        gra.Dispose();

                    }
                    
                }

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a single image from the source given a start position
        /// </summary>
        /// <param name="source"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Image PreviewCardFromMap(Bitmap source, int x, int y, int width, int height)
        {
            // Create a bitmap to override the size of the mini image
            Bitmap newImg = null;
            try
            {
                // Any failure, such as a zero size or a null source, returns null instead of
                // throwing.
                newImg = new Bitmap(width, height);
                Graphics gra = Graphics.FromImage(newImg);
                gra.DrawImage(source,
                    new Rectangle(0, 0, width, height), // destrect
                    x, y, width, height, // srcrect
                    GraphicsUnit.Pixel);
                gra.Dispose();
                
            }
            catch (Exception)
            {
                return null;
            }
            return newImg;
        }

        /// <summary>
        /// Returns the 50x70 version of the card image
        /// </summary>
        /// <param name="cardIndex"></param>
        /// <returns></returns>
        public static Image GetMiniCard(int cardIndex, bool useBlueGreen = false)
        {
            if (_miniHandImages == null)
            {
                // The mini sheet is 13 by 6 tiles of 50x70, so indexes 1 to 78. Rows 1 to 4 follow
                // card order, and rows 5 and 6 hold the coloured versions used below.
                _miniHandImages = BuildImagesFromMap(MysticArt.Cards.minicards, 13, 6, 50, 70);
            }
            if (useBlueGreen)
            {
                // The two checks run one after the other, so clubs move first: 1 to 13 becomes 66
                // to 78, which is above 26 and so misses the second check. Diamonds 14 to 26
                // become 53 to 65.
                if (cardIndex.IsBetween(1, 13))
                    cardIndex = cardIndex + 65;
                if (cardIndex.IsBetween(14, 26))
                    cardIndex = cardIndex + 39;
            }
            // Index 0 returns null, and anything above 78 throws.
            return _miniHandImages[cardIndex]; 
        }

        #endregion

        #region Counting

        /// <summary>
        /// Returns "Nth" from int N (2 becomes '2nd' and 3 becomes '3rd', etc.)
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string Ordinal(int number)
        {
            string suffix = string.Empty;

            int ones = number % 10;
            // Tens digit of the number; 11 to 13 and 111 to 113 take "th" rather than "st", "nd",
            // "rd".
            int tens = (int)Math.Floor(number / 10M) % 10;

            if (tens == 1)
            {
                suffix = "th";
            }
            else
            {
                switch (ones)
                {
                    case 1: suffix = "st"; break;
                    case 2: suffix = "nd"; break;
                    case 3: suffix = "rd"; break;
                    default: suffix = "th"; break;
                }
            }

            // 1 gives "1st", 12 gives "12th", 22 gives "22nd".
            return string.Format("{0}{1}", number, suffix);
        }

        /// <summary>
        /// Returns the written version of an array of nominal positions
        /// </summary>
        /// <returns></returns>
        public static string[] GetNominalPositions()
        {
            // A new array is built on every call, so callers may change it freely. Index 0 is
            // "First" and the highest entry is "Thirtieth".
            string[] result =
            { "First", "Second", "Third","Fourth", "Fifth", "Sixth", "Seventh", "Eighth",
              "Ninth", "Tenth", "Eleventh", "Twelfth", "Thirteenth", "Fourteenth",
              "Fifteenth", "Sixteenth", "Seventeenth", "Eighteenth", "Nineteenth",
              "Twentieth", "Twenty First", "Twenty Second", "Twenty Third", 
              "Twenty Fourth", "Twenty Fifth", "Twenty Sixth", "Twenty Seventh", 
              "Twenty Eighth", "Twenty Ninth", "Thirtieth"
            };

            return result;
        }

        #endregion
    }
    
    
}
