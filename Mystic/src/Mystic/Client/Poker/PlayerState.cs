namespace Mystic.Client.Poker
{
    using System;
    using Mystic.Utility;

    /// <summary>
    /// The player state.
    /// </summary>
    public class PlayerState
    {
        // Player Name
        /// <summary>
        /// The player name.
        /// </summary>
        private string playerName;

        // Player Position at table
        /// <summary>
        /// The position.
        /// </summary>
        private int position;

        // True if the Player is all in
        /// <summary>
        /// The is all in.
        /// </summary>
        private bool isAllIn;

        // True if the Player Folded
        /// <summary>
        /// The is folded.
        /// </summary>
        private bool isFolded;

        // Chips remaining in stack
        /// <summary>
        /// The chips.
        /// </summary>
        private string chips;

        // How many chips Player has played
        /// <summary>
        /// The chips in play.
        /// </summary>
        private string chipsInPlay;

        // Last Action taken by Player
        /// <summary>
        /// The last action.
        /// </summary>
        private string lastAction;

        // Hand description.  Really used only when the Player has to show.
        /// <summary>
        /// The hand description.
        /// </summary>
        private string handDescription;

        // If true, Player has to show his hand cards
        /// <summary>
        /// The must show hand.
        /// </summary>
        private bool mustShowHand;        

        // Player's 1st hole card
        /// <summary>
        /// The hole card 1.
        /// </summary>
        private string holeCard1;

        // Player's 2nd hole card
        /// <summary>
        /// The hole card 2.
        /// </summary>
        private string holeCard2;

        // Player's 3rd hole card
        /// <summary>
        /// The hole card 3.
        /// </summary>
        private string holeCard3;

        // Player's 4th hole card
        /// <summary>
        /// The hole card 4.
        /// </summary>
        private string holeCard4;

        /// <summary>
        /// The player bits.
        /// </summary>
        private int playerBits = 0;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerState"/> class.
        /// </summary>
        /// <param name="stateItems">
        /// The state items.
        /// </param>
        /// <exception cref="System.ArgumentException">
        /// Player State Contains Wrong Number of Items (Expected >= 10)
        /// </exception>
        public PlayerState(string[] stateItems)
        {
            // A message with fewer than ten items is rejected before any property is assigned.
            if (stateItems.Length < 10)
            {
                throw new ArgumentException("Player State Contains Wrong Number of Items (Expected >= 10)");
            }

            // Items 0 through 9 form the fixed part of the message. Any hole cards follow from
            // item 10 on.
            this.PlayerName = stateItems[0];			// 0 = user name
            // Only the seat number and the player bits are converted to int.
            this.Position = Extensions.ToInt(stateItems[1], 0);			// 1 = seat number
            this.IsAllIn = Extensions.ToBooleanOneZero(stateItems[2]);			// 2 = all in flag
            this.IsFolded = Extensions.ToBooleanOneZero(stateItems[3]);			// 3 = folded condition
            // Chip amounts are stored as the raw text received, so any formatting sent by the
            // server is kept as it is.
            this.Chips = stateItems[4];			// 4 = stake remaining
            this.ChipsInPlay = stateItems[5];			// 5 = chips played
            this.HandDescription = stateItems[6];			// 6 = the hand description
            this.MustShowHand = Extensions.ToBooleanOneZero(stateItems[7]);			// 7 = need to show hand
            this.LastAction = stateItems[8];			// 8 = last action taken
            // This always overwrites the field's initial value of 0.
            this.PlayerBits = Extensions.ToInt(stateItems[9], 0);			// 9 = player bits

            // Hole cards arrive in pairs. A 12-item message sets cards 1 and 2 and leaves cards 3
            // and 4 null. A 14-item message sets all four. With 10 items, all four stay null.
            if (stateItems.Length > 10)
            {                
                this.HoleCard1 = stateItems[10];			// hole card 1
                this.HoleCard2 = stateItems[11];			// hole card 2                            
            }

            if (stateItems.Length > 12)
            {
                this.HoleCard3 = stateItems[12];			// hole card 3
                this.HoleCard4 = stateItems[13];			// hole card 4											
            }
        }

        /// <summary>
        /// Gets or sets the name of the Player.
        /// </summary>
        public string PlayerName
        {
            get { return this.playerName; }
            set { this.playerName = value; }
        }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        public int Position
        {
            get { return this.position; }
            set { this.position = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IS all in.
        /// </summary>
        public bool IsAllIn
        {
            get { return this.isAllIn; }
            set { this.isAllIn = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether IS folded.
        /// </summary>
        public bool IsFolded
        {
            get { return this.isFolded; }
            set { this.isFolded = value; }
        }

        /// <summary>
        /// Gets or sets the chips remaining.
        /// </summary>
        public string Chips
        {
            get { return this.chips; }
            set { this.chips = value; }
        }

        /// <summary>
        /// Gets or sets the chips in play.
        /// </summary>
        public string ChipsInPlay
        {
            get { return this.chipsInPlay; }
            set { this.chipsInPlay = value; }
        }

        /// <summary>
        /// Gets or sets the last action.
        /// </summary>
        public string LastAction
        {
            get { return this.lastAction; }
            set { this.lastAction = value; }
        }

        /// <summary>
        /// Gets or sets the hand description.
        /// </summary>
        public string HandDescription
        {
            get { return this.handDescription; }
            set { this.handDescription = value; }
        }        

        /// <summary>
        /// Gets or sets a value indicating whether the player must show the hand cards.
        /// </summary>
        public bool MustShowHand
        {
            get { return this.mustShowHand; }
            set { this.mustShowHand = value; }
        }
        
        /// <summary>
        /// Gets or sets the hole card 1.
        /// </summary>
        public string HoleCard1
        {
            get { return this.holeCard1; }
            set { this.holeCard1 = value; }
        }

        /// <summary>
        /// Gets or sets the hole card 2.
        /// </summary>
        public string HoleCard2
        {
            get { return this.holeCard2; }
            set { this.holeCard2 = value; }
        }

        /// <summary>
        /// Gets or sets the hole card 3.
        /// </summary>
        public string HoleCard3
        {
            get { return this.holeCard3; }
            set { this.holeCard3 = value; }
        }

        /// <summary>
        /// Gets or sets the hole card 4.
        /// </summary>
        public string HoleCard4
        {
            get { return this.holeCard4; }
            set { this.holeCard4 = value; }
        }

        /// <summary>
        /// Gets or sets the player bits.
        /// </summary>
        public int PlayerBits
        {
            get { return this.playerBits; }
            set { this.playerBits = value; }
        }
    }
}
