namespace Mystic.Client.Poker
{
    using System;
    using System.Collections.Generic;
    using Mystic.Utility;

    /// <summary>
    /// The pot payout data.
    /// </summary>
    public class PotPayoutData
    {
        /// <summary>
        /// The winning cards.
        /// </summary>
        public List<string> WinningCards = new List<string>();

        /// <summary>
        /// The low cards.
        /// </summary>
        public List<string> LowCards = new List<string>();

        /// <summary>
        /// The position.
        /// </summary>
        private int position;

        /// <summary>
        /// The must show hand.
        /// </summary>
        private bool mustShowHand;

        /// <summary>
        /// The payout message.
        /// </summary>
        private string payoutMessage;

        /// <summary>
        /// The payout amount.
        /// </summary>
        private string payoutAmount;

        /// <summary>
        /// Initializes a new instance of the <see cref="PotPayoutData"/> class.
        /// </summary>
        /// <param name="payoutItems">
        /// The payout items.
        /// </param>
        public PotPayoutData(string[] payoutItems)
        {
            this.Position = Extensions.ToInt(payoutItems[0], 0);
            // A seat of 0 is refused, whether the item read "0" or the conversion produced 0, so
            // no payout object exists without a seat.
            if (this.Position == 0)
            {
                throw new Exception("Position could not be determined in PotPayoutData");
            }

            this.MustShowHand = Extensions.ToBooleanOneZero(payoutItems[1]);
            this.PayoutMessage = payoutItems[2];
            this.PayoutAmount = payoutItems[3];
            
            // Items 4 to 8 are the five winning cards and items 9 to 13 the five low cards. A
            // message that ends at item 3 leaves both lists empty. A 14-item message fills both
            // lists.
            if (payoutItems.Length > 4)
            {    
                this.WinningCards.Add(payoutItems[4]);
                this.WinningCards.Add(payoutItems[5]);
                this.WinningCards.Add(payoutItems[6]);
                this.WinningCards.Add(payoutItems[7]);
                this.WinningCards.Add(payoutItems[8]);
            }

            if (payoutItems.Length > 9)
            {                
                this.LowCards.Add(payoutItems[9]);
                this.LowCards.Add(payoutItems[10]);
                this.LowCards.Add(payoutItems[11]);
                this.LowCards.Add(payoutItems[12]);
                this.LowCards.Add(payoutItems[13]);
            }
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
        /// Gets or sets a value indicating whether must show hand.
        /// </summary>
        public bool MustShowHand
        {
            get { return this.mustShowHand; }
            set { this.mustShowHand = value; }
        }

        /// <summary>
        /// Gets or sets the payout message.
        /// </summary>
        public string PayoutMessage
        {
            get { return this.payoutMessage; }
            set { this.payoutMessage = value; }
        }

        /// <summary>
        /// Gets or sets the payout amount.
        /// </summary>
        public string PayoutAmount
        {
            get { return this.payoutAmount; }
            set { this.payoutAmount = value; }
        }
    }
}
