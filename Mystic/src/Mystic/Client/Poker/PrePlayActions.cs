/*
 * Holds a call amount and call, check and fold flags read by position from a string array, in the
 * order amount, call, check, fold.
 */
using System.Windows.Forms;
using System.Media;

using Mystic.Sockets;

using Mystic.Utility;

using Mystic.UICommon;

using MysticArt;

namespace Mystic.Client.Poker
{
    public class PrePlayActions
    {
        /// <summary>
        /// The length is not checked: fewer than four items throws IndexOutOfRangeException and
        /// extra items are ignored.
        /// </summary>
        public PrePlayActions(string[] actionItems)
        {
            this.CallAmount = actionItems[0].ToString();
            this.CanCall =  actionItems[1].ToBooleanOneZero();
            this.CanCheck = actionItems[2].ToBooleanOneZero();
            this.CanFold =  actionItems[3].ToBooleanOneZero();
        }

        public string CallAmount { get; set; }
        public bool CanCall { get; set; }
        public bool CanCheck { get; set; }
        public bool CanFold { get; set; }
    }
}
