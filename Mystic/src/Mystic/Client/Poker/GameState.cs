/*
 * Holds one snapshot of table state, built from an eight-field array whose fields arrive as
 * strings. The constructor converts each field by position into typed properties, and every
 * property can be reassigned afterwards.
 */
using System;

using Mystic.Utility;

namespace Mystic.Client.Poker
{
    public class GameState
    {
        private int _turn;
        private string _potSize;
        private int _sbPos;
        private int _bbPos;
        private int _dealer;

        /// <summary>
        /// Throws ArgumentException unless exactly eight items are given; order is turn, pot, small
        /// blind, big blind, dealer, ante, finished flag, state. Turn passes -1 to ToInt where the
        /// other numbers pass 0, while pot size and state stay raw strings.
        /// </summary>
        public GameState(string[] stateItems)
        {
            if (stateItems.Length != 8)
            {
                throw new ArgumentException("Table State Contains Wrong Number of Items (Expected = 8)");
            }
            Turn = stateItems[0].ToInt(-1);
            PotSize = stateItems[1];
            SmallBlindPosition = stateItems[2].ToInt(0);
            BigBlindPosition = stateItems[3].ToInt(0);
            Dealer = stateItems[4].ToInt(0);
            Ante = stateItems[5].ToInt(0);
            Finished = stateItems[6].ToBooleanOneZero();
            CurrentState = stateItems[7];
        }

        private int _ante;

        public int Turn
        {
            get { return _turn; }
            set { _turn = value; }
        }

        public string PotSize
        {
            get { return _potSize; }
            set { _potSize = value; }
        }

        public int SmallBlindPosition
        {
            get { return _sbPos; }
            set { _sbPos = value; }
        }

        public int BigBlindPosition
        {
            get { return _bbPos; }
            set { _bbPos = value; }
        }

        public int Dealer
        {
            get { return _dealer; }
            set { _dealer = value; }
        }

        public int Ante
        {
            get { return _ante; }
            set { _ante = value; }
        }

        private bool _finished;

        public bool Finished
        {
            get { return _finished; }
            set { _finished = value; }
        }

        private string _state;

        public string CurrentState
        {
            get { return _state; }
            set { _state = value; }
        }
    }
}
