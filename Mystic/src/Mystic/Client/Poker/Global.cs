/*
 * Holds the poker client's session state in static fields, decides how cards, card backs and seats
 * appear on screen, and defines the packet type used to talk to the game server. Card images come
 * from a user-chosen deck image or from built-in resources. The deck image is cached until its
 * path setting changes. Seat numbers are rotated so the local player's seat lands in view slot 1.
 * PokerPacket builds and parses separator-delimited messages tagged with a fixed game ID, and its
 * ToString output parses back through the raw-data constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mystic.UICommon;
using Mystic.Utility;
using Mystic.Sockets;

namespace Mystic.Client.Poker
{
    public static class Global
    {
        public const short GamePort = 2777;
        static string _username;
        static string _destination;
        static string _table;
        static RegistrationDetail _gameConfig;
        static int _playerNumber = 0;
        static string _chipBalance;
        static int _rank = 0;
        static bool _omaha = false;

        public static string UserName { get { return _username; } set { _username = value; } }
        public static string DestinationIP { get { return _destination; } set { _destination = value; } }
        public static string Table { get { return _table; } set { _table = value; } }
        public static RegistrationDetail GameConfig { get { return _gameConfig; } set { _gameConfig = value; } }
        public static int MyPlayerNumber { get { return _playerNumber; } set { _playerNumber = value; } }
        public static string MyChipBalance { get { return _chipBalance; } set { _chipBalance = value; } }
        public static int MyRank { get { return _rank; } set { _rank = value; } }
        public static bool OmahaFormat { get { return _omaha; } set { _omaha = value; } }

        static string _CustomDeckCurrent = "";
        static System.Drawing.Image[] _customCards = null;
        /// <summary>
        /// Maps the local player's seat number (1 to 8) to a nine-entry array that turns a seat
        /// position into a view slot; GetViewPosition fills it on first use.
        /// </summary>
        static Dictionary<int, int[]> _viewPositions = new Dictionary<int, int[]>();

        /// <summary>
        /// Entry [p] of row p is 1, and index 0 stays fixed; for player 3, seat 3 shows in slot 1
        /// and seat 2 in slot 8.
        /// </summary>
        static void PopulateViewPositions()
        {
            _viewPositions[1] = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 };
            _viewPositions[2] = new int[] { 0, 8, 1, 2, 3, 4, 5, 6, 7 };
            _viewPositions[3] = new int[] { 0, 7, 8, 1, 2, 3, 4, 5, 6 };
            _viewPositions[4] = new int[] { 0, 6, 7, 8, 1, 2, 3, 4, 5 };
            _viewPositions[5] = new int[] { 0, 5, 6, 7, 8, 1, 2, 3, 4 };
            _viewPositions[6] = new int[] { 0, 4, 5, 6, 7, 8, 1, 2, 3 };
            _viewPositions[7] = new int[] { 0, 3, 4, 5, 6, 7, 8, 1, 2 };
            _viewPositions[8] = new int[] { 0, 2, 3, 4, 5, 6, 7, 8, 1 };
        }

        /// <summary>
        /// Slices the deck image into 13 columns by 4 rows of 50 by 70 pixel cells; any failure to
        /// load or slice returns false instead of throwing.
        /// </summary>
        private static bool BuildCustomCards()
        {
            try
            {
                using (Bitmap map = (Bitmap)Bitmap.FromFile(Properties.Settings.Default.CustomCardDeck))
                    _customCards = Tools.BuildImagesFromMap(map, 13, 4, 50, 70);
                return true;
            }
            catch (Exception) { return false; }
        }

        public static System.Drawing.Image GetCardBack()
        {
            // The card-back sheet is one row of 84 by 118 tiles, so the tile count is the sheet
            // width divided by 84; the sheet is sliced again on every call.
            int width = MysticArt.Cards.cardbacks.Width / 84;
            System.Drawing.Image[] images = Tools.BuildImagesFromMap(MysticArt.Cards.cardbacks, width, 1, 84, 118);
            // Any exception from the configured index, such as one past the last tile, falls back
            // to tile 1.
            try { return images[Properties.Settings.Default.CardbackID.ToInt(1)]; }
            catch (Exception) { return images[1]; }
        }

        public static System.Drawing.Image GetCard(int cardIndex)
        {
            if (Properties.Settings.Default.EnableCustomCardDeck)
            {
                // The cache is rebuilt when nothing is cached yet or when the path setting differs
                // from the path last loaded.
                if (_customCards == null || _CustomDeckCurrent != Properties.Settings.Default.CustomCardDeck)
                    if (BuildCustomCards())
                        _CustomDeckCurrent = Properties.Settings.Default.CustomCardDeck;
                    else
                    {
                        // The loaded path is forgotten, so the next call tries the load again even
                        // for the same path; the one-slot array only keeps the field non-null.
                        _customCards = new System.Drawing.Bitmap[1];
                        _CustomDeckCurrent = null;
                        return Tools.GetResourceImage(cardIndex, Properties.Settings.Default.EnableGreenBlueCards);
                    }
                // Multiples of 13 move to the first slot of their group of 13 and other indexes
                // shift up by one: 13 gives slot 1, 12 gives 13, 14 gives 15 and 26 gives 14.
                if (cardIndex.In(new int[] { 13, 26, 39, 52 }))
                    return _customCards[cardIndex - 12];
                else
                    return _customCards[cardIndex + 1];
            }
            else return Tools.GetResourceImage(cardIndex, Properties.Settings.Default.EnableGreenBlueCards);
        }

        public static void PlaySound(string sound){
            if (!Properties.Settings.Default.EnableSound) return;
            // The extension check ignores case, so "deal.WAV" stays as it is while "deal" becomes
            // "deal.wav".
            if (!sound.ToUpper().EndsWith(".WAV")) sound += ".wav";
            SoundLib.PlaySound(sound);
        }

        /// <summary>
        /// Position must be 0 to 8 and the player number at most 8, or the lookup throws; a player
        /// number of 0 or less counts as 1. The map is built when it does not hold eight rows.
        /// </summary>
        public static int GetViewPosition(int Position){
            if (_viewPositions.Count != 8)PopulateViewPositions();
            return _viewPositions[(MyPlayerNumber > 0 ? MyPlayerNumber : 1)][Position];
        }
    }

    /// <summary>
    /// Wire form is separator, game ID, separator, command, separator, parameters, separator, with
    /// the parameters themselves joined by the separator.
    /// </summary>
    public class PokerPacket : Packet, Mystic.Sockets.Interfaces.IPacket
    {
        const string NetworkGameID = "96";
        public PokerPacket(string command, params string[] parameters)
        {
            // Any exception while building is swallowed, leaving the fields as they were.
            try
            {
                ID = NetworkGameID;
                Command = command;
                Parameters = string.Join(Tools.Chr(PrimarySeparator), parameters);
            } catch (Exception) { }
        }
        public PokerPacket(string RawData)
        {
            try
            {
                // Splitting into at most four pieces keeps later separators inside the parameters.
                // With s as separator, "s96sCMDsasbs" gives "", "96", "CMD" and "asbs", and
                // trimming leaves "asb". Input with fewer than four pieces stops at the missing
                // index, and the exception is swallowed.
                string[] Data = RawData.Split(new char[] { Char.Parse(Tools.Chr(PrimarySeparator)) }, 4);
                ID = Data[1];
                Command = Data[2];
                Parameters = Data[3];
                Parameters = Parameters.TrimEnd('\t', Char.Parse(Tools.Chr(PrimarySeparator)));
            } catch (Exception) { }
        }

        public override List<string> Params()
        {
            // Blank parameters give null, not an empty list, and empty entries are dropped, so two
            // separators in a row add no empty item.
            if (Parameters.Trim().Length == 0)
                return null;
            else
            {
                return new List<string>(Parameters.Split(new char[] { Char.Parse(Tools.Chr(PrimarySeparator)) }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
        /// <summary>
        /// Follows the same rules as Params() but splits on the given delimiter.
        /// </summary>
        public List<string> Params(char delimiter)
        {
            if (Parameters.Trim().Length == 0)
                return null;
            else
            {
                return new List<string>(Parameters.Split(new char[] { delimiter }, StringSplitOptions.RemoveEmptyEntries));
            }
        }
        public override void BuildParameters(params string[] parameters) { Parameters = string.Join(Tools.Chr(PrimarySeparator), parameters); }
        public override string ToString() { return Char.Parse(Tools.Chr(PrimarySeparator)) + NetworkGameID + Char.Parse(Tools.Chr(PrimarySeparator)) + Command + Char.Parse(Tools.Chr(PrimarySeparator)) + Parameters + Char.Parse(Tools.Chr(PrimarySeparator)); }
    }
}
