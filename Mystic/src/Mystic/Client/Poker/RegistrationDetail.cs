/*
 * Holds one game's registration settings, parsed from a positional string array, and turns them
 * back into display text or a '~'-separated state string. Money values are reformatted for display
 * on the way in, while the turn time keeps its raw value and is decorated only when read.
 * GetPayoutStructure and GetBlindSchedule expand the '+'-separated payout and blind fields into
 * display rows. Both of them, and GetState, rely on the constructor having filled every field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mystic.Utility;


namespace Mystic.Client.Poker
{
    public class RegistrationDetail
    {
        /// <summary>
        /// Holds the raw turn time as given; the AllowedActionTime getter decorates it, while
        /// GetState reads this undecorated value.
        /// </summary>
        private string _allowedActionTime;

        /// <summary>
        /// Expects at least 33 entries, read by fixed index 0 to 32; a shorter array throws. Money
        /// entries pass through ToDecimal and N0 formatting, so 1500 becomes 1,500 where the
        /// culture groups with commas, and no decimal places are shown.
        /// </summary>
        public RegistrationDetail(string[] gameSettings)
        {
            TableType = gameSettings[0];
            EntryFee = gameSettings[1].ToDecimal().ToString("N0"); //Rs cut to 0 decimal places
            RequiredPlayers = gameSettings[2];
            StartingChips  = gameSettings[3].ToDecimal().ToString("N0");  //Rs cut to 0 decimal places
            BlindRoundDuration  = gameSettings[4];
            AllowedActionTime = gameSettings[5];
            Progressives  = gameSettings[6];
            PrizePool = gameSettings[7].ToDecimal().ToString("N0");       //Rs cut to 0 decimal places
            PassholdersOnly = gameSettings[8];
            TableTheme = gameSettings[9];
            PayoutStructure = gameSettings[10];
            BlindSchedule = gameSettings[11];
            TableNumber = gameSettings[12];
            BountyBonus = gameSettings[13].ToDecimal().ToString("N0");   //Rs cut to 0 decimal places
            BountyCount = gameSettings[14];
            MaxPlayersPerTable = gameSettings[15];
            AutomaticSeating = gameSettings[16];
            FreezeoutAlertCount = gameSettings[17];
            MaxPlayers = gameSettings[18];
            TournamentPrizePool = gameSettings[19].ToDecimal().ToString("N0");   //Rs cut to 0 decimal places
            FreeRollPayout = gameSettings[20].ToDecimal().ToString("N0");        //Rs cut to 0 decimal places
            EliminationBonusReward = gameSettings[21].ToDecimal().ToString("N0");  //Rs cut to 0 decimal places
            UseBonusRound = gameSettings[22];
            EnforceIPAddressRestriction = gameSettings[23];
            Rake = gameSettings[24];
            LowHandBonusReward = gameSettings[25].ToDecimal().ToString("N0");   //Rs cut to 0 decimal places
            HighHandBonusReward = gameSettings[26].ToDecimal().ToString("N0");  //Rs cut to 0 decimal places
            HideBounty = gameSettings[27];
            AnnounceLeadChanges = gameSettings[28];
            AdvertiseInitialSeconds = gameSettings[29];
            AdvertiseIntervalSeconds = gameSettings[30];
            WeekendsOnly = gameSettings[31];
            ReturnTime=gameSettings[32];
        }

        /// <summary>
        /// All settings are kept as strings; counts and flags are stored exactly as received.
        /// </summary>
        public string BountyBonus  { get; set; }
        public string BountyCount  { get; set; }
        public string TableNumber  { get; set; }
        public string TableType { get; set; }
        public string EntryFee { get; set; }
        public string RequiredPlayers { get; set; }
        public string StartingChips { get; set; }
        public string BlindRoundDuration { get; set; }
        public string Progressives { get; set; }
        public string BlindSchedule { get; set; }
        public string PrizePool { get; set; }
        public string PayoutStructure { get; set; }
        public string PassholdersOnly { get; set; }
        public string TableTheme { get; set; }
        public string MaxPlayersPerTable { get; set; }
        public string AutomaticSeating { get; set; }
        public string FreezeoutAlertCount { get; set; }
        public string MaxPlayers { get; set; }
        public string TournamentPrizePool { get; set; }
        public string FreeRollPayout { get; set; }
        public string EliminationBonusReward { get; set; }
        public string UseBonusRound { get; set; }
        public string EnforceIPAddressRestriction { get; set; }
        public string Rake { get; set; }
        public string LowHandBonusReward { get; set; }
        public string HighHandBonusReward { get; set; }
        public string HideBounty { get; set; }
        public string AnnounceLeadChanges { get; set; }
        public string AdvertiseInitialSeconds { get; set; }
        public string AdvertiseIntervalSeconds { get; set; }

          public string ReturnTime { get; set; }

        public string WeekendsOnly { get; set; } 

        public string AllowedActionTime
        {
            // A value read as 0 shows as None; otherwise the raw text gets a unit, so 30 reads as
            // 30 Seconds.
            get
            {
                if (_allowedActionTime.ToInt() == 0)
                    return "None";
                else
                    return _allowedActionTime + " Seconds";
            }
            set
            {
                _allowedActionTime = value;
            }
        }

        /// <summary>
        /// A table type read as 0 is a tournament; any other value is treated as sit-and-go.
        /// </summary>
        public string GetTableType()
        {
            if (TableType.ToInt() == 0)
                return "Tournament";
            else
                return "Sit & Go";
        }

        /// <summary>
        /// Builds one row per non-empty '+'-separated share, pairing the next position name with
        /// that percentage of the pool, as name Place|amount. Tournament tables (type 0) use
        /// TournamentPrizePool, others PrizePool.
        /// </summary>
        public string[] GetPayoutStructure()
        {
            List<string> structure = new List<string>();
            string[] positions = Tools.GetNominalPositions();
            // Counts only non-empty shares, so a trailing '+' does not use up a position.
            int pos = 0;

            foreach (string result in PayoutStructure.Split('+'))
            {
                if (result.Length > 0)
                {
                    // Each share is a whole percentage: 50 of a pool read as 1000 gives 50 * 0.01
                    // * 1000 = 500, shown with no decimals.
                    if (TableType.ToInt() == 0)
                        structure.Add(positions[pos] + " Place|" + (TournamentPrizePool.ToInt() * (result.ToInt() * .01m)).ToString("N0")); //Rs cut to 0 decimal places

                    else
                        structure.Add(positions[pos] + " Place|" + (PrizePool.ToInt() * (result.ToInt() * .01m)).ToString("N0"));        //Rs cut to 0 decimal places

                    pos++;
                }
            }
            return structure.ToArray();
        }

        /// <summary>
        /// Each non-empty '+'-separated entry must have at least three '|'-separated parts, shown
        /// as first/second Ante: third, so 25|50|5 becomes 25/50 Ante: 5; an entry with fewer parts
        /// throws.
        /// </summary>
        public string[] GetBlindSchedule()
        {
            List<string> description = new List<string>();
            foreach (string result in this.BlindSchedule.Split('+'))
            {
                if (result.Length > 0)
                    description.Add(result.Split('|')[0] + "/" + result.Split('|')[1] + " Ante: " + result.Split('|')[2]);
            }
            return description.ToArray();
        }

        /// <summary>
        /// Packs the settings into one '~'-separated string, and the argument order is the field
        /// layout. The tournament form carries the extra tournament fields and no TableNumber,
        /// while the sit-and-go form ends with TableNumber and ReturnTime. ExtractNumbers strips
        /// display formatting from the decorated values; the turn time is sent as its number, 0
        /// for none.
        /// </summary>
        public string GetState(bool isTournament = false)
        {
            // Both forms share the first ten values in the same order. The tournament form adds
            // sixteen more for 26 in all, and the sit-and-go form adds two for 12.
            if (isTournament)
                return Tools.BuildStrip("~",
                                        EntryFee.ExtractNumbers(),
                                        RequiredPlayers.ExtractNumbers(),
                                        StartingChips.ExtractNumbers(),
                                        BlindRoundDuration.ExtractNumbers(),
                                        _allowedActionTime.ToInt().ToString(),
                                        Progressives,
                                        PassholdersOnly,
                                        TableTheme,
                                        BountyBonus,
                                        BountyCount,
                                        MaxPlayersPerTable,
                                        AutomaticSeating,
                                        FreezeoutAlertCount,
                                        MaxPlayers,
                                        FreeRollPayout,
                                        EliminationBonusReward,
                                        UseBonusRound,
                                        EnforceIPAddressRestriction,
                                        Rake,
                                        LowHandBonusReward,
                                        HighHandBonusReward,
                                        HideBounty,
                                        AnnounceLeadChanges,
                                        AdvertiseInitialSeconds,
                                        AdvertiseIntervalSeconds,
                                        ReturnTime);

            else
                return Tools.BuildStrip("~",
                                        EntryFee.ExtractNumbers(),
                                        RequiredPlayers.ExtractNumbers(),
                                        StartingChips.ExtractNumbers(),
                                        BlindRoundDuration.ExtractNumbers(),
                                        _allowedActionTime.ToInt().ToString(),
                                        Progressives,
                                        PassholdersOnly,
                                        TableTheme,
                                        BountyBonus,
                                        BountyCount,
                                        TableNumber,
                                        ReturnTime);
        }
    }
}
