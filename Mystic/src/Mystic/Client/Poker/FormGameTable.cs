/*
 * Runs the poker table window. The connection's packet processor calls the internal Process
 * methods with fields already split from server messages, and user actions go back to the server
 * as PokerPacket sends through ConnectionManager. The constructor runs InitializeComponent, then
 * InitializeForm (hooks events and fills the seat, chip and board dictionaries), then restores the
 * saved position and connects, so handlers are in place before any packet arrives. Server seat
 * numbers become on-screen frames through Global.GetViewPosition. Popups all go through
 * DisplayMessage, which records them in _messageForms so the connection handlers can close them
 * together.
 */
using AxvcSLIDERCTL;
using Mystic.Client.Poker.Controls;
using Mystic.Client.Poker.Data;
using Mystic.UICommon;
using Mystic.Utility;
using MysticArt;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Mystic.Client.Poker
{
    public partial class formGameTable : Form
    {
        #region Members

        /// <summary>
        /// Built in InitializeForm; its updater flag can end that setup early, and
        /// ProcessAutoUpdate later shows it modally.
        /// </summary>
        private formAutoUpdate _autoUpdate = null;
        /// <summary>
        /// Player frames keyed 1 to 8 by view position, the value Global.GetViewPosition returns,
        /// not by server seat number.
        /// </summary>
        private Dictionary<int, PlayerFrame> _playerFrames = new Dictionary<int, PlayerFrame>();
        /// <summary>
        /// Chip stacks keyed 1 to 8 in the same view positions as _playerFrames, so one key finds a
        /// seat's frame and its bet.
        /// </summary>
        private Dictionary<int, Chips> _chipStacks = new Dictionary<int, Chips>();
        /// <summary>
        /// Board card boxes keyed 1 to 5 in deal order: 1 to 3 flop, 4 turn, 5 river.
        /// </summary>
        private Dictionary<int, PictureBox> _board = new Dictionary<int, PictureBox>();
        /// <summary>
        /// Every popup DisplayMessage has shown; the connect, disconnect and socket-error handlers
        /// close them all and clear the list.
        /// </summary>
        private List<formMessage> _messageForms = new List<formMessage>();
        /// <summary>
        /// Created with the table but shown only when AddChatMessage first receives a message.
        /// </summary>
        private formChat _chatForm = new formChat();
        /// <summary>
        /// Last hidden-seat mask given to ProcessVisiblePositions, reused when it is called again
        /// with a zero mask and assignSeat set.
        /// </summary>
        private int _visiblePositions;

        #endregion

        #region Constructor

        /// <summary>
        /// Call order matters: the designer controls must exist before InitializeForm indexes them,
        /// and the connect at the end needs the connection events already hooked.
        /// </summary>
        public formGameTable()
        {
            InitializeComponent();
            InitializeForm();

            // A missing or unreadable saved position is ignored and the form keeps its default
            // placement.
            try
            {
                // Without a manual start position the saved location is not used.
                this.StartPosition = FormStartPosition.Manual;
                // Top and Left are taken from the last FormClosing, which saves them only when the
                // window was not minimized.
                this.Top = Properties.Settings.Default.Top;
                this.Left = Properties.Settings.Default.Left;

                // A saved position from a screen that is now gone or smaller would put the window
                // out of reach, so it falls back to the top-left corner.
                if (!IsOnScreen(this))
                {
                    this.Top = 0;
                    this.Left = 0;
                }
            }
            catch (Exception)
            {                
            }

            // Connecting after InitializeForm means the Connected, Disconnected and
            // SocketException handlers are already subscribed when the attempt reports back.
            ConnectionManager.Instance.tcp.ConnectToIP(Global.DestinationIP, Global.GamePort);
            // This connecting notice is added to _messageForms, so formGameTable_Connected or
            // formGameTable_SocketException closes it along with any other popup.
            DisplayMessage(new WindowMessage("Connecting to Mystic Island Poker Server...", false, 0, false, 0, "squares", null));
        }

        /// <summary>
        /// True only when the whole window rectangle lies inside one screen's working area; a
        /// window spanning two monitors or partly under the taskbar counts as off screen.
        /// </summary>
        bool IsOnScreen(Form form)
        {
            Screen[] screens = Screen.AllScreens;
            foreach (Screen screen in screens)
            {
                // Built from the form's current bounds, so the test must run after Top and Left
                // are assigned.
                Rectangle formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);

                // Contains on a Rectangle needs the whole rectangle inside: a 1024x680 form at
                // (1500, 0) on a 1920-wide working area reaches x = 2524 and fails.
                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Hooks every event the table depends on, after first building the index dictionaries that
        /// the hookups read.
        /// </summary>
        private void InitializeForm()
        {
            _autoUpdate = new formAutoUpdate();

            // When the updater is about to install, nothing is indexed or hooked, so the
            // dictionaries stay empty.
            if (_autoUpdate.autoUpdater.ClosingForInstall)
            {
                return;
            }

            // Must come before the loops below, which look up _playerFrames and _chipStacks by key
            // 1 to 8.
            PopulateControlIndexes();

            ConnectionManager.Instance.tcp.SocketInformation += new Sockets.TCP.SocketInformationHandler(tcp_SocketInformation);

            // Registers this form as the target the packet processor calls with incoming game
            // messages.
            ConnectionManager.Instance.PacketProcessor.Game = this;
            ConnectionManager.Instance.Disconnected += new EventHandler(formGameTable_Disconnected);
            ConnectionManager.Instance.Connected += new EventHandler(formGameTable_Connected);
            ConnectionManager.Instance.SocketException += new EventHandler(formGameTable_SocketException);

            playerActionPanel.ClosePanel += new EventHandler(playerActionPanel_ClosePanel);
            playerActionPanel.Fold += new EventHandler(playerActionPanel_Fold);

            // Only view position 1 offers the show-cards request; it answers the prompt that
            // ProcessMuckQuery raises on playerFrame1.
            _playerFrames[1].RequestNoMuck += new EventHandler(formGameTable_RequestNoMuck);

            // Covers keys 1 to 8, the same keys PopulateControlIndexes added.
            for (int i = 1; i < 9; i++)
            {
                // Every frame shares one handler, which tells the seats apart by the sender's
                // Index.
                _playerFrames[i].RequestSeat += new EventHandler(formGameTable_RequestSeat);

                // Each Chips control asks to be shown or hidden through these events instead of
                // setting its own Visible.
                _chipStacks[i].HideStack += new EventHandler(formGameTable_HideStack);
                _chipStacks[i].ShowStack += new EventHandler(formGameTable_ShowStack);

                // The pot stack uses the same show and hide handlers as the player stacks.
                TableChipStack.HideStack += new EventHandler(formGameTable_HideStack);
                TableChipStack.ShowStack += new EventHandler(formGameTable_ShowStack);
            }
        }

        /// <summary>
        /// Clears the hand helper text as soon as the local player folds.
        /// </summary>
        void playerActionPanel_Fold(object sender, EventArgs e)
        {
            labelHandDescription.Text = "";
            labelHandDescription.Visible = false;
        }

        /// <summary>
        /// Sends an ACT packet whose only field is SHOW.
        /// </summary>
        void formGameTable_RequestNoMuck(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("ACT", new string[] { "SHOW" }));
        }

        /// <summary>
        /// Raises the form font by one unit, keeping the current family; child controls that do not
        /// set their own font follow it.
        /// </summary>
        private void IncreaseFontSize()
        {
            this.Font = new Font(this.Font.FontFamily, this.Font.Size + 1);
        }

        /// <summary>
        /// Closes every popup before reporting the lost connection, so no stale notice covers the
        /// final message.
        /// </summary>
        void formGameTable_Disconnected(object sender, EventArgs e)
        {
            if (_messageForms.Count > 0)
            {
                foreach (formMessage fm in _messageForms)
                {
                    fm.Close();
                }

                _messageForms.Clear();
                // Repaints at once so the closed popups do not leave marks behind the next
                // message.
                this.Refresh();
            }

            // The closing action given here is KillMe, which runs through DisplayMessage's
            // completion handler when this message finishes.
            DisplayMessage(new WindowMessage("You were disconnected from the table.  The table will now close.",
                false,
                5,
                false,
                0,
                "warning",
                () => KillMe(),
                false,
                null,
                null,
                100d,
                "alert2.wav"));
        }      

        /// <summary>
        /// Same cleanup as a disconnect, but reports that the server could not be reached; the
        /// closing action again runs KillMe.
        /// </summary>
        void formGameTable_SocketException(object sender, EventArgs e)
        {
            if (_messageForms.Count > 0)
            {
                foreach (formMessage fm in _messageForms)
                {
                    fm.Close();
                }

                _messageForms.Clear();
                this.Refresh();
            }

            // Sleep(0) gives up the rest of this thread's time slice before the next popup is
            // built.
            Thread.Sleep(0);

            DisplayMessage(new WindowMessage("Unable to connect to Poker Server.  The table will now close.",
               false,
               4,
               false,
               0,
               "warning",
               () => KillMe(),
               false,
               null,
               null,
               100d,            
                "alert2.wav"));
        }

        /// <summary>
        /// A successful connection only clears popups, such as the connecting notice shown by the
        /// constructor.
        /// </summary>
        void formGameTable_Connected(object sender, EventArgs e)
        {
            if (_messageForms.Count > 0)
            {
                foreach (formMessage fm in _messageForms)
                {
                    fm.Close();
                }

                _messageForms.Clear();
                this.Refresh();
            }
        }

        /// <summary>
        /// Sends the sender frame's own Index, its view position, as the requested seat number.
        /// </summary>
        void formGameTable_RequestSeat(object sender, EventArgs e)
        {
            ConnectionManager.Instance.SendPacket(new PokerPacket("RQSEAT", new string[] { ((PlayerFrame)sender).Index.ToString() }));
        }

        /// <summary>
        /// Sender must be a Chips control; any other sender makes the cast throw
        /// InvalidCastException.
        /// </summary>
        void formGameTable_ShowStack(object sender, EventArgs e)
        {
            ((Chips)sender).Visible = true;
        }

        void formGameTable_HideStack(object sender, EventArgs e)
        {
            ((Chips)sender).Visible = false;
        }

        /// <summary>
        /// Hides the action panel and clears its state; ProcessTableState also calls this when the
        /// turn is not the local player's.
        /// </summary>
        void playerActionPanel_ClosePanel(object sender, EventArgs e)
        {
            playerActionPanel.Visible = false;
            playerActionPanel.Reset();
        }

        /// <summary>
        /// Fills the three dictionaries from the designer fields; each Add throws on a duplicate
        /// key, so this runs once per form.
        /// </summary>
        private void PopulateControlIndexes()
        {
            _playerFrames.Add(1, playerFrame1);
            _playerFrames.Add(2, playerFrame2);
            _playerFrames.Add(3, playerFrame3);
            _playerFrames.Add(4, playerFrame4);
            _playerFrames.Add(5, playerFrame5);
            _playerFrames.Add(6, playerFrame6);
            _playerFrames.Add(7, playerFrame7);
            _playerFrames.Add(8, playerFrame8);

            _chipStacks.Add(1, chipStack1);
            _chipStacks.Add(2, chipStack2);
            _chipStacks.Add(3, chipStack3);
            _chipStacks.Add(4, chipStack4);
            _chipStacks.Add(5, chipStack5);
            _chipStacks.Add(6, chipStack6);
            _chipStacks.Add(7, chipStack7);
            _chipStacks.Add(8, chipStack8);

            _board.Add(1, pictureBoxBoard1);
            _board.Add(2, pictureBoxBoard2);
            _board.Add(3, pictureBoxBoard3);
            _board.Add(4, pictureBoxBoard4);
            _board.Add(5, pictureBoxBoard5);
        }

        /// <summary>
        /// The first message shows the chat window owned by this form; the InitialShowing flag
        /// stops a later message from reopening it.
        /// </summary>
        public void AddChatMessage(string message)
        {
            if (!_chatForm.InitialShowing)
            {
                _chatForm.InitialShowing = true;
                _chatForm.Show(this);
            }

            _chatForm.AddMessage(message);
        }
        #endregion

        #region Private Methods

        void tcp_SocketInformation(string message)
        {
        }

        /// <summary>
        /// Only the name is stored; a non-numeric position falls back to seat 1 before mapping to a
        /// view position.
        /// </summary>
        internal void UpdatePlayerFrame(string position, string name, string type)
        {
            _playerFrames[Global.GetViewPosition(position.ToInt(1))].PlayerName = name;
        }

        /// <summary>
        /// Marks frames as open seats straight from the mask, by view index and not through
        /// GetViewPosition: 0x82 makes frames 2 and 8 EmptySeat and clears the rest.
        /// </summary>
        internal void SetSeatMes(int visibleBits)
        {
            _playerFrames[1].EmptySeat = Convert.ToBoolean(visibleBits & 0x01);
            _playerFrames[2].EmptySeat = Convert.ToBoolean(visibleBits & 0x02);
            _playerFrames[3].EmptySeat = Convert.ToBoolean(visibleBits & 0x04);
            _playerFrames[4].EmptySeat = Convert.ToBoolean(visibleBits & 0x08);
            _playerFrames[5].EmptySeat = Convert.ToBoolean(visibleBits & 0x010);
            _playerFrames[6].EmptySeat = Convert.ToBoolean(visibleBits & 0x020);
            _playerFrames[7].EmptySeat = Convert.ToBoolean(visibleBits & 0x040);
            _playerFrames[8].EmptySeat = Convert.ToBoolean(visibleBits & 0x080);
        }

        /// <summary>
        /// Clears EmptySeat on all eight frames, so no frame offers a seat.
        /// </summary>
        internal void SetNoSeatingAvailable()
        {
            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                ka.Value.EmptySeat = false;
            }
        }

        internal void ProcessToons(List<string> list)
        {

        }

        /// <summary>
        /// Shows the poker clock panel at the top-left the first time a game starts, then clears
        /// the table.
        /// </summary>
        internal void ProcessStartNewGame()
        {
            if (!panelPokerClock.Visible)
            {
                panelPokerClock.Location = new Point(0, 0);
                panelPokerClock.Visible = true;
            }

            ResetScreen();

            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                PlayerFrame pf = ka.Value;
            }
        }

        /// <summary>
        /// Clears every frame, board card, bet stack, the action panel and the hand helper; the pot
        /// stack and the user list are left as they are.
        /// </summary>
        private void ResetScreen()
        {
            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                ka.Value.Reset();
            }

            foreach (KeyValuePair<int, PictureBox> ka in _board)
            {
                ka.Value.Image = null;
            }

            foreach (KeyValuePair<int, Chips> ka in _chipStacks)
            {
                ka.Value.Visible = false;
            }

            playerActionPanel.Visible = false;
            playerActionPanel.Reset();
            labelHandDescription.Text = "";
            labelHandDescription.Visible = false;
        }

        /// <summary>
        /// Applies turn, dealer and pot from one table-state message.
        /// </summary>
        internal void ProcessTableState(string[] tableStateItems)
        {
            GameState gameState = new GameState(tableStateItems);

            // A turn of -1 means no player is to act, so every turn highlight goes off and the
            // action panel closes.
            if (gameState.Turn == -1)
            {
                for (int i = 1; i < 9; i++)
                {
                    _playerFrames[i].IsActiveTurn = false;
                }
                
                playerActionPanel_ClosePanel(this, null);
            }
            else
            {
                // The action panel is closed whenever the turn belongs to another player, leaving
                // it open only for the local player.
                if (gameState.Turn != Global.MyPlayerNumber)
                {
                    playerActionPanel_ClosePanel(this, null);
                }

                // Turn and Dealer are server seat numbers and must be mapped to a view position
                // before indexing the frames.
                _playerFrames[Global.GetViewPosition(gameState.Turn)].IsActiveTurn = true;
                _playerFrames[Global.GetViewPosition(gameState.Dealer)].IsDealer = true;

                // Compares raw seat numbers, then maps: with Turn = 3 and Dealer = 5, seat 3 keeps
                // the turn flag, seat 5 keeps the dealer flag, and the other seats lose theirs.
                for (int i = 1; i < 9; i++)
                {
                    if(i != gameState.Turn)
                        _playerFrames[Global.GetViewPosition(i)].IsActiveTurn = false;

                    if (i != gameState.Dealer)
                        _playerFrames[Global.GetViewPosition(i)].IsDealer = false;
                }
            }


            // decimal.Parse throws on an empty or non-numeric pot size, unlike the ToInt helpers
            // used elsewhere, which fall back to a default.
            TableChipStack.Value = decimal.Parse(gameState.PotSize);
        }

        /// <summary>
        /// Copies one player's state into the frame and chip stack for that seat; hole cards are
        /// drawn only when displayCards is set.
        /// </summary>
        internal void ProcessPlayerState(string[] playerStateItems, bool displayCards = false, bool noAnimation = false)
        {
            try
            {
                PlayerState playerState = new PlayerState(playerStateItems);
                // Frame and chip stack are looked up through the same mapped view position, so a
                // seat's name and its bet stay together.
                PlayerFrame pf = _playerFrames[Global.GetViewPosition(playerState.Position)];
                pf.IsFolded = playerState.IsFolded;
                pf.PlayerName = playerState.PlayerName;
                pf.IsAllIn = playerState.IsAllIn;
                pf.ChipCount = playerState.Chips;
                pf.LastAction = playerState.LastAction;
                pf.PlayerBits = playerState.PlayerBits;

                Chips chipStack = _chipStacks[Global.GetViewPosition(playerState.Position)];
                // ChipsInPlay is the player's current bet, shown in the seat's chip stack; a
                // non-numeric value throws here.
                chipStack.Value = decimal.Parse(playerState.ChipsInPlay);

                if (displayCards)
                {
                    // Omaha passes four hole cards, the other format two; noAnimation goes through
                    // to the frame.
                    if (Global.OmahaFormat)
                        pf.SetHoleCards(playerState.HoleCard1, playerState.HoleCard2, playerState.HoleCard3, playerState.HoleCard4, noAnimation);
                    else
                    pf.SetHoleCards(playerState.HoleCard1, playerState.HoleCard2, noAnimation);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Acts only when the turn belongs to the local player.
        /// </summary>
        internal void ProcessLocalTurn(string[] p)
        {
            LocalTurnSettings lts = new LocalTurnSettings(p);

            if (lts.Turn != Global.MyPlayerNumber) 
                return;

            Global.PlaySound("turn.wav");

            // The pre-play panel gives way to the action panel; its selected action and action set
            // go to ActivateTurn.
            prePlayPanel.Visible = false;

            // ActivateTurn's boolean result decides whether the action panel shows at all.
            playerActionPanel.Visible = playerActionPanel.ActivateTurn(lts, prePlayPanel.GetSelectedAction(), prePlayPanel.Actions);
        }

        /// <summary>
        /// Fills board boxes from position 1 in order, skipping empty strings without advancing:
        /// ["", "12", "", "30"] fills boxes 1 and 2; more than five non-empty cards throws, since
        /// _board holds keys 1 to 5.
        /// </summary>
        private void UpdateBoard(string[] cards)
        {
            int boardPosition = 1;

            foreach (string card in cards)
            {
                if (card.Length == 0)
                {
                    continue;
                }

                // An unparsable card string becomes -1 before it reaches GetCard.
                _board[boardPosition].Image = Global.GetCard(card.ToInt(-1));
                boardPosition += 1;
            }
        }

        /// <summary>
        /// Reveals flop with animation
        /// </summary>
        internal void ProcessFlop(string[] flopCardData)
        {
            RevealFlopWithAnimation(flopCardData);
        }

        internal void ProcessTurn(string[] turnCardData)
        {
            RevealTurnWithAnimation(turnCardData);
        }

        internal void ProcessRiver(string[] riverCardData)
        {
            RevealRiverWithAnimation(riverCardData);
        }

        /// <summary>
        /// Moves the round's bets into the pot: parameters[1] is the new pot total, every seat's
        /// bet goes to zero and last actions clear.
        /// </summary>
        internal void ProcessSweep(string[] parameters)
        {
            decimal potSize = parameters[0].ToInt(0);

            if (potSize > 0)
            {
            }

            // Parsed with decimal.Parse, so a missing or non-numeric pot value throws.
            TableChipStack.Value = decimal.Parse(parameters[1]);

            foreach (KeyValuePair<int, Chips> ka in _chipStacks)
            {
                ka.Value.Value = 0;
            }

            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                ka.Value.IsActiveTurn = false;
                ka.Value.LastAction = "";
            }

            prePlayPanel.Reset();
            prePlayPanel.Visible = false;
        }

        /// <summary>
        /// Shows the local player's own hole cards; cards[0] is skipped and the cards start at
        /// index 1.
        /// </summary>
        internal void ProcessDealCards(string[] cards)
        {
            PlayerFrame playerFrame = _playerFrames[Global.GetViewPosition(Global.MyPlayerNumber)];

            if (Global.OmahaFormat)
                playerFrame.SetHoleCards(cards[1], cards[2], cards[3], cards[4]);
            else
            playerFrame.SetHoleCards(cards[1], cards[2]);
        }

        /// <summary>
        /// Hides frames whose seat bit is set and shows the rest; a zero mask with assignSeat set
        /// reuses the previous mask instead of showing every seat.
        /// </summary>
        internal void ProcessVisiblePositions(int visibleBits = 0, bool assignSeat = false)
        {
            if (visibleBits == 0 && assignSeat)
            {
                visibleBits = _visiblePositions;
            }

            // Stored even when zero, so the next reuse gets whatever mask was last applied.
            _visiblePositions = visibleBits;

            // Maps through GetViewPosition, unlike SetSeatMes: mask 0x05 hides seats 1 and 3 and
            // shows seats 2 and 4 to 8.
            _playerFrames[Global.GetViewPosition(1)].Visible = !Convert.ToBoolean(visibleBits & 0x01);
            _playerFrames[Global.GetViewPosition(2)].Visible = !Convert.ToBoolean(visibleBits & 0x02);
            _playerFrames[Global.GetViewPosition(3)].Visible = !Convert.ToBoolean(visibleBits & 0x04);
            _playerFrames[Global.GetViewPosition(4)].Visible = !Convert.ToBoolean(visibleBits & 0x08);
            _playerFrames[Global.GetViewPosition(5)].Visible = !Convert.ToBoolean(visibleBits & 0x010);
            _playerFrames[Global.GetViewPosition(6)].Visible = !Convert.ToBoolean(visibleBits & 0x020);
            _playerFrames[Global.GetViewPosition(7)].Visible = !Convert.ToBoolean(visibleBits & 0x040);
            _playerFrames[Global.GetViewPosition(8)].Visible = !Convert.ToBoolean(visibleBits & 0x080);
        }

        /// <summary>
        /// actionData[1] is the acting seat; a position of 0 or a non-numeric value shows nothing.
        /// </summary>
        internal void ProcessAction(string actionDescription, string[] actionData)
        {
            int playerPosition = actionData[1].ToInt(0);

            if (playerPosition > 0)
            {
                _playerFrames[Global.GetViewPosition(playerPosition)].DisplayAction(actionDescription, 1);
            }
        }

        /// <summary>
        /// Any low cards mean an Omaha split pot, shown with both the winning and the low hand;
        /// otherwise only the winning hand is shown.
        /// </summary>
        internal void HandlePotPayout(string[] payoutData)
        {
            PotPayoutData ppd = new PotPayoutData(payoutData);

            if (ppd.LowCards.Count > 0)
                DisplayOmahaWinInfo(ppd.WinningCards.ToArray(), ppd.LowCards.ToArray(), ppd.PayoutAmount.ToDecimal(), ppd.Position);
            else
                DisplayWinInfo(ppd.WinningCards.ToArray(), ppd.PayoutAmount.ToDecimal(), ppd.Position);

            // The payout text also goes to chat, which opens the chat window if it was not yet
            // shown.
            AddChatMessage(ppd.PayoutMessage);
        }

        /// <summary>
        /// Clears per-hand state (actions, folds, turn, board, bets, hand helper) but keeps names,
        /// chip counts and the pot stack.
        /// </summary>
        internal void ProcessStartNewHand()
        {
            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                PlayerFrame pf = ka.Value;
                pf.LastAction = "";
                pf.IsFolded = false;
                pf.IsActiveTurn = false;
            }

            foreach (KeyValuePair<int, PictureBox> ka in _board)
            {
                ka.Value.Image = null;
            }

            foreach (KeyValuePair<int, Chips> ka in _chipStacks)
            {
                ka.Value.Value = 0;
            }

            labelHandDescription.Text = "";
            labelHandDescription.Visible = false;
        }

        /// <summary>
        /// Reveals the river with animation
        /// </summary>
        /// <param name="cards"></param>
        private void RevealRiverWithAnimation(string[] cards)
        {
            // When minimized the card is set at once, without the roll animation or its sleep.
            if (WindowState == FormWindowState.Minimized)
            {
                // cards[4] is the fifth board card; an unparsable value becomes 0 before GetCard.
                _board[5].Image = Global.GetCard(cards[4].ToInt(0));
            }
            else
            {
                // The card is rolled out, swapped to a card back, rolled in, held 200 ms, then
                // turned to its face the same way; the sleep blocks the UI thread.
                Common.Animate(pictureBoxBoard5, Common.Effect.Roll, 1, 180);
                _board[5].Image = Global.GetCardBack();
                Common.Animate(pictureBoxBoard5, Common.Effect.Roll, 100, 180);
                Global.PlaySound("flick.wav");
                // Refresh paints the card back before the sleep, since no messages are pumped
                // while the thread sleeps.
                Refresh();
                Thread.Sleep(200);
                Common.Animate(pictureBoxBoard5, Common.Effect.Roll, 1, 180);
                _board[5].Image = Global.GetCard(cards[4].ToInt(0));
                Common.Animate(pictureBoxBoard5, Common.Effect.Roll, 100, 180);
            }
        }

        /// <summary>
        /// Reveals the turn with animation
        /// </summary>
        /// <param name="cards"></param>
        private void RevealTurnWithAnimation(string[] cards)
        {
            // Same sequence as the river, for box 4 with cards[3].
            if (WindowState == FormWindowState.Minimized)
            {
                _board[4].Image = Global.GetCard(cards[3].ToInt(0));
            }
            else
            {
                Common.Animate(pictureBoxBoard4, Common.Effect.Roll, 1, 180);
                _board[4].Image = Global.GetCardBack();
                Common.Animate(pictureBoxBoard4, Common.Effect.Roll, 100, 180);
                Global.PlaySound("flick.wav");
                Refresh();
                Thread.Sleep(200);
                Common.Animate(pictureBoxBoard4, Common.Effect.Roll, 1, 180);
                _board[4].Image = Global.GetCard(cards[3].ToInt(0));
                Common.Animate(pictureBoxBoard4, Common.Effect.Roll, 100, 180);
            }
        }

        /// <summary>
        /// Animates all three flop boxes together, with a 300 ms hold on the backs before
        /// UpdateBoard places the faces.
        /// </summary>
        private void RevealFlopWithAnimation(string[] cards)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                // Minimized windows skip the animation; UpdateBoard still fills boxes in order
                // from 1.
                UpdateBoard(cards);
            }
            else
            {
                Common.Animate(pictureBoxBoard1, Common.Effect.Roll, 1, 180);
                Common.Animate(pictureBoxBoard2, Common.Effect.Roll, 1, 180);
                Common.Animate(pictureBoxBoard3, Common.Effect.Roll, 1, 180);

                for (int i = 1; i < 4; i++)
                {
                    _board[i].Image = Global.GetCardBack();
                }

                Common.Animate(pictureBoxBoard1, Common.Effect.Roll, 100, 180);
                Global.PlaySound("flick.wav");
                Common.Animate(pictureBoxBoard2, Common.Effect.Roll, 100, 180);
                Global.PlaySound("flick.wav");
                Common.Animate(pictureBoxBoard3, Common.Effect.Roll, 100, 180);
                Global.PlaySound("flick.wav");
                Refresh();
                Thread.Sleep(300);
                Common.Animate(pictureBoxBoard1, Common.Effect.Roll, 1, 180);
                Common.Animate(pictureBoxBoard2, Common.Effect.Roll, 1, 180);
                Common.Animate(pictureBoxBoard3, Common.Effect.Roll, 1, 180);

                // UpdateBoard fills from box 1 and skips empty entries, so the three flop cards
                // must be the first non-empty items in the array.
                UpdateBoard(cards);

                Common.Animate(pictureBoxBoard1, Common.Effect.Roll, 100, 180);
                Common.Animate(pictureBoxBoard2, Common.Effect.Roll, 100, 180);
                Common.Animate(pictureBoxBoard3, Common.Effect.Roll, 100, 180);
            }
        }

        /// <summary>
        /// Clears the table, the user list and the local seat number; with MyPlayerNumber at 0,
        /// ProcessTableState treats any seat's turn as someone else's.
        /// </summary>
        internal void ProcessReset()
        {
            ResetScreen();
            listViewUsers.Items.Clear();
            Global.MyPlayerNumber = 0;
        }

        /// <summary>
        /// Slides the card-back image from its resting place to the centre of playerFrame1; for a
        /// frame at (385, 435) sized 235x131 the target is (502, 500).
        /// </summary>
        internal void ProcessAnimateDeal()
        {
            AnimationData ad;

            // The start position is captured so the completion callback can put the card back for
            // the next deal.
            int left = aniCard.Left;
            int top = aniCard.Top;

            aniCard.Image = Global.GetCardBack();

            // The flick sound is passed only when the EnableSound setting is on; otherwise null is
            // passed.
            ad = new AnimationData(aniCard, aniCard.Location, new Point(playerFrame1.Location.X + playerFrame1.Size.Width / 2, playerFrame1.Location.Y + playerFrame1.Size.Height / 2), 10,
                Properties.Settings.Default.EnableSound ? "flick.wav" : null,
    () => ResetCard(left, top));

            Common.ExecuteAnimation(this, ad);
        }

        /// <summary>
        /// Animation completion callback: hides the card and returns it to where it started.
        /// </summary>
        void ResetCard(int left, int top)
        {
            aniCard.Visible = false;
            aniCard.Location = new Point(left, top);
        }

        /// <summary>
        /// A non-numeric seat falls back to seat 1 before mapping to a view position.
        /// </summary>
        internal void ProcessElimination(string[] parameters)
        {
            _playerFrames[Global.GetViewPosition(parameters[0].ToInt(1))].Eliminate();
        }

        /// <summary>
        /// Pumps pending window messages and pauses briefly before closing, letting the popup that
        /// called it finish first.
        /// </summary>
        internal void KillMe()
        {
            Application.DoEvents();
            Thread.Sleep(100);
            Close();
        }

        /// <summary>
        /// A countdown of zero or non-numeric shows nothing; otherwise the warning lasts that many
        /// seconds and then runs KillMe.
        /// </summary>
        internal void ProcessKill(string countDown)
        {
            if (countDown.ToInt(0) > 0)
            {
                DisplayMessage(new WindowMessage("This table is shutting down in " + countDown + " seconds.", false, countDown.ToInt(0), false, 0, "warning", () => KillMe()));
            }
        }

        /// <summary>
        /// Builds, styles, places and shows one popup from a WindowMessage, then records it in
        /// _messageForms.
        /// </summary>
        private void DisplayMessage(WindowMessage wm)
        {
            formMessage messageForm = new formMessage();
            // Registered before the form is shown, so it cannot miss the completion event.
            messageForm.MessageCompleted += new EventHandler((s, e) =>
            {
                if (messageForm == null)                    
                    return;

                // Only a call from another thread is marshalled here; the closing action always
                // runs through Invoke on this form's thread.
                if (messageForm.InvokeRequired)
                {
                    if (wm.FadeOut)
                    {
                        this.Invoke(new Action(() => messageForm.FadeAway()));
                    }
                    else
                        this.Invoke(new Action(() => messageForm.Close()));
                }

                // The disposal and handle checks keep Invoke from throwing once the table itself
                // has closed.
                if (wm.ClosedEventAction != null && !IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() => wm.ClosedEventAction()));
                }
            });

            if (!wm.AchievementMode)
            {
                // Achievement mode instead splits the text on '+' into separate parts, the form
                // ProcessMyAchievement builds.
                messageForm.Message = wm.Message;
            }
            else
                messageForm.DisplayAchievement(wm.Message.Split('+'));

            messageForm.FadeOpacity = wm.Opacity;
            messageForm.FadeIn = wm.FadeIn;
            messageForm.FadeOut = wm.FadeOut;

            // A custom image takes precedence over ImageResourceKey; either way the label is then
            // vertically aligned.
            if (wm.CustomImage == null)
            {
                messageForm.SetImage(wm.ImageResourceKey);
                messageForm.VerticalAlignLabel();
            }
            else
            {
                messageForm.SetCustomImage(wm.CustomImage);
                messageForm.VerticalAlignLabel();
            }

            messageForm.SetYesNo(wm.IsBooleanRequest);
            messageForm.GradientStart = wm.GradientStart;
            messageForm.GradientFinish = wm.GradientFinish;
            messageForm.labelMessage.ForeColor = wm.LabelForeground;

            if (wm.MiniHand)
            {
                messageForm.SetMiniCards(wm.MiniCards);
                // Moves the label to the left edge to make room for the mini cards.
                messageForm.labelMessage.Left = 2;
            }

            if (wm.Sound != null && wm.Sound.Length > 0)
                SoundLib.PlaySound(wm.Sound);

            // A non-positive SecondsToDisplay leaves the form's own timeout unchanged.
            if (wm.SecondsToDisplay > 0)
                messageForm.TimeOut = wm.SecondsToDisplay;

            if (wm.ClosedEventAction != null)
                messageForm.PostAction = wm.ClosedEventAction;

            // A modal popup blocks here until closed, so it joins _messageForms only afterwards.
            if (wm.IsModal)
            {
                messageForm.StartPosition = FormStartPosition.CenterParent;

                messageForm.ShowDialog(this);
            }
            else
            {            
                if (!wm.UseCoordinates)
                {
                    // PlaceOnPlayerPosition is a seat number; the frame's client coordinates are
                    // offset by the form's screen location to place the popup over that seat.
                    if (wm.PlaceOnPlayerPosition > 0)
                    {
                        messageForm.StartPosition = FormStartPosition.Manual;
                        Point pos = _playerFrames[Global.GetViewPosition(wm.PlaceOnPlayerPosition)].Location;
                        messageForm.Location = new Point(Location.X + pos.X, Location.Y + pos.Y);
                        messageForm.Show(this);
                    }
                    else
                    {
                        // Centres on the table: a 1024-wide form at X = 100 with a 300-wide popup
                        // puts it at X = 100 + 362 = 462.
                        messageForm.Location = new Point(Location.X + (this.Width - messageForm.Width) / 2, Location.Y + (this.Height - messageForm.Height) / 2);
                        messageForm.StartPosition = FormStartPosition.Manual;
                        messageForm.Show(this);
                    }
                }
                else
                {
                    messageForm.StartPosition = FormStartPosition.Manual;
                    messageForm.Location = wm.Location;
                    messageForm.Show(this);
                }
            }

            _messageForms.Add(messageForm);
        }

        /// <summary>
        /// Processes winner with congrats
        /// </summary>
        /// <param name="playerNumber"></param>
        internal void ProcessWinner(int playerNumber)
        {
            // Seat 0 means no winner and shows nothing.
            if (playerNumber == 0)
                return;

            labelHandDescription.Visible = false;

            _playerFrames[Global.GetViewPosition(playerNumber)].SetWinner();

            // The name comes from the seat's frame at the time of the call, not from the message.
            WindowMessage wm = new WindowMessage("Congratulations to " + _playerFrames[Global.GetViewPosition(playerNumber)].PlayerName + "!!");
            wm.FadeIn = true;
            wm.FadeOut = true;
            wm.SecondsToDisplay = 5;
            wm.Sound = "gameover.wav";
            wm.CustomImage = _playerFrames[Global.GetViewPosition(playerNumber)].GetToon();
            wm.GradientStart = Color.WhiteSmoke;
            wm.GradientFinish = Color.Silver;
            wm.LabelForeground = Color.Black;
            DisplayMessage(wm);
        }

        /// <summary>
        /// Processes table config item
        /// </summary>
        /// <param name="gameConfig"></param>
        internal void ProcessTableConfiguration(string[] gameConfig)
        {
            // gameConfig[0] names the table background; gameConfig[1], parsed as one or zero,
            // chooses a URL loaded in the background or a file in the local tables folder.
            if (gameConfig[0].Length > 0)
            {
                if (gameConfig[1].ToBooleanOneZero())
                {
                    // The throwaway PictureBox only loads the image; p_LoadCompleted copies the
                    // result into BackgroundImage.
                    PictureBox p = new PictureBox();
                    p.LoadCompleted += new AsyncCompletedEventHandler(p_LoadCompleted);
                    p.LoadAsync(gameConfig[0]);
                }
                else
                {
                    try
                    {
                        // The trailing separator makes the prefix test match only paths inside the
                        // folder, not a sibling folder whose name merely starts with "tables".
                        string tablesFolder = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "tables") + Path.DirectorySeparatorChar);
                        string tableImagePath = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "tables", gameConfig[0]));

                        // GetFullPath resolves ".." first, so a name like "../x.png" lands outside
                        // the folder and is ignored.
                        if (tableImagePath.StartsWith(tablesFolder, StringComparison.OrdinalIgnoreCase))
                        {
                            BackgroundImage = Image.FromFile(tableImagePath);
                            this.Refresh();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Player-frame colors, indexes 2 to 4, apply only when index 2 parses to a non-zero
            // number.
            if (gameConfig[2].ToInt(0) != 0)
            {
                foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
                {
                    ka.Value.SetColorTheme(gameConfig[2], gameConfig[3], gameConfig[4]);
                }
            }

            // Panel colors, indexes 5 and 6, are shared by the action and pre-play panels.
            if (gameConfig[5].ToInt(0) != 0)
            {
                playerActionPanel.SetColorTheme(gameConfig[5], gameConfig[6]);
                prePlayPanel.SetColorTheme(gameConfig[5], gameConfig[6]);
            }

            if (gameConfig[7].Length > 0)
            {
                formNews news = new formNews();
                news.FadeIn = true;
                news.NewsURL = gameConfig[7];
                news.RequiredViewingTime = gameConfig[8].ToInt(0);

                // A required viewing time makes the news window modal; otherwise it opens centred
                // and non-blocking.
                if (news.RequiredViewingTime > 0)
                {
                    news.StartPosition = FormStartPosition.CenterParent;
                    news.ShowDialog(this);
                }
                else
                {
                    news.Location = new Point(Location.X + (this.Width - news.Width) / 2, Location.Y + (this.Height - news.Height) / 2);
                    news.StartPosition = FormStartPosition.Manual;
                    news.Show(this);
                }
            }

            // Board boxes are hidden in the designer and shown only once a table configuration
            // arrives.
            for (int i = 1; i < 6; i++)
            {
                _board[i].Visible = true;
            }
        }

        /// <summary>
        /// Any error while reading the loaded image is swallowed and the previous background stays.
        /// </summary>
        void p_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                BackgroundImage = ((PictureBox)sender).Image;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Tests only the first character, because the pattern is anchored at the start alone:
        /// letters, digits, a carriage return or punctuation pass, so 'a' and '!' pass and a space
        /// does not.
        /// </summary>
        private bool AllowedKeyRelay(string c)
        {
            Regex regex = new Regex("^[A-Z0-9\r\\p{P}]+", RegexOptions.IgnoreCase);

            return regex.IsMatch(c);
        }

        private void buttonPreferences_Click(object sender, EventArgs e)
        {
            using (formPreferences fp = new formPreferences() { FadeIn = true })
                fp.ShowDialog(this);
        }

        /// <summary>
        /// Draws the board with no animation, filling boxes from 1 in order.
        /// </summary>
        internal void ProcessBoardState(string[] boardCards)
        {
            UpdateBoard(boardCards);
        }

        /// <summary>
        /// Asks every frame to download its player image once synchronisation finishes.
        /// </summary>
        internal void ProcessSyncComplete()
        {
            foreach (KeyValuePair<int, PlayerFrame> ka in _playerFrames)
            {
                ka.Value.DownloadToon(true);
            }
        }

        /// <summary>
        /// The connection is closed before the updater dialog takes over.
        /// </summary>
        internal void ProcessAutoUpdate()
        {
            ConnectionManager.Instance.Close();
            _autoUpdate.ShowDialog();
        }

        /// <summary>
        /// Shows the amount won in the seat's chip stack and the winning cards on its frame; the
        /// chime plays only for the local player.
        /// </summary>
        internal void DisplayWinInfo(string[] miniCards, decimal amount, int position)
        {
            _chipStacks[Global.GetViewPosition(position)].ShowPostHand(amount);
            _playerFrames[Global.GetViewPosition(position)].ShowMiniHand(miniCards);

            if (Global.MyPlayerNumber == position)
            {
                Global.PlaySound("allin_chime.wav");
            }
        }

        /// <summary>
        /// Same as DisplayWinInfo, with the low hand passed to the frame as well.
        /// </summary>
        internal void DisplayOmahaWinInfo(string[] miniCards,string[] lowHand, decimal amount, int position)
        {
            _chipStacks[Global.GetViewPosition(position)].ShowPostHand(amount);
            _playerFrames[Global.GetViewPosition(position)].ShowMiniHand(miniCards, lowHand);

            if (Global.MyPlayerNumber == position)
            {
                Global.PlaySound("allin_chime.wav");
            }
        }

        /// <summary>
        /// Fields: 0 header text, 1 page address, 2 sound, 3 to 5 ARGB colors; empty fields leave
        /// their setting alone.
        /// </summary>
        internal void ProcessNews(string[] newsItems)
        {
            try
            {
                if (newsItems[0].Length > 0)
                {
                    newsPanel.HeaderText = newsItems[0];
                }

                if (newsItems[1].Length > 0)
                {
                    webBrowserNews.Navigate(newsItems[1]);
                    // Setting the location after starting navigation pins the browser near the
                    // panel's top-left.
                    webBrowserNews.Location = new Point(1, 1);
                    newsPanel.Visible = true;
                }

                if (newsItems[2].Length > 0)
                {
                    Global.PlaySound(newsItems[2]);
                }

                // All three colors change only when field 3 is non-zero; FromArgb reads alpha from
                // the high byte, so -16777216 (0xFF000000) is opaque black.
                if (newsItems[3].ToInt(0) != 0)
                {
                    newsPanel.GradientStart = Color.FromArgb(newsItems[3].ToInt(0));
                    newsPanel.GradientEnd = Color.FromArgb(newsItems[4].ToInt(0));
                    newsPanel.HeaderTextColor = Color.FromArgb(newsItems[5].ToInt(0));
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reuses the single tournament director window if one exists, refreshes its config, and
        /// shows it only if not yet visible.
        /// </summary>
        private void buttonTournamentSettings_Click(object sender, EventArgs e)
        {
            formTournamentDirector ft;

            if (formTournamentDirector.Instance == null)
            {
                ft = new formTournamentDirector();
            }
            else
                ft = formTournamentDirector.Instance;

            // Global.GameConfig is set by ProcessRegistration.
            ft.GameConfig = Global.GameConfig;

            ft.FadeIn = true;
            ft.Location = new Point(Location.X + (this.Width - ft.Width) / 2, Location.Y + (this.Height - ft.Height) / 2);
            ft.StartPosition = FormStartPosition.Manual;
            if(!ft.Visible)
            ft.Show(this);
        }

        /// <summary>
        /// The DisableHandHelper setting always hides the label; otherwise an empty description
        /// hides it too.
        /// </summary>
        internal void ProcessHandDescription(string desc)
        {
            if (Properties.Settings.Default.DisableHandHelper)
            {
                labelHandDescription.Visible = false;
                return;
            }

            labelHandDescription.Text = desc;
            labelHandDescription.Visible = desc.Length > 0;
        }

        /// <summary>
        /// Only playerFrame1 is asked; the reply goes out through formGameTable_RequestNoMuck.
        /// </summary>
        internal void ProcessMuckQuery()
        {
            playerFrame1.MuckQuery();
        }

        internal void ActivateTournamentControls()
        {
            buttonTournamentSettings.Visible = true;
        }

        /// <summary>
        /// levelDetails[0] is the small blind and [1] the big blind, announced in chat and in a
        /// three-second popup.
        /// </summary>
        internal void ProcessLevelUpdate(List<string> levelDetails)
        {
            AddChatMessage("*** New Level! Small Blind = " + levelDetails[0] + " | Big Blind = " + levelDetails[1]);

            // The padding spaces widen the popup label around the text.
            WindowMessage wm = new WindowMessage("     Blinds Are Now " + levelDetails[0] + "/" + levelDetails[1] + "     ");
            wm.CustomImage = Mystic.Client.Poker.Properties.Resources.magician;
            wm.FadeIn = true;
            wm.FadeOut = true;
            wm.GradientFinish = Color.White;
            wm.GradientStart = Color.WhiteSmoke;
            wm.LabelForeground = Color.Black;
            wm.SecondsToDisplay = 3;
            DisplayMessage(wm);
        }

        /// <summary>
        /// Toggles the clock panel, moving it to the top-left each time it is shown.
        /// </summary>
        private void buttonGameTimer_Click(object sender, EventArgs e)
        {
            if (!panelPokerClock.Visible)
            {
                panelPokerClock.Location = new Point(0, 0);
                panelPokerClock.Visible = true;
            }
            else
            {
                panelPokerClock.Visible = false;
            }
        }

        /// <summary>
        /// Updates the clock header and window title with the players remaining, then runs the
        /// plain overload.
        /// </summary>
        internal void ProcessClock(string[] clockParams, string playersRemaining)
        {
            panelPokerClock.HeaderText = "Poker Clock {0}".FormatWith(playersRemaining);
            panelPokerClock.Refresh();
            // _baseWindowText comes from ProcessRegistration; if none has arrived it is null,
            // which concatenation treats as empty.
            this.Text = _baseWindowText + " Players Remaining: " + playersRemaining;
            ProcessClock(clockParams);
        }

        internal void ProcessClock(string[] clockParams)
        {
            // The clock button stays hidden until the first clock message.
            buttonGameTimer.Visible = true;
            pokerClock1.ProcessState(clockParams);
        }

        internal void ProcessClockPause(string[] clockParams, string playersRemaining)
        {
            panelPokerClock.HeaderText = "Poker Clock {0}".FormatWith(playersRemaining);
            panelPokerClock.Refresh();
            this.Text = _baseWindowText + " Players Remaining: " + playersRemaining;
            ProcessClockPause(clockParams);
        }

        internal void ProcessClockPause(string[] clockParams)
        {
            buttonGameTimer.Visible = true;
            pokerClock1.ProcessPause(clockParams);
        }

        /// <summary>
        /// Window title from the last registration message, kept so the clock overloads can append
        /// the players remaining without repeating it.
        /// </summary>
        string _baseWindowText;

        /// <summary>
        /// Stores the registration detail globally, sets the title, and shows the registration
        /// dialog modally unless noDisplay is set.
        /// </summary>
        internal void ProcessRegistration(string[] gameSettings, bool noDisplay = false, bool signUpsAllowed = true)
        {
            buttonRegistration.Visible = true;
            RegistrationDetail rd = new RegistrationDetail(gameSettings);
            Global.GameConfig = rd;

            this.Text = "Mystic Poker - Table: " + rd.TableNumber.ToString() + " (" + rd.GetTableType() + ")";
            _baseWindowText = this.Text;

            if (!noDisplay)
            {
                new formRegistration(rd) { SignupsAllowed = signUpsAllowed }.ShowDialog(this);
            }
        }

        /// <summary>
        /// Processes my balance from AUTH process
        /// </summary>
        /// <param name="list"></param>
        internal void ProcessBalance(List<string> list)
        {
            // "N0" adds group separators without decimals: 1234567 becomes "1,234,567" in an
            // English culture; a non-numeric value becomes "0".
            Global.MyChipBalance = list[0].ToInt(0).ToString("N0");
            Global.MyRank = list[1].ToInt(0);
        }

        /// <summary>
        /// Handles popup message
        /// </summary>
        /// <param name="message"></param>
        internal void ProcessPopup(List<string> message)
        {
            // message[1] gives seconds to display, defaulting to 5 when missing a number.
            WindowMessage wm = new WindowMessage(message[0]);
            wm.CustomImage = Mystic.Client.Poker.Properties.Resources.magician;
            wm.FadeIn = true;
            wm.SecondsToDisplay = message[1].ToInt(5);

            DisplayMessage(wm);
        }

        /// <summary>
        /// Adds a user to the user list
        /// </summary>
        /// <param name="list"></param>
        internal void ProcessAddUser(List<string> list)
        {
            // The users button is hidden until the first user is added.
            buttonUsers.Visible = true;

            // Adds only when FindItemWithText finds no match.
            if (listViewUsers.FindItemWithText(list[0]) == null)
                listViewUsers.Items.Add(new ListViewItem(list[0]));

            // Resizing after each add keeps the single column as wide as its longest name.
            listViewUsers.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Removes a user from the user list
        /// </summary>
        /// <param name="list"></param>
        internal void ProcessRemoveUser(List<string> list)
        {
            // Removes the item FindItemWithText returns for the given name.
            listViewUsers.Items.Remove(listViewUsers.FindItemWithText(list[0]));
        }

        private void buttonUsers_Click(object sender, EventArgs e)
        {
            panelUsers.Visible = !panelUsers.Visible;
        }

        /// <summary>
        /// Resets the cursor whenever the mouse moves over the user list.
        /// </summary>
        private void listViewUsers_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Adds each non-empty name that the list does not already match, then resizes the column
        /// once.
        /// </summary>
        internal void ProcessUserList(string[] users)
        {
            foreach (string userName in users)
            {
                if (userName.Length > 0 && listViewUsers.FindItemWithText(userName) == null)
                    listViewUsers.Items.Add(userName);
            }

            listViewUsers.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// On double click of a user request their profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewUsers_DoubleClick(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selection; none means nothing to request.
            if (listViewUsers.SelectedItems.Count == 0)
                return;

            ListViewItem item = listViewUsers.SelectedItems[0];

            if (item != null)
            {
                // Sends a REQDATA packet with the selected name; the reply arrives as
                // ProcessPlayerProfile.
                ConnectionManager.Instance.SendPacket(new PokerPacket("REQDATA", new string[]{item.Text}));
            }
        }

        /// <summary>
        /// Keeps at most one profile window: a visible one is closed and replaced by a fresh form
        /// holding the new profile.
        /// </summary>
        internal void ProcessPlayerProfile(string[] profileData)
        {
            formPlayerProfile form;

            if (formPlayerProfile.Instance == null || !formPlayerProfile.Instance.Visible)
            {
                form = new formPlayerProfile();
            }
            else
            {
                form = formPlayerProfile.Instance;
                form.Close();
                form = new formPlayerProfile();
            }

            form.Profile = new PlayerProfile(profileData);
            form.FadeIn = true;
            form.PopulateProfile();
            form.Location = new Point(Location.X + (this.Width - form.Width) / 2, Location.Y + (this.Height - form.Height) / 2);
            form.StartPosition = FormStartPosition.Manual;
            if (!form.Visible) form.Show(this);
        }

        /// <summary>
        /// Stores the offered actions on the panel before activating it, then shows it.
        /// </summary>
        internal void ProcessPrePlayActions(string[] actions)
        {
            prePlayPanel.Actions = new PrePlayActions(actions);
            prePlayPanel.Activate();
            prePlayPanel.Visible = true;
        }

        /// <summary>
        /// Clears and hides the pre-play panel, as ProcessSweep does at the end of a betting round.
        /// </summary>
        internal void ProcessPrePlayClear()
        {
            prePlayPanel.Reset();
            prePlayPanel.Visible = false;
        }

        /// <summary>
        /// message[0] is the display time, defaulting to 7 seconds, and message[1] the text.
        /// </summary>
        internal void ProcessServerMessage(List<string> message)
        {
            WindowMessage wm = new WindowMessage(message[1]);
            wm.CustomImage = Mystic.Client.Poker.Properties.Resources.magician;
            wm.FadeIn = true;
            wm.Sound = "alert.wav";
            wm.SecondsToDisplay = message[0].ToInt(7);
            DisplayMessage(wm);
        }

        internal void ProcessBountyAlert(List<string> message)
        {
            WindowMessage wm = new WindowMessage(message[0]);
            wm.CustomImage = Mystic.Client.Poker.Properties.Resources.spy;
            wm.FadeIn = true;
            wm.Sound = "bounty.wav";
            wm.SecondsToDisplay = 8;
            DisplayMessage(wm);
        }

        /// <summary>
        /// Tournament updates are dropped when no tournament director window exists.
        /// </summary>
        internal void ProcessTournamentPlayerState(string[] state)
        {
            if (formTournamentDirector.Instance == null)
            {
                return;
            }

            formTournamentDirector.Instance.ProcessPlayerState(state);
        }

        internal void ProcessTournamentState(string[] state)
        {
            if (formTournamentDirector.Instance == null)
            {
                return;
            }

            formTournamentDirector.Instance.ProcessTournamentState(state);
        }

        /// <summary>
        /// Joins the two parts with '+', which DisplayMessage splits apart again in achievement
        /// mode; a '+' inside either part would add a split.
        /// </summary>
        internal void ProcessMyAchievement(string[] achievementDetail)
        {
            WindowMessage wm = new WindowMessage(achievementDetail[0] + "+" + achievementDetail[1]);
            wm.AchievementMode = true;
            wm.LabelForeground = Color.DarkSeaGreen;
            wm.Sound = "achievement.wav";
            wm.Opacity = 0.8;
            wm.ImageResourceKey = "medal";
            wm.SecondsToDisplay = 6;
            // Placed over seat 1, mapped through GetViewPosition like any other seat.
            wm.PlaceOnPlayerPosition = 1;
            wm.FadeIn = true;
            wm.FadeOut = true;
            wm.GradientStart = Color.White;
            wm.GradientFinish = Color.Silver;
            DisplayMessage(wm);
        }

        private void listViewUsers_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Designer sets KeyPreview, so the form sees key presses first and can forward them to
        /// chat.
        /// </summary>
        private void formGameTable_KeyPress(object sender, KeyPressEventArgs e)
        {
            // redirect keys to the chat window
        
            try
            {
                // Keys are relayed only while chat is visible and not minimized; otherwise they
                // reach the table controls as usual.
                if (_chatForm.Visible && _chatForm.WindowState != FormWindowState.Minimized)
                {
                    if (AllowedKeyRelay(e.KeyChar.ToString()))
                    {
                        // Focus moves to the chat box first so SendKeys types into it.
                        _chatForm.textBoxMessage.Focus();
                        // Braces keep SendKeys' own symbols, such as '%' and '(', as the typed character.
                        SendKeys.Send(Regex.Replace(e.KeyChar.ToString(), @"[+^%~(){}\[\]]", "{$0}"));
                    }
                    // Marked handled even when the character was not relayed, so a visible chat
                    // swallows every key press.
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves window position and then all settings when the table closes.
        /// </summary>
        private void formGameTable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A minimized window reports a far off-screen position, which would be saved and then
            // reset by IsOnScreen.
            if (this.WindowState != FormWindowState.Minimized)
            {
                Properties.Settings.Default.Left = this.Left;
                Properties.Settings.Default.Top = this.Top;
            }

            // Mono raises no FormClosing on the forms a closing form owns, so the chat saves its bounds here.
            _chatForm.Close();
            Properties.Settings.Default.Save();
        }

        private void buttonRegistration_Click(object sender, EventArgs e)
        {
            // Sends a REGREQ packet with one empty field.
            ConnectionManager.Instance.SendPacket(new PokerPacket("REGREQ", new string[] { "" }));
        }

        /// <summary>
        /// A minimized chat is restored; otherwise the button toggles its visibility.
        /// </summary>
        private void buttonToggleChat_Click(object sender, EventArgs e)
        {
            if (_chatForm.WindowState == FormWindowState.Minimized)
            {
                _chatForm.WindowState = FormWindowState.Normal;
            }
            else
                _chatForm.Visible = !_chatForm.Visible;
        }
        
        /// <summary>
        /// Layout stays suspended for the whole drag and resumes once in OnResizeEnd, so controls
        /// are laid out once per resize.
        /// </summary>
        protected override void OnResizeBegin(EventArgs e)
        {
            SuspendLayout();
            base.OnResizeBegin(e);
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            ResumeLayout();
            base.OnResizeEnd(e);
        }

        /// <summary>
        /// Brings the panel in front of overlapping controls when it gets focus.
        /// </summary>
        private void panelPokerClock_Enter(object sender, EventArgs e)
        {
            panelPokerClock.BringToFront();
        }

        private void panelUsers_Enter(object sender, EventArgs e)
        {
            panelUsers.BringToFront();
        }

        /// <summary>
        /// Switches to Omaha whatever the list holds, and sets every frame to show four cards.
        /// </summary>
        internal void ProcessGameFormat(List<string> format)
        {
            Global.OmahaFormat = true;

            for(int i = 1; i < 9; i++)
            {
                _playerFrames[i].FourCardDisplay = true;
                // Assigning FramePosition its own value runs the property setter again now that
                // FourCardDisplay is set.
                _playerFrames[i].FramePosition = _playerFrames[i].FramePosition;
            }
        }

        #endregion
    }
}
