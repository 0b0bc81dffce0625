/*
 * Holds a fixed catalogue of twenty poker achievements, each tied to one bit of an integer mask,
 * and marks which ones a user has earned from that mask. The constructor fills the list once.
 * GetAchievements then writes IsAchieved onto those same shared instances and returns them in a
 * new list with achieved entries first.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mystic.Client.Poker
{
	/// <summary>
	/// Achievement container
	/// </summary>
    public class Achievements
    {
        /// <summary>
        /// Filled once by the constructor and never replaced; GetAchievements overwrites IsAchieved
        /// on these instances in place, so every list it returns shares the same Achievement
        /// objects.
        /// </summary>
        private List<Achievement> _achievements = new List<Achievement>();

        /// <summary>
        /// Initialize the list of achievements
        /// </summary>
        public Achievements()
        {
            BuildAchievements();
        }

        /// <summary>
        /// Each AchievementBit is 1 shifted left by (AchievementID - 1), so ids 1 to 20 take bits 0
        /// to 19 of the mask and no two entries share a bit; a new entry needs the next unused
        /// power of two.
        /// </summary>
        private void BuildAchievements()
        {
            _achievements.Add(new Achievement(1, 1, "Fresh Meat!", "Win 5 Hands"));
            _achievements.Add(new Achievement(2, 2, "Showing Improvement", "Win 50 Hands"));
            _achievements.Add(new Achievement(3, 4, "All I Do Is Win", "Win 500 Hands"));
            _achievements.Add(new Achievement(4, 8, "Rare Catch!", "Get a Royal Flush"));
            _achievements.Add(new Achievement(5, 16, "Nearly Be Royals", "Get a Straight Flush"));
            _achievements.Add(new Achievement(6, 32, "Quad Damage!", "Get A Four of a Kind"));
            _achievements.Add(new Achievement(7, 64, "Not That TV Show!", "Get a Full House"));
            _achievements.Add(new Achievement(8, 128, "I'm #1", "Win a Tournament"));
            _achievements.Add(new Achievement(9, 256, "No. 5 Is Alive", "Win 5 Tournaments"));
            _achievements.Add(new Achievement(10, 512, "Fear Me!", "Win 25 Tournaments"));
            _achievements.Add(new Achievement(11, 1024, "Victory At Last", "Win a Sit & Go"));
            _achievements.Add(new Achievement(12, 2048, "Heating Up!", "Win 25 Sit & Gos"));
            _achievements.Add(new Achievement(13, 4096, "Offering Lessons", "Win 100 Sit & Gos"));
            _achievements.Add(new Achievement(14, 8192, "My Six Digits", "Reach 100k Chips"));
            _achievements.Add(new Achievement(15, 16384, "Spare a Quarter?", "Reach 250k Chips"));
            _achievements.Add(new Achievement(16, 32768, "Five-Oh-Oh", "Reach 500k Chips"));
            _achievements.Add(new Achievement(17, 65536, "High Roller Club", "Reach 1 Million Chips"));
            _achievements.Add(new Achievement(18, 131072, "Wanted - You!", "Win a Sit & Go as the Bounty"));
            _achievements.Add(new Achievement(19, 262144, "Spring Chicken", "Fold 1,000 Times"));
            _achievements.Add(new Achievement(20, 524288, "That's Dedication", "Play 10,000 Hands"));

        }

		/// <summary>
		/// Get the flagged achievements provided
		/// </summary>
		/// <param name="achievementBits">Bits representing user achievements</param>
		/// <returns>List of achievements</returns>
        public List<Achievement> GetAchievements(int achievementBits)
        {
            // An achievement counts as earned when its bit ANDed with the mask is non-zero; e.g.
            // achievementBits = 5 (binary 101) marks "Fresh Meat!" (bit 1) and "All I Do Is Win"
            // (bit 4) and clears IsAchieved on the other eighteen.
            foreach(var achieve in _achievements)
            {
                achieve.IsAchieved = (achieve.AchievementBit & achievementBits) > 0;
            }
            // OrderByDescending is a stable sort, so true entries come first and both groups keep
            // catalogue order; with mask 5 the result starts Fresh Meat!, All I Do Is Win, then
            // Showing Improvement onward.
            return _achievements.OrderByDescending(x => x.IsAchieved).ToList();
        }

    }

	/// <summary>
	/// Achievement representation
	/// </summary>
    public class Achievement
    {
        public Achievement(int achievementId, int achievementBit, string name, string description, bool isAchieved = false)
        {
            AchievementID = achievementId;
            AchievementBit = achievementBit;
            AchievementName = name;
            AchievementDescription = description;
            IsAchieved = isAchieved;
        }

        public int AchievementID { get; set; }
        public string AchievementName { get; set; }
        public string AchievementDescription { get; set; }
        public bool IsAchieved { get; set; }
        public int AchievementBit { get; set; }
    }
}
