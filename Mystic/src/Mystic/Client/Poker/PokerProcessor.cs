/*
 * Turns server packets for a poker table into calls on the table form held in Game. Each command_
 * method takes one PokerPacket, reads its fields through Params(), Params('~') or a '~' split of
 * Parameters, and passes them to a Game method; betting actions also add a chat line and play a
 * sound. Game is the state every form-facing handler shares, and ClearParent sets it to null, so
 * those handlers must not run after that. The iver and reqident handlers differ: they send a reply
 * packet through ConnectionManager.Instance.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using Mystic.Sockets;
using Mystic.Sockets.Interfaces;
using Mystic.Utility;

namespace Mystic.Client.Poker
{
    public class PokerProcessor : IPacketProcessor
    {

        /// <summary>
        /// Table form that nearly every handler forwards to; set by the owner before packets arrive
        /// and nulled by ClearParent.
        /// </summary>
        public formGameTable Game
        { get; set; }
      
        public string GameTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Drops the form reference, so handlers that touch Game would throw NullReferenceException
        /// if called afterwards.
        /// </summary>
        void IPacketProcessor.ClearParent()
        {
            this.Game = null;
        }    
  
        public PokerProcessor()
        {
        }

        /// <summary>
        /// Rewrites packet.Parameters in place before it reaches chat. Text with no '&lt;' or
        /// '&gt;' is left as is without the list lookup. Otherwise, if the lowercased Source (null
        /// counts as empty) is one of the listed names, the markup is kept; for any other source
        /// each '&lt;' becomes "&amp;lt;" and each '&gt;' becomes "&amp;gt;". For example
        /// "a&lt;b&gt;" from an unlisted source becomes "a&amp;lt;b&amp;gt;".
        /// </summary>
        private void ValidateMessage(PokerPacket packet)
        {
            int i = packet.Parameters.IndexOfAny("<>".ToCharArray());
            if (i != -1)
            {
                string[] trusted = new string[] { "mystic", "server", "hostuser", "pokah", "console", "seltatra", "admin", "news01", "ladder01" };
                if (trusted.Contains((packet.Source ?? string.Empty).ToLower()))
                    return;

                packet.Parameters = packet.Parameters.Replace("<", "&lt;");
                packet.Parameters = packet.Parameters.Replace(">", "&gt;");
            }
        }

        public void command_pkformat(PokerPacket packet)
        { 
            Game.ProcessGameFormat(packet.Params()); 
        }

        public void command_adduser(PokerPacket packet)
        { 
            Game.ProcessAddUser(packet.Params()); 
        }

        public void command_allin(PokerPacket packet)
        { 
            // The whole '~' split goes to ProcessAction with a fixed action label; the sound plays
            // after the table has been updated.
            Game.ProcessAction("ALL IN", packet.Parameters.Split(new char[]{'~'}));
            
            Global.PlaySound("allin.wav");
        }

        public void command_ani(PokerPacket packet)
        {
            // Only the "deal" animation is handled; any other first field is ignored.
            if (packet.Params('~')[0] == "deal")
            {
                Game.ProcessAnimateDeal();
            }
        }

        public void command_assign(PokerPacket packet)
        { 
            // The player number is stored globally before the visible positions are refreshed.
            Global.MyPlayerNumber = packet.Params()[0].ToInt();
            Game.ProcessVisiblePositions(0, true); 
        }

        public void command_autoup(PokerPacket packet)
        { 
            Game.ProcessAutoUpdate(); 
        }

        public void command_bal(PokerPacket packet)
        { 
            Game.ProcessBalance(packet.Params()); 
        }

        public void command_bb(PokerPacket packet)
        { 
            // Needs at least three '~' fields: the chat line uses field 0 and shows field 2 in
            // brackets; field 1 is not used here.
            Game.AddChatMessage(packet.Params('~')[0] + " posts Big Blind. [" + packet.Params('~')[2] + "]"); 
        }

        public void command_bet(PokerPacket packet)
        {
            Game.ProcessAction("Bet", packet.Parameters.Split(new char[]{'~'}));
            // Same field layout as the blinds: field 0 names the actor and field 2 is the amount,
            // so "p1~x~50" reads "p1 bets 50.".
            Game.AddChatMessage(packet.Params('~')[0] + " bets " + packet.Params('~')[2] + ".");

            Global.PlaySound("chipslide.wav");
        }

        public void command_boardstate(PokerPacket packet)
        { 
            Game.ProcessBoardState(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_btxalert(PokerPacket packet)
        { 
            Game.ProcessBountyAlert(packet.Params()); 
        }

        public void command_call(PokerPacket packet)
        {
            Game.ProcessAction("Call", packet.Parameters.Split(new char[]{'~'}));
            Game.AddChatMessage(packet.Params('~')[0] + " calls " + packet.Params('~')[2] + ".");

            Global.PlaySound("chipslide.wav");
        }

        public void command_chat(PokerPacket packet)
        { 
            // Chat is the only handler that escapes its text first, because Parameters goes into
            // the chat as a whole.
            ValidateMessage(packet);
            Game.AddChatMessage(packet.Parameters); 
        }

        public void command_chk(PokerPacket packet)
        {
            Game.ProcessAction("Check", packet.Parameters.Split(new char[]{'~'}));
            Game.AddChatMessage(packet.Params('~')[0] + " checks.");
            
            Global.PlaySound("check.wav");
        }

        public void command_clock(PokerPacket packet)
        {
            // With exactly one Params() entry the whole Parameters string is split on '~'. With
            // more, the first entry is split and the second is passed as an extra argument.
            if (packet.Params().Count == 1)
                Game.ProcessClock(packet.Parameters.Split(new char[]{'~'}));
            else
                Game.ProcessClock(packet.Params()[0].Split(new char[]{'~'}), packet.Params()[1]);
        }

        public void command_clockcolor(PokerPacket packet)
        {
            Game.pokerClock1.SetColor(packet.Params()[0].ToInt());
        }

        public void command_clockpause(PokerPacket packet)
        {
            // Same one-or-more branching as command_clock.
            if (packet.Params().Count == 1)
                Game.ProcessClockPause(packet.Parameters.Split(new char[]{'~'}));
            else
                Game.ProcessClockPause(packet.Params()[0].Split(new char[]{'~'}), packet.Params()[1]);
        }

        public void command_dchat(PokerPacket packet)
        {
            // Writes to the console only; nothing is shown at the table.
            Console.WriteLine(packet.Parameters);
        }

        public void command_dealcards(PokerPacket packet)
        { 
            Game.ProcessDealCards(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_elim(PokerPacket packet)
        { 
            Game.ProcessElimination(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_flop(PokerPacket packet)
        { 
            Game.ProcessFlop(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_fold(PokerPacket packet)
        {
            Game.ProcessAction("Fold", packet.Parameters.Split(new char[]{'~'}));
            Game.AddChatMessage(packet.Params('~')[0] + " folds.");
            
            Global.PlaySound("fold.wav");
        }

        public void command_hd(PokerPacket packet)
        {
            // An empty parameter string is ignored rather than indexed.
            if (packet.Parameters.Length > 0)
                Game.ProcessHandDescription(packet.Params()[0]);
        }

        public void command_hitd(PokerPacket packet)
        {
            Game.ActivateTournamentControls();
        }

        public void command_iver(PokerPacket packet)
        {
            // The table is reset before the version reply is built. The MYVER packet carries the
            // four parts of the executing assembly's version, then the runtime version and the OS
            // version string.
            Game.ProcessReset();

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            PokerPacket reply = new PokerPacket("MYVER", new string[]{ version.Major.ToString(), version.Minor.ToString(),
                version.Build.ToString(), version.Revision.ToString(), Environment.Version.ToString(), Environment.OSVersion.ToSafeString()});
            ConnectionManager.Instance.SendPacket(reply);
        }

        public void command_kill(PokerPacket packet)
        {
            Game.ProcessKill(packet.Params()[0]);
        }

        public void command_lvl(PokerPacket packet)
        {
            Game.ProcessLevelUpdate(packet.Params());
        }

        public void command_muckq(PokerPacket packet)
        {
            Game.ProcessMuckQuery();
        }

        public void command_newgame(PokerPacket packet)
        { 
            Game.ProcessStartNewGame(); 
        }

        public void command_newhand(PokerPacket packet)
        { 
            Game.ProcessStartNewHand(); 
        }

        public void command_news(PokerPacket packet)
        { 
            Game.ProcessNews(packet.Parameters.Split(new char[]{'~'}));
        }

        public void command_ppayout(PokerPacket packet)
        { 
            Game.HandlePotPayout(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_popup(PokerPacket packet)
        { 
            Game.ProcessPopup(packet.Params()); 
        }

        public void command_preact(PokerPacket packet)
        { 
            Game.ProcessPrePlayActions(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_preclr(PokerPacket packet)
        { 
            Game.ProcessPrePlayClear(); 
        }

        public void command_preseat(PokerPacket packet)
        {
            // Any other field count is ignored, so a malformed preseat packet changes nothing.
            if (packet.Params().Count == 3)
            {
                Game.UpdatePlayerFrame(packet.Params()[0], packet.Params()[1], packet.Params()[2]);
            }
        }

        public void command_ps(PokerPacket packet)
        { 
            // ps, psc and pscx1 share one parser and differ only in the two flags: (false,false),
            // (true,false) and (true,true).
            Game.ProcessPlayerState(packet.Parameters.Split(new char[]{'~'}), false, false); 
        }

        public void command_psc(PokerPacket packet)
        { 
            Game.ProcessPlayerState(packet.Parameters.Split(new char[]{'~'}), true, false); 
        }

        public void command_pscx1(PokerPacket packet)
        { 
            Game.ProcessPlayerState(packet.Parameters.Split(new char[]{'~'}), true, true); 
        }

        public void command_raise(PokerPacket packet)
        {
            Game.ProcessAction("Raise", packet.Parameters.Split(new char[]{'~'}));
            Game.AddChatMessage(packet.Params('~')[0] + " raises to " + packet.Params('~')[2] + ".");
            
            Global.PlaySound("raise.wav");
        }

        public void command_reg(PokerPacket packet)
        {     
            // The second argument is false here and true in command_regx. When a second field is
            // present, ToBooleanOneZero turns it into the last argument; otherwise that argument
            // is true.
            if (packet.Params().Count() > 1)
                Game.ProcessRegistration(packet.Params()[0].Split(new char[] { '~' }), false, packet.Params()[1].ToBooleanOneZero()); 
            else
                Game.ProcessRegistration(packet.Params()[0].Split(new char[] { '~' }), false, true);
        }

        public void command_regx(PokerPacket packet)
        { 
            Game.ProcessRegistration(packet.Parameters.Split(new char[]{'~'}), true, true); 
        }

        public void command_reqident(PokerPacket packet)
        {
            Console.WriteLine("### Logging In...");
            // Login reply: user name, two literal "true" fields, then the current table.
            PokerPacket reply = new PokerPacket("MYIDENT", new string[]{Global.UserName, "true", "true", Global.Table});
            ConnectionManager.Instance.SendPacket(reply);
        }

        public void command_removeuser(PokerPacket packet)
        { 
            Game.ProcessRemoveUser(packet.Params()); 
        }

        public void command_reqdata(PokerPacket packet)
        { 
            Game.ProcessPlayerProfile(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_reset(PokerPacket packet)
        { 
            Game.ProcessReset(); 
        }

        public void command_river(PokerPacket packet)
        { 
            Game.ProcessRiver(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_sbits(PokerPacket packet)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text, while command_vbits
            // parses through ToInt.
            int visibleBits = Convert.ToInt32(packet.Params()[0]);
            Game.SetSeatMes(visibleBits);
        }

        public void command_sboff(PokerPacket packet)
        {
            Game.SetNoSeatingAvailable();
        }

        public void command_sdrs(PokerPacket packet)
        {
        }

        public void command_sb(PokerPacket packet)
        { 
            Game.AddChatMessage(packet.Params('~')[0] + " posts Small Blind. [" + packet.Params('~')[2] + "]"); 
        }

        public void command_svsnd(PokerPacket packet)
        { 
            // The server names the sound file to play.
            Global.PlaySound(packet.Params()[0]); 
        }

        public void command_svspeak(PokerPacket packet)
        {
            Game.ProcessServerMessage(packet.Params());
        }

        public void command_swp(PokerPacket packet)
        { 
            Game.ProcessSweep(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_synccomplete(PokerPacket packet)
        { 
            Game.ProcessSyncComplete();
        }

        public void command_tconfig(PokerPacket packet)
        {
            Game.ProcessTableConfiguration(packet.Parameters.Split(new char[]{'~'}));
        }

        public void command_toon(PokerPacket packet)
        { 
            Game.ProcessToons(packet.Params()); 
        }

        public void command_toxpstate(PokerPacket packet)
        { 
            Game.ProcessTournamentPlayerState(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_toxstate(PokerPacket packet)
        { 
            Game.ProcessTournamentState(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_ts(PokerPacket packet)
        { 
            Game.ProcessTableState(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_turn(PokerPacket packet)
        { 
            Game.ProcessTurn(packet.Parameters.Split(new char[]{'~'})); 
        }

        public void command_users(PokerPacket packet)
        {  
            Game.ProcessUserList(packet.Parameters.PacketSplit());
        }

        public void command_winner(PokerPacket packet)
        { 
            Game.ProcessWinner(packet.Params()[0].ToInt());
        }

        public void command_vbits(PokerPacket packet)
        {
            int visibleBits = packet.Params()[0].ToInt();
            // Unlike command_assign, this call passes the server's bit value with a false flag.
            Game.ProcessVisiblePositions(visibleBits, false);
        }

        public void command_warn(PokerPacket packet)
        {
            Global.PlaySound("warning.wav");
            // Reads the seconds from field 1 of the '~' split; the warning sound plays before the
            // chat line.
            Game.AddChatMessage("*** You have " + packet.Params('~')[1] + " seconds remaining to take your turn!");
        }

        public void command_yachieve(PokerPacket packet)
        { 
            Game.ProcessMyAchievement(packet.Parameters.Split(new char[]{'~'})); 
        }
    
        public void command_yturn(PokerPacket packet)
        { 
            Game.ProcessLocalTurn(packet.Parameters.Split(new char[]{'~'})); 
        }
    }
}
