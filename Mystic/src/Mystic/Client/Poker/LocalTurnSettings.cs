/*
 * Holds one turn's betting options, read by position from a ten-item string array: turn number,
 * call amount, minimum and maximum bet, slider interval, then five permission flags.
 */
using System;

using Mystic.Sockets;

using Mystic.Utility;

namespace Mystic.Client.Poker
{
    public class LocalTurnSettings
    {
        public LocalTurnSettings(string[] turnItems)
        {
            // Any other length throws before a property is set, so a malformed array never yields
            // an object.
            if (turnItems.Length != 10)
                throw new ArgumentException("Player State Contains Wrong Number of Items (Expected == 10)");

            this.Turn = turnItems[0].ToInt(0);
            // The three amounts at indices 1 to 3 are kept as the raw strings, with no parsing.
            this.CallAmount = turnItems[1];
            this.MinBet = turnItems[2];
            this.MaxBet = turnItems[3];
            // ToInt gets 25 here, where Turn passes 0; the int result widens to decimal.
            this.SliderInterval = turnItems[4].ToInt(25);
            // Indices 5 to 9 map in order to fold, check, call, raise and bet.
            this.CanFold = turnItems[5].ToBooleanOneZero();
            this.CanCheck = turnItems[6].ToBooleanOneZero();
            this.CanCall = turnItems[7].ToBooleanOneZero();
            this.CanRaise = turnItems[8].ToBooleanOneZero();
            this.CanBet = turnItems[9].ToBooleanOneZero();
        }

        public int Turn { get; set; }
        public string CallAmount { get; set; }
        public string MinBet { get; set; }
        public string MaxBet { get; set; }
        public decimal SliderInterval { get; set; }
        public bool CanFold { get; set; }
        public bool CanCheck { get; set; }
        public bool CanCall { get; set; }
        public bool CanRaise { get; set; }
        public bool CanBet { get; set; }
    }
}
